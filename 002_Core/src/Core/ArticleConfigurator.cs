/*
 * Edits the value entries of one placement item in a dialog. The entries' '#'-separated Unit keys
 * become a group tree, and choosing a node lays out rows of labels, text boxes and pulldowns for
 * that node's entries in a scrolling panel. Each edit runs the entry's Validate and the item's
 * Initialize, rebuilds the rows or the tree, and redraws the optional 2D drawing, which can also
 * be saved as a DXF file. The selected node key, the view fields, the checkbox choices and a
 * copied pulldown value are static, so they outlive the dialog. Committing adds a new item to the
 * project's article or template list and calls Finish; closing without a commit restores the
 * values backed up at construction for an item that already exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using graficInterface;
using Core.Properties;

namespace Core
{
    /// <summary>
    /// Rows are bound directly to the entries of the item passed to the constructor, not to copies,
    /// so every edit changes that item at once; the backup and FormClosing are what undo edits that
    /// were never committed.
    /// </summary>
    public class ArticleConfigurator : Form
    {

        /// <summary>
        /// Win32 scroll-bar selectors passed as nBar to GetScrollPos and SetScrollPos: 0 picks the
        /// horizontal bar and 1 the vertical bar.
        /// </summary>
        private const int SB_HORZ = 0x0;
        private const int SB_VERT = 0x1;

        /// <summary>
        /// Reads the thumb position of one scroll bar of a window handle; it is used to remember
        /// the tree's scroll state while its nodes are rebuilt.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        extern public static int GetScrollPos(IntPtr hWnd, int nBar);

        /// <summary>
        /// Writes a thumb position back; bRedraw true makes the bar repaint at once.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        extern public static int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        /// <summary>
        /// Scroll position of the group tree, captured by GetScrollPosition before the nodes are
        /// cleared and applied again by SetScrollPosition afterwards; X holds the horizontal bar
        /// and Y the vertical bar.
        /// </summary>
        private Point ScrollPosition = new Point();

        #region ▼public static Felder
        /// <summary>
        /// Key (a Unit string) of the tree node whose rows are shown. It is static, so it carries
        /// over from one dialog to the next. Every assignment, even of the same key, also clears
        /// ViewTarget and sets the three angles to 0. That also resets LastPosition and the Last
        /// dimension properties, because they alias the same fields.
        /// </summary>
        public static string SelectedNodeKey { get { return angezeigterArtikel; } set { angezeigterArtikel = value; ViewTarget = null; ViewAngleX = 0f; ViewAngleY = 0f; ViewAngleZ = 0f; } }
        /// <summary>
        /// Backing field; an empty value means no node has been chosen yet, and the tree build then
        /// picks the first root node.
        /// </summary>
        private static string angezeigterArtikel = "";
        #endregion ▲public static Felder

        #region ▼private static Felder
        /// <summary>
        /// Static view state that code outside this form can read and write; here only the
        /// SelectedNodeKey setter and the constructor reset it.
        /// </summary>
        public static Vector3 ViewTarget = null;
        public static float ViewAngleX = 0f;
        public static float ViewAngleY = 0f;
        public static float ViewAngleZ = 0f;
        // die zuletzt berechnete Zone: Gruppe, Lage und Maße (Breite, Tiefe, Höhe)
        public static string GroupKey { get { return SelectedNodeKey; } }
        /// <summary>
        /// These properties have no storage of their own: LastPosition is ViewTarget, LastWidth is
        /// ViewAngleX, LastDepth is ViewAngleY and LastHeight is ViewAngleZ. Writing a width
        /// therefore also changes the X angle, and the reverse.
        /// </summary>
        public static Vector3 LastPosition { get { return ViewTarget; } set { ViewTarget = value; } }
        public static float LastWidth { get { return ViewAngleX; } set { ViewAngleX = value; } }
        public static float LastDepth { get { return ViewAngleY; } set { ViewAngleY = value; } }
        public static float LastHeight { get { return ViewAngleZ; } set { ViewAngleZ = value; } }
        /// <summary>
        /// Whether the drawing area is open. It is static, but the constructor overwrites it for
        /// each item: false for code AWD, true otherwise.
        /// </summary>
        private static bool istZeichnungAngezeigt = false;
        private static bool istPrivaterModus = true;
        /// <summary>
        /// Checkbox choices kept in static fields so the next dialog opens with the same settings;
        /// the constructor copies them into the boxes and the CheckedChanged handlers write them
        /// back.
        /// </summary>
        private static bool istAnsichtVorlagenWerteGesetzt = true;
        private static bool istAnsichtExpertenWerteGesetzt = true;
        private static bool istLtAutoVervollständigungAngezeigt = true;
        /// <summary>
        /// Value copied through the combo box context menu. It is static, so it can be pasted into
        /// a pulldown of another item in a later dialog, but only where it is one of that
        /// pulldown's options.
        /// </summary>
        private static string letzerWertBox = "";
        #endregion ▲private static Felder

        #region ▼private Felder
        private IContainer components;

        /// <summary>
        /// Limit for scrollRetryCount in BautEigenschaftsUndWertebilder: with 5, a failing build is
        /// retried six times before the error is shown.
        /// </summary>
        private int scrollMin = 5;

        private SplitContainer spcArtikel;
        private PictureBox picBoxArtikelBild;
        private PictureBox picBoxWertBild;
        private Button btnUbernahmeDerArtikelEigenschaften;
        private Button btnEigenschaftenZurucksetzen;
        private SplitContainer spcArtikelBezeichnungWerte;
        private Panel panelArtikelBezeichnung;
        private Panel panelArtikelWerte;
        private PictureBox picBoxEigenschaftsBild;
        private SplitContainer splitContainer0;
        private TreeView treeViewArtikelWerte;

        private NumericUpDown updArtikelAnzahl;
        private Label lblArtikelAnzahl;
        private TextBox txtBoxArtikelBezeichnung;
        private Label lblArtikelBezeichnung;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem kopierenToolStripMenuItem;
        private ToolStripMenuItem einfügenToolStripMenuItem;
        private PictureBox picBoxHintergrundWertebilder;
        private SplitContainer splitContainer1;
        private Button btnArtikelzeichnung;
        private Panel panelArtikelzeichnung;
        private Button btnAnsichtVonOben;
        private Button btnAnsichtVonRechts;
        private Button btnAnsichtVonVorne;
        private SplitContainer splitContainerArtikelZeichnung;
        private ToolTip toolTip1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem kopierenToolStripMenuItem1;
        private ToolStripMenuItem einfügenToolStripMenuItem1;
        private CheckBox chkBoxAnsichtVorlageWerte;
        private CheckBox chkBoxAnsichtExpertenWerte;
        private CheckBox chkBoxKollisionsErkennung;
        private Button btnMessPunkteAnzeigen;
        private CheckBox chkBoxLtAutoVervollständigung;
        private CheckBox chkBoxFehlerAnzeigen;
        private Button btnDxfExport;
        private SaveFileDialog fileDialogDxf;

        /// <summary>
        /// The item being edited. Its Values list drives the tree, the rows, the backup and the
        /// commit.
        /// </summary>
        private IPlacementItem articleArtikel;
        /// <summary>
        /// Drawing panel, created only for items whose Code is not AWD. It stays null otherwise,
        /// which is why the redraw calls test it first.
        /// </summary>
        private DrawingPanel articleArtikel_2D;

        /// <summary>
        /// Gate for AWComboBoxLinear_SelectedIndexChanged. It is set by a user commit, by a
        /// gallery, or by an accepted favorites dialog, and cleared as soon as the handler starts.
        /// Index changes made while rows are rebuilt or a value is pasted therefore do not run the
        /// update again.
        /// </summary>
        private bool isWertComboBoxClicked = false;
        /// <summary>
        /// Factor applied to every font created for the value rows; it is 1 when the project
        /// reports no DPI scaling.
        /// </summary>
        private float displayScalingFaktor = 1f;
        /// <summary>
        /// Number of retries the row build has already made; it is set back to 0 after each build.
        /// </summary>
        int scrollRetryCount = 0;
        /// <summary>
        /// True when an item that already belongs to the project is being edited. Its values are
        /// then backed up and restored on a close without commit, and the commit does not add the
        /// item to the project a second time.
        /// </summary>
        private bool isVorlage = false;
        /// <summary>
        /// Combo box that was last right-clicked; the copy and paste items of contextMenuStrip2 act
        /// on its entry.
        /// </summary>
        private ComboBox rechteMausKontextclickBox;
        /// <summary>
        /// Set by a mouse click on a tree node. AfterSelect rebuilds the rows only while this is
        /// true, so selections made by the tree build itself are ignored.
        /// </summary>
        private bool isArtikelSelectionNotFromCode = false;
        /// <summary>
        /// Set by the commit button before it closes the form, so FormClosing knows not to restore
        /// the backup. It is cleared again when a duplicate name stops the commit.
        /// </summary>
        private bool istUebernahmeErfolgt = false;
        /// <summary>
        /// Text of a linear field at the moment it got focus; AWText_Leave normalizes the text only
        /// when it differs from this value.
        /// </summary>
        private string letzerEigenschaftswert = "";
        /// <summary>
        /// Copies of the Zahl, Linear and Default2 entries, keyed by their Text. They are taken in
        /// the constructor when isVorlage is set; the field is null otherwise.
        /// </summary>
        Dictionary<string, IValueEntry> backDictionary = null;
        /// <summary>
        /// Running tab order for the input controls. It restarts at 0 on every row build, so the
        /// tab order follows the list from top to bottom.
        /// </summary>
        private int tabIndexZaehler = 0;
        #endregion ▲private Felder

        #region ---> public ArticleConfigurator <---
        /// <summary>
        /// Saves an undo state before anything is touched. It then builds the form, scales the
        /// fonts, sizes the window to the screen and backs up the values. Finally it decides
        /// whether a drawing is shown and lays out the rows.
        /// </summary>
        public ArticleConfigurator(IPlacementItem art, bool isVorlage)
        {
            // Taken first, so undo returns to the state before this dialog changed anything.
            UndoRedoManager.SaveState();

            // Going through the property also clears the static view target and angles, so the new
            // dialog starts with no node and a neutral view.
            ArticleConfigurator.SelectedNodeKey = "";
            ViewTarget = null;

            InitializeComponent();

            // Only the form and the bottom-bar controls are scaled here; the row controls use
            // displayScalingFaktor when BautEigenschaftsUndWertebilder creates their fonts.
            // Example: a factor of 1.25 turns the 9.75 pt bar font into about 12.19 pt.
            if (ProjectController.DpiScaled)
            {
                displayScalingFaktor = ProjectController.DpiScale;
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * displayScalingFaktor);
                lblArtikelBezeichnung.Font = new Font(lblArtikelBezeichnung.Font.FontFamily, lblArtikelBezeichnung.Font.Size * displayScalingFaktor);
                txtBoxArtikelBezeichnung.Font = new Font(txtBoxArtikelBezeichnung.Font.FontFamily, txtBoxArtikelBezeichnung.Font.Size * displayScalingFaktor);
                lblArtikelAnzahl.Font = new Font(lblArtikelAnzahl.Font.FontFamily, lblArtikelAnzahl.Font.Size * displayScalingFaktor);
                updArtikelAnzahl.Font = new Font(updArtikelAnzahl.Font.FontFamily, updArtikelAnzahl.Font.Size * displayScalingFaktor);
            }
            else
                displayScalingFaktor = 1f;

            this.articleArtikel = art;
            this.isVorlage = isVorlage;
            this.Height = System.Windows.Forms.Screen.FromControl(this).WorkingArea.Height;  // dynamische Höhe passend zur derzeitigen Bildschirmauflösung
            // The width is 840 but the centering uses 820. On a working area 1920 wide, X is (1920
            // − 820) / 2 = 550, and the form starts at the top edge.
            this.Width = 840;
            this.Location = new System.Drawing.Point((Screen.FromControl(this).WorkingArea.Width - 820) / 2, 0);

            // Restores the choices of the last dialog. Because the designer checks every box, a
            // stored false raises CheckedChanged here and runs that handler already.
            chkBoxAnsichtVorlageWerte.Checked = istAnsichtVorlagenWerteGesetzt;
            chkBoxAnsichtExpertenWerte.Checked = istAnsichtExpertenWerteGesetzt;
            chkBoxLtAutoVervollständigung.Checked = ArticleConfigurator.istLtAutoVervollständigungAngezeigt;

            // Level must lie within the up-down range, 1 to 100 with the designer minimum and the
            // default maximum; NumericUpDown throws for a value outside it.
            updArtikelAnzahl.Value = (decimal)articleArtikel.Level;
            txtBoxArtikelBezeichnung.Text = articleArtikel.Description;

            // The backup holds objects built by each kind's copy constructor, so later edits to
            // the live entries do not reach it.
            if (isVorlage)
            {
                try
                {
                    // Entries are keyed by Text. A second entry with the same Text makes Add
                    // throw; the catch then shows a message and the remaining entries are not
                    // backed up. Zone entries and other kinds are not stored.
                    backDictionary = new Dictionary<string, IValueEntry>();
                    foreach (IValueEntry aw in art.Values)
                    {
                        if (aw.Kind == FieldKind.Zahl)
                        {
                            NumericInput bkpAW = (NumericInput)aw;
                            backDictionary.Add(bkpAW.Text, new NumericInput(bkpAW));
                        }

                        if (aw.Kind == FieldKind.Linear)
                        {
                            PanelInputField bkpAW = (PanelInputField)aw;
                            backDictionary.Add(bkpAW.Text, new PanelInputField(bkpAW));
                        }

                        if (aw.Kind == FieldKind.Default2)
                        {
                            PulldownControl bkpAW = (PulldownControl)aw;
                            backDictionary.Add(bkpAW.Text, new PulldownControl(bkpAW));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fehler in Modul KatalogArtikelKonfigurator\n" + ex.Message);
                }
            }

            // Items with code AWD get no drawing, and their view option boxes are disabled. All
            // other items start with the drawing open. Each view button is enabled only when the
            // item lacks the matching feature: front for HasHandle, top for HasLight, right for
            // HasDrawer.
            if (art.Code == "AWD")
            {
                istZeichnungAngezeigt = false;
                btnArtikelzeichnung.Visible = false;
                chkBoxAnsichtVorlageWerte.Enabled = false;
                chkBoxAnsichtExpertenWerte.Enabled = false;
                chkBoxKollisionsErkennung.Enabled = false;
                chkBoxFehlerAnzeigen.Enabled = false;

            }
            else
            {
                istZeichnungAngezeigt = true;
                btnArtikelzeichnung.Visible = false;
                chkBoxAnsichtVorlageWerte.Enabled = true;
                chkBoxAnsichtExpertenWerte.Enabled = true;
                chkBoxKollisionsErkennung.Enabled = true;
                chkBoxFehlerAnzeigen.Enabled = true;

                btnAnsichtVonVorne.Enabled = !art.HasHandle;
                btnAnsichtVonOben.Enabled = !art.HasLight;
                btnAnsichtVonRechts.Enabled = !art.HasDrawer;
            }

            // The DrawingPanel takes the designer placeholder's place in the same parent, and
            // BringToFront puts it above the other controls there.
            if (art.Code != "AWD")
            {
                this.articleArtikel_2D = new DrawingPanel(articleArtikel, istPrivaterModus);
                panelArtikelzeichnung.Parent.Controls.Add(articleArtikel_2D);
                panelArtikelzeichnung.Parent.Controls.Remove(panelArtikelzeichnung);
                articleArtikel_2D.BringToFront();
            }

            // Opens the drawing area and widens the form, since istZeichnungAngezeigt was just set
            // to true for every item whose code is not AWD.
            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                ZeichneBild();
            }

            panelArtikelWerte.Visible = false;  // erhöht Performance beim initialen aufbau der WerteListe
            BautEigenschaftsUndWertebilder();
            panelArtikelWerte.Visible = true;   // erhöht Performance beim initialen aufbau der WerteListe
        }
        #endregion ----> public ArticleConfigurator <---

        /// <summary>
        /// Disposes the designer components; child controls, including the row controls in the
        /// value panel, are disposed with the form's control tree by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region ---> Designer Stuff <---
        /// <summary>
        /// Designer layout. splitContainer1 splits the form into the editor on the left and the
        /// drawing area on the right, which starts collapsed. The editor is splitContainer0, with
        /// the group tree (added later) in Panel1 and spcArtikel in Panel2. spcArtikel has the
        /// 180-pixel picture strip on top; below it are the scrolling value panel with the option
        /// boxes and the bottom bar with name, count and buttons. The button showing Übernehmen is
        /// btnEigenschaftenZurucksetzen and commits; btnUbernahmeDerArtikelEigenschaften shows
        /// Abbrechen and only closes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleConfigurator));
            this.spcArtikel = new System.Windows.Forms.SplitContainer();
            this.panelArtikelBezeichnung = new System.Windows.Forms.Panel();
            this.picBoxWertBild = new System.Windows.Forms.PictureBox();
            this.picBoxEigenschaftsBild = new System.Windows.Forms.PictureBox();
            this.picBoxArtikelBild = new System.Windows.Forms.PictureBox();
            this.picBoxHintergrundWertebilder = new System.Windows.Forms.PictureBox();
            this.spcArtikelBezeichnungWerte = new System.Windows.Forms.SplitContainer();
            this.panelArtikelWerte = new System.Windows.Forms.Panel();
            this.chkBoxLtAutoVervollständigung = new System.Windows.Forms.CheckBox();
            this.chkBoxAnsichtExpertenWerte = new System.Windows.Forms.CheckBox();
            this.chkBoxAnsichtVorlageWerte = new System.Windows.Forms.CheckBox();
            this.chkBoxFehlerAnzeigen = new System.Windows.Forms.CheckBox();
            this.chkBoxKollisionsErkennung = new System.Windows.Forms.CheckBox();
            this.btnArtikelzeichnung = new System.Windows.Forms.Button();
            this.updArtikelAnzahl = new System.Windows.Forms.NumericUpDown();
            this.txtBoxArtikelBezeichnung = new System.Windows.Forms.TextBox();
            this.lblArtikelBezeichnung = new System.Windows.Forms.Label();
            this.btnUbernahmeDerArtikelEigenschaften = new System.Windows.Forms.Button();
            this.btnEigenschaftenZurucksetzen = new System.Windows.Forms.Button();
            this.lblArtikelAnzahl = new System.Windows.Forms.Label();
            this.splitContainer0 = new System.Windows.Forms.SplitContainer();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainerArtikelZeichnung = new System.Windows.Forms.SplitContainer();
            this.panelArtikelzeichnung = new System.Windows.Forms.Panel();
            this.btnDxfExport = new System.Windows.Forms.Button();
            this.btnMessPunkteAnzeigen = new System.Windows.Forms.Button();
            this.btnAnsichtVonRechts = new System.Windows.Forms.Button();
            this.btnAnsichtVonOben = new System.Windows.Forms.Button();
            this.btnAnsichtVonVorne = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kopierenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.einfügenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileDialogDxf = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.spcArtikel)).BeginInit();
            this.spcArtikel.Panel1.SuspendLayout();
            this.spcArtikel.Panel2.SuspendLayout();
            this.spcArtikel.SuspendLayout();
            this.panelArtikelBezeichnung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxWertBild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEigenschaftsBild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxArtikelBild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHintergrundWertebilder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcArtikelBezeichnungWerte)).BeginInit();
            this.spcArtikelBezeichnungWerte.Panel1.SuspendLayout();
            this.spcArtikelBezeichnungWerte.Panel2.SuspendLayout();
            this.spcArtikelBezeichnungWerte.SuspendLayout();
            this.panelArtikelWerte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updArtikelAnzahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer0)).BeginInit();
            this.splitContainer0.Panel2.SuspendLayout();
            this.splitContainer0.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerArtikelZeichnung)).BeginInit();
            this.splitContainerArtikelZeichnung.Panel1.SuspendLayout();
            this.splitContainerArtikelZeichnung.Panel2.SuspendLayout();
            this.splitContainerArtikelZeichnung.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcArtikel
            // 
            this.spcArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcArtikel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcArtikel.IsSplitterFixed = true;
            this.spcArtikel.Location = new System.Drawing.Point(0, 0);
            this.spcArtikel.Name = "ArtikelKonfiguratorPanel1";
            this.spcArtikel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcArtikel.Panel1
            // 
            this.spcArtikel.Panel1.Controls.Add(this.panelArtikelBezeichnung);
            // 
            // spcArtikel.Panel2
            // 
            this.spcArtikel.Panel2.Controls.Add(this.spcArtikelBezeichnungWerte);
            this.spcArtikel.Size = new System.Drawing.Size(624, 562);
            this.spcArtikel.SplitterDistance = 180;
            this.spcArtikel.TabIndex = 0;
            this.spcArtikel.TabStop = false;
            // 
            // panelArtikelBezeichnung
            // 
            this.panelArtikelBezeichnung.BackColor = System.Drawing.SystemColors.Control;
            this.panelArtikelBezeichnung.Controls.Add(this.picBoxWertBild);
            this.panelArtikelBezeichnung.Controls.Add(this.picBoxEigenschaftsBild);
            this.panelArtikelBezeichnung.Controls.Add(this.picBoxArtikelBild);
            this.panelArtikelBezeichnung.Controls.Add(this.picBoxHintergrundWertebilder);
            this.panelArtikelBezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelArtikelBezeichnung.Location = new System.Drawing.Point(0, 0);
            this.panelArtikelBezeichnung.Name = "ArtikelbildPanel";
            this.panelArtikelBezeichnung.Size = new System.Drawing.Size(624, 180);
            this.panelArtikelBezeichnung.TabIndex = 0;
            this.panelArtikelBezeichnung.TabStop = true;
            // 
            // picBoxWertBild
            // 
            this.picBoxWertBild.BackColor = System.Drawing.Color.White;
            this.picBoxWertBild.Location = new System.Drawing.Point(285, 12);
            this.picBoxWertBild.Name = "WertBild";
            this.picBoxWertBild.Size = new System.Drawing.Size(150, 150);
            this.picBoxWertBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxWertBild.TabIndex = 2;
            this.picBoxWertBild.TabStop = false;
            // 
            // picBoxEigenschaftsBild
            // 
            this.picBoxEigenschaftsBild.BackColor = System.Drawing.Color.White;
            this.picBoxEigenschaftsBild.Location = new System.Drawing.Point(443, 12);
            this.picBoxEigenschaftsBild.Name = "EigenschaftBild";
            this.picBoxEigenschaftsBild.Size = new System.Drawing.Size(150, 150);
            this.picBoxEigenschaftsBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxEigenschaftsBild.TabIndex = 1;
            this.picBoxEigenschaftsBild.TabStop = false;
            // 
            // picBoxArtikelBild
            // 
            this.picBoxArtikelBild.BackColor = System.Drawing.Color.White;
            this.picBoxArtikelBild.Location = new System.Drawing.Point(18, 12);
            this.picBoxArtikelBild.Name = "ArtikelBild";
            this.picBoxArtikelBild.Size = new System.Drawing.Size(150, 150);
            this.picBoxArtikelBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxArtikelBild.TabIndex = 0;
            this.picBoxArtikelBild.TabStop = false;
            // 
            // picBoxHintergrundWertebilder
            // 
            this.picBoxHintergrundWertebilder.BackColor = System.Drawing.Color.White;
            this.picBoxHintergrundWertebilder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBoxHintergrundWertebilder.Location = new System.Drawing.Point(7, 0);
            this.picBoxHintergrundWertebilder.Name = "HintergrundWertebilder";
            this.picBoxHintergrundWertebilder.Size = new System.Drawing.Size(599, 177);
            this.picBoxHintergrundWertebilder.TabIndex = 3;
            this.picBoxHintergrundWertebilder.TabStop = false;
            // 
            // spcArtikelBezeichnungWerte
            // 
            this.spcArtikelBezeichnungWerte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcArtikelBezeichnungWerte.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spcArtikelBezeichnungWerte.Location = new System.Drawing.Point(0, 0);
            this.spcArtikelBezeichnungWerte.Name = "ArtikelKonfiguratorPanel2";
            this.spcArtikelBezeichnungWerte.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcArtikelBezeichnungWerte.Panel1
            // 
            this.spcArtikelBezeichnungWerte.Panel1.AutoScroll = true;
            this.spcArtikelBezeichnungWerte.Panel1.Controls.Add(this.panelArtikelWerte);
            // 
            // spcArtikelBezeichnungWerte.Panel2
            // 
            this.spcArtikelBezeichnungWerte.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.spcArtikelBezeichnungWerte.Panel2.Controls.Add(this.btnArtikelzeichnung);
            this.spcArtikelBezeichnungWerte.Panel2.Controls.Add(this.updArtikelAnzahl);
            this.spcArtikelBezeichnungWerte.Panel2.Controls.Add(this.txtBoxArtikelBezeichnung);
            this.spcArtikelBezeichnungWerte.Panel2.Controls.Add(this.lblArtikelBezeichnung);
            this.spcArtikelBezeichnungWerte.Panel2.Controls.Add(this.btnUbernahmeDerArtikelEigenschaften);
            this.spcArtikelBezeichnungWerte.Panel2.Controls.Add(this.btnEigenschaftenZurucksetzen);
            this.spcArtikelBezeichnungWerte.Panel2.Controls.Add(this.lblArtikelAnzahl);
            this.spcArtikelBezeichnungWerte.Size = new System.Drawing.Size(624, 378);
            this.spcArtikelBezeichnungWerte.SplitterDistance = 337;
            this.spcArtikelBezeichnungWerte.TabIndex = 0;
            this.spcArtikelBezeichnungWerte.TabStop = false;
            // 
            // panelArtikelWerte
            // 
            this.panelArtikelWerte.AutoScroll = true;
            this.panelArtikelWerte.BackColor = System.Drawing.SystemColors.Control;
            this.panelArtikelWerte.Controls.Add(this.chkBoxLtAutoVervollständigung);
            this.panelArtikelWerte.Controls.Add(this.chkBoxAnsichtExpertenWerte);
            this.panelArtikelWerte.Controls.Add(this.chkBoxAnsichtVorlageWerte);
            this.panelArtikelWerte.Controls.Add(this.chkBoxFehlerAnzeigen);
            this.panelArtikelWerte.Controls.Add(this.chkBoxKollisionsErkennung);
            this.panelArtikelWerte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelArtikelWerte.Location = new System.Drawing.Point(0, 0);
            this.panelArtikelWerte.Name = "ArtikelwertePanel";
            this.panelArtikelWerte.Size = new System.Drawing.Size(624, 337);
            this.panelArtikelWerte.TabIndex = 0;
            // 
            // chkBoxLtAutoVervollständigung
            // 
            this.chkBoxLtAutoVervollständigung.AutoSize = true;
            this.chkBoxLtAutoVervollständigung.Checked = true;
            this.chkBoxLtAutoVervollständigung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxLtAutoVervollständigung.Location = new System.Drawing.Point(344, 0);
            this.chkBoxLtAutoVervollständigung.Name = "chkBoxLtAutoVervollständigung";
            this.chkBoxLtAutoVervollständigung.Size = new System.Drawing.Size(147, 17);
            this.chkBoxLtAutoVervollständigung.TabIndex = 3;
            this.chkBoxLtAutoVervollständigung.TabStop = false;
            this.chkBoxLtAutoVervollständigung.Text = "LT Autovervollständigung";
            this.toolTip1.SetToolTip(this.chkBoxLtAutoVervollständigung, "Anpassung der Linearen Teilung:\r\nLeerzeichen werden in Doppelpunkte geändert.\r\nAlle Werte größer 9 werden in Millimeter geändert.");
            this.chkBoxLtAutoVervollständigung.UseVisualStyleBackColor = true;
            this.chkBoxLtAutoVervollständigung.CheckedChanged += new System.EventHandler(chkBoxLtAutoVervollständigung_CheckedChanged);
            // 
            // chkBoxAnsichtExpertenWerte
            // 
            this.chkBoxAnsichtExpertenWerte.AutoSize = true;
            this.chkBoxAnsichtExpertenWerte.Checked = true;
            this.chkBoxAnsichtExpertenWerte.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAnsichtExpertenWerte.Location = new System.Drawing.Point(112, 0);
            this.chkBoxAnsichtExpertenWerte.Name = "chkBoxAnsichtExpertenWerte";
            this.chkBoxAnsichtExpertenWerte.Size = new System.Drawing.Size(94, 17);
            this.chkBoxAnsichtExpertenWerte.TabIndex = 0;
            this.chkBoxAnsichtExpertenWerte.TabStop = false;
            this.chkBoxAnsichtExpertenWerte.Text = "Expertenwerte";
            this.toolTip1.SetToolTip(this.chkBoxAnsichtExpertenWerte, "Bestimmt ob selten benötigte Werte angezeigt werden");
            this.chkBoxAnsichtExpertenWerte.UseVisualStyleBackColor = true;
            this.chkBoxAnsichtExpertenWerte.Visible = false;
            this.chkBoxAnsichtExpertenWerte.CheckedChanged += new System.EventHandler(chkBoxAnsichtExpertenWerte_CheckedChanged);
            // 
            // chkBoxAnsichtVorlageWerte
            // 
            this.chkBoxAnsichtVorlageWerte.AutoSize = true;
            this.chkBoxAnsichtVorlageWerte.Checked = true;
            this.chkBoxAnsichtVorlageWerte.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAnsichtVorlageWerte.Location = new System.Drawing.Point(18, 0);
            this.chkBoxAnsichtVorlageWerte.Name = "chkBoxAnsichtVorlageWerte";
            this.chkBoxAnsichtVorlageWerte.Size = new System.Drawing.Size(88, 17);
            this.chkBoxAnsichtVorlageWerte.TabIndex = 0;
            this.chkBoxAnsichtVorlageWerte.TabStop = false;
            this.chkBoxAnsichtVorlageWerte.Text = "Vorlagewerte";
            this.toolTip1.SetToolTip(this.chkBoxAnsichtVorlageWerte, "Bestimmt ob die Werte angezeigt werden, die mit der aktuellen Vorlage übereinstimmen");
            this.chkBoxAnsichtVorlageWerte.UseVisualStyleBackColor = true;
            this.chkBoxAnsichtVorlageWerte.Visible = false;
            this.chkBoxAnsichtVorlageWerte.CheckedChanged += new System.EventHandler(chkBoxAnsichtVorlageWerte_CheckedChanged);
            // 
            // chkBoxFehlerAnzeigen
            // 
            this.chkBoxFehlerAnzeigen.AutoSize = true;
            this.chkBoxFehlerAnzeigen.Checked = true;
            this.chkBoxFehlerAnzeigen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxFehlerAnzeigen.Location = new System.Drawing.Point(504, 0);
            this.chkBoxFehlerAnzeigen.Name = "chkBoxFehlerAnzeigen";
            this.chkBoxFehlerAnzeigen.Size = new System.Drawing.Size(101, 17);
            this.chkBoxFehlerAnzeigen.TabIndex = 0;
            this.chkBoxFehlerAnzeigen.TabStop = false;
            this.chkBoxFehlerAnzeigen.Text = "Fehler anzeigen";
            this.toolTip1.SetToolTip(this.chkBoxFehlerAnzeigen, "Alle Fehler werden angezeigt");
            this.chkBoxFehlerAnzeigen.UseVisualStyleBackColor = true;
            this.chkBoxFehlerAnzeigen.CheckedChanged += new System.EventHandler(chkBoxFehlerAnzeigen_CheckedChanged);
            // 
            // chkBoxKollisionsErkennung
            // 
            this.chkBoxKollisionsErkennung.AutoSize = true;
            this.chkBoxKollisionsErkennung.Checked = true;
            this.chkBoxKollisionsErkennung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxKollisionsErkennung.Location = new System.Drawing.Point(216, 0);
            this.chkBoxKollisionsErkennung.Name = "chkBoxKollisionsErkennung";
            this.chkBoxKollisionsErkennung.Size = new System.Drawing.Size(120, 17);
            this.chkBoxKollisionsErkennung.TabIndex = 0;
            this.chkBoxKollisionsErkennung.TabStop = false;
            this.chkBoxKollisionsErkennung.Text = "Kollisionserkennung";
            this.toolTip1.SetToolTip(this.chkBoxKollisionsErkennung, "Alle Bauteilkollisionen werden angezeigt");
            this.chkBoxKollisionsErkennung.UseVisualStyleBackColor = true;
            this.chkBoxKollisionsErkennung.Visible = false;
            this.chkBoxKollisionsErkennung.CheckedChanged += new System.EventHandler(chkBoxKollisionsErkennung_CheckedChanged);
            // 
            // btnArtikelzeichnung
            // 
            this.btnArtikelzeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnArtikelzeichnung.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnArtikelzeichnung.Location = new System.Drawing.Point(588, 6);
            this.btnArtikelzeichnung.Name = "btn_2DZeichngEinAus";
            this.btnArtikelzeichnung.Size = new System.Drawing.Size(28, 23);
            this.btnArtikelzeichnung.TabIndex = 0;
            this.btnArtikelzeichnung.TabStop = false;
            this.btnArtikelzeichnung.Text = ">>>";
            this.toolTip1.SetToolTip(this.btnArtikelzeichnung, "2D Artikelzeichnung");
            this.btnArtikelzeichnung.UseVisualStyleBackColor = true;
            this.btnArtikelzeichnung.Click += new System.EventHandler(btnArtikelzeichnung_Click);
            // 
            // updArtikelAnzahl
            // 
            this.updArtikelAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.updArtikelAnzahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updArtikelAnzahl.Location = new System.Drawing.Point(346, 7);
            this.updArtikelAnzahl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updArtikelAnzahl.Name = "ArtikelAnzahl";
            this.updArtikelAnzahl.Size = new System.Drawing.Size(49, 22);
            this.updArtikelAnzahl.TabIndex = 0;
            this.updArtikelAnzahl.TabStop = false;
            this.updArtikelAnzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updArtikelAnzahl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtBoxArtikelBezeichnung
            // 
            this.txtBoxArtikelBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBoxArtikelBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxArtikelBezeichnung.Location = new System.Drawing.Point(95, 7);
            this.txtBoxArtikelBezeichnung.MaxLength = 25;
            this.txtBoxArtikelBezeichnung.Name = "txbArtikelBezeichnung";
            this.txtBoxArtikelBezeichnung.Size = new System.Drawing.Size(192, 22);
            this.txtBoxArtikelBezeichnung.TabIndex = 0;
            this.txtBoxArtikelBezeichnung.TabStop = false;
            // 
            // lblArtikelBezeichnung
            // 
            this.lblArtikelBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblArtikelBezeichnung.AutoSize = true;
            this.lblArtikelBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArtikelBezeichnung.Location = new System.Drawing.Point(4, 9);
            this.lblArtikelBezeichnung.Name = "lblArtikelBezeichnung";
            this.lblArtikelBezeichnung.Size = new System.Drawing.Size(88, 16);
            this.lblArtikelBezeichnung.TabIndex = 4;
            this.lblArtikelBezeichnung.Text = "Bezeichnung:";
            this.lblArtikelBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUbernahmeDerArtikelEigenschaften
            // 
            this.btnUbernahmeDerArtikelEigenschaften.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUbernahmeDerArtikelEigenschaften.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUbernahmeDerArtikelEigenschaften.Location = new System.Drawing.Point(498, 6);
            this.btnUbernahmeDerArtikelEigenschaften.Name = "ArtikelKonfigurationAbbrechen";
            this.btnUbernahmeDerArtikelEigenschaften.Size = new System.Drawing.Size(84, 23);
            this.btnUbernahmeDerArtikelEigenschaften.TabIndex = 0;
            this.btnUbernahmeDerArtikelEigenschaften.TabStop = false;
            this.btnUbernahmeDerArtikelEigenschaften.Text = "Abbrechen";
            this.btnUbernahmeDerArtikelEigenschaften.UseVisualStyleBackColor = true;
            this.btnUbernahmeDerArtikelEigenschaften.Click += new System.EventHandler(UbernahmeDerArtikelEigenschaften_Click);
            // 
            // btnEigenschaftenZurucksetzen
            // 
            this.btnEigenschaftenZurucksetzen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEigenschaftenZurucksetzen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEigenschaftenZurucksetzen.Location = new System.Drawing.Point(408, 6);
            this.btnEigenschaftenZurucksetzen.Name = "ArtikelEigenschaftenÜbernehmen";
            this.btnEigenschaftenZurucksetzen.Size = new System.Drawing.Size(84, 23);
            this.btnEigenschaftenZurucksetzen.TabIndex = 0;
            this.btnEigenschaftenZurucksetzen.TabStop = false;
            this.btnEigenschaftenZurucksetzen.Text = "Übernehmen";
            this.btnEigenschaftenZurucksetzen.UseVisualStyleBackColor = true;
            this.btnEigenschaftenZurucksetzen.Click += new System.EventHandler(btnEigenschaftenZurucksetzen_Click);
            // 
            // lblArtikelAnzahl
            // 
            this.lblArtikelAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblArtikelAnzahl.AutoSize = true;
            this.lblArtikelAnzahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArtikelAnzahl.Location = new System.Drawing.Point(293, 9);
            this.lblArtikelAnzahl.Name = "lblArtikelAnzahl";
            this.lblArtikelAnzahl.Size = new System.Drawing.Size(51, 16);
            this.lblArtikelAnzahl.TabIndex = 3;
            this.lblArtikelAnzahl.Text = "Anzahl:";
            this.lblArtikelAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ArtikelKonfiguratorPanel0
            // 
            this.splitContainer0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer0.Location = new System.Drawing.Point(0, 0);
            this.splitContainer0.Name = "ArtikelKonfiguratorPanel0";
            this.splitContainer0.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer0.Panel2.Controls.Add(this.spcArtikel);
            this.splitContainer0.Panel2MinSize = 615;
            this.splitContainer0.Size = new System.Drawing.Size(790, 562);
            this.splitContainer0.SplitterDistance = 162;
            this.splitContainer0.TabIndex = 0;
            this.splitContainer0.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierenToolStripMenuItem,
            this.einfügenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(122, 48);
            // 
            // kopierenToolStripMenuItem
            // 
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            this.kopierenToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.kopierenToolStripMenuItem.Text = "Kopieren";
            this.kopierenToolStripMenuItem.Click += new System.EventHandler(this.kopierenToolStripMenuItem_Click);
            // 
            // einfügenToolStripMenuItem
            // 
            this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
            this.einfügenToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.einfügenToolStripMenuItem.Text = "Einfügen";
            this.einfügenToolStripMenuItem.Click += new System.EventHandler(this.einfügenToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerArtikelZeichnung);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(790, 562);
            this.splitContainer1.SplitterDistance = 762;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainerArtikelZeichnung
            // 
            this.splitContainerArtikelZeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerArtikelZeichnung.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerArtikelZeichnung.Location = new System.Drawing.Point(0, 0);
            this.splitContainerArtikelZeichnung.Name = "splitContainerArtikelZeichnung";
            this.splitContainerArtikelZeichnung.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerArtikelZeichnung.Panel1
            // 
            this.splitContainerArtikelZeichnung.Panel1.Controls.Add(this.panelArtikelzeichnung);
            // 
            // splitContainerArtikelZeichnung.Panel2
            // 
            this.splitContainerArtikelZeichnung.Panel2.Controls.Add(this.btnDxfExport);
            this.splitContainerArtikelZeichnung.Panel2.Controls.Add(this.btnMessPunkteAnzeigen);
            this.splitContainerArtikelZeichnung.Panel2.Controls.Add(this.btnAnsichtVonRechts);
            this.splitContainerArtikelZeichnung.Panel2.Controls.Add(this.btnAnsichtVonOben);
            this.splitContainerArtikelZeichnung.Panel2.Controls.Add(this.btnAnsichtVonVorne);
            this.splitContainerArtikelZeichnung.Size = new System.Drawing.Size(96, 100);
            this.splitContainerArtikelZeichnung.SplitterDistance = 58;
            this.splitContainerArtikelZeichnung.TabIndex = 0;
            this.splitContainerArtikelZeichnung.TabStop = false;
            this.splitContainerArtikelZeichnung.Visible = false;
            // 
            // panelArtikelzeichnung
            // 
            this.panelArtikelzeichnung.BackColor = System.Drawing.Color.White;
            this.panelArtikelzeichnung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelArtikelzeichnung.Location = new System.Drawing.Point(0, 0);
            this.panelArtikelzeichnung.Margin = new System.Windows.Forms.Padding(0);
            this.panelArtikelzeichnung.Name = "panelArtikelZeichnung";
            this.panelArtikelzeichnung.Size = new System.Drawing.Size(28, 520);
            this.panelArtikelzeichnung.TabIndex = 0;
            this.panelArtikelzeichnung.TabStop = true;
            // 
            // btnDxfExport
            // 
            this.btnDxfExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDxfExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDxfExport.Location = new System.Drawing.Point(0, 7);
            this.btnDxfExport.Name = "btnDxfExport";
            this.btnDxfExport.Size = new System.Drawing.Size(200, 23);
            this.btnDxfExport.TabIndex = 1;
            this.btnDxfExport.TabStop = false;
            this.btnDxfExport.Text = "Ansicht als DXF speichern ...";
            this.toolTip1.SetToolTip(this.btnDxfExport, "Ansicht als DXF speichern");
            this.btnDxfExport.UseVisualStyleBackColor = true;
            this.btnDxfExport.Click += new System.EventHandler(this.btnDxfExport_Click);
            // 
            // btnMessPunkteAnzeigen
            // 
            this.btnMessPunkteAnzeigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMessPunkteAnzeigen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMessPunkteAnzeigen.Location = new System.Drawing.Point(-3, 8);
            this.btnMessPunkteAnzeigen.Name = "btnMessPunkteAnzeigen";
            this.btnMessPunkteAnzeigen.Size = new System.Drawing.Size(43, 23);
            this.btnMessPunkteAnzeigen.TabIndex = 0;
            this.btnMessPunkteAnzeigen.TabStop = false;
            this.btnMessPunkteAnzeigen.Text = "Messen";
            this.toolTip1.SetToolTip(this.btnMessPunkteAnzeigen, "Messpunkte ein/ausblenden");
            this.btnMessPunkteAnzeigen.UseVisualStyleBackColor = true;
            this.btnMessPunkteAnzeigen.Click += new System.EventHandler(this.btnMessPunkteAnzeigen_Click);
            // 
            // btnAnsichtVonRechts
            // 
            this.btnAnsichtVonRechts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnsichtVonRechts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAnsichtVonRechts.Location = new System.Drawing.Point(-52, 8);
            this.btnAnsichtVonRechts.Name = "btnAnsichtVonRechts";
            this.btnAnsichtVonRechts.Size = new System.Drawing.Size(43, 23);
            this.btnAnsichtVonRechts.TabIndex = 0;
            this.btnAnsichtVonRechts.TabStop = false;
            this.btnAnsichtVonRechts.Text = "Rechts";
            this.toolTip1.SetToolTip(this.btnAnsichtVonRechts, "Ansicht von Rechts");
            this.btnAnsichtVonRechts.UseVisualStyleBackColor = true;
            this.btnAnsichtVonRechts.Click += new System.EventHandler(btnAnsichtVonRechts_Click);
            // 
            // btnAnsichtVonOben
            // 
            this.btnAnsichtVonOben.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnsichtVonOben.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAnsichtVonOben.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAnsichtVonOben.Location = new System.Drawing.Point(-101, 8);
            this.btnAnsichtVonOben.Name = "btnAnsichtVonOben";
            this.btnAnsichtVonOben.Size = new System.Drawing.Size(43, 23);
            this.btnAnsichtVonOben.TabIndex = 0;
            this.btnAnsichtVonOben.TabStop = false;
            this.btnAnsichtVonOben.Text = "Oben";
            this.toolTip1.SetToolTip(this.btnAnsichtVonOben, "Ansicht von Oben");
            this.btnAnsichtVonOben.UseVisualStyleBackColor = true;
            this.btnAnsichtVonOben.Click += new System.EventHandler(btnAnsichtVonOben_Click);
            // 
            // btnAnsichtVonVorne
            // 
            this.btnAnsichtVonVorne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnsichtVonVorne.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAnsichtVonVorne.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAnsichtVonVorne.Location = new System.Drawing.Point(-150, 8);
            this.btnAnsichtVonVorne.Name = "btnAnsichtVonVorne";
            this.btnAnsichtVonVorne.Size = new System.Drawing.Size(43, 23);
            this.btnAnsichtVonVorne.TabIndex = 0;
            this.btnAnsichtVonVorne.TabStop = false;
            this.btnAnsichtVonVorne.Text = "Vorne";
            this.toolTip1.SetToolTip(this.btnAnsichtVonVorne, "Ansicht von Vorne");
            this.btnAnsichtVonVorne.UseVisualStyleBackColor = true;
            this.btnAnsichtVonVorne.Click += new System.EventHandler(btnAnsichtVonVorne_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 60000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierenToolStripMenuItem1,
            this.einfügenToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(122, 48);
            // 
            // kopierenToolStripMenuItem1
            // 
            this.kopierenToolStripMenuItem1.Name = "kopierenToolStripMenuItem1";
            this.kopierenToolStripMenuItem1.Size = new System.Drawing.Size(121, 22);
            this.kopierenToolStripMenuItem1.Text = "Kopieren";
            this.kopierenToolStripMenuItem1.Click += new System.EventHandler(this.kopierenToolStripMenuItem1_Click);
            // 
            // einfügenToolStripMenuItem1
            // 
            this.einfügenToolStripMenuItem1.Name = "einfügenToolStripMenuItem1";
            this.einfügenToolStripMenuItem1.Size = new System.Drawing.Size(121, 22);
            this.einfügenToolStripMenuItem1.Text = "Einfügen";
            this.einfügenToolStripMenuItem1.Click += new System.EventHandler(this.einfügenToolStripMenuItem1_Click);
            // 
            // fileDialogDxf
            // 
            this.fileDialogDxf.Filter = "DXF|*.dxf";
            this.fileDialogDxf.Title = "DXF Datei speichern";
            // 
            // ArticleConfigurator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(790, 562);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "KatalogArtikelKonfigurator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gekko3D - Artikelkonfigurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(KatalogArtikelKonfigurator_FormClosing);
            this.spcArtikel.Panel1.ResumeLayout(false);
            this.spcArtikel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcArtikel)).EndInit();
            this.spcArtikel.ResumeLayout(false);
            this.panelArtikelBezeichnung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxWertBild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEigenschaftsBild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxArtikelBild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHintergrundWertebilder)).EndInit();
            this.spcArtikelBezeichnungWerte.Panel1.ResumeLayout(false);
            this.spcArtikelBezeichnungWerte.Panel2.ResumeLayout(false);
            this.spcArtikelBezeichnungWerte.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcArtikelBezeichnungWerte)).EndInit();
            this.spcArtikelBezeichnungWerte.ResumeLayout(false);
            this.panelArtikelWerte.ResumeLayout(false);
            this.panelArtikelWerte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updArtikelAnzahl)).EndInit();
            this.splitContainer0.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer0)).EndInit();
            this.splitContainer0.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainerArtikelZeichnung.Panel1.ResumeLayout(false);
            this.splitContainerArtikelZeichnung.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerArtikelZeichnung)).EndInit();
            this.splitContainerArtikelZeichnung.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion ---> Designer Stuff <---

        #region ▼Window Scrollpositionierung
        /// <summary>
        /// Stores the tree's two scroll positions in ScrollPosition and does nothing before the
        /// tree exists. Reading Handle creates the window handle if it does not exist yet.
        /// </summary>
        private void GetScrollPosition()
        {
            if (this.treeViewArtikelWerte == null)
                return;

            try
            {
                ScrollPosition.X = GetScrollPos(this.treeViewArtikelWerte.Handle, SB_HORZ);
                ScrollPosition.Y = GetScrollPos(this.treeViewArtikelWerte.Handle, SB_VERT);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // user32 gibt es nur unter Windows: die Scrollposition bleibt dann unverändert
            }
        }

        /// <summary>
        /// Puts the stored positions back onto the tree's scroll bars between BeginUpdate and
        /// EndUpdate, so the tree repaints once at the end.
        /// </summary>
        private void SetScrollPosition()
        {
            if (this.treeViewArtikelWerte == null)
                return;

            this.treeViewArtikelWerte.BeginUpdate();

            // scroll to the previous position
            try
            {
                SetScrollPos((System.IntPtr)this.treeViewArtikelWerte.Handle, SB_HORZ, ScrollPosition.X, true);
                SetScrollPos((System.IntPtr)this.treeViewArtikelWerte.Handle, SB_VERT, ScrollPosition.Y, true);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // user32 gibt es nur unter Windows: die Scrollposition bleibt dann unverändert
            }

            this.treeViewArtikelWerte.EndUpdate();
        }
        #endregion ▲Window Scrollpositionierung

        /// <summary>
        /// Wired to the tree's Leave event. The manual highlight is repainted so the selected node
        /// still stands out after focus moves to a row control.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            // The test is on the exact type, so a TreeView subclass would not match.
            if (sender.GetType() == typeof(TreeView))
            {
                TreeView tv = (TreeView)sender;
                ArtikelKonfigurator_NodesColorReinitialize(tv);
                ArtikelKonfigurator_NodesColorUpdate(tv);
            }
        }

        /// <summary>
        /// Clears the manual colors. Only root-level nodes are reset; child nodes keep the colors
        /// they were given.
        /// </summary>
        private void ArtikelKonfigurator_NodesColorReinitialize(TreeView tv)
        {
            for (int index = 0; index < tv.Nodes.Count; index++)
            {
                tv.Nodes[index].BackColor = System.Drawing.Color.Transparent;
                tv.Nodes[index].ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// Paints the selected node with the system highlight color and white text; when nothing is
        /// selected, nothing is painted.
        /// </summary>
        private void ArtikelKonfigurator_NodesColorUpdate(TreeView tv)
        {
            if (tv.SelectedNode != null)
            {
                tv.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                tv.SelectedNode.ForeColor = System.Drawing.Color.White;
            }
        }

        #region ---> Artikelbilder und Ansichten <---
        /// <summary>
        /// Rebuilds the value rows for the node in SelectedNodeKey. It rebuilds the tree, removes
        /// the controls of entries no longer in the item, then walks the entries in order. Zone
        /// entries of the node get a header label. Other entries of the node get a row when the
        /// last such zone is expanded and the filters allow it. The controls of every other entry
        /// are removed. Controls already in the panel are reused and moved, and handlers are
        /// attached only to new controls so none is attached twice. Callers hide the panel around
        /// the call.
        /// </summary>
        private void BautEigenschaftsUndWertebilder()
        {
            try
            {
                // Control locations in an auto-scrolling panel are relative to the visible area,
                // so starting at minus the scroll offset keeps the rows in place while the panel
                // is scrolled. Example at offset 0: a zone header lands at 27 and moves y to 29,
                // the next row lands at 56 and the one after at 83.
                int yPosition = -panelArtikelWerte.VerticalScroll.Value;
                tabIndexZaehler = 0;

                // Relative path, resolved against the current directory; when the file is missing,
                // the previous picture stays.
                string artikelBild = "Library\\Artikelbilder\\" + articleArtikel.Code + ".jpg";
                if (File.Exists(artikelBild))
                {
                    picBoxArtikelBild.Image = new Bitmap(artikelBild);
                }

                // Runs first because it may fill an empty SelectedNodeKey with the first root
                // node, and the row filter below depends on that key.
                baueArtikelWerteListe();

                // Controls von Werten sammeln, die nicht mehr zum Artikel gehören
                List<IValueEntry> veralteteWerte = new List<IValueEntry>();
                // Only labels are inspected: every row kind has a label tagged with its entry, so
                // one label identifies the entry whose controls must go. Entries are collected
                // first and removed afterwards, because the Controls collection must not change
                // while it is being enumerated.
                foreach (Control control in panelArtikelWerte.Controls)
                {
                    if (control.GetType() != typeof(Label))
                        continue;

                    Label lb = (Label)control;
                    // The option checkboxes in the panel are not Labels and were skipped above;
                    // each label reaching this line is expected to carry a Tag.
                    Type tagTyp = lb.Tag.GetType();
                    if (tagTyp == typeof(SettingItem) || tagTyp == typeof(NumericInput) || tagTyp == typeof(PanelInputField) || tagTyp == typeof(PulldownControl))
                    {
                        IValueEntry wert = (IValueEntry)lb.Tag;
                        if (!articleArtikel.Values.Contains(wert) && !veralteteWerte.Contains(wert))
                            veralteteWerte.Add(wert);
                    }
                }

                foreach (IValueEntry wert in veralteteWerte)
                {
                    if (wert.GetType() == typeof(SettingItem))
                    {
                        SettingItem zone = (SettingItem)wert;
                        panelArtikelWerte.Controls.Remove(zone.displayLabel);
                        zone.displayLabel.Dispose();
                    }
                    if (wert.GetType() == typeof(NumericInput))
                    {
                        NumericInput zahl = (NumericInput)wert;
                        panelArtikelWerte.Controls.Remove(zahl.firstLabel);
                        zahl.firstLabel.Dispose();
                        panelArtikelWerte.Controls.Remove(zahl.valueTextBox);
                        zahl.valueTextBox.Dispose();
                        panelArtikelWerte.Controls.Remove(zahl.secondLabel);
                        zahl.secondLabel.Dispose();
                    }
                    if (wert.GetType() == typeof(PanelInputField))
                    {
                        PanelInputField linear = (PanelInputField)wert;
                        panelArtikelWerte.Controls.Remove(linear.CaptionLabel);
                        linear.CaptionLabel.Dispose();
                        panelArtikelWerte.Controls.Remove(linear.InputBox);
                        linear.InputBox.Dispose();
                        panelArtikelWerte.Controls.Remove(linear.ActionButton);
                        linear.ActionButton.Dispose();
                    }
                    if (wert.GetType() == typeof(PulldownControl))
                    {
                        PulldownControl pulldown = (PulldownControl)wert;
                        panelArtikelWerte.Controls.Remove(pulldown.TitleLabel);
                        pulldown.TitleLabel.Dispose();
                        panelArtikelWerte.Controls.Remove(pulldown.ValueBox);
                        pulldown.ValueBox.Dispose();
                        panelArtikelWerte.Controls.Remove(pulldown.ActionButton);
                        pulldown.ActionButton.Dispose();
                    }
                }

                // Carries the expanded state of the node's last zone header to every entry after
                // it, until the next header. It starts true, so entries before the first header
                // are shown.
                bool istZoneAufgeklappt = true;
                foreach (IValueEntry wert in articleArtikel.Values)
                {
                    // Zone header of the selected node. It moves y down 27, takes the zone's
                    // expanded state, and adds 2 more after the label, so the row under a header
                    // sits 29 pixels below it.
                    if (wert.Kind == FieldKind.Zone && wert.IsEnabled && wert.Unit == SelectedNodeKey)
                    {
                        yPosition += 27;
                        SettingItem zone = (SettingItem)wert;
                        istZoneAufgeklappt = zone.isVisible;

                        // When the label is not in the panel (first build, or removed earlier), a
                        // new one replaces the stored reference; a label still in the panel is
                        // reused.
                        if (!panelArtikelWerte.Controls.Contains(zone.displayLabel))
                            zone.displayLabel = new Label();

                        zone.displayLabel.Tag = zone;
                        zone.displayLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
                        zone.displayLabel.Font = new Font("Microsoft Sans Serif", 10.25f * displayScalingFaktor, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        zone.displayLabel.Location = new Point(12, yPosition);
                        zone.displayLabel.Padding = new Padding(1, 1, 0, 1);
                        zone.displayLabel.Size = new Size(595, 19);
                        // The five leading spaces leave room for the plus or minus icon drawn at
                        // the left edge of the label.
                        zone.displayLabel.Text = "     " + zone.caption;
                        zone.displayLabel.Visible = wert.IsEnabled;
                        zone.displayLabel.ImageAlign = ContentAlignment.MiddleLeft;
                        // Minus icon for an expanded zone, plus icon for a collapsed one; a left
                        // click on the label toggles the state.
                        zone.displayLabel.Image = zone.isVisible ? Resources2.RegionMinusIcon : Resources2.RegionPlusIcon;

                        if (!panelArtikelWerte.Controls.Contains(zone.displayLabel))
                        {
                            panelArtikelWerte.Controls.Add(zone.displayLabel);
                            zone.displayLabel.MouseClick += new MouseEventHandler(AWLabel_MouseClick);
                            zone.displayLabel.MouseDoubleClick += new MouseEventHandler(AWLabel_MouseDoubleClick);
                        }
                        yPosition += 2;
                    }
                    else if (wert.Kind == FieldKind.Zone)
                    {
                        // Zone header of another node: its label is removed and disposed, so only
                        // the current node's headers remain.
                        SettingItem zone = (SettingItem)wert;
                        if (panelArtikelWerte.Controls.Contains(zone.displayLabel))
                        {
                            panelArtikelWerte.Controls.Remove(zone.displayLabel);
                            zone.displayLabel.Dispose();
                        }
                    }

                    // A row needs an enabled, non-zone entry of the selected node under an
                    // expanded zone. Everything else goes to the else branch, which removes the
                    // entry's controls and does nothing for zones.
                    if (istZoneAufgeklappt && wert.IsEnabled && wert.Unit == SelectedNodeKey && wert.Kind != FieldKind.Zone)
                    {
                        yPosition += 27;

                        // With expert values off, entries marked IsDefault are hidden for every
                        // item except code AWD. The 27 pixels are taken back so the next row
                        // closes the gap.
                        if (!chkBoxAnsichtExpertenWerte.Checked && articleArtikel.Code != "AWD" && wert.IsDefault)
                        {
                            EntferneAlteWerteControlsAusWerteDarstellung(wert);
                            yPosition -= 27;
                            continue;
                        }

                        // Number row: a caption at x 12, a right-aligned input at x 260 placed
                        // three pixels higher, and a range label at x 507. For Minimum 10 and
                        // Maximum 500 the range label reads "10 - 500 mm".
                        if (wert.Kind == FieldKind.Zahl)
                        {
                            NumericInput zahl = (NumericInput)wert;

                            if (!panelArtikelWerte.Controls.Contains(zahl.firstLabel))
                                zahl.firstLabel = new Label();
                            zahl.firstLabel.Tag = zahl;
                            zahl.firstLabel.Font = new Font("Microsoft Sans Serif", 9f * displayScalingFaktor, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            zahl.firstLabel.Size = new Size(240, 19);
                            zahl.firstLabel.Location = new Point(12, yPosition);
                            zahl.firstLabel.Text = zahl.Title;
                            zahl.firstLabel.Visible = wert.IsEnabled;
                            if (!panelArtikelWerte.Controls.Contains(zahl.firstLabel))
                                panelArtikelWerte.Controls.Add(zahl.firstLabel);

                            if (!panelArtikelWerte.Controls.Contains(zahl.valueTextBox))
                                zahl.valueTextBox = new TextBox();
                            zahl.valueTextBox.Tag = zahl;
                            zahl.valueTextBox.Font = new Font("Microsoft Sans Serif", 10.25f * displayScalingFaktor, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            zahl.valueTextBox.TextAlign = HorizontalAlignment.Right;
                            zahl.valueTextBox.Size = new Size(250, 20);
                            zahl.valueTextBox.TabStop = true;
                            zahl.valueTextBox.Location = new Point(260, yPosition - 3);
                            // Post-increment: the first input gets TabIndex 0, the next 1, and so
                            // on in list order.
                            zahl.valueTextBox.TabIndex = tabIndexZaehler++;
                            zahl.valueTextBox.Text = zahl.Value.ToString();
                            // Locked entries are shown but cannot be typed into.
                            zahl.valueTextBox.ReadOnly = zahl.IsLocked;
                            zahl.valueTextBox.Visible = wert.IsEnabled;
                            // Handlers are attached and the box is added only when it is newly
                            // created; a reused box already has its handlers.
                            if (!panelArtikelWerte.Controls.Contains(zahl.valueTextBox))
                            {
                                zahl.valueTextBox.Enter += new EventHandler(AWZahl_Enter);
                                zahl.valueTextBox.Leave += new EventHandler(AWZahl_Leave);
                                zahl.valueTextBox.KeyDown += new KeyEventHandler(AWZahl_KeyDown);
                                panelArtikelWerte.Controls.Add(zahl.valueTextBox);
                            }

                            if (!panelArtikelWerte.Controls.Contains(zahl.secondLabel))
                                zahl.secondLabel = new Label();
                            zahl.secondLabel.Tag = zahl;
                            zahl.secondLabel.TextAlign = ContentAlignment.MiddleRight;
                            zahl.secondLabel.Font = new Font("Microsoft Sans Serif", 9f * displayScalingFaktor, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            zahl.secondLabel.Size = new Size(100, 19);
                            zahl.secondLabel.Location = new Point(507, yPosition);
                            zahl.secondLabel.Text = zahl.Minimum.ToString() + " - " + zahl.Maximum.ToString() + " mm";
                            zahl.secondLabel.Visible = wert.IsEnabled;
                            if (!panelArtikelWerte.Controls.Contains(zahl.secondLabel))
                                panelArtikelWerte.Controls.Add(zahl.secondLabel);
                        }

                        // Linear row: a wider input (315) that ends before an "i" button at x 582,
                        // which shows the entry's division summary.
                        if (wert.Kind == FieldKind.Linear)
                        {
                            PanelInputField linear = (PanelInputField)wert;

                            if (!panelArtikelWerte.Controls.Contains(linear.CaptionLabel))
                                linear.CaptionLabel = new Label();
                            linear.CaptionLabel.Tag = linear;
                            linear.CaptionLabel.Font = new Font("Microsoft Sans Serif", 9f * displayScalingFaktor, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            linear.CaptionLabel.Size = new Size(240, 19);
                            linear.CaptionLabel.Location = new Point(12, yPosition);
                            linear.CaptionLabel.Text = linear.Title;
                            linear.CaptionLabel.Visible = wert.IsEnabled;
                            if (!panelArtikelWerte.Controls.Contains(linear.CaptionLabel))
                                panelArtikelWerte.Controls.Add(linear.CaptionLabel);

                            if (!panelArtikelWerte.Controls.Contains(linear.InputBox))
                                linear.InputBox = new TextBox();
                            linear.InputBox.Tag = linear;
                            linear.InputBox.Font = new Font("Microsoft Sans Serif", 10.25f * displayScalingFaktor, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            linear.InputBox.TextAlign = HorizontalAlignment.Left;
                            linear.InputBox.Size = new Size(315, 20);
                            linear.InputBox.TabStop = true;
                            linear.InputBox.Location = new Point(260, yPosition - 3);
                            linear.InputBox.TabIndex = tabIndexZaehler++;
                            linear.InputBox.Text = linear.Text2;
                            // ReadOnly follows the entry's IsVisible flag.
                            linear.InputBox.ReadOnly = linear.IsVisible;
                            linear.InputBox.Visible = wert.IsEnabled;
                            if (!panelArtikelWerte.Controls.Contains(linear.InputBox))
                            {
                                linear.InputBox.Enter += new EventHandler(AWText_Enter);
                                linear.InputBox.Leave += new EventHandler(AWText_Leave);
                                linear.InputBox.KeyDown += new KeyEventHandler(AWText_KeyDown);
                                panelArtikelWerte.Controls.Add(linear.InputBox);
                            }

                            if (!panelArtikelWerte.Controls.Contains(linear.ActionButton))
                                linear.ActionButton = new Button();
                            linear.ActionButton.Tag = linear;
                            linear.ActionButton.FlatStyle = FlatStyle.System;
                            linear.ActionButton.Size = new Size(25, 25);
                            linear.ActionButton.Text = "i";
                            linear.ActionButton.Location = new Point(582, yPosition - 4);
                            linear.ActionButton.Name = linear.Text;
                            linear.ActionButton.TabStop = false;
                            linear.ActionButton.UseVisualStyleBackColor = true;
                            linear.ActionButton.Visible = wert.IsEnabled;
                            if (!panelArtikelWerte.Controls.Contains(linear.ActionButton))
                            {
                                linear.ActionButton.Click += new EventHandler(AWLtDimang_Click);
                                panelArtikelWerte.Controls.Add(linear.ActionButton);
                            }
                        }

                        // Pulldown row: a caption, a drop-down list of the entry's options, and a
                        // "..." button that opens a picker.
                        if (wert.Kind == FieldKind.Default2)
                        {
                            PulldownControl pulldown = (PulldownControl)wert;

                            // With template values off, a pulldown that has a Rule and whose value
                            // equals the template's default is hidden, except for code AWD; its 27
                            // pixels are taken back.
                            if (!chkBoxAnsichtVorlageWerte.Checked && articleArtikel.Code != "AWD" && pulldown.Rule != ItemCode.None && ArticleTemplate.IsValueDefault(wert))
                            {
                                EntferneAlteWerteControlsAusWerteDarstellung(wert);
                                yPosition -= 27;
                                continue;
                            }

                            if (!panelArtikelWerte.Controls.Contains(pulldown.TitleLabel))
                                pulldown.TitleLabel = new Label();
                            pulldown.TitleLabel.Tag = pulldown;
                            pulldown.TitleLabel.Font = new Font("Microsoft Sans Serif", 9f * displayScalingFaktor, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            pulldown.TitleLabel.Size = new Size(240, 19);
                            pulldown.TitleLabel.Location = new Point(12, yPosition);
                            pulldown.TitleLabel.Text = pulldown.ParameterName;
                            pulldown.TitleLabel.Visible = wert.IsEnabled;
                            if (!panelArtikelWerte.Controls.Contains(pulldown.TitleLabel))
                                panelArtikelWerte.Controls.Add(pulldown.TitleLabel);

                            if (!panelArtikelWerte.Controls.Contains(pulldown.ValueBox))
                                pulldown.ValueBox = new ComboBox();
                            pulldown.ValueBox.Tag = pulldown;
                            pulldown.ValueBox.FlatStyle = FlatStyle.System;
                            pulldown.ValueBox.Size = new Size(315, 21);
                            pulldown.ValueBox.Font = new Font("Microsoft Sans Serif", 10f * displayScalingFaktor, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            pulldown.ValueBox.Location = new Point(260, yPosition - 3);
                            pulldown.ValueBox.FormattingEnabled = true;
                            // Set before the style change so a reused box shows the current value;
                            // for a new box the list is still empty at this point.
                            pulldown.ValueBox.Text = pulldown.CurrentValue.ToString();
                            pulldown.ValueBox.MaxDropDownItems = 15;
                            pulldown.ValueBox.TabStop = true;
                            pulldown.ValueBox.TabIndex = tabIndexZaehler++;
                            pulldown.ValueBox.Visible = wert.IsEnabled;
                            if (!panelArtikelWerte.Controls.Contains(pulldown.ValueBox))
                            {
                                // Options are added only once, when the box is created; later
                                // builds keep the list as it is.
                                pulldown.ValueBox.Items.AddRange(pulldown.Options);
                                pulldown.ValueBox.Enter += new EventHandler(AWComboBoxLinear_Enter);
                                pulldown.ValueBox.SelectedIndexChanged += new EventHandler(AWComboBoxLinear_SelectedIndexChanged);
                                pulldown.ValueBox.SelectionChangeCommitted += new EventHandler(AWComboBoxLinear_SelectionChangeCommitted);
                                pulldown.ValueBox.KeyDown += new KeyEventHandler(AWComboBoxLinear_KeyDown);
                                pulldown.ValueBox.MouseDown += new MouseEventHandler(AWComboxAnzeigeConnectbox_MouseDown);
                                panelArtikelWerte.Controls.Add(pulldown.ValueBox);
                                // The style is switched after the items are added and Text is set
                                // again, because a drop-down list only shows text that matches one
                                // of its items.
                                pulldown.ValueBox.DropDownStyle = ComboBoxStyle.DropDownList;
                                pulldown.ValueBox.Text = pulldown.CurrentValue.ToString();
                            }

                            if (!panelArtikelWerte.Controls.Contains(pulldown.ActionButton))
                                pulldown.ActionButton = new Button();
                            pulldown.ActionButton.Tag = pulldown;
                            pulldown.ActionButton.FlatStyle = FlatStyle.System;
                            pulldown.ActionButton.Size = new Size(25, 25);
                            pulldown.ActionButton.Text = "...";
                            pulldown.ActionButton.Location = new Point(582, yPosition - 4);
                            // The button's Name carries the entry's Text; AWButtonRechts_MouseDown
                            // uses it to find the entry again.
                            pulldown.ActionButton.Name = pulldown.Text;
                            pulldown.ActionButton.TabStop = false;
                            pulldown.ActionButton.UseVisualStyleBackColor = true;
                            pulldown.ActionButton.Visible = wert.IsEnabled;
                            if (!panelArtikelWerte.Controls.Contains(pulldown.ActionButton))
                            {
                                pulldown.ActionButton.MouseDown += new MouseEventHandler(AWButtonRechts_MouseDown);
                                panelArtikelWerte.Controls.Add(pulldown.ActionButton);
                            }
                        }
                    }
                    else
                    {
                        EntferneAlteWerteControlsAusWerteDarstellung(wert);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed build is retried with the panel hidden while scrollRetryCount is at
                // most scrollMin. Counts 0 to 5 give six retries; the seventh failure resets the
                // counter and shows the exception details.
                if (scrollRetryCount <= scrollMin)
                {
                    scrollRetryCount++;
                    panelArtikelWerte.Visible = false;
                    BautEigenschaftsUndWertebilder();
                    panelArtikelWerte.Visible = true;
                }
                else
                {
                    scrollRetryCount = 0;
                    MessageBox.Show("Fehler beim Aufbau der ArtikelWerteListe:\n" + ex.Message + "\nTargetSite: " + ex.TargetSite + "\nSource: " + ex.Source + "\nStackTrace: " + ex.StackTrace);
                }
            }
            // Reached after a success and after the message, so the next build starts with the
            // full number of retries.
            scrollRetryCount = 0;
        }

        /// <summary>
        /// Rebuilds the group tree from the Unit keys of the entries, creating the tree on first
        /// use. A key is split on '#': one part makes a root node, and more parts make a child of
        /// the node whose key is all parts but the last. The node text is the last part. Example:
        /// "A" is a root with text A, "A#B" hangs under "A" with text B, and "A#B#C" hangs under
        /// "A#B" with text C. A parent must come from an earlier entry, otherwise an error is
        /// shown.
        /// </summary>
        private void baueArtikelWerteListe()
        {
            // Cleared so that the SelectedNode assignment below is not taken for a user click by
            // AfterSelect.
            isArtikelSelectionNotFromCode = false;

            // Nodes built so far, by full key; it also keeps one key from making two nodes.
            Dictionary<string, TreeNode> tn_kollektion = new Dictionary<string, TreeNode>();
            // Value and Unit of the pulldown whose ParameterName is Fachausstattung, once one has
            // been seen; the node with that Unit shows the value as its text.
            string nodeTextEigenschaftsWert = "";
            string nodeNameEigenschaftsWert = "";

            #region ### treeView erzeugen ###
            // Captured before Nodes.Clear resets the scroll bars.
            GetScrollPosition();
            if (treeViewArtikelWerte != null)
            {
                treeViewArtikelWerte.BeginUpdate();
            }

            // Created once per dialog and added to the left pane; later calls only clear and
            // refill its nodes.
            if (treeViewArtikelWerte == null)
            {
                treeViewArtikelWerte = new TreeView();
                treeViewArtikelWerte.AfterSelect += new TreeViewEventHandler(TreeViewArtikelWerte_AfterSelect);
                treeViewArtikelWerte.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeViewArtikelWerte_NodeMouseClick);
                treeViewArtikelWerte.Leave += new EventHandler(Control_Leave);
                treeViewArtikelWerte.Dock = System.Windows.Forms.DockStyle.Fill;
                treeViewArtikelWerte.Location = new System.Drawing.Point(0, 0);
                treeViewArtikelWerte.Name = "treeViewArtikelWerte";
                treeViewArtikelWerte.Size = new System.Drawing.Size(149, 546);
                treeViewArtikelWerte.TabIndex = 0;
                treeViewArtikelWerte.TabStop = false;
                splitContainer0.Panel1.Controls.Add(treeViewArtikelWerte);
                treeViewArtikelWerte.ContextMenuStrip = contextMenuStrip1;
                treeViewArtikelWerte.Scrollable = true;
            }
            else
            {
                treeViewArtikelWerte.Nodes.Clear();
            }

            // ab hier wird die ArtikelWerteListe für die TreeView aufgebaut
            foreach (IValueEntry aw in articleArtikel.Values)
            {
                // A null entry is reported and skipped.
                if (aw == null)
                {
                    MessageBox.Show("Im " + articleArtikel.Code + " ist einer der ArtikelWerte == null");
                    continue;
                }

                if (aw.Kind == FieldKind.Default2)
                {
                    PulldownControl pulldown = (PulldownControl)aw;
                    if (pulldown.ParameterName == "Fachausstattung")
                    {
                        nodeTextEigenschaftsWert = pulldown.CurrentValue;
                        nodeNameEigenschaftsWert = pulldown.Unit;
                    }
                }

                string key = aw.Unit;

                // Zone entries never make tree nodes; they only become headers in the value panel.
                if (!tn_kollektion.ContainsKey(key) && aw.Kind != FieldKind.Zone)
                {
                    string[] splittedKey = key.Split('#');
                    string nodeKey = "";
                    string nodeText = "";
                    string nodeMutter = "";

                    for (int index = 0; index < splittedKey.Length; index++)
                    {
                        string keyPart = splittedKey[index];

                        if (index == 0)  // bei index == 0 wird keyPart an nodeKey angehängt
                        {
                            nodeKey += keyPart;
                            nodeText += (splittedKey.Length == 1 ? keyPart : "");     // Artikelebene
                            nodeMutter += (splittedKey.Length == 1 ? "" : keyPart);   // Zonenebene
                        }

                        if (index > 0 && index < splittedKey.Length - 1)  // bei index > 0 und index < splittedKey.Length -1 wird jedes mal "#" und keyPart an nodeKey angehängt
                        {
                            nodeKey = nodeKey + "#" + keyPart;
                            nodeMutter = nodeMutter + "#" + keyPart;
                        }

                        if (index == splittedKey.Length - 1 && index != 0) // beim letzten index
                        {
                            nodeKey = nodeKey + "#" + keyPart;
                            nodeText += keyPart;
                        }

                        // The Fachausstattung value replaces the node text when it is set and
                        // differs from the empty-zone constant. The value is picked up while
                        // walking the list, so it applies only when that pulldown comes before or
                        // at this key.
                        if (key == nodeNameEigenschaftsWert && nodeTextEigenschaftsWert != "" && nodeTextEigenschaftsWert != CabinetZones.ZonenItem.ArtikelZone_Leer)
                            nodeText = nodeTextEigenschaftsWert;
                    }

                    // nodeKey rebuilds the key from its parts, so it equals key.
                    if (!tn_kollektion.ContainsKey(nodeKey))
                    {
                        TreeNode tn = new TreeNode();
                        tn_kollektion.Add(nodeKey, tn);
                        tn.Name = nodeKey;
                        tn.Text = nodeText;

                        if (nodeMutter == "")
                            treeViewArtikelWerte.Nodes.Add(tn);
                        else if (tn_kollektion.ContainsKey(nodeMutter))
                            tn_kollektion[nodeMutter].Nodes.Add(tn);
                        else
                            MessageBox.Show("Fehler: kann MutterNode nicht finden!\nModul: KatalogArtikelKonfigurator\nArtikel: " + articleArtikel.Code + "\nNodeName: " + nodeKey + "\nMutterNode: " + nodeMutter);

                        // Expansion and selection are restored after each new node; Find searches
                        // all levels and takes the first match for SelectedNodeKey.
                        treeViewArtikelWerte.ExpandAll();

                        TreeNode[] treeNodes = treeViewArtikelWerte.Nodes.Find(ArticleConfigurator.SelectedNodeKey, true);
                        if (treeNodes.Length > 0) { treeViewArtikelWerte.SelectedNode = treeNodes[0]; }

                        // When no node has been chosen yet, the first root becomes the selected
                        // key; through the setter, this also resets the view fields.
                        if (ArticleConfigurator.SelectedNodeKey == "")
                        {
                            ArticleConfigurator.SelectedNodeKey = treeViewArtikelWerte.Nodes[0] != null ? treeViewArtikelWerte.Nodes[0].Name : "";
                        }

                    }
                }

            }
            if (treeViewArtikelWerte != null)
            {
                treeViewArtikelWerte.EndUpdate();
            }

            // Restored after EndUpdate so the positions apply to the finished tree.
            SetScrollPosition();
            ArtikelKonfigurator_NodesColorReinitialize(this.treeViewArtikelWerte);
            ArtikelKonfigurator_NodesColorUpdate(this.treeViewArtikelWerte);
            // EnsureVisible runs only for a node that is already at least partly in view.
            if (this.treeViewArtikelWerte.SelectedNode != null && this.treeViewArtikelWerte.SelectedNode.IsVisible)
            {
                this.treeViewArtikelWerte.SelectedNode.EnsureVisible();
            }

            #endregion ### treeView erzeugen ###
        }

        /// <summary>
        /// Removes and disposes the row controls of one entry, each only if it is still in the
        /// panel. Calling it for an entry without controls, or twice, therefore does nothing. Zone
        /// entries are not handled here.
        /// </summary>
        private void EntferneAlteWerteControlsAusWerteDarstellung(IValueEntry aw)
        {
            if (aw.Kind == FieldKind.Zahl)
            {
                NumericInput awZahl = (NumericInput)aw;

                if (panelArtikelWerte.Controls.Contains(awZahl.firstLabel))
                {
                    panelArtikelWerte.Controls.Remove(awZahl.firstLabel);
                    awZahl.firstLabel.Dispose();
                }
                if (panelArtikelWerte.Controls.Contains(awZahl.valueTextBox))
                {
                    panelArtikelWerte.Controls.Remove(awZahl.valueTextBox);
                    awZahl.valueTextBox.Dispose();
                }
                if (panelArtikelWerte.Controls.Contains(awZahl.secondLabel))
                {
                    panelArtikelWerte.Controls.Remove(awZahl.secondLabel);
                    awZahl.secondLabel.Dispose();
                }
            }

            if (aw.Kind == FieldKind.Linear)
            {
                PanelInputField awLinear = (PanelInputField)aw;

                if (panelArtikelWerte.Controls.Contains(awLinear.CaptionLabel))
                {
                    panelArtikelWerte.Controls.Remove(awLinear.CaptionLabel);
                    awLinear.CaptionLabel.Dispose();
                }
                if (panelArtikelWerte.Controls.Contains(awLinear.InputBox))
                {
                    panelArtikelWerte.Controls.Remove(awLinear.InputBox);
                    awLinear.InputBox.Dispose();
                }
                if (panelArtikelWerte.Controls.Contains(awLinear.ActionButton))
                {
                    panelArtikelWerte.Controls.Remove(awLinear.ActionButton);
                    awLinear.ActionButton.Dispose();
                }
            }
            if (aw.Kind == FieldKind.Default2)
            {
                PulldownControl awFach = (PulldownControl)aw;

                if (panelArtikelWerte.Controls.Contains(awFach.TitleLabel))
                {
                    panelArtikelWerte.Controls.Remove(awFach.TitleLabel);
                    awFach.TitleLabel.Dispose();
                }
                if (panelArtikelWerte.Controls.Contains(awFach.ValueBox))
                {
                    panelArtikelWerte.Controls.Remove(awFach.ValueBox);
                    awFach.ValueBox.Dispose();
                }
                if (panelArtikelWerte.Controls.Contains(awFach.ActionButton))
                {
                    panelArtikelWerte.Controls.Remove(awFach.ActionButton);
                    awFach.ActionButton.Dispose();
                }
            }
        }

        /// <summary>
        /// Any node mouse click arms AfterSelect. A right click also selects the node under the
        /// pointer, so the context menu's copy and paste act on that node; through the armed flag,
        /// this also rebuilds the rows.
        /// </summary>
        private void TreeViewArtikelWerte_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            isArtikelSelectionNotFromCode = true;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeNode n = treeViewArtikelWerte.GetNodeAt(e.X, e.Y);
                treeViewArtikelWerte.SelectedNode = n;
            }
        }

        /// <summary>
        /// Handles only user selections. It disarms the flag, repaints the highlight, stores the
        /// node key (which resets the view fields), rebuilds the rows, and redraws the drawing when
        /// it is shown.
        /// </summary>
        private void TreeViewArtikelWerte_AfterSelect(object sender, EventArgs e)
        {
            if (!isArtikelSelectionNotFromCode)
                return;

            isArtikelSelectionNotFromCode = false;

            TreeView tv = (TreeView)sender;
            ArtikelKonfigurator_NodesColorReinitialize(tv);
            ArtikelKonfigurator_NodesColorUpdate(tv);

            ArticleConfigurator.SelectedNodeKey = tv.SelectedNode.Name;

            panelArtikelWerte.Visible = false;
            BautEigenschaftsUndWertebilder(); // zeigt die Eigenschaftsbilder für die einzelnen Zonen der Artikelwerte an
            panelArtikelWerte.Visible = true;

            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.BuildDrawing();
            }
        }

        /// <summary>
        /// Commits a number field when it loses focus: the entry validates itself, the item
        /// recalculates, and the drawing is redrawn. The tree and the rows are not rebuilt here.
        /// </summary>
        private void AWZahl_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            IValueEntry aw = (IValueEntry)tb.Tag;
            aw.Validate();

            NumericInput zahl = (NumericInput)aw;

            articleArtikel.Initialize();

            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.BuildDrawing();
            }
        }

        /// <summary>
        /// Shows the picture named after the entry's ConfigPath, or no picture, and clears the
        /// value picture.
        /// </summary>
        private void AWZahl_Enter(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            NumericInput zahl = (NumericInput)tb.Tag;
            string clickPicture = "Library\\Artikelbilder\\" + zahl.ConfigPath + ".jpg";
            if (File.Exists(clickPicture))
            {
                picBoxEigenschaftsBild.Image = new Bitmap(clickPicture);
            }
            else
            {
                picBoxEigenschaftsBild.Image = null;
            }
            picBoxWertBild.Image = null;
            zahl.valueTextBox.Focus();
        }

        /// <summary>
        /// Enter commits as if the field were left, but keeps focus with the caret at the end;
        /// suppressing the key stops it from reaching the box. Keys.Return and Keys.Enter are the
        /// same value.
        /// </summary>
        private void AWZahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                this.AWZahl_Leave(sender, e);

                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox tb = (TextBox)sender;
                    tb.Focus();
                    tb.Select(tb.Text.Length, 0);
                }

                e.SuppressKeyPress = true;

            }
        }

        /// <summary>
        /// Commits a linear field. When LT auto-completion is on and the text changed since the
        /// field got focus, LinearDivision.NormalizeDivision rewrites the text before the entry
        /// validates it. The item then recalculates, and the tree is rebuilt from the recalculated
        /// entries.
        /// </summary>
        private void AWText_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            PanelInputField text = (PanelInputField)tb.Tag;

            if (istLtAutoVervollständigungAngezeigt && letzerEigenschaftswert != tb.Text)
            {
                tb.Text = LinearDivision.NormalizeDivision(tb.Text);
            }
            text.Validate();

            articleArtikel.Initialize();
            baueArtikelWerteListe();

            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.BuildDrawing();
            }
        }

        private void AWText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                this.AWText_Leave(sender, e);

                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox tb = (TextBox)sender;
                    tb.Focus();
                    tb.Select(tb.Text.Length, 0);
                }

                e.SuppressKeyPress = true;

            }
        }

        /// <summary>
        /// Stores the text for the change test in AWText_Leave and shows the picture named after
        /// Unit2.
        /// </summary>
        private void AWText_Enter(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            PanelInputField text = (PanelInputField)tb.Tag;

            letzerEigenschaftswert = tb.Text;

            string clickPicture = "Library\\Artikelbilder\\" + text.Unit2 + ".jpg";
            if (File.Exists(clickPicture))
            {
                picBoxEigenschaftsBild.Image = new Bitmap(clickPicture);
            }
            else
            {
                picBoxEigenschaftsBild.Image = null;
            }

            picBoxWertBild.Image = null;

            text.InputBox.Focus();
        }

        /// <summary>
        /// User commit in a pulldown. It arms the gate, then applies at once when the box text
        /// already differs from the entry's CurrentValue; otherwise the armed gate waits for
        /// SelectedIndexChanged.
        /// </summary>
        private void AWComboBoxLinear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            isWertComboBoxClicked = true;

            // unter Mono kommt SelectedIndexChanged vor SelectionChangeCommitted: der gewählte Wert steht dann schon in der Box und wird hier übernommen
            ComboBox cb = (ComboBox)sender;
            if (cb.Text != ((PulldownControl)cb.Tag).CurrentValue)
                AWComboBoxLinear_SelectedIndexChanged(sender, e);
        }

        // unter Mono gibt es bei einer Auswahl mit der Tastatur kein SelectionChangeCommitted: der Wert steht nach der Taste in der Box und wird übernommen
        private void AWComboBoxLinear_KeyDown(object sender, KeyEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.Text != ((PulldownControl)cb.Tag).CurrentValue)
                AWComboBoxLinear_SelectionChangeCommitted(sender, e);
        }

        /// <summary>
        /// Applies a new pulldown value. It runs only when armed and disarms at once, so the
        /// rebuild below, which sets box texts, cannot re-enter. The entry validates, the item
        /// recalculates and the rows are rebuilt. Then the category and value pictures are shown,
        /// focus returns to the box, the drawing is redrawn, and the value goes to
        /// FavoritesForm.RememberValue.
        /// </summary>
        private void AWComboBoxLinear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isWertComboBoxClicked)
                return;

            isWertComboBoxClicked = false;

            ComboBox cb = (ComboBox)sender;
            PulldownControl awFach = (PulldownControl)cb.Tag;
            awFach.Validate();
            articleArtikel.Initialize();

            panelArtikelWerte.Visible = false;
            BautEigenschaftsUndWertebilder();

            panelArtikelWerte.Visible = true;

            string clickPicture = "Library\\Artikelbilder\\" + awFach.Category + ".jpg";
            if (File.Exists(clickPicture))
            {
                picBoxEigenschaftsBild.Image = new Bitmap(clickPicture);
            }
            else
            {
                picBoxEigenschaftsBild.Image = null;
            }

            // The value picture path is the gallery folder plus the entry's Path and current
            // value: Path "X\" with value "Y" gives Materials\Textures\ItemGalerie\X\Y.jpg.
            string clickPictureWert = "Materials\\Textures\\ItemGalerie\\" + awFach.Path + awFach.CurrentValue + ".jpg";

            if (File.Exists(clickPictureWert))
            {
                picBoxWertBild.Image = new Bitmap(clickPictureWert);
            }
            else
            {
                picBoxWertBild.Image = null;
            }

            awFach.ValueBox.Focus();

            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.BuildDrawing();
            }

            FavoritesForm.RememberValue(awFach.CurrentValue);

        }

        /// <summary>
        /// Focus only updates the two pictures; nothing is validated.
        /// </summary>
        private void AWComboBoxLinear_Enter(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            PulldownControl awFach = (PulldownControl)cb.Tag;

            string clickPicture = "Library\\Artikelbilder\\" + awFach.Category + ".jpg";
            if (File.Exists(clickPicture))
            {
                picBoxEigenschaftsBild.Image = new Bitmap(clickPicture);
            }
            else
            {
                picBoxEigenschaftsBild.Image = null;
            }

            string clickPictureWert = "Materials\\Textures\\ItemGalerie\\" + awFach.Path + awFach.CurrentValue + ".jpg";

            if (File.Exists(clickPictureWert))
            {
                picBoxWertBild.Image = new Bitmap(clickPictureWert);
            }
            else
            {
                picBoxWertBild.Image = null;
            }
        }

        /// <summary>
        /// Picker button: finds the pulldown whose Text equals the button's Name. Any mouse button
        /// except the right one opens a gallery bound to the box and arms the gate: ItemGalleryForm
        /// for more than 20 options (for example 25), GalleryForm otherwise (for example 20). The
        /// right button opens FavoritesForm and arms the gate only on OK.
        /// </summary>
        private void AWButtonRechts_MouseDown(object sender, MouseEventArgs e)
        {
            Button b = (Button)sender;
            PulldownControl awFach = null;

            foreach (IValueEntry aw in articleArtikel.Values)
            {
                if (aw.Kind == FieldKind.Default2)
                {
                    awFach = (PulldownControl)aw;

                    if (awFach.Text != b.Name)
                        continue;

                    if (e.Button != System.Windows.Forms.MouseButtons.Right)
                    {
                        if (awFach.Options.Length > 20)
                        {
                            ItemGalleryForm sf = new ItemGalleryForm(awFach.ValueBox);
                            sf.ShowDialog();
                            isWertComboBoxClicked = true;
                            break;
                        }
                        else
                        {
                            GalleryForm df = new GalleryForm(awFach.ValueBox);
                            df.ShowDialog();
                            isWertComboBoxClicked = true;
                            break;
                        }
                    }
                    else
                    {
                        FavoritesForm af = new FavoritesForm(awFach);
                        if (af.ShowDialog() == DialogResult.OK)
                        {
                            isWertComboBoxClicked = true;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            // awFach is the last pulldown looked at, even when no name matched; the gate decides
            // whether anything is applied, so a cancelled dialog changes nothing.
            if (awFach != null)
            {
                AWComboBoxLinear_SelectedIndexChanged(awFach.ValueBox, new EventArgs());
            }
        }

        /// <summary>
        /// The "i" button of a linear row shows the formatter's summary when the entry has a
        /// formatter and IsEnabled2 is set; otherwise the click does nothing.
        /// </summary>
        private void AWLtDimang_Click(object sender, EventArgs e)
        {
            if (sender.GetType() != typeof(Button))
                return;

            Button b = (Button)sender;
            if (b.Tag.GetType() == typeof(PanelInputField))
            {
                PanelInputField aw = (PanelInputField)b.Tag;

                if (aw.Formatter != null && aw.IsEnabled2)
                {
                    MessageBox.Show(aw.Formatter.BuildSummary(), "Lineare Teilung", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Zone header click: the left button toggles this zone, and the right button expands all
        /// enabled zones of the node. The rows are rebuilt after any button, including ones that
        /// change nothing.
        /// </summary>
        private void AWLabel_MouseClick(object sender, MouseEventArgs e)
        {
            Label lb = (Label)sender;
            SettingItem wtext = (SettingItem)lb.Tag;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                wtext.isVisible = !wtext.isVisible;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                foreach (IValueEntry aw in articleArtikel.Values)
                {
                    if (aw.Kind == FieldKind.Zone && aw.IsEnabled && aw.Unit == SelectedNodeKey)
                    { ((SettingItem)aw).isVisible = true; }       // expand alle -> weil keine Shift-Taste
                }
            }

            panelArtikelWerte.Visible = false;
            BautEigenschaftsUndWertebilder();
            panelArtikelWerte.Visible = true;

        }

        /// <summary>
        /// A double click collapses all enabled zones of the node and expands only the clicked one,
        /// overriding the toggle from the click before it.
        /// </summary>
        private void AWLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            foreach (IValueEntry aw in articleArtikel.Values)
            {
                if (aw.Kind == FieldKind.Zone && aw.IsEnabled && aw.Unit == SelectedNodeKey)
                {
                    SettingItem awtext = (SettingItem)aw;
                    awtext.isVisible = false;
                }
            }

            Label lb = (Label)sender;
            SettingItem wtext = (SettingItem)lb.Tag;
            wtext.isVisible = true;

            panelArtikelWerte.Visible = false;
            BautEigenschaftsUndWertebilder();
            panelArtikelWerte.Visible = true;
        }

        /// <summary>
        /// Commit (the button shows Übernehmen). It refuses a name already used by another item of
        /// the same list, then adds a new item to the project, writes the name, calls Finish,
        /// closes the form and refreshes the project view. istUebernahmeErfolgt is set first so
        /// that FormClosing does not restore the backup.
        /// </summary>
        private void btnEigenschaftenZurucksetzen_Click(object sender, EventArgs e)
        {
            istUebernahmeErfolgt = true;

            // Names are compared after trimming, exactly and case-sensitively: "A " and "A" clash.
            txtBoxArtikelBezeichnung.Text = txtBoxArtikelBezeichnung.Text.Trim();

            // checken ob es sich um einen Artikel oder Vorlage handelt
            if (articleArtikel.GetType() == typeof(ArticleTemplate))
            {
                // Templates are checked against the project's template list; the reference
                // comparison skips the item itself.
                foreach (IPlacementItem art in ProjectController.CurrentProject.Vorlagen)
                {
                    if (art.Description == txtBoxArtikelBezeichnung.Text)
                    {
                        if ((object)art == (object)articleArtikel)
                            continue;

                        MessageBox.Show("Die Vorlagenbezeichnung \"" + txtBoxArtikelBezeichnung.Text + "\" ist schon vergeben,\nbitte wählen Sie eine andere Bezeichnung für Ihre Vorlage.", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        istUebernahmeErfolgt = false;
                        return;
                    }
                }

                // A new template becomes the selected template and joins the list. Only articles
                // take the count from the up-down control; templates keep their Level.
                if (isVorlage == false)
                {
                    ProjectController.SelectedTemplate = articleArtikel;
                    ProjectController.CurrentProject.Vorlagen.Add(articleArtikel);
                }

                articleArtikel.Description = txtBoxArtikelBezeichnung.Text;
                articleArtikel.Finish();
                Close();
                ProjectController.RefreshView();
                return;
            }

            // Articles are checked against the project's article list in the same way.
            foreach (IPlacementItem art in ProjectController.CurrentProject.Artikel)
            {
                if (art.Description == txtBoxArtikelBezeichnung.Text)
                {
                    if ((object)art == (object)articleArtikel)
                        continue;

                    MessageBox.Show("Die Artikelbezeichnung \"" + txtBoxArtikelBezeichnung.Text + "\" ist schon vergeben,\nbitte wählen Sie eine andere Bezeichnung für Ihren Artikel.", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    istUebernahmeErfolgt = false;
                    return;
                }
            }

            // A new article becomes the selected article, joins the list, and starts a bitmap step
            // in the export queue.
            if (isVorlage == false)
            {
                ProjectController.SelectedArticle = articleArtikel;
                ProjectController.CurrentProject.Artikel.Add(articleArtikel);
                ExportQueue.StartBitmapStep();
            }

            articleArtikel.Level = (int)updArtikelAnzahl.Value;
            articleArtikel.Description = txtBoxArtikelBezeichnung.Text;
            articleArtikel.Finish();
            Close();
            ProjectController.RefreshView();
        }

        /// <summary>
        /// The button showing Abbrechen only closes the form; FormClosing then restores the backup,
        /// because nothing was committed.
        /// </summary>
        private void UbernahmeDerArtikelEigenschaften_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Restores the backed-up values into an existing item. Setting values can make Initialize
        /// add or remove entries, so the method repeats. Each pass writes back every entry whose
        /// Text is in the backup and recalculates the item. It stops once the item has exactly the
        /// backed-up entries plus its zones and each non-zone Text is in the backup. Example: 12
        /// backed-up entries and 3 zones require 15 entries. After 999 passes it gives up and shows
        /// an error; Finish runs either way.
        /// </summary>
        private void BackupArtikel_WerteToArtikel()
        {
            if (!isVorlage)
                return;

            int maxCount = 0;
            int breakTimeout = 999;
            int resetCounter = 0;
            do
            {
                // Zones are counted during the write-back, before Initialize; if Initialize
                // changes the number of zones, the totals differ and another pass runs.
                resetCounter = 0;
                foreach (IValueEntry aw in articleArtikel.Values)
                {
                    if (aw.Kind == FieldKind.Zone)
                        resetCounter++;

                    if (aw.Kind == FieldKind.Zahl)
                    {
                        NumericInput awZahl = (NumericInput)aw;

                        if (backDictionary.ContainsKey(awZahl.Text))
                        {
                            NumericInput aw_ = (NumericInput)backDictionary[awZahl.Text];
                            awZahl.SetValues(aw_.Value, aw_.Minimum, aw_.Maximum);

                        }
                    }

                    if (aw.Kind == FieldKind.Linear)
                    {
                        PanelInputField awLinear = (PanelInputField)aw;

                        if (backDictionary.ContainsKey(awLinear.Text))
                        {
                            PanelInputField aw_ = (PanelInputField)backDictionary[awLinear.Text];
                            awLinear.Text2 = aw_.Text2;

                        }
                    }

                    if (aw.Kind == FieldKind.Default2)
                    {
                        PulldownControl awFach = (PulldownControl)aw;

                        if (backDictionary.ContainsKey(awFach.Text))
                        {
                            PulldownControl aw_ = (PulldownControl)backDictionary[awFach.Text];
                            awFach.CurrentValue = aw_.CurrentValue;

                        }
                    }
                }

                articleArtikel.Initialize();

                if (articleArtikel.Values.Count == backDictionary.Count + resetCounter)
                {
                    bool istVollstaendig = true;
                    foreach (IValueEntry aw in articleArtikel.Values)
                    {
                        if (aw.Kind != FieldKind.Zone && !backDictionary.ContainsKey(aw.Text))
                            istVollstaendig = false;
                    }

                    if (istVollstaendig)
                        break;
                }

                maxCount++;

            } while (maxCount < breakTimeout);

            articleArtikel.Finish();

            if (maxCount >= breakTimeout)
                MessageBox.Show("Fehler beim einlesen der BackUp-ArtikelWerte!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        private void FocusTest(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            Trace.WriteLine("Textbox " + tb.Name + " hat den Focus erhalten");
        }

        private void UnFocusTest(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            Trace.WriteLine("Textbox " + tb.Name + " hat den Focus verloren");
        }

        /// <summary>
        /// Hands the item and the selected node to SpecificationSync to copy the node's values.
        /// </summary>
        private void kopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SpecificationSync.CollectNodeItems(articleArtikel, treeViewArtikelWerte.SelectedNode);
        }

        /// <summary>
        /// Pastes the copied values into the selected node, then rebuilds the rows and redraws the
        /// drawing.
        /// </summary>
        private void einfügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SpecificationSync.PasteEquipment(articleArtikel, treeViewArtikelWerte.SelectedNode);
            panelArtikelWerte.Visible = false;
            BautEigenschaftsUndWertebilder();
            panelArtikelWerte.Visible = true;

            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.BuildDrawing();
            }
        }

        #endregion ▲Artikelbilder und Ansichten

        /// <summary>
        /// Blendet die Artikelzeichnung im Grafikenbereich ein oder aus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnArtikelzeichnung_Click(object sender, EventArgs e)
        {
            if (istZeichnungAngezeigt)
            {
                istZeichnungAngezeigt = false;
            }
            else
            {
                istZeichnungAngezeigt = true;
            }

            ZeichneBild();
        }
        /// <summary>
        /// Zeigt die Artikelzeichnung im Grafikenbereich an.
        /// </summary>
        private void ZeichneBild()
        {
            // Closing the drawing returns the form to a width of 840, centered, and collapses the
            // drawing pane. Opening it moves the form to the top left, fills the screen's working
            // width, opens the pane and redraws. The splitter stays at 820 in both cases, so the
            // editor keeps its width and the drawing takes the rest. Both panels are hidden during
            // the switch.
            if (!istZeichnungAngezeigt)
            {
                splitContainerArtikelZeichnung.Visible = false;
                panelArtikelWerte.Visible = false;
                panelArtikelBezeichnung.Visible = false;

                WindowState = FormWindowState.Normal;
                this.Width = 840;
                this.Location = new System.Drawing.Point((Screen.FromControl(this).WorkingArea.Width - 820) / 2, 0);

                splitContainer1.Panel2Collapsed = true;
                splitContainer1.SplitterDistance = 820;
                panelArtikelWerte.Visible = true;
                panelArtikelBezeichnung.Visible = true;

                btnArtikelzeichnung.Text = ">>>";
                btnArtikelzeichnung.BringToFront();
            }
            else
            {
                splitContainerArtikelZeichnung.Visible = true;
                panelArtikelWerte.Visible = false;
                panelArtikelBezeichnung.Visible = false;

                // Manual, so the location set next is used instead of the start centering.
                StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                this.Location = new System.Drawing.Point(0, 0);
                this.Width = Screen.FromControl(this).WorkingArea.Width;

                splitContainer1.Panel2Collapsed = false;
                splitContainer1.SplitterDistance = 820;
                panelArtikelWerte.Visible = true;
                panelArtikelBezeichnung.Visible = true;

                btnArtikelzeichnung.Text = "<<<";
                btnArtikelzeichnung.BringToFront();

                if (articleArtikel_2D != null)
                {
                    articleArtikel_2D.BuildDrawing();
                }
            }
        }

        /// <summary>
        /// Exports the front, top and right views into one DXF file. Each view is set and drawn in
        /// turn to collect its lines, then the front view is set again. Each view is moved by its
        /// own extents: the front view's lower left goes to the origin, the top view sits below it
        /// with a gap of 500, and the right view sits to its right with a gap of 500. Lines are
        /// written as LINE, CIRCLE or ARC entities in three colors. Nothing happens when no drawing
        /// is shown.
        /// </summary>
        private void btnDxfExport_Click(object sender, EventArgs e)
        {
            List<DrawingPanel.Linie> visibleLinesTür = new List<DrawingPanel.Linie>();
            List<DrawingPanel.Linie> visibleLinesRw = new List<DrawingPanel.Linie>();
            // Extents start at ±10000 so the first line replaces them.
            Vector2 vLowLeft = new Vector2(10000, 10000);
            Vector2 vUpRight = new Vector2(-10000, -10000);

            List<DrawingPanel.Linie> visibleLinesM = new List<DrawingPanel.Linie>();
            Vector2 vLowLeftM = new Vector2(10000, 10000);
            Vector2 vUpRightM = new Vector2(-10000, -10000);

            List<DrawingPanel.Linie> visibleLinesR = new List<DrawingPanel.Linie>();
            Vector2 vLowLeftR = new Vector2(10000, 10000);
            Vector2 vUpRightR = new Vector2(-10000, -10000);

            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.SetFrontView();
                articleArtikel_2D.BuildDrawing();
                visibleLinesRw.AddRange(articleArtikel_2D.GetLines());
                articleArtikel_2D.SetTopView();
                articleArtikel_2D.BuildDrawing();
                visibleLinesM.AddRange(articleArtikel_2D.GetLines());
                articleArtikel_2D.SetRightView();
                articleArtikel_2D.BuildDrawing();
                visibleLinesR.AddRange(articleArtikel_2D.GetLines());
                articleArtikel_2D.SetFrontView();
                articleArtikel_2D.BuildDrawing();
            }
            else
            {
                return;
            }

            // The minimum is taken from start points and the maximum from end points.
            foreach (DrawingPanel.Linie linie in visibleLinesRw)
            {
                if (linie.xStart < vLowLeft.X)
                    vLowLeft.X = linie.xStart;
                if (linie.yStart < vLowLeft.Y)
                    vLowLeft.Y = linie.yStart;

                if (linie.xEnde > vUpRight.X)
                    vUpRight.X = linie.xEnde;

                if (linie.yEnde > vUpRight.Y)
                    vUpRight.Y = linie.yEnde;
            }

            foreach (DrawingPanel.Linie linie in visibleLinesM)
            {
                if (linie.xStart < vLowLeftM.X)
                    vLowLeftM.X = linie.xStart;
                if (linie.yStart < vLowLeftM.Y)
                    vLowLeftM.Y = linie.yStart;

                if (linie.xEnde > vUpRightM.X)
                    vUpRightM.X = linie.xEnde;

                if (linie.yEnde > vUpRightM.Y)
                    vUpRightM.Y = linie.yEnde;
            }

            foreach (DrawingPanel.Linie linie in visibleLinesR)
            {
                if (linie.xStart < vLowLeftR.X)
                    vLowLeftR.X = linie.xStart;
                if (linie.yStart < vLowLeftR.Y)
                    vLowLeftR.Y = linie.yStart;

                if (linie.xEnde > vUpRightR.X)
                    vUpRightR.X = linie.xEnde;

                if (linie.yEnde > vUpRightR.Y)
                    vUpRightR.Y = linie.yEnde;
            }

            float spacer = 500;


            // Worked example: front extents (100, 50) to (700, 850) give a size of 600 by 800. A
            // top view 400 high goes to (0, −900) and the right view to (1100, 0). The front
            // offset is (−100, −50).
            Vector2 sizeTür = new Vector2(vUpRight.X - vLowLeft.X, vUpRight.Y - vLowLeft.Y);
            Vector2 sizeM = new Vector2(vUpRightM.X - vLowLeftM.X, vUpRightM.Y - vLowLeftM.Y);

            Vector2 vNoll = new Vector2(0, 0);
            Vector2 vM = new Vector2(0, -spacer - sizeM.Y);
            Vector2 vR = new Vector2(sizeTür.X + spacer, 0);



            Vector2 pertialTürRw = new Vector2(vNoll.X - vLowLeft.X, vNoll.Y - vLowLeft.Y);
            Vector2 pertialM = new Vector2(vM.X - vLowLeftM.X, vM.Y - vLowLeftM.Y);
            Vector2 pertialR = new Vector2(vR.X - vLowLeftR.X, vR.Y - vLowLeftR.Y);

            // The shifted lines of all three views are collected in visibleLinesTür. For arcs only
            // the start point moves, because xEnde and yEnde are extents, not a point, as the
            // center xStart + xEnde / 2 and the radius xEnde / 2 below show.
            visibleLinesTür.Clear();
            foreach (DrawingPanel.Linie linie in visibleLinesRw)
            {
                if (linie.IstBogen)
                {
                    visibleLinesTür.Add(new DrawingPanel.Linie(linie.Bauteil, linie.xStart + pertialTürRw.X, linie.yStart + pertialTürRw.Y, linie.xEnde, linie.yEnde, linie.StartWinkel, linie.EndWinkel, linie.Stift));
                }
                else
                {
                    visibleLinesTür.Add(new DrawingPanel.Linie(linie.Bauteil, linie.xStart + pertialTürRw.X, linie.yStart + pertialTürRw.Y, linie.xEnde + pertialTürRw.X, linie.yEnde + pertialTürRw.Y, linie.Stift));
                }
            }

            foreach (DrawingPanel.Linie linie in visibleLinesM)
            {
                if (linie.IstBogen)
                {
                    visibleLinesTür.Add(new DrawingPanel.Linie(linie.Bauteil, linie.xStart + pertialM.X, linie.yStart + pertialM.Y, linie.xEnde, linie.yEnde, linie.StartWinkel, linie.EndWinkel, linie.Stift));
                }
                else
                {
                    visibleLinesTür.Add(new DrawingPanel.Linie(linie.Bauteil, linie.xStart + pertialM.X, linie.yStart + pertialM.Y, linie.xEnde + pertialM.X, linie.yEnde + pertialM.Y, linie.Stift));
                }
            }

            foreach (DrawingPanel.Linie linie in visibleLinesR)
            {
                if (linie.IstBogen)
                {
                    visibleLinesTür.Add(new DrawingPanel.Linie(linie.Bauteil, linie.xStart + pertialR.X, linie.yStart + pertialR.Y, linie.xEnde, linie.yEnde, linie.StartWinkel, linie.EndWinkel, linie.Stift));
                }
                else
                {
                    visibleLinesTür.Add(new DrawingPanel.Linie(linie.Bauteil, linie.xStart + pertialR.X, linie.yStart + pertialR.Y, linie.xEnde + pertialR.X, linie.yEnde + pertialR.Y, linie.Stift));
                }
            }


            // Lines are grouped by the upper-cased part name Matnr: TÜR, BLENDE or KLAPPE go to
            // typ0, RÜCKWAND to typ2, and everything else, including lines without a part, to
            // typ3. The first match wins, so a name containing both TÜR and RÜCKWAND lands in
            // typ0.
            List<DrawingPanel.Linie> typ0 = new List<DrawingPanel.Linie>();
            List<DrawingPanel.Linie> typ2 = new List<DrawingPanel.Linie>();
            List<DrawingPanel.Linie> typ3 = new List<DrawingPanel.Linie>();

            string pruef = "";
            foreach (DrawingPanel.Linie linie in visibleLinesTür)
            {
                if (linie.Bauteil != null)
                {
                    pruef = linie.Bauteil.Matnr.ToUpper();
                    if (pruef.Contains("TÜR") || pruef.Contains("BLENDE") || pruef.Contains("KLAPPE"))
                    {
                        typ0.Add(linie);
                    }
                    else if (pruef.Contains("RÜCKWAND"))
                    {
                        typ2.Add(linie);
                    }
                    else
                    {
                        typ3.Add(linie);
                    }
                }
                else
                {
                    typ3.Add(linie);
                }
            }




            // DXF group codes: 0 starts an item, 2 names the section, 8 gives the layer, 10/20 and
            // 11/21 the start and end coordinates, 30 the Z value, 40 the radius, 50/51 the angles
            // and 62 the color index.
            string data = "";
            data += "0\r\n";
            data += "SECTION\r\n";
            data += "2\r\n";
            data += "ENTITIES\r\n";

            string xStart = "";
            string xEnde = "";
            string yStart = "";
            string yEnde = "";
            string radius = "";
            string sAngle = "";
            string eAngle = "";
            string color = "5";
            List<DrawingPanel.Linie> exportVisibleLines = null;

            // Groups are written in the order typ3 (color 5), typ2 (color 9), typ0 (color 6), so
            // typ0 entities come last in the file.
            for (int i = 1; i <= 3; i++)
            {
                if (i == 1) { color = "5"; exportVisibleLines = typ3; }
                else
                    if (i == 2) { color = "9"; exportVisibleLines = typ2; }
                else
                        if (i == 3) { color = "6"; exportVisibleLines = typ0; }
                else
                    break;

                foreach (DrawingPanel.Linie linie in exportVisibleLines)
                {
                    if (!linie.IstBogen)
                    {
                        // ToString uses the current culture; replacing commas gives a point as
                        // decimal separator, so 12,5 becomes 12.5.
                        xStart = linie.xStart.ToString().Replace(',', '.');
                        xEnde = linie.xEnde.ToString().Replace(',', '.');
                        yStart = linie.yStart.ToString().Replace(',', '.');
                        yEnde = linie.yEnde.ToString().Replace(',', '.');

                        data += "0\r\n";
                        data += "LINE\r\n";
                        data += "8\r\n";  // Layer
                        data += "Gekko3D\r\n";
                        data += "10\r\n";
                        data += xStart + "\r\n";
                        data += "20\r\n";
                        data += yStart + "\r\n";
                        data += "11\r\n";
                        data += xEnde + "\r\n";
                        data += "21\r\n";
                        data += yEnde + "\r\n";
                        data += "62\r\n";  // color
                        data += color + "\r\n";
                    }
                    else
                    {
                        // A sweep of exactly 360 is written as a CIRCLE instead of an ARC. The
                        // center is the start point plus half the extents and the radius is half
                        // of xEnde: start (0, 0) with extents 40 by 40 gives center (20, 20) and
                        // radius 20.
                        if (linie.EndWinkel - linie.StartWinkel == 360)
                        {
                            // Damit nicht der Fehler auftritt Kreis auf Kreis, wenn der Winkel 360 Grad ist

                            xStart = (linie.xStart + (linie.xEnde / 2)).ToString().Replace(',', '.');
                            yStart = (linie.yStart + (linie.yEnde / 2)).ToString().Replace(',', '.');
                            radius = (linie.xEnde / 2).ToString().Replace(',', '.');

                            data += "0\r\n";
                            data += "CIRCLE\r\n";
                            data += "8\r\n";  // Layer
                            data += "Gekko3D\r\n";
                            data += "62\r\n";  // color
                            data += color + "\r\n";
                            data += "10\r\n";
                            data += xStart + "\r\n";
                            data += "20\r\n";
                            data += yStart + "\r\n";
                            data += "30\r\n";
                            data += "0.0\r\n";
                            data += "40\r\n";
                            data += radius + "\r\n";
                        }
                        else
                        {
                            xStart = (linie.xStart + (linie.xEnde / 2)).ToString().Replace(',', '.');
                            yStart = (linie.yStart + (linie.yEnde / 2)).ToString().Replace(',', '.');
                            radius = (linie.xEnde / 2).ToString().Replace(',', '.');
                            sAngle = linie.StartWinkel.ToString().Replace(',', '.');
                            eAngle = linie.EndWinkel.ToString().Replace(',', '.');
                            // Equal angles, compared as text, set the end angle to 0. Group 50
                            // receives EndWinkel and group 51 receives StartWinkel.
                            if (sAngle == eAngle) { eAngle = "0"; }

                            data += "0\r\n";
                            data += "ARC\r\n";
                            data += "8\r\n";   // Layer
                            data += "Gekko3D\r\n";
                            data += "62\r\n";  // color
                            data += color + "\r\n";
                            data += "10\r\n";
                            data += xStart + "\r\n";
                            data += "20\r\n";
                            data += yStart + "\r\n";
                            data += "30\r\n";
                            data += "0.0\r\n";
                            data += "40\r\n";
                            data += radius + "\r\n";
                            data += "50\r\n";
                            data += eAngle + "\r\n";
                            data += "51\r\n";
                            data += sAngle + "\r\n";
                        }
                    }
                }
            }

            data += "0\r\n";
            data += "ENDSEC\r\n";
            data += "0\r\n";
            data += "EOF\r\n";

            // The suggested file name is the current name field.
            fileDialogDxf.FileName = txtBoxArtikelBezeichnung.Text;
            DialogResult dlg = fileDialogDxf.ShowDialog();
            if (dlg == DialogResult.OK)
            {
                try
                {
                    // Only digits, keywords and the layer name are written, so ASCII covers the
                    // content; an IOException is reported as the file being in use.
                    System.IO.File.WriteAllText(fileDialogDxf.FileName, data, Encoding.ASCII);
                }
                catch (IOException)
                {
                    MessageBox.Show("Die Datei " + fileDialogDxf.FileName + " wird von einem anderen Programm verwendet, schließen Sie das Programm und versuchen Sie es erneut, oder speichern Sie die Datei unter einem anderen Namen.", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Toggles the drawing's measure mode and redraws.
        /// </summary>
        private void btnMessPunkteAnzeigen_Click(object sender, EventArgs e)
        {
            articleArtikel_2D.MeasureMode = !articleArtikel_2D.MeasureMode;

            articleArtikel_2D.BuildDrawing();
        }

        // klick auf ansicht auf der vorderseite
        private void btnAnsichtVonVorne_Click(object sender, EventArgs e)
        {
            // Switches the drawing to the front view; it redraws only while the drawing is shown.
            // The top and right handlers below follow the same pattern.
            articleArtikel_2D.SetFrontView();
            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.BuildDrawing();
            }
        }
        // klick auf ansicht auf der oberseite
        private void btnAnsichtVonOben_Click(object sender, EventArgs e)
        {
            articleArtikel_2D.SetTopView();
            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.BuildDrawing();
            }
        }
        // klick auf ansicht auf der rechten seite
        private void btnAnsichtVonRechts_Click(object sender, EventArgs e)
        {
            articleArtikel_2D.SetRightView();
            if (articleArtikel_2D != null && istZeichnungAngezeigt)
            {
                articleArtikel_2D.BuildDrawing();
            }
        }

        /// <summary>
        /// Copies the value of the right-clicked pulldown into the static clipboard; nothing
        /// happens before a box has been right-clicked.
        /// </summary>
        private void kopierenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (rechteMausKontextclickBox == null)
                return;

            PulldownControl awFach = (PulldownControl)rechteMausKontextclickBox.Tag;
            letzerWertBox = awFach.CurrentValue;
        }

        /// <summary>
        /// Pastes the stored value only when it exactly matches one of this pulldown's options. Any
        /// SelectedIndexChanged raised by setting Text returns at the closed gate, so this method
        /// validates, recalculates, rebuilds and redraws itself.
        /// </summary>
        private void einfügenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PulldownControl awFach = (PulldownControl)rechteMausKontextclickBox.Tag;
            bool istGefunden = false;

            for (int i = 0; i < awFach.Options.Length; i++)
            {
                if (awFach.Options[i] == letzerWertBox)
                { istGefunden = true; break; }
            }

            if (istGefunden)
            {
                awFach.ValueBox.Text = letzerWertBox;
                awFach.Validate();
                articleArtikel.Initialize();

                panelArtikelWerte.Visible = false;
                BautEigenschaftsUndWertebilder();
                panelArtikelWerte.Visible = true;

                awFach.ValueBox.Focus();

                if (articleArtikel_2D != null && istZeichnungAngezeigt)
                {
                    articleArtikel_2D.BuildDrawing();
                }
            }
            else
            {
                MessageBox.Show("Der Wert kann hier nicht eingefügt werden", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A right press on a pulldown remembers the box and opens the copy/paste menu 50 pixels
        /// left of and 35 pixels above the pointer.
        /// </summary>
        private void AWComboxAnzeigeConnectbox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (sender.GetType() != typeof(ComboBox))
                    return;

                rechteMausKontextclickBox = (ComboBox)sender;

                contextMenuStrip2.Show(Cursor.Position.X - 50, Cursor.Position.Y - 35);
            }
        }

        /// <summary>
        /// Any close without a commit, including the window's close box, restores the backup (which
        /// BackupArtikel_WerteToArtikel does only for existing items) and refreshes the project
        /// view.
        /// </summary>
        private void KatalogArtikelKonfigurator_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!istUebernahmeErfolgt)
            {
                BackupArtikel_WerteToArtikel();
                ProjectController.RefreshView();
            }
        }

        /// <summary>
        /// Hiding template values needs a selected template. Without one, the box is set back to
        /// checked with the handler detached, so the reset does not re-enter, and a hint is shown.
        /// The final state is stored for the next dialog.
        /// </summary>
        private void chkBoxAnsichtVorlageWerte_CheckedChanged(object sender, EventArgs e)
        {
            if (ProjectController.SelectedTemplate != null)
            {
                panelArtikelWerte.Visible = false;
                BautEigenschaftsUndWertebilder();
                panelArtikelWerte.Visible = true;
            }
            else
            {
                chkBoxAnsichtVorlageWerte.CheckedChanged -= chkBoxAnsichtVorlageWerte_CheckedChanged;
                chkBoxAnsichtVorlageWerte.Checked = true;
                chkBoxAnsichtVorlageWerte.CheckedChanged += chkBoxAnsichtVorlageWerte_CheckedChanged;
                MessageBox.Show("Zur Zeit ist keine Vorlage ausgewählt!\n\nÜber [Katalog] -> [Vorlage] können Sie eine neue Vorlage erstellen.", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

            istAnsichtVorlagenWerteGesetzt = chkBoxAnsichtVorlageWerte.Checked;
        }

        /// <summary>
        /// Rebuilds the rows with or without the IsDefault entries and stores the choice for the
        /// next dialog.
        /// </summary>
        private void chkBoxAnsichtExpertenWerte_CheckedChanged(object sender, EventArgs e)
        {
            panelArtikelWerte.Visible = false;
            BautEigenschaftsUndWertebilder();
            panelArtikelWerte.Visible = true;
            istAnsichtExpertenWerteGesetzt = chkBoxAnsichtExpertenWerte.Checked;
        }

        /// <summary>
        /// Passes the collision option to the drawing's Show2DVisual and redraws.
        /// </summary>
        private void chkBoxKollisionsErkennung_CheckedChanged(object sender, EventArgs e)
        {
            articleArtikel_2D.Show2DVisual = chkBoxKollisionsErkennung.Checked;
            articleArtikel_2D.BuildDrawing();
        }

        /// <summary>
        /// Passes the error option to the drawing's ShowAreaLabels and redraws.
        /// </summary>
        private void chkBoxFehlerAnzeigen_CheckedChanged(object sender, EventArgs e)
        {
            articleArtikel_2D.ShowAreaLabels = chkBoxFehlerAnzeigen.Checked;
            articleArtikel_2D.BuildDrawing();
        }

        /// <summary>
        /// Only stores the choice; AWText_Leave reads it on the next commit of a linear field.
        /// </summary>
        private void chkBoxLtAutoVervollständigung_CheckedChanged(object sender, EventArgs e)
        {
            istLtAutoVervollständigungAngezeigt = chkBoxLtAutoVervollständigung.Checked;
        }
    }
}
