/*
 * Models a sliding-door cabinet as a placeable item built from many setting controls. The
 * constructor creates every control and the trim/plinth configurator, sets their defaults and then
 * calls Initialize. Initialize rebuilds the Values and TemplateValues lists from scratch, showing
 * only the controls the current door, handle and compartment choices use. It also caches the door
 * and compartment counts, board materials, compartment widths and one zone object per compartment.
 * Finish reads those cached results to generate carcass panels, doors, fittings, running profiles,
 * collision spaces, hint segments and dimension lines, so Initialize must run after any setting
 * change and before Finish. Slot is raised on each Finish and used at its end to prune the Boards
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using graficInterface;

namespace Core
{
    /// <summary>
    /// Most public members are plain wrappers around the private fields at the bottom; all geometry
    /// comes from Finish using the private controls declared below.
    /// </summary>
    internal class SlidingDoorCabinet : IPlacementItem
    {
        //Allgemein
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
        /// Built on every read from the carcass height, width and depth controls, in that order, so
        /// the defaults give "... 2000 x 2500 x 600 mm"; it does not use the Height, Width and
        /// Depth properties.
        /// </summary>
        public string DisplayName
        {
            get
            {
                var strErg = "";

                strErg += "Schrank mit Schiebetüren (Topline XL)";
                // float.ToString uses the current culture, so fractional sizes appear with that
                // culture's decimal separator.
                strErg += "\n" + "(HBT): " + carcassHeight.Value.ToString() + " x " + carcassWidth.Value.ToString() + " x " +
                          carcassDepth.Value.ToString() + " mm";

                return strErg;
            }
        }

        public Dictionary<string, string> Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public string Material
        {
            get { return material; }
            set { material = value; }
        }

        //Bearbeitung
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

        /// <summary>
        /// Finish never clears this list; instead, its last step removes every board whose
        /// BoardNumber is lower than Slot.
        /// </summary>
        public List<Panel3> Boards
        {
            get { return boards; }
            set { boards = value; }
        }

        //Steuerlisten
        public List<Piece> Fittings
        {
            // Finish clears this list at its start.
            get { return fittings; }
            set { fittings = value; }
        }

        public List<IValueEntry> Values
        {
            get { return values; }
            set { values = value; }
        }

        public List<IValueEntry> TemplateValues
        {
            get { return templateValues; }
            set { templateValues = value; }
        }

        /// <summary>
        /// Finish clears this list at its start, then fills it with hint entries for door
        /// proportions, door widths, door heights and the ceiling gap.
        /// </summary>
        public List<PartInfo> Segments
        {
            get { return segments; }
            set { segments = value; }
        }

        public List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get { return collisionSpaces; }
            set { collisionSpaces = value; }
        }

        public List<IValidatable> Validators
        {
            get { return validators; }
            set { validators = value; }
        }

        //Sonstiges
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
        /// Article codes for fittings added by Finish. The two-, three- and four-door runner and
        /// soft-stop codes are chosen by door count (one door uses the two-door codes). Light
        /// versus heavy soft stop depends on door weight in AddRunnerSet. The 2300/4000 profile set
        /// depends on bottom profile length, and the 2500/4000 decor codes depend on top profile
        /// length.
        /// </summary>
        private readonly string articleRunner2Doors = "TOPLINEXL_LFT_2T_60KG";
        private readonly string articleRunner3Doors = "TOPLINEXL_LFT_3T_60KG";
        private readonly string articleRunner4Doors = "TOPLINEXL_LFT_4T_60KG";
        private readonly string articleSoftStop2DoorsLight = "TOPLINEXL_SS_2T_15-35KG";
        private readonly string articleSoftStop3DoorsLight = "TOPLINEXL_SS_3T_15-35KG";
        private readonly string articleSoftStop4DoorsLight = "TOPLINEXL_SS_4T_15-35KG";
        private readonly string articleSoftStop2DoorsHeavy = "TOPLINEXL_SS_2T_30-80KG";
        private readonly string articleSoftStop3DoorsHeavy = "TOPLINEXL_SS_3T_30-80KG";
        private readonly string articleSoftStop4DoorsHeavy = "TOPLINEXL_SS_4T_30-80KG";
        private readonly string articleProfileSet2300 = "TOPLINEXL_PROFILSET_2300";
        private readonly string articleProfileSet4000 = "TOPLINEXL_PROFILSET_4000";
        private readonly string articleProfileTop = "TOPLINEXL_PROFIL_OBEN";
        private readonly string articleProfileBottom = "TOPLINEXL_PROFIL_UNTEN";
        private readonly string articleCoverProfile = "TOPLINEXL_ABDECKPROFIL_2000";
        private readonly string articleDecorBlack2500 = "TOPLINEXL_DEKOR_SCHWARZ_2500";
        private readonly string articleDecorBlack4000 = "TOPLINEXL_DEKOR_SCHWARZ_4000";
        private readonly string articleDecorWhite2500 = "TOPLINEXL_DEKOR_WEISS_2500";
        private readonly string articleDecorWhite4000 = "TOPLINEXL_DEKOR_WEISS_4000";
        /// <summary>
        /// Carcass setting controls; each NumericInput carries its own default and range, and
        /// Initialize decides which of these appear in Values and in what order.
        /// </summary>
        private SettingItem carcassHeader;
        private NumericInput roomHeight;
        private NumericInput ceilingGap;
        private NumericInput carcassHeight;
        private NumericInput plannedPlinthHeight;
        private NumericInput carcassWidth;
        private NumericInput carcassDepth;
        private SettingItem carcassMaterialHeader;
        private PulldownControl carcassMaterialType;
        private PulldownControl carcassMaterial;
        private SettingItem carcassEdgeHeader;
        private PulldownControl carcassEdgeFront;
        private PulldownControl carcassEdgeBack;
        private PulldownControl carcassEdgeTop;
        private PulldownControl carcassEdgeBottom;
        private SettingItem constructionHeader;
        /// <summary>
        /// Finish compares the construction pulldown's CurrentValue with these option strings, so
        /// the option texts and the strings assigned to these fields must stay identical.
        /// </summary>
        private string optionCarcassConstruction;
        private string optionContinuousConstruction;
        private string[] constructionOptions;
        private PulldownControl constructionType;
        private string[] connectorOptions;
        private PulldownControl carcassConnector;
        private SettingItem leftSideOffsetHeader;
        private NumericInput leftSideOffsetTop;
        private NumericInput leftSideOffsetBottom;
        private NumericInput leftSideOffsetFront;
        private NumericInput leftSideOffsetBack;

        private SettingItem rightSideOffsetHeader;
        private NumericInput rightSideOffsetTop;
        private NumericInput rightSideOffsetBottom;
        private NumericInput rightSideOffsetFront;
        private NumericInput rightSideOffsetBack;

        private SettingItem slidingDoorHeader;
        private string doorCountOne;
        private string doorCountTwo;
        private string doorCountThree;
        private string doorCountFour;
        private string[] doorCountOptions;
        private PulldownControl doorCountSelect;
        /// <summary>
        /// Cached from doorCountSelect in Initialize. Finish uses this cached value, so a new
        /// selection changes the geometry only after Initialize has run again.
        /// </summary>
        private int doorCount;
        private string optionDoorLeftFront;
        private string optionDoorLeftBack;
        private string optionDoorRightFront;
        private string optionDoorRightBack;
        private string optionLeftDoorFront;
        private string optionRightDoorFront;
        private string[] singleDoorPositionOptions;
        private string[] twoDoorPositionOptions;
        private PulldownControl singleDoorPosition;
        private PulldownControl twoDoorPosition;
        private NumericInput singleDoorWidth;
        /// <summary>
        /// Copy of doorOverlapInput.Value. Initialize refreshes it only when there is more than one
        /// door, and Finish refreshes it again before laying out the doors.
        /// </summary>
        private float doorOverlap;
        private NumericInput doorOverlapInput;
        /// <summary>
        /// The 68 default is replaced in Initialize by parsing doorOffsetSelect, whose options are
        /// "0", "34" and "68".
        /// </summary>
        private float doorOffset = 68;
        private string optionOffsetNone;
        private string optionOffset34;
        private string optionOffset68;
        private string[] doorOffsetOptions;
        private PulldownControl doorOffsetSelect;

        private SettingItem accessoriesHeader;
        private string optionNoCoverProfile;
        private string optionCoverProfilePlastic;
        private string[] coverProfileOptions;
        private PulldownControl coverProfile;
        private string optionNoDecorBand;
        private string optionDecorWhite;

        private string optionDecorBlack;
        private string[] decorBandOptions;
        private PulldownControl decorBand;
        private string compartmentCountOne;
        private string compartmentCountTwo;
        private string compartmentCountThree;

        private string compartmentCountFour;
        private string[] compartmentCountOptions;
        private PulldownControl compartmentCountSelect;
        /// <summary>
        /// Cached from compartmentCountSelect in Initialize. compartmentWidths is rebuilt in the
        /// same call and read by Finish to place the middle sides and the per-compartment boards.
        /// </summary>
        private int compartmentCount;
        private List<float> compartmentWidths;
        private string optionWithAligner;
        private string optionWithoutAligner;
        private string[] alignerOptions;
        private PulldownControl aligner;

        private SettingItem doorMaterialHeader;
        private PulldownControl doorMaterialType;
        private PulldownControl doorMaterial;
        private string optionGrainVertical;
        private string optionGrainHorizontal;
        private string[] grainOptions;
        private PulldownControl grainDirection;
        private SettingItem doorEdgeHeader;
        private PulldownControl doorEdge;
        /// <summary>
        /// Parallel lists indexed by compartment from the left. Initialize only appends to them and
        /// never removes entries, so entries beyond the current compartment count are kept but left
        /// out of Values and skipped by Finish.
        /// </summary>
        private List<IArtikelZone> zones;
        private List<SettingItem> zoneHeaders;
        private List<PulldownControl> zoneSelects;
        /// <summary>
        /// Looked up in Initialize from the chosen materials. carcassPlate.Width serves as the
        /// board thickness in every carcass width and height calculation, and doorPlate.Width sets
        /// the spacing of the door running lanes.
        /// </summary>
        private ReportLayout carcassBoard;
        private DisplayItem carcassHeaderItem;
        private DisplayItem carcassPlate;
        private ReportLayout doorBoard;
        private DisplayItem doorPlate;
        /// <summary>
        /// Closed cross-section polygons, each ending on its first point. Finish extrudes them
        /// through Piece along a given length to form the top, bottom and cover profiles.
        /// </summary>
        private Vector2[] topProfileContour;
        private Vector2[] bottomProfileContour;
        private Vector2[] coverProfileContour;
        private SettingItem handleHeader;
        private NumericInput handleClearance;
        private PulldownControl handleSelect;
        private NumericInput handleDistanceX;
        private NumericInput handleDistanceY;
        private PulldownControl handleMachining;
        private string optionHandleLeft;
        private string optionHandleRight;
        private string optionHandleBoth;
        private string[] middleDoorHandleOptions;
        private PulldownControl middleDoorHandle3;
        private string optionHandleInner;
        private string optionHandleOuter;
        private string optionHandleInnerOuter;
        private string[] middleDoorsHandleOptions;
        private PulldownControl middleDoorsHandle4;
        /// <summary>
        /// Receives the same height, width and depth controls as this cabinet, plus this instance;
        /// Finish calls its BuildPanels after the main carcass has been generated.
        /// </summary>
        private CarcassConfigurator carcass;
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

        /// <summary>
        /// Sets identity and empty lists, creates all controls with their defaults, configures
        /// trims and plinth, defines profile contours and finally calls Initialize, which reads all
        /// of them.
        /// </summary>
        public SlidingDoorCabinet()
        {
            // Each new cabinet gets the next sequence number as Index and a unique generated name
            // as Description.
            Index = UniqueNameGenerator.NextSequence;
            // Slot starts at 0; every Finish call raises it by one before building.
            Slot = 0;
            Code = "TOPLINEXL";
            Description = UniqueNameGenerator.MakeUniqueName("Korpus");
            Label = "Schiebetüren TopLine XL";
            Attributes = new Dictionary<string, string>();
            Material = "Schrank mit Schiebetueren TopLine XL";
            Level = 1;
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

            //Korpus
            carcassHeader = new SettingItem("Korpus", "Korpus", true);
            // The three numbers are the default and the allowed range, so room height starts at
            // 2205 within 100–9999.
            roomHeight = new NumericInput("RaumHöhe", "Raumhöhe", "TOPLINEXL\\Raumhöhe", 2205, 100, 9999, "Korpus", true);
            ceilingGap = new NumericInput("LuftZurRaumDecke", "Luft zur Raumdecke (mind. 105 mm!)", "TOPLINEXL\\LuftZurDecke", 0, -9999, 9999, "Korpus", true);
            // Locked because Initialize overwrites it with room height minus plinth height minus
            // carcass height.
            ceilingGap.IsLocked = true;
            carcassHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "TOPLINEXL\\KorpusH", 2000, 100, 9999, "Korpus", true);
            plannedPlinthHeight = new NumericInput("GeplanteSockelHöhe", "Sockelhöhe (geplant)", "TOPLINEXL\\PlanSockelH", 100, 60, 9999, "Korpus", true);
            // Width is the only carcass size capped at 6000; it drives compartment widths, door
            // widths and profile lengths.
            carcassWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "TOPLINEXL\\KorpusB", 2500, 100, 6000, "Korpus", true);
            carcassDepth = new NumericInput("KorpusTiefe", "Korpustiefe (ohne Schiebetüren)", "TOPLINEXL\\KorpusT", 600, 100, 9999, "Korpus", true);

            //Material Korpus
            carcassMaterialHeader = new SettingItem("Material", "Korpus", true);
            carcassMaterialType = new PulldownControl("KorpusMaterialTyp", "Materialtyp", "KORPUS\\KorpusMaterial", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode01);
            carcassMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode02);
            // The new object is not stored; the material-type and material pulldowns are handed to
            // it in its constructor.
            new BoardPulldownControls.Platten_Korpus_19er(carcassMaterialType, carcassMaterial);

            //Bekantung Korpus
            carcassEdgeHeader = new SettingItem("Bekantung", "Korpus", true);
            carcassEdgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode03);
            // Each edge pulldown is tied to carcassMaterialType; the front edge gets a different
            // default enum member than back, top and bottom.
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, carcassEdgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            carcassEdgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, carcassEdgeBack, BoardPulldownControls.StdWert_Kante.KeineKante);
            carcassEdgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode05);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, carcassEdgeTop, BoardPulldownControls.StdWert_Kante.KeineKante);
            carcassEdgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "", (string[])null, (string)null, "Korpus", true, ItemCode.ItemCode06);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, carcassEdgeBottom, BoardPulldownControls.StdWert_Kante.KeineKante);

            //Konstruktion
            constructionHeader = new SettingItem("Konstruktion", "Korpus", true);
            compartmentCountOne = "1";
            compartmentCountTwo = "2";
            compartmentCountThree = "3";
            compartmentCountFour = "4";
            compartmentCountOptions = new[] { compartmentCountOne, compartmentCountTwo, compartmentCountThree, compartmentCountFour };
            // Default "2" agrees with the compartmentCount value set next; Initialize re-reads the
            // selection anyway.
            compartmentCountSelect = new PulldownControl("FachAnzahl", "Anzahl Fächer", "", "TOPLINEXL\\AnzF", compartmentCountOptions, compartmentCountTwo, "Korpus", true);
            compartmentCount = 2;
            optionContinuousConstruction = "Endlosbauweise";
            optionCarcassConstruction = "Korpusbauweise";
            constructionOptions = new[] { optionContinuousConstruction, optionCarcassConstruction };
            // Continuous construction is the default; the connector pulldown defaults to the
            // dowel-plus-connector entry.
            constructionType = new PulldownControl("KorpusBauweise", "Bauweise Korpus", "", "TOPLINEXL", constructionOptions, optionContinuousConstruction, "Korpus", true);
            connectorOptions = new[] { MaterialDefaults.KorpusVerbinder.item_NurDuebel, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15 };
            carcassConnector = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "KORPUS\\KVB", connectorOptions, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);

            //Kantenverschiebung linke Seite
            leftSideOffsetHeader = new SettingItem("Kantenverschiebung linke Seite", "Korpus", true);
            // The offset header is hidden, but Initialize still adds the four offset inputs to
            // Values and Finish adds them to the left side panel's height, depth and position.
            leftSideOffsetHeader.isVisible = false;
            leftSideOffsetFront = new NumericInput("AufmaßSeiteLinksVorne", "Vorne", "KORPUS\\Aufmass\\KSA_LV", 0, 0, 999, "Korpus", true);
            leftSideOffsetBack = new NumericInput("AufmaßSeiteLinksHinten", "Hinten", "KORPUS\\Aufmass\\KSA_LH", 0, 0, 999, "Korpus", true);
            leftSideOffsetTop = new NumericInput("AufmaßSeiteLinksOben", "Oben", "KORPUS\\Aufmass\\KSA_LO", 0, 0, 999, "Korpus", true);
            leftSideOffsetBottom = new NumericInput("AufmaßSeiteLinksUnten", "Unten", "KORPUS\\Aufmass\\KSA_LU", 0, 0, 999, "Korpus", true);

            //Kantenverschiebung rechte Seite
            rightSideOffsetHeader = new SettingItem("Kantenverschiebung Rechte Seite", "Korpus", true);
            // Same arrangement as the left side: hidden header, while the right side panel in
            // Finish still grows by these four values.
            rightSideOffsetHeader.isVisible = false;
            rightSideOffsetFront = new NumericInput("AufmaßSeiteRechtsVorne", "Vorne", "KORPUS\\Aufmass\\KSA_RV", 0, 0, 999, "Korpus", true);
            rightSideOffsetBack = new NumericInput("AufmaßSeiteRechtsHinten", "Hinten", "KORPUS\\Aufmass\\KSA_RH", 0, 0, 999, "Korpus", true);
            rightSideOffsetTop = new NumericInput("AufmaßSeiteRechtsOben", "Oben", "KORPUS\\Aufmass\\KSA_RO", 0, 0, 999, "Korpus", true);
            rightSideOffsetBottom = new NumericInput("AufmaßSeiteRechtsUnten", "Unten", "KORPUS\\Aufmass\\KSA_RU", 0, 0, 999, "Korpus", true);

            //Schiebetüren
            slidingDoorHeader = new SettingItem("Schiebetüren Hettich TopLine XL", "Schiebetüren", true);
            doorCountOne = "1";
            doorCountTwo = "2";
            doorCountThree = "3";
            doorCountFour = "4";
            doorCountOptions = new[] { doorCountOne, doorCountTwo, doorCountThree, doorCountFour };
            // Options "1" to "4" are parsed with Convert.ToInt32 in Initialize; the default "2"
            // matches doorCount.
            doorCountSelect = new PulldownControl("SchiebetuerAnzahl", "Anzahl Schiebetüren", "", "TOPLINEXL\\AnzT", doorCountOptions, doorCountTwo, "Schiebetüren", true);
            doorCount = 2;
            optionDoorLeftFront = "Tür ist links vorne";
            optionDoorLeftBack = "Tür ist links hinten";
            optionDoorRightFront = "Tür ist rechts vorne";
            optionDoorRightBack = "Tür ist rechts hinten";
            singleDoorPositionOptions = new[] { optionDoorLeftFront, optionDoorLeftBack, optionDoorRightFront, optionDoorRightBack };
            // One-door position; Finish splits the option into front/rear lane and left/right
            // placement by comparing these strings.
            singleDoorPosition = new PulldownControl("1T_TürPosition", "Position der Tür", "", "TOPLINEXL", singleDoorPositionOptions, optionDoorLeftBack, "Schiebetüren", true);
            optionLeftDoorFront = "linke Tür ist vorne";
            optionRightDoorFront = "rechte Tür ist vorne";
            twoDoorPositionOptions = new[] { optionLeftDoorFront, optionRightDoorFront };
            twoDoorPosition = new PulldownControl("2T_TürPosition", "Position der Türen", "", "TOPLINEXL", twoDoorPositionOptions, optionLeftDoorFront, "Schiebetüren", true);
            // Used only in the one-door layout; default 700 within 650–2000.
            singleDoorWidth = new NumericInput("BreiteSchiebetür1", "Breite der Schiebetür", "TOPLINEXL\\TürBreite", 700, 650, 2000, "Schiebetüren", true);
            // Default 30 within 18–40; more than one door is needed for the overlap to enter the
            // width formulas in Finish.
            doorOverlapInput = new NumericInput("Türüberlappung", "Türüberlappung", "TOPLINEXL\\Türüberlappung", 30, 18, 40, "Schiebetüren", true);
            doorOverlap = doorOverlapInput.Value;
            optionOffsetNone = "0";
            optionOffset34 = "34";
            optionOffset68 = "68";
            doorOffsetOptions = new[] { optionOffsetNone, optionOffset34, optionOffset68 };
            // Its selected text is parsed to a float in Initialize and copied into
            // handleClearance.
            doorOffsetSelect = new PulldownControl("Türversprung", "Türversprung (Freiraum für Griff)", "TOPLINEXL\\Grifffreiraum", "", doorOffsetOptions, optionOffset68, "Schiebetüren", true);

            //Zubehör
            accessoriesHeader = new SettingItem("TopLine XL Zubehör", "Schiebetüren", true);
            optionNoCoverProfile = "ohne";
            optionCoverProfilePlastic = "Kunststoff grau lackierfähig";
            coverProfileOptions = new[] { optionNoCoverProfile, optionCoverProfilePlastic };
            // Only the non-"ohne" option makes Finish add cover profiles to the door or doors
            // running in the front lane.
            coverProfile = new PulldownControl("SchiebetürAbdeckprofil", "Abdeckprofil vordere Tür", "", "", coverProfileOptions, optionNoCoverProfile, "Schiebetüren", true);
            optionNoDecorBand = "ohne";
            optionDecorWhite = "weiss";
            optionDecorBlack = "schwarz";
            decorBandOptions = new[] { optionNoDecorBand, optionDecorWhite, optionDecorBlack };
            decorBand = new PulldownControl("SelbstklebendesDekorBand", "Selbstklebendes Dekorband", "", "", decorBandOptions, optionNoDecorBand, "Schiebetüren", true);
            optionWithAligner = "Ausrichtbeschlag einfügen";
            optionWithoutAligner = "ohne Ausrichtbeschlag";
            alignerOptions = new[] { optionWithAligner, optionWithoutAligner };
            // Defaults to no aligner; Initialize switches it back if the carcass is lower than
            // 2000 while the aligner is chosen.
            aligner = new PulldownControl("SchiebetürAusrichtBeschlag", "Ausrichtbeschlag", "TOPLINEXL\\Ausrichtbeschlag", "", alignerOptions, optionWithoutAligner, "Schiebetüren", true);

            //Material Schiebetüren
            doorMaterialHeader = new SettingItem("Material", "Schiebetüren", true);
            doorMaterialType = new PulldownControl("SchiebetürMaterialTyp", "Materialtyp", "TOPLINEXL\\Material", "", (string[])null, (string)null, "Schiebetüren", true, ItemCode.ItemCode29);
            doorMaterial = new PulldownControl("SchiebetürMaterial", "Material", "TOPLINEXL\\Material", "", (string[])null, (string)null, "Schiebetüren", true, ItemCode.ItemCode30);
            new BoardPulldownControls.Platten_Front_19er(doorMaterialType, doorMaterial);
            optionGrainVertical = "Vertikal";
            optionGrainHorizontal = "Horizontal";
            grainOptions = new[] { optionGrainVertical, optionGrainHorizontal };
            // Finish passes true for horizontal grain to every door panel when the horizontal
            // option is chosen.
            grainDirection = new PulldownControl("SchiebetürMaserung", "Maserrichtung", "", "TOPLINEXL", grainOptions, optionGrainVertical, "Schiebetüren", true);

            //Bekantung Schiebetüren
            doorEdgeHeader = new SettingItem("Schiebetürbekantung", "Schiebetüren", true);
            doorEdge = new PulldownControl("SchiebetürBekantunge", "Kante", "TOPLINEXL\\Kante", "", (string[])null, (string)null, "Schiebetüren", true, ItemCode.ItemCode31);
            new BoardPulldownControls.Kanten_Front_19er(doorMaterialType, doorEdge, BoardPulldownControls.StdWert_Kante.Dekorgleich);

            //Griff
            handleHeader = new SettingItem("Griff", "Schiebetüren", true);
            // Choices come from HandleCatalog.HandleNames with its first entry as default; both
            // Initialize and Finish treat the literal "kein Griff" as no handle.
            handleSelect = new PulldownControl("SchiebetürenGriffAuswahl", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], "Schiebetüren", true, ItemCode.ItemCode33);
            // Locked, with range 0–68 matching the door offset options; Initialize sets it and
            // Finish subtracts it from the open sliding rooms.
            handleClearance = new NumericInput("SchiebetürenGriffFreiraum", "Freiraum für Griff", "TOPLINEXL\\Grifffreiraum", 68, 0, 68, "Schiebetüren", true);
            handleClearance.IsLocked = true;
            // Passed as the two distance arguments of HandleCatalog.BuildHandleLayout, X first,
            // then Y.
            handleDistanceX = new NumericInput("SchiebetürenGriffAbstandX", "Abstand in Y", "ArtikelZone\\Drehtür\\AbstVonUnten", 850, 10, 9999, "Schiebetüren", true);
            handleDistanceY = new NumericInput("SchiebetürenGriffAbstandY", "Abstand in X", "ArtikelZone\\Drehtür\\AbstInY", 40, 10, 9999, "Schiebetüren", true);
            handleMachining = new PulldownControl("SchiebetürenGriffBearbeitungEinfügen", "Bearbeitung einfügen", "", "ArtikelZone\\Drehtür",
                MaterialDefaults.Griffbearbeitung_Einfügen.itemList, MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, "Schiebetüren", true, ItemCode.ItemCode35);
            optionHandleLeft = "links";
            optionHandleRight = "rechts";
            optionHandleBoth = "links und rechts";
            middleDoorHandleOptions = new[] { optionHandleLeft, optionHandleRight, optionHandleBoth };
            // Used by the one-door and three-door layouts; "links und rechts" places a handle on
            // both edges of the door.
            middleDoorHandle3 = new PulldownControl("GriffPositionMittlereTür3T", "Griffposition mittlere Tür", "", "", middleDoorHandleOptions, optionHandleLeft, "Schiebetüren", true);
            optionHandleInner = "innen";
            optionHandleOuter = "außen";
            optionHandleInnerOuter = "innen und außen";
            middleDoorsHandleOptions = new[] { optionHandleInner, optionHandleOuter, optionHandleInnerOuter };
            // Used only by the four-door layout for the two middle doors; the combined option adds
            // both the inner and the outer handles.
            middleDoorsHandle4 = new PulldownControl("GriffPositionMittlereTür4T", "Griffposition der mittleren Türen", "", "", middleDoorsHandleOptions, optionHandleInner, "Schiebetüren", true);

            //Fächer
            zones = new List<IArtikelZone>();
            zoneHeaders = new List<SettingItem>();
            zoneSelects = new List<PulldownControl>();

            //Blenden und Sockel
            carcass = new CarcassConfigurator(this, carcassHeight, carcassWidth, carcassDepth, new Vector3(0, 0, 0));
            // TopRecessFront receives 152, 152 and 999 in one call.
            carcass.TopRecessFront.SetValues(152, 152, 999);
            carcass.TopOffsetLeft.Value = 0;
            carcass.TopOffsetRight.Value = 0;
            carcass.LeftOffsetFront.Value = 60;
            carcass.LeftOffsetBack.Value = 20;
            carcass.LeftOffsetTop.Value = 100;
            carcass.LeftOffsetBottom.Value = 100;
            carcass.LeftTrimType.CurrentValue = carcass.LeftTrimVisible;
            carcass.RightOffsetFront.Value = 60;
            carcass.RightOffsetBack.Value = 20;
            carcass.RightOffsetTop.Value = 100;
            carcass.RightOffsetBottom.Value = 100;
            carcass.RightTrimType.CurrentValue = carcass.RightTrimVisible;
            carcass.PlinthSideEnabled = false;
            // The plinth front recess is fixed at 56 and locked so the user cannot change it.
            carcass.PlinthRecessFront.SetValues(56, 56, 56);
            carcass.PlinthRecessFront.IsLocked = true;
            // Only the single stop option is offered, and it is also the selected value.
            carcass.PlinthStop.SetOptions(new[] { carcass.PlinthStopStrike }, carcass.PlinthStopStrike, false);
            carcass.PlinthType.CurrentValue = carcass.PlinthBoard;
            carcass.PlinthRecessLeft.Value = 0;
            carcass.PlinthRecessRight.Value = 0;

            //Profilquerschnitte
            topProfileContour = new[]
            {
                new Vector2(0, 0), new Vector2(94.1f, 0), new Vector2(94.1f, 55), new Vector2(81.8f, 55),
                new Vector2(81.8f, 10.2f), new Vector2(70.8f, 10.2f), new Vector2(70.8f, 38), new Vector2(66.7f, 38),
                new Vector2(66.7f, 10.2f), new Vector2(53, 10.2f), new Vector2(53, 19.5f), new Vector2(57.5f, 19.5f),
                new Vector2(57.5f, 23), new Vector2(49, 23), new Vector2(49, 19.5f), new Vector2(51, 19.5f),
                new Vector2(51, 11), new Vector2(47, 11), new Vector2(47, 9.2f), new Vector2(39, 9.2f),
                new Vector2(39, 1.5f), new Vector2(28, 1.5f), new Vector2(28, 29.5f), new Vector2(24, 29.5f),
                new Vector2(24, 1.5f), new Vector2(10.8f, 1.5f), new Vector2(10.8f, 11), new Vector2(15, 11),
                new Vector2(15, 14.5f), new Vector2(7, 14.5f), new Vector2(7, 11), new Vector2(9, 11),
                new Vector2(9, 1.5f), new Vector2(0.5f, 1.5f), new Vector2(0.5f, 22), new Vector2(-1.5f, 22),
                new Vector2(-1.5f, -3.5f), new Vector2(0, -3.5f), new Vector2(0, 0)
            };

            // Bottom profile polygon, starting and ending at (6, 0); Finish extrudes it over the
            // carcass width minus 2.
            bottomProfileContour = new[]
            {
                new Vector2(6, 0), new Vector2(41, 0), new Vector2(41, -3), new Vector2(29, -3),
                new Vector2(29, -12), new Vector2(55, -12), new Vector2(55, -36.2f), new Vector2(58, -41.4f),
                new Vector2(58, -58), new Vector2(56.5f, -58), new Vector2(56.5f, -41.8f), new Vector2(53.5f, -36.6f),
                new Vector2(53.5f, -13.6f), new Vector2(33.5f, -13.6f), new Vector2(33.5f, -25.5f), new Vector2(27.3f, -25.5f),
                new Vector2(27.3f, -1.5f), new Vector2(7.25f, -1.5f), new Vector2(7.25f, -12.5f), new Vector2(6, -12.5f),
                new Vector2(6, 0)
            };

            // Cover profile polygon; AddCoverProfile extrudes it over the door's horizontal width.
            coverProfileContour = new[]
            {
                new Vector2(5.61222f, 0), new Vector2(3.49683f, 5.81199f), new Vector2(15.99596f, 16.3f), new Vector2(67.5f, 16.3f),
                new Vector2(67.5f, 17.8f), new Vector2(15.45f, 17.8f), new Vector2(0, 4.83591f), new Vector2(0, 0)
            };

            // Must come last because Initialize reads every control created above, including those
            // of the carcass configurator.
            Initialize();
        }

        /// <summary>
        /// Rebuilds the displayed and template lists in display order and refreshes all cached
        /// values that Finish depends on. Calling it repeatedly is expected: the lists are cleared
        /// first, while zone controls and zone objects persist between calls.
        /// </summary>
        public void Initialize()
        {
            // Clearing both lists first ensures each call produces exactly one entry per shown
            // control, without leftovers from a previous door count or handle choice.
            Values.Clear();
            TemplateValues.Clear();

            Values.Add(carcassHeader);

            //Vorlagenwerte
            TemplateValues.Add(carcassMaterialType);
            TemplateValues.Add(carcassMaterial);
            TemplateValues.Add(carcassEdgeFront);
            TemplateValues.Add(carcassEdgeBack);
            TemplateValues.Add(carcassEdgeTop);
            TemplateValues.Add(carcassEdgeBottom);
            TemplateValues.Add(carcassConnector);
            TemplateValues.Add(doorMaterialType);
            TemplateValues.Add(doorMaterial);
            TemplateValues.Add(doorEdge);
            TemplateValues.Add(handleSelect);
            TemplateValues.Add(handleMachining);
            TemplateValues.Add(carcass.LeftTrimMaterialType);
            TemplateValues.Add(carcass.LeftTrimMaterial);
            TemplateValues.Add(carcass.RightTrimMaterialType);
            TemplateValues.Add(carcass.RightTrimMaterial);
            TemplateValues.Add(carcass.TopTrimMaterialType);
            TemplateValues.Add(carcass.TopTrimMaterial);
            TemplateValues.Add(carcass.PlinthTrimMaterialType);
            TemplateValues.Add(carcass.PlinthTrimMaterial);

            // Parsing the selected option, e.g. "34", sets doorOffset and handleClearance to 34;
            // Finish subtracts handleClearance from each door's open sliding room.
            doorOffset = Convert.ToSingle(doorOffsetSelect.CurrentValue);
            handleClearance.Value = doorOffset;
            handleClearance.Validate();

            //Korpus
            Values.Add(roomHeight);
            Values.Add(ceilingGap);
            // With the defaults 2205 − 100 − 2000 = 105, exactly the minimum that Finish still
            // accepts without a warning.
            ceilingGap.Value = roomHeight.Value - plannedPlinthHeight.Value - carcassHeight.Value;
            Values.Add(carcassHeight);
            Values.Add(plannedPlinthHeight);
            Values.Add(carcassWidth);
            Values.Add(carcassDepth);

            Values.Add(constructionHeader);
            Values.Add(compartmentCountSelect);
            // Options "1" to "4" parse directly; the result sizes compartmentWidths below.
            compartmentCount = Convert.ToInt32(compartmentCountSelect.CurrentValue);
            Values.Add(constructionType);
            Values.Add(carcassConnector);

            Values.Add(carcassMaterialHeader);
            Values.Add(carcassMaterialType);
            Values.Add(carcassMaterial);

            Values.Add(carcassEdgeHeader);
            Values.Add(carcassEdgeFront);
            Values.Add(carcassEdgeBack);
            Values.Add(carcassEdgeTop);
            Values.Add(carcassEdgeBottom);

            Values.Add(leftSideOffsetHeader);
            Values.Add(leftSideOffsetFront);
            Values.Add(leftSideOffsetBack);
            Values.Add(leftSideOffsetTop);
            Values.Add(leftSideOffsetBottom);

            Values.Add(rightSideOffsetHeader);
            Values.Add(rightSideOffsetFront);
            Values.Add(rightSideOffsetBack);
            Values.Add(rightSideOffsetTop);
            Values.Add(rightSideOffsetBottom);

            // The carcass material decides carcassPlate, whose Width is the board thickness used
            // for compartment widths here and for all carcass panels in Finish.
            carcassBoard = BoardCatalog.GetBoard(carcassMaterial.CurrentValue);
            carcassHeaderItem = carcassBoard.Header;
            carcassPlate = carcassBoard.Sidebar;

            //Schiebetüren
            Values.Add(slidingDoorHeader);
            Values.Add(doorCountSelect);
            // Door-specific controls follow: one door shows position and width, two doors show
            // which door runs in front, and any count above one shows overlap and door offset.
            doorCount = Convert.ToInt32(doorCountSelect.CurrentValue);

            if (doorCount == 1)
            {
                Values.Add(singleDoorPosition);
                Values.Add(singleDoorWidth);
            }
            else if (doorCount == 2)
            {
                Values.Add(twoDoorPosition);
            }

            if (doorCount > 1)
            {
                Values.Add(doorOverlapInput);
                doorOverlap = doorOverlapInput.Value;
                Values.Add(doorOffsetSelect);
            }

            //Zubehör
            Values.Add(accessoriesHeader);
            Values.Add(coverProfile);
            Values.Add(decorBand);
            Values.Add(aligner);

            // Below 2000 mm carcass height the aligner choice is reset through the text box,
            // validated and a modal message box is shown, so Initialize waits until the user
            // closes it.
            if (carcassHeight.Value < 2000 && aligner.CurrentValue == optionWithAligner)
            {
                aligner.ValueBox.Text = optionWithoutAligner;
                aligner.Validate();
                MessageBox.Show("Ein Ausrichtbeschlag kann erst ab einer Türhöhe von 2100mm eingesetzt werden", "Gekko3D",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            //Material Schiebetüren
            Values.Add(doorMaterialHeader);
            Values.Add(doorMaterialType);
            Values.Add(doorMaterial);
            Values.Add(grainDirection);
            Values.Add(doorEdgeHeader);
            Values.Add(doorEdge);

            // The door material decides doorPlate, which CreateDoor uses as the door board and
            // Finish uses to space the running lanes.
            doorBoard = BoardCatalog.GetBoard(doorMaterial.CurrentValue);
            doorPlate = doorBoard.Sidebar;

            //Griff
            Values.Add(handleHeader);
            Values.Add(handleSelect);

            // Shown only for two or more doors, because the one-door layout in Finish computes its
            // open sliding room without handleClearance.
            if (doorCount != 1)
                Values.Add(handleClearance);

            // Handle distances and the machining choice appear only when a handle is chosen; the
            // three-door middle-handle pulldown also serves one door, the four-door one only four
            // doors.
            if (handleSelect.CurrentValue != "kein Griff")
            {
                Values.Add(handleDistanceX);
                Values.Add(handleDistanceY);

                if (doorCount == 1 || doorCount == 3)
                    Values.Add(middleDoorHandle3);

                if (doorCount == 4)
                    Values.Add(middleDoorsHandle4);

                Values.Add(handleMachining);

                // Handles whose name contains this text force the machining choice to yes on every
                // Initialize, overriding the user.
                if (handleSelect.CurrentValue.Contains("Nur Griffbohrung"))
                    handleMachining.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
            }

            carcass.RebuildOptions();

            //Fächer
            var zoneHeight = carcassHeight.Value - 2 * carcassPlate.Width;
            var zoneDepth = carcassDepth.Value;

            compartmentWidths = new List<float>(compartmentCount);

            // Four doors over three compartments give a double-width middle compartment: with
            // width 2500 and thickness 19, outer = (2500 − 95) / 4 = 601.25 and middle = 2 ×
            // 601.25 + 19 = 1221.5. The widths and four boards add back up to 2500.
            if (doorCount == 4 && compartmentCount == 3)
            {
                var outerWidth = (carcassWidth.Value - 5 * carcassPlate.Width) / 4;
                var middleWidth = outerWidth * 2 + carcassPlate.Width;
                compartmentWidths.Add(outerWidth);
                compartmentWidths.Add(middleWidth);
                compartmentWidths.Add(outerWidth);
            }
            else
            {
                // Equal split between count + 1 boards: two compartments in 2500 with thickness 19
                // give (2500 − 57) / 2 = 1221.5 each; one compartment gives 2500 − 38 = 2462.
                var equalWidth = (carcassWidth.Value - (compartmentCount + 1) * carcassPlate.Width) / compartmentCount;
                for (var i = 0; i < compartmentCount; i++)
                    compartmentWidths.Add(equalWidth);
            }

            // Starts at −1 so the increment at the top of each pass yields 0 for the first
            // compartment.
            var zoneIndex = -1;

            foreach (var zoneWidth in compartmentWidths)
            {
                zoneIndex++;

                // An existing index reuses its header and pulldown so the user's zone choice
                // survives; a new index creates both with the back-panel zone as default.
                if (zones.Count > zoneIndex)
                {
                    Values.Add(zoneHeaders[zoneIndex]);
                    Values.Add(zoneSelects[zoneIndex]);

                    // The zone object is rebuilt only when missing or when its name no longer
                    // matches the pulldown; otherwise it is kept and just resized below.
                    if (zones[zoneIndex] == null || zones[zoneIndex].Name != zoneSelects[zoneIndex].CurrentValue)
                        zones[zoneIndex] = CabinetZones.CreateZone(zoneSelects[zoneIndex].CurrentValue, zoneSelects[zoneIndex].Unit,
                            zoneHeight, zoneWidth, zoneDepth);

                    if (zones[zoneIndex] != null)
                    {
                        // Recomputes the zone's own values for the current compartment size, so
                        // each compartment's settings follow directly after its header and
                        // pulldown in Values.
                        zones[zoneIndex].ArtikelWerteBerechnen(zoneHeight, zoneWidth, zoneDepth);
                        Values.AddRange(zones[zoneIndex].WerteListe);
                        TemplateValues.AddRange(zones[zoneIndex].VorlageWerteListe);
                    }
                }
                else
                {
                    // Labels are 1-based, e.g. "2. Fach von links" for index 1, and the group key
                    // gains the suffix "#Fach_2", giving each compartment its own group.
                    zoneHeaders.Add(new SettingItem((zoneIndex + 1) + ". Fach von links", "Schiebetüren#Fach_" + (zoneIndex + 1), true));
                    zoneSelects.Add(new PulldownControl("KorpusArtikelZoneF" + (zoneIndex + 1), "Fachausstattung", "", "ArtikelZone",
                        CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Rückwand, "Schiebetüren#Fach_" + (zoneIndex + 1), true));

                    Values.Add(zoneHeaders[zoneIndex]);
                    Values.Add(zoneSelects[zoneIndex]);

                    zones.Add(CabinetZones.CreateZone(zoneSelects[zoneIndex].CurrentValue, zoneSelects[zoneIndex].Unit, zoneHeight,
                        zoneWidth, zoneDepth));
                    zones[zoneIndex].ArtikelWerteBerechnen(zoneHeight, zoneWidth, zoneDepth);
                    Values.AddRange(zones[zoneIndex].WerteListe);
                    TemplateValues.AddRange(zones[zoneIndex].VorlageWerteListe);
                }
            }
        }

        /// <summary>
        /// Generates all parts from the state Initialize cached: carcass panels and joints, doors
        /// with fittings, running and decor profiles, virtual front and back, zone construction,
        /// hint segments and dimension lines, then prunes Boards.
        /// </summary>
        public void Finish()
        {
            // Raised first so the pruning loop at the end compares board numbers against this
            // pass's Slot value.
            Slot += 1;
            Fittings.Clear();
            Segments.Clear();
            CollisionSpaces.Clear();

            var cabinetHeight = carcassHeight.Value;
            var cabinetWidth = carcassWidth.Value;
            var cabinetDepth = carcassDepth.Value;

            // Used for the edges that get no banding: the ends of the full-width boards and all
            // edges of the virtual panels.
            var noEdge = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);
            var edgeFront = BoardCatalog.GetEdgeBanding(carcassEdgeFront.CurrentValue, carcassPlate);
            var edgeBack = BoardCatalog.GetEdgeBanding(carcassEdgeBack.CurrentValue, carcassPlate);
            var edgeTop = BoardCatalog.GetEdgeBanding(carcassEdgeTop.CurrentValue, carcassPlate);
            var edgeBottom = BoardCatalog.GetEdgeBanding(carcassEdgeBottom.CurrentValue, carcassPlate);
            var doorEdgeStyle = BoardCatalog.GetEdgeBanding(doorEdge.CurrentValue, doorPlate);

            // isContinuous only selects where the running profiles are attached; the carcass and
            // zone branches compare the construction string again.
            var isContinuous = constructionType.CurrentValue == optionContinuousConstruction;
            var horizontalGrain = grainDirection.CurrentValue == optionGrainHorizontal;

            #region Korpus

            // Side height is carcass height plus plinth height plus bottom and top offsets, and
            // the position is lowered by plinth plus bottom offset. With zero offsets and plinth
            // P, the side is 2000 + P high and starts P below the carcass origin.
            var leftSide = Panel3.GetOrCreate(this, "Seite links", "SL",
                cabinetHeight + carcass.PlinthHeight + leftSideOffsetBottom.Value + leftSideOffsetTop.Value,
                cabinetDepth + leftSideOffsetFront.Value + leftSideOffsetBack.Value, carcassPlate, false, edgeFront, edgeBack,
                edgeBottom, edgeTop,
                new Vector3(carcassPlate.Width, -leftSideOffsetFront.Value, -carcass.PlinthHeight - leftSideOffsetBottom.Value),
                Panel3.SideOrientation);

            // Mirrors the left side using the right-side offsets; its X position is the full
            // carcass width.
            var rightSide = Panel3.GetOrCreate(this, "Seite rechts", "SR",
                cabinetHeight + carcass.PlinthHeight + rightSideOffsetBottom.Value + rightSideOffsetTop.Value,
                cabinetDepth + rightSideOffsetFront.Value + rightSideOffsetBack.Value, carcassPlate, false, edgeFront, edgeBack,
                edgeBottom, edgeTop,
                new Vector3(cabinetWidth, -rightSideOffsetFront.Value, -carcass.PlinthHeight - rightSideOffsetBottom.Value),
                Panel3.SideOrientation);

            var topBoards = new List<Panel3>();
            var bottomBoards = new List<Panel3>();
            var middleSides = new List<Panel3>();
            Panel3 topBoard = null;
            Panel3 bottomBoard = null;

            // Re-read here so the door width formulas use the current input even if Initialize
            // skipped it for a one-door layout.
            doorOverlap = doorOverlapInput.Value;

            if (constructionType.CurrentValue == optionContinuousConstruction)
            {
                //Endlosbauweise: Mittelseiten durchgehend, Böden je Fach

                var posX = leftSide.PositionX;
                var number = 0;

                foreach (var compartmentWidth in compartmentWidths)
                {
                    number++;
                    // Stops before the last compartment, so n compartments produce n − 1 middle
                    // sides, e.g. two for three compartments.
                    if (number == compartmentCount)
                        break;

                    // Each middle side moves right by one compartment plus one board thickness,
                    // e.g. the first sits 601.25 + 19 past the left side in the four-door,
                    // three-compartment case.
                    posX += compartmentWidth + carcassPlate.Width;

                    var middleSide = Panel3.GetOrCreate(this, number + ". Mittelseite von links", "MS" + number, cabinetHeight,
                        cabinetDepth, carcassPlate, false, edgeFront, edgeBack, edgeBottom, edgeTop, new Vector3(posX, 0, 0),
                        Panel3.SideOrientation);
                    middleSides.Add(middleSide);
                }

                var boardX = leftSide.PositionX;
                number = 0;

                foreach (var compartmentWidth in compartmentWidths)
                {
                    number++;

                    // Top boards sit one thickness below the carcass height and bottom boards at Z
                    // 0; both span exactly one compartment width.
                    var upperBoard = Panel3.GetOrCreate(this, number + ". Oberboden von links", "OB" + number, compartmentWidth,
                        cabinetDepth, carcassPlate, false, edgeFront, edgeBack, edgeBottom, edgeTop,
                        new Vector3(boardX, 0, cabinetHeight - carcassPlate.Width), Panel3.ZeroOrientation);
                    topBoards.Add(upperBoard);

                    var lowerBoard = Panel3.GetOrCreate(this, number + ". Unterboden von links", "UB" + number, compartmentWidth,
                        cabinetDepth, carcassPlate, false, edgeFront, edgeBack, edgeBottom, edgeTop, new Vector3(boardX, 0, 0),
                        Panel3.ZeroOrientation);
                    bottomBoards.Add(lowerBoard);

                    boardX += compartmentWidth + carcassPlate.Width;
                }

                // Joins each compartment's boards to the sides around it: top boards with
                // Standard, bottom boards with Reverse.
                for (var boardIndex = 0; boardIndex < topBoards.Count; boardIndex++)
                {
                    // With a single compartment there are no middle sides, so both outer sides are
                    // joined and the loop ends at once.
                    if (compartmentCount == 1)
                    {
                        Connect(topBoards[boardIndex], leftSide, Side.Standard);
                        Connect(bottomBoards[boardIndex], leftSide, Side.Reverse);
                        Connect(topBoards[boardIndex], rightSide, Side.Standard);
                        Connect(bottomBoards[boardIndex], rightSide, Side.Reverse);
                        break;
                    }

                    if (boardIndex == 0)
                    {
                        Connect(topBoards[boardIndex], leftSide, Side.Standard);
                        Connect(bottomBoards[boardIndex], leftSide, Side.Reverse);
                        Connect(topBoards[boardIndex], middleSides[boardIndex], Side.Standard);
                        Connect(bottomBoards[boardIndex], middleSides[boardIndex], Side.Reverse);
                    }
                    else if (boardIndex + 1 == topBoards.Count)
                    {
                        Connect(topBoards[boardIndex], rightSide, Side.Standard);
                        Connect(bottomBoards[boardIndex], rightSide, Side.Reverse);
                        Connect(topBoards[boardIndex], middleSides[boardIndex - 1], Side.Standard);
                        Connect(bottomBoards[boardIndex], middleSides[boardIndex - 1], Side.Reverse);
                    }
                    else
                    {
                        // Inner compartments lie between middle sides index − 1 and index.
                        Connect(topBoards[boardIndex], middleSides[boardIndex], Side.Standard);
                        Connect(bottomBoards[boardIndex], middleSides[boardIndex], Side.Reverse);
                        Connect(topBoards[boardIndex], middleSides[boardIndex - 1], Side.Standard);
                        Connect(bottomBoards[boardIndex], middleSides[boardIndex - 1], Side.Reverse);
                    }
                }
            }
            else if (constructionType.CurrentValue == optionCarcassConstruction)
            {
                //Korpusbauweise: durchgehende Böden, Mittelseiten dazwischen

                topBoard = Panel3.GetOrCreate(this, "Oberboden", "OB", cabinetWidth - 2 * carcassPlate.Width, cabinetDepth,
                    carcassPlate, false, edgeFront, edgeBack, noEdge, noEdge,
                    new Vector3(carcassPlate.Width, 0, cabinetHeight - carcassPlate.Width), Panel3.ZeroOrientation);
                topBoards.Add(topBoard);

                bottomBoard = Panel3.GetOrCreate(this, "Unterboden", "UB", cabinetWidth - 2 * carcassPlate.Width, cabinetDepth,
                    carcassPlate, false, edgeFront, edgeBack, noEdge, noEdge, new Vector3(carcassPlate.Width, 0, 0),
                    Panel3.ZeroOrientation);
                bottomBoards.Add(bottomBoard);

                var posX = leftSide.PositionX;
                var number = 0;

                foreach (var compartmentWidth in compartmentWidths)
                {
                    number++;
                    if (number == compartmentCount)
                        break;

                    posX += compartmentWidth + carcassPlate.Width;

                    // Middle sides here stand between the boards: two thicknesses shorter and
                    // raised by one thickness.
                    var middleSide = Panel3.GetOrCreate(this, number + ". Mittelseite von links", "MS" + number,
                        cabinetHeight - 2 * carcassPlate.Width, cabinetDepth, carcassPlate, false, edgeFront, edgeBack, edgeBottom,
                        edgeTop, new Vector3(posX, 0, carcassPlate.Width), Panel3.SideOrientation);
                    middleSides.Add(middleSide);
                }

                foreach (var middleSide in middleSides)
                {
                    Connect(topBoard, middleSide, Side.Standard);
                    Connect(bottomBoard, middleSide, Side.Standard);
                }

                Connect(topBoard, leftSide, Side.Standard);
                Connect(bottomBoard, leftSide, Side.Reverse);
                Connect(topBoard, rightSide, Side.Standard);
                Connect(bottomBoard, rightSide, Side.Reverse);
            }

            #endregion

            #region Schiebetüren

            Panel3 door1 = null;
            Panel3 door2 = null;
            Panel3 door3 = null;
            Panel3 door4 = null;

            //Laufspuren: hinten und vorne
            var rearLaneY = -(8 + doorPlate.Width);
            var frontLaneY = -(8 + doorPlate.Width + 8 + doorPlate.Width);

            var withHandle = handleSelect.CurrentValue != "kein Griff";
            var withMachining = handleMachining.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
            var withCoverProfile = coverProfile.CurrentValue == optionCoverProfilePlastic;

            if (doorCount == 1)
            {
                // The four one-door options split into lane (front/rear) and side (left/right) by
                // string comparison.
                var isFront = singleDoorPosition.CurrentValue == optionDoorLeftFront ||
                              singleDoorPosition.CurrentValue == optionDoorRightFront;
                var isLeft = singleDoorPosition.CurrentValue == optionDoorLeftFront ||
                             singleDoorPosition.CurrentValue == optionDoorLeftBack;
                var doorWidth = singleDoorWidth.Value;

                // A left door starts at X 0 and a right door ends at the carcass width, e.g. 2500
                // − 700 = 1800.
                door1 = CreateDoor("Schiebetuer", "SchiT1", doorWidth, isLeft ? 0f : cabinetWidth - doorWidth,
                    isFront ? frontLaneY : rearLaneY, horizontalGrain, doorEdgeStyle);

                // The door can slide over the remaining width, e.g. 1800; the sign gives the
                // direction, positive for a left door sliding right and negative for a right door.
                var openRoom = cabinetWidth - doorWidth;

                if (isLeft)
                    CollisionChecker.AddOpenSlidingRoom(door1, openRoom);
                else
                    CollisionChecker.AddOpenSlidingRoom(door1, -openRoom);

                AddDoorCarriers(door1, isFront);
                AddRunnerSet(door1, articleRunner2Doors, articleSoftStop2DoorsLight, articleSoftStop2DoorsHeavy);

                if (isFront && withCoverProfile)
                    AddCoverProfile(door1);

                if (withHandle)
                {
                    // The one-door layout reuses the three-door middle-handle choice, so "links
                    // und rechts" puts handles on both edges.
                    var handleLeft = middleDoorHandle3.CurrentValue == optionHandleLeft ||
                                     middleDoorHandle3.CurrentValue == optionHandleBoth;
                    var handleRight = middleDoorHandle3.CurrentValue == optionHandleRight ||
                                      middleDoorHandle3.CurrentValue == optionHandleBoth;

                    if (handleLeft)
                        AddHandle(door1, GripPosition.Left, withMachining);

                    if (handleRight)
                        AddHandle(door1, GripPosition.Right, withMachining);
                }
            }
            else if (doorCount == 2)
            {
                var leftDoorFront = twoDoorPosition.CurrentValue == optionLeftDoorFront;
                // Two doors share width plus one overlap: (2500 + 30) / 2 = 1265 each. The second
                // door starts at 2500 / 2 − 15 = 1235, so the doors overlap by 30 and cover
                // 0–2500.
                var doorWidth = (carcassWidth.Value + doorOverlap) / 2;

                door1 = CreateDoor("1. Schiebetuer von links", "SchiT1", doorWidth, 0,
                    leftDoorFront ? frontLaneY : rearLaneY, horizontalGrain, doorEdgeStyle);
                door2 = CreateDoor("2. Schiebetuer von links", "SchiT2", doorWidth, carcassWidth.Value / 2 - doorOverlap / 2,
                    leftDoorFront ? rearLaneY : frontLaneY, horizontalGrain, doorEdgeStyle);

                // Open rooms stop short of the other door by the handle clearance: door 1 gets
                // 1235 − 68 = 1167 to the right, door 2 gets −(1235 − 68 − 3) = −1164 to the left.
                CollisionChecker.AddOpenSlidingRoom(door1, door2.PositionX - handleClearance.Value);
                CollisionChecker.AddOpenSlidingRoom(door2, -(door2.PositionX - handleClearance.Value - 3));

                AddDoorCarriers(door1, leftDoorFront);
                AddDoorCarriers(door2, !leftDoorFront);
                // A single runner set per cabinet is attached to the first door.
                AddRunnerSet(door1, articleRunner2Doors, articleSoftStop2DoorsLight, articleSoftStop2DoorsHeavy);

                // The cover profile goes on whichever door runs in the front lane.
                if (withCoverProfile)
                    AddCoverProfile(leftDoorFront ? door1 : door2);

                if (withHandle)
                {
                    AddHandle(door1, GripPosition.Left, withMachining);
                    AddHandle(door2, GripPosition.Right, withMachining);
                }
            }
            else if (doorCount == 3)
            {
                // Three doors share width plus two overlaps: (2500 + 60) / 3 ≈ 853.33. Door 2
                // starts at 823.33 and door 3 at 1646.67, each overlapping its neighbour by 30.
                var doorWidth = (carcassWidth.Value + 2 * doorOverlap) / 3;

                door1 = CreateDoor("1. Schiebetuer von links", "SchiT1", doorWidth, 0, rearLaneY, horizontalGrain, doorEdgeStyle);
                door2 = CreateDoor("2. Schiebetuer von links", "SchiT2", doorWidth, doorWidth - doorOverlap, frontLaneY,
                    horizontalGrain, doorEdgeStyle);
                door3 = CreateDoor("3. Schiebetuer von links", "SchiT3", doorWidth, carcassWidth.Value - doorWidth, rearLaneY,
                    horizontalGrain, doorEdgeStyle);

                // The outer doors' room is the smaller of the free width and the gap to the middle
                // door minus clearance: 2500 − 1706.67 = 793.33 against 823.33 − 68 = 755.33, so
                // 755.33 is used.
                var remainingWidth = cabinetWidth - 2 * doorWidth;
                var outerRoom = door2.PositionX - door1.PositionX - handleClearance.Value;
                outerRoom = remainingWidth < outerRoom ? remainingWidth : outerRoom;
                CollisionChecker.AddOpenSlidingRoom(door1, outerRoom);
                CollisionChecker.AddOpenSlidingRoom(door3, -outerRoom);

                // The middle door can slide either way by half the width left beside it, minus
                // clearance: (2500 − 853.33) / 2 − 68 ≈ 755.33.
                var middleRoom = (cabinetWidth - doorWidth) / 2 - handleClearance.Value;
                CollisionChecker.AddOpenSlidingRoom(door2, middleRoom);
                CollisionChecker.AddOpenSlidingRoom(door2, -middleRoom);

                // Outer doors run in the rear lane and the middle door in the front lane, matching
                // the lane positions passed to CreateDoor above.
                AddDoorCarriers(door1, false);
                AddDoorCarriers(door2, true);
                AddDoorCarriers(door3, false);
                AddRunnerSet(door1, articleRunner3Doors, articleSoftStop3DoorsLight, articleSoftStop3DoorsHeavy);

                if (withCoverProfile)
                    AddCoverProfile(door2);

                if (withHandle)
                {
                    var middleLeft = middleDoorHandle3.CurrentValue == optionHandleLeft ||
                                     middleDoorHandle3.CurrentValue == optionHandleBoth;
                    var middleRight = middleDoorHandle3.CurrentValue == optionHandleRight ||
                                      middleDoorHandle3.CurrentValue == optionHandleBoth;

                    AddHandle(door1, GripPosition.Left, withMachining);

                    if (middleLeft)
                        AddHandle(door2, GripPosition.Left, withMachining);

                    if (middleRight)
                        AddHandle(door2, GripPosition.Right, withMachining);

                    AddHandle(door3, GripPosition.Right, withMachining);
                }
            }
            else if (doorCount == 4)
            {
                // Only two overlaps enter the formula because the middle doors meet without
                // overlap: (2500 + 60) / 4 = 640. That gives doors at 0, 610, 1250 and 1860.
                var doorWidth = (carcassWidth.Value + 2 * doorOverlap) / 4;

                door1 = CreateDoor("1. Schiebetuer von links", "SchiT1", doorWidth, 0, rearLaneY, horizontalGrain, doorEdgeStyle);
                door2 = CreateDoor("2. Schiebetuer von links", "SchiT2", doorWidth, doorWidth - doorOverlap, frontLaneY,
                    horizontalGrain, doorEdgeStyle);
                // For door panels Height holds the horizontal door width (CreateDoor passes it
                // second), so door 3 starts where door 2 ends, e.g. 610 + 640 = 1250.
                door3 = CreateDoor("3. Schiebetuer von links", "SchiT3", doorWidth, door2.PositionX + door2.Height, frontLaneY,
                    horizontalGrain, doorEdgeStyle);
                door4 = CreateDoor("4. Schiebetuer von links", "SchiT4", doorWidth, carcassWidth.Value - doorWidth, rearLaneY,
                    horizontalGrain, doorEdgeStyle);

                var outerRoom = door2.PositionX - door1.PositionX - handleClearance.Value;
                // Caps the outer doors' room at door width minus 51.5; with 610 − 68 = 542 against
                // 640 − 51.5 = 588.5 no cap applies.
                if (outerRoom > doorWidth - 51.5f)
                    outerRoom = doorWidth - 51.5f;

                CollisionChecker.AddOpenSlidingRoom(door1, outerRoom);
                CollisionChecker.AddOpenSlidingRoom(door4, -outerRoom);

                // Each middle door slides outward by half the width minus one door minus
                // clearance: 1250 − 640 − 68 = 542, door 2 to the left and door 3 to the right.
                var middleRoom = cabinetWidth / 2 - doorWidth - handleClearance.Value;
                CollisionChecker.AddOpenSlidingRoom(door2, -middleRoom);
                CollisionChecker.AddOpenSlidingRoom(door3, middleRoom);

                AddDoorCarriers(door1, false);
                AddDoorCarriers(door2, true);
                AddDoorCarriers(door3, true);
                AddDoorCarriers(door4, false);
                AddRunnerSet(door1, articleRunner4Doors, articleSoftStop4DoorsLight, articleSoftStop4DoorsHeavy);

                if (withCoverProfile)
                {
                    AddCoverProfile(door2);
                    AddCoverProfile(door3);
                }

                if (withHandle)
                {
                    AddHandle(door1, GripPosition.Left, withMachining);

                    // "innen" puts handles where doors 2 and 3 meet, "außen" on their outer edges,
                    // and the combined option adds both pairs.
                    var handlesInner = middleDoorsHandle4.CurrentValue == optionHandleInner ||
                                       middleDoorsHandle4.CurrentValue == optionHandleInnerOuter;
                    var handlesOuter = middleDoorsHandle4.CurrentValue == optionHandleOuter ||
                                       middleDoorsHandle4.CurrentValue == optionHandleInnerOuter;

                    if (handlesInner)
                    {
                        AddHandle(door2, GripPosition.Right, withMachining);
                        AddHandle(door3, GripPosition.Left, withMachining);
                    }

                    if (handlesOuter)
                    {
                        AddHandle(door2, GripPosition.Left, withMachining);
                        AddHandle(door3, GripPosition.Right, withMachining);
                    }

                    AddHandle(door4, GripPosition.Right, withMachining);
                }
            }

            //Ausrichtbeschlag einfügen

            var withAligner = aligner.CurrentValue == optionWithAligner;

            // Maps 1 to 4 onto the door variables; any number above 3 takes door4, and unused
            // doors stay null.
            for (var doorNumber = 1; doorNumber <= doorCount; doorNumber++)
            {
                Panel3 door = null;

                if (doorNumber == 1)
                    door = door1;
                else if (doorNumber == 2)
                    door = door2;
                else if (doorNumber == 3)
                    door = door3;
                else
                    door = door4;

                if (door != null)
                {
                    // Every door gets the same twelve BufferPanel machinings on its reverse side.
                    // Along the Width end they sit at Width minus 23, 39 and 55 near both Height
                    // ends (65 and Height − 193). Along the other end they sit at 23 and 55, at 97
                    // and at Height − 161.
                    new BufferPanel(door, door.Width - 23, 65, 13, 8, 2, 128, 90, Side.Reverse);

                    new BufferPanel(door, door.Width - 23 - 16, 65, 13, 5, 2, 128, 90, Side.Reverse);

                    new BufferPanel(door, door.Width - 23 - 16 - 16, 65, 13, 5, 2, 128, 90, Side.Reverse);

                    new BufferPanel(door, door.Width - 23 - 16 - 16, 97, 13, 5, 2, 64, 90, Side.Reverse);

                    new BufferPanel(door, door.Width - 23, door.Height - 65 - 128, 13, 8, 2, 128, 90, Side.Reverse);

                    new BufferPanel(door, door.Width - 23 - 16, door.Height - 65 - 128, 13, 5, 2, 128, 90, Side.Reverse);

                    new BufferPanel(door, door.Width - 23 - 16 - 16, door.Height - 65 - 128, 13, 5, 2, 128, 90,
                        Side.Reverse);

                    new BufferPanel(door, door.Width - 23 - 16 - 16, door.Height - 65 - 128 + 32, 13, 5, 2, 64, 90,
                        Side.Reverse);


                    new BufferPanel(door, 23, 97, 13, 5, 2, 64, 90, Side.Reverse);

                    new BufferPanel(door, 55, 97, 13, 5, 2, 64, 90, Side.Reverse);

                    new BufferPanel(door, 23, door.Height - 97 - 64, 13, 5, 2, 64, 90, Side.Reverse);

                    new BufferPanel(door, 55, door.Height - 97 - 64, 13, 5, 2, 64, 90, Side.Reverse);

                    //Ausrichtbeschlag einfügen wenn gewünscht

                    if (withAligner)
                    {
                        new Piece(door, "AUSRICHTBESCHLAGKS", "ARBKS", "Schlagleiste_braun",
                            new Vector3(door.Width / 2, door.Height / 4, door.Thickness), new Vector3());

                        new BufferPanel(door, door.Width / 2 - 960, door.Height / 4, 13, 35, 2, 1920, 00,
                            Side.Reverse);

                        new Unit(door, door.Width / 2 - 970, door.Height / 4 - 5.5f, door.Width / 2 + 970,
                            door.Height / 4 - 5.5f, 8.5f, 11, PanelSide.Back, Side.Reverse);

                        new Piece(door, "AUSRICHTBESCHLAGKS", "ARBKS", "Schlagleiste_braun",
                            new Vector3(door.Width / 2, door.Height / 4 * 3, door.Thickness), new Vector3());

                        new BufferPanel(door, door.Width / 2 - 960, door.Height / 4 * 3, 13, 35, 2, 1920, 00,
                            Side.Reverse);

                        new Unit(door, door.Width / 2 - 970, door.Height / 4 * 3 - 5.5f, door.Width / 2 + 970,
                            door.Height / 4 * 3 - 5.5f, 8.5f, 11, PanelSide.Back, Side.Reverse);
                    }
                }
            }

            #endregion

            #region Laufprofile

            //Laufprofile

            var topProfileLength = carcassWidth.Value - 5;
            var bottomProfileLength = carcassWidth.Value - 2;
            var profileHeight = 76f;

            // A 2498 bottom profile exceeds 2300, so the 4000 set is added; the set is a code-only
            // piece on the left side without geometry.
            if (bottomProfileLength <= 2300)
                new Piece(leftSide, articleProfileSet2300, "", "", new Vector3(), new Vector3());
            else
                new Piece(leftSide, articleProfileSet4000, "", "", new Vector3(), new Vector3());

            //Profile ausrichten
            if (isContinuous)
            {
                new Piece(topBoards[0], articleProfileTop, "silber", new Vector3(-leftSide.Thickness + 2.5f, 0, topBoards[0].Thickness),
                    new Vector3(), topProfileLength, topProfileContour, 0, 0, 0, 0);

                new Piece(bottomBoards[0], articleProfileBottom, "silber", new Vector3(-leftSide.Thickness + 1, 0, 0), new Vector3(),
                    bottomProfileLength, bottomProfileContour, 0, 0, 0, 0);
            }
            else
            {
                new Piece(topBoard, articleProfileTop, "silber", new Vector3(-leftSide.Thickness + 2.5f, 0, topBoard.Thickness),
                    new Vector3(), topProfileLength, topProfileContour, 0, 0, 0, 0);

                new Piece(bottomBoard, articleProfileBottom, "silber", new Vector3(-leftSide.Thickness + 1, 0, 0), new Vector3(),
                    bottomProfileLength, bottomProfileContour, 0, 0, 0, 0);
            }

            //Kollisionsräume der Laufprofile

            CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "TopLine XL Laufprofil",
                new Vector3(cabinetWidth / 2, profileHeight, cabinetHeight + 15),
                new Vector3((topProfileLength + 4) / 2, profileHeight, 15)));

            CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "TopLine XL Führungsprofil",
                new Vector3(cabinetWidth / 2, 30, -29),
                new Vector3(bottomProfileLength / 2, 24, 28.5f)));

            #endregion
            #region Dekorprofile

            //DekorProfil

            if (decorBand.CurrentValue != optionNoDecorBand)
            {

                // Black or white decor is picked by the band choice and the length by the top
                // profile: a 2495 profile still gets the 2500 article.
                if (decorBand.CurrentValue == optionDecorBlack)
                {
                    //Dekorprofil verwenden Schwarz

                    //Kleine Schiene
                    if (topProfileLength <= 2500)
                    {
                        new Piece(leftSide, articleDecorBlack2500, "", "", new Vector3(), new Vector3());
                    }

                    //Große Schiene
                    else
                    {
                        new Piece(leftSide, articleDecorBlack4000, "", "", new Vector3(), new Vector3());
                    }
                }
                else
                {
                    //Dekorprofil verwenden weiß

                    //Kleine Schiene
                    if (topProfileLength <= 2500)
                    {
                        new Piece(leftSide, articleDecorWhite2500, "", "", new Vector3(), new Vector3());
                    }

                    //Große Schiene
                    else
                    {
                        new Piece(leftSide, articleDecorWhite4000, "", "", new Vector3(), new Vector3());
                    }
                }
            }

            #endregion
            #region virtuelle Rückwand-Front

            //virtuelle Rückwand-Front

            this.carcass.BuildPanels(carcassPlate);

            // Hidden, unselectable panels without joints mark the back at carcass depth and the
            // front at Y 0; they are handed to every zone below as its front and back limits.
            var virtualBack = Panel3.GetOrCreate(this, "Virtuelle Rückwand", "vRW", cabinetHeight, cabinetWidth,
                VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new Vector3(0, cabinetDepth, 0),
                Panel3.FrontOrientation);
            virtualBack.IsHidden = true;
            virtualBack.IsSelectable = false;
            virtualBack.Joint = SurfaceKind.None;

            var virtualFront = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR", cabinetHeight, cabinetWidth,
                VirtualMaterials.VirtualPanelBottom, false, noEdge, noEdge, noEdge, noEdge, new Vector3(0, 0, 0),
                Panel3.FrontOrientation);
            virtualFront.IsHidden = true;
            virtualFront.IsSelectable = false;
            virtualFront.Joint = SurfaceKind.None;

            #endregion
            #region Bearbeitungsfächer

            // Each compartment is bounded left by the left side or middle side index − 1 and right
            // by middle side index or the right side; e.g. compartment 1 of 3 lies between middle
            // sides 0 and 1.
            for (var zoneIndex = 0; zoneIndex < compartmentCount; zoneIndex++)
            {
                if (zones[zoneIndex] != null)
                {
                    var leftPanel = zoneIndex == 0 ? leftSide : middleSides[zoneIndex - 1];
                    var rightPanel = zoneIndex == compartmentCount - 1 ? rightSide : middleSides[zoneIndex];
                    Panel3 lowerPanel = null;
                    Panel3[] upperPanels = null;

                    // Continuous construction gives each compartment its own top and bottom board,
                    // while carcass construction hands every compartment the shared pair.
                    if (constructionType.CurrentValue == optionContinuousConstruction)
                    {
                        //Endlosbauweise

                        upperPanels = new Panel3[1];
                        upperPanels[0] = topBoards[zoneIndex];

                        lowerPanel = bottomBoards[zoneIndex];
                    }
                    else
                    {
                        //Korpusbauweise

                        upperPanels = new Panel3[1];
                        upperPanels[0] = topBoard; //Oberboden

                        lowerPanel = bottomBoard; //Unterboden
                    }

                    zones[zoneIndex].KonstruktionBerechnen(leftPanel, rightPanel, upperPanels, lowerPanel, virtualFront, virtualBack);
                }
            }

            // Runs after all zones are built.
            ElementCopier.CopySectionElements(this);

            #endregion

            #region Bemaßungen berechnen

            // Unused doors stay null in this array and are skipped by every check below.
            var doors = new[] { door1, door2, door3, door4 };

            foreach (var door in doors)
            {
                // Width must be at least a third of height: a single 700 door with a 2000 carcass
                // is 2103 high, 2103 / 3 = 701, so it is flagged.
                if (door != null && door.Height < door.Width / 3)
                    Segments.Add(new PartInfo("Verhältnis Höhe/Breite!",
                        "Die Türbreite sollte mind. 1/3 der Türhöhe haben!",
                        new Vector3(door.PositionX, door.PositionY, door.PositionZ), door.Width, door.Height,
                        door.Thickness, Description));
            }

            // Default limits apply to one and two doors; three and four doors get narrower ranges
            // below, each with its own message.
            var minDoorWidth = 600; //min Breite
            var maxDoorWidth = 2000; //max Breite
            var widthMessage = "Beim TopLineXL 1 & 2 Türig, sollte die Schiebetürbreite zwischen " +
                               minDoorWidth + " - " + maxDoorWidth + " mm liegen!";

            if (doorCount == 3)
            {
                //3Türig
                minDoorWidth = 750;
                maxDoorWidth = 1350;
                widthMessage = "Beim TopLineXL 3 Türig, sollte die Schiebetürbreite zwischen " +
                               minDoorWidth + " - " +
                               maxDoorWidth + " mm liegen!";
            }

            if (doorCount == 4)
            {
                //4Türig
                minDoorWidth = 650;
                maxDoorWidth = 1000;
                widthMessage = "Beim TopLineXL 4 Türig, sollte die Schiebetürbreite zwischen " +
                               minDoorWidth + " - " +
                               maxDoorWidth + " mm liegen!";
            }

            //Auf die Türbreite prüfen

            foreach (var door in doors)
            {
                // Height is the horizontal door width here, so four 640 doors fall below the 650
                // minimum and each gets a segment.
                if (door != null)
                    if (door.Height < minDoorWidth || door.Height > maxDoorWidth)
                    {
                        var widthInfo = new PartInfo("Türbreite!", widthMessage,
                            new Vector3(door.PositionX, door.PositionY, door.PositionZ),
                            door.Width, door.Height, door.Thickness, Description);
                        Segments.Add(widthInfo);
                    }
            }

            //Auf die Türhöhe prüfen

            foreach (var door in doors)
            {
                // Width is the vertical size (carcass height + 103), so any carcass above 2897
                // flags every door.
                if (door != null && door.Width > 3000)
                {
                    var heightInfo = new PartInfo("Türhöhe max. 3000 mm!",
                        "Die Höhe der Schiebetür darf 3000 mm nicht überschreiten!",
                        new Vector3(door.PositionX, door.PositionY, door.PositionZ), door.Width, door.Height,
                        door.Thickness, Description);

                    Segments.Add(heightInfo);
                }
            }

            //Bemaßung

            leftSide.annotations.FrontLines.Add(new DrawingPanel.Linie(leftSide, -219, -this.plannedPlinthHeight.Value - 100, -219,
                -this.plannedPlinthHeight.Value, DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.FrontLines.Add(new DrawingPanel.Linie(leftSide, -219, -this.plannedPlinthHeight.Value,
                this.carcassWidth.Value + 181, -this.plannedPlinthHeight.Value, DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.FrontLines.Add(new DrawingPanel.Linie(leftSide, this.carcassWidth.Value + 181,
                -this.plannedPlinthHeight.Value - 100, this.carcassWidth.Value + 181, -this.plannedPlinthHeight.Value,
                DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.SideLines.Add(new DrawingPanel.Linie(leftSide, -100, -this.plannedPlinthHeight.Value - 100, -100,
                -this.plannedPlinthHeight.Value, DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.SideLines.Add(new DrawingPanel.Linie(leftSide, -100, -this.plannedPlinthHeight.Value,
                this.carcassDepth.Value + 100, -this.plannedPlinthHeight.Value, DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.SideLines.Add(new DrawingPanel.Linie(leftSide, this.carcassDepth.Value + 100,
                -this.plannedPlinthHeight.Value - 100, this.carcassDepth.Value + 100, -this.plannedPlinthHeight.Value,
                DrawingPanel.ZeichenStift.RotDick));

            // The same markers at ceiling level (room height minus plinth height), with the ticks
            // pointing upward.
            leftSide.annotations.FrontLines.Add(new DrawingPanel.Linie(leftSide, -219,
                this.roomHeight.Value - this.plannedPlinthHeight.Value + 100, -219,
                this.roomHeight.Value - this.plannedPlinthHeight.Value, DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.FrontLines.Add(new DrawingPanel.Linie(leftSide, -219, this.roomHeight.Value - this.plannedPlinthHeight.Value,
                this.carcassWidth.Value + 181, this.roomHeight.Value - this.plannedPlinthHeight.Value,
                DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.FrontLines.Add(new DrawingPanel.Linie(leftSide, this.carcassWidth.Value + 181,
                this.roomHeight.Value - this.plannedPlinthHeight.Value, this.carcassWidth.Value + 181,
                this.roomHeight.Value - this.plannedPlinthHeight.Value +
                100, DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.SideLines.Add(new DrawingPanel.Linie(leftSide, -100,
                this.roomHeight.Value - this.plannedPlinthHeight.Value + 100, -100,
                this.roomHeight.Value - this.plannedPlinthHeight.Value, DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.SideLines.Add(new DrawingPanel.Linie(leftSide, -100,
                this.roomHeight.Value - this.plannedPlinthHeight.Value, this.carcassDepth.Value + 100,
                this.roomHeight.Value - this.plannedPlinthHeight.Value, DrawingPanel.ZeichenStift.RotDick));

            leftSide.annotations.SideLines.Add(new DrawingPanel.Linie(leftSide, this.carcassDepth.Value + 100,
                this.roomHeight.Value - this.plannedPlinthHeight.Value, this.carcassDepth.Value + 100,
                this.roomHeight.Value - this.plannedPlinthHeight.Value + 100, DrawingPanel.ZeichenStift.RotDick));

            //Sonderprüfungen: Luft zur Decke: mind. 105

            if (ceilingGap.Value < 105)
                Segments.Add(new PartInfo("Luft zur Raumdecke zu gering",
                    "Die Luft zur Raumdecke ist zu gering", new Vector3(-200,
                        -100, this.roomHeight.Value - this.plannedPlinthHeight.Value), 100, this.carcassWidth.Value + 400,
                    this.carcassDepth.Value + 200, this.Description));

            #endregion

            #region Ergebnisliste überprüfen

            // Removes boards whose number is below the Slot raised at the start; the index steps
            // back after RemoveAt because the next board moves into the freed position.
            for (var boardIndex = 0; boardIndex < Boards.Count; boardIndex++)
                if (Boards[boardIndex].BoardNumber < Slot)
                {
                    Boards.RemoveAt(boardIndex);
                    boardIndex--;
                }

            #endregion
        }

        /// <summary>
        /// All carcass joints use the selected connector, passing 0 and 20 as the last two
        /// arguments.
        /// </summary>
        private void Connect(Panel3 board, Panel3 side, Side position)
        {
            PartConnector.ConnectByItem(board, side, position, carcassConnector.CurrentValue, 0, 20);
        }

        /// <summary>
        /// Door height is carcass height + 103, placed at Z −43, and the same edge style goes on
        /// all four edges. The height is passed first and the horizontal width second, which is why
        /// Finish reads the door width from Height.
        /// </summary>
        private Panel3 CreateDoor(string name, string partCode, float doorWidth, float posX, float posY, bool horizontalGrain,
            ItemStyle edge)
        {
            return Panel3.GetOrCreate(this, name, partCode, carcassHeight.Value + 103, doorWidth, doorPlate, horizontalGrain, edge,
                edge, edge, edge, new Vector3(posX, posY, -43), Panel3.FrontOrientation);
        }

        /// <summary>
        /// Front-lane and rear-lane doors get different carrier codes. Upper carriers sit 50 from
        /// the Width end and lower ones 48 from the start, each 129 in from both Height ends.
        /// </summary>
        private void AddDoorCarriers(Panel3 door, bool frontLane)
        {
            var upperCarrier = frontLane ? "TXL_TVO" : "TXL_THO";
            var lowerCarrier = frontLane ? "TXL_TVU" : "TXL_THU";

            new Piece(door, "", upperCarrier, "silber", new Vector3(door.Width - 50, 129, door.Thickness), new Vector3());
            new Piece(door, "", upperCarrier, "silber", new Vector3(door.Width - 50, door.Height - 129, door.Thickness), new Vector3());
            new Piece(door, "", lowerCarrier, "silber", new Vector3(48, 129, door.Thickness), new Vector3());
            new Piece(door, "", lowerCarrier, "silber", new Vector3(48, door.Height - 129, door.Thickness), new Vector3());
        }

        /// <summary>
        /// Doors lighter than 30 get the light soft-stop article, all others the heavy one; Finish
        /// calls this only for the first door.
        /// </summary>
        private void AddRunnerSet(Panel3 door, string runnerArticle, string lightSoftStopArticle, string heavySoftStopArticle)
        {
            new Piece(door, runnerArticle, "", "", new Vector3(), new Vector3());

            //Dämpfung nach Türgewicht
            if (door.Weight < 30)
                new Piece(door, lightSoftStopArticle, "", "", new Vector3(), new Vector3());
            else
                new Piece(door, heavySoftStopArticle, "", "", new Vector3(), new Vector3());
        }

        /// <summary>
        /// Extruded over door.Height, the horizontal door width, positioned at the Width end and
        /// 5.6 behind the door's outer face.
        /// </summary>
        private void AddCoverProfile(Panel3 door)
        {
            new Piece(door, articleCoverProfile, "silber", new Vector3(door.Width, 0, door.Thickness - 5.6f),
                new Vector3(-90, 90, 0), door.Height, coverProfileContour, 0, 0, 0, 0);
        }

        /// <summary>
        /// Every handle uses the current handle choice, its X and Y distances and vertical
        /// orientation; only the door, the edge and the machining flag vary per call.
        /// </summary>
        private void AddHandle(Panel3 door, GripPosition position, bool withMachining)
        {
            HandleCatalog.BuildHandleLayout(handleSelect.CurrentValue, door, position, Side.Standard, handleDistanceX.Value,
                handleDistanceY.Value, HandleOrientation.Vertical, withMachining);
        }
    }
}
