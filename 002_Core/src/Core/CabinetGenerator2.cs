/*
 * Builds a cabinet carcass with upright traverses as a placement item. The constructor creates
 * every dimension, material, edge-banding, connector, back-wall and zone input, then Initialize
 * gathers them into Values and TemplateValues, looks up the carcass and back-wall boards, and sets
 * up the interior zone. Finish later reads those inputs and the boards Initialize stored to create
 * the side, bottom, traverse, virtual top and back-wall panels. It then joins them through
 * PartConnector and hands the frame to the zone. Initialize must therefore have run before Finish,
 * which the constructor ensures, and a material change needs another Initialize before Finish sees
 * the new board.
 */
using System;
using System.Collections.Generic;

using graficInterface;

namespace Core
{
	/////////////////////////////////////////////////////////////////////////////////////////////////////
	class CabinetGenerator2 : IPlacementItem
	{
		// korpus
		private SettingItem KorpusGruppe;
		/// <summary>
		/// Carcass outer dimensions in millimetres, read by Finish and by the zone size
		/// calculation; their defaults are 760 x 600 x 550, each with a range of 100 to 9999.
		/// </summary>
		private NumericInput KorpusHöhe;
		private NumericInput KorpusBreite;
		private NumericInput KorpusTiefe;
		private SettingItem KorpusMaterialGruppe;
		/// <summary>
		/// The material-type pulldown is passed to the BoardPulldownControls objects together with
		/// the material pulldown and each of the four edge pulldowns.
		/// </summary>
		private PulldownControl KorpusMaterialTyp;
		private PulldownControl KorpusMaterial;
		private SettingItem KorpusBekantungGruppe;
		private PulldownControl KorpusBekantungVorne;
		private PulldownControl KorpusBekantungHinten;
		private PulldownControl KorpusBekantungOben;
		private PulldownControl KorpusBekantungUnten;
		private SettingItem KorpusVerbinderGruppe;
		private PulldownControl KorpusVerbinder;
		private SettingItem RückwandGruppe;
		private PulldownControl RückwandMaterialTyp;
		private PulldownControl RückwandMaterial;
		/// <summary>
		/// Only the first entry counts as a visible back wall; Finish compares the current choice
		/// against RückwandTypen[0] as a string.
		/// </summary>
		private String[] RückwandTypen;
		private PulldownControl RückwandTyp;
		/// <summary>
		/// Setbacks of the rear and front traverses, defaulting to 25 and 2 with a range of 0 to
		/// 200; Finish uses them as Y offsets from the back and from the front.
		/// </summary>
		private NumericInput RückwandTraversenHinten;
		private NumericInput RückwandTraverseVorne;


		//Aufmaße
		private SettingItem AufmaßGruppe;
		/// <summary>
		/// Extra depth added to the left and right side panels in Finish; their group is hidden and
		/// both inputs are flagged as default.
		/// </summary>
		private NumericInput AufmaßSeiteLinksHinten;
		private NumericInput AufmaßSeiteRechtsHinten;

		private SettingItem Korpusaufteilung;
		/// <summary>
		/// Interior zone built from the ArtikelZone choice; it is kept across Initialize calls as
		/// long as its Name matches that choice.
		/// </summary>
		private IArtikelZone Füllzone;
		private PulldownControl ArtikelZone;

		/// <summary>
		/// Board sets fetched in Initialize from the current carcass and back-wall materials;
		/// platte.Width is subtracted wherever a board's thickness is taken out of a dimension, and
		/// rückwandPlatte.Width places the back wall.
		/// </summary>
		private ReportLayout plattenSatz;
		private DisplayItem platte;
		private ReportLayout rückwandPlattenSatz;
		private DisplayItem rückwandPlatte;

		/// <summary>
		/// Receives this generator and the three dimension inputs; it supplies the plinth height,
		/// the trim material inputs and its own panels via BuildPanels.
		/// </summary>
		private CarcassConfigurator KorpusKonfigurator;

		public int Index { get; set; }
		public int Slot { get; set; }
		public String Code { get; set; }
		public String Label { get; set; }
		public int Level { get; set; }
		public String Description { get; set; }

		public String DisplayName
		{
			get
			{
				// With the default inputs this yields "Korpus mit stehenden Traversen" followed by
				// a line "(HBT): 760 x 600 x 550 mm".
				String name = "Korpus mit stehenden Traversen";
				return name + "\n(HBT): " + KorpusHöhe.Value + " x " + KorpusBreite.Value + " x " + KorpusTiefe.Value + " mm";
			}
		}

