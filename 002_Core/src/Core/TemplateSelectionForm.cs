/*
 * Two unrelated parts sit here: a cabinet zone that splits its space into two independently chosen
 * sub-zones, and a dialog for choosing an article template. Fach_in_Fach keeps two
 * pulldown-selected sub-zones. ArtikelWerteBerechnen rebuilds its value lists from its own
 * settings followed by each sub-zone's values, and KonstruktionBerechnen derives the inner space
 * from the surrounding panels before passing the same panels on to both sub-zones.
 * TemplateSelectionForm lists the descriptions of ProjectController.Project.ExcludedArticles, and
 * a committed combo choice writes ProjectController.SelectedTemplate. Both continue buttons import
 * an XML project from SpeicherOrt, rename its first article, close the main form and open that
 * article in ArticleConfigurator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.SymbolStore;
using graficInterface;

namespace Core
{
    static partial class CabinetZones
    {
        #region ArtikelZosen

        #region FachInFach
        private partial class Fach_in_Fach : IArtikelZone
        {
            #region implements IArtikelZone

            /// <summary>
            /// Prefixing each setting and pulldown key with Gruppe keeps the keys of zones in
            /// different groups apart. Both pulldowns start at ZonenItem.ArtikelZone_Leer and offer
            /// the entries of Zones.
            /// </summary>
            public Fach_in_Fach(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                this.Name = "Fach in Fach";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;
                ZonenTyp = ZoneKind.Standard;

                aw_ÜS_Fachausstattung1 = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);
                aw_PD_ArtikelZone1 = new PulldownControl(Gruppe + "ArtikelZoneF1", "Fachausstattung", "", "ArtikelZone", Zones, ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_1", true);

                aw_ÜS_Fachausstattung2 = new SettingItem("Fachausstattung", Gruppe + "#Fach_2", true);
                aw_PD_ArtikelZone2 = new PulldownControl(Gruppe + "ArtikelZoneF2", "Fachausstattung", "", "ArtikelZone", Zones, ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_2", true);


                // Both lists must exist before the call below, because ArtikelWerteBerechnen
                // clears them first and would otherwise throw NullReferenceException.
                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
            }


            /// <summary>
            /// Stores the dimensions and rebuilds both lists in a fixed order: heading and pulldown
            /// of slot 1, then the values of sub-zone 1, then the same for slot 2. A sub-zone is
            /// recreated only when it is null or its Name differs from the pulldown's current
            /// value, so an unchanged selection keeps the existing sub-zone and its state. If
            /// CreateZone yields null, only the heading and pulldown of that slot are listed.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                WerteListe.Clear();
                VorlageWerteListe.Clear();
                #region konstruktionsWerte sichern
                // These copies are shared by both slots, so each sub-zone is given the full
                // height, width and depth of this zone.
                float HöheZone1 = Höhe;
                float BreiteZone1 = Breite;
                float TiefeZone1 = Tiefe;
                #endregion

                WerteListe.Add((IValueEntry)(aw_ÜS_Fachausstattung1));
                WerteListe.Add((IValueEntry)(aw_PD_ArtikelZone1));
                // Example: if the pulldown switches from value A to value B, Name "A" != "B" and a
                // fresh sub-zone is created; if it still reads A, the old one is reused and only
                // resized.
                if (ArtikelZone1 == null || ArtikelZone1.Name != aw_PD_ArtikelZone1.CurrentValue) { ArtikelZone1 = CreateZone(aw_PD_ArtikelZone1.CurrentValue, aw_PD_ArtikelZone1.Unit, HöheZone1, BreiteZone1, TiefeZone1); }
                if (ArtikelZone1 != null)
                {
                    ArtikelZone1.Höhe = HöheZone1;
                    ArtikelZone1.Breite = BreiteZone1;
                    ArtikelZone1.Tiefe = TiefeZone1;
                    ArtikelZone1.ArtikelWerteBerechnen(HöheZone1, BreiteZone1, TiefeZone1);
                    WerteListe.AddRange(ArtikelZone1.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone1.VorlageWerteListe);
                }


                WerteListe.Add((IValueEntry)(aw_ÜS_Fachausstattung2));
                WerteListe.Add((IValueEntry)(aw_PD_ArtikelZone2));
                // Slot 2 is sized with the Zone1 copies, the same full dimensions as slot 1 and
                // not a share of them.
                if (ArtikelZone2 == null || ArtikelZone2.Name != aw_PD_ArtikelZone2.CurrentValue) { ArtikelZone2 = CreateZone(aw_PD_ArtikelZone2.CurrentValue, aw_PD_ArtikelZone2.Unit, HöheZone1, BreiteZone1, TiefeZone1); }
                if (ArtikelZone2 != null)
                {
                    ArtikelZone2.Höhe = HöheZone1;
                    ArtikelZone2.Breite = BreiteZone1;
                    ArtikelZone2.Tiefe = TiefeZone1;
                    ArtikelZone2.ArtikelWerteBerechnen(HöheZone1, BreiteZone1, TiefeZone1);
                    WerteListe.AddRange(ArtikelZone2.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone2.VorlageWerteListe);
                }
            }

            /// <summary>
            /// Derives the clear inner space from the surrounding panels. Only BtOben[0] serves as
            /// the top panel; any other array length leaves TLo null, and the resulting exception
            /// at the height calculation is caught below.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                #region Konstruktionsteile definieren
                try
                {
                    Panel3 TL = BtLinks;

                    Panel3 TLo = null;
                    if (BtOben.Length == 1) { TLo = BtOben[0]; }
                    if (BtOben.Length == 2)
                    {
                        TLo = BtOben[0];
                    }

                    Panel3 TR = BtRechts;

                    Panel3 TU = BtUnten;

                    Panel3 TV = BtVorne;

                    Panel3 TH = BtHinten;
                    #endregion Konstruktionsteile definieren
                    #region Teile positionieren

                    // Inner corner: X at the left panel's position, Y just behind the front panel,
                    // Z on top of the bottom panel.
                    Vector3 Wury1ab;
                    Wury1ab = new Vector3(TL.PositionX, TV.PositionY + TV.Thickness, TU.PositionZ + TU.Thickness);
                    #region Wurzel

                    // Example: top panel at Z 800 and bottom panel at Z 0 with thickness 19 give
                    // Höhe = 800 - 0 - 19 = 781.
                    Höhe = TLo.PositionZ - TU.PositionZ - TU.Thickness;
                    // Example: right panel at X 600 with thickness 19 and left panel at X 0 give
                    // Breite = 600 - 19 - 0 = 581.
                    Breite = TR.PositionX - TR.Thickness - TL.PositionX;
                    Tiefe = TH.PositionY - TV.PositionY - TV.Thickness;

                    // The static Last values are overwritten only when this zone belongs to the
                    // group stored in ArticleConfigurator.GroupKey.
                    if (Gruppe == ArticleConfigurator.GroupKey)
                    {
                        ArticleConfigurator.LastPosition = Wury1ab;
                        ArticleConfigurator.LastWidth = Breite;
                        ArticleConfigurator.LastDepth = Tiefe;
                        ArticleConfigurator.LastHeight = Höhe;
                    }

                    #endregion

                    #endregion Teile positionieren

                    #region ArtikelZonen konstruieren
                    // Both sub-zones receive the original, unmodified panels, not panels bounded
                    // by this zone.
                    if (ArtikelZone1 != null){ ArtikelZone1.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, BtVorne, BtHinten); }
                    if (ArtikelZone2 != null) { ArtikelZone2.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, BtVorne, BtHinten); }
                    #endregion ArtikelZonen konstruieren
                }
                catch (Exception e)
                {
                    // Instead of propagating, any failure is recorded as a PartInfo segment on the
                    // left panel's board, carrying the message and this zone's current dimensions.
                    IPlacementItem a = BtLinks.Board;
                    a.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message, new Vector3(0, 0, 0), this.Höhe, this.Breite, this.Tiefe, a.Description));
                }
            }

            #endregion
        }
        #endregion

        #endregion

    }

    public class TemplateSelectionForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Label label2;
        private Button btn_NeueVorlageErstellen;
        private Button btn_VorlageBearbeiten;
        private Button btn_VorlageNichtZuweisen;
        private ComboBox cbx_VorlagenAuswahl;
        private Label label1;
        private Button btn_VorlageZuweisen;
        private GroupBox groupBox2;
        /// <summary>
        /// Closed before the configurator opens when a continue button succeeds; it may be null,
        /// which skips closing.
        /// </summary>
        private Form hauptForm;
        /// <summary>
        /// Path of the XML project that both continue buttons import.
        /// </summary>
        private string SpeicherOrt;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateSelectionForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_NeueVorlageErstellen = new System.Windows.Forms.Button();
            this.btn_VorlageBearbeiten = new System.Windows.Forms.Button();
            this.btn_VorlageZuweisen = new System.Windows.Forms.Button();
            this.cbx_VorlagenAuswahl = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_VorlageNichtZuweisen = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btn_NeueVorlageErstellen);
            this.groupBox1.Controls.Add(this.btn_VorlageBearbeiten);
            this.groupBox1.Controls.Add(this.btn_VorlageZuweisen);
            this.groupBox1.Controls.Add(this.cbx_VorlagenAuswahl);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(276, 277);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "mit Vorlage weiter";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Artikelvorlage";
            // 
            // btn_NeueVorlageErstellen
            // 
            this.btn_NeueVorlageErstellen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_NeueVorlageErstellen.Location = new System.Drawing.Point(7, 113);
            this.btn_NeueVorlageErstellen.Name = "btn_NeueVorlageErstellen";
            this.btn_NeueVorlageErstellen.Size = new System.Drawing.Size(127, 23);
            this.btn_NeueVorlageErstellen.TabIndex = 3;
            this.btn_NeueVorlageErstellen.Text = "Neue Vorlage erstellen";
            this.btn_NeueVorlageErstellen.UseVisualStyleBackColor = true;
            this.btn_NeueVorlageErstellen.Click += new System.EventHandler(this.btn_NeueVorlageErstellen_Click);
            // 
            // btn_VorlageBearbeiten
            // 
            this.btn_VorlageBearbeiten.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_VorlageBearbeiten.Location = new System.Drawing.Point(140, 113);
            this.btn_VorlageBearbeiten.Name = "btn_VorlageBearbeiten";
            this.btn_VorlageBearbeiten.Size = new System.Drawing.Size(114, 23);
            this.btn_VorlageBearbeiten.TabIndex = 2;
            this.btn_VorlageBearbeiten.Text = "Vorlage bearbeiten";
            this.btn_VorlageBearbeiten.UseVisualStyleBackColor = true;
            this.btn_VorlageBearbeiten.Click += new System.EventHandler(this.btn_VorlageBearbeiten_Click);
            // 
            // btn_VorlageZuweisen
            // 
            this.btn_VorlageZuweisen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_VorlageZuweisen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_VorlageZuweisen.Location = new System.Drawing.Point(6, 142);
            this.btn_VorlageZuweisen.Name = "btn_VorlageZuweisen";
            this.btn_VorlageZuweisen.Size = new System.Drawing.Size(248, 35);
            this.btn_VorlageZuweisen.TabIndex = 5;
            this.btn_VorlageZuweisen.Text = "Mit Vorlage weiter";
            this.btn_VorlageZuweisen.UseVisualStyleBackColor = true;
            this.btn_VorlageZuweisen.Click += new System.EventHandler(this.btn_VorlageZuweisen_Click);
            // 
            // cbx_VorlagenAuswahl
            // 
            this.cbx_VorlagenAuswahl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbx_VorlagenAuswahl.FormattingEnabled = true;
            this.cbx_VorlagenAuswahl.Location = new System.Drawing.Point(7, 86);
            this.cbx_VorlagenAuswahl.Name = "cbx_VorlagenAuswahl";
            this.cbx_VorlagenAuswahl.Size = new System.Drawing.Size(247, 21);
            this.cbx_VorlagenAuswahl.TabIndex = 1;
            this.cbx_VorlagenAuswahl.SelectionChangeCommitted += new System.EventHandler(this.TemplateSelectionChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(7, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mit einer Vorlage können Sie dem Artikel \r\nautomatisch Material und Beschläge zuw" +
    "eisen.";
            // 
            // btn_VorlageNichtZuweisen
            // 
            this.btn_VorlageNichtZuweisen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_VorlageNichtZuweisen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_VorlageNichtZuweisen.Location = new System.Drawing.Point(7, 27);
            this.btn_VorlageNichtZuweisen.Name = "btn_OhneVorlageWeiter";
            this.btn_VorlageNichtZuweisen.Size = new System.Drawing.Size(247, 35);
            this.btn_VorlageNichtZuweisen.TabIndex = 6;
            this.btn_VorlageNichtZuweisen.Text = "Ohne Vorlage weiter";
            this.btn_VorlageNichtZuweisen.UseVisualStyleBackColor = true;
            this.btn_VorlageNichtZuweisen.Click += new System.EventHandler(this.btn_VorlageNichtZuweisen_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_VorlageNichtZuweisen);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(5, 206);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(276, 76);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ohne Vorlage weiter";
            // 
            // TemplateSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(286, 287);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArtikelExplorerVorlagenMenue";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vorlage zuweisen";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// The combo is filled in the same order as ExcludedArticles, so combo indices match list
		/// indices. When SelectedTemplate is null or not in the list, IndexOf returns -1 and no
		/// entry is selected.
		/// </summary>
		public TemplateSelectionForm(string SpeicherOrt, Form hauptForm)
        {
            this.hauptForm = hauptForm;
            this.SpeicherOrt = SpeicherOrt;
            InitializeComponent();
            cbx_VorlagenAuswahl.Items.Clear();
            foreach (IPlacementItem vorlage in ProjectController.Project.ExcludedArticles)
            {
                cbx_VorlagenAuswahl.Items.Add(vorlage.Description);
            }
            cbx_VorlagenAuswahl.SelectedIndex = ProjectController.Project.ExcludedArticles.IndexOf(ProjectController.SelectedTemplate);
        }

        /// <summary>
        /// TopMost is dropped so the modal configurator is not hidden behind this form. After it
        /// closes, the combo is refilled because a template may have been added.
        /// </summary>
        private void btn_NeueVorlageErstellen_Click(object sender, EventArgs e)
        {
            this.TopMost = false;
            new ArticleConfigurator(new ArticleTemplate(), false).ShowDialog();
            cbx_VorlagenAuswahl.Items.Clear();
            foreach (IPlacementItem vorlage in ProjectController.Project.ExcludedArticles)
            {
                cbx_VorlagenAuswahl.Items.Add(vorlage.Description);
            }
            cbx_VorlagenAuswahl.SelectedIndex = ProjectController.Project.ExcludedArticles.IndexOf(ProjectController.SelectedTemplate);
        }

        /// <summary>
        /// Opens the selected template for editing with the flag true. Without a selection, the
        /// message depends on whether any template exists.
        /// </summary>
        private void btn_VorlageBearbeiten_Click(object sender, EventArgs e)
        {
            if (ProjectController.SelectedTemplate != null)
            {
                TopMost = false;
                new ArticleConfigurator(ProjectController.SelectedTemplate, true).ShowDialog();
            }
            else
            {
                if (ProjectController.Project.ExcludedArticles.Count == 0)
                {
                    MessageBox.Show("Es wurde noch keine Vorlage erstellt!\n- klicken Sie auf [neue Vorlage erstellen]", "BeldeLin", System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Es wurde noch keine Vorlage ausgewählt!\n- wählen Sie eine Vorlage aus der Artikelvorlageliste aus.", "BeldeLin", System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// All SearchOptions checks are switched off before importing. If the import fails, the
        /// form simply closes. Only the two missing-template messages return and leave the form
        /// open.
        /// </summary>
        private void btn_VorlageZuweisen_Click(object sender, EventArgs e)
        {
            ProjectSettings Vorlage = new ProjectSettings();
            SearchOptions datei = new SearchOptions();
            datei.CheckBack = false;
            datei.CheckFront = false;
            datei.CheckSide = false;
            datei.CheckBottom = false;
            datei.CheckTop = false;

            if (XmlProjectImporter.ImportXmlProject(Vorlage, SpeicherOrt, datei))
            {
                if (ProjectController.SelectedTemplate == null)
                {
                    if (ProjectController.Project.ExcludedArticles.Count == 0)
                    {
                        MessageBox.Show("Es wurde noch keine Vorlage erstellt!\n- klicken Sie auf [neue Vorlage erstellen],\n- oder klicken Sie auf [Ohne Vorlage weiter].", "BeldeLin", System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Es wurde noch keine Vorlage ausgewählt!\n- wählen Sie eine Vorlage aus der Artikelvorlageliste aus,\n- oder klicken Sie auf [Ohne Vorlage weiter].", "BeldeLin", System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    if (Vorlage != null)
                    {
                        if (Vorlage.Articles.Count > 0)
                        {
                            #region Von der Vorlage eine Kopie erzeugen
                            // The first imported article is prepared in this order before it is
                            // given a description unique among existing names.
                            ArticleTemplate.RestoreSelections(Vorlage.Articles[0]);
                            Vorlage.Articles[0].Initialize();
                            Vorlage.Articles[0].Finish();
                            Vorlage.Articles[0].Description = UniqueNameGenerator.MakeUniqueName(Vorlage.Articles[0].Description);

                            // The main form is closed before the configurator is shown, and this
                            // form closes afterwards at the end of the method.
                            if (this.hauptForm!=null) { this.hauptForm.Close(); }
                            this.TopMost = false;
                            new ArticleConfigurator(Vorlage.Articles[0], false).ShowDialog();
                            #endregion
                        }
                    }
                }
            }
            this.Close();
        }

        /// <summary>
        /// Opens the imported article while SelectedTemplate is temporarily null, then restores the
        /// previous selection after the dialog returns. The cast passes a null selection, but a
        /// selection that is not an ArticleTemplate throws InvalidCastException.
        /// </summary>
        private void btn_VorlageNichtZuweisen_Click(object sender, EventArgs e)
        {
            ProjectSettings Vorlage = new ProjectSettings();
            SearchOptions datei = new SearchOptions();
            datei.CheckBack = false;
            datei.CheckFront = false;
            datei.CheckSide = false;
            datei.CheckBottom = false;
            datei.CheckTop = false;

            if (XmlProjectImporter.ImportXmlProject(Vorlage, SpeicherOrt, datei))
            {
                if (Vorlage != null)
                {
                    if (Vorlage.Articles.Count > 0)
                    {
                        ArticleTemplate Art = (ArticleTemplate)ProjectController.SelectedTemplate;
                        ProjectController.SelectedTemplate = null;

                        // Only a unique description is assigned here; unlike the template path,
                        // the article is not restored, initialised or finished.
                        Vorlage.Articles[0].Description = UniqueNameGenerator.MakeUniqueName(Vorlage.Articles[0].Description);

                        if (this.hauptForm!=null) { this.hauptForm.Close(); }
                        this.TopMost = false;
                        new ArticleConfigurator(Vorlage.Articles[0], false).ShowDialog();
                        ProjectController.SelectedTemplate = Art;
                    }
                }
            }
            this.Close();
        }

        /// <summary>
        /// SelectionChangeCommitted fires on user commits, not when the constructor sets
        /// SelectedIndex. The index maps straight into ExcludedArticles because the combo was
        /// filled in that order.
        /// </summary>
        public void TemplateSelectionChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            ProjectController.SelectedTemplate = ProjectController.Project.ExcludedArticles[combo.SelectedIndex];
        }
    }
}
