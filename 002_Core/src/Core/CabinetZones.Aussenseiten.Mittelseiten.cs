/*
 * Two side-panel zones of CabinetZones live here. Aussenseiten's ArtikelWerteBerechnen rebuilds
 * the list of settings the user sees from the chosen board thickness and which sides to place, and
 * creates or reuses a nested ArtikelZone that gets the width left between the sides. Its
 * KonstruktionBerechnen then reads those same pulldown and number fields to build left and/or
 * right side panels, lengthen them by the allowances, resolve overlaps with neighbouring panels,
 * add connector drillings, and pass the reduced space on to the nested zone. The two methods share
 * the pulldown fields, PlaSetSeiten, SeitenMaterial, ArtikelZone and the Höhe/Breite/Tiefe
 * properties, so the values pass should run before the construction pass for the nested zone to
 * match the current selection. Mittelseiten holds the zone properties and the option fields for a
 * middle side panel.
 */
namespace Core
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using graficInterface;

    internal static partial class CabinetZones
    {
        private partial class Aussenseiten : IArtikelZone
        {
            #region [Fachboden Aussenseiten Funktionen]
            /// <summary>
            /// Each call rebuilds both lists from scratch for the given compartment size.
            /// VorlageWerteListe always gets the same five 19 mm entries whatever thickness is
            /// chosen, while WerteListe follows the current selections. The nested zone's own
            /// entries are appended at the end.
            /// </summary>
            public void /* ArtikelWerteBerechnen */ ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;
                // Clearing first keeps repeated calls from piling up entries; each pass lists only
                // what the current selections allow.
                WerteListe.Clear();
                VorlageWerteListe.Clear();

                //Erstmal alle möglichen Attribute in die VorlageWerteListe packen, wählen immer den maximal möglichen Aufruf
                VorlageWerteListe.Add((IValueEntry)aw_PD_MaterialTyp_19er);
                VorlageWerteListe.Add((IValueEntry)aw_PD_Material_19er);
                VorlageWerteListe.Add((IValueEntry)aw_PD_KorpusVerbinderObenUnten);
                VorlageWerteListe.Add((IValueEntry)aw_PD_BekantungVorne_19er);
                VorlageWerteListe.Add((IValueEntry)aw_PD_BekantungHinten_19er);

                // These two entries always come first because their values decide what follows:
                // changing the placement or the thickness changes the rest of the list on the next
                // call.
                WerteListe.Add((IValueEntry)aw_PD_BauteilSetzen);
                WerteListe.Add((IValueEntry)aw_PD_MaterialDicke);

                // Exactly one branch adds material, connector and edging entries; a MaterialDicke
                // value matching none of the three strings adds none of them.
                if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                {
                    WerteListe.Add((IValueEntry)aw_PD_MaterialTyp_19er);
                    WerteListe.Add((IValueEntry)aw_PD_Material_19er);
                    WerteListe.Add((IValueEntry)aw_PD_KorpusVerbinderObenUnten);
                    WerteListe.Add((IValueEntry)aw_PD_KorpusVerbinderHinten);
                    WerteListe.Add((IValueEntry)aw_ÜS_Bekantung);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungVorne_19er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungHinten_19er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungOben_19er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungUnten_19er);
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                {
                    WerteListe.Add((IValueEntry)aw_PD_MaterialTyp_30er);
                    WerteListe.Add((IValueEntry)aw_PD_Material_30er);
                    WerteListe.Add((IValueEntry)aw_PD_KorpusVerbinderObenUnten);
                    WerteListe.Add((IValueEntry)aw_PD_KorpusVerbinderHinten);

                    //Keine VB35 wenn Platte 30er
                    if (aw_PD_KorpusVerbinderObenUnten.CurrentValue == Core.MaterialDefaults.KorpusVerbinder.item_VB35)
                    {
                        // VB35 is rejected for 30 mm boards. The selection is reset in
                        // CurrentValue, which the construction pass reads, and in ValueBox.Text so
                        // the shown box agrees. After the reset this check no longer matches, so
                        // the message shows once per offending choice.
                        MessageBox.Show(
                            "Korpusverbinder (Oben und Unten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!" +
                            "\nSetze Werte auf \"Dübel und Rastex15\"",
                            "Gekko3D",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk)
                        ;
                        aw_PD_KorpusVerbinderObenUnten.CurrentValue = Core.MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        aw_PD_KorpusVerbinderObenUnten.ValueBox.Text = Core.MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                    }
                    // The back connector is checked on its own, so one pass can show two messages
                    // when both connectors were set to VB35.
                    if (aw_PD_KorpusVerbinderHinten.CurrentValue == Core.MaterialDefaults.KorpusVerbinder.item_VB35)
                    {
                        MessageBox.Show(
                            "Korpusverbinder (Hinten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!" +
                            "\nSetze Werte auf \"Dübel und Rastex15\"",
                            "Gekko3D",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk)
                        ;
                        aw_PD_KorpusVerbinderHinten.CurrentValue = Core.MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        aw_PD_KorpusVerbinderHinten.ValueBox.Text = Core.MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                    }

                    WerteListe.Add((IValueEntry)aw_ÜS_Bekantung);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungVorne_30er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungHinten_30er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungOben_30er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungUnten_30er);
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                {
                    WerteListe.Add((IValueEntry)aw_PD_MaterialTyp_40er);
                    WerteListe.Add((IValueEntry)aw_PD_Material_40er);
                    WerteListe.Add((IValueEntry)aw_PD_KorpusVerbinderObenUnten);
                    WerteListe.Add((IValueEntry)aw_PD_KorpusVerbinderHinten);

                    //Keine VB35 wenn Platte 40er
                    if (aw_PD_KorpusVerbinderObenUnten.CurrentValue == Core.MaterialDefaults.KorpusVerbinder.item_VB35)
                    {
                        // Same rule as in the 30 mm branch: a VB35 top/bottom connector is reset
                        // to Dübel und Rastex15 in both the value and the visible box.
                        MessageBox.Show(
                            "Korpusverbinder (Seitlich) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!" +
                            "\nSetze Werte auf \"Dübel und Rastex15\"",
                            "Gekko3D",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk)
                        ;
                        aw_PD_KorpusVerbinderObenUnten.CurrentValue = Core.MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        aw_PD_KorpusVerbinderObenUnten.ValueBox.Text = Core.MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                    }
                    // Back connector check for 40 mm, handled the same way as for 30 mm.
                    if (aw_PD_KorpusVerbinderHinten.CurrentValue == Core.MaterialDefaults.KorpusVerbinder.item_VB35)
                    {
                        MessageBox.Show(
                            "Korpusverbinder (Hinten) \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!" +
                            "\nSetze Werte auf \"Dübel und Rastex15\"",
                            "Gekko3D",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk)
                        ;
                        aw_PD_KorpusVerbinderHinten.CurrentValue = Core.MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        aw_PD_KorpusVerbinderHinten.ValueBox.Text = Core.MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                    }

                    WerteListe.Add((IValueEntry)aw_ÜS_Bekantung);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungVorne_40er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungHinten_40er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungOben_40er);
                    WerteListe.Add((IValueEntry)aw_PD_BekantungUnten_40er);
                }

                // Left-side allowance inputs appear for every placement except right-only;
                // together with the next block, a both-sides placement shows both sets.
                if (aw_PD_BauteilSetzen.CurrentValue != item_NurRechteSeite)
                {
                    WerteListe.Add((IValueEntry)aw_ÜS_KantenVerschiebungLinkeSeite);
                    WerteListe.Add((IValueEntry)aw_NB_AufmaßLinkeSeite_Vorne);
                    WerteListe.Add((IValueEntry)aw_NB_AufmaßLinkeSeite_Hinten);
                    WerteListe.Add((IValueEntry)aw_NB_AufmaßLinkeSeite_Oben);
                    WerteListe.Add((IValueEntry)aw_NB_AufmaßLinkeSeite_Unten);
                }

                // Right-side allowance inputs appear for every placement except left-only.
                if (aw_PD_BauteilSetzen.CurrentValue != item_NurLinkeSeite)
                {
                    WerteListe.Add((IValueEntry)aw_ÜS_KantenVerschiebungRechteSeite);
                    WerteListe.Add((IValueEntry)aw_NB_AufmaßRechteSeite_Vorne);
                    WerteListe.Add((IValueEntry)aw_NB_AufmaßRechteSeite_Hinten);
                    WerteListe.Add((IValueEntry)aw_NB_AufmaßRechteSeite_Oben);
                    WerteListe.Add((IValueEntry)aw_NB_AufmaßRechteSeite_Unten);
                }

                //MaterialTypDicke wählen
                if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                {
                    // The board comes from the thickness-specific material pulldown, and the side
                    // material from a different member per thickness: Sidebar for 19 mm, Summary
                    // for 30 mm, Notes for 40 mm. KonstruktionBerechnen repeats this mapping, so
                    // the two must be kept in step.
                    PlaSetSeiten = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);
                    SeitenMaterial = PlaSetSeiten.Sidebar;
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                {
                    PlaSetSeiten = BoardCatalog.GetBoard(aw_PD_Material_30er.CurrentValue);
                    SeitenMaterial = PlaSetSeiten.Summary;
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                {
                    PlaSetSeiten = BoardCatalog.GetBoard(aw_PD_Material_40er.CurrentValue);
                    SeitenMaterial = PlaSetSeiten.Notes;
                }
                //Holzstärke wählen - egal
                PlaSetSeiten = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);

                // The side material's Width serves as panel thickness when reducing the space for
                // the nested zone.
                float SeitenBreite = SeitenMaterial.Width;
                // With both sides two thicknesses come off, otherwise one. Example: Breite 600 and
                // SeitenBreite 19 give 562 for both sides and 581 for left-only or right-only.
                float ZonenBreite = aw_PD_BauteilSetzen.CurrentValue == item_LinkeUndRechteSeite ? this.Breite - 2 * SeitenBreite : this.Breite - 1 * SeitenBreite;
                WerteListe.Add((IValueEntry)aw_ÜS_Fachausstattung);
                WerteListe.Add((IValueEntry)aw_PD_ArtikelZone);

                //ArtikelZoneObjekt erstellen, wenn neuer Auswahltext oder noch nicht vorher existent
                //muss außerhalb, zum dynamischen Aufbau der WerteListe schon verwendet werden können
                if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                {
                    // The nested zone is created with the reduced ZonenBreite, not the full
                    // compartment width.
                    ArtikelZone = CabinetZones.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit, Höhe, ZonenBreite, Tiefe);
                }


                //Und wenn es das ArtikelZoneObjekt gibt, dann anhängen und mit berechnen
                if (ArtikelZone != null)
                {
                    // Even a reused zone is recalculated with the current size each pass, so its
                    // lists reflect the new dimensions before they are appended after this zone's
                    // own entries.
                    ArtikelZone.ArtikelWerteBerechnen(Höhe, ZonenBreite, Tiefe);
                    WerteListe.AddRange(ArtikelZone.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                }
            }

            /// <summary>
            /// Builds the physical parts inside the compartment bounded by the six given panels.
            /// Any exception in the body is caught and turned into an error marker on the left
            /// panel's board instead of being thrown on.
            /// </summary>
            public void /* KonstruktionBerechnen */ KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                //Bauteile für Verbinder
                try
                {
                    // Only one or two top panels are handled; with two, both get connectors, but
                    // the overlap tests below look only at the first.
                    Panel3 Bt_OK1 = null;
                    Panel3 Bt_OK2 = null;
                    bool ZweiObereBauteile = false;
                    if (BtOben.Length == 1)
                    {
                        Bt_OK1 = BtOben[0];
                    }
                    if (BtOben.Length == 2)
                    {
                        Bt_OK1 = BtOben[0];
                        Bt_OK2 = BtOben[1];
                        ZweiObereBauteile = true;
                    }

                    // New side panels are placed on the same board as the left bounding panel.
                    IPlacementItem ebene = BtLinks.Board;
                    // The base point is the inner corner: the left panel's X, just behind the
                    // front panel, and just above the bottom panel.
                    Vector3 BasisPunktObenLinksVorne = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);

                    // Inner sizes come from the bounding panels. Example: top at Z 720 and bottom
                    // at Z 0 with thickness 19 give Höhe 701; the right panel's X minus its
                    // thickness minus the left panel's X gives Breite.
                    Höhe = Bt_OK1.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;

                    // These raw defaults stay in use only if MaterialDicke matches none of the
                    // three thicknesses.
                    ItemStyle Bekantung_VO = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
                    ItemStyle Bekantung_HI = Bekantung_VO;
                    ItemStyle Bekantung_OB = Bekantung_VO;
                    ItemStyle Bekantung_UN = Bekantung_VO;

                    //Klebekante part2
                    if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                    {
                        PlaSetSeiten = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);
                        SeitenMaterial = PlaSetSeiten.Sidebar;
                        Bekantung_VO = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_19er.CurrentValue, SeitenMaterial);
                        Bekantung_HI = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_19er.CurrentValue, SeitenMaterial);
                        Bekantung_OB = BoardCatalog.GetEdgeBanding(aw_PD_BekantungOben_19er.CurrentValue, SeitenMaterial);
                        Bekantung_UN = BoardCatalog.GetEdgeBanding(aw_PD_BekantungUnten_19er.CurrentValue, SeitenMaterial);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                    {
                        PlaSetSeiten = BoardCatalog.GetBoard(aw_PD_Material_30er.CurrentValue);
                        SeitenMaterial = PlaSetSeiten.Summary;
                        Bekantung_VO = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_30er.CurrentValue, SeitenMaterial);
                        Bekantung_HI = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_30er.CurrentValue, SeitenMaterial);
                        Bekantung_OB = BoardCatalog.GetEdgeBanding(aw_PD_BekantungOben_30er.CurrentValue, SeitenMaterial);
                        Bekantung_UN = BoardCatalog.GetEdgeBanding(aw_PD_BekantungUnten_30er.CurrentValue, SeitenMaterial);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                    {
                        PlaSetSeiten = BoardCatalog.GetBoard(aw_PD_Material_40er.CurrentValue);
                        SeitenMaterial = PlaSetSeiten.Notes;
                        Bekantung_VO = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_40er.CurrentValue, SeitenMaterial);
                        Bekantung_HI = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_40er.CurrentValue, SeitenMaterial);
                        Bekantung_OB = BoardCatalog.GetEdgeBanding(aw_PD_BekantungOben_40er.CurrentValue, SeitenMaterial);
                        Bekantung_UN = BoardCatalog.GetEdgeBanding(aw_PD_BekantungUnten_40er.CurrentValue, SeitenMaterial);
                    }

                    //Injiziere in A_Gruppen die Werte Breite, Höhe und Tiefe
                    if (this.Gruppe == ArticleConfigurator.SelectedNodeKey) // GruppenName
                    {
                        ArticleConfigurator.ViewTarget = BasisPunktObenLinksVorne;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = Tiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;
                    }

                    Panel3 SLinks = null;
                    float FachSE_LI_VO;
                    float FachSE_LI_HI;
                    float FachSE_LI_OB;
                    float FachSE_LI_UN;
                    // The left side is skipped for right-only placement, leaving SLinks null;
                    // everything later checks that before use.
                    if (aw_PD_BauteilSetzen.CurrentValue != item_NurRechteSeite)
                    {
                        FachSE_LI_VO = aw_NB_AufmaßLinkeSeite_Vorne.Value;
                        FachSE_LI_HI = aw_NB_AufmaßLinkeSeite_Hinten.Value;
                        FachSE_LI_OB = aw_NB_AufmaßLinkeSeite_Oben.Value;
                        FachSE_LI_UN = aw_NB_AufmaßLinkeSeite_Unten.Value;

                        // The allowances grow the panel and shift its origin. Example: Höhe 701,
                        // Oben 10, Unten 5 give a height of 716 starting 5 below the base point;
                        // Vorne and Hinten add to the depth the same way. Keyed by Gruppe + "SL",
                        // so later passes find the existing panel.
                        SLinks = Panel3.GetOrCreate(ebene, "Seite links", Gruppe + "SL", Höhe + FachSE_LI_UN + FachSE_LI_OB, Tiefe + FachSE_LI_VO + FachSE_LI_HI, SeitenMaterial, false,
                                Bekantung_VO,
                                Bekantung_HI,
                                Bekantung_UN,
                                Bekantung_OB,
                                new Vector3(BasisPunktObenLinksVorne.X + SeitenMaterial.Width, BasisPunktObenLinksVorne.Y - FachSE_LI_VO, BasisPunktObenLinksVorne.Z - FachSE_LI_UN),
                                Panel3.SideOrientation);
                    }

                    Panel3 SRechts = null;
                    float FachSE_RE_VO;
                    float FachSE_RE_HI;
                    float FachSE_RE_OB;
                    float FachSE_RE_UN;
                    if (aw_PD_BauteilSetzen.CurrentValue != item_NurLinkeSeite)
                    {
                        FachSE_RE_VO = aw_NB_AufmaßRechteSeite_Vorne.Value;
                        FachSE_RE_HI = aw_NB_AufmaßRechteSeite_Hinten.Value;
                        FachSE_RE_OB = aw_NB_AufmaßRechteSeite_Oben.Value;
                        FachSE_RE_UN = aw_NB_AufmaßRechteSeite_Unten.Value;

                        // The right side sits at the base X plus the full inner Breite, with the
                        // same allowance rules and key Gruppe + "SR".
                        SRechts = Panel3.GetOrCreate(ebene, "Seite rechts", Gruppe + "SR", Höhe + FachSE_RE_UN + FachSE_RE_OB, Tiefe + FachSE_RE_VO + FachSE_RE_HI, SeitenMaterial, false,
                            Bekantung_VO,
                            Bekantung_HI,
                            Bekantung_UN,
                            Bekantung_OB,
                            new Vector3(BasisPunktObenLinksVorne.X + Breite, BasisPunktObenLinksVorne.Y - FachSE_RE_VO, BasisPunktObenLinksVorne.Z - FachSE_RE_UN),
                            Panel3.SideOrientation);
                    }

                    //Damit des Stutzen - die Fachböden für Aufmaß anpassen
                    if (aw_NB_AufmaßLinkeSeite_Oben.Value > 0 && SLinks != null)
                    {
                        // Overlap is resolved only where an allowance is positive, because only
                        // then does the lengthened side reach into the neighbouring panel. These
                        // checks read the input fields directly, not the locals above.
                        CollisionChecker.ResolveCollisions(SLinks, BtOben, true);
                    }
                    if (aw_NB_AufmaßLinkeSeite_Unten.Value > 0 && SLinks != null)
                    {
                        CollisionChecker.ResolveCollisions(SLinks, BtUnten, true);
                    }
                    if (aw_NB_AufmaßLinkeSeite_Vorne.Value > 0 && SLinks != null)
                    {
                        CollisionChecker.ResolveCollisions(SLinks, BtVorne, true);
                    }
                    if (aw_NB_AufmaßLinkeSeite_Hinten.Value > 0 && SLinks != null)
                    {
                        CollisionChecker.ResolveCollisions(SLinks, BtHinten, true);
                    }
                    if (aw_NB_AufmaßRechteSeite_Oben.Value > 0 && SRechts != null)
                    {
                        CollisionChecker.ResolveCollisions(SRechts, BtOben, true);
                    }
                    if (aw_NB_AufmaßRechteSeite_Unten.Value > 0 && SRechts != null)
                    {
                        CollisionChecker.ResolveCollisions(SRechts, BtUnten, true);
                    }
                    if (aw_NB_AufmaßRechteSeite_Vorne.Value > 0 && SRechts != null)
                    {
                        CollisionChecker.ResolveCollisions(SRechts, BtVorne, true);
                    }
                    if (aw_NB_AufmaßRechteSeite_Hinten.Value > 0 && SRechts != null)
                    {
                        CollisionChecker.ResolveCollisions(SRechts, BtHinten, true);
                    }

                    //Verbinderbohrungen
                    float oADV = 7f;
                    // Half the side thickness plus a 7 mm margin. Example: 19 mm gives 9.5 + 7 =
                    // 16.5.
                    float TeilerholzstärkeMitte = SeitenMaterial.Width / 2f + oADV;

                    // A connector is set only if the top panel spans the whole band from PositionX
                    // − margin to PositionX − Thickness + margin. Example: side at X 38, thickness
                    // 19, margin 16.5: the panel must start below 21.5 and end above 35.5.
                    bool LI_OBEN = Bt_OK1 != null && SLinks != null
                        && Bt_OK1.PositionX < SLinks.PositionX - TeilerholzstärkeMitte
                        && Bt_OK1.PositionX + Bt_OK1.Width > SLinks.PositionX - SLinks.Thickness + TeilerholzstärkeMitte;
                    bool LI_UNTEN = BtUnten != null && SLinks != null
                        && BtUnten.PositionX < SLinks.PositionX - TeilerholzstärkeMitte
                        && BtUnten.PositionX + BtUnten.Width > SLinks.PositionX - SLinks.Thickness + TeilerholzstärkeMitte;
                    bool RE_OBEN = Bt_OK1 != null && SRechts != null
                        && SRechts.PositionX - SRechts.Thickness + TeilerholzstärkeMitte < Bt_OK1.PositionX + Bt_OK1.Width
                        && Bt_OK1.PositionX < SRechts.PositionX - TeilerholzstärkeMitte;
                    bool RE_UNTEN = BtUnten != null && SRechts != null
                        && SRechts.PositionX - SRechts.Thickness + TeilerholzstärkeMitte < BtUnten.PositionX + BtUnten.Width
                        && BtUnten.PositionX < SRechts.PositionX - TeilerholzstärkeMitte;
                    // For the back panel the X extent is taken from Height instead of Width.
                    bool LI_HINTEN = BtHinten != null && SLinks != null
                        && BtHinten.PositionX < SLinks.PositionX - TeilerholzstärkeMitte
                        && BtHinten.PositionX + BtHinten.Height > SLinks.PositionX - SLinks.Thickness + TeilerholzstärkeMitte;
                    bool RE_HINTEN = BtHinten != null && SRechts != null
                        && SRechts.PositionX - SRechts.Thickness + TeilerholzstärkeMitte < BtHinten.PositionX + BtHinten.Height
                        && BtHinten.PositionX < SRechts.PositionX - TeilerholzstärkeMitte;

                    // With two top panels, hidden ones are skipped; the first gets offsets 0, 0
                    // and the second 0, 20.
                    if (ZweiObereBauteile)
                    {
                        if (!Bt_OK1.IsHidden)
                        {
                            if (LI_OBEN && SLinks != null)
                                Core.PartConnector.ConnectByItem(SLinks, Bt_OK1, Core.Side.Standard, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 0);

                            if (RE_OBEN && SRechts != null)
                                Core.PartConnector.ConnectByItem(SRechts, Bt_OK1, Core.Side.Opposite, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 0);
                        }
                        if (!Bt_OK2.IsHidden)
                        {
                            if (LI_OBEN && SLinks != null)
                                Core.PartConnector.ConnectByItem(SLinks, Bt_OK2, Core.Side.Standard, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 20);

                            if (RE_OBEN && SRechts != null)
                                Core.PartConnector.ConnectByItem(SRechts, Bt_OK2, Core.Side.Opposite, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 20);
                        }
                    }
                    else
                    {
                        // With one top panel, a hidden but marked panel is still passed to the
                        // connector call, as the existing note says, so earlier drillings can be
                        // removed.
                        if (!Bt_OK1.IsHidden ||
                            (Bt_OK1.IsHidden && Bt_OK1.IsMarked) //Verbinderbohrung nachträglich löschen
                            )
                        {
                            if (LI_OBEN && SLinks != null)
                                Core.PartConnector.ConnectByItem(SLinks, Bt_OK1, Core.Side.Standard, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 20);

                            if (RE_OBEN && SRechts != null)
                                Core.PartConnector.ConnectByItem(SRechts, Bt_OK1, Core.Side.Opposite, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 20);
                        }
                    }
                    // The bottom panel follows the same hidden/marked rule and the top/bottom
                    // connector type.
                    if (!BtUnten.IsHidden ||
                        (BtUnten.IsHidden && BtUnten.IsMarked) //Verbinderbohrung nachträglich löschen
                        )
                    {
                        if (LI_UNTEN && SLinks != null)
                            Core.PartConnector.ConnectByItem(SLinks, BtUnten, Core.Side.Standard, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 20);

                        if (RE_UNTEN && SRechts != null)
                            Core.PartConnector.ConnectByItem(SRechts, BtUnten, Core.Side.Opposite, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 20);
                    }
                    // The back panel uses the separate back connector type and offsets 0, 0.
                    if (!BtHinten.IsHidden ||
                        (BtHinten.IsHidden && BtHinten.IsMarked) //Verbinderbohrung nachträglich löschen
                        )
                    {
                        if (LI_HINTEN && SLinks != null)
                            Core.PartConnector.ConnectByItem(SLinks, BtHinten, Core.Side.Standard, aw_PD_KorpusVerbinderHinten.CurrentValue, 0, 0);

                        if (RE_HINTEN && SRechts != null)
                            Core.PartConnector.ConnectByItem(SRechts, BtHinten, Core.Side.Opposite, aw_PD_KorpusVerbinderHinten.CurrentValue, 0, 0);
                    }

                    // The nested zone is bounded by the new side panels where they exist,
                    // otherwise by the original ones, so its contents fit between the sides.
                    if (ArtikelZone != null)
                    {
                        ArtikelZone.KonstruktionBerechnen(
                            SLinks != null ? SLinks : BtLinks,
                            SRechts != null ? SRechts : BtRechts,
                            BtOben,
                            BtUnten,
                            BtVorne,
                            BtHinten);
                    }
                }
                catch (Exception Ex)
                {
                    // The error marker is placed at the left panel's X and Y and just above the
                    // bottom panel, sized with whatever Höhe, Breite and Tiefe hold at the time of
                    // the failure.
                    IPlacementItem ebene = BtLinks.Board;
                    Vector3 BasisPunktObenLinksVorne = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);

                    // The zone name and exception message are passed as both text arguments and
                    // added to the board's segments, so the failure shows on the board.
                    ebene.Segments.Add(
                        new PartInfo(
                            "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + Ex.Message,
                            "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + Ex.Message,
                            BasisPunktObenLinksVorne,
                            Höhe, Breite, Tiefe,
                            ebene.Description)
                        );
                        
                }
            }
        }
        #endregion

        private partial class Mittelseiten : IArtikelZone
        {
            #region [IArtikelZone]
            /// <summary>
            /// The IArtikelZone members: the zone's kind, name, size, the start value and the two
            /// settings lists that a parent zone appends to its own.
            /// </summary>
            public ZoneKind /* ZonenTyp */ ZonenTyp { get; set; }

            public string Name { get; set; }

            public float Höhe { get; set; }

            public float Breite { get; set; }

            public float Tiefe { get; set; }

            public float yFachStart { get; set; }

            public List<IValueEntry> /* WerteListe */ WerteListe { get; set; }

            public List<IValueEntry> /* WerteListe */ VorlageWerteListe { get; set; }

            #region [Fachboden Mittelseiten Funktionen]
            /// <summary>
            /// Group key of this zone.
            /// </summary>
            private string Gruppe;

            private ReportLayout PlaSetMs;

            private DisplayItem MsMaterial;

            private SettingItem /* Überschrift */ aw_ÜS_FachAufteilung;

            #region [Mittelseite Virtuell bzw. Anzeigen als Trennwand]
            /// <summary>
            /// The three middle-side types: a real middle side or one of two virtual variants.
            /// </summary>
            private string item_MsTyp_MittelSeite = "Mittelseite";

            private string item_MsTyp_Virtuell_19er = "Virtuell_19er";

            private string item_MsTyp_Virtuell_0er = "Virtuell_0er";

            /// <summary>
            /// Lists the same three strings as the item fields above, in the same order; keep them
            /// identical, since selections are compared to the item fields by string equality, as
            /// in Aussenseiten.
            /// </summary>
            private string[] items_MsTyp = new string[3]
                    {
                        "Mittelseite",
                        "Virtuell_19er",
                        "Virtuell_0er"
                    };

            private PulldownControl /* Pulldown */ middlePanelTypePullDown;
            #endregion

            #region [Mittelseite auf Bearbeitungen vererben]
            /// <summary>
            /// Yes/no choice for whether a virtual middle side passes its machining on.
            /// </summary>
            private string item_ja = "ja";

            private string item_nein = "nein";

            /// <summary>
            /// Same two strings as item_ja and item_nein.
            /// </summary>
            private string[] items_jaNein = new string[2]
                    {
                        "ja",
                        "nein"
                    };

            private PulldownControl /* Pulldown */ aw_PD_MsViBtBearbeitungVererben;

            /// <summary>
            /// Holds the yes/no choice as a bool.
            /// </summary>
            private bool ViMsBearbeitungVererben;
            #endregion

            #region [Mittelseite Aufbau]
            /// <summary>
            /// Thickness options; the list below repeats these three strings and must stay in step
            /// with them.
            /// </summary>
            private string item_MatDicke_19er = "19mm";

            private string item_MatDicke_30er = "30mm";

            private string item_MatDicke_40er = "40mm";

            private string[] items_MaterialDicke = new string[3]
                        {
                                    "19mm",
                                    "30mm",
                                    "40mm",
                        };

            private PulldownControl /* Pulldown */ aw_PD_MaterialDicke;

            /// <summary>
            /// One material type, material and four edging pulldowns per thickness, as in
            /// Aussenseiten, so that only the set matching the chosen thickness needs to be shown.
            /// </summary>
            private PulldownControl /* Pulldown */ aw_PD_MittelseitenMaterialTyp_19er;

            private PulldownControl /* Pulldown */ aw_PD_MittelseitenMaterial_19er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungVorne_19er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungHinten_19er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungOben_19er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungUnten_19er;

            /// <summary>
            /// Connector types shared by all thicknesses, one for top and bottom and one for the
            /// back.
            /// </summary>
            private PulldownControl /* Pulldown */ aw_PD_KorpusVerbinderObenUnten;

            private PulldownControl /* Pulldown */ aw_PD_KorpusVerbinderHinten;

            private PulldownControl /* Pulldown */ aw_PD_MittelseitenMaterialTyp_30er;

            private PulldownControl /* Pulldown */ aw_PD_MittelseitenMaterial_30er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungVorne_30er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungHinten_30er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungOben_30er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungUnten_30er;

            private PulldownControl /* Pulldown */ aw_PD_MittelseitenMaterialTyp_40er;

            private PulldownControl /* Pulldown */ aw_PD_MittelseitenMaterial_40er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungVorne_40er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungHinten_40er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungOben_40er;

            private PulldownControl /* Pulldown */ aw_PD_BekantungUnten_40er;

            private PanelInputField /* Listenbox */ aw_LB_LtMittelseiten;
            #endregion

            #region [Mittelseite Kantenverschiebung]
            private SettingItem /* Überschrift */ aw_ÜS_KantenVerschiebungMittelseite;

            /// <summary>
            /// Allowances that lengthen the middle side to the front, back, top and bottom.
            /// </summary>
            private NumericInput /* Nummerneingabe */ aw_NB_AufmaßMittelseite_Vorne;

            private NumericInput /* Nummerneingabe */ aw_NB_AufmaßMittelseite_Hinten;

            private NumericInput /* Nummerneingabe */ aw_NB_AufmaßMittelseite_Oben;

            private NumericInput /* Nummerneingabe */ aw_NB_AufmaßMittelseite_Unten;
            #endregion

            /// <summary>
            /// Per-compartment lists of nested zones, headings and pulldowns.
            /// </summary>
            private List<IArtikelZone> FachListe_ArtikelZonen;

            private List<SettingItem> FachListe_Überschriften;

            private List<PulldownControl> FachListe_Pulldowns;
            #endregion
            #endregion
        }
    }
}
