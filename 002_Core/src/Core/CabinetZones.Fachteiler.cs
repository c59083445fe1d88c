/*
 * Shelf-divider zone of a cabinet. The constructor builds every input control for up to three
 * divider types, plus controls shared by all of them. ArtikelWerteBerechnen then reads the current
 * selections, decides which controls go into WerteListe, and resolves board, panel material and
 * edge banding for each active type. VorlageWerteListe holds the material controls of all three
 * types whatever is shown. The constructor fills both lists before ArticleTemplate.ApplySelections
 * runs. Afterwards the lists only change when ArtikelWerteBerechnen is called again.
 */
using System.Collections.Generic;

namespace Core
{
    internal static partial class CabinetZones
    {
        private partial class Fachteiler : IArtikelZone
        {
            /// <summary>
            /// Constructor: legt die Auswahlelemente für bis zu 3 Fachteilertypen an
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public Fachteiler(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                Name = "Fachteiler";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;

                ZonenTyp = ZoneKind.ZoneStandard;

                // Both lists start empty and are filled by the ArtikelWerteBerechnen call at the
                // end of the constructor.
                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                // Every per-type array below has this length, and the loops run tt = 0..2 with
                // display numbers 1..3.
                AnzahlFachteilerTypen = 3;

                // Auswahltexte (mit "_", seit GekkoVersion 1.41, siehe MaterialEinbinden)
                item_TeilerTyp_Einlegeboden = "Einlegeböden_";
                item_TeilerTyp_KleiderStange = "Kleiderstange_";
                items_TeilerTyp = new string[] { item_TeilerTyp_Einlegeboden, item_TeilerTyp_KleiderStange };

                item_AnzahlTeiler_NachFachhöhe = "nach Fachhöhe";
                item_AnzahlTeiler_DurchTeilung = "durch Teilung";
                // Types 2 and 3 only offer the fixed counts 1–10. Type 1 gets the two computed
                // modes appended, which gives 12 entries with those two last.
                items_AnzahlTeiler23 = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
                List<string> AnzahlTeiler1 = new List<string>(items_AnzahlTeiler23);
                AnzahlTeiler1.Add(item_AnzahlTeiler_NachFachhöhe);
                AnzahlTeiler1.Add(item_AnzahlTeiler_DurchTeilung);
                items_AnzahlTeiler1 = AnzahlTeiler1.ToArray();

                // ArtikelWerteBerechnen compares against items_StangeUnterBoden[0] (no rod) and
                // items_PositionDerStange[2] ("Nach Angabe") by index, so the order of these
                // arrays matters.
                item_EbOhneKleiderStange = "ohne";
                item_EbMitKleiderStange = "Schrankrohr Oval vernickelt matt";
                items_StangeUnterBoden = new string[] { item_EbOhneKleiderStange, item_EbMitKleiderStange };
                items_PositionDerStange = new string[] { "Halbe Fachtiefe", "Halbe Bodentiefe", "Nach Angabe" };

                item_JA = "Ja";
                item_NEIN = "Nein";
                items_WeitereFachTeiler = new string[] { item_JA, item_NEIN };

                item_BekantungsPos_Vorne = "Vorne";
                item_BekantungsPos_VornUndHinten = "Vorne und Hinten";
                item_BekantungsPos_Umlaufend = "Umlaufend";
                items_BekantungsPosition = new string[] { item_BekantungsPos_Vorne, item_BekantungsPos_VornUndHinten, item_BekantungsPos_Umlaufend };

                #region W_Elemente je Fachteilertyp anlegen
                // One slot per divider type. The three board/material/edge arrays are filled in
                // ArtikelWerteBerechnen, and only for the types active at that time.
                PlaSetFachteiler = new ReportLayout[AnzahlFachteilerTypen];
                PlaMatFachteiler = new DisplayItem[AnzahlFachteilerTypen];
                KanteFachteiler = new ItemStyle[AnzahlFachteilerTypen];
                aw_ÜS_Fachteiler = new SettingItem[AnzahlFachteilerTypen];
                aw_PD_TeilerTyp = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_AnzahlTeiler = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_BodenDicke = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_MaterialTyp_19er = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_Material_19er = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_Bekantung_19er = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_MaterialTyp_30er = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_Material_30er = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_Bekantung_30er = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_Bodenträger = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_StangeUnterBoden = new PulldownControl[AnzahlFachteilerTypen];
                aw_PD_PositionDerStange = new PulldownControl[AnzahlFachteilerTypen];
                aw_NB_AbstandStangeVonVkBoden = new NumericInput[AnzahlFachteilerTypen];

                for (int tt = 0; tt < AnzahlFachteilerTypen; tt++)
                {
                    // nr is the 1-based type number used in captions and keys; tt = 1 gives "2".
                    string nr = (tt + 1).ToString();

                    // Heading entry shown above each type's controls, e.g. "2. Fachteiler".
                    aw_ÜS_Fachteiler[tt] = new SettingItem(nr + ". Fachteiler", Gruppe, true);

                    // Keys join Gruppe, a fixed name and nr. For example, Gruppe "Z1" and type 2
                    // give the key "Z1FachteilerTyp2".
                    aw_PD_TeilerTyp[tt] = new PulldownControl(Gruppe + "FachteilerTyp" + nr, "Fachteilertyp", "", @"ArtikelZone\Fachteiler",
                                                              items_TeilerTyp, item_TeilerTyp_Einlegeboden, Gruppe, true);

                    // Only type 1 offers "nach Fachhöhe" and "durch Teilung". All three types
                    // default to "1".
                    aw_PD_AnzahlTeiler[tt] = new PulldownControl(Gruppe + "TeilerAnzahl" + nr, "Anzahl", "", @"ArtikelZone\Fachteiler",
                                                                 tt == 0 ? items_AnzahlTeiler1 : items_AnzahlTeiler23, "1", Gruppe, true);

                    #region Bodenstärke und Material
                    // The thickness default is the 19 mm entry. Its value later decides whether
                    // the 19er or the 30er material set is used and shown.
                    aw_PD_BodenDicke[tt] = new PulldownControl(Gruppe + "FachteilerBodenDicke" + nr, "Bodendicke",
                                                       @"ArtikelZone\Fachteiler\Bodendicke", "", MaterialDefaults.Fachteiler_Bodenstärke.itemList,
                                                       MaterialDefaults.Fachteiler_Bodenstärke.item_19er, Gruppe, true,
                                                       ItemCode.ItemCode21);

                    aw_PD_MaterialTyp_19er[tt] = new PulldownControl(Gruppe + "FachteilerMaterialTyp" + nr + "_19er", "Materialtyp",
                                              "", "", MaterialDefaults.MatTyp_Korpus19er.itemList,
                                              MaterialDefaults.MatTyp_Korpus19er.StdItem, Gruppe, true,
                                              ItemCode.ItemCode22);
                    // Created without an item list or default. This pulldown is handed, together
                    // with its type pulldown, to the Platten_Korpus_19er object on the next line.
                    aw_PD_Material_19er[tt] = new PulldownControl(Gruppe + "FachteilerMaterial" + nr + "_19er", "Material",
                                              @"ArtikelZone\Fachteiler\Material", "", null, null, Gruppe, true,
                                              ItemCode.ItemCode23);
                    // The linking object is built with the type and material pulldowns of this
                    // type; the instance itself is not stored.
                    new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MaterialTyp_19er[tt], aw_PD_Material_19er[tt]);
                    aw_PD_Bekantung_19er[tt] = new PulldownControl(Gruppe + "FachteilerBekantung" + nr + "_19er", "Bekantung",
                                               "", "", null, null, Gruppe, true,
                                               ItemCode.ItemCode26);
                    // Same pattern for the edge banding, with Dekorgleich passed as the standard
                    // edge value.
                    new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er[tt], aw_PD_Bekantung_19er[tt], BoardPulldownControls.StdWert_Kante.Dekorgleich);

