/*
 * Writes a project as indented UTF-8 XML without a byte-order mark. The target folder is created
 * if needed, and a checksum is appended once the file is complete. The root element carries the
 * version and the commission. It holds the offer address, the delivery-terms block, the delivery
 * address, one Sondermaterial element per registered special material, and one Artikel element per
 * article. Every Artikel holds Wert elements built by the same helper. The checksum call comes
 * after the writer is disposed, so it works on the closed, fully flushed file.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Core
{
    /// <summary>
    /// Schreibt ein Projekt als *.gko-Datei so, wie XmlProjectImporter sie einliest: Projekt, Adressen, Lieferbedingung,
    /// Sondermaterial und jeden Artikel (auch die Vorlagen) mit seinen Werten, am Ende die Prüfsumme.
    /// Zahlen und die Version werden wie beim Einlesen in der aktuellen Kultur geschrieben.
    /// </summary>
    public static class ProjectXmlExporter
    {
        public static void WriteProjectXml(ProjectSettings projekt, string dateiName)
        {
            // A bare file name yields an empty folder, and the file then goes to the current
            // directory without creating anything.
            string ordner = Path.GetDirectoryName(dateiName);
            if (ordner != "" && !Directory.Exists(ordner))
            {
                Directory.CreateDirectory(ordner);
            }
            XmlWriterSettings einstellungen = new XmlWriterSettings();
            einstellungen.Indent = true;
            einstellungen.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(dateiName, einstellungen))
            {
                writer.WriteStartElement("Projekt");
                writer.WriteAttributeString("GekkoVersion", ProjectController.ScaleMargin.ToString());
                writer.WriteAttributeString("Kommission", projekt.Subtitle);

                SchreibeAdresse(writer, "Angebotsadresse", projekt.PrimaryPriceGroup);
                writer.WriteStartElement("LieferBedingung_AngebotsAdresseGleichLieferAdresse");
                writer.WriteElementString("Lieferbedingung", projekt.DeliveryTerms.ToString());
                writer.WriteElementString("AngebotsAdresseGleichLieferAdresse", projekt.IsLocked.ToString());
                writer.WriteEndElement();
                SchreibeAdresse(writer, "Lieferadresse", projekt.SecondaryPriceGroup);

                // Walks the whole shared registry, so the written materials do not depend on which
                // of them the project's articles use.
                foreach (SpecialBoardMaterial material in SpecialBoardMaterial.PanelRegistry.Values)
                {
                    writer.WriteStartElement("Sondermaterial");
                    writer.WriteAttributeString("Name", material.Key);
                    writer.WriteAttributeString("Bezeichnung", material.BaseCode);
                    writer.WriteAttributeString("Laenge", material.Width.ToString());
                    writer.WriteAttributeString("Breite", material.Length.ToString());
                    writer.WriteAttributeString("Dicke08", material.Thickness08.ToString());
                    writer.WriteAttributeString("Dicke16", material.Thickness16.ToString());
                    writer.WriteAttributeString("Dicke19", material.Thickness19.ToString());
                    writer.WriteAttributeString("Dicke30", material.Thickness30.ToString());
                    writer.WriteAttributeString("Dicke40", material.Thickness40.ToString());
                    writer.WriteAttributeString("Maserung", material.IsSpecial.ToString());
                    writer.WriteAttributeString("Kantenstaerke", material.Multiplier.ToString());
                    writer.WriteAttributeString("Textur", material.Surface);
                    writer.WriteAttributeString("Freitext", material.FileSafeName);
                    writer.WriteEndElement();
                }

                // Articles and excluded articles are written as identical Artikel elements, so
                // only their order in the file separates the two groups.
                foreach (IPlacementItem artikel in projekt.Articles)
                {
                    SchreibeArtikel(writer, artikel);
                }
                foreach (IPlacementItem vorlage in projekt.ExcludedArticles)
                {
                    SchreibeArtikel(writer, vorlage);
                }
                // Closing the root here, and disposing the writer at the end of the using block,
                // must both happen before the checksum is appended.
                writer.WriteEndElement();
            }
            XmlChecksum.AppendChecksum(dateiName);
        }

        /// <summary>
        /// Writes one element per address field under the given name, in a fixed order. The Fax
        /// element takes ExtraOne and the Email element takes ExtraTwo.
        /// </summary>
        private static void SchreibeAdresse(XmlWriter writer, string name, Address adresse)
        {
            writer.WriteStartElement(name);
            writer.WriteElementString("Anrede", adresse.Salutation);
            writer.WriteElementString("Titel", adresse.Title);
            writer.WriteElementString("Vorname", adresse.FirstName);
            writer.WriteElementString("Nachname", adresse.LastName);
            writer.WriteElementString("Firma", adresse.Company);
            writer.WriteElementString("Firmenzusatz", adresse.CompanySuffix);
            writer.WriteElementString("Strasse", adresse.Street);
            writer.WriteElementString("Hausnummer", adresse.HouseNumber);
            writer.WriteElementString("PLZ", adresse.PostalCode);
            writer.WriteElementString("Ort", adresse.City);
            writer.WriteElementString("Telefon", adresse.Phone);
            writer.WriteElementString("Fax", adresse.ExtraOne);
            writer.WriteElementString("Email", adresse.ExtraTwo);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The count goes both into the Anzahl attribute and into a first Wert named Anzahl,
        /// followed by Zusammengebaut as "ja" or "nein" from IsActive. Then each value is written
        /// with its Text as the variable name. Numeric inputs write value, minimum and maximum;
        /// text fields write Text2; pulldowns write CurrentValue. Entries of any other type, such
        /// as headers, produce no Wert.
        /// </summary>
        private static void SchreibeArtikel(XmlWriter writer, IPlacementItem artikel)
        {
            writer.WriteStartElement("Artikel");
            writer.WriteAttributeString("Name", artikel.Code);
            writer.WriteAttributeString("Anzahl", artikel.Level.ToString());
            writer.WriteAttributeString("Bezeichnung", artikel.Description);
            SchreibeWert(writer, "Anzahl", artikel.Level.ToString(), "", "");
            SchreibeWert(writer, "Zusammengebaut", artikel.IsActive ? "ja" : "nein", "", "");
            foreach (IValueEntry wert in artikel.Values)
            {
                if (wert is NumericInput)
                {
                    NumericInput zahl = (NumericInput)wert;
                    SchreibeWert(writer, zahl.Text, zahl.Value.ToString(), zahl.Minimum.ToString(), zahl.Maximum.ToString());
                }
                else if (wert is PanelInputField)
                {
                    SchreibeWert(writer, wert.Text, ((PanelInputField)wert).Text2, "", "");
                }
                else if (wert is PulldownControl)
                {
                    SchreibeWert(writer, wert.Text, ((PulldownControl)wert).CurrentValue, "", "");
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Non-numeric values pass empty strings, so their MinWert and MaxWert attributes are
        /// always present but empty.
        /// </summary>
        private static void SchreibeWert(XmlWriter writer, string variable, string aktWert, string minWert, string maxWert)
        {
            writer.WriteStartElement("Wert");
            writer.WriteAttributeString("Variable", variable);
            writer.WriteAttributeString("AktWert", aktWert);
            writer.WriteAttributeString("MinWert", minWert);
            writer.WriteAttributeString("MaxWert", maxWert);
            writer.WriteEndElement();
        }
    }
}
