/*
 * Shows a consent dialog with a read-only, scrollable text loaded from the form's resources, and
 * reports the user's choice through DialogResult: OK for the consent button and Cancel for
 * Abbrechen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Core
{
    public class PrivacyConsentForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPreisanfrage_Überschrift3;
        private System.Windows.Forms.TextBox lblPreisanfrage_Text16;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;

        public PrivacyConsentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns that value to
        /// the caller.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivacyConsentForm));
            this.lblPreisanfrage_Überschrift3 = new System.Windows.Forms.Label();
            this.lblPreisanfrage_Text16 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPreisanfrage_Überschrift3
            // 
            this.lblPreisanfrage_Überschrift3.AutoSize = true;
            this.lblPreisanfrage_Überschrift3.BackColor = System.Drawing.Color.Transparent;
            this.lblPreisanfrage_Überschrift3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreisanfrage_Überschrift3.Location = new System.Drawing.Point(12, 22);
            this.lblPreisanfrage_Überschrift3.Name = "lblPreisanfrage_Überschrift3";
            this.lblPreisanfrage_Überschrift3.Size = new System.Drawing.Size(113, 24);
            this.lblPreisanfrage_Überschrift3.TabIndex = 0;
            this.lblPreisanfrage_Überschrift3.Text = "Datenschutz";
            // 
            // lblPreisanfrage_Text16
            // 
            this.lblPreisanfrage_Text16.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreisanfrage_Text16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblPreisanfrage_Text16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPreisanfrage_Text16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreisanfrage_Text16.Location = new System.Drawing.Point(12, 61);
            this.lblPreisanfrage_Text16.Multiline = true;
            this.lblPreisanfrage_Text16.Name = "lblPreisanfrage_Text16";
            this.lblPreisanfrage_Text16.ReadOnly = true;
            this.lblPreisanfrage_Text16.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblPreisanfrage_Text16.Size = new System.Drawing.Size(372, 158);
            this.lblPreisanfrage_Text16.TabIndex = 0;
            this.lblPreisanfrage_Text16.TabStop = false;
            this.lblPreisanfrage_Text16.Text = resources.GetString("lblPreisanfrage_Text16.Text");
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(175, 234);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(209, 35);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Ich bin einverstanden (jetzt senden)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAbbrechen.Location = new System.Drawing.Point(12, 234);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(145, 35);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // PrivacyConsentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(400, 283);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblPreisanfrage_Text16);
            this.Controls.Add(this.lblPreisanfrage_Überschrift3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preisanfrage_Datenschutz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preisanfrage senden";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
