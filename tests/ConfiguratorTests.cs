/*
 * Drives the catalogue, the article configurator with its 2D drawing, the article list and the
 * error list by calling their private handlers and reading their private fields through
 * reflection. Each test starts the dx host with Host.Starten, which hands back the core panel and
 * the dx scene. It then builds articles through the catalogue or NeuerKonfigurator and checks the
 * project, the panel's lists and the board names the scene holds. Dialoge.Beantworten runs an
 * action, answers the windows it meets and returns one string for each, which the tests compare
 * with expected captions and texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary> Artikelkatalog, Artikelkonfigurator mit 2D-Zeichnung, Artikelliste und Fehlerliste, bedient über ihre eigenen Steuerelemente und Handler </summary>
    public class ConfiguratorTests : ImProgrammordner
    {
        /// <summary>
        /// GetField with NonPublic and Instance does not see private fields declared in a base
        /// class. An unknown name makes GetField return null, so GetValue throws
        /// NullReferenceException; a wrong T throws InvalidCastException.
        /// </summary>
        static T Feld<T>(object objekt, string name)
        {
            return (T)objekt.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objekt);
        }

        static void Rufe(object objekt, string handler, params object[] argumente)
        {
            // GetMethod throws AmbiguousMatchException for an overloaded name. An exception inside
            // the handler arrives wrapped in TargetInvocationException, so a failing handler fails
            // the test with that wrapper.
            objekt.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objekt, argumente);
        }

        // Klick wie mit der Maus, auch wenn das Fenster nicht angezeigt wird
        static void Klick(Control knopf)
        {
            // OnClick is taken from Control and invoked virtually, so the control's own override
            // runs. PerformClick would do nothing while the button cannot be selected.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(knopf, new object[] { EventArgs.Empty });
        }

        static IEnumerable<T> Alle<T>(Control.ControlCollection controls) where T : Control
        {
            foreach (Control c in controls)
            {
                // Searches pre-order and depth-first; the children of every control are searched,
                // whether or not the control itself is a T.
                if (c is T) yield return (T)c;
                foreach (T t in Alle<T>(c.Controls)) yield return t;
            }
        }

        static IEnumerable<TreeNode> Knoten(TreeNodeCollection knoten)
        {
            foreach (TreeNode k in knoten)
            {
                yield return k;
                foreach (TreeNode kind in Knoten(k.Nodes)) yield return kind;
            }
        }

        // Klick auf einen Knoten im Baum der Artikelwerte
        static void WaehleKnoten(ArticleConfigurator konfigurator, string name)
        {
            TreeView baum = Feld<TreeView>(konfigurator, "treeViewArtikelWerte");
            // Nodes.Find matches the node's Name key at every level; Single throws unless exactly
            // one node has that name.
            TreeNode knoten = baum.Nodes.Find(name, true).Single();
            // The handler gets the node through its arguments; SelectedNode is set only
            // afterwards.
            Rufe(konfigurator, "TreeViewArtikelWerte_NodeMouseClick", baum, new TreeNodeMouseClickEventArgs(knoten, MouseButtons.Left, 1, 0, 0));
            baum.SelectedNode = knoten;
        }

        static PulldownControl Auswahl(ArticleConfigurator konfigurator, string parameter)
        {
            // Only ComboBoxes directly in panelArtikelWerte are searched, each with a
            // PulldownControl in its Tag. Single throws when no box or several boxes carry the
            // parameter, so this never returns null.
            return (PulldownControl)Feld<Panel>(konfigurator, "panelArtikelWerte").Controls.OfType<ComboBox>().Single(c => ((PulldownControl)c.Tag).ParameterName == parameter).Tag;
        }

        // Wert aus der Liste wählen (unter Mono: erst SelectedIndexChanged, dann SelectionChangeCommitted)
        static void Waehle(ArticleConfigurator konfigurator, string parameter, string wert)
        {
            ComboBox box = Auswahl(konfigurator, parameter).ValueBox;
            // Setting SelectedItem raises SelectedIndexChanged only. SelectionChangeCommitted
            // comes from user input alone, so its handler is called by hand afterwards.
            box.SelectedItem = wert;
            Rufe(konfigurator, "AWComboBoxLinear_SelectionChangeCommitted", box, EventArgs.Empty);
        }

        static void Zahl(ArticleConfigurator konfigurator, string name, string wert)
        {
            // The field is matched by the Text of the IValueEntry in its Tag; its KeyDown handler
            // is then called with Enter, as when the entry is confirmed.
            TextBox feld = Feld<Panel>(konfigurator, "panelArtikelWerte").Controls.OfType<TextBox>().Single(t => ((IValueEntry)t.Tag).Text == name);
            feld.Text = wert;
            Rufe(konfigurator, "AWZahl_KeyDown", feld, new KeyEventArgs(Keys.Enter));
        }

        static float Wert(IPlacementItem artikel, string name)
        {
            // Single throws when no NumericInput or several carry that name.
            return artikel.Values.OfType<NumericInput>().Single(n => n.Text == name).Value;
        }

        // Breite (bzw. Höhe) der Zeichnung in mm, Kreise nicht mitgerechnet
        static float Ausdehnung(DrawingPanel zeichnung, bool waagerecht)
        {
            // Arcs are left out. The extent is the largest minus the smallest endpoint coordinate,
            // rounded to 0.1 mm, e.g. lines from x = 0 to x = 800 give 800. With no straight line,
            // Max throws InvalidOperationException.
            List<DrawingPanel.Linie> linien = zeichnung.GetLines().Where(l => !l.IstBogen).ToList();
            return (float)Math.Round(waagerecht ? linien.Max(l => Math.Max(l.xStart, l.xEnde)) - linien.Min(l => Math.Min(l.xStart, l.xEnde))
                : linien.Max(l => Math.Max(l.yStart, l.yEnde)) - linien.Min(l => Math.Min(l.yStart, l.yEnde)), 1);
        }

        static ArticleConfigurator NeuerKonfigurator(string code)
        {
            // Creates the article from its code, restores stored selections and initialises it
            // before the configurator is opened with false (the edit test uses true) and shown.
            IPlacementItem artikel = CabinetFactory.CreateCabinet(code);
            ArticleTemplate.RestoreSelections(artikel);
            artikel.Initialize();
            ArticleConfigurator konfigurator = new ArticleConfigurator(artikel, false);
            konfigurator.Show();
            return konfigurator;
        }

        static void Uebernehmen(ArticleConfigurator konfigurator)
        {
            // The click on the button in field btnEigenschaftenZurucksetzen is what applies the
            // configuration in these tests; the edit test uses btnUbernahmeDerArtikelEigenschaften
            // to leave without applying.
            Klick(Feld<Button>(konfigurator, "btnEigenschaftenZurucksetzen"));
        }

        static void SzeneZeigtArtikel(dx.Szene szene, IPlacementItem artikel)
        {
            List<Panel3> sichtbar = artikel.Boards.Where(b => !b.IsHidden).ToList();
            Assert.NotEmpty(sichtbar);
            // The sorted lists are compared as a whole, so the scene must hold exactly one board
            // per visible part, named by the part's Material, duplicates included. Boards left
            // from another article fail the check, and NotEmpty keeps an empty article from
            // passing.
            Assert.Equal(sichtbar.Select(b => b.Material).OrderBy(n => n), szene.Platten.Select(p => p.Name).OrderBy(n => n));
        }

        [Fact]
        public void Katalog_JederArtikeltyp_WirdKonfiguriertUebernommenUndStehtMitBretternInDerSzene()
        {
            CtrlPanel panel;
            dx.Szene szene = Host.Starten(out panel);
            // The leaf nodes of a fresh catalogue's tree are the article types, 19 of them. Each
            // type is opened in its own new catalogue, since the click is expected to dispose the
            // catalogue.
            List<TreeNode> typen = Knoten(Feld<TreeView>(new CatalogForm(), "treeView1").Nodes).Where(k => k.Nodes.Count == 0).ToList();
            Assert.Equal(19, typen.Count);

            foreach (TreeNode typ in typen)
            {
                CatalogForm katalog = new CatalogForm();
                katalog.Show();
                TreeView baum = Feld<TreeView>(katalog, "treeView1");
                baum.SelectedNode = baum.Nodes.Find(typ.Parent.Name, true).Single();
                Button knopf = Feld<FlowLayoutPanel>(katalog, "flowLayoutPanelArtikel").Controls.OfType<Button>().Single(b => b.Name == typ.Name);

                // Exactly one window, the configurator, must open per click; the callback applies
                // it before the window is answered with OK.
                List<string> fenster = Dialoge.Beantworten(() => Klick(knopf), DialogResult.OK, f =>
                {
                    ArticleConfigurator konfigurator = (ArticleConfigurator)f;
                    if (typ.Name == "XBW")
                    {
                        // die X-Bauweise hat nur virtuelle Korpusteile: Bretter kommen aus der Fachausstattung
                        WaehleKnoten(konfigurator, "Korpusaufteilung");
                        Waehle(konfigurator, "Fachausstattung", "Aussenseiten");
                    }
                    Uebernehmen(konfigurator);
                });

                Assert.Equal(new[] { "Gekko3D - Artikelkonfigurator: " }, fenster);
                Assert.True(katalog.IsDisposed);
                // AWD yields a template instead of an article: it must become the selected
                // template and appear in cbVorlagen, and it adds nothing to the article list.
                if (typ.Name == "AWD")
                {
                    Assert.Equal("AWD", ProjectController.SelectedTemplate.Code);
                    Assert.Contains(ProjectController.SelectedTemplate.Description, panel.cbVorlagen.Items.Cast<string>());
                    continue;
                }
                IPlacementItem artikel = ProjectController.SelectedArticle;
                Assert.Equal(typ.Name, artikel.Code);
                Assert.Contains(artikel, ProjectController.CurrentProject.Articles);
                SzeneZeigtArtikel(szene, artikel);
            }
            // 19 types minus AWD give 18 entries in the article list.
            Assert.Equal(18, panel.lbAl.Items.Count);
        }

        [Fact]
        public void Konfigurator_WerteZonenImFachWertauswahlKopierenUndZeichnung()
        {
            CtrlPanel panel;
            Host.Starten(out panel);
            ArticleConfigurator konfigurator = NeuerKonfigurator("KBW");
            IPlacementItem artikel = Feld<IPlacementItem>(konfigurator, "articleArtikel");
            DrawingPanel zeichnung = Feld<DrawingPanel>(konfigurator, "articleArtikel_2D");

            // Wert ändern: der Artikel und seine Zeichnung folgen
            Zahl(konfigurator, "KorpusBreite", "800");
            Assert.Equal(800f, Wert(artikel, "KorpusBreite"));
            Assert.Equal(800f, Ausdehnung(zeichnung, true));

            // Ansichten, Zoom mit dem Gummiband und Messen zwischen zwei Punkten
            Klick(Feld<Button>(konfigurator, "btnAnsichtVonOben"));
            // From above, the drawing spans 800 by 550; from the right, 550 by 760. So 550 is the
            // height in one view and the width in the other.
            Assert.Equal(new[] { 800f, 550f }, new[] { Ausdehnung(zeichnung, true), Ausdehnung(zeichnung, false) });
            Klick(Feld<Button>(konfigurator, "btnAnsichtVonRechts"));
            Assert.Equal(new[] { 550f, 760f }, new[] { Ausdehnung(zeichnung, true), Ausdehnung(zeichnung, false) });
            Klick(Feld<Button>(konfigurator, "btnAnsichtVonVorne"));
            float massstab = Feld<float>(zeichnung, "scale");
            // A left-button drag from (100, 100) to (200, 180) draws a 100 by 80 pixel band;
            // zooming to it must more than double the scale read before.
            Rufe(zeichnung, "OnPanelMouseDown", zeichnung, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
            Rufe(zeichnung, "OnPanelMouseMove", zeichnung, new MouseEventArgs(MouseButtons.Left, 0, 200, 180, 0));
            Rufe(zeichnung, "OnPanelMouseUp", zeichnung, new MouseEventArgs(MouseButtons.Left, 1, 200, 180, 0));
            Assert.True(Feld<float>(zeichnung, "scale") > 2 * massstab);

            Klick(Feld<Button>(konfigurator, "btnAnsichtVonVorne"));
            Klick(Feld<Button>(konfigurator, "btnMessPunkteAnzeigen"));
            List<PictureBox> punkte = zeichnung.Controls.OfType<PictureBox>().Where(p => p.Tag is DrawingPanel.MessPunkt).ToList();
            Func<PictureBox, DrawingPanel.MessPunkt> punkt = p => (DrawingPanel.MessPunkt)p.Tag;
            // Takes the leftmost point, lowest y on ties, and the rightmost point at the same y.
            // Their distance along X is the width 800 and along Y zero, written with a decimal
            // comma.
            PictureBox links = punkte.OrderBy(p => punkt(p).xPos).ThenBy(p => punkt(p).yPos).First();
            PictureBox rechts = punkte.Where(p => punkt(p).yPos == punkt(links).yPos).OrderBy(p => punkt(p).xPos).Last();
            List<string> abstand = Dialoge.Beantworten(() =>
            {
                Rufe(zeichnung, "MeasureBox_Click", links, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Rufe(zeichnung, "MeasureBox_Click", rechts, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
            Assert.Equal(new[] { "Abstand: X : 800,0\nY : 0,0" }, abstand);
            // Two clicks complete a measurement, after which MeasureMode must be off.
            Assert.False(zeichnung.MeasureMode);

            // jede Zone in ein Fach der Mittelseiten setzen
            WaehleKnoten(konfigurator, "Korpusaufteilung");
            Waehle(konfigurator, "Fachausstattung", "Mittelseiten");
            WaehleKnoten(konfigurator, "Korpusaufteilung#Fach_1");
            // leer starts at 0 and holds the value count of Leer once that zone is reached. Zones
            // listed before Leer therefore need only one value in Fach_1; those after it need more
            // than Leer has.
            int leer = 0;
            foreach (string zone in CabinetZones.Zones)
            {
                Assert.Empty(Dialoge.Beantworten(() => Waehle(konfigurator, "Fachausstattung", zone)));
                Assert.Equal(zone, Auswahl(konfigurator, "Fachausstattung").CurrentValue);
                // Values belong to the compartment when their Unit starts with
                // Korpusaufteilung#Fach_1; a zone change must open no window.
                int werte = artikel.Values.Count(w => w.Unit.StartsWith("Korpusaufteilung#Fach_1"));
                if (zone == "Leer") leer = werte;
                else Assert.True(werte > leer, zone);
            }

            // Bildergalerie (bis 20 Werte): Drehtür ins Fach, als Favorit gemerkt
            PulldownControl fach = Auswahl(konfigurator, "Fachausstattung");
            // A left button on the action button opens the picture gallery; the callback clicks
            // the button named Drehtür before the window is answered with OK.
            Dialoge.Beantworten(() => Rufe(konfigurator, "AWButtonRechts_MouseDown", fach.ActionButton, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)), DialogResult.OK,
                f => Klick(Alle<Button>(f.Controls).Single(b => b.Name == "Drehtür")));
            Assert.Equal("Drehtür", artikel.Values.OfType<PulldownControl>().Single(p => p.ParameterName == "Fachausstattung" && p.Unit == "Korpusaufteilung#Fach_1").CurrentValue);
            Assert.Contains("Drehtür", FavoritesForm.SavedFavorites);

            // Fachausstattung kopieren und ins zweite Fach einfügen
            Rufe(konfigurator, "kopierenToolStripMenuItem_Click", null, EventArgs.Empty);
            WaehleKnoten(konfigurator, "Korpusaufteilung#Fach_2");
            Rufe(konfigurator, "einfügenToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("Drehtür", Auswahl(konfigurator, "Fachausstattung").CurrentValue);
            // One door board per compartment: after pasting into Fach_2, two parts have a Material
            // containing Tür.
            Assert.Equal(2, artikel.Boards.Count(b => b.Material.Contains("Tür")));

            // Werteverzeichnis (über 20 Werte) und Favoriten (rechte Maustaste) für das Korpusmaterial
            WaehleKnoten(konfigurator, "Korpus");
            PulldownControl material = Auswahl(konfigurator, "Korpusmaterial");
            // Picks two options that are neither current nor already favourites, so both newly
            // enter the favourites list; fewer than two such options make neu[1] throw.
            string[] neu = material.Options.Where(o => o != material.CurrentValue && !FavoritesForm.SavedFavorites.Contains(o)).Take(2).ToArray();
            string erstes = neu[0], zweites = neu[1];
            Dialoge.Beantworten(() => Rufe(konfigurator, "AWButtonRechts_MouseDown", material.ActionButton, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)), DialogResult.OK, f =>
            {
                ItemGalleryForm verzeichnis = (ItemGalleryForm)f;
                verzeichnis.itemListBox.SelectedItem = erstes;
                Rufe(verzeichnis, "ApplyButton_Click", null, EventArgs.Empty);
            });
            Assert.Equal(erstes, material.CurrentValue);
            // The second value is chosen from the box itself; the first came through the value
            // directory.
            Waehle(konfigurator, "Korpusmaterial", zweites);
            // The right button opens the favourites instead. The newest choice is listed first, so
            // zweites stands before erstes.
            Dialoge.Beantworten(() => Rufe(konfigurator, "AWButtonRechts_MouseDown", material.ActionButton, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)), DialogResult.OK, f =>
            {
                ListBox favoriten = Feld<ListBox>(f, "favoritesList");
                Assert.Equal(new[] { zweites, erstes }, favoriten.Items.Cast<string>().Take(2));
                favoriten.SelectedItem = erstes;
                Rufe(f, "FavoritesList_MouseUp", favoriten, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
            Assert.Equal(erstes, material.CurrentValue);
            // The material choice reaches the parts: the sheet key of Seite links is the chosen
            // option followed by -19.
            Assert.Equal(erstes + "-19", artikel.Boards.Single(b => b.Material == "Seite links").Sheet.Key);

            // einen Wert über das Kontextmenü der Auswahlbox kopieren und in eine andere Box einfügen
            Assert.NotEqual(Auswahl(konfigurator, "Vorne").CurrentValue, Auswahl(konfigurator, "Hinten").CurrentValue);
            // The two values differed before, so the equality after pasting proves the copy. Each
            // copy or paste handler is called right after the right-button MouseDown on its box,
            // as a context menu follows that press.
            Rufe(konfigurator, "AWComboxAnzeigeConnectbox_MouseDown", Auswahl(konfigurator, "Vorne").ValueBox, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Rufe(konfigurator, "kopierenToolStripMenuItem1_Click", null, EventArgs.Empty);
            Rufe(konfigurator, "AWComboxAnzeigeConnectbox_MouseDown", Auswahl(konfigurator, "Hinten").ValueBox, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Rufe(konfigurator, "einfügenToolStripMenuItem1_Click", null, EventArgs.Empty);
            Assert.Equal(Auswahl(konfigurator, "Vorne").CurrentValue, Auswahl(konfigurator, "Hinten").CurrentValue);

            // Übernehmen: der Artikel steht im Projekt
            Uebernehmen(konfigurator);
            // Same, not Equal: the configurator edits the very article object that ends up
            // selected and in the project.
            Assert.Same(artikel, ProjectController.SelectedArticle);
            Assert.Contains(artikel, ProjectController.CurrentProject.Articles);
        }

        [Fact]
        public void Artikelliste_BearbeitenKopierenLoeschen_UndFehlerlisteMitDetails()
        {
            CtrlPanel panel;
            dx.Szene szene = Host.Starten(out panel);
            ArticleConfigurator konfigurator = NeuerKonfigurator("KBW");
            Uebernehmen(konfigurator);
            IPlacementItem schrank = ProjectController.SelectedArticle;
            // Finds a panel button by its caption anywhere in the panel, taking the first match.
            Func<string, Button> knopf = text => Alle<Button>(panel.Controls).First(b => b.Text == text);

            // Bearbeiten: geänderte Breite übernehmen; Abbrechen stellt die Werte wieder her
            Dialoge.Beantworten(() => Klick(knopf("Bearbeiten")), DialogResult.OK, f =>
            {
                Zahl((ArticleConfigurator)f, "KorpusBreite", "3500");
                Uebernehmen((ArticleConfigurator)f);
            });
            Assert.Equal(3500f, Wert(schrank, "KorpusBreite"));
            SzeneZeigtArtikel(szene, schrank);
            Dialoge.Beantworten(() => Klick(knopf("Bearbeiten")), DialogResult.OK, f =>
            {
                Zahl((ArticleConfigurator)f, "KorpusBreite", "1200");
                Klick(Feld<Button>(f, "btnUbernahmeDerArtikelEigenschaften"));
            });
            // Leaving through btnUbernahmeDerArtikelEigenschaften discards the 1200, so the
            // article keeps 3500.
            Assert.Equal(3500f, Wert(schrank, "KorpusBreite"));

            // Fehlerliste: zu großer Ober- und Unterboden, die Details nennen Bauteil und Fehler
            ListView fehlerliste = CtrlPanel.GetFehlerListe;
            // At width 3500, exactly the top and bottom panels appear as errors, in that order,
            // each with image index 2.
            Assert.Equal(new[] { "Oberboden", "Unterboden" }, fehlerliste.Items.Cast<ListViewItem>().Select(i => ((ElementBinding)i.Tag).Circuit.Material));
            Assert.All(fehlerliste.Items.Cast<ListViewItem>(), i => Assert.Equal(2, i.ImageIndex));
            fehlerliste.Items[0].Selected = true;
            // Activating the selected first item opens one message naming the part and the error
            // label from its Tag.
            List<string> details = Dialoge.Beantworten(() => Rufe(fehlerliste, "OnItemActivate", EventArgs.Empty));
            Assert.Equal(new[] { "Fehler! nicht produzierbar: Bauteil: [Oberboden]\nFehler:\n" + ((ElementBinding)fehlerliste.Items[0].Tag).Label
                + "\n\nBitte beachten Sie das mit Fehlern belegte Bauteile von der Firma Quaviren nicht produziert werden." }, details);

            // Kopieren: die Kopie bekommt einen eigenen Namen und wird gewählt
            Dialoge.Beantworten(() => Klick(knopf("Kopieren")), DialogResult.OK, f =>
            {
                Feld<TextBox>(f, "txtBoxArtikelBezeichnung").Text = "Kopie";
                Zahl((ArticleConfigurator)f, "KorpusBreite", "700");
                Uebernehmen((ArticleConfigurator)f);
            });
            IPlacementItem kopie = ProjectController.SelectedArticle;
            // The copy is listed before the original, and both carry the (1x) suffix. The widths
            // 3500 and 700 show that the copy's values are its own.
            Assert.Equal(new[] { "Kopie (1x)", schrank.Description + " (1x)" }, panel.lbAl.Items.Cast<string>());
            Assert.Equal(new[] { 3500f, 700f }, new[] { Wert(schrank, "KorpusBreite"), Wert(kopie, "KorpusBreite") });
            SzeneZeigtArtikel(szene, kopie);

            // Artikelliste: Klick wählt den Artikel und zeigt ihn in der Szene
            panel.lbAl.SelectedIndex = 1;
            // Index 1 is the original, because the copy stands first.
            Rufe(panel.lbAl, "OnClick", EventArgs.Empty);
            Assert.Same(schrank, ProjectController.SelectedArticle);
            SzeneZeigtArtikel(szene, schrank);

            // Löschen nach Rückfrage
            List<string> frage = Dialoge.Beantworten(() => Klick(knopf("Löschen")), DialogResult.Yes);
            // Answering Yes deletes the selected original. Only the copy remains in the project
            // and the list, the error list is empty, and the scene shows the copy.
            Assert.Equal(new[] { "Gekko3D - Artikel: Artikel löschen?" }, frage);
            Assert.Equal(new[] { kopie }, ProjectController.CurrentProject.Articles);
            Assert.Equal(new[] { "Kopie (1x)" }, panel.lbAl.Items.Cast<string>());
            Assert.Empty(fehlerliste.Items);
            SzeneZeigtArtikel(szene, kopie);
        }

        [Fact]
        public void Uebernehmen_LehntVergebeneArtikelbezeichnungAb()
        {
            Host.Starten(out CtrlPanel panel);
            Uebernehmen(NeuerKonfigurator("KBW"));
            string vergeben = ProjectController.SelectedArticle.Description;

            ArticleConfigurator konfigurator = NeuerKonfigurator("EBW");
            TextBox bezeichnung = Feld<TextBox>(konfigurator, "txtBoxArtikelBezeichnung");
            // Surrounding spaces must not get a taken name past the check.
            bezeichnung.Text = " " + vergeben + " ";
            List<string> meldung = Dialoge.Beantworten(() => Uebernehmen(konfigurator));
            Assert.Equal(new[] { "Gekko3D: Die Artikelbezeichnung \"" + vergeben + "\" ist schon vergeben,\nbitte wählen Sie eine andere Bezeichnung für Ihren Artikel." }, meldung);
            // After the message, nothing is added and the configurator stays open for another
            // name.
            Assert.Single(ProjectController.CurrentProject.Articles);
            Assert.False(konfigurator.IsDisposed);

            bezeichnung.Text = vergeben + " 2";
            Uebernehmen(konfigurator);
            Assert.Equal(new[] { vergeben + " (1x)", vergeben + " 2 (1x)" }, panel.lbAl.Items.Cast<string>());

            // ein bearbeiteter Artikel, nach der Meldung ohne Übernehmen geschlossen, behält seine Werte
            IPlacementItem erster = ProjectController.CurrentProject.Articles[0];
            float breite = Wert(erster, "KorpusBreite");
            // Opened with true on an existing article; the width change plus the second article's
            // name must produce exactly one message.
            ArticleConfigurator bearbeiten = new ArticleConfigurator(erster, true);
            bearbeiten.Show();
            Zahl(bearbeiten, "KorpusBreite", (breite + 100).ToString());
            Feld<TextBox>(bearbeiten, "txtBoxArtikelBezeichnung").Text = vergeben + " 2";
            Assert.Single(Dialoge.Beantworten(() => Uebernehmen(bearbeiten)));
            bearbeiten.Close();
            // Closing after the refused apply must leave the width as it was before the edit.
            Assert.Equal(breite, Wert(erster, "KorpusBreite"));
        }

        [Fact]
        public void Tastatur_WertAusDerListe_BautDenArtikelNeu()
        {
            Host.Starten(out CtrlPanel panel);
            ArticleConfigurator konfigurator = NeuerKonfigurator("ECKSCHRANK");
            IPlacementItem eckschrank = Feld<IPlacementItem>(konfigurator, "articleArtikel");
            ComboBox form = Auswahl(konfigurator, "Form des Eckschranks").ValueBox;
            // wie unter Mono: Pfeil nach unten in der offenen Liste setzt den Eintrag (SelectedIndexChanged), danach kommt die Taste
            form.SelectedItem = "L-Form";
            // OnKeyDown comes from Control and is invoked virtually, so the combo box's own key
            // handling runs after SelectedItem was set.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.Down) });
            Assert.Equal("L-Form", Auswahl(konfigurator, "Form des Eckschranks").CurrentValue);
            // The rebuild shows in the parts (a board named UBLi) and in the values. Auswahl
            // throws unless exactly one box exists for the new parameter, so NotNull passes only
            // then.
            Assert.Contains(eckschrank.Boards, b => b.Name == "UBLi");
            Assert.NotNull(Auswahl(konfigurator, "Ausführung Ober- und Unterboden"));
            konfigurator.Close();
        }

        [Fact]
        public void DxfExport_SchreibtDieDreiAnsichtenNebeneinanderMitFarbeJeBauteilart()
        {
            Host.Starten(out CtrlPanel panel);
            ArticleConfigurator konfigurator = NeuerKonfigurator("KBW");
            WaehleKnoten(konfigurator, "Korpusaufteilung");
            // A door in the layout adds door lines, so both colours occur in the file.
            Waehle(konfigurator, "Fachausstattung", "Drehtür");
            string datei = Path.Combine(Directory.GetCurrentDirectory(), "Test_Zeichnung.dxf");

            Dialoge.Beantworten(() => Klick(Feld<Button>(konfigurator, "btnDxfExport")), DialogResult.OK, f =>
            {
                // The file name box is the combo box prefilled with the article's description; it
                // gets the full path, and the dialog's AcceptButton is clicked.
                Alle<ComboBox>(f.Controls).Single(c => c.Text == Feld<TextBox>(konfigurator, "txtBoxArtikelBezeichnung").Text).Text = datei;
                ((Button)f.AcceptButton).PerformClick();
            });

            // Splits at CRLF only, keeping empty entries, so the trailing CRLF gives the last
            // empty string checked below.
            string[] zeilen = File.ReadAllText(datei).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(new[] { "0", "SECTION", "2", "ENTITIES" }, zeilen.Take(4));
            Assert.Equal(new[] { "0", "ENDSEC", "0", "EOF", "" }, zeilen.Skip(zeilen.Length - 5));
            // Linien: Layer, Start- und Endpunkt, Farbe (6 = Tür, 5 = Korpus)
            List<string[]> linien = Enumerable.Range(0, zeilen.Length).Where(i => zeilen[i] == "LINE").Select(i => zeilen.Skip(i + 1).Take(12).ToArray()).ToList();
            // Each LINE is followed by twelve lines of DXF group code and value pairs: 8 for the
            // layer, 10 and 20 for the start point, 11 and 21 for the end point, and 62 for the
            // colour number.
            Assert.All(linien, l => Assert.Equal(new[] { "8", "Gekko3D", "10", "20", "11", "21", "62" }, new[] { l[0], l[1], l[2], l[4], l[6], l[8], l[10] }));
            // Exactly the colours 5 and 6 occur, no other.
            Assert.Equal(new[] { "5", "6" }, linien.Select(l => l[11]).Distinct().OrderBy(f => f));
            float[] x = linien.SelectMany(l => new[] { l[3], l[7] }).Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            float[] y = linien.SelectMany(l => new[] { l[5], l[9] }).Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // Vorderansicht am Nullpunkt, rechts daneben die Seitenansicht, darunter die Draufsicht, jeweils 500 mm Abstand
            Assert.Equal(0f, x.Min(), 1);
            // No x lies between 600 and 1100: the front view ends at 600, and the side view begins
            // 500 further right.
            Assert.Equal(600f + 500f, x.Where(v => v > 600f).Min());
            // The largest negative y is -500, the top edge of the view below.
            Assert.Equal(-500f, y.Where(v => v < 0).Max());
            // Besides lines, the file holds at least one CIRCLE entity.
            Assert.Contains(zeilen, z => z == "CIRCLE");
            konfigurator.Close();
        }
    }
}
