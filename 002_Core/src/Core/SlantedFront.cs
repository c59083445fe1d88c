/*
 * Models a carcass whose left and right sides have different depths. The constructor creates the
 * input controls and the configurator, then calls Initialize. Initialize rebuilds the visible and
 * template value lists, picks the board from the chosen material, and keeps or recreates the
 * interior zone. Finish turns the current inputs into side, top and bottom panels, mills the
 * slanted front cutout, connects the panels and lets the zone build its interior. Finish depends
 * on sideBoard, which Initialize sets. Each Finish raises Slot, and boards whose BoardNumber is
 * below it are dropped at the end.
 */
using System;
using System.Collections.Generic;

namespace Core
{
	/// <summary>
	/// Schrank mit schräger Front (SCHRAEGFRONT): linke und rechte Seite sind verschieden tief,
	/// Ober- und Unterboden werden vorne schräg ausgefräst. Die Rückseite liegt bei y = größte Tiefe.
	/// Blenden und Sockel baut der CabinetConfigurator.
	/// </summary>
	internal class SlantedFront : IPlacementItem
	{
		private SettingItem carcassHeader;
		private NumericInput carcassHeight;
		private NumericInput carcassWidth;
		private NumericInput carcassDepthLeft;
		private NumericInput carcassDepthRight;
		private SettingItem materialHeader;
		private PulldownControl carcassMaterialType;
		private PulldownControl carcassMaterial;
		private SettingItem edgeHeader;
		private PulldownControl edgeFront;
		private PulldownControl edgeBack;
		private PulldownControl edgeTop;
		private PulldownControl edgeBottom;
		private SettingItem connectorHeader;
		private PulldownControl connector;
		private SettingItem divisionHeader;
		/// <summary>
		/// The interior fitting, or null. Initialize replaces it only when the pulldown selection
		/// differs from its Name, so a reused zone keeps its own values.
		/// </summary>
		private IArtikelZone zone;
		private PulldownControl zonePulldown;
		private ReportLayout boardSet;
		/// <summary>
		/// Set in Initialize from the chosen carcass material; its Width serves as the panel
		/// thickness in every dimension calculation.
		/// </summary>
		private DisplayItem sideBoard;
		private CabinetConfigurator configurator;
		private int index;
		/// <summary>
		/// Raised at the start of each Finish call and compared with each board's BoardNumber to
		/// drop outdated boards.
		/// </summary>
		private int slot;
		private string code;
		private string label;
		private int level;
		private string description;
		private Dictionary<string, string> attributes;
		private string material;
		private float height;
		private float width;
		private float depth;
		private float offsetX;
		private float offsetY;
		private float offsetZ;
		private float minGap;
		private float maxGap;
		private float spacing;
		private bool isActive;
		private List<Panel3> boards;
		private List<Piece> fittings;
		private List<IValueEntry> values;
		private List<IValueEntry> templateValues;
		private List<PartInfo> segments;
		private List<CollisionChecker.KollisionsRaum> collisionSpaces;
		private List<IValidatable> validators;
		private bool hasHandle;
		private bool hasLight;
		private bool hasDrawer;

		public int Index { get { return index; } set { index = value; } }
		public int Slot { get { return slot; } set { slot = value; } }
		public string Code { get { return code; } set { code = value; } }
		public string Label { get { return label; } set { label = value; } }
		public int Level { get { return level; } set { level = value; } }
		public string Description { get { return description; } set { description = value; } }
		public string DisplayName
		{
			get
			{
				// With the defaults this reads "760 x 600 x 550/350 mm", with left depth before
				// right depth.
				return "Schrank mit schräger Front\n(HBT): " + carcassHeight.Value + " x " + carcassWidth.Value + " x " + carcassDepthLeft.Value + "/" + carcassDepthRight.Value + " mm";
			}
		}
		public Dictionary<string, string> Attributes { get { return attributes; } set { attributes = value; } }
		public string Material { get { return material; } set { material = value; } }
		public float Height { get { return height; } set { height = value; } }
		public float Width { get { return width; } set { width = value; } }
		public float Depth { get { return depth; } set { depth = value; } }
		public float OffsetX { get { return offsetX; } set { offsetX = value; } }
		public float OffsetY { get { return offsetY; } set { offsetY = value; } }
		public float OffsetZ { get { return offsetZ; } set { offsetZ = value; } }
		public float MinGap { get { return minGap; } set { minGap = value; } }
		public float MaxGap { get { return maxGap; } set { maxGap = value; } }
		public float Spacing { get { return spacing; } set { spacing = value; } }
		public bool IsActive { get { return isActive; } set { isActive = value; } }
		public List<Panel3> Boards { get { return boards; } set { boards = value; } }
		public List<Piece> Fittings { get { return fittings; } set { fittings = value; } }
		public List<IValueEntry> Values { get { return values; } set { values = value; } }
		public List<IValueEntry> TemplateValues { get { return templateValues; } set { templateValues = value; } }
		public List<PartInfo> Segments { get { return segments; } set { segments = value; } }
		public List<CollisionChecker.KollisionsRaum> CollisionSpaces { get { return collisionSpaces; } set { collisionSpaces = value; } }
		public List<IValidatable> Validators { get { return validators; } set { validators = value; } }
		public bool HasHandle { get { return hasHandle; } set { hasHandle = value; } }
		public bool HasLight { get { return hasLight; } set { hasLight = value; } }
		public bool HasDrawer { get { return hasDrawer; } set { hasDrawer = value; } }

