/*
 * A Windows Forms dialog where the user picks which parts of the current project to export, a
 * target folder, an output format and a detail level, and then hands the checked parts to
 * ExportQueue. The constructor loads AppSettings and fills the controls from those settings and
 * from the project's parts, in the same order as the parts. The Export click writes the choices
 * back, saves the settings, maps checked rows to parts by index and starts the export for the
 * chosen format. The detail combo writes its index into the settings on every change, and that
 * value is saved only when Export runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core.Properties;
using System.IO;

namespace Core
{
    public class ExportForm : Form
    {
        /// <summary>
        /// Scale factor for the font, set once in the constructor. It is 1 when no DPI scaling is
        /// active; with a factor of 1.5, an 8pt font becomes 12pt.
        /// </summary>
        float factor;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBoxDatei;
        private TextBox textBoxSpeicherOrt;
        private Label labelSpeicherOrt;
        private ComboBox comboBoxExportFormat;
        private Label labelExportFormat;
        private CheckBox checkBoxVorhandeneDateienUeberschreiben;
        private Button buttonSpeicherOrtWählen;
        private PictureBox pictureBoxTop;
        private CheckBox checkBoxAnsichtTop;
        private GroupBox groupBoxJpgAnsichten;
        private PictureBox pictureBoxBottom;
        private CheckBox checkBoxAnsichtBottom;
        private Button buttonExport;
        private PictureBox pictureBoxAnsichtISO1;
        private PictureBox pictureBoxISO2;
        private PictureBox pictureBoxISO3;
        private PictureBox pictureBoxISO4;
        private CheckBox checkBoxAnsichtISO4;
        private CheckBox checkBoxAnsichtISO3;
        private CheckBox checkBoxAnsichtISO2;
        private CheckBox checkBoxAnsichtISO1;
        private PictureBox pictureBoxFront;
        private PictureBox pictureBoxRear;
        private PictureBox pictureBoxLeft;
        private CheckBox checkBoxAnsichtRear;
        private CheckBox checkBoxAnsichtFront;
        private PictureBox pictureBoxRight;
        private CheckBox checkBoxAnsichtLeft;
        private CheckBox checkBoxAnsichtRight;
        private GroupBox groupBoxArtikel;
        private Button buttonAlleArtikelAuswählen;
        private CheckedListBox checkedListBoxArtikelListe;
        private FolderBrowserDialog folderBrowserDialog1;
        private ComboBox comboBoxexportdetails;
        private Label labelExportdetails;


        #region Constructor & Destructor
        public ExportForm()
        {


            // Settings must be loaded first, because every step below reads from them.
            AppSettings.Load();
            // Controls must exist before any of the code below sets their values.
            InitializeComponent();


            if (ProjectController.DpiScaled)
            {
                this.factor = ProjectController.DpiScale;
                this.Font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size * factor);
            }
            else
            {
                this.factor = 1;
            }


            textBoxSpeicherOrt.Text = AppSettings.StorageLocation;
            checkBoxVorhandeneDateienUeberschreiben.Checked = AppSettings.OverwriteFiles;
            // If the stored folder has been deleted or moved, the desktop is used instead.
            if (!Directory.Exists(textBoxSpeicherOrt.Text))
            {
                textBoxSpeicherOrt.Text = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }

            // Any stored value other than "VRML2" selects the SketchUp entry. Item 0 and item 1
            // follow the order set in InitializeComponent.
            if (AppSettings.ExportFormat == "VRML2")
            {
                comboBoxExportFormat.SelectedItem = comboBoxExportFormat.Items[1];
            }
            else
            {
                comboBoxExportFormat.SelectedItem = comboBoxExportFormat.Items[0];
            }


            // RecentIndex is used directly as an item index, so it must be 0 or 1. This assignment
            // also raises SelectedIndexChanged, which writes the same index back.
            comboBoxexportdetails.SelectedItem = comboBoxexportdetails.Items[AppSettings.RecentIndex];


            // Row i of the list must stay Parts[i], because the Export click relies on that
            // mapping. Only the part that is the current SelectedArticle (the same reference)
            // starts checked.
            foreach (IPlacementItem part in ProjectController.CurrentProject.Parts)
            {
                if (ProjectController.SelectedArticle == part)
                {
                    checkedListBoxArtikelListe.Items.Add(part.Description, true);
                }
                else
                {
                    checkedListBoxArtikelListe.Items.Add(part.Description, false);
                }
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Events

        private void buttonExport_Click(object sender, EventArgs e)
        {

            // The format is decided by comparing the selected item with item 0 by reference.
            if (comboBoxExportFormat.SelectedItem == comboBoxExportFormat.Items[0])
            {
                AppSettings.ExportFormat = "SketchUp";
            }
            else
            {
                AppSettings.ExportFormat = "VRML2";
            }

            AppSettings.StorageLocation = textBoxSpeicherOrt.Text;
            AppSettings.OverwriteFiles = checkBoxVorhandeneDateienUeberschreiben.Checked;
            AppSettings.Save();


            //Collect all checked articles of the list box and export them
            List<IPlacementItem> parts_list = new List<IPlacementItem>();
            List<object> cListItem = new List<object>();
            foreach (object c in checkedListBoxArtikelListe.Items)
            {
                cListItem.Add(c);
            }
            // A row maps to Parts[i] by position. Rows beyond the current part count, and null
            // parts, are skipped. For example, with 3 rows and only 2 parts, row 2 is ignored.
            for (int i = 0; i < cListItem.Count; i++)
            {
                if ((ProjectController.CurrentProject.Parts.Count >= i + 1)
                    && (ProjectController.CurrentProject.Parts[i] != null)
                    && checkedListBoxArtikelListe.GetItemChecked(i))
                {
                    parts_list.Add(ProjectController.CurrentProject.Parts[i]);
                }
            }



			// Index 0 starts a .skp export and index 1 starts a .wrl export. With no selection
			// (-1), nothing is exported, but the form still closes.
			if (this.comboBoxExportFormat.SelectedIndex == 0)
			{
				ExportQueue.StartSkpExport( parts_list );
			}

			if (this.comboBoxExportFormat.SelectedIndex == 1)
			{
				ExportQueue.StartWrlExport( parts_list );
			}

            this.Close();
        }

        private void buttonSpeicherOrtWählen_Click(object sender, EventArgs e)
        {
            // The browser opens at the saved location, not at the text box value. The text box is
            // read-only, so this dialog is the only way to change the folder.
            folderBrowserDialog1.SelectedPath = AppSettings.StorageLocation;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            // A cancelled dialog leaves the current folder unchanged.
            if (result == DialogResult.OK)
            {
                textBoxSpeicherOrt.Text = folderBrowserDialog1.SelectedPath;
            }
        }


        private void buttonAlleArtikelAuswählen_Click(object sender, EventArgs e)
        {
            List<object> cListItem = new List<object>();
            foreach (object c in checkedListBoxArtikelListe.Items)
            {
                cListItem.Add(c);
            }
            // Every row is checked; rows that are already checked stay checked.
            for (int i = 0; i < cListItem.Count; i++)
            {
                checkedListBoxArtikelListe.SetItemChecked(i, true);
            }
        }

        private void comboBoxExportFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both formats give the same height and keep the views group hidden.
            if (comboBoxExportFormat.SelectedIndex == 0)
            {
                this.Height = 477;
                groupBoxJpgAnsichten.Visible = false;
            }
            else
            {
                this.Height = 477;
                groupBoxJpgAnsichten.Visible = false;
            }
        }


        #endregion

        private void comboBoxexportdetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            var box = (ComboBox)sender;
            // The value is kept only in memory until AppSettings.Save runs in the Export click.
            AppSettings.RecentIndex = box.SelectedIndex;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this method fixes the item order of both combo boxes, and the rest of
        /// the form relies on their indices 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.groupBoxDatei = new System.Windows.Forms.GroupBox();
            this.comboBoxexportdetails = new System.Windows.Forms.ComboBox();
            this.labelExportdetails = new System.Windows.Forms.Label();
            this.comboBoxExportFormat = new System.Windows.Forms.ComboBox();
            this.labelExportFormat = new System.Windows.Forms.Label();
            this.checkBoxVorhandeneDateienUeberschreiben = new System.Windows.Forms.CheckBox();
            this.buttonSpeicherOrtWählen = new System.Windows.Forms.Button();
            this.textBoxSpeicherOrt = new System.Windows.Forms.TextBox();
            this.labelSpeicherOrt = new System.Windows.Forms.Label();
            this.checkBoxAnsichtTop = new System.Windows.Forms.CheckBox();
            this.groupBoxJpgAnsichten = new System.Windows.Forms.GroupBox();
            this.checkBoxAnsichtLeft = new System.Windows.Forms.CheckBox();
            this.checkBoxAnsichtRight = new System.Windows.Forms.CheckBox();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.checkBoxAnsichtRear = new System.Windows.Forms.CheckBox();
            this.checkBoxAnsichtFront = new System.Windows.Forms.CheckBox();
            this.pictureBoxRear = new System.Windows.Forms.PictureBox();
            this.pictureBoxFront = new System.Windows.Forms.PictureBox();
            this.checkBoxAnsichtISO4 = new System.Windows.Forms.CheckBox();
            this.checkBoxAnsichtISO3 = new System.Windows.Forms.CheckBox();
            this.checkBoxAnsichtISO2 = new System.Windows.Forms.CheckBox();
            this.checkBoxAnsichtISO1 = new System.Windows.Forms.CheckBox();
            this.pictureBoxISO4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxISO3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxISO2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxAnsichtISO1 = new System.Windows.Forms.PictureBox();
            this.checkBoxAnsichtBottom = new System.Windows.Forms.CheckBox();
            this.pictureBoxBottom = new System.Windows.Forms.PictureBox();
            this.pictureBoxTop = new System.Windows.Forms.PictureBox();
            this.buttonExport = new System.Windows.Forms.Button();
            this.groupBoxArtikel = new System.Windows.Forms.GroupBox();
            this.buttonAlleArtikelAuswählen = new System.Windows.Forms.Button();
            this.checkedListBoxArtikelListe = new System.Windows.Forms.CheckedListBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxDatei.SuspendLayout();
            this.groupBoxJpgAnsichten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxISO4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxISO3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxISO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnsichtISO1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).BeginInit();
            this.groupBoxArtikel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDatei
            // 
            this.groupBoxDatei.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDatei.Controls.Add(this.comboBoxexportdetails);
            this.groupBoxDatei.Controls.Add(this.labelExportdetails);
            this.groupBoxDatei.Controls.Add(this.comboBoxExportFormat);
            this.groupBoxDatei.Controls.Add(this.labelExportFormat);
            this.groupBoxDatei.Controls.Add(this.checkBoxVorhandeneDateienUeberschreiben);
            this.groupBoxDatei.Controls.Add(this.buttonSpeicherOrtWählen);
            this.groupBoxDatei.Controls.Add(this.textBoxSpeicherOrt);
            this.groupBoxDatei.Controls.Add(this.labelSpeicherOrt);
            this.groupBoxDatei.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDatei.Name = "groupBoxDatei";
            this.groupBoxDatei.Size = new System.Drawing.Size(392, 128);
            this.groupBoxDatei.TabIndex = 0;
            this.groupBoxDatei.TabStop = false;
            this.groupBoxDatei.Text = "Datei";
            // 
            // comboBoxexportdetails
            // 
            this.comboBoxexportdetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxexportdetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxexportdetails.FormattingEnabled = true;
            this.comboBoxexportdetails.Items.AddRange(new object[] {
            "schneller Export - ohne Korpusverbinder / Bohrungen",
            "langsamer Export - mit allen Details"});
            this.comboBoxexportdetails.Location = new System.Drawing.Point(78, 96);
            this.comboBoxexportdetails.Name = "cbx_Exportdetails";
            this.comboBoxexportdetails.Size = new System.Drawing.Size(279, 21);
            this.comboBoxexportdetails.TabIndex = 6;
            this.comboBoxexportdetails.SelectedIndexChanged += new System.EventHandler(this.comboBoxexportdetails_SelectedIndexChanged);
            // 
            // labelExportdetails
            // 
            this.labelExportdetails.AutoSize = true;
            this.labelExportdetails.Location = new System.Drawing.Point(6, 99);
            this.labelExportdetails.Name = "lbl_Exportdetails";
            this.labelExportdetails.Size = new System.Drawing.Size(39, 13);
            this.labelExportdetails.TabIndex = 7;
            this.labelExportdetails.Text = "Details";
            // 
            // comboBoxExportFormat
            // 
            this.comboBoxExportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxExportFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxExportFormat.FormattingEnabled = true;
            this.comboBoxExportFormat.Items.AddRange(new object[] {
            "SketchUp - Model (*.skp)",
            "VRML 2.0 - Model (*.wrl)"});
            this.comboBoxExportFormat.Location = new System.Drawing.Point(78, 67);
            this.comboBoxExportFormat.Name = "cbxExportFormat";
            this.comboBoxExportFormat.Size = new System.Drawing.Size(279, 21);
            this.comboBoxExportFormat.TabIndex = 3;
            this.comboBoxExportFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxExportFormat_SelectedIndexChanged);
            // 
            // labelExportFormat
            // 
            this.labelExportFormat.AutoSize = true;
            this.labelExportFormat.Location = new System.Drawing.Point(6, 70);
            this.labelExportFormat.Name = "lblExportFormat";
            this.labelExportFormat.Size = new System.Drawing.Size(66, 13);
            this.labelExportFormat.TabIndex = 5;
            this.labelExportFormat.Text = "Exportformat";
            // 
            // checkBoxVorhandeneDateienUeberschreiben
            // 
            this.checkBoxVorhandeneDateienUeberschreiben.AutoSize = true;
            this.checkBoxVorhandeneDateienUeberschreiben.Checked = true;
            this.checkBoxVorhandeneDateienUeberschreiben.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVorhandeneDateienUeberschreiben.Location = new System.Drawing.Point(78, 44);
            this.checkBoxVorhandeneDateienUeberschreiben.Name = "ckbVorhandeneDateienUeberschreiben";
            this.checkBoxVorhandeneDateienUeberschreiben.Size = new System.Drawing.Size(194, 17);
            this.checkBoxVorhandeneDateienUeberschreiben.TabIndex = 2;
            this.checkBoxVorhandeneDateienUeberschreiben.Text = "Vorhandene Dateien überschreiben";
            this.checkBoxVorhandeneDateienUeberschreiben.UseVisualStyleBackColor = true;
            // 
            // buttonSpeicherOrtWählen
            // 
            this.buttonSpeicherOrtWählen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSpeicherOrtWählen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSpeicherOrtWählen.Location = new System.Drawing.Point(363, 16);
            this.buttonSpeicherOrtWählen.Name = "btnSpeicherOrtWählen";
            this.buttonSpeicherOrtWählen.Size = new System.Drawing.Size(23, 23);
            this.buttonSpeicherOrtWählen.TabIndex = 2;
            this.buttonSpeicherOrtWählen.Text = "...";
            this.buttonSpeicherOrtWählen.UseVisualStyleBackColor = true;
            this.buttonSpeicherOrtWählen.Click += new System.EventHandler(this.buttonSpeicherOrtWählen_Click);
            // 
            // textBoxSpeicherOrt
            // 
            this.textBoxSpeicherOrt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSpeicherOrt.Location = new System.Drawing.Point(78, 18);
            this.textBoxSpeicherOrt.Name = "txbSpeicherOrt";
            this.textBoxSpeicherOrt.ReadOnly = true;
            this.textBoxSpeicherOrt.Size = new System.Drawing.Size(279, 20);
            this.textBoxSpeicherOrt.TabIndex = 0;
            // 
            // labelSpeicherOrt
            // 
            this.labelSpeicherOrt.AutoSize = true;
            this.labelSpeicherOrt.Location = new System.Drawing.Point(6, 21);
            this.labelSpeicherOrt.Name = "lblSpeicherOrt";
            this.labelSpeicherOrt.Size = new System.Drawing.Size(61, 13);
            this.labelSpeicherOrt.TabIndex = 0;
            this.labelSpeicherOrt.Text = "Speicherort";
            // 
            // checkBoxAnsichtTop
            // 
            this.checkBoxAnsichtTop.AutoSize = true;
            this.checkBoxAnsichtTop.Location = new System.Drawing.Point(186, 107);
            this.checkBoxAnsichtTop.Name = "ckbAnsichtTop";
            this.checkBoxAnsichtTop.Size = new System.Drawing.Size(52, 17);
            this.checkBoxAnsichtTop.TabIndex = 6;
            this.checkBoxAnsichtTop.Text = "Oben";
            this.checkBoxAnsichtTop.UseVisualStyleBackColor = true;
            // 
            // groupBoxJpgAnsichten
            // 
            this.groupBoxJpgAnsichten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtLeft);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtRight);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxRight);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxLeft);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtRear);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtFront);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxRear);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxFront);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtISO4);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtISO3);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtISO2);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtISO1);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxISO4);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxISO3);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxISO2);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxAnsichtISO1);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtBottom);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxBottom);
            this.groupBoxJpgAnsichten.Controls.Add(this.pictureBoxTop);
            this.groupBoxJpgAnsichten.Controls.Add(this.checkBoxAnsichtTop);
            this.groupBoxJpgAnsichten.Location = new System.Drawing.Point(12, 415);
            this.groupBoxJpgAnsichten.Name = "groupBoxJpgAnsichten";
            this.groupBoxJpgAnsichten.Size = new System.Drawing.Size(391, 183);
            this.groupBoxJpgAnsichten.TabIndex = 3;
            this.groupBoxJpgAnsichten.TabStop = false;
            this.groupBoxJpgAnsichten.Text = "Export - Ansichten";
            // 
            // checkBoxAnsichtLeft
            // 
            this.checkBoxAnsichtLeft.AutoSize = true;
            this.checkBoxAnsichtLeft.Location = new System.Drawing.Point(327, 31);
            this.checkBoxAnsichtLeft.Name = "ckbAnsichtLeft";
            this.checkBoxAnsichtLeft.Size = new System.Drawing.Size(51, 17);
            this.checkBoxAnsichtLeft.TabIndex = 8;
            this.checkBoxAnsichtLeft.Text = "Links";
            this.checkBoxAnsichtLeft.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnsichtRight
            // 
            this.checkBoxAnsichtRight.AutoSize = true;
            this.checkBoxAnsichtRight.Location = new System.Drawing.Point(326, 69);
            this.checkBoxAnsichtRight.Name = "ckbAnsichtRight";
            this.checkBoxAnsichtRight.Size = new System.Drawing.Size(60, 17);
            this.checkBoxAnsichtRight.TabIndex = 9;
            this.checkBoxAnsichtRight.Text = "Rechts";
            this.checkBoxAnsichtRight.UseVisualStyleBackColor = true;
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = Resources2.RightIcon;
            this.pictureBoxRight.Location = new System.Drawing.Point(288, 62);
            this.pictureBoxRight.Name = "picBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxRight.TabIndex = 18;
            this.pictureBoxRight.TabStop = false;
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = Resources2.LeftIcon;
            this.pictureBoxLeft.Location = new System.Drawing.Point(288, 24);
            this.pictureBoxLeft.Name = "picBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxLeft.TabIndex = 17;
            this.pictureBoxLeft.TabStop = false;
            // 
            // checkBoxAnsichtRear
            // 
            this.checkBoxAnsichtRear.AutoSize = true;
            this.checkBoxAnsichtRear.Location = new System.Drawing.Point(186, 69);
            this.checkBoxAnsichtRear.Name = "ckbAnsichtRear";
            this.checkBoxAnsichtRear.Size = new System.Drawing.Size(57, 17);
            this.checkBoxAnsichtRear.TabIndex = 5;
            this.checkBoxAnsichtRear.Text = "Hinten";
            this.checkBoxAnsichtRear.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnsichtFront
            // 
            this.checkBoxAnsichtFront.AutoSize = true;
            this.checkBoxAnsichtFront.Location = new System.Drawing.Point(186, 31);
            this.checkBoxAnsichtFront.Name = "ckbAnsichtFront";
            this.checkBoxAnsichtFront.Size = new System.Drawing.Size(54, 17);
            this.checkBoxAnsichtFront.TabIndex = 4;
            this.checkBoxAnsichtFront.Text = "Vorne";
            this.checkBoxAnsichtFront.UseVisualStyleBackColor = true;
            // 
            // pictureBoxRear
            // 
            this.pictureBoxRear.Image = Resources2.RearIcon;
            this.pictureBoxRear.Location = new System.Drawing.Point(148, 62);
            this.pictureBoxRear.Name = "picBoxRear";
            this.pictureBoxRear.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxRear.TabIndex = 14;
            this.pictureBoxRear.TabStop = false;
            // 
            // pictureBoxFront
            // 
            this.pictureBoxFront.Image = Resources2.FrontIcon;
            this.pictureBoxFront.Location = new System.Drawing.Point(148, 24);
            this.pictureBoxFront.Name = "picBoxFront";
            this.pictureBoxFront.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxFront.TabIndex = 13;
            this.pictureBoxFront.TabStop = false;
            // 
            // checkBoxAnsichtISO4
            // 
            this.checkBoxAnsichtISO4.AutoSize = true;
            this.checkBoxAnsichtISO4.Location = new System.Drawing.Point(46, 145);
            this.checkBoxAnsichtISO4.Name = "ckbAnsichtISO4";
            this.checkBoxAnsichtISO4.Size = new System.Drawing.Size(87, 17);
            this.checkBoxAnsichtISO4.TabIndex = 3;
            this.checkBoxAnsichtISO4.Text = "Hinten/Links";
            this.checkBoxAnsichtISO4.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnsichtISO3
            // 
            this.checkBoxAnsichtISO3.AutoSize = true;
            this.checkBoxAnsichtISO3.Location = new System.Drawing.Point(46, 107);
            this.checkBoxAnsichtISO3.Name = "ckbAnsichtISO3";
            this.checkBoxAnsichtISO3.Size = new System.Drawing.Size(96, 17);
            this.checkBoxAnsichtISO3.TabIndex = 2;
            this.checkBoxAnsichtISO3.Text = "Hinten/Rechts";
            this.checkBoxAnsichtISO3.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnsichtISO2
            // 
            this.checkBoxAnsichtISO2.AutoSize = true;
            this.checkBoxAnsichtISO2.Location = new System.Drawing.Point(46, 69);
            this.checkBoxAnsichtISO2.Name = "ckbAnsichtISO2";
            this.checkBoxAnsichtISO2.Size = new System.Drawing.Size(93, 17);
            this.checkBoxAnsichtISO2.TabIndex = 1;
            this.checkBoxAnsichtISO2.Text = "Vorne/Rechts";
            this.checkBoxAnsichtISO2.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnsichtISO1
            // 
            this.checkBoxAnsichtISO1.AutoSize = true;
            this.checkBoxAnsichtISO1.Checked = true;
            this.checkBoxAnsichtISO1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAnsichtISO1.Location = new System.Drawing.Point(46, 31);
            this.checkBoxAnsichtISO1.Name = "ckbAnsichtISO1";
            this.checkBoxAnsichtISO1.Size = new System.Drawing.Size(84, 17);
            this.checkBoxAnsichtISO1.TabIndex = 0;
            this.checkBoxAnsichtISO1.Text = "Vorne/Links";
            this.checkBoxAnsichtISO1.UseVisualStyleBackColor = true;
            // 
            // pictureBoxISO4
            // 
            this.pictureBoxISO4.Image = Resources2.Iso4Image;
            this.pictureBoxISO4.Location = new System.Drawing.Point(8, 138);
            this.pictureBoxISO4.Name = "picBoxISO4";
            this.pictureBoxISO4.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxISO4.TabIndex = 8;
            this.pictureBoxISO4.TabStop = false;
            // 
            // pictureBoxISO3
            // 
            this.pictureBoxISO3.Image = Resources2.Iso3Image;
            this.pictureBoxISO3.Location = new System.Drawing.Point(8, 100);
            this.pictureBoxISO3.Name = "picBoxISO3";
            this.pictureBoxISO3.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxISO3.TabIndex = 7;
            this.pictureBoxISO3.TabStop = false;
            // 
            // pictureBoxISO2
            // 
            this.pictureBoxISO2.Image = Resources2.Iso2Image;
            this.pictureBoxISO2.Location = new System.Drawing.Point(8, 62);
            this.pictureBoxISO2.Name = "picBoxISO2";
            this.pictureBoxISO2.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxISO2.TabIndex = 6;
            this.pictureBoxISO2.TabStop = false;
            // 
            // pictureBoxAnsichtISO1
            // 
            this.pictureBoxAnsichtISO1.Image = Resources2.Iso1Image;
            this.pictureBoxAnsichtISO1.Location = new System.Drawing.Point(8, 24);
            this.pictureBoxAnsichtISO1.Name = "picBoxAnsichtISO1";
            this.pictureBoxAnsichtISO1.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxAnsichtISO1.TabIndex = 5;
            this.pictureBoxAnsichtISO1.TabStop = false;
            // 
            // checkBoxAnsichtBottom
            // 
            this.checkBoxAnsichtBottom.AutoSize = true;
            this.checkBoxAnsichtBottom.Location = new System.Drawing.Point(186, 145);
            this.checkBoxAnsichtBottom.Name = "ckbAnsichtBottom";
            this.checkBoxAnsichtBottom.Size = new System.Drawing.Size(55, 17);
            this.checkBoxAnsichtBottom.TabIndex = 7;
            this.checkBoxAnsichtBottom.Text = "Unten";
            this.checkBoxAnsichtBottom.UseVisualStyleBackColor = true;
            // 
            // pictureBoxBottom
            // 
            this.pictureBoxBottom.Image = Resources2.BottomIcon;
            this.pictureBoxBottom.Location = new System.Drawing.Point(148, 138);
            this.pictureBoxBottom.Name = "picBoxBottom";
            this.pictureBoxBottom.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxBottom.TabIndex = 3;
            this.pictureBoxBottom.TabStop = false;
            // 
            // pictureBoxTop
            // 
            this.pictureBoxTop.Image = Resources2.TopIcon;
            this.pictureBoxTop.Location = new System.Drawing.Point(148, 100);
            this.pictureBoxTop.Name = "picBoxTop";
            this.pictureBoxTop.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxTop.TabIndex = 1;
            this.pictureBoxTop.TabStop = false;
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonExport.Location = new System.Drawing.Point(301, 604);
            this.buttonExport.Name = "btnExport";
            this.buttonExport.Size = new System.Drawing.Size(103, 23);
            this.buttonExport.TabIndex = 0;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // groupBoxArtikel
            // 
            this.groupBoxArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxArtikel.Controls.Add(this.buttonAlleArtikelAuswählen);
            this.groupBoxArtikel.Controls.Add(this.checkedListBoxArtikelListe);
            this.groupBoxArtikel.Location = new System.Drawing.Point(13, 146);
            this.groupBoxArtikel.Name = "groupBoxArtikel";
            this.groupBoxArtikel.Size = new System.Drawing.Size(391, 260);
            this.groupBoxArtikel.TabIndex = 5;
            this.groupBoxArtikel.TabStop = false;
            this.groupBoxArtikel.Text = "Artikel";
            // 
            // buttonAlleArtikelAuswählen
            // 
            this.buttonAlleArtikelAuswählen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAlleArtikelAuswählen.Location = new System.Drawing.Point(288, 230);
            this.buttonAlleArtikelAuswählen.Name = "btnAlleArtikelAuswählen";
            this.buttonAlleArtikelAuswählen.Size = new System.Drawing.Size(90, 23);
            this.buttonAlleArtikelAuswählen.TabIndex = 1;
            this.buttonAlleArtikelAuswählen.Text = "Alle auswählen";
            this.buttonAlleArtikelAuswählen.UseVisualStyleBackColor = true;
            this.buttonAlleArtikelAuswählen.Click += new System.EventHandler(this.buttonAlleArtikelAuswählen_Click);
            // 
            // checkedListBoxArtikelListe
            // 
            this.checkedListBoxArtikelListe.CheckOnClick = true;
            this.checkedListBoxArtikelListe.FormattingEnabled = true;
            this.checkedListBoxArtikelListe.Location = new System.Drawing.Point(8, 25);
            this.checkedListBoxArtikelListe.Name = "checkedListBoxArtikelListe";
            this.checkedListBoxArtikelListe.Size = new System.Drawing.Size(377, 199);
            this.checkedListBoxArtikelListe.TabIndex = 0;
            // 
            // ExportForm
            // 
            this.AcceptButton = this.buttonExport;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(416, 639);
            this.Controls.Add(this.groupBoxArtikel);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.groupBoxJpgAnsichten);
            this.Controls.Add(this.groupBoxDatei);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportFenster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gekko3D - Export";
            this.TopMost = true;
            this.groupBoxDatei.ResumeLayout(false);
            this.groupBoxDatei.PerformLayout();
            this.groupBoxJpgAnsichten.ResumeLayout(false);
            this.groupBoxJpgAnsichten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxISO4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxISO3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxISO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnsichtISO1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).EndInit();
            this.groupBoxArtikel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
