/*
 * The shared look of the management console's launcher cards: a white card with a thin border,
 * the accent strip along its top edge, and transparent icon and label backgrounds.
 */
namespace DalriZo.UI
{
    public static class ManagementCards
    {
        public static void ApplyCardRendering(Panel card, Panel accentPanel, Color accent, PictureBox icon, Label title, Label description, Button action)
        {
            card.BackColor = Color.White;
            card.BorderStyle = BorderStyle.None;
            card.Paint += (_, e) =>
            {
                using var pen = new Pen(Color.FromArgb(223, 227, 235));
                e.Graphics.DrawRectangle(pen, 0, 0, card.Width - 1, card.Height - 1);
            };

            accentPanel.Location = new Point(0, 0);
            accentPanel.Size = new Size(card.Width, 5);
            accentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            accentPanel.BackColor = accent;

            icon.BackColor = Color.Transparent;
            title.BackColor = Color.Transparent;
            description.BackColor = Color.Transparent;
        }
    }
}
