/*
 * Builds the flap front of one cabinet compartment from its six surrounding panels. It measures
 * the clear opening, settles the overlay on each side and maps the chosen movement to a fitting
 * kind. One branch per kind then creates one or two front panels, fitting parts, a spring picked
 * by flap weight, drill groups, warnings and collision spaces. Handle, stop buffers, view settings
 * and drawing lines follow for all kinds. BtKlappe1, BtKlappe2, PlaSetKlappe, Material and
 * Bekantung are written as shared fields. A hidden virtual front is then handed to the nested
 * zone, so the inner zone is built last, inside the opening.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using graficInterface;

namespace Core
{
    internal static partial class CabinetZones
    {
        private partial class Klappe : IArtikelZone
        {
            /// <summary>
            /// X runs across the width, Y from front to back and Z upward, as the clear-size
            /// formulas show. Panels come from Panel3.GetOrCreate under keys Gruppe+"K1", "K2" and
            /// "vFR". Parts, warnings and collision spaces go to the article of the left side
            /// panel.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                Panel3 topPanel = null;
                // One top panel or several both resolve to BtOben[0]. An empty array leaves
                // topPanel null.
                if (BtOben.Length == 1)
                {
                    topPanel = BtOben[0];
                }
                if (BtOben.Length >= 2)
                {
                    topPanel = BtOben[0];
                }
                // Without a top panel nothing is built. BtKlappe1 and BtKlappe2 keep any earlier
                // values, because their reset comes later.
                if (topPanel == null)
                {
                    return;
                }
                // Every warning and collision space below is added to this article, the one owning
                // the left side panel.
                IPlacementItem article = BtLinks.Board;
                // Clear height between the bottom panel's upper face and the top panel. Example:
                // top at Z 736, bottom at Z 100 with thickness 19 gives 736 − 100 − 19 = 617.
                float clearHeight = topPanel.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                // Example: right panel at X 600 with thickness 19 and left panel at X 19 give 600
                // − 19 − 19 = 562.
                float clearWidth = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                // Depth from the back face of the front panel to the back panel. Example: back at
                // Y 560, front at Y 0 with thickness 19 gives 541.
                float clearDepth = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;
                // Lower front left corner of the clear opening: left panel X, just behind the
                // front panel, on top of the bottom panel. Every flap, drill group and collision
                // space is placed relative to it.
                Vector3 origin = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
                // Reset so that single-flap branches leave BtKlappe2 null. Handle, buffer and
                // drawing steps test BtKlappe2 to tell one flap from two.
                BtKlappe1 = null;
                BtKlappe2 = null;
                // How far behind the opening the virtual front for the nested zone sits. The four
                // lift-fitting branches set 60, Lift_75/90 sets 0, and plain flaps keep 0.
                float frontOffset = 0f;
                // The first entry of the overlay-calculation pulldown means automatic overlays.
                // Any other entry means manual values.
                bool autoOverlay = aw_PD_AufschlagsBerechnung.Value == items_AufschlagsBerechnung[0];
                bool manualOverlay = !autoOverlay;
                // Board set, panel material and edge banding are resolved from the pulldowns on
                // every call and stored in the shared fields used for all flap panels below.
                PlaSetKlappe = BoardCatalog.GetBoard(aw_PD_Material.Value);
                Material = PlaSetKlappe.Material;
                Bekantung = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung.Value, Material);
                // Grain is horizontal unless the vertical entry is selected.
                bool grainHorizontal = aw_PD_MaserRichtung.Value != item_MaserRichtung_Vertikal;
                // Automatic overlay per side: 8 when that neighbour panel's material name contains
                // "Mittel", otherwise 16. For example, such a left panel and a plain right panel
                // give overlayLeft 8 and overlayRight 16.
                float overlayLeft = BtLinks.Material.Contains("Mittel") ? 8 : 16;
                float overlayRight = BtRechts.Material.Contains("Mittel") ? 8 : 16;
                float overlayTop = topPanel.Material.Contains("Mittel") ? 8 : 16;
                float overlayBottom = BtUnten.Material.Contains("Mittel") ? 8 : 16;
                // The automatic values are written into the numeric inputs, both Value and visible
                // text, and refreshed, so a later switch to manual starts from them.
                if (autoOverlay)
                {
                    aw_NB_AufschlagOben.Value = overlayTop;
                    aw_NB_AufschlagOben.TextBox.Text = overlayTop.ToString();
                    aw_NB_AufschlagOben.Refresh();
                    aw_NB_AufschlagUnten.Value = overlayBottom;
                    aw_NB_AufschlagUnten.TextBox.Text = overlayBottom.ToString();
                    aw_NB_AufschlagUnten.Refresh();
                    aw_NB_AufschlagLinks.Value = overlayLeft;
                    aw_NB_AufschlagLinks.TextBox.Text = overlayLeft.ToString();
                    aw_NB_AufschlagLinks.Refresh();
                    aw_NB_AufschlagRechts.Value = overlayRight;
                    aw_NB_AufschlagRechts.TextBox.Text = overlayRight.ToString();
                    aw_NB_AufschlagRechts.Refresh();
                    // The top and bottom pulldowns take the value only if "8" or "16" is one of
                    // their items; otherwise they keep their selection.
                    if (Enumerable.Contains(aw_PD_AufschlagOben.Items, overlayTop.ToString()))
                    {
                        aw_PD_AufschlagOben.Value = overlayTop.ToString();
                        aw_PD_AufschlagOben.ComboBox.Text = overlayTop.ToString();
                        aw_PD_AufschlagOben.Refresh();
                    }
                    if (Enumerable.Contains(aw_PD_AufschlagUnten.Items, overlayBottom.ToString()))
                    {
                        aw_PD_AufschlagUnten.Value = overlayBottom.ToString();
                        aw_PD_AufschlagUnten.ComboBox.Text = overlayBottom.ToString();
                        aw_PD_AufschlagUnten.Refresh();
                    }
                }
                else if (manualOverlay)
                {
                    // Manual mode: left and right always come from the numeric inputs. On the side
                    // carrying cup hinges, top or bottom, the overlay is read from the pulldown;
                    // the other side uses its numeric input.
                    overlayLeft = aw_NB_AufschlagLinks.Value;
                    overlayRight = aw_NB_AufschlagRechts.Value;
                    if (TopfbandOben)
                    {
                        // Convert.ToSingle parses the pulldown text with the current culture. Text
                        // that isn't a number throws a FormatException here.
                        overlayTop = Convert.ToSingle(aw_PD_AufschlagOben.Value);
                        overlayBottom = aw_NB_AufschlagUnten.Value;
                    }
                    else if (TopfbandUnten)
                    {
                        overlayTop = aw_NB_AufschlagOben.Value;
                        overlayBottom = Convert.ToSingle(aw_PD_AufschlagUnten.Value);
                    }
                    else if (TopfbandKeine)
                    {
                        // If none of the three hinge flags is set, top and bottom keep the
                        // automatic 8/16 values computed above.
                        overlayTop = aw_NB_AufschlagOben.Value;
                        overlayBottom = aw_NB_AufschlagUnten.Value;
                    }
                }
                // Maps the movement pulldown, and for Hochklapp also the fitting pulldown, to one
                // fitting kind. Exactly one of the branches below runs for each kind.
                Klappenbeschlag klappenbeschlag = Klappenbeschlag.undefiniert;
                if (aw_PD_Klappenbewegung.Value == item_Klappenbewegung_Hochfalt)
                {
                    klappenbeschlag = Klappenbeschlag.LiftAdvanced_HF;
                }
                else if (aw_PD_Klappenbewegung.Value == item_Klappenbewegung_Hochklapp)
                {
                    if (aw_PD_HochklappBeschlag.Value == item_HochklappBeschlag_LiftAdvanced)
                    {
                        klappenbeschlag = Klappenbeschlag.LiftAdvanced_HK;
                    }
                    else if (aw_PD_HochklappBeschlag.Value == item_HochklappBeschlag_Lift_75)
                    {
                        klappenbeschlag = Klappenbeschlag.Lift_75;
                    }
                    else if (aw_PD_HochklappBeschlag.Value == item_HochklappBeschlag_Lift_90)
                    {
                        klappenbeschlag = Klappenbeschlag.Lift_90;
                    }
                }
                else if (aw_PD_Klappenbewegung.Value == item_Klappenbewegung_Hochlift)
                {
                    klappenbeschlag = Klappenbeschlag.LiftAdvanced_HL;
                }
                else if (aw_PD_Klappenbewegung.Value == item_Klappenbewegung_Hochschwenk)
                {
                    klappenbeschlag = Klappenbeschlag.LiftAdvanced_HS;
                }
                else if (aw_PD_Klappenbewegung.Value == item_Klappenbewegung_NurKlappeOhneBeschlag)
                {
                    klappenbeschlag = Klappenbeschlag.NurKlappeOhneBeschlag;
                }
                else if (aw_PD_Klappenbewegung.Value == item_Klappenbewegung_NurKlappeMitTopfbändern)
                {
                    klappenbeschlag = Klappenbeschlag.NurKlappeMitTopfbaendern;
                }
                else if (klappenbeschlag == Klappenbeschlag.undefiniert)
                {
                    // No movement matched. The user gets an error box, and the method returns
                    // before any flap exists, so BtKlappe1 and BtKlappe2 stay null.
                    MessageBox.Show("Die Klappenbewegung " + aw_PD_Klappenbewegung.Value + " konnte keinem Klappenbeschlag zugeordnet werden!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Set only in the Hochfalt branch, where the front is split into two flaps.
                float upperHeight;
                float lowerHeight;
                // Hochfalt: two stacked flaps with a 3 mm gap. Even split example: overlays 16 and
                // clearHeight 500 give (16 + 500 + 16 − 3) / 2 = 264.5 per flap.
                if (klappenbeschlag == Klappenbeschlag.LiftAdvanced_HF)
                {
                    upperHeight = (overlayBottom + clearHeight + overlayTop - 3f) / 2f;
                    lowerHeight = upperHeight;
                    // Uneven split: the upper height comes from the input and the lower flap gets
                    // the rest. Example: upper 300 gives lower 529 − 300 = 229.
                    if (aw_PD_Frontaufteilung.Value == item_Frontaufteilung_Ungleich)
                    {
                        upperHeight = aw_NB_HöheObereKlappe.Value;
                        lowerHeight = overlayBottom + clearHeight + overlayTop - 3f - upperHeight;
                    }
                    // The upper flap starts 3 mm above the lower one: Z = origin.Z − overlayBottom
                    // + lowerHeight + 3. Both flaps sit one material thickness in front of the
                    // opening and are overlayLeft + clearWidth + overlayRight wide, e.g. 16 + 562
                    // + 16 = 594.
                    BtKlappe1 = Panel3.GetOrCreate(article, "Klappe oben", Gruppe + "K1", upperHeight, overlayLeft + clearWidth + overlayRight, Material, grainHorizontal, Bekantung, Bekantung, Bekantung, Bekantung, new Vector3(origin.X - overlayLeft, origin.Y - Material.Thickness, origin.Z - overlayBottom + lowerHeight + 3f), Panel3.FrontOrientation);
                    BtKlappe2 = Panel3.GetOrCreate(article, "Klappe unten", Gruppe + "K2", lowerHeight, overlayLeft + clearWidth + overlayRight, Material, grainHorizontal, Bekantung, Bekantung, Bekantung, Bekantung, new Vector3(origin.X - overlayLeft, origin.Y - Material.Thickness, origin.Z - overlayBottom), Panel3.FrontOrientation);
                    // The fitting is picked by clear height. The defaults equal the ≤550 band, so
                    // heights above 927 also keep them. Example: clearHeight 617 falls in (610,
                    // 700] and gets the _700 fitting with height 505, offset 185 and reach 416.
                    string fittingName = "LIFTADV_HF_550";
                    float fittingHeight = 440f;
                    float fittingOffset = 120f;
                    float fittingReach = 351f;
                    float topOverlay = overlayTop;
                    float rightOverlay = overlayRight;
                    float leftOverlay = overlayLeft;
                    // Allowed height range of the upper flap, checked only for an uneven split.
                    // Example with topOverlay 16: 278 to 362 for the default band.
                    float minUpperHeight = topOverlay + 262f;
                    float maxUpperHeight = topOverlay + 346f;
                    frontOffset = 60f;
                    if (clearHeight <= 550f)
                    {
                        fittingName = "LIFTADV_HF_550";
                        fittingHeight = 440f;
                        fittingOffset = 120f;
                        fittingReach = 351f;
                    }
                    else if (clearHeight > 550f && clearHeight <= 610f)
                    {
                        fittingName = "LIFTADV_HF_610";
                        fittingHeight = 475f;
                        fittingOffset = 155f;
                        fittingReach = 386f;
                    }
                    else if (clearHeight > 610f && clearHeight <= 700f)
                    {
                        fittingName = "LIFTADV_HF_700";
                        fittingHeight = 505f;
                        fittingOffset = 185f;
                        fittingReach = 416f;
                    }
                    else if (clearHeight > 700f && clearHeight <= 770f)
                    {
                        fittingName = "LIFTADV_HF_770";
                        fittingHeight = 535f;
                        fittingOffset = 215f;
                        fittingReach = 446f;
                    }
                    else if (clearHeight > 770f && clearHeight <= 927f)
                    {
                        fittingName = "LIFTADV_HF_925";
                        fittingHeight = 565f;
                        fittingOffset = 245f;
                        fittingReach = 476f;
                    }
                    // An uneven split picks the fitting again with its own bands, leaving
                    // fittingHeight unchanged. The tests run in order and the first match wins.
                    // Example: 617 fails ≤610, then matches (520, 700], giving _700 and an upper
                    // range of topOverlay + 292 to + 376. Above 870 the even-split choice stays.
                    if (upperHeight != lowerHeight)
                    {
                        if (clearHeight <= 610f)
                        {
                            fittingName = "LIFTADV_HF_610";
                            fittingOffset = 155f;
                            fittingReach = 386f;
                            minUpperHeight = topOverlay + 262f;
                            maxUpperHeight = topOverlay + 346f;
                        }
                        else if (clearHeight > 520f && clearHeight <= 700f)
                        {
                            fittingName = "LIFTADV_HF_700";
                            fittingOffset = 185f;
                            fittingReach = 416f;
                            minUpperHeight = topOverlay + 292f;
                            maxUpperHeight = topOverlay + 376f;
                        }
                        else if (clearHeight > 550f && clearHeight <= 770f)
                        {
                            fittingName = "LIFTADV_HF_770";
                            fittingOffset = 215f;
                            fittingReach = 446f;
                            minUpperHeight = topOverlay + 322f;
                            maxUpperHeight = topOverlay + 406f;
                        }
                        else if (clearHeight > 580f && clearHeight <= 870f)
                        {
                            fittingName = "LIFTADV_HF_925";
                            fittingOffset = 245f;
                            fittingReach = 476f;
                            minUpperHeight = topOverlay + 352f;
                            maxUpperHeight = topOverlay + 436f;
                        }
                    }
                    // The fitting part hangs on the upper flap. Seven screw parts go to the left
                    // side panel, all with zero position vectors.
                    new Piece(BtKlappe1, fittingName, "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    // Two housings on the upper flap, 20 mm inside the left and right overlays.
                    // Their first coordinate is upperHeight − topOverlay, e.g. 264.5 − 16 = 248.5.
                    // They are kept because the collision spaces at the end of this branch refer
                    // to them.
                    Piece laSchubkasteninnenL = new Piece(BtKlappe1, "", "LIFTADV_KISTE", "silber", new Vector3(upperHeight - topOverlay, overlayLeft + 20f, BtKlappe1.Thickness), new Vector3());
                    Piece laSchubkasteninnenR = new Piece(BtKlappe1, "", "LIFTADV_KISTE", "silber", new Vector3(upperHeight - topOverlay, BtKlappe1.Height - overlayRight - 20f, BtKlappe1.Thickness), new Vector3());
                    // The spring is sized on both flaps plus 0.3 kg. Example: 3.2 + 2.5 + 0.3 =
                    // 6.0 kg. The clear-height bands follow the fitting bands, and each band sets
                    // the min/max weights checked later.
                    float flapWeight = BtKlappe1.Weight + BtKlappe2.Weight + 0.3f;
                    float minWeight = 4.4f;
                    float maxWeight = 12.6f;
                    string springName = "KLAPPENFEDER_300N";
                    if (clearHeight <= 550f)
                    {
                        // For clearHeight ≤ 550 the range is 4.4–15.4 kg. The example 6.0 kg falls
                        // in (5.1, 6] and gets the 350N spring. A weight above 15.4 matches no
                        // band and keeps the initial 300N name.
                        minWeight = 4.4f;
                        maxWeight = 15.4f;
                        if (flapWeight <= 5.1f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 5.1f && flapWeight <= 6f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 6f && flapWeight <= 6.8f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 6.8f && flapWeight <= 7.8f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 7.8f && flapWeight <= 8.9f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 8.9f && flapWeight <= 10.5f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 10.5f && flapWeight <= 12.2f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 12.2f && flapWeight <= 13.2f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                        else if (flapWeight > 13.2f && flapWeight <= 13.8f)
                        {
                            springName = "KLAPPENFEDER_700N";
                        }
                        else if (flapWeight > 13.8f && flapWeight <= 15.4f)
                        {
                            springName = "KLAPPENFEDER_750N";
                        }
                    }
                    else if (clearHeight > 550f && clearHeight <= 610f)
                    {
                        // For (550, 610] the range is 4–14.6 kg. Example: 8.5 kg falls in (8, 9.1]
                        // and gets 550N.
                        minWeight = 4f;
                        maxWeight = 14.6f;
                        if (flapWeight <= 4.5f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 4.5f && flapWeight <= 5.3f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 5.3f && flapWeight <= 6.2f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 6.2f && flapWeight <= 7f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 7f && flapWeight <= 8f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 8f && flapWeight <= 9.1f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 9.1f && flapWeight <= 10.5f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 10.5f && flapWeight <= 11.7f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                        else if (flapWeight > 11.7f && flapWeight <= 12.3f)
                        {
                            springName = "KLAPPENFEDER_700N";
                        }
                        else if (flapWeight > 12.3f && flapWeight <= 13.3f)
                        {
                            springName = "KLAPPENFEDER_750N";
                        }
                        else if (flapWeight > 13.3f && flapWeight <= 14.6f)
                        {
                            springName = "KLAPPENFEDER_800N";
                        }
                    }
                    else if (clearHeight > 610f && clearHeight <= 700f)
                    {
                        // For (610, 700] the lightest spring here is 350N, used up to 4.6 kg; the
                        // heaviest is 850N up to 15.2 kg. Example: 6.0 kg falls in (5.9, 6.9] and
                        // gets 450N.
                        minWeight = 3.8f;
                        maxWeight = 15.2f;
                        if (flapWeight <= 4.6f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 4.6f && flapWeight <= 5.9f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 5.9f && flapWeight <= 6.9f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 6.9f && flapWeight <= 8f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 8f && flapWeight <= 8.8f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 8.8f && flapWeight <= 10.1f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 10.1f && flapWeight <= 11.1f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                        else if (flapWeight > 11.1f && flapWeight <= 11.6f)
                        {
                            springName = "KLAPPENFEDER_700N";
                        }
                        else if (flapWeight > 11.6f && flapWeight <= 12.6f)
                        {
                            springName = "KLAPPENFEDER_750N";
                        }
                        else if (flapWeight > 12.6f && flapWeight <= 13.4f)
                        {
                            springName = "KLAPPENFEDER_800N";
                        }
                        else if (flapWeight > 13.4f && flapWeight <= 15.2f)
                        {
                            springName = "KLAPPENFEDER_850N";
                        }
                    }
                    else if (clearHeight > 700f && clearHeight <= 770f)
                    {
                        // For (700, 770] the range is 4–13.6 kg. Example: 10.5 kg falls in (10,
                        // 10.8] and gets 750N.
                        minWeight = 4f;
                        maxWeight = 13.6f;
                        if (flapWeight <= 4.6f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 4.6f && flapWeight <= 5.3f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 5.3f && flapWeight <= 5.9f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 5.9f && flapWeight <= 6.7f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 6.7f && flapWeight <= 7.8f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 7.8f && flapWeight <= 8.5f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 8.5f && flapWeight <= 9.4f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                        else if (flapWeight > 9.4f && flapWeight <= 10f)
                        {
                            springName = "KLAPPENFEDER_700N";
                        }
                        else if (flapWeight > 10f && flapWeight <= 10.8f)
                        {
                            springName = "KLAPPENFEDER_750N";
                        }
                        else if (flapWeight > 10.8f && flapWeight <= 11.8f)
                        {
                            springName = "KLAPPENFEDER_800N";
                        }
                        else if (flapWeight > 11.8f && flapWeight <= 13.6f)
                        {
                            springName = "KLAPPENFEDER_850N";
                        }
                    }
                    else if (clearHeight > 770f && clearHeight <= 925f)
                    {
                        // For (770, 925] the lightest spring is 400N. Example: 7.0 kg falls in
                        // (6.9, 7.9] and gets 600N. Heights in (925, 927] get the _925 fitting but
                        // keep the initial 300N spring and the 4.4/12.6 limits.
                        minWeight = 4f;
                        maxWeight = 12.6f;
                        if (flapWeight <= 4.9f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 4.9f && flapWeight <= 5.5f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 5.5f && flapWeight <= 6f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 6f && flapWeight <= 6.9f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 6.9f && flapWeight <= 7.9f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 7.9f && flapWeight <= 8.7f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                        else if (flapWeight > 8.7f && flapWeight <= 9.3f)
                        {
                            springName = "KLAPPENFEDER_700N";
                        }
                        else if (flapWeight > 9.3f && flapWeight <= 10.1f)
                        {
                            springName = "KLAPPENFEDER_750N";
                        }
                        else if (flapWeight > 10.1f && flapWeight <= 10.7f)
                        {
                            springName = "KLAPPENFEDER_800N";
                        }
                        else if (flapWeight > 10.7f && flapWeight <= 12.6f)
                        {
                            springName = "KLAPPENFEDER_850N";
                        }
                    }
                    // The chosen spring is attached to the upper flap. It can be a name left from
                    // the initial value when no weight band matched.
                    new Piece(BtKlappe1, springName, "", "", new Vector3(), new Vector3());
                    // Two drill groups per side panel near the top of the opening. Absolute
                    // heights become panel-local by subtracting the panel position, e.g. origin.Z
                    // + clearHeight − 41 − BtLinks.PositionZ. The right panel uses Side.Opposite
                    // to mirror the left. The HK, HL and HS branches repeat these four groups
                    // unchanged.
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 41f - BtLinks.PositionZ, origin.Y + 22f - BtLinks.PositionY, 13f, 5f, 2f, 96f, 90f, Side.Standard);
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 85f - BtLinks.PositionZ, origin.Y + 75f - BtLinks.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Standard);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 41f - BtRechts.PositionZ, origin.Y + 22f - BtRechts.PositionY, 13f, 5f, 2f, 96f, 90f, Side.Opposite);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 85f - BtRechts.PositionZ, origin.Y + 75f - BtRechts.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Opposite);
                    // Offsets of the flap drill groups. Example with fitting _700, topOverlay 16,
                    // upperHeight 264.5: upper offset 185 + 16 = 201, lower offset 416 − (264.5 −
                    // 16 + 3) = 164.5.
                    float upperDrillOffset = fittingOffset + topOverlay;
                    float lowerDrillOffset = fittingReach - (upperHeight - topOverlay + 3f);
                    // Each group starts 70 below height − offset and lies 15.5 mm inside the
                    // overlay from each edge. BtKlappe1.Height serves as the flap's horizontal
                    // extent here, which is why the right group is measured back from it.
                    new BufferPanel(BtKlappe1, upperHeight - upperDrillOffset - 70f, leftOverlay + 15.5f, 13f, 10f, 2f, 70f, 0f, Side.Opposite);
                    new BufferPanel(BtKlappe1, upperHeight - upperDrillOffset - 70f, BtKlappe1.Height - (rightOverlay + 15.5f), 13f, 10f, 2f, 70f, 0f, Side.Opposite);
                    new BufferPanel(BtKlappe2, lowerHeight - lowerDrillOffset - 70f, leftOverlay + 15.5f, 13f, 10f, 2f, 70f, 0f, Side.Opposite);
                    new BufferPanel(BtKlappe2, lowerHeight - lowerDrillOffset - 70f, BtKlappe2.Height - (rightOverlay + 15.5f), 13f, 10f, 2f, 70f, 0f, Side.Opposite);
                    // Hinge from top panel to upper flap, chosen by top overlay: 15–19 gets
                    // [TBK0], values above 0 and below 15 get [TBK9], negative values are
                    // connected from the opposite side and get [TBK16]. An overlay of exactly 0 or
                    // above 19 gets no connection.
                    if (topOverlay >= 15f && topOverlay <= 19f)
                    {
                        PartConnector.Connect(topPanel, BtKlappe1, Side.Standard, "TB110K00", "#Topfbänder", 40f, 40f);
                        BtKlappe1.Note += "[TBK0] ";
                    }
                    else if (topOverlay > 0f && topOverlay < 15f)
                    {
                        PartConnector.Connect(topPanel, BtKlappe1, Side.Standard, "TB110K95", "#Topfbänder", 40f, 40f);
                        BtKlappe1.Note += "[TBK9] ";
                    }
                    else if (topOverlay < 0f)
                    {
                        PartConnector.Connect(topPanel, BtKlappe1, Side.Opposite, "TB110K16", "#Topfbänder", 40f, 40f, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                        BtKlappe1.Note += "[TBK16] ";
                    }
                    // Only a warning on the flap's board: the top panel's Y lies behind the flap's
                    // back face. The connection above has already been made at that point.
                    if (topPanel.PositionY > BtKlappe1.PositionY + BtKlappe1.Thickness)
                    {
                        PartInfo info = new PartInfo("Topfbänder können nicht gesetzt werden!", "Der Oberboden steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), BtKlappe1.Width, BtKlappe1.Height, BtKlappe1.Thickness, BtKlappe1.Board.Description);
                        BtKlappe1.Board.Segments.Add(info);
                    }
                    // Height limits: below 490 there is a warning only if the height is under 439
                    // or the split is uneven. An even split with 439 ≤ clearHeight < 490 passes.
                    // Above 926 there is always a warning.
                    if (clearHeight < 490f)
                    {
                        if (clearHeight < 439f || upperHeight != lowerHeight)
                        {
                            PartInfo info = new PartInfo("Fachhöhe zu gering!", "Die Fachhöhe ist mit " + clearHeight.ToString() + " mm nicht hoch genug. Die Lichte Fachhöhe muss mind. 449mm betragen!", new Vector3(BtKlappe2.PositionX, BtKlappe2.PositionY, BtKlappe2.PositionZ), lowerHeight + 3f + upperHeight, BtKlappe2.Height, BtKlappe2.Thickness, article.Description);
                            article.Segments.Add(info);
                        }
                    }
                    else if (clearHeight > 926f)
                    {
                        PartInfo info = new PartInfo("Fachhöhe zu groß!", "Die Fachhöhe ist mit " + clearHeight.ToString() + " mm zu hoch. Die Lichte Fachhöhe darf max. 925mm betragen!", new Vector3(BtKlappe2.PositionX, BtKlappe2.PositionY, BtKlappe2.PositionZ), lowerHeight + 3f + upperHeight, BtKlappe2.Height, BtKlappe2.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    // Width must lie within 300–1800 and depth must be at least 182. Each breach
                    // adds its own warning, sized to cover both flaps plus the gap.
                    if (clearWidth < 300f)
                    {
                        PartInfo info = new PartInfo("Fachbreite zu gering!", "Die Fachbreite ist mit " + clearWidth.ToString() + " mm nicht breit genug. Die Lichte Fachbreite muss mind. 300mm betragen!", new Vector3(BtKlappe2.PositionX, BtKlappe2.PositionY, BtKlappe2.PositionZ), lowerHeight + 3f + upperHeight, BtKlappe2.Height, BtKlappe2.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (clearWidth > 1800f)
                    {
                        PartInfo info = new PartInfo("Fachbreite zu groß!", "Die breite ist mit " + clearWidth.ToString() + " mm zu breit. Die Lichte Fachbreite darf max. 1800mm betragen!", new Vector3(BtKlappe2.PositionX, BtKlappe2.PositionY, BtKlappe2.PositionZ), lowerHeight + 3f + upperHeight, BtKlappe2.Height, BtKlappe2.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (clearDepth < 182f)
                    {
                        PartInfo info = new PartInfo("Fachtiefe zu gering!", "Die Fachtiefe ist mit " + clearDepth.ToString() + " mm nicht tief genug. Die Lichte Fachtiefe muss mind. 182mm betragen!", new Vector3(BtKlappe2.PositionX, BtKlappe2.PositionY, BtKlappe2.PositionZ), lowerHeight + 3f + upperHeight, BtKlappe2.Height, BtKlappe2.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    // Only an uneven split checks the upper flap against the range set with the
                    // fitting. Example: 617 clear, topOverlay 16 gives 308–392, so an upper flap
                    // of 300 is reported as too low.
                    if (upperHeight != lowerHeight)
                    {
                        if (upperHeight < minUpperHeight)
                        {
                            string title = "Klappenhöhe oben zu gering!";
                            string[] parts = new string[5];
                            parts[0] = "Die Höhe der oberen Klappe ist mit ";
                            parts[1] = upperHeight.ToString();
                            parts[2] = " mm nicht hoch genug. Die obere Klappe muss mind. ";
                            parts[3] = minUpperHeight.ToString();
                            parts[4] = " mm hoch sein!";
                            PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), upperHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                            article.Segments.Add(info);
                        }
                        else if (upperHeight > maxUpperHeight)
                        {
                            string title = "Klappenhöhe oben zu hoch!";
                            string[] parts = new string[5];
                            parts[0] = "Die Höhe der oberen Klappe ist mit ";
                            parts[1] = upperHeight.ToString();
                            parts[2] = " mm zu hoch. Die obere Klappe darf max. ";
                            parts[3] = maxUpperHeight.ToString();
                            parts[4] = " mm hoch sein!";
                            PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), upperHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                            article.Segments.Add(info);
                        }
                    }
                    // The weight check runs only for 449 < clearHeight < 926. Outside that range
                    // the height warning already applies and the band limits may be defaults.
                    if (clearHeight < 926f && clearHeight > 449f)
                    {
                        if (flapWeight < minWeight)
                        {
                            string title = "Klappe zu leicht!";
                            string[] parts = new string[5];
                            parts[0] = "Die Klappe ist mit ";
                            parts[1] = flapWeight.ToString("0.00");
                            parts[2] = " Kg. zu leicht. Die Klappe muss mind. ";
                            parts[3] = minWeight.ToString("0.00");
                            parts[4] = " Kg. schwer sein!";
                            PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe2.PositionX, BtKlappe2.PositionY, BtKlappe2.PositionZ), lowerHeight + 3f + upperHeight, BtKlappe2.Height, BtKlappe2.Thickness, article.Description);
                            article.Segments.Add(info);
                        }
                        else if (flapWeight > maxWeight)
                        {
                            string title = "Klappe zu schwer!";
                            string[] parts = new string[5];
                            parts[0] = "Die Klappe ist mit ";
                            parts[1] = flapWeight.ToString("0.00");
                            parts[2] = " Kg. zu schwer. Die Klappe darf max. ";
                            parts[3] = maxWeight.ToString("0.00");
                            parts[4] = " Kg. schwer sein!";
                            PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe2.PositionX, BtKlappe2.PositionY, BtKlappe2.PositionZ), lowerHeight + 3f + upperHeight, BtKlappe2.Height, BtKlappe2.Thickness, article.Description);
                            article.Segments.Add(info);
                        }
                    }
                    // Collision spaces on both sides: a 20 × 91 × 76 block 2 mm below the opening
                    // top, and a block for the fitting arm sized from fittingHeight.
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenL, "Klappenbeschlag", new Vector3(origin.X + 20f, origin.Y + 91f, origin.Z + clearHeight - 2f - 76f), new Vector3(20f, 91f, 76f)));
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenR, "Klappenbeschlag", new Vector3(origin.X + clearWidth - 20f, origin.Y + 91f, origin.Z + clearHeight - 2f - 76f), new Vector3(20f, 91f, 76f)));
                    // Arm block height is (fittingHeight − 155) / 2, e.g. (505 − 155) / 2 = 175,
                    // placed at origin.Z + clearHeight − 155 − 175. An uneven split leaves
                    // fittingHeight at its even-split value.
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenL, "Klappenbeschlag", new Vector3(origin.X + 20f, origin.Y + 27f, origin.Z + clearHeight - 155f - (fittingHeight - 155f) / 2f), new Vector3(20f, 27f, (fittingHeight - 155f) / 2f)));
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenR, "Klappenbeschlag", new Vector3(origin.X + clearWidth - 20f, origin.Y + 27f, origin.Z + clearHeight - 155f - (fittingHeight - 155f) / 2f), new Vector3(20f, 27f, (fittingHeight - 155f) / 2f)));
                }
                if (klappenbeschlag == Klappenbeschlag.LiftAdvanced_HK)
                {
                    // Hochklapp with this fitting: one flap over the whole opening. Example: 16 +
                    // 617 + 16 = 649.
                    float flapHeight = overlayBottom + clearHeight + overlayTop;
                    BtKlappe1 = Panel3.GetOrCreate(article, "Klappe", Gruppe + "K1", flapHeight, overlayLeft + clearWidth + overlayRight, Material, grainHorizontal, Bekantung, Bekantung, Bekantung, Bekantung, new Vector3(origin.X - overlayLeft, origin.Y - Material.Thickness, origin.Z - overlayBottom), Panel3.FrontOrientation);
                    BtKlappe2 = null;
                    // A single fitting part, whatever the clear height. Only the spring depends on
                    // height and weight.
                    string lsBeschlag = "LIFTADV_HK";
                    frontOffset = 60f;
                    new Piece(BtKlappe1, lsBeschlag, "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    Piece laSchubkasteninnenL = new Piece(BtKlappe1, "", "LIFTADV_KISTE", "silber", new Vector3(flapHeight - overlayTop, overlayLeft + 20f, BtKlappe1.Thickness), new Vector3());
                    Piece laSchubkasteninnenR = new Piece(BtKlappe1, "", "LIFTADV_KISTE", "silber", new Vector3(flapHeight - overlayTop, BtKlappe1.Height - overlayRight - 20f, BtKlappe1.Thickness), new Vector3());
                    // The spring weight is one flap plus 0.3 kg. Above 721 clear height no band
                    // matches, so 150N and the 2.1/17.9 limits stay.
                    float flapWeight = BtKlappe1.Weight + 0.3f;
                    float minWeight = 2.1f;
                    float maxWeight = 17.9f;
                    string springName = "KLAPPENFEDER_150N";
                    if (clearHeight <= 360f)
                    {
                        // For clearHeight ≤ 360, 150N covers up to 4.1 kg. Example: 5.0 kg falls
                        // in (4.1, 6.1] and gets 200N.
                        minWeight = 2.1f;
                        maxWeight = 17.9f;
                        if (flapWeight <= 4.1f)
                        {
                            springName = "KLAPPENFEDER_150N";
                        }
                        else if (flapWeight > 4.1f && flapWeight <= 6.1f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 6.1f && flapWeight <= 7.8f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 7.8f && flapWeight <= 9.7f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 9.7f && flapWeight <= 11.5f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 11.5f && flapWeight <= 13.3f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 13.3f && flapWeight <= 15.2f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 15.2f && flapWeight <= 17.9f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                    }
                    else if (clearHeight > 360f && clearHeight <= 480f)
                    {
                        // For (360, 480] the range is 2–16.8 kg. Example: 8.0 kg falls in (7.1,
                        // 8.6] and gets 350N.
                        minWeight = 2f;
                        maxWeight = 16.8f;
                        if (flapWeight <= 3.3f)
                        {
                            springName = "KLAPPENFEDER_150N";
                        }
                        else if (flapWeight > 3.3f && flapWeight <= 4.5f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 4.5f && flapWeight <= 5.7f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 5.7f && flapWeight <= 7.1f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 7.1f && flapWeight <= 8.6f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 8.6f && flapWeight <= 10.2f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 10.2f && flapWeight <= 11.7f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 11.7f && flapWeight <= 12.9f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 12.9f && flapWeight <= 14.2f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 14.2f && flapWeight <= 15.4f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 15.4f && flapWeight <= 16.8f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                    }
                    else if (clearHeight > 480f && clearHeight <= 540f)
                    {
                        // For (480, 540] the lightest spring is 200N. Example: 10.0 kg falls in
                        // (9.7, 11] and gets 450N.
                        minWeight = 2.4f;
                        maxWeight = 16.7f;
                        if (flapWeight <= 3.8f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 3.8f && flapWeight <= 5.2f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 5.2f && flapWeight <= 6.6f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 6.6f && flapWeight <= 8.1f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 8.1f && flapWeight <= 9.7f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 9.7f && flapWeight <= 11f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 11f && flapWeight <= 12.4f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 12.4f && flapWeight <= 13.7f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 13.7f && flapWeight <= 15f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 15f && flapWeight <= 16.7f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                    }
                    else if (clearHeight > 540f && clearHeight <= 600f)
                    {
                        // For (540, 600] the lightest spring is 250N and the minimum is 3.8 kg.
                        // Example: 7.0 kg falls in (6.1, 7.2] and gets 350N.
                        minWeight = 3.8f;
                        maxWeight = 14.3f;
                        if (flapWeight <= 4.9f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 4.9f && flapWeight <= 6.1f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 6.1f && flapWeight <= 7.2f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 7.2f && flapWeight <= 8.4f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 8.4f && flapWeight <= 9.6f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 9.6f && flapWeight <= 10.7f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 10.7f && flapWeight <= 12f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 12f && flapWeight <= 13.1f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 13.1f && flapWeight <= 14.3f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                    }
                    else if (clearHeight > 600f && clearHeight <= 721f)
                    {
                        // For (600, 721] the range is 3.8–12.4 kg. Example: 7.5 + 0.3 = 7.8 kg
                        // falls in (7.3, 8.2] and gets 450N.
                        minWeight = 3.8f;
                        maxWeight = 12.4f;
                        if (flapWeight <= 4.4f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 4.4f && flapWeight <= 5.4f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 5.4f && flapWeight <= 6.3f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 6.3f && flapWeight <= 7.3f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 7.3f && flapWeight <= 8.2f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 8.2f && flapWeight <= 9.1f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 9.1f && flapWeight <= 10.1f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 10.1f && flapWeight <= 11.1f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 11.1f && flapWeight <= 12.4f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                    }
                    new Piece(BtKlappe1, springName, "", "", new Vector3(), new Vector3());
                    // The same four side-panel drill groups as in the Hochfalt branch.
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 41f - BtLinks.PositionZ, origin.Y + 22f - BtLinks.PositionY, 13f, 5f, 2f, 96f, 90f, Side.Standard);
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 85f - BtLinks.PositionZ, origin.Y + 75f - BtLinks.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Standard);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 41f - BtRechts.PositionZ, origin.Y + 22f - BtRechts.PositionY, 13f, 5f, 2f, 96f, 90f, Side.Opposite);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 85f - BtRechts.PositionZ, origin.Y + 75f - BtRechts.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Opposite);
                    float leftOverlay = overlayLeft;
                    float rightOverlay = overlayRight;
                    float topOverlay = overlayTop;
                    // The flap drill groups lie 158 + 32 below the top-overlay line and 15.5 mm
                    // inside each overlay. Example: 649 − 16 − 190 = 443.
                    new BufferPanel(BtKlappe1, flapHeight - topOverlay - 158f - 32f, leftOverlay + 15.5f, 13f, 10f, 2f, 32f, 0f, Side.Opposite);
                    new BufferPanel(BtKlappe1, flapHeight - topOverlay - 158f - 32f, BtKlappe1.Height - (rightOverlay + 15.5f), 13f, 10f, 2f, 32f, 0f, Side.Opposite);
                    // The hinge rule is the same as for Hochfalt, keyed on overlayTop. Exactly 0
                    // or above 19 adds no connection.
                    if (overlayTop >= 15f && overlayTop <= 19f)
                    {
                        PartConnector.Connect(topPanel, BtKlappe1, Side.Standard, "TB110K00", "#Topfbänder", 40f, 40f);
                        BtKlappe1.Note += "[TBK0] ";
                    }
                    else if (overlayTop > 0f && overlayTop < 15f)
                    {
                        PartConnector.Connect(topPanel, BtKlappe1, Side.Standard, "TB110K95", "#Topfbänder", 40f, 40f);
                        BtKlappe1.Note += "[TBK9] ";
                    }
                    else if (overlayTop < 0f)
                    {
                        PartConnector.Connect(topPanel, BtKlappe1, Side.Opposite, "TB110K16", "#Topfbänder", 40f, 40f, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                        BtKlappe1.Note += "[TBK16] ";
                    }
                    // A top panel standing behind the flap's back face only produces a warning on
                    // the flap's board.
                    if (topPanel.PositionY > BtKlappe1.PositionY + BtKlappe1.Thickness)
                    {
                        PartInfo info = new PartInfo("Topfbänder können nicht gesetzt werden!", "Der Oberboden steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), BtKlappe1.Width, BtKlappe1.Height, BtKlappe1.Thickness, BtKlappe1.Board.Description);
                        BtKlappe1.Board.Segments.Add(info);
                    }
                    // Limits for this fitting: clear height 276–721, width 300–1800, depth at
                    // least 182. Warnings are sized to the single flap.
                    if (clearHeight < 276f)
                    {
                        PartInfo info = new PartInfo("Fachhöhe zu gering!", "Die Fachhöhe ist mit " + clearHeight.ToString() + " mm nicht hoch genug. Die Lichte Fachhöhe muss mind. 276mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (clearHeight > 721f)
                    {
                        PartInfo info = new PartInfo("Fachhöhe zu groß!", "Die Fachhöhe ist mit " + clearHeight.ToString() + " mm zu hoch. Die Lichte Fachhöhe darf max. 721mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (clearWidth < 300f)
                    {
                        PartInfo info = new PartInfo("Fachbreite zu gering!", "Die Fachbreite ist mit " + clearWidth.ToString() + " mm nicht breit genug. Die Lichte Fachbreite muss mind. 300mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (clearWidth > 1800f)
                    {
                        PartInfo info = new PartInfo("Fachbreite zu groß!", "Die breite ist mit " + clearWidth.ToString() + " mm zu breit. Die Lichte Fachbreite darf max. 1800mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (clearDepth < 182f)
                    {
                        PartInfo info = new PartInfo("Fachtiefe zu gering!", "Die Fachtiefe ist mit " + clearDepth.ToString() + " mm nicht tief genug. Die Lichte Fachtiefe muss mind. 182mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    // Unlike Hochfalt, the weight is checked at any clear height, against the band
                    // limits or the defaults.
                    if (flapWeight < minWeight)
                    {
                        string title = "Klappe zu leicht!";
                        string[] parts = new string[5];
                        parts[0] = "Die Klappe ist mit ";
                        parts[1] = flapWeight.ToString("0.00");
                        parts[2] = " Kg. zu leicht. Die Klappe muss mind. ";
                        parts[3] = minWeight.ToString("0.00");
                        parts[4] = " Kg. schwer sein!";
                        PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (flapWeight > maxWeight)
                    {
                        string title = "Klappe zu schwer!";
                        string[] parts = new string[5];
                        parts[0] = "Die Klappe ist mit ";
                        parts[1] = flapWeight.ToString("0.00");
                        parts[2] = " Kg. zu schwer. Die Klappe darf max. ";
                        parts[3] = maxWeight.ToString("0.00");
                        parts[4] = " Kg. schwer sein!";
                        PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    // Only the two top blocks are added here. This fitting gets no arm block.
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenL, "Klappenbeschlag", new Vector3(origin.X + 20f, origin.Y + 91f, origin.Z + clearHeight - 2f - 76f), new Vector3(20f, 91f, 76f)));
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenR, "Klappenbeschlag", new Vector3(origin.X + clearWidth - 20f, origin.Y + 91f, origin.Z + clearHeight - 2f - 76f), new Vector3(20f, 91f, 76f)));
                }
                if (klappenbeschlag == Klappenbeschlag.LiftAdvanced_HL)
                {
                    // Hochlift: one flap over the whole opening, fitting sized by clear height.
                    float flapHeight = overlayBottom + clearHeight + overlayTop;
                    BtKlappe1 = Panel3.GetOrCreate(article, "Klappe", Gruppe + "K1", flapHeight, overlayLeft + clearWidth + overlayRight, Material, grainHorizontal, Bekantung, Bekantung, Bekantung, Bekantung, new Vector3(origin.X - overlayLeft, origin.Y - Material.Thickness, origin.Z - overlayBottom), Panel3.FrontOrientation);
                    BtKlappe2 = null;
                    string lsBeschlag = "LIFTADV_HL_312";
                    float fittingHeight = 277f;
                    float fittingOffset = 160f;
                    float topOverlay = overlayTop;
                    float rightOverlay = overlayRight;
                    float leftOverlay = overlayLeft;
                    frontOffset = 60f;
                    // The bands step by 30, then 60 at the end. Example: 380 falls in (372, 402]
                    // and gets the _402 fitting with height 372 and offset 255. Above 462 the _312
                    // defaults stay.
                    if (clearHeight <= 312f)
                    {
                        lsBeschlag = "LIFTADV_HL_312";
                        fittingHeight = 277f;
                        fittingOffset = 160f;
                    }
                    else if (clearHeight > 312f && clearHeight <= 342f)
                    {
                        lsBeschlag = "LIFTADV_HL_342";
                        fittingHeight = 312f;
                        fittingOffset = 195f;
                    }
                    else if (clearHeight > 342f && clearHeight <= 372f)
                    {
                        lsBeschlag = "LIFTADV_HL_372";
                        fittingHeight = 342f;
                        fittingOffset = 225f;
                    }
                    else if (clearHeight > 372f && clearHeight <= 402f)
                    {
                        lsBeschlag = "LIFTADV_HL_402";
                        fittingHeight = 372f;
                        fittingOffset = 255f;
                    }
                    else if (clearHeight > 402f && clearHeight <= 462f)
                    {
                        lsBeschlag = "LIFTADV_HL_462";
                        fittingHeight = 402f;
                        fittingOffset = 285f;
                    }
                    // As in the other branches, the fitting goes on the flap and seven screws on
                    // the left panel.
                    new Piece(BtKlappe1, lsBeschlag, "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    // The housings are placed as in the Hochklapp branch and serve the collision
                    // spaces of this branch.
                    Piece laSchubkasteninnenL = new Piece(BtKlappe1, "", "LIFTADV_KISTE", "silber", new Vector3(flapHeight - overlayTop, overlayLeft + 20f, BtKlappe1.Thickness), new Vector3());
                    Piece laSchubkasteninnenR = new Piece(BtKlappe1, "", "LIFTADV_KISTE", "silber", new Vector3(flapHeight - overlayTop, BtKlappe1.Height - overlayRight - 20f, BtKlappe1.Thickness), new Vector3());
                    // The crossbar length is clearWidth + 38. Example: 562 gives 600, the smallest
                    // bar; 800 gives 838 and the medium bar; anything over 1200 gets the longest
                    // bar.
                    string crossbarName = "LIFTADV_HL_QT600";
                    float crossbarLength = clearWidth + 38f;
                    if (crossbarLength <= 600f)
                    {
                        crossbarName = "LIFTADV_HL_QT600";
                    }
                    else if (crossbarLength > 600f && crossbarLength <= 1200f)
                    {
                        crossbarName = "LIFTADV_HL_QT1200";
                    }
                    else
                    {
                        crossbarName = "LIFTADV_HL_QT1800";
                    }
                    new Piece(BtKlappe1, crossbarName, "", "", new Vector3(), new Vector3());
                    // One flap plus 0.3 kg. Above 463 no band matches and 150N with limits
                    // 2.1/12.1 stays.
                    float flapWeight = BtKlappe1.Weight + 0.3f;
                    float minWeight = 2.1f;
                    float maxWeight = 12.1f;
                    string springName = "KLAPPENFEDER_150N";
                    if (clearHeight <= 312f)
                    {
                        // For clearHeight ≤ 312 the range is 2.1–12.1 kg. Example: 6.0 kg falls in
                        // (5.4, 7.1] and gets 250N.
                        minWeight = 2.1f;
                        maxWeight = 12.1f;
                        if (flapWeight <= 3.8f)
                        {
                            springName = "KLAPPENFEDER_150N";
                        }
                        else if (flapWeight > 3.8f && flapWeight <= 5.4f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 5.4f && flapWeight <= 7.1f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 7.1f && flapWeight <= 8.8f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 8.8f && flapWeight <= 10.5f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 10.5f && flapWeight <= 12.1f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                    }
                    else if (clearHeight > 312f && clearHeight <= 342f)
                    {
                        // For (312, 342] the maximum rises to 17.6 kg. Example: 9.5 kg falls in
                        // (9.1, 10.5] and gets 400N.
                        minWeight = 2.3f;
                        maxWeight = 17.6f;
                        if (flapWeight <= 3.8f)
                        {
                            springName = "KLAPPENFEDER_150N";
                        }
                        else if (flapWeight > 3.8f && flapWeight <= 5.3f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 5.3f && flapWeight <= 6.5f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 6.5f && flapWeight <= 7.9f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 7.9f && flapWeight <= 9.1f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 9.1f && flapWeight <= 10.5f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 10.5f && flapWeight <= 11.6f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 11.6f && flapWeight <= 12.8f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 12.8f && flapWeight <= 14.2f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 14.2f && flapWeight <= 17.6f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                    }
                    else if (clearHeight > 342f && clearHeight <= 372f)
                    {
                        // For (342, 372] the lightest spring is 200N. Example: 5.0 kg falls in
                        // (4.3, 5.5] and gets 300N.
                        minWeight = 2.1f;
                        maxWeight = 15.9f;
                        if (flapWeight <= 3.3f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 3.3f && flapWeight <= 4.3f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 4.3f && flapWeight <= 5.5f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 5.5f && flapWeight <= 6.6f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 6.6f && flapWeight <= 7.8f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 7.8f && flapWeight <= 8.9f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 8.9f && flapWeight <= 10f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 10f && flapWeight <= 11.2f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 11.2f && flapWeight <= 12.5f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 12.5f && flapWeight <= 15.9f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                    }
                    else if (clearHeight > 372f && clearHeight <= 402f)
                    {
                        // For (372, 402] the minimum is 1.7 kg. Example: 6.5 kg falls in (6, 7.1]
                        // and gets 400N.
                        minWeight = 1.7f;
                        maxWeight = 14.9f;
                        if (flapWeight <= 2.6f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 2.6f && flapWeight <= 3.8f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 3.8f && flapWeight <= 4.9f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 4.9f && flapWeight <= 6f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 6f && flapWeight <= 7.1f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 7.1f && flapWeight <= 8.2f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 8.2f && flapWeight <= 9.3f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 9.3f && flapWeight <= 10.5f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 10.5f && flapWeight <= 11.7f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 11.7f && flapWeight <= 14.9f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                    }
                    else if (clearHeight > 402f && clearHeight <= 463f)
                    {
                        // For (402, 463] the lightest spring is 250N. This band reaches 463 while
                        // the fitting bands stop at 462, so 462 < h ≤ 463 gets the _312 fitting
                        // dimensions with a spring from here.
                        minWeight = 3.2f;
                        maxWeight = 12.4f;
                        if (flapWeight <= 4.4f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 4.4f && flapWeight <= 5.4f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 5.4f && flapWeight <= 6.3f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 6.3f && flapWeight <= 7.3f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 7.3f && flapWeight <= 8.2f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 8.2f && flapWeight <= 9.1f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 9.1f && flapWeight <= 10.1f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 10.1f && flapWeight <= 11.1f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 11.1f && flapWeight <= 12.4f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                    }
                    new Piece(BtKlappe1, springName, "", "", new Vector3(), new Vector3());
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 41f - BtLinks.PositionZ, origin.Y + 22f - BtLinks.PositionY, 13f, 5f, 2f, 96f, 90f, Side.Standard);
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 85f - BtLinks.PositionZ, origin.Y + 75f - BtLinks.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Standard);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 41f - BtRechts.PositionZ, origin.Y + 22f - BtRechts.PositionY, 13f, 5f, 2f, 96f, 90f, Side.Opposite);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 85f - BtRechts.PositionZ, origin.Y + 75f - BtRechts.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Opposite);
                    // The flap drill groups follow the fitting offset. Example: flap 16 + 380 + 16
                    // = 412 with offset 255 gives 412 − 16 − 255 − 70 = 71. They lie 14.5 mm
                    // inside each overlay.
                    new BufferPanel(BtKlappe1, flapHeight - topOverlay - fittingOffset - 70f, leftOverlay + 14.5f, 13f, 10f, 2f, 70f, 0f, Side.Opposite);
                    new BufferPanel(BtKlappe1, flapHeight - topOverlay - fittingOffset - 70f, BtKlappe1.Height - (rightOverlay + 14.5f), 13f, 10f, 2f, 70f, 0f, Side.Opposite);
                    // Limits: clear height 277–463, width 360–1800, depth at least 182. No hinge
                    // connection is made for this fitting.
                    if (clearHeight < 277f)
                    {
                        PartInfo info = new PartInfo("Fachhöhe zu gering!", "Die Fachhöhe ist mit " + clearHeight.ToString() + " mm nicht hoch genug. Die Lichte Fachhöhe muss mind. 277mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (clearHeight > 463f)
                    {
                        PartInfo info = new PartInfo("Fachhöhe zu groß!", "Die Fachhöhe ist mit " + clearHeight.ToString() + " mm zu hoch. Die Lichte Fachhöhe darf max. 463mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (clearWidth < 360f)
                    {
                        PartInfo info = new PartInfo("Fachbreite zu gering!", "Die Fachbreite ist mit " + clearWidth.ToString() + " mm nicht breit genug. Die Lichte Fachbreite muss mind. 360mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (clearWidth > 1800f)
                    {
                        PartInfo info = new PartInfo("Fachbreite zu groß!", "Die breite ist mit " + clearWidth.ToString() + " mm zu breit. Die Lichte Fachbreite darf max. 1800mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (clearDepth < 182f)
                    {
                        PartInfo info = new PartInfo("Fachtiefe zu gering!", "Die Fachtiefe ist mit " + clearDepth.ToString() + " mm nicht tief genug. Die Lichte Fachtiefe muss mind. 182mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    // The weight is checked at any height, against the matched band or the
                    // defaults.
                    if (flapWeight < minWeight)
                    {
                        string title = "Klappe zu leicht!";
                        string[] parts = new string[5];
                        parts[0] = "Die Klappe ist mit ";
                        parts[1] = flapWeight.ToString("0.00");
                        parts[2] = " Kg. zu leicht. Die Klappe muss mind. ";
                        parts[3] = minWeight.ToString("0.00");
                        parts[4] = " Kg. schwer sein!";
                        PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (flapWeight > maxWeight)
                    {
                        string title = "Klappe zu schwer!";
                        string[] parts = new string[5];
                        parts[0] = "Die Klappe ist mit ";
                        parts[1] = flapWeight.ToString("0.00");
                        parts[2] = " Kg. zu schwer. Die Klappe darf max. ";
                        parts[3] = maxWeight.ToString("0.00");
                        parts[4] = " Kg. schwer sein!";
                        PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenL, "Klappenbeschlag", new Vector3(origin.X + 20f, origin.Y + 91f, origin.Z + clearHeight - 2f - 76f), new Vector3(20f, 91f, 76f)));
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenR, "Klappenbeschlag", new Vector3(origin.X + clearWidth - 20f, origin.Y + 91f, origin.Z + clearHeight - 2f - 76f), new Vector3(20f, 91f, 76f)));
                    // Arm blocks 30 deep, height (fittingHeight − 155) / 2. Example: (372 − 155) /
                    // 2 = 108.5.
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenL, "Klappenbeschlag", new Vector3(origin.X + 20f, origin.Y + 30f, origin.Z + clearHeight - 155f - (fittingHeight - 155f) / 2f), new Vector3(20f, 30f, (fittingHeight - 155f) / 2f)));
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenR, "Klappenbeschlag", new Vector3(origin.X + clearWidth - 20f, origin.Y + 30f, origin.Z + clearHeight - 155f - (fittingHeight - 155f) / 2f), new Vector3(20f, 30f, (fittingHeight - 155f) / 2f)));
                }
                if (klappenbeschlag == Klappenbeschlag.LiftAdvanced_HS)
                {
                    // Hochschwenk: one flap, a single fitting name, plus a crossbar picked by
                    // width as in Hochlift.
                    float flapHeight = overlayBottom + clearHeight + overlayTop;
                    BtKlappe1 = Panel3.GetOrCreate(article, "Klappe", Gruppe + "K1", flapHeight, overlayLeft + clearWidth + overlayRight, Material, grainHorizontal, Bekantung, Bekantung, Bekantung, Bekantung, new Vector3(origin.X - overlayLeft, origin.Y - Material.Thickness, origin.Z - overlayBottom), Panel3.FrontOrientation);
                    BtKlappe2 = null;
                    string lsBeschlag = "LIFTADV_HS";
                    float topOverlay = overlayTop;
                    float rightOverlay = overlayRight;
                    float leftOverlay = overlayLeft;
                    frontOffset = 60f;
                    new Piece(BtKlappe1, lsBeschlag, "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    Piece laSchubkasteninnenL = new Piece(BtKlappe1, "", "LIFTADV_KISTE", "silber", new Vector3(flapHeight - overlayTop, overlayLeft + 20f, BtKlappe1.Thickness), new Vector3());
                    Piece laSchubkasteninnenR = new Piece(BtKlappe1, "", "LIFTADV_KISTE", "silber", new Vector3(flapHeight - overlayTop, BtKlappe1.Height - overlayRight - 20f, BtKlappe1.Thickness), new Vector3());
                    string crossbarName = "LIFTADV_HL_QT600";
                    float crossbarLength = clearWidth + 38f;
                    if (crossbarLength <= 600f)
                    {
                        crossbarName = "LIFTADV_HL_QT600";
                    }
                    else if (crossbarLength > 600f && crossbarLength <= 1200f)
                    {
                        crossbarName = "LIFTADV_HL_QT1200";
                    }
                    else
                    {
                        crossbarName = "LIFTADV_HL_QT1800";
                    }
                    new Piece(BtKlappe1, crossbarName, "", "", new Vector3(), new Vector3());
                    // One flap plus 0.3 kg. Above 688 no band matches, so 200N and limits 3/14.9
                    // stay.
                    float flapWeight = BtKlappe1.Weight + 0.3f;
                    float minWeight = 3f;
                    float maxWeight = 14.9f;
                    string springName = "KLAPPENFEDER_200N";
                    if (clearHeight <= 408f)
                    {
                        // For clearHeight ≤ 408, 200N covers up to 4 kg. Example: 7.0 kg falls in
                        // (6.3, 7.7] and gets 350N.
                        minWeight = 3f;
                        maxWeight = 14.9f;
                        if (flapWeight <= 4f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 4f && flapWeight <= 5.3f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 5.3f && flapWeight <= 6.3f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 6.3f && flapWeight <= 7.7f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 7.7f && flapWeight <= 8.8f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 8.8f && flapWeight <= 10f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 10f && flapWeight <= 11f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 11f && flapWeight <= 12.1f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 12.1f && flapWeight <= 13.3f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 13.3f && flapWeight <= 14.9f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                    }
                    else if (clearHeight > 408f && clearHeight <= 508f)
                    {
                        // For (408, 508] the heaviest spring is 700N up to 15.3 kg. Example: 14.0
                        // kg gets 700N.
                        minWeight = 3.2f;
                        maxWeight = 15.3f;
                        if (flapWeight <= 4.2f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 4.2f && flapWeight <= 5.2f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 5.2f && flapWeight <= 6.3f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 6.3f && flapWeight <= 7.3f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 7.3f && flapWeight <= 8.4f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 8.4f && flapWeight <= 9.4f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 9.4f && flapWeight <= 10.5f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 10.5f && flapWeight <= 11.6f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 11.6f && flapWeight <= 12.6f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 12.6f && flapWeight <= 13.6f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                        else if (flapWeight > 13.6f && flapWeight <= 15.3f)
                        {
                            springName = "KLAPPENFEDER_700N";
                        }
                    }
                    else if (clearHeight > 508f && clearHeight <= 568f)
                    {
                        // For (508, 568] the minimum is 2.5 kg. Example: 3.0 kg stays at 200N.
                        minWeight = 2.5f;
                        maxWeight = 14.7f;
                        if (flapWeight <= 3.4f)
                        {
                            springName = "KLAPPENFEDER_200N";
                        }
                        else if (flapWeight > 3.4f && flapWeight <= 4.4f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 4.4f && flapWeight <= 5.4f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 5.4f && flapWeight <= 6.5f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 6.5f && flapWeight <= 7.5f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 7.5f && flapWeight <= 8.6f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 8.6f && flapWeight <= 9.6f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 9.6f && flapWeight <= 10.7f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 10.7f && flapWeight <= 11.7f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 11.7f && flapWeight <= 12.8f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                        else if (flapWeight > 12.8f && flapWeight <= 14.7f)
                        {
                            springName = "KLAPPENFEDER_700N";
                        }
                    }
                    else if (clearHeight > 568f && clearHeight <= 688f)
                    {
                        // For (568, 688] the lightest spring is 250N. Example: 4.5 kg falls in (4,
                        // 4.9] and gets 300N.
                        minWeight = 3.2f;
                        maxWeight = 14.3f;
                        if (flapWeight <= 4f)
                        {
                            springName = "KLAPPENFEDER_250N";
                        }
                        else if (flapWeight > 4f && flapWeight <= 4.9f)
                        {
                            springName = "KLAPPENFEDER_300N";
                        }
                        else if (flapWeight > 4.9f && flapWeight <= 5.8f)
                        {
                            springName = "KLAPPENFEDER_350N";
                        }
                        else if (flapWeight > 5.8f && flapWeight <= 6.8f)
                        {
                            springName = "KLAPPENFEDER_400N";
                        }
                        else if (flapWeight > 6.8f && flapWeight <= 7.7f)
                        {
                            springName = "KLAPPENFEDER_450N";
                        }
                        else if (flapWeight > 7.7f && flapWeight <= 8.6f)
                        {
                            springName = "KLAPPENFEDER_500N";
                        }
                        else if (flapWeight > 8.6f && flapWeight <= 9.6f)
                        {
                            springName = "KLAPPENFEDER_550N";
                        }
                        else if (flapWeight > 9.6f && flapWeight <= 10.5f)
                        {
                            springName = "KLAPPENFEDER_600N";
                        }
                        else if (flapWeight > 10.5f && flapWeight <= 11.4f)
                        {
                            springName = "KLAPPENFEDER_650N";
                        }
                        else if (flapWeight > 11.4f && flapWeight <= 14.3f)
                        {
                            springName = "KLAPPENFEDER_700N";
                        }
                    }
                    new Piece(BtKlappe1, springName, "", "", new Vector3(), new Vector3());
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 41f - BtLinks.PositionZ, origin.Y + 22f - BtLinks.PositionY, 13f, 5f, 2f, 96f, 90f, Side.Standard);
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 85f - BtLinks.PositionZ, origin.Y + 75f - BtLinks.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Standard);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 41f - BtRechts.PositionZ, origin.Y + 22f - BtRechts.PositionY, 13f, 5f, 2f, 96f, 90f, Side.Opposite);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 85f - BtRechts.PositionZ, origin.Y + 75f - BtRechts.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Opposite);
                    // Fixed flap drill offset 233 + 70 below the top-overlay line. Example: 532 −
                    // 16 − 303 = 213.
                    new BufferPanel(BtKlappe1, flapHeight - topOverlay - 233f - 70f, leftOverlay + 14.5f, 13f, 10f, 2f, 70f, 0f, Side.Opposite);
                    new BufferPanel(BtKlappe1, flapHeight - topOverlay - 233f - 70f, BtKlappe1.Height - (rightOverlay + 14.5f), 13f, 10f, 2f, 70f, 0f, Side.Opposite);
                    // Limits: clear height 372–688, width 360–1800, depth at least 182.
                    if (clearHeight < 372f)
                    {
                        PartInfo info = new PartInfo("Fachhöhe zu gering!", "Die Fachhöhe ist mit " + clearHeight.ToString() + " mm nicht hoch genug. Die Lichte Fachhöhe muss mind. 372mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (clearHeight > 688f)
                    {
                        PartInfo info = new PartInfo("Fachhöhe zu groß!", "Die Fachhöhe ist mit " + clearHeight.ToString() + " mm zu hoch. Die Lichte Fachhöhe darf max. 688mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (clearWidth < 360f)
                    {
                        PartInfo info = new PartInfo("Fachbreite zu gering!", "Die Fachbreite ist mit " + clearWidth.ToString() + " mm nicht breit genug. Die Lichte Fachbreite muss mind. 360mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (clearWidth > 1800f)
                    {
                        PartInfo info = new PartInfo("Fachbreite zu groß!", "Die breite ist mit " + clearWidth.ToString() + " mm zu breit. Die Lichte Fachbreite darf max. 1800mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (clearDepth < 182f)
                    {
                        PartInfo info = new PartInfo("Fachtiefe zu gering!", "Die Fachtiefe ist mit " + clearDepth.ToString() + " mm nicht tief genug. Die Lichte Fachtiefe muss mind. 182mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (flapWeight < minWeight)
                    {
                        string title = "Klappe zu leicht!";
                        string[] parts = new string[5];
                        parts[0] = "Die Klappe ist mit ";
                        parts[1] = flapWeight.ToString("0.00");
                        parts[2] = " Kg. zu leicht. Die Klappe muss mind. ";
                        parts[3] = minWeight.ToString("0.00");
                        parts[4] = " Kg. schwer sein!";
                        PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (flapWeight > maxWeight)
                    {
                        string title = "Klappe zu schwer!";
                        string[] parts = new string[5];
                        parts[0] = "Die Klappe ist mit ";
                        parts[1] = flapWeight.ToString("0.00");
                        parts[2] = " Kg. zu schwer. Die Klappe darf max. ";
                        parts[3] = maxWeight.ToString("0.00");
                        parts[4] = " Kg. schwer sein!";
                        PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenL, "Klappenbeschlag", new Vector3(origin.X + 20f, origin.Y + 91f, origin.Z + clearHeight - 2f - 76f), new Vector3(20f, 91f, 76f)));
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenR, "Klappenbeschlag", new Vector3(origin.X + clearWidth - 20f, origin.Y + 91f, origin.Z + clearHeight - 2f - 76f), new Vector3(20f, 91f, 76f)));
                    // No height bands choose a fitting here, so the arm blocks use a fixed 370:
                    // (370 − 155) / 2 = 107.5.
                    float fittingHeight = 370f;
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenL, "Klappenbeschlag", new Vector3(origin.X + 20f, origin.Y + 30f, origin.Z + clearHeight - 155f - (fittingHeight - 155f) / 2f), new Vector3(20f, 30f, (fittingHeight - 155f) / 2f)));
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenR, "Klappenbeschlag", new Vector3(origin.X + clearWidth - 20f, origin.Y + 30f, origin.Z + clearHeight - 155f - (fittingHeight - 155f) / 2f), new Vector3(20f, 30f, (fittingHeight - 155f) / 2f)));
                }
                if (klappenbeschlag == Klappenbeschlag.Lift_75 || klappenbeschlag == Klappenbeschlag.Lift_90)
                {
                    // Lift_75 and Lift_90 share one branch. They differ only in the fitting name,
                    // and the virtual front stays flush (offset 0).
                    float flapHeight = overlayBottom + clearHeight + overlayTop;
                    BtKlappe1 = Panel3.GetOrCreate(article, "Klappe", Gruppe + "K1", flapHeight, overlayLeft + clearWidth + overlayRight, Material, grainHorizontal, Bekantung, Bekantung, Bekantung, Bekantung, new Vector3(origin.X - overlayLeft, origin.Y - Material.Thickness, origin.Z - overlayBottom), Panel3.FrontOrientation);
                    BtKlappe2 = null;
                    string lsBeschlag = "LIFT_75";
                    if (klappenbeschlag == Klappenbeschlag.Lift_90)
                    {
                        lsBeschlag = "LIFT_90";
                    }
                    float topOverlay = overlayTop;
                    float rightOverlay = overlayRight;
                    float leftOverlay = overlayLeft;
                    frontOffset = 0f;
                    new Piece(BtKlappe1, lsBeschlag, "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
                    // Both kinds place the same left and right housing parts, directly at the
                    // overlay edges. No spring is added in this branch.
                    Piece laSchubkasteninnenL = new Piece(BtKlappe1, "", "LIFT75_LI", "silber", new Vector3(flapHeight - overlayTop, overlayLeft, BtKlappe1.Thickness), new Vector3());
                    Piece laSchubkasteninnenR = new Piece(BtKlappe1, "", "LIFT75_RE", "silber", new Vector3(flapHeight - overlayTop, BtKlappe1.Height - overlayRight, BtKlappe1.Thickness), new Vector3());
                    // With minWeight 0, only the over-weight check can fire for a flap of positive
                    // weight. The limit is 4.6 kg including the 0.3 kg.
                    float flapWeight = BtKlappe1.Weight + 0.3f;
                    float minWeight = 0f;
                    float maxWeight = 4.6f;
                    // The side-panel groups sit 24 and 24 + 64 + 32 = 120 below the opening top,
                    // 37 behind the opening front. Example: clearHeight 400 gives local heights
                    // origin.Z + 376 and + 280 minus the panel Z.
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 24f - 64f - 32f - BtLinks.PositionZ, origin.Y + 37f - BtLinks.PositionY, 13f, 5f, 2f, 32f, 0f, Side.Standard);
                    new BufferPanel(BtLinks, origin.Z + clearHeight - 24f - BtLinks.PositionZ, origin.Y + 37f - BtLinks.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Standard);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 24f - 64f - 32f - BtRechts.PositionZ, origin.Y + 37f - BtRechts.PositionY, 13f, 5f, 2f, 32f, 0f, Side.Opposite);
                    new BufferPanel(BtRechts, origin.Z + clearHeight - 24f - BtRechts.PositionZ, origin.Y + 37f - BtRechts.PositionY, 13f, 5f, 1f, 0f, 0f, Side.Opposite);
                    // The flap groups lie 33 + 64 = 97 below the top-overlay line and 26.5 inside
                    // each overlay. Example: 432 − 16 − 97 = 319.
                    new BufferPanel(BtKlappe1, flapHeight - topOverlay - 33f - 64f, leftOverlay + 26.5f, 3f, 3f, 2f, 64f, 0f, Side.Opposite);
                    new BufferPanel(BtKlappe1, flapHeight - topOverlay - 33f - 64f, BtKlappe1.Height - (rightOverlay + 26.5f), 3f, 3f, 2f, 64f, 0f, Side.Opposite);
                    // Limits here concern the flap, not the opening: height 200–500, width
                    // (BtKlappe1.Height) 300–1000, depth at least 60, top overlay at most 16.5.
                    if (flapHeight < 200f)
                    {
                        PartInfo info = new PartInfo("Klappenhöhe zu gering!", "Die Klappenhöhe ist mit " + flapHeight.ToString() + " mm nicht hoch genug. Die Klappehöhe muss mind. 200mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (flapHeight > 500f)
                    {
                        PartInfo info = new PartInfo("Klappenhöhe zu groß!", "Die Klappenhöhe ist mit " + flapHeight.ToString() + " mm zu hoch. Die Klappehöhe darf max. 500mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (BtKlappe1.Height < 300f)
                    {
                        PartInfo info = new PartInfo("Klappenbreite zu gering!", "Die Klappenbreite ist mit " + BtKlappe1.Height.ToString() + " mm nicht breit genug. Die Klappenbreite muss mind. 300mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (BtKlappe1.Height > 1000f)
                    {
                        PartInfo info = new PartInfo("Klappenbreite zu groß!", "Die Klappenbreite ist mit " + BtKlappe1.Height.ToString() + " mm zu breit. Die Klappenbreite darf max. 1000mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (clearDepth < 60f)
                    {
                        PartInfo info = new PartInfo("Fachtiefe zu gering!", "Die Fachtiefe ist mit " + clearDepth.ToString() + " mm nicht tief genug. Die Lichte Fachtiefe muss mind. 60mm betragen!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (overlayTop > 16.5f)
                    {
                        PartInfo info = new PartInfo("Aufschlag oben zu groß!", "Der Klappenaufschlag obe ist mit " + overlayTop.ToString() + " mm zu groß. Der Aufschlag oben darf max. 16mm betragen", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    if (flapWeight < minWeight)
                    {
                        string title = "Klappe zu leicht!";
                        string[] parts = new string[5];
                        parts[0] = "Die Klappe ist mit ";
                        parts[1] = flapWeight.ToString("0.00");
                        parts[2] = " Kg. zu leicht. Die Klappe muss mind. ";
                        parts[3] = minWeight.ToString("0.00");
                        parts[4] = " Kg. schwer sein!";
                        PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    else if (flapWeight > maxWeight)
                    {
                        string title = "Klappe zu schwer!";
                        string[] parts = new string[5];
                        parts[0] = "Die Klappe ist mit ";
                        parts[1] = flapWeight.ToString("0.00");
                        parts[2] = " Kg. zu schwer. Die Klappe darf max. ";
                        parts[3] = maxWeight.ToString("0.00");
                        parts[4] = " Kg. schwer sein!";
                        PartInfo info = new PartInfo(title, string.Concat(parts), new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), flapHeight, BtKlappe1.Height, BtKlappe1.Thickness, article.Description);
                        article.Segments.Add(info);
                    }
                    // Two 20 × 30 × 75 blocks under the opening top. No arm blocks.
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenL, "Klappenbeschlag", new Vector3(origin.X + 20f, origin.Y + 30f, origin.Z + clearHeight - 2f - 75f), new Vector3(20f, 30f, 75f)));
                    article.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, laSchubkasteninnenR, "Klappenbeschlag", new Vector3(origin.X + clearWidth - 20f, origin.Y + 30f, origin.Z + clearHeight - 2f - 75f), new Vector3(20f, 30f, 75f)));
                }
                if (klappenbeschlag == Klappenbeschlag.NurKlappeOhneBeschlag || klappenbeschlag == Klappenbeschlag.NurKlappeMitTopfbaendern)
                {
                    // Plain flap over the whole opening. It gets a hinge connection only in the
                    // variant with cup hinges, and no fitting or spring.
                    float flapHeight = overlayBottom + clearHeight + overlayTop;
                    BtKlappe1 = Panel3.GetOrCreate(article, "Klappe", Gruppe + "K1", flapHeight, overlayLeft + clearWidth + overlayRight, Material, grainHorizontal, Bekantung, Bekantung, Bekantung, Bekantung, new Vector3(origin.X - overlayLeft, origin.Y - Material.Thickness, origin.Z - overlayBottom), Panel3.FrontOrientation);
                    BtKlappe2 = null;
                    if (klappenbeschlag == Klappenbeschlag.NurKlappeMitTopfbaendern)
                    {
                        // Hinge width starts at the zone width Breite and is trimmed where the
                        // flap falls short of the zone. Example: Breite 562, origin.X 0, overlays
                        // −3 give a flap from 3 to 559, so 562 − 3 − 3 = 556. Positive overlays
                        // trim nothing.
                        float hingeWidth = Breite;
                        if (BtKlappe1.PositionX > origin.X)
                        {
                            hingeWidth -= BtKlappe1.PositionX - origin.X;
                        }
                        if (BtKlappe1.PositionX + BtKlappe1.Height < origin.X + Breite)
                        {
                            hingeWidth -= origin.X + Breite - (BtKlappe1.PositionX + BtKlappe1.Height);
                        }
                        // The linear division is calculated for the current hinge width before its
                        // text is used.
                        aw_LB_BandLineareTeilung.Calculator.Calculate(aw_LB_BandLineareTeilung.Division, hingeWidth, 0f);
                        // Automatic layout passes the fixed "#Topfbänder" string. Otherwise the
                        // user's division text is passed on to the connector.
                        string bandteilung = (aw_PD_BandAufteilung.Value == item_BandAufteilung_Automatisch) ? "#Topfbänder" : aw_LB_BandLineareTeilung.Division;
                        // Top hinges need a top panel that isn't hidden. A top panel standing too
                        // far back gets only a warning and no connection.
                        if (aw_PD_TopfbandPosition.Value == item_TopfbandPosition_oben && topPanel != null && !topPanel.IsHidden)
                        {
                            if (topPanel.PositionY > BtKlappe1.PositionY + BtKlappe1.Thickness)
                            {
                                PartInfo info = new PartInfo("Topfbänder können nicht gesetzt werden!", "Der Oberboden steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), BtKlappe1.Width, BtKlappe1.Height, BtKlappe1.Thickness, BtKlappe1.Board.Description);
                                BtKlappe1.Board.Segments.Add(info);
                            }
                            else if (overlayTop >= 14.5f && overlayTop <= 19f)
                            {
                                // Top overlay 14.5–19 gets the full-overlay connector and the note
                                // [TB-VOLL].
                                PartConnector.Connect(topPanel, BtKlappe1, Side.Standard, "TB110K00_Sensys", bandteilung, 0f, 0f);
                                BtKlappe1.Note += "[TB-VOLL] ";
                            }
                            else if (overlayTop >= 6.5f && overlayTop < 14.5)
                            {
                                // 6.5 to below 14.5 gets the half connector, [TB-HALB].
                                PartConnector.Connect(topPanel, BtKlappe1, Side.Standard, "TB110K95_Sensys", bandteilung, 0f, 0f);
                                BtKlappe1.Note += "[TB-HALB] ";
                            }
                            else if (overlayTop > -4.1f && overlayTop < -2.9f)
                            {
                                // An inset flap, overlay strictly between −4.1 and −2.9, is
                                // connected from the opposite side, [TB-EINL]. Any other overlay,
                                // e.g. 0 or 20, gets no connection and no warning.
                                PartConnector.Connect(topPanel, BtKlappe1, Side.Opposite, "TB110K16_Sensys", bandteilung, 0f, 0f, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                                BtKlappe1.Note += "[TB-EINL] ";
                            }
                        }
                        else if (aw_PD_TopfbandPosition.Value == item_TopfbandPosition_unten && BtUnten != null && !BtUnten.IsHidden)
                        {
                            // Bottom hinges mirror the top rules against BtUnten and always
                            // connect from the opposite side. The inset case uses the
                            // front-above-bottom relation.
                            if (BtUnten.PositionY > BtKlappe1.PositionY + BtKlappe1.Thickness)
                            {
                                PartInfo info = new PartInfo("Topfbänder können nicht gesetzt werden!", "Der Unterboden steht zuweit nach hinten, Topfbänder können nicht gesetzt werden!", new Vector3(BtKlappe1.PositionX, BtKlappe1.PositionY, BtKlappe1.PositionZ), BtKlappe1.Width, BtKlappe1.Height, BtKlappe1.Thickness, BtKlappe1.Board.Description);
                                BtKlappe1.Board.Segments.Add(info);
                            }
                            else if (overlayBottom >= 14.5f && overlayBottom <= 19f)
                            {
                                PartConnector.Connect(BtUnten, BtKlappe1, Side.Opposite, "TB110K00_Sensys", bandteilung, 0f, 0f);
                                BtKlappe1.Note += "[TB-VOLL] ";
                            }
                            else if (overlayBottom >= 6.5f && overlayBottom < 14.5)
                            {
                                PartConnector.Connect(BtUnten, BtKlappe1, Side.Opposite, "TB110K95_Sensys", bandteilung, 0f, 0f);
                                BtKlappe1.Note += "[TB-HALB] ";
                            }
                            else if (overlayBottom > -4.1f && overlayBottom < -2.9f)
                            {
                                PartConnector.Connect(BtUnten, BtKlappe1, Side.Opposite, "TB110K16_Sensys", bandteilung, 0f, 0f, PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten);
                                BtKlappe1.Note += "[TB-EINL] ";
                            }
                        }
                    }
                }
                // With two flaps the handle goes on the lower one, otherwise on the single flap.
                // Null only if no branch built a flap.
                Panel3 handlePanel = (BtKlappe2 != null) ? BtKlappe2 : BtKlappe1;
                if (handlePanel != null)
                {
                    // Pulldown entry 1 means centre, entry 2 bottom centre, anything else top
                    // centre.
                    GripPosition grPos = GripPosition.TopCenter;
                    if (aw_PD_GriffPosition.Value == items_GriffPosition[1])
                    {
                        grPos = GripPosition.Center;
                    }
                    if (aw_PD_GriffPosition.Value == items_GriffPosition[2])
                    {
                        grPos = GripPosition.BottomCenter;
                    }
                    HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.Value, handlePanel, grPos, Side.Standard, Convert.ToSingle(aw_NB_GriffAbstandInX.Value), 0f, HandleOrientation.Horizontal, aw_PD_GriffBearbeitungEinfügen.Value == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja);
                }
                // The bottom DIN buffer layout applies only to plain flaps hinged at the bottom.
                // All other kinds use the top layout.
                BufferCatalog.PufferFrontTyp puffertyp = BufferCatalog.PufferFrontTyp.KlappeDinOben;
                if (klappenbeschlag == Klappenbeschlag.NurKlappeMitTopfbaendern && aw_PD_TopfbandPosition.Value == item_TopfbandPosition_unten)
                {
                    puffertyp = BufferCatalog.PufferFrontTyp.KlappeDinUnten;
                }
                Panel3 bufferPanel = (BtKlappe2 != null) ? BtKlappe2 : BtKlappe1;
                // Buffers are drilled only when the stop-buffer pulldown reads "mit", and they go
                // on the same panel as the handle. All four overlays are passed so the layout can
                // follow the flap edges.
                if (bufferPanel != null && aw_PD_FrontAnschlagPuffer.Value == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                {
                    BufferCatalog.CreateBufferFront(bufferPanel, puffertyp, overlayTop, overlayBottom, overlayLeft, overlayRight);
                }
                // Only when this zone is the selected node is the view aimed at the opening. The
                // zone width, clear depth and zone height are passed on as the three view values.
                if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                {
                    ArticleConfigurator.ViewTarget = origin;
                    ArticleConfigurator.ViewAngleX = Breite;
                    ArticleConfigurator.ViewAngleY = clearDepth;
                    ArticleConfigurator.ViewAngleZ = Höhe;
                }
                if (BtKlappe1 != null)
                {
                    if (aw_PD_TopfbandPosition.Value == item_TopfbandPosition_oben)
                    {
                        // Two segments meet at half Height on the Width-0 edge, opening towards
                        // the far edge. The pair is mirrored for hinges other than top.
                        BtKlappe1.annotations.Lines.Add(new DrawingPanel.Linie(BtKlappe1, 0f, BtKlappe1.Width, BtKlappe1.Height / 2f, 0f));
                        BtKlappe1.annotations.Lines.Add(new DrawingPanel.Linie(BtKlappe1, BtKlappe1.Height / 2f, 0f, BtKlappe1.Height, BtKlappe1.Width));
                    }
                    else
                    {
                        BtKlappe1.annotations.Lines.Add(new DrawingPanel.Linie(BtKlappe1, 0f, 0f, BtKlappe1.Height / 2f, BtKlappe1.Width));
                        BtKlappe1.annotations.Lines.Add(new DrawingPanel.Linie(BtKlappe1, BtKlappe1.Height / 2f, BtKlappe1.Width, BtKlappe1.Height, 0f));
                    }
                }
                if (BtKlappe2 != null)
                {
                    // The lower flap of a two-flap front always gets the same pair as the
                    // top-hinge case.
                    BtKlappe2.annotations.Lines.Add(new DrawingPanel.Linie(BtKlappe2, 0f, BtKlappe2.Width, BtKlappe2.Height / 2f, 0f));
                    BtKlappe2.annotations.Lines.Add(new DrawingPanel.Linie(BtKlappe2, BtKlappe2.Height / 2f, 0f, BtKlappe2.Height, BtKlappe2.Width));
                }
                if (ArtikelZone != null)
                {
                    // Only when a nested zone exists. A virtual panel of clearHeight × clearWidth
                    // is placed at origin, moved back by frontOffset (60 for lift fittings, else
                    // 0).
                    Panel3 virtualFront = Panel3.GetOrCreate(article, "Virtuelle Front", Gruppe + "vFR", clearHeight, clearWidth, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(origin.X, origin.Y + frontOffset, origin.Z), Panel3.FrontOrientation);
                    // Hidden, not selectable and joined as Virtual, so it is used only as a
                    // reference surface for the nested zone.
                    virtualFront.IsHidden = true;
                    virtualFront.IsSelectable = false;
                    virtualFront.Joint = SurfaceKind.Virtual;
                    // The nested zone is built with the same side, top, bottom and back panels but
                    // with the virtual front. It therefore starts behind this flap and its
                    // fittings.
                    ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, virtualFront, BtHinten);
                }
            }
        }
    }
}