                    // The key pattern differs from the 19er one: Gruppe "Z1", type 1 gives
                    // "Z1FachteilerMaterial1Typ_30er", while the 19er type key is
                    // "Z1FachteilerMaterialTyp1_19er".
                    aw_PD_MaterialTyp_30er[tt] = new PulldownControl(Gruppe + "FachteilerMaterial" + nr + "Typ_30er", "Materialtyp",
                                              @"ArtikelZone\Fachteiler\Material", "", MaterialDefaults.MatTyp_Korpus30er.itemList,
                                              MaterialDefaults.MatTyp_Korpus30er.StdItem, Gruppe, true,
                                              ItemCode.ItemCode24);
                    aw_PD_Material_30er[tt] = new PulldownControl(Gruppe + "FachteilerMaterial" + nr + "_30er", "Material",
                                              @"ArtikelZone\Fachteiler\Material", "",
                                              MaterialDefaults.Platten_DBMS_30er.itemList,
                                              MaterialDefaults.Platten_DBMS_30er.StdItem,
                                              Gruppe, true,
                                              ItemCode.ItemCode25);
                    // Links the 30er type pulldown with the 30er material pulldown, just as for
                    // the 19er set.
                    new BoardPulldownControls.Platten_Korpus_30er(aw_PD_MaterialTyp_30er[tt], aw_PD_Material_30er[tt]);
                    aw_PD_Bekantung_30er[tt] = new PulldownControl(Gruppe + "FachteilerBekantung" + nr + "_30er", "Bekantung",
                                               "", "",
                                               MaterialDefaults.Kanten_DBMS_30er.itemList,
                                               MaterialDefaults.DecorEntry, Gruppe, true,
                                               ItemCode.ItemCode27);
                    // The 30er edge pulldown starts from DecorEntry and is linked to the 30er type
                    // pulldown with Dekorgleich as its standard.
                    new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er[tt], aw_PD_Bekantung_30er[tt], BoardPulldownControls.StdWert_Kante.Dekorgleich);
                    #endregion

