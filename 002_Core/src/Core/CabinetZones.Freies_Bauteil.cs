/*
 * Sets up one cabinet zone of type Freies_Bauteil by building every choice it offers. The
 * constructor stores the zone's size and group, then creates pulldowns, headings and numeric
 * inputs for orientation, divider type, board thickness, material, grain direction, edging,
 * component text, linear division, edge shift and connectors. Each thickness gets its own
 * material-type pulldown, material pulldown and six edge pulldowns. BoardPulldownControls helpers
 * are built from those controls. The closing calls to ArtikelWerteBerechnen and
 * ArticleTemplate.ApplySelections come last, after every control field has been assigned.
 */
using System.Windows.Forms;
using System.Collections.Generic;


namespace Core
{
	internal static partial class CabinetZones
	{
		private partial class Freies_Bauteil : IArtikelZone
		{
			string BauteilText = "";
			string FachBezeichnungSuffix = ". Fach von links";

			// Bauteilausrichtung

			// Teilertyp

			// Material, Material-Typen und Material-Dicken

			// Konstruktor
			public Freies_Bauteil(string Gruppe, float Höhe, float Breite, float Tiefe)
			{
				// The dimensions and Gruppe are assigned first. Every control key below is Gruppe
				// plus a fixed suffix, so two zones with different Gruppe values give different
				// keys for the same setting.
				Name = "Freies Bauteil";
				this.Höhe = Höhe;
				this.Breite = Breite;
				this.Tiefe = Tiefe;
				this.Gruppe = Gruppe;
				ZonenTyp = ZoneKind.ZoneStandard;
				// Both value lists start empty here. Nothing in this constructor adds to them.
				WerteListe = new List<IValueEntry>();
				VorlageWerteListe = new List<IValueEntry>();
				// The enum field and the pulldown default (item_AusrichtungWieSeite) are set to
				// the same choice. If one is changed, change the other too, or the stored value
				// and the shown selection start out different.
				BauteilAusrichtung = Ausrichtung.wieSeite;
				item_AusrichtungWieSeite = "wie Seite";
				item_AusrichtungWieBoden = "wie Boden";
				item_AusrichtungWieRückwand = "wie Rückwand";
				// Array order sets the order of the pulldown items. The selection is passed as the
				// string itself, not as an index.
				items_FreiesBauteilAusrichtung = new string[] { item_AusrichtungWieSeite, item_AusrichtungWieBoden, item_AusrichtungWieRückwand };
				aw_PD_FreiesBauteilAusrichtung = new PulldownControl(Gruppe + "BtAusrichtung", "Bauteilausrichtung", "", "", items_FreiesBauteilAusrichtung, item_AusrichtungWieSeite, Gruppe, true);
				// As with the orientation, the enum starts at Bauteil and the pulldown below
				// defaults to item_TeilerTyp_Bauteil, so both agree at construction.
				TeilerTyp = Teilertyp.Bauteil;
				item_TeilerTyp_Bauteil = "Bauteil";
				item_TeilerTyp_Virtuell0mm = "Virtueller Teiler 0 mm";
				items_TeilerTyp = new string[] { item_TeilerTyp_Bauteil, item_TeilerTyp_Virtuell0mm };
				aw_PD_TeilerTyp = new PulldownControl(Gruppe + "TeilerTyp", "Teilertyp", "", "", items_TeilerTyp, item_TeilerTyp_Bauteil, Gruppe, true);
				item_BearbeitungÜbertragen_Ja = "Ja";
				item_BearbeitungÜbertragen_Nein = "Nein";
				items_BearbeitungÜbertragen = new string[] { item_BearbeitungÜbertragen_Ja, item_BearbeitungÜbertragen_Nein };
				// Defaults to "Nein", the second entry, not the first.
				aw_PD_BearbeitungÜbertragen = new PulldownControl(Gruppe + "BearbÜbertr", "Bearbeitung übertragen", "", "", items_BearbeitungÜbertragen, item_BearbeitungÜbertragen_Nein, Gruppe, true);
				aw_ÜS_Material = new SettingItem("Material", Gruppe, true);
				// MatDicke19er matches the pulldown default item_MateriaDicke_19er passed below,
				// so the stored thickness and the shown choice begin in step.
				MaterialDicke = MatDicke.MatDicke19er;
				item_MateriaDicke_08er = "ca 8mm";
				item_MateriaDicke_16er = "ca 16mm";
				item_MateriaDicke_19er = "ca 19mm";
				item_MateriaDicke_30er = "ca 25mm";
				item_MateriaDicke_40er = "ca 38mm";
				// The thickness pulldown gets exactly the four strings listed in this array, in
				// this order, and defaults to item_MateriaDicke_19er.
				items_MaterialDicke = new string[] 
				{
					 item_MateriaDicke_16er,
					 item_MateriaDicke_19er,
					 item_MateriaDicke_30er,
					 item_MateriaDicke_40er
				};
				aw_PD_MaterialDicke = new PulldownControl(Gruppe + "MatDicke", "Materialstärke", "", "", items_MaterialDicke, item_MateriaDicke_19er, Gruppe, true);
				// Every thickness repeats the same pattern. First a material-type pulldown is
				// filled from the matching MaterialDefaults list and its StdItem. Then a material
				// pulldown is built with null items and a null selection. Then a Platten_Korpus
				// helper receives both. No reference to the helper is kept, so it matters only for
				// what its constructor does with the two controls.
				aw_PD_MaterialTyp_08er = new PulldownControl(Gruppe + "MaterialTyp_08er", "Materialtyp", "", "",
					MaterialDefaults.MatTyp_Korpus08er.itemList, MaterialDefaults.MatTyp_Korpus08er.StdItem, Gruppe, true);
				aw_PD_Material_08er = new PulldownControl(Gruppe + "Material_08er", "Material", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Platten_Korpus_08er(aw_PD_MaterialTyp_08er, aw_PD_Material_08er);
				aw_PD_MaterialTyp_16er = new PulldownControl(Gruppe + "MaterialTyp_16er", "Materialtyp", "", "",
					MaterialDefaults.MatTyp_Korpus16er.itemList, MaterialDefaults.MatTyp_Korpus16er.StdItem, Gruppe, true);
				aw_PD_Material_16er = new PulldownControl(Gruppe + "Material_16er", "Material", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Platten_Korpus_16er(aw_PD_MaterialTyp_16er, aw_PD_Material_16er);
				// Only the 19er type and material pulldowns pass an ItemCode (ItemCode01 and
				// ItemCode02). The other thicknesses call the overload without one.
				aw_PD_MaterialTyp_19er = new PulldownControl(Gruppe + "MaterialTyp_19er", "Materialtyp", "", "",
					MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, Gruppe, true, ItemCode.ItemCode01);
				aw_PD_Material_19er = new PulldownControl(Gruppe + "Material_19er", "Material", "", "", null, null, Gruppe, true, ItemCode.ItemCode02);
				new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_Material_19er);
				aw_PD_MaterialTyp_30er = new PulldownControl(Gruppe + "MaterialTyp_30er", "Materialtyp", "", "",
					MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, Gruppe, true);
				aw_PD_Material_30er = new PulldownControl(Gruppe + "Material_30er", "Material", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Platten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_Material_30er);
				aw_PD_MaterialTyp_40er = new PulldownControl(Gruppe + "MaterialTyp_40er", "Materialtyp", "", "",
					MaterialDefaults.MatTyp_Korpus40er.itemList, MaterialDefaults.MatTyp_Korpus40er.StdItem, Gruppe, true);
				aw_PD_Material_40er = new PulldownControl(Gruppe + "Material_40er", "Material", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Platten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_Material_40er);
				// The three grain-direction pulldowns each offer two directions that depend on the
				// orientation. Side offers height or depth and starts at height. Floor offers
				// width or depth and starts at width. Back panel offers height or width and starts
				// at height.
				item_wSeite_MaserRichtung_InHöhe = "In Höhe";
				item_wSeite_MaserRichtung_InTiefe = "In Tiefe";
				items_wSeite_MaserRichtung = new string[] { item_wSeite_MaserRichtung_InHöhe, item_wSeite_MaserRichtung_InTiefe };
				aw_PD_wSeite_MaserRichtung = new PulldownControl(Gruppe + "Maserrichtung_wSeite", "Maserrichtung", "", "", items_wSeite_MaserRichtung, item_wSeite_MaserRichtung_InHöhe, Gruppe, true);
				item_wBoden_MaserRichtung_InBreite = "In Breite";
				item_wBoden_MaserRichtung_InTiefe = "In Tiefe";
				items_wBoden_MaserRichtung = new string[] { item_wBoden_MaserRichtung_InBreite, item_wBoden_MaserRichtung_InTiefe };
				aw_PD_wBoden_MaserRichtung = new PulldownControl(Gruppe + "Maserrichtung_wBoden", "Maserrichtung", "", "", items_wBoden_MaserRichtung, item_wBoden_MaserRichtung_InBreite, Gruppe, true);
				item_wRückwand_MaserRichtung_InHöhe = "In Höhe";
				item_wRückwand_MaserRichtung_InBreite = "In Breite";
				items_wRückwand_MaserRichtung = new string[] { item_wRückwand_MaserRichtung_InHöhe, item_wRückwand_MaserRichtung_InBreite };
				aw_PD_wRückwand_MaserRichtung = new PulldownControl(Gruppe + "Maserrichtung_wRW", "Maserrichtung", "", "", items_wRückwand_MaserRichtung, item_wRückwand_MaserRichtung_InHöhe, Gruppe, true);
				// The edging block builds six pulldowns (front, back, top, bottom, left, right)
				// for each thickness. Each edge pulldown is paired with that thickness's
				// material-type pulldown, not its material pulldown.
				aw_ÜS_Kanten = new SettingItem("Bekantung", Gruppe, true);
				aw_PD_KanteVorne_08er = new PulldownControl(Gruppe + "KanteVorne_08er", "Vorne", "", "", null, null, Gruppe, true);
				// For 08er every edge defaults to KeineKante. For the other thicknesses only the
				// front edge defaults to Dekorgleich. For example, a 19er zone starts with the
				// front edge at Dekorgleich and the other five edges at KeineKante.
				new BoardPulldownControls.Kanten_Korpus_8er(aw_PD_MaterialTyp_08er, aw_PD_KanteVorne_08er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteHinten_08er = new PulldownControl(Gruppe + "KanteHinten_08er", "Hinten", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_8er(aw_PD_MaterialTyp_08er, aw_PD_KanteHinten_08er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteOben_08er = new PulldownControl(Gruppe + "KanteOben_08er", "Oben", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_8er(aw_PD_MaterialTyp_08er, aw_PD_KanteOben_08er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteUnten_08er = new PulldownControl(Gruppe + "KanteUnten_08er", "Unten", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_8er(aw_PD_MaterialTyp_08er, aw_PD_KanteUnten_08er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteLinks_08er = new PulldownControl(Gruppe + "KanteLinks_08er", "Links", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_8er(aw_PD_MaterialTyp_08er, aw_PD_KanteLinks_08er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteRechts_08er = new PulldownControl(Gruppe + "KanteRechts_08er", "Rechts", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_8er(aw_PD_MaterialTyp_08er, aw_PD_KanteRechts_08er, BoardPulldownControls.StdWert_Kante.KeineKante);

				// An edge pulldown must be given the material-type pulldown of its own thickness.
				// Mixing thicknesses here would link a 16er edge to another thickness's type
				// choice.
				aw_PD_KanteVorne_16er = new PulldownControl(Gruppe + "KanteVorne_16er", "Vorne", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_16er(aw_PD_MaterialTyp_16er, aw_PD_KanteVorne_16er, BoardPulldownControls.StdWert_Kante.Dekorgleich);

				aw_PD_KanteHinten_16er = new PulldownControl(Gruppe + "KanteHinten_16er", "Hinten", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_16er(aw_PD_MaterialTyp_16er, aw_PD_KanteHinten_16er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteOben_16er = new PulldownControl(Gruppe + "KanteOben_16er", "Oben", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_16er(aw_PD_MaterialTyp_16er, aw_PD_KanteOben_16er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteUnten_16er = new PulldownControl(Gruppe + "KanteUnten_16er", "Unten", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_16er(aw_PD_MaterialTyp_16er, aw_PD_KanteUnten_16er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteLinks_16er = new PulldownControl(Gruppe + "KanteLinks_16er", "Links", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_16er(aw_PD_MaterialTyp_16er, aw_PD_KanteLinks_16er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteRechts_16er = new PulldownControl(Gruppe + "KanteRechts_16er", "Rechts", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_16er(aw_PD_MaterialTyp_16er, aw_PD_KanteRechts_16er, BoardPulldownControls.StdWert_Kante.KeineKante);

				// Among the edges, only the 19er front, back, top and bottom pulldowns carry
				// ItemCodes (03 to 06). Left and right at 19er, and every edge at other
				// thicknesses, have none.
				aw_PD_KanteVorne_19er = new PulldownControl(Gruppe + "KanteVorne_19er", "Vorne", "", "", null, null, Gruppe, true, ItemCode.ItemCode03);
				new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_KanteVorne_19er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
				aw_PD_KanteHinten_19er = new PulldownControl(Gruppe + "KanteHinten_19er", "Hinten", "", "", null, null, Gruppe, true, ItemCode.ItemCode04);
				new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_KanteHinten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteOben_19er = new PulldownControl(Gruppe + "KanteOben_19er", "Oben", "", "", null, null, Gruppe, true, ItemCode.ItemCode05);
				new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_KanteOben_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteUnten_19er = new PulldownControl(Gruppe + "KanteUnten_19er", "Unten", "", "", null, null, Gruppe, true, ItemCode.ItemCode06);
				new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_KanteUnten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteLinks_19er = new PulldownControl(Gruppe + "KanteLinks_19er", "Links", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_KanteLinks_19er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteRechts_19er = new PulldownControl(Gruppe + "KanteRechts_19er", "Rechts", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_KanteRechts_19er, BoardPulldownControls.StdWert_Kante.KeineKante);

				aw_PD_KanteVorne_30er = new PulldownControl(Gruppe + "KanteVorne_30er", "Vorne", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_KanteVorne_30er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
				aw_PD_KanteHinten_30er = new PulldownControl(Gruppe + "KanteHinten_30er", "Hinten", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_KanteHinten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteOben_30er = new PulldownControl(Gruppe + "KanteOben_30er", "Oben", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_KanteOben_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteUnten_30er = new PulldownControl(Gruppe + "KanteUnten_30er", "Unten", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_KanteUnten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteLinks_30er = new PulldownControl(Gruppe + "KanteLinks_30er", "Links", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_KanteLinks_30er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteRechts_30er = new PulldownControl(Gruppe + "KanteRechts_30er", "Rechts", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MaterialTyp_30er, aw_PD_KanteRechts_30er, BoardPulldownControls.StdWert_Kante.KeineKante);

				aw_PD_KanteVorne_40er = new PulldownControl(Gruppe + "KanteVorne_40er", "Vorne", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_KanteVorne_40er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
				aw_PD_KanteHinten_40er = new PulldownControl(Gruppe + "KanteHinten_40er", "Hinten", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_KanteHinten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteOben_40er = new PulldownControl(Gruppe + "KanteOben_40er", "Oben", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_KanteOben_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteUnten_40er = new PulldownControl(Gruppe + "KanteUnten_40er", "Unten", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_KanteUnten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteLinks_40er = new PulldownControl(Gruppe + "KanteLinks_40er", "Links", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_KanteLinks_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
				aw_PD_KanteRechts_40er = new PulldownControl(Gruppe + "KanteRechts_40er", "Rechts", "", "", null, null, Gruppe, true);
				new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MaterialTyp_40er, aw_PD_KanteRechts_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
				// These locals exist only during construction. Their values reach the zone only
				// through the pulldowns built from them.
				string Item_Seite = "Seite ";
				string Item_Boden = "Boden ";
				string Item_Rückwand = "Rückwand ";
				// The index comments number the entries of this shared list. All three
				// orientations use the same list and differ only in their default: Item_Seite,
				// Item_Boden or Item_Rückwand.
				string[] wBauteilText1s = new string[]
				{
					// 0												6
					Item_Seite, Item_Boden, Item_Rückwand, "Ausseneite ", "Mittelseite ", "Sichtseite ", "Blende ",
					// 7			8				9				10				11				12			13
					"Oberboden ", "Unterboden ", "Mittelboden ", "Einlegeboden ", "Traverse ", "Deckplatte ", "Arbeitsplatte",
					// 14		15		16
					"Front ", "Tür ", "Klappe "
				};
				string Item_A = "";
				// The second-part list is shared as well. The first entry, Item_A, is the default
				// for every orientation.
				string[] wBauteilText2s = new string[]
				{
					// 0	1				2				3			4		5			6				7
					Item_A, "links", "rechts", "oben", "unten", "vorne", "hinten", "(Zusammen)"
				};
				// Each orientation has its own pair of text pulldowns, with keys ending in wSeite,
				// wBoden or wRückwand. A choice made for one orientation therefore does not change
				// the others.
				aw_PD_wSeiteBauteilText1 = new PulldownControl(Gruppe + "BtText1wSeite", "Bauteiltext 1", "", "", wBauteilText1s, Item_Seite, Gruppe, true);
				aw_PD_wSeiteBauteilText2 = new PulldownControl(Gruppe + "BtText2wSeite", "Bauteiltext 2", "", "", wBauteilText2s, Item_A, Gruppe, true);
				aw_PD_wBodenBauteilText1 = new PulldownControl(Gruppe + "BtText1wBoden", "Bauteiltext 1", "", "", wBauteilText1s, Item_Boden, Gruppe, true);
				aw_PD_wBodenBauteilText2 = new PulldownControl(Gruppe + "BtText2wBoden", "Bauteiltext 2", "", "", wBauteilText2s, Item_A, Gruppe, true);
				aw_PD_wRückwandBauteilText1 = new PulldownControl(Gruppe + "BtText1wRückwand", "Bauteiltext 1", "", "", wBauteilText1s, Item_Rückwand, Gruppe, true);
				aw_PD_wRückwandBauteilText2 = new PulldownControl(Gruppe + "BtText2wRückwand", "Bauteiltext 2", "", "", wBauteilText2s, Item_A, Gruppe, true);
				// Teilung
				aw_ÜS_LineareTeilung = new SettingItem("Anzahl und Positionen", Gruppe, true);
				// Each orientation has its own division field along a different axis: X for side,
				// Z for floor, Y for back panel. Side and floor share one default string, and the
				// back panel uses a shorter one.
				aw_LT_wSeiteTeilung_X = new PanelInputField(Gruppe + "LTXwSeite", "Lineare Teilung", "", "0:1:0", Gruppe, true);
				aw_LT_wBodenTeilung_Z = new PanelInputField(Gruppe + "LTZwBoden", "Lineare Teilung", "", "0:1:0", Gruppe, true);
				aw_LT_wRückwandTeilung_Y = new PanelInputField(Gruppe + "LTYwRw", "Lineare Teilung", "", "1:1", Gruppe, true);
				// Kantenverschiebung
				aw_ÜS_Kantenverschiebung = new SettingItem("Kantenverschiebung", Gruppe, true);
				// All six edge-shift inputs get 0 as the first numeric argument and -9999 and 9999
				// as the next two. Negative values are accepted within that span.
				aw_NB_KantenAufmaß_Vorne = new NumericInput(Gruppe + "KantVerschVorne", "Vorne", "", 0, -9999.0F, 9999.0F, Gruppe, true);
				aw_NB_KantenAufmaß_Hinten = new NumericInput(Gruppe + "KantVerschHinten", "Hinten", "", 0, -9999.0F, 9999.0F, Gruppe, true);
				aw_NB_KantenAufmaß_Oben = new NumericInput(Gruppe + "KantVerschOben", "Oben", "", 0, -9999.0F, 9999.0F, Gruppe, true);
				aw_NB_KantenAufmaß_Unten = new NumericInput(Gruppe + "KantVerschUnten", "Unten", "", 0, -9999.0F, 9999.0F, Gruppe, true);
				aw_NB_KantenAufmaß_Links = new NumericInput(Gruppe + "KantVerschLinks", "Links", "", 0, -9999.0F, 9999.0F, Gruppe, true);
				aw_NB_KantenAufmaß_Rechts = new NumericInput(Gruppe + "KantVerschRechts", "Rechts", "", 0, -9999.0F, 9999.0F, Gruppe, true);
				// Korpusverbinder
				aw_ÜS_Korpusverbinder = new SettingItem("Korpusverbinder", Gruppe, true);
				// Top, bottom, left and right connectors default to item_DuebelUndRastex15 and
				// share ItemCode07. Front and back default to item_ohne and carry no ItemCode. All
				// six draw from itemList_mitGedreht.
				aw_PD_Korpusverbinder_Oben = new PulldownControl(Gruppe + "KVB_Oben", "Oben", "", "",
					MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true, ItemCode.ItemCode07);
				aw_PD_Korpusverbinder_Unten = new PulldownControl(Gruppe + "KVB_Unten", "Unten", "", "",
					MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true, ItemCode.ItemCode07);
				aw_PD_Korpusverbinder_Vorne = new PulldownControl(Gruppe + "KVB_Vorne", "Vorne", "", "",
					MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_ohne, Gruppe, true);
				aw_PD_Korpusverbinder_Hinten = new PulldownControl(Gruppe + "KVB_Hinten", "Hinten", "", "",
					MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_ohne, Gruppe, true);
				aw_PD_Korpusverbinder_Links = new PulldownControl(Gruppe + "KVB_Links", "Links", "", "",
					MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true, ItemCode.ItemCode07);
				aw_PD_Korpusverbinder_Rechts = new PulldownControl(Gruppe + "KVB_Rechts", "Rechts", "", "",
					MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true, ItemCode.ItemCode07);

				aw_ÜS_KorpusverbinderVersatz = new SettingItem("Versatz Korpusverbinder", Gruppe, true);
				// This heading is hidden as soon as it is created. The offset inputs below are
				// still created and assigned.
				aw_ÜS_KorpusverbinderVersatz.isVisible = false;
				// Unlike the edge shift, these offsets pass 0 instead of -9999 as the lower
				// numeric argument. Only the back offset starts at 25; the rest start at 0.
				aw_NB_KorpusverbinderVersatz_Vorne = new NumericInput(Gruppe + "KvbVersatzVorne", "Vorne", "", 0, 0, 9999.0F, Gruppe, true);
				aw_NB_KorpusverbinderVersatz_Hinten = new NumericInput(Gruppe + "KvbVersatzHinten", "Hinten", "", 25, 0, 9999.0F, Gruppe, true);
				aw_NB_KorpusverbinderVersatz_Links = new NumericInput(Gruppe + "KvbVersatzLinks", "Links", "", 0, 0, 9999.0F, Gruppe, true);
				aw_NB_KorpusverbinderVersatz_Rechts = new NumericInput(Gruppe + "KvbVersatzRechts", "Rechts", "", 0, 0, 9999.0F, Gruppe, true);
				aw_NB_KorpusverbinderVersatz_Oben = new NumericInput(Gruppe + "KvbVersatzOben", "Oben", "", 0, 0, 9999.0F, Gruppe, true);
				aw_NB_KorpusverbinderVersatz_Unten = new NumericInput(Gruppe + "KvbVersatzUnten", "Unten", "", 0, 0, 9999.0F, Gruppe, true);

				item_KVB_Drehen_Nein = "Nein";
				item_KVB_Drehen_BeimErstenBt = "Beim ersten Bauteil";
				item_KVB_Drehen_BeimLetztenBt = "Beim letzten Bauteil";
				items_Korpusverbinder_Drehen = new string[] { item_KVB_Drehen_Nein, item_KVB_Drehen_BeimErstenBt, item_KVB_Drehen_BeimLetztenBt };
				// The rotation pulldown defaults to the first entry, "Nein". The other two entries
				// are "Beim ersten Bauteil" and "Beim letzten Bauteil".
				aw_PD_Korpusverbinder_Drehen = new PulldownControl(Gruppe + "KvbDrehen", "Verbinder drehen", "", "", items_Korpusverbinder_Drehen, item_KVB_Drehen_Nein, Gruppe, true);

				// The three compartment lists start empty. Nothing in this constructor fills them.
				FachListe_ArtikelZonen = new List<IArtikelZone>();
				FachListe_Überschriften = new List<SettingItem>();
				FachListe_Pulldowns = new List<PulldownControl>();

				// Artikelwerte berechnen
				ArtikelWerteBerechnen(Höhe, Breite, Tiefe);

				// ApplySelections gets the fully built zone after ArtikelWerteBerechnen has run.
				// Both calls must stay at the end, because every control field they can reach is
				// assigned above them.
				ArticleTemplate.ApplySelections(this);
			}
		}
	}
}
