/*
 * Exercises the project lifecycle through CtrlPanel and ProjectController: saving to a .gko file
 * and reopening it, undo and redo of a deletion including the limit on kept states, and rejecting
 * a file edited after saving. The helpers add cabinets straight to
 * ProjectController.CurrentProject, which all tests share. Each test begins with a new panel from
 * Host.NeuesPanel.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    public class ProjectFileTests : ImProgrammordner
    {
        /// <summary>
        /// Creates a KBW cabinet, raises its KorpusBreite input by mehrBreite and adds it to the
        /// current project. Initialize is called again after the width change, before Finish, so
        /// the article is rebuilt with the new width.
        /// </summary>
        static IPlacementItem NeuerSchrank(string bezeichnung, float mehrBreite)
        {
            IPlacementItem schrank = CabinetFactory.CreateCabinet("KBW");
            schrank.Description = bezeichnung;
            schrank.Initialize();
            NumericInput breite = schrank.Values.OfType<NumericInput>().First(n => n.Text == "KorpusBreite");
            breite.SetValue(breite.Value + mehrBreite);
            schrank.Initialize();
            schrank.Finish();
            ProjectController.CurrentProject.Articles.Add(schrank);
            return schrank;
        }

        /// <summary>
        /// First throws if the article has no numeric input named KorpusBreite.
        /// </summary>
        static float Breite(IPlacementItem schrank)
        {
            return schrank.Values.OfType<NumericInput>().First(n => n.Text == "KorpusBreite").Value;
        }

        [Fact]
        public void Speichern_NeuesProjekt_Oeffnen_GibtArtikelUndWerteZurueck()
        {
            CtrlPanel panel = Host.NeuesPanel();
            NeuerSchrank("Schrank 1", 100);
            NeuerSchrank("Schrank 2", 250);
            // Adding articles marks the project as changed. Writing the file and setting FilePath
            // to it is expected to clear that state.
            Assert.True(panel.GetSaveChanges());
            string datei = Path.Combine(Directory.GetCurrentDirectory(), "Test_Rundlauf.gko");
            ProjectController.CurrentProject.Subtitle = "Kommission Müller";
            ProjectXmlExporter.WriteProjectXml(ProjectController.CurrentProject, datei);
            ProjectController.FilePath = datei;
            Assert.False(panel.GetSaveChanges());

            panel.OnClear();
            Assert.Empty(ProjectController.CurrentProject.Articles);
            // Loading must raise no dialog, so the list of captured texts has to be empty.
            Assert.Empty(Dialoge.Beantworten(() => panel.OnLoad(datei)));

            Assert.Equal("Kommission Müller", ProjectController.CurrentProject.Subtitle);
            Assert.Equal(new[] { "Schrank 1", "Schrank 2" }, ProjectController.CurrentProject.Articles.Select(a => a.Description));
            // 700 and 850 follow from the +100 and +250 passed to NeuerSchrank, which puts the
            // starting width at 600. That is the value the checksum test edits.
            Assert.Equal(new[] { 700f, 850f }, ProjectController.CurrentProject.Articles.Select(Breite));
            // After the round trip the saved file must appear in AppSettings.GetProjectList().
            Assert.Contains(datei, AppSettings.GetProjectList());
        }

        [Fact]
        public void Loeschen_Rueckgaengig_Wiederherstellen()
        {
            CtrlPanel panel = Host.NeuesPanel();
            // Clears the history so that only this test's steps can be undone.
            UndoRedoManager.ClearHistory();
            NeuerSchrank("Schrank A", 0);
            ProjectController.SelectedArticle = NeuerSchrank("Schrank B", 0);

            // The delete confirmation is answered Yes. The removed article is the selected one,
            // Schrank B.
            Dialoge.Beantworten(() => ProjectController.Instance.DeleteArticle(null, null), DialogResult.Yes);
            Assert.Equal(new[] { "Schrank A" }, ProjectController.CurrentProject.Articles.Select(a => a.Description));

            Assert.True(panel.OnUndoUpdate());
            Dialoge.Beantworten(panel.OnUndo);
            Assert.Equal(new[] { "Schrank A", "Schrank B" }, ProjectController.CurrentProject.Articles.Select(a => a.Description));

            Assert.True(panel.OnRedoUpdate());
            Dialoge.Beantworten(panel.OnRedo);
            Assert.Equal(new[] { "Schrank A" }, ProjectController.CurrentProject.Articles.Select(a => a.Description));

            // mehr Stände als die 30, die behalten werden: der älteste fällt weg, Rückgängig gibt den letzten zurück
            UndoRedoManager.ClearHistory();
            // Stands 1 to 31 are saved, 31 states, one more than the 30 kept. Stand 32 is only set
            // and never saved, so the undo brings back the last saved state, Stand 31.
            for (int stand = 1; stand <= 32; stand++)
            {
                ProjectController.CurrentProject.Articles[0].Description = "Stand " + stand;
                if (stand < 32) UndoRedoManager.SaveState();
            }
            Dialoge.Beantworten(panel.OnUndo);
            Assert.Equal(new[] { "Stand 31" }, ProjectController.CurrentProject.Articles.Select(a => a.Description));
        }

        [Fact]
        public void GeaenderteDatei_WirdWegenPruefsummeAbgelehnt()
        {
            CtrlPanel panel = Host.NeuesPanel();
            NeuerSchrank("Schrank 1", 0);
            string datei = Path.Combine(Directory.GetCurrentDirectory(), "Test_Pruefsumme.gko");
            ProjectXmlExporter.WriteProjectXml(ProjectController.CurrentProject, datei);
            // Changes a stored value from 600 to 900 in the written XML without touching anything
            // else. Loading therefore has to fail the checksum check.
            File.WriteAllText(datei, File.ReadAllText(datei).Replace("AktWert=\"600\"", "AktWert=\"900\""));

            panel.OnClear();
            var meldungen = Dialoge.Beantworten(() => ProjectController.Instance.LoadProject(datei));
            Assert.Contains(meldungen, m => m.Contains("Die Datei ist ungültig"));
            // A rejected file must leave the cleared project without articles.
            Assert.Empty(ProjectController.CurrentProject.Articles);
        }
    }
}
