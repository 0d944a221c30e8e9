using System.ComponentModel;
using System.Windows.Forms;

namespace DalriZo.Forms
{
    partial class UnpaidSalesForm
    {
        private System.Windows.Forms.DataGridView dgvUnpaidSales;
        private System.Windows.Forms.Button btnMarkPaid;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnGenerateInvoice;
        private System.Windows.Forms.Panel panelFilters;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblCustomer;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            Text = "Unpaid / Credit Sales";
            Name = "UnpaidSalesForm";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(900, 520);

            // DataGridView
            dgvUnpaidSales = new System.Windows.Forms.DataGridView();
            ((ISupportInitialize)dgvUnpaidSales).BeginInit();
            dgvUnpaidSales.AllowUserToAddRows = false;
            dgvUnpaidSales.AllowUserToDeleteRows = false;
            dgvUnpaidSales.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvUnpaidSales.BackgroundColor = System.Drawing.Color.White;
            dgvUnpaidSales.BorderStyle = BorderStyle.None;
            dgvUnpaidSales.Location = new System.Drawing.Point(12, 41);
            dgvUnpaidSales.Name = "dgvUnpaidSales";
            dgvUnpaidSales.ReadOnly = true;
            dgvUnpaidSales.RowHeadersVisible = false;
            dgvUnpaidSales.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvUnpaidSales.Size = new System.Drawing.Size(876, 406);
            dgvUnpaidSales.TabIndex = 0;

            // btnMarkPaid
            btnMarkPaid = new System.Windows.Forms.Button();
            btnMarkPaid.BackColor = System.Drawing.Color.ForestGreen;
            btnMarkPaid.Enabled = false;
            btnMarkPaid.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnMarkPaid.ForeColor = System.Drawing.Color.White;
            btnMarkPaid.Location = new System.Drawing.Point(327, 456);
            btnMarkPaid.Name = "btnMarkPaid";
            btnMarkPaid.Size = new System.Drawing.Size(210, 55);
            btnMarkPaid.TabIndex = 2;
            btnMarkPaid.Text = "Mark as Paid";
            btnMarkPaid.UseVisualStyleBackColor = false;
            btnMarkPaid.Click += btnMarkPaid_Click;

            // btnDelete
            btnDelete = new System.Windows.Forms.Button();
            btnDelete.BackColor = System.Drawing.Color.IndianRed;
            btnDelete.Enabled = false;
            btnDelete.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnDelete.Location = new System.Drawing.Point(678, 455);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(210, 55);
            btnDelete.TabIndex = 3;
            btnDelete.Text = "Delete Invoice";
            btnDelete.UseVisualStyleBackColor = false;

            // btnGenerateInvoice
            btnGenerateInvoice = new System.Windows.Forms.Button();
            btnGenerateInvoice.BackColor = System.Drawing.Color.LightSeaGreen;
            btnGenerateInvoice.Enabled = false;
            btnGenerateInvoice.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnGenerateInvoice.Location = new System.Drawing.Point(12, 455);
            btnGenerateInvoice.Name = "btnGenerateInvoice";
            btnGenerateInvoice.Size = new System.Drawing.Size(210, 55);
            btnGenerateInvoice.TabIndex = 4;
            btnGenerateInvoice.Text = "Generate Invoice (PDF)";
            btnGenerateInvoice.UseVisualStyleBackColor = false;
            btnGenerateInvoice.Click += btnGenerateInvoice_Click;

            // panel filters
            panelFilters = new System.Windows.Forms.Panel();
            panelFilters.SuspendLayout();
            panelFilters.BackColor = System.Drawing.Color.Plum;
            panelFilters.Dock = DockStyle.Top;
            panelFilters.Location = new System.Drawing.Point(0, 0);
            panelFilters.Name = "panelFilters";
            panelFilters.Size = new System.Drawing.Size(900, 41);
            panelFilters.TabIndex = 1;
            alignmentFilter();

            // Controls
            Controls.Add(btnDelete);
            Controls.Add(btnMarkPaid);
            Controls.Add(btnGenerateInvoice);
            Controls.Add(dgvUnpaidSales);
            Controls.Add(panelFilters);

            BackColor = System.Drawing.Color.Plum;

            ((ISupportInitialize)dgvUnpaidSales).EndInit();
            panelFilters.ResumeLayout(false);
            panelFilters.PerformLayout();
            ResumeLayout(false);
        }

        void alignmentFilter()
        {
            lblFrom = new System.Windows.Forms.Label();
            dtFrom = new System.Windows.Forms.DateTimePicker();
            lblTo = new System.Windows.Forms.Label();
            dtTo = new System.Windows.Forms.DateTimePicker();
            lblCustomer = new System.Windows.Forms.Label();
            txtCustomer = new System.Windows.Forms.TextBox();
            btnLoad = new System.Windows.Forms.Button();

            panelFilters.Controls.Add(lblFrom);
            panelFilters.Controls.Add(dtFrom);
            panelFilters.Controls.Add(lblTo);
            panelFilters.Controls.Add(dtTo);
            panelFilters.Controls.Add(lblCustomer);
            panelFilters.Controls.Add(txtCustomer);
            panelFilters.Controls.Add(btnLoad);

            lblFrom.Location = new System.Drawing.Point(10, 10);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(44, 23);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "From:";

            dtFrom.Location = new System.Drawing.Point(60, 7);
            dtFrom.Name = "dtFrom";
            dtFrom.Size = new System.Drawing.Size(130, 23);
            dtFrom.TabIndex = 1;

            lblTo.Location = new System.Drawing.Point(210, 10);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(34, 23);
            lblTo.TabIndex = 2;
            lblTo.Text = "To:";

            dtTo.Location = new System.Drawing.Point(250, 7);
            dtTo.Name = "dtTo";
            dtTo.Size = new System.Drawing.Size(130, 23);
            dtTo.TabIndex = 3;

            lblCustomer.Location = new System.Drawing.Point(470, 9);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Size = new System.Drawing.Size(67, 23);
            lblCustomer.TabIndex = 4;
            lblCustomer.Text = "Customer:";

            txtCustomer.Location = new System.Drawing.Point(537, 7);
            txtCustomer.Name = "txtCustomer";
            txtCustomer.PlaceholderText = "Name or phone";
            txtCustomer.Size = new System.Drawing.Size(150, 23);
            txtCustomer.TabIndex = 5;

            btnLoad.BackColor = System.Drawing.Color.White;
            btnLoad.Location = new System.Drawing.Point(699, 6);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new System.Drawing.Size(80, 23);
            btnLoad.TabIndex = 6;
            btnLoad.Text = "Load";
            btnLoad.UseVisualStyleBackColor = false;
            btnLoad.Click += btnLoad_Click;
        }
    }
}
