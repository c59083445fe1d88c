/*
 * Exercises article templates and catalogs through the panel's template bar, the start window and
 * the catalog explorer, reaching private fields and handlers by reflection. Weiter is passed to
 * Dialoge.Beantworten as the answer callback and recurses into nested dialogs. One call can
 * therefore run configurator, template selection and value assignment in sequence. Schrank adds a
 * KBW cabinet, optionally with another KorpusMaterial, selects it and refreshes the view, so
 * template actions apply to that article. The test that writes Vorlagen.xml puts its shipped
 * content back in finally.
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
    /// <summary> Vorlagen (Panel, Startfenster VORLAGEN, ArticleValuesForm) und Kataloge (Startfenster KATALOG, ArtikelExplorer, TemplateSelectionForm) </summary>
    public class TemplateCatalogTests : ImProgrammordner
    {
        /// <summary>
        /// Material value used to tell changed articles from ones that keep their default material.
        /// </summary>
        const string Kupfer = "F70000SD-KUPFER_METALLIC";
        /// <summary>
        /// Covers private and public instance members alike, so the same flags serve for fields and
        /// for protected handlers.
        /// </summary>
        const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Set by a test before it answers with Weiter. When not null, it becomes the article name
        /// in the configurator.
        /// </summary>
        string neuerName;

        /// <summary>
        /// Looks the field up on the runtime type. An unknown name yields a null FieldInfo, and
        /// GetValue on it throws NullReferenceException.
        /// </summary>
        static T Feld<T>(object objekt, string name) { return (T)objekt.GetType().GetField(name, Privat).GetValue(objekt); }

        /// <summary>
        /// Invokes Button's protected OnClick, which raises Click whether or not the window is
        /// shown.
        /// </summary>
        static void Klick(Button knopf) { typeof(Button).GetMethod("OnClick", Privat).Invoke(knopf, new object[] { EventArgs.Empty }); }

        static void Panelknopf(CtrlPanel panel, string text)
        {
            // Single throws unless exactly one button in vorlagenLeiste carries the text.
            Klick(Feld<FlowLayoutPanel>(panel, "vorlagenLeiste").Controls.OfType<Button>().Single(b => b.Text == text));
        }

        static string Wert(IPlacementItem artikel, string name)
        {
            // Searches template values first, then article values, and returns the current value
            // of the first pulldown with that text.
            return artikel.TemplateValues.Concat(artikel.Values).OfType<PulldownControl>().First(w => w.Text == name).CurrentValue;
        }

        static OrderForm Startfenster(int reiter)
        {
            OrderForm start = new OrderForm();
            start.Show();
            Feld<TabControl>(start, "mainTabs").SelectedIndex = reiter;
            return start;
        }

        static IPlacementItem Schrank(string bezeichnung, string material)
        {
            IPlacementItem schrank = CabinetFactory.CreateCabinet("KBW");
            schrank.Description = bezeichnung;
            schrank.Initialize();
            // The material is changed between two Initialize calls, and the second call makes the
            // new material take effect on the article.
            if (material != null) schrank.TemplateValues.OfType<PulldownControl>().First(w => w.Text == "KorpusMaterial").CurrentValue = material;
            schrank.Initialize();
            ProjectController.CurrentProject.Articles.Add(schrank);
            ProjectController.SelectedArticle = schrank;
            ProjectController.RefreshView();
            return schrank;
        }

        /// <summary> Antwortet in den Dialogen wie der Anwender: Konfigurator übernehmen, mit Vorlage weiter, Vorlage allen Artikeln zuweisen </summary>
        void Weiter(Form fenster)
        {
            // The configurator takes neuerName when it is set and is then confirmed with
            // btnEigenschaftenZurucksetzen.
            if (fenster is ArticleConfigurator)
            {
                if (neuerName != null) Feld<TextBox>(fenster, "txtBoxArtikelBezeichnung").Text = neuerName;
                Klick(Feld<Button>(fenster, "btnEigenschaftenZurucksetzen"));
            }
            // Tag marks a template selection as already answered. If the nested Beantworten hands
            // the same window to Weiter again, it is not clicked a second time.
            if (fenster is TemplateSelectionForm && fenster.Tag == null)
            {
                fenster.Tag = "weiter";
                Dialoge.Beantworten(() => Klick(Feld<Button>(fenster, "btn_VorlageZuweisen")), DialogResult.OK, Weiter);
            }
            if (fenster is ArticleValuesForm)
            {
                // Values are assigned to all articles: first select all, then assign.
                Klick(Feld<Button>(fenster, "selectAllButton"));
                Klick(Feld<Button>(fenster, "assignTemplateButton"));
            }
        }

        [Fact]
        public void Vorlagen_Neu_Uebernehmen_MehrerenZuweisen_Kopieren_Zuweisen_Loeschen()
        {
            CtrlPanel panel;
            Host.Starten(out panel);
            OrderForm start = Startfenster(4);
            neuerName = "Kupfer";
            // Saving a new template from the start window runs through the configurator under the
            // name Kupfer. Afterwards both the panel combo box and the project list show it.
            Dialoge.Beantworten(() => Klick(Feld<Button>(start, "buttonSave")), DialogResult.OK, Weiter);
            Assert.Equal(new[] { "Kupfer" }, panel.cbVorlagen.Items.Cast<string>());
            Assert.Equal(new[] { "Kupfer" }, Feld<ListBox>(start, "ProjectTemplateList").Items.Cast<string>());

            Schrank("Schrank K", Kupfer);
            // Übernehmen copies the selected cabinet's values into the selected template, which
            // now holds the changed material.
            Panelknopf(panel, "Übernehmen");
            Assert.Equal(Kupfer, Wert(ProjectController.SelectedTemplate, "KorpusMaterial"));

            IPlacementItem weiss = Schrank("Schrank W", null);
            Assert.Equal("KS-WEISS-MP", Wert(weiss, "KorpusMaterial"));
            // buttonRecentClear leads to value assignment, where Weiter selects all articles. The
            // white cabinet takes the template's material, and its boards get the F70000 sheet.
            Assert.Contains("Artikelwerte zuweisen: ", Dialoge.Beantworten(() => Klick(Feld<Button>(start, "buttonRecentClear")), DialogResult.OK, Weiter));
            Assert.Equal(Kupfer, Wert(weiss, "KorpusMaterial"));
            Assert.Contains("F70000", weiss.Boards.Select(b => b.Sheet.Text));

            Feld<ListBox>(start, "StandardTemplateList").SelectedItem = "Weiß mit Dekorkante";
            // Adds the chosen standard template to the project's template list.
            Klick(Feld<Button>(start, "buttonCatalogAdd"));
            Assert.Equal(new[] { "Kupfer", "Weiß mit Dekorkante" }, panel.cbVorlagen.Items.Cast<string>());
            // Zuweisen applies the newly added template to the selected white cabinet, which
            // brings back its white material.
            Panelknopf(panel, "Zuweisen");
            Assert.Equal("KS-WEISS-MP", Wert(weiss, "KorpusMaterial"));

            // Löschen, confirmed with Yes, removes the second template from the panel list.
            Dialoge.Beantworten(() => Panelknopf(panel, "Löschen"), DialogResult.Yes);
            Assert.Equal(new[] { "Kupfer" }, panel.cbVorlagen.Items.Cast<string>());
            start.Close();
        }

        [Fact]
        public void Standardvorlagen_KopierenUndLoeschen_SchreibenVorlagenXml()
        {
            string datei = Path.Combine(Application.StartupPath, "Data", "Vorlagen.xml");
            // Shipped content of Vorlagen.xml, written back in finally because the test adds an
            // entry to the file and removes it again.
            string geliefert = File.ReadAllText(datei);
            try
            {
                CtrlPanel panel;
                Host.Starten(out panel);
                ArticleTemplate vorlage = new ArticleTemplate();
                vorlage.Description = "Kupfer";
                ProjectController.SelectedTemplate = vorlage;
                ArticleTemplate.SaveSelections(Schrank("Schrank K", Kupfer));
                // Adding the template to ExcludedArticles lets the start window's project list
                // select it below.
                ProjectController.CurrentProject.ExcludedArticles.Add(vorlage);
                OrderForm start = Startfenster(4);
                ListBox standard = Feld<ListBox>(start, "StandardTemplateList");
                Feld<ListBox>(start, "ProjectTemplateList").SelectedItem = "Kupfer";
                // buttonOpen copies the selected project template into the standard list without a
                // dialog and writes it to Vorlagen.xml.
                Assert.Empty(Dialoge.Beantworten(() => Klick(Feld<Button>(start, "buttonOpen"))));
                Assert.Equal(new[] { "Kupfer", "Weiß mit Dekorkante" }, standard.Items.Cast<string>());
                Assert.Contains(Kupfer, File.ReadAllText(datei));

                standard.SelectedItem = "Kupfer";
                // Removing with Yes drops the template from the list and from the file.
                Dialoge.Beantworten(() => Klick(Feld<Button>(start, "buttonCatalogRemove")), DialogResult.Yes);
                Assert.Equal(new[] { "Weiß mit Dekorkante" }, standard.Items.Cast<string>());
                Assert.DoesNotContain(Kupfer, File.ReadAllText(datei));
                start.Close();
            }
            finally
            {
                File.WriteAllText(datei, geliefert);
            }
        }

        [Fact]
        public void Projektvorlage_ZweimalAngewendet_BekommtEindeutigeNamen()
        {
            CtrlPanel panel;
            Host.Starten(out panel);
            OrderForm start = Startfenster(4);
            ListBox standard = Feld<ListBox>(start, "StandardTemplateList");
            standard.SelectedItem = "Weiß mit Dekorkante";
            // The template is applied twice with Yes. The second copy gets the suffix _2, both for
            // the template and for the article it creates.
            for (int i = 0; i < 2; i++)
            {
                // OnTemplateDoubleClick is private, so it is called by reflection with the
                // standard list as sender.
                Assert.Equal(new[] { "Gekko3D: Möchten Sie die Projektvorlage: Weiß mit Dekorkante anwenden?" },
                    Dialoge.Beantworten(() => typeof(OrderForm).GetMethod("OnTemplateDoubleClick", Privat).Invoke(start, new object[] { standard, EventArgs.Empty }), DialogResult.Yes));
            }
            Assert.Equal(new[] { "Weiß mit Dekorkante", "Weiß mit Dekorkante_2" }, Feld<ListBox>(start, "ProjectTemplateList").Items.Cast<string>());
            Assert.Equal(new[] { "Unterschrank 600 (1x)", "Unterschrank 600_2 (1x)" }, panel.lbAl.Items.Cast<string>());
            start.Close();
        }

        [Fact]
        public void Katalog_OeffnetArtikelImKonfigurator_MitVorlageUeberDieVorlagenauswahl()
        {
            CtrlPanel panel;
            Host.Starten(out panel);
            Func<OrderForm, List<Button>> katalogKnoepfe = start =>
            {
                // Reads the catalog buttons of a start window. Single requires exactly one
                // CatalogControl in the host panel.
                CatalogControl katalog = Feld<Panel>(start, "panelCatalogHost").Controls.OfType<CatalogControl>().Single();
                return Feld<FlowLayoutPanel>(katalog, "flowLayoutPanel1").Controls.OfType<Button>().ToList();
            };
            OrderForm startfenster = Startfenster(2);
            List<Button> artikel = katalogKnoepfe(startfenster);
            Assert.Equal(new[] { "Unterschrank 600", "Hängeschrank 800" }, artikel.Select(b => b.Text));
            // The first catalog entry opens the configurator. Accepting it adds Unterschrank 600 1
            // and closes the start window.
            Dialoge.Beantworten(() => Klick(artikel[0]), DialogResult.OK, Weiter);
            Assert.Equal(new[] { "Unterschrank 600 1 (1x)" }, panel.lbAl.Items.Cast<string>());
            Assert.True(startfenster.IsDisposed);

            // The template's ItemCode02 pulldown is set to the copper material. The catalog then
            // goes through template selection, which assigns that value to the new article's
            // KorpusMaterial.
            ArticleTemplate vorlage = new ArticleTemplate();
            ((PulldownControl)vorlage.ValuesByKey[ItemCode.ItemCode02]).CurrentValue = Kupfer;
            ProjectController.CurrentProject.ExcludedArticles.Add(vorlage);
            ProjectController.SelectedTemplate = vorlage;
            // A new start window is opened here, because the earlier one was disposed.
            Assert.Contains("Vorlage zuweisen: ", Dialoge.Beantworten(() => Klick(katalogKnoepfe(Startfenster(2))[1]), DialogResult.OK, Weiter));
            Assert.Equal(Kupfer, Wert(ProjectController.CurrentProject.Articles.Single(a => a.Description == "Hängeschrank 800 1"), "KorpusMaterial"));

            CatalogExplorerForm explorer = new CatalogExplorerForm();
            explorer.Show();
            TreeView ordner = Feld<TreeView>(explorer, "catalogTreeView");
            Assert.Equal(new[] { "Korpusse" }, ordner.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The node click handler is called by reflection with null args before the first
            // subfolder of the root is selected.
            typeof(CatalogExplorerForm).GetMethod("catalogTreeView_NodeMouseClick", Privat).Invoke(explorer, new object[] { ordner, null });
            ordner.SelectedNode = ordner.Nodes[0].Nodes[0];
            List<Button> dateien = Feld<Control>(explorer, "catalogPage").Controls.OfType<Button>().ToList();
            // File buttons are compared sorted, so their order on the page does not matter.
            Assert.Equal(new[] { "Hängeschrank 800", "Unterschrank 600" }, dateien.Select(b => b.Text).OrderBy(t => t));
            Dialoge.Beantworten(() => Klick(dateien.Single(b => b.Text == "Unterschrank 600")), DialogResult.OK, Weiter);
            // Contains is used because the list also holds the earlier articles; the counter in
            // the name has reached 2.
            Assert.Contains("Unterschrank 600 2 (1x)", panel.lbAl.Items.Cast<string>());
        }
    }
}
