/*
 * Drives the desktop interface the way a user would: a catalog cabinet is loaded into the host
 * scene, panel buttons are found by caption and clicked, and the materials, connectors and view of
 * the scene are checked. Further tests check that settings checkboxes take effect and are written
 * to gekko.xml, that a user data file with a valid checksum fills the registration fields, and
 * that printing without a printer reports an error. Dialoge.Beantworten wraps each action that
 * raises a dialog and returns the dialog texts, which the tests join and inspect. Static switches
 * such as Piece.IsDrawingEnabled and Piece.IsSelectionEnabled are restored in finally blocks so
 * that later tests see their usual state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core;
using Interface;
using Xunit;

namespace Tests
{
    public class DisplaySettingsTests : ImProgrammordner
    {
        // lädt den Katalogartikel "Unterschrank 600" (Korpus mit Drehtür) wie Datei > Öffnen
        static dx.Szene UnterschrankImHost(out CtrlPanel panel)
        {
            dx.Szene szene = Host.Starten(out panel);
            // An out parameter cannot be used inside a lambda, so the panel is copied to a local
            // first.
            CtrlPanel p = panel;
            // Loading runs inside Dialoge.Beantworten so that any dialog raised while the file
            // opens is handled rather than left waiting.
            Dialoge.Beantworten(() => p.OnLoad(Path.Combine(Application.StartupPath, "Katalog", "Korpusse", "Unterschrank 600.gko")));
            return szene;
        }

        static void Klick(Control wo, string text)
        {
            // The search covers every nested control. First throws if no button has that caption,
            // which fails the test.
            Button knopf = Alle(wo).OfType<Button>().First(b => b.Text == text);
            knopf.PerformClick();
        }

        static Control[] Alle(Control wo)
        {
            // Builds a pre-order list in which each child is followed by all of its descendants,
            // recursing to any depth.
            return wo.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Alle(c))).ToArray();
        }

        static string Oberflaeche(dx.Szene szene, string platte)
        {
            // Only the top surface is read, cast to dx.FlaecheH to get its material name.
            return ((dx.FlaecheH)szene.Platten.First(p => p.Name == platte).topSurf).Mtrl;
        }

        // alle sechs Flächen aller Platten im Host
        static string[] Materialien(dx.Szene szene)
        {
            // All six surfaces of each panel are taken in a fixed order, so two snapshots can be
            // compared element by element.
            return szene.Platten.SelectMany(p => new[] { p.topSurf, p.bottomSurf, p.frontSurf, p.backSurf, p.leftSurf, p.rightSurf }).Select(f => ((dx.FlaecheH)f).Mtrl).ToArray();
        }

        [Fact]
        public void Transparent_Verbinder_Ansicht_ueberDieKnoepfeDesPanels()
        {
            CtrlPanel panel;
            dx.Szene szene = UnterschrankImHost(out panel);
            // This baseline shows that the door starts with its own material, not a transparent
            // one.
            Assert.Equal("KS-WEISS_MP", Oberflaeche(szene, "Tür links"));

            // ohne Auswahl: die Fronten werden transparent, beim zweiten Klick wieder ihr eigenes Material
            Klick(panel, "Transparent");
            Assert.Equal("transparent", Oberflaeche(szene, "Tür links"));
            // With nothing selected, only fronts turn transparent, so a side keeps its material.
            Assert.Equal("KS-WEISS_MP", Oberflaeche(szene, "Seite links"));
            Klick(panel, "Transparent");
            Assert.Equal("KS-WEISS_MP", Oberflaeche(szene, "Tür links"));

            // Verbinder ausblenden: die Szene hat dann keine Beschläge, die Bretter bleiben
            Assert.NotEmpty(szene.Beschlaege);
            try
            {
                Klick(panel, "Verbinder");
                // "Verbinder" switches the global Piece.IsDrawingEnabled, which is why the finally
                // block turns it back on.
                Assert.False(Piece.IsDrawingEnabled);
                Assert.Empty(szene.Beschlaege);
                // All five panels of the cabinet remain while the fittings are hidden.
                Assert.Equal(5, szene.Platten.Count);
            }
            finally
            {
                Piece.IsDrawingEnabled = true;
            }

            Klick(panel, "Top");
            Assert.Equal(Model.DefaultViewType.Top, szene.Ansicht);
        }

        [Fact]
        public void PlatteImHostGewaehlt_WaehltIhrenArtikel_StrgMachtDenGanzenArtikelTransparent()
        {
            CtrlPanel panel;
            dx.Szene szene = UnterschrankImHost(out panel);
            // After loading, the cabinet from the file is the selected article.
            IPlacementItem unterschrank = ProjectController.SelectedArticle;
            // A second cabinet is added and selected. Picking the door later must then move the
            // selection back to the loaded cabinet.
            IPlacementItem zweiter = CabinetFactory.CreateCabinet("KBW");
            zweiter.Description = "Anderer Schrank";
            zweiter.Initialize();
            ProjectController.CurrentProject.Articles.Add(zweiter);
            ProjectController.RefreshView();
            ProjectController.SelectedArticle = zweiter;
            // This snapshot of every surface is what the final Ctrl click must restore exactly.
            string[] eigene = Materialien(szene);

            // Klick in der Plattenliste des Hosts
            Model.Instance.OnSelChange(szene.Platten.First(p => p.Name == "Tür links"), true);
            Assert.Same(unterschrank, ProjectController.SelectedArticle);
            // The article list box in the panel follows the new selection by index.
            Assert.Equal(ProjectController.CurrentProject.Articles.IndexOf(unterschrank), panel.lbAl.SelectedIndex);

            // gewählte Platte transparent, die anderen nicht
            Klick(panel, "Transparent");
            Assert.Equal("transparent", Oberflaeche(szene, "Tür links"));
            Assert.Equal("KS-WEISS_MP", Oberflaeche(szene, "Seite links"));

            // mit Strg der ganze Artikel, noch einmal mit Strg alles zurück auf das eigene Material
            panel.btnTransparent_StrgGedrück = true;
            Klick(panel, "Transparent");
            Assert.All(szene.Platten, p => Assert.Equal("transparent", ((dx.FlaecheH)p.topSurf).Mtrl));
            Klick(panel, "Transparent");
            // The second Ctrl click must restore all six surfaces of every panel, not only the top
            // one.
            Assert.Equal(eigene, Materialien(szene));
            panel.btnTransparent_StrgGedrück = false;
        }

        [Fact]
        public void Einstellungen_SchalterSetzenDieAnzeige_WillkommenFensterBleibtInGekkoXml()
        {
            // The settings form is created only after a fresh panel exists.
            Host.NeuesPanel();
            string gekkoXml = Path.Combine(Application.StartupPath, "gekko.xml");
            // The current value is kept so that the finally block can restore it.
            bool verbinder = Piece.IsSelectionEnabled;
            try
            {
                using (SettingsForm einstellungen = new SettingsForm())
                {
                    CheckBox korpusverbinder = (CheckBox)einstellungen.Controls.Find("cbx_KorpusverbinderDarstellen", true)[0];
                    // Changing Checked takes effect immediately, with no OK or close needed.
                    korpusverbinder.Checked = !verbinder;
                    Assert.Equal(!verbinder, Piece.IsSelectionEnabled);

                    CheckBox willkommen = (CheckBox)einstellungen.Controls.Find("cbx_WillkommenFensterAnzeigen", true)[0];
                    bool anzeigen = AppSettings.ShowWelcome;
                    willkommen.Checked = !anzeigen;
                    // The file is written as soon as the box changes. A bool is written as "True"
                    // or "False".
                    Assert.Contains("<Anzeigen>" + !anzeigen + "</Anzeigen>", File.ReadAllText(gekkoXml));
                    // The in-memory value is set back before Load. Reading the flipped value
                    // afterwards proves it came from the file.
                    AppSettings.ShowWelcome = anzeigen;
                    AppSettings.Load();
                    Assert.Equal(!anzeigen, AppSettings.ShowWelcome);
                }
            }
            finally
            {
                Piece.IsSelectionEnabled = verbinder;
            }
        }

        // eine Datei *.Gekko3D_Benutzer, mit Prüfsumme wie Benutzer.xml
        static string Benutzerdatei(string firma)
        {
            string datei = Path.Combine(Application.StartupPath, "Test.Gekko3D_Benutzer");
            // The file carries a company, a customer number and a partner number, which the tests
            // expect to see in the registration fields.
            File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<gekko3D>\n  <KundenDaten>\n    <Firma>" + firma
                + "</Firma>\n    <Kundennummer>K-4711</Kundennummer>\n    <Partnernummer>P-0815</Partnernummer>\n  </KundenDaten>\n</gekko3D>");
            // The checksum is appended after the content is written. Any later change to the
            // content breaks it.
            XmlChecksum.AppendChecksum(datei);
            return datei;
        }

        static string BenutzerdatenEinlesen(SettingsForm einstellungen, string datei)
        {
            // The dialog is a private field, reached through reflection so its file name can be
            // preset.
            OpenFileDialog dialog = (OpenFileDialog)typeof(SettingsForm).GetField("openFileDialogBenutzerdatenEinlesen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(einstellungen);
            dialog.FileName = datei;
            einstellungen.Show();
            ((TabControl)einstellungen.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
            // der Dateidialog (unter Mono ein Formular) wird mit seinem Knopf "Open" bestätigt
            return string.Join("\n", Dialoge.Beantworten(() => ((Button)einstellungen.Controls.Find("btnBenutzerdatenEinlesen", true)[0]).PerformClick(),
                DialogResult.OK, f => Alle(f).OfType<Button>().First(b => b.Text == "Open").PerformClick()));
        }

        [Fact]
        public void Benutzerdaten_Einlesen_FuelltDieRegistrierung_OhneLizenz()
        {
            Host.NeuesPanel();
            string datei = Benutzerdatei("Tischlerei Holzwurm");
            using (SettingsForm einstellungen = new SettingsForm())
            {
                Assert.Contains("erfolgreich eingelesen", BenutzerdatenEinlesen(einstellungen, datei));
                Assert.Equal("Tischlerei Holzwurm", einstellungen.Controls.Find("txbFirmenName", true)[0].Text);
                Assert.Equal("K-4711", einstellungen.Controls.Find("txbKundenNummer", true)[0].Text);
                Assert.Equal("P-0815", einstellungen.Controls.Find("txbPartnerNummer", true)[0].Text);
            }
            // Reading user data fills the registration fields but does not make UserProfile valid.
            Assert.False(UserProfile.IsValid);
        }

        [Fact]
        public void Benutzerdaten_MitFalscherPruefsumme_WerdenAbgelehnt()
        {
            Host.NeuesPanel();
            // The trading partner name is cleared so that the last assertion can show the rejected
            // file set nothing.
            SettingsForm.HandelsPartnerName = "";
            string datei = Benutzerdatei("Tischlerei Holzwurm");
            // The company is changed after the checksum was appended, so the checksum no longer
            // matches the content.
            File.WriteAllText(datei, File.ReadAllText(datei).Replace("Holzwurm", "Anders"));
            using (SettingsForm einstellungen = new SettingsForm())
            {
                Assert.Contains("Die Benutzerdaten stimmen nicht", BenutzerdatenEinlesen(einstellungen, datei));
                Assert.Equal("", einstellungen.Controls.Find("txbFirmenName", true)[0].Text);
            }
            Assert.Equal("", SettingsForm.HandelsPartnerName);
        }

        [Fact]
        public void Drucken_OhneDrucker_ZeigtDieFehlermeldung()
        {
            CtrlPanel panel;
            // Only the panel is needed here, so the returned scene is ignored.
            UnterschrankImHost(out panel);
            string meldung = string.Join("\n", Dialoge.Beantworten(() => Klick(panel, "Drucken")));
            // The message starts with the application's print prefix and ends with the printing
            // library's no-printer text, so the test relies on a machine with no printer
            // installed.
            Assert.StartsWith("Gekko3D - Drucken: Die Zeichnung konnte nicht gedruckt werden:", meldung);
            Assert.EndsWith("No printers are installed.", meldung);
        }
    }
}
