/*
 * Declares the state of the Fach_in_Fach zone: the IArtikelZone properties plus, for each of two
 * nested sub-zones, a heading, a public selection pulldown and the sub-zone object itself.
 */
using graficInterface;
using System.Collections.Generic;

namespace Core
{
    static partial class CabinetZones
    {
        /// <summary>Artikelzone vom Typ Fach_in_Fach erstellen</summary>
        private partial class Fach_in_Fach : IArtikelZone
        {
            //Eigenschaften
            public ZoneKind ZonenTyp { get; set; }
            public string Name { get; set; }
            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }
            public float yFachStart { get; set; }
            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }

            //Ausstattung für das Fach InFach
            string Gruppe;
            SettingItem aw_ÜS_Fachausstattung1;
            /// <summary>
            /// The two pulldowns are public, while the headings, group key and the nested zones
            /// they select are private.
            /// </summary>
            public PulldownControl aw_PD_ArtikelZone1;
            IArtikelZone ArtikelZone1;
            SettingItem aw_ÜS_Fachausstattung2;
            public PulldownControl aw_PD_ArtikelZone2;
            IArtikelZone ArtikelZone2;
        }
    }
}
