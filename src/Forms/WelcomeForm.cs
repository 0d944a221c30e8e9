/*
 * A fixed-size welcome dialog over a stretched picture. Its Exit and Go to Activation buttons both
 * close it, and the caller reads ProceedClicked afterwards to learn which one was pressed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalriZo.Forms
{
    public class WelcomeForm : Form
    {
        private Button btnProceed;
        private Button btnExit;
        private Panel panelMain;
        private PictureBox pictureBox1;
        private Label label1;

        private IContainer components = null;

        /// <summary>
        /// Stays false if the window is closed any other way, such as with the title-bar close
        /// button.
        /// </summary>
        public bool ProceedClicked { get; private set; } = false;

        public WelcomeForm()
        {
            InitializeComponent();
        }

        private void btnProceed_Click(object sender, EventArgs e)
        {
            ProceedClicked = true;
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            ProceedClicked = false;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(WelcomeForm));
            panelMain = new Panel();
            label1 = new Label();
            btnProceed = new Button();
            btnExit = new Button();
            pictureBox1 = new PictureBox();
            panelMain.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // panelMain
            // 
            panelMain.BackColor = Color.Plum;
            panelMain.Controls.Add(label1);
            panelMain.Controls.Add(btnProceed);
            panelMain.Controls.Add(btnExit);
            panelMain.Controls.Add(pictureBox1);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Padding = new Padding(30);
            panelMain.Size = new Size(784, 461);
            panelMain.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.DimGray;
            label1.Location = new Point(227, 434);
            label1.Name = "label1";
            label1.Size = new Size(322, 15);
            label1.TabIndex = 5;
            label1.Text = "Copyrighted | Software developed by Sam Porter";
            // 
            // btnProceed
            // 
            btnProceed.AccessibleRole = AccessibleRole.OutlineButton;
            btnProceed.BackColor = Color.Aqua;
            btnProceed.FlatAppearance.BorderSize = 0;
            btnProceed.FlatStyle = FlatStyle.Flat;
            btnProceed.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnProceed.ForeColor = Color.Black;
            btnProceed.Location = new Point(623, 410);
            btnProceed.Name = "btnProceed";
            btnProceed.Size = new Size(128, 30);
            btnProceed.TabIndex = 2;
            btnProceed.Text = "Go to Activation";
            btnProceed.UseVisualStyleBackColor = false;
            btnProceed.Click += btnProceed_Click;
            // 
            // btnExit
            // 
            btnExit.BackColor = Color.LightGray;
            btnExit.FlatAppearance.BorderSize = 0;
            btnExit.FlatStyle = FlatStyle.Flat;
            btnExit.Font = new Font("Segoe UI", 10F);
            btnExit.Location = new Point(33, 410);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(128, 30);
            btnExit.TabIndex = 3;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += btnExit_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = DalriZo.Properties.Resources.Welcome_to_DalriZo_system;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(784, 461);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            // 
            // WelcomeForm
            // 
            BackColor = Color.Plum;
            ClientSize = new Size(784, 461);
            Controls.Add(panelMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WelcomeForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DalriZo";
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
