/*
 * Configures and builds a cabinet that sits under a roof slope on one side of a room. The
 * constructor creates every setting input with its default, builds a Roof from the room
 * measurements, picks the board and edge styles for the chosen thickness, derives the shelf size,
 * creates a CarcassPanelBuilder and then calls Initialize. Initialize rebuilds the Values and
 * TemplateValues lists, clamps inconsistent measurements, pushes them into the roof, writes the
 * derived carcass sizes back into the locked inputs, and plans one CabinetSectionPlanner per
 * section. Finish then draws the roof and wall outlines on a hidden virtual back wall, creates the
 * outer and middle side panels, and lets each planned section build its sloped panels between
 * them. Finish reads sections, shelfWidth, board and divisionInput.Formatter as Initialize last
 * left them, so Initialize has to run after input changes and before Finish.
 */
using System.Collections.Generic;
using System;
using graficInterface;
namespace Core
{
    /// <summary>
    /// Placement item for the side-slope cabinet; the public properties from Index to HasDrawer
    /// only read and write the backing fields declared further down, and all geometry work happens
    /// in the constructor, Initialize and Finish.
    /// </summary>
    class SlopedSideCabinet : IPlacementItem
    {
        /// <summary>
        /// Heading entry placed in Values just before slopeSideSelect.
        /// </summary>
        private SettingItem slopeSideGroup; //Dachschrägenseite
        private string leftText;
        private string rightText;
        /// <summary>
        /// Option list for slopeSideSelect; Initialize treats leftText as a left slope and any
        /// other current value as a right slope.
        /// </summary>
        private String[] sideOptions;
        /// <summary>
        /// Its current value sets slopeDirection in Initialize, which decides which side panel is
        /// full height and which one is mitred in Finish.
        /// </summary>
        private PulldownControl slopeSideSelect;

        //Aufmaß
        private SettingItem measurementGroup; //AufmaßGruppe
        /// <summary>
        /// roomHeight, kneeWallHeight, roomWidth and flatCeilingWidth are the room inputs passed to
        /// the Roof; Initialize zeroes kneeWallHeight or flatCeilingWidth when they exceed the room
        /// height or width.
        /// </summary>
        private NumericInput roomHeight; //RaumHöhe
        private NumericInput kneeWallHeight; //KniestockHöhe
        private NumericInput roomWidth; //RaumBreite
        private NumericInput flatCeilingWidth; //BreiteGradeDecke
        /// <summary>
        /// Locked input; Initialize overwrites it with roof.Angle rounded to two decimals, so it is
        /// a display of the derived angle rather than a setting.
        /// </summary>
        private NumericInput slopeAngle; //Winkel der Schräge
        private SettingItem carcassGroup; //KorpusmaßeGruppe
        /// <summary>
        /// The left and right distances are turned into abutSideDistance and oppositeSideDistance
        /// according to the slope direction before they reach the roof; both are reset to 0 when
        /// together they reach or exceed the room width.
        /// </summary>
        private NumericInput distanceLeft; //AbstandLinks
        private NumericInput distanceRight; //AbstandRechts
        private NumericInput distanceBottom; //AbstandUnten
        private NumericInput distanceTop; //AbstandOben
        private NumericInput distanceSlope; //AbstandSchraege
        /// <summary>
        /// Locked; Initialize fills it from roof.TotalHeight rounded to one decimal, and
        /// DisplayName prints it.
        /// </summary>
        private NumericInput carcassHeight; //Korpushöhe
        /// <summary>
        /// Locked; Initialize fills it from roof.LeftWallHeight.
        /// </summary>
        private NumericInput carcassKneeWallHeight; //KorpusKniestockHöhe
        /// <summary>
        /// Locked; Initialize fills it from roof.WallWidth.
        /// </summary>
        private NumericInput carcassWidth; //Korpusbreite
        /// <summary>
        /// Locked; Initialize fills it from roof.RightWallHeight.
        /// </summary>
        private NumericInput carcassFlatCeilingWidth; //KorpusBreiteGradeDecke
        /// <summary>
        /// The only carcass size the user sets directly; Initialize copies it into sideDepth, which
        /// every side panel uses as its depth.
        /// </summary>
        private NumericInput carcassDepth; //Korpus-Tiefe

        //Korpusmaterial wählen im Korpusmaterialordner
        private SettingItem materialGroup; //Material
        /// <summary>
        /// The two thickness labels are compared with boardThickness.CurrentValue; only
        /// thickness19Text selects the 19 series, any other value selects the 30 series inputs,
        /// board and edges.
        /// </summary>
        private String thickness19Text;
        private String thickness30Text;
        private String[] thicknessOptions;
        private PulldownControl boardThickness; //Plattenstärke

        /// <summary>
        /// The 19 series pair goes into TemplateValues and, when selected, into Values; its
        /// material name is looked up through BoardCatalog.GetBoard.
        /// </summary>
        private PulldownControl materialType19; //KorpMaterialTyp
        private PulldownControl material19; //KorpMaterial
        /// <summary>
        /// The 30 series pair is shown in Values only when the thickness is not thickness19Text and
        /// is never added to TemplateValues.
        /// </summary>
        private PulldownControl materialType30; //KorpusMaterialTyp_30er
        private PulldownControl material30; //KorpMaterial_30er

        //Korpusbekantung wählen im Korpusbekantungordner
        private SettingItem edgeGroup; //Bekantung

        /// <summary>
        /// Edge choices for the 19 series; each is resolved with BoardCatalog.GetEdgeBanding
        /// against the current board into frontEdge, backEdge, topEdge and bottomEdge.
        /// </summary>
        private PulldownControl edgeFront19; //KantenVorne
        private PulldownControl edgeBack19; //KantenHinten
        private PulldownControl edgeTop19; //KantenOben
        private PulldownControl edgeBottom19; //KantenUnten

        /// <summary>
        /// Edge choices for the 30 series, resolved the same way when that thickness is selected.
        /// </summary>
        private PulldownControl edgeFront30; //KantenVorne_30er
        private PulldownControl edgeBack30; //KantenHinten_30er
        private PulldownControl edgeTop30; //KantenOben_30er
        private PulldownControl edgeBottom30; //KantenUnten_30er

        private SettingItem connectorGroup;//Korpusverbinder
        /// <summary>
        /// Finish compares its value with item_DuebelUndRastex15 and passes the result as a bool to
        /// each section's CreateSlopedPanels.
        /// </summary>
        private PulldownControl connectorStraight;//Korpusverbinder in 90°
        /// <summary>
        /// Has a single option; within this class it is only added to Values.
        /// </summary>
        private PulldownControl connectorSloped;//Korpusverbinder in der Schräge

        //Maßliche Verschiebung der Korpusteile zur Aufmachung der anstoßseitigen Fronten
        //linke Seite
        //there are fitters who have a hard time to understand how the backboard of the cupboard is constructed
        //so they make one side from the back edge shorter which makes life a little simpler
        private SettingItem leftSideOffsetGroup; //Kantenverschiebung linke Seite
        /// <summary>
        /// Offsets added to the left side panel in Finish: top and bottom lengthen its height,
        /// front and back lengthen its depth; bottom and front also shift its position so the extra
        /// material extends downward and forward.
        /// </summary>
        private NumericInput leftSideTop; //AufmassB_SL_oben
        private NumericInput leftSideBottom; //AufmassB_SL_unten
        private NumericInput leftSideFront; //AufmassB_SL_vorne
        private NumericInput leftSideBack; //AufmassB_SL_hinten

