/*
 * Shows a three-tab settings dialog whose display checkboxes read and write static flags on other
 * classes, so each toggle takes effect at once. Only the welcome option is saved, on every change.
 * The registration tab shows three static strings that ImportUserData fills from a checksummed XML
 * file. Because those strings and ImportUserData are static, imported values outlive the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Core
{
    public class SettingsForm : Form
    {
        private IContainer components;
        private TabPage TabPageLogIstVorhanden;
        private GroupBox GroupBoxHandelsPartnerErkennung;
        private TextBox TbxKundenNummerVomHandelsPartner;
        private Label LbllHandelsPartner;
        private Label LbllKundennummer;
        private TextBox TbxPartnerNummerVomHandelsPartner;
        private Label LbllPartnerNummer;
        private TextBox TbxNameDesHandelsPartner;
        private TabPage TabPageDarstellung;
        private GroupBox GroupBoxVisualisierung;
        private CheckBox CbxVirtuelleBauteileDarstellen;
        private CheckBox CbxNutenDarstellen;
        private CheckBox CbxKorpusverbinderDarstellen;
        private TabControl TabControlSystemeinstellungen;
        private CheckBox CbxFehlerGrafischDarstellen;
        private CheckBox CbxWarnungenGrafischDarstellen;
        private CheckBox CbxKonturfräsenDarstellen;
        private Button BtnHandelsPartnerAusEinerFileEinlesen;
        private OpenFileDialog openFileDialogBenutzerdatenEinlesen;
        private GroupBox GroupBoxWillkommenFenster;
        private CheckBox CbxWillkommenFensterAnzeigen;
        private Button BtnWillkommenFensterÖffnen;
        private TabPage TabPageInfo;
        private GroupBox GroupBoxInfo;
        private Label LblInfoText;
        private Button BtnWberZeigenSieauf;

        /// <summary> aus der Datei *.Gekko3D_Benutzer eingelesene Registrierung (Firma, Kundennummer, Partnernummer) </summary>
        public static string HandelsPartnerName = "";
        /// <summary>
        /// Registration values for the whole process; an import overwrites only those whose element
        /// it reaches, so the others keep earlier values.
        /// </summary>
        public static string KundenNummer = "";
        public static string PartnerNummer = "";

        /// <summary>
        /// InitializeComponent leaves the six display boxes checked, the welcome box unchecked and
        /// all handlers attached. Each assignment below that changes a box therefore fires its
        /// handler, and a true ShowWelcome makes the welcome handler call AppSettings.Save.
        /// </summary>
        public SettingsForm()
        {
            this.InitializeComponent();
            this.CbxNutenDarstellen.Checked = Unit.EnabledByDefault;
            this.CbxKonturfräsenDarstellen.Checked = CabinetPart.DefaultVisible;
            this.CbxKorpusverbinderDarstellen.Checked = Piece.IsSelectionEnabled;
            this.CbxVirtuelleBauteileDarstellen.Checked = VirtualMaterials.Initialized;
            this.CbxFehlerGrafischDarstellen.Checked = PartRuleChecker.StrictChecksEnabled;
            this.CbxWarnungenGrafischDarstellen.Checked = PartRuleChecker.ChecksEnabled;
            this.CbxWillkommenFensterAnzeigen.Checked = AppSettings.ShowWelcome;
            this.RegistrierungAnzeigen();
        }

        /// <summary> zeigt die eingelesene Registrierung im Reiter "Registrierung" </summary>
        private void RegistrierungAnzeigen()
        {
            this.TbxNameDesHandelsPartner.Text = HandelsPartnerName;
            this.TbxKundenNummerVomHandelsPartner.Text = KundenNummer;
            this.TbxPartnerNummerVomHandelsPartner.Text = PartnerNummer;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Registration text boxes are read-only, so they change only through an import. The open
        /// dialog is limited to the user data extension.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SettingsForm));
            this.TabPageLogIstVorhanden = new TabPage();
            this.GroupBoxHandelsPartnerErkennung = new GroupBox();
            this.BtnHandelsPartnerAusEinerFileEinlesen = new Button();
            this.TbxKundenNummerVomHandelsPartner = new TextBox();
            this.LbllKundennummer = new Label();
            this.LbllHandelsPartner = new Label();
            this.TbxNameDesHandelsPartner = new TextBox();
            this.LbllPartnerNummer = new Label();
            this.TbxPartnerNummerVomHandelsPartner = new TextBox();
            this.TabPageDarstellung = new TabPage();
            this.GroupBoxWillkommenFenster = new GroupBox();
            this.BtnWillkommenFensterÖffnen = new Button();
            this.CbxWillkommenFensterAnzeigen = new CheckBox();
            this.GroupBoxVisualisierung = new GroupBox();
            this.CbxKonturfräsenDarstellen = new CheckBox();
            this.CbxFehlerGrafischDarstellen = new CheckBox();
            this.CbxWarnungenGrafischDarstellen = new CheckBox();
            this.CbxVirtuelleBauteileDarstellen = new CheckBox();
            this.CbxNutenDarstellen = new CheckBox();
            this.CbxKorpusverbinderDarstellen = new CheckBox();
            this.TabControlSystemeinstellungen = new TabControl();
            this.TabPageInfo = new TabPage();
            this.GroupBoxInfo = new GroupBox();
            this.BtnWberZeigenSieauf = new Button();
            this.LblInfoText = new Label();
            this.openFileDialogBenutzerdatenEinlesen = new OpenFileDialog();
            this.TabPageLogIstVorhanden.SuspendLayout();
            this.GroupBoxHandelsPartnerErkennung.SuspendLayout();
            this.TabPageDarstellung.SuspendLayout();
            this.GroupBoxWillkommenFenster.SuspendLayout();
            this.GroupBoxVisualisierung.SuspendLayout();
            this.TabControlSystemeinstellungen.SuspendLayout();
            this.TabPageInfo.SuspendLayout();
            this.GroupBoxInfo.SuspendLayout();
            base.SuspendLayout();
            this.TabPageLogIstVorhanden.BackColor = SystemColors.GradientInactiveCaption;
            this.TabPageLogIstVorhanden.Controls.Add(GroupBoxHandelsPartnerErkennung);
            this.TabPageLogIstVorhanden.Location = new Point(4, 22);
            this.TabPageLogIstVorhanden.Name = "tabPage2";
            this.TabPageLogIstVorhanden.Padding = new Padding(3);
            this.TabPageLogIstVorhanden.Size = new Size(281, 239);
            this.TabPageLogIstVorhanden.TabIndex = 1;
            this.TabPageLogIstVorhanden.Text = "Registrierung";
            this.GroupBoxHandelsPartnerErkennung.BackColor = SystemColors.GradientInactiveCaption;
            this.GroupBoxHandelsPartnerErkennung.Controls.Add(BtnHandelsPartnerAusEinerFileEinlesen);
            this.GroupBoxHandelsPartnerErkennung.Controls.Add(TbxKundenNummerVomHandelsPartner);
            this.GroupBoxHandelsPartnerErkennung.Controls.Add(LbllHandelsPartner);
            this.GroupBoxHandelsPartnerErkennung.Controls.Add(LbllKundennummer);
            this.GroupBoxHandelsPartnerErkennung.Controls.Add(TbxPartnerNummerVomHandelsPartner);
            this.GroupBoxHandelsPartnerErkennung.Controls.Add(LbllPartnerNummer);
            this.GroupBoxHandelsPartnerErkennung.Controls.Add(TbxNameDesHandelsPartner);
            this.GroupBoxHandelsPartnerErkennung.Dock = DockStyle.Fill;
            this.GroupBoxHandelsPartnerErkennung.Location = new Point(3, 3);
            this.GroupBoxHandelsPartnerErkennung.Name = "groupBox1";
            this.GroupBoxHandelsPartnerErkennung.Size = new Size(275, 233);
            this.GroupBoxHandelsPartnerErkennung.TabIndex = 7;
            this.GroupBoxHandelsPartnerErkennung.TabStop = false;
            this.GroupBoxHandelsPartnerErkennung.Text = "Gekko3D - Registrierung";
            this.BtnHandelsPartnerAusEinerFileEinlesen.FlatStyle = FlatStyle.System;
            this.BtnHandelsPartnerAusEinerFileEinlesen.Location = new Point(95, 184);
            this.BtnHandelsPartnerAusEinerFileEinlesen.Name = "btnBenutzerdatenEinlesen";
            this.BtnHandelsPartnerAusEinerFileEinlesen.Size = new Size(142, 23);
            this.BtnHandelsPartnerAusEinerFileEinlesen.TabIndex = 7;
            this.BtnHandelsPartnerAusEinerFileEinlesen.Text = "Benutzerdaten einlesen";
            this.BtnHandelsPartnerAusEinerFileEinlesen.UseVisualStyleBackColor = true;
            this.BtnHandelsPartnerAusEinerFileEinlesen.Click += this.BtnHandelsPartnerAusEinerFileEinlesen_OnClick;
            this.TbxKundenNummerVomHandelsPartner.Location = new Point(24, 98);
            this.TbxKundenNummerVomHandelsPartner.Name = "txbKundenNummer";
            this.TbxKundenNummerVomHandelsPartner.ReadOnly = true;
            this.TbxKundenNummerVomHandelsPartner.Size = new Size(213, 20);
            this.TbxKundenNummerVomHandelsPartner.TabIndex = 4;
            this.LbllKundennummer.AutoSize = true;
            this.LbllKundennummer.Location = new Point(21, 82);
            this.LbllKundennummer.Name = "lblKundennummer";
            this.LbllKundennummer.Size = new Size(81, 13);
            this.LbllKundennummer.TabIndex = 1;
            this.LbllKundennummer.Text = "Kundennummer";
            this.LbllHandelsPartner.AutoSize = true;
            this.LbllHandelsPartner.Location = new Point(21, 32);
            this.LbllHandelsPartner.Name = "lblFirma";
            this.LbllHandelsPartner.Size = new Size(32, 13);
            this.LbllHandelsPartner.TabIndex = 0;
            this.LbllHandelsPartner.Text = "Firma";
            this.TbxNameDesHandelsPartner.Location = new Point(24, 49);
            this.TbxNameDesHandelsPartner.Name = "txbFirmenName";
            this.TbxNameDesHandelsPartner.ReadOnly = true;
            this.TbxNameDesHandelsPartner.Size = new Size(213, 20);
            this.TbxNameDesHandelsPartner.TabIndex = 3;
            this.LbllPartnerNummer.AutoSize = true;
            this.LbllPartnerNummer.Location = new Point(21, 131);
            this.LbllPartnerNummer.Name = "lblPartnerNummer";
            this.LbllPartnerNummer.Size = new Size(78, 13);
            this.LbllPartnerNummer.TabIndex = 2;
            this.LbllPartnerNummer.Text = "Partnernummer";
            this.TbxPartnerNummerVomHandelsPartner.Location = new Point(24, 147);
            this.TbxPartnerNummerVomHandelsPartner.Name = "txbPartnerNummer";
            this.TbxPartnerNummerVomHandelsPartner.ReadOnly = true;
            this.TbxPartnerNummerVomHandelsPartner.Size = new Size(213, 20);
            this.TbxPartnerNummerVomHandelsPartner.TabIndex = 5;
            this.TabPageDarstellung.BackColor = SystemColors.GradientInactiveCaption;
            this.TabPageDarstellung.Controls.Add(GroupBoxWillkommenFenster);
            this.TabPageDarstellung.Controls.Add(GroupBoxVisualisierung);
            this.TabPageDarstellung.Location = new Point(4, 22);
            this.TabPageDarstellung.Name = "tabPage1";
            this.TabPageDarstellung.Padding = new Padding(3);
            this.TabPageDarstellung.Size = new Size(305, 250);
            this.TabPageDarstellung.TabIndex = 0;
            this.TabPageDarstellung.Text = "Darstellung";
            this.GroupBoxWillkommenFenster.Controls.Add(BtnWillkommenFensterÖffnen);
            this.GroupBoxWillkommenFenster.Controls.Add(CbxWillkommenFensterAnzeigen);
            this.GroupBoxWillkommenFenster.Dock = DockStyle.Bottom;
            this.GroupBoxWillkommenFenster.Location = new Point(3, 190);
            this.GroupBoxWillkommenFenster.Name = "groupBox_WillkommenFenster";
            this.GroupBoxWillkommenFenster.Size = new Size(299, 57);
            this.GroupBoxWillkommenFenster.TabIndex = 1;
            this.GroupBoxWillkommenFenster.TabStop = false;
            this.GroupBoxWillkommenFenster.Text = "Willkommen-Fenster";
            this.BtnWillkommenFensterÖffnen.FlatStyle = FlatStyle.System;
            this.BtnWillkommenFensterÖffnen.Location = new Point(170, 22);
            this.BtnWillkommenFensterÖffnen.Name = "btn_WillkommenFensterÖffnen";
            this.BtnWillkommenFensterÖffnen.Size = new Size(89, 23);
            this.BtnWillkommenFensterÖffnen.TabIndex = 1;
            this.BtnWillkommenFensterÖffnen.Text = "Anzeigen";
            this.BtnWillkommenFensterÖffnen.UseVisualStyleBackColor = true;
            this.BtnWillkommenFensterÖffnen.Click += this.BtnWillkommenFensterÖffnen_OnClick;
            this.CbxWillkommenFensterAnzeigen.AutoSize = true;
            this.CbxWillkommenFensterAnzeigen.Location = new Point(15, 26);
            this.CbxWillkommenFensterAnzeigen.Name = "cbx_WillkommenFensterAnzeigen";
            this.CbxWillkommenFensterAnzeigen.Size = new Size(149, 17);
            this.CbxWillkommenFensterAnzeigen.TabIndex = 0;
            this.CbxWillkommenFensterAnzeigen.Text = "immer beim Start anzeigen";
            this.CbxWillkommenFensterAnzeigen.UseVisualStyleBackColor = true;
            this.CbxWillkommenFensterAnzeigen.CheckedChanged += this.CbxWillkommenFensterImmerBeimStartAnzeigen_OnCheckedChanged;
            this.GroupBoxVisualisierung.Controls.Add(CbxKonturfräsenDarstellen);
            this.GroupBoxVisualisierung.Controls.Add(CbxFehlerGrafischDarstellen);
            this.GroupBoxVisualisierung.Controls.Add(CbxWarnungenGrafischDarstellen);
            this.GroupBoxVisualisierung.Controls.Add(CbxVirtuelleBauteileDarstellen);
            this.GroupBoxVisualisierung.Controls.Add(CbxNutenDarstellen);
            this.GroupBoxVisualisierung.Controls.Add(CbxKorpusverbinderDarstellen);
            this.GroupBoxVisualisierung.Dock = DockStyle.Top;
            this.GroupBoxVisualisierung.Location = new Point(3, 3);
            this.GroupBoxVisualisierung.Name = "groupBox_Visualisierung";
            this.GroupBoxVisualisierung.Size = new Size(299, 170);
            this.GroupBoxVisualisierung.TabIndex = 0;
            this.GroupBoxVisualisierung.TabStop = false;
            this.GroupBoxVisualisierung.Text = "Visualisierung ";
            this.CbxKonturfräsenDarstellen.AutoSize = true;
            this.CbxKonturfräsenDarstellen.Checked = true;
            this.CbxKonturfräsenDarstellen.CheckState = CheckState.Checked;
            this.CbxKonturfräsenDarstellen.Location = new Point(15, 74);
            this.CbxKonturfräsenDarstellen.Name = "cbx_KonturfräsenDarstellen";
            this.CbxKonturfräsenDarstellen.Size = new Size(134, 17);
            this.CbxKonturfräsenDarstellen.TabIndex = 5;
            this.CbxKonturfräsenDarstellen.Text = "Konturfräsen darstellen";
            this.CbxKonturfräsenDarstellen.UseVisualStyleBackColor = true;
            this.CbxKonturfräsenDarstellen.CheckedChanged += this.CbxKonturfräsenDarstellen_OnCheckedChanged;
            this.CbxFehlerGrafischDarstellen.AutoSize = true;
            this.CbxFehlerGrafischDarstellen.Checked = true;
            this.CbxFehlerGrafischDarstellen.CheckState = CheckState.Checked;
            this.CbxFehlerGrafischDarstellen.Location = new Point(15, 143);
            this.CbxFehlerGrafischDarstellen.Name = "cbx_FehlerGrafischDarstellen";
            this.CbxFehlerGrafischDarstellen.Size = new Size(143, 17);
            this.CbxFehlerGrafischDarstellen.TabIndex = 4;
            this.CbxFehlerGrafischDarstellen.Text = "Fehler grafisch darstellen";
            this.CbxFehlerGrafischDarstellen.UseVisualStyleBackColor = true;
            this.CbxFehlerGrafischDarstellen.CheckedChanged += this.CbxFehlerGrafischDarstellen_OnCheckedChanged;
            this.CbxWarnungenGrafischDarstellen.AutoSize = true;
            this.CbxWarnungenGrafischDarstellen.Checked = true;
            this.CbxWarnungenGrafischDarstellen.CheckState = CheckState.Checked;
            this.CbxWarnungenGrafischDarstellen.Location = new Point(15, 120);
            this.CbxWarnungenGrafischDarstellen.Name = "cbx_WarnungenGrafischDarstellen";
            this.CbxWarnungenGrafischDarstellen.Size = new Size(170, 17);
            this.CbxWarnungenGrafischDarstellen.TabIndex = 3;
            this.CbxWarnungenGrafischDarstellen.Text = "Warnungen grafisch darstellen";
            this.CbxWarnungenGrafischDarstellen.UseVisualStyleBackColor = true;
            this.CbxWarnungenGrafischDarstellen.CheckedChanged += this.CbxWarnungenGrafischDarstellen_OnCheckedChanged;
            this.CbxVirtuelleBauteileDarstellen.AutoSize = true;
            this.CbxVirtuelleBauteileDarstellen.Checked = true;
            this.CbxVirtuelleBauteileDarstellen.CheckState = CheckState.Checked;
            this.CbxVirtuelleBauteileDarstellen.Location = new Point(15, 97);
            this.CbxVirtuelleBauteileDarstellen.Name = "cbx_VirtuelleBauteileDarstellen";
            this.CbxVirtuelleBauteileDarstellen.Size = new Size(152, 17);
            this.CbxVirtuelleBauteileDarstellen.TabIndex = 2;
            this.CbxVirtuelleBauteileDarstellen.Text = "Virtuelle Bauteile darstellen";
            this.CbxVirtuelleBauteileDarstellen.UseVisualStyleBackColor = true;
            this.CbxVirtuelleBauteileDarstellen.CheckedChanged += this.CbxVirtuelleBauteileDarstellen_OnCheckedChanged;
            this.CbxNutenDarstellen.AutoSize = true;
            this.CbxNutenDarstellen.Checked = true;
            this.CbxNutenDarstellen.CheckState = CheckState.Checked;
            this.CbxNutenDarstellen.Location = new Point(15, 51);
            this.CbxNutenDarstellen.Name = "cbx_NutenDarstellen";
            this.CbxNutenDarstellen.Size = new Size(103, 17);
            this.CbxNutenDarstellen.TabIndex = 1;
            this.CbxNutenDarstellen.Text = "Nuten darstellen";
            this.CbxNutenDarstellen.UseVisualStyleBackColor = true;
            this.CbxNutenDarstellen.CheckedChanged += this.CbxNutenDarstellen_OnCheckedChanged;
            this.CbxKorpusverbinderDarstellen.AutoSize = true;
            this.CbxKorpusverbinderDarstellen.Checked = true;
            this.CbxKorpusverbinderDarstellen.CheckState = CheckState.Checked;
            this.CbxKorpusverbinderDarstellen.Location = new Point(15, 28);
            this.CbxKorpusverbinderDarstellen.Name = "cbx_KorpusverbinderDarstellen";
            this.CbxKorpusverbinderDarstellen.Size = new Size(151, 17);
            this.CbxKorpusverbinderDarstellen.TabIndex = 0;
            this.CbxKorpusverbinderDarstellen.Text = "Korpusverbinder darstellen";
            this.CbxKorpusverbinderDarstellen.UseVisualStyleBackColor = true;
            this.CbxKorpusverbinderDarstellen.CheckedChanged += this.CbxKorpusverbinderDarstellen_OnCheckedChanged;
            this.TabControlSystemeinstellungen.Controls.Add(TabPageDarstellung);
            this.TabControlSystemeinstellungen.Controls.Add(TabPageLogIstVorhanden);
            this.TabControlSystemeinstellungen.Controls.Add(TabPageInfo);
            this.TabControlSystemeinstellungen.Dock = DockStyle.Fill;
            this.TabControlSystemeinstellungen.Location = new Point(0, 0);
            this.TabControlSystemeinstellungen.Name = "tabControl1";
            this.TabControlSystemeinstellungen.SelectedIndex = 0;
            this.TabControlSystemeinstellungen.Size = new Size(313, 276);
            this.TabControlSystemeinstellungen.TabIndex = 0;
            this.TabPageInfo.BackColor = SystemColors.GradientInactiveCaption;
            this.TabPageInfo.Controls.Add(GroupBoxInfo);
            this.TabPageInfo.Location = new Point(4, 22);
            this.TabPageInfo.Name = "tabPage3";
            this.TabPageInfo.Padding = new Padding(3);
            this.TabPageInfo.Size = new Size(281, 239);
            this.TabPageInfo.TabIndex = 2;
            this.TabPageInfo.Text = "Info";
            this.GroupBoxInfo.Controls.Add(BtnWberZeigenSieauf);
            this.GroupBoxInfo.Controls.Add(LblInfoText);
            this.GroupBoxInfo.Dock = DockStyle.Fill;
            this.GroupBoxInfo.Location = new Point(3, 3);
            this.GroupBoxInfo.Name = "groupBox2";
            this.GroupBoxInfo.Size = new Size(275, 233);
            this.GroupBoxInfo.TabIndex = 0;
            this.GroupBoxInfo.TabStop = false;
            this.GroupBoxInfo.Text = "Info über Gekko3D";
            this.BtnWberZeigenSieauf.FlatStyle = FlatStyle.System;
            this.BtnWberZeigenSieauf.Location = new Point(52, 147);
            this.BtnWberZeigenSieauf.Name = "btn_wwwQuavirenDe";
            this.BtnWberZeigenSieauf.Size = new Size(183, 23);
            this.BtnWberZeigenSieauf.TabIndex = 1;
            this.BtnWberZeigenSieauf.Text = "www.quaviren.example";
            this.BtnWberZeigenSieauf.UseVisualStyleBackColor = true;
            this.BtnWberZeigenSieauf.Click += this.BtnWeräKlickOMir;
            this.LblInfoText.AutoSize = true;
            this.LblInfoText.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LblInfoText.Location = new Point(49, 62);
            this.LblInfoText.Name = "label1";
            this.LblInfoText.Size = new Size(186, 60);
            this.LblInfoText.TabIndex = 0;
            this.LblInfoText.Text = "Quaviren - Gekko3D\r\nVersion 1.0.3.3 (SR3)\r\n© Tischlerei Max Quaviren\r\nAlle Rechte vorbehalten.";
            this.openFileDialogBenutzerdatenEinlesen.DefaultExt = "Gekko3D_Benutzer";
            this.openFileDialogBenutzerdatenEinlesen.Filter = "Benutzer|*.Gekko3D_Benutzer";
            this.openFileDialogBenutzerdatenEinlesen.Title = "Benutzerdaten einlesen";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.GradientInactiveCaption;
            base.ClientSize = new Size(313, 276);
            base.Controls.Add(TabControlSystemeinstellungen);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "ProgrammEinstellungenAnzeige";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.TabPageLogIstVorhanden.ResumeLayout(false);
            this.GroupBoxHandelsPartnerErkennung.ResumeLayout(false);
            this.GroupBoxHandelsPartnerErkennung.PerformLayout();
            this.TabPageDarstellung.ResumeLayout(false);
            this.GroupBoxWillkommenFenster.ResumeLayout(false);
            this.GroupBoxWillkommenFenster.PerformLayout();
            this.GroupBoxVisualisierung.ResumeLayout(false);
            this.GroupBoxVisualisierung.PerformLayout();
            this.TabControlSystemeinstellungen.ResumeLayout(false);
            this.TabPageInfo.ResumeLayout(false);
            this.GroupBoxInfo.ResumeLayout(false);
            this.GroupBoxInfo.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each display handler copies Checked into the same static flag the constructor read for
        /// that box, so the pairings here and there must stay matched.
        /// </summary>
        private void CbxKorpusverbinderDarstellen_OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            Piece.IsSelectionEnabled = checkBox.Checked;
        }

        private void CbxNutenDarstellen_OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            Unit.EnabledByDefault = checkBox.Checked;
        }

        private void CbxVirtuelleBauteileDarstellen_OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            VirtualMaterials.Initialized = checkBox.Checked;
        }

        private void CbxWarnungenGrafischDarstellen_OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            PartRuleChecker.ChecksEnabled = checkBox.Checked;
        }

        private void CbxFehlerGrafischDarstellen_OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            PartRuleChecker.StrictChecksEnabled = checkBox.Checked;
        }

        private void CbxKonturfräsenDarstellen_OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            CabinetPart.DefaultVisible = checkBox.Checked;
        }

        /// <summary>
        /// Refreshes the registration boxes only after a confirmed, existing file imports
        /// successfully; cancel or failure leaves them unchanged.
        /// </summary>
        private void BtnHandelsPartnerAusEinerFileEinlesen_OnClick(object sender, EventArgs e)
        {
            if (this.openFileDialogBenutzerdatenEinlesen.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(this.openFileDialogBenutzerdatenEinlesen.FileName) && ImportUserData(this.openFileDialogBenutzerdatenEinlesen.FileName))
                {
                    this.RegistrierungAnzeigen();
                }
            }
        }

        /// <summary>
        /// A failed checksum rejects the file before it is opened as XML. The success message
        /// appears before parsing, so a later parse error shows a second message and returns false.
        /// </summary>
        public static bool ImportUserData(string path)
        {
            if (!XmlChecksum.VerifyChecksum(path))
            {
                MessageBox.Show("Die Benutzerdaten stimmen nicht,\nBenutzer Daten können nicht eingelesen werden", "Gekko3D");
                return false;
            }
            MessageBox.Show("Ihre Benutzerdaten wurden erfolgreich eingelesen", "Gekko3D");
            XmlReader xmlReader = null;
            try
            {
                xmlReader = XmlReader.Create(path);
                while (xmlReader.Read())
                {
                    XmlNodeType nodeType = xmlReader.NodeType;
                    // Only a KundenDaten element directly under the root starts the inner scan,
                    // which runs until the reader climbs above depth 2.
                    if (nodeType == XmlNodeType.Element && xmlReader.Depth == 1 && xmlReader.Name == "KundenDaten")
                    {
                        while (xmlReader.Read())
                        {
                            if (xmlReader.Depth < 2)
                            {
                                break;
                            }
                            // Each read moves the reader past the consumed element, so the
                            // following checks see the next node. Firma is read as text, the
                            // numbers as inner markup.
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Firma")
                                HandelsPartnerName = xmlReader.ReadElementContentAsString();
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Kundennummer")
                                KundenNummer = xmlReader.ReadInnerXml();
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Partnernummer")
                                PartnerNummer = xmlReader.ReadInnerXml();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Values read before the failure stay in the static fields.
                MessageBox.Show("Fehler beim einlesen der Benutzerdaten.xml\n" + ex.Message);
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
                return false;
            }
            xmlReader.Close();
            return true;
        }

        /// <summary>
        /// Saving on every toggle persists the choice without closing the dialog.
        /// </summary>
        private void CbxWillkommenFensterImmerBeimStartAnzeigen_OnCheckedChanged(object sender, EventArgs e)
        {
            if (this.CbxWillkommenFensterAnzeigen.Checked)
            {
                AppSettings.ShowWelcome = true;
            }
            else
            {
                AppSettings.ShowWelcome = false;
            }
            AppSettings.Save();
        }

        /// <summary>
        /// Show is modeless, so each click opens another OrderForm owned by
        /// CtrlPanel.GetAktCtrlPanel.
        /// </summary>
        private void BtnWillkommenFensterÖffnen_OnClick(object sender, EventArgs e)
        {
            OrderForm orderForm = new OrderForm();
            orderForm.Show(CtrlPanel.GetAktCtrlPanel);
        }

        private void BtnWeräKlickOMir(object sender, EventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("http://www.quaviren.example");
            Process.Start(startInfo);
        }
    }
}
