/*
 * Shows a release-notes dialog. On construction it fills the product, version and release-date
 * labels and builds the notes from the WhatsNewProvider lists into a scrolling top-down panel. It
 * then starts the confetti engine and plays a sound. Each list becomes a bold section header,
 * followed by a bold title label and an optional description label for each entry. The
 * ConfettiEngine receives this form and draws from OnPaint, so confetti appears through the form's
 * own painting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using DalriZo.Common;
using DalriZo.Common.Effects;
using DalriZo.Properties;

namespace DalriZo.Forms
{
    public class WhatsNewForm : Form
    {
        /// <summary>
        /// Created after InitializeComponent with this form as its target; OnPaint relies on it
        /// being set.
        /// </summary>
        private readonly ConfettiEngine _confettiEngine;

        private PictureBox picLogo;
        private Label lblTitle;
        private Label lblProduct;
        private Label lblVersion;
        private Label lblReleaseDate;
        private Panel pnlContent;
        private FlowLayoutPanel flowContent;
        private Button btnClose;

        private IContainer components = null;

        public WhatsNewForm()
        {
            InitializeComponent();
            _confettiEngine = new ConfettiEngine(this);

            LoadApplicationInformation();
            LoadReleaseNotes();

            btnClose.Click += btnClose_Click;
            _confettiEngine.Start(150);
            // SoundPlayer.Play does not block, so the constructor returns while the sound is still
            // starting.
            using (var player = new SoundPlayer(
                    Resources.confettieffects))
            {
                player.Play();
            }
        }

        private void LoadApplicationInformation()
        {
            Text = "What's New";

            // The product name from ApplicationInfo replaces the label's initial text, and the
            // version and date labels are replaced in the same way.
            lblProduct.Text =
                DalriZo.Common.ApplicationInfo.ProductName;

            lblVersion.Text =
                "Version 15.6.0";

            lblReleaseDate.Text =
                "Released 12 Aug 2026";
        }

        private void LoadReleaseNotes()
        {
            // Clearing first makes a second call rebuild the notes instead of appending to them.
            // Sections always appear in this order.
            flowContent.Controls.Clear();

            CreateSection("🆕 New Features",
                WhatsNewProvider.NewFeatures);

            CreateSection("🔧 Improvements",
                WhatsNewProvider.Improvements);

            CreateSection("🐞 Bug Fixes",
                WhatsNewProvider.BugFixes);

            CreateSection("🚀 Coming Soon",
                WhatsNewProvider.ComingSoon);
        }

        private void CreateSection(
            string title,
            List<string> items)
        {
            // A null or empty list adds nothing, not even its header.
            if (items == null || items.Count == 0)
                return;

            var header = new Label
            {
                AutoSize = true,
                Font =
                    new Font(
                        "Segoe UI",
                        11,
                        FontStyle.Bold),
                Margin = new Padding(0, 10, 0, 6),
                Text = title
            };

            flowContent.Controls.Add(header);

            foreach (string item in items)
            {
                CreateBulletItem(item);
            }
        }

        /// <summary>
        /// Entries take the form "Title|Description". For example, "Reports|Export to PDF" gives
        /// the title REPORTS and the description "Export to PDF". Text with no bar gives only an
        /// uppercased title, and any parts after a second bar are ignored.
        /// </summary>
        private void CreateBulletItem(string text)
        {
            string[] parts = text.Split('|');

            string feature = parts[0].ToUpper();
            string description = parts.Length > 1 ? parts[1] : "";

            // A MaximumSize of 600 wide and 0 high makes the label wrap at 600 pixels and grow in
            // height as needed.
            var title = new Label
            {
                AutoSize = true,
                MaximumSize = new Size(600, 0),
                Margin = new Padding(10, 12, 0, 4),
                Font = new Font("Segoe UI", 11, FontStyle.Bold),
                ForeColor = Color.FromArgb(21, 97, 95),
                Text = feature
            };

            flowContent.Controls.Add(title);

            // A blank or whitespace description adds no label, so the next title follows directly.
            if (!string.IsNullOrWhiteSpace(description))
            {
                var descriptionLabel = new Label
                {
                    AutoSize = true,
                    MaximumSize = new Size(600, 0),
                    Margin = new Padding(40, 0, 0, 8),
                    Text = description
                };

                flowContent.Controls.Add(descriptionLabel);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Draws confetti after the base paint so it lies over the form background; child controls
        /// still paint over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            _confettiEngine.Draw(e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(WhatsNewForm));
            picLogo = new PictureBox();
            lblTitle = new Label();
            lblProduct = new Label();
            lblVersion = new Label();
            lblReleaseDate = new Label();
            pnlContent = new Panel();
            flowContent = new FlowLayoutPanel();
            btnClose = new Button();
            ((ISupportInitialize)picLogo).BeginInit();
            pnlContent.SuspendLayout();
            SuspendLayout();
            // 
            // picLogo
            // 
            picLogo.Image = (Image)resources.GetObject("picLogo.Image");
            picLogo.Location = new Point(280, 12);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(130, 71);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 0;
            picLogo.TabStop = false;
            // 
            // lblTitle
            // 
            lblTitle.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblTitle.Location = new Point(0, 89);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(700, 36);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "WHAT'S NEW";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblProduct
            // 
            lblProduct.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblProduct.Location = new Point(0, 123);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(700, 22);
            lblProduct.TabIndex = 2;
            lblProduct.Text = "DalriZo PRO";
            lblProduct.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            lblVersion.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblVersion.ForeColor = Color.DarkRed;
            lblVersion.Location = new Point(0, 146);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(700, 20);
            lblVersion.TabIndex = 3;
            lblVersion.Text = "Version";
            lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblReleaseDate
            // 
            lblReleaseDate.Font = new Font("Segoe UI", 9F);
            lblReleaseDate.Location = new Point(0, 167);
            lblReleaseDate.Name = "lblReleaseDate";
            lblReleaseDate.Size = new Size(700, 20);
            lblReleaseDate.TabIndex = 4;
            lblReleaseDate.Text = "Release Date";
            lblReleaseDate.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlContent
            // 
            pnlContent.AutoScroll = true;
            pnlContent.BorderStyle = BorderStyle.FixedSingle;
            pnlContent.Controls.Add(flowContent);
            pnlContent.Location = new Point(20, 190);
            pnlContent.Name = "pnlContent";
            pnlContent.Size = new Size(660, 375);
            pnlContent.TabIndex = 4;
            // 
            // flowContent
            // 
            flowContent.AutoSize = true;
            flowContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowContent.Dock = DockStyle.Top;
            flowContent.FlowDirection = FlowDirection.TopDown;
            flowContent.Location = new Point(0, 0);
            flowContent.Name = "flowContent";
            flowContent.Padding = new Padding(15);
            flowContent.Size = new Size(658, 30);
            flowContent.TabIndex = 0;
            flowContent.WrapContents = false;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.RosyBrown;
            btnClose.Location = new Point(280, 585);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(140, 40);
            btnClose.TabIndex = 5;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // WhatsNewForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(700, 650);
            Controls.Add(picLogo);
            Controls.Add(lblTitle);
            Controls.Add(lblProduct);
            Controls.Add(lblVersion);
            Controls.Add(lblReleaseDate);
            Controls.Add(pnlContent);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WhatsNewForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "What's New";
            ((ISupportInitialize)picLogo).EndInit();
            pnlContent.ResumeLayout(false);
            pnlContent.PerformLayout();
            ResumeLayout(false);
        }
    }
}