        //rechte Seite
        private SettingItem rightSideOffsetGroup; //Kantenverschiebung rechten Seite
        /// <summary>
        /// Same offsets for the right side panel; as on the left, the front value is not added to
        /// Values in Initialize, unlike top, bottom and back.
        /// </summary>
        private NumericInput rightSideTop; //AufmassB_SR_oben
        private NumericInput rightSideBottom; //AufmassB_SR_unten
        private NumericInput rightSideFront; //AufmassB_SR_vorne
        private NumericInput rightSideBack; //AufmassB_SR_hinten

        //Tragboden
        private float shelfWidth;//Tragbodenbreite
        /// <summary>
        /// Inner width left for sections after subtracting side panels; used for the single-carcass
        /// section and as the length handed to the division formatter.
        /// </summary>
        private float shelfLength;//Tragbodenlänge

        private SettingItem carcassSizeGroup;//Korpusmaterial
        private NumericInput carcassHeightInput;//KorpusHöhe
        private NumericInput carcassWidthInput;//KorpusBreite
        private SettingItem divisionGroup;//Korpusaufteilung
        private String continuousText;
        private String singleCarcassText;
        private String[] divisionOptions;
        /// <summary>
        /// Chooses between continuousText (sections split by divisionInput) and singleCarcassText
        /// (one section spanning shelfLength).
        /// </summary>
        private PulldownControl divisionSelect;//Korpusaufteilung
        /// <summary>
        /// Division text read by the formatter; it is shown in Values only in continuous mode, but
        /// its formatter is re-parsed on every Initialize regardless.
        /// </summary>
        private PanelInputField divisionInput;//Sonderaufteilung
        /// <summary>
        /// Planners persist across Initialize calls; an entry is created only when its slot is
        /// missing or null, otherwise the existing one is reconfigured, so entries from an earlier
        /// larger section count stay in the list.
        /// </summary>
        private List<CabinetSectionPlanner> sections;
        /// <summary>
        /// Set to 0 and recounted by Initialize; only sections with a positive width are counted.
        /// </summary>
        private int sectionCount;//Anzahl der Fächer
        private Roof roof;
        /// <summary>
        /// Distance on the side the slope rises from: distanceLeft for a left slope, distanceRight
        /// otherwise; oppositeSideDistance gets the other one.
        /// </summary>
        private float abutSideDistance;//anstoßseite

        //Aufmaßvariablen
        private float oppositeSideDistance;//gegenüberliegender Seite
        /// <summary>
        /// Not assigned before the constructor first reads it, so the constructor's roof uses the
        /// enum's default value; Initialize then sets it from slopeSideSelect and re-dimensions the
        /// roof.
        /// </summary>
        private SlopeDirection slopeDirection;
        /// <summary>
        /// Copy of carcassDepth.Value taken in Initialize; Finish uses it for side panel depth and
        /// for the virtual back wall position.
        /// </summary>
        private float sideDepth;

