/*
 * Holds one palette, a set of fonts, spacing constants and paddings, and exposes Apply methods
 * that copy those shared values onto a given Windows Forms control. The Apply methods only set
 * properties and keep no state, so a screen calls them after building its controls and can call
 * them again to restyle one. The selected, disabled and placeholder variants first run a base
 * method and then override a few properties, so the base call must stay first. The fonts are
 * static instances shared by every control styled with them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalriZo.Helpers;

public static class PurchaseAnalyticsTheme
{
// -----------------------------------------------------
// COLOR SYSTEM
// -----------------------------------------------------

public static readonly Color BrandPrimary =
Color.FromArgb(
111,
66,
193);

public static readonly Color BrandPrimaryLight =
Color.FromArgb(
201,
154,
214);

public static readonly Color BrandAction =
Color.FromArgb(
25,
221,
235);

public static readonly Color BrandSuccess =
Color.FromArgb(
108,
179,
63);

public static readonly Color BrandText =
Color.FromArgb(
29,
52,
97);

public static readonly Color WindowBackground =
Color.FromArgb(
245,
247,
250);

public static readonly Color WorkspaceBackground =
Color.White;

public static readonly Color CardBackground =
Color.White;

public static readonly Color NavigationBackground =
Color.White;

public static readonly Color BorderColor =
Color.FromArgb(
223,
227,
235);

public static readonly Color DividerColor =
Color.FromArgb(
236,
239,
243);

public static readonly Color SecondaryText =
Color.FromArgb(
108,
117,
125);

/// <summary>
/// Static fields initialize in textual order, so this alias must stay below BrandSuccess; moved
/// above, it would read a default Color. InformationColor follows the same rule with BrandAction.
/// </summary>
public static readonly Color SuccessColor =
BrandSuccess;

public static readonly Color WarningColor =
Color.FromArgb(
245,
158,
11);

public static readonly Color DangerColor =
Color.FromArgb(
220,
53,
69);

public static readonly Color InformationColor =
BrandAction;

// -----------------------------------------------------
// TYPOGRAPHY
// -----------------------------------------------------

public static readonly Font PageTitleFont =
new(
"Segoe UI",
17,
FontStyle.Bold);

public static readonly Font SectionTitleFont =
new(
"Segoe UI",
11,
FontStyle.Bold);

public static readonly Font NavigationFont =
new(
"Segoe UI",
10,
FontStyle.Regular);

private static readonly Font SelectedNavigationFont =
new(
NavigationFont,
FontStyle.Bold);

public static readonly Font ToolbarFont =
new(
"Segoe UI",
9,
FontStyle.Regular);

/// <summary>
/// Also serves as the base for the bold header font that ApplyGridTheme builds.
/// </summary>
public static readonly Font GridFont =
new(
"Segoe UI",
9,
FontStyle.Regular);

public static readonly Font SummaryTitleFont =
new(
"Segoe UI",
9,
FontStyle.Bold);

public static readonly Font SummaryValueFont =
new(
"Segoe UI",
15,
FontStyle.Bold);

public static readonly Font StatusFont =
new(
"Segoe UI",
9,
FontStyle.Regular);

// -----------------------------------------------------
// SPACING
// -----------------------------------------------------

public const int SpacingSmall = 6;

public const int SpacingMedium = 10;

public const int SpacingLarge = 16;

public const int SpacingExtraLarge = 24;

// -----------------------------------------------------
// COMPONENT HEIGHTS
// -----------------------------------------------------

public const int NavigationButtonHeight = 46;

public const int ToolbarButtonHeight = 38;

public const int SummaryCardHeight = 92;

public const int GridHeaderHeight = 36;

public const int StandardInputHeight = 36;

/// <summary>
/// A single-value Padding puts 12 px on all four sides, while ButtonPadding pads only left and
/// right and leaves height to ToolbarButtonHeight.
/// </summary>
public static readonly Padding StandardPadding =
new(12);

public static readonly Padding CardPadding =
new(16);

public static readonly Padding SectionPadding =
new(16);

public static readonly Padding NavigationPadding =
new(10);

public static readonly Padding WorkspacePadding =
new(16);

public static readonly Padding ButtonPadding =
new(14, 0, 14, 0);

// -----------------------------------------------------
// BUTTONS
// -----------------------------------------------------

public static void ApplyNavigationButton(
Button button)
{
// FlatAppearance colors and border size are only used when FlatStyle is Flat, which is why every
// button method sets it.
button.FlatStyle =
FlatStyle.Flat;

button.FlatAppearance.BorderSize =
0;

button.FlatAppearance.MouseDownBackColor =
Color.FromArgb(
235,
228,
248);

button.FlatAppearance.MouseOverBackColor =
Color.FromArgb(
244,
239,
252);

button.BackColor =
NavigationBackground;

button.ForeColor =
BrandText;

button.Font =
NavigationFont;

button.Cursor =
Cursors.Hand;

button.Height =
NavigationButtonHeight;

button.Margin =
new Padding(0, 0, 0, 6);

button.Padding =
new Padding(
18,
0,
12,
0);

button.TextAlign =
ContentAlignment.MiddleLeft;

button.ImageAlign =
ContentAlignment.MiddleLeft;

button.TextImageRelation =
TextImageRelation.ImageBeforeText;

// Without this, the button paints the visual-style background and ignores BackColor.
button.UseVisualStyleBackColor =
false;

// Long captions are cut with an ellipsis instead of wrapping inside the fixed 46 px height.
button.AutoEllipsis =
true;

// Keeps navigation buttons out of the keyboard tab order.
button.TabStop =
false;
}

public static void ApplySelectedNavigationButton(
Button button)
{
// Runs the base style first so that calling this on a button that was selected before and then
// deselected starts from the plain state; the assignments below then override it.
ApplyNavigationButton(button);

button.BackColor =
BrandPrimary;

button.ForeColor =
Color.White;

// Uses a shared bold Font built once from NavigationFont; the base call above restores the
// shared regular font when the button is styled as unselected again.
button.Font =
SelectedNavigationFont;

// Hover and press colors equal BackColor, so the selected button shows no change under the mouse.
button.FlatAppearance.MouseDownBackColor =
BrandPrimary;

button.FlatAppearance.MouseOverBackColor =
BrandPrimary;
}

public static void ApplyDisabledNavigationButton(
Button button)
{
ApplyNavigationButton(button);

// ApplyNavigationButton never sets Enabled, so restyling this button later does not re-enable it;
// that must be done separately.
button.Enabled =
false;

button.ForeColor =
SecondaryText;

button.BackColor =
DividerColor;
}

public static void ApplyNavigationPanel(
Control control)
{
control.BackColor =
NavigationBackground;

// Only a Panel gets the border; any other control receives just the color and the padding.
if (control is Panel panel)
{
panel.BorderStyle =
BorderStyle.FixedSingle;
}

control.Padding =
NavigationPadding;
}

public static void ApplyPrimaryButton(Button button)
{
button.FlatStyle = FlatStyle.Flat;
button.FlatAppearance.BorderSize = 0;
// Hover and press colors are literal values, not derived from BrandAction, so changing BrandAction
// leaves them as they are.
button.FlatAppearance.MouseOverBackColor = Color.FromArgb(15, 205, 220);
button.FlatAppearance.MouseDownBackColor = Color.FromArgb(8, 188, 203);
button.BackColor = BrandAction;
button.ForeColor = Color.Black;
button.Font = ToolbarFont;
button.Cursor = Cursors.Hand;
button.Height = ToolbarButtonHeight;
button.Padding = ButtonPadding;
button.Margin = new Padding(6);
button.TextAlign = ContentAlignment.MiddleCenter;
button.UseVisualStyleBackColor = false;
}

public static void ApplySecondaryButton(Button button)
{
button.FlatStyle = FlatStyle.Flat;
button.FlatAppearance.BorderSize = 0;
// Same layout as the primary button but based on DangerColor, with literal hover and press shades.
button.FlatAppearance.MouseOverBackColor = Color.FromArgb(195, 46, 64);
button.FlatAppearance.MouseDownBackColor = Color.FromArgb(176, 34, 52);
button.BackColor = DangerColor;
button.ForeColor = Color.White;
button.Font = ToolbarFont;
button.Cursor = Cursors.Hand;
button.Height = ToolbarButtonHeight;
button.Padding = ButtonPadding;
button.Margin = new Padding(6);
button.TextAlign = ContentAlignment.MiddleCenter;
button.UseVisualStyleBackColor = false;
}

public static void ApplyToolbarButton(Button button)
{
button.FlatStyle = FlatStyle.Flat;
// A 1 px border in BorderColor separates this white button from a white workspace.
button.FlatAppearance.BorderSize = 1;
button.FlatAppearance.BorderColor = BorderColor;
button.FlatAppearance.MouseOverBackColor = Color.White;
button.FlatAppearance.MouseDownBackColor = DividerColor;
button.BackColor = WorkspaceBackground;
button.ForeColor = BrandText;
button.Font = ToolbarFont;
button.Cursor = Cursors.Hand;
button.Height = ToolbarButtonHeight;
button.Padding = ButtonPadding;
button.Margin = new Padding(6);
button.TextAlign = ContentAlignment.MiddleCenter;
button.UseVisualStyleBackColor = false;
}

public static void ApplyPlaceholderButton(Button button)
{
// Takes the toolbar style first, then greys it out; Enabled is false, and the base method does not
// restore it.
ApplyToolbarButton(button);
button.Enabled = false;
button.BackColor = DividerColor;
button.ForeColor = SecondaryText;
// Resets the hand cursor set by the base method so that a disabled button does not look clickable.
button.Cursor = Cursors.Default;
}

// -----------------------------------------------------
// LABELS
// -----------------------------------------------------

public static void ApplyPageTitle(Label label)
{
label.Font = PageTitleFont;
label.ForeColor = BrandPrimary;
// AutoSize lets the label grow or shrink with its text, which matters for summary values that
// change length.
label.AutoSize = true;
}

public static void ApplySectionTitle(Label label)
{
label.Font = SectionTitleFont;
label.ForeColor = BrandText;
label.AutoSize = true;
}

public static void ApplySummaryTitle(Label label)
{
label.Font = SummaryTitleFont;
label.ForeColor = SecondaryText;
label.AutoSize = true;
}

public static void ApplySummaryValue(Label label)
{
label.Font = SummaryValueFont;
label.ForeColor = BrandPrimary;
label.AutoSize = true;
}

// -----------------------------------------------------
// SUMMARY CARD
// -----------------------------------------------------

public static void ApplySummaryCard(Panel panel)
{
panel.BackColor = CardBackground;
// Cards use a single border and 10 px outer margin on every side, with 16 px inner padding from
// CardPadding.
panel.BorderStyle = BorderStyle.FixedSingle;
panel.Margin = new Padding(SpacingMedium);
panel.Padding = CardPadding;
}

// -----------------------------------------------------
// WORKSPACE
// -----------------------------------------------------

public static void ApplyContentPanel(Control control)
{
control.BackColor =
WorkspaceBackground;

control.Padding =
StandardPadding;

// Borders are cleared only when the control is a Panel.
if (control is Panel panel)
{
panel.BorderStyle =
BorderStyle.None;
}
}

public static void ApplySummaryPanel(Control control)
{
control.BackColor =
WindowBackground;

control.Padding =
SectionPadding;

if (control is Panel panel)
{
panel.BorderStyle =
BorderStyle.None;
}
}

// -----------------------------------------------------
// DATA GRID
// -----------------------------------------------------

public static void ApplyGridTheme(
DataGridView grid)
{
// The grid is display-only: no adding, deleting, reordering, editing or multi-row selection.
grid.AllowUserToAddRows = false;
grid.AllowUserToDeleteRows = false;
grid.AllowUserToResizeRows = false;
grid.AllowUserToOrderColumns = false;

grid.MultiSelect = false;
grid.ReadOnly = true;

grid.RowHeadersVisible = false;

grid.SelectionMode =
DataGridViewSelectionMode
.FullRowSelect;

// Column widths follow only the cells currently on screen, so they can change as the user scrolls.
grid.AutoSizeColumnsMode =
DataGridViewAutoSizeColumnsMode
.DisplayedCells;

// Row auto-sizing is off, so the fixed RowTemplate height set below decides row height.
grid.AutoSizeRowsMode =
DataGridViewAutoSizeRowsMode
.None;

// grid surface

grid.BackgroundColor =
WorkspaceBackground;

grid.BorderStyle =
BorderStyle.None;

grid.CellBorderStyle =
DataGridViewCellBorderStyle
.SingleHorizontal;

grid.GridColor =
DividerColor;

// headers

grid.EnableHeadersVisualStyles = false;

// EnableHeadersVisualStyles is turned off just above, so the header cell style colors below are
// painted instead of the system theme.
grid.ColumnHeadersBorderStyle =
DataGridViewHeaderBorderStyle
.None;

grid.ColumnHeadersHeight =
GridHeaderHeight;

// Users can drag the header height; GridHeaderHeight is only the starting value.
grid.ColumnHeadersHeightSizeMode =
DataGridViewColumnHeadersHeightSizeMode
.EnableResizing;

grid.ColumnHeadersDefaultCellStyle.BackColor =
BrandPrimary;

grid.ColumnHeadersDefaultCellStyle.ForeColor =
Color.White;

grid.ColumnHeadersDefaultCellStyle.Font =
new Font(
GridFont,
FontStyle.Bold);

grid.ColumnHeadersDefaultCellStyle.Alignment =
DataGridViewContentAlignment
.MiddleLeft;

// Selection colors match the normal header colors, so headers never appear highlighted.
grid.ColumnHeadersDefaultCellStyle.SelectionBackColor =
BrandPrimary;

grid.ColumnHeadersDefaultCellStyle.SelectionForeColor =
Color.White;

// row layout

grid.DefaultCellStyle.BackColor =
WorkspaceBackground;

grid.DefaultCellStyle.ForeColor =
BrandText;

grid.DefaultCellStyle.Font =
GridFont;

grid.DefaultCellStyle.Alignment =
DataGridViewContentAlignment
.MiddleLeft;

// With RowTemplate.Height 34, the 4 px top and bottom padding leaves 26 px for text, and 6 px
// sides keep text off the cell edges.
grid.DefaultCellStyle.Padding =
new Padding(
6,
4,
6,
4);

// Selected rows take BrandAction with black text, which matches the primary button.
grid.DefaultCellStyle.SelectionBackColor =
BrandAction;

grid.DefaultCellStyle.SelectionForeColor =
Color.Black;

// White default rows alternating with WindowBackground give striped rows.
grid.AlternatingRowsDefaultCellStyle.BackColor =
WindowBackground;

// row size

grid.RowTemplate.Height = 34;
// RowTemplate only affects rows created afterwards, so apply the theme before binding data; rows
// cannot be resized by the user.
grid.RowTemplate.Resizable = DataGridViewTriState.False;

// binding

grid.AutoGenerateColumns = true;
// The grid fills whatever space its parent leaves after other docked controls, and columns are
// generated from the bound data source.
grid.Dock = DockStyle.Fill;
}

// -----------------------------------------------------
// STATUS BAR
// -----------------------------------------------------

public static void ApplyStatusStrip(
StatusStrip statusStrip)
{
statusStrip.BackColor =
WorkspaceBackground;

statusStrip.ForeColor =
BrandText;

statusStrip.Font =
StatusFont;

// Hides the resize grip in the strip's corner.
statusStrip.SizingGrip =
false;
}

public static void ApplyStatusLabel(
ToolStripStatusLabel label)
{
label.ForeColor =
BrandText;

label.Font =
StatusFont;
}

// -----------------------------------------------------
// FILTER CONTROLS
// -----------------------------------------------------

public static void ApplyTextBox(
TextBox textBox)
{
textBox.Font =
ToolbarFont;

textBox.ForeColor =
BrandText;

// Filter inputs share the white workspace background so they blend into toolbars.
textBox.BackColor =
WorkspaceBackground;

textBox.BorderStyle =
BorderStyle.FixedSingle;

textBox.Margin =
new Padding(6);
}

public static void ApplyComboBox(
ComboBox comboBox)
{
comboBox.Font =
ToolbarFont;

comboBox.ForeColor =
BrandText;

comboBox.BackColor =
WorkspaceBackground;

// Flat style removes the 3D border so the combo box matches the flat buttons.
comboBox.FlatStyle =
FlatStyle.Flat;

comboBox.Margin =
new Padding(6);
}

public static void ApplyDatePicker(
DateTimePicker picker)
{
picker.Font =
ToolbarFont;

// These colors apply to the drop-down month calendar, not to the date text field.
picker.CalendarForeColor =
BrandText;

picker.CalendarMonthBackground =
WorkspaceBackground;

picker.Margin =
new Padding(6);
}

public static void ApplyGroupBox(
GroupBox groupBox)
{
// Font is inherited by child controls that do not set their own, so children of the group box get
// the bold section font unless restyled.
groupBox.Font =
SectionTitleFont;

groupBox.ForeColor =
BrandText;

groupBox.BackColor =
WorkspaceBackground;

groupBox.Padding =
StandardPadding;
}

// -----------------------------------------------------
// SEPARATORS
// -----------------------------------------------------

public static void ApplySeparator(
Panel panel)
{
panel.BackColor =
DividerColor;

// Only color and margin are set; the caller sizes the panel to make it a horizontal or vertical
// line.
panel.Margin =
Padding.Empty;
}

// -----------------------------------------------------
// FORM BACKGROUND
// -----------------------------------------------------

public static void ApplyForm(
Form form)
{
form.BackColor =
   WindowBackground;

  // Child controls without an explicit font or fore color inherit these, which makes ToolbarFont
  // and BrandText the form-wide defaults.
  form.Font =
   ToolbarFont;

  form.ForeColor =
   BrandText;

  // StartPosition only takes effect if set before the form is first shown.
  form.StartPosition =
   FormStartPosition.CenterScreen;
 }
}
