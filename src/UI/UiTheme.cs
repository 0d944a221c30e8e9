/*
 * The shared colours and fonts the screens read for their totals and accents.
 */
namespace DalriZo.UI
{
    public static class UiTheme
    {
        public static readonly Color Primary = Color.FromArgb(0, 121, 107);
        public static readonly Color PrimaryDark = Color.FromArgb(21, 97, 95);
        public static readonly Color Secondary = Color.FromArgb(25, 118, 210);

        public static readonly Font FontBigTotal = new Font("Segoe UI", 12F, FontStyle.Bold);
    }
}
