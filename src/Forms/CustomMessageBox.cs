/*
 * The application's modal message box: a coloured header with the type's glyph and the title, the
 * message below it and one OK button. CustomQuestionBox builds on the same layout.
 */
namespace DalriZo.Forms
{
    public class CustomMessageBox : Form
    {
        private CustomMessageBox(string title, string message, CustomMessageType type)
        {
            var (accent, glyph) = type switch
            {
                CustomMessageType.Success => (Color.FromArgb(46, 125, 50), "✔"),
                CustomMessageType.Warning => (Color.FromArgb(255, 143, 0), "⚠"),
                CustomMessageType.Error => (Color.FromArgb(198, 40, 40), "✖"),
                _ => (Color.FromArgb(25, 118, 210), "ℹ")
            };
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
            Build(this, title, message, accent, glyph, btnOk);
            AcceptButton = btnOk;
            CancelButton = btnOk;
        }

        public static void ShowBox(string title, string message, CustomMessageType type)
        {
            using var box = new CustomMessageBox(title, message, type);
            ShowOver(box);
        }

        internal static DialogResult ShowOver(Form box)
        {
            Form owner = Form.ActiveForm;
            box.StartPosition = owner != null && owner.Visible ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            return owner != null && owner.Visible ? box.ShowDialog(owner) : box.ShowDialog();
        }

        internal static void Build(Form form, string title, string message, Color accent, string glyph, params Button[] buttons)
        {
            const int width = 440;
            var font = new Font("Segoe UI", 10F);
            Size text = TextRenderer.MeasureText(message ?? "", font, new Size(width - 40, 0), TextFormatFlags.WordBreak);

            var header = new Panel { Dock = DockStyle.Top, Height = 48, BackColor = accent };
            header.Controls.Add(new Label
            {
                Text = glyph + "  " + title,
                Dock = DockStyle.Fill,
                Padding = new Padding(14, 0, 0, 0),
                TextAlign = ContentAlignment.MiddleLeft,
                AutoEllipsis = true,
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 12F, FontStyle.Bold)
            });
            var body = new Label
            {
                Name = "lblMessage",
                Text = message,
                Font = font,
                ForeColor = Color.FromArgb(40, 40, 40),
                Location = new Point(20, 64),
                Size = new Size(width - 40, text.Height + 6)
            };

            int y = body.Bottom + 16, x = width - 20;
            for (int i = buttons.Length - 1; i >= 0; i--)
            {
                Button b = buttons[i];
                b.Size = new Size(96, 34);
                x -= b.Width;
                b.Location = new Point(x, y);
                x -= 10;
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.BackColor = i == 0 ? accent : Color.FromArgb(224, 224, 224);
                b.ForeColor = i == 0 ? Color.White : Color.FromArgb(40, 40, 40);
                b.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
                b.UseVisualStyleBackColor = false;
                b.TabIndex = i;
                form.Controls.Add(b);
            }

            form.Text = title;
            form.BackColor = Color.White;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.ClientSize = new Size(width, y + 34 + 16);
            form.Controls.Add(body);
            form.Controls.Add(header);
        }
    }
}
