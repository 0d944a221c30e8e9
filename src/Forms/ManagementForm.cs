/*
 * Builds and runs the administration console window: a left column of module buttons, a header
 * naming the chosen module, and a wrapping grid of launcher cards that each open another screen as
 * a modal dialog. A navigation click records the button as selected, repaints it with a white
 * left-edge strip, and dispatches on the button's Name to a Load method. That method sets the
 * header labels, rebuilds the shared card panel through CreateLauncherCard and docks it into the
 * content host. The constructor selects Dashboard before the window appears. On Load, a user whose
 * business profile is not marked complete is held in a loop of profile dialogs until it is. Card
 * handlers for demo-locked features first ask DemoFeatureService and show the upgrade prompt
 * instead of opening the screen.
 */
#nullable enable
using System.Drawing;
using System.Windows.Forms;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;
using DalriZo.Data;

namespace DalriZo.Forms
{
    /// <summary>
    /// Holds one logged-in user for its whole lifetime; every child form that takes a user receives
    /// this same instance rather than a copy made here.
    /// </summary>
    public class ManagementForm : Form
    {
        /// <summary>
        /// Set once in the constructor, passed to the child forms that take a user, and read on
        /// Load to decide whether the business profile loop runs.
        /// </summary>
        private readonly User _currentUser;
        /// <summary>
        /// The one navigation button currently marked as selected; null only until the
        /// constructor's first NavigationButton_Click. Paint draws the accent strip only on this
        /// button, and the hover handlers leave its color alone.
        /// </summary>
        private Button? _selectedNavigationButton;
        /// <summary>
        /// Width in pixels of the strip painted on the selected button's left edge; each button has
        /// 14 pixels of left padding, so a 2-pixel gap separates the strip from the icon.
        /// </summary>
        private const int NavigationAccentWidth = 12;

        private TableLayoutPanel tblRoot = null!;
        private TableLayoutPanel tblContent = null!;

        private Panel pnlHeader = null!;
        private Panel pnlNavigation = null!;

        private TableLayoutPanel tblNavigation = null!;
        private Label lblNavigationTitle = null!;

        private FlowLayoutPanel flpNavigation = null!;

        /// <summary>
        /// NavigateToModule reads these buttons' Name values, which InitializeComponent assigns,
        /// not these field names.
        /// </summary>
        private Button btnNavDashboard = null!;
        private Button btnNavInventory = null!;
        private Button btnNavCustomers = null!;
        private Button btnNavPurchasing = null!;
        private Button btnNavReports = null!;
        private Button btnNavSystem = null!;
        private Button btnNavSecurity = null!;
        private Button btnNavAboutSoftware = null!;

        private Panel pnlWorkspace = null!;
        private Panel pnlFooter = null!;

        private TableLayoutPanel tblHeader = null!;
        private Panel pnlHeaderLeft = null!;
        private Panel pnlHeaderCenter = null!;
        private Panel pnlHeaderRight = null!;
        private PictureBox picLogo = null!;
        private Label lblHeaderTitle = null!;
        private Label lblHeaderSubtitle = null!;

        private TableLayoutPanel tblWorkspace = null!;
        private Panel pnlWorkspaceHeader = null!;

        private Panel pnlWorkspaceBody = null!;

        /// <summary>
        /// Holds exactly one workspace control at a time; ShowWorkspace clears it before adding.
        /// </summary>
        private Panel pnlContentHost = null!;

        private Label lblWorkspaceTitle = null!;
        private Label lblWorkspaceDescription = null!;

        /// <summary>
        /// The single flow panel that every module reuses; each Build method empties and refills it
        /// instead of creating a new panel.
        /// </summary>
        private FlowLayoutPanel flpWorkspace = null!;

        private Panel cardDashboard = null!;
        private Panel cardInventory = null!;
        private Panel cardReports = null!;

        private Label lblCardDashboardTitle = null!;
        private Label lblCardDashboardDescription = null!;

        private Label lblCardInventoryTitle = null!;
        private Label lblCardInventoryDescription = null!;

        private Label lblCardReportsTitle = null!;
        private Label lblCardReportsDescription = null!;
        /// <summary>
        /// Resting and hover backgrounds for navigation buttons. The selected button keeps the
        /// resting color and is marked only by the strip drawn in _navSelectedColor.
        /// </summary>
        private readonly Color _navNormalColor = Color.FromArgb(21, 97, 95);
        private readonly Color _navHoverColor = Color.FromArgb(15, 59, 57);
        private readonly Color _navSelectedColor = Color.White;

        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates every control the later calls
        /// touch. The final call simulates a click on Dashboard so the header text, the cards and
        /// the selected strip are ready before the form is shown. Load is only subscribed here, so
        /// the profile check runs when the form first displays, after that first build.
        /// </summary>
        public ManagementForm(User currentUser)
        {
            InitializeComponent();

            _currentUser = currentUser;

            StartPosition = FormStartPosition.CenterParent;
            Text = "Management Console";
            Load += ManagementForm_Load;

            NavigationButton_Click(btnNavDashboard, EventArgs.Empty);
        }

        /// <summary>
        /// Wires all four handlers for one navigation button. InitializeComponent calls it once per
        /// button; a second call would attach every handler twice and build a module twice per
        /// click.
        /// </summary>
        private void RegisterNavigationButton(Button button)
        {
            button.MouseEnter += NavigationButton_MouseEnter;
            button.MouseLeave += NavigationButton_MouseLeave;
            button.Click += NavigationButton_Click;
            button.Paint += NavigationButton_Paint;
        }

        /// <summary>
        /// Runs after the button's own painting, so the strip overlays its left 12 pixels. For a
        /// 198 by 56 button that is a 12 by 56 rectangle at the origin. Other buttons get no extra
        /// drawing.
        /// </summary>
        private void NavigationButton_Paint(object? sender, PaintEventArgs e)
        {
            if (sender is not Button button)
                return;
            if (button != _selectedNavigationButton)
                return;

            using SolidBrush brush = new(_navSelectedColor);
            e.Graphics.FillRectangle(brush, 0, 0, NavigationAccentWidth, button.Height);
        }

