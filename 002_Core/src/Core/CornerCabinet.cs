/*
 * Models an L-shaped or slanted-front corner cabinet as a placement item that turns user settings
 * into panels, connectors and an optional fitted zone. The constructor builds every input control
 * and the CarcassBuilder, then calls Initialize, which rebuilds the Values and TemplateValues
 * lists, looks up the side board from the selected carcass material and sizes the zone. Finish
 * relies on that side board for the panel thickness, so Initialize must have run before it. Finish
 * then lays out the sides, the top and bottom boards through AddCornerTop, the connectors and
 * hidden virtual panels for the zone. Boards whose BoardNumber falls below the newly incremented
 * Slot are dropped at the end.
 */
namespace Core
{
    using graficInterface;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Eckschrank (ECKSCHRANK): L-förmiger Korpus oder Korpus mit schräger Front über Eck.
    /// Lage: x läuft entlang der rechten Wand (Breite), y entlang der linken Wand (Länge),
    /// die Wandecke liegt bei x = 0, y = Länge; der linke Schenkel endet bei y = 0, der rechte bei x = Breite.
    /// Blenden, Deckplatte und Sockel baut der CarcassBuilder.
    /// </summary>
    internal class CornerCabinet : IPlacementItem
    {
        /// <summary>
        /// Finish picks Schräg for the slanted shape. For the L shape it maps formDowelled to
        /// LForm_EckigGedübelt and formInset to LForm_EckigGenutet, and any other value to
        /// LForm_RundAusgefräst. AddCornerTop builds one plate for Schräg and LForm_RundAusgefräst,
        /// and two plates for the other two.
        /// </summary>
        public enum Eckboden_Form { Schräg, LForm_EckigGedübelt, LForm_EckigGenutet, LForm_RundAusgefräst }

        // Radius der ausgefrästen Innenecke bei einteiligen L-Böden
        private const float innerCornerRadius = 50f;
        // Tiefe der Nut, in die der linke Teil eines zweiteilig eingesetzten Bodens greift
        private const float grooveDepth = 10f;

        private SettingItem carcassHeader;
        private NumericInput carcassHeight;
        private NumericInput carcassWidth;
        private NumericInput carcassLength;
        private NumericInput carcassLeftDepth;
        private NumericInput carcassRightDepth;
        /// <summary>
        /// These option strings are compared by value against the pulldowns' CurrentValue in
        /// Initialize and Finish, so their text also decides which branch runs.
        /// </summary>
        private string shapeSlanted;
        private string shapeL;
        private string[] shapeOptions;
        private PulldownControl shape;
        private string formDowelled;
        private string formInset;
        private string formRound;
        private string[] formOptions;
        private PulldownControl bottomForm;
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
        /// The zone is cached across Initialize calls and is replaced only when the zone pulldown
        /// names a different zone.
        /// </summary>
        private IArtikelZone zone;
        private PulldownControl zonePulldown;
        /// <summary>
        /// Set in Initialize from the selected carcass material; Finish uses sideBoard.Width as the
        /// board thickness everywhere.
        /// </summary>
        private ReportLayout boardSet;
        private DisplayItem sideBoard;
        private CarcassBuilder carcass;
        private int index;
        /// <summary>
        /// Finish increments this before building; the board cleanup at its end compares each
        /// board's BoardNumber against it.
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

