/*
 * Builds one drawer between the two connecting panels of a carcass and returns true once its
 * panels and hardware are created, or false when the rotation, the kind or the free space does not
 * fit. BuildDrawer first checks that both connecting panels lie in side orientation. It then
 * derives the clear width from their positions and adds four runner collision boxes to the
 * carcass. Next it branches on ItemKind; each branch picks a nominal runner length from the clear
 * depth, creates or fetches box panels keyed by the front's name, and adds drilling buffers,
 * hardware pieces and optional sync or stabiliser parts. Too little space is reported as a
 * PartInfo on the carcass and ends the branch. Several branches also move or reshape the passed
 * front panel, so the caller sees it changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using graficInterface;

namespace Core
{
    public static partial class BufferCatalog
    {
        /// <summary>
        /// ItemKind of Base_Schublade selects one of four branches, each casting it to its own
        /// drawer class. FreieSchubladenHÖhe and FreieSchubladenTiefe are the clear height and
        /// depth in millimetres, and several branches reduce them locally. seite1pos is the
        /// drawer's offset on the left connecting panel: its X is added to Z positions and its Y to
        /// Y positions throughout. Ladenfront is read for its Name before any null check, so it has
        /// to be non-null. SchubkastenBefestigungsArt and FeingratDicke only change the connectors
        /// in the first branch and the front fastening in the third.
        /// </summary>
        public static bool BuildDrawer(
            ITypedItem Base_Schublade,

            float FreieSchubladenHÖhe,
            float FreieSchubladenTiefe,

            Panel3 Anschlussboden,
            Vector3 seite1pos,
            Panel3 SeiteRechts,
            Panel3 Ladenfront,

            string Artikelnr,
            string SchubkastenBefestigungsArt,
            bool FeingratDicke
            )
        {
            // Every panel fetched or created below gets a key made of this prefix plus a short
            // suffix such as "SKSL" or "SKBO". Two fronts with different names therefore give
            // their box parts different keys, while a second call for the same front produces the
            // same keys again.
            string SchranktypLi = Ladenfront.Name + "#";
            // The carcass board of the left connecting panel receives every collision space and
            // every PartInfo message in this method. In the third and fourth branches it also owns
            // the virtual and box panels.
            IPlacementItem _Korpus = Anschlussboden.Board;

            // Both connecting parts must carry exactly Panel3.SideOrientation on all three axes,
            // because the width and offset formulas below read X, Y and Z as a side panel lays
            // them out. The guard runs before anything is added to the carcass, so a rejected call
            // leaves the model unchanged.
            if (Anschlussboden.RotationX != Panel3.SideOrientation.X || Anschlussboden.RotationY != Panel3.SideOrientation.Y || Anschlussboden.RotationZ != Panel3.SideOrientation.Z
                || SeiteRechts.RotationX != Panel3.SideOrientation.X || SeiteRechts.RotationY != Panel3.SideOrientation.Y || SeiteRechts.RotationZ != Panel3.SideOrientation.Z)
            {
                // This rejection is the only one in the method shown as a modal message box
                // instead of a PartInfo entry. Apart from that, it returns false like the space
                // checks do.
                MessageBox.Show("Kann Schubkasten nicht einfügen\nDie Rotation des linken oder rechten Anschlussbauteils entspricht nicht der einer Seite");
                return false;
            }

            // The clear width runs from the left connecting panel's X to the inner face of the
            // right one. For example, with Anschlussboden at X 19 and SeiteRechts at X 619 with
            // thickness 19, the width is 619 - 19 - 19 = 581.
            float FreieLadenbreite = SeiteRechts.PositionX - SeiteRechts.Thickness - Anschlussboden.PositionX;

            // This holds the left drawer offset re-expressed relative to the right side panel. The
            // Z difference between the two panels plus seite1pos.X goes into X, and the Y
            // difference plus seite1pos.Y goes into Y. Z stays 0. Every mirrored drilling and
            // runner piece on SeiteRechts is placed with this vector.
            Vector3 AnschlussBoden_Links_Position = new Vector3();
            AnschlussBoden_Links_Position.X = Anschlussboden.PositionZ - SeiteRechts.PositionZ + seite1pos.X;
            AnschlussBoden_Links_Position.Y = Anschlussboden.PositionY - SeiteRechts.PositionY + seite1pos.Y;

            // There are two box sizes, both 10 mm shorter than the clear depth in Y. The non-A box
            // is 4 wide and 30 tall in Z. The A box is 30 wide and 4 tall and sits directly below
            // it. With a depth of 500, both span 490 in Y.
            Vector3 _LadeBefestigungsGröße = new Vector3(4, FreieSchubladenTiefe - 10, 30);
            Vector3 _LadeBefestigungsGrößeA = new Vector3(30, FreieSchubladenTiefe - 10, 4);

            // Each collision space takes a centre and half extents, so the centre is the start
            // corner plus half the size. The left A box starts at the left panel's X and the
            // drawer's Y and Z offset. The right A box ends at the inner face of the right panel,
            // so both hug the inner faces. All four boxes are added before any size check, so they
            // stay on the carcass even when a branch later returns false.
            _Korpus.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "linke Schubkastenführung", new Vector3(Anschlussboden.PositionX + _LadeBefestigungsGrößeA.X / 2, Anschlussboden.PositionY + seite1pos.Y + _LadeBefestigungsGrößeA.Y / 2, Anschlussboden.PositionZ + seite1pos.X + _LadeBefestigungsGrößeA.Z / 2), new Vector3(_LadeBefestigungsGrößeA.X / 2, _LadeBefestigungsGrößeA.Y / 2, _LadeBefestigungsGrößeA.Z / 2)));
            _Korpus.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "rechte Schubkastenführung", new Vector3(SeiteRechts.PositionX - SeiteRechts.Thickness - _LadeBefestigungsGrößeA.X / 2, SeiteRechts.PositionY + AnschlussBoden_Links_Position.Y + _LadeBefestigungsGrößeA.Y / 2, SeiteRechts.PositionZ + AnschlussBoden_Links_Position.X + _LadeBefestigungsGrößeA.Z / 2), new Vector3(_LadeBefestigungsGrößeA.X / 2, _LadeBefestigungsGrößeA.Y / 2, _LadeBefestigungsGrößeA.Z / 2)));

            // The upright boxes are shifted up in Z by the A box height of 4, so they start
            // exactly where the flat boxes end. For the 490 mm deep example, the left one's centre
            // is 4 + 15 = 19 above the drawer's Z offset.
            _Korpus.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "linke Schubkastenführung", new Vector3(Anschlussboden.PositionX + _LadeBefestigungsGröße.X / 2, Anschlussboden.PositionY + seite1pos.Y + _LadeBefestigungsGröße.Y / 2, Anschlussboden.PositionZ + seite1pos.X + _LadeBefestigungsGrößeA.Z + _LadeBefestigungsGröße.Z / 2), new Vector3(_LadeBefestigungsGröße.X / 2, _LadeBefestigungsGröße.Y / 2, _LadeBefestigungsGröße.Z / 2)));
            _Korpus.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "rechte Schubkastenführung", new Vector3(SeiteRechts.PositionX - SeiteRechts.Thickness - _LadeBefestigungsGröße.X / 2, SeiteRechts.PositionY + AnschlussBoden_Links_Position.Y + _LadeBefestigungsGröße.Y / 2, SeiteRechts.PositionZ + AnschlussBoden_Links_Position.X + _LadeBefestigungsGrößeA.Z + _LadeBefestigungsGröße.Z / 2), new Vector3(_LadeBefestigungsGröße.X / 2, _LadeBefestigungsGröße.Y / 2, _LadeBefestigungsGröße.Z / 2)));

            // These are the lower width limits per kind. The DekorspanLade and fourth-branch kinds
            // need 250, MassivholzLade needs 200 and the third kind needs 238. Each branch
            // compares FreieLadenbreite against its own value before building.
            float _MinBreiteDekor = 250;
            float _MinBreiteMassiv = 200;
            float _MinBreiteAntaro = 238;
            float _MinBreiteLegrabox = 250;

            // The two flags are always opposite. They are read only in the third branch:
            // bDekorTipOn picks the front fastening pieces of the overlay drawer, and bMassivTipOn
            // adds two adapter pieces on rail types.
            bool bDekorTipOn = !FeingratDicke;
            bool bMassivTipOn = FeingratDicke;

            // _Höhe_HintereKotenkante is filled by the depth-band lookup of the first two branches
            // and then used as the length of the box sides. _InnenBreite is only set in the
            // MassivholzLade branch.
            float _Höhe_HintereKotenkante = 0;
            float _InnenBreite = 0;

            // The DekorspanLade branch never falls through: it always ends with a return, either
            // false from a space check or true after one of its two build paths.
            if (Base_Schublade.ItemKind == DrawerCatalog.Typ.DekorspanLade)
            {
                DecorspanDrawer nBaseDekorLade = (DecorspanDrawer)Base_Schublade;

                if (Ladenfront != null)
                {
                    // The open-drawer room is registered here with the depth as passed in. This is
                    // before the stabiliser reduction and before the space checks, so it also
                    // stays when a check below returns false.
                    CollisionChecker.AddOpenDrawerRoom(Ladenfront, FreieSchubladenTiefe);
                }

                string CodZu = "";
                float TiferAbZiAu = 0;
                bool bTipOnTyp = false;
                // When GuideType matches the guide type compared first, the article suffix is
                // "_BM" and there is no offset. Any other guide type gets "_TO", a 3 mm offset and
                // bTipOnTyp. The offset is subtracted from every Y position below and finally from
                // the front itself.
                if (nBaseDekorLade.GuideType == DrawerCatalog.FührungsTyp.BLUM)
                {
                    CodZu = "_BM";
                    TiferAbZiAu = 0;
                }
                else
                {
                    CodZu = "_TO";
                    TiferAbZiAu = 3;
                    bTipOnTyp = true;
                }
                // Side stabilisation costs 12 mm of depth before the checks and the band lookup.
                // With 512 mm clear depth the lookup sees 500, which picks the 480 band instead of
                // the 500 one.
                if (nBaseDekorLade.SideStabilization == DrawerCatalog.SeitenStabilisierung.Ja)
                {
                    FreieSchubladenTiefe = FreieSchubladenTiefe - 12;
                }

                // The checks run in the fixed order height, width, depth, and only the first
                // failing one is reported. Each adds an explanatory PartInfo at the drawer's start
                // point on the left panel's board and returns false without creating any box
                // panel.
                if (FreieSchubladenHÖhe < 103)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Höhe für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Höhe von " + FreieSchubladenHÖhe + " mm ist zu gering\n benötigt werden mindesten 103 mm", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }
                if (FreieLadenbreite < _MinBreiteDekor)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Breite für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Breite von " + FreieLadenbreite + " mm ist zu gering\n benötigt werden mindesten 250 mm", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }
                // The depth limit of 253 equals the lowest band's start (250 + 3). Once this check
                // passes, the band lookup below always finds a match.
                if (FreieSchubladenTiefe < 250 + 3)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Tiefe für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Tiefe von " + FreieSchubladenTiefe + " mm ist zu gering\n benötigt werden mindesten 253 mm", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }

                string FührungsArtikel = "";

                // 37 and 69 are the drilling positions along the depth used for every runner
                // length. The band lookup adds one to three further positions for longer runners.
                List<float> listBohrPos = new List<float>();
                listBohrPos.Add(37);
                listBohrPos.Add(69);

                // The bands are written as nominal length + 3 and each one starts where the
                // previous ends. From 253 upward exactly one band matches, the last one being
                // open-ended. The matched band sets the runner article, the extra drilling
                // positions and a side length 10 mm below the nominal length.
                if (FreieSchubladenTiefe >= 250 + 3 && FreieSchubladenTiefe < 270 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO250";
                    listBohrPos.Add(197);
                    // Example: a depth of 260 lies in 253–272, so the 250 runner is chosen with
                    // positions 37, 69, 197 and a side length of 240.
                    _Höhe_HintereKotenkante = 250 - 10;
                }

                if (FreieSchubladenTiefe >= 270 + 3 && FreieSchubladenTiefe < 300 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO270";
                    listBohrPos.Add(197);
                    _Höhe_HintereKotenkante = 270 - 10;
                }
                if (FreieSchubladenTiefe >= 300 + 3 && FreieSchubladenTiefe < 320 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO300";
                    listBohrPos.Add(261);
                    _Höhe_HintereKotenkante = 300 - 10;
                }
                if (FreieSchubladenTiefe >= 320 + 3 && FreieSchubladenTiefe < 350 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO320";
                    listBohrPos.Add(261);
                    _Höhe_HintereKotenkante = 320 - 10;
                }
                if (FreieSchubladenTiefe >= 350 + 3 && FreieSchubladenTiefe < 380 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO350";
                    listBohrPos.Add(261);
                    _Höhe_HintereKotenkante = 350 - 10;
                }
                if (FreieSchubladenTiefe >= 380 + 3 && FreieSchubladenTiefe < 400 + 3)
                {
                    // From the 380 band upward, two rear positions (261 and 293) are added instead
                    // of one.
                    FührungsArtikel = "blum_MOVENTO380";
                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 380 - 10;
                }
                if (FreieSchubladenTiefe >= 400 + 3 && FreieSchubladenTiefe < 420 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO400";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 400 - 10;
                }
                if (FreieSchubladenTiefe >= 420 + 3 && FreieSchubladenTiefe < 450 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO420";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 420 - 10;
                }
                if (FreieSchubladenTiefe >= 450 + 3 && FreieSchubladenTiefe < 480 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO450";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 450 - 10;
                }
                if (FreieSchubladenTiefe >= 480 + 3 && FreieSchubladenTiefe < 500 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO480";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 480 - 10;
                }
                if (FreieSchubladenTiefe >= 500 + 3 && FreieSchubladenTiefe < 520 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO500";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 500 - 10;
                }
                if (FreieSchubladenTiefe >= 520 + 3 && FreieSchubladenTiefe < 550 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO520";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 520 - 10;
                }
                if (FreieSchubladenTiefe >= 550 + 3 && FreieSchubladenTiefe < 580 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO550";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 550 - 10;
                }
                if (FreieSchubladenTiefe >= 580 + 3 && FreieSchubladenTiefe < 600 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO580";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 580 - 10;
                }
                if (FreieSchubladenTiefe >= 600 + 3 && FreieSchubladenTiefe < 650 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO600";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 600 - 10;
                }
                if (FreieSchubladenTiefe >= 650 + 3 && FreieSchubladenTiefe < 700 + 3)
                {
                    // From the 650 band upward, a third rear position at 453 joins 261 and 293,
                    // giving five drilling positions per side in total.
                    FührungsArtikel = "blum_MOVENTO650";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);
                    listBohrPos.Add(453);

                    _Höhe_HintereKotenkante = 650 - 10;
                }
                if (FreieSchubladenTiefe >= 700 + 3 && FreieSchubladenTiefe < 750 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO700";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);
                    listBohrPos.Add(453);

                    _Höhe_HintereKotenkante = 700 - 10;
                }
                // The top band has no upper limit, so any deeper compartment still gets the 750
                // runner with a side length of 740.
                if (FreieSchubladenTiefe >= 750 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO750";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);
                    listBohrPos.Add(453);

                    _Höhe_HintereKotenkante = 750 - 10;
                }

                // The box sides are 25 mm lower than the clear height. A height of 150 gives sides
                // 125 high, and the rear wall in the first path is another 23 lower at 102.
                float SK_RückwandHöhe = FreieSchubladenHÖhe - 25;

                // This style object is passed wherever an edge or mitre of a box panel takes this
                // plain style instead of the material's own edge style.
                ItemStyle UnterSchrankRückwandBlock =
                    new ItemStyle(0, 0, "keine", "keine", true);

                DisplayItem Speicher__16_RwUndSk;
                DisplayItem Speicher__08_RwUndSk;

                // FrameColor chooses one of three material sets. The first two colours are tested
                // explicitly, and any other value falls to the third set. Each set has a 16 mm
                // item with its own edge style for sides and rear walls, and an 8 mm item with the
                // plain style for the bottom.
                if (nBaseDekorLade.FrameColor == DecorspanDrawer._Farbe.weiss)
                {
                    Speicher__16_RwUndSk = new DisplayItem
                        (2750, 2050, 16,
                        "KS-WEISS-MP-16",
                        "KS-WEISS_MP",
                        false, new ItemStyle(2, 23,
                          "U566PE-23X2",
                          "KS-WEISS_MP", true));

                    Speicher__08_RwUndSk =
                        new DisplayItem(2750, 2050, 8,
                        "KS-WEISS-MP-08",
                        "KS-WEISS_MP", false, new ItemStyle(0, 0, "keine", "keine", true));
                }

                else if (nBaseDekorLade.FrameColor == DecorspanDrawer._Farbe.silber)
                {

                    Speicher__16_RwUndSk = new DisplayItem
                        (2750, 2050, 16,
                        "SK-KS-SILBER-16",
                        "SK_KS_SILBER_MP",
                        false, new ItemStyle(2, 23,
                           "SK-KS-SILBER-23X2",
                          "SK_KS_SILBER_MP"
                          , true));

                    Speicher__08_RwUndSk =
                        new DisplayItem(2750, 2050, 8,
                        "SK-KS-SILBER-08", "SK_KS_SILBER_MP", false, new ItemStyle(0, 0, "keine", "keine", true));
                }
                else
                {

                    Speicher__16_RwUndSk =
                        new DisplayItem(2750, 2050, 16,
                        "SK-KS-SCHWARZ-16", "SK_KS_SCHWARZ_MP", false,
                        new ItemStyle(2, 23, "SK-KS-SCHWARZ-23X2",
                       "SK_KS_SCHWARZ_MP", true));

                    Speicher__08_RwUndSk =
                        new DisplayItem(2750, 2050, 8, "SK-KS-SCHWARZ-08"
                        , "SK_KS_SCHWARZ_MP"
                        , false, new ItemStyle(0, 0, "keine", "keine", true));

                }
                // Height is at least 103 here because of the earlier return, so in practice the
                // split is width ≥ 292 and depth ≥ 273. Narrower compartments (250–291) and the
                // shallowest band (253–272) take the mitred else path.
                if ((FreieSchubladenHÖhe >= 103) && (FreieLadenbreite >= 292) && (FreieSchubladenTiefe >= 273))
                {

                    // The left side sits 21 mm in from the left connecting panel and 16.5 mm above
                    // the drawer's Z offset. It starts at the drawer's Y offset minus the guide
                    // offset. Its two size arguments are the side height and the band's side
                    // length.
                    Panel3 _Seite_Links = Panel3.GetOrCreate(Ladenfront.Board, "Ladenseite Links", SchranktypLi + "SKSL",
                        SK_RückwandHöhe,
                        _Höhe_HintereKotenkante,
                        Speicher__16_RwUndSk,
                        true,
                       UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                        Speicher__16_RwUndSk.Style,
                        Speicher__16_RwUndSk.Style,
                        new Vector3(Anschlussboden.PositionX + 21, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 16.5f), Panel3.SideOrientation);

                    // The last width argument ties this Unit to the bottom: the 8 mm bottom
                    // thickness plus 0.5 gives 8.5.
                    new Unit(_Seite_Links, 20f, -60f, 20f, _Seite_Links.Height + 60, 6f, Speicher__08_RwUndSk.Width + 0.5f, PanelSide.Inside, Side.Standard);

                    // Both flags are cleared on every generated box panel in this path. Later code
                    // in this method does not read them again.
                    _Seite_Links.IsEnabled = false;
                    _Seite_Links.IsActive = false;

                    // The right side starts at the clear width minus 5 from the left panel. For a
                    // width of 581 that is X + 576, compared with X + 21 on the left.
                    Panel3 _Seite_Rechts = Panel3.GetOrCreate(Ladenfront.Board, "Ladenseite Rechts", SchranktypLi + "SKSR",
                        SK_RückwandHöhe,
                        _Höhe_HintereKotenkante,
                        Speicher__16_RwUndSk,
                         true,
                       UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, Speicher__16_RwUndSk.Style, Speicher__16_RwUndSk.Style,
                        new Vector3(Anschlussboden.PositionX + FreieLadenbreite - 5, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 16.5f), Panel3.SideOrientation);
                    new Unit(_Seite_Rechts, 20f, -60f, 20f, _Seite_Links.Height + 60, 6f, Speicher__08_RwUndSk.Width + 0.5f, PanelSide.Inside, Side.Mirrored);

                    _Seite_Rechts.IsEnabled = false;
                    _Seite_Rechts.IsActive = false;

                    // The rear wall fits between the sides: 10 mm less than the clear width, minus
                    // the two 16 mm thicknesses. For a width of 581 that is 539. Its Y places it
                    // one sheet thickness before the end of the side length, for example 470 - 16
                    // = 454 past the drawer's start.
                    Panel3 _Rückwand = Panel3.GetOrCreate(Ladenfront.Board, "Ladenrückwand", SchranktypLi + "SKSH",
                        SK_RückwandHöhe - 20 - 3,
                        FreieLadenbreite - 10 - 2 * Speicher__16_RwUndSk.Width, Speicher__16_RwUndSk, true,
                       UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, Speicher__16_RwUndSk.Style,
                        new Vector3(Anschlussboden.PositionX + 5 + Speicher__16_RwUndSk.Width,
                        Anschlussboden.PositionY + seite1pos.Y + _Höhe_HintereKotenkante - Speicher__16_RwUndSk.Width - TiferAbZiAu
                        , Anschlussboden.PositionZ + seite1pos.X + 16.5f + 20), Panel3.FrontOrientation);

                    _Rückwand.IsEnabled = false;
                    _Rückwand.IsActive = false;

                    // The bottom is 32 mm narrower than the clear width (−42 + 10) and 5 mm longer
                    // than the sides, in the 8 mm material. It starts 5 mm before the sides in Y
                    // and 12 mm above them in Z. For 581 wide it is 549 by 475.
                    Panel3 Schublade = Panel3.GetOrCreate(Ladenfront.Board, "Ladenboden", SchranktypLi + "SKBO",
                        FreieLadenbreite - 42 + 10,
                        _Höhe_HintereKotenkante + 5,
                        Speicher__08_RwUndSk, false,
                       UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                        new Vector3(Anschlussboden.PositionX + 21 - 5, Anschlussboden.PositionY + seite1pos.Y - 5 - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 16.5f + 12),
                        new Vector3(0, 0, 0));

                    // A null list is replaced before adding, because a panel from GetOrCreate may
                    // come without one. The sides and the front are then registered as children of
                    // the bottom.
                    if (Schublade.children == null)
                    {
                        Schublade.children = new System.Collections.Generic.List<Panel3>(3);
                    }

                    Schublade.children.Add(_Seite_Links);
                    Schublade.children.Add(_Seite_Rechts);
                    Schublade.children.Add(Ladenfront);

                    // The front is moved back by the guide offset only after all box parts have
                    // been placed from the carcass positions. This must happen before the virtual
                    // panel below copies the front's PositionY.
                    if (TiferAbZiAu > 0)
                    {
                        Ladenfront.PositionY -= TiferAbZiAu;
                    }

                    if (bTipOnTyp)
                    {

                        // The virtual panel copies the front's size and rotation and sits 0.25 mm
                        // beyond the front's thickness. It lives on the carcass, not on the
                        // front's board, and uses the virtual material and fastener styles on all
                        // four edges.
                        Panel3 vtipon = Panel3.GetOrCreate(_Korpus, "TipOn Auslösebereich", SchranktypLi + "vTipOnBt",
                            Ladenfront.Width, Ladenfront.Height, VirtualMaterials.VirtualPanel3,
                            false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                        new Vector3(Ladenfront.PositionX, Ladenfront.PositionY + Ladenfront.Thickness + 0.25f, Ladenfront.PositionZ), new Vector3(Ladenfront.RotationX, Ladenfront.RotationY, Ladenfront.RotationZ));

                        vtipon.Joint = SurfaceKind.Virtual;

                        if (vtipon.children == null)
                        {
                            vtipon.children = new System.Collections.Generic.List<Panel3>();
                        }

                        // The sides and the bottom become children of the virtual panel, so it is
                        // linked to the moving box parts and not to the rear wall.
                        vtipon.IsSelectable = false;
                        vtipon.children.Add(_Seite_Links);
                        vtipon.children.Add(_Seite_Rechts);
                        vtipon.children.Add(Schublade);

                    }

                    // This rear wall buffer uses the panel's own Height minus 14 as a spacing
                    // argument, so it follows the wall size set above.
                    new BufferPanel(_Rückwand, 3, 7, 6, 6, 2, _Rückwand.Height - 14, 90, Side.Mirrored);
                    // One buffer per drilling position is placed on the left connecting panel, 38
                    // mm into its Z offset and at the position along the depth. For the 480 band
                    // this places four buffers at 37, 69, 261 and 293.
                    foreach (float cDrillPos in listBohrPos)
                    {
                        float _Pos = cDrillPos;
                        new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + _Pos, 13, 5, 1, 0, 0, Side.Standard);
                    }
                    // The mirrored set on the right panel uses the re-expressed offset from the
                    // start of the method, so both sides get the same positions measured from the
                    // same drawer start.
                    foreach (float cDrillPos in listBohrPos)
                    {
                        float _Pos = cDrillPos;
                        new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + _Pos, 13, 5, 1, 0, 0, Side.Mirrored);
                    }

                    // Only the left runner piece carries the article name with the guide suffix.
                    // The right piece gets an empty first string and just the drawing name ending
                    // in "R".
                    new Piece(Anschlussboden, FührungsArtikel + CodZu,
                        FührungsArtikel + "L", "silber", seite1pos, new Vector3());

                    new Piece(SeiteRechts, "",
                        FührungsArtikel + "R", "silber", new Vector3(AnschlussBoden_Links_Position.X,
                        AnschlussBoden_Links_Position.Y, AnschlussBoden_Links_Position.Z + SeiteRechts.Thickness), new Vector3());

                    // Coupling pieces are added for both sides with empty names and zero vectors
                    // in every case, without any placement data.
                    new Piece(Anschlussboden, "blum_MoventoKupplungLinks", "", "", new Vector3(), new Vector3());
                    new Piece(SeiteRechts, "blum_MoventoKupplungRechts", "", "", new Vector3(), new Vector3());

                    // The pinion set and the shaft are only added for compartments 500–1360 mm
                    // wide. The shaft length is the clear width minus 249, for example 581 - 249 =
                    // 332. Width outside that range adds a PartInfo explaining the limit, and the
                    // drawer is still built.
                    if (nBaseDekorLade.GuideType == DrawerCatalog.FührungsTyp.TIPON_mitSync)
                    {
                        if ((FreieLadenbreite >= 500) && (FreieLadenbreite <= 1360))
                        {
                            new Piece(Schublade, "blum_MOVENTO_TIPON_Ritzelset", "", "", new Vector3(), new Vector3());

                            new Piece(Schublade, "blum_MOVENTO_TIPON_Syncwelle", "", new Vector3(), new Vector3(), FreieLadenbreite - 249,
                                         null, 0, 0, 0, 0);
                        }

                        else if ((FreieLadenbreite < 500))
                        {

                            _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist erst ab einer Fachbreite von 500 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));
                        }
                        else
                        {

                            _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist nur bis zu einer Fachbreite von 1360 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));


                        }

                    }

                    // The stabiliser part is chosen from the side length + 10, which is the band's
                    // nominal length. Up to 400 the short part is used, up to 600 the middle one,
                    // and above that the long one. The rod is always the clear width minus 315.
                    // Example: the 480 band gives 480, so the middle part gets length 490 and a
                    // 581 mm compartment gets a 266 rod.
                    if (nBaseDekorLade.SideStabilization == DrawerCatalog.SeitenStabilisierung.Ja)
                    {
                        if ((FreieLadenbreite >= 500) && (FreieLadenbreite <= 1360))
                        {

                            float SeitenStabiProgPos = _Höhe_HintereKotenkante + 10;

                            if (SeitenStabiProgPos <= 400)
                            {

                                new Piece(Schublade, "blum_MOVENTO400_SeitenStabil", "",
                                    new Vector3(), new Vector3(), SeitenStabiProgPos + 10, null, 0, 0, 0, 0);


                                new Piece(Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 315, null, 0, 0, 0, 0);


                            }

                            if ((SeitenStabiProgPos > 400) && (SeitenStabiProgPos <= 600))
                            {
                                new Piece(Schublade, "blum_MOVENTO600_SeitenStabil", "",
                                    new Vector3(), new Vector3(), SeitenStabiProgPos + 10, null, 0, 0, 0, 0);

                                new Piece(Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 315, null, 0, 0, 0, 0);

                            }

                            if ((SeitenStabiProgPos > 600))
                            {
                                new Piece(Schublade, "blum_MOVENTO750_SeitenStabil", "",
                                    new Vector3(), new Vector3(), SeitenStabiProgPos + 10, null, 0, 0, 0, 0);

                                new Piece(Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 315, null, 0, 0, 0, 0);
                            }

                        }

                        else if ((FreieLadenbreite < 500))
                        {
                            _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Die Seitenstabilisierung ist erst ab einer Fachbreite von 500mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                        }
                        else
                        {
                            _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Die Seitenstabilisierung ist nur bis zu einer Fachbreite von 1360mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                        }
                    }




                    // Dowel connectors are added in every case: rear wall to both sides, and both
                    // sides to the front at offset 20.
                    PartConnector.Connect(_Rückwand, _Seite_Links, Side.Mirrored, "Dübel", "#SkDübel");

                    PartConnector.Connect(_Rückwand, _Seite_Rechts, Side.Mirrored, "Dübel", "#SkDübel");

                    PartConnector.Connect(_Seite_Links, Ladenfront,
                        Side.Standard, "Dübel", "#SkDübel", 20, 0);

                    PartConnector.Connect(_Seite_Rechts, Ladenfront, Side.Mirrored,
                        "Dübel", "#SkDübel", 20, 0);

                    // When the requested fastening matches this default connector value, a second
                    // connector set is added on the same four joints, in addition to the dowels.
                    if (SchubkastenBefestigungsArt == MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15)
                    {

                        PartConnector.Connect(_Rückwand, _Seite_Links, Side.Mirrored,
                        "Rastex15", "#SkExzenter");

                        PartConnector.Connect(_Rückwand, _Seite_Rechts,
                            Side.Mirrored, "Rastex15", "#SkExzenter");

                        PartConnector.Connect(_Seite_Links, Ladenfront, Side.Standard,
                         "Rastex15", "#SkExzenter", 20, 0);

                        PartConnector.Connect(_Seite_Rechts, Ladenfront, Side.Mirrored,
                        "Rastex15", "#SkExzenter", 20, 0);
                    }

                    // This is the bottom's Z position relative to the front, plus 4, which is half
                    // the 8 mm bottom sheet. It is the first coordinate of both front buffers
                    // below.
                    float SeitenAglei = Schublade.PositionZ + 4 - Ladenfront.PositionZ;

                    // Both front buffers lie in front coordinates, at the bottom's left edge and
                    // at its right edge (left edge plus the bottom width). They differ only in the
                    // angle, 90 versus 270.
                    new BufferPanel(Ladenfront, SeitenAglei, Schublade.PositionX - Ladenfront.PositionX, 10, 8, 2, 8, 90, Side.Mirrored);
                    new BufferPanel(Ladenfront, SeitenAglei, Schublade.PositionX - Ladenfront.PositionX + Schublade.Width, 10, 8, 2, 8, 270, Side.Mirrored);

                    // The front Unit spans the bottom's width plus 10 mm on each side. Its width
                    // argument is again the bottom thickness plus 0.5.
                    new Unit(Ladenfront, Schublade.PositionZ - Ladenfront.PositionZ - 0.5f,
                        Schublade.PositionX - Ladenfront.PositionX - 10, Schublade.PositionZ - Ladenfront.PositionZ - 0.5f,
                        Schublade.PositionX + Schublade.Width + 10 - Ladenfront.PositionX, 5.5f, Speicher__08_RwUndSk.Width + 0.5f, PanelSide.Outside, Side.Mirrored);

                    // When a box panel comes out narrower than 100, LeftEdge receives the
                    // shortfall to 100. Its left mitre gets the plain style, and the note asks for
                    // a cut to the rounded width: a width of 85 gives LeftEdge 15 and "85". The
                    // Unit is added again with fixed values 0 and 2.
                    if (_Seite_Links.Width < 100)
                    {

                        _Seite_Links.LeftEdge = 100 - _Seite_Links.Width;
                        _Seite_Links.LeftMitre = UnterSchrankRückwandBlock;
                        _Seite_Links.Note = _Seite_Links.Note + "Auf " + System.Math.Round(_Seite_Links.Width, 1).ToString() + " mm schmaler schneiden!!!";

                        new Unit(_Seite_Links, 0, -60, 0, _Seite_Links.Height + 60, 6, 2, PanelSide.Inside, Side.Standard);
                        _Seite_Links.IsEnabled = false;
                        _Seite_Links.IsActive = false;

                    }

                    if (_Seite_Rechts.Width < 100)
                    {

                        _Seite_Rechts.LeftEdge = 100 - _Seite_Rechts.Width;
                        _Seite_Rechts.LeftMitre = UnterSchrankRückwandBlock;
                        _Seite_Rechts.Note = _Seite_Rechts.Note + "Auf " + System.Math.Round(_Seite_Rechts.Width, 1).ToString() + " mm schmaler schneiden!!!";

                        new Unit(_Seite_Rechts, 0, -60, 0, _Seite_Rechts.Height + 60, 6, 2, PanelSide.Inside, Side.Mirrored);
                        _Seite_Rechts.IsEnabled = false;
                        _Seite_Rechts.IsActive = false;


                    }

                    // The rear wall takes the same under-100 treatment as the two sides.
                    if (_Rückwand.Width < 100)
                    {

                        _Rückwand.LeftEdge = 100 - _Rückwand.Width;
                        _Rückwand.LeftMitre = UnterSchrankRückwandBlock;
                        _Rückwand.Note = _Rückwand.Note + "Auf " + System.Math.Round(_Rückwand.Width, 1).ToString() + " mm schmaler schneiden!!!";

                        new Unit(_Rückwand, 0, -60, 0, _Rückwand.Height + 60, 6, 2, PanelSide.Inside, Side.Mirrored);
                        _Rückwand.IsEnabled = false;
                        _Rückwand.IsActive = false;

                    }

                    // One screw piece is added per drilling position on each connecting panel, so
                    // the screw count follows the band (three to five per side).
                    foreach (float cDrillPos in listBohrPos)
                    {
                        new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                        new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    }

                    return true;
                }
                else
                {
                    // This path builds a mitred frame: the sides get 45 and −45 at top and bottom,
                    // and front and rear get −45 and 45. Front and rear run 10 mm short of the
                    // clear width at X + 5, and the sides keep the same positions as in the first
                    // path.
                    Panel3 _Seite_Links = Panel3.GetOrCreate(Ladenfront.Board,
                        "Ladenseite Links",
                        SchranktypLi + "SKSL",
                        SK_RückwandHöhe, _Höhe_HintereKotenkante,
                        Speicher__16_RwUndSk, true, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                        UnterSchrankRückwandBlock, Speicher__16_RwUndSk.Style,
                        new Vector3(Anschlussboden.PositionX + 21, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 16.5f), Panel3.SideOrientation);

                    _Seite_Links.TopMitreAngle = 45;
                    _Seite_Links.BottomMitreAngle = 45;

                    new Unit(_Seite_Links, 20, -60, 20, _Seite_Links.Height + 60, 6, Speicher__08_RwUndSk.Width + 0.5f, PanelSide.Inside, Side.Standard);
                    _Seite_Links.IsEnabled = false;
                    _Seite_Links.IsActive = false;

                    Panel3 _Seite_Rechts = Panel3.GetOrCreate(Ladenfront.Board, "Ladenseite Rechts", SchranktypLi + "SKSR", SK_RückwandHöhe,
                        _Höhe_HintereKotenkante,
                        Speicher__16_RwUndSk, true, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                        UnterSchrankRückwandBlock, Speicher__16_RwUndSk.Style,
                        new Vector3(Anschlussboden.PositionX + FreieLadenbreite - 5, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 16.5f), Panel3.SideOrientation);

                    _Seite_Rechts.TopMitreAngle = -45;
                    _Seite_Rechts.BottomMitreAngle = -45;


                    new Unit(_Seite_Rechts, 20, -60, 20, _Seite_Links.Height + 60, 6, Speicher__08_RwUndSk.Width + 0.5f, PanelSide.Inside, Side.Mirrored);
                    _Seite_Rechts.IsEnabled = false;
                    _Seite_Rechts.IsActive = false;

                    // The box front here is a separate panel of the 16 mm material, 20 mm lower
                    // than the sides and at their Y start. The sides are registered as its
                    // children.
                    Panel3 _SeiteVorne = Panel3.GetOrCreate(Ladenfront.Board, "Ladenseite Vorne", SchranktypLi + "SKSV", SK_RückwandHöhe - 20,
                        FreieLadenbreite - 10, Speicher__16_RwUndSk, true, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                        UnterSchrankRückwandBlock, Speicher__16_RwUndSk.Style, new Vector3(Anschlussboden.PositionX + 5, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 16.5f + 20),
                        Panel3.FrontOrientation);

                    _SeiteVorne.TopMitreAngle = -45;
                    _SeiteVorne.BottomMitreAngle = -45;

                    _SeiteVorne.IsEnabled = false;
                    _SeiteVorne.IsActive = false;

                    if (_SeiteVorne.children == null)
                    {
                        _SeiteVorne.children = new System.Collections.Generic.List<Panel3>(2);
                    }

                    _SeiteVorne.children.Add(_Seite_Links);
                    _SeiteVorne.children.Add(_Seite_Rechts);


                    // The rear wall matches the box front in size and sits one sheet thickness
                    // before the end of the side length. Unlike the first path, it is not
                    // shortened by the side thicknesses.
                    Panel3 _SeiteRückWand = Panel3.GetOrCreate(Ladenfront.Board, "Ladenrückwand", SchranktypLi + "SKSH", SK_RückwandHöhe - 20,
                        FreieLadenbreite - 10, Speicher__16_RwUndSk, true, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                        UnterSchrankRückwandBlock, Speicher__16_RwUndSk.Style, new Vector3(Anschlussboden.PositionX + 5,
                        Anschlussboden.PositionY + seite1pos.Y + _Höhe_HintereKotenkante - Speicher__16_RwUndSk.Width - TiferAbZiAu,
                        Anschlussboden.PositionZ + seite1pos.X + 16.5f + 20), Panel3.FrontOrientation);

                    _SeiteRückWand.TopMitreAngle = 45;
                    _SeiteRückWand.BottomMitreAngle = 45;

                    _SeiteRückWand.IsEnabled = false;
                    _SeiteRückWand.IsActive = false;

                    if (_SeiteRückWand.children == null)
                    {
                        _SeiteRückWand.children = new System.Collections.Generic.List<Panel3>(2);
                    }

                    _SeiteRückWand.children.Add(_Seite_Links);
                    _SeiteRückWand.children.Add(_Seite_Rechts);

                    // The bottom here has key suffix "SKBK" instead of "SKBO", the plain side
                    // length without +5, and no 5 mm shift in Y. It still has the 32 mm shorter
                    // width and is raised 12 mm.
                    Panel3 _Schublade = Panel3.GetOrCreate(Ladenfront.Board, "Ladenboden", SchranktypLi + "SKBK", FreieLadenbreite - 42 + 10,
                        _Höhe_HintereKotenkante, Speicher__08_RwUndSk, false, UnterSchrankRückwandBlock,
                        UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                        new Vector3(Anschlussboden.PositionX + 21 - 5, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 16.5f + 12),
                        new Vector3(0, 0, 0));

                    if (_Schublade.children == null)
                    {
                        _Schublade.children = new System.Collections.Generic.List<Panel3>(2);
                    }

                    _Schublade.children.Add(_Seite_Links);
                    _Schublade.children.Add(_Seite_Rechts);

                    // As in the first path, the front is moved back before the virtual panel
                    // copies its position. The box front joins the virtual panel's children here
                    // as well.
                    if (TiferAbZiAu > 0)
                    {
                        Ladenfront.PositionY -= TiferAbZiAu;
                    }

                    if (bTipOnTyp)
                    {

                        Panel3 vTipon = Panel3.GetOrCreate(_Korpus, "TipOn Auslösebereich", SchranktypLi + "vTipOn",
                            Ladenfront.Width, Ladenfront.Height, VirtualMaterials.VirtualPanel3, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                        new Vector3(Ladenfront.PositionX, Ladenfront.PositionY + Ladenfront.Thickness + 0.25f, Ladenfront.PositionZ), new Vector3(Ladenfront.RotationX, Ladenfront.RotationY, Ladenfront.RotationZ));

                        vTipon.Joint = SurfaceKind.Virtual;

                        if (vTipon.children == null)
                        {
                            vTipon.children = new System.Collections.Generic.List<Panel3>();
                        }
                        vTipon.IsSelectable = false;
                        vTipon.children.Add(_Seite_Links);
                        vTipon.children.Add(_Seite_Rechts);
                        vTipon.children.Add(_SeiteVorne);
                        vTipon.children.Add(_Schublade);
                    }


                    // The rear wall buffer starts at 23 with a spacing of Height − 46, which is
                    // symmetric about the wall's middle, instead of 7 and Height − 14.
                    new BufferPanel(_SeiteRückWand, 3, 23, 6, 6, 2, _SeiteRückWand.Height - 46, 90, Side.Mirrored);




                    // Drilling, runner pieces and couplings are identical to the first path, so
                    // both paths drill the connecting panels the same way.
                    foreach (float cDrillPos in listBohrPos)
                    {
                        float _Pos = cDrillPos;
                        new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + _Pos, 13, 5, 1, 0, 0, Side.Standard);
                    }
                    foreach (float cDrillPos in listBohrPos)
                    {
                        float _Pos = cDrillPos;
                        new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + _Pos, 13, 5, 1, 0, 0, Side.Mirrored);
                    }

                    new Piece(Anschlussboden, FührungsArtikel + CodZu,
                  FührungsArtikel + "L", "silber",
                  seite1pos, new Vector3());


                    new Piece(SeiteRechts, "",
                        FührungsArtikel + "R",
                        "silber", new Vector3(AnschlussBoden_Links_Position.X,
                        AnschlussBoden_Links_Position.Y,
                        AnschlussBoden_Links_Position.Z + SeiteRechts.Thickness), new Vector3());

                    new Piece(Anschlussboden, "blum_MoventoKupplungLinks", "", "", new Vector3(), new Vector3());
                    new Piece(SeiteRechts, "blum_MoventoKupplungRechts", "", "", new Vector3(), new Vector3());

                    if (nBaseDekorLade.GuideType == DrawerCatalog.FührungsTyp.TIPON_mitSync)
                    {
                        if ((FreieLadenbreite >= 500) && (FreieLadenbreite <= 1360))
                        {
                            new Piece(_Schublade, "blum_MOVENTO_TIPON_Ritzelset", "", "", new Vector3(), new Vector3());


                            new Piece(_Schublade, "blum_MOVENTO_TIPON_Syncwelle", "",
                                new Vector3(), new Vector3(),
                                FreieLadenbreite - 249, null, 0, 0, 0, 0);
                        }

                        else if ((FreieLadenbreite < 500))
                        {

                            _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist erst ab einer Fachbreite von 500 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));
                        }
                        else
                        {

                            _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist nur bis zu einer Fachbreite von 1360 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));


                        }

                    }

                    // Stabilisation in this path adds 12 instead of 10 to the stabiliser length
                    // and uses width − 295 for the rod. For the 480 band and width 581 that gives
                    // 492 and 286.
                    if (nBaseDekorLade.SideStabilization == DrawerCatalog.SeitenStabilisierung.Ja)
                    {
                        if ((FreieLadenbreite >= 500) && (FreieLadenbreite <= 1360))
                        {

                            float SeitenStabiProgPos = _Höhe_HintereKotenkante + 10;

                            if (SeitenStabiProgPos <= 400)
                            {

                                new Piece(_Schublade, "blum_MOVENTO400_SeitenStabil", "",
                                    new Vector3(), new Vector3(), SeitenStabiProgPos + 12, null, 0, 0, 0, 0);


                                new Piece(_Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }

                            if ((SeitenStabiProgPos > 400) && (SeitenStabiProgPos <= 600))
                            {
                                new Piece(_Schublade, "blum_MOVENTO600_SeitenStabil", "",
                                    new Vector3(), new Vector3(), SeitenStabiProgPos + 12, null, 0, 0, 0, 0);

                                new Piece(_Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }
                            if ((SeitenStabiProgPos > 600))
                            {
                                new Piece(_Schublade, "blum_MOVENTO750_SeitenStabil", "",
                                    new Vector3(), new Vector3(), SeitenStabiProgPos + 12, null, 0, 0, 0, 0);

                                new Piece(_Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }

                        }

                        else if ((FreieLadenbreite < 500))
                        {
                            _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Die Seitenstabilisierung ist erst ab einer Fachbreite von 500mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                        }
                        else
                        {
                            _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Die Seitenstabilisierung ist nur bis zu einer Fachbreite von 1360mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                        }

                    }

                    // The screw pieces again follow the drilling position count before the path
                    // reports success.
                    foreach (float cDrillPos in listBohrPos)
                    {
                        new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                        new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    }
                    return true;


                }


            }
            // Unlike the first branch, the MassivholzLade branch can fall through. Its LadderType
            // is tested for only two values, and any other value continues past the remaining kind
            // checks to the final error message.
            if (Base_Schublade.ItemKind == DrawerCatalog.Typ.MassivholzLade)
            {
                SolidWoodDrawer MaterHolzLade = (SolidWoodDrawer)Base_Schublade;

                // A new instance is built from the cast one's fields. The Width, Height and Depth
                // written below change only this copy, never Base_Schublade.
                MaterHolzLade = new SolidWoodDrawer(
                           MaterHolzLade.Width, MaterHolzLade.Height,
                           MaterHolzLade.Depth, MaterHolzLade.LadderType,
                         MaterHolzLade.GuideType, MaterHolzLade.SideStabilization, MaterHolzLade.WoodSpecies,
                         MaterHolzLade.Surface, MaterHolzLade.Bottom, MaterHolzLade.GripMilling);

                // The drawer copy is attached to the left connecting panel before its sizes are
                // computed. It is also attached before the wood-species check that can still
                // return false.
                new Piece(Anschlussboden, MaterHolzLade);

                // The guide suffix and the 3 mm offset follow the same rule as in the first
                // branch.
                string CodZu = "";
                float TiferAbZiAu = 0;
                bool bTipOnTyp = false;
                if (MaterHolzLade.GuideType == DrawerCatalog.FührungsTyp.BLUM)
                {
                    CodZu = "_BM";
                    TiferAbZiAu = 0;
                }
                else
                {
                    CodZu = "_TO";
                    TiferAbZiAu = 3;
                    bTipOnTyp = true;
                }
                if (MaterHolzLade.SideStabilization == DrawerCatalog.SeitenStabilisierung.Ja)
                {
                    FreieSchubladenTiefe = FreieSchubladenTiefe - 12;
                }

                // This kind accepts a clear height from 85 mm and the lower width limit of 200.
                // The depth limit of 253 is shared, and the checks report in the same order.
                if (FreieSchubladenHÖhe < 85)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Höhe für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Höhe von " + FreieSchubladenHÖhe + " mm ist zu gering\n benötigt werden mindesten 85 mm", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }
                if (FreieLadenbreite < _MinBreiteMassiv)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Breite für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Breite von " + FreieLadenbreite + " mm ist zu gering\n benötigt werden mindesten 100 mm", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }
                if (FreieSchubladenTiefe < 250 + 3)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Tiefe für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Tiefe von " + FreieSchubladenTiefe + " mm ist zu gering\n benötigt werden mindesten 253 mm", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }

                string FührungsArtikel = "";

                List<float> listBohrPos = new List<float>();
                listBohrPos.Add(37);
                listBohrPos.Add(69);

                // The depth bands, drilling positions and side length are identical to the first
                // branch, so the two kinds drill the connecting panels the same way for equal
                // depth.
                if (FreieSchubladenTiefe >= 250 + 3 && FreieSchubladenTiefe < 270 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO250";
                    listBohrPos.Add(197);
                    _Höhe_HintereKotenkante = 250 - 10;
                }

                if (FreieSchubladenTiefe >= 270 + 3 && FreieSchubladenTiefe < 300 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO270";
                    listBohrPos.Add(197);
                    _Höhe_HintereKotenkante = 270 - 10;
                }
                if (FreieSchubladenTiefe >= 300 + 3 && FreieSchubladenTiefe < 320 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO300";
                    listBohrPos.Add(261);
                    _Höhe_HintereKotenkante = 300 - 10;
                }
                if (FreieSchubladenTiefe >= 320 + 3 && FreieSchubladenTiefe < 350 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO320";
                    listBohrPos.Add(261);
                    _Höhe_HintereKotenkante = 320 - 10;
                }
                if (FreieSchubladenTiefe >= 350 + 3 && FreieSchubladenTiefe < 380 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO350";
                    listBohrPos.Add(261);
                    _Höhe_HintereKotenkante = 350 - 10;
                }
                if (FreieSchubladenTiefe >= 380 + 3 && FreieSchubladenTiefe < 400 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO380";
                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 380 - 10;
                }
                if (FreieSchubladenTiefe >= 400 + 3 && FreieSchubladenTiefe < 420 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO400";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 400 - 10;
                }
                if (FreieSchubladenTiefe >= 420 + 3 && FreieSchubladenTiefe < 450 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO420";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 420 - 10;
                }
                if (FreieSchubladenTiefe >= 450 + 3 && FreieSchubladenTiefe < 480 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO450";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 450 - 10;
                }
                if (FreieSchubladenTiefe >= 480 + 3 && FreieSchubladenTiefe < 500 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO480";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 480 - 10;
                }
                if (FreieSchubladenTiefe >= 500 + 3 && FreieSchubladenTiefe < 520 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO500";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 500 - 10;
                }
                if (FreieSchubladenTiefe >= 520 + 3 && FreieSchubladenTiefe < 550 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO520";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 520 - 10;
                }
                if (FreieSchubladenTiefe >= 550 + 3 && FreieSchubladenTiefe < 580 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO550";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 550 - 10;
                }
                if (FreieSchubladenTiefe >= 580 + 3 && FreieSchubladenTiefe < 600 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO580";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 580 - 10;
                }
                if (FreieSchubladenTiefe >= 600 + 3 && FreieSchubladenTiefe < 650 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO600";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);

                    _Höhe_HintereKotenkante = 600 - 10;
                }
                if (FreieSchubladenTiefe >= 650 + 3 && FreieSchubladenTiefe < 700 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO650";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);
                    listBohrPos.Add(453);

                    _Höhe_HintereKotenkante = 650 - 10;
                }
                if (FreieSchubladenTiefe >= 700 + 3 && FreieSchubladenTiefe < 750 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO700";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);
                    listBohrPos.Add(453);

                    _Höhe_HintereKotenkante = 700 - 10;
                }
                if (FreieSchubladenTiefe >= 750 + 3)
                {
                    FührungsArtikel = "blum_MOVENTO750";

                    listBohrPos.Add(261);
                    listBohrPos.Add(293);
                    listBohrPos.Add(453);

                    _Höhe_HintereKotenkante = 750 - 10;
                }

                // The box height is the clear height minus 37, rounded down to whole steps of 16,
                // plus 4. With 150 mm, 113 / 16 truncates to 7 and gives 116. The lowest accepted
                // height of 85 gives 52. So box heights run 52, 68, 84, 100 and so on.
                float fSchubladenHöhe = (int)((FreieSchubladenHÖhe - 33 - 4) / 16) * 16 + 4;

                // The box height is capped at 484 no matter how tall the compartment is.
                if (fSchubladenHöhe > 484)
                {
                    fSchubladenHöhe = 484;
                }

                // Note the property mapping on the copy: Width receives the box height, Height the
                // inner width (clear width minus 15, for example 566), and Depth the side length.
                MaterHolzLade.Width = fSchubladenHöhe;

                _InnenBreite = FreieLadenbreite - 15;
                MaterHolzLade.Height = _InnenBreite;

                // The inside drawer adds 13 mm to the side length before it is stored and used for
                // every panel below. The 480 band therefore gives 483 instead of 470.
                _Höhe_HintereKotenkante += MaterHolzLade.LadderType == SolidWoodDrawer._LadenTyp.InnenLade ? 13 : 0;

                MaterHolzLade.Depth = _Höhe_HintereKotenkante;

                string aAusgeseichtBodenWert = "FUBUCHEGED_ROH";

                // The wood species selects the material string used for both sheet items and their
                // edges. An unlisted species shows an error box and returns false. By then the
                // collision boxes and the drawer piece have already been added.
                switch (MaterHolzLade.WoodSpecies)
                {
                    case SolidWoodDrawer._HolzArt.Buche:
                        aAusgeseichtBodenWert = "FUBUCHEGED_ROH";
                        break;

                    case SolidWoodDrawer._HolzArt.Ahorn:
                        aAusgeseichtBodenWert = "FUAHORN_ROH";
                        break;

                    case SolidWoodDrawer._HolzArt.Eiche:
                        aAusgeseichtBodenWert = "FUEICHE_ROH";
                        break;

                    case SolidWoodDrawer._HolzArt.Nuss:
                        aAusgeseichtBodenWert = "FUNUSSAMI_ROH";
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show("HolzArt für MassivHolzLade nicht gefunden", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                }

                // The 13.5 mm item is used for sides, front and rear, and the 6 mm item for the
                // bottom. Both carry the same edge style and material.
                DisplayItem Speicher__13_5 =
                       new DisplayItem(1500, 1500, 13.5f,
                       "MH-LADE-13", aAusgeseichtBodenWert, false, new ItemStyle(0, 0, "MH-LADE-KANTE", aAusgeseichtBodenWert, true));

                DisplayItem Speicher__06 =
                       new DisplayItem(1500, 1500, 6,
                       "MH-LADE-06", aAusgeseichtBodenWert, false, new ItemStyle(0, 0, "MH-LADE-KANTE", aAusgeseichtBodenWert, true));

                if (MaterHolzLade.LadderType == SolidWoodDrawer._LadenTyp.ÜberLade)

                {

                    // Unlike the first branch, all four edges of the solid-wood sides get the
                    // material's own edge style. The sides start 17.5 mm above the drawer's Z
                    // offset, and each is made non-selectable right after creation.
                    Panel3 _LadeSeiteLi = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Seite in Tiefe", SchranktypLi + "SKSL",
                        fSchubladenHöhe, _Höhe_HintereKotenkante, Speicher__13_5,
                         true, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style,
                        new Vector3(Anschlussboden.PositionX + 21, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 17.5f), Panel3.SideOrientation);


                    _LadeSeiteLi.IsSelectable = false;


                    // The right side starts 7.5 mm inside the clear width. With 581 that is X +
                    // 573.5, compared with X + 21 on the left.
                    Panel3 _LadeSeiteRe = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Seite in Tiefe", SchranktypLi + "SKSR",
                        fSchubladenHöhe, _Höhe_HintereKotenkante, Speicher__13_5,
                         true, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style,
                        new Vector3(Anschlussboden.PositionX + FreieLadenbreite - 7.5f, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 17.5f), Panel3.SideOrientation);


                    _LadeSeiteRe.IsSelectable = false;


                    // Rear and front are 18 mm lower than the sides and fit between them: clear
                    // width − 15 − 27, for example 539. They sit 16 mm higher at X + 21. The rear
                    // is offset one sheet thickness before the end of the side length.
                    Panel3 _LadeRückwand = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Seite in Breite", SchranktypLi + "SKSH",
                                            fSchubladenHöhe - 16 - 2, FreieLadenbreite - 15 - 2 * Speicher__13_5.Width, Speicher__13_5,
                                            true, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style,
                                            new Vector3(Anschlussboden.PositionX + 7.5f + Speicher__13_5.Width, Anschlussboden.PositionY + seite1pos.Y + _Höhe_HintereKotenkante - Speicher__13_5.Width - TiferAbZiAu,
                                            Anschlussboden.PositionZ + seite1pos.X + 17.5f + 16), Panel3.FrontOrientation);


                    _LadeRückwand.IsSelectable = false;


                    Panel3 _LadeVorne = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Seite in Breite", SchranktypLi + "SKSV",
                                            fSchubladenHöhe - 16 - 2, FreieLadenbreite - 15 - 2 * Speicher__13_5.Width, Speicher__13_5,
                                            true, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style,
                                            new Vector3(Anschlussboden.PositionX + 7.5f + Speicher__13_5.Width, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu,
                                            Anschlussboden.PositionZ + seite1pos.X + 17.5f + 16), Panel3.FrontOrientation);


                    _LadeVorne.IsSelectable = false;


                    // The 6 mm bottom has the same width rule as the first branch (width − 32) and
                    // the plain side length. It sits 10 mm above the sides' base.
                    Panel3 _Schublade = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Boden", SchranktypLi + "SKBO",
                        FreieLadenbreite - 42 + 10, _Höhe_HintereKotenkante, Speicher__06,
                        false, Speicher__06.Style, Speicher__06.Style, Speicher__06.Style, Speicher__06.Style,

                        new Vector3(Anschlussboden.PositionX + 21 - 5, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 17.5f + 10),
                        new Vector3(0, 0, 0));


                    _Schublade.IsSelectable = false;


                    if (_Schublade.children == null)
                    {
                        _Schublade.children = new System.Collections.Generic.List<Panel3>(3);
                    }

                    _Schublade.children.Add(_LadeSeiteLi);
                    _Schublade.children.Add(_LadeSeiteRe);


                    // The guide offset is taken off the front before the virtual panel copies its
                    // position.
                    if (TiferAbZiAu > 0)
                    {
                        Ladenfront.PositionY -= TiferAbZiAu;
                    }

                    if (bTipOnTyp)
                    {

                        Panel3 vtipon = Panel3.GetOrCreate(_Korpus, "TipOn Auslösebereich", SchranktypLi + "vTipOn",

                            Ladenfront.Width, Ladenfront.Height, VirtualMaterials.VirtualPanel3,
                            false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(Ladenfront.PositionX, Ladenfront.PositionY + Ladenfront.Thickness + 0.25f, Ladenfront.PositionZ),
                        new Vector3(Ladenfront.RotationX, Ladenfront.RotationY, Ladenfront.RotationZ));

                        vtipon.Joint = SurfaceKind.Virtual;

                        if (vtipon.children == null)
                        {
                            vtipon.children = new System.Collections.Generic.List<Panel3>();
                        }
                        vtipon.IsSelectable = false;
                        vtipon.children.Add(_LadeSeiteLi);
                        vtipon.children.Add(_LadeSeiteRe);
                        vtipon.children.Add(_LadeVorne);
                        vtipon.children.Add(_Schublade);
                    }

                    // Solid-wood drilling sits at 37 mm into the Z offset instead of 38, at the
                    // same positions along the depth.
                    foreach (float cDrillPos in listBohrPos)
                    {
                        float _Pos = cDrillPos;
                        new BufferPanel(Anschlussboden, seite1pos.X + 37, seite1pos.Y + _Pos, 13, 5, 1, 0, 0, Side.Standard);
                    }
                    foreach (float cDrillPos in listBohrPos)
                    {
                        float _Pos = cDrillPos;
                        new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 37, AnschlussBoden_Links_Position.Y + _Pos, 13, 5, 1, 0, 0, Side.Mirrored);
                    }

                    new Piece(Anschlussboden, FührungsArtikel + CodZu,
                  FührungsArtikel + "L", "silber",
                          seite1pos, new Vector3());


                    new Piece(SeiteRechts, "",
                        FührungsArtikel + "R",
                        "silber", new Vector3(AnschlussBoden_Links_Position.X,
                        AnschlussBoden_Links_Position.Y,
                        AnschlussBoden_Links_Position.Z + SeiteRechts.Thickness), new Vector3());

                    new Piece(Anschlussboden, "blum_MoventoKupplungLinks", "", "", new Vector3(), new Vector3());
                    new Piece(SeiteRechts, "blum_MoventoKupplungRechts", "", "", new Vector3(), new Vector3());

                    // The sync parts use the same width range and shaft length as the first
                    // branch. Stabilisation uses +12 and width − 295, like the mitred path there.
                    if (MaterHolzLade.GuideType == DrawerCatalog.FührungsTyp.TIPON_mitSync)
                    {
                        if ((FreieLadenbreite >= 500) && (FreieLadenbreite <= 1360))
                        {
                            new Piece(_Schublade, "blum_MOVENTO_TIPON_Ritzelset", "", "", new Vector3(), new Vector3());


                            new Piece(_Schublade, "blum_MOVENTO_TIPON_Syncwelle", "",
                                new Vector3(), new Vector3(),
                                FreieLadenbreite - 249, null, 0, 0, 0, 0);
                        }

                        else if ((FreieLadenbreite < 500))
                        {
                            _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist erst ab einer Fachbreite von 500 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));
                        }
                        else
                        {
                            _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist nur bis zu einer Fachbreite von 1360 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));


                        }

                    }

                    if (MaterHolzLade.SideStabilization == DrawerCatalog.SeitenStabilisierung.Ja)
                    {
                        if ((FreieLadenbreite >= 500) && (FreieLadenbreite <= 1360))
                        {

                            float SeitenStabiProgPos = _Höhe_HintereKotenkante + 10;

                            if (SeitenStabiProgPos <= 400)
                            {

                                new Piece(_Schublade, "blum_MOVENTO400_SeitenStabil", "",
                                           new Vector3(), new Vector3(), SeitenStabiProgPos + 12, null, 0, 0, 0, 0);


                                new Piece(_Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }

                            if ((SeitenStabiProgPos > 400) && (SeitenStabiProgPos <= 600))
                            {

                                new Piece(_Schublade, "blum_MOVENTO600_SeitenStabil", "",
                                    new Vector3(),
                                    new Vector3(),
                                    SeitenStabiProgPos + 12, null, 0, 0, 0, 0);


                                new Piece(_Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }

                            if ((SeitenStabiProgPos > 600))
                            {

                                new Piece(_Schublade, "blum_MOVENTO750_SeitenStabil", "",
                                    new Vector3(), new Vector3(),
                                    SeitenStabiProgPos + 12, null, 0, 0, 0, 0);


                                new Piece(_Schublade, "blum_SeitenStabilStange", "", new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }

                        }


                        else if ((FreieLadenbreite < 500))
                        {
                            _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Die Seitenstabilisierung ist erst ab einer Fachbreite von 500mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                        }
                        else
                        {
                            _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Die Seitenstabilisierung ist nur bis zu einer Fachbreite von 1360mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                        }

                    }

                    foreach (float cDrillPos in listBohrPos)
                    {
                        new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                        new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    }
                    // This branch registers the open-drawer room only after all parts are built,
                    // with the depth already reduced for stabilisation.
                    if ((Ladenfront != null))
                    {
                        CollisionChecker.AddOpenDrawerRoom(Ladenfront, FreieSchubladenTiefe);
                    }
                    return true;
                }
                else if (MaterHolzLade.LadderType == SolidWoodDrawer._LadenTyp.InnenLade)
                {
                    // The passed front is converted into a virtual, non-selectable bottom-material
                    // placeholder around the inner box. Its material is assigned twice and the
                    // second assignment stands. It is moved to X + 6.5 and 13.5 mm before the
                    // box's Y start, and resized to clear width − 13 by box height + 17 (566...
                    // for 581: 568 by 133).
                    Ladenfront.Sheet = Speicher__13_5;
                    Ladenfront.IsSelectable = false;
                    Ladenfront.Joint = SurfaceKind.Virtual;

                    Ladenfront.PositionX = Anschlussboden.PositionX + 6.5f;
                    Ladenfront.Height = FreieLadenbreite - 13;
                    Ladenfront.PositionY = Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu - Speicher__13_5.Width;
                    Ladenfront.Sheet = VirtualMaterials.VirtualPanelBottom;
                    Ladenfront.PositionZ = Anschlussboden.PositionZ + seite1pos.X + 3.5f;
                    Ladenfront.Width = fSchubladenHöhe + 14 + 3;

                    // Sides and bottom of the inside drawer are one sheet thickness shorter than
                    // the side length. The rear wall is offset by two thicknesses, which leaves
                    // room for the box's own front panel.
                    Panel3 _LadeSeiteLi = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Seite in Tiefe", SchranktypLi + "SKSL",
                        fSchubladenHöhe, _Höhe_HintereKotenkante - Speicher__13_5.Width, Speicher__13_5, true, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style,
                        Speicher__13_5.Style,
                        new Vector3(Anschlussboden.PositionX + 21, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 17.5f), Panel3.SideOrientation);

                    _LadeSeiteLi.IsSelectable = false;

                    Panel3 _LadeSeiteRe = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Seite in Tiefe", SchranktypLi + "SKSR", fSchubladenHöhe, _Höhe_HintereKotenkante - Speicher__13_5.Width, Speicher__13_5, true, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style,
                        Speicher__13_5.Style,
                        new Vector3(Anschlussboden.PositionX + FreieLadenbreite - 7.5f, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 17.5f), Panel3.SideOrientation);
                    _LadeSeiteRe.IsSelectable = false;

                    Panel3 _LadeRückwand = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Seite in Breite", SchranktypLi + "SKSH", fSchubladenHöhe - 16 - 2, FreieLadenbreite - 15 - 2 * Speicher__13_5.Width, Speicher__13_5, true, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style,
                        new Vector3(Anschlussboden.PositionX + 7.5f + Speicher__13_5.Width, Anschlussboden.PositionY + seite1pos.Y + _Höhe_HintereKotenkante - 2 * Speicher__13_5.Width - TiferAbZiAu,
                        Anschlussboden.PositionZ + seite1pos.X + 17.5f + 16), Panel3.FrontOrientation);
                    _LadeRückwand.IsSelectable = false;

                    // The box's own front spans the inner width (clear width − 15) and is 15 mm
                    // taller than the box height. It sits one sheet thickness before the sides and
                    // 13 mm lower in Z. The grip milling below works on this panel.
                    Panel3 _LadeVorneverkürzt = Panel3.GetOrCreate(Ladenfront.Board, "Sk. Seite in Breite", SchranktypLi + "SKSV", fSchubladenHöhe + 13 + 2, FreieLadenbreite - 15, Speicher__13_5, true, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style, Speicher__13_5.Style,
                        new Vector3(Anschlussboden.PositionX + 7.5f, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu - Speicher__13_5.Width, Anschlussboden.PositionZ + seite1pos.X + 4.5f), Panel3.FrontOrientation);
                    _LadeVorneverkürzt.IsSelectable = false;

                    Panel3 _Schublade = Panel3.GetOrCreate(Ladenfront.Board
                        , "Sk. Boden", SchranktypLi + "SKBO",
                        FreieLadenbreite - 42 + 10, _Höhe_HintereKotenkante - Speicher__13_5.Width, Speicher__06, false, Speicher__06.Style, Speicher__06.Style, Speicher__06.Style, Speicher__06.Style,
                        new Vector3(Anschlussboden.PositionX + 21 - 5, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 17.5f + 10),
                        new Vector3(0, 0, 0));
                    _Schublade.IsSelectable = false;

                    // Only the two sides become children of the bottom here, not the front.
                    if (_Schublade.children == null)
                    {
                        _Schublade.children = new System.Collections.Generic.List<Panel3>(3);
                    }
                    _Schublade.children.Add(_LadeSeiteLi);
                    _Schublade.children.Add(_LadeSeiteRe);

                    // The guide offset is taken off the front's Y as set above, before the virtual
                    // panel copies the position.
                    if (TiferAbZiAu > 0)
                    {
                        Ladenfront.PositionY -= TiferAbZiAu;
                    }

                    if (bTipOnTyp)
                    {

                        Panel3 vTipon = Panel3.GetOrCreate(_Korpus, "TipOn Auslösebereich", SchranktypLi + "vTipOn",
                            Ladenfront.Width, Ladenfront.Height, VirtualMaterials.VirtualPanel3,
                        false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                        new Vector3(Ladenfront.PositionX, Ladenfront.PositionY + Ladenfront.Thickness + 0.25f, Ladenfront.PositionZ),
                        new Vector3(Ladenfront.RotationX, Ladenfront.RotationY, Ladenfront.RotationZ));

                        vTipon.Joint = SurfaceKind.Virtual;

                        if (vTipon.children == null)
                        {
                            vTipon.children = new System.Collections.Generic.List<Panel3>();
                        }

                        vTipon.IsSelectable = false;
                        vTipon.children.Add(_LadeSeiteLi);
                        vTipon.children.Add(_LadeSeiteRe);
                        vTipon.children.Add(_LadeVorneverkürzt);
                        vTipon.children.Add(_Schublade);
                    }


                    // Grip milling applies only to the box front of the inside drawer. The first
                    // value skips it, and two other values have handling, so any further value
                    // changes nothing.
                    if (MaterHolzLade.GripMilling != SolidWoodDrawer._GriffFräsung.keine)
                    {
                        if (MaterHolzLade.GripMilling == SolidWoodDrawer._GriffFräsung.C)
                        {

                            // The default front drawing is switched off and replaced by an outline
                            // with a centred opening 105 mm wide (centre ± 52.5) and 25 mm deep.
                            // The arc entries give the rounded inner corners. The measuring points
                            // below mark the outline's corners and the opening.
                            _LadeVorneverkürzt.annotations.ShowDefaultFront = false;

                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, 0, 0, _LadeVorneverkürzt.Height, 0));

                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, _LadeVorneverkürzt.Height, 0, _LadeVorneverkürzt.Height, _LadeVorneverkürzt.Width));

                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, _LadeVorneverkürzt.Height / 2 + 52.5f, _LadeVorneverkürzt.Width, _LadeVorneverkürzt.Height, _LadeVorneverkürzt.Width));

                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, _LadeVorneverkürzt.Height / 2 + 52.5f, _LadeVorneverkürzt.Width, _LadeVorneverkürzt.Height / 2 + 52.5f, _LadeVorneverkürzt.Width - 15));

                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, _LadeVorneverkürzt.Height / 2 - 52.5f, _LadeVorneverkürzt.Width - 25, 20, 20, 90, 90));
                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, _LadeVorneverkürzt.Height / 2 - 52.5f + 10, _LadeVorneverkürzt.Width - 25, _LadeVorneverkürzt.Height / 2 + 52.5f - 10, _LadeVorneverkürzt.Width - 25));
                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, _LadeVorneverkürzt.Height / 2 + 52.5f - 20, _LadeVorneverkürzt.Width - 25, 20, 20, 0, 90));

                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, _LadeVorneverkürzt.Height / 2 - 52.5f, _LadeVorneverkürzt.Width, _LadeVorneverkürzt.Height / 2 - 52.5f, _LadeVorneverkürzt.Width - 15));
                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, 0, _LadeVorneverkürzt.Width, _LadeVorneverkürzt.Height / 2 - 52.5f, _LadeVorneverkürzt.Width));
                            _LadeVorneverkürzt.annotations.FrontLines.Add(new DrawingPanel.Linie(_LadeVorneverkürzt, 0, 0, 0, _LadeVorneverkürzt.Width));


                            _LadeVorneverkürzt.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(0, 0));
                            _LadeVorneverkürzt.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(_LadeVorneverkürzt.Height, 0));
                            _LadeVorneverkürzt.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(_LadeVorneverkürzt.Height, _LadeVorneverkürzt.Width));
                            _LadeVorneverkürzt.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(0, _LadeVorneverkürzt.Width));
                            _LadeVorneverkürzt.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(_LadeVorneverkürzt.Height / 2 - 52.5f, _LadeVorneverkürzt.Width));
                            _LadeVorneverkürzt.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(_LadeVorneverkürzt.Height / 2 + 52.5f, _LadeVorneverkürzt.Width));
                            _LadeVorneverkürzt.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(_LadeVorneverkürzt.Height / 2, _LadeVorneverkürzt.Width - 25));

                            // With a Height of 566, the centre is 283 and the opening spans 230.5
                            // to 335.5. The milling path runs 10 mm inside that, at 240.5 and
                            // 325.5. It goes from the edge at Width to 15 mm inside, across, and
                            // back out. Note that these vectors put Width in X, while the drawing
                            // lines use Height as their first coordinate.
                            Vector3 Drillpos1 = new Vector3(_LadeVorneverkürzt.Width, _LadeVorneverkürzt.Height / 2 - 52.5f + 10, 0);
                            Vector3 Drillpos2 = new Vector3(_LadeVorneverkürzt.Width - 15, _LadeVorneverkürzt.Height / 2 - 52.5f + 10, 0);
                            Vector3 Drillpos3 = new Vector3(_LadeVorneverkürzt.Width - 15, _LadeVorneverkürzt.Height / 2 + 52.5f - 10, 0);
                            Vector3 Drillpos4 = new Vector3(_LadeVorneverkürzt.Width, _LadeVorneverkürzt.Height / 2 + 52.5f - 10, 0);

                            // The three segments are added in path order 1→2, 2→3, 3→4. Each gets
                            // depth vectors of 15, size 10 and the front's sheet text.
                            _LadeVorneverkürzt.Machinings.Add(new Panel3.Machining(Drillpos1, Drillpos2, new Vector3(0, 0, 15), new Vector3(0, 0, 15), 10, 10, _LadeVorneverkürzt.Sheet.Text));

                            _LadeVorneverkürzt.Machinings.Add(new Panel3.Machining(Drillpos2, Drillpos3, new Vector3(0, 0, 15), new Vector3(0, 0, 15), 10, 10, _LadeVorneverkürzt.Sheet.Text));

                            _LadeVorneverkürzt.Machinings.Add(new Panel3.Machining(Drillpos3, Drillpos4, new Vector3(0, 0, 15), new Vector3(0, 0, 15), 10, 10, _LadeVorneverkürzt.Sheet.Text));

                            _LadeVorneverkürzt.anchor = new Vector3(10, 10, 5);


                        }

                        if (MaterHolzLade.GripMilling == SolidWoodDrawer._GriffFräsung.EnglZug)
                        {

                            // For this grip the box front's Width is shortened to the box height
                            // minus 48, with a floor of 52. A box height of 116 gives 68, and
                            // anything up to 100 gives 52.
                            if (fSchubladenHöhe <= 100)
                            {

                                _LadeVorneverkürzt.Width = 52;
                            }
                            else
                            {
                                _LadeVorneverkürzt.Width = fSchubladenHöhe - 48;
                            }

                            // The arc start defaults to 64 below the side's Width, and drops to a
                            // fixed 36 when the width is 100 or less.
                            float _Y_Pos = -123;
                            float _Z_Pos = _LadeSeiteLi.Width - 64;

                            if (_LadeSeiteLi.Width <= 100)
                            {
                                _Z_Pos = 36;
                            }

                            // Radius, angle and arc length have a default set and separate sets
                            // for side widths of exactly 84, 68 and 52. These are values the
                            // rounding at the start of this branch can produce. Other widths keep
                            // the defaults.
                            float _Radius = 27.2f;
                            float _Winkel = 60.4f;
                            float _BogenLänge = 99.2f;

                            if (_LadeSeiteLi.Width == 84)
                            {
                                _Radius = 36.4f;
                                _Winkel = 51.2f;
                                _BogenLänge = 89.2f;
                            }

                            if (_LadeSeiteLi.Width == 68)
                            {
                                _Radius = 46.8f;
                                _Winkel = 40.8f;
                                _BogenLänge = 75.8f;
                            }

                            if (_LadeSeiteLi.Width == 52)
                            {
                                _Radius = 59.8f;
                                _Winkel = 27.7f;
                                _BogenLänge = 54.3f;
                            }

                            float _DurcmGriff = 118;

                            // Only the right side gets the replacement outline lines and measuring
                            // points. Both sides get the round machining below.
                            _LadeSeiteLi.annotations.ShowDefaultSide = false;
                            _LadeSeiteRe.annotations.ShowDefaultSide = false;

                            _LadeSeiteRe.annotations.SideLines.Add(new DrawingPanel.Linie(_LadeSeiteRe, 0, 0, _LadeSeiteRe.Height, 0));

                            _LadeSeiteRe.annotations.SideLines.Add(new DrawingPanel.Linie(_LadeSeiteRe, _LadeSeiteRe.Height, 0, _LadeSeiteRe.Height, _LadeSeiteRe.Width));

                            _LadeSeiteRe.annotations.SideLines.Add(new DrawingPanel.Linie(_LadeSeiteRe, _BogenLänge, _LadeSeiteRe.Width, _LadeSeiteRe.Height, _LadeSeiteRe.Width));

                            _LadeSeiteRe.annotations.SideLines.Add(new DrawingPanel.Linie(_LadeSeiteRe, _Y_Pos, _Z_Pos, _DurcmGriff * 2, _DurcmGriff * 2, _Radius, _Winkel));

                            _LadeSeiteRe.annotations.SidePoints.Add(new DrawingPanel.MessPunkt(0, 0));
                            _LadeSeiteRe.annotations.SidePoints.Add(new DrawingPanel.MessPunkt(_LadeSeiteRe.Height, 0));
                            _LadeSeiteRe.annotations.SidePoints.Add(new DrawingPanel.MessPunkt(_LadeSeiteRe.Height, _LadeSeiteRe.Width));

                            // The round machining centre sits 54 beyond the side's Width, or at
                            // 154 for widths under 100. A width of 116 gives 170. The diameter of
                            // 118 is used for both size arguments, and the same vector is passed
                            // as start and end.
                            Vector3 _BogenPos = new Vector3(_LadeSeiteRe.Width + 54, -5, 0);
                            if (_LadeSeiteRe.Width < 100)
                            {
                                _BogenPos.X = 154;
                            }

                            _LadeSeiteRe.Machinings.Add(new Panel3.Machining(_BogenPos, _BogenPos, new Vector3(0, 0, 15), new Vector3(0, 0, 15), _DurcmGriff, _DurcmGriff, _LadeVorneverkürzt.Sheet.Text));

                            _LadeSeiteLi.Machinings.Add(new Panel3.Machining(_BogenPos, _BogenPos, new Vector3(0, 0, 15), new Vector3(0, 0, 15), _DurcmGriff, _DurcmGriff, _LadeVorneverkürzt.Sheet.Text));



                        }



                    }

                    // Drilling, runners, couplings, sync and stabilisation repeat the overlay path
                    // of this branch unchanged.
                    foreach (float cDrillPos in listBohrPos)
                    {
                        float _Pos = cDrillPos;
                        new BufferPanel(Anschlussboden, seite1pos.X + 37, seite1pos.Y + _Pos, 13, 5, 1, 0, 0, Side.Standard);
                    }
                    foreach (float cDrillPos in listBohrPos)
                    {
                        float _Pos = cDrillPos;
                        new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 37, AnschlussBoden_Links_Position.Y + _Pos, 13, 5, 1, 0, 0, Side.Mirrored);
                    }

                    new Piece(Anschlussboden, FührungsArtikel + CodZu,
                    FührungsArtikel + "L", "silber",
                  seite1pos, new Vector3());


                    new Piece(SeiteRechts, "",
                        FührungsArtikel + "R",
                        "silber", new Vector3(AnschlussBoden_Links_Position.X,
                        AnschlussBoden_Links_Position.Y,
                        AnschlussBoden_Links_Position.Z + SeiteRechts.Thickness), new Vector3());

                    new Piece(Anschlussboden, "blum_MoventoKupplungLinks", "", "", new Vector3(), new Vector3());
                    new Piece(SeiteRechts, "blum_MoventoKupplungRechts", "", "", new Vector3(), new Vector3());


                    if (MaterHolzLade.GuideType == DrawerCatalog.FührungsTyp.TIPON_mitSync)
                    {
                        if ((FreieLadenbreite >= 500) && (FreieLadenbreite <= 1360))
                        {
                            new Piece(_Schublade, "blum_MOVENTO_TIPON_Ritzelset", "", "", new Vector3(), new Vector3());


                            new Piece(_Schublade, "blum_MOVENTO_TIPON_Syncwelle", "",
                                    new Vector3(), new Vector3(),
                                    FreieLadenbreite - 249, null, 0, 0, 0, 0);
                        }

                        else if ((FreieLadenbreite < 500))
                        {
                            _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist erst ab einer Fachbreite von 500 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));
                        }
                        else
                        {
                            _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist nur bis zu einer Fachbreite von 1360 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));


                        }

                    }

                    if (MaterHolzLade.SideStabilization == DrawerCatalog.SeitenStabilisierung.Ja)
                    {
                        if ((FreieLadenbreite >= 500) && (FreieLadenbreite <= 1360))
                        {

                            float SeitenStabiProgPos = _Höhe_HintereKotenkante + 10;

                            if (SeitenStabiProgPos <= 400)
                            {

                                new Piece(_Schublade, "blum_MOVENTO400_SeitenStabil", "",
                                    new Vector3(), new Vector3(), SeitenStabiProgPos + 12, null, 0, 0, 0, 0);

                                new Piece(_Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }

                            if ((SeitenStabiProgPos > 400) && (SeitenStabiProgPos <= 600))
                            {

                                new Piece(_Schublade, "blum_MOVENTO600_SeitenStabil", "",
                                    new Vector3(), new Vector3(), SeitenStabiProgPos + 12, null, 0, 0, 0, 0);


                                new Piece(_Schublade, "blum_SeitenStabilStange", "",
                                    new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }

                            if ((SeitenStabiProgPos > 600))
                            {

                                new Piece(_Schublade, "blum_MOVENTO750_SeitenStabil", "",
                                    new Vector3(), new Vector3(),
                                   SeitenStabiProgPos + 12, null, 0, 0, 0, 0);

                                new Piece(_Schublade, "blum_SeitenStabilStange", "", new Vector3(), new Vector3(), FreieLadenbreite - 295, null, 0, 0, 0, 0);

                            }

                        }


                        else if ((FreieLadenbreite < 500))
                        {
                            _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Die Seitenstabilisierung ist erst ab einer Fachbreite von 500mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                        }
                        else
                        {
                            _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Die Seitenstabilisierung ist nur bis zu einer Fachbreite von 1360mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                        }

                    }

                    foreach (float cDrillPos in listBohrPos)
                    {
                        new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                        new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    }
                    // As in the overlay path, the open-drawer room uses the reduced depth and
                    // comes last.
                    if ((Ladenfront != null))
                    {
                        CollisionChecker.AddOpenDrawerRoom(Ladenfront, FreieSchubladenTiefe);
                    }
                    return true;
                }


            }
            // The third branch selects a prebuilt box type record by clear height and depth,
            // instead of a depth band. It always returns true once a type is found.
            if (Base_Schublade.ItemKind == DrawerCatalog.Typ.antaro)
            {

                AntaroDrawer nBaseDekorLade = (AntaroDrawer)Base_Schublade;

                string CodZu = "";
                float TiferAbZiAu = 0;
                bool bTipOnTyp = false;

                if (nBaseDekorLade.GuideType == DrawerCatalog.FührungsTyp.BLUM)
                {
                    CodZu = "_BM";
                    TiferAbZiAu = 0;
                }
                else
                {
                    CodZu = "_TO";
                    TiferAbZiAu = 3;
                    bTipOnTyp = true;
                }

                string sTextur = "silber";

                // The record starts as Undefiniert. If none of the selection blocks below fills
                // it, the branch reports a PartInfo and returns false.
                TANDEMBOX_antaro myAntaro = new TANDEMBOX_antaro();
                myAntaro.Typ = TADEMBOX_antaro_Typ.Undefiniert;



                // Width is checked against 238 and height against 84.5, each reporting and
                // returning false. Depth is judged later by whether any type gets selected.
                if (FreieLadenbreite < _MinBreiteAntaro)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Breite für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Breite von " + FreieLadenbreite + " mm ist zu gering\n benötigt werden mindesten 238 mm", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }

                if (FreieSchubladenHÖhe < 84.5f)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Höhe für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Höhe von " + FreieSchubladenHÖhe + " mm ist zu gering\n benötigt werden mindestens:\n84,5 mm für TANDEMBOX antaro N (min. Tiefe 403mm) oder\n100,5mm für TANDEMBOX antaro M (min. Tiefe 273mm)", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }
                if (FreieSchubladenHÖhe < 84.5f && FreieSchubladenTiefe < 403 && FreieSchubladenHÖhe < 100.5f && FreieSchubladenTiefe < 273)
                {
                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Tiefe für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Tiefe von " + FreieSchubladenTiefe + " mm ist zu gering\n benötigt werden mindestens\n403 mm für TANDEMBOX antaro N (min. Höhe 84,5mm) oder\n273mm für TANDEMBOX antaro M (min. Höhe 100,5mm)", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }

                // The two sync-related guide types move the drawer start up in Z by 2 or 6 mm on
                // both connecting panels and reduce the usable height by the same amount. This
                // happens before type selection, so 150 mm with the mitSync type is judged as 144.
                if (nBaseDekorLade.GuideType == DrawerCatalog.FührungsTyp.TIPON_ohneSync)
                {
                    seite1pos.X = seite1pos.X + 2;
                    AnschlussBoden_Links_Position.X = AnschlussBoden_Links_Position.X + 2;
                    FreieSchubladenHÖhe = FreieSchubladenHÖhe - 2;
                }
                if (nBaseDekorLade.GuideType == DrawerCatalog.FührungsTyp.TIPON_mitSync)
                {
                    seite1pos.X = seite1pos.X + 6;
                    AnschlussBoden_Links_Position.X = AnschlussBoden_Links_Position.X + 6;
                    FreieSchubladenHÖhe = FreieSchubladenHÖhe - 6;
                }



                // This branch always uses the third colour set's 16 mm sheet for the bottom and
                // rear wall, whatever the drawer's colour.
                DisplayItem Speicher__16_RwUndSk =
                               new DisplayItem(2750, 2050, 16,
                               "SK-KS-SILBER-16",
                               "SK_KS_SILBER_MP",
                               false, new ItemStyle(2, 23,
                                 "SK-KS-SILBER-23X2",
                                 "SK_KS_SILBER_MP", true));

                ItemStyle UnterSchrankRückwandBlock =
                    new ItemStyle(0, 0, "keine", "keine", true);

                // For the overlay drawer the blocks are checked in order N, M, K, C, D and the
                // final block. Each inner if overwrites the record, so the last condition that
                // holds wins. That means the deepest nominal length whose threshold (nominal + 3)
                // is met, within the last type block whose height threshold is met.
                if (nBaseDekorLade.LadderType == AntaroDrawer._LadenTyp.ÜberLade)
                {
                    // This type needs 84.5 mm height and 403 mm depth and offers nominal lengths
                    // 400–550. Example: height 150 and depth 480 first select this type at 450,
                    // then M at 450, then K at 450, which stays because 150 is below 220.
                    if ((FreieSchubladenHÖhe >= 84.5f) && (FreieSchubladenTiefe >= 403))
                    {
                        //Tandembox N

                        if (FreieSchubladenTiefe >= 403)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_N,
                              "TDB_400" + CodZu, "TDBA_ZN400_SILBER",
                              400, "TDBA_ZN400_LI", "TDBA_ZN400_RE",
                              "TDB_RWH_N", "TDB_RWH_N_LI", "TDB_RWH_N_RE",
                              69, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 453)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_N,
                              "TDB_450" + CodZu, "TDBA_ZN450_SILBER",
                              450, "TDBA_ZN450_LI", "TDBA_ZN450_RE",
                              "TDB_RWH_N", "TDB_RWH_N_LI", "TDB_RWH_N_RE",
                              69, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 503)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_N,
                                "TDB_500" + CodZu, "TDBA_ZN500_SILBER",
                                500, "TDBA_ZN500_LI", "TDBA_ZN500_RE",
                                "TDB_RWH_N", "TDB_RWH_N_LI", "TDB_RWH_N_RE",
                                69, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 553)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_N,
                                "TDB_550" + CodZu, "TDBA_ZN550_SILBER",
                                550, "TDBA_ZN550_LI", "TDBA_ZN550_RE",
                                "TDB_RWH_N", "TDB_RWH_N_LI", "TDB_RWH_N_RE",
                                69, "TDB_FB", "", "", sTextur);
                    }


                    // M needs 100.5 mm and 273 mm and offers 270–650. Whenever it applies, it
                    // replaces any N choice above.
                    if ((FreieSchubladenHÖhe >= 100.5f) && (FreieSchubladenTiefe >= 273))
                    {

                        //Tandembox M
                        if (FreieSchubladenTiefe >= 273)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_270" + CodZu, "TDBA_ZM270_SILBER",
                              270, "TDBA_ZM270_LI", "TDBA_ZM270_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 303)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_300" + CodZu, "TDBA_ZM300_SILBER",
                              300, "TDBA_ZM300_LI", "TDBA_ZM300_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 353)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_350" + CodZu, "TDBA_ZM350_SILBER",
                              350, "TDBA_ZM350_LI", "TDBA_ZM350_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 403)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_400" + CodZu, "TDBA_ZM400_SILBER",
                              400, "TDBA_ZM400_LI", "TDBA_ZM400_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 453)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_450" + CodZu, "TDBA_ZM450_SILBER",
                              450, "TDBA_ZM450_LI", "TDBA_ZM450_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 503)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_500" + CodZu, "TDBA_ZM500_SILBER",
                              500, "TDBA_ZM500_LI", "TDBA_ZM500_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 553)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_550" + CodZu, "TDBA_ZM550_SILBER",
                              550, "TDBA_ZM550_LI", "TDBA_ZM550_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 603)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_600" + CodZu, "TDBA_ZM600_SILBER",
                              600, "TDBA_ZM600_LI", "TDBA_ZM600_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 653)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_650" + CodZu, "TDBA_ZM650_SILBER",
                              650, "TDBA_ZM650_LI", "TDBA_ZM650_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);
                    }


                    // K needs 140 mm and uses the rear height value 116, compared with 84 for M
                    // and 69 for N.
                    if ((FreieSchubladenHÖhe >= 140) && (FreieSchubladenTiefe >= 273))
                    {

                        //Tandembox K
                        if (FreieSchubladenTiefe >= 273)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_270" + CodZu, "TDBA_ZK270_SILBER",
                              270, "TDBA_ZK270_LI", "TDBA_ZK270_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 303)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_300" + CodZu, "TDBA_ZK300_SILBER",
                              300, "TDBA_ZK300_LI", "TDBA_ZK300_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 353)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_350" + CodZu, "TDBA_ZK350_SILBER",
                              350, "TDBA_ZK350_LI", "TDBA_ZK350_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 403)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_400" + CodZu, "TDBA_ZK400_SILBER",
                              400, "TDBA_ZK400_LI", "TDBA_ZK400_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 453)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_450" + CodZu, "TDBA_ZK450_SILBER",
                              450, "TDBA_ZK450_LI", "TDBA_ZK450_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 503)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_500" + CodZu, "TDBA_ZK500_SILBER",
                              500, "TDBA_ZK500_LI", "TDBA_ZK500_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 553)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_550" + CodZu, "TDBA_ZK550_SILBER",
                              550, "TDBA_ZK550_LI", "TDBA_ZK550_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 603)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_600" + CodZu, "TDBA_ZK600_SILBER",
                              600, "TDBA_ZK600_LI", "TDBA_ZK600_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 653)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_650" + CodZu, "TDBA_ZK650_SILBER",
                              650, "TDBA_ZK650_LI", "TDBA_ZK650_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                    }


                    // From 220 mm height this rail type replaces K and uses the rear height value
                    // 167.
                    if ((FreieSchubladenHÖhe >= 220) && (FreieSchubladenTiefe >= 273))
                    {

                        //Tandembox REL C
                        if (FreieSchubladenTiefe >= 273)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_270" + CodZu,
                              "TDBA_ZM270_SILBER",
                              270, "TDBA_ZM270_LI", "TDBA_ZM270_RE",
                              "TDB_RWH_C", "TDBA_RWH_C_LI", "TDBA_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_270_GRAU", "TDBA_RELING_270", sTextur);

                        if (FreieSchubladenTiefe >= 303)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_300" + CodZu, "TDBA_ZM300_SILBER",
                              300, "TDBA_ZM300_LI", "TDBA_ZM300_RE",
                              "TDB_RWH_C", "TDBA_RWH_C_LI", "TDBA_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_300_GRAU", "TDBA_RELING_300", sTextur);

                        if (FreieSchubladenTiefe >= 353)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_350" + CodZu, "TDBA_ZM350_SILBER",
                              350, "TDBA_ZM350_LI", "TDBA_ZM350_RE",
                              "TDB_RWH_C", "TDBA_RWH_C_LI", "TDBA_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_350_GRAU", "TDBA_RELING_350", sTextur);

                        if (FreieSchubladenTiefe >= 403)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_400" + CodZu, "TDBA_ZM400_SILBER",
                              400, "TDBA_ZM400_LI", "TDBA_ZM400_RE",
                              "TDB_RWH_C", "TDBA_RWH_C_LI", "TDBA_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_400_GRAU", "TDBA_RELING_400", sTextur);

                        if (FreieSchubladenTiefe >= 453)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_450" + CodZu, "TDBA_ZM450_SILBER",
                              450, "TDBA_ZM450_LI", "TDBA_ZM450_RE",
                              "TDB_RWH_C", "TDBA_RWH_C_LI", "TDBA_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_450_GRAU", "TDBA_RELING_450", sTextur);

                        if (FreieSchubladenTiefe >= 503)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_500" + CodZu, "TDBA_ZM500_SILBER",
                              500, "TDBA_ZM500_LI", "TDBA_ZM500_RE",
                              "TDB_RWH_C", "TDBA_RWH_C_LI", "TDBA_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_500_GRAU", "TDBA_RELING_500", sTextur);

                        if (FreieSchubladenTiefe >= 553)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_550" + CodZu, "TDBA_ZM550_SILBER",
                              550, "TDBA_ZM550_LI", "TDBA_ZM550_RE",
                              "TDB_RWH_C", "TDBA_RWH_C_LI", "TDBA_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_550_GRAU", "TDBA_RELING_550", sTextur);

                        if (FreieSchubladenTiefe >= 603)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_600" + CodZu, "TDBA_ZM600_SILBER",
                              600, "TDBA_ZM600_LI", "TDBA_ZM600_RE",
                              "TDB_RWH_C", "TDBA_RWH_C_LI", "TDBA_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_600_GRAU", "TDBA_RELING_600", sTextur);

                        if (FreieSchubladenTiefe >= 653)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_C,
                              "TDB_650" + CodZu, "TDBA_ZM650_SILBER",
                              650, "TDBA_ZM650_LI", "TDBA_ZM650_RE",
                              "TDB_RWH_C", "TDB_RWH_C_LI", "TDB_RWH_C_RE",
                              167, "TDB_FB", "TDBA_RELING_650_GRAU", "TDBA_RELING_650", sTextur);
                    }

                    if ((FreieSchubladenHÖhe >= 99999) && (FreieSchubladenTiefe >= 273))
                    {

                        //Tandembox REL D
                        if (FreieSchubladenTiefe >= 273)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_270" + CodZu,
                              "TDBA_ZM270_SILBER",
                              270, "TDBA_ZM270_LI", "TDBA_ZM270_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_270_GRAU", "TDBA_RELING_270", sTextur);

                        if (FreieSchubladenTiefe >= 303)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_300" + CodZu, "TDBA_ZM300_SILBER",
                              300, "TDBA_ZM300_LI", "TDBA_ZM300_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_300_GRAU", "TDBA_RELING_300", sTextur);

                        if (FreieSchubladenTiefe >= 353)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_350" + CodZu, "TDBA_ZM350_SILBER",
                              350, "TDBA_ZM350_LI", "TDBA_ZM350_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_350_GRAU", "TDBA_RELING_350", sTextur);

                        if (FreieSchubladenTiefe >= 403)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_400" + CodZu, "TDBA_ZM400_SILBER",
                              400, "TDBA_ZM400_LI", "TDBA_ZM400_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_400_GRAU", "TDBA_RELING_400", sTextur);

                        if (FreieSchubladenTiefe >= 453)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_450" + CodZu, "TDBA_ZM450_SILBER",
                              450, "TDBA_ZM450_LI", "TDBA_ZM450_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_450_GRAU", "TDBA_RELING_450", sTextur);

                        if (FreieSchubladenTiefe >= 503)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_500" + CodZu, "TDBA_ZM500_SILBER",
                              500, "TDBA_ZM500_LI", "TDBA_ZM500_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_500_GRAU", "TDBA_RELING_500", sTextur);

                        if (FreieSchubladenTiefe >= 553)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_550" + CodZu, "TDBA_ZM550_SILBER",
                              550, "TDBA_ZM550_LI", "TDBA_ZM550_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_550_GRAU", "TDBA_RELING_550", sTextur);

                        if (FreieSchubladenTiefe >= 603)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_600" + CodZu, "TDBA_ZM600_SILBER",
                              600, "TDBA_ZM600_LI", "TDBA_ZM600_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_600_GRAU", "TDBA_RELING_600", sTextur);

                        if (FreieSchubladenTiefe >= 653)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D,
                              "TDB_650" + CodZu, "TDBA_ZM650_SILBER",
                              650, "TDBA_ZM650_LI", "TDBA_ZM650_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_650_GRAU", "TDBA_RELING_650", sTextur);
                    }


                    // From 300 mm height this last rail type replaces everything before it, with
                    // rear height 199.
                    if ((FreieSchubladenHÖhe >= 300) && (FreieSchubladenTiefe >= 273))
                    {

                        //Tandembox REL D KZarge
                        if (FreieSchubladenTiefe >= 273)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_270" + CodZu,
                              "TDBA_ZK270_SILBER",
                              270, "TDBA_ZK270_LI", "TDBA_ZK270_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_270_GRAU", "TDBA_RELING_270", sTextur);

                        if (FreieSchubladenTiefe >= 303)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_300" + CodZu, "TDBA_ZK300_SILBER",
                              300, "TDBA_ZK300_LI", "TDBA_ZK300_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_300_GRAU", "TDBA_RELING_300", sTextur);

                        if (FreieSchubladenTiefe >= 353)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_350" + CodZu, "TDBA_ZK350_SILBER",
                              350, "TDBA_ZK350_LI", "TDBA_ZK350_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_350_GRAU", "TDBA_RELING_350", sTextur);

                        if (FreieSchubladenTiefe >= 403)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_400" + CodZu, "TDBA_ZK400_SILBER",
                              400, "TDBA_ZK400_LI", "TDBA_ZK400_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_400_GRAU", "TDBA_RELING_400", sTextur);

                        if (FreieSchubladenTiefe >= 453)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_450" + CodZu, "TDBA_ZK450_SILBER",
                              450, "TDBA_ZK450_LI", "TDBA_ZK450_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_450_GRAU", "TDBA_RELING_450", sTextur);

                        if (FreieSchubladenTiefe >= 503)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_500" + CodZu, "TDBA_ZK500_SILBER",
                              500, "TDBA_ZK500_LI", "TDBA_ZK500_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_500_GRAU", "TDBA_RELING_500", sTextur);

                        if (FreieSchubladenTiefe >= 553)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_550" + CodZu, "TDBA_ZK550_SILBER",
                              550, "TDBA_ZK550_LI", "TDBA_ZK550_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_550_GRAU", "TDBA_RELING_550", sTextur);

                        if (FreieSchubladenTiefe >= 603)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_600" + CodZu, "TDBA_ZK600_SILBER",
                              600, "TDBA_ZK600_LI", "TDBA_ZK600_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_600_GRAU", "TDBA_RELING_600", sTextur);

                        if (FreieSchubladenTiefe >= 653)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge,
                              "TDB_650" + CodZu, "TDBA_ZK650_SILBER",
                              650, "TDBA_ZK650_LI", "TDBA_ZK650_RE",
                              "TDBA_RWH_D", "TDBA_RWH_D_LI", "TDBA_RWH_D_RE",
                              199, "TDB_FB", "TDBA_RELING_650_GRAU", "TDBA_RELING_650", sTextur);
                    }

                    // The overlay drawer registers its open-drawer room right after selection,
                    // with the unreduced depth.
                    if (Ladenfront != null)
                    {
                        CollisionChecker.AddOpenDrawerRoom(Ladenfront, FreieSchubladenTiefe);
                    }
                }
                else
                {
                    // For the inside drawer the front becomes a virtual, non-selectable
                    // placeholder. Only M and K can be chosen, so an inside drawer needs at least
                    // 100.5 mm height and 273 mm depth.
                    Ladenfront.Sheet = VirtualMaterials.VirtualPanelBottom;
                    Ladenfront.IsSelectable = false;
                    Ladenfront.Joint = SurfaceKind.Virtual;

                    if ((FreieSchubladenHÖhe >= 100.5f) && (FreieSchubladenTiefe >= 273))
                    {

                        //Tandembox M
                        if (FreieSchubladenTiefe >= 273)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_270" + CodZu, "TDBA_ZM270_SILBER",
                              270, "TDBA_ZM270_LI", "TDBA_ZM270_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 303)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_300" + CodZu, "TDBA_ZM300_SILBER",
                              300, "TDBA_ZM300_LI", "TDBA_ZM300_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 353)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_350" + CodZu, "TDBA_ZM350_SILBER",
                              350, "TDBA_ZM350_LI", "TDBA_ZM350_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 403)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_400" + CodZu, "TDBA_ZM400_SILBER",
                              400, "TDBA_ZM400_LI", "TDBA_ZM400_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 453)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_450" + CodZu, "TDBA_ZM450_SILBER",
                              450, "TDBA_ZM450_LI", "TDBA_ZM450_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 503)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_500" + CodZu, "TDBA_ZM500_SILBER",
                              500, "TDBA_ZM500_LI", "TDBA_ZM500_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 553)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_550" + CodZu, "TDBA_ZM550_SILBER",
                              550, "TDBA_ZM550_LI", "TDBA_ZM550_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 603)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_600" + CodZu, "TDBA_ZM600_SILBER",
                              600, "TDBA_ZM600_LI", "TDBA_ZM600_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 653)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_M,
                              "TDB_650" + CodZu, "TDBA_ZM650_SILBER",
                              650, "TDBA_ZM650_LI", "TDBA_ZM650_RE",
                              "TDB_RWH_M", "TDB_RWH_M_LI", "TDB_RWH_M_RE",
                              84, "TDB_FB", "", "", sTextur);
                    }

                    if ((FreieSchubladenHÖhe >= 140) && (FreieSchubladenTiefe >= 273))
                    {
                        //Tandembox K
                        if (FreieSchubladenTiefe >= 273)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_270" + CodZu, "TDBA_ZK270_SILBER",
                              270, "TDBA_ZK270_LI", "TDBA_ZK270_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 303)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_300" + CodZu, "TDBA_ZK300_SILBER",
                              300, "TDBA_ZK300_LI", "TDBA_ZK300_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 353)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_350" + CodZu, "TDBA_ZK350_SILBER",
                              350, "TDBA_ZK350_LI", "TDBA_ZK350_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 403)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_400" + CodZu, "TDBA_ZK400_SILBER",
                              400, "TDBA_ZK400_LI", "TDBA_ZK400_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 453)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_450" + CodZu, "TDBA_ZK450_SILBER",
                              450, "TDBA_ZK450_LI", "TDBA_ZK450_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 503)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_500" + CodZu, "TDBA_ZK500_SILBER",
                              500, "TDBA_ZK500_LI", "TDBA_ZK500_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 553)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_550" + CodZu, "TDBA_ZK550_SILBER",
                              550, "TDBA_ZK550_LI", "TDBA_ZK550_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 603)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_600" + CodZu, "TDBA_ZK600_SILBER",
                              600, "TDBA_ZK600_LI", "TDBA_ZK600_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);

                        if (FreieSchubladenTiefe >= 653)
                            myAntaro = new TANDEMBOX_antaro(TADEMBOX_antaro_Typ.Schubkasten_K,
                              "TDB_650" + CodZu, "TDBA_ZK650_SILBER",
                              650, "TDBA_ZK650_LI", "TDBA_ZK650_RE",
                              "TDB_RWH_K", "TDB_RWH_K_LI", "TDB_RWH_K_RE",
                              116, "TDB_FB", "", "", sTextur);
                    }
                }





                // A record that is still Undefiniert means no type's height and depth thresholds
                // were met. The branch reports and returns false before adding any pieces or
                // panels.
                if (myAntaro.Typ == TADEMBOX_antaro_Typ.Undefiniert)
                {

                    Anschlussboden.Board.Segments.Add(new PartInfo("Lichte Tiefe für Schubkasten zu gering,\nes wird nur die Blende gefertigt", "Die Lichte Tiefe von " + FreieSchubladenTiefe + " mm ist zu gering\n benötigt werden mindestens:\n403 mm für TANDEMBOX antaro N (min. Höhe 84,5mm) oder\n273mm für TANDEMBOX antaro M (min. Höhe 100,5mm)", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, Anschlussboden.Board.Description));
                    return false;
                }

                // Every drawer built in this branch adds an informational PartInfo on the front's
                // board at the front's position and size.
                if (Ladenfront != null)
                {
                    Ladenfront.Board.Segments.Add(new PartInfo("Antaro evtl. nicht verfügbar!",
                        "Blum stellt die Produktion der Antaro 2023 ein, verfügbarkeit ungewiss!",
                        new Vector3(Ladenfront.PositionX, Ladenfront.PositionY, Ladenfront.PositionZ),
                        Ladenfront.Width, Ladenfront.Height, FreieSchubladenTiefe, Ladenfront.Board.Description));
                }

                // These are the front-relative offsets of the drawer start, in X and in Z
                // including seite1pos.X. All front buffers below are placed with them.
                float DistanceXfromKorpus = Anschlussboden.PositionX - Ladenfront.PositionX;
                float DistanceZfromKorpus = Anschlussboden.PositionZ - Ladenfront.PositionZ + seite1pos.X;
                // The record's nominal length drives the bottom length (−24), the rear holder
                // position and the drilling pattern.
                float hightOfTandembox = myAntaro.NennLänge;


                // The frame piece goes on the left panel and the guide piece on the right. Both
                // are lowered by the guide offset. The rear holders are placed 24 mm before the
                // nominal length, and the right holder only carries the drawing name.
                new Piece(Anschlussboden, myAntaro.KatalogWert_Zarge,
                    myAntaro.Zeichnung_FührungUndZargeLinks, myAntaro.TexturTandembox, new Vector3(seite1pos.X, seite1pos.Y - TiferAbZiAu, seite1pos.Z), new Vector3());
                new Piece(SeiteRechts, myAntaro.KatalogWert_Führung,
                    myAntaro.Zeichnung_FührungUndZargeRechts, myAntaro.TexturTandembox, new Vector3(AnschlussBoden_Links_Position.X, AnschlussBoden_Links_Position.Y - TiferAbZiAu, AnschlussBoden_Links_Position.Z + Anschlussboden.Thickness), new Vector3());

                new Piece(Anschlussboden, myAntaro.KatalogWert_Rückwandhalter,
                    myAntaro.Zeichnung_RückwandhalterLinks, myAntaro.TexturTandembox, new Vector3(seite1pos.X, seite1pos.Y + hightOfTandembox - 24 - TiferAbZiAu, seite1pos.Z), new Vector3());

                new Piece(SeiteRechts, "", myAntaro.Zeichnung_RückwandhalterRechts, myAntaro.TexturTandembox, new Vector3(AnschlussBoden_Links_Position.X, AnschlussBoden_Links_Position.Y + hightOfTandembox - 24 - TiferAbZiAu, SeiteRechts.Thickness), new Vector3());

                // The overlay drawer adds two front fastening pieces. When bDekorTipOn is set,
                // they come from the record; otherwise a fixed article is used. The inside drawer
                // instead gets side holders matching M or K, a cover, a cut piece of clear width −
                // 132 rotated 90 degrees about Y, and a grip piece at half the clear width.
                if (nBaseDekorLade.LadderType == AntaroDrawer._LadenTyp.ÜberLade)
                {

                    if (bDekorTipOn)
                    {
                        new Piece(Ladenfront, myAntaro.KatalogWert_FrontBefestigung, "", "", new Vector3(), new Vector3());
                        new Piece(Ladenfront, myAntaro.KatalogWert_FrontBefestigung, "", "", new Vector3(), new Vector3());
                    }
                    else
                    {
                        new Piece(Ladenfront, "TDB_FBALU50", "", "", new Vector3(), new Vector3());
                        new Piece(Ladenfront, "TDB_FBALU50", "", "", new Vector3(), new Vector3());
                    }
                }
                else
                {
                    if (myAntaro.Typ == TADEMBOX_antaro_Typ.Schubkasten_M)
                    {
                        new Piece(Anschlussboden, "TDBA_FH_ISK_M", "TDBA_FH_ISK_M_LI", myAntaro.TexturTandembox, new Vector3(seite1pos.X, seite1pos.Y - TiferAbZiAu, seite1pos.Z), new Vector3());
                        new Piece(SeiteRechts, "", "TDBA_FH_ISK_M_RE", myAntaro.TexturTandembox, new Vector3(AnschlussBoden_Links_Position.X, AnschlussBoden_Links_Position.Y - TiferAbZiAu, AnschlussBoden_Links_Position.Z + Anschlussboden.Thickness), new Vector3());

                    }

                    else if (myAntaro.Typ == TADEMBOX_antaro_Typ.Schubkasten_K)
                    {
                        new Piece(Anschlussboden, "TDBA_FH_ISK_K", "TDBA_FH_ISK_K_LI", myAntaro.TexturTandembox, new Vector3(seite1pos.X, seite1pos.Y - TiferAbZiAu, seite1pos.Z), new Vector3());
                        new Piece(SeiteRechts, "", "TDBA_FH_ISK_K_RE", myAntaro.TexturTandembox, new Vector3(AnschlussBoden_Links_Position.X, AnschlussBoden_Links_Position.Y - TiferAbZiAu, AnschlussBoden_Links_Position.Z + Anschlussboden.Thickness), new Vector3());

                    }

                    new Piece(Anschlussboden, "TDBA_BLENDE_ISK", "", myAntaro.TexturTandembox, new Vector3(), new Vector3());
                    new Piece(Anschlussboden, "TDBA_BLENDE_ISK_ZUSCHNITT", myAntaro.TexturTandembox, new Vector3(seite1pos.X + 2, seite1pos.Y - TiferAbZiAu - 2, seite1pos.Z - 66), new Vector3(0, 90, 0), FreieLadenbreite - 132, Piece.Konturen.AntaroInnenSkVoderstück, 0, 0, 0, 0);
                    new Piece(Anschlussboden, "TDBA_GRIFF_ISK", "TDBA_GRIFF_ISK", myAntaro.TexturTandembox, new Vector3(seite1pos.X, seite1pos.Y - TiferAbZiAu, seite1pos.Z - FreieLadenbreite / 2), new Vector3());
                }


                // The bottom and rear wall are created on the carcass, not on the front's board.
                // The bottom is 75 narrower than the clear width at X + 37.5, and the rear wall 87
                // narrower at X + 43.5. With 581 this gives 506 and 494, centred with 6 mm to
                // spare per side. The rear wall starts where the bottom ends in Y.
                Panel3 _Schublade = Panel3.GetOrCreate(_Korpus, "SchubkastenBoden", SchranktypLi + "SKBO",
                    FreieLadenbreite - 75, hightOfTandembox - 24,
                    Speicher__16_RwUndSk, false, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                    UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                    new Vector3(Anschlussboden.PositionX + 37.5f, Anschlussboden.PositionY + seite1pos.Y - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 9), Panel3.ZeroOrientation);

                Panel3 _Schublade_Rückwand = Panel3.GetOrCreate(_Korpus, "SchubkastenRückwand", SchranktypLi + "SKRW",
                    myAntaro.Höhe_Rückwand,
                    FreieLadenbreite - 87,
                    Speicher__16_RwUndSk, true, UnterSchrankRückwandBlock,
                    UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                    Speicher__16_RwUndSk.Style,
                    new Vector3(Anschlussboden.PositionX + 43.5f, Anschlussboden.PositionY + seite1pos.Y + _Schublade.Height - TiferAbZiAu, Anschlussboden.PositionZ + seite1pos.X + 9), Panel3.FrontOrientation);


                // As in the other branches, the front is moved back before the virtual panel
                // copies it. Only the bottom becomes the virtual panel's child here.
                if (TiferAbZiAu > 0)
                {
                    Ladenfront.PositionY -= TiferAbZiAu;
                }

                if (bTipOnTyp)
                {

                    Panel3 vTipon = Panel3.GetOrCreate(_Korpus, "TipOn Auslösebereich", SchranktypLi + "vTipOn",
                        Ladenfront.Width, Ladenfront.Height, VirtualMaterials.VirtualPanel3,
                        false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(Ladenfront.PositionX, Ladenfront.PositionY + Ladenfront.Thickness + 0.25f, Ladenfront.PositionZ),
                        new Vector3(Ladenfront.RotationX, Ladenfront.RotationY, Ladenfront.RotationZ));

                    vTipon.Joint = SurfaceKind.Virtual;

                    if (vTipon.children == null)
                    {
                        vTipon.children = new System.Collections.Generic.List<Panel3>();
                    }
                    vTipon.IsSelectable = false;
                    vTipon.children.Add(_Schublade);
                }

                // Each nominal length has its own drilling set, placed 33 mm into the Z offset on
                // both connecting panels and always starting at 37. Example: 450 gives 37, 133 and
                // 357, and 650 gives four positions. A length without a matching block gets no
                // drilling.
                float StiftPos = 37;

                if (hightOfTandembox == 650)
                {

                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 293;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 389;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 549;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);
                }

                if (hightOfTandembox == 600)
                {

                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 293;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 357;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 517;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);
                }
                if (hightOfTandembox == 550)
                {


                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 293;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 453;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);
                }

                if (hightOfTandembox == 500)
                {


                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 261;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 453;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                }
                if (hightOfTandembox == 450)
                {


                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 133;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 357;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);
                }
                if (hightOfTandembox == 400)
                {


                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 165;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 325;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);
                }
                if (hightOfTandembox == 350)
                {


                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 165;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 325;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);
                }
                if (hightOfTandembox == 300)
                {


                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 165;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 261;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);
                }
                if (hightOfTandembox == 270)
                {


                    StiftPos = 37;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 133;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);

                    StiftPos = 261;
                    new BufferPanel(Anschlussboden, seite1pos.X + 33, seite1pos.Y + StiftPos, 13, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 33, AnschlussBoden_Links_Position.Y + StiftPos, 13, 5, 1, 0, 0, Side.Mirrored);
                }

                // Unlike the first two branches, the screw count is fixed: three pieces on the
                // left panel and four on the right, regardless of the drilling set.
                new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());

                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());


                // Rail types add a rail piece on each side. They sit 15.5 mm inside the left edge
                // and inside the right edge (clear width − 15.5), at 207.5 along the depth, or
                // 175.5 for the C type. bMassivTipOn adds two adapter pieces on the front.
                if (myAntaro.Typ == TADEMBOX_antaro_Typ.Frontauszug_Reling_D_KZarge)
                {
                    new Piece(Anschlussboden, myAntaro.KatalogWert_Längsreling,
                        myAntaro.Zeichnung_LängsReling, myAntaro.TexturTandembox, new Vector3(seite1pos.X + 207.5f, seite1pos.Y - TiferAbZiAu, seite1pos.Z - 15.5f), new Vector3());

                    new Piece(Anschlussboden, "", myAntaro.Zeichnung_LängsReling,
                        myAntaro.TexturTandembox, new Vector3(seite1pos.X + 207.5f, seite1pos.Y - TiferAbZiAu, seite1pos.Z - FreieLadenbreite + 15.5f), new Vector3());

                    if (bMassivTipOn)
                    {
                        new Piece(Ladenfront, "TDB_RELING_ALU50_ADAPT", "", "", new Vector3(), new Vector3());
                        new Piece(Ladenfront, "TDB_RELING_ALU50_REKOPF", "", "", new Vector3(), new Vector3());
                    }
                    // Front buffers use the front-relative offsets. Each type has a pair 15.5 mm
                    // inside both inner faces at 47.5 along the depth, plus the rail pair at the
                    // rail's depth position. The third numeric group is 3 for the K frame and the
                    // final rail type, and 2 for the others.
                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 207.5f, DistanceXfromKorpus + 15.5f,
                        13, 10, 1, 0, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 207.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 1, 0, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + 15.5f,
                        13, 10, 3, 32, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 3, 32, 0, Side.Mirrored);
                }

                if (myAntaro.Typ == TADEMBOX_antaro_Typ.Frontauszug_Reling_D)
                {

                    new Piece(Anschlussboden, myAntaro.KatalogWert_Längsreling,
                        myAntaro.Zeichnung_LängsReling, myAntaro.TexturTandembox, new Vector3(seite1pos.X + 207.5f, seite1pos.Y - TiferAbZiAu, seite1pos.Z - 15.5f), new Vector3());

                    new Piece(Anschlussboden, "", myAntaro.Zeichnung_LängsReling,
                        myAntaro.TexturTandembox, new Vector3(seite1pos.X + 207.5f, seite1pos.Y - TiferAbZiAu, seite1pos.Z - FreieLadenbreite + 15.5f), new Vector3());

                    if (bMassivTipOn)
                    {
                        new Piece(Ladenfront, "TDB_RELING_ALU50_ADAPT", "", "", new Vector3(), new Vector3());
                        new Piece(Ladenfront, "TDB_RELING_ALU50_REKOPF", "", "", new Vector3(), new Vector3());
                    }
                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 207.5f, DistanceXfromKorpus + 15.5f,
                        13, 10, 1, 0, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 207.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 1, 0, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + 15.5f,
                        13, 10, 2, 32, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 2, 32, 0, Side.Mirrored);
                }

                if (myAntaro.Typ == TADEMBOX_antaro_Typ.Frontauszug_Reling_C)
                {

                    new Piece(Anschlussboden, myAntaro.KatalogWert_Längsreling,
                        myAntaro.Zeichnung_LängsReling, myAntaro.TexturTandembox, new Vector3(seite1pos.X + 175.5f, seite1pos.Y - TiferAbZiAu, seite1pos.Z - 15.5f), new Vector3());

                    new Piece(Anschlussboden, "", myAntaro.Zeichnung_LängsReling,
                        myAntaro.TexturTandembox, new Vector3(seite1pos.X + 175.5f, seite1pos.Y - TiferAbZiAu, seite1pos.Z - FreieLadenbreite + 15.5f), new Vector3());

                    if (bMassivTipOn)
                    {
                        new Piece(Ladenfront, "TDB_RELING_ALU50_ADAPT", "", "", new Vector3(), new Vector3());
                        new Piece(Ladenfront, "TDB_RELING_ALU50_REKOPF", "", "", new Vector3(), new Vector3());
                    }

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 175.5f, DistanceXfromKorpus + 15.5f,
                        13, 10, 1, 0, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 175.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 1, 0, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + 15.5f,
                        13, 10, 2, 32, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 2, 32, 0, Side.Mirrored);
                }



                if (myAntaro.Typ == TADEMBOX_antaro_Typ.Schubkasten_K)
                {
                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + 15.5f,
                        13, 10, 3, 32, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 3, 32, 0, Side.Mirrored);
                }

                if (myAntaro.Typ == TADEMBOX_antaro_Typ.Schubkasten_M)
                {
                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + 15.5f,
                        13, 10, 2, 32, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 47.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 2, 32, 0, Side.Mirrored);
                }
                // The N type places its front pair at 32.5 instead of 47.5, since its frame is the
                // lowest.
                if (myAntaro.Typ == TADEMBOX_antaro_Typ.Schubkasten_N)
                {
                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 32.5f, DistanceXfromKorpus + 15.5f,
                       13, 10, 2, 32, 0, Side.Mirrored);

                    new BufferPanel(Ladenfront, DistanceZfromKorpus + 32.5f, DistanceXfromKorpus + FreieLadenbreite - 15.5f,
                        13, 10, 2, 32, 0, Side.Mirrored);
                }

                // For the "_TO" suffix, one of two mechanism pieces is added, chosen by whether
                // the nominal length is at most 300.
                if (CodZu == "_TO")
                {
                    if (hightOfTandembox <= 300)
                    {
                        new Piece(Anschlussboden, "TDB_TOBM_bis10kg", "", "", new Vector3(), new Vector3());
                    }

                    else
                    {
                        new Piece(Anschlussboden, "TDB_TOBM_15bis40kg", "", "", new Vector3(), new Vector3());
                    }
                }

                // The sync rod length depends on the width range. Up to 286 the short rod gets
                // width − 214; up to just below 1368.1 the normal rod gets width − 240. With 581
                // that is 341. Widths outside the range add a PartInfo instead.
                if (nBaseDekorLade.GuideType == DrawerCatalog.FührungsTyp.TIPON_mitSync)
                {
                    if (FreieLadenbreite < 237.9f)
                    {
                        _Korpus.Segments.Add(new PartInfo("Fachbreite zu gering für TIP-ON Synchroniesierung", "Fachbreite zu gering für TIP-ON Synchroniesierung,\nDas Fach muss mind. 238mm breit sein", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));
                    }
                    else if ((FreieLadenbreite > 237.9) && (FreieLadenbreite <= 286))
                    {

                        new Piece(_Schublade, "TDB_TOBM_SYNCSTANGE_KURZ", "", new Vector3(), new Vector3(), FreieLadenbreite - 214, null, 0, 0, 0, 0);
                    }
                    else if ((FreieLadenbreite > 286) && (FreieLadenbreite < 1368.1f))
                    {


                        new Piece(_Schublade, "TDB_TOBM_SYNCSTANGE_NORMAL", "", new Vector3(), new Vector3(), FreieLadenbreite - 240, null, 0, 0, 0, 0);
                    }
                    else
                    {
                        _Korpus.Segments.Add(new PartInfo("Fachbreite zu groß für TIP-ON Synchroniesierung", "Fachbreite zu groß für TIP-ON Synchroniesierung,\nDas Fach darf max. 1368mm breit sein", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));
                    }

                }



                // The inside drawer gets two 30 mm wide collision blocks 16 mm outside each bottom
                // edge. Each is 28 longer than the bottom and 10 wider than the rear wall. The
                // virtual front is then sized around the bottom (bottom width + 68, for example
                // 574) and gets a fresh child list holding only the bottom, replacing any earlier
                // children.
                if (nBaseDekorLade.LadderType == AntaroDrawer._LadenTyp.InnenLade)
                {
                    // Antaro Absturzsicherung
                    float xPosFromSchublade = 30;
                    float lengthOfSchublade = _Schublade.Height + 28;
                    float xLengthOfSchublade = _Schublade_Rückwand.Width + 10;
                    CollisionChecker.KollisionsRaum kollrLeft = new CollisionChecker.KollisionsRaum(null, null, "linke Zarge",
                    new Vector3(_Schublade.PositionX - 16, _Schublade.PositionY - 3 + lengthOfSchublade / 2, _Schublade.PositionZ - 5 + xLengthOfSchublade / 2),
                    new Vector3(xPosFromSchublade / 2, lengthOfSchublade / 2, xLengthOfSchublade / 2));

                    CollisionChecker.KollisionsRaum kollrRight = new CollisionChecker.KollisionsRaum(null, null, "rechte Zarge",
                        new Vector3(_Schublade.PositionX + _Schublade.Width + 16, _Schublade.PositionY - 3 + lengthOfSchublade / 2, _Schublade.PositionZ - 5 + xLengthOfSchublade / 2),
                        new Vector3(xPosFromSchublade / 2, lengthOfSchublade / 2, xLengthOfSchublade / 2));
                    _Korpus.CollisionSpaces.Add(kollrLeft);
                    _Korpus.CollisionSpaces.Add(kollrRight);

                    Ladenfront.PositionX = _Schublade.PositionX - 34;
                    Ladenfront.Height = _Schublade.Width + 68;
                    Ladenfront.PositionY = _Schublade.PositionY - 5;
                    Ladenfront.children = new System.Collections.Generic.List<Panel3>();
                    Ladenfront.children.Add(_Schublade);
                    Ladenfront.PositionZ = _Schublade.PositionZ - 7;
                    Ladenfront.Width = _Schublade_Rückwand.Width + 7 + 1;
                    // The open room of the inside drawer is the bottom length plus the 30 mm block
                    // width, not the clear depth.
                    CollisionChecker.AddOpenDrawerRoom(Ladenfront, _Schublade.Height + xPosFromSchublade);

                }

                return true;
            }
            // The fourth branch selects a frame height class by clear height and depth, then draws
            // the bottom, rear wall, side profiles and their outlines itself. It registers the
            // open room first, with the unreduced depth.
            if (Base_Schublade.ItemKind == DrawerCatalog.Typ.LEGRABOX)
            {
                LegraboxDrawer nBaseLegraboxLade = (LegraboxDrawer)Base_Schublade;
                if ((Ladenfront != null))
                {
                    CollisionChecker.AddOpenDrawerRoom(Ladenfront, FreieSchubladenTiefe);
                }

                float LegraMinBreite = _MinBreiteLegrabox;
                float LegraMinTiefe = 273;
                // This is the drawer start in carcass coordinates, with seite1pos.X feeding Z as
                // elsewhere. All panels of this branch are placed from it.
                Vector3 myLayBox2xy = new Vector3(Anschlussboden.PositionX, seite1pos.Y + Anschlussboden.PositionY, seite1pos.X + Anschlussboden.PositionZ);

                // Stabilisation costs 15 mm of depth here, compared with 12 in the first two
                // branches. The reduction applies before the nominal length and class are chosen.
                if (nBaseLegraboxLade.SideStabilization == DrawerCatalog.SeitenStabilisierung.Ja)
                {
                    FreieSchubladenTiefe = FreieSchubladenTiefe - 15;
                }

                // iMaxLadeBreite (width − 38) becomes the rear wall width and iMinLadeBreite
                // (width − 35) the bottom width. The class choice below overwrites the 212 rear
                // height.
                float iMaxOberstenKante = 212;
                float iMaxLadeBreite = FreieLadenbreite - 38;
                float iMinLadeBreite = FreieLadenbreite - 35;

                float hightOfTandembox = 590;

                float BodenPos = 23.4f;

                ItemStyle UnterSchrankRückwandBlock =
                    new ItemStyle(0, 0, "keine", "SPAN_ROH", true);

                ItemStyle Bodenblock =
                    new ItemStyle(1, 23, "SK-LEGRA-WEISS-23X1", "W10140", true);

                DisplayItem Speicher__16_RwUndSk =
                    new DisplayItem(2800, 2070, 16, "SK-LEGRA-WEISS-16", "W10140", false, Bodenblock);

                string fCodText2 = "WEISS";


                // The second frame colour replaces both the edge style and the 16 mm sheet, and
                // sets the colour code used in the article name. Every other colour keeps the
                // first set.
                if (nBaseLegraboxLade.FrameColor == LegraboxDrawer._ZargenFarbe.oriongrau)
                {
                    Bodenblock = new ItemStyle(1, 23, "SK-LEGRA-ORIGRAU-23X1",
                        "F70014", true);

                    Speicher__16_RwUndSk = new DisplayItem
                    (2800, 2070, 16, "SK-LEGRA-ORIGRAU-16", "F70014", false,
                    Bodenblock);

                    fCodText2 = "GRAU";
                }

                LEGRABOX_Zarge LegraZarge = LEGRABOX_Zarge.Undefiniert;
                float LengShift = 0;
                string Sltext = "";

                float ZargenMinHöhe82 = 82;
                float ZargenMinTiefe453 = 453;

                float ZargenMinHöhe108 = 108;
                float ZargenMinTiefe273 = 273;

                float ZargenMinHöhe150 = 150;
                float ZargenMinTiefe353 = 353;

                float ZargenMinHöhe220 = 220;
                float ZargenMinTiefe273_C = 273;

                float ZargenMinHöhe300 = 300;
                float ZargenMinTiefe453_F = 453;

                // The nominal length is the largest step from 300 to 600 whose value + 3 is met.
                // Anything below 303 keeps 270. For example, 480 gives 450, and with stabilisation
                // a 512 clear depth becomes 497 and also gives 450.
                float LegraNennLänge = 270;

                if (FreieSchubladenTiefe >= 603)
                {
                    LegraNennLänge = 600;
                }
                else if (FreieSchubladenTiefe >= 553)
                {
                    LegraNennLänge = 550;
                }
                else if (FreieSchubladenTiefe >= 503)
                {
                    LegraNennLänge = 500;
                }
                else if (FreieSchubladenTiefe >= 453)
                {
                    LegraNennLänge = 450;
                }
                else if (FreieSchubladenTiefe >= 403)
                {
                    LegraNennLänge = 400;
                }
                else if (FreieSchubladenTiefe >= 353)
                {
                    LegraNennLänge = 350;
                }
                else if (FreieSchubladenTiefe >= 303)
                {
                    LegraNennLänge = 300;
                }

                string fCodText1 = "BM";
                if (nBaseLegraboxLade.GuideType != DrawerCatalog.FührungsTyp.BLUM)
                {
                    fCodText1 = "TO";
                }


                // Without 250 mm width and 273 mm depth, no class is chosen. Otherwise the first
                // class whose height and depth limits both hold wins, checked from the tallest (F)
                // down to the lowest (N).
                if ((FreieLadenbreite >= LegraMinBreite) && (FreieSchubladenTiefe >= LegraMinTiefe))
                {
                    // Each class sets its rear wall height (also kept as LengShift for the
                    // profiles), its letter, a side length 10 below the nominal length, and the
                    // bottom's Z offset. Each also clamps the nominal length to the range it
                    // supports.
                    if ((FreieSchubladenHÖhe >= ZargenMinHöhe300) && (FreieSchubladenTiefe >= ZargenMinTiefe453_F))
                    {
                        LegraZarge = LEGRABOX_Zarge.Zarge_F;
                        LengShift = 212;
                        Sltext = "F";

                        if (LegraNennLänge < 450)
                        {
                            LegraNennLänge = 450;
                        }
                        iMaxOberstenKante = 212;
                        hightOfTandembox = LegraNennLänge - 10;
                        BodenPos = 24.4f;
                    }


                    else if ((FreieSchubladenHÖhe >= ZargenMinHöhe220) && (FreieSchubladenTiefe >= ZargenMinTiefe273_C))
                    {
                        LegraZarge = LEGRABOX_Zarge.Zarge_C;
                        LengShift = 148;
                        Sltext = "C";

                        if (LegraNennLänge < 270)
                        {
                            LegraNennLänge = 270;
                        }
                        else if (LegraNennLänge > 600)
                        {
                            LegraNennLänge = 600;
                        }

                        iMaxOberstenKante = 148;
                        hightOfTandembox = LegraNennLänge - 10;
                        BodenPos = 24.4f;
                    }


                    else if ((FreieSchubladenHÖhe >= ZargenMinHöhe150) && (FreieSchubladenTiefe >= ZargenMinTiefe353))
                    {
                        LegraZarge = LEGRABOX_Zarge.Zarge_K;
                        LengShift = 101;
                        Sltext = "K";

                        if (LegraNennLänge < 350)
                        {
                            LegraNennLänge = 350;
                        }
                        else if (LegraNennLänge > 550)
                        {
                            LegraNennLänge = 550;
                        }

                        iMaxOberstenKante = 101;
                        hightOfTandembox = LegraNennLänge - 10;
                        BodenPos = 23.4f;
                    }


                    else if ((FreieSchubladenHÖhe >= ZargenMinHöhe108) && (FreieSchubladenTiefe >= ZargenMinTiefe273))
                    {
                        LegraZarge = LEGRABOX_Zarge.Zarge_M;
                        LengShift = 63;
                        Sltext = "M";

                        if (LegraNennLänge < 270)
                        {
                            LegraNennLänge = 270;
                        }
                        else if (LegraNennLänge > 600)
                        {
                            LegraNennLänge = 600;
                        }

                        iMaxOberstenKante = 63;
                        hightOfTandembox = LegraNennLänge - 10;
                        BodenPos = 23.4f;
                    }

                    else if ((FreieSchubladenHÖhe >= ZargenMinHöhe82) && (FreieSchubladenTiefe >= ZargenMinTiefe453))
                    {
                        LegraZarge = LEGRABOX_Zarge.Zarge_N;
                        LengShift = 39;
                        Sltext = "N";

                        if (LegraNennLänge < 450)
                        {
                            LegraNennLänge = 450;
                        }
                        else if (LegraNennLänge > 500)
                        {
                            LegraNennLänge = 500;
                        }


                        iMaxOberstenKante = 39;
                        hightOfTandembox = LegraNennLänge - 10;
                        BodenPos = 23.4f;

                    }

                }

                // No fitting class reports the compartment size in a PartInfo on the carcass and
                // returns false. Only the open room registered at the start has been added at that
                // point.
                if (LegraZarge == LEGRABOX_Zarge.Undefiniert)
                {
                    string sFehlerMsgText = "Fach zu klein für LEGRABOX";
                    PartInfo cMelde = new PartInfo(sFehlerMsgText, "Das Fach ist zu klein, es gibt keine passende LEGRABOX! für die Fachgröße H: " + FreieSchubladenHÖhe + " B: " + FreieLadenbreite + " T: " + FreieSchubladenTiefe + " mm", new Vector3(Anschlussboden.PositionX, seite1pos.Y - Anschlussboden.PositionY, seite1pos.X - Anschlussboden.PositionZ), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description);

                    _Korpus.Segments.Add(cMelde);
                    return false;
                }

                // The bottom is 35 mm narrower than the clear width and as long as the side
                // length. It sits 17.5 mm in from the left panel and BodenPos above the drawer's
                // Z. With 581 the result is 546 by 440.
                Panel3 Lege_Boden = Panel3.GetOrCreate(_Korpus, "LEGRABOX Boden", SchranktypLi + "SKBO",
                iMinLadeBreite, hightOfTandembox, Speicher__16_RwUndSk, false,
                UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock,
                new Vector3(myLayBox2xy.X + 17.5f, myLayBox2xy.Y,
                myLayBox2xy.Z + BodenPos), Panel3.ZeroOrientation);

                // These buffers sit 48.5 mm in from each bottom edge and 24 into the length. They
                // are marked IsBuilt right away.
                new BufferPanel(Lege_Boden, 48.5f, 24, 2, 3, 2, 128, 90, Side.Standard).IsBuilt = true;
                new BufferPanel(Lege_Boden, iMinLadeBreite - 48.5f, 24, 2, 3, 2, 128, 90, Side.Standard).IsBuilt = true;

                // Bottoms wider than 400 get rear wall fastening: one centred buffer below 600,
                // otherwise the arguments 2 and Width / 3 starting at Width / 3, which matches the
                // "2x" entry. The values text and its number record which case applied. Bottoms of
                // 400 or narrower get neither.
                if (Lege_Boden.Width > 400)
                {
                    if (Lege_Boden.Width < 600)
                    {
                        new BufferPanel(Lege_Boden, Lege_Boden.Width / 2, Lege_Boden.Height - 8, 13, 3, 1, 0, 0, Side.Standard).IsBuilt = true;
                        Lege_Boden.values.Add("Legrabox Boden 1x mit RW verschrauben", 0.6f);
                    }
                    else
                    {
                        new BufferPanel(Lege_Boden, Lege_Boden.Width / 3, Lege_Boden.Height - 8, 13, 3, 2, Lege_Boden.Width / 3, 0, Side.Standard).IsBuilt = true;
                        Lege_Boden.values.Add("Legrabox Boden 2x mit RW verschrauben", 1.2f);
                    }
                }

                // Each group is a point pair 8 mm in from one long edge, reaching 40 mm past both
                // ends of the bottom. A CabinetPart links each pair. Both groups are built the
                // same way, the second with its ends swapped.
                ItemGroup fLay = new ItemGroup(Lege_Boden);
                AnchoredItem KolLay1 = new AnchoredItem(8, -40);
                Anchor KolLay2 = new Anchor(8, hightOfTandembox + 40);
                fLay.Items.Add(KolLay1);
                fLay.Items.Add(KolLay2);
                new CabinetPart(Lege_Boden, KolLay1, KolLay2, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Start, 0, 8, 7, "151", Side.Standard);
                ItemGroup KolLay2Und1 = new ItemGroup(Lege_Boden);
                AnchoredItem Kol2Lay1 = new AnchoredItem(iMinLadeBreite - 8, hightOfTandembox + 40);
                Anchor Kol2Lay2 = new Anchor(iMinLadeBreite - 8, -40);
                KolLay2Und1.Items.Add(Kol2Lay1);
                KolLay2Und1.Items.Add(Kol2Lay2);

                new CabinetPart(Lege_Boden, Kol2Lay1, Kol2Lay2, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Start, 0, 8, 7, "151", Side.Standard);
                // The rear wall's first size is the class rear height and its second the width −
                // 38, so K with 581 gives 101 by 543. It stands on the 16 mm bottom, 16 mm before
                // the end of the side length.
                Panel3 Lay_Rückwand = Panel3.GetOrCreate(_Korpus, "LEGRABOX Rückwand", SchranktypLi + "SKRW",
                iMaxOberstenKante, iMaxLadeBreite, Speicher__16_RwUndSk, false,
                UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, UnterSchrankRückwandBlock, Bodenblock,
                new Vector3(myLayBox2xy.X + 19,
                myLayBox2xy.Y + hightOfTandembox - 16, myLayBox2xy.Z + BodenPos + 16), Panel3.FrontOrientation);

                // Only the N class (39) is below 60. Its rear wall gets RightEdge 21, a note with
                // the real height, and IsEnabled cleared.
                if (iMaxOberstenKante < 60)
                {
                    float testss = 60 - iMaxOberstenKante;
                    Lay_Rückwand.RightEdge = testss;
                    Lay_Rückwand.Note = Lay_Rückwand.Note + "n.Kante 1x" + iMaxOberstenKante + "mm";
                    Lay_Rückwand.IsEnabled = false;
                }


                // The drilling pattern on the connecting panels depends on the nominal length. The
                // rear group moves from 197 (270) to 261 (300, 400–500), 229 (350) and 293 (550
                // and above), and the front group at 37 stays the same. All groups sit 38 mm into
                // the Z offset.
                if (LegraNennLänge == 270)
                {
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 37, 15, 5, 2, 32, 90, Side.Standard);
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 197, 15, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 37, 15, 5, 2, 32, 90, Side.Mirrored);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 197, 15, 5, 1, 0, 0, Side.Mirrored);
                }
                else if (LegraNennLänge == 300)
                {
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 37, 15, 5, 2, 32, 90, Side.Standard);
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 261, 15, 5, 1, 0, 0, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 37, 15, 5, 2, 32, 90, Side.Mirrored);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 261, 15, 5, 1, 0, 0, Side.Mirrored);
                }
                else if (LegraNennLänge == 350)
                {
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 37, 15, 5, 2, 32, 90, Side.Standard);
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 229, 15, 5, 2, 32, 90, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 37, 15, 5, 2, 32, 90, Side.Mirrored);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 229, 15, 5, 2, 32, 90, Side.Mirrored);
                }
                else if ((LegraNennLänge >= 400) && (LegraNennLänge <= 500))
                {
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 37, 15, 5, 2, 32, 90, Side.Standard);
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 261, 15, 5, 2, 32, 90, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 37, 15, 5, 2, 32, 90, Side.Mirrored);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 261, 15, 5, 2, 32, 90, Side.Mirrored);

                }
                else if (LegraNennLänge >= 550)
                {
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 37, 15, 5, 2, 32, 90, Side.Standard);
                    new BufferPanel(Anschlussboden, seite1pos.X + 38, seite1pos.Y + 293, 15, 5, 2, 64, 90, Side.Standard);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 37, 15, 5, 2, 32, 90, Side.Mirrored);
                    new BufferPanel(SeiteRechts, AnschlussBoden_Links_Position.X + 38, AnschlussBoden_Links_Position.Y + 293, 15, 5, 2, 64, 90, Side.Mirrored);
                }

                // The screw count is fixed at three on the left panel and six on the right.
                new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(Anschlussboden, "Euroschraube6x11", "", "", new Vector3(), new Vector3());

                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                new Piece(SeiteRechts, "Euroschraube6x11", "", "", new Vector3(), new Vector3());

                // Front fastening positions start at 45.5 for N and at 51 for the other classes,
                // and then follow fixed steps. F gets 51, 83, 147, 179, 211 and 243. Each class
                // adds matching front fastening pieces: two each, and six for F.
                System.Collections.Generic.List<float> LegaBohrPos = new System.Collections.Generic.List<float>();
                float fLegaKommi = 0f;

                if (LegraZarge == LEGRABOX_Zarge.Zarge_N)
                {
                    fLegaKommi = 45.5f;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 16;
                    LegaBohrPos.Add(fLegaKommi);

                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_N", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_N", "", "", new Vector3(), new Vector3());
                }

                else if (LegraZarge == LEGRABOX_Zarge.Zarge_M)
                {
                    fLegaKommi = 51;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 32;
                    LegaBohrPos.Add(fLegaKommi);

                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_M", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_M", "", "", new Vector3(), new Vector3());
                }
                else if (LegraZarge == LEGRABOX_Zarge.Zarge_K)
                {
                    fLegaKommi = 51;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 32;
                    LegaBohrPos.Add(fLegaKommi);

                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_K", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_K", "", "", new Vector3(), new Vector3());
                }
                else if (LegraZarge == LEGRABOX_Zarge.Zarge_C)
                {
                    fLegaKommi = 51;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 32;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 96;
                    LegaBohrPos.Add(fLegaKommi);

                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_C", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_C", "", "", new Vector3(), new Vector3());
                }
                else if (LegraZarge == LEGRABOX_Zarge.Zarge_F)
                {
                    fLegaKommi = 51;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 32;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 64;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 32;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 32;
                    LegaBohrPos.Add(fLegaKommi);
                    fLegaKommi = fLegaKommi + 32;
                    LegaBohrPos.Add(fLegaKommi);

                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_M", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_M", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_M", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_M", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_M", "", "", new Vector3(), new Vector3());
                    new Piece(Lege_Boden, "LEGRABOX_FRONTBEF_M", "", "", new Vector3(), new Vector3());
                }

                // This converts the drawer start into front coordinates: X offset in X and Z
                // offset in Y. Each fastening position then gets one buffer 14 mm inside the left
                // inner face and one 14 mm inside the right.
                Vector2 Pos = new Vector2(myLayBox2xy.X - Ladenfront.PositionX, myLayBox2xy.Z - Ladenfront.PositionZ);

                foreach (float cDrillPos in LegaBohrPos)
                {
                    float _Pos = cDrillPos;
                    new BufferPanel(Ladenfront, Pos.Y + _Pos, Pos.X + 14, 14, 10, 1, 0, 0, Side.Mirrored);
                    new BufferPanel(Ladenfront, Pos.Y + _Pos, Pos.X + FreieLadenbreite - 14, 14, 10, 1, 0, 0, Side.Mirrored);

                }
                // Compartments wider than 900 get an extra centred buffer pair on the front
                // (Height / 2 − 16 with spacing 32) and a front stabiliser piece.
                if (FreieLadenbreite > 900)
                {


                    new BufferPanel(Ladenfront, Pos.Y + 23, Ladenfront.Height / 2 - 16, 12, 10, 2, 32, 90, Side.Mirrored);
                    new Piece(Ladenfront, "LEGRABOX_FROBOSTABI", "", "", new Vector3(), new Vector3());
                }
                // The article name joins the nominal length, class letter, colour code and guide
                // code. The float length prints without decimals, so K at 450 in the first colour
                // with the first guide type ends in "450K_WEISS_BM".
                new Piece(Ladenfront, "LEGRABOX_" + LegraNennLänge + Sltext + "_" + fCodText2 + "_" + fCodText1, "", "", new Vector3(), new Vector3());
                // The stabiliser part is chosen by nominal length (up to 400 or longer) and gets
                // the nominal length + 15, for example 465. The rod on the front is the width −
                // 295. Both are only added for widths 362–1362; otherwise a PartInfo explains the
                // range.
                if (nBaseLegraboxLade.SideStabilization == DrawerCatalog.SeitenStabilisierung.Ja)
                {
                    if ((FreieLadenbreite >= 362) && (FreieLadenbreite <= 1362))
                    {
                        if (LegraNennLänge <= 400)
                        {
                            new Piece(Lege_Boden, "LEGRABOX_SEITENSTABIL_270-400", "",
                              new Vector3(), new Vector3(), LegraNennLänge + 15,
                              null, 0, 0, 0, 0);
                        }
                        else
                        {
                            new Piece(Lege_Boden, "LEGRABOX_SEITENSTABIL_450-650", "",
                              new Vector3(), new Vector3(), LegraNennLänge + 15,
                              null, 0, 0, 0, 0);
                        }

                        new Piece(Ladenfront, "LEGRABOX_SeitenStabilStange", "",
                          new Vector3(), new Vector3(), FreieLadenbreite - 295, null,
                          0, 0, 0, 0);
                    }
                    else
                    {
                        _Korpus.Segments.Add(new PartInfo("Seitenstabilisierung nicht möglich", "Seitenstabilisierung ist nur für eine Fachbreite von 362-1362 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));

                    }
                }

                // The sync set gets the width − 229 as its length, for example 352 for 581, within
                // the same 362–1362 range.
                if (nBaseLegraboxLade.GuideType == DrawerCatalog.FührungsTyp.TIPON_mitSync)
                {

                    if ((FreieLadenbreite >= 362) && (FreieLadenbreite <= 1362))
                    {
                        new Piece(Lege_Boden, "LEGRABOX_TIPON_SYNCSET", "",
                          new Vector3(), new Vector3(), FreieLadenbreite - 229, null,
                          0, 0, 0, 0);


                    }
                    else
                    {
                        _Korpus.Segments.Add(new PartInfo("TIP-ON Synchronisierung nicht möglich", "Die TIP-ON Synchronisierung ist nur bei einer Fachbreite von 362-1362 mm möglich", new Vector3(Anschlussboden.PositionX, Anschlussboden.PositionY + seite1pos.Y, Anschlussboden.PositionZ + seite1pos.X), FreieSchubladenHÖhe, FreieLadenbreite, FreieSchubladenTiefe, _Korpus.Description));
                    }
                }

                float Bodenhöhe = LegraNennLänge - 10;
                float TDmin = 10;

                // The bottom's side profile is a closed rectangle 12.8 wide, from 10 below the
                // bottom up to 16 + LengShift. For K that is 117, which is the 16 mm bottom plus
                // the rear height. It is extruded over the side length and turned −90 degrees
                // about X, once at X 3 and once at bottom width + 9.8.
                Vector2[] laBSRL = new Vector2[] { new Vector2(0, -10),
                    new Vector2(12.8f, -10), new Vector2(12.8f, 16 + LengShift),
                    new Vector2(0, 16 + LengShift), new Vector2(0, -10) };

                new Piece(Lege_Boden, "", Speicher__16_RwUndSk.Text,
                    new Vector3(3, 0, 0),
                    new Vector3(-90, 0, 0),
                    Bodenhöhe, laBSRL, 0, 0, 0, 0);

                new Piece(Lege_Boden, "", Speicher__16_RwUndSk.Text,
                    new Vector3(iMinLadeBreite + 12.8f - 3, 0, 0),
                    new Vector3(-90, 0, 0), Bodenhöhe, laBSRL, 0, 0, 0, 0);

                // These two closed frame profiles mirror each other: every X of the first is
                // negated in the second, and the point order is reversed so it still runs the same
                // way. They are placed 17.5 mm outside each bottom edge and BodenPos below it,
                // over the full nominal length.
                Vector2[] laBSRR = new Vector2[]{new Vector2(0, 0),
                    new Vector2(55.5f, 0),new Vector2(55.5f, 31.4f),
                    new Vector2(14, 31.4f),new Vector2(14, 5),
                    new Vector2(2, 5), new Vector2(2, 50),
                    new Vector2(0, 50),new Vector2(0, 0)};


                Vector2[] fLa1BSRR = new Vector2[]{new Vector2(0, 0 ),
                    new Vector2(0, 50),
                    new Vector2(-2, 50),
                    new Vector2(-2, 5 ),new Vector2(-14, 5 ),
                    new Vector2(-14, 31.4f ),new Vector2(-55.5f, 31.4f),
                    new Vector2(-55.5f, 0) , new Vector2(0, 0)};


                new Piece(Lege_Boden, "", "silber",
                    new Vector3(-17.5f, 0, -BodenPos),
                    new Vector3(-90, 0, 0), LegraNennLänge, fLa1BSRR, 0, 0, 0, 0);

                new Piece(Lege_Boden, "", "silber", new Vector3(iMinLadeBreite + 17.5f, 0, -BodenPos),
                    new Vector3(-90, 0, 0), LegraNennLänge, laBSRR, 0, 0, 0, 0);



                // The outline lines repeat the profile rectangle for the 2D views. The front view
                // spans x 3 to −9.8 and heights −10 to 16 + LengShift, the top view spans 0 to the
                // side length, and the side view spans the length against the same heights. The
                // second set mirrors them at the bottom width − 3.
                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, 3, 16, 3, 16 + LengShift));
                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, 3, 16 + LengShift, -9.8f, 16 + LengShift));
                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, -9.8f, 16 + LengShift, -9.8f, -TDmin));
                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, -9.8f, -TDmin, 3, -TDmin));
                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, 3, -TDmin, 3, 0));

                Lege_Boden.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(-9.8f, 16 + LengShift));
                Lege_Boden.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(3, 16 + LengShift));
                Lege_Boden.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(3, 16));

                Lege_Boden.annotations.TopLines.Add(new DrawingPanel.Linie(Lege_Boden, 3, 0, 3, Bodenhöhe));
                Lege_Boden.annotations.TopLines.Add(new DrawingPanel.Linie(Lege_Boden, 3, Bodenhöhe, -9.8f, Bodenhöhe));
                Lege_Boden.annotations.TopLines.Add(new DrawingPanel.Linie(Lege_Boden, -9.8f, Bodenhöhe, -9.8f, 0));
                Lege_Boden.annotations.TopLines.Add(new DrawingPanel.Linie(Lege_Boden, -9.8f, 0, 3, 0));

                Lege_Boden.annotations.SideLines.Add(new DrawingPanel.Linie(Lege_Boden, Bodenhöhe, -TDmin, Bodenhöhe, 16 + LengShift));
                Lege_Boden.annotations.SideLines.Add(new DrawingPanel.Linie(Lege_Boden, Bodenhöhe, 16 + LengShift, 0, 16 + LengShift));
                Lege_Boden.annotations.SideLines.Add(new DrawingPanel.Linie(Lege_Boden, 0, 16 + LengShift, 0, -TDmin));
                Lege_Boden.annotations.SideLines.Add(new DrawingPanel.Linie(Lege_Boden, 0, -TDmin, Bodenhöhe, -TDmin));

                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3, 16,
                    iMinLadeBreite - 3, 16 + LengShift));
                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3,
                    16 + LengShift, iMinLadeBreite - 3 + 12.8f, 16 + LengShift));

                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3 + 12.8f, 16 + LengShift,
                    iMinLadeBreite - 3 + 12.8f, -TDmin));
                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3 + 12.8f, -TDmin,
                    iMinLadeBreite - 3, -TDmin));
                Lege_Boden.annotations.FrontLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3,
                    -TDmin, iMinLadeBreite - 3, 0));

                Lege_Boden.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(iMinLadeBreite - 3 + 12.8f, 16 + LengShift));
                Lege_Boden.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(iMinLadeBreite - 3, 16 + LengShift));
                Lege_Boden.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(iMinLadeBreite - 3, 16));

                Lege_Boden.annotations.TopLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3, 0,
                    iMinLadeBreite - 3, Bodenhöhe));
                Lege_Boden.annotations.TopLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3, Bodenhöhe,
                    iMinLadeBreite - 3 + 12.8f, Bodenhöhe));

                Lege_Boden.annotations.TopLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3 + 12.8f, Bodenhöhe,
                    iMinLadeBreite - 3 + 12.8f, 0));
                Lege_Boden.annotations.TopLines.Add(new DrawingPanel.Linie(Lege_Boden, iMinLadeBreite - 3 + 12.8f, 0,
                    iMinLadeBreite - 3, 0));

                // Reaching this return means the bottom, rear wall, profiles and all hardware are
                // in place. Warnings about sync or stabilisation range do not make this branch
                // return false.
                return true;
            }

            // This message is reached when ItemKind matches none of the four kinds. It is also
            // reached when a MassivholzLade has a LadderType other than the two handled ones. By
            // then the collision boxes, and in that case the drawer piece, have already been
            // added.
            MessageBox.Show("Fehler in Modul Einfügen.Schubkasten\n kann SchubkastenTyp nicht zuordnen");
            return false;

        }
    }
}
