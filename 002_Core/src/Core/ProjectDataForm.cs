/*
 * Dialog for the current project's commission text, delivery terms and an optional separate
 * delivery address. The constructor fills the controls from ProjectController.CurrentProject. The
 * two combo box handlers show or hide the address panel and resize the form. OK validates and
 * writes the values back. Two further buttons append the typed address to the shared address book
 * or fill the fields from an entry picked in AddressBookForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Core;
namespace Core
{
	public class ProjectDataForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to ProjectController.DpiScale when DPI scaling is on, otherwise 1, and used here
		/// only to enlarge the font.
		/// </summary>
		private float scale;
		
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbxKommission;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Label lblLieferAdresse;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbxLieferBedingung;
		private System.Windows.Forms.ComboBox cbxLieferAdresse;
		private System.Windows.Forms.Label lblAnrede;
		private System.Windows.Forms.TextBox tbxAnrede;
		private System.Windows.Forms.TextBox tbxTitel;
		private System.Windows.Forms.Label lblTitel;
		private System.Windows.Forms.Label lblVorname;
		private System.Windows.Forms.TextBox tbxVorname;
		private System.Windows.Forms.Label lblNachname;
		private System.Windows.Forms.TextBox tbxNachname;
		private System.Windows.Forms.Label lblFirma;
		private System.Windows.Forms.TextBox tbxFirma;
		private System.Windows.Forms.Label lblFirmenzusatz;
		private System.Windows.Forms.TextBox tbxFirmenzusatz;
		private System.Windows.Forms.Label lblStrasse;
		private System.Windows.Forms.TextBox tbxStrasse;
		private System.Windows.Forms.Label lblHausNummer;
		private System.Windows.Forms.TextBox tbxHausNummer;
		private System.Windows.Forms.Label lblPLZ;
		private System.Windows.Forms.TextBox tbxPLZ;
		private System.Windows.Forms.Label lblOrt;
		private System.Windows.Forms.TextBox tbxOrt;
		private System.Windows.Forms.Label lblTelefon;
		private System.Windows.Forms.TextBox tbxTelefon;
		private System.Windows.Forms.Panel panelLieferAdresse;
		private System.Windows.Forms.Label lblLieferanschrift;
		private System.Windows.Forms.ComboBox cbbLand;
		private System.Windows.Forms.Label lblLand;
		private System.Windows.Forms.Button btnAdresseSpeichern;
		private System.Windows.Forms.Button btnAdressbuch;
		
		public ProjectDataForm()
		{
			//
			// Erforderlich zur Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
			if (ProjectController.DpiScaled) {
				scale = ProjectController.DpiScale;
				// AutoScaleMode is None, so only this line scales the text: a size of 8 with a
				// scale of 1.25 becomes 10.
				this.Font = new Font(this.Font.FontFamily, this.Font.Size * scale);
			} else {
				scale = 1f;
			}
			// The country list has a single entry, so index 0 is the only valid choice.
			cbbLand.SelectedIndex = 0;
			tbxKommission.Text = ProjectController.CurrentProject.Subtitle;
			// Setting the index raises cbxLieferBedingungSelectedIndexChanged while
			// cbxLieferAdresse still has index -1, so choosing Spedition briefly shows the panel.
			// The next line sets the second combo, whose handler then fixes the final layout, so
			// this order matters.
			cbxLieferBedingung.SelectedIndex = ProjectController.CurrentProject.DeliveryTerms == Lieferbedingung.Abholung ? 0 : 1;
			// IsLocked maps to index 0, where the delivery address equals the offer address.
			cbxLieferAdresse.SelectedIndex = ProjectController.CurrentProject.IsLocked ? 0 : 1;
			Address address;
			address = ProjectController.CurrentProject.SecondaryPriceGroup;
			tbxAnrede.Text = address.Salutation;
			tbxTitel.Text = address.Title;
			tbxVorname.Text = address.FirstName;
			tbxNachname.Text = address.LastName;
			tbxFirma.Text = address.Company;
			tbxFirmenzusatz.Text = address.CompanySuffix;
			tbxStrasse.Text = address.Street;
			tbxHausNummer.Text = address.HouseNumber;
			tbxPLZ.Text = address.PostalCode;
			tbxOrt.Text = address.City;
			tbxTelefon.Text = address.Phone;
		}

		private void btnOKClick(object sender, System.EventArgs e)
		{
			// The postal code is checked only for delivery by carrier to a separate address.
			if (cbxLieferBedingung.SelectedIndex == 1 && cbxLieferAdresse.SelectedIndex == 1) {
				var letters = tbxPLZ.Text.ToCharArray();
				// The length check comes first, so the || stops before letters[0] and letters[1]
				// are read from a shorter text. "1234" fails, "AB123" fails, and "12ABC" passes
				// because only the first two characters must be digits.
				if (tbxPLZ.TextLength < 5 || !(Char.IsDigit(letters[0]) && Char.IsDigit(letters[1]))) {
					MessageBox.Show("Die PLZ muss aus mind. 5 Nummern bestehen.\nDie ersten beiden Ziffern müssen Numerisch sein.\nIm PLZ bereich 01-09 bitte die führende \"0\" mit angeben", "Fehler im PLZ-Format", MessageBoxButtons.OK);
					return;
				}
			}
			// These three values are stored before the address check, so a rejected address keeps
			// the dialog open but the new values are already on the project.
			ProjectController.CurrentProject.Subtitle = tbxKommission.Text;
			ProjectController.CurrentProject.DeliveryTerms = cbxLieferBedingung.SelectedIndex == 0 ? Lieferbedingung.Abholung : Lieferbedingung.Spedition;
			ProjectController.CurrentProject.IsLocked = cbxLieferAdresse.SelectedIndex == 0;
			// A complete address needs first plus last name, or a company, plus street, house
			// number, postal code and city. When it is complete it is written even if pickup was
			// chosen.
			if (((tbxVorname.Text != "" && tbxNachname.Text != "") || tbxFirma.Text != "")
			    && tbxStrasse.Text != "" && tbxHausNummer.Text != "" && tbxPLZ.Text != "" && tbxOrt.Text != "") {
				Address address;
				address = ProjectController.CurrentProject.SecondaryPriceGroup;
				address.Salutation = tbxAnrede.Text;
				address.Title = tbxTitel.Text;
				address.FirstName = tbxVorname.Text;
				address.LastName = tbxNachname.Text;
				address.Company = tbxFirma.Text;
				address.CompanySuffix = tbxFirmenzusatz.Text;
				address.Street = tbxStrasse.Text;
				address.HouseNumber = tbxHausNummer.Text;
				address.PostalCode = tbxPLZ.Text;
				address.City = tbxOrt.Text;
				address.Phone = tbxTelefon.Text;
			} else {
				// An incomplete address blocks closing only for carrier delivery to a separate
				// address. Otherwise the stored address stays unchanged and the dialog closes.
				if (cbxLieferBedingung.SelectedIndex == 1 && cbxLieferAdresse.SelectedIndex == 1) {
					MessageBox.Show("Lieferanschrift unzureichend ausgefüllt\n\nFolgende Angaben müssen gemacht werden:\nVorname + Nachname oder Firma\nStraße + Hausnummer\nPLZ + Ort");
					return;
				}
			}
			
			this.Close();
		}
		
		private void btnAbbrechenClick(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void cbxLieferBedingungSelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool z;
			// Index 0 (Abholung, pickup) hides the delivery-address choice completely.
			z = cbxLieferBedingung.SelectedIndex == 0 ? false : true;
			cbxLieferAdresse.Visible = z;
			lblLieferAdresse.Visible = z;
			// A height of 230 cuts the form off above the address panel, and 555 shows it. The
			// same rule is repeated in cbxLieferAdresseSelectedIndexChanged.
			if (cbxLieferBedingung.SelectedIndex == 0 || cbxLieferAdresse.SelectedIndex == 0) {
				panelLieferAdresse.Visible = false;
				this.Size = new System.Drawing.Size(407, 230);
			} else {
				panelLieferAdresse.Visible = true;
				this.Size = new System.Drawing.Size(407, 555);
			}
		}
		
		private void cbxLieferAdresseSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxLieferBedingung.SelectedIndex == 0 || cbxLieferAdresse.SelectedIndex == 0) {
				panelLieferAdresse.Visible = false;
				this.Size = new System.Drawing.Size(407, 230);
			} else {
				panelLieferAdresse.Visible = true;
				this.Size = new System.Drawing.Size(407, 555);
			}
		}
		
		private void btnAdresseSpeichernClick(object sender, System.EventArgs e)
		{
			// Copies the fields as typed, without the checks btnOKClick applies, appends the
			// result to the shared Address.Addresses list and saves the book.
			Address d = new Address();
			d.Salutation = tbxAnrede.Text;
			d.Title = tbxTitel.Text;
			d.FirstName = tbxVorname.Text;
			d.LastName = tbxNachname.Text;
			d.Company = tbxFirma.Text;
			d.CompanySuffix = tbxFirmenzusatz.Text;
			d.Street = tbxStrasse.Text;
			d.HouseNumber = tbxHausNummer.Text;
			d.PostalCode = tbxPLZ.Text;
			d.City = tbxOrt.Text;
			d.Phone = tbxTelefon.Text;
			Address.Addresses.Add(d);
			Address.Save();
			MessageBox.Show(d.Company + "\nwurde zum Adressbuch hinzugefügt!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		private void btnAdressbuchClick(object sender, System.EventArgs e)
		{
			// Reloads the address book before the dialog opens. The fresh Address passed in
			// receives the chosen entry, and its fields are copied back only when its Company is
			// not the empty string.
			Address.Load();
			Address a = new Address();
			AddressBookForm b = new AddressBookForm(a);
			b.ShowDialog();
			if (a != null && a.Company != "") {
				tbxAnrede.Text = a.Salutation;
				tbxTitel.Text = a.Title;
				tbxVorname.Text = a.FirstName;
				tbxNachname.Text = a.LastName;
				tbxFirma.Text = a.Company;
				tbxFirmenzusatz.Text = a.CompanySuffix;
				tbxStrasse.Text = a.Street;
				tbxHausNummer.Text = a.HouseNumber;
				tbxPLZ.Text = a.PostalCode;
				tbxOrt.Text = a.City;
				tbxTelefon.Text = a.Phone;
			}
		}
		
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The disposing flag separates an explicit Dispose call, which releases designer
			// components, from finalization.
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Vom Windows Form-Designer generierter Code
		
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectDataForm));
			this.label1 = new System.Windows.Forms.Label();
			this.tbxKommission = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.lblLieferAdresse = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxLieferBedingung = new System.Windows.Forms.ComboBox();
			this.cbxLieferAdresse = new System.Windows.Forms.ComboBox();
			this.lblAnrede = new System.Windows.Forms.Label();
			this.tbxAnrede = new System.Windows.Forms.TextBox();
			this.tbxTitel = new System.Windows.Forms.TextBox();
			this.lblTitel = new System.Windows.Forms.Label();
			this.lblVorname = new System.Windows.Forms.Label();
			this.tbxVorname = new System.Windows.Forms.TextBox();
			this.lblNachname = new System.Windows.Forms.Label();
			this.tbxNachname = new System.Windows.Forms.TextBox();
			this.lblFirma = new System.Windows.Forms.Label();
			this.tbxFirma = new System.Windows.Forms.TextBox();
			this.lblFirmenzusatz = new System.Windows.Forms.Label();
			this.tbxFirmenzusatz = new System.Windows.Forms.TextBox();
			this.lblStrasse = new System.Windows.Forms.Label();
			this.tbxStrasse = new System.Windows.Forms.TextBox();
			this.lblHausNummer = new System.Windows.Forms.Label();
			this.tbxHausNummer = new System.Windows.Forms.TextBox();
			this.lblPLZ = new System.Windows.Forms.Label();
			this.tbxPLZ = new System.Windows.Forms.TextBox();
			this.lblOrt = new System.Windows.Forms.Label();
			this.tbxOrt = new System.Windows.Forms.TextBox();
			this.lblTelefon = new System.Windows.Forms.Label();
			this.tbxTelefon = new System.Windows.Forms.TextBox();
			this.panelLieferAdresse = new System.Windows.Forms.Panel();
			this.btnAdressbuch = new System.Windows.Forms.Button();
			this.btnAdresseSpeichern = new System.Windows.Forms.Button();
			this.cbbLand = new System.Windows.Forms.ComboBox();
			this.lblLand = new System.Windows.Forms.Label();
			this.lblLieferanschrift = new System.Windows.Forms.Label();
			this.panelLieferAdresse.SuspendLayout();
			this.SuspendLayout();
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kommission";
			//
			//tbxKommission
			//
			this.tbxKommission.Location = new System.Drawing.Point(21, 35);
			this.tbxKommission.Name = "tbxKommission";
			this.tbxKommission.Size = new System.Drawing.Size(245, 20);
			this.tbxKommission.TabIndex = 0;
			//
			//btnOK
			//
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(311, 499);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.TabStop = false;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(btnOKClick);
			//
			//btnAbbrechen
			//
			this.btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnAbbrechen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAbbrechen.Location = new System.Drawing.Point(230, 499);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
			this.btnAbbrechen.TabIndex = 4;
			this.btnAbbrechen.TabStop = false;
			this.btnAbbrechen.Text = "Abbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(btnAbbrechenClick);
			//
			//lblLieferAdresse
			//
			this.lblLieferAdresse.AutoSize = true;
			this.lblLieferAdresse.Location = new System.Drawing.Point(22, 113);
			this.lblLieferAdresse.Name = "lblLieferAdresse";
			this.lblLieferAdresse.Size = new System.Drawing.Size(70, 13);
			this.lblLieferAdresse.TabIndex = 4;
			this.lblLieferAdresse.Text = "Lieferadresse";
			//
			//label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(22, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(83, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Lieferbedingung";
			//
			//cbxLieferBedingung
			//
			this.cbxLieferBedingung.FormattingEnabled = true;
			this.cbxLieferBedingung.Items.AddRange(new object[] {
				                "Abholung",
				                "Spedition"});
			this.cbxLieferBedingung.Location = new System.Drawing.Point(21, 81);
			this.cbxLieferBedingung.Name = "cbxLieferBedingung";
			this.cbxLieferBedingung.Size = new System.Drawing.Size(245, 21);
			this.cbxLieferBedingung.TabIndex = 1;
			this.cbxLieferBedingung.SelectedIndexChanged += new System.EventHandler(cbxLieferBedingungSelectedIndexChanged);
			//
			//cbxLieferAdresse
			//
			this.cbxLieferAdresse.FormattingEnabled = true;
			this.cbxLieferAdresse.Items.AddRange(new object[] {
				                "Lieferadresse = Angebotsadresse",
				                "Abweichende Lieferadresse"});
			this.cbxLieferAdresse.Location = new System.Drawing.Point(21, 129);
			this.cbxLieferAdresse.Name = "cbxLieferAdresse";
			this.cbxLieferAdresse.Size = new System.Drawing.Size(245, 21);
			this.cbxLieferAdresse.TabIndex = 2;
			this.cbxLieferAdresse.SelectedIndexChanged += new System.EventHandler(cbxLieferAdresseSelectedIndexChanged);
			//
			//lblAnrede
			//
			this.lblAnrede.AutoSize = true;
			this.lblAnrede.Location = new System.Drawing.Point(14, 50);
			this.lblAnrede.Name = "lblAnrede";
			this.lblAnrede.Size = new System.Drawing.Size(41, 13);
			this.lblAnrede.TabIndex = 4;
			this.lblAnrede.Text = "Anrede";
			//
			//tbxAnrede
			//
			this.tbxAnrede.Location = new System.Drawing.Point(13, 67);
			this.tbxAnrede.Name = "tbxAnrede";
			this.tbxAnrede.Size = new System.Drawing.Size(71, 20);
			this.tbxAnrede.TabIndex = 0;
			//
			//tbxTitel
			//
			this.tbxTitel.Location = new System.Drawing.Point(90, 67);
			this.tbxTitel.Name = "tbxTitel";
			this.tbxTitel.Size = new System.Drawing.Size(71, 20);
			this.tbxTitel.TabIndex = 1;
			//
			//lblTitel
			//
			this.lblTitel.AutoSize = true;
			this.lblTitel.Location = new System.Drawing.Point(91, 50);
			this.lblTitel.Name = "lblTitel";
			this.lblTitel.Size = new System.Drawing.Size(27, 13);
			this.lblTitel.TabIndex = 4;
			this.lblTitel.Text = "Titel";
			//
			//lblVorname
			//
			this.lblVorname.AutoSize = true;
			this.lblVorname.Location = new System.Drawing.Point(168, 50);
			this.lblVorname.Name = "lblVorname";
			this.lblVorname.Size = new System.Drawing.Size(53, 13);
			this.lblVorname.TabIndex = 4;
			this.lblVorname.Text = "Vorname*";
			//
			//tbxVorname
			//
			this.tbxVorname.Location = new System.Drawing.Point(167, 67);
			this.tbxVorname.Name = "tbxVorname";
			this.tbxVorname.Size = new System.Drawing.Size(91, 20);
			this.tbxVorname.TabIndex = 2;
			//
			//lblNachname
			//
			this.lblNachname.AutoSize = true;
			this.lblNachname.Location = new System.Drawing.Point(265, 50);
			this.lblNachname.Name = "lblNachname";
			this.lblNachname.Size = new System.Drawing.Size(63, 13);
			this.lblNachname.TabIndex = 4;
			this.lblNachname.Text = "Nachname*";
			//
			//tbxNachname
			//
			this.tbxNachname.Location = new System.Drawing.Point(264, 67);
			this.tbxNachname.Name = "tbxNachname";
			this.tbxNachname.Size = new System.Drawing.Size(91, 20);
			this.tbxNachname.TabIndex = 3;
			//
			//lblFirma
			//
			this.lblFirma.AutoSize = true;
			this.lblFirma.Location = new System.Drawing.Point(14, 93);
			this.lblFirma.Name = "lblFirma";
			this.lblFirma.Size = new System.Drawing.Size(36, 13);
			this.lblFirma.TabIndex = 4;
			this.lblFirma.Text = "Firma*";
			//
			//tbxFirma
			//
			this.tbxFirma.Location = new System.Drawing.Point(13, 110);
			this.tbxFirma.Name = "tbxFirma";
			this.tbxFirma.Size = new System.Drawing.Size(188, 20);
			this.tbxFirma.TabIndex = 4;
			//
			//lblFirmenzusatz
			//
			this.lblFirmenzusatz.AutoSize = true;
			this.lblFirmenzusatz.Location = new System.Drawing.Point(208, 93);
			this.lblFirmenzusatz.Name = "lblFirmenzusatz";
			this.lblFirmenzusatz.Size = new System.Drawing.Size(68, 13);
			this.lblFirmenzusatz.TabIndex = 4;
			this.lblFirmenzusatz.Text = "Firmenzusatz";
			//
			//tbxFirmenzusatz
			//
			this.tbxFirmenzusatz.Location = new System.Drawing.Point(207, 110);
			this.tbxFirmenzusatz.Name = "tbxFirmenzusatz";
			this.tbxFirmenzusatz.Size = new System.Drawing.Size(148, 20);
			this.tbxFirmenzusatz.TabIndex = 5;
			//
			//lblStrasse
			//
			this.lblStrasse.AutoSize = true;
			this.lblStrasse.Location = new System.Drawing.Point(14, 179);
			this.lblStrasse.Name = "lblStrasse";
			this.lblStrasse.Size = new System.Drawing.Size(42, 13);
			this.lblStrasse.TabIndex = 4;
			this.lblStrasse.Text = "Straße*";
			//
			//tbxStrasse
			//
			this.tbxStrasse.Location = new System.Drawing.Point(13, 196);
			this.tbxStrasse.Name = "tbxStrasse";
			this.tbxStrasse.Size = new System.Drawing.Size(266, 20);
			this.tbxStrasse.TabIndex = 6;
			//
			//lblHausNummer
			//
			this.lblHausNummer.AutoSize = true;
			this.lblHausNummer.Location = new System.Drawing.Point(286, 179);
			this.lblHausNummer.Name = "lblHausNummer";
			this.lblHausNummer.Size = new System.Drawing.Size(73, 13);
			this.lblHausNummer.TabIndex = 4;
			this.lblHausNummer.Text = "Hausnummer*";
			//
			//tbxHausNummer
			//
			this.tbxHausNummer.Location = new System.Drawing.Point(285, 196);
			this.tbxHausNummer.Name = "tbxHausNummer";
			this.tbxHausNummer.Size = new System.Drawing.Size(70, 20);
			this.tbxHausNummer.TabIndex = 7;
			//
			//lblPLZ
			//
			this.lblPLZ.AutoSize = true;
			this.lblPLZ.Location = new System.Drawing.Point(14, 222);
			this.lblPLZ.Name = "lblPLZ";
			this.lblPLZ.Size = new System.Drawing.Size(31, 13);
			this.lblPLZ.TabIndex = 4;
			this.lblPLZ.Text = "PLZ*";
			//
			//tbxPLZ
			//
			this.tbxPLZ.Location = new System.Drawing.Point(13, 239);
			this.tbxPLZ.Name = "tbxPLZ";
			this.tbxPLZ.Size = new System.Drawing.Size(71, 20);
			this.tbxPLZ.TabIndex = 8;
			//
			//lblOrt
			//
			this.lblOrt.AutoSize = true;
			this.lblOrt.Location = new System.Drawing.Point(91, 222);
			this.lblOrt.Name = "lblOrt";
			this.lblOrt.Size = new System.Drawing.Size(25, 13);
			this.lblOrt.TabIndex = 4;
			this.lblOrt.Text = "Ort*";
			//
			//tbxOrt
			//
			this.tbxOrt.Location = new System.Drawing.Point(90, 239);
			this.tbxOrt.Name = "tbxOrt";
			this.tbxOrt.Size = new System.Drawing.Size(265, 20);
			this.tbxOrt.TabIndex = 9;
			//
			//lblTelefon
			//
			this.lblTelefon.AutoSize = true;
			this.lblTelefon.Location = new System.Drawing.Point(14, 265);
			this.lblTelefon.Name = "lblTelefon";
			this.lblTelefon.Size = new System.Drawing.Size(126, 13);
			this.lblTelefon.TabIndex = 4;
			this.lblTelefon.Text = "Telefon (Monteur vor Ort)";
			//
			//tbxTelefon
			//
			this.tbxTelefon.Location = new System.Drawing.Point(13, 282);
			this.tbxTelefon.Name = "tbxTelefon";
			this.tbxTelefon.Size = new System.Drawing.Size(188, 20);
			this.tbxTelefon.TabIndex = 10;
			//
			//panelLieferAdresse
			//
			this.panelLieferAdresse.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.panelLieferAdresse.Controls.Add(this.btnAdressbuch);
			this.panelLieferAdresse.Controls.Add(this.btnAdresseSpeichern);
			this.panelLieferAdresse.Controls.Add(this.cbbLand);
			this.panelLieferAdresse.Controls.Add(this.lblLand);
			this.panelLieferAdresse.Controls.Add(this.lblLieferanschrift);
			this.panelLieferAdresse.Controls.Add(this.lblAnrede);
			this.panelLieferAdresse.Controls.Add(this.tbxAnrede);
			this.panelLieferAdresse.Controls.Add(this.lblTitel);
			this.panelLieferAdresse.Controls.Add(this.tbxTitel);
			this.panelLieferAdresse.Controls.Add(this.tbxFirma);
			this.panelLieferAdresse.Controls.Add(this.lblFirmenzusatz);
			this.panelLieferAdresse.Controls.Add(this.lblPLZ);
			this.panelLieferAdresse.Controls.Add(this.lblHausNummer);
			this.panelLieferAdresse.Controls.Add(this.tbxTelefon);
			this.panelLieferAdresse.Controls.Add(this.tbxNachname);
			this.panelLieferAdresse.Controls.Add(this.tbxStrasse);
			this.panelLieferAdresse.Controls.Add(this.lblVorname);
			this.panelLieferAdresse.Controls.Add(this.lblTelefon);
			this.panelLieferAdresse.Controls.Add(this.lblStrasse);
			this.panelLieferAdresse.Controls.Add(this.tbxPLZ);
			this.panelLieferAdresse.Controls.Add(this.tbxVorname);
			this.panelLieferAdresse.Controls.Add(this.tbxHausNummer);
			this.panelLieferAdresse.Controls.Add(this.lblNachname);
			this.panelLieferAdresse.Controls.Add(this.lblFirma);
			this.panelLieferAdresse.Controls.Add(this.tbxOrt);
			this.panelLieferAdresse.Controls.Add(this.lblOrt);
			this.panelLieferAdresse.Controls.Add(this.tbxFirmenzusatz);
			this.panelLieferAdresse.Location = new System.Drawing.Point(12, 168);
			this.panelLieferAdresse.Name = "panelLieferAdresse";
			this.panelLieferAdresse.Size = new System.Drawing.Size(374, 320);
			this.panelLieferAdresse.TabIndex = 7;
			//
			//btnAdressbuch
			//
			this.btnAdressbuch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnAdressbuch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAdressbuch.Location = new System.Drawing.Point(222, 15);
			this.btnAdressbuch.Name = "btnAdressbuch";
			this.btnAdressbuch.Size = new System.Drawing.Size(137, 23);
			this.btnAdressbuch.TabIndex = 15;
			this.btnAdressbuch.TabStop = false;
			this.btnAdressbuch.Text = "Adressbuch";
			this.btnAdressbuch.UseVisualStyleBackColor = true;
			this.btnAdressbuch.Click += new System.EventHandler(btnAdressbuchClick);
			//
			//btnAdresseSpeichern
			//
			this.btnAdresseSpeichern.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnAdresseSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAdresseSpeichern.Location = new System.Drawing.Point(218, 279);
			this.btnAdresseSpeichern.Name = "btnAdresseSpeichern";
			this.btnAdresseSpeichern.Size = new System.Drawing.Size(137, 23);
			this.btnAdresseSpeichern.TabIndex = 14;
			this.btnAdresseSpeichern.TabStop = false;
			this.btnAdresseSpeichern.Text = "Adresse speichern";
			this.btnAdresseSpeichern.UseVisualStyleBackColor = true;
			this.btnAdresseSpeichern.Click += new System.EventHandler(btnAdresseSpeichernClick);
			//
			//cbbLand
			//
			this.cbbLand.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbbLand.FormattingEnabled = true;
			this.cbbLand.Items.AddRange(new object[] {
				                "Deutschland (keine Inseln)"});
			this.cbbLand.Location = new System.Drawing.Point(13, 152);
			this.cbbLand.Name = "cbbLand";
			this.cbbLand.Size = new System.Drawing.Size(188, 21);
			this.cbbLand.TabIndex = 12;
			//
			//lblLand
			//
			this.lblLand.AutoSize = true;
			this.lblLand.Location = new System.Drawing.Point(14, 136);
			this.lblLand.Name = "lblLand";
			this.lblLand.Size = new System.Drawing.Size(35, 13);
			this.lblLand.TabIndex = 11;
			this.lblLand.Text = "Land*";
			//
			//lblLieferanschrift
			//
			this.lblLieferanschrift.AutoSize = true;
			this.lblLieferanschrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLieferanschrift.Location = new System.Drawing.Point(10, 15);
			this.lblLieferanschrift.Name = "lblLieferanschrift";
			this.lblLieferanschrift.Size = new System.Drawing.Size(90, 16);
			this.lblLieferanschrift.TabIndex = 7;
			this.lblLieferanschrift.Text = "Lieferanschrift";
			//
			//ProjektDatenAnzeige
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(401, 532);
			this.Controls.Add(this.panelLieferAdresse);
			this.Controls.Add(this.cbxLieferAdresse);
			this.Controls.Add(this.cbxLieferBedingung);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblLieferAdresse);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tbxKommission);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjektDatenAnzeige";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gekko3D - Projektdaten";
			this.panelLieferAdresse.ResumeLayout(false);
			this.panelLieferAdresse.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
	}
}