        public int Index { get { return this.index; } set { this.index = value; } }
        public int Slot { get { return this.slot; } set { this.slot = value; } }
        public string Code { get { return this.code; } set { this.code = value; } }
        public string Label { get { return this.label; } set { this.label = value; } }
        public int Level { get { return this.level; } set { this.level = value; } }
        public string Description { get { return this.description; } set { this.description = value; } }
        public string DisplayName
        {
            get
            {
                // Reads the live input values in height, width, length order, for example
                // "Eckschrank\n(HBL): 760 x 1000 x 1000 mm" with the default inputs.
                return "Eckschrank\n(HBL): " + this.carcassHeight.Value + " x " + this.carcassWidth.Value + " x " + this.carcassLength.Value + " mm";
            }
        }
        public Dictionary<string, string> Attributes { get { return this.attributes; } set { this.attributes = value; } }
        public string Material { get { return this.material; } set { this.material = value; } }
        public float Height { get { return this.height; } set { this.height = value; } }
        public float Width { get { return this.width; } set { this.width = value; } }
        public float Depth { get { return this.depth; } set { this.depth = value; } }
        public float OffsetX { get { return this.offsetX; } set { this.offsetX = value; } }
        public float OffsetY { get { return this.offsetY; } set { this.offsetY = value; } }
        public float OffsetZ { get { return this.offsetZ; } set { this.offsetZ = value; } }
        public float MinGap { get { return this.minGap; } set { this.minGap = value; } }
        public float MaxGap { get { return this.maxGap; } set { this.maxGap = value; } }
        public float Spacing { get { return this.spacing; } set { this.spacing = value; } }
        public bool IsActive { get { return this.isActive; } set { this.isActive = value; } }
        public List<Panel3> Boards { get { return this.boards; } set { this.boards = value; } }
        public List<Piece> Fittings { get { return this.fittings; } set { this.fittings = value; } }
        public List<IValueEntry> Values { get { return this.values; } set { this.values = value; } }
        public List<IValueEntry> TemplateValues { get { return this.templateValues; } set { this.templateValues = value; } }
        public List<PartInfo> Segments { get { return this.segments; } set { this.segments = value; } }
        public List<CollisionChecker.KollisionsRaum> CollisionSpaces { get { return this.collisionSpaces; } set { this.collisionSpaces = value; } }
        public List<IValidatable> Validators { get { return this.validators; } set { this.validators = value; } }
        public bool HasHandle { get { return this.hasHandle; } set { this.hasHandle = value; } }
        public bool HasLight { get { return this.hasLight; } set { this.hasLight = value; } }
        public bool HasDrawer { get { return this.hasDrawer; } set { this.hasDrawer = value; } }

