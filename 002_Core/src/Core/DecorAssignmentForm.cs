/*
 * Dialog in which the user assigns a new decor to each unknown plate and edge decor. The label and
 * combo box of each PlateEntry and EdgeSelector are moved into a scrolling panel, one row per
 * entry. OK copies the text shown in each combo box back onto its entry. The dialog has no control
 * box, so it closes only through OK, which the form's AcceptButton also triggers on Enter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Zuweisung neuer Dekore für die unbekannten Platten- und Kantendekore einer alten Projektdatei.
    /// Je Eintrag eine Zeile (Label + Auswahlliste von PlateEntry bzw. EdgeSelector),
    /// OK schreibt die Auswahl nach <c>PlateEntry.Material</c> bzw. <c>EdgeSelector.Comment</c>.
    /// </summary>
    public class DecorAssignmentForm : Form
    {
        /// <summary>
        /// The entries are owned by the caller. The dialog only positions their controls and writes
        /// back Material and Comment.
        /// </summary>
        private Dictionary<string, PlateEntry> platten;
        private Dictionary<string, EdgeSelector> kanten;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.Panel panelZuweisung;
        private System.Windows.Forms.Button btnOK;

        public DecorAssignmentForm(Dictionary<string, PlateEntry> platten, Dictionary<string, EdgeSelector> kanten)
        {
            this.platten = platten;
            this.kanten = kanten;
            InitializeComponent();
            // The font is scaled here, before the rows are built, so the bold headings derived
            // from this.Font already use the scaled size.
            if (ProjectController.DpiScaled)
            {
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * ProjectController.DpiScale);
            }
            ZeilenEinfügen();
        }

        /// <summary> je Platte und Kante eine Zeile: alter Dekorname links, Auswahl des neuen Dekors rechts </summary>
        private void ZeilenEinfügen()
        {
            // Layout is manual: a heading takes 22 px and a row 27 px. With two plates and one
            // edge: heading at 6, rows at 28 and 55, edge heading at 82, edge row at 104.
            int y = 6;
            // A group with no entries gets neither a heading nor rows.
            if (platten.Count > 0)
            {
                y = ÜberschriftEinfügen("Platten (alter Dekor - Stärke)", y);
                foreach (PlateEntry platte in platten.Values)
                {
                    y = ZeileEinfügen(platte.NameLabel, platte.PlateList, y);
                }
            }
            if (kanten.Count > 0)
            {
                y = ÜberschriftEinfügen("Kanten (alter Dekor)", y);
                foreach (EdgeSelector kante in kanten.Values)
                {
                    y = ZeileEinfügen(kante.NameLabel, kante.EdgeList, y);
                }
            }
        }

        private int ÜberschriftEinfügen(string text, int y)
        {
            Label überschrift = new Label();
            überschrift.AutoSize = true;
            überschrift.Font = new Font(this.Font, FontStyle.Bold);
            überschrift.Location = new System.Drawing.Point(3, y);
            überschrift.Text = text;
            panelZuweisung.Controls.Add(überschrift);
            return y + 22;
        }

        private int ZeileEinfügen(Label name, ComboBox auswahl, int y)
        {
            // The label sits 3 px lower than its combo box so their text lines up.
            name.Location = new System.Drawing.Point(3, y + 3);
            auswahl.Location = new System.Drawing.Point(290, y);
            panelZuweisung.Controls.Add(name);
            panelZuweisung.Controls.Add(auswahl);
            return y + 27;
        }

        private void btnOKClick(object sender, System.EventArgs e)
        {
            foreach (PlateEntry platte in platten.Values)
            {
                // For a drop-down list, Text is the selected item, or empty if nothing was chosen.
                platte.Material = platte.PlateList.Text;
            }
            foreach (EdgeSelector kante in kanten.Values)
            {
                kante.Comment = kante.EdgeList.Text;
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

        private void InitializeComponent()
        {
            this.lblHinweis = new System.Windows.Forms.Label();
            this.panelZuweisung = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lblHinweis
            //
            this.lblHinweis.Location = new System.Drawing.Point(12, 9);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(600, 30);
            this.lblHinweis.TabIndex = 0;
            this.lblHinweis.Text = "Die Datei enthält Dekore, die es nicht mehr gibt.\nBitte weisen Sie jedem alten Dekor ein neues Dekor zu.";
            //
            //panelZuweisung
            //
            this.panelZuweisung.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelZuweisung.AutoScroll = true;
            this.panelZuweisung.Location = new System.Drawing.Point(12, 42);
            this.panelZuweisung.Name = "panelZuweisung";
            this.panelZuweisung.Size = new System.Drawing.Size(610, 350);
            this.panelZuweisung.TabIndex = 1;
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
            //DekorZuweisung
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(634, 436);
            this.ControlBox = false;
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.panelZuweisung);
            this.Controls.Add(this.btnOK);
            this.MinimizeBox = false;
            this.Name = "DekorZuweisung";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gekko3D - Dekorzuweisung";
            this.ResumeLayout(false);
        }
    }
}
