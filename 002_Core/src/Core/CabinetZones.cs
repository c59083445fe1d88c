/*
 * Turns a zone category text into a new zone object. ZonenItem holds the category texts, Zones
 * lists them in a fixed order, and CreateZone matches a text against string literals to build the
 * matching IArtikelZone class from a name and three float values. Each text Zones holds at startup
 * matches a case in CreateZone, which also accepts four texts that Zones does not list.
 * Freies_Bauteil is declared here as a partial class. Its fields hold option texts, option arrays
 * and the headings, pulldowns and numeric inputs for each of its setting groups, along with the
 * properties IArtikelZone requires.
 */
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Collections.Generic;
namespace Core {
    static partial class CabinetZones {
        /// <summary>
        /// The fields are static but not const, so they cannot be case labels. CreateZone repeats
        /// the same texts as literals, and Zones copies the values present when CabinetZones is
        /// first initialized. Assigning a new value to a field later therefore reaches neither of
        /// them.
        /// </summary>
        public static class ZonenItem {
            public static string ArtikelZone_Leer           = "Leer";
            public static string ArtikelZone_Aussenseiten   = "Aussenseiten";
            public static string ArtikelZone_Ober_Unterboden= "Ober + Unterboden";
            public static string ArtikelZone_Rückwand       = "Rückwand";
            public static string ArtikelZone_Mittelseiten   = "Mittelseiten";
            public static string ArtikelZone_Mittelböden   = "Mittelböden";
            public static string ArtikelZone_Fachteiler     = "Fachteiler";
            public static string ArtikelZone_Drehtür        = "Drehtür";
            public static string ArtikelZone_Schubkästen    = "Schubkästen";
            public static string ArtikelZone_Schiebetüren   = "Schiebetüren";
            public static string ArtikelZone_Klappe         = "Klappe";
            public static string ArtikelZone_FreiesBauteil  = "Freies Bauteil";
            public static string ArtikelZone_FachEinrückung = "Facheinrückung";
            public static string ArtikelZone_Fach_in_Fach   = "Fach in Fach";
            public static string ArtikelZone_ConatinerSet   = "Containerset";
        }	
        /// <summary>
        /// Its 15 entries run from Leer to Containerset in this order and are all among the texts
        /// CreateZone accepts.
        /// </summary>
        public static string[] Zones =
        {
            ZonenItem.ArtikelZone_Leer,
            ZonenItem.ArtikelZone_Aussenseiten,
            ZonenItem.ArtikelZone_Ober_Unterboden,
            ZonenItem.ArtikelZone_Rückwand,
            ZonenItem.ArtikelZone_Mittelseiten,
            ZonenItem.ArtikelZone_Mittelböden,
            ZonenItem.ArtikelZone_Fachteiler,
            ZonenItem.ArtikelZone_Drehtür,
            ZonenItem.ArtikelZone_Schubkästen,
            ZonenItem.ArtikelZone_Schiebetüren,
            ZonenItem.ArtikelZone_Klappe,            
            ZonenItem.ArtikelZone_FreiesBauteil,
            ZonenItem.ArtikelZone_FachEinrückung,
            ZonenItem.ArtikelZone_Fach_in_Fach,
            ZonenItem.ArtikelZone_ConatinerSet,
        };
		
