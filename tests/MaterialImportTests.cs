using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    public class MaterialImportTests
    {
        private static List<string> geschlosseneMeldungen = new List<string>();

        // Bestätigt die modalen Dialoge über ihr eigenes OK; andere Fenster (Meldungen) werden geschlossen
        private static void DialogeBestätigen(object sender, EventArgs e)
        {
            // das Startfenster, das ein CtrlPanel eines anderen Tests öffnet, gehört nicht zum Import
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is OrderForm)).ToList())
            {
                if (f is DecorAssignmentForm || f is MaterialTypeForm)
                    ((Button)f.AcceptButton).PerformClick();
                else
                {
                    geschlosseneMeldungen.Add(f.Text);
                    f.Close();
                }
            }
        }

        private static string Wert(IPlacementItem artikel, string variable)
        {
            return ((PulldownControl)artikel.Values.First(v => v.Text == variable)).CurrentValue;
        }

        private static string Zeile(string variable, string wert)
        {
            return "    <Wert Variable=\"" + variable + "\" AktWert=\"" + wert + "\" MinWert=\"\" MaxWert=\"\" />\n";
        }

        // 1.4: altes PF-Dekor über die Dekorzuweisung, 1.5: nicht mehr lieferbares Material über die Materialumstellung (vorgeschlagener Ersatz)
        [Theory]
        [InlineData(1.4, "PF-SPAN_140-FRONTWEIß-MP", "PF-SPAN_140-FRONTWEIß-MP", "W10140MP-FRONTWEIß", "W10140MP-FRONTWEIß")]
        [InlineData(1.5, "U18003MP-KRISTALLBLAU", "Dekorgleich", "U18003SD-KRISTALLBLAU", "Dekorgleich")]
        public void AltesProjekt_MaterialWirdUmgestellt(double version, string material, string kante, string neuesMaterial, string neueKante)
        {
            string datei = Path.Combine(Path.GetTempPath(), "Altprojekt_" + Guid.NewGuid().ToString("N") + ".gko");
            File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Projekt GekkoVersion=\"" + version + "\" Kommission=\"Altprojekt\">\n"
                + "  <Artikel Name=\"BGREFRONT\" Anzahl=\"1\" Bezeichnung=\"Front\">\n"
                + Zeile("MaterialTyp", "Pfleiderer Dekorspanplatte 19 mm") + Zeile("Material", material)
                + Zeile("KanteLinks", kante)
                + "  </Artikel>\n</Projekt>");
            // XmlChecksum ist internal
            typeof(XmlProjectImporter).Assembly.GetType("Core.XmlChecksum").GetMethod("AppendChecksum").Invoke(null, new object[] { datei });

            ProjectSettings projekt = new ProjectSettings();
            geschlosseneMeldungen.Clear();
            Application.Idle += DialogeBestätigen;
            try
            {
                Assert.True(XmlProjectImporter.ImportXmlProject(projekt, datei, new SearchOptions()));
            }
            finally
            {
                Application.Idle -= DialogeBestätigen;
                File.Delete(datei);
            }

            IPlacementItem front = Assert.Single(projekt.Articles);
            Assert.Equal("Altprojekt", projekt.Subtitle);
            Assert.Equal(neuesMaterial, Wert(front, "Material"));
            Assert.Equal(neueKante, Wert(front, "KanteLinks"));
            // nur der Hinweis auf die ältere Programmversion, kein Fehler
            Assert.Equal(new[] { "Gekko3D - Neue Programmversion" }, geschlosseneMeldungen);
        }

        // wie ProjectController.LoadProject: OK übernimmt die Haken, Abbrechen setzt OverlapAllowed (Laden abgebrochen)
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ProjektHinzufuegen_OkUebernimmtHaken_AbbrechenBrichtAb(bool abbrechen)
        {
            SearchOptions optionen = new SearchOptions();
            AddProjectForm form = new AddProjectForm(optionen);
            EventHandler bedienen = (s, e) =>
            {
                if (!form.Visible) return;
                ((CheckBox)form.Controls["cbxKommission"]).Checked = false;
                ((Button)(abbrechen ? form.CancelButton : form.AcceptButton)).PerformClick();
            };
            Application.Idle += bedienen;
            try { form.ShowDialog(); }
            finally { Application.Idle -= bedienen; }

            Assert.Equal(abbrechen, optionen.OverlapAllowed);
            Assert.Equal(abbrechen, optionen.CheckFront);
            Assert.True(optionen.CheckBack && optionen.CheckBottom && optionen.CheckSide && optionen.CheckTop);
        }

        [Theory]
        [InlineData("Bügelgriff 128mm Edelstahloptik", "Ja", 1, 1)]
        [InlineData("Bügelgriff 128mm Edelstahloptik", "Nein", 1, 0)]
        [InlineData("Nur Griffbohrung 96mm", "Ja", 0, 1)]
        [InlineData(HandleCatalog.KeinGriff, "Ja", 0, 0)]
        public void Front_Griff_KaufteilUndBohrungen(string griff, string bohrungEinfügen, int kaufteile, int bohrungen)
        {
            IPlacementItem front = CabinetFactory.CreateCabinet("BGREFRONT");
            ((PulldownControl)front.Values.First(v => v.Text == "FrontGriffAuswahl")).CurrentValue = griff;
            front.Initialize();
            ((PulldownControl)front.TemplateValues.First(v => v.Text == "FrontGriffBearbeitungEinfügen")).CurrentValue = bohrungEinfügen;
            front.Initialize();
            front.Finish();

            Panel3 platte = front.Boards.First(b => b.Name == "FRONT");
            Assert.Equal(kaufteile, platte.Board.Fittings.Count);
            Assert.Equal(bohrungen, platte.Drillings.OfType<BufferPanel>().Count(b => b.Depth == 5));
        }
    }
}
