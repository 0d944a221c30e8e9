/*
 * Collects one billable service through a dialog: a category from a shared list, an optional name
 * and a positive amount. The results come back through ServiceName, Category and Amount once
 * DialogResult is OK. Categories come from ServiceCategoryService and are reloaded into the combo
 * after every add or rename. The service-name box doubles as a placeholder: gray text means it was
 * copied from the selected category, and black text means the user typed it. Renaming takes two
 * clicks, tracked by _renameMode and _originalCategoryName, and any change of selection cancels
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalriZo.Services;

using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Kernel.Colors;

namespace DalriZo.Forms
{
    public class AddServiceForm : Form
    {
        private Label lblAmount;
        private TextBox txtAmount;
        private Label lblCategory;
        private ComboBox cmbCategory;
        private TextBox txtNewCategory;
        private Button btnAddCategory;
        private Button btnRenameCategory;
        private TextBox txtDescription;
        private Button btnAddService;

        private Label lblServiceName;
        private TextBox txtServiceName;
        private Label label1;



        /// <summary>
        /// These are filled only by a successful Add Service click, so callers should read them
        /// only after the dialog returns OK; otherwise they keep their defaults.
        /// </summary>
        public string ServiceName { get; private set; }
        public string Category { get; private set; }
        public decimal Amount { get; private set; }
        /// <summary>
        /// True between the first and second click of the rename button; while true, txtNewCategory
        /// holds the edited name and _originalCategoryName holds the name being replaced, which is
        /// empty otherwise.
        /// </summary>
        private bool _renameMode = false;
        private string _originalCategoryName = "";
        public AddServiceForm()
        {
            InitializeComponent();
            LoadCategories();

            // Focus
            this.Shown += (s, e) => cmbCategory.Focus();

            // The rename applies to the name captured on the first click, not to the current
            // selection, so any selection change cancels rename mode and restores the button
            // caption.
            cmbCategory.SelectedIndexChanged += (s, e) =>
            {
                if (_renameMode)
                {
                    _renameMode = false;
                    _originalCategoryName = "";

                    txtNewCategory.Clear();
                    btnRenameCategory.Text = "Rename Selected";
                }

                // The service name is overwritten only when it is empty or still a gray copy, so a
                // user-typed name survives category changes; for example, selecting Hair fills a
                // gray Hair, while typing Trim and then choosing Nails keeps Trim.
                if (string.IsNullOrWhiteSpace(txtServiceName.Text) ||
                    txtServiceName.ForeColor == Color.Gray)
                {
                    txtServiceName.Text = cmbCategory.SelectedItem?.ToString();
                    txtServiceName.ForeColor = Color.Gray;
                }
            };

            // Gray text is only a copy of the category, so focusing clears it and switches to
            // black for typing; a typed name is left as it is.
            txtServiceName.GotFocus += (s, e) =>
            {
                if (txtServiceName.ForeColor == Color.Gray)
                {
                    txtServiceName.Text = "";
                    txtServiceName.ForeColor = Color.Black;
                }
            };

            // A box left blank falls back to the gray category copy, so it never sits empty while
            // a category is selected.
            txtServiceName.LostFocus += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtServiceName.Text))
                {
                    txtServiceName.Text = cmbCategory.SelectedItem?.ToString();
                    txtServiceName.ForeColor = Color.Gray;
                }
            };
        }

        /// <summary>
        /// Setting DataSource to null first forces a full rebind, so the combo shows the fresh
        /// list; rebinding also fires SelectedIndexChanged, which refreshes the gray service name.
        /// With no categories nothing is selected, and Add Service refuses to finish.
        /// </summary>
        private void LoadCategories()
        {
            var categories = ServiceCategoryService.GetAllCategories();

            cmbCategory.DataSource = null;
            cmbCategory.DataSource = categories;

            if (categories.Count > 0)
                cmbCategory.SelectedIndex = 0;
        }
        /// <summary>
        /// Input is trimmed before the check, so "  Hair " is stored as "Hair"; when AddCategory
        /// returns false the typed text stays in the box for editing.
        /// </summary>
        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            string category = txtNewCategory.Text.Trim();

            if (string.IsNullOrWhiteSpace(category))
            {
                CustomMessageBox.ShowBox(
                    "Category Required",
                    "Enter category name.",
                    CustomMessageType.Warning);

                return;
            }

            bool success = ServiceCategoryService.AddCategory(category);

            if (!success)
            {
                CustomMessageBox.ShowBox(
                    "Duplicate Category",
                    "Category already exists.",
                    CustomMessageType.Warning);

                return;
            }

            txtNewCategory.Clear();
            LoadCategories();

            CustomMessageBox.ShowBox(
                "Category Added",
                "Category added successfully.",
                CustomMessageType.Success);
        }
        /// <summary>
        /// The first click captures the selected name and pre-fills it for editing; the second
        /// click validates the edited text and applies it.
        /// </summary>
        private void btnRenameCategory_Click(object sender, EventArgs e)
        {
            // FIRST CLICK = ENTER RENAME MODE
            if (!_renameMode)
            {
                if (cmbCategory.SelectedItem == null)
                {
                    CustomMessageBox.ShowBox(
                        "Category Required",
                        "Select a category to rename.",
                        CustomMessageType.Warning);

                    return;
                }

                _originalCategoryName = cmbCategory.SelectedItem.ToString();

                // Pre-fill box
                txtNewCategory.Text = _originalCategoryName;
                txtNewCategory.Focus();
                txtNewCategory.SelectAll();

                btnRenameCategory.Text = "Save Rename";
                _renameMode = true;

                return;
            }

            // SECOND CLICK = APPLY RENAME

            string newName = txtNewCategory.Text.Trim();

            if (string.IsNullOrWhiteSpace(newName))
            {
                CustomMessageBox.ShowBox(
                    "Category Name Required",
                    "Enter the new category name.",
                    CustomMessageType.Warning);

                txtNewCategory.Focus();
                return;
            }

            // SAME NAME = LEAVE RENAME MODE
            if (newName.Equals(
                _originalCategoryName,
                StringComparison.Ordinal))
            {
                // The comparison keeps case, so a change of letter case only, for example Hair to
                // HAIR, goes on to RenameCategory.
                txtNewCategory.Clear();

                btnRenameCategory.Text = "Rename Selected";

                _originalCategoryName = "";
                _renameMode = false;

                return;
            }

            // The old name passed here is the one captured on the first click, even if the text
            // box was edited since.
            bool success =
                ServiceCategoryService.RenameCategory(
                    _originalCategoryName,
                    newName);

            if (!success)
            {
                CustomMessageBox.ShowBox(
                    "Duplicate Category",
                    "A category with that name already exists.",
                    CustomMessageType.Warning);

                txtNewCategory.Focus();
                txtNewCategory.SelectAll();

                return;
            }

            // Reloading resets the selection to the first entry and fires the selection handler,
            // so the renamed entry has to be selected again explicitly.
            LoadCategories();

            cmbCategory.SelectedItem = newName;

            txtNewCategory.Clear();

            btnRenameCategory.Text = "Rename Selected";

            _originalCategoryName = "";
            _renameMode = false;

            CustomMessageBox.ShowBox(
                "Category Renamed",
                "Category renamed successfully.",
                CustomMessageType.Success);
        }

        /// <summary>
        /// Amount is checked before category, so with both missing only the amount warning appears.
        /// TryParse uses the current culture: "12.50" gives 12.50, while "0" and "-5" parse but are
        /// rejected by the positive check.
        /// </summary>
        private void btnAddService_Click(object sender, EventArgs e)
        {
            // Validate Amount FIRST
            if (string.IsNullOrWhiteSpace(txtAmount.Text))
            {
                CustomMessageBox.ShowBox(
                    "Amount Required",
                    "Enter amount.",
                    CustomMessageType.Warning);

                return;
            }

            if (!decimal.TryParse(txtAmount.Text.Trim(), out decimal amount))
            {
                CustomMessageBox.ShowBox(
                    "Invalid Amount",
                    "You entered an Invalid amount.",
                    CustomMessageType.Warning);

                return;
            }

            if (amount <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Invalid Amount",
                    "Amount must be greater than zero.",
                    CustomMessageType.Warning);

                return;
            }

            // THEN validate Category

            if (cmbCategory.SelectedItem == null)
            {
                CustomMessageBox.ShowBox(
                    "Category Required",
                    "Select category.",
                    CustomMessageType.Warning);

                return;
            }

            // SAVE VALUES
            string typedServiceName = txtServiceName.Text.Trim();

            // A gray placeholder already equals the category name, so either way ServiceName falls
            // back to the category when nothing was typed.
            ServiceName = string.IsNullOrWhiteSpace(typedServiceName)
                ? cmbCategory.SelectedItem.ToString()
                : typedServiceName;
            Category = cmbCategory.SelectedItem.ToString();
            Amount = amount;

            // DialogResult is set before Close, and that value tells the caller that the three
            // properties are filled.
            DialogResult = DialogResult.OK;
            Close();
        }
        #region "UI Form Designs"
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-tracked components are disposed here; child controls are released by
            // base.Dispose.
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
            lblAmount = new Label();
            txtAmount = new TextBox();
            lblCategory = new Label();
            cmbCategory = new ComboBox();
            txtNewCategory = new TextBox();
            btnAddCategory = new Button();
            btnRenameCategory = new Button();
            btnAddService = new Button();
            lblServiceName = new Label();
            txtServiceName = new TextBox();
            label1 = new Label();
            this.SuspendLayout();
            // 
            // lblAmount
            // 
            lblAmount.AutoSize = true;
            lblAmount.Location = new Point(39, 190);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new Size(54, 15);
            lblAmount.TabIndex = 0;
            lblAmount.Text = "Amount:";
            // 
            // txtAmount
            // 
            txtAmount.Location = new Point(103, 186);
            txtAmount.Name = "txtAmount";
            txtAmount.Size = new Size(223, 23);
            txtAmount.TabIndex = 1;
            // 
            // lblCategory
            // 
            lblCategory.AutoSize = true;
            lblCategory.Location = new Point(39, 21);
            lblCategory.Name = "lblCategory";
            lblCategory.Size = new Size(58, 15);
            lblCategory.TabIndex = 2;
            lblCategory.Text = "Category:";
            // 
            // cmbCategory
            // 
            cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCategory.Location = new Point(103, 17);
            cmbCategory.Name = "cmbCategory";
            cmbCategory.Size = new Size(223, 23);
            cmbCategory.TabIndex = 3;
            // 
            // txtNewCategory
            // 
            txtNewCategory.Location = new Point(103, 52);
            txtNewCategory.Name = "txtNewCategory";
            txtNewCategory.PlaceholderText = "New category";
            txtNewCategory.Size = new Size(223, 23);
            txtNewCategory.TabIndex = 4;
            // 
            // btnAddCategory
            // 
            btnAddCategory.BackColor = Color.LimeGreen;
            btnAddCategory.Location = new Point(103, 81);
            btnAddCategory.Name = "btnAddCategory";
            btnAddCategory.Size = new Size(103, 23);
            btnAddCategory.TabIndex = 5;
            btnAddCategory.Text = "Add Category";
            btnAddCategory.UseVisualStyleBackColor = false;
            btnAddCategory.Click += btnAddCategory_Click;
            // 
            // btnRenameCategory
            // 
            btnRenameCategory.BackColor = Color.DarkOrange;
            btnRenameCategory.Location = new Point(212, 81);
            btnRenameCategory.Name = "btnRenameCategory";
            btnRenameCategory.Size = new Size(114, 23);
            btnRenameCategory.TabIndex = 6;
            btnRenameCategory.Text = "Rename Category";
            btnRenameCategory.UseVisualStyleBackColor = false;
            btnRenameCategory.Click += btnRenameCategory_Click;
            // 
            // btnAddService
            // 
            btnAddService.BackColor = Color.Cyan;
            btnAddService.Location = new Point(113, 241);
            btnAddService.Name = "btnAddService";
            btnAddService.Size = new Size(200, 35);
            btnAddService.TabIndex = 6;
            btnAddService.Text = "Add Service";
            btnAddService.UseVisualStyleBackColor = false;
            btnAddService.Click += btnAddService_Click;
            // 
            // lblServiceName
            // 
            lblServiceName.AutoSize = true;
            lblServiceName.Location = new Point(15, 127);
            lblServiceName.Name = "lblServiceName";
            lblServiceName.Size = new Size(82, 15);
            lblServiceName.TabIndex = 7;
            lblServiceName.Text = "Service Name:";
            // 
            // txtServiceName
            // 
            txtServiceName.Location = new Point(103, 123);
            txtServiceName.Name = "txtServiceName";
            txtServiceName.Size = new Size(223, 23);
            txtServiceName.TabIndex = 8;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 8F);
            label1.Location = new Point(102, 151);
            label1.Name = "label1";
            label1.Size = new Size(227, 13);
            label1.TabIndex = 9;
            label1.Text = "(Optional) Already Pre-filled with Category.";
            // 
            // AddServiceForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(399, 301);
            Controls.Add(label1);
            Controls.Add(lblAmount);
            Controls.Add(txtAmount);
            Controls.Add(lblCategory);
            Controls.Add(cmbCategory);
            Controls.Add(txtNewCategory);
            Controls.Add(btnAddCategory);
            Controls.Add(btnRenameCategory);
            Controls.Add(btnAddService);
            Controls.Add(lblServiceName);
            Controls.Add(txtServiceName);
            MaximizeBox = false;
            Name = "AddServiceForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Service";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        #endregion
    }
}
