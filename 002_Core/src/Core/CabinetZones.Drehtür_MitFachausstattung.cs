/*
 * Combines a hinged door with a shelf fitting zone that is picked from a pulldown and placed
 * behind the door, set back from the front by an inset value. ArtikelWerteBerechnen rebuilds the
 * value lists in a fixed order: the door's entries first, then the inset heading and input, and
 * then, when FachausstattungHinterTürenSetzen is true, the fitting heading, the pulldown and the
 * nested zone's entries. The nested zone is kept across passes and is recreated only when the
 * pulldown's selection no longer matches its Name. KonstruktionBerechnen measures the interior
 * from the six bounding panels, builds the door, and then builds the nested zone against either
 * the real front panel or a hidden panel moved back by the inset. An exception during construction
 * is caught and shown as an error part on the left panel's board.
 */
using System;
using System.Collections.Generic;
using graficInterface;

namespace Core
{
    internal static partial class CabinetZones
    {

        /// <summary>
        /// Datenbasis und Konstruktion Drehtür + Fachausstattung
        /// </summary>        
        public class Drehtür_MitFachausstattung : IArtikelZone
        {
            /// <summary>
            /// Prefix for every control id created here and the group the controls are registered
            /// under; it is also handed to the door and forms the key of the hidden front panel.
            /// </summary>
            private string Gruppe;
            //-----------------------------------------Facheinrückung-----
            private SettingItem aw_ÜS_Facheinrückung;
            /// <summary>
            /// Front inset of the fitting behind the door; its value shortens the nested zone's
            /// depth and moves the hidden front back, and its minimum is reset from the door's lock
            /// offset and door inset on every value pass.
            /// </summary>
            public NumericInput aw_NB_FachEinrückung_Vorne;
            //---------------------------------------Drehtür--------
            private Drehtür drehtuer;
            //-----------------------------------Fachausstattung---


            private SettingItem aw_ÜS_Fachausstattung;
            /// <summary>
            /// Selects the nested fitting zone by name; its CurrentValue is compared with the held
            /// zone's Name to decide whether a new zone must be created.
            /// </summary>
            public PulldownControl aw_PD_ArtikelZone;
            /// <summary>
            /// Nested zone currently built behind the door; null until the first value pass creates
            /// it, and while it is null neither its values nor its construction are included.
            /// </summary>
            private IArtikelZone ArtikelZone;

            /// <summary>
            /// When false, the fitting heading, the pulldown and the nested zone are left out of
            /// the value lists, and the nested zone is not constructed.
            /// </summary>
            public bool FachausstattungHinterTürenSetzen;

            /// <summary>
            /// Copy of the inset value, refreshed in both the value pass and the construction pass.
            /// </summary>
            public float yFachEinrückung;

            public ZoneKind ZonenTyp { get; set; }
            public string Name { get; set; }
            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }
            public float yFachStart { get; set; }
            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }


            /// <summary>
            /// The door must exist before the closing value pass, because that pass reads it and
            /// its lock values.
            /// </summary>
            public Drehtür_MitFachausstattung(string Gruppe,
                                      float Höhe,
                                      float Breite,
                                      float Tiefe)
            {
                // Einstellungen für gemeinsame BB-Verwaltung, kann pro Kindklasse hier definiert werden:
                Name = "Drehtür";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;
                ZonenTyp = ZoneKind.ZoneStandard;

                // Liste der Artikelwerte und Vorlagewerte leeren
                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                //---------------------------------Facheinrückung-------------------------------------
                aw_ÜS_Facheinrückung = new SettingItem("Facheinrückung", Gruppe, true);
                // Starts at 0 with range 0 to 999; the lower bound is raised later from the door's
                // lock offset and door inset.
                aw_NB_FachEinrückung_Vorne = new NumericInput(Gruppe + "FacheinrückungVorne", "Facheinrückung Vorne", @"ArtikelZone\Facheinrückung\FERUnten", 0, 0, 999, Gruppe, true);

                yFachEinrückung = 0;


                //---------------------------------Drehtür-------------------------------------
                drehtuer = new Drehtür(Gruppe, Höhe, Breite, Tiefe);


                //--------------------------------------Fachausstattung--------------------------------------
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);
                // Offers every zone kind from Zones with the empty zone preselected, under the
                // same '#Fach_1' group as the fitting heading.
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "", "ArtikelZone", Zones, ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_1", true);
                // Set before the value pass below, so the first pass already builds the nested
                // zone.
                FachausstattungHinterTürenSetzen = true;

                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
            }



            /// <summary>
            /// Stores the new size and rebuilds both lists; they are cleared first, so repeated
            /// calls do not pile up entries.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe,
                                              float FachBreite,
                                              float FachTiefe)
            {
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                // Liste leeren
                WerteListe.Clear();
                VorlageWerteListe.Clear();


                // The door is recalculated with the full size, not the inset-reduced depth, and
                // its entries come first in both lists.
                drehtuer.ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
                WerteListe.AddRange(drehtuer.WerteListe);
                VorlageWerteListe.AddRange(drehtuer.VorlageWerteListe);


                WerteListe.Add(aw_ÜS_Facheinrückung);

                WerteListe.Add(aw_NB_FachEinrückung_Vorne);
                // Read before the minimum is updated at the end of this method, so this pass uses
                // the value as it stood on entry. The new minimum is round(LockOffset +
                // TürEinrückMass): 12.4 + 2 gives 14, and a midpoint such as 14.5 rounds to the
                // even 14.
                yFachEinrückung = aw_NB_FachEinrückung_Vorne.Value;


                if (FachausstattungHinterTürenSetzen)
                {

                    float LFachHöhe = FachHöhe;
                    float LFachBreite = FachBreite;
                    // Only the depth is reduced: with a depth of 560 and an inset of 20 the nested
                    // zone gets 540, while height and width pass through unchanged.
                    float LFachTiefe = FachTiefe - aw_NB_FachEinrückung_Vorne.Value;

                    WerteListe.Add(aw_ÜS_Fachausstattung);
                    WerteListe.Add(aw_PD_ArtikelZone);
                    // Recreating only on a changed selection keeps the existing nested zone, and
                    // the state of its own controls, across passes while the selection stays the
                    // same.
                    if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                    {
                        ArtikelZone = CabinetZones.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit, LFachHöhe, LFachBreite, LFachTiefe);
                    }

                    // Werteberechnung der Zone (üA, be, +-)
                    if (ArtikelZone != null)
                    {

                        // Sizes are written to the zone and also passed to its own value pass, so
                        // a reused zone picks up the new dimensions.
                        ArtikelZone.Höhe = LFachHöhe;
                        ArtikelZone.Breite = LFachBreite;
                        ArtikelZone.Tiefe = LFachTiefe;
                        ArtikelZone.ArtikelWerteBerechnen(LFachHöhe, LFachBreite, LFachTiefe);

                        // Nested entries are appended after the pulldown, so they follow it in the
                        // list.
                        WerteListe.AddRange(ArtikelZone.WerteListe);
                        VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);

                    }
                }

                // Einrückung berechnen und in Item schreiben
                aw_NB_FachEinrückung_Vorne.Minimum = (int)Math.Round(drehtuer.Schloss.LockOffset + drehtuer.TürEinrückMass);

            }


            /// <summary>
            /// Builds the door and the nested fitting inside the space bounded by the six panels;
            /// only the first entry of BtOben is used.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    // With an empty BtOben or more than two entries this stays null, the height
                    // line below throws, and the catch reports the failure.
                    Panel3 BtObenHinten = null;
                    if (BtOben.Length == 1) BtObenHinten = BtOben[0];
                    if (BtOben.Length == 2)
                    {
                        BtObenHinten = BtOben[0];
                    }

                    // The left panel's board owns the hidden front panel created below.
                    IPlacementItem LItem = BtLinks.Board;

                    // Interior corner: the left panel's X, the back face of the front panel in Y,
                    // and the top face of the bottom panel in Z; the hidden front is placed from
                    // this point.
                    Vector3 PDefault = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);

                    // Top at 720 and a 19 thick bottom at 0 give a height of 701; width subtracts
                    // the right panel's thickness and depth the front panel's thickness in the
                    // same way.
                    Höhe = BtObenHinten.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;

                    yFachEinrückung = aw_NB_FachEinrückung_Vorne.Value;

                    //-------------------------READ-------------------------------------
                    float LFacheinrückung = aw_NB_FachEinrückung_Vorne.Value;
                    float LFachHöhe = Höhe;
                    float LFachBreite = Breite;



                    //-------------------------CONSTRUCT-------------------------------------
                    drehtuer.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, BtVorne, BtHinten);

                    if (ArtikelZone != null && FachausstattungHinterTürenSetzen)
                    {
                        //virtuellen Boden erstellen
                        Panel3 LBt_Boden = null;
                        // Only an inset of exactly zero uses the real front panel as the fitting's
                        // front boundary; any other value gets a separate hidden panel.
                        if (LFacheinrückung == 0)
                        {
                            LBt_Boden = BtVorne;
                        }
                        else
                        {
                            //Der Boden ist nach hinten verschoben
                            LBt_Boden = Panel3.GetOrCreate(LItem, "Virtuelle Front", Gruppe + "vFR", LFachHöhe, LFachBreite, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(PDefault.X, PDefault.Y + LFacheinrückung, PDefault.Z), Panel3.FrontOrientation);
                            // The hidden, unselectable panel keyed by Gruppe + "vFR" sits the
                            // inset distance behind the interior front face and serves only as the
                            // fitting's front reference.
                            LBt_Boden.IsHidden = true;
                            LBt_Boden.IsSelectable = false;
                            LBt_Boden.Joint = SurfaceKind.dtOberBoden;
                        }

                        //Fachausstattung erstellen
                        ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, LBt_Boden, BtHinten);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception becomes a PartInfo carrying the message and the current sizes,
                    // added to the left panel's board, so the error shows in the model and is not
                    // passed on.
                    IPlacementItem pItem = BtLinks.Board;
                    PartInfo LFehler = new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message,
                                                     "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message,
                                                     new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness),
                                                     Höhe,
                                                     Breite,
                                                     Tiefe,
                                                     pItem.Description);
                    pItem.Segments.Add(LFehler);
                }
            }




        }


    }
}