        /// <summary>
        /// All controls must exist before the CarcassBuilder is created and before Initialize runs,
        /// because Initialize adds them to the lists and reads the builder's material controls.
        /// </summary>
        public CornerCabinet()
        {
            this.Index = UniqueNameGenerator.NextSequence;
            this.Slot = 0;
            this.Code = "ECKSCHRANK";
            this.Description = UniqueNameGenerator.MakeUniqueName("Eckschrank");
            this.Label = "Eckschrank";
            this.Attributes = new Dictionary<string, string>();
            this.Material = "Generator für Eckschrank";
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
            // Default 760, allowed range 100 to 9999; width and length below default to 1000 with
            // a minimum of 200, and both depths default to 550 with a minimum of 100.
            this.carcassHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "KORPUS\\KorpusH", 760f, 100f, 9999f, "Korpus", true);
            this.carcassWidth = new NumericInput("KorpusBreite", "Korpusbreite an der rechten Wand (ohne Blenden)", "ECKSCHRANK\\KorpusB", 1000f, 200f, 9999f, "Korpus", true);
            this.carcassLength = new NumericInput("KorpusLänge", "Korpuslänge an der linken Wand (ohne Blenden)", "ECKSCHRANK\\KorpusL", 1000f, 200f, 9999f, "Korpus", true);
            this.carcassLeftDepth = new NumericInput("KorpusTiefeLinks", "Korpustiefe links", "ECKSCHRANK\\KorpusTL", 550f, 100f, 9999f, "Korpus", true);
            this.carcassRightDepth = new NumericInput("KorpusTiefeRechts", "Korpustiefe rechts", "ECKSCHRANK\\KorpusTR", 550f, 100f, 9999f, "Korpus", true);
            this.shapeSlanted = "Schräge Front";
            this.shapeL = "L-Form";
            this.shapeOptions = new string[] { this.shapeSlanted, this.shapeL };
            // The cabinet starts with the slanted front, so bottomForm is hidden until the L shape
            // is chosen.
            this.shape = new PulldownControl("EckschrankForm", "Form des Eckschranks", "", "ECKSCHRANK", this.shapeOptions, this.shapeSlanted, "Korpus", true);
            this.formDowelled = "Zweiteilig stumpf gedübelt";
            this.formInset = "Zweiteilig eingesetzt";
            this.formRound = "Einteilig rund";
            this.formOptions = new string[] { this.formDowelled, this.formInset, this.formRound };
            this.bottomForm = new PulldownControl("EckbodenForm", "Ausführung Ober- und Unterboden", "", "ECKSCHRANK", this.formOptions, this.formDowelled, "Korpus", true);
            this.materialHeader = new SettingItem("Korpusmaterial", "Korpus", true);
            this.carcassMaterialType = new PulldownControl("KorpusMaterialTyp", "Materialtyp", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode01);
            this.carcassMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode02);
            // The created instance is not kept; it only receives the material type and material
            // pulldowns.
            new BoardPulldownControls.Platten_Korpus_19er(this.carcassMaterialType, this.carcassMaterial);
            this.edgeHeader = new SettingItem("Korpusbekantung", "Korpus", true);
            this.edgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "", null, null, "Korpus", true, ItemCode.ItemCode03);
            // Only the front edge defaults to Dekorgleich; back, top and bottom default to
            // KeineKante. All four are tied to the same material type pulldown.
            new BoardPulldownControls.Kanten_Korpus_19er(this.carcassMaterialType, this.edgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            this.edgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "", null, null, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(this.carcassMaterialType, this.edgeBack, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.edgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "", null, null, "Korpus", true, ItemCode.ItemCode05);
            new BoardPulldownControls.Kanten_Korpus_19er(this.carcassMaterialType, this.edgeTop, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.edgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "", null, null, "Korpus", true, ItemCode.ItemCode06);
            new BoardPulldownControls.Kanten_Korpus_19er(this.carcassMaterialType, this.edgeBottom, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.connectorHeader = new SettingItem("Korpusverbinder", "Korpus", true);
            this.connector = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);
            this.divisionHeader = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
            this.zonePulldown = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);
            // The builder takes length before width and right depth before left depth, which is
            // the reverse of the order in which the fields are declared.
            this.carcass = new CarcassBuilder(this, this.carcassHeight, this.carcassLength, this.carcassWidth, this.carcassRightDepth, this.carcassLeftDepth, new Vector3(0f, 0f, 0f));
            this.Initialize();
        }

        /// <summary>
        /// Both lists are cleared first, so repeated calls after a setting change rebuild them
        /// rather than append duplicates.
        /// </summary>
        public void Initialize()
        {
            this.Values.Clear();
            this.TemplateValues.Clear();
            this.TemplateValues.Add(this.carcassMaterialType);
            this.TemplateValues.Add(this.carcassMaterial);
            this.TemplateValues.Add(this.edgeFront);
            this.TemplateValues.Add(this.edgeBack);
            this.TemplateValues.Add(this.edgeTop);
            this.TemplateValues.Add(this.edgeBottom);
            this.TemplateValues.Add(this.connector);
            this.TemplateValues.Add(this.carcass.leftMaterialType);
            this.TemplateValues.Add(this.carcass.leftMaterial);
            this.TemplateValues.Add(this.carcass.rightMaterialType);
            this.TemplateValues.Add(this.carcass.rightMaterial);
            this.TemplateValues.Add(this.carcass.topMaterialType);
            this.TemplateValues.Add(this.carcass.topMaterial);
            this.TemplateValues.Add(this.carcass.plinthPanelMaterialType);
            this.TemplateValues.Add(this.carcass.plinthPanelMaterial);
            this.Values.Add(this.carcassHeader);
            this.Values.Add(this.carcassHeight);
            this.Values.Add(this.carcassWidth);
            this.Values.Add(this.carcassLength);
            this.Values.Add(this.carcassLeftDepth);
            this.Values.Add(this.carcassRightDepth);
            this.Values.Add(this.shape);
            // The bottom form only matters for the L shape, so its pulldown is listed only when
            // the slanted front is not selected.
            bool slanted = this.shape.CurrentValue == this.shapeSlanted;
            if (!slanted)
            {
                this.Values.Add(this.bottomForm);
            }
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
            // The board looked up here supplies the thickness that this method and Finish use.
            this.boardSet = BoardCatalog.GetBoard(this.carcassMaterial.CurrentValue);
            this.sideBoard = this.boardSet.Sidebar;
            // Runs after the carcass controls are listed and before the division section, and
            // tells the builder whether the front is slanted.
            this.carcass.UpdateParts(slanted);
            this.Values.Add(this.divisionHeader);
            // Fach im rechten Schenkel: von der Flucht des linken Schenkels bis zur rechten Seite
            float innerHeight = this.carcassHeight.Value - (2f * this.sideBoard.Width);
            // With the defaults and a 19 mm board, 1000 - 550 - 19 = 431, which is the right leg's
            // span beyond the left leg's depth, minus the right side.
            float innerWidth = this.carcassWidth.Value - this.carcassLeftDepth.Value - this.sideBoard.Width;
            float innerDepth = this.carcassRightDepth.Value;
            this.Values.Add(this.zonePulldown);
            // Keeping an existing zone of the same name preserves whatever values the user set
            // inside it.
            if ((this.zone == null) || (this.zone.Name != this.zonePulldown.CurrentValue))
            {
                this.zone = CabinetZones.CreateZone(this.zonePulldown.CurrentValue, this.zonePulldown.Unit, innerHeight, innerWidth, innerDepth);
            }
            if (this.zone != null)
            {
                // The zone is resized on every call, so changed carcass dimensions reach it even
                // when the zone object itself is reused. Its values follow the division header in
                // Values.
                this.zone.ArtikelWerteBerechnen(innerHeight, innerWidth, innerDepth);
                this.Values.AddRange(this.zone.WerteListe);
                this.TemplateValues.AddRange(this.zone.VorlageWerteListe);
            }
        }

        /// <summary>
        /// Fittings, segments and collision spaces are cleared and rebuilt, while Boards is only
        /// pruned at the end.
        /// </summary>
        public void Finish()
        {
            this.Slot++;
            this.Fittings.Clear();
            this.Segments.Clear();
            this.CollisionSpaces.Clear();
            float carcassHeightValue = this.carcassHeight.Value;
            float carcassWidthValue = this.carcassWidth.Value;
            float carcassLengthValue = this.carcassLength.Value;
            float leftDepthValue = this.carcassLeftDepth.Value;
            float rightDepthValue = this.carcassRightDepth.Value;
            // This is the thickness of the board chosen in the last Initialize call.
            float thickness = this.sideBoard.Width;
            float plinthHeight = this.carcass.plinthHeight;
            ItemStyle noEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
            ItemStyle frontEdge = BoardCatalog.GetEdgeBanding(this.edgeFront.CurrentValue, this.sideBoard);
            ItemStyle backEdge = BoardCatalog.GetEdgeBanding(this.edgeBack.CurrentValue, this.sideBoard);
            ItemStyle topEdge = BoardCatalog.GetEdgeBanding(this.edgeTop.CurrentValue, this.sideBoard);
            ItemStyle bottomEdge = BoardCatalog.GetEdgeBanding(this.edgeBottom.CurrentValue, this.sideBoard);
            // linke Seite schließt den linken Schenkel ab (steht quer zur linken Wand), rechte Seite den rechten Schenkel
            Panel3 leftSide = Panel3.GetOrCreate(this, "Seite links", "SL", carcassHeightValue + plinthHeight, leftDepthValue, this.sideBoard, false, backEdge, frontEdge, bottomEdge, topEdge, new Vector3(0f, 0f, -plinthHeight), Panel3.FrontOrientation);
            // The right side sits at x = width and starts where the right leg's front lies, y =
            // length - rightDepth. Its front and back edge arguments are swapped relative to the
            // left side because of the different orientation.
            Panel3 rightSide = Panel3.GetOrCreate(this, "Seite rechts", "SR", carcassHeightValue + plinthHeight, rightDepthValue, this.sideBoard, false, frontEdge, backEdge, bottomEdge, topEdge, new Vector3(carcassWidthValue, carcassLengthValue - rightDepthValue, -plinthHeight), Panel3.SideOrientation);
            Eckboden_Form form = Eckboden_Form.Schräg;
            if (this.shape.CurrentValue == this.shapeL)
            {
                if (this.bottomForm.CurrentValue == this.formDowelled)
                {
                    form = Eckboden_Form.LForm_EckigGedübelt;
                }
                else if (this.bottomForm.CurrentValue == this.formInset)
                {
                    form = Eckboden_Form.LForm_EckigGenutet;
                }
                else
                {
                    form = Eckboden_Form.LForm_RundAusgefräst;
                }
            }
            // Ober- und Unterboden liegen zwischen den Seiten
            Panel3[] topParts = this.AddCornerTop("Oberboden", "OB", form, new Vector3(0f, thickness, carcassHeightValue - thickness), carcassLengthValue - thickness, carcassWidthValue - thickness, rightDepthValue, leftDepthValue, this.sideBoard, false, frontEdge, backEdge, noEdge, noEdge);
            Panel3[] bottomParts = this.AddCornerTop("Unterboden", "UB", form, new Vector3(0f, thickness, 0f), carcassLengthValue - thickness, carcassWidthValue - thickness, rightDepthValue, leftDepthValue, this.sideBoard, false, frontEdge, backEdge, noEdge, noEdge);
            // AddCornerTop puts the right-leg part last and the left part first; for one-piece
            // forms both indexes point to the same plate.
            Panel3 rightTop = topParts[topParts.Length - 1];
            Panel3 rightBottom = bottomParts[bottomParts.Length - 1];
            this.carcass.BuildGeometry(this.sideBoard);
            // Bottoms are connected with Side.Opposite and tops with Side.Standard, each using the
            // selected connector item. Index 0 is the left-leg part, or the single plate for a
            // one-piece form.
            PartConnector.ConnectByItem(leftSide, bottomParts[0], Side.Opposite, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(rightSide, rightBottom, Side.Opposite, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(leftSide, topParts[0], Side.Standard, this.connector.CurrentValue, 0f, 20f);
            PartConnector.ConnectByItem(rightSide, rightTop, Side.Standard, this.connector.CurrentValue, 0f, 20f);
            // These hidden, unselectable virtual panels frame the right-leg compartment. The left
            // wall sits at x = leftDepth, the front at y = length - rightDepth and the back at y =
            // length, and both front and back span width - leftDepth.
            if (this.zone != null)
            {
                Panel3 vleft = Panel3.GetOrCreate(this, "Virtuelle Seite links", "vSL", carcassHeightValue, rightDepthValue, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new Vector3(leftDepthValue, carcassLengthValue - rightDepthValue, 0f), Panel3.SideOrientation);
                vleft.IsHidden = true;
                vleft.IsSelectable = false;
                vleft.Joint = SurfaceKind.Virtual;
                Panel3 vbackwall = Panel3.GetOrCreate(this, "Virtuelle Rückwand", "vRW", carcassHeightValue, carcassWidthValue - leftDepthValue, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new Vector3(leftDepthValue, carcassLengthValue, 0f), Panel3.FrontOrientation);
                vbackwall.IsHidden = true;
                vbackwall.IsSelectable = false;
                vbackwall.Joint = SurfaceKind.Virtual;
                Panel3 vfront = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR", carcassHeightValue, carcassWidthValue - leftDepthValue, VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new Vector3(leftDepthValue, carcassLengthValue - rightDepthValue, 0f), Panel3.FrontOrientation);
                vfront.IsHidden = true;
                vfront.IsSelectable = false;
                vfront.Joint = SurfaceKind.Virtual;
                // The zone is built between these bounds, using the real right side and the
                // right-leg top and bottom parts.
                this.zone.KonstruktionBerechnen(vleft, rightSide, new Panel3[] { rightTop }, rightBottom, vfront, vbackwall);
            }
            ElementCopier.CopySectionElements(this);
            // Stepping i back after RemoveAt keeps the next board from being skipped.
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
        /// Erzeugt die Eckplatte(n) (Ober-/Unterboden oder Deckplatte) über beide Schenkel.
        /// pos ist die Ecke an der linken Wand am Ende des linken Schenkels; length läuft entlang der linken Wand (y),
        /// width entlang der rechten Wand (x); leftDepth ist die Tiefe des linken Schenkels (in x),
        /// rightDepth die des rechten Schenkels (in y, von der rechten Wand aus).
        /// Die Kanten: front = Vorderkante(n), back = Kanten an den Wänden, left = Ende des linken Schenkels, right = Ende des rechten Schenkels.
        /// </summary>
        public Panel3[] AddCornerTop(string name, string code, Eckboden_Form form, Vector3 pos, float length, float width, float rightDepth, float leftDepth, DisplayItem board, bool grainCrosswise, ItemStyle front, ItemStyle back, ItemStyle left, ItemStyle right)
        {
            // This edge-less style is used for the butt edge of the left part, where it meets the
            // right part.
            ItemStyle noEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
            // frontY is the y of the right leg's front edge. With a length of 981 and a right
            // depth of 550, it is 431.
            float frontY = length - rightDepth;
            if ((form == Eckboden_Form.Schräg) || (form == Eckboden_Form.LForm_RundAusgefräst))
            {
                // einteilig: Zuschnitt über die ganze Ecke, die Vorderkante wird ausgefräst
                Panel3 plate = Panel3.GetOrCreate(this, name, code, width, length, board, grainCrosswise, left, back, back, right, pos, Panel3.ZeroOrientation);
                ItemGroup outline = new ItemGroup(plate);
                // The contour starts at the front of the left leg's free end, at x = leftDepth, y
                // = 0.
                AnchoredItem start = new AnchoredItem(leftDepth, 0f);
                outline.Items.Add(start);
                IDoorSize end;
                if (form == Eckboden_Form.Schräg)
                {
                    // Slanted: one straight line from (leftDepth, 0) to (width, frontY) cuts off
                    // the inner corner.
                    end = new Anchor(width, frontY);
                    outline.Items.Add(end);
                }
                else
                {
                    // The radius is clamped so the arc fits both legs. It is min(50, width -
                    // leftDepth, frontY): 981/550/431 gives 50, while frontY = 30 would give 30.
                    float radius = Math.Min(innerCornerRadius, Math.Min(width - leftDepth, frontY));
                    // The contour runs down the left leg's front to frontY - radius, arcs to
                    // (leftDepth + radius, frontY), then runs along the right leg's front to the
                    // plate edge.
                    outline.Items.Add(new Anchor(leftDepth, frontY - radius));
                    outline.Items.Add(new Connector(leftDepth + radius, frontY, radius, SideKind.SideRight));
                    end = new Anchor(width, frontY);
                    outline.Items.Add(end);
                }
                // The front edge style is applied along the contour from start to end.
                new CabinetPart(plate, start, end, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Upper, 0f, -2f, 4, "129", Side.Standard, front);
                return new Panel3[] { plate };
            }
            // zweiteilig: der linke Schenkel stößt gegen das durchgehende Teil des rechten Schenkels
            float inset = (form == Eckboden_Form.LForm_EckigGenutet) ? grooveDepth : 0f;
            // The left part covers leftDepth × (frontY + inset) from pos, so it ends at the right
            // leg's front edge, or 10 beyond it when grooved.
            Panel3 leftPart = Panel3.GetOrCreate(this, name + " links", code + "Li", leftDepth, frontY + inset, board, grainCrosswise, left, noEdge, back, front, pos, Panel3.ZeroOrientation);
            // The right part spans the full width at y = pos.Y + frontY, so the left part butts
            // against its front edge.
            Panel3 rightPart = Panel3.GetOrCreate(this, name + " rechts", code + "Re", width, rightDepth, board, grainCrosswise, front, back, back, right, new Vector3(pos.X, pos.Y + frontY, pos.Z), Panel3.ZeroOrientation);
            if (form == Eckboden_Form.LForm_EckigGenutet)
            {
                // Nut im rechten Teil, in die der linke Teil eingesetzt wird
                new Unit(rightPart, 0f, 0f, leftDepth, 0f, board.Width / 2f, grooveDepth, PanelSide.Front, Side.Standard);
            }
            else
            {
                // Dübel in der Stoßfuge
                int count = Math.Max(2, (int)(leftDepth / 150f) + 1);
                // The first and last dowel sit 35 from each end. With a depth of 550 and 4 dowels,
                // the spacing is (550 - 70) / 3 = 160, giving x = 35, 195, 355 and 515.
                float dowelSpacing = (leftDepth - 70f) / (count - 1);
                for (int dowelIndex = 0; dowelIndex < count; dowelIndex++)
                {
                    float dowelX = 35f + (dowelIndex * dowelSpacing);
                    new Piece(leftPart, "Duebel8x30", "", "silber", new Vector3(dowelX, frontY, board.Width / 2f), new Vector3(-90f, 0f, 0f));
                    // The left part is bored at its end edge (y = frontY) and the right part at
                    // its front edge (y = 0), at the same x and mid-thickness, so the holes line
                    // up across the joint.
                    new PlacedComponent(leftPart, dowelX, frontY, board.Width / 2f, 8f, 17f, 1, 0f, BoreFace.inDieSchmaleSeite, Side.Standard);
                    new PlacedComponent(rightPart, dowelX, 0f, board.Width / 2f, 8f, 15f, 1, 0f, BoreFace.inDieSchmaleSeite, Side.Standard);
                }
            }
            // Callers rely on this order: the left part comes first and the right part last.
            return new Panel3[] { leftPart, rightPart };
        }
    }
}
