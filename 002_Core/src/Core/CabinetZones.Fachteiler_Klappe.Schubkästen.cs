/*
 * Defines two cabinet zones inside the nested CabinetZones class. Fachteiler_Klappe builds no
 * parts of its own. It owns a divider zone and a flap zone and gives both the same dimensions and
 * panels. It joins their value lists into its own and makes the flap's minimum front setback the
 * lower bound of the divider's setback input. The Schubkästen constructor shown here creates all
 * of its option controls, each keyed by the group name plus a fixed suffix and given a default.
 * Only then does it compute its values and apply template selections, in that order.
 */
using System;
using System.Collections.Generic;
using graficInterface;

namespace Core
{
	static partial class CabinetZones
	{
		/// <summary>
		/// Composite zone: the divider and the flap get identical height, width and depth when
		/// constructed and on every recalculation, and identical panels when built.
		/// </summary>
		class Fachteiler_Klappe : IArtikelZone
		{
			public ZoneKind ZonenTyp { get; set; }
			public string Name { get; set; }
			public float Höhe { get; set; }
			public float Breite { get; set; }
			public float Tiefe { get; set; }
			public float yFachStart { get; set; }

			/// <summary>
			/// Kept only to be passed to both sub-zones, so their controls use the same group
			/// prefix.
			/// </summary>
			string Gruppe;
			/// <summary>
			/// Both sub-zones are created once in the constructor and are not replaced anywhere in
			/// this class.
			/// </summary>
			Fachteiler dividerZone;
			Klappe_Nur flapZone;


			/// <summary>
			/// Rebuilt on every ArtikelWerteBerechnen call: the divider's entries come first, then
			/// the flap's.
			/// </summary>
			public List<IValueEntry> WerteListe { get; set; }
			public List<IValueEntry> VorlageWerteListe { get; set; }


