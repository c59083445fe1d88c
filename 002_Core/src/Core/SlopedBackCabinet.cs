/*
 * Models a cabinet that stands under a roof slope at its back. Room measurements go into a Roof
 * object, and its derived heights and depths become locked carcass dimensions. Initialize rebuilds
 * the Values and TemplateValues lists, clamps inconsistent room inputs, derives the shelf geometry
 * and the compartment widths, and creates or refreshes one zone item per compartment. Finish turns
 * that state into Panel3 boards, fittings and drawing annotations, reading compartmentWidths,
 * materialInfo, shelfGeometry and zoneItems as the last Initialize left them, so Initialize has to
 * run after input changes and before Finish. Each Finish raises Slot, prunes boards numbered below
 * it and records slope collisions in Segments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Core
{
    internal class SlopedBackCabinet : IPlacementItem
    {
        /// <summary>
        /// Connector variants that Finish picks from the back-connector pulldown. NurDübel is the
        /// first member, so it is the value connectorType holds before any Finish has matched a
        /// pulldown entry.
        /// </summary>
        private enum Korpusberinder
        {
            NurDübel,
            DübelUndRastex,
            DübelUndRastex_Gedreht
        }
        /// <summary>
        /// Carcass construction chosen in Initialize from divisionMode. Only Endlosbauweise makes
        /// Finish create middle sides between compartments.
        /// </summary>
        private enum Bauweise
        {
            CabinetBody,
            Endlosbauweise
        }

        /// <summary>
        /// Each SettingItem header groups the inputs added after it in Values. The NumericInput
        /// fields hold user-entered room measurements or values that Initialize derives from the
        /// roof.
        /// </summary>
        private SettingItem roomHeader;
        //Aufmaß
        private NumericInput roomHeight;
        private NumericInput kneeWallHeight;
        private NumericInput roomDepth;
        /// <summary>
        /// Locked in the constructor and overwritten by Initialize with roof.Angle rounded to two
        /// decimals, so the user cannot edit it.
        /// </summary>
        private NumericInput roomAngle;
        private SettingItem carcassHeader;
        //Korpus
        private NumericInput distanceTop;
        private NumericInput distanceBottom;
        private NumericInput distanceBack;
        private NumericInput distanceSlope;
        /// <summary>
        /// The four carcass height and depth inputs below are locked and rewritten by every
        /// Initialize from the roof geometry: front height from TotalHeight, back height from
        /// LeftWallHeight, bottom depth from WallWidth and top depth from RightWallHeight.
        /// </summary>
        private NumericInput carcassHeightFront;
        private NumericInput carcassHeightBack;
        private NumericInput carcassWidth;
        private NumericInput carcassDepthTop;
        private NumericInput carcassDepthBottom;
        private SettingItem carcassMaterialHeader;
        //Korpusmaterial
        private PulldownControl carcassMaterialType;
        private PulldownControl carcassMaterial;
        private SettingItem edgeBandingHeader;
        //Kantenbekantung
        private PulldownControl edgeFront;
        private PulldownControl edgeBack;
        private PulldownControl edgeTop;
        private PulldownControl edgeBottom;
        private SettingItem connectorHeader;
        //Korpusverbinder
        private PulldownControl topConnector;
        private PulldownControl bottomConnector;
        private PulldownControl backConnector;
        /// <summary>
        /// Set from backConnector at the start of Finish. It picks which extra fittings the sloped
        /// back panel gets. If the pulldown text matches none of the three entries, the previous
        /// value is kept.
        /// </summary>
        private Korpusberinder connectorType;
        //Kantenverschiebung
        private SettingItem leftOffsetHeader;
        private NumericInput leftOffsetTop;
        private NumericInput leftOffsetBottom;
        private NumericInput leftOffsetFront;
        private NumericInput leftOffsetBack;
        private NumericInput leftOffsetSlope;
        private SettingItem rightOffsetHeader;
        private NumericInput rightOffsetTop;
        private NumericInput rightOffsetBottom;
        private NumericInput rightOffsetFront;
        private NumericInput rightOffsetBack;
        private NumericInput rightOffsetSlope;
        //Aufteilung
        private SettingItem divisionHeader;
        /// <summary>
        /// Rewritten by each Initialize from divisionMode: CabinetBody for the single-carcass
        /// option, Endlosbauweise otherwise.
        /// </summary>
        private Bauweise construction;
        private string continuousOption;
        private string singleCarcassOption;
        private string[] divisionOptions;
        private PulldownControl divisionMode;
        /// <summary>
        /// Holds the division text, "1:1" by default. Its Formatter is created on the first
        /// continuous-mode Initialize and reparsed afterwards. Finish reads Formatter.PartCount in
        /// continuous mode, so an Initialize in that mode has to come first.
        /// </summary>
        private PanelInputField divisionInput;
        /// <summary>
        /// Clear inner width of each compartment, filled by Initialize. Single mode gives
        /// carcassWidth minus two board thicknesses; continuous mode gives the formatter's
        /// Spacings. Finish indexes it by compartment, so it must hold at least compartmentCount
        /// entries.
        /// </summary>
        private List<float> compartmentWidths;
        /// <summary>
        /// Panels collected by Finish, one per compartment. Each list is replaced with a new list
        /// at the start of every Finish.
        /// </summary>
        private List<Panel3> topPanels;
        private List<Panel3> bottomPanels;
        private List<Panel3> lowerBackPanels;
        private List<Panel3> upperBackPanels;
        private List<Panel3> middleSides;
        /// <summary>
        /// Per-compartment header, zone pulldown and zone item, indexed by compartment minus one.
        /// These lists only grow. Entries beyond the current compartment count are kept, so a zone
        /// choice survives when the division shrinks and grows again, but such entries are not
        /// added to Values.
        /// </summary>
        private List<SettingItem> compartmentHeaders;
        private List<PulldownControl> compartmentZones;
        private List<IArtikelZone_DSH> zoneItems;
        /// <summary>
        /// Number of compartments. Initialize sets it, and Finish recomputes it from the same
        /// division state.
        /// </summary>
        private int compartmentCount;
        private PulldownControl defaultZone;
        /// <summary>
        /// Compartment geometry from ZoneFactory.CalculateShelfDimensions, recomputed by each
        /// Initialize. Zone items are sized from it, and Finish uses its yEndeSchrägeGlobal and
        /// zEndeSchrägeGlobal as bounds for the slope collision check.
        /// </summary>
        public ZoneFactory.FachMaße_DSH shelfGeometry;
        private ReportLayout boardLayout;
        /// <summary>
        /// Board data for the selected carcass material, taken from the board layout's Sidebar in
        /// Initialize. Its Width is used throughout as the board thickness, for example subtracted
        /// twice from carcassWidth to get the inner width.
        /// </summary>
        public DisplayItem materialInfo;
        //Konstruktionshilfen
        private CarcassConfigurator carcassConfigurator;
        /// <summary>
        /// Room-slope geometry. It is created with the default inputs and refreshed by
        /// SetDimensions in every Initialize. The derived dimensions, the angle and the outlines
        /// drawn on the virtual wall all come from it.
        /// </summary>
        private Roof roof;
        private int index;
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
            get { return this.index; }
            set { this.index = value; }
        }
        /// <summary>
        /// Incremented at the start of every Finish. At the end of Finish, boards whose BoardNumber
        /// is below this value are removed from Boards.
        /// </summary>
        public int Slot
        {
            get { return this.slot; }
            set { this.slot = value; }
        }
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }
        public string Label
        {
            get { return this.label; }
            set { this.label = value; }
        }
        public int Level
        {
            get { return this.level; }
            set { this.level = value; }
        }
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        /// <summary>
        /// Builds a two-line label from the current front height, width and bottom depth inputs.
        /// With the default derived values this might read "700 x 1200 x 550 mm" on the second
        /// line.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string text = "";
                text += "Schrank mit Dachschräge hinten";
                text += "\n(HBT): " + this.carcassHeightFront.Value.ToString() + " x " + this.carcassWidth.Value.ToString() + " x " + this.carcassDepthBottom.Value.ToString() + " mm";
                return text.ToString();
            }
        }
        public Dictionary<string, string> Attributes
        {
            get { return this.attributes; }
            set { this.attributes = value; }
        }
        public string Material
        {
            get { return this.material; }
            set { this.material = value; }
        }
        public float Height
        {
            get { return this.height; }
            set { this.height = value; }
        }
        public float Width
        {
            get { return this.width; }
            set { this.width = value; }
        }
        public float Depth
        {
            get { return this.depth; }
            set { this.depth = value; }
        }
        public float OffsetX
        {
            get { return this.offsetX; }
            set { this.offsetX = value; }
        }
        public float OffsetY
        {
            get { return this.offsetY; }
            set { this.offsetY = value; }
        }
        public float OffsetZ
        {
            get { return this.offsetZ; }
            set { this.offsetZ = value; }
        }
        public float MinGap
        {
            get { return this.minGap; }
            set { this.minGap = value; }
        }
        public float MaxGap
        {
            get { return this.maxGap; }
            set { this.maxGap = value; }
        }
        public float Spacing
        {
            get { return this.spacing; }
            set { this.spacing = value; }
        }
        public bool IsActive
        {
            get { return this.isActive; }
            set { this.isActive = value; }
        }
        public List<Panel3> Boards
        {
            get { return this.boards; }
            set { this.boards = value; }
        }
        public List<Piece> Fittings
        {
            get { return this.fittings; }
            set { this.fittings = value; }
        }
        public List<IValueEntry> Values
        {
            get { return this.values; }
            set { this.values = value; }
        }
        public List<IValueEntry> TemplateValues
        {
            get { return this.templateValues; }
            set { this.templateValues = value; }
        }
        public List<PartInfo> Segments
        {
            get { return this.segments; }
            set { this.segments = value; }
        }
        public List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get { return this.collisionSpaces; }
            set { this.collisionSpaces = value; }
        }
        public List<IValidatable> Validators
        {
            get { return this.validators; }
            set { this.validators = value; }
        }
        public bool HasHandle
        {
            get { return this.hasHandle; }
            set { this.hasHandle = value; }
        }
        public bool HasLight
        {
            get { return this.hasLight; }
            set { this.hasLight = value; }
        }
        public bool HasDrawer
        {
            get { return this.hasDrawer; }
            set { this.hasDrawer = value; }
        }
        /// <summary>
        /// Sets the identity and list properties and creates every input with its default, minimum
        /// and maximum, in that argument order. For example, roomHeight starts at 1000 and is
        /// bounded to 300–9999. carcassConfigurator and roof are created before Initialize is
        /// called, because Initialize reads both.
        /// </summary>
        public SlopedBackCabinet()
        {
            this.Index = UniqueNameGenerator.NextSequence;
            this.Slot = 0;
            this.Code = "DSHINTEN";
            this.Description = UniqueNameGenerator.MakeUniqueName("Korpus");
            this.Label = "Dachschräge hinten";
            this.Attributes = new Dictionary<string, string>();
            this.Material = "Generator für Dachschräge hinten";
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
            roomHeader = new SettingItem("Aufmaß / Raummaße", "Korpus", true);
            //Aufmaß
            roomHeight = new NumericInput("RaumHöhe", "Raumhöhe (an Korpusvorderkante)", "DSHINTEN\\Raumhöhe", 1000f, 300f, 9999f, "Korpus", true);
            kneeWallHeight = new NumericInput("RaumKniestockHöhe", "Raum-Kniestockhöhe", "DSHINTEN\\Raumkniestock", 300f, 0f, 9999f, "Korpus", true);
            roomDepth = new NumericInput("RaumTiefe", "Raumtiefe (von Korpusvorderkante)", "DSHINTEN\\Raumtiefe", 700f, 300f, 9999f, "Korpus", true);
            roomAngle = new NumericInput("RaumWinkel", "Winkel zwischen Boden und Schräge", "DSHINTEN\\Raumwinkel", 45f, 0f, 999f, "Korpus", true);
            // The angle and the carcass dimensions locked here are outputs of the roof
            // calculation, not user inputs.
            roomAngle.IsLocked = true;
            //Korpus
            carcassHeader = new SettingItem("Korpus", "Korpus", true);
            distanceTop = new NumericInput("AbstOben", "Abstand oben", "DSHINTEN\\AbstOben", 200f, 50f, 9999f, "Korpus", true);
            distanceBottom = new NumericInput("AbstUnten", "Abstand unten", "DSHINTEN\\AbstUnten", 100f, 0f, 9999f, "Korpus", true);
            distanceBack = new NumericInput("AbstHinten", "Abstand hinten", "DSHINTEN\\AbstHinten", 60f, 0f, 9999f, "Korpus", true);
            distanceSlope = new NumericInput("AbstSchräge", "Abstand zur Schräge", "DSHINTEN\\AbstSchräge", 60f, 0f, 999f, "Korpus", true);
            carcassHeightFront = new NumericInput("KorpusHöheVorne", "Korpushöhe", "DSHINTEN\\KorpusHöhe", 700f, 100f, 9999f, "Korpus", true);
            carcassHeightFront.IsLocked = true;
            carcassHeightBack = new NumericInput("KorpusHöheHinten", "Korpushöhe hinten (min. 100mm)", "DSHINTEN\\KorpusHöheHinten", 100f, 0f, 9999f, "Korpus", true);
            carcassHeightBack.IsLocked = true;
            carcassWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS\\KorpusB", 1200f, 100f, 9999f, "Korpus", true);
            carcassDepthBottom = new NumericInput("KorpusTiefeUnten", "Korpustiefe (ohne aufschlagende Fronten)", "DSHINTEN\\Korpustiefe", 550f, 100f, 9999f, "Korpus", true);
            carcassDepthBottom.IsLocked = true;
            carcassDepthTop = new NumericInput("KorpusTiefeOben", "Korpustiefe oben (min. 100mm)", "DSHINTEN\\KorpusGradeDecke", 100f, 0f, 9999f, "Korpus", true);
            carcassDepthTop.IsLocked = true;
            //Korpusmaterial
            carcassMaterialHeader = new SettingItem("Korpusmaterial", "Korpus", true);
            carcassMaterialType = new PulldownControl("KorpusMaterialTyp", "Materialtyp", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode01);
            carcassMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode02);
            // These BoardPulldownControls instances are not stored. Their constructors receive the
            // material-type pulldown together with the material or edge pulldown, plus a default
            // edge choice for the edge pulldowns.
            new BoardPulldownControls.Platten_Korpus_19er(carcassMaterialType, carcassMaterial);
            edgeBandingHeader = new SettingItem("Korpusbekantung", "Korpus", true);
            edgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "", null, null, "Korpus", true, ItemCode.ItemCode03);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, edgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten + Schräge", "KORPUS\\KanteHinten", "", null, null, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, edgeBack, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "", null, null, "Korpus", true, ItemCode.ItemCode05);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, edgeTop, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "", null, null, "Korpus", true, ItemCode.ItemCode06);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, edgeBottom, BoardPulldownControls.StdWert_Kante.KeineKante);
            //KorpusVerbindung
            connectorHeader = new SettingItem("Korpusverbinder", "Korpus", true);
            // The three entries are shared by the top, bottom and back connector pulldowns, and
            // each pulldown defaults to the DuebelUndRastex15 entry. Finish maps only
            // backConnector onto connectorType, while the top and bottom pulldown texts go
            // directly to PartConnector.
            string[] array = new string[]
			{
                MaterialDefaults.KorpusVerbinder.item_NurDuebel,
				MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15,
				MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15_gedreht
			};
            topConnector = new PulldownControl("KorpusVerbinder", "KVB Oberboden", "", "KORPUS\\KVB", array, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);
            bottomConnector = new PulldownControl("KorpusVerbinderUnterboden", "KVB Unterboden", "", "KORPUS\\KVB", array, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);
            backConnector = new PulldownControl("KorpusVerbinderRückwand", "KVB Rückwand", "", "KORPUS\\KVB", array, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);
            //Links
            leftOffsetHeader = new SettingItem("Kantenverschiebung linke Seite", "Korpus", true);
            leftOffsetHeader.isVisible = false;
            leftOffsetFront = new NumericInput("AufmaßSeiteLinksVorne", "Vorne", "KORPUS\\Aufmass\\KSA_LV", 0f, 0f, 999f, "Korpus", true);
            leftOffsetBack = new NumericInput("AufmaßSeiteLinksHinten", "Hinten", "KORPUS\\Aufmass\\KSA_LH", 0f, 0f, 999f, "Korpus", true);
            // The slope offsets are built with an empty third argument, unlike the other offsets.
            // They are also not marked IsDefault below.
            leftOffsetSlope = new NumericInput("AufmaßSeiteLinksSchräge", "Schräge", "", 0f, 0f, 999f, "Korpus", true);
            leftOffsetTop = new NumericInput("AufmaßSeiteLinksOben", "Oben", "KORPUS\\Aufmass\\KSA_LO", 0f, 0f, 999f, "Korpus", true);
            leftOffsetBottom = new NumericInput("AufmaßSeiteLinksUnten", "Unten", "KORPUS\\Aufmass\\KSA_LU", 0f, 0f, 999f, "Korpus", true);
            //Rechts
            rightOffsetHeader = new SettingItem("Kantenverschiebung Rechte Seite", "Korpus", true);
            rightOffsetHeader.isVisible = false;
            rightOffsetFront = new NumericInput("AufmaßSeiteRechtsVorne", "Vorne", "KORPUS\\Aufmass\\KSA_RV", 0f, 0f, 999f, "Korpus", true);
            rightOffsetBack = new NumericInput("AufmaßSeiteRechtsHinten", "Hinten", "KORPUS\\Aufmass\\KSA_RH", 0f, 0f, 999f, "Korpus", true);
            rightOffsetSlope = new NumericInput("AufmaßSeiteRechtsSchräge", "Schräge", "", 0f, 0f, 999f, "Korpus", true);
            rightOffsetTop = new NumericInput("AufmaßSeiteRechtsOben", "Oben", "KORPUS\\Aufmass\\KSA_RO", 0f, 0f, 999f, "Korpus", true);
            rightOffsetBottom = new NumericInput("AufmaßSeiteRechtsUnten", "Unten", "KORPUS\\Aufmass\\KSA_RU", 0f, 0f, 999f, "Korpus", true);
            //Aufteilung
            divisionHeader = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
            this.continuousOption = "Endlosbauweise";
            this.singleCarcassOption = "Einzelkorpus";
            // The division pulldown offers single carcass first, and single carcass is also its
            // default. Initialize and Finish compare CurrentValue against singleCarcassOption by
            // string, so these texts must stay identical to the pulldown entries.
            this.divisionOptions = new string[]
			{
                this.singleCarcassOption,
				this.continuousOption
			};
            this.divisionMode = new PulldownControl("Korpusaufteilung", "Korpusaufteilung", "", "", this.divisionOptions, this.singleCarcassOption, "Korpusaufteilung", true);
            this.construction = Bauweise.CabinetBody;
            this.divisionInput = new PanelInputField("LtAufteilung", "Aufteilung", "KORPUS\\Aufteilung\\MS1", "1:1", "Korpusaufteilung", true);
            compartmentWidths = new List<float>();
            this.compartmentHeaders = new List<SettingItem>();
            this.compartmentZones = new List<PulldownControl>();
            defaultZone = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", ZoneFactory.ZoneNames, ZoneFactory.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);
            zoneItems = new List<IArtikelZone_DSH>();
            //Umstellung
            this.leftOffsetFront.IsDefault = true;
            this.leftOffsetBack.IsDefault = true;
            this.leftOffsetTop.IsDefault = true;
            this.leftOffsetBottom.IsDefault = true;
            this.rightOffsetFront.IsDefault = true;
            this.rightOffsetBack.IsDefault = true;
            this.rightOffsetTop.IsDefault = true;
            this.rightOffsetBottom.IsDefault = true;
            carcassConfigurator = new CarcassConfigurator(this, carcassHeightFront, carcassWidth, carcassDepthBottom, new graficInterface.Vector3());
            // The roof gets SlopeDirection.Back and zeros in the fifth and seventh positions. The
            // same argument layout is repeated in Initialize's SetDimensions call.
            roof = new Roof(SlopeDirection.Back, roomHeight.Value, kneeWallHeight.Value, roomDepth.Value, 0f, distanceBack.Value, 0f, distanceTop.Value, distanceBottom.Value, distanceSlope.Value);
            //Menü zusammenstellen
            Initialize();
        }
        /// <summary>
        /// Rebuilds the menu and derived state from the current inputs. It can run repeatedly:
        /// Values and TemplateValues are cleared and refilled, while compartment headers, zone
        /// pulldowns and zone items are reused by index. Compartment widths are recomputed each
        /// time.
        /// </summary>
        public void Initialize()
        {
            #region Maße und Winkel
            this.Values.Clear();
            this.TemplateValues.Clear();
            // TemplateValues collects the material, edge, top-connector and trim-material choices,
            // followed later by each zone's template values.
            TemplateValues.Add(carcassMaterialType);
            TemplateValues.Add(carcassMaterial);
            TemplateValues.Add(edgeFront);
            TemplateValues.Add(edgeBack);
            TemplateValues.Add(edgeTop);
            TemplateValues.Add(edgeBottom);
            TemplateValues.Add(topConnector);
            TemplateValues.Add(carcassConfigurator.LeftTrimMaterialType);
            TemplateValues.Add(carcassConfigurator.LeftTrimMaterial);
            TemplateValues.Add(carcassConfigurator.RightTrimMaterialType);
            TemplateValues.Add(carcassConfigurator.RightTrimMaterial);
            TemplateValues.Add(carcassConfigurator.TopTrimMaterialType);
            TemplateValues.Add(carcassConfigurator.TopTrimMaterial);
            TemplateValues.Add(carcassConfigurator.PlinthTrimMaterialType);
            TemplateValues.Add(carcassConfigurator.PlinthTrimMaterial);
            // Clamps room inputs that the roof cannot use. A knee wall taller than the room resets
            // the knee wall to 0. A back distance at least as deep as the room resets it to 0. Top
            // and bottom distances that together reach the room height are both reset. For
            // example, room height 1000 with top 200 and bottom 100 gives 300, which is below
            // 1000, so both are kept. These clamps must run before SetDimensions so the roof sees
            // the corrected values.
            if (this.roomHeight.Value < this.kneeWallHeight.Value)
            {
                kneeWallHeight.Value = 0;
            }
            if (this.roomDepth.Value <= this.distanceBack.Value)
            {
                distanceBack.Value = 0;
            }
            if (this.roomHeight.Value <= (this.distanceTop.Value + this.distanceBottom.Value))
            {
                distanceTop.Value = 0;
                distanceBottom.Value = 0;
            }
            roof.SetDimensions(SlopeDirection.Back, roomHeight.Value, kneeWallHeight.Value, roomDepth.Value, 0f, distanceBack.Value, 0f, distanceTop.Value, distanceBottom.Value, distanceSlope.Value);

            this.Values.Add(roomHeader);
            this.Values.Add(roomHeight);
            this.Values.Add(kneeWallHeight);
            this.Values.Add(roomDepth);
            // Each derived input is written from the roof before it is added to Values. The angle
            // is rounded to two decimals, and the lengths to one decimal.
            this.roomAngle.Value = (float)Math.Round((double)roof.Angle, 2);
            this.Values.Add(roomAngle);
            this.Values.Add(carcassHeader);
            this.Values.Add(distanceTop);
            this.Values.Add(distanceBottom);
            this.Values.Add(distanceBack);
            this.Values.Add(distanceSlope);
            this.carcassHeightFront.Value = (float)Math.Round((double)roof.TotalHeight, 1);
            this.Values.Add(carcassHeightFront);
            this.carcassHeightBack.Value = (float)Math.Round((double)roof.LeftWallHeight, 1);
            this.Values.Add(carcassHeightBack);
            // The back height and the top depth are flagged in OrangeRed when they fall below 100,
            // the minimum named in their labels. The colour is reset otherwise, so a later
            // Initialize clears the flag once the value recovers.
            if (carcassHeightBack.Value < 100)
            {
                carcassHeightBack.valueTextBox.BackColor = System.Drawing.Color.OrangeRed;
            }
            else
            {
                carcassHeightBack.valueTextBox.BackColor = System.Windows.Forms.Control.DefaultBackColor;
            }
            this.Values.Add(carcassWidth);
            this.carcassDepthBottom.Value = (float)Math.Round((double)roof.WallWidth, 1);
            this.Values.Add(carcassDepthBottom);
            this.carcassDepthTop.Value = (float)Math.Round((double)roof.RightWallHeight, 1);
            this.Values.Add(carcassDepthTop);
            if (carcassDepthTop.Value < 100)
            {
                carcassDepthTop.valueTextBox.BackColor = System.Drawing.Color.OrangeRed;
            }
            else
            {
                carcassDepthTop.valueTextBox.BackColor = System.Windows.Forms.Control.DefaultBackColor;
            }
            this.Values.Add(carcassMaterialHeader);
            this.Values.Add(carcassMaterialType);
            this.Values.Add(carcassMaterial);
            this.Values.Add(edgeBandingHeader);
            this.Values.Add(edgeFront);
            this.Values.Add(edgeBack);
            this.Values.Add(edgeTop);
            this.Values.Add(edgeBottom);
            this.Values.Add(connectorHeader);
            this.Values.Add(topConnector);
            this.Values.Add(bottomConnector);
            this.Values.Add(backConnector);
            this.Values.Add(leftOffsetHeader);
            this.Values.Add(leftOffsetFront);
            this.Values.Add(leftOffsetBack);
            this.Values.Add(leftOffsetTop);
            this.Values.Add(leftOffsetBottom);
            this.Values.Add(leftOffsetSlope);
            this.Values.Add(rightOffsetHeader);
            this.Values.Add(rightOffsetFront);
            this.Values.Add(rightOffsetBack);
            this.Values.Add(rightOffsetTop);
            this.Values.Add(rightOffsetBottom);
            this.Values.Add(rightOffsetSlope);
            // The board layout for the chosen carcass material supplies materialInfo. Everything
            // later in this method and in Finish depends on its Width as the board thickness, so
            // the material must be resolved before the compartment widths are computed.
            boardLayout = BoardCatalog.GetBoard(carcassMaterial.CurrentValue);
            materialInfo = boardLayout.Sidebar;
            carcassConfigurator.RebuildOptions();
            this.Values.Add(divisionHeader);
            this.Values.Add(divisionMode);
            #endregion

            #region Aufteilung & Fachausstattung
            this.compartmentWidths.Clear();
            // Shelf geometry is derived from the board thickness, both carcass heights, the width,
            // both depths and the roof angle. It is computed once here and then shared by every
            // zone item below.
            shelfGeometry = ZoneFactory.CalculateShelfDimensions(materialInfo.Width, carcassHeightFront.Value, carcassHeightBack.Value, carcassWidth.Value, carcassDepthTop.Value, carcassDepthBottom.Value, roof.Angle);
            if (divisionMode.CurrentValue == this.singleCarcassOption)
            {
                this.construction = Bauweise.CabinetBody;
                this.compartmentCount = 1;
                // Single carcass is one compartment spanning the inner width. For example, a 1200
                // wide carcass with 19 thick boards gives 1200 − 38 = 1162.
                this.compartmentWidths.Add(this.carcassWidth.Value - 2 * this.materialInfo.Width);
            }
            else
            {
                this.construction = Bauweise.Endlosbauweise;
                // Continuous mode parses the division text against the inner width and the board
                // thickness. The formatter is reused once it exists. PartCount + 1 compartments
                // are made, and the formatter's Spacings become their widths, so Spacings must
                // supply at least that many entries.
                if (this.divisionInput.Formatter == null)
                {
                    this.divisionInput.Formatter = new LinearDivision(this.divisionInput.Text2, this.carcassWidth.Value - 2 * this.materialInfo.Width, this.materialInfo.Width);
                }
                else
                {
                    this.divisionInput.Formatter.TryParseDivision(this.divisionInput.Text2, this.carcassWidth.Value - 2 * this.materialInfo.Width, this.materialInfo.Width);
                }
                this.Values.Add(this.divisionInput);
                this.compartmentCount = this.divisionInput.Formatter.PartCount + 1;
                this.compartmentWidths.AddRange(this.divisionInput.Formatter.Spacings);
            }
            // For each compartment, in order from left, a header, a zone pulldown and the zone's
            // own values are appended to Values. Missing or null slots are created; existing ones
            // are reused so the user's zone choice is kept.
            for (int i = 1; i <= this.compartmentCount; i++)
            {
                string text = "Korpusaufteilung" + "#" + "Fach_" + i.ToString();
                if (this.compartmentHeaders.Count < i)
                {
                    this.compartmentHeaders.Add(new SettingItem(i.ToString() + ". Fach von links", text, true));
                }
                else if (this.compartmentHeaders[i - 1] == null)
                {
                    this.compartmentHeaders[i - 1] = new SettingItem(i.ToString() + ". Fach von links", text, true);
                }
                this.Values.Add(this.compartmentHeaders[i - 1]);
                if (this.compartmentZones.Count < i)
                {
                    this.compartmentZones.Add(new PulldownControl("ArtikelZone" + ((i - 1)).ToString(), "Fachausstattung", "", "ArtikelZone", ZoneFactory.ZoneNames, ZoneFactory.ZonenItem.ArtikelZone_Leer, text, true));
                }
                else if (this.compartmentZones[i - 1] == null)
                {
                    this.compartmentZones[i - 1] = new PulldownControl("ArtikelZone" + ((i - 1)).ToString(), "Fachausstattung", "", "ArtikelZone", ZoneFactory.ZoneNames, ZoneFactory.ZonenItem.ArtikelZone_Leer, text, true);
                }
                this.Values.Add(this.compartmentZones[i - 1]);
                if (this.zoneItems.Count < i)
                {
                    this.zoneItems.Add(ZoneFactory.CreateZone(this.compartmentZones[i - 1].CurrentValue, this.compartmentZones[i - 1].Unit, shelfGeometry.FachHöheVorne, shelfGeometry.FachHöheHinten, this.compartmentWidths[i - 1], shelfGeometry.FachTiefeOben, shelfGeometry.FachTiefeUnten));
                }
                else if (this.zoneItems[i - 1] == null || this.zoneItems[i - 1].Name != this.compartmentZones[i - 1].CurrentValue)
                {
                    this.zoneItems[i - 1] = ZoneFactory.CreateZone(this.compartmentZones[i - 1].CurrentValue, this.compartmentZones[i - 1].Unit, shelfGeometry.FachHöheVorne, shelfGeometry.FachHöheHinten, this.compartmentWidths[i - 1], shelfGeometry.FachTiefeOben, shelfGeometry.FachTiefeUnten);
                }
                this.zoneItems[i - 1].ArtikelWerteBerechnen(shelfGeometry.FachHöheVorne, shelfGeometry.FachHöheHinten, this.compartmentWidths[i - 1], shelfGeometry.FachTiefeOben, shelfGeometry.FachTiefeUnten);
                this.Values.AddRange(this.zoneItems[i - 1].WerteListe);
                this.TemplateValues.AddRange(this.zoneItems[i - 1].VorlageWerteListe);
            }
            #endregion
        }
        /// <summary>
        /// Builds the cabinet's panels and fittings from the state left by Initialize. It clears
        /// fittings, segments and collision spaces, but not Boards; instead Boards is pruned by
        /// BoardNumber against the raised Slot near the end. Panels come from Panel3.GetOrCreate
        /// keyed by name and code, so codes such as "OB1" must stay stable between calls.
        /// </summary>
        public void Finish()
        {
            #region Vorcheck
            this.Slot++;
            this.Fittings.Clear();
            this.Segments.Clear();
            this.CollisionSpaces.Clear();

            float heightFront = this.carcassHeightFront.Value;
            float heightBack = this.carcassHeightBack.Value;
            float totalWidth = this.carcassWidth.Value;
            float depthTop = this.carcassDepthTop.Value;
            float depthBottom = this.carcassDepthBottom.Value;
            // Mitre angles for the sloped joints. For a 45° roof both values are 22.5. For 30°
            // they are 15 and |30 − 90| / 2 = 30.
            float halfAngle = this.roof.Angle / 2f;
            float complementHalfAngle = Math.Abs(this.roof.Angle - 90f) / 2f;
            if (backConnector.CurrentValue == MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15)
            {
                this.connectorType = Korpusberinder.DübelUndRastex;
            }
            else if (backConnector.CurrentValue == MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15_gedreht)
            {
                this.connectorType = Korpusberinder.DübelUndRastex_Gedreht;
            }
            else if (backConnector.CurrentValue == MaterialDefaults.KorpusVerbinder.item_NurDuebel)
            {
                this.connectorType = Korpusberinder.NurDübel;
            }
            this.topPanels = new List<Panel3>();
            this.bottomPanels = new List<Panel3>();
            this.lowerBackPanels = new List<Panel3>();
            this.upperBackPanels = new List<Panel3>();
            this.middleSides = new List<Panel3>();
            // The compartment count is recomputed the same way as in Initialize, but the widths
            // are not. If the division changed without another Initialize, compartmentWidths could
            // hold fewer entries than this count.
            if (divisionMode.CurrentValue == this.singleCarcassOption)
            {
                this.compartmentCount = 1;
            }
            else
            {
                this.compartmentCount = this.divisionInput.Formatter.PartCount + 1;
            }
            // SPAN is an edge style used for unbanded edges. Later, an edge is treated as cut when
            // its FontName equals SPAN's. The four KBs styles are the front, back, top and bottom
            // edge bandings resolved from the pulldowns for the current material.
            ItemStyle SPAN = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);
            ItemStyle KBsv = BoardCatalog.GetEdgeBanding(this.edgeFront.CurrentValue, this.materialInfo);
            ItemStyle KBsh = BoardCatalog.GetEdgeBanding(this.edgeBack.CurrentValue, this.materialInfo);
            ItemStyle KBso = BoardCatalog.GetEdgeBanding(this.edgeTop.CurrentValue, this.materialInfo);
            ItemStyle KBsu = BoardCatalog.GetEdgeBanding(this.edgeBottom.CurrentValue, this.materialInfo);
            #endregion

            #region Virtuelle Wand & Seiten
            // A hidden, unselectable virtual wall carries the drawing of the room section. It
            // shows no outline, dimensions or measurements of its own, only the lines added below.
            Panel3 virtuelleWand = Panel3.GetOrCreate(this, "virtuelleWandHinten", "vWaHi", this.roomHeight.Value, this.roomDepth.Value, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(0, 0, 0), Panel3.FrontOrientation);
            virtuelleWand.IsHidden = true;
            virtuelleWand.Joint = SurfaceKind.Solid;
            virtuelleWand.IsSelectable = false;
            virtuelleWand.IsVisible = false;

            virtuelleWand.annotations.ShowOutline = false;
            virtuelleWand.annotations.ShowDimensions = false;
            virtuelleWand.annotations.ShowMeasurements = false;
            // Draws the roof frame outline in a thick red pen. Vertex 0 starts no segment, but the
            // last vertex closes back to vertex 0, so the segments run from vertex 1 onward and
            // end at vertex 0.
            graficInterface.Vector2[] linksAussen = roof.FrameOutline;
            int frameIndex;
            for (frameIndex = 0; frameIndex < linksAussen.Length; frameIndex++)
            {
                if (frameIndex != 0)
                {
                    if (frameIndex != linksAussen.Length - 1)
                    {
                        DrawingPanel.Linie linie = new DrawingPanel.Linie(null, linksAussen[frameIndex].X, linksAussen[frameIndex].Y, linksAussen[frameIndex + 1].X, linksAussen[frameIndex + 1].Y);
                        linie.Stift = DrawingPanel.ZeichenStift.RotDick;
                        virtuelleWand.annotations.Lines.Add(linie);

                        virtuelleWand.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(linksAussen[frameIndex].X, linksAussen[frameIndex].Y));
                    }
                    else
                    {

                        DrawingPanel.Linie linie = new DrawingPanel.Linie(null, linksAussen[frameIndex].X, linksAussen[frameIndex].Y, linksAussen[0].X, linksAussen[0].Y);
                        linie.Stift = DrawingPanel.ZeichenStift.RotDick;
                        virtuelleWand.annotations.Lines.Add(linie);

                        virtuelleWand.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(linksAussen[frameIndex].X, linksAussen[frameIndex].Y));
                    }
                }
            }
            // Draws the wall outline as a closed polygon in the default pen, with a measure point
            // at every vertex.
            graficInterface.Vector2[] rechtsInnen = roof.WallOutline;
            int wallIndex;
            for (wallIndex = 0; wallIndex < rechtsInnen.Length; wallIndex++)
            {
                if (wallIndex != rechtsInnen.Length - 1)
                {
                    virtuelleWand.annotations.Lines.Add(new DrawingPanel.Linie(null, rechtsInnen[wallIndex].X, rechtsInnen[wallIndex].Y, rechtsInnen[wallIndex + 1].X, rechtsInnen[wallIndex + 1].Y));
                    virtuelleWand.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(rechtsInnen[wallIndex].X, rechtsInnen[wallIndex].Y));
                }
                else
                {
                    virtuelleWand.annotations.Lines.Add(new DrawingPanel.Linie(null, rechtsInnen[wallIndex].X, rechtsInnen[wallIndex].Y, rechtsInnen[0].X, rechtsInnen[0].Y));
                    virtuelleWand.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(rechtsInnen[wallIndex].X, rechtsInnen[wallIndex].Y));
                }
            }
            // Adds one segment offset inward by a board thickness from the slope. The tangents of
            // the two half-angles correct the ends for the mitres. At 45° with a 19 thick board,
            // tan 22.5° ≈ 0.414 shortens each end by about 7.9.
            virtuelleWand.annotations.Lines.Add(new DrawingPanel.Linie(null, new graficInterface.Vector2(this.roof.RightWallHeight - materialInfo.Width * (float)Math.Tan((double)halfAngle * 3.1415926535897931 / 180.0), this.roof.TotalHeight - materialInfo.Width), new graficInterface.Vector2(this.roof.WallWidth - materialInfo.Width, this.roof.LeftWallHeight - materialInfo.Width * (float)Math.Tan((double)complementHalfAngle * 3.1415926535897931 / 180.0))));

            // The outer sides extend from below the plinth to the front height, plus the top and
            // bottom offsets, and over the bottom depth plus the front and back offsets. The left
            // side sits at X equal to the board thickness and the right side at the full width.
            // Their Width runs vertically along Z and their Height runs in depth along Y, as the
            // overhang checks below show.
            Panel3 MSA_L = Panel3.GetOrCreate(this, "Seite links", "SL", heightFront + this.carcassConfigurator.PlinthHeight + this.leftOffsetBottom.Value + this.leftOffsetTop.Value, depthBottom + this.leftOffsetFront.Value + this.leftOffsetBack.Value, materialInfo, false, KBsv, KBsh, KBsu, KBso, new graficInterface.Vector3(materialInfo.Width, -this.leftOffsetFront.Value, -this.carcassConfigurator.PlinthHeight - this.leftOffsetBottom.Value), Panel3.SideOrientation);
            Panel3 MSA_R = Panel3.GetOrCreate(this, "Seite rechts", "SR", heightFront + this.carcassConfigurator.PlinthHeight + this.rightOffsetBottom.Value + this.rightOffsetTop.Value, depthBottom + this.rightOffsetFront.Value + this.rightOffsetBack.Value, materialInfo, false, KBsv, KBsh, KBsu, KBso, new graficInterface.Vector3(totalWidth, -this.rightOffsetFront.Value, -this.carcassConfigurator.PlinthHeight - this.rightOffsetBottom.Value), Panel3.SideOrientation);
            for (int j = 1; j <= 2; j++)
            {
                Panel3 seite = null;
                float slopeOffset = 0f;
                float slopeDepth = 0f;
                float slopeHeight = 0f;
                if (j == 1)
                {
                    seite = MSA_L;
                    slopeOffset = this.leftOffsetSlope.Value;

                }
                else if (j == 2)
                {
                    seite = MSA_R;
                    slopeOffset = this.rightOffsetSlope.Value;
                }
                if (seite != null)
                {
                    // The slope's start and end points are taken in side-local coordinates. Only
                    // the slope offset is divided by sin or cos of the angle; the other terms are
                    // not. With no offset, slopeDepth is depthTop minus the side's Y position and
                    // slopeHeight is heightBack minus its Z position.
                    slopeDepth = depthTop - seite.PositionY + slopeOffset / (float)Math.Sin((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                    slopeHeight = heightBack - seite.PositionZ + slopeOffset / (float)Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                    graficInterface.Vector2 mp = new graficInterface.Vector2(heightFront - seite.PositionZ, slopeDepth);
                    bool topCut = false;
                    // If the side rises above the front height, the top corner point slides along
                    // the slope. For example, at 45° with slopeDepth 100, heightFront 700, plinth
                    // 100 and a top offset of 20, the side width is 820 and the overhang is 20,
                    // below the maximum of 100. mp then moves from (800, 100) to (820, 80). An
                    // overhang at or beyond the maximum trims the width and marks the top edge as
                    // cut.
                    if (seite.PositionZ + seite.Width > heightFront)
                    {
                        float maxOverhang = slopeDepth * (float)Math.Tan((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        float overhang = seite.PositionZ + seite.Width - heightFront;
                        if (overhang >= maxOverhang)
                        {
                            seite.Width = heightFront + maxOverhang - seite.PositionZ;
                            overhang = maxOverhang;
                            seite.RightMitre = SPAN;
                            topCut = true;
                        }
                        float overhangShift = overhang / (float)Math.Tan((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        mp.X += overhang;
                        mp.Y -= overhangShift;
                    }
                    graficInterface.Vector2 unten = new graficInterface.Vector2(slopeHeight, depthBottom - seite.PositionY);
                    bool bottomCut = false;
                    // The same check applies in depth. A side reaching behind the bottom depth has
                    // its lower slope point moved back by the overhang and down by the overhang
                    // times tan(angle), and it is trimmed and marked cut once the overhang reaches
                    // slopeHeight / tan(angle).
                    if (seite.PositionY + seite.Height > depthBottom)
                    {
                        float maxBottomOverhang = slopeHeight / (float)Math.Tan((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        float bottomOverhang = seite.PositionY + seite.Height - depthBottom;
                        if (bottomOverhang >= maxBottomOverhang)
                        {
                            seite.Height = depthBottom + maxBottomOverhang - seite.PositionY;
                            bottomOverhang = maxBottomOverhang;
                            seite.BottomMitre = SPAN;
                            bottomCut = true;
                        }
                        float bottomShift = bottomOverhang * (float)Math.Tan((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        unten.X -= bottomShift;
                        unten.Y += bottomOverhang;
                    }
                    // Anchors at the lower slope point and the slope midpoint, plus an anchored
                    // item at the upper point, are grouped on the side. An uncut bottom edge gets
                    // two CabinetParts meeting at the midpoint; a cut one gets a single part along
                    // the whole slope. The CabinetPart instances are not stored here.
                    Anchor wu = new Anchor(unten.X, unten.Y);
                    Anchor ob = new Anchor(unten.X + (mp.X - unten.X) / 2f, mp.Y + (unten.Y - mp.Y) / 2f);
                    AnchoredItem ol = new AnchoredItem(mp.X, mp.Y);
                    ItemGroup group = new ItemGroup(seite);
                    group.Items.Add(ol);
                    group.Items.Add(ob);
                    group.Items.Add(wu);
                    if (seite.BottomMitre.FontName != SPAN.FontName)
                    {
                        new CabinetPart(seite, ol, ob, false, Arrowhead.None, Arrowhead.Filled, ConstraintAnchor.Upper, 0f, -2f, 4, "129", Side.Opposite, KBsh);
                        new CabinetPart(seite, wu, ob, false, Arrowhead.None, Arrowhead.Filled, ConstraintAnchor.Lower, 0f, -2f, 4, "130", Side.Opposite, KBsh);
                    }
                    else
                    {
                        new CabinetPart(seite, ol, wu, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Upper, 0f, -2f, 4, "129", Side.Opposite, KBsh);
                    }
                    seite.anchor = new graficInterface.Vector3(5, 5, 5);

                    seite.annotations.ShowDimensions = false;
                    // Outlines the side for the drawing. Annotation points take depth first and
                    // height second, so the vector components are passed swapped. The top or
                    // bottom slope segment is left out when that edge was cut.
                    seite.annotations.Lines.Add(new DrawingPanel.Linie(seite, 0f, 0f, 0f, seite.Width));
                    seite.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(0f, 0f));
                    if (!topCut)
                    {
                        seite.annotations.Lines.Add(new DrawingPanel.Linie(seite, 0f, seite.Width, mp.Y, mp.X));
                        seite.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(0f, seite.Width));
                    }
                    seite.annotations.Lines.Add(new DrawingPanel.Linie(seite, mp.Y, mp.X, unten.Y, unten.X));
                    seite.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(mp.Y, mp.X));
                    if (!bottomCut)
                    {
                        seite.annotations.Lines.Add(new DrawingPanel.Linie(seite, unten.Y, unten.X, seite.Height, 0f));
                        seite.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(unten.Y, unten.X));
                    }
                    seite.annotations.Lines.Add(new DrawingPanel.Linie(seite, seite.Height, 0f, 0f, 0f));
                    seite.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(seite.Height, 0f));
                }
            }
            #endregion

            #region MSL & MSR & OB & UB & KVB
            // posX is the X start of the current compartment. It starts at the board thickness and
            // then advances by the previous compartment width plus one board. For example, with 19
            // thick boards and two 571.5 wide compartments, the second compartment starts at 19 +
            // 571.5 + 19 = 609.5.
            float posX = materialInfo.Width;
            this.middleSides.Clear();
            int compartment;
            for (compartment = 0; compartment < this.compartmentCount; compartment++)
            {
                int compartmentNumber = compartment + 1;
                bool isFirstValue;
                if (compartment != 0)
                {
                    isFirstValue = false;
                }
                else
                {
                    isFirstValue = true;
                }
                bool isFirst = isFirstValue;
                bool isLast = compartmentNumber == this.compartmentCount;
                bool isMiddle = !isFirst && !isLast;
                if (!isFirst)
                {
                    posX += this.compartmentWidths[compartment - 1] + materialInfo.Width;
                }
                // In continuous construction, every compartment except the last gets a middle side
                // at its right end. Its slope is computed like an outer side's, but from depthTop
                // and heightBack with no offsets. It is appended to middleSides, so middleSides[c]
                // is the right neighbour of compartment c.
                if (this.construction == Bauweise.Endlosbauweise && compartmentNumber < this.compartmentCount)
                {
                    Panel3 mittelSeite = Panel3.GetOrCreate(this, "Mittelseite", "MS" + (compartment + 1).ToString(), heightFront, depthBottom, materialInfo, false, KBsv, KBsh, KBsu, KBso, new graficInterface.Vector3(posX + this.compartmentWidths[compartment] + materialInfo.Width, 0, 0), Panel3.SideOrientation);
                    if (!mittelSeite.values.ContainsKey("Schräge Mittelseite"))
                    {
                        mittelSeite.values.Add("Schräge Mittelseite", 10f);
                    }
                    this.middleSides.Add(mittelSeite);
                    Panel3 seite2 = mittelSeite;
                    float middleSlopeDepth = 0f;
                    float middleSlopeHeight = heightBack;

                    middleSlopeDepth = depthTop;
                    graficInterface.Vector2 mp2 = new graficInterface.Vector2(heightFront - seite2.PositionZ, middleSlopeDepth);
                    bool midTopCut = false;
                    if (seite2.PositionZ + seite2.Width > heightFront)
                    {
                        float midMaxOverhang = middleSlopeDepth * (float)Math.Tan((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        float midOverhang = seite2.PositionZ + seite2.Width - heightFront;
                        if (midOverhang >= midMaxOverhang)
                        {
                            seite2.Width = heightFront + midMaxOverhang - seite2.PositionZ;
                            midOverhang = midMaxOverhang;
                            seite2.RightMitre = SPAN;
                            midTopCut = true;
                        }
                        float midOverhangShift = midOverhang / (float)Math.Tan((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        mp2.X += midOverhang;
                        mp2.Y -= midOverhangShift;
                    }
                    graficInterface.Vector2 unten2 = new graficInterface.Vector2(middleSlopeHeight, depthBottom - seite2.PositionY);
                    bool midBottomCut = false;
                    if (seite2.PositionY + seite2.Height > depthBottom)
                    {
                        float midMaxBottomOverhang = middleSlopeHeight / (float)Math.Tan((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        float midBottomOverhang = seite2.PositionY + seite2.Height - depthBottom;
                        if (midBottomOverhang >= midMaxBottomOverhang)
                        {
                            seite2.Height = depthBottom + midMaxBottomOverhang - seite2.PositionY;
                            midBottomOverhang = midMaxBottomOverhang;
                            seite2.BottomMitre = SPAN;
                            midBottomCut = true;
                        }
                        float midBottomShift = midBottomOverhang * (float)Math.Tan((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        unten2.X -= midBottomShift;
                        unten2.Y += midBottomOverhang;
                    }
                    Anchor wu2 = new Anchor(unten2.X, unten2.Y);
                    Anchor ob2 = new Anchor(unten2.X + (mp2.X - unten2.X) / 2f, mp2.Y + (unten2.Y - mp2.Y) / 2f);
                    AnchoredItem ol2 = new AnchoredItem(mp2.X, mp2.Y);
                    ItemGroup group2 = new ItemGroup(seite2);
                    group2.Items.Add(ol2);
                    group2.Items.Add(ob2);
                    group2.Items.Add(wu2);
                    if (seite2.BottomMitre.FontName != SPAN.FontName)
                    {
                        new CabinetPart(seite2, ol2, ob2, false, Arrowhead.None, Arrowhead.Filled, ConstraintAnchor.Upper, 0f, -2f, 4, "129", Side.Opposite, KBsh);
                        new CabinetPart(seite2, wu2, ob2, false, Arrowhead.None, Arrowhead.Filled, ConstraintAnchor.Lower, 0f, -2f, 4, "130", Side.Opposite, KBsh);
                    }
                    else
                    {
                        new CabinetPart(seite2, ol2, wu2, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Upper, 0f, -2f, 4, "129", Side.Opposite, KBsh);
                    }
                    seite2.anchor = new graficInterface.Vector3(5, 5, 5);
                    seite2.annotations.ShowDimensions = false;
                    seite2.annotations.Lines.Add(new DrawingPanel.Linie(seite2, 0f, 0f, 0f, seite2.Width));
                    seite2.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(0f, 0f));
                    if (!midTopCut)
                    {
                        seite2.annotations.Lines.Add(new DrawingPanel.Linie(seite2, 0f, seite2.Width, mp2.Y, mp2.X));
                        seite2.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(0f, seite2.Width));
                    }
                    seite2.annotations.Lines.Add(new DrawingPanel.Linie(seite2, mp2.Y, mp2.X, unten2.Y, unten2.X));
                    seite2.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(mp2.Y, mp2.X));
                    if (!midBottomCut)
                    {
                        seite2.annotations.Lines.Add(new DrawingPanel.Linie(seite2, unten2.Y, unten2.X, seite2.Height, 0f));
                        seite2.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(unten2.Y, unten2.X));
                    }
                    seite2.annotations.Lines.Add(new DrawingPanel.Linie(seite2, seite2.Height, 0f, 0f, 0f));
                    seite2.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(seite2.Height, 0f));
                }
                // Chooses the boards that bound the compartment: the outer sides for a single
                // compartment, the left outer side and first middle side for the first,
                // neighbouring middle sides in between, and the last middle side with the right
                // outer side for the last.
                Panel3 seitel = null;
                Panel3 seiter = null;
                if (isFirst && isLast)
                {
                    seitel = MSA_L;
                    seiter = MSA_R;
                }
                else if (isFirst && !isLast)
                {
                    seitel = MSA_L;
                    seiter = this.middleSides[compartment];
                }
                else if (isMiddle)
                {
                    seitel = this.middleSides[compartment - 1];
                    seiter = this.middleSides[compartment];
                }
                else if (!isFirst && isLast)
                {
                    seitel = this.middleSides[compartment - 1];
                    seiter = MSA_R;
                }
                // The top board lies one board thickness below the front height with the top
                // depth, and is mitred at half the roof angle. The bottom board sits at Z 0 and is
                // one thickness shorter than the bottom depth, leaving room for the lower back
                // panel. Both are joined to the two bounding boards with their own connector
                // pulldowns.
                Panel3 oberboden = Panel3.GetOrCreate(this, "Oberboden", "OB" + compartmentNumber.ToString(), this.compartmentWidths[compartment], depthTop, materialInfo, false, KBsv, KBsh, SPAN, SPAN, new graficInterface.Vector3(posX, 0f, heightFront - materialInfo.Width), Panel3.ZeroOrientation);
                oberboden.BottomMitreAngle = halfAngle;
                this.topPanels.Add(oberboden);
                Panel3 unterboden = Panel3.GetOrCreate(this, "Unterboden", "UB" + compartmentNumber.ToString(), this.compartmentWidths[compartment], depthBottom - materialInfo.Width, materialInfo, false, KBsv, KBsh, SPAN, SPAN, new graficInterface.Vector3(posX, 0f, 0f), Panel3.ZeroOrientation);
                this.bottomPanels.Add(unterboden);
                PartConnector.ConnectByItem(seitel, unterboden, Side.Opposite, this.bottomConnector.CurrentValue, 0f, 20f);
                PartConnector.ConnectByItem(seiter, unterboden, Side.Opposite, this.bottomConnector.CurrentValue, 0f, 20f);
                PartConnector.ConnectByItem(seitel, oberboden, Side.Standard, this.topConnector.CurrentValue, 0f, 20f);
                PartConnector.ConnectByItem(seiter, oberboden, Side.Standard, this.topConnector.CurrentValue, 0f, 20f);
                // The sloped upper back panel is placed one thickness inside the slope, rotated by
                // minus the roof angle about X, and long enough to span the depth difference along
                // the slope. For example, bottom depth 550, top depth 100 and 45° give 450 /
                // 0.7071 ≈ 636.4.
                float slopedPanelY = depthTop - (float)(materialInfo.Width * Math.Sin((double)(this.roof.Angle * 3.1415926535897931 / 180.0)));
                float slopedPanelZ = this.roof.TotalHeight - (float)(materialInfo.Width * Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0)));
                float slopedPanelLength = (float)((depthBottom - depthTop) / Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0)));
                Panel3 rwtH = Panel3.GetOrCreate(this, "RW oben (schräg)", "RwO" + compartmentNumber.ToString(), this.compartmentWidths[compartment], slopedPanelLength, materialInfo, false, SPAN, SPAN, SPAN, SPAN, new graficInterface.Vector3(posX, slopedPanelY, slopedPanelZ), new graficInterface.Vector3(-this.roof.Angle, 0f, 0f));
                this.upperBackPanels.Add(rwtH);
                rwtH.TopMitreAngle = halfAngle;
                rwtH.BottomMitreAngle = complementHalfAngle;
                int dowelCount = 0;
                float dowelOffset = 0f;
                float dowelSpacing = 0f;
                // Picks dowel count and end offset by slope length. At 636.4 the 620–1000 band
                // gives offset 40, count 6 and spacing (636.4 − 80) / 5 ≈ 111.3. Below 120, two
                // dowels sit 15 from each end. From 1000 upward the count is the integer length
                // divided by 200, so 1250 gives 6 dowels spaced (1250 − 80) / 5 = 234.
                if (slopedPanelLength < 120f)
                {
                    dowelOffset = 15f;
                    dowelCount = 2;
                    dowelSpacing = slopedPanelLength - 2f * dowelOffset;
                }
                else if (slopedPanelLength >= 120f && slopedPanelLength < 145f)
                {
                    dowelOffset = 24f;
                    dowelCount = 2;
                    dowelSpacing = slopedPanelLength - 2f * dowelOffset;
                }
                else if (slopedPanelLength >= 145f && slopedPanelLength < 200f)
                {
                    dowelOffset = 24f;
                    dowelCount = 3;
                    dowelSpacing = (slopedPanelLength - 2f * dowelOffset) / ((float)dowelCount - 1f);
                }
                else if (slopedPanelLength >= 200f && slopedPanelLength < 350f)
                {
                    dowelOffset = 40f;
                    dowelCount = 3;
                    dowelSpacing = (slopedPanelLength - 2f * dowelOffset) / ((float)dowelCount - 1f);
                }
                else if (slopedPanelLength >= 350f && slopedPanelLength < 620f)
                {
                    dowelOffset = 40f;
                    dowelCount = 4;
                    dowelSpacing = (slopedPanelLength - 2f * dowelOffset) / ((float)dowelCount - 1f);
                }
                else if (slopedPanelLength >= 620f && slopedPanelLength < 1000f)
                {
                    dowelOffset = 40f;
                    dowelCount = 6;
                    dowelSpacing = (slopedPanelLength - 2f * dowelOffset) / ((float)dowelCount - 1f);
                }
                else if (slopedPanelLength >= 1000f)
                {
                    dowelOffset = 40f;
                    dowelCount = (int)slopedPanelLength / 200;
                    dowelSpacing = (slopedPanelLength - 2f * dowelOffset) / ((float)dowelCount - 1f);
                }
                // The first dowel's position on the sides starts at the top of the slope
                // (heightFront, depthTop), moves half a board thickness into the panel and then
                // dowelOffset down the slope. It is made relative to each side by subtracting that
                // side's position.
                float x = heightFront;
                x -= materialInfo.Width / 2f * (float)Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                x -= dowelOffset * (float)Math.Sin((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                float y = depthTop;
                y -= materialInfo.Width / 2f * (float)Math.Sin((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                y += dowelOffset * (float)Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                new BufferPanel(seitel, x - seitel.PositionZ, y - seitel.PositionY, 15.002f, 8f, dowelCount, dowelSpacing, this.roof.Angle + 90f, Side.Standard);
                new BufferPanel(seiter, x - seiter.PositionZ, y - seiter.PositionY, 15.002f, 8f, dowelCount, dowelSpacing, this.roof.Angle + 90f, Side.Opposite);
                new PlacedComponent(rwtH, 0f, dowelOffset, rwtH.Thickness / 2f, 8f, 27f, dowelCount, dowelSpacing, BoreFace.Left, Side.Opposite);
                new PlacedComponent(rwtH, 0f, dowelOffset, rwtH.Thickness / 2f, 8f, 27f, dowelCount, dowelSpacing, BoreFace.Right, Side.Opposite);
                string itemName = "Duebel8x30";
                // Without piece selection, the pieces get an empty display name while keeping the
                // same item key. One dowel is placed at each end of the panel per row.
                if (!Piece.IsSelectionEnabled)
                {
                    itemName = "";
                }
                for (int j = 0; j < dowelCount; j++)
                {
                    new Piece(rwtH, "Duebel8x30", itemName, "silber", new graficInterface.Vector3(0f, dowelOffset + (float)j * dowelSpacing, materialInfo.Width / 2f), new graficInterface.Vector3(0f, 0f, 0f));
                    new Piece(rwtH, "Duebel8x30", itemName, "silber", new graficInterface.Vector3(rwtH.Width, dowelOffset + (float)j * dowelSpacing, materialInfo.Width / 2f), new graficInterface.Vector3(0f, 0f, 0f));
                }
                // Extra fittings are added only for the two DübelUndRastex variants. The count
                // table differs from the dowel table: below 145 one fitting sits at mid-length
                // with spacing 0, and from 1000 upward the count is the integer length divided by
                // 200, minus one. For example, 1250 gives 5 fittings at offset 70 spaced (1250 −
                // 140) / 4 = 277.5.
                if (this.connectorType == Korpusberinder.DübelUndRastex || this.connectorType == Korpusberinder.DübelUndRastex_Gedreht)
                {
                    int rastexCount = 0;
                    float rastexOffset = 0f;
                    float rastexSpacing = 0f;
                    if (slopedPanelLength < 145f)
                    {
                        rastexOffset = slopedPanelLength / 2f;
                        rastexCount = 1;
                        rastexSpacing = 0f;
                    }
                    else if (slopedPanelLength >= 145f && slopedPanelLength < 200f)
                    {
                        rastexOffset = 40f;
                        rastexCount = 2;
                        rastexSpacing = (slopedPanelLength - 2f * rastexOffset) / ((float)rastexCount - 1f);
                    }
                    else if (slopedPanelLength >= 200f && slopedPanelLength < 510f)
                    {
                        rastexOffset = 70f;
                        rastexCount = 2;
                        rastexSpacing = (slopedPanelLength - 2f * rastexOffset) / ((float)rastexCount - 1f);
                    }
                    else if (slopedPanelLength >= 510f && slopedPanelLength < 860f)
                    {
                        rastexOffset = 70f;
                        rastexCount = 3;
                        rastexSpacing = (slopedPanelLength - 2f * rastexOffset) / ((float)rastexCount - 1f);
                    }
                    else if (slopedPanelLength >= 860f && slopedPanelLength < 1000f)
                    {
                        rastexOffset = 70f;
                        rastexCount = 4;
                        rastexSpacing = (slopedPanelLength - 2f * rastexOffset) / ((float)rastexCount - 1f);
                    }
                    else if (slopedPanelLength >= 1000f)
                    {
                        rastexOffset = 70f;
                        rastexCount = (int)slopedPanelLength / 200;
                        rastexCount--;
                        rastexSpacing = (slopedPanelLength - 2f * rastexOffset) / ((float)rastexCount - 1f);
                    }
                    // The rotated variant measures its fixed 9.5 offset from one panel face, while
                    // the plain variant uses Thickness − 9.5 from the other. The variants also
                    // differ in the Side passed to the placed components and panel buffers, and in
                    // the Z depth and rotation of each piece.
                    if (this.connectorType == Korpusberinder.DübelUndRastex_Gedreht)
                    {
                        float x2 = heightFront;
                        x2 -= 9.5f * (float)Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        x2 -= rastexOffset * (float)Math.Sin((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        float y2 = depthTop;
                        y2 -= 9.5f * (float)Math.Sin((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        y2 += rastexOffset * (float)Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        new BufferPanel(seitel, x2 - seitel.PositionZ, y2 - seitel.PositionY, 13.001f, 5f, rastexCount, rastexSpacing, this.roof.Angle + 90f, Side.Standard);
                        new BufferPanel(seiter, x2 - seiter.PositionZ, y2 - seiter.PositionY, 13.001f, 5f, rastexCount, rastexSpacing, this.roof.Angle + 90f, Side.Opposite);
                        new PlacedComponent(rwtH, 0f, rastexOffset, rwtH.Thickness - 9.5f, 8f, 30f, rastexCount, rastexSpacing, BoreFace.Left, Side.Opposite);
                        new PlacedComponent(rwtH, 0f, rastexOffset, rwtH.Thickness - 9.5f, 8f, 30f, rastexCount, rastexSpacing, BoreFace.Right, Side.Opposite);
                        new BufferPanel(rwtH, 34f, rastexOffset, 15f, 15f, rastexCount, rastexSpacing, 90f, Side.Opposite);
                        new BufferPanel(rwtH, rwtH.Width - 34f, rastexOffset, 15f, 15f, rastexCount, rastexSpacing, 90f, Side.Opposite);
                        string itemName2 = "Rastex1519";
                        string itemName3 = "Twister";
                        if (!Piece.IsSelectionEnabled)
                        {
                            itemName2 = "";
                            itemName3 = "";
                        }
                        for (int j = 0; j < rastexCount; j++)
                        {
                            new Piece(rwtH, "Rastex1519", itemName2, "silber", new graficInterface.Vector3(0f, rastexOffset + (float)j * rastexSpacing, materialInfo.Width), new graficInterface.Vector3(180f, 0f, 0f));
                            new Piece(rwtH, "Rastex1519", itemName2, "silber", new graficInterface.Vector3(rwtH.Width, rastexOffset + (float)j * rastexSpacing, materialInfo.Width), new graficInterface.Vector3(0f, 180f, 0f));
                            new Piece(rwtH, "Twister", itemName3, "silber", new graficInterface.Vector3(0f, rastexOffset + (float)j * rastexSpacing, materialInfo.Width - 9.5f), new graficInterface.Vector3(180f, 0f, 0f));
                            new Piece(rwtH, "Twister", itemName3, "silber", new graficInterface.Vector3(rwtH.Width, rastexOffset + (float)j * rastexSpacing, materialInfo.Width - 9.5f), new graficInterface.Vector3(0f, 180f, 0f));
                        }
                    }
                    else if (this.connectorType == Korpusberinder.DübelUndRastex)
                    {
                        float rastexX = heightFront;
                        rastexX -= (rwtH.Thickness - 9.5f) * (float)Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        rastexX -= rastexOffset * (float)Math.Sin((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        float rastexY = depthTop;
                        rastexY -= (rwtH.Thickness - 9.5f) * (float)Math.Sin((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        rastexY += rastexOffset * (float)Math.Cos((double)(this.roof.Angle * 3.1415926535897931 / 180.0));
                        new BufferPanel(seitel, rastexX - seitel.PositionZ, rastexY - seitel.PositionY, 13.001f, 5f, rastexCount, rastexSpacing, this.roof.Angle + 90f, Side.Standard);
                        new BufferPanel(seiter, rastexX - seiter.PositionZ, rastexY - seiter.PositionY, 13.001f, 5f, rastexCount, rastexSpacing, this.roof.Angle + 90f, Side.Opposite);
                        new PlacedComponent(rwtH, 0f, rastexOffset, rwtH.Thickness - 9.5f, 8f, 30f, rastexCount, rastexSpacing, BoreFace.Left, Side.Standard);
                        new PlacedComponent(rwtH, 0f, rastexOffset, rwtH.Thickness - 9.5f, 8f, 30f, rastexCount, rastexSpacing, BoreFace.Right, Side.Standard);
                        new BufferPanel(rwtH, 34f, rastexOffset, 15f, 15f, rastexCount, rastexSpacing, 90f, Side.Standard);
                        new BufferPanel(rwtH, rwtH.Width - 34f, rastexOffset, 15f, 15f, rastexCount, rastexSpacing, 90f, Side.Standard);
                        string itemName4 = "Rastex1519";
                        string itemName5 = "Twister";
                        if (!Piece.IsSelectionEnabled)
                        {
                            itemName4 = "";
                            itemName5 = "";
                        }
                        for (int j = 0; j < rastexCount; j++)
                        {
                            new Piece(rwtH, "Rastex1519", itemName4, "silber", new graficInterface.Vector3(0f, rastexOffset + (float)j * rastexSpacing, 0f), new graficInterface.Vector3(0f, 0f, 0f));
                            new Piece(rwtH, "Rastex1519", itemName4, "silber", new graficInterface.Vector3(rwtH.Width, rastexOffset + (float)j * rastexSpacing, 0f), new graficInterface.Vector3(180f, 180f, 0f));
                            new Piece(rwtH, "Twister", itemName5, "silber", new graficInterface.Vector3(0f, rastexOffset + (float)j * rastexSpacing, 9.5f), new graficInterface.Vector3(0f, 0f, 0f));
                            new Piece(rwtH, "Twister", itemName5, "silber", new graficInterface.Vector3(rwtH.Width, rastexOffset + (float)j * rastexSpacing, 9.5f), new graficInterface.Vector3(180f, 180f, 0f));
                        }
                    }
                }
                // The lower back panel stands at the back of the bottom board, as tall as the
                // roof's left wall height and as wide as the compartment. Its top is mitred at the
                // complementary half-angle to meet the sloped panel. It is joined to both bounding
                // boards with the back connector.
                Panel3 rwuH = Panel3.GetOrCreate(this, "RW unten", "RwU" + compartmentNumber.ToString(), this.roof.LeftWallHeight, this.compartmentWidths[compartment], materialInfo, false, SPAN, SPAN, KBsu, SPAN, new graficInterface.Vector3(posX, depthBottom - materialInfo.Width, 0f), Panel3.FrontOrientation);
                this.lowerBackPanels.Add(rwuH);
                rwuH.RightMitreAngle = complementHalfAngle;
                PartConnector.ConnectByItem(seitel, rwuH, Side.Standard, this.backConnector.CurrentValue, 0f, 20f);
                PartConnector.ConnectByItem(seiter, rwuH, Side.Standard, this.backConnector.CurrentValue, 0f, 20f);
                // When the compartment has a zone item, a hidden, unselectable virtual front
                // spanning the compartment is created, and the zone item lays out its contents
                // against the seven boards that bound the compartment.
                if (this.zoneItems.Count > compartment && this.zoneItems[compartment] != null)
                {
                    Panel3 virtuelleFront = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR" + compartmentNumber.ToString(), heightFront, this.compartmentWidths[compartment], VirtualMaterials.VirtualPanelBottom, false, SPAN, SPAN, SPAN, SPAN, new graficInterface.Vector3(posX, 0f, 0f), Panel3.FrontOrientation);
                    virtuelleFront.IsHidden = true;
                    virtuelleFront.IsSelectable = false;
                    virtuelleFront.Joint = SurfaceKind.Solid;
                    this.zoneItems[compartment].KonstruktionBerechnen(seitel, seiter, oberboden, rwtH, unterboden, virtuelleFront, rwuH);
                }
            }
            #endregion

            #region KK
            // Trim panels from the configurator and the copied section elements are produced
            // before the pruning below, so they are subject to the same Slot rule.
            this.carcassConfigurator.BuildPanels(materialInfo);
            ElementCopier.CopySectionElements(this);

            // Removes every board whose BoardNumber is below the current Slot. The index steps
            // back after each removal so the element shifted into position i is still checked.
            for (int i = 0; i < Boards.Count; i++)
            {
                if (Boards[i].BoardNumber < Slot)
                {
                    Boards.RemoveAt(i);
                    i--;
                    continue;
                }

            }
            // Checks only visible, selectable boards in front orientation whose Y top and Z start
            // lie within the slope region. Each one is compared against the slope depth that
            // ZoneFactory.GetDepthAtHeight reports at the board's Z end, and an error segment is
            // recorded when the board reaches past it. Materials containing "Schiebetuer" get 15
            // extra before the comparison.
            foreach (Panel3 fläche in Boards)
            {
                if (!fläche.IsHidden)
                {
                    if (fläche.IsSelectable)
                    {
                        if (fläche.RotationX == Panel3.FrontOrientation.X && fläche.RotationY == Panel3.FrontOrientation.Y && fläche.RotationZ == Panel3.FrontOrientation.Z)
                        {
                            float flyHöhe = fläche.PositionY + fläche.Thickness;
                            float flyTiefe = fläche.PositionZ + fläche.Width;
                            if (!(flyHöhe > shelfGeometry.yEndeSchrägeGlobal || fläche.PositionZ > shelfGeometry.zEndeSchrägeGlobal))
                            {
                                if (fläche.Material.Contains("Schiebetuer"))
                                {
                                    flyHöhe += 15;
                                }
                                float schrägeHöhe = ZoneFactory.GetDepthAtHeight(flyTiefe, this);

                                if (schrägeHöhe < flyHöhe)
                                {
                                    PartInfo fehler = new PartInfo("kollidiert mit schrägem Oberboden", fläche.Material + " kollidiert mit schrägem Oberboden", new graficInterface.Vector3(fläche.PositionX, fläche.PositionY, fläche.PositionZ), fläche.Width, fläche.Height, fläche.Thickness, this.Description);
                                    this.Segments.Add(fehler);
                                }
                            }
                        }
                    }
                }
            }
            // The value is added only when absent, so repeated Finish calls on the same outer side
            // panels do not add the key twice.
            if (!MSA_L.values.ContainsKey("Schräge Seite"))
            {
                MSA_L.values.Add("Schräge Seite", 10f);
            }
            if (!MSA_R.values.ContainsKey("Schräge Seite"))
            {
                MSA_R.values.Add("Schräge Seite", 10f);
            }
            #endregion
        }
    }
}
