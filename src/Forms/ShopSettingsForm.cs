/*
 * Edits the shop details that receipts, the SMS text and the customer invoice read from the
 * Settings table through SettingsService: one text box per key, filled with the saved value when
 * the form opens and written back, trimmed, on Save. ShopLogo holds an image file path picked with
 * Browse.
 */
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class ShopSettingsForm : Form
    {
        private static readonly (string Key, string Caption, bool Multiline)[] Fields =
        {
            ("ShopName", "Shop Name", false),
            ("ShopPhone", "Shop Phone", false),
            ("ShopEmail", "Shop Email", false),
            ("ShopAddress", "Shop Address", false),
            ("ShopLogo", "Shop Logo (image file)", false),
            ("MpesaTill", "M-Pesa Till Number", false),
            ("MpesaPaybill", "M-Pesa Paybill", false),
            ("BankName", "Bank Name", false),
            ("BankAccount", "Bank Account", false),
            ("ReceiptFooter", "Receipt Footer", true),
            ("InvoiceFooter", "Invoice Footer", true),
            ("PaymentInstructions", "Payment Instructions", true)
        };

        private readonly Dictionary<string, TextBox> _boxes = new Dictionary<string, TextBox>();
        private Button btnBrowseLogo;
        private Button btnSave;
        private Button btnClose;

        public ShopSettingsForm()
        {
            InitializeComponent();
            LoadSettings();
        }

        private void LoadSettings()
        {
            try
            {
                foreach (var field in Fields)
                    _boxes[field.Key].Text = SettingsService.Get(field.Key);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Load Settings",
                    $"The shop settings could not be loaded.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }

        private void btnBrowseLogo_Click(object sender, EventArgs e)
        {
            using var dialog = new OpenFileDialog
            {
                Title = "Select Shop Logo",
                Filter = "Image Files|*.png;*.jpg;*.jpeg;*.bmp;*.gif"
            };

            if (dialog.ShowDialog(this) == DialogResult.OK)
                _boxes["ShopLogo"].Text = dialog.FileName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var field in Fields)
                    SettingsService.Set(field.Key, _boxes[field.Key].Text.Trim());

                CustomMessageBox.ShowBox(
                    "Settings Saved",
                    "The shop settings have been saved successfully.",
                    CustomMessageType.Success);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Save Settings",
                    $"The shop settings could not be saved.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private static Button ActionButton(string name, string text, Color back, Point location, Size size)
        {
            return new Button
            {
                BackColor = back,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                ForeColor = Color.White,
                Location = location,
                Name = name,
                Size = size,
                Text = text,
                UseVisualStyleBackColor = false
            };
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            int leftY = 15;
            int rightY = 15;
            int tab = 0;
            foreach (var field in Fields)
            {
                int x = field.Multiline ? 400 : 20;
                int y = field.Multiline ? rightY : leftY;
                int width = field.Key == "ShopLogo" ? 260 : 350;
                int height = field.Multiline ? 80 : 23;

                Controls.Add(new Label
                {
                    AutoSize = true,
                    Location = new Point(x, y),
                    Name = "lbl" + field.Key,
                    Text = field.Caption
                });

                var box = new TextBox
                {
                    Name = "txt" + field.Key,
                    Multiline = field.Multiline,
                    AcceptsReturn = field.Multiline,
                    ScrollBars = field.Multiline ? ScrollBars.Vertical : ScrollBars.None,
                    Location = new Point(x, y + 20),
                    TabIndex = tab++
                };
                box.Size = new Size(width, height);
                _boxes[field.Key] = box;
                Controls.Add(box);

                if (field.Multiline)
                    rightY += height + 32;
                else
                    leftY += height + 32;
            }

            btnBrowseLogo = ActionButton("btnBrowseLogo", "Browse...", Color.SteelBlue,
                new Point(285, _boxes["ShopLogo"].Top - 1), new Size(85, 25));
            btnBrowseLogo.TabIndex = tab++;
            btnBrowseLogo.Click += btnBrowseLogo_Click;

            int bottom = Math.Max(leftY, rightY) + 5;
            btnSave = ActionButton("btnSave", "Save Settings", Color.Green, new Point(530, bottom), new Size(110, 34));
            btnSave.TabIndex = tab++;
            btnSave.Click += btnSave_Click;

            btnClose = ActionButton("btnClose", "Close", Color.OrangeRed, new Point(650, bottom), new Size(100, 34));
            btnClose.TabIndex = tab;
            btnClose.Click += btnClose_Click;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(775, bottom + 50);
            Controls.Add(btnBrowseLogo);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShopSettingsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Shop Settings";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
