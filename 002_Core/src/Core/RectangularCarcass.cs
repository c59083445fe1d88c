/*
 * Generator for a rectangular carcass made of two sides, a top and a bottom board, usable as an
 * IPlacementItem. The constructor creates the editable settings for size, material, edge banding,
 * connector, side-board offsets and interior zone, plus a CarcassConfigurator, and ends by calling
 * Initialize. Initialize rebuilds the Values and TemplateValues lists, looks up the board set for
 * the chosen material and creates or recalculates the zone from the inner dimensions. Finish
 * relies on the sideBoard and zone left by Initialize; it creates and connects the boards, lets
 * the zone build the interior and drops boards whose BoardNumber is below the new Slot.
 */
namespace Core
{
    using graficInterface;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// The private setting objects carry the geometry: Initialize, Finish and DisplayName read
    /// carcassHeight, carcassWidth and carcassDepth, never the public Height, Width and Depth
    /// properties.
    /// </summary>
    internal class RectangularCarcass : IPlacementItem
    {
        private SettingItem carcassHeader;
        private NumericInput carcassHeight;
        private NumericInput carcassWidth;
        private NumericInput carcassDepth;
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
        private SettingItem leftSideOffsetHeader;
        private NumericInput leftSideTop;
        private NumericInput leftSideBottom;
        private NumericInput leftSideFront;
        private NumericInput leftSideBack;
        private SettingItem rightSideOffsetHeader;
        private NumericInput rightSideTop;
        private NumericInput rightSideBottom;
        private NumericInput rightSideFront;
        private NumericInput rightSideBack;
        private SettingItem divisionHeader;
        /// <summary>
        /// Interior zone built from zonePulldown; it is kept across Initialize calls, recreated
        /// only when the selected name changes, and null when CreateZone returns none.
        /// </summary>
        private IArtikelZone zone;
        private PulldownControl zonePulldown;
        /// <summary>
        /// Board data for the current carcass material, looked up again on every Initialize.
        /// </summary>
        private ReportLayout boardSet;
        private DisplayItem headerBoard;
        /// <summary>
        /// Its Width acts as the board thickness throughout: subtracted twice from height and width
        /// for the inner size and used as the x position of the left side and of the top and bottom
        /// boards.
        /// </summary>
        private DisplayItem sideBoard;
        /// <summary>
        /// Created with the three dimension inputs; Initialize adds its trim material settings to
        /// TemplateValues and calls RebuildOptions, Finish reads PlinthHeight and calls
        /// BuildPanels.
        /// </summary>
        private CarcassConfigurator configurator;
        /// <summary>
        /// Set once in the constructor from UniqueNameGenerator.NextSequence.
        /// </summary>
        private int index;
        /// <summary>
        /// Pass counter: Finish increments it and then removes every board whose BoardNumber is
        /// lower.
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

        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        public int Slot
        {
            get
            {
                return this.slot;
            }
            set
            {
                this.slot = value;
            }
        }

        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        public string Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }

