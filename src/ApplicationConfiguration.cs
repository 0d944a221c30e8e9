/*
 * Applies visual styles, TextRenderer-based text drawing and system-aware high-DPI scaling to all
 * forms.
 */
namespace DalriZo
{
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.SetHighDpiMode(HighDpiMode.SystemAware);
        }
    }
}