			public Fachteiler_Klappe(string Gruppe, float Höhe, float Breite, float Tiefe)
			{
				Name = "Fachteiler + Klappe";
				this.Höhe = Höhe;
				this.Breite = Breite;
				this.Tiefe = Tiefe;
				this.Gruppe = Gruppe;
				ZonenTyp = ZoneKind.ZoneStandard;
				WerteListe = new List<IValueEntry>();
				VorlageWerteListe = new List<IValueEntry>();

				// The flap is built first because its MinRücksprungEinlegeböden is needed on the
				// next line to bound the divider's setback input.
				flapZone = new Klappe_Nur(Gruppe, Höhe, Breite, Tiefe);
				dividerZone = new Fachteiler(Gruppe, Höhe, Breite, Tiefe);
				// SetValues gets value, minimum and an upper bound of 150. The value becomes the
				// flap minimum only when the divider's current minimum is below it. Example:
				// divider minimum 0, flap minimum 20 gives value 20 and minimum 20. A divider
				// minimum of 30 keeps the divider's current value, and the minimum still becomes
				// 20.
				dividerZone.aw_NB_RücksprungVorne.SetValues(dividerZone.aw_NB_RücksprungVorne.Minimum < flapZone.MinRücksprungEinlegeböden ? flapZone.MinRücksprungEinlegeböden : dividerZone.aw_NB_RücksprungVorne.Value,flapZone.MinRücksprungEinlegeböden,150);
				// Fills both lists right away, so the zone shows its inputs as soon as it exists.
				ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
			}
			/// <summary>
			/// Stores the new dimensions, recomputes both sub-zones with them and collects their
			/// value lists into this zone's lists.
			/// </summary>
			public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
			{
				Höhe = FachHöhe;
				Breite = FachBreite;
				Tiefe = FachTiefe;

	

				// AddRange only appends, so without clearing, every recalculation would repeat all
				// sub-zone entries.
				WerteListe.Clear();
				VorlageWerteListe.Clear();
				// This order fixes the list order: divider entries come before flap entries in
				// both lists.
				dividerZone.ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
				WerteListe.AddRange(dividerZone.WerteListe);
				VorlageWerteListe.AddRange(dividerZone.VorlageWerteListe);
				flapZone.ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
				WerteListe.AddRange(flapZone.WerteListe);
				VorlageWerteListe.AddRange(flapZone.VorlageWerteListe);
				// Set after the flap has been recomputed, so the bound is the flap's minimum for
				// the new dimensions. Only the minimum changes here, not the value or the upper
				// bound.
				dividerZone.aw_NB_RücksprungVorne.Minimum = flapZone.MinRücksprungEinlegeböden;
			}
			/// <summary>
			/// Passes the panels on unchanged to the divider and then to the flap. Any exception
			/// becomes an error marker part instead of reaching the caller.
			/// </summary>
			public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
			{
				try
				{
					// BtOb is set only for one or two top panels. With none or more than two, it
					// stays null, the PositionZ read below throws, and the catch runs before
					// either sub-zone is built. A null BtOben also ends in the catch.
					Panel3 BtOb = null;
					if (BtOben.Length == 1) BtOb = BtOben[0];
					if (BtOben.Length == 2)
					{
						BtOb = BtOben[0];
						Panel3 BtOb2 = BtOben[1];
					}
					IPlacementItem Artbrd = BtLinks.Board;
					float vl = BtRechts.PositionX;
					float BtReMat = BtRechts.Thickness;
					float BtLiMat = BtLinks.PositionX;
					float xl = BtHinten.PositionY;
					float xl2 = BtLinks.PositionY;

					float ObMat = BtOb.PositionZ;
					float UnMat = BtUnten.PositionZ;
					float BtUnMat = BtUnten.Thickness;
					Vector3 Offset = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
					// The divider builds first. If the flap then throws, the divider's parts stay
					// in place and the error marker is added as well.
					dividerZone.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, BtVorne, BtHinten);
					flapZone.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, BtVorne, BtHinten);
				}
				catch (Exception e)
				{
					IPlacementItem Teil;
					Vector3 Pos;

					// The marker goes onto the left side panel's board. It sits at that panel's X
					// and Y, on the top face of the bottom panel (PositionZ plus Thickness). It is
					// sized with the zone's stored dimensions, and its text holds the zone name
					// and the exception message.
					Teil = BtLinks.Board;
					Pos = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
					Teil.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + e.Message, Pos, Höhe, Breite, Tiefe, Teil.Description));
				}
			}
		}
		partial class Schubkästen : IArtikelZone
		{
			/// <summary>
			/// Same zone properties as Fachteiler_Klappe; the constructor sets them from its
			/// arguments and marks the zone as a standard zone.
			/// </summary>
			public ZoneKind ZonenTyp { get; set; }
			public string Name { get; set; }
			public float Höhe { get; set; }
			public float Breite { get; set; }
			public float Tiefe { get; set; }
			public float yFachStart { get; set; }

			private string Gruppe;
			private ReportLayout PlaSetSkFront;
			private DisplayItem SkFront_Mat19er;

			/// <summary>
			/// Starts at 1, matching the default "1" of the drawer count pulldown.
			/// </summary>
			private int AnzahlLaden = 1;

			private DisplayItem Tür_AluMat;

			private PulldownControl aw_PD_FrontTyp;
			private PulldownControl aw_PD_AluRahmen_Profil;
			private PulldownControl aw_PD_AluRahmen_ProfilFarbe;
			private PulldownControl aw_PD_AluRahmen_Füllung;

			private SettingItem aw_ÜS_Schubkästen;
			private PulldownControl aw_PD_FrontAnschlag;
			private PulldownControl aw_PD_Typ;

			/// <summary>
			/// These strings are both the pulldown entries and their defaults, so each default is
			/// always one of the offered entries.
			/// </summary>
			private string item_ZargenFarbe_Grau = "Oriongrau matt";
			private string item_ZargenFarbe_Weiss = "Seidenweiß matt";
			private string[] items_ZargenFarbe;
			private PulldownControl aw_PD_ZargenFarbe;

			private string item_blumAntaroFarbe_R9006 = "Weißaluminium RAL 9006";
			private string[] items_blumAntaroFarbe;
			private PulldownControl aw_PD_blumAntaroFarbe;
			private PulldownControl aw_PD_blumAntaroLadenTyp;
			private PulldownControl aw_PD_DekorLadeFarbe;

			private PulldownControl aw_PD_MHLadenTyp;
			private PulldownControl aw_PD_MHLadeGriff;
			private PulldownControl aw_PD_MHLadeHolzArt;
			private string item_MHLadeOberfläche_lackiert = "Natur lackiert";
			private string[] items_MHLadeOberfläche;

			private PulldownControl aw_PD_MHLadeOberfläche;
			private string item_MHLadeBoden_6mmSperrholz = "6 mm Sperrholz";
			private string[] items_MHLadeBoden;

			private PulldownControl aw_PD_MHLadeBoden;

			private PulldownControl aw_PD_FührungsTyp;

			/// <summary>
			/// Three choices: always, never, or only for compartment widths from 900 mm, as the
			/// label says. TIP-ON defaults to "mit".
			/// </summary>
			private string item_TIPON_SyncWelle_mit = "mit";
			private string item_TIPON_SyncWelle_ohne = "ohne";
			private string item_TIPON_SyncWelle_ab900mm = "ab 900mm Fachbreite";
			private string[] items_TIPON_SyncWelle;
			private PulldownControl aw_PD_TIPON_SyncWelle;

			/// <summary>
			/// Same three-way choice as the TIP-ON setting, but this one defaults to the 900 mm
			/// width rule.
			/// </summary>
			private string item_SeitenStabilisierung_mit = "mit";
			private string item_SeitenStabilisierung_ohne = "ohne";
			private string item_SeitenStabilisierung_ab900mm = "ab 900mm Fachbreite";
			private string[] items_SeitenStabilisierung;
			private PulldownControl aw_PD_SeitenStabilisierung;

			private PulldownControl aw_PD_MaterialBlendeTyp;
			private PulldownControl aw_PD_MaterialBlende;
			private PulldownControl aw_PD_BekantungBlende;

			private string[] items_MaserRichtungBlende;
			private PulldownControl aw_PD_MaserRichtungBlende;


			private PulldownControl aw_PD_LadenVerbinder;

			/// <summary>
			/// Both are numeric inputs set up in the constructor: maximum drawer height defaults to
			/// 300 within 0 to 500, and minimum space behind the drawer to 0 within 0 to 999.
			/// </summary>
			private NumericInput aw_NB_MaxHöheFürSk;
			private NumericInput aw_NB_MinLuftHinterSk;

			private SettingItem aw_ÜS_AnzahlUndBlendenHöhen;
			private string[] items_SkAnzahl;
			private PulldownControl aw_PD_SkAnzahl;
			/// <summary>
			/// Ten height inputs, one per possible drawer. Only the first has a label naming its
			/// position, the lowest drawer.
			/// </summary>
			private NumericInput aw_NB_HöheSk01;
			private NumericInput aw_NB_HöheSk02;
			private NumericInput aw_NB_HöheSk03;
			private NumericInput aw_NB_HöheSk04;
			private NumericInput aw_NB_HöheSk05;
			private NumericInput aw_NB_HöheSk06;
			private NumericInput aw_NB_HöheSk07;
			private NumericInput aw_NB_HöheSk08;
			private NumericInput aw_NB_HöheSk09;
			private NumericInput aw_NB_HöheSk10;

			private SettingItem aw_ÜS_BlendenAufschlag;
			private string[] items_Aufschlagsberechnung;
			private PulldownControl aw_PD_Aufschlagsberechnung;
			private NumericInput aw_NB_AufschlagLinks;
			private NumericInput aw_NB_AufschlagRechts;
			private NumericInput aw_NB_AufschlagOben;
			private NumericInput aw_NB_AufschlagUnten;
			private NumericInput aw_NB_Fuge;

			private SettingItem aw_ÜS_Griff;
			private PulldownControl aw_PD_GriffTyp_PWS;
			private PulldownControl aw_PD_GriffTyp_ALU;
			private string[] items_GriffPosition;
			private PulldownControl aw_PD_GriffPosition;
			private NumericInput aw_NB_GriffAbstandInX;
			private string[] items_GriffAusrichtung;
			private PulldownControl aw_PD_GriffAusrichtung;
			private PulldownControl aw_PD_GriffBearbeitungEinfügen;
			/// <summary>
			/// Public, unlike the other controls, and constructed with this zone's WerteListe.
			/// </summary>
			public LockPlanner schloss;


			private SettingItem aw_ÜS_FrontAnschlagPuffer;
			private PulldownControl aw_PD_FrontAnschlagPuffer;


			/// <summary>
			/// Defaults match the pulldown defaults: panel-material front rather than aluminium
			/// frame, and an overlay front stop.
			/// </summary>
			private bool IstFrontIn_AluRahmen;
			private bool IstFrontIn_PlattenWerkstoff = true;

			private bool IstFrontaufschlagAufliegend = true;

			private bool IstEinzelblendeInHolzHöhenmanipuliert;

			public List<IValueEntry> WerteListe { get; set; }
			public List<IValueEntry> VorlageWerteListe { get; set; }

			/// <summary>
			/// Creates every control before the final calculation, because ArtikelWerteBerechnen
			/// and ApplySelections run last on the finished object.
			/// </summary>
			public Schubkästen(string Gruppe, float Höhe, float Breite, float Tiefe)
			{
				Name = "Schubkästen";

				this.Höhe = Höhe;
				this.Breite = Breite;
				this.Tiefe = Tiefe;
				this.Gruppe = Gruppe;
				ZonenTyp = ZoneKind.ZoneStandard;

				WerteListe = new List<IValueEntry>();
				VorlageWerteListe = new List<IValueEntry>();

				PlaSetSkFront = new ReportLayout();
				// Set to the default value of DisplayItem; nothing else here assigns it.
				SkFront_Mat19er = default(DisplayItem);


				// Section headings take the group and are created with the same true flag as the
				// controls they introduce.
				aw_ÜS_Schubkästen = new SettingItem("Schubkästen", Gruppe, true);

				// Each control key is the group name plus a fixed suffix, so zones in different
				// groups keep separate keys.
				aw_PD_FrontTyp = new PulldownControl(Gruppe + "FrontTyp", "FrontTyp", "", "", MaterialDefaults.FrontAusführung.itemList,
														   MaterialDefaults.FrontAusführung.item_PlattenWerkstoff, Gruppe, true);

				aw_PD_FrontAnschlag = new PulldownControl(Gruppe + "FrontAnschlag", "Frontanschlag", "", "ArtikelZone\\Schubkasten", MaterialDefaults.FrontAnschlag.itemList,
				                           MaterialDefaults.FrontAnschlag.item_Vorliegend, Gruppe, true, ItemCode.ItemCode42);

				// Only two of the aluminium frame profiles are offered, with the sealed profile as
				// default.
				string[] Profile ={ MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung, MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_Steg};
				aw_PD_AluRahmen_Profil = new PulldownControl(Gruppe + "AluRahmen_Profil", "Profil", "", "ArtikelZone\\AluRahmen",
														   Profile,
														   MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung, Gruppe, true, ItemCode.ItemCode38);
				aw_PD_AluRahmen_ProfilFarbe = new PulldownControl(Gruppe + "AluRahmen_ProfilFarbe", "Profilfarbe", "", "ALURAHMEN",
											   MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.itemList,
											   MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert, Gruppe, true, ItemCode.ItemCode39);
				// The default filling is given as a literal string, not as a named constant like
				// the other defaults.
				aw_PD_AluRahmen_Füllung = new PulldownControl(Gruppe + "AluRahmen_Fuellung", "Füllung", "", "ALURAHMEN",
														   MaterialDefaults.AluRahmen_Füllungen_Möbelfronten.itemList,
															"Klarglas ESG", Gruppe, true, ItemCode.ItemCode40);


				aw_PD_Typ = new PulldownControl(Gruppe + "SkTyp", "Ausführung", "", "ArtikelZone\\Schubkasten", MaterialDefaults.SchubkastenTyp.itemList,
				                      MaterialDefaults.SchubkastenTyp.item_blum_Legrabox, Gruppe, true, ItemCode.ItemCode43);


				items_ZargenFarbe = new[] { item_ZargenFarbe_Grau, item_ZargenFarbe_Weiss };
				aw_PD_ZargenFarbe = new PulldownControl(Gruppe + "ZargenFarbe", "Zargenfarbe", "", "ArtikelZone\\Schubkasten",
											   items_ZargenFarbe, item_ZargenFarbe_Grau, Gruppe, true);
				
				aw_PD_blumAntaroLadenTyp = new PulldownControl(Gruppe + "blumAntaroLadenTyp", "Ladentyp", "", "ArtikelZone\\Schubkasten\\antaro", MaterialDefaults.SchubkastenblumAntaroLadenTyp.itemList,
				                          MaterialDefaults.SchubkastenblumAntaroLadenTyp.item_FrontLade, Gruppe, true);

				items_blumAntaroFarbe = new[]{item_blumAntaroFarbe_R9006};
				aw_PD_blumAntaroFarbe = new PulldownControl(Gruppe + "blumAntaroFarbe", "Farbe", "", "", items_blumAntaroFarbe,
											   item_blumAntaroFarbe_R9006, Gruppe, true);

				aw_PD_DekorLadeFarbe = new PulldownControl(Gruppe + "FarbeDekorLade", "Dekor der Lade", "", "ArtikelZone\\Schubkasten", MaterialDefaults.SchubkastenDekorSpanLadenDekor.itemList,
															 MaterialDefaults.SchubkastenDekorSpanLadenDekor.item_DekorLadeFarbe_weiss, Gruppe, true, ItemCode.ItemCode45);


				aw_PD_MHLadenTyp = new PulldownControl(Gruppe + "MHLadenTyp", "Ladentyp", "", "ArtikelZone\\Schubkasten", MaterialDefaults.SchubkastenMHLadenTyp.itemList,
				                                       MaterialDefaults.SchubkastenMHLadenTyp.item_FrontLade, Gruppe, true, ItemCode.ItemCode46);

				aw_PD_MHLadeGriff = new PulldownControl(Gruppe + "MHLadeGriff", "Griffräsung", "", "ArtikelZone\\Schubkasten\\MHGriff", MaterialDefaults.SchubkastenMHLadenGriff.itemList, MaterialDefaults.SchubkastenMHLadenGriff.item_ohne, Gruppe, true, ItemCode.ItemCode48);
				aw_PD_MHLadeHolzArt = new PulldownControl(Gruppe + "MHLadeHolzArt", "Holzart", "", "ArtikelZone\\Schubkasten", MaterialDefaults.SchubkastenMHLadenHolzart.itemList,MaterialDefaults.SchubkastenMHLadenHolzart.item_Buche, Gruppe, true, ItemCode.ItemCode47);
				items_MHLadeOberfläche = new [] { item_MHLadeOberfläche_lackiert };
				aw_PD_MHLadeOberfläche = new PulldownControl(Gruppe + "MHLadeOberfläche", "Oberfläche", "", "", items_MHLadeOberfläche,
											   item_MHLadeOberfläche_lackiert, Gruppe, true);
				items_MHLadeBoden = new[] { item_MHLadeBoden_6mmSperrholz };
				aw_PD_MHLadeBoden = new PulldownControl(Gruppe + "MHLadeBoden", "Boden", "", "", items_MHLadeBoden,
											   item_MHLadeBoden_6mmSperrholz, Gruppe, true);

				
				aw_PD_FührungsTyp = new PulldownControl(Gruppe + "FührungsTyp", "Führungsschiene", "", "", MaterialDefaults.SchubkastenFührung.itemList,
													  MaterialDefaults.SchubkastenFührung.item_blumotion, Gruppe, true, ItemCode.ItemCode44);

				items_TIPON_SyncWelle = new[] { item_TIPON_SyncWelle_mit, item_TIPON_SyncWelle_ohne, item_TIPON_SyncWelle_ab900mm };
				aw_PD_TIPON_SyncWelle = new PulldownControl(Gruppe + "TipOnSyncWelle", "TIP-ON Synchronisierung", "", "",
											   items_TIPON_SyncWelle,
											   item_TIPON_SyncWelle_mit, Gruppe, true);
				items_SeitenStabilisierung = new[] { item_SeitenStabilisierung_mit, item_SeitenStabilisierung_ohne, item_SeitenStabilisierung_ab900mm };
				aw_PD_SeitenStabilisierung = new PulldownControl(Gruppe + "SeitenStabilisierung", "Seitenstabilisierung", "", "",
											   items_SeitenStabilisierung,
											   item_SeitenStabilisierung_ab900mm, Gruppe, true);



				items_MaserRichtungBlende = new string[] { "Horizontal", "Vertikal"};
				aw_PD_MaserRichtungBlende = new PulldownControl(Gruppe + "MaserRichtungBlende", "Maserrichtung Blende (kein Furnierbild)", "", "ArtikelZone\\Schubkasten\\Maserung",
													   items_MaserRichtungBlende, items_MaserRichtungBlende[0], Gruppe, true);



				aw_PD_MaterialBlendeTyp = new PulldownControl(Gruppe + "SkFrontMaterialTyp", "MaterialTyp Blende", "ArtikelZone\\Schubkasten\\MaterialBlende", "", MaterialDefaults.MatTyp_Front19er.itemList,MaterialDefaults.MatTyp_Front19er.StdItem, Gruppe, true, ItemCode.ItemCode29);
				// Created with no entries and no default; the Platten_Front_19er object built next
				// gets both this control and the material type control.
				aw_PD_MaterialBlende = new PulldownControl(Gruppe + "SkFrontMaterial", "Material Blende", "ArtikelZone\\Schubkasten\\MaterialBlende", "", null, null, Gruppe, true, ItemCode.ItemCode30);
				// The linking object is not stored in any field.
				new BoardPulldownControls.Platten_Front_19er(aw_PD_MaterialBlendeTyp, aw_PD_MaterialBlende);
				
				aw_PD_BekantungBlende = new PulldownControl(Gruppe + "SkFrontBekantung", "Bekantung Blende", "", "",
												  MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, Gruppe, true, ItemCode.ItemCode31);
				// The edge pulldown is tied to the same material type control, with the edge
				// standard set to match the decor.
				new BoardPulldownControls.Kanten_Front_19er(aw_PD_MaterialBlendeTyp, aw_PD_BekantungBlende, BoardPulldownControls.StdWert_Kante.Dekorgleich);

				
				aw_PD_LadenVerbinder = new PulldownControl(Gruppe + "LadenVerbinder", "Ladenverbinder (wenn nicht auf Gehrung)", "", "", MaterialDefaults.KorpusVerbinder.itemList,
															  MaterialDefaults.KorpusVerbinder.item_NurDuebel, Gruppe, true);



				aw_NB_MaxHöheFürSk = new NumericInput(Gruppe + "MaximaleHöheFürSk", "max. Höhe für Lade", "ArtikelZone\\Schubkasten\\MaxLadeHoehe",
													300, 0, 500, Gruppe, true);
				aw_NB_MinLuftHinterSk = new NumericInput(Gruppe + "MindestLuftHinterSK", "min. Luft hinter der Lade", "ArtikelZone\\Schubkasten\\LuftHiSk",
													0, 0, 999, Gruppe, true);

				
				// Counts are strings "1" to "10", matching the ten height inputs. The default is
				// the first entry, one drawer.
				items_SkAnzahl = new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
				aw_ÜS_AnzahlUndBlendenHöhen = new SettingItem("Anzahl und Höhen der Blenden (1-10 = Verhältniss)", Gruppe, true);
				aw_PD_SkAnzahl = new PulldownControl(Gruppe + "SkAnzahl", "Anzahl Laden", "ArtikelZone\\Schubkasten\\Anzahl", "", items_SkAnzahl,
										   items_SkAnzahl[0], Gruppe, true);
				// Every height defaults to 1 within 1 to 999; the section heading calls the values
				// proportions.
				aw_NB_HöheSk01 = new NumericInput(Gruppe + "HöheSk01", "Blendenhöhe (1. Lade von unten)", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk02 = new NumericInput(Gruppe + "HöheSk02", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk03 = new NumericInput(Gruppe + "HöheSk03", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk04 = new NumericInput(Gruppe + "HöheSk04", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk05 = new NumericInput(Gruppe + "HöheSk05", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk06 = new NumericInput(Gruppe + "HöheSk06", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk07 = new NumericInput(Gruppe + "HöheSk07", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk08 = new NumericInput(Gruppe + "HöheSk08", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk09 = new NumericInput(Gruppe + "HöheSk09", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);
				aw_NB_HöheSk10 = new NumericInput(Gruppe + "HöheSk10", "Blendenhöhe", "ArtikelZone\\Schubkasten\\Blendenhöhe",
													1, 1, 999, Gruppe, true);

				
				aw_ÜS_BlendenAufschlag = new SettingItem("Blendenaufschlag und Fuge", Gruppe, true);
				// Defaults to the automatic mode. The manual overlaps below default to 8 each and
				// may be negative down to -999.
				items_Aufschlagsberechnung = new string[] { "automatisch 8/16/3mm", "manuell" };
				aw_PD_Aufschlagsberechnung = new PulldownControl(Gruppe + "SkAufschlagsBerechnung", "Blendenaufschlagsberechnung", "ArtikelZone\\Schubkasten\\Aufschlag", "",
													   items_Aufschlagsberechnung, items_Aufschlagsberechnung[0], Gruppe, true);
				aw_NB_AufschlagLinks = new NumericInput(Gruppe + "SkAufschlagLinks", "Aufschlag links", "ArtikelZone\\Schubkasten\\AufschlagLinks", 8f, -999, 999, Gruppe, true);
				aw_NB_AufschlagRechts = new NumericInput(Gruppe + "SkAufschlagRechts", "Aufschlag rechts", "ArtikelZone\\Schubkasten\\AufschlagRechts", 8f, -999, 999, Gruppe, true);
				aw_NB_AufschlagOben = new NumericInput(Gruppe + "SkAufschlagOben", "Aufschlag oben", "ArtikelZone\\Schubkasten\\AufschlagOben", 8f, -999, 999, Gruppe, true);
				aw_NB_AufschlagUnten = new NumericInput(Gruppe + "SkAufschlagUnten", "Aufschlag unten", "ArtikelZone\\Schubkasten\\AufschlagUnten", 8f, -999, 999, Gruppe, true);

				// Minimum and default are both 3, so the gap can never be set below 3.
				aw_NB_Fuge = new NumericInput(Gruppe + "SkBlendenFugenmass", "Fugemaß", "ArtikelZone\\Schubkasten\\Fugenmaß", 3f, 3f, 100f, Gruppe, true);

				aw_ÜS_Griff = new SettingItem("Griff", Gruppe, true);
				// Indexing [0] requires both handle name lists to be non-empty, otherwise this
				// constructor throws.
				aw_PD_GriffTyp_PWS = new PulldownControl(Gruppe + "GriffAuswahl", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], Gruppe, true, ItemCode.ItemCode33);
				aw_PD_GriffTyp_ALU = new PulldownControl(Gruppe + "GriffAuswahl_ALU", "Griff", "", "GRIFFE", HandleCatalog.ReducedHandleNames, HandleCatalog.ReducedHandleNames[0], Gruppe, true, ItemCode.ItemCode34);
				items_GriffPosition = new string[] { "Oben", "Mitte", "Unten" };
				aw_PD_GriffPosition = new PulldownControl(Gruppe + "GriffPosition", "Griffposition", "", "ArtikelZone\\Schubkasten", items_GriffPosition, items_GriffPosition[0], Gruppe, true);
				aw_NB_GriffAbstandInX = new NumericInput(Gruppe + "GriffAbstandX", "Abstand in Y", "ArtikelZone\\Schubkasten\\AbstInX", 40, 10, 9999, Gruppe, true);
				// A single orientation, so the pulldown always holds "Horizontal".
				items_GriffAusrichtung = new string[] { "Horizontal" };
				aw_PD_GriffAusrichtung = new PulldownControl(Gruppe + "GriffAusrichtung", "Ausrichtung", "", "ArtikelZone\\Schubkasten", items_GriffAusrichtung, items_GriffAusrichtung[0], Gruppe, true);
				aw_PD_GriffBearbeitungEinfügen = new PulldownControl(Gruppe + "GriffBearbeitungEinfügen", "Bearbeitung einfügen", "", "ArtikelZone\\Schubkasten", MaterialDefaults.Griffbearbeitung_Einfügen.itemList,
																	 MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, Gruppe, true, ItemCode.ItemCode35);
				// Receives the WerteListe reference created above, so it must come after that
				// assignment. If the property is later given a new list, the planner keeps the old
				// one.
				schloss = new LockPlanner(Gruppe, WerteListe, LockPlanner.Einsatzbereich.Schubkastenblende); 
				
				aw_ÜS_FrontAnschlagPuffer = new SettingItem("Anschlagpuffer", Gruppe, true);
				aw_PD_FrontAnschlagPuffer = new PulldownControl(Gruppe + "FrontAnschlagPuffer", "Anschlagpuffer eingebohrt", "", "", MaterialDefaults.AnschlagPufferEingebohrt.itemList,
														   MaterialDefaults.AnschlagPufferEingebohrt.item_ohne, Gruppe, true, ItemCode.ItemCode32);

				// Both calls need every field assigned first. The values are computed before the
				// template selections are applied.
				ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
				ArticleTemplate.ApplySelections(this);
			}
		}
	}
}
