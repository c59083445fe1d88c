/*
 * Builds and maintains the list of settings for a zone that consists only of a flap front. The
 * constructor creates every pulldown, numeric and heading entry once, with defaults taken from
 * MaterialDefaults and HandleCatalog. It ties the material type to the material and edge lists
 * through the BoardPulldownControls helpers, runs ArtikelWerteBerechnen, then hands the zone to
 * ArticleTemplate.ApplySelections. ArtikelWerteBerechnen rebuilds WerteListe from the controls'
 * current values. In doing so it enforces combination rules, sometimes through modal message boxes
 * that change selections. It also sets MinRücksprungEinlegeböden from the chosen flap fitting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    internal static partial class CabinetZones
    {
        #region private class Klappe aka Nur Klappen
        private partial class Klappe : IArtikelZone
        {
            #region enums
            /// <summary>
            /// Members carry no explicit values, so undefiniert is 0 and a default-initialised
            /// Klappenbeschlag reads as undefiniert.
            /// </summary>
            private enum Klappenbeschlag
            {
                undefiniert,

                LiftAdvanced_HF,
                LiftAdvanced_HK,
                LiftAdvanced_HL,
                LiftAdvanced_HS,
                Lift_75,
                Lift_90,
                NurKlappeOhneBeschlag,
                NurKlappeMitTopfbaendern
            }
            #endregion
        }
        #endregion

        #region private class Klappe_Nur aka Nur Klappe
        private partial class Klappe_Nur : IArtikelZone // Klappen
        {
            #region felder

            // generelle felder
            private string Gruppe;


            // generelle felder
            private bool IstFrontIn_PlattenWerkstoff = true;
            /// <summary>
            /// Starts false while IstFrontIn_PlattenWerkstoff starts true; ArtikelWerteBerechnen
            /// always sets the two flags to opposite values before reading them.
            /// </summary>
            private bool IstFrontIn_AluRahmen;

            /// <summary>
            /// Set to ZoneKind.Standard in the constructor.
            /// </summary>
            public ZoneKind ZonenTyp { get; set; }
            public string Name { get; set; }

            /// <summary>
            /// Höhe, Breite and Tiefe are overwritten with the compartment sizes on every
            /// ArtikelWerteBerechnen call.
            /// </summary>
            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }
            public float yFachStart { get; set; }

            /// <summary>
            /// Holds only the entries that apply to the current selections; it is cleared and
            /// refilled on each ArtikelWerteBerechnen call, so its order is the order of the Add
            /// calls there.
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// Refilled on every ArtikelWerteBerechnen call with the same eleven controls, whatever
            /// the current selections are, unlike WerteListe.
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }

            // Klappenrücksprung in Abhängigkeit vom Beschlag
            public int MinRücksprungEinlegeböden;
            #endregion

            #region artikelwerte
            // Auswahllisten vom Typ PlattenDatenSatz
            private ReportLayout PlaSetKlappe;

            // Auswahllisten vom Typ PlattenDatenSatz im Selbstständigen Zustand
            private DisplayItem Klappe_Mat19er;

            // Artikelwerte
            private PulldownControl aw_PD_FrontTyp;

            private PulldownControl aw_PD_AluRahmen_Profil;
            private PulldownControl aw_PD_AluRahmen_ProfilFarbe;
            private PulldownControl aw_PD_AluRahmen_Füllung;

            private SettingItem aw_ÜS_FrontAnschlagPuffer;
            private PulldownControl aw_PD_FrontAnschlagPuffer;

            // Auswahllisten vom Typ Beschlag
            private Panel3 BtKlappe;

            private SettingItem aw_ÜS_Klappe;
            private PulldownControl aw_PD_KlappenTyp;

            private PulldownControl aw_PD_KlappenMaterialTyp;
            private PulldownControl aw_PD_KlappenMaterial;
            private PulldownControl aw_PD_KlappenBekantung;

            private string[] items_MaserRichtung;
            private PulldownControl aw_PD_MaserRichtung;

            private SettingItem aw_ÜS_Aufschlag;
            private string[] items_AufschlagsBerechnung;
            private PulldownControl aw_PD_AufschlagsBerechnung;

            private string[] items_AufschlagsMaßeBandseite;
            private NumericInput aw_NB_AufschlagLinks;
            private NumericInput aw_NB_AufschlagRechts;
            private PulldownControl aw_PD_AufschlagOben;
            private NumericInput aw_NB_AufschlagUnten;

            private SettingItem aw_ÜS_Griff;
            private PulldownControl aw_PD_GriffTyp_PWS;
            private PulldownControl aw_PD_GriffTyp_ALU;
            private string[] items_GriffPosition;
            private PulldownControl aw_PD_GriffPosition;
            private NumericInput aw_NB_GriffAbstandInX;
            private string[] items_GriffAusrichtung;
            private PulldownControl aw_PD_GriffAusrichtung;
            private PulldownControl aw_PD_GriffBearbeitungEinfügen;
            #endregion

            #region constructor
            /// <summary>
            /// Every control has to exist before the ArtikelWerteBerechnen call at the end, because
            /// that method reads their CurrentValue and adds them to the lists.
            /// </summary>
            public Klappe_Nur(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                // Default-Werte
                ZonenTyp = ZoneKind.Standard;
                Name = "Nur Klappe";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                // Artikelwerte
                this.Gruppe = Gruppe;

                // This heading entry is the first one placed in WerteListe.
                aw_ÜS_Klappe = new SettingItem("Klappe", Gruppe, true);

                // The default is item_PlattenWerkstoff, so the first calculation takes the
                // plate-material branch and skips the aluminium-frame prompts.
                aw_PD_FrontTyp = new PulldownControl(Gruppe + "FrontTyp", "FrontTyp", "", "",
                    MaterialDefaults.FrontAusführung.itemList, MaterialDefaults.FrontAusführung.item_PlattenWerkstoff, Gruppe, true);

                // Offers exactly two profiles. ArtikelWerteBerechnen checks the P50 Steg one
                // against the stainless-look colour.
                string[] items_Profil = new string[] {MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung,
MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_Steg};
                aw_PD_AluRahmen_Profil = new PulldownControl(Gruppe + "AluRahmen_Profil", "Profil",
                    "", "ArtikelZone\\AluRahmen", items_Profil, MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung, Gruppe, true, ItemCode.ItemCode38);
                aw_PD_AluRahmen_ProfilFarbe = new PulldownControl(Gruppe + "AluRahmen_ProfilFarbe", "Profilfarbe",
                    "", "ALURAHMEN", MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.itemList,
                    MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert, Gruppe, true, ItemCode.ItemCode39);
                // Unlike its neighbours, the default filling is passed as a literal string, not as
                // a MaterialDefaults member.
                aw_PD_AluRahmen_Füllung = new PulldownControl(
                    Gruppe + "AluRahmen_Fuellung", "Füllung", "", "ALURAHMEN", MaterialDefaults.AluRahmen_Füllungen_Möbelfronten.itemList, "Klarglas ESG", Gruppe, true, ItemCode.ItemCode40);

                // The default is Lift Advanced HK. This matches both the aluminium-frame rule and
                // the starting value of 60 for MinRücksprungEinlegeböden.
                aw_PD_KlappenTyp = new PulldownControl(Gruppe + "KlappenTyp", "Klappentyp", "", "ArtikelZone\\Klappe",
                    MaterialDefaults.KlappenTyp.itemList, MaterialDefaults.KlappenTyp.item_LiftAdvancedHK, Gruppe, true, ItemCode.ItemCode49);

                // Klappenrücksprung in Abhängigkeit vom Beschlag
                MinRücksprungEinlegeböden = 60;

                // Klappenzuschnitt
                aw_PD_KlappenMaterialTyp = new PulldownControl(Gruppe + "KlappenMaterialTyp", "MaterialTyp", "", "",
                    MaterialDefaults.MatTyp_Front19er.itemList, MaterialDefaults.MatTyp_Front19er.StdItem, Gruppe, true, ItemCode.ItemCode29);

                // Created with a null item list and a null default. Its entries come through the
                // Platten_Front_19er helper on the next line, which receives both this control and
                // the material-type control. The helper object itself is not kept in a field.
                aw_PD_KlappenMaterial = new PulldownControl(Gruppe + "KlappenMaterial", "Material", "ArtikelZone\\Klappe\\Material", "", (string[])null, (string)null, Gruppe, true, ItemCode.ItemCode30);

                new BoardPulldownControls.Platten_Front_19er(aw_PD_KlappenMaterialTyp, aw_PD_KlappenMaterial);

                // The default is index 0, "Horizontal".
                items_MaserRichtung = new string[] { "Horizontal", "Vertikal" };
                aw_PD_MaserRichtung = new PulldownControl(Gruppe + "KlappenMaserRichtung", "Maserrichtung (kein Furnierbild)", "", "Artikelzone\\Klappe\\Maserung",
                    items_MaserRichtung, items_MaserRichtung[0], Gruppe, true);

                aw_PD_KlappenBekantung = new PulldownControl(
                    Gruppe + "KlappenBekantung", "Bekantung", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, Gruppe, true, ItemCode.ItemCode31);

                // The same pattern applies to edging: the helper links the edge pulldown to the
                // material type with Dekorgleich as its standard value, and the instance is not
                // stored.
                new BoardPulldownControls.Kanten_Front_19er(aw_PD_KlappenMaterialTyp, aw_PD_KlappenBekantung, BoardPulldownControls.StdWert_Kante.Dekorgleich);

                // Klappenaufschlag
                aw_ÜS_Aufschlag = new SettingItem("Klappenaufschlag", Gruppe, true);
                // The comparison in ArtikelWerteBerechnen tests against index 0. Whatever text
                // sits first in this array is the automatic mode that hides the four manual
                // overlap fields.
                items_AufschlagsBerechnung = new string[] { "automatisch 8/16/3mm", "manuell" };
                aw_PD_AufschlagsBerechnung = new PulldownControl(
                     Gruppe + "KlappenAufschlagsBerechnung", "Klappenaufschlagsberechnung", "ArtikelZone\\Klappe\\Aufschlag", "", items_AufschlagsBerechnung, items_AufschlagsBerechnung[0], Gruppe, true);

                // The top overlap is a fixed pick list of strings, including the comma-decimal
                // "17,5", not a free number like the other three sides.
                items_AufschlagsMaßeBandseite = new string[] { "8", "16", "17,5", "-3" };
                // The left, right and bottom overlaps all get 8 as their first numeric argument.
                // Bottom differs only in passing -99 instead of 0 as the second.
                aw_NB_AufschlagLinks = new NumericInput(Gruppe + "TürAufschlagLinks", "Aufschlag links",
                    "ArtikelZone\\Klappe\\AufschlagLinks", 8, 0, 200, Gruppe, true);
                aw_NB_AufschlagRechts = new NumericInput(Gruppe + "TürAufschlagRechts", "Aufschlag rechts",
                    "ArtikelZone\\Klappe\\AufschlagRechts", 8, 0, 200, Gruppe, true);
                aw_PD_AufschlagOben = new PulldownControl(
                     Gruppe + "TuerAuschlagLinksBandseite", "Aufschlag oben", "ArtikelZone\\Klappe\\AufschlagOben", "", items_AufschlagsMaßeBandseite, items_AufschlagsMaßeBandseite[0], Gruppe, true);
                aw_NB_AufschlagUnten = new NumericInput(Gruppe + "TürAufschlagUnten", "Aufschlag unten",
                    "ArtikelZone\\Klappe\\AufschlagUnten", 8, -99, 200, Gruppe, true);

                // Griffe
                aw_ÜS_Griff = new SettingItem("Griff", Gruppe, true);
                // Plate fronts offer the full handle list and aluminium fronts the reduced list.
                // Each starts at the first entry of its list.
                aw_PD_GriffTyp_PWS = new PulldownControl(
                     Gruppe + "GriffAuswahl", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], Gruppe, true, ItemCode.ItemCode33);
                aw_PD_GriffTyp_ALU = new PulldownControl(
                     Gruppe + "GriffAuswahl_ALU", "Griff", "", "GRIFFE", HandleCatalog.ReducedHandleNames, HandleCatalog.ReducedHandleNames[0], Gruppe, true, ItemCode.ItemCode34);

                // The default is index 2, "Unten", so a new zone with a handle shows the distance
                // field labelled for the bottom edge.
                items_GriffPosition = new string[] { "Oben", "Mitte", "Unten" };
                aw_PD_GriffPosition = new PulldownControl(
                     Gruppe + "GriffPosition", "Griffposition", "", "ArtikelZone\\Klappe", items_GriffPosition, items_GriffPosition[2], Gruppe, true);
                // The title "Abstand in Y" and this config path hold only until
                // ArtikelWerteBerechnen sees a position other than Mitte; it then overwrites both.
                aw_NB_GriffAbstandInX = new NumericInput(Gruppe + "GriffAbstandX", "Abstand in Y",
                    "ArtikelZone\\Klappe\\AbstVonUnten", 40, 10, 9999, Gruppe, true);
                // Only one alignment option is offered.
                items_GriffAusrichtung = new string[] { "Horizontal" };
                aw_PD_GriffAusrichtung = new PulldownControl(
                     Gruppe + "GriffAusrichtung", "Ausrichtung", "", "ArtikelZone\\Klappe", items_GriffAusrichtung, items_GriffAusrichtung[0], Gruppe, true);
                // Starts at item_Nein. ArtikelWerteBerechnen forces it to item_Ja for aluminium
                // fronts and for "Nur Griffbohrung" handles.
                aw_PD_GriffBearbeitungEinfügen = new PulldownControl(
                     Gruppe + "GriffBearbeitungEinfügen", "Bearbeitung einfügen", "", "ArtikelZone\\Klappe", MaterialDefaults.Griffbearbeitung_Einfügen.itemList, MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, Gruppe, true, ItemCode.ItemCode35);

                // Anschlagpuffer
                aw_ÜS_FrontAnschlagPuffer = new SettingItem("Anschlagpuffer", Gruppe, true);
                // Starts at item_ohne, which is also the value forced for aluminium-frame fronts.
                aw_PD_FrontAnschlagPuffer = new PulldownControl(
                     Gruppe + "FrontAnschlagPuffer", "Anschlagpuffer eingebohrt", "", "", MaterialDefaults.AnschlagPufferEingebohrt.itemList, MaterialDefaults.AnschlagPufferEingebohrt.item_ohne, Gruppe, true, ItemCode.ItemCode32);

                // This first pass uses the constructor sizes and the defaults above.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);

                #region Agrar
                // Applied only after both lists exist, so it sees a fully built zone.
                ArticleTemplate.ApplySelections(this);
                #endregion
            }
            #endregion

            #region ArtikelWerteBerechnen
            /// <summary>
            /// Besides rebuilding the lists, this method can change control values and show modal
            /// dialogs. With an aluminium front and a fitting other than HK, every call prompts the
            /// user before it returns.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                // Clearing both lists first keeps repeated calls from adding duplicates.
                WerteListe.Clear();

                // VorlageWerteListe
                VorlageWerteListe.Clear();
                VorlageWerteListe.Add(aw_PD_KlappenMaterialTyp);
                VorlageWerteListe.Add(aw_PD_KlappenMaterial);
                VorlageWerteListe.Add(aw_PD_KlappenBekantung);
                VorlageWerteListe.Add(aw_PD_GriffTyp_PWS);
                VorlageWerteListe.Add(aw_PD_GriffTyp_ALU);
                VorlageWerteListe.Add(aw_PD_GriffBearbeitungEinfügen);
                VorlageWerteListe.Add(aw_PD_AluRahmen_Profil);
                VorlageWerteListe.Add(aw_PD_AluRahmen_ProfilFarbe);
                VorlageWerteListe.Add(aw_PD_AluRahmen_Füllung);
                VorlageWerteListe.Add(aw_PD_KlappenTyp);
                VorlageWerteListe.Add(aw_PD_FrontAnschlagPuffer);

                // ArtikelWerteListe
                WerteListe.Add(aw_ÜS_Klappe);
                WerteListe.Add(aw_PD_FrontTyp);

                // Sonderregel AluRahmen und LiftAdvancedHK: Es gibt einen Beschlag HK für AluRahmen.

                if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_PlattenWerkstoff)
                {
                    // Any FrontTyp value other than item_PlattenWerkstoff falls to the else branch
                    // and counts as an aluminium frame.
                    IstFrontIn_PlattenWerkstoff = true;
                    IstFrontIn_AluRahmen = false;
                }
                else
                {
                    IstFrontIn_PlattenWerkstoff = false;
                    IstFrontIn_AluRahmen = true;
                }

                WerteListe.Add(aw_PD_KlappenTyp);
                // Example: FrontTyp is the aluminium frame and KlappenTyp is Lift 90. Answering
                // Yes sets KlappenTyp to HK, and the entry already added to WerteListe shows that
                // value because it is the same object. Answering No resets FrontTyp to plate
                // material and flips both flags, so the plate branch below runs.
                if (IstFrontIn_AluRahmen && aw_PD_KlappenTyp.CurrentValue != MaterialDefaults.KlappenTyp.item_LiftAdvancedHK)
                {
                    if (DialogResult.Yes ==
                        MessageBox.Show(
                            "Klappe als Alurahmen ist nur mit Klappenbeschlag Lift Advanced HK möglich!\nSoll der Klappenbeschlag angepasst werden?",
                            "Elvaza3D", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                    {
                        aw_PD_KlappenTyp.CurrentValue = MaterialDefaults.KlappenTyp.item_LiftAdvancedHK;
                    }
                    else
                    {
                        // Reverting the front type, not the fitting, keeps the user's fitting
                        // choice and drops the aluminium choice.
                        aw_PD_FrontTyp.CurrentValue = MaterialDefaults.FrontAusführung.item_PlattenWerkstoff;
                        IstFrontIn_PlattenWerkstoff = true;
                        IstFrontIn_AluRahmen = false;
                    }
                }

                if (IstFrontIn_PlattenWerkstoff)
                {
                    WerteListe.Add(aw_PD_KlappenMaterialTyp);
                    WerteListe.Add(aw_PD_KlappenMaterial);
                    WerteListe.Add(aw_PD_KlappenBekantung);
                    WerteListe.Add(aw_PD_MaserRichtung);
                }
                if (IstFrontIn_AluRahmen)
                {
                    WerteListe.Add(aw_PD_AluRahmen_Profil);
                    WerteListe.Add(aw_PD_AluRahmen_ProfilFarbe);
                    // This case is fixed without asking: after an OK-only notice, the colour is
                    // set to silver-anodised and the profile is left as it is.
                    if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_Steg
                        && aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.EdelstahlOptik)
                    {
                        MessageBox.Show("Das Aluprofil \"P50 Steg\" ist nicht in \"EdelstahlOptik\" verfügbar.\nDer Wert wird auf \"silber-eloxiert\" gesetzt", "Elvaza3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        aw_PD_AluRahmen_ProfilFarbe.CurrentValue =
                            MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert;
                    }
                    WerteListe.Add(aw_PD_AluRahmen_Füllung);
                }

                WerteListe.Add(aw_ÜS_Aufschlag);
                WerteListe.Add(aw_PD_AufschlagsBerechnung);
                // Any choice other than the first list entry counts as manual and adds the left,
                // right, top and bottom overlap fields.
                if (aw_PD_AufschlagsBerechnung.CurrentValue != items_AufschlagsBerechnung[0])
                {
                    WerteListe.Add(aw_NB_AufschlagLinks);
                    WerteListe.Add(aw_NB_AufschlagRechts);
                    WerteListe.Add(aw_PD_AufschlagOben);
                    WerteListe.Add(aw_NB_AufschlagUnten);
                }

                WerteListe.Add(aw_ÜS_Griff);
                // Only the handle pulldown that matches the front type is shown. Both stay in
                // VorlageWerteListe.
                if (IstFrontIn_PlattenWerkstoff)
                    WerteListe.Add(aw_PD_GriffTyp_PWS);
                else
                    WerteListe.Add(aw_PD_GriffTyp_ALU);
                // The active handle pulldown decides here. With "kein Griff", no position,
                // distance, alignment or processing entries are added.
                if ((IstFrontIn_PlattenWerkstoff == true ? aw_PD_GriffTyp_PWS.CurrentValue : aw_PD_GriffTyp_ALU.CurrentValue) != "kein Griff")
                {
                    WerteListe.Add(aw_PD_GriffPosition);
                    // Mitte needs no distance. Oben and Unten reuse the same NumericInput and only
                    // swap its title and config path; for example, Oben gives "Abstand von oben"
                    // with AbstVonOben.
                    if (aw_PD_GriffPosition.CurrentValue !=
                        "Mitte")
                    {
                        WerteListe.Add(aw_NB_GriffAbstandInX);
                        WerteListe.Add(aw_PD_GriffAusrichtung);
                        if (aw_PD_GriffPosition.CurrentValue == "Oben")
                        {
                            aw_NB_GriffAbstandInX.Title = "Abstand von oben";
                            aw_NB_GriffAbstandInX.ConfigPath = @"ArtikelZone\Klappe\AbstVonOben";
                        }
                        else
                        {
                            aw_NB_GriffAbstandInX.Title = "Abstand von unten";
                            aw_NB_GriffAbstandInX.ConfigPath = @"ArtikelZone\Klappe\AbstVonUnten";
                        }

                    }
                    WerteListe.Add(aw_PD_GriffBearbeitungEinfügen);
                    // This test reads both handle pulldowns, including the one that is hidden, so
                    // a "Nur Griffbohrung" value on either one forces item_Ja. Nothing here sets
                    // the value back to item_Nein.
                    if (IstFrontIn_AluRahmen || aw_PD_GriffTyp_PWS.CurrentValue.Contains("Nur Griffbohrung") || aw_PD_GriffTyp_ALU.CurrentValue.Contains("Nur Griffbohrung"))
                    {
                        aw_PD_GriffBearbeitungEinfügen.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
                    }
                }

                // HK gives 60, and Lift or "without fitting" gives 5. Any other fitting keeps the
                // value from the previous call or the constructor's 60; for example, after Lift
                // (5), a switch to another type leaves it at 5.
                if (aw_PD_KlappenTyp.CurrentValue == MaterialDefaults.KlappenTyp.item_LiftAdvancedHK)
                {
                    MinRücksprungEinlegeböden = 60;
                }

                if (aw_PD_KlappenTyp.CurrentValue == MaterialDefaults.KlappenTyp.item_Lift)
                {
                    MinRücksprungEinlegeböden = 5;
                }

                if (aw_PD_KlappenTyp.CurrentValue == MaterialDefaults.KlappenTyp.item_KlappeOhneBeschlag)
                {
                    MinRücksprungEinlegeböden = 5;
                }



                // Stop buffers apply only to plate-material fronts. For aluminium frames they are
                // hidden and reset to item_ohne, so no earlier choice carries over.
                if (IstFrontIn_PlattenWerkstoff)
                {
                    WerteListe.Add(aw_ÜS_FrontAnschlagPuffer);
                    WerteListe.Add(aw_PD_FrontAnschlagPuffer);
                }
                else
                {
                    aw_PD_FrontAnschlagPuffer.CurrentValue = MaterialDefaults.AnschlagPufferEingebohrt.item_ohne;
                }
            }
            #endregion
        }
        #endregion
    }
}
