/*
 * Supplies the text of the release notes screen as lists of strings grouped into new features,
 * improvements, bug fixes and upcoming items, plus a title and version details. Version, release
 * date and title are read from ApplicationInfo on every access, so the notes always carry the same
 * identity as the rest of the application. Each list property builds a fresh List on every read,
 * so callers may sort or edit the result without affecting later reads. Entries in the first three
 * lists follow a heading, separator, body layout, while the upcoming list holds plain lines.
 */
using System.Collections.Generic;

namespace DalriZo.Common
{
    /// <summary>
    /// Has no fields, so nothing needs initialising or resetting, and every member computes its
    /// value when it is read.
    /// </summary>
    public static class WhatsNewProvider
    {
        /// <summary>
        /// These forward to the constants instead of copying them, so changing the version or
        /// release date there updates the notes screen with no edit here. Both are display text and
        /// are never parsed into numbers or dates.
        /// </summary>
        public static string Version => ApplicationInfo.Version;
        public static string ReleaseDate => ApplicationInfo.ReleaseDate;

        /// <summary>
        /// Built from ProductName, so the title carries the edition word as well as the name.
        /// </summary>
        public static string Title
        {
            get
            {
                // Plain concatenation of a fixed prefix with ProductName, evaluated on every read
                // and not cached.
                return "What's New in " + ApplicationInfo.ProductName;
            }
        }

        /// <summary>
        /// Each entry is one string made of an emoji and heading, then a single '|', then the body.
        /// The body uses \n for line breaks, \n\n between paragraphs and '•' at the start of bullet
        /// lines. The only '|' in each entry is the separator, which keeps the boundary between
        /// heading and body unambiguous.
        /// </summary>
        public static List<string> NewFeatures
        {
            get
            {
                return new List<string>
                {
                    "📦 New Supplier & Purchasing Module|" +
                    "Managing inventory has never been easier. " +
                    "We've introduced a complete Supplier & Purchasing system that gives you " +
                    "full control over your stock from the moment it is purchased.\n\n" +

                    "• Manage all your suppliers from one place.\n" +
                    "• Record supplier purchases professionally using unique Purchase Numbers.\n" +
                    "• Store supplier invoices, purchase dates, and notes for future reference.\n" +
                    "• Quickly search and add products to purchases.\n" +
                    "• Edit quantities, buying prices, and selling prices before saving.\n" +
                    "• Automatically update inventory after every purchase.\n" +
                    "• Automatically update product buying prices with the latest supplier cost.\n" +
                    "• Track the last supplier for every product.\n" +
                    "• Maintain a complete stock movement history for improved inventory traceability.\n" +
                    "• Analyze purchasing performance using powerful reports including Dashboard, Investment Summary, " +
                    "Purchase Trends, Monthly Comparison, Annual Summary, and Supplier Price History.\n\n" +

                    "Your inventory is now fully linked to supplier purchases, providing better stock accuracy " +
                    "and accountability.",


                    "🏷\uFE0F New Discount Module|" +
                    "We've completely redesigned how discounts work to make checkout faster, clearer, and more accurate.\n\n" +

                    "• Apply discounts to the entire shopping cart with ease.\n" +
                    "• Dedicated discount window for a cleaner checkout experience.\n" +
                    "• Instantly see updated subtotal, discount amount, and final total.\n" +
                    "• Remove applied discounts with a single click.\n" +
                    "• Discounts are automatically saved with completed sales.\n" +
                    "• Discounts are also preserved for credit (unpaid) sales.\n" +
                    "• Improved validation prevents negative discounts, discounts greater than the order value, " +
                    "and applying discounts to an empty cart.\n\n" +

                    "The new Discount Engine helps ensure every transaction is calculated accurately " +
                    "while giving you greater flexibility during sales.",


                    "💳 New Partial Payment Feature|" +
                    "Customers can now make partial payments toward their purchases, providing greater flexibility " +
                    "when completing transactions.\n\n" +

                    "• Accept payments that are less than the full sale amount.\n" +
                    "• Clearly track the amount paid and the remaining balance.\n" +
                    "• Maintain accurate payment information for each transaction.\n" +
                    "• Support partial payment transactions alongside existing Cash, M-Pesa, and Credit workflows.\n" +
                    "• Clearly identify partially paid transactions for easier follow-up.\n\n" +

                    "Partial Payments make it easier to manage transactions where customers pay a portion of the total amount " +
                    "while keeping the outstanding balance accurately recorded.",


                    "📊 New Stock Movements|" +
                    "We've introduced a dedicated Stock Movements system to provide complete visibility into how inventory " +
                    "changes over time.\n\n" +

                    "• Track stock increases and decreases throughout the business.\n" +
                    "• Record inventory movements linked to their source.\n" +
                    "• Monitor stock changes resulting from supplier purchases and sales.\n" +
                    "• Maintain a detailed history for inventory traceability.\n" +
                    "• Quickly review product stock activity when investigating inventory changes.\n\n" +

                    "Stock Movements provide a clear audit trail of inventory activity, helping you understand exactly " +
                    "how stock changes within the system.",


                    "🖥\uFE0F Brand-New Management Console|" +
                    "Managing your business is now more organized with the introduction of the new Management Console.\n\n" +

                    "The redesigned management area groups administrative tools into dedicated sections, " +
                    "making navigation faster and more intuitive.\n\n" +

                    "Easily access:\n" +
                    "• Dashboard\n" +
                    "• Inventory Management\n" +
                    "• Purchasing\n" +
                    "• Reports\n" +
                    "• Customers\n" +
                    "• System Settings\n" +
                    "• Security Tools\n\n" +

                    "The new layout reduces clutter and provides quicker access to the tools you use most.",


                    "🎨 Refreshed Main Sales Screen|" +
                    "We've modernized the main sales interface to improve speed, usability, and the overall " +
                    "checkout experience.\n\n" +

                    "• Cleaner and more professional layout.\n" +
                    "• Better organization of controls and information.\n" +
                    "• Improved customer information display.\n" +
                    "• More responsive shopping cart.\n" +
                    "• Easier discount management.\n" +
                    "• Better visibility of totals during checkout.\n" +
                    "• Smoother navigation throughout the sales process.\n\n" +

                    "The refreshed interface helps cashiers complete sales more efficiently while reducing mistakes."
                };
            }
        }

