/*
 * Builds two Windows Forms controls for the purchase analytics screen: a left-docked menu whose
 * rows each stand for one report type, and a top-docked strip of summary cards. In the menu,
 * BuildNavigation turns menu models into NavigationItem rows, which are held both in _items and in
 * the scrolling container. A click anywhere on a row comes up as ItemClicked and goes to
 * SelectReport, which updates _selectedReport, restyles every row and then raises ReportChanged.
 * In the summary panel, SetCards empties and refills both the card list and the flow panel. Every
 * resize, font change or added card reruns one width calculation, so all cards share a width
 * between 180 and 240 pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalriZo.Helpers;
using DalriZo.Models;

namespace DalriZo.Controls
{
    /// <summary>
    /// Left-docked report menu that holds the selection state and is the only control here that
    /// raises ReportChanged.
    /// </summary>
    public class PurchaseAnalyticsNavigation : UserControl
    {
        /// <summary>
        /// Rows in the order they were built, kept alongside the container's controls so selection
        /// can be restyled without walking the control tree; rows with duplicate report types both
        /// stay here.
        /// </summary>
        private readonly List<NavigationItem> _items = new List<NavigationItem>();
        private NavigationHeader _header;
        private NavigationContainer _container;

        /// <summary>
        /// Starts at Dashboard before any rows exist, so SelectedReport returns Dashboard until a
        /// different report is chosen.
        /// </summary>
        private PurchaseAnalyticsReportType _selectedReport = PurchaseAnalyticsReportType.Dashboard;

        /// <summary>
        /// Raised only when the selection actually changes, after the rows have been restyled, with
        /// the new report as argument.
        /// </summary>
        public event EventHandler<PurchaseAnalyticsReportType> ReportChanged;

        public PurchaseAnalyticsReportType SelectedReport => _selectedReport;

        public PurchaseAnalyticsNavigation()
        {
            // Layout stays suspended while the header and container are added and docked, so
            // ResumeLayout(true) lays everything out in one pass.
            SuspendLayout();

            InitializeControl();

            ResumeLayout(true);
        }

        private void InitializeControl()
        {
            BackColor = PurchaseAnalyticsTheme.NavigationBackground;
            DoubleBuffered = true;

            _header = new NavigationHeader();
            _container = new NavigationContainer();

            // Docking is laid out from the last-added control backwards, so the header, added
            // after the container, takes the top strip first and the fill container gets what is
            // left; swapping these two calls would put the container under the header.
            Controls.Add(_container);
            Controls.Add(_header);

            Dock = DockStyle.Left;
            MinimumSize = new Size(220, 320);
        }

        /// <summary>
        /// Replaces the whole menu: the row list and the container's controls are both emptied,
        /// then one row is made per menu item in enumeration order. A null sequence is rejected
        /// before anything is cleared, so the old menu stays in place. Rows are not restyled here,
        /// so new rows start unhighlighted whatever _selectedReport holds.
        /// </summary>
        public void BuildNavigation(IEnumerable<PurchaseAnalyticsMenuItem> items)
        {
            if (items == null)
                throw new ArgumentNullException(nameof(items));

            SuspendLayout();

            _items.Clear();
            _container.ClearItems();

            foreach (var menuItem in items)
            {
                var item = new NavigationItem(menuItem);

                // Each row raises ItemClicked with itself as sender, which is what lets the
                // handler below read its ReportType.
                item.ItemClicked += NavigationItem_ItemClicked;

                _items.Add(item);
                _container.AddItem(item);
            }

            ResumeLayout(true);
        }

        private void NavigationItem_ItemClicked(object sender, EventArgs e)
        {
            // Rows always raise with themselves as sender; the type test only guards against other
            // senders.
            if (!(sender is NavigationItem item))
                return;

            SelectReport(item.ReportType);
        }

        /// <summary>
        /// Linear scan that returns the first row with the given type, or null when none matches;
        /// with duplicate types, later rows are never returned.
        /// </summary>
        private NavigationItem FindNavigationItem(PurchaseAnalyticsReportType reportType)
        {
            foreach (var item in _items)
            {
                if (item.ReportType == reportType)
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Restyles every row rather than only the old and new one, so several rows light up if
        /// they share the type, and none does when no row matches.
        /// </summary>
        private void UpdateSelection(PurchaseAnalyticsReportType reportType)
        {
            foreach (var item in _items)
            {
                item.SetSelected(item.ReportType == reportType);
            }
        }

        /// <summary>
        /// Entry point for both clicks and code. A report equal to the current one returns early
        /// with no restyle and no event, so clicking the selected row again raises nothing.
        /// Otherwise the field is set first, then the rows, then the event, so handlers reading
        /// SelectedReport see the new value.
        /// </summary>
        public void SelectReport(PurchaseAnalyticsReportType reportType)
        {
            if (_selectedReport == reportType)
                return;

            _selectedReport = reportType;

            UpdateSelection(reportType);

            ReportChanged?.Invoke(this, reportType);
        }

        /// <summary>
        /// Does nothing before BuildNavigation has added rows; otherwise asks for Dashboard through
        /// SelectReport, which ignores the request when Dashboard is already the stored selection.
        /// </summary>
        private void SelectDefaultReport()
        {
            if (_items.Count == 0)
                return;

            SelectReport(PurchaseAnalyticsReportType.Dashboard);
        }

        #region Header Navigation Header

        /// <summary>
        /// Fixed 92-pixel title block at the top of the menu: title and subtitle stacked in a
        /// two-row table, with a 1-pixel separator docked at its bottom.
        /// </summary>
        private sealed class NavigationHeader : UserControl
        {
            private readonly Label _lblTitle;
            private readonly Label _lblSubtitle;
            private readonly Panel _divider;
            private readonly TableLayoutPanel _layout;

            public NavigationHeader()
            {
                SuspendLayout();

                Dock = DockStyle.Top;
                Height = 92;
                BackColor = PurchaseAnalyticsTheme.NavigationBackground;
                Padding = new Padding(18, 18, 18, 10);

                _layout = BuildLayout();
                _lblTitle = BuildTitle();
                _lblSubtitle = BuildSubtitle();
                _divider = BuildDivider();

                _layout.Controls.Add(_lblTitle, 0, 0);
                _layout.Controls.Add(_lblSubtitle, 0, 1);

                Controls.Add(_divider);
                Controls.Add(_layout);

                ResumeLayout(true);
            }

            /// <summary>
            /// One full-width column and two AutoSize rows, so each row is as tall as its label and
            /// the subtitle sits directly under the title.
            /// </summary>
            private TableLayoutPanel BuildLayout()
            {
                var layout = new TableLayoutPanel();

                layout.Dock = DockStyle.Fill;
                layout.BackColor = PurchaseAnalyticsTheme.NavigationBackground;

                layout.ColumnCount = 1;
                layout.RowCount = 2;

                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                return layout;
            }

            private Label BuildTitle()
            {
                var lbl = new Label();

                lbl.Text = "Purchase Analytics";

                PurchaseAnalyticsTheme.ApplyPageTitle(lbl);

                lbl.Margin = Padding.Empty;

                return lbl;
            }

            private Label BuildSubtitle()
            {
                var lbl = new Label();

                lbl.Text = "Business Intelligence Reports";

                lbl.Font = PurchaseAnalyticsTheme.ToolbarFont;
                lbl.ForeColor = PurchaseAnalyticsTheme.SecondaryText;
                lbl.AutoSize = true;

                // With the title's margin cleared, this 6-pixel top margin is the only gap between
                // title and subtitle.
                lbl.Margin = new Padding(0, 6, 0, 0);

                return lbl;
            }

            private Panel BuildDivider()
            {
                var panel = new Panel();

                panel.Dock = DockStyle.Bottom;
                panel.Height = 1;

                PurchaseAnalyticsTheme.ApplySeparator(panel);

                return panel;
            }
        }

        #endregion


        #region Navigation Container

        /// <summary>
        /// Fills the space under the header; rows live in an inner auto-scrolling panel so a long
        /// report list scrolls instead of being cut off.
        /// </summary>
        private sealed class NavigationContainer : UserControl
        {
            private readonly Panel _scrollPanel;

            public NavigationContainer()
            {
                SuspendLayout();

                Dock = DockStyle.Fill;
                BackColor = PurchaseAnalyticsTheme.NavigationBackground;

                _scrollPanel = BuildScrollPanel();

                Controls.Add(_scrollPanel);

                ResumeLayout(true);
            }

            public void ClearItems()
            {
                _scrollPanel.Controls.Clear();
            }

            public void AddItem(NavigationItem item)
            {
                // Top-docked controls stack by z-order. BringToFront moves the new row to the
                // front, so it is docked after the earlier rows and lands below them, keeping the
                // menu in the order rows were added.
                item.Dock = DockStyle.Top;

                _scrollPanel.Controls.Add(item);
                item.BringToFront();
            }

            private Panel BuildScrollPanel()
            {
                var panel = new Panel();

                panel.Dock = DockStyle.Fill;
                panel.AutoScroll = true;

                panel.BackColor = PurchaseAnalyticsTheme.NavigationBackground;

                panel.Padding = new Padding(10);

                return panel;
            }

            /// <summary>
            /// Yields rows in the panel's control order, which after BringToFront in AddItem is
            /// newest first, the reverse of insertion order.
            /// </summary>
            public IEnumerable<NavigationItem> Items
            {
                get
                {
                    foreach (Control c in _scrollPanel.Controls)
                    {
                        if (c is NavigationItem item)
                            yield return item;
                    }
                }
            }
        }

        #endregion


        #region Navigation Item

        /// <summary>
        /// One 46-pixel menu row: a hidden 4-pixel accent bar at the left, then an icon column and
        /// a title column. It does not know about the other rows; the parent decides which row is
        /// selected.
        /// </summary>
        private sealed class NavigationItem : UserControl
        {
            private readonly Panel _accentPanel;
            private readonly TableLayoutPanel _layout;
            private readonly Label _lblIcon;
            private readonly Label _lblText;

            public PurchaseAnalyticsReportType ReportType { get; }

            public bool IsSelected { get; private set; }

            public event EventHandler ItemClicked;

            public NavigationItem(PurchaseAnalyticsMenuItem menuItem)
            {
                // menuItem is dereferenced here and for Icon and Title below, so a null model
                // throws NullReferenceException.
                ReportType = menuItem.ReportType;

                SuspendLayout();

                Height = 46;
                Margin = new Padding(0, 0, 0, 6);

                Cursor = Cursors.Hand;
                BackColor = PurchaseAnalyticsTheme.NavigationBackground;

                _accentPanel = BuildAccentPanel();
                _layout = BuildLayout();

                _lblIcon = BuildIconLabel(menuItem.Icon);
                _lblText = BuildTextLabel(menuItem.Title);

                _layout.Controls.Add(_lblIcon, 0, 0);
                _layout.Controls.Add(_lblText, 1, 0);

                // The accent panel is added after the table so it is docked first and takes the
                // left 4 pixels before the table fills the rest.
                Controls.Add(_layout);
                Controls.Add(_accentPanel);

                // Must run after all children are added, because only controls present now get the
                // click handler; a child added later would not select the row.
                RegisterEvents(this);

                ResumeLayout(true);
            }

            /// <summary>
            /// A selected row gets the brand primary background, white icon and text, a bold title
            /// and a visible accent bar. An unselected row goes back to the menu background and
            /// theme text colours. The bold font is built from NavigationFont each time the row is
            /// selected.
            /// </summary>
            public void SetSelected(bool selected)
            {
                IsSelected = selected;

                _accentPanel.Visible = selected;

                if (selected)
                {
                    BackColor = PurchaseAnalyticsTheme.BrandPrimary;

                    _lblText.ForeColor = Color.White;
                    _lblIcon.ForeColor = Color.White;
                    _lblText.Font = new Font(PurchaseAnalyticsTheme.NavigationFont, FontStyle.Bold);
                }
                else
                {
                    BackColor = PurchaseAnalyticsTheme.NavigationBackground;

                    _lblText.ForeColor = PurchaseAnalyticsTheme.BrandText;
                    _lblIcon.ForeColor = PurchaseAnalyticsTheme.BrandPrimary;
                    _lblText.Font = PurchaseAnalyticsTheme.NavigationFont;
                }
            }

            private Panel BuildAccentPanel()
            {
                var panel = new Panel();

                panel.Dock = DockStyle.Left;
                panel.Width = 4;
                panel.Visible = false;

                panel.BackColor = PurchaseAnalyticsTheme.BrandAction;

                return panel;
            }

            private TableLayoutPanel BuildLayout()
            {
                var layout = new TableLayoutPanel();

                layout.Dock = DockStyle.Fill;

                layout.ColumnCount = 2;
                layout.RowCount = 1;

                // The icon column is a fixed 42 pixels and the title takes all the remaining
                // width; the 12-pixel side padding keeps both off the row edges.
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42));
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

                layout.Padding = new Padding(12, 0, 12, 0);

                // Transparent so the row's BackColor, which SetSelected switches, shows behind the
                // labels.
                layout.BackColor = Color.Transparent;

                return layout;
            }

            private Label BuildIconLabel(string icon)
            {
                var lbl = new Label();

                lbl.Text = icon;

                lbl.Dock = DockStyle.Fill;

                lbl.TextAlign = ContentAlignment.MiddleCenter;

                // The icon string is drawn as a glyph in this Windows symbol font and centred in
                // its cell.
                lbl.Font = new Font("Segoe Fluent Icons", 12f);

                lbl.ForeColor = PurchaseAnalyticsTheme.BrandPrimary;

                return lbl;
            }

            private Label BuildTextLabel(string text)
            {
                var lbl = new Label();

                lbl.Text = text;

                lbl.Dock = DockStyle.Fill;

                lbl.TextAlign = ContentAlignment.MiddleLeft;

                lbl.Font = PurchaseAnalyticsTheme.NavigationFont;

                lbl.ForeColor = PurchaseAnalyticsTheme.BrandText;

                return lbl;
            }

            /// <summary>
            /// Recursive, so the row, its table and both labels all share one handler, and a click
            /// on any of them counts as a click on the row.
            /// </summary>
            private void RegisterEvents(Control control)
            {
                control.Click += OnControlClicked;

                foreach (Control child in control.Controls)
                {
                    RegisterEvents(child);
                }
            }

            private void OnControlClicked(object sender, EventArgs e)
            {
                // Raises with the row as sender, whichever child was actually clicked.
                ItemClicked?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion
    }

    /// <summary>
    /// Top-docked strip of summary cards that owns the card list and reruns the container's width
    /// pass whenever its size or font changes.
    /// </summary>
    public class PurchaseAnalyticsSummaryPanel : UserControl
    {
        private SummaryContainer _container;
        /// <summary>
        /// Mirrors the cards placed in the flow panel so RefreshTheme can reach them without
        /// walking the controls.
        /// </summary>
        private readonly List<SummaryCard> _cards = new List<SummaryCard>();

        public PurchaseAnalyticsSummaryPanel()
        {
            SuspendLayout();

            InitializeControl();

            ResumeLayout(true);
        }

        private void InitializeControl()
        {
            BackColor = PurchaseAnalyticsTheme.WorkspaceBackground;
            DoubleBuffered = true;

            _container = new SummaryContainer();

            Controls.Add(_container);

            Dock = DockStyle.Top;
            // At the 600-pixel minimum width, the container's 10-pixel padding on each side still
            // leaves 580 pixels, which the width pass splits into three columns.
            MinimumSize = new Size(600, 110);

            // Add resize handling for responsive behavior
            this.SizeChanged += SummaryPanel_SizeChanged;
        }

        /// <summary>
        /// Empties both the list and the flow panel; RefreshLayout then returns at once because no
        /// cards remain.
        /// </summary>
        public void Clear()
        {
            _cards.Clear();

            _container.ClearCards();
            _container.RefreshLayout();
        }

        public void RefreshTheme()
        {
            foreach (var card in _cards)
            {
                card.ApplyTheme();
            }
        }

        /// <summary>
        /// Calls Clear first, so repeated calls replace the cards instead of adding to them. Each
        /// model fills a new card before it is added. AddCard sizes the cards as they arrive, and
        /// the final RefreshLayout sizes the whole set once more.
        /// </summary>
        public void SetCards(IEnumerable<PurchaseAnalyticsCard> cards)
        {
            Clear();

            foreach (var cardModel in cards)
            {
                var card = new SummaryCard();

                card.UpdateCard(cardModel);

                _cards.Add(card);
                _container.AddCard(card);
            }

            _container.RefreshLayout();
        }

        // Responsive layout event handlers
        private void SummaryPanel_SizeChanged(object sender, EventArgs e)
        {
            _container?.RefreshLayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Reapplies the theme fonts to every card after a font change, then recomputes the
            // widths.
            RefreshTheme();
            _container?.RefreshLayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resize and SizeChanged both lead to the same width pass. It only assigns widths, so
            // running it twice gives the same result.
            _container?.RefreshLayout();
        }

        #region Summary Card

        /// <summary>
        /// One card with a fixed 100-pixel height and a title, a large value and a footer stacked.
        /// Its own minimum and maximum sizes keep any width the container sets between 170 and 320
        /// pixels.
        /// </summary>
        private sealed class SummaryCard : UserControl
        {
            private readonly Label _lblTitle;
            private readonly Label _lblValue;
            private readonly Label _lblFooter;
            private readonly TableLayoutPanel _layout;

            public SummaryCard()
            {
                SuspendLayout();

                Margin = new Padding(6);
                Padding = new Padding(10);

                AutoSize = false;
                Height = 100;
                MinimumSize = new Size(170, 90);
                MaximumSize = new Size(320, 100);

                _layout = BuildLayout();

                _lblTitle = BuildTitle();
                _lblValue = BuildValue();
                _lblFooter = BuildFooter();

                _layout.Controls.Add(_lblTitle, 0, 0);
                _layout.Controls.Add(_lblValue, 0, 1);
                _layout.Controls.Add(_lblFooter, 0, 2);

                Controls.Add(_layout);

                ApplyTheme();

                ResumeLayout(true);
            }

            /// <summary>
            /// Copies the model's Title, Value and Description into the three labels and keeps the
            /// model in Tag, so code holding the card control can get back to its data.
            /// </summary>
            public void UpdateCard(PurchaseAnalyticsCard card)
            {
                _lblTitle.Text = card.Title;

                _lblValue.Text = card.Value;
                _lblFooter.Text = card.Description;

                Tag = card;
            }

            /// <summary>
            /// Only assigns colours, fonts and border, so it can run any number of times. It runs
            /// once from the constructor, before any text is set, and again from RefreshTheme.
            /// </summary>
            public void ApplyTheme()
            {
                BackColor = PurchaseAnalyticsTheme.CardBackground;
                BorderStyle = BorderStyle.FixedSingle;

                PurchaseAnalyticsTheme.ApplySectionTitle(_lblTitle);

                _lblValue.Font = PurchaseAnalyticsTheme.SummaryValueFont;
                _lblValue.ForeColor = PurchaseAnalyticsTheme.BrandPrimary;

                _lblFooter.Font = PurchaseAnalyticsTheme.ToolbarFont;
                _lblFooter.ForeColor = PurchaseAnalyticsTheme.SecondaryText;
            }

            /// <summary>
            /// The title and footer rows are fixed at 24 and 18 pixels; the percent row gives the
            /// value whatever height remains inside the card's 10-pixel padding.
            /// </summary>
            private TableLayoutPanel BuildLayout()
            {
                var layout = new TableLayoutPanel();

                layout.Dock = DockStyle.Fill;

                layout.RowCount = 3;
                layout.ColumnCount = 1;

                layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
                layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 18));

                return layout;
            }

            private Label BuildTitle()
            {
                var lbl = new Label();

                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleLeft;

                return lbl;
            }

            private Label BuildValue()
            {
                var lbl = new Label();

                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleLeft;

                return lbl;
            }

            private Label BuildFooter()
            {
                var lbl = new Label();

                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleLeft;

                return lbl;
            }
        }

        #endregion

        #region Summary Container

        /// <summary>
        /// Fills the summary panel and hosts a wrapping, auto-scrolling flow panel; cards keep
        /// their own heights and this class only sets their widths.
        /// </summary>
        private sealed class SummaryContainer : UserControl
        {
            private readonly FlowLayoutPanel _flowPanel;

            public SummaryContainer()
            {
                SuspendLayout();

                Dock = DockStyle.Fill;
                BackColor = PurchaseAnalyticsTheme.WorkspaceBackground;

                Padding = new Padding(10);

                _flowPanel = BuildFlowPanel();

                Controls.Add(_flowPanel);

                ResumeLayout(true);
            }

            public void ClearCards()
            {
                _flowPanel.Controls.Clear();
            }

            /// <summary>
            /// Each addition resizes every card already present, so the cards stay uniform while
            /// SetCards is still filling the panel.
            /// </summary>
            public void AddCard(SummaryCard card)
            {
                _flowPanel.Controls.Add(card);

                // Force layout update for dynamic card addition
                PerformResponsiveLayout();
            }

            public void RefreshLayout()
            {
                PerformResponsiveLayout();
            }

            /// <summary>
            /// Derives one width from the container's client width, using integer division
            /// throughout. Example: a 1000-pixel client with 10-pixel padding gives availableWidth
            /// 980, and 980 / 190 gives 5 columns; (980 - 6 * 10) / 5 is 184, which the clamp
            /// keeps. With 150 pixels available, 150 / 190 is 0, which is raised to 1 column; (150
            /// - 20) / 1 is 130, which the clamp raises to 180, wider than the space.
            /// </summary>
            private void PerformResponsiveLayout()
            {
                // Skip layout if no cards exist
                if (_flowPanel.Controls.Count == 0) return;

                int availableWidth = this.ClientSize.Width - this.Padding.Left - this.Padding.Right;
                // Before the container has a real size, for example while its width is still zero,
                // no card is changed.
                if (availableWidth <= 0) return;

                int spacing = 10;

                // Calculate optimal columns
                int minCardWidth = 180; // Minimum card width
                int optimalColumns = Math.Max(1, availableWidth / (minCardWidth + spacing));

                // One gap more than the number of columns is reserved, to cover both outer edges.
                // The clamp that follows uses 180 to 240, which lies inside the cards' own 170 to
                // 320 limits, so the width assigned is the width the card keeps.
                int cardWidth = (availableWidth - ((optimalColumns + 1) * spacing)) / optimalColumns;

                // Ensure reasonable card width bounds
                cardWidth = Math.Max(180, Math.Min(240, cardWidth));

                // Apply uniform width to all cards
                foreach (Control control in _flowPanel.Controls)
                {
                    // Every control in the flow panel gets the same width; heights are left to the
                    // cards.
                    control.Width = cardWidth;
                }
            }

            private FlowLayoutPanel BuildFlowPanel()
            {
                var flow = new FlowLayoutPanel();

                flow.Dock = DockStyle.Fill;

                // Wrapping moves cards that do not fit on a row to the next row, and AutoScroll
                // shows a scrollbar when the rows are taller than the panel.
                flow.WrapContents = true;
                flow.FlowDirection = FlowDirection.LeftToRight;
                flow.AutoScroll = true;

                flow.Padding = new Padding(10);

                flow.BackColor = PurchaseAnalyticsTheme.WorkspaceBackground;

                // Handle resize events for responsive layout
                flow.SizeChanged += FlowPanel_SizeChanged;

                return flow;
            }

            /// <summary>
            /// The flow panel fills the container, so its size changes together with the
            /// container's, and both paths run the same width pass.
            /// </summary>
            private void FlowPanel_SizeChanged(object sender, EventArgs e)
            {
                // Re-layout cards when panel size changes
                PerformResponsiveLayout();
            }
        }

        #endregion

    }

}
