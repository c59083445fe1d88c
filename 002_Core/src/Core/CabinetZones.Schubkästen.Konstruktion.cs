/*
 * Builds the drawer fronts and drawer bodies for one compartment bounded by six panels.
 * KonstruktionBerechnen first derives the compartment size and origin from the panel positions. It
 * then settles the front overlays for each side: board fronts take them from the neighbouring
 * materials, aluminium fronts read them from the inputs, and the results are clamped. Next it
 * splits the available height among up to ten fronts, treating entered values up to 10 as relative
 * weights and larger ones as fixed millimetres. It maps the pulldown selections to a guide type, a
 * side stabilisation and one drawer model, then walks the front heights from the bottom up,
 * creating each front panel with its fittings and, unless only fronts are wanted, a drawer body
 * sized from that front. Several derived values are written back into the input controls and
 * validated, and any exception becomes an error note on the left panel's board.
 */
using System;
using System.Collections.Generic;
using graficInterface;


namespace Core
{
    internal static partial class CabinetZones
    {
        private partial class Schubkästen : IArtikelZone
        {
            /// <summary>
            /// BtOben holds the panel or panels above the compartment, and only its first entry is
            /// used. BtLinks.Board receives every new front panel and every note, including the
            /// error note in the catch block.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    Panel3 BodenOben = null;
                    // With one or two entries the upper limit is BtOben[0]. With any other length
                    // BodenOben stays null, so the height computation below throws and the catch
                    // block records an error note instead of building.
                    if (BtOben.Length == 1)
                    {
                        BodenOben = BtOben[0];
                    }

                    if (BtOben.Length == 2)
                    {
                        BodenOben = BtOben[0];
                    }

                    IPlacementItem ArtikelTeil = BtLinks.Board;


                    // Inset versus overlay front comes from the stop pulldown. Board material
                    // versus aluminium frame is decided by whether the overlay-calculation
                    // pulldown is anything other than its second item. The later branches also use
                    // the separate IstFrontIn_* flags.
                    bool IstFrontEinliegend = aw_PD_FrontAnschlag.CurrentValue == MaterialDefaults.FrontAnschlag.item_Einliegend;
                    bool IstFrontAufliegend = !IstFrontEinliegend;
                    bool IstFrontAuf_PlattenWerkstoff = aw_PD_Aufschlagsberechnung.CurrentValue != items_Aufschlagsberechnung[1];
                    bool IstFrontAuf_AluRahmen = !IstFrontAuf_PlattenWerkstoff;
                    // The 19er board of the selected front material supplies the board-front
                    // thickness and the Y offsets below, and StandSk19er is the edge banding
                    // applied to all four edges of a board front.
                    PlaSetSkFront = BoardCatalog.GetBoard(aw_PD_MaterialBlende.CurrentValue);
                    SkFront_Mat19er = PlaSetSkFront.Board19;
                    ItemStyle StandSk19er = BoardCatalog.GetEdgeBanding(aw_PD_BekantungBlende.CurrentValue, SkFront_Mat19er);