        /// <summary>
        /// Uses the same heading, '|' and body layout as NewFeatures. Some bodies here are bullets
        /// only and start with '•' straight after the separator, with no introductory paragraph.
        /// </summary>
        public static List<string> Improvements
        {
            get
            {
                // A new list is built on every read, so two reads give distinct lists with equal
                // contents.
                return new List<string>
                {
                    "🎨 User Interface Improvements|" +
                    "• Modernized forms across the application.\n" +
                    "• Improved table and grid appearance.\n" +
                    "• Better spacing and alignment for easier reading.\n" +
                    "• More consistent buttons, dialogs, and controls.\n" +
                    "• Improved responsiveness on different screen sizes.\n" +
                    "• Enhanced navigation and workflow consistency.",


                    "💳 New Payment Checkout Design|" +
                    "The payment checkout experience has been redesigned with a modern and cleaner interface " +
                    "to make completing transactions faster and easier.\n\n" +

                    "• Modern payment checkout layout.\n" +
                    "• Clearer presentation of payment options.\n" +
                    "• Improved visibility of amounts and payment information.\n" +
                    "• Better organization of Cash, M-Pesa, and split payment controls.\n" +
                    "• Smoother checkout workflow for cashiers.",


                    "🧾 Receipt Printing Improvements|" +
                    "Receipt printing has been improved to provide clearer payment status information on completed transactions.\n\n" +

                    "• Receipts now include clear payment status stamps.\n" +
                    "• Partial transactions are identified with a Partial stamp.\n" +
                    "• Fully paid transactions are identified with a Paid stamp.\n" +
                    "• Credit transactions are identified with a Credit stamp.\n" +
                    "• Improved receipt clarity for customers and business records.",


                    "🔒 Controlled Inventory|" +
                    "Inventory management has been strengthened to ensure stock cannot be manipulated outside " +
                    "controlled system workflows.\n\n" +

                    "• Inventory changes are controlled through authorized system operations.\n" +
                    "• Stock movements provide traceability for inventory changes.\n" +
                    "• Supplier purchases provide a controlled source for incoming stock.\n" +
                    "• Sales automatically reflect corresponding stock reductions.\n" +
                    "• Inventory activity is recorded for improved accountability.\n\n" +

                    "These controls help protect stock accuracy and reduce the risk of unauthorized inventory manipulation.",


                    "⚡ Performance Improvements|" +
                    "• Faster product searching.\n" +
                    "• Improved inventory validation using live stock.\n" +
                    "• More reliable payment processing.\n" +
                    "• Better PDF report generation.\n" +
                    "• Improved receipt calculations.\n" +
                    "• Better handling of cash, M-Pesa, and split payments.\n" +
                    "• Enhanced product import and export reliability.\n" +
                    "• Improved database compatibility for existing installations."
                };
            }
        }

        /// <summary>
        /// Holds one entry in the same heading, '|' and body layout. It is still returned as a
        /// list, so it has the same shape as the other sections.
        /// </summary>
        public static List<string> BugFixes
        {
            get
            {
                // The single body consists of bullet lines only, separated by \n, with no closing
                // paragraph.
                return new List<string>
                {
                    "🛠\uFE0F Stability & Reliability|" +
                    "• Numerous bug fixes across the application.\n" +
                    "• Improved validation to reduce user errors.\n" +
                    "• Better protection against accidental data loss.\n" +
                    "• More informative confirmation and warning messages.\n" +
                    "• Improved application stability during daily operations."
                };
            }
        }

        /// <summary>
        /// Unlike the other sections, these entries have no heading and no '|'. Each is a single
        /// plain line that begins with a hyphen and a space instead of a '•' bullet.
        /// </summary>
        public static List<string> ComingSoon
        {
            get
            {
                return new List<string>
                {
                    "- Stock Return, Product expirations and damaged goods handling.",
                    "- Barcode Generation for products."
                };
            }
        }
    }
}
