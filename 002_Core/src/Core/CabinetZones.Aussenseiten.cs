/*
 * Builds the settings for the outer side panels of a zone, then computes the zone's values and
 * applies template selections, all in the constructor. The constructor sets the sizes and fills
 * the option strings. It then creates the controls in a fixed order: thickness, which sides,
 * material per thickness, connectors, edge banding per thickness, edge offsets and the nested zone
 * choice. Next it flags the eight offset inputs, and only then calls ArtikelWerteBerechnen and
 * ArticleTemplate.ApplySelections. There are three parallel material and edge sets, one per
 * thickness, each hung off its own material type pulldown through BoardPulldownControls helpers.
 */
using System.Collections.Generic;

namespace Core
{
    internal static partial class CabinetZones
    {
        /// Aussenwandelemente
        partial class Aussenseiten : IArtikelZone
        {
            /// <summary>
            /// Group key of this zone. Every control key is this string plus a suffix, and every
            /// control gets it as its group argument; the nested-zone controls use it with
            /// "#Fach_1" appended.
            /// </summary>
            string Gruppe;

            #region Konstruktion Aussenwandelemente

            #region Unterauswahlen

            /// <summary>
            /// Set to ZoneKind.ZoneStandard by the constructor.
            /// </summary>
            public ZoneKind ZonenTyp { get; set; }

            public string Name { get; set; }

            public float Höhe { get; set; }

            public float Breite { get; set; }

            public float Tiefe { get; set; }

            /// <summary>
            /// Not assigned by the constructor, so it keeps the float default 0 until something
            /// else sets it.
            /// </summary>
            public float yFachStart { get; set; }

            #region Bauteil setzen

            ReportLayout PlaSetSeiten; //Materialstärke Platten Set
            DisplayItem SeitenMaterial; //Materialstärke

            /// <summary>
            /// These labels are both the displayed entries and the values CurrentValue returns, so
            /// any string comparison against the selection depends on their exact text.
            /// </summary>
            string item_LinkeUndRechteSeite;
            string item_NurLinkeSeite;
            string item_NurRechteSeite;
            string[] items_BauteiSetzen;

            /// <summary>
            /// Created with item_LinkeUndRechteSeite as its default, so both sides are selected
            /// initially.
            /// </summary>
            PulldownControl aw_PD_BauteilSetzen; //Linke und rechte Seite, nur linke Seite

            #endregion Bauteil setzen

            #region Material, Bekantung, Korpusverbinder

            #region Materialstärke

            /// <summary>
            /// One label per board thickness; each matches one of the three parallel control sets
            /// below (19er, 30er, 40er), and the first label is the thickness pulldown's default.
            /// </summary>
            string item_MatDicke_19er;
            string item_MatDicke_30er;
            string item_MatDicke_40er;
            string[] items_MaterialDicke;

            PulldownControl aw_PD_MaterialDicke;

            #endregion Materialstärke

            #region Plattenmaterial

            /// <summary>
            /// Each thickness has a type pulldown and a material pulldown. The material one is
            /// created with no items and no default and is paired with its type pulldown by a
            /// BoardPulldownControls helper.
            /// </summary>
            PulldownControl aw_PD_MaterialTyp_19er;
            PulldownControl aw_PD_Material_19er; //Seitenmaterial 19er

            PulldownControl aw_PD_MaterialTyp_30er;
            PulldownControl aw_PD_Material_30er; //Seitenmaterial 30er

            PulldownControl aw_PD_MaterialTyp_40er;
            PulldownControl aw_PD_Material_40er; //Seitenmaterial 40er

            #endregion Plattenmaterial

            #region Bekantung