                    AluProfile AluRahmenProfil = AluProfile.P20;
                    // Any profile selection that matches none of the three known items leaves the
                    // default P20.
                    if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P20)
                    {
                        AluRahmenProfil = AluProfile.P20;
                    }
                    else if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung)
                    {
                        AluRahmenProfil = AluProfile.P50_WithSeal;
                    }
                    else if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_Steg)
                    {
                        AluRahmenProfil = AluProfile.P50_Web;
                    }

                    AluColor ProfilFarbe = AluColor.SilverAnodized;

                    // An unmatched colour selection keeps SilverAnodized.
                    if (aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert)
                    {
                        ProfilFarbe = AluColor.SilverAnodized;
                    }
                    else if (aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.EdelstahlOptik)
                    {
                        ProfilFarbe = AluColor.StainlessLook; ;
                    }

                    FüllungAluFront Füllung = FillingMapper.GetFilling(aw_PD_AluRahmen_Füllung.CurrentValue);
                    // Aluminium fronts get an edge style without banding, and Tür_AluMat serves as
                    // their material. Its Width sets their Y offset in the same way the 19er
                    // board's Width does for board fronts.
                    ItemStyle StandSk06er = new ItemStyle(0, 0, "keine", "keine", true);
                    Tür_AluMat = new DisplayItem(3000, 1500, AluProfileShapes.GetProfileDepth(AluRahmenProfil), "", "", false, StandSk06er);

                    // The front offset shifts inset fronts back into the compartment and shortens
                    // the drawer body by the same amount. It stays 0 for overlay fronts. For an
                    // inset board front it is the 19er board's Width, for aluminium it is 21, and
                    // a TipOn guide adds 3. For example, a Width of 19 with TipOn gives 22. The
                    // drawer-type branches below may overwrite it.
                    float SchubKastenBlendeFertigungsDifferenz = 0;
                    if (IstFrontEinliegend)
                    {
                        if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_PlattenWerkstoff)   //-wenn Platte
                        {
                            SchubKastenBlendeFertigungsDifferenz = SkFront_Mat19er.Width;
                        }
                        else
                        {
                            SchubKastenBlendeFertigungsDifferenz = 21; //-wenn ALU
                        }

                        if (aw_PD_FührungsTyp.CurrentValue == MaterialDefaults.SchubkastenFührung.item_TipOn)
                        {
                            SchubKastenBlendeFertigungsDifferenz += 3; //-bei Tip-On 3mm drauf wegen Schnappverschluss
                        }
                    }


                    // Inner drawers of the solid-wood or antaro type sit behind the front, so
                    // further down they drop the gap and the overlays from the height to divide.
                    bool IstInnenLadeHolz = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_MassivHolzLade && aw_PD_MHLadenTyp.CurrentValue == MaterialDefaults.SchubkastenMHLadenTyp.item_InnenLade;
                    bool IstBlumAntaroInnenLade = aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_blum_antaro && aw_PD_blumAntaroLadenTyp.CurrentValue == MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_InnenLade;


                    // Abmessungen des Faches
                    float FachBreite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    // Compartment size from the panel positions. For example, BtLinks.PositionX
                    // 19, BtRechts.PositionX 619 and BtRechts.Thickness 19 give FachBreite = 619 -
                    // 19 - 19 = 581.
                    float FachTiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;
                    float FachHöhe = BodenOben.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;

                    // Derived from the compartment depth less the minimum clearance behind the
                    // drawer, for example 540 - 10 = 530. It later reaches BuildDrawer reduced by
                    // the front offset.
                    float SkKorpusHöhe = FachTiefe - Convert.ToSingle(aw_NB_MinLuftHinterSk.Value);
                    // Inner corner of the compartment: the left panel's X, the inner face of the
                    // front panel in Y, and the top of the bottom panel in Z. Fronts and drawer
                    // bodies are positioned from here.
                    Vector3 FachPos = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
                    // Only when this zone's group is the selected node does the view move to the
                    // compartment origin. The zone's Breite, the compartment depth and the zone's
                    // Höhe go into the three view values.
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = FachPos;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = FachTiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;
                    }
                    //**************************************************************
                    // Aufschläge
                    //**************************************************************
                    float FachAufschlagLinks=16,FachAufschlagRechts=16,FachAufschlagOben=16,FachAufschlagUnten=16;
                    // Defaults of 16 mm overlay per side and a 3 mm gap apply when neither front
                    // branch below replaces them.
                    float Fuge=3;
                    // For board fronts the entered overlays are ignored. Each side gets 8 when the
                    // neighbouring panel's material name contains "Mittel" and 16 otherwise, and
                    // the gap is forced to 3. Each result is written into its input box and
                    // validated so the inputs show the values actually used.
                    if (IstFrontAuf_PlattenWerkstoff)
                    {
                        // Standardmesser
                        FachAufschlagLinks = BtLinks.Material.Contains("Mittel") ? 8f : 16f;      // Mittelwand=8 sonst=16
                        aw_NB_AufschlagLinks.valueTextBox.Text = FachAufschlagLinks.ToString();
                        aw_NB_AufschlagLinks.Validate();
                        FachAufschlagRechts = BtRechts.Material.Contains("Mittel") ? 8f : 16f;     // Mittelwand=8 sonst=16
                        aw_NB_AufschlagRechts.valueTextBox.Text = FachAufschlagRechts.ToString();
                        aw_NB_AufschlagRechts.Validate();
                        FachAufschlagOben = BodenOben.Material.Contains("Mittel") ? 8f : 16f;             // Mittelwand=8 sonst=16
                        aw_NB_AufschlagOben.valueTextBox.Text = FachAufschlagOben.ToString();
                        aw_NB_AufschlagOben.Validate();
                        FachAufschlagUnten = BtUnten.Material.Contains("Mittel") ? 8f : 16f;  // Mittelwand=8 sonst=16
                        aw_NB_AufschlagUnten.valueTextBox.Text = FachAufschlagUnten.ToString();
                        aw_NB_AufschlagUnten.Validate();
                        Fuge = 3;
                        aw_NB_Fuge.valueTextBox.Text = Fuge.ToString();
                        aw_NB_Fuge.Validate();
                    }
                    // Aluminium fronts use the entered overlays and gap as they are.
                    if (IstFrontAuf_AluRahmen)
                    {
                        FachAufschlagLinks = Convert.ToSingle(aw_NB_AufschlagLinks.Value);
                        FachAufschlagRechts = Convert.ToSingle(aw_NB_AufschlagRechts.Value);
                        FachAufschlagOben = Convert.ToSingle(aw_NB_AufschlagOben.Value);
                        FachAufschlagUnten = Convert.ToSingle(aw_NB_AufschlagUnten.Value);
                        Fuge = Convert.ToSingle(aw_NB_Fuge.Value);


                        //prüfung
                        if (IstFrontIn_AluRahmen)
                        {
                            // Overlays above 25 are capped at 25, and one message box covers any
                            // number of capped sides. The capped values apply to this build only,
                            // because the input boxes keep the entered numbers.
                            bool AluRahmenAufschlagÜberschritten = false;
                            if (FachAufschlagLinks > 25)
                            {
                                AluRahmenAufschlagÜberschritten = true;
                                FachAufschlagLinks = 25;
                            }
                            if (FachAufschlagRechts > 25)
                            {
                                AluRahmenAufschlagÜberschritten = true;
                                FachAufschlagRechts = 25;
                            }
                            if (FachAufschlagOben > 25)
                            {
                                AluRahmenAufschlagÜberschritten = true;
                                FachAufschlagOben = 25;
                            }
                            if (FachAufschlagUnten > 25)
                            {
                                AluRahmenAufschlagÜberschritten = true;
                                FachAufschlagUnten = 25;
                            }

                            if (AluRahmenAufschlagÜberschritten)
                            {
                                System.Windows.Forms.MessageBox.Show("Bei Alurahmen darf der Aufschlag nicht größer als 25mm sein!\nDer Wert wird auf 25mm zurück gesetzt!", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                    }

                    //-Mindestflügelhöhe 9er-Auflage
                    float UntereKante = (IstFrontAufliegend) ? FachPos.Y : FachPos.Y + SkFront_Mat19er.Width;
                    // UntereKante is the compartment's front face, moved back by the 19er board
                    // Width for inset fronts. A panel whose PositionY lies in front of that edge
                    // forces its side's overlay into the range -4 to -3. Board fronts always get
                    // -3. Aluminium overlays above -3 become -3, those below -4 become -4, and a
                    // value such as -3.5 stays.
                    if (BtLinks.PositionY < UntereKante) //-Flügelhöhe<9er-Auflage
                    {
                        if (FachAufschlagLinks > -3 || IstFrontAuf_PlattenWerkstoff)// Minimum abfangen
                        {
                            FachAufschlagLinks = -3;
                            aw_NB_AufschlagLinks.valueTextBox.Text = "-3";
                            aw_NB_AufschlagLinks.Validate();
                        }
                        else if (FachAufschlagLinks < -4)
                        {
                            FachAufschlagLinks = -4;
                            aw_NB_AufschlagLinks.valueTextBox.Text = "-4";
                            aw_NB_AufschlagLinks.Validate();
                        }
                    }
                    if (BtRechts.PositionY < UntereKante)
                    {
                        if (FachAufschlagRechts > -3 || IstFrontAuf_PlattenWerkstoff)
                        {
                            FachAufschlagRechts = -3;
                            aw_NB_AufschlagRechts.valueTextBox.Text = "-3";
                            aw_NB_AufschlagRechts.Validate();
                        }
                        else if (FachAufschlagRechts < -4)
                        {
                            FachAufschlagRechts = -4;
                            aw_NB_AufschlagRechts.valueTextBox.Text = "-4";
                            aw_NB_AufschlagRechts.Validate();
                        }
                    }
                    // The top panel is only forced to -3 for board fronts, and an aluminium top
                    // overlay is left as entered here.
                    if (BodenOben.PositionY < UntereKante)
                    {
                        if (IstFrontAuf_PlattenWerkstoff)
                        {
                            FachAufschlagOben = -3;
                            aw_NB_AufschlagOben.valueTextBox.Text = "-3";
                            aw_NB_AufschlagOben.Validate();
                        }
                    }
                    if (BtUnten.PositionY < UntereKante)
                    {
                        if (FachAufschlagUnten > -3 || IstFrontAuf_PlattenWerkstoff)
                        {
                            FachAufschlagUnten = -3;
                            aw_NB_AufschlagUnten.valueTextBox.Text = "-3";
                            aw_NB_AufschlagUnten.Validate();
                        }
                        else if (FachAufschlagUnten < -4)
                        {
                            FachAufschlagUnten = -4;
                            aw_NB_AufschlagUnten.valueTextBox.Text = "-4";
                            aw_NB_AufschlagUnten.Validate();
                        }
                    }

                    // Lower bound of -4 for left, right and bottom regardless of panel position.
                    // The top overlay gets no lower bound.
                    if (FachAufschlagLinks < -4)
                    {
                        FachAufschlagLinks = -4;
                        aw_NB_AufschlagLinks.valueTextBox.Text = "-4";
                        aw_NB_AufschlagLinks.Validate();
                    }
                    if (FachAufschlagRechts < -4)
                    {
                        FachAufschlagRechts = -4;
                        aw_NB_AufschlagRechts.valueTextBox.Text = "-4";
                        aw_NB_AufschlagRechts.Validate();
                    }
                    if (FachAufschlagUnten < -4)
                    {
                        FachAufschlagUnten = -4;
                        aw_NB_AufschlagUnten.valueTextBox.Text = "-4";
                        aw_NB_AufschlagUnten.Validate();
                    }


                    //**************************************************************
                    // relative Blendenhöhenberechnung
                    //**************************************************************
                    float FixeSkGesamthöhe = 0;
                    float SkRelativeSumme = 0;
                    float GesamtRelativeSkFaktor = 0;
                    List<float> ListeSk = new List<float>();


                    // Height shared by all fronts and gaps: the compartment height plus the top
                    // and bottom overlays. For example, 700 + 16 + 16 = 732.
                    float allesWasDarfNichtRelativAufgeteiltWerden = FachHöhe + FachAufschlagOben + FachAufschlagUnten;
                    // Inner drawers use no gap and only the bare compartment height.
                    if (IstInnenLadeHolz || IstBlumAntaroInnenLade)
                    {
                        Fuge = 0;
                        allesWasDarfNichtRelativAufgeteiltWerden = FachHöhe;
                    }

                    // One entry per drawer from the ten height inputs, so at most ten heights are
                    // collected.
                    if (AnzahlLaden >= 1) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk01.Value));
                    if (AnzahlLaden >= 2) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk02.Value));
                    if (AnzahlLaden >= 3) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk03.Value));
                    if (AnzahlLaden >= 4) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk04.Value));
                    if (AnzahlLaden >= 5) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk05.Value));
                    if (AnzahlLaden >= 6) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk06.Value));
                    if (AnzahlLaden >= 7) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk07.Value));
                    if (AnzahlLaden >= 8) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk08.Value));
                    if (AnzahlLaden >= 9) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk09.Value));
                    if (AnzahlLaden >= 10) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk10.Value));

                    // Values up to 10 are relative weights and larger values are fixed millimetre
                    // heights.
                    foreach (float HöheSk in ListeSk)
                    {
                        if (HöheSk <= 10)
                        {
                            SkRelativeSumme += HöheSk;
                        }
                        else
                        {
                            FixeSkGesamthöhe += HöheSk;
                        }
                    }
                    // The height left after gaps and fixed fronts is split in proportion to the
                    // weights. For example, with 732 available, three drawers, a gap of 3 and
                    // heights 1, 2 and 200, the factor is (732 - 6 - 200) / 3 = 175.33, giving
                    // 175.33, 350.67 and 200. With no relative entry the factor is never applied,
                    // because float division by zero does not throw, so the fixed heights stand
                    // and the check below decides.
                    GesamtRelativeSkFaktor = (allesWasDarfNichtRelativAufgeteiltWerden - (AnzahlLaden - 1) * Fuge - FixeSkGesamthöhe) / SkRelativeSumme;
                    for (int i = 0; i < ListeSk.Count; i++)
                    {
                        if (ListeSk[i] <= 10)
                        {
                            ListeSk[i] = ListeSk[i] * GesamtRelativeSkFaktor;
                        }
                    }

                    //**************************************************************
                    // Überprüfung, ob es Gesamthöhe passt?
                    //**************************************************************
                    float Probe = 0;
                    // Sum of all front heights plus one gap fewer than there are fronts, to
                    // compare against the available height.
                    foreach (float x in ListeSk) Probe += x;

                    //letzte Drauftun fuge weg
                    Probe += (ListeSk.Count - 1) * Fuge;

                    // A deviation under 0.5 mm either way is accepted.
                    if ((Probe > allesWasDarfNichtRelativAufgeteiltWerden - 0.5f) && (Probe < allesWasDarfNichtRelativAufgeteiltWerden + 0.5f))
                    {
                        // Ist OK
                    }
                    else
                    {
                        //einzel in holz hähen manipuliert
                        if (!IstEinzelblendeInHolzHöhenmanipuliert && !IstInnenLadeHolz && !IstBlumAntaroInnenLade)
                        {
                            // On a mismatch, unless the front height was fixed on purpose or the
                            // drawer is an inner one, the two totals are shown. All ten heights
                            // are then reset to the weight 1 and the gap input to 3. The local
                            // Fuge keeps its current value for this build.
                            System.Windows.Forms.MessageBox.Show("HöheAllerBlendenInclFuge = " + Probe.ToString() + " \nFachHöhePlusAufschlagObenUndUnten = " + allesWasDarfNichtRelativAufgeteiltWerden.ToString());
                            System.Windows.Forms.MessageBox.Show("Höhenangabe der Schubkastenblenden fehlerhaft,\nbitte geben Sie mind. einen Wert \"relativ\" an (1-10).\n\nWerte werden jetzt zurück gesetzt!", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                            aw_NB_HöheSk01.Value = 1;
                            aw_NB_HöheSk02.Value = 1;
                            aw_NB_HöheSk03.Value = 1;
                            aw_NB_HöheSk04.Value = 1;
                            aw_NB_HöheSk05.Value = 1;
                            aw_NB_HöheSk06.Value = 1;
                            aw_NB_HöheSk07.Value = 1;
                            aw_NB_HöheSk08.Value = 1;
                            aw_NB_HöheSk09.Value = 1;
                            aw_NB_HöheSk10.Value = 1;
                            aw_NB_Fuge.Value = 3;

                            FixeSkGesamthöhe = 0;
                            SkRelativeSumme = 0;
                            GesamtRelativeSkFaktor = 0;
                            ListeSk = new List<float>();

                            // The available height is recomputed the same way as before the check,
                            // because inner drawers never reach this branch.
                            allesWasDarfNichtRelativAufgeteiltWerden = FachHöhe + FachAufschlagOben + FachAufschlagUnten;

                            if (AnzahlLaden >= 1) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk01.Value));
                            if (AnzahlLaden >= 2) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk02.Value));
                            if (AnzahlLaden >= 3) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk03.Value));
                            if (AnzahlLaden >= 4) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk04.Value));
                            if (AnzahlLaden >= 5) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk05.Value));
                            if (AnzahlLaden >= 6) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk06.Value));
                            if (AnzahlLaden >= 7) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk07.Value));
                            if (AnzahlLaden >= 8) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk08.Value));
                            if (AnzahlLaden >= 9) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk09.Value));
                            if (AnzahlLaden >= 10) ListeSk.Add(Convert.ToSingle(aw_NB_HöheSk10.Value));


                            foreach (float HöheSk in ListeSk)
                            {
                                if (HöheSk <= 10)
                                {
                                    SkRelativeSumme += HöheSk;
                                }
                                else
                                {
                                    FixeSkGesamthöhe += HöheSk;
                                }
                            }
                            // With all weights 1 this is an even split. For example, (732 - 2 * 3)
                            // / 3 = 242 for each of three fronts.
                            GesamtRelativeSkFaktor = (allesWasDarfNichtRelativAufgeteiltWerden - (AnzahlLaden - 1) * Fuge - FixeSkGesamthöhe) / SkRelativeSumme;
                            for (int i = 0; i < ListeSk.Count; i++)
                            {
                                if (ListeSk[i] <= 10)
                                {
                                    ListeSk[i] = ListeSk[i] * GesamtRelativeSkFaktor;
                                }
                            }
                        }
                    }
                    //**************************************************************


                    //Führung
                    DrawerCatalog.FührungsTyp FührungsTyp;
                    // TipOn with the sync option set to "with" or "from 900 mm" gets the sync
                    // variant, but "from 900 mm" falls back to no sync when the compartment is
                    // narrower than 900. For example, 581 gives no sync. Any other guide selection
                    // maps to BLUMOTION.
                    if (aw_PD_FührungsTyp.CurrentValue == MaterialDefaults.SchubkastenFührung.item_TipOn)
                    {
                        if (aw_PD_TIPON_SyncWelle.CurrentValue == item_TIPON_SyncWelle_mit || aw_PD_TIPON_SyncWelle.CurrentValue == item_TIPON_SyncWelle_ab900mm)
                        {
                            FührungsTyp = DrawerCatalog.FührungsTyp.TIPON_mitSync;
                            if (aw_PD_TIPON_SyncWelle.CurrentValue == item_TIPON_SyncWelle_ab900mm && FachBreite < 900)
                            {
                                FührungsTyp = DrawerCatalog.FührungsTyp.TIPON_ohneSync;
                            }
                        }
                        else
                        {
                            FührungsTyp = DrawerCatalog.FührungsTyp.TIPON_ohneSync;
                        }
                    }
                    else
                    {
                        FührungsTyp = DrawerCatalog.FührungsTyp.BLUMOTION;
                    }

                    //SeitenStabilisierung
                    DrawerCatalog.SeitenStabilisierung SeitenstabilisierungVorhanden = DrawerCatalog.SeitenStabilisierung.ohne;
                    // Side stabilisation follows the same rule: "with" always, "from 900 mm" only
                    // for a compartment width of 900 or more, and none otherwise.
                    if (aw_PD_SeitenStabilisierung.CurrentValue == item_SeitenStabilisierung_mit || aw_PD_SeitenStabilisierung.CurrentValue == item_SeitenStabilisierung_ab900mm)
                    {
                        SeitenstabilisierungVorhanden = DrawerCatalog.SeitenStabilisierung.mit;
                        if (aw_PD_SeitenStabilisierung.CurrentValue == item_SeitenStabilisierung_ab900mm && FachBreite < 900)
                        {
                            SeitenstabilisierungVorhanden = DrawerCatalog.SeitenStabilisierung.ohne;
                        }
                    }
                    // SkZone stays null for any drawer type not handled below, and then no drawer
                    // body is built.
                    ITypedItem SkZone = null;

                    if (aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_blum_antaro)
                    {
                        //-Ladentyp
                        AntaroDrawer._LadenTyp Ladentyp = (aw_PD_blumAntaroLadenTyp.CurrentValue == MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_FrontLade) ? AntaroDrawer._LadenTyp.FrontLade : AntaroDrawer._LadenTyp.InnenLade;
                        // An inner drawer sets the front offset to 10, replacing whatever the
                        // inset rules above produced.
                        if (Ladentyp == AntaroDrawer._LadenTyp.InnenLade)
                        {
                            //-wenn stehende Facheinrückung
                            SchubKastenBlendeFertigungsDifferenz = 10;

                        }

                        SkZone = new AntaroDrawer(FührungsTyp, Ladentyp);

                    }

                    if (aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_blum_Legrabox)
                    {
                        //-Zargenfarbe
                        LegraboxDrawer._ZargenFarbe Zargenfarbe = LegraboxDrawer._ZargenFarbe.oriongrau;
                        // Only the white selection changes the side colour, and every other value
                        // keeps oriongrau.
                        if (aw_PD_ZargenFarbe.CurrentValue == item_ZargenFarbe_Weiss)
                        {
                            Zargenfarbe = LegraboxDrawer._ZargenFarbe.seidenweiß;
                        }
                        //-Ladentyp
                        LegraboxDrawer._LadenTyp Ladentyp = (aw_PD_blumAntaroLadenTyp.CurrentValue == MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_FrontLade) ? LegraboxDrawer._LadenTyp.FrontLade : LegraboxDrawer._LadenTyp.InnenLade;
                        if (Ladentyp == LegraboxDrawer._LadenTyp.InnenLade)
                        {
                            //-wenn stehende Facheinrückung
                            SchubKastenBlendeFertigungsDifferenz = 10;
                        }

                        SkZone = new LegraboxDrawer(FührungsTyp, Ladentyp, Zargenfarbe, SeitenstabilisierungVorhanden);

                    }

                    if (aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_DekorSpanLade)
                    {

                        //-Farbe
                        DecorspanDrawer._Farbe Farbe = DecorspanDrawer._Farbe.weiss;
                        // An unknown colour shows a message and keeps the default weiss, so the
                        // drawer is still built.
                        if (aw_PD_DekorLadeFarbe.CurrentValue == MaterialDefaults.SchubkastenDekorSpanLadenDekor.item_DekorLadeFarbe_weiss)
                        {
                            Farbe = DecorspanDrawer._Farbe.weiss;
                        }
                        else if (aw_PD_DekorLadeFarbe.CurrentValue == MaterialDefaults.SchubkastenDekorSpanLadenDekor.item_DekorLadeFarbe_silber)
                        {
                            Farbe = DecorspanDrawer._Farbe.silber;
                        }
                        else if (aw_PD_DekorLadeFarbe.CurrentValue == MaterialDefaults.SchubkastenDekorSpanLadenDekor.item_DekorLadeFarbe_schwarz)
                        {
                            Farbe = DecorspanDrawer._Farbe.schwarz;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Farbe für Dekorspanlade nicht bekannt!", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }

                        SkZone = new DecorspanDrawer(FührungsTyp, SeitenstabilisierungVorhanden, Farbe);


                    }

                    if (aw_PD_Typ.CurrentValue == MaterialDefaults.SchubkastenTyp.item_MassivHolzLade)
                    {
                        //-Ladentyp
                        SolidWoodDrawer._LadenTyp Ladentyp = (aw_PD_MHLadenTyp.CurrentValue == MaterialDefaults.SchubkastenMHLadenTyp.item_FrontLade) ? SolidWoodDrawer._LadenTyp.FrontLade : SolidWoodDrawer._LadenTyp.InnenLade;
                        // A solid-wood inner drawer uses an offset of 13.5.
                        if (Ladentyp == SolidWoodDrawer._LadenTyp.InnenLade)
                        {
                            //-wenn stehende Facheinrückung
                            SchubKastenBlendeFertigungsDifferenz = 13.5f;

                        }
                        SolidWoodDrawer._HolzArt HolzArt = SolidWoodDrawer._HolzArt.Buche;
                        // An unknown wood type shows a message and keeps Buche.
                        if (aw_PD_MHLadeHolzArt.CurrentValue == MaterialDefaults.SchubkastenMHLadenHolzart.item_Buche)
                        {
                            HolzArt = SolidWoodDrawer._HolzArt.Buche;
                        }
                        else if (aw_PD_MHLadeHolzArt.CurrentValue == MaterialDefaults.SchubkastenMHLadenHolzart.item_Eiche)
                        {
                            HolzArt = SolidWoodDrawer._HolzArt.Eiche;
                        }
                        else if (aw_PD_MHLadeHolzArt.CurrentValue == MaterialDefaults.SchubkastenMHLadenHolzart.item_Ahorn)
                        {
                            HolzArt = SolidWoodDrawer._HolzArt.Ahorn;
                        }
                        else if (aw_PD_MHLadeHolzArt.CurrentValue == MaterialDefaults.SchubkastenMHLadenHolzart.item_Nuss)
                        {
                            HolzArt = SolidWoodDrawer._HolzArt.Nuss;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("HolzArt für Massivholzlade nicht bekannt!", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }

                        // Surface and bottom are fixed here and are not read from any input.
                        SolidWoodDrawer._Oberfläche Oberfläche = SolidWoodDrawer._Oberfläche.lackiert;
                        SolidWoodDrawer._Boden Boden = SolidWoodDrawer._Boden.Sperrholz_6mm;
                        //-Griff
                        SolidWoodDrawer._GriffFräsung GriffFräsung = SolidWoodDrawer._GriffFräsung.ohne;

                        // An unknown grip milling shows a message and keeps "ohne".
                        if (aw_PD_MHLadeGriff.CurrentValue == MaterialDefaults.SchubkastenMHLadenGriff.item_ohne)
                        {
                            GriffFräsung = SolidWoodDrawer._GriffFräsung.ohne;
                        }
                        else if (aw_PD_MHLadeGriff.CurrentValue == MaterialDefaults.SchubkastenMHLadenGriff.item_C)
                        {
                            GriffFräsung = SolidWoodDrawer._GriffFräsung.C;
                        }
                        else if (aw_PD_MHLadeGriff.CurrentValue == MaterialDefaults.SchubkastenMHLadenGriff.item_EnglZug)
                        {
                            GriffFräsung = SolidWoodDrawer._GriffFräsung.EnglZug;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Grifffräsung für Massivholzlade nicht bekannt!", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }

                        SkZone = new SolidWoodDrawer(0, 0, 0, Ladentyp, FührungsTyp, SeitenstabilisierungVorhanden, HolzArt, Oberfläche, Boden, GriffFräsung);

                    }

                    //**************************************************************
                    //Aufbau grafische Komponenten der Schubkastenblenden


                    float RelPosy = FachPos.Z - FachAufschlagUnten;
                    // One-based front counter, used in each front's name and in the keys of
                    // fronts, aluminium frames and drawer bodies.
                    int NeueFachnummer = 0;


                    //verfügbarer Raum für Blenden in x Richtung
                    float VerbleibendeBreite_inXRichtung = FachBreite + FachAufschlagLinks + FachAufschlagRechts;

                    // Grain runs along the front only when the first grain-direction item is
                    // selected.
                    bool istMaserung = (aw_PD_MaserRichtungBlende.CurrentValue == items_MaserRichtungBlende[0]) ?true:false;

                    // Upper limit for the drawer body height, applied to every restHöhe below.
                    float max = aw_NB_MaxHöheFürSk.Value;

                    float restHöhe = 0;

                    //*******************************************************************
                    foreach(float einzelBlendenHöhe in ListeSk)
                    {
                        float dieHöhe = einzelBlendenHöhe;

                        #region wenn Blende

                        NeueFachnummer++;

                        Panel3 bt0;
                        if (IstFrontIn_PlattenWerkstoff)
                        {
                            // The front is looked up or created under the key Gruppe + number +
                            // "SKB". X starts one left overlay before the compartment. Y is the
                            // compartment face less the board Width plus the front offset. For
                            // example, with Width 19, an overlay front (offset 0) sits 19 in front
                            // of the face, while an inset board front with offset 19 ends flush
                            // with it.
                            bt0 = Panel3.GetOrCreate(ArtikelTeil, NeueFachnummer.ToString() + ". Sk.-Blende v. Unten", Gruppe + NeueFachnummer.ToString() + "SKB", dieHöhe, VerbleibendeBreite_inXRichtung, SkFront_Mat19er, istMaserung, StandSk19er, StandSk19er, StandSk19er, StandSk19er, new Vector3(FachPos.X - FachAufschlagLinks, FachPos.Y - SkFront_Mat19er.Width + SchubKastenBlendeFertigungsDifferenz, RelPosy), Panel3.FrontOrientation);

                            GripPosition GriffPosierung = GripPosition.Top;
                            // The handle position defaults to top, and the second and third grip
                            // items select centre and bottom.
                            if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[1])
                                GriffPosierung = GripPosition.Center;
                            if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[2])
                                GriffPosierung = GripPosition.Bottom;

                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, bt0, GriffPosierung, Side.Standard, Convert.ToSingle(aw_NB_GriffAbstandInX.Value), 0, HandleOrientation.Horizontal, aw_PD_GriffBearbeitungEinfügen.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja);

                            // A lock is only built when there is a single drawer.
                            if (AnzahlLaden == 1) //nur 1 Schublade
                            {
                                schloss.BuildLock(LockPlanner.FrontTypen.Blende_SchlossOben, bt0, null, BtLinks, BtRechts, BodenOben, BtUnten);
                            }

                            // Board fronts get their buffers here whether or not a drawer body
                            // follows. Other fronts get them only after a drawer body, further
                            // down.
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
                            {
                                BufferCatalog.CreateBufferFront(bt0, BufferCatalog.PufferFrontTyp.SkBlende, FachAufschlagOben, FachAufschlagUnten, FachAufschlagLinks, FachAufschlagRechts);
                            }
                        }
                        else
                        {
                            bt0 = Panel3.GetOrCreate(ArtikelTeil, NeueFachnummer.ToString() + ". Sk.-Blende v. Unten", Gruppe + NeueFachnummer.ToString() + "SKB", dieHöhe, VerbleibendeBreite_inXRichtung, Tür_AluMat, istMaserung, StandSk06er, StandSk06er, StandSk06er, StandSk06er, new Vector3(FachPos.X - FachAufschlagLinks, FachPos.Y - Tür_AluMat.Width + SchubKastenBlendeFertigungsDifferenz, RelPosy), Panel3.FrontOrientation);
                            // Aluminium fronts are marked with an aluminium joint and made
                            // unselectable. The frame is built from them below using the returned
                            // handle info.
                            bt0.Joint = SurfaceKind.Aluminium;
                            bt0.IsSelectable = false;



                            GripPosition GriffPosierung = GripPosition.Top;
                            if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[1])
                                GriffPosierung = GripPosition.Center;
                            if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[2])
                                GriffPosierung = GripPosition.Bottom;

                            HandleCatalog.GriffInfo griffinfo = HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_ALU.CurrentValue, bt0, GriffPosierung, Side.Standard, Convert.ToSingle(aw_NB_GriffAbstandInX.Value), 0, HandleOrientation.Horizontal, aw_PD_GriffBearbeitungEinfügen.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja);

                            //--ALU-Zone
                            AluFrameCarcassDoor AluFrontEinzel = new AluFrameCarcassDoor(bt0, AluRahmenProfil, ProfilFarbe, Füllung, griffinfo);
                            // The aluminium frame is registered under Gruppe + number + "SKAF".
                            BufferCatalog.InsertAluFrame(AluFrontEinzel, Gruppe + NeueFachnummer.ToString() + "SKAF");
                        }


                        // A drawer body is only built when the type is not front-only and a drawer
                        // model was created above.
                        if (aw_PD_Typ.CurrentValue != MaterialDefaults.SchubkastenTyp.item_NurBlende && SkZone!=null)
                        {
                            // The first or only drawer body sits 2 above the compartment floor.
                            // Its position vector is relative to the left panel, and its depth is
                            // the value from the compartment depth less the front offset.
                            float yVonOben = 2;
                            if (AnzahlLaden == 1) //nur 1 Schublade
                            {
                                // A single drawer takes the full compartment height, reduced by a
                                // negative top overlay. It uses the group key without a number.
                                restHöhe = (FachAufschlagOben > 0) ? FachHöhe : FachHöhe + FachAufschlagOben;
                                BufferCatalog.BuildDrawer(SkZone, (restHöhe < max)? restHöhe:max , SkKorpusHöhe - SchubKastenBlendeFertigungsDifferenz, BtLinks,
                                    new Vector3(FachPos.Z + yVonOben - BtLinks.PositionZ, FachPos.Y - BtLinks.PositionY + SchubKastenBlendeFertigungsDifferenz, 0), BtRechts,
                                    bt0,
                                    Gruppe, aw_PD_LadenVerbinder.CurrentValue, IstFrontIn_AluRahmen);
                            }
                            else
                            {
                                if (NeueFachnummer == 1) //erste
                                {
                                    // The first of several bodies loses the bottom overlay and the
                                    // 2 mm lift. For example, 242 - 16 - 2 = 224.
                                    restHöhe = dieHöhe - FachAufschlagUnten - yVonOben;

                                    BufferCatalog.BuildDrawer(SkZone, (restHöhe < max) ? restHöhe : max, SkKorpusHöhe - SchubKastenBlendeFertigungsDifferenz, BtLinks,
                                        new Vector3(FachPos.Z + yVonOben - BtLinks.PositionZ, FachPos.Y - BtLinks.PositionY + SchubKastenBlendeFertigungsDifferenz, 0), BtRechts,
                                        bt0,
                                        Gruppe + NeueFachnummer.ToString(), aw_PD_LadenVerbinder.CurrentValue, IstFrontIn_AluRahmen);


                                }
                                if ((NeueFachnummer > 1) && (NeueFachnummer < AnzahlLaden)) //mittlere
                                {
                                    // Middle bodies take the full front height and start at the
                                    // current front's bottom edge.
                                    restHöhe = dieHöhe;

                                    BufferCatalog.BuildDrawer(SkZone, (restHöhe < max) ? restHöhe : max, SkKorpusHöhe - SchubKastenBlendeFertigungsDifferenz, BtLinks,
                                        new Vector3(RelPosy - BtLinks.PositionZ, FachPos.Y - BtLinks.PositionY + SchubKastenBlendeFertigungsDifferenz, 0), BtRechts,
                                        bt0,
                                        Gruppe + NeueFachnummer.ToString(), aw_PD_LadenVerbinder.CurrentValue, IstFrontIn_AluRahmen);

                                }
                                if (NeueFachnummer == AnzahlLaden) //letzte
                                {
                                    // The last body loses a positive top overlay. For example, 242
                                    // - 16 = 226.
                                    restHöhe = FachAufschlagOben > 0 ? dieHöhe - FachAufschlagOben : dieHöhe;

                                    BufferCatalog.BuildDrawer(SkZone, (restHöhe < max) ? restHöhe : max, SkKorpusHöhe - SchubKastenBlendeFertigungsDifferenz, BtLinks,
                                        new Vector3(RelPosy - BtLinks.PositionZ, FachPos.Y - BtLinks.PositionY + SchubKastenBlendeFertigungsDifferenz, 0), BtRechts,
                                        bt0,
                                        Gruppe + NeueFachnummer.ToString(), aw_PD_LadenVerbinder.CurrentValue, IstFrontIn_AluRahmen);
                                }
                            }


                            // Buffers for fronts that are not board fronts, added only together
                            // with a drawer body.
                            if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit && !IstFrontIn_PlattenWerkstoff)
                            {
                                BufferCatalog.CreateBufferFront(bt0, BufferCatalog.PufferFrontTyp.SkBlende, FachAufschlagOben, FachAufschlagUnten, FachAufschlagLinks, FachAufschlagRechts);
                            }

                        }


                        // Advance to the next front's bottom edge. For example, 19 + 242 + 3 =
                        // 264.
                        RelPosy += dieHöhe + Fuge;

                        //**************************************************************
                        // Korrektur wegen Holzhöheveränderung
                        //**************************************************************
                        if (IstEinzelblendeInHolzHöhenmanipuliert)
                        {
                            // When the front height was fixed, buffer drillings that reach within
                            // 2 mm of the front's Width edge are collected. The comparison is for
                            // the exact type BufferPanel.
                            float wieweitReinschneiden = bt0.Width - 2;
                            List<IBoardPart> HoleListe = new List<IBoardPart>();
                            foreach (IBoardPart Hole in bt0.Drillings)
                            {
                                if (Hole.GetType() == typeof(BufferPanel))
                                {
                                    BufferPanel DieHole = (BufferPanel)Hole;

                                    if (DieHole.PositionX + DieHole.Depth / 2 > wieweitReinschneiden)
                                    {
                                        HoleListe.Add(DieHole);
                                    }
                                }
                            }

                            // Removal runs in a second pass so that Drillings is not changed while
                            // it is being enumerated.
                            foreach (IBoardPart DieHole in HoleListe)
                            {
                                if (bt0.Drillings.Contains(DieHole))
                                {
                                    bt0.Drillings.Remove(DieHole);
                                }
                            }
                            // Removed drillings produce one note saying they were dropped.
                            // Otherwise a marked note warns that the front height was fixed.
                            // Either note goes on the article.
                            if (HoleListe.Count > 0)
                            {
                                PartInfo LöschMeldung = new PartInfo("Bohrungen ausserhalb Sk-Blende!", "Manche Bohrungen befinden sich ausserhalb der Sk-Blende oder liegen zu nah an der Bauteilkante (<2 mm), diese Bohrungen wurden gelöscht!", FachPos, FachHöhe, FachBreite, FachTiefe, ArtikelTeil.Description);
                                ArtikelTeil.Segments.Add(LöschMeldung);
                            }
                            else
                            {
                                PartInfo LöschMeldung = new PartInfo("Sk-Höhe manipuliert!", "Die Höhe der Sk-Blende wurde fix angegeben, das kann zu Fehlern führen!", FachPos, FachHöhe, FachBreite, FachTiefe, ArtikelTeil.Description);
                                LöschMeldung.IsMarked = true;
                                ArtikelTeil.Segments.Add(LöschMeldung);
                            }
                            HoleListe.Clear();
                        }






                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Any failure above adds an error note with the exception message, placed at
                    // the left panel's X and Y and the top of the bottom panel. Parts created
                    // before the failure remain.
                    IPlacementItem FehlerArtikel = BtLinks.Board;
                    Vector3 FehlerPos = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
                    FehlerArtikel.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, FehlerPos, Höhe, Breite, Tiefe, FehlerArtikel.Description));
                }

            }
        }
    }
}
