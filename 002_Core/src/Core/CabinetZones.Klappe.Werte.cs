/*
 * Rebuilds the ordered lists of value entries for a flap front from the current dropdown
 * selections, then nests the compartment's own article zone. WerteListe gets the full sequence in
 * groups: flap, material, surcharge, handle, buffer, compartment equipment. VorlageWerteListe gets
 * a short template subset. Which entries appear depends on the CurrentValue of entries checked
 * earlier. Some branches also write values back: hinge position, handle processing and the three
 * Topfband flags. The nested zone is created or reused, recalculated with the depth reduced by 60,
 * and its lists are appended at the end.
 */
using System;
using System.Collections.Generic;

namespace Core
{
    static partial class CabinetZones
    {
        private partial class Klappe : IArtikelZone
        {
            #region METHODEN

            /// <summary>
            /// Stores the compartment dimensions first because Breite is read later for the hinge
            /// division. The same three arguments, depth reduced, are passed on to the nested zone.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                #region Grundeinstellungen und Variablen
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                // Both lists are emptied on every call, so repeated recalculation rebuilds them
                // instead of accumulating duplicates.
                WerteListe.Clear();
                VorlageWerteListe.Clear();
                #endregion

                #region Vorlage Anzeige

                // The template list reuses the same entry objects that are added to WerteListe
                // further down, so these entries end up in both lists.
                VorlageWerteListe.Add(aw_PD_MaterialTyp);
                VorlageWerteListe.Add(aw_PD_Material);
                VorlageWerteListe.Add(aw_PD_Bekantung);

                VorlageWerteListe.Add(aw_PD_GriffTyp_PWS);
                VorlageWerteListe.Add(aw_PD_GriffBearbeitungEinfügen);

                VorlageWerteListe.Add(aw_PD_FrontAnschlagPuffer);
                #endregion

                #region Artikelbeschreibung

                #region Klappe
                #region ÜS
                WerteListe.Add(aw_ÜS_Klappe);
                #endregion

                #region Klappenbewegung
                WerteListe.Add(aw_PD_Klappenbewegung);
                // The Hochklapp fitting choice is only listed for the Hochklapp movement, but its
                // value is still read in the surcharge branches below.
                if (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_Hochklapp)
                {
                    WerteListe.Add(aw_PD_HochklappBeschlag);
                }
                if (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_NurKlappeMitTopfbändern)
                {
                    WerteListe.Add(aw_PD_TopfbandPosition);
                }
                else
                {
                    // For any movement other than hinges-only, the stored hinge position is forced
                    // back to oben. A later switch to hinges-only therefore starts from oben.
                    aw_PD_TopfbandPosition.CurrentValue = item_TopfbandPosition_oben;
                }
                if (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_Hochfalt)
                {
                    WerteListe.Add(aw_PD_Frontaufteilung);
                    if (aw_PD_Frontaufteilung.CurrentValue == item_Frontaufteilung_Ungleich)
                    {
                        // The upper flap height is only asked for when Hochfalt is combined with
                        // an unequal split.
                        WerteListe.Add(aw_NB_HöheObereKlappe);
                    }
                }
                if (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_NurKlappeMitTopfbändern)
                {
                    WerteListe.Add(aw_PD_BandAufteilung);
                    // The division formatter is created on first use. On later calls it re-parses
                    // its text against the current Breite, so it follows width changes even when
                    // it is not listed.
                    if (aw_LB_BandLineareTeilung.Formatter == null)
                    {
                        aw_LB_BandLineareTeilung.Formatter = new LinearDivision(aw_LB_BandLineareTeilung.Text2, Breite, 0);
                    }
                    else
                    {
                        aw_LB_BandLineareTeilung.Formatter.TryParseDivision(aw_LB_BandLineareTeilung.Text2, Breite, 0);
                    }
                    // The division is computed for every hinges-only flap, but the entry itself
                    // only appears when the split is manual.
                    if (aw_PD_BandAufteilung.CurrentValue == item_BandAufteilung_Manuell)
                    {
                        WerteListe.Add(aw_LB_BandLineareTeilung);
                    }
                }
                #endregion
                #endregion

                #region Material
                #region ÜS
                WerteListe.Add(aw_ÜS_Material);
                #endregion

                #region MaterialTyp
                WerteListe.Add(aw_PD_MaterialTyp);
                WerteListe.Add(aw_PD_Material);
                #endregion

                #region Bekantung und Maserrichtung
                WerteListe.Add(aw_PD_Bekantung);
                WerteListe.Add(aw_PD_MaserRichtung);
                #endregion
                #endregion

                #region Aufschlag
                #region ÜS
                WerteListe.Add(aw_ÜS_Aufschlag);
                #endregion

                #region AufschlagsBerechnung
                WerteListe.Add(aw_PD_AufschlagsBerechnung);
                #endregion