            /// <summary>
            /// Heading item for edge banding. The twelve edge pulldowns below are four per
            /// thickness, and each is tied to the type pulldown of its own thickness.
            /// </summary>
            SettingItem aw_ÜS_Bekantung;
            //Bekantungsindex 19er
            PulldownControl aw_PD_BekantungVorne_19er; //Vorne
            PulldownControl aw_PD_BekantungHinten_19er; //Hinten
            PulldownControl aw_PD_BekantungOben_19er; //Oben
            PulldownControl aw_PD_BekantungUnten_19er; //Unten
            //Bekantungsindex 30er
            PulldownControl aw_PD_BekantungVorne_30er; //Vorne
            PulldownControl aw_PD_BekantungHinten_30er; //Hinten
            PulldownControl aw_PD_BekantungOben_30er; //Oben
            PulldownControl aw_PD_BekantungUnten_30er; //Unten
            //Bekantungsindex 40er
            PulldownControl aw_PD_BekantungVorne_40er; //Vorne
            PulldownControl aw_PD_BekantungHinten_40er; //Hinten
            PulldownControl aw_PD_BekantungOben_40er; //Oben
            PulldownControl aw_PD_BekantungUnten_40er; //Unten

            #endregion Bekantung

            #region Korpusverbindung

            /// <summary>
            /// Both connector pulldowns offer the same list,
            /// MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, but their defaults differ.
            /// </summary>
            PulldownControl aw_PD_KorpusVerbinderObenUnten; //Oben/Unten

            PulldownControl aw_PD_KorpusVerbinderHinten; //Hinten

            #endregion Korpusverbindung

            #endregion Material, Bekantung, Korpusverbinder

            #region Aufmaß

            #region Linke Seite

            /// <summary>
            /// Heading item for the left-side edge offsets. The four inputs under it start at 0,
            /// accept -999 to 999 and share the category "KORPUS\\Kantenverschiebung".
            /// </summary>
            SettingItem aw_ÜS_KantenVerschiebungLinkeSeite;
            //Vorderseite
            NumericInput aw_NB_AufmaßLinkeSeite_Vorne; //Aufmaß der linken Seite Vorderseite in mm
            //Rückseite
            NumericInput aw_NB_AufmaßLinkeSeite_Hinten; //Aufmaß der linken Seite Rückseite in mm
            //Oben
            NumericInput aw_NB_AufmaßLinkeSeite_Oben; //Aufmaß der linken Seite Oben in mm
            //Unten
            NumericInput aw_NB_AufmaßLinkeSeite_Unten; //Aufmaß der linken Seite Unten in mm

            #endregion Linke Seite

            #region Rechte Seite

            /// <summary>
            /// Mirror of the left-side block, with keys built from "AufmRechteSeite" instead of
            /// "AufmLinkeSeite".
            /// </summary>
            SettingItem aw_ÜS_KantenVerschiebungRechteSeite;
            //Vorderseite
            NumericInput aw_NB_AufmaßRechteSeite_Vorne; //Aufmaß der rechten Seite Vorderseite in mm
            //Rückseite
            NumericInput aw_NB_AufmaßRechteSeite_Hinten; //Aufmaß der rechten Seite Rückseite in mm
            //Oben
            NumericInput aw_NB_AufmaßRechteSeite_Oben; //Aufmaß der rechten Seite Oben in mm
            //Unten
            NumericInput aw_NB_AufmaßRechteSeite_Unten; //Aufmaß der rechten Seite Unten in mm

            #endregion Rechte Seite

            #endregion Aufmaß

            #region Fachausstattung

            /// <summary>
            /// Heading item for the nested zone choice. Unlike the other items it is grouped under
            /// Gruppe + "#Fach_1".
            /// </summary>
            SettingItem aw_ÜS_Fachausstattung;
            /// <summary>
            /// The only public control here. Its entries come from Zones and its default is
            /// ZonenItem.ArtikelZone_Leer.
            /// </summary>
            public PulldownControl aw_PD_ArtikelZone; //Artikelzonen-Auswahl

            #endregion Fachausstattung

            #endregion Unterauswahlen

            /// <summary>
            /// Not assigned by the constructor, so it is null right after construction.
            /// </summary>
            IArtikelZone ArtikelZone;