        public int Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// Built from the current setting values; with the defaults it gives Korpus rechteckig, a
        /// line break, then (HBT): 760 x 600 x 550 mm. The float values are turned into text by
        /// string.Concat, so they follow the current culture's number format.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string text = "";
                text = text + "Korpus rechteckig";
                object prefix = text;
                return (string.Concat(new object[] { prefix, "\n(HBT): ", this.carcassHeight.Value, " x ", this.carcassWidth.Value, " x ", this.carcassDepth.Value, " mm" }));
            }
        }

        public Dictionary<string, string> Attributes
        {
            get
            {
                return this.attributes;
            }
            set
            {
                this.attributes = value;
            }
        }

        public string Material
        {
            get
            {
                return this.material;
            }
            set
            {
                this.material = value;
            }
        }

        public float Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public float Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        public float Depth
        {
            get
            {
                return this.depth;
            }
            set
            {
                this.depth = value;
            }
        }

        public float OffsetX
        {
            get
            {
                return this.offsetX;
            }
            set
            {
                this.offsetX = value;
            }
        }

        public float OffsetY
        {
            get
            {
                return this.offsetY;
            }
            set
            {
                this.offsetY = value;
            }
        }

        public float OffsetZ
        {
            get
            {
                return this.offsetZ;
            }
            set
            {
                this.offsetZ = value;
            }
        }

        public float MinGap
        {
            get
            {
                return this.minGap;
            }
            set
            {
                this.minGap = value;
            }
        }

        public float MaxGap
        {
            get
            {
                return this.maxGap;
            }
            set
            {
                this.maxGap = value;
            }
        }

        public float Spacing
        {
            get
            {
                return this.spacing;
            }
            set
            {
                this.spacing = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }

        /// <summary>
        /// Finish does not clear this list; stale boards are removed at its end by comparing
        /// BoardNumber with Slot.
        /// </summary>
        public List<Panel3> Boards
        {
            get
            {
                return this.boards;
            }
            set
            {
                this.boards = value;
            }
        }

        public List<Piece> Fittings
        {
            get
            {
                return this.fittings;
            }
            set
            {
                this.fittings = value;
            }
        }

        public List<IValueEntry> Values
        {
            get
            {
                return this.values;
            }
            set
            {
                this.values = value;
            }
        }

        public List<IValueEntry> TemplateValues
        {
            get
            {
                return this.templateValues;
            }
            set
            {
                this.templateValues = value;
            }
        }

        public List<PartInfo> Segments
        {
            get
            {
                return this.segments;
            }
            set
            {
                this.segments = value;
            }
        }

        public List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get
            {
                return this.collisionSpaces;
            }
            set
            {
                this.collisionSpaces = value;
            }
        }

        public List<IValidatable> Validators
        {
            get
            {
                return this.validators;
            }
            set
            {
                this.validators = value;
            }
        }

        public bool HasHandle
        {
            get
            {
                return this.hasHandle;
            }
            set
            {
                this.hasHandle = value;
            }
        }

        public bool HasLight
        {
            get
            {
                return this.hasLight;
            }
            set
            {
                this.hasLight = value;
            }
        }

        public bool HasDrawer
        {
            get
            {
                return this.hasDrawer;
            }
            set
            {
                this.hasDrawer = value;
            }
        }

        /// <summary>
        /// Sets identity and empty collections, creates each setting with its default, limits and
        /// storage key, builds the configurator and calls Initialize last, since Initialize needs
        /// all of these objects.
        /// </summary>
        public RectangularCarcass()
        {
            // Index comes from a shared sequence and Description from MakeUniqueName with the
            // prefix Korpus, so each new carcass gets its own number and name.
            this.Index = UniqueNameGenerator.NextSequence;
            this.Slot = 0;
            this.Code = "REKORPUS";
            this.Description = UniqueNameGenerator.MakeUniqueName("Korpus");
            this.Label = "Rechteckiger Korpus";
            this.Attributes = new Dictionary<string, string>();
            this.Material = "Generator für rechteckigen Korpus";
            this.Level = 1;
            this.OffsetX = 0f;
            this.OffsetY = 0f;
            this.OffsetZ = 0f;
            this.MinGap = 0f;
            this.MaxGap = 0f;
            this.Spacing = 0f;
            this.Boards = new List<Panel3>();
            this.Fittings = new List<Piece>();
            this.IsActive = false;
            this.Values = new List<IValueEntry>();
            this.TemplateValues = new List<IValueEntry>();
            this.Segments = new List<PartInfo>();
            this.CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
            this.Validators = new List<IValidatable>();
            this.HasHandle = false;
            this.HasLight = false;
            this.HasDrawer = false;
            this.carcassHeader = new SettingItem("Korpus", "Korpus", true);
            // Height, width and depth start at 760, 600 and 550 mm, each with 100 and 9999 as its
            // limits.
            this.carcassHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "KORPUS\\KorpusH", 760f, 100f, 9999f, "Korpus", true);
            this.carcassWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS\\KorpusB", 600f, 100f, 9999f, "Korpus", true);
            this.carcassDepth = new NumericInput("KorpusTiefe", "Korpustiefe (ohne aufschlagende Fronten)", "KORPUS\\KorpusT", 550f, 100f, 9999f, "Korpus", true);
            this.materialHeader = new SettingItem("Korpusmaterial", "Korpus", true);
            // Material type and material share the storage path KORPUS\KorpusMaterial and differ
            // by name and item code.
            this.carcassMaterialType = new PulldownControl("KorpusMaterialTyp", "Materialtyp", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode01);
            this.carcassMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode02);
            // Created only for its effect on the two pulldowns passed in; no reference is kept.
            // Each Kanten_Korpus_19er below is used the same way, with the material type and one
            // edge pulldown.
            new BoardPulldownControls.Platten_Korpus_19er(this.carcassMaterialType, this.carcassMaterial);
            this.edgeHeader = new SettingItem("Korpusbekantung", "Korpus", true);
            this.edgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "", null, null, "Korpus", true, ItemCode.ItemCode03);
            // Only the front edge starts at StdWert_Kante.Dekorgleich; back, top and bottom start
            // at KeineKante.
            new BoardPulldownControls.Kanten_Korpus_19er(this.carcassMaterialType, this.edgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            this.edgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "", null, null, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(this.carcassMaterialType, this.edgeBack, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.edgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "", null, null, "Korpus", true, ItemCode.ItemCode05);
            new BoardPulldownControls.Kanten_Korpus_19er(this.carcassMaterialType, this.edgeTop, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.edgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "", null, null, "Korpus", true, ItemCode.ItemCode06);
            new BoardPulldownControls.Kanten_Korpus_19er(this.carcassMaterialType, this.edgeBottom, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.connectorHeader = new SettingItem("Korpusverbinder", "Korpus", true);
            // The connector list and its default, item_DuebelUndRastex15, both come from
            // MaterialDefaults.KorpusVerbinder.
            this.connector = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);
            this.leftSideOffsetHeader = new SettingItem("Kantenverschiebung linke Seite", "Korpus", true);
            // Both offset headers are hidden, yet their inputs still go into Values and still
            // change the side board sizes in Finish.
            this.leftSideOffsetHeader.isVisible = false;
            // Each offset starts at 0 with 999 as its upper limit; with all eight at 0 the sides
            // match carcass height plus plinth height and the carcass depth exactly.
            this.leftSideFront = new NumericInput("AufmaßSeiteLinksVorne", "Vorne", "KORPUS\\Aufmass\\KSA_LV", 0f, 0f, 999f, "Korpus", true);
            this.leftSideBack = new NumericInput("AufmaßSeiteLinksHinten", "Hinten", "KORPUS\\Aufmass\\KSA_LH", 0f, 0f, 999f, "Korpus", true);
            this.leftSideTop = new NumericInput("AufmaßSeiteLinksOben", "Oben", "KORPUS\\Aufmass\\KSA_LO", 0f, 0f, 999f, "Korpus", true);
            this.leftSideBottom = new NumericInput("AufmaßSeiteLinksUnten", "Unten", "KORPUS\\Aufmass\\KSA_LU", 0f, 0f, 999f, "Korpus", true);
            this.rightSideOffsetHeader = new SettingItem("Kantenverschiebung Rechte Seite", "Korpus", true);
            this.rightSideOffsetHeader.isVisible = false;
            this.rightSideFront = new NumericInput("AufmaßSeiteRechtsVorne", "Vorne", "KORPUS\\Aufmass\\KSA_RV", 0f, 0f, 999f, "Korpus", true);
            this.rightSideBack = new NumericInput("AufmaßSeiteRechtsHinten", "Hinten", "KORPUS\\Aufmass\\KSA_RH", 0f, 0f, 999f, "Korpus", true);
            this.rightSideTop = new NumericInput("AufmaßSeiteRechtsOben", "Oben", "KORPUS\\Aufmass\\KSA_RO", 0f, 0f, 999f, "Korpus", true);
            this.rightSideBottom = new NumericInput("AufmaßSeiteRechtsUnten", "Unten", "KORPUS\\Aufmass\\KSA_RU", 0f, 0f, 999f, "Korpus", true);
            this.divisionHeader = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
            // The interior zone choice starts at CabinetZones.ZonenItem.ArtikelZone_Leer.
            this.zonePulldown = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);
            // All eight side offsets are flagged IsDefault after being created.
            this.leftSideFront.IsDefault = true;
            this.leftSideBack.IsDefault = true;
            this.leftSideTop.IsDefault = true;
            this.leftSideBottom.IsDefault = true;
            this.rightSideFront.IsDefault = true;
            this.rightSideBack.IsDefault = true;
            this.rightSideTop.IsDefault = true;
            this.rightSideBottom.IsDefault = true;
            // Must exist before Initialize, which reads the configurator's trim settings; it is
            // given the three dimension inputs and a zero origin vector.
            this.configurator = new CarcassConfigurator(this, this.carcassHeight, this.carcassWidth, this.carcassDepth, new Vector3(0f, 0f, 0f));
            this.Initialize();
        }

        /// <summary>
        /// Rebuilds both setting lists and updates the material-dependent boards and the zone.
        /// Clearing Values and TemplateValues first keeps a repeated call from adding entries
        /// twice, and the zone object is reused while its name stays the same.
        /// </summary>
        public void Initialize()
        {
            this.Values.Clear();
            this.TemplateValues.Clear();
            // TemplateValues takes the material, edge, connector and configurator trim material
            // settings, but no dimensions or offsets.
            this.TemplateValues.Add(this.carcassMaterialType);
            this.TemplateValues.Add(this.carcassMaterial);
            this.TemplateValues.Add(this.edgeFront);
            this.TemplateValues.Add(this.edgeBack);
            this.TemplateValues.Add(this.edgeTop);
            this.TemplateValues.Add(this.edgeBottom);
            this.TemplateValues.Add(this.connector);
            this.TemplateValues.Add(this.configurator.LeftTrimMaterialType);
            this.TemplateValues.Add(this.configurator.LeftTrimMaterial);
            this.TemplateValues.Add(this.configurator.RightTrimMaterialType);
            this.TemplateValues.Add(this.configurator.RightTrimMaterial);
            this.TemplateValues.Add(this.configurator.TopTrimMaterialType);
            this.TemplateValues.Add(this.configurator.TopTrimMaterial);
            this.TemplateValues.Add(this.configurator.PlinthTrimMaterialType);
            this.TemplateValues.Add(this.configurator.PlinthTrimMaterial);
            // In Values each header is followed by the settings of its group: dimensions,
            // material, edges, connector, then the left and right offset groups.
            this.Values.Add(this.carcassHeader);
            this.Values.Add(this.carcassHeight);
            this.Values.Add(this.carcassWidth);
            this.Values.Add(this.carcassDepth);
            this.Values.Add(this.materialHeader);
            this.Values.Add(this.carcassMaterialType);
            this.Values.Add(this.carcassMaterial);
            this.Values.Add(this.edgeHeader);
            this.Values.Add(this.edgeFront);
            this.Values.Add(this.edgeBack);
            this.Values.Add(this.edgeTop);
            this.Values.Add(this.edgeBottom);
            this.Values.Add(this.connectorHeader);
            this.Values.Add(this.connector);
            this.Values.Add(this.leftSideOffsetHeader);
            this.Values.Add(this.leftSideFront);
            this.Values.Add(this.leftSideBack);
            this.Values.Add(this.leftSideTop);
            this.Values.Add(this.leftSideBottom);
            this.Values.Add(this.rightSideOffsetHeader);
            this.Values.Add(this.rightSideFront);
            this.Values.Add(this.rightSideBack);
            this.Values.Add(this.rightSideTop);
            this.Values.Add(this.rightSideBottom);
            // The board set is resolved from the chosen material each time, so sideBoard, and with
            // it the thickness used below and in Finish, follows a material change only after the
            // next Initialize.
            this.boardSet = BoardCatalog.GetBoard(this.carcassMaterial.CurrentValue);
            this.headerBoard = this.boardSet.Header;
            this.sideBoard = this.boardSet.Sidebar;
            // RebuildOptions runs once the new board set is known and before the division header
            // and zone settings are added.
            this.configurator.RebuildOptions();
            this.Values.Add(this.divisionHeader);
            // Inner size: twice the side board thickness comes off height and width, depth stays
            // whole. With the default 760 x 600 x 550 and a board 19 mm thick, for example, this
            // gives 722 x 562 x 550.
            float innerHeight = this.carcassHeight.Value - (2f * this.sideBoard.Width);
            float innerWidth = this.carcassWidth.Value - (2f * this.sideBoard.Width);
            float innerDepth = this.carcassDepth.Value;
            this.Values.Add(this.zonePulldown);
            // A new zone is made only when none exists or the pulldown now names a different one;
            // otherwise the existing object is kept and only recalculated.
            if ((this.zone == null) || (this.zone.Name != this.zonePulldown.CurrentValue))
            {
                this.zone = CabinetZones.CreateZone(this.zonePulldown.CurrentValue, this.zonePulldown.Unit, innerHeight, innerWidth, innerDepth);
            }
            // CreateZone may return null; then no zone settings are added and Finish builds no
            // interior.
            if (this.zone != null)
            {
                // The zone is recalculated with the current inner size before its lists are
                // appended, so the added settings match these dimensions.
                this.zone.ArtikelWerteBerechnen(innerHeight, innerWidth, innerDepth);
                this.Values.AddRange(this.zone.WerteListe);
                this.TemplateValues.AddRange(this.zone.VorlageWerteListe);
            }
        }

        /// <summary>
        /// Builds the carcass geometry for the current settings: raises Slot, clears fittings,
        /// segments and collision spaces, creates both sides, top and bottom through
        /// Panel3.GetOrCreate, adds the configurator's boards and the connectors, has the zone
        /// construct its interior, copies section elements and drops outdated boards. It uses
        /// sideBoard and zone from the last Initialize, so Initialize must have run first.
        /// </summary>
        public void Finish()
        {
            // Slot is raised before any board is created; the pruning loop at the end compares
            // BoardNumber against this new value.
            this.Slot++;
            this.Fittings.Clear();
            this.Segments.Clear();
            this.CollisionSpaces.Clear();
            float carcassHeightValue = this.carcassHeight.Value;
            float carcassWidthValue = this.carcassWidth.Value;
            float carcassDepthValue = this.carcassDepth.Value;
            // Style for edges with no banding, both numbers 0; used for the two remaining edges of
            // the top and bottom boards and for every edge of the virtual panels.
            ItemStyle noEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
            // All four edge styles are looked up for the side board, and the front and back styles
            // are reused on the top and bottom boards.
            ItemStyle frontEdge = BoardCatalog.GetEdgeBanding(this.edgeFront.CurrentValue, this.sideBoard);
            ItemStyle backEdge = BoardCatalog.GetEdgeBanding(this.edgeBack.CurrentValue, this.sideBoard);
            ItemStyle topEdge = BoardCatalog.GetEdgeBanding(this.edgeTop.CurrentValue, this.sideBoard);
            ItemStyle bottomEdge = BoardCatalog.GetEdgeBanding(this.edgeBottom.CurrentValue, this.sideBoard);
            // Side height is carcass height plus plinth height plus bottom and top offsets, side
            // depth is carcass depth plus front and back offsets; with zero offsets and a plinth
            // height of 100, say, that is 860 x 550. The front offset moves the side toward y
            // below 0 and the plinth height plus bottom offset moves it below z 0; the left side
            // sits at x equal to the thickness.
            Panel3 leftSide = Panel3.GetOrCreate(this, "Seite links", "SL", (carcassHeightValue + this.configurator.PlinthHeight) + (this.leftSideBottom.Value + this.leftSideTop.Value), (carcassDepthValue + this.leftSideFront.Value) + this.leftSideBack.Value, this.sideBoard, false, frontEdge, backEdge, bottomEdge, topEdge, new Vector3(this.sideBoard.Width, -this.leftSideFront.Value, -this.configurator.PlinthHeight - this.leftSideBottom.Value), Panel3.SideOrientation);
            // Same sizing as the left side with the right offsets, placed at x equal to the full
            // carcass width.
            Panel3 rightSide = Panel3.GetOrCreate(this, "Seite rechts", "SR", (carcassHeightValue + this.configurator.PlinthHeight) + (this.rightSideBottom.Value + this.rightSideTop.Value), (carcassDepthValue + this.rightSideFront.Value) + this.rightSideBack.Value, this.sideBoard, false, frontEdge, backEdge, bottomEdge, topEdge, new Vector3(carcassWidthValue, -this.rightSideFront.Value, -this.configurator.PlinthHeight - this.rightSideBottom.Value), Panel3.SideOrientation);
            // Top and bottom fit between the sides: length is width minus twice the thickness,
            // depth is carcass depth. The top sits at z = height minus thickness, the bottom at z
            // 0; for 760 x 600 and 19 mm boards that is 562 long with the top at z 741.
            Panel3 topPanel = Panel3.GetOrCreate(this, "Oberboden", "OB", carcassWidthValue - (2f * this.sideBoard.Width), carcassDepthValue, this.sideBoard, false, frontEdge, backEdge, noEdge, noEdge, new Vector3(this.sideBoard.Width, 0f, carcassHeightValue - this.sideBoard.Width), Panel3.ZeroOrientation);
            Panel3 bottomPanel = Panel3.GetOrCreate(this, "Unterboden", "UB", carcassWidthValue - (2f * this.sideBoard.Width), carcassDepthValue, this.sideBoard, false, frontEdge, backEdge, noEdge, noEdge, new Vector3(this.sideBoard.Width, 0f, 0f), Panel3.ZeroOrientation);
            // The configurator's boards are built after the carcass boards and from the same side
            // board.
            this.configurator.BuildPanels(this.sideBoard);
            // Both sides join the bottom with Side.Inverted and the top with Side.Standard, all
            // using the chosen connector; the trailing 0 and 20 are the same in all four calls.
            PartConnector.ConnectByItem(leftSide, bottomPanel, Side.Inverted, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(rightSide, bottomPanel, Side.Inverted, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(leftSide, topPanel, Side.Standard, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(rightSide, topPanel, Side.Standard, this.connector.CurrentValue, 0f, 20f);
            // Without a zone no virtual panels are created and the interior stays empty.
            if (this.zone != null)
            {
                // The virtual back and front span the full outer height and width, at y = depth
                // and y = 0. Both are hidden, not selectable, marked SurfaceKind.Virtual and
                // handed to the zone together with the real boards.
                Panel3 vbackwall = Panel3.GetOrCreate(this, "Virtuelle Rückwand", "vRW", carcassHeightValue, carcassWidthValue, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new Vector3(0f, carcassDepthValue, 0f), Panel3.FrontOrientation);
                vbackwall.IsHidden = true;
                vbackwall.IsSelectable = false;
                vbackwall.Joint = SurfaceKind.Virtual;
                Panel3 vfront = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR", carcassHeightValue, carcassWidthValue, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new Vector3(0f, 0f, 0f), Panel3.FrontOrientation);
                vfront.IsHidden = true;
                vfront.IsSelectable = false;
                vfront.Joint = SurfaceKind.Virtual;
                // The top board is passed inside a one-element array.
                this.zone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel, vfront, vbackwall);
            }
            // Section elements are copied before the pruning below runs.
            ElementCopier.CopySectionElements(this);
            // Removes each board whose BoardNumber is lower than Slot. Example: Finish raised Slot
            // from 3 to 4, so boards still numbered 3 go and boards numbered 4 stay.
            for (int i = 0; i < this.Boards.Count; i++)
            {
                if (this.Boards[i].BoardNumber < this.Slot)
                {
                    this.Boards.RemoveAt(i);
                    // Stepping back after RemoveAt makes the loop test the board that moved into
                    // index i.
                    i--;
                }
            }
        }
    }
}
