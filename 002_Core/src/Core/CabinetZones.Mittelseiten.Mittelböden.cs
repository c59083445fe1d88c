/*
 * Builds the vertical dividers of a cabinet compartment and sets up the input controls of the
 * horizontal-divider zone. KonstruktionBerechnen takes the six boards that bound a compartment and
 * works out its inner corner and size. It then places one divider per entry of the linear
 * division, joins real dividers to the surrounding boards, and hands each sub-compartment between
 * neighbouring dividers to the zone stored for it. Problems are not thrown to the caller. They are
 * added as messages to the segments of the left board's Board. The Mittelböden part shows its
 * state and a constructor that creates its group-keyed controls.
 */
using System;
using System.Collections.Generic;
using graficInterface;

namespace Core
{
    internal static partial class CabinetZones
    {
        private partial class Mittelseiten : IArtikelZone
        {
            /// <summary>
            /// Lays out the middle panels between BtLinks and BtRechts, then recurses into the
            /// sub-zones. All work runs inside one try block, so any exception skips every later
            /// step and leaves a single error message on the left board.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    // BtoFach1 is the first top board and BtoFach2 a second one. The flag records
                    // that two exist, and the second top connection requires it.
                    Panel3 BtoFach1 = null;
                    Panel3 BtoFach2 = null;
                    bool ZwargtBödenOben = false;
                    if (BtOben.Length == 1)
                        BtoFach1 = BtOben[0];
                    // Any other length, including an empty array or three or more boards, leaves
                    // BtoFach1 null. The height calculation below then throws and the catch block
                    // records the error.
                    if (BtOben.Length == 2)
                    {
                        BtoFach1 = BtOben[0];
                        BtoFach2 = BtOben[1];
                        ZwargtBödenOben = true;
                    }

                    // The left panel's Board collects every warning and error of this pass.
                    IPlacementItem xInfo = BtLinks.Board;

                    // Inner lower-left-front corner. Side panels are positioned by their right
                    // face, so the left panel's PositionX already is the inner edge. The front and
                    // bottom boards add their thickness.
                    Vector3 LHU = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);

                    // Example: bottom at Z 0 with thickness 19 and top at Z 719 give Höhe 700.
                    // Left at X 19 and right at X 819 with thickness 19 give Breite 781.
                    Höhe = BtoFach1.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;

                    // Captured once, this flag gates the sub-zone pass at the end and triggers the
                    // division warning.
                    bool lineareTeilungPasstInsFach = aw_LB_LtMittelseiten.Formatter.Fits;

                    List<Panel3> mittelseitenListe = new List<Panel3>();

                    // This is the default edge for all four sides, and the four variables share
                    // this one object. If no thickness branch matches, every side keeps it, and
                    // PlaSetMs and MsMaterial keep whatever values they held before.
                    ItemStyle RandUnten = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);
                    ItemStyle RandOben = RandUnten;
                    ItemStyle RandVorne = RandUnten;
                    ItemStyle RandHinten = RandUnten;

                    #region Materialien nachschauen

