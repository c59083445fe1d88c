/*
 * Manages the order page of this form: user activation, delivery terms and delivery address,
 * sending the price request, project and standard templates, and editing special board materials.
 * RefreshOrderView switches between a locked and an active layout based on UserProfile.IsValid,
 * and the activation handlers call it after each attempt. The delivery boxes feed three places:
 * the current project's SecondaryPriceGroup when a request is sent, UserProfile defaults when
 * saved, and the address book. Project templates live in CurrentProject.ExcludedArticles, while
 * standard templates are read from Data\Vorlagen.xml into ProjectController.ArticleBuffer, which
 * the copy and delete handlers write back to that file. For special materials,
 * SpecialMaterialBox.Tag holds the id being edited, so the boxes are saved to that id before
 * another one is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Core;

namespace Core
{
    /// <summary>
    /// Hier werden die Anwender-Daten, Lieferbedingungen, Sondermaterial und Vorlagen verwaltet.
    /// Ebenfalls wird hier die Preisanfrage gesendet.
    /// </summary>
    public partial class OrderForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the page from UserProfile and the current project. OnSubmitLicenseClick calls
        /// it after every activation attempt that gets past its confirmation, so the layout always
        /// follows the current IsValid state.
        /// </summary>
        private void RefreshOrderView()
        {
            if (UserProfile.IsValid)  //nutzer freigeschaltet
            {
                TableLayoutRowStyleCollection rowstyles = this.RowLayoutPanel.RowStyles;
                // Rows 0 to 3 are indexed directly below, so with fewer than four row styles the
                // heights are left alone instead of throwing ArgumentOutOfRangeException.
                if (rowstyles.Count >= 4)
                {
                    // Active layout: row 3 (the locked content) collapses to 0, and the panel
                    // height is the sum of the rows, 131 + 182 + 650 + 0 = 963.
                    rowstyles[0].Height = 131; rowstyles[1].Height = 182; rowstyles[2].Height = 650; rowstyles[3].Height = 0;
                    this.RowLayoutPanel.Height = 963;
                }
                this.LockedPanel.Visible = false;
                this.ActivePanel.Visible = true;
                this.ActiveDetailsPanel.Visible = true;

                // ExtraThree is shown as the contact person and ExtraTwo as the offer email, the
                // same fields OnSubmitLicenseClick fills from ContactPersonBox and EmailBox.
                TitleDisplayBox.Text = UserProfile.UserAddress.Salutation;  //anrede
                FirstNameDisplayBox.Text = UserProfile.UserAddress.FirstName;
                SurnameDisplayBox.Text = UserProfile.UserAddress.LastName;
                CompanyDisplayBox.Text = UserProfile.UserAddress.Company;
                StreetDisplayBox.Text = UserProfile.UserAddress.Street;
                HouseNumberDisplayBox.Text = UserProfile.UserAddress.HouseNumber;
                PostalDisplayBox.Text = UserProfile.UserAddress.PostalCode;
                CityDisplayBox.Text = UserProfile.UserAddress.City;
                ContactDisplayBox.Text = UserProfile.UserAddress.ExtraThree;
                OfferEmailBox.Text = UserProfile.UserAddress.ExtraTwo;
                // Pickup selects term index 0 and blanks every delivery box. Any other term
                // selects index 1 and loads the boxes from the project's SecondaryPriceGroup.
                if (ProjectController.CurrentProject.DeliveryTerms == Lieferbedingung.Abholung)
                {
                    DeliveryTermBox.SelectedIndex = 0;
                    DeliveryTitleBox.Text = "";
                    DeliveryAddressLine1Box.Text = "";
                    DeliveryFirstNameBox.Text = "";
                    DeliverySurnameBox.Text = "";
                    DeliveryCompanyBox.Text = "";
                    DeliveryAddressExtraBox.Text = "";
                    // No country is read from any address here, so index 0 is selected in both
                    // branches.
                    DeliveryCountryBox.SelectedIndex = 0;
                    DeliveryStreetBox.Text = "";
                    DeliveryHouseNumberBox.Text = "";
                    DeliveryPostalCodeBox.Text = "";
                    DeliveryCityBox.Text = "";
                    DeliveryPhoneBox.Text = "";
                }
                else
                {
                    DeliveryTermBox.SelectedIndex = 1;
                    DeliveryTitleBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.Salutation;
                    // Address.Title is shown in DeliveryAddressLine1Box. OnSendPriceRequestClick,
                    // OnSaveDefaultDeliveryClick and the address book handlers use the same
                    // pairing, so values go back into Title.
                    DeliveryAddressLine1Box.Text = ProjectController.CurrentProject.SecondaryPriceGroup.Title;
                    DeliveryFirstNameBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.FirstName;
                    DeliverySurnameBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.LastName;
                    DeliveryCompanyBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.Company;
                    DeliveryAddressExtraBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.CompanySuffix;
                    DeliveryCountryBox.SelectedIndex = 0;
                    DeliveryStreetBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.Street;
                    DeliveryHouseNumberBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.HouseNumber;
                    DeliveryPostalCodeBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.PostalCode;
                    DeliveryCityBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.City;
                    DeliveryPhoneBox.Text = ProjectController.CurrentProject.SecondaryPriceGroup.Phone;
                }

                // The commission is filled from the project's Subtitle only when the box is empty,
                // so text the user already typed survives a refresh.
                if (this.CommissionBox.Text == "")
                {
                    this.CommissionBox.Text = ProjectController.CurrentProject.Subtitle;
                }
            }
            else
            {
                // Locked layout: rows 1 and 2 collapse and row 3 shows the activation content, 131
                // + 0 + 0 + 880 = 1011.
                TableLayoutRowStyleCollection rowstyles = this.RowLayoutPanel.RowStyles;
                if (rowstyles.Count >= 4)
                {
                    rowstyles[0].Height = 131; rowstyles[1].Height = 0; rowstyles[2].Height = 0; rowstyles[3].Height = 880;
                    this.RowLayoutPanel.Height = 1011;
                }
                this.LockedPanel.Visible = true;
                // The locked panel takes the active panel's position, so it fills the spot the
                // hidden panel leaves empty.
                this.LockedPanel.Location = this.ActivePanel.Location;
                this.ActivePanel.Visible = false;
                this.ActiveDetailsPanel.Visible = false;
            }
        }
        /// <summary>
        /// Requests an activation code by email from the license server. The server answer decides
        /// which message the user sees.
        /// </summary>
        private void OnConfirmEmailClick(object sender, EventArgs e)
        {
            // The trimmed value is written back to the box, so the confirmation, the URL and
            // OnSubmitLicenseClick (which also trims) all use the same string.
            this.EmailBox.Text = this.EmailBox.Text.Trim();
            if (MessageBox.Show("Ist die Emailadresse korrekt?\n\n" + this.EmailBox.Text, "Gekko3D", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
            string email = this.EmailBox.Text;
            // The only checks are non-empty and containing '@'. For example, " a@b " is trimmed to
            // "a@b" and passes, while "ab" falls through to the "enter a correct email" message.
            if (email != "" && email.Contains("@"))
            {
                // Uri.EscapeDataString keeps characters such as '&' or '+' in the address from
                // breaking the query string. The idc value is taken from
                // UserProfile.EncodeWithMachineId for the same email.
                string url = AppSettings.LicenseServer + "/php/f.php?email=" + Uri.EscapeDataString(email) + "&idc=" + UserProfile.EncodeWithMachineId(email);
                WebRequest rss = WebRequest.Create(url);
                // GetResponse is synchronous, so the UI thread waits until the server answers.
                HttpWebResponse response = (HttpWebResponse)rss.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                string s = reader.ReadToEnd();
                response.Close();
                reader.Close();
                // Success means the body contains the substring "true" anywhere. Any other body
                // produces the generic error message.
                if (s.Contains(@"true"))
                {
                    MessageBox.Show("Ihr Freischaltcode wurde an die " + email + " gesendet,\nBitte prüfen Sie Ihren Posteingang.", "Gekko3D", MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show("Es ist ein Fehler aufgetreten, versuchen Sie es späther noch einmal.\nSollte der Fehler wieder auftreten wenden Sie sich bitte an uns.");
                return;
            }
            MessageBox.Show("Bitte geben Sie zuerst bei Schritt 1 eine korrekte Emailadresse ein!");
            return;
        }
        //button anfang. Freischalten 
        private void OnSubmitLicenseClick(object sender, EventArgs e)
        {
            // Builds the user address from the registration boxes, not the display boxes
            // RefreshOrderView fills. The email is trimmed into ExtraTwo and the contact person
            // goes into ExtraThree.
            Address anwender = new Address();
            anwender.Salutation = TitleBox.Text;
            anwender.FirstName = FirstNameBox.Text;
            anwender.LastName = SurnameBox.Text;
            anwender.Company = CompanyBox.Text;
            anwender.Street = StreetBox.Text;
            anwender.HouseNumber = HouseNumberBox.Text;
            anwender.PostalCode = PostalCodeBox.Text;
            anwender.City = CityBox.Text;
            anwender.ExtraThree = ContactPersonBox.Text;
            anwender.ExtraTwo = EmailBox.Text.Trim();
            // The selected delivery term text is saved as the delivery condition. The delivery
            // address passed to SaveUserData is a fresh, unfilled Address.
            string code = DeliveryTermBox.Text;
            Address sp = new Address();
            string bestatigungsText = "Sind diese Angaben richtig!\n\n";
            bestatigungsText += anwender.Salutation + " " + anwender.FirstName + " " + anwender.LastName + "\n";
            bestatigungsText += anwender.Company + "\n";
            bestatigungsText += anwender.Street + " " + anwender.HouseNumber + "\n";
            bestatigungsText += anwender.PostalCode + " " + anwender.City + "\n";
            bestatigungsText += "Ansprechpartner: " + anwender.ExtraThree + "\n";
            // The user confirms before validation. Answering No returns without refreshing the
            // view.
            if(DialogResult.No == MessageBox.Show(bestatigungsText, "Gekko3D", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) { return; }
            // Each empty required field adds its German label. Company is not required. For
            // example, empty PLZ and Ort produce a message listing "PLZ" and "Ort" on separate
            // lines.
            List<string> fehlendeAngaben = new List<string>();
            if (anwender.Salutation == "") { fehlendeAngaben.Add("Anrede"); }
            if (anwender.FirstName == "") { fehlendeAngaben.Add("Vorname"); }
            if (anwender.LastName == "") { fehlendeAngaben.Add("Nachname"); }
            if (anwender.Street == "") { fehlendeAngaben.Add("Straße"); }
            if (anwender.HouseNumber == "") { fehlendeAngaben.Add("Hausnummer"); }
            if (anwender.PostalCode == "") { fehlendeAngaben.Add("PLZ"); }
            if (anwender.City == "") { fehlendeAngaben.Add("Ort"); }
            if (anwender.ExtraThree == "") { fehlendeAngaben.Add("Ansprechpartner"); }
            if (anwender.ExtraTwo == "") { fehlendeAngaben.Add("Email"); }
            if (fehlendeAngaben.Count == 0)
            {
                // The key is verified against the entered email. Only on success are the data
                // saved and the current project's primary address, delivery address and delivery
                // terms taken from UserProfile.
                if (UserProfile.VerifyLicenseKey(LicenseKeyBox.Text, anwender.ExtraTwo))
                {
                    UserProfile.SaveUserData(LicenseKeyBox.Text, anwender, code, sp);
                    MessageBox.Show("Gekko3D ist jetzt freigeschaltet!", "Gekko3D");
                    ProjectController.CurrentProject.PrimaryPriceGroup = UserProfile.UserAddress;
                    ProjectController.CurrentProject.SecondaryPriceGroup = UserProfile.DeliveryAddress;
                    ProjectController.CurrentProject.DeliveryTerms = UserProfile.DeliveryCondition;
                }
                else { MessageBox.Show("Der Schlüssel ist ungültig, die Freischaltung ist fehlgeschlagen!", "Gekko3D"); }
            }
            else
            {
                string msg = "Folgende Angaben fehlen noch:\n\n";
                foreach (string s in fehlendeAngaben)
                {
                    msg += s + "\n";
                }
                MessageBox.Show(msg, "Gekko3D");
            }
            // Runs after success, an invalid key and missing fields alike, so the panel shown
            // always matches the profile state.
            RefreshOrderView();
        }
        //Anfrage vervollständigen.
        private void OnSendPriceRequestClick(object sender, EventArgs e)
        {
            // A project without articles stops here, before any dialog.
            if (ProjectController.CurrentProject.Articles.Count == 0)
            {
                MessageBox.Show("Das Projekt beinhaltet noch keine Artikel!\n\nPreisanfrage nicht möglich", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An empty commission needs explicit consent. No aborts; Yes continues and stores an
            // empty Subtitle.
            if (CommissionBox.Text == "" && DialogResult.No == MessageBox.Show("Es wurde keine Kommission angegeben!,\nmöchen Sie Ihre Preisanfrage ohne Angabe senden?", "Gekko3D", MessageBoxButtons.YesNo))
            { return; }
            // Subtitle is assigned before the later confirmations, so it stays set even if the
            // user cancels afterwards.
            ProjectController.CurrentProject.Subtitle = CommissionBox.Text;
            List<string> destFehlt = new List<string>();
            // Delivery fields are validated only when the term text contains lowercase "liefer", a
            // case-sensitive match. For pickup the list stays empty and the address is skipped.
            if (DeliveryTermBox.Text.Contains("liefer")) { destFehlt = ValidateDeliveryAddress(); }
            // The same list is tested twice. Here it gates the confirmation text; below it gates
            // the upload. With missing fields both are skipped and the else branch lists them.
            if (destFehlt.Count == 0)
            {
                string text = "";
                text += "Sind diese Angaben richtig?\n\n";
                text += "Email für Angebotszusendung: " + OfferEmailBox.Text + "\n\n";
                text += "Lieferbedingung: \"" + DeliveryTermBox.Text + "\"\n\n";
                // The address block is added to the confirmation only for delivery terms, using
                // the same "liefer" test as the validation.
                if (DeliveryTermBox.Text.Contains("liefer"))
                {
                    text += "Lieferadresse:\n";
                    text += DeliveryTitleBox.Text + " " + DeliveryAddressLine1Box.Text + " " + DeliveryFirstNameBox.Text + " " + DeliverySurnameBox.Text + "\n";
                    text += DeliveryCompanyBox.Text + " " + DeliveryAddressExtraBox.Text + "\n";
                    text += DeliveryStreetBox.Text + " " + DeliveryHouseNumberBox.Text + "\n";
                    text += DeliveryPostalCodeBox.Text + " " + DeliveryCityBox.Text + "\n";
                    text += "Telefon (Liefer-AVIS): " + DeliveryPhoneBox.Text + "\n";
                }
                if (DialogResult.No == MessageBox.Show(text, "Gekko3D", MessageBoxButtons.YesNo)) { return; }
            }
            if (destFehlt.Count == 0)
            {
                try
                {
                    // The consent dialog must return OK. Any other result aborts before any
                    // project field is changed.
                    PrivacyConsentForm spezialMaterialForm = new PrivacyConsentForm();
                    DialogResult spezialMaterialFormResult = spezialMaterialForm.ShowDialog();
                    if (spezialMaterialFormResult != DialogResult.OK)
                    {
                        return;
                    }

                    // From here the project takes the user address, a term derived from the same
                    // "liefer" test, and every delivery box value. The resulting delivery address
                    // is also stored in UserProfile.DeliveryAddress.
                    ProjectController.CurrentProject.PrimaryPriceGroup = UserProfile.UserAddress;
                    if (DeliveryTermBox.Text.Contains("liefer")) { ProjectController.CurrentProject.DeliveryTerms = Lieferbedingung.Spedition; }
                    else { ProjectController.CurrentProject.DeliveryTerms = Lieferbedingung.Abholung; }
                    ProjectController.CurrentProject.IsLocked = false;
                    ProjectController.CurrentProject.SecondaryPriceGroup.Salutation = DeliveryTitleBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.Title = DeliveryAddressLine1Box.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.FirstName = DeliveryFirstNameBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.LastName = DeliverySurnameBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.Company = DeliveryCompanyBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.CompanySuffix = DeliveryAddressExtraBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.Street = DeliveryStreetBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.HouseNumber = DeliveryHouseNumberBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.PostalCode = DeliveryPostalCodeBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.City = DeliveryCityBox.Text;
                    ProjectController.CurrentProject.SecondaryPriceGroup.Phone = DeliveryPhoneBox.Text;
                    UserProfile.DeliveryAddress = ProjectController.CurrentProject.SecondaryPriceGroup;
                    // The project is exported to Data\UndoRedo\anfrage.gko under the startup
                    // folder, overwriting any earlier request file. That file is then sent as a
                    // POST upload with WebClient.UploadFile.
                    string upfile = Application.StartupPath + "\\Data\\UndoRedo\\anfrage.gko";
                    ProjectXmlExporter.WriteProjectXml(ProjectController.CurrentProject, upfile);
                    System.Net.WebClient webClient = new System.Net.WebClient();
                    // The using block disposes the WebClient once the upload returns or throws.
                    using (webClient)
                    {
                        webClient.UploadFile(AppSettings.LicenseServer + "/php_sr9/upload.php?submit=true&action=upload&code=UPLOAD_CODE_PLACEHOLDER", "POST", upfile);
                    }
                    MessageBox.Show("Ihre Preisanfrage wurde gesendet, vielen Dank.\nSie erhalten in kürze unser Angebot per Email.", "Gekko3D", MessageBoxButtons.OK);
                }
                catch (Exception ex)
                {
                    // Any exception from the dialog, the export or the upload lands here and shows
                    // ex.Message. Project fields assigned before the failure keep their new
                    // values.
                    MessageBox.Show("Beim senden der Preisanfrage ist ein Fehler aufgetreten,\noder Sie verwenden eine veraltete Gekko-Version!\n\nFehler:\n" + ex.Message + "\n\nWenn der Fehler weiterhin besteht, wenden Sie sich bitte an uns!\n\nSie Können uns Ihre Preisanfrage auch per Email schicken.\nSpeichern Sie daszu Ihre Planung ab und senden uns die Datei als Anhang an die info@service.example", "Gekko3D", MessageBoxButtons.OK);
                }
            }
            else
            {
                // Reached only for delivery terms with empty required fields, listed under a
                // delivery-address heading.
                string text = "Folgende Angaben fehlen noch:\n\nLieferadresse:\n";
                foreach (string s in destFehlt) { text += s + "\n"; }

                MessageBox.Show(text, "Gekko3D", MessageBoxButtons.OK);
            }
        }

        //button "Speichern" Standard-Lieferanschrift oder Lieferbedingung ändern
        private void OnSaveDefaultDeliveryClick(object sender, EventArgs e)
        {
            // The stored customer id is checked against the stored email before defaults may
            // change. On failure nothing is validated or saved.
            if (UserProfile.VerifyLicenseKey(UserProfile.CustomerId, UserProfile.UserAddress.ExtraTwo))
            {
                List<string> fehlt = ValidateDeliveryAddress();
                // Validation always runs, but a term containing "holung" (pickup) bypasses it. For
                // example, pickup with all boxes empty yields eight missing labels and still
                // saves.
                if (fehlt.Count == 0 || DeliveryTermBox.Text.Contains("holung"))
                {
                    Address neueAdresse = new Address();
                    neueAdresse.Salutation = DeliveryTitleBox.Text;
                    neueAdresse.Title = DeliveryAddressLine1Box.Text;
                    neueAdresse.FirstName = DeliveryFirstNameBox.Text;
                    neueAdresse.LastName = DeliverySurnameBox.Text;
                    neueAdresse.Company = DeliveryCompanyBox.Text;
                    neueAdresse.CompanySuffix = DeliveryAddressExtraBox.Text;
                    neueAdresse.Street = DeliveryStreetBox.Text;
                    neueAdresse.HouseNumber = DeliveryHouseNumberBox.Text;
                    neueAdresse.PostalCode = DeliveryPostalCodeBox.Text;
                    neueAdresse.City = DeliveryCityBox.Text;
                    neueAdresse.Phone = DeliveryPhoneBox.Text;
                    // Customer id and user address are passed through unchanged. Only the term
                    // text and the delivery address built above are new.
                    UserProfile.SaveUserData(UserProfile.CustomerId, UserProfile.UserAddress, DeliveryTermBox.Text, neueAdresse);

                    MessageBox.Show("Standard Lieferbedingung \\ Lieferanschrift geändert.", "Gekko3D");
                }
                else
                {
                    string text = "";
                    // Missing fields are listed inline, for example "[Vorname] [PLZ] ".
                    foreach (string s in fehlt) { text += "[" + s + "] "; }
                    MessageBox.Show("Bitte füllen Sie alle Felder aus die mit einem Sternchen (*) gekenzeichnet sind\nfolgende Angaben fehlen:\n\n" + text, "Gekko3D");
                }
            }
            else { MessageBox.Show("Der Schlüssel ist ungültig, die Benutzerdaten können nicht geändert werden!", "Gekko3D"); }
        }
        /// <summary>
        /// Returns the German labels of required delivery boxes that are exactly empty, in box
        /// order. A box holding only spaces counts as filled. Title, address line, company and
        /// address extra are not required. An empty list means the address is complete.
        /// </summary>
        private List<string> ValidateDeliveryAddress()
        {
            List<string> feld = new List<string>();
            if (DeliveryFirstNameBox.Text == "") { feld.Add("Vorname"); }
            if (DeliverySurnameBox.Text == "") { feld.Add("Nachname"); }
            if (DeliveryCountryBox.Text == "") { feld.Add("Land"); }
            if (DeliveryStreetBox.Text == "") { feld.Add("Straße"); }
            if (DeliveryHouseNumberBox.Text == "") { feld.Add("Hausnummer"); }
            if (DeliveryPostalCodeBox.Text == "") { feld.Add("PLZ"); }
            if (DeliveryCityBox.Text == "") { feld.Add("Ort"); }
            if (DeliveryPhoneBox.Text == "") { feld.Add("Telefon(AVIS)"); }
            return feld;
        }
        private void OnDeliveryTermChanged(object sender, EventArgs e)
        {
            // Uses the same case-sensitive "liefer" test as the request handler. Delivery terms
            // enable the address panel and set Spedition on the project.
            if (DeliveryTermBox.Text.Contains("liefer"))
            {
                DeliveryPanel.Enabled = true;
                ProjectController.CurrentProject.DeliveryTerms = Lieferbedingung.Spedition;
            }
            else
            {
                // Pickup disables the panel, replaces the project's delivery address with a new
                // Address and blanks the boxes. The country box is left as it is.
                DeliveryPanel.Enabled = false;
                ProjectController.CurrentProject.SecondaryPriceGroup = new Address();

                DeliveryTitleBox.Text = "";
                DeliveryAddressLine1Box.Text = "";
                DeliveryFirstNameBox.Text = "";
                DeliverySurnameBox.Text = "";
                DeliveryCompanyBox.Text = "";
                DeliveryAddressExtraBox.Text = "";
                DeliveryStreetBox.Text = "";
                DeliveryHouseNumberBox.Text = "";
                DeliveryPostalCodeBox.Text = "";
                DeliveryCityBox.Text = "";
                DeliveryPhoneBox.Text = "";

                ProjectController.CurrentProject.DeliveryTerms = Lieferbedingung.Abholung;
            }
            // The project's IsLocked flag is cleared on both branches.
            ProjectController.CurrentProject.IsLocked = false;
        }
        //Adressbuch laden
        private void OnSelectAddressClick(object sender, EventArgs e)
        {
            // The address book is loaded before the dialog opens, so the dialog works on the
            // current stored entries.
            Address.Load();

            // The dialog is given this Address object to fill. The boxes are overwritten only when
            // it comes back with a non-empty postal code, so closing without a choice leaves them
            // alone.
            Address adre = new Address();
            AddressBookForm adrSelectAndAdd = new AddressBookForm(adre);
            adrSelectAndAdd.ShowDialog();
            if (adre != null && adre.PostalCode != "")  //postcode
            {
                DeliveryTitleBox.Text = adre.Salutation;
                DeliveryAddressLine1Box.Text = adre.Title;
                DeliveryFirstNameBox.Text = adre.FirstName;  //vorname 
                DeliverySurnameBox.Text = adre.LastName;  //nachname
                DeliveryCompanyBox.Text = adre.Company;
                DeliveryAddressExtraBox.Text = adre.CompanySuffix;
                DeliveryStreetBox.Text = adre.Street;
                DeliveryHouseNumberBox.Text = adre.HouseNumber;  //hsnr
                DeliveryPostalCodeBox.Text = adre.PostalCode;  //plz
                DeliveryCityBox.Text = adre.City;  //ort
                DeliveryPhoneBox.Text = adre.Phone;  //tel
            }
        }
        private void OnAddToAddressBookClick(object sender, EventArgs e)
        {
            // Copies the delivery boxes into a new address book entry, appends it and saves the
            // list. Nothing checks for duplicates, so adding the same address twice gives two
            // entries.
            Address adr = new Address();
            adr.Salutation = DeliveryTitleBox.Text;
            adr.Title = DeliveryAddressLine1Box.Text;
            adr.FirstName = DeliveryFirstNameBox.Text;
            adr.LastName = DeliverySurnameBox.Text;
            adr.Company = DeliveryCompanyBox.Text;
            adr.CompanySuffix = DeliveryAddressExtraBox.Text;
            adr.Street = DeliveryStreetBox.Text;
            adr.HouseNumber = DeliveryHouseNumberBox.Text;
            adr.PostalCode = DeliveryPostalCodeBox.Text;
            adr.City = DeliveryCityBox.Text;
            adr.Phone = DeliveryPhoneBox.Text;
            Address.Addresses.Add(adr);
            Address.Save();

            MessageBox.Show(adr.Salutation + " " + adr.FirstName + " " + adr.LastName + "\n" + adr.Company + "\n" +
                                       "wurde zum Adressbuch hinzugefügt!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void OnFormShown(object sender, EventArgs e)
        {
            // Both template lists are rebuilt each time the form is shown.
            RefreshTemplateLists();
        }
        private void RefreshTemplateLists()
        {
            LoadProjectTemplates();
            LoadStandardTemplates();
        }
        private void LoadProjectTemplates()
        {
            // Project templates are the current project's ExcludedArticles. Only their Description
            // is listed, so the edit, delete and copy handlers find a template by matching that
            // text, and the first match wins.
            ProjectTemplateList.Items.Clear();
            foreach (IPlacementItem el in ProjectController.CurrentProject.ExcludedArticles)
            {
                ProjectTemplateList.Items.Add(el.Description);
            }
        }
        private void LoadStandardTemplates()
        {
            // Without Vorlagen.xml, the list and ArticleBuffer keep their previous contents.
            FileInfo file = new FileInfo(Application.StartupPath + "\\Data\\Vorlagen.xml");
            if (file.Exists)
            {
                ProjectSettings pVorlagen = new ProjectSettings();
                // Every check flag on the search options is turned off before the import.
                SearchOptions result = new SearchOptions();
                result.CheckBack = false;
                result.CheckFront = false; result.CheckSide = false;
                result.CheckBottom = false; result.CheckTop = false;
                // The buffer and list are cleared and refilled only after a successful import, in
                // the same order. The copy and delete handlers later write this buffer back to the
                // file.
                if (XmlProjectImporter.ImportXmlProject(pVorlagen, file.FullName, result))
                {
                    ProjectController.ArticleBuffer.Clear();
                    StandardTemplateList.Items.Clear();
                    foreach (IPlacementItem pVor in pVorlagen.ExcludedArticles)
                    {
                        ProjectController.ArticleBuffer.Add(pVor);
                        StandardTemplateList.Items.Add(pVor.Description);
                    }
                }
            }
        }
        private void OnTemplateDoubleClick(object sender, EventArgs e)
        {
            // Exact type comparison, so only a ListBox itself (not a subclass) is handled.
            if (sender.GetType() == typeof(ListBox))
            {
                ListBox list = (ListBox)sender;
                if (list != null && list.SelectedItem != null && list.SelectedItem.GetType() == typeof(string))
                {
                    string text = (string)list.SelectedItem;
                    // The selected text names the template file. For example, "Küche" maps to
                    // Data\Projektvorlagen\Küche.gko, and without such a file nothing happens.
                    FileInfo file = new FileInfo(Application.StartupPath + "\\Data\\Projektvorlagen\\" + text + ".gko");
                    if (file.Exists)
                    {
                        // Of Yes, No and Cancel, only Yes applies the template.
                        if (DialogResult.Yes == MessageBox.Show("Möchten Sie die Projektvorlage: " + Path.GetFileNameWithoutExtension(file.Name) + " anwenden?", "Gekko3D", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                        {
                            SearchOptions result = new SearchOptions();
                            result.CheckBack = false;
                            result.CheckFront = false; result.CheckSide = false;
                            result.CheckBottom = false; result.CheckTop = false;
                            // The template is imported into the current project. The view and
                            // project template list are refreshed only when the import succeeds.
                            if (XmlProjectImporter.ImportXmlProject(ProjectController.CurrentProject, file.FullName, result))
                            {
                                ProjectController.RefreshView();
                                LoadProjectTemplates();
                            }
                            // Favorites are cleared and saved, and a CollisionChecker is built
                            // over the project's articles in Fenster mode. This happens even if
                            // the import failed; the checker instance is not kept.
                            FavoritesForm.SavedFavorites.Clear();
                            FavoritesForm.SaveFavorites();
                            new Core.CollisionChecker(ProjectController.CurrentProject.Articles, CollisionChecker.TestModus.Fenster);
                        }
                    }
                }
            }
        }
        private void OnOpenTemplateManagerClick(object sender, EventArgs e)
        {
            // Opens the configurator on a new ArticleTemplate with the flag false, then reloads
            // the project list after the dialog closes.
            new ArticleConfigurator(new ArticleTemplate(), false).ShowDialog();
            LoadProjectTemplates();
        }
        private void OnEditProjectTemplateClick(object sender, EventArgs e)
        {
            string selectedVorlageName = "";
            object selItem = ProjectTemplateList.SelectedItem;
            // With nothing selected and exactly one entry, that entry is selected automatically.
            if (selItem == null && ProjectTemplateList.Items.Count == 1) { ProjectTemplateList.SelectedIndex = 0; }
            selItem = ProjectTemplateList.SelectedItem;
            if (selItem != null && selItem.GetType() == typeof(string))
            {
                selectedVorlageName = (string)selItem;
                foreach (IPlacementItem pVorlage in ProjectController.CurrentProject.ExcludedArticles)
                {
                    if (pVorlage.Description == selectedVorlageName)
                    {
                        // The first template whose description matches opens in the configurator
                        // with the flag true. The loop stops afterwards.
                        ArticleConfigurator vorlage = new ArticleConfigurator(pVorlage, true);
                        vorlage.ShowDialog();
                        break;
                    }
                }
                // Reloaded after editing so the list reflects any changes made in the dialog.
                LoadProjectTemplates();
            }
            else
            {
                MessageBox.Show("Keine Vorlage ausgewählt!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void OnDelegatedClick(object sender, EventArgs e)
        {
            // Passes sender and arguments on to ProjectController.Instance.EditTemplate.
            ProjectController.Instance.EditTemplate(sender, e);
        }
        private void OnDeleteProjectTemplateClick(object sender, EventArgs e)
        {
            object selItem = ProjectTemplateList.SelectedItem;
            if (selItem != null && selItem.GetType() == typeof(string))
            {
                string selectedVorlageName = (string)selItem;
                foreach (IPlacementItem pVorlage in ProjectController.CurrentProject.ExcludedArticles)
                {
                    if (pVorlage.Description == selectedVorlageName)
                    {
                        // Answering No breaks out of the loop without any change.
                        DialogResult result = MessageBox.Show("Vorlage wirklich löschen?", "Gekko3D - Vorlage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result != DialogResult.Yes) { break; }
                        // An undo-redo state is saved before the removal.
                        UndoRedoManager.SaveState();
                        // The selected template is cleared when it is the one being removed, so it
                        // does not keep pointing at a template the project no longer holds.
                        if (ProjectController.SelectedTemplate == pVorlage) { ProjectController.SelectedTemplate = null; }
                        // Removing inside the foreach is followed immediately by break. Advancing
                        // the enumerator after a change to the collection would throw
                        // InvalidOperationException.
                        ProjectController.CurrentProject.ExcludedArticles.Remove(pVorlage);
                        ProjectController.RefreshView();
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("Keine Vorlage ausgewählt!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The list is reloaded on every path, including No and nothing selected.
            LoadProjectTemplates();

        }
        /// <summary>
        /// Copies the selected project template into the standard templates and rewrites
        /// Vorlagen.xml.
        /// </summary>
        private void OnCopyToStandardClick(object sender, EventArgs e)
        {
            object selItem = ProjectTemplateList.SelectedItem;
            if (selItem != null && selItem.GetType() == typeof(string))
            {
                IPlacementItem selectedVorlage = null;
                string selectedVorlageName = (string)selItem;
                foreach (IPlacementItem pVorlage in ProjectController.CurrentProject.ExcludedArticles)
                {
                    if (pVorlage.Description == selectedVorlageName)
                    {
                        selectedVorlage = pVorlage;
                        break;
                    }
                }

                if (selectedVorlage != null)
                {
                    IPlacementItem stdVorlageItem = null;
                    // Every standard template with the same description asks about overwriting. No
                    // or Cancel returns at once without writing anything. Removal waits until
                    // after the loop, so the buffer is not changed while it is enumerated.
                    foreach (IPlacementItem stdVorlage in ProjectController.ArticleBuffer)
                    {
                        if (stdVorlage.Description == selectedVorlage.Description)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Bei den Standard-Vorlagen gibt es schon eine Vorlage mit der Bezeichnung \"" + selectedVorlage.Description + "\" !\nSoll diese überschrieben werden?"
                                , "Gekko3D", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                            {
                                stdVorlageItem = stdVorlage;
                            }
                            else { return; }
                        }
                    }
                    if (stdVorlageItem != null)
                    {
                        ProjectController.ArticleBuffer.Remove(stdVorlageItem);
                    }

                    // The file is rebuilt with the copied template first, followed by the rest of
                    // the buffer. For example, a buffer [A, B] with B overwritten yields [B, A].
                    ProjectSettings pVor = new ProjectSettings();
                    pVor.ExcludedArticles.Add(selectedVorlage);

                    pVor.ExcludedArticles.AddRange(ProjectController.ArticleBuffer);
                    // The buffer is cleared. LoadStandardTemplates at the end imports the file
                    // again to refill it.
                    ProjectController.ArticleBuffer.Clear();

                    FileInfo f = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\Data\\Vorlagen.xml");
                    // The file is written only if it already exists.
                    if (f.Exists)
                    {
                        ProjectXmlExporter.WriteProjectXml(pVor, f.FullName);
                    }
                }
                else { MessageBox.Show("Beim kopieren der Vorlage ist ein Fehler aufgetreten!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else
            {
                MessageBox.Show("Keine Vorlage ausgewählt!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            LoadStandardTemplates();
        }
        /// <summary>
        /// Copies the selected standard template into the current project, replacing a project
        /// template with the same description after confirmation.
        /// </summary>
        private void OnCopyToProjectClick(object sender, EventArgs e)
        {
            object selItem = StandardTemplateList.SelectedItem;
            if (selItem != null && selItem.GetType() == typeof(string))
            {
                IPlacementItem selectedVorlage = null;
                string selectedVorlageName = (string)selItem;
                foreach (IPlacementItem pVorlage in ProjectController.ArticleBuffer)
                {
                    if (pVorlage.Description == selectedVorlageName)
                    {
                        selectedVorlage = pVorlage;
                        break;
                    }
                }

                if (selectedVorlage != null)
                {
                    IPlacementItem projVorlageItem = null;
                    // Matching project templates each ask about overwriting. No or Cancel returns
                    // without changes. Removal is deferred until after the loop so the collection
                    // is not changed during enumeration.
                    foreach (IPlacementItem projVorlage in ProjectController.CurrentProject.ExcludedArticles)
                    {
                        if (projVorlage.Description == selectedVorlage.Description)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Im aktuellen Projekt gibt es schon eine Vorlage mit der Bezeichnung \"" + selectedVorlage.Description + "\" !\nSoll diese überschrieben werden?"
                                , "Gekko3D", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                            {
                                projVorlageItem = projVorlage;
                            }
                            else { return; }
                        }
                    }
                    if (projVorlageItem != null)
                    {
                        ProjectController.CurrentProject.ExcludedArticles.Remove(projVorlageItem);
                    }

                    // The copied template becomes the selected template, and the view is
                    // refreshed.
                    ProjectController.CurrentProject.ExcludedArticles.Add(selectedVorlage);
                    ProjectController.SelectedTemplate = selectedVorlage;
                    ProjectController.RefreshView();
                }
                else { MessageBox.Show("Beim kopieren der Vorlage ist ein Fehler aufgetreten!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else
            {
                MessageBox.Show("Keine Vorlage ausgewählt!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            LoadProjectTemplates();
        }
        private void OnDeleteStandardTemplateClick(object sender, EventArgs e)
        {
            // Removes the selected standard template from the buffer after confirmation, then
            // rewrites Vorlagen.xml from the whole buffer.
            object selItem = StandardTemplateList.SelectedItem;
            if (selItem != null && selItem.GetType() == typeof(string))
            {
                string selectedVorlageName = (string)selItem;
                foreach (IPlacementItem pVorlage in ProjectController.ArticleBuffer)
                {
                    if (pVorlage.Description == selectedVorlageName)
                    {
                        DialogResult result = MessageBox.Show("Vorlage wirklich löschen?", "Gekko3D - Vorlage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result != DialogResult.Yes) { break; }
                        // break right after Remove, so the foreach never advances over the changed
                        // buffer.
                        ProjectController.ArticleBuffer.Remove(pVorlage);
                        break;
                    }
                }
                // The file is rewritten even when the user answered No; the content is then just
                // the unchanged buffer.
                ProjectSettings pVor = new ProjectSettings();
                pVor.ExcludedArticles.AddRange(ProjectController.ArticleBuffer);
                FileInfo f = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\Data\\Vorlagen.xml");
                if (f.Exists)
                {
                    ProjectXmlExporter.WriteProjectXml(pVor, f.FullName);
                }
            }
            else
            {
                MessageBox.Show("Keine Vorlage ausgewählt!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            LoadStandardTemplates();
        }
        //Sondermaterial
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // The ids are added only while the box is empty, so entering the tab again does not
            // append them twice. With SpecialPanelCount 3, the ids are the prefix followed by 1, 2
            // and 3.
            if (this.SpecialMaterialBox.Items.Count == 0) // beim erneuten Betreten des Reiters nicht noch einmal anhängen
            for (int i = 1; i <= SpecialBoardMaterial.SpecialPanelCount; i++)
            {
                string id = SpecialBoardMaterial.SpecialPanelPrefix + i.ToString();
                this.SpecialMaterialBox.Items.Add(id);
            }
            // The first id is selected only if nothing is selected yet and the registry knows it.
            if (this.SpecialMaterialBox.Items.Count > 0 && this.SpecialMaterialBox.SelectedIndex < 0)
            {
                string id = this.SpecialMaterialBox.Items[0].ToString();
                if (SpecialBoardMaterial.PanelRegistry.ContainsKey(id))
                {

                    // Tag must hold the id before the selection changes. The selection and text
                    // handlers read Tag.ToString() to decide which material receives the box
                    // values.
                    this.SpecialMaterialBox.Tag = id;
                    this.SpecialMaterialBox.SelectedIndex = 0;
                    this.ShowSpecialMaterial();
                }
            }
        }
        private void OnSpecialMaterialSelected(object sender, System.EventArgs e)
        {
            // On a valid selection, the box values are written into the material whose id is in
            // Tag.
            if (this.SpecialMaterialBox.SelectedIndex >= 0)
            {

                this.SaveSpecialMaterial();
            }
        }
        private void OnSpecialMaterialNameChanged(object sender, System.EventArgs e)
        {
            // Tag holds the id whose values are in the boxes, and Text holds the newly chosen id.
            string id = this.SpecialMaterialBox.Tag.ToString();
            string idNeu = this.SpecialMaterialBox.Text;
            if (SpecialBoardMaterial.PanelRegistry.ContainsKey(id))
            {
                // The old material is saved first. If the new one were shown first, its values
                // would be written into the old id, because Tag still names it.
                this.SaveSpecialMaterial();
            }
            if (SpecialBoardMaterial.PanelRegistry.ContainsKey(idNeu))
            {

                this.ShowSpecialMaterial();
                // Tag moves to the new id only after its values are shown, so the next save
                // targets the material now in the boxes.
                this.SpecialMaterialBox.Tag = idNeu;
            }
        }
        private void ShowSpecialMaterial()
        {
            // Looks up the material by the box text, not by Tag.
            string id = this.SpecialMaterialBox.Text;
            if (SpecialBoardMaterial.PanelRegistry.ContainsKey(id))
            {
                SpecialBoardMaterial sondermaterial = SpecialBoardMaterial.PanelRegistry[id];
                this.SpecialMaterialNameBox.Text = sondermaterial.BaseCode;
                this.TextureBox.Text = sondermaterial.Surface;
                // Box mapping: ThicknessBox shows Width, WidthBox shows Length, LimitBox through
                // LimitThreeBox show Thickness08, 16, 19, 30 and 40, and CoatingBox index 1 means
                // IsSpecial. SaveSpecialMaterial reads them back in the same pairing.
                this.ThicknessBox.Text = sondermaterial.Width.ToString();
                this.WidthBox.Text = sondermaterial.Length.ToString();
                this.CoatingBox.SelectedIndex = sondermaterial.IsSpecial ? 1 : 0;
                this.FactorBox.Text = sondermaterial.Multiplier.ToString();
                this.LimitBox.Text = sondermaterial.Thickness08.ToString();
                this.LimitZeroBox.Text = sondermaterial.Thickness16.ToString();
                this.LimitOneBox.Text = sondermaterial.Thickness19.ToString();
                this.LimitTwoBox.Text = sondermaterial.Thickness30.ToString();
                this.LimitThreeBox.Text = sondermaterial.Thickness40.ToString();
                this.DescriptionBox.Text = sondermaterial.FileSafeName;
            }
            else
            {
                MessageBox.Show("Das Sondermaterial wurde nicht gefunden!!!");
            }
        }
        private void SaveSpecialMaterial()
        {
            // Saves into the id in Tag, not the box text, so the previous material gets the edited
            // values while the selection is changing.
            string id = this.SpecialMaterialBox.Tag.ToString();
            string bez = this.SpecialMaterialNameBox.Text.Trim();
            string tex = this.TextureBox.Text.Trim();
            try
            {
                // Convert.ToSingle parses with the current culture. An empty or non-numeric box
                // throws FormatException before Reconfigure runs, so nothing is partly saved.
                float br = Convert.ToSingle(this.ThicknessBox.Text.Trim());
                float ld = Convert.ToSingle(this.WidthBox.Text.Trim());
                bool rf = (this.CoatingBox.SelectedIndex == 0 ? false : true);
                float rp = Convert.ToSingle(this.FactorBox.Text.Trim());
                float vo = Convert.ToSingle(this.LimitBox.Text.Trim());
                float hi = Convert.ToSingle(this.LimitZeroBox.Text.Trim());
                float ru = Convert.ToSingle(this.LimitOneBox.Text.Trim());
                float mi = Convert.ToSingle(this.LimitTwoBox.Text.Trim());
                float ma = Convert.ToSingle(this.LimitThreeBox.Text.Trim());
                string at = this.DescriptionBox.Text.Trim();
                if (SpecialBoardMaterial.PanelRegistry.ContainsKey(id))
                {
                    SpecialBoardMaterial sondermaterial = SpecialBoardMaterial.PanelRegistry[id];
                    // Argument order: id, name, ThicknessBox value, WidthBox value, the five limit
                    // values, coating flag, factor, texture and description. DataChanged is set
                    // only after a successful reconfigure.
                    sondermaterial.Reconfigure(id, bez, br, ld, vo, hi, ru, mi, ma, rf, rp, tex, at);
                    DataChanged = true;
                }
                else
                {
                    MessageBox.Show("Das Sondermaterial wurde nicht gefunden!!!");
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Bitte geben Sie für das Sondermaterial gültige Zahlenwerte ein!", "Gekko3D");
            }
        }
        private void OnPickTextureClick(object sender, System.EventArgs e)
        {
            // Builds a temporary ComboBox holding every material name and the current texture,
            // tagged with a PulldownControl that carries the dialog title. It is the object the
            // gallery dialog edits.
            List<string> alleTexturen = SpecialBoardMaterial.MaterialNames;
            PulldownControl tmp = new PulldownControl("", "", "", "", alleTexturen.ToArray(), MaterialDefaults.Platten_DBMS_19er.StdItem, "", true);
            ComboBox tcbx = new ComboBox();
            tcbx.Text = this.TextureBox.Text;
            tcbx.Items.AddRange(alleTexturen.ToArray());
            tcbx.Tag = tmp;
            tmp.ParameterName = "Textur für " + this.SpecialMaterialBox.Text + " | " + this.SpecialMaterialNameBox.Text;
            ItemGalleryForm holz = new ItemGalleryForm(tcbx);

            holz.ShowDialog();
            // After the dialog closes, whatever text the combo holds is looked up with
            // BoardCatalog.GetBoard, and that board's sidebar texture name replaces the texture
            // box.
            ReportLayout material = BoardCatalog.GetBoard(tcbx.Text);
            string neuerName = material.Sidebar.TextureName;
            this.TextureBox.Text = neuerName;
        }
        private bool SanitizeFileName(ref string text)
        {
            // Replaces each comma with a dot and every other character that is not a letter,
            // digit, '_', '-' or '.' with '_'. The return value tells whether anything changed.
            // For example, "Eiche, hell" becomes "Eiche._hell" and the method returns true.
            bool replaced = false;
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; ++i)
            {
                if (chars[i] == ',')
                {
                    chars[i] = '.';
                    replaced = true;
                }
                else if (!char.IsLetterOrDigit(chars[i]) && chars[i] != '_' && chars[i] != '-' && chars[i] != '.')
                {
                    chars[i] = '_';
                    replaced = true;
                }
            }
            // The string is rebuilt only when something was replaced; otherwise the caller's text
            // is left untouched.
            if (replaced)
            {
                text = "";
                foreach (char c in chars)
                {
                    text += c;
                }
            }
            return replaced;
        }

    }
}
