/*
 * Builds a box-construction cabinet from user-editable settings. The constructor creates the
 * dimension, material, edge, connector, edge-offset and zone-selection inputs. Initialize arranges
 * them into Values, the editable list, and TemplateValues, the subset carried in templates; it
 * also resolves the board from the chosen material, rebuilds the trim options through the
 * CarcassConfigurator, and creates or refreshes the interior zone from the inner dimensions.
 * Finish turns the current settings into side, top and bottom panels, joins them with connectors,
 * passes hidden front and back reference panels to the zone, and prunes boards from earlier
 * builds. Initialize must run before Finish, because only Initialize sets the sidebarItem and zone
 * that Finish reads.
 */
using System;
using System.Collections.Generic;
using Core;
using graficInterface;

namespace Core
{
    internal class CabinetGenerator : IPlacementItem
    {
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public int Slot
        {
            get { return slot; }
            set { slot = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Label
        {
            get { return label; }
            set { label = value; }
        }
        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// Builds a two-line caption whose second line gives carcass height, width and depth in mm;
        /// with the constructor defaults it reads 760 x 600 x 550 mm.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string str = "";
                str += "Schrank in Korpusbauweise";
                return str + "\n(HBT): " + carcassHeight.Value + " x " + carcassWidth.Value + " x " + carcassDepth.Value + " mm";
            }
        }
        public System.Collections.Generic.Dictionary<string, string> Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }
        public string Material
        {
            get { return material; }
            set { material = value; }
        }
        public float Height
        {
            get { return height; }
            set { height = value; }
        }
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        public float Depth
        {
            get { return depth; }
            set { depth = value; }
        }
        public float OffsetX
        {
            get { return offsetX; }
            set { offsetX = value; }
        }
        public float OffsetY
        {
            get { return offsetY; }
            set { offsetY = value; }
        }
        public float OffsetZ
        {
            get { return offsetZ; }
            set { offsetZ = value; }
        }
        public float MinGap
        {
            get { return minGap; }
            set { minGap = value; }
        }
        public float MaxGap
        {
            get { return maxGap; }
            set { maxGap = value; }
        }
        public float Spacing
        {
            get { return spacing; }
            set { spacing = value; }
        }
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
        public System.Collections.Generic.List<Panel3> Boards
        {
            get { return boards; }
            set { boards = value; }
        }
        public System.Collections.Generic.List<Piece> Fittings
        {
            get { return fittings; }
            set { fittings = value; }
        }
        public System.Collections.Generic.List<IValueEntry> Values
        {
            get { return values; }
            set { values = value; }
        }
        public System.Collections.Generic.List<IValueEntry> TemplateValues
        {
            get { return templateValues; }
            set { templateValues = value; }
        }
        public System.Collections.Generic.List<PartInfo> Segments
        {
            get { return segments; }
            set { segments = value; }
        }
        public System.Collections.Generic.List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get { return collisionSpaces; }
            set { collisionSpaces = value; }
        }
        public System.Collections.Generic.List<IValidatable> Validators
        {
            get { return validators; }
            set { validators = value; }
        }
        public bool HasHandle
        {
            get { return hasHandle; }
            set { hasHandle = value; }
        }
        public bool HasLight
        {
            get { return hasLight; }
            set { hasLight = value; }
        }
        public bool HasDrawer
        {
            get { return hasDrawer; }
            set { hasDrawer = value; }
        }
        /// <summary>
        /// Each NumericInput is built as Text, Title, ConfigPath, DefaultValue, Minimum, Maximum,
        /// Unit and IsEnabled, so the height starts at 760 mm within 100–9999 under the Unit
        /// "Korpus". SpecificationSync matches entries by this Unit.
        /// </summary>
        public CabinetGenerator()
        {
            // Index and Description come from UniqueNameGenerator, while Code, Label and Material
            // are fixed texts for this cabinet type.
            this.Index = UniqueNameGenerator.NextSequence;
            this.Slot = 0;
            this.Code = "KBW";
            this.Description = UniqueNameGenerator.MakeUniqueName("Korpus");
            this.Label = "Korpusbauweise";
            this.Attributes = new System.Collections.Generic.Dictionary<string, string>();
            this.Material = "Generator für Korpusbauweise";
            this.Level = 1;
            this.OffsetX = 0f;
            this.OffsetY = 0f;
            this.OffsetZ = 0f;
            this.MinGap = 0f;
            this.MaxGap = 0f;
            this.Spacing = 0f;
            this.Boards = new System.Collections.Generic.List<Panel3>();
            this.Fittings = new System.Collections.Generic.List<Piece>();
            this.IsActive = false;
            this.Values = new System.Collections.Generic.List<IValueEntry>();
            this.TemplateValues = new System.Collections.Generic.List<IValueEntry>();
            this.Segments = new System.Collections.Generic.List<PartInfo>();
            this.CollisionSpaces = new System.Collections.Generic.List<CollisionChecker.KollisionsRaum>();
            this.Validators = new System.Collections.Generic.List<IValidatable>();
            this.HasHandle = false;
            this.HasLight = false;
            this.HasDrawer = false;
            this.carcassGroup = new SettingItem("Korpus", "Korpus", true);
            this.carcassHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)",
                "KORPUS\\KorpusH", 760f, 100f, 9999f, "Korpus", true);
            this.carcassWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)",
                "KORPUS\\KorpusB", 600f, 100f, 9999f, "Korpus", true);
            this.carcassDepth = new NumericInput("KorpusTiefe", "Korpustiefe (ohne aufschlagende Fronten)",
                "KORPUS\\KorpusT", 550f, 100f, 9999f, "Korpus", true);
            this.materialGroup = new SettingItem("Korpusmaterial", "Korpus", true);
            this.materialType = new PulldownControl("KorpusMaterialTyp", "Materialtyp", "KORPUS\\KorpusMaterial",
                "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode01);
            this.carcassMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "",
                (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode02);
            // The returned object is not stored; this line only constructs it with the
            // material-type and material pulldowns it is given.
            new BoardPulldownControls.Platten_Korpus_19er(this.materialType, this.carcassMaterial);
            this.edgeGroup = new SettingItem("Korpusbekantung", "Korpus", true);
            this.edgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "",
                (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode03);
            // The same pattern repeats for each edge pulldown. Only the front edge gets
            // StdWert_Kante.Dekorgleich as its standard; back, top and bottom get KeineKante.
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialType, this.edgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            this.edgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "",
                (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialType, this.edgeBack, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.edgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "", (string[])null,
                (string)null, "Korpus", true, ItemCode.ItemCode05);
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialType, this.edgeTop, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.edgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "",
                (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode06);
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialType, this.edgeBottom, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.connectorGroup = new SettingItem("Korpusverbinder", "Korpus", true);
            // Unlike the material and edge pulldowns, this one takes its option list and default
            // item directly from MaterialDefaults.KorpusVerbinder.
            this.connector = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "KORPUS\\KVB",
                MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true,
                ItemCode.ItemCode07);
            this.leftOffsetGroup = new SettingItem("Kantenverschiebung linke Seite", "Korpus", true);
            // The left and right edge-offset group headers are hidden. Their inputs are still
            // added to Values in Initialize, and Finish reads them when sizing the side panels.
            this.leftOffsetGroup.isVisible = false;
            this.leftOffsetFront = new NumericInput("AufmaßSeiteLinksVorne", "Vorne", "KORPUS\\Aufmass\\KSA_LV", 0f, 0f, 999f,
                "Korpus", true);
            this.leftOffsetBack = new NumericInput("AufmaßSeiteLinksHinten", "Hinten", "KORPUS\\Aufmass\\KSA_LH", 0f, 0f, 999f,
                "Korpus", true);
            this.leftOffsetTop = new NumericInput("AufmaßSeiteLinksOben", "Oben", "KORPUS\\Aufmass\\KSA_LO", 0f, 0f, 999f,
                "Korpus", true);
            this.leftOffsetBottom = new NumericInput("AufmaßSeiteLinksUnten", "Unten", "KORPUS\\Aufmass\\KSA_LU", 0f, 0f, 999f,
                "Korpus", true);
            this.rightOffsetGroup = new SettingItem("Kantenverschiebung Rechte Seite", "Korpus", true);
            this.rightOffsetGroup.isVisible = false;
            this.rightOffsetFront = new NumericInput("AufmaßSeiteRechtsVorne", "Vorne", "KORPUS\\Aufmass\\KSA_RV", 0f, 0f, 999f,
                "Korpus", true);
            this.rightOffsetBack = new NumericInput("AufmaßSeiteRechtsHinten", "Hinten", "KORPUS\\Aufmass\\KSA_RH", 0f, 0f,
                999f, "Korpus", true);
            this.rightOffsetTop = new NumericInput("AufmaßSeiteRechtsOben", "Oben", "KORPUS\\Aufmass\\KSA_RO", 0f, 0f, 999f,
                "Korpus", true);
            this.rightOffsetBottom = new NumericInput("AufmaßSeiteRechtsUnten", "Unten", "KORPUS\\Aufmass\\KSA_RU", 0f, 0f, 999f,
                "Korpus", true);
            this.divisionGroup = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
            // The current value of this selector decides which interior zone Initialize creates;
            // it starts at CabinetZones.ZonenItem.ArtikelZone_Leer.
            this.zoneSelector = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones,
                CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);
            // All eight edge-offset inputs are flagged IsDefault. Each starts at 0 within the
            // range 0–999.
            this.leftOffsetFront.IsDefault = true;
            this.leftOffsetBack.IsDefault = true;
            this.leftOffsetTop.IsDefault = true;
            this.leftOffsetBottom.IsDefault = true;
            this.rightOffsetFront.IsDefault = true;
            this.rightOffsetBack.IsDefault = true;
            this.rightOffsetTop.IsDefault = true;
            this.rightOffsetBottom.IsDefault = true;
            // The configurator gets this generator, the three dimension inputs and a zero origin.
            // It must exist before Initialize runs, because Initialize reads its trim pulldowns
            // and calls RebuildOptions.
            this.carcass = new CarcassConfigurator(this, this.carcassHeight, this.carcassWidth, this.carcassDepth, new Vector3(0f, 0f, 0f));
            this.Initialize();
        }
        /// <summary>
        /// Both lists are cleared and refilled, so this can run again after any setting change.
        /// Values keeps the group-then-inputs order, and the zone's entries are appended last.
        /// </summary>
        public void Initialize()
        {
            this.Values.Clear();
            this.TemplateValues.Clear();
            this.TemplateValues.Add(this.materialType);
            this.TemplateValues.Add(this.carcassMaterial);
            this.TemplateValues.Add(this.edgeFront);
            this.TemplateValues.Add(this.edgeBack);
            this.TemplateValues.Add(this.edgeTop);
            this.TemplateValues.Add(this.edgeBottom);
            this.TemplateValues.Add(this.connector);
            // The trim material pulldowns belong to the configurator but are carried in this
            // generator's template list.
            this.TemplateValues.Add(this.carcass.LeftTrimMaterialType);
            this.TemplateValues.Add(this.carcass.LeftTrimMaterial);
            this.TemplateValues.Add(this.carcass.RightTrimMaterialType);
            this.TemplateValues.Add(this.carcass.RightTrimMaterial);
            this.TemplateValues.Add(this.carcass.TopTrimMaterialType);
            this.TemplateValues.Add(this.carcass.TopTrimMaterial);
            this.TemplateValues.Add(this.carcass.PlinthTrimMaterialType);
            this.TemplateValues.Add(this.carcass.PlinthTrimMaterial);
            this.Values.Add(this.carcassGroup);
            this.Values.Add(this.carcassHeight);
            this.Values.Add(this.carcassWidth);
            this.Values.Add(this.carcassDepth);
            this.Values.Add(this.materialGroup);
            this.Values.Add(this.materialType);
            this.Values.Add(this.carcassMaterial);
            this.Values.Add(this.edgeGroup);
            this.Values.Add(this.edgeFront);
            this.Values.Add(this.edgeBack);
            this.Values.Add(this.edgeTop);
            this.Values.Add(this.edgeBottom);
            this.Values.Add(this.connectorGroup);
            this.Values.Add(this.connector);
            this.Values.Add(this.leftOffsetGroup);
            this.Values.Add(this.leftOffsetFront);
            this.Values.Add(this.leftOffsetBack);
            this.Values.Add(this.leftOffsetTop);
            this.Values.Add(this.leftOffsetBottom);
            this.Values.Add(this.rightOffsetGroup);
            this.Values.Add(this.rightOffsetFront);
            this.Values.Add(this.rightOffsetBack);
            this.Values.Add(this.rightOffsetTop);
            this.Values.Add(this.rightOffsetBottom);
            // The board looked up for the current material supplies sidebarItem. Its Width is
            // treated as board thickness in every panel calculation here and in Finish.
            this.layout = BoardCatalog.GetBoard(this.carcassMaterial.CurrentValue);
            this.headerItem = this.layout.Header;
            this.sidebarItem = this.layout.Sidebar;
            this.carcass.RebuildOptions();
            this.Values.Add(this.divisionGroup);
            // The inner size handed to the zone is height and width minus two boards, with depth
            // unchanged. For example, 760 x 600 x 550 with a board Width of 19 gives 722 x 562 x
            // 550.
            float num = this.carcassHeight.Value - 2f * this.sidebarItem.Width;
            float num2 = this.carcassWidth.Value - 2f * this.sidebarItem.Width;
            float num3 = this.carcassDepth.Value;
            this.Values.Add(this.zoneSelector);
            // A zone is created only when none exists or the selector names a different zone. An
            // unchanged selection therefore keeps the same zone object, which is only recalculated
            // below.
            if (this.zone == null || this.zone.Name != this.zoneSelector.CurrentValue)
            {
                this.zone = CabinetZones.CreateZone(this.zoneSelector.CurrentValue, this.zoneSelector.Unit, num,
                    num2, num3);
            }
            // If no zone results, no zone values are added, and Finish skips the virtual panels
            // and the zone construction.
            if (this.zone != null)
            {
                // The zone is recalculated with the current inner size on every call. Its value
                // and template lists are appended after zoneSelector.
                this.zone.ArtikelWerteBerechnen(num, num2, num3);
                this.Values.AddRange(this.zone.WerteListe);
                this.TemplateValues.AddRange(this.zone.VorlageWerteListe);
            }
        }
        /// <summary>
        /// Each call is one build pass. Slot is incremented first, and at the end every board whose
        /// BoardNumber is below the new Slot is removed; for example, on the third call Slot
        /// becomes 3 and boards numbered 0–2 are dropped.
        /// </summary>
        public void Finish()
        {
            this.Slot++;
            // Fittings, segments and collision spaces are cleared for the rebuild, but Boards is
            // not; stale boards are pruned by Slot at the end.
            this.Fittings.Clear();
            this.Segments.Clear();
            this.CollisionSpaces.Clear();
            float num = this.carcassHeight.Value;
            float num2 = this.carcassWidth.Value;
            float num3 = this.carcassDepth.Value;
            // noEdge is used on the top and bottom edges that meet the sides and on every edge of
            // the virtual panels. The other four styles come from the edge pulldowns for the
            // current board.
            ItemStyle noEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
            ItemStyle frontEdge = BoardCatalog.GetEdgeBanding(this.edgeFront.CurrentValue, this.sidebarItem);
            ItemStyle backEdge = BoardCatalog.GetEdgeBanding(this.edgeBack.CurrentValue, this.sidebarItem);
            ItemStyle topEdge = BoardCatalog.GetEdgeBanding(this.edgeTop.CurrentValue, this.sidebarItem);
            ItemStyle bottomEdge = BoardCatalog.GetEdgeBanding(this.edgeBottom.CurrentValue, this.sidebarItem);
            // The side runs the full outer height: carcass height plus plinth height plus its
            // bottom and top offsets, for example 760 + 100 + 0 + 0 = 860. Its origin is moved
            // back by the front offset and down by plinth height plus bottom offset, so the
            // offsets lengthen the panel outward.
            Panel3 leftSide = Panel3.GetOrCreate(this, "Seite links", "SL", num + this.carcass.PlinthHeight + this.leftOffsetBottom.Value +
                                                                this.leftOffsetTop.Value, num3 + this.leftOffsetFront.Value + this.leftOffsetBack.Value,
                this.sidebarItem, false, frontEdge, backEdge, bottomEdge, topEdge,
                new Vector3(this.sidebarItem.Width, -this.leftOffsetFront.Value, -this.carcass.PlinthHeight - this.leftOffsetBottom.Value),
                Panel3.SideOrientation);
            // The right side mirrors the left, using the right-hand offsets, and is placed at x
            // equal to the full carcass width.
            Panel3 rightSide = Panel3.GetOrCreate(this, "Seite rechts", "SR", num + this.carcass.PlinthHeight + this.rightOffsetBottom.Value +
                                                                  this.rightOffsetTop.Value,
                num3 + this.rightOffsetFront.Value + this.rightOffsetBack.Value, this.sidebarItem, false, frontEdge, backEdge, bottomEdge, topEdge,
                new Vector3(num2, -this.rightOffsetFront.Value, -this.carcass.PlinthHeight - this.rightOffsetBottom.Value), Panel3.SideOrientation);
            // Top and bottom fit between the sides, so their width is the carcass width minus two
            // boards (600 − 2×19 = 562). The top sits one board below the carcass height, and the
            // bottom sits at z = 0.
            Panel3 topPanel = Panel3.GetOrCreate(this, "Oberboden", "OB", num2 - 2f * this.sidebarItem.Width, num3, this.sidebarItem,
                false, frontEdge, backEdge, noEdge, noEdge,
                new Vector3(this.sidebarItem.Width, 0f, num - this.sidebarItem.Width), Panel3.ZeroOrientation);
            Panel3 bottomPanel = Panel3.GetOrCreate(this, "Unterboden", "UB", num2 - 2f * this.sidebarItem.Width, num3, this.sidebarItem,
                false, frontEdge, backEdge, noEdge, noEdge, new Vector3(this.sidebarItem.Width, 0f, 0f), Panel3.ZeroOrientation);
            this.carcass.BuildPanels(this.sidebarItem);
            // Each side is joined to the bottom with Side.Opposite and to the top with
            // Side.Standard. All four joins use the selected connector and the same 0 and 20
            // arguments.
            PartConnector.ConnectByItem(leftSide, bottomPanel, Side.Opposite, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(rightSide, bottomPanel, Side.Opposite, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(leftSide, topPanel, Side.Standard, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(rightSide, topPanel, Side.Standard, this.connector.CurrentValue, 0f, 20f);
            // Only when a zone exists, two hidden, unselectable virtual panels of carcass height
            // by width are placed at the back (y = depth) and the front (y = 0). They are passed
            // to the zone together with the real panels so the zone can build its interior.
            if (this.zone != null)
            {
                Panel3 virtualBack = Panel3.GetOrCreate(this, "Virtuelle Rückwand", "vRW", num, num2, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge,
                    noEdge, noEdge, new Vector3(0f, num3, 0f), Panel3.FrontOrientation);
                virtualBack.IsHidden = true;
                virtualBack.IsSelectable = false;
                virtualBack.Joint = SurfaceKind.Virtual;
                Panel3 virtualFront = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR", num, num2, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge,
                    noEdge, noEdge, new Vector3(0f, 0f, 0f), Panel3.FrontOrientation);
                virtualFront.IsHidden = true;
                virtualFront.IsSelectable = false;
                virtualFront.Joint = SurfaceKind.Virtual;
                this.zone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel, virtualFront, virtualBack);
            }
            // ElementCopier runs after the zone has built its parts and before the pruning loop.
            ElementCopier.CopySectionElements(this);
            // After RemoveAt, i is stepped back so the board that shifts into position i is still
            // checked.
            for (int i = 0; i < this.Boards.Count; i++)
            {
                if (this.Boards[i].BoardNumber < this.Slot)
                {
                    this.Boards.RemoveAt(i);
                    i--;
                }
            }
        }
        /// <summary>
        /// Input controls and group headers created by the constructor; Initialize lists them in
        /// Values and Finish reads their current values.
        /// </summary>
        private SettingItem carcassGroup;
        private NumericInput carcassHeight;
        private NumericInput carcassWidth;
        private NumericInput carcassDepth;
        private SettingItem materialGroup;
        private PulldownControl materialType;
        private PulldownControl carcassMaterial;
        private SettingItem edgeGroup;
        private PulldownControl edgeFront;
        private PulldownControl edgeBack;
        private PulldownControl edgeTop;
        private PulldownControl edgeBottom;
        private SettingItem connectorGroup;
        private PulldownControl connector;
        private SettingItem leftOffsetGroup;
        private NumericInput leftOffsetTop;
        private NumericInput leftOffsetBottom;
        private NumericInput leftOffsetFront;
        private NumericInput leftOffsetBack;
        private SettingItem rightOffsetGroup;
        private NumericInput rightOffsetTop;
        private NumericInput rightOffsetBottom;
        private NumericInput rightOffsetFront;
        private NumericInput rightOffsetBack;
        private SettingItem divisionGroup;
        /// <summary>
        /// The current interior zone, or null. Initialize replaces it only when the selector's
        /// value changes.
        /// </summary>
        private IArtikelZone zone;
        private PulldownControl zoneSelector;
        /// <summary>
        /// These three are set by Initialize from the board for the current material, and Finish
        /// relies on sidebarItem.
        /// </summary>
        private ReportLayout layout;
        private DisplayItem headerItem;
        private DisplayItem sidebarItem;
        private CarcassConfigurator carcass;
        private int index;
        /// <summary>
        /// Build counter that Finish increments and compares against each board's BoardNumber.
        /// </summary>
        private int slot;
        private string code;
        private string label;
        private int level;
        private string description;
        private System.Collections.Generic.Dictionary<string, string> attributes;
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
        private System.Collections.Generic.List<Panel3> boards;
        private System.Collections.Generic.List<Piece> fittings;
        private System.Collections.Generic.List<IValueEntry> values;
        private System.Collections.Generic.List<IValueEntry> templateValues;
        private System.Collections.Generic.List<PartInfo> segments;
        private System.Collections.Generic.List<CollisionChecker.KollisionsRaum> collisionSpaces;
        private System.Collections.Generic.List<IValidatable> validators;
        private bool hasHandle;
        private bool hasLight;
        private bool hasDrawer;
    }
}
