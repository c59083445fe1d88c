using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Core
{
    /// <summary>
    /// Static undo/redo history. Each state is a full project XML snapshot on disk plus the
    /// selected article and template index. aktZustand counts the states at or before the current
    /// position, so it stays between 0 and alleZustände.Count.
    /// </summary>
    public static class UndoRedoManager
    {
        /// <summary>
        /// Gibt an ob Undo möglich ist
        /// </summary>
        public static bool CanUndo = false;
        /// <summary>
        /// Gibt an ob Redo möglich ist
        /// </summary>
        public static bool CanRedo = false;
        /// <summary>
        /// Undo and Redo set this to false only around their OnClear call and set it back to true
        /// right after. It is true at all other times.
        /// </summary>
        public static bool IsRestoring = true;

        /// <summary>
        /// Enthällt alle gespeicherten Zustände
        /// </summary>
        private static List<Zustand> alleZustände = new List<Zustand>();
        /// <summary>
        /// Gibt die maximale Anzahl der speichberaren Zustände an
        /// </summary>
        private static int maxEintraege = 30;
        /// <summary>
        /// gibt den aktuallen Zustand an auf dem man sich aktuell befindet
        /// </summary>
        private static int aktZustand = 0;
        /// <summary>
        /// This is evaluated once when the type is initialized, so a later change of the current
        /// directory does not move where snapshots are written or read.
        /// </summary>
        private static string pfadZurDaten = Environment.CurrentDirectory + "\\Data\\UndoRedo\\";

        #region Speichern
        /// <summary>
        /// One history entry. The indices are -1 when nothing was selected. XmlDateiName is the
        /// number n of the snapshot file "n.temp".
        /// </summary>
        private class Zustand
        {
            public int AktArtIndex { get; private set; }
            public int AktVorlageIndex { get; private set; }
            public int XmlDateiName { get; private set; }

            /// <summary>
            /// Erstellt Zustand
            /// </summary>
            /// <param name="AktArtIndex">Artanzeigeelement des Schranks</param>
            /// <param name="AktVorlageIndex">Vorlage die zum Schrankausgewältt wird</param>
            /// <param name="XmlDateiName">Die Indexzahl für xml Datei mit dem Speicher hinter der Eintragsnummer</param>
            public Zustand(int AktArtIndex, int AktVorlageIndex, int XmlDateiName)
            {
                this.AktArtIndex = AktArtIndex;
                this.AktVorlageIndex = AktVorlageIndex;
                this.XmlDateiName = XmlDateiName;
            }
        }
        /// <summary>
        /// Speichert bearbeitungschritt ab für Redo und Undo, diese Funktion muss musss nach jeder änderung aufgerufen werden um den aktuellen zustand vermerken zu können
        /// </summary>
        public static void SaveState()
        {
            // Saving after an Undo drops every state beyond the current position, so the redo
            // branch is lost. Example: with 5 states and aktZustand 3, the entries at index 4 and
            // 3 are removed.
            while (aktZustand < alleZustände.Count)
            {
                alleZustände.RemoveAt(alleZustände.Count-1);
            }
            // At the cap of 30 the oldest state is dropped and the position moves to the end. The
            // loop runs once, because the count is then 29. Example: 30 states become 29 with
            // aktZustand 29, and the add below brings both to 30.
            if (alleZustände.Count >= maxEintraege)
            {
                while(alleZustände.Count == maxEintraege)
                {
                    alleZustände.RemoveAt(0);
                    aktZustand = alleZustände.Count;
                }
            }

            // -1 stands for no selection. Undo and Redo only restore indices that are inside the
            // imported lists.
            int akt = -1;
            if (ProjectController.SelectedArticle != null)
                akt = ProjectController.CurrentProject.artAnzeigeElemente.IndexOf(ProjectController.SelectedArticle);

            int aktV = -1;
            if (ProjectController.SelectedTemplate != null)
                aktV = ProjectController.CurrentProject.vorlagen.IndexOf(ProjectController.SelectedTemplate);

            // This takes the lowest number that no listed state uses, so the files of dropped
            // states are overwritten instead of piling up.
            int dateiName = freierDateiName();
            alleZustände.Add(new Zustand(akt,aktV,dateiName));
            ProjectXmlExporter.WriteProjectXml(ProjectController.CurrentProject, pfadZurDaten + dateiName.ToString() + ".temp");
            // After the add, aktZustand equals alleZustände.Count, which marks the newest state as
            // current.
            aktZustand++;

            schreibeParameter();//Aktualisiert die Undo/Redo Bestätigungsvariablen
        }
        #endregion

        #region Undo
        /// <summary>
        /// Macht die letzte Aktion rückgängig
        /// </summary>
        public static void Undo()
        {
            // At position 0 there is nothing to go back to, and the flags are not refreshed.
            if (aktZustand == 0) return;


            // At the newest position the current project is first saved as a state so Redo can
            // return to it. SaveState advances aktZustand, hence the extra decrement. Example: 3
            // states with aktZustand 3 become 4 and 4, the two decrements leave 2, and the entry
            // at index 2 is loaded.
            if (aktZustand != 0 && aktZustand == alleZustände.Count)
            {
                SaveState();
                aktZustand--;
            }
            aktZustand--;

            // The file path is read before OnClear and written back after it, so clearing the
            // panel does not leave the project with another path.
            string dateiPfad = ProjectController.FilePath;
            IsRestoring = false;
            CtrlPanel.GetAktCtrlPanel.OnClear();
            ProjectController.FilePath = dateiPfad;
            IsRestoring = true;
            Zustand zus = alleZustände[aktZustand];

            // If the snapshot file is missing, the position has already moved and the project
            // stays cleared. The flags are still refreshed below.
            if (File.Exists(pfadZurDaten + zus.XmlDateiName.ToString() + ".temp"))
            {
                SearchOptions optionen = new SearchOptions { CheckBack = false };
                if(XmlProjectImporter.ImportXmlProject(ProjectController.CurrentProject, pfadZurDaten + zus.XmlDateiName.ToString() + ".temp", optionen))
                {
                    // Selections are restored only when the saved index lies inside the freshly
                    // imported lists. -1 or a shorter list leaves the selection as OnClear and the
                    // import left it.
                    if (zus.AktArtIndex >= 0 && zus.AktArtIndex < ProjectController.CurrentProject.artAnzeigeElemente.Count)
                        ProjectController.SelectedArticle = ProjectController.CurrentProject.artAnzeigeElemente[zus.AktArtIndex];
                    if (zus.AktVorlageIndex >= 0 && zus.AktVorlageIndex < ProjectController.CurrentProject.vorlagen.Count)
                        ProjectController.SelectedTemplate = ProjectController.CurrentProject.vorlagen[zus.AktVorlageIndex];
                    ProjectController.RefreshView();
                }
            }

            schreibeParameter();//Aktualisiert die Undo/Redo Bestätigungsvariablen
        }
        #endregion

        #region Redo
        /// <summary>
        /// überschreibt letzte Aktion wenn ein weiterer schritt Undo ausgeführt wurde, ansonsten wird nichts gemacht
        /// </summary>
        public static void Redo()
        {
            // A state must exist after the current one, so aktZustand + 1 must be a valid index.
            // Example: with 4 states, aktZustand 2 moves to 3 and loads that entry.
            if (aktZustand + 2 <= alleZustände.Count)
            {
                aktZustand++;

                string dateiPfad = ProjectController.FilePath;
                IsRestoring = false;
                CtrlPanel.GetAktCtrlPanel.OnClear();
                ProjectController.FilePath = dateiPfad;
                IsRestoring = true;
                Zustand zus = alleZustände[aktZustand];

                if (File.Exists(pfadZurDaten + zus.XmlDateiName.ToString() + ".temp"))
                {
                    SearchOptions optionen = new SearchOptions { CheckBack = false };
                    if (XmlProjectImporter.ImportXmlProject(ProjectController.CurrentProject, pfadZurDaten + zus.XmlDateiName.ToString() + ".temp", optionen))
                    {
                        if(zus.AktArtIndex >=0 && zus.AktArtIndex <ProjectController.CurrentProject.artAnzeigeElemente.Count)
                            ProjectController.SelectedArticle = ProjectController.CurrentProject.artAnzeigeElemente[zus.AktArtIndex];
                        if (zus.AktVorlageIndex >= 0 && zus.AktVorlageIndex < ProjectController.CurrentProject.vorlagen.Count)
                            ProjectController.SelectedTemplate = ProjectController.CurrentProject.vorlagen[zus.AktVorlageIndex];
                        ProjectController.RefreshView();
                    }
                }
            }
            schreibeParameter();//Aktualisiert die Undo/Redo Bestätigungsvariablen
        }
        #endregion

        /// <summary>
        /// Übershreibt Liste
        /// </summary>
        public static void ClearHistory()
        {
            // The snapshot files stay on disk. Their numbers become free again, and
            // freierDateiName reuses them from 0.
            alleZustände.Clear();
            aktZustand = 0;
            schreibeParameter();//Aktualisiert die Undo/Redo Bestätigungsvariablen
        }

        #region private Methoden
        /// <summary>
        /// Returns the lowest non-negative number not held by any state. With at most 30 entries
        /// the linear search stays small.
        /// </summary>
        private static int freierDateiName()
        {
            int n = 0;
            while (alleZustände.Exists(z => z.XmlDateiName == n)) n++;
            return n;
        }

        /// <summary>
        /// CanUndo holds while aktZustand &gt; 0. CanRedo holds while an entry exists after index
        /// aktZustand, which is the same condition the Redo guard checks.
        /// </summary>
        private static void schreibeParameter()
        {
            if (aktZustand > 0) CanUndo = true;
            else CanUndo = false;

            if (alleZustände.Count-1 > aktZustand) CanRedo = true;
            else CanRedo = false;
        }
        #endregion
    }
}