        /// <summary>
        /// Matches Catergory exactly and case-sensitively, then passes name0, x, y and z unchanged
        /// to the chosen constructor. A null or unknown category falls to the default branch and
        /// returns null, so callers must check the result before using it.
        /// </summary>
        public static IArtikelZone CreateZone(string Catergory,string name0, float x, float y, float z) {
            switch (Catergory) {
				case "Leer":        return new Leer(name0, x, y, z);
				case "Ober + Unterboden": return new Ober_Unterboden(name0, x, y, z);
				case "Aussenseiten":return new Aussenseiten(name0, x, y, z);
				case "Mittelseiten": return new Mittelseiten(name0, x, y, z);
				case "Mittelböden":  return new Mittelböden(name0, x, y, z);
				case "Rückwand":    return new Rückwand(name0, x, y, z);
				case "Fachteiler":  return new Fachteiler(name0, x, y, z);
				// "Nur Drehtür" builds the Drehtür class, while the Drehtür text listed in Zones
				// builds Drehtür_MitFachausstattung. Likewise "Nur Klappe" builds Klappe_Nur and
				// "Klappe" builds Klappe.
				case "Nur Drehtür": return new Drehtür(name0, x, y, z);
				case "Drehtür":     return new Drehtür_MitFachausstattung(name0, x, y, z);
				case "Nur Klappe": return new Klappe_Nur(name0, x, y, z);
				// This text, "Fachteiler + Klappe", "Nur Drehtür" and "Nur Klappe" are the four
				// accepted texts that appear neither in ZonenItem nor in Zones.
				case "Fachteiler + Drehtür": return new Fachteiler_Drehtür(name0, x, y, z);
				case "Fachteiler + Klappe": return new Fachteiler_Klappe(name0, x, y, z);
				case "Schubkästen": return new Schubkästen(name0, x, y, z);
				case "Freies Bauteil": return new Freies_Bauteil(name0, x, y, z);
				case "Facheinrückung": return new Facheinrückung(name0, x, y, z);
				case "Schiebetüren": return new Schiebetüren(name0, x, y, z);
				case "Klappe": return new Klappe(name0, x, y, z);
				case "Containerset": return new Containerset(name0, x, y, z);
				case "Fach in Fach": return new Fach_in_Fach(name0, x, y, z);
				default:
                return null;
            }
        }
		private partial class Freies_Bauteil : IArtikelZone {
            //--------------------------------
            string Gruppe;
			#region a4) fixe Auswahlmöglichkeiten.
			/// <summary>
			/// Starts as wieSeite. The three texts below give the choices parallel to the side, the
			/// floor and the back wall.
			/// </summary>
			CabinetZones.Freies_Bauteil.Ausrichtung BauteilAusrichtung = Ausrichtung.wieSeite ;
            string item_AusrichtungWieSeite = "in Parallel zur Seite";
            string item_AusrichtungWieBoden = "in Parallel zum Boden";
            string item_AusrichtungWieRückwand = "in Parallel zur Rückwand";
            /// <summary>
            /// Starts with three null slots, one for each orientation text above. The initializer
            /// does not place the texts in it.
            /// </summary>
            string[] items_FreiesBauteilAusrichtung = new string[3];
            PulldownControl aw_PD_FreiesBauteilAusrichtung;
			#endregion
			#region b) Auswahlmöglichkeit - TeilerTyp
			/// <summary>
			/// Starts as Bauteil, the choice where the divider is a real component at its assigned
			/// position.
			/// </summary>
			CabinetZones.Freies_Bauteil.Teilertyp TeilerTyp = Teilertyp.Bauteil;
            string item_TeilerTyp_Bauteil = "Fachteiler is Bauteil an der zugewiesenen Position";
            string item_TeilerTyp_Virtuell0mm = "Fachteiler als virtuellen Platzhalter schieben";
            /// <summary>
            /// Two null slots, one for each divider-type text above.
            /// </summary>
            string[] items_TeilerTyp = new string[2];
            PulldownControl aw_PD_TeilerTyp;
			#endregion
			#region c) Auswahlmöglichkeit - Bearbeitungen Übertragen
			string item_BearbeitungÜbertragen_Ja = "Bearbeitung übertragen";
            string item_BearbeitungÜbertragen_Nein = "Bearbeitung nicht übertragen";
            /// <summary>
            /// Two null slots, for the transfer and no-transfer texts above.
            /// </summary>
            string[] items_BearbeitungÜbertragen = new string[2];
            PulldownControl aw_PD_BearbeitungÜbertragen;
			#endregion
			//XML: ÜS_material
			CabinetZones.Freies_Bauteil.MatDicke MaterialDicke = MatDicke.MatDicke40er;
            /// <summary>
            /// Heading item for the material group. MaterialDicke below starts at MatDicke40er, the
            /// last of the five thicknesses.
            /// </summary>
            SettingItem aw_ÜS_Material;
            string item_MateriaDicke_08er     = "8 mm";
            string item_MateriaDicke_16er     = "16 mm";
            string item_MateriaDicke_19er     = "19 mm";
            string item_MateriaDicke_30er     = "30 mm";
            string item_MateriaDicke_40er     = "40 mm";
            /// <summary>
            /// Five null slots, one for each thickness text from 8 mm to 40 mm.
            /// </summary>
            string[] items_MaterialDicke = new string[5];
            PulldownControl aw_PD_MaterialDicke;
            /// <summary>
            /// Each thickness has its own material-type and material pulldown, paired by suffix.
            /// For example, 16 mm matches aw_PD_MaterialTyp_16er and aw_PD_Material_16er.
            /// </summary>
            PulldownControl aw_PD_MaterialTyp_08er;
            PulldownControl aw_PD_Material_08er;
            PulldownControl aw_PD_MaterialTyp_16er;
            PulldownControl aw_PD_Material_16er;
            PulldownControl aw_PD_MaterialTyp_19er;
            PulldownControl aw_PD_Material_19er;
            PulldownControl aw_PD_MaterialTyp_30er;
            PulldownControl aw_PD_Material_30er;
            PulldownControl aw_PD_MaterialTyp_40er;
            PulldownControl aw_PD_Material_40er;
            /// <summary>
            /// Each orientation offers the two axes that lie in its plane: height or depth for the
            /// side, width or depth for the floor, height or width for the back wall. The depth and
            /// height texts repeat across these lists.
            /// </summary>
            string item_wSeite_MaserRichtung_InHöhe = "Maßerichtung in Höhe";
            string item_wSeite_MaserRichtung_InTiefe = "Maßerichtung in Tiefe";
            string[] items_wSeite_MaserRichtung = new string[2];
            PulldownControl aw_PD_wSeite_MaserRichtung;
            string item_wBoden_MaserRichtung_InBreite = "Maßerichtung in Breite";
            string item_wBoden_MaserRichtung_InTiefe = "Maßerichtung in Tiefe";
            string[] items_wBoden_MaserRichtung = new string[2];
            PulldownControl aw_PD_wBoden_MaserRichtung;
            string item_wRückwand_MaserRichtung_InHöhe = "Maßerichtung in Höhe";
            string item_wRückwand_MaserRichtung_InBreite = "Maßerichtung in Breite";
            string[] items_wRückwand_MaserRichtung = new string[2];
            PulldownControl aw_PD_wRückwand_MaserRichtung;
            //XML: ÜS_Kanten
            SettingItem aw_ÜS_Kanten;
     
