/*
 * Lists the active services (name, category, price) for the till to add as a cart line. OK or a
 * double-click on a row sets SelectedService and closes with OK.
 */
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public class ServiceSelectionForm : Form
    {
        private DataGridView dgvServices;
        private Button btnOk;
        private Button btnCancel;

        public Service SelectedService { get; private set; }

        public ServiceSelectionForm()
        {
            InitializeComponent();
            DataGridViewTheme.Apply(dgvServices);

            foreach (var service in ServiceService.GetActiveServices())
            {
                int row = dgvServices.Rows.Add(service.Name, service.CategoryName, service.Price.ToString("N2"));
                dgvServices.Rows[row].Tag = service;
            }
        }

        private void btnOk_Click(object? sender, EventArgs e)
        {
            if (dgvServices.CurrentRow?.Tag is not Service service)
            {
                CustomMessageBox.ShowBox(
                    "No Service Selected",
                    "Please select a service to add to the sale.",
                    CustomMessageType.Warning);
                return;
            }

            SelectedService = service;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            dgvServices = new DataGridView();
            btnOk = new Button();
            btnCancel = new Button();

            dgvServices.Location = new Point(12, 12);
            dgvServices.Size = new Size(460, 300);
            dgvServices.ReadOnly = true;
            dgvServices.AllowUserToAddRows = false;
            dgvServices.AllowUserToDeleteRows = false;
            dgvServices.AllowUserToResizeRows = false;
            dgvServices.MultiSelect = false;
            dgvServices.RowHeadersVisible = false;
            dgvServices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvServices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvServices.Columns.Add("Name", "Service");
            dgvServices.Columns.Add("Category", "Category");
            dgvServices.Columns.Add("Price", "Price (KES)");
            dgvServices.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvServices.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOk.PerformClick(); };

            btnOk.BackColor = Color.Green;
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(272, 324);
            btnOk.Size = new Size(95, 35);
            btnOk.Text = "Add";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;

            btnCancel.BackColor = Color.IndianRed;
            btnCancel.ForeColor = Color.White;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(377, 324);
            btnCancel.Size = new Size(95, 35);
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;

            ClientSize = new Size(484, 371);
            Controls.Add(dgvServices);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Service";
        }
    }
}
