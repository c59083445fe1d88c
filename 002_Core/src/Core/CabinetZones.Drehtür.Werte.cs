/*
 * Rebuilds, for a swing-door article zone, the list of entries to display (WerteListe) and the
 * fixed template list (VorlageWerteListe) from the compartment size and the current selections. It
 * first derives flags for the front type, inset door, fixed panel, object hinge and push-to-open.
 * Later sections read these flags, so the order of the sections matters. Where two selections do
 * not fit together, the code shows a message box and overwrites the selected value. At the end it
 * refreshes or removes the lock parts and sets the stop-bumper option.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Core
{
    static partial class CabinetZones
    {
        /// <summary>
        /// Stellt die Drehtür-Artikelzone dar
        /// </summary>
        private partial class Drehtür : IArtikelZone
        {
            #region IArtikelZone Members

            /// <summary>
            /// Ermittelt die anzeigbaren und geänderten AW Werte der Artikelzone
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                // The dimensions are kept in fields, and Höhe is later the length over which a
                // manual hinge division is parsed.
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                // Both lists are emptied and refilled on every call, so they reflect only the
                // current selections. The order of the Add calls below is the order of the entries
                // in each list.
                WerteListe.Clear();
                VorlageWerteListe.Clear();

                //Vorlage-Parameterliste
                VorlageWerteListe.Add(aw_PD_MaterialTyp);
                // The template list gets the same thirteen entries on every call, whatever the
                // front type or other selections are.
                VorlageWerteListe.Add(aw_PD_Material);
                VorlageWerteListe.Add(aw_PD_Bekantung);
                VorlageWerteListe.Add(aw_PD_GriffTyp_PWS);
                VorlageWerteListe.Add(aw_PD_GriffTyp_ALU);
                VorlageWerteListe.Add(aw_PD_GriffBearbeitungEinfügen);
                VorlageWerteListe.Add(aw_PD_BandBeschlag_PWS);
                VorlageWerteListe.Add(aw_PD_BandBeschlag_ALU);
                VorlageWerteListe.Add(aw_PD_AluRahmen_Profil);
                VorlageWerteListe.Add(aw_PD_AluRahmen_ProfilFarbe);
                VorlageWerteListe.Add(aw_PD_AluRahmen_Füllung);
                VorlageWerteListe.Add(aw_PD_Türanschlag);
                VorlageWerteListe.Add(aw_PD_FrontAnschlagPuffer);

                //Hier die Variantenbedingten Parameter eintragen
                WerteListe.Add(aw_ÜS_Drehtür);
                //Beschriftung
                WerteListe.Add(aw_PD_FrontTyp);

                //Ausrichtung für Topfband
                float Ausrichtung = 19f;

                // Any front type other than panel material counts as an aluminium frame, so
                // exactly one of the two front flags is true. Ausrichtung (19 for panel, 21 for
                // aluminium) is used only for the inset offset further down.
                if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_PlattenWerkstoff)
                {
                    IstFrontIn_PlattenWerkstoff = true;
                    IstFrontIn_AluRahmen = false;
                    Ausrichtung = 19f;
                }
                else
                {
                    IstFrontIn_PlattenWerkstoff = false;
                    IstFrontIn_AluRahmen = true;
                    Ausrichtung = 21f;
                }

                //EinrückMaß ermitteln
                WerteListe.Add(aw_PD_Türanschlag);

                // A door is inset only when the stop equals item_Einliegend. Every other stop
                // value is treated as an overlay door.
                if (aw_PD_Türanschlag.CurrentValue == MaterialDefaults.FrontAnschlag.item_Einliegend)
                {
                    TürIstEinliegend = true;
                }
                else
                {
                    TürIstEinliegend = false;
                }

                // The offset is reset first so that overlay doors end with 0. Example: an inset
                // panel door with the push-to-open 110 hinge gets 19 + 3 = 22, and an inset
                // aluminium door with the same PWS hinge selection gets 21 + 3 = 24. The check
                // reads the PWS hinge for both front types.
                TürEinrückMass = 0;
                if (TürIstEinliegend)
                {
                    TürIstEinliegend = true;
                    if (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110)
                    {
                        TürEinrückMass = Ausrichtung + 3f;
                    }
                    else
                    {
                        TürEinrückMass = Ausrichtung;
                    }
                }

                //Werkstoff bzw. Aluprofile
                if (IstFrontIn_PlattenWerkstoff)
                {
                    // Panel fronts show material type, material, grain direction and edging.
                    // Aluminium fronts show profile, colour and filling instead.
                    WerteListe.Add(aw_PD_MaterialTyp);
                    WerteListe.Add(aw_PD_Material);
                    WerteListe.Add(aw_PD_MaserRichtung);
                    WerteListe.Add(aw_PD_Bekantung);
                }
                if (IstFrontIn_AluRahmen)
                {
                    WerteListe.Add(aw_PD_AluRahmen_Profil);
                    WerteListe.Add(aw_PD_AluRahmen_ProfilFarbe);
                    // The colour entry is already in the list when it is corrected, so the list
                    // holds the entry with its new value of silver-anodised.
                    if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_Steg
                        && aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.EdelstahlOptik)
                    {
                        MessageBox.Show("Das Aluprofil \"P50 Steg\" ist nicht in \"EdelstahlOptik\" verfügbar." +
                                        "\nDer Wert wird auf \"silber-eloxiert\" gesetzt",
                                        "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        aw_PD_AluRahmen_ProfilFarbe.CurrentValue = MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert;
                    }
                    WerteListe.Add(aw_PD_AluRahmen_Füllung);
                }

                //Türanschlag, Blendenbreiten und Doppeltürteilung
                if (IstFrontIn_PlattenWerkstoff)
                {
                    // The options of the stop side depend on the front type. They are set before
                    // the entry is added and before its CurrentValue is read below, so every later
                    // check sees the value as it stands after SetOptions.
                    aw_PD_AnschlagSeite.SetOptions(items_AnschlagSeite_PWS, items_AnschlagSeite_PWS[0], true);
                }
                else
                {
                    aw_PD_AnschlagSeite.SetOptions(items_AnschlagSeite_Alu, items_AnschlagSeite_PWS[0], true);
                }
                WerteListe.Add(aw_PD_AnschlagSeite);

                // Four of the stop-side items carry a fixed panel: left, right, and the two
                // double-door variants.
                TürMitFesterBlende = (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_LinksMitFesterBlende) 
                    || (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_RechtsMitFesterBlende) 
                    || (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürLinksMitFesterBlende) 
                    || (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürRechtsMitFesterBlende);

                if (TürMitFesterBlende)
                {
                    // The panel-width entry reads its setting from the left path only for "left
                    // with fixed panel". The right and both double-door variants use the right
                    // path.
                    WerteListe.Add(aw_NB_BreiteFesteBlende);
                    aw_NB_BreiteFesteBlende.ConfigPath = (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_LinksMitFesterBlende) ?
                        "ArtikelZone\\Drehtür\\BlendenBreiteLinks" : "ArtikelZone\\Drehtür\\BlendenBreiteRechts";

                    // With a fixed panel only three PWS hinge items are allowed. Any other
                    // selection is replaced by the entry's DefaultValue after a notice that names
                    // both values.
                    if (aw_PD_BandBeschlag_PWS.CurrentValue != MaterialDefaults.Topfbänder.item_TB_Intermat110_ohne_Dämpfung
                     && aw_PD_BandBeschlag_PWS.CurrentValue != MaterialDefaults.Topfbänder.item_TB_Sensys110
                     && aw_PD_BandBeschlag_PWS.CurrentValue != MaterialDefaults.Topfbänder.item_TB_PushToOpen110)
                    {
                        MessageBox.Show("Das Topfband \"" + aw_PD_BandBeschlag_PWS.CurrentValue + "\" ist bei Türen mit fester Blende unzulässing," +
                                        "\nDie Auswahl wird auf \"" + aw_PD_BandBeschlag_PWS.DefaultValue + "\" geändert.",
                                        "Topfband", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        aw_PD_BandBeschlag_PWS.CurrentValue = aw_PD_BandBeschlag_PWS.DefaultValue;
                    }

                    // The P20 profile cannot be combined with a fixed panel and is switched to P50
                    // with seal. The check reads the profile whatever the front type is.
                    if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P20)
                    {
                        MessageBox.Show("Der Türanschlag \"mit ferster Blende\" ist mit dem Alu-Profil \"P20\" nicht möglich!",
                                        "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        aw_PD_AluRahmen_Profil.CurrentValue = MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung;
                    }
                }

                // Double doors with a fixed panel cannot be divided at the compartment centre, so
                // the division is switched to equal widths. This happens before the division entry
                // is added.
                if ((aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürLinksMitFesterBlende) || (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürRechtsMitFesterBlende))
                {
                    if (aw_PD_DoppelTürTeilung.CurrentValue == item_DoppelTürTeilung_Fachmitte)
                    {
                        aw_PD_DoppelTürTeilung.CurrentValue = item_DoppelTürTeilung_GleichBreit;
                    }
                }

                // The division entry appears for all three double-door variants. The left-door
                // width is shown only when the division is set to Festlegen.
                if ((aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_Doppeltür) ||
                    (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürLinksMitFesterBlende) || (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürRechtsMitFesterBlende))
                {
                    WerteListe.Add(aw_PD_DoppelTürTeilung);
                    if (aw_PD_DoppelTürTeilung.CurrentValue == item_DoppelTürTeilung_Festlegen)
                    {
                        WerteListe.Add(aw_NB_DoppelTürBreiteLinks);
                    }
                }

                //Band-Beschlag
                //Überschrift
                if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_PlattenWerkstoff && aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Objektband_SelektaPro2000)
                {
                    // The object-hinge flag needs both a panel front and the object-hinge item. It
                    // controls which options the pull-down entries for the overlay measures offer.
                    istObjektband = true;
                }
                else
                {
                    istObjektband = false;
                }

                WerteListe.Add(aw_ÜS_Topfband);
                //Band-Art und Beschlag
                if (IstFrontIn_PlattenWerkstoff)
                {
                    // Only the hinge entry that matches the front type is shown. Both stay in the
                    // template list.
                    WerteListe.Add(aw_PD_BandBeschlag_PWS);
                }
                else if (IstFrontIn_AluRahmen)
                {
                    WerteListe.Add(aw_PD_BandBeschlag_ALU);
                }

                //Test ob AluRahmen mit PushToOpenBeslag möglich ist
                if (aw_PD_BandBeschlag_ALU.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110
                    || aw_PD_BandBeschlag_ALU.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165)
                {
                    // This check reads the aluminium hinge and profile even when the front is
                    // panel material. With P20, push-to-open 110 or 165 is replaced by a fixed
                    // hinge item.
                    if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P20)
                    {
                        MessageBox.Show("Topfband Push to Open ist bei Aluprofil P20 nicht möglich!",
                                        "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        aw_PD_BandBeschlag_ALU.CurrentValue = MaterialDefaults.Topfbänder.item_TB_Sensys110;
                    }
                }

                //Test ob PushToOpen ist
                if ((IstFrontIn_PlattenWerkstoff && (aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110
                                                    || aw_PD_BandBeschlag_PWS.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165
                                                    )
                   ) || (IstFrontIn_AluRahmen && aw_PD_BandBeschlag_ALU.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110))
                {
                    // For panel fronts both push-to-open hinges (110 and 165) count. For aluminium
                    // fronts only the 110 item counts.
                    PushToOpen = true;
                }
                else
                {
                    PushToOpen = false;
                }


                //Bandpositionen
                WerteListe.Add(aw_PD_BandPosition);
                // With manual hinge positions, the division text Text2 is parsed over the door
                // height Höhe, starting at 0. The formatter is created only once. Later calls
                // parse into the same object again.
                if (aw_PD_BandPosition.CurrentValue == item_BandPosition_Manuell)
                {
                    if (aw_LB_BandLineareTeilung.Formatter == null)
                    {
                        aw_LB_BandLineareTeilung.Formatter = new LinearDivision(aw_LB_BandLineareTeilung.Text2, Höhe, 0f);
                    }
                    else
                    {
                        aw_LB_BandLineareTeilung.Formatter.TryParseDivision(aw_LB_BandLineareTeilung.Text2, Höhe, 0f);
                    }
                    WerteListe.Add(aw_LB_BandLineareTeilung);
                }

                //AufschlagsMaße
                if (PushToOpen)
                {
                    //PushToOpen          Überschrift
                    //                    Öffnungssystem
                    //                    Öffnungssystem positionieren
                    //                    AbstVonUKTür
                    WerteListe.Add(aw_ÜS_P2oÖs);
                    // The push-to-open section shows the type and the position. The distance from
                    // the lower door edge is shown only for the at-side position.
                    WerteListe.Add(aw_PD_P2oÖs_Typ);
                    WerteListe.Add(aw_PD_P2oÖs_Position);

                    // The opener counts as pre-drilled for every position except lose.
                    PushToOpenIstVorgebohrt = (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_lose) ? false : true;

                    // With any double-door variant the at-side position is set to lose after a
                    // notice, and no distance entry is added. PushToOpenIstVorgebohrt was derived
                    // before this reset and stays true for the rest of this call.
                    if (aw_PD_P2oÖs_Position.CurrentValue == item_P2oÖs_Position_AnSeite)
                    {
                        if ((aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_Doppeltür) ||
                            (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürLinksMitFesterBlende) || (aw_PD_AnschlagSeite.CurrentValue == item_AnschlagSeite_DoppeltürRechtsMitFesterBlende))
                        {
                            MessageBox.Show("Bei Doppeltüren ist die Position des Push to open Öffnungssystems \"" + item_P2oÖs_Position_AnSeite +
                                            "\" nicht möglich.\nDer Wert wird auf \"" + item_P2oÖs_Position_lose + "\" gesetzt.",
                                            "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            aw_PD_P2oÖs_Position.CurrentValue = item_P2oÖs_Position_lose;
                        }
                        else
                        {
                            WerteListe.Add(aw_NB_P2oÖs_AbstVonUkTür);
                        }
                    }
                }

                //Überschrift
                WerteListe.Add(aw_ÜS_Aufschlag);
                //AufschlagsBerechnung
                WerteListe.Add(aw_PD_AufschlagsBerechnung);
                //Aufschlag-Maße
                if (aw_PD_AufschlagsBerechnung.CurrentValue != item_AufschlagsBerechnung_Automatisch)
                {
                    //AufschlagsMaße links- und rechtsseitig
                    if (istObjektband)
                    {
                        // For object hinges the options are limited to the object-hinge list. If
                        // the current value is not among them, "16" is written into the value and
                        // the input box, and then validated. The right side follows the same
                        // steps.
                        aw_PD_AufschlagLinks.SetOptions(items_AufschlagsMaßeBandseite_OB_PWS, items_AufschlagsMaßeBandseite_TB_PWS[1], false);

                        if (!aw_PD_AufschlagLinks.Options.Contains(aw_PD_AufschlagLinks.CurrentValue))
                        {
                            aw_PD_AufschlagLinks.CurrentValue = "16";
                            aw_PD_AufschlagLinks.ValueBox.Text = "16";
                            aw_PD_AufschlagLinks.Validate();
                        }
                        aw_PD_AufschlagRechts.SetOptions(items_AufschlagsMaßeBandseite_OB_PWS, items_AufschlagsMaßeBandseite_TB_PWS[1], false);

                        if (!aw_PD_AufschlagRechts.Options.Contains(aw_PD_AufschlagRechts.CurrentValue))
                        {
                            aw_PD_AufschlagRechts.CurrentValue = "16";
                            aw_PD_AufschlagRechts.ValueBox.Text = "16";
                            aw_PD_AufschlagRechts.Validate();
                        }
                    }
                    else if (IstFrontIn_PlattenWerkstoff)
                    {
                        // Other hinges use the PWS or aluminium option list with "16" as the
                        // default. No check is made here that the current value is among the
                        // options.
                        aw_PD_AufschlagLinks.SetOptions(items_AufschlagsMaßeBandseite_TB_PWS, "16", false);
                        aw_PD_AufschlagRechts.SetOptions(items_AufschlagsMaßeBandseite_TB_PWS, "16", false);

                    }
                    else
                    {
                        aw_PD_AufschlagLinks.SetOptions(items_AufschlagsMaßeBandseite_TB_Alu, "16", false);
                        aw_PD_AufschlagRechts.SetOptions(items_AufschlagsMaßeBandseite_TB_Alu, "16", false);
                    }

                    // The stop side gets a pull-down entry and the opposite side a number entry.
                    // Example: "links" shows the left side as a pull-down and the right side as a
                    // number. Every double-door variant shows both sides as pull-downs. These
                    // comparisons use literal strings, and a value matching none of them adds
                    // neither side.
                    if (aw_PD_AnschlagSeite.CurrentValue == "links")
                    {
                        WerteListe.Add(aw_PD_AufschlagLinks);
                        WerteListe.Add(aw_NB_AufschlagRechts);
                    }
                    else if (aw_PD_AnschlagSeite.CurrentValue == "rechts")
                    {
                        WerteListe.Add(aw_NB_AufschlagLinks);
                        WerteListe.Add(aw_PD_AufschlagRechts);
                    }
                    else if (aw_PD_AnschlagSeite.CurrentValue == "Doppeltür")
                    {
                        WerteListe.Add(aw_PD_AufschlagLinks);
                        WerteListe.Add(aw_PD_AufschlagRechts);
                    }
                    else if (aw_PD_AnschlagSeite.CurrentValue == "links mit fester Blende")
                    {
                        WerteListe.Add(aw_PD_AufschlagLinks);
                        WerteListe.Add(aw_NB_AufschlagRechts);
                    }
                    else if (aw_PD_AnschlagSeite.CurrentValue == "rechts mit fester Blende")
                    {
                        WerteListe.Add(aw_NB_AufschlagLinks);
                        WerteListe.Add(aw_PD_AufschlagRechts);
                    }
                    else if (aw_PD_AnschlagSeite.CurrentValue == "Doppeltür links mit fester Blende")
                    {
                        WerteListe.Add(aw_PD_AufschlagLinks);
                        WerteListe.Add(aw_PD_AufschlagRechts);
                    }
                    else if (aw_PD_AnschlagSeite.CurrentValue == "Doppeltür rechts mit fester Blende")
                    {
                        WerteListe.Add(aw_PD_AufschlagLinks);
                        WerteListe.Add(aw_PD_AufschlagRechts);
                    }
                    // Top and bottom overlay measures are always plain number entries in manual
                    // mode.
                    WerteListe.Add(aw_NB_AufschlagOben);
                    WerteListe.Add(aw_NB_AufschlagUnten);
                    
                    // Fuge
                    if (aw_PD_AnschlagSeite.CurrentValue != item_AnschlagSeite_Links && aw_PD_AnschlagSeite.CurrentValue != item_AnschlagSeite_Rechts)
                    {
                        // The joint is shown for every stop except plain left and right, that is,
                        // for doors with a fixed panel or a second leaf.
                        WerteListe.Add(aw_PD_Fuge);
                    }

                    // Aluminium fronts are forced to a 3 mm joint, with value, box text and
                    // validation. This also happens when the joint entry is not shown.
                    if (!IstFrontIn_PlattenWerkstoff && aw_PD_Fuge.CurrentValue != item_Fuge_3mm)
                    {
                        MessageBox.Show("Bei Alurahmenfronten ist nur eine 3 mm Fuge möglich!\nDer Wert wird auf 3 mm gesetzt.",
                                            "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        aw_PD_Fuge.CurrentValue = item_Fuge_3mm;
                        aw_PD_Fuge.ValueBox.Text = item_Fuge_3mm;
                        aw_PD_Fuge.Validate();
                    }

                }

                // The handle section appears only without push-to-open. With push-to-open, both
                // handle types are set to "kein Griff" further down.
                if (!PushToOpen)
                {
                    //Griffbearbeitung
                    WerteListe.Add(aw_ÜS_Griff);
                    if (IstFrontIn_PlattenWerkstoff)
                    {
                        WerteListe.Add(aw_PD_GriffTyp_PWS);
                    }
                    else
                    {
                        WerteListe.Add(aw_PD_GriffTyp_ALU);
                    }

                    if ((IstFrontIn_PlattenWerkstoff && aw_PD_GriffTyp_PWS.CurrentValue != "kein Griff") || (IstFrontIn_AluRahmen && aw_PD_GriffTyp_ALU.CurrentValue != "kein Griff"))
                    {
                        WerteListe.Add(aw_PD_GriffPosition);

                        // A distance along X is needed only when the position is not "Mitte". Its
                        // setting path is the distance from the top for the first position item,
                        // and the distance from the bottom for any other.
                        if (aw_PD_GriffPosition.CurrentValue != "Mitte")
                        {
                            WerteListe.Add(aw_NB_GriffAbstandInX);
                            aw_NB_GriffAbstandInX.ConfigPath = (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[0]) ?
                                "ArtikelZone\\Drehtür\\AbstVonOben" : "ArtikelZone\\Drehtür\\AbstVonUnten";
                        }

                        WerteListe.Add(aw_NB_GriffAbstandInY);

                        // Panel fronts may choose the handle alignment. Aluminium fronts are set
                        // to vertical without the entry being shown.
                        if (IstFrontIn_PlattenWerkstoff)
                        {
                            WerteListe.Add(aw_PD_GriffAusrichtung);
                        }
                        else if (IstFrontIn_AluRahmen && aw_PD_GriffAusrichtung.CurrentValue != item_GriffAusrichtung_Vertikal)
                        {
                            aw_PD_GriffAusrichtung.CurrentValue = item_GriffAusrichtung_Vertikal;
                        }

                        WerteListe.Add(aw_PD_GriffBearbeitungEinfügen);

                        // Handle machining is forced to Ja for every aluminium front. For panel
                        // fronts it is forced when either handle type, PWS or aluminium, contains
                        // "Nur Griffbohrung".
                        if (IstFrontIn_AluRahmen
                            || aw_PD_GriffTyp_PWS.CurrentValue.Contains("Nur Griffbohrung")
                            || aw_PD_GriffTyp_ALU.CurrentValue.Contains("Nur Griffbohrung"))
                        {
                            aw_PD_GriffBearbeitungEinfügen.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
                        }
                    }
                }
                else
                {
                    aw_PD_GriffTyp_PWS.CurrentValue = "kein Griff";
                    aw_PD_GriffTyp_ALU.CurrentValue = "kein Griff";
                }

                //BerechneteAW              Schloß
                if (IstFrontIn_PlattenWerkstoff && !PushToOpen)
                {
                    // Lock parts are refreshed only for panel fronts without push-to-open. In
                    // every other case the lock is removed with the argument true.
                    Schloss.RefreshParts();
                }
                else
                {
                    Schloss.RemoveLock(true);
                }

                //AnschlagpufferEingebohrt
                //entsprechende Überschrift und Beschriftung
                if (PushToOpen)
                {
                    // Push-to-open forces the stop bumper to ohne. Panel fronts without
                    // push-to-open show the bumper heading and entry. Aluminium fronts without
                    // push-to-open neither show nor change it.
                    aw_PD_FrontAnschlagPuffer.CurrentValue = MaterialDefaults.AnschlagPufferEingebohrt.item_ohne;
                }
                else
                {
                    if (IstFrontIn_PlattenWerkstoff)
                    {
                        WerteListe.Add(aw_ÜS_FrontAnschlagPuffer);
                        WerteListe.Add(aw_PD_FrontAnschlagPuffer);
                    }
                }



            }

            #endregion
        }
    }
}