        /// <summary>
        /// Skips the selected button so hovering never changes its resting color.
        /// </summary>
        private void NavigationButton_MouseEnter(object? sender, EventArgs e)
        {
            if (sender is not Button button)
                return;

            if (button == _selectedNavigationButton)
                return;

            button.BackColor = _navHoverColor;
        }

        /// <summary>
        /// Restores the resting color on leave, except on the selected button, whose color
        /// MouseEnter never changed.
        /// </summary>
        private void NavigationButton_MouseLeave(object? sender, EventArgs e)
        {
            if (sender is not Button button)
                return;

            if (button == _selectedNavigationButton)
                return;

            button.BackColor = _navNormalColor;
        }

        /// <summary>
        /// Serves both as the Click handler and as a direct call from the constructor, so the
        /// sender is type-checked rather than cast.
        /// </summary>
        private void NavigationButton_Click(object? sender, EventArgs e)
        {
            if (sender is not Button clickedButton)
                return;

            // The old button is reset and invalidated so its Paint pass runs again and, no longer
            // selected, drops the strip.
            if (_selectedNavigationButton != null)
            {
                _selectedNavigationButton.BackColor = _navNormalColor;
                _selectedNavigationButton.Invalidate();
            }

            _selectedNavigationButton = clickedButton;
            // Setting the resting color here clears the hover color the mouse left on the button
            // before the click; Invalidate then makes Paint add the strip. Clicking the already
            // selected button repeats these steps and rebuilds its module.
            _selectedNavigationButton.BackColor = _navNormalColor;
            _selectedNavigationButton.Invalidate();

            NavigateToModule(clickedButton);
        }

        /// <summary>
        /// Lays out one fixed 340 by 220 card using absolute positions, so the card's Padding does
        /// not move these children. The 48-pixel icon sits at 26,20, the title at y 80, and the 280
        /// by 48 description at y 112, ending at 160. The 130 by 38 button sits at 176,166, so its
        /// right edge at 306 and bottom at 204 stay inside the card. Resizing the card means moving
        /// these coordinates by hand.
        /// </summary>
        private void ConfigureLauncherCard(
            Panel panel,
            Panel accentPanel,
            PictureBox pictureBox,
            Label title,
            Label description,
            Button actionButton,
            Color accentColor,
            System.Drawing.Image? icon,
            string titleText,
            string descriptionText,
            string buttonText,
            EventHandler clickHandler,
            DemoFeature? demoFeature)
        {
            panel.Width = 340;
            panel.Height = 220;
            panel.Margin = new Padding(0, 0, 20, 20);
            panel.Padding = new Padding(20);
            panel.Cursor = Cursors.Hand;

            // The shared card styling runs before the sizes, fonts and colors set below, so any of
            // those properties it also sets are overwritten here.
            ManagementCards.ApplyCardRendering(
                panel,
                accentPanel,
                accentColor,
                pictureBox,
                title,
                description,
                actionButton);

            pictureBox.Size = new Size(48, 48);
            pictureBox.Location = new Point(26, 20);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Image = icon;

            title.AutoSize = true;
            title.Location = new Point(26, 80);
            title.Font = new Font("Segoe UI", 13F, FontStyle.Bold);
            title.ForeColor = Color.FromArgb(40, 40, 40);
            title.Text = titleText;

            description.AutoSize = false;
            description.Location = new Point(26, 112);
            description.Size = new Size(280, 48);
            description.Font = new Font("Segoe UI", 9F);
            description.ForeColor = Color.DimGray;
            description.Text = descriptionText;

            actionButton.Size = new Size(130, 38);
            actionButton.Location = new Point(176, 166);
            actionButton.FlatStyle = FlatStyle.Flat;
            actionButton.FlatAppearance.BorderSize = 0;
            actionButton.BackColor = accentColor;
            actionButton.ForeColor = Color.White;
            actionButton.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            actionButton.Cursor = Cursors.Hand;
            actionButton.Text = buttonText;
            actionButton.UseVisualStyleBackColor = false;

            // Cards built without a demo feature get no indicator. The actual gate lives in each
            // launcher handler, which calls IsAllowed on every click.
            if (demoFeature.HasValue)
            {
                DemoFeatureService.ApplyLockIndicator(actionButton, demoFeature.Value);
            }

            actionButton.Click += clickHandler;
            // Hover darkens the accent by 10 percent and leave restores it. Both lambdas capture
            // this card's own button and color, so each card keeps its own pair.
            actionButton.MouseEnter += (_, _) => actionButton.BackColor = ControlPaint.Dark(accentColor, 0.1f);

            actionButton.MouseLeave += (_, _) => actionButton.BackColor = accentColor;

            // Children are attached only after they are fully configured.
            panel.Controls.Add(accentPanel);
            panel.Controls.Add(pictureBox);
            panel.Controls.Add(title);
            panel.Controls.Add(description);
            panel.Controls.Add(actionButton);
        }

