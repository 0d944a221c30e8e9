namespace DalriZo.Forms;

partial class CheckoutCompleteForm
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Panel pnlHeader;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Panel pnlSuccess;
    private System.Windows.Forms.PictureBox picSuccess;
    private System.Windows.Forms.Label lblSuccess;
    private System.Windows.Forms.Label lblMessage1;
    private System.Windows.Forms.Label lblMessage2;
    private System.Windows.Forms.Panel pnlActions;
    private System.Windows.Forms.Button btnPrintReceipt;
    private System.Windows.Forms.Button btnSendSms;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.Button btnClose;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
            pnlMain = new System.Windows.Forms.Panel();
            pnlBottom = new System.Windows.Forms.Panel();
            btnClose = new System.Windows.Forms.Button();
            pnlActions = new System.Windows.Forms.Panel();
            btnSendSms = new System.Windows.Forms.Button();
            btnPrintReceipt = new System.Windows.Forms.Button();
            pnlSuccess = new System.Windows.Forms.Panel();
            lblMessage2 = new System.Windows.Forms.Label();
            lblMessage1 = new System.Windows.Forms.Label();
            lblSuccess = new System.Windows.Forms.Label();
            picSuccess = new System.Windows.Forms.PictureBox();
            pnlHeader = new System.Windows.Forms.Panel();
            lblTitle = new System.Windows.Forms.Label();
            pnlMain.SuspendLayout();
            pnlBottom.SuspendLayout();
            pnlActions.SuspendLayout();
            pnlSuccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picSuccess).BeginInit();
            pnlHeader.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.Controls.Add(pnlBottom);
            pnlMain.Controls.Add(pnlActions);
            pnlMain.Controls.Add(pnlSuccess);
            pnlMain.Controls.Add(pnlHeader);
            pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(500, 430);
            pnlMain.TabIndex = 0;
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(btnClose);
            pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBottom.Location = new System.Drawing.Point(0, 350);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new System.Drawing.Size(500, 80);
            pnlBottom.TabIndex = 3;
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.Plum;
            btnClose.Location = new System.Drawing.Point(190, 18);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(120, 40);
            btnClose.TabIndex = 0;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // pnlActions
            // 
            pnlActions.Controls.Add(btnSendSms);
            pnlActions.Controls.Add(btnPrintReceipt);
            pnlActions.Dock = System.Windows.Forms.DockStyle.Top;
            pnlActions.Location = new System.Drawing.Point(0, 230);
            pnlActions.Name = "pnlActions";
            pnlActions.Size = new System.Drawing.Size(500, 120);
            pnlActions.TabIndex = 2;
            // 
            // btnSendSms
            // 
            btnSendSms.BackColor = System.Drawing.Color.YellowGreen;
            btnSendSms.Location = new System.Drawing.Point(135, 72);
            btnSendSms.Name = "btnSendSms";
            btnSendSms.Size = new System.Drawing.Size(230, 42);
            btnSendSms.TabIndex = 1;
            btnSendSms.Text = "📱 Send SMS Notification";
            btnSendSms.UseVisualStyleBackColor = false;
            btnSendSms.Click += btnSendSms_Click;
            // 
            // btnPrintReceipt
            // 
            btnPrintReceipt.BackColor = System.Drawing.Color.Green;
            btnPrintReceipt.Location = new System.Drawing.Point(135, 15);
            btnPrintReceipt.Name = "btnPrintReceipt";
            btnPrintReceipt.Size = new System.Drawing.Size(230, 42);
            btnPrintReceipt.TabIndex = 0;
            btnPrintReceipt.Text = "🖨 Print Receipt";
            btnPrintReceipt.UseVisualStyleBackColor = false;
            btnPrintReceipt.Click += btnPrintReceipt_Click;
            // 
            // pnlSuccess
            // 
            pnlSuccess.Controls.Add(lblMessage2);
            pnlSuccess.Controls.Add(lblMessage1);
            pnlSuccess.Controls.Add(lblSuccess);
            pnlSuccess.Controls.Add(picSuccess);
            pnlSuccess.Dock = System.Windows.Forms.DockStyle.Top;
            pnlSuccess.Location = new System.Drawing.Point(0, 60);
            pnlSuccess.Name = "pnlSuccess";
            pnlSuccess.Size = new System.Drawing.Size(500, 170);
            pnlSuccess.TabIndex = 1;
            // 
            // lblMessage2
            // 
            lblMessage2.Location = new System.Drawing.Point(20, 132);
            lblMessage2.Name = "lblMessage2";
            lblMessage2.Size = new System.Drawing.Size(460, 20);
            lblMessage2.TabIndex = 3;
            lblMessage2.Text = "You can print receipt or Send SMS to the customer.";
            lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage1
            // 
            lblMessage1.Location = new System.Drawing.Point(20, 108);
            lblMessage1.Name = "lblMessage1";
            lblMessage1.Size = new System.Drawing.Size(460, 20);
            lblMessage1.TabIndex = 2;
            lblMessage1.Text = "The sale has been completed.";
            lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSuccess
            // 
            lblSuccess.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblSuccess.ForeColor = System.Drawing.Color.ForestGreen;
            lblSuccess.Location = new System.Drawing.Point(0, 72);
            lblSuccess.Name = "lblSuccess";
            lblSuccess.Size = new System.Drawing.Size(500, 28);
            lblSuccess.TabIndex = 1;
            lblSuccess.Text = "SUCCESS";
            lblSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picSuccess
            // 
            picSuccess.Location = new System.Drawing.Point(226, 15);
            picSuccess.Name = "picSuccess";
            picSuccess.Size = new System.Drawing.Size(48, 48);
            picSuccess.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picSuccess.TabIndex = 0;
            picSuccess.TabStop = false;
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = System.Drawing.Color.DarkCyan;
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(500, 60);
            pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(500, 60);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "🖨 PRINT RECEIPT";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CheckoutCompleteForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(500, 430);
            Controls.Add(pnlMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CheckoutCompleteForm";
            ShowInTaskbar = false;
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Sale Completed.";
            pnlMain.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            pnlActions.ResumeLayout(false);
            pnlSuccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picSuccess).EndInit();
            pnlHeader.ResumeLayout(false);
            ResumeLayout(false);
    }

    #endregion
}