                    aw_PD_Bodenträger[tt] = new PulldownControl(Gruppe + "FachteilerBodenträger" + nr, "Bodenträger",
                                               "", @"ArtikelZone\Fachteiler\Bodenträger",
                                               MaterialDefaults.Bodenträger.itemList,
                                               MaterialDefaults.Bodenträger.StdItem, Gruppe, true,
                                               ItemCode.ItemCode28);

                    #region Kleiderstange unter dem Boden
                    // The default is index 0, "ohne". So a new shelf has no rod, and the position
                    // and distance controls stay hidden.
                    aw_PD_StangeUnterBoden[tt] = new PulldownControl(Gruppe + "FachteilerStangeUnterBoden" + nr,
                                                                     "Kleiderstange unter Boden", "",
                                                                     "", items_StangeUnterBoden, items_StangeUnterBoden[0], Gruppe, true);
                    aw_PD_PositionDerStange[tt] = new PulldownControl(Gruppe + "FachteilerPositionDerStange" + nr,
                                                                      "Position der Stange", "",
                                                                      @"ArtikelZone\Fachteiler",
                                                                      items_PositionDerStange, items_PositionDerStange[0], Gruppe, true);
                    // Shown only when a rod is chosen and the rod position is the third entry,
                    // "Nach Angabe".
                    aw_NB_AbstandStangeVonVkBoden[tt] = new NumericInput(Gruppe + "FachteilerAbstStangeVonVkBoden" + nr, "Abstand Stange von v.K. Boden",
                                                                         @"ArtikelZone\Fachteiler\Nach Angabe",
                                                                         150, 10, 999, Gruppe, true);
                    #endregion
                }
                #endregion

