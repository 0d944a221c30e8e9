/*
 * Shows the business's services in a filterable grid and uses the side panel to add a service,
 * edit one, or manage categories. On load, categories fill the list box and the filter combo
 * first, then services are fetched and filtered in memory by search text and category name.
 * Picking a grid row copies the service into the editor and stores its Id in _selectedServiceId,
 * which switches the editor from add mode to update mode; ClearEditor switches it back. After
 * every successful change the data is reloaded and the editor cleared, so the grid, list and
 * filter always come from fresh service calls.
 */
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public partial class ServiceManagementForm : Form
    {
        private readonly User _currentUser;
        /// <summary>
        /// Null means the editor is in add mode. LoadServiceIntoEditor sets it, ClearEditor resets
        /// it, and btnUpdateService_Click needs it to be non-null.
        /// </summary>
        private int? _selectedServiceId = null;
        /// <summary>
        /// True while LoadServices rebinds the grid, so the automatic row selection does not fill
        /// the editor.
        /// </summary>
        private bool _suppressSelectionChanged = false;

        public ServiceManagementForm(User currentUser)
        {
            InitializeComponent();
            DataGridViewTheme.Apply(dgvServices);
            _currentUser = currentUser;

            // Columns are built in the constructor, so they exist before the Load handler first
            // binds data.
            ConfigureGrid();
        }

        private void ServiceManagementForm_Load(object sender, EventArgs e)
        {
            LoadCategories();
            LoadServices();
            ClearEditor();
        }

        private void ConfigureGrid()
        {
            // With auto-generation off, only the three columns below appear, each bound through
            // DataPropertyName to the Service properties Name, CategoryName and Price.
            dgvServices.AutoGenerateColumns = false;
            dgvServices.Columns.Clear();

            dgvServices.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ServiceName",
                HeaderText = "Service Name",
                DataPropertyName = "Name",
                FillWeight = 50
            });

            dgvServices.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "CategoryName",
                HeaderText = "Category",
                DataPropertyName = "CategoryName",
                FillWeight = 30
            });

            // "N2" gives two decimals with group separators, so 1234.5 shows as 1,234.50 under the
            // current culture.
            dgvServices.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Price",
                HeaderText = "Price",
                DataPropertyName = "Price",
                FillWeight = 20,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Format = "N2",
                    Alignment = DataGridViewContentAlignment.MiddleRight
                }
            });

            // Full-row, single selection means SelectedRows holds at most one row, which
            // dgvServices_SelectionChanged relies on when it reads index 0.
            dgvServices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvServices.MultiSelect = false;
            dgvServices.ReadOnly = true;
            dgvServices.AllowUserToAddRows = false;
            dgvServices.AllowUserToDeleteRows = false;
            dgvServices.AllowUserToResizeRows = false;
            dgvServices.RowHeadersVisible = false;
            // In Fill mode the FillWeights 50/30/20 split the grid width in those proportions.
            dgvServices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private void LoadServices()
        {
            try
            {
                // Every call fetches the full list again and filters it in memory, so each
                // keystroke in the search box causes a new fetch.
                var services = ServiceService.GetAllServices();
                string searchText = txtSearch.Text.Trim();
                // A null selection, as before the combo is filled, counts as the "All Categories"
                // sentinel, so no category filter is applied.
                string selectedCategory = cboCategoryFilter.SelectedItem?.ToString() ?? "All Categories";

                if (!string.IsNullOrWhiteSpace(searchText))
                {
                    // The search matches the service name or the category name, ignoring case:
                    // "hair" keeps "Haircut" and also every service in a category called "Hair
                    // Care".
                    services = services
                        .Where(x => x.Name.Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                                    x.CategoryName.Contains(searchText, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }

                // Categories are matched by name, not Id, because the filter combo holds plain
                // name strings.
                if (!string.Equals(selectedCategory, "All Categories", StringComparison.OrdinalIgnoreCase))
                {
                    services = services
                        .Where(x => string.Equals(x.CategoryName, selectedCategory, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }

                // Setting the source to null first drops the old binding before the filtered list
                // is attached.
                _suppressSelectionChanged = true;
                try
                {
                    dgvServices.DataSource = null;
                    dgvServices.DataSource = services;
                    // With nothing selected after a reload, the selection handler returns early on
                    // zero rows, so the editor keeps whatever it held.
                    dgvServices.ClearSelection();
                }
                finally
                {
                    _suppressSelectionChanged = false;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Unable to load services.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
        }

        private void LoadCategories()
        {
            try
            {
                // The list box and the filter combo both use this name-sorted list, so the combo
                // holds the sentinel at index 0 and categories[i] at index i + 1.
                var categories = ServiceCategoryService.GetAllCategoryRecords()
                    .OrderBy(x => x.Name)
                    .ToList();

                // Binding is cleared before DisplayMember and ValueMember are set. The items stay
                // ServiceCategory objects, and SelectCategory, SelectCategoryByName and the delete
                // and add handlers cast them back to that type.
                lstCategories.DataSource = null;
                lstCategories.DisplayMember = "Name";
                lstCategories.ValueMember = "Id";
                lstCategories.DataSource = categories;
                // No category is preselected, so adding a service needs an explicit choice, or
                // else the category check in btnAddService_Click warns.
                lstCategories.ClearSelected();

                cboCategoryFilter.Items.Clear();
                cboCategoryFilter.Items.Add("All Categories");

                foreach (var category in categories)
                {
                    cboCategoryFilter.Items.Add(category.Name);
                }

                // After Items.Clear the index is -1, so moving to 0 raises SelectedIndexChanged
                // and runs LoadServices; any category reload also resets the filter to all
                // categories.
                cboCategoryFilter.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Unable to load service categories.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            LoadServices();
        }

        private void cboCategoryFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadServices();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing non-empty search text raises TextChanged, which reloads services before the
            // explicit calls below.
            txtSearch.Clear();
            LoadCategories();
            LoadServices();
            ClearEditor();
        }

        private void dgvServices_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection, as LoadServices and btnClearEditor_Click do, lands here and
            // must leave the editor as it is.
            if (_suppressSelectionChanged || dgvServices.SelectedRows.Count == 0)
                return;

            // Only rows bound to a Service object can fill the editor; any other bound item is
            // ignored.
            if (dgvServices.SelectedRows[0].DataBoundItem is not Service service)
                return;

            LoadServiceIntoEditor(service);
        }

        private void LoadServiceIntoEditor(Service service)
        {
            // Storing the Id enters update mode, and the button states below reflect that mode.
            _selectedServiceId = service.Id;

            txtServiceName.Text = service.Name;
            numPrice.Value = service.Price;

            // The category is matched by Id against the list box items. If that Id is not in the
            // list, the selection is cleared and an update will then ask for a category.
            SelectCategory(service.CategoryId);

            btnAddService.Enabled = false;
            btnUpdateService.Enabled = true;
        }

        private void SelectCategory(int categoryId)
        {
            // Linear scan over the bound ServiceCategory items; the first item whose Id matches
            // becomes selected.
            for (int i = 0; i < lstCategories.Items.Count; i++)
            {
                if (lstCategories.Items[i] is ServiceCategory category && category.Id == categoryId)
                {
                    lstCategories.SelectedIndex = i;
                    return;
                }
            }

            lstCategories.ClearSelected();
        }

        private void ClearEditor()
        {
            // Back to add mode. The price 0 sits at numPrice's lower bound and would fail the
            // greater-than-zero check until changed.
            _selectedServiceId = null;
            txtServiceName.Clear();
            numPrice.Value = 0;
            lstCategories.ClearSelected();
            txtNewCategory.Clear();

            btnAddService.Enabled = true;
            btnUpdateService.Enabled = false;

            txtServiceName.Focus();
        }

        private void btnClearEditor_Click(object sender, EventArgs e)
        {
            ClearEditor();
            // ClearEditor leaves the grid selection alone. Clearing it here hits the zero-row
            // return in the selection handler, so the cleared fields stay empty.
            dgvServices.ClearSelection();
        }

        private void lstCategories_SelectedIndexChanged(object sender, EventArgs e) { }

        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            // The name is trimmed before both the empty check and the add call, so "  Nails " is
            // stored as "Nails".
            string categoryName = txtNewCategory.Text.Trim();

            if (string.IsNullOrWhiteSpace(categoryName))
            {
                CustomMessageBox.ShowBox(
                    "Service Category",
                    "Please enter a category name.",
                    CustomMessageType.Warning);
                txtNewCategory.Focus();
                return;
            }

            try
            {
                // A false result is read as a duplicate name; errors come back as exceptions and
                // reach the catch below.
                bool added = ServiceCategoryService.AddCategory(categoryName);

                if (!added)
                {
                    CustomMessageBox.ShowBox(
                        "Service Category",
                        "This category already exists.",
                        CustomMessageType.Warning);
                    txtNewCategory.Focus();
                    txtNewCategory.SelectAll();
                    return;
                }

                // LoadCategories clears the list selection and resets the filter. The new category
                // is then reselected so it is ready for the service in the editor.
                LoadCategories();
                SelectCategoryByName(categoryName);
                txtNewCategory.Clear();

                CustomMessageBox.ShowBox(
                    "Service Category",
                    "Service category added successfully.",
                    CustomMessageType.Success);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Service Category",
                    "Unable to add the category.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
        }

        private void btnDeleteCategory_Click(object sender, EventArgs e)
        {
            // lstCategories is both the service's category picker and the delete target, so the
            // highlighted category is the one deleted.
            if (lstCategories.SelectedItem is not ServiceCategory selectedCategory)
            {
                CustomMessageBox.ShowBox(
                    "Service Category",
                    "Please select a category to delete.",
                    CustomMessageType.Warning);
                lstCategories.Focus();
                return;
            }

            DialogResult result = CustomQuestionBox.ShowBox(
                "Delete Service Category",
                "Are you sure you want to delete the category \"" + selectedCategory.Name + "\"?");

            // Any answer other than Yes cancels with no changes.
            if (result != DialogResult.Yes)
                return;

            try
            {
                // Deletion is by name. A false result means the category was already gone, so the
                // screen is resynced rather than shown an error.
                bool deleted = ServiceCategoryService.DeleteCategory(selectedCategory.Name);

                if (!deleted)
                {
                    CustomMessageBox.ShowBox(
                        "Service Category",
                        "The category could not be deleted because it no longer exists.",
                        CustomMessageType.Warning);
                    LoadCategories();
                    LoadServices();
                    ClearEditor();
                    return;
                }

                // Services reload because the grid shows category names, and the editor is cleared
                // because its selected category may no longer exist.
                LoadCategories();
                LoadServices();
                ClearEditor();

                CustomMessageBox.ShowBox(
                    "Service Category",
                    "Service category deleted successfully.",
                    CustomMessageType.Success);
            }
            catch (InvalidOperationException ex)
            {
                CustomMessageBox.ShowBox(
                    "Category Cannot Be Deleted",
                    ex.Message,
                    CustomMessageType.Warning);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Service Category",
                    "Unable to delete the category.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
        }

        /// <summary>
        /// Matching ignores case. If no item matches, the selection stays cleared as LoadCategories
        /// left it.
        /// </summary>
        private void SelectCategoryByName(string categoryName)
        {
            for (int i = 0; i < lstCategories.Items.Count; i++)
            {
                if (lstCategories.Items[i] is ServiceCategory category &&
                    string.Equals(category.Name, categoryName, StringComparison.OrdinalIgnoreCase))
                {
                    lstCategories.SelectedIndex = i;
                    return;
                }
            }
        }

        private void btnAddService_Click(object sender, EventArgs e)
        {
            // Checks run in a fixed order: name, then category, then price. Each failure focuses
            // the field at fault and stops.
            string serviceName = txtServiceName.Text.Trim();

            if (string.IsNullOrWhiteSpace(serviceName))
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Please enter a service name.",
                    CustomMessageType.Warning);
                txtServiceName.Focus();
                return;
            }

            if (lstCategories.SelectedItem is not ServiceCategory selectedCategory)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Please choose a service category.",
                    CustomMessageType.Warning);
                
                lstCategories.Focus();
                return;
            }

            decimal price = numPrice.Value;
            // numPrice allows 0 to 1,000,000 with two decimals, so this check rejects exactly
            // 0.00.
            if (price <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Please enter a price greater than zero.",
                    CustomMessageType.Warning);
                numPrice.Focus();
                return;
            }

            try
            {
                // A false result is read as a duplicate name within the chosen category.
                bool added = ServiceService.AddService(serviceName, selectedCategory.Id, price);

                if (!added)
                {
                    CustomMessageBox.ShowBox(
                        "Service Management",
                        "A service with the same name already exists in this category.",
                        CustomMessageType.Warning);
                    txtServiceName.Focus();
                    txtServiceName.SelectAll();
                    return;
                }

                // On success the grid reloads and the editor returns to add mode; on the duplicate
                // path the typed name is kept and selected for correction.
                LoadServices();
                ClearEditor();

                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Service added successfully.",
                    CustomMessageType.Success);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Unable to add the service.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
        }

        private void btnUpdateService_Click(object sender, EventArgs e)
        {
            // btnUpdateService is only enabled while a service is loaded, but the Id is checked
            // here before it is used.
            if (_selectedServiceId == null)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Please select a service to update.",
                    CustomMessageType.Warning);
                return;
            }

            string serviceName = txtServiceName.Text.Trim();

            if (string.IsNullOrWhiteSpace(serviceName))
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Please enter a service name.",
                    CustomMessageType.Warning);
                txtServiceName.Focus();
                return;
            }

            if (lstCategories.SelectedItem is not ServiceCategory selectedCategory)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Please choose a service category.",
                    CustomMessageType.Warning);
                lstCategories.Focus();
                return;
            }

            decimal price = numPrice.Value;
            if (price <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Please enter a price greater than zero.",
                    CustomMessageType.Warning);
                numPrice.Focus();
                return;
            }

            try
            {
                // The stored Id names the row to change; the name, category and price come from
                // the current editor fields, not from the grid.
                bool updated = ServiceService.UpdateService(
                    _selectedServiceId.Value,
                    serviceName,
                    selectedCategory.Id,
                    price
                );

                // On failure the editor keeps its values and update mode, so the user can change
                // the name or category and try again.
                if (!updated)
                {
                    CustomMessageBox.ShowBox(
                        "Service Management",
                        "The service could not be updated.\n\nAnother service with the same name may already exist in this category.",
                        CustomMessageType.Warning);
                    return;
                }

                LoadServices();
                ClearEditor();

                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Service updated successfully.",
                    CustomMessageType.Success);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Service Management",
                    "Unable to update the service.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
        }
    }
}
