/*
 * The shared grid look. Apply sets only grid-wide styles, so it can run before or after the
 * columns exist and leaves the grid's behaviour (rows the user may add, column sizing) alone.
 */
namespace DalriZo.UI
{
    public static class DataGridViewTheme
    {
        public static void Apply(DataGridView grid)
        {
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = BorderStyle.None;
            grid.GridColor = Color.FromArgb(230, 230, 230);
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            grid.RowHeadersVisible = false;

            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.ColumnHeadersHeight = 36;
            var header = grid.ColumnHeadersDefaultCellStyle;
            header.BackColor = UiTheme.Primary;
            header.ForeColor = Color.White;
            header.SelectionBackColor = UiTheme.Primary;
            header.SelectionForeColor = Color.White;
            header.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            header.Alignment = DataGridViewContentAlignment.MiddleLeft;

            var cell = grid.DefaultCellStyle;
            cell.BackColor = Color.White;
            cell.ForeColor = Color.FromArgb(40, 40, 40);
            cell.SelectionBackColor = Color.FromArgb(230, 246, 246);
            cell.SelectionForeColor = Color.FromArgb(30, 41, 59);
            cell.Font = new Font("Segoe UI", 9.5F);
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 250, 252);

            grid.RowTemplate.Height = 30;
        }
    }
}
