namespace Core {
    using System;

    using System.ComponentModel;

    using System.Drawing;

    using System.Windows.Forms;

            public partial class OrderForm : System.Windows.Forms.Form {

        private void BuildLayout() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderForm));
            this.mainTabs = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelStreet = new System.Windows.Forms.Panel();
            this.labelStreetNumber = new System.Windows.Forms.Label();
            this.labelStreet = new System.Windows.Forms.Label();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.textLogoPath = new System.Windows.Forms.TextBox();
            this.labelLogoPath = new System.Windows.Forms.Label();
            this.panelZip = new System.Windows.Forms.Panel();
            this.listRecent = new System.Windows.Forms.ListBox();
            this.labelZip = new System.Windows.Forms.Label();
            this.tabPageContact = new System.Windows.Forms.TabPage();
            this.tableLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.panelCustomerEmail = new System.Windows.Forms.Panel();
            this.textCustomerEmail = new System.Windows.Forms.TextBox();
            this.labelCustomerEmail = new System.Windows.Forms.Label();
            this.panelCustomerPhone = new System.Windows.Forms.Panel();
            this.pictureHeader = new System.Windows.Forms.PictureBox();
            this.linkDownloadGuide = new System.Windows.Forms.LinkLabel();
            this.linkVideo = new System.Windows.Forms.LinkLabel();
            this.textCustomerPhone = new System.Windows.Forms.TextBox();
            this.labelCustomerPhone = new System.Windows.Forms.Label();
            this.panelCustomerName = new System.Windows.Forms.Panel();
            this.linkRemoteSupport = new System.Windows.Forms.LinkLabel();
            this.pictureFooter = new System.Windows.Forms.PictureBox();
            this.textCustomerName = new System.Windows.Forms.TextBox();
            this.labelCustomerName = new System.Windows.Forms.Label();
            this.tabPageInvoice = new System.Windows.Forms.TabPage();
            this.tableLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.panelCity = new System.Windows.Forms.Panel();
            this.textCity = new System.Windows.Forms.TextBox();
            this.labelCity = new System.Windows.Forms.Label();
            this.panelCatalogHost = new System.Windows.Forms.Panel();
            this.tabPageShipping = new System.Windows.Forms.TabPage();
            this.RowLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelVatId = new System.Windows.Forms.Panel();
            this.textVatId = new System.Windows.Forms.TextBox();
            this.labelVatId = new System.Windows.Forms.Label();
            this.LockedPanel = new System.Windows.Forms.Panel();
            this.SurnameBox = new System.Windows.Forms.TextBox();
            this.labelCatalogPrice = new System.Windows.Forms.Label();
            this.FirstNameBox = new System.Windows.Forms.TextBox();
            this.labelCatalogQuantity = new System.Windows.Forms.Label();
            this.TitleBox = new System.Windows.Forms.TextBox();
            this.labelCatalogUnit = new System.Windows.Forms.Label();
            this.EmailBox = new System.Windows.Forms.TextBox();
            this.LicenseKeyBox = new System.Windows.Forms.TextBox();
            this.labelPaymentTerms = new System.Windows.Forms.Label();
            this.labelPaymentStatus = new System.Windows.Forms.Label();
            this.CityBox = new System.Windows.Forms.TextBox();
            this.buttonPayment = new System.Windows.Forms.Button();
            this.ContactPersonBox = new System.Windows.Forms.TextBox();
            this.textBillingNote = new System.Windows.Forms.TextBox();
            this.CompanyBox = new System.Windows.Forms.TextBox();
            this.PostalCodeBox = new System.Windows.Forms.TextBox();
            this.textPaymentRef = new System.Windows.Forms.TextBox();
            this.labelDeliveryDate = new System.Windows.Forms.Label();
            this.labelPaymentRef = new System.Windows.Forms.Label();
            this.labelDeliveryTime = new System.Windows.Forms.Label();
            this.buttonPaymentDetails = new System.Windows.Forms.Button();
            this.labelDeliveryNote = new System.Windows.Forms.Label();
            this.labelPaymentDue = new System.Windows.Forms.Label();
            this.HouseNumberBox = new System.Windows.Forms.TextBox();
            this.StreetBox = new System.Windows.Forms.TextBox();
            this.textPaymentDue = new System.Windows.Forms.TextBox();
            this.labelPriceNet = new System.Windows.Forms.Label();
            this.labelPaymentAmount = new System.Windows.Forms.Label();
            this.labelPriceGross = new System.Windows.Forms.Label();
            this.textPaymentMethod = new System.Windows.Forms.TextBox();
            this.labelPaymentMethod = new System.Windows.Forms.Label();
            this.labelShipNote = new System.Windows.Forms.Label();
            this.labelShipDate = new System.Windows.Forms.Label();
            this.ActivePanel = new System.Windows.Forms.Panel();
            this.CommissionBox = new System.Windows.Forms.TextBox();
            this.buttonAddressLookup = new System.Windows.Forms.Button();
            this.textCompany = new System.Windows.Forms.TextBox();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelCatalogTitle = new System.Windows.Forms.Label();
            this.ActiveDetailsPanel = new System.Windows.Forms.Panel();
            this.OfferEmailBox = new System.Windows.Forms.TextBox();
            this.SurnameDisplayBox = new System.Windows.Forms.TextBox();
            this.labelCatalogSearch = new System.Windows.Forms.Label();
            this.FirstNameDisplayBox = new System.Windows.Forms.TextBox();
            this.labelCatalogFilter = new System.Windows.Forms.Label();
            this.TitleDisplayBox = new System.Windows.Forms.TextBox();
            this.labelCatalogCode = new System.Windows.Forms.Label();
            this.CompanyDisplayBox = new System.Windows.Forms.TextBox();
            this.textAccountType = new System.Windows.Forms.TextBox();
            this.buttonAccountCheck = new System.Windows.Forms.Button();
            this.labelPaymentCurrency = new System.Windows.Forms.Label();
            this.CityDisplayBox = new System.Windows.Forms.TextBox();
            this.ContactDisplayBox = new System.Windows.Forms.TextBox();
            this.PostalDisplayBox = new System.Windows.Forms.TextBox();
            this.labelPaymentBank = new System.Windows.Forms.Label();
            this.labelIban = new System.Windows.Forms.Label();
            this.labelBic = new System.Windows.Forms.Label();
            this.HouseNumberDisplayBox = new System.Windows.Forms.TextBox();
            this.StreetDisplayBox = new System.Windows.Forms.TextBox();
            this.labelAccountHolder = new System.Windows.Forms.Label();
            this.labelAccountNote = new System.Windows.Forms.Label();
            this.labelAccountNumber = new System.Windows.Forms.Label();
            this.labelAccountType = new System.Windows.Forms.Label();
            this.DeliveryTermBox = new System.Windows.Forms.ComboBox();
            this.labelPriceTax = new System.Windows.Forms.Label();
            this.labelBillingFee = new System.Windows.Forms.Label();
            this.textBillingFee = new System.Windows.Forms.TextBox();
            this.DeliveryPanel = new System.Windows.Forms.Panel();
            this.DeliveryCountryBox = new System.Windows.Forms.ComboBox();
            this.DeliveryTitleBox = new System.Windows.Forms.TextBox();
            this.DeliveryAddressLine1Box = new System.Windows.Forms.TextBox();
            this.DeliveryCompanyBox = new System.Windows.Forms.TextBox();
            this.DeliveryPhoneBox = new System.Windows.Forms.TextBox();
            this.DeliverySurnameBox = new System.Windows.Forms.TextBox();
            this.DeliveryStreetBox = new System.Windows.Forms.TextBox();
            this.DeliveryPostalCodeBox = new System.Windows.Forms.TextBox();
            this.DeliveryFirstNameBox = new System.Windows.Forms.TextBox();
            this.DeliveryHouseNumberBox = new System.Windows.Forms.TextBox();
            this.DeliveryCityBox = new System.Windows.Forms.TextBox();
            this.DeliveryAddressExtraBox = new System.Windows.Forms.TextBox();
            this.buttonShipCopy = new System.Windows.Forms.Button();
            this.buttonShipClear = new System.Windows.Forms.Button();
            this.labelShipName = new System.Windows.Forms.Label();
            this.labelShipSurname = new System.Windows.Forms.Label();
            this.labelShipStreet = new System.Windows.Forms.Label();
            this.labelShipHouseNo = new System.Windows.Forms.Label();
            this.labelShipZipCode = new System.Windows.Forms.Label();
            this.labelShipCity = new System.Windows.Forms.Label();
            this.labelShipPhone = new System.Windows.Forms.Label();
            this.labelShipCompany = new System.Windows.Forms.Label();
            this.labelShipCountry = new System.Windows.Forms.Label();
            this.labelShipEmail = new System.Windows.Forms.Label();
            this.labelShipRegion = new System.Windows.Forms.Label();
            this.labelShipFax = new System.Windows.Forms.Label();
            this.labelShipMobile = new System.Windows.Forms.Label();
            this.labelShipTitle = new System.Windows.Forms.Label();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.tableLayoutHeader = new System.Windows.Forms.TableLayoutPanel();
            this.panelNotes = new System.Windows.Forms.Panel();
            this.textNotes = new System.Windows.Forms.TextBox();
            this.labelNotes = new System.Windows.Forms.Label();
            this.panelReference = new System.Windows.Forms.Panel();
            this.buttonRecentClear = new System.Windows.Forms.Button();
            this.buttonCatalogAdd = new System.Windows.Forms.Button();
            this.buttonCatalogRemove = new System.Windows.Forms.Button();
            this.labelSummary = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.ProjectTemplateList = new System.Windows.Forms.ListBox();
            this.StandardTemplateList = new System.Windows.Forms.ListBox();
            this.textReference = new System.Windows.Forms.TextBox();
            this.labelTotal = new System.Windows.Forms.Label();
            this.tabPageCatalog = new System.Windows.Forms.TabPage();
            this.tableLayoutCatalog = new System.Windows.Forms.TableLayoutPanel();
            this.panelCatalogSearch = new System.Windows.Forms.Panel();
            this.textCatalogName = new System.Windows.Forms.TextBox();
            this.labelCatalogName = new System.Windows.Forms.Label();
            this.panelCatalogFilter = new System.Windows.Forms.Panel();
            this.FactorBox = new System.Windows.Forms.TextBox();
            this.labelCatalogPlace = new System.Windows.Forms.Label();
            this.labelCatalogHeight = new System.Windows.Forms.Label();
            this.labelCatalogDepth = new System.Windows.Forms.Label();
            this.labelCatalogWeight = new System.Windows.Forms.Label();
            this.labelCatalogNote = new System.Windows.Forms.Label();
            this.labelCatalogStock = new System.Windows.Forms.Label();
            this.WidthBox = new System.Windows.Forms.TextBox();
            this.LimitThreeBox = new System.Windows.Forms.TextBox();
            this.LimitTwoBox = new System.Windows.Forms.TextBox();
            this.LimitOneBox = new System.Windows.Forms.TextBox();
            this.LimitZeroBox = new System.Windows.Forms.TextBox();
            this.LimitBox = new System.Windows.Forms.TextBox();
            this.ThicknessBox = new System.Windows.Forms.TextBox();
            this.DescriptionBox = new System.Windows.Forms.TextBox();
            this.SpecialMaterialNameBox = new System.Windows.Forms.TextBox();
            this.CoatingBox = new System.Windows.Forms.ComboBox();
            this.SpecialMaterialBox = new System.Windows.Forms.ComboBox();
            this.TextureBox = new System.Windows.Forms.Button();
            this.labelCatalogSku = new System.Windows.Forms.Label();
            this.labelCatalogBrand = new System.Windows.Forms.Label();
            this.labelCatalogModel = new System.Windows.Forms.Label();
            this.labelCatalogYear = new System.Windows.Forms.Label();
            this.labelCatalogOrigin = new System.Windows.Forms.Label();
            this.labelCatalogLength = new System.Windows.Forms.Label();
            this.labelCatalogDiameter = new System.Windows.Forms.Label();
            this.labelCatalogLoad = new System.Windows.Forms.Label();
            this.labelCatalogFinish = new System.Windows.Forms.Label();
            this.labelCatalogTotal = new System.Windows.Forms.Label();
            this.labelCatalogWidth = new System.Windows.Forms.Label();
            this.labelCatalogGroup = new System.Windows.Forms.Label();
            this.labelCatalogSize = new System.Windows.Forms.Label();
            this.labelCatalogCategory = new System.Windows.Forms.Label();
            this.labelCatalogMaterial = new System.Windows.Forms.Label();
            this.labelCatalogColor = new System.Windows.Forms.Label();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.mainTabs.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.panelStreet.SuspendLayout();
            this.panelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.panelZip.SuspendLayout();
            this.tabPageContact.SuspendLayout();
            this.tableLayoutLeft.SuspendLayout();
            this.panelCustomerEmail.SuspendLayout();
            this.panelCustomerPhone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.panelCustomerName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFooter)).BeginInit();
            this.tabPageInvoice.SuspendLayout();
            this.tableLayoutRight.SuspendLayout();
            this.panelCity.SuspendLayout();
            this.tabPageShipping.SuspendLayout();
            this.RowLayoutPanel.SuspendLayout();
            this.panelVatId.SuspendLayout();
            this.LockedPanel.SuspendLayout();
            this.ActivePanel.SuspendLayout();
            this.ActiveDetailsPanel.SuspendLayout();
            this.DeliveryPanel.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            this.tableLayoutHeader.SuspendLayout();
            this.panelNotes.SuspendLayout();
            this.panelReference.SuspendLayout();
            this.tabPageCatalog.SuspendLayout();
            this.tableLayoutCatalog.SuspendLayout();
            this.panelCatalogSearch.SuspendLayout();
            this.panelCatalogFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTabs
            // 
            this.mainTabs.Controls.Add(this.tabPageGeneral);
            this.mainTabs.Controls.Add(this.tabPageContact);
            this.mainTabs.Controls.Add(this.tabPageInvoice);
            this.mainTabs.Controls.Add(this.tabPageShipping);
            this.mainTabs.Controls.Add(this.tabPageNotes);
            this.mainTabs.Controls.Add(this.tabPageCatalog);
            this.mainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainTabs.ItemSize = new System.Drawing.Size(116, 36);
            this.mainTabs.Location = new System.Drawing.Point(0, 0);
            this.mainTabs.Name = "tabControlStart";
            this.mainTabs.SelectedIndex = 0;
            this.mainTabs.Size = new System.Drawing.Size(965, 780);
            this.mainTabs.TabIndex = 0;
            this.mainTabs.SelectedIndexChanged += new System.EventHandler(this.RememberTabIndex);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.AutoScroll = true;
            this.tabPageGeneral.BackColor = System.Drawing.Color.White;
            this.tabPageGeneral.Controls.Add(this.tableLayoutMain);
            this.tabPageGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 40);
            this.tabPageGeneral.Name = "tabStart";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(957, 736);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "   START   ";
            this.tabPageGeneral.Enter += new System.EventHandler(this.RefreshRecentList);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutMain.Controls.Add(this.panelStreet, 0, 0);
            this.tableLayoutMain.Controls.Add(this.panelLogo, 0, 1);
            this.tableLayoutMain.Controls.Add(this.panelZip, 0, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutMain.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutMain.Name = "tableLayoutPanel1";
            this.tableLayoutMain.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 262F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutMain.Size = new System.Drawing.Size(951, 731);
            this.tableLayoutMain.TabIndex = 15;
            // 
            // panelStreet
            // 
            this.panelStreet.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelStreet.Controls.Add(this.labelStreetNumber);
            this.panelStreet.Controls.Add(this.labelStreet);
            this.panelStreet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStreet.Location = new System.Drawing.Point(5, 5);
            this.panelStreet.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelStreet.Name = "panel1";
            this.panelStreet.Size = new System.Drawing.Size(941, 71);
            this.panelStreet.TabIndex = 14;
            // 
            // labelStreetNumber
            // 
            this.labelStreetNumber.AutoSize = true;
            this.labelStreetNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStreetNumber.Location = new System.Drawing.Point(90, 28);
            this.labelStreetNumber.Name = "lblStart_Text1";
            this.labelStreetNumber.Size = new System.Drawing.Size(204, 20);
            this.labelStreetNumber.TabIndex = 12;
            this.labelStreetNumber.Text = "Was möchten Sie machen?";
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStreet.Location = new System.Drawing.Point(22, 21);
            this.labelStreet.Name = "lblStart_Überschrift1";
            this.labelStreet.Size = new System.Drawing.Size(62, 29);
            this.labelStreet.TabIndex = 11;
            this.labelStreet.Text = "Start";
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = System.Drawing.SystemColors.Control;
            this.panelLogo.Controls.Add(this.pictureLogo);
            this.panelLogo.Controls.Add(this.textLogoPath);
            this.panelLogo.Controls.Add(this.labelLogoPath);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLogo.Location = new System.Drawing.Point(5, 80);
            this.panelLogo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelLogo.Name = "panel14";
            this.panelLogo.Size = new System.Drawing.Size(941, 258);
            this.panelLogo.TabIndex = 14;
            // 
            // pictureLogo
            // 
            this.pictureLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureLogo.Location = new System.Drawing.Point(28, 52);
            this.pictureLogo.Name = "pictureBox1";
            this.pictureLogo.Size = new System.Drawing.Size(394, 76);
            this.pictureLogo.TabIndex = 4;
            this.pictureLogo.TabStop = false;
            // 
            // textLogoPath
            // 
            this.textLogoPath.BackColor = System.Drawing.SystemColors.Control;
            this.textLogoPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textLogoPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textLogoPath.Location = new System.Drawing.Point(28, 134);
            this.textLogoPath.Multiline = true;
            this.textLogoPath.Name = "lblStart_Text2";
            this.textLogoPath.Size = new System.Drawing.Size(910, 131);
            this.textLogoPath.TabIndex = 3;
            this.textLogoPath.Text = resources.GetString("lblStart_Text2.Text");
            // 
            // labelLogoPath
            // 
            this.labelLogoPath.AutoSize = true;
            this.labelLogoPath.BackColor = System.Drawing.Color.Transparent;
            this.labelLogoPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLogoPath.Location = new System.Drawing.Point(25, 25);
            this.labelLogoPath.Name = "lblStart_Überschrift2";
            this.labelLogoPath.Size = new System.Drawing.Size(136, 24);
            this.labelLogoPath.TabIndex = 0;
            this.labelLogoPath.Text = "Dieses Fenster";
            // 
            // panelZip
            // 
            this.panelZip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelZip.Controls.Add(this.listRecent);
            this.panelZip.Controls.Add(this.labelZip);
            this.panelZip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZip.Location = new System.Drawing.Point(5, 342);
            this.panelZip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelZip.Name = "panel2";
            this.panelZip.Size = new System.Drawing.Size(941, 382);
            this.panelZip.TabIndex = 13;
            // 
            // listRecent
            // 
            this.listRecent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listRecent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listRecent.FormattingEnabled = true;
            this.listRecent.HorizontalScrollbar = true;
            this.listRecent.ItemHeight = 18;
            this.listRecent.Location = new System.Drawing.Point(29, 57);
            this.listRecent.Name = "lbxProjekte";
            this.listRecent.Size = new System.Drawing.Size(863, 256);
            this.listRecent.TabIndex = 1;
            this.listRecent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OpenRecentFile);
            this.listRecent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RemoveRecentEntry);
            // 
            // labelZip
            // 
            this.labelZip.AutoSize = true;
            this.labelZip.BackColor = System.Drawing.Color.Transparent;
            this.labelZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZip.Location = new System.Drawing.Point(25, 25);
            this.labelZip.Name = "lblStart_Überschrift3";
            this.labelZip.Size = new System.Drawing.Size(242, 24);
            this.labelZip.TabIndex = 0;
            this.labelZip.Text = "Zuletzt verwendete Projekte";
            // 
            // tabPageContact
            // 
            this.tabPageContact.AutoScroll = true;
            this.tabPageContact.BackColor = System.Drawing.Color.White;
            this.tabPageContact.Controls.Add(this.tableLayoutLeft);
            this.tabPageContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageContact.Location = new System.Drawing.Point(4, 40);
            this.tabPageContact.Name = "tabHilfe";
            this.tabPageContact.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContact.Size = new System.Drawing.Size(957, 736);
            this.tabPageContact.TabIndex = 1;
            this.tabPageContact.Text = "   HILFE   ";
            // 
            // tableLayoutLeft
            // 
            this.tableLayoutLeft.ColumnCount = 1;
            this.tableLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutLeft.Controls.Add(this.panelCustomerEmail, 0, 0);
            this.tableLayoutLeft.Controls.Add(this.panelCustomerPhone, 0, 1);
            this.tableLayoutLeft.Controls.Add(this.panelCustomerName, 0, 2);
            this.tableLayoutLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutLeft.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutLeft.Name = "tableLayoutPanel2";
            this.tableLayoutLeft.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutLeft.RowCount = 3;
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 299F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutLeft.Size = new System.Drawing.Size(951, 730);
            this.tableLayoutLeft.TabIndex = 15;
            // 
            // panelCustomerEmail
            // 
            this.panelCustomerEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCustomerEmail.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelCustomerEmail.Controls.Add(this.textCustomerEmail);
            this.panelCustomerEmail.Controls.Add(this.labelCustomerEmail);
            this.panelCustomerEmail.Location = new System.Drawing.Point(5, 5);
            this.panelCustomerEmail.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelCustomerEmail.Name = "panel5";
            this.panelCustomerEmail.Size = new System.Drawing.Size(941, 128);
            this.panelCustomerEmail.TabIndex = 12;
            // 
            // textCustomerEmail
            // 
            this.textCustomerEmail.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textCustomerEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCustomerEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCustomerEmail.Location = new System.Drawing.Point(27, 59);
            this.textCustomerEmail.Multiline = true;
            this.textCustomerEmail.Name = "lblHilfe_Text1";
            this.textCustomerEmail.Size = new System.Drawing.Size(901, 64);
            this.textCustomerEmail.TabIndex = 3;
            this.textCustomerEmail.Text = resources.GetString("lblHilfe_Text1.Text");
            // 
            // labelCustomerEmail
            // 
            this.labelCustomerEmail.AutoSize = true;
            this.labelCustomerEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomerEmail.Location = new System.Drawing.Point(22, 21);
            this.labelCustomerEmail.Name = "lblHilfe_Überschrift1";
            this.labelCustomerEmail.Size = new System.Drawing.Size(198, 29);
            this.labelCustomerEmail.TabIndex = 11;
            this.labelCustomerEmail.Text = "Hilfe zu Gekko3D";
            // 
            // panelCustomerPhone
            // 
            this.panelCustomerPhone.BackColor = System.Drawing.SystemColors.Control;
            this.panelCustomerPhone.Controls.Add(this.pictureHeader);
            this.panelCustomerPhone.Controls.Add(this.linkDownloadGuide);
            this.panelCustomerPhone.Controls.Add(this.linkVideo);
            this.panelCustomerPhone.Controls.Add(this.textCustomerPhone);
            this.panelCustomerPhone.Controls.Add(this.labelCustomerPhone);
            this.panelCustomerPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCustomerPhone.Location = new System.Drawing.Point(5, 137);
            this.panelCustomerPhone.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelCustomerPhone.Name = "panel8";
            this.panelCustomerPhone.Size = new System.Drawing.Size(941, 295);
            this.panelCustomerPhone.TabIndex = 8;
            // 
            // pictureHeader
            // 
            this.pictureHeader.Image = ((System.Drawing.Image)(resources.GetObject("pbxStartMitGekko.Image")));
            this.pictureHeader.Location = new System.Drawing.Point(29, 62);
            this.pictureHeader.Name = "pbxStartMitGekko";
            this.pictureHeader.Size = new System.Drawing.Size(111, 156);
            this.pictureHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureHeader.TabIndex = 7;
            this.pictureHeader.TabStop = false;
            // 
            // linkDownloadGuide
            // 
            this.linkDownloadGuide.AutoSize = true;
            this.linkDownloadGuide.Location = new System.Drawing.Point(151, 147);
            this.linkDownloadGuide.Name = "linkStartMitGekkoVideo";
            this.linkDownloadGuide.Size = new System.Drawing.Size(79, 13);
            this.linkDownloadGuide.TabIndex = 6;
            this.linkDownloadGuide.TabStop = true;
            this.linkDownloadGuide.Text = "Link zum Video";
            this.linkDownloadGuide.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkDownloadGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenVideoLink);
            // 
            // linkVideo
            // 
            this.linkVideo.AutoSize = true;
            this.linkVideo.Location = new System.Drawing.Point(151, 121);
            this.linkVideo.Name = "linkStartMitGekkoPDF";
            this.linkVideo.Size = new System.Drawing.Size(97, 13);
            this.linkVideo.TabIndex = 5;
            this.linkVideo.TabStop = true;
            this.linkVideo.Text = "Download der PDF";
            this.linkVideo.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkVideo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenGuideLink);
            // 
            // textCustomerPhone
            // 
            this.textCustomerPhone.BackColor = System.Drawing.SystemColors.Control;
            this.textCustomerPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCustomerPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCustomerPhone.Location = new System.Drawing.Point(154, 62);
            this.textCustomerPhone.Multiline = true;
            this.textCustomerPhone.Name = "lblHilfe_Text2";
            this.textCustomerPhone.Size = new System.Drawing.Size(710, 67);
            this.textCustomerPhone.TabIndex = 3;
            this.textCustomerPhone.Text = resources.GetString("lblHilfe_Text2.Text");
            // 
            // labelCustomerPhone
            // 
            this.labelCustomerPhone.AutoSize = true;
            this.labelCustomerPhone.BackColor = System.Drawing.Color.Transparent;
            this.labelCustomerPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomerPhone.Location = new System.Drawing.Point(25, 25);
            this.labelCustomerPhone.Name = "lblHilfe_Überschrift2";
            this.labelCustomerPhone.Size = new System.Drawing.Size(157, 24);
            this.labelCustomerPhone.TabIndex = 0;
            this.labelCustomerPhone.Text = "Start mit Gekko3D";
            // 
            // panelCustomerName
            // 
            this.panelCustomerName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelCustomerName.Controls.Add(this.linkRemoteSupport);
            this.panelCustomerName.Controls.Add(this.pictureFooter);
            this.panelCustomerName.Controls.Add(this.textCustomerName);
            this.panelCustomerName.Controls.Add(this.labelCustomerName);
            this.panelCustomerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCustomerName.Location = new System.Drawing.Point(5, 436);
            this.panelCustomerName.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelCustomerName.Name = "panel7";
            this.panelCustomerName.Size = new System.Drawing.Size(941, 287);
            this.panelCustomerName.TabIndex = 9;
            // 
            // linkRemoteSupport
            // 
            this.linkRemoteSupport.AutoSize = true;
            this.linkRemoteSupport.Location = new System.Drawing.Point(314, 141);
            this.linkRemoteSupport.Name = "linkHilfeWebsite";
            this.linkRemoteSupport.Size = new System.Drawing.Size(134, 13);
            this.linkRemoteSupport.TabIndex = 5;
            this.linkRemoteSupport.TabStop = true;
            this.linkRemoteSupport.Text = "TeamViewer herunterladen";
            this.linkRemoteSupport.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkRemoteSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenRemoteSupportLink);
            // 
            // pictureFooter
            // 
            this.pictureFooter.BackColor = System.Drawing.SystemColors.Control;
            this.pictureFooter.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureFooter.Location = new System.Drawing.Point(29, 63);
            this.pictureFooter.Name = "pictureBox2";
            this.pictureFooter.Size = new System.Drawing.Size(271, 186);
            this.pictureFooter.TabIndex = 4;
            this.pictureFooter.TabStop = false;
            // 
            // textCustomerName
            // 
            this.textCustomerName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCustomerName.Location = new System.Drawing.Point(317, 63);
            this.textCustomerName.Multiline = true;
            this.textCustomerName.Name = "lblHilfe_Text3";
            this.textCustomerName.Size = new System.Drawing.Size(533, 75);
            this.textCustomerName.TabIndex = 3;
            this.textCustomerName.Text = "Wir helfen Ihnen gerne, bitte helfen Sie uns indem Sie das Fernwartungsmodul von " +
                "TeamViewer nutzen (ohne Installation). \r\n\r\nSupport zu Gekko3D erhalten Sie unter" +
                " Tel.: 01234 / 5678-0";
            // 
            // labelCustomerName
            // 
            this.labelCustomerName.AutoSize = true;
            this.labelCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.labelCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomerName.Location = new System.Drawing.Point(25, 25);
            this.labelCustomerName.Name = "lblHilfe_Überschrift3";
            this.labelCustomerName.Size = new System.Drawing.Size(154, 24);
            this.labelCustomerName.TabIndex = 0;
            this.labelCustomerName.Text = "Hilfe zu Gekko3D";
            // 
            // tabPageInvoice
            // 
            this.tabPageInvoice.AutoScroll = true;
            this.tabPageInvoice.BackColor = System.Drawing.Color.White;
            this.tabPageInvoice.Controls.Add(this.tableLayoutRight);
            this.tabPageInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageInvoice.Location = new System.Drawing.Point(4, 40);
            this.tabPageInvoice.Name = "tabKatalog";
            this.tabPageInvoice.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInvoice.Size = new System.Drawing.Size(957, 736);
            this.tabPageInvoice.TabIndex = 2;
            this.tabPageInvoice.Text = "   KATALOG   ";
            this.tabPageInvoice.Enter += new System.EventHandler(this.LoadCatalogControl);
            // 
            // tableLayoutRight
            // 
            this.tableLayoutRight.ColumnCount = 1;
            this.tableLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutRight.Controls.Add(this.panelCity, 0, 0);
            this.tableLayoutRight.Controls.Add(this.panelCatalogHost, 0, 1);
            this.tableLayoutRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutRight.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutRight.Name = "tableLayoutPanel3";
            this.tableLayoutRight.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutRight.RowCount = 2;
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRight.Size = new System.Drawing.Size(951, 730);
            this.tableLayoutRight.TabIndex = 15;
            // 
            // panelCity
            // 
            this.panelCity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelCity.Controls.Add(this.textCity);
            this.panelCity.Controls.Add(this.labelCity);
            this.panelCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelCity.Location = new System.Drawing.Point(5, 5);
            this.panelCity.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelCity.Name = "panel3";
            this.panelCity.Size = new System.Drawing.Size(941, 106);
            this.panelCity.TabIndex = 13;
            // 
            // textCity
            // 
            this.textCity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textCity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCity.Location = new System.Drawing.Point(30, 60);
            this.textCity.Multiline = true;
            this.textCity.Name = "lblKatalog_Text1";
            this.textCity.Size = new System.Drawing.Size(754, 43);
            this.textCity.TabIndex = 3;
            this.textCity.Text = "Wählen Sie \"Neue Planung\" um ein Möbel von Grund auf neu zu planen.\r\nWählen Sie \"Mö" +
                "belkatalog\"  um ein Möbel aus dem Katalog zu laden.\r\n";
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCity.Location = new System.Drawing.Point(24, 22);
            this.labelCity.Name = "lblKatalog_Überschrift1";
            this.labelCity.Size = new System.Drawing.Size(95, 29);
            this.labelCity.TabIndex = 11;
            this.labelCity.Text = "Katalog";
            // 
            // panelCatalogHost
            // 
            this.panelCatalogHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCatalogHost.Location = new System.Drawing.Point(5, 113);
            this.panelCatalogHost.Margin = new System.Windows.Forms.Padding(0);
            this.panelCatalogHost.Name = "panelKatalog";
            this.panelCatalogHost.Size = new System.Drawing.Size(941, 612);
            this.panelCatalogHost.TabIndex = 14;
            // 
            // tabPageShipping
            // 
            this.tabPageShipping.AutoScroll = true;
            this.tabPageShipping.BackColor = System.Drawing.Color.White;
            this.tabPageShipping.Controls.Add(this.RowLayoutPanel);
            this.tabPageShipping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageShipping.Location = new System.Drawing.Point(4, 40);
            this.tabPageShipping.Name = "tabPreisanfrage";
            this.tabPageShipping.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageShipping.Size = new System.Drawing.Size(957, 736);
            this.tabPageShipping.TabIndex = 3;
            this.tabPageShipping.Text = "   PREISANFRAGE   ";
            this.tabPageShipping.Enter += new System.EventHandler(this.RunPrimaryAction);
            this.tabPageShipping.Leave += new System.EventHandler(this.CopyFormToOrder);
            // 
            // RowLayoutPanel
            // 
            this.RowLayoutPanel.ColumnCount = 1;
            this.RowLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.RowLayoutPanel.Controls.Add(this.panelVatId, 0, 0);
            this.RowLayoutPanel.Controls.Add(this.LockedPanel, 0, 3);
            this.RowLayoutPanel.Controls.Add(this.ActivePanel, 0, 1);
            this.RowLayoutPanel.Controls.Add(this.ActiveDetailsPanel, 0, 2);
            this.RowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.RowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.RowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RowLayoutPanel.Name = "tableLayoutPanel4";
            this.RowLayoutPanel.Padding = new System.Windows.Forms.Padding(5);
            this.RowLayoutPanel.RowCount = 4;
            this.RowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.RowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.RowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 650F));
            this.RowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 237F));
            this.RowLayoutPanel.Size = new System.Drawing.Size(934, 1820);
            this.RowLayoutPanel.TabIndex = 4;
            // 
            // panelVatId
            // 
            this.panelVatId.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelVatId.Controls.Add(this.textVatId);
            this.panelVatId.Controls.Add(this.labelVatId);
            this.panelVatId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVatId.Location = new System.Drawing.Point(5, 5);
            this.panelVatId.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelVatId.Name = "panel_Preisanfrage_Kopf";
            this.panelVatId.Size = new System.Drawing.Size(924, 129);
            this.panelVatId.TabIndex = 0;
            // 
            // textVatId
            // 
            this.textVatId.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textVatId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textVatId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textVatId.Location = new System.Drawing.Point(27, 59);
            this.textVatId.Multiline = true;
            this.textVatId.Name = "lblPreisanfrage_Text1";
            this.textVatId.Size = new System.Drawing.Size(769, 55);
            this.textVatId.TabIndex = 1;
            this.textVatId.Text = "Einfach und schnell, können Sie Ihre individuell geplanten Möbel als Preisanfrage" +
                " senden.\r\nWir erstellen Ihnen gerne ein kostenloses und unverbindliches Angebot" +
                ".";
            // 
            // labelVatId
            // 
            this.labelVatId.AutoSize = true;
            this.labelVatId.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVatId.Location = new System.Drawing.Point(22, 21);
            this.labelVatId.Name = "lblPreisanfrage_Überschrift1";
            this.labelVatId.Size = new System.Drawing.Size(150, 29);
            this.labelVatId.TabIndex = 0;
            this.labelVatId.Text = "Preisanfrage";
            // 
            // LockedPanel
            // 
            this.LockedPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.LockedPanel.Controls.Add(this.SurnameBox);
            this.LockedPanel.Controls.Add(this.labelCatalogPrice);
            this.LockedPanel.Controls.Add(this.FirstNameBox);
            this.LockedPanel.Controls.Add(this.labelCatalogQuantity);
            this.LockedPanel.Controls.Add(this.TitleBox);
            this.LockedPanel.Controls.Add(this.labelCatalogUnit);
            this.LockedPanel.Controls.Add(this.EmailBox);
            this.LockedPanel.Controls.Add(this.LicenseKeyBox);
            this.LockedPanel.Controls.Add(this.labelPaymentTerms);
            this.LockedPanel.Controls.Add(this.labelPaymentStatus);
            this.LockedPanel.Controls.Add(this.CityBox);
            this.LockedPanel.Controls.Add(this.buttonPayment);
            this.LockedPanel.Controls.Add(this.ContactPersonBox);
            this.LockedPanel.Controls.Add(this.textBillingNote);
            this.LockedPanel.Controls.Add(this.CompanyBox);
            this.LockedPanel.Controls.Add(this.PostalCodeBox);
            this.LockedPanel.Controls.Add(this.textPaymentRef);
            this.LockedPanel.Controls.Add(this.labelDeliveryDate);
            this.LockedPanel.Controls.Add(this.labelPaymentRef);
            this.LockedPanel.Controls.Add(this.labelDeliveryTime);
            this.LockedPanel.Controls.Add(this.buttonPaymentDetails);
            this.LockedPanel.Controls.Add(this.labelDeliveryNote);
            this.LockedPanel.Controls.Add(this.labelPaymentDue);
            this.LockedPanel.Controls.Add(this.HouseNumberBox);
            this.LockedPanel.Controls.Add(this.StreetBox);
            this.LockedPanel.Controls.Add(this.textPaymentDue);
            this.LockedPanel.Controls.Add(this.labelPriceNet);
            this.LockedPanel.Controls.Add(this.labelPaymentAmount);
            this.LockedPanel.Controls.Add(this.labelPriceGross);
            this.LockedPanel.Controls.Add(this.textPaymentMethod);
            this.LockedPanel.Controls.Add(this.labelPaymentMethod);
            this.LockedPanel.Controls.Add(this.labelShipNote);
            this.LockedPanel.Controls.Add(this.labelShipDate);
            this.LockedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LockedPanel.Location = new System.Drawing.Point(5, 970);
            this.LockedPanel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.LockedPanel.Name = "panel_Preisanfrage_Freischalten";
            this.LockedPanel.Size = new System.Drawing.Size(924, 845);
            this.LockedPanel.TabIndex = 3;
            // 
            // SurnameBox
            // 
            this.SurnameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SurnameBox.Location = new System.Drawing.Point(248, 614);
            this.SurnameBox.Name = "txbFreischalten_Nachname";
            this.SurnameBox.Size = new System.Drawing.Size(143, 20);
            this.SurnameBox.TabIndex = 5;
            // 
            // labelCatalogPrice
            // 
            this.labelCatalogPrice.AutoSize = true;
            this.labelCatalogPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogPrice.Location = new System.Drawing.Point(248, 596);
            this.labelCatalogPrice.Name = "lblPreisanfrage_Text41";
            this.labelCatalogPrice.Size = new System.Drawing.Size(74, 16);
            this.labelCatalogPrice.TabIndex = 25;
            this.labelCatalogPrice.Text = "Nachname";
            // 
            // FirstNameBox
            // 
            this.FirstNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstNameBox.Location = new System.Drawing.Point(133, 614);
            this.FirstNameBox.Name = "txbFreischalten_Vorname";
            this.FirstNameBox.Size = new System.Drawing.Size(109, 20);
            this.FirstNameBox.TabIndex = 4;
            // 
            // labelCatalogQuantity
            // 
            this.labelCatalogQuantity.AutoSize = true;
            this.labelCatalogQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogQuantity.Location = new System.Drawing.Point(133, 596);
            this.labelCatalogQuantity.Name = "lblPreisanfrage_Text40";
            this.labelCatalogQuantity.Size = new System.Drawing.Size(63, 16);
            this.labelCatalogQuantity.TabIndex = 24;
            this.labelCatalogQuantity.Text = "Vorname";
            // 
            // TitleBox
            // 
            this.TitleBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleBox.Location = new System.Drawing.Point(77, 614);
            this.TitleBox.Name = "txbFreischalten_Anrede";
            this.TitleBox.Size = new System.Drawing.Size(49, 20);
            this.TitleBox.TabIndex = 3;
            // 
            // labelCatalogUnit
            // 
            this.labelCatalogUnit.AutoSize = true;
            this.labelCatalogUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogUnit.Location = new System.Drawing.Point(77, 596);
            this.labelCatalogUnit.Name = "lblPreisanfrage_Text39";
            this.labelCatalogUnit.Size = new System.Drawing.Size(52, 16);
            this.labelCatalogUnit.TabIndex = 23;
            this.labelCatalogUnit.Text = "Anrede";
            // 
            // EmailBox
            // 
            this.EmailBox.Location = new System.Drawing.Point(77, 193);
            this.EmailBox.Name = "txbFreischalten_Email";
            this.EmailBox.Size = new System.Drawing.Size(254, 20);
            this.EmailBox.TabIndex = 0;
            // 
            // LicenseKeyBox
            // 
            this.LicenseKeyBox.Location = new System.Drawing.Point(77, 433);
            this.LicenseKeyBox.Multiline = true;
            this.LicenseKeyBox.Name = "txbFreischalten_Schluessel";
            this.LicenseKeyBox.Size = new System.Drawing.Size(675, 64);
            this.LicenseKeyBox.TabIndex = 2;
            // 
            // labelPaymentTerms
            // 
            this.labelPaymentTerms.AutoSize = true;
            this.labelPaymentTerms.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labelPaymentTerms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentTerms.Location = new System.Drawing.Point(74, 531);
            this.labelPaymentTerms.Name = "lblPreisanfrage_Text37";
            this.labelPaymentTerms.Size = new System.Drawing.Size(577, 16);
            this.labelPaymentTerms.TabIndex = 21;
            this.labelPaymentTerms.Text = "Füllen Sie die nachfolgenden Felder korrekt aus und klicken Sie anschließend auf " +
                "[Freischalten].";
            // 
            // labelPaymentStatus
            // 
            this.labelPaymentStatus.AutoSize = true;
            this.labelPaymentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentStatus.Location = new System.Drawing.Point(75, 414);
            this.labelPaymentStatus.Name = "lblPreisanfrage_Text36";
            this.labelPaymentStatus.Size = new System.Drawing.Size(434, 16);
            this.labelPaymentStatus.TabIndex = 20;
            this.labelPaymentStatus.Text = "Kopieren Sie den Schlüssel aus der Email und fügen Sie diesen hier ein.";
            // 
            // CityBox
            // 
            this.CityBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CityBox.Location = new System.Drawing.Point(160, 761);
            this.CityBox.Name = "txbFreischalten_Ort";
            this.CityBox.Size = new System.Drawing.Size(231, 20);
            this.CityBox.TabIndex = 10;
            // 
            // buttonPayment
            // 
            this.buttonPayment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonPayment.Location = new System.Drawing.Point(471, 751);
            this.buttonPayment.Name = "btnFreischalten_Freischalten";
            this.buttonPayment.Size = new System.Drawing.Size(277, 38);
            this.buttonPayment.TabIndex = 12;
            this.buttonPayment.Text = "Freischalten";
            this.buttonPayment.UseVisualStyleBackColor = true;
            this.buttonPayment.Click += new System.EventHandler(this.OnSubmitLicenseClick);
            // 
            // ContactPersonBox
            // 
            this.ContactPersonBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContactPersonBox.Location = new System.Drawing.Point(75, 810);
            this.ContactPersonBox.Name = "txbFreischalten_Ansprechpartner";
            this.ContactPersonBox.Size = new System.Drawing.Size(316, 20);
            this.ContactPersonBox.TabIndex = 11;
            // 
            // textBillingNote
            // 
            this.textBillingNote.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBillingNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBillingNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBillingNote.Location = new System.Drawing.Point(472, 614);
            this.textBillingNote.Multiline = true;
            this.textBillingNote.Name = "lblPreisanfrage_Text48";
            this.textBillingNote.Size = new System.Drawing.Size(280, 112);
            this.textBillingNote.TabIndex = 32;
            this.textBillingNote.Text = resources.GetString("lblPreisanfrage_Text48.Text");
            // 
            // CompanyBox
            // 
            this.CompanyBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CompanyBox.Location = new System.Drawing.Point(75, 661);
            this.CompanyBox.Name = "txbFreischalten_Firma";
            this.CompanyBox.Size = new System.Drawing.Size(316, 20);
            this.CompanyBox.TabIndex = 6;
            // 
            // PostalCodeBox
            // 
            this.PostalCodeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PostalCodeBox.Location = new System.Drawing.Point(75, 761);
            this.PostalCodeBox.Name = "txbFreischalten_PLZ";
            this.PostalCodeBox.Size = new System.Drawing.Size(79, 20);
            this.PostalCodeBox.TabIndex = 9;
            // 
            // textPaymentRef
            // 
            this.textPaymentRef.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textPaymentRef.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textPaymentRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPaymentRef.Location = new System.Drawing.Point(30, 341);
            this.textPaymentRef.Multiline = true;
            this.textPaymentRef.Name = "lblPreisanfrage_Text35";
            this.textPaymentRef.Size = new System.Drawing.Size(571, 58);
            this.textPaymentRef.TabIndex = 19;
            this.textPaymentRef.Text = resources.GetString("lblPreisanfrage_Text35.Text");
            // 
            // labelDeliveryDate
            // 
            this.labelDeliveryDate.AutoSize = true;
            this.labelDeliveryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeliveryDate.Location = new System.Drawing.Point(75, 792);
            this.labelDeliveryDate.Name = "lblPreisanfrage_Text47";
            this.labelDeliveryDate.Size = new System.Drawing.Size(107, 16);
            this.labelDeliveryDate.TabIndex = 31;
            this.labelDeliveryDate.Text = "Ansprechpartner";
            // 
            // labelPaymentRef
            // 
            this.labelPaymentRef.AutoSize = true;
            this.labelPaymentRef.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentRef.Location = new System.Drawing.Point(26, 314);
            this.labelPaymentRef.Name = "lblPreisanfrage_Überschrift6";
            this.labelPaymentRef.Size = new System.Drawing.Size(277, 24);
            this.labelPaymentRef.TabIndex = 18;
            this.labelPaymentRef.Text = "Schritt 2: \"Gekko3D freischalten\"";
            // 
            // labelDeliveryTime
            // 
            this.labelDeliveryTime.AutoSize = true;
            this.labelDeliveryTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeliveryTime.Location = new System.Drawing.Point(160, 743);
            this.labelDeliveryTime.Name = "lblPreisanfrage_Text46";
            this.labelDeliveryTime.Size = new System.Drawing.Size(25, 16);
            this.labelDeliveryTime.TabIndex = 29;
            this.labelDeliveryTime.Text = "Ort";
            // 
            // buttonPaymentDetails
            // 
            this.buttonPaymentDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonPaymentDetails.Location = new System.Drawing.Point(77, 219);
            this.buttonPaymentDetails.Name = "btnFreischalten_Anfordern";
            this.buttonPaymentDetails.Size = new System.Drawing.Size(254, 38);
            this.buttonPaymentDetails.TabIndex = 1;
            this.buttonPaymentDetails.Text = "Freischaltung anfordern";
            this.buttonPaymentDetails.UseVisualStyleBackColor = true;
            this.buttonPaymentDetails.Click += new System.EventHandler(this.OnConfirmEmailClick);
            // 
            // labelDeliveryNote
            // 
            this.labelDeliveryNote.AutoSize = true;
            this.labelDeliveryNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeliveryNote.Location = new System.Drawing.Point(75, 743);
            this.labelDeliveryNote.Name = "lblPreisanfrage_Text45";
            this.labelDeliveryNote.Size = new System.Drawing.Size(32, 16);
            this.labelDeliveryNote.TabIndex = 28;
            this.labelDeliveryNote.Text = "PLZ";
            // 
            // labelPaymentDue
            // 
            this.labelPaymentDue.AutoSize = true;
            this.labelPaymentDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentDue.Location = new System.Drawing.Point(75, 172);
            this.labelPaymentDue.Name = "lblPreisanfrage_Text34";
            this.labelPaymentDue.Size = new System.Drawing.Size(42, 16);
            this.labelPaymentDue.TabIndex = 17;
            this.labelPaymentDue.Text = "Email";
            // 
            // HouseNumberBox
            // 
            this.HouseNumberBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HouseNumberBox.Location = new System.Drawing.Point(347, 712);
            this.HouseNumberBox.Name = "txbFreischalten_Hausnummer";
            this.HouseNumberBox.Size = new System.Drawing.Size(44, 20);
            this.HouseNumberBox.TabIndex = 8;
            // 
            // StreetBox
            // 
            this.StreetBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StreetBox.Location = new System.Drawing.Point(75, 712);
            this.StreetBox.Name = "txbFreischalten_Strasse";
            this.StreetBox.Size = new System.Drawing.Size(266, 20);
            this.StreetBox.TabIndex = 7;
            // 
            // textPaymentDue
            // 
            this.textPaymentDue.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textPaymentDue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textPaymentDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPaymentDue.Location = new System.Drawing.Point(30, 124);
            this.textPaymentDue.Multiline = true;
            this.textPaymentDue.Name = "lblPreisanfrage_Text33";
            this.textPaymentDue.Size = new System.Drawing.Size(571, 46);
            this.textPaymentDue.TabIndex = 16;
            this.textPaymentDue.Text = "Geben Sie Ihre Emailadresse an und klicken Sie anschließend auf (Freischaltung an" +
                "fordern)\r\nSie erhalten innerhalb von einer Minute eine Email mit Ihrem Freischal" +
                "tcode.";
            // 
            // labelPriceNet
            // 
            this.labelPriceNet.AutoSize = true;
            this.labelPriceNet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPriceNet.Location = new System.Drawing.Point(347, 694);
            this.labelPriceNet.Name = "lblPreisanfrage_Text44";
            this.labelPriceNet.Size = new System.Drawing.Size(25, 16);
            this.labelPriceNet.TabIndex = 30;
            this.labelPriceNet.Text = "Nr.";
            // 
            // labelPaymentAmount
            // 
            this.labelPaymentAmount.AutoSize = true;
            this.labelPaymentAmount.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentAmount.Location = new System.Drawing.Point(26, 97);
            this.labelPaymentAmount.Name = "lblPreisanfrage_Überschrift5";
            this.labelPaymentAmount.Size = new System.Drawing.Size(300, 24);
            this.labelPaymentAmount.TabIndex = 15;
            this.labelPaymentAmount.Text = "Schritt 1: \"Freischaltung anfordern\"";
            // 
            // labelPriceGross
            // 
            this.labelPriceGross.AutoSize = true;
            this.labelPriceGross.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPriceGross.Location = new System.Drawing.Point(75, 694);
            this.labelPriceGross.Name = "lblPreisanfrage_Text43";
            this.labelPriceGross.Size = new System.Drawing.Size(48, 16);
            this.labelPriceGross.TabIndex = 27;
            this.labelPriceGross.Text = "Straße";
            // 
            // textPaymentMethod
            // 
            this.textPaymentMethod.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textPaymentMethod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textPaymentMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPaymentMethod.Location = new System.Drawing.Point(30, 46);
            this.textPaymentMethod.Multiline = true;
            this.textPaymentMethod.Name = "lblPreisanfrage_Text32";
            this.textPaymentMethod.Size = new System.Drawing.Size(571, 27);
            this.textPaymentMethod.TabIndex = 14;
            this.textPaymentMethod.Text = "Um Preisanfragen senden zu können, müssen Sie Ihre Gekko3D Version freischalten.";
            // 
            // labelPaymentMethod
            // 
            this.labelPaymentMethod.AutoSize = true;
            this.labelPaymentMethod.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentMethod.Location = new System.Drawing.Point(26, 17);
            this.labelPaymentMethod.Name = "lblPreisanfrage_Überschrift4";
            this.labelPaymentMethod.Size = new System.Drawing.Size(187, 24);
            this.labelPaymentMethod.TabIndex = 13;
            this.labelPaymentMethod.Text = "Gekko3D freischalten";
            // 
            // labelShipNote
            // 
            this.labelShipNote.AutoSize = true;
            this.labelShipNote.BackColor = System.Drawing.Color.Transparent;
            this.labelShipNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipNote.Location = new System.Drawing.Point(73, 554);
            this.labelShipNote.Name = "lblPreisanfrage_Text38";
            this.labelShipNote.Size = new System.Drawing.Size(148, 20);
            this.labelShipNote.TabIndex = 22;
            this.labelShipNote.Text = "Angebot/Rechnung";
            // 
            // labelShipDate
            // 
            this.labelShipDate.AutoSize = true;
            this.labelShipDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipDate.Location = new System.Drawing.Point(75, 643);
            this.labelShipDate.Name = "lblPreisanfrage_Text42";
            this.labelShipDate.Size = new System.Drawing.Size(42, 16);
            this.labelShipDate.TabIndex = 26;
            this.labelShipDate.Text = "Firma";
            // 
            // ActivePanel
            // 
            this.ActivePanel.BackColor = System.Drawing.SystemColors.Control;
            this.ActivePanel.Controls.Add(this.CommissionBox);
            this.ActivePanel.Controls.Add(this.buttonAddressLookup);
            this.ActivePanel.Controls.Add(this.textCompany);
            this.ActivePanel.Controls.Add(this.labelCompany);
            this.ActivePanel.Controls.Add(this.labelCatalogTitle);
            this.ActivePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActivePanel.Location = new System.Drawing.Point(5, 138);
            this.ActivePanel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ActivePanel.Name = "panel_Preisanfrage_Uebermitteln";
            this.ActivePanel.Size = new System.Drawing.Size(924, 178);
            this.ActivePanel.TabIndex = 1;
            // 
            // CommissionBox
            // 
            this.CommissionBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CommissionBox.Location = new System.Drawing.Point(595, 130);
            this.CommissionBox.Name = "txbPreisanfrage_Kommission";
            this.CommissionBox.Size = new System.Drawing.Size(241, 22);
            this.CommissionBox.TabIndex = 3;
            // 
            // buttonAddressLookup
            // 
            this.buttonAddressLookup.BackColor = System.Drawing.Color.White;
            this.buttonAddressLookup.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.buttonAddressLookup.FlatAppearance.BorderSize = 2;
            this.buttonAddressLookup.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonAddressLookup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddressLookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddressLookup.Image = ((System.Drawing.Image)(Core.Properties.Resources2.ExportIcon));
            this.buttonAddressLookup.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonAddressLookup.Location = new System.Drawing.Point(495, 25);
            this.buttonAddressLookup.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddressLookup.Name = "btnPreisanfrage_Senden";
            this.buttonAddressLookup.Size = new System.Drawing.Size(341, 89);
            this.buttonAddressLookup.TabIndex = 0;
            this.buttonAddressLookup.Text = "Aktuelle Planung als Preisanfage senden";
            this.buttonAddressLookup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAddressLookup.UseVisualStyleBackColor = false;
            this.buttonAddressLookup.Click += new System.EventHandler(this.OnSendPriceRequestClick);
            // 
            // textCompany
            // 
            this.textCompany.BackColor = System.Drawing.SystemColors.Control;
            this.textCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCompany.Location = new System.Drawing.Point(27, 52);
            this.textCompany.Multiline = true;
            this.textCompany.Name = "lblPreisanfrage_Text2";
            this.textCompany.Size = new System.Drawing.Size(447, 123);
            this.textCompany.TabIndex = 2;
            this.textCompany.Text = resources.GetString("lblPreisanfrage_Text2.Text");
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.BackColor = System.Drawing.Color.Transparent;
            this.labelCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompany.Location = new System.Drawing.Point(25, 25);
            this.labelCompany.Name = "lblPreisanfrage_Überschrift2";
            this.labelCompany.Size = new System.Drawing.Size(250, 24);
            this.labelCompany.TabIndex = 1;
            this.labelCompany.Text = "Aktuelle Planung übermitteln";
            // 
            // labelCatalogTitle
            // 
            this.labelCatalogTitle.AutoSize = true;
            this.labelCatalogTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelCatalogTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelCatalogTitle.Location = new System.Drawing.Point(491, 130);
            this.labelCatalogTitle.Name = "lblPreisanfrage_Text3";
            this.labelCatalogTitle.Size = new System.Drawing.Size(98, 20);
            this.labelCatalogTitle.TabIndex = 4;
            this.labelCatalogTitle.Text = "Kommission:";
            // 
            // ActiveDetailsPanel
            // 
            this.ActiveDetailsPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ActiveDetailsPanel.Controls.Add(this.OfferEmailBox);
            this.ActiveDetailsPanel.Controls.Add(this.SurnameDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.labelCatalogSearch);
            this.ActiveDetailsPanel.Controls.Add(this.FirstNameDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.labelCatalogFilter);
            this.ActiveDetailsPanel.Controls.Add(this.TitleDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.labelCatalogCode);
            this.ActiveDetailsPanel.Controls.Add(this.CompanyDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.textAccountType);
            this.ActiveDetailsPanel.Controls.Add(this.buttonAccountCheck);
            this.ActiveDetailsPanel.Controls.Add(this.labelPaymentCurrency);
            this.ActiveDetailsPanel.Controls.Add(this.CityDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.ContactDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.PostalDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.labelPaymentBank);
            this.ActiveDetailsPanel.Controls.Add(this.labelIban);
            this.ActiveDetailsPanel.Controls.Add(this.labelBic);
            this.ActiveDetailsPanel.Controls.Add(this.HouseNumberDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.StreetDisplayBox);
            this.ActiveDetailsPanel.Controls.Add(this.labelAccountHolder);
            this.ActiveDetailsPanel.Controls.Add(this.labelAccountNote);
            this.ActiveDetailsPanel.Controls.Add(this.labelAccountNumber);
            this.ActiveDetailsPanel.Controls.Add(this.labelAccountType);
            this.ActiveDetailsPanel.Controls.Add(this.DeliveryTermBox);
            this.ActiveDetailsPanel.Controls.Add(this.labelPriceTax);
            this.ActiveDetailsPanel.Controls.Add(this.labelBillingFee);
            this.ActiveDetailsPanel.Controls.Add(this.textBillingFee);
            this.ActiveDetailsPanel.Controls.Add(this.DeliveryPanel);
            this.ActiveDetailsPanel.Controls.Add(this.labelShipTitle);
            this.ActiveDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActiveDetailsPanel.Location = new System.Drawing.Point(5, 320);
            this.ActiveDetailsPanel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ActiveDetailsPanel.Name = "panel_Preisanfrage_MeineDaten";
            this.ActiveDetailsPanel.Size = new System.Drawing.Size(924, 646);
            this.ActiveDetailsPanel.TabIndex = 2;
            // 
            // OfferEmailBox
            // 
            this.OfferEmailBox.Location = new System.Drawing.Point(37, 421);
            this.OfferEmailBox.Name = "txbMeineDaten_Email";
            this.OfferEmailBox.ReadOnly = true;
            this.OfferEmailBox.Size = new System.Drawing.Size(332, 20);
            this.OfferEmailBox.TabIndex = 9;
            // 
            // SurnameDisplayBox
            // 
            this.SurnameDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SurnameDisplayBox.Location = new System.Drawing.Point(225, 178);
            this.SurnameDisplayBox.Name = "txbMeineDaten_Nachname";
            this.SurnameDisplayBox.ReadOnly = true;
            this.SurnameDisplayBox.Size = new System.Drawing.Size(144, 20);
            this.SurnameDisplayBox.TabIndex = 2;
            // 
            // labelCatalogSearch
            // 
            this.labelCatalogSearch.AutoSize = true;
            this.labelCatalogSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogSearch.Location = new System.Drawing.Point(225, 161);
            this.labelCatalogSearch.Name = "lblPreisanfrage_Text8";
            this.labelCatalogSearch.Size = new System.Drawing.Size(74, 16);
            this.labelCatalogSearch.TabIndex = 15;
            this.labelCatalogSearch.Text = "Nachname";
            // 
            // FirstNameDisplayBox
            // 
            this.FirstNameDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstNameDisplayBox.Location = new System.Drawing.Point(112, 178);
            this.FirstNameDisplayBox.Name = "txbMeineDaten_Vorname";
            this.FirstNameDisplayBox.ReadOnly = true;
            this.FirstNameDisplayBox.Size = new System.Drawing.Size(107, 20);
            this.FirstNameDisplayBox.TabIndex = 1;
            // 
            // labelCatalogFilter
            // 
            this.labelCatalogFilter.AutoSize = true;
            this.labelCatalogFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogFilter.Location = new System.Drawing.Point(112, 161);
            this.labelCatalogFilter.Name = "lblPreisanfrage_Text7";
            this.labelCatalogFilter.Size = new System.Drawing.Size(63, 16);
            this.labelCatalogFilter.TabIndex = 14;
            this.labelCatalogFilter.Text = "Vorname";
            // 
            // TitleDisplayBox
            // 
            this.TitleDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleDisplayBox.Location = new System.Drawing.Point(37, 178);
            this.TitleDisplayBox.Name = "txbMeineDaten_Anrede";
            this.TitleDisplayBox.ReadOnly = true;
            this.TitleDisplayBox.Size = new System.Drawing.Size(69, 20);
            this.TitleDisplayBox.TabIndex = 0;
            // 
            // labelCatalogCode
            // 
            this.labelCatalogCode.AutoSize = true;
            this.labelCatalogCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogCode.Location = new System.Drawing.Point(37, 161);
            this.labelCatalogCode.Name = "lblPreisanfrage_Text6";
            this.labelCatalogCode.Size = new System.Drawing.Size(52, 16);
            this.labelCatalogCode.TabIndex = 13;
            this.labelCatalogCode.Text = "Anrede";
            // 
            // CompanyDisplayBox
            // 
            this.CompanyDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CompanyDisplayBox.Location = new System.Drawing.Point(37, 225);
            this.CompanyDisplayBox.Name = "txbMeineDaten_Firma";
            this.CompanyDisplayBox.ReadOnly = true;
            this.CompanyDisplayBox.Size = new System.Drawing.Size(332, 20);
            this.CompanyDisplayBox.TabIndex = 3;
            // 
            // textAccountType
            // 
            this.textAccountType.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textAccountType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textAccountType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAccountType.Location = new System.Drawing.Point(40, 450);
            this.textAccountType.Multiline = true;
            this.textAccountType.Name = "lblPreisanfrage_Text16";
            this.textAccountType.Size = new System.Drawing.Size(329, 87);
            this.textAccountType.TabIndex = 23;
            this.textAccountType.Text = resources.GetString("lblPreisanfrage_Text16.Text");
            // 
            // buttonAccountCheck
            // 
            this.buttonAccountCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAccountCheck.Location = new System.Drawing.Point(458, 505);
            this.buttonAccountCheck.Name = "btnMeineDaten_StdAdresseSpeichern";
            this.buttonAccountCheck.Size = new System.Drawing.Size(374, 32);
            this.buttonAccountCheck.TabIndex = 28;
            this.buttonAccountCheck.Text = "Lieferbedingung und Lieferadresse als Standard speichern";
            this.buttonAccountCheck.UseVisualStyleBackColor = true;
            this.buttonAccountCheck.Click += new System.EventHandler(this.OnSaveDefaultDeliveryClick);
            // 
            // labelPaymentCurrency
            // 
            this.labelPaymentCurrency.AutoSize = true;
            this.labelPaymentCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentCurrency.Location = new System.Drawing.Point(37, 404);
            this.labelPaymentCurrency.Name = "lblPreisanfrage_Text15";
            this.labelPaymentCurrency.Size = new System.Drawing.Size(199, 16);
            this.labelPaymentCurrency.TabIndex = 22;
            this.labelPaymentCurrency.Text = "Email   (für Angebotszusendung)";
            // 
            // CityDisplayBox
            // 
            this.CityDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CityDisplayBox.Location = new System.Drawing.Point(122, 323);
            this.CityDisplayBox.Name = "txbMeineDaten_Ort";
            this.CityDisplayBox.ReadOnly = true;
            this.CityDisplayBox.Size = new System.Drawing.Size(247, 20);
            this.CityDisplayBox.TabIndex = 7;
            // 
            // ContactDisplayBox
            // 
            this.ContactDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContactDisplayBox.Location = new System.Drawing.Point(37, 370);
            this.ContactDisplayBox.Name = "txbMeineDaten_Ansprechpartner";
            this.ContactDisplayBox.ReadOnly = true;
            this.ContactDisplayBox.Size = new System.Drawing.Size(332, 20);
            this.ContactDisplayBox.TabIndex = 8;
            // 
            // PostalDisplayBox
            // 
            this.PostalDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PostalDisplayBox.Location = new System.Drawing.Point(37, 323);
            this.PostalDisplayBox.Name = "txbMeineDaten_PLZ";
            this.PostalDisplayBox.ReadOnly = true;
            this.PostalDisplayBox.Size = new System.Drawing.Size(79, 20);
            this.PostalDisplayBox.TabIndex = 6;
            // 
            // labelPaymentBank
            // 
            this.labelPaymentBank.AutoSize = true;
            this.labelPaymentBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentBank.Location = new System.Drawing.Point(37, 353);
            this.labelPaymentBank.Name = "lblPreisanfrage_Text14";
            this.labelPaymentBank.Size = new System.Drawing.Size(107, 16);
            this.labelPaymentBank.TabIndex = 21;
            this.labelPaymentBank.Text = "Ansprechpartner";
            // 
            // labelIban
            // 
            this.labelIban.AutoSize = true;
            this.labelIban.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIban.Location = new System.Drawing.Point(122, 306);
            this.labelIban.Name = "lblPreisanfrage_Text13";
            this.labelIban.Size = new System.Drawing.Size(25, 16);
            this.labelIban.TabIndex = 20;
            this.labelIban.Text = "Ort";
            // 
            // labelBic
            // 
            this.labelBic.AutoSize = true;
            this.labelBic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBic.Location = new System.Drawing.Point(37, 306);
            this.labelBic.Name = "lblPreisanfrage_Text12";
            this.labelBic.Size = new System.Drawing.Size(32, 16);
            this.labelBic.TabIndex = 19;
            this.labelBic.Text = "PLZ";
            // 
            // HouseNumberDisplayBox
            // 
            this.HouseNumberDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HouseNumberDisplayBox.Location = new System.Drawing.Point(325, 275);
            this.HouseNumberDisplayBox.Name = "txbMeineDaten_Hausnummer";
            this.HouseNumberDisplayBox.ReadOnly = true;
            this.HouseNumberDisplayBox.Size = new System.Drawing.Size(44, 20);
            this.HouseNumberDisplayBox.TabIndex = 5;
            // 
            // StreetDisplayBox
            // 
            this.StreetDisplayBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StreetDisplayBox.Location = new System.Drawing.Point(37, 275);
            this.StreetDisplayBox.Name = "txbMeineDaten_Strasse";
            this.StreetDisplayBox.ReadOnly = true;
            this.StreetDisplayBox.Size = new System.Drawing.Size(282, 20);
            this.StreetDisplayBox.TabIndex = 4;
            // 
            // labelAccountHolder
            // 
            this.labelAccountHolder.AutoSize = true;
            this.labelAccountHolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccountHolder.Location = new System.Drawing.Point(325, 258);
            this.labelAccountHolder.Name = "lblPreisanfrage_Text11";
            this.labelAccountHolder.Size = new System.Drawing.Size(25, 16);
            this.labelAccountHolder.TabIndex = 18;
            this.labelAccountHolder.Text = "Nr.";
            // 
            // labelAccountNote
            // 
            this.labelAccountNote.AutoSize = true;
            this.labelAccountNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccountNote.Location = new System.Drawing.Point(37, 258);
            this.labelAccountNote.Name = "lblPreisanfrage_Text10";
            this.labelAccountNote.Size = new System.Drawing.Size(48, 16);
            this.labelAccountNote.TabIndex = 17;
            this.labelAccountNote.Text = "Straße";
            // 
            // labelAccountNumber
            // 
            this.labelAccountNumber.AutoSize = true;
            this.labelAccountNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccountNumber.Location = new System.Drawing.Point(36, 98);
            this.labelAccountNumber.Name = "lblPreisanfrage_Text5";
            this.labelAccountNumber.Size = new System.Drawing.Size(148, 20);
            this.labelAccountNumber.TabIndex = 12;
            this.labelAccountNumber.Text = "Angebot/Rechnung";
            // 
            // labelAccountType
            // 
            this.labelAccountType.AutoSize = true;
            this.labelAccountType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccountType.Location = new System.Drawing.Point(37, 208);
            this.labelAccountType.Name = "lblPreisanfrage_Text9";
            this.labelAccountType.Size = new System.Drawing.Size(42, 16);
            this.labelAccountType.TabIndex = 16;
            this.labelAccountType.Text = "Firma";
            // 
            // DeliveryTermBox
            // 
            this.DeliveryTermBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DeliveryTermBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryTermBox.FormattingEnabled = true;
            this.DeliveryTermBox.Items.AddRange(new object[] {
            "Selbstabholung (Musterstadt)",
            "Anliefern"});
            this.DeliveryTermBox.Location = new System.Drawing.Point(458, 148);
            this.DeliveryTermBox.Name = "cbbMeineDaten_Lieferbedingung";
            this.DeliveryTermBox.Size = new System.Drawing.Size(374, 21);
            this.DeliveryTermBox.TabIndex = 26;
            this.DeliveryTermBox.SelectedIndexChanged += new System.EventHandler(this.OnDeliveryTermChanged);
            // 
            // labelPriceTax
            // 
            this.labelPriceTax.AutoSize = true;
            this.labelPriceTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPriceTax.Location = new System.Drawing.Point(455, 129);
            this.labelPriceTax.Name = "lblPreisanfrage_Text18";
            this.labelPriceTax.Size = new System.Drawing.Size(105, 16);
            this.labelPriceTax.TabIndex = 25;
            this.labelPriceTax.Text = "Lieferbedingung";
            // 
            // labelBillingFee
            // 
            this.labelBillingFee.AutoSize = true;
            this.labelBillingFee.BackColor = System.Drawing.Color.Transparent;
            this.labelBillingFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBillingFee.Location = new System.Drawing.Point(25, 25);
            this.labelBillingFee.Name = "lblPreisanfrage_Überschrift3";
            this.labelBillingFee.Size = new System.Drawing.Size(117, 24);
            this.labelBillingFee.TabIndex = 10;
            this.labelBillingFee.Text = "Meine Daten";
            // 
            // textBillingFee
            // 
            this.textBillingFee.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBillingFee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBillingFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBillingFee.Location = new System.Drawing.Point(29, 50);
            this.textBillingFee.Multiline = true;
            this.textBillingFee.Name = "lblPreisanfrage_Text4";
            this.textBillingFee.Size = new System.Drawing.Size(782, 45);
            this.textBillingFee.TabIndex = 11;
            this.textBillingFee.Text = "Damit wir Ihre Preisanfragen bearbeiten können füllen Sie bitte die nachfolgenden" +
                " Felder korrekt aus.";
            // 
            // DeliveryPanel
            // 
            this.DeliveryPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.DeliveryPanel.Controls.Add(this.DeliveryCountryBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryTitleBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryAddressLine1Box);
            this.DeliveryPanel.Controls.Add(this.DeliveryCompanyBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryPhoneBox);
            this.DeliveryPanel.Controls.Add(this.DeliverySurnameBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryStreetBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryPostalCodeBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryFirstNameBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryHouseNumberBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryCityBox);
            this.DeliveryPanel.Controls.Add(this.DeliveryAddressExtraBox);
            this.DeliveryPanel.Controls.Add(this.buttonShipCopy);
            this.DeliveryPanel.Controls.Add(this.buttonShipClear);
            this.DeliveryPanel.Controls.Add(this.labelShipName);
            this.DeliveryPanel.Controls.Add(this.labelShipSurname);
            this.DeliveryPanel.Controls.Add(this.labelShipStreet);
            this.DeliveryPanel.Controls.Add(this.labelShipHouseNo);
            this.DeliveryPanel.Controls.Add(this.labelShipZipCode);
            this.DeliveryPanel.Controls.Add(this.labelShipCity);
            this.DeliveryPanel.Controls.Add(this.labelShipPhone);
            this.DeliveryPanel.Controls.Add(this.labelShipCompany);
            this.DeliveryPanel.Controls.Add(this.labelShipCountry);
            this.DeliveryPanel.Controls.Add(this.labelShipEmail);
            this.DeliveryPanel.Controls.Add(this.labelShipRegion);
            this.DeliveryPanel.Controls.Add(this.labelShipFax);
            this.DeliveryPanel.Controls.Add(this.labelShipMobile);
            this.DeliveryPanel.Location = new System.Drawing.Point(458, 178);
            this.DeliveryPanel.Name = "panel_Lieferanschrift";
            this.DeliveryPanel.Size = new System.Drawing.Size(374, 320);
            this.DeliveryPanel.TabIndex = 27;
            // 
            // DeliveryCountryBox
            // 
            this.DeliveryCountryBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DeliveryCountryBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DeliveryCountryBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryCountryBox.FormattingEnabled = true;
            this.DeliveryCountryBox.Items.AddRange(new object[] {
            "Deutschland (keine Inseln)"});
            this.DeliveryCountryBox.Location = new System.Drawing.Point(13, 152);
            this.DeliveryCountryBox.Name = "cbbLieferanschrift_Land";
            this.DeliveryCountryBox.Size = new System.Drawing.Size(188, 21);
            this.DeliveryCountryBox.TabIndex = 20;
            // 
            // DeliveryTitleBox
            // 
            this.DeliveryTitleBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryTitleBox.Location = new System.Drawing.Point(13, 67);
            this.DeliveryTitleBox.Name = "txbLieferanschrift_Anrede";
            this.DeliveryTitleBox.Size = new System.Drawing.Size(71, 20);
            this.DeliveryTitleBox.TabIndex = 0;
            // 
            // DeliveryAddressLine1Box
            // 
            this.DeliveryAddressLine1Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryAddressLine1Box.Location = new System.Drawing.Point(90, 67);
            this.DeliveryAddressLine1Box.Name = "txbLieferanschrift_Titel";
            this.DeliveryAddressLine1Box.Size = new System.Drawing.Size(71, 20);
            this.DeliveryAddressLine1Box.TabIndex = 1;
            // 
            // DeliveryCompanyBox
            // 
            this.DeliveryCompanyBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryCompanyBox.Location = new System.Drawing.Point(13, 110);
            this.DeliveryCompanyBox.Name = "txbLieferanschrift_Firma";
            this.DeliveryCompanyBox.Size = new System.Drawing.Size(188, 20);
            this.DeliveryCompanyBox.TabIndex = 4;
            // 
            // DeliveryPhoneBox
            // 
            this.DeliveryPhoneBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryPhoneBox.Location = new System.Drawing.Point(13, 282);
            this.DeliveryPhoneBox.Name = "txbLieferanschrift_TelAvis";
            this.DeliveryPhoneBox.Size = new System.Drawing.Size(180, 20);
            this.DeliveryPhoneBox.TabIndex = 10;
            // 
            // DeliverySurnameBox
            // 
            this.DeliverySurnameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliverySurnameBox.Location = new System.Drawing.Point(264, 67);
            this.DeliverySurnameBox.Name = "txbLieferanschrift_Nachname";
            this.DeliverySurnameBox.Size = new System.Drawing.Size(91, 20);
            this.DeliverySurnameBox.TabIndex = 3;
            // 
            // DeliveryStreetBox
            // 
            this.DeliveryStreetBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryStreetBox.Location = new System.Drawing.Point(13, 196);
            this.DeliveryStreetBox.Name = "txbLieferanschrift_Strasse";
            this.DeliveryStreetBox.Size = new System.Drawing.Size(266, 20);
            this.DeliveryStreetBox.TabIndex = 6;
            // 
            // DeliveryPostalCodeBox
            // 
            this.DeliveryPostalCodeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryPostalCodeBox.Location = new System.Drawing.Point(13, 239);
            this.DeliveryPostalCodeBox.Name = "txbLieferanschrift_PLZ";
            this.DeliveryPostalCodeBox.Size = new System.Drawing.Size(71, 20);
            this.DeliveryPostalCodeBox.TabIndex = 8;
            // 
            // DeliveryFirstNameBox
            // 
            this.DeliveryFirstNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryFirstNameBox.Location = new System.Drawing.Point(167, 67);
            this.DeliveryFirstNameBox.Name = "txbLieferanschrift_Vorname";
            this.DeliveryFirstNameBox.Size = new System.Drawing.Size(91, 20);
            this.DeliveryFirstNameBox.TabIndex = 2;
            // 
            // DeliveryHouseNumberBox
            // 
            this.DeliveryHouseNumberBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryHouseNumberBox.Location = new System.Drawing.Point(285, 196);
            this.DeliveryHouseNumberBox.Name = "txbLieferanschrift_Hausnummer";
            this.DeliveryHouseNumberBox.Size = new System.Drawing.Size(70, 20);
            this.DeliveryHouseNumberBox.TabIndex = 7;
            // 
            // DeliveryCityBox
            // 
            this.DeliveryCityBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryCityBox.Location = new System.Drawing.Point(90, 239);
            this.DeliveryCityBox.Name = "txbLieferanschrift_Ort";
            this.DeliveryCityBox.Size = new System.Drawing.Size(265, 20);
            this.DeliveryCityBox.TabIndex = 9;
            // 
            // DeliveryAddressExtraBox
            // 
            this.DeliveryAddressExtraBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveryAddressExtraBox.Location = new System.Drawing.Point(207, 110);
            this.DeliveryAddressExtraBox.Name = "txbLieferanschrift_Firmenzusatz";
            this.DeliveryAddressExtraBox.Size = new System.Drawing.Size(148, 20);
            this.DeliveryAddressExtraBox.TabIndex = 5;
            // 
            // buttonShipCopy
            // 
            this.buttonShipCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShipCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonShipCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShipCopy.Location = new System.Drawing.Point(222, 15);
            this.buttonShipCopy.Name = "btnMeineDaten_Adressbuch";
            this.buttonShipCopy.Size = new System.Drawing.Size(137, 23);
            this.buttonShipCopy.TabIndex = 12;
            this.buttonShipCopy.TabStop = false;
            this.buttonShipCopy.Text = "Adressbuch";
            this.buttonShipCopy.UseVisualStyleBackColor = true;
            this.buttonShipCopy.Click += new System.EventHandler(this.OnSelectAddressClick);
            // 
            // buttonShipClear
            // 
            this.buttonShipClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShipClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonShipClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShipClear.Location = new System.Drawing.Point(199, 279);
            this.buttonShipClear.Name = "btnMeineDaten_AdresseSpeichern";
            this.buttonShipClear.Size = new System.Drawing.Size(156, 23);
            this.buttonShipClear.TabIndex = 26;
            this.buttonShipClear.TabStop = false;
            this.buttonShipClear.Text = "Im Adressbuch speichern";
            this.buttonShipClear.UseVisualStyleBackColor = true;
            this.buttonShipClear.Click += new System.EventHandler(this.OnAddToAddressBookClick);
            // 
            // labelShipName
            // 
            this.labelShipName.AutoSize = true;
            this.labelShipName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipName.Location = new System.Drawing.Point(14, 136);
            this.labelShipName.Name = "lblPreisanfrage_Text26";
            this.labelShipName.Size = new System.Drawing.Size(43, 16);
            this.labelShipName.TabIndex = 19;
            this.labelShipName.Text = "Land*";
            // 
            // labelShipSurname
            // 
            this.labelShipSurname.AutoSize = true;
            this.labelShipSurname.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipSurname.Location = new System.Drawing.Point(10, 15);
            this.labelShipSurname.Name = "lblPreisanfrage_Text19";
            this.labelShipSurname.Size = new System.Drawing.Size(90, 16);
            this.labelShipSurname.TabIndex = 11;
            this.labelShipSurname.Text = "Lieferanschrift";
            // 
            // labelShipStreet
            // 
            this.labelShipStreet.AutoSize = true;
            this.labelShipStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipStreet.Location = new System.Drawing.Point(14, 50);
            this.labelShipStreet.Name = "lblPreisanfrage_Text20";
            this.labelShipStreet.Size = new System.Drawing.Size(52, 16);
            this.labelShipStreet.TabIndex = 13;
            this.labelShipStreet.Text = "Anrede";
            // 
            // labelShipHouseNo
            // 
            this.labelShipHouseNo.AutoSize = true;
            this.labelShipHouseNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipHouseNo.Location = new System.Drawing.Point(91, 50);
            this.labelShipHouseNo.Name = "lblPreisanfrage_Text21";
            this.labelShipHouseNo.Size = new System.Drawing.Size(34, 16);
            this.labelShipHouseNo.TabIndex = 14;
            this.labelShipHouseNo.Text = "Titel";
            // 
            // labelShipZipCode
            // 
            this.labelShipZipCode.AutoSize = true;
            this.labelShipZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipZipCode.Location = new System.Drawing.Point(208, 93);
            this.labelShipZipCode.Name = "lblPreisanfrage_Text25";
            this.labelShipZipCode.Size = new System.Drawing.Size(86, 16);
            this.labelShipZipCode.TabIndex = 18;
            this.labelShipZipCode.Text = "Firmenzusatz";
            // 
            // labelShipCity
            // 
            this.labelShipCity.AutoSize = true;
            this.labelShipCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipCity.Location = new System.Drawing.Point(14, 222);
            this.labelShipCity.Name = "lblPreisanfrage_Text29";
            this.labelShipCity.Size = new System.Drawing.Size(37, 16);
            this.labelShipCity.TabIndex = 23;
            this.labelShipCity.Text = "PLZ*";
            // 
            // labelShipPhone
            // 
            this.labelShipPhone.AutoSize = true;
            this.labelShipPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipPhone.Location = new System.Drawing.Point(285, 179);
            this.labelShipPhone.Name = "lblPreisanfrage_Text28";
            this.labelShipPhone.Size = new System.Drawing.Size(93, 16);
            this.labelShipPhone.TabIndex = 22;
            this.labelShipPhone.Text = "Hausnummer*";
            // 
            // labelShipCompany
            // 
            this.labelShipCompany.AutoSize = true;
            this.labelShipCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipCompany.Location = new System.Drawing.Point(168, 50);
            this.labelShipCompany.Name = "lblPreisanfrage_Text22";
            this.labelShipCompany.Size = new System.Drawing.Size(68, 16);
            this.labelShipCompany.TabIndex = 15;
            this.labelShipCompany.Text = "Vorname*";
            // 
            // labelShipCountry
            // 
            this.labelShipCountry.AutoSize = true;
            this.labelShipCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipCountry.Location = new System.Drawing.Point(14, 265);
            this.labelShipCountry.Name = "lblPreisanfrage_Text31";
            this.labelShipCountry.Size = new System.Drawing.Size(100, 16);
            this.labelShipCountry.TabIndex = 25;
            this.labelShipCountry.Text = "Telefon (AVIS)*";
            // 
            // labelShipEmail
            // 
            this.labelShipEmail.AutoSize = true;
            this.labelShipEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipEmail.Location = new System.Drawing.Point(14, 179);
            this.labelShipEmail.Name = "lblPreisanfrage_Text27";
            this.labelShipEmail.Size = new System.Drawing.Size(53, 16);
            this.labelShipEmail.TabIndex = 21;
            this.labelShipEmail.Text = "Straße*";
            // 
            // labelShipRegion
            // 
            this.labelShipRegion.AutoSize = true;
            this.labelShipRegion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipRegion.Location = new System.Drawing.Point(265, 50);
            this.labelShipRegion.Name = "lblPreisanfrage_Text23";
            this.labelShipRegion.Size = new System.Drawing.Size(79, 16);
            this.labelShipRegion.TabIndex = 16;
            this.labelShipRegion.Text = "Nachname*";
            // 
            // labelShipFax
            // 
            this.labelShipFax.AutoSize = true;
            this.labelShipFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipFax.Location = new System.Drawing.Point(14, 93);
            this.labelShipFax.Name = "lblPreisanfrage_Text24";
            this.labelShipFax.Size = new System.Drawing.Size(42, 16);
            this.labelShipFax.TabIndex = 17;
            this.labelShipFax.Text = "Firma";
            // 
            // labelShipMobile
            // 
            this.labelShipMobile.AutoSize = true;
            this.labelShipMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipMobile.Location = new System.Drawing.Point(91, 222);
            this.labelShipMobile.Name = "lblPreisanfrage_Text30";
            this.labelShipMobile.Size = new System.Drawing.Size(30, 16);
            this.labelShipMobile.TabIndex = 24;
            this.labelShipMobile.Text = "Ort*";
            // 
            // labelShipTitle
            // 
            this.labelShipTitle.AutoSize = true;
            this.labelShipTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelShipTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShipTitle.Location = new System.Drawing.Point(454, 98);
            this.labelShipTitle.Name = "lblPreisanfrage_Text17";
            this.labelShipTitle.Size = new System.Drawing.Size(90, 20);
            this.labelShipTitle.TabIndex = 24;
            this.labelShipTitle.Text = "Anlieferung";
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.AutoScroll = true;
            this.tabPageNotes.BackColor = System.Drawing.Color.White;
            this.tabPageNotes.Controls.Add(this.tableLayoutHeader);
            this.tabPageNotes.Location = new System.Drawing.Point(4, 40);
            this.tabPageNotes.Name = "tabVorlagen";
            this.tabPageNotes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNotes.Size = new System.Drawing.Size(957, 736);
            this.tabPageNotes.TabIndex = 4;
            this.tabPageNotes.Text = "   VORLAGEN   ";
            this.tabPageNotes.Enter += new System.EventHandler(this.OnFormShown);
            // 
            // tableLayoutHeader
            // 
            this.tableLayoutHeader.ColumnCount = 1;
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutHeader.Controls.Add(this.panelNotes, 0, 0);
            this.tableLayoutHeader.Controls.Add(this.panelReference, 0, 1);
            this.tableLayoutHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutHeader.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutHeader.Name = "tableLayoutPanel5";
            this.tableLayoutHeader.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutHeader.RowCount = 2;
            this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutHeader.Size = new System.Drawing.Size(951, 730);
            this.tableLayoutHeader.TabIndex = 18;
            // 
            // panelNotes
            // 
            this.panelNotes.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelNotes.Controls.Add(this.textNotes);
            this.panelNotes.Controls.Add(this.labelNotes);
            this.panelNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNotes.Location = new System.Drawing.Point(5, 5);
            this.panelNotes.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelNotes.Name = "panelVorlagen_Kopf";
            this.panelNotes.Size = new System.Drawing.Size(941, 100);
            this.panelNotes.TabIndex = 15;
            // 
            // textNotes
            // 
            this.textNotes.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textNotes.Location = new System.Drawing.Point(27, 59);
            this.textNotes.Multiline = true;
            this.textNotes.Name = "lblVorlagen_Text1";
            this.textNotes.Size = new System.Drawing.Size(799, 64);
            this.textNotes.TabIndex = 3;
            this.textNotes.Text = "Vorlagen bestimmen Beschläge, Material, Bekantung und Konstruktion";
            // 
            // labelNotes
            // 
            this.labelNotes.AutoSize = true;
            this.labelNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotes.Location = new System.Drawing.Point(22, 27);
            this.labelNotes.Name = "lblVorlagen_Überschrift1";
            this.labelNotes.Size = new System.Drawing.Size(110, 29);
            this.labelNotes.TabIndex = 11;
            this.labelNotes.Text = "Vorlagen";
            // 
            // panelReference
            // 
            this.panelReference.BackColor = System.Drawing.SystemColors.Control;
            this.panelReference.Controls.Add(this.buttonRecentClear);
            this.panelReference.Controls.Add(this.buttonCatalogAdd);
            this.panelReference.Controls.Add(this.buttonCatalogRemove);
            this.panelReference.Controls.Add(this.labelSummary);
            this.panelReference.Controls.Add(this.buttonSave);
            this.panelReference.Controls.Add(this.buttonCancel);
            this.panelReference.Controls.Add(this.buttonPrint);
            this.panelReference.Controls.Add(this.buttonOpen);
            this.panelReference.Controls.Add(this.ProjectTemplateList);
            this.panelReference.Controls.Add(this.StandardTemplateList);
            this.panelReference.Controls.Add(this.textReference);
            this.panelReference.Controls.Add(this.labelTotal);
            this.panelReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelReference.Location = new System.Drawing.Point(5, 109);
            this.panelReference.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelReference.Name = "panel_Vorlagen";
            this.panelReference.Size = new System.Drawing.Size(941, 614);
            this.panelReference.TabIndex = 17;
            // 
            // buttonRecentClear
            // 
            this.buttonRecentClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRecentClear.Location = new System.Drawing.Point(178, 55);
            this.buttonRecentClear.Name = "btnVorlageImProjekt_Zuweisen";
            this.buttonRecentClear.Size = new System.Drawing.Size(84, 36);
            this.buttonRecentClear.TabIndex = 20;
            this.buttonRecentClear.Text = "ZUWEISEN";
            this.buttonRecentClear.UseVisualStyleBackColor = true;
            this.buttonRecentClear.Click += new System.EventHandler(this.OnDelegatedClick);
            // 
            // buttonCatalogAdd
            // 
            this.buttonCatalogAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCatalogAdd.Location = new System.Drawing.Point(487, 55);
            this.buttonCatalogAdd.Name = "btnStandardVorlagen_Kopieren";
            this.buttonCatalogAdd.Size = new System.Drawing.Size(101, 36);
            this.buttonCatalogAdd.TabIndex = 19;
            this.buttonCatalogAdd.Text = "<<< KOPIEREN";
            this.buttonCatalogAdd.UseVisualStyleBackColor = true;
            this.buttonCatalogAdd.Click += new System.EventHandler(this.OnCopyToProjectClick);
            // 
            // buttonCatalogRemove
            // 
            this.buttonCatalogRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCatalogRemove.Location = new System.Drawing.Point(594, 55);
            this.buttonCatalogRemove.Name = "btnStandardVorlagen_Löschen";
            this.buttonCatalogRemove.Size = new System.Drawing.Size(84, 36);
            this.buttonCatalogRemove.TabIndex = 18;
            this.buttonCatalogRemove.Text = "LÖSCHEN";
            this.buttonCatalogRemove.UseVisualStyleBackColor = true;
            this.buttonCatalogRemove.Click += new System.EventHandler(this.OnDeleteStandardTemplateClick);
            // 
            // labelSummary
            // 
            this.labelSummary.AutoSize = true;
            this.labelSummary.BackColor = System.Drawing.Color.Transparent;
            this.labelSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSummary.Location = new System.Drawing.Point(483, 28);
            this.labelSummary.Name = "lblVorlagen_Überschrift3";
            this.labelSummary.Size = new System.Drawing.Size(168, 24);
            this.labelSummary.TabIndex = 14;
            this.labelSummary.Text = "Standard-Vorlagen";
            // 
            // buttonSave
            // 
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSave.Location = new System.Drawing.Point(27, 55);
            this.buttonSave.Name = "btnVorlageImProjekt_Neu";
            this.buttonSave.Size = new System.Drawing.Size(51, 36);
            this.buttonSave.TabIndex = 12;
            this.buttonSave.Text = "NEU";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.OnOpenTemplateManagerClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(268, 55);
            this.buttonCancel.Name = "btnVorlageImProjekt_Löschen";
            this.buttonCancel.Size = new System.Drawing.Size(74, 36);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "LÖSCHEN";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnDeleteProjectTemplateClick);
            // 
            // buttonPrint
            // 
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonPrint.Location = new System.Drawing.Point(84, 55);
            this.buttonPrint.Name = "btnVorlageImProjekt_Bearbeiten";
            this.buttonPrint.Size = new System.Drawing.Size(88, 36);
            this.buttonPrint.TabIndex = 10;
            this.buttonPrint.Text = "BEARBEITEN";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.OnEditProjectTemplateClick);
            // 
            // buttonOpen
            // 
            this.buttonOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOpen.Location = new System.Drawing.Point(348, 55);
            this.buttonOpen.Name = "btnVorlageImProjekt_Kopieren";
            this.buttonOpen.Size = new System.Drawing.Size(109, 36);
            this.buttonOpen.TabIndex = 6;
            this.buttonOpen.Text = "KOPIEREN  >>>";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.OnCopyToStandardClick);
            // 
            // ProjectTemplateList
            // 
            this.ProjectTemplateList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ProjectTemplateList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProjectTemplateList.FormattingEnabled = true;
            this.ProjectTemplateList.ItemHeight = 16;
            this.ProjectTemplateList.Location = new System.Drawing.Point(27, 97);
            this.ProjectTemplateList.Name = "listBoxVorlagenImProjekt";
            this.ProjectTemplateList.Size = new System.Drawing.Size(430, 340);
            this.ProjectTemplateList.Sorted = true;
            this.ProjectTemplateList.TabIndex = 5;
            // 
            // StandardTemplateList
            // 
            this.StandardTemplateList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.StandardTemplateList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardTemplateList.FormattingEnabled = true;
            this.StandardTemplateList.ItemHeight = 16;
            this.StandardTemplateList.Location = new System.Drawing.Point(487, 97);
            this.StandardTemplateList.Name = "listBoxStandardVorlagen";
            this.StandardTemplateList.Size = new System.Drawing.Size(430, 340);
            this.StandardTemplateList.Sorted = true;
            this.StandardTemplateList.TabIndex = 4;
            this.StandardTemplateList.DoubleClick += new System.EventHandler(this.OnTemplateDoubleClick);
            // 
            // textReference
            // 
            this.textReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textReference.BackColor = System.Drawing.SystemColors.Control;
            this.textReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textReference.Location = new System.Drawing.Point(27, 456);
            this.textReference.Multiline = true;
            this.textReference.Name = "lblVorlagen_Text2";
            this.textReference.Size = new System.Drawing.Size(890, 155);
            this.textReference.TabIndex = 3;
            this.textReference.Text = resources.GetString("lblVorlagen_Text2.Text");
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.BackColor = System.Drawing.Color.Transparent;
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.Location = new System.Drawing.Point(23, 28);
            this.labelTotal.Name = "lblVorlagen_Überschrift2";
            this.labelTotal.Size = new System.Drawing.Size(295, 24);
            this.labelTotal.TabIndex = 13;
            this.labelTotal.Text = "Vorlagen in der aktuellen Planung";
            // 
            // tabPageCatalog
            // 
            this.tabPageCatalog.BackColor = System.Drawing.Color.White;
            this.tabPageCatalog.Controls.Add(this.tableLayoutCatalog);
            this.tabPageCatalog.Location = new System.Drawing.Point(4, 40);
            this.tabPageCatalog.Name = "tabExtras";
            this.tabPageCatalog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCatalog.Size = new System.Drawing.Size(957, 736);
            this.tabPageCatalog.TabIndex = 5;
            this.tabPageCatalog.Text = "   EXTRAS   ";
            this.tabPageCatalog.Enter += new System.EventHandler(this.OnFormLoad);
            this.tabPageCatalog.Leave += new System.EventHandler(this.OnSpecialMaterialSelected);
            // 
            // tableLayoutCatalog
            // 
            this.tableLayoutCatalog.ColumnCount = 1;
            this.tableLayoutCatalog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutCatalog.Controls.Add(this.panelCatalogSearch, 0, 0);
            this.tableLayoutCatalog.Controls.Add(this.panelCatalogFilter, 0, 1);
            this.tableLayoutCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutCatalog.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutCatalog.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutCatalog.Name = "tableLayoutPanelExtras";
            this.tableLayoutCatalog.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutCatalog.RowCount = 2;
            this.tableLayoutCatalog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutCatalog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutCatalog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutCatalog.Size = new System.Drawing.Size(951, 730);
            this.tableLayoutCatalog.TabIndex = 16;
            // 
            // panelCatalogSearch
            // 
            this.panelCatalogSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCatalogSearch.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelCatalogSearch.Controls.Add(this.textCatalogName);
            this.panelCatalogSearch.Controls.Add(this.labelCatalogName);
            this.panelCatalogSearch.Location = new System.Drawing.Point(5, 5);
            this.panelCatalogSearch.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelCatalogSearch.Name = "panelExtras1";
            this.panelCatalogSearch.Size = new System.Drawing.Size(941, 218);
            this.panelCatalogSearch.TabIndex = 12;
            // 
            // textCatalogName
            // 
            this.textCatalogName.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textCatalogName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCatalogName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCatalogName.Location = new System.Drawing.Point(27, 50);
            this.textCatalogName.Multiline = true;
            this.textCatalogName.Name = "textBox1";
            this.textCatalogName.ReadOnly = true;
            this.textCatalogName.Size = new System.Drawing.Size(901, 148);
            this.textCatalogName.TabIndex = 3;
            this.textCatalogName.Text = resources.GetString("textBox1.Text");
            // 
            // labelCatalogName
            // 
            this.labelCatalogName.AutoSize = true;
            this.labelCatalogName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogName.Location = new System.Drawing.Point(22, 21);
            this.labelCatalogName.Name = "label1";
            this.labelCatalogName.Size = new System.Drawing.Size(178, 29);
            this.labelCatalogName.TabIndex = 11;
            this.labelCatalogName.Text = "Sondermaterial";
            // 
            // panelCatalogFilter
            // 
            this.panelCatalogFilter.BackColor = System.Drawing.SystemColors.Control;
            this.panelCatalogFilter.Controls.Add(this.FactorBox);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogPlace);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogHeight);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogDepth);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogWeight);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogNote);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogStock);
            this.panelCatalogFilter.Controls.Add(this.WidthBox);
            this.panelCatalogFilter.Controls.Add(this.LimitThreeBox);
            this.panelCatalogFilter.Controls.Add(this.LimitTwoBox);
            this.panelCatalogFilter.Controls.Add(this.LimitOneBox);
            this.panelCatalogFilter.Controls.Add(this.LimitZeroBox);
            this.panelCatalogFilter.Controls.Add(this.LimitBox);
            this.panelCatalogFilter.Controls.Add(this.ThicknessBox);
            this.panelCatalogFilter.Controls.Add(this.DescriptionBox);
            this.panelCatalogFilter.Controls.Add(this.SpecialMaterialNameBox);
            this.panelCatalogFilter.Controls.Add(this.CoatingBox);
            this.panelCatalogFilter.Controls.Add(this.SpecialMaterialBox);
            this.panelCatalogFilter.Controls.Add(this.TextureBox);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogSku);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogBrand);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogModel);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogYear);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogOrigin);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogLength);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogDiameter);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogLoad);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogFinish);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogTotal);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogWidth);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogGroup);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogSize);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogCategory);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogMaterial);
            this.panelCatalogFilter.Controls.Add(this.labelCatalogColor);
            this.panelCatalogFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCatalogFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelCatalogFilter.Location = new System.Drawing.Point(5, 227);
            this.panelCatalogFilter.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelCatalogFilter.Name = "panelExtras2";
            this.panelCatalogFilter.Size = new System.Drawing.Size(941, 496);
            this.panelCatalogFilter.TabIndex = 8;
            // 
            // FactorBox
            // 
            this.FactorBox.Location = new System.Drawing.Point(734, 46);
            this.FactorBox.Name = "txbSondermatKantendicke";
            this.FactorBox.Size = new System.Drawing.Size(30, 20);
            this.FactorBox.TabIndex = 22;
            this.FactorBox.Text = "0";
            this.FactorBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FactorBox.Leave += new System.EventHandler(this.OnEdgeThicknessValidating);
            // 
            // labelCatalogPlace
            // 
            this.labelCatalogPlace.AutoSize = true;
            this.labelCatalogPlace.Location = new System.Drawing.Point(767, 49);
            this.labelCatalogPlace.Name = "lblSondermatKantMM";
            this.labelCatalogPlace.Size = new System.Drawing.Size(23, 13);
            this.labelCatalogPlace.TabIndex = 27;
            this.labelCatalogPlace.Text = "mm";
            // 
            // labelCatalogHeight
            // 
            this.labelCatalogHeight.AutoSize = true;
            this.labelCatalogHeight.Location = new System.Drawing.Point(600, 155);
            this.labelCatalogHeight.Name = "lblSondermatK40Bereich";
            this.labelCatalogHeight.Size = new System.Drawing.Size(56, 13);
            this.labelCatalogHeight.TabIndex = 26;
            this.labelCatalogHeight.Text = "(35-50mm)";
            // 
            // labelCatalogDepth
            // 
            this.labelCatalogDepth.AutoSize = true;
            this.labelCatalogDepth.Location = new System.Drawing.Point(521, 155);
            this.labelCatalogDepth.Name = "lblSondermatK30Bereich";
            this.labelCatalogDepth.Size = new System.Drawing.Size(56, 13);
            this.labelCatalogDepth.TabIndex = 26;
            this.labelCatalogDepth.Text = "(21-35mm)";
            // 
            // labelCatalogWeight
            // 
            this.labelCatalogWeight.AutoSize = true;
            this.labelCatalogWeight.Location = new System.Drawing.Point(442, 155);
            this.labelCatalogWeight.Name = "lblSondermatK19Bereich";
            this.labelCatalogWeight.Size = new System.Drawing.Size(56, 13);
            this.labelCatalogWeight.TabIndex = 26;
            this.labelCatalogWeight.Text = "(18-21mm)";
            // 
            // labelCatalogNote
            // 
            this.labelCatalogNote.AutoSize = true;
            this.labelCatalogNote.Location = new System.Drawing.Point(363, 155);
            this.labelCatalogNote.Name = "lblSondermatK16Bereich";
            this.labelCatalogNote.Size = new System.Drawing.Size(56, 13);
            this.labelCatalogNote.TabIndex = 26;
            this.labelCatalogNote.Text = "(12-18mm)";
            // 
            // labelCatalogStock
            // 
            this.labelCatalogStock.AutoSize = true;
            this.labelCatalogStock.Location = new System.Drawing.Point(287, 155);
            this.labelCatalogStock.Name = "lblSondermatK08Bereich";
            this.labelCatalogStock.Size = new System.Drawing.Size(50, 13);
            this.labelCatalogStock.TabIndex = 26;
            this.labelCatalogStock.Text = "(6-12mm)";
            // 
            // WidthBox
            // 
            this.WidthBox.Location = new System.Drawing.Point(429, 45);
            this.WidthBox.Name = "txbSondermatBreite";
            this.WidthBox.Size = new System.Drawing.Size(50, 20);
            this.WidthBox.TabIndex = 22;
            this.WidthBox.Text = "0";
            this.WidthBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.WidthBox.Leave += new System.EventHandler(this.OnPlateWidthValidating);
            // 
            // LimitThreeBox
            // 
            this.LimitThreeBox.Location = new System.Drawing.Point(602, 132);
            this.LimitThreeBox.Name = "txbSondermatDicke40mm";
            this.LimitThreeBox.Size = new System.Drawing.Size(50, 20);
            this.LimitThreeBox.TabIndex = 22;
            this.LimitThreeBox.Text = "0";
            this.LimitThreeBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LimitThreeBox.Leave += new System.EventHandler(this.OnPlateThickness40Validating);
            // 
            // LimitTwoBox
            // 
            this.LimitTwoBox.Location = new System.Drawing.Point(523, 132);
            this.LimitTwoBox.Name = "txbSondermatDicke30mm";
            this.LimitTwoBox.Size = new System.Drawing.Size(50, 20);
            this.LimitTwoBox.TabIndex = 22;
            this.LimitTwoBox.Text = "0";
            this.LimitTwoBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LimitTwoBox.Leave += new System.EventHandler(this.OnPlateThickness30Validating);
            // 
            // LimitOneBox
            // 
            this.LimitOneBox.Location = new System.Drawing.Point(444, 132);
            this.LimitOneBox.Name = "txbSondermatDicke19mm";
            this.LimitOneBox.Size = new System.Drawing.Size(50, 20);
            this.LimitOneBox.TabIndex = 22;
            this.LimitOneBox.Text = "0";
            this.LimitOneBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LimitOneBox.Leave += new System.EventHandler(this.OnPlateThickness19Validating);
            // 
            // LimitZeroBox
            // 
            this.LimitZeroBox.Location = new System.Drawing.Point(365, 132);
            this.LimitZeroBox.Name = "txbSondermatDicke16mm";
            this.LimitZeroBox.Size = new System.Drawing.Size(50, 20);
            this.LimitZeroBox.TabIndex = 22;
            this.LimitZeroBox.Text = "0";
            this.LimitZeroBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LimitZeroBox.Leave += new System.EventHandler(this.OnPlateThickness16Validating);
            // 
            // LimitBox
            // 
            this.LimitBox.Location = new System.Drawing.Point(286, 132);
            this.LimitBox.Name = "txbSondermatDicke08mm";
            this.LimitBox.Size = new System.Drawing.Size(50, 20);
            this.LimitBox.TabIndex = 22;
            this.LimitBox.Text = "0";
            this.LimitBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LimitBox.Leave += new System.EventHandler(this.OnPlateThickness8Validating);
            // 
            // ThicknessBox
            // 
            this.ThicknessBox.Location = new System.Drawing.Point(322, 45);
            this.ThicknessBox.Name = "txbSondermatLaenge";
            this.ThicknessBox.Size = new System.Drawing.Size(50, 20);
            this.ThicknessBox.TabIndex = 22;
            this.ThicknessBox.Text = "0";
            this.ThicknessBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ThicknessBox.Leave += new System.EventHandler(this.OnPlateLengthValidating);
            // 
            // DescriptionBox
            // 
            this.DescriptionBox.Location = new System.Drawing.Point(30, 183);
            this.DescriptionBox.Name = "tbxSondermatFreitext";
            this.DescriptionBox.Size = new System.Drawing.Size(853, 20);
            this.DescriptionBox.TabIndex = 19;
            // 
            // SpecialMaterialNameBox
            // 
            this.SpecialMaterialNameBox.Location = new System.Drawing.Point(30, 90);
            this.SpecialMaterialNameBox.Name = "txbSondermatBezeichnung";
            this.SpecialMaterialNameBox.Size = new System.Drawing.Size(212, 20);
            this.SpecialMaterialNameBox.TabIndex = 17;
            this.SpecialMaterialNameBox.Leave += new System.EventHandler(this.ValidateDesignationInput);
            // 
            // CoatingBox
            // 
            this.CoatingBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CoatingBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CoatingBox.FormattingEnabled = true;
            this.CoatingBox.Items.AddRange(new object[] {
            "keine",
            "in Länge"});
            this.CoatingBox.Location = new System.Drawing.Point(554, 45);
            this.CoatingBox.Name = "cbbSondermatMaserung";
            this.CoatingBox.Size = new System.Drawing.Size(98, 21);
            this.CoatingBox.TabIndex = 15;
            // 
            // SpecialMaterialBox
            // 
            this.SpecialMaterialBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpecialMaterialBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SpecialMaterialBox.FormattingEnabled = true;
            this.SpecialMaterialBox.Location = new System.Drawing.Point(29, 45);
            this.SpecialMaterialBox.Name = "cbbSondermatName";
            this.SpecialMaterialBox.Size = new System.Drawing.Size(213, 21);
            this.SpecialMaterialBox.TabIndex = 15;
            this.SpecialMaterialBox.SelectionChangeCommitted += new System.EventHandler(this.OnSpecialMaterialNameChanged);
            // 
            // TextureBox
            // 
            this.TextureBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.TextureBox.Location = new System.Drawing.Point(30, 132);
            this.TextureBox.Name = "btnSondermatTextur";
            this.TextureBox.Size = new System.Drawing.Size(212, 23);
            this.TextureBox.TabIndex = 21;
            this.TextureBox.Text = "Texturname";
            this.TextureBox.UseVisualStyleBackColor = true;
            this.TextureBox.Click += new System.EventHandler(this.OnPickTextureClick);
            // 
            // labelCatalogSku
            // 
            this.labelCatalogSku.AutoSize = true;
            this.labelCatalogSku.Location = new System.Drawing.Point(612, 116);
            this.labelCatalogSku.Name = "lblSondermatK40";
            this.labelCatalogSku.Size = new System.Drawing.Size(35, 13);
            this.labelCatalogSku.TabIndex = 24;
            this.labelCatalogSku.Text = "40mm";
            // 
            // labelCatalogBrand
            // 
            this.labelCatalogBrand.AutoSize = true;
            this.labelCatalogBrand.Location = new System.Drawing.Point(533, 116);
            this.labelCatalogBrand.Name = "lblSondermatK30";
            this.labelCatalogBrand.Size = new System.Drawing.Size(35, 13);
            this.labelCatalogBrand.TabIndex = 24;
            this.labelCatalogBrand.Text = "30mm";
            // 
            // labelCatalogModel
            // 
            this.labelCatalogModel.AutoSize = true;
            this.labelCatalogModel.Location = new System.Drawing.Point(454, 116);
            this.labelCatalogModel.Name = "lblSondermatK19";
            this.labelCatalogModel.Size = new System.Drawing.Size(35, 13);
            this.labelCatalogModel.TabIndex = 24;
            this.labelCatalogModel.Text = "19mm";
            // 
            // labelCatalogYear
            // 
            this.labelCatalogYear.AutoSize = true;
            this.labelCatalogYear.Location = new System.Drawing.Point(696, 49);
            this.labelCatalogYear.Name = "lblSondermatKantendicke";
            this.labelCatalogYear.Size = new System.Drawing.Size(38, 13);
            this.labelCatalogYear.TabIndex = 24;
            this.labelCatalogYear.Text = "Dicke:";
            // 
            // labelCatalogOrigin
            // 
            this.labelCatalogOrigin.AutoSize = true;
            this.labelCatalogOrigin.Location = new System.Drawing.Point(374, 116);
            this.labelCatalogOrigin.Name = "lblSondermatK16";
            this.labelCatalogOrigin.Size = new System.Drawing.Size(35, 13);
            this.labelCatalogOrigin.TabIndex = 24;
            this.labelCatalogOrigin.Text = "16mm";
            // 
            // labelCatalogLength
            // 
            this.labelCatalogLength.AutoSize = true;
            this.labelCatalogLength.Location = new System.Drawing.Point(297, 116);
            this.labelCatalogLength.Name = "lblSondermatK08";
            this.labelCatalogLength.Size = new System.Drawing.Size(29, 13);
            this.labelCatalogLength.TabIndex = 24;
            this.labelCatalogLength.Text = "8mm";
            // 
            // labelCatalogDiameter
            // 
            this.labelCatalogDiameter.AutoSize = true;
            this.labelCatalogDiameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogDiameter.Location = new System.Drawing.Point(696, 27);
            this.labelCatalogDiameter.Name = "lblSondermatKante";
            this.labelCatalogDiameter.Size = new System.Drawing.Size(93, 15);
            this.labelCatalogDiameter.TabIndex = 23;
            this.labelCatalogDiameter.Text = "Kantenformat";
            // 
            // labelCatalogLoad
            // 
            this.labelCatalogLoad.AutoSize = true;
            this.labelCatalogLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogLoad.Location = new System.Drawing.Point(283, 95);
            this.labelCatalogLoad.Name = "label2";
            this.labelCatalogLoad.Size = new System.Drawing.Size(116, 15);
            this.labelCatalogLoad.TabIndex = 23;
            this.labelCatalogLoad.Text = "Stärkenkategorie";
            // 
            // labelCatalogFinish
            // 
            this.labelCatalogFinish.AutoSize = true;
            this.labelCatalogFinish.Location = new System.Drawing.Point(283, 48);
            this.labelCatalogFinish.Name = "lblSondermatLaenge";
            this.labelCatalogFinish.Size = new System.Drawing.Size(40, 13);
            this.labelCatalogFinish.TabIndex = 24;
            this.labelCatalogFinish.Text = "Länge:";
            // 
            // labelCatalogTotal
            // 
            this.labelCatalogTotal.AutoSize = true;
            this.labelCatalogTotal.Location = new System.Drawing.Point(27, 167);
            this.labelCatalogTotal.Name = "lblSondermatBeschreibung";
            this.labelCatalogTotal.Size = new System.Drawing.Size(127, 13);
            this.labelCatalogTotal.TabIndex = 20;
            this.labelCatalogTotal.Text = "Hersteller / Beschreibung";
            // 
            // labelCatalogWidth
            // 
            this.labelCatalogWidth.AutoSize = true;
            this.labelCatalogWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogWidth.Location = new System.Drawing.Point(283, 26);
            this.labelCatalogWidth.Name = "lblSondermatFormat";
            this.labelCatalogWidth.Size = new System.Drawing.Size(93, 15);
            this.labelCatalogWidth.TabIndex = 23;
            this.labelCatalogWidth.Text = "Plattenformat";
            // 
            // labelCatalogGroup
            // 
            this.labelCatalogGroup.AutoSize = true;
            this.labelCatalogGroup.Location = new System.Drawing.Point(27, 118);
            this.labelCatalogGroup.Name = "lblSondermatTextur";
            this.labelCatalogGroup.Size = new System.Drawing.Size(37, 13);
            this.labelCatalogGroup.TabIndex = 20;
            this.labelCatalogGroup.Text = "Textur";
            // 
            // labelCatalogSize
            // 
            this.labelCatalogSize.AutoSize = true;
            this.labelCatalogSize.Location = new System.Drawing.Point(27, 74);
            this.labelCatalogSize.Name = "lblSondermatBezeichnung";
            this.labelCatalogSize.Size = new System.Drawing.Size(105, 13);
            this.labelCatalogSize.TabIndex = 18;
            this.labelCatalogSize.Text = "Materialbezeichnung";
            // 
            // labelCatalogCategory
            // 
            this.labelCatalogCategory.AutoSize = true;
            this.labelCatalogCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogCategory.Location = new System.Drawing.Point(27, 26);
            this.labelCatalogCategory.Name = "lblSondermatName";
            this.labelCatalogCategory.Size = new System.Drawing.Size(106, 15);
            this.labelCatalogCategory.TabIndex = 16;
            this.labelCatalogCategory.Text = "Sondermaterial";
            // 
            // labelCatalogMaterial
            // 
            this.labelCatalogMaterial.AutoSize = true;
            this.labelCatalogMaterial.Location = new System.Drawing.Point(394, 48);
            this.labelCatalogMaterial.Name = "lblSondermatBreite";
            this.labelCatalogMaterial.Size = new System.Drawing.Size(37, 13);
            this.labelCatalogMaterial.TabIndex = 24;
            this.labelCatalogMaterial.Text = "Breite:";
            // 
            // labelCatalogColor
            // 
            this.labelCatalogColor.AutoSize = true;
            this.labelCatalogColor.Location = new System.Drawing.Point(498, 48);
            this.labelCatalogColor.Name = "lblSondermatMaserung";
            this.labelCatalogColor.Size = new System.Drawing.Size(57, 13);
            this.labelCatalogColor.TabIndex = 24;
            this.labelCatalogColor.Text = "Maserung:";
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            if (this.imageListIcons.Images.Count == 0) this.imageListIcons.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) }); // Bilder fehlen in OrderForm.resx: leere Platzhalter
            this.imageListIcons.Images.SetKeyName(0, "0.png");
            this.imageListIcons.Images.SetKeyName(1, "1.png");
            // 
            // OrderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(965, 780);
            this.Controls.Add(this.mainTabs);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Start";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gekko3D";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.mainTabs.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tableLayoutMain.ResumeLayout(false);
            this.panelStreet.ResumeLayout(false);
            this.panelStreet.PerformLayout();
            this.panelLogo.ResumeLayout(false);
            this.panelLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.panelZip.ResumeLayout(false);
            this.panelZip.PerformLayout();
            this.tabPageContact.ResumeLayout(false);
            this.tableLayoutLeft.ResumeLayout(false);
            this.panelCustomerEmail.ResumeLayout(false);
            this.panelCustomerEmail.PerformLayout();
            this.panelCustomerPhone.ResumeLayout(false);
            this.panelCustomerPhone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.panelCustomerName.ResumeLayout(false);
            this.panelCustomerName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFooter)).EndInit();
            this.tabPageInvoice.ResumeLayout(false);
            this.tableLayoutRight.ResumeLayout(false);
            this.panelCity.ResumeLayout(false);
            this.panelCity.PerformLayout();
            this.tabPageShipping.ResumeLayout(false);
            this.RowLayoutPanel.ResumeLayout(false);
            this.panelVatId.ResumeLayout(false);
            this.panelVatId.PerformLayout();
            this.LockedPanel.ResumeLayout(false);
            this.LockedPanel.PerformLayout();
            this.ActivePanel.ResumeLayout(false);
            this.ActivePanel.PerformLayout();
            this.ActiveDetailsPanel.ResumeLayout(false);
            this.ActiveDetailsPanel.PerformLayout();
            this.DeliveryPanel.ResumeLayout(false);
            this.DeliveryPanel.PerformLayout();
            this.tabPageNotes.ResumeLayout(false);
            this.tableLayoutHeader.ResumeLayout(false);
            this.panelNotes.ResumeLayout(false);
            this.panelNotes.PerformLayout();
            this.panelReference.ResumeLayout(false);
            this.panelReference.PerformLayout();
            this.tabPageCatalog.ResumeLayout(false);
            this.tableLayoutCatalog.ResumeLayout(false);
            this.panelCatalogSearch.ResumeLayout(false);
            this.panelCatalogSearch.PerformLayout();
            this.panelCatalogFilter.ResumeLayout(false);
            this.panelCatalogFilter.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
