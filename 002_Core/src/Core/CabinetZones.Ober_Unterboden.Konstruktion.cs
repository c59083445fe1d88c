/*
 * Places the top and bottom boards of a Korpus section, or front and rear rails in place of the
 * top, inside the box bounded by six surrounding panels. It then joins them to the sides and back
 * and passes the resulting inner box to a nested zone. KonstruktionBerechnen derives the inner
 * size and start point and picks the board set and edge banding for the selected thickness. It
 * creates each enabled panel via Panel3.GetOrCreate, resolves collisions where an offset is
 * positive, adds connectors where a panel overlaps in height, and recurses into ArtikelZone. It
 * overwrites the instance's Höhe, Breite, Tiefe, PlaSetBoden and BodenMaterial, and exceptions
 * from the build become an error text segment on the Korpus.
 */
using System;
using System.Linq;
using graficInterface;

namespace Core
{
    internal static partial class CabinetZones
    {
        partial class Ober_Unterboden : IArtikelZone
        {
            /// <summary>
            /// BtOben may hold one or two boards; index 0 is the plane the height is measured to.
            /// All other panels are single boards bounding the space left, right, below, in front
            /// and behind.
            /// </summary>
            public void KonstruktionBerechnen(
                Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    Panel3 BtOben_Hauptebene = null;
                    // Only lengths 1 and 2 set the main plane. For any other length it stays null,
                    // the Höhe line below throws, and the catch block records the error text
                    // instead.
                    if (BtOben.Length == 1)
                    {
                        BtOben_Hauptebene = BtOben[0];
                    }
                    if (BtOben.Length == 2)
                    {
                        BtOben_Hauptebene = BtOben[0];
                        var BtOben_Teilebene = BtOben[1];
                    }

                    // Every new panel and the error segment are attached to the left panel's
                    // Board.
                    IPlacementItem Korpus = BtLinks.Board;
                    // The start point is the inner front-bottom corner: X from the left panel, Y
                    // behind the front panel's thickness, Z on top of the bottom panel.
                    Vector3 StartPoint = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);

                    // Inner sizes, stored on the instance. Example: BtUnten Z 0 with thickness 19
                    // and top plane Z 719 gives Höhe 700. Right X 619 with thickness 19 and left X
                    // 0 gives Breite 600. Front Y 0 with thickness 19 and back Y 519 gives Tiefe
                    // 500.
                    Höhe = BtOben_Hauptebene.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;

                    // Flags come from substring tests on the selection text, so one value
                    // containing both "Ob" and "Un" enables both boards.
                    bool BauteilOberboden = aw_PD_BauteilSetzen.CurrentValue.Contains("Ob");
                    bool BauteilUnterboden = aw_PD_BauteilSetzen.CurrentValue.Contains("Un");

                    // Rails need "Tr" in the part selection plus "Vo" or "Hi" in the rail
                    // position; a position text containing both enables both rails.
                    bool BauteilBodenplatteVorne = aw_PD_BauteilSetzen.CurrentValue.Contains("Tr") && aw_PD_TraversenPosition.CurrentValue.Contains("Vo");
                    bool BauteilBodenplatteHinten = aw_PD_BauteilSetzen.CurrentValue.Contains("Tr") && aw_PD_TraversenPosition.CurrentValue.Contains("Hi");

                    float TrVo_Rücksprung = aw_NB_TraversenRücksprungVorne.Value;
                    float TrHi_Rücksprung = aw_NB_TraversenRücksprungHinten.Value;

                    // Fallback edge style, kept if the thickness text matches none of the three
                    // labels. In that case BodenMaterial and PlaSetBoden also keep whatever they
                    // held before this call.
                    ItemStyle BekantungVorne = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
                    ItemStyle BekantungHinten = BekantungVorne;
                    ItemStyle BekantungLinks = BekantungVorne;
                    ItemStyle BekantungRechts = BekantungVorne;

                    #region Bodenmaterial laden

