/*
 * Lets the user browse a folder tree of catalog files, pick one to add as an article, and edit,
 * clone or delete the articles of ProjectController.CurrentProject. The tree starts at the Katalog
 * folder under the current directory and loads subfolders lazily through a "*" placeholder child.
 * Clicking a node fills a flow panel with one button per .gko file, each with a JPEG preview;
 * clicking a button opens TemplateSelectionForm for that file. The list box mirrors
 * CurrentProject.Articles index for index, and every handler that changes articles calls
 * RefreshArticleList afterwards to keep them aligned. A nested static class holds two bitmap
 * helpers that dispose the images they are given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
namespace Core
{
    public class CatalogExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The article list is filled here, but the tree is only built in the Load handler, once
        /// the form is about to be shown.
        /// </summary>
        public CatalogExplorerForm()
        {
            InitializeComponent();
            RefreshArticleList();
        }
        /// <summary>
        /// Set by NodeMouseClick and cleared by the next AfterSelect, so only a selection that
        /// follows a mouse click on a node loads that folder's files.
        /// </summary>
        private bool mouseDown = false;

        private void CatalogExplorerForm_Load(object sender, System.EventArgs e)
        {
            // The root node's text is the absolute folder path, because every child node's path on
            // disk comes from the node's FullPath.
            TreeNode node1 = new TreeNode(Environment.CurrentDirectory+"\\Katalog\\");
            catalogTreeView.Nodes.Add(node1);
            AddSubDirectories(node1);
            catalogTreeView.Nodes[0].Expand();
        }

        /// <summary>
        /// Entries read "Description (Levelx)", e.g. "Cabinet (2x)"; the selection follows
        /// ProjectController.SelectedArticle, and IndexOf returns -1 when that article is not in
        /// the list, which clears the selection.
        /// </summary>
        private void RefreshArticleList()
        {
            listBoxArtikelListe.Items.Clear();
            for (int i = 0; i < ProjectController.CurrentProject.Articles.Count; i++)
            {
                IPlacementItem artikel = ProjectController.CurrentProject.Articles[i];
                listBoxArtikelListe.Items.Add(artikel.Description + " ("+artikel.Level+"x)");
            }
            listBoxArtikelListe.SelectedIndex = ProjectController.CurrentProject.Articles.IndexOf(ProjectController.SelectedArticle);
        }

        /// <summary>
        /// Adds only the direct subfolders; any exception from reading the folder is shown in a
        /// message box and leaves the node with what was added so far.
        /// </summary>
        private void AddSubDirectories(TreeNode node)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(node.FullPath);
                foreach (DirectoryInfo subDirectoryInfo in directoryInfo.GetDirectories())
                {
                    TreeNode dirNode = new TreeNode(subDirectoryInfo.Name);
                    node.Nodes.Add(dirNode); //Zweig an Knoten anhängen
                    // The "*" child makes the tree draw an expand glyph before the real subfolders
                    // are read.
                    dirNode.Nodes.Add("*"); //Knoten an Zweig anhängen
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void catalogTreeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Only a node whose first child is still the placeholder is reloaded, so subfolders
            // are read once per node.
            if (e.Node.Nodes[0].Text == "*")
            {
                e.Node.Nodes.Clear();
                AddSubDirectories(e.Node);
            }
        }

        private void InsertClick(object sender, System.EventArgs e)
        {
            MessageBox.Show("Einfügen");
        }

        private void catalogTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (this.mouseDown == false)
                return;
            this.mouseDown = false;
            if (sender.GetType() == typeof(System.Windows.Forms.TreeView))
            {
                System.Windows.Forms.TreeView treeView = (System.Windows.Forms.TreeView)sender;
                System.Windows.Forms.TreeNode selectedNode = treeView.SelectedNode;
                // Only files with the .gko extension directly in the selected folder become
                // buttons.
                ShowArticleButtons(System.IO.Directory.GetFiles(selectedNode.FullPath, "*.gko"));
            }
        }

        private void catalogTreeView_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            this.mouseDown = true;
        }

        /// <summary>
        /// Replaces everything in the catalog panel; each old control and its font are disposed
        /// before new buttons are built, and the cursor changes only while this runs.
        /// </summary>
        public void ShowArticleButtons(string[] files)
        {
            this.Cursor = Cursors.AppStarting;
            Control[] oldControls = catalogPage.Controls.Cast<Control>().ToArray();
            catalogPage.Controls.Clear();
            foreach (Control oldControl in oldControls)
            {
                Font oldFont = oldControl.Font;
                oldControl.Dispose();
                oldFont.Dispose();
            }
            for (int i = 0; i < files.Length; i++)
            {
                string imagePath = files[i];
                // The preview is expected next to the catalog file with the same name and a .jpg
                // extension; if it is missing, a default image path relative to the current
                // directory is used.
                imagePath = System.IO.Path.ChangeExtension(imagePath, ".jpg");
                if (!File.Exists(imagePath))
                    imagePath = "Materials\\Textures\\ItemGalerie\\default.jpg";
                Button iBtn = new Button();
                iBtn.FlatStyle = FlatStyle.Flat;
                catalogPage.Controls.Add(iBtn);
                iBtn.BackgroundImageLayout = ImageLayout.Zoom;
                iBtn.BackColor = Color.White;
                iBtn.FlatAppearance.MouseOverBackColor = Color.White;
                iBtn.FlatAppearance.BorderColor = Color.DodgerBlue;
                iBtn.Padding = new Padding(2);
                iBtn.Location = new System.Drawing.Point(3, 3);
                iBtn.Name = files[i];
                iBtn.Size = new System.Drawing.Size(200, 220);
                iBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                iBtn.TextAlign = ContentAlignment.BottomCenter;
                iBtn.TextImageRelation = TextImageRelation.ImageAboveText;

                PictureBox imagePictureBox = new PictureBox();
                // The preview is only loaded when the file exists; if even the default image is
                // missing, the picture box stays empty.
                if (File.Exists(imagePath) && imagePath.EndsWith(".jpg"))
                    imagePictureBox.ImageLocation = imagePath;
                imagePictureBox.Top = 10;
                imagePictureBox.Left = 10;
                imagePictureBox.Width = 180;
                imagePictureBox.Height = 180;
                imagePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                // Both tags form a chain: the picture box points to its button and the button
                // holds the catalog file path, so every handler can reach the path from either
                // sender.
                imagePictureBox.Tag = iBtn;
                iBtn.Tag = files[i];
                iBtn.Controls.Add(imagePictureBox);
                iBtn.Text = Path.GetFileNameWithoutExtension(files[i]);
                iBtn.UseVisualStyleBackColor = true;

                iBtn.Click += ArticleButton_Click;
                iBtn.MouseEnter += ArticleButton_MouseEnter;
                iBtn.MouseLeave += ArticleButton_MouseLeave;
                // The 180x180 picture box covers most of the 200x220 button and receives its own
                // mouse events, so it gets the same handlers as the button.
                imagePictureBox.Click += ArticleButton_Click;
                imagePictureBox.MouseEnter += ArticleButton_MouseEnter;
                imagePictureBox.MouseLeave += ArticleButton_MouseLeave;


            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Resolves either sender to the owning button; other senders or a picture box without a
        /// button tag are ignored.
        /// </summary>
        private void ArticleButton_MouseEnter(object sender, System.EventArgs e)
        {
            Button iBtn = null;
            if (sender.GetType() == typeof(System.Windows.Forms.Button))
                iBtn = (Button)sender;
            if (sender.GetType() == typeof(System.Windows.Forms.PictureBox))
            {
                PictureBox imagePictureBox = (PictureBox)sender;
                if (imagePictureBox.Tag != null && imagePictureBox.Tag.GetType() == typeof(System.Windows.Forms.Button))
                {
                    iBtn = (Button)imagePictureBox.Tag;
                }
            }
            if (iBtn == null)
                return;
            iBtn.Padding = new Padding(0);
            iBtn.FlatAppearance.BorderSize = 3;

        }

        private void ArticleButton_MouseLeave(object sender, System.EventArgs e)
        {
            Button iBtn = null;
            if (sender.GetType() == typeof(System.Windows.Forms.Button))
                iBtn = (Button)sender;
            if (sender.GetType() == typeof(System.Windows.Forms.PictureBox))
            {
                PictureBox imagePictureBox = (PictureBox)sender;
                if (imagePictureBox.Tag != null && imagePictureBox.Tag.GetType() == typeof(System.Windows.Forms.Button))
                {
                    iBtn = (Button)imagePictureBox.Tag;
                }
            }
            if (iBtn == null)
                return;
            iBtn.Padding = new Padding(2);
            iBtn.FlatAppearance.BorderSize = 1;
        }

        /// <summary>
        /// An empty tag means no catalog path was found, and no dialog opens.
        /// </summary>
        private void ArticleButton_Click(object sender, System.EventArgs e)
        {
            string tag = "";
            if (sender.GetType() == typeof(System.Windows.Forms.Button))
            {
                Button iBtn = (Button)sender;
                if (iBtn.Tag != null && iBtn.Tag.GetType() == typeof(string))
                {
                    tag = (string)iBtn.Tag;
                }
            }
            if (sender.GetType() == typeof(System.Windows.Forms.PictureBox))
            {
                PictureBox imagePictureBox = (PictureBox)sender;
                if (imagePictureBox.Tag != null && imagePictureBox.Tag.GetType() == typeof(System.Windows.Forms.Button))
                {
                    Button iBtn = (Button)imagePictureBox.Tag;
                    if (iBtn.Tag != null && iBtn.Tag.GetType() == typeof(string))
                    {
                        tag = (string)iBtn.Tag;
                    }
                }
            }
            if (tag != "")
            {
                // The dialog runs modally with this form as a parameter; the article list is
                // rebuilt afterwards so it matches the project's articles again.
                TemplateSelectionForm form1 = new TemplateSelectionForm(tag, this);
                form1.ShowDialog();
                RefreshArticleList();
            }
        }

        private void btn_quit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void listBoxArtikelListe_DoubleClick(object sender, System.EventArgs e)
        {
            ListBox lb = (ListBox)sender;
            int index = lb.SelectedIndex;
            // The bounds check also rejects -1, which SelectedIndex returns when nothing is
            // selected.
            if (index>= 0 && index < ProjectController.CurrentProject.Articles.Count)
            {
                ProjectController.SelectedArticle = ProjectController.CurrentProject.Articles[index];
                if (ProjectController.SelectedArticle != null)
                {
                    // A double click behaves like the edit menu item: the existing article is
                    // passed with true.
                    ArticleConfigurator form1 = new ArticleConfigurator
                    (
                        ProjectController.SelectedArticle,
                        true
                    );
                    form1.ShowDialog();
                    RefreshArticleList();
                }
            }
        }

        /// <summary>
        /// Uses the list box selection, which relies on list index matching article index; the list
        /// is rebuilt even when the user answers no.
        /// </summary>
        private void deleteMenuItem_Click(object sender, System.EventArgs e)
        {
            int index = listBoxArtikelListe.SelectedIndex;
            if (index >= 0 && index < ProjectController.CurrentProject.Articles.Count)
            {
                ProjectController.SelectedArticle = ProjectController.CurrentProject.Articles[index];
                if (ProjectController.SelectedArticle != null)
                {
                    var result = MessageBox.Show("Artikel löschen?", "Gekko3D - Artikel", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        ProjectController.CurrentProject.Articles.Remove(ProjectController.SelectedArticle);
                        // The selection is cleared before RefreshView so the main view no longer
                        // refers to the removed article.
                        ProjectController.SelectedArticle = null;
                        ProjectController.RefreshView();
                    }
                }
                RefreshArticleList();
            }
        }

        private void cloneMenuItem_Click(object sender, System.EventArgs e)
        {
            int index = listBoxArtikelListe.SelectedIndex;
            if (index >= 0 && index < ProjectController.CurrentProject.Articles.Count)
            {
                ProjectController.SelectedArticle = ProjectController.CurrentProject.Articles[index];
                if (ProjectController.SelectedArticle != null)
                {
                    // A new article comes from CabinetFactory.MergeValues and is passed with
                    // false, unlike edit, which passes the existing article with true.
                    var neu = CabinetFactory.MergeValues(ProjectController.SelectedArticle);
                    ArticleConfigurator form1 = new ArticleConfigurator
                    (
                        neu,
                        false
                    );
                    form1.ShowDialog();
                }
                RefreshArticleList();
            }
        }

        private void editMenuItem_Click(object sender, System.EventArgs e)
        {
            int index = listBoxArtikelListe.SelectedIndex;
            if (index >= 0 && index < ProjectController.CurrentProject.Articles.Count)
            {
                ProjectController.SelectedArticle = ProjectController.CurrentProject.Articles[index];
                if (ProjectController.SelectedArticle != null)
                {
                    ArticleConfigurator form1 = new ArticleConfigurator
                    (
                        ProjectController.SelectedArticle,
                        true
                    );
                    form1.ShowDialog();
                    RefreshArticleList();
                }
            }
        }

        /// <summary>
        /// The container owns the article list's context menu strip, so disposing it releases the
        /// menu too.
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
        /// Builds the nested split layout: search row on top, article list over the folder tree on
        /// the left, catalog panel on the right and the close button at the bottom; the tree, list
        /// and menu events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatalogExplorerForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.textBoxSuche = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.listBoxArtikelListe = new System.Windows.Forms.ListBox();
            contextMenuStripArticleList = new System.Windows.Forms.ContextMenuStrip(components);
            editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cloneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.catalogTreeView = new System.Windows.Forms.TreeView();
            this.catalogPage = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_quit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            contextMenuStripArticleList.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(5, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btn_quit);
            this.splitContainer1.Size = new System.Drawing.Size(899, 603);
            this.splitContainer1.SplitterDistance = 556;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.textBoxSuche);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(899, 556);
            this.splitContainer2.SplitterDistance = 35;
            this.splitContainer2.TabIndex = 1;
            // 
            // textBoxSuche
            // 
            this.textBoxSuche.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.textBoxSuche.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSuche.Location = new System.Drawing.Point(68, 7);
            this.textBoxSuche.Name = "textBoxSuche";
            this.textBoxSuche.Size = new System.Drawing.Size(215, 22);
            this.textBoxSuche.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Suche:";
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer3.Panel1MinSize = 250;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer3.Panel2.Controls.Add(this.catalogPage);
            this.splitContainer3.Size = new System.Drawing.Size(899, 517);
            this.splitContainer3.SplitterDistance = 250;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer4.Panel1.Controls.Add(this.listBoxArtikelListe);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer4.Panel2.Controls.Add(this.catalogTreeView);
            this.splitContainer4.Size = new System.Drawing.Size(250, 517);
            this.splitContainer4.SplitterDistance = 71;
            this.splitContainer4.TabIndex = 0;
            // 
            // listBoxArtikelListe
            // 
            this.listBoxArtikelListe.ContextMenuStrip = this.contextMenuStripArticleList;
            this.listBoxArtikelListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxArtikelListe.FormattingEnabled = true;
            this.listBoxArtikelListe.Location = new System.Drawing.Point(0, 0);
            this.listBoxArtikelListe.Name = "listBoxArtikelListe";
            this.listBoxArtikelListe.Size = new System.Drawing.Size(246, 67);
            this.listBoxArtikelListe.TabIndex = 0;
            this.listBoxArtikelListe.DoubleClick += this.listBoxArtikelListe_DoubleClick;
            // 
            // contextMenuStripArticleList
            // 
            this.contextMenuStripArticleList.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            editMenuItem,
            cloneMenuItem,
            deleteMenuItem});
            this.contextMenuStripArticleList.Name = "contextMenuStrip_ArtListe";
            this.contextMenuStripArticleList.Size = new System.Drawing.Size(168, 92);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = "ToolStripItem_bearbeiten";
            this.editMenuItem.Size = new System.Drawing.Size(167, 22);
            this.editMenuItem.Text = "Artikel bearbeiten";
            this.editMenuItem.Click += this.editMenuItem_Click;
            // 
            // cloneMenuItem
            // 
            this.cloneMenuItem.Name = "ToolStripItem_klonen";
            this.cloneMenuItem.Size = new System.Drawing.Size(167, 22);
            this.cloneMenuItem.Text = "Artikel klonen";
            this.cloneMenuItem.Click += this.cloneMenuItem_Click;
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "ToolStripItem_löschen";
            this.deleteMenuItem.Size = new System.Drawing.Size(167, 22);
            this.deleteMenuItem.Text = "Artikel löschen";
            this.deleteMenuItem.Click += this.deleteMenuItem_Click;
            // 
            // catalogTreeView
            // 
            this.catalogTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.catalogTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.catalogTreeView.Location = new System.Drawing.Point(0, 0);
            this.catalogTreeView.Name = "KatalogTreeView";
            this.catalogTreeView.Size = new System.Drawing.Size(246, 438);
            this.catalogTreeView.TabIndex = 0;
            this.catalogTreeView.BeforeExpand += this.catalogTreeView_BeforeExpand;
            this.catalogTreeView.AfterSelect += this.catalogTreeView_AfterSelect;
            this.catalogTreeView.NodeMouseClick += this.catalogTreeView_NodeMouseClick;
            // 
            // catalogPage
            // 
            this.catalogPage.AutoScroll = true;
            this.catalogPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.catalogPage.Location = new System.Drawing.Point(0, 0);
            this.catalogPage.Name = "KatalogSeite";
            this.catalogPage.Size = new System.Drawing.Size(641, 513);
            this.catalogPage.TabIndex = 0;
            // 
            // btn_quit
            // 
            this.btn_quit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_quit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_quit.Location = new System.Drawing.Point(811, 17);
            this.btn_quit.Name = "btn_beenden";
            this.btn_quit.Size = new System.Drawing.Size(85, 23);
            this.btn_quit.TabIndex = 0;
            this.btn_quit.Text = "Beenden";
            this.btn_quit.UseVisualStyleBackColor = true;
            this.btn_quit.Click += this.btn_quit_Click;
            // 
            // ArtikelExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(909, 608);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ArtikelExplorer";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.ShowInTaskbar = false;
            this.Text = "ArtikelExplorer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += this.CatalogExplorerForm_Load;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            contextMenuStripArticleList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TreeView catalogTreeView;
        private System.Windows.Forms.FlowLayoutPanel catalogPage;
        private System.Windows.Forms.Button btn_quit;
        private System.Windows.Forms.ListBox listBoxArtikelListe;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripArticleList;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSuche;

        /// <summary>
        /// Static bitmap helpers; both dispose the image passed in, so callers must use only the
        /// returned bitmap afterwards.
        /// </summary>
        public static class Bildbearbeitung
        {
            /// <summary>
            /// Scales to the given width and keeps the aspect ratio, e.g. a 400x300 image with
            /// width 200 gives ratio 0.5 and a 200x150 result; sizes are truncated to int.
            /// </summary>
            public static System.Drawing.Bitmap GrößeÄndern(System.Drawing.Image srcImg, double dblWidth)
            {
                double dblRatio = dblWidth / srcImg.Width;
                double dblHeight = dblRatio * srcImg.Height;
                Bitmap ThumbNail = new Bitmap((int)dblWidth, (int)dblHeight);

                using (Graphics g = Graphics.FromImage(ThumbNail))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(srcImg, new Rectangle(0, 0, (int)dblWidth, (int)dblHeight));
                }
                srcImg.Dispose();

                return ThumbNail;
            }


            /// <summary>
            /// Finds the bounding box of every pixel with any channel below 250 and copies just
            /// that area into a new bitmap.
            /// </summary>
            public static Bitmap WeissenRandBeschneiden(Bitmap bitmap)
            {
                //Größe des weißen Rands suchen
                Point minWeiß = new Point(bitmap.Width, bitmap.Height);//die Startpunkte
                Point maxWeiß = new Point(0, 0);
                for (int x = 0; x < bitmap.Width; x++)
                {
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        Color color = bitmap.GetPixel(x, y);
                        if (color.R < 250 || color.G < 250 || color.B < 250)
                        {
                            if (x < minWeiß.X)
                                minWeiß.X = x;
                            if (y < minWeiß.Y)
                                minWeiß.Y = y;
                            if (x > maxWeiß.X)
                                maxWeiß.X = x;
                            if (y > maxWeiß.Y)
                                maxWeiß.Y = y;
                        }
                    }
                }
                // An image with no such pixel leaves min above max; it is returned unchanged and
                // is not disposed in that case.
                if (maxWeiß.X < minWeiß.X || maxWeiß.Y < minWeiß.Y)
                    return bitmap;
                // Width and height are inclusive, e.g. content from (10,5) to (89,44) gives an
                // 80x40 rectangle.
                Rectangle cloneRect = new Rectangle(minWeiß.X, minWeiß.Y, maxWeiß.X - minWeiß.X + 1, maxWeiß.Y - minWeiß.Y + 1);
                //weiß umrand wegschneiden
                var cropped = new Bitmap(cloneRect.Width, cloneRect.Height); //The cropped image  
                // The source resolution is copied so the pixel-unit draw keeps the cropped area at
                // its original pixel size.
                cropped.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
                Graphics g = Graphics.FromImage(cropped);
                g.DrawImage(bitmap, 0, 0, cloneRect, GraphicsUnit.Pixel);

                bitmap.Dispose();
                return cropped;
            }
        }
    }
}
