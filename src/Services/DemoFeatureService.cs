/*
 * The gate of the DEMO edition: every DemoFeature is locked, the upgrade prompt says so, and the
 * lock indicator marks the buttons that lead to a locked feature.
 */
using DalriZo.Common;
using DalriZo.Forms;

namespace DalriZo.Services
{
    internal static class DemoFeatureService
    {
        private const string LockGlyph = "🔒 ";

        public static bool IsAllowed(DemoFeature feature) => false;

        public static void ShowUpgradePrompt()
        {
            CustomMessageBox.ShowBox(
                "Full Edition Required",
                $"This feature is not available in {ApplicationInfo.ProductName}.\n\n" +
                $"It needs the full edition of {ApplicationInfo.Name}. Contact {ApplicationInfo.Company} " +
                $"({ApplicationInfo.SupportPhone}, {ApplicationInfo.SupportEmail}) to upgrade.",
                CustomMessageType.Information);
        }

        public static void ApplyLockIndicator(Button button, DemoFeature feature)
        {
            if (IsAllowed(feature))
                return;

            if (!button.Text.StartsWith(LockGlyph))
                button.Text = LockGlyph + button.Text;
            button.BackColor = Color.Gainsboro;
            button.ForeColor = Color.DimGray;
            button.UseVisualStyleBackColor = false;
        }
    }
}