                    // Exact string comparison against the label fields. The 19er set reads the
                    // board's Sidebar, 30er reads Summary and 40er reads Notes, and the four edges
                    // are resolved against that material.
                    if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                    {
                        PlaSetBoden = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);
                        BodenMaterial = PlaSetBoden.Sidebar;
                        //Kante
                        BekantungVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_19er.CurrentValue, BodenMaterial);
                        BekantungHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_19er.CurrentValue, BodenMaterial);
                        BekantungLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_19er.CurrentValue, BodenMaterial);
                        BekantungRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_19er.CurrentValue, BodenMaterial);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                    {
                        PlaSetBoden = BoardCatalog.GetBoard(aw_PD_Material_30er.CurrentValue);
                        BodenMaterial = PlaSetBoden.Summary;
                        //Kante
                        BekantungVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_30er.CurrentValue, BodenMaterial);
                        BekantungHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_30er.CurrentValue, BodenMaterial);
                        BekantungLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_30er.CurrentValue, BodenMaterial);
                        BekantungRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_30er.CurrentValue, BodenMaterial);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                    {
                        PlaSetBoden = BoardCatalog.GetBoard(aw_PD_Material_40er.CurrentValue);
                        BodenMaterial = PlaSetBoden.Notes;
                        //Kante
                        BekantungVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_40er.CurrentValue, BodenMaterial);
                        BekantungHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_40er.CurrentValue, BodenMaterial);
                        BekantungLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_40er.CurrentValue, BodenMaterial);
                        BekantungRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_40er.CurrentValue, BodenMaterial);
                    }

                    #endregion Bodenmaterial laden

                    // The view is moved only when this zone's group is the selected node: it
                    // targets the start point and takes the inner width, depth and height as its
                    // three angle values.
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = StartPoint;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = Tiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;
                    }

                    Panel3 Oberboden = null;
                    Panel3 Unterboden = null;
                    if (BauteilOberboden == true)
                    {
                        #region Aufmaße

                        // Offsets enlarge the board: Breite 600 with left and right offsets of 10
                        // gives a 620 wide board starting 10 left of StartPoint.X.
                        float Vm = aw_NB_AufmaßOberboden_Vorne.Value;
                        float Hm = aw_NB_AufmaßOberboden_Hinten.Value;
                        float Lm = aw_NB_AufmaßOberboden_Links.Value;
                        float Rm = aw_NB_AufmaßOberboden_Rechts.Value;

                        #endregion Aufmaße

                        // Z is StartPoint.Z + Höhe minus the board's Width; with Höhe 700 and
                        // Width 19 it is StartPoint.Z + 681, right under the main top plane.
                        Oberboden = Panel3.GetOrCreate(Korpus, "Oberboden", Gruppe + "OB",
                        Breite + Lm + Rm, Tiefe + Vm + Hm, BodenMaterial, false,
                        BekantungVorne, BekantungHinten, BekantungLinks, BekantungRechts,
                        new Vector3(StartPoint.X - Lm, StartPoint.Y - Vm, StartPoint.Z + Höhe - BodenMaterial.Width), Panel3.ZeroOrientation);

                    }
                    Panel3 Bodenplatte_Vorne = null;
                    if (BauteilUnterboden == true)
                    {
                        #region Aufmaße

                        float Vm = aw_NB_AufmaßUnterboden_Vorne.Value;
                        float Hm = aw_NB_AufmaßUnterboden_Hinten.Value;
                        float Lm = aw_NB_AufmaßUnterboden_Links.Value;
                        float Rm = aw_NB_AufmaßUnterboden_Rechts.Value;

                        #endregion Aufmaße

                        // Sits at StartPoint.Z, directly on the bottom panel, using the Unterboden
                        // offsets.
                        Unterboden = Panel3.GetOrCreate(Korpus, "Unterboden", Gruppe + "UB",
                        Breite + Lm + Rm, Tiefe + Vm + Hm, BodenMaterial, false,
                        BekantungVorne, BekantungHinten, BekantungLinks, BekantungRechts,
                        new Vector3(StartPoint.X - Lm, StartPoint.Y - Vm, StartPoint.Z), Panel3.ZeroOrientation);
                    }

                    Panel3 Traverse_Vorne = null;
                    if (BauteilBodenplatteVorne == true)
                    {
                        #region Aufmaße

                        // The front rail reuses the Oberboden offsets but ignores the front one.
                        // Its depth is 100 plus the back offset and its front edge lies
                        // TrVo_Rücksprung behind StartPoint.Y; both long edges use the front
                        // banding.
                        float Hm = aw_NB_AufmaßOberboden_Hinten.Value;
                        float Lm = aw_NB_AufmaßOberboden_Links.Value;
                        float Rm = aw_NB_AufmaßOberboden_Rechts.Value;

                        #endregion Aufmaße

                        Traverse_Vorne = Panel3.GetOrCreate(Korpus, "Traverse Vorne", Gruppe + "TrVo",
                        Breite + Lm + Rm, 100 + Hm, BodenMaterial, false,
                        BekantungVorne, BekantungVorne, BekantungLinks, BekantungRechts,
                        new Vector3(StartPoint.X - Lm, StartPoint.Y + TrVo_Rücksprung, StartPoint.Z + Höhe - BodenMaterial.Width), Panel3.ZeroOrientation);
                        // From here on Oberboden refers to the front rail, so a full top board
                        // created above takes no part in the collision, connector and nested-zone
                        // steps.
                        Oberboden = Traverse_Vorne;
                    }
                    Panel3 Traverse_Hinten = null;
                    if (BauteilBodenplatteHinten == true)
                    {
                        #region Aufmaße

                        // Depth is 120 plus the front offset and placement works from the back.
                        // With Tiefe 500, TrHi_Rücksprung 20 and Vm 0 the rail spans StartPoint.Y
                        // + 360 to + 480, ending 20 before the inner back.
                        float Vm = aw_NB_AufmaßOberboden_Vorne.Value;
                        float Lm = aw_NB_AufmaßOberboden_Links.Value;
                        float Rm = aw_NB_AufmaßOberboden_Rechts.Value;

                        #endregion Aufmaße

                        Traverse_Hinten = Panel3.GetOrCreate(Korpus, "Traverse Hinten", Gruppe + "TrHi",
                        Breite + Lm + Rm, 120 + Vm, BodenMaterial, false,
                        BekantungHinten, BekantungHinten, BekantungLinks, BekantungRechts,
                        new Vector3(StartPoint.X - Lm, StartPoint.Y + Tiefe - TrHi_Rücksprung - 120 - Vm, StartPoint.Z + Höhe - BodenMaterial.Width), Panel3.ZeroOrientation);
                        // With one rail it takes the Oberboden slot. With both, the rear rail goes
                        // into Bodenplatte_Vorne so the later steps treat it as a second top
                        // board.
                        if (Traverse_Vorne == null)
                        { Oberboden = Traverse_Hinten; }
                        else
                        { Bodenplatte_Vorne = Traverse_Hinten; }
                    }

                    #region Bodenverbindung

                    #region Oberboden

                    // Collisions are resolved only for strictly positive offsets. The Oberboden
                    // offsets apply even when Oberboden holds a rail, and Bodenplatte_Vorne gets
                    // no collision step.
                    if (aw_NB_AufmaßOberboden_Links.Value > 0 && Oberboden != null)
                    {
                        CollisionChecker.ResolveCollisions(Oberboden, BtLinks, true);
                    }
                    if (aw_NB_AufmaßOberboden_Rechts.Value > 0 && Oberboden != null)
                    {
                        CollisionChecker.ResolveCollisions(Oberboden, BtRechts, true);
                    }
                    if (aw_NB_AufmaßOberboden_Vorne.Value > 0 && Oberboden != null)
                    {
                        CollisionChecker.ResolveCollisions(Oberboden, BtVorne, true);
                    }
                    if (aw_NB_AufmaßOberboden_Hinten.Value > 0 && Oberboden != null)
                    {
                        CollisionChecker.ResolveCollisions(Oberboden, BtHinten, true);
                    }

                    #endregion Oberboden

                    #region Unterboden

                    // Same per-side rule for the bottom board with its own offsets.
                    if (aw_NB_AufmaßUnterboden_Links.Value > 0 && Unterboden != null)
                    {
                        CollisionChecker.ResolveCollisions(Unterboden, BtLinks, true);
                    }
                    if (aw_NB_AufmaßUnterboden_Rechts.Value > 0 && Unterboden != null)
                    {
                        CollisionChecker.ResolveCollisions(Unterboden, BtRechts, true);
                    }
                    if (aw_NB_AufmaßUnterboden_Vorne.Value > 0 && Unterboden != null)
                    {
                        CollisionChecker.ResolveCollisions(Unterboden, BtVorne, true);
                    }
                    if (aw_NB_AufmaßUnterboden_Hinten.Value > 0 && Unterboden != null)
                    {
                        CollisionChecker.ResolveCollisions(Unterboden, BtHinten, true);
                    }

                    #endregion Unterboden

                    #endregion Bodenverbindung

                    #region Korpusverbindung

                    // Vertical margin: board Width 19 gives 19 / 2 + 7 = 16.5.
                    float SpalteHöhe = BodenMaterial.Width / 2.0f + 7.0f;
                    // Each flag tests whether the surrounding panel's vertical range overlaps the
                    // target's range shrunk by SpalteHöhe. With Oberboden Z 681, Thickness 19 and
                    // margin 16.5, a side at Z 0 with Width 719 passes (719 > 697.5, 0 < 683.5).
                    bool SeiteL = BtLinks != null && Oberboden != null && BtLinks.PositionZ + BtLinks.Width > Oberboden.PositionZ + SpalteHöhe && BtLinks.PositionZ < Oberboden.PositionZ + Oberboden.Thickness - SpalteHöhe;
                    bool SeiteLB = BtLinks != null && Bodenplatte_Vorne != null && BtLinks.PositionZ + BtLinks.Width > Bodenplatte_Vorne.PositionZ + SpalteHöhe && BtLinks.PositionZ < Bodenplatte_Vorne.PositionZ + Bodenplatte_Vorne.Thickness - SpalteHöhe;
                    bool SeiteLU = BtLinks != null && Unterboden != null && BtLinks.PositionZ < Unterboden.PositionZ + Unterboden.Thickness - SpalteHöhe && BtLinks.PositionZ + BtLinks.Width > Unterboden.PositionZ + SpalteHöhe;
                    bool SeiteR = BtRechts != null && Oberboden != null && BtRechts.PositionZ + BtRechts.Width > Oberboden.PositionZ + SpalteHöhe && BtRechts.PositionZ < Oberboden.PositionZ + Oberboden.Thickness - SpalteHöhe;
                    bool SeiteRB = BtRechts != null && Bodenplatte_Vorne != null && BtRechts.PositionZ + BtRechts.Width > Bodenplatte_Vorne.PositionZ + SpalteHöhe && BtRechts.PositionZ < Bodenplatte_Vorne.PositionZ + Bodenplatte_Vorne.Thickness - SpalteHöhe;
                    bool SeiteRU = BtRechts != null && Unterboden != null && BtRechts.PositionZ < Unterboden.PositionZ + Unterboden.Thickness - SpalteHöhe && BtRechts.PositionZ + BtRechts.Width > Unterboden.PositionZ + SpalteHöhe;
                    bool SeiteH = BtHinten != null && Oberboden != null && BtHinten.PositionZ + BtHinten.Width > Oberboden.PositionZ + SpalteHöhe && BtHinten.PositionZ < Oberboden.PositionZ + Oberboden.Thickness - SpalteHöhe;
                    bool SeiteHB = BtHinten != null && Bodenplatte_Vorne != null && BtHinten.PositionZ + BtHinten.Width > Bodenplatte_Vorne.PositionZ + SpalteHöhe && BtHinten.PositionZ < Bodenplatte_Vorne.PositionZ + Bodenplatte_Vorne.Thickness - SpalteHöhe;
                    bool SeiteHU = BtHinten != null && Unterboden != null && BtHinten.PositionZ + BtHinten.Width > Unterboden.PositionZ + SpalteHöhe && BtHinten.PositionZ < Unterboden.PositionZ + Unterboden.Thickness - SpalteHöhe;

                    // Connectors are added for visible panels and for hidden ones that are marked.
                    if ((BtLinks.IsHidden == false) || (BtLinks.IsHidden == true && BtLinks.IsMarked == true))
                    {
                        // Side connectors use the side connector selection; the last argument is
                        // +20 for a target Height above 119 and 0 otherwise. The bottom board
                        // always gets Side.Bottom and +20.
                        if (SeiteL)
                        { PartConnector.ConnectByItem(BtLinks, Oberboden, Side.Standard, aw_PD_KorpusVerbinderSeitlich.CurrentValue, 0, Oberboden.Height > 119 ? +20 : 0); }
                        if (SeiteLB)
                        { PartConnector.ConnectByItem(BtLinks, Bodenplatte_Vorne, Side.Standard, aw_PD_KorpusVerbinderSeitlich.CurrentValue, 0, Bodenplatte_Vorne.Height > 119 ? +20 : 0); }
                        if (SeiteLU)
                        { PartConnector.ConnectByItem(BtLinks, Unterboden, Side.Bottom, aw_PD_KorpusVerbinderSeitlich.CurrentValue, 0, +20); }
                    }

                    if ((BtRechts.IsHidden == false) || (BtRechts.IsHidden == true && BtRechts.IsMarked == true))
                    {
                        if (SeiteR)
                        { PartConnector.ConnectByItem(BtRechts, Oberboden, Side.Standard, aw_PD_KorpusVerbinderSeitlich.CurrentValue, 0, Oberboden.Height > 119 ? +20 : 0); }
                        if (SeiteRB)
                        { PartConnector.ConnectByItem(BtRechts, Bodenplatte_Vorne, Side.Standard, aw_PD_KorpusVerbinderSeitlich.CurrentValue, 0, Bodenplatte_Vorne.Height > 119 ? +20 : 0); }
                        if (SeiteRU)
                        { PartConnector.ConnectByItem(BtRechts, Unterboden, Side.Bottom, aw_PD_KorpusVerbinderSeitlich.CurrentValue, 0, +20); }
                    }

                    // The back panel uses the back connector selection with both offsets 0 for
                    // every target.
                    if ((BtHinten.IsHidden == false) || (BtHinten.IsHidden == true && BtHinten.IsMarked == true))
                    {
                        if (SeiteH)
                        { PartConnector.ConnectByItem(BtHinten, Oberboden, Side.Standard, aw_PD_KorpusVerbinderHinten.CurrentValue, 0, 0); }
                        if (SeiteHB)
                        { PartConnector.ConnectByItem(BtHinten, Bodenplatte_Vorne, Side.Standard, aw_PD_KorpusVerbinderHinten.CurrentValue, 0, 0); }
                        if (SeiteHU)
                        { PartConnector.ConnectByItem(BtHinten, Unterboden, Side.Bottom, aw_PD_KorpusVerbinderHinten.CurrentValue, 0, 0); }
                    }

                    #endregion Korpusverbindung

                    #region Artikelzone belegen

                    // The nested zone is built inside the new boards: the top boards created here
                    // become its upper bound, and BtOben is passed through only when no top board
                    // was made.
                    if (ArtikelZone != null)
                    {
                        Panel3[] TallBt = null;
                        if (Oberboden != null && Bodenplatte_Vorne == null)
                        {
                            TallBt = new Panel3[] { Oberboden };
                        }
                        else if ((Oberboden != null && Bodenplatte_Vorne != null))
                        {
                            TallBt = new Panel3[] { Oberboden, Bodenplatte_Vorne };
                        }
                        else
                        {
                            TallBt = BtOben;
                        }

                        // The bottom board, if created, replaces BtUnten as the nested zone's
                        // floor.
                        ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, TallBt, Unterboden != null ? Unterboden : BtUnten, BtVorne, BtHinten);
                    }

                    #endregion Artikelzone belegen
                }
                catch (Exception e)
                {
                    // The error text holds the zone name and exception message and is placed at
                    // the left panel's X/Y and the top of BtUnten. Höhe, Breite and Tiefe are
                    // passed as they stand, which is the new values only if the failure came after
                    // they were computed.
                    var dictreihe = BtLinks.Board;
                    Vector3 PunktFehlerText = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
                    dictreihe.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message, PunktFehlerText, Höhe, Breite, Tiefe, dictreihe.Description));
                }
            }
        }
    }
}