            /// <summary>
            /// Both lists start empty in the constructor.
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }

            /// <summary>
            /// The parameters Gruppe, Höhe, Breite and Tiefe shadow the members of the same name,
            /// so the assignments need "this.". The closing ArtikelWerteBerechnen call receives the
            /// parameters, which equal the properties by then.
            /// </summary>
            public Aussenseiten(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                Name = "Aussenseiten";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;

                this.Gruppe = Gruppe;

                ZonenTyp = ZoneKind.ZoneStandard;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                // Order matters: items_BauteiSetzen lists the labels in this order, and
                // item_LinkeUndRechteSeite is reused as the pulldown default below.
                item_LinkeUndRechteSeite = "linke und rechte Seite";
                item_NurLinkeSeite = "Nur linke Seite";
                item_NurRechteSeite = "Nur rechte Seite";
                items_BauteiSetzen = new string[] { item_LinkeUndRechteSeite, item_NurLinkeSeite, item_NurRechteSeite };

                // Order matters: items_MaterialDicke[0], "ca. 19mm", becomes the thickness
                // default.
                item_MatDicke_19er = "ca. 19mm";
                item_MatDicke_30er = "25 - 30mm";
                item_MatDicke_40er = "ca. 38mm";
                items_MaterialDicke = new string[] { item_MatDicke_19er, item_MatDicke_30er, item_MatDicke_40er };

                #region Seitenmaterialstärke

                // Key Gruppe + "MaterialStärke", category "BGREZUSCHNITT\\Dicke", default the
                // first thickness label.
                aw_PD_MaterialDicke = new PulldownControl(Gruppe + "MaterialStärke", "MaterialStärke", "BGREZUSCHNITT\\Dicke", "", items_MaterialDicke, items_MaterialDicke[0], Gruppe, true);

                #endregion Seitenmaterialstärke

                #region Bauteil setzen

                // No category is given here, unlike the thickness pulldown.
                aw_PD_BauteilSetzen = new PulldownControl(Gruppe + "BauteilSetzen", "Bauteil setzen", "", "", items_BauteiSetzen, item_LinkeUndRechteSeite, Gruppe, true);

                #endregion Bauteil setzen

                #region Seitenmaterial

                #region 19er Frontplatte

                // Only the 19er controls pass ItemCode arguments (01 and 02 here, 03, 04 and 07
                // further down). Their keys have no thickness suffix, while the 30er and 40er keys
                // end in _30er or _40er.
                aw_PD_MaterialTyp_19er = new PulldownControl(Gruppe + "MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, Gruppe, true, ItemCode.ItemCode01);
                aw_PD_Material_19er = new PulldownControl(Gruppe + "Material", "Material", "", "", null, null, Gruppe, true, ItemCode.ItemCode02);
                // The helper instance is not kept, so whatever it does to link the two pulldowns
                // has to happen inside its constructor. It must run after both pulldowns exist.
                new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_Material_19er);

                #endregion 19er Frontplatte

                #region 30er Frontplatte

                // Same pairing as for 19er, with the 30er type defaults and no ItemCode.
                aw_PD_MaterialTyp_30er = new PulldownControl(Gruppe + "MaterialTyp_30er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, Gruppe, true);
                aw_PD_Material_30er = new PulldownControl(Gruppe + "Material_30er", "Material", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Platten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_Material_30er);

                #endregion 30er Frontplatte

                #region 40er Frontplatte

                // Same pairing again for 40er, with the 40er type defaults.
                aw_PD_MaterialTyp_40er = new PulldownControl(Gruppe + "MaterialTyp_40er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus40er.itemList, MaterialDefaults.MatTyp_Korpus40er.StdItem, Gruppe, true);
                aw_PD_Material_40er = new PulldownControl(Gruppe + "Material_40er", "Material", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Platten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_Material_40er);

                #endregion 40er Frontplatte

                #endregion Seitenmaterial

                #region Korpusverbinder

                // Top/bottom connector defaults to item_DuebelUndRastex15 and carries ItemCode07;
                // both connector pulldowns use the category "KORPUS\\KVB".
                aw_PD_KorpusVerbinderObenUnten = new PulldownControl(Gruppe + "KorpusVerbinder", "Korpusverbinder oben und unten",
                    "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList_mitGedreht,
                    MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true, ItemCode.ItemCode07);

                // Back connector defaults to item_ohne and has no ItemCode.
                aw_PD_KorpusVerbinderHinten = new PulldownControl(Gruppe + "KorpusVerbinderHi", "Korpusverbinder hinten",
                    "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList_mitGedreht,
                    MaterialDefaults.KorpusVerbinder.item_ohne, Gruppe, true);

                #endregion Korpusverbinder

                #region Bekantung

                #region Bekantung 19er

                // The heading is created before the twelve edge pulldowns that belong under it.
                aw_ÜS_Bekantung = new SettingItem("Bekantung", Gruppe, true);
                // For every thickness the front edge defaults to Dekorgleich and the back, top and
                // bottom edges default to KeineKante. Only the 19er front and back edges carry
                // ItemCodes (03, 04).
                aw_PD_BekantungVorne_19er = new PulldownControl(Gruppe + "BekantungVorne", "Vorne", "", "", null, null,
                    Gruppe, true, ItemCode.ItemCode03);
                // Each Kanten helper gets the type pulldown of the same thickness, so changing
                // 19er material type affects only the 19er edge pulldowns, not the 30er or 40er
                // ones.
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_BekantungVorne_19er, BoardPulldownControls.StdWert_Kante.Dekorgleich);

                aw_PD_BekantungHinten_19er = new PulldownControl(Gruppe + "BekantungHinten", "Hinten", "", "", null, null,
                    Gruppe, true, ItemCode.ItemCode04);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_BekantungHinten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungOben_19er = new PulldownControl(Gruppe + "BekantungOben", "Oben", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_BekantungOben_19er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungUnten_19er = new PulldownControl(Gruppe + "BekantungUnten", "Unten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_BekantungUnten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);

                #endregion Bekantung 19er

                #region Bekantung 30er

                // 30er edges repeat the 19er pattern with suffixed keys and no ItemCodes.
                aw_PD_BekantungVorne_30er = new PulldownControl(Gruppe + "BekantungVorne_30er", "Vorne", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_BekantungVorne_30er, BoardPulldownControls.StdWert_Kante.Dekorgleich);

                aw_PD_BekantungHinten_30er = new PulldownControl(Gruppe + "BekantungHinten_30er", "Hinten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_BekantungHinten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungOben_30er = new PulldownControl(Gruppe + "BekantungOben_30er", "Oben", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_BekantungOben_30er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungUnten_30er = new PulldownControl(Gruppe + "BekantungUnten_30er", "Unten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_BekantungUnten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);

                #endregion Bekantung 30er

                #region Bekantung 40er

                // 40er edges, same pattern, linked to aw_PD_MaterialTyp_40er.
                aw_PD_BekantungVorne_40er = new PulldownControl(Gruppe + "BekantungVorne_40er", "Vorne", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_BekantungVorne_40er, BoardPulldownControls.StdWert_Kante.Dekorgleich);

                aw_PD_BekantungHinten_40er = new PulldownControl(Gruppe + "BekantungHinten_40er", "Hinten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_BekantungHinten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungOben_40er = new PulldownControl(Gruppe + "BekantungOben_40er", "Oben", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_BekantungOben_40er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungUnten_40er = new PulldownControl(Gruppe + "BekantungUnten_40er", "Unten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_BekantungUnten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);

                #endregion Bekantung 40er

                #endregion Bekantung

                #region Aufmaß

                #region linke Seite

                // Left offsets: key prefix "AufmLinkeSeite", start value 0, bounds -999 and 999.
                // Keys stay distinct from the right side only through the "Linke"/"Rechte" part.
                aw_ÜS_KantenVerschiebungLinkeSeite = new SettingItem("Kantenverschiebung linke Seite", Gruppe, true);
                aw_NB_AufmaßLinkeSeite_Vorne = new NumericInput(Gruppe + "AufmLinkeSeiteVorne", "Vorne",
                    "KORPUS\\Kantenverschiebung", 0, -999, 999, Gruppe, true);
                aw_NB_AufmaßLinkeSeite_Hinten = new NumericInput(Gruppe + "AufmLinkeSeiteHinten", "Hinten",
                    "KORPUS\\Kantenverschiebung", 0, -999, 999, Gruppe, true);
                aw_NB_AufmaßLinkeSeite_Oben = new NumericInput(Gruppe + "AufmLinkeSeiteOben", "Oben",
                    "KORPUS\\Kantenverschiebung", 0, -999, 999, Gruppe, true);
                aw_NB_AufmaßLinkeSeite_Unten = new NumericInput(Gruppe + "AufmLinkeSeiteUnten", "Unten",
                    "KORPUS\\Kantenverschiebung", 0, -999, 999, Gruppe, true);

                #endregion linke Seite

                #region rechte Seite

                // Right offsets, built exactly like the left ones.
                aw_ÜS_KantenVerschiebungRechteSeite = new SettingItem("Kantenverschiebung rechte Seite", Gruppe, true);
                aw_NB_AufmaßRechteSeite_Vorne = new NumericInput(Gruppe + "AufmRechteSeiteVorne", "Vorne",
                    "KORPUS\\Kantenverschiebung", 0, -999, 999, Gruppe, true);
                aw_NB_AufmaßRechteSeite_Hinten = new NumericInput(Gruppe + "AufmRechteSeiteHinten", "Hinten",
                    "KORPUS\\Kantenverschiebung", 0, -999, 999, Gruppe, true);
                aw_NB_AufmaßRechteSeite_Oben = new NumericInput(Gruppe + "AufmRechteSeiteOben", "Oben",
                    "KORPUS\\Kantenverschiebung", 0, -999, 999, Gruppe, true);
                aw_NB_AufmaßRechteSeite_Unten = new NumericInput(Gruppe + "AufmRechteSeiteUnten", "Unten",
                    "KORPUS\\Kantenverschiebung", 0, -999, 999, Gruppe, true);

                #endregion rechte Seite

                #endregion Aufmaß

                #region Fachausstattung

                // The nested zone controls use Gruppe + "#Fach_1" as their group, so they sit
                // apart from the side-panel controls grouped under plain Gruppe.
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);
                // Category "ArtikelZone", entries from Zones, default ArtikelZone_Leer.
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "", "ArtikelZone",
                    Zones,
                    ZonenItem.ArtikelZone_Leer,
                    Gruppe + "#Fach_1", true);

                #endregion Fachausstattung

                #region Sperren

                // All eight offset inputs get IsDefault = true after they are created and before
                // the values are computed and the template selections applied.
                aw_NB_AufmaßLinkeSeite_Vorne.IsDefault = true;
                aw_NB_AufmaßLinkeSeite_Hinten.IsDefault = true;
                aw_NB_AufmaßLinkeSeite_Oben.IsDefault = true;
                aw_NB_AufmaßLinkeSeite_Unten.IsDefault = true;
                aw_NB_AufmaßRechteSeite_Vorne.IsDefault = true;
                aw_NB_AufmaßRechteSeite_Hinten.IsDefault = true;
                aw_NB_AufmaßRechteSeite_Oben.IsDefault = true;
                aw_NB_AufmaßRechteSeite_Unten.IsDefault = true;

                #endregion Sperren

                // Both calls come after every control field has been assigned; moving them earlier
                // would hand a partly built object to ArtikelWerteBerechnen and to
                // ApplySelections.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
                ArticleTemplate.ApplySelections(this);
            }

            #endregion Konstruktion Aussenwandelemente
        }
    }
}
