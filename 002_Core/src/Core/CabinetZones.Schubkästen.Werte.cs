/*
 * Rebuilds the list of input fields for a drawer zone from the current selections, and records the
 * compartment's height, width and depth. ArtikelWerteBerechnen clears WerteListe and
 * VorlageWerteListe, loads the template list, and derives local type flags from the dropdowns. It
 * then adds fields section by section, so the order of the Add calls is the order of entries in
 * WerteListe. Along the way it corrects combinations that don't fit together, sometimes after
 * asking the user in a MessageBox, and recomputes the flags so later sections see the corrected
 * state. It also updates shared fields such as the front flags, AnzahlLaden and
 * IstEinzelblendeInHolzHöhenmanipuliert, and refreshes or removes the lock part.
 */
using System;
using Core;
using System.Windows.Forms;


namespace Core
{
    internal static partial class CabinetZones
    {

        partial class Schubkästen : IArtikelZone
        {
            /* --------------------------------------------------- Artikelanzeige --------------------------------------------------- */
            #region *** Artikel ArtikelWerteBerechnen ***
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                #region ***** set variables *****
                // The three dimensions are stored on the instance; nothing else in this method
                // reads them.
                this.Höhe = FachHöhe;
                this.Breite = FachBreite;
                this.Tiefe = FachTiefe;
                #endregion
                #region ***** clear lists and import base ******
                // Both lists are emptied first so that repeated calls rebuild them from scratch
                // instead of piling up duplicate entries.
                WerteListe.Clear();
                VorlageWerteListe.Clear();
                // VorlageWerteListe receives the same fixed set of seventeen fields on every call,
                // whatever the current selections are.
                VorlageWerteListe.Add(aw_PD_MaterialBlendeTyp);
                VorlageWerteListe.Add(aw_PD_MaterialBlende);
                VorlageWerteListe.Add(aw_PD_BekantungBlende);
                VorlageWerteListe.Add(aw_PD_GriffTyp_PWS);
                VorlageWerteListe.Add(aw_PD_GriffTyp_ALU);
                VorlageWerteListe.Add(aw_PD_GriffBearbeitungEinfügen);
                VorlageWerteListe.Add(aw_PD_AluRahmen_Profil);
                VorlageWerteListe.Add(aw_PD_AluRahmen_ProfilFarbe);
                VorlageWerteListe.Add(aw_PD_AluRahmen_Füllung);
                VorlageWerteListe.Add(aw_PD_Typ);
                VorlageWerteListe.Add(aw_PD_FrontAnschlag);
                VorlageWerteListe.Add(aw_PD_FührungsTyp);
                VorlageWerteListe.Add(aw_PD_DekorLadeFarbe);
                VorlageWerteListe.Add(aw_PD_MHLadenTyp);
                VorlageWerteListe.Add(aw_PD_MHLadeHolzArt);
                VorlageWerteListe.Add(aw_PD_MHLadeGriff);
                
                VorlageWerteListe.Add(aw_PD_FrontAnschlagPuffer);
                #endregion
                #region ***** Definition of variables *****
                // These flags are local snapshots of the dropdown values, so any later change to
                // aw_PD_Typ must be followed by recomputing them, as both dialog branches below
                // do.
                bool IstTipOn = aw_PD_FührungsTyp.CurrentValue == MaterialDefaults.SchubkastenFührung.item_TipOn;
                bool IstNurBlende = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_NurBlende;
                bool IstDekorLade = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_DekorSpanLade;

                bool IstMassivHolzLade = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_MassivHolzLade;
                // The inner-drawer flag is true only when the main type is the solid-wood drawer;
                // the sub-type alone counts for nothing with other types.
                bool IstMassivHolzInnenLade = aw_PD_MHLadenTyp.CurrentValue == MaterialDefaults.SchubkastenMHLadenTyp.item_InnenLade && IstMassivHolzLade;

