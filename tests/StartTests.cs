/*
 * Starts CtrlPanel in the host and checks several things. The selected cabinet must be built into
 * the scene as one plate per visible board, and clearing must empty the scene. The first menu
 * entry, Neu, must ask before dropping a changed project: Cancel keeps the articles and No removes
 * them.
 */
using System.Linq;
using System.Windows.Forms;
using Core;
using Interface;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void PanelImHost_BautDenGewaehltenArtikelAlsBretterInsModell()
        {
            CtrlPanel panel;
            dx.Szene szene = Host.Starten(out panel);
            // The started panel's control must be the one CtrlPanel reports as current.
            Assert.Same(panel.GetControl(), CtrlPanel.GetAktCtrlPanel);

            IPlacementItem schrank = CabinetFactory.CreateCabinet("KBW");
            schrank.Description = "Unterschrank";
            schrank.Initialize();
            ProjectController.CurrentProject.Articles.Add(schrank);
            ProjectController.SelectedArticle = schrank;
            ProjectController.RefreshView();

            var sichtbar = schrank.Boards.Where(b => !b.IsHidden).ToList();
            Assert.NotEmpty(sichtbar);
            // Plate names in the scene are compared with the Material of each non-hidden board,
            // both sorted. Order does not matter, but counts do.
            Assert.Equal(sichtbar.Select(b => b.Material).OrderBy(n => n), szene.Platten.Select(p => p.Name).OrderBy(n => n));
            // The article list shows the description followed by (1x).
            Assert.Equal("Unterschrank (1x)", panel.lbAl.Items[0]);

            panel.OnClear();
            Assert.Empty(szene.Platten);
        }

        [Fact]
        public void DateiNeu_NachEinerAenderung_FragtErst_AbbrechenBehaeltDieArtikel()
        {
            CtrlPanel panel;
            Host.Starten(out panel);
            IPlacementItem schrank = CabinetFactory.CreateCabinet("KBW");
            schrank.Initialize();
            ProjectController.CurrentProject.Articles.Add(schrank);
            // The first entry of the first main menu is expected to be Neu.
            ToolStripItem neu = ((ToolStripMenuItem)Host.Fenster.MainMenuStrip.Items[0]).DropDownItems[0];
            Assert.Equal("Neu", neu.Text);

            Assert.Equal(new[] { "Gekko3D: Das Projekt wurde geändert. Änderungen speichern?" }, Dialoge.Beantworten(neu.PerformClick, DialogResult.Cancel));
            Assert.Same(schrank, ProjectController.CurrentProject.Articles.Single());
            // With No exactly one question appears, and the project is emptied.
            Assert.Single(Dialoge.Beantworten(neu.PerformClick, DialogResult.No));
            Assert.Empty(ProjectController.CurrentProject.Articles);
            // die Rückfragen gehören dem Hauptfenster: jetzt freigeben, nicht erst im Finalizer neben dem Fenster (libgdiplus)
            foreach (Form frage in Host.Fenster.OwnedForms)
            {
                frage.Dispose();
            }
        }
    }
}
