/*
 * Windows Forms window that edits the current project's order data and also lists recent project
 * files, hosts a furniture catalog and opens three fixed web links. The constructor lays out the
 * controls, scales their fonts when ProjectController reports DPI scaling, selects the
 * delivery-term and country entries and reopens the tab stored in the static lastTabIndex.
 * HandleFormClosing and CopyFormToOrder both write the commission and the delivery address boxes
 * back into ProjectController.CurrentProject. Both then check the address when the delivery-term
 * text contains liefern. The recent-file box is filled from AppSettings.GetProjectList, and
 * choosing an entry either loads that path through ProjectController or removes it from the stored
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace Core
{
    public partial class OrderForm : Form
    {
        /// <summary>
        /// Gate for the ProjectController.RefreshView call at the end of HandleFormClosing; it
        /// starts false, so that refresh runs only after something has set it to true.
        /// </summary>
        private bool DataChanged = false;
	/// <summary>
	/// Multiplier for every scaled font in the constructor: ProjectController.DpiScale when
	/// DpiScaled is set, otherwise 1, which leaves all sizes as laid out.
	/// </summary>
	private float fontScale = 1F;
	/// <summary>
	/// Static, so it outlives each form instance: RememberTabIndex stores the selected tab here and
	/// the next OrderForm constructor reselects it. Before any tab change it holds the int default
	/// 0, the first tab.
	/// </summary>
	public static int lastTabIndex;

	#region GUI

	private System.ComponentModel.IContainer components;
	private TabControl mainTabs;
	private TabPage tabPageGeneral;
	private TabPage tabPageContact;
	private TabPage tabPageInvoice;
	private TabPage tabPageShipping;
	private Panel panelCustomerName;
	private TextBox textCustomerName;
	private Label labelCustomerName;
	private Panel panelCustomerPhone;
	private TextBox textCustomerPhone;
	private Label labelCustomerPhone;
	private Panel panelCustomerEmail;
	private TextBox textCustomerEmail;
	private Label labelCustomerEmail;
	private Panel panelStreet;
	private Label labelStreet;
	private Panel panelZip;
	private Label labelZip;
	private Panel panelCity;
	private TextBox textCity;
	private Label labelCity;
	private Label labelStreetNumber;
	private Panel panelVatId;
	private TextBox textVatId;
	private Label labelVatId;
	private Panel ActivePanel;
	private TextBox textCompany;
	private Label labelCompany;
	private Button buttonAddressLookup;
	private Panel panelLogo;
	private PictureBox pictureLogo;
	private TextBox textLogoPath;
	private Label labelLogoPath;
	private TabPage tabPageNotes;
	private Panel panelNotes;
	private TextBox textNotes;
	private Label labelNotes;
	private Panel panelReference;
	private TextBox textReference;
	private Panel ActiveDetailsPanel;
	private ComboBox DeliveryTermBox;
	private TextBox CityBox;
	private TextBox ContactPersonBox;
	private TextBox PostalCodeBox;
	private Label labelDeliveryDate;
	private Label labelDeliveryTime;
	private Label labelDeliveryNote;
	private TextBox HouseNumberBox;
	private TextBox StreetBox;
	private Label labelPriceNet;
	private Label labelPriceGross;
	private Label labelPriceTax;
	private Panel DeliveryPanel;
	private ComboBox DeliveryCountryBox;
	private TextBox DeliveryTitleBox;
	private TextBox DeliveryAddressLine1Box;
	private TextBox DeliveryCompanyBox;
	private TextBox DeliveryPhoneBox;
	private TextBox DeliverySurnameBox;
	private TextBox DeliveryStreetBox;
	private TextBox DeliveryPostalCodeBox;
	private TextBox DeliveryFirstNameBox;
	private TextBox DeliveryHouseNumberBox;
	private TextBox DeliveryCityBox;
	private TextBox DeliveryAddressExtraBox;
	private Button buttonShipCopy;
	private Button buttonShipClear;
	private Label labelShipName;
	private Label labelShipSurname;
	private Label labelShipStreet;
	private Label labelShipHouseNo;
	private Label labelShipZipCode;
	private Label labelShipCity;
	private Label labelShipPhone;
	private Label labelShipCompany;
	private Label labelShipCountry;
	private Label labelShipEmail;
	private Label labelShipRegion;
	private Label labelShipFax;
	private Label labelShipMobile;
	private Label labelShipTitle;
	private Label labelShipNote;
	private Label labelShipDate;
	private TextBox textBillingNote;
	private TextBox textBillingFee;
	private Label labelBillingFee;
	private ImageList imageListIcons;
	private Panel LockedPanel;
	private Button buttonPayment;
	private TextBox textPaymentRef;
	private Label labelPaymentRef;
	private Button buttonPaymentDetails;
	private Label labelPaymentDue;
	private TextBox EmailBox;
	private TextBox textPaymentDue;
	private Label labelPaymentAmount;
	private TextBox textPaymentMethod;
	private Label labelPaymentMethod;
	private Label labelPaymentStatus;
	private TextBox LicenseKeyBox;
	private Label labelPaymentTerms;
	private TextBox CompanyBox;
	private Label labelPaymentCurrency;
	private TextBox OfferEmailBox;
	private TextBox CityDisplayBox;
	private TextBox ContactDisplayBox;
	private TextBox PostalDisplayBox;
	private Label labelPaymentBank;
	private Label labelIban;
	private Label labelBic;
	private TextBox HouseNumberDisplayBox;
	private TextBox StreetDisplayBox;
	private Label labelAccountHolder;
	private Label labelAccountNote;
	private Label labelAccountNumber;
	private Label labelAccountType;
	private TextBox CompanyDisplayBox;
	private TextBox textAccountType;
	private Button buttonAccountCheck;
	private TextBox SurnameDisplayBox;
	private Label labelCatalogSearch;
	private TextBox FirstNameDisplayBox;
	private Label labelCatalogFilter;
	private TextBox TitleDisplayBox;
	private Label labelCatalogCode;
	private TextBox SurnameBox;
	private Label labelCatalogPrice;
	private TextBox FirstNameBox;
	private Label labelCatalogQuantity;
	private TextBox TitleBox;
	private Label labelCatalogUnit;
	private Panel panelCatalogHost;
	private TableLayoutPanel tableLayoutMain;
	private TableLayoutPanel tableLayoutLeft;
	private TableLayoutPanel tableLayoutRight;
	private TableLayoutPanel RowLayoutPanel;
	private TableLayoutPanel tableLayoutHeader;
	private Label labelCatalogTitle;
	private TextBox CommissionBox;
	private ListBox StandardTemplateList;
	private Button buttonCatalogAdd;
	private Button buttonCatalogRemove;
	private Label labelSummary;
	private Label labelTotal;
	private Button buttonSave;
	private Button buttonCancel;
	private Button buttonPrint;
	private Button buttonOpen;
	private ListBox ProjectTemplateList;
	private Button buttonRecentClear;
	private ListBox listRecent;
	private PictureBox pictureHeader;
	private LinkLabel linkDownloadGuide;
	private LinkLabel linkVideo;
	private LinkLabel linkRemoteSupport;
	private PictureBox pictureFooter;
	private TabPage tabPageCatalog;
	private TableLayoutPanel tableLayoutCatalog;
	private Panel panelCatalogSearch;
	private TextBox textCatalogName;
	private Label labelCatalogName;
	private Panel panelCatalogFilter;
	private Label labelCatalogCategory;
	private ComboBox SpecialMaterialBox;
	private Label labelCatalogGroup;
	private Label labelCatalogSize;
	private TextBox SpecialMaterialNameBox;
	private Label labelCatalogColor;
	private Label labelCatalogMaterial;
	private Label labelCatalogFinish;
	private Label labelCatalogWidth;
	private TextBox WidthBox;
	private TextBox ThicknessBox;
	private Button TextureBox;
	private ComboBox CoatingBox;
	private Label labelCatalogHeight;
	private Label labelCatalogDepth;
	private Label labelCatalogWeight;
	private Label labelCatalogNote;
	private Label labelCatalogStock;
	private TextBox FactorBox;
	private TextBox LimitThreeBox;
	private TextBox LimitTwoBox;
	private TextBox LimitOneBox;
	private TextBox LimitZeroBox;
	private TextBox LimitBox;
	private Label labelCatalogSku;
	private Label labelCatalogBrand;
	private Label labelCatalogModel;
	private Label labelCatalogYear;
	private Label labelCatalogOrigin;
	private Label labelCatalogLength;
	private Label labelCatalogDiameter;
	private Label labelCatalogLoad;
	private Label labelCatalogPlace;
	private TextBox DescriptionBox;
	private Label labelCatalogTotal;
	#endregion

	#region "Form - Eigenschaften"

	public OrderForm()
	{
	    // Must come first in the constructor, because every following line reads a control field's
	    // Font, SelectedIndex or Items and would throw a NullReferenceException on a field that is
	    // still null.
	    BuildLayout();

	    // Each line in this block replaces a control's font with a new one of the same family and
	    // a size multiplied by fontScale; for example 8.25 pt at a scale of 1.5 becomes 12.375 pt.
	    // The Font(FontFamily, float) overload sets only family and size, so a bold or italic
	    // style a control had is not carried into its new font.
	    if (ProjectController.DpiScaled)
	    {
		fontScale = ProjectController.DpiScale;

		// The form's own font is scaled first, then each listed control in turn.
		this.Font = new Font(this.Font.FontFamily, this.Font.Size * fontScale);
		mainTabs.Font = new Font(mainTabs.Font.FontFamily, mainTabs.Font.Size * fontScale);
		labelStreet.Font = new Font(labelStreet.Font.FontFamily, labelStreet.Font.Size * fontScale);
		labelLogoPath.Font = new Font(labelLogoPath.Font.FontFamily, labelLogoPath.Font.Size * fontScale);
		labelZip.Font = new Font(labelZip.Font.FontFamily, labelZip.Font.Size * fontScale);
		labelStreetNumber.Font = new Font(labelStreetNumber.Font.FontFamily, labelStreetNumber.Font.Size * fontScale);
		textLogoPath.Font = new Font(textLogoPath.Font.FontFamily, textLogoPath.Font.Size * fontScale);
		listRecent.Font = new Font(listRecent.Font.FontFamily, listRecent.Font.Size * fontScale);
		labelCustomerEmail.Font = new Font(labelCustomerEmail.Font.FontFamily, labelCustomerEmail.Font.Size * fontScale);
		labelCustomerPhone.Font = new Font(labelCustomerPhone.Font.FontFamily, labelCustomerPhone.Font.Size * fontScale);
		labelCustomerName.Font = new Font(labelCustomerName.Font.FontFamily, labelCustomerName.Font.Size * fontScale);
		linkVideo.Font = new Font(linkVideo.Font.FontFamily, linkVideo.Font.Size * fontScale);
		linkDownloadGuide.Font = new Font(linkDownloadGuide.Font.FontFamily, linkDownloadGuide.Font.Size * fontScale);
		linkRemoteSupport.Font = new Font(linkRemoteSupport.Font.FontFamily, linkRemoteSupport.Font.Size * fontScale);
		textCustomerEmail.Font = new Font(textCustomerEmail.Font.FontFamily, textCustomerEmail.Font.Size * fontScale);
		textCustomerPhone.Font = new Font(textCustomerPhone.Font.FontFamily, textCustomerPhone.Font.Size * fontScale);
		textCustomerName.Font = new Font(textCustomerName.Font.FontFamily, textCustomerName.Font.Size * fontScale);
		labelCity.Font = new Font(labelCity.Font.FontFamily, labelCity.Font.Size * fontScale);
		textCity.Font = new Font(textCity.Font.FontFamily, textCity.Font.Size * fontScale);
		labelVatId.Font = new Font(labelVatId.Font.FontFamily, labelVatId.Font.Size * fontScale);
		labelCompany.Font = new Font(labelCompany.Font.FontFamily, labelCompany.Font.Size * fontScale);
		labelBillingFee.Font = new Font(labelBillingFee.Font.FontFamily, labelBillingFee.Font.Size * fontScale);
		labelPaymentMethod.Font = new Font(labelPaymentMethod.Font.FontFamily, labelPaymentMethod.Font.Size * fontScale);
		labelPaymentAmount.Font = new Font(labelPaymentAmount.Font.FontFamily, labelPaymentAmount.Font.Size * fontScale);
		labelPaymentRef.Font = new Font(labelPaymentRef.Font.FontFamily, labelPaymentRef.Font.Size * fontScale);
		textVatId.Font = new Font(textVatId.Font.FontFamily, textVatId.Font.Size * fontScale);
		textCompany.Font = new Font(textCompany.Font.FontFamily, textCompany.Font.Size * fontScale);
		labelCatalogTitle.Font = new Font(labelCatalogTitle.Font.FontFamily, labelCatalogTitle.Font.Size * fontScale);
		textBillingFee.Font = new Font(textBillingFee.Font.FontFamily, textBillingFee.Font.Size * fontScale);
		labelAccountNumber.Font = new Font(labelAccountNumber.Font.FontFamily, labelAccountNumber.Font.Size * fontScale);
		labelCatalogCode.Font = new Font(labelCatalogCode.Font.FontFamily, labelCatalogCode.Font.Size * fontScale);
		labelCatalogFilter.Font = new Font(labelCatalogFilter.Font.FontFamily, labelCatalogFilter.Font.Size * fontScale);
		labelCatalogSearch.Font = new Font(labelCatalogSearch.Font.FontFamily, labelCatalogSearch.Font.Size * fontScale);
		labelAccountType.Font = new Font(labelAccountType.Font.FontFamily, labelAccountType.Font.Size * fontScale);
		labelAccountNote.Font = new Font(labelAccountNote.Font.FontFamily, labelAccountNote.Font.Size * fontScale);
		labelAccountHolder.Font = new Font(labelAccountHolder.Font.FontFamily, labelAccountHolder.Font.Size * fontScale);
		labelBic.Font = new Font(labelBic.Font.FontFamily, labelBic.Font.Size * fontScale);
		labelIban.Font = new Font(labelIban.Font.FontFamily, labelIban.Font.Size * fontScale);
		labelPaymentBank.Font = new Font(labelPaymentBank.Font.FontFamily, labelPaymentBank.Font.Size * fontScale);
		labelPaymentCurrency.Font = new Font(labelPaymentCurrency.Font.FontFamily, labelPaymentCurrency.Font.Size * fontScale);
		textAccountType.Font = new Font(textAccountType.Font.FontFamily, textAccountType.Font.Size * fontScale);
		labelShipTitle.Font = new Font(labelShipTitle.Font.FontFamily, labelShipTitle.Font.Size * fontScale);
		labelPriceTax.Font = new Font(labelPriceTax.Font.FontFamily, labelPriceTax.Font.Size * fontScale);
		labelShipSurname.Font = new Font(labelShipSurname.Font.FontFamily, labelShipSurname.Font.Size * fontScale);
		labelShipStreet.Font = new Font(labelShipStreet.Font.FontFamily, labelShipStreet.Font.Size * fontScale);
		labelShipHouseNo.Font = new Font(labelShipHouseNo.Font.FontFamily, labelShipHouseNo.Font.Size * fontScale);
		labelShipCompany.Font = new Font(labelShipCompany.Font.FontFamily, labelShipCompany.Font.Size * fontScale);
		labelShipRegion.Font = new Font(labelShipRegion.Font.FontFamily, labelShipRegion.Font.Size * fontScale);
		labelShipFax.Font = new Font(labelShipFax.Font.FontFamily, labelShipFax.Font.Size * fontScale);
		labelShipZipCode.Font = new Font(labelShipZipCode.Font.FontFamily, labelShipZipCode.Font.Size * fontScale);
		labelShipName.Font = new Font(labelShipName.Font.FontFamily, labelShipName.Font.Size * fontScale);
		labelShipEmail.Font = new Font(labelShipEmail.Font.FontFamily, labelShipEmail.Font.Size * fontScale);
		labelShipPhone.Font = new Font(labelShipPhone.Font.FontFamily, labelShipPhone.Font.Size * fontScale);
		labelShipCity.Font = new Font(labelShipCity.Font.FontFamily, labelShipCity.Font.Size * fontScale);
		labelShipMobile.Font = new Font(labelShipMobile.Font.FontFamily, labelShipMobile.Font.Size * fontScale);
		labelShipCountry.Font = new Font(labelShipCountry.Font.FontFamily, labelShipCountry.Font.Size * fontScale);
		textPaymentMethod.Font = new Font(textPaymentMethod.Font.FontFamily, textPaymentMethod.Font.Size * fontScale);
		textPaymentDue.Font = new Font(textPaymentDue.Font.FontFamily, textPaymentDue.Font.Size * fontScale);
		labelPaymentDue.Font = new Font(labelPaymentDue.Font.FontFamily, labelPaymentDue.Font.Size * fontScale);
		textPaymentRef.Font = new Font(textPaymentRef.Font.FontFamily, textPaymentRef.Font.Size * fontScale);
		labelPaymentStatus.Font = new Font(labelPaymentStatus.Font.FontFamily, labelPaymentStatus.Font.Size * fontScale);
		labelPaymentTerms.Font = new Font(labelPaymentTerms.Font.FontFamily, labelPaymentTerms.Font.Size * fontScale);
		labelShipNote.Font = new Font(labelShipNote.Font.FontFamily, labelShipNote.Font.Size * fontScale);
		labelCatalogUnit.Font = new Font(labelCatalogUnit.Font.FontFamily, labelCatalogUnit.Font.Size * fontScale);
		labelCatalogQuantity.Font = new Font(labelCatalogQuantity.Font.FontFamily, labelCatalogQuantity.Font.Size * fontScale);
		labelCatalogPrice.Font = new Font(labelCatalogPrice.Font.FontFamily, labelCatalogPrice.Font.Size * fontScale);
		labelShipDate.Font = new Font(labelShipDate.Font.FontFamily, labelShipDate.Font.Size * fontScale);
		labelPriceGross.Font = new Font(labelPriceGross.Font.FontFamily, labelPriceGross.Font.Size * fontScale);
		labelPriceNet.Font = new Font(labelPriceNet.Font.FontFamily, labelPriceNet.Font.Size * fontScale);
		labelDeliveryNote.Font = new Font(labelDeliveryNote.Font.FontFamily, labelDeliveryNote.Font.Size * fontScale);
		labelDeliveryTime.Font = new Font(labelDeliveryTime.Font.FontFamily, labelDeliveryTime.Font.Size * fontScale);
		labelDeliveryDate.Font = new Font(labelDeliveryDate.Font.FontFamily, labelDeliveryDate.Font.Size * fontScale);
		textBillingNote.Font = new Font(textBillingNote.Font.FontFamily, textBillingNote.Font.Size * fontScale);
		// Buttons, combo boxes and list boxes get the same treatment as labels and text boxes; a
		// control that is not named in this block keeps the size it was laid out with.
		buttonAddressLookup.Font = new Font(buttonAddressLookup.Font.FontFamily, buttonAddressLookup.Font.Size * fontScale);
		CommissionBox.Font = new Font(CommissionBox.Font.FontFamily, CommissionBox.Font.Size * fontScale);
		TitleDisplayBox.Font = new Font(TitleDisplayBox.Font.FontFamily, TitleDisplayBox.Font.Size * fontScale);
		FirstNameDisplayBox.Font = new Font(FirstNameDisplayBox.Font.FontFamily, FirstNameDisplayBox.Font.Size * fontScale);
		SurnameDisplayBox.Font = new Font(SurnameDisplayBox.Font.FontFamily, SurnameDisplayBox.Font.Size * fontScale);
		CompanyDisplayBox.Font = new Font(CompanyDisplayBox.Font.FontFamily, CompanyDisplayBox.Font.Size * fontScale);
		StreetDisplayBox.Font = new Font(StreetDisplayBox.Font.FontFamily, StreetDisplayBox.Font.Size * fontScale);
		HouseNumberDisplayBox.Font = new Font(HouseNumberDisplayBox.Font.FontFamily, HouseNumberDisplayBox.Font.Size * fontScale);
		PostalDisplayBox.Font = new Font(PostalDisplayBox.Font.FontFamily, PostalDisplayBox.Font.Size * fontScale);
		CityDisplayBox.Font = new Font(CityDisplayBox.Font.FontFamily, CityDisplayBox.Font.Size * fontScale);
		ContactDisplayBox.Font = new Font(ContactDisplayBox.Font.FontFamily, ContactDisplayBox.Font.Size * fontScale);
		OfferEmailBox.Font = new Font(OfferEmailBox.Font.FontFamily, OfferEmailBox.Font.Size * fontScale);
		DeliveryTermBox.Font = new Font(DeliveryTermBox.Font.FontFamily, DeliveryTermBox.Font.Size * fontScale);
		buttonShipCopy.Font = new Font(buttonShipCopy.Font.FontFamily, buttonShipCopy.Font.Size * fontScale);
		DeliveryTitleBox.Font = new Font(DeliveryTitleBox.Font.FontFamily, DeliveryTitleBox.Font.Size * fontScale);
		DeliveryAddressLine1Box.Font = new Font(DeliveryAddressLine1Box.Font.FontFamily, DeliveryAddressLine1Box.Font.Size * fontScale);
		DeliveryFirstNameBox.Font = new Font(DeliveryFirstNameBox.Font.FontFamily, DeliveryFirstNameBox.Font.Size * fontScale);
		DeliverySurnameBox.Font = new Font(DeliverySurnameBox.Font.FontFamily, DeliverySurnameBox.Font.Size * fontScale);
		DeliveryCompanyBox.Font = new Font(DeliveryCompanyBox.Font.FontFamily, DeliveryCompanyBox.Font.Size * fontScale);
		DeliveryAddressExtraBox.Font = new Font(DeliveryAddressExtraBox.Font.FontFamily, DeliveryAddressExtraBox.Font.Size * fontScale);
		DeliveryCountryBox.Font = new Font(DeliveryCountryBox.Font.FontFamily, DeliveryCountryBox.Font.Size * fontScale);
		DeliveryStreetBox.Font = new Font(DeliveryStreetBox.Font.FontFamily, DeliveryStreetBox.Font.Size * fontScale);
		DeliveryHouseNumberBox.Font = new Font(DeliveryHouseNumberBox.Font.FontFamily, DeliveryHouseNumberBox.Font.Size * fontScale);
		DeliveryPostalCodeBox.Font = new Font(DeliveryPostalCodeBox.Font.FontFamily, DeliveryPostalCodeBox.Font.Size * fontScale);
		DeliveryCityBox.Font = new Font(DeliveryCityBox.Font.FontFamily, DeliveryCityBox.Font.Size * fontScale);
		DeliveryPhoneBox.Font = new Font(DeliveryPhoneBox.Font.FontFamily, DeliveryPhoneBox.Font.Size * fontScale);
		buttonShipClear.Font = new Font(buttonShipClear.Font.FontFamily, buttonShipClear.Font.Size * fontScale);
		buttonAccountCheck.Font = new Font(buttonAccountCheck.Font.FontFamily, buttonAccountCheck.Font.Size * fontScale);
		EmailBox.Font = new Font(EmailBox.Font.FontFamily, EmailBox.Font.Size * fontScale);
		buttonPaymentDetails.Font = new Font(buttonPaymentDetails.Font.FontFamily, buttonPaymentDetails.Font.Size * fontScale);
		LicenseKeyBox.Font = new Font(LicenseKeyBox.Font.FontFamily, LicenseKeyBox.Font.Size * fontScale);
		TitleBox.Font = new Font(TitleBox.Font.FontFamily, TitleBox.Font.Size * fontScale);
		FirstNameBox.Font = new Font(FirstNameBox.Font.FontFamily, FirstNameBox.Font.Size * fontScale);
		SurnameBox.Font = new Font(SurnameBox.Font.FontFamily, SurnameBox.Font.Size * fontScale);
		CompanyBox.Font = new Font(CompanyBox.Font.FontFamily, CompanyBox.Font.Size * fontScale);
		StreetBox.Font = new Font(StreetBox.Font.FontFamily, StreetBox.Font.Size * fontScale);
		HouseNumberBox.Font = new Font(HouseNumberBox.Font.FontFamily, HouseNumberBox.Font.Size * fontScale);
		PostalCodeBox.Font = new Font(PostalCodeBox.Font.FontFamily, PostalCodeBox.Font.Size * fontScale);
		CityBox.Font = new Font(CityBox.Font.FontFamily, CityBox.Font.Size * fontScale);
		ContactPersonBox.Font = new Font(ContactPersonBox.Font.FontFamily, ContactPersonBox.Font.Size * fontScale);
		buttonPayment.Font = new Font(buttonPayment.Font.FontFamily, buttonPayment.Font.Size * fontScale);
		labelNotes.Font = new Font(labelNotes.Font.FontFamily, labelNotes.Font.Size * fontScale);
		labelTotal.Font = new Font(labelTotal.Font.FontFamily, labelTotal.Font.Size * fontScale);
		labelSummary.Font = new Font(labelSummary.Font.FontFamily, labelSummary.Font.Size * fontScale);
		textNotes.Font = new Font(textNotes.Font.FontFamily, textNotes.Font.Size * fontScale);
		textReference.Font = new Font(textReference.Font.FontFamily, textReference.Font.Size * fontScale);
		buttonSave.Font = new Font(buttonSave.Font.FontFamily, buttonSave.Font.Size * fontScale);
		buttonPrint.Font = new Font(buttonPrint.Font.FontFamily, buttonPrint.Font.Size * fontScale);
		buttonRecentClear.Font = new Font(buttonRecentClear.Font.FontFamily, buttonRecentClear.Font.Size * fontScale);
		buttonCancel.Font = new Font(buttonCancel.Font.FontFamily, buttonCancel.Font.Size * fontScale);
		buttonOpen.Font = new Font(buttonOpen.Font.FontFamily, buttonOpen.Font.Size * fontScale);
		buttonCatalogAdd.Font = new Font(buttonCatalogAdd.Font.FontFamily, buttonCatalogAdd.Font.Size * fontScale);
		buttonCatalogRemove.Font = new Font(buttonCatalogRemove.Font.FontFamily, buttonCatalogRemove.Font.Size * fontScale);
		ProjectTemplateList.Font = new Font(ProjectTemplateList.Font.FontFamily, ProjectTemplateList.Font.Size * fontScale);
		StandardTemplateList.Font = new Font(StandardTemplateList.Font.FontFamily, StandardTemplateList.Font.Size * fontScale);
	    }
	    else
	    {
		// Without DPI scaling the factor is set back to 1 and no font is replaced.
		fontScale = 1F;
	    }

	    // A DeliveryTerm of 0 selects the first entry of the delivery-term box and any other value
	    // selects the second, so the box must hold at least two items or setting SelectedIndex to
	    // 1 throws ArgumentOutOfRangeException.
	    if (ProjectController.CurrentProject.DeliveryTerm == 0)
	    {
		DeliveryTermBox.SelectedIndex = 0;
	    }
	    else
	    {
		DeliveryTermBox.SelectedIndex = 1;
	    }
	    // The delivery country always starts at the first entry, whatever the project holds.
	    DeliveryCountryBox.SelectedIndex = 0;

	    // Reselects the tab recorded by RememberTabIndex in an earlier instance.
	    mainTabs.SelectedIndex = lastTabIndex;
	}

	/// <summary>
	/// Copies edits back into ProjectController.CurrentProject as the form closes. It never sets
	/// e.Cancel, so the close goes ahead even when the delivery-address check below reports missing
	/// fields; the message only informs.
	/// </summary>
	private void HandleFormClosing(object sender, FormClosingEventArgs e)
	{
	    // An empty commission box leaves the stored commission as it was; CopyFormToOrder, by
	    // contrast, writes the text even when it is empty.
	    if (CommissionBox.Text != "")
	    {
		// The text is stored as typed, without trimming, so a box holding only spaces counts as
		// filled and overwrites the commission.
		ProjectController.CurrentProject.Commission = CommissionBox.Text;
	    }

	    // The delivery fields are written back only when the tab at index 3 is the open one at
	    // closing time, so edits made there and then left for another tab before closing are not
	    // stored by this handler.
	    if (mainTabs.SelectedIndex == 3 && UserProfile.IsValid) // gesperrt: RefreshOrderView hat die Felder nicht gefüllt
	    {
		// Box names and address members do not pair up by name: DeliveryTitleBox feeds Salutation,
		// DeliveryAddressLine1Box feeds Title and DeliveryAddressExtraBox feeds CompanySuffix.
		// CopyFormToOrder uses the same mapping, so a change here has to be made there as well.
		ProjectController.CurrentProject.DeliveryAddress.Salutation = DeliveryTitleBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.Title = DeliveryAddressLine1Box.Text;
		ProjectController.CurrentProject.DeliveryAddress.FirstName = DeliveryFirstNameBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.LastName = DeliverySurnameBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.Company = DeliveryCompanyBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.CompanySuffix = DeliveryAddressExtraBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.Street = DeliveryStreetBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.HouseNumber = DeliveryHouseNumberBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.PostalCode = DeliveryPostalCodeBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.City = DeliveryCityBox.Text;
		ProjectController.CurrentProject.DeliveryAddress.Phone = DeliveryPhoneBox.Text;

		// Validation runs only when the delivery-term text contains the substring liefern; any
		// other term skips the check entirely.
		if (DeliveryTermBox.Text.Contains("liefern"))
		{
		    List<string> missingFields = new List<string>();
		    missingFields = ValidateDeliveryAddress();

		    // ValidateDeliveryAddress returns the names of the missing fields, and each is
		    // appended on its own line under the fixed text, so two missing entries add two lines.
		    if (missingFields.Count > 0)
		    {
			string message = "Bitte die Lieferadresse korrekt ausfüllen oder die Lieferbedingung ändern (Abholung)\n\nFolgende Angaben fehlen:\n";
			foreach (string field in missingFields)
			{
			    message = message + field + "\n";
			}

			// The message box is modal, so closing waits until it is dismissed and then continues
			// with the steps below.
			MessageBox.Show(message, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		    }
		}
	    }

	    // The special material is saved only when the catalog tab is open and the text in
	    // SpecialMaterialBox is a key of SpecialBoardMaterial.PanelRegistry; a name not in the
	    // registry is not saved.
	    if ((mainTabs.SelectedTab == tabPageCatalog) && (SpecialBoardMaterial.PanelRegistry.ContainsKey(SpecialMaterialBox.Text)))
	    {
		SaveSpecialMaterial();
	    }

	    // The view refresh is the final step, after the project has received the commission, the
	    // delivery address and the special material.
	    if (DataChanged)
	    {
		ProjectController.RefreshView();
	    }
	}

        /// <summary>
        /// Stores the selected tab index in the static field so the next OrderForm instance opens
        /// on the same tab.
        /// </summary>
        private void RememberTabIndex(object sender, EventArgs e)
	{
	    lastTabIndex = mainTabs.SelectedIndex;
	}

	#endregion

	private void HandleIdle(object sender, EventArgs e)
	{
	}

	#region "Fenster mit Aufrufen aller xml-Dateien"

	/// <summary>
	/// Rebuilds the recent-files box from AppSettings.GetProjectList; clearing first keeps repeated
	/// calls from appending the list a second time.
	/// </summary>
	private void RefreshRecentList(object sender, EventArgs e)
	{
	    listRecent.Items.Clear();
	    foreach (string path in AppSettings.GetProjectList())
	    {
		// Entries keep the list's order, and each item's text is the full path that OpenRecentFile
		// and RemoveRecentEntry later read back.
		listRecent.Items.Add(path);
	    }

	}

	#endregion

	#region "Zuletzt verwendeten Datei oeffnen"

	/// <summary>
	/// Opens the selected recent entry. An existing file goes to
	/// ProjectController.Instance.LoadProject and the form closes; a missing one is reported,
	/// removed from the stored project list, the settings are saved and the box is rebuilt from
	/// what remains.
	/// </summary>
	private void OpenRecentFile(object sender, MouseEventArgs e)
	{
	    // SelectedIndex is -1 when no item is selected, and then the handler does nothing.
	    if (listRecent.SelectedIndex != -1)
	    {
		// The item text is the full path placed there by RefreshRecentList or by one of the
		// rebuild loops.
		string path = listRecent.Items[listRecent.SelectedIndex].ToString();
		// File.Exists returns false both for a missing file and for a path that cannot be checked,
		// for instance without permission, so both cases take the removal branch.
		if (File.Exists(path))
		{
		    ProjectController.Instance.LoadProject(path);
		    // Close comes after LoadProject, so the form's closing logic runs after the load and
		    // writes into whatever ProjectController.CurrentProject refers to at that point.
		    this.Close();
		}
		else
		{
		    MessageBox.Show("Folgende Datei konne nicht gefunden werden!\n\n" + path, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		    // The path is removed from the collection GetProjectList returns and AppSettings.Save
		    // is called; the box is then refilled from a new GetProjectList call so it shows the
		    // remaining entries.
		    AppSettings.GetProjectList().Remove(path);
		    AppSettings.Save();
		    listRecent.Items.Clear();
		    foreach (string entry in AppSettings.GetProjectList())
		    {
			listRecent.Items.Add(entry);
		    }
		}
	    }
	}
	#endregion

	#region "Zuletzt verwendeten Datei entfernen"

	/// <summary>
	/// Deletes a recent entry on right-click after confirmation; left and middle clicks are
	/// ignored.
	/// </summary>
	private void RemoveRecentEntry(object sender, MouseEventArgs e)
	{
	    if (e.Button == MouseButtons.Right)
	    {
		// A right-click does not move a ListBox selection by itself, so the item under the pointer
		// is selected here; IndexFromPoint gives -1 below the last item, which clears the
		// selection and ends the handler at the next check.
		listRecent.SelectedIndex = listRecent.IndexFromPoint(e.X, e.Y);

		if (listRecent.SelectedIndex != -1)
		{
		    // The path is put into the confirmation text so the user sees which entry is about to
		    // go.
		    string path = listRecent.Items[listRecent.SelectedIndex].ToString();

		    // Only Yes deletes; No, Cancel and closing the box all return something else and leave
		    // the list unchanged.
		    if (DialogResult.Yes == MessageBox.Show("Soll der Eintrag aus der Liste gelöscht werden!\n\nEintrag:" + path, "Gekko3D", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
		    {
			// Same removal, save and rebuild sequence as for a missing file in OpenRecentFile.
			AppSettings.GetProjectList().Remove(path);
			AppSettings.Save();
			listRecent.Items.Clear();
			foreach (string entry in AppSettings.GetProjectList())
			{
			    listRecent.Items.Add(entry);
			}
		    }
		}
	    }
	}

	#endregion

	#region LinkLabel

	/// <summary>
	/// Passes a fixed web address to Process.Start, which opens it with the system's default
	/// handler for that address.
	/// </summary>
	private void OpenGuideLink(object sender, LinkLabelLinkClickedEventArgs e)
	{
	    Process.Start("https://www.support-portal.example/download/Start%20mit%20Gekko3D.pdf");
	}

	/// <summary>
	/// Opens a second fixed web address the same way as OpenGuideLink.
	/// </summary>
	private void OpenVideoLink(object sender, LinkLabelLinkClickedEventArgs e)
	{
	    Process.Start("https://www.support-portal.example/videos/Start_mit_Gekko3D.mp4");
	}

	private void OpenRemoteSupportLink(object sender, LinkLabelLinkClickedEventArgs e)
	{
	    // Opens a third fixed web address the same way as OpenGuideLink.
	    Process.Start("https://get.teamviewer.com/gekko3d");
	}

	#endregion

	#region Möbelkatalog

	/// <summary>
	/// Creates the catalog control from Katalog\Katalog.xml under the application's startup folder,
	/// docks it into panelCatalogHost and only then calls LoadCatalog. Because the control is added
	/// before loading, it stays in the panel if LoadCatalog throws. Any exception from these steps
	/// is shown with its message and TargetSite, the method that threw it, instead of leaving the
	/// handler.
	/// </summary>
	private void LoadCatalogControl(object sender, System.EventArgs e)
	{
	    try
	    {
		CatalogControl catalog = new CatalogControl(Application.StartupPath + "\\Katalog\\Katalog.xml");
		catalog.Dock = DockStyle.Fill;
		// Docking to Fill makes the catalog take the whole host panel and follow it when the panel
		// is resized.
		panelCatalogHost.Controls.Add(catalog);
		catalog.LoadCatalog();
	    }
	    catch (Exception ex)
	    {
		MessageBox.Show("Fehler beim einlesen des Möbelkatalog-Verzeichnis!\n\n" + ex.Message + "\n" + ex.TargetSite, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
	    }
	}

	/// <summary>
	/// Only forwards to RefreshOrderView; sender and event arguments are not used.
	/// </summary>
	private void RunPrimaryAction(object sender, System.EventArgs e)
	{
	    RefreshOrderView();
	}
	#endregion

	/// <summary>
	/// Writes the commission and the delivery address from the form into
	/// ProjectController.CurrentProject, passes that address on to UserProfile.DeliveryAddress and
	/// then runs the same missing-field check as HandleFormClosing. Unlike the closing handler it
	/// does not depend on which tab is open.
	/// </summary>
	private void CopyFormToOrder(object sender, EventArgs e)
	{ 
	    if (!UserProfile.IsValid) return; // gesperrt: RefreshOrderView hat die Felder nicht gefüllt, die Projektdaten bleiben
	    // The commission is written even when the box is empty, so an empty box clears the stored
	    // value here.
	    ProjectController.CurrentProject.Commission = CommissionBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.Salutation = DeliveryTitleBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.Title = DeliveryAddressLine1Box.Text;
	    ProjectController.CurrentProject.DeliveryAddress.FirstName = DeliveryFirstNameBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.LastName = DeliverySurnameBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.Company = DeliveryCompanyBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.CompanySuffix = DeliveryAddressExtraBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.Street = DeliveryStreetBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.HouseNumber = DeliveryHouseNumberBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.PostalCode = DeliveryPostalCodeBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.City = DeliveryCityBox.Text;
	    ProjectController.CurrentProject.DeliveryAddress.Phone = DeliveryPhoneBox.Text;

	    // UserProfile is given the project's DeliveryAddress only after all its fields are set, so
	    // it receives the values just copied.
	    UserProfile.DeliveryAddress = ProjectController.CurrentProject.DeliveryAddress;

	    // The check runs only for a delivery term containing liefern; when fields are missing only
	    // a message is shown, and the values already written stay in the project.
	    if (DeliveryTermBox.Text.Contains("liefern"))
	    {
		List<string> missingFields = new List<string>();
		missingFields = ValidateDeliveryAddress();

		if (missingFields.Count > 0)
		{
		    string message = "Bitte die Lieferadresse korrekt ausfüllen oder die Lieferbedingung ändern (Abholung)\n\nFolgende Angaben fehlen:\n";
		    foreach (string field in missingFields)
		    {
			message = message + field + "\n";
		    }

		    MessageBox.Show(message, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	    }
	}
    }
}
