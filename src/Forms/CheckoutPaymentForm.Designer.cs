using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

namespace DalriZo.Forms
{
    public partial class CheckoutPaymentForm : Form
    {
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(CheckoutPaymentForm));

            this.pnlHeader = new Panel();

            this.tblHeader = new TableLayoutPanel();

            this.pnlHeaderLeft = new Panel();

            this.tblHeaderLeft = new TableLayoutPanel();

            this.pnlHeaderIcon = new Panel();

            this.picHeaderIcon = new PictureBox();

            this.pnlHeaderTitle = new Panel();

            this.lblHeaderSubtitle = new Label();

            this.lblHeaderTitle = new Label();

            this.pnlHeaderCenter = new Panel();

            this.pnlHeaderRight = new Panel();

            this.tblHeaderRight = new TableLayoutPanel();

            this.pnlOrderInfo = new Panel();

            this.pnlDateTimeInfo = new Panel();

            this.pnlContent = new Panel();

            this.tblMainContent = new TableLayoutPanel();

            this.pnlLeftColumn = new Panel();

            this.tblLeftColumn = new TableLayoutPanel();

            this.pnlCustomerCard = new Panel();

            this.pnlCustomerBody = new Panel();

            this.lblCustomerActive = new Label();

            this.pnlCustomerProfile = new Panel();

            this.tblCustomerProfile = new TableLayoutPanel();

            this.pnlAvatar = new Panel();

            this.picCustomerAvatar = new PictureBox();

            this.pnlCustomerInfo = new Panel();

            this.tblCustomerInfo = new TableLayoutPanel();

            this.pnlCustomerName = new Panel();

            this.lblCustomerNameCaption = new Label();

            this.lblCustomerName = new Label();

            this.pnlCustomerPhone = new Panel();

            this.lblCustomerPhoneCaption = new Label();

            this.lblCustomerPhone = new Label();

            this.pnlCustomerStatus = new Panel();

            this.lblCustomerTypeCaption = new Label();

            this.lblCustomerStatus = new Label();

            this.pnlCustomerHeader = new Panel();

            this.tblCustomerHeader = new TableLayoutPanel();

            this.pnlCustomerHeaderIcon = new Panel();

            this.picCustomerHeaderIcon = new PictureBox();

            this.pnlCustomerHeaderTitle = new Panel();

            this.lblCustomerHeader = new Label();

            this.pnlCustomerHeaderAction = new Panel();

            this.btnCustomerAction = new Button();

            this.pnlSaleSummaryCard = new Panel();

            this.pnlSaleSummaryBody = new Panel();

            this.tblSaleSummaryBody = new TableLayoutPanel();

            this.dgvSaleItems = new DataGridView();

            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();

            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();

            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();

            this.tblSubtotalRow = new TableLayoutPanel();

            this.lblSubtotalCaption = new Label();

            this.lblSubtotalValue = new Label();

            this.tblDiscountRow = new TableLayoutPanel();

            this.lblDiscountCaption = new Label();

            this.lblDiscountValue = new Label();

            this.tblGrandTotalRow = new TableLayoutPanel();

            this.lblGrandTotalValue = new Label();

            this.lblGrandTotalCaption = new Label();

            this.pnlSaleSummaryHeader = new Panel();

            this.tblSaleSummaryHeader = new TableLayoutPanel();

            this.pnlSaleSummaryHeaderIcon = new Panel();

            this.picSaleSummaryHeaderIcon = new PictureBox();

            this.pnlSaleSummaryHeaderTitle = new Panel();

            this.lblSaleSummaryHeader = new Label();

            this.pnlCenterColumn = new Panel();

            this.pnlPaymentCard = new Panel();

            this.pnlPaymentBody = new Panel();

            this.tblPaymentBody = new TableLayoutPanel();

            this.pnlPaymentMethods = new Panel();

            this.pnlPaymentMethodsBody = new Panel();

            this.tblPaymentMethods = new TableLayoutPanel();

            this.pnlCashMethod = new Panel();

            this.tblCashMethod = new TableLayoutPanel();

            this.lblCashDescription = new Label();

            this.lblCashMethod = new Label();

            this.picCashMethod = new PictureBox();

            this.pnlMpesaMethod = new Panel();

            this.tblMpesaMethod = new TableLayoutPanel();

            this.lblMpesaDescription = new Label();

            this.lblMpesaMethod = new Label();

            this.picMpesaMethod = new PictureBox();

            this.pnlMixedMethod = new Panel();

            this.tblMixedMethod = new TableLayoutPanel();

            this.lblMixedDescription = new Label();

            this.lblMixedMethod = new Label();

            this.picMixedMethod = new PictureBox();

            this.pnlPaymentMethodsHeader = new Panel();

            this.lblPaymentMethodsHeader = new Label();

            this.pnlAmountEntry = new Panel();

            this.pnlAmountEntryBody = new Panel();

            this.pnlCashEntry = new Panel();

            this.tblCashEntry = new TableLayoutPanel();

            this.tblAmountRow = new TableLayoutPanel();

            this.pnlCashAmount = new Panel();

            this.txtCashAmount = new TextBox();

            this.lblCashAmount = new Label();

            this.pnlMpesaAmount = new Panel();

            this.txtMpesaAmount = new TextBox();

            this.lblMpesaAmount = new Label();

            this.pnlReferenceRow = new Panel();

            this.txtmpesaCode = new TextBox();

            this.lblmpesaCode = new Label();

            this.pnlChangePanel = new Panel();

            this.tblChangePanel = new TableLayoutPanel();

            this.lblChangeCaption = new Label();

            this.lblChangeAmount = new Label();

            this.pnlInformationRow = new Panel();

            this.lblInformation = new Label();

            this.picInformation = new PictureBox();

            this.pnlSplitEntry = new Panel();

            this.pnlMpesaEntry = new Panel();

            this.pnlAmountEntryHeader = new Panel();

            this.lblAmountEntryHeader = new Label();

            this.pnlPaymentHeader = new Panel();

            this.tblPaymentHeader = new TableLayoutPanel();

            this.pnlPaymentHeaderIcon = new Panel();

            this.picPaymentHeaderIcon = new PictureBox();

            this.pnlPaymentHeaderTitle = new Panel();

            this.lblPaymentHeader = new Label();

            this.pnlRightColumn = new Panel();

            this.tblRightColumn = new TableLayoutPanel();

            this.pnlPaymentSummaryCard = new Panel();

            this.pnlPaymentSummaryBody = new Panel();

            this.tblPaymentSummaryBody = new TableLayoutPanel();

            this.tblBalanceRow = new TableLayoutPanel();

            this.lblBalanceCaption = new Label();

            this.lblBalanceValue = new Label();

            this.tblAmountPaidRow = new TableLayoutPanel();

            this.lblAmountPaidCaption = new Label();

            this.lblAmountPaidValue = new Label();

            this.tblSaleStatusRow = new TableLayoutPanel();

            this.lblSaleStatusCaption = new Label();

            this.lblSaleStatusValue = new Label();

            this.tblPaymentMethodRow = new TableLayoutPanel();

            this.lblPaymentMethodCaption = new Label();

            this.lblPaymentMethodValue = new Label();

            this.pnlPaymentSummaryHeader = new Panel();

            this.tblPaymentSummaryHeader = new TableLayoutPanel();

            this.pnlPaymentSummaryHeaderIcon = new Panel();

            this.picPaymentSummaryHeaderIcon = new PictureBox();

            this.pnlPaymentSummaryHeaderTitle = new Panel();

            this.lblPaymentSummaryHeader = new Label();

            this.pnlMpesaExpressCard = new Panel();

            this.pnlMpesaExpressBody = new Panel();

            this.tblMpesaExpressBody = new TableLayoutPanel();

            this.pnlPhoneNumber = new Panel();

            this.tblPhoneNumber = new TableLayoutPanel();

            this.pnlMpesaLogo = new Panel();

            this.picMpesaLogo = new PictureBox();

            this.pnlPhoneDetails = new Panel();

            this.tblPhoneDetails = new TableLayoutPanel();

            this.lblPhoneNumberCaption = new Label();

            this.lblPhoneNumberValue = new Label();

            this.lblTransactionStatusCaption = new Label();

            this.lblTransactionStatusValue = new Label();

            this.pnlPushStatus = new Panel();

            this.tblPushStatus = new TableLayoutPanel();

            this.picPushStatus = new PictureBox();

            this.lblPushStatusTitle = new Label();

            this.lblPushStatusMessage = new Label();

            this.pnlPushActions = new Panel();

            this.tblPushActions = new TableLayoutPanel();

            this.btnSendPush = new Button();

            this.btnCancelPush = new Button();

            this.pnlPushInformation = new Panel();

            this.lblPushInformation = new Label();

            this.pnlMpesaExpressHeader = new Panel();

            this.tblMpesaExpressHeader = new TableLayoutPanel();

            this.pnlMpesaExpressHeaderIcon = new Panel();

            this.picMpesaExpressHeaderIcon = new PictureBox();

            this.pnlMpesaExpressHeaderTitle = new Panel();

            this.lblMpesaExpressHeader = new Label();

            this.pnlAdditionalInformationCard = new Panel();

            this.pnlAdditionalInformationBody = new Panel();

            this.tblAdditionalInformationBody = new TableLayoutPanel();

            this.pnlDueDate = new Panel();

            this.tblDueDate = new TableLayoutPanel();

            this.lblDueDate = new Label();

            this.dtpDueDate = new DateTimePicker();

            this.pnlNotes = new Panel();

            this.tblNotes = new TableLayoutPanel();

            this.lblNotes = new Label();

            this.txtNotes = new TextBox();

            this.pnlAdditionalInformationHeader = new Panel();

            this.tblAdditionalInformationHeader = new TableLayoutPanel();

            this.pnlAdditionalInformationHeaderIcon = new Panel();

            this.picAdditionalInformationHeaderIcon = new PictureBox();

            this.pnlAdditionalInformationHeaderTitle = new Panel();

            this.lblAdditionalInformationHeader = new Label();

            this.pnlFooter = new Panel();

            this.tblFooter = new TableLayoutPanel();

            this.pnlFooterLeft = new Panel();

            this.pnlFooterRight = new Panel();

            this.tblFooterButtons = new TableLayoutPanel();

            this.btnCancelSale = new Button();

            this.btnCompleteSale = new Button();
            this.pnlHeader.SuspendLayout();
            this.tblHeader.SuspendLayout();
            this.pnlHeaderLeft.SuspendLayout();
            this.tblHeaderLeft.SuspendLayout();
            this.pnlHeaderIcon.SuspendLayout();
            this.picHeaderIcon.BeginInit();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlHeaderRight.SuspendLayout();
            this.tblHeaderRight.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.tblMainContent.SuspendLayout();
            this.pnlLeftColumn.SuspendLayout();
            this.tblLeftColumn.SuspendLayout();
            this.pnlCustomerCard.SuspendLayout();
            this.pnlCustomerBody.SuspendLayout();
            this.pnlCustomerProfile.SuspendLayout();
            this.tblCustomerProfile.SuspendLayout();
            this.pnlAvatar.SuspendLayout();
            this.picCustomerAvatar.BeginInit();
            this.pnlCustomerInfo.SuspendLayout();
            this.tblCustomerInfo.SuspendLayout();
            this.pnlCustomerName.SuspendLayout();
            this.pnlCustomerPhone.SuspendLayout();
            this.pnlCustomerStatus.SuspendLayout();
            this.pnlCustomerHeader.SuspendLayout();
            this.tblCustomerHeader.SuspendLayout();
            this.pnlCustomerHeaderIcon.SuspendLayout();
            this.picCustomerHeaderIcon.BeginInit();
            this.pnlCustomerHeaderTitle.SuspendLayout();
            this.pnlCustomerHeaderAction.SuspendLayout();
            this.pnlSaleSummaryCard.SuspendLayout();
            this.pnlSaleSummaryBody.SuspendLayout();
            this.tblSaleSummaryBody.SuspendLayout();
            this.dgvSaleItems.BeginInit();
            this.tblSubtotalRow.SuspendLayout();
            this.tblDiscountRow.SuspendLayout();
            this.tblGrandTotalRow.SuspendLayout();
            this.pnlSaleSummaryHeader.SuspendLayout();
            this.tblSaleSummaryHeader.SuspendLayout();
            this.pnlSaleSummaryHeaderIcon.SuspendLayout();
            this.picSaleSummaryHeaderIcon.BeginInit();
            this.pnlSaleSummaryHeaderTitle.SuspendLayout();
            this.pnlCenterColumn.SuspendLayout();
            this.pnlPaymentCard.SuspendLayout();
            this.pnlPaymentBody.SuspendLayout();
            this.tblPaymentBody.SuspendLayout();
            this.pnlPaymentMethods.SuspendLayout();
            this.pnlPaymentMethodsBody.SuspendLayout();
            this.tblPaymentMethods.SuspendLayout();
            this.pnlCashMethod.SuspendLayout();
            this.tblCashMethod.SuspendLayout();
            this.picCashMethod.BeginInit();
            this.pnlMpesaMethod.SuspendLayout();
            this.tblMpesaMethod.SuspendLayout();
            this.picMpesaMethod.BeginInit();
            this.pnlMixedMethod.SuspendLayout();
            this.tblMixedMethod.SuspendLayout();
            this.picMixedMethod.BeginInit();
            this.pnlPaymentMethodsHeader.SuspendLayout();
            this.pnlAmountEntry.SuspendLayout();
            this.pnlAmountEntryBody.SuspendLayout();
            this.pnlCashEntry.SuspendLayout();
            this.tblCashEntry.SuspendLayout();
            this.tblAmountRow.SuspendLayout();
            this.pnlCashAmount.SuspendLayout();
            this.pnlMpesaAmount.SuspendLayout();
            this.pnlReferenceRow.SuspendLayout();
            this.pnlChangePanel.SuspendLayout();
            this.tblChangePanel.SuspendLayout();
            this.pnlInformationRow.SuspendLayout();
            this.picInformation.BeginInit();
            this.pnlAmountEntryHeader.SuspendLayout();
            this.pnlPaymentHeader.SuspendLayout();
            this.tblPaymentHeader.SuspendLayout();
            this.pnlPaymentHeaderIcon.SuspendLayout();
            this.picPaymentHeaderIcon.BeginInit();
            this.pnlPaymentHeaderTitle.SuspendLayout();
            this.pnlRightColumn.SuspendLayout();
            this.tblRightColumn.SuspendLayout();
            this.pnlPaymentSummaryCard.SuspendLayout();
            this.pnlPaymentSummaryBody.SuspendLayout();
            this.tblPaymentSummaryBody.SuspendLayout();
            this.tblBalanceRow.SuspendLayout();
            this.tblAmountPaidRow.SuspendLayout();
            this.tblSaleStatusRow.SuspendLayout();
            this.tblPaymentMethodRow.SuspendLayout();
            this.pnlPaymentSummaryHeader.SuspendLayout();
            this.tblPaymentSummaryHeader.SuspendLayout();
            this.pnlPaymentSummaryHeaderIcon.SuspendLayout();
            this.picPaymentSummaryHeaderIcon.BeginInit();
            this.pnlPaymentSummaryHeaderTitle.SuspendLayout();
            this.pnlMpesaExpressCard.SuspendLayout();
            this.pnlMpesaExpressBody.SuspendLayout();
            this.tblMpesaExpressBody.SuspendLayout();
            this.pnlPhoneNumber.SuspendLayout();
            this.tblPhoneNumber.SuspendLayout();
            this.pnlMpesaLogo.SuspendLayout();
            this.picMpesaLogo.BeginInit();
            this.pnlPhoneDetails.SuspendLayout();
            this.tblPhoneDetails.SuspendLayout();
            this.pnlPushStatus.SuspendLayout();
            this.tblPushStatus.SuspendLayout();
            this.picPushStatus.BeginInit();
            this.pnlPushActions.SuspendLayout();
            this.tblPushActions.SuspendLayout();
            this.pnlPushInformation.SuspendLayout();
            this.pnlMpesaExpressHeader.SuspendLayout();
            this.tblMpesaExpressHeader.SuspendLayout();
            this.pnlMpesaExpressHeaderIcon.SuspendLayout();
            this.picMpesaExpressHeaderIcon.BeginInit();
            this.pnlMpesaExpressHeaderTitle.SuspendLayout();
            this.pnlAdditionalInformationCard.SuspendLayout();
            this.pnlAdditionalInformationBody.SuspendLayout();
            this.tblAdditionalInformationBody.SuspendLayout();
            this.pnlDueDate.SuspendLayout();
            this.tblDueDate.SuspendLayout();
            this.pnlNotes.SuspendLayout();
            this.tblNotes.SuspendLayout();
            this.pnlAdditionalInformationHeader.SuspendLayout();
            this.tblAdditionalInformationHeader.SuspendLayout();
            this.pnlAdditionalInformationHeaderIcon.SuspendLayout();
            this.picAdditionalInformationHeaderIcon.BeginInit();
            this.pnlAdditionalInformationHeaderTitle.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.tblFooter.SuspendLayout();
            this.pnlFooterRight.SuspendLayout();
            this.tblFooterButtons.SuspendLayout();
            this.SuspendLayout();

