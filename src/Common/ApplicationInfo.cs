/*
 * Holds the product's fixed identity, contact and version text as compile-time constants and
 * composes display strings from them, so every title built here stays in step with those
 * constants.
 */
namespace DalriZo.Common
{
    public static class ApplicationInfo
    {
        public const string Name = "DalriZo";
        public const string Edition = "DEMO";
        public const string Version = "15.6.0";
        public const string ReleaseDate = "12 Aug 2026";

        public const string Company = "Dravenia Company";
        public const string Developer = "Torroren Brironor";

        public const string Website = "https://pos.dravenia.example";
        public const string SupportEmail = "support@dravenia.example";
        public const string SupportPhone = "0700000000";

        public const string Copyright = "© 2026 Dravenia Company";

        /// <summary>
        /// Recomputed on each read by joining the name and edition with one space; MainWindowTitle
        /// and the release notes title both reuse it.
        /// </summary>
        public static string ProductName => $"{Name} {Edition}";
        public static string VersionDisplay => $"Version {Version}";
        public static string AboutTitle => $"About {Name}";

        public static string MainWindowTitle => ProductName;
    }
}
