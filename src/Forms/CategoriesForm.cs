/*
 * Shows all categories in a read-only grid and adds new ones typed by the user. After a successful
 * add, the box is cleared and the grid is reloaded from CategoryService, so the grid shows the
 * service's data and never local edits.
 */
using System;
using System.Windows.Forms;
using DalriZo.Services;

namespace DalriZo.Forms;

public partial class CategoriesForm : Form
{
    public CategoriesForm()
    {
        InitializeComponent();

        LoadCategories();
    }

    private void LoadCategories()
    {
        // Replaces the whole data source on each call, so a new row appears only through this
        // reload.
        dgvCategories.DataSource =
            CategoryService.GetAllCategories();
    }

    private void btnAddCategory_Click(
        object sender,
        EventArgs e)
    {
        string categoryName =
            txtCategoryName.Text.Trim();

        if (categoryName == "")
        {
            CustomMessageBox.ShowBox(
                "Category Required",
                "Please enter a category name.",
                CustomMessageType.Warning);

            return;
        }

        try
        {
            CategoryService
                .AddCategory(categoryName);

            txtCategoryName.Clear();

            LoadCategories();
        }
        catch
        {
            // Every exception from AddCategory lands here and is reported as a duplicate. The
            // typed name stays in the box because Clear is skipped.
            CustomMessageBox.ShowBox(
                "Duplicate Category",
                "Category already exists.",
                CustomMessageType.Warning);
        }
        
    }
}
