/*
 * Panel that the 3D program docks through Model.IControl, with toolbars, the article list,
 * templates and an error list. The constructor registers the panel as the static current panel,
 * builds the controls, creates the ProjectController, reads the screen DPI and starts a timer that
 * advances the export queue step by step. Almost every button and IControl callback hands off to
 * ProjectController.Instance, ExportQueue or UndoRedoManager when it fires, so this class holds
 * little state of its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Interface;

namespace Core
{
    /// <summary>
    /// Steuerpanel von Gekko3D: wird vom 3D-Programm angedockt (Model.IControl) und bietet Projekt, Artikelliste,
    /// Vorlagen, Fehlerliste und die Werkzeuge an. Beim Start legt es den ProjectController an.
    /// </summary>
    public class CtrlPanel : UserControl, Model.IControl
    {
        /// <summary>
        /// Each new CtrlPanel overwrites this field in its constructor, so the panel created last
        /// is the one returned.
        /// </summary>
        private static CtrlPanel aktCtrlPanel;
        /// <summary>
        /// Static copy of lvFehler. It can only be set after InitializeComponent has created the
        /// list.
        /// </summary>
        private static ListView fehlerListe;

        /// <summary> das aktuelle Steuerpanel </summary>
        public static CtrlPanel GetAktCtrlPanel { get { return aktCtrlPanel; } }
        /// <summary> die Fehlerliste (Fehler und Warnungen der Artikel) </summary>
        public static ListView GetFehlerListe { get { return fehlerListe; } }

        public TextBox txbKommission;
        public ListBox lbAl;
        public ComboBox cbVorlagen;
        /// <summary>
        /// Its FileOk handler loads the chosen file straight into the project.
        /// </summary>
        public OpenFileDialog ofd1;
        public OpenFileDialog ofdXml;
        public SaveFileDialog sfd1;
        /// <summary> Strg war beim Klick auf "Transparent" gedrückt: ganzer Artikel transparent </summary>
        public bool btnTransparent_StrgGedrück;

        private ListView lvFehler;
        private FlowLayoutPanel werkzeugLeiste;
        private FlowLayoutPanel vorlagenLeiste;
        private FlowLayoutPanel ansichtLeiste;
        private Label lblArtikel;
        private Label lblVorlagen;
        private Label lblFehler;
        private Button btnTransparent;
        private ImageList fehlerBilder;
        /// <summary>
        /// Ticks every 100 ms and runs one ExportQueue step per tick on the UI thread.
        /// </summary>
        private Timer exportTimer;

        /// <summary> Liste, die beim neuen Projekt geleert wird: die Fehlerliste </summary>
        public ListView Fehlerliste { get { return lvFehler; } }

        public CtrlPanel()
        {
            // This is set before anything else, so GetAktCtrlPanel already returns this panel
            // during the rest of construction.
            aktCtrlPanel = this;
            InitializeComponent();
            fehlerListe = lvFehler;
            // No reference is kept here. The handlers reach the controller through
            // ProjectController.Instance each time they fire.
            new ProjectController();
            // The using block disposes the Graphics object right after the horizontal DPI has been
            // read.
            using (Graphics g = CreateGraphics())
            {
                ProjectController.Dpi = g.DpiX;
            }
            exportTimer.Start();
            ExportQueue.StartReportStep();
        }

        /// <summary> setzt den Titel des Fensters, in dem das Panel liegt </summary>
        public static void FensterTextSetzen(CtrlPanel panel, string text)
        {
            // A null panel is ignored.
            if (panel == null)
            {
                return;
            }
            panel.Text = text;
            // FindForm returns null until the panel sits inside a form. In that case only the
            // panel's own Text is set.
            Form fenster = panel.FindForm();
            if (fenster != null)
            {
                fenster.Text = text;
            }
        }

        /// <summary>
        /// When the panel is docked into a new parent, the window takes over the panel's current
        /// title.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            FensterTextSetzen(this, Text);
        }

        /// <summary>
        /// The Fill list is added first and the docked bars after it. WinForms docks the last-added
        /// controls first, so the list only gets the space the top and bottom bars leave over.
        /// </summary>
        private void InitializeComponent()
        {
            this.txbKommission = new TextBox();
            this.lbAl = new ListBox();
            this.cbVorlagen = new ComboBox();
            this.lvFehler = new ListView();
            this.ofd1 = new OpenFileDialog();
            this.ofdXml = new OpenFileDialog();
            this.sfd1 = new SaveFileDialog();
            this.werkzeugLeiste = new FlowLayoutPanel();
            this.vorlagenLeiste = new FlowLayoutPanel();
            this.ansichtLeiste = new FlowLayoutPanel();
            this.lblArtikel = new Label();
            this.lblVorlagen = new Label();
            this.lblFehler = new Label();
            this.fehlerBilder = new ImageList();
            this.exportTimer = new Timer();
            this.SuspendLayout();
            //
            // werkzeugLeiste
            //
            this.werkzeugLeiste.Dock = DockStyle.Top;
            this.werkzeugLeiste.AutoSize = true;
            this.werkzeugLeiste.Padding = new Padding(2);
            NeuerKnopf(werkzeugLeiste, "Start", "Willkommen, Hilfe, Katalog, Preisanfrage, Vorlagen, Extras", (s, e) => new OrderForm().Show(this));
            NeuerKnopf(werkzeugLeiste, "Katalog", "Neuen Artikel aus dem Artikelkatalog erstellen", (s, e) => new CatalogForm().ShowDialog(this));
            NeuerKnopf(werkzeugLeiste, "Explorer", "Artikel aus den Katalogdateien einfügen", (s, e) => new CatalogExplorerForm().ShowDialog(this));
            NeuerKnopf(werkzeugLeiste, "Projektdaten", "Kommission, Lieferbedingung und Lieferadresse", (s, e) => ProjectController.Instance.OpenOptions(s, e));
            NeuerKnopf(werkzeugLeiste, "Einstellungen", "Programmeinstellungen", (s, e) => ProjectController.Instance.OnOpenManager(s, e));
            NeuerKnopf(werkzeugLeiste, "Bearbeiten", "Gewählten Artikel bearbeiten", (s, e) => ProjectController.Instance.EditArticle(s, e));
            NeuerKnopf(werkzeugLeiste, "Kopieren", "Gewählten Artikel kopieren und bearbeiten", (s, e) => ProjectController.Instance.EditArticleCopy(s, e));
            NeuerKnopf(werkzeugLeiste, "Löschen", "Gewählten Artikel löschen", (s, e) => ProjectController.Instance.DeleteArticle(s, e));
            this.btnTransparent = NeuerKnopf(werkzeugLeiste, "Transparent", "Fronten bzw. markierte Bauteile transparent (mit Strg: ganzer Artikel)", (s, e) => ProjectController.Instance.ApplyTransparency(s, e));
            this.btnTransparent.MouseDown += (s, e) => btnTransparent_StrgGedrück = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            NeuerKnopf(werkzeugLeiste, "Verbinder", "Verbinder und Beschläge aus- bzw. einblenden", (s, e) => ProjectController.Instance.ToggleDisplayOption(s, e));
            NeuerKnopf(werkzeugLeiste, "Bauteilinfo", "Bauteile, Beschläge und Plattenmaterial", (s, e) => ProjectController.Instance.ShowSettings(s, e));
            NeuerKnopf(werkzeugLeiste, "Kollisionstest", "Gewählten Artikel auf Kollisionen prüfen", KollisionstestClick);
            NeuerKnopf(werkzeugLeiste, "Export", "Artikel als SketchUp- oder VRML-Datei exportieren", (s, e) => ProjectController.Instance.ExportArticles(s, e));
            NeuerKnopf(werkzeugLeiste, "Importieren", "Projektdatei in das aktuelle Projekt einlesen", (s, e) => ProjectController.Instance.ImportXml(s, e));
            NeuerKnopf(werkzeugLeiste, "Drucken", "Zeichnung des gewählten Artikels drucken", DruckenClick);
            //
            // ansichtLeiste: Standardansichten des 3D-Programms
            //
            this.ansichtLeiste.Dock = DockStyle.Top;
            this.ansichtLeiste.AutoSize = true;
            foreach (Model.DefaultViewType ansicht in new Model.DefaultViewType[] { Model.DefaultViewType.Front, Model.DefaultViewType.Top, Model.DefaultViewType.Left, Model.DefaultViewType.Right, Model.DefaultViewType.Rear, Model.DefaultViewType.ISO1 })
            {
                Model.DefaultViewType a = ansicht;
                NeuerKnopf(ansichtLeiste, ansicht.ToString(), "Ansicht " + ansicht, (s, e) => Model.Instance.SetDefaultView(a));
            }
            //
            // txbKommission
            //
            this.txbKommission.Dock = DockStyle.Top;
            this.txbKommission.ReadOnly = true;
            this.txbKommission.Text = "Kom.: ";
            this.txbKommission.Click += (s, e) => ProjectController.Instance.OpenOptions(s, e);
            //
            // lbAl: Artikelliste (Click, da RefreshView den SelectedIndex setzt)
            //
            this.lblArtikel.Dock = DockStyle.Top;
            this.lblArtikel.Text = "Artikel";
            this.lbAl.Dock = DockStyle.Fill;
            this.lbAl.IntegralHeight = false;
            this.lbAl.Click += (s, e) => ProjectController.Instance.ArticleListSelected(s, e);
            this.lbAl.DoubleClick += (s, e) => ProjectController.Instance.EditArticle(s, e);
            //
            // cbVorlagen: Vorlagen
            //
            this.lblVorlagen.Dock = DockStyle.Bottom;
            this.lblVorlagen.Text = "Vorlagen";
            this.cbVorlagen.Dock = DockStyle.Bottom;
            this.cbVorlagen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbVorlagen.SelectionChangeCommitted += (s, e) => ProjectController.Instance.TemplateSelected(s, e);
            this.vorlagenLeiste.Dock = DockStyle.Bottom;
            this.vorlagenLeiste.AutoSize = true;
            NeuerKnopf(vorlagenLeiste, "Anzeigen", "Gewählte Vorlage anzeigen", (s, e) => ProjectController.Instance.ShowTemplate(s, e));
            NeuerKnopf(vorlagenLeiste, "Zuweisen", "Vorlage dem gewählten Artikel zuweisen", (s, e) => ProjectController.Instance.AssignTemplate(s, e));
            NeuerKnopf(vorlagenLeiste, "Mehreren zuweisen", "Vorlage mehreren Artikeln zuweisen", (s, e) => ProjectController.Instance.EditTemplate(s, e));
            NeuerKnopf(vorlagenLeiste, "Übernehmen", "Werte des gewählten Artikels in die Vorlage übernehmen", (s, e) => ProjectController.Instance.DetachTemplate(s, e));
            NeuerKnopf(vorlagenLeiste, "Löschen", "Gewählte Vorlage löschen", (s, e) => ProjectController.Instance.DeleteTemplate(s, e));
            //
            // lvFehler: Fehlerliste, Bildindex 1 = Warnung, 2 = Fehler
            //
            this.fehlerBilder.ImageSize = new Size(16, 16);
            this.fehlerBilder.Images.Add(new Bitmap(16, 16));
            this.fehlerBilder.Images.Add(Punkt(Color.Orange));
            this.fehlerBilder.Images.Add(Punkt(Color.Red));
            this.lblFehler.Dock = DockStyle.Bottom;
            this.lblFehler.Text = "Fehlerliste";
            this.lvFehler.Dock = DockStyle.Bottom;
            this.lvFehler.Height = 120;
            this.lvFehler.View = View.List;
            this.lvFehler.SmallImageList = this.fehlerBilder;
            this.lvFehler.MultiSelect = false;
            this.lvFehler.ItemActivate += (s, e) => ProjectController.Instance.ShowErrorDetails(s, e);
            //
            // Dateidialoge
            //
            this.ofd1.Filter = "Gekko3D-Projekt (*.gko)|*.gko";
            this.ofd1.FileOk += (s, e) => ProjectController.Instance.LoadProject(ofd1.FileName);
            this.ofdXml.Filter = "Gekko3D-Projekt (*.gko)|*.gko|XML-Datei (*.xml)|*.xml";
            this.sfd1.Filter = "Gekko3D-Projekt (*.gko)|*.gko";
            this.sfd1.DefaultExt = "gko";
            this.sfd1.FileOk += (s, e) => ProjectController.Instance.SaveFromDialog(s, e);
            //
            // exportTimer: Pseudo-Threading des Exports
            //
            this.exportTimer.Interval = 100;
            this.exportTimer.Tick += (s, e) => ExportQueue.ProcessExportStep();
            //
            // CtrlPanel
            //
            this.Controls.Add(this.lbAl);
            this.Controls.Add(this.lblArtikel);
            this.Controls.Add(this.txbKommission);
            this.Controls.Add(this.ansichtLeiste);
            this.Controls.Add(this.werkzeugLeiste);
            this.Controls.Add(this.vorlagenLeiste);
            this.Controls.Add(this.cbVorlagen);
            this.Controls.Add(this.lblVorlagen);
            this.Controls.Add(this.lvFehler);
            this.Controls.Add(this.lblFehler);
            this.Name = "CtrlPanel";
            this.Size = new Size(420, 700);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the new button so the caller can attach further handlers, as the Transparent
        /// button does for MouseDown.
        /// </summary>
        private Button NeuerKnopf(FlowLayoutPanel leiste, string text, string hinweis, EventHandler klick)
        {
            Button knopf = new Button();
            knopf.Text = text;
            knopf.AutoSize = true;
            knopf.Click += klick;
            new ToolTip().SetToolTip(knopf, hinweis);
            leiste.Controls.Add(knopf);
            return knopf;
        }

        /// <summary>
        /// Draws a 10 px dot at offset 3, which centres it in the 16 px image (3 + 10 + 3 = 16).
        /// Image index 0 is blank, so index 1 is the orange dot and index 2 the red one.
        /// </summary>
        private static Bitmap Punkt(Color farbe)
        {
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.FillEllipse(new SolidBrush(farbe), 3, 3, 10, 10);
            }
            return bild;
        }

        private void KollisionstestClick(object sender, EventArgs e)
        {
            if (ProjectController.SelectedArticle == null)
            {
                MessageBox.Show("Kein Artikel ausgewählt!", "Gekko3D");
                return;
            }
            // The checker does its work from its constructor. The object itself is not kept.
            new CollisionChecker(ProjectController.SelectedArticle, CollisionChecker.TestModus.Visual3D);
        }

        private void DruckenClick(object sender, EventArgs e)
        {
            if (ProjectController.SelectedArticle == null)
            {
                MessageBox.Show("Kein Artikel ausgewählt!", "Gekko3D");
                return;
            }
            // Any print failure is shown to the user and does not propagate.
            try
            {
                new ArticleDrawingPrinter().Print(new List<IPlacementItem>() { ProjectController.SelectedArticle });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Die Zeichnung konnte nicht gedruckt werden:\n" + ex.Message, "Gekko3D - Drucken", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Model.IControl
        public void OnClear()
        {
            ProjectController.Instance.NewProject();
        }

        public string OnLoad(string path)
        {
            return ProjectController.Instance.OpenFile(path);
        }

        public bool OnLoadUpdate()
        {
            // Loading is offered only while no export is running.
            return !ExportQueue.IsExporting;
        }

        public string OnSaveAs(string path)
        {
            return ProjectController.Instance.SaveFile(path);
        }

        public bool OnSaveAsUpdate()
        {
            return ProjectController.CanSave();
        }

        public void OnSave()
        {
            ProjectController.Instance.Save();
        }

        public bool OnSaveUpdate()
        {
            return ProjectController.CanSave();
        }

        public void OnUndo()
        {
            UndoRedoManager.Undo();
        }

        public bool OnUndoUpdate()
        {
            return UndoRedoManager.CanUndo;
        }

        public void OnRedo()
        {
            UndoRedoManager.Redo();
        }

        public bool OnRedoUpdate()
        {
            return UndoRedoManager.CanRedo;
        }

        /// <summary> ein im 3D-Programm gewähltes Brett (oder ein Beschlag daran) wählt seinen Artikel </summary>
        public void OnSelChange(Model.Entity entity, bool bSel)
        {
            // Deselection events are ignored and keep the current selection.
            if (!bSel)
            {
                return;
            }
            Model.Corpus.Board.Fitting beschlag = entity as Model.Corpus.Board.Fitting;
            // A fitting resolves to its parent board. Any other entity that is not a board gives
            // null, and then no entry can match.
            Model.Corpus.Board brett = beschlag != null ? beschlag.ParentBoard : entity as Model.Corpus.Board;
            foreach (KeyValuePair<Panel3, Model.Corpus.Board> eintrag in graficInterface.Scene.PanelBoards)
            {
                // The first panel whose board matches and whose article belongs to the project
                // wins. The selection and the list index are set together so they stay in step.
                if (eintrag.Value == brett && ProjectController.CurrentProject.Articles.Contains(eintrag.Key.Board))
                {
                    ProjectController.SelectedArticle = eintrag.Key.Board;
                    GetAktCtrlPanel.lbAl.SelectedIndex = ProjectController.CurrentProject.Articles.IndexOf(eintrag.Key.Board);
                    return;
                }
            }
        }

        /// <summary> true, wenn das Projekt ungespeicherte Änderungen hat </summary>
        public bool GetSaveChanges()
        {
            ProjectSettings projekt = ProjectController.CurrentProject;
            // A project with no articles and no excluded articles never counts as changed.
            if (projekt.Articles.Count == 0 && projekt.ExcludedArticles.Count == 0)
            {
                return false;
            }
            // A project that was never saved to disk always counts as changed.
            if (!File.Exists(ProjectController.FilePath))
            {
                return true;
            }
            return UndoRedoBackup.HasChanges(projekt, ProjectController.FilePath);
        }

        public Control GetControl()
        {
            return this;
        }
        #endregion
    }
}
