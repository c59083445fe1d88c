/*
 * Shows a dialog for picking a value for an existing combo box, taking options, a path prefix and
 * the current value from the PulldownControl stored in that combo box's Tag. The constructor
 * scales fonts, stores the combo box and its pulldown, then calls LoadItems, which needs the
 * pulldown to be set. The list box shows either all options or only those matching the search
 * text, and a selection change shows a preview image. Apply writes the selected text back to the
 * combo box and records it as a favorite. The gallery button opens a second dialog on a copy of
 * the combo box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Core
{
    public class ItemGalleryForm : Form
    {
        private IContainer components = null;
        private System.Windows.Forms.Button galleryButton;
        public System.Windows.Forms.ListBox itemListBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.Label searchLabel;
        private Button previewButton;
        private ComboBox targetComboBox;
        /// <summary>
        /// Holds the full option list from the pulldown; filtering rebuilds the list box from this
        /// array, so it must stay complete.
        /// </summary>
        string[] allItems;
        private PulldownControl pulldown;
        private string initialValue;
        private float scale;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemGalleryForm));
            this.galleryButton = new System.Windows.Forms.Button();
            this.itemListBox = new System.Windows.Forms.ListBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.searchLabel = new System.Windows.Forms.Label();
            this.previewButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnItemGallerie
            // 
            this.galleryButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.galleryButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.galleryButton.Location = new System.Drawing.Point(12, 208);
            this.galleryButton.Name = "btnItemGallerie";
            this.galleryButton.Size = new System.Drawing.Size(303, 39);
            this.galleryButton.TabIndex = 1;
            this.galleryButton.Text = "Galerieansicht öffnen";
            this.galleryButton.UseVisualStyleBackColor = true;
            this.galleryButton.Click += new System.EventHandler(this.GalleryButton_Click);
            // 
            // ListBoxItems
            // 
            this.itemListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemListBox.FormattingEnabled = true;
            this.itemListBox.HorizontalScrollbar = true;
            this.itemListBox.ItemHeight = 16;
            this.itemListBox.Location = new System.Drawing.Point(321, 12);
            this.itemListBox.Name = "ListBoxItems";
            this.itemListBox.Size = new System.Drawing.Size(404, 580);
            this.itemListBox.TabIndex = 8;
            this.itemListBox.Click += new System.EventHandler(this.ItemListBox_Click);
            this.itemListBox.SelectedIndexChanged += new System.EventHandler(this.ItemListBox_SelectedIndexChanged);
            // 
            // btnAbbrechen
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(643, 648);
            this.cancelButton.Name = "btnAbbrechen";
            this.cancelButton.Size = new System.Drawing.Size(82, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // btnÜbernehmen
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.applyButton.Location = new System.Drawing.Point(555, 648);
            this.applyButton.Name = "btnÜbernehmen";
            this.applyButton.Size = new System.Drawing.Size(82, 23);
            this.applyButton.TabIndex = 11;
            this.applyButton.Text = "Übernehmen";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // textBoxSuche
            // 
            this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTextBox.BackColor = System.Drawing.Color.White;
            this.searchTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchTextBox.Location = new System.Drawing.Point(321, 606);
            this.searchTextBox.Name = "textBoxSuche";
            this.searchTextBox.Size = new System.Drawing.Size(404, 22);
            this.searchTextBox.TabIndex = 0;
            this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            // 
            // lblSuche
            // 
            this.searchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.searchLabel.AutoSize = true;
            this.searchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchLabel.Location = new System.Drawing.Point(260, 606);
            this.searchLabel.Name = "lblSuche";
            this.searchLabel.Size = new System.Drawing.Size(59, 20);
            this.searchLabel.TabIndex = 13;
            this.searchLabel.Text = "Suche:";
            // 
            // btnVorschaubild
            // 
            this.previewButton.BackColor = System.Drawing.Color.White;
            this.previewButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.previewButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.previewButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.previewButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.previewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.previewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previewButton.Location = new System.Drawing.Point(12, 12);
            this.previewButton.Name = "btnVorschaubild";
            this.previewButton.Size = new System.Drawing.Size(300, 190);
            this.previewButton.TabIndex = 14;
            this.previewButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.previewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.previewButton.UseVisualStyleBackColor = false;
            // 
            // ItemVerzeichnis
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(737, 683);
            this.Controls.Add(this.previewButton);
            this.Controls.Add(this.searchLabel);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.itemListBox);
            this.Controls.Add(this.galleryButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 370);
            this.Name = "ItemVerzeichnis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BeldeLin - ItemVerzeichnis";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        public ItemGalleryForm(System.Windows.Forms.ComboBox comboBox)
        {
            InitializeComponent();

            // InitializeComponent sets AutoScaleMode to None, so only fonts are scaled here, while
            // control sizes and positions keep their designer values. For example, 9.75pt at a
            // scale of 1.5 becomes 14.625pt.
            if (ProjectController.DpiScaled)
            {
                scale = ProjectController.DpiScale;
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * scale);
                previewButton.Font = new Font(previewButton.Font.FontFamily, previewButton.Font.Size * scale);
                galleryButton.Font = new Font(galleryButton.Font.FontFamily, galleryButton.Font.Size * scale);
                itemListBox.Font = new Font(itemListBox.Font.FontFamily, itemListBox.Font.Size * scale);
                searchLabel.Font = new Font(searchLabel.Font.FontFamily, searchLabel.Font.Size * scale);
                searchTextBox.Font = new Font(searchTextBox.Font.FontFamily, searchTextBox.Font.Size * scale);
            }
            else
            {
                scale = 1.0f;
            }


            targetComboBox = comboBox;
            // The combo box's Tag must hold a PulldownControl, because the next line and LoadItems
            // read from it.
            pulldown = (PulldownControl) comboBox.Tag;
            initialValue = pulldown.CurrentValue;
            LoadItems();
        }

        public void LoadItems()
        {
            this.Text = pulldown.ParameterName;
            ShowPreview(pulldown.CurrentValue);
            allItems = pulldown.Options;
            itemListBox.Items.Clear();
            itemListBox.Items.AddRange(allItems);
            // Selecting the current value raises SelectedIndexChanged, which shows its preview; if
            // the value is not among the options, nothing is selected.
            SelectItem(pulldown.CurrentValue);
        }

        private void ItemListBox_Click(object sender, System.EventArgs e)
        {
            if (sender.GetType() == typeof(ListBox))
            {
                ListBox ListSender = (ListBox) sender;
                int ListSenderSelectedIndex = ListSender.SelectedIndex;
                if (ListSenderSelectedIndex > -1)
                {
                    ShowPreview(ListSender.SelectedItem.ToString());
                }
            }
        }

        private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
        {
            string strSuchwort = searchTextBox.Text;
            // Matching is a case-insensitive substring test, so searching "oak" keeps "Dark Oak".
            // A single hit is selected at once so its preview appears. Clearing the search box
            // restores all options with no selection.
            if (strSuchwort != "")
            {
                List<string> matches = new List<string>();
                foreach (var item in allItems)
                {
                    if (item.ToUpper().Contains(strSuchwort.ToUpper()))
                        matches.Add(item);
                }

                itemListBox.Items.Clear();
                itemListBox.Items.AddRange(matches.ToArray());
                if (itemListBox.Items.Count == 1)
                    itemListBox.SelectedIndex = 0;
            }
            else
            {
                itemListBox.Items.Clear();
                itemListBox.Items.AddRange(allItems);
            }
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ApplyButton_Click(object sender, System.EventArgs e)
        {
            // The selected text must also exist among the target combo box's items; otherwise a
            // message is shown and the dialog stays open.
            if (itemListBox.SelectedIndex >= 0 && targetComboBox != null && targetComboBox.Items.Contains(itemListBox.SelectedItem.ToString()))
            {
                targetComboBox.Text = itemListBox.SelectedItem.ToString();
                FavoritesForm.AddFavorite(itemListBox.SelectedItem.ToString());
                this.Close();
            }
            else
            {
                MessageBox.Show("Es wurde kein Wert ausgewählt!", "BeldeLin", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        private void ItemListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListBox listBox = (ListBox) (sender);
            int selectedIndex = listBox.SelectedIndex;
            if (selectedIndex > -1)
            {
                ShowPreview(listBox.SelectedItem.ToString());
            }
        }

        private void GalleryButton_Click(object sender, System.EventArgs e)
        {
            // The gallery works on a separate combo box filled from the target's items and Tag, so
            // the target does not change until Apply. Afterwards, the value chosen there is
            // selected in this list if it exists.
            ComboBox galleryComboBox = new ComboBox();
            galleryComboBox.Text = this.targetComboBox.Text;
            galleryComboBox.Tag = targetComboBox.Tag;
            foreach (var item in targetComboBox.Items)
            {
                galleryComboBox.Items.Add(item);
            }
            GalleryForm galleryForm = new GalleryForm(galleryComboBox);
            galleryForm.ShowDialog();
            SelectItem(galleryComboBox.Text);
        }

        private void ShowPreview(string itemName)
        {
            // The path is relative to the working directory and joins the pulldown's path prefix
            // with the item name, turning backslashes into the platform separator. A missing file
            // falls back to default.jpg.
            string strPath = Path.Combine("Materials", "Textures", "ItemGalerie", pulldown.Path + itemName + ".jpg").Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(strPath))
            {
                strPath = Path.Combine("Materials", "Textures", "ItemGalerie", "default.jpg");
            }

            Image old = previewButton.BackgroundImage;
            // Copying the loaded bitmap and disposing the original releases the image file. The
            // previous background is disposed only after the new one is in place.
            using (Bitmap source = new Bitmap(strPath))
            {
                previewButton.BackgroundImage = new Bitmap(source);
            }
            if (old != null)
            {
                old.Dispose();
            }
            previewButton.Text = itemName;
        }

        /// <summary>
        /// Returns whether the item was found; setting SelectedIndex raises SelectedIndexChanged
        /// and so updates the preview.
        /// </summary>
        private bool SelectItem(string item)
        {
            if (itemListBox.Items.Contains(item))
            {
                itemListBox.SelectedIndex = itemListBox.Items.IndexOf(item);
                return true;
            }

            return false;
        }
    }
}
