/*
 * Dialog for swapping materials that are no longer available. Each entry in
 * MaterialConversionManager.Entries gets one row per thickness it is flagged for: a label plus a
 * combo box filled from the MaterialDefaults list that matches the entry's group and that
 * thickness. A suggested replacement from ResolveCatalogCode is preselected where one exists.
 * Every row is recorded in umstellungen, so OK can write each combo box's text back through
 * SetCode without rebuilding the mapping.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Materialumstellung beim Laden: für jedes nicht mehr lieferbare Material aus <c>MaterialConversionManager.Entries</c>
    /// und jede seiner Stärken wird ein Ersatz aus der Auswahlliste der Materialgruppe gewählt.
    /// OK schreibt die Auswahl mit <c>MaterialConversion.SetCode</c> zurück.
    /// </summary>
    public class MaterialTypeForm : Form
    {
        /// <summary> eine Zeile: Material, Stärke und die Auswahl des Ersatzes </summary>
        private class Umstellung
        {
            /// <summary>
            /// Binds a row's combo box to its entry and thickness so OK knows where the choice
            /// belongs.
            /// </summary>
            public MaterialConversion Eintrag;
            public MaterialTypes.MaterialThickness Stärke;
            public ComboBox Auswahl;
        }

        private List<Umstellung> umstellungen = new List<Umstellung>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.Panel panelUmstellung;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// InitializeComponent must run first, because the rows are added to panelUmstellung. The
        /// font is scaled before the rows are built so the new labels and combo boxes, which set no
        /// font of their own, take the scaled font from the form.
        /// </summary>
        public MaterialTypeForm()
        {
            InitializeComponent();
            if (ProjectController.DpiScaled)
            {
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * ProjectController.DpiScale);
            }
            ZeilenEinfügen();
        }

        private void ZeilenEinfügen()
        {
            // The order of this array sets the order of the rows within each entry.
            MaterialTypes.MaterialThickness[] stärken = new MaterialTypes.MaterialThickness[] {
                MaterialTypes.MaterialThickness.D10, MaterialTypes.MaterialThickness.D15, MaterialTypes.MaterialThickness.D20,
                MaterialTypes.MaterialThickness.D30, MaterialTypes.MaterialThickness.D40,
                MaterialTypes.MaterialThickness.DAP600, MaterialTypes.MaterialThickness.DAP900 };
            // Each row advances y by 27 px. An entry flagged for D15 and D20 gets rows at y 6 and
            // 33, and the next row starts at 60.
            int y = 6;
            foreach (MaterialConversion eintrag in MaterialConversionManager.Entries.Values)
            {
                foreach (MaterialTypes.MaterialThickness stärke in stärken)
                {
                    // Thicknesses not flagged on the entry produce no row.
                    if (!HatStärke(eintrag, stärke))
                    {
                        continue;
                    }
                    Label name = new Label();
                    name.AutoSize = true;
                    name.Location = new System.Drawing.Point(3, y + 3);
                    // A D20 entry, for example, is labelled with its material name followed by "
                    // (19 mm)".
                    name.Text = eintrag.MaterialName + " (" + StärkeText(stärke) + ")";

                    ComboBox auswahl = new ComboBox();
                    auswahl.DropDownStyle = ComboBoxStyle.DropDownList;
                    auswahl.FormattingEnabled = true;
                    auswahl.Location = new System.Drawing.Point(290, y);
                    auswahl.Size = new System.Drawing.Size(300, 21);
                    auswahl.Items.AddRange(Auswahlliste(eintrag.Group, stärke));
                    // Ersatz vorschlagen, wenn es einen gibt
                    string ersatz = MaterialConversionManager.ResolveCatalogCode(eintrag.MaterialName, stärke);
                    // An empty string means there is no suggestion and leaves the box unselected.
                    // A suggestion missing from the list gives IndexOf -1, which also leaves
                    // nothing selected.
                    if (ersatz != "")
                    {
                        auswahl.SelectedIndex = auswahl.Items.IndexOf(ersatz);
                    }

                    panelUmstellung.Controls.Add(name);
                    panelUmstellung.Controls.Add(auswahl);
                    umstellungen.Add(new Umstellung() { Eintrag = eintrag, Stärke = stärke, Auswahl = auswahl });
                    y += 27;
                }
            }
        }

        /// <summary>
        /// Maps each thickness to the entry's matching flag. Any value outside the seven listed
        /// counts as not present.
        /// </summary>
        private static bool HatStärke(MaterialConversion eintrag, MaterialTypes.MaterialThickness stärke)
        {
            switch (stärke)
            {
                case MaterialTypes.MaterialThickness.D10: return eintrag.Dim10;
                case MaterialTypes.MaterialThickness.D15: return eintrag.Dim15;
                case MaterialTypes.MaterialThickness.D20: return eintrag.Dim20;
                case MaterialTypes.MaterialThickness.D30: return eintrag.Dim30;
                case MaterialTypes.MaterialThickness.D40: return eintrag.Dim40;
                case MaterialTypes.MaterialThickness.DAP600: return eintrag.DimAp600;
                case MaterialTypes.MaterialThickness.DAP900: return eintrag.DimAp900;
                default: return false;
            }
        }

        /// <summary>
        /// The default branch covers DAP900 and any other value.
        /// </summary>
        private static string StärkeText(MaterialTypes.MaterialThickness stärke)
        {
            switch (stärke)
            {
                case MaterialTypes.MaterialThickness.D10: return "8-10 mm";
                case MaterialTypes.MaterialThickness.D15: return "16 mm";
                case MaterialTypes.MaterialThickness.D20: return "19 mm";
                case MaterialTypes.MaterialThickness.D30: return "25-30 mm";
                case MaterialTypes.MaterialThickness.D40: return "38-40 mm";
                case MaterialTypes.MaterialThickness.DAP600: return "Arbeitsplatte 600 mm";
                default: return "Arbeitsplatte 900 mm";
            }
        }

        /// <summary> Auswahlliste der Platten der Materialgruppe in der Stärke (die Kantendekore sind dieselben Codes) </summary>
        private static string[] Auswahlliste(MaterialTypes.MatGruppe gruppe, MaterialTypes.MaterialThickness stärke)
        {
            // The worktop thicknesses are checked before the group, so they always get a worktop
            // list whatever the entry's group is.
            if (stärke == MaterialTypes.MaterialThickness.DAP600)
                return MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil600.itemList;
            if (stärke == MaterialTypes.MaterialThickness.DAP900)
                return MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil900.itemList;
            switch (gruppe)
            {
                // In each group's inner switch, the default branch covers D40 and any thickness
                // not listed before it.
                case MaterialTypes.MatGruppe.SpanFurniertRoh:
                    switch (stärke)
                    {
                        case MaterialTypes.MaterialThickness.D10: return MaterialDefaults.Platten_SpanFuRoh_8er.itemList;
                        case MaterialTypes.MaterialThickness.D15: return MaterialDefaults.Platten_SpanFuRoh_16er.itemList;
                        case MaterialTypes.MaterialThickness.D20: return MaterialDefaults.Platten_SpanFuRoh_19er.itemList;
                        case MaterialTypes.MaterialThickness.D30: return MaterialDefaults.Platten_SpanFuRoh_30er.itemList;
                        default: return MaterialDefaults.Platten_SpanFuRoh_40er.itemList;
                    }
                case MaterialTypes.MatGruppe.MDF:
                    switch (stärke)
                    {
                        case MaterialTypes.MaterialThickness.D10: return MaterialDefaults.Platten_MDF_8er.itemList;
                        case MaterialTypes.MaterialThickness.D15: return MaterialDefaults.Platten_MDF_16er.itemList;
                        case MaterialTypes.MaterialThickness.D20: return MaterialDefaults.Platten_MDF_19er.itemList;
                        case MaterialTypes.MaterialThickness.D30: return MaterialDefaults.Platten_MDF_30er.itemList;
                        default: return MaterialDefaults.Platten_MDF_40er.itemList;
                    }
                case MaterialTypes.MatGruppe.Sondermaterial:
                    switch (stärke)
                    {
                        case MaterialTypes.MaterialThickness.D10: return MaterialDefaults.Platten_Sondermaterial_08er.itemList;
                        case MaterialTypes.MaterialThickness.D15: return MaterialDefaults.Platten_Sondermaterial_16er.itemList;
                        case MaterialTypes.MaterialThickness.D20: return MaterialDefaults.Platten_Sondermaterial_19er.itemList;
                        case MaterialTypes.MaterialThickness.D30: return MaterialDefaults.Platten_Sondermaterial_30er.itemList;
                        default: return MaterialDefaults.Platten_Sondermaterial_40er.itemList;
                    }
                // The worktop groups return their worktop list for every thickness.
                case MaterialTypes.MatGruppe.AP600:
                    return MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil600.itemList;
                case MaterialTypes.MatGruppe.AP900:
                    return MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil900.itemList;
                // Any group not named above falls through to the DBMS lists.
                default: // Pfleiderer
                    switch (stärke)
                    {
                        case MaterialTypes.MaterialThickness.D10: return MaterialDefaults.Platten_DBMS_8er.itemList;
                        case MaterialTypes.MaterialThickness.D15: return MaterialDefaults.Platten_DBMS_16er.itemList;
                        case MaterialTypes.MaterialThickness.D20: return MaterialDefaults.Platten_DBMS_19er.itemList;
                        case MaterialTypes.MaterialThickness.D30: return MaterialDefaults.Platten_DBMS_30er.itemList;
                        default: return MaterialDefaults.Platten_DBMS_40er.itemList;
                    }
            }
        }

        private void btnOKClick(object sender, System.EventArgs e)
        {
            foreach (Umstellung umstellung in umstellungen)
            {
                // An unselected drop-down list has empty Text, and that empty string is passed to
                // SetCode unchanged.
                umstellung.Eintrag.SetCode(umstellung.Stärke, umstellung.Auswahl.Text);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel is anchored on all sides and scrolls, so long lists stay reachable and the
        /// panel grows with the window. Without a control box, the form closes only through OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHinweis = new System.Windows.Forms.Label();
            this.panelUmstellung = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lblHinweis
            //
            this.lblHinweis.Location = new System.Drawing.Point(12, 9);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(600, 30);
            this.lblHinweis.TabIndex = 0;
            this.lblHinweis.Text = "Folgende Materialien gibt es in diesen Stärken nicht mehr.\nBitte wählen Sie jeweils ein Ersatzmaterial aus.";
            //
            //panelUmstellung
            //
            this.panelUmstellung.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelUmstellung.AutoScroll = true;
            this.panelUmstellung.Location = new System.Drawing.Point(12, 42);
            this.panelUmstellung.Name = "panelUmstellung";
            this.panelUmstellung.Size = new System.Drawing.Size(610, 350);
            this.panelUmstellung.TabIndex = 1;
            //
            //btnOK
            //
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(547, 401);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(btnOKClick);
            //
            //MaterialUmstellung
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(634, 436);
            this.ControlBox = false;
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.panelUmstellung);
            this.Controls.Add(this.btnOK);
            this.Name = "MaterialUmstellung";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gekko3D - Materialumstellung";
            this.ResumeLayout(false);
        }
    }
}