		public SlantedFront()
		{
			Index = UniqueNameGenerator.NextSequence;
			Slot = 0;
			Code = "SCHRAEGFRONT";
			Description = UniqueNameGenerator.MakeUniqueName("Korpus");
			Label = "Schrank mit schräger Front";
			Attributes = new Dictionary<string, string>();
			Material = "Generator für Schrank mit schräger Front";
			Level = 1;
			OffsetX = 0f;
			OffsetY = 0f;
			OffsetZ = 0f;
			MinGap = 0f;
			MaxGap = 0f;
			Spacing = 0f;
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

			carcassHeader = new SettingItem("Korpus", "Korpus", true);
			// Height and width are stored under the shared KORPUS keys, while both depths use
			// SCHRAEGFRONT keys. All four inputs allow 100 to 9999.
			carcassHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "KORPUS" + @"\" + "KorpusH", 760, 100, 9999, "Korpus", true);
			carcassWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS" + @"\" + "KorpusB", 600, 100, 9999, "Korpus", true);
			carcassDepthLeft = new NumericInput("KorpusTiefeLinks", "Korpustiefe links", "SCHRAEGFRONT" + @"\" + "KorpusTL", 550, 100, 9999, "Korpus", true);
			carcassDepthRight = new NumericInput("KorpusTiefeRechts", "Korpustiefe rechts", "SCHRAEGFRONT" + @"\" + "KorpusTR", 350, 100, 9999, "Korpus", true);
			materialHeader = new SettingItem("Korpusmaterial", "Korpus", true);
			carcassMaterialType = new PulldownControl("KorpusMaterialTyp", "Materialtyp", "KORPUS" + @"\" + "KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode01);
			carcassMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS" + @"\" + "KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode02);
			// The instance is not kept; the constructor calls are relied on only for what they do
			// with the pulldowns passed in.
			new BoardPulldownControls.Platten_Korpus_19er(carcassMaterialType, carcassMaterial);
			edgeHeader = new SettingItem("Korpusbekantung", "Korpus", true);
			edgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS" + @"\" + "KanteVorne", "", null, null, "Korpus", true, ItemCode.ItemCode03);
			// All four edges depend on the same material type pulldown. Only the front edge
			// defaults to matching decor; back, top and bottom default to no edge.
			new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, edgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
			edgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS" + @"\" + "KanteHinten", "", null, null, "Korpus", true, ItemCode.ItemCode04);
			new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, edgeBack, BoardPulldownControls.StdWert_Kante.KeineKante);
			edgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS" + @"\" + "KanteOben", "", null, null, "Korpus", true, ItemCode.ItemCode05);
			new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, edgeTop, BoardPulldownControls.StdWert_Kante.KeineKante);
			edgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS" + @"\" + "KanteUnten", "", null, null, "Korpus", true, ItemCode.ItemCode06);
			new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, edgeBottom, BoardPulldownControls.StdWert_Kante.KeineKante);
			connectorHeader = new SettingItem("Korpusverbinder", "Korpus", true);
			connector = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "KORPUS" + @"\" + "KVB", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);
			divisionHeader = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
			zonePulldown = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);
			// The configurator receives both depth inputs and works from a zero origin, the same
			// origin used for the panel positions in Finish.
			configurator = new CabinetConfigurator(this, carcassHeight, carcassWidth, carcassDepthLeft, carcassDepthRight, new graficInterface.Vector3(0, 0, 0));
			// Must run here so that Values and sideBoard exist before the first Finish.
			Initialize();
		}

		public void Initialize()
		{
			// Both lists are cleared and refilled on every call, so repeated calls do not
			// duplicate entries. The order of Values is also the order in which ProjectXmlExporter
			// writes the Wert elements.
			Values.Clear();
			TemplateValues.Clear();
			TemplateValues.Add(carcassMaterialType);
			TemplateValues.Add(carcassMaterial);
			TemplateValues.Add(edgeFront);
			TemplateValues.Add(edgeBack);
			TemplateValues.Add(edgeTop);
			TemplateValues.Add(edgeBottom);
			TemplateValues.Add(connector);
			TemplateValues.Add(configurator.LeftMaterialType);
			TemplateValues.Add(configurator.LeftMaterial);
			TemplateValues.Add(configurator.RightMaterialType);
			TemplateValues.Add(configurator.RightMaterial);
			TemplateValues.Add(configurator.TopMaterialType);
			TemplateValues.Add(configurator.TopMaterial);
			TemplateValues.Add(configurator.PlinthMaterialType);
			TemplateValues.Add(configurator.PlinthMaterial);
			Values.Add(carcassHeader);
			Values.Add(carcassHeight);
			Values.Add(carcassWidth);
			Values.Add(carcassDepthLeft);
			Values.Add(carcassDepthRight);
			Values.Add(materialHeader);
			Values.Add(carcassMaterialType);
			Values.Add(carcassMaterial);
			Values.Add(edgeHeader);
			Values.Add(edgeFront);
			Values.Add(edgeBack);
			Values.Add(edgeTop);
			Values.Add(edgeBottom);
			Values.Add(connectorHeader);
			Values.Add(connector);
			boardSet = BoardCatalog.GetBoard(carcassMaterial.CurrentValue);
			sideBoard = boardSet.Sidebar;
			// Called after the connector and before divisionHeader is added, so anything it
			// appends to this item's lists lands between them.
			configurator.UpdateParameterList();
			Values.Add(divisionHeader);
			// Fach: der rechteckige Raum hinter der schrägen Front
			float innerHeight = carcassHeight.Value - 2 * sideBoard.Width;
			float innerWidth = carcassWidth.Value - 2 * sideBoard.Width;
			float innerDepth = Math.Min(carcassDepthLeft.Value, carcassDepthRight.Value);
			Values.Add(zonePulldown);
			// A zone is created when none exists or when the selection changed. CreateZone may
			// return null, which the next check allows for.
			if (zone == null || zone.Name != zonePulldown.CurrentValue)
			{
				zone = CabinetZones.CreateZone(zonePulldown.CurrentValue, zonePulldown.Unit, innerHeight, innerWidth, innerDepth);
			}
			if (zone != null)
			{
				// The dimensions are recomputed on every call, even for a reused zone, so its
				// values follow changes to the carcass size.
				zone.ArtikelWerteBerechnen(innerHeight, innerWidth, innerDepth);
				Values.AddRange(zone.WerteListe);
				TemplateValues.AddRange(zone.VorlageWerteListe);
			}
		}

		public void Finish()
		{
			// Incremented before any panel is created, so boards produced in this pass can be told
			// apart from older ones in the cleanup loop.
			Slot++;
			Fittings.Clear();
			Segments.Clear();
			CollisionSpaces.Clear();
			float carcassHeightValue = carcassHeight.Value;
			float carcassWidthValue = carcassWidth.Value;
			float depthLeft = carcassDepthLeft.Value;
			float depthRight = carcassDepthRight.Value;
			// The back lies at y = maxDepth, and each side starts at maxDepth minus its own depth.
			// For depths 550/350 the left side starts at y = 0 and the right side at y = 200.
			float maxDepth = Math.Max(depthLeft, depthRight);
			float minDepth = Math.Min(depthLeft, depthRight);
			float thickness = sideBoard.Width;
			float innerWidth = carcassWidthValue - 2 * thickness;
			ItemStyle noEdge = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);
			ItemStyle frontEdge = BoardCatalog.GetEdgeBanding(edgeFront.CurrentValue, sideBoard);
			ItemStyle backEdge = BoardCatalog.GetEdgeBanding(edgeBack.CurrentValue, sideBoard);
			ItemStyle topEdge = BoardCatalog.GetEdgeBanding(edgeTop.CurrentValue, sideBoard);
			ItemStyle bottomEdge = BoardCatalog.GetEdgeBanding(edgeBottom.CurrentValue, sideBoard);
			// bei schräger Front bekommt die ausgefräste Vorderkante der Böden die Kante
			ItemStyle straightFrontEdge = depthLeft == depthRight ? frontEdge : noEdge;

			// The sides run the carcass height plus the plinth height and start at z =
			// -PlinthHeight, so they reach down to the floor.
			Panel3 leftSide = Panel3.GetOrCreate(this, "Seite links", "SL", carcassHeightValue + configurator.PlinthHeight, depthLeft, sideBoard, false, frontEdge, backEdge, bottomEdge, topEdge, new graficInterface.Vector3(thickness, maxDepth - depthLeft, -configurator.PlinthHeight), Panel3.SideOrientation);
			Panel3 rightSide = Panel3.GetOrCreate(this, "Seite rechts", "SR", carcassHeightValue + configurator.PlinthHeight, depthRight, sideBoard, false, frontEdge, backEdge, bottomEdge, topEdge, new graficInterface.Vector3(carcassWidthValue, maxDepth - depthRight, -configurator.PlinthHeight), Panel3.SideOrientation);
			// Top and bottom boards span the inner width and the full maximum depth from y = 0.
			// The top sits at z = height - thickness and the bottom at z = 0.
			Panel3 topPanel = Panel3.GetOrCreate(this, "Oberboden", "OB", innerWidth, maxDepth, sideBoard, false, straightFrontEdge, backEdge, noEdge, noEdge, new graficInterface.Vector3(thickness, 0, carcassHeightValue - thickness), Panel3.ZeroOrientation);
			Panel3 bottomPanel = Panel3.GetOrCreate(this, "Unterboden", "UB", innerWidth, maxDepth, sideBoard, false, straightFrontEdge, backEdge, noEdge, noEdge, new graficInterface.Vector3(thickness, 0, 0), Panel3.ZeroOrientation);
			// Only unequal depths need a cutout.
			if (depthLeft != depthRight)
			{
				foreach (Panel3 panel in new Panel3[] { topPanel, bottomPanel })
				{
					// schräge Vorderkante von der linken zur rechten Seite ausfräsen
					AnchoredItem start = new AnchoredItem(0, maxDepth - depthLeft);
					Anchor end = new Anchor(innerWidth, maxDepth - depthRight);
					ItemGroup outline = new ItemGroup(panel);
					outline.Items.Add(start);
					outline.Items.Add(end);
					// Banded with the front edge chosen by the user.
					new CabinetPart(panel, start, end, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Upper, 0, -2, 4, "129", Side.Standard, frontEdge);
				}
			}
			configurator.BuildCarcassParts(sideBoard);
			// The bottom board is joined with Side.Opposite and the top board with Side.Standard,
			// using the same connector choice on both sides.
			PartConnector.ConnectByItem(leftSide, bottomPanel, Side.Opposite, connector.CurrentValue, 0, 20);
			PartConnector.ConnectByItem(rightSide, bottomPanel, Side.Opposite, connector.CurrentValue, 0, 20);
			PartConnector.ConnectByItem(leftSide, topPanel, Side.Standard, connector.CurrentValue, 0, 20);
			PartConnector.ConnectByItem(rightSide, topPanel, Side.Standard, connector.CurrentValue, 0, 20);
			// Virtual walls are built only for a zone. They bound its space at the back (y =
			// maxDepth) and at the front of the shallower side (y = maxDepth - minDepth). For
			// 550/350 they sit at 550 and 200, so the depth between them is 350, matching
			// innerDepth in Initialize.
			if (zone != null)
			{
				Panel3 vbackwall = Panel3.GetOrCreate(this, "Virtuelle Rückwand", "vRW", carcassHeightValue, carcassWidthValue, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new graficInterface.Vector3(0, maxDepth, 0), Panel3.FrontOrientation);
				// Hidden, unselectable and marked virtual, so the panel only bounds the zone's
				// construction.
				vbackwall.IsHidden = true;
				vbackwall.IsSelectable = false;
				vbackwall.Joint = SurfaceKind.Virtual;
				Panel3 vfront = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR", carcassHeightValue, carcassWidthValue, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new graficInterface.Vector3(0, maxDepth - minDepth, 0), Panel3.FrontOrientation);
				vfront.IsHidden = true;
				vfront.IsSelectable = false;
				vfront.Joint = SurfaceKind.Virtual;
				// Only the top board is passed in the array of upper boundaries.
				zone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel, vfront, vbackwall);
			}
			ElementCopier.CopySectionElements(this);
			// Stepping i back after RemoveAt makes sure the element that moves into the freed
			// index is checked too. Boards with a BoardNumber below the current Slot are dropped.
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
