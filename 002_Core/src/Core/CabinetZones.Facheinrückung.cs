/*
 * Sets up the Facheinrückung zone of a cabinet compartment. The constructor stores the compartment
 * size and group key. It then creates a header setting, six numeric side inputs and a second
 * header with a pulldown over Zones. Only after that does it compute the article values and apply
 * the template selections, so both steps see controls that already exist.
 */
using System.Collections.Generic;


namespace Core
{
    internal static partial class CabinetZones
    {
        private partial class Facheinrückung : IArtikelZone
        {
            private string Gruppe;
            private SettingItem aw_ÜS_Facheinrückung;
            public NumericInput aw_NB_FachEinrückung_Vorne;
            private NumericInput aw_NB_FachEinrückung_Hinten;
            private NumericInput aw_NB_FachEinrückung_Links;
            private NumericInput aw_NB_FachEinrückung_Rechts;
            private NumericInput aw_NB_FachEinrückung_Oben;
            private NumericInput aw_NB_FachEinrückung_Unten;

            private SettingItem aw_ÜS_Fachausstattung;
            public PulldownControl aw_PD_ArtikelZone;
            private IArtikelZone ArtikelZone;
            #region IArtikelZone Member

            public ZoneKind ZonenTyp { get; set; }

            public string Name { get; set; }

            public float Höhe { get; set; }

            public float Breite { get; set; }

            public float Tiefe { get; set; }

            public float yFachStart { get; set; }

            public List<IValueEntry> WerteListe { get; set; }

            public List<IValueEntry> VorlageWerteListe { get; set; }

            #endregion

            /// <summary>
            /// Höhe, Breite and Tiefe are stored on the zone and also passed straight to
            /// ArtikelWerteBerechnen, so the computed values use the dimensions the zone was built
            /// with.
            /// </summary>
            public Facheinrückung(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                Name = "Facheinrückung";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;

                ZonenTyp = ZoneKind.ZoneStandard;
                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                aw_ÜS_Facheinrückung = new SettingItem("Facheinrückung", Gruppe, true);

                // Each side input gets a key prefixed with Gruppe, a default of 0 and an allowed
                // range of -9999 to 9999. Negative values are therefore accepted. The prefix keeps
                // the keys of several zones in one article apart.
                aw_NB_FachEinrückung_Vorne = new NumericInput(Gruppe + "FacheinrückungVorne", "Vorne", "ArtikelZone\\Facheinrückung\\FERUnten", 0, -9999, 9999, Gruppe, true);

                aw_NB_FachEinrückung_Hinten = new NumericInput(Gruppe + "FacheinrückungHinten", "Hinten", "ArtikelZone\\Facheinrückung\\FEROben", 0, -9999, 9999, Gruppe, true);

                aw_NB_FachEinrückung_Links = new NumericInput(Gruppe + "FacheinrückungLinks", "Links", "ArtikelZone\\Facheinrückung\\FERLinks", 0, -9999, 9999, Gruppe, true);

                aw_NB_FachEinrückung_Rechts = new NumericInput(Gruppe + "FacheinrückungRechts", "Rechts", "ArtikelZone\\Facheinrückung\\FERRechts", 0, -9999, 9999, Gruppe, true);

                aw_NB_FachEinrückung_Oben = new NumericInput(Gruppe + "FacheinrückungOben", "Oben", "ArtikelZone\\Facheinrückung\\FEROben", 0, -9999, 9999, Gruppe, true);

                aw_NB_FachEinrückung_Unten = new NumericInput(Gruppe + "FacheinrückungUnten", "Unten", "ArtikelZone\\Facheinrückung\\FERUnten", 0, -9999, 9999, Gruppe, true);

                // The fit-out header and the pulldown below share the group key Gruppe +
                // "#Fach_1", unlike the side inputs, which use Gruppe alone.
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);

                // The pulldown offers the Zones list and starts at ZonenItem.ArtikelZone_Leer.
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "", "ArtikelZone", Zones, ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_1", true);


                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);

                // This must run after all controls above are created, because it receives the
                // fully built zone.
                ArticleTemplate.ApplySelections(this);

            }

        }

    }
}
