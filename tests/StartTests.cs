using System.Linq;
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
            Assert.Same(panel.GetControl(), CtrlPanel.GetAktCtrlPanel);

            IPlacementItem schrank = CabinetFactory.CreateCabinet("KBW");
            schrank.Description = "Unterschrank";
            schrank.Initialize();
            ProjectController.CurrentProject.Articles.Add(schrank);
            ProjectController.SelectedArticle = schrank;
            ProjectController.RefreshView();

            var sichtbar = schrank.Boards.Where(b => !b.IsHidden).ToList();
            Assert.NotEmpty(sichtbar);
            Assert.Equal(sichtbar.Select(b => b.Material).OrderBy(n => n), szene.Platten.Select(p => p.Name).OrderBy(n => n));
            Assert.Equal("Unterschrank (1x)", panel.lbAl.Items[0]);

            panel.OnClear();
            Assert.Empty(szene.Platten);
        }
    }
}
