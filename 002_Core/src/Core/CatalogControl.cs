/*
 * Shows a catalog described by an XML file as a folder tree on the left and, on the right, a
 * breadcrumb bar above a grid of picture buttons for the children of the selected folder.
 * LoadCatalog parses the XML into TreeNodes whose Tag holds a KatalogItem, then reselects the last
 * shown folder path, kept in a static field shared by every instance, or else the first root. Tree
 * clicks, grid buttons and breadcrumb buttons all lead into TreeViewNodeMouseClick and
 * ZeigeOrdner, which rebuild the grid and the breadcrumbs together. Double-clicking an article
 * node or clicking an article button opens its .gko file, either importing it into a configurator
 * dialog and closing the parent form, or handing the path to a template selection dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using Core;

namespace Core
{
    public class CatalogControl : UserControl
    {
        /// <summary>
        /// Setting the path also derives the catalog directory with a trailing backslash, the
        /// prefix for every image and article file; for example C:\Kat\Katalog.xml gives C:\Kat\.
        /// </summary>
        public string CatalogPath
        {
            get { return _KatalogXmlPfad; }
            set
            {
                _KatalogXmlPfad = value;
                _KatalogVerzeichnis = Path.GetDirectoryName(_KatalogXmlPfad) + @"\";
            }
        }
        // Public -------------------------------------------------------------------------------------
        public CatalogControl(string KatalogXmlPfad)
        {
            // Must run first, because it creates treeView1 and the panels that the scaling below
            // touches.
            InitializeComponent();

            // Under DPI scaling the control font is multiplied by the scale; otherwise the zoom
            // stays 1, which leaves the tree font and the fonts of buttons built later at their
            // base sizes.
            if (ProjectController.DpiScaled)
            {
                _Zoom = ProjectController.DpiScale;
                this.Font = new System.Drawing.Font(this.Font.FontFamily, (this.Font.Size * _Zoom));
            }
            else
            {
                _Zoom = 1;
            }

            // The tree font is scaled on its own because InitializeComponent sets it explicitly,
            // so it does not follow the control font.
            treeView1.Font = new System.Drawing.Font(treeView1.Font.FontFamily, (treeView1.Font.Size * _Zoom));

            // Set last; nothing is read from the file until LoadCatalog is called.
            this.CatalogPath = KatalogXmlPfad;
        }

        // Public ------------------------------------------------------------------------------------------------------------
        public void LoadCatalog()
        {
            // A missing file only shows an error box and leaves the tree as it was; a malformed
            // file makes the XML load throw out of this method.
            if (File.Exists(this.CatalogPath))
            {
                LadeXmlInTreeView(this.CatalogPath, treeView1);

                TreeNode node = null;
                // Tries to reopen the folder last shown by any instance, since the remembered path
                // is static; an empty string means none yet. If that path is absent from the
                // reloaded tree, the first root node is used instead.
                if (_ZurückFullPath != "")
                {
                    node = SucheNode(this.treeView1.Nodes, _ZurückFullPath);
                }

                if (node == null && this.treeView1.Nodes.Count > 0)
                {
                    node = this.treeView1.Nodes[0];
                }

                if (node != null)
                {
                    node.Expand();
                    node.EnsureVisible();

                    // Passing false forces the grid to be built even when the remembered path
                    // equals this node's path, because a new control's grid starts empty.
                    ZeigeOrdner(node, false);
                    treeView1.SelectedNode = node;
                }
            }
            else
            {
                MessageBox.Show("Die Katalog.xml (" + this.CatalogPath + ") existiert nicht!\n" +
                    "Der Katalog kann nicht aufgebaut werden.", "Gekko3D KatalogControl", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        // Private ------------------------------------------------------------------------------------
        private FlowLayoutPanel flowLayoutPanel1;
        private TreeView treeView1;
        private SplitContainer katalogSplitContainer;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Full path of the folder currently shown in the grid, shared by all instances;
        /// ZeigeOrdner compares against it to skip rebuilding and LoadCatalog uses it to restore
        /// the view.
        /// </summary>
        private static string _ZurückFullPath = "";
        private FlowLayoutPanel flowLayoutPanelNavigation;
        /// <summary>
        /// Font multiplier for the tree and for every button built later; grid button sizes and
        /// breadcrumb height stay fixed in pixels.
        /// </summary>
        private float _Zoom;
        private string _KatalogXmlPfad;
        /// <summary>
        /// Catalog directory ending in a backslash, joined directly with the relative file names
        /// from the XML.
        /// </summary>
        private string _KatalogVerzeichnis;

        // Controlls ------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.katalogSplitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanelNavigation = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.katalogSplitContainer)).BeginInit();
            this.katalogSplitContainer.Panel1.SuspendLayout();
            this.katalogSplitContainer.Panel2.SuspendLayout();
            this.katalogSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(708, 701);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(355, 733);
            this.treeView1.TabIndex = 3;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeViewNodeMouseClickHandler);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeViewNodeMouseDoubleClickHandler);
            // 
            // katalogSplitContainer
            // 
            this.katalogSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.katalogSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.katalogSplitContainer.Name = "katalogSplitContainer";
            // 
            // katalogSplitContainer.Panel1
            // 
            this.katalogSplitContainer.Panel1.Controls.Add(this.treeView1);
            // 
            // katalogSplitContainer.Panel2
            // 
            this.katalogSplitContainer.Panel2.Controls.Add(this.splitContainer1);
            this.katalogSplitContainer.Size = new System.Drawing.Size(1067, 733);
            this.katalogSplitContainer.SplitterDistance = 355;
            this.katalogSplitContainer.TabIndex = 6;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanelNavigation);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(708, 733);
            this.splitContainer1.SplitterDistance = 31;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 6;
            // 
            // flowLayoutPanelNavigation
            // 
            this.flowLayoutPanelNavigation.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelNavigation.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelNavigation.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelNavigation.Name = "flowLayoutPanelNavigation";
            this.flowLayoutPanelNavigation.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.flowLayoutPanelNavigation.Size = new System.Drawing.Size(708, 31);
            this.flowLayoutPanelNavigation.TabIndex = 0;
            // 
            // KatalogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.katalogSplitContainer);
            this.Name = "KatalogControl";
            this.Size = new System.Drawing.Size(1067, 733);
            this.katalogSplitContainer.Panel1.ResumeLayout(false);
            this.katalogSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.katalogSplitContainer)).EndInit();
            this.katalogSplitContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;

        // Systemfunktionen ---------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Struktur Katalog.xml -----------------------------------------------------------------------------------
        private struct KatalogItem // Steht hier im KatalogControl da hier der Aufbaubefehl steht
        {
            /// <summary>
            /// Stored boxed in TreeNode.Tag; a default instance has Typ Artikel because that is the
            /// first enum member, so code needing an empty marker must set undefiniert explicitly.
            /// </summary>
            public KatalogItemTyp Typ;
            public string Text;
            public string Datei;
            public string Bild;
            public Bildgröße Bildgröße;
            public KatalogItem(KatalogItemTyp Typ, string Text, string Datei, string Bild, Bildgröße Bildgröße)
            {
                this.Typ = Typ;
                this.Text = Text;
                this.Datei = Datei;
                this.Bild = Bild;
                this.Bildgröße = Bildgröße;
            }
        }

        // Treeview -----------------------------------------------------------------------------------------------
        private enum KatalogItemTyp { Artikel, Ordner, undefiniert }
        /// <summary>
        /// The XML value groß selects the large size and anything else, including a missing
        /// attribute, the small one. NodeZuButton maps them to 180 and 255 pixel buttons, 30 more
        /// than the image size in each name.
        /// </summary>
        private enum Bildgröße { klein150x150, groß225x225 }


        // Steuerung der Katalogverzeichnisse ------------------------------------------------------------------------------------------
        private TreeNode SucheNode(TreeNodeCollection nodeCollection, string fullPath)
        {
            // Depth-first search returning the first node whose FullPath equals the target,
            // descending only into nodes whose path is a prefix of it. Example: for Küche\Schränke
            // the root Küche is entered and its child Küche\Schränke matches; null means no match.
            foreach (TreeNode knoten in nodeCollection)
            {
                if (knoten.FullPath == fullPath)
                {
                    return knoten;
                }
                else
                {
                    if (knoten.Nodes.Count > 0 && fullPath.StartsWith(knoten.FullPath))
                    {
                        TreeNode childGufdenteKnoten = this.SucheNode(knoten.Nodes, fullPath);
                        if (childGufdenteKnoten != null)
                        {
                            return childGufdenteKnoten;
                        }
                    }
                }
            }
            return null;
        }

        private void TreeViewNodeMouseClick(TreeNode treeNode)
        {
            // A folder with children shows its own contents; a leaf shows its parent's contents,
            // and a leaf at root level changes nothing.
            if (treeNode.Nodes.Count > 0)
            {
                ZeigeOrdner(treeNode, true);
            }
            else
            {
                if (treeNode.Parent != null) { ZeigeOrdner(treeNode.Parent, true); }
            }
        }

        private void ZeigeOrdner(TreeNode treeNode, bool level)
        {
            // With level true the rebuild is skipped when this folder is already shown; the
            // remembered path is updated either way.
            if (!level || _ZurückFullPath != treeNode.FullPath)
            {
                // Walks backwards because disposing a button removes it from the panel's
                // collection and shifts later indexes; each button's bitmap and its own font are
                // released with it.
                for (int i = this.flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
                {
                    Button alterButton = this.flowLayoutPanel1.Controls[i] as Button;
                    if (alterButton == null) continue;
                    if (alterButton.Image != null) alterButton.Image.Dispose();
                    alterButton.Font.Dispose();
                    alterButton.Dispose();
                }
                this.flowLayoutPanel1.Controls.Clear();
                // Breadcrumbs are rebuilt before the grid, then each child node becomes one
                // button; nodes without a catalog item give null from NodeZuButton.
                ZeigeNavigation(treeNode);
                foreach (TreeNode childNode in treeNode.Nodes)
                {
                    this.flowLayoutPanel1.Controls.Add(NodeZuButton(childNode));
                }
            }
            _ZurückFullPath = treeNode.FullPath;
        }

        private Button NodeZuButton(TreeNode treeNode)
        {
            // Starts as undefiniert so that an untagged node, such as one the loader captions
            // FEHLER, is recognised and gets no button.
            KatalogItem item = new KatalogItem(); item.Typ = KatalogItemTyp.undefiniert;
            // The exact type check accepts only a KatalogItem tag; any other tag keeps the
            // undefiniert default.
            if (treeNode.Tag != null && treeNode.Tag.GetType() == typeof(CatalogControl.KatalogItem)) item = (KatalogItem)treeNode.Tag;

            if (item.Typ == KatalogItemTyp.undefiniert) { return null; } // Keine Anzeige

            Button button = new Button();
            button.FlatStyle = FlatStyle.Flat;
            button.Tag = treeNode;
            button.Text = treeNode.Text;
            button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            // The font scales with the zoom, but the button size set below does not.
            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 10 * _Zoom,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            if (item.Bildgröße == Bildgröße.klein150x150) { button.Size = new Size(180, 180); }
            else if (item.Bildgröße == Bildgröße.groß225x225) { button.Size = new Size(255, 255); }
            button.UseVisualStyleBackColor = true;
            button.BackColor = SystemColors.Window;
            button.FlatAppearance.BorderColor = Color.Gray;
            button.FlatAppearance.MouseOverBackColor = Color.White;
            button.Padding = new Padding(2);

            string bild = item.Bild;
            // The picture is loaded only when a name is given and the file exists under the
            // catalog directory; otherwise the button shows text only. ZeigeOrdner disposes the
            // bitmap when the grid is rebuilt.
            if (bild != "" && File.Exists(_KatalogVerzeichnis + bild))
            {
                button.Image = new Bitmap(_KatalogVerzeichnis + bild);
                button.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            }
            button.Click += new EventHandler(ButtonClickHandler);

            return button;
        }

        private void ButtonClickHandler(object sender, EventArgs e)
        {
            // Each grid button carries its TreeNode in Tag, and that node carries the KatalogItem;
            // articles are opened, folders are navigated as if clicked in the tree.
            if (sender.GetType() == typeof(Button))
            {
                Button button = (Button)sender;
                if (button.Tag != null && button.Tag.GetType() == typeof(TreeNode))
                {
                    TreeNode treeNode = (TreeNode)button.Tag;
                    if (treeNode != null && treeNode.Tag != null && treeNode.Tag.GetType() == typeof(KatalogItem))
                    {
                        KatalogItem item = (KatalogItem)treeNode.Tag;
                        if (item.Typ == KatalogItemTyp.Artikel)
                        {
                            gkoÖffnenButtonClickHandler(treeNode);
                        }
                        else if (item.Typ == KatalogItemTyp.Ordner)
                        {
                            // An Ordner without children therefore shows its parent's contents,
                            // like a leaf.
                            TreeViewNodeMouseClick(treeNode);
                        }
                    }
                }
            }
        }

        private void ZeigeNavigation(TreeNode treeNode)
        {
            // Old crumbs are disposed backwards for the same index reason as in ZeigeOrdner, each
            // with the font it owns.
            for (int i = this.flowLayoutPanelNavigation.Controls.Count - 1; i >= 0; i--)
            {
                Control alterButton = this.flowLayoutPanelNavigation.Controls[i];
                alterButton.Font.Dispose();
                alterButton.Dispose();
            }
            this.flowLayoutPanelNavigation.Controls.Clear();
            // Collects the node and its ancestors bottom-up, then adds buttons from the last entry
            // down so the root comes first. Example: for Küche\Schränke\Oben the crumbs read
            // Küche, Schränke, Oben.
            List<TreeNode> nodes = new List<TreeNode>();
            nodes.Add(treeNode);
            for (TreeNode parent = treeNode.Parent; parent != null; parent = parent.Parent) { nodes.Add(parent); }
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                using (Graphics g = this.CreateGraphics())
                {
                    Button navigationButton = new Button();
                    navigationButton.Text = nodes[i].Text;
                    navigationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8 * _Zoom,
                       System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // Width is the measured caption plus 15 pixels, so a caption measuring 40.3
                    // becomes 55 after truncation to int; the height stays 30 at any zoom.
                    SizeF sizeF = g.MeasureString(navigationButton.Text, navigationButton.Font);
                    sizeF.Width += 15F;
                    navigationButton.Width = (int)sizeF.Width;
                    navigationButton.Height = 30;
                    navigationButton.Padding = new Padding(0);
                    navigationButton.Margin = new Padding(1);
                    navigationButton.FlatStyle = FlatStyle.Flat;
                    navigationButton.FlatAppearance.BorderColor = Color.Gray;
                    navigationButton.BackColor = Color.White;
                    // The crumb keeps its node so a click can navigate back to it.
                    navigationButton.Tag = nodes[i];

                    navigationButton.Click += new EventHandler(NavigationButtonClickHandler);

                    this.flowLayoutPanelNavigation.Controls.Add(navigationButton);
                }
            }
        }

        private void NavigationButtonClickHandler(object sender, EventArgs e)
        {
            if (sender != null && sender.GetType() == typeof(Button))
            {
                Button button = (Button)sender;
                if (button.Tag != null && button.Tag.GetType() == typeof(TreeNode))
                {
                    TreeNode treeNode = (TreeNode)button.Tag;
                    // Routed like a tree click, so a crumb for a leaf node shows its parent's
                    // folder.
                    TreeViewNodeMouseClick(treeNode);
                }
            }
        }

        private void TreeViewNodeMouseClickHandler(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeViewNodeMouseClick(e.Node);
        }
        private void TreeViewNodeMouseDoubleClickHandler(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only tagged article nodes are opened; folders and untagged nodes do nothing here.
            gkoÖffnenButtonClickHandler(e.Node);
        }

        private void LadeXmlInTreeView(string katalogXmlPfad, TreeView treeView)
        {
            XmlDocument xmlDokument = new XmlDocument();
            // With no resolver the document cannot pull in external DTDs or entities while
            // loading.
            xmlDokument.XmlResolver = null;
            xmlDokument.Load(katalogXmlPfad);
            // Cleared only after a successful load, so a parse exception leaves the previous tree
            // in place.
            treeView.Nodes.Clear();
            TreeViewKnotenLaden(treeView.Nodes, xmlDokument.DocumentElement);
        }

        private void TreeViewKnotenLaden(TreeNodeCollection treeNodeCollection, XmlNode xmlKnoten)
        {
            // Text, comment and whitespace children are skipped; only elements become tree nodes.
            foreach (XmlNode xmlKindKnoten in xmlKnoten.ChildNodes)
            {
                if (xmlKindKnoten.NodeType != XmlNodeType.Element) continue;
                string text = xmlKindKnoten.Name;
                // An element with a Text attribute becomes a node captioned with it; only Artikel
                // and Ordner elements also get a KatalogItem, so other element names appear in the
                // tree but produce no grid button.
                if (xmlKindKnoten.Attributes["Text"] != null)
                {
                    text = xmlKindKnoten.Attributes["Text"].Value;
                    TreeNode itemTreeNode = treeNodeCollection.Add(text);
                    if (xmlKindKnoten.Name == "Artikel")
                    {
                        KatalogItemTyp xmlTyp = KatalogItemTyp.Artikel;
                        string xmlText = xmlKindKnoten.Attributes["Text"].Value;
                        string xmlDatei = "";
                        if (xmlKindKnoten.Attributes["Datei"] != null) { xmlDatei = xmlKindKnoten.Attributes["Datei"].Value; }
                        string xmlBild = "";
                        if (xmlKindKnoten.Attributes["Bild"] != null) { xmlBild = xmlKindKnoten.Attributes["Bild"].Value; }
                        Bildgröße xmlBildgröße = Bildgröße.klein150x150;
                        // Only the exact value groß selects the large size.
                        if (xmlKindKnoten.Attributes["Bildgröße"] != null && xmlKindKnoten.Attributes["Bildgröße"].Value == "groß")
                        { xmlBildgröße = Bildgröße.groß225x225; }

                        KatalogItem data = new KatalogItem(xmlTyp, xmlText, xmlDatei, xmlBild, xmlBildgröße);
                        itemTreeNode.Tag = data;
                    }
                    else if (xmlKindKnoten.Name == "Ordner")
                    {
                        KatalogItemTyp xmlTyp = KatalogItemTyp.Ordner;
                        string xmlText = xmlKindKnoten.Attributes["Text"].Value;
                        string xmlBild = "";
                        if (xmlKindKnoten.Attributes["Bild"] != null) { xmlBild = xmlKindKnoten.Attributes["Bild"].Value; }
                        Bildgröße xmlBildgröße = Bildgröße.klein150x150;
                        if (xmlKindKnoten.Attributes["Bildgröße"] != null && xmlKindKnoten.Attributes["Bildgröße"].Value == "groß")
                        { xmlBildgröße = Bildgröße.groß225x225; }

                        // Folders carry no file name.
                        KatalogItem data = new KatalogItem(xmlTyp, xmlText, "", xmlBild, xmlBildgröße);
                        itemTreeNode.Tag = data;
                    }
                    // Recursion turns nested elements into child nodes at any depth.
                    this.TreeViewKnotenLaden(itemTreeNode.Nodes, xmlKindKnoten);
                }
                else
                {
                    // An element without a Text attribute still appears, under the literal caption
                    // FEHLER, and its children are loaded beneath it.
                    TreeNode itemTreeNode = treeNodeCollection.Add("FEHLER");
                    this.TreeViewKnotenLaden(itemTreeNode.Nodes, xmlKindKnoten);
                }
            }
        }

        // Öffnen des Artikels --------------------------------------------------------------------------- 
        private void gkoÖffnenButtonClickHandler(TreeNode treeNode)
        {
            // Only tagged article nodes open; the file must exist under the catalog directory and
            // end in .gko, a case-sensitive check.
            if (treeNode != null && treeNode.Tag != null && treeNode.Tag.GetType() == typeof(CatalogControl.KatalogItem))
            {
                KatalogItem item = (KatalogItem)treeNode.Tag;
                if (item.Typ == KatalogItemTyp.Artikel)
                {
                    string artikelPfad = _KatalogVerzeichnis + item.Datei;
                    if (artikelPfad != "" && File.Exists(artikelPfad) && artikelPfad.EndsWith(".gko"))
                    {
                        // When the current project excludes no articles, the file is imported
                        // directly into a fresh ProjectSettings with every view check off;
                        // otherwise the path and the parent form go to TemplateSelectionForm.
                        if (ProjectController.CurrentProject.ExcludedArticles.Count == 0)
                        {
                            ProjectSettings projektZentrale = new ProjectSettings();

                            SearchOptions viewOption = new SearchOptions();
                            viewOption.CheckBack = false;
                            viewOption.CheckFront = false;
                            viewOption.CheckSide = false;
                            viewOption.CheckBottom = false;
                            viewOption.CheckTop = false;

                            //Default options            
                            if (XmlProjectImporter.ImportXmlProject(projektZentrale, artikelPfad, viewOption) && projektZentrale != null && projektZentrale.Articles.Count > 0) // Projekte wird gefüllt
                            {
                                // The selected template is saved and cleared while the modal
                                // configurator runs, then restored once it closes.
                                ArticleTemplate allgemeinBesourcen = (ArticleTemplate)ProjectController.SelectedTemplate;
                                ProjectController.SelectedTemplate = null;

                                // Only the first imported article is configured, after its
                                // description is made unique.
                                projektZentrale.Articles[0].Description = UniqueNameGenerator.MakeUniqueName(projektZentrale.Articles[0].Description); 

                                new ArticleConfigurator(projektZentrale.Articles[0], false).ShowDialog();
                                ProjectController.SelectedTemplate = allgemeinBesourcen;
                            }
                            // The parent form closes even when the import fails or yields no
                            // articles.
                            this.ParentForm.Close();
                            return;
                        }
                        else
                        {
                            new TemplateSelectionForm(artikelPfad, this.ParentForm).ShowDialog();
                        }
                    }
                }
            }
        }

    }
}