        /// <summary>
        /// Creates new card controls on every call, so each workspace rebuild produces fresh cards
        /// rather than reusing the ones cleared before. demoFeature defaults to null for cards that
        /// carry no lock indicator.
        /// </summary>
        private Panel CreateLauncherCard(
            Color accentColor,
            Image? icon,
            string titleText,
            string descriptionText,
            string buttonText,
            EventHandler clickHandler,
            DemoFeature? demoFeature = null)
        {
            Panel panel = new();
            Panel accentPanel = new();
            PictureBox pictureBox = new();
            Label title = new();
            Label description = new();
            Button actionButton = new();

            ConfigureLauncherCard(
                panel,
                accentPanel,
                pictureBox,
                title,
                description,
                actionButton,
                accentColor,
                icon,
                titleText,
                descriptionText,
                buttonText,
                clickHandler,
                demoFeature);

            return panel;
        }
        /// <summary>
        /// Each Build method follows the same pattern: suspend layout, clear the shared flow panel,
        /// create and add the cards, then resume. The panel therefore lays out once instead of
        /// after every Add.
        /// </summary>
        private void BuildDashboardWorkspace()
        {
            flpWorkspace.SuspendLayout();
            // Clear detaches the previous module's cards from the panel; they are not used again.
            flpWorkspace.Controls.Clear();

            Panel dashboardCard = CreateLauncherCard(
                Color.FromArgb(25, 118, 210),
                null,
                "Dashboard",
                "Open the business dashboard to monitor KPIs, sales performance and " +
                "operational insights.",
                "Open Dashboard",
                DashboardLauncher_Click,
                DemoFeature.Dashboard); 

            flpWorkspace.Controls.Add(dashboardCard);

            flpWorkspace.ResumeLayout();
        }
        /// <summary>
        /// Cards flow left to right in the order they are added and wrap by width. Products and
        /// Stock open without any demo check, while the movement report and services are gated.
        /// </summary>
        private void BuildInventoryWorkspace()
        {
            flpWorkspace.SuspendLayout();

            flpWorkspace.Controls.Clear();

            Panel productsCard = CreateLauncherCard(
                Color.FromArgb(46, 125, 50),
                null,
                "Products",
                "Create, edit, delete and import products and categories.",
                "Manage Products",
                ProductsLauncher_Click);

            Panel stockCard = CreateLauncherCard(
                Color.FromArgb(255, 143, 0),
                null,
                "Stock",
                "View stock levels, inventory value and low stock items.",
                "View Stock",
                StockLauncher_Click);

            Panel movementReportCard = CreateLauncherCard(
                Color.FromArgb(0, 121, 107),
                null,
                "Stock Movement Report",
                "View stock movement history, stock changes and running stock balances.",
                "View Movements",
                StockMovementReportLauncher_Click,
                DemoFeature.StockMovementReport); 

            // Service management is gated by the AddService feature rather than a feature named
            // for the whole screen.
            Panel servicesCard = CreateLauncherCard(
                Color.FromArgb(123, 31, 162),
                null,
                "Service Management",
                "Create, edit and manage the services available to your business.",
                "Manage Services",
                ServiceManagementLauncher_Click,
                DemoFeature.AddService);    

            flpWorkspace.Controls.Add(productsCard);
            flpWorkspace.Controls.Add(stockCard);
            flpWorkspace.Controls.Add(movementReportCard);
            flpWorkspace.Controls.Add(servicesCard);
            flpWorkspace.ResumeLayout();
        } 
        /// <summary>
        /// All four purchasing cards share the SupplierPurchasing feature, so that one feature
        /// decides the whole module.
        /// </summary>
        private void BuildPurchasingWorkspace()
        {
            flpWorkspace.SuspendLayout();
            flpWorkspace.Controls.Clear();

            Panel suppliersCard = CreateLauncherCard(
                Color.FromArgb(0, 121, 107),
                null,
                "Suppliers",
                "Manage suppliers and supplier information.",
                "Manage Suppliers",
                SuppliersLauncher_Click,
                DemoFeature.SupplierPurchasing);   

            Panel purchasesCard = CreateLauncherCard(
                Color.FromArgb(25, 118, 210),
                null,
                "Supplier Purchases",
                "Record new stock purchases from suppliers.",
                "Buy New Stock",
                SupplierPurchasesLauncher_Click,
                DemoFeature.SupplierPurchasing);   

            Panel historyCard = CreateLauncherCard(
                Color.FromArgb(255, 143, 0),
                null,
                "Stock Purchase History",
                "Review all stock purchase transactions.",
                "Open History",
                StockPurchaseHistoryLauncher_Click,
                DemoFeature.SupplierPurchasing);   

            Panel analysisCard = CreateLauncherCard(
                Color.FromArgb(123, 31, 162),
                null,
                "Stock Purchase Analysis",
                "Analyze purchasing trends, suppliers and inventory investment.",
                "Open Analysis",
                StockPurchaseAnalysisLauncher_Click,
                DemoFeature.SupplierPurchasing);   

            flpWorkspace.Controls.Add(suppliersCard);
            flpWorkspace.Controls.Add(purchasesCard);
            flpWorkspace.Controls.Add(historyCard);
            flpWorkspace.Controls.Add(analysisCard);
            flpWorkspace.ResumeLayout();
        }
        /// <summary>
        /// Neither report card carries a demo feature, and neither handler checks one, so both open
        /// whatever IsAllowed would return.
        /// </summary>
        private void BuildReportsWorkspace()
        {
            flpWorkspace.SuspendLayout();
            flpWorkspace.Controls.Clear();

            Panel salesReportsCard = CreateLauncherCard(
                Color.FromArgb(25, 118, 210),
                null,
                "Sales Reports",
                "View sales reports, analytics and business performance.",
                "View Reports",
                SalesReportsLauncher_Click);

            Panel expensesReportsCard = CreateLauncherCard(
                Color.FromArgb(198, 40, 40),
                null,
                "Expenses Reports",
                "Review business expenses and expense summaries.",
                "View Expenses",
                ExpensesReportsLauncher_Click);

            flpWorkspace.Controls.Add(salesReportsCard);
            flpWorkspace.Controls.Add(expensesReportsCard);
            flpWorkspace.ResumeLayout();
        }
        /// <summary>
        /// Customer records and credit management are gated separately, so either can be locked
        /// while the other opens.
        /// </summary>
        private void BuildCustomersWorkspace()
        {
            flpWorkspace.SuspendLayout();
            flpWorkspace.Controls.Clear();

            Panel customersCard = CreateLauncherCard(
                Color.FromArgb(0, 150, 136),
                null,
                "Customers",
                "Manage customer records and customer information.",
                "Manage Customers",
                CustomersLauncher_Click,
                DemoFeature.CustomerManagement);   

            Panel creditCard = CreateLauncherCard(
                Color.FromArgb(230, 81, 0),
                null,
                "Unpaid Sales / Credit Management",
                "Manage customer credit sales and unpaid invoices.",
                "Manage Credits",
                CreditManagementLauncher_Click,
                DemoFeature.CreditManagement);    

            flpWorkspace.Controls.Add(customersCard);
            flpWorkspace.Controls.Add(creditCard);
            flpWorkspace.ResumeLayout();
        }
        /// <summary>
        /// Each of the four system cards has its own demo feature. The restore card's handler adds
        /// a confirmation and a restart on top of its gate.
        /// </summary>
        private void BuildSystemWorkspace()
        {
            flpWorkspace.SuspendLayout();

            flpWorkspace.Controls.Clear();

            Panel shopSettingsCard = CreateLauncherCard(
                Color.FromArgb(25, 118, 210),
                null,
                "Shop Settings",
                "Configure business information, taxes and receipt settings.",
                "Open Settings",
                ShopSettingsLauncher_Click,
                DemoFeature.ShopSettings);   

            Panel smsCard = CreateLauncherCard(
                Color.FromArgb(0, 121, 107),
                null,
                "SMS Integration",
                "Configure SMS gateway and messaging settings.",
                "Setup SMS",
                SmsSettingsLauncher_Click,
                DemoFeature.SmsIntegration);  

            Panel stkCard = CreateLauncherCard(
                Color.FromArgb(123, 31, 162),
                null,
                "STK Integration",
                "Configure M-Pesa STK Push integration settings.",
                "Setup STK",
                StkSettingsLauncher_Click,
                DemoFeature.StkIntegration);   

            Panel restoreDatabaseCard = CreateLauncherCard(
                Color.FromArgb(198, 40, 40),
                null,
                "Restore Database",
                "Restore a previously backed up database.",
                "Restore",
                RestoreDatabaseLauncher_Click,
                DemoFeature.DatabaseRestore); 

            flpWorkspace.Controls.Add(shopSettingsCard);
            flpWorkspace.Controls.Add(smsCard);
            flpWorkspace.Controls.Add(stkCard);
            flpWorkspace.Controls.Add(restoreDatabaseCard);
            flpWorkspace.ResumeLayout();
        }
        /// <summary>
        /// Only Users is gated; the Restart and Logout handlers never consult DemoFeatureService.
        /// </summary>
        private void BuildSecurityWorkspace()
        {
            flpWorkspace.SuspendLayout();
            flpWorkspace.Controls.Clear();

            Panel usersCard = CreateLauncherCard(
                Color.FromArgb(198, 40, 40),
                null,
                "Users",
                "Manage user accounts, roles and access permissions.",
                "Manage Users",
                UsersLauncher_Click,
                DemoFeature.UserManagement);   
            Panel restartApplicationCard = CreateLauncherCard(
                Color.FromArgb(2, 136, 209),
                null,
                "Restart Application",
                "Restart the application safely. Useful after configuration changes or maintenance.",
                "Restart",
                RestartApplicationLauncher_Click);
            Panel logoutCard = CreateLauncherCard(
                Color.FromArgb(97, 97, 97),
                null,
                "Logout",
                "Sign out of the current session and return to the login screen.",
                "Logout",
                LogoutLauncher_Click);
            flpWorkspace.Controls.Add(usersCard);
            flpWorkspace.Controls.Add(restartApplicationCard);
            flpWorkspace.Controls.Add(logoutCard);
            flpWorkspace.ResumeLayout();
        }
        /// <summary>
        /// Neither card here is gated.
        /// </summary>
        private void BuildAboutSoftwareWorkspace()
        {
            flpWorkspace.SuspendLayout();

            flpWorkspace.Controls.Clear();

            Panel aboutSoftwareCard = CreateLauncherCard(
                Color.FromArgb(25, 118, 210),
                null,
                "About Software",
                "View software information, version details and licensing.",
                "Learn More",
                AboutSoftwareLauncher_Click);

            Panel whatsNewCard = CreateLauncherCard(
                Color.FromArgb(0, 121, 107),
                null,
                "What's New",
                "View the latest features, improvements and release notes.",
                "See Improvements",
                WhatsNewLauncher_Click);

            flpWorkspace.Controls.Add(aboutSoftwareCard);
            flpWorkspace.Controls.Add(whatsNewCard);

            flpWorkspace.ResumeLayout();
        }
        /// <summary>
        /// Opens the dialog modally, owned by this form. The using declaration disposes it after
        /// ShowDialog returns, because closing a modal dialog does not dispose it.
        /// </summary>
        private void AboutSoftwareLauncher_Click(
            object? sender,
            EventArgs e)
        {
            using AboutForm aboutForm = new AboutForm();

            aboutForm.ShowDialog(this);
        }
        private void WhatsNewLauncher_Click(
        object? sender,
        EventArgs e)
        {
            using WhatsNewForm whatsNewForm = new WhatsNewForm();

            whatsNewForm.ShowDialog(this);
        }
        /// <summary>
        /// The gate is checked on every click, independent of the card's indicator. The dialog
        /// receives the console's current user.
        /// </summary>
        private void UsersLauncher_Click(object? sender, EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.UserManagement))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using UsersForm usersForm = new UsersForm(_currentUser);
            usersForm.ShowDialog(this);
        }
        private void RestartApplicationLauncher_Click(object? sender, EventArgs e)
        {
            // Any answer other than Yes cancels, including closing the question box.
            DialogResult result = CustomQuestionBox.ShowBox(
                "Restart Application",
                "Are you sure you want to restart the application?\n\n" +
                "Any unsaved work will be lost.");

            if (result != DialogResult.Yes)
                return;

            try
            {
                // Application.Restart starts a new instance and asks the open forms to close;
                // Environment.Exit then ends this process immediately. An exception from either is
                // reported, and the current session keeps running.
                Application.Restart();
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Application Restart Failed",
                    "The application could not be restarted.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
        }
        private void LogoutLauncher_Click(object? sender, EventArgs e)
        {
            DialogResult result = CustomQuestionBox.ShowBox(
                "Logout",
                "Are you sure you want to log out of DalriZo?");

            if (result != DialogResult.Yes)
                return;

            // Closes this console, then the form that owns it, if there is one; with no owner,
            // only the console closes. The owner closes once this dialog's loop has ended: under
            // Mono, closing it from inside that loop ends only the dialog and leaves no window.
            Close();
            Owner?.BeginInvoke(new Action(Owner.Close));
        }
        /// <summary>
        /// Same gate-then-open shape as the other locked launchers; DashboardForm takes no user.
        /// </summary>
        private void DashboardLauncher_Click(object? sender, EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.Dashboard))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using (DashboardForm dashboardForm = new DashboardForm())
            {
                dashboardForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Products open without a demo check and receive the current user.
        /// </summary>
        private void ProductsLauncher_Click(object? sender, EventArgs e)
        {
            using (InventoryForm inventoryForm = new InventoryForm(_currentUser))
            {
                inventoryForm.ShowDialog(this);
            }
        }

        private void ServiceManagementLauncher_Click(object? sender, EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.AddService))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using (ServiceManagementForm serviceManagementForm = new ServiceManagementForm(_currentUser))
            {
                serviceManagementForm.ShowDialog(this);
            }
        } 
        /// <summary>
        /// Stock opens without a demo check and without a user.
        /// </summary>
        private void StockLauncher_Click(object? sender, EventArgs e)
        {
            using (DalriZo.Forms.StockForm stockForm = new())
            {
                stockForm.ShowDialog(this);
            }
        }

        private void StockMovementReportLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.StockMovementReport))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using StockMovementReportForm stockMovementReportForm = new();

            stockMovementReportForm.ShowDialog(this);
        }

        /// <summary>
        /// The three supplier-related launchers below all test SupplierPurchasing, matching the
        /// cards that show its indicator.
        /// </summary>
        private void SuppliersLauncher_Click(object? sender, EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.SupplierPurchasing))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using (SuppliersForm suppliersForm = new SuppliersForm(_currentUser))
            {
                suppliersForm.ShowDialog(this);
            }
        }

        private void SupplierPurchasesLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.SupplierPurchasing))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using SupplierPurchaseForm supplierPurchaseForm = new SupplierPurchaseForm(_currentUser);

            supplierPurchaseForm.ShowDialog(this);
        }

        private void StockPurchaseHistoryLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.SupplierPurchasing))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using StockPurchaseHistoryForm stockPurchaseHistoryForm = new StockPurchaseHistoryForm(_currentUser);

            stockPurchaseHistoryForm.ShowDialog(this);
        }

        /// <summary>
        /// Unlike the purchase and history screens, the analysis form is created without the
        /// current user.
        /// </summary>
        private void StockPurchaseAnalysisLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.SupplierPurchasing))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using PurchaseAnalyticsForm purchaseAnalyticsForm = new PurchaseAnalyticsForm();

            purchaseAnalyticsForm.ShowDialog(this);
        }

        private void SalesReportsLauncher_Click(
        object? sender,
        EventArgs e)
        {
            using ReportsForm reportsForm = new ReportsForm(_currentUser);

            reportsForm.ShowDialog(this);
        }

        private void ExpensesReportsLauncher_Click(
        object? sender,
        EventArgs e)
        {
            using ExpensesReportForm expensesReportForm = new ExpensesReportForm(_currentUser);

            expensesReportForm.ShowDialog(this);
        }

        private void CustomersLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.CustomerManagement))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using CustomersForm customersForm = new CustomersForm();

            customersForm.ShowDialog(this);
        }

        private void CreditManagementLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.CreditManagement))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using UnpaidSalesForm unpaidSalesForm = new UnpaidSalesForm(_currentUser);

            unpaidSalesForm.ShowDialog(this);
        }

        private void ShopSettingsLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.ShopSettings))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using ShopSettingsForm shopSettingsForm = new ShopSettingsForm();

            shopSettingsForm.ShowDialog(this);
        }

        private void SmsSettingsLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.SmsIntegration))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using DalriZo.Forms.SmsSettingsForm smsSettingsForm = new DalriZo.Forms.SmsSettingsForm();

            smsSettingsForm.ShowDialog(this);
        }

        private void StkSettingsLauncher_Click(
        object? sender,
        EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.StkIntegration))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using StkSettingsForm stkSettingsForm = new StkSettingsForm();

            stkSettingsForm.ShowDialog(this);
        }

        /// <summary>
        /// The steps run in a fixed order: gate, confirmation, restore, success message, restart.
        /// The success box is modal, so the restart waits until it is dismissed. If Restore throws,
        /// the restart is skipped and the application keeps running.
        /// </summary>
        private void RestoreDatabaseLauncher_Click(object? sender, EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.DatabaseRestore))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            DialogResult result = CustomQuestionBox.ShowBox(
                "Restore Database",
                "Are you sure you want to restore the database?\n\n" +
                "The application will restart automatically after the restore is completed.");

            if (result != DialogResult.Yes)
                return;

            try
            {
                BackupService.Restore();

                CustomMessageBox.ShowBox(
                    "Database Restored",
                    "The database has been restored successfully.\n\n" +
                    "The application will now restart to apply the changes.",
                    CustomMessageType.Success);

                Application.Restart();
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Database Restore Failed",
                    "The database could not be restored.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
        }
        /// <summary>
        /// Every Load method pairs the header text with one Build method and ends in ShowWorkspace.
        /// Adding a module therefore needs a new Load, a new Build and a matching case in
        /// NavigateToModule.
        /// </summary>
        private void LoadDashboardWorkspace()
        {
            lblWorkspaceTitle.Text = "Dashboard";
            lblWorkspaceDescription.Text = "Overview of business performance and quick management actions.";

            BuildDashboardWorkspace();

            ShowWorkspace(flpWorkspace);
        }
        private void LoadInventoryWorkspace()
        {
            lblWorkspaceTitle.Text = "Inventory";
            lblWorkspaceDescription.Text = "Manage products, categories and stock.";

            BuildInventoryWorkspace();

            ShowWorkspace(flpWorkspace);
        }
        private void LoadPurchasingWorkspace()
        {
            lblWorkspaceTitle.Text = "Purchasing";
            lblWorkspaceDescription.Text = "Manage suppliers, purchases and purchasing analytics.";

            BuildPurchasingWorkspace();

            ShowWorkspace(flpWorkspace);
        }
        private void LoadReportsWorkspace()
        {
            lblWorkspaceTitle.Text = "Reports";
            lblWorkspaceDescription.Text = "View sales reports, expense reports and business analytics.";

            BuildReportsWorkspace();

            ShowWorkspace(flpWorkspace);
        }
        private void LoadCustomersWorkspace()
        {
            lblWorkspaceTitle.Text = "Customers";
            lblWorkspaceDescription.Text = "Manage customers and customer credit.";

            BuildCustomersWorkspace();

            ShowWorkspace(flpWorkspace);
        }
        private void LoadSystemWorkspace()
        {
            lblWorkspaceTitle.Text = "System";
            lblWorkspaceDescription.Text = "Configure shop settings, integrations and database maintenance.";

            BuildSystemWorkspace();

            ShowWorkspace(flpWorkspace);
        }
        private void LoadSecurityWorkspace()
        {
            lblWorkspaceTitle.Text = "Security";
            lblWorkspaceDescription.Text = "Manage system users, roles and access permissions.";

            BuildSecurityWorkspace();

            ShowWorkspace(flpWorkspace);
        }
        private void LoadAboutSoftwareWorkspace()
        {
            lblWorkspaceTitle.Text = "About Software";
            lblWorkspaceDescription.Text = "Software information, version history and product updates.";

            BuildAboutSoftwareWorkspace();

            ShowWorkspace(flpWorkspace);
        }
        /// <summary>
        /// Clears the host before docking the given control to fill it, so the host holds one
        /// workspace at a time. Passing flpWorkspace again removes and re-adds that same panel.
        /// </summary>
        private void ShowWorkspace(Control workspace)
        {
            workspace.Dock = DockStyle.Fill;

            pnlContentHost.Controls.Clear();
            pnlContentHost.Controls.Add(workspace);

            workspace.BringToFront();
        }

        /// <summary>
        /// Dispatches on the button's Name, which InitializeComponent copies from navigationNames.
        /// A name with no case leaves the previous header and cards in place, although the new
        /// button is already marked as selected.
        /// </summary>
        private void NavigateToModule(Button button)
        {
            switch (button.Name)
            {
                case "btnNavDashboard":
                    LoadDashboardWorkspace();
                    break;

                case "btnNavInventory":
                    LoadInventoryWorkspace();
                    break;

                case "btnNavPurchasing":
                    LoadPurchasingWorkspace();
                    break;

                case "btnNavReports":
                    LoadReportsWorkspace();
                    break;

                case "btnNavCustomers":
                    LoadCustomersWorkspace();
                    break;

                case "btnNavSystem":
                    LoadSystemWorkspace();
                    break;
                case "btnNavSecurity":
                    LoadSecurityWorkspace();
                    break;
                case "btnNavAboutSoftware":
                    LoadAboutSoftwareWorkspace();
                    break;
            }
        }
        /// <summary>
        /// Returns at once when the profile is already complete; otherwise the console stays behind
        /// modal profile dialogs until it is.
        /// </summary>
        private void ManagementForm_Load(object? sender, EventArgs e)
        {
            if (_currentUser.BusinessProfileCompleted)
                return;

            CompleteLegacyBusinessProfile();
        }

        /// <summary>
        /// Repeats until the user's BusinessProfileCompleted flag becomes true. Cancelling only
        /// shows a warning and reopens the dialog, so this loop has no other exit.
        /// </summary>
        private void CompleteLegacyBusinessProfile()
        {
            while (!_currentUser.BusinessProfileCompleted)
            {
                using BusinessProfileUpdateForm businessProfileForm = new BusinessProfileUpdateForm(_currentUser);

                // The dialog receives the same user object that is read for the update below, so
                // UserService gets whatever that object holds once the dialog returns OK.
                DialogResult result = businessProfileForm.ShowDialog(this);

                if (result != DialogResult.OK)
                {
                    CustomMessageBox.ShowBox(
                        "Business Information Required",
                        "Your business profile must be completed before you can use the Management Console.",
                        CustomMessageType.Warning);

                    continue;
                }

                try
                {
                    // Null fields are sent as empty strings. The flag is checked again afterwards
                    // because the loop condition depends on it. If it is still false, the thrown
                    // exception leads to the error message and another pass of the loop.
                    UserService.UpdateBusinessProfile(
                        _currentUser,
                        _currentUser.BusinessName ?? string.Empty,
                        _currentUser.PhoneNumber ?? string.Empty,
                        _currentUser.BusinessLocation ?? string.Empty);

                    if (!_currentUser.BusinessProfileCompleted)
                    {
                        throw new InvalidOperationException(
                            "The business profile was not marked as completed.");
                    }

                    CustomMessageBox.ShowBox(
                        "Business Information Updated.",
                        "Your information has been updated successfully.\n\n" +
                        "Thank you for complying with our terms of services",
                        CustomMessageType.Success);
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowBox(
                        "Business Profile Update Failed",
                        "The business information could not be saved.\n\n" +
                        "Please try again.\n\n" +
                        ex.Message,
                        CustomMessageType.Error);
                }
            }
        }
        /// <summary>
        /// Returns a new 24 by 24 bitmap scaled from the resource, or null when there is no icon. A
        /// missing icon leaves a text-only button.
        /// </summary>
        private Image? ResizeNavigationIcon(Image? image)
        {
            if (image == null)
                return null;

            return new Bitmap(image, new Size(24, 24));
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree in code. The root table has an 80-pixel header, a filling
        /// content row and a 45-pixel footer; the content row splits into a 230-pixel navigation
        /// column and the workspace. Eight navigation buttons come from four parallel arrays of
        /// buttons, names, texts and icons, which must keep the same order and length; their names
        /// must match NavigateToModule's cases. Each 198-pixel button plus the flow panel's 8-pixel
        /// padding on both sides takes 214 of the 230 pixels. The workspace puts a 90-pixel header
        /// above pnlContentHost, which starts out holding flpWorkspace.
        /// </summary>
        private void InitializeComponent()
        {
            tblRoot = new TableLayoutPanel();
            tblContent = new TableLayoutPanel();
            pnlHeader = new Panel();
            pnlNavigation = new Panel();
            tblNavigation = new TableLayoutPanel();
            lblNavigationTitle = new Label();
            flpNavigation = new FlowLayoutPanel();
            btnNavDashboard = new Button();
            btnNavInventory = new Button();
            btnNavCustomers = new Button();
            btnNavPurchasing = new Button();
            btnNavReports = new Button();
            btnNavSystem = new Button();
            btnNavSecurity = new Button();
            btnNavAboutSoftware = new Button();
            pnlWorkspace = new Panel();
            pnlFooter = new Panel();
            tblHeader = new TableLayoutPanel();
            pnlHeaderLeft = new Panel();
            pnlHeaderCenter = new Panel();
            pnlHeaderRight = new Panel();
            picLogo = new PictureBox();
            lblHeaderTitle = new Label();
            lblHeaderSubtitle = new Label();
            tblWorkspace = new TableLayoutPanel();
            pnlWorkspaceHeader = new Panel();
            pnlWorkspaceBody = new Panel();
            pnlContentHost = new Panel();
            lblWorkspaceTitle = new Label();
            lblWorkspaceDescription = new Label();
            flpWorkspace = new FlowLayoutPanel();
            cardDashboard = new Panel();
            cardInventory = new Panel();
            cardReports = new Panel();
            lblCardDashboardTitle = new Label();
            lblCardDashboardDescription = new Label();
            lblCardInventoryTitle = new Label();
            lblCardInventoryDescription = new Label();
            lblCardReportsTitle = new Label();
            lblCardReportsDescription = new Label();

            SuspendLayout();

            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(230, 246, 246);
            ClientSize = new Size(1400, 800);
            Font = new Font("Segoe UI", 9F);
            MinimumSize = new Size(1200, 700);
            Name = "ManagementForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Management Console";
            WindowState = FormWindowState.Maximized;
            ShowIcon = false;
            ShowInTaskbar = false;

            tblRoot.Dock = DockStyle.Fill;
            tblRoot.Margin = Padding.Empty;
            tblRoot.Padding = Padding.Empty;
            tblRoot.ColumnCount = 1;
            tblRoot.RowCount = 3;
            tblRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tblRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));

            pnlHeader.Dock = DockStyle.Fill;
            pnlHeader.Margin = Padding.Empty;
            pnlHeader.BackColor = Color.Plum;

            tblHeader.Dock = DockStyle.Fill;
            tblHeader.Margin = Padding.Empty;
            tblHeader.Padding = Padding.Empty;
            tblHeader.ColumnCount = 2;
            tblHeader.RowCount = 1;
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tblHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            pnlHeaderCenter.Dock = DockStyle.Fill;
            pnlHeaderCenter.Margin = Padding.Empty;
            pnlHeaderCenter.Padding = new Padding(30, 0, 0, 0);

            lblHeaderTitle.AutoSize = true;
            lblHeaderTitle.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            lblHeaderTitle.ForeColor = Color.Black;
            lblHeaderTitle.Location = new Point(0, 12);
            lblHeaderTitle.Text = "MANAGEMENT PANEL";

            lblHeaderSubtitle.AutoSize = true;
            lblHeaderSubtitle.Font = new Font("Segoe UI", 10F);
            lblHeaderSubtitle.ForeColor = Color.DimGray;
            lblHeaderSubtitle.Location = new Point(3, 50);
            lblHeaderSubtitle.Text = "Administration & Business Management";

            pnlHeaderCenter.Controls.Add(lblHeaderTitle);
            pnlHeaderCenter.Controls.Add(lblHeaderSubtitle);

            pnlHeaderRight.Dock = DockStyle.Fill;
            pnlHeaderRight.Margin = Padding.Empty;

            tblHeader.Controls.Add(pnlHeaderCenter, 0, 0);
            tblHeader.Controls.Add(pnlHeaderRight, 1, 0);
            pnlHeader.Controls.Add(tblHeader);

            tblContent.Dock = DockStyle.Fill;
            tblContent.Margin = Padding.Empty;
            tblContent.Padding = Padding.Empty;
            tblContent.ColumnCount = 2;
            tblContent.RowCount = 1;
            tblContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
            tblContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            pnlNavigation.Dock = DockStyle.Fill;
            pnlNavigation.Margin = Padding.Empty;
            pnlNavigation.BackColor = Color.FromArgb(37, 199, 194);

            tblNavigation.Dock = DockStyle.Fill;
            tblNavigation.Margin = Padding.Empty;
            tblNavigation.Padding = Padding.Empty;
            tblNavigation.ColumnCount = 1;
            tblNavigation.RowCount = 2;
            tblNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblNavigation.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblNavigation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            lblNavigationTitle.Dock = DockStyle.Fill;
            lblNavigationTitle.Text = "MODULES";
            lblNavigationTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblNavigationTitle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblNavigationTitle.ForeColor = Color.Black;

            flpNavigation.Dock = DockStyle.Fill;
            flpNavigation.FlowDirection = FlowDirection.TopDown;
            flpNavigation.WrapContents = false;
            flpNavigation.AutoScroll = true;
            flpNavigation.Padding = new Padding(8);
            flpNavigation.Margin = Padding.Empty;

            Button[] navigationButtons =
            {
                btnNavDashboard, btnNavInventory, btnNavPurchasing,
                btnNavReports, btnNavCustomers, btnNavSystem,
                btnNavSecurity, btnNavAboutSoftware
            };

            string[] navigationNames =
            {
                "btnNavDashboard", "btnNavInventory", "btnNavPurchasing",
                "btnNavReports", "btnNavCustomers", "btnNavSystem",
                "btnNavSecurity", "btnNavAboutSoftware"
            };

            string[] navigationTexts =
            {
                "Dashboard", "Inventory", "Purchasing", "Reports",
                "Customers", "System", "Security", "About"
            };

            Image?[] navigationIcons =
            {
                Properties.Resources.dashboard,
                Properties.Resources.inventory,
                Properties.Resources.purchasing,
                Properties.Resources.reports,
                Properties.Resources.customers,
                Properties.Resources.system,
                Properties.Resources.security,
                Properties.Resources.about
            };

            for (int i = 0; i < navigationButtons.Length; i++)
            {
                Button button = navigationButtons[i];

                button.Name = navigationNames[i];
                button.Width = 198;
                button.Height = 56;
                button.Margin = new Padding(0, 0, 0, 8);
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.BackColor = _navNormalColor;
                button.ForeColor = Color.White;
                button.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
                button.Image = ResizeNavigationIcon(navigationIcons[i]);
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.Padding = new Padding(14, 0, 0, 0);
                button.Cursor = Cursors.Hand;
                button.Text = navigationTexts[i];

                flpNavigation.Controls.Add(button);
                RegisterNavigationButton(button);
            }

            tblNavigation.Controls.Add(lblNavigationTitle, 0, 0);
            tblNavigation.Controls.Add(flpNavigation, 0, 1);
            pnlNavigation.Controls.Add(tblNavigation);

            pnlWorkspace.Dock = DockStyle.Fill;
            pnlWorkspace.Margin = Padding.Empty;
            pnlWorkspace.BackColor = Color.FromArgb(230, 246, 246);

            tblWorkspace.Dock = DockStyle.Fill;
            tblWorkspace.Margin = Padding.Empty;
            tblWorkspace.Padding = Padding.Empty;
            tblWorkspace.ColumnCount = 1;
            tblWorkspace.RowCount = 2;
            tblWorkspace.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblWorkspace.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            tblWorkspace.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            pnlWorkspaceHeader.Dock = DockStyle.Fill;
            pnlWorkspaceHeader.BackColor = Color.FromArgb(230, 246, 246);
            pnlWorkspaceHeader.Padding = new Padding(30, 18, 30, 10);

            lblWorkspaceTitle.AutoSize = true;
            lblWorkspaceTitle.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblWorkspaceTitle.ForeColor = Color.FromArgb(40, 40, 40);
            lblWorkspaceTitle.Location = new Point(0, 0);
            lblWorkspaceTitle.Text = "Dashboard";

            lblWorkspaceDescription.AutoSize = true;
            lblWorkspaceDescription.Font = new Font("Segoe UI", 10F);
            lblWorkspaceDescription.ForeColor = Color.DimGray;
            lblWorkspaceDescription.Location = new Point(2, 40);
            lblWorkspaceDescription.Text = "Overview of business performance and quick management actions.";

            pnlWorkspaceHeader.Controls.Add(lblWorkspaceTitle);
            pnlWorkspaceHeader.Controls.Add(lblWorkspaceDescription);

            pnlWorkspaceBody.Dock = DockStyle.Fill;
            pnlWorkspaceBody.BackColor = Color.FromArgb(230, 246, 246);

            flpWorkspace.Dock = DockStyle.Fill;
            flpWorkspace.Margin = Padding.Empty;
            flpWorkspace.Padding = new Padding(30, 10, 30, 30);
            flpWorkspace.AutoScroll = true;
            flpWorkspace.WrapContents = true;
            flpWorkspace.FlowDirection = FlowDirection.LeftToRight;

            pnlContentHost.Dock = DockStyle.Fill;
            pnlContentHost.BackColor = Color.FromArgb(230, 246, 246);
            pnlContentHost.Controls.Add(flpWorkspace);

            pnlWorkspaceBody.Controls.Add(pnlContentHost);

            tblWorkspace.Controls.Add(pnlWorkspaceHeader, 0, 0);
            tblWorkspace.Controls.Add(pnlWorkspaceBody, 0, 1);
            pnlWorkspace.Controls.Add(tblWorkspace);

            pnlFooter.Dock = DockStyle.Fill;
            pnlFooter.Margin = Padding.Empty;
            pnlFooter.BackColor = Color.Plum;

            tblContent.Controls.Add(pnlNavigation, 0, 0);
            tblContent.Controls.Add(pnlWorkspace, 1, 0);

            tblRoot.Controls.Add(pnlHeader, 0, 0);
            tblRoot.Controls.Add(tblContent, 0, 1);
            tblRoot.Controls.Add(pnlFooter, 0, 2);

            Controls.Add(tblRoot);
            ResumeLayout(false);
        }
    }
}
