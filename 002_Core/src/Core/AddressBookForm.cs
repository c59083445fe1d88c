/*
 * Shows every entry of Address.Addresses as a clickable card in a scrolling flow panel and lets
 * the user either pick one or delete one. The constructor takes a target Address, builds the
 * layout, applies the DPI font factor and then fills the panel once. A left click copies the
 * clicked card's fields into that target and closes the form, so the caller reads its own object
 * after the dialog ends. A right click asks for confirmation, then removes the address from the
 * shared list and the panel and saves through Address.Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Core
{
    public class AddressBookForm : Form
    {
        /// <summary>
        /// Font scale factor used for the form and every card; stays 1 when ProjectController
        /// reports no DPI scaling, e.g. 1.5 turns the 12pt card font into 18pt.
        /// </summary>
        private float fontjustage = 1;
        /// <summary>
        /// Object that receives the picked address's fields; when null, a left click does nothing
        /// and the form stays open.
        /// </summary>
        private Address tmpItem;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.FlowLayoutPanel addressItemPanel;
        /// <summary>
        /// The factor must be set before LoadAddresses runs, because each card reads it when its
        /// font is created.
        /// </summary>
        public AddressBookForm(Address tmpItem)
        {
            this.tmpItem = tmpItem;
            InitializeComponent();
            if (ProjectController.DpiScaled)
            {
                fontjustage = ProjectController.DpiScale;
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * fontjustage);
            }
            else
                fontjustage = 1;
            LoadAddresses();
        }

        /// <summary>
        /// Adds one button per address without clearing the panel first, so a second call would
        /// show every address twice; the cursor changes only while the loop runs.
        /// </summary>
        public void LoadAddresses()
        {
            this.Cursor = Cursors.AppStarting;
            foreach (Address item in Address.Addresses)
            {
                Button tmp = new Button();
                tmp.FlatStyle = FlatStyle.Flat;
                addressItemPanel.Controls.Add(tmp);
                tmp.BackColor = Color.White;
                tmp.FlatAppearance.MouseOverBackColor = Color.White;
                tmp.FlatAppearance.BorderColor = Color.DodgerBlue;
                tmp.Padding = new Padding(2);
                tmp.Location = new System.Drawing.Point(3, 3);
                string txt = "";
                txt += item.Company + "\n";
                txt += item.CompanySuffix + "\n";
                txt += item.Salutation + " ";
                // An empty title is left out so no double space appears between salutation and
                // first name.
                if (item.Title != "")
                    txt += item.Title + " ";
                txt += item.FirstName + " " + item.LastName + "\n";
                txt += item.Street + " " + item.HouseNumber + "\n";
                txt += item.PostalCode + " " + item.City + "\n";
                txt += "Telefon (AVIS) " + item.Phone;
                tmp.Size = new System.Drawing.Size(280, 150);
                tmp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12 * fontjustage, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                tmp.TextAlign = ContentAlignment.MiddleCenter;
                tmp.Text = txt;
                tmp.UseVisualStyleBackColor = true;
                tmp.MouseDown += AddressButton_MouseDown;
                tmp.MouseEnter += AddressButton_MouseEnter;
                tmp.MouseLeave += AddressButton_MouseLeave;

                // The button's Tag holds the Address itself, which the mouse handler later casts
                // back to find the record to copy or delete.
                tmp.Tag = item;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hover swaps 2px padding for a 3px border, so the content area stays the same size;
        /// MouseLeave restores both values.
        /// </summary>
        private void AddressButton_MouseEnter(object source, System.EventArgs e)
        {
            Button iBtn = (Button)source;
            iBtn.Padding = new Padding(0);
            iBtn.FlatAppearance.BorderSize = 3;
        }

        private void AddressButton_MouseLeave(object source, System.EventArgs e)
        {
            Button iBtn = (Button)source;
            iBtn.Padding = new Padding(2);
            iBtn.FlatAppearance.BorderSize = 1;
        }

        private void AddressButton_MouseDown(object source, System.Windows.Forms.MouseEventArgs e)
        {
            // Exact type checks mean only a plain Button whose Tag is exactly an Address is
            // handled; anything else is ignored.
            if (source.GetType() == typeof(System.Windows.Forms.Button))
            {
                Button sender = (Button)source;
                if (sender.Tag != null)
                {
                    if (sender.Tag.GetType() == typeof(Address))
                    {
                        Address thisItem = (Address)sender.Tag;
                        if (e.Button == MouseButtons.Right)
                        {
                            if (System.Windows.Forms.MessageBox.Show("Soll die Adresse von\n\"" + thisItem.Salutation + " " + thisItem.FirstName + " " + thisItem.LastName + "\n" + thisItem.Company + "\"\nwirklich gelöscht werden?", "Gekko3D - Adressbuch",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // The list is only changed if it still holds this object, but the
                                // button is removed and the list saved either way.
                                if (Address.Addresses.Contains(thisItem))
                                    Address.Addresses.Remove(thisItem);
                                addressItemPanel.Controls.Remove(sender);
                                Address.Save();
                            }
                        }
                        else//linke Taste
                        {
                            // Fields are copied one by one into the caller's object rather than
                            // replacing the reference, so the caller's own instance is what
                            // changes.
                            if (tmpItem != null)
                            {
                                tmpItem.Salutation = thisItem.Salutation;
                                tmpItem.Title = thisItem.Title;
                                tmpItem.FirstName = thisItem.FirstName;
                                tmpItem.LastName = thisItem.LastName;
                                tmpItem.Company = thisItem.Company;
                                tmpItem.CompanySuffix = thisItem.CompanySuffix;
                                tmpItem.Street = thisItem.Street;
                                tmpItem.HouseNumber = thisItem.HouseNumber;
                                tmpItem.PostalCode = thisItem.PostalCode;
                                tmpItem.City = thisItem.City;
                                tmpItem.Phone = thisItem.Phone;
                                this.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base form release the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode is None here, so the manual font factor in the constructor is the only DPI
        /// adjustment this form gets.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressBookForm));
            this.addressItemPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // addressItemPanel
            // 
            this.addressItemPanel.AutoScroll = true;
            this.addressItemPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.addressItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addressItemPanel.Location = new System.Drawing.Point(0, 0);
            this.addressItemPanel.Name = "flowLayoutAdressItemPanel";
            this.addressItemPanel.Size = new System.Drawing.Size(904, 632);
            this.addressItemPanel.TabIndex = 1;
            // 
            // AdressenAnzeige
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(904, 632);
            this.Controls.Add(this.addressItemPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdressenAnzeige";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adressbuch (rechte Maustaste um Adresse zu löschen)";
            this.ResumeLayout(false);
        }
    }
}
