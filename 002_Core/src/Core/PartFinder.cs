/*
 * Searches a panel's board for further panels that share a face plane with a reference panel and
 * overlap it on the other two axes. FindAdjacentParts sorts two input panels into bottom, side and
 * front slots by orientation. It then settles their relative position, asking PartConnector when
 * that position is Unbekannt and writing the answer back through the ref parameter. Finally it
 * scans the board of the marked panel with plane and overlap tests chosen for that position.
 * FindVerticalDrillTargets runs a simpler scan for a single wieBoden or wieSeite panel. Both
 * methods route every coordinate test through IsInRange, and both show any exception in a message
 * box and return null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core {
    public class PartFinder {
        /// <summary>
        /// Sucht zu zwei zueinander positionierten Platten weitere Platten mit gleicher Ausrichtung, die an gleicher Stelle anliegen.
        /// </summary>
        public static List<Panel3> FindAdjacentParts(ref Panel3 first, ref Panel3 second, ref PartConnector.BauteilPositionZueinander position, float offset1, float offset2) {
            // The result is null when the position stays Unbekannt, when a panel the rule needs is
            // missing, when no branch returns, or when an exception occurs. Otherwise it is the
            // list of matches, which may be empty. first and second are passed by ref but only
            // read; position is overwritten when it arrives as Unbekannt.
            try {
                List<Panel3> result = new List<Panel3>();
                // Each of first and second fills the slot for its orientation. If both have the
                // same orientation, second overwrites first and another slot stays null, and the
                // null checks in each branch then end the search.
                Panel3 bottom = null;
                Panel3 side = null;
                Panel3 front = null;
                if (first.Orientation == Panel3.Ausrichtung.wieBoden) {
                    bottom = first;
                }
                else if (first.Orientation == Panel3.Ausrichtung.wieSeite) {
                    side = first;
                }
                else if (first.Orientation == Panel3.Ausrichtung.wieFront) {
                    front = first;
                }
                if (second.Orientation == Panel3.Ausrichtung.wieBoden) {
                    bottom = second;
                }
                else if (second.Orientation == Panel3.Ausrichtung.wieSeite) {
                    side = second;
                }
                else if (second.Orientation == Panel3.Ausrichtung.wieFront) {
                    front = second;
                }
                // Only an Unbekannt position is recomputed, using tolerance 0.6. Because position
                // is ref, the caller's variable receives the result, so a later call with that
                // variable skips this step.
                if (position == PartConnector.BauteilPositionZueinander.Unbekannt) {
                    position = PartConnector.GetRelativePosition(bottom, side, front, 0.6f);
                }
                // If PartConnector cannot decide either, there is no rule to search by.
                if (position == PartConnector.BauteilPositionZueinander.Unbekannt) {
                    return null;
                }
                // The enum's zero value has its own rule: a wieSeite candidate's PositionX face
                // must lie within 0.6 of bottom.PositionX, with overlap tests on Y (offset2) and Z
                // (offset1).
                if (position == default(PartConnector.BauteilPositionZueinander)) {
                    // Every branch first requires both panels its rule uses; if either is missing,
                    // the search ends with null.
                    if (side == null || bottom == null) {
                        return null;
                    }
                    // Only the marked panel's orientation is searched for. With the side marked,
                    // further wieSeite panels are collected, and the bottom search runs only when
                    // the side is not marked. If neither panel is marked, control continues to the
                    // branches below.
                    if (side.IsMarked) {
                        // A candidate must be visible, of the searched orientation and selectable.
                        // It must also pass three IsInRange tests. The first puts one face within
                        // 0.6 of the reference face. The other two compare centre distances with
                        // tolerance equal to the sum of half extents minus an offset, which holds
                        // only when the spans overlap by more than that offset. Example: candidate
                        // Height 600, bottom Height 400 and offset2 50 give 300 + 200 − 50 = 450,
                        // so centres 440 apart (overlap 60) pass and centres 460 apart (overlap
                        // 40) fail.
                        foreach (Panel3 candidate in side.Board.Boards) {
                            // As these tests read them, a wieSeite panel spans X from PositionX −
                            // Thickness to PositionX, Y by Height and Z by Width. A wieBoden panel
                            // spans X by Width, Y by Height and Z by Thickness. A wieFront panel
                            // spans X by Height, Y by Thickness and Z by Width.
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieSeite && candidate.IsSelectable && IsInRange(candidate.PositionX, bottom.PositionX, 0.6f) && IsInRange(candidate.PositionY + candidate.Height / 2f, bottom.PositionY + bottom.Height / 2f, candidate.Height / 2f + bottom.Height / 2f - offset2) && IsInRange(candidate.PositionZ + candidate.Width / 2f, bottom.PositionZ + bottom.Thickness / 2f, candidate.Width / 2f + bottom.Thickness / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                        // An empty list means the search ran and found nothing, whereas null means
                        // it did not run or it failed.
                        return result;
                    }
                    // This is the mirror search: wieBoden candidates are measured against the
                    // side. The loop still walks side.Board.Boards.
                    if (bottom.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieBoden && candidate.IsSelectable && IsInRange(candidate.PositionX, side.PositionX, 0.6f) && IsInRange(candidate.PositionY + candidate.Height / 2f, side.PositionY + side.Height / 2f, candidate.Height / 2f + side.Height / 2f - offset2) && IsInRange(candidate.PositionZ + candidate.Thickness / 2f, side.PositionZ + side.Width / 2f, candidate.Thickness / 2f + side.Width / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                }
                // For BodenLinks_SeiteRechts, a candidate side's face at PositionX − Thickness
                // must meet the bottom's end at PositionX + Width, within 0.6.
                if (position == PartConnector.BauteilPositionZueinander.BodenLinks_SeiteRechts) {
                    if (side == null || bottom == null) {
                        return null;
                    }
                    if (side.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieSeite && candidate.IsSelectable && IsInRange(candidate.PositionX - candidate.Thickness, bottom.PositionX + bottom.Width, 0.6f) && IsInRange(candidate.PositionY + candidate.Height / 2f, bottom.PositionY + bottom.Height / 2f, candidate.Height / 2f + bottom.Height / 2f - offset2) && IsInRange(candidate.PositionZ + candidate.Width / 2f, bottom.PositionZ + bottom.Thickness / 2f, candidate.Width / 2f + bottom.Thickness / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                    if (bottom.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            // In the mirror test, a bottom candidate's end at PositionX + Width
                            // must meet the side's face at PositionX − Thickness.
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieBoden && candidate.IsSelectable && IsInRange(candidate.PositionX + candidate.Width, side.PositionX - side.Thickness, 0.6f) && IsInRange(candidate.PositionY + candidate.Height / 2f, side.PositionY + side.Height / 2f, candidate.Height / 2f + side.Height / 2f - offset2) && IsInRange(candidate.PositionZ + candidate.Thickness / 2f, side.PositionZ + side.Width / 2f, candidate.Thickness / 2f + side.Width / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                }
                // For BodenOben_SeiteUnten, the contact plane is in Z: a side candidate's
                // PositionZ + Width must sit at bottom.PositionZ, and overlap is tested on X with
                // offset1 and on Y with offset2.
                if (position == PartConnector.BauteilPositionZueinander.BodenOben_SeiteUnten) {
                    if (side == null || bottom == null) {
                        return null;
                    }
                    if (side.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieSeite && candidate.IsSelectable && IsInRange(candidate.PositionZ + candidate.Width, bottom.PositionZ, 0.6f) && IsInRange(candidate.PositionX - candidate.Thickness / 2f, bottom.PositionX + bottom.Width / 2f, candidate.Thickness / 2f + bottom.Width / 2f - offset1) && IsInRange(candidate.PositionY + candidate.Height / 2f, bottom.PositionY + bottom.Height / 2f, candidate.Height / 2f + bottom.Height / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                    if (bottom.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            // In the mirror test, a bottom candidate's PositionZ must meet
                            // side.PositionZ + Width.
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieBoden && candidate.IsSelectable && IsInRange(candidate.PositionZ, side.PositionZ + side.Width, 0.6f) && IsInRange(candidate.PositionX + candidate.Width / 2f, side.PositionX - side.Thickness / 2f, candidate.Width / 2f + side.Thickness / 2f - offset1) && IsInRange(candidate.PositionY + candidate.Height / 2f, side.PositionY + side.Height / 2f, candidate.Height / 2f + side.Height / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                }
                // For SeiteOben_BodenUnten, a side candidate's PositionZ must meet
                // bottom.PositionZ + Thickness. The bottom search mirrors this with candidate
                // PositionZ + Thickness against side.PositionZ.
                if (position == PartConnector.BauteilPositionZueinander.SeiteOben_BodenUnten) {
                    if (side == null || bottom == null) {
                        return null;
                    }
                    if (side.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieSeite && candidate.IsSelectable && IsInRange(candidate.PositionZ, bottom.PositionZ + bottom.Thickness, 0.6f) && IsInRange(candidate.PositionX - candidate.Thickness / 2f, bottom.PositionX + bottom.Width / 2f, candidate.Thickness / 2f + bottom.Width / 2f - offset1) && IsInRange(candidate.PositionY + candidate.Height / 2f, bottom.PositionY + bottom.Height / 2f, candidate.Height / 2f + bottom.Height / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                    if (bottom.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieBoden && candidate.IsSelectable && IsInRange(candidate.PositionZ + candidate.Thickness, side.PositionZ, 0.6f) && IsInRange(candidate.PositionX + candidate.Width / 2f, side.PositionX - side.Thickness / 2f, candidate.Width / 2f + side.Thickness / 2f - offset1) && IsInRange(candidate.PositionY + candidate.Height / 2f, side.PositionY + side.Height / 2f, candidate.Height / 2f + side.Height / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                }
                // For SeiteLinks_FrontRechts, side candidates must share the reference side's
                // PositionX within 0.6, and overlap with the front is tested on Y (offset1) and Z
                // (offset2).
                if (position == PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts) {
                    if (side == null || front == null) {
                        return null;
                    }
                    if (side.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieSeite && candidate.IsSelectable && IsInRange(candidate.PositionX, side.PositionX, 0.6f) && IsInRange(candidate.PositionY + candidate.Height / 2f, front.PositionY + front.Thickness / 2f, candidate.Height / 2f + front.Thickness / 2f - offset1) && IsInRange(candidate.PositionZ + candidate.Width / 2f, front.PositionZ + front.Width / 2f, candidate.Width / 2f + front.Width / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                    if (front.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            // Front candidates must also have their PositionX within 0.6 of
                            // side.PositionX. Their Y extent is Thickness and is tested against
                            // the side's Height.
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieFront && candidate.IsSelectable && IsInRange(candidate.PositionX, side.PositionX, 0.6f) && IsInRange(candidate.PositionY + candidate.Thickness / 2f, side.PositionY + side.Height / 2f, candidate.Thickness / 2f + side.Height / 2f - offset1) && IsInRange(candidate.PositionZ + candidate.Width / 2f, side.PositionZ + side.Width / 2f, candidate.Width / 2f + side.Width / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                }
                // For FrontLinks_SeiteRechts, side candidates are matched by their PositionX −
                // Thickness face against the same face of the reference side. Front candidates are
                // matched by their end PositionX + Height against that face.
                if (position == PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts) {
                    if (side == null || front == null) {
                        return null;
                    }
                    if (side.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieSeite && candidate.IsSelectable && IsInRange(candidate.PositionX - candidate.Thickness, side.PositionX - side.Thickness, 0.6f) && IsInRange(candidate.PositionY + candidate.Height / 2f, front.PositionY + front.Thickness / 2f, candidate.Height / 2f + front.Thickness / 2f - offset1) && IsInRange(candidate.PositionZ + candidate.Width / 2f, front.PositionZ + front.Width / 2f, candidate.Width / 2f + front.Width / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                    if (front.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieFront && candidate.IsSelectable && IsInRange(candidate.PositionX + candidate.Height, side.PositionX - side.Thickness, 0.6f) && IsInRange(candidate.PositionY + candidate.Thickness / 2f, side.PositionY + side.Height / 2f, candidate.Thickness / 2f + side.Height / 2f - offset1) && IsInRange(candidate.PositionZ + candidate.Width / 2f, side.PositionZ + side.Width / 2f, candidate.Width / 2f + side.Width / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                }
                // FrontVorne_SeiteHinten differs from the single-pass branches: both searches can
                // run, so when both panels are marked their matches are concatenated. The list is
                // returned here even when neither panel is marked.
                if (position == PartConnector.BauteilPositionZueinander.FrontVorne_SeiteHinten) {
                    if (side == null || front == null) {
                        return null;
                    }
                    // Pass 0 matches a candidate's PositionX face against side.PositionX, and pass
                    // 1 matches its PositionX − Thickness face, so sides facing either way
                    // qualify. Both faces can lie within 0.6 only when Thickness is below 1.2;
                    // such a candidate is added once per pass.
                    for (int pass = 0; pass < 2; pass++) {
                        if (side.IsMarked) {
                            foreach (Panel3 candidate in side.Board.Boards) {
                                float edge = (pass == 0) ? candidate.PositionX : (candidate.PositionX - candidate.Thickness);
                                // Here the Y test takes offset1 itself as the tolerance rather
                                // than an overlap margin: the candidate's PositionY must lie
                                // within offset1 of front.PositionY + Thickness.
                                if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieSeite && candidate.IsSelectable && IsInRange(edge, side.PositionX, 0.6f) && IsInRange(candidate.PositionY, front.PositionY + front.Thickness, offset1) && IsInRange(candidate.PositionZ + candidate.Width / 2f, front.PositionZ + front.Width / 2f, candidate.Width / 2f + front.Width / 2f - offset2)) {
                                    result.Add(candidate);
                                }
                            }
                        }
                    }
                    if (front.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            // A front candidate's PositionY + Thickness must meet side.PositionY
                            // within 0.6, and overlap is tested on X and Z.
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieFront && candidate.IsSelectable && IsInRange(candidate.PositionY + candidate.Thickness, side.PositionY, 0.6f) && IsInRange(candidate.PositionX + candidate.Height / 2f, side.PositionX - side.Thickness / 2f, candidate.Height / 2f + side.Thickness / 2f - offset1) && IsInRange(candidate.PositionZ + candidate.Width / 2f, side.PositionZ + side.Width / 2f, candidate.Width / 2f + side.Width / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                    }
                    return result;
                }
                // SeiteVorne_FrontHinten has the same two-pass shape. A side candidate's PositionY
                // + Height must lie within offset1 of front.PositionY, and front candidates must
                // start at side.PositionY + Height.
                if (position == PartConnector.BauteilPositionZueinander.SeiteVorne_FrontHinten) {
                    if (side == null || front == null) {
                        return null;
                    }
                    for (int pass = 0; pass < 2; pass++) {
                        if (side.IsMarked) {
                            foreach (Panel3 candidate in side.Board.Boards) {
                                float edge = (pass == 0) ? candidate.PositionX : (candidate.PositionX - candidate.Thickness);
                                if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieSeite && candidate.IsSelectable && IsInRange(edge, side.PositionX, 0.6f) && IsInRange(candidate.PositionY + candidate.Height, front.PositionY, offset1) && IsInRange(candidate.PositionZ + candidate.Width / 2f, front.PositionZ + front.Width / 2f, candidate.Width / 2f + front.Width / 2f - offset2)) {
                                    result.Add(candidate);
                                }
                            }
                        }
                    }
                    if (front.IsMarked) {
                        foreach (Panel3 candidate in side.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieFront && candidate.IsSelectable && IsInRange(candidate.PositionY, side.PositionY + side.Height, 0.6f) && IsInRange(candidate.PositionX + candidate.Height / 2f, side.PositionX - side.Thickness / 2f, candidate.Height / 2f + side.Thickness / 2f - offset1) && IsInRange(candidate.PositionZ + candidate.Width / 2f, side.PositionZ + side.Width / 2f, candidate.Width / 2f + side.Width / 2f - offset2)) {
                                result.Add(candidate);
                            }
                        }
                    }
                    return result;
                }
                // From this branch on, the scans walk bottom.Board.Boards. Bottom candidates must
                // share bottom.PositionZ within 0.6, and a front candidate's PositionZ + Width
                // must meet bottom.PositionZ.
                if (position == PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten) {
                    if (bottom == null || front == null) {
                        return null;
                    }
                    if (bottom.IsMarked) {
                        foreach (Panel3 candidate in bottom.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieBoden && candidate.IsSelectable && IsInRange(candidate.PositionZ, bottom.PositionZ, 0.6f) && IsInRange(candidate.PositionX + candidate.Width / 2f, front.PositionX + front.Height / 2f, candidate.Width / 2f + front.Height / 2f - offset2) && IsInRange(candidate.PositionY + candidate.Height / 2f, front.PositionY + front.Thickness / 2f, candidate.Height / 2f + front.Thickness / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                    if (front.IsMarked) {
                        foreach (Panel3 candidate in bottom.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieFront && candidate.IsSelectable && IsInRange(candidate.PositionZ + candidate.Width, bottom.PositionZ, 0.6f) && IsInRange(candidate.PositionX + candidate.Height / 2f, bottom.PositionX + bottom.Width / 2f, candidate.Height / 2f + bottom.Width / 2f - offset2) && IsInRange(candidate.PositionY + candidate.Thickness / 2f, bottom.PositionY + bottom.Height / 2f, candidate.Thickness / 2f + bottom.Height / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                }
                // For FrontOben_BodenUnten, a bottom candidate's PositionZ + Thickness must meet
                // bottom.PositionZ, and a front candidate's PositionZ must meet bottom.PositionZ +
                // Thickness.
                if (position == PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten) {
                    if (bottom == null || front == null) {
                        return null;
                    }
                    if (bottom.IsMarked) {
                        foreach (Panel3 candidate in bottom.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieBoden && candidate.IsSelectable && IsInRange(candidate.PositionZ + candidate.Thickness, bottom.PositionZ, 0.6f) && IsInRange(candidate.PositionX + candidate.Width / 2f, front.PositionX + front.Height / 2f, candidate.Width / 2f + front.Height / 2f - offset2) && IsInRange(candidate.PositionY + candidate.Height / 2f, front.PositionY + front.Thickness / 2f, candidate.Height / 2f + front.Thickness / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                    if (front.IsMarked) {
                        foreach (Panel3 candidate in bottom.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieFront && candidate.IsSelectable && IsInRange(candidate.PositionZ, bottom.PositionZ + bottom.Thickness, 0.6f) && IsInRange(candidate.PositionX + candidate.Height / 2f, bottom.PositionX + bottom.Width / 2f, candidate.Height / 2f + bottom.Width / 2f - offset2) && IsInRange(candidate.PositionY + candidate.Thickness / 2f, bottom.PositionY + bottom.Height / 2f, candidate.Thickness / 2f + bottom.Height / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                        return result;
                    }
                }
                // For BodenVorne_FrontHinten, two passes match a bottom candidate's PositionZ and
                // then its PositionZ + Thickness against bottom.PositionZ. The Y contact
                // (candidate PositionY + Height at front.PositionY) uses the fixed 0.6 tolerance.
                if (position == PartConnector.BauteilPositionZueinander.BodenVorne_FrontHinten) {
                    if (bottom == null || front == null) {
                        return null;
                    }
                    for (int pass = 0; pass < 2; pass++) {
                        if (bottom.IsMarked) {
                            foreach (Panel3 candidate in bottom.Board.Boards) {
                                float edge = (pass == 0) ? candidate.PositionZ : (candidate.PositionZ + candidate.Thickness);
                                if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieBoden && candidate.IsSelectable && IsInRange(edge, bottom.PositionZ, 0.6f) && IsInRange(candidate.PositionY + candidate.Height, front.PositionY, 0.6f) && IsInRange(candidate.PositionX + candidate.Width / 2f, front.PositionX + front.Height / 2f, candidate.Width / 2f + front.Height / 2f - offset2)) {
                                    result.Add(candidate);
                                }
                            }
                        }
                    }
                    if (front.IsMarked) {
                        foreach (Panel3 candidate in bottom.Board.Boards) {
                            // A front candidate must start at bottom.PositionY + Height, with
                            // overlap on X using offset2 and on Z using offset1.
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieFront && candidate.IsSelectable && IsInRange(candidate.PositionY, bottom.PositionY + bottom.Height, 0.6f) && IsInRange(candidate.PositionX + candidate.Height / 2f, bottom.PositionX + bottom.Width / 2f, candidate.Height / 2f + bottom.Width / 2f - offset2) && IsInRange(candidate.PositionZ + candidate.Width / 2f, bottom.PositionZ + bottom.Thickness / 2f, candidate.Width / 2f + bottom.Thickness / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                    }
                    return result;
                }
                // For FrontVorne_BodenHinten, a bottom candidate's PositionY must meet
                // front.PositionY + Thickness, and a front candidate's PositionY + Thickness must
                // meet bottom.PositionY.
                if (position == PartConnector.BauteilPositionZueinander.FrontVorne_BodenHinten) {
                    if (bottom == null || front == null) {
                        return null;
                    }
                    for (int pass = 0; pass < 2; pass++) {
                        if (bottom.IsMarked) {
                            foreach (Panel3 candidate in bottom.Board.Boards) {
                                float edge = (pass == 0) ? candidate.PositionZ : (candidate.PositionZ + candidate.Thickness);
                                if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieBoden && candidate.IsSelectable && IsInRange(edge, bottom.PositionZ, 0.6f) && IsInRange(candidate.PositionY, front.PositionY + front.Thickness, 0.6f) && IsInRange(candidate.PositionX + candidate.Width / 2f, front.PositionX + front.Height / 2f, candidate.Width / 2f + front.Height / 2f - offset2)) {
                                    result.Add(candidate);
                                }
                            }
                        }
                    }
                    if (front.IsMarked) {
                        foreach (Panel3 candidate in bottom.Board.Boards) {
                            if (!candidate.IsHidden && candidate.Orientation == Panel3.Ausrichtung.wieFront && candidate.IsSelectable && IsInRange(candidate.PositionY + candidate.Thickness, bottom.PositionY, 0.6f) && IsInRange(candidate.PositionX + candidate.Height / 2f, bottom.PositionX + bottom.Width / 2f, candidate.Height / 2f + bottom.Width / 2f - offset2) && IsInRange(candidate.PositionZ + candidate.Width / 2f, bottom.PositionZ + bottom.Thickness / 2f, candidate.Width / 2f + bottom.Thickness / 2f - offset1)) {
                                result.Add(candidate);
                            }
                        }
                    }
                    return result;
                }
                // Reached when no branch returned, for example a position with no rule here, or a
                // single-pass rule where neither panel is marked.
                return null;
            }
            catch (Exception ex) {
                // The message box blocks until it is dismissed, and the method then returns null
                // just like the early exits.
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Collects panels whose orientation matches the given wieBoden or wieSeite panel, whose
        /// chosen face lies in that panel's reference plane, and whose extents overlap it on the
        /// other two axes. Any other orientation gives null.
        /// </summary>
        public static List<Panel3> FindVerticalDrillTargets(Panel3 panel, Side side) {
            List<Panel3> result;
            try {
                List<Panel3> list = new List<Panel3>();
                if (panel.Orientation == Panel3.Ausrichtung.wieBoden) {
                    foreach (Panel3 candidate in panel.Board.Boards) {
                        // With the zero Side value, a candidate is matched by its PositionZ face;
                        // with any other value, by PositionZ + Thickness. Either way the face must
                        // lie within 0.6 of panel.PositionZ.
                        float num = side == default(Side) ? candidate.PositionZ : (candidate.PositionZ + candidate.Thickness);
                        // The overlap tolerances are exact half-extent sums with no offset, so any
                        // positive overlap passes, while panels that only touch at an edge fail
                        // because IsInRange excludes its bounds. Hidden panels are skipped, but
                        // IsSelectable is not checked.
                        if (candidate.Orientation == Panel3.Ausrichtung.wieBoden && !candidate.IsHidden && IsInRange(num, panel.PositionZ, 0.6f) && IsInRange(candidate.PositionX + candidate.Width / 2f, panel.PositionX + panel.Width / 2f, candidate.Width / 2f + panel.Width / 2f) && IsInRange(candidate.PositionY + candidate.Height / 2f, panel.PositionY + panel.Height / 2f, candidate.Height / 2f + panel.Height / 2f)) {
                            list.Add(candidate);
                        }
                    }
                    result = list;
                } else if (panel.Orientation == Panel3.Ausrichtung.wieSeite) {
                    foreach (Panel3 candidate in panel.Board.Boards) {
                        // wieSeite panels use the X axis instead: PositionX for the zero Side
                        // value and PositionX − Thickness otherwise, compared with
                        // panel.PositionX. Overlap is then tested on Y and Z.
                        float num2 = side == default(Side) ? candidate.PositionX : (candidate.PositionX - candidate.Thickness);
                        if (candidate.Orientation == Panel3.Ausrichtung.wieSeite && !candidate.IsHidden && IsInRange(num2, panel.PositionX, 0.6f) && IsInRange(candidate.PositionY + candidate.Height / 2f, panel.PositionY + panel.Height / 2f, candidate.Height / 2f + panel.Height / 2f) && IsInRange(candidate.PositionZ + candidate.Width / 2f, panel.PositionZ + panel.Width / 2f, candidate.Width / 2f + panel.Width / 2f)) {
                            list.Add(candidate);
                        }
                    }
                    result = list;
                } else {
                    result = null;
                }
            } catch (Exception ex) {
                // As in FindAdjacentParts, the error is shown and null is returned, which callers
                // cannot tell apart from an unsupported orientation.
                MessageBox.Show("Fehler im Bereich Suche.BauteilFürVertiBohr()\n" + ex.Message + "\n" + ex.StackTrace);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// True only strictly inside the open interval center ± tolerance, so a value exactly on a
        /// bound fails. A zero or negative tolerance, which arises when an offset reaches the sum
        /// of the half extents, matches nothing. Example: center 100 with tolerance 0.6 accepts
        /// 100.5 but rejects 99.3.
        /// </summary>
        private static bool IsInRange(float value, float center, float tolerance) {
            return value > center - tolerance && value < center + tolerance;
        }
    }
}