                #region W_Elemente für alle Fachteiler
                // Both default to "Nein", so a new zone works with a single divider type.
                aw_PD_WeitereFachTeiler2 = new PulldownControl(Gruppe + "FachteilerWeitere2", "Weitere Fachteiler", "", "",
                                                               items_WeitereFachTeiler, item_NEIN, Gruppe, true);
                aw_PD_WeitereFachTeiler3 = new PulldownControl(Gruppe + "FachteilerWeitere3", "Weitere Fachteiler", "", "",
                                                               items_WeitereFachTeiler, item_NEIN, Gruppe, true);

                // Teilung (Anzahl "durch Teilung")
                aw_LB_LtFachteiler = new PanelInputField(Gruppe + "LtFachteiler", "Teilung der Fachteiler",
                                                         @"ArtikelZone\Fachteiler\EbTeilung", "1:1",
                                                         Gruppe, true);
                // Odd counts only, default "3". The default string has to appear in the item
                // array.
                items_AnzBohrungen = new string[] { "1", "3", "5", "7", "9" };
                aw_PD_AnzBohrungen = new PulldownControl(Gruppe + "AnzBohrungen", "Anzahl Bohrungen je EB",
                                                         @"ArtikelZone\Fachteiler\AnzBohrungen", "",
                                                         items_AnzBohrungen, "3", Gruppe, true);
                // Hole spacing choices are all multiples of 16, with default "64".
                items_RasterBohrungen = new string[] { "16", "32", "64", "96", "128", "160", "192", "224", "256", "288", "320", "352", "384" };
                aw_PD_RasterBohrungen = new PulldownControl(Gruppe + "RasterBohrungen", "Raster der Bohrungen",
                                                            @"ArtikelZone\Fachteiler\RasterBohrungen", "",
                                                            items_RasterBohrungen, "64", Gruppe, true);

                // Anzahl "nach Fachhöhe"
                aw_NB_MinHöheTeiler = new NumericInput(Gruppe + "FachteilerMinHöheTeiler", "Mindesthöhe je Fach",
                                                       @"ArtikelZone\Fachteiler\MinHöhe", 300, 32, 9999, Gruppe, true);
                aw_NB_MinHöheRest = new NumericInput(Gruppe + "FachteilerMinHöheRest", "Mindesthöhe Restfach",
                                                     @"ArtikelZone\Fachteiler\MinHöhe", 300, 0, 9999, Gruppe, true);

                // Shown once any active type is a clothes rod.
                aw_NB_KleiderStangeHöhenkorrektur = new NumericInput(Gruppe + "FachteilerKleiderStangeHöhenkorrektur", "Höhenkorrektur Kleiderstange",
                                                                     @"ArtikelZone\Fachteiler\Kleiderstange", 0, -999, 999, Gruppe, true);

                aw_PD_BekantungsPositionAlle = new PulldownControl(Gruppe + "FachteilerBekantungsPosition", "Bekantung (alle Fachteiler)", "", "",
                                                                   items_BekantungsPosition, item_BekantungsPos_Vorne, Gruppe, true);

                // One front setback shared by all dividers, default 5.
                aw_NB_RücksprungVorne = new NumericInput(Gruppe + "FachteilerRücksprungVorne123",
                                                         "Rücksprung vorne (alle Fachteiler)",
                                                         @"ArtikelZone\Fachteiler\RsVorne",
                                                         5f, 0, 150, Gruppe, true);
                #endregion

                // Order matters: the lists are built first, then ApplySelections runs on the zone.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegeben werden können
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                // Stores the compartment size. Höhe is used below as the length for the "durch
                // Teilung" division.
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                // Cleared on every call, so repeated calls rebuild the lists instead of adding
                // duplicates.
                WerteListe.Clear();
                VorlageWerteListe.Clear();