                bool IstblumAntaro = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_blum_antaro;
                // Works like IstMassivHolzInnenLade: the sub-type from aw_PD_blumAntaroLadenTyp
                // counts only when aw_PD_Typ is item_blum_antaro.
                bool IstblumAntaroInnenLade = aw_PD_blumAntaroLadenTyp.CurrentValue == MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_InnenLade && IstblumAntaro;
                #endregion
                #region *** ÜS Schubkästen ***
                WerteListe.Add(aw_ÜS_Schubkästen);
                #endregion
                #region *** PD FrontTyp ***
                WerteListe.Add(aw_PD_FrontTyp);
                // The front type is treated as binary: any value other than item_PlattenWerkstoff
                // counts as an aluminium frame, so the two front flags always hold opposite
                // values.
                if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_PlattenWerkstoff)
                {
                    IstFrontIn_PlattenWerkstoff = true;
                    IstFrontIn_AluRahmen = false;
                }
                else
                {
                    IstFrontIn_PlattenWerkstoff = false;
                    IstFrontIn_AluRahmen = true;
                }
                #endregion
                #region *** PD FrontAnschlag ***
                // The front-stop field is hidden for both inner-drawer variants, yet
                // IstFrontaufschlagAufliegend is still read from its current value here; for those
                // variants it is overwritten to false in the else branch of the blend-material
                // section.
                if (!IstMassivHolzInnenLade && !IstblumAntaroInnenLade)
                {
                    WerteListe.Add(aw_PD_FrontAnschlag);
                }
                IstFrontaufschlagAufliegend = aw_PD_FrontAnschlag.CurrentValue == MaterialDefaults.FrontAnschlag.item_Vorliegend;
                #endregion
                #region *** PD Typ ***
                WerteListe.Add(aw_PD_Typ);
                // The frame colour field appears only for the item_blum_Legrabox drawer type.
                if (aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_blum_Legrabox)
                {
                    WerteListe.Add(aw_PD_ZargenFarbe);
                }
                #region ***** anti fail *****
                // An aluminium-frame front is accepted only with the item_blum_antaro type whose
                // sub-type is item_FrontLade. Otherwise the user chooses between two fixes: Yes
                // switches the drawer type and sub-type to that combination, No sets the front
                // back to panel material.
                if (IstFrontIn_AluRahmen)
                {
                    if (aw_PD_Typ.CurrentValue != MaterialDefaults.SchubkastenTyp.item_blum_antaro || aw_PD_blumAntaroLadenTyp.CurrentValue != MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_FrontLade)
                    {
                        if (DialogResult.Yes == MessageBox.Show("Schubkastenblende als Alurahmen, ist nur mit Schubkastentyp \"" + MaterialDefaults.SchubkastenTyp.item_blum_antaro + " als Frontlade\" möglich!\nSoll der Schubkastentyp angepasst werden?", "Gekko3D", MessageBoxButtons.YesNo,MessageBoxIcon.Information))
                        {
                            //* Setzten der Werte die eine solch konstruktion ermöglichen
                            aw_PD_Typ.CurrentValue = MaterialDefaults.SchubkastenTyp.item_blum_antaro;
                            // ValueBox.Text is set along with CurrentValue, and Validate is
                            // called, so the visible control matches the value changed in code.
                            aw_PD_Typ.ValueBox.Text = aw_PD_Typ.CurrentValue;
                            aw_PD_Typ.Validate();

                            // The sub-type must be set as well, since item_blum_antaro with an
                            // inner sub-type would still fail the check above.
                            aw_PD_blumAntaroLadenTyp.CurrentValue = MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_FrontLade;
                            aw_PD_blumAntaroLadenTyp.ValueBox.Text = aw_PD_blumAntaroLadenTyp.CurrentValue;
                            aw_PD_blumAntaroLadenTyp.Validate();

                            //* neubestimmung der bool variablen
                            IstNurBlende = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_NurBlende;
                            IstDekorLade = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_DekorSpanLade;

                            IstMassivHolzLade = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_MassivHolzLade;
                            IstMassivHolzInnenLade = aw_PD_MHLadenTyp.CurrentValue == MaterialDefaults.SchubkastenMHLadenTyp.item_InnenLade && IstMassivHolzLade;

                            IstblumAntaro = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_blum_antaro;
                            IstblumAntaroInnenLade = aw_PD_blumAntaroLadenTyp.CurrentValue == MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_InnenLade && IstblumAntaro;
                        }
                        else
                        {
                            // Both front flags are flipped here because the front-type section has
                            // already run with the old value.
                            IstFrontIn_AluRahmen = false;
                            IstFrontIn_PlattenWerkstoff = true;
                            aw_PD_FrontTyp.CurrentValue = MaterialDefaults.FrontAusführung.item_PlattenWerkstoff;
                            aw_PD_FrontTyp.ValueBox.Text = aw_PD_FrontTyp.CurrentValue;
                            aw_PD_FrontTyp.Validate();

                            //* neubestimmung der bool variablen
                            IstNurBlende = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_NurBlende;
                            IstDekorLade = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_DekorSpanLade;

                            IstMassivHolzLade = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_MassivHolzLade;
                            IstMassivHolzInnenLade = aw_PD_MHLadenTyp.CurrentValue == MaterialDefaults.SchubkastenMHLadenTyp.item_InnenLade && IstMassivHolzLade;

                            IstblumAntaro = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_blum_antaro;
                            IstblumAntaroInnenLade = aw_PD_blumAntaroLadenTyp.CurrentValue == MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_InnenLade && IstblumAntaro;
                        }
                    }
                }
                #endregion
                #endregion
                #region *** PD MassivHolzLade ***
                // For the solid-wood drawer, the handle field is offered only for the inner
                // variant; any other solid-wood variant has its handle forced to item_ohne.
                if (IstMassivHolzLade)
                {
                    WerteListe.Add(aw_PD_MHLadenTyp);

                    if (IstMassivHolzInnenLade)
                    {
                        WerteListe.Add(aw_PD_MHLadeGriff);
                    }
                    else
                    { 
                        aw_PD_MHLadeGriff.CurrentValue = MaterialDefaults.SchubkastenMHLadenGriff.item_ohne;
                    }

                    WerteListe.Add(aw_PD_MHLadeHolzArt);
                    WerteListe.Add(aw_PD_MHLadeOberfläche);
                    WerteListe.Add(aw_PD_MHLadeBoden);
                }
                #endregion
                #region *** PD DekorLade ***
                // The decor-colour field appears only for the decor chipboard drawer.
                if (IstDekorLade && !IstNurBlende)
                {
                    WerteListe.Add(aw_PD_DekorLadeFarbe);
                }
                #endregion
                #region *** PD blum antaro ***
                // Sub-type and colour fields appear only for the item_blum_antaro type.
                if (IstblumAntaro)
                {
                    WerteListe.Add(aw_PD_blumAntaroLadenTyp);
                    WerteListe.Add(aw_PD_blumAntaroFarbe);
                }
                #endregion
                #region *** PD Führungstyp ***
                // A front-only panel (item_NurBlende) has no runner, so the runner field is left
                // out.
                if (!IstNurBlende)
                {
                    WerteListe.Add(aw_PD_FührungsTyp);
                }
                #endregion
                #region *** PD TipOnSyncWelle ***
                // The sync-shaft field applies only to a TipOn runner on a real drawer.
                if (IstTipOn && !IstNurBlende)
                {
                    WerteListe.Add(aw_PD_TIPON_SyncWelle);
                }
                #endregion
                #region *** PD SeitenStabilisierung ***
                // Side stabilisation is offered neither for a front-only panel nor for the
                // item_blum_antaro type.
                if (!IstNurBlende && !IstblumAntaro)
                {
                    WerteListe.Add(aw_PD_SeitenStabilisierung);
                }
                #endregion
                #region *** MaterialBlendenTyp, -MaterialBlende, -BekantungBlende, MaserRichtungBlende (exksl. aluminium rahmen) ***
                // Panel material and edging fields appear only when the drawer has a visible
                // front, meaning neither inner-drawer variant is chosen. Panel material gets the
                // board fields and an aluminium frame gets the profile fields. The else branch
                // forces the front stop to item_Einliegend.
                if ((!IstMassivHolzInnenLade && !IstblumAntaroInnenLade))
                {
                    if (IstFrontIn_PlattenWerkstoff)
                    {
                        WerteListe.Add(aw_PD_MaterialBlendeTyp);
                        WerteListe.Add(aw_PD_MaterialBlende);
                        WerteListe.Add(aw_PD_BekantungBlende);
                        WerteListe.Add(aw_PD_MaserRichtungBlende);
                    }
                    /* --------------------------------------------------------------------------------------------------------------- */
                    #region *** PD Alu Profil, Profilfarbe, Füllung ***
                    if (IstFrontIn_AluRahmen)
                    {
                        WerteListe.Add(aw_PD_AluRahmen_Profil);
                        WerteListe.Add(aw_PD_AluRahmen_ProfilFarbe);
                        // The P50 Steg profile combined with the EdelstahlOptik colour is replaced
                        // by SilberEloxiert after an information message; only CurrentValue is
                        // changed here.
                        if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_Steg
                            && aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.EdelstahlOptik)
                        {
                            MessageBox.Show("Das Aluprofil \"P50 Steg\" ist nicht in \"EdelstahlOptik\" verfügbar.\nDer Wert wird auf \"silber-eloxiert\" gesetzt", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            aw_PD_AluRahmen_ProfilFarbe.CurrentValue = MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert;
                        }
                        
                        WerteListe.Add(aw_PD_AluRahmen_Füllung);
                    }
                    #endregion
                }
                else
                {
                    aw_PD_FrontAnschlag.CurrentValue = MaterialDefaults.FrontAnschlag.item_Einliegend;
                    IstFrontaufschlagAufliegend = false;
                }
                #endregion
                #region *** NB MaxHöheFürSk, MinLuftHinterSk ***
                // The maximum drawer height and minimum rear clearance fields apply only to real
                // drawers, not to item_NurBlende.
                if (!IstNurBlende)
                {
                    WerteListe.Add(aw_NB_MaxHöheFürSk);
                    WerteListe.Add(aw_NB_MinLuftHinterSk);
                }
                #endregion
                #region *** ÜS Anzahl und Blendehöhen, PD SkAnzahl ***
                WerteListe.Add(aw_ÜS_AnzahlUndBlendenHöhen);
                WerteListe.Add(aw_PD_SkAnzahl);
                #endregion
                #region ***** holen der Lade Anzahl vorab *****
                {
                    // The drawer count is converted from the count dropdown with Convert.ToInt32;
                    // the single-drawer checks for the height flag and the lock read this value.
                    AnzahlLaden = Convert.ToInt32(aw_PD_SkAnzahl.CurrentValue);
                }
                #endregion
                #region ***** blenden/ladenHöhen/GesamtHöhe part0 *****
                // For the solid-wood inner drawer the heights describe zones rather than fronts,
                // so the section caption, the ten field titles and their ConfigPath switch to the
                // zone wording. All ten fields are updated whatever the drawer count is.
                if (IstMassivHolzInnenLade)
                {
                    aw_ÜS_AnzahlUndBlendenHöhen.caption = "Anzahl und Höhen der Zonen (1-10 = Verhältniss)";
                    aw_NB_HöheSk01.Title = "Zonenhöhe (1. Lade von unten)";
                    aw_NB_HöheSk02.Title = "Zonenhöhe";
                    aw_NB_HöheSk03.Title = "Zonenhöhe";
                    aw_NB_HöheSk04.Title = "Zonenhöhe";
                    aw_NB_HöheSk05.Title = "Zonenhöhe";
                    aw_NB_HöheSk06.Title = "Zonenhöhe";
                    aw_NB_HöheSk07.Title = "Zonenhöhe";
                    aw_NB_HöheSk08.Title = "Zonenhöhe";
                    aw_NB_HöheSk09.Title = "Zonenhöhe";
                    aw_NB_HöheSk10.Title = "Zonenhöhe";
                    aw_NB_HöheSk01.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk02.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk03.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk04.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk05.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk06.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk07.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk08.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk09.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                    aw_NB_HöheSk10.ConfigPath = "ArtikelZone\\Schubkasten\\Zonenhöhe";
                }
                else
                {
                    aw_ÜS_AnzahlUndBlendenHöhen.caption = "Anzahl und Höhen der Blenden (1-10 = Verhältniss)";
                    aw_NB_HöheSk01.Title = "Blendenhöhe (1. Lade von unten)";
                    aw_NB_HöheSk02.Title = "Blendenhöhe";
                    aw_NB_HöheSk03.Title = "Blendenhöhe";
                    aw_NB_HöheSk04.Title = "Blendenhöhe";
                    aw_NB_HöheSk05.Title = "Blendenhöhe";
                    aw_NB_HöheSk06.Title = "Blendenhöhe";
                    aw_NB_HöheSk07.Title = "Blendenhöhe";
                    aw_NB_HöheSk08.Title = "Blendenhöhe";
                    aw_NB_HöheSk09.Title = "Blendenhöhe";
                    aw_NB_HöheSk10.Title = "Blendenhöhe";
                    aw_NB_HöheSk01.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk02.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk03.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk04.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk05.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk06.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk07.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk08.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk09.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                    aw_NB_HöheSk10.ConfigPath = "ArtikelZone\\Schubkasten\\Blendenhöhe";
                }
                #endregion
                #region ***** blenden/ladenHöhen/GesamtHöhe part1 (visible bestimmung) *****
                {
                    // Height fields are added from the tenth down to the first, so the highest
                    // drawer comes first in the list. For example, a count of 3 adds Sk03, Sk02,
                    // Sk01. A count of 0 or less adds none, and a count above 10 adds all ten.
                    int vi_SkAnzahl = Convert.ToInt32(aw_PD_SkAnzahl.CurrentValue);


                    if (vi_SkAnzahl >= 10)
                        WerteListe.Add(aw_NB_HöheSk10);
                    if (vi_SkAnzahl >= 9)
                        WerteListe.Add(aw_NB_HöheSk09);
                    if (vi_SkAnzahl >= 8)
                        WerteListe.Add(aw_NB_HöheSk08);
                    if (vi_SkAnzahl >= 7)
                        WerteListe.Add(aw_NB_HöheSk07);
                    if (vi_SkAnzahl >= 6)
                        WerteListe.Add(aw_NB_HöheSk06);
                    if (vi_SkAnzahl >= 5)
                        WerteListe.Add(aw_NB_HöheSk05);
                    if (vi_SkAnzahl >= 4)
                        WerteListe.Add(aw_NB_HöheSk04);
                    if (vi_SkAnzahl >= 3)
                        WerteListe.Add(aw_NB_HöheSk03);
                    if (vi_SkAnzahl >= 2)
                        WerteListe.Add(aw_NB_HöheSk02);
                    if (vi_SkAnzahl >= 1)
                        WerteListe.Add(aw_NB_HöheSk01);

                }
                //* herrausfinden ob 1 platte 1lade vorhanden ist und die höhe 1 platte zu groß ist
                IstEinzelblendeInHolzHöhenmanipuliert = (IstFrontIn_PlattenWerkstoff && AnzahlLaden == 1 && aw_NB_HöheSk01.Value > 1);
                #endregion
                #region *** BlendenAufschlag versylen ***
                // Overlap fields are skipped for the solid-wood inner drawer. The individual edge
                // values and the joint appear only when the calculation mode equals
                // items_Aufschlagsberechnung[1].
                if (!IstMassivHolzInnenLade)
                {
                    WerteListe.Add(aw_ÜS_BlendenAufschlag);
                    WerteListe.Add(aw_PD_Aufschlagsberechnung);
                    if (aw_PD_Aufschlagsberechnung.CurrentValue == items_Aufschlagsberechnung[1])
                    {
                        WerteListe.Add(aw_NB_AufschlagLinks);
                        WerteListe.Add(aw_NB_AufschlagRechts);
                        WerteListe.Add(aw_NB_AufschlagOben);
                        // The field stays in the list, but its text box is hidden while a single
                        // panel front has a manipulated height.
                        aw_NB_AufschlagOben.valueTextBox.Visible = !IstEinzelblendeInHolzHöhenmanipuliert;
                        WerteListe.Add(aw_NB_AufschlagUnten);
                        WerteListe.Add(aw_NB_Fuge);
                    }
                }
                #endregion
                #region *** Griff versylen ***
                // The handle section is shown when there is no TipOn runner and no inner-drawer
                // variant, and always for item_NurBlende. Otherwise the panel handle is reset to
                // HandleCatalog.HandleNames[0] and handle machining is set to item_Nein.
                if ((IstTipOn != true && !IstMassivHolzInnenLade && !IstblumAntaroInnenLade) || IstNurBlende == true)
                {
                    WerteListe.Add(aw_ÜS_Griff);
                    if (IstFrontIn_PlattenWerkstoff == true)
                                                WerteListe.Add(aw_PD_GriffTyp_PWS);
                    else
                        WerteListe.Add(aw_PD_GriffTyp_ALU);
                    // The handle type that counts depends on the front material; the literal "kein
                    // Griff" suppresses all position and machining fields.
                    if ((IstFrontIn_PlattenWerkstoff == true ? aw_PD_GriffTyp_PWS.CurrentValue : aw_PD_GriffTyp_ALU.CurrentValue) != "kein Griff")
                    {

                        WerteListe.Add(aw_PD_GriffPosition);
                        // A distance field appears only for positions other than "Mitte"; its
                        // title reads from the top for "Oben" and from the bottom for any other
                        // value.
                        if (aw_PD_GriffPosition.CurrentValue != "Mitte")
                        {
                            WerteListe.Add(aw_NB_GriffAbstandInX);

                            if (aw_PD_GriffPosition.CurrentValue == "Oben")
                            { aw_NB_GriffAbstandInX.Title = "Abstand von oben"; }
                            else
                            { aw_NB_GriffAbstandInX.Title = "Abstand von unten"; }
                        }

                        WerteListe.Add(aw_PD_GriffAusrichtung);
                        WerteListe.Add(aw_PD_GriffBearbeitungEinfügen);
                        // Handle machining is forced to item_Ja for an aluminium frame, or when
                        // either handle-type value contains "Nur Griffbohrung". Both the panel and
                        // aluminium values are tested, whichever front is active.
                        if (IstFrontIn_AluRahmen == true || aw_PD_GriffTyp_PWS.CurrentValue.Contains("Nur Griffbohrung") || aw_PD_GriffTyp_ALU.CurrentValue.Contains("Nur Griffbohrung"))
                        {
                            aw_PD_GriffBearbeitungEinfügen.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
                        }
                    }
                }
                else
                { aw_PD_GriffTyp_PWS.CurrentValue = HandleCatalog.HandleNames[0]; aw_PD_GriffBearbeitungEinfügen.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein; }
                #endregion
                #region *** CK-Beschlag ***
                // The lock parts are refreshed only for a single drawer with a panel-material
                // front; in every other case the lock is removed with RemoveLock(true).
                if (IstFrontIn_PlattenWerkstoff && AnzahlLaden == 1)
                {
                    schloss.RefreshParts();
                }
                else
                    schloss.RemoveLock(true);
                #endregion
                #region ***** Anschlagpuffer *****
                // The buffer is forced to item_ohne for TipOn, for both inner variants, and for an
                // inset front stop. In other cases its fields are shown only for a panel-material
                // front, so an aluminium frame keeps its current buffer value without showing it.
                if (IstTipOn || IstMassivHolzInnenLade || IstblumAntaroInnenLade || aw_PD_FrontAnschlag.CurrentValue == MaterialDefaults.FrontAnschlag.item_Einliegend)
                { aw_PD_FrontAnschlagPuffer.CurrentValue = MaterialDefaults.AnschlagPufferEingebohrt.item_ohne; }
                else if (IstFrontIn_PlattenWerkstoff)
                {
                    WerteListe.Add(aw_ÜS_FrontAnschlagPuffer);
                    WerteListe.Add(aw_PD_FrontAnschlagPuffer);
                }
                #endregion
            }
            #endregion
        }
    }
}
