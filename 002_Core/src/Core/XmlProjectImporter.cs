/*
 * Loads a saved project from an XML file into a ProjectSettings object and upgrades values that
 * older file versions wrote. ImportXmlProject checks the file's checksum and then reads the file
 * twice. The first pass gathers every value element into a flat list, so material replacements for
 * the whole file can be collected and confirmed in dialogs before anything is built. The second
 * pass fills the project's addresses, delivery terms, special materials and articles. For each
 * article it buffers the value elements, rewrites them through a chain of migrations gated on
 * FileVersion, and hands them to SuchUndStell_Matchze_CompliantGeko2Winq, which writes them into
 * the article until a round changes nothing. Both passes and the helper share the static
 * dictionaries and FileVersion, so the import expects one call at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Core
{
    /// <summary>
    /// The class keeps no instance state; all of its fields are static. Each field is reset or
    /// cleared at its own point in ImportXmlProject, so a maintainer adding state here has to
    /// choose where it is reset. Otherwise values from one import leak into the next. The nested
    /// value type is public, but only this class creates it and changes it.
    /// </summary>
    public static class XmlProjectImporter
    {
        #region MaterialUmstellungsFormularDatenStruktur

        /// <summary>
        /// Die Klasse dient zu Aufnahme der einzelner Werte der XmlDatei,
        /// da bei einzelnen Artikel keine Minimum oder Max Wert steht ist der Default ""
        /// wenn der Variablenname == "Anzahl" ist, dann ist <c>AktWert</c> die Anzahl der Bauteile
        /// </summary>
        public class XmlArtikelWerte
        {
            /// <summary>
            /// Holds the raw text of the AktWert attribute. Migration steps overwrite it in place.
            /// The helper later converts it to a number, an integer count, a colour code or a
            /// pulldown text, depending on the entry it matches.
            /// </summary>
            public string AktWert;
            /// <summary>
            /// MinWert and MaxWert are kept as raw text. In the second pass they come straight from
            /// GetAttribute, so they are null when the attribute is missing. Convert.ToSingle in
            /// the numeric branch turns a null into 0 and throws on text that is not a number.
            /// </summary>
            public string MinWert;
            public string MaxWert;
            /// <summary>
            /// Matched by exact comparison against IValueEntry.Text in the helper. Several
            /// migrations rename it by replacing a prefix or suffix so that it fits the entry names
            /// the current article exposes, for example by inserting #Fach_1 after a prefix.
            /// </summary>
            public string Variable;
            /// <summary>
            /// Only the six-argument constructor fills ArtikelName and ArtikelBezeichnung.
            /// Migration steps that rebuild the list copy entries through the four-argument
            /// constructor, so after such a step these fields are empty for every entry in the
            /// article.
            /// </summary>
            public string ArtikelName;
            public string ArtikelBezeichnung;

            public XmlArtikelWerte(string AktWert, string MinWert, string MaxWert, string Variable)
            {
                this.AktWert = AktWert;
                this.MinWert = MinWert;
                this.MaxWert = MaxWert;
                this.Variable = Variable;
                // The four-argument form uses empty strings here rather than null, so string
                // operations on the article fields work even on copies made during migration.
                this.ArtikelName = "";
                this.ArtikelBezeichnung = "";
            }
            /// <summary>
            /// Used by both read passes when an element is first captured. In the first pass it
            /// receives the Artikel element's Name and Bezeichnung attributes; in the second pass
            /// it receives the created article's Code and its final unique Description.
            /// </summary>
            public XmlArtikelWerte(string AktWert, string MinWert, string MaxWert, string Variable, string artikelName, string artikelBezeichnung)
            {
                this.AktWert = AktWert;
                this.MinWert = MinWert;
                this.MaxWert = MaxWert;
                this.Variable = Variable;
                this.ArtikelName = artikelName;
                this.ArtikelBezeichnung = artikelBezeichnung;
            }
        }

        #endregion

        /// <summary>
        /// Collects values the helper could not place in any entry. The key is
        /// description#variable#value, so a value seen again in later rounds or later articles is
        /// stored once. The field is null until the first import creates a new dictionary, and it
        /// is read only to build the warning text at the end of the second pass.
        /// </summary>
        private static Dictionary<string, string> ArtikelBegriffeFehlerListe = null;
        /// <summary>
        /// Stays true unless a special material in the file names a texture that is missing from
        /// SpecialBoardMaterial.MaterialCodes. It is set back to true at the start of the second
        /// pass and checked once afterwards, so each import shows at most one notice however many
        /// materials are affected.
        /// </summary>
        private static bool Texturen_Sondermaterial = true;

        //Auflistung der unbekannten Materialien
        private static Dictionary<string, PlateEntry> MaterialAuflistung = new Dictionary<string, PlateEntry>();
        /// <summary>
        /// Works together with MaterialAuflistung. Plate keys are the code plus a hyphen plus an
        /// index, while edge keys are the bare code, with the index stored inside the EdgeSelector.
        /// For files below 1.5 the first pass fills both dictionaries and passes them to
        /// DecorAssignmentForm, and the second pass reads them per article. Both are cleared only
        /// at the end of an import that succeeds.
        /// </summary>
        private static Dictionary<string, EdgeSelector> KanteAuflistung = new Dictionary<string, EdgeSelector>();

        public static double FileVersion;

        /// <summary>
        /// Returns false when the checksum fails, when the file comes from a newer program version,
        /// or when an exception escapes the outer try; otherwise it returns true. Errors inside a
        /// single article are caught, reported and skipped, so true does not mean every article
        /// loaded. The options choose what is applied: CheckFront the subtitle, CheckBack the offer
        /// address, CheckBottom the delivery block, CheckSide the delivery address and CheckTop
        /// special materials. Articles are always loaded.
        /// </summary>
        public static bool ImportXmlProject(ProjectSettings GeKoProjekt, string XmlDateiName, SearchOptions LadeOptionen)
        {
            // A new dictionary on every call, so unplaced values from an earlier import never show
            // up in this import's summary. It must exist before the helper runs, because the
            // helper calls ContainsKey and Add on it.
            XmlProjectImporter.ArtikelBegriffeFehlerListe = new Dictionary<string, string>();

            // Clears the conversion entries registered by an earlier import before this file's
            // first pass registers its own. HasEntries later decides both whether MaterialTypeForm
            // appears and whether per-article conversion runs, so leftover entries would trigger
            // both for an unrelated file.
            MaterialConversionManager.ClearAll();

            // The checksum is checked before the file is parsed, so a rejected file returns false
            // with the project untouched and no dialog other than the error box.
            if (!XmlChecksum.VerifyChecksum(XmlDateiName))
            {
                MessageBox.Show("Die Datei ist ungültig, laden der Datei nicht möglich", "Ungültige Prüfsumme", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (GeKoProjekt == null)
            {
                MessageBox.Show("Das Projekt ist null","Gekko3D",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

            // Flat list of the value elements found by the first pass, whichever article they
            // belong to. It drives the material scans and the material registration for the whole
            // file and is discarded afterwards; the second pass builds its own lists per article
            // from the file.
            List<XmlArtikelWerte> GeladMaterials = new List<XmlArtikelWerte>();

            // The outer try covers both passes, the material dialogs and every part of the second
            // pass that is outside the per-article try, such as special material conversions. An
            // exception there ends the import with a message and false.
            try
            {
                // First pass: only the version and the raw values are read; nothing is written to
                // the project.
                XmlReader reader = XmlReader.Create(XmlDateiName);

                while (reader.Read())
                {
                    // Depth 0 is the root element. Its version attribute must be known before the
                    // pass ends, because the material scans below are chosen by it. A missing
                    // attribute reads as 0.
                    if (reader.Depth == 0 && reader.NodeType == XmlNodeType.Element &&
                        reader.Name == "Projekt")
                    {
                        FileVersion = Convert.ToDouble(reader.GetAttribute("GekkoVersion"));
                    }

                    if (reader.Depth == 1 && reader.NodeType == XmlNodeType.Element &&
                        reader.Name == "Artikel")
                    {

                        // The Name and Bezeichnung of the Artikel element that started collection
                        // are attached to every value the inner loop gathers.
                        string artikelName = reader.GetAttribute("Name");
                        string artikelBezeichnung = reader.GetAttribute("Bezeichnung");

                        // This inner loop has no depth test. It reads on to the end of the
                        // document and keeps every element that carries both an AktWert and a
                        // Variable attribute, so when it returns the outer Read also reaches the
                        // end.
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                string aktWert = reader.GetAttribute("AktWert");
                                string minWert = reader.GetAttribute("MinWert");
                                string maxWert = reader.GetAttribute("MaxWert");
                                string variable = reader.GetAttribute("Variable");

                                // Both attributes are required because the scans below call
                                // StartsWith and Contains on AktWert and Variable. MinWert and
                                // MaxWert may stay null here.
                                if (aktWert != null && variable != null)
                                {
                                    GeladMaterials.Add(new XmlProjectImporter.XmlArtikelWerte(aktWert, minWert, maxWert, variable, artikelName, artikelBezeichnung));
                                }
                            }
                        }
                    }
                }

                // Closed before the scans and dialogs, because the second pass opens a new reader
                // on the same file.
                reader.Close();


                // For files below 1.5, this lists plate and edge codes that need a user-chosen
                // replacement. Each code is tied to an index taken from the most recent material
                // type value in the flat list, so DecorAssignmentForm can ask once per file rather
                // than once per article.
                if (FileVersion < 1.5)
                {
                    // Not reset between the two scans below, so the second scan starts with
                    // whatever index the first one ended on.
                    int IndexDemMaterialGehoert = 0;		//es wird immer der Wert des letzten Artikels genommen, Materialien nur bei IndexDemMaterialGehoert != 0
                    // Only the second scan passes this to PlateEntry. It stays 0 until a profile
                    // value sets it to 600 or 900.
                    int iCounter3 = 0;

                    foreach (XmlArtikelWerte Artikelparameter in GeladMaterials)
                    {
                        // A type value with this prefix, whose Variable contains both Material and
                        // Typ, sets the index from the first substring found, checked in the order
                        // 19, 10, 16, 25, 38. For example, a text containing both 10 and 19 gives
                        // 19. A text with none of them resets the index to 0, which stops
                        // collection for the codes that follow until another type value appears.
                        if (Artikelparameter.AktWert.StartsWith("Pfleiderer Dekorspanplatte") && Artikelparameter.Variable.Contains("Material") && Artikelparameter.Variable.Contains("Typ"))
                        {
                            IndexDemMaterialGehoert = 0;
                            if (Artikelparameter.AktWert.Contains("19"))
                            {
                                IndexDemMaterialGehoert = 19;
                            }
                            else if (Artikelparameter.AktWert.Contains("10"))
                            {
                                IndexDemMaterialGehoert = 10;
                            }
                            else if (Artikelparameter.AktWert.Contains("16"))
                            {
                                IndexDemMaterialGehoert = 16;
                            }
                            else if (Artikelparameter.AktWert.Contains("25"))
                            {
                                IndexDemMaterialGehoert = 25;
                            }
                            else if (Artikelparameter.AktWert.Contains("38"))
                            {
                                IndexDemMaterialGehoert = 38;
                            }
                        }
                        else if (Artikelparameter.AktWert.StartsWith("PF-") && Artikelparameter.Variable.Contains("Material") && Artikelparameter.Variable.Contains("Typ") == false && Artikelparameter.Variable.Contains("Stärke") == false && Artikelparameter.Variable.Contains("Dicke") == false && Artikelparameter.AktWert.Contains("AP600") == false && Artikelparameter.AktWert.Contains("AP900") == false)
                        {
                            // Plate keys carry the index, so one code that appears after two
                            // different type values produces two entries. For example, a code PF-A
                            // after an index of 19 gives the key PF-A-19, and after an index of 16
                            // gives PF-A-16.
                            string Key = Artikelparameter.AktWert + "-" + IndexDemMaterialGehoert.ToString();
                            // While the index is 0, no type value has set one, and such codes are
                            // skipped. ContainsKey keeps the first entry when the same key comes
                            // up again.
                            if (IndexDemMaterialGehoert != 0 && !MaterialAuflistung.ContainsKey(Key))
                            {
                                MaterialAuflistung.Add(Key, new PlateEntry(Key));
                            }
                        }
                        else if (Artikelparameter.AktWert.StartsWith("PF-"))
                        {
                            // Other values with the same prefix count as edges only when the
                            // variable mentions Bekantung or starts with Kante. Edge keys have no
                            // index suffix, so if one code appears under several indexes, the
                            // first index seen is the one stored.
                            if (Artikelparameter.Variable.Contains("Bekantung") || Artikelparameter.Variable.StartsWith("Kante"))
                            {
                                string Key = Artikelparameter.AktWert;
                                if (IndexDemMaterialGehoert != 0 && !KanteAuflistung.ContainsKey(Key))
                                {
                                    // The index is passed separately because the edge key does not
                                    // contain it.
                                    KanteAuflistung.Add(Key, new EdgeSelector(Key, IndexDemMaterialGehoert));
                                }
                            }
                        }
                    }
                    // A second scan over the same list. A profile value sets the index to 39 and a
                    // length marker, and plate codes whose Variable is exactly Material are listed
                    // with that marker. The index is carried over from the first scan, so a
                    // Material code seen before any profile value gets the last index from that
                    // scan.
                    foreach (XmlArtikelWerte Artikelparameter in GeladMaterials)
                    {
                        if (Artikelparameter.AktWert.StartsWith("Duropal Quadra-Profil") && Artikelparameter.Variable.Contains("ApAusführung"))
                        {
                            IndexDemMaterialGehoert = 39;
                            // A profile text containing 600mm sets the marker to 600; any other
                            // profile text sets 900.
                            if (Artikelparameter.AktWert.Contains("600mm"))
                            {
                                iCounter3 = 600;
                            }
                            else
                            {
                                iCounter3 = 900;
                            }
                        }
                        else if  (Artikelparameter.AktWert.StartsWith("PF-") && Artikelparameter.Variable == "Material" && Artikelparameter.Variable.Contains("Typ") == false && Artikelparameter.Variable.Contains("Stärke") == false && Artikelparameter.Variable.Contains("Dicke") == false)
                        {
                            // Same key format as the first scan. If a code is already listed under
                            // the same index, it is not added again and keeps its earlier entry,
                            // which has no marker.
                            string Key = Artikelparameter.AktWert + "-" + IndexDemMaterialGehoert.ToString();
                            if (IndexDemMaterialGehoert != 0 && !MaterialAuflistung.ContainsKey(Key))
                            {
                                MaterialAuflistung.Add(Key, new PlateEntry(Key, iCounter3));
                            }
                        }

                    }

                    // The dialog appears only when something was collected. Both dictionaries are
                    // passed to it, and the second pass later reads Material from the PlateEntry
                    // objects and Comment from the EdgeSelector objects held in these same
                    // dictionaries.
                    if (MaterialAuflistung.Count > 0 || KanteAuflistung.Count > 0)
                    {
                        DecorAssignmentForm test = new DecorAssignmentForm(MaterialAuflistung, KanteAuflistung);
                        // ShowDialog blocks until the form closes, so material registration and
                        // the second pass see the state it leaves behind.
                        test.ShowDialog();
                    }
                }

                // For files below 1.8, this replaces the back panel value that directly follows a
                // connector entry in the flat list. Type becomes 0 at a KorpusVerbinder entry and
                // grows by one for every other entry, so only the very next entry can meet Type 0.
                // That entry is changed only if its variable is RückwandMaterial and its value is
                // empty or the one listed text. Only this list changes, which feeds material
                // registration; articles get their own fix in the second pass.
                if (FileVersion < 1.8)
                {
                    int Type = -1;
                    foreach (XmlArtikelWerte Artikelparameter in GeladMaterials)
                    {
                        if (Artikelparameter.Variable == "KorpusVerbinder")
                        {
                            Type = 0;
                        }
                        else
                        {
                            if (Type == 0 && Artikelparameter.Variable == "RückwandMaterial")
                            {
                                if (Artikelparameter.AktWert == "" || Artikelparameter.AktWert == "U18003MP-KRISTALLBLAU")
                                {
                                    Artikelparameter.AktWert = "KS-WEISS-MP";
                                    // The scan stops at the first replacement, so later connector
                                    // entries in the file are not handled here.
                                    break;
                                }
                            }
                            Type++;
                        }
                    }

                }

                #region MaterialVersionsÜberführung

                // One parser instance is reused for every value. When ParseArticleValue returns
                // true, Kind, Value, Group and Dimension are read from it for that value; when it
                // returns false, the value is skipped.
                MaterialSpecification DaSindAlleMaterialienGelistet = new MaterialSpecification();

                foreach (XmlArtikelWerte item in GeladMaterials)
                {
                    if (DaSindAlleMaterialienGelistet.ParseArticleValue(item) == true)
                    {
                        // The three known kinds are all passed to AddMaterial in the same way.
                        // Undef and any other kind only show a message, once per affected value,
                        // and nothing is registered for them.
                        switch (DaSindAlleMaterialienGelistet.Kind)
                        {
                            case MaterialTypes.MaterialKind.undef:
                                MessageBox.Show("Fehler in ImportXmlProjekt bei der MaterialUmstellung, die MaterialArt ist undefiniert!");
                                break;
                            case MaterialTypes.MaterialKind.Platte:
                                MaterialConversionManager.AddMaterial(DaSindAlleMaterialienGelistet.Value, DaSindAlleMaterialienGelistet.Kind, DaSindAlleMaterialienGelistet.Group, DaSindAlleMaterialienGelistet.Dimension);
                                break;
                            case MaterialTypes.MaterialKind.Kante:
                                MaterialConversionManager.AddMaterial(DaSindAlleMaterialienGelistet.Value, DaSindAlleMaterialienGelistet.Kind, DaSindAlleMaterialienGelistet.Group, DaSindAlleMaterialienGelistet.Dimension);
                                break;
                            case MaterialTypes.MaterialKind.Arbeitsplatte:
                                MaterialConversionManager.AddMaterial(DaSindAlleMaterialienGelistet.Value, DaSindAlleMaterialienGelistet.Kind, DaSindAlleMaterialienGelistet.Group, DaSindAlleMaterialienGelistet.Dimension);
                                break;
                            default:
                                MessageBox.Show("Fehler in ImportXmlProjekt beim der MaterialUmstellung, die MaterialArt ist unbekannt!");
                                break;
                        }
                    }
                }

                // MaterialTypeForm appears only when registration produced entries. HasEntries is
                // checked again for each article in the second pass, where the conversions stored
                // in Entries replace material values.
                if (MaterialConversionManager.HasEntries == true)
                {
                    MaterialTypeForm Device = new MaterialTypeForm();
                    // Also modal; the second pass starts only after it closes.
                    Device.ShowDialog();
                }

                #endregion

                // Second pass: the file is read again from the start, and this time the project is
                // filled. t_Name collects, one per line, the descriptions of articles whose values
                // did not settle within the round limit.
                reader = XmlReader.Create(XmlDateiName);
                string t_Name = "";
                // Reset here so that a missing texture found in an earlier import does not trigger
                // the notice for this file.
                Texturen_Sondermaterial = true;

                while (reader.Read())
                {
                    if (reader.Depth == 0 && reader.NodeType == XmlNodeType.Element && reader.Name == "Projekt")
                    {
                        if (LadeOptionen.CheckFront)
                        {
                            // Kommission becomes the subtitle only when CheckFront is set. A
                            // missing attribute stores null.
                            string komm = reader.GetAttribute("Kommission");
                            GeKoProjekt.Subtitle = komm;
                        }

                        // Read again because this pass relies on the same field. For the same file
                        // it gives the same value as the first pass.
                        FileVersion = Convert.ToDouble(reader.GetAttribute("GekkoVersion"));

						// Compared with ProjectController.ScaleMargin. An older file only produces
						// a warning, while a newer file closes the reader and returns false before
						// any article is read. The subtitle, set just above, has already been
						// changed at that point.
						if (FileVersion < ProjectController.ScaleMargin) {
							MessageBox.Show("Die Datei wurde mit einer älteren Version von Gekko3D erstellt!\nBitte beachten Sie das sich durch die neue Version Änderungen ergeben können.", "Gekko3D - Neue Programmversion", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						if (FileVersion > ProjectController.ScaleMargin)
						{
							MessageBox.Show("Die Datei wurde mit einer neueren Version von Gekko3D erstellt und kann daher nicht geladen werden.\nBitte aktualisieren Sie Ihre Gekko3D Version.\n\nDie Datei kann nicht geöffnet werden!", "Gekko3D - Veraltete Programmversion", MessageBoxButtons.OK, MessageBoxIcon.Error);
							reader.Close();
							return false;
						}
                    }

                    // Reads the offer address into PrimaryPriceGroup until the reader rises above
                    // depth 2. Each matched child is consumed by ReadElementContentAsString, which
                    // leaves the reader on the node after the end tag, so the checks that follow
                    // look at that next node in the same iteration.
                    if (LadeOptionen.CheckBack == true && reader.Depth == 1 && reader.NodeType == XmlNodeType.Element && reader.Name == "Angebotsadresse")
                    {
                        while (reader.Read())
                        {
                            if (reader.Depth < 2)
                            {
                                break;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Anrede")
                            {
                                string Anrede = reader.ReadElementContentAsString();
                                // Each field is assigned only when its element is present. A
                                // missing element leaves the earlier value of the address
                                // unchanged; it is not cleared.
                                GeKoProjekt.PrimaryPriceGroup.Salutation = Anrede;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Titel")
                            {
                                string Titel = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.Title = Titel;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Vorname")
                            {
                                string Vorname = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.FirstName = Vorname;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Nachname")
                            {
                                string Nachname = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.LastName = Nachname;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firma")
                            {
                                string Firma = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.Company = Firma;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firmenzusatz")
                            {
                                string Firmenzusatz = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.CompanySuffix = Firmenzusatz;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Strasse")
                            {
                                string Strasse = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.Street = Strasse;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Hausnummer")
                            {
                                string Hausnummer = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.HouseNumber = Hausnummer;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "PLZ")
                            {
                                string PLZ = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.PostalCode = PLZ;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Ort")
                            {
                                string Ort = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.City = Ort;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Telefon")
                            {
                                string Telefon = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.Phone = Telefon;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Fax")
                            {
                                string Fax = reader.ReadElementContentAsString();
                                // Fax is stored in ExtraOne, and Email, below, in ExtraTwo. The
                                // delivery address uses the same mapping.
                                GeKoProjekt.PrimaryPriceGroup.ExtraOne = Fax;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Email")
                            {
                                string Email = reader.ReadElementContentAsString();
                                GeKoProjekt.PrimaryPriceGroup.ExtraTwo = Email;
                            }
                        }
                    }

                    // The delivery block reads both values with ReadInnerXml, so the text must
                    // match the case labels exactly. Surrounding whitespace or different letter
                    // case falls into the default branch.
                    if (LadeOptionen.CheckBottom == true && reader.Depth == 1 && reader.NodeType == XmlNodeType.Element && reader.Name == "LieferBedingung_AngebotsAdresseGleichLieferAdresse")
                    {
                        while (reader.Read())
                        {
                            if (reader.Depth < 2)
                            {
                                break;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Lieferbedingung")
                            {
                                string LieferbedingungText = reader.ReadInnerXml();
                                switch (LieferbedingungText)
                                {
                                    case "Spedition":
                                        GeKoProjekt.DeliveryTerms = Lieferbedingung.Spedition;
                                        break;
                                    // Pickup replaces SecondaryPriceGroup with a new empty
                                    // Address, which drops any delivery address already set. The
                                    // delivery address block is read only while the terms are
                                    // Spedition.
                                    case "Abholung":
                                        GeKoProjekt.DeliveryTerms = Lieferbedingung.Abholung;
                                        GeKoProjekt.SecondaryPriceGroup = new Address();
                                        break;
                                    default:
                                        // Unknown terms leave DeliveryTerms as it was and ask the
                                        // user to set it by hand.
                                        MessageBox.Show("Die Lieferbedingung: " + LieferbedingungText + " ist unbekannt und kann nicht ausgewertet werden\n Bitte Manuel setzen");
                                        break;
                                }
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "AngebotsAdresseGleichLieferAdresse")
                            {
                                string Gleicht = reader.ReadInnerXml();
                                switch (Gleicht)
                                {
                                    // Only the exact texts True and False change IsLocked.
                                    // Anything else, lowercase included, leaves it unchanged and
                                    // shows a message.
                                    case "True":
                                        GeKoProjekt.IsLocked = true;
                                        break;
                                    case "False":
                                        GeKoProjekt.IsLocked = false;
                                        break;
                                    default:
                                        MessageBox.Show("Die Angabe: " + Gleicht + " ist für den Typ: AngebotsAdresseGleichLieferAdresse nicht bekannt\n bite Manuel angeben");
                                        break;
                                }
                            }
                        }
                    }

                    // The delivery address is applied only when CheckSide is set and DeliveryTerms
                    // is Spedition at the moment this element is reached. The delivery terms
                    // element must therefore come before it in the file. If CheckBottom is off,
                    // the project's previous terms decide.
                    if (LadeOptionen.CheckSide == true && GeKoProjekt.DeliveryTerms == Lieferbedingung.Spedition && reader.Depth == 1 && reader.NodeType == XmlNodeType.Element && reader.Name == "Lieferadresse")
                    {
                        while (reader.Read())
                        {
                            if (reader.Depth < 2)
                            {
                                break;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Anrede")
                            {
                                string Anrede = reader.ReadElementContentAsString();
                                // Mirrors the offer address block but writes into
                                // SecondaryPriceGroup, which pickup may have just replaced with a
                                // new empty Address.
                                GeKoProjekt.SecondaryPriceGroup.Salutation = Anrede;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Titel")
                            {
                                string Titel = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.Title = Titel;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Vorname")
                            {
                                string Vorname = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.FirstName = Vorname;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Nachname")
                            {
                                string Nachname = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.LastName = Nachname;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firma")
                            {
                                string Firma = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.Company = Firma;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firmenzusatz")
                            {
                                string Firmenzusatz = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.CompanySuffix = Firmenzusatz;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Strasse")
                            {
                                string Strasse = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.Street = Strasse;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Hausnummer")
                            {
                                string Hausnummer = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.HouseNumber = Hausnummer;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "PLZ")
                            {
                                string PLZ = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.PostalCode = PLZ;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Ort")
                            {
                                string Ort = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.City = Ort;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Telefon")
                            {
                                string Telefon = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.Phone = Telefon;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Fax")
                            {
                                string Fax = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.ExtraOne = Fax;
                            }
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Email")
                            {
                                string Email = reader.ReadElementContentAsString();
                                GeKoProjekt.SecondaryPriceGroup.ExtraTwo = Email;
                            }
                        }
                    }

                    // Special material elements only update entries already present in
                    // SpecialBoardMaterial.PanelRegistry, looked up by Name. An unknown name is
                    // reported and skipped; this code never registers a new material.
                    if (LadeOptionen.CheckTop == true && reader.Depth == 1 && reader.NodeType == XmlNodeType.Element && reader.Name == "Sondermaterial")
                    {
                        String NameSondermaterial = reader.GetAttribute("Name");
                        String BezeichnungSondermaterial = reader.GetAttribute("Bezeichnung");
                        // The numeric attributes go through Convert.ToSingle with the current
                        // culture. A missing attribute gives 0. Text that is not a number throws,
                        // and since this block is outside the per-article try, the outer catch
                        // ends the whole import with false.
                        Single LaengeSondermaterial = Convert.ToSingle(reader.GetAttribute("Laenge"));
                        Single BreiteSondermaterial = Convert.ToSingle(reader.GetAttribute("Breite"));
                        Single Dicke08Sondermaterial = Convert.ToSingle(reader.GetAttribute("Dicke08"));
                        Single Dicke16Sondermaterial = Convert.ToSingle(reader.GetAttribute("Dicke16"));
                        Single Dicke19Sondermaterial = Convert.ToSingle(reader.GetAttribute("Dicke19"));
                        Single Dicke30Sondermaterial = Convert.ToSingle(reader.GetAttribute("Dicke30"));
                        Single Dicke40Sondermaterial = Convert.ToSingle(reader.GetAttribute("Dicke40"));
                        // Convert.ToBoolean accepts True or False in any letter case and gives
                        // false for a missing attribute; any other text throws.
                        bool MaserungSondermaterial = Convert.ToBoolean(reader.GetAttribute("Maserung"));
                        Single KantenstaerkeSondermaterial = Convert.ToSingle(reader.GetAttribute("Kantenstaerke"));
                        String TexturSondermaterial = reader.GetAttribute("Textur");
                        String FreitextSondermaterial = reader.GetAttribute("Freitext");
                        // Only Freitext is turned into an empty string when missing. Name,
                        // Bezeichnung and Textur are passed on as null.
                        if (FreitextSondermaterial == null)
                        {
                            FreitextSondermaterial = "";
                        }

                        // A texture code that is not in MaterialCodes clears the flag for the
                        // whole import, even when the material's name is then not found in the
                        // registry.
                        if (SpecialBoardMaterial.MaterialCodes.Contains(TexturSondermaterial) == false)
                        {
                            Texturen_Sondermaterial = false;
                        }

                        if (SpecialBoardMaterial.PanelRegistry.ContainsKey(NameSondermaterial))
                        {
                            SpecialBoardMaterial MyOwnMaterial = SpecialBoardMaterial.PanelRegistry[NameSondermaterial];
                            MyOwnMaterial.Reconfigure(NameSondermaterial, BezeichnungSondermaterial, LaengeSondermaterial, BreiteSondermaterial, Dicke08Sondermaterial, Dicke16Sondermaterial, Dicke19Sondermaterial, Dicke30Sondermaterial, Dicke40Sondermaterial, MaserungSondermaterial, KantenstaerkeSondermaterial, TexturSondermaterial, FreitextSondermaterial);
                        }
                        else
                        {
                            MessageBox.Show("Das Sondermaterial " + NameSondermaterial + " konnte nicht in der Auflistung SondermaterialImProjekt gefunden werden!\nKann Sondermaterial nich aus der *.gko-Datei laden!", "Import XML Projekt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }

                    // Each article has its own try, so a failure is reported with the article's
                    // details and the outer loop simply carries on. The remaining child nodes of a
                    // failed article are at depth 2 or deeper, and the depth 1 checks ignore them.
                    if (reader.Depth == 1 && reader.NodeType == XmlNodeType.Element &&
                                  reader.Name == "Artikel")
                    {
                        // make new Artikel
                        IPlacementItem MyArtikel = null;
                        // Name selects the type for CabinetFactory. Anzahl is parsed into Level,
                        // where a missing value gives 0 and text that is not a number throws into
                        // this article's catch before the article joins any list. Bezeichnung is
                        // the starting description.
                        string artikelNo = reader.GetAttribute("Name");
                        string anZahl = reader.GetAttribute("Anzahl");
                        string artikelbez = reader.GetAttribute("Bezeichnung");
                        // Buffers only this article's values. The element branch at the end of the
                        // read loop fills it, and everything is migrated at once when the reader
                        // leaves the article.
                        List<XmlArtikelWerte> artikelWerte = new List<XmlArtikelWerte>();

                        try
                        {
                            // A null result means no cabinet could be built for that name. A
                            // message is shown, and the article's child elements are then met by
                            // the outer loop, where none of the depth 1 checks match them.
                            MyArtikel = CabinetFactory.CreateCabinet(artikelNo);
                            if (MyArtikel != null)
                            {
                                MyArtikel.Level = Convert.ToInt32(anZahl);
                                MyArtikel.Description = artikelbez;
                                // ArticleTemplate instances go to ExcludedArticles and all other
                                // types to Articles. The unique-name search checks only the list
                                // the article will join.
                                if (MyArtikel.GetType() == typeof(ArticleTemplate))
                                {
									// Looks for a free description. The first try uses the
									// description as it is; later tries append _2, _3 and so on,
									// and a clash clears the candidate to empty, which repeats the
									// loop. For example, if A and A_2 exist, the tries give A,
									// then A_2, then A_3. An empty description also repeats the
									// loop, so it becomes _2.
									string TestArtikelName = MyArtikel.Description;
									int Counter = 0;
									do {
										Counter++;
										if (Counter > 1) {
											TestArtikelName = MyArtikel.Description + "_" + Counter.ToString();
										}
										foreach (IPlacementItem item in GeKoProjekt.ExcludedArticles) {
											if (item.Description == TestArtikelName) {
												TestArtikelName = "";
											}
										}
									} while (TestArtikelName == "");
                                    MyArtikel.Description = TestArtikelName;

                                    // The article joins the project before its values are read, so
                                    // an exception while reading or migrating leaves a partly
                                    // configured article in the list.
                                    GeKoProjekt.ExcludedArticles.Add(MyArtikel);
                                }
                                else
                                {
									// Same search as above, checked against Articles.
									string TestArtikelName = MyArtikel.Description;
									int Counter = 0;
									do {
										Counter++;
										if (Counter > 1) {
											TestArtikelName = MyArtikel.Description + "_" + Counter.ToString();
										}
										foreach (IPlacementItem item in GeKoProjekt.Articles) {
											if (item.Description == TestArtikelName) {
												TestArtikelName = "";
											}
										}
									} while (TestArtikelName == "");
                                    // The final description is the one attached to every buffered
                                    // value and used in the unplaced-value keys and the warning
                                    // text.
                                    MyArtikel.Description = TestArtikelName;

                                    GeKoProjekt.Articles.Add(MyArtikel);
                                }

                                // Reads the article's children. Every element becomes a buffered
                                // value, and when the reader rises above depth 2 the buffer is
                                // migrated and applied and the loop ends.
                                while (reader.Read())
                                {
                                    // Depth below 2 marks the end of this article's children, the
                                    // first point at which all of its values are known. The
                                    // migrations below run only here, one after another in
                                    // ascending version order, so an old file passes through every
                                    // step newer than its version, each step working on the
                                    // previous step's output.
                                    if (reader.Depth < 2)
                                    {
                                        // Below 1.1, one old value of variables ending in SkTyp is
                                        // replaced by a newer value, and an explanatory note is
                                        // stored in the article's Attributes. After the import,
                                        // the info box lists that note for the article.
                                        if (FileVersion < 1.1)
                                        {
                                            string FestgestellterAktWert = "";
                                            string FestgestellteVariable = "";
                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                FestgestellterAktWert = item.AktWert;
                                                FestgestellteVariable = item.Variable;

                                                if (FestgestellteVariable.EndsWith("SkTyp") && FestgestellterAktWert == "TANDEMBOX plus RAL 9006")
                                                {
                                                    item.AktWert = "TANDEMBOX antaro RAL 9006";

                                                    // The key TDB_Plus stops the note from being added
                                                    // twice when several drawer entries of the same
                                                    // article match.
                                                    if (!MyArtikel.Attributes.ContainsKey("TDB_Plus"))
                                                    {
                                                        MyArtikel.Attributes.Add("TDB_Plus", "TANDEMBOX plus ist nicht mehr lieferbar, Schubkasten wurde auf TANDEMBOX antaro geändert!");
                                                    }
                                                }

                                            }

                                            // For AWD articles, every material or edge value that
                                            // is not ArticleTemplate.Separator sets its matching
                                            // type pulldown on the article to a default type class
                                            // and validates it. This writes to the article's
                                            // controls, not to the buffer, so the helper later
                                            // compares buffered values against controls that
                                            // already have the new type.
                                            if (MyArtikel.Code == "AWD")
                                            {
                                                foreach (XmlArtikelWerte item in artikelWerte)
                                                {
                                                    FestgestellterAktWert = item.AktWert;
                                                    FestgestellteVariable = item.Variable;

                                                    // The body material and its four edge variables all
                                                    // drive the single KorpusMaterialTyp pulldown. Each
                                                    // block below pairs other material variables with
                                                    // their own type pulldown in the same way.
                                                    if ((FestgestellteVariable == "KorpusMaterial" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "KorpusBekantungVorne" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "KorpusBekantungHinten" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "KorpusBekantungOben" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "KorpusBekantungUnten" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "KorpusMaterialTyp")
                                                            {
                                                                // Default2 entries are cast to PulldownControl.
                                                                // CurrentValue and the visible ValueBox text are set
                                                                // to the same value before Validate, the same order
                                                                // the helper uses.
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }

                                                    if ((FestgestellteVariable == "MaterialBlendeLinks" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "MaterialTypBlendeLinks")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }

                                                    if ((FestgestellteVariable == "MaterialBlendeRechts" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "MaterialTypBlendeRechts")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "MaterialBlendeOben" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "MaterialTypBlendeOben")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "MaterialSockel" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "MaterialTypSockel")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }

                                                    if (FestgestellteVariable == "RückwandMaterial" && FestgestellterAktWert != ArticleTemplate.Separator)
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "RückwandMaterialTyp")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                // The plain back panel uses the 08 default class,
                                                                // while the _19er variant below uses the 19 one.
                                                                // Each block picks the default class that matches
                                                                // its variable's suffix, so a new block must follow
                                                                // that pairing.
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus08er.item_DekorSpanPlatte08er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }

                                                    if (FestgestellteVariable == "RückwandMaterial_19er" && FestgestellterAktWert != ArticleTemplate.Separator)
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "RückwandMaterialTyp_19er")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }

                                                    if ((FestgestellteVariable == "FachteilerMaterial_19er" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "FachteilerBekantung_19erVorne" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "FachteilerMaterialTyp_19er")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "FachteilerMaterial_30er" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "FachteilerBekantung_30erVorne" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "FachteilerMaterialTyp_30er")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus30er.item_DekorSpanPlatte30er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "FrontMaterial" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "FrontBekantung" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "FrontMaterialTyp")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                // Front values take their default from a separate
                                                                // class, MatTyp_Front19er, not from the body
                                                                // classes.
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Front19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "BaugruppenMaterial" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "BaugruppenBekantung_Oben" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "BaugruppenBekantung_Untenn" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "BaugruppenBekantung_Seitlich" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "BaugruppenBekantung_Stoßkanten" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "BaugruppenMaterialTyp")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }

                                                    if ((FestgestellteVariable == "ZuschnittMaterial_8er" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "ZuschnittMaterialTyp_8er")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus08er.item_DekorSpanPlatte08er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "ZuschnittMaterial_16er" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_16erVorne" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_16erHinten" && FestgestellterAktWert != ArticleTemplate.Separator) ||  (FestgestellteVariable == "ZuschnittBekantung_16erLinks" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_16erRechts" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "ZuschnittMaterialTyp_16er")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus16er.item_DekorSpanPlatte16er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "ZuschnittMaterial_19er" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_19erVorne" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_19erHinten" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_19erLinks" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_19erRechts" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "ZuschnittMaterialTyp_19er")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "ZuschnittMaterial_30er" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_30erVorne" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_30erHinten" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_30erLinks" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_30erRechts" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "ZuschnittMaterialTyp_30er")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus30er.item_DekorSpanPlatte30er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                    if ((FestgestellteVariable == "ZuschnittMaterial_40er" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_40erVorne" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_40erHinten" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_40erLinks" && FestgestellterAktWert != ArticleTemplate.Separator) || (FestgestellteVariable == "ZuschnittBekantung_40erRechts" && FestgestellterAktWert != ArticleTemplate.Separator))
                                                    {
                                                        foreach (IValueEntry iPara in MyArtikel.Values)
                                                        {
                                                            if (iPara.Kind == FieldKind.Default2 && iPara.Text == "ZuschnittMaterialTyp_40er")
                                                            {
                                                                PulldownControl x = (PulldownControl)iPara;
                                                                x.CurrentValue = MaterialDefaults.MatTyp_Korpus40er.item_DekorSpanPlatte40er;
                                                                x.ValueBox.Text = x.CurrentValue;
                                                                x.Validate();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Exactly version 1.1: a variable ending in
                                        // RückwandMaterialTyp whose value contains 19 mm gets a
                                        // 19er suffix, for example PRückwandMaterialTyp becomes
                                        // PRückwandMaterialTyp19er. The fields are copied to
                                        // locals and written back, but only Variable can actually
                                        // change.
                                        if (FileVersion == 1.1)
                                        {
                                            string FestgestellterAktWert = "";
                                            string FestgestellterMinWert = "";
                                            string FestgestellterMaxWert = "";
                                            string FestgestellteVariable = "";
                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                FestgestellterAktWert = item.AktWert;
                                                FestgestellterMinWert = item.MinWert;
                                                FestgestellterMaxWert = item.MaxWert;
                                                FestgestellteVariable = item.Variable;

                                                if (FestgestellteVariable.EndsWith("RückwandMaterialTyp"))
                                                {
                                                    if (FestgestellterAktWert.Contains("19 mm"))
                                                    {
                                                        FestgestellteVariable = FestgestellteVariable.Replace("RückwandMaterialTyp", "RückwandMaterialTyp19er");
                                                    }
                                                }
                                                item.AktWert = FestgestellterAktWert;
                                                item.MinWert = FestgestellterMinWert;
                                                item.MaxWert = FestgestellterMaxWert;
                                                item.Variable = FestgestellteVariable;
                                            }
                                        }

                                        // Below 1.2: compartment width and height lists become
                                        // colon-joined strings, the two door zone forms are
                                        // restructured, and a series of value renames follows.
                                        // FacheinteilungsListe gathers variables to drop near the
                                        // end of this block.
                                        if (FileVersion < 1.2)
                                        {
                                            List<XmlArtikelWerte> Rückführungsliste = new List<XmlArtikelWerte>();
                                            List<string> FacheinteilungsListe = new List<string>();

                                            string FestgestellterAktWert = "";
                                            string FestgestellteVariable = "";

                                            foreach (XmlArtikelWerte item in artikelWerte)		// geht die komplette Artikelliste nach Fachrückführungen durch
                                            {
                                                FestgestellterAktWert = item.AktWert;
                                                FestgestellteVariable = item.Variable;

                                                // For each count entry, the width entries F1 to F5
                                                // with the same prefix are joined with colons in
                                                // list order and written into the count entry, which
                                                // is renamed to prefix plus LtMittelSeiten with
                                                // empty limits. For example, widths 300, 450 and 300
                                                // give 300:450:300. The count itself is still
                                                // parsed, so a non-integer count throws into the
                                                // article's catch.
                                                if (FestgestellteVariable.EndsWith("AnzahlMittelSeiten"))
                                                {
                                                    int IndexDerRückführung = System.Convert.ToInt32(FestgestellterAktWert);

                                                    string Fachgruppenbildung = FestgestellteVariable.Replace("AnzahlMittelSeiten", "");		//Beispiel: aus KorpusAufteilung_FachAnzahlMittelSeiten wird KorpusAufteilung_Fach

                                                    List<Single> Fachbreitenauflistung = new List<Single>();

                                                    XmlArtikelWerte Bezugstang = item;		//Bezugszeiger, dessen Werte dann einfach geändert werden

                                                    foreach (XmlArtikelWerte item2 in artikelWerte)
                                                    {
                                                        // Only F1 to F5 match exactly; a sixth width entry
                                                        // would be neither joined nor queued for removal.
                                                        if (item2.Variable == Fachgruppenbildung + "FachBreiteF1" || item2.Variable == Fachgruppenbildung + "FachBreiteF2" || item2.Variable == Fachgruppenbildung + "FachBreiteF3" || item2.Variable == Fachgruppenbildung + "FachBreiteF4" || item2.Variable == Fachgruppenbildung + "FachBreiteF5")
                                                        {
                                                            Fachbreitenauflistung.Add(Convert.ToSingle(item2.AktWert));
                                                            Rückführungsliste.Add(item2);				// jeder einzelne Wert muss zur späteren Löschung hinzugefügt werden
                                                        }
                                                    }

                                                    string Fachbreitenzusammenstellung = "";
                                                    int Zählervar2 = 0;
                                                    // String concatenation formats each float with the
                                                    // current culture, so a width of 12.5 can appear as
                                                    // 12,5 in the joined text.
                                                    foreach (float Nummerwert in Fachbreitenauflistung)
                                                    {
                                                        Single WeissgraduNummerischWert = Nummerwert;
                                                        Zählervar2 = Zählervar2 + 1;
                                                        if (Zählervar2 < Fachbreitenauflistung.Count)
                                                        {
                                                            Fachbreitenzusammenstellung = Fachbreitenzusammenstellung + WeissgraduNummerischWert + ":";
                                                        }
                                                        else
                                                        {
                                                            Fachbreitenzusammenstellung = Fachbreitenzusammenstellung + WeissgraduNummerischWert;
                                                        }
                                                    }

                                                    Fachbreitenauflistung.Clear();

                                                    // Bezugstang refers to the entry being iterated.
                                                    // Changing its fields inside the foreach is allowed
                                                    // because the list itself does not change, which is
                                                    // also why removals wait for Rückführungsliste.
                                                    Bezugstang.Variable = Fachgruppenbildung + "LtMittelSeiten";
                                                    Bezugstang.AktWert = Fachbreitenzusammenstellung;
                                                    Bezugstang.MinWert = "";
                                                    Bezugstang.MaxWert = "";
                                                }
                                            }

                                            foreach (XmlArtikelWerte item in artikelWerte)		// geht die komplette Artikelliste nach Fachrückführungen durch
                                            {
                                                FestgestellterAktWert = item.AktWert;
                                                FestgestellteVariable = item.Variable;


                                                // Same joining for heights, except the list is
                                                // reversed first, so F1 ends up last. For example,
                                                // F1 = 200 and F2 = 300 give 300:200.
                                                if (FestgestellteVariable.EndsWith("AnzahlMittelBöden"))
                                                {
                                                    int IndexDerRückführung = System.Convert.ToInt32(FestgestellterAktWert);

                                                    string Fachgruppenbildung = FestgestellteVariable.Replace("AnzahlMittelBöden", "");

                                                    List<Single> FachHöhenauflistung = new List<Single>();

                                                    XmlArtikelWerte Bezugstang = item;

                                                    foreach (XmlArtikelWerte item2 in artikelWerte)
                                                    {
                                                        if (item2.Variable == Fachgruppenbildung + "FachHöheF1" || item2.Variable == Fachgruppenbildung + "FachHöheF2" || item2.Variable == Fachgruppenbildung + "FachHöheF3" || item2.Variable == Fachgruppenbildung + "FachHöheF4" || item2.Variable == Fachgruppenbildung + "FachHöheF5")
                                                        {
                                                            FachHöhenauflistung.Add(Convert.ToSingle(item2.AktWert));
                                                            Rückführungsliste.Add(item2);				// jeder einzelne Wert muss zur späteren Löschung hinzugefügt werden
                                                        }
                                                    }

                                                    string Fachhöhenzusammenstellung = "";
                                                    int Zählervar2 = 0;
                                                    FachHöhenauflistung.Reverse();
                                                    foreach (float Nummerwert in FachHöhenauflistung)
                                                    {
                                                        Single WeissgraduNummerischWert = Nummerwert;
                                                        Zählervar2 = Zählervar2 + 1;
                                                        if (Zählervar2 < FachHöhenauflistung.Count)
                                                        {
                                                            Fachhöhenzusammenstellung = Fachhöhenzusammenstellung + WeissgraduNummerischWert + ":";
                                                        }
                                                        else
                                                        {
                                                            Fachhöhenzusammenstellung = Fachhöhenzusammenstellung + WeissgraduNummerischWert;
                                                        }
                                                    }
                                                    FachHöhenauflistung.Clear();

                                                    Bezugstang.Variable = Fachgruppenbildung + "LtMittelBöden";
                                                    Bezugstang.AktWert = Fachhöhenzusammenstellung;
                                                    Bezugstang.MinWert = "";
                                                    Bezugstang.MaxWert = "";
                                                }
                                            }

                                            // Removal happens after both scans, because removing
                                            // from artikelWerte inside a foreach over it would
                                            // throw. Contains covers an entry that was queued
                                            // twice.
                                            foreach (XmlArtikelWerte item in Rückführungsliste)
                                            {
                                                if (artikelWerte.Contains(item))
                                                {
                                                    artikelWerte.Remove(item);
                                                }
                                            }

                                            Rückführungsliste.Clear();

                                            // fachteiler + drehtür

                                            bool SucheArt1 = true;
                                            // Restructures each Fachteiler + Drehtür zone, one per
                                            // round. Every round rebuilds artikelWerte and repeats
                                            // while it found a match. Entries up to the match are
                                            // copied, and the match becomes Drehtür. A
                                            // FacheinrückungVorne entry is inserted once the
                                            // FachteilerTyp1 prefix is known. Divider entries are
                                            // held back under #Fach_1 names, door entries follow,
                                            // then an ArtikelZone Fachteiler entry, the held
                                            // dividers and the rest. A round with no match copies
                                            // everything unchanged and ends the loop.
                                            do
                                            {
                                                SucheArt1 = true;
                                                bool SucheArt3 = true;
                                                bool Merker1 = false;
                                                bool Merker2 = false;
                                                bool Merker3 = false;
                                                string Grunddestring = "";
                                                System.Collections.Generic.List<XmlArtikelWerte> ArtikelWertEntwurfQuelle = new System.Collections.Generic.List<XmlArtikelWerte>();
                                                System.Collections.Generic.List<XmlArtikelWerte> ArtikelWertEntwurfZiel = new System.Collections.Generic.List<XmlArtikelWerte>();
                                                XmlArtikelWerte RückführungerZeiger = null;

                                                foreach (XmlArtikelWerte item in artikelWerte)
                                                {
                                                    FestgestellteVariable = item.Variable;

                                                    if (SucheArt3 == true)
                                                    {
                                                        if (item.AktWert == "Fachteiler + Drehtür")
                                                        {
                                                            item.AktWert = "Drehtür";
                                                            SucheArt1 = false;
                                                            SucheArt3 = false;
                                                            Merker2 = true;
                                                            ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                        }
                                                        else
                                                        {
                                                            ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                        }
                                                    }

                                                    else
                                                    {
                                                        if (Merker2 == true)
                                                        {
                                                            if (Grunddestring == "")
                                                            {
                                                                if (FestgestellteVariable.EndsWith("FachteilerTyp1"))
                                                                {
                                                                    Grunddestring = FestgestellteVariable.Replace("FachteilerTyp1", "");
                                                                    // The new indent entry starts at 0 with limits 0 and
                                                                    // 999. The FachteilerRücksprungVorne123 entry, if
                                                                    // one appears, fills it in.
                                                                    RückführungerZeiger = new XmlArtikelWerte("0", "0", "999", Grunddestring + "FacheinrückungVorne");
                                                                    ArtikelWertEntwurfQuelle.Add(RückführungerZeiger);
                                                                }
                                                            }

                                                            // String.Replace throws on an empty search string.
                                                            // The entry right after the match must therefore end
                                                            // with FachteilerTyp1 and have a non-empty prefix;
                                                            // otherwise the article's catch reports the
                                                            // exception.
                                                            string KleinerGrundstring1 = FestgestellteVariable.Replace(Grunddestring, "");

                                                            if (KleinerGrundstring1 == "FachteilerTyp1" || KleinerGrundstring1 == "FachteilerTyp2" || KleinerGrundstring1 == "FachteilerTyp3" || KleinerGrundstring1 == "TeilerAnzahl1" || KleinerGrundstring1 == "TeilerAnzahl2" || KleinerGrundstring1 == "TeilerAnzahl3" || KleinerGrundstring1 == "FachteilerBodenDicke1" || KleinerGrundstring1 == "FachteilerBodenDicke2" || KleinerGrundstring1 == "FachteilerBodenDicke3" || KleinerGrundstring1 == "FachteilerMaterialTyp1_19er" || KleinerGrundstring1 == "FachteilerMaterialTyp2_19er" || KleinerGrundstring1 == "FachteilerMaterialTyp3_19er" || KleinerGrundstring1 == "FachteilerMaterial1_19er" || KleinerGrundstring1 == "FachteilerMaterial2_19er" || KleinerGrundstring1 == "FachteilerMaterial3_19er" || KleinerGrundstring1 == "FachteilerBekantung1_19er" || KleinerGrundstring1 == "FachteilerBekantung2_19er" || KleinerGrundstring1 == "FachteilerBekantung3_19er" || KleinerGrundstring1 == "FachteilerMaterial1Typ_30er" || KleinerGrundstring1 == "FachteilerMaterial2Typ_30er" || KleinerGrundstring1 == "FachteilerMaterial3Typ_30er" || KleinerGrundstring1 == "FachteilerMaterial1_30er" || KleinerGrundstring1 == "FachteilerMaterial2_30er" || KleinerGrundstring1 == "FachteilerMaterial3_30er" || KleinerGrundstring1 == "FachteilerBekantung1_30er" || KleinerGrundstring1 == "FachteilerBekantung2_30er" || KleinerGrundstring1 == "FachteilerBekantung3_30er" || KleinerGrundstring1 == "FachteilerRücksprungVorne123" || KleinerGrundstring1 == "FachteilerBodenträger1" || KleinerGrundstring1 == "FachteilerBodenträger2" || KleinerGrundstring1 == "FachteilerBodenträger3" || KleinerGrundstring1 == "FachteilerStangeUnterBoden1" || KleinerGrundstring1 == "FachteilerStangeUnterBoden2" || KleinerGrundstring1 == "FachteilerStangeUnterBoden3" || KleinerGrundstring1 == "FachteilerPositionDerStange1" || KleinerGrundstring1 == "FachteilerPositionDerStange2" || KleinerGrundstring1 == "FachteilerPositionDerStange3" || KleinerGrundstring1 == "FachteilerAbstStangeVonVkBoden1" || KleinerGrundstring1 == "FachteilerAbstStangeVonVkBoden2" || KleinerGrundstring1 == "FachteilerAbstStangeVonVkBoden3" || KleinerGrundstring1 == "FachteilerNurKleiderstange1" || KleinerGrundstring1 == "FachteilerNurKleiderstange2" || KleinerGrundstring1 == "FachteilerNurKleiderstange3" || KleinerGrundstring1 == "FachteilerWeitere2" || KleinerGrundstring1 == "FachteilerWeitere3")
                                                            {
                                                                // Moves the old minimum into the new indent entry
                                                                // and keeps only the excess in the old one. With
                                                                // AktWert 50 and MinWert 20, the indent gets 20 and
                                                                // the old entry becomes 30 with minimum 0. Equal
                                                                // values give 0 and 0. An AktWert below MinWert
                                                                // leaves the old entry unchanged, although the
                                                                // indent still takes the minimum.
                                                                if (KleinerGrundstring1 == "FachteilerRücksprungVorne123" && RückführungerZeiger != null)
                                                                {
                                                                    RückführungerZeiger.AktWert = item.MinWert;
                                                                    RückführungerZeiger.MinWert = item.MinWert;
                                                                    float u_BodenTiefeLimit = Convert.ToSingle(item.AktWert);
                                                                    float L_BodenTiefeLimit = Convert.ToSingle(item.MinWert);
                                                                    if (u_BodenTiefeLimit == L_BodenTiefeLimit)
                                                                    {
                                                                        item.MinWert = "0";
                                                                        item.AktWert = "0";
                                                                    }
                                                                    else
                                                                    {
                                                                        if (u_BodenTiefeLimit - L_BodenTiefeLimit >= 0)
                                                                        {
                                                                            item.MinWert = "0";
                                                                            item.AktWert = (u_BodenTiefeLimit - L_BodenTiefeLimit).ToString();
                                                                        }
                                                                    }
                                                                }
                                                                // Inserts #Fach_1 after the prefix. For example,
                                                                // prefix P turns PFachteilerTyp1 into
                                                                // P#Fach_1FachteilerTyp1. Replace changes every
                                                                // occurrence of the prefix in the name, not only the
                                                                // first.
                                                                item.Variable = item.Variable.Replace(Grunddestring, Grunddestring + "#Fach_1");
                                                                // Divider copies go to Ziel and are added after the
                                                                // door entries and the new zone marker, so in the
                                                                // rebuilt list they follow the ArtikelZone
                                                                // Fachteiler entry.
                                                                ArtikelWertEntwurfZiel.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                            }
                                                            else
                                                            {
                                                                // The first entry outside the divider list switches
                                                                // to the door phase, and the Merker3 check below
                                                                // handles that same entry in this iteration.
                                                                Merker2 = false;
                                                                Merker3 = true;
                                                            }

                                                        }
                                                        if (Merker3 == true)
                                                        {
                                                            string KleinerGrundstring3 = FestgestellteVariable.Replace(Grunddestring, "");
                                                            if (KleinerGrundstring3 == "Türanschlag" || KleinerGrundstring3 == "DrehtürAnschlagSeite" || KleinerGrundstring3 == "BreiteFesteBlende" || KleinerGrundstring3 == "BandBeschlag" || KleinerGrundstring3 == "TürAufschlagsBerechnung" || KleinerGrundstring3 == "TuerAuschlagLinksBandseite" || KleinerGrundstring3 == "TuerAuschlagRechtsBandseite" || KleinerGrundstring3 == "TürAufschlagLinks" || KleinerGrundstring3 == "TürAufschlagRechts" || KleinerGrundstring3 == "TürAufschlagOben" || KleinerGrundstring3 == "TürAufschlagUnten" || KleinerGrundstring3 == "DrehtürMaterialTyp" || KleinerGrundstring3 == "DrehtürMaterial" || KleinerGrundstring3 == "MaserRichtung" || KleinerGrundstring3 == "DrehtürBekantung" || KleinerGrundstring3 == "GriffAuswahl" || KleinerGrundstring3 == "GriffPosition" || KleinerGrundstring3 == "GriffAbstandX" || KleinerGrundstring3 == "GriffAbstandY" || KleinerGrundstring3 == "GriffAusrichtung" || KleinerGrundstring3 == "GriffBearbeitungEinfügen" || KleinerGrundstring3 == "DrehstangenSchloss" || KleinerGrundstring3 == "Drehknopf" || KleinerGrundstring3 == "Zylinder" || KleinerGrundstring3 == "BlindKnopf" || KleinerGrundstring3 == "Schlagleiste" || KleinerGrundstring3 == "SchlossPosition" || KleinerGrundstring3 == "SchlossAbstandInX")
                                                            {
                                                                ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                                // If the last entry of the list is still a door
                                                                // entry, the zone is closed here, because no later
                                                                // entry exists to reach the else branch.
                                                                if (artikelWerte[artikelWerte.Count - 1] == item)
                                                                {
                                                                    ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte("Fachteiler", "", "", Grunddestring + "ArtikelZone"));
                                                                    foreach (XmlArtikelWerte item2 in ArtikelWertEntwurfZiel)
                                                                    {
                                                                        ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item2.AktWert, item2.MinWert, item2.MaxWert, item2.Variable));

                                                                    }
                                                                    ArtikelWertEntwurfZiel.Clear();
                                                                    Merker3 = false;
                                                                    Merker2 = false;
                                                                    Merker1 = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // The first entry that is neither a divider nor a
                                                                // door entry closes the zone. The zone marker and
                                                                // held dividers are added, then the Merker1 check
                                                                // copies this entry and everything after it
                                                                // unchanged.
                                                                ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte("Fachteiler", "", "", Grunddestring + "ArtikelZone"));
                                                                foreach (XmlArtikelWerte item2 in ArtikelWertEntwurfZiel)
                                                                {
                                                                    ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item2.AktWert, item2.MinWert, item2.MaxWert, item2.Variable));
                                                                }
                                                                ArtikelWertEntwurfZiel.Clear();
                                                                Merker3 = false;
                                                                Merker2 = false;
                                                                Merker1 = true;
                                                            }

                                                        }
                                                        if (Merker1 == true)
                                                        {
                                                            ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                        }
                                                    }
                                                }


                                                // The old list is replaced by new copies made with
                                                // the four-argument constructor, so from the first
                                                // round on, every entry of this article has an empty
                                                // name and description.
                                                artikelWerte.Clear();
                                                foreach (XmlArtikelWerte item in ArtikelWertEntwurfQuelle)
                                                {
                                                    artikelWerte.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                }
                                                ArtikelWertEntwurfQuelle.Clear();

                                            } while (SucheArt1 == false);


                                            // nur drehtür

                                            bool SucheArt4 = true;
                                            // Same rebuilding for Nur Drehtür zones. The value
                                            // becomes Drehtür, a FacheinrückungVorne entry is
                                            // inserted once the Türanschlag prefix is found, the
                                            // door entries are copied, and an ArtikelZone entry
                                            // with value Leer closes the zone. This form renames
                                            // no entries.
                                            do
                                            {
                                                SucheArt4 = true;
                                                bool SucheArt5 = true;
                                                bool Merker4 = false;
                                                bool Merker5 = false;
                                                bool Merker6 = false;
                                                string Grunddestring = "";
                                                System.Collections.Generic.List<XmlArtikelWerte> ArtikelWertEntwurfQuelle = new System.Collections.Generic.List<XmlArtikelWerte>();
                                                XmlArtikelWerte RückführungerZeiger = null;

                                                foreach (XmlArtikelWerte item in artikelWerte)
                                                {
                                                    FestgestellteVariable = item.Variable;

                                                    if (SucheArt5 == true)
                                                    {
                                                        if (item.AktWert == "Nur Drehtür")
                                                        {
                                                            item.AktWert = "Drehtür";
                                                            SucheArt4 = false;
                                                            SucheArt5 = false;
                                                            Merker5 = true;
                                                            ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                        }
                                                        else
                                                        {
                                                            ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                        }
                                                    }

                                                    else
                                                    {
                                                        if (Merker5 == true)
                                                        {
                                                            if (Grunddestring == "")
                                                            {
                                                                if (FestgestellteVariable.EndsWith("Türanschlag"))
                                                                {
                                                                    Grunddestring = FestgestellteVariable.Replace("Türanschlag", "");
                                                                    // Merker6 records whether the door stop value is
                                                                    // Einliegend, which adds 19 to the indent set at the
                                                                    // lock entry.
                                                                    Merker6 = (item.AktWert == "Einliegend") ? true : false;
                                                                    RückführungerZeiger = new XmlArtikelWerte("0", "0", "999", Grunddestring + "FacheinrückungVorne");
                                                                    ArtikelWertEntwurfQuelle.Add(RückführungerZeiger);
                                                                }
                                                            }

                                                            // Same precondition as the first form: the entry
                                                            // right after the match must end with Türanschlag
                                                            // and have a non-empty prefix, because Replace with
                                                            // an empty search string throws.
                                                            string KleinerGrundstring1 = FestgestellteVariable.Replace(Grunddestring, "");
                                                            if (KleinerGrundstring1 == "Türanschlag" || KleinerGrundstring1 == "DrehtürAnschlagSeite" || KleinerGrundstring1 == "BreiteFesteBlende" || KleinerGrundstring1 == "BandBeschlag" || KleinerGrundstring1 == "TürAufschlagsBerechnung" || KleinerGrundstring1 == "TuerAuschlagLinksBandseite" || KleinerGrundstring1 == "TuerAuschlagRechtsBandseite" || KleinerGrundstring1 == "TürAufschlagLinks" || KleinerGrundstring1 == "TürAufschlagRechts" || KleinerGrundstring1 == "TürAufschlagOben" || KleinerGrundstring1 == "TürAufschlagUnten" || KleinerGrundstring1 == "DrehtürMaterialTyp" || KleinerGrundstring1 == "DrehtürMaterial" || KleinerGrundstring1 == "MaserRichtung" || KleinerGrundstring1 == "DrehtürBekantung" || KleinerGrundstring1 == "GriffAuswahl" || KleinerGrundstring1 == "GriffPosition" || KleinerGrundstring1 == "GriffAbstandX" || KleinerGrundstring1 == "GriffAbstandY" || KleinerGrundstring1 == "GriffAusrichtung" || KleinerGrundstring1 == "GriffBearbeitungEinfügen" || KleinerGrundstring1 == "DrehstangenSchloss" || KleinerGrundstring1 == "Drehknopf" || KleinerGrundstring1 == "Zylinder" || KleinerGrundstring1 == "BlindKnopf" || KleinerGrundstring1 == "Schlagleiste" || KleinerGrundstring1 == "SchlossPosition" || KleinerGrundstring1 == "SchlossAbstandInX")
                                                            {
                                                                ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                                // The lock type sets the new indent's value and
                                                                // minimum. With Einliegend, Kastenschloss gives 19 +
                                                                // 9 = 28. Without it, Drehstangenschloss gives 0 +
                                                                // 18 = 18, and ohne gives just the base. Any other
                                                                // lock text leaves the indent at 0.
                                                                if (KleinerGrundstring1 == "DrehstangenSchloss")
                                                                {
                                                                    float FachteilerEinrückung = (Merker6 == true) ? 19f : 0f;
                                                                    if (item.AktWert == "ohne")
                                                                    {
                                                                        RückführungerZeiger.AktWert = FachteilerEinrückung.ToString();
                                                                        RückführungerZeiger.MinWert = FachteilerEinrückung.ToString();
                                                                    }
                                                                    if (item.AktWert == "Kastenschloss")
                                                                    {
                                                                        RückführungerZeiger.AktWert = (FachteilerEinrückung + 9).ToString();
                                                                        RückführungerZeiger.MinWert = (FachteilerEinrückung + 9).ToString();
                                                                    }
                                                                    if (item.AktWert == "Drehstangenschloss")
                                                                    {
                                                                        RückführungerZeiger.AktWert = (FachteilerEinrückung + 18).ToString();
                                                                        RückführungerZeiger.MinWert = (FachteilerEinrückung + 18).ToString();
                                                                    }
                                                                }
                                                                if (artikelWerte[artikelWerte.Count - 1] == item)
                                                                {
                                                                    ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte("Leer", "", "", Grunddestring + "ArtikelZone"));
                                                                    Merker5 = false;
                                                                    Merker6 = false;
                                                                    Merker4 = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte("Leer", "", "", Grunddestring + "ArtikelZone"));
                                                                Merker5 = false;
                                                                Merker6 = false;
                                                                Merker4 = true;

                                                            }

                                                        }
                                                        if (Merker4 == true)
                                                        {
                                                            ArtikelWertEntwurfQuelle.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                        }
                                                    }
                                                }


                                                artikelWerte.Clear();
                                                foreach (XmlArtikelWerte item in ArtikelWertEntwurfQuelle)
                                                {
                                                    artikelWerte.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                }
                                                ArtikelWertEntwurfQuelle.Clear();

                                            } while (SucheArt4 == false);



                                            //"Ks. Span silber mit BLUMOTION" ersetzen wir durch "Dekorspanlade", bei weiss wird zusätzlich die Farbe der Dekorlade gesetzt
                                            List<string> Artikellisteneubeschreibungsliste = null;

                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                if (item.AktWert == "Ks. Span silber mit BLUMOTION")
                                                {
                                                    item.AktWert = "Dekorspanlade";
                                                }
                                                // For each white variant, the variable name with
                                                // SkTyp replaced by FarbeDekorLade is remembered.
                                                // The colour entry is added after the loop, because
                                                // adding inside the foreach would throw.
                                                if (item.AktWert == "Ks. Span weiss mit BLUMOTION")
                                                {
                                                    item.AktWert = "Dekorspanlade";
                                                    if (Artikellisteneubeschreibungsliste == null)
                                                    {
                                                        Artikellisteneubeschreibungsliste = new List<string>();
                                                    }
                                                    Artikellisteneubeschreibungsliste.Add(item.Variable.Replace("SkTyp", "FarbeDekorLade"));
                                                }
                                                // Strips the colour suffix from one value. That
                                                // value is also the output of the below-1.1
                                                // replacement, so a file older than 1.1 passes
                                                // through both steps in turn.
                                                if (item.AktWert == "TANDEMBOX antaro RAL 9006")
                                                {
                                                    item.AktWert = "TANDEMBOX antaro";
                                                }
                                            }

                                            if (Artikellisteneubeschreibungsliste != null)
                                            {
                                                foreach (string item in Artikellisteneubeschreibungsliste)
                                                {
                                                    // Each added colour entry has empty limits and goes
                                                    // to the end of the list, not next to its drawer
                                                    // entry.
                                                    XmlArtikelWerte HinzufügenArtikelWert = new XmlArtikelWerte("weiss miniperl", "", "", item);
                                                    artikelWerte.Add(HinzufügenArtikelWert);
                                                }
                                            }

                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                // An SkTyp entry with the value Nur Blende queues
                                                // its MindestLuftHinterSK variable for removal. For
                                                // example, PSkTyp = Nur Blende queues
                                                // PMindestLuftHinterSK.
                                                if (item.Variable.EndsWith("SkTyp") && item.AktWert == "Nur Blende")
                                                {
                                                    string TestString = item.Variable.Replace("SkTyp", "");
                                                    FacheinteilungsListe.Add(TestString + "MindestLuftHinterSK");
                                                }
                                            }

                                            foreach (string iString in FacheinteilungsListe)
                                            {
                                                for (int i = 0; i < artikelWerte.Count; i++)
                                                {
                                                    if (artikelWerte[i].Variable == iString)
                                                    {
                                                        artikelWerte.Remove(artikelWerte[i]);
                                                    }
                                                }
                                            }
                                            FacheinteilungsListe.Clear();

                                            //Topfband 110°				->	Standard
                                            //Topfband 120 - 165°		->	Weitwinkel 165°
                                            //Topfband 110° Sensys		->	Mit Dämpfung Sensys

                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                // None of these replacements produces another one's
                                                // input, so the order of the three checks does not
                                                // matter. The 1.41 step renames some of these
                                                // outputs again.
                                                if (item.AktWert == "Topfband 110°")
                                                {
                                                    item.AktWert = "Standard";
                                                }
                                                if (item.AktWert == "Topfband 120 - 165°")
                                                {
                                                    item.AktWert = "Weitwinkel 165°";
                                                }
                                                if (item.AktWert == "Topfband 110° Sensys")
                                                {
                                                    item.AktWert = "Mit Dämpfung Sensys";
                                                }
                                            }

                                        }

                                        // Below 1.3, every variable ending in Rückwandbekantung is
                                        // split into four entries with the suffixes Links, Rechts,
                                        // Oben and Unten, all keeping the original value and
                                        // limits, and the original entry is dropped. For example,
                                        // PRückwandbekantung = K gives PRückwandbekantungLinks
                                        // through PRückwandbekantungUnten, each with the value K.
                                        if (FileVersion < 1.3)
                                        {
                                            string FestgestellterAktWert1 = "";
                                            string FestgestellterMinWert1 = "";
                                            string FestgestellterMaxWert1 = "";
                                            string FestgestellteVariable1 = "";

                                            // The capacity is only a starting size; the list grows
                                            // if the splits add more than ten entries.
                                            List<XmlArtikelWerte> artikelWertInListe = new List<XmlArtikelWerte>(artikelWerte.Count + 10 );

                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                FestgestellterAktWert1 = item.AktWert;
                                                FestgestellterMinWert1 = item.MinWert;
                                                FestgestellterMaxWert1 = item.MaxWert;
                                                FestgestellteVariable1 = item.Variable;

                                                if (FestgestellteVariable1.EndsWith("Rückwandbekantung"))
                                                {
                                                    XmlArtikelWerte HinzufügenArtikelWert1 = new XmlArtikelWerte(FestgestellterAktWert1, FestgestellterMinWert1, FestgestellterMaxWert1, FestgestellteVariable1 + "Links");
                                                    artikelWertInListe.Add(HinzufügenArtikelWert1);

                                                    XmlArtikelWerte HinzufügenArtikelWert2 = new XmlArtikelWerte(FestgestellterAktWert1, FestgestellterMinWert1, FestgestellterMaxWert1, FestgestellteVariable1 + "Rechts");
                                                    artikelWertInListe.Add(HinzufügenArtikelWert2);

                                                    XmlArtikelWerte HinzufügenArtikelWert3 = new XmlArtikelWerte(FestgestellterAktWert1, FestgestellterMinWert1, FestgestellterMaxWert1, FestgestellteVariable1 + "Oben");
                                                    artikelWertInListe.Add(HinzufügenArtikelWert3);

                                                    XmlArtikelWerte HinzufügenArtikelWert4 = new XmlArtikelWerte(FestgestellterAktWert1, FestgestellterMinWert1, FestgestellterMaxWert1, FestgestellteVariable1 + "Unten");
                                                    artikelWertInListe.Add(HinzufügenArtikelWert4);
                                                }
                                                else
                                                {
                                                    artikelWertInListe.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                                }
                                            }

                                            // The entries are copied back through the
                                            // four-argument constructor, so these entries also
                                            // have an empty article name and description.
                                            artikelWerte.Clear();
                                            foreach (XmlArtikelWerte item in artikelWertInListe)
                                            {
                                                artikelWerte.Add(new XmlArtikelWerte(item.AktWert, item.MinWert, item.MaxWert, item.Variable));
                                            }
                                            artikelWertInListe.Clear();
                                        }

                                        // Below 1.41: divider type values get a trailing
                                        // underscore, fitting values of BandBeschlag and related
                                        // variables are renamed, and three P2oÖffSys_Typ values
                                        // are merged into one.
                                        if (FileVersion < 1.41)
                                        {
                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                if (item.Variable.EndsWith("FachteilerTyp1") || item.Variable.EndsWith("FachteilerTyp2") || item.Variable.EndsWith("FachteilerTyp3"))
                                                {
                                                    if (item.AktWert == "Einlegeböden")
                                                    {
                                                        item.AktWert = "Einlegeböden_";
                                                    }
                                                    if (item.AktWert == "Kleiderstange")
                                                    {
                                                        item.AktWert = "Kleiderstange_";
                                                    }
                                                }
                                                // Outputs of the below-1.2 renames are renamed again
                                                // here for these variables. A file below 1.2
                                                // therefore ends with the 1.41 names, for example
                                                // Standard first, then the 110° text.
                                                if (item.Variable.EndsWith("BandBeschlag") || item.Variable.EndsWith("FrontTopfband_PWS"))
                                                {
                                                    if (item.AktWert == "Standard")
                                                    {
                                                        item.AktWert = "Ohne Dämpfung Intermat 110°";
                                                    }
                                                    if (item.AktWert == "Mit Dämpfung Sensys")
                                                    {
                                                        item.AktWert = "Mit Dämpfung Sensys 110°";
                                                    }
                                                    if (item.AktWert == "Weitwinkel 165°")
                                                    {
                                                        item.AktWert = "Mit Dämpfung Sensys Null-Einsprung 165°";
                                                    }
                                                    if (item.AktWert == "Grifflos Push to open")
                                                    {
                                                        item.AktWert = "Grifflos Push to open 110°";
                                                    }
                                                }
                                                if (item.Variable.EndsWith("BandBeschlagALU") || item.Variable.EndsWith("FrontTopfband_ALU"))
                                                {
                                                    if (item.AktWert == "Mit Dämpfung Sensys")
                                                    {
                                                        item.AktWert = "Mit Dämpfung Sensys 110°";
                                                    }
                                                    if (item.AktWert == "Grifflos Push to open")
                                                    {
                                                        item.AktWert = "Grifflos Push to open 110°";
                                                    }
                                                }
                                                if (item.Variable.EndsWith("P2oÖffSys_Typ"))
                                                {
                                                    // Magnet, Magnet XL Linear and Pin all become the
                                                    // same single value.
                                                    if (item.AktWert == "Magnet" || item.AktWert == "Magnet XL Linear" || item.AktWert == "Pin")
                                                    {
                                                        item.AktWert = "Pin Strong Langhub lichtgrau";
                                                    }
                                                }
                                            }

                                        }

                                        // Below 1.5, this applies the first pass's choices to the
                                        // article. The same index rules build each code's key; a
                                        // PlateEntry found by that key supplies Material, and an
                                        // EdgeSelector found by the bare code supplies Comment.
                                        // Codes with no entry, and codes met while the index is 0,
                                        // stay as they were.
                                        if (FileVersion < 1.5)
                                        {
                                            // Starts at 0 for each article, whereas in the first
                                            // pass the index carried over from earlier values in
                                            // the whole file's flat list.
                                            int IndexDemMaterialGehoert = 0;

                                            foreach (XmlArtikelWerte Artikelparameter in artikelWerte)
                                            {
                                                if (Artikelparameter.AktWert.StartsWith("Pfleiderer Dekorspanplatte") && Artikelparameter.Variable.Contains("Material") && Artikelparameter.Variable.Contains("Typ"))
                                                {
                                                    IndexDemMaterialGehoert = 0;
                                                    if (Artikelparameter.AktWert.Contains("19"))
                                                    {
                                                        IndexDemMaterialGehoert = 19;
                                                    }
                                                    else if (Artikelparameter.AktWert.Contains("10"))
                                                    {
                                                        IndexDemMaterialGehoert = 10;
                                                    }
                                                    else if (Artikelparameter.AktWert.Contains("16"))
                                                    {
                                                        IndexDemMaterialGehoert = 16;
                                                    }
                                                    else if (Artikelparameter.AktWert.Contains("25"))
                                                    {
                                                        IndexDemMaterialGehoert = 25;
                                                    }
                                                    else if (Artikelparameter.AktWert.Contains("38"))
                                                    {
                                                        IndexDemMaterialGehoert = 38;
                                                    }
                                                }
                                                else if (Artikelparameter.AktWert.StartsWith("PF-") && Artikelparameter.Variable.Contains("Material") && Artikelparameter.Variable.Contains("Typ") == false && Artikelparameter.Variable.Contains("Stärke") == false && Artikelparameter.Variable.Contains("Dicke") == false && Artikelparameter.AktWert.Contains("AP600") == false && Artikelparameter.AktWert.Contains("AP900") == false)
                                                {
                                                    string Key = Artikelparameter.AktWert + "-" + IndexDemMaterialGehoert.ToString();
                                                    if (IndexDemMaterialGehoert != 0 && MaterialAuflistung.ContainsKey(Key) == true)
                                                    {
                                                        PlateEntry MyOwnPlatte = MaterialAuflistung[Key];

                                                        Artikelparameter.AktWert = MyOwnPlatte.Material;
                                                    }

                                                }
                                                else if (Artikelparameter.AktWert.StartsWith("PF-"))
                                                {
                                                    if (Artikelparameter.Variable.Contains("Bekantung") || Artikelparameter.Variable.StartsWith("Kante"))
                                                    {
                                                        string Key = Artikelparameter.AktWert;
                                                        if (IndexDemMaterialGehoert != 0 && KanteAuflistung.ContainsKey(Key) == true)
                                                        {
                                                            EdgeSelector MyOwnKante = KanteAuflistung[Key];

                                                            Artikelparameter.AktWert = MyOwnKante.Comment;
                                                        }
                                                    }
                                                }
                                            }
                                            // As in the first pass's second scan, the index
                                            // carries over from the loop above. Profile values set
                                            // it to 39, and Material codes are looked up with the
                                            // current index.
                                            foreach (XmlArtikelWerte Artikelparameter in artikelWerte)
                                            {
                                                if (Artikelparameter.AktWert.StartsWith("Duropal Quadra-Profil") && Artikelparameter.Variable.Contains("ApAusführung"))
                                                {
                                                    IndexDemMaterialGehoert = 39;
                                                }
                                                else if (Artikelparameter.AktWert.StartsWith("PF-") && Artikelparameter.Variable == "Material" && Artikelparameter.Variable.Contains("Typ") == false && Artikelparameter.Variable.Contains("Stärke") == false && Artikelparameter.Variable.Contains("Dicke") == false)
                                                {
                                                    string Key = Artikelparameter.AktWert + "-" + IndexDemMaterialGehoert.ToString();
                                                    if (IndexDemMaterialGehoert != 0 && MaterialAuflistung.ContainsKey(Key) == true)
                                                    {
                                                        PlateEntry MyOwnPlatte = MaterialAuflistung[Key];

                                                        Artikelparameter.AktWert = MyOwnPlatte.Material;
                                                    }
                                                }

                                            }

                                        }

                                        // Below 1.7 and only for DSHINTEN: one connector value
                                        // moves to its own variable, and Korpusaufteilung
                                        // variables longer than the bare 16-character name are
                                        // moved under #Fach_1. For example, KorpusaufteilungX
                                        // becomes Korpusaufteilung#Fach_1X, while the bare name
                                        // stays unchanged.
                                        if (FileVersion < 1.7)
                                        {
                                            if (MyArtikel.Code == "DSHINTEN")
                                            {
                                                foreach (XmlArtikelWerte item in artikelWerte)
                                                {
                                                    if (item.Variable == "KorpusVerbinder" && item.AktWert == "Dübel und Rastex15")
                                                    {
                                                        item.Variable = "KorpusVerbinderRückwand";
                                                        item.AktWert = "Dübel und Rastex15_gedreht";
                                                    }

                                                    if (item.Variable.Length > 16 && item.Variable.StartsWith("Korpusaufteilung"))
                                                    {
                                                        item.Variable = item.Variable.Replace("Korpusaufteilung", "Korpusaufteilung#Fach_1");
                                                    }
                                                }
                                            }
                                        }


                                        #region MaterialVersionsÜberführung

                                        // Runs only when the first pass registered conversions.
                                        // Each material value whose parsed Value is in Entries is
                                        // rewritten with GetCode for its parsed dimension, unless
                                        // the board check below finds a value set for that
                                        // dimension, in which case the file's value is kept.
                                        if (MaterialConversionManager.HasEntries == true)
                                        {
                                            MaterialSpecification DaSolltenAlleMaterialienGelistetSein = new MaterialSpecification();
                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                if (DaSolltenAlleMaterialienGelistetSein.ParseArticleValue(item) == true)
                                                {
                                                    if (DaSolltenAlleMaterialienGelistetSein.Kind == MaterialTypes.MaterialKind.undef)
                                                    {
                                                        MessageBox.Show("Fehler in ImportXmlProjekt beim der MaterialUmstellung, die MaterialArt ist undefiniert!");
                                                    }
                                                    else if (DaSolltenAlleMaterialienGelistetSein.Kind == MaterialTypes.MaterialKind.Platte)
                                                    {
                                                        if (MaterialConversionManager.Entries.ContainsKey(DaSolltenAlleMaterialienGelistetSein.Value))
                                                        {
                                                            // Plates look up their board with false as the
                                                            // second argument. If the board's Heading is the
                                                            // listed default code, the value is always
                                                            // converted; otherwise the per-dimension check
                                                            // decides.
                                                            ReportLayout AktuallPlattenMaterial = BoardCatalog.GetBoard(DaSolltenAlleMaterialienGelistetSein.Value, false);
                                                            bool MaterialZahlenAusDB = true;
                                                            if (AktuallPlattenMaterial.Heading != "KS-WEISS-MP")
                                                            {
                                                                // A new ReportLayout serves as the reference for
                                                                // unset fields. Each flag is true when the board's
                                                                // field differs from that default. The dimension
                                                                // picks one flag: D10 Header, D15 Body, D20 Sidebar,
                                                                // D30 Summary, D40 Notes. A true flag keeps the
                                                                // file's value, and any other dimension always
                                                                // converts.
                                                                ReportLayout Hilfswert2 = new ReportLayout();
                                                                bool MatSt1 = !object.Equals(AktuallPlattenMaterial.Header, Hilfswert2.Header);
                                                                bool MatSt2 = !object.Equals(AktuallPlattenMaterial.Body, Hilfswert2.Body);
                                                                bool MatSt3 = !object.Equals(AktuallPlattenMaterial.Sidebar, Hilfswert2.Sidebar);
                                                                bool MatSt4 = !object.Equals(AktuallPlattenMaterial.Summary, Hilfswert2.Summary);
                                                                bool MatSt5 = !object.Equals(AktuallPlattenMaterial.Notes, Hilfswert2.Notes);

                                                                if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D10)
                                                                {
                                                                    if (MatSt1 == true)
                                                                    {
                                                                        MaterialZahlenAusDB = false;
                                                                    }
                                                                }
                                                                else if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D15)
                                                                {
                                                                    if (MatSt2 == true)
                                                                    {
                                                                        MaterialZahlenAusDB = false;
                                                                    }
                                                                }
                                                                else if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D20)
                                                                {
                                                                    if (MatSt3 == true)
                                                                    {
                                                                        MaterialZahlenAusDB = false;
                                                                    }
                                                                }
                                                                else if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D30)
                                                                {
                                                                    if (MatSt4 == true)
                                                                    {
                                                                        MaterialZahlenAusDB = false;
                                                                    }
                                                                }
                                                                else if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D40)
                                                                {
                                                                    if (MatSt5 == true)
                                                                    {
                                                                        MaterialZahlenAusDB = false;
                                                                    }
                                                                }
                                                            }
                                                            // The conversion's code for the same parsed
                                                            // dimension replaces the value in the buffer; the
                                                            // article's controls are set later by the helper.
                                                            if (MaterialZahlenAusDB == true)
                                                            {
                                                                MaterialConversion SuchenDeinMaterial = MaterialConversionManager.Entries[DaSolltenAlleMaterialienGelistetSein.Value];
                                                                item.AktWert = SuchenDeinMaterial.GetCode(DaSolltenAlleMaterialienGelistetSein.Dimension);
                                                            }
                                                        }
                                                    }
                                                    else if (DaSolltenAlleMaterialienGelistetSein.Kind == MaterialTypes.MaterialKind.Kante)
                                                    {
                                                        if (MaterialConversionManager.Entries.ContainsKey(DaSolltenAlleMaterialienGelistetSein.Value))
                                                        {
                                                            // Edges use the same field-per-dimension check, but
                                                            // with the one-argument GetBoard call and without
                                                            // the Heading exception.
                                                            ReportLayout AktuallKanteMaterial = BoardCatalog.GetBoard(DaSolltenAlleMaterialienGelistetSein.Value);
                                                            bool MaterialZahlenAusDBKante = true;
                                                            ReportLayout HilfswertK = new ReportLayout();
                                                            bool MatStK1 = !object.Equals(AktuallKanteMaterial.Header, HilfswertK.Header);
                                                            bool MatStK2 = !object.Equals(AktuallKanteMaterial.Body, HilfswertK.Body);
                                                            bool MatStK3 = !object.Equals(AktuallKanteMaterial.Sidebar, HilfswertK.Sidebar);
                                                            bool MatStK4 = !object.Equals(AktuallKanteMaterial.Summary, HilfswertK.Summary);
                                                            bool MatStK5 = !object.Equals(AktuallKanteMaterial.Notes, HilfswertK.Notes);

                                                            if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D10)
                                                            {
                                                                if (MatStK1 == true)
                                                                {
                                                                    MaterialZahlenAusDBKante = false;
                                                                }
                                                            }
                                                            else if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D15)
                                                            {
                                                                if (MatStK2 == true)
                                                                {
                                                                    MaterialZahlenAusDBKante = false;
                                                                }
                                                            }
                                                            else if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D20)
                                                            {
                                                                if (MatStK3 == true)
                                                                {
                                                                    MaterialZahlenAusDBKante = false;
                                                                }
                                                            }
                                                            else if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D30)
                                                            {
                                                                if (MatStK4 == true)
                                                                {
                                                                    MaterialZahlenAusDBKante = false;
                                                                }
                                                            }
                                                            else if (DaSolltenAlleMaterialienGelistetSein.Dimension == MaterialTypes.MaterialThickness.D40)
                                                            {
                                                                if (MatStK5 == true)
                                                                {
                                                                    MaterialZahlenAusDBKante = false;
                                                                }
                                                            }
                                                            if (MaterialZahlenAusDBKante == true)
                                                            {
                                                                MaterialConversion SuchenDeinMaterialKante = MaterialConversionManager.Entries[DaSolltenAlleMaterialienGelistetSein.Value];
                                                                item.AktWert = SuchenDeinMaterialKante.GetCode(DaSolltenAlleMaterialienGelistetSein.Dimension);
                                                            }
                                                        }
                                                    }
                                                    else if (DaSolltenAlleMaterialienGelistetSein.Kind == MaterialTypes.MaterialKind.Arbeitsplatte)
                                                    {
                                                        // This kind is converted whenever its value is in
                                                        // Entries, with no board check.
                                                        if (MaterialConversionManager.Entries.ContainsKey(DaSolltenAlleMaterialienGelistetSein.Value))
                                                        {
                                                            MaterialConversion ArbeitsplatteSuchenDeinMaterial = MaterialConversionManager.Entries[DaSolltenAlleMaterialienGelistetSein.Value];
                                                            item.AktWert = ArbeitsplatteSuchenDeinMaterial.GetCode(DaSolltenAlleMaterialienGelistetSein.Dimension);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Fehler in ImportXmlProjekt beim der MaterialUmstellung, die MaterialArt ist unbekannt!");
                                                    }
                                                }
                                            }
                                        }

                                        #endregion

                                        // Below 1.8: for one article number, GriffFreiraum values
                                        // are snapped and two variables are removed. Then, for all
                                        // articles, automatic overlay values are renamed and flap
                                        // zones are remapped, and GKTS back panel values are
                                        // replaced.
                                        if (FileVersion < 1.8)
                                        {
                                            if (artikelNo == "TOPLINEXL")
                                            {
                                                string FestgestellterAktWert = "";
                                                string FestgestellteVariable = "";
                                                for (int i = 0; i < artikelWerte.Count; i++)
                                                {
                                                    XmlArtikelWerte item = artikelWerte[i];
                                                    FestgestellterAktWert = item.AktWert;
                                                    FestgestellteVariable = item.Variable;
                                                    if (FestgestellteVariable.EndsWith("GriffFreiraum"))
                                                    {
                                                        // Values above 34 become 68, values from 0 to 34
                                                        // inclusive become 34, and negative values become 0.
                                                        // For example, 40 gives 68, 0 gives 34 and -5 gives
                                                        // 0. The limits are set to 0 and 68 in every case.
                                                        float GriffFreiraum = Convert.ToSingle(FestgestellterAktWert);
                                                        if (GriffFreiraum > 34f)
                                                        {
                                                            FestgestellterAktWert = "68";
                                                        }
                                                        else if (GriffFreiraum >= 0f)
                                                        {
                                                            FestgestellterAktWert = "34";
                                                        }
                                                        else
                                                        {
                                                            FestgestellterAktWert = "0";
                                                        }
                                                        item.AktWert = FestgestellterAktWert;
                                                        item.MinWert = "0";
                                                        item.MaxWert = "68";
                                                    }
                                                    if (FestgestellteVariable == "Synchronisierung" || FestgestellteVariable == "Profilset")
                                                    {
                                                        // Removing at i and then stepping i back keeps the
                                                        // loop from skipping the entry that moves into
                                                        // position i.
                                                        artikelWerte.RemoveAt(i);
                                                        i--;
                                                    }
                                                }
                                            }

                                            foreach (XmlArtikelWerte item in artikelWerte)
                                            {
                                                if (item.Variable.EndsWith("TürAufschlagsBerechnung") && item.AktWert == "automatisch 8/16mm")
                                                {
                                                    item.AktWert = "automatisch 8/16/3mm";
                                                }
                                            }

                                            for (int i = 0; i < artikelWerte.Count; i++)
                                            {
                                                XmlArtikelWerte item = artikelWerte[i];
                                                // For each ArtikelZone entry with the value Klappe,
                                                // walks forward to the next ArtikelZone. Along the
                                                // way it picks up KlappenBewegung, TopfbandPosition
                                                // and HochklappBeschlag and renames overlay
                                                // variables based on what has been seen so far. An
                                                // overlay entry that comes before the movement value
                                                // is therefore not renamed by the three movement
                                                // rules.
                                                if (item.Variable.Contains("ArtikelZone") && item.AktWert == "Klappe")
                                                {
                                                    bool WeiterSuchen = true;
                                                    string KlappenBewegung = "";
                                                    string HochklappBeschlag = "";
                                                    string TopfbandPosition = "";
                                                    i++;
                                                    do
                                                    {
                                                        item = artikelWerte[i];
                                                        if (item.Variable.EndsWith("KlappenBewegung"))
                                                        {
                                                            KlappenBewegung = item.AktWert;
                                                        }
                                                        if (item.Variable.EndsWith("TopfbandPosition"))
                                                        {
                                                            // Any TopfbandPosition other than Oben, including an
                                                            // empty one, counts as Unten.
                                                            if (item.AktWert == "Oben")
                                                            {
                                                                TopfbandPosition = "Oben";
                                                            }
                                                            else
                                                            {
                                                                TopfbandPosition = "Unten";
                                                            }
                                                        }
                                                        if (item.Variable.EndsWith("HochklappBeschlag"))
                                                        {
                                                            HochklappBeschlag = item.AktWert;
                                                        }
                                                        if (item.Variable.EndsWith("KlappenAufschlagsBerechnung") && item.AktWert == "automatisch 8/16mm")
                                                        {
                                                            item.AktWert = "automatisch 8/16/3mm";
                                                        }

                                                        // Three groups set the new names for the left
                                                        // band-side overlay and the bottom overlay.
                                                        // Lift-type movements and a flap without fittings
                                                        // give ObenNB and UntenNB. Cup hinges at the bottom
                                                        // give ObenNB and UntenPD. The fold fitting, the
                                                        // third lift value and cup hinges at the top give
                                                        // ObenPD and UntenNB. For example, Hochlift-Beschlag
                                                        // turns PTuerAuschlagLinksBandseite into
                                                        // PKlappenAufschlagObenNB.
                                                        if ((KlappenBewegung == "Hochklapp-Beschlag" && (HochklappBeschlag == "Lift 75 Grad" || HochklappBeschlag == "Lift 90 Grad")) || KlappenBewegung == "Hochlift-Beschlag" || KlappenBewegung == "Hochschwenk-Beschlag" || KlappenBewegung == "Nur Klappe ohne Beschlag")
                                                        {
                                                            if (item.Variable.EndsWith("TuerAuschlagLinksBandseite"))
                                                            {
                                                                item.Variable = item.Variable.Replace("TuerAuschlagLinksBandseite", "KlappenAufschlagObenNB");
                                                            }
                                                            if (item.Variable.EndsWith("TürAufschlagUnten"))
                                                            {
                                                                item.Variable = item.Variable.Replace("TürAufschlagUnten", "KlappenAufschlagUntenNB");
                                                            }
                                                        }
                                                        else if (KlappenBewegung == "Nur Klappe mit Topfbändern" && TopfbandPosition == "Unten")
                                                        {
                                                            if (item.Variable.EndsWith("TuerAuschlagLinksBandseite"))
                                                            {
                                                                item.Variable = item.Variable.Replace("TuerAuschlagLinksBandseite", "KlappenAufschlagObenNB");
                                                            }
                                                            if (item.Variable.EndsWith("TürAufschlagUnten"))
                                                            {
                                                                item.Variable = item.Variable.Replace("TürAufschlagUnten", "KlappenAufschlagUntenPD");
                                                            }
                                                        }
                                                        else if (KlappenBewegung == "Hochfalt-Beschlag" || (KlappenBewegung == "Hochklapp-Beschlag" && HochklappBeschlag == "Lift Advanced HK") || (KlappenBewegung == "Nur Klappe mit Topfbändern" && TopfbandPosition == "Oben"))
                                                        {
                                                            if (item.Variable.EndsWith("TuerAuschlagLinksBandseite"))
                                                            {
                                                                item.Variable = item.Variable.Replace("TuerAuschlagLinksBandseite", "KlappenAufschlagObenPD");
                                                            }
                                                            if (item.Variable.EndsWith("TürAufschlagUnten"))
                                                            {
                                                                item.Variable = item.Variable.Replace("TürAufschlagUnten", "KlappenAufschlagUntenNB");
                                                            }
                                                        }

                                                        // The left and right overlays are renamed for every
                                                        // flap, whatever the movement type.
                                                        if (item.Variable.EndsWith("TürAufschlagLinks"))
                                                        {
                                                            item.Variable = item.Variable.Replace("TürAufschlagLinks", "KlappenAufschlagLinks");
                                                        }
                                                        if (item.Variable.EndsWith("TürAufschlagRechts"))
                                                        {
                                                            item.Variable = item.Variable.Replace("TürAufschlagRechts", "KlappenAufschlagRechts");
                                                        }
                                                        // At the next zone marker, i steps back so that the
                                                        // outer loop's increment lands on that marker and
                                                        // checks it as a possible new flap zone.
                                                        if (item.Variable.Contains("ArtikelZone"))
                                                        {
                                                            i--;
                                                            break;
                                                        }
                                                        i++;
                                                        WeiterSuchen = i < artikelWerte.Count;
                                                    } while (WeiterSuchen);
                                                }
                                            }

                                            // GKTS gets the same back panel replacement the first
                                            // pass applied to the flat list. Here it covers every
                                            // RückwandMaterial entry of the article, not only the
                                            // one right after a connector.
                                            if (artikelNo == "GKTS")
                                            {
                                                for (int i = 0; i < artikelWerte.Count; i++)
                                                {
                                                    XmlArtikelWerte item = artikelWerte[i];
                                                    if (item.Variable == "RückwandMaterial")
                                                    {
                                                        if (item.AktWert == "" || item.AktWert == "U18003MP-KRISTALLBLAU")
                                                        {
                                                            item.AktWert = "KS-WEISS-MP";
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Below 1.9 and for the listed article codes, top panel
                                        // allowances become recesses with the opposite sign.
                                        // BlendeObenTyp has to come before the entries it affects;
                                        // entries before it are left alone.
                                        if (FileVersion < 1.9)
                                        {
                                            if (MyArtikel.Code == "XBW" || MyArtikel.Code == "GKTL" || MyArtikel.Code == "GKTS" || MyArtikel.Code == "DSHINTEN" || MyArtikel.Code == "TOPLINEXL" || MyArtikel.Code == "KBW" || MyArtikel.Code == "REKORPUS" || MyArtikel.Code == "SBW" || MyArtikel.Code == "EBW")
                                            {
                                                string BlendeObenTyp = "";
                                                for (int i = 0; i < artikelWerte.Count; i++)
                                                {
                                                    XmlArtikelWerte item = artikelWerte[i];
                                                    if (item.Variable == "BlendeObenTyp")
                                                    {
                                                        BlendeObenTyp = item.AktWert;
                                                    }
                                                    else if (BlendeObenTyp != "")
                                                    {
                                                        // With Deckenanschluss, the left and right
                                                        // allowances are renamed and their sign is flipped
                                                        // in place: 5 becomes -5, and -5 becomes 5.
                                                        if (BlendeObenTyp == "Deckenanschluss")
                                                        {
                                                            if (item.Variable == "BlendeObenAufmassLinks")
                                                            {
                                                                item.Variable = "BlendeObenRücksprungLinks";
                                                                if (item.AktWert.StartsWith("-"))
                                                                {
                                                                    item.AktWert = item.AktWert.Replace("-", "");
                                                                }
                                                                else
                                                                {
                                                                    item.AktWert = "-" + item.AktWert;
                                                                }
                                                            }
                                                            if (item.Variable == "BlendeObenAufmassRechts")
                                                            {
                                                                item.Variable = "BlendeObenRücksprungRechts";
                                                                if (item.AktWert.StartsWith("-"))
                                                                {
                                                                    item.AktWert = item.AktWert.Replace("-", "");
                                                                }
                                                                else
                                                                {
                                                                    item.AktWert = "-" + item.AktWert;
                                                                }
                                                            }
                                                        }
                                                        else if (BlendeObenTyp != "Deckplatte")
                                                        {
                                                            // Any type other than Deckenanschluss and Deckplatte
                                                            // skips the remaining checks for this entry.
                                                            continue;
                                                        }
                                                        // The allowance entry stays, and a new recess entry
                                                        // follows it, with a minus sign in front and limits
                                                        // of -9999 and 9999. For example,
                                                        // BlendeObenAufmassHinten 10 adds
                                                        // BlendeObenRücksprungHinten -10. With
                                                        // Deckenanschluss, only the rear allowance gets
                                                        // here, because left and right were already renamed
                                                        // above.
                                                        if (item.Variable == "BlendeObenAufmassHinten")
                                                        {
                                                            artikelWerte.Insert(i + 1, new XmlArtikelWerte("-" + item.AktWert, "-9999", "9999", "BlendeObenRücksprungHinten"));
                                                        }
                                                        if (item.Variable == "BlendeObenAufmassLinks")
                                                        {
                                                            artikelWerte.Insert(i + 1, new XmlArtikelWerte("-" + item.AktWert, "-9999", "9999", "BlendeObenRücksprungLinks"));
                                                        }
                                                        if (item.Variable == "BlendeObenAufmassRechts")
                                                        {
                                                            artikelWerte.Insert(i + 1, new XmlArtikelWerte("-" + item.AktWert, "-9999", "9999", "BlendeObenRücksprungRechts"));
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Applies the buffered values until a round changes
                                        // nothing. The helper returns false when it changed any
                                        // entry, Initialize recomputes the article, and the loop
                                        // repeats, because one change can affect other entries.
                                        // After the hundredth round the loop is ended by force,
                                        // and the article's description is added to t_Name for the
                                        // warning.
                                        bool b_ChangesMade = true;
                                        int Versuche = 0;
                                        do
                                        {
                                            b_ChangesMade = SuchUndStell_Matchze_CompliantGeko2Winq(MyArtikel, artikelWerte, XmlDateiName);
                                            MyArtikel.Initialize();
                                            Versuche++;
                                            if (Versuche > 99)
                                            {
                                                // Setting the flag only ends the loop; the article
                                                // stays in the project with whatever values it has
                                                // reached.
                                                b_ChangesMade = true;
                                                t_Name = t_Name + "- " + MyArtikel.Description + "\n";
                                            }
                                        } while (b_ChangesMade == false);
                                        // Initialize and Finish run once more after the loop. The
                                        // break then leaves the read loop, and the outer Read
                                        // moves past the node that ended the article.
                                        MyArtikel.Initialize();
                                        MyArtikel.Finish();
                                        break;
                                    }

                                    // Every element below the article, at any depth, becomes a
                                    // buffered value tagged with the article's code and final
                                    // description. Attributes missing from the element stay null.
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string AktWert = reader.GetAttribute("AktWert");
                                        string MinWert = reader.GetAttribute("MinWert");
                                        string MaxWert = reader.GetAttribute("MaxWert");
                                        string Variable = reader.GetAttribute("Variable");
                                        artikelWerte.Add(new XmlProjectImporter.XmlArtikelWerte(AktWert, MinWert, MaxWert, Variable, MyArtikel.Code, MyArtikel.Description));
                                    }
                                }
                            }
                            else
                            {
                                // Reached when CabinetFactory returns null for the Name attribute.
                                MessageBox.Show("Kann Artikel nicht aufbauen");
                            }
                        }
                        catch (Exception serr)
                        {
                            // Builds an error text from the article type (or a null notice), the
                            // name and description attributes, and the exception's message, stack
                            // trace and source. The import then moves on to the next node.
                            string ArtikelInCopy = "";
                            if (MyArtikel != null)
                            {
                                ArtikelInCopy = ArtikelInCopy + "ArtikelTyp: " + MyArtikel.Code + "\n";
                            }
                            else
                            {
                                ArtikelInCopy = ArtikelInCopy + "Der Artikel ist null\n";
                            }
                            ArtikelInCopy = ArtikelInCopy + "XmlArtikelNr: " + artikelNo + "\n";
                            ArtikelInCopy = ArtikelInCopy + "XmlArtikelBezeichnung: " + artikelbez + "\n";

                            MessageBox.Show("Fehler beim einlesen eines Artikel aus der XmlDatei\n" + ArtikelInCopy + "\n" + serr.Message + "\n" + serr.StackTrace + "\n" + serr.Source);
                        }
                    }
                }

                // Shown once after the second pass when any special material named a texture that
                // is not in MaterialCodes.
                if (Texturen_Sondermaterial == false)
                {
                    MessageBox.Show("Beim Sondermaterial werden Texturen verwendet die in der aktuellen Gekko-Version nicht mehr verfügbar sind.\n\nDie betroffenen Bauteile werden jetzt in \"Rohspan\" angezeigt!\n\nDie Texturen können im \"START\"-Fenster unter dem Reiter \"EXTRAS\" angepasst werden.", "Texturen für Sondermaterial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The unknown-values warning appears only when at least one article hit the round
                // limit. Unplaced values collected for other articles are shown only together with
                // such an article.
                if (t_Name != "")
                {

                    // Lists at most five unplaced values, in the dictionary's enumeration order,
                    // and then a line with the rest. For example, eight values give (1) to (5)
                    // plus a note of 3 more. Exactly five values still add that line, with a count
                    // of 0.
                    string ZusätzlicheErklärung = "";
                    int MaxCounter = 5;
                    int Counter1 = 1;
                    foreach (string item2 in ArtikelBegriffeFehlerListe.Values)
                    {
                        ZusätzlicheErklärung = ZusätzlicheErklärung + "(" + Counter1.ToString() + ")" + item2 + "\n";
                        Counter1++;
                        if (Counter1 > MaxCounter)
                        {
                            ZusätzlicheErklärung = ZusätzlicheErklärung + "... und weitere " + (ArtikelBegriffeFehlerListe.Count - MaxCounter).ToString() + " Artikelwerte\n";
                            break;
                        }
                    }


                    string SolgeWillErst = "Gekko3D konnte nicht alle Werte folgender Artikel einlesen\n\n" + t_Name + "\nArtikelWerte\n\n" + ZusätzlicheErklärung + "\nUrsache könnte sein:\n- Der Artikel wurde mit einer älteren Version von Gekko3D erstellt.\n- Ein Material wurde verwendet das es nicht mehr gibt\n\nLösung:\nÜberprüfen Sie die betroffenen Artikel\nund speichern Sie das Projekt erneut ab";
                    MessageBox.Show(SolgeWillErst,"Gekko3D - Unbekannte Artikelwerte",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
                // Closes the second reader once the whole file has been read; the newer-version
                // return closes it separately.
                reader.Close();
            }
            catch (Exception ex)
            {
                // The outer catch ends the import with false. The shared plate and edge
                // dictionaries are not cleared on this path or on the other early returns.
                MessageBox.Show("Fehler beim einlesen der XmlDatei\n" + ex.Message + "\n" + ex.StackTrace);
                return false;
            }

            #region InfoText
            // After a successful read, articles whose Attributes hold notes are listed with the
            // file path and their description. In this file, the below-1.1 step is the one place
            // that adds such notes. The path is repeated for each listed article, and
            // ExcludedArticles is not scanned.
            string InfoVersionsErkennung = "";

            foreach (IPlacementItem item in GeKoProjekt.Articles)
            {
                if (item.Attributes.Count != 0)
                {
                    InfoVersionsErkennung = InfoVersionsErkennung + "\n[" + XmlDateiName + "]\n";
                    InfoVersionsErkennung = InfoVersionsErkennung + "\n[" + item.Description + "]\n";
                    foreach (string item2 in item.Attributes.Values)
                    {
                        InfoVersionsErkennung = InfoVersionsErkennung + item2 + "\n";
                    }

                }
            }
            if (InfoVersionsErkennung != "")
            {
                MessageBox.Show(InfoVersionsErkennung, "Gekko3D - Versionsanpassung!", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            #endregion
            // Cleared only here, so this file's choices from the dialog do not carry into the next
            // import that reaches this point.
            MaterialAuflistung.Clear();
            KanteAuflistung.Clear();

            return true;
        }
        /// <summary>
        /// Writes one article's buffered values into its value entries and returns true only if
        /// nothing had to change. Anzahl and Zusammengebaut are applied as article properties.
        /// Every other value goes to an entry whose Text equals its Variable, and numeric, colour
        /// and pulldown entries are updated when they differ. Values that fit no entry are recorded
        /// in ArtikelBegriffeFehlerListe.
        /// </summary>
        private static bool SuchUndStell_Matchze_CompliantGeko2Winq(IPlacementItem MyArtikel, List<XmlArtikelWerte> artikelWerte, string gkoDateiName) 
        {
            // Turns false at the first change and stays false for the rest of the call, which
            // tells the caller to initialize the article and call again.
            bool Richtig = true;
            foreach (XmlProjectImporter.XmlArtikelWerte item in artikelWerte)
            {
                if (item.Variable == "Anzahl")
                {
                    // Anzahl overrides the Level set from the element's Anzahl attribute when the
                    // article was created. Non-numeric text throws into the caller's per-article
                    // catch.
                    MyArtikel.Level = System.Convert.ToInt32(item.AktWert);
                }
                if (item.Variable == "Zusammengebaut")
                {
                    // Only ja and nein are accepted. Other text leaves IsActive unchanged and
                    // shows a message every round, and the caller may run up to a hundred rounds.
                    switch (item.AktWert)
                    {
                        case "ja":
                            MyArtikel.IsActive = true;
                            break;
                        case "nein":
                            MyArtikel.IsActive = false;
                            break;
                        default:
                            MessageBox.Show("unbekannter Wert für Zusammengebaut\n" + "Wert: " + item.AktWert);
                            break;
                    }
                }

                bool Found = false;
                foreach (IValueEntry MyValue in MyArtikel.Values)
                {
                    // Anzahl and Zusammengebaut count as found at the first entry seen, so they
                    // are never recorded as unknown as long as the article has at least one value
                    // entry.
                    if (item.Variable == "Anzahl")
                    {
                        Found = true;
                        break;
                    }
                    if (item.Variable == "Zusammengebaut")
                    {
                        Found = true;
                        break;
                    }
                        

                    // A matching Text counts only for the three kinds below. A matching entry of
                    // another kind leaves Found false, and the search goes on to later entries.
                    if(MyValue.Text == item.Variable)
                    {
                        if (MyValue.Kind == FieldKind.Numeric)
                        {
                            NumericInput MyValueNum = (NumericInput)MyValue;
                            // Min and max are also converted, so non-numeric text in any of the
                            // three throws into the per-article catch, while a missing attribute
                            // gives 0. Differences of up to 0.2 count as equal: 100.1 against 100
                            // changes nothing, while 100.3 calls SetValue and marks the round as
                            // changed.
                            float ValToAct = System.Convert.ToSingle(item.AktWert);
                            float ValToMin = System.Convert.ToSingle(item.MinWert);
                            float ValToMax = System.Convert.ToSingle(item.MaxWert);
                            if (Math.Abs(MyValueNum.Value - ValToAct) > 0.2f) {
                                Richtig = false;
                                MyValueNum.SetValue(ValToAct);
                            }
                            Found = true;                    
                            break;
                        }
                        if (MyValue.Kind == FieldKind.ColorCode)
                        {
                            PanelInputField ArtFarbtonNo = (PanelInputField)MyValue;
                            // Colour codes are compared on Text2 exactly. On a difference, both
                            // the input box and Text2 receive the file value before Validate.
                            if (ArtFarbtonNo.Text2 != item.AktWert)
                            {
                                Richtig = false;
                                ArtFarbtonNo.InputBox.Text = item.AktWert;
                                ArtFarbtonNo.Text2 = item.AktWert;
                                MyValue.Validate();
                            }
                            Found = true;
                            break;
                        }
                        if (MyValue.Kind == FieldKind.Default2)
                        {
                            PulldownControl Artdecor = (PulldownControl)MyValue;
                            // Pulldowns are compared on CurrentValue as text. The visible box and
                            // CurrentValue are both set before Validate, the same order used for
                            // the AWD type pulldowns.
                            if (Artdecor.CurrentValue != item.AktWert)
                            {
                                Richtig = false;
                                Artdecor.ValueBox.Text = item.AktWert;
                                Artdecor.CurrentValue = item.AktWert;
                                MyValue.Validate();
                            }
                            Found = true;
                            break;
                        }
                    }
				}


                // An unplaced value is recorded only while Richtig is still true, so values after
                // the first change in a round are skipped in that round. The final round without
                // changes records every unplaced value, and the key stores each combination once
                // across rounds.
                if (Found == false)
                {
                    if (Richtig == true)
                    {
                        string BezeichnungskastenName1 = MyArtikel.Description + "#" + item.Variable + "#" + item.AktWert;
                        string Nachricht1 = " Artikel: " + MyArtikel.Description + "\n   -Variable: " + item.Variable + "\n   -Wert: " + item.AktWert + "\n";
                        if (ArtikelBegriffeFehlerListe.ContainsKey(BezeichnungskastenName1) == false)
                        {
                            ArtikelBegriffeFehlerListe.Add(BezeichnungskastenName1, Nachricht1);
                        }
                    }
                }

            }

            return Richtig;
        }

    }
}