                #region VorlageWerteListe fürs speichern der Vorlage
                // The template list always covers all three types, for thickness, shelf support
                // and both material sets, even when fewer types are active.
                for (int tt = 0; tt < AnzahlFachteilerTypen; tt++)
                {
                    VorlageWerteListe.Add(aw_PD_BodenDicke[tt]);
                    VorlageWerteListe.Add(aw_PD_Bodenträger[tt]);

                    VorlageWerteListe.Add(aw_PD_MaterialTyp_19er[tt]);
                    VorlageWerteListe.Add(aw_PD_Material_19er[tt]);
                    VorlageWerteListe.Add(aw_PD_Bekantung_19er[tt]);

                    VorlageWerteListe.Add(aw_PD_MaterialTyp_30er[tt]);
                    VorlageWerteListe.Add(aw_PD_Material_30er[tt]);
                    VorlageWerteListe.Add(aw_PD_Bekantung_30er[tt]);
                }
                #endregion

                // weitere Fachteilertypen nur bei fester Anzahl des 1. Typs
                bool FesteAnzahl = aw_PD_AnzahlTeiler[0].CurrentValue != item_AnzahlTeiler_NachFachhöhe
                                   && aw_PD_AnzahlTeiler[0].CurrentValue != item_AnzahlTeiler_DurchTeilung;
                // Example: type 1 count "3", Weitere2 "Ja", Weitere3 "Nein" gives 2 types. With
                // type 1 on "nach Fachhöhe" it stays 1, even if Weitere2 still reads "Ja".
                int AnzahlTypen = 1;
                if (FesteAnzahl && aw_PD_WeitereFachTeiler2.CurrentValue == item_JA)
                {
                    AnzahlTypen = 2;
                    if (aw_PD_WeitereFachTeiler3.CurrentValue == item_JA)
                        AnzahlTypen = 3;
                }

                // bei "durch Teilung" wird einzeln gebohrt, sonst geht die Lochreihe durch
                LochreiheGehtDurch = aw_PD_AnzahlTeiler[0].CurrentValue != item_AnzahlTeiler_DurchTeilung;

