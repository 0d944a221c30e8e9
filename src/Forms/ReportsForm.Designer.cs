namespace DalriZo.Forms
{
    partial class ReportsForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dtFrom = new DateTimePicker();
            dtTo = new DateTimePicker();
            btnLoadReport = new Button();
            btnExport = new Button();
            dgvReport = new DataGridView();
            lblTotalSales = new Label();
            lblTotalExpenses = new Label();
            lblNetIncome = new Label();
            ((System.ComponentModel.ISupportInitialize)dgvReport).BeginInit();
            SuspendLayout();
            // 
            // dtFrom
            // 
            dtFrom.Format = DateTimePickerFormat.Short;
            dtFrom.Location = new Point(30, 20);
            dtFrom.Name = "dtFrom";
            dtFrom.Size = new Size(140, 23);
            dtFrom.TabIndex = 7;
            // 
            // dtTo
            // 
            dtTo.Format = DateTimePickerFormat.Short;
            dtTo.Location = new Point(180, 20);
            dtTo.Name = "dtTo";
            dtTo.Size = new Size(140, 23);
            dtTo.TabIndex = 6;
            // 
            // btnLoadReport
            // 
            btnLoadReport.BackColor = Color.Cyan;
            btnLoadReport.Location = new Point(340, 20);
            btnLoadReport.Name = "btnLoadReport";
            btnLoadReport.Size = new Size(120, 27);
            btnLoadReport.TabIndex = 5;
            btnLoadReport.Text = "Load Report";
            btnLoadReport.UseVisualStyleBackColor = false;
            btnLoadReport.Click += btnLoadReport_Click;
            // 
            // btnExport
            // 
            btnExport.BackColor = Color.Green;
            btnExport.Location = new Point(470, 20);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(120, 27);
            btnExport.TabIndex = 4;
            btnExport.Text = "Export PDF";
            btnExport.UseVisualStyleBackColor = false;
            btnExport.Click += btnExport_Click;
            // 
            // dgvReport
            // 
            dgvReport.AllowUserToAddRows = false;
            dgvReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvReport.BackgroundColor = Color.White;
            dgvReport.BorderStyle = BorderStyle.None;
            dgvReport.Location = new Point(30, 65);
            dgvReport.Name = "dgvReport";
            dgvReport.ReadOnly = true;
            dgvReport.Size = new Size(840, 330);
            dgvReport.TabIndex = 3;
            // 
            // lblTotalSales
            // 
            lblTotalSales.Location = new Point(30, 410);
            lblTotalSales.Name = "lblTotalSales";
            lblTotalSales.Size = new Size(300, 25);
            lblTotalSales.TabIndex = 2;
            lblTotalSales.Text = "Total Sales: KES 0.00";
            // 
            // lblTotalExpenses
            // 
            lblTotalExpenses.Location = new Point(30, 440);
            lblTotalExpenses.Name = "lblTotalExpenses";
            lblTotalExpenses.Size = new Size(300, 25);
            lblTotalExpenses.TabIndex = 1;
            lblTotalExpenses.Text = "Total Expenses: KES 0.00";
            // 
            // lblNetIncome
            // 
            lblNetIncome.Location = new Point(30, 470);
            lblNetIncome.Name = "lblNetIncome";
            lblNetIncome.Size = new Size(300, 30);
            lblNetIncome.TabIndex = 0;
            lblNetIncome.Text = "Net Income: KES 0.00";
            // 
            // ReportsForm
            // 
            BackColor = Color.Plum;
            ClientSize = new Size(900, 520);
            Controls.Add(lblNetIncome);
            Controls.Add(lblTotalExpenses);
            Controls.Add(lblTotalSales);
            Controls.Add(dgvReport);
            Controls.Add(btnExport);
            Controls.Add(btnLoadReport);
            Controls.Add(dtTo);
            Controls.Add(dtFrom);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReportsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Sales & Expense Reports";
            ((System.ComponentModel.ISupportInitialize)dgvReport).EndInit();
            ResumeLayout(false);
        }
        #endregion
        private DateTimePicker dtFrom;
        private DateTimePicker dtTo;
        private Button btnLoadReport;
        private Button btnExport;
        private DataGridView dgvReport;
        private Label lblTotalSales;
        private Label lblTotalExpenses;
        private Label lblNetIncome;
    }
}
