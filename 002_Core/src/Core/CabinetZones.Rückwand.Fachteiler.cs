/*
 * Builds the rear panel of a cabinet zone from the six panels around it, and declares the state of
 * the divider zone. KonstruktionBerechnen first derives the clear height, width and depth from the
 * bounding panels. It then runs the branch for the selected back-panel type, which sizes and
 * places the panel with Panel3.GetOrCreate. Per side, the local rwAufschlag test then decides
 * whether the panel is joined to that neighbour through GrooveConnector or PartConnector. The
 * finished panel is handed as the new rear boundary to the nested ArtikelZone. Any exception is
 * turned into a PartInfo error entry instead of propagating. Fachteiler holds only interface
 * properties and configuration fields here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Core
{
    internal static partial class CabinetZones
    {
        private partial class Rückwand : IArtikelZone
        {
            #region IArtikelZone Member

            /// <summary>
            /// BtOben must have one or two entries. With any other length BtOben1 stays null,
            /// reading its PositionZ for Höhe throws, and the catch turns that into an error entry.
            /// BtLinks must never be null, because the catch block reads it too. BtHinten only
            /// feeds Tiefe: the nested zone receives the new back panel in its place.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                // Every failure inside, including a missing panel, lands in the catch below, so
                // the caller never sees an exception from this method.
                try
                {
                    #region Vars

                    Panel3 BtOben1 = null;
                    Panel3 BtOben2 = null;
                    bool zweiBodenOben = false;
                    // BtOben2 and zweiBodenOben are set only for exactly two top panels. In that
                    // case the butt-joint branches further down take BtOben2 as the active top
                    // panel.
                    if (BtOben.Length == 1)
                    {
                        BtOben1 = BtOben[0];
                    }
                    if (BtOben.Length == 2)
                    {
                        BtOben1 = BtOben[0];
                        BtOben2 = BtOben[1];
                        zweiBodenOben = true;
                    }

                    // a118Decke is the board of the left panel. It is passed as the owner to every
                    // GetOrCreate call, and its Segments receive the collision messages of the
                    // 19er branch.
                    IPlacementItem a118Decke = BtLinks.Board;
                    // The origin is the inner lower-front corner. X is the left panel's PositionX,
                    // Y is the rear face of the front panel (PositionY + Thickness), and Z is the
                    // top face of the bottom panel. Example: a bottom panel at Z 0 with thickness
                    // 19 gives Z 19.
                    graficInterface.Vector3 bauteilOrigin = new graficInterface.Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);

                    // These writes set the zone's own properties, which the catch block also
                    // reuses. Example: top panel at Z 719, bottom panel at Z 0 with thickness 19
                    // gives Höhe 700. Right panel at X 600 with thickness 19 and left panel at X 0
                    // gives Breite 581.
                    Höhe = BtOben1.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;

                    // The flag is true only when the grain pulldown shows the first entry of
                    // items_MaserRichtung. Every back-panel branch passes it to GetOrCreate except
                    // the one without a back panel, which passes false.
                    bool faser = this.aw_PD_MaserRichtung.CurrentValue == this.items_MaserRichtung[0] ? true : false;

                    Panel3 RückwandTeil = null;
                    // This unbanded style is put on all four edges in every branch except the 19er
                    // butt-joint branch, which reads one edge banding per side from its pulldowns.
                    ItemStyle KanteLeer = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);

                    // This flag goes to ConnectGroove in the grooved and plain butt branches. The
                    // next flag is used by both rebated branches, including the groove joints of
                    // the butt-or-rebated branch.
                    bool VorhandeneNutenAusfraesen = this.aw_PD_RückwandNutAusführung.CurrentValue == this.item_NutAusf_Eingesetzt;
                    bool VorhandeneFälzeEntfernen = this.aw_PD_RückwandFalzAusführung.CurrentValue == this.item_FalzAusf_Eingesetzt;

                    // When this zone's group is the node selected in the configurator, the view is
                    // centred on the zone's inner corner. The three view values are then set to
                    // width, depth and height.
                    if (this.Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = bauteilOrigin;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = Tiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;
                    }

                    #endregion Vars

                    // These variables only serve as out targets of rwAufschlag: each call
                    // overwrites the side classification and overlap for its side. Sides skipped
                    // by a branch keep 0.
                    int leftItemPosition = 0, rightItemPosition = 0, topItemPosition = 0, bottomItemPosition = 0;
                    float rwLinksAufschlag = 0;
                    float rwRechtsAufschlag = 0, rwObenAufschlag = 0, rwUntenAufschlag = 0;

                    // Despite its name, this value is passed to rwAufschlag as the minimum overlap
                    // a side needs before a groove is made. Example: a Width of 8 gives 13. The
                    // grooved branches raise it to the panel thickness minus 1 once that thickness
                    // exceeds 15.
                    float maxNutbreite = this.panelMaterial.Width + 5;
                    // This is the minimum overlap for the 19er butt-joint branch when a side's
                    // allowance is 0. Example: a Width of 8 gives 11.
                    float bodenNutTiefe = this.panelMaterial.Width / 2 + 7;
                    // This fixed minimum overlap of 3 applies to rebated joints in both rebated
                    // branches.
                    float bodenNutTiefeEvenNocheine = 3;

                    // The test classifies how a side panel lies against the back panel along Y and
                    // returns true only for a usable overlap. It returns false when either panel
                    // is null, or when the side is hidden and not marked. überstand is how far the
                    // side's rear face (PositionY + Height) reaches past the back panel's front
                    // face. Example: side Y 0 with height 560 and back panel Y 550 with thickness
                    // 8 gives überstand 10, so position 0 and aufschlag 10. With a minimum of 3 it
                    // returns true; with a minimum of 13 it returns false.
                    SlotFinder rwAufschlag = delegate(Panel3 seite, Panel3 rw, out int rwPosition, out float aufschlag, float mindAufschlag)
                    {
                        rwPosition = 0;
                        aufschlag = 0f;
                        if (seite == null || rw == null || seite.IsHidden && !seite.IsMarked)
                        {
                            return false;
                        }
                        // When the side ends before the back panel (überstand ≤ 0), the position
                        // becomes -1. When the side starts behind the back panel's rear face, the
                        // position becomes 1. Both cases leave a non-positive aufschlag and end in
                        // false.
                        float überstand = seite.PositionY + seite.Height - rw.PositionY;
                        if (überstand > 0f && überstand < seite.Height + rw.Thickness)
                        {
                            rwPosition = 0;
                            aufschlag = überstand;
                            if (überstand > seite.Height)
                            {
                                // This line is reached when the side's front face lies behind the
                                // back panel's front face. It writes the captured rwLinksAufschlag
                                // whichever side is tested. When the left panel is tested, that
                                // variable is the very storage behind the out parameter aufschlag.
                                // Its value is then replaced by the part of rw.Thickness in front
                                // of the side, and that replaced value is what the minimum test
                                // below reads.
                                rwLinksAufschlag = rw.Thickness - (überstand - seite.Height);
                            }
                        }
                        else if (überstand <= 0f)
                        {
                            rwPosition = -1;
                            aufschlag = seite.PositionY + seite.Height - rw.PositionY;
                        }
                        else if (überstand >= seite.Height + rw.Thickness)
                        {
                            rwPosition = 1;
                            aufschlag = rw.PositionY + rw.Thickness - seite.PositionY;
                        }
                        // Only the partial-overlap case can succeed. It also needs the distance
                        // from the side's front face to the back panel's rear face to reach the
                        // minimum, so a side barely touching the rear edge is rejected.
                        if (rwPosition == 0 && aufschlag >= mindAufschlag)
                        {
                            if (rw.PositionY + rw.Thickness - seite.PositionY >= mindAufschlag)
                            {
                                return true;
                            }
                            return false;
                        }
                        return false;
                    };

                    #region RÜCKWAND SETZEN

                    // Even without a back panel, a panel of exactly Höhe by Breite is created and
                    // set back by RückwandRücksprung from the zone's rear. It is not selectable
                    // and gets Joint None, so later code such as the nested zone still receives a
                    // rear boundary.
                    if (this.aw_PD_RückwandTyp.CurrentValue == MaterialDefaults.RückwandTyp_8er.item_RwTyp_OhneRückwand)
                    {
                        RückwandTeil = Panel3.GetOrCreate(a118Decke, "Rückwand", this.Gruppe + "RW", Höhe, Breite, this.panelMaterial, false, KanteLeer, KanteLeer, KanteLeer, KanteLeer,
                             new graficInterface.Vector3(bauteilOrigin.X, bauteilOrigin.Y + Tiefe - this.RückwandRücksprung, bauteilOrigin.Z), Panel3.FrontOrientation);
                        RückwandTeil.IsSelectable = false;
                        RückwandTeil.Joint = SurfaceKind.None;
                    }
                    // Both grooved types share this sizing. Each side adds 4.5 when thinner than
                    // 18 and 6 otherwise. A side adds 0 only when hidden and not marked, so a
                    // hidden but marked side still extends the panel.
                    if (this.aw_PD_RückwandTyp.CurrentValue == MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingenutet || this.aw_PD_RückwandTyp.CurrentValue == MaterialDefaults.RückwandTyp_8er.item_RwTyp_EingenutetMitSchrankaufhänger)
                    {
                        // Boden links dünner wie 18mm?
                        float rwLinksVor = BtLinks.Thickness < 18 ? 4.5f : 6;
                        if (BtLinks.IsHidden && !BtLinks.IsMarked)
                        {
                            rwLinksVor = 0;
                        }
                        // Boden rechts dünner wie 18mm?
                        float rwRechtsVor = BtRechts.Thickness < 18 ? 4.5f : 6;
                        if (BtRechts.IsHidden && !BtRechts.IsMarked)
                        {
                            rwRechtsVor = 0;
                        }
                        // Boden oben dünner wie 18mm?
                        float rwObenVor = BtOben1.Thickness < 18 ? 4.5f : 6;
                        if (BtOben1.IsHidden && !BtOben1.IsMarked)
                        {
                            rwObenVor = 0;
                        }
                        // Boden unten dünner wie 18mm?
                        float rwUntenVor = BtUnten.Thickness < 18 ? 4.5f : 6;
                        if (BtUnten.IsHidden && !BtUnten.IsMarked)
                        {
                            rwUntenVor = 0;
                        }
                        // The extensions are added on both ends, and the origin moves left and
                        // down by the left and bottom extensions, so the panel grows outward into
                        // the grooves. Example: Höhe 700 with 19-thick top and bottom panels gives
                        // 712 and Z starting 6 below the origin.
                        float rückwandHöhe = Höhe + rwObenVor + rwUntenVor;
                        float rückwandBreite = Breite + rwLinksVor + rwRechtsVor;
                        RückwandTeil = Panel3.GetOrCreate(a118Decke, "Rückwand", this.Gruppe + "RW", rückwandHöhe, rückwandBreite, this.panelMaterial, faser, KanteLeer, KanteLeer, KanteLeer, KanteLeer,
                             new graficInterface.Vector3(bauteilOrigin.X - rwLinksVor, bauteilOrigin.Y + Tiefe - this.RückwandRücksprung, bauteilOrigin.Z - rwUntenVor), Panel3.FrontOrientation);

                        // The active top panel is the one whose Y span contains the back panel's
                        // front face. When both top panels match, BtOben2 wins because it is
                        // checked second. When neither matches, it stays null and rwAufschlag
                        // returns false, so no top groove is made.
                        Panel3 BtObenAktiv = null;
                        if (RückwandTeil.PositionY >= BtOben1.PositionY && RückwandTeil.PositionY <= (BtOben1.PositionY + BtOben1.Height))
                        {
                            BtObenAktiv = BtOben1;
                        }
                        if (BtOben2 != null)
                        {
                            if (RückwandTeil.PositionY >= BtOben2.PositionY && RückwandTeil.PositionY <= (BtOben2.PositionY + BtOben2.Height))
                            {
                                BtObenAktiv = BtOben2;
                            }
                        }
                        // Thick back panels need a deeper overlap before grooving. Example: a
                        // thickness of 19 raises the minimum to 18.
                        if (RückwandTeil.Thickness > 15f)
                            maxNutbreite = RückwandTeil.Thickness - 1f;

                        // Sides are joined in the order bottom, left, top, right. Each one gets a
                        // groove only when rwAufschlag confirms the overlap, so a side that stops
                        // short of or lies behind the panel is skipped.
                        if (rwAufschlag(BtUnten, RückwandTeil, out bottomItemPosition, out rwUntenAufschlag, maxNutbreite))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtUnten, VorhandeneNutenAusfraesen);
                        }
                        if (rwAufschlag(BtLinks, RückwandTeil, out leftItemPosition, out rwLinksAufschlag, maxNutbreite))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtLinks, VorhandeneNutenAusfraesen);
                        }
                        if (rwAufschlag(BtObenAktiv, RückwandTeil, out topItemPosition, out rwObenAufschlag, maxNutbreite))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtObenAktiv, VorhandeneNutenAusfraesen);
                        }
                        if (rwAufschlag(BtRechts, RückwandTeil, out rightItemPosition, out rwRechtsAufschlag, maxNutbreite))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtRechts, VorhandeneNutenAusfraesen);
                        }

                        // The hangers are added only for a clear height of at least 150. Below
                        // that, a modal message is shown and the selection is switched back to the
                        // plain grooved type. The panel and grooves already built in this run stay
                        // as they are.
                        if (this.aw_PD_RückwandTyp.CurrentValue == MaterialDefaults.RückwandTyp_8er.item_RwTyp_EingenutetMitSchrankaufhänger)
                        {
                            // The absolute PositionZ of the first top panel is passed, not a
                            // distance measured from the zone.
                            float offsetToTop = BtOben1.PositionZ;
                            if (Höhe >= 150)
                            {
                                BufferCatalog.AddCabinetHinges(RückwandTeil, BtLinks, BufferCatalog.SchrankAufhängerTyp.SAH215, offsetToTop);
                                BufferCatalog.AddCabinetHinges(RückwandTeil, BtRechts, BufferCatalog.SchrankAufhängerTyp.SAH215, offsetToTop);
                            }
                            else
                            {
                                MessageBox.Show("Schrankaufhänger können nicht gesetzt werden" + "\n" + "Lichtes Maß zwischen Ober- und Unterboden muss mind. 150mm hoch sein." + "\n" + "Rückwandtyp wird auf " + MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingenutet + " gesetzt.");
                                this.aw_PD_RückwandTyp.CurrentValue = MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingenutet;
                            }
                        }
                    }

                    // The rebated type adds 13.5 per side. Unlike the grooved types it checks only
                    // IsHidden, so a hidden but marked side gets no extension. Example: Breite 581
                    // with both sides visible gives 608, starting 13.5 left of the origin.
                    if (this.aw_PD_RückwandTyp.CurrentValue == MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingefälzt)
                    {
                        float dif1 = 13.5f;
                        if (BtLinks.IsHidden)
                        {
                            dif1 = 0;
                        }
                        float dif2 = 13.5f;
                        if (BtRechts.IsHidden)
                        {
                            dif2 = 0;
                        }
                        float dif3 = 13.5f;
                        if (BtOben1.IsHidden)
                        {
                            dif3 = 0;
                        }
                        float dif4 = 13.5f;
                        if (BtUnten.IsHidden)
                        {
                            dif4 = 0;
                        }

                        float rückwandHöhe = Höhe + dif3 + dif4;
                        float rückwandBreite = Breite + dif1 + dif2;
                        RückwandTeil = Panel3.GetOrCreate(a118Decke, "Rückwand", this.Gruppe + "RW", rückwandHöhe, rückwandBreite, this.panelMaterial, faser, KanteLeer, KanteLeer, KanteLeer, KanteLeer,
                             new graficInterface.Vector3(bauteilOrigin.X - dif1, bauteilOrigin.Y + Tiefe - this.RückwandRücksprung, bauteilOrigin.Z - dif4), Panel3.FrontOrientation);

                        // The active top panel is chosen the same way as in the grooved branch,
                        // with the same null result when the panel's front face lies in neither
                        // top panel.
                        Panel3 BtObenAktiv = null;
                        if (RückwandTeil.PositionY >= BtOben1.PositionY && RückwandTeil.PositionY <= (BtOben1.PositionY + BtOben1.Height))
                        {
                            BtObenAktiv = BtOben1;
                        }
                        if (BtOben2 != null)
                        {
                            if (RückwandTeil.PositionY >= BtOben2.PositionY && RückwandTeil.PositionY <= (BtOben2.PositionY + BtOben2.Height))
                            {
                                BtObenAktiv = BtOben2;
                            }
                        }
                        // Rebates need only the fixed overlap of 3. Each one is cut with the extra
                        // value RückwandRücksprung + 0.5 passed to ConnectGroove.
                        if (rwAufschlag(BtUnten, RückwandTeil, out bottomItemPosition, out rwUntenAufschlag, bodenNutTiefeEvenNocheine))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtUnten, VorhandeneFälzeEntfernen, this.RückwandRücksprung + 0.5f);
                        }
                        if (rwAufschlag(BtLinks, RückwandTeil, out leftItemPosition, out rwLinksAufschlag, bodenNutTiefeEvenNocheine))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtLinks, VorhandeneFälzeEntfernen, this.RückwandRücksprung + 0.5f);
                        }
                        if (rwAufschlag(BtObenAktiv, RückwandTeil, out topItemPosition, out rwObenAufschlag, bodenNutTiefeEvenNocheine))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtObenAktiv, VorhandeneFälzeEntfernen, this.RückwandRücksprung + 0.5f);
                        }
                        if (rwAufschlag(BtRechts, RückwandTeil, out rightItemPosition, out rwRechtsAufschlag, bodenNutTiefeEvenNocheine))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtRechts, VorhandeneFälzeEntfernen, this.RückwandRücksprung + 0.5f);
                        }
                    }
                    // Here the active top panel is the last one, BtOben2 when there are two, with
                    // no check against the back panel's position. Each Leg value is a side's rear
                    // face, and the minimum marks the frontmost rear face, where the back panel is
                    // placed.
                    if (this.aw_PD_RückwandTyp.CurrentValue == MaterialDefaults.RückwandTyp_8er.item_RwTyp_StumpfAufschlagendOderEingenutet)
                    {
                        Panel3 BtObenAktiv = BtOben1;
                        if (zweiBodenOben)
                        {
                            BtObenAktiv = BtOben2;
                        }

                        float Leg1hor = BtLinks.PositionY + BtLinks.Height;
                        float Leg2hor = BtRechts.PositionY + BtRechts.Height;
                        float Leg3hor = BtObenAktiv.PositionY + BtObenAktiv.Height;
                        float Leg4hor = BtUnten.PositionY + BtUnten.Height;

                        float minValLegHor = Leg1hor;
                        minValLegHor = Leg2hor < minValLegHor ? Leg2hor : minValLegHor;
                        minValLegHor = Leg3hor < minValLegHor ? Leg3hor : minValLegHor;
                        minValLegHor = Leg4hor < minValLegHor ? Leg4hor : minValLegHor;

                        // A side whose rear face equals the minimum becomes a butt joint: the
                        // panel covers its full thickness (19 when the thickness is 1 or less) and
                        // no groove is made. Every other side is grooved and adds 4.5 when its
                        // material name contains "Mittel", else 9. Ties at the minimum all become
                        // butt joints.
                        float rwLinksVor;
                        bool linksNuten;
                        if (Leg1hor == minValLegHor)
                        {
                            rwLinksVor = BtLinks.Thickness > 1 ? BtLinks.Thickness : 19;
                            linksNuten = false;
                        }
                        else
                        {
                            rwLinksVor = BtLinks.Material.Contains("Mittel") ? 4.5f : 9f;
                            linksNuten = true;
                        }

                        float rwRechtsVor;
                        bool rechtsNuten;
                        if (Leg2hor == minValLegHor)
                        {
                            rwRechtsVor = BtRechts.Thickness > 1 ? BtRechts.Thickness : 19;
                            rechtsNuten = false;
                        }
                        else
                        {
                            rwRechtsVor = BtRechts.Material.Contains("Mittel") ? 4.5f : 9f;
                            rechtsNuten = true;
                        }

                        float rwOben1Vor;
                        bool obenNuten;
                        if (Leg3hor == minValLegHor)
                        {
                            rwOben1Vor = BtObenAktiv.Thickness > 1 ? BtObenAktiv.Thickness : 19;
                            obenNuten = false;
                        }
                        else
                        {
                            rwOben1Vor = BtObenAktiv.Material.Contains("Mittel") ? 4.5f : 9f;
                            obenNuten = true;
                        }

                        float rwUntenVor;
                        bool untenNuten;
                        if (Leg4hor == minValLegHor)
                        {
                            rwUntenVor = BtUnten.Thickness > 1 ? BtUnten.Thickness : 19;
                            untenNuten = false;
                        }
                        else
                        {
                            rwUntenVor = BtUnten.Material.Contains("Mittel") ? 4.5f : 9f;
                            untenNuten = true;
                        }

                        // Example: left and right rear faces at 560 and top and bottom at 580 give
                        // a minimum of 560. Left and right then add 19 each as butt joints, while
                        // top and bottom add 9 each and get grooves.
                        float rückwandHöhe = Höhe + rwUntenVor + rwOben1Vor;
                        float rückwandBreite = Breite + rwLinksVor + rwRechtsVor;
                        RückwandTeil = Panel3.GetOrCreate(a118Decke, "Rückwand", this.Gruppe + "RW", rückwandHöhe, rückwandBreite, this.panelMaterial, faser, KanteLeer, KanteLeer, KanteLeer, KanteLeer,
                             new graficInterface.Vector3(bauteilOrigin.X - rwLinksVor, minValLegHor, bauteilOrigin.Z - rwUntenVor), Panel3.FrontOrientation);

                        if (RückwandTeil.Thickness > 15f)
                            maxNutbreite = RückwandTeil.Thickness - 1f;

                        // Thanks to && short-circuiting, rwAufschlag runs only for grooved sides,
                        // so the out values of butt-jointed sides keep 0.
                        if (linksNuten && rwAufschlag(BtLinks, RückwandTeil, out leftItemPosition, out rwLinksAufschlag, maxNutbreite))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtLinks, VorhandeneNutenAusfraesen);
                        }
                        if (rechtsNuten && rwAufschlag(BtRechts, RückwandTeil, out rightItemPosition, out rwRechtsAufschlag, maxNutbreite))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtRechts, VorhandeneNutenAusfraesen);
                        }
                        if (obenNuten && rwAufschlag(BtObenAktiv, RückwandTeil, out topItemPosition, out rwObenAufschlag, maxNutbreite))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtObenAktiv, VorhandeneNutenAusfraesen);
                        }
                        if (untenNuten && rwAufschlag(BtUnten, RückwandTeil, out bottomItemPosition, out rwUntenAufschlag, maxNutbreite))
                        {
                            GrooveConnector.ConnectGroove(RückwandTeil, BtUnten, VorhandeneNutenAusfraesen);
                        }
                    }
                    // This branch sorts each side into one of three classes against the frontmost
                    // rear face. Class 0 is exactly at the minimum: a butt joint covering the
                    // side's thickness, with no fallback for small values. Class 1 lies less than
                    // 20 behind it: a 13.5 rebate. Class 2 lies farther behind: a groove sized
                    // like the butt-or-groove branch.
                    if (this.aw_PD_RückwandTyp.CurrentValue == MaterialDefaults.RückwandTyp_8er.item_RwTyp_StumpfAufschlagendOderEingefälzt)
                    {
                        Panel3 BtObenAktiv = BtOben1;
                        if (zweiBodenOben)
                            BtObenAktiv = BtOben2;

                        // Each rebate depth stays 0 unless its side falls into class 1, and only
                        // class 1 passes it on to ConnectGroove.
                        float becLInDe = 0;
                        float becRInDe = 0;
                        float becOben1InDe = 0;
                        float becUntenInDe = 0;

                        #region StumpfEingefälzt

                        float leftItemPositionTemp = BtLinks.PositionY + BtLinks.Height;
                        float rightItemPositionTemp = BtRechts.PositionY + BtRechts.Height;
                        float topItemPosition1Temp = BtObenAktiv.PositionY + BtObenAktiv.Height;
                        float bottomItemPositionTemp = BtUnten.PositionY + BtUnten.Height;

                        // The minimum of the four rear faces is both the class reference and the Y
                        // position of the back panel.
                        float posMinVal2 = leftItemPositionTemp;
                        posMinVal2 = rightItemPositionTemp < posMinVal2 ? rightItemPositionTemp : posMinVal2;
                        posMinVal2 = topItemPosition1Temp < posMinVal2 ? topItemPosition1Temp : posMinVal2;
                        posMinVal2 = bottomItemPositionTemp < posMinVal2 ? bottomItemPositionTemp : posMinVal2;

                        // Example: minimum 560 with a side's rear face at 572 gives a difference
                        // of 12, below 20. The side becomes class 1 with a rebate depth of 12.5. A
                        // rear face at 600 gives 40 and class 2; one at 560 gives class 0.
                        float rwLinksVorTemp;
                        int leftItemPositionTempUse;
                        if (leftItemPositionTemp == posMinVal2)
                        {
                            rwLinksVorTemp = BtLinks.Thickness;
                            leftItemPositionTempUse = 0;
                        }
                        else if (leftItemPositionTemp - posMinVal2 < 20)
                        {
                            rwLinksVorTemp = 13.5f;
                            leftItemPositionTempUse = 1;
                            becLInDe = leftItemPositionTemp - posMinVal2 + 0.5f;
                        }
                        else
                        {
                            rwLinksVorTemp = BtLinks.Material.Contains("Mittel") ? 4.5f : 9f;
                            leftItemPositionTempUse = 2;
                        }

                        float rwRechtsVorTemp;
                        int rightItemPositionTempUse;
                        if (rightItemPositionTemp == posMinVal2)
                        {
                            rwRechtsVorTemp = BtRechts.Thickness;
                            rightItemPositionTempUse = 0;
                        }
                        else if (rightItemPositionTemp - posMinVal2 < 20)
                        {
                            rwRechtsVorTemp = 13.5f;
                            rightItemPositionTempUse = 1;
                            becRInDe = rightItemPositionTemp - posMinVal2 + 0.5f;
                        }
                        else
                        {
                            rwRechtsVorTemp = BtRechts.Material.Contains("Mittel") ? 4.5f : 9f;
                            rightItemPositionTempUse = 2;
                        }

                        float rwOben1VorTemp;
                        int topItemPosition1TempUse;
                        if (topItemPosition1Temp == posMinVal2)
                        {
                            rwOben1VorTemp = BtObenAktiv.Thickness;
                            topItemPosition1TempUse = 0;
                        }
                        else if (topItemPosition1Temp - posMinVal2 < 20)
                        {
                            rwOben1VorTemp = 13.5f;
                            topItemPosition1TempUse = 1;
                            becOben1InDe = topItemPosition1Temp - posMinVal2 + 0.5f;
                        }
                        else
                        {
                            rwOben1VorTemp = BtObenAktiv.Material.Contains("Mittel") ? 4.5f : 9f;
                            topItemPosition1TempUse = 2;
                        }

                        float rwUntenVorTemp;
                        int bottomItemPositionTempUse;
                        if (bottomItemPositionTemp == posMinVal2)
                        {
                            rwUntenVorTemp = BtUnten.Thickness;
                            bottomItemPositionTempUse = 0;
                        }
                        else if (bottomItemPositionTemp - posMinVal2 < 20)
                        {
                            rwUntenVorTemp = 13.5f;
                            bottomItemPositionTempUse = 1;
                            becUntenInDe = bottomItemPositionTemp - posMinVal2 + 0.5f;
                        }
                        else
                        {
                            rwUntenVorTemp = BtUnten.Material.Contains("Mittel") ? 4.5f : 9f;
                            bottomItemPositionTempUse = 2;
                        }

                        // Class 0 extends by the side's thickness, class 1 by 13.5 and class 2 by
                        // 4.5 or 9. The origin moves left and down by the left and bottom
                        // extensions.
                        float RückwandHöheTemp = Höhe + rwUntenVorTemp + rwOben1VorTemp;
                        float RückwandBreiteTemp = Breite + rwLinksVorTemp + rwRechtsVorTemp;

                        RückwandTeil = Panel3.GetOrCreate(a118Decke, "Rückwand", this.Gruppe + "RW", RückwandHöheTemp, RückwandBreiteTemp, this.panelMaterial, faser, KanteLeer, KanteLeer, KanteLeer, KanteLeer,
                             new graficInterface.Vector3(bauteilOrigin.X - rwLinksVorTemp, posMinVal2, bauteilOrigin.Z - rwUntenVorTemp), Panel3.FrontOrientation);

                        // Class 1 uses the overlap minimum of 3 and its own rebate depth. Class 2
                        // uses maxNutbreite, which this branch never raises from Width + 5. Class
                        // 2 still passes the rebate flag to ConnectGroove, and class 0 gets no
                        // joint.
                        if (leftItemPositionTempUse == 1)
                        {
                            if (rwAufschlag(BtLinks, RückwandTeil, out leftItemPosition, out rwLinksAufschlag, bodenNutTiefeEvenNocheine))
                            {
                                GrooveConnector.ConnectGroove(RückwandTeil, BtLinks, VorhandeneFälzeEntfernen, becLInDe);
                            }
                        }
                        else if (leftItemPositionTempUse == 2)
                        {
                            if (rwAufschlag(BtLinks, RückwandTeil, out leftItemPosition, out rwLinksAufschlag, maxNutbreite))
                            {
                                GrooveConnector.ConnectGroove(RückwandTeil, BtLinks, VorhandeneFälzeEntfernen);
                            }
                        }

                        if (rightItemPositionTempUse == 1)
                        {
                            if (rwAufschlag(BtRechts, RückwandTeil, out rightItemPosition, out rwRechtsAufschlag, bodenNutTiefeEvenNocheine))
                            {
                                GrooveConnector.ConnectGroove(RückwandTeil, BtRechts, VorhandeneFälzeEntfernen, becRInDe);
                            }
                        }
                        else if (rightItemPositionTempUse == 2)
                        {
                            if (rwAufschlag(BtRechts, RückwandTeil, out rightItemPosition, out rwRechtsAufschlag, maxNutbreite))
                            {
                                GrooveConnector.ConnectGroove(RückwandTeil, BtRechts, VorhandeneFälzeEntfernen);
                            }
                        }

                        if (topItemPosition1TempUse == 1)
                        {
                            if (rwAufschlag(BtObenAktiv, RückwandTeil, out topItemPosition, out rwObenAufschlag, bodenNutTiefeEvenNocheine))
                            {
                                GrooveConnector.ConnectGroove(RückwandTeil, BtObenAktiv, VorhandeneFälzeEntfernen, becOben1InDe);
                            }
                        }
                        else if (topItemPosition1TempUse == 2)
                        {
                            if (rwAufschlag(BtObenAktiv, RückwandTeil, out topItemPosition, out rwObenAufschlag, maxNutbreite))
                            {
                                GrooveConnector.ConnectGroove(RückwandTeil, BtObenAktiv, VorhandeneFälzeEntfernen);
                            }
                        }

                        if (bottomItemPositionTempUse == 1)
                        {
                            if (rwAufschlag(BtUnten, RückwandTeil, out bottomItemPosition, out rwUntenAufschlag, bodenNutTiefeEvenNocheine))
                            {
                                GrooveConnector.ConnectGroove(RückwandTeil, BtUnten, VorhandeneFälzeEntfernen, becUntenInDe);
                            }
                        }
                        else if (bottomItemPositionTempUse == 2)
                        {
                            if (rwAufschlag(BtUnten, RückwandTeil, out bottomItemPosition, out rwUntenAufschlag, maxNutbreite))
                            {
                                GrooveConnector.ConnectGroove(RückwandTeil, BtUnten, VorhandeneFälzeEntfernen);
                            }
                        }

                        #endregion StumpfEingefälzt
                    }

                    #region StumpferAnschlag19er

                    // This branch takes each side's allowance from a numeric input and each edge
                    // banding from a pulldown. The panel is placed RückwandRücksprung in front of
                    // the frontmost rear face. Sides are then either flagged as colliding or
                    // joined with the connector chosen in aw_PD_RwKorpusVerbinder.
                    if (this.aw_PD_RückwandTyp.CurrentValue == MaterialDefaults.RückwandTyp_19er.item_RwTyp_StumpfEinschlagendOderAufschlagend)
                    {
                        float RwAufmaßLinks = this.aw_NB_RückwandAufmaß_Links.Value;
                        float RwAufmaßRechts = this.aw_NB_RückwandAufmaß_Rechts.Value;
                        float RwAufmaßOben = this.aw_NB_RückwandAufmaß_Oben.Value;
                        float RwAufmaßUnten = this.aw_NB_RückwandAufmaß_Unten.Value;

                        // BoardCatalog.GetEdgeBanding turns each pulldown choice into an ItemStyle
                        // for the current panel material.
                        ItemStyle RwKanteLinks = BoardCatalog.GetEdgeBanding(this.aw_PD_RückwandBekantungLinks.CurrentValue, panelMaterial);
                        ItemStyle RwKanteRechts = BoardCatalog.GetEdgeBanding(this.aw_PD_RückwandBekantungRechts.CurrentValue, panelMaterial);
                        ItemStyle RwKanteOben = BoardCatalog.GetEdgeBanding(this.aw_PD_RückwandBekantungOben.CurrentValue, panelMaterial);
                        ItemStyle RwKanteUnten = BoardCatalog.GetEdgeBanding(this.aw_PD_RückwandBekantungUnten.CurrentValue, panelMaterial);

                        Panel3 BtObenAktiv = BtOben1;
                        if (zweiBodenOben)
                            BtObenAktiv = BtOben2;

                        // As in the other butt branches, the minimum of the four rear faces is
                        // taken. Here it is pulled forward by RückwandRücksprung to give the
                        // panel's front Y.
                        float leftPosition = BtLinks.PositionY + BtLinks.Height;
                        float rightPosition = BtRechts.PositionY + BtRechts.Height;
                        float topPosition = BtObenAktiv.PositionY + BtObenAktiv.Height;
                        float bottomPosition = BtUnten.PositionY + BtUnten.Height;
                        float minPositionValue = leftPosition;
                        minPositionValue = rightPosition < minPositionValue ? rightPosition : minPositionValue;
                        minPositionValue = topPosition < minPositionValue ? topPosition : minPositionValue;
                        minPositionValue = bottomPosition < minPositionValue ? bottomPosition : minPositionValue;
                        minPositionValue -= RückwandRücksprung;

                        // RückpositionMinus is the panel's front Y plus panelMaterial.Width. The
                        // collision and flush tests below use it as the far end of the panel's Y
                        // span.
                        float RückpositionMinus = minPositionValue + panelMaterial.Width;
                        // The first four values repeat the rear faces computed above, and the next
                        // four are the front faces (PositionY) of the same panels, in the order
                        // left, right, active top, bottom.
                        float bottomBodenLeft = BtLinks.PositionY + BtLinks.Height;
                        float bottomBodenRight = BtRechts.PositionY + BtRechts.Height;
                        float topBoden2Top = BtObenAktiv.PositionY + BtObenAktiv.Height;
                        float topBoden2Bottom = BtUnten.PositionY + BtUnten.Height;
                        float leftBodenBottom = BtLinks.PositionY;
                        float rightBodenBottom = BtRechts.PositionY;
                        float bottomBodenTop = BtObenAktiv.PositionY;
                        float bottomBodenBottom = BtUnten.PositionY;

                        // A positive allowance makes the panel reach over that side. The origin
                        // shifts left and down by the left and bottom allowances.
                        float RückwandHöhe = Höhe + RwAufmaßUnten + RwAufmaßOben;
                        float RückwandBreite = Breite + RwAufmaßLinks + RwAufmaßRechts;

                        // GetOrCreate takes the edge bandings in the order left, right, bottom,
                        // top.
                        RückwandTeil = Panel3.GetOrCreate(a118Decke, "Rückwand", this.Gruppe + "RW", RückwandHöhe, RückwandBreite, this.panelMaterial, faser,
                            RwKanteLinks, RwKanteRechts, RwKanteUnten, RwKanteOben,
                            new graficInterface.Vector3(bauteilOrigin.X - RwAufmaßLinks, minPositionValue, bauteilOrigin.Z - RwAufmaßUnten), Panel3.FrontOrientation);

                        #region vorbehandlungRW

                        // For each visible side with a positive allowance, the panel's Y span is
                        // tested against the side's span with strict comparisons. On overlap, a
                        // PartInfo warning carrying the panel's position and size is added, but
                        // the panel is still created. Example: a side spanning Y 0 to 560 with
                        // Rücksprung 0 puts the panel at 560, which is not below 560, so nothing
                        // is added. With Rücksprung 10 the panel sits at 550 and a warning is
                        // added.
                        if ((!BtLinks.IsHidden) && (RwAufmaßLinks > 0))
                        {
                            if (RückpositionMinus > leftBodenBottom && minPositionValue < bottomBodenLeft)
                            {
                                a118Decke.Segments.Add(new PartInfo("Die Rückwand kollidiert mit dem linken Bauteil", "Die Rückwand kollidiert mit dem linken Bauteil,\nändern Sie den Wert \"Aufmaß Links\" auf 0", new graficInterface.Vector3(RückwandTeil.PositionX, RückwandTeil.PositionY, RückwandTeil.PositionZ), RückwandTeil.Width, RückwandTeil.Height, RückwandTeil.Thickness, a118Decke.Description));
                            }
                        }
                        if ((!BtRechts.IsHidden) && (RwAufmaßRechts > 0))
                        {
                            if (RückpositionMinus > rightBodenBottom && minPositionValue < bottomBodenRight)
                            {
                                a118Decke.Segments.Add(new PartInfo("Die Rückwand kollidiert mit dem rechten Bauteil", "Die Rückwand kollidiert mit dem rechten Bauteil,\nändern Sie den Wert \"Aufmaß Rechts\" auf 0", new graficInterface.Vector3(RückwandTeil.PositionX, RückwandTeil.PositionY, RückwandTeil.PositionZ), RückwandTeil.Width, RückwandTeil.Height, RückwandTeil.Thickness, a118Decke.Description));
                            }
                        }
                        if ((!BtObenAktiv.IsHidden) && (RwAufmaßOben > 0))
                        {
                            if (RückpositionMinus > bottomBodenTop && minPositionValue < topBoden2Top)
                            {
                                a118Decke.Segments.Add(new PartInfo("Die Rückwand kollidiert mit dem oberen Bauteil", "Die Rückwand kollidiert mit dem oberen Bauteil,\nändern Sie den Wert \"Aufmaß Oben\" auf 0", new graficInterface.Vector3(RückwandTeil.PositionX, RückwandTeil.PositionY, RückwandTeil.PositionZ), RückwandTeil.Width, RückwandTeil.Height, RückwandTeil.Thickness, a118Decke.Description));
                            }
                        }
                        if ((!BtUnten.IsHidden) && (RwAufmaßUnten > 0))
                        {
                            if (RückpositionMinus > bottomBodenBottom && minPositionValue < topBoden2Bottom)
                            {
                                a118Decke.Segments.Add(new PartInfo("Die Rückwand kollidiert mit dem unteren Bauteil", "Die Rückwand kollidiert mit dem unteren Bauteil,\nändern Sie den Wert \"Aufmaß Unten\" auf 0", new graficInterface.Vector3(RückwandTeil.PositionX, RückwandTeil.PositionY, RückwandTeil.PositionZ), RückwandTeil.Width, RückwandTeil.Height, RückwandTeil.Thickness, a118Decke.Description));
                            }
                        }

                        // With zero allowance, a side is joined only when rwAufschlag finds an
                        // overlap of at least bodenNutTiefe. Otherwise the allowance must exceed
                        // half the side's thickness plus 7 (19 when the thickness is 1 or less),
                        // and the panel must sit exactly flush against the side's rear or front
                        // face. Example: thickness 16 needs an allowance above 15.
                        if (RwAufmaßLinks == 0)
                        {
                            if (rwAufschlag(BtLinks, RückwandTeil, out leftItemPosition, out rwLinksAufschlag, bodenNutTiefe))
                            {
                                PartConnector.ConnectByItem(BtLinks, RückwandTeil, Side.Standard, this.aw_PD_RwKorpusVerbinder.CurrentValue, 0f, 0f);
                            }
                        }
                        else if (BtLinks != null)
                        {
                            if (RwAufmaßLinks > ((BtLinks.Thickness > 1) ? BtLinks.Thickness : 19) / 2 + 7)
                            {
                                if (minPositionValue == bottomBodenLeft || RückpositionMinus == leftBodenBottom)
                                {
                                    PartConnector.ConnectByItem(BtLinks, RückwandTeil, Side.Standard, this.aw_PD_RwKorpusVerbinder.CurrentValue, 0f, 0f);
                                }
                            }
                        }

                        // The right side follows the same rules as the left, but the allowance
                        // case connects with Side.Mirrored.
                        if (RwAufmaßRechts == 0)
                        {
                            if (rwAufschlag(BtRechts, RückwandTeil, out rightItemPosition, out rwRechtsAufschlag, bodenNutTiefe))
                            {
                                PartConnector.ConnectByItem(BtRechts, RückwandTeil, Side.Standard, this.aw_PD_RwKorpusVerbinder.CurrentValue, 0f, 0f);
                            }
                        }
                        else if (BtRechts != null)
                        {
                            if (RwAufmaßRechts > ((BtRechts.Thickness > 1) ? BtRechts.Thickness : 19) / 2 + 7)
                            {
                                if (minPositionValue == bottomBodenRight || RückpositionMinus == rightBodenBottom)
                                {
                                    PartConnector.ConnectByItem(BtRechts, RückwandTeil, Side.Mirrored, this.aw_PD_RwKorpusVerbinder.CurrentValue, 0f, 0f);
                                }
                            }
                        }

                        // The top panel follows the same rules and connects with Side.Standard in
                        // both cases.
                        if (RwAufmaßOben == 0)
                        {
                            if (rwAufschlag(BtObenAktiv, RückwandTeil, out topItemPosition, out rwObenAufschlag, bodenNutTiefe))
                            {
                                PartConnector.ConnectByItem(BtObenAktiv, RückwandTeil, Side.Standard, this.aw_PD_RwKorpusVerbinder.CurrentValue, 0f, 0f);
                            }
                        }
                        else if (BtObenAktiv != null)
                        {
                            if (RwAufmaßOben > ((BtObenAktiv.Thickness > 1) ? BtObenAktiv.Thickness : 19) / 2 + 7)
                            {
                                if (minPositionValue == topBoden2Top || RückpositionMinus == bottomBodenTop)
                                {
                                    PartConnector.ConnectByItem(BtObenAktiv, RückwandTeil, Side.Standard, this.aw_PD_RwKorpusVerbinder.CurrentValue, 0f, 0f);
                                }
                            }
                        }

                        // The bottom panel follows the same rules, with Side.Mirrored in the
                        // allowance case as on the right.
                        if (RwAufmaßUnten == 0)
                        {
                            if (rwAufschlag(BtUnten, RückwandTeil, out bottomItemPosition, out rwUntenAufschlag, bodenNutTiefe))
                            {
                                PartConnector.ConnectByItem(BtUnten, RückwandTeil, Side.Standard, this.aw_PD_RwKorpusVerbinder.CurrentValue, 0f, 0f);
                            }
                        }
                        else if (BtUnten != null)
                        {
                            if (RwAufmaßUnten > ((BtUnten.Thickness > 1) ? BtUnten.Thickness : 19) / 2 + 7)
                            {
                                if (minPositionValue == topBoden2Bottom || RückpositionMinus == bottomBodenBottom)
                                {
                                    PartConnector.ConnectByItem(BtUnten, RückwandTeil, Side.Mirrored, this.aw_PD_RwKorpusVerbinder.CurrentValue, 0f, 0f);
                                }
                            }
                        }
                        #endregion vorbehandlungRW
                    }
                    #endregion StumpferAnschlag19er

                    #endregion RÜCKWAND SETZEN

                    #region Aufrufen der Basismethode

                    // The nested zone gets the new back panel in place of BtHinten. When no branch
                    // matched the selected type, RückwandTeil is still null and null is passed on.
                    if (this.ArtikelZone != null)
                    {
                        this.ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, BtVorne, RückwandTeil);
                    }
                    #endregion Aufrufen der Basismethode
                }
                catch (Exception exp)
                {
                    // The error entry is attached to the left panel's board. Its origin uses
                    // BtLinks.PositionY rather than the front panel's rear face. It is sized by
                    // Höhe, Breite and Tiefe as last assigned, which may come from an earlier run
                    // if the failure came before they were set.
                    IPlacementItem Decke = BtLinks.Board;
                    graficInterface.Vector3 Origin = new graficInterface.Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
                    Decke.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + this.Name + "\n" + exp.Message, "Fehler beim aufbauen der ArtikelZone " + this.Name + "\n" + exp.Message, Origin, this.Höhe, this.Breite, this.Tiefe, Decke.Description));
                }
            }
            #endregion IArtikelZone Member
        }

        private partial class Fachteiler : IArtikelZone
        {
            #region IArtikelZone Member

            /// <summary>
            /// These auto-properties store any value as given, including negative sizes or null
            /// lists, with no check.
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

            /// <summary>
            /// Fachteiler has its own Gruppe field, separate from the one Rückwand uses to build
            /// its panel key.
            /// </summary>
            private string Gruppe;

            private ReportLayout[] PlaSetFachteiler;
            private DisplayItem[] PlaMatFachteiler;
            private ItemStyle[] KanteFachteiler;

            private SettingItem[] aw_ÜS_Fachteiler;

            /// <summary>
            /// Like all the item strings here, these fields stay null until assigned, so a
            /// comparison against them fails until then.
            /// </summary>
            private string item_TeilerTyp_Einlegeboden;
            private string item_TeilerTyp_KleiderStange;
            // Kleiderstange
            private NumericInput aw_NB_KleiderStangeHöhenkorrektur;
            private string[] items_TeilerTyp;
            private PulldownControl[] aw_PD_TeilerTyp;
            private string item_AnzahlTeiler_NachFachhöhe;
            private string item_AnzahlTeiler_DurchTeilung;
            private string[] items_AnzahlTeiler1;
            private string[] items_AnzahlTeiler23;
            private PulldownControl[] aw_PD_AnzahlTeiler;

            /// <summary>
            /// The count starts at 0 until assigned.
            /// </summary>
            private int AnzahlFachteilerTypen;

            private PanelInputField aw_LB_LtFachteiler;

            //Bohrungen
            private string[] items_AnzBohrungen;
            private PulldownControl aw_PD_AnzBohrungen;
            private string[] items_RasterBohrungen;
            private PulldownControl aw_PD_RasterBohrungen;

            #region Horizontale Aufmaße

            private NumericInput aw_NB_MinHöheTeiler;
            private NumericInput aw_NB_MinHöheRest;

            #endregion

            #region Bodendicke und Randausbildung

            private PulldownControl[] aw_PD_MaterialTyp_19er;
            private PulldownControl[] aw_PD_Material_19er;
            private PulldownControl[] aw_PD_Bekantung_19er;
            private PulldownControl[] aw_PD_MaterialTyp_30er;
            private PulldownControl[] aw_PD_Material_30er;
            private PulldownControl[] aw_PD_Bekantung_30er;
            private PulldownControl[] aw_PD_BodenDicke;
            private PulldownControl aw_PD_BekantungsPositionAlle;
            private string[] items_BekantungsPosition;
            private string item_BekantungsPos_Vorne;
            private string item_BekantungsPos_VornUndHinten;
            private string item_BekantungsPos_Umlaufend;
            #endregion

            // Rücksprung
            public NumericInput aw_NB_RücksprungVorne;

            // Bodenträger
            private PulldownControl[] aw_PD_Bodenträger;

            // Kleiderstange setzen
            private string item_EbOhneKleiderStange;
            private string item_EbMitKleiderStange;
            private string[] items_StangeUnterBoden;
            private PulldownControl[] aw_PD_StangeUnterBoden;
            private string[] items_PositionDerStange;
            private PulldownControl[] aw_PD_PositionDerStange;
            private NumericInput[] aw_NB_AbstandStangeVonVkBoden;
            private string[] items_NurKleiderstange;
            private PulldownControl[] aw_PD_NurKleiderstange;

            // ja - nein
            private string item_JA;
            private string item_NEIN;

            // Weitere Fachteiler 2 und 3
            private string[] items_WeitereFachTeiler;
            private PulldownControl aw_PD_WeitereFachTeiler2;
            private PulldownControl aw_PD_WeitereFachTeiler3;

            /// <summary>
            /// The flag starts as false until assigned.
            /// </summary>
            private bool LochreiheGehtDurch;
        }
    }
}