                // These flags collect, across the active types, whether any type is a shelf or a
                // rod. They decide the shared controls at the end.
                bool MitEinlegeboden = false;
                bool MitKleiderstange = false;
                // Only active types are resolved and listed. Array slots of inactive types keep
                // what an earlier call stored.
                for (int tt = 0; tt < AnzahlTypen; tt++)
                {
                    #region Einlegeboden
                    // The 30 mm thickness takes board and edge from the 30er pulldowns and the
                    // panel material from .Summary. Any other thickness uses the 19er pulldowns
                    // and .Sidebar. The edge banding is looked up against that chosen panel
                    // material.
                    if (aw_PD_BodenDicke[tt].CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_30er)
                    {
                        PlaSetFachteiler[tt] = BoardCatalog.GetBoard(aw_PD_Material_30er[tt].CurrentValue);
                        PlaMatFachteiler[tt] = PlaSetFachteiler[tt].Summary;
                        KanteFachteiler[tt] = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_30er[tt].CurrentValue, PlaMatFachteiler[tt]);
                    }
                    else
                    {
                        PlaSetFachteiler[tt] = BoardCatalog.GetBoard(aw_PD_Material_19er[tt].CurrentValue);
                        PlaMatFachteiler[tt] = PlaSetFachteiler[tt].Sidebar;
                        KanteFachteiler[tt] = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_19er[tt].CurrentValue, PlaMatFachteiler[tt]);
                    }
                    #endregion

                    // Every active type shows its heading, its type and its count, whatever else
                    // follows.
                    WerteListe.Add(aw_ÜS_Fachteiler[tt]);
                    WerteListe.Add(aw_PD_TeilerTyp[tt]);
                    WerteListe.Add(aw_PD_AnzahlTeiler[tt]);

                    // The division inputs belong to type 1 only. They are added right after its
                    // count when that count is "durch Teilung".
                    if (tt == 0 && aw_PD_AnzahlTeiler[0].CurrentValue == item_AnzahlTeiler_DurchTeilung)
                    {
                        // The divider thickness for the division is 30 for a clothes rod,
                        // otherwise the Width of type 1's selected panel material.
                        float TeilerStärke = aw_PD_TeilerTyp[0].CurrentValue == item_TeilerTyp_KleiderStange ? 30 : PlaMatFachteiler[0].Width;
                        WerteListe.Add(aw_LB_LtFachteiler);
                        // The first call creates the LinearDivision from the text (default "1:1"),
                        // the height and the thickness. Later calls reparse with the current text
                        // and height on the existing object.
                        if (aw_LB_LtFachteiler.Formatter == null)
                        {
                            aw_LB_LtFachteiler.Formatter = new LinearDivision(aw_LB_LtFachteiler.Text2, Höhe, TeilerStärke);
                        }
                        else
                        {
                            aw_LB_LtFachteiler.Formatter.TryParseDivision(aw_LB_LtFachteiler.Text2, Höhe, TeilerStärke);
                        }
                        WerteListe.Add(aw_PD_AnzBohrungen);
                        WerteListe.Add(aw_PD_RasterBohrungen);
                    }
                    // The minimum-height inputs belong to type 1's "nach Fachhöhe" mode.
                    if (tt == 0 && aw_PD_AnzahlTeiler[0].CurrentValue == item_AnzahlTeiler_NachFachhöhe)
                    {
                        WerteListe.Add(aw_NB_MinHöheTeiler);
                        WerteListe.Add(aw_NB_MinHöheRest);
                    }

                    // Shelf type: thickness, then only the material set matching that thickness,
                    // the shelf support and the rod choice. The rod position appears only when a
                    // rod is chosen. The distance input appears only when the position is "Nach
                    // Angabe".
                    if (aw_PD_TeilerTyp[tt].CurrentValue == item_TeilerTyp_Einlegeboden)
                    {
                        MitEinlegeboden = true;
                        WerteListe.Add(aw_PD_BodenDicke[tt]);
                        if (aw_PD_BodenDicke[tt].CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_30er)
                        {
                            WerteListe.Add(aw_PD_MaterialTyp_30er[tt]);
                            WerteListe.Add(aw_PD_Material_30er[tt]);
                            WerteListe.Add(aw_PD_Bekantung_30er[tt]);
                        }
                        else
                        {
                            WerteListe.Add(aw_PD_MaterialTyp_19er[tt]);
                            WerteListe.Add(aw_PD_Material_19er[tt]);
                            WerteListe.Add(aw_PD_Bekantung_19er[tt]);
                        }
                        WerteListe.Add(aw_PD_Bodenträger[tt]);

                        WerteListe.Add(aw_PD_StangeUnterBoden[tt]);
                        if (aw_PD_StangeUnterBoden[tt].CurrentValue != items_StangeUnterBoden[0])
                        {
                            WerteListe.Add(aw_PD_PositionDerStange[tt]);
                            if (aw_PD_PositionDerStange[tt].CurrentValue == items_PositionDerStange[2])
                            {
                                WerteListe.Add(aw_NB_AbstandStangeVonVkBoden[tt]);
                            }
                        }
                    }
                    else
                    {
                        // Rod type: no material controls of its own; it only marks that the shared
                        // height correction is needed.
                        MitKleiderstange = true;
                    }

                    // Weitere2 follows type 1 and Weitere3 follows type 2. Type 2 is only reached
                    // when Weitere2 is "Ja", so Weitere3 can never show without it.
                    if (FesteAnzahl && tt == 0)
                        WerteListe.Add(aw_PD_WeitereFachTeiler2);
                    if (FesteAnzahl && tt == 1)
                        WerteListe.Add(aw_PD_WeitereFachTeiler3);
                }

                // Shared controls come last: the height correction if any type is a rod, the edge
                // position if any type is a shelf, and the front setback always.
                if (MitKleiderstange)
                    WerteListe.Add(aw_NB_KleiderStangeHöhenkorrektur);
                if (MitEinlegeboden)
                    WerteListe.Add(aw_PD_BekantungsPositionAlle);
                WerteListe.Add(aw_NB_RücksprungVorne);
            }
        }
    }
}
