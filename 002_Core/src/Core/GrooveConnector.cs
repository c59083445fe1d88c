/*
 * Cuts a groove joint between two Panel3 parts and adds matching holes and markers to one of them.
 * ConnectGroove first hands hidden, marked parts to ComponentAlignAction. It then checks both
 * parts' orientations and asks PartConnector how they lie to each other, which yields one of four
 * arrangements; each has its own region running the same steps on different axes. A region derives
 * the groove depth from the parts' positions, rejects depths out of range, places a Unit groove on
 * rwBauteil spanning nutBauteil's extent, and can add CabinetPart holes, a hidden line and a
 * Sprite on nutBauteil. Success records rwBauteil as a child of nutBauteil, while failures return
 * false, mostly after a message box. The static AbstandVonMitte shapes both the groove lengthening
 * and the hole geometry in every region.
 */
using System;
using System.Collections.Generic;
using graficInterface;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Has no instance state; its only field is AbstandVonMitte.
    /// </summary>
    internal static class GrooveConnector
    {
        /// <summary>
        /// Enters the root formulas below. sqrt(d·(180−d)) is the half-chord of a circle of
        /// diameter 180 cut to depth d, so depth 8.5 gives sqrt(8.5 × 171.5) ≈ 38.18. It also sets
        /// the hole spacing (180 − 1) / 2 = 89.5. The field is not readonly, so any change reaches
        /// every later call.
        /// </summary>
        private static float AbstandVonMitte = 180;

        /// <summary>
        /// Passes 0 as the edge distance. Only values above 0 override the groove width, so the
        /// width then comes from the part thickness or the 8.5 used for thick parts.
        /// </summary>
        public static bool ConnectGroove(Panel3 nutBauteil, Panel3 rwBauteil, bool mitSchnellverbinderLoch)
        {
            return ConnectGroove(nutBauteil, rwBauteil, mitSchnellverbinderLoch, 0);
        }

        /// <summary>
        /// Returns true when a groove was placed or the call was handed to ComponentAlignAction,
        /// and false when a check fails. On the main path every check comes before any geometry is
        /// created. A nutabstandVonRand above 0 replaces the computed groove width in every
        /// arrangement.
        /// </summary>
        public static bool ConnectGroove(Panel3 nutBauteil, Panel3 rwBauteil, bool mitSchnellverbinderLoch, float nutabstandVonRand)
        {
            // Evaluated before the null checks and guarded, so a null part counts as thin. A
            // thickness above 12 (12 itself is thin) forces groove width 8.5 and adds the hidden
            // line and Sprite in every arrangement.
            bool dickesNutBauteil = nutBauteil != null && nutBauteil.Thickness > 12f;
            // Runs before the parameter check, so a part that is both hidden and marked skips it.
            // The other part may then be null, and the call returns true without placing a groove
            // here. Because && binds tighter than ||, each half of the condition tests one part.
            if (nutBauteil != null && nutBauteil.IsHidden && nutBauteil.IsMarked || rwBauteil != null && rwBauteil.IsHidden && rwBauteil.IsMarked) { new ComponentAlignAction(nutBauteil, rwBauteil, mitSchnellverbinderLoch, nutabstandVonRand); return true; }
            #region Parameter-Prüfung
            // Any hidden part that reaches this check is an unmarked one, because hidden and
            // marked parts already left at the line above.
            if (nutBauteil == null || nutBauteil.IsHidden || rwBauteil == null || rwBauteil.IsHidden)
            {
                MessageBox.Show("Fehler in Modul RückwandKonstruktion.NutVerbinung\n\nDie Übergebenen Bauteile dürfen nicht \"null\" oder \"virtuell\" sein");
                return false;
            }

            // The names are crossed. ausrichtungRW holds nutBauteil's orientation and
            // ausrichtungNut holds rwBauteil's, so the checks below require nutBauteil to be Front
            // and rwBauteil to be Boden or Seite.
            PartConnector.Bauteilausrichtung ausrichtungRW = PartConnector.GetOrientation(nutBauteil);
            PartConnector.Bauteilausrichtung ausrichtungNut = PartConnector.GetOrientation(rwBauteil);

            // Stays Unbekannt for any other orientation of rwBauteil, and the check below then
            // rejects it. rwBauteil goes into a different argument slot for Seite than for Boden.
            PartConnector.BauteilPositionZueinander positionZueinander = PartConnector.BauteilPositionZueinander.Unbekannt;
            if (ausrichtungNut == PartConnector.Bauteilausrichtung.Seite)
                positionZueinander = PartConnector.GetRelativePosition(null, rwBauteil, nutBauteil, 30);

            if (ausrichtungNut == PartConnector.Bauteilausrichtung.Boden)
                positionZueinander = PartConnector.GetRelativePosition(rwBauteil, null, nutBauteil, 30);

            // Collects every failing reason first, so a single message lists all problems at once.
            string fehler = "";
            if (ausrichtungNut != PartConnector.Bauteilausrichtung.Boden && ausrichtungNut != PartConnector.Bauteilausrichtung.Seite) fehler += "Bauteilausrichtung des NutBauteils passt nicht!\n";
            if (ausrichtungRW != PartConnector.Bauteilausrichtung.Front) fehler += "Bauteilausrichtung des RwBauteils passt nicht!\n";
            // Only these four arrangements have a region below. They are distinct values, so
            // exactly one region runs once this check passes.
            if (positionZueinander != PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten &&
                 positionZueinander != PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten &&
                 positionZueinander != PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts &&
                 positionZueinander != PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts) fehler += "Die Bauteilposition zueinander stimmt nicht";

            // Returning here creates nothing on either part.
            if (fehler != "")
            {
                MessageBox.Show("Fehler in Modul RückwandKonstruktion.NutVerbinung\nDie NutVerbindung kann nicht hergestellt werden\n" + fehler);
                return false;
            }
            #endregion

            #region Verbindung Boden-Unten Front-Oben
            if (positionZueinander == PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten)
            {
                // In every region rwBauteil, named frontBauteil, receives the groove, and
                // nutBauteil receives the holes and markers.
                Panel3 frontBauteil = rwBauteil;
                Panel3 bodenBauteil = nutBauteil;

                // Depth is how far the parts overlap in Z across frontBauteil's thickness, plus
                // 0.5. Example: front at Z 0 with thickness 19 and boden at Z 10 gives 19 − 10 +
                // 0.5 = 9.5.
                float NutTiefe = frontBauteil.PositionZ + frontBauteil.Thickness - bodenBauteil.PositionZ + 0.5f;
                // The accepted range is 0 to thickness − 3 inclusive. With thickness 19, a depth
                // above 16 or below 0 is reported and nothing is created.
                if (NutTiefe < 0 || NutTiefe > frontBauteil.Thickness - 3)
                {
                    MessageBox.Show("Fehler in Modul RückwandKonstruktion.NutVerbinung\nDie NutTiefe ist mit " + NutTiefe.ToString() + " unpassend");
                    return false;
                }

                // Rejects silently, with no message and no groove, when the part starts at or
                // above frontBauteil's top edge in Y.
                if (bodenBauteil.PositionY >= frontBauteil.PositionY + frontBauteil.Height) return false;

                // Coordinates are relative to frontBauteil's origin. The span along X uses
                // bodenBauteil.Height, and the groove runs at a constant y.
                float xStart = bodenBauteil.PositionX - frontBauteil.PositionX;
                float xEnd = bodenBauteil.PositionX + bodenBauteil.Height - frontBauteil.PositionX;
                float y = bodenBauteil.PositionY - frontBauteil.PositionY;
                // The later assignments win: thickness + 0.5, then 8.5 for thick parts, then
                // nutabstandVonRand if above 0. Example: thickness 16 with nutabstandVonRand 0
                // gives 8.5, and with nutabstandVonRand 10 it gives 10.
                float theoretischeNutBreite = bodenBauteil.Thickness + 0.5f;

                if (dickesNutBauteil) theoretischeNutBreite = 8.5f;//Breite des Schnellverbinders
                if (nutabstandVonRand > 0) theoretischeNutBreite = nutabstandVonRand;//Nutabstand vom Rad

                // Without connector holes, each groove end is lengthened by the half-chord value.
                // Example: depth 9.5 gives sqrt(9.5 × 170.5) ≈ 40.25 added at each end.
                if (!mitSchnellverbinderLoch)
                {
                    float tiefeAnRandAufVerlaengern = (float)Math.Sqrt(NutTiefe * (AbstandVonMitte - NutTiefe));
                    new Unit(frontBauteil, xStart - tiefeAnRandAufVerlaengern, y, xEnd + tiefeAnRandAufVerlaengern, y, NutTiefe, theoretischeNutBreite, PanelSide.Left, Side.Front);
                }
                else
                {
                    // The same 4 also offsets the hole coordinates below, so changing it moves the
                    // groove ends and the holes together.
                    float tiefeAnRandAufVerlaengern = 4;

                    new Unit(frontBauteil, xStart - tiefeAnRandAufVerlaengern, y, xEnd + tiefeAnRandAufVerlaengern, y, NutTiefe, theoretischeNutBreite, PanelSide.Left, Side.Front);

                    // Uses 181 instead of 180, so depth 9.5 gives sqrt(9.5 × 171.5) ≈ 40.36,
                    // slightly more than the groove lengthening would be.
                    float InnerBereichTiefe = (float)Math.Sqrt(NutTiefe * ((AbstandVonMitte + 1) - NutTiefe));

                    float tiefe1 = NutTiefe;
                    float innerLoch_Separation = (AbstandVonMitte - 1) / 2;

                    // Coordinates are in bodenBauteil's own frame, with the second value running
                    // along Height. This pair sits near the Height end, shifted outward by the
                    // same 4 that lengthens the groove.
                    AnchoredItem l1 = new AnchoredItem(0, (bodenBauteil.Height - InnerBereichTiefe) + tiefeAnRandAufVerlaengern);
                    Connector b1 = new Connector(tiefe1, bodenBauteil.Height + tiefeAnRandAufVerlaengern, innerLoch_Separation, SideKind.SideNone);
                    ItemGroup linieF1 = new ItemGroup(bodenBauteil);
                    linieF1.Items.Add(l1);
                    linieF1.Items.Add(b1);
                    CabinetPart Lochf1 = new CabinetPart(bodenBauteil, b1, l1, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Left, 0, -5, 5, "129", Side.Front);


                    // Mirrors the first hole at the 0 end of Height: the offsets are subtracted
                    // instead of added, with SideLeft and ConstraintAnchor.Right.
                    AnchoredItem l2 = new AnchoredItem(0, (InnerBereichTiefe - tiefeAnRandAufVerlaengern));
                    Connector b2 = new Connector(tiefe1, -tiefeAnRandAufVerlaengern, innerLoch_Separation, SideKind.SideLeft);
                    ItemGroup linieF2 = new ItemGroup(bodenBauteil);
                    linieF2.Items.Add(l2);
                    linieF2.Items.Add(b2);
                    CabinetPart Lochf2 = new CabinetPart(bodenBauteil, b2, l2, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Right, 0, -5, 5, "129", Side.Front);

                    // Sets the anchor only when none exists, so an anchor set earlier is kept.
                    // This region uses 15 where the other three use 5.
                    if (bodenBauteil.anchor == null) bodenBauteil.anchor = new Vector3(15, bodenBauteil.Height / 2, 0);
                }
                // Runs regardless of mitSchnellverbinderLoch, so a thick part gets these extras
                // with or without connector holes.
                if (dickesNutBauteil)
                {
                    AnchoredItem l1 = new AnchoredItem(NutTiefe, bodenBauteil.Height);
                    Anchor b1 = new Anchor(NutTiefe, 0);
                    ItemGroup linieLoch = new ItemGroup(bodenBauteil);
                    linieLoch.Items.Add(l1);
                    linieLoch.Items.Add(b1);
                    // The line runs the full Height at depth NutTiefe and is then hidden. The
                    // Sprite is left unlocked.
                    CabinetPart Loch = new CabinetPart(bodenBauteil, l1, b1, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Left, 0, 8, 5, "129", Side.Front);
                    Loch.IsVisible = false;
                    Sprite dardl = new Sprite(bodenBauteil, 0, bodenBauteil.Height / 2, bodenBauteil.Height + 20, NutTiefe * 2, 0, 90, bodenBauteil.Thickness - 8, false, Side.Front);
                    dardl.IsLocked = false;
                }
            }
            #endregion
            #region Verbindung Boden-Oben Front-Unten
            if (positionZueinander == PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten)
            {
                Panel3 frontBauteil = rwBauteil;
                Panel3 bodenBauteil = nutBauteil;

                // Unlike the region above, depth uses bodenBauteil.Width rather than
                // frontBauteil.Thickness. Example: boden at Z 0 with Width 10 and front at Z 1
                // gives 10 − 1 + 0.5 = 9.5, checked against the same range.
                float NutTiefe = bodenBauteil.PositionZ + bodenBauteil.Width - frontBauteil.PositionZ + 0.5f;
                #region Prüfung der Nutbreite
                if (NutTiefe < 0 || NutTiefe > frontBauteil.Thickness - 3)
                {
                    MessageBox.Show("Fehler in Modul RückwandKonstruktion.NutVerbinung\nDie NutTiefe ist mit " + NutTiefe.ToString() + " unpassend");
                    return false;
                }

                // Applies the same silent Y rejection as the first region.
                if (bodenBauteil.PositionY >= frontBauteil.PositionY + frontBauteil.Height) return false;
                #endregion
                // The span is computed exactly as in the first region, along X over
                // bodenBauteil.Height.
                float xStart = bodenBauteil.PositionX - frontBauteil.PositionX;
                float xEnd = bodenBauteil.PositionX + bodenBauteil.Height - frontBauteil.PositionX;
                float y = bodenBauteil.PositionY - frontBauteil.PositionY;

                #region Nut-Breite
                float theoretischeNutBreite = bodenBauteil.Thickness + 0.5f;
                if (dickesNutBauteil) theoretischeNutBreite = 8.5f;//Breite des Schnellverbinders
                if (nutabstandVonRand > 0) theoretischeNutBreite = nutabstandVonRand;//Nutabstand vom Rad
                #endregion

                #region Aussparung oder Loch
                // Uses the same lengthening choice as above, but these Units pass Side.Standard
                // instead of Side.Front.
                if (!mitSchnellverbinderLoch)
                {
                    float tiefeAnRandAufVerlaengern = (float)Math.Sqrt(NutTiefe * (AbstandVonMitte - NutTiefe));
                    new Unit(frontBauteil, xStart - tiefeAnRandAufVerlaengern, y, xEnd + tiefeAnRandAufVerlaengern, y, NutTiefe, theoretischeNutBreite, PanelSide.Left, Side.Standard);
                }
                else
                {
                    float tiefeAnRandAufVerlaengern = 4;

                    //Nutverlängern
                    new Unit(frontBauteil, xStart - tiefeAnRandAufVerlaengern, y, xEnd + tiefeAnRandAufVerlaengern, y, NutTiefe, theoretischeNutBreite, PanelSide.Left, Side.Standard);

                    //Aussparung

                    #region Vorbereitung der Variablen für Aussparung
                    float InnerBereichTiefe = (float)Math.Sqrt(NutTiefe * ((AbstandVonMitte + 1) - NutTiefe));

                    float tiefe1 = NutTiefe;
                    float innerLoch_Separation = (AbstandVonMitte - 1) / 2;
                    #endregion

                    // The holes are mirrored to the Width side, with x at bodenBauteil.Width −
                    // depth instead of depth. This first pair now sits at the 0 end of Height.
                    AnchoredItem l1 = new AnchoredItem(bodenBauteil.Width, InnerBereichTiefe - tiefeAnRandAufVerlaengern);
                    Connector b1 = new Connector(bodenBauteil.Width - tiefe1, -tiefeAnRandAufVerlaengern, innerLoch_Separation, SideKind.SideNone);
                    ItemGroup linieF1 = new ItemGroup(bodenBauteil);
                    linieF1.Items.Add(l1);
                    linieF1.Items.Add(b1);
                    CabinetPart Lochf1 = new CabinetPart(bodenBauteil, b1, l1, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Left, 0, -5, 5, "129", Side.Front);

                    // The second pair sits at the Height end, again shifted outward by 4.
                    AnchoredItem l2 = new AnchoredItem(bodenBauteil.Width, (bodenBauteil.Height - InnerBereichTiefe) + tiefeAnRandAufVerlaengern);
                    Connector b2 = new Connector(bodenBauteil.Width - tiefe1, bodenBauteil.Height + tiefeAnRandAufVerlaengern, innerLoch_Separation, SideKind.SideLeft);
                    ItemGroup linieF2 = new ItemGroup(bodenBauteil);
                    linieF2.Items.Add(l2);
                    linieF2.Items.Add(b2);
                    CabinetPart Lochf2 = new CabinetPart(bodenBauteil, b2, l2, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Right, 0, -5, 5, "129", Side.Front);

                    // The default anchor here is 5, not 15.
                    if (bodenBauteil.anchor == null) bodenBauteil.anchor = new Vector3(5, bodenBauteil.Height / 2, 0);
                }
                // Draws the hidden line at Width − depth, from 0 to Height.
                if (dickesNutBauteil)
                {
                    AnchoredItem l1 = new AnchoredItem(bodenBauteil.Width - NutTiefe, 0);
                    Anchor b1 = new Anchor(bodenBauteil.Width - NutTiefe, bodenBauteil.Height);
                    ItemGroup linieLoch = new ItemGroup(bodenBauteil);
                    linieLoch.Items.Add(l1);
                    linieLoch.Items.Add(b1);
                    CabinetPart Loch = new CabinetPart(bodenBauteil, l1, b1, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Left, 0, 8, 5, "129", Side.Front);
                    Loch.IsVisible = false;
                    // Places the Sprite at x = Width, where the first region uses 0.
                    Sprite dardl = new Sprite(bodenBauteil, bodenBauteil.Width, bodenBauteil.Height / 2, bodenBauteil.Height + 20, NutTiefe * 2, 0, 90, bodenBauteil.Thickness - 8, false, Side.Front);
                    dardl.IsLocked = false;
                }
                #endregion
            }
            #endregion
            #region Verbindung Seite-Links Front-Rechts
            if (positionZueinander == PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts)
            {
                Panel3 frontBauteil = rwBauteil;
                Panel3 seitenBauteil = nutBauteil;

                // Depth is measured along X: how far frontBauteil starts past the side part's X,
                // plus 0.5. Example: side at X 0 and front at X 9 gives 9.5.
                float NutTiefe = frontBauteil.PositionX - seitenBauteil.PositionX + 0.5f;
                #region Prüfung der Nutbreite
                if (NutTiefe < 0 || NutTiefe > frontBauteil.Thickness - 3)
                {
                    MessageBox.Show("Fehler in Modul RückwandKonstruktion.NutVerbinung\nDie NutTiefe ist mit " + NutTiefe.ToString() + " unpassend");
                    return false;
                }

                // Applies the same silent rejection when the side part starts at or above
                // frontBauteil's top edge.
                if (seitenBauteil.PositionY >= frontBauteil.PositionY + frontBauteil.Height) return false;
                #endregion

                // The span comes from Z and seitenBauteil.Width instead of X and Height, so the
                // groove runs along the side part's Width.
                float xStart = seitenBauteil.PositionZ - frontBauteil.PositionZ;
                float xEnd = seitenBauteil.PositionZ + seitenBauteil.Width - frontBauteil.PositionZ;
                float y = seitenBauteil.PositionY - frontBauteil.PositionY;

                #region Breite der Nut
                // The width rules are the same as in the Boden regions, with the side part's
                // thickness as the base.
                float theoretischeNutBreite = seitenBauteil.Thickness + 0.5f;

                if (dickesNutBauteil) theoretischeNutBreite = 8.5f;//Breite des Schnellverbinders

                if (nutabstandVonRand > 0) theoretischeNutBreite = nutabstandVonRand;//Nutabstand vom Rad
                #endregion
                #region Aussparung oder Loch

                // Units in this region pass Side.Standard.
                if (!mitSchnellverbinderLoch)
                {
                    float tiefeAnRandAufVerlaengern = (float)Math.Sqrt(NutTiefe * (AbstandVonMitte - NutTiefe));

                    new Unit(frontBauteil, xStart - tiefeAnRandAufVerlaengern, y, xEnd + tiefeAnRandAufVerlaengern, y, NutTiefe, theoretischeNutBreite, PanelSide.Left, Side.Standard);
                }
                else
                {
                    float tiefeAnRandAufVerlaengern = 4;

                    new Unit(frontBauteil, xStart - tiefeAnRandAufVerlaengern, y, xEnd + tiefeAnRandAufVerlaengern, y, NutTiefe, theoretischeNutBreite, PanelSide.Left, Side.Standard);

                    #region Vorbereitung der Variablen für Aussparung
                    float InnerBereichTiefe = (float)Math.Sqrt(NutTiefe * ((AbstandVonMitte + 1) - NutTiefe));

                    float tiefe1 = NutTiefe;
                    float innerLoch_Separation = (AbstandVonMitte - 1) / 2;
                    #endregion

                    // The hole pairs now run along Width as the first coordinate, with depth as
                    // the second: this pair sits at the 0 end of Width.
                    AnchoredItem l1 = new AnchoredItem(InnerBereichTiefe, 0);
                    Connector b1 = new Connector(-tiefeAnRandAufVerlaengern, tiefe1, innerLoch_Separation, SideKind.SideNone);
                    ItemGroup linieF1 = new ItemGroup(seitenBauteil);
                    linieF1.Items.Add(l1);
                    linieF1.Items.Add(b1);
                    CabinetPart Lochf1 = new CabinetPart(seitenBauteil, b1, l1, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Left, 0, -5, 5, "129", Side.Front);

                    // The second pair sits at the Width end, shifted outward by 4.
                    AnchoredItem l2 = new AnchoredItem(seitenBauteil.Width - InnerBereichTiefe, 0);
                    Connector b2 = new Connector(seitenBauteil.Width + tiefeAnRandAufVerlaengern, tiefe1, innerLoch_Separation, SideKind.SideLeft);
                    ItemGroup linieF2 = new ItemGroup(seitenBauteil);
                    linieF2.Items.Add(l2);
                    linieF2.Items.Add(b2);
                    CabinetPart Lochf2 = new CabinetPart(seitenBauteil, b2, l2, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Right, 0, -5, 5, "129", Side.Front);

                    // Fills in a missing anchor only, with 5 as in the Boden-Oben region.
                    if (seitenBauteil.anchor == null) seitenBauteil.anchor = new Vector3(5, seitenBauteil.Height / 2, 0);
                }

                // The hidden line spans the full Width at depth NutTiefe.
                if (dickesNutBauteil)
                {
                    AnchoredItem l1 = new AnchoredItem(0, NutTiefe);
                    Anchor b1 = new Anchor(seitenBauteil.Width, NutTiefe);
                    ItemGroup linieLoch = new ItemGroup(seitenBauteil);
                    linieLoch.Items.Add(l1);
                    linieLoch.Items.Add(b1);
                    CabinetPart Loch = new CabinetPart(seitenBauteil, l1, b1, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Left, 0, 8, 5, "129", Side.Front);
                    Loch.IsVisible = false;
                    // Centres the Sprite at Width / 2 and passes 0 where the Boden regions pass
                    // 90.
                    Sprite dardl = new Sprite(seitenBauteil, seitenBauteil.Width / 2, 0, seitenBauteil.Width + 20, NutTiefe * 2, 0, 0, seitenBauteil.Thickness - 8, false, Side.Front);
                    dardl.IsLocked = false;
                }
                #endregion
            }
            #endregion
            #region Verbindung Seite-Rechts Front-Links
            if (positionZueinander == PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts)
            {
                Panel3 frontBauteil = rwBauteil;
                Panel3 seitenBauteil = nutBauteil;

                // Depth runs from the side's right face (X + Height) to frontBauteil.PositionX −
                // Thickness, plus 0.5. Example: side at X 0 with Height 19, and front at X 25 with
                // Thickness 19, gives 19 − 6 + 0.5 = 13.5, within the limit 16.
                float NutTiefe = seitenBauteil.PositionX + seitenBauteil.Height - (frontBauteil.PositionX - frontBauteil.Thickness) + 0.5f;
                #region Prüfung der Nutbreite
                if (NutTiefe < 0 || NutTiefe > frontBauteil.Thickness - 3)
                {
                    MessageBox.Show("Fehler in Modul RückwandKonstruktion.NutVerbinung\nDie NutTiefe ist mit " + NutTiefe.ToString() + " unpassend");
                    return false;
                }

                // Applies the same silent Y rejection as the other regions.
                if (seitenBauteil.PositionY >= frontBauteil.PositionY + frontBauteil.Height) return false;
                #endregion

                // The span uses Z and Width as in the Seite-Links region.
                float xStart = seitenBauteil.PositionZ - frontBauteil.PositionZ;
                float xEnd = seitenBauteil.PositionZ + seitenBauteil.Width - frontBauteil.PositionZ;
                float y = seitenBauteil.PositionY - frontBauteil.PositionY;

                #region Breite der Nut
                float theoretischeNutBreite = seitenBauteil.Thickness + 0.5f;

                if (dickesNutBauteil) theoretischeNutBreite = 8.5f;//Breite des Schnellverbinders
                if (nutabstandVonRand > 0) theoretischeNutBreite = nutabstandVonRand;//Nutabstand vom Rad
                #endregion
                #region Aussparung oder Loch
                // These Units pass Side.Front, as in the first region.
                if (!mitSchnellverbinderLoch)
                {
                    float tiefeAnRandAufVerlaengern = (float)Math.Sqrt(NutTiefe * (AbstandVonMitte - NutTiefe));

                    new Unit(frontBauteil, xStart - tiefeAnRandAufVerlaengern, y, xEnd + tiefeAnRandAufVerlaengern, y, NutTiefe, theoretischeNutBreite, PanelSide.Left, Side.Front);
                }
                else
                {
                    float tiefeAnRandAufVerlaengern = 4;

                    new Unit(frontBauteil, xStart - tiefeAnRandAufVerlaengern, y, xEnd + tiefeAnRandAufVerlaengern, y, NutTiefe, theoretischeNutBreite, PanelSide.Left, Side.Front);

                    #region Vorbereitung der Variablen für Aussparung
                    float InnerBereichTiefe = (float)Math.Sqrt(NutTiefe * ((AbstandVonMitte + 1) - NutTiefe));

                    float tiefe1 = NutTiefe;
                    float innerLoch_Separation = (AbstandVonMitte - 1) / 2;
                    #endregion

                    // The holes are measured from the Height edge, with depth subtracted from
                    // seitenBauteil.Height. This first pair is at the Width end.
                    AnchoredItem l1 = new AnchoredItem(seitenBauteil.Width - InnerBereichTiefe, seitenBauteil.Height);
                    Connector b1 = new Connector(seitenBauteil.Width + tiefeAnRandAufVerlaengern, seitenBauteil.Height - tiefe1, innerLoch_Separation, SideKind.SideNone);
                    ItemGroup linieF1 = new ItemGroup(seitenBauteil);
                    linieF1.Items.Add(l1);
                    linieF1.Items.Add(b1);
                    CabinetPart Lochf1 = new CabinetPart(seitenBauteil, b1, l1, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Left, 0, -5, 5, "129", Side.Front);

                    // The second pair is at the 0 end of Width, shifted outward by 4.
                    AnchoredItem l2 = new AnchoredItem(InnerBereichTiefe, seitenBauteil.Height);
                    Connector b2 = new Connector(-tiefeAnRandAufVerlaengern, seitenBauteil.Height - tiefe1, innerLoch_Separation, SideKind.SideLeft);
                    ItemGroup linieF2 = new ItemGroup(seitenBauteil);
                    linieF2.Items.Add(l2);
                    linieF2.Items.Add(b2);
                    CabinetPart Lochf2 = new CabinetPart(seitenBauteil, b2, l2, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Right, 0, -5, 5, "129", Side.Front);

                    // Fills in a missing anchor only, with 5.
                    if (seitenBauteil.anchor == null) seitenBauteil.anchor = new Vector3(5, seitenBauteil.Height / 2, 0);
                }

                // The hidden line sits at Height − depth across the full Width.
                if (dickesNutBauteil)
                {
                    AnchoredItem l1 = new AnchoredItem(seitenBauteil.Width, seitenBauteil.Height - NutTiefe);
                    Anchor b1 = new Anchor(0, seitenBauteil.Height - NutTiefe);
                    ItemGroup linieLoch = new ItemGroup(seitenBauteil);
                    linieLoch.Items.Add(l1);
                    linieLoch.Items.Add(b1);
                    CabinetPart Loch = new CabinetPart(seitenBauteil, l1, b1, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Left, 0, 8, 5, "129", Side.Front);
                    Loch.IsVisible = false;
                    // Places the Sprite at y = Height, where the Seite-Links region uses 0.
                    Sprite dardl = new Sprite(seitenBauteil, seitenBauteil.Width / 2, seitenBauteil.Height, seitenBauteil.Width + 20, NutTiefe * 2, 0, 0, seitenBauteil.Thickness - 8, false, Side.Front);
                    dardl.IsLocked = false;
                }
                #endregion
            }
            #endregion

                // Reached only after one region has placed its groove. The list is created on
                // first use. Repeated calls for the same pair add rwBauteil again, because
                // List.Add does not check for existing entries.
                if (nutBauteil.children == null) nutBauteil.children = new List<Panel3>();
                nutBauteil.children.Add(rwBauteil);
                return true;
        }

    }
}