                    // Each thickness option reads its own material and edge pulldowns. The
                    // material comes from a different property of the board entry in each branch.
                    if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                    {
                        PlaSetMs = BoardCatalog.GetBoard(aw_PD_MittelseitenMaterial_19er.CurrentValue);
                        MsMaterial = PlaSetMs.Sidebar;
                        RandOben = BoardCatalog.GetEdgeBanding(aw_PD_BekantungOben_19er.CurrentValue, MsMaterial);
                        RandUnten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungUnten_19er.CurrentValue, MsMaterial);
                        RandVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_19er.CurrentValue, MsMaterial);
                        RandHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_19er.CurrentValue, MsMaterial);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                    {
                        PlaSetMs = BoardCatalog.GetBoard(aw_PD_MittelseitenMaterial_30er.CurrentValue);
                        MsMaterial = PlaSetMs.Summary;
                        RandOben = BoardCatalog.GetEdgeBanding(aw_PD_BekantungOben_30er.CurrentValue, MsMaterial);
                        RandUnten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungUnten_30er.CurrentValue, MsMaterial);
                        RandVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_30er.CurrentValue, MsMaterial);
                        RandHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_30er.CurrentValue, MsMaterial);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                    {
                        PlaSetMs = BoardCatalog.GetBoard(aw_PD_MittelseitenMaterial_40er.CurrentValue);
                        MsMaterial = PlaSetMs.Notes;
                        RandOben = BoardCatalog.GetEdgeBanding(aw_PD_BekantungOben_40er.CurrentValue, MsMaterial);
                        RandUnten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungUnten_40er.CurrentValue, MsMaterial);
                        RandVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_40er.CurrentValue, MsMaterial);
                        RandHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_40er.CurrentValue, MsMaterial);
                    }
                    #endregion

                    // Only when this zone's group is the selected node does the configurator view
                    // receive this compartment's corner and its width, depth and height.
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = LHU;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = Tiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;
                    }

                    float X = LHU.X;
                    float Y = LHU.Y;
                    float Z = LHU.Z;
                    // Allowances stretch each panel beyond the compartment. Height grows by top
                    // plus bottom, depth by front plus back, and the origin moves down by fUnten
                    // and toward the front by fVorne. Example: Höhe 700 with fOben 5 and fUnten 5
                    // gives 710, starting 5 below the bottom board's top.
                    float fVorne = aw_NB_AufmaßMittelseite_Vorne.Value;
                    float fHinten = aw_NB_AufmaßMittelseite_Hinten.Value;
                    float fOben = aw_NB_AufmaßMittelseite_Oben.Value;
                    float fUnten = aw_NB_AufmaßMittelseite_Unten.Value;

                    // The u-copies are the edges actually given to the panels, so the virtual case
                    // can swap them without touching the thickness-based values.
                    ItemStyle uRandOben = RandOben;
                    ItemStyle uRandUnten = RandUnten;
                    ItemStyle uRandVorne = RandVorne;
                    ItemStyle uRandHinten = RandHinten;

                    // Virtual types replace the material and all four edges. The inherit flag
                    // becomes true only for the 0mm type with the pulldown set to item_ja.
                    if (middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_19er || middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_0er)
                    {
                        if (aw_PD_MsViBtBearbeitungVererben.CurrentValue == item_ja && middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_0er)
                            ViMsBearbeitungVererben = true;
                        else
                            ViMsBearbeitungVererben = false;

                        // During creation the 0mm type uses VirtualPanelBottom, while the hiding
                        // pass below assigns VirtualPanelTop as its Sheet.
                        MsMaterial = middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_0er ? VirtualMaterials.VirtualPanelBottom : VirtualMaterials.VirtualPanel19;
                        uRandOben = VirtualMaterials.VirtualFastener;
                        uRandUnten = VirtualMaterials.VirtualFastener;
                        uRandVorne = VirtualMaterials.VirtualFastener;
                        uRandHinten = VirtualMaterials.VirtualFastener;
                    }

                    if (aw_LB_LtMittelseiten.Formatter != null)
                    {
                        // Each divider sits after its spacing plus one material width, and X marks
                        // its right face. Example: LHU.X 19, spacings 300 and 300, width 19: the
                        // first panel gets X 338 and covers 319 to 338; the second gets X 657.
                        for (int j = 0; j < aw_LB_LtMittelseiten.Formatter.Count; j++)
                        {
                            X += aw_LB_LtMittelseiten.Formatter.Spacings[j];
                            X += MsMaterial.Width;

                            // The name counts from 1 and the key from 0. The key includes Gruppe,
                            // so each divider position in each group has its own key.
                            Panel3 mb = Panel3.GetOrCreate(xInfo, (j + 1).ToString() + ". Mittelseite v.l.", Gruppe + "MS" + j.ToString(), Höhe + fUnten + fOben, Tiefe + fVorne + fHinten, MsMaterial, false, uRandVorne, uRandHinten, uRandUnten, uRandOben, new Vector3(X, Y - fVorne, Z - fUnten), Panel3.SideOrientation);
                            mittelseitenListe.Add(mb);
                            // Collisions with a surrounding board are resolved only when that
                            // side's allowance is positive, i.e. when the panel is stretched
                            // toward it, and only for visible panels. IsHidden is read as
                            // GetOrCreate returns it, because virtual panels are hidden only
                            // later.
                            if (aw_NB_AufmaßMittelseite_Oben.Value > 0 && !mb.IsHidden)
                                CollisionChecker.ResolveCollisions(mb, BtOben, true);
                            if (aw_NB_AufmaßMittelseite_Unten.Value > 0 && !mb.IsHidden)
                                CollisionChecker.ResolveCollisions(mb, BtUnten, true);
                            if (aw_NB_AufmaßMittelseite_Vorne.Value > 0 && !mb.IsHidden)
                                CollisionChecker.ResolveCollisions(mb, BtVorne, true);
                            if (aw_NB_AufmaßMittelseite_Hinten.Value > 0 && !mb.IsHidden)
                                CollisionChecker.ResolveCollisions(mb, BtHinten, true);
                        }
                    }

                    // Virtual dividers stay in the list but become hidden and unselectable, with
                    // the inherit flag stored as IsMarked. The connection code below accepts
                    // surrounding boards that are hidden but marked.
                    if (middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_19er || middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_0er)
                        foreach (Panel3 mb in mittelseitenListe)
                        {
                            mb.IsHidden = true;
                            mb.IsMarked = ViMsBearbeitungVererben;
                            mb.Sheet = middlePanelTypePullDown.CurrentValue == item_MsTyp_Virtuell_0er ? VirtualMaterials.VirtualPanelTop : VirtualMaterials.VirtualPanel19;
                            mb.IsSelectable = false;
                            // The Joint surface depends on whether VirtualMaterials reports itself
                            // initialized.
                            mb.Joint = VirtualMaterials.Initialized ? SurfaceKind.Both : SurfaceKind.Top;
                            // Marker lines leave a tenth of the width free at each end: width 500
                            // draws from 50 to 450. A second line on the opposite face is added
                            // only when the panel is thicker than 1.
                            mb.annotations.Shapes.Add(new DrawingPanel.Linie(mb, 0, mb.Width / 10, 0, mb.Width - mb.Width / 10));
                            if (mb.Thickness > 1)
                                mb.annotations.Shapes.Add(new DrawingPanel.Linie(mb, -mb.Thickness, mb.Width / 10, -mb.Thickness, mb.Width - mb.Width / 10));
                        }

                    // Only the real middle-panel type is position-checked and connected; other
                    // non-virtual types get neither here.
                    if (middlePanelTypePullDown.CurrentValue == item_MsTyp_MittelSeite)
                        foreach (Panel3 mb in mittelseitenListe)
                        {
                            // The right face PositionX and the left face PositionX - Thickness are
                            // compared with the span LHU.X to LHU.X + Breite. A panel outside it
                            // gets a warning segment and no connections.
                            if (mb.PositionX > LHU.X + Breite || (mb.PositionX - mb.Thickness) < LHU.X)
                                xInfo.Segments.Add(new PartInfo("Die Mittelseite liegt ausserhalb ihres Fachs", "Die Mittelseite liegt ausserhalb ihres Fachs,\nändern Sie die LineareTeilung oder die Fachgröße", new Vector3(mb.PositionX - mb.Thickness, mb.PositionY, mb.PositionZ), mb.Width, mb.Thickness, mb.Height, xInfo.Description));
                            else
                            {
                                // Heit makes the coverage tests require a board to reach 7 past
                                // the divider's centre on both sides. Thickness 19 gives Heit
                                // 16.5, so the window runs from PositionX - 16.5 to PositionX -
                                // 2.5.
                                float Heit = mb.Thickness / 2 + 7;
                                bool zargtOben = BtoFach1 != null && (mb.PositionX - Heit) > BtoFach1.PositionX && (BtoFach1.PositionX + BtoFach1.Width) > (mb.PositionX - mb.Thickness + Heit);
                                bool zargtUnten = BtUnten != null && (mb.PositionX - Heit) > BtUnten.PositionX && (BtUnten.PositionX + BtUnten.Width) > (mb.PositionX - mb.Thickness + Heit);
                                // The back board's extent along X is taken from its Height, not
                                // its Width.
                                bool zargtHinten = BtHinten != null && (mb.PositionX - Heit) > BtHinten.PositionX && (BtHinten.PositionX + BtHinten.Height) > (mb.PositionX - mb.Thickness + Heit);
                                float HB1 = 0, HB2 = 0;
                                // HB1 and HB2 are the Y overlaps of mittelseitenListe[0] with each
                                // top board, clamped to 0, so every divider in this loop gets the
                                // same values. Example: divider Y 19 with Height 600 and top Y 0
                                // with Height 600 give min(619, 600) - max(19, 0) = 581.
                                if (BtOben.Length > 0 && BtOben[0] != null && mittelseitenListe.Count > 0)
                                {
                                    Panel3 oben1 = BtOben[0];
                                    Panel3 mbe = mittelseitenListe[0];
                                    float yOB1 = mbe.PositionY > oben1.PositionY ? mbe.PositionY : oben1.PositionY;
                                    float yUB1 = (mbe.PositionY + mbe.Height) < (oben1.PositionY + oben1.Height) ? (mbe.PositionY + mbe.Height) : (oben1.PositionY + oben1.Height);
                                    HB1 = yUB1 - yOB1;
                                    if (HB1 < 0)
                                        HB1 = 0;
                                }
                                if (BtOben.Length > 1 && BtOben[1] != null && mittelseitenListe.Count > 0)
                                {
                                    Panel3 oben2 = BtOben[1];
                                    Panel3 mbe = mittelseitenListe[0];
                                    float yOB2 = mbe.PositionY > oben2.PositionY ? mbe.PositionY : oben2.PositionY;
                                    float yUB2 = (mbe.PositionY + mbe.Height) < (oben2.PositionY + oben2.Height) ? (mbe.PositionY + mbe.Height) : (oben2.PositionY + oben2.Height);
                                    HB2 = yUB2 - yOB2;
                                    if (HB2 < 0)
                                        HB2 = 0;
                                }
                                // The first top board connects when the overlap exceeds 79, it
                                // covers the centre window and it is visible. It also connects
                                // whenever it is hidden but marked. An overlap above 99 passes 25
                                // as the last argument, otherwise 0: HB1 90 gives 0, HB1 120 gives
                                // 25.
                                if ((HB1 > 79 && zargtOben != false && BtoFach1.IsHidden == false) || (BtoFach1.IsHidden && BtoFach1.IsMarked))
                                    PartConnector.ConnectByItem(mb, BtoFach1, Side.Standard, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, HB1 > 99 ? 25 : 0);
                                // The second top board needs an overlap above 79, the coverage
                                // test made against the first top board, two top boards and a
                                // visible second board. It is passed first and the divider second,
                                // the reverse of the other calls.
                                if (HB2 > 79)
                                    if (zargtOben)
                                        if (ZwargtBödenOben && !BtoFach2.IsHidden)
                                            PartConnector.ConnectByItem(BtoFach2, mb, Side.Standard, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, HB2 > 99 ? 25 : 0);
                                // The bottom connection always passes 25. The back connection
                                // always passes 0 and uses the back connector pulldown. Both also
                                // connect when the board is hidden but marked.
                                if ((zargtUnten && !BtUnten.IsHidden) || (BtUnten.IsHidden && BtUnten.IsMarked))
                                    PartConnector.ConnectByItem(mb, BtUnten, Side.Standard, aw_PD_KorpusVerbinderObenUnten.CurrentValue, 0, 25);
                                if ((zargtHinten && BtHinten.IsHidden == false) || (BtHinten.IsHidden && BtHinten.IsMarked))
                                    PartConnector.ConnectByItem(mb, BtHinten, Side.Standard, aw_PD_KorpusVerbinderHinten.CurrentValue, 0, 0);
                            }
                        }

                    // When the division does not fit, one warning covers the whole compartment and
                    // no sub-zones are built.
                    if (!lineareTeilungPasstInsFach)
                        xInfo.Segments.Add(new PartInfo("Die lineare Teilung passt nicht ins Fach", "Die lineare Teilung passt nicht ins Fach,\nändern Sie die LineareTeilung", LHU, Höhe, Breite, Tiefe, xInfo.Description));

                    //Zone --------------------------------------------------------- 

                    if (lineareTeilungPasstInsFach)
                        for (int i = 0; i <= aw_LB_LtMittelseiten.Formatter.Count; i++)
                        {
                            // Count dividers give Count + 1 sub-compartments, so
                            // FachListe_ArtikelZonen needs that many entries. A null entry skips
                            // its compartment.
                            if (FachListe_ArtikelZonen[i] != null)
                            {
                                // Sub-compartment i lies between divider i-1 and divider i, with
                                // the outer side panels at both ends; top, bottom, front and back
                                // pass through unchanged. Example: two dividers give compartment 0
                                // from BtLinks to divider 0, compartment 1 from divider 0 to
                                // divider 1, and compartment 2 from divider 1 to BtRechts.
                                Panel3 LinksUntenBrett = i == 0 ? BtLinks : mittelseitenListe[i - 1];
                                Panel3 RechtsOberkanteBrett = i == aw_LB_LtMittelseiten.Formatter.Count ? BtRechts : mittelseitenListe[i];
                                Panel3 UntenRechtsBrett = BtUnten;
                                Panel3[] ObenListe = BtOben;
                                Panel3 BintenLinksBrett = BtHinten;

                                // The sub-zone's own KonstruktionBerechnen receives these bounds,
                                // so any nested division is built inside them.
                                FachListe_ArtikelZonen[i].KonstruktionBerechnen(LinksUntenBrett, RechtsOberkanteBrett, ObenListe, UntenRechtsBrett, BtVorne, BintenLinksBrett);
                            }
                        }
                }
                catch (Exception ex)
                {
                    // The error marker uses BtLinks.PositionY rather than the front board's inner
                    // face, and Höhe, Breite and Tiefe as they stand. If the failure came before
                    // they were set, those values are from an earlier pass. This block itself
                    // reads BtLinks and BtUnten, so a null there throws out of the method.
                    IPlacementItem xInfo = BtLinks.Board;
                    Vector3 LHU = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
                    xInfo.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, LHU, Höhe, Breite, Tiefe, xInfo.Description));
                }
            }
        }

        private partial class Mittelböden : IArtikelZone
        {
            public ZoneKind ZonenTyp { get; set; }

            public string Name { get; set; }

            public float Höhe { get; set; }

            public float Breite { get; set; }

            public float Tiefe { get; set; }

            public float yFachStart { get; set; }

            public List<IValueEntry> WerteListe { get; set; }

            public List<IValueEntry> VorlageWerteListe { get; set; }

            /// <summary>
            /// Gruppe prefixes every control key and names the owner group of all controls, so
            /// zones with different groups get distinct keys.
            /// </summary>
            string Gruppe;

            ReportLayout PlaSetMb;
            DisplayItem MbMaterial;

            ItemStyle emptyEdge;

            SettingItem aw_ÜS_FachAufteilung;

            /// <summary>
            /// These strings are the entries of items_MbTyp; the first one is the pulldown's
            /// default.
            /// </summary>
            readonly string item_MbTyp_MittelBoden;
            readonly string item_MbTyp_Traverse;
            readonly string item_MbTyp_Virtuell_19er;
            readonly string item_MbTyp_Virtuell_0er;
            readonly string[] items_MbTyp;
            PulldownControl aw_PD_MbTyp;

            string item_ja;
            string item_nein;
            readonly string[] items_jaNein;
            PulldownControl aw_PD_MbViBtBearbeitungVererben;

            bool ViMbBearbeitungVererben;

            /// <summary>
            /// These three strings fill items_MaterialDicke, and the pulldown defaults to the first
            /// one.
            /// </summary>
            readonly string item_MatDicke_19er;
            readonly string item_MatDicke_30er;
            readonly string item_MatDicke_40er;

            readonly string[] items_MaterialDicke;
            PulldownControl aw_PD_MaterialDicke;

            /// <summary>
            /// Each thickness has its own type, material and four edge pulldowns, as in the divider
            /// zone, where only the set matching the chosen thickness is read.
            /// </summary>
            PulldownControl aw_PD_MittelbödenMaterialTyp_19er;
            PulldownControl aw_PD_MittelbödenMaterial_19er;
            PulldownControl aw_PD_BekantungVorne_19er;
            PulldownControl aw_PD_BekantungHinten_19er;
            PulldownControl aw_PD_BekantungLinks_19er;
            PulldownControl aw_PD_BekantungRechts_19er;

            PulldownControl aw_PD_MittelbödenMaterialTyp_30er;
            PulldownControl aw_PD_MittelbödenMaterial_30er;
            PulldownControl aw_PD_BekantungVorne_30er;
            PulldownControl aw_PD_BekantungHinten_30er;
            PulldownControl aw_PD_BekantungLinks_30er;
            PulldownControl aw_PD_BekantungRechts_30er;

            PulldownControl aw_PD_MittelbödenMaterialTyp_40er;
            PulldownControl aw_PD_MittelbödenMaterial_40er;
            PulldownControl aw_PD_BekantungVorne_40er;
            PulldownControl aw_PD_BekantungHinten_40er;
            PulldownControl aw_PD_BekantungLinks_40er;
            PulldownControl aw_PD_BekantungRechts_40er;

            PulldownControl aw_PD_KorpusVerbinderSeitlich;
            PulldownControl aw_PD_KorpusVerbinderHinten;

            /// <summary>
            /// The linear division of the horizontal dividers defaults to "1:1".
            /// </summary>
            PanelInputField aw_LB_LtMittelböden;

            /// <summary>
            /// A hidden heading groups four numeric allowances, one per side.
            /// </summary>
            SettingItem aw_ÜS_KantenVerschiebungMittelboden;
            NumericInput aw_NB_AufmaßMittelboden_Vorne;
            NumericInput aw_NB_AufmaßMittelboden_Hinten;
            NumericInput aw_NB_AufmaßMittelboden_Links;
            NumericInput aw_NB_AufmaßMittelboden_Rechts;

            /// <summary>
            /// FachListe_ArtikelZonen holds the sub-zones for the compartments between dividers;
            /// the other two lists hold their headings and pulldowns.
            /// </summary>
            List<IArtikelZone> FachListe_ArtikelZonen;
            List<SettingItem> FachListe_Überschriften;
            List<PulldownControl> FachListe_Pulldowns;

            /// <summary>
            /// Builds all controls from the group prefix and the compartment size, then computes
            /// values and applies template selections. Both of these calls come last, after every
            /// field they could read has been assigned.
            /// </summary>
            public Mittelböden(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                Name = "Mittelböden";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;

                ZonenTyp = ZoneKind.ZoneStandard;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                // The heading and the division input are created first, under the same group.
                aw_ÜS_FachAufteilung = new SettingItem("Fachaufteilung", Gruppe, true);
                aw_LB_LtMittelböden = new PanelInputField(Gruppe + "LtMittelBöden", "Teilung der Mittelböden", "KORPUS\\Aufteilung\\MB1", "1:1", Gruppe, true);

                item_MbTyp_MittelBoden = "Mittelboden";
                item_MbTyp_Traverse = "Traverse";
                item_MbTyp_Virtuell_19er = "Virtueller Teiler 19mm";
                item_MbTyp_Virtuell_0er = "Virtueller Teiler 0mm";
                items_MbTyp = new string[] { item_MbTyp_MittelBoden, item_MbTyp_Traverse, item_MbTyp_Virtuell_19er, item_MbTyp_Virtuell_0er };
                // The type pulldown offers real floor, traverse and two virtual types, defaulting
                // to the real floor.
                aw_PD_MbTyp = new PulldownControl(Gruppe + "MittelbodenTyp", "Mittelbodentyp", "", "", items_MbTyp, item_MbTyp_MittelBoden, Gruppe, true);

                item_ja = "Ja";
                item_nein = "Nein";
                items_jaNein = new string[] { item_ja, item_nein };
                // The inherit pulldown defaults to item_nein.
                aw_PD_MbViBtBearbeitungVererben = new PulldownControl(Gruppe + "MbViBtBearbeitungVererben", "Bearbeitung übertragen", "", "", items_jaNein, item_nein, Gruppe, true);

                item_MatDicke_19er = "ca. 19mm";
                item_MatDicke_30er = "25 - 30mm";
                item_MatDicke_40er = "ca. 38mm";
                items_MaterialDicke = new string[] { item_MatDicke_19er, item_MatDicke_30er, item_MatDicke_40er };
                aw_PD_MaterialDicke = new PulldownControl(Gruppe + "MaterialStärke", "MaterialStärke", "BGREZUSCHNITT\\Dicke", "", items_MaterialDicke, items_MaterialDicke[0], Gruppe, true);

                // The material pulldown starts with null items. Platten_Korpus_19er is given the
                // type and material pair, and the object it returns is not stored.
                aw_PD_MittelbödenMaterialTyp_19er = new PulldownControl(Gruppe + "MittelbödenMaterialTyp", "MittelbödenmaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, Gruppe, true, ItemCode.ItemCode01);
                aw_PD_MittelbödenMaterial_19er = new PulldownControl(Gruppe + "MittelbödenMaterial", "Mittelbödenmaterial", "KORPUS\\KorpusMaterial", "", null, null, Gruppe, true, ItemCode.ItemCode02);
                new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_MittelbödenMaterial_19er);

                // Front edges default to the decor entry, the other three sides to none. Front and
                // back keys use the MittelseitenBekantung text, left and right the
                // MittelbodenBekantung text. Only the 19er set passes item codes.
                aw_PD_BekantungVorne_19er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne", "Bekantung vorne", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, Gruppe, true, ItemCode.ItemCode03);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_BekantungVorne_19er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                aw_PD_BekantungHinten_19er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten", "Bekantung hinten", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_BekantungHinten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungLinks_19er = new PulldownControl(Gruppe + "MittelbodenBekantungLinks", "Bekantung links", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_BekantungLinks_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungRechts_19er = new PulldownControl(Gruppe + "MittelbodenBekantungRechts", "Bekantung rechts", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_BekantungRechts_19er, BoardPulldownControls.StdWert_Kante.KeineKante);

                // The 30er and 40er sets repeat the 19er pattern with keys suffixed _30er and
                // _40er, so the three sets never share a key.
                aw_PD_MittelbödenMaterialTyp_30er = new PulldownControl(Gruppe + "MittelbödenMaterialTyp_30er", "MittelbödenmaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, Gruppe, true);
                aw_PD_MittelbödenMaterial_30er = new PulldownControl(Gruppe + "MittelbödenMaterial_30er", "Mittelbödenmaterial", "KORPUS\\KorpusMaterial", "", null, null, Gruppe, true);
                new BoardPulldownControls.Platten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_MittelbödenMaterial_30er);

                aw_PD_BekantungVorne_30er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne_30er", "Bekantung vorne", "", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.DecorEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_BekantungVorne_30er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                aw_PD_BekantungHinten_30er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten_30er", "Bekantung hinten", "", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_BekantungHinten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungLinks_30er = new PulldownControl(Gruppe + "MittelbodenBekantungLinks_30er", "Bekantung links", "", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_BekantungLinks_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungRechts_30er = new PulldownControl(Gruppe + "MittelbodenBekantungRechts_30er", "Bekantung rechts", "", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_BekantungRechts_30er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_MittelbödenMaterialTyp_40er = new PulldownControl(Gruppe + "MittelbödenMaterialTyp_40er", "MittelbödenmaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus40er.itemList, MaterialDefaults.MatTyp_Korpus40er.StdItem, Gruppe, true);
                aw_PD_MittelbödenMaterial_40er = new PulldownControl(Gruppe + "MittelbödenMaterial_40er", "Mittelbödenmaterial", "KORPUS\\KorpusMaterial", "", null, null, Gruppe, true);
                new BoardPulldownControls.Platten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_MittelbödenMaterial_40er);

                aw_PD_BekantungVorne_40er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne_40er", "Bekantung vorne", "", "", MaterialDefaults.Kanten_DBMS_40er.itemList, MaterialDefaults.DecorEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_BekantungVorne_40er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                aw_PD_BekantungHinten_40er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten_40er", "Bekantung hinten", "", "", MaterialDefaults.Kanten_DBMS_40er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_BekantungHinten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungLinks_40er = new PulldownControl(Gruppe + "MittelbodenBekantungLinks_40er", "Bekantung links", "", "", MaterialDefaults.Kanten_DBMS_40er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_BekantungLinks_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
                aw_PD_BekantungRechts_40er = new PulldownControl(Gruppe + "MittelbodenBekantungRechts_40er", "Bekantung rechts", "", "", MaterialDefaults.Kanten_DBMS_40er.itemList, MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_BekantungRechts_40er, BoardPulldownControls.StdWert_Kante.KeineKante);

                // The side connector defaults to item_DuebelUndRastex15, the back connector to
                // item_ohne; both offer itemList_mitGedreht.
                aw_PD_KorpusVerbinderSeitlich = new PulldownControl(Gruppe + "KorpusVerbinderMittelböden", "Korpusverbinder seitlich", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true, ItemCode.ItemCode07);
                aw_PD_KorpusVerbinderHinten = new PulldownControl(Gruppe + "KorpusVerbinderMittelbödenHi", "Korpusverbinder hinten", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_ohne, Gruppe, true);

                // The heading is created hidden. Each allowance starts at 0 within -9999 to 9999.
                aw_ÜS_KantenVerschiebungMittelboden = new SettingItem("Kantenverschiebung Mittelboden", Gruppe, true);
                aw_ÜS_KantenVerschiebungMittelboden.isVisible = false;
                aw_NB_AufmaßMittelboden_Vorne = new NumericInput(Gruppe + "AufmMittelbodenVorne", "Vorne", "KORPUS\\Kantenverschiebung", 0, -9999, 9999, Gruppe, true);
                aw_NB_AufmaßMittelboden_Hinten = new NumericInput(Gruppe + "AufmMittelbodenHinten", "Hinten", "KORPUS\\Kantenverschiebung", 0, -9999, 9999, Gruppe, true);
                aw_NB_AufmaßMittelboden_Links = new NumericInput(Gruppe + "AufmMittelbodenLinks", "Links", "KORPUS\\Kantenverschiebung", 0, -9999, 9999, Gruppe, true);
                aw_NB_AufmaßMittelboden_Rechts = new NumericInput(Gruppe + "AufmMittelbodenRechts", "Rechts", "KORPUS\\Kantenverschiebung", 0, -9999, 9999, Gruppe, true);

                FachListe_ArtikelZonen = new List<IArtikelZone>();
                FachListe_Überschriften = new List<SettingItem>();
                FachListe_Pulldowns = new List<PulldownControl>();

                // All four allowances are flagged IsDefault after creation.
                aw_NB_AufmaßMittelboden_Vorne.IsDefault = true;
                aw_NB_AufmaßMittelboden_Hinten.IsDefault = true;
                aw_NB_AufmaßMittelboden_Links.IsDefault = true;
                aw_NB_AufmaßMittelboden_Rechts.IsDefault = true;

                // Runs only once every control and list is in place, with the constructor's size
                // arguments.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);

                ArticleTemplate.ApplySelections(this);
            }
        }
    }
}