		public Dictionary<string, string> Attributes { get; set; }
		public String Material { get; set; }
		public float Height { get; set; }
		public float Width { get; set; }
		public float Depth { get; set; }
		public float OffsetX { get; set; }
		public float OffsetY { get; set; }
		public float OffsetZ { get; set; }
		public float MinGap { get; set; }
		public float MaxGap { get; set; }
		public float Spacing { get; set; }
		public bool IsActive { get; set; }
		public List<Panel3> Boards { get; set; }
		public List<Piece> Fittings { get; set; }
		public List<IValueEntry> Values { get; set; }
		public List<IValueEntry> TemplateValues { get; set; }
		public List<PartInfo> Segments { get; set; }
		public List<CollisionChecker.KollisionsRaum> CollisionSpaces { get; set; }
		public List<IValidatable> Validators { get; set; }
		public bool HasHandle { get; set; }
		public bool HasLight { get; set; }
		public bool HasDrawer { get; set; }


		////////////////////////////////////////////////////////////////////////////////////
		// Konstruktor der Klasse

		public CabinetGenerator2()
		{
			// Index takes the next number from UniqueNameGenerator and Description a unique name
			// built from "Korpus", so each instance is told apart.
			Index = UniqueNameGenerator.NextSequence;
			Slot = 0;		 // Korpus Nummer
			Code = "GKTS";	    // Short Key
            Label = "Traverse stehend"; // lange Bezeichnung
			Description = UniqueNameGenerator.MakeUniqueName("Korpus");
			Attributes = new Dictionary<string, string>();
			Material = "Generator für Korpen\nmit stehenden Traversen";
			Level = 1;	// Important Index

			OffsetX = 0;
			OffsetY = 0;
			OffsetZ = 0;
			MinGap = 0;
			MaxGap = 0;
			Spacing = 0;
			Boards = new List<Panel3>();
			Fittings = new List<Piece>();

			IsActive = false;

			Values = new List<IValueEntry>();
			TemplateValues = new List<IValueEntry>();
			Segments = new List<PartInfo>();
			CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
			Validators = new List<IValidatable>();
			HasHandle = false;
			HasLight = false;
			HasDrawer = false;

			// NumericInput arguments are name, title, config path, default, minimum, maximum, unit
			// and enabled flag.
			KorpusGruppe = new SettingItem("Korpus", "Korpus", true);
			KorpusHöhe = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "KORPUS\\KorpusH", 760f, 100f, 9999f, "Korpus", true);
			KorpusBreite = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS\\KorpusB", 600f, 100f, 9999f, "Korpus", true);
			KorpusTiefe = new NumericInput("KorpusTiefe", "Korpustiefe (ohne aufschlagende Fronten)", "KORPUS\\KorpusT", 550f, 100f, 9999f, "Korpus", true);
			KorpusMaterialGruppe = new SettingItem("Korpusmaterial", "Korpus", true);
			KorpusMaterialTyp = new PulldownControl("KorpusMaterialTyp", "KorpusmaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, "Korpus", true, ItemCode.ItemCode01);
			KorpusMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode02);
			// The BoardPulldownControls objects are created without keeping a reference; each gets
			// the type pulldown and the pulldown it serves, and the edge ones also get a default
			// edge kind (Dekorgleich at the front, KeineKante elsewhere).
			new BoardPulldownControls.Platten_Korpus_19er(KorpusMaterialTyp, KorpusMaterial);
			KorpusBekantungGruppe = new SettingItem("Korpusbekantung", "Korpus", true);
			KorpusBekantungVorne = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode03);
			new BoardPulldownControls.Kanten_Korpus_19er(KorpusMaterialTyp, KorpusBekantungVorne, BoardPulldownControls.StdWert_Kante.Dekorgleich);
			KorpusBekantungHinten = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode04);
			new BoardPulldownControls.Kanten_Korpus_19er(KorpusMaterialTyp, KorpusBekantungHinten, BoardPulldownControls.StdWert_Kante.KeineKante);
			KorpusBekantungOben = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode05);
			new BoardPulldownControls.Kanten_Korpus_19er(KorpusMaterialTyp, KorpusBekantungOben, BoardPulldownControls.StdWert_Kante.KeineKante);
			KorpusBekantungUnten = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode06);
			new BoardPulldownControls.Kanten_Korpus_19er(KorpusMaterialTyp, KorpusBekantungUnten, BoardPulldownControls.StdWert_Kante.KeineKante);
			KorpusVerbinderGruppe = new SettingItem("Korpusverbinder", "Korpus", true);
			KorpusVerbinder = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);
			RückwandGruppe = new SettingItem("Rückwand / Traversen", "Korpus", true);
			RückwandMaterialTyp = new PulldownControl("RückwandMaterialTyp", "RückwandmaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus08er.itemList, MaterialDefaults.MatTyp_Korpus08er.StdItem, "Korpus", true, ItemCode.ItemCode16);
			RückwandMaterial = new PulldownControl("RückwandMaterial", "Rückwandmaterial", "", "", MaterialDefaults.Platten_DBMS_8er.itemList, MaterialDefaults.Platten_DBMS_8er.StdItem, "Korpus", true, ItemCode.ItemCode17);
			new BoardPulldownControls.Platten_Korpus_08er(RückwandMaterialTyp, RückwandMaterial);
			RückwandTypen = new string[] { "stumpf einliegend", "ohne Rückwand" };
			RückwandTyp = new PulldownControl("RückwandTyp", "Rückwand", "", "KORPUS\\RW\\GKTS", RückwandTypen, RückwandTypen[0], "Korpus", true);
			RückwandTraversenHinten = new NumericInput("RückwandTraversenHinten", "Rücksprung Traversen hinten", "GKTS\\RsTraverseHinten", 25f, 0f, 200f, "Korpus", true);
			RückwandTraverseVorne = new NumericInput("RückwandTraverseVorne", "Rücksprung Traverse vorne", "GKTS\\RsTraverseVorne", 2f, 0f, 200f, "Korpus", true);
			AufmaßGruppe = new SettingItem("Kantenverschiebung Aussenseiten", "Korpus", true);
			AufmaßGruppe.isVisible = false;
			AufmaßSeiteLinksHinten = new NumericInput("AufmaßSeiteLinksHinten", "linke Seite Hinten", "KORPUS\\Aufmass\\KSA_LH", 0f, 0f, 999f, "Korpus", true);
			AufmaßSeiteRechtsHinten = new NumericInput("AufmaßSeiteRechtsHinten", "rechte Seite Hinten", "KORPUS\\Aufmass\\KSA_RH", 0f, 0f, 999f, "Korpus", true);
			Korpusaufteilung = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
			ArtikelZone = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);
			AufmaßSeiteLinksHinten.IsDefault = true;
			AufmaßSeiteRechtsHinten.IsDefault = true;
			// The configurator is created after the dimension inputs exist because it takes them
			// as arguments, and before Initialize, which reads its trim inputs and calls
			// RebuildOptions.
			KorpusKonfigurator = new CarcassConfigurator(this, KorpusHöhe, KorpusBreite, KorpusTiefe, new Vector3(0f, 0f, 0f));

            // Initialize both fills the value lists and sets platte, on which Finish depends.
            Initialize();
        }




		// Sub um alle Einstellungen zurück zu setzen
		public void Initialize()
		{
			// Both lists are cleared first so a repeated reset does not append the same inputs
			// twice; the zone's own values are appended again at the end.
			Values.Clear();
			TemplateValues.Clear();
			// TemplateValues collects the material, edge, connector and back-wall material choices
			// plus the configurator's left, right, top and plinth trim materials.
			TemplateValues.Add(KorpusMaterialTyp);
			TemplateValues.Add(KorpusMaterial);
			TemplateValues.Add(KorpusBekantungVorne);
			TemplateValues.Add(KorpusBekantungHinten);
			TemplateValues.Add(KorpusBekantungOben);
			TemplateValues.Add(KorpusBekantungUnten);
			TemplateValues.Add(KorpusVerbinder);
			TemplateValues.Add(RückwandMaterialTyp);
			TemplateValues.Add(RückwandMaterial);
			TemplateValues.Add(KorpusKonfigurator.LeftTrimMaterialType);
			TemplateValues.Add(KorpusKonfigurator.LeftTrimMaterial);
			TemplateValues.Add(KorpusKonfigurator.RightTrimMaterialType);
			TemplateValues.Add(KorpusKonfigurator.RightTrimMaterial);
			TemplateValues.Add(KorpusKonfigurator.TopTrimMaterialType);
			TemplateValues.Add(KorpusKonfigurator.TopTrimMaterial);
			TemplateValues.Add(KorpusKonfigurator.PlinthTrimMaterialType);
			TemplateValues.Add(KorpusKonfigurator.PlinthTrimMaterial);

			// Values holds each SettingItem group followed by its inputs, in this order.
			Values.Add(KorpusGruppe);
			Values.Add(KorpusHöhe);
			Values.Add(KorpusBreite);
			Values.Add(KorpusTiefe);
			Values.Add(KorpusMaterialGruppe);
			Values.Add(KorpusMaterialTyp);
			Values.Add(KorpusMaterial);
			Values.Add(KorpusBekantungGruppe);
			Values.Add(KorpusBekantungVorne);
			Values.Add(KorpusBekantungHinten);
			Values.Add(KorpusBekantungOben);
			Values.Add(KorpusBekantungUnten);
			Values.Add(KorpusVerbinderGruppe);
			Values.Add(KorpusVerbinder);
			Values.Add(RückwandGruppe);
			Values.Add(RückwandMaterialTyp);
			Values.Add(RückwandMaterial);
			Values.Add(RückwandTyp);
			Values.Add(RückwandTraversenHinten);
			Values.Add(RückwandTraverseVorne);
			Values.Add(AufmaßGruppe);
			Values.Add(AufmaßSeiteLinksHinten);
			Values.Add(AufmaßSeiteRechtsHinten);

			// The boards must be fetched before the zone sizes below, which subtract platte.Width.
			plattenSatz = BoardCatalog.GetBoard(KorpusMaterial.CurrentValue);
			platte = plattenSatz.Sidebar;
			rückwandPlattenSatz = BoardCatalog.GetBoard(RückwandMaterial.CurrentValue);
			rückwandPlatte = rückwandPlattenSatz.Header;
			KorpusKonfigurator.RebuildOptions();

			//Zonen Korpusaufteilung
			Values.Add(Korpusaufteilung);
			// Zone size is the inner space: height less one board and the 100 traverse height,
			// width less both sides. With a board width of 19 and the defaults: 760 - 19 - 100 =
			// 641, 600 - 38 = 562, depth 550.
			float zonenHöhe = KorpusHöhe.Value - 1f * platte.Width - 100f;
			float zonenBreite = KorpusBreite.Value - 2f * platte.Width;
			float zonenTiefe = KorpusTiefe.Value;
			Values.Add(ArtikelZone);
			// A new zone is created only when none exists or the selected zone name differs, so an
			// unchanged choice keeps the existing zone object.
			if (Füllzone == null || Füllzone.Name != ArtikelZone.CurrentValue)
			{
				// nicht laden wenn es schon existiert
				Füllzone = CabinetZones.CreateZone(ArtikelZone.CurrentValue, ArtikelZone.Unit, zonenHöhe, zonenBreite, zonenTiefe);
			}
			// Checked again so that a Füllzone still null after the creation step adds no zone
			// values.
			if (Füllzone != null)
			{
				// Recalculated on every Initialize, so a kept zone follows the current dimensions;
				// its values and template values go after the carcass ones.
				Füllzone.ArtikelWerteBerechnen(zonenHöhe, zonenBreite, zonenTiefe);
				Values.AddRange(Füllzone.WerteListe);
				TemplateValues.AddRange(Füllzone.VorlageWerteListe);
			}
        }


		////////////////////////////////////////////////////////////////////////////////////////////////////
		//
		public void Finish()
		{
			// nächste Korpusnummer wird vergeben
			Slot = Slot + 1;

			// Slot has just been raised by one (0 to 1 on the first call). Each Finish starts from
			// empty fittings, segments and collision spaces, while Boards is not cleared here but
			// trimmed after the copy step.
			Fittings.Clear();
			Segments.Clear();
			CollisionSpaces.Clear();

			// These locals shadow the input fields with their current float values.
			float KorpusTiefe = this.KorpusTiefe.Value;
			float KorpusBreite = this.KorpusBreite.Value;
			float KorpusHöhe = this.KorpusHöhe.Value;
			// Despite their names, both hold the traverse setbacks, rear and front.
			float RückwandMaterhalDicke = (RückwandTraversenHinten.Value);
			float RückwandMaterhalDickeVorne = (RückwandTraverseVorne.Value);

			// Any choice other than the first back-wall type, such as "ohne Rückwand", counts as
			// no back wall.
			bool MitRückwand = RückwandTyp.CurrentValue == RückwandTypen[0];

			// Unbanded style used for every face that gets no edge.
			ItemStyle ohneKante = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
			// Edge styles are looked up from the current edge choices and the carcass board.
			ItemStyle kanteVorne = BoardCatalog.GetEdgeBanding(KorpusBekantungVorne.CurrentValue, platte);
			ItemStyle kanteHinten = BoardCatalog.GetEdgeBanding(KorpusBekantungHinten.CurrentValue, platte);
			ItemStyle kanteOben = BoardCatalog.GetEdgeBanding(KorpusBekantungOben.CurrentValue, platte);
			ItemStyle kanteUnten = BoardCatalog.GetEdgeBanding(KorpusBekantungUnten.CurrentValue, platte);

			//
			// 1. Konstruktion	✓
			//
			Panel3 LinkSeite = Panel3.GetOrCreate(this, "Seite links", "SL", KorpusHöhe + KorpusKonfigurator.PlinthHeight,
				KorpusTiefe + AufmaßSeiteLinksHinten.Value, platte, false, kanteVorne, kanteHinten, kanteUnten, kanteOben,
				new Vector3(platte.Width, 0f, -KorpusKonfigurator.PlinthHeight), Panel3.SideOrientation);

			// Both sides are the carcass height plus the plinth height tall and start at Z =
			// -PlinthHeight, so they reach below the bottom; their depth adds the hidden side
			// offsets. The left side is placed at X = platte.Width, the right at X = KorpusBreite.
			Panel3 RechtSeite = Panel3.GetOrCreate(this, "Seite rechts", "SR", KorpusHöhe + KorpusKonfigurator.PlinthHeight,
				KorpusTiefe + AufmaßSeiteRechtsHinten.Value, platte, false, kanteVorne, kanteHinten, kanteUnten, kanteOben,
				new Vector3(KorpusBreite, 0f, -KorpusKonfigurator.PlinthHeight), Panel3.SideOrientation);

			// The bottom spans between the sides, e.g. 600 - 2 x 19 = 562 wide for the default
			// width and a board of 19, with only its front and rear edges banded.
			Panel3 Unterboden = Panel3.GetOrCreate(this, "Unterboden", "UB", KorpusBreite - 2f * platte.Width, KorpusTiefe,
				platte, false, kanteVorne, kanteHinten, ohneKante, ohneKante,
				new Vector3(platte.Width, 0f, 0f), Panel3.ZeroOrientation);

			// The upper traverses are 100 high and span between the sides. The rear one sits at Y
			// = depth - rear setback - board, e.g. 550 - 25 - 19 = 506, and at Z = height - 100 =
			// 660.
			Panel3 TraverseHinten = Panel3.GetOrCreate(this, "Traverse hinten oben", "TrHiOb", 100f, KorpusBreite - 2f * platte.Width,
				platte, true, ohneKante, ohneKante, platte.Style, kanteOben,
				new Vector3(platte.Width, KorpusTiefe - RückwandMaterhalDicke - platte.Width, KorpusHöhe - 100f), Panel3.FrontOrientation);

			// The lower rear traverse uses the same Y but sits on the bottom, at Z equal to the
			// bottom's thickness.
			Panel3 TraverseHintenUnten = Panel3.GetOrCreate(this, "Traverse hinten unten", "TrHiUn", 100f, KorpusBreite - 2f * platte.Width,
				platte, true, ohneKante, ohneKante, ohneKante, platte.Style,
				new Vector3(platte.Width, KorpusTiefe - RückwandMaterhalDicke - platte.Width, Unterboden.Thickness), Panel3.FrontOrientation);

			// The front traverse is set back from the front by the front setback, 2 by default, at
			// the same height as the rear upper one.
			Panel3 TraverseVorne = Panel3.GetOrCreate(this, "Traverse vorne", "TrVo", 100f, KorpusBreite - 2f * platte.Width,
				platte, true, ohneKante, ohneKante, platte.Style, kanteOben,
				new Vector3(platte.Width, RückwandMaterhalDickeVorne, KorpusHöhe - 100f), Panel3.FrontOrientation);

			//VirtuellerOberboden
			Panel3 VirtuellerOberboden = Panel3.GetOrCreate(this, "Virtueller Oberboden", "vOB",
				KorpusBreite - LinkSeite.Thickness - RechtSeite.Thickness, Unterboden.Height, platte, false,
				ohneKante, ohneKante, ohneKante, ohneKante,
				new Vector3(LinkSeite.PositionX, LinkSeite.PositionY, KorpusHöhe - 100f), Panel3.ZeroOrientation);
			// The virtual top spans between the sides at traverse height and is as deep as the
			// bottom's Height. In this method it is only passed to the zone, so these flags keep
			// it hidden, unselectable and Invisible.
			VirtuellerOberboden.Joint = SurfaceKind.Invisible;
			VirtuellerOberboden.IsSelectable = false;
			VirtuellerOberboden.IsHidden = true;

			float rückwandZ = Unterboden.Thickness;
			// The back wall leaves 3 below the top board line and 1 at each side. With a board of
			// 19 and the defaults that is 760 - 19 - 3 = 738 high and 600 - 38 - 2 = 560 wide, and
			// X starts one past the left side's thickness.
			float rückwandHöhe = KorpusHöhe - platte.Width - 3f;
			float rückwandBreite = KorpusBreite - LinkSeite.Thickness - RechtSeite.Thickness - 2f;
			// With a back wall, its Y is the rear traverse's Y less the back-wall board's Width;
			// without one, it takes the traverse's Y unchanged.
			float rückwandY = MitRückwand ? TraverseHinten.PositionY - rückwandPlatte.Width : TraverseHinten.PositionY;

			Panel3 RückwandR = Panel3.GetOrCreate(this, "Rückwand", "RW", rückwandHöhe, rückwandBreite,
				rückwandPlatte, false, ohneKante, ohneKante, ohneKante, ohneKante,
				new Vector3(LinkSeite.Thickness + 1f, rückwandY, rückwandZ), Panel3.FrontOrientation);

			// Without a back wall the panel is still created but hidden, unselectable and
			// Invisible, so RückwandR always exists for the zone call below.
			if (!MitRückwand)
			{
				RückwandR.IsSelectable = false;
				RückwandR.Joint = SurfaceKind.Invisible;
				RückwandR.IsHidden = true;
			}

			// The configurator adds its own panels from the same carcass board.
			KorpusKonfigurator.BuildPanels(platte);

			//2. Konstruktion  ✓
			PartConnector.ConnectByItem(LinkSeite, Unterboden, Side.Front, KorpusVerbinder.CurrentValue, 0f, 20f);
			// Each side is joined to the bottom and to all three traverses with the selected
			// connector; the bottom joints pass 20 as the last argument, the traverse joints 0.
			PartConnector.ConnectByItem(RechtSeite, Unterboden, Side.Front, KorpusVerbinder.CurrentValue, 0f, 20f);
			PartConnector.ConnectByItem(LinkSeite, TraverseVorne, Side.Front, KorpusVerbinder.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(RechtSeite, TraverseVorne, Side.Front, KorpusVerbinder.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(LinkSeite, TraverseHinten, Side.Front, KorpusVerbinder.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(RechtSeite, TraverseHinten, Side.Front, KorpusVerbinder.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(LinkSeite, TraverseHintenUnten, Side.Front, KorpusVerbinder.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(RechtSeite, TraverseHintenUnten, Side.Front, KorpusVerbinder.CurrentValue, 0f, 0f);

			if (Füllzone != null)
			{
				// The virtual front covers the full carcass height and width in a virtual
				// material. It is made only when a zone exists and is passed with the sides,
				// virtual top, bottom and back wall to KonstruktionBerechnen.
				Panel3 Front = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR", KorpusHöhe, KorpusBreite,
					VirtualMaterials.VirtualPanelBottom, false, ohneKante, ohneKante, ohneKante, ohneKante,
					new Vector3(0f, 0f, 0f), Panel3.FrontOrientation);
				Front.IsSelectable = false;
				Front.Joint = SurfaceKind.Invisible;
				Füllzone.KonstruktionBerechnen(LinkSeite, RechtSeite, new Panel3[] { VirtuellerOberboden }, Unterboden, Front, RückwandR);
			}

            // After ElementCopier runs, boards whose BoardNumber is below the newly incremented
            // Slot are removed; i is decremented after each RemoveAt so the element that moves
            // into position i is checked too.
            ElementCopier.CopySectionElements(this);
            for (int i = 0; i < Boards.Count; i++)
            {
                if (Boards[i].BoardNumber < Slot)
                {
                    Boards.RemoveAt(i);
                    i--;
                }
            }

		}
	}
}