            /// <summary>
            /// Thirty edge pulldowns: six edges (front, back, top, bottom, left, right) for each of
            /// the five thicknesses, grouped by thickness suffix.
            /// </summary>
            PulldownControl aw_PD_KanteVorne_08er;
            PulldownControl aw_PD_KanteHinten_08er;
            PulldownControl aw_PD_KanteOben_08er;
            PulldownControl aw_PD_KanteUnten_08er;
            PulldownControl aw_PD_KanteLinks_08er;
            PulldownControl aw_PD_KanteRechts_08er;
            PulldownControl aw_PD_KanteVorne_16er;
            PulldownControl aw_PD_KanteHinten_16er;
            PulldownControl aw_PD_KanteOben_16er;
            PulldownControl aw_PD_KanteUnten_16er;
            PulldownControl aw_PD_KanteLinks_16er;
            PulldownControl aw_PD_KanteRechts_16er;
            PulldownControl aw_PD_KanteVorne_19er;
            PulldownControl aw_PD_KanteHinten_19er;
            PulldownControl aw_PD_KanteOben_19er;
            PulldownControl aw_PD_KanteUnten_19er;
            PulldownControl aw_PD_KanteLinks_19er;
            PulldownControl aw_PD_KanteRechts_19er;
            PulldownControl aw_PD_KanteVorne_30er;
            PulldownControl aw_PD_KanteHinten_30er;
            PulldownControl aw_PD_KanteOben_30er;
            PulldownControl aw_PD_KanteUnten_30er;
            PulldownControl aw_PD_KanteLinks_30er;
            PulldownControl aw_PD_KanteRechts_30er;
            PulldownControl aw_PD_KanteVorne_40er;
            PulldownControl aw_PD_KanteHinten_40er;
            PulldownControl aw_PD_KanteOben_40er;
            PulldownControl aw_PD_KanteUnten_40er;
            PulldownControl aw_PD_KanteLinks_40er;
            PulldownControl aw_PD_KanteRechts_40er;
			ReportLayout plattenSet;
			DisplayItem plattenMat;
            	