        /// <summary>
        /// boardSet is chosen by material name; board is its Sidebar for the 19 series or its
        /// Summary for the 30 series, and board.Width serves as the panel thickness in every
        /// position calculation.
        /// </summary>
        private ReportLayout boardSet;
        private DisplayItem board;
        private ItemStyle frontEdge;
        private ItemStyle backEdge;
        private ItemStyle topEdge;
        private ItemStyle bottomEdge;
        /// <summary>
        /// Created once in the constructor with the three carcass size inputs and the roof;
        /// Initialize calls BuildPanelList and Finish calls AddPanelGeometry on it.
        /// </summary>
        private CarcassPanelBuilder panelBuilder;

        
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }
        /// <summary>
        /// Build counter: Finish increments it before creating panels and afterwards drops every
        /// board whose BoardNumber is below the new value.
        /// </summary>
        public int Slot
        {
            get
            {
                return slot;
            }
            set
            {
                slot = value;
            }
        }
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }
        public int Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        /// <summary>
        /// Builds a three-line description; the size line reads the locked carcass inputs, so it
        /// shows the values Initialize last derived from the roof, in the order height, width,
        /// depth.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string txt = "";
                txt += "Schrank mit Dachschräge seitlich";
                txt += "\n(BHT): " + carcassHeight.Value + " x " + carcassWidth.Value + " x " + carcassDepth.Value + " mm";
                txt += "\nAnschnitt der Blendenschmiegen bauseits!";
                return txt;
            }
        }
        public Dictionary<string, string> Attributes
        {
            get
            {
                return attributes;
            }
            set
            {
                attributes = value;
            }
        }
        public string Material
        {
            get
            {
                return material;
            }
            set
            {
                material = value;
            }
        }
        public float Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        public float Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        public float Depth
        {
            get
            {
                return depth;
            }
            set
            {
                depth = value;
            }
        }
        public float OffsetX
        {
            get
            {
                return offsetX;
            }
            set
            {
                offsetX = value;
            }
        }
        public float OffsetY
        {
            get
            {
                return offsetY;
            }
            set
            {
                offsetY = value;
            }
        }
        public float OffsetZ
        {
            get
            {
                return offsetZ;
            }
            set
            {
                offsetZ = value;
            }
        }
        public float MinGap
        {
            get
            {
                return minGap;
            }
            set
            {
                minGap = value;
            }
        }
        public float MaxGap
        {
            get
            {
                return maxGap;
            }
            set
            {
                maxGap = value;
            }
        }
        public float Spacing
        {
            get
            {
                return spacing;
            }
            set
            {
                spacing = value;
            }
        }
        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
            }
        }
        public List<Panel3> Boards
        {
            get
            {
                return boards;
            }
            set
            {
                boards = value;
            }
        }
        public List<Piece> Fittings
        {
            get
            {
                return fittings;
            }
            set
            {
                fittings = value;
            }
        }
        public List<IValueEntry> Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }
        public List<IValueEntry> TemplateValues
        {
            get
            {
                return templateValues;
            }
            set
            {
                templateValues = value;
            }
        }
        public List<PartInfo> Segments
        {
            get
            {
                return segments;
            }
            set
            {
                segments = value;
            }
        }
        public List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get
            {
                return collisionSpaces;
            }
            set
            {
                collisionSpaces = value;
            }
        }
        public List<IValidatable> Validators
        {
            get
            {
                return validators;
            }
            set
            {
                validators = value;
            }
        }
        public bool HasHandle
        {
            get
            {
                return hasHandle;
            }
            set
            {
                hasHandle = value;
            }
        }
        public bool HasLight
        {
            get
            {
                return hasLight;
            }
            set
            {
                hasLight = value;
            }
        }
        public bool HasDrawer
        {
            get
            {
                return hasDrawer;
            }
            set
            {
                hasDrawer = value;
            }
        }

        int index;

        int slot;
        string code;
        string label;
        int level;
        string description;
        Dictionary<string, string> attributes;
        string material;
        float height;
        float width;
        float depth;
        float offsetX;
        float offsetY;
        float offsetZ;
        float minGap;
        float maxGap;
        float spacing;
        bool isActive;
        List<Panel3> boards;
        List<Piece> fittings;
        List<IValueEntry> values;
        List<IValueEntry> templateValues;
        List<PartInfo> segments;
        List<CollisionChecker.KollisionsRaum> collisionSpaces;
        List<IValidatable> validators;
        bool hasHandle;
        bool hasLight;
        bool hasDrawer;
        /// <summary>
        /// The order matters: inputs first, then the roof from their values, then board and edges,
        /// then shelf sizes that need both, then panelBuilder which needs the roof, and finally
        /// Initialize which needs all of them.
        /// </summary>
        public SlopedSideCabinet()
        {
            //Basisdaten
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0;
            // The same text is used as the prefix of most input keys below.
            Code = "DSSEITLICH";//prefix
            Description = UniqueNameGenerator.MakeUniqueName("Korpus");
            Label = "Dachschr" + ((char)228) + "ge seitlich";
            Attributes = new Dictionary<string, string>();
            Material = "Generator f" + ((char)252) + "r Dachschr" + ((char)228) + "genschr" + ((char)228) + "nke";
            Level = 1;

            //variableInit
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




            //Welche Dachschrägenseite 
            slopeSideGroup = new SettingItem("Dachschr" + ((char)228) + "genseite"
                , "Korpus", true);
            leftText = "Links";
            rightText = "Rechts";
            sideOptions = new String[]{leftText, rightText};
            // Defaults to leftText, so a new cabinet starts as a left slope once Initialize runs.
            slopeSideSelect = new PulldownControl("DachschrägenRichtung", "Seite der Dachschr" + ((char)228) + "ge", ""
                , "DSSEITLICH", sideOptions, leftText, "Korpus", true);


            //Aufmaß:
            measurementGroup = new SettingItem("Aufma" + ((char)223) + " / Raumma" + ((char)223) + "e","Korpus",true);
            roomHeight = new NumericInput("RaumHöhe", "Raumh" + ((char)246) + "he", "DSSEITLICH\\Raumh" + ((char)246) + "he"
                , 2450, 0, 9999, "Korpus",true);
            kneeWallHeight = new NumericInput("KniestockHöhe", "Kniestockh" + ((char)246) + "he"
                , "DSSEITLICH\\Kniestockh" + ((char)246) + "he", 600, 0, 9999, "Korpus", true);
            roomWidth = new NumericInput("RaumBreite", "Raumbreite", "DSSEITLICH\\Raumbreite", 2450, 0, 9999, "Korpus", true);
            flatCeilingWidth = new NumericInput("BreiteGradeDecke", "Breite der geraden Decke", "DSSEITLICH\\BreiteGradeDecke"
                , 600, 0, 9999, "Korpus", true);
            slopeAngle = new NumericInput("Winkel", "Winkel zwischen Boden und Schr" + ((char)228) + "ge"
                , "DSSEITLICH\\Raumwinkel", 45, 0, 9999, "Korpus", true);
            // Locked because Initialize overwrites it with the angle the roof derives from the
            // other room measurements.
            slopeAngle.IsLocked = true;


            //Korpusmaßen
            carcassGroup = new SettingItem("Korpusma" + ((char)223) + "e","Korpus",true);
            distanceLeft = new NumericInput("AbstandLinks", "Abstand links", "DSSEITLICH\\AbstLinks", 60, 0, 9999, "Korpus", true);
            distanceRight = new NumericInput("AbstandRechts", "Abstand rechts", "DSSEITLICH\\AbstRechts", 60, 0, 9999, "Korpus", true);
            distanceBottom = new NumericInput("AbstandUnten", "Abstand unten", "DSSEITLICH\\AbstUnten", 100, 0, 9999, "Korpus", true);
            distanceTop = new NumericInput("AbstandOben", "Abstand oben", "DSSEITLICH\\AbstOben", 60, 0, 9999, "Korpus", true);
            distanceSlope = new NumericInput("AbstandSchräge", "Abstand zur Schr" + ((char)228) + "ge", "DSSEITLICH\\AbstSchräge", 60, 0, 9999, "Korpus", true);
            carcassHeight = new NumericInput("KorpusGesamtHöhe", "Korpush" + ((char)246) + "he", "DSSEITLICH\\Korpush" + ((char)246) + "he", 2290, 0, 9999, "Korpus", true);
            // The four derived carcass sizes are locked for the same reason: Initialize recomputes
            // them from the roof on every call.
            carcassHeight.IsLocked = true;
            carcassKneeWallHeight = new NumericInput("KorpusKniestockHöhe", "Korpus-Kniestockh" + ((char)246) + "he"
                , "DSSEITLICH\\KorpusKniestock", 475.1f, 0, 9999, "Korpus", true);
            carcassKneeWallHeight.IsLocked = true;
            carcassWidth = new NumericInput("KorpusGesamtBreite", "Korpusbreite", "DSSEITLICH\\Korpusbreite", 2330, 0, 9999, "Korpus", true);
            carcassWidth.IsLocked = true;
            carcassFlatCeilingWidth = new NumericInput("KorpusBreiteGradeDecke", "Korpusbreite (gerade Decke)", "DSSEITLICH\\KorpusGradeDecke", 515.1f, 0, 9999, "Korpus", true);
            carcassFlatCeilingWidth.IsLocked = true;
            // Its value becomes sideDepth in Initialize, which is also where Finish places the
            // virtual back wall.
            carcassDepth = new NumericInput("KorpusTiefe", "Korpustiefe (ohne Aufschlagende Fronten)", "DSSEITLICH\\Korpustiefe", 600, 150, 1000, "Korpus", true);
            
            //wichtige vorbelegung
            materialGroup = new SettingItem("Material", "Korpus", true);
            thickness19Text = "ca. 19mm";
            thickness30Text = "25 - 30mm";
            thicknessOptions = new string[]{thickness19Text,thickness30Text};
            // Defaults to thickness19Text, so the 19 series is active unless the user changes it.
            boardThickness = new PulldownControl("KorpusMaterialDicke", "Plattenst" + ((char)228) + "rke", "KORPUS\\KorpusMaterial", "", thicknessOptions, thickness19Text, "Korpus", true);
            materialType19 = new PulldownControl("KorpusMaterialTyp", "KorpusmaterialTyp", "KORPUS\\KorpusMaterial", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, "Korpus", true, ItemCode.ItemCode01);
            // material19 and material30 start without items or a default; each is then paired with
            // its type pulldown through the Platten objects created below.
            material19 = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode02);
            materialType30 = new PulldownControl("KorpusMaterialTyp_30er", "KorpusmaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, "Korpus", true);
            material30 = new PulldownControl("KorpusMaterial_30er", "Korpusmaterial", "", "", null, null, "Korpus", true);
            edgeGroup = new SettingItem("Bekantung","Korpus",true);
            // Links the 19 series type and material pulldowns together.
            BoardPulldownControls.Platten_Korpus_19er pl19 = new BoardPulldownControls.Platten_Korpus_19er(this.materialType19, this.material19);
            edgeFront19 = new PulldownControl("KorpusBekantungVorne", "Bekantung vorne"
                , "DSSEITLICH\\KanteVorne", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, "Korpus", true, ItemCode.ItemCode03);
            // Each Kanten object pairs the type pulldown with one edge pulldown and a default:
            // front edges use Dekorgleich, the back, top and bottom edges use KeineKante, matching
            // their DecorEntry or NoneEntry initial values.
            BoardPulldownControls.Kanten_Korpus_19er k19v = new BoardPulldownControls.Kanten_Korpus_19er(this.materialType19
                , this.edgeFront19,BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBack19 = new PulldownControl("KorpusBekantungHinten", "Bekantung hinten"
                , "DSSEITLICH\\KanteHinten", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode04);
            BoardPulldownControls.Kanten_Korpus_19er k19h = new BoardPulldownControls.Kanten_Korpus_19er(this.materialType19
                , this.edgeBack19,BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeTop19 = new PulldownControl("KorpusBekantungOben", "Bekantung oben (nur gerade Bauteilkanten)"
                , "DSSEITLICH\\KanteOben", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode05);
            BoardPulldownControls.Kanten_Korpus_19er k19o = new BoardPulldownControls.Kanten_Korpus_19er(this.materialType19
                , this.edgeTop19,BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeBottom19 = new PulldownControl("KorpusBekantungUnten", "Bekantung unten", "DSSEITLICH\\KanteUnten", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode06);
            BoardPulldownControls.Kanten_Korpus_19er k19u = new BoardPulldownControls.Kanten_Korpus_19er(this.materialType19
                , this.edgeBottom19, BoardPulldownControls.StdWert_Kante.KeineKante);

            // Same linking for the 30 series type and material pulldowns.
            BoardPulldownControls.Platten_Korpus_30er pl30 = new BoardPulldownControls.Platten_Korpus_30er(this.materialType30, this.material30);
            edgeFront30 = new PulldownControl("KorpusBekantungVorne_30er", "Bekantung vorne"
                , "DSSEITLICH\\KanteVorne", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.DecorEntry, "Korpus", true);
            BoardPulldownControls.Kanten_Korpus_30er k30v = new BoardPulldownControls.Kanten_Korpus_30er(this.materialType30
                , this.edgeFront30,BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBack30 = new PulldownControl("KorpusBekantungHinten_30er", "Bekantung hinten"
                , "DSSEITLICH\\KanteHinten", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, "Korpus", true);
            BoardPulldownControls.Kanten_Korpus_30er k30h = new BoardPulldownControls.Kanten_Korpus_30er(this.materialType30
                , this.edgeBack30,BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeTop30 = new PulldownControl("KorpusBekantungOben_30er", "Bekantung oben (nur gerade Bauteilkanten)"
                , "DSSEITLICH\\KanteOben", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, "Korpus", true);
            BoardPulldownControls.Kanten_Korpus_30er k30o = new BoardPulldownControls.Kanten_Korpus_30er(this.materialType30
                , this.edgeTop30,BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeBottom30 = new PulldownControl("KorpusBekantungRechts_30er", "Bekantung unten", "DSSEITLICH\\KanteUnten", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, "Korpus", true);
            BoardPulldownControls.Kanten_Korpus_30er k30u = new BoardPulldownControls.Kanten_Korpus_30er(this.materialType30
                , this.edgeBottom30, BoardPulldownControls.StdWert_Kante.KeineKante);
            connectorGroup = new SettingItem("Korpusverbinder","Korpus",true);
            // Two connector options with item_DuebelUndRastex15 as default; only that default
            // makes Finish pass true to CreateSlopedPanels.
            connectorStraight = new PulldownControl("KorpusVerbinderGrade", "Korpusverbinder (90" + ((char)176) + " Verbindung)", "", "KORPUS\\KVB", new string[]{
                MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, 
                MaterialDefaults.KorpusVerbinder.item_NurDuebel},
                MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true);
            connectorSloped = new PulldownControl("KorpusVerbinderSchräge", "Korpusverbinder (in der Schr" + ((char)228) + "ge)", "", "KORPUS\\KVB",
                new string[] { "Nur Rastex15" },
                "Nur Rastex15", "Korpus", true);

            
            //Aufmaßgeschichten
            //Seite Links
            leftSideOffsetGroup = new SettingItem("Kantenverschiebung linke Seite","Korpus",true);
            // Both offset groups are hidden, while their top, bottom and back inputs are still
            // added to Values and still change the side panels in Finish.
            leftSideOffsetGroup.isVisible = false;
            leftSideFront = new NumericInput("AufmaßSeiteLinksVorne", "Vorne", "", 0, 0, 999, "Korpus", true);
            leftSideBack = new NumericInput("AufmaßSeiteLinksHinten", "Hinten", "KORPUS\\Aufmass\\KSA_LH", 0, 0, 999, "Korpus", true);
            leftSideTop = new NumericInput("AufmaßSeiteLinksOben", "Oben", "KORPUS\\Aufmass\\KSA_LO", 0, 0, 999, "Korpus", true);
            leftSideBottom = new NumericInput("AufmaßSeiteLinksUnten", "Unten", "KORPUS\\Aufmass\\KSA_LU", 0, 0, 999, "Korpus", true);
            //Seite Rechts
            rightSideOffsetGroup = new SettingItem("Kantenverschiebung Rechte Seite","Korpus",true);
            rightSideOffsetGroup.isVisible = false;
            rightSideFront = new NumericInput("AufmaßSeiteRechtsVorne", "Vorne", "", 0, 0, 999, "Korpus", true);
            rightSideBack = new NumericInput("AufmaßSeiteRechtsHinten", "Hinten", "KORPUS\\Aufmass\\KSA_RH", 0, 0, 999, "Korpus", true);
            rightSideTop = new NumericInput("AufmaßSeiteRechtsOben", "Oben", "KORPUS\\Aufmass\\KSA_RO", 0, 0, 999, "Korpus", true);
            rightSideBottom = new NumericInput("AufmaßSeiteRechtsUnten", "Unten", "KORPUS\\Aufmass\\KSA_RU", 0, 0, 999, "Korpus", true);

            //Korpus
            carcassSizeGroup = new SettingItem("Korpus", "Korpus", true);
            carcassHeightInput = new NumericInput("KorpusHöhe", "Korpush" + ((char)246) + "he (ohne Sockel und Blende)", "KORPUS\\KorpusH", 760, 100, 9999, "Korpus", true);
            carcassWidthInput = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS\\KorpusB", 600, 100, 9999, "Korpus", true);
            // materialGroup and edgeGroup are replaced here by new SettingItems; the instances
            // created here are the ones Initialize adds to Values.
            materialGroup = new SettingItem("Korpusmaterial", "Korpus", true);
            edgeGroup = new SettingItem("Korpusbekantung", "Korpus", true);
            divisionGroup = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
            continuousText = "Endlosbauweise";
            singleCarcassText = "Einzelkorpus";
            divisionOptions = new string[] {continuousText,singleCarcassText};
            // Defaults to continuous mode, so sections come from divisionInput's default text.
            divisionSelect = new PulldownControl("Korpusaufteilung", "Korpusaufteilung", "", "", divisionOptions, continuousText, "Korpusaufteilung", true);
            divisionInput = new PanelInputField("LtAufteilung", "Aufteilung", "KORPUS\\Aufteilung\\MS1", "1:1", "Korpusaufteilung", true);
            sections = new List<CabinetSectionPlanner>();
            // Initialize resets this to 0 before counting, so this starting value does not reach
            // the section loop.
            sectionCount = 2;

            // slopeDirection still holds its default here; these values only seed the roof and are
            // recomputed in Initialize.
            this.abutSideDistance = (this.slopeDirection == SlopeDirection.Left) ? distanceLeft.Value : distanceRight.Value;
            this.oppositeSideDistance = (this.slopeDirection == SlopeDirection.Left) ? distanceRight.Value : distanceLeft.Value;
            this.roof = new Roof( slopeDirection, roomHeight.Value, kneeWallHeight.Value, roomWidth.Value, flatCeilingWidth.Value
                , this.abutSideDistance, this.oppositeSideDistance
                , distanceTop.Value,distanceBottom.Value,distanceSlope.Value);


            // Picks the board and edge styles for the current thickness; the same selection is
            // repeated in Initialize, which also shows the matching pulldowns.
            if (boardThickness.CurrentValue == thickness19Text)
            {
                this.boardSet = BoardCatalog.GetBoard(material19.CurrentValue);
                this.board = boardSet.Sidebar;

                this.frontEdge = BoardCatalog.GetEdgeBanding(edgeFront19.CurrentValue,this.board);
                this.backEdge = BoardCatalog.GetEdgeBanding(this.edgeBack19.CurrentValue, this.board);
                this.topEdge = BoardCatalog.GetEdgeBanding(edgeTop19.CurrentValue, this.board);
                this.bottomEdge = BoardCatalog.GetEdgeBanding(edgeBottom19.CurrentValue,this.board);
            }
            else
            {
                this.boardSet = BoardCatalog.GetBoard(material30.CurrentValue);
                this.board = boardSet.Summary;

                this.frontEdge = BoardCatalog.GetEdgeBanding(edgeFront30.CurrentValue, this.board);
                this.backEdge = BoardCatalog.GetEdgeBanding(edgeBack30.CurrentValue, this.board);
                this.topEdge = BoardCatalog.GetEdgeBanding(edgeTop30.CurrentValue, this.board);
                this.bottomEdge = BoardCatalog.GetEdgeBanding(edgeBottom30.CurrentValue, this.board);
            }

            // Converts the angle from degrees to radians before taking the sine; for example a 45
            // degree roof gives sin 0.707, so a 19 mm board contributes 19 / 0.707 = 26.9 mm, to
            // which board thickness divided by LeftSlopeRatio is added.
            this.shelfWidth = this.board.Width / (float)Math.Sin(this.roof.Angle / 180 * Math.PI) + this.board.Width / this.roof.LeftSlopeRatio;
            // With a left wall the width loses two full board thicknesses, e.g. 2330 - 2 * 19 =
            // 2292; without one it loses one board plus shelfWidth, the sloped start on that side.
            if (roof.HasLeftWall)
            {
                this.shelfLength = this.roof.WallWidth - 2 * this.board.Width;
            }
            else
            {
                this.shelfLength = this.roof.WallWidth - 1 * this.board.Width - this.shelfWidth;
            }
            // The origin vector places the builder's panels at the item's own origin.
            this.panelBuilder = new CarcassPanelBuilder(this, carcassHeight, carcassWidth, carcassDepth, new Vector3(0, 0, 0), roof);
            Initialize();
        }
        /// <summary>
        /// Clears and refills Values and TemplateValues on every call so entries are never
        /// duplicated; derived inputs, roof dimensions, board, shelf sizes and section planners are
        /// all recomputed from the current input values.
        /// </summary>
        public void Initialize()
        {
            Values.Clear();
            TemplateValues.Clear();
            // TemplateValues always receive the 19 series material and edge inputs plus
            // panelBuilder's material inputs, whichever thickness is selected.
            TemplateValues.Add(materialType19);
            TemplateValues.Add(material19);

            TemplateValues.Add(edgeFront19);
            TemplateValues.Add(edgeBack19);
            TemplateValues.Add(edgeTop19);
            TemplateValues.Add(edgeBottom19);

            TemplateValues.Add(connectorStraight);
            TemplateValues.Add(panelBuilder.LeftMaterialType);
            TemplateValues.Add(panelBuilder.LeftMaterial);
            TemplateValues.Add(panelBuilder.RightMaterialType);
            TemplateValues.Add(panelBuilder.RightMaterial);
            TemplateValues.Add(panelBuilder.TopMaterialType);
            TemplateValues.Add(panelBuilder.TopMaterial);
            TemplateValues.Add(panelBuilder.DiagonalMaterialType);
            TemplateValues.Add(panelBuilder.DiagonalMaterial);
            TemplateValues.Add(panelBuilder.PlinthSkirtMaterialType);
            TemplateValues.Add(panelBuilder.PlinthSkirtMaterial);

            // Clamps impossible measurements before they reach the roof: a flat ceiling wider than
            // the room is set to 0, e.g. roomWidth 500 with flatCeilingWidth 600 gives 0.
            if (roomWidth.Value < flatCeilingWidth.Value)
            {
                flatCeilingWidth.Value = 0;
            }
            if (roomHeight.Value < kneeWallHeight.Value)
            {
                kneeWallHeight.Value = 0;
            }

            // Uses <= so a sum equal to the room size also resets both distances; e.g. roomWidth
            // 120 with 60 left and 60 right sets both to 0.
            if (roomWidth.Value <= distanceLeft.Value + distanceRight.Value)
            {
                distanceLeft.Value = 0;
                distanceRight.Value = 0;
            }
            if (roomHeight.Value <= distanceTop.Value + distanceBottom.Value)
            {
                distanceTop.Value = 0;
                distanceBottom.Value = 0;
            }

            Values.Add(slopeSideGroup);
            Values.Add(slopeSideSelect);
            if(slopeSideSelect.CurrentValue == leftText)
            {
                slopeDirection = SlopeDirection.Left;
            }
            else
            {
                slopeDirection = SlopeDirection.Right;
            }
            // Recomputed here because slopeDirection may have changed; for a right slope the right
            // distance becomes the abut side distance.
            this.abutSideDistance = (this.slopeDirection == SlopeDirection.Left) ? distanceLeft.Value : distanceRight.Value;
            this.oppositeSideDistance = (this.slopeDirection == SlopeDirection.Left) ? distanceRight.Value : distanceLeft.Value;
            this.roof.SetDimensions(slopeDirection, roomHeight.Value, kneeWallHeight.Value, roomWidth.Value, flatCeilingWidth.Value
                , this.abutSideDistance, this.oppositeSideDistance
                , distanceTop.Value, distanceBottom.Value, distanceSlope.Value);
            this.sideDepth = carcassDepth.Value;
            // Must follow SetDimensions so the angle reflects the new room measurements.
            slopeAngle.Value = (float)System.Math.Round(this.roof.Angle, 2);
            Values.Add(measurementGroup);

            Values.Add(roomHeight);
            Values.Add(kneeWallHeight);
            Values.Add(roomWidth);
            Values.Add(flatCeilingWidth);
            Values.Add(slopeAngle);
            Values.Add(carcassGroup);
            Values.Add(distanceLeft);
            Values.Add(distanceRight);
            Values.Add(distanceBottom);
            Values.Add(distanceTop);
            Values.Add(distanceSlope);

            // Each derived size is rounded to one decimal before being written into its locked
            // input; e.g. a TotalHeight of 2290.04 is stored as 2290.0.
            carcassHeight.Value = (float)System.Math.Round(this.roof.TotalHeight, 1);
            Values.Add(carcassHeight);
            carcassKneeWallHeight.Value = (float)System.Math.Round(this.roof.LeftWallHeight, 1);
            Values.Add(carcassKneeWallHeight);
            carcassWidth.Value = (float)System.Math.Round(this.roof.WallWidth, 1);
            Values.Add(carcassWidth);
            carcassFlatCeilingWidth.Value = (float)System.Math.Round(this.roof.RightWallHeight, 1);
            Values.Add(carcassFlatCeilingWidth);

            Values.Add(carcassDepth);
            Values.Add(materialGroup);
            Values.Add(boardThickness);
            if (boardThickness.CurrentValue == thickness19Text)
            {
                this.boardSet = BoardCatalog.GetBoard(material19.CurrentValue);
                this.board = boardSet.Sidebar;
                Values.Add(materialType19);
                Values.Add(material19);
                Values.Add(edgeGroup);
                Values.Add(edgeFront19);
                Values.Add(edgeBack19);
                Values.Add(edgeTop19);
                Values.Add(edgeBottom19);
                this.frontEdge = BoardCatalog.GetEdgeBanding(edgeFront19.CurrentValue,this.board);
                this.backEdge = BoardCatalog.GetEdgeBanding(this.edgeBack19.CurrentValue, this.board);
                this.topEdge = BoardCatalog.GetEdgeBanding(edgeTop19.CurrentValue, this.board);
                this.bottomEdge = BoardCatalog.GetEdgeBanding(edgeBottom19.CurrentValue,this.board);
            }
            else
            {
                this.boardSet = BoardCatalog.GetBoard(material30.CurrentValue);
                this.board = boardSet.Summary;
                Values.Add(materialType30);
                Values.Add(material30);
                Values.Add(edgeGroup);
                Values.Add(edgeFront30);
                Values.Add(edgeBack30);
                Values.Add(edgeTop30);
                Values.Add(edgeBottom30);
                this.frontEdge = BoardCatalog.GetEdgeBanding(edgeFront30.CurrentValue, this.board);
                this.backEdge = BoardCatalog.GetEdgeBanding(edgeBack30.CurrentValue, this.board);
                this.topEdge = BoardCatalog.GetEdgeBanding(edgeTop30.CurrentValue, this.board);
                this.bottomEdge = BoardCatalog.GetEdgeBanding(edgeBottom30.CurrentValue, this.board);
            }
            Values.Add(connectorGroup);

            Values.Add(connectorStraight);
            Values.Add(connectorSloped);

            //Seite Links
            Values.Add(leftSideOffsetGroup);
            
            // leftSideFront and rightSideFront are not added, so Finish uses whatever value those
            // inputs already hold, 0 by default.
            Values.Add(leftSideTop);
            Values.Add(leftSideBottom);
            Values.Add(leftSideBack);
           
            Values.Add(rightSideOffsetGroup);
           
            Values.Add(rightSideTop);
           
            Values.Add(rightSideBottom);
            
            Values.Add(rightSideBack);

            // Runs after roof, board and derived sizes are current, because panelBuilder holds the
            // carcass inputs and the roof.
            this.panelBuilder.BuildPanelList();

            // Recomputed because board and roof may have changed since the constructor; the
            // division formatter below depends on this shelfLength.
            this.shelfWidth = this.board.Width / (float)Math.Sin(this.roof.Angle / 180 * Math.PI) + this.board.Width / this.roof.LeftSlopeRatio;
            if (roof.HasLeftWall)
            {
                this.shelfLength = this.roof.WallWidth - 2 * this.board.Width;
            }
            else
            {
                this.shelfLength = this.roof.WallWidth - 1 * this.board.Width - this.shelfWidth;
            }
            Values.Add(divisionGroup);
            Values.Add(divisionSelect);


            // The division text is only offered in continuous mode.
            if (divisionSelect.CurrentValue == continuousText) //Bauweise
            {
                Values.Add(divisionInput);
            }
            // The formatter is created on the first call and re-parsed on later calls with the
            // current shelfLength and board thickness, so a changed room width re-validates the
            // same division text.
            if (divisionInput.Formatter == null)
            {
                divisionInput.Formatter = new LinearDivision(divisionInput.Text2, this.shelfLength, this.board.Width);
            }
            else
            {
                divisionInput.Formatter.TryParseDivision(divisionInput.Text2, this.shelfLength, this.board.Width);
            }
            sectionCount = 0;
            List<float> sectionWidths = new List<float>();
            // Single carcass produces exactly one section spanning shelfLength; in continuous mode
            // an invalid formatter leaves sectionCount 0, so no sections are configured and Finish
            // reports the invalid division.
            if (divisionSelect.CurrentValue == singleCarcassText) //Einzelkorpus
            {
                sectionCount = 1;
                sectionWidths.Add(shelfLength);
            }
            else if (divisionInput.Formatter.IsValid)
            {
                // Runs PartCount + 1 times, one spacing per section between sides, and counts only
                // positive spacings; e.g. PartCount 1 with spacings 1136 and 1136 gives
                // sectionCount 2 and widths {1136, 1136}.
                for (int i = 0; i <= divisionInput.Formatter.PartCount; i++)
                {
                    if (divisionInput.Formatter.Spacings[i] > 0)
                    {
                        sectionCount += 1;
                        sectionWidths.Add(divisionInput.Formatter.Spacings[i]);
                    }
                }
            }
            //ab hier baulich
            int fachZaehler = 0;
            // Start x of the first section: one board thickness after a left wall, or shelfWidth
            // when a left slope has no left wall; for a right slope it is always one board
            // thickness.
            float oldLeftPosition = ((roof.HasLeftWall) ? this.board.Width : this.shelfWidth);
            if (roof.Direction == SlopeDirection.Right)
            {
                oldLeftPosition = board.Width;
            }
            // Defaults to 0 when there are no widths, in which case the loop below does not run.
            float dimForThisWidth = sectionWidths.Count > 0 ? sectionWidths[0] : 0f;
            float absoluteTopPosition = 0f;
            for (int i = 1; i <= this.sectionCount; i++)
            {
                
                fachZaehler = i;
                // Each later section starts one previous width plus one middle-side thickness
                // further right; e.g. start 19 with widths 1136 and 1136 puts section 2 at 19 +
                // 1136 + 19 = 1174.
                if (fachZaehler > 1)
                {
                    //wohlgemerkt: die Positionsmarke ist immer oben links
                    //Deshalb
                    oldLeftPosition += (dimForThisWidth + this.board.Width);
                    dimForThisWidth = sectionWidths[fachZaehler - 1];
                }

                // Stays Standard when none of the branches below applies, including after the
                // error message.
                SectionMode fachForm = SectionMode.Standard;
                // Classifies each section by comparing the roof height at its left and right x
                // with TotalHeight using exact float equality: both lower is Open, rising to full
                // height is PartialSlope, full at both ends is FullHeight.
                if(this.roof.Direction == SlopeDirection.Left)//DSLINKS
                { 
                    // On a left slope without a left wall the first section touches the slope
                    // directly and becomes Sloped if its right end already reaches full height,
                    // otherwise Standard.
                    if (fachZaehler == 1 && this.roof.HasLeftWall == false)//aber nicht endlosbauweise
                    {
                        if (this.roof.GetHeightAt(oldLeftPosition + dimForThisWidth) == this.roof.TotalHeight)
                        {
                            fachForm = SectionMode.Sloped;//links schräger fachabschluss
                        }
                        else
                        {
                            fachForm = SectionMode.Standard;//normaler Fachabschluss
                        }
                    }
                    else if (this.roof.GetHeightAt(oldLeftPosition) < this.roof.TotalHeight && this.roof.GetHeightAt(oldLeftPosition + dimForThisWidth) < this.roof.TotalHeight)
                    {
                        fachForm = SectionMode.Open; //kein fachabschluss
                    }
                    else if (this.roof.GetHeightAt(oldLeftPosition) < this.roof.TotalHeight && 
                        this.roof.GetHeightAt(oldLeftPosition + dimForThisWidth) == this.roof.TotalHeight )
                    {
                        fachForm = SectionMode.PartialSlope;
                        
                    }
                    else if (this.roof.GetHeightAt(oldLeftPosition) == this.roof.TotalHeight &&
                        this.roof.GetHeightAt(oldLeftPosition + dimForThisWidth) == this.roof.TotalHeight)
                    {
                        fachForm = SectionMode.FullHeight;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("kann FachForm nicht ermitteln");
                    }
                    // On a left slope the clearance is taken at the section's left x, the lower
                    // end.
                    absoluteTopPosition = (this.roof.GetRafterClearance(oldLeftPosition, this.board.Width));
                }
                else//dsrechts
                {
                    // Mirror of the left case: the last section on a right slope without a left
                    // wall becomes Sloped if its left end is at full height, and a section falling
                    // from full height at its left to lower at its right is PartialSlope.
                    if(fachZaehler == sectionCount && this.roof.HasLeftWall == false)
                    { 
                        if (this.roof.GetHeightAt(oldLeftPosition) == this.roof.TotalHeight)
                        { 
                        fachForm = SectionMode.Sloped;
                        }
                        else
                        {
                            fachForm = SectionMode.Standard;
                        }
                    }
                    else if (this.roof.GetHeightAt(oldLeftPosition) < this.roof.TotalHeight 
                        && this.roof.GetHeightAt(oldLeftPosition + dimForThisWidth) < this.roof.TotalHeight)
                    {
                        fachForm = SectionMode.Open;
                    }
                    else if (this.roof.GetHeightAt(oldLeftPosition) == this.roof.TotalHeight
                        && this.roof.GetHeightAt(oldLeftPosition + dimForThisWidth) < this.roof.TotalHeight)
                    {
                        fachForm = SectionMode.PartialSlope;
                    }
                    else if (this.roof.GetHeightAt(oldLeftPosition) == this.roof.TotalHeight
                        && this.roof.GetHeightAt(oldLeftPosition + dimForThisWidth) == this.roof.TotalHeight)
                    {
                        fachForm = SectionMode.FullHeight;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("kann FachForm nicht ermitteln");
                    }
                    // On a right slope the clearance is taken at the section's right x, the lower
                    // end.
                    absoluteTopPosition = (this.roof.GetRafterClearance(oldLeftPosition + dimForThisWidth, this.board.Width));
                }
                // Count is tested first so the index is never read past the end; new planners are
                // named by their 1-based number, e.g. Korpusaufteilung#Fach_3.
                if (sections.Count < fachZaehler || sections[fachZaehler-1] == null)
                {
                    string fachNamen = "Korpusaufteilung" + "#Fach_" + fachZaehler.ToString();
                    sections.Add(new CabinetSectionPlanner(fachNamen, this.roof, fachForm, this.board));
                }
                //Achtung um die Rahmenkonstruktion in allen Fächern darstellen zu können
                //Muss man hier "FachIndex - 1" nehmen da die Liste ja bei 0 anfängt und die Variable fachZaehler bei 1
                sections[fachZaehler - 1].UpdateConfiguration(oldLeftPosition,
                    dimForThisWidth, absoluteTopPosition, this.carcassDepth.Value
                    , this.board.Width, fachForm);
                // Each section's inputs are appended after the division inputs, in section order.
                Values.AddRange(sections[fachZaehler-1].visibleParts);
                TemplateValues.AddRange(sections[fachZaehler - 1].templateParts);
            }


        }
        /// <summary>
        /// Builds the panel set for the current settings; increments Slot first, clears fittings,
        /// segments and collision spaces, and finally removes boards whose BoardNumber is below
        /// Slot.
        /// </summary>
        public void Finish()
        {
            Slot += 1;
            Fittings.Clear();
            Segments.Clear();
            CollisionSpaces.Clear();

            // A room-sized panel placed at y = sideDepth behind the carcass; it is hidden, not
            // selectable and without dimensions, hatching or label, and serves as the surface for
            // the outline lines drawn below.
            Panel3 vw = Panel3.GetOrCreate(this, "virtuelleWandHinten", "vWaHi",
                this.roomHeight.Value, this.roomWidth.Value,
                VirtualMaterials.VirtualPanelBottom, false, 
                VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                new Vector3(0, this.sideDepth, 0), 
                Panel3.FrontOrientation);
            vw.IsHidden = true;
            vw.Joint = SurfaceKind.None;
            vw.IsSelectable = false;
            vw.IsVisible = false;
            vw.annotations.ShowDimensions = false;
            vw.annotations.ShowHatching = false;
            vw.annotations.ShowLabel = false;

            Vector2[] lis = this.roof.FrameOutline;
            //es ist ja nie gesagt, das es nur 2 Punkt Pärchen geben kann
            for (int i = 0; i < lis.Length; i++)
            {
                
                if (i != lis.Length - 1)
                {
                    DrawingPanel.Linie li = new DrawingPanel.Linie(null, lis[i].X, lis[i].Y, lis[i + 1].X, lis[i + 1].Y);
                    li.Stift = DrawingPanel.ZeichenStift.RotDick;
                    vw.annotations.Lines.Add(li);
                    vw.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(lis[i].X, lis[i].Y));
                }
                else
                {
                    DrawingPanel.Linie li = new DrawingPanel.Linie(null, lis[i].X, lis[i].Y, lis[0].X, lis[0].Y);
                    li.Stift = DrawingPanel.ZeichenStift.RotDick;
                    vw.annotations.Lines.Add(li);
                    vw.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(lis[i].X, lis[i].Y));
                }
            }
            //hiermit auch die zeichnen lassen
            Vector2[] debug = this.roof.WallOutline;
            for (int i = 0; i < debug.Length; i++)
            {
                if (i != debug.Length-1)
                {
                    vw.annotations.Lines.Add(new DrawingPanel.Linie(vw, debug[i].X, debug[i].Y, debug[i + 1].X, debug[i + 1].Y));
                    vw.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(debug[i].X, debug[i].Y));
                }
                else
                {
                    vw.annotations.Lines.Add(new DrawingPanel.Linie(vw, debug[i].X, debug[i].Y, debug[0].X, debug[0].Y));
                    vw.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(debug[i].X, debug[i].Y));
                }
            }

            new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
            

            // Either side can stay null: on a left slope without a left wall there is no left
            // side, and on a right slope without a left wall there is no right side; the null is
            // then passed on to CreateSlopedPanels.
            Panel3 sSeiteL = null;
            Panel3 sSeiteR = null;
            if(this.roof.Direction == SlopeDirection.Left)
            {
                float x = 0.0f; //Position von links oben

                if (roof.HasLeftWall)
                {
                    // The short side's height is the roof's left wall height plus the slope rise
                    // across one board thickness; BaseOffset and the bottom and top offsets are
                    // then added, and the position is lowered by BaseOffset plus the bottom
                    // offset.
                    x = this.roof.LeftWallHeight + this.board.Width * this.roof.LeftSlopeRatio;
                    sSeiteL = Panel3.GetOrCreate(this, "Seite links", "SL",
                        (x + panelBuilder.BaseOffset) + leftSideBottom.Value + leftSideTop.Value,
                        (this.sideDepth + this.leftSideFront.Value) + this.leftSideBack.Value,
                        this.board, false, this.frontEdge, this.backEdge, this.bottomEdge, this.topEdge,
                        new Vector3(this.board.Width, -this.leftSideFront.Value, -panelBuilder.BaseOffset - leftSideBottom.Value),
                        Panel3.SideOrientation);
                    // The short side is mitred at the negative roof angle to follow a left slope.
                    sSeiteL.RightMitreAngle = -this.roof.Angle;

                }
                // The tall side at x = WallWidth takes the full roof height and is mitred only
                // when the roof has no right wall.
                float y = roof.TotalHeight;
                sSeiteR = Panel3.GetOrCreate(this, "Seite rechts", "SR",
                    (y + panelBuilder.BaseOffset) + rightSideBottom.Value + rightSideTop.Value,
                    (this.sideDepth + this.rightSideFront.Value) + this.rightSideBack.Value,
                    this.board, false, this.frontEdge, this.backEdge, this.bottomEdge, this.topEdge,
                    new Vector3(this.roof.WallWidth, -rightSideFront.Value, -panelBuilder.BaseOffset - rightSideBottom.Value),
                    Panel3.SideOrientation);
                if (roof.HasRightWall == false)
                {
                    sSeiteR.RightMitreAngle = -this.roof.Angle;
                }
            }
            else if (this.roof.Direction == SlopeDirection.Right)
            {
                // Mirror of the left case: the right side is the short one, using the same height
                // formula and mitred at the positive roof angle.
                if (roof.HasLeftWall)
                {
                    float y = this.roof.LeftWallHeight + this.board.Width * this.roof.LeftSlopeRatio;
                    sSeiteR = Panel3.GetOrCreate(this, "Seite rechts", "SR",
                    (y + panelBuilder.BaseOffset) + rightSideBottom.Value + rightSideTop.Value,
                    (this.sideDepth + this.rightSideFront.Value) + this.rightSideBack.Value,
                    this.board, false, this.frontEdge, this.backEdge, this.bottomEdge, this.topEdge,
                    new Vector3(this.roof.WallWidth, -rightSideFront.Value, -panelBuilder.BaseOffset - rightSideBottom.Value),
                    Panel3.SideOrientation);
                    sSeiteR.RightMitreAngle = this.roof.Angle;
                }
                // The left side takes the full roof height at x = board.Width and is mitred only
                // when the roof has no right wall.
                float x = this.roof.TotalHeight;
                sSeiteL = Panel3.GetOrCreate(this, "Seite links", "SL",
                (x + panelBuilder.BaseOffset) + leftSideBottom.Value + leftSideTop.Value,
                (this.sideDepth + this.leftSideFront.Value) + this.leftSideBack.Value,
                this.board, false, this.frontEdge, this.backEdge, this.bottomEdge, this.topEdge,
                new Vector3(this.board.Width, -this.leftSideFront.Value, -panelBuilder.BaseOffset - leftSideBottom.Value),
                Panel3.SideOrientation);
                if (roof.HasRightWall == false)
                {
                    sSeiteL.RightMitreAngle = this.roof.Angle;
                }
            }
            else
            {
                // An unknown direction stops before any side panel is made, after Slot has already
                // been incremented and the lists cleared.
                System.Windows.Forms.MessageBox.Show("Dachschrägenrichtung unbekannt");
                return;
            }
            

           

            //Hier Sonderaufteilung
            List<Panel3> mSeiten = new List<Panel3>();

            float leftMitte = 0f;
            float hinten = 0.0f;
            float zLgrad = 0, xLWurz = 0;//As Single
            float zLReal = 0, xLWurzReal = 0;//As Single
            float x3 = 0, z3 = 0;//As Single
            if (divisionSelect.CurrentValue == continuousText)
            {
                // Starts at the same x as the first section in Initialize, then each step adds one
                // spacing and one board, so each middle side's x equals the start x Initialize
                // computes for the following section, e.g. 19 + 1136 + 19 = 1174.
                if (this.roof.Direction == SlopeDirection.Left)
                {
                    if (roof.HasLeftWall)
                    {
                        leftMitte = this.board.Width;
                    }
                    else
                    {
                        leftMitte = this.shelfWidth;
                    }
                    if (divisionInput.Formatter != null)
                    {
                        // Makes PartCount middle sides, one fewer than the PartCount + 1 spacings,
                        // and unlike Initialize it does not skip zero spacings.
                        for (int i = 0; i < divisionInput.Formatter.PartCount; i++)
                        {
                            leftMitte += divisionInput.Formatter.Spacings[i];
                            leftMitte += this.board.Width;
                            float eckenOffset = xLWurz - xLWurzReal;
                            float eckenOffsetHoch = zLReal - zLgrad;
                            // Height is the roof height at the panel's x; the offset terms here
                            // add nothing while the locals above stay 0.
                            Panel3 new1 = Panel3.GetOrCreate(this, (i + 1).ToString() + ". Mittelseite v.l."
                                , "MS" + i.ToString(), this.roof.GetHeightAt(leftMitte) + x3 + eckenOffset,
                                this.sideDepth + z3 + eckenOffsetHoch,
                                this.board, false, this.frontEdge, this.backEdge, this.bottomEdge, 
                                this.topEdge, new Vector3(leftMitte, hinten - z3, zLgrad - x3),
                                Panel3.SideOrientation);

                            mSeiten.Add(new1);

                            // Middle sides at or left of WallWidth - RightWallHeight sit under the
                            // slope and get the negative roof angle as mitre.
                            if (leftMitte <= roof.WallWidth - roof.RightWallHeight)
                            {
                                new1.RightMitreAngle = -this.roof.Angle;
                            }
                        }
                    }
                }
                else if (this.roof.Direction == SlopeDirection.Right)
                {
                    // On a right slope the first middle side is found the same way but the roof
                    // height is read at leftMitte - board.Width, the panel's left face.
                    leftMitte = this.board.Width;
                    if (divisionInput.Formatter != null)
                    {
                        for (int i = 0; i < divisionInput.Formatter.PartCount; i++)
                        {
                            leftMitte += divisionInput.Formatter.Spacings[i];
                            leftMitte += this.board.Width;
                            float eckenOffset = xLWurz - xLWurzReal;
                            float eckenOffsetHoch = zLReal - zLgrad;
                            Panel3 new1 = Panel3.GetOrCreate(this, (i + 1).ToString() + ". Mittelseite v.l."
                                , "MS" + i.ToString(), this.roof.GetHeightAt(leftMitte - this.board.Width) + x3 + eckenOffset,
                                this.sideDepth + z3 + eckenOffsetHoch,
                                this.board, false, this.frontEdge, this.backEdge, this.bottomEdge,
                                this.topEdge, new Vector3(leftMitte, hinten - z3, zLgrad - x3),
                                Panel3.SideOrientation);


                            mSeiten.Add(new1);

                            // Middle sides at or beyond RightWallHeight + board.Width get the
                            // positive roof angle as mitre.
                            if (leftMitte >= this.roof.RightWallHeight + this.board.Width)
                            {
                                new1.RightMitreAngle = this.roof.Angle;
                            }
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Dachschrägenrichtung unbekannt");
                    return;
                }

            }
            // A single carcass has one section bounded by the two outer sides, either of which may
            // be null.
            if (divisionSelect.CurrentValue == singleCarcassText) //Einzelkorpus
            {
                sections[0].CreateSlopedPanels(sSeiteL,
                    sSeiteR, this.sideDepth,
                    this.board, this.frontEdge, this.backEdge,
                    connectorStraight.CurrentValue == MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15);
            }
            else if (divisionInput.Formatter.IsValid)
            {
                int u, uLang, uKurz ;
                uLang = mSeiten.Count;
                uKurz = 0;

                for (u = 1; (u <= this.divisionInput.Formatter.PartCount + 1 ); u++)
                {
                    if (this.divisionInput.Formatter.Spacings[u-1] != 0f)
                    {
                        uKurz += 1;
                        
                        // The first built section is bounded by the left side; each later one by
                        // the middle side before spacing u. The right bound is middle side u - 1,
                        // or the right side once u exceeds the middle-side count. E.g. spacings
                        // {500, 0, 700} with two middle sides: section 0 spans sSeiteL to
                        // mSeiten[0], and section 1 spans mSeiten[1] to sSeiteR.
                        if (uKurz == 1)
                        {
                            Panel3 b = sSeiteL;
                            Panel3 f = u > uLang ? sSeiteR : mSeiten[u - 1];
                            sections[uKurz - 1].CreateSlopedPanels(b,
                                f, this.sideDepth, 
                                this.board, this.frontEdge, this.backEdge,
                                connectorStraight.CurrentValue == MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15);
                        }
                        else if (uLang > 0)
                        {
                            Panel3 b = mSeiten[u - 2];
                            Panel3 f = u > uLang ? sSeiteR : mSeiten[u - 1];
                            sections[uKurz - 1].CreateSlopedPanels(b,
                                f, this.sideDepth,
                                this.board, this.frontEdge, this.backEdge,
                                connectorStraight.CurrentValue == MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15);
                        }
                    }
                }
            }
            else
            {
                // An invalid division produces no section panels; instead a message part the size
                // of the whole carcass is added to Segments.
                Segments.Add(new PartInfo("Die lineare Teilung passt nicht ins Fach", "Die lineare Teilung passt nicht ins Fach,\n" + ((char)228) + "ndern Sie die LineareTeilung"
                    , new Vector3(0, 0, 0), this.roof.TotalHeight, this.roof.WallWidth, this.carcassDepth.Value, this.Description));
            }

            // Runs after the sides and sections exist so the builder's panels are added with the
            // current board.
            this.panelBuilder.AddPanelGeometry(this.board);
            ElementCopier.CopySectionElements(this);
            
            // Removes boards from older builds; i is decremented after each removal so the element
            // that moved into position i is checked too.
            for (int i = 0; i < Boards.Count; i++)
            {
                //es werden alle Wände entfernt, die in einem anderen chronologieWert haben
                if (this.Boards[i].BoardNumber < this.Slot)
                {
                    this.Boards.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