                #region AufschlagLinks und AufschlagRechts
                // The four edge entries are only added when the second option of
                // items_AufschlagsBerechnung is selected. Otherwise only the calculation choice is
                // listed, and the Topfband flags keep whatever values they had before.
                if (aw_PD_AufschlagsBerechnung.CurrentValue == items_AufschlagsBerechnung[1])
                {
                    WerteListe.Add(aw_NB_AufschlagLinks);
                    WerteListe.Add(aw_NB_AufschlagRechts);

                    #region AufschlagOben und AufschlagUnten
                    // Exactly one of the three branches sets the flags, so at most one flag is
                    // true afterwards. If none matches, only left and right are listed; a
                    // Hochklapp fitting other than Lift_75, Lift_90 or LiftAdvanced is one such
                    // case.
                    if ((aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_Hochklapp
                        && (aw_PD_HochklappBeschlag.CurrentValue == item_HochklappBeschlag_Lift_75 ||
                        aw_PD_HochklappBeschlag.CurrentValue == item_HochklappBeschlag_Lift_90))
                        ||
                        (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_Hochlift ||
                        aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_Hochschwenk ||
                        aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_NurKlappeOhneBeschlag))
                    {
                        TopfbandKeine = true;
                        TopfbandOben = false;
                        TopfbandUnten = false;

                        WerteListe.Add(aw_NB_AufschlagOben);
                        WerteListe.Add(aw_NB_AufschlagUnten);
                    }

                    else if (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_NurKlappeMitTopfbändern
                        && aw_PD_TopfbandPosition.CurrentValue == item_TopfbandPosition_unten)
                    {
                        // Hinges at the bottom: the lower edge uses the dropdown
                        // aw_PD_AufschlagUnten and the upper edge a numeric box. The next branch
                        // mirrors this with the dropdown on top.
                        TopfbandUnten = true;
                        TopfbandKeine = false;
                        TopfbandOben = false;

                        WerteListe.Add(aw_NB_AufschlagOben);
                        WerteListe.Add(aw_PD_AufschlagUnten);
                    }

                    else if (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_Hochfalt ||
                                (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_Hochklapp
                                    && aw_PD_HochklappBeschlag.CurrentValue == item_HochklappBeschlag_LiftAdvanced) ||
                                    (aw_PD_Klappenbewegung.CurrentValue == item_Klappenbewegung_NurKlappeMitTopfbändern
                                    && aw_PD_TopfbandPosition.CurrentValue == item_TopfbandPosition_oben))
                    {
                        // Hochfalt, the LiftAdvanced fitting, or hinges at the top all put the
                        // dropdown on the upper edge.
                        TopfbandOben = true;
                        TopfbandKeine = false;
                        TopfbandUnten = false;

                        WerteListe.Add(aw_PD_AufschlagOben);
                        WerteListe.Add(aw_NB_AufschlagUnten);
                    }
                    #endregion
                }
                #endregion
                #endregion

                #region Griff
                #region ÜS
                WerteListe.Add(aw_ÜS_Griff);
                #endregion

                #region Griff-Typ, Griff-Position und Griff-Abstand
                WerteListe.Add(aw_PD_GriffTyp_PWS);

                // These comparisons use exact strings. A handle type of exactly "kein Griff" skips
                // every handle entry except the type itself.
                if (aw_PD_GriffTyp_PWS.CurrentValue != "kein Griff")
                {
                    WerteListe.Add(aw_PD_GriffPosition);
                    if (aw_PD_GriffPosition.CurrentValue != "Mitte")
                    {
                        WerteListe.Add(aw_NB_GriffAbstandInX);
                        WerteListe.Add(aw_PD_GriffAusrichtung);
                        // Any position other than "Mitte" and "Oben" is treated as measured from
                        // below. Title and ConfigPath are switched together so the value is stored
                        // under the matching path.
                        if (aw_PD_GriffPosition.CurrentValue == "Oben")
                        {
                            aw_NB_GriffAbstandInX.Title = "Abstand von oben";
                            aw_NB_GriffAbstandInX.ConfigPath = "ArtikelZone\\Klappe\\AbstVonOben";
                        }
                        else
                        {
                            aw_NB_GriffAbstandInX.Title = "Abstand von unten";
                            aw_NB_GriffAbstandInX.ConfigPath = "ArtikelZone\\Klappe\\AbstVonUnten";
                        }
                    }
                    WerteListe.Add(aw_PD_GriffBearbeitungEinfügen);
                    // For any handle type whose text contains "Nur Griffbohrung", handle
                    // processing is forced to Ja on every recalculation, overriding the user's
                    // choice.
                    if (aw_PD_GriffTyp_PWS.CurrentValue.Contains("Nur Griffbohrung"))
                    {
                        aw_PD_GriffBearbeitungEinfügen.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
                    }
                }
                #endregion
                #endregion

                #region Front-Anschlagpuffer
                WerteListe.Add(aw_ÜS_FrontAnschlagPuffer);
                WerteListe.Add(aw_PD_FrontAnschlagPuffer);
                #endregion
                #endregion

                #region Fachausstattung
                #region Korrektur 60mm für Seitenwände
                float HöheAR = FachHöhe;
                float BreiteAR = FachBreite;
                // The equipment inside the compartment gets the full height and width but 60 less
                // depth. For example, FachTiefe 560 gives TiefeAR 500.
                float TiefeAR = FachTiefe - 60;
                #endregion

                #region ÜS
                WerteListe.Add(aw_ÜS_Fachausstattung);
                #endregion

                #region ArtikelZone
                WerteListe.Add(aw_PD_ArtikelZone);

                //Artikelzone selbst gebildet?
                if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                {
                    // A new zone is only built when there is none yet or the selected name has
                    // changed. Otherwise the existing instance and its settings are kept. The
                    // result may still be null, which is checked next.
                    ArtikelZone = CabinetZones.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit, HöheAR, BreiteAR, TiefeAR);
                }

                //Artikelwert updaten, falls Artikelzone vorhanden
                if (ArtikelZone != null)
                {
                    // A reused zone may still hold older dimensions, so the current reduced ones
                    // are assigned before it recalculates.
                    ArtikelZone.Höhe = HöheAR;
                    ArtikelZone.Breite = BreiteAR;
                    ArtikelZone.Tiefe = TiefeAR;

                    ArtikelZone.ArtikelWerteBerechnen(HöheAR, BreiteAR, TiefeAR);
                    // The append must follow the nested recalculation, because that call clears
                    // and refills the nested lists. Its entries land after the Fachausstattung
                    // heading and the zone selector.
                    WerteListe.AddRange(ArtikelZone.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                }
                #endregion

                #endregion
            }
            #endregion
        }
    }
}
