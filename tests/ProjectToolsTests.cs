/*
 * Drives the project tools of CtrlPanel the way a user would, clicking buttons found by their text
 * and filling fields found by their control name. It covers project data with delivery address and
 * address book, the part info grids, VRML export through ExportQueue, and the collision test in
 * the scene and in the error list. Dialogs are answered through Dialoge.Beantworten, whose
 * returned texts the tests assert on. NeuerSchrank adds a KBW cabinet and selects it, so the
 * cabinet created last is the selected article. Tests that need the scene start with Host.Starten
 * and call ProjectController.RefreshView after adding articles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core;
using Interface;
using Xunit;

namespace Tests
{
    /// <summary> Projektdaten und Adressbuch, Bauteilinfo, Export und Kollisionstest, wie sie das Panel aufruft </summary>
    public class ProjectToolsTests : ImProgrammordner
    {
        // ein Klick bzw. Mausdruck auf einen Knopf, auch wenn sein Fenster (noch) nicht sichtbar ist
        static void Klicken(Control fenster, string text)
        {
            // Alle lists every descendant, so buttons nested in panels or group boxes are found
            // too; First throws when no button carries the text. OnClick is protected, so it is
            // invoked by reflection to raise the Click handlers directly.
            Control knopf = Alle(fenster).First(k => k is Button && k.Text == text);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(knopf, new object[] { EventArgs.Empty });
        }

        static void Maus(Control knopf, MouseButtons taste)
        {
            // The event args describe a single press at point (5, 5) inside the control, with no
            // wheel delta.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(knopf, new object[] { new MouseEventArgs(taste, 1, 5, 5, 0) });
        }

        static IEnumerable<Control> Alle(Control c)
        {
            // Depth-first order: each child comes before all of its descendants, and those come
            // before its next sibling.
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Alle(k)));
        }

        static T Feld<T>(Control fenster, string name) where T : Control
        {
            // Controls.Find with true searches all nested controls by Name. Indexing [0] throws
            // when nothing matches, and the cast throws if the control has another type.
            return (T)fenster.Controls.Find(name, true)[0];
        }

        static void LieferadresseEintragen(Form f, string nachname, string plz)
        {
            // Index 1 in both combo boxes picks the delivery terms and the delivery-address
            // choice. The first test expects this to give Lieferbedingung.Spedition.
            Feld<ComboBox>(f, "cbxLieferBedingung").SelectedIndex = 1;
            Feld<ComboBox>(f, "cbxLieferAdresse").SelectedIndex = 1;
            Feld<TextBox>(f, "tbxVorname").Text = "Anna";
            Feld<TextBox>(f, "tbxNachname").Text = nachname;
            // An empty last name also empties the company, so the address-book lookup later has to
            // fill in both fields.
            Feld<TextBox>(f, "tbxFirma").Text = nachname == "" ? "" : "Tischlerei " + nachname + " & Söhne";
            Feld<TextBox>(f, "tbxStrasse").Text = "Lindenweg";
            Feld<TextBox>(f, "tbxHausNummer").Text = "7";
            Feld<TextBox>(f, "tbxPLZ").Text = plz;
            Feld<TextBox>(f, "tbxOrt").Text = "Dresden";
        }

        static IPlacementItem NeuerSchrank(string bezeichnung)
        {
            IPlacementItem schrank = CabinetFactory.CreateCabinet("KBW");
            schrank.Description = bezeichnung;
            schrank.Initialize();
            schrank.Finish();
            ProjectController.CurrentProject.Articles.Add(schrank);
            // Selecting each new cabinet makes the most recently added one the selected article,
            // which the part info and delete steps rely on.
            ProjectController.SelectedArticle = schrank;
            return schrank;
        }

        [Fact]
        public void Projektdaten_KommissionLieferadresseUndAdressbuch()
        {
            CtrlPanel panel;
            Host.Starten(out panel);
            // The OK result answers the project data dialog, while the callback fills it in and
            // clicks the dialog's own OK button.
            var texte = Dialoge.Beantworten(() => Klicken(panel, "Projektdaten"), DialogResult.OK, f =>
            {
                Feld<TextBox>(f, "tbxKommission").Text = "Küche Meier";
                LieferadresseEintragen(f, "Meier", "01234");
                Klicken(f, "OK");
            });
            // The single returned text shows that only this one dialog came up.
            Assert.Equal(new[] { "Gekko3D - Projektdaten: " }, texte);
            Assert.Equal("Küche Meier", panel.txbKommission.Text);
            ProjectSettings projekt = ProjectController.CurrentProject;
            Assert.Equal(Lieferbedingung.Spedition, projekt.DeliveryTerms);
            Assert.False(projekt.IsLocked);
            Assert.Equal("Meier", projekt.DeliveryAddress.LastName);
            // die eigene Standardlieferadresse bleibt, auch wenn ein Projekt mit Lieferadresse geladen wird
            string datei = Path.Combine(Application.StartupPath, "Test_Projektdaten.gko");
            ProjectXmlExporter.WriteProjectXml(projekt, datei);
            ProjectSettings geladen = new ProjectSettings();
            // Importing into a fresh ProjectSettings checks that the delivery address is written
            // to the file and read back from it.
            Assert.True(XmlProjectImporter.ImportXmlProject(geladen, datei, new SearchOptions()));
            Assert.Equal("Lindenweg", geladen.DeliveryAddress.Street);
            Assert.Equal("Tischlerei Meier & Söhne", geladen.DeliveryAddress.Company);
            Assert.NotEqual("Meier", UserProfile.DeliveryAddress.LastName);

            using (ProjectDataForm form = new ProjectDataForm())
            {
                // Saving the filled-in address writes it into Adressbuch.xml in the start-up
                // folder.
                Assert.Contains("wurde zum Adressbuch hinzugefügt!", Dialoge.Beantworten(() => Klicken(form, "Adresse speichern"))[0]);
                Assert.Contains("<Nachname>Meier</Nachname>", File.ReadAllText(Path.Combine(Application.StartupPath, "Adressbuch.xml")));
                LieferadresseEintragen(form, "", "");
                // After the form is emptied, a left press on the stored entry must copy last name,
                // company and postal code back into the form. Cancel then answers the address book
                // window.
                Dialoge.Beantworten(() => Klicken(form, "Adressbuch"), DialogResult.Cancel,
                    buch => Maus(Alle(buch).First(k => k is Button && k.Text.Contains("Anna Meier")), MouseButtons.Left));
                Assert.Equal(new[] { "Meier", "Tischlerei Meier & Söhne", "01234" }, new[] { Feld<TextBox>(form, "tbxNachname").Text, Feld<TextBox>(form, "tbxFirma").Text, Feld<TextBox>(form, "tbxPLZ").Text });
            }
            using (AddressBookForm buch = new AddressBookForm(null))
            {
                // Entries in addressItemPanel are found by the name shown in their text.
                Control eintrag = buch.addressItemPanel.Controls.Cast<Control>().First(k => k.Text.Contains("Anna Meier"));
                // A right press, confirmed with Yes, removes the entry from the panel and from
                // Adressbuch.xml.
                Dialoge.Beantworten(() => Maus(eintrag, MouseButtons.Right), DialogResult.Yes);
                Assert.DoesNotContain(eintrag, buch.addressItemPanel.Controls.Cast<Control>());
                Assert.DoesNotContain("Meier", File.ReadAllText(Path.Combine(Application.StartupPath, "Adressbuch.xml")));
            }
        }

        [Fact]
        public void Projektdaten_PLZMitWenigerAlsFuenfZiffern_WirdAbgelehnt()
        {
            Host.NeuesPanel();
            using (ProjectDataForm form = new ProjectDataForm())
            {
                Feld<TextBox>(form, "tbxKommission").Text = "Bad";
                // 1234 has four digits, one fewer than the five the test requires.
                LieferadresseEintragen(form, "Schulz", "1234");
                Assert.Contains("Fehler im PLZ-Format", Dialoge.Beantworten(() => Klicken(form, "OK")).Single());
                // The rejected OK must not copy the Kommission text into Subtitle.
                Assert.Equal("", ProjectController.CurrentProject.Subtitle);

                Feld<TextBox>(form, "tbxPLZ").Text = "01234";
                // With 01234 the OK succeeds without any message, and the Kommission text becomes
                // the project Subtitle.
                Assert.Empty(Dialoge.Beantworten(() => Klicken(form, "OK")));
                Assert.Equal("Bad", ProjectController.CurrentProject.Subtitle);
            }
        }

        [Fact]
        public void Bauteilinfo_ZeigtBauteileBeschlaegeUndMaterial_GewaehltesBrettMarkiert()
        {
            CtrlPanel panel;
            dx.Szene szene = Host.Starten(out panel);
            NeuerSchrank("Oberschrank");
            NeuerSchrank("Unterschrank");
            ProjectController.RefreshView();
            // First takes the first plate named Seite rechts in the scene. The grid later marks
            // the side of the Unterschrank.
            Model.Instance.OnSelChange(szene.Platten.First(p => p.Name == "Seite rechts"), true);

            List<string> bauteile = null, alleBauteile = null, beschlaege = null, material = null;
            // Each row becomes its first three cell values joined by |. The suffix |markiert is
            // appended when the row's back colour is DarkOrange, the highlight for the chosen
            // board.
            Func<Form, string, List<string>> zeilen = (f, name) => Feld<DataGridView>(f, name).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value)) + (r.DefaultCellStyle.BackColor == Color.DarkOrange ? "|markiert" : "")).ToList();
            Dialoge.Beantworten(() => Klicken(panel, "Bauteilinfo"), DialogResult.OK, f =>
            {
                bauteile = zeilen(f, "dataGridViewBauteile");
                Klicken(f, "Alle auswählen");
                alleBauteile = zeilen(f, "dataGridViewBauteile");
                beschlaege = zeilen(f, "dataGridViewKaufteile");
                material = zeilen(f, "dataGridViewMaterial");
            });
            // Before Alle auswählen the grid lists only the four boards of the selected
            // Unterschrank. Afterwards the two cabinets give 8 rows.
            Assert.Equal(new[] { "Unterschrank|Seite links|760,0", "Unterschrank|Seite rechts|760,0|markiert", "Unterschrank|Oberboden|562,0", "Unterschrank|Unterboden|562,0" }, bauteile);
            Assert.Equal(8, alleBauteile.Count);
            Assert.Contains("Oberschrank|Rastex1519|12", beschlaege);
            Assert.Contains("Unterschrank|Duebel8x30|16", beschlaege);
            // Both cabinets share one material row, whose second column names every article using
            // that material.
            Assert.Equal(new[] { "KS-WEISS-MP-19|Oberschrank, Unterschrank" }, material);
        }

        [Fact]
        public void Export_JedenArtikelAlsVrml()
        {
            CtrlPanel panel;
            dx.Szene szene = Host.Starten(out panel);
            NeuerSchrank("Oberschrank");
            NeuerSchrank("Unterschrank");
            ProjectController.RefreshView();
            string ordner = Path.Combine(Path.GetTempPath(), "Gekko3D_Export");
            if (Directory.Exists(ordner)) Directory.Delete(ordner, true);
            Directory.CreateDirectory(ordner);
            // die Schritte, die der Zeitgeber des Panels ausführt (zuerst das Startfenster, hier abgeschaltet)
            Func<List<string>> schritte = () => Dialoge.Beantworten(() => { for (int i = 0; i < 200 && ExportQueue.IsExporting; i++) ExportQueue.ProcessExportStep(); });
            AppSettings.ShowWelcome = false;
            // With ShowWelcome false, this first run consumes the start steps without opening the
            // welcome window. Later runs then see only export steps.
            schritte();

            Dialoge.Beantworten(() => Klicken(panel, "Export"), DialogResult.OK, f =>
            {
                Feld<TextBox>(f, "txbSpeicherOrt").Text = ordner;
                // Index 1 of the format box is the choice that writes .wrl files, as the later
                // file checks show.
                Feld<ComboBox>(f, "cbxExportFormat").SelectedIndex = 1;
                Klicken(f, "Alle auswählen");
                Klicken(f, "Export");
            });
            // The queue has to finish within the step cap and report exactly one completion text.
            Assert.Equal(new[] { ": Exportieren abgeschlossen!" }, schritte());
            Assert.False(ExportQueue.IsExporting);
            // in einen fehlenden Ordner: der Host schreibt nichts, der Export läuft zu Ende, das Programm weiter
            Dialoge.Beantworten(() => Klicken(panel, "Export"), DialogResult.OK, f =>
            {
                // This target folder does not exist. The run must still complete and must not
                // create the folder.
                Feld<TextBox>(f, "txbSpeicherOrt").Text = Path.Combine(ordner, "fehlt");
                Feld<ComboBox>(f, "cbxExportFormat").SelectedIndex = 1;
                Klicken(f, "Alle auswählen");
                Klicken(f, "Export");
            });
            Assert.Equal(new[] { ": Exportieren abgeschlossen!" }, schritte());
            Assert.False(Directory.Exists(Path.Combine(ordner, "fehlt")));
            foreach (string name in new[] { "Oberschrank", "Unterschrank" })
            {
                // These files come from the first run into the existing folder: one .wrl per
                // article, named after its description.
                Assert.Contains("# Seite links", File.ReadAllText(Path.Combine(ordner, name + ".wrl")));
            }

            // nach dem Löschen eines Artikels ist der Export (und das Laden) wieder frei
            Dialoge.Beantworten(() => ProjectController.Instance.DeleteArticle(null, null), DialogResult.Yes);
            schritte();
            // OnLoadUpdate returning true shows that loading is enabled again once the remaining
            // steps have run.
            Assert.True(panel.OnLoadUpdate());
        }

        [Fact]
        public void Kollisionstest_FaerbtKollidierendeBretterImHostRot()
        {
            CtrlPanel panel;
            dx.Szene szene = Host.Starten(out panel);
            IPlacementItem schrank = NeuerSchrank("Unterschrank");
            ProjectController.RefreshView();
            schrank.Boards.First(b => b.Name == "UB").PositionX = 10; // Unterboden ragt 9 mm in die linke Seite

            var texte = Dialoge.Beantworten(() => Klicken(panel, "Kollisionstest"));
            // The report names the colliding pair with a count. Only the two overlapping boards
            // turn transparent_rot, and the other two stay transparent.
            Assert.Contains("- Unterboden <(1x)> Seite links", texte.Single());
            Assert.Equal(new[] { "Seite links", "Unterboden" }, szene.Platten.Where(p => Oberflaeche(p) == "transparent_rot").Select(p => p.Name).OrderBy(n => n));
            Assert.Equal(2, szene.Platten.Count(p => Oberflaeche(p) == "transparent"));
        }

        static string Oberflaeche(dx.PlatteH platte)
        {
            // Reads the material name of the plate's top surface, which the collision test
            // recolours.
            return ((dx.FlaecheH)platte.topSurf).Mtrl;
        }

        [Fact]
        public void Kollision_NurUeberlappendeBretterInDerFehlerliste()
        {
            Host.NeuesPanel();
            IPlacementItem schrank = NeuerSchrank("Unterschrank");
            ProjectController.RefreshView();
            // Before the board is moved, the error list holds no entry with the <(x)> collision
            // marker.
            Assert.DoesNotContain(CtrlPanel.GetFehlerListe.Items.Cast<ListViewItem>(), i => i.Text.Contains("<(x)>"));

            schrank.Boards.First(b => b.Name == "UB").PositionX = 10;
            // The list is rebuilt explicitly after the move and before it is checked. The entry
            // carries the article description in brackets.
            ProjectController.RebuildErrorList();
            Assert.Contains("[Unterschrank] Unterboden <(x)> Seite links", CtrlPanel.GetFehlerListe.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}
