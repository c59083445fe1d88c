/*
 * Holds the settings for a cabinet zone whose width is split by middle panels into compartments,
 * and rebuilds its visible and preview control lists on each calculation. The constructor creates
 * every pulldown and input once, runs ArtikelWerteBerechnen and then passes the zone to
 * ArticleTemplate.ApplySelections. ArtikelWerteBerechnen picks a board by the chosen thickness,
 * derives the divider width, splits Breite with a LinearDivision and fills WerteListe only with
 * the controls that fit the current selections. For each compartment it keeps a heading, a
 * pulldown and a child zone in three parallel lists that survive between calls. Each child is
 * recalculated with its own width, and its lists are merged in. Selection changes only show up
 * after ArtikelWerteBerechnen runs again.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    static partial class CabinetZones
    {
        private partial class Mittelseiten : IArtikelZone
        {
            /// <summary>
            /// Creates every control up front, including the sets for all three thicknesses, so
            /// switching a pulldown later only changes which controls get listed, not which exist.
            /// </summary>
            public Mittelseiten(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                this.Name = "Mittelseiten";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;

                // ZonenTyp is fixed to ZoneStandard; nothing in this class changes it afterwards.
                this.ZonenTyp = ZoneKind.ZoneStandard;

                // Both lists are emptied and refilled by ArtikelWerteBerechnen, so they only have
                // to exist before the first call at the end of the constructor.
                this.WerteListe = new List<IValueEntry>();
                this.VorlageWerteListe = new List<IValueEntry>();

                aw_ÜS_FachAufteilung = new SettingItem("Fachaufteilung", Gruppe, true);

                // Text2 of this field holds the division text, with "1:1" as the default.
                // ArtikelWerteBerechnen parses it into compartment widths.
                aw_LB_LtMittelseiten = new PanelInputField(Gruppe + "LtMittelSeiten",
                    "Teilung der Mittelseiten", "KORPUS\\Aufteilung\\MS1", "1:1", Gruppe, true);

                item_MsTyp_MittelSeite = "Mittelseite";
                item_MsTyp_Virtuell_19er = "Virtueller Teiler 19mm";
                item_MsTyp_Virtuell_0er = "Virtueller Teiler 0mm";
                // The three item strings are kept in fields because ArtikelWerteBerechnen compares
                // middlePanelTypePullDown.CurrentValue against them with ==. Each selection needs
                // to match one of these texts exactly.
                items_MsTyp = new string[] { item_MsTyp_MittelSeite, item_MsTyp_Virtuell_19er, item_MsTyp_Virtuell_0er };
                middlePanelTypePullDown = new PulldownControl(Gruppe + "MittelseitenTyp", "Mittelseitentyp", "", "",
                    items_MsTyp, item_MsTyp_MittelSeite, Gruppe, true);

                item_ja = "Ja";
                item_nein = "Nein";
                items_jaNein = new string[] { item_ja, item_nein };
                // Defaults to "Nein" and is only added to WerteListe when the virtual 0mm divider
                // is selected.
                aw_PD_MsViBtBearbeitungVererben = new PulldownControl(Gruppe + "MsViBtBearbeitungVererben",
                    "Bearbeitung übertragen", "", "", items_jaNein, item_nein, Gruppe, true);

                item_MatDicke_19er = "ca. 19mm";
                item_MatDicke_30er = "25 - 30mm";
                item_MatDicke_40er = "ca. 38mm";
                // Order matters only for the default: items_MaterialDicke[0], the 19mm entry,
                // becomes the initial selection. ArtikelWerteBerechnen matches the current value
                // against the same three strings.
                items_MaterialDicke = new string[] { item_MatDicke_19er, item_MatDicke_30er, item_MatDicke_40er };
                aw_PD_MaterialDicke = new PulldownControl(Gruppe + "MaterialStärke", "MaterialStärke", "BGREZUSCHNITT\\Dicke", "",
                    items_MaterialDicke, items_MaterialDicke[0], Gruppe, true);

                // Only the 19mm type, material and front-edge pulldowns get ItemCode arguments.
                // The 30mm and 40mm counterparts and the remaining edge pulldowns are built
                // without one.
                aw_PD_MittelseitenMaterialTyp_19er = new PulldownControl(Gruppe + "MittelseitenMaterialTyp", "Materialtyp", "", "", null, null, Gruppe, true, ItemCode.ItemCode01);
                aw_PD_MittelseitenMaterial_19er = new PulldownControl(Gruppe + "MittelseitenMaterial", "Mittelseitenmaterial", "KORPUS\\KorpusMaterial", "", null, null, Gruppe, true, ItemCode.ItemCode02);
                // The helper object receives the type and material pulldowns and is not stored, so
                // it exists only for what its constructor does to those two controls.
                new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MittelseitenMaterialTyp_19er, aw_PD_MittelseitenMaterial_19er);
                aw_PD_BekantungVorne_19er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne", "Bekantung vorne", "", "", null, null, Gruppe, true, ItemCode.ItemCode03);
                // Each edge pulldown is paired with the same type pulldown through a Kanten
                // helper. The front edge passes StdWert_Kante.Dekorgleich, and the back, top and
                // bottom edges pass KeineKante.
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelseitenMaterialTyp_19er, aw_PD_BekantungVorne_19er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                aw_PD_BekantungHinten_19er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten", "Bekantung hinten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelseitenMaterialTyp_19er, aw_PD_BekantungHinten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungOben_19er = new PulldownControl(Gruppe + "MittelseitenBekantungOben", "Bekantung oben", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelseitenMaterialTyp_19er, aw_PD_BekantungOben_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungUnten_19er = new PulldownControl(Gruppe + "MittelseitenBekantungUnten", "Bekantung unten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelseitenMaterialTyp_19er, aw_PD_BekantungUnten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);


                // Same structure as the 19mm set, but with "_30er" appended to each key, which
                // keeps the keys distinct within one Gruppe.
                aw_PD_MittelseitenMaterialTyp_30er = new PulldownControl(Gruppe + "MittelseitenMaterialTyp_30er", "Materialtyp", "", "", null, null, Gruppe, true);
                aw_PD_MittelseitenMaterial_30er = new PulldownControl(Gruppe + "MittelseitenMaterial_30er", "Mittelseitenmaterial", "KORPUS\\KorpusMaterial", "", null, null, Gruppe, true);
                new BoardPulldownControls.Platten_Korpus_30er(aw_PD_MittelseitenMaterialTyp_30er, aw_PD_MittelseitenMaterial_30er);
                aw_PD_BekantungVorne_30er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne_30er", "Bekantung vorne", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelseitenMaterialTyp_30er, aw_PD_BekantungVorne_30er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                aw_PD_BekantungHinten_30er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten_30er", "Bekantung hinten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelseitenMaterialTyp_30er, aw_PD_BekantungHinten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungOben_30er = new PulldownControl(Gruppe + "MittelseitenBekantungOben_30er", "Bekantung oben", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelseitenMaterialTyp_30er, aw_PD_BekantungOben_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungUnten_30er = new PulldownControl(Gruppe + "MittelseitenBekantungUnten_30er", "Bekantung unten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelseitenMaterialTyp_30er, aw_PD_BekantungUnten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);


                // Third parallel set for the 40mm thickness, keyed with "_40er" and using the 40er
                // helper classes.
                aw_PD_MittelseitenMaterialTyp_40er = new PulldownControl(Gruppe + "MittelseitenMaterialTyp_40er", "Materialtyp", "", "", null, null, Gruppe, true);
                aw_PD_MittelseitenMaterial_40er = new PulldownControl(Gruppe + "MittelseitenMaterial_40er", "Mittelseitenmaterial", "KORPUS\\KorpusMaterial", "", null, null, Gruppe, true);
                new BoardPulldownControls.Platten_Korpus_40er(aw_PD_MittelseitenMaterialTyp_40er, aw_PD_MittelseitenMaterial_40er);
                aw_PD_BekantungVorne_40er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne_40er", "Bekantung vorne", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelseitenMaterialTyp_40er, aw_PD_BekantungVorne_40er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                aw_PD_BekantungHinten_40er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten_40er", "Bekantung hinten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelseitenMaterialTyp_40er, aw_PD_BekantungHinten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungOben_40er = new PulldownControl(Gruppe + "MittelseitenBekantungOben_40er", "Bekantung oben", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelseitenMaterialTyp_40er, aw_PD_BekantungOben_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungUnten_40er = new PulldownControl(Gruppe + "MittelseitenBekantungUnten_40er", "Bekantung unten", "", "", null, null, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelseitenMaterialTyp_40er, aw_PD_BekantungUnten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);


                // Connector pulldown for top and bottom, defaulting to item_DuebelUndRastex15.
                // ArtikelWerteBerechnen forces it back to that value when VB35 is picked with the
                // thicker boards.
                aw_PD_KorpusVerbinderObenUnten = new PulldownControl(Gruppe + "KorpusVerbinderMittelseiten", "Korpusverbinder oben und unten", "", "KORPUS\\KVB",
                    MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true, ItemCode.ItemCode07);
                // The back connector uses the same item list but defaults to item_ohne.
                aw_PD_KorpusVerbinderHinten = new PulldownControl(Gruppe + "KorpusVerbinderMittelseitenHi", "Korpusverbinder hinten", "", "KORPUS\\KVB",
                    MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_ohne, Gruppe, true);
                // These three lists are indexed in lockstep by compartment number, start empty and
                // only grow inside ArtikelWerteBerechnen.
                FachListe_ArtikelZonen = new List<IArtikelZone>();
                FachListe_Überschriften = new List<SettingItem>();
                FachListe_Pulldowns = new List<PulldownControl>();

                aw_ÜS_KantenVerschiebungMittelseite = new SettingItem("Kantenverschiebung Mittelseite", Gruppe, true);
                // The heading is hidden but is still added to WerteListe before the four offset
                // inputs.
                aw_ÜS_KantenVerschiebungMittelseite.isVisible = false;
                // Each offset input starts at 0 and accepts values from -9999 to 9999.
                aw_NB_AufmaßMittelseite_Vorne = new NumericInput(Gruppe + "AufmMittelseiteVorne", "Vorne", "KORPUS\\Kantenverschiebung", 0, -9999, 9999,
                    Gruppe, true);
                aw_NB_AufmaßMittelseite_Hinten = new NumericInput(Gruppe + "AufmMittelseiteHinten", "Hinten", "KORPUS\\Kantenverschiebung", 0, -9999, 9999,
                    Gruppe, true);
                aw_NB_AufmaßMittelseite_Oben = new NumericInput(Gruppe + "AufmMittelseiteOben", "Oben", "KORPUS\\Kantenverschiebung", 0, -9999, 9999,
                    Gruppe, true);
                aw_NB_AufmaßMittelseite_Unten = new NumericInput(Gruppe + "AufmMittelseiteUnten", "Unten", "KORPUS\\Kantenverschiebung", 0, -9999, 9999,
                    Gruppe, true);

                // All four offset inputs are marked IsDefault right after creation, before any
                // selection has been applied.
                aw_NB_AufmaßMittelseite_Vorne.IsDefault = true;
                aw_NB_AufmaßMittelseite_Hinten.IsDefault = true;
                aw_NB_AufmaßMittelseite_Oben.IsDefault = true;
                aw_NB_AufmaßMittelseite_Unten.IsDefault = true;

                // The first calculation fills WerteListe, VorlageWerteListe and the compartment
                // lists from the constructor's dimensions.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);

                // Runs after the first calculation, so the zone's lists are already populated when
                // ArticleTemplate.ApplySelections receives it.
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Stores the new dimensions, then rebuilds both lists from scratch, so repeated calls
            /// never duplicate entries. Child zones are created or reused and recalculated
            /// recursively, and their lists are appended to this zone's lists.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                this.Höhe = FachHöhe;
                this.Breite = FachBreite;
                this.Tiefe = FachTiefe;
                 
                // Clearing first is what makes the method repeatable. Every control is re-added
                // below according to the current selections.
                this.WerteListe.Clear();
                this.VorlageWerteListe.Clear();

                //Vorschau-Block
                VorlageWerteListe.Add(aw_PD_MittelseitenMaterialTyp_19er);
                // The preview list always holds the 19mm type, material and front-edge pulldowns,
                // whatever thickness is selected.
                VorlageWerteListe.Add(aw_PD_MittelseitenMaterial_19er);
                VorlageWerteListe.Add(aw_PD_BekantungVorne_19er);
                VorlageWerteListe.Add(aw_PD_KorpusVerbinderObenUnten);

                // The thickness selection decides which material pulldown is looked up in
                // BoardCatalog and which board member becomes MsMaterial: Sidebar for 19mm,
                // Summary for 30mm, Notes for 40mm. If none matches, PlaSetMs and MsMaterial keep
                // the values from the previous call.
                if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                {
                    this.PlaSetMs = BoardCatalog.GetBoard(aw_PD_MittelseitenMaterial_19er.CurrentValue);
                    this.MsMaterial = PlaSetMs.Sidebar;
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                {
                    this.PlaSetMs = BoardCatalog.GetBoard(aw_PD_MittelseitenMaterial_30er.CurrentValue);
                    this.MsMaterial = PlaSetMs.Summary;
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                {
                    this.PlaSetMs = BoardCatalog.GetBoard(aw_PD_MittelseitenMaterial_40er.CurrentValue);
                    this.MsMaterial = PlaSetMs.Notes;
                }

                // The divider width starts as the board width and is overridden by the panel type.
                // Example: with the virtual 19mm divider it is 19, and with the virtual 0mm
                // divider it is 0, whatever MsMaterial.Width is.
                float AufteilungsBreiteML = MsMaterial.Width;
                AufteilungsBreiteML = (middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_19er) ? 19 : AufteilungsBreiteML;
                AufteilungsBreiteML = (middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_0er) ? 0 : AufteilungsBreiteML;
                
                #region Zählt auch zum "Vorschau-Block"
                WerteListe.Add(aw_ÜS_FachAufteilung);

                WerteListe.Add(aw_LB_LtMittelseiten);               
                // The LinearDivision is created once and kept in the field. Later calls reparse
                // the current text against the new Breite and divider width instead of replacing
                // it.
                if (this.aw_LB_LtMittelseiten.Formatter == null)
                {
                    this.aw_LB_LtMittelseiten.Formatter = new LinearDivision(aw_LB_LtMittelseiten.Text2, Breite, AufteilungsBreiteML);
                }
                else
                {
                    this.aw_LB_LtMittelseiten.Formatter.TryParseDivision(aw_LB_LtMittelseiten.Text2, Breite, AufteilungsBreiteML);
                }

                WerteListe.Add(middlePanelTypePullDown);
                // Only the virtual 0mm divider shows the inheritance pulldown. Neither virtual
                // type shows thickness, material, edge or connector controls.
                if (middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_0er)
                {
                    WerteListe.Add(aw_PD_MsViBtBearbeitungVererben);
                }
                // A real middle panel lists the thickness pulldown, then the six controls of the
                // matching thickness set, then both connector pulldowns.
                if (middlePanelTypePullDown.CurrentValue == item_MsTyp_MittelSeite)
                {
                    WerteListe.Add(aw_PD_MaterialDicke);
                    if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                    {
                        WerteListe.Add(aw_PD_MittelseitenMaterialTyp_19er);
                        WerteListe.Add(aw_PD_MittelseitenMaterial_19er);
                        WerteListe.Add(aw_PD_BekantungVorne_19er);
                        WerteListe.Add(aw_PD_BekantungHinten_19er);
                        WerteListe.Add(aw_PD_BekantungOben_19er);
                        WerteListe.Add(aw_PD_BekantungUnten_19er);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                    {
                        WerteListe.Add(aw_PD_MittelseitenMaterialTyp_30er);
                        WerteListe.Add(aw_PD_MittelseitenMaterial_30er);
                        WerteListe.Add(aw_PD_BekantungVorne_30er);
                        WerteListe.Add(aw_PD_BekantungHinten_30er);
                        WerteListe.Add(aw_PD_BekantungOben_30er);
                        WerteListe.Add(aw_PD_BekantungUnten_30er);

                        // For 30mm boards a VB35 connector is reset with a message box. Both
                        // CurrentValue and ValueBox.Text are set, so the stored value and the
                        // displayed text stay in step. The 19mm branch has no such check.
                        if (aw_PD_KorpusVerbinderObenUnten.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                        {
                            MessageBox.Show("Korpusverbinder (oben und unten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!" +
                                "\nSetze Werte auf \"Dübel und Rastex15\"", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_KorpusVerbinderObenUnten.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                            aw_PD_KorpusVerbinderObenUnten.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        }
                        if (aw_PD_KorpusVerbinderHinten.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                        {
                            MessageBox.Show("Korpusverbinder (hinten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!" +
                                "\nSetze Werte auf \"Dübel und Rastex15\"", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_KorpusVerbinderHinten.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                            aw_PD_KorpusVerbinderHinten.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        }
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                    {
                        WerteListe.Add(aw_PD_MittelseitenMaterialTyp_40er);
                        WerteListe.Add(aw_PD_MittelseitenMaterial_40er);
                        WerteListe.Add(aw_PD_BekantungVorne_40er);
                        WerteListe.Add(aw_PD_BekantungHinten_40er);
                        WerteListe.Add(aw_PD_BekantungOben_40er);
                        WerteListe.Add(aw_PD_BekantungUnten_40er);


                        // Same VB35 reset as in the 30mm branch, repeated for the 40mm set.
                        if (aw_PD_KorpusVerbinderObenUnten.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                        {
                            MessageBox.Show("Korpusverbinder (oben und unten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!" +
                                "\nSetze Werte auf \"Dübel und Rastex15\"", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_KorpusVerbinderObenUnten.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                            aw_PD_KorpusVerbinderObenUnten.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        }
                        if (aw_PD_KorpusVerbinderHinten.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                        {
                            MessageBox.Show("Korpusverbinder (hinten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!" +
                                "\nSetze Werte auf \"Dübel und Rastex15\"", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_KorpusVerbinderHinten.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                            aw_PD_KorpusVerbinderHinten.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        }
                    }

                    // The connectors are appended after the thickness set, so they only appear for
                    // a real middle panel.
                    WerteListe.Add(aw_PD_KorpusVerbinderObenUnten);
                    WerteListe.Add(aw_PD_KorpusVerbinderHinten);
                }
                #endregion

                #region LeistungsTeiler

                // If the division text does not parse, no compartment controls or child zones are
                // listed. The stored compartment lists stay untouched.
                if (this.aw_LB_LtMittelseiten.Formatter.IsValid)
                {
                    // The loop runs PartCount + 1 times and reads Spacings[i] on each pass. For
                    // example, PartCount 2 handles compartments 0, 1 and 2. Compartments stored at
                    // a higher index from an earlier, finer division stay in the lists but are not
                    // listed.
                    for (int i = 0; i <= aw_LB_LtMittelseiten.Formatter.PartCount; i++)
                    {
                        // The Count check uses FachListe_ArtikelZonen alone, so the heading and
                        // pulldown lists must always be the same length as it.
                        if (FachListe_ArtikelZonen.Count > i)
                        {
                            WerteListe.Add(FachListe_Überschriften[i]);
                            WerteListe.Add(FachListe_Pulldowns[i]);

                            // A child zone is reused only while its Name equals the text chosen in
                            // its pulldown. Otherwise CreateZone builds a new one with the
                            // compartment's width from Spacings[i].
                            if (FachListe_ArtikelZonen[i] == null || FachListe_ArtikelZonen[i].Name != FachListe_Pulldowns[i].CurrentValue)
                            {
                                FachListe_ArtikelZonen[i] =
                                    CreateZone(FachListe_Pulldowns[i].CurrentValue, FachListe_Pulldowns[i].Unit, Höhe, aw_LB_LtMittelseiten.Formatter.Spacings[i], Tiefe);
                            }
                            // A null child, from CreateZone or a null entry left in the list,
                            // contributes no controls, but its heading and pulldown were already
                            // listed above.
                            if (FachListe_ArtikelZonen[i] != null)
                            {
                                FachListe_ArtikelZonen[i].ArtikelWerteBerechnen(Höhe,aw_LB_LtMittelseiten.Formatter.Spacings[i], Tiefe);
                                WerteListe.AddRange(FachListe_ArtikelZonen[i].WerteListe);
                                VorlageWerteListe.AddRange(FachListe_ArtikelZonen[i].VorlageWerteListe);
                            }
                        }
                        else
                        {
                            // Compartment numbering is one-based in the visible text and group
                            // key. For example, i = 0 gives "1. Fach von links" and group Gruppe +
                            // "#Fach_1".
                            FachListe_Überschriften.Add(new SettingItem(
                                (i + 1).ToString() + ". Fach von links", Gruppe + "#Fach_" + (i + 1).ToString(), true));
                            // A new compartment's pulldown offers Zones and starts at
                            // ZonenItem.ArtikelZone_Leer. The child zone is created from that
                            // default on the same pass.
                            FachListe_Pulldowns.Add(new PulldownControl(Gruppe + "ArtikelZoneF" + (i + 1).ToString(), "Fachausstattung", "", "ArtikelZone",
                                Zones, ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_" + (i + 1).ToString(), true));

                            WerteListe.Add(FachListe_Überschriften[i]);
                            WerteListe.Add(FachListe_Pulldowns[i]);

                            // Appending keeps index i aligned with the heading and pulldown just
                            // added at the same index.
                            this.FachListe_ArtikelZonen.Add(
                                CreateZone(FachListe_Pulldowns[i].CurrentValue, FachListe_Pulldowns[i].Unit, Höhe, aw_LB_LtMittelseiten.Formatter.Spacings[i], Tiefe));
                            FachListe_ArtikelZonen[i].ArtikelWerteBerechnen(Höhe, aw_LB_LtMittelseiten.Formatter.Spacings[i], Tiefe);
                            WerteListe.AddRange(FachListe_ArtikelZonen[i].WerteListe);
                            VorlageWerteListe.AddRange(FachListe_ArtikelZonen[i].VorlageWerteListe);
                        }

                    }
                }
                #endregion

                #region WerteListe Kanten-Aufmaße
                // The edge-offset heading and its four inputs are always appended last, after all
                // compartment controls, whatever the panel type or division.
                WerteListe.Add(aw_ÜS_KantenVerschiebungMittelseite);
                WerteListe.Add(aw_NB_AufmaßMittelseite_Vorne);
                WerteListe.Add(aw_NB_AufmaßMittelseite_Hinten);
                WerteListe.Add(aw_NB_AufmaßMittelseite_Oben);
                WerteListe.Add(aw_NB_AufmaßMittelseite_Unten);
                #endregion

            }
        }
    }
}