            this.pnlHeader.Controls.Add(this.tblHeader);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1280, 80);
            this.pnlHeader.TabIndex = 0;

            this.tblHeader.BackColor = Color.LightSeaGreen;
            this.tblHeader.ColumnCount = 3;
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(
                SizeType.Percent,
                40F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(
                SizeType.Percent,
                35F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(
                SizeType.Percent,
                25F));
            this.tblHeader.Controls.Add(this.pnlHeaderLeft, 0, 0);
            this.tblHeader.Controls.Add(this.pnlHeaderCenter, 1, 0);
            this.tblHeader.Controls.Add(this.pnlHeaderRight, 2, 0);
            this.tblHeader.Dock = DockStyle.Fill;
            this.tblHeader.Location = new Point(0, 0);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new RowStyle(
                SizeType.Percent,
                100F));
            this.tblHeader.Size = new Size(1280, 80);
            this.tblHeader.TabIndex = 0;

            this.pnlHeaderLeft.Controls.Add(this.tblHeaderLeft);
            this.pnlHeaderLeft.Dock = DockStyle.Fill;
            this.pnlHeaderLeft.Location = new Point(3, 3);
            this.pnlHeaderLeft.Name = "pnlHeaderLeft";
            this.pnlHeaderLeft.Size = new Size(506, 74);
            this.pnlHeaderLeft.TabIndex = 0;

            this.tblHeaderLeft.ColumnCount = 2;
            this.tblHeaderLeft.ColumnStyles.Add(new ColumnStyle(
                SizeType.Absolute,
                78F));
            this.tblHeaderLeft.ColumnStyles.Add(new ColumnStyle(
                SizeType.Percent,
                100F));
            this.tblHeaderLeft.Controls.Add(this.pnlHeaderIcon, 0, 0);
            this.tblHeaderLeft.Controls.Add(this.pnlHeaderTitle, 1, 0);
            this.tblHeaderLeft.Dock = DockStyle.Fill;
            this.tblHeaderLeft.Location = new Point(0, 0);
            this.tblHeaderLeft.Name = "tblHeaderLeft";
            this.tblHeaderLeft.RowCount = 1;
            this.tblHeaderLeft.RowStyles.Add(new RowStyle(
                SizeType.Percent,
                100F));
            this.tblHeaderLeft.Size = new Size(506, 74);
            this.tblHeaderLeft.TabIndex = 0;

            this.pnlHeaderIcon.Controls.Add(this.picHeaderIcon);
            this.pnlHeaderIcon.Dock = DockStyle.Fill;
            this.pnlHeaderIcon.Location = new Point(3, 3);
            this.pnlHeaderIcon.Name = "pnlHeaderIcon";
            this.pnlHeaderIcon.Size = new Size(72, 68);
            this.pnlHeaderIcon.TabIndex = 0;

            this.picHeaderIcon.BackColor = Color.LightSeaGreen;
            this.picHeaderIcon.Image =
                ((Image)(resources.GetObject("picHeaderIcon.Image")));
            this.picHeaderIcon.Location = new Point(14, 11);
            this.picHeaderIcon.Name = "picHeaderIcon";
            this.picHeaderIcon.Size = new Size(47, 43);
            this.picHeaderIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.picHeaderIcon.TabIndex = 0;
            this.picHeaderIcon.TabStop = false;

            this.pnlHeaderTitle.Controls.Add(this.lblHeaderSubtitle);
            this.pnlHeaderTitle.Controls.Add(this.lblHeaderTitle);
            this.pnlHeaderTitle.Dock = DockStyle.Fill;
            this.pnlHeaderTitle.Location = new Point(81, 3);
            this.pnlHeaderTitle.Name = "pnlHeaderTitle";
            this.pnlHeaderTitle.Size = new Size(422, 68);
            this.pnlHeaderTitle.TabIndex = 1;

            this.lblHeaderSubtitle.AutoSize = true;
            this.lblHeaderSubtitle.Font = new Font(
                "Segoe UI",
                10.5F);
            this.lblHeaderSubtitle.ForeColor = Color.White;
            this.lblHeaderSubtitle.Location = new Point(1, 43);
            this.lblHeaderSubtitle.Name = "lblHeaderSubtitle";
            this.lblHeaderSubtitle.Size = new Size(250, 19);
            this.lblHeaderSubtitle.TabIndex = 1;
            this.lblHeaderSubtitle.Text =
                "Record payment and complete the sale.";

            this.lblHeaderTitle.AutoSize = true;
            this.lblHeaderTitle.Font = new Font(
                "Segoe UI",
                20F,
                FontStyle.Bold);
            this.lblHeaderTitle.ForeColor = Color.White;
            this.lblHeaderTitle.Location = new Point(0, 6);
            this.lblHeaderTitle.Name = "lblHeaderTitle";
            this.lblHeaderTitle.Size = new Size(291, 37);
            this.lblHeaderTitle.TabIndex = 0;
            this.lblHeaderTitle.Text = "CHECKOUT PAYMENT";

            this.pnlHeaderCenter.Dock = DockStyle.Fill;
            this.pnlHeaderCenter.Location = new Point(515, 3);
            this.pnlHeaderCenter.Name = "pnlHeaderCenter";
            this.pnlHeaderCenter.Size = new Size(442, 74);
            this.pnlHeaderCenter.TabIndex = 1;

            this.pnlHeaderRight.Controls.Add(this.tblHeaderRight);
            this.pnlHeaderRight.Dock = DockStyle.Fill;
            this.pnlHeaderRight.Location = new Point(963, 3);
            this.pnlHeaderRight.Name = "pnlHeaderRight";
            this.pnlHeaderRight.Size = new Size(314, 74);
            this.pnlHeaderRight.TabIndex = 2;

            this.tblHeaderRight.ColumnCount = 2;
            this.tblHeaderRight.ColumnStyles.Add(new ColumnStyle(
                SizeType.Percent,
                48F));
            this.tblHeaderRight.ColumnStyles.Add(new ColumnStyle(
                SizeType.Percent,
                52F));
            this.tblHeaderRight.Controls.Add(this.pnlOrderInfo, 0, 0);
            this.tblHeaderRight.Controls.Add(this.pnlDateTimeInfo, 1, 0);
            this.tblHeaderRight.Dock = DockStyle.Fill;
            this.tblHeaderRight.Location = new Point(0, 0);
            this.tblHeaderRight.Name = "tblHeaderRight";
            this.tblHeaderRight.RowCount = 1;
            this.tblHeaderRight.RowStyles.Add(new RowStyle(
                SizeType.Percent,
                100F));
            this.tblHeaderRight.Size = new Size(314, 74);
            this.tblHeaderRight.TabIndex = 0;

            this.pnlOrderInfo.Dock = DockStyle.Fill;
            this.pnlOrderInfo.Location = new Point(3, 3);
            this.pnlOrderInfo.Name = "pnlOrderInfo";
            this.pnlOrderInfo.Padding = new Padding(
                0,
                7,
                14,
                0);
            this.pnlOrderInfo.Size = new Size(144, 68);
            this.pnlOrderInfo.TabIndex = 0;

            this.pnlDateTimeInfo.Dock = DockStyle.Fill;
            this.pnlDateTimeInfo.Location = new Point(153, 3);
            this.pnlDateTimeInfo.Name = "pnlDateTimeInfo";
            this.pnlDateTimeInfo.Padding = new Padding(
                10,
                7,
                0,
                0);
            this.pnlDateTimeInfo.Size = new Size(158, 68);
            this.pnlDateTimeInfo.TabIndex = 1;

            this.pnlContent.Controls.Add(this.tblMainContent);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 80);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(1280, 622);
            this.pnlContent.TabIndex = 2;

            this.tblMainContent.ColumnCount = 3;
            this.tblMainContent.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    28F));
            this.tblMainContent.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    42F));
            this.tblMainContent.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    30F));
            this.tblMainContent.Controls.Add(this.pnlLeftColumn, 0, 0);
            this.tblMainContent.Controls.Add(this.pnlCenterColumn, 1, 0);
            this.tblMainContent.Controls.Add(this.pnlRightColumn, 2, 0);
            this.tblMainContent.Dock = DockStyle.Fill;
            this.tblMainContent.Location = new Point(0, 0);
            this.tblMainContent.Name = "tblMainContent";
            this.tblMainContent.RowCount = 1;
            this.tblMainContent.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblMainContent.Size = new Size(1280, 622);
            this.tblMainContent.TabIndex = 0;

            this.pnlLeftColumn.Controls.Add(this.tblLeftColumn);
            this.pnlLeftColumn.Dock = DockStyle.Fill;
            this.pnlLeftColumn.Location = new Point(3, 3);
            this.pnlLeftColumn.Name = "pnlLeftColumn";
            this.pnlLeftColumn.Size = new Size(352, 616);
            this.pnlLeftColumn.TabIndex = 0;

            this.tblLeftColumn.ColumnCount = 1;
            this.tblLeftColumn.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblLeftColumn.Controls.Add(this.pnlCustomerCard, 0, 0);
            this.tblLeftColumn.Controls.Add(this.pnlSaleSummaryCard, 0, 1);
            this.tblLeftColumn.Dock = DockStyle.Fill;
            this.tblLeftColumn.Location = new Point(0, 0);
            this.tblLeftColumn.Name = "tblLeftColumn";
            this.tblLeftColumn.RowCount = 2;
            this.tblLeftColumn.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    250F));
            this.tblLeftColumn.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblLeftColumn.Size = new Size(352, 616);
            this.tblLeftColumn.TabIndex = 0;

            this.pnlCustomerCard.BackColor = Color.White;
            this.pnlCustomerCard.Controls.Add(this.pnlCustomerBody);
            this.pnlCustomerCard.Controls.Add(this.pnlCustomerHeader);
            this.pnlCustomerCard.Dock = DockStyle.Fill;
            this.pnlCustomerCard.Location = new Point(3, 3);
            this.pnlCustomerCard.Name = "pnlCustomerCard";
            this.pnlCustomerCard.Size = new Size(346, 244);
            this.pnlCustomerCard.TabIndex = 0;

            this.pnlCustomerBody.Controls.Add(this.lblCustomerActive);
            this.pnlCustomerBody.Controls.Add(this.pnlCustomerProfile);
            this.pnlCustomerBody.Dock = DockStyle.Fill;
            this.pnlCustomerBody.Location = new Point(0, 54);
            this.pnlCustomerBody.Name = "pnlCustomerBody";
            this.pnlCustomerBody.Size = new Size(346, 184);
            this.pnlCustomerBody.TabIndex = 1;

            this.lblCustomerActive.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblCustomerActive.Font = new Font(
                "Segoe UI",
                8F,
                FontStyle.Bold);
            this.lblCustomerActive.ForeColor =
                Color.FromArgb(22, 101, 52);
            this.lblCustomerActive.Location = new Point(31, 149);
            this.lblCustomerActive.Name = "lblCustomerActive";
            this.lblCustomerActive.Padding = new Padding(
                10,
                0,
                10,
                0);
            this.lblCustomerActive.Size = new Size(298, 23);
            this.lblCustomerActive.TabIndex = 2;
            this.lblCustomerActive.Text = "✓  Active Customer";
            this.lblCustomerActive.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlCustomerProfile.Controls.Add(this.tblCustomerProfile);
            this.pnlCustomerProfile.Dock = DockStyle.Top;
            this.pnlCustomerProfile.Location = new Point(0, 0);
            this.pnlCustomerProfile.Name = "pnlCustomerProfile";
            this.pnlCustomerProfile.Size = new Size(346, 140);
            this.pnlCustomerProfile.TabIndex = 0;

            this.tblCustomerProfile.ColumnCount = 2;
            this.tblCustomerProfile.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    110F));
            this.tblCustomerProfile.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblCustomerProfile.Controls.Add(this.pnlAvatar, 0, 0);
            this.tblCustomerProfile.Controls.Add(this.pnlCustomerInfo, 1, 0);
            this.tblCustomerProfile.Dock = DockStyle.Fill;
            this.tblCustomerProfile.Location = new Point(0, 0);
            this.tblCustomerProfile.Name = "tblCustomerProfile";
            this.tblCustomerProfile.RowCount = 1;
            this.tblCustomerProfile.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblCustomerProfile.Size = new Size(346, 140);
            this.tblCustomerProfile.TabIndex = 0;

            this.pnlAvatar.Controls.Add(this.picCustomerAvatar);
            this.pnlAvatar.Dock = DockStyle.Fill;
            this.pnlAvatar.Location = new Point(3, 3);
            this.pnlAvatar.Name = "pnlAvatar";
            this.pnlAvatar.Size = new Size(104, 134);
            this.pnlAvatar.TabIndex = 0;

            this.picCustomerAvatar.Image =
                ((Image)(resources.GetObject("picCustomerAvatar.Image")));
            this.picCustomerAvatar.Location = new Point(14, 18);
            this.picCustomerAvatar.Name = "picCustomerAvatar";
            this.picCustomerAvatar.Size = new Size(80, 80);
            this.picCustomerAvatar.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCustomerAvatar.TabIndex = 0;
            this.picCustomerAvatar.TabStop = false;

            this.pnlCustomerInfo.Controls.Add(this.tblCustomerInfo);
            this.pnlCustomerInfo.Dock = DockStyle.Fill;
            this.pnlCustomerInfo.Location = new Point(113, 3);
            this.pnlCustomerInfo.Name = "pnlCustomerInfo";
            this.pnlCustomerInfo.Size = new Size(230, 134);
            this.pnlCustomerInfo.TabIndex = 1;

            this.tblCustomerInfo.ColumnCount = 1;
            this.tblCustomerInfo.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblCustomerInfo.Controls.Add(this.pnlCustomerName, 0, 0);
            this.tblCustomerInfo.Controls.Add(this.pnlCustomerPhone, 0, 1);
            this.tblCustomerInfo.Controls.Add(this.pnlCustomerStatus, 0, 2);
            this.tblCustomerInfo.Dock = DockStyle.Fill;
            this.tblCustomerInfo.Location = new Point(0, 0);
            this.tblCustomerInfo.Name = "tblCustomerInfo";
            this.tblCustomerInfo.RowCount = 3;
            this.tblCustomerInfo.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    43F));
            this.tblCustomerInfo.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    43F));
            this.tblCustomerInfo.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    43F));
            this.tblCustomerInfo.Size = new Size(230, 134);
            this.tblCustomerInfo.TabIndex = 0;

            this.pnlCustomerName.Controls.Add(this.lblCustomerNameCaption);
            this.pnlCustomerName.Controls.Add(this.lblCustomerName);
            this.pnlCustomerName.Location = new Point(3, 3);
            this.pnlCustomerName.Name = "pnlCustomerName";
            this.pnlCustomerName.Size = new Size(224, 37);
            this.pnlCustomerName.TabIndex = 0;

            this.lblCustomerNameCaption.AutoSize = true;
            this.lblCustomerNameCaption.Font = new Font(
                "Segoe UI",
                8F,
                FontStyle.Bold);
            this.lblCustomerNameCaption.ForeColor =
                Color.FromArgb(30, 41, 59);
            this.lblCustomerNameCaption.Location = new Point(0, 0);
            this.lblCustomerNameCaption.Name = "lblCustomerNameCaption";
            this.lblCustomerNameCaption.Size = new Size(91, 13);
            this.lblCustomerNameCaption.TabIndex = 1;
            this.lblCustomerNameCaption.Text =
                "Customer Name";

            this.lblCustomerName.BackColor = Color.WhiteSmoke;
            this.lblCustomerName.Font = new Font(
                "Segoe UI",
                8.5F);
            this.lblCustomerName.ForeColor =
                Color.FromArgb(30, 41, 59);
            this.lblCustomerName.Location = new Point(0, 14);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Padding = new Padding(
                7,
                0,
                7,
                0);
            this.lblCustomerName.Size = new Size(224, 21);
            this.lblCustomerName.TabIndex = 0;
            this.lblCustomerName.Text = "Walk-in Customer";
            this.lblCustomerName.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlCustomerPhone.Controls.Add(lblCustomerPhoneCaption);
            this.pnlCustomerPhone.Controls.Add(this.lblCustomerPhone);
            this.pnlCustomerPhone.Location = new Point(3, 46);
            this.pnlCustomerPhone.Name = "pnlCustomerPhone";
            this.pnlCustomerPhone.Size = new Size(224, 37);
            this.pnlCustomerPhone.TabIndex = 1;

            this.lblCustomerPhoneCaption.AutoSize = true;
            this.lblCustomerPhoneCaption.Font = new Font(
                "Segoe UI",
                8F,
                FontStyle.Bold);
            this.lblCustomerPhoneCaption.ForeColor =
                Color.FromArgb(30, 41, 59);
            this.lblCustomerPhoneCaption.Location = new Point(0, 0);
            this.lblCustomerPhoneCaption.Name = "lblCustomerPhoneCaption";
            this.lblCustomerPhoneCaption.Size = new Size(87, 13);
            this.lblCustomerPhoneCaption.TabIndex = 1;
            this.lblCustomerPhoneCaption.Text =
                "Phone Number";

            this.lblCustomerPhone.BackColor = Color.WhiteSmoke;
            this.lblCustomerPhone.Font = new Font(
                "Segoe UI",
                8.5F);
            this.lblCustomerPhone.ForeColor =
                Color.FromArgb(30, 41, 59);
            this.lblCustomerPhone.Location = new Point(0, 14);
            this.lblCustomerPhone.Name = "lblCustomerPhone";
            this.lblCustomerPhone.Padding = new Padding(
                7,
                0,
                7,
                0);
            this.lblCustomerPhone.Size = new Size(224, 21);
            this.lblCustomerPhone.TabIndex = 0;
            this.lblCustomerPhone.Text = "-";
            this.lblCustomerPhone.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlCustomerStatus.Controls.Add(this.lblCustomerTypeCaption);
            this.pnlCustomerStatus.Controls.Add(this.lblCustomerStatus);
            this.pnlCustomerStatus.Location = new Point(3, 89);
            this.pnlCustomerStatus.Name = "pnlCustomerStatus";
            this.pnlCustomerStatus.Size = new Size(224, 42);
            this.pnlCustomerStatus.TabIndex = 2;

            this.lblCustomerTypeCaption.AutoSize = true;
            this.lblCustomerTypeCaption.Font = new Font(
                "Segoe UI",
                8F,
                FontStyle.Bold);
            this.lblCustomerTypeCaption.ForeColor =
                Color.FromArgb(30, 41, 59);
            this.lblCustomerTypeCaption.Location = new Point(0, 0);
            this.lblCustomerTypeCaption.Name = "lblCustomerTypeCaption";
            this.lblCustomerTypeCaption.Size = new Size(85, 13);
            this.lblCustomerTypeCaption.TabIndex = 0;
            this.lblCustomerTypeCaption.Text =
                "Customer Type";

            this.lblCustomerStatus.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblCustomerStatus.Font = new Font(
                "Segoe UI",
                7.5F,
                FontStyle.Bold);
            this.lblCustomerStatus.ForeColor =
                Color.FromArgb(34, 120, 55);
            this.lblCustomerStatus.Location = new Point(0, 14);
            this.lblCustomerStatus.Name = "lblCustomerStatus";
            this.lblCustomerStatus.Padding = new Padding(
                6,
                0,
                6,
                0);
            this.lblCustomerStatus.Size = new Size(153, 20);
            this.lblCustomerStatus.TabIndex = 1;
            this.lblCustomerStatus.Text =
                "WALK-IN CUSTOMER";
            this.lblCustomerStatus.TextAlign =
                ContentAlignment.MiddleCenter;

            this.pnlCustomerHeader.Controls.Add(this.tblCustomerHeader);
            this.pnlCustomerHeader.Dock = DockStyle.Top;
            this.pnlCustomerHeader.Location = new Point(0, 0);
            this.pnlCustomerHeader.Name = "pnlCustomerHeader";
            this.pnlCustomerHeader.Size = new Size(346, 54);
            this.pnlCustomerHeader.TabIndex = 0;

            this.tblCustomerHeader.ColumnCount = 3;
            this.tblCustomerHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    50F));
            this.tblCustomerHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblCustomerHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    50F));
            this.tblCustomerHeader.Controls.Add(this.pnlCustomerHeaderIcon, 0, 0);
            this.tblCustomerHeader.Controls.Add(this.pnlCustomerHeaderTitle, 1, 0);
            this.tblCustomerHeader.Controls.Add(this.pnlCustomerHeaderAction, 2, 0);
            this.tblCustomerHeader.Dock = DockStyle.Fill;
            this.tblCustomerHeader.Location = new Point(0, 0);
            this.tblCustomerHeader.Name = "tblCustomerHeader";
            this.tblCustomerHeader.RowCount = 1;
            this.tblCustomerHeader.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblCustomerHeader.Size = new Size(346, 54);
            this.tblCustomerHeader.TabIndex = 0;

            this.pnlCustomerHeaderIcon.Controls.Add(this.picCustomerHeaderIcon);
            this.pnlCustomerHeaderIcon.Dock = DockStyle.Fill;
            this.pnlCustomerHeaderIcon.Location = new Point(3, 3);
            this.pnlCustomerHeaderIcon.Name = "pnlCustomerHeaderIcon";
            this.pnlCustomerHeaderIcon.Size = new Size(44, 54);
            this.pnlCustomerHeaderIcon.TabIndex = 0;

            this.picCustomerHeaderIcon.Anchor =
                AnchorStyles.Top;
            this.picCustomerHeaderIcon.Image =
                ((Image)(resources.GetObject("picCustomerHeaderIcon.Image")));
            this.picCustomerHeaderIcon.Location = new Point(0, 0);
            this.picCustomerHeaderIcon.Name = "picCustomerHeaderIcon";
            this.picCustomerHeaderIcon.Size = new Size(44, 54);
            this.picCustomerHeaderIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picCustomerHeaderIcon.TabIndex = 0;
            this.picCustomerHeaderIcon.TabStop = false;

            this.pnlCustomerHeaderTitle.Controls.Add(this.lblCustomerHeader);
            this.pnlCustomerHeaderTitle.Dock = DockStyle.Fill;
            this.pnlCustomerHeaderTitle.Location = new Point(53, 3);
            this.pnlCustomerHeaderTitle.Name = "pnlCustomerHeaderTitle";
            this.pnlCustomerHeaderTitle.Size = new Size(240, 54);
            this.pnlCustomerHeaderTitle.TabIndex = 1;

            this.lblCustomerHeader.AutoSize = true;
            this.lblCustomerHeader.Font = new Font(
                "Segoe UI",
                11F,
                FontStyle.Bold);
            this.lblCustomerHeader.Location = new Point(3, 16);
            this.lblCustomerHeader.Name = "lblCustomerHeader";
            this.lblCustomerHeader.Size = new Size(77, 20);
            this.lblCustomerHeader.TabIndex = 0;
            this.lblCustomerHeader.Text = "Customer";
            this.lblCustomerHeader.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlCustomerHeaderAction.Controls.Add(this.btnCustomerAction);
            this.pnlCustomerHeaderAction.Dock = DockStyle.Fill;
            this.pnlCustomerHeaderAction.Location = new Point(299, 3);
            this.pnlCustomerHeaderAction.Name = "pnlCustomerHeaderAction";
            this.pnlCustomerHeaderAction.Size = new Size(44, 54);
            this.pnlCustomerHeaderAction.TabIndex = 2;

            this.btnCustomerAction.BackColor = Color.PaleTurquoise;
            this.btnCustomerAction.Font = new Font(
                "Segoe UI",
                18F,
                FontStyle.Bold);
            this.btnCustomerAction.Location = new Point(0, 0);
            this.btnCustomerAction.Margin = new Padding(4);
            this.btnCustomerAction.Name = "btnCustomerAction";
            this.btnCustomerAction.Size = new Size(44, 54);
            this.btnCustomerAction.TabIndex = 0;
            this.btnCustomerAction.Text = "...";
            this.btnCustomerAction.TextAlign = ContentAlignment.TopCenter;
            this.btnCustomerAction.UseVisualStyleBackColor = false;

            this.pnlSaleSummaryCard.BackColor = Color.White;
            this.pnlSaleSummaryCard.Controls.Add(this.pnlSaleSummaryBody);
            this.pnlSaleSummaryCard.Controls.Add(this.pnlSaleSummaryHeader);
            this.pnlSaleSummaryCard.Dock = DockStyle.Fill;
            this.pnlSaleSummaryCard.Location = new Point(3, 253);
            this.pnlSaleSummaryCard.Name = "pnlSaleSummaryCard";
            this.pnlSaleSummaryCard.Size = new Size(346, 360);
            this.pnlSaleSummaryCard.TabIndex = 1;

            this.pnlSaleSummaryBody.Controls.Add(this.tblSaleSummaryBody);
            this.pnlSaleSummaryBody.Dock = DockStyle.Fill;
            this.pnlSaleSummaryBody.Location = new Point(0, 54);
            this.pnlSaleSummaryBody.Name = "pnlSaleSummaryBody";
            this.pnlSaleSummaryBody.Size = new Size(346, 300);
            this.pnlSaleSummaryBody.TabIndex = 1;

            this.tblSaleSummaryBody.ColumnCount = 1;
            this.tblSaleSummaryBody.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblSaleSummaryBody.Controls.Add(this.dgvSaleItems, 0, 0);
            this.tblSaleSummaryBody.Controls.Add(this.tblSubtotalRow, 0, 1);
            this.tblSaleSummaryBody.Controls.Add(this.tblDiscountRow, 0, 2);
            this.tblSaleSummaryBody.Controls.Add(this.tblGrandTotalRow, 0, 3);
            this.tblSaleSummaryBody.Dock = DockStyle.Fill;
            this.tblSaleSummaryBody.Location = new Point(0, 0);
            this.tblSaleSummaryBody.Name = "tblSaleSummaryBody";
            this.tblSaleSummaryBody.RowCount = 4;
            this.tblSaleSummaryBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblSaleSummaryBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    50F));
            this.tblSaleSummaryBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    50F));
            this.tblSaleSummaryBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    50F));
            this.tblSaleSummaryBody.Size = new Size(346, 300);
            this.tblSaleSummaryBody.TabIndex = 0;

            this.dgvSaleItems.AllowUserToAddRows = false;
            this.dgvSaleItems.AllowUserToDeleteRows = false;
            this.dgvSaleItems.AllowUserToResizeRows = false;
            this.dgvSaleItems.AutoSizeColumnsMode =
                DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSaleItems.BackgroundColor = Color.White;
            this.dgvSaleItems.BorderStyle = BorderStyle.None;
            this.dgvSaleItems.ColumnHeadersBorderStyle =
                DataGridViewHeaderBorderStyle.None;
            this.dgvSaleItems.ColumnHeadersHeight = 28;
            this.dgvSaleItems.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSaleItems.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewTextBoxColumn3
            });
            this.dgvSaleItems.Dock = DockStyle.Fill;
            this.dgvSaleItems.EnableHeadersVisualStyles = false;
            this.dgvSaleItems.Location = new Point(3, 3);
            this.dgvSaleItems.MultiSelect = false;
            this.dgvSaleItems.Name = "dgvSaleItems";
            this.dgvSaleItems.ReadOnly = true;
            this.dgvSaleItems.RowHeadersVisible = false;
            this.dgvSaleItems.SelectionMode =
                DataGridViewSelectionMode.FullRowSelect;
            this.dgvSaleItems.Size = new Size(340, 144);
            this.dgvSaleItems.TabIndex = 2;

            this.dataGridViewTextBoxColumn1.HeaderText = "Product";
            this.dataGridViewTextBoxColumn1.Name =
                "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "Qty";
            this.dataGridViewTextBoxColumn2.Name =
                "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "Total";
            this.dataGridViewTextBoxColumn3.Name =
                "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;

            this.tblSubtotalRow.ColumnCount = 2;
            this.tblSubtotalRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    55F));
            this.tblSubtotalRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    45F));
            this.tblSubtotalRow.Controls.Add(this.lblSubtotalCaption, 0, 0);
            this.tblSubtotalRow.Controls.Add(this.lblSubtotalValue, 1, 0);
            this.tblSubtotalRow.Dock = DockStyle.Fill;
            this.tblSubtotalRow.Location = new Point(3, 153);
            this.tblSubtotalRow.Name = "tblSubtotalRow";
            this.tblSubtotalRow.RowCount = 1;
            this.tblSubtotalRow.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblSubtotalRow.Size = new Size(340, 44);
            this.tblSubtotalRow.TabIndex = 0;

            this.lblSubtotalCaption.AutoSize = true;
            this.lblSubtotalCaption.Dock = DockStyle.Fill;
            this.lblSubtotalCaption.Font = new Font(
                "Segoe UI",
                9.5F);
            this.lblSubtotalCaption.Location = new Point(3, 0);
            this.lblSubtotalCaption.Name = "lblSubtotalCaption";
            this.lblSubtotalCaption.Size = new Size(181, 44);
            this.lblSubtotalCaption.TabIndex = 0;
            this.lblSubtotalCaption.Text = "Subtotal";
            this.lblSubtotalCaption.TextAlign = ContentAlignment.MiddleLeft;

            this.lblSubtotalValue.AutoSize = true;
            this.lblSubtotalValue.Dock = DockStyle.Fill;
            this.lblSubtotalValue.Font = new Font(
                "Segoe UI",
                10F,
                FontStyle.Bold);
            this.lblSubtotalValue.Location = new Point(190, 0);
            this.lblSubtotalValue.Name = "lblSubtotalValue";
            this.lblSubtotalValue.Size = new Size(147, 44);
            this.lblSubtotalValue.TabIndex = 1;
            this.lblSubtotalValue.Text = "KES 0.00";
            this.lblSubtotalValue.TextAlign = ContentAlignment.MiddleRight;

            this.tblDiscountRow.ColumnCount = 2;
            this.tblDiscountRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    55F));
            this.tblDiscountRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    45F));
            this.tblDiscountRow.Controls.Add(this.lblDiscountCaption, 0, 0);
            this.tblDiscountRow.Controls.Add(this.lblDiscountValue, 1, 0);
            this.tblDiscountRow.Dock = DockStyle.Fill;
            this.tblDiscountRow.Location = new Point(3, 203);
            this.tblDiscountRow.Name = "tblDiscountRow";
            this.tblDiscountRow.RowCount = 1;
            this.tblDiscountRow.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblDiscountRow.Size = new Size(340, 44);
            this.tblDiscountRow.TabIndex = 1;

            this.lblDiscountCaption.AutoSize = true;
            this.lblDiscountCaption.Dock = DockStyle.Fill;
            this.lblDiscountCaption.Font = new Font(
                "Segoe UI",
                9.5F);
            this.lblDiscountCaption.Location = new Point(3, 0);
            this.lblDiscountCaption.Name = "lblDiscountCaption";
            this.lblDiscountCaption.Size = new Size(181, 44);
            this.lblDiscountCaption.TabIndex = 0;
            this.lblDiscountCaption.Text = "Discount";
            this.lblDiscountCaption.TextAlign =
                ContentAlignment.MiddleLeft;

            this.lblDiscountValue.AutoSize = true;
            this.lblDiscountValue.Dock = DockStyle.Fill;
            this.lblDiscountValue.Font = new Font(
                "Segoe UI",
                10F,
                FontStyle.Bold);
            this.lblDiscountValue.Location = new Point(190, 0);
            this.lblDiscountValue.Name = "lblDiscountValue";
            this.lblDiscountValue.Size = new Size(147, 44);
            this.lblDiscountValue.TabIndex = 1;
            this.lblDiscountValue.Text = "KES 0.00";
            this.lblDiscountValue.TextAlign =
                ContentAlignment.MiddleRight;

            this.tblGrandTotalRow.ColumnCount = 2;
            this.tblGrandTotalRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    55F));
            this.tblGrandTotalRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    45F));
            this.tblGrandTotalRow.Controls.Add(this.lblGrandTotalValue, 1, 0);
            this.tblGrandTotalRow.Controls.Add(this.lblGrandTotalCaption, 0, 0);
            this.tblGrandTotalRow.Location = new Point(3, 253);
            this.tblGrandTotalRow.Name = "tblGrandTotalRow";
            this.tblGrandTotalRow.RowCount = 1;
            this.tblGrandTotalRow.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblGrandTotalRow.Size = new Size(340, 44);
            this.tblGrandTotalRow.TabIndex = 2;

            this.lblGrandTotalValue.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblGrandTotalValue.Font = new Font(
                "Segoe UI",
                14F,
                FontStyle.Bold);
            this.lblGrandTotalValue.Location = new Point(190, 0);
            this.lblGrandTotalValue.Name = "lblGrandTotalValue";
            this.lblGrandTotalValue.Size = new Size(147, 33);
            this.lblGrandTotalValue.TabIndex = 1;
            this.lblGrandTotalValue.Text = "KES 0.00";

            this.lblGrandTotalCaption.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblGrandTotalCaption.Font = new Font(
                "Segoe UI",
                12F,
                FontStyle.Bold);
            this.lblGrandTotalCaption.Location = new Point(3, 0);
            this.lblGrandTotalCaption.Name = "lblGrandTotalCaption";
            this.lblGrandTotalCaption.Size = new Size(181, 33);
            this.lblGrandTotalCaption.TabIndex = 0;
            this.lblGrandTotalCaption.Text = "Grand Total";

            this.pnlSaleSummaryHeader.Controls.Add(this.tblSaleSummaryHeader);
            this.pnlSaleSummaryHeader.Dock = DockStyle.Top;
            this.pnlSaleSummaryHeader.Location = new Point(0, 0);
            this.pnlSaleSummaryHeader.Name = "pnlSaleSummaryHeader";
            this.pnlSaleSummaryHeader.Size = new Size(346, 54);
            this.pnlSaleSummaryHeader.TabIndex = 0;

            this.tblSaleSummaryHeader.ColumnCount = 2;
            this.tblSaleSummaryHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    50F));
            this.tblSaleSummaryHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblSaleSummaryHeader.Controls.Add(this.pnlSaleSummaryHeaderIcon, 0, 0);
            this.tblSaleSummaryHeader.Controls.Add(this.pnlSaleSummaryHeaderTitle, 1, 0);
            this.tblSaleSummaryHeader.Dock = DockStyle.Fill;
            this.tblSaleSummaryHeader.Location = new Point(0, 0);
            this.tblSaleSummaryHeader.Name = "tblSaleSummaryHeader";
            this.tblSaleSummaryHeader.RowCount = 1;
            this.tblSaleSummaryHeader.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblSaleSummaryHeader.Size = new Size(346, 54);
            this.tblSaleSummaryHeader.TabIndex = 0;

            this.pnlSaleSummaryHeaderIcon.Controls.Add(this.picSaleSummaryHeaderIcon);
            this.pnlSaleSummaryHeaderIcon.Dock = DockStyle.Fill;
            this.pnlSaleSummaryHeaderIcon.Location = new Point(3, 3);
            this.pnlSaleSummaryHeaderIcon.Name = "pnlSaleSummaryHeaderIcon";
            this.pnlSaleSummaryHeaderIcon.Size = new Size(44, 54);
            this.pnlSaleSummaryHeaderIcon.TabIndex = 0;

            this.picSaleSummaryHeaderIcon.Dock = DockStyle.Fill;
            this.picSaleSummaryHeaderIcon.Image =
                ((Image)(resources.GetObject("picSaleSummaryHeaderIcon.Image")));
            this.picSaleSummaryHeaderIcon.Location = new Point(0, 0);
            this.picSaleSummaryHeaderIcon.Name = "picSaleSummaryHeaderIcon";
            this.picSaleSummaryHeaderIcon.Size = new Size(44, 54);
            this.picSaleSummaryHeaderIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picSaleSummaryHeaderIcon.TabIndex = 0;
            this.picSaleSummaryHeaderIcon.TabStop = false;

            this.pnlSaleSummaryHeaderTitle.Controls.Add(this.lblSaleSummaryHeader);
            this.pnlSaleSummaryHeaderTitle.Dock = DockStyle.Fill;
            this.pnlSaleSummaryHeaderTitle.Location = new Point(53, 3);
            this.pnlSaleSummaryHeaderTitle.Name = "pnlSaleSummaryHeaderTitle";
            this.pnlSaleSummaryHeaderTitle.Size = new Size(290, 54);
            this.pnlSaleSummaryHeaderTitle.TabIndex = 1;

            this.lblSaleSummaryHeader.AutoSize = true;
            this.lblSaleSummaryHeader.Font = new Font(
                "Segoe UI",
                11F,
                FontStyle.Bold);
            this.lblSaleSummaryHeader.Location = new Point(3, 15);
            this.lblSaleSummaryHeader.Name = "lblSaleSummaryHeader";
            this.lblSaleSummaryHeader.Size = new Size(109, 20);
            this.lblSaleSummaryHeader.TabIndex = 0;
            this.lblSaleSummaryHeader.Text = "Sale Summary";
            this.lblSaleSummaryHeader.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlCenterColumn.Controls.Add(this.pnlPaymentCard);
            this.pnlCenterColumn.Dock = DockStyle.Fill;
            this.pnlCenterColumn.Location = new Point(361, 3);
            this.pnlCenterColumn.Name = "pnlCenterColumn";
            this.pnlCenterColumn.Size = new Size(531, 616);
            this.pnlCenterColumn.TabIndex = 1;

            this.pnlPaymentCard.BackColor = Color.White;
            this.pnlPaymentCard.Controls.Add(this.pnlPaymentBody);
            this.pnlPaymentCard.Controls.Add(this.pnlPaymentHeader);
            this.pnlPaymentCard.Dock = DockStyle.Fill;
            this.pnlPaymentCard.Location = new Point(0, 0);
            this.pnlPaymentCard.Name = "pnlPaymentCard";
            this.pnlPaymentCard.Size = new Size(531, 616);
            this.pnlPaymentCard.TabIndex = 0;

            this.pnlPaymentBody.Controls.Add(this.tblPaymentBody);
            this.pnlPaymentBody.Dock = DockStyle.Fill;
            this.pnlPaymentBody.Location = new Point(0, 54);
            this.pnlPaymentBody.Name = "pnlPaymentBody";
            this.pnlPaymentBody.Size = new Size(531, 556);
            this.pnlPaymentBody.TabIndex = 1;

            this.tblPaymentBody.ColumnCount = 1;
            this.tblPaymentBody.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentBody.Controls.Add(this.pnlPaymentMethods, 0, 0);
            this.tblPaymentBody.Controls.Add(this.pnlAmountEntry, 0, 1);
            this.tblPaymentBody.Dock = DockStyle.Fill;
            this.tblPaymentBody.Location = new Point(0, 0);
            this.tblPaymentBody.Name = "tblPaymentBody";
            this.tblPaymentBody.RowCount = 3;
            this.tblPaymentBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    262F));
            this.tblPaymentBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    90F));
            this.tblPaymentBody.Size = new Size(531, 556);
            this.tblPaymentBody.TabIndex = 0;

            this.pnlPaymentMethods.Controls.Add(this.pnlPaymentMethodsBody);
            this.pnlPaymentMethods.Controls.Add(this.pnlPaymentMethodsHeader);
            this.pnlPaymentMethods.Dock = DockStyle.Fill;
            this.pnlPaymentMethods.Location = new Point(3, 3);
            this.pnlPaymentMethods.Name = "pnlPaymentMethods";
            this.pnlPaymentMethods.Size = new Size(525, 256);
            this.pnlPaymentMethods.TabIndex = 0;

            this.pnlPaymentMethodsBody.Controls.Add(this.tblPaymentMethods);
            this.pnlPaymentMethodsBody.Dock = DockStyle.Fill;
            this.pnlPaymentMethodsBody.Location = new Point(0, 40);
            this.pnlPaymentMethodsBody.Name = "pnlPaymentMethodsBody";
            this.pnlPaymentMethodsBody.Size = new Size(525, 216);
            this.pnlPaymentMethodsBody.TabIndex = 1;

            this.tblPaymentMethods.ColumnCount = 3;
            this.tblPaymentMethods.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    33.333F));
            this.tblPaymentMethods.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    33.333F));
            this.tblPaymentMethods.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    33.334F));
            this.tblPaymentMethods.Controls.Add(this.pnlCashMethod, 0, 0);
            this.tblPaymentMethods.Controls.Add(this.pnlMpesaMethod, 1, 0);
            this.tblPaymentMethods.Controls.Add(this.pnlMixedMethod, 2, 0);
            this.tblPaymentMethods.Dock = DockStyle.Fill;
            this.tblPaymentMethods.Location = new Point(0, 0);
            this.tblPaymentMethods.Name = "tblPaymentMethods";
            this.tblPaymentMethods.RowCount = 1;
            this.tblPaymentMethods.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentMethods.Size = new Size(525, 216);
            this.tblPaymentMethods.TabIndex = 0;

            this.pnlCashMethod.BackColor = Color.White;
            this.pnlCashMethod.BorderStyle = BorderStyle.FixedSingle;
            this.pnlCashMethod.Controls.Add(this.tblCashMethod);
            this.pnlCashMethod.Cursor = Cursors.Hand;
            this.pnlCashMethod.Dock = DockStyle.Fill;
            this.pnlCashMethod.Location = new Point(8, 8);
            this.pnlCashMethod.Margin = new Padding(8);
            this.pnlCashMethod.Name = "pnlCashMethod";
            this.pnlCashMethod.Padding = new Padding(10);
            this.pnlCashMethod.Size = new Size(158, 200);
            this.pnlCashMethod.TabIndex = 0;
            this.pnlCashMethod.Click +=
                (sender, e) => pnlCashMethod_Click(sender, e);

            this.tblCashMethod.ColumnCount = 1;
            this.tblCashMethod.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblCashMethod.Controls.Add(this.lblCashDescription, 0, 2);
            this.tblCashMethod.Controls.Add(this.lblCashMethod, 0, 1);
            this.tblCashMethod.Controls.Add(this.picCashMethod, 0, 0);
            this.tblCashMethod.Dock = DockStyle.Fill;
            this.tblCashMethod.Location = new Point(10, 10);
            this.tblCashMethod.Margin = new Padding(0);
            this.tblCashMethod.Name = "tblCashMethod";
            this.tblCashMethod.RowCount = 3;
            this.tblCashMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    48F));
            this.tblCashMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    30F));
            this.tblCashMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    22F));
            this.tblCashMethod.Size = new Size(136, 178);
            this.tblCashMethod.TabIndex = 0;
            this.tblCashMethod.Click +=
                (sender, e) => CashPaymentControl_Click(sender, e);

            this.lblCashDescription.Dock = DockStyle.Fill;
            this.lblCashDescription.Font = new Font(
                "Segoe UI",
                8.5F);
            this.lblCashDescription.ForeColor = SystemColors.GrayText;
            this.lblCashDescription.Location = new Point(3, 138);
            this.lblCashDescription.Name = "lblCashDescription";
            this.lblCashDescription.Size = new Size(130, 40);
            this.lblCashDescription.TabIndex = 2;
            this.lblCashDescription.Text = "Pay with Cash";
            this.lblCashDescription.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCashDescription.Click +=
                (sender, e) => CashPaymentControl_Click(sender, e);

            this.lblCashMethod.Dock = DockStyle.Fill;
            this.lblCashMethod.Font = new Font(
                "Segoe UI",
                10F,
                FontStyle.Bold);
            this.lblCashMethod.Location = new Point(3, 85);
            this.lblCashMethod.Name = "lblCashMethod";
            this.lblCashMethod.Size = new Size(130, 53);
            this.lblCashMethod.TabIndex = 0;
            this.lblCashMethod.Text = "CASH";
            this.lblCashMethod.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCashMethod.Click +=
                (sender, e) => CashPaymentControl_Click(sender, e);

            this.picCashMethod.Dock = DockStyle.Fill;
            this.picCashMethod.Image =
                ((Image)(resources.GetObject("picCashMethod.Image")));
            this.picCashMethod.Location = new Point(3, 3);
            this.picCashMethod.Name = "picCashMethod";
            this.picCashMethod.Size = new Size(130, 79);
            this.picCashMethod.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picCashMethod.TabIndex = 0;
            this.picCashMethod.TabStop = false;
            this.picCashMethod.Click +=
                (sender, e) => CashPaymentControl_Click(sender, e);

            this.pnlMpesaMethod.BackColor = Color.White;
            this.pnlMpesaMethod.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMpesaMethod.Controls.Add(this.tblMpesaMethod);
            this.pnlMpesaMethod.Cursor = Cursors.Hand;
            this.pnlMpesaMethod.Dock = DockStyle.Fill;
            this.pnlMpesaMethod.Location = new Point(182, 8);
            this.pnlMpesaMethod.Margin = new Padding(8);
            this.pnlMpesaMethod.Name = "pnlMpesaMethod";
            this.pnlMpesaMethod.Padding = new Padding(10);
            this.pnlMpesaMethod.Size = new Size(158, 200);
            this.pnlMpesaMethod.TabIndex = 1;
            this.pnlMpesaMethod.Click +=
                (sender, e) => pnlMpesaMethod_Click(sender, e);

            this.tblMpesaMethod.ColumnCount = 1;
            this.tblMpesaMethod.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblMpesaMethod.Controls.Add(this.lblMpesaDescription, 0, 2);
            this.tblMpesaMethod.Controls.Add(this.lblMpesaMethod, 0, 1);
            this.tblMpesaMethod.Controls.Add(this.picMpesaMethod, 0, 0);
            this.tblMpesaMethod.Dock = DockStyle.Fill;
            this.tblMpesaMethod.Location = new Point(10, 10);
            this.tblMpesaMethod.Margin = new Padding(0);
            this.tblMpesaMethod.Name = "tblMpesaMethod";
            this.tblMpesaMethod.RowCount = 3;
            this.tblMpesaMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    48F));
            this.tblMpesaMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    30F));
            this.tblMpesaMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    22F));
            this.tblMpesaMethod.Size = new Size(136, 178);
            this.tblMpesaMethod.TabIndex = 0;
            this.tblMpesaMethod.Click +=
                (sender, e) => MpesaPaymentControl_Click(sender, e);

            this.lblMpesaDescription.Dock = DockStyle.Fill;
            this.lblMpesaDescription.Font = new Font(
                "Segoe UI",
                8.5F);
            this.lblMpesaDescription.ForeColor = SystemColors.GrayText;
            this.lblMpesaDescription.Location = new Point(3, 138);
            this.lblMpesaDescription.Name = "lblMpesaDescription";
            this.lblMpesaDescription.Size = new Size(130, 40);
            this.lblMpesaDescription.TabIndex = 2;
            this.lblMpesaDescription.Text = "Pay with M-Pesa";
            this.lblMpesaDescription.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMpesaDescription.Click +=
                (sender, e) => MpesaPaymentControl_Click(sender, e);

            this.lblMpesaMethod.Dock = DockStyle.Fill;
            this.lblMpesaMethod.Font = new Font(
                "Segoe UI",
                10F,
                FontStyle.Bold);
            this.lblMpesaMethod.Location = new Point(3, 85);
            this.lblMpesaMethod.Name = "lblMpesaMethod";
            this.lblMpesaMethod.Size = new Size(130, 53);
            this.lblMpesaMethod.TabIndex = 0;
            this.lblMpesaMethod.Text = "M-PESA";
            this.lblMpesaMethod.TextAlign =
                ContentAlignment.MiddleCenter;
            this.lblMpesaMethod.Click +=
                (sender, e) => MpesaPaymentControl_Click(sender, e);

            this.picMpesaMethod.Dock = DockStyle.Fill;
            this.picMpesaMethod.Image =
                ((Image)(resources.GetObject("picMpesaMethod.Image")));
            this.picMpesaMethod.Location = new Point(3, 3);
            this.picMpesaMethod.Name = "picMpesaMethod";
            this.picMpesaMethod.Size = new Size(130, 79);
            this.picMpesaMethod.SizeMode =
                PictureBoxSizeMode.CenterImage;
            this.picMpesaMethod.TabIndex = 0;
            this.picMpesaMethod.TabStop = false;
            this.picMpesaMethod.Click +=
                (sender, e) => MpesaPaymentControl_Click(sender, e);

            this.pnlMixedMethod.BackColor = Color.White;
            this.pnlMixedMethod.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMixedMethod.Controls.Add(this.tblMixedMethod);
            this.pnlMixedMethod.Cursor = Cursors.Hand;
            this.pnlMixedMethod.Dock = DockStyle.Fill;
            this.pnlMixedMethod.Location = new Point(356, 8);
            this.pnlMixedMethod.Margin = new Padding(8);
            this.pnlMixedMethod.Name = "pnlMixedMethod";
            this.pnlMixedMethod.Padding = new Padding(10);
            this.pnlMixedMethod.Size = new Size(161, 200);
            this.pnlMixedMethod.TabIndex = 2;
            this.pnlMixedMethod.Click +=
                (sender, e) => pnlMixedMethod_Click(sender, e);

            this.tblMixedMethod.ColumnCount = 1;
            this.tblMixedMethod.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblMixedMethod.Controls.Add(this.lblMixedDescription, 0, 2);
            this.tblMixedMethod.Controls.Add(this.lblMixedMethod, 0, 1);
            this.tblMixedMethod.Controls.Add(this.picMixedMethod, 0, 0);
            this.tblMixedMethod.Dock = DockStyle.Fill;
            this.tblMixedMethod.Location = new Point(10, 10);
            this.tblMixedMethod.Margin = new Padding(0);
            this.tblMixedMethod.Name = "tblMixedMethod";
            this.tblMixedMethod.RowCount = 3;
            this.tblMixedMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    48F));
            this.tblMixedMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    30F));
            this.tblMixedMethod.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    22F));
            this.tblMixedMethod.Size = new Size(139, 178);
            this.tblMixedMethod.TabIndex = 0;
            this.tblMixedMethod.Click +=
                (sender, e) => SplitPaymentControl_Click(sender, e);

            this.lblMixedDescription.Dock = DockStyle.Fill;
            this.lblMixedDescription.Font = new Font(
                "Segoe UI",
                8.5F);
            this.lblMixedDescription.ForeColor = SystemColors.GrayText;
            this.lblMixedDescription.Location = new Point(3, 138);
            this.lblMixedDescription.Name = "lblMixedDescription";
            this.lblMixedDescription.Size = new Size(133, 40);
            this.lblMixedDescription.TabIndex = 2;
            this.lblMixedDescription.Text = "Cash + M-Pesa";
            this.lblMixedDescription.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMixedDescription.Click +=
                (sender, e) => SplitPaymentControl_Click(sender, e);

            this.lblMixedMethod.Dock = DockStyle.Fill;
            this.lblMixedMethod.Font = new Font(
                "Segoe UI",
                10F,
                FontStyle.Bold);
            this.lblMixedMethod.Location = new Point(3, 85);
            this.lblMixedMethod.Name = "lblMixedMethod";
            this.lblMixedMethod.Size = new Size(133, 53);
            this.lblMixedMethod.TabIndex = 0;
            this.lblMixedMethod.Text = "SPLIT PAYMENT";
            this.lblMixedMethod.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMixedMethod.Click +=
                (sender, e) => SplitPaymentControl_Click(sender, e);

            this.picMixedMethod.Dock = DockStyle.Fill;
            this.picMixedMethod.Image =
                ((Image)(resources.GetObject("picMixedMethod.Image")));
            this.picMixedMethod.Location = new Point(3, 3);
            this.picMixedMethod.Name = "picMixedMethod";
            this.picMixedMethod.Size = new Size(133, 79);
            this.picMixedMethod.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picMixedMethod.TabIndex = 0;
            this.picMixedMethod.TabStop = false;
            this.picMixedMethod.Click +=
                (sender, e) => SplitPaymentControl_Click(sender, e);

            this.pnlPaymentMethodsHeader.Controls.Add(this.lblPaymentMethodsHeader);
            this.pnlPaymentMethodsHeader.Dock = DockStyle.Top;
            this.pnlPaymentMethodsHeader.Location = new Point(0, 0);
            this.pnlPaymentMethodsHeader.Name = "pnlPaymentMethodsHeader";
            this.pnlPaymentMethodsHeader.Size = new Size(525, 40);
            this.pnlPaymentMethodsHeader.TabIndex = 0;

            this.lblPaymentMethodsHeader.AutoSize = true;
            this.lblPaymentMethodsHeader.Dock = DockStyle.Fill;
            this.lblPaymentMethodsHeader.Font = new Font(
                "Segoe UI",
                10F,
                FontStyle.Bold);
            this.lblPaymentMethodsHeader.Location = new Point(0, 0);
            this.lblPaymentMethodsHeader.Name = "lblPaymentMethodsHeader";
            this.lblPaymentMethodsHeader.Size = new Size(124, 19);
            this.lblPaymentMethodsHeader.TabIndex = 0;
            this.lblPaymentMethodsHeader.Text = "Payment Method";
            this.lblPaymentMethodsHeader.TextAlign =
                ContentAlignment.MiddleLeft;

            this.pnlAmountEntry.Controls.Add(this.pnlAmountEntryBody);
            this.pnlAmountEntry.Controls.Add(this.pnlAmountEntryHeader);
            this.pnlAmountEntry.Dock = DockStyle.Fill;
            this.pnlAmountEntry.Location = new Point(3, 265);
            this.pnlAmountEntry.Name = "pnlAmountEntry";
            this.pnlAmountEntry.Size = new Size(525, 198);
            this.pnlAmountEntry.TabIndex = 1;

            this.pnlAmountEntryBody.Controls.Add(this.pnlCashEntry);
            this.pnlAmountEntryBody.Controls.Add(this.pnlSplitEntry);
            this.pnlAmountEntryBody.Controls.Add(this.pnlMpesaEntry);
            this.pnlAmountEntryBody.Dock = DockStyle.Fill;
            this.pnlAmountEntryBody.Location = new Point(0, 40);
            this.pnlAmountEntryBody.Name = "pnlAmountEntryBody";
            this.pnlAmountEntryBody.Size = new Size(525, 158);
            this.pnlAmountEntryBody.TabIndex = 1;

            this.pnlCashEntry.Controls.Add(this.tblCashEntry);
            this.pnlCashEntry.Dock = DockStyle.Fill;
            this.pnlCashEntry.Location = new Point(0, 0);
            this.pnlCashEntry.Name = "pnlCashEntry";
            this.pnlCashEntry.Size = new Size(525, 158);
            this.pnlCashEntry.TabIndex = 0;

            this.tblCashEntry.ColumnCount = 1;
            this.tblCashEntry.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblCashEntry.Controls.Add(this.tblAmountRow, 0, 0);
            this.tblCashEntry.Controls.Add(this.pnlReferenceRow, 0, 1);
            this.tblCashEntry.Controls.Add(this.pnlChangePanel, 0, 2);
            this.tblCashEntry.Controls.Add(this.pnlInformationRow, 0, 3);
            this.tblCashEntry.Dock = DockStyle.Fill;
            this.tblCashEntry.Location = new Point(0, 0);
            this.tblCashEntry.Margin = new Padding(0);
            this.tblCashEntry.Name = "tblCashEntry";
            this.tblCashEntry.RowCount = 4;
            this.tblCashEntry.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    58F));
            this.tblCashEntry.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    58F));
            this.tblCashEntry.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    62F));
            this.tblCashEntry.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblCashEntry.Size = new Size(525, 158);
            this.tblCashEntry.TabIndex = 0;

            this.tblAmountRow.ColumnCount = 2;
            this.tblAmountRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    50F));
            this.tblAmountRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    50F));
            this.tblAmountRow.Controls.Add(this.pnlCashAmount, 0, 0);
            this.tblAmountRow.Controls.Add(this.pnlMpesaAmount, 1, 0);
            this.tblAmountRow.Dock = DockStyle.Fill;
            this.tblAmountRow.Location = new Point(0, 0);
            this.tblAmountRow.Margin = new Padding(0);
            this.tblAmountRow.Name = "tblAmountRow";
            this.tblAmountRow.RowCount = 1;
            this.tblAmountRow.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblAmountRow.Size = new Size(525, 58);
            this.tblAmountRow.TabIndex = 0;

            this.pnlCashAmount.Controls.Add(this.txtCashAmount);
            this.pnlCashAmount.Controls.Add(this.lblCashAmount);
            this.pnlCashAmount.Dock = DockStyle.Fill;
            this.pnlCashAmount.Location = new Point(0, 0);
            this.pnlCashAmount.Margin = new Padding(0, 0, 8, 0);
            this.pnlCashAmount.Name = "pnlCashAmount";
            this.pnlCashAmount.Size = new Size(254, 58);
            this.pnlCashAmount.TabIndex = 0;

            this.txtCashAmount.BackColor = Color.WhiteSmoke;
            this.txtCashAmount.BorderStyle = BorderStyle.None;
            this.txtCashAmount.Location = new Point(0, 22);
            this.txtCashAmount.Margin = new Padding(0);
            this.txtCashAmount.Name = "txtCashAmount";
            this.txtCashAmount.Size = new Size(254, 16);
            this.txtCashAmount.TabIndex = 1;
            this.txtCashAmount.TextChanged +=
                (sender, e) => txtCashAmount_TextChanged(sender, e);

            this.lblCashAmount.Dock = DockStyle.Top;
            this.lblCashAmount.Location = new Point(0, 0);
            this.lblCashAmount.Name = "lblCashAmount";
            this.lblCashAmount.Size = new Size(254, 22);
            this.lblCashAmount.TabIndex = 0;
            this.lblCashAmount.Text = "Cash Amount";
            this.lblCashAmount.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlMpesaAmount.Controls.Add(this.txtMpesaAmount);
            this.pnlMpesaAmount.Controls.Add(this.lblMpesaAmount);
            this.pnlMpesaAmount.Dock = DockStyle.Fill;
            this.pnlMpesaAmount.Location = new Point(270, 0);
            this.pnlMpesaAmount.Margin = new Padding(8, 0, 0, 0);
            this.pnlMpesaAmount.Name = "pnlMpesaAmount";
            this.pnlMpesaAmount.Size = new Size(255, 58);
            this.pnlMpesaAmount.TabIndex = 1;

            this.txtMpesaAmount.BackColor = Color.WhiteSmoke;
            this.txtMpesaAmount.BorderStyle = BorderStyle.None;
            this.txtMpesaAmount.Dock = DockStyle.Fill;
            this.txtMpesaAmount.Location = new Point(0, 22);
            this.txtMpesaAmount.Margin = new Padding(0);
            this.txtMpesaAmount.Name = "txtMpesaAmount";
            this.txtMpesaAmount.Size = new Size(255, 16);
            this.txtMpesaAmount.TabIndex = 1;
            this.txtMpesaAmount.TextChanged +=
                (sender, e) => txtMpesaAmount_TextChanged(sender, e);

            this.lblMpesaAmount.Dock = DockStyle.Top;
            this.lblMpesaAmount.Location = new Point(0, 0);
            this.lblMpesaAmount.Name = "lblMpesaAmount";
            this.lblMpesaAmount.Size = new Size(255, 22);
            this.lblMpesaAmount.TabIndex = 0;
            this.lblMpesaAmount.Text = "M-PESA Amount";
            this.lblMpesaAmount.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlReferenceRow.Controls.Add(this.txtmpesaCode);
            this.pnlReferenceRow.Controls.Add(this.lblmpesaCode);
            this.pnlReferenceRow.Dock = DockStyle.Fill;
            this.pnlReferenceRow.Location = new Point(0, 58);
            this.pnlReferenceRow.Margin = new Padding(0);
            this.pnlReferenceRow.Name = "pnlReferenceRow";
            this.pnlReferenceRow.Size = new Size(525, 58);
            this.pnlReferenceRow.TabIndex = 1;

            this.txtmpesaCode.BackColor = Color.WhiteSmoke;
            this.txtmpesaCode.BorderStyle = BorderStyle.None;
            this.txtmpesaCode.Dock = DockStyle.Fill;
            this.txtmpesaCode.Location = new Point(0, 22);
            this.txtmpesaCode.Margin = new Padding(0);
            this.txtmpesaCode.Name = "txtmpesaCode";
            this.txtmpesaCode.PlaceholderText = "Enter M-PESA code";
            this.txtmpesaCode.Size = new Size(525, 16);
            this.txtmpesaCode.TabIndex = 1;

            this.lblmpesaCode.Dock = DockStyle.Top;
            this.lblmpesaCode.Location = new Point(0, 0);
            this.lblmpesaCode.Name = "lblmpesaCode";
            this.lblmpesaCode.Size = new Size(525, 22);
            this.lblmpesaCode.TabIndex = 0;
            this.lblmpesaCode.Text = "M-PESA CODE";
            this.lblmpesaCode.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlChangePanel.Controls.Add(this.tblChangePanel);
            this.pnlChangePanel.Dock = DockStyle.Fill;
            this.pnlChangePanel.Location = new Point(0, 122);
            this.pnlChangePanel.Margin = new Padding(
                0,
                6,
                0,
                6);
            this.pnlChangePanel.Name = "pnlChangePanel";
            this.pnlChangePanel.Padding = new Padding(
                14,
                8,
                14,
                8);
            this.pnlChangePanel.Size = new Size(525, 50);
            this.pnlChangePanel.TabIndex = 2;

            this.tblChangePanel.ColumnCount = 2;
            this.tblChangePanel.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    50F));
            this.tblChangePanel.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    50F));
            this.tblChangePanel.Controls.Add(this.lblChangeCaption, 0, 0);
            this.tblChangePanel.Controls.Add(this.lblChangeAmount, 1, 0);
            this.tblChangePanel.Location = new Point(14, 8);
            this.tblChangePanel.Margin = new Padding(0);
            this.tblChangePanel.Name = "tblChangePanel";
            this.tblChangePanel.RowCount = 1;
            this.tblChangePanel.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblChangePanel.Size = new Size(501, 34);
            this.tblChangePanel.TabIndex = 0;

            this.lblChangeCaption.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblChangeCaption.Font = new Font(
                "Segoe UI",
                12F,
                FontStyle.Bold);
            this.lblChangeCaption.Location = new Point(3, 0);
            this.lblChangeCaption.Name = "lblChangeCaption";
            this.lblChangeCaption.Size = new Size(244, 28);
            this.lblChangeCaption.TabIndex = 0;
            this.lblChangeCaption.Text = "Change";
            this.lblChangeCaption.TextAlign =
                ContentAlignment.MiddleLeft;

            this.lblChangeAmount.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblChangeAmount.Font = new Font(
                "Segoe UI",
                12F,
                FontStyle.Bold);
            this.lblChangeAmount.Location = new Point(253, 0);
            this.lblChangeAmount.Name = "lblChangeAmount";
            this.lblChangeAmount.Size = new Size(245, 28);
            this.lblChangeAmount.TabIndex = 1;
            this.lblChangeAmount.Text = "KES 0.00";
            this.lblChangeAmount.TextAlign =
                ContentAlignment.MiddleLeft;

            this.pnlInformationRow.Controls.Add(this.lblInformation);
            this.pnlInformationRow.Controls.Add(this.picInformation);
            this.pnlInformationRow.Dock = DockStyle.Fill;
            this.pnlInformationRow.Location = new Point(0, 178);
            this.pnlInformationRow.Margin = new Padding(0);
            this.pnlInformationRow.Name = "pnlInformationRow";
            this.pnlInformationRow.Size = new Size(525, 1);
            this.pnlInformationRow.TabIndex = 3;

            this.lblInformation.Dock = DockStyle.Fill;
            this.lblInformation.Location = new Point(24, 0);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new Size(501, 1);
            this.lblInformation.TabIndex = 1;
            this.lblInformation.Text = "Enter amount received from customer.";
            this.lblInformation.TextAlign = ContentAlignment.MiddleLeft;

            this.picInformation.Dock = DockStyle.Left;
            this.picInformation.Location = new Point(0, 0);
            this.picInformation.Name = "picInformation";
            this.picInformation.Size = new Size(24, 1);
            this.picInformation.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picInformation.TabIndex = 0;
            this.picInformation.TabStop = false;

            this.pnlSplitEntry.Dock = DockStyle.Fill;
            this.pnlSplitEntry.Location = new Point(0, 0);
            this.pnlSplitEntry.Name = "pnlSplitEntry";
            this.pnlSplitEntry.Size = new Size(525, 158);
            this.pnlSplitEntry.TabIndex = 2;
            this.pnlSplitEntry.Visible = false;

            this.pnlMpesaEntry.Dock = DockStyle.Fill;
            this.pnlMpesaEntry.Location = new Point(0, 0);
            this.pnlMpesaEntry.Name = "pnlMpesaEntry";
            this.pnlMpesaEntry.Size = new Size(525, 158);
            this.pnlMpesaEntry.TabIndex = 1;
            this.pnlMpesaEntry.Visible = false;

            this.pnlAmountEntryHeader.Controls.Add(this.lblAmountEntryHeader);
            this.pnlAmountEntryHeader.Dock = DockStyle.Top;
            this.pnlAmountEntryHeader.Location = new Point(0, 0);
            this.pnlAmountEntryHeader.Name = "pnlAmountEntryHeader";
            this.pnlAmountEntryHeader.Size = new Size(525, 40);
            this.pnlAmountEntryHeader.TabIndex = 0;

            this.lblAmountEntryHeader.AutoSize = true;
            this.lblAmountEntryHeader.Dock = DockStyle.Fill;
            this.lblAmountEntryHeader.Font = new Font(
                "Segoe UI",
                10F,
                FontStyle.Bold);
            this.lblAmountEntryHeader.Location = new Point(0, 0);
            this.lblAmountEntryHeader.Name = "lblAmountEntryHeader";
            this.lblAmountEntryHeader.Size = new Size(107, 19);
            this.lblAmountEntryHeader.TabIndex = 0;
            this.lblAmountEntryHeader.Text = "Payment Entry";
            this.lblAmountEntryHeader.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlPaymentHeader.Controls.Add(this.tblPaymentHeader);
            this.pnlPaymentHeader.Dock = DockStyle.Top;
            this.pnlPaymentHeader.Location = new Point(0, 0);
            this.pnlPaymentHeader.Name = "pnlPaymentHeader";
            this.pnlPaymentHeader.Size = new Size(531, 54);
            this.pnlPaymentHeader.TabIndex = 0;

            this.tblPaymentHeader.ColumnCount = 2;
            this.tblPaymentHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    50F));
            this.tblPaymentHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentHeader.Controls.Add(this.pnlPaymentHeaderIcon, 0, 0);
            this.tblPaymentHeader.Controls.Add(this.pnlPaymentHeaderTitle, 1, 0);
            this.tblPaymentHeader.Dock = DockStyle.Fill;
            this.tblPaymentHeader.Location = new Point(0, 0);
            this.tblPaymentHeader.Name = "tblPaymentHeader";
            this.tblPaymentHeader.RowCount = 1;
            this.tblPaymentHeader.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentHeader.Size = new Size(531, 54);
            this.tblPaymentHeader.TabIndex = 0;

            this.pnlPaymentHeaderIcon.Controls.Add(this.picPaymentHeaderIcon);
            this.pnlPaymentHeaderIcon.Dock = DockStyle.Fill;
            this.pnlPaymentHeaderIcon.Location = new Point(3, 3);
            this.pnlPaymentHeaderIcon.Name = "pnlPaymentHeaderIcon";
            this.pnlPaymentHeaderIcon.Size = new Size(44, 54);
            this.pnlPaymentHeaderIcon.TabIndex = 0;

            this.picPaymentHeaderIcon.Dock = DockStyle.Fill;
            this.picPaymentHeaderIcon.Image =
                ((Image)(resources.GetObject("picPaymentHeaderIcon.Image")));
            this.picPaymentHeaderIcon.Location = new Point(0, 0);
            this.picPaymentHeaderIcon.Name = "picPaymentHeaderIcon";
            this.picPaymentHeaderIcon.Size = new Size(44, 54);
            this.picPaymentHeaderIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picPaymentHeaderIcon.TabIndex = 0;
            this.picPaymentHeaderIcon.TabStop = false;

            this.pnlPaymentHeaderTitle.Controls.Add(this.lblPaymentHeader);
            this.pnlPaymentHeaderTitle.Dock = DockStyle.Fill;
            this.pnlPaymentHeaderTitle.Location = new Point(53, 3);
            this.pnlPaymentHeaderTitle.Name = "pnlPaymentHeaderTitle";
            this.pnlPaymentHeaderTitle.Size = new Size(475, 54);
            this.pnlPaymentHeaderTitle.TabIndex = 1;

            this.lblPaymentHeader.AutoSize = true;
            this.lblPaymentHeader.Font = new Font(
                "Segoe UI",
                11F,
                FontStyle.Bold);
            this.lblPaymentHeader.Location = new Point(3, 19);
            this.lblPaymentHeader.Name = "lblPaymentHeader";
            this.lblPaymentHeader.Size = new Size(71, 20);
            this.lblPaymentHeader.TabIndex = 0;
            this.lblPaymentHeader.Text = "Payment";
            this.lblPaymentHeader.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlRightColumn.Controls.Add(this.tblRightColumn);
            this.pnlRightColumn.Dock = DockStyle.Fill;
            this.pnlRightColumn.Location = new Point(898, 3);
            this.pnlRightColumn.Name = "pnlRightColumn";
            this.pnlRightColumn.Size = new Size(379, 616);
            this.pnlRightColumn.TabIndex = 2;

            this.tblRightColumn.ColumnCount = 1;
            this.tblRightColumn.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblRightColumn.Controls.Add(this.pnlPaymentSummaryCard, 0, 0);
            this.tblRightColumn.Controls.Add(this.pnlMpesaExpressCard, 0, 1);
            this.tblRightColumn.Controls.Add(this.pnlAdditionalInformationCard, 0, 2);
            this.tblRightColumn.Dock = DockStyle.Fill;
            this.tblRightColumn.Location = new Point(0, 0);
            this.tblRightColumn.Name = "tblRightColumn";
            this.tblRightColumn.RowCount = 3;
            this.tblRightColumn.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    185F));
            this.tblRightColumn.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    285F));
            this.tblRightColumn.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    165F));
            this.tblRightColumn.Size = new Size(379, 616);
            this.tblRightColumn.TabIndex = 0;

            this.pnlPaymentSummaryCard.BackColor = Color.White;
            this.pnlPaymentSummaryCard.Controls.Add(this.pnlPaymentSummaryBody);
            this.pnlPaymentSummaryCard.Controls.Add(this.pnlPaymentSummaryHeader);
            this.pnlPaymentSummaryCard.Dock = DockStyle.Fill;
            this.pnlPaymentSummaryCard.Location = new Point(0, 0);
            this.pnlPaymentSummaryCard.Margin = new Padding(0, 0, 0, 8);
            this.pnlPaymentSummaryCard.Name = "pnlPaymentSummaryCard";
            this.pnlPaymentSummaryCard.Size = new Size(379, 177);
            this.pnlPaymentSummaryCard.TabIndex = 0;

            this.pnlPaymentSummaryBody.Controls.Add(this.tblPaymentSummaryBody);
            this.pnlPaymentSummaryBody.Dock = DockStyle.Fill;
            this.pnlPaymentSummaryBody.Location = new Point(0, 54);
            this.pnlPaymentSummaryBody.Name = "pnlPaymentSummaryBody";
            this.pnlPaymentSummaryBody.Size = new Size(379, 117);
            this.pnlPaymentSummaryBody.TabIndex = 1;

            this.tblPaymentSummaryBody.ColumnCount = 1;
            this.tblPaymentSummaryBody.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentSummaryBody.Controls.Add(this.tblBalanceRow, 0, 0);
            this.tblPaymentSummaryBody.Controls.Add(this.tblAmountPaidRow, 0, 1);
            this.tblPaymentSummaryBody.Controls.Add(this.tblSaleStatusRow, 0, 2);
            this.tblPaymentSummaryBody.Controls.Add(this.tblPaymentMethodRow, 0, 3);
            this.tblPaymentSummaryBody.Dock = DockStyle.Fill;
            this.tblPaymentSummaryBody.Location = new Point(0, 0);
            this.tblPaymentSummaryBody.Name = "tblPaymentSummaryBody";
            this.tblPaymentSummaryBody.RowCount = 4;
            this.tblPaymentSummaryBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    30F));
            this.tblPaymentSummaryBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    30F));
            this.tblPaymentSummaryBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    30F));
            this.tblPaymentSummaryBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentSummaryBody.Size = new Size(379, 117);
            this.tblPaymentSummaryBody.TabIndex = 0;

            this.tblBalanceRow.ColumnCount = 2;
            this.tblBalanceRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    55F));
            this.tblBalanceRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    45F));
            this.tblBalanceRow.Controls.Add(this.lblBalanceCaption, 0, 0);
            this.tblBalanceRow.Controls.Add(this.lblBalanceValue, 1, 0);
            this.tblBalanceRow.Dock = DockStyle.Fill;
            this.tblBalanceRow.Location = new Point(3, 3);
            this.tblBalanceRow.Name = "tblBalanceRow";
            this.tblBalanceRow.RowCount = 1;
            this.tblBalanceRow.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblBalanceRow.Size = new Size(373, 24);
            this.tblBalanceRow.TabIndex = 0;

            this.lblBalanceCaption.AutoSize = true;
            this.lblBalanceCaption.Dock = DockStyle.Fill;
            this.lblBalanceCaption.Font = new Font(
                "Segoe UI",
                9F);
            this.lblBalanceCaption.Location = new Point(3, 0);
            this.lblBalanceCaption.Name = "lblBalanceCaption";
            this.lblBalanceCaption.Size = new Size(199, 24);
            this.lblBalanceCaption.TabIndex = 0;
            this.lblBalanceCaption.Text = "Balance";
            this.lblBalanceCaption.TextAlign = ContentAlignment.MiddleLeft;

            this.lblBalanceValue.AutoSize = true;
            this.lblBalanceValue.Dock = DockStyle.Fill;
            this.lblBalanceValue.Font = new Font(
                "Segoe UI",
                9F,
                FontStyle.Bold);
            this.lblBalanceValue.Location = new Point(208, 0);
            this.lblBalanceValue.Name = "lblBalanceValue";
            this.lblBalanceValue.Size = new Size(162, 24);
            this.lblBalanceValue.TabIndex = 1;
            this.lblBalanceValue.Text = "KES 0.00";
            this.lblBalanceValue.TextAlign = ContentAlignment.MiddleRight;

            this.tblAmountPaidRow.ColumnCount = 2;
            this.tblAmountPaidRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    55F));
            this.tblAmountPaidRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    45F));
            this.tblAmountPaidRow.Controls.Add(this.lblAmountPaidCaption, 0, 0);
            this.tblAmountPaidRow.Controls.Add(this.lblAmountPaidValue, 1, 0);
            this.tblAmountPaidRow.Dock = DockStyle.Fill;
            this.tblAmountPaidRow.Location = new Point(3, 33);
            this.tblAmountPaidRow.Name = "tblAmountPaidRow";
            this.tblAmountPaidRow.RowCount = 1;
            this.tblAmountPaidRow.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblAmountPaidRow.Size = new Size(373, 24);
            this.tblAmountPaidRow.TabIndex = 1;

            this.lblAmountPaidCaption.AutoSize = true;
            this.lblAmountPaidCaption.Dock = DockStyle.Fill;
            this.lblAmountPaidCaption.Font = new Font(
                "Segoe UI",
                9F);
            this.lblAmountPaidCaption.Location = new Point(3, 0);
            this.lblAmountPaidCaption.Name = "lblAmountPaidCaption";
            this.lblAmountPaidCaption.Size = new Size(199, 24);
            this.lblAmountPaidCaption.TabIndex = 0;
            this.lblAmountPaidCaption.Text = "Amount Paid";
            this.lblAmountPaidCaption.TextAlign = ContentAlignment.MiddleLeft;

            this.lblAmountPaidValue.AutoSize = true;
            this.lblAmountPaidValue.Dock = DockStyle.Fill;
            this.lblAmountPaidValue.Font = new Font(
                "Segoe UI",
                9F,
                FontStyle.Bold);
            this.lblAmountPaidValue.Location = new Point(208, 0);
            this.lblAmountPaidValue.Name = "lblAmountPaidValue";
            this.lblAmountPaidValue.Size = new Size(162, 24);
            this.lblAmountPaidValue.TabIndex = 1;
            this.lblAmountPaidValue.Text = "KES 0.00";
            this.lblAmountPaidValue.TextAlign = ContentAlignment.MiddleRight;

            this.tblSaleStatusRow.ColumnCount = 2;
            this.tblSaleStatusRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    55F));
            this.tblSaleStatusRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    45F));
            this.tblSaleStatusRow.Controls.Add(this.lblSaleStatusCaption, 0, 0);
            this.tblSaleStatusRow.Controls.Add(this.lblSaleStatusValue, 1, 0);
            this.tblSaleStatusRow.Dock = DockStyle.Fill;
            this.tblSaleStatusRow.Location = new Point(3, 63);
            this.tblSaleStatusRow.Name = "tblSaleStatusRow";
            this.tblSaleStatusRow.RowCount = 1;
            this.tblSaleStatusRow.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblSaleStatusRow.Size = new Size(373, 24);
            this.tblSaleStatusRow.TabIndex = 2;

            this.lblSaleStatusCaption.AutoSize = true;
            this.lblSaleStatusCaption.Dock = DockStyle.Fill;
            this.lblSaleStatusCaption.Font = new Font(
                "Segoe UI",
                9F);
            this.lblSaleStatusCaption.Location = new Point(3, 0);
            this.lblSaleStatusCaption.Name = "lblSaleStatusCaption";
            this.lblSaleStatusCaption.Size = new Size(199, 24);
            this.lblSaleStatusCaption.TabIndex = 0;
            this.lblSaleStatusCaption.Text = "Sale Status";
            this.lblSaleStatusCaption.TextAlign = ContentAlignment.MiddleLeft;

            this.lblSaleStatusValue.AutoSize = true;
            this.lblSaleStatusValue.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblSaleStatusValue.Dock = DockStyle.Fill;
            this.lblSaleStatusValue.Font = new Font(
                "Segoe UI",
                9F,
                FontStyle.Bold);
            this.lblSaleStatusValue.Location = new Point(208, 0);
            this.lblSaleStatusValue.Name = "lblSaleStatusValue";
            this.lblSaleStatusValue.Size = new Size(162, 24);
            this.lblSaleStatusValue.TabIndex = 1;
            this.lblSaleStatusValue.Text = ".....";
            this.lblSaleStatusValue.TextAlign = ContentAlignment.MiddleRight;

            this.tblPaymentMethodRow.ColumnCount = 2;
            this.tblPaymentMethodRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    55F));
            this.tblPaymentMethodRow.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    45F));
            this.tblPaymentMethodRow.Controls.Add(this.lblPaymentMethodCaption, 0, 0);
            this.tblPaymentMethodRow.Controls.Add(this.lblPaymentMethodValue, 1, 0);
            this.tblPaymentMethodRow.Dock = DockStyle.Fill;
            this.tblPaymentMethodRow.Location = new Point(3, 93);
            this.tblPaymentMethodRow.Name = "tblPaymentMethodRow";
            this.tblPaymentMethodRow.RowCount = 1;
            this.tblPaymentMethodRow.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentMethodRow.Size = new Size(373, 21);
            this.tblPaymentMethodRow.TabIndex = 3;

            this.lblPaymentMethodCaption.AutoSize = true;
            this.lblPaymentMethodCaption.Dock = DockStyle.Fill;
            this.lblPaymentMethodCaption.Font = new Font(
                "Segoe UI",
                9F);
            this.lblPaymentMethodCaption.Location = new Point(3, 0);
            this.lblPaymentMethodCaption.Name = "lblPaymentMethodCaption";
            this.lblPaymentMethodCaption.Size = new Size(199, 21);
            this.lblPaymentMethodCaption.TabIndex = 0;
            this.lblPaymentMethodCaption.Text = "Payment Method";
            this.lblPaymentMethodCaption.TextAlign =
                ContentAlignment.MiddleLeft;

            this.lblPaymentMethodValue.AutoSize = true;
            this.lblPaymentMethodValue.Dock = DockStyle.Fill;
            this.lblPaymentMethodValue.Font = new Font(
                "Segoe UI",
                9F,
                FontStyle.Bold);
            this.lblPaymentMethodValue.Location = new Point(208, 0);
            this.lblPaymentMethodValue.Name = "lblPaymentMethodValue";
            this.lblPaymentMethodValue.Size = new Size(162, 21);
            this.lblPaymentMethodValue.TabIndex = 1;
            this.lblPaymentMethodValue.Text = "Cash";
            this.lblPaymentMethodValue.TextAlign = ContentAlignment.MiddleRight;

            this.pnlPaymentSummaryHeader.Controls.Add(this.tblPaymentSummaryHeader);
            this.pnlPaymentSummaryHeader.Dock = DockStyle.Top;
            this.pnlPaymentSummaryHeader.Location = new Point(0, 0);
            this.pnlPaymentSummaryHeader.Name = "pnlPaymentSummaryHeader";
            this.pnlPaymentSummaryHeader.Size = new Size(379, 54);
            this.pnlPaymentSummaryHeader.TabIndex = 0;

            this.tblPaymentSummaryHeader.ColumnCount = 2;
            this.tblPaymentSummaryHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    50F));
            this.tblPaymentSummaryHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentSummaryHeader.Controls.Add(this.pnlPaymentSummaryHeaderIcon, 0, 0);
            this.tblPaymentSummaryHeader.Controls.Add(this.pnlPaymentSummaryHeaderTitle, 1, 0);
            this.tblPaymentSummaryHeader.Dock = DockStyle.Fill;
            this.tblPaymentSummaryHeader.Location = new Point(0, 0);
            this.tblPaymentSummaryHeader.Name = "tblPaymentSummaryHeader";
            this.tblPaymentSummaryHeader.RowCount = 1;
            this.tblPaymentSummaryHeader.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblPaymentSummaryHeader.Size = new Size(379, 54);
            this.tblPaymentSummaryHeader.TabIndex = 0;

            this.pnlPaymentSummaryHeaderIcon.Controls.Add(this.picPaymentSummaryHeaderIcon);
            this.pnlPaymentSummaryHeaderIcon.Dock = DockStyle.Fill;
            this.pnlPaymentSummaryHeaderIcon.Location = new Point(3, 3);
            this.pnlPaymentSummaryHeaderIcon.Name = "pnlPaymentSummaryHeaderIcon";
            this.pnlPaymentSummaryHeaderIcon.Size = new Size(44, 54);
            this.pnlPaymentSummaryHeaderIcon.TabIndex = 0;

            this.picPaymentSummaryHeaderIcon.Dock = DockStyle.Fill;
            this.picPaymentSummaryHeaderIcon.Image =
                ((Image)(resources.GetObject("picPaymentSummaryHeaderIcon.Image")));
            this.picPaymentSummaryHeaderIcon.Location = new Point(0, 0);
            this.picPaymentSummaryHeaderIcon.Name = "picPaymentSummaryHeaderIcon";
            this.picPaymentSummaryHeaderIcon.Size = new Size(44, 54);
            this.picPaymentSummaryHeaderIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picPaymentSummaryHeaderIcon.TabIndex = 0;
            this.picPaymentSummaryHeaderIcon.TabStop = false;

            this.pnlPaymentSummaryHeaderTitle.Controls.Add(this.lblPaymentSummaryHeader);
            this.pnlPaymentSummaryHeaderTitle.Dock = DockStyle.Fill;
            this.pnlPaymentSummaryHeaderTitle.Location = new Point(53, 3);
            this.pnlPaymentSummaryHeaderTitle.Name = "pnlPaymentSummaryHeaderTitle";
            this.pnlPaymentSummaryHeaderTitle.Size = new Size(323, 54);
            this.pnlPaymentSummaryHeaderTitle.TabIndex = 1;

            this.lblPaymentSummaryHeader.AutoSize = true;
            this.lblPaymentSummaryHeader.Font = new Font(
                "Segoe UI",
                11F,
                FontStyle.Bold);
            this.lblPaymentSummaryHeader.Location = new Point(3, 19);
            this.lblPaymentSummaryHeader.Name = "lblPaymentSummaryHeader";
            this.lblPaymentSummaryHeader.Size = new Size(143, 20);
            this.lblPaymentSummaryHeader.TabIndex = 0;
            this.lblPaymentSummaryHeader.Text = "Payment Summary";
            this.lblPaymentSummaryHeader.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlMpesaExpressCard.BackColor = Color.White;
            this.pnlMpesaExpressCard.Controls.Add(this.pnlMpesaExpressBody);
            this.pnlMpesaExpressCard.Controls.Add(this.pnlMpesaExpressHeader);
            this.pnlMpesaExpressCard.Dock = DockStyle.Fill;
            this.pnlMpesaExpressCard.Location = new Point(0, 185);
            this.pnlMpesaExpressCard.Margin = new Padding(0, 0, 0, 8);
            this.pnlMpesaExpressCard.Name = "pnlMpesaExpressCard";
            this.pnlMpesaExpressCard.Size = new Size(379, 277);
            this.pnlMpesaExpressCard.TabIndex = 1;

            this.pnlMpesaExpressBody.Controls.Add(this.tblMpesaExpressBody);
            this.pnlMpesaExpressBody.Dock = DockStyle.Fill;
            this.pnlMpesaExpressBody.Location = new Point(0, 54);
            this.pnlMpesaExpressBody.Name = "pnlMpesaExpressBody";
            this.pnlMpesaExpressBody.Size = new Size(379, 217);
            this.pnlMpesaExpressBody.TabIndex = 0;

            this.tblMpesaExpressBody.ColumnCount = 1;
            this.tblMpesaExpressBody.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblMpesaExpressBody.Controls.Add(this.pnlPhoneNumber, 0, 0);
            this.tblMpesaExpressBody.Controls.Add(this.pnlPushStatus, 0, 1);
            this.tblMpesaExpressBody.Controls.Add(this.pnlPushActions, 0, 2);
            this.tblMpesaExpressBody.Controls.Add(this.pnlPushInformation, 0, 3);
            this.tblMpesaExpressBody.Dock = DockStyle.Fill;
            this.tblMpesaExpressBody.Location = new Point(0, 0);
            this.tblMpesaExpressBody.Name = "tblMpesaExpressBody";
            this.tblMpesaExpressBody.RowCount = 4;
            this.tblMpesaExpressBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    58F));
            this.tblMpesaExpressBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    52F));
            this.tblMpesaExpressBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    62F));
            this.tblMpesaExpressBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblMpesaExpressBody.Size = new Size(379, 217);
            this.tblMpesaExpressBody.TabIndex = 0;

            this.pnlPhoneNumber.Controls.Add(this.tblPhoneNumber);
            this.pnlPhoneNumber.Dock = DockStyle.Fill;
            this.pnlPhoneNumber.Location = new Point(0, 0);
            this.pnlPhoneNumber.Margin = new Padding(0);
            this.pnlPhoneNumber.Name = "pnlPhoneNumber";
            this.pnlPhoneNumber.Size = new Size(379, 58);
            this.pnlPhoneNumber.TabIndex = 0;

            this.tblPhoneNumber.ColumnCount = 2;
            this.tblPhoneNumber.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    60F));
            this.tblPhoneNumber.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblPhoneNumber.Controls.Add(this.pnlMpesaLogo, 0, 0);
            this.tblPhoneNumber.Controls.Add(this.pnlPhoneDetails, 1, 0);
            this.tblPhoneNumber.Dock = DockStyle.Fill;
            this.tblPhoneNumber.Location = new Point(0, 0);
            this.tblPhoneNumber.Name = "tblPhoneNumber";
            this.tblPhoneNumber.RowCount = 1;
            this.tblPhoneNumber.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblPhoneNumber.Size = new Size(379, 58);
            this.tblPhoneNumber.TabIndex = 0;

            this.pnlMpesaLogo.Controls.Add(this.picMpesaLogo);
            this.pnlMpesaLogo.Dock = DockStyle.Fill;
            this.pnlMpesaLogo.Location = new Point(3, 3);
            this.pnlMpesaLogo.Name = "pnlMpesaLogo";
            this.pnlMpesaLogo.Size = new Size(54, 52);
            this.pnlMpesaLogo.TabIndex = 0;

            this.picMpesaLogo.Dock = DockStyle.Fill;
            this.picMpesaLogo.Image =
                ((Image)(resources.GetObject("picMpesaLogo.Image")));
            this.picMpesaLogo.Location = new Point(0, 0);
            this.picMpesaLogo.Name = "picMpesaLogo";
            this.picMpesaLogo.Size = new Size(54, 52);
            this.picMpesaLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picMpesaLogo.TabIndex = 0;
            this.picMpesaLogo.TabStop = false;

            this.pnlPhoneDetails.Controls.Add(this.tblPhoneDetails);
            this.pnlPhoneDetails.Dock = DockStyle.Fill;
            this.pnlPhoneDetails.Location = new Point(63, 3);
            this.pnlPhoneDetails.Name = "pnlPhoneDetails";
            this.pnlPhoneDetails.Size = new Size(313, 52);
            this.pnlPhoneDetails.TabIndex = 1;

            this.tblPhoneDetails.ColumnCount = 2;
            this.tblPhoneDetails.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    45F));
            this.tblPhoneDetails.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    55F));
            this.tblPhoneDetails.Controls.Add(this.lblPhoneNumberCaption, 0, 0);
            this.tblPhoneDetails.Controls.Add(this.lblPhoneNumberValue, 1, 0);
            this.tblPhoneDetails.Controls.Add(this.lblTransactionStatusCaption, 0, 1);
            this.tblPhoneDetails.Controls.Add(this.lblTransactionStatusValue, 1, 1);
            this.tblPhoneDetails.Dock = DockStyle.Fill;
            this.tblPhoneDetails.Location = new Point(0, 0);
            this.tblPhoneDetails.Name = "tblPhoneDetails";
            this.tblPhoneDetails.RowCount = 2;
            this.tblPhoneDetails.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    50F));
            this.tblPhoneDetails.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    50F));
            this.tblPhoneDetails.Size = new Size(313, 52);
            this.tblPhoneDetails.TabIndex = 0;

            this.lblPhoneNumberCaption.AutoSize = true;
            this.lblPhoneNumberCaption.Dock = DockStyle.Fill;
            this.lblPhoneNumberCaption.Location = new Point(3, 0);
            this.lblPhoneNumberCaption.Name = "lblPhoneNumberCaption";
            this.lblPhoneNumberCaption.Size = new Size(134, 26);
            this.lblPhoneNumberCaption.TabIndex = 0;
            this.lblPhoneNumberCaption.Text =
                "Phone Number";
            this.lblPhoneNumberCaption.TextAlign = ContentAlignment.MiddleLeft;

            this.lblPhoneNumberValue.AutoSize = true;
            this.lblPhoneNumberValue.Dock = DockStyle.Fill;
            this.lblPhoneNumberValue.Font = new Font(
                "Segoe UI",
                9F,
                FontStyle.Bold);
            this.lblPhoneNumberValue.Location = new Point(143, 0);
            this.lblPhoneNumberValue.Name = "lblPhoneNumberValue";
            this.lblPhoneNumberValue.Size = new Size(167, 26);
            this.lblPhoneNumberValue.TabIndex = 1;
            this.lblPhoneNumberValue.Text = "N/A";
            this.lblPhoneNumberValue.TextAlign = ContentAlignment.MiddleRight;

            this.lblTransactionStatusCaption.AutoSize = true;
            this.lblTransactionStatusCaption.Dock = DockStyle.Fill;
            this.lblTransactionStatusCaption.Location = new Point(3, 26);
            this.lblTransactionStatusCaption.Name = "lblTransactionStatusCaption";
            this.lblTransactionStatusCaption.Size = new Size(134, 26);
            this.lblTransactionStatusCaption.TabIndex = 2;
            this.lblTransactionStatusCaption.Text =
                "Transaction Status";
            this.lblTransactionStatusCaption.TextAlign =
                ContentAlignment.MiddleLeft;

            this.lblTransactionStatusValue.AutoSize = true;
            this.lblTransactionStatusValue.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblTransactionStatusValue.Dock = DockStyle.Fill;
            this.lblTransactionStatusValue.Font = new Font(
                "Segoe UI",
                9F,
                FontStyle.Bold);
            this.lblTransactionStatusValue.Location = new Point(143, 26);
            this.lblTransactionStatusValue.Name = "lblTransactionStatusValue";
            this.lblTransactionStatusValue.Size = new Size(167, 26);
            this.lblTransactionStatusValue.TabIndex = 3;
            this.lblTransactionStatusValue.Text = "IDLE";
            this.lblTransactionStatusValue.TextAlign =
                ContentAlignment.MiddleRight;

            this.pnlPushStatus.Controls.Add(this.tblPushStatus);
            this.pnlPushStatus.Dock = DockStyle.Fill;
            this.pnlPushStatus.Location = new Point(0, 58);
            this.pnlPushStatus.Margin = new Padding(0);
            this.pnlPushStatus.Name = "pnlPushStatus";
            this.pnlPushStatus.Size = new Size(379, 52);
            this.pnlPushStatus.TabIndex = 1;
            
            this.tblPushStatus.ColumnCount = 2;
            this.tblPushStatus.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    40F));
            this.tblPushStatus.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblPushStatus.Controls.Add(this.picPushStatus, 0, 0);
            this.tblPushStatus.Controls.Add(this.lblPushStatusTitle, 1, 0);
            this.tblPushStatus.Controls.Add(this.lblPushStatusMessage, 1, 1);
            this.tblPushStatus.Dock = DockStyle.Fill;
            this.tblPushStatus.Location = new Point(0, 0);
            this.tblPushStatus.Name = "tblPushStatus";
            this.tblPushStatus.RowCount = 2;
            this.tblPushStatus.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    50F));
            this.tblPushStatus.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    50F));
            this.tblPushStatus.Size = new Size(379, 52);
            this.tblPushStatus.TabIndex = 0;

            this.picPushStatus.Dock = DockStyle.Fill;
            this.picPushStatus.Image =
                ((Image)(resources.GetObject("picPushStatus.Image")));
            this.picPushStatus.Location = new Point(3, 3);
            this.picPushStatus.Name = "picPushStatus";
            this.picPushStatus.Size = new Size(34, 20);
            this.picPushStatus.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPushStatus.TabIndex = 0;
            this.picPushStatus.TabStop = false;

            this.lblPushStatusTitle.AutoSize = true;
            this.lblPushStatusTitle.Dock = DockStyle.Fill;
            this.lblPushStatusTitle.Font = new Font(
                "Segoe UI",
                9F,
                FontStyle.Bold);
            this.lblPushStatusTitle.Location = new Point(43, 0);
            this.lblPushStatusTitle.Name = "lblPushStatusTitle";
            this.lblPushStatusTitle.Size = new Size(333, 26);
            this.lblPushStatusTitle.TabIndex = 1;
            this.lblPushStatusTitle.Text = "Ready";
            this.lblPushStatusTitle.TextAlign =
                ContentAlignment.MiddleLeft;

            this.lblPushStatusMessage.AutoSize = true;
            this.lblPushStatusMessage.Dock = DockStyle.Fill;
            this.lblPushStatusMessage.Font = new Font(
                "Segoe UI",
                8.5F);
            this.lblPushStatusMessage.Location = new Point(43, 26);
            this.lblPushStatusMessage.Name = "lblPushStatusMessage";
            this.lblPushStatusMessage.Size = new Size(333, 26);
            this.lblPushStatusMessage.TabIndex = 2;
            this.lblPushStatusMessage.Text =
                "Waiting to send STK Push request.";
            this.lblPushStatusMessage.TextAlign =
                ContentAlignment.MiddleLeft;

            this.pnlPushActions.Controls.Add(this.tblPushActions);
            this.pnlPushActions.Dock = DockStyle.Fill;
            this.pnlPushActions.Location = new Point(0, 110);
            this.pnlPushActions.Margin = new Padding(0);
            this.pnlPushActions.Name = "pnlPushActions";
            this.pnlPushActions.Size = new Size(379, 62);
            this.pnlPushActions.TabIndex = 2;

            this.tblPushActions.BackColor = Color.PaleTurquoise;
            this.tblPushActions.ColumnCount = 2;
            this.tblPushActions.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    50F));
            this.tblPushActions.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    50F));
            this.tblPushActions.Controls.Add(this.btnSendPush, 0, 0);
            this.tblPushActions.Controls.Add(this.btnCancelPush, 1, 0);
            this.tblPushActions.Dock = DockStyle.Fill;
            this.tblPushActions.Location = new Point(0, 0);
            this.tblPushActions.Name = "tblPushActions";
            this.tblPushActions.RowCount = 1;
            this.tblPushActions.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblPushActions.Size = new Size(379, 62);
            this.tblPushActions.TabIndex = 0;

            this.btnSendPush.BackColor = Color.SeaGreen;
            this.btnSendPush.Dock = DockStyle.Fill;
            this.btnSendPush.Location = new Point(0, 8);
            this.btnSendPush.Margin = new Padding(
                0,
                8,
                6,
                8);
            this.btnSendPush.Name = "btnSendPush";
            this.btnSendPush.Size = new Size(183, 46);
            this.btnSendPush.TabIndex = 0;
            this.btnSendPush.Text = "Send STK Push";
            this.btnSendPush.UseVisualStyleBackColor = false;
            this.btnSendPush.Click +=
                (sender, e) => btnSendPush_Click(sender, e);

            this.btnCancelPush.BackColor = Color.RosyBrown;
            this.btnCancelPush.Dock = DockStyle.Fill;
            this.btnCancelPush.Location = new Point(195, 8);
            this.btnCancelPush.Margin = new Padding(
                6,
                8,
                0,
                8);
            this.btnCancelPush.Name = "btnCancelPush";
            this.btnCancelPush.Size = new Size(184, 46);
            this.btnCancelPush.TabIndex = 1;
            this.btnCancelPush.Text = "Cancel";
            this.btnCancelPush.UseVisualStyleBackColor = false;
            this.btnCancelPush.Click +=
                (sender, e) => btnCancelPush_Click(sender, e);

            this.pnlPushInformation.Controls.Add(this.lblPushInformation);
            this.pnlPushInformation.Dock = DockStyle.Fill;
            this.pnlPushInformation.Location = new Point(0, 172);
            this.pnlPushInformation.Margin = new Padding(0);
            this.pnlPushInformation.Name = "pnlPushInformation";
            this.pnlPushInformation.Padding = new Padding(
                8,
                4,
                8,
                4);
            this.pnlPushInformation.Size = new Size(379, 45);
            this.pnlPushInformation.TabIndex = 3;

            this.lblPushInformation.BackColor =
                Color.FromArgb(232, 247, 235);
            this.lblPushInformation.Dock = DockStyle.Fill;
            this.lblPushInformation.Location = new Point(8, 4);
            this.lblPushInformation.Name = "lblPushInformation";
            this.lblPushInformation.Size = new Size(363, 37);
            this.lblPushInformation.TabIndex = 0;
            this.lblPushInformation.Text =
                "Waiting to send STK Push request.";
            this.lblPushInformation.TextAlign =
                ContentAlignment.MiddleLeft;

            this.pnlMpesaExpressHeader.Controls.Add(this.tblMpesaExpressHeader);
            this.pnlMpesaExpressHeader.Dock = DockStyle.Top;
            this.pnlMpesaExpressHeader.Location = new Point(0, 0);
            this.pnlMpesaExpressHeader.Name = "pnlMpesaExpressHeader";
            this.pnlMpesaExpressHeader.Size = new Size(379, 54);
            this.pnlMpesaExpressHeader.TabIndex = 1;

            this.tblMpesaExpressHeader.ColumnCount = 2;
            this.tblMpesaExpressHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    50F));
            this.tblMpesaExpressHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblMpesaExpressHeader.Controls.Add(this.pnlMpesaExpressHeaderIcon, 0, 0);
            this.tblMpesaExpressHeader.Controls.Add(this.pnlMpesaExpressHeaderTitle, 1, 0);
            this.tblMpesaExpressHeader.Dock = DockStyle.Fill;
            this.tblMpesaExpressHeader.Location = new Point(0, 0);
            this.tblMpesaExpressHeader.Name = "tblMpesaExpressHeader";
            this.tblMpesaExpressHeader.RowCount = 1;
            this.tblMpesaExpressHeader.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblMpesaExpressHeader.Size = new Size(379, 54);
            this.tblMpesaExpressHeader.TabIndex = 0;

            this.pnlMpesaExpressHeaderIcon.Controls.Add(this.picMpesaExpressHeaderIcon);
            this.pnlMpesaExpressHeaderIcon.Dock = DockStyle.Fill;
            this.pnlMpesaExpressHeaderIcon.Location = new Point(3, 3);
            this.pnlMpesaExpressHeaderIcon.Name = "pnlMpesaExpressHeaderIcon";
            this.pnlMpesaExpressHeaderIcon.Size = new Size(44, 54);
            this.pnlMpesaExpressHeaderIcon.TabIndex = 0;

            this.picMpesaExpressHeaderIcon.Dock = DockStyle.Fill;
            this.picMpesaExpressHeaderIcon.Image =
                ((Image)(resources.GetObject("picMpesaExpressHeaderIcon.Image")));
            this.picMpesaExpressHeaderIcon.Location = new Point(0, 0);
            this.picMpesaExpressHeaderIcon.Name = "picMpesaExpressHeaderIcon";
            this.picMpesaExpressHeaderIcon.Size = new Size(44, 54);
            this.picMpesaExpressHeaderIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picMpesaExpressHeaderIcon.TabIndex = 0;
            this.picMpesaExpressHeaderIcon.TabStop = false;

            this.pnlMpesaExpressHeaderTitle.Controls.Add(this.lblMpesaExpressHeader);
            this.pnlMpesaExpressHeaderTitle.Dock = DockStyle.Fill;
            this.pnlMpesaExpressHeaderTitle.Location = new Point(53, 3);
            this.pnlMpesaExpressHeaderTitle.Name = "pnlMpesaExpressHeaderTitle";
            this.pnlMpesaExpressHeaderTitle.Size = new Size(323, 54);
            this.pnlMpesaExpressHeaderTitle.TabIndex = 1;

            this.lblMpesaExpressHeader.AutoSize = true;
            this.lblMpesaExpressHeader.Font = new Font(
                "Segoe UI",
                11F,
                FontStyle.Bold);
            this.lblMpesaExpressHeader.Location = new Point(3, 18);
            this.lblMpesaExpressHeader.Name = "lblMpesaExpressHeader";
            this.lblMpesaExpressHeader.Size = new Size(122, 20);
            this.lblMpesaExpressHeader.TabIndex = 0;
            this.lblMpesaExpressHeader.Text = "M-PESA Express";
            this.lblMpesaExpressHeader.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlAdditionalInformationCard.BackColor = Color.White;
            this.pnlAdditionalInformationCard.Controls.Add(this.pnlAdditionalInformationBody);
            this.pnlAdditionalInformationCard.Controls.Add(this.pnlAdditionalInformationHeader);
            this.pnlAdditionalInformationCard.Dock = DockStyle.Fill;
            this.pnlAdditionalInformationCard.Location = new Point(0, 470);
            this.pnlAdditionalInformationCard.Margin = new Padding(0);
            this.pnlAdditionalInformationCard.Name = "pnlAdditionalInformationCard";
            this.pnlAdditionalInformationCard.Size = new Size(379, 165);
            this.pnlAdditionalInformationCard.TabIndex = 2;

            this.pnlAdditionalInformationBody.BackColor = Color.White;
            this.pnlAdditionalInformationBody.Controls.Add(this.tblAdditionalInformationBody);
            this.pnlAdditionalInformationBody.Dock = DockStyle.Fill;
            this.pnlAdditionalInformationBody.Enabled = false;
            this.pnlAdditionalInformationBody.Location = new Point(0, 54);
            this.pnlAdditionalInformationBody.Name = "pnlAdditionalInformationBody";
            this.pnlAdditionalInformationBody.Size = new Size(379, 111);
            this.pnlAdditionalInformationBody.TabIndex = 0;

            this.tblAdditionalInformationBody.ColumnCount = 2;
            this.tblAdditionalInformationBody.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    42F));
            this.tblAdditionalInformationBody.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    58F));
            this.tblAdditionalInformationBody.Controls.Add(this.pnlDueDate, 0, 0);
            this.tblAdditionalInformationBody.Controls.Add(this.pnlNotes, 1, 0);
            this.tblAdditionalInformationBody.Dock = DockStyle.Fill;
            this.tblAdditionalInformationBody.Location = new Point(0, 0);
            this.tblAdditionalInformationBody.Name = "tblAdditionalInformationBody";
            this.tblAdditionalInformationBody.RowCount = 1;
            this.tblAdditionalInformationBody.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblAdditionalInformationBody.Size = new Size(379, 111);
            this.tblAdditionalInformationBody.TabIndex = 0;

            this.pnlDueDate.Controls.Add(this.tblDueDate);
            this.pnlDueDate.Dock = DockStyle.Fill;
            this.pnlDueDate.Location = new Point(0, 0);
            this.pnlDueDate.Margin = new Padding(0);
            this.pnlDueDate.Name = "pnlDueDate";
            this.pnlDueDate.Size = new Size(159, 111);
            this.pnlDueDate.TabIndex = 0;

            this.tblDueDate.ColumnCount = 1;
            this.tblDueDate.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblDueDate.Controls.Add(this.lblDueDate, 0, 0);
            this.tblDueDate.Controls.Add(this.dtpDueDate, 0, 1);
            this.tblDueDate.Dock = DockStyle.Fill;
            this.tblDueDate.Location = new Point(0, 0);
            this.tblDueDate.Margin = new Padding(0);
            this.tblDueDate.Name = "tblDueDate";
            this.tblDueDate.RowCount = 2;
            this.tblDueDate.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    22F));
            this.tblDueDate.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblDueDate.Size = new Size(159, 111);
            this.tblDueDate.TabIndex = 0;

            this.lblDueDate.Dock = DockStyle.Fill;
            this.lblDueDate.Location = new Point(3, 0);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new Size(153, 22);
            this.lblDueDate.TabIndex = 0;
            this.lblDueDate.Text = "Due Date";
            this.lblDueDate.TextAlign = ContentAlignment.MiddleLeft;

            this.dtpDueDate.Dock = DockStyle.Fill;
            this.dtpDueDate.Format = DateTimePickerFormat.Short;
            this.dtpDueDate.Location = new Point(3, 25);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new Size(153, 23);
            this.dtpDueDate.TabIndex = 1;

            this.pnlNotes.Controls.Add(this.tblNotes);
            this.pnlNotes.Dock = DockStyle.Fill;
            this.pnlNotes.Location = new Point(159, 0);
            this.pnlNotes.Margin = new Padding(0);
            this.pnlNotes.Name = "pnlNotes";
            this.pnlNotes.Size = new Size(220, 111);
            this.pnlNotes.TabIndex = 1;

            this.tblNotes.ColumnCount = 1;
            this.tblNotes.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblNotes.Controls.Add(this.lblNotes, 0, 0);
            this.tblNotes.Controls.Add(this.txtNotes, 0, 1);
            this.tblNotes.Dock = DockStyle.Fill;
            this.tblNotes.Location = new Point(0, 0);
            this.tblNotes.Margin = new Padding(0);
            this.tblNotes.Name = "tblNotes";
            this.tblNotes.RowCount = 2;
            this.tblNotes.RowStyles.Add(
                new RowStyle(
                    SizeType.Absolute,
                    22F));
            this.tblNotes.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblNotes.Size = new Size(220, 111);
            this.tblNotes.TabIndex = 0;

            this.lblNotes.Dock = DockStyle.Fill;
            this.lblNotes.Location = new Point(3, 0);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new Size(214, 22);
            this.lblNotes.TabIndex = 0;
            this.lblNotes.Text = "Notes";

            this.txtNotes.Location = new Point(3, 25);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = ScrollBars.Vertical;
            this.txtNotes.Size = new Size(214, 64);
            this.txtNotes.TabIndex = 1;

            this.pnlAdditionalInformationHeader.Controls.Add(this.tblAdditionalInformationHeader);
            this.pnlAdditionalInformationHeader.Dock = DockStyle.Top;
            this.pnlAdditionalInformationHeader.Location = new Point(0, 0);
            this.pnlAdditionalInformationHeader.Name = "pnlAdditionalInformationHeader";
            this.pnlAdditionalInformationHeader.Size = new Size(379, 54);
            this.pnlAdditionalInformationHeader.TabIndex = 1;

            this.tblAdditionalInformationHeader.ColumnCount = 2;
            this.tblAdditionalInformationHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    50F));
            this.tblAdditionalInformationHeader.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblAdditionalInformationHeader.Controls.Add(pnlAdditionalInformationHeaderIcon, 0, 0);
            this.tblAdditionalInformationHeader.Controls.Add(pnlAdditionalInformationHeaderTitle, 1, 0);
            this.tblAdditionalInformationHeader.Location = new Point(0, 0);
            this.tblAdditionalInformationHeader.Name = "tblAdditionalInformationHeader";
            this.tblAdditionalInformationHeader.RowCount = 1;
            this.tblAdditionalInformationHeader.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    50F));
            this.tblAdditionalInformationHeader.Size = new Size(379, 40);
            this.tblAdditionalInformationHeader.TabIndex = 0;

            this.pnlAdditionalInformationHeaderIcon.Controls.Add(this.picAdditionalInformationHeaderIcon);
            this.pnlAdditionalInformationHeaderIcon.Dock = DockStyle.Fill;
            this.pnlAdditionalInformationHeaderIcon.Location = new Point(3, 3);
            this.pnlAdditionalInformationHeaderIcon.Name = "pnlAdditionalInformationHeaderIcon";
            this.pnlAdditionalInformationHeaderIcon.Size = new Size(44, 34);
            this.pnlAdditionalInformationHeaderIcon.TabIndex = 0;

            this.picAdditionalInformationHeaderIcon.Dock = DockStyle.Fill;
            this.picAdditionalInformationHeaderIcon.Image =
                ((Image)(resources.GetObject("picAdditionalInformationHeaderIcon.Image")));
            this.picAdditionalInformationHeaderIcon.Location = new Point(0, 0);
            this.picAdditionalInformationHeaderIcon.Name = "picAdditionalInformationHeaderIcon";
            this.picAdditionalInformationHeaderIcon.Size = new Size(44, 34);
            this.picAdditionalInformationHeaderIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picAdditionalInformationHeaderIcon.TabIndex = 0;
            this.picAdditionalInformationHeaderIcon.TabStop = false;

            this.pnlAdditionalInformationHeaderTitle.Controls.Add(this.lblAdditionalInformationHeader);
            this.pnlAdditionalInformationHeaderTitle.Location = new Point(53, 3);
            this.pnlAdditionalInformationHeaderTitle.Name = "pnlAdditionalInformationHeaderTitle";
            this.pnlAdditionalInformationHeaderTitle.Size = new Size(323, 34);
            this.pnlAdditionalInformationHeaderTitle.TabIndex = 0;

            this.lblAdditionalInformationHeader.AutoSize = true;
            this.lblAdditionalInformationHeader.Font = new Font(
                "Segoe UI",
                11F,
                FontStyle.Bold);
            this.lblAdditionalInformationHeader.Location = new Point(4, 6);
            this.lblAdditionalInformationHeader.Name = "lblAdditionalInformationHeader";
            this.lblAdditionalInformationHeader.Size = new Size(252, 20);
            this.lblAdditionalInformationHeader.TabIndex = 0;
            this.lblAdditionalInformationHeader.Text =
                "Partial Sale Additional Information";
            this.lblAdditionalInformationHeader.TextAlign =
                ContentAlignment.MiddleLeft;

            this.pnlFooter.BackColor = Color.White;
            this.pnlFooter.Controls.Add(this.tblFooter);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 702);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Padding = new Padding(
                15,
                8,
                15,
                8);
            this.pnlFooter.Size = new Size(1280, 58);
            this.pnlFooter.TabIndex = 1;

            this.tblFooter.ColumnCount = 2;
            this.tblFooter.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    100F));
            this.tblFooter.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Absolute,
                    360F));
            this.tblFooter.Controls.Add(this.pnlFooterLeft, 0, 0);
            this.tblFooter.Controls.Add(this.pnlFooterRight, 1, 0);
            this.tblFooter.Dock = DockStyle.Fill;
            this.tblFooter.Location = new Point(15, 8);
            this.tblFooter.Margin = new Padding(0);
            this.tblFooter.Name = "tblFooter";
            this.tblFooter.RowCount = 1;
            this.tblFooter.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblFooter.Size = new Size(1250, 42);
            this.tblFooter.TabIndex = 0;

            this.pnlFooterLeft.Dock = DockStyle.Fill;
            this.pnlFooterLeft.Location = new Point(3, 3);
            this.pnlFooterLeft.Name = "pnlFooterLeft";
            this.pnlFooterLeft.Size = new Size(884, 36);
            this.pnlFooterLeft.TabIndex = 0;

            this.pnlFooterRight.Controls.Add(this.tblFooterButtons);
            this.pnlFooterRight.Dock = DockStyle.Fill;
            this.pnlFooterRight.Location = new Point(893, 3);
            this.pnlFooterRight.Name = "pnlFooterRight";
            this.pnlFooterRight.Size = new Size(354, 36);
            this.pnlFooterRight.TabIndex = 1;

            this.tblFooterButtons.ColumnCount = 2;
            this.tblFooterButtons.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    38F));
            this.tblFooterButtons.ColumnStyles.Add(
                new ColumnStyle(
                    SizeType.Percent,
                    62F));
            this.tblFooterButtons.Controls.Add(this.btnCancelSale, 0, 0);
            this.tblFooterButtons.Controls.Add(this.btnCompleteSale, 1, 0);
            this.tblFooterButtons.Dock = DockStyle.Fill;
            this.tblFooterButtons.Location = new Point(0, 0);
            this.tblFooterButtons.Margin = new Padding(0);
            this.tblFooterButtons.Name = "tblFooterButtons";
            this.tblFooterButtons.RowCount = 1;
            this.tblFooterButtons.RowStyles.Add(
                new RowStyle(
                    SizeType.Percent,
                    100F));
            this.tblFooterButtons.Size = new Size(354, 36);
            this.tblFooterButtons.TabIndex = 0;

            this.btnCancelSale.BackColor = Color.RosyBrown;
            this.btnCancelSale.Dock = DockStyle.Fill;
            this.btnCancelSale.Location = new Point(0, 2);
            this.btnCancelSale.Margin = new Padding(
                0,
                2,
                6,
                2);
            this.btnCancelSale.Name = "btnCancelSale";
            this.btnCancelSale.Size = new Size(128, 32);
            this.btnCancelSale.TabIndex = 0;
            this.btnCancelSale.Text = "Cancel Sale";
            this.btnCancelSale.UseVisualStyleBackColor = false;
            this.btnCancelSale.Click +=
                (sender, e) => btnCancelSale_Click(sender, e);

            this.btnCompleteSale.BackColor = Color.LightSeaGreen;
            this.btnCompleteSale.Dock = DockStyle.Fill;
            this.btnCompleteSale.Location = new Point(140, 2);
            this.btnCompleteSale.Margin = new Padding(
                6,
                2,
                0,
                2);
            this.btnCompleteSale.Name = "btnCompleteSale";
            this.btnCompleteSale.Size = new Size(214, 32);
            this.btnCompleteSale.TabIndex = 1;
            this.btnCompleteSale.Text = "Complete Sale";
            this.btnCompleteSale.UseVisualStyleBackColor = false;
            this.btnCompleteSale.Click +=
                (sender, e) => btnCompleteSale_Click(sender, e);

            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleTurquoise;
            this.ClientSize = new Size(1280, 760);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.MinimumSize = new Size(1000, 700);
            this.Name = "CheckoutPaymentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Checkout";
            this.pnlHeader.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.pnlHeaderLeft.ResumeLayout(false);
            this.tblHeaderLeft.ResumeLayout(false);
            this.pnlHeaderIcon.ResumeLayout(false);
            this.picHeaderIcon.EndInit();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlHeaderRight.ResumeLayout(false);
            this.tblHeaderRight.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.tblMainContent.ResumeLayout(false);
            this.pnlLeftColumn.ResumeLayout(false);
            this.tblLeftColumn.ResumeLayout(false);
            this.pnlCustomerCard.ResumeLayout(false);
            this.pnlCustomerBody.ResumeLayout(false);
            this.pnlCustomerProfile.ResumeLayout(false);
            this.tblCustomerProfile.ResumeLayout(false);
            this.pnlAvatar.ResumeLayout(false);
            this.picCustomerAvatar.EndInit();
            this.pnlCustomerInfo.ResumeLayout(false);
            this.tblCustomerInfo.ResumeLayout(false);
            this.pnlCustomerName.ResumeLayout(false);
            this.pnlCustomerName.PerformLayout();
            this.pnlCustomerPhone.ResumeLayout(false);
            this.pnlCustomerPhone.PerformLayout();
            this.pnlCustomerStatus.ResumeLayout(false);
            this.pnlCustomerStatus.PerformLayout();
            this.pnlCustomerHeader.ResumeLayout(false);
            this.tblCustomerHeader.ResumeLayout(false);
            this.pnlCustomerHeaderIcon.ResumeLayout(false);
            this.picCustomerHeaderIcon.EndInit();
            this.pnlCustomerHeaderTitle.ResumeLayout(false);
            this.pnlCustomerHeaderTitle.PerformLayout();
            this.pnlCustomerHeaderAction.ResumeLayout(false);
            this.pnlSaleSummaryCard.ResumeLayout(false);
            this.pnlSaleSummaryBody.ResumeLayout(false);
            this.tblSaleSummaryBody.ResumeLayout(false);
            this.dgvSaleItems.EndInit();
            this.tblSubtotalRow.ResumeLayout(false);
            this.tblSubtotalRow.PerformLayout();
            this.tblDiscountRow.ResumeLayout(false);
            this.tblDiscountRow.PerformLayout();
            this.tblGrandTotalRow.ResumeLayout(false);
            this.pnlSaleSummaryHeader.ResumeLayout(false);
            this.tblSaleSummaryHeader.ResumeLayout(false);
            this.pnlSaleSummaryHeaderIcon.ResumeLayout(false);
            this.picSaleSummaryHeaderIcon.EndInit();
            this.pnlSaleSummaryHeaderTitle.ResumeLayout(false);
            this.pnlSaleSummaryHeaderTitle.PerformLayout();
            this.pnlCenterColumn.ResumeLayout(false);
            this.pnlPaymentCard.ResumeLayout(false);
            this.pnlPaymentBody.ResumeLayout(false);
            this.tblPaymentBody.ResumeLayout(false);
            this.pnlPaymentMethods.ResumeLayout(false);
            this.pnlPaymentMethodsBody.ResumeLayout(false);
            this.tblPaymentMethods.ResumeLayout(false);
            this.pnlCashMethod.ResumeLayout(false);
            this.tblCashMethod.ResumeLayout(false);
            this.picCashMethod.EndInit();
            this.pnlMpesaMethod.ResumeLayout(false);
            this.tblMpesaMethod.ResumeLayout(false);
            this.picMpesaMethod.EndInit();
            this.pnlMixedMethod.ResumeLayout(false);
            this.tblMixedMethod.ResumeLayout(false);
            this.picMixedMethod.EndInit();
            this.pnlPaymentMethodsHeader.ResumeLayout(false);
            this.pnlPaymentMethodsHeader.PerformLayout();
            this.pnlAmountEntry.ResumeLayout(false);
            this.pnlAmountEntryBody.ResumeLayout(false);
            this.pnlCashEntry.ResumeLayout(false);
            this.tblCashEntry.ResumeLayout(false);
            this.tblAmountRow.ResumeLayout(false);
            this.pnlCashAmount.ResumeLayout(false);
            this.pnlCashAmount.PerformLayout();
            this.pnlMpesaAmount.ResumeLayout(false);
            this.pnlMpesaAmount.PerformLayout();
            this.pnlReferenceRow.ResumeLayout(false);
            this.pnlReferenceRow.PerformLayout();
            this.pnlChangePanel.ResumeLayout(false);
            this.tblChangePanel.ResumeLayout(false);
            this.pnlInformationRow.ResumeLayout(false);
            this.picInformation.EndInit();
            this.pnlAmountEntryHeader.ResumeLayout(false);
            this.pnlAmountEntryHeader.PerformLayout();
            this.pnlPaymentHeader.ResumeLayout(false);
            this.tblPaymentHeader.ResumeLayout(false);
            this.pnlPaymentHeaderIcon.ResumeLayout(false);
            this.picPaymentHeaderIcon.EndInit();
            this.pnlPaymentHeaderTitle.ResumeLayout(false);
            this.pnlPaymentHeaderTitle.PerformLayout();
            this.pnlRightColumn.ResumeLayout(false);
            this.tblRightColumn.ResumeLayout(false);
            this.pnlPaymentSummaryCard.ResumeLayout(false);
            this.pnlPaymentSummaryBody.ResumeLayout(false);
            this.tblPaymentSummaryBody.ResumeLayout(false);
            this.tblBalanceRow.ResumeLayout(false);
            this.tblBalanceRow.PerformLayout();
            this.tblAmountPaidRow.ResumeLayout(false);
            this.tblAmountPaidRow.PerformLayout();
            this.tblSaleStatusRow.ResumeLayout(false);
            this.tblSaleStatusRow.PerformLayout();
            this.tblPaymentMethodRow.ResumeLayout(false);
            this.tblPaymentMethodRow.PerformLayout();
            this.pnlPaymentSummaryHeader.ResumeLayout(false);
            this.tblPaymentSummaryHeader.ResumeLayout(false);
            this.pnlPaymentSummaryHeaderIcon.ResumeLayout(false);
            this.picPaymentSummaryHeaderIcon.EndInit();
            this.pnlPaymentSummaryHeaderTitle.ResumeLayout(false);
            this.pnlPaymentSummaryHeaderTitle.PerformLayout();
            this.pnlMpesaExpressCard.ResumeLayout(false);
            this.pnlMpesaExpressBody.ResumeLayout(false);
            this.tblMpesaExpressBody.ResumeLayout(false);
            this.pnlPhoneNumber.ResumeLayout(false);
            this.tblPhoneNumber.ResumeLayout(false);
            this.pnlMpesaLogo.ResumeLayout(false);
            this.picMpesaLogo.EndInit();
            this.pnlPhoneDetails.ResumeLayout(false);
            this.tblPhoneDetails.ResumeLayout(false);
            this.tblPhoneDetails.PerformLayout();
            this.pnlPushStatus.ResumeLayout(false);
            this.tblPushStatus.ResumeLayout(false);
            this.tblPushStatus.PerformLayout();
            this.picPushStatus.EndInit();
            this.pnlPushActions.ResumeLayout(false);
            this.tblPushActions.ResumeLayout(false);
            this.pnlPushInformation.ResumeLayout(false);
            this.pnlMpesaExpressHeader.ResumeLayout(false);
            this.tblMpesaExpressHeader.ResumeLayout(false);
            this.pnlMpesaExpressHeaderIcon.ResumeLayout(false);
            this.picMpesaExpressHeaderIcon.EndInit();
            this.pnlMpesaExpressHeaderTitle.ResumeLayout(false);
            this.pnlMpesaExpressHeaderTitle.PerformLayout();
            this.pnlAdditionalInformationCard.ResumeLayout(false);
            this.pnlAdditionalInformationBody.ResumeLayout(false);
            this.tblAdditionalInformationBody.ResumeLayout(false);
            this.pnlDueDate.ResumeLayout(false);
            this.tblDueDate.ResumeLayout(false);
            this.pnlNotes.ResumeLayout(false);
            this.tblNotes.ResumeLayout(false);
            this.tblNotes.PerformLayout();
            this.pnlAdditionalInformationHeader.ResumeLayout(false);
            this.tblAdditionalInformationHeader.ResumeLayout(false);
            this.pnlAdditionalInformationHeaderIcon.ResumeLayout(false);
            this.picAdditionalInformationHeaderIcon.EndInit();
            this.pnlAdditionalInformationHeaderTitle.ResumeLayout(false);
            this.pnlAdditionalInformationHeaderTitle.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.tblFooter.ResumeLayout(false);
            this.pnlFooterRight.ResumeLayout(false);
            this.tblFooterButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
