/*
 * Shows a catalog window with a category tree on the left and a panel of 180x180 buttons on the
 * right. Selecting a tree node that has children rebuilds the panel with one button per child. A
 * child that CabinetFactory.CreateCabinet maps to an item becomes an article button, and one it
 * does not map becomes a folder button if it has children of its own. Any other child gets no
 * button. A folder button selects its node, which triggers the rebuild again, while an article
 * button builds a fresh item from its code, closes this form and opens ArticleConfigurator
 * modally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace Core
{
    public class CatalogForm : Form
    {
        /// <summary>
        /// Never assigned in this class, so the components branch of Dispose does not run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelArtikel;
		/// <summary>
		/// Multiplier for every font created here, or 1 without DPI scaling; at 1.5 an article
		/// button font becomes 15 pt instead of 10.
		/// </summary>
		private float scaleFactor;
        
        public CatalogForm()
        {
            InitializeComponent();
			// AutoScaleMode is None, so the form font is scaled by hand, for example 8.25 * 1.25 =
			// 10.3 pt.
			if(ProjectController.DpiScaled)
            {
            	scaleFactor = ProjectController.DpiScale;
				
				this.Font = new Font(this.Font.FontFamily,this.Font.Size * scaleFactor);
            }else{
            	scaleFactor = 1;
            }
        }
		
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs arg)
        {
            TreeView treeView = (TreeView)sender;
            // Only a node with children rebuilds the panel, so selecting a leaf leaves the current
            // buttons in place.
            if (treeView.SelectedNode.Nodes.Count > 0)
            {
                // Runs backwards because disposing a control also removes it from the panel's
                // Controls. Each image and font was created for its own button, so freeing them
                // here releases their GDI handles.
                for (int i = flowLayoutPanelArtikel.Controls.Count - 1; i >= 0; i--)
                {
                    Button alterButton = (Button)flowLayoutPanelArtikel.Controls[i];
                    if (alterButton.Image != null) alterButton.Image.Dispose();
                    alterButton.Font.Dispose();
                    alterButton.Dispose();
                }
                flowLayoutPanelArtikel.Controls.Clear();
                string url = "";

                // One tooltip serves the article buttons of this rebuild, and AutoPopDelay keeps a
                // tip visible for 10 seconds.
                ToolTip toolTip = new System.Windows.Forms.ToolTip();
                toolTip.AutoPopDelay = 10000; 
                // Display delay
                toolTip.InitialDelay = 100; 
                // Die Zeit, die vergeht: wenn ein Maus sich von einem Steuerelement zum nächsten bewegt
                toolTip.ReshowDelay = 500;
                // zeigt einen QuickInfo-Fester für eine aktive Steuerelement unabhängig, ob das Steuerelement oder das enthaltende Formular fokussiert wird.
                toolTip.ShowAlways = true;
                // Gibt an, ob der QuickInfo-Fester als ein Ballon-Stil QuickInfo angezeigt werden soll, und nicht als einen rechteckigen QuickInfo.
                toolTip.IsBalloon = true;
                foreach (TreeNode knoten in treeView.SelectedNode.Nodes)
                {
                    // The node Name is the article code; a null result means the child is a folder
                    // or gets no button at all.
                    IPlacementItem element = CabinetFactory.CreateCabinet(knoten.Name);
                    if (element!=null)
                    {
                        // Looks for <Name>.jpg and falls back to keinBild.jpg; if that is missing
                        // too, the check below leaves the button without an image.
                        url = Path.Combine(Environment.CurrentDirectory, "Library", "Artikelbilder", knoten.Name + ".jpg");
                        if (!File.Exists(url))
                        {
                            url = Path.Combine(Environment.CurrentDirectory, "Library", "Artikelbilder", "keinBild.jpg");
                        }
                        Button button = new Button();
						button.FlatStyle = FlatStyle.Flat;
                        // FlowLayoutPanel arranges its children itself, so the Location set below
                        // has no effect on where the button appears.
                        flowLayoutPanelArtikel.Controls.Add(button);
                        // articleButton_Click reads this item back, but only to take its Code.
                        button.Tag = element;
                        if (File.Exists(url))
                        {
                            button.Image = new Bitmap(url);
                        }
                        button.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                        button.Location = new System.Drawing.Point(3, 3);
                        button.Name = knoten.Name;
                        button.Size = new System.Drawing.Size(180, 180);
                        button.FlatAppearance.BorderColor = Color.DodgerBlue;
                        button.Padding = new Padding(2);
                        button.FlatAppearance.MouseOverBackColor = Color.White;
                        button.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F * scaleFactor, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                        button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                        button.Text = element.Label;
                        button.UseVisualStyleBackColor = true;
                        button.BackColor = SystemColors.Window;
                        button.Click += new System.EventHandler(this.articleButton_Click);
                        button.MouseEnter += new EventHandler(this.button_MouseEnter);
                        button.MouseLeave += new EventHandler(this.button_MouseLeave);
                        // The article's Material is shown on hover.
                        toolTip.SetToolTip(button, element.Material);
                    }
                    else
                        if (knoten.Nodes.Count > 0)
                        {
                            // Relative path, resolved against the working directory; falls back to
                            // Ordner.jpg. There is no existence check before the Bitmap is
                            // created, so the Bitmap constructor throws if neither file exists.
                            url = Path.Combine("Library", "Artikelbilder", knoten.Name + ".jpg");
                            if (!File.Exists(url))
                            {
                                url = Path.Combine("Library", "Artikelbilder", "Ordner.jpg");
                            }
                            Button button = new Button();
							button.FlatStyle = FlatStyle.Flat;
                            flowLayoutPanelArtikel.Controls.Add(button);
                            // The TreeNode goes in Tag so folderButton_Click can select it.
                            button.Tag = knoten;
                            button.Image = new Bitmap(url);
                            button.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                            button.Location = new System.Drawing.Point(3, 3);
                            button.Name = knoten.Name;
                            button.Size = new System.Drawing.Size(180, 180);
                            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F * scaleFactor, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                            button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                            button.Text = knoten.Text;
                            button.UseVisualStyleBackColor = true;
                            button.BackColor = SystemColors.Window;
                            button.FlatAppearance.BorderColor = Color.DodgerBlue;
                            button.Padding = new Padding(2);
                            button.FlatAppearance.MouseOverBackColor = Color.White;
                            button.Click += new System.EventHandler(this.folderButton_Click);
                            button.MouseEnter += new EventHandler(this.button_MouseEnter);
							button.MouseLeave += new EventHandler(this.button_MouseLeave);
                        }
                }
            }
        }

        /// <summary>
        /// Builds a new item from the tagged item's Code instead of reusing the listed instance.
        /// </summary>
        private void articleButton_Click(object senden, System.EventArgs e)
        {
            Control control = (Control)senden;
            IPlacementItem artikel = (IPlacementItem)control.Tag;
            //String wie wird das prudkt erstellt
            aktualisiereKonfigErstelleProdukt(artikel.Code);
        }

        private void folderButton_Click(object senden, EventArgs e)
        {
            Button button = (Button)senden;
            TreeNode tag = (TreeNode)button.Tag;
            tag.Expand();
            // Selecting a child node raises AfterSelect, which disposes this button and refills
            // the panel with that node's children.
            treeView1.SelectedNode = tag;
        }

        private void treeView1_DoubleClick(object senden, EventArgs e)
        {
        }

        /// <summary>
        /// Items whose exact type is not ArticleTemplate get earlier selections restored and are
        /// then initialized; an exact ArticleTemplate skips both. A null result shows a message and
        /// leaves the catalog open.
        /// </summary>
        private void aktualisiereKonfigErstelleProdukt(String produktTyp)
        {
            IPlacementItem choosenArticle = CabinetFactory.CreateCabinet(produktTyp);
            if (choosenArticle != null && choosenArticle.GetType() != typeof(ArticleTemplate))
            {
                ArticleTemplate.RestoreSelections(choosenArticle);
                choosenArticle.Initialize();
            }
				if (choosenArticle==null)
			        {
					
			            MessageBox.Show("Die Artikelklasse " + produktTyp + " ist noch nicht Registriert\noder Sie existiert nicht!");
			        }
			        else
			        {
			            // The catalog closes before the configurator opens, so control returns to
			            // the caller only after the dialog ends.
			            this.Close();
			            new ArticleConfigurator(choosenArticle, false).ShowDialog();
			        }
        }

        private void button_MouseEnter(object senden, EventArgs e)
        {
            Button button = (Button)senden;
			// Border plus padding stays 3 px in both states (1 + 2 on leave, 3 + 0 on enter), so
			// the image and text do not shift.
			button.Padding = new Padding(0);
			button.FlatAppearance.BorderSize = 3;
        }

        private void button_MouseLeave(object senden, EventArgs e)
        {
            Button button = (Button)senden;
			button.Padding = new Padding(2);
			button.FlatAppearance.BorderSize = 1;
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
        /// Builds a fixed tree in which each Name is passed to CreateCabinet and each Text is the
        /// label. Category nodes reuse their Text as Name, and the factory's answer decides whether
        /// a node is shown as an article or a folder.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Korpusbauweise");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Endlosbauweise");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Sandwichbauweise");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("X-Bauweise");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Allgemeine Schränke", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Traverse liegend");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Traverse stehend");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Küchenschränke", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Schiebetüren TopLine XL");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Dachschräge seitlich");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Dachschräge hinten");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Schrank mit schräger Front");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Eckschrank");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Schränke", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Rechteckiger Zuschnitt");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Zuschnitte", new System.Windows.Forms.TreeNode[] {
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Podest");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Säule");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("U-Blende");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("L-Blende");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Sockelplatte");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Baugruppen", new System.Windows.Forms.TreeNode[] {
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21});
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Generator für Arbeitsplatten");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Arbeitsplatten", new System.Windows.Forms.TreeNode[] {
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Vorlage");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Quaviren", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode16,
            treeNode22,
            treeNode24,
            treeNode25});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Core.CatalogForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.flowLayoutPanelArtikel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanelArtikel);
            this.splitContainer1.Size = new System.Drawing.Size(885, 601);
            this.splitContainer1.SplitterDistance = 293;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "KBW";
            treeNode1.Text = "Korpusbauweise";
            treeNode2.Name = "EBW";
            treeNode2.Text = "Endlosbauweise";
            treeNode3.Name = "SBW";
            treeNode3.Text = "Sandwichbauweise";
            treeNode4.Name = "XBW";
            treeNode4.Text = "X-Bauweise";
            treeNode5.Name = "Allgemeine Schränke";
            treeNode5.Text = "Allgemeine Schränke";
            treeNode6.Name = "GKTL";
            treeNode6.Text = "Traverse liegend";
            treeNode7.Name = "GKTS";
            treeNode7.Text = "Traverse stehend";
            treeNode8.Name = "Küchenschränke";
            treeNode8.Text = "Küchenschränke";
            treeNode9.Name = "TOPLINEXL";
            treeNode9.Text = "Schiebetüren TopLine XL";
            treeNode10.Name = "DSSEITLICH";
            treeNode10.Text = "Dachschräge seitlich";
            treeNode11.Name = "DSHINTEN";
            treeNode11.Text = "Dachschräge hinten";
            treeNode12.Name = "SCHRAEGFRONT";
            treeNode12.Text = "Schrank mit schräger Front";
            treeNode13.Name = "ECKSCHRANK";
            treeNode13.Text = "Eckschrank";
            treeNode14.Name = "Schränke";
            treeNode14.Text = "Schränke";
            treeNode15.Name = "BGREZUSCHNITT";
            treeNode15.Text = "Rechteckiger Zuschnitt";
            treeNode16.Name = "Zuschnitte";
            treeNode16.Text = "Zuschnitte";
            treeNode17.Name = "BGPODEST";
            treeNode17.Text = "Podest";
            treeNode18.Name = "BGSAEULE";
            treeNode18.Text = "Säule";
            treeNode19.Name = "BGUBLENDE";
            treeNode19.Text = "U-Blende";
            treeNode20.Name = "BGLBLENDE";
            treeNode20.Text = "L-Blende";
            treeNode21.Name = "BGSOCKELPLATTE";
            treeNode21.Text = "Sockelplatte";
            treeNode22.Name = "Baugruppen";
            treeNode22.Text = "Baugruppen";
            treeNode23.Name = "AP";
            treeNode23.Text = "Generator für Arbeitsplatten";
            treeNode24.Name = "Arbeitsplatten";
            treeNode24.Text = "Arbeitsplatten";
            treeNode25.Name = "AWD";
            treeNode25.Text = "Vorlage";
            treeNode26.Name = "Quaviren";
            treeNode26.Text = "Quaviren";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode26});
            this.treeView1.Size = new System.Drawing.Size(293, 601);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            // 
            // flowLayoutPanelArtikel
            // 
            this.flowLayoutPanelArtikel.AutoScroll = true;
            this.flowLayoutPanelArtikel.BackColor = System.Drawing.SystemColors.Window;
            this.flowLayoutPanelArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelArtikel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelArtikel.Name = "flowLayoutPanelArtikel";
            this.flowLayoutPanelArtikel.Size = new System.Drawing.Size(588, 601);
            this.flowLayoutPanelArtikel.TabIndex = 0;
            // 
            // Katalog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(885, 601);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "Katalog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gekko3D - Artikelkatalog";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
