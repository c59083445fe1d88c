/*
 * Builds the inside of one divider zone of a cabinet. From the six surrounding panels it derives
 * the inner box, then works out the shelf-carrier hole positions on the left and right walls. It
 * then fills a list of divider heights for up to three divider sets, which can be shelves or
 * hanging rails, and creates the panels, hardware pieces, drill rows and drawing annotations for
 * each entry. The single method runs in fixed phases: geometry, carrier spacing, hole rows, one of
 * three spacing modes filling teilerListe, and a creation loop over that list. The per-set arrays
 * PlaSetFachteiler, PlaMatFachteiler and KanteFachteiler are shared state that the spacing phases
 * and the creation loop both write and read. Any exception in these phases is caught and shown as
 * an error segment on the left wall's board instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using graficInterface;

namespace Core
{
    internal static partial class CabinetZones
    {
        private partial class Fachteiler : IArtikelZone
        {
            /// <summary>
            /// Heights stored in the divider list are offsets above the inner floor (nullPunkt.Z),
            /// and Y runs from the inner front towards the back. BtOben may hold one or two panels,
            /// and only its first panel limits the height.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                // The whole build runs inside one try. A missing top panel, a configuration string
                // that is not a number or a failing catalog call therefore ends in the error
                // segment built by the catch.
                try
                {
                    // c is the upper limit of the zone. With one or two top panels it is the first
                    // one. With any other count it stays null, and the height line below throws
                    // into the catch.
                    Panel3 c = null;
                    if (BtOben.Length == 1)
                        c = BtOben[0];
                    if (BtOben.Length == 2)
                    {
                        c = BtOben[0];
                        Panel3 btZweiBodenNeben = BtOben[1];
                    }


                    // d is the owner passed to Panel3.GetOrCreate for every shelf and virtual rail
                    // panel created in the loop at the end.
                    IPlacementItem d = BtLinks.Board;

                    // Inner origin: left wall X, the back face of the front panel and the top face
                    // of the floor. Example: a front panel at Y 0 with thickness 19 gives Y 19,
                    // and a floor at Z 100 with thickness 19 gives Z 119.
                    Vector3 nullPunkt = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
                    // Width runs from the left wall's X to the right wall's X minus its thickness.
                    // Example: left at 0 and right at 819 with thickness 19 give 800.
                    float width = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    // Example: back panel at Y 384 and front at Y 0 with thickness 19 give an
                    // inner depth of 365.
                    float depth = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;
                    // Example: top panel at Z 1119 and floor at Z 100 with thickness 19 give an
                    // inner height of 1000.
                    float height = c.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    // PointKlein packs the inner size for the two hole-row placements.
                    Vector3 PointKlein = new Vector3(width, depth, height);

                    // Each flag is false only when its set is a shelf without a rail underneath.
                    // Rails, other types and shelves that carry a rail all give true. The flags
                    // decide which dividers get three spacing units in the fixed-count mode and
                    // which counts go into AnzFaecher.
                    bool TeilerTypEB0IsEB = !(aw_PD_TeilerTyp[0].CurrentValue == item_TeilerTyp_Einlegeboden && aw_PD_StangeUnterBoden[0].CurrentValue == item_EbOhneKleiderStange);
                    bool TeilerTypEB1IsEB = !(aw_PD_TeilerTyp[1].CurrentValue == item_TeilerTyp_Einlegeboden && aw_PD_StangeUnterBoden[1].CurrentValue == item_EbOhneKleiderStange);
                    bool TeilerTypEB2IsEB = !(aw_PD_TeilerTyp[2].CurrentValue == item_TeilerTyp_Einlegeboden && aw_PD_StangeUnterBoden[2].CurrentValue == item_EbOhneKleiderStange);
                    //Fachteiler Bereich
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        // When this zone's group is the selected node, the configurator view is
                        // aimed at the inner origin. The three View* values then receive the inner
                        // width, depth and height.
                        ArticleConfigurator.ViewTarget = nullPunkt;
                        ArticleConfigurator.ViewAngleX = width;
                        ArticleConfigurator.ViewAngleY = depth;
                        ArticleConfigurator.ViewAngleZ = height;
                    }
                    //Bodenträger
                    bool createBodenträger = true;
                    // The else-if chain stops at the first set that is a shelf, so the counter
                    // only ends up as 0 or 1 and acts as a yes/no for the carrier hole rows. Sets
                    // 1 and 2 count only when their own further-divider option is JA.
                    int AnzahlEinlegeboeden = 0;
                    if (aw_PD_TeilerTyp[0].CurrentValue == item_TeilerTyp_Einlegeboden)
                        AnzahlEinlegeboeden++;
                    else if (aw_PD_WeitereFachTeiler2.CurrentValue == item_JA && aw_PD_TeilerTyp[1].CurrentValue == item_TeilerTyp_Einlegeboden)
                        AnzahlEinlegeboeden++;
                    else if (aw_PD_WeitereFachTeiler3.CurrentValue == item_JA && aw_PD_TeilerTyp[2].CurrentValue == item_TeilerTyp_Einlegeboden)
                        AnzahlEinlegeboeden++;
                    if (AnzahlEinlegeboeden == 0)
                        createBodenträger = false;
                    //Falls kein Fachteiler unter dem Boden ist, dann kein Träger

                    float YPos1 = nullPunkt.Y + aw_NB_RücksprungVorne.Value;
                    // YPos1 is the front of the shelf span (the inner front plus the front recess)
                    // and YPos3 is the inner back. Their difference, TraegerHöhe, is the depth
                    // given to every shelf panel.
                    float YPos3 = nullPunkt.Y + depth;
                    float TraegerHöhe = YPos3 - YPos1;

                    // Front and rear Y of each side wall, where PositionY + Height is the wall's
                    // rear edge. Without a wall the full inner span is used.
                    float LinksVorneTeiler = BtLinks != null ? BtLinks.PositionY : nullPunkt.Y;
                    float LinksHintenTeiler = (BtLinks != null ? BtLinks.PositionY + BtLinks.Height : nullPunkt.Y + depth);
                    float RechtsVorneTeiler = BtRechts != null ? BtRechts.PositionY : nullPunkt.Y;
                    float RechtsHintenTeiler = (BtRechts != null ? BtRechts.PositionY + BtRechts.Height : nullPunkt.Y + depth);
                    // An offset is positive when a wall starts behind YPos1 or ends before YPos3.
                    // Only positive offsets shorten the carrier span below.
                    float LinksHintenOffset = YPos3 - LinksHintenTeiler;
                    float RechtsHintenOffset = YPos3 - RechtsHintenTeiler;
                    float LinksVorneOffset = LinksVorneTeiler - YPos1;
                    float RechtsVorneOffset = RechtsVorneTeiler - YPos1;
                    // Example: nullPunkt.Y 19, recess 20 and depth 365 give YPos1 39, YPos3 384
                    // and a span of 345. A left wall from Y 49 to 369 gives a front offset of 10
                    // and a rear offset of 15, so the span shrinks to 320 and runs from 49 to 369.
                    float TraegerLaenge = TraegerHöhe;//z.B. 345
                    float TraeVorneLinksNull = YPos1;
                    float TraeHintenRechtsNull = YPos3;
                    //Träger Links Absteigend
                    if (LinksVorneOffset > 0)
                    {
                        TraegerLaenge -= Math.Abs(LinksVorneOffset);//-10
                        TraeVorneLinksNull = LinksVorneTeiler;
                    }
                    if (LinksHintenOffset > 0)
                    {
                        TraegerLaenge -= Math.Abs(LinksHintenOffset);//-15
                        TraeHintenRechtsNull = LinksHintenTeiler;
                    }
                    // These are the margins of the front and rear carrier holes from the span
                    // ends. They are 45 above 200, 25 above 100 up to 200, and 15 at 100 or less.
                    // The 320 example keeps 45.
                    float ALV = 45;//smalAbstandTraeger
                    float AHV = 45;//abstandTraeger - Länge
                    if (TraegerLaenge <= 200 && TraegerLaenge > 100)//so groß wie der Träger bleibt (auf den Winkeln)
                    {
                        ALV = 25;
                        AHV = 25;
                    }
                    if (TraegerLaenge <= 100)//Träger zu kurz um Standart Abstände einzuhalten
                    {
                        ALV = 15;
                        AHV = 15;
                    }
                    float absTraeVorn = ALV;
                    // If the front hole would come less than 10 behind YPos1, it is measured from
                    // YPos1 instead of from the wall's front edge. Example: wall front at 0, YPos1
                    // 39 and ALV 25 give 0 + 25 - 39 = -14, so absTraeVorn becomes 39 + 25 - 0 =
                    // 64.
                    if (LinksVorneTeiler + ALV - YPos1 < 10)
                    {
                        absTraeVorn = YPos1 + ALV - LinksVorneTeiler;
                    }

                    // The rear hole position is measured from the wall's front edge: the rear
                    // limit minus AHV minus the wall front. In the example this is 369 - 45 - 49 =
                    // 275.
                    float absUntraeVorn = TraeHintenRechtsNull - AHV - LinksVorneTeiler;
                    // absTraeHint and absUntraeHint are the hole distances from the front and rear
                    // ends of the span, and the second always reduces algebraically to AHV.
                    // Example: 49 + 45 - 49 = 45 and 369 - 275 - 49 = 45.
                    float absTraeHint = LinksVorneTeiler + absTraeVorn - TraeVorneLinksNull;
                    float absUntraeHint = TraeHintenRechtsNull - absUntraeVorn - LinksVorneTeiler;
                    // In the example Tragetext reads "45mm:1:45mm". It is passed to
                    // PartConnector.Connect for the left side of every shelf.
                    string Tragetext = absTraeHint + "mm:" + "1:" + absUntraeHint + "mm";

                    //Träger rechts absteigend
                    float TraegerLaengeRechts = TraegerHöhe;//z.B. 345
                    float TraeVorneRechtsNull = YPos1;
                    float TraeHintenLinksNull = YPos3;
                    if (RechtsVorneOffset > 0)
                    {
                        TraegerLaengeRechts -= Math.Abs(RechtsVorneOffset);//-10
                        TraeVorneRechtsNull = RechtsVorneTeiler;
                    }
                    if (RechtsHintenOffset > 0)
                    {
                        TraegerLaengeRechts -= Math.Abs(RechtsHintenOffset);//-15
                        TraeHintenLinksNull = RechtsHintenTeiler;
                    }
                    //each of this values means the start of the end of each träger relative to 0 on bodentraeger level
                    float ALVR = 45;//smalAbstandTraeger
                    float AHVR = 45;//abstandTraeger - Länge
                    if (TraegerLaengeRechts <= 200 && TraegerLaengeRechts > 100)//so groß wie der Träger bleibt (auf den Winkeln)
                    {
                        ALVR = 25;
                        AHVR = 25;
                    }
                    if (TraegerLaengeRechts <= 100)//Träger zu kurz um Standart Abstände einzuhalten
                    {
                        ALVR = 15;
                        AHVR = 15;
                    }
                    float absTraeVornR = ALVR;
                    if (RechtsVorneTeiler + ALVR - YPos1 < 10)
                    {
                        absTraeVornR = YPos1 + ALVR - RechtsVorneTeiler;
                    }

                    float absUntraeVornR = TraeHintenLinksNull - AHVR - RechtsVorneTeiler;
                    float absTraeHintR = RechtsVorneTeiler + absTraeVornR - TraeVorneRechtsNull;
                    float absUntraeHintR = TraeHintenLinksNull - absUntraeVornR - RechtsVorneTeiler;
                    string TragetextR = absTraeHintR + "mm:" + "1:" + absUntraeHintR + "mm";

                    // This is the start of the 32 grid above the inner floor: 82 minus the floor
                    // height's remainder modulo 32. Example: nullPunkt.Z 119 gives 119 % 32 = 23
                    // and a start of 59.
                    float RasterunterstützungTragerAbstand = 82 - nullPunkt.Z % 32; //Abstand von nullPunkt.Z in das Raster
                    // This counts the grid positions between the start and the same margin below
                    // the top, plus one. The count is kept as a float. Example: height 1000 and
                    // start 59 give (1000 - 118) / 32 + 1 = 28.5625. Values below 1 are raised to
                    // 1.
                    float Trageranzahl = (height - 2 * RasterunterstützungTragerAbstand) / 32 + 1;
                    if (Trageranzahl < 1)
                        Trageranzahl = 1;
                    // Continuous hole rows are inserted only when the option is on and at least
                    // one set is a shelf. Their start height is converted into each wall's own Z
                    // as inner floor minus wall Z plus the grid start. The left row uses Standard
                    // side and Fixing.Left, the right row the Alternate side and Fixing.Right,
                    // both with pitch 32.
                    if (LochreiheGehtDurch)
                    {
                        //wenn Lochreihe angezeigt werden soll und Einlegeböden vorhanden sind
                        if (createBodenträger)
                        {
                            PanelPlacement linksSpez = new PanelPlacement(BtLinks, Side.Standard, Fixing.Left, nullPunkt, PointKlein, nullPunkt.Z - BtLinks.PositionZ + RasterunterstützungTragerAbstand, TraeVorneLinksNull, TraeHintenRechtsNull, absTraeHint, absUntraeHint, Trageranzahl, 32);
                            BufferCatalog.InsertHoleRow(linksSpez);
                            PanelPlacement rechtsSpez = new PanelPlacement(BtRechts, Side.Alternate, Fixing.Right, nullPunkt, PointKlein, nullPunkt.Z - BtRechts.PositionZ + RasterunterstützungTragerAbstand, TraeVorneRechtsNull, TraeHintenLinksNull, absTraeHintR, absUntraeHintR, Trageranzahl, 32);
                            BufferCatalog.InsertHoleRow(rechtsSpez);
                        }
                    }

                    //wende auf die verschiedenen FachteilerTypen die jeweilige Behandlung

                    List<int> FachAnzahl = new List<int>() { 0, 0, 0 };
                    // teilerListe holds one entry per divider: Key is the set index 0..2 and Value
                    // is the height above the inner floor. FachAnzahl counts entries per set, and
                    // the code reads it later for AnzFaecher and for AnzahlEB.
                    List<KeyValuePair<int, float>> teilerListe = new List<KeyValuePair<int, float>>();

                    // Division mode, set 0 only. The formatter items are clear gaps counted from
                    // the floor upward, and each divider sits on top of the previous one.
                    if (aw_PD_AnzahlTeiler[0].CurrentValue == item_AnzahlTeiler_DurchTeilung)
                    {
                        // The carrier type shifts the drilling relative to the divider height:
                        // Duplo 2.5, Sekura6 8, VB35 -9.5 and any other type 0.
                        float Offset = 0;
                        if (aw_PD_Bodenträger[0].CurrentValue == "Duplo")
                        {
                            Offset = 2.5f;
                        }
                        if (aw_PD_Bodenträger[0].CurrentValue == "Sekura6")
                        {
                            Offset = 8;
                        }
                        if (aw_PD_Bodenträger[0].CurrentValue == "VB35")
                        {
                            Offset = -9.5f;
                        }

                        // spezOffset is the height a divider occupies: the board Width for
                        // shelves, 30 for a rail and 0 for other types. Shelves use the Summary
                        // board for the 30 thickness and Sidebar otherwise. Loading the board here
                        // also fills the shared per-set material arrays.
                        float spezOffset = 0;
                        if (aw_PD_TeilerTyp[0].CurrentValue == item_TeilerTyp_Einlegeboden)
                        {
                            if (aw_PD_BodenDicke[0].CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_30er)
                            {
                                PlaSetFachteiler[0] = BoardCatalog.GetBoard(aw_PD_Material_30er[0].CurrentValue);
                                PlaMatFachteiler[0] = PlaSetFachteiler[0].Summary;
                                KanteFachteiler[0] = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_30er[0].CurrentValue, PlaMatFachteiler[0]);
                            }
                            else
                            {
                                PlaSetFachteiler[0] = BoardCatalog.GetBoard(aw_PD_Material_19er[0].CurrentValue);
                                PlaMatFachteiler[0] = PlaSetFachteiler[0].Sidebar;
                                KanteFachteiler[0] = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_19er[0].CurrentValue, PlaMatFachteiler[0]);
                            }
                            spezOffset = PlaMatFachteiler[0].Width;
                        }
                        if (aw_PD_TeilerTyp[0].CurrentValue == item_TeilerTyp_KleiderStange)
                        {
                            spezOffset = 30;
                        }
                        float sum = 0;
                        // Hole count and pitch are parsed from configuration strings. With more
                        // than one hole, the start moves down by half the pattern using integer
                        // division: 3 holes at pitch 32 move it by 32, while 2 holes move it by 0.
                        int Bohrungen = Convert.ToInt32(aw_PD_AnzBohrungen.CurrentValue);
                        int Raster = Convert.ToInt32(aw_PD_RasterBohrungen.CurrentValue);
                        float bohrStart = -Offset;
                        if (Bohrungen > 1)
                            bohrStart -= (Bohrungen - 1) / 2 * Raster;
                        // Example: gaps 300 and 300, shelves 19 thick and Duplo carriers. The
                        // dividers go to 300 and 619, and drilling starts at 297.5 and 616.5.
                        if (aw_LB_LtFachteiler.Formatter != null)
                        {
                            for (int i = 0; i < aw_LB_LtFachteiler.Formatter.Count; i++)//each Fachteiler Element
                            {
                                sum += aw_LB_LtFachteiler.Formatter.Items[i];
                                bohrStart += aw_LB_LtFachteiler.Formatter.Items[i];
                                teilerListe.Add(new KeyValuePair<int, float>(0, sum));
                                sum += spezOffset;
                                // Each gap adds one divider to set 0. The four drill rows that
                                // follow place front and rear carrier holes on the left wall's
                                // Standard side and on the right wall's Alternate side, with the
                                // heights converted into each wall's Z.
                                FachAnzahl[0]++;

                                //Bohrungen
                                new BufferPanel(BtLinks, nullPunkt.Z - BtLinks.PositionZ + bohrStart, absTraeVorn,
                                    10, 5, Bohrungen, Raster, 0, Side.Standard);
                                new BufferPanel(BtLinks, nullPunkt.Z - BtLinks.PositionZ + bohrStart, absUntraeVorn,
                                    10, 5, Bohrungen, Raster, 0, Side.Standard);

                                new BufferPanel(BtRechts, nullPunkt.Z - BtRechts.PositionZ + bohrStart, absTraeVornR,
                                    10, 5, Bohrungen, Raster, 0, Side.Alternate);
                                new BufferPanel(BtRechts, nullPunkt.Z - BtRechts.PositionZ + bohrStart, absUntraeVornR,
                                    10, 5, Bohrungen, Raster, 0, Side.Alternate);

                                // Advancing the drill start by the divider thickness keeps it in
                                // step with sum for the next gap.
                                bohrStart += spezOffset;
                            }
                        }
                    }
                    // Compartment-height mode, set 0 only. It walks the 32 grid upward from its
                    // start and places a divider wherever the clear space below reaches the
                    // minimum compartment height. The space above must also still fit the divider
                    // plus the minimum rest.
                    if (aw_PD_AnzahlTeiler[0].CurrentValue == item_AnzahlTeiler_NachFachhöhe)
                    {
                        float Offset = 0;
                        if (aw_PD_Bodenträger[0].CurrentValue == "Duplo")
                        {
                            Offset = 2.5f;
                        }
                        if (aw_PD_Bodenträger[0].CurrentValue == "Sekura6")
                        {
                            Offset = 8;
                        }
                        if (aw_PD_Bodenträger[0].CurrentValue == "VB35")
                        {
                            Offset = -9.5f;
                        }

                        float spezOffset = 0;
                        if (aw_PD_TeilerTyp[0].CurrentValue == item_TeilerTyp_Einlegeboden)
                        {
                            if (aw_PD_BodenDicke[0].CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_30er)
                            {
                                PlaSetFachteiler[0] = BoardCatalog.GetBoard(aw_PD_Material_30er[0].CurrentValue);
                                PlaMatFachteiler[0] = PlaSetFachteiler[0].Summary;
                                KanteFachteiler[0] = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_30er[0].CurrentValue, PlaMatFachteiler[0]);
                            }
                            else
                            {
                                PlaSetFachteiler[0] = BoardCatalog.GetBoard(aw_PD_Material_19er[0].CurrentValue);
                                PlaMatFachteiler[0] = PlaSetFachteiler[0].Sidebar;
                                KanteFachteiler[0] = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_19er[0].CurrentValue, PlaMatFachteiler[0]);
                            }
                            spezOffset = PlaMatFachteiler[0].Width;
                        }
                        if (aw_PD_TeilerTyp[0].CurrentValue == item_TeilerTyp_KleiderStange)
                        {
                            spezOffset = 30;
                        }

                        float minHoeheTeiler = aw_NB_MinHöheTeiler.Value;
                        float minHoeheRest = aw_NB_MinHöheRest.Value;


                        // anfangsAbstand is the clear height below the candidate position and
                        // restAbstand is the space above it. patchCount is the float grid count,
                        // so the loop runs ceil(Trageranzahl) times, for example 29 times for
                        // 28.5625.
                        float anfangsAbstand = RasterunterstützungTragerAbstand + Offset;
                        float restAbstand = height - anfangsAbstand;
                        float patchCount = Trageranzahl;
                        float sum = anfangsAbstand;

                        if (aw_PD_TeilerTyp[0].CurrentValue != item_TeilerTyp_KleiderStange)
                        {

                            while (patchCount > 0)
                            {
                                // Example: start 59, Duplo, thickness 19 and minimum 250.
                                // Candidates 61.5 to 221.5 fail, and 253.5 passes with 253.5 of
                                // clear height. After placing, sum jumps two grid steps and
                                // anfangsAbstand becomes 13, then 45 at the next candidate 317.5.
                                // That 45 is measured from the shelf top at 272.5.
                                if (anfangsAbstand >= minHoeheTeiler && restAbstand >= (spezOffset + minHoeheRest))
                                {
                                    teilerListe.Add(new KeyValuePair<int, float>(0, sum));
                                    sum += spezOffset;
                                    float Absatz = sum;
                                    sum += 32 - spezOffset;
                                    anfangsAbstand = sum - Absatz;
                                    FachAnzahl[0]++;
                                }
                                sum += 32;

                                anfangsAbstand += 32;
                                restAbstand = height - sum;
                                patchCount--;
                            }
                        }
                        else//die Kleiderstange
                        {
                            // Rails ignore the grid. Each one takes the minimum height plus 30,
                            // and the count drops by one if the leftover is below the minimum
                            // rest. The first rail sits at the minimum plus 15. Example: height
                            // 1000, minimum 300 and rest 100 give 1000 / 330 = 3 with 10 left
                            // over, which is less than 100, so 2 rails are placed at 315 and 645.
                            int Anzahl = (int)(height / (minHoeheTeiler + 30));
                            if (minHoeheRest > height - Anzahl * (minHoeheTeiler + 30))
                                Anzahl--;
                            FachAnzahl[0] = Anzahl;
                            sum = minHoeheTeiler + 15;
                            for (int i = 0; i < Anzahl; i++)
                            {
                                teilerListe.Add(new KeyValuePair<int, float>(0, sum));
                                sum += 30 + minHoeheTeiler;
                            }
                        }
                    }

                    // AnzFaecher counts the dividers that get triple spacing in the fixed-count
                    // mode. A set-0 value of at most two characters is parsed as the count.
                    // Anything longer takes the count that the spacing modes stored in
                    // FachAnzahl[0]. Set 1 adds its count only when flagged and enabled. Set 2
                    // additionally needs set 1 enabled.
                    int AnzFaecher = 0;
                    if (aw_PD_AnzahlTeiler[0].CurrentValue.Length <= 2)
                        AnzFaecher = TeilerTypEB0IsEB ? Convert.ToInt32(aw_PD_AnzahlTeiler[0].CurrentValue) : 0;
                    else
                        AnzFaecher = FachAnzahl[0];
                    AnzFaecher += TeilerTypEB1IsEB && aw_PD_WeitereFachTeiler2.CurrentValue == item_JA ? Convert.ToInt32(aw_PD_AnzahlTeiler[1].CurrentValue) : 0;
                    AnzFaecher += TeilerTypEB2IsEB && aw_PD_WeitereFachTeiler2.CurrentValue == item_JA && aw_PD_WeitereFachTeiler3.CurrentValue == item_JA ? Convert.ToInt32(aw_PD_AnzahlTeiler[2].CurrentValue) : 0;

                    // Fixed-count mode. The dividers of every set found in WerteListe are first
                    // packed onto the grid from its start, with set 2 lowest and set 0 on top. The
                    // leftover height is then spread between them in whole grid steps.
                    if ((aw_PD_AnzahlTeiler[0].CurrentValue != item_AnzahlTeiler_NachFachhöhe) && (aw_PD_AnzahlTeiler[0].CurrentValue != item_AnzahlTeiler_DurchTeilung))
                    {
                        float Abstand = RasterunterstützungTragerAbstand;
                        int gesamt = 0;

                        //maximal 3 Endsituation
                        for (int i = 2; i >= 0; i--)
                        {
                            if (WerteListe.Contains(aw_PD_TeilerTyp[i]))
                            {
                                float Offset = 0;
                                if (aw_PD_Bodenträger[i].CurrentValue == "Duplo")
                                {
                                    Offset = 2.5f;
                                }
                                if (aw_PD_Bodenträger[i].CurrentValue == "Sekura6")
                                {
                                    Offset = 8;
                                }
                                if (aw_PD_Bodenträger[i].CurrentValue == "VB35")
                                {
                                    Offset = -9.5f;
                                }
                                // Rails carry no carrier offset, even when a carrier type is
                                // selected for their set.
                                if (aw_PD_TeilerTyp[i].CurrentValue == item_TeilerTyp_KleiderStange)
                                {
                                    Offset = 0;
                                }

                                float spezOffset = 0;
                                if (aw_PD_TeilerTyp[i].CurrentValue == item_TeilerTyp_Einlegeboden)
                                {
                                    if (aw_PD_BodenDicke[i].CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_30er)
                                    {
                                        PlaSetFachteiler[i] = BoardCatalog.GetBoard(aw_PD_Material_30er[i].CurrentValue);
                                        PlaMatFachteiler[i] = PlaSetFachteiler[i].Summary;
                                        KanteFachteiler[i] = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_30er[i].CurrentValue, PlaMatFachteiler[i]);
                                    }
                                    else
                                    {
                                        PlaSetFachteiler[i] = BoardCatalog.GetBoard(aw_PD_Material_19er[i].CurrentValue);
                                        PlaMatFachteiler[i] = PlaSetFachteiler[i].Sidebar;
                                        KanteFachteiler[i] = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_19er[i].CurrentValue, PlaMatFachteiler[i]);
                                    }
                                    spezOffset = PlaMatFachteiler[i].Width;
                                }
                                if (aw_PD_TeilerTyp[i].CurrentValue == item_TeilerTyp_KleiderStange)
                                {
                                    spezOffset = 30;
                                }


                                // Each divider advances one grid step, or two if offset plus
                                // thickness exceeds 32. The offset is added before the set and
                                // removed after it, so it never accumulates across sets.
                                int Anzahl = Convert.ToInt32(aw_PD_AnzahlTeiler[i].CurrentValue);
                                gesamt += Anzahl;
                                Abstand += Offset;
                                while (Anzahl > 0)
                                {
                                    teilerListe.Add(new KeyValuePair<int, float>(i, Abstand));
                                    if (Offset + spezOffset <= 32)
                                        Abstand += 32;
                                    else
                                        Abstand += 64;
                                    Anzahl--;
                                }
                                Abstand -= Offset;
                            }
                        }
                        // The int cast applies to the height difference before the division, so
                        // this counts the whole 32 steps left above the packed dividers. The
                        // divisor gives one unit per divider, two extra per flagged divider and
                        // one for the top. With no dividers it is still at least 1.
                        int Abstand2 = (int)(height - Abstand) / 32;

                        Abstand2 /= gesamt + 1 + 2 * AnzFaecher;
                        Abstand2 *= 32;

                        // Example: two set-0 shelves without rails, Duplo, 19 thick, height 1000
                        // and start 59. Packing gives 61.5 and 93.5 and ends Abstand at 123. Then
                        // (1000 - 123) / 32 = 27 steps, divided by 3 gives 9 steps, or 288. The
                        // shelves move to 349.5 and 669.5.
                        int sum = 0;
                        for (int i = 0; i < teilerListe.Count; i++)
                        {
                            sum += Abstand2;
                            // The shift is cumulative. A flagged divider receives three units of
                            // extra space below it instead of one, and every later divider moves
                            // up by that as well.
                            if ((TeilerTypEB0IsEB && teilerListe[i].Key == 0) || (TeilerTypEB1IsEB && teilerListe[i].Key == 1)
                                    || (TeilerTypEB2IsEB && teilerListe[i].Key == 2))
                            {
                                sum += Abstand2 * 2;
                            }
                            teilerListe[i] = new KeyValuePair<int, float>(teilerListe[i].Key, teilerListe[i].Value + sum);
                        }
                    }
                    //erstellen
                    int fachIndex = 0;
                    foreach (KeyValuePair<int, float> offsetFach in teilerListe)
                    {
                        fachIndex++;
                        int tt = offsetFach.Key;
                        // kanteAlle is an edge style with "keine" as both names. It is used for
                        // every unbanded edge and for the virtual rail panel.
                        ItemStyle kanteAlle = new ItemStyle(0, 0, "keine", "keine", true);
                        //must be set here so Panels can be created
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
                        if (aw_PD_TeilerTyp[tt].CurrentValue == item_TeilerTyp_Einlegeboden)
                        {
                            int AnzahlEB = FachAnzahl[tt];
                            List<Panel3> TeilListe = new List<Panel3>();
                            // The edge defaults match the Vorne case, so any other mode value
                            // behaves like front-only banding. VornUndHinten adds the rear edge
                            // and Umlaufend bands all four.
                            ItemStyle kanteVorne = KanteFachteiler[tt];
                            ItemStyle kanteHinten = kanteAlle;
                            ItemStyle kanteRest = kanteAlle;
                            if (aw_PD_BekantungsPositionAlle.CurrentValue == item_BekantungsPos_Vorne)
                            {
                                kanteVorne = KanteFachteiler[tt];
                                kanteHinten = kanteAlle;
                                kanteRest = kanteAlle;
                            }
                            else if (aw_PD_BekantungsPositionAlle.CurrentValue == item_BekantungsPos_VornUndHinten)
                            {
                                kanteVorne = KanteFachteiler[tt];
                                kanteHinten = KanteFachteiler[tt];
                                kanteRest = kanteAlle;
                            }
                            else if (aw_PD_BekantungsPositionAlle.CurrentValue == item_BekantungsPos_Umlaufend)
                            {
                                kanteVorne = KanteFachteiler[tt];
                                kanteHinten = KanteFachteiler[tt];
                                kanteRest = KanteFachteiler[tt];
                            }

                            //Einlegeboden kreieren
                            Panel3 EB = Panel3.GetOrCreate(d, "Einlegeboden", Gruppe + "EB" + fachIndex.ToString(),
                                width - 1, TraegerHöhe, PlaMatFachteiler[tt],
                                false,
                                kanteVorne,
                                kanteHinten,
                                kanteRest, kanteRest,
                                new Vector3(nullPunkt.X + 0.5f, nullPunkt.Y + aw_NB_RücksprungVorne.Value, nullPunkt.Z + offsetFach.Value),
                                Panel3.ZeroOrientation);
                            // The shelf above is 1 narrower than the inner width and starts 0.5 in
                            // from the left, leaving 0.5 on each side. Its depth is the full
                            // carrier span starting at the front recess, and its height is the
                            // inner floor plus the list value.
                            TeilListe.Add(EB);
                            // With VB35 carriers the shelf is widened back to the full inner width
                            // and moved 0.5 left.
                            if (aw_PD_Bodenträger[tt].CurrentValue == "VB35")
                            {
                                EB.Width += 1;
                                EB.PositionX -= 0.5f;
                            }
                            // Both walls connect on Side.Standard, each passing the carrier type
                            // name and its own hole text from above.
                            PartConnector.Connect(BtLinks, EB, Side.Standard, aw_PD_Bodenträger[tt].CurrentValue, Tragetext);
                            PartConnector.Connect(BtRechts, EB, Side.Standard, aw_PD_Bodenträger[tt].CurrentValue, TragetextR);
                            // A rail under the shelf is added only for the second entry of
                            // items_StangeUnterBoden. Its Y depends on which of the first three
                            // position items is chosen. It is half the inner depth minus the
                            // recess, half the shelf depth, or a configured distance. Any other
                            // value leaves it at 0.
                            if (aw_PD_StangeUnterBoden[tt].CurrentValue == items_StangeUnterBoden[1])
                            {
                                float PositionStange = 0;
                                if (aw_PD_PositionDerStange[tt].CurrentValue == items_PositionDerStange[0])
                                    PositionStange = depth / 2 - Convert.ToSingle(aw_NB_RücksprungVorne.Value);
                                if (aw_PD_PositionDerStange[tt].CurrentValue == items_PositionDerStange[1])
                                    PositionStange = EB.Height / 2;
                                if (aw_PD_PositionDerStange[tt].CurrentValue == items_PositionDerStange[2])
                                    PositionStange = aw_NB_AbstandStangeVonVkBoden[tt].Value;

                                //Fachteiler Aufbauten

                                new Piece(EB,
                                    "Schrankrohr", "silber",
                                    new Vector3(6.5f, PositionStange, -46),
                                    new Vector3(),
                                    EB.Width - 13, Piece.Konturen.KleiderStange30x15, 0, 0, 0, 0);
                                // The tube above starts 6.5 in, is 13 shorter than the shelf and
                                // hangs 46 below it. The end brackets sit at x 0 and at the shelf
                                // width, and the right one has 180 in its third rotation
                                // component.
                                new Piece(EB, "SL786DD", "SL786DD",
                                    "silber",
                                    new Vector3(0, PositionStange, 0),
                                    new Vector3(0, 0, 0));
                                new Piece(EB, "SL786DD", "SL786DD",
                                    "silber",
                                    new Vector3(EB.Width, PositionStange, 0),
                                    new Vector3(0, 0, 180));
                                // These are hole rows for the end brackets, with count 2 and
                                // spacing width minus 21, so the holes sit 10.5 from each end.
                                // They go on both the Standard and the Alternate face.
                                new BufferPanel(EB, 10.5f, PositionStange, EB.Thickness / 3 * 2, 6, 2, EB.Width - 21, 0, Side.Standard);
                                new BufferPanel(EB, 10.5f, PositionStange, EB.Thickness / 3 * 2, 6, 2, EB.Width - 21, 0, Side.Alternate);
                                // There is one middle support per full 800 of width, added only
                                // when the width exceeds 800, and the supports are spaced evenly.
                                // The int cast applies to the width first. Example: width 1700
                                // gives 2 supports at 566.7 and 1133.3, each with its own holes on
                                // both faces.
                                int Abstand = 800;
                                int Trägeranzahl = 0;
                                float AbsandTraeger = 0;
                                if (EB.Width > Abstand)
                                {
                                    Trägeranzahl = (int)EB.Width / Abstand;
                                    AbsandTraeger = EB.Width / (Trägeranzahl + 1);
                                }
                                for (int i = 0; i < Trägeranzahl; i++)
                                {
                                    new Piece(EB, "MSL786DD", "MSL786DD",
                                        "silber", new Vector3((i + 1) * AbsandTraeger, PositionStange, 0),
                                        new Vector3(0, 0, 0));
                                    new BufferPanel(EB, (i + 1) * AbsandTraeger, PositionStange, EB.Thickness / 3 * 2, 6,
                                        1, 0, 0, Side.Standard);
                                    new BufferPanel(EB, (i + 1) * AbsandTraeger, PositionStange, EB.Thickness / 3 * 2, 6,
                                        1, 0, 0, Side.Alternate);
                                }
                                // Boards thicker than 20 get one screw piece for each end bracket
                                // and each middle support, all with no position.
                                if (EB.Thickness > 20)
                                {
                                    new Piece(EB, "M6x35 Panhead", "", "", new Vector3(), new Vector3());
                                    new Piece(EB, "M6x35 Panhead", "", "", new Vector3(), new Vector3());
                                    for (int i = 0; i < Trägeranzahl; i++)
                                    {
                                        new Piece(EB, "M6x35 Panhead", "", "", new Vector3(), new Vector3());
                                    }
                                }

                                // This draws the rail under the shelf in the pavement view. The
                                // outline lies between y -31 and -61, is inset 3.5 from both ends
                                // of the inner width and has inner lines at -36 and -56.
                                EB.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(EB, 3.5f, -31, width - 3.5f, -31));
                                EB.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(EB, 3.5f, -36, width - 3.5f, -36));

                                EB.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(EB, width - 3.5f, -31, width - 3.5f, -61));

                                EB.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(EB, width - 3.5f, -56, 3.5f, -56));
                                EB.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(EB, width - 3.5f, -61, 3.5f, -61));
                                EB.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(EB, 3.5f, -61, 3.5f, -31));


                                // The measure points sit at mid-width on both outer lines of that
                                // outline.
                                EB.annotations.Messpunkte_Pavement.Add(new DrawingPanel.MessPunkt(width / 2, -31));
                                EB.annotations.Messpunkte_Pavement.Add(new DrawingPanel.MessPunkt(width / 2, -61));

                                // In the assembly view the tube section is 15 wide and centred on
                                // PositionStange, spanning y -31 to -61 around its centre line at
                                // -46.
                                EB.annotations.Assembly_LineComponente.Add(new DrawingPanel.Linie(EB, PositionStange - 7.5f, -46, 15, 15, 180, 180));//Die gekürzten Linien stammen vom oberen 90° Bogen
                                EB.annotations.Assembly_LineComponente.Add(new DrawingPanel.Linie(EB, PositionStange - 7.5f, -38.5f, PositionStange - 7.5f, -53.5f));
                                EB.annotations.Assembly_LineComponente.Add(new DrawingPanel.Linie(EB, PositionStange + 7.5f, -38.5f, PositionStange + 7.5f, -53.5f));
                                EB.annotations.Assembly_LineComponente.Add(new DrawingPanel.Linie(EB, PositionStange - 7.5f, -61, 15, 15, 0, 180));//Die gekürzten Linien stammen vom unteren 90° Bogen

                                EB.annotations.Messpunkte_Assembly.Add(new DrawingPanel.MessPunkt(PositionStange, -31));
                                EB.annotations.Messpunkte_Assembly.Add(new DrawingPanel.MessPunkt(PositionStange, -61));

                                // In the plan view lines run at the rail's Y and 7.5 either side
                                // of it, closed by end caps 3.5 in from each side.
                                EB.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(EB, 3.5f, PositionStange + 7.5f, width - 3.5f, PositionStange + 7.5f));
                                EB.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(EB, 3.5f, PositionStange, width - 3.5f, PositionStange));
                                EB.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(EB, 3.5f, PositionStange - 7.5f, width - 3.5f, PositionStange - 7.5f));

                                EB.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(EB, 3.5f, PositionStange + 7.5f, 3.5f, PositionStange - 7.5f));
                                EB.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(EB, width - 3.5f, PositionStange + 7.5f, width - 3.5f, PositionStange - 7.5f));

                                EB.annotations.Messpunkte_Drawing.Add(new DrawingPanel.MessPunkt(width / 2, PositionStange));
                            }
                        }
                        // A rail set needs no board. A hidden, non-selectable virtual panel
                        // spanning the inner width and depth carries the tube and brackets, and
                        // its key uses the vBO prefix with fachIndex.
                        if (aw_PD_TeilerTyp[tt].CurrentValue == item_TeilerTyp_KleiderStange)
                        {
                            DisplayItem WrongMaterial = new DisplayItem(9999, 9999, 0, "", "", false, new ItemStyle());
                            Panel3 KleiderVirtuell = Panel3.GetOrCreate(d, "virtuell", Gruppe + "vBO" + fachIndex.ToString(),
                                width, depth, WrongMaterial, false, kanteAlle, kanteAlle, kanteAlle, kanteAlle,
                                new Vector3(nullPunkt.X, nullPunkt.Y, nullPunkt.Z + offsetFach.Value), Panel3.ZeroOrientation);
                            KleiderVirtuell.Joint = SurfaceKind.Hidden;
                            KleiderVirtuell.IsSelectable = false;
                            // The configured height correction is added after creation, so the
                            // rail ends up at the divider height plus that correction.
                            KleiderVirtuell.PositionZ = KleiderVirtuell.PositionZ
                                + aw_NB_KleiderStangeHöhenkorrektur.Value;
                            // The tube starts 3.5 in from the left end, is 7 shorter than the
                            // panel width and sits at half the depth. Brackets SL322DD go at both
                            // ends, the right one rotated like the shelf-rail bracket.
                            new Piece(KleiderVirtuell, "Schrankrohr", "silber",
                                new Vector3(3.5f, KleiderVirtuell.Height / 2, 0),
                                new Vector3(),
                                KleiderVirtuell.Width - 7, Piece.Konturen.KleiderStange30x15, 0, 0, 0, 0);

                            new Piece(KleiderVirtuell, "SL322DD", "SL322DD",
                                "silber",
                                new Vector3(0, KleiderVirtuell.Height / 2, 0),
                                new Vector3(0, 0, 0));
                            new Piece(KleiderVirtuell, "SL322DD", "SL322DD",
                                "silber",
                                new Vector3(KleiderVirtuell.Width, KleiderVirtuell.Height / 2, 0),
                                new Vector3(0, 0, 180));


                            // These annotations mirror the shelf-rail ones. They are centred on y
                            // 0 in the pavement and assembly views and on depth / 2 in the plan
                            // view.
                            KleiderVirtuell.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, 3.5f, 15, width - 3.5f, 15));
                            KleiderVirtuell.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, 3.5f, 10, width - 3.5f, 10));
                            KleiderVirtuell.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, width - 3.5f, 15, width - 3.5f, -15));

                            KleiderVirtuell.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, width - 3.5f, -10, 3.5f, -10));
                            KleiderVirtuell.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, width - 3.5f, -15, 3.5f, -15));
                            KleiderVirtuell.annotations.Pavement_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, 3.5f, -15, 3.5f, 15));

                            KleiderVirtuell.annotations.Messpunkte_Pavement.Add(new DrawingPanel.MessPunkt(width / 2, 15));
                            KleiderVirtuell.annotations.Messpunkte_Pavement.Add(new DrawingPanel.MessPunkt(width / 2, -15));

                            KleiderVirtuell.annotations.Assembly_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, depth / 2 - 7.5f, 0, 15, 15, 180, 180));
                            KleiderVirtuell.annotations.Assembly_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, depth / 2 - 7.5f, 7.5f, depth / 2 - 7.5f, -7.5f));
                            KleiderVirtuell.annotations.Assembly_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, depth / 2 + 7.5f, 7.5f, depth / 2 + 7.5f, -7.5f));
                            KleiderVirtuell.annotations.Assembly_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, depth / 2 - 7.5f, -15, 15, 15, 0, 180));
                            KleiderVirtuell.annotations.Messpunkte_Assembly.Add(new DrawingPanel.MessPunkt(depth / 2, 15));
                            KleiderVirtuell.annotations.Messpunkte_Assembly.Add(new DrawingPanel.MessPunkt(depth / 2, -15));

                            KleiderVirtuell.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, 3.5f, depth / 2 + 7.5f, width - 3.5f, depth / 2 + 7.5f));
                            KleiderVirtuell.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, 3.5f, depth / 2, width - 3.5f, depth / 2));
                            KleiderVirtuell.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, 3.5f, depth / 2 - 7.5f, width - 3.5f, depth / 2 - 7.5f));

                            KleiderVirtuell.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, 3.5f, depth / 2 + 7.5f, 3.5f, depth / 2 - 7.5f));
                            KleiderVirtuell.annotations.Drawing_LineComponente.Add(new DrawingPanel.Linie(KleiderVirtuell, width - 3.5f, depth / 2 + 7.5f, width - 3.5f, depth / 2 - 7.5f));

                            KleiderVirtuell.annotations.Messpunkte_Drawing.Add(new DrawingPanel.MessPunkt(width / 2, depth / 2));
                        }
                    }
                }
                catch (Exception e)
                {
                    // The error segment goes onto the left wall's board at the left wall's X and Y
                    // and the inner floor height. It is sized by the zone's Höhe, Breite and
                    // Tiefe, and the zone Name plus the exception message is used for both texts.
                    IPlacementItem virt = BtLinks.Board;
                    Vector3 planNull = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
                    virt.Segments.Add(new PartInfo(
                        "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message,
                        "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message,
                        planNull, Höhe, Breite, Tiefe, virt.Description));
                }
            }
        }
    }
}
