/*
 * Keeps the open project and the editor's selection in static fields, and provides the handlers
 * the main control panel calls to open, save, import, edit and check articles and templates. The
 * constructor must run before the static members are used, since it creates CurrentProject and
 * sets Instance. RefreshView is the common end point: it fills in default selections, renumbers
 * duplicate part names, rebuilds the error list and runs PieceDeduplicator. It then re-sorts both
 * lists, refills their controls and redraws the selected article. Files go in through
 * XmlProjectImporter and out through ProjectXmlExporter, and several editing handlers call
 * UndoRedoManager.SaveState before they change the project.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using graficInterface;
using static Interface.Model.Corpus;
using Interface;

namespace Core
{
    public class ProjectController
    {
        public static double ScaleMargin = 1.9;

        /// <summary>
        /// Replaced by the constructor and by NewProject. RefreshView and most handlers read its
        /// lists without a null check, so it must be set before they run.
        /// </summary>
        public static ProjectSettings CurrentProject;
        /// <summary>
        /// Read-only alias for CurrentProject.
        /// </summary>
        public static ProjectSettings Project { get { return CurrentProject; } }

        private static string filePath;

        /// <summary>
        /// Expected to be an element of CurrentProject.Articles. RefreshView finds it with IndexOf
        /// and selects index -1 in the list box when it is not there.
        /// </summary>
        public static IPlacementItem SelectedArticle;

        /// <summary>
        /// Taken from CurrentProject.ExcludedArticles, the list shown in the template combo box.
        /// </summary>
        public static IPlacementItem SelectedTemplate;

        /// <summary>
        /// Set by each constructor call, so it refers to the most recently created controller.
        /// </summary>
        public static ProjectController Instance;

        public static List<IPlacementItem> ArticleBuffer = new List<IPlacementItem>();

        public static PendingAction CurrentViewMode = PendingAction.Internal;

        private static float dpi;

        /// <summary>
        /// True whenever Dpi was last set to anything other than 96.
        /// </summary>
        public static bool DpiScaled;

        /// <summary>
        /// 96 / Dpi rounded to one decimal, or 1 at 96 dpi; written by the Dpi setter.
        /// </summary>
        public static float DpiScale;

        public static bool IsBusy = false;

        /// <summary>
        /// Set to true by OpenFile and by a confirmed save-as dialog in SaveFile.
        /// </summary>
        public static bool HasUnsavedChanges = false;

        /// <summary>
        /// Cleared and refilled by RebuildErrorList; entries with priority 0 stay in the list but
        /// are not shown in the list view.
        /// </summary>
        public static List<ElementBinding> ErrorList = new List<ElementBinding>();

        /// <summary>
        /// True after the fallback branch of ApplyTransparency has made front panels transparent.
        /// RefreshView resets it because it rebuilds the scene.
        /// </summary>
        private static bool frontsTransparent = false;

        /// <summary>
        /// Direction of the Ctrl toggle in ApplyTransparency. It is decided from the first drawn
        /// board of the selected article and applied to all of that article's boards.
        /// </summary>
        private static bool makeTransparent = false;

        public static string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                filePath = value;
                // An empty path shows the untitled caption; any other value, null included, is
                // appended to the title prefix.
                if (filePath != "")
                {
                    CtrlPanel.FensterTextSetzen(CtrlPanel.GetAktCtrlPanel, "Gekko3D - " + value);
                }
                else
                {
                    CtrlPanel.FensterTextSetzen(CtrlPanel.GetAktCtrlPanel, "Gekko3D - Unbenannt");
                }
            }
        }

        /// <summary>
        /// Setting the DPI also updates DpiScaled and DpiScale. Example: 120 gives 96 / 120 = 0.8,
        /// and 144 gives 0.667, rounded to 0.7.
        /// </summary>
        public static float Dpi
        {
            get
            {
                return dpi;
            }
            set
            {
                dpi = value;
                // Exact float comparison: only a value of exactly 96 counts as unscaled.
                DpiScaled = value != 96f;
                if (DpiScaled)
                {
                    DpiScale = (float)Math.Round(1f / dpi * 96f, 1);
                }
                else
                {
                    DpiScale = 1f;
                }
            }
        }

        /// <summary>
        /// Starts an empty project with no file path (which also resets the window title) and no
        /// selection, and registers itself as Instance.
        /// </summary>
        public ProjectController()
        {
            CurrentProject = new ProjectSettings();
            FilePath = "";
            SelectedArticle = null;
            SelectedTemplate = null;
            ErrorList = new List<ElementBinding>();
            Instance = this;
        }

        /// <summary>
        /// Rebuilds the whole view from CurrentProject. Names are normalized before the error list
        /// is built, so error texts show the numbered part names. Both lists are sorted before
        /// their controls are filled, so control indices match list indices for ArticleListSelected
        /// and TemplateSelected.
        /// </summary>
        public static void RefreshView()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Any exception while showing the subtitle, such as Trim on a null Subtitle, is
            // ignored so the rest of the refresh still runs; a blank subtitle shows just the
            // prefix.
            try
            {
                if (CurrentProject != null)
                {
                    CtrlPanel.GetAktCtrlPanel.txbKommission.Text = (CurrentProject.Subtitle.Trim() == "") ? "Kom.: " : CurrentProject.Subtitle;
                }
            }
            catch (Exception)
            {
            }
            // With no selection the first article becomes selected; with no articles the list box
            // is emptied instead.
            if (SelectedArticle == null)
            {
                if (CurrentProject.Articles.Count > 0)
                {
                    SelectedArticle = CurrentProject.Articles[0];
                }
                else
                {
                    CtrlPanel.GetAktCtrlPanel.lbAl.Items.Clear();
                }
            }
            if (SelectedTemplate == null)
            {
                if (CurrentProject.ExcludedArticles.Count > 0)
                {
                    SelectedTemplate = CurrentProject.ExcludedArticles[0];
                }
                else
                {
                    CtrlPanel.GetAktCtrlPanel.cbVorlagen.Items.Clear();
                    CtrlPanel.GetAktCtrlPanel.cbVorlagen.Text = "";
                }
            }
            // Nothing to show: the scene is cleared and all remaining steps are skipped.
            if (SelectedTemplate == null && SelectedArticle == null)
            {
                Scene.Clear();
                return;
            }
            // The scene is rebuilt below, so no board stays transparent and the flag must match
            // that.
            frontsTransparent = false;
            if (SelectedArticle != null)
            {
                // Finish runs on the selected article before names are normalized and the checks
                // run.
                SelectedArticle.Finish();
            }
            NormalizePartNames(CurrentProject);
            RebuildErrorList();
            PieceDeduplicator.Run();
            Scene.Clear();
            // Sorting with ArtikelComparer comes before the list box is filled, so that list box
            // item i is Articles[i].
            CurrentProject.Articles.Sort(new ArtikelComparer());
            CtrlPanel.GetAktCtrlPanel.lbAl.Items.Clear();
            foreach (IPlacementItem connection in CurrentProject.Articles)
            {
                // Each entry is the description followed by the level: a level of 2 shows as "
                // (2x)".
                CtrlPanel.GetAktCtrlPanel.lbAl.Items.Add(connection.Description + " (" + connection.Level + "x)");
            }
            // IndexOf returns -1 if SelectedArticle is not in the list, which leaves the list box
            // without a selection; the template combo box below follows the same rule.
            CtrlPanel.GetAktCtrlPanel.lbAl.SelectedIndex = CurrentProject.Articles.IndexOf(SelectedArticle);
            CurrentProject.ExcludedArticles.Sort(new ArtikelComparer());
            CtrlPanel.GetAktCtrlPanel.cbVorlagen.Items.Clear();
            ComboBox comboBox = CtrlPanel.GetAktCtrlPanel.cbVorlagen;
            foreach (IPlacementItem connection2 in CurrentProject.ExcludedArticles)
            {
                comboBox.Items.Add(connection2.Description);
            }
            comboBox.SelectedIndex = CurrentProject.ExcludedArticles.IndexOf(SelectedTemplate);
            // Only an article is drawn; with just a template selected the scene stays cleared.
            if (SelectedArticle != null)
            {
                Scene.BuildSelectedArticle();
                Scene.FocusView();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// For each article, collapses any visible board material that contains Mittelseite,
        /// Mittelboden or Sk.-Blende to that word. It then counts each material and numbers the
        /// materials that occur more than once, in FrontSize order. Example: 'Mittelseite links',
        /// 'Mittelseite rechts' and 'Boden' become '1. Mittelseite', '2. Mittelseite' and 'Boden'.
        /// Numbered names still contain the base word, so these three are renumbered from scratch
        /// on each call. Hidden boards are neither counted nor renamed.
        /// </summary>
        public static void NormalizePartNames(ProjectSettings project)
        {
            foreach (IPlacementItem connection in project.Articles)
            {
                List<KeyValuePair<Vector2, Panel3>> list = new List<KeyValuePair<Vector2, Panel3>>();
                // Per material: slot 0 is the number of occurrences and slot 1 the next number to
                // hand out.
                Dictionary<string, int[]> dictionary = new Dictionary<string, int[]>();
                foreach (Panel3 bauteil in connection.Boards)
                {
                    if (!bauteil.IsHidden)
                    {
                        if (bauteil.Material.Contains("Mittelseite"))
                        {
                            bauteil.Material = "Mittelseite";
                        }
                        else if (bauteil.Material.Contains("Mittelboden"))
                        {
                            bauteil.Material = "Mittelboden";
                        }
                        else if (bauteil.Material.Contains("Sk.-Blende"))
                        {
                            bauteil.Material = "Sk.-Blende";
                        }
                        list.Add(new KeyValuePair<Vector2, Panel3>(bauteil.FrontSize, bauteil));
                        if (dictionary.ContainsKey(bauteil.Material))
                        {
                            dictionary[bauteil.Material][0]++;
                        }
                        else
                        {
                            dictionary.Add(bauteil.Material, new int[2] { 1, 1 });
                        }
                    }
                }
                // Orders boards by FrontSize X, then Y. List.Sort is not stable, so boards with
                // equal sizes may be numbered in either order.
                list.Sort(new BauteilPositionsComparer());
                foreach (KeyValuePair<Vector2, Panel3> item in list)
                {
                    Panel3 panel = item.Value;
                    // A material seen only once keeps its name without a number.
                    if (dictionary.ContainsKey(panel.Material) && dictionary[panel.Material][0] > 1)
                    {
                        // The key is kept before renaming because the counter is stored under the
                        // unnumbered material.
                        string key = panel.Material;
                        panel.Material = dictionary[panel.Material][1] + ". " + panel.Material;
                        dictionary[key][1]++;
                    }
                }
            }
        }

        /// <summary>
        /// Validates every board of every article into ErrorList, runs the collision check in Still
        /// mode, then refills the error list view. Entries with a priority above 0 use the priority
        /// as their image index. Unmarked segments follow as "[Material] Code" with image index 1,
        /// and each text is added only once.
        /// </summary>
        public static void RebuildErrorList()
        {
            ErrorList.Clear();
            foreach (IPlacementItem article in CurrentProject.Articles)
            {
                foreach (Panel3 bauteil in article.Boards)
                {
                    PartRuleChecker.ValidateWorkpiece(bauteil, ErrorList);
                }
            }
            // Constructed only for its effect; the instance is not kept.
            new CollisionChecker(CurrentProject.Articles, CollisionChecker.TestModus.Still);
            CtrlPanel.GetFehlerListe.Items.Clear();
            foreach (ElementBinding item in ErrorList)
            {
                if ((int)item.Priority > 0)
                {
                    // Text form: "[board description - part material] label".
                    ListViewItem listViewItem = new ListViewItem("[" + item.Circuit.Board.Description + " - " + item.Circuit.Material + "] " + item.Label, (int)item.Priority);
                    listViewItem.Tag = item;
                    CtrlPanel.GetFehlerListe.Items.Add(listViewItem);
                }
            }
            List<string> list = new List<string>();
            string text = "";
            foreach (IPlacementItem article in CurrentProject.Articles)
            {
                foreach (PartInfo part in article.Segments)
                {
                    if (!part.IsMarked)
                    {
                        text = "[" + part.Material + "] " + part.Code;
                        // Repeated texts are skipped, so the first matching segment becomes the
                        // item's Tag.
                        if (!list.Contains(text))
                        {
                            list.Add(text);
                            ListViewItem listViewItem2 = new ListViewItem(text, 1);
                            listViewItem2.Tag = part;
                            CtrlPanel.GetFehlerListe.Items.Add(listViewItem2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles scene materials between each panel's own colours and the transparent materials.
        /// With Ctrl held it toggles all drawn boards of the selected article together. Otherwise
        /// it toggles each selected board on its own. With no board selected it alternates between
        /// making front-type panels transparent and restoring every transparent board in the scene.
        /// </summary>
        public void ApplyTransparency(object sender, EventArgs e)
        {
            bool ctrlPressed = CtrlPanel.GetAktCtrlPanel.btnTransparent_StrgGedrück;
            if (ctrlPressed)
            {
                if (SelectedArticle == null)
                {
                    return;
                }
                int num = 0;
                foreach (Panel3 bauteil in SelectedArticle.Boards)
                {
                    if (!Scene.PanelBoards.ContainsKey(bauteil))
                    {
                        continue;
                    }
                    Board board = Scene.PanelBoards[bauteil];
                    // num counts only boards that have a Board, so the first drawn board decides:
                    // if its top is not transparent all boards become transparent, otherwise all
                    // are restored.
                    if (num == 0 && board != null)
                    {
                        makeTransparent = board.TopSurf.Mtrl != "transparent";
                    }
                    if (board != null)
                    {
                        num++;
                        if (makeTransparent)
                        {
                            board.FrontSurf.Mtrl = "transparent_kante";
                            board.BackSurf.Mtrl = "transparent_kante";
                            board.TopSurf.Mtrl = "transparent";
                            board.BottomSurf.Mtrl = "transparent";
                            board.LeftSurf.Mtrl = "transparent_kante";
                            board.RightSurf.Mtrl = "transparent_kante";
                        }
                        else
                        {
                            // Restoring: top and bottom use the sheet text, with "_" appended for
                            // grained panels; the back takes the TopMitre colour, the front the
                            // BottomMitre colour, and left and right their own mitre colours.
                            board.TopSurf.Mtrl = (bauteil.HasGrain ? (bauteil.Sheet.Text + "_") : bauteil.Sheet.Text);
                            board.BottomSurf.Mtrl = (bauteil.HasGrain ? (bauteil.Sheet.Text + "_") : bauteil.Sheet.Text);
                            board.BackSurf.Mtrl = bauteil.TopMitre.Color;
                            board.FrontSurf.Mtrl = bauteil.BottomMitre.Color;
                            board.LeftSurf.Mtrl = bauteil.LeftMitre.Color;
                            board.RightSurf.Mtrl = bauteil.RightMitre.Color;
                        }
                    }
                }
                return;
            }
            int num2 = 0;
            foreach (IPlacementItem article in CurrentProject.Articles)
            {
                foreach (Panel3 bauteil2 in article.Boards)
                {
                    if (!Scene.PanelBoards.ContainsKey(bauteil2))
                    {
                        continue;
                    }
                    Board board2 = Scene.PanelBoards[bauteil2];
                    // Selection is read through the Interface.Model.Entity base type.
                    if (board2 != null && ((Interface.Model.Entity)board2).IsSelected)
                    {
                        num2++;
                        // Each selected board flips on its own current state, so a mixed selection
                        // swaps states rather than making them alike.
                        if (board2.TopSurf.Mtrl != "transparent")
                        {
                            board2.FrontSurf.Mtrl = "transparent_kante";
                            board2.BackSurf.Mtrl = "transparent_kante";
                            board2.TopSurf.Mtrl = "transparent";
                            board2.BottomSurf.Mtrl = "transparent";
                            board2.LeftSurf.Mtrl = "transparent_kante";
                            board2.RightSurf.Mtrl = "transparent_kante";
                        }
                        else
                        {
                            board2.TopSurf.Mtrl = (bauteil2.HasGrain ? (bauteil2.Sheet.Text + "_") : bauteil2.Sheet.Text);
                            board2.BottomSurf.Mtrl = (bauteil2.HasGrain ? (bauteil2.Sheet.Text + "_") : bauteil2.Sheet.Text);
                            board2.BackSurf.Mtrl = bauteil2.TopMitre.Color;
                            board2.FrontSurf.Mtrl = bauteil2.BottomMitre.Color;
                            board2.LeftSurf.Mtrl = bauteil2.LeftMitre.Color;
                            board2.RightSurf.Mtrl = bauteil2.RightMitre.Color;
                        }
                    }
                }
            }
            // No board is selected, so the front-panel toggle applies.
            if (num2 == 0)
            {
                if (!frontsTransparent)
                {
                    {
                        foreach (IPlacementItem article in CurrentProject.Articles)
                        {
                            foreach (Panel3 bauteil3 in article.Boards)
                            {
                                string material = bauteil3.Material;
                                // Contains also matches numbered names such as "2. Sk.-Blende"
                                // made by NormalizePartNames.
                                if (material.Contains("Tür") || material.Contains("Sk.-Blende") || material.Contains("Sichtseite") || material.Contains("Deckplatte") || material.Contains("feste Blende") || material.Contains("Schiebetuer") || material.Contains("Klappe"))
                                {
                                    // A failure on one board is ignored and the loop goes on.
                                    try
                                    {
                                        if (Scene.PanelBoards.ContainsKey(bauteil3))
                                        {
                                            Board board3 = Scene.PanelBoards[bauteil3];
                                            board3.TopSurf.Mtrl = "transparent";
                                            board3.BottomSurf.Mtrl = "transparent";
                                            board3.FrontSurf.Mtrl = "transparent_kante";
                                            board3.BackSurf.Mtrl = "transparent_kante";
                                            board3.LeftSurf.Mtrl = "transparent_kante";
                                            board3.RightSurf.Mtrl = "transparent_kante";
                                            // The flag is set only if at least one matching board
                                            // is drawn; if none is, the next call tries again.
                                            frontsTransparent = true;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                        return;
                    }
                }
                // Restores every transparent board in the scene, including boards made transparent
                // by the other two modes.
                foreach (KeyValuePair<Panel3, Board> item in Scene.PanelBoards)
                {
                    Panel3 key = item.Key;
                    Board value = item.Value;
                    if (value != null && value.TopSurf.Mtrl == "transparent")
                    {
                        try
                        {
                            value.TopSurf.Mtrl = (key.HasGrain ? (key.Sheet.Text + "_") : key.Sheet.Text);
                            value.BottomSurf.Mtrl = (key.HasGrain ? (key.Sheet.Text + "_") : key.Sheet.Text);
                            value.BackSurf.Mtrl = key.TopMitre.Color;
                            value.FrontSurf.Mtrl = key.BottomMitre.Color;
                            value.LeftSurf.Mtrl = key.LeftMitre.Color;
                            value.RightSurf.Mtrl = key.RightMitre.Color;
                            frontsTransparent = false;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                return;
            }
            // After selected boards were toggled, the next click with no selection starts by
            // making fronts transparent.
            frontsTransparent = false;
        }

        /// <summary>
        /// Replaces the project with an empty one and clears the selection, so RefreshView empties
        /// both list controls and the scene. Then the path and window title are reset, the error
        /// list view cleared, saved favourites dropped and SpecialBoardMaterial refreshed.
        /// </summary>
        public void NewProject()
        {
            CurrentProject = new ProjectSettings();
            SelectedArticle = null;
            SelectedTemplate = null;
            RefreshView();
            FilePath = "";
            CtrlPanel.GetAktCtrlPanel.Fehlerliste.Items.Clear();
            if (UndoRedoManager.IsRestoring)
            {
                UndoRedoManager.ClearHistory();
            }
            FavoritesForm.SavedFavorites.Clear();
            SpecialBoardMaterial.RefreshAllPanels();
        }

        /// <summary>
        /// An existing path ending in ".gko" (case-sensitive) is loaded directly; anything else
        /// opens the file dialog with the current path filled in. Returns FilePath, which
        /// LoadProject changes only when the project was empty.
        /// </summary>
        public string OpenFile(string fileName)
        {
            if (File.Exists(fileName) && fileName.EndsWith(".gko"))
            {
                LoadProject(fileName);
                HasUnsavedChanges = true;
            }
            else
            {
                CtrlPanel.GetAktCtrlPanel.ofd1.FileName = FilePath;
                if (DialogResult.OK == CtrlPanel.GetAktCtrlPanel.ofd1.ShowDialog())
                {
                    HasUnsavedChanges = true;
                }
            }
            return FilePath;
        }

        /// <summary>
        /// A null argument means save-as. The dialog starts at the current .gko file, or else at
        /// its previous folder, or at the desktop if that folder does not exist; cancelling returns
        /// null. With a non-null argument the project is written straight to FilePath when that is
        /// an existing .gko file. Otherwise the dialog opens, filled with the argument if it ends
        /// in .gko.
        /// </summary>
        public string SaveFile(string fileName)
        {
            if (fileName == null)
            {
                if (File.Exists(FilePath) && FilePath.EndsWith(".gko"))
                {
                    CtrlPanel.GetAktCtrlPanel.sfd1.FileName = Path.GetFileNameWithoutExtension(FilePath);
                    CtrlPanel.GetAktCtrlPanel.sfd1.InitialDirectory = Path.GetDirectoryName(FilePath);
                }
                else
                {
                    CtrlPanel.GetAktCtrlPanel.sfd1.FileName = "";
                    if (!Directory.Exists(CtrlPanel.GetAktCtrlPanel.sfd1.InitialDirectory))
                    {
                        CtrlPanel.GetAktCtrlPanel.sfd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    }
                }
                if (DialogResult.OK == CtrlPanel.GetAktCtrlPanel.sfd1.ShowDialog())
                {
                    AppSettings.AddRecentProject(FilePath);
                    HasUnsavedChanges = true;
                }
                else
                {
                    return null;
                }
            }
            else if (File.Exists(FilePath) && FilePath.EndsWith(".gko"))
            {
                ProjectXmlExporter.WriteProjectXml(CurrentProject, FilePath);
                AppSettings.AddRecentProject(FilePath);
            }
            else
            {
                if (fileName != null && fileName.EndsWith(".gko"))
                {
                    CtrlPanel.GetAktCtrlPanel.sfd1.FileName = fileName;
                }
                CtrlPanel.GetAktCtrlPanel.sfd1.ShowDialog();
            }
            return FilePath;
        }

        /// <summary>
        /// Writes directly when FilePath is an existing .gko file, else shows the save dialog.
        /// </summary>
        public void Save()
        {
            if (!CanSave())
            {
                return;
            }
            if (File.Exists(FilePath) && FilePath.EndsWith(".gko"))
            {
                ProjectXmlExporter.WriteProjectXml(CurrentProject, FilePath);
            }
            else
            {
                CtrlPanel.GetAktCtrlPanel.sfd1.ShowDialog();
            }
        }

        /// <summary>
        /// Always true, so Save never stops at this check.
        /// </summary>
        public static bool CanSave()
        {
            return true;
        }

        /// <summary>
        /// Maps the list box index straight to Articles, which relies on RefreshView filling the
        /// box in list order; -1 and out-of-range indices are ignored.
        /// </summary>
        public void ArticleListSelected(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            int selectedIndex = listBox.SelectedIndex;
            if (selectedIndex >= 0 && selectedIndex < CurrentProject.Articles.Count)
            {
                SelectedArticle = CurrentProject.Articles[selectedIndex];
                RefreshView();
            }
        }

        /// <summary>
        /// Into an empty project the file is loaded in place and becomes the current path.
        /// Otherwise it is merged after AddProjectForm fills the options, and FilePath stays
        /// unchanged. Both paths end by collecting favourites, running the collision check in
        /// Fenster mode and starting the bitmap step.
        /// </summary>
        public void LoadProject(string fileName)
        {
            if (CurrentProject.Articles.Count == 0)
            {
                FilePath = fileName;
                AppSettings.AddRecentProject(FilePath);
                SearchOptions options = new SearchOptions();
                options.CheckBack = false;
                if (XmlProjectImporter.ImportXmlProject(CurrentProject, fileName, options))
                {
                    RefreshView();
                }
                // Favourites are cleared only on this path, before CollectFavorites runs.
                FavoritesForm.SavedFavorites.Clear();
            }
            else
            {
                SearchOptions addOptions = new SearchOptions();
                AddProjectForm form = new AddProjectForm(addOptions);
                form.ShowDialog();
                // When the form sets OverlapAllowed, loading stops here, before the import and the
                // final steps.
                if (addOptions.OverlapAllowed)
                {
                    return;
                }
                if (XmlProjectImporter.ImportXmlProject(CurrentProject, fileName, addOptions))
                {
                    RefreshView();
                }
            }
            FavoritesForm.CollectFavorites();
            new CollisionChecker(CurrentProject.Articles, CollisionChecker.TestModus.Fenster);
            ExportQueue.StartBitmapStep();
        }

        /// <summary>
        /// Writes to the name chosen in the save dialog, then makes it the current path, which also
        /// updates the window title.
        /// </summary>
        public void SaveFromDialog(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ProjectXmlExporter.WriteProjectXml(CurrentProject, CtrlPanel.GetAktCtrlPanel.sfd1.FileName);
            FilePath = CtrlPanel.GetAktCtrlPanel.sfd1.FileName;
        }

        /// <summary>
        /// Imports the chosen XML file into CurrentProject with CheckBack off and leaves FilePath
        /// unchanged; a file that no longer exists is reported and nothing is imported.
        /// </summary>
        public void ImportXml(object sender, EventArgs e)
        {
            OpenFileDialog ofdXml = CtrlPanel.GetAktCtrlPanel.ofdXml;
            if (ofdXml.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(ofdXml.FileName))
                {
                    SearchOptions options = new SearchOptions();
                    options.CheckBack = false;
                    if (XmlProjectImporter.ImportXmlProject(CurrentProject, ofdXml.FileName, options))
                    {
                        RefreshView();
                    }
                }
                else
                {
                    MessageBox.Show("Die Datei existiert nicht\nVorgang wird abgebrochen");
                }
            }
        }

        /// <summary>
        /// Flips the global Piece.IsDrawingEnabled flag and refreshes so the change shows.
        /// </summary>
        public void ToggleDisplayOption(object sender, EventArgs e)
        {
            Piece.IsDrawingEnabled = !Piece.IsDrawingEnabled;
            RefreshView();
        }

        /// <summary>
        /// Shows details for the clicked error list entry, choosing by the exact Tag type:
        /// ElementBinding entries come from ErrorList, PartInfo entries from unmarked segments. Any
        /// exception, such as no selected item, is shown as a message instead of propagating.
        /// </summary>
        public void ShowErrorDetails(object sender, EventArgs e)
        {
            try
            {
                ListView listView = (ListView)sender;
                if (listView.SelectedItems[0].Tag.GetType() == typeof(ElementBinding))
                {
                    ElementBinding binding = (ElementBinding)listView.SelectedItems[0].Tag;
                    Panel3 panel = binding.Circuit;
                    // Warnings get one title and text; every other severity gets the other.
                    if (binding.Priority == ErrorSeverity.Warning)
                    {
                        MessageBox.Show("Bauteil: [" + panel.Material + "]\nFehler:\n" + binding.Label + "\n\nBitte beachten Sie das mit Warnungen belegte Leistungen von der Firma Quaviren nicht erbracht werden.", "Warnung! eingeschränkte Produzierbarkeit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("Bauteil: [" + panel.Material + "]\nFehler:\n" + binding.Label + "\n\nBitte beachten Sie das mit Fehlern belegte Bauteile von der Firma Quaviren nicht produziert werden.", "Fehler! nicht produzierbar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                if (listView.SelectedItems[0].Tag.GetType() == typeof(PartInfo))
                {
                    PartInfo part = (PartInfo)listView.SelectedItems[0].Tag;
                    MessageBox.Show("Artikel: [" + part.Material + "]\nFehler:\n" + part.Name, "Planungsfehler!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Refreshes after the modal form closes so the view reflects any change made in it.
        /// </summary>
        public void OpenOptions(object sender, EventArgs e)
        {
            ProjectDataForm form = new ProjectDataForm();
            form.ShowDialog();
            RefreshView();
        }

        /// <summary>
        /// Event-handler form of OpenManager; both show the same modal SettingsForm.
        /// </summary>
        public void OnOpenManager(object sender, EventArgs e)
        {
            SettingsForm form = new SettingsForm();
            form.ShowDialog();
        }

        public void OpenManager()
        {
            SettingsForm form = new SettingsForm();
            form.ShowDialog();
        }

        /// <summary>
        /// The combo box index maps to ExcludedArticles because RefreshView fills the box in that
        /// order.
        /// </summary>
        public void TemplateSelected(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            SelectedTemplate = CurrentProject.ExcludedArticles[comboBox.SelectedIndex];
        }

        /// <summary>
        /// Opens the configurator for the template without waiting for it to close, owned by the
        /// control panel.
        /// </summary>
        public void ShowTemplate(object sender, EventArgs e)
        {
            if (SelectedTemplate != null)
            {
                new ArticleConfigurator(SelectedTemplate, true).Show(CtrlPanel.GetAktCtrlPanel);
            }
        }

        /// <summary>
        /// The scene is cleared before the modal configurator opens; no refresh follows here.
        /// </summary>
        public void EditArticle(object sender, EventArgs e)
        {
            if (SelectedArticle != null)
            {
                Scene.Clear();
                new ArticleConfigurator(SelectedArticle, true).ShowDialog();
                return;
            }
            MessageBox.Show("Kein Artikel ausgewählt!", "Gekko3D");
        }

        /// <summary>
        /// Opens the configurator on the result of CabinetFactory.MergeValues for the selected
        /// article, with false instead of true as the second argument.
        /// </summary>
        public void EditArticleCopy(object sender, EventArgs e)
        {
            if (SelectedArticle != null)
            {
                IPlacementItem copy = CabinetFactory.MergeValues(SelectedArticle);
                new ArticleConfigurator(copy, false).ShowDialog(CtrlPanel.GetAktCtrlPanel);
                return;
            }
            MessageBox.Show("Kein Artikel ausgewählt!", "Gekko3D");
        }

        /// <summary>
        /// Undo state is saved before asking. On Yes the article is removed and the selection
        /// cleared, so RefreshView selects the first remaining article. The bitmap step starts
        /// whatever the answer.
        /// </summary>
        public void DeleteArticle(object sender, EventArgs e)
        {
            if (SelectedArticle != null)
            {
                UndoRedoManager.SaveState();
                DialogResult dialogResult = MessageBox.Show("Artikel löschen?", "Gekko3D - Artikel", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dialogResult == DialogResult.Yes)
                {
                    CurrentProject.Articles.Remove(SelectedArticle);
                    SelectedArticle = null;
                    RefreshView();
                }
                ExportQueue.StartBitmapStep();
                return;
            }
            MessageBox.Show("Kein Artikel ausgewählt!", "Gekko3D");
        }

        public void ShowSettings(object sender, EventArgs e)
        {
            new ArticlePartsForm().ShowDialog();
        }

        /// <summary>
        /// Reports each repeat of a board Name in the selected article, one line per extra
        /// occurrence: names A, B, A, A give two lines for A.
        /// </summary>
        public void CheckDuplicateIds(object sender, EventArgs e)
        {
            if (SelectedArticle == null)
            {
                MessageBox.Show("Kein Artikel ausgewählt!", "Gekko3D");
                return;
            }
            List<string> list = new List<string>();
            string text = "";
            foreach (Panel3 item in SelectedArticle.Boards)
            {
                if (list.Contains(item.Name))
                {
                    text = text + "Der IdName: " + item.Name + " ist im aktuellen Artikel schon vergeben\n\r";
                }
                else
                {
                    list.Add(item.Name);
                }
            }
            if (text == "")
            {
                text += "keine doppelten IdNamen vergeben";
            }
            MessageBox.Show("Prüfung mit folgendem ergebnis abgeschlossen\n\r\n\r" + text);
        }

        /// <summary>
        /// Opens the export form only when the project has articles.
        /// </summary>
        public void ExportArticles(object sender, EventArgs e)
        {
            if (CurrentProject.Articles.Count == 0)
            {
                MessageBox.Show("Kein Artikel im Projekt das exportieren werden könnte!", "Gekko3D");
            }
            else
            {
                new ExportForm().ShowDialog();
            }
        }

        /// <summary>
        /// Needs both an article and a template; refreshes after the modal form closes.
        /// </summary>
        public void EditTemplate(object sender, EventArgs e)
        {
            if (SelectedArticle != null && SelectedTemplate != null)
            {
                new ArticleValuesForm().ShowDialog();
                RefreshView();
            }
        }

        /// <summary>
        /// Saves undo state, stores the article's selections through ArticleTemplate, then
        /// initializes the selected template; the view is not refreshed.
        /// </summary>
        public void DetachTemplate(object sender, EventArgs e)
        {
            if (SelectedArticle != null && SelectedTemplate != null)
            {
                UndoRedoManager.SaveState();
                ArticleTemplate.SaveSelections(SelectedArticle);
                SelectedTemplate.Initialize();
            }
        }

        /// <summary>
        /// Copies the stored selections onto the selected article, then runs Initialize and Finish
        /// in that order before the refresh, which calls Finish again.
        /// </summary>
        public void AssignTemplate(object sender, EventArgs e)
        {
            if (SelectedTemplate == null)
            {
                MessageBox.Show("Wählen Sie zuerst eine Vorlage aus!", "Vorlage zuweisen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (SelectedArticle == null)
            {
                MessageBox.Show("Wählen Sie zuerst einen Artikel aus!", "Vorlage zuweisen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                UndoRedoManager.SaveState();
                ArticleTemplate.RestoreSelections(SelectedArticle);
                SelectedArticle.Initialize();
                SelectedArticle.Finish();
                RefreshView();
            }
        }

        /// <summary>
        /// Asks first and saves undo state only on Yes; clearing SelectedTemplate lets RefreshView
        /// pick the first remaining template.
        /// </summary>
        public void DeleteTemplate(object sender, EventArgs e)
        {
            if (SelectedTemplate != null)
            {
                DialogResult dialogResult = MessageBox.Show("Vorlage löschen?", "Gekko3D - Vorlage", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dialogResult == DialogResult.Yes)
                {
                    UndoRedoManager.SaveState();
                    CurrentProject.ExcludedArticles.Remove(SelectedTemplate);
                    SelectedTemplate = null;
                    RefreshView();
                }
                return;
            }
            MessageBox.Show("Keine Vorlage ausgewählt!", "Gekko3D");
        }

        /// <summary>
        /// Orders by X ascending, then Y ascending, using exact float equality: (100, 50) sorts
        /// before (100, 80), which sorts before (200, 10).
        /// </summary>
        private class BauteilPositionsComparer : IComparer<KeyValuePair<Vector2, Panel3>>
        {
            public int Compare(KeyValuePair<Vector2, Panel3> x, KeyValuePair<Vector2, Panel3> y)
            {
                if (x.Key.X == y.Key.X)
                {
                    if (x.Key.Y == y.Key.Y)
                    {
                        return 0;
                    }
                    if (x.Key.Y > y.Key.Y)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (x.Key.X > y.Key.X)
                {
                    return 1;
                }
                return -1;
            }
        }
    }
}
