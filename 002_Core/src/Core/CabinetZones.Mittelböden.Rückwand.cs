/*
 * Computes a cabinet zone of intermediate boards. One method rebuilds the settings shown for the
 * zone and for its child compartment zones from the current selections. A second method turns
 * those settings into placed boards, edge bands, connectors and warnings inside the space bounded
 * by six surrounding panels. The linear division stored on aw_LB_LtMittelböden links the two:
 * ArtikelWerteBerechnen creates or re-parses it, and KonstruktionBerechnen reads its part count
 * and spacings to stack boards from the bottom up. Construction relies on the formatter and the
 * child zone list that ArtikelWerteBerechnen fills, so that method has to run first. A second
 * partial class declares the setting controls and zone properties of a back panel.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using graficInterface;

namespace Core {
    static partial class CabinetZones {

        private partial class Mittelböden : IArtikelZone {

            /// <summary>
            /// Stores the compartment dimensions and rebuilds both settings lists from scratch on
            /// each call, so the order of the Add calls below is the order in which settings appear
            /// in WerteListe. VorlageWerteListe collects four of this zone's own settings plus the
            /// template lists of every listed child zone.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                // Clearing both lists first keeps repeated calls from accumulating this zone's
                // entries again and again.
                WerteListe.Clear();
                VorlageWerteListe.Clear();

                VorlageWerteListe.Add(aw_PD_MittelbödenMaterialTyp_19er);
                VorlageWerteListe.Add(aw_PD_MittelbödenMaterial_19er);
                VorlageWerteListe.Add(aw_PD_BekantungVorne_19er);
                VorlageWerteListe.Add(aw_PD_KorpusVerbinderSeitlich);


                // The thickness choice picks the catalog board and which of its members serves as
                // board material: 19er uses Sidebar, 30er uses Summary, 40er uses Notes. If no
                // choice matches, PlaSetMb and MbMaterial keep whatever they held from an earlier
                // call.
                if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                {
                    PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_19er.CurrentValue);
                    MbMaterial = PlaSetMb.Sidebar;
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                {
                    PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_30er.CurrentValue);
                    MbMaterial = PlaSetMb.Summary;
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                {
                    PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_40er.CurrentValue);
                    MbMaterial = PlaSetMb.Notes;
                }
                // The material's Width is used as the board thickness that the linear division
                // reserves between compartments.
                float MbMm = MbMaterial.Width;

                // VI-MbDicke
                MbMm = aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_19er ? 19f : MbMm;
                // Together with the line above, the virtual types override that thickness: the
                // 19er virtual type reserves 19 and the 0er virtual type reserves nothing.
                MbMm = aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er ? 0f : MbMm;

                WerteListe.Add(aw_ÜS_FachAufteilung);
                WerteListe.Add(aw_LB_LtMittelböden);
                // The formatter is built once and re-parsed on later calls, so the same
                // LinearDivision instance persists across recalculations. It always receives the
                // division text, the full compartment height and the per-board thickness.
                if (aw_LB_LtMittelböden.Formatter == null) {
                    aw_LB_LtMittelböden.Formatter = new LinearDivision(aw_LB_LtMittelböden.Text2, Höhe, MbMm);
                } else {
                    aw_LB_LtMittelböden.Formatter.TryParseDivision(aw_LB_LtMittelböden.Text2, Höhe, MbMm);
                }


                // Visible settings depend on the board type: the inherit option appears only for
                // the 0er virtual type. Thickness, material, edge bands and connectors appear only
                // for real boards and Traverse, so the 19er virtual type shows none of them.
                WerteListe.Add(aw_PD_MbTyp);
                if (aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er)
                {
                    WerteListe.Add(aw_PD_MbViBtBearbeitungVererben);
                }
                if (aw_PD_MbTyp.CurrentValue == item_MbTyp_MittelBoden || aw_PD_MbTyp.CurrentValue == item_MbTyp_Traverse)
                {
                    WerteListe.Add(aw_PD_MaterialDicke);
                    if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                    {
                        WerteListe.Add(aw_PD_MittelbödenMaterialTyp_19er);
                        WerteListe.Add(aw_PD_MittelbödenMaterial_19er);
                        WerteListe.Add(aw_PD_BekantungVorne_19er);
                        WerteListe.Add(aw_PD_BekantungHinten_19er);
                        WerteListe.Add(aw_PD_BekantungLinks_19er);
                        WerteListe.Add(aw_PD_BekantungRechts_19er);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                    {
                        WerteListe.Add(aw_PD_MittelbödenMaterialTyp_30er);
                        WerteListe.Add(aw_PD_MittelbödenMaterial_30er);
                        WerteListe.Add(aw_PD_BekantungVorne_30er);
                        WerteListe.Add(aw_PD_BekantungHinten_30er);
                        WerteListe.Add(aw_PD_BekantungLinks_30er);
                        WerteListe.Add(aw_PD_BekantungRechts_30er);

                        // VB35
                        if (aw_PD_KorpusVerbinderSeitlich.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                        {
                            // VB35 is rejected for 30er boards. A message box informs the user,
                            // and both the stored value and the visible ValueBox text are reset so
                            // that the control and the setting stay in agreement. The rear
                            // connector gets the same check below.
                            MessageBox.Show("Seitlicher Korpusverbinder \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!\nSetze Werte auf \"Dübel und Rastex15\"", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_KorpusVerbinderSeitlich.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                            aw_PD_KorpusVerbinderSeitlich.ValueBox.Text =  MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        }
                        if (aw_PD_KorpusVerbinderHinten.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                        {
                            MessageBox.Show("Hinterer Korpusverbinder \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!\nSetze Werte auf \"Dübel und Rastex15\"", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_KorpusVerbinderHinten.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                            aw_PD_KorpusVerbinderHinten.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        }

                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                    {
                        WerteListe.Add(aw_PD_MittelbödenMaterialTyp_40er);
                        WerteListe.Add(aw_PD_MittelbödenMaterial_40er);
                        WerteListe.Add(aw_PD_BekantungVorne_40er);
                        WerteListe.Add(aw_PD_BekantungHinten_40er);
                        WerteListe.Add(aw_PD_BekantungLinks_40er);
                        WerteListe.Add(aw_PD_BekantungRechts_40er);

                        // VB35
                        if (aw_PD_KorpusVerbinderSeitlich.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                        {
                            // Same VB35 reset as in the 30er branch, applied to 40er boards.
                            MessageBox.Show("Seitlicher Korpusverbinder \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!\nSetze Werte auf \"Dübel und Rastex15\"", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_KorpusVerbinderSeitlich.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                            aw_PD_KorpusVerbinderSeitlich.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        }
                        if (aw_PD_KorpusVerbinderHinten.CurrentValue == MaterialDefaults.KorpusVerbinder.item_VB35)
                        {
                            MessageBox.Show("Hinterer Korpusverbinder \"VB35\" kann bei dieser Plattenstärke nicht verwendet werden!\nSetze Werte auf \"Dübel und Rastex15\"", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_KorpusVerbinderHinten.CurrentValue = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                            aw_PD_KorpusVerbinderHinten.ValueBox.Text = MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15;
                        }

                    }
                    // Connector settings follow the material block for every real thickness,
                    // including 19er, where VB35 remains allowed.
                    WerteListe.Add(aw_PD_KorpusVerbinderSeitlich);
                    WerteListe.Add(aw_PD_KorpusVerbinderHinten);
                }


                // Fächer erstellen
                if (aw_LB_LtMittelböden.Formatter.IsValid)
                {
                    // Runs PartCount + 1 times because PartCount boards divide the space into one
                    // more compartment. With two boards, compartments 0, 1 and 2 are handled, and
                    // Spacings is read at each of those indices.
                    for (int f = 0; f <= aw_LB_LtMittelböden.Formatter.PartCount; f++)
                    {
                        if (FachListe_ArtikelZonen.Count > f)
                        {
                            // An existing child zone is rebuilt only when it is missing or when
                            // its pulldown now names a different zone type, so a zone of the same
                            // type keeps its object across recalculations.
                            if (FachListe_ArtikelZonen[f] == null || FachListe_ArtikelZonen[f].Name != FachListe_Pulldowns[f].CurrentValue)
                            {
                                FachListe_ArtikelZonen[f] = CabinetZones.CreateZone(FachListe_Pulldowns[f].CurrentValue, FachListe_Pulldowns[f].Unit, aw_LB_LtMittelböden.Formatter.Spacings[f], Breite, Tiefe);
                            }
                        }
                        else
                        {
                            // A new compartment gets a heading, a zone-type pulldown defaulting to
                            // the empty zone, and a zone built from that default. The three lists
                            // grow in step and are never shortened, so entries beyond the current
                            // count stay available if the division grows again. Labels number
                            // compartments from the bottom, starting at 1.
                            FachListe_Überschriften.Add(new SettingItem((f + 1).ToString() + ". Fach von unten", Gruppe + "#Fach_" + (f + 1).ToString(), true));
                            FachListe_Pulldowns.Add(new PulldownControl(Gruppe + "ArtikelZoneF" + (f + 1).ToString(), "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_" + (f + 1).ToString(), true));
                            FachListe_ArtikelZonen.Add(CabinetZones.CreateZone(FachListe_Pulldowns[f].CurrentValue, FachListe_Pulldowns[f].Unit, aw_LB_LtMittelböden.Formatter.Spacings[f], Breite, Tiefe));
                        }
                    }
                }
                // Walks compartments from top to bottom so the settings list shows the uppermost
                // compartment first. The break ends the whole loop, so if the topmost index has no
                // zone yet, no compartment is listed.
                for (int f = aw_LB_LtMittelböden.Formatter.PartCount; f >= 0; f--)
                {
                    if (FachListe_ArtikelZonen.Count <= f)
                        break;

                    WerteListe.Add(FachListe_Überschriften[f]);
                    WerteListe.Add(FachListe_Pulldowns[f]);
                    // Each child recomputes with its own spacing as its height and with this
                    // zone's width and depth. Its settings then follow directly after its
                    // pulldown.
                    FachListe_ArtikelZonen[f].ArtikelWerteBerechnen(aw_LB_LtMittelböden.Formatter.Spacings[f], Breite, Tiefe);
                    WerteListe.AddRange(FachListe_ArtikelZonen[f].WerteListe);
                    VorlageWerteListe.AddRange(FachListe_ArtikelZonen[f].VorlageWerteListe);
                }

                // The edge offset heading and its four inputs always come last.
                WerteListe.Add(aw_ÜS_KantenVerschiebungMittelboden);
                WerteListe.Add(aw_NB_AufmaßMittelboden_Vorne);
                WerteListe.Add(aw_NB_AufmaßMittelboden_Hinten);
                WerteListe.Add(aw_NB_AufmaßMittelboden_Links);
                WerteListe.Add(aw_NB_AufmaßMittelboden_Rechts);
            }

            /// <summary>
            /// Places the boards inside the box bounded by the six panels and then hands each
            /// compartment, with its new neighbour panels, to its child zone. Any exception is
            /// caught and reported as an error segment in the project instead of propagating.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    Panel3 Bt0 = null;
                    // Bt0 is set only from a one- or two-element top array, and in both cases the
                    // first panel defines the height.
                    if (BtOben.Length == 1)
                        Bt0 = BtOben[0];
                    if (BtOben.Length == 2)
                    {
                        Bt0 = BtOben[0];
                    }

                    // The project is reached through the left panel's Board, and all boards and
                    // warnings are added there.
                    IPlacementItem Projekt = BtLinks.Board;
                    // The inner box starts at the left panel's X, the inner face of the front
                    // panel and the top face of the bottom panel. Example: a bottom panel at Z 0
                    // with thickness 19 and a top panel at Z 719 give Höhe 700.
                    Vector3 PunktStart = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
                    Höhe = Bt0.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    // Width runs from the left panel's X to the right panel's X minus its
                    // thickness. Depth runs from the front panel's inner face to the back panel's
                    // Y.
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;


                    // KM records whether the division fits. At the end it decides between the fit
                    // warning and the recursive compartment build.
                    bool KM = aw_LB_LtMittelböden.Formatter.IsValid;


                    // Einrückungsübergabe (Artikel-BT -> "EI" -> Fächer)
                    float EiCol1 = 0;


                    // emptyEdge is the default band for all four sides and, through MbKante4, also
                    // the reference for what counts as having no band.
                    emptyEdge = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);
                    ItemStyle MbKanteVorne = emptyEdge;
                    ItemStyle MbKanteHinten = emptyEdge;
                    ItemStyle MbKanteLinks = emptyEdge;
                    ItemStyle MbKanteRechts = emptyEdge;
                    // Uses the same thickness branching as ArtikelWerteBerechnen, here also
                    // resolving the four edge bands against the chosen material.
                    if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                    {
                        PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_19er.CurrentValue);
                        MbMaterial = PlaSetMb.Sidebar;
                        MbKanteVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_19er.CurrentValue, MbMaterial);
                        MbKanteHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_19er.CurrentValue, MbMaterial);
                        MbKanteLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_19er.CurrentValue, MbMaterial);
                        MbKanteRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_19er.CurrentValue, MbMaterial);
                    } else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                    {
                        PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_30er.CurrentValue);
                        MbMaterial = PlaSetMb.Summary;
                        MbKanteVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_30er.CurrentValue, MbMaterial);
                        MbKanteHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_30er.CurrentValue, MbMaterial);
                        MbKanteLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_30er.CurrentValue, MbMaterial);
                        MbKanteRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_30er.CurrentValue, MbMaterial);
                    } else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                    {
                        PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_40er.CurrentValue);
                        MbMaterial = PlaSetMb.Notes;
                        MbKanteVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_40er.CurrentValue, MbMaterial);
                        MbKanteHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_40er.CurrentValue, MbMaterial);
                        MbKanteLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_40er.CurrentValue, MbMaterial);
                        MbKanteRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_40er.CurrentValue, MbMaterial);
                    }

                    // Mittelböden
                    List<Panel3> BtEinzel = new List<Panel3>();


                    // Mittelböden
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        // When this zone's group is the selected configurator node, the view is
                        // set to the box start and its three dimensions.
                        ArticleConfigurator.ViewTarget = PunktStart;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = Tiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;
                    }

                    float MbX = PunktStart.X;
                    float MbY = PunktStart.Y;
                    float MbZ = PunktStart.Z;

                    // The four offsets extend the board beyond the inner box. Width grows by left
                    // plus right, and the board is shifted left by the left value and forward by
                    // the front value. Example: Breite 600 with left 2 and right 3 gives a
                    // 605-wide board starting 2 before the box.
                    float VonLeft = aw_NB_AufmaßMittelboden_Links.Value;
                    float VonRight = aw_NB_AufmaßMittelboden_Rechts.Value;
                    float VonFront = aw_NB_AufmaßMittelboden_Vorne.Value;
                    float VonBack = aw_NB_AufmaßMittelboden_Hinten.Value;

                    ItemStyle MbKante0, MbKante1, MbKante2, MbKante3, MbKante4;
                    MbKante0 = MbKanteVorne;
                    MbKante1 = MbKanteHinten;
                    MbKante2 = MbKanteLinks;
                    MbKante3 = MbKanteRechts;
                    MbKante4 = emptyEdge;

                    string name = "Mittelboden";
                    // A full board spans the whole inner depth plus the front and back offsets.
                    float MbT = Tiefe + VonFront + VonBack;

                    // Traverse
                    if (aw_PD_MbTyp.CurrentValue == item_MbTyp_Traverse)
                    {
                        name = "Mittelboden";
                        // A Traverse is a strip 100 deep plus offsets, starting at the same front
                        // Y as a full board. When its back band matches the empty reference by
                        // FontName but the front band does not, the back copies the front band.
                        MbT = 100f + VonFront + VonBack;
                        if (MbKante1.FontName == MbKante4.FontName && MbKante0.FontName != MbKante4.FontName)
                        {
                            MbKante1 = MbKante0;
                        }
                    }

                    // Virtuelle Mittelböden
                    if (aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_19er || aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er)
                    {
                        // Virtual types swap in a virtual material and set the front, back and
                        // reference bands to the virtual fastener, while the side bands keep their
                        // chosen values. The inherit flag is true only for the 0er type with the
                        // option set to item_ja.
                        MbMaterial = aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er ? VirtualMaterials.VirtualPanelBottom : VirtualMaterials.VirtualPanel19;
                        MbKante0 = VirtualMaterials.VirtualFastener;
                        MbKante1 = VirtualMaterials.VirtualFastener;
                        MbKante4 = VirtualMaterials.VirtualFastener;
                        if (aw_PD_MbViBtBearbeitungVererben.CurrentValue == item_ja && aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er)
                        {
                            ViMbBearbeitungVererben = true;
                        }
                        else
                        {
                            ViMbBearbeitungVererben = false;
                        }
                    }

                    // -------------------------------------------- Mittelböden zeichnen
                    if (aw_LB_LtMittelböden.Formatter != null)
                    {
                        // Boards are stacked from the box bottom: each pass adds the compartment
                        // spacing, places a board there, then adds the board thickness. Example:
                        // start Z 19, spacings 300 and 250, thickness 19 place board 0 at 319 and
                        // board 1 at 319 + 19 + 250 = 588. Boards are keyed by Gruppe + "MB" +
                        // index and named from the bottom, starting at 1.
                        for (int z = 0; z < aw_LB_LtMittelböden.Formatter.PartCount; z++)
                        {
                            MbZ += aw_LB_LtMittelböden.Formatter.Spacings[z];
                            Panel3 mbt = Panel3.GetOrCreate(Projekt, (z + 1).ToString() + ". " + name + " v.u.", Gruppe + "MB" + z.ToString(), Breite + VonLeft + VonRight, MbT, MbMaterial, false, MbKante0, MbKante1, MbKante2, MbKante3, new Vector3(MbX - VonLeft, MbY - VonFront, MbZ), Panel3.ZeroOrientation);
                            BtEinzel.Add(mbt);
                            MbZ += MbMaterial.Width;

                            // Collisions with a surrounding panel are resolved only for visible
                            // boards with a positive offset on that side.
                            if (VonLeft > 0 && mbt.IsHidden == false) { CollisionChecker.ResolveCollisions(mbt, BtLinks, true); }
                            if (VonRight > 0 && mbt.IsHidden == false) { CollisionChecker.ResolveCollisions(mbt, BtRechts, true); }
                            if (VonFront > 0 && mbt.IsHidden == false) { CollisionChecker.ResolveCollisions(mbt, BtVorne, true); }
                            if (VonBack > 0 && mbt.IsHidden == false) { CollisionChecker.ResolveCollisions(mbt, BtHinten, true); }
                        }
                    }

                    // Befestigung an Grundkorpus
                    // VIMB - Mittelböden
                    if (aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_19er || aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er)
                    {
                        // Virtual boards are hidden and cannot be selected. IsMarked carries the
                        // inherit flag, and the connector tests below accept hidden neighbours
                        // only when they are marked. The Joint chosen depends on
                        // VirtualMaterials.Initialized.
                        foreach (Panel3 Bt in BtEinzel)
                        {
                            Bt.IsHidden = true;
                            Bt.IsMarked = ViMbBearbeitungVererben;
                            Bt.Sheet = aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er ? VirtualMaterials.VirtualPanelBottom : VirtualMaterials.VirtualPanel19;
                            Bt.IsSelectable = false;
                            Bt.Joint = VirtualMaterials.Initialized ? SurfaceKind.DiTra75 : SurfaceKind.DiTra50;

                            // Annotation lines mark the hidden board: one along its bottom, inset
                            // by a tenth of the width at each end, and a second at the top face
                            // only when the board is thicker than 1. Example: width 600 draws from
                            // 60 to 540.
                            Bt.annotations.Lines.Add(new DrawingPanel.Linie(Bt, Bt.Width / 10, 0, Bt.Width - Bt.Width / 10, 0));
                            if (Bt.Thickness > 1)
                            {
                                Bt.annotations.Lines.Add(new DrawingPanel.Linie(Bt, Bt.Width / 10, Bt.Thickness, Bt.Width - Bt.Width / 10, Bt.Thickness));
                            }
                        }
                    }
                    // Normaler Kunde - Mittelböden
                    if (aw_PD_MbTyp.CurrentValue == item_MbTyp_MittelBoden || aw_PD_MbTyp.CurrentValue == item_MbTyp_Traverse)
                    {

                        foreach (Panel3 Bt in BtEinzel)
                        {

                            // Check
                            if (Bt.PositionZ < PunktStart.Z || Bt.PositionZ + Bt.Thickness > PunktStart.Z + Höhe)
                            {
                                Projekt.Segments.Add(new PartInfo("Der Mittelboden liegt ausserhalb seines Fachs", "Der Mittelboden liegt ausserhalb seines Fachs,\nändern Sie die LineareTeilung oder die Fachgröße", new Vector3(Bt.PositionX, Bt.PositionY, Bt.PositionZ), Bt.Thickness, Bt.Width, Bt.Height, Projekt.Description));
                            }
                            else
                            {
                                // ScreenAbstand shrinks the board's vertical span from both ends.
                                // A panel counts as adjacent only if its span, PositionZ to
                                // PositionZ + Width, starts below the shrunk top and ends above
                                // the shrunk bottom. Example: thickness 19 gives 16.5, so a board
                                // at Z 319 needs a panel starting below 321.5 and ending above
                                // 335.5.
                                float ScreenAbstand = Bt.Thickness / 2 + 7;

                                bool ZwischenKorpus_Bt_L = BtLinks != null && BtLinks.PositionZ < Bt.PositionZ + Bt.Thickness - ScreenAbstand && BtLinks.PositionZ + BtLinks.Width > Bt.PositionZ + ScreenAbstand;
                                bool ZwischenKorpus_Bt_R = BtRechts != null && BtRechts.PositionZ < Bt.PositionZ + Bt.Thickness - ScreenAbstand && BtRechts.PositionZ + BtRechts.Width > Bt.PositionZ + ScreenAbstand;
                                bool ZwischenKorpus_Bt_H = BtHinten != null && BtHinten.PositionZ < Bt.PositionZ + Bt.Thickness - ScreenAbstand && BtHinten.PositionZ + BtHinten.Width > Bt.PositionZ + ScreenAbstand;
                                
                                // A side is connected when it is adjacent and visible, or when it
                                // is hidden but marked. Both sides use the side connector setting,
                                // and the last argument is 0 in either branch because EiCol1 stays
                                // 0.
                                if ((ZwischenKorpus_Bt_L && BtLinks.IsHidden == false) || (BtLinks.IsHidden && BtLinks.IsMarked))
                                {
                                    PartConnector.ConnectByItem(Bt, BtLinks, Side.Standard, aw_PD_KorpusVerbinderSeitlich.CurrentValue, 0, Bt.Height > 119 ? EiCol1 : 0);
                                }
                                if ((ZwischenKorpus_Bt_R && BtRechts.IsHidden == false) || (BtRechts.IsHidden && BtRechts.IsMarked))
                                {
                                    PartConnector.ConnectByItem(Bt, BtRechts, Side.Standard, aw_PD_KorpusVerbinderSeitlich.CurrentValue, 0, Bt.Height > 119 ? EiCol1 : 0);
                                }
                                // The rear connection additionally requires a rear connector other
                                // than item_ohne, unless the back panel is hidden and marked.
                                if ((ZwischenKorpus_Bt_H && aw_PD_KorpusVerbinderHinten.CurrentValue != MaterialDefaults.KorpusVerbinder.item_ohne && BtHinten.IsHidden == false) || (BtHinten.IsHidden && BtHinten.IsMarked))
                                {
                                    PartConnector.ConnectByItem(Bt, BtHinten, Side.Standard, aw_PD_KorpusVerbinderHinten.CurrentValue, 0, 0);
                                }
                            }
                        }
                    }


                    // Checks - Fach
                    if (KM == false)
                    {
                        // When the division does not fit, a single warning covering the whole
                        // inner box replaces the compartment build.
                        Projekt.Segments.Add(new PartInfo("Die lineare Teilung passt nicht ins Fach", "Die lineare Teilung passt nicht ins Fach,\nändern Sie die LineareTeilung oder die Fachgröße", PunktStart, Höhe, Breite, Tiefe, Projekt.Description));
                    }

                    if (KM == true)
                    {
                        // Each compartment is bounded below by the bottom panel or the board
                        // beneath it, and above by the board above it or, for the top compartment,
                        // the original top panels. Left, right, front and back pass through
                        // unchanged, and BtEinzel is indexed on the assumption that it holds one
                        // board per division part.
                        for (int f = 0; f <= aw_LB_LtMittelböden.Formatter.PartCount; f++)
                        {
                            if (FachListe_ArtikelZonen[f] != null)
                            {
                                Panel3 _BtLinks = BtLinks;
                                Panel3 _BtRechts = BtRechts;
                                Panel3 _BtUnten = f == 0 ? BtUnten : BtEinzel[f - 1];
                                Panel3[] _BtOben = (f == aw_LB_LtMittelböden.Formatter.PartCount) ? BtOben : new Panel3[] { BtEinzel[f] };
                                Panel3 _BtHinten = BtHinten;
                                FachListe_ArtikelZonen[f].KonstruktionBerechnen(_BtLinks, _BtRechts, _BtOben, _BtUnten, BtVorne, _BtHinten);
                            }
                        }
                    }

                }
                catch (Exception e)
                { 
                    // Anzeige für den Fehler in der Konstruktion, wird zb bei AZ List<IArtikelZone> FachListe_ArtikelZonen nicht gefüllt
                    IPlacementItem Projekt = BtLinks.Board;
                    // The error segment is placed using the left panel's Y rather than the front
                    // panel's inner face, and uses whatever dimensions were last stored.
                    Vector3 PunktStart = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
                    Projekt.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message, PunktStart, Höhe, Breite, Tiefe, Projekt.Description));
                }
            }
        }
        
        private partial class Rückwand : IArtikelZone
        {
            #region Members
            /// <summary>
            /// The back panel's setting controls are grouped under the SettingItem heading declared
            /// before each group.
            /// </summary>
            string Gruppe;
            private ReportLayout PlaSetRw;
            private DisplayItem panelMaterial;
            private float RückwandRücksprung;

            SettingItem aw_ÜS_Rückwand;
            /// <summary>
            /// Each choice pulldown is declared next to its item strings and the array of choices
            /// it offers.
            /// </summary>
            string item_RwStärke_8er, item_RwStärke_19er; string[] items_RückwandStärke; PulldownControl aw_PD_RückwandStärke;
            PulldownControl aw_PD_RückwandMaterialTyp_10er; PulldownControl aw_PD_RückwandMaterial_10er;
            PulldownControl aw_PD_RückwandMaterialTyp_19er; PulldownControl aw_PD_RückwandMaterial_19er;

            SettingItem aw_ÜS_RückwandBekantung;
            PulldownControl aw_PD_RückwandBekantungLinks, aw_PD_RückwandBekantungRechts;
            PulldownControl aw_PD_RückwandBekantungOben, aw_PD_RückwandBekantungUnten; 
            string[] items_MaserRichtung; PulldownControl aw_PD_MaserRichtung;

            PulldownControl aw_PD_RückwandTyp;
            /// <summary>
            /// Groove and rabbet variants each have two execution options, and the numeric inputs
            /// beside them hold setback and indent values.
            /// </summary>
            string item_NutAusf_Durchgehend, item_NutAusf_Eingesetzt; string[] items_NutAusführung; PulldownControl aw_PD_RückwandNutAusführung;
            string item_FalzAusf_Durchgehend, item_FalzAusf_Eingesetzt; string[] items_FalzAusführung; PulldownControl aw_PD_RückwandFalzAusführung;
            NumericInput aw_NB_RückwandRücksprungNUT, aw_NB_RückwandRücksprungFALZ, aw_NB_MsMbRücksprung, aw_NB_RückwandEinrückung;
            
            SettingItem aw_ÜS_RückwandAufmaße;
            NumericInput aw_NB_RückwandAufmaß_Links, aw_NB_RückwandAufmaß_Rechts, aw_NB_RückwandAufmaß_Oben, aw_NB_RückwandAufmaß_Unten;

            SettingItem aw_ÜS_RückwandVerbinder;
            PulldownControl aw_PD_RwKorpusVerbinder;

            /// <summary>
            /// aw_PD_ArtikelZone is the only public field, and ArtikelZone holds a single nested
            /// zone.
            /// </summary>
            SettingItem aw_ÜS_Fachausstattung; public PulldownControl aw_PD_ArtikelZone;
            IArtikelZone ArtikelZone;

            /// <summary>
            /// These properties hold the zone's type, name, dimensions and settings lists. A parent
            /// zone reads WerteListe and VorlageWerteListe from its children, the same way the
            /// board zone above appends its children's lists.
            /// </summary>
            public ZoneKind ZonenTyp { get; set; }
            public string Name { get; set; }
            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }
            public float yFachStart { get; set; }
            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion
        }
    }
}
