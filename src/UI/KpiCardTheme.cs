/*
 * Styles one KPI card (panel with title, value, description and metric labels) in the colour of
 * its KpiCardStyle.
 */
namespace DalriZo.UI
{
    public static class KpiCardTheme
    {
        public enum KpiCardStyle
        {
            Primary,
            Secondary,
            Accent,
            Success
        }

        public static void Apply(Panel card, Label title, Label value, Label description, Label metric, KpiCardStyle style)
        {
            Color accent = style switch
            {
                KpiCardStyle.Secondary => UiTheme.Secondary,
                KpiCardStyle.Accent => Color.FromArgb(123, 31, 162),
                KpiCardStyle.Success => Color.FromArgb(46, 125, 50),
                _ => UiTheme.Primary
            };

            card.BackColor = Color.White;

            title.BackColor = accent;
            title.ForeColor = Color.White;
            title.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);

            value.ForeColor = accent;
            value.Font = new Font("Segoe UI", 15F, FontStyle.Bold);

            description.ForeColor = Color.DimGray;
            description.Font = new Font("Segoe UI", 8.5F);

            metric.ForeColor = UiTheme.PrimaryDark;
            metric.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
        }
    }
}