            /// <summary>
            /// One style per edge, covering the same six edges as the pulldowns above but without a
            /// thickness suffix.
            /// </summary>
            ItemStyle KanteVorne;
            ItemStyle KanteHinten;
            ItemStyle KanteOben;
            ItemStyle KanteUnten;
            ItemStyle KanteLinks;
            ItemStyle KanteRechts;
            //XML: ÜS_Korpusverbinder
            SettingItem aw_ÜS_Korpusverbinder;
            /// <summary>
            /// One connector pulldown for each of the six faces, in the order top, bottom, front,
            /// back, left, right.
            /// </summary>
            PulldownControl aw_PD_Korpusverbinder_Oben;
            PulldownControl aw_PD_Korpusverbinder_Unten;
            PulldownControl aw_PD_Korpusverbinder_Vorne;
            PulldownControl aw_PD_Korpusverbinder_Hinten;
            PulldownControl aw_PD_Korpusverbinder_Links;
            PulldownControl aw_PD_Korpusverbinder_Rechts;
            //XML: ÜS_KorpusverbinderVersatz
            SettingItem aw_ÜS_KorpusverbinderVersatz;
            /// <summary>
            /// Offset inputs for the same six faces as the connector pulldowns, declared in a
            /// different order starting with front.
            /// </summary>
            NumericInput aw_NB_KorpusverbinderVersatz_Vorne;
            NumericInput aw_NB_KorpusverbinderVersatz_Hinten;
            NumericInput aw_NB_KorpusverbinderVersatz_Links;
            NumericInput aw_NB_KorpusverbinderVersatz_Rechts;
            NumericInput aw_NB_KorpusverbinderVersatz_Oben;
            NumericInput aw_NB_KorpusverbinderVersatz_Unten;
            //XML: Korpusverbinder_Drehen
            string item_KVB_Drehen_Nein = "nicht drehen";
            string item_KVB_Drehen_BeimErstenBt = "am ersten Bearbeitungstisch";
            string item_KVB_Drehen_BeimLetztenBt = "am letzten Bearbeitungstisch";
            /// <summary>
            /// Three null slots, matching the three texts above: no rotation, at the first
            /// machining table, at the last machining table.
            /// </summary>
            string[] items_Korpusverbinder_Drehen = new string[3];
            PulldownControl aw_PD_Korpusverbinder_Drehen;
            //XML: ÜS_Kantenverschiebung
            SettingItem aw_ÜS_Kantenverschiebung;
            /// <summary>
            /// Edge allowance inputs, one per face, for the six faces.
            /// </summary>
            NumericInput aw_NB_KantenAufmaß_Links;
            NumericInput aw_NB_KantenAufmaß_Rechts;
            NumericInput aw_NB_KantenAufmaß_Vorne;
            NumericInput aw_NB_KantenAufmaß_Hinten;
            NumericInput aw_NB_KantenAufmaß_Oben;
            NumericInput aw_NB_KantenAufmaß_Unten;
            //XML: ÜS_LineareTeilung
            SettingItem aw_ÜS_LineareTeilung;
            /// <summary>
            /// One division input per orientation, each along the axis named in its suffix: X for
            /// the side, Z for the floor, Y for the back wall. aktuelleLineareTeilung holds a
            /// single LinearDivision rather than one per orientation.
            /// </summary>
            PanelInputField aw_LT_wSeiteTeilung_X;
            PanelInputField aw_LT_wBodenTeilung_Z;
            PanelInputField aw_LT_wRückwandTeilung_Y;
            LinearDivision aktuelleLineareTeilung;
            //XML: ÜS_BauteilText
            PulldownControl aw_PD_wSeiteBauteilText1;
            PulldownControl aw_PD_wSeiteBauteilText2;
            PulldownControl aw_PD_wBodenBauteilText1;
            PulldownControl aw_PD_wBodenBauteilText2;
            PulldownControl aw_PD_wRückwandBauteilText1;
            PulldownControl aw_PD_wRückwandBauteilText2;
            //--------------------------------
            List<IArtikelZone> FachListe_ArtikelZonen;
            List<SettingItem> FachListe_Überschriften;
            List<PulldownControl> FachListe_Pulldowns;
            #region Main_Parameters
            
            /// <summary>
            /// Auto-property with no initializer, so it is null until set; the same holds for
            /// VorlageWerteListe.
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }
           
            /// <summary>
            /// Auto-properties with no initializers: ZonenTyp starts at its enum default, Name at
            /// null, and yFachStart, Höhe, Breite and Tiefe at 0 until assigned.
            /// </summary>
            public ZoneKind ZonenTyp { get; set; }
            public float yFachStart { get; set; }
            public string Name { get; set; }
            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }

            #endregion
        }
    }
}
