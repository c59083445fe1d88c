/*
 * Combines a shelf divider and a hinged door over the same space. The value pass recalculates the
 * divider first and then the door, appends their entries in that order, and then raises the
 * minimum of the divider's front recess to the rounded sum of the door's lock offset and door
 * inset. Construction builds the divider and then the door with the same bounding panels, and any
 * exception becomes an error part on the left panel's board.
 */
using System;
using graficInterface;
using System.Collections.Generic;

namespace Core
{
    internal static partial class CabinetZones
    {
        /// <summary>
        /// Datenbasis und Konstruktion Fachteiler + Drehtür
        /// </summary>
        private class Fachteiler_Drehtür : IArtikelZone
        {
            /// <summary>
            /// Prefix and group passed on to both parts.
            /// </summary>
            private string Gruppe;
            /// <summary>
            /// Both parts are created once in the constructor and reused by every value and
            /// construction pass.
            /// </summary>
            private Fachteiler fachteiler;
            private Drehtür drehtuer;
            public ZoneKind ZonenTyp { get; set; }
            public string Name { get; set; }
            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }
            public float yFachStart { get; set; }
            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }

            /// <summary>
            /// Both parts must exist before the closing value pass, which reads them.
            /// </summary>
            public Fachteiler_Drehtür(string Gruppe,
                              float Höhe,
                              float Breite,
                              float Tiefe)
            {
                // Einstellungen für gemeinsame BB-Verwaltung, kann pro Kindklasse hier definiert werden:
                Name = "Fachteiler + Drehtür";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;
                ZonenTyp = ZoneKind.ZoneStandard;

                // Liste der Artikelwerte und Vorlagewerte leeren
                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                fachteiler = new Fachteiler(Gruppe, Höhe, Breite, Tiefe);
                drehtuer = new Drehtür(Gruppe, Höhe, Breite, Tiefe);

                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
            }



            /// <summary>
            /// The lists are cleared and refilled, so repeated calls do not pile up entries; both
            /// parts get the same unchanged size.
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

                fachteiler.ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
                WerteListe.AddRange(fachteiler.WerteListe);
                VorlageWerteListe.AddRange(fachteiler.VorlageWerteListe);

                // The door's values are computed before the divider's recess minimum is taken from
                // its lock offset and inset: 12.6 + 2 gives 14.6, which rounds to 15.
                drehtuer.ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
                WerteListe.AddRange(drehtuer.WerteListe);
                VorlageWerteListe.AddRange(drehtuer.VorlageWerteListe);

                // Einrückung berechnen und in Item schreiben
                fachteiler.aw_NB_RücksprungVorne.Minimum = (int)Math.Round(drehtuer.Schloss.LockOffset + drehtuer.TürEinrückMass);
            }


            /// <summary>
            /// Both parts get the same bounding panels; the divider is built first, so an exception
            /// in it also skips the door.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    fachteiler.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, BtVorne, BtHinten);
                    drehtuer.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, BtVorne, BtHinten);
                    
                }
                catch (Exception ex)
                {
                    // The error part uses the sizes from the last value pass, since this class
                    // sets them nowhere else.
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
