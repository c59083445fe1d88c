/*
 * Models a cabinet compartment closed by a top board, a bottom board or cross rails, and holds a
 * nested article zone in the height left between them. The constructor builds every input control
 * and links each thickness family's material-type pulldown to its material and edge pulldowns
 * through BoardPulldownControls helpers. It then calls ArtikelWerteBerechnen and
 * ArticleTemplate.ApplySelections. ArtikelWerteBerechnen rebuilds the visible control list from
 * the current selections and resets the VB35 connector for the 25-30 mm and 38 mm families. It
 * then looks up the board set, subtracts one or two board thicknesses from the height, and reuses
 * or creates the nested zone before appending its lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    internal static partial class CabinetZones
    {
        private partial class Ober_Unterboden : IArtikelZone
        {
            /// <summary>
            /// Every control must be assigned before the call to ArtikelWerteBerechnen near the
            /// end, because that method reads CurrentValue from the pulldowns and adds every one of
            /// them to the lists.
            /// </summary>
            public Ober_Unterboden(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                // ArtikelWerteBerechnen reuses a nested zone only while its Name equals the
                // selected pulldown text, so this display text takes part in such comparisons.
                Name = "Ober + Unterboden";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;
                ZonenTyp = ZoneKind.ZoneStandard;
                // Both lists start empty and are cleared and refilled on every
                // ArtikelWerteBerechnen call, so anything added to them from outside is lost on
                // the next recalculation.
                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();


                #region Bauteil setzen
                // ArtikelWerteBerechnen compares the selection with these fields by exact
                // equality, and with the substring "Trav" for the cross-rail variants, so both
                // texts for the rail options must keep containing "Trav".
                item_OberUndUnterboden = "Ober + Unterboden";
                item_NurOberboden = "Nur Oberboden";
                item_NurUnterboden = "Nur Unterboden";
                item_TraversenUndUnterboden = "Traversen + Unterboden";
                item_NurTraversen = "Nur Traversen";
                items_BauteiSetzen = new string[] { item_OberUndUnterboden, item_NurOberboden, item_NurUnterboden, item_TraversenUndUnterboden, item_NurTraversen };
                // The default is top plus bottom board, which removes two board thicknesses from
                // the nested zone's height.
                aw_PD_BauteilSetzen = new PulldownControl(Gruppe + "BauteilSetzen", "Bauteil setzen", "", "", items_BauteiSetzen, item_OberUndUnterboden, Gruppe, true);
                #endregion

                #region Traversenposition
                // Visibility of the setback inputs is decided by the substrings "Vo" and "Hi".
                // "Vorne + Hinten" contains both and shows both inputs, "Nur Vorne" shows only the
                // front one, and "Nur Hinten" shows only the rear one.
                item_TraverseVorneUndHinten = "Vorne + Hinten";
                item_TraverseNurVorne = "Nur Vorne";
                item_TraverseNurHinten = "Nur Hinten";
                items_TraversenPosition = new string[] { item_TraverseVorneUndHinten, item_TraverseNurVorne, item_TraverseNurHinten };
                aw_PD_TraversenPosition = new PulldownControl(Gruppe + "TraversenPosition", "Traversenposition", "", "", items_TraversenPosition, item_TraverseVorneUndHinten, Gruppe, true);
                // The two setback inputs are listed only when a cross-rail variant is chosen in
                // Bauteil setzen.
                aw_NB_TraversenRücksprungVorne = new NumericInput(Gruppe + "TravRsVo", "Traversenrücksprung vorne", "ArtikelZone\\TravRsVorne", 0f, -999f, 999f, Gruppe, true);
                aw_NB_TraversenRücksprungHinten = new NumericInput(Gruppe + "TravRsHi", "Traversenrücksprung hinten", "ArtikelZone\\TravRsHinten", 0f, -999f, 999f, Gruppe, true);
                #endregion

                #region Materialdicke
                // These three texts pick the material family by exact equality, both for the
                // listed controls and for the board lookup. A selection matching none of them
                // skips both steps, and PlaSetBoden and BodenMaterial keep their earlier values.
                item_MatDicke_19er = "ca. 19mm";
                item_MatDicke_30er = "25 - 30mm";
                item_MatDicke_40er = "ca. 38mm";
                items_MaterialDicke = new string[] { item_MatDicke_19er, item_MatDicke_30er, item_MatDicke_40er };
                // The first entry, the 19 mm family, is the default thickness.
                aw_PD_MaterialDicke = new PulldownControl(Gruppe + "MaterialStärke", "MaterialStärke", "BGREZUSCHNITT\\Dicke", "", items_MaterialDicke, items_MaterialDicke[0], Gruppe, true);
                #endregion

                //--- 19er ---------------------------------------------------------
                #region 19er Werkstoffe
                aw_PD_MaterialTyp_19er = new PulldownControl(Gruppe + "MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, Gruppe, true, ItemCode.ItemCode01);
                // The material pulldown starts with no items of its own. The helper constructed
                // next receives the type and material pulldowns, and it is not kept in a field, so
                // whatever link it makes lives only in the two controls.
                aw_PD_Material_19er = new PulldownControl(Gruppe + "Material", "Material", "", "", null, null, Gruppe, true, ItemCode.ItemCode02);
                new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_Material_19er);
                #endregion

                //--- 30er ---------------------------------------------------------
                #region 30er Werkstoffe
                aw_PD_MaterialTyp_30er = new PulldownControl(Gruppe + "MaterialTyp_30er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, Gruppe, true);
                // The 25-30 mm pair has the same structure as the 19 mm pair, but its keys carry a
                // "_30er" suffix and it passes no ItemCode.
                aw_PD_Material_30er = new PulldownControl(Gruppe + "Material_30er", "Material", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Platten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_Material_30er);
                #endregion

                //--- 40er ---------------------------------------------------------
                #region 40er Werkstoffe
                aw_PD_MaterialTyp_40er = new PulldownControl(Gruppe + "MaterialTyp_40er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus40er.itemList, MaterialDefaults.MatTyp_Korpus40er.StdItem, Gruppe, true);
                // The 38 mm pair uses keys with a "_40er" suffix and likewise passes no ItemCode.
                aw_PD_Material_40er = new PulldownControl(Gruppe + "Material_40er", "Material", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Platten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_Material_40er);
                #endregion

                #region Korpusverbinder seitlich
                // Both connector pulldowns share one item list, which includes VB35. The side
                // connector defaults to dowel plus Rastex15, and the rear one defaults to
                // item_ohne.
                aw_PD_KorpusVerbinderSeitlich = new PulldownControl(Gruppe + "KorpusVerbinder", "Korpusverbinder seitlich", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true, ItemCode.ItemCode07);
                #endregion

                #region Korpusverbinder hinten
                // For the two thicker families, this control is also reset from VB35 in
                // ArtikelWerteBerechnen, just like the side connector.
                aw_PD_KorpusVerbinderHinten = new PulldownControl(Gruppe + "KorpusVerbinderHi", "Korpusverbinder hinten", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_ohne, Gruppe, true);
                #endregion

                #region Bekantung
                //--->Rahmen für Bekantungsstreifen
                aw_ÜS_Bekantung = new SettingItem("Bekantung", Gruppe, true);
                //--- 19er ---------------------------------------------------------
                #region Bekantung 19er
                //---> Bekantung Vorn
                aw_PD_BekantungVorne_19er = new PulldownControl(Gruppe + "BekantungVorne", "Vorne", "", "", null, null, Gruppe, true, ItemCode.ItemCode03);
                // Each of the four edge pulldowns is bound to the 19 mm material-type pulldown.
                // Only the front edge defaults to Dekorgleich, and the other three default to
                // KeineKante.
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_BekantungVorne_19er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                //---> Bekantung Hinten
                aw_PD_BekantungHinten_19er = new PulldownControl(Gruppe + "BekantungHinten", "Hinten", "", "", null, null, Gruppe, true, ItemCode.ItemCode04);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_BekantungHinten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
                //---> Bekantung Links
                aw_PD_BekantungLinks_19er = new PulldownControl(Gruppe + "BekantungLinks", "Links", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_BekantungLinks_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
                //---> Bekantung Rechts
                aw_PD_BekantungRechts_19er = new PulldownControl(Gruppe + "BekantungRechts", "Rechts", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_BekantungRechts_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
                #endregion

                //--- 30er ---------------------------------------------------------
                #region Bekantung 30er
                //---> Bekantung Vorn
                aw_PD_BekantungVorne_30er = new PulldownControl(Gruppe + "BekantungVorne_30er", "Vorne", "", "", null, null, Gruppe, true);
                // The 25-30 mm edges follow the same pattern but are bound to the 25-30 mm
                // material-type pulldown.
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_BekantungVorne_30er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                //---> Bekantung Hinten
                aw_PD_BekantungHinten_30er = new PulldownControl(Gruppe + "BekantungHinten_30er", "Hinten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_BekantungHinten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
                //---> Bekantung Links
                aw_PD_BekantungLinks_30er = new PulldownControl(Gruppe + "BekantungLinks_30er", "Links", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_BekantungLinks_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
                //---> Bekantung Rechts
                aw_PD_BekantungRechts_30er = new PulldownControl(Gruppe + "BekantungRechts_30er", "Rechts", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_BekantungRechts_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
                #endregion

                //--- 40er ---------------------------------------------------------
                #region Bekantung 40er
                //---> Bekantung Vorn
                aw_PD_BekantungVorne_40er = new PulldownControl(Gruppe + "BekantungVorne_40er", "Vorne", "", "", null, null, Gruppe, true);
                // The 38 mm edges are bound to the 38 mm material-type pulldown, again with only
                // the front edge defaulting to Dekorgleich.
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_BekantungVorne_40er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                //---> Bekantung Hinten
                aw_PD_BekantungHinten_40er = new PulldownControl(Gruppe + "BekantungHinten_40er", "Hinten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_BekantungHinten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
                //---> Bekantung Links
                aw_PD_BekantungLinks_40er = new PulldownControl(Gruppe + "BekantungLinks_40er", "Links", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_BekantungLinks_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
                //---> Bekantung Rechts
                aw_PD_BekantungRechts_40er = new PulldownControl(Gruppe + "BekantungRechts_40er", "Rechts", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_BekantungRechts_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
                #endregion
                #endregion

                #region Fachausstattung
                // Unlike the other controls, the heading and pulldown for the nested zone use the
                // group Gruppe + "#Fach_1".
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);
                // The choices come from CabinetZones.Zones, and the default is the empty article
                // zone. The selected text is later handed to CabinetZones.CreateZone.
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_1", true);
                #endregion

                //---Kantenverschiebung
                #region Oberboden
                aw_ÜS_KantenVerschiebungOberboden = new SettingItem("Kantenverschiebung Oberboden", Gruppe, true);
                // Top-board edge offsets, one per side, listed unless only the bottom board is
                // chosen. All eight offset inputs share the same third argument.
                aw_NB_AufmaßOberboden_Vorne = new NumericInput(Gruppe + "AufmOberbodenVorne", "Vorne", "KORPUS\\Kantenverschiebung", 0f, -999f, 999f, Gruppe, true);
                aw_NB_AufmaßOberboden_Hinten = new NumericInput(Gruppe + "AufmOberbodenHinten", "Hinten", "KORPUS\\Kantenverschiebung", 0f, -999f, 999f, Gruppe, true);
                aw_NB_AufmaßOberboden_Links = new NumericInput(Gruppe + "AufmOberbodenLinks", "Links", "KORPUS\\Kantenverschiebung", 0f, -999f, 999f, Gruppe, true);
                aw_NB_AufmaßOberboden_Rechts = new NumericInput(Gruppe + "AufmOberbodenRechts", "Rechts", "KORPUS\\Kantenverschiebung", 0f, -999f, 999f, Gruppe, true);
                #endregion

                #region Unterboden
                // Bottom-board edge offsets, listed unless only the top board is chosen.
                aw_ÜS_KantenVerschiebungUnterboden = new SettingItem("Kantenverschiebung Unterboden", Gruppe, true);
                aw_NB_AufmaßUnterboden_Vorne = new NumericInput(Gruppe + "AufmUnterbodenVorne", "Vorne", "KORPUS\\Kantenverschiebung", 0f, -999f, 999f, Gruppe, true);
                aw_NB_AufmaßUnterboden_Hinten = new NumericInput(Gruppe + "AufmUnterbodenHinten", "Hinten", "KORPUS\\Kantenverschiebung", 0f, -999f, 999f, Gruppe, true);
                aw_NB_AufmaßUnterboden_Links = new NumericInput(Gruppe + "AufmUnterbodenLinks", "Links", "KORPUS\\Kantenverschiebung", 0f, -999f, 999f, Gruppe, true);
                aw_NB_AufmaßUnterboden_Rechts = new NumericInput(Gruppe + "AufmUnterbodenRechts", "Rechts", "KORPUS\\Kantenverschiebung", 0f, -999f, 999f, Gruppe, true);
                #endregion

                #region Listen
                // This first calculation uses the constructor's outer dimensions and fills both
                // lists before the template is applied to this zone.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
                // ArticleTemplate.ApplySelections receives the zone after its lists exist.
                ArticleTemplate.ApplySelections(this);
                #endregion

                //Kantenverschiebung immer sichtbar
                aw_NB_AufmaßOberboden_Vorne.IsDefault = true;
                // These flags are set after ApplySelections, so they are the last values written
                // to them during construction.
                aw_NB_AufmaßOberboden_Hinten.IsDefault = true;
                aw_NB_AufmaßOberboden_Links.IsDefault = true;
                aw_NB_AufmaßOberboden_Rechts.IsDefault = true;

                // The same flags are set for the four bottom-board offsets.
                aw_NB_AufmaßUnterboden_Vorne.IsDefault = true;
                aw_NB_AufmaßUnterboden_Hinten.IsDefault = true;
                aw_NB_AufmaßUnterboden_Links.IsDefault = true;
                aw_NB_AufmaßUnterboden_Rechts.IsDefault = true;
            }





            /// <summary>
            /// Called from the constructor and, since it is public, again with new compartment
            /// dimensions. The parameters are the outer compartment size. FachHöhe is reduced
            /// locally before it is passed on to the nested zone.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                // The unreduced dimensions are stored on the zone itself. Only the nested zone
                // receives the height minus the board thickness.
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;
                // Both lists are rebuilt from scratch, so the order of the Add calls below is the
                // order in which the controls are listed.
                WerteListe.Clear();
                VorlageWerteListe.Clear();
                // The template list gets the 19 mm material, side connector and edge controls
                // whatever thickness is selected.
                VorlageWerteListe.Add(aw_PD_MaterialTyp_19er);
                VorlageWerteListe.Add(aw_PD_Material_19er);
                VorlageWerteListe.Add(aw_PD_KorpusVerbinderSeitlich);
                VorlageWerteListe.Add(aw_PD_BekantungVorne_19er);
                VorlageWerteListe.Add(aw_PD_BekantungHinten_19er);
                VorlageWerteListe.Add(aw_PD_BekantungLinks_19er);
                VorlageWerteListe.Add(aw_PD_BekantungRechts_19er);

                // Example: choosing "Traversen + Unterboden" with "Nur Hinten" lists Bauteil
                // setzen, Traversenposition and only the rear setback, followed by the thickness
                // pulldown.
                WerteListe.Add(aw_PD_BauteilSetzen);
                // Only "Traversen + Unterboden" and "Nur Traversen" contain "Trav", so the rail
                // position and setbacks are listed only for those two.
                if (aw_PD_BauteilSetzen.CurrentValue.Contains("Trav"))
                {
                    WerteListe.Add(aw_PD_TraversenPosition);
                    if (aw_PD_TraversenPosition.CurrentValue.Contains("Vo"))
                    {
                        WerteListe.Add(aw_NB_TraversenRücksprungVorne);
                    }
                    if (aw_PD_TraversenPosition.CurrentValue.Contains("Hi"))
                    {
                        WerteListe.Add(aw_NB_TraversenRücksprungHinten);
                    }
                }
                // The thickness pulldown is listed in every case. Its value decides which material
                // family's controls follow it.
                WerteListe.Add(aw_PD_MaterialDicke);
                // The 19 mm branch has no VB35 check, so VB35 stays selectable only with this
                // thickness.
                if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                {
                    WerteListe.Add(aw_PD_MaterialTyp_19er);
                    WerteListe.Add(aw_PD_Material_19er);
                    // Every family lists both connector pulldowns, and these controls are shared
                    // across all three thicknesses.
                    WerteListe.Add(aw_PD_KorpusVerbinderSeitlich);
                    WerteListe.Add(aw_PD_KorpusVerbinderHinten);
                    WerteListe.Add(aw_ÜS_Bekantung);
                    WerteListe.Add(aw_PD_BekantungVorne_19er);
                    WerteListe.Add(aw_PD_BekantungHinten_19er);
                    WerteListe.Add(aw_PD_BekantungLinks_19er);
                    WerteListe.Add(aw_PD_BekantungRechts_19er);
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                {
                    WerteListe.Add(aw_PD_MaterialTyp_30er);
                    WerteListe.Add(aw_PD_Material_30er);
                    WerteListe.Add(aw_PD_KorpusVerbinderSeitlich);
                    WerteListe.Add(aw_PD_KorpusVerbinderHinten);
                    #region Kontrolle auf VBox für 3D+ getarnt
                    // For 25-30 mm, a side connector set to VB35 triggers an information dialog on
                    // each recalculation that finds it, and is then replaced with dowel plus
                    // Rastex15.
                    if (aw_PD_KorpusVerbinderSeitlich.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                    {
                        MessageBox.Show("Korpusverbinder (Seitlich) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!\n" +
                                        "Setze Werte auf \"Dübel und Rastex15\"",
                                        "Elvaza3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // CurrentValue and the visible ValueBox text are both overwritten so that
                        // the control and its displayed text agree. After this call the next
                        // recalculation no longer finds VB35.
                        aw_PD_KorpusVerbinderSeitlich.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        aw_PD_KorpusVerbinderSeitlich.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                    }
                    // The rear connector gets the same check independently, so two dialogs can
                    // appear one after the other.
                    if (aw_PD_KorpusVerbinderHinten.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                    {
                        MessageBox.Show("Korpusverbinder (Hinten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!\n" +
                                        "Setze Werte auf \"Dübel und Rastex15\"",
                                        "Elvaza3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        aw_PD_KorpusVerbinderHinten.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        aw_PD_KorpusVerbinderHinten.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                    }
                    #endregion
                    // The edge heading and the four 25-30 mm edge pulldowns follow the connectors,
                    // just as in the 19 mm branch.
                    WerteListe.Add(aw_ÜS_Bekantung);
                    WerteListe.Add(aw_PD_BekantungVorne_30er);
                    WerteListe.Add(aw_PD_BekantungHinten_30er);
                    WerteListe.Add(aw_PD_BekantungLinks_30er);
                    WerteListe.Add(aw_PD_BekantungRechts_30er);
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                {
                    WerteListe.Add(aw_PD_MaterialTyp_40er);
                    WerteListe.Add(aw_PD_Material_40er);
                    WerteListe.Add(aw_PD_KorpusVerbinderSeitlich);
                    WerteListe.Add(aw_PD_KorpusVerbinderHinten);
                    #region Kontrolle auf VBox für 3D+ getarnt
                    // The 38 mm branch repeats the VB35 reset for the side connector.
                    if (aw_PD_KorpusVerbinderSeitlich.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                    {
                        MessageBox.Show("Korpusverbinder (Seitlich) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!\n" +
                                        "Setze Werte auf \"Dübel und Rastex15\"",
                                        "Elvaza3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        aw_PD_KorpusVerbinderSeitlich.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        aw_PD_KorpusVerbinderSeitlich.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                    }
                    // The same reset is applied to the rear connector for 38 mm.
                    if (aw_PD_KorpusVerbinderHinten.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                    {
                        MessageBox.Show("Korpusverbinder (Hinten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!\n" +
                                        "Setze Werte auf \"Dübel und Rastex15\"",
                                        "Elvaza3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        aw_PD_KorpusVerbinderHinten.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        aw_PD_KorpusVerbinderHinten.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                    }
                    #endregion
                    WerteListe.Add(aw_ÜS_Bekantung);
                    WerteListe.Add(aw_PD_BekantungVorne_40er);
                    WerteListe.Add(aw_PD_BekantungHinten_40er);
                    WerteListe.Add(aw_PD_BekantungLinks_40er);
                    WerteListe.Add(aw_PD_BekantungRechts_40er);
                }
                // Example: "Nur Traversen" equals neither "Nur Unterboden" nor "Nur Oberboden", so
                // both the top and the bottom offset groups are listed. Only the two single-board
                // choices hide one group.
                if (aw_PD_BauteilSetzen.CurrentValue != item_NurUnterboden)
                {
                    WerteListe.Add(aw_ÜS_KantenVerschiebungOberboden);
                    WerteListe.Add(aw_NB_AufmaßOberboden_Vorne);
                    WerteListe.Add(aw_NB_AufmaßOberboden_Hinten);
                    WerteListe.Add(aw_NB_AufmaßOberboden_Links);
                    WerteListe.Add(aw_NB_AufmaßOberboden_Rechts);
                }
                // Only "Nur Oberboden" hides the bottom-board offsets.
                if (aw_PD_BauteilSetzen.CurrentValue != item_NurOberboden)
                {
                    WerteListe.Add(aw_ÜS_KantenVerschiebungUnterboden);
                    WerteListe.Add(aw_NB_AufmaßUnterboden_Vorne);
                    WerteListe.Add(aw_NB_AufmaßUnterboden_Hinten);
                    WerteListe.Add(aw_NB_AufmaßUnterboden_Links);
                    WerteListe.Add(aw_NB_AufmaßUnterboden_Rechts);
                }

                #region PlattenSetBodenone PlatteVorneHinten)
                #region 19er Boden
                if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                {
                    // The board set is looked up by the selected material text. The 19 mm family
                    // takes its BodenMaterial from Sidebar.
                    PlaSetBoden = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);
                    BodenMaterial = PlaSetBoden.Sidebar;
                }
                #endregion

                #region 30er Boden
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                {
                    // The 25-30 mm family takes BodenMaterial from Summary instead.
                    PlaSetBoden = BoardCatalog.GetBoard(aw_PD_Material_30er.CurrentValue);
                    BodenMaterial = PlaSetBoden.Summary;
                }
                #endregion

                #region 40er Boden
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                {
                    // The 38 mm family takes BodenMaterial from Notes.
                    PlaSetBoden = BoardCatalog.GetBoard(aw_PD_Material_40er.CurrentValue);
                    BodenMaterial = PlaSetBoden.Notes;
                }
                #endregion
                #endregion

                #region Fachausstattung
                // The Width of the chosen board material is used as the thickness subtracted from
                // the height. Example: with FachHöhe 720 and Width 19, top plus bottom board gives
                // 720 - 38 = 682, and "Nur Oberboden" gives 701.
                float Materialstärke = BodenMaterial.Width;
                // "Traversen + Unterboden" is counted as two thicknesses like top plus bottom.
                // "Nur Oberboden", "Nur Unterboden" and "Nur Traversen" each subtract one.
                if (aw_PD_BauteilSetzen.CurrentValue == item_OberUndUnterboden || aw_PD_BauteilSetzen.CurrentValue == item_TraversenUndUnterboden)
                    FachHöhe = FachHöhe - (2 * Materialstärke);
                else
                    FachHöhe = FachHöhe - (1 * Materialstärke);
                // The heading and pulldown for the nested zone come after all board settings, so
                // the nested zone's controls are listed last.
                WerteListe.Add(aw_ÜS_Fachausstattung);
                WerteListe.Add(aw_PD_ArtikelZone);

                /********** KONTROLLE OB SCHON VORHANDEN UND NICHT ÄNDERN**************************
                * Artikelzone nur erstellen wenn eine neue ausgewählt wurde, sonst bleibt bei
                * jeder Änderung am Oberboden eine neue Artikelzone. Jedes Mal Rechts klicken und
                * löschen ist schwehr mit einer Maus.
                 * ********************************************************/
                if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                {
                    // The nested zone is built with the pulldown's Unit and the reduced height,
                    // while width and depth are passed unchanged from this zone.
                    ArtikelZone = CabinetZones.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit, FachHöhe, Breite, Tiefe);
                }
                // When ArtikelZone is null, the nested part is skipped, and the lists end with the
                // Fachausstattung pulldown.
                if (ArtikelZone != null)
                {
                    // The nested zone is recalculated on every call, including right after it is
                    // created, so a changed board thickness or board choice reaches it.
                    ArtikelZone.ArtikelWerteBerechnen(FachHöhe, Breite, Tiefe);
                    // The nested zone's controls are appended after this zone's own, and its
                    // template entries are appended after the 19 mm template controls.
                    WerteListe.AddRange(ArtikelZone.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                }
                #endregion
            }
        }
    }
}
