/*
 * Runs long exports as a series of small steps so each call to ProcessExportStep does one piece of
 * work and returns, letting the view redraw between items. Each Start method stores its input,
 * raises one step flag and sets IsExporting, and ProcessExportStep then runs whichever flag it
 * checks first. SKP and WRL exports walk their item list from last to first, alternating a render
 * step that selects and redraws the item with a save step that writes the active scene model to a
 * file named after the item's Description. Image export uses the same countdown to select and
 * redraw items. Project loading and the report step both delay by counting down the shared
 * waitCounter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace Core
{
    /// <summary>
    /// Pseudo-Threading for Exporting
    /// </summary>
    static class ExportQueue
    {
        /// <summary>
        /// Every Start method sets this to true, and a sequence clears it only in its final step,
        /// so it stays true across the many calls a multi-item export needs.
        /// </summary>
        public static Boolean IsExporting = false; //Thread-Handling
        private static Boolean gkoLoadPending = false; //GKO-Export
        /// <summary>
        /// Shared by LoadGkoStep and ProcessReportStep and never reset. Starting from 2, the first
        /// wait takes two calls that count down to 0 and acts on the third, and any later wait
        /// finishes on its first call.
        /// </summary>
        private static int waitCounter = 2; //WaitCounter (Screen Ref.)
        private static List<IPlacementItem> skpItems = new List<IPlacementItem>();
        /// <summary>
        /// Counts down from the item count, and the render step decrements before indexing. For 3
        /// items it visits indexes 2, 1 and 0, and reaching -1 ends the export.
        /// </summary>
        private static int skpIndex = -1;
        private static Boolean skpRenderStep = false;
        private static Boolean skpSaveStep = false;
        /// <summary>
        /// Has no initializer, so it is null until StartWrlExport assigns the caller's list.
        /// </summary>
        private static List<IPlacementItem> wrlItems;
        private static int wrlIndex; //CoutnerFor Wrl-Export
        private static Boolean wrlRenderStep;
        private static Boolean wrlSaveStep;
        private static List<IPlacementItem> imageItems = new List<IPlacementItem>();
        private static List<Interface.Model.DefaultViewType> imageViews = new List<Interface.Model.DefaultViewType>();
        private static int imageIndex = -1;
        private static Boolean imageRenderStep = false;
        private static int viewIndex = -1;
        private static Boolean imageCaptureStep = false;
        private static Boolean viewCaptureStep = false;
        private static Boolean bitmapStep;
        private static Boolean reportStep;

        /// <summary>
        /// Pseudo-Threading-Implement
        /// </summary>
        public static void ProcessExportStep()
        {
            // Runs exactly one step per call, chosen by the first set flag in this order, so a
            // pending project load delays every other export. With no flag set, the call does
            // nothing.
            if (gkoLoadPending == true)
            {
                LoadGkoStep();
            }
            else if (skpRenderStep == true)
            {
                RenderSkpStep();
            }
            else if (skpSaveStep == true)
            {
                SaveSkpStep();
            }
            else if (wrlRenderStep == true)
            {
                RenderWrlStep();
            }
            else if (wrlSaveStep == true)
            {
                SaveWrlStep();
            }
            else if (imageRenderStep == true)
            {
                RenderImageStep();
            }
            else if (imageCaptureStep == true)
            {
                CaptureImageStep();
            }
            else if (viewCaptureStep == true)
            {
                CaptureViewStep();
            }
            else if (bitmapStep == true)
            {
                ProcessBitmapStep();
            }
            else if (reportStep == true)
            {
                ProcessReportStep();
            }
        }

        public static void StartGkoExport()
        {
            IsExporting = true;
            // Does not reset waitCounter, so the load is delayed only if the counter has not
            // already reached zero.
            gkoLoadPending = true;
        }

        private static void LoadGkoStep() //GKO-Export: Gespeichertes Projekt laden
        {
            if (waitCounter <= 0)
            {
                // The project is loaded only when the stored path exists and ends with ".gko". In
                // either case both flags are cleared below, so a missing file ends the load
                // silently.
                if (File.Exists(ProjectController.FilePath) && ProjectController.FilePath.EndsWith(".gko"))
                {
                    ProjectController.Instance.LoadProject( ProjectController.FilePath);
                }
                gkoLoadPending = false;
                IsExporting = false;
            }
            else
            {
                waitCounter--;
            }
        }

        public static void StartSkpExport(List<IPlacementItem> items)
        {
            // The list is kept by reference, so changes the caller makes afterwards change what
            // gets exported. An empty list gives index 0, which the first render step drops to -1
            // and ends. A null list throws on Count.
            skpItems = items;
            skpIndex = items.Count;
            skpRenderStep = true;
            skpSaveStep = false;
            IsExporting = true;
        }

        /// <summary>
        /// Saves the current view mode, switches to External for the duration of the step, and
        /// restores it at the end on every path through the method.
        /// </summary>
        private static void RenderSkpStep() //SKP-Export-step-1 Einzelne Objekte rendern
        {
            //Sichert Referenz in temporäre Variable
            PendingAction _tmpOutput = ProjectController.CurrentViewMode;
            //Auf External - Wegen Anzeigefehler verstecked werden
            ProjectController.CurrentViewMode = PendingAction.External;
            //BoundingboxZähler runtersetzen
            skpIndex--;
            //Checken ob Counter gültig ist
            if (skpIndex < 0 || (skpIndex + 1) > skpItems.Count)
            {
                //Wenn nein, Exportieren der Komponenten beenden
                skpRenderStep = false;
                // Leaves IsExporting true and hands off to SaveSkpStep, which finds the same
                // out-of-range index, clears the flags and shows the completion message on the
                // next call.
                skpSaveStep = true;
                IsExporting = true;
                // Clears the busy flag that each processed item sets, then redraws once without a
                // selected export item.
                ProjectController.IsBusy = false; //Ende BoundingBox-Export
                ProjectController.RefreshView();
            }
            else
            {
                //Aktuelle Komponente holen
                IPlacementItem tmpItem = skpItems[skpIndex];
                // A null entry leaves the render flag set, so the next call decrements again and
                // the entry is skipped without being saved.
                if (skpItems[skpIndex] != null)
                {
                    ProjectController.IsBusy = true; //Start BoundingBox-Export
                    ProjectController.SelectedArticle = tmpItem;

                    //Prüfen ob noch lokussierung und camereinflug stattfindet.
                    if (AppSettings.RecentIndex == 0)
                    {
                        //Checken welche Konfigurationen gerade aktiv sind um an die Physikalische Eigenschaften wider ran zukommen
                        Boolean _tmpSelection = Piece.IsSelectionEnabled;
                        Boolean _tmpBuffered = BufferPanel.IsBuffered;
                        Boolean _tmpBounds = PlacedComponent.ShowBounds;
                        //Einstellungen "Tempor" Ändern
                        Piece.IsSelectionEnabled = false;
                        BufferPanel.IsBuffered = false;
                        PlacedComponent.ShowBounds = false;
                        // Draws the frame with selection, buffering and bounds display turned off,
                        // then restores all three right after. This happens only when RecentIndex
                        // is 0; otherwise the frame is drawn with the current settings.
                        ProjectController.RefreshView(); //Bildrendern
                        //Einstellungen wider zurücksetzen
                        Piece.IsSelectionEnabled = _tmpSelection;
                        BufferPanel.IsBuffered = _tmpBuffered;
                        PlacedComponent.ShowBounds = _tmpBounds;
                    }
                    else
                    {
                        ProjectController.RefreshView(); //Bildrendern
                    }

                    skpRenderStep = false;
                    // skpIndex is left unchanged, so the save step exports the item that was just
                    // rendered.
                    skpSaveStep = true;
                }
            }
            //Zurücksetzen von temporären Output
            ProjectController.CurrentViewMode = _tmpOutput;
        }

        private static void SaveSkpStep() //SKP-Export-step-2: Szene speichern und zurück zu step-1
        {
            // The index is out of range here only after the render step has run past the last
            // item.
            if (skpIndex < 0 || (skpIndex + 1) > skpItems.Count)
            {
                skpRenderStep = false;
                skpSaveStep = false;
                IsExporting = false;
                MessageBox.Show("Exportieren abgeschlossen!");
            }
            else
            {
                //Aktuelle Komponente holen
                IPlacementItem tmpItem = skpItems[skpIndex];
                if (skpItems[skpIndex] != null)
                {
                    // For example, a StorageLocation of C:\out and a Description of Chair produce
                    // C:\out\Chair.skp.
                    String x = AppSettings.StorageLocation + @"\" + tmpItem.Description + ".skp";
                    // Without an active entity nothing is written, but the flags below still
                    // advance to the next item.
                    if (graficInterface.SceneHost.ActiveEntity != null)
                    {
                        // Asks before overwriting only when OverwriteFiles is false and the file
                        // exists. Answering No skips this item and continues with the next.
                        if (!AppSettings.OverwriteFiles && File.Exists(x))
                        {
                            if (DialogResult.Yes == MessageBox.Show("Datei existiert, überschreiben?" + "\n" + x, "Datei überschreiben?", MessageBoxButtons.YesNo))
                            {
                                graficInterface.SceneHost.ActiveEntity.ParentModel.ExportScene(Interface.Model.ExportFmt.SKP, x);
                            }
                        }
                        else
                        {
                            graficInterface.SceneHost.ActiveEntity.ParentModel.ExportScene(Interface.Model.ExportFmt.SKP, x);
                        }
                    }
                    // Returns to the render step, which moves on to the next lower index.
                    skpRenderStep = true;
                    skpSaveStep = false;
                }
            }
        }

        public static void StartWrlExport(List<IPlacementItem> items)
        {
            // Follows the same countdown and hand-off as the SKP export, but never changes
            // CurrentViewMode or IsBusy.
            wrlItems = items;
            wrlIndex = items.Count;
            wrlRenderStep = true;
            wrlSaveStep = false;
            IsExporting = true;
        }

        private static void RenderWrlStep() //WRL-Export-step-1: Lade Komponente in Moduleinstanz und schnapt Bild.
        {
            //BoundingboxZähler runtersetzen
            wrlIndex--;
            //Checken ob Counter gültig ist
            if (wrlIndex < 0 || (wrlIndex + 1) > wrlItems.Count)
            {
                //Wenn nein, Exportieren der Komponenten beenden
                wrlRenderStep = false;
                // Leaves IsExporting true so SaveWrlStep can finish the run and show the
                // completion message.
                wrlSaveStep = true;
                IsExporting = true;
                ProjectController.RefreshView();
            }
            else
            {
                //Aktuelle Komponente holen
                IPlacementItem tmpItem = wrlItems[wrlIndex];
                if (wrlItems[wrlIndex] != null)
                {
                    ProjectController.SelectedArticle = tmpItem;
                   
                    //Prüfen ob noch lokussierung und camereinflug stattfindet.
                    if (AppSettings.RecentIndex == 0)
                    {
                        //Checken welche Konfigurationen gerade aktiv sind um an die Physikalische Eigenschaften wider ran zukommen
                        Boolean _tmpSelection = Piece.IsSelectionEnabled;
                        Boolean _tmpBuffered = BufferPanel.IsBuffered;
                        Boolean _tmpBounds = PlacedComponent.ShowBounds;
                        //Einstellungen "Tempor" Ändern
                        Piece.IsSelectionEnabled = false;
                        BufferPanel.IsBuffered = false;
                        PlacedComponent.ShowBounds = false;
                        ProjectController.RefreshView(); //Bildrendern
                        //Einstellungen wider zurücksetzen
                        Piece.IsSelectionEnabled = _tmpSelection;
                        BufferPanel.IsBuffered = _tmpBuffered;
                        PlacedComponent.ShowBounds = _tmpBounds;
                    }
                    else
                    {
                        ProjectController.RefreshView(); //Bildrendern
                    }

                    wrlRenderStep = false;
                    wrlSaveStep = true;
                }
            }
        }

        private static void SaveWrlStep() //WRL-Export-step-2: Szene exportieren und zurück zu step-1
        {
            if (wrlIndex < 0 || (wrlIndex + 1) > wrlItems.Count)
            {
                wrlRenderStep = false;
                wrlSaveStep = false;
                IsExporting = false;
                MessageBox.Show("Exportieren abgeschlossen!");
            }
            else
            {
                //Aktuelle Komponente holen
                IPlacementItem tmpItem = wrlItems[wrlIndex];
                if (wrlItems[wrlIndex] != null)
                {
                    // Writes the file with a .wrl extension in the VRML2 format.
                    String x = AppSettings.StorageLocation + @"\" + tmpItem.Description + ".wrl";
                    if (graficInterface.SceneHost.ActiveEntity != null)
                    {
                        if (!AppSettings.OverwriteFiles && File.Exists(x))
                        {
                            if (DialogResult.Yes == MessageBox.Show("Datei existiert, überschreiben?" + "\n" + x, "Datei überschreiben?", MessageBoxButtons.YesNo))
                            {
                                graficInterface.SceneHost.ActiveEntity.ParentModel.ExportScene(Interface.Model.ExportFmt.VRML2, x);
                            }
                        }
                        else
                        {
                            graficInterface.SceneHost.ActiveEntity.ParentModel.ExportScene(Interface.Model.ExportFmt.VRML2, x);
                        }
                    }
                    wrlRenderStep = true;
                    wrlSaveStep = false;
                }
            }
        }

        public static void StartImageExport(List<IPlacementItem> items,List<Interface.Model.DefaultViewType> views)
        {
            imageItems = items;
            // Both lists are kept by reference, so WaitForFile's Clear calls empty the caller's
            // own lists.
            imageViews = views;
            imageIndex = items.Count;
            imageRenderStep = true;
            imageCaptureStep = false;
            // Starts viewIndex at the view count, in the same countdown style as the item index.
            viewIndex = views.Count;
            viewCaptureStep = false;
            IsExporting = true;
        }

        private static void RenderImageStep() //Bild-Export-step-1: Lade Komponente in Moduleinstanz und rendert Bild.
        {
            //BoundingboxZähler runtersetzen
            imageIndex--;
            //Checken ob Counter gültig ist
            if (imageIndex < 0 || (imageIndex + 1) > imageItems.Count)
            {
                //Wenn nein, Exportieren der Komponenten beenden
                imageRenderStep = false;
                imageCaptureStep = false;
                viewCaptureStep = false;
                // Unlike SKP and WRL, the image export finishes inside the render step itself,
                // clearing every image flag and showing the completion message at once.
                IsExporting = false;
                MessageBox.Show("Exportieren abgeschlossen!");
            }
            else
            {
                //Aktuelle Komponente holen
                IPlacementItem tmpItem = imageItems[imageIndex];
                if (imageItems[imageIndex] != null)
                {
                    ProjectController.SelectedArticle = tmpItem;
                    ProjectController.RefreshView(); //Bildrendern
                    imageRenderStep = false;
                    // Selecting and redrawing the item hands control to CaptureImageStep on the
                    // next call.
                    imageCaptureStep = true;
                    viewCaptureStep = false;
                }
            }
        }

        private static void CaptureImageStep()
        {
        }

        private static void CaptureViewStep()
        {
        }

        public static void StartBitmapStep()
        {
            IsExporting = true;
            bitmapStep = true;
        }

        private static void ProcessBitmapStep()
        {
            // Finishes on the first processed call after StartBitmapStep, clearing its flag and
            // IsExporting together.
            bitmapStep = false;
            IsExporting = false;
        }

        public static void StartReportStep()
        {
            IsExporting = true;
            reportStep = true;
        }

        private static void ProcessReportStep()
        {
            // Waits on the same shared counter as the project load, so whichever of the two runs
            // first uses up the delay.
            if (waitCounter <= 0)
            {
                IsExporting = false;
                reportStep = false;
                if (AppSettings.ShowWelcome)
                {
                    // The order form is opened only when ShowWelcome is set, owned by the window
                    // returned by CtrlPanel.GetAktCtrlPanel.
                    new OrderForm().Show(CtrlPanel.GetAktCtrlPanel);
                }
            }
            else
            {
                waitCounter--;
            }
        }

        private static void WaitForFile(String x)
        {
            int _tmp0index = 0;
            // Blocks the calling thread, checking up to 50 times at 200 ms intervals (about 10
            // seconds) for the file to appear.
            while (File.Exists(x) == false && _tmp0index != 50) //Wait if Exists;
            {
                Thread.Sleep((Int32)200);
                _tmp0index++;
            }
            if (File.Exists(x) && _tmp0index != 50)
            {
                // The counter is reset so the size check gets its own budget of 50 polls.
                _tmp0index = 0;
                FileInfo _tmp1FileInfo = new FileInfo(x);
                // Waits until the file holds at least 10 bytes, as a sign that writing has begun.
                while (_tmp1FileInfo.Length < 10 && _tmp0index != 50) //Wait if Enouth Data!;
                {
                    Thread.Sleep((Int32)200);
                    _tmp0index++;
                    // FileInfo caches the file's length, so Refresh is needed for each check to
                    // see the current size.
                    _tmp1FileInfo.Refresh();
                }
            }
            // A count of 50 means one of the two waits ran out of polls.
            if (_tmp0index == 50)
            {
                //Failbehaviormsg
                MessageBox.Show("Fehler beim erstellen der Artikelbilder", "Gekko3D - Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Failure ends the image export completely: both lists are emptied, indexes are
                // set to 0, every image flag is cleared and IsExporting is released.
                imageItems.Clear();
                imageViews.Clear();
                imageIndex = 0;
                imageRenderStep = false;
                viewIndex = 0;
                imageCaptureStep = false;
                viewCaptureStep = false;
                IsExporting = false;
            }
        }
    }
}
