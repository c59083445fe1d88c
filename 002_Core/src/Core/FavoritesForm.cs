/*
 * Shows a small always-on-top popup that lists remembered values for one pulldown control and
 * previews an image for the value under the pointer. Remembered values live in one static list
 * shared by all instances, which CollectFavorites and AddFavorite fill without duplicates. The
 * constructor filters that list down to values the owner offers, and Shown positions the form,
 * closing it when nothing is listed. Hovering selects an item and loads its preview. A left click
 * writes the value into the owner's value box and closes with OK, while a confirmed right click
 * deletes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Core
{
    public class FavoritesForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Insertion order is kept; the constructor relies on it to list the newest values first.
        /// </summary>
        public static List<string> SavedFavorites = new List<string>();
        private ListBox favoritesList;
        private SplitContainer splitContainer;
        private Button previewButton;
        private int formX;
        private int formY;
        private List<String> visibleFavorites;
        private PulldownControl pulldown;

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
            ComponentResourceManager c = new ComponentResourceManager(typeof(FavoritesForm));
            favoritesList = new ListBox();
            splitContainer = new SplitContainer();
            previewButton = new Button();
            ((ISupportInitialize)(splitContainer)).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            favoritesList.Dock = DockStyle.Fill;
            favoritesList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            favoritesList.FormattingEnabled = true;
            favoritesList.ItemHeight = 16;
            favoritesList.Location = new System.Drawing.Point(0, 0);
            favoritesList.Name = "listBox1";
            favoritesList.Size = new System.Drawing.Size(309, 405);
            favoritesList.TabIndex = 1;
            favoritesList.MouseMove += new MouseEventHandler(FavoritesList_MouseMove);
            favoritesList.MouseUp += new MouseEventHandler(FavoritesList_MouseUp);
            // 
            // splitContainer1
            // 
            splitContainer.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.IsSplitterFixed = true;
            splitContainer.Location = new System.Drawing.Point(0, 0);
            splitContainer.Name = "splitContainer1";
            splitContainer.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer.Panel1.Controls.Add(previewButton);
            splitContainer.Panel1MinSize = 160;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer.Panel2.Controls.Add(favoritesList);
            splitContainer.Panel2MinSize = 160;
            splitContainer.Size = new System.Drawing.Size(309, 569);
            splitContainer.SplitterDistance = 160;
            splitContainer.TabIndex = 2;
            previewButton.BackColor = System.Drawing.Color.White;
            previewButton.BackgroundImageLayout = ImageLayout.Center;
            previewButton.Dock = DockStyle.Fill;
            previewButton.FlatAppearance.BorderColor = Color.DarkGray;
            previewButton.FlatAppearance.BorderSize = 0;
            previewButton.FlatAppearance.MouseDownBackColor = Color.White;
            previewButton.FlatAppearance.MouseOverBackColor = Color.White;
            previewButton.FlatStyle = FlatStyle.Flat;
            previewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            previewButton.Location = new System.Drawing.Point(0, 0);
            previewButton.Name = "btnVorschaubild";
            previewButton.Size = new System.Drawing.Size(309, 160);
            previewButton.TabIndex = 15;
            previewButton.TextAlign = ContentAlignment.BottomCenter;
            previewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            previewButton.UseVisualStyleBackColor = false;
            // 
            // Favoriten
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(309, 569);
            Controls.Add(splitContainer);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(c.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Favoriten";
            ShowInTaskbar = false;
            Text = " Favoriten";
            TopMost = true;
            Shown += new System.EventHandler(FavoritesForm_Shown);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(splitContainer)).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

        public FavoritesForm(PulldownControl owner)
        {
            pulldown = owner;
            InitializeComponent();
            Width = pulldown.ValueBox.Width;
            // Example: a value box at screen x=100 that is 150 wide gives formX = 100 + 150 + 35 =
            // 285.
            formX = pulldown.ValueBox.PointToScreen(Point.Empty).X + pulldown.ValueBox.Width + 35;
            formY = pulldown.ValueBox.PointToScreen(Point.Empty).Y - 200;
            visibleFavorites = new List<string>();
            foreach (String s in SavedFavorites)
            {
                // Stored values that are not among the owner's Options are hidden here but stay in
                // SavedFavorites.
                if (System.Array.IndexOf(pulldown.Options, s) > -1)
                {
                    visibleFavorites.Add(s);
                }
            }
            visibleFavorites.Reverse();
            favoritesList.Items.AddRange(visibleFavorites.ToArray());
        }

        private void FavoritesForm_Shown(object sender, EventArgs e)
        {
            int height = Screen.FromControl(pulldown.ActionButton).WorkingArea.Height;
            // Keeps the bottom edge inside the working area, e.g. height 1040, form 600 tall,
            // formY 700 becomes 440.
            if (formY + Height > height)
            {
                formY = height - Height;
            }
            Location = new Point(formX, formY);
            // An empty list shows briefly, then the form closes itself with Cancel.
            if (favoritesList.Items.Count < 1)
            {
                Thread.Sleep(750);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        public static void CollectFavorites()
        {
            // Only entries of kind Default2 are cast to PulldownControl, and each distinct current
            // value is stored once.
            foreach (IPlacementItem c in ProjectController.CurrentProject.Items)
                foreach (IValueEntry darr in c.Values)
                {
                    if (darr.Kind == FieldKind.Default2)
                    {
                        PulldownControl d = (PulldownControl)darr;
                        if (!SavedFavorites.Contains(d.CurrentValue))
                        {
                            SavedFavorites.Add(d.CurrentValue);
                        }
                    }
                }
        }

        public static bool AddFavorite(string value)
        {
            if (!SavedFavorites.Contains(value))
            {
                SavedFavorites.Add(value);
                return true;
            }
            return false;
        }

        public static void SaveFavorites() { CollectFavorites(); }
        public static bool RememberValue(string value) { return AddFavorite(value); }

        private void FavoritesList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A pointer over no item gives -1, which clears the selection so no preview is
                // loaded.
                favoritesList.SelectedIndex = favoritesList.IndexFromPoint(e.Location);
                if (favoritesList.SelectedItem != null)
                {
                    ShowPreview(favoritesList.SelectedItem.ToString());
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void ShowPreview(string value)
        {
            // Looks for the owner's Path prefix plus the value plus .jpg, with backslashes turned
            // into the platform separator, and falls back to default.jpg.
            string path = Path.Combine("Materials", "Textures", "ItemGalerie", pulldown.Path + value + ".jpg").Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
            {
                path = Path.Combine("Materials", "Textures", "ItemGalerie", "default.jpg");
            }
            Image old = previewButton.BackgroundImage;
            // Copying into a new Bitmap lets the file be released when the using block ends, and
            // the previous image is disposed only after it is replaced.
            using (Bitmap source = new Bitmap(path))
            {
                previewButton.BackgroundImage = new Bitmap(source);
            }
            if (old != null)
            {
                old.Dispose();
            }
        }

        private void FavoritesList_MouseUp(object sender, MouseEventArgs e)
        {
            int i = favoritesList.SelectedIndex;
            // An index in the list box matches visibleFavorites because both are filled in the
            // same order and every removal touches both.
            if (i >= 0 && i < visibleFavorites.Count)
            {
                if (e.Button == MouseButtons.Left)
                {
                    pulldown.ValueBox.Text = visibleFavorites[i];
                    DialogResult = DialogResult.OK;
                    Close();
                }
                if ((e.Button == MouseButtons.Right) && (DialogResult.Yes == MessageBox.Show("Favorit löschen?", "Gekko3D", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)))
                {
                    favoritesList.Items.Remove(visibleFavorites[i]);
                    SavedFavorites.Remove(visibleFavorites[i]);
                    // This removal comes last because the two lines before still read
                    // visibleFavorites[i].
                    visibleFavorites.Remove(visibleFavorites[i]);
                }
            }
        }
    }
}
