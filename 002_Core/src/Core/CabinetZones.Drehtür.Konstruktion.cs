/*
 * Builds the front panels of one swing-door zone from the six carcass panels around it. It first
 * works out the inner opening, then settles the overlay on each of the four sides and picks hinge
 * article codes, note tags and opening angles. Finally it creates one, two or three front panels
 * and attaches hinges, handles, locks, buffers, push-to-open fittings and collision spaces to
 * them. KonstruktionBerechnen has two independent branches, chosen by aw_PD_FrontTyp:
 * board-material fronts and aluminium-frame fronts. Each branch repeats the same build sequence
 * for every value of aw_PD_AnschlagSeite. It reads the configurator controls (aw_PD_*, aw_NB_*),
 * writes corrected values back into several of them, stores state such as PlaSetTür, Tür_Mat19er,
 * TürEinrückMass and PushToOpen on the instance, and turns any exception into a PartInfo message
 * on the left panel's board.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using graficInterface;

namespace Core
{
    static partial class CabinetZones
    {
        private partial class Drehtür : IArtikelZone
        {
            /// <summary>
            /// Receives the panels bounding the zone: left, right, an array of top panels, bottom,
            /// front and back. Each axis is read from a different pair: X from the sides, Y from
            /// front and back, Z from top and bottom. All of them must be positioned before the
            /// call. BtHinten only feeds the opening depth, and BtVorne only the depth and the
            /// front line. Nothing is returned: the results are the created or fetched front panels
            /// and the entries added to board Segments and CollisionSpaces.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                // Everything runs inside one try block. Any failure, such as a null top panel,
                // control text that Convert.ToSingle cannot parse, or a throwing catalog call,
                // ends in the catch at the bottom, which records a message instead of rethrowing.
                // Panels, hinges and fittings created before the failure are not undone by this
                // method.
                try
                {
                    #region KORPUS BERECHNEN

                    // eigene Bauteil definieren
                    Panel3 BtOben1 = null; if (BtOben.Length == 1) { BtOben1 = BtOben[0]; }
                    // Only the first top panel is used for the height, the hinge margins, the
                    // inset rules and the top connectors, whether one or two are passed. With an
                    // empty array or more than two entries BtOben1 stays null, so the height
                    // computation below throws and the catch reports it. The full BtOben array is
                    // still handed to every AddPushToOpenFitting call.
                    if (BtOben.Length == 2) { BtOben1 = BtOben[0]; }

                    // neue Tür anlegen
                    IPlacementItem KBPlaSet = BtLinks.Board;

                    // Clear inner width: the right panel's thickness is subtracted from its X, the
                    // left panel's X is used as is. Example: BtLinks.PositionX 19,
                    // BtRechts.PositionX 619 and thickness 19 give 619 - 19 - 19 = 581. Every door
                    // width below starts from this value plus the side overlays.
                    float KBBreite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    // Inner depth from the back of the front panel to the back panel's Y. It feeds
                    // only the viewport value below and plays no part in the construction.
                    float KBTiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;
                    // Clear inner height from the top face of the bottom panel to BtOben1's Z.
                    // Example: BtUnten at Z 100 with thickness 19 and BtOben1 at Z 819 give 819 -
                    // 100 - 19 = 700. Door heights are this plus the top and bottom overlays.
                    float KBHöhe = BtOben1.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    // Front-left-bottom corner of the opening: the left panel's X, the Y just
                    // behind the front panel, and the Z just above the bottom panel. Door
                    // positions, hinge margins, the inset limits and the final error message are
                    // all measured from this point.
                    Vector3 KBVorneLinks = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);

                    // Division string passed to every hinge connection and fixed-panel strap. It
                    // is the literal "#Topfbänder" when the band position control is on automatic,
                    // otherwise the text of aw_LB_BandLineareTeilung. The same list control's
                    // Formatter is checked once more at the very end of the method.
                    string KBBandLineareTeilung = aw_PD_BandPosition.CurrentValue == item_BandPosition_Automatisch ? "#Topfbänder" : aw_LB_BandLineareTeilung.Text2;


                    // Aufschlagsberechnung

                    bool AufschlagsBerechnung = aw_PD_AufschlagsBerechnung.CurrentValue == item_AufschlagsBerechnung_Automatisch;
                    // The manual flag is the plain negation of the automatic one, so exactly one
                    // is true. The code tests each flag in its own if-block rather than using
                    // else, which keeps the automatic and manual rules side by side.
                    bool AufschlagsBerechnung_Manuell = !AufschlagsBerechnung;

                    // True when the hinge-side selection puts hinges on the left carcass panel:
                    // plain left, double door, left with fixed panel, and both
                    // double-door-with-fixed-panel values. In manual mode these sides read the
                    // restricted drop-down aw_PD_AufschlagLinks; every other side reads the free
                    // numeric box aw_NB_AufschlagLinks.
                    bool BtLinks_istAnschlag = (aw_PD_AnschlagSeite.CurrentValue == "links" || aw_PD_AnschlagSeite.CurrentValue == "Doppeltür" || aw_PD_AnschlagSeite.CurrentValue == "links mit fester Blende" || aw_PD_AnschlagSeite.CurrentValue == "Doppeltür links mit fester Blende" || aw_PD_AnschlagSeite.CurrentValue == "Doppeltür rechts mit fester Blende");
                    // Mirror rule for the right panel. Both double-door-with-fixed-panel values
                    // appear in both lists, so for those layouts both sides take their manual
                    // overlay from the drop-downs.
                    bool BtRechts_istAnschlag = (aw_PD_AnschlagSeite.CurrentValue == "rechts" || aw_PD_AnschlagSeite.CurrentValue == "Doppeltür" || aw_PD_AnschlagSeite.CurrentValue == "rechts mit fester Blende" || aw_PD_AnschlagSeite.CurrentValue == "Doppeltür links mit fester Blende" || aw_PD_AnschlagSeite.CurrentValue == "Doppeltür rechts mit fester Blende");

                    // Overlay doors are simply those that are not inset. The flag later picks the
                    // Y limit for the hinge mechanism and, for fixed panels, the connector code
                    // and relation used against the top and bottom boards.
                    bool TürIstAufgeschlagen = !TürIstEinliegend;

                    // The viewport is only moved when this zone's group is the selected node, so
                    // rebuilding other zones leaves the view alone.
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        // The opening corner becomes the view target, and the three ViewAngle
                        // properties receive the opening's width, depth and height in that order.
                        ArticleConfigurator.ViewTarget = KBVorneLinks;
                        ArticleConfigurator.ViewAngleX = KBBreite;
                        ArticleConfigurator.ViewAngleY = KBTiefe;
                        ArticleConfigurator.ViewAngleZ = KBHöhe;
                    }


                    // Opening angles per hinge family. Their only use is as the angle argument of
                    // CollisionChecker.AddOpenDoorRoom. Which constant a side gets depends on the
                    // overlay range it falls into: for the first 110 option an overlay in [6.5,
                    // 14.5) gets ÖffnungsWinkelStdRechts (20.0), one in [14.5, 19] gets
                    // ÖffnungsWinkelStdLinks (10.5), and the inset window gets 29.5.
                    float ÖffnungsWinkelStdLinks = 10.5f;
                    float ÖffnungsWinkelStdRechts = 20.0f;
                    float ÖffnungsWinkelStdLinksLinksMitBlende = 29.5f;

                    // This set is used by two of the 110 hinge options in the board branch, by the
                    // inset range of the 165 push-to-open option, and by one option of the
                    // aluminium branch: 21.0 for the K95 range, 11.5 for the K00 range and 31.0
                    // for the inset range.
                    float ÖffnungsWinkelPthoLinks = 11.5f;
                    float ÖffnungsWinkelPthoRechts = 21.0f;
                    float ÖffnungsWinkelPthoLinksLinksMitBlende = 31.0f;

                    // This set only feeds the aluminium push-to-open codes. Its three values equal
                    // the Std set above.
                    float ÖffnungsWinkelSensysLinks = 10.5f;
                    float ÖffnungsWinkelSensysRechts = 20.0f;
                    float ÖffnungsWinkelSensysLinksLinksMitBlende = 29.5f;

                    // The 165 set has no inset value. In the inset range, the 165 push-to-open
                    // option uses the 31.0 inset angle of the previous set instead.
                    float ÖffnungsWinkelSensys_165_Links = 3.0f;
                    float ÖffnungsWinkelSensys_165_Rechts = 12.0f;

                    // The object-band angles are used crosswise. The overlay window around 16
                    // takes A16Links (9.0), the window around 6.5 takes A16Rechts (13.5), and the
                    // inset -3 case takes A65Links (28.0).
                    float ÖffnungsWinkelObjektBandA16Links = 9.0f;
                    float ÖffnungsWinkelObjektBandA16Rechts = 13.5f;
                    float ÖffnungsWinkelObjektBandA65Links = 28.0f;


                    #region Konstruktion Tür Werkstoff

                    // Board-material fronts. Everything down to the matching #endregion creates
                    // panels cut from the board returned by BoardCatalog.GetBoard. The aluminium
                    // branch further down is a separate if-block that only runs for its own
                    // FrontTyp item.
                    if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_PlattenWerkstoff)
                    {
                        // PlaSetTür and Tür_Mat19er are instance fields, so the chosen board and
                        // its Sidebar item outlive this call. Tür_Mat19er is the material of every
                        // door and fixed panel in this branch, and its Width is used as the door
                        // thickness for the Y offsets.
                        PlaSetTür = BoardCatalog.GetBoard(aw_PD_Material.CurrentValue);
                        Tür_Mat19er = PlaSetTür.Sidebar;


                        // One edge-banding style, looked up from the Bekantung selection and the
                        // door material, is passed for all four edges of every panel this branch
                        // creates.
                        ItemStyle TürLittzenArtOben = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung.CurrentValue, Tür_Mat19er);

                        // The grain flag is false only for the vertical grain item; any other
                        // selection, including an unknown one, gives true.
                        bool TürMaserRichtung = (aw_PD_MaserRichtung.CurrentValue == item_MaserungVertikal ? false : true);

                        // bei einliegender Tür muss die Tür verlängert werden
                        TürEinrückMass = 0;
                        // Example with Tür_Mat19er.Width 19 and KBVorneLinks.Y 19: an overlay door
                        // gets Y = 19 - 19 + 0 = 0, in front of the opening, while an inset door
                        // gets Y = 19 - 19 + 19 = 19, level with the opening's front line.
                        if (TürIstEinliegend)
                            TürEinrückMass = Tür_Mat19er.Width; // Wir müssen die Tür um ihre Stärke in die andere Richtung ziehen
                        if (TürIstEinliegend && aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110 && !TürMitFesterBlende) // Wenn Push2Open muss die Tür eigentlich verlängert werden, aber mit 110° ist sind 3mm Abstand ausreichend
                        {
                            // In the example above this puts the inset push-to-open door at Y = 19
                            // - 19 + 22 = 22, three units further back. The extra 3 applies only
                            // without a fixed panel.
                            TürEinrückMass = Tür_Mat19er.Width + 3f;
                        }

                        float AufschlagLinks = 16;
                        float AufschlagRechts = 16;
                        float AufschlagOben = 16;
                        float AufschlagUnten = 16;

                        // The gap starts from the Fuge drop-down text. Convert.ToSingle parses it
                        // with the current culture, so the decimal separator depends on regional
                        // settings. Text that cannot be parsed throws and lands in the catch
                        // block.
                        float TürSpalt = Convert.ToSingle(aw_PD_Fuge.CurrentValue);

                        // The automatic overlay of each side depends only on whether that panel's
                        // Material string contains "Mittel". Such a panel gets a smaller overlay
                        // than an outer panel. Example: a middle panel on the left and outer
                        // panels elsewhere give 8 / 16 / 16 / 16, or 6.5 / 16 / 16 / 16 when
                        // object bands are active.
                        if (AufschlagsBerechnung)
                        {
                            if (istObjektband)
                            {
                                AufschlagLinks = BtLinks.Material.Contains("Mittel") ? 6.5f : 16.0f;
                                AufschlagRechts = BtRechts.Material.Contains("Mittel") ? 6.5f : 16.0f;
                                AufschlagOben = BtOben1.Material.Contains("Mittel") ? 6.5f : 16.0f;
                                AufschlagUnten = BtUnten.Material.Contains("Mittel") ? 6.5f : 16.0f;
                            }
                            else
                            {
                                AufschlagLinks = BtLinks.Material.Contains("Mittel") ? 8 : 16;
                                AufschlagRechts = BtRechts.Material.Contains("Mittel") ? 8 : 16;
                                AufschlagOben = BtOben1.Material.Contains("Mittel") ? 8 : 16;
                                AufschlagUnten = BtUnten.Material.Contains("Mittel") ? 8 : 16;
                            }
                            // In automatic mode the gap is forced to 3.0 whatever the Fuge control
                            // shows. The control is brought into line with this value further
                            // down.
                            TürSpalt = 3.0f;
                        }

                        // Manual mode: hinge sides read the drop-downs, while non-hinge sides and
                        // top/bottom read the numeric boxes. All values are converted to float, so
                        // text that cannot be parsed throws into the catch block.
                        if (AufschlagsBerechnung_Manuell)
                        {
                            AufschlagLinks = BtLinks_istAnschlag ? Convert.ToSingle(aw_PD_AufschlagLinks.CurrentValue) : Convert.ToSingle(aw_NB_AufschlagLinks.Value);
                            AufschlagRechts = BtRechts_istAnschlag ? Convert.ToSingle(aw_PD_AufschlagRechts.CurrentValue) : Convert.ToSingle(aw_NB_AufschlagRechts.Value);
                            AufschlagOben = Convert.ToSingle(aw_NB_AufschlagOben.Value);
                            AufschlagUnten = Convert.ToSingle(aw_NB_AufschlagUnten.Value);
                        }

                        // The Y line a carcass panel must stay behind to leave room for the hinge
                        // mechanism. For overlay doors this is the opening's front line, for inset
                        // doors one door thickness further back. Example: KBVorneLinks.Y 19 and
                        // thickness 19 give a limit of 19 for overlay doors and 38 for inset
                        // doors.
                        float YHöheMechanikOben = TürIstAufgeschlagen ? KBVorneLinks.Y : KBVorneLinks.Y + Tür_Mat19er.Width;
                        // A left panel whose Y lies in front of that line leaves no room for an
                        // overlay on that side, so the door has to lie inside there.
                        if (BtLinks.PositionY < YHöheMechanikOben)
                        {
                            // -30 / 10 is integer division and yields exactly -3, which converts
                            // to -3f. The hinge ranges further down recognise this value either
                            // through the window (-4.1, -2.9) or by an exact == comparison.
                            if (AufschlagsBerechnung) AufschlagLinks = -30 / 10;
                            if (AufschlagsBerechnung_Manuell)
                            {
                                if (BtLinks_istAnschlag)
                                {
                                    // Only manual hinge sides are snapped: anything at or above -3
                                    // becomes -3 (a manual 16 also becomes -3) and anything below
                                    // becomes -4. If the drop-down has no option whose text equals
                                    // the result, for example no "-4", the overlay falls back to
                                    // -3. Non-hinge sides keep their numeric value in manual mode.
                                    if (AufschlagLinks >= -3.0f) AufschlagLinks = -30 / 10;
                                    else if (AufschlagLinks < -3.0f) AufschlagLinks = -4.0f;
                                    // The comparison uses the float's ToString, which is
                                    // culture-formatted. Whole values such as -4 print without
                                    // decimals and match an option "-4".
                                    if (!aw_PD_AufschlagLinks.Options.Contains(AufschlagLinks.ToString()))
                                    {
                                        AufschlagLinks = -30 / 10;
                                    }
                                }
                            }

                            // A 165-degree hinge is not allowed when the left side carries hinges
                            // and the door has to lie inside. A modal message box blocks until the
                            // user confirms, then the hinge control is set to the 110 equivalent
                            // and validated. CurrentValue is read again by the hinge selection
                            // below, so the substitute already applies in this run.
                            if (BtLinks_istAnschlag && aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys165)
                            {
                                MessageBox.Show("Bei einschlagenden Türen kann ein Topfband mit 165° Öffnungswinkel nicht verwendet werden!", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                aw_PD_BandBeschlag_PWS.ValueBox.Text = MaterialDefaults.Topfbänder.item_TB_Sensys110;
                                aw_PD_BandBeschlag_PWS.CurrentValue = MaterialDefaults.Topfbänder.item_TB_Sensys110;
                                aw_PD_BandBeschlag_PWS.Validate();
                            }

                            // Same substitution for the 165 push-to-open hinge, which becomes the
                            // 110 push-to-open hinge. The PushToOpen flag set further down is
                            // therefore still true.
                            if (BtLinks_istAnschlag && aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165)
                            {
                                MessageBox.Show("Bei einschlagenden Türen kann ein Topfband mit 165° Öffnungswinkel nicht verwendet werden!", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                aw_PD_BandBeschlag_PWS.ValueBox.Text = MaterialDefaults.Topfbänder.item_TB_PushToOpen110;
                                aw_PD_BandBeschlag_PWS.CurrentValue = MaterialDefaults.Topfbänder.item_TB_PushToOpen110;
                                aw_PD_BandBeschlag_PWS.Validate();
                            }
                        }

                        // The right panel follows the left rules: in front of the line means -3 in
                        // automatic mode, snapping to -3 or -4 for a manual hinge side, and
                        // replacement of a 165 hinge with a message box.
                        if (BtRechts.PositionY < YHöheMechanikOben)
                        {
                            if (AufschlagsBerechnung) AufschlagRechts = -30 / 10;
                            if (AufschlagsBerechnung_Manuell)
                            {
                                if (BtRechts_istAnschlag)
                                {
                                    // Example: a manual right overlay of -4.5 becomes -4, while 0
                                    // or 16 become -3. Without a "-4" option the -4 falls back to
                                    // -3.
                                    if (AufschlagRechts >= -3.0f) AufschlagRechts = -30 / 10;
                                    else if (AufschlagRechts < -3.0f) AufschlagRechts = -4.0f;

                                    if (!aw_PD_AufschlagRechts.Options.Contains(AufschlagRechts.ToString()))
                                    {
                                        AufschlagRechts = -30 / 10;
                                    }
                                }
                            }

                            if (BtRechts_istAnschlag && aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys165)
                            {
                                MessageBox.Show("Bei einschlagenden Türen kann ein Topfband mit 165° Öffnungswinkel nicht verwendet werden!", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                aw_PD_BandBeschlag_PWS.ValueBox.Text = MaterialDefaults.Topfbänder.item_TB_Sensys110;
                                aw_PD_BandBeschlag_PWS.CurrentValue = MaterialDefaults.Topfbänder.item_TB_Sensys110;
                                aw_PD_BandBeschlag_PWS.Validate();
                            }

                            if (BtRechts_istAnschlag && aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165)
                            {
                                MessageBox.Show("Bei einschlagenden Türen kann ein Topfband mit 165° Öffnungswinkel nicht verwendet werden!", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                aw_PD_BandBeschlag_PWS.ValueBox.Text = MaterialDefaults.Topfbänder.item_TB_PushToOpen110;
                                aw_PD_BandBeschlag_PWS.CurrentValue = MaterialDefaults.Topfbänder.item_TB_PushToOpen110;
                                aw_PD_BandBeschlag_PWS.Validate();
                            }
                        }

                        // Top and bottom are only forced to -3 in automatic mode. In manual mode
                        // their numeric box values stay even when the top or bottom panel's Y lies
                        // in front of the line, and no hinge substitution is made for them.
                        if (BtOben1.PositionY < YHöheMechanikOben)
                        {   // oben keine Mechanik möglich!
                            // With a top panel standing in front of the line, automatic mode makes
                            // the door lie inside at the top with overlay -3.
                            if (AufschlagsBerechnung) AufschlagOben = -30 / 10;
                        }

                        if (BtUnten.PositionY < YHöheMechanikOben)
                        {   // bei Bodeneinbaugerät keine Mechanik möglich! 
                            // Same for the bottom panel: in automatic mode the door lies inside at
                            // the bottom.
                            if (AufschlagsBerechnung) AufschlagUnten = -30 / 10;
                        }



                        // Controls updaten!
                        aw_NB_AufschlagLinks.TextBox.Text = AufschlagLinks.ToString();
                        // All four numeric boxes receive the final overlays as text and are
                        // validated. This makes a forced -3 or a snapped -4 visible, and in manual
                        // mode those values are what the next run reads for non-hinge sides.
                        aw_NB_AufschlagLinks.Validate();
                        aw_NB_AufschlagRechts.TextBox.Text = AufschlagRechts.ToString();
                        aw_NB_AufschlagRechts.Validate();
                        aw_NB_AufschlagOben.TextBox.Text = AufschlagOben.ToString();
                        aw_NB_AufschlagOben.Validate();
                        aw_NB_AufschlagUnten.TextBox.Text = AufschlagUnten.ToString();
                        aw_NB_AufschlagUnten.Validate();

                        // Hinge-side drop-downs are updated only when the value is one of their
                        // options. Otherwise the drop-down is set to "-3" while the local
                        // AufschlagLinks keeps its value for the rest of this run, so the control
                        // and the built door can differ, for example after an automatic 8 with no
                        // "8" option.
                        if (BtLinks_istAnschlag)
                        {
                            if (aw_PD_AufschlagLinks.Options.Contains(AufschlagLinks.ToString()))
                            {
                                aw_PD_AufschlagLinks.ValueBox.Text = AufschlagLinks.ToString();
                                aw_PD_AufschlagLinks.CurrentValue = AufschlagLinks.ToString();
                                aw_PD_AufschlagLinks.Validate();
                            }
                            else
                            {
                                aw_PD_AufschlagLinks.ValueBox.Text = "-3";
                                aw_PD_AufschlagLinks.CurrentValue = "-3";
                                aw_PD_AufschlagLinks.Validate();
                            }
                        }

                        // The right drop-down follows the same rule, including the "-3" fallback
                        // when no option has the overlay's text.
                        if (BtRechts_istAnschlag)
                        {
                            if (aw_PD_AufschlagRechts.Options.Contains(AufschlagRechts.ToString()))
                            {
                                aw_PD_AufschlagRechts.ValueBox.Text = AufschlagRechts.ToString();
                                aw_PD_AufschlagRechts.CurrentValue = AufschlagRechts.ToString();
                                aw_PD_AufschlagRechts.Validate();
                            }
                            else
                            {
                                aw_PD_AufschlagRechts.ValueBox.Text = "-3";
                                aw_PD_AufschlagRechts.CurrentValue = "-3";
                                aw_PD_AufschlagRechts.Validate();
                            }
                        }


                        // The Fuge control is set to the gap used in this run, or to item_Fuge_3mm
                        // when no option matches. TürSpalt itself keeps its value for the widths
                        // computed below.
                        if (aw_PD_Fuge.Options.Contains(TürSpalt.ToString()))
                        {
                            aw_PD_Fuge.ValueBox.Text = TürSpalt.ToString();
                            aw_PD_Fuge.CurrentValue = TürSpalt.ToString();
                            aw_PD_Fuge.Validate();
                        }
                        else
                        {
                            aw_PD_Fuge.ValueBox.Text = item_Fuge_3mm;
                            aw_PD_Fuge.CurrentValue = item_Fuge_3mm;
                            aw_PD_Fuge.Validate();
                        }


                        #region Topfbandbohrungen mit Stollenbohrungen und Typenarten

                        // Per-side hinge results. An empty code string is how a side without a
                        // matching range is detected later through TBArt*_fehlt. Angles start at
                        // 35 and tags empty, so an unmatched side still gets a swing space with
                        // angle 35 and no note tag.
                        string TBArtLinks = "";
                        string TBArtRechts = "";
                        bool TBArtLinks_fehlt = false;
                        bool TBArtRechts_fehlt = false;
                        string TBArtLinksFesteBlende = "";
                        string TBArtRechtsFesteBlende = "";
                        float ÖffnungsWinkelStrichLinks = 35;
                        float ÖffnungsWinkelStrichRechts = 35;
                        string TBBezeichnungLinks = "";
                        string TBBezeichnungRechts = "";

                        #region TBBohrungVorne

                        // Tags appended to the Note of the created panels. TBBezeichnungStol
                        // always marks a door hung on a fixed panel; the other three follow the
                        // overlay range of the carcass side.
                        string TBBezeichnungStol = "[TB-STOL] ";
                        string TBBezeichnungVoll = "[TB-VOLL] ";
                        string TBBezeichnungHalb = "[TB-HALB] ";
                        string TBBezeichnungEinl = "[TB-EINL] ";

                        // Pre-drill vectors used only for object bands. Only their X changes (2.5
                        // or 5). The object-band check at the end of the branch uses half of each
                        // vector as the position offset and the half-size of the roller collision
                        // spaces.
                        Vector3 Vorbohrung1 = new Vector3(2.5f, 21.0f, 50);
                        Vector3 Vorbohrung2 = new Vector3(2.5f, 21.0f, 50);

                        // Each hinge option maps a side's overlay to an article code, a tag and an
                        // angle. [6.5, 14.5) gives the K95 code with the Halb tag, [14.5, 19] the
                        // K00 code with the Voll tag, and (-4.1, -2.9) the K16 code with the Einl
                        // tag. Values outside every range, such as 0, 5, 19.5 or -5, leave the
                        // code empty. Example: overlay 16 gives TB110K00 with angle 10.5.
                        if (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Intermat110_ohne_Dämpfung) //("TB110")
                        {
                            if (AufschlagLinks >= 6.5f && AufschlagLinks < 14.5f)
                            {
                                TBArtLinks = "TB110K95";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelStdRechts;
                                TBBezeichnungLinks = TBBezeichnungHalb;
                            }
                            if ((AufschlagLinks >= 14.5f) && (AufschlagLinks <= 19))
                            {
                                TBArtLinks = "TB110K00";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelStdLinks;
                                TBBezeichnungLinks = TBBezeichnungVoll;
                            }
                            if ((AufschlagLinks > -4.1f) && (AufschlagLinks < -2.9f))
                            {
                                TBArtLinks = "TB110K16";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelStdLinksLinksMitBlende;
                                TBBezeichnungLinks = TBBezeichnungEinl;
                            }

                            // The right side uses the same three ranges. The ranges do not
                            // overlap, so at most one of the independent if-blocks assigns.
                            if (AufschlagRechts >= 6.5f && AufschlagRechts < 14.5)
                            {
                                TBArtRechts = "TB110K95";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelStdRechts;
                                TBBezeichnungRechts = TBBezeichnungHalb;
                            }
                            if ((AufschlagRechts >= 14.5f) && (AufschlagRechts <= 19))
                            {
                                TBArtRechts = "TB110K00";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelStdLinks;
                                TBBezeichnungRechts = TBBezeichnungVoll;
                            }
                            if ((AufschlagRechts > -4.1f) && (AufschlagRechts < -2.9f))
                            {
                                TBArtRechts = "TB110K16";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelStdLinksLinksMitBlende;
                                TBBezeichnungRechts = TBBezeichnungEinl;
                            }
                        }

                        // The next 110 option uses the same ranges with its own code suffix. Its
                        // angles come from the second constant set: 21.0 for K95, 11.5 for K00 and
                        // 31.0 for the inset range.
                        if (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys110) //("TB110 Sensys")
                        {
                            if (AufschlagLinks >= 6.5f && AufschlagLinks < 14.5)
                            {
                                TBArtLinks = "TB110K95_Sensys";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelPthoRechts;
                                TBBezeichnungLinks = TBBezeichnungHalb;
                            }
                            if (AufschlagLinks >= 14.5f && AufschlagLinks <= 19)
                            {
                                TBArtLinks = "TB110K00_Sensys";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelPthoLinks;
                                TBBezeichnungLinks = TBBezeichnungVoll;
                            }
                            if (AufschlagLinks > -4.1f && AufschlagLinks < -2.9f)
                            {   // Sensys Einliegend Typenart unbekannt
                                TBArtLinks = "TB110K16_Sensys";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                TBBezeichnungLinks = TBBezeichnungEinl;
                            }

                            // The right side of this option mirrors the left, with the same codes
                            // and angles.
                            if (AufschlagRechts >= 6.5f && AufschlagRechts < 14.5f)
                            {
                                TBArtRechts = "TB110K95_Sensys";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelPthoRechts;
                                TBBezeichnungRechts = TBBezeichnungHalb;
                            }
                            if ((AufschlagRechts >= 14.5f) && (AufschlagRechts <= 19))
                            {
                                TBArtRechts = "TB110K00_Sensys";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelPthoLinks;
                                TBBezeichnungRechts = TBBezeichnungVoll;
                            }
                            if ((AufschlagRechts > -4.1f) && (AufschlagRechts < -2.9f))
                            {   // Sensys Einliegend Typenart unbekannt
                                TBArtRechts = "TB110K16_Sensys";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                TBBezeichnungRechts = TBBezeichnungEinl;
                            }
                        }

                        // The 165 option has no inset range, so an overlay of -3 leaves the code
                        // empty and triggers the missing-hinge message. Where a hinge side's panel
                        // stands in front of the line, the check above has already switched to the
                        // 110 option. The angles are 12.0 for the K95 range and 3.0 for the K00
                        // range.
                        if (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys165) //("TB165 Sensys")
                        {
                            if (AufschlagLinks >= 6.5f && AufschlagLinks < 14.5f)
                            {
                                TBArtLinks = "TB165K95";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelSensys_165_Rechts;
                                TBBezeichnungLinks = TBBezeichnungHalb;
                            }
                            if ((AufschlagLinks >= 14.5f) && (AufschlagLinks <= 19))
                            {
                                TBArtLinks = "TB165K00";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelSensys_165_Links;
                                TBBezeichnungLinks = TBBezeichnungVoll;
                            }

                            // Right-side ranges of the 165 option: the K95 code covers 6.5 up to
                            // and including 14.5, the K00 code everything above 14.5 up to 19.
                            if (AufschlagRechts >= 6.5f && AufschlagRechts <= 14.5)
                            {
                                TBArtRechts = "TB165K95";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelSensys_165_Rechts;
                                TBBezeichnungRechts = TBBezeichnungHalb;
                            }
                            if ((AufschlagRechts > 14.5f) && (AufschlagRechts <= 19))
                            {
                                TBArtRechts = "TB165K00";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelSensys_165_Links;
                                TBBezeichnungRechts = TBBezeichnungVoll;
                            }
                        }

                        // Object bands match narrow windows instead of ranges: 15.8 to 16.2 gives
                        // the A16 code with pre-drill X 2.5, 6.3 to 6.7 gives the A65 code with X
                        // 5, and exactly -3 gives the inset F03 code. The automatic object-band
                        // values 16 and 6.5 fall into the first two windows. A manual 8 or 12
                        // matches nothing and is reported as missing.
                        if (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Objektband_SelektaPro2000) //("Objektband SelektaPro2000")
                        {
                            if (AufschlagLinks >= 15.8f && AufschlagLinks <= 16.2f)
                            {
                                TBArtLinks = "OBSelPro2000A16";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelObjektBandA16Links;
                                Vorbohrung1.X = 2.5f;
                                TBBezeichnungLinks = "[OB-A16]";
                            }
                            if (AufschlagRechts >= 15.8f && AufschlagRechts <= 16.2f)
                            {
                                TBArtRechts = "OBSelPro2000A16";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelObjektBandA16Links;
                                Vorbohrung2.X = 2.5f;
                                TBBezeichnungRechts = "[OB-A16]";
                            }

                            // The window around 6.5 is checked after the one around 16. The two
                            // cannot overlap, so checking in this order does not change the
                            // result.
                            if (AufschlagLinks >= 6.3f && AufschlagLinks <= 6.7f)
                            {
                                TBArtLinks = "OBSelPro2000A65";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelObjektBandA16Rechts;
                                Vorbohrung1.X = 5f;
                                TBBezeichnungLinks = "[OB-A65]";
                            }
                            if (AufschlagRechts >= 6.3f && AufschlagRechts <= 6.7f)
                            {
                                TBArtRechts = "OBSelPro2000A65";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelObjektBandA16Rechts;
                                Vorbohrung2.X = 5f;
                                TBBezeichnungRechts = "[OB-A65]";
                            }

                            // The float overlay is compared with the integer -3. The forced values
                            // are exactly -3 and match, while a manual -4 or -2.9 does not and
                            // leaves the code empty.
                            if (AufschlagLinks == -30 / 10)
                            {
                                TBArtLinks = "OBSelPro2000F03_Einliegend";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelObjektBandA65Links;
                                Vorbohrung1.X = 2.5f;
                                TBBezeichnungLinks = "[OB-F03]";
                            }
                            if (AufschlagRechts == -30 / 10)
                            {
                                TBArtRechts = "OBSelPro2000F03_Einliegend";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelObjektBandA65Links;
                                Vorbohrung2.X = 2.5f;
                                TBBezeichnungRechts = "[OB-F03]";
                            }
                        }

                        // PushToOpen is an instance field. It is reset on every board-material run
                        // and set only by the two push-to-open options. It drives the 3-unit Y
                        // shift, the fitting and the suppression of FRONTANSCHLAG pieces for every
                        // door built below.
                        PushToOpen = false;
                        // The 110 push-to-open option uses exactly the same codes, tags and angles
                        // as the 110 option before it; only the flag differs.
                        if (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110) //("TB110 PushToOpen")
                        {
                            PushToOpen = true;

                            if (AufschlagLinks >= 6.5f && AufschlagLinks < 14.5f)
                            {
                                TBArtLinks = "TB110K95_Sensys";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelPthoRechts;
                                TBBezeichnungLinks = TBBezeichnungHalb;
                            }
                            if (AufschlagLinks >= 14.5f && AufschlagLinks <= 19)
                            {
                                TBArtLinks = "TB110K00_Sensys";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelPthoLinks;
                                TBBezeichnungLinks = TBBezeichnungVoll;
                            }
                            if (AufschlagLinks > -4.1f && AufschlagLinks < -2.9f)
                            {   // Sensys Einliegend Typenart unbekannt
                                TBArtLinks = "TB110K16_Sensys";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                TBBezeichnungLinks = TBBezeichnungEinl;
                            }

                            if (AufschlagRechts >= 6.5f && AufschlagRechts < 14.5f)
                            {
                                TBArtRechts = "TB110K95_Sensys";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelPthoRechts;
                                TBBezeichnungRechts = TBBezeichnungHalb;
                            }
                            if (AufschlagRechts >= 14.5f && AufschlagRechts <= 19)
                            {
                                TBArtRechts = "TB110K00_Sensys";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelPthoLinks;
                                TBBezeichnungRechts = TBBezeichnungVoll;
                            }
                            if (AufschlagRechts > -4.1f && AufschlagRechts < -2.9f)
                            {   // Sensys Einliegend Typenart unbekannt
                                TBArtRechts = "TB110K16_Sensys";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                TBBezeichnungRechts = TBBezeichnungEinl;
                            }
                        }

                        // The 165 push-to-open option adds an inset range that the plain 165
                        // option lacks, using TB165K16 with the 31.0 inset angle. Its open ranges
                        // use the 165 angles, 12.0 and 3.0.
                        if (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165) //("TB165 PushToOpen")
                        {
                            PushToOpen = true;

                            if (AufschlagLinks >= 6.5f && AufschlagLinks < 14.5f)
                            {
                                TBArtLinks = "TB165K95";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelSensys_165_Rechts;
                                TBBezeichnungLinks = TBBezeichnungHalb;
                            }
                            if ((AufschlagLinks >= 14.5f) && (AufschlagLinks <= 19))
                            {
                                TBArtLinks = "TB165K00";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelSensys_165_Links;
                                TBBezeichnungLinks = TBBezeichnungVoll;
                            }
                            if (AufschlagLinks > -4.1f && AufschlagLinks < -2.9f)
                            {   // TB165 Einliegend Typenart unbekannt
                                TBArtLinks = "TB165K16";
                                ÖffnungsWinkelStrichLinks = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                TBBezeichnungLinks = TBBezeichnungEinl;
                            }

                            if (AufschlagRechts >= 6.5f && AufschlagRechts < 14.5f)
                            {
                                TBArtRechts = "TB165K95";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelSensys_165_Rechts;
                                TBBezeichnungRechts = TBBezeichnungHalb;
                            }
                            if ((AufschlagRechts >= 14.5f) && (AufschlagRechts <= 19))
                            {
                                TBArtRechts = "TB165K00";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelSensys_165_Links;
                                TBBezeichnungRechts = TBBezeichnungVoll;
                            }
                            if (AufschlagRechts > -4.1f && AufschlagRechts < -2.9f)
                            {   // TB165 Einliegend Typenart unbekannt
                                TBArtRechts = "TB165K16";
                                ÖffnungsWinkelStrichRechts = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                TBBezeichnungRechts = TBBezeichnungEinl;
                            }
                        }

                        // With a fixed panel, separate codes are prepared from the same three
                        // ranges but always from the TB110 family, whichever option is selected.
                        // These codes are only used by the two double-door-with-fixed-panel
                        // layouts, for the hinge between the carcass side and the fixed panel.
                        bool Anschlag_TB110HalbVoll = false;
                        if (TürMitFesterBlende)
                        {
                            // Anschlag_TB110HalbVoll becomes true only for one of the 110 options.
                            // It is passed to every AddDoorHingeStraps call that hangs a door on a
                            // fixed panel.
                            if (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys110) //("TB110 Sensys")
                            {
                                Anschlag_TB110HalbVoll = true;
                            }

                            if (AufschlagLinks >= 6.5f && AufschlagLinks < 14.5f)
                            {
                                TBArtLinksFesteBlende = "TB110K95";
                            }
                            if ((AufschlagLinks >= 14.5f) && (AufschlagLinks <= 19))
                            {
                                TBArtLinksFesteBlende = "TB110K00";
                            }
                            if ((AufschlagLinks > -4.1f) && (AufschlagLinks < -2.9f))
                            {
                                TBArtLinksFesteBlende = "TB110K16";
                            }

                            if (AufschlagRechts >= 6.5f && AufschlagRechts < 14.5f)
                            {
                                TBArtRechtsFesteBlende = "TB110K95";
                            }
                            if ((AufschlagRechts >= 14.5f) && (AufschlagRechts <= 19))
                            {
                                TBArtRechtsFesteBlende = "TB110K00";
                            }
                            if ((AufschlagRechts > -4.1f) && (AufschlagRechts < -2.9f))
                            {
                                TBArtRechtsFesteBlende = "TB110K16";
                            }
                        }
                        #endregion

                        #endregion



                        // Up to three front panels are created, depending on the layout. Unused
                        // ones stay null, and both the missing-hinge report and the object-band
                        // check rely on that.
                        Panel3 NeueTür = null;
                        Panel3 NeueTür2 = null;
                        Panel3 NeueTür3 = null;

                        // Parameter interpretieren und Griff setzen
                        HandleOrientation GriffAusrichtung = aw_PD_GriffAusrichtung.CurrentValue == items_GriffAusrichtung[0] ? HandleOrientation.Vertical : HandleOrientation.Horizontal;
                        // Handle settings shared by all layouts. Orientation is vertical only when
                        // the first entry of items_GriffAusrichtung is selected. The processing
                        // flag is true only for the Ja item.
                        bool GriffBearbeitungEinfügen = aw_PD_GriffBearbeitungEinfügen.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja ? true : false;


                        // Positions on the right edge (TopRight, MiddleRight, BottomRight) go to
                        // doors hinged on the left. The set below, on the left edge, goes to doors
                        // hinged on the right. An unrecognised GriffPosition keeps the Top
                        // variant.
                        GripPosition GriffAufKorpusOben = GripPosition.TopRight;
                        switch (aw_PD_GriffPosition.CurrentValue)
                        {
                            case "Oben": GriffAufKorpusOben = GripPosition.TopRight; break;
                            case "Mitte": GriffAufKorpusOben = GripPosition.MiddleRight; break;
                            case "Unten": GriffAufKorpusOben = GripPosition.BottomRight; break;
                        }

                        // Mirror set for right-hinged doors and for the right leaf of double
                        // doors.
                        GripPosition GriffAufKorpusRechts = GripPosition.TopLeft;
                        switch (aw_PD_GriffPosition.CurrentValue)
                        {
                            case "Oben": GriffAufKorpusRechts = GripPosition.TopLeft; break;
                            case "Mitte": GriffAufKorpusRechts = GripPosition.MiddleLeft; break;
                            case "Unten": GriffAufKorpusRechts = GripPosition.BottomLeft; break;
                        }





                        // Single door hinged on the left, covering the whole opening plus all four
                        // overlays. Example: an opening of 564 by 700 with overlays of 16 gives a
                        // panel 596 wide and 732 high, placed at X = KBVorneLinks.X - 16 and Z =
                        // KBVorneLinks.Z - 16.
                        if (aw_PD_AnschlagSeite.CurrentValue == "links")
                        {
                            // An empty left code is flagged here and reported after all layouts.
                            // The Connect call below still runs with the empty code.
                            if (TBArtLinks == "")
                            {
                                TBArtLinks_fehlt = true;
                            }

                            // GetOrCreate takes the height before the width. On the resulting
                            // front panel, Height is the extent along X and Width the extent along
                            // Z. The following code relies on this to find the right edge
                            // (PositionX + Height) and the top (PositionZ + Width).
                            NeueTür = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür links",
                                Gruppe + "TL",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                KBBreite + AufschlagLinks + AufschlagRechts,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // Lower hinge margin: starts at the bottom overlay, is capped at the
                            // distance from the bottom of BtLinks up to the opening floor, and
                            // never goes below 0. Example: KBVorneLinks.Z 119, BtLinks from Z 100
                            // and overlay 16 give min(16, 19) = 16. With BtLinks starting at 110
                            // the margin is 9; starting above the floor it is 0.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtLinks.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtLinks.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            // Upper margin: the top overlay capped at how far BtLinks reaches
                            // above KBVorneLinks.Z + Höhe, floored at 0. It uses the instance
                            // field Höhe, not KBHöhe, and BtLinks.Width as the side's vertical
                            // extent. Example: BtLinks from 100 with Width 838 reaches 938; with
                            // 119 + 700 = 819 there are 119 to spare, so 16 stays 16.
                            float LinksDobenTB = AufschlagOben;
                            if (BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                    = BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;


                            // The hinge tag is appended to whatever Note the panel already
                            // carries; it is not assigned.
                            NeueTür.Note += TBBezeichnungLinks;

                            // A positive overlay connects the side and door with Side.Standard. An
                            // overlay of zero or below uses Side.Reverse plus the
                            // SeiteLinks_FrontRechts relation. The code may be empty at this
                            // point, since the missing-code message comes later instead of
                            // skipping the call.
                            if (AufschlagLinks > 0)
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Standard, TBArtLinks, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Reverse, TBArtLinks, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                            }

                            // If the side panel starts behind the door's back face (its Y greater
                            // than door Y plus thickness), a warning PartInfo is added to the
                            // door's board. The hinge connection above has already been made
                            // either way.
                            if (BtLinks.PositionY > (NeueTür.PositionY + NeueTür.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!", "Die linke Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür.PositionX, NeueTür.PositionY, NeueTür.PositionZ), NeueTür.Width, NeueTür.Height, NeueTür.Thickness, NeueTür.Board.Description);
                                NeueTür.Board.Segments.Add(meldung);
                            }



                            // Push-to-open doors move 3 in -Y, away from the carcass. This happens
                            // after the hinge connection and the set-back check, so both of those
                            // used the unshifted Y.
                            if (PushToOpen)
                            {
                                NeueTür.PositionY -= 3f;
                            }


                            // Griffbohrung
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür, GriffAufKorpusOben, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Schlossbohrung
                            Schloss.BuildLock(LockPlanner.FrontTypen.Drehtür_Links, NeueTür, null, BtLinks, BtRechts, BtOben1, BtUnten);

                            // Puffer einbohren
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                            {
                                // Buffers are drilled only when the AnschlagPuffer control holds
                                // its mit item. All four overlays are passed, not just the hinge
                                // side.
                                BufferCatalog.CreateBufferFront(NeueTür, BufferCatalog.PufferFrontTyp.TürDinLinks, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                            }

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                // Push-to-open system: the light-grey value unless the type
                                // control holds the white or the anthracite item.
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                // Fitting position: not pre-drilled unless one of the three items
                                // selects the top board, the bottom board or the side.
                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // The fitting is placed for a left-hinged door. It receives all
                                // carcass panels, the full BtOben array, and the value of
                                // aw_NB_P2oÖs_AbstVonUkTür.
                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.links, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagRechts < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // When the three non-hinge edges all have a negative overlay and
                                // push-to-open is off, two Piece objects named FRONTANSCHLAG are
                                // constructed on the door. The instances are not stored here, so
                                // any effect comes from the Piece constructor.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // Registers the swing space of the open door with the hinge side, that
                            // side's overlay and the angle picked by the hinge ranges, or 35 when
                            // none matched.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.links, AufschlagLinks, ÖffnungsWinkelStrichLinks);
                        }




                        // Single door hinged on the right: same size and position as the left
                        // single door, under key Gruppe + "TR". Only the hinge side, handle set,
                        // lock type, buffer type and fitting side change.
                        if (aw_PD_AnschlagSeite.CurrentValue == "rechts")
                        {
                            // Only the right code matters for this layout, so only its absence is
                            // flagged.
                            if (TBArtRechts == "")
                                TBArtRechts_fehlt = true;

                            NeueTür = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür rechts",
                                Gruppe + "TR",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                KBBreite + AufschlagLinks + AufschlagRechts,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The margins are measured against BtRechts, although the variables
                            // keep their Links names.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtRechts.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtRechts.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                    = BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;


                            // The right hinge tag is appended to the door's Note.
                            NeueTür.Note += TBBezeichnungRechts;

                            // On the right, Side.Reverse is used in both cases. Only the inset
                            // case adds the FrontLinks_SeiteRechts relation.
                            if (AufschlagRechts > 0)
                            {
                                PartConnector.Connect(BtRechts, NeueTür, Side.Reverse, TBArtRechts, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtRechts, NeueTür, Side.Reverse, TBArtRechts, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                            }

                            // Same set-back warning, here for the right panel.
                            if (BtRechts.PositionY > (NeueTür.PositionY + NeueTür.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!", "Die rechte Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür.PositionX, NeueTür.PositionY, NeueTür.PositionZ), NeueTür.Width, NeueTür.Height, NeueTür.Thickness, NeueTür.Board.Description);
                                NeueTür.Board.Segments.Add(meldung);
                            }


                            // Push-to-open shift, again after hinging and checking.
                            if (PushToOpen)
                            {
                                NeueTür.PositionY -= 3f;
                            }


                            // Griffbohrung
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür, GriffAufKorpusRechts, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Schlossbohrung
                            Schloss.BuildLock(LockPlanner.FrontTypen.Drehtür_Rechts, NeueTür, null, BtLinks, BtRechts, BtOben1, BtUnten);

                            // Puffer einbohren
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                            {
                                // The buffer type is the right DIN variant; the four overlays are
                                // passed unchanged.
                                BufferCatalog.CreateBufferFront(NeueTür, BufferCatalog.PufferFrontTyp.TürDinRechts, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                            }

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // The fitting is placed for a right-hinged door with the same
                                // position and system choices.
                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.rechts, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagLinks < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // For a right-hinged door the condition tests the left, top and
                                // bottom overlays.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The swing space uses the right overlay and the right angle.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.rechts, AufschlagRechts, ÖffnungsWinkelStrichRechts);
                        }



                        // Double door: two leaves share the opening plus both side overlays,
                        // separated by TürSpalt. By default each leaf gets half of the opening
                        // minus the gap, plus its own side's overlay. Example: opening 800, gap 3,
                        // overlays 16 and 8 give 398.5 + 16 = 414.5 and 398.5 + 8 = 406.5, and
                        // 414.5 + 3 + 406.5 = 824 = 800 + 16 + 8.
                        if (aw_PD_AnschlagSeite.CurrentValue == "Doppeltür")
                        {
                            // Each leaf needs its own hinge code, so both sides are checked.
                            if (TBArtLinks == "")
                                TBArtLinks_fehlt = true;
                            if (TBArtRechts == "")
                                TBArtRechts_fehlt = true;

                            float LinksAnschlagsBreite = ((KBBreite - TürSpalt) / 2) + AufschlagLinks;
                            float RechtsAnschlagsBreite = ((KBBreite - TürSpalt) / 2) + AufschlagRechts;

                            // GleichBreit splits the total equally: (800 + 16 + 8 - 3) / 2 = 410.5
                            // for each leaf in the example. With equal overlays this matches the
                            // default.
                            if (aw_PD_DoppelTürTeilung.CurrentValue == item_DoppelTürTeilung_GleichBreit)
                            {
                                LinksAnschlagsBreite = (KBBreite + AufschlagLinks + AufschlagRechts - TürSpalt) / 2;
                                RechtsAnschlagsBreite = LinksAnschlagsBreite;
                            }
                            // Festlegen takes the left width from the numeric box and gives the
                            // rest to the right leaf. A left width of 500 gives 800 + 24 - 3 - 500
                            // = 321. A left width larger than the total leaves the right leaf with
                            // a negative width.
                            if (aw_PD_DoppelTürTeilung.CurrentValue == item_DoppelTürTeilung_Festlegen)
                            {
                                LinksAnschlagsBreite = aw_NB_DoppelTürBreiteLinks.Value;
                                RechtsAnschlagsBreite = KBBreite + AufschlagLinks + AufschlagRechts - TürSpalt - LinksAnschlagsBreite;
                            }

                            // The left leaf starts at the left overlay, like a single door, under
                            // key Gruppe + "TL".
                            NeueTür = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür links",
                                Gruppe + "TL",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                LinksAnschlagsBreite,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);
                            // The right leaf starts one gap after the left leaf's right edge. In
                            // the default example that is the left leaf's X + 414.5 + 3.
                            NeueTür2 = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür rechts",
                                Gruppe + "TR",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                RechtsAnschlagsBreite,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür.PositionX + LinksAnschlagsBreite + TürSpalt,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);



                            // The left leaf's hinge margins are measured against BtLinks exactly
                            // as for a single door.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtLinks.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtLinks.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // The left leaf is hinged to BtLinks first, with the same Standard or
                            // Reverse choice as a single left door.
                            if (AufschlagLinks > 0)
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Standard, TBArtLinks, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Reverse, TBArtLinks, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                            }

                            // The set-back warning for the left side goes on the left leaf.
                            if (BtLinks.PositionY > (NeueTür.PositionY + NeueTür.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!", "Die linke Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür.PositionX, NeueTür.PositionY, NeueTür.PositionZ), NeueTür.Width, NeueTür.Height, NeueTür.Thickness, NeueTür.Board.Description);
                                NeueTür.Board.Segments.Add(meldung);
                            }

                            // Only the left leaf is shifted here. The right leaf gets its own
                            // shift after its hinges.
                            if (PushToOpen)
                            {
                                NeueTür.PositionY -= 3f;
                            }

                            // The margins are recomputed from BtRechts before the right leaf is
                            // connected. The left leaf's hinges above used the BtLinks values.
                            LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtRechts.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtRechts.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            LinksDobenTB = AufschlagOben;
                            if (BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;


                            // Each leaf receives its own side's hinge tag.
                            NeueTür.Note += TBBezeichnungLinks;
                            NeueTür2.Note += TBBezeichnungRechts;

                            // The right leaf is connected to BtRechts with Side.Reverse, adding
                            // the FrontLinks_SeiteRechts relation when inset.
                            if (AufschlagRechts > 0)
                            {
                                PartConnector.Connect(BtRechts, NeueTür2, Side.Reverse, TBArtRechts, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtRechts, NeueTür2, Side.Reverse, TBArtRechts, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                            }

                            // The set-back warning for the right side goes on the right leaf.
                            if (BtRechts.PositionY > (NeueTür2.PositionY + NeueTür2.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!", "Die rechte Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür2.PositionX, NeueTür2.PositionY, NeueTür2.PositionZ), NeueTür2.Width, NeueTür2.Height, NeueTür2.Thickness, NeueTür2.Board.Description);
                                NeueTür2.Board.Segments.Add(meldung);
                            }


                            // The right leaf gets the same 3-unit shift as the left one.
                            if (PushToOpen)
                            {
                                NeueTür2.PositionY -= 3f;
                            }


                            // Griffbohrung
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür, GriffAufKorpusOben, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);
                            // Each leaf gets its handle on the edge facing the other leaf:
                            // right-edge positions on the left leaf and left-edge positions on the
                            // right one.
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür2, GriffAufKorpusRechts, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Schlossbohrung
                            Schloss.BuildLock(LockPlanner.FrontTypen.Drehtür_Doppel, NeueTür2, NeueTür, BtLinks, BtRechts, BtOben1, BtUnten);

                            // Puffer einbohren
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                            {
                                // Both leaves get buffers, each with its own DIN type and the same
                                // four overlays.
                                BufferCatalog.CreateBufferFront(NeueTür, BufferCatalog.PufferFrontTyp.TürDinLinks, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                                BufferCatalog.CreateBufferFront(NeueTür2, BufferCatalog.PufferFrontTyp.TürDinRechts, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                            }

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                // Push-to-open system and position are chosen once and used for
                                // both leaves.
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // One fitting per leaf, each with its own hinge side.
                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.links, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                                BufferCatalog.AddPushToOpenFitting(NeueTür2, BufferCatalog.PushToOpenAnschlagsSeite.rechts, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // For a double door only the top and bottom overlays are tested,
                                // since both sides carry hinges. Each leaf receives two
                                // FRONTANSCHLAG pieces.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // Each leaf's swing space uses its own side, overlay and hinge angle.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.links, AufschlagLinks, ÖffnungsWinkelStrichLinks);
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.links, AufschlagLinks, ÖffnungsWinkelStrichLinks);
                            CollisionChecker.AddOpenDoorRoom(NeueTür2, CollisionChecker.AnschlagSeite.rechts, AufschlagRechts, ÖffnungsWinkelStrichRechts);
                        }




                        // Left layout with a fixed panel. The fixed panel NeueTür sits at the left
                        // edge and is hinged to BtLinks. The door NeueTür2 is hung on the fixed
                        // panel and takes the remaining width.
                        if (aw_PD_AnschlagSeite.CurrentValue == "links mit fester Blende")
                        {
                            if (TBArtLinks == "")
                                TBArtLinks_fehlt = true;

                            // The fixed panel is as wide as aw_NB_BreiteFesteBlende and starts at
                            // the left overlay, under key Gruppe + "FeBlLi".
                            NeueTür = Panel3.GetOrCreate(KBPlaSet,
                                "feste Blende links",
                                Gruppe + "FeBlLi",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                aw_NB_BreiteFesteBlende.Value,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // Door width is the total covered width minus the gap minus the fixed
                            // panel's X extent (its Height). Example: 800 + 16 + 16 - 3 - 200 =
                            // 629.
                            float BreiteNeueTür = KBBreite + AufschlagLinks + AufschlagRechts - TürSpalt - NeueTür.Height;

                            // The door starts one gap right of the fixed panel: panel X + 200 + 3
                            // in the example.
                            NeueTür2 = Panel3.GetOrCreate(KBPlaSet,
                                "Tür links",
                                Gruppe + "TL",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                BreiteNeueTür,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür.PositionX + NeueTür.Height + TürSpalt,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The BtLinks margins are computed as for a single left door and are
                            // used for the fixed panel's hinges.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtLinks.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtLinks.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // The fixed panel carries the left side's hinge tag, and the door
                            // carries TBBezeichnungStol.
                            NeueTür.Note += TBBezeichnungLinks;
                            NeueTür2.Note += TBBezeichnungStol;

                            // BtLinks is hinged to the fixed panel, not to the door, using the
                            // left code from the main ranges rather than the fixed-panel TB110
                            // code.
                            if (AufschlagLinks > 0)
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Standard, TBArtLinks, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Reverse, TBArtLinks, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                            }

                            // The set-back warning compares BtLinks with the fixed panel here.
                            if (BtLinks.PositionY > (NeueTür.PositionY + NeueTür.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!", "Die linke Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür.PositionX, NeueTür.PositionY, NeueTür.PositionZ), NeueTür.Width, NeueTür.Height, NeueTür.Thickness, NeueTür.Board.Description);
                                NeueTür.Board.Segments.Add(meldung);
                            }


                            // The margins are recomputed against the fixed panel's own vertical
                            // range. With the panel at the Z it was created with, KBVorneLinks.Z -
                            // PositionZ equals the bottom overlay, so the lower margin stays at
                            // that overlay, or 0 if it is negative.
                            LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - NeueTür.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - NeueTür.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            LinksDobenTB = AufschlagOben;
                            if (NeueTür.PositionZ + NeueTür.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = NeueTür.PositionZ + NeueTür.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // The door is hung on the fixed panel: the door is passed first and
                            // the panel second, together with Anschlag_TB110HalbVoll, PushToOpen
                            // and false as the last argument. The aluminium branch passes true for
                            // that last argument.
                            BufferCatalog.AddDoorHingeStraps(NeueTür2, NeueTür, Side.Reverse, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, Anschlag_TB110HalbVoll, PushToOpen, false);

                            // The push-to-open shift applies to the door only, and only when it is
                            // an overlay door. The fixed panel is never shifted.
                            if (PushToOpen && TürIstEinliegend == false) NeueTür2.PositionY -= 3f;

                            // The division string for the fixed panel's top and bottom connectors
                            // depends on its width: under 500 the shorter string, otherwise the
                            // longer one. The right-hand layouts use the mirrored strings.
                            string SortStr = aw_NB_BreiteFesteBlende.Value < 500 ? "1:25mm" : "1:1:25mm";
                            // The fixed panel is connected to the top board whenever the top
                            // overlay is at least -5, which includes the forced -3. Overlay doors
                            // use "RV7D" with Side.Standard; inset doors use "RV7D_2" with
                            // Side.Reverse and the BodenOben_FrontUnten relation.
                            if (AufschlagOben >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtOben1, NeueTür, Side.Standard, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtOben1, NeueTür, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                                }
                            }
                            // The bottom board is connected the same way, except that the overlay
                            // case also uses Side.Reverse and the inset case uses
                            // FrontOben_BodenUnten.
                            if (AufschlagUnten >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtUnten, NeueTür, Side.Reverse, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtUnten, NeueTür, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten);
                                }
                            }

                            // Griffbohrung
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür2, GriffAufKorpusOben, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Schlossbohrung
                            Schloss.BuildLock(LockPlanner.FrontTypen.Drehtür_Links, NeueTür2, null, BtLinks, BtRechts, BtOben1, BtUnten);

                            // Puffer einbohren
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                            {
                                // Handle, lock, buffers and fitting all go on the door NeueTür2;
                                // the fixed panel gets none of them.
                                BufferCatalog.CreateBufferFront(NeueTür2, BufferCatalog.PufferFrontTyp.TürDinLinks, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                            }

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                // Push-to-open system and position are chosen as for the other
                                // layouts.
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // The fitting is placed on the door as a left-hinged front.
                                BufferCatalog.AddPushToOpenFitting(NeueTür2, BufferCatalog.PushToOpenAnschlagsSeite.links, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagRechts < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // In this layout the FRONTANSCHLAG pieces go on the fixed panel
                                // NeueTür; the condition tests the right, top and bottom overlays.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The door's swing space is registered with overlay 0 and a fixed
                            // angle of 35, independent of the hinge ranges.
                            CollisionChecker.AddOpenDoorRoom(NeueTür2, CollisionChecker.AnschlagSeite.links, 0.0f, 35.0f);

                        }




                        // Right layout with a fixed panel. The door NeueTür sits on the left,
                        // starting at the left overlay. The fixed panel NeueTür2 follows at its
                        // right and is hinged to BtRechts. The door hangs on the panel.
                        if (aw_PD_AnschlagSeite.CurrentValue == "rechts mit fester Blende")
                        {
                            if (TBArtRechts == "")
                                TBArtRechts_fehlt = true;

                            // The door width is taken from the box value before either panel
                            // exists. Example: 800 + 16 + 16 - 3 - 200 = 629, so the panel starts
                            // at door X + 629 + 3.
                            float BreiteNeueTür = KBBreite + AufschlagLinks + AufschlagRechts - TürSpalt - aw_NB_BreiteFesteBlende.Value;

                            NeueTür = Panel3.GetOrCreate(KBPlaSet,
                                "Tür rechts",
                                Gruppe + "TR",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                BreiteNeueTür,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The fixed panel is created under key Gruppe + "FeBlRe" with the box
                            // width and the same height as the door.
                            NeueTür2 = Panel3.GetOrCreate(KBPlaSet,
                                "feste Blende rechts",
                                Gruppe + "FeBlRe",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                aw_NB_BreiteFesteBlende.Value,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür.PositionX + NeueTür.Height + TürSpalt,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The door-to-panel margins come from the fixed panel NeueTür2 this
                            // time.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - NeueTür2.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - NeueTür2.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (NeueTür2.PositionZ + NeueTür2.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = NeueTür2.PositionZ + NeueTür2.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // The door NeueTür is hung on the fixed panel NeueTür2 before BtRechts
                            // is connected to the panel.
                            BufferCatalog.AddDoorHingeStraps(NeueTür, NeueTür2, Side.Reverse, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, Anschlag_TB110HalbVoll, PushToOpen, false);


                            // The margins are then recomputed from BtRechts for the panel's hinges
                            // on the carcass side.
                            LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtRechts.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtRechts.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            LinksDobenTB = AufschlagOben;
                            if (BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;


                            // The door carries TBBezeichnungStol, and the fixed panel carries the
                            // right side's tag.
                            NeueTür.Note += TBBezeichnungStol;
                            NeueTür2.Note += TBBezeichnungRechts;


                            // BtRechts is hinged to the fixed panel with the regular right code.
                            if (AufschlagRechts > 0)
                            {
                                PartConnector.Connect(BtRechts, NeueTür2, Side.Reverse, TBArtRechts, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtRechts, NeueTür2, Side.Reverse, TBArtRechts, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                            }

                            // The set-back warning compares BtRechts with the fixed panel.
                            if (BtRechts.PositionY > (NeueTür2.PositionY + NeueTür2.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!", "Die rechte Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür2.PositionX, NeueTür2.PositionY, NeueTür2.PositionZ), NeueTür2.Width, NeueTür2.Height, NeueTür2.Thickness, NeueTür2.Board.Description);
                                NeueTür2.Board.Segments.Add(meldung);
                            }


                            // Only the door moves for push-to-open, and only when it is an overlay
                            // door.
                            if (PushToOpen && TürIstEinliegend == false)
                            {
                                NeueTür.PositionY -= 3f;
                            }



                            // Mirrored division strings for a fixed panel on the right.
                            string SortStr = aw_NB_BreiteFesteBlende.Value < 500 ? "25mm:1" : "25mm:1:1";
                            // The top and bottom connectors attach the fixed panel NeueTür2, with
                            // the same -5 threshold and overlay/inset choices as the left layout.
                            if (AufschlagOben >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtOben1, NeueTür2, Side.Standard, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtOben1, NeueTür2, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                                }
                            }
                            if (AufschlagUnten >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtUnten, NeueTür2, Side.Reverse, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtUnten, NeueTür2, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten);
                                }
                            }


                            // Griffbohrung
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür, GriffAufKorpusRechts, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Schlossbohrung
                            Schloss.BuildLock(LockPlanner.FrontTypen.Drehtür_Rechts, NeueTür, null, BtLinks, BtRechts, BtOben1, BtUnten);

                            // Puffer einbohren
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                            {
                                // Buffers, lock and handle go on the door NeueTür as a
                                // right-hinged front.
                                BufferCatalog.CreateBufferFront(NeueTür, BufferCatalog.PufferFrontTyp.TürDinRechts, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                            }

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // The fitting is placed on the door as a right-hinged front.
                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.rechts, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagLinks < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // The FRONTANSCHLAG pieces go on the fixed panel NeueTür2, testing
                                // the left, top and bottom overlays.
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The door's swing space uses overlay 0 and angle 35.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.rechts, 0.0f, 35.0f);
                        }




                        // Double door with a fixed panel on the left. From the left: fixed panel
                        // NeueTür, left leaf NeueTür2, right leaf NeueTür3. The panel hangs on
                        // BtLinks, the left leaf on the panel, the right leaf on BtRechts.
                        if (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürLinksMitFesterBlende)
                        {
                            if (TBArtLinks == "")
                                TBArtLinks_fehlt = true;

                            // The fixed panel's width comes from the box and its height includes
                            // both overlays, like the leaves.
                            float BreiteFB = aw_NB_BreiteFesteBlende.Value;
                            float HöheFB = KBHöhe + AufschlagUnten + AufschlagOben;
                            float LinksTürBreite = 0f;
                            float RechtsTürBreite = 0f;

                            // Festlegen gives the right leaf what remains after the panel, the
                            // left leaf and two gaps. Example with total 832, panel 200, left 300
                            // and gap 3: 832 - 200 - 300 - 6 = 326.
                            if (aw_PD_DoppelTürTeilung.CurrentValue == item_DoppelTürTeilung_Festlegen)
                            {
                                LinksTürBreite = aw_NB_DoppelTürBreiteLinks.Value;
                                RechtsTürBreite = KBBreite + AufschlagLinks + AufschlagRechts - BreiteFB - LinksTürBreite - 2f * TürSpalt;
                            }
                            else
                            {
                                // Otherwise the remaining width is split evenly: (832 - 200 - 6) /
                                // 2 = 313 each. Only Festlegen is tested here, so GleichBreit and
                                // the default give the same result.
                                LinksTürBreite = (KBBreite + AufschlagLinks + AufschlagRechts - BreiteFB - 2f * TürSpalt) / 2f;
                                RechtsTürBreite = LinksTürBreite;
                            }

                            // The fixed panel starts at the left overlay, under key Gruppe +
                            // "FeBlLi".
                            NeueTür = Panel3.GetOrCreate(KBPlaSet,
                                "feste Blende links",
                                Gruppe + "FeBlLi",
                                HöheFB,
                                BreiteFB,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The left leaf starts one gap right of the fixed panel.
                            NeueTür2 = Panel3.GetOrCreate(KBPlaSet,
                                "Tür links",
                                Gruppe + "TL",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                LinksTürBreite,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür.PositionX + NeueTür.Height + TürSpalt,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The right leaf starts one gap after the left leaf, whose X extent is
                            // its Height.
                            NeueTür3 = Panel3.GetOrCreate(KBPlaSet,
                                "Tür rechts",
                                Gruppe + "TR",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                RechtsTürBreite,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür2.PositionX + NeueTür2.Height + TürSpalt,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // These BtLinks margins serve the fixed panel's hinges and are still
                            // in effect for the right leaf's connection.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtLinks.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtLinks.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // Tags: the side's left tag on the fixed panel, TBBezeichnungStol on
                            // the left leaf, and the right tag on the right leaf.
                            NeueTür.Note += TBBezeichnungLinks;
                            NeueTür2.Note += TBBezeichnungStol;
                            NeueTür3.Note += TBBezeichnungRechts;

                            // The fixed panel is hinged to BtLinks with TBArtLinksFesteBlende, the
                            // TB110 code prepared for fixed panels, rather than the selected
                            // option's code.
                            if (AufschlagLinks > 0)
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Standard, TBArtLinksFesteBlende, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Reverse, TBArtLinksFesteBlende, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                            }

                            // The set-back warning for the left side compares BtLinks with the
                            // fixed panel.
                            if (BtLinks.PositionY > (NeueTür.PositionY + NeueTür.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!", "Die linke Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür.PositionX, NeueTür.PositionY, NeueTür.PositionZ), NeueTür.Width, NeueTür.Height, NeueTür.Thickness, NeueTür.Board.Description);
                                NeueTür.Board.Segments.Add(meldung);
                            }


                            // The right leaf hangs directly on BtRechts with the regular right
                            // code, using Side.Reverse in both cases.
                            if (AufschlagRechts > 0)
                            {
                                PartConnector.Connect(BtRechts, NeueTür3, Side.Reverse, TBArtRechts, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtRechts, NeueTür3, Side.Reverse, TBArtRechts, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                            }

                            // The set-back warning for the right side compares BtRechts with the
                            // right leaf.
                            if (BtRechts.PositionY > (NeueTür3.PositionY + NeueTür3.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gestezt werden!", "Die rechte Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür3.PositionX, NeueTür3.PositionY, NeueTür3.PositionZ), NeueTür3.Width, NeueTür3.Height, NeueTür3.Thickness, NeueTür3.Board.Description);
                                NeueTür3.Board.Segments.Add(meldung);
                            }

                            // The margins for the left leaf's hinges are taken from the fixed
                            // panel's vertical range.
                            LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - NeueTür.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - NeueTür.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            LinksDobenTB = AufschlagOben;
                            if (NeueTür.PositionZ + NeueTür.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = NeueTür.PositionZ + NeueTür.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;
                            // The left leaf NeueTür2 is hung on the fixed panel NeueTür.
                            BufferCatalog.AddDoorHingeStraps(NeueTür2, NeueTür, Side.Reverse, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, Anschlag_TB110HalbVoll, PushToOpen, false);

                            // Both leaves shift for push-to-open on overlay doors; the fixed panel
                            // stays.
                            if (PushToOpen && TürIstEinliegend == false)
                            {
                                NeueTür2.PositionY -= 3f;
                                NeueTür3.PositionY -= 3f;
                            }


                            // The division strings and top/bottom connectors for the left fixed
                            // panel match the single left-with-panel layout.
                            string SortStr = aw_NB_BreiteFesteBlende.Value < 500 ? "1:25mm" : "1:1:25mm";
                            // The fixed panel NeueTür is connected to the top board when the top
                            // overlay is at least -5.
                            if (AufschlagOben >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtOben1, NeueTür, Side.Standard, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtOben1, NeueTür, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                                }
                            }
                            if (AufschlagUnten >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtUnten, NeueTür, Side.Reverse, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtUnten, NeueTür, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten);
                                }
                            }

                            // Griffbohrung
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür2, GriffAufKorpusOben, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);
                            // The left leaf has its handle on the right edge and the right leaf on
                            // the left edge, so both handles face the meeting gap. The lock is
                            // built for the pair as a double door.
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür3, GriffAufKorpusRechts, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Schlossbohrung
                            Schloss.BuildLock(LockPlanner.FrontTypen.Drehtür_Doppel, NeueTür3, NeueTür2, BtLinks, BtRechts, BtOben1, BtUnten);

                            // Puffer einbohren
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                            {
                                // Buffers go on the two leaves only.
                                BufferCatalog.CreateBufferFront(NeueTür2, BufferCatalog.PufferFrontTyp.TürDinLinks, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                                BufferCatalog.CreateBufferFront(NeueTür3, BufferCatalog.PufferFrontTyp.TürDinRechts, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                            }

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // One fitting per leaf, left and right.
                                BufferCatalog.AddPushToOpenFitting(NeueTür2, BufferCatalog.PushToOpenAnschlagsSeite.links, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                                BufferCatalog.AddPushToOpenFitting(NeueTür3, BufferCatalog.PushToOpenAnschlagsSeite.rechts, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagRechts < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // Each leaf gets two FRONTANSCHLAG pieces when the right, top and
                                // bottom overlays are all negative and push-to-open is off.
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür3, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür3, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The left leaf registers its swing space with angle 35. The right
                            // leaf registers with overlay 0 and its hinge-range angle.
                            CollisionChecker.AddOpenDoorRoom(NeueTür2, CollisionChecker.AnschlagSeite.links, 0.0f, 35f);
                            CollisionChecker.AddOpenDoorRoom(NeueTür3, CollisionChecker.AnschlagSeite.rechts, 0.0f, ÖffnungsWinkelStrichRechts);

                        }




                        // Double door with a fixed panel on the right. From the left: left leaf
                        // NeueTür, right leaf NeueTür2, fixed panel NeueTür3. The left leaf hangs
                        // on BtLinks, the right leaf on the panel, and the panel on BtRechts.
                        if (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürRechtsMitFesterBlende)
                        {
                            if (TBArtRechts == "")
                                TBArtRechts_fehlt = true;

                            // The same width rules as the left variant apply, with the panel taken
                            // off at the right.
                            float BreiteFB = aw_NB_BreiteFesteBlende.Value;
                            float LinksTürBreite = 0f;
                            float RechtsTürBreite = 0f;

                            // Festlegen: left leaf from the box, right leaf gets the rest after
                            // the panel and two gaps.
                            if (aw_PD_DoppelTürTeilung.CurrentValue == item_DoppelTürTeilung_Festlegen)
                            {
                                LinksTürBreite = aw_NB_DoppelTürBreiteLinks.Value;
                                RechtsTürBreite = KBBreite + AufschlagLinks + AufschlagRechts - BreiteFB - LinksTürBreite - 2f * TürSpalt;
                            }
                            else
                            {
                                // Otherwise the remainder is split evenly, as in the left variant.
                                LinksTürBreite = (KBBreite + AufschlagLinks + AufschlagRechts - BreiteFB - 2f * TürSpalt) / 2f;
                                RechtsTürBreite = LinksTürBreite;
                            }




                            // The left leaf starts at the left overlay.
                            NeueTür = Panel3.GetOrCreate(KBPlaSet,
                                "Tür links",
                                Gruppe + "TR",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                LinksTürBreite,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The right leaf starts one gap right of the left leaf.
                            NeueTür2 = Panel3.GetOrCreate(KBPlaSet,
                                "Tür rechts",
                                Gruppe + "TL",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                RechtsTürBreite,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür.PositionX + NeueTür.Height + TürSpalt,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The fixed panel follows one gap after the right leaf, under key
                            // Gruppe + "FeBlRe".
                            NeueTür3 = Panel3.GetOrCreate(KBPlaSet,
                                "feste Blende rechts",
                                Gruppe + "FeBlRe",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                aw_NB_BreiteFesteBlende.Value,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür2.PositionX + NeueTür2.Height + TürSpalt,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // The margins for the leaf-to-panel hinges come from the fixed panel
                            // NeueTür3.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - NeueTür3.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - NeueTür3.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (NeueTür3.PositionZ + NeueTür3.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = NeueTür3.PositionZ + NeueTür3.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // The right leaf NeueTür2 is hung on the fixed panel NeueTür3.
                            BufferCatalog.AddDoorHingeStraps(NeueTür2, NeueTür3, Side.Reverse, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, Anschlag_TB110HalbVoll, PushToOpen, false);

                            // The margins are recomputed from BtRechts. They are then used both
                            // for the panel's hinges on BtRechts and for the left leaf's hinges on
                            // BtLinks further down.
                            LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtRechts.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtRechts.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            LinksDobenTB = AufschlagOben;
                            if (BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;


                            // Tags: the left tag on the left leaf, TBBezeichnungStol on the right
                            // leaf, and the right tag on the fixed panel.
                            NeueTür.Note += TBBezeichnungLinks;
                            NeueTür2.Note += TBBezeichnungStol;
                            NeueTür3.Note += TBBezeichnungRechts;


                            // The fixed panel is hinged to BtRechts with TBArtRechtsFesteBlende.
                            if (AufschlagRechts > 0)
                            {
                                PartConnector.Connect(BtRechts, NeueTür3, Side.Reverse, TBArtRechtsFesteBlende, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtRechts, NeueTür3, Side.Reverse, TBArtRechtsFesteBlende, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                            }

                            // The set-back warning for the right side compares BtRechts with the
                            // fixed panel.
                            if (BtRechts.PositionY > (NeueTür3.PositionY + NeueTür3.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!", "Die rechte Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür3.PositionX, NeueTür3.PositionY, NeueTür3.PositionZ), NeueTür3.Width, NeueTür3.Height, NeueTür3.Thickness, NeueTür3.Board.Description);
                                NeueTür3.Board.Segments.Add(meldung);
                            }


                            // The left leaf hangs on BtLinks with the regular left code.
                            if (AufschlagLinks > 0)
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Standard, TBArtLinks, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Reverse, TBArtLinks, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                            }

                            // The set-back warning for the left side compares BtLinks with the
                            // left leaf.
                            if (BtLinks.PositionY > (NeueTür.PositionY + NeueTür.Thickness))
                            {
                                PartInfo meldung = new PartInfo("Topfbänder können nicht gestezt werden!", "Die linke Seite steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(NeueTür.PositionX, NeueTür.PositionY, NeueTür.PositionZ), NeueTür.Width, NeueTür.Height, NeueTür.Thickness, NeueTür.Board.Description);
                                NeueTür.Board.Segments.Add(meldung);
                            }

                            // Both leaves shift for push-to-open on overlay doors; the fixed panel
                            // stays.
                            if (PushToOpen && TürIstEinliegend == false)
                            {
                                NeueTür.PositionY -= 3f;
                                NeueTür2.PositionY -= 3f;
                            }

                            // Mirrored division strings, since the fixed panel is on the right.
                            string SortStr = aw_NB_BreiteFesteBlende.Value < 500 ? "25mm:1" : "25mm:1:1";
                            if (AufschlagOben >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtOben1, NeueTür3, Side.Standard, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtOben1, NeueTür3, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                                }
                            }
                            if (AufschlagUnten >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtUnten, NeueTür3, Side.Reverse, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtUnten, NeueTür3, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten);
                                }
                            }


                            // Griffbohrung
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür, GriffAufKorpusOben, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);
                            // Handles face the meeting gap. The lock pairs the right leaf with the
                            // left leaf.
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, NeueTür2, GriffAufKorpusRechts, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Schlossbohrung
                            Schloss.BuildLock(LockPlanner.FrontTypen.Drehtür_Doppel, NeueTür2, NeueTür, BtLinks, BtRechts, BtOben1, BtUnten);

                            // Puffer einbohren
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                            {
                                // Buffers go on the two leaves with their DIN types.
                                BufferCatalog.CreateBufferFront(NeueTür, BufferCatalog.PufferFrontTyp.TürDinLinks, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                                BufferCatalog.CreateBufferFront(NeueTür2, BufferCatalog.PufferFrontTyp.TürDinRechts, AufschlagOben, AufschlagUnten, AufschlagLinks, AufschlagRechts);
                            }

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // One fitting per leaf.
                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.links, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                                BufferCatalog.AddPushToOpenFitting(NeueTür2, BufferCatalog.PushToOpenAnschlagsSeite.rechts, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagLinks < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // When the left, top and bottom overlays are negative and
                                // push-to-open is off, both leaves get two FRONTANSCHLAG pieces
                                // each.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The left leaf registers with overlay 0 and its range angle, the
                            // right leaf with angle 35.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.links, 0.0f, ÖffnungsWinkelStrichLinks);
                            CollisionChecker.AddOpenDoorRoom(NeueTür2, CollisionChecker.AnschlagSeite.rechts, 0.0f, 35f);

                        }


                        // Missing-code messages are added after all layouts. The left one goes on
                        // NeueTür. The flags are only set inside the layout branches, so when no
                        // layout matched, NeueTür stays null and neither message is built.
                        if (TBArtLinks_fehlt)
                        {
                            PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!",
                            "Topfbandtyp: " + aw_PD_BandBeschlag_PWS.CurrentValue + "(Links)\n" +
                                "Kein passendes Topfband für diese Anschlagssituation!",
                            new Vector3(NeueTür.PositionX, NeueTür.PositionY, NeueTür.PositionZ),
                            NeueTür.Width, NeueTür.Height, NeueTür.Thickness,
                            NeueTür.Board.Description);

                            NeueTür.Board.Segments.Add(meldung);
                        }
                        if (TBArtRechts_fehlt)
                        {
                            // The right message goes on the last panel that was created: NeueTür2
                            // in two-panel layouts, NeueTür3 in three-panel layouts, otherwise
                            // NeueTür.
                            Panel3 FehlerTür = NeueTür;
                            if (NeueTür2 != null) FehlerTür = NeueTür2;
                            if (NeueTür3 != null) FehlerTür = NeueTür3;

                            PartInfo meldung = new PartInfo("Topfbänder können nicht gesetzt werden!",
                                "Topfbandtyp: " + aw_PD_BandBeschlag_PWS.CurrentValue + "(Rechts)\n" +
                                    "Kein passendes Topfband für diese Anschlagssituation!",
                                new Vector3(FehlerTür.PositionX, FehlerTür.PositionY, FehlerTür.PositionZ),
                                FehlerTür.Width, FehlerTür.Height, FehlerTür.Thickness,
                                FehlerTür.Board.Description);

                            FehlerTür.Board.Segments.Add(meldung);
                        }


                        #region Anschlag Berechnung wenn Manuell
                        // Manual mode only: when a final overlay equals minus the gap, the control
                        // is rewritten as "-" plus the gap text, for example "-3" for a gap of 3.
                        // Only controls contained in WerteListe are touched.
                        if (aw_PD_AufschlagsBerechnung.CurrentValue == item_AufschlagsBerechnung_Manuell)
                        {
                            if (AufschlagLinks == -TürSpalt)
                            {
                                if (WerteListe.Contains(aw_PD_AufschlagLinks))
                                {
                                    aw_PD_AufschlagLinks.ValueBox.Text = "-" + TürSpalt.ToString();
                                    aw_PD_AufschlagLinks.Validate();
                                }
                            }
                            if (AufschlagLinks == -TürSpalt)
                            {
                                if (WerteListe.Contains(aw_NB_AufschlagLinks))
                                {
                                    aw_NB_AufschlagLinks.TextBox.Text = "-" + TürSpalt.ToString();
                                    aw_NB_AufschlagLinks.Validate();
                                }
                            }

                            // The same rewrite for the right drop-down and numeric box.
                            if (AufschlagRechts == -TürSpalt)
                            {
                                if (WerteListe.Contains(aw_PD_AufschlagRechts))
                                {
                                    aw_PD_AufschlagRechts.ValueBox.Text = "-" + TürSpalt.ToString();
                                    aw_PD_AufschlagRechts.Validate();
                                }
                            }

                            if (AufschlagRechts == -TürSpalt)
                            {
                                if (WerteListe.Contains(aw_NB_AufschlagRechts))
                                {
                                    aw_NB_AufschlagRechts.TextBox.Text = "-" + TürSpalt.ToString();
                                    aw_NB_AufschlagRechts.Validate();
                                }
                            }

                            // The top and bottom boxes follow the same rule.
                            if (AufschlagOben == -TürSpalt)
                            {
                                if (WerteListe.Contains(aw_NB_AufschlagOben))
                                {
                                    aw_NB_AufschlagOben.TextBox.Text = "-" + TürSpalt.ToString();
                                    aw_NB_AufschlagOben.Validate();
                                }
                            }

                            if (AufschlagUnten == -TürSpalt)
                            {
                                if (WerteListe.Contains(aw_NB_AufschlagUnten))
                                {
                                    aw_NB_AufschlagUnten.TextBox.Text = "-" + TürSpalt.ToString();
                                    aw_NB_AufschlagUnten.Validate();
                                }
                            }
                        }
                        #endregion




                        // Object-band checks run only when object bands are active. They cover
                        // NeueTür and NeueTür2; a third panel from the three-panel layouts is not
                        // added to the list.
                        if (istObjektband)
                        {
                            // bei Objektband gilt nur die UF 19mm!
                            List<Panel3> ListeDerTüren = new List<Panel3>();
                            if (NeueTür != null) ListeDerTüren.Add(NeueTür);
                            if (NeueTür2 != null) ListeDerTüren.Add(NeueTür2);

                            foreach (Panel3 MeTür in ListeDerTüren)
                            {
                                // A thickness outside the open interval (18.8, 19.2) adds a
                                // warning to that panel's board. For example 19 passes and 18.8 is
                                // flagged.
                                if (MeTür.Thickness <= 18.8f || MeTür.Thickness >= 19.2f)
                                    MeTür.Board.Segments.Add(new PartInfo("Für Objektbänder muss die Türstärke 19mm betragen!", "Für Objektbänder muss die Türstärke 19mm betragen!", new Vector3(MeTür.PositionX, MeTür.PositionY, MeTür.PositionZ), MeTür.Width, MeTür.Height, MeTür.Thickness, MeTür.Board.Description));

                                // offene Sichtbohrungen bei Objektband prüfen
                                foreach (IBoardPart item in MeTür.Drillings)
                                {
                                    // Only drillings whose runtime type is exactly BufferPanel are
                                    // examined; a derived type fails the GetType comparison.
                                    if (item.GetType() == typeof(BufferPanel))
                                    {
                                        BufferPanel ItemObjTB = (BufferPanel)item;
                                        // KBPlaSet is reassigned to the current door's board.
                                        // After this loop, the band-division message at the end of
                                        // the method goes to the last examined door's board rather
                                        // than BtLinks.Board.
                                        KBPlaSet = MeTür.Board;

                                        // A drilling with depth exactly 35.0 and PositionY in (12,
                                        // 13) counts as near the left edge; one in (Height - 13,
                                        // Height - 12) counts as near the right edge. The
                                        // drilling's PositionX becomes the Z offset of the roller
                                        // space.
                                        if (ItemObjTB.Depth == 35.0f)
                                        {
                                            if (ItemObjTB.PositionY > 12.0f && ItemObjTB.PositionY < 13.0f)
                                            {
                                                // Bohrung auf Abstand vorne = AnschlagLinks
                                                Vector3 MaßeDerÖse = new Vector3(MeTür.PositionX - (Vorbohrung1.X / 2), MeTür.PositionY + MeTür.Thickness - (Vorbohrung1.Y / 2), MeTür.PositionZ + ItemObjTB.PositionX);
                                                // Left roller space: centred half a pre-drill width
                                                // left of the door and half its Y in front of the
                                                // door's back face, with half-size Vorbohrung1 / 2.
                                                // For X 2.5 this gives offsets -1.25 in X and -10.5
                                                // in Y and a half-size of (1.25, 10.5, 25).
                                                CollisionChecker.KollisionsRaum NeueKollisionsÖse = new CollisionChecker.KollisionsRaum(MeTür, null, "Objektband-Rolle_" + BtLinks.Thickness.ToString(), MaßeDerÖse, new Vector3(Vorbohrung1.X / 2, Vorbohrung1.Y / 2, Vorbohrung1.Z / 2));
                                                KBPlaSet.CollisionSpaces.Add(NeueKollisionsÖse);
                                            }
                                            else if (ItemObjTB.PositionY > (MeTür.Height - 13.0f) && ItemObjTB.PositionY < (MeTür.Height - 12.0f))
                                            {
                                                // Bohrung auf Abstand vorne = AnschlagRechts
                                                Vector3 MaßeDerÖse = new Vector3(MeTür.PositionX + MeTür.Height + (Vorbohrung2.X / 2), MeTür.PositionY + MeTür.Thickness - (Vorbohrung2.Y / 2), MeTür.PositionZ + ItemObjTB.PositionX);

                                                // Right roller space: centred just beyond the right
                                                // edge at door X + Height + Vorbohrung2.X / 2, for
                                                // example + 2.5 when X is 5. Its name uses BtRechts'
                                                // thickness.
                                                CollisionChecker.KollisionsRaum NeueKollisionsÖse = new CollisionChecker.KollisionsRaum(MeTür, null, "Objektband-Rolle_" + BtRechts.Thickness.ToString(), MaßeDerÖse, new Vector3(Vorbohrung2.X / 2, Vorbohrung2.Y / 2, Vorbohrung2.Z / 2));
                                                KBPlaSet.CollisionSpaces.Add(NeueKollisionsÖse);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion




                    #region Konstruktion Tür Alurahmen

                    // Aluminium-frame fronts. Door panels take TürSchrankInfo as material and then
                    // get a frame through BufferCatalog.InsertAluFrame, while fixed panels are
                    // still cut from the board material. The gap is fixed at 3 here; TürSpalt and
                    // the Fuge control are not used, and overlays reach the controls only through
                    // the manual block at the end.
                    if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_AluRahmen)
                    {
                        #region Parameter interpretieren

                        // Profile mapping: P20 gives Narrow, P50 with seal gives Wide, P50 bar
                        // gives WideFlat. Any other value keeps Narrow.
                        AluProfile Profil = AluProfile.Narrow;
                        if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P20)
                            Profil = AluProfile.Narrow;
                        else if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung)
                            Profil = AluProfile.Wide;
                        else if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_Steg)
                            Profil = AluProfile.WideFlat;

                        // Colour mapping: Silver unless the stainless-look item is selected.
                        AluColor Farbe = AluColor.Silver;
                        if (aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert)
                            Farbe = AluColor.Silver;
                        else if (aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.EdelstahlOptik)
                            Farbe = AluColor.StainlessLook;

                        // The filling for the frame comes from FillingMapper and is shared by all
                        // leaves.
                        FüllungAluFront Füllung = FillingMapper.GetFilling(aw_PD_AluRahmen_Füllung.CurrentValue);

                        // Board and Sidebar are loaded as in the board branch. Tür_Mat19er is used
                        // for the fixed panels, and TürLittzenArtOben for the edges of most panels
                        // here.
                        PlaSetTür = BoardCatalog.GetBoard(aw_PD_Material.CurrentValue);
                        Tür_Mat19er = PlaSetTür.Sidebar;

                        ItemStyle TürLittzenArtOben = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung.CurrentValue, Tür_Mat19er);

                        // An edge style with zero values and "keine" names. Only the single
                        // left-hinged alu door passes it for its four edges; the other alu layouts
                        // pass TürLittzenArtOben.
                        ItemStyle TürLittzenArtUnten = new ItemStyle(0f, 0f, "keine", "keine", true);

                        bool TürMaserRichtung = (aw_PD_MaserRichtung.CurrentValue == item_MaserungVertikal ? false : true);

                        // Material item for the alu doors: 3000 by 1500 with the profile depth
                        // from AluProfileShapes as the third value. Its Width takes the place of
                        // Tür_Mat19er.Width in the door Y offsets.
                        DisplayItem TürSchrankInfo = new DisplayItem(3000f, 1500f, AluProfileShapes.GetProfileDepth(Profil), "", "", false, TürLittzenArtUnten);

                        // bei einliegender Tür muss die Tür verlängert werden
                        TürEinrückMass = 0f;
                        // Fixed set-backs of 21, or 24 for the 110 push-to-open hinge. The
                        // push-to-open test reads aw_PD_BandBeschlag_PWS, the same control as the
                        // board branch, while the alu hinge codes below read
                        // aw_PD_BandBeschlag_ALU.
                        if (TürIstEinliegend)
                            TürEinrückMass = 21f; // Wir müssen die Tür um ihre Stärke in die andere Richtung ziehen
                        if (TürIstEinliegend && aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110 && !TürMitFesterBlende) // Wenn Push2Open muss die Tür eigentlich verlängert werden, aber mit 110° ist sind 3mm Abstand ausreichend
                        {
                            TürEinrückMass = 24f;
                        }

                        // The overlays start from the material rule: 8 for "Mittel" panels, 16
                        // otherwise. There is no object-band variant here.
                        float AufschlagLinks = BtLinks.Material.Contains("Mittel") ? 8 : 16;
                        float AufschlagRechts = BtRechts.Material.Contains("Mittel") ? 8 : 16;
                        float AufschlagOben = BtOben1.Material.Contains("Mittel") ? 8 : 16;
                        float AufschlagUnten = BtUnten.Material.Contains("Mittel") ? 8 : 16;

                        // Inset doors get -3 on all four sides, overriding the material values.
                        if (TürIstEinliegend)
                        {
                            AufschlagLinks = -30 / 10;
                            AufschlagRechts = -30 / 10;
                            AufschlagOben = -30 / 10;
                            AufschlagUnten = -30 / 10;
                        }
                        // Manual values are read only for overlay doors. Only the plain left,
                        // right and double-door sides and the two single fixed-panel sides read
                        // the drop-downs; the double-door-with-fixed-panel layouts read the
                        // numeric boxes.
                        if (TürIstEinliegend == false && AufschlagsBerechnung != true)
                        {
                            if (aw_PD_AnschlagSeite.CurrentValue == "links" || aw_PD_AnschlagSeite.CurrentValue == "Doppeltür" || aw_PD_AnschlagSeite.CurrentValue == "links mit fester Blende") { AufschlagLinks = Convert.ToSingle(aw_PD_AufschlagLinks.CurrentValue); }
                            else { AufschlagLinks = Convert.ToSingle(aw_NB_AufschlagLinks.Value); }

                            if (aw_PD_AnschlagSeite.CurrentValue == "rechts" || aw_PD_AnschlagSeite.CurrentValue == "Doppeltür" || aw_PD_AnschlagSeite.CurrentValue == "rechts mit fester Blende") { AufschlagRechts = Convert.ToSingle(aw_PD_AufschlagRechts.CurrentValue); }
                            else { AufschlagRechts = Convert.ToSingle(aw_NB_AufschlagRechts.Value); }

                            AufschlagOben = Convert.ToSingle(aw_NB_AufschlagOben.Value);
                            AufschlagUnten = Convert.ToSingle(aw_NB_AufschlagUnten.Value);
                        }
                        // Any carcass panel whose Y lies in front of the opening's front line
                        // forces -3 on its side, in both modes and for overlay or inset doors
                        // alike. Unlike the board branch, the limit is always KBVorneLinks.Y with
                        // no extra door thickness.
                        if (BtLinks.PositionY < KBVorneLinks.Y)
                        { AufschlagLinks = -30 / 10; }
                        if (BtRechts.PositionY < KBVorneLinks.Y)
                        { AufschlagRechts = -30 / 10; }
                        if (BtOben1.PositionY < KBVorneLinks.Y)
                        { AufschlagOben = -30 / 10; }
                        if (BtUnten.PositionY < KBVorneLinks.Y)
                        { AufschlagUnten = -30 / 10; }


                        // Alu hinge codes and angles. An empty code and angle 35 remain when no
                        // range matches, and this branch raises no missing-code message.
                        string TBTLinksArtikelnummer = "";
                        string TBTRechtsArtikelnummer = "";
                        float TBTLinksÖffnungsWinkel = 35f;
                        float TBTRechtsÖffnungsWinkel = 35f;


                        // Ranges here are [8, 15] for K95, (15, 19] for K00 and exactly -3 for
                        // K16. Example: automatic 16 gives the K00 code with angle 11.5, and a
                        // middle panel's 8 gives K95 with 21.0. The narrow profile handles only
                        // one hinge option, so other options leave the codes empty.
                        if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P20)
                        {
                            if (aw_PD_BandBeschlag_ALU.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys110) //("TB110 Sensys")
                            {
                                if (AufschlagLinks >= 8 && AufschlagLinks <= 15)
                                {
                                    TBTLinksArtikelnummer = "TBALU20K95_Sensys";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelPthoRechts;
                                }
                                if (AufschlagLinks > 15 && AufschlagLinks <= 19)
                                {
                                    TBTLinksArtikelnummer = "TBALU20K00_Sensys";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelPthoLinks;
                                }
                                if (AufschlagLinks == -30 / 10)
                                {
                                    TBTLinksArtikelnummer = "TBALU20K16_Sensys";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                }

                                if (AufschlagRechts >= 8 && AufschlagRechts <= 15)
                                {
                                    TBTRechtsArtikelnummer = "TBALU20K95_Sensys";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelPthoRechts;
                                }
                                if (AufschlagRechts > 15 && AufschlagRechts <= 19)
                                {
                                    TBTRechtsArtikelnummer = "TBALU20K00_Sensys";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelPthoLinks;
                                }
                                if (AufschlagRechts == -30 / 10)
                                {
                                    TBTRechtsArtikelnummer = "TBALU20K16_Sensys";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                }
                            }
                        }
                        else
                        {
                            // Wide profiles use the 50-series codes: one set for the first 110
                            // option, the same 11.5, 21.0 and 31.0 angles, and a second set for
                            // push-to-open.
                            if (aw_PD_BandBeschlag_ALU.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys110) //("TB110 Sensys")
                            {
                                if (AufschlagLinks >= 8 && AufschlagLinks <= 15)
                                {
                                    TBTLinksArtikelnummer = "TBALU50K95_Sensys";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelPthoRechts;
                                }
                                if (AufschlagLinks > 15 && AufschlagLinks <= 19)
                                {
                                    TBTLinksArtikelnummer = "TBALU50K00_Sensys";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelPthoLinks;
                                }
                                if (AufschlagLinks == -30 / 10)
                                {
                                    TBTLinksArtikelnummer = "TBALU50K16_Sensys";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                }

                                if (AufschlagRechts >= 8 && AufschlagRechts <= 15)
                                {
                                    TBTRechtsArtikelnummer = "TBALU50K95_Sensys";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelPthoRechts;
                                }
                                if (AufschlagRechts > 15 && AufschlagRechts <= 19)
                                {
                                    TBTRechtsArtikelnummer = "TBALU50K00_Sensys";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelPthoLinks;
                                }
                                if (AufschlagRechts == -30 / 10)
                                {
                                    TBTRechtsArtikelnummer = "TBALU50K16_Sensys";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelPthoLinksLinksMitBlende;
                                }
                            }

                            // Push-to-open codes use the third angle set: 20.0 for K95, 10.5 for
                            // K00 and 29.5 for inset.
                            if (aw_PD_BandBeschlag_ALU.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110)//("TB110 PushToOpen")
                            {
                                if (AufschlagLinks >= 8 && AufschlagLinks <= 15)
                                {
                                    TBTLinksArtikelnummer = "TBALU50K95_PushToOpen";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelSensysRechts;
                                }
                                if (AufschlagLinks > 15 && AufschlagLinks <= 19)
                                {
                                    TBTLinksArtikelnummer = "TBALU50K00_PushToOpen";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelSensysLinks;
                                }
                                if (AufschlagLinks == -30 / 10)
                                {
                                    TBTLinksArtikelnummer = "TBALU50K16_PushToOpen";
                                    TBTLinksÖffnungsWinkel = ÖffnungsWinkelSensysLinksLinksMitBlende;
                                }

                                if (AufschlagRechts >= 8 && AufschlagRechts <= 15)
                                {
                                    TBTRechtsArtikelnummer = "TBALU50K95_PushToOpen";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelSensysRechts;
                                }
                                if (AufschlagRechts > 15 && AufschlagRechts <= 19)
                                {
                                    TBTRechtsArtikelnummer = "TBALU50K00_PushToOpen";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelSensysLinks;
                                }
                                if (AufschlagRechts == -30 / 10)
                                {
                                    TBTRechtsArtikelnummer = "TBALU50K16_PushToOpen";
                                    TBTRechtsÖffnungsWinkel = ÖffnungsWinkelSensysLinksLinksMitBlende;
                                }
                            }
                        }





                        // With a fixed panel, both side codes are overwritten with TB110 codes
                        // from the same ranges, whatever alu option is selected; there are no
                        // separate fixed-panel variables here. TTTätiererlaubt is true only for
                        // the first 110 option and goes to AddDoorHingeStraps.
                        bool TTTätiererlaubt = false;
                        if (TürMitFesterBlende)
                        {
                            if (aw_PD_BandBeschlag_ALU.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys110) //("TB110 Sensys")
                            {
                                TTTätiererlaubt = true;
                            }

                            if (AufschlagLinks >= 8 && AufschlagLinks <= 15)
                            {
                                TBTLinksArtikelnummer = "TB110K95";
                            }
                            if (AufschlagLinks > 15 && AufschlagLinks <= 19)
                            {
                                TBTLinksArtikelnummer = "TB110K00";
                            }
                            if (AufschlagLinks == -30 / 10)
                            {
                                TBTLinksArtikelnummer = "TB110K16";
                            }

                            if (AufschlagRechts >= 8 && AufschlagRechts <= 15)
                            {
                                TBTRechtsArtikelnummer = "TB110K95";
                            }
                            if (AufschlagRechts > 15 && AufschlagRechts <= 19)
                            {
                                TBTRechtsArtikelnummer = "TB110K00";
                            }
                            if (AufschlagRechts == -30 / 10)
                            {
                                TBTRechtsArtikelnummer = "TB110K16";
                            }
                        }


                        // At most two panels exist in this branch, and both start null.
                        Panel3 NeueTür = null;
                        Panel3 NeueTür2 = null;

                        // The handle orientation, processing flag and edge-position mapping match
                        // the board branch.
                        HandleOrientation GriffAusrichtung = aw_PD_GriffAusrichtung.CurrentValue == items_GriffAusrichtung[0] ? HandleOrientation.Vertical : HandleOrientation.Horizontal;
                        bool GriffBearbeitungEinfügen = aw_PD_GriffBearbeitungEinfügen.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja ? true : false;


                        // Right-edge handle positions go to left-hinged leaves; an unknown value
                        // keeps TopRight.
                        GripPosition GriffAufKorpusOben = GripPosition.TopRight;
                        switch (aw_PD_GriffPosition.CurrentValue)
                        {
                            case "Oben": GriffAufKorpusOben = GripPosition.TopRight; break;
                            case "Mitte": GriffAufKorpusOben = GripPosition.MiddleRight; break;
                            case "Unten": GriffAufKorpusOben = GripPosition.BottomRight; break;
                        }

                        GripPosition GriffAufKorpusRechts = GripPosition.TopLeft;
                        switch (aw_PD_GriffPosition.CurrentValue)
                        {
                            case "Oben": GriffAufKorpusRechts = GripPosition.TopLeft; break;
                            case "Mitte": GriffAufKorpusRechts = GripPosition.MiddleLeft; break;
                            case "Unten": GriffAufKorpusRechts = GripPosition.BottomLeft; break;
                        }



                        #endregion

                        // Single left alu door: sized and placed like the board version, but with
                        // TürSchrankInfo as material and TürLittzenArtUnten on all edges.
                        if (aw_PD_AnschlagSeite.CurrentValue == "links")
                        {
                            // The door is created under key Gruppe + "TL". Its Y uses
                            // TürSchrankInfo.Width in place of the board thickness.
                            NeueTür = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür links",
                                Gruppe + "TL",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                KBBreite + AufschlagLinks + AufschlagRechts,
                                TürSchrankInfo,
                                TürMaserRichtung,
                                TürLittzenArtUnten,
                                TürLittzenArtUnten,
                                TürLittzenArtUnten,
                                TürLittzenArtUnten,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - TürSchrankInfo.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);
                            // The panel is marked with an aluminium joint and made non-selectable.
                            NeueTür.Joint = SurfaceKind.Aluminium;
                            NeueTür.IsSelectable = false;


                            // The hinge margins against BtLinks are computed exactly as in the
                            // board branch.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtLinks.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtLinks.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB = BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // Stollenmaß vorne gibt es erst ab 16 Minus Annahme Stoll 9 -> 7.5 
                            if (AufschlagLinks >= 16)
                                NeueTür.Note += "[TBK0] ";
                            else if (AufschlagLinks == 8)
                                NeueTür.Note += "[TBK9] ";
                            else if (AufschlagLinks == -30 / 10)
                                NeueTür.Note += "[TBK16] ";


                            // The hinge connection works as in the board branch but with the alu
                            // code. No missing-code warning or set-back check follows.
                            if (AufschlagLinks > 0)
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Standard, TBTLinksArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Reverse, TBTLinksArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                            }

                            // This shift does not depend on TürIstEinliegend. This branch never
                            // assigns PushToOpen, so the shift uses whatever value the field
                            // already holds.
                            if (PushToOpen)
                            {
                                NeueTür.PositionY -= 3f;
                            }

                            // Griffbohrung
                            HandleCatalog.GriffInfo MeineGriffInfo = HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_ALU.CurrentValue, NeueTür, GriffAufKorpusOben, Side.Standard, aw_NB_GriffAbstandInX.Value,
                                      aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Alu Rahmen mit Auftei setzen
                            DoorFrontPanel TürenItem1 = new DoorFrontPanel(NeueTür, Profil, Farbe, Füllung,
                                DoorFrontPanel._AnschlagSeite.links, MeineGriffInfo);
                            // The handle layout's GriffInfo is handed to DoorFrontPanel, so the
                            // handle must be laid out before the frame. The frame is inserted
                            // under key Gruppe + "TLA".
                            BufferCatalog.InsertAluFrame(TürenItem1, Gruppe + "TLA");

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                // Push-to-open system and position mapping match the board branch.
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.links, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagRechts < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // The FRONTANSCHLAG pieces use the same condition as the board
                                // version.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The swing space uses the alu angle of the left side.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.links, AufschlagLinks, TBTLinksÖffnungsWinkel);
                        }



                        // Single right alu door, under key Gruppe + "TR". It uses
                        // TürLittzenArtOben edges.
                        if (aw_PD_AnschlagSeite.CurrentValue == "rechts")
                        {
                            // Same size and position formula as the left alu door.
                            NeueTür = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür rechts",
                                Gruppe + "TR",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                KBBreite + AufschlagLinks + AufschlagRechts,
                                TürSchrankInfo,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - TürSchrankInfo.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);
                            NeueTür.Joint = SurfaceKind.Aluminium;
                            NeueTür.IsSelectable = false;

                            // The margins are measured against BtRechts.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtRechts.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtRechts.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // Stollenmaß vorne gibt es erst ab 16 Minus Annahme Stoll 9 -> 7.5 
                            if (AufschlagRechts >= 16)
                                NeueTür.Note += "[TBK0] ";
                            else if (AufschlagRechts == 8)
                                NeueTür.Note += "[TBK9] ";
                            else if (AufschlagRechts == -30 / 10)
                                NeueTür.Note += "[TBK16] ";


                            // Side.Reverse is used in both cases; the inset case adds
                            // FrontLinks_SeiteRechts.
                            if (AufschlagRechts > 0)
                            {
                                PartConnector.Connect(BtRechts, NeueTür, Side.Reverse, TBTRechtsArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtRechts, NeueTür, Side.Reverse, TBTRechtsArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                            }


                            // The push-to-open shift comes after hinging.
                            if (PushToOpen)
                            {
                                NeueTür.PositionY -= 3f;
                            }

                            // Griffbohrung
                            HandleCatalog.GriffInfo MeineGriffInfo = HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_ALU.CurrentValue, NeueTür, GriffAufKorpusRechts, Side.Standard, aw_NB_GriffAbstandInX.Value,
                                      aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Alu Rahmen mit Auftei setzen
                            DoorFrontPanel TürenItem1 = new DoorFrontPanel(NeueTür, Profil, Farbe, Füllung,
                                DoorFrontPanel._AnschlagSeite.rechts, MeineGriffInfo);
                            // The frame gets the right hinge side and key Gruppe + "TRA".
                            BufferCatalog.InsertAluFrame(TürenItem1, Gruppe + "TRA");

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // The fitting is placed for a right-hinged door.
                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.rechts, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagLinks < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // The FRONTANSCHLAG pieces test the left, top and bottom overlays.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The swing space uses the alu angle of the right side.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.rechts, AufschlagRechts, TBTRechtsÖffnungsWinkel);
                        }



                        // Alu double door: the same split rules as the board version, with the gap
                        // fixed at 3.
                        if (aw_PD_AnschlagSeite.CurrentValue == "Doppeltür")
                        {
                            // Example: opening 800 and overlays 16 give (800 - 3) / 2 + 16 = 414.5
                            // for each leaf.
                            float LinksAnschlagsBreite = ((KBBreite - 3f) / 2) + AufschlagLinks;
                            float RechtsAnschlagsBreite = ((KBBreite - 3f) / 2) + AufschlagRechts;

                            // GleichBreit: (800 + 32 - 3) / 2 = 414.5 each.
                            if (aw_PD_DoppelTürTeilung.CurrentValue == item_DoppelTürTeilung_GleichBreit)
                            {
                                LinksAnschlagsBreite = (KBBreite + AufschlagLinks + AufschlagRechts - 3f) / 2;
                                RechtsAnschlagsBreite = LinksAnschlagsBreite;
                            }
                            // Festlegen: left from the box; right = 800 + 32 - 3 - left, so a left
                            // of 500 gives 329.
                            if (aw_PD_DoppelTürTeilung.CurrentValue == item_DoppelTürTeilung_Festlegen)
                            {
                                LinksAnschlagsBreite = aw_NB_DoppelTürBreiteLinks.Value;
                                RechtsAnschlagsBreite = KBBreite + AufschlagLinks + AufschlagRechts - 3f - LinksAnschlagsBreite;
                            }

                            // The left leaf starts at the left overlay, under key Gruppe + "TL".
                            NeueTür = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür links",
                                Gruppe + "TL",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                LinksAnschlagsBreite,
                                TürSchrankInfo,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - TürSchrankInfo.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);
                            NeueTür.Joint = SurfaceKind.Aluminium;
                            NeueTür.IsSelectable = false;

                            // The right leaf starts at left X + left width + 3.
                            NeueTür2 = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür rechts",
                                Gruppe + "TR",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                RechtsAnschlagsBreite,
                                TürSchrankInfo,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür.PositionX + LinksAnschlagsBreite + 3.0f,
                                            KBVorneLinks.Y - TürSchrankInfo.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);
                            // Both leaves are marked aluminium and made non-selectable.
                            NeueTür2.Joint = SurfaceKind.Aluminium;
                            NeueTür2.IsSelectable = false;



                            // The left leaf's margins are computed against BtLinks.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtLinks.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtLinks.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;


                            // The left leaf is hinged to BtLinks.
                            if (AufschlagLinks > 0)
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Standard, TBTLinksArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Reverse, TBTLinksArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                            }

                            // The left leaf is shifted for push-to-open.
                            if (PushToOpen)
                            {
                                NeueTür.PositionY -= 3f;
                            }

                            // The margins are recomputed against BtRechts for the right leaf.
                            LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtRechts.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtRechts.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            LinksDobenTB = AufschlagOben;
                            if (BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // Stollenmaß vorne gibt es erst ab 16 Minus Annahme Stoll 9 -> 7.5 
                            if (AufschlagLinks >= 16)
                                NeueTür.Note += "[TBK0] ";
                            else if (AufschlagLinks == 8)
                                NeueTür.Note += "[TBK9] ";
                            else if (AufschlagLinks == -30 / 10)
                                NeueTür.Note += "[TBK16] ";

                            // The right leaf's tag follows the same rule: 16 or more gives [TBK0],
                            // exactly 8 gives [TBK9], -3 gives [TBK16], and any other value, such
                            // as 12, gives none.
                            if (AufschlagRechts >= 16)
                                NeueTür2.Note += "[TBK0] ";
                            else if (AufschlagRechts == 8)
                                NeueTür2.Note += "[TBK9] ";
                            else if (AufschlagRechts == -30 / 10)
                                NeueTür2.Note += "[TBK16] ";


                            // The right leaf is hinged to BtRechts.
                            if (AufschlagRechts > 0)
                            {
                                PartConnector.Connect(BtRechts, NeueTür2, Side.Reverse, TBTRechtsArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtRechts, NeueTür2, Side.Reverse, TBTRechtsArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                            }


                            // The right leaf is shifted for push-to-open.
                            if (PushToOpen)
                            {
                                NeueTür2.PositionY -= 3f;
                            }

                            // Griffbohrung
                            HandleCatalog.GriffInfo MeineGriffInfo = HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_ALU.CurrentValue, NeueTür, GriffAufKorpusOben, Side.Standard, aw_NB_GriffAbstandInX.Value,
                                      aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);
                            // Each leaf gets its own GriffInfo, which is needed for its frame.
                            HandleCatalog.GriffInfo MeineGriffInfo2Flg = HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_ALU.CurrentValue, NeueTür2, GriffAufKorpusRechts, Side.Standard, aw_NB_GriffAbstandInX.Value,
                                      aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Alu Rahmen mit Auftei setzen
                            DoorFrontPanel TürenItem1 = new DoorFrontPanel(NeueTür, Profil, Farbe, Füllung,
                                DoorFrontPanel._AnschlagSeite.links, MeineGriffInfo);
                            // Left frame under key Gruppe + "TLA".
                            BufferCatalog.InsertAluFrame(TürenItem1, Gruppe + "TLA");
                            DoorFrontPanel TürenItem2 = new DoorFrontPanel(NeueTür2, Profil, Farbe, Füllung,
                                DoorFrontPanel._AnschlagSeite.rechts, MeineGriffInfo2Flg);
                            // Right frame under key Gruppe + "TRA".
                            BufferCatalog.InsertAluFrame(TürenItem2, Gruppe + "TRA");

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // One fitting per leaf.
                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.links, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                                BufferCatalog.AddPushToOpenFitting(NeueTür2, BufferCatalog.PushToOpenAnschlagsSeite.rechts, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // For double doors only the top and bottom overlays decide the
                                // FRONTANSCHLAG pieces.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // Each leaf registers its swing space with its own side, overlay and
                            // alu angle.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.links, AufschlagLinks, TBTLinksÖffnungsWinkel);
                            CollisionChecker.AddOpenDoorRoom(NeueTür2, CollisionChecker.AnschlagSeite.rechts, AufschlagRechts, TBTRechtsÖffnungsWinkel);
                        }




                        // Alu left layout with a fixed panel. The fixed panel is a board panel
                        // made from Tür_Mat19er and keeps its joint and selectability. Only the
                        // door NeueTür2 is aluminium.
                        if (aw_PD_AnschlagSeite.CurrentValue == "links mit fester Blende")
                        {
                            // The fixed panel's Y uses Tür_Mat19er.Width, while the door's uses
                            // TürSchrankInfo.Width.
                            NeueTür = Panel3.GetOrCreate(
                                KBPlaSet,
                                "feste Blende links",
                                Gruppe + "FeBlLi",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                aw_NB_BreiteFesteBlende.Value,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);

                            // Door width: total minus 3 minus the panel's X extent, for example
                            // 832 - 3 - 200 = 629.
                            float BreiteNeueTür = KBBreite + AufschlagLinks + AufschlagRechts - 3f - NeueTür.Height;

                            // The door starts at panel X + panel extent + 3.
                            NeueTür2 = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür links",
                                Gruppe + "TL",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                BreiteNeueTür,
                                TürSchrankInfo,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür.PositionX + NeueTür.Height + 3f,
                                            KBVorneLinks.Y - TürSchrankInfo.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);
                            // Only the door is marked aluminium and non-selectable.
                            NeueTür2.Joint = SurfaceKind.Aluminium;
                            NeueTür2.IsSelectable = false;


                            // The BtLinks margins are used for the panel's hinges.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtLinks.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtLinks.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtLinks.PositionZ + BtLinks.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // Stollenmaß vorne gibt es erst ab 16 Minus Annahme Stoll 9 -> 7.5 
                            if (AufschlagLinks >= 16)
                                NeueTür.Note += "[TBK0] ";
                            else if (AufschlagLinks == 8)
                                NeueTür.Note += "[TBK9] ";
                            else if (AufschlagLinks == -30 / 10)
                                NeueTür.Note += "[TBK16] ";

                            // The door hung on the fixed panel is tagged "[TB_STB] ".
                            NeueTür2.Note += "[TB_STB] ";


                            // BtLinks is hinged to the fixed panel with the left alu code, which
                            // the fixed-panel override above may have replaced with a TB110 code.
                            if (AufschlagLinks > 0)
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Standard, TBTLinksArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtLinks, NeueTür, Side.Reverse, TBTLinksArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                            }



                            // The margins are recomputed against the fixed panel's vertical range.
                            LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - NeueTür.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - NeueTür.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            LinksDobenTB = AufschlagOben;
                            if (NeueTür.PositionZ + NeueTür.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = NeueTür.PositionZ + NeueTür.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // Same strap call as the board branch, but with TTTätiererlaubt and
                            // true as the last argument.
                            BufferCatalog.AddDoorHingeStraps(NeueTür2, NeueTür, Side.Reverse, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, TTTätiererlaubt, PushToOpen, true);


                            // The door moves for push-to-open only when it is an overlay door.
                            if (PushToOpen && TürIstEinliegend == false) NeueTür2.PositionY -= 3f;

                            // Division strings and top/bottom connectors for the fixed panel match
                            // the board branch.
                            string SortStr = aw_NB_BreiteFesteBlende.Value < 500 ? "1:25mm" : "1:1:25mm";
                            if (AufschlagOben >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtOben1, NeueTür, Side.Standard, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtOben1, NeueTür, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                                }
                            }
                            if (AufschlagUnten >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtUnten, NeueTür, Side.Reverse, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtUnten, NeueTür, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten);
                                }
                            }

                            // Griffbohrung
                            HandleCatalog.GriffInfo MeineGriffInfo = HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_ALU.CurrentValue, NeueTür2, GriffAufKorpusOben, Side.Standard, aw_NB_GriffAbstandInX.Value,
                                      aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Alu Rahmen mit Auftei setzen
                            DoorFrontPanel TürenItem2 = new DoorFrontPanel(NeueTür2, Profil, Farbe, Füllung,
                                DoorFrontPanel._AnschlagSeite.links, MeineGriffInfo);
                            // Only the door gets a frame, under key Gruppe + "TLA".
                            BufferCatalog.InsertAluFrame(TürenItem2, Gruppe + "TLA");

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // The fitting is placed on the door as a left-hinged front.
                                BufferCatalog.AddPushToOpenFitting(NeueTür2, BufferCatalog.PushToOpenAnschlagsSeite.links, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagRechts < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // The FRONTANSCHLAG pieces go on the fixed panel.
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The door's swing space uses overlay 0 and angle 35.
                            CollisionChecker.AddOpenDoorRoom(NeueTür2, CollisionChecker.AnschlagSeite.links, 0.0f, 35f);
                        }




                        // Alu right layout with a fixed panel: aluminium door on the left, board
                        // fixed panel on the right hinged to BtRechts.
                        if (aw_PD_AnschlagSeite.CurrentValue == "rechts mit fester Blende")
                        {
                            // Door width from the box value: 832 - 3 - 200 = 629 in the example.
                            float BreiteNeueTür = KBBreite + AufschlagLinks + AufschlagRechts - 3f - aw_NB_BreiteFesteBlende.Value;

                            NeueTür = Panel3.GetOrCreate(
                                KBPlaSet,
                                "Tür rechts",
                                Gruppe + "TR",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                BreiteNeueTür,
                                TürSchrankInfo,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(KBVorneLinks.X - AufschlagLinks,
                                            KBVorneLinks.Y - TürSchrankInfo.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);
                            NeueTür.Joint = SurfaceKind.Aluminium;
                            NeueTür.IsSelectable = false;

                            // The fixed panel starts at door X + door extent + 3.
                            NeueTür2 = Panel3.GetOrCreate(KBPlaSet,
                                "feste Blende rechts",
                                Gruppe + "FeBlRe",
                                KBHöhe + AufschlagUnten + AufschlagOben,
                                aw_NB_BreiteFesteBlende.Value,
                                Tür_Mat19er,
                                TürMaserRichtung,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                TürLittzenArtOben,
                                new Vector3(NeueTür.PositionX + NeueTür.Height + 3.0f,
                                            KBVorneLinks.Y - Tür_Mat19er.Width + TürEinrückMass,
                                            KBVorneLinks.Z - AufschlagUnten),
                                Panel3.FrontOrientation);


                            // The margins for the door-to-panel straps come from the fixed panel.
                            float LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - NeueTür2.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - NeueTür2.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            float LinksDobenTB = AufschlagOben;
                            if (NeueTür2.PositionZ + NeueTür2.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = NeueTür2.PositionZ + NeueTür2.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;

                            // The door NeueTür is hung on the fixed panel NeueTür2.
                            BufferCatalog.AddDoorHingeStraps(NeueTür, NeueTür2, Side.Reverse, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, TTTätiererlaubt, PushToOpen, true);


                            // The margins are recomputed from BtRechts for the panel's hinges.
                            LinksDrobenTB = AufschlagUnten;
                            if (KBVorneLinks.Z - BtRechts.PositionZ < LinksDrobenTB) LinksDrobenTB = KBVorneLinks.Z - BtRechts.PositionZ;
                            if (LinksDrobenTB < 0) LinksDrobenTB = 0;

                            LinksDobenTB = AufschlagOben;
                            if (BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe) < LinksDobenTB) LinksDobenTB
                                        = BtRechts.PositionZ + BtRechts.Width - (KBVorneLinks.Z + Höhe);
                            if (LinksDobenTB < 0) LinksDobenTB = 0;


                            // Stollenmaß vorne gibt es erst ab 16 Minus Annahme Stoll 9 -> 7.5 
                            if (AufschlagRechts >= 16)
                                NeueTür2.Note += "[TBK0] ";
                            else if (AufschlagRechts == 8)
                                NeueTür2.Note += "[TBK9] ";
                            else if (AufschlagRechts == -30 / 10)
                                NeueTür2.Note += "[TBK16] ";

                            // The door is tagged "[TB_STB] "; the fixed panel gets the TBK tag.
                            NeueTür.Note += "[TB_STB] ";



                            // BtRechts is hinged to the fixed panel with the right alu code.
                            if (AufschlagRechts > 0)
                            {
                                PartConnector.Connect(BtRechts, NeueTür2, Side.Reverse, TBTRechtsArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB);
                            }
                            else
                            {
                                PartConnector.Connect(BtRechts, NeueTür2, Side.Reverse, TBTRechtsArtikelnummer, KBBandLineareTeilung, LinksDrobenTB, LinksDobenTB, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                            }

                            // Only the door moves for push-to-open, and only as an overlay door.
                            if (PushToOpen && TürIstEinliegend == false)
                            {
                                NeueTür.PositionY -= 3f;
                            }

                            // Mirrored division strings for a fixed panel on the right.
                            string SortStr = aw_NB_BreiteFesteBlende.Value < 500 ? "25mm:1" : "25mm:1:1";
                            if (AufschlagOben >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtOben1, NeueTür2, Side.Standard, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtOben1, NeueTür2, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                                }
                            }
                            if (AufschlagUnten >= -5)
                            {
                                if (TürIstAufgeschlagen)
                                {
                                    PartConnector.Connect(BtUnten, NeueTür2, Side.Reverse, "RV7D", SortStr);
                                }
                                else
                                {
                                    PartConnector.Connect(BtUnten, NeueTür2, Side.Reverse, "RV7D_2", SortStr, 0, 0, PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten);
                                }
                            }

                            // Griffbohrung
                            HandleCatalog.GriffInfo MeineGriffInfo = HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_ALU.CurrentValue, NeueTür, GriffAufKorpusRechts, Side.Standard, aw_NB_GriffAbstandInX.Value,
                                      aw_NB_GriffAbstandInY.Value, GriffAusrichtung, GriffBearbeitungEinfügen);

                            // Alu Rahmen mit Auftei setzen
                            DoorFrontPanel TürenItem2 = new DoorFrontPanel(NeueTür, Profil, Farbe, Füllung,
                                DoorFrontPanel._AnschlagSeite.rechts, MeineGriffInfo);
                            // Only the door gets a frame, under key Gruppe + "TRA".
                            BufferCatalog.InsertAluFrame(TürenItem2, Gruppe + "TRA");

                            // PushToOpen einbohren
                            if (PushToOpen)
                            {
                                BufferCatalog.PushToOpenÖffnungsSysteme VBIPTOÖffnungsSysteme = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                                if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_weiss) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                                else if (aw_PD_P2oÖs_Typ.CurrentValue == item_P2oÖs_Typ_PinStrong_anthrazit) VBIPTOÖffnungsSysteme
                                        = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;

                                BufferCatalog.PushToOpenPosition VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                                if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnOberboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnUnterboden)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                                else if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                                    VBIPTOÖffnungsPosition = BufferCatalog.PushToOpenPosition.an_Seite;

                                // The fitting is placed on the door as a right-hinged front.
                                BufferCatalog.AddPushToOpenFitting(NeueTür, BufferCatalog.PushToOpenAnschlagsSeite.rechts, VBIPTOÖffnungsPosition, BtLinks, BtRechts, BtOben, BtUnten,
                                        aw_NB_P2oÖs_AbstVonUkTür.Value, VBIPTOÖffnungsSysteme);
                            }

                            // fehlendes Aufmaßkante soll Puffer überschreiben
                            if (AufschlagLinks < 0 && AufschlagOben < 0 && AufschlagUnten < 0 && PushToOpen == false)
                            {
                                // The FRONTANSCHLAG pieces go on the fixed panel, testing the
                                // left, top and bottom overlays.
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                                new Piece(NeueTür2, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                            }

                            // The door's swing space uses overlay 0 and angle 35.
                            CollisionChecker.AddOpenDoorRoom(NeueTür, CollisionChecker.AnschlagSeite.rechts, 0.0f, 35f);

                        }


                        #region Anschlag Berechnung wenn Manuell
                        // Manual mode only: every side whose final overlay is -3 has its control
                        // in WerteListe rewritten to "-3" and validated. This includes values
                        // forced by panels in front of the line.
                        if (aw_PD_AufschlagsBerechnung.CurrentValue == item_AufschlagsBerechnung_Manuell)
                        {
                            if (AufschlagLinks == -30 / 10 && WerteListe.Contains(aw_PD_AufschlagLinks))
                            {
                                aw_PD_AufschlagLinks.ValueBox.Text = "-3";
                                aw_PD_AufschlagLinks.Validate();
                            }
                            if (AufschlagLinks == -30 / 10 && WerteListe.Contains(aw_NB_AufschlagLinks))
                            {
                                aw_NB_AufschlagLinks.TextBox.Text = "-3";
                                aw_NB_AufschlagLinks.Validate();
                            }
                            if (AufschlagRechts == -30 / 10 && WerteListe.Contains(aw_PD_AufschlagRechts))
                            {
                                aw_PD_AufschlagRechts.ValueBox.Text = "-3";
                                aw_PD_AufschlagRechts.Validate();
                            }
                            if (AufschlagRechts == -30 / 10 && WerteListe.Contains(aw_NB_AufschlagRechts))
                            {
                                aw_NB_AufschlagRechts.TextBox.Text = "-3";
                                aw_NB_AufschlagRechts.Validate();
                            }
                            if (AufschlagOben == -30 / 10 && WerteListe.Contains(aw_NB_AufschlagOben))
                            {
                                aw_NB_AufschlagOben.TextBox.Text = "-3";
                                aw_NB_AufschlagOben.Validate();
                            }
                            if (AufschlagUnten == -30 / 10 && WerteListe.Contains(aw_NB_AufschlagUnten))
                            {
                                aw_NB_AufschlagUnten.TextBox.Text = "-3";
                                aw_NB_AufschlagUnten.Validate();
                            }
                        }
                        #endregion
                    }

                    #endregion

                    // Runs after either branch. If aw_LB_BandLineareTeilung has a Formatter whose
                    // a14 member is false, an error about the hinge division is added to KBPlaSet
                    // at the opening corner, with the zone's Höhe, Breite and Tiefe as size.
                    if (aw_LB_BandLineareTeilung.Formatter != null && !aw_LB_BandLineareTeilung.Formatter.a14)
                    {
                        KBPlaSet.Segments.Add(new PartInfo("Fehler in der Bandaufteilung", "Die Teilung der Topfbänder ist größer als die zu teilende Länge.", KBVorneLinks, Höhe, Breite, Tiefe, KBPlaSet.Description));
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    // The error goes on BtLinks.Board, at the left panel's X and Y and the top of
                    // the bottom panel.
                    IPlacementItem FehlerBoard = BtLinks.Board;
                    Vector3 FehlerPosition = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
                    // The short text holds the zone Name and the exception message; the detail
                    // adds the stack trace. If BtLinks or BtUnten is null, building this entry
                    // throws again and the exception leaves the method.
                    FehlerBoard.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message + "\n" + ex.StackTrace.ToString(), FehlerPosition, Höhe, Breite, Tiefe, FehlerBoard.Description));
                }
            }
        }
    }
}
