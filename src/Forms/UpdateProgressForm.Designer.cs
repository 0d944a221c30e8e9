using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalriZo.Forms
{
    partial class UpdateProgressForm
    {
        private IContainer components = null;

        private Label lblStatus;
        private ProgressBar progressBar;
        private Label lblPercent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.progressBar = new ProgressBar();
            this.lblPercent = new Label();
            this.SuspendLayout();

            // lblStatus
            this.lblStatus.Dock = DockStyle.Top;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Height = 40;
            this.lblStatus.TabIndex = 2;
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.lblStatus.Text = "Downloading update...";

            // progressBar
            this.progressBar.Dock = DockStyle.Top;
            this.progressBar.Location = new System.Drawing.Point(0, 40);
            this.progressBar.Name = "progressBar";
            this.progressBar.Height = 30;
            this.progressBar.TabIndex = 1;

            // lblPercent
            this.lblPercent.Dock = DockStyle.Top;
            this.lblPercent.Location = new System.Drawing.Point(0, 70);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Height = 30;
            this.lblPercent.TabIndex = 0;
            this.lblPercent.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPercent.Text = "0%";

            // Form
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateProgressForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Updating DalriZo";
            this.BackColor = System.Drawing.Color.White;
            this.ResumeLayout(false);
        }
    }
}
