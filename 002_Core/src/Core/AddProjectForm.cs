/*
 * Dialog that mirrors five flags of a caller's SearchOptions in checkboxes. The constructor copies
 * the flags in, OK writes them back and closes with DialogResult.OK, and any other way of closing
 * sets OverlapAllowed = true on the same instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Wird eine Datei zu einem nicht leeren Projekt geladen, wird hier abgefragt, welche Projektdaten aus der Datei übernommen werden.
    /// Die Artikel werden immer hinzugefügt. Abbrechen setzt <c>OverlapAllowed</c>, dann wird nicht geladen.
    /// </summary>
    public class AddProjectForm : Form
    {
        /// <summary>
        /// Shared with the caller, so every change below lands in the caller's object.
        /// </summary>
        private SearchOptions ladeOptionen;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.CheckBox cbxKommission;
        private System.Windows.Forms.CheckBox cbxAngebotsadresse;
        private System.Windows.Forms.CheckBox cbxLieferbedingung;
        private System.Windows.Forms.CheckBox cbxLieferadresse;
        private System.Windows.Forms.CheckBox cbxSondermaterial;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;

        public AddProjectForm(SearchOptions ladeOptionen)
        {
            this.ladeOptionen = ladeOptionen;
            InitializeComponent();
            // AutoScaleMode is None, so DPI scaling happens here by enlarging the font that
            // InitializeComponent set.
            if (ProjectController.DpiScaled)
            {
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * ProjectController.DpiScale);
            }
            // The pairing of checkbox and flag must match btnOKClick exactly:
            // Kommission–CheckFront, Angebotsadresse–CheckBack, Lieferbedingung–CheckBottom,
            // Lieferadresse–CheckSide, Sondermaterial–CheckTop.
            cbxKommission.Checked = ladeOptionen.CheckFront;
            cbxAngebotsadresse.Checked = ladeOptionen.CheckBack;
            cbxLieferbedingung.Checked = ladeOptionen.CheckBottom;
            cbxLieferadresse.Checked = ladeOptionen.CheckSide;
            cbxSondermaterial.Checked = ladeOptionen.CheckTop;
        }

        private void btnOKClick(object sender, System.EventArgs e)
        {
            ladeOptionen.CheckFront = cbxKommission.Checked;
            ladeOptionen.CheckBack = cbxAngebotsadresse.Checked;
            ladeOptionen.CheckBottom = cbxLieferbedingung.Checked;
            ladeOptionen.CheckSide = cbxLieferadresse.Checked;
            ladeOptionen.CheckTop = cbxSondermaterial.Checked;
            // DialogResult is set before Close so the FormClosing handler sees OK and leaves
            // OverlapAllowed untouched.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnAbbrechenClick(object sender, System.EventArgs e)
        {
            // Closes with no DialogResult set, so the closing handler sets OverlapAllowed. Escape
            // leads here too, because this button is the CancelButton.
            this.Close();
        }

        // Abbrechen oder Schließen über das Kreuz: das Laden wird abgebrochen
        private void AddProjectFormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                ladeOptionen.OverlapAllowed = true;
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

        private void InitializeComponent()
        {
            this.lblHinweis = new System.Windows.Forms.Label();
            this.cbxKommission = new System.Windows.Forms.CheckBox();
            this.cbxAngebotsadresse = new System.Windows.Forms.CheckBox();
            this.cbxLieferbedingung = new System.Windows.Forms.CheckBox();
            this.cbxLieferadresse = new System.Windows.Forms.CheckBox();
            this.cbxSondermaterial = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lblHinweis
            //
            this.lblHinweis.Location = new System.Drawing.Point(12, 9);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(270, 40);
            this.lblHinweis.TabIndex = 0;
            this.lblHinweis.Text = "Die Artikel der Datei werden zum Projekt hinzugefügt.\nWelche Projektdaten sollen zusätzlich übernommen werden?";
            //
            //cbxKommission
            //
            this.cbxKommission.AutoSize = true;
            this.cbxKommission.Location = new System.Drawing.Point(24, 55);
            this.cbxKommission.Name = "cbxKommission";
            this.cbxKommission.Size = new System.Drawing.Size(82, 17);
            this.cbxKommission.TabIndex = 1;
            this.cbxKommission.Text = "Kommission";
            this.cbxKommission.UseVisualStyleBackColor = true;
            //
            //cbxAngebotsadresse
            //
            this.cbxAngebotsadresse.AutoSize = true;
            this.cbxAngebotsadresse.Location = new System.Drawing.Point(24, 78);
            this.cbxAngebotsadresse.Name = "cbxAngebotsadresse";
            this.cbxAngebotsadresse.Size = new System.Drawing.Size(107, 17);
            this.cbxAngebotsadresse.TabIndex = 2;
            this.cbxAngebotsadresse.Text = "Angebotsadresse";
            this.cbxAngebotsadresse.UseVisualStyleBackColor = true;
            //
            //cbxLieferbedingung
            //
            this.cbxLieferbedingung.AutoSize = true;
            this.cbxLieferbedingung.Location = new System.Drawing.Point(24, 101);
            this.cbxLieferbedingung.Name = "cbxLieferbedingung";
            this.cbxLieferbedingung.Size = new System.Drawing.Size(101, 17);
            this.cbxLieferbedingung.TabIndex = 3;
            this.cbxLieferbedingung.Text = "Lieferbedingung";
            this.cbxLieferbedingung.UseVisualStyleBackColor = true;
            //
            //cbxLieferadresse
            //
            this.cbxLieferadresse.AutoSize = true;
            this.cbxLieferadresse.Location = new System.Drawing.Point(24, 124);
            this.cbxLieferadresse.Name = "cbxLieferadresse";
            this.cbxLieferadresse.Size = new System.Drawing.Size(89, 17);
            this.cbxLieferadresse.TabIndex = 4;
            this.cbxLieferadresse.Text = "Lieferadresse";
            this.cbxLieferadresse.UseVisualStyleBackColor = true;
            //
            //cbxSondermaterial
            //
            this.cbxSondermaterial.AutoSize = true;
            this.cbxSondermaterial.Location = new System.Drawing.Point(24, 147);
            this.cbxSondermaterial.Name = "cbxSondermaterial";
            this.cbxSondermaterial.Size = new System.Drawing.Size(96, 17);
            this.cbxSondermaterial.TabIndex = 5;
            this.cbxSondermaterial.Text = "Sondermaterial";
            this.cbxSondermaterial.UseVisualStyleBackColor = true;
            //
            //btnOK
            //
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(207, 178);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(btnOKClick);
            //
            //btnAbbrechen
            //
            this.btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAbbrechen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAbbrechen.Location = new System.Drawing.Point(126, 178);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 7;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(btnAbbrechenClick);
            //
            //ProjektHinzufügen
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAbbrechen;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(294, 213);
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.cbxKommission);
            this.Controls.Add(this.cbxAngebotsadresse);
            this.Controls.Add(this.cbxLieferbedingung);
            this.Controls.Add(this.cbxLieferadresse);
            this.Controls.Add(this.cbxSondermaterial);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjektHinzufügen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gekko3D - Projekt hinzufügen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(AddProjectFormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
