/*
 * Checks that every form of the program can be built with its designer resources and that two
 * texts on the order form are filled. Two forms are not opened; for them it only checks that an
 * invariant resource set exists. The base class restores the program folder after the test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    public class FormResourcesTests : ImProgrammordner
    {
        [Fact]
        public void JedesFormular_FindetSeineResx()
        {
            ProjectController.CurrentProject = new ProjectSettings();
            PulldownControl auswahl = new PulldownControl("Griff", "Griff", "", "", new string[0], "", "", true);
            // FavoritesForm and GalleryForm are given this pulldown and its value box.
            auswahl.ValueBox.Tag = auswahl;

            List<Func<Form>> formulare = new List<Func<Form>>
            {
                () => new OrderForm(), () => new ProjectDataForm(), () => new PrivacyConsentForm(),
                () => new TemplateSelectionForm("", null), () => new CatalogForm(), () => new AddressBookForm(new Address()),
                () => new ArticleValuesForm(), () => new CatalogExplorerForm(), () => new SettingsForm(), () => new ExportForm(),
                () => new ArticlePartsForm(), () => new FavoritesForm(auswahl), () => new GalleryForm(auswahl.ValueBox),
            };
            foreach (Func<Form> neu in formulare)
            {
                // Each form only has to be constructed without throwing; it is disposed at once
                // and never shown.
                neu().Dispose();
            }
            // ArticleConfigurator (user32 GetScrollPos) und ItemGalleryForm (Vorschaubild mit relativem Pfad) öffnen unter Mono noch nicht
            foreach (Type form in new[] { typeof(ArticleConfigurator), typeof(ItemGalleryForm) })
            {
                // With createIfNotExists true and tryParents false, GetResourceSet returns null
                // when no invariant resources are embedded under the form type's full name.
                Assert.NotNull(new ComponentResourceManager(form).GetResourceSet(CultureInfo.InvariantCulture, true, false));
            }

            using (OrderForm start = new OrderForm())
            {
                // Controls.Find searches all nested controls, and indexing [0] throws if no
                // control has that name.
                Assert.Contains("Freischaltcode", start.Controls.Find("lblPreisanfrage_Text35", true)[0].Text);
                Assert.Contains("SONDERMAT", start.Controls.Find("textBox1", true)[0].Text);
            }
        }
    }
}
