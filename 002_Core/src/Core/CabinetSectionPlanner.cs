/*
 * Plans one cabinet section under a sloped roof and turns its option controls into panels,
 * fittings and drawings. UpdateConfiguration must run first on each change: it rebuilds
 * visibleParts and templateParts from the current selections, resets options that no longer apply,
 * sets backWallPanel and middleBottomThickness, and refreshes the upper and lower zone objects.
 * CreateSlopedPanels then builds the bottom, sloped or split top, optional middle floor and hidden
 * helper panels for the roof direction and the side panels given. It hands off to CreateBackWall
 * and CreateDoors, which read that shared state. ConnectSlopedLid places the joint hardware
 * between a sloped top and its neighbour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using graficInterface;
using Core;

namespace Core
{
    /// <summary>
    /// Holds every option control of one section, each created with the section key as id prefix
    /// and group, plus the label strings the selections are compared against. Selections are
    /// matched as plain strings against those label fields, and in a few places against literals
    /// such as "links", "rechts", "Doppeltür", "Mitte" or "kein Griff". Renaming a label therefore
    /// changes which branch a stored selection takes unless every comparison is changed with it.
    /// Geometry is read from the Roof given at construction and never replaced.
    /// </summary>
    class CabinetSectionPlanner
    {
        /// <summary>
        /// Header rows are SettingItem entries that only appear when UpdateConfiguration adds them
        /// to visibleParts; they carry no value of their own.
        /// </summary>
        private SettingItem backWallHeader;
        /// <summary>
        /// Label of the grooved back wall. When it is selected, 20 is taken off the usable zone
        /// depth in UpdateConfiguration and off the virtual back panels' Y in CreateSlopedPanels.
        /// </summary>
        private string backWallGrooved = "eingenutet";
        /// <summary>
        /// Label meaning no back wall. CreateBackWall returns at once for it, and
        /// CreateSlopedPanels then lets the middle floor use the full depth minus the rear inset.
        /// </summary>
        private string backWallNone = "ohne Rückwand";
        private string[] backWallTypes;
        private PulldownControl backWallType;
        /// <summary>
        /// Thin back-wall label. It selects the 8-10 material pair and the board's Header item; any
        /// other thickness selects the 19 pair and the Sidebar item.
        /// </summary>
        private string backWallThin = "8 - 10 mm";
        private string backWallThick = "ca. 19 mm";
        private string[] backWallThicknesses;
        private PulldownControl backWallThickness;
        /// <summary>
        /// The two material pairs (type plus material) for thin and thick back walls. Both pairs
        /// stay in templateParts at all times, but only the pair matching the chosen thickness is
        /// shown.
        /// </summary>
        private PulldownControl backWallMaterialType;
        private PulldownControl backWallMaterial;
        private PulldownControl backWallMaterialType19;
        private PulldownControl backWallMaterial19;
        private string[] backWallGrainDirections;
        private PulldownControl backWallGrain;
        /// <summary>
        /// Board looked up by UpdateConfiguration from the visible material control; backWallPanel
        /// is taken from it and later read by CreateBackWall. Its Width decides whether the wall
        /// counts as thick and sets the groove depth.
        /// </summary>
        private ReportLayout backWallBoard;
        private DisplayItem backWallPanel;
        private SettingItem divisionHeader;
        private string yes = "Ja";
        private string no = "Nein";
        private string[] yesNoOptions;
        private PulldownControl createStraightShelf;
        /// <summary>
        /// Middle floor kinds. A real middle floor takes the carcass board thickness; the two
        /// virtual kinds force 19 or 0 and are built as hidden, unselectable panels instead of a
        /// real part.
        /// </summary>
        private string middleBottom = "Mittelboden";
        private string virtualDivider19 = "Virtueller Teiler 19mm";
        private string virtualDivider0 = "Virtueller Teiler 0mm";
        private string[] middleBottomTypes;
        private PulldownControl middleBottomType;
        /// <summary>
        /// Knee-wall height of the sloped upper compartment. UpdateConfiguration clamps it so it
        /// never exceeds the section height minus carcass and middle floor thickness. Only a value
        /// above 0 turns on the upper zone.
        /// </summary>
        private NumericInput kneeWallHeight;
        private SettingItem doorHeader;
        /// <summary>
        /// Door choices. "Drehtür im oberen Fach" makes the door stop on the middle floor instead
        /// of the bottom panel. It is only kept while a straight shelf is being created.
        /// </summary>
        private string noDoor = "ohne Drehtür";
        private string fullHeightDoor = "Fachhohe Drehtür";
        private string upperShelfDoor = "Drehtür im oberen Fach";
        private string[] doorOptions;
        private PulldownControl doorType;
        /// <summary>
        /// When true, every overlap becomes -3, the overlap controls are hidden, and doors shift
        /// back by their own thickness through doorOffsetY.
        /// </summary>
        private bool insetDoor;
        /// <summary>
        /// Push-to-open flag. UpdateConfiguration sets it from the hinge choice, and CreateDoors
        /// recomputes it the same way before building doors. While it is set, the handle is forced
        /// to "kein Griff" and doors move 3 back.
        /// </summary>
        private bool pushToOpen;
        private bool pushToOpenDrilled;
        /// <summary>
        /// Y shift added to the door origin. It is 0 for overlay doors, the door board Width for
        /// inset doors, and Width + 3 for inset doors with the 110 push-to-open hinge.
        /// </summary>
        private float doorOffsetY = 0;
        private PulldownControl doorStop;
        private SettingItem hingeHeader;
        private PulldownControl hinge;
        /// <summary>
        /// Hinge placement modes. In automatic mode CreateDoors passes "#Topfbänder" as the
        /// division text; in manual mode it passes the text typed into hingeDivision or
        /// hingeDivisionRight.
        /// </summary>
        private string automatic = "automatisch";
        private string manual = "manuell";
        private string[] hingePositionModes;
        private PulldownControl hingePositionMode;
        /// <summary>
        /// Division text fields in the same "100mm:1:100mm" style as the defaults.
        /// UpdateConfiguration attaches or refreshes a LinearDivision formatter on them against the
        /// section height.
        /// </summary>
        private PanelInputField hingeDivision;
        private PanelInputField hingeDivisionRight;
        private SettingItem overlapHeader;
        /// <summary>
        /// Overlap modes. Automatic uses 16 per edge, or 8 next to a part whose material contains
        /// "Mittel". Manual reads the overlap controls instead.
        /// </summary>
        private string overlapManual = "manuell";
        private string overlapAutomatic = "automatisch 8/16/3mm";
        private string[] overlapModes;
        private PulldownControl overlapMode;
        /// <summary>
        /// Fixed overlap choices for the hinge-side edges. They are parsed with Convert.ToSingle,
        /// which uses the current culture, so "17,5" reads as 17.5 only where the comma is the
        /// decimal separator.
        /// </summary>
        private string[] overlapValues;
        /// <summary>
        /// Hinge-side edges use the pulldowns, which allow -3. Non-hinge edges and top and bottom
        /// use numeric inputs limited to 0-999.
        /// </summary>
        private PulldownControl overlapLeftHingeSide, overlapRightHingeSide;
        private NumericInput overlapLeft, overlapRight, overlapTop, overlapBottom;
        private PulldownControl doorMaterialType, doorMaterial;
        private string grainVertical = "Vertikal";
        private string grainHorizontal = "Horizontal";
        private string[] grainDirections;
        private PulldownControl doorGrain;
        private PulldownControl doorEdging;
        /// <summary>
        /// Hinge side labels. CreateDoors and UpdateConfiguration also compare against the literals
        /// "links", "rechts" and "Doppeltür", so these strings must stay equal to them.
        /// </summary>
        private string hingeLeft = "links";
        private string hingeRight = "rechts";
        private string doubleDoor = "Doppeltür";
        /// <summary>
        /// Double-door split modes. With inner width 800 and overlaps 16 and 8: split at centre
        /// gives 414.5 and 406.5; equal width gives 410.5 each; a fixed left width of 300 leaves
        /// 521 for the right door.
        /// </summary>
        private string doorsSplitAtCenter = "Türen zur Fachmitte geteilt";
        private string doorsEqualWidth = "Türen sind gleichbreit";
        private string doorWidthFixed = "Türbreite festlegen";
        private string[] hingeSides;
        private string[] doubleDoorSplits;
        private PulldownControl hingeSide, doubleDoorSplit;
        /// <summary>
        /// Left door width for the fixed split. It defaults to 100 with a minimum of 100.
        /// </summary>
        private NumericInput leftDoorWidth;
        private SettingItem handleHeader;
        private PulldownControl handle;
        /// <summary>
        /// Handle positions "Oben", "Mitte" and "Unten". CreateDoors switches on these exact
        /// literals to pick grip corners, so any other value keeps the Top defaults.
        /// </summary>
        private string[] handlePositions;
        private PulldownControl handlePosition;
        private NumericInput handleDistanceX, handleDistanceY;
        private string handleVertical = "Vertikal";
        private string handleHorizontal = "Horizontal";
        private string[] handleOrientations;
        private PulldownControl handleOrientation;
        private PulldownControl handleMachining;
        /// <summary>
        /// Push-to-open colour labels, mapped one to one onto the fitting enum in CreateDoors. An
        /// unmatched value falls back to the light grey type.
        /// </summary>
        private string pushToOpenLightGrey = "Pin Strong Langhub lichtgrau";
        private string pushToOpenWhite = "Pin Strong Langhub weiss";
        private string pushToOpenAnthracite = "Pin Strong Langhub anthrazit";
        private SettingItem pushToOpenHeader;
        private string[] pushToOpenTypes;
        private PulldownControl pushToOpenType;
        /// <summary>
        /// Push-to-open mounting positions. Anything other than "nicht vorgebohrt" marks the
        /// fitting as drilled. "an Seite" is refused for double doors and also shows the distance
        /// input.
        /// </summary>
        private string notPredrilled = "nicht vorgebohrt";
        private string atSide = "an Seite";
        private string atTop = "an Oberboden";
        private string atBottom = "an Unterboden";
        private string[] pushToOpenPositions;
        private PulldownControl pushToOpenPosition;
        private NumericInput pushToOpenDistance;
        /// <summary>
        /// True only when a straight shelf is being created and the knee-wall height is above 0.
        /// CreateSlopedPanels builds the upper zone's helper panels only while this is set and
        /// upperZone exists.
        /// </summary>
        private bool hasUpperZone = false;
        private SettingItem upperZoneHeader;
        /// <summary>
        /// Public zone selectors. The upper one belongs to group key + "#Fach_2" and the lower one
        /// to key + "#Fach_1". Both default to the empty zone item.
        /// </summary>
        public PulldownControl upperShelfFitting;
        /// <summary>
        /// Zone objects made by CabinetZones.CreateZone. They are recreated only when their Name
        /// differs from the selected item, otherwise they are reused with new sizes. They may be
        /// null when no zone is created.
        /// </summary>
        private IArtikelZone upperZone;
        private SettingItem lowerZoneHeader;
        public PulldownControl lowerShelfFitting;
        private IArtikelZone lowerZone;
        private SettingItem insetHeader;
        /// <summary>
        /// Rear inset subtracted from the depth of the bottom, top and middle panels and from the
        /// zone depth.
        /// </summary>
        private NumericInput rearInset;
        /// <summary>
        /// Section key. It prefixes every control id and every panel id, and it is compared with
        /// ArticleConfigurator.SelectedNodeKey to decide whether this section drives the view.
        /// </summary>
        private string key;
        /// <summary>
        /// Current mode. Vorderlast and Nachlaufend offer the straight-shelf options, Obendichtend
        /// always builds the lower zone and suppresses the upper one, and every mode but
        /// Obendichtend adds the surcharge value to the top panel.
        /// </summary>
        public SectionMode sectionMode;
        private Roof roof;
        /// <summary>
        /// Carcass board item. Its Width is used throughout as the carcass board thickness, for
        /// example top panels sit at Z = TotalHeight - board.Width.
        /// </summary>
        private DisplayItem carcassBoard;
        /// <summary>
        /// Set by CreateBackWall when the back-wall board is wider than 13. It switches between a
        /// fixed 8.5 groove depth with extra groove geometry and a groove depth of board width +
        /// 0.5.
        /// </summary>
        private bool thickBackWall;
        /// <summary>
        /// visibleParts is the ordered list of controls to show and is rebuilt from scratch on
        /// every UpdateConfiguration call. templateParts always starts with the ten
        /// material-related controls, then gains each active zone's template list.
        /// </summary>
        public List<IValueEntry> visibleParts;
        public List<IValueEntry> templateParts;
        /// <summary>
        /// Thickness used for the middle floor: board thickness, 19 or 0 depending on the middle
        /// floor type. CreateSlopedPanels reads it to place the middle floor, so it holds the value
        /// from the last UpdateConfiguration.
        /// </summary>
        private float middleBottomThickness = 19;
        /// <summary>
        /// Builds all controls with their defaults and ids prefixed by key, fills templateParts
        /// with the ten material controls, and then applies saved template selections. The
        /// geometry-dependent lists are only completed by the first UpdateConfiguration call.
        /// </summary>
        public CabinetSectionPlanner(string key, Roof roof, SectionMode mode, DisplayItem board)
        {
            this.roof = roof;
            this.sectionMode = mode;
            this.carcassBoard = board;
            this.key = key;
            this.hasUpperZone = false;
            this.backWallHeader = new SettingItem("Rückwand", key, true);
            this.backWallTypes = new string[] { this.backWallGrooved, this.backWallNone };
            // Pulldown arguments are id, label, two backslash path strings (left empty where the
            // control has none), option list, default, group key and a flag. Some also take an
            // ItemCode.
            this.backWallType = new PulldownControl(key + "RückwandTyp", "Rückwand", "", "KORPUS\\RW", this.backWallTypes, this.backWallGrooved, key, true);
            this.backWallThicknesses = new string[] { this.backWallThin, this.backWallThick };
            this.backWallThickness = new PulldownControl(key + "RückwandStärke", "Rückwandstärke", "KORPUS\\RW\\RwDicke", "", this.backWallThicknesses, this.backWallThicknesses[0], key, true);
            this.backWallHeader = new SettingItem("Rückwand", key, true);
            // The material pulldowns start without options. The BoardPulldownControls objects
            // built right after are created only for their effect on the two controls passed in;
            // the instance itself is not kept.
            this.backWallMaterialType = new PulldownControl(key + "RückwandMaterialTyp", "Materialtyp", "", "", null, null, key, true, ItemCode.ItemCode16);
            this.backWallMaterial = new PulldownControl(key + "RückwandMaterial", "Rückwandmaterial 8-10mm", "KORPUS\\RW\\RwMat", "", null, null, key, true, ItemCode.ItemCode17);
            new BoardPulldownControls.Platten_Korpus_08er(this.backWallMaterialType, this.backWallMaterial);
            this.backWallMaterialType19 = new PulldownControl(key + "RückwandMaterialTyp19er", "Materialtyp", "", "", null, null, key, true, ItemCode.ItemCode18);
            this.backWallMaterial19 = new PulldownControl(key + "RückwandMaterial19er", "Rückwandmaterial ca. 19mm", "KORPUS\\RW\\RwMat", "", null, null, key, true, ItemCode.ItemCode19);
            new BoardPulldownControls.Platten_Korpus_19er(this.backWallMaterialType19, this.backWallMaterial19);
            this.backWallGrainDirections = new string[] { "Horizontal", "Vertikal" };
            // Back-wall grain uses its own array, with index 1 ("Vertikal") as default.
            this.backWallGrain = new PulldownControl(key + "MaserRichtungRw", "Maserrichtung", "", "KORPUS\\RW", this.backWallGrainDirections, this.backWallGrainDirections[1], key, true);
            this.divisionHeader = new SettingItem("Fachteilung (gerades Fach erzeugen)", key, true);
            this.yesNoOptions = new string[] { this.yes, this.no };
            // The straight shelf is off by default, so the upper zone, middle floor and
            // upper-shelf door stay unused until it is switched on.
            this.createStraightShelf = new PulldownControl(key + "GradesFachErzeugen", "Gerades Fach erzeugen", "DSSEITLICH\\DSSFACH\\GradesFachErzeugen", "DSSEITLICH\\DSSFACH", this.yesNoOptions, this.no, key, true);
            this.middleBottomTypes = new string[] { this.middleBottom, this.virtualDivider19, this.virtualDivider0 };
            this.middleBottomType = new PulldownControl(key + "MittelbodenTyp", "Mittelbodentyp", "DSSEITLICH\\DSSFACH\\Mittelbodentyp", "", this.middleBottomTypes, this.middleBottom, key, true);
            // Numeric input arguments are id, label, path, default, minimum, maximum, group and
            // flag, so the knee-wall height starts at 0 within 0-9999.
            this.kneeWallHeight = new NumericInput(key + "KniestockhöheSchrägesFach", "Kniestockhöhe schräges Fach", "DSSEITLICH\\DSSFACH\\KniestockhöheSchrägesFach", 0, 0, 9999, key, true);
            this.doorHeader = new SettingItem("Drehtür", key, true);
            this.doorOptions = new string[] { this.noDoor, this.fullHeightDoor, this.upperShelfDoor };
            this.doorType = new PulldownControl(key + "Drehtür", "Drehtür", "", "DSSEITLICH\\DSSFACH", this.doorOptions, this.noDoor, key, true);
            this.doorHeader = new SettingItem("Drehtür", key, true);
            // The door stop list has a single entry, so it always holds that value.
            this.doorStop = new PulldownControl(key + "Türanschlag", "Türanschlag", "", "ArtikelZone\\Drehtür", new string[] { MaterialDefaults.FrontAnschlag.item_Vorliegend }, MaterialDefaults.FrontAnschlag.item_Vorliegend, key, true, ItemCode.ItemCode42);
            this.hingeSides = new string[] { this.hingeLeft, this.hingeRight, this.doubleDoor };
            this.hingeSide = new PulldownControl(key + "DrehtürAnschlagSeite", "Anschlagseite", "", "ArtikelZone\\Drehtür", this.hingeSides, this.hingeRight, key, true);
            this.doubleDoorSplits = new string[] { this.doorsSplitAtCenter, this.doorsEqualWidth, this.doorWidthFixed };
            this.doubleDoorSplit = new PulldownControl(key + "DoppelTürTeilung", "Türbreiten", "", "", this.doubleDoorSplits, this.doorsSplitAtCenter, key, true);
            this.leftDoorWidth = new NumericInput(key + "DoppelTürBreiteLinks", "Breite der linken Tür", "", 100, 100, 9999, key, true);
            this.hingeHeader = new SettingItem("Topfband", key, true);
            // The hinge list and default come from MaterialDefaults. The chosen item later decides
            // the hinge class strings, the safe areas and whether push-to-open is active.
            this.hinge = new PulldownControl(key + "BandBeschlag", "Topfband", "ArtikelZone\\Drehtür\\Topfband", "ArtikelZone\\Drehtür", MaterialDefaults.Topfbänder.itemList_für_PlattenWerkStoff, MaterialDefaults.Topfbänder.item_TB_Sensys110, key, true, ItemCode.ItemCode36);
            this.hingePositionModes = new string[] { this.automatic, this.manual };
            this.hingePositionMode = new PulldownControl(key + "BandPositionen", "Position und Anzahl der Bänder", "", "", this.hingePositionModes, this.automatic, key, true);
            this.hingeDivision = new PanelInputField(key + "BandLineareTeilung", "Aufteilung der Bänder", "", "100mm:1:100mm", key, true);
            // The first hinge division field has IsEnabled2 switched off; the right-door field
            // keeps its default.
            this.hingeDivision.IsEnabled2 = false; // Auswählbar von TextBox
            this.hingeDivisionRight = new PanelInputField(key + "BandLineareTeilung2", "Aufteilung der Bänder (rechte Tür)", "", "100mm:1:100mm", key, true);
            this.overlapHeader = new SettingItem("Türaufschlag", key, true);
            this.overlapModes = new string[] { this.overlapAutomatic, this.overlapManual };
            this.overlapMode = new PulldownControl(key + "TürAufschlagsBerechnung", "Türaufschlagsberechnung", "ArtikelZone\\Drehtür\\Aufschlag", "", this.overlapModes, this.overlapModes[0], key, true);
            this.overlapValues = new string[] { "8", "16", "17,5", "-3" };
            // Both hinge-side pulldowns default to index 3, "-3", while the numeric overlap inputs
            // below default to 8.
            this.overlapLeftHingeSide = new PulldownControl(key + "TuerAuschlagLinksBandseite", "Aufschlag links", "ArtikelZone\\Drehtür\\AufschlagLinks", "", this.overlapValues, this.overlapValues[3], key, true);
            this.overlapRightHingeSide = new PulldownControl(key + "TuerAuschlagRechtsBandseite", "Aufschlag rechts", "ArtikelZone\\Drehtür\\AufschlagRechts", "", this.overlapValues, this.overlapValues[3], key, true);
            this.overlapLeft = new NumericInput(key + "TürAufschlagLinks", "Aufschlag links", "ArtikelZone\\Drehtür\\AufschlagLinks", 8, 0, 999, key, true);
            this.overlapRight = new NumericInput(key + "TürAufschlagRechts", "Aufschlag rechts", "ArtikelZone\\Drehtür\\AufschlagRechts", 8, 0, 999, key, true);
            this.overlapTop = new NumericInput(key + "TürAufschlagOben", "Aufschlag oben", "ArtikelZone\\Drehtür\\AufschlagOben", 8, 0, 999, key, true);
            this.overlapBottom = new NumericInput(key + "TürAufschlagUnten", "Aufschlag unten", "ArtikelZone\\Drehtür\\AufschlagUnten", 8, 0, 999, key, true);
            this.doorMaterialType = new PulldownControl(key + "DrehtürMaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Front19er.itemList, MaterialDefaults.MatTyp_Front19er.StdItem, key, true, ItemCode.ItemCode29);
            this.doorMaterial = new PulldownControl(key + "DrehtürMaterial", "Material", "ArtikelZone\\Drehtür\\Material", "", null, null, key, true, ItemCode.ItemCode30);
            new BoardPulldownControls.Platten_Front_19er(this.doorMaterialType, this.doorMaterial);
            this.grainDirections = new string[] { this.grainVertical, this.grainHorizontal };
            this.doorGrain = new PulldownControl(key + "MaserRichtung", "Maserrichtung (kein Furnierbild)", "", "", this.grainDirections, this.grainVertical, key, true);
            this.doorEdging = new PulldownControl(key + "DrehtürBekantung", "Bekantung", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, key, true, ItemCode.ItemCode31);
            // Links the edging pulldown to the door material type with the decor-matching default.
            // Like the board helpers above, the object is not kept.
            new BoardPulldownControls.Kanten_Front_19er(this.doorMaterialType, this.doorEdging, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            this.handleHeader = new SettingItem("Griff", key, true);
            this.handle = new PulldownControl(key + "GriffAuswahl", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], key, true, ItemCode.ItemCode33);
            this.handlePositions = new string[] { "Oben", "Mitte", "Unten" };
            // Default handle position is index 2, "Unten". The distance control's config path is
            // rewritten later depending on this choice.
            this.handlePosition = new PulldownControl(key + "GriffPosition", "Griffposition", "", "ArtikelZone\\Drehtür", this.handlePositions, this.handlePositions[2], key, true);
            // Default handle distances are 40 in both directions.
            this.handleDistanceX = new NumericInput(key + "GriffAbstandX", "Abstand in Y", "ArtikelZone\\Drehtür\\AbstInX", 40, 0, 9999, key, true);
            this.handleDistanceY = new NumericInput(key + "GriffAbstandY", "Abstand in X", "ArtikelZone\\Drehtür\\AbstInY", 40, 0, 9999, key, true);
            this.handleOrientations = new string[] { this.handleVertical, this.handleHorizontal };
            this.handleOrientation = new PulldownControl(key + "GriffAusrichtung", "Ausrichtung", "", "ArtikelZone\\Drehtür", this.handleOrientations, this.handleOrientations[0], key, true);
            this.handleMachining = new PulldownControl(key + "GriffBearbeitungEinfügen", "Bearbeitung einfügen", "", "ArtikelZone\\Drehtür", MaterialDefaults.Griffbearbeitung_Einfügen.itemList, MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, key, true, ItemCode.ItemCode35);
            this.pushToOpenHeader = new SettingItem("Push to Open Öffnungssystem", key, true);
            this.pushToOpenTypes = new string[] { this.pushToOpenLightGrey, this.pushToOpenWhite, this.pushToOpenAnthracite };
            this.pushToOpenType = new PulldownControl(key + "P2oÖffSys_Typ", "Öffnungssystem", "", "", this.pushToOpenTypes, this.pushToOpenLightGrey, key, true);
            this.pushToOpenPositions = new string[] { this.notPredrilled, this.atTop, this.atBottom, this.atSide };
            this.pushToOpenPosition = new PulldownControl(key + "P2oÖffSys_Position", "Position", "", "", pushToOpenPositions, notPredrilled, key, true);
            // Push-to-open distance starts at 100 with a minimum of 30; it is only shown for the
            // side mounting position.
            this.pushToOpenDistance = new NumericInput(key + "P2oÖffSys_AbstVonUkTür", "Abstand von Unterkante Tür", "", 100, 30, 9999, key, true);
            // The two zone headers and pulldowns use the sub-groups "#Fach_2" (upper) and
            // "#Fach_1" (lower) instead of the plain key.
            this.upperZoneHeader = new SettingItem("Fachausstattung (Die Kniestockhöhe vom oberen Fach muss größer 0mm sein!)", key + "#Fach_2", true);
            this.upperShelfFitting = new PulldownControl(key + "ArtikelZoneOben", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, key + "#Fach_2", true);
            this.lowerZoneHeader = new SettingItem("Fachausstattung", key + "#Fach_1", true);
            this.lowerShelfFitting = new PulldownControl(key + "ArtikelZoneUnten", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, key + "#Fach_1", true);
            this.insetHeader = new SettingItem("Facheinrückung", key, true);

            this.rearInset = new NumericInput(key + "FacheinrückungHinten", "hinten", "ArtikelZone\\Facheinrückung\\FEROben", 0, 0, 9999, key, true);
            // The ten controls listed here are the same ten that UpdateConfiguration puts back
            // first after clearing templateParts, so both lists must be kept in step.
            this.visibleParts = new List<IValueEntry>();
            this.templateParts = new List<IValueEntry>();
            this.templateParts.Add(this.backWallMaterialType);
            this.templateParts.Add(this.backWallMaterial);
            this.templateParts.Add(this.backWallMaterialType19);
            this.templateParts.Add(this.backWallMaterial19);
            this.templateParts.Add(this.hinge);
            this.templateParts.Add(this.doorMaterialType);
            this.templateParts.Add(this.doorMaterial);
            this.templateParts.Add(this.doorEdging);
            this.templateParts.Add(this.handle);
            this.templateParts.Add(this.handleMachining);

            //Aktualisierung der Liste für den Start
            ArticleTemplate.ApplySelectionsToContainer(this);

        }
        /// <summary>
        /// Recomputes which controls are visible and refreshes the zones for the given section
        /// size. It clears both lists, then adds controls in display order: back wall, shelf
        /// division, zones, door, hinge, push-to-open, overlap, handle and rear inset. Along the
        /// way it corrects selections that no longer fit and leaves middleBottomThickness,
        /// backWallPanel, hasUpperZone and the zone objects ready for CreateSlopedPanels. positionX
        /// is not read here.
        /// </summary>
        public void UpdateConfiguration(float positionX, float width, float height, float depth, float boardThickness, SectionMode mode)
        {
            this.sectionMode = mode;
            // Placeholder only; it is overwritten once the knee-wall height has been clamped.
            float lowerZoneHeight = height;
            // Usable zone depth is the section depth minus the rear inset, minus 20 more for a
            // grooved back wall. For example, depth 600 with inset 0 and a grooved wall gives 580.
            float zoneDepth = depth - this.rearInset.Value;
            float grooveDepth = (this.backWallType.CurrentValue == this.backWallGrooved ? 20 : 0);
            zoneDepth -= grooveDepth;
            // Both lists are rebuilt on every call, so any zone controls added last time disappear
            // unless the zone is still active.
            this.templateParts.Clear();
            this.visibleParts.Clear();
            this.templateParts.Add(this.backWallMaterialType);
            this.templateParts.Add(this.backWallMaterial);
            this.templateParts.Add(this.backWallMaterialType19);
            this.templateParts.Add(this.backWallMaterial19);
            this.templateParts.Add(this.hinge);
            this.templateParts.Add(this.doorMaterialType);
            this.templateParts.Add(this.doorMaterial);
            this.templateParts.Add(this.doorEdging);
            this.templateParts.Add(this.handle);
            this.templateParts.Add(this.handleMachining);
            this.visibleParts.Add(this.backWallHeader);
            this.visibleParts.Add(this.backWallType);
            // Thickness, material and grain controls are only offered when a back wall exists.
            if ((this.backWallType.CurrentValue != this.backWallNone)) // wenn eine Rückwand da ist
            {
                this.visibleParts.Add(this.backWallThickness);
                // A thin wall uses the board's Header item and a thick wall its Sidebar item.
                // CreateBackWall reads backWallPanel.Width, so this branch decides the groove
                // depth later.
                if ((this.backWallThickness.CurrentValue == this.backWallThin)) // 8 -10 mm
                {
                    this.visibleParts.Add(this.backWallMaterialType);
                    this.visibleParts.Add(this.backWallMaterial);
                    this.backWallBoard = BoardCatalog.GetBoard(this.backWallMaterial.CurrentValue);
                    this.backWallPanel = this.backWallBoard.Header;
                }
                else
                {
                    this.visibleParts.Add(this.backWallMaterialType19);
                    this.visibleParts.Add(this.backWallMaterial19);
                    this.backWallBoard = BoardCatalog.GetBoard(this.backWallMaterial19.CurrentValue);
                    this.backWallPanel = this.backWallBoard.Sidebar;
                }
                this.visibleParts.Add(this.backWallGrain);
            }
            // Reset on every call so that a mode without the straight-shelf option never keeps an
            // upper zone from an earlier call.
            this.hasUpperZone = false;
            if (mode == SectionMode.Vorderlast || mode == SectionMode.Nachlaufend)
            {
                this.visibleParts.Add(this.divisionHeader);
                this.visibleParts.Add(this.createStraightShelf);
                if ((this.createStraightShelf.CurrentValue == this.yes))
                {
                    this.visibleParts.Add(this.middleBottomType);
                    this.visibleParts.Add(this.kneeWallHeight);
                    // A straight shelf with knee-wall height 0 shows its controls but still has no
                    // upper zone.
                    this.hasUpperZone = (this.kneeWallHeight.Value > 0f);
                }
            }

            // Middle floor thickness follows the middle floor type, even when no straight shelf is
            // active. With a 19 board: real floor 19, virtual 19 gives 19, virtual 0 gives 0.
            this.middleBottomThickness = boardThickness;
            if ((this.middleBottomType.CurrentValue == this.virtualDivider19))
            {
                this.middleBottomThickness = 19;
            }
            else if ((this.middleBottomType.CurrentValue == this.virtualDivider0))
            {
                this.middleBottomThickness = 0;
            }
            // Largest knee-wall height that still leaves room for the carcass and middle floor.
            // For height 2000, board 19 and a 19 middle floor it is 1962. It is floored at 0 for
            // very low sections.
            float maxKneeHeight = height - boardThickness - this.middleBottomThickness;
            if (maxKneeHeight < 0)
            {
                maxKneeHeight = 0;
            }
            // Writes the clamped value back to the control, so the user's entry is changed when
            // the section shrinks.
            if ((this.kneeWallHeight.Value > maxKneeHeight))
            {
                this.kneeWallHeight.Value = maxKneeHeight;
            }
            // Height left for the lower zone. For height 2000, board 19, middle floor 19 and knee
            // 500: 2000 - 19 - 19 - 500 = 1462.
            lowerZoneHeight = height - boardThickness - this.middleBottomThickness - this.kneeWallHeight.Value;
            // Zones are only planned with a straight shelf or in Obendichtend mode; otherwise
            // neither zone is refreshed or listed.
            if (((this.createStraightShelf.CurrentValue == this.yes) || (mode == SectionMode.Obendichtend)))
            {
                // In Obendichtend mode the upper selector is hidden and forced to the empty zone,
                // and only the lower zone is built.
                if (mode != SectionMode.Obendichtend)
                {
                    this.visibleParts.Add(this.upperZoneHeader);
                    this.visibleParts.Add(this.upperShelfFitting);
                    if (this.hasUpperZone)
                    {
                        // The zone is rebuilt only when none exists or its Name no longer matches
                        // the selection. Otherwise the same object keeps its state and only gets
                        // new sizes.
                        if (this.upperZone == null || this.upperZone.Name != this.upperShelfFitting.CurrentValue)
                        {
                            this.upperZone = CabinetZones.CreateZone(this.upperShelfFitting.CurrentValue, this.upperShelfFitting.Unit, this.kneeWallHeight.Value, width, zoneDepth);
                        }
                        // CreateZone may return null. In that case no zone controls are added, and
                        // CreateSlopedPanels skips the upper zone construction.
                        if (this.upperZone != null)
                        {
                            // Size properties are set and then passed again to
                            // ArtikelWerteBerechnen, which refreshes the zone's value lists before
                            // they are copied into both lists.
                            this.upperZone.Höhe = this.kneeWallHeight.Value;
                            this.upperZone.Breite = width;
                            this.upperZone.Tiefe = zoneDepth;
                            this.upperZone.ArtikelWerteBerechnen(this.kneeWallHeight.Value, width, zoneDepth);
                            this.visibleParts.AddRange(this.upperZone.WerteListe);
                            this.templateParts.AddRange(this.upperZone.VorlageWerteListe);
                        }
                    }
                    else
                    {
                        // Without an upper zone (knee-wall height 0) any chosen upper fitting is
                        // reset to the empty item, so it does not return silently when the height
                        // is raised again.
                        if ((this.upperShelfFitting.CurrentValue != CabinetZones.ZonenItem.ArtikelZone_Leer))
                        {
                            this.upperShelfFitting.CurrentValue = CabinetZones.ZonenItem.ArtikelZone_Leer;
                        }
                    }
                }
                else
                {
                    if ((this.upperShelfFitting.CurrentValue != CabinetZones.ZonenItem.ArtikelZone_Leer))
                    {
                        this.upperShelfFitting.CurrentValue = CabinetZones.ZonenItem.ArtikelZone_Leer;
                    }
                }
                this.visibleParts.Add(this.lowerZoneHeader);
                this.visibleParts.Add(this.lowerShelfFitting);
                // The lower zone follows the same reuse rule, using lowerZoneHeight instead of the
                // knee-wall height.
                if (this.lowerZone == null || this.lowerZone.Name != this.lowerShelfFitting.CurrentValue)
                {
                    this.lowerZone = CabinetZones.CreateZone(this.lowerShelfFitting.CurrentValue, this.lowerShelfFitting.Unit, lowerZoneHeight, width, zoneDepth);
                }
                if (this.lowerZone != null)
                {
                    this.lowerZone.Höhe = lowerZoneHeight;
                    this.lowerZone.Breite = width;
                    this.lowerZone.Tiefe = zoneDepth;
                    this.lowerZone.ArtikelWerteBerechnen(lowerZoneHeight, width, zoneDepth);
                    this.visibleParts.AddRange(this.lowerZone.WerteListe);
                    this.templateParts.AddRange(this.lowerZone.VorlageWerteListe);
                }
            }
            this.visibleParts.Add(this.doorHeader);
            this.visibleParts.Add(this.doorType);
            // An upper-shelf door needs a middle floor to stop on. Without a straight shelf the
            // choice is turned into a full-height door.
            if ((this.createStraightShelf.CurrentValue == this.no && this.doorType.CurrentValue == this.upperShelfDoor))
            {
                this.doorType.CurrentValue = this.fullHeightDoor;
            }
            // All remaining door, hinge, overlap and handle controls are only listed when some
            // door is chosen.
            if ((this.doorType.CurrentValue != this.noDoor))
            {
                this.visibleParts.Add(this.doorStop);
                this.visibleParts.Add(this.doorMaterialType);
                this.visibleParts.Add(this.doorMaterial);
                this.visibleParts.Add(this.doorGrain);
                this.visibleParts.Add(this.doorEdging);
                this.visibleParts.Add(this.hingeSide);
                // The split mode only matters for double doors, and the left width only for the
                // fixed split.
                if ((this.hingeSide.CurrentValue == this.doubleDoor))
                {
                    this.visibleParts.Add(this.doubleDoorSplit);
                    if ((this.doubleDoorSplit.CurrentValue == this.doorWidthFixed))
                    {
                        this.visibleParts.Add(this.leftDoorWidth);
                    }
                }
                this.visibleParts.Add(this.hingeHeader);
                this.visibleParts.Add(this.hinge);
                this.visibleParts.Add(this.hingePositionMode);
                // Manual hinge positions need a LinearDivision bound to the section height. It is
                // created once per field; on later calls the existing formatter re-parses the
                // current text against the new height.
                if ((this.hingePositionMode.CurrentValue == this.manual))
                {
                    if (this.hingeDivision.Formatter == null)
                        this.hingeDivision.Formatter = new LinearDivision(this.hingeDivision.Text2, height, 0);
                    else
                        this.hingeDivision.Formatter.TryParseDivision(this.hingeDivision.Text2, height, 0);
                    this.visibleParts.Add(this.hingeDivision);

                    // The right-door division is only prepared and shown for double doors; single
                    // doors use the first field in CreateDoors.
                    if ((this.hingeSide.CurrentValue == this.doubleDoor))
                    {
                        if (this.hingeDivisionRight.Formatter == null)
                            this.hingeDivisionRight.Formatter = new LinearDivision(this.hingeDivisionRight.Text2, height, 0);
                        else
                            this.hingeDivisionRight.Formatter.TryParseDivision(this.hingeDivisionRight.Text2, height, 0);
                        this.visibleParts.Add(this.hingeDivisionRight);
                    }
                }
                // Push-to-open follows the hinge choice: only the two push-to-open hinge items set
                // it.
                if (this.hinge.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110 || this.hinge.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165)
                    this.pushToOpen = true;   //Push to Open
                else
                    this.pushToOpen = false;
                // The drilled flag is true for every position except "nicht vorgebohrt". It is
                // worked out before and again inside the push-to-open branch.
                pushToOpenDrilled = (pushToOpenPosition.CurrentValue == notPredrilled) ? false : true;

                if (pushToOpen)
                {
                    this.visibleParts.Add(this.pushToOpenHeader);
                    this.visibleParts.Add(this.pushToOpenType);
                    this.visibleParts.Add(this.pushToOpenPosition);
                    pushToOpenDrilled = (pushToOpenPosition.CurrentValue == notPredrilled) ? false : true;
                    // Side mounting cannot be used with a double door. The user is told, and the
                    // value is reset to "nicht vorgebohrt", so the distance control is not shown.
                    // For a single door the distance from the door's lower edge is offered.
                    if (pushToOpenPosition.CurrentValue == atSide)
                    {
                        if (this.hingeSide.CurrentValue == this.doubleDoor)
                        {
                            MessageBox.Show("Bei Doppeltüren ist die Position des Push to open Öffnungssystems \"" + this.atSide + "\" nicht möglich." + "\nDer Wert wird auf \"" + this.notPredrilled + "\" gesetzt.", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.pushToOpenPosition.CurrentValue = notPredrilled;
                        }
                        else
                            this.visibleParts.Add(this.pushToOpenDistance);
                    }
                }

                // Overlap controls are hidden for inset doors because CreateDoors then uses -3 on
                // all edges regardless of these controls.
                if (!(this.insetDoor))
                {
                    this.visibleParts.Add(this.overlapHeader);
                    this.visibleParts.Add(this.overlapMode);
                    // In automatic mode only the mode selector is shown. In manual mode the
                    // hinge-side edge gets the pulldown with the -3 option and the other side a
                    // plain number; a double door gets pulldowns on both sides.
                    if (!(this.overlapMode.CurrentValue == this.overlapAutomatic))
                    {
                        if (this.hingeSide.CurrentValue == "links")
                        {
                            this.visibleParts.Add(this.overlapLeftHingeSide);
                            this.visibleParts.Add(this.overlapRight);
                        }
                        if (this.hingeSide.CurrentValue == "rechts")
                        {
                            this.visibleParts.Add(this.overlapLeft);
                            this.visibleParts.Add(this.overlapRightHingeSide);
                        }
                        if (this.hingeSide.CurrentValue == "Doppeltür")
                        {
                            this.visibleParts.Add(this.overlapLeftHingeSide);
                            this.visibleParts.Add(this.overlapRightHingeSide);
                        }
                        this.visibleParts.Add(this.overlapTop);
                        this.visibleParts.Add(this.overlapBottom);
                    }
                }
                // Handles are only offered without push-to-open. With push-to-open the handle is
                // forced to "kein Griff", so a later switch back starts without a handle.
                if (!this.pushToOpen)
                {
                    this.visibleParts.Add(this.handleHeader);
                    this.visibleParts.Add(this.handle);
                    if ((this.handle.CurrentValue != "kein Griff"))
                    {
                        this.visibleParts.Add(this.handlePosition);
                        // The first distance only applies at top or bottom. Its config path is
                        // switched between "AbstVonOben" for "Oben" and "AbstVonUnten" otherwise.
                        if ((this.handlePosition.CurrentValue != "Mitte"))
                        {
                            this.visibleParts.Add(this.handleDistanceX);
                            this.handleDistanceX.ConfigPath = "ArtikelZone\\Drehtür\\" + (this.handlePosition.CurrentValue == this.handlePositions[0] ? "AbstVonOben" : "AbstVonUnten");
                        }
                        this.visibleParts.Add(this.handleDistanceY);
                        this.visibleParts.Add(this.handleOrientation);
                        this.visibleParts.Add(this.handleMachining);
                    }
                }
                else
                {
                    this.handle.CurrentValue = "kein Griff";
                }
            }
            // The rear inset section is always shown last, whatever else is chosen.
            this.visibleParts.Add(this.insetHeader);
            this.visibleParts.Add(this.rearInset);
        }
        /// <summary>
        /// Builds the real and hidden panels of one section for the current roof direction. The
        /// side panels given decide the layout: a missing side means the section runs into the low
        /// end of the slope, and both sides present give a sloped, partly sloped or flat top
        /// depending on where they sit relative to the point where the slope meets the full height.
        /// It connects bottom and top with dowels and optional eccentric connectors, adds the back
        /// wall, the middle floor and zone constructions, and then the doors.
        /// </summary>
        public void CreateSlopedPanels(Panel3 leftSide, Panel3 rightSide, float depth, DisplayItem board, ItemStyle frontEdge, ItemStyle backEdge, bool withEccentric)
        {
            Panel3 bottomPanel = null;
            Panel3 topPanel = null;
            Panel3 topPanel2 = null;
            Panel3 middlePanel = null;
            // Raw chipboard edge used for the unseen side and back edges of every panel built
            // here.
            ItemStyle rawEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
            // Every real carcass panel is shortened by the rear inset in depth; the hidden virtual
            // top uses the full depth.
            float inset = rearInset.Value;
            Vector3 viewOrigin = new Vector3();
            float viewHeight = 500;
            float viewWidth = 500;
            bool straightShelf = (createStraightShelf.CurrentValue == yes);
            bool virtualMiddle = (middleBottomType.CurrentValue != middleBottom);
            // The middle floor loses 20 for the back wall unless there is none. With depth 600 and
            // inset 0 it is 580 with a back wall and 600 without.
            float middleDepth = (backWallType.CurrentValue == backWallNone ? depth - inset : depth - inset - 20f);
            DisplayItem middleBoard = board;
            // Virtual middle floors swap in a virtual material of 19 or 0 thickness instead of the
            // carcass board.
            if ((middleBottomType.CurrentValue == virtualDivider19))
            {
                middleBoard = VirtualMaterials.VirtualPanel19;
            }
            else if ((middleBottomType.CurrentValue == virtualDivider0))
            {
                middleBoard = VirtualMaterials.VirtualPanelBottom;
            }
            // For a left slope the roof rises with X. The point X = WallWidth - RightWallHeight is
            // where the sloped top meets the flat top at TotalHeight.
            if (this.roof.Direction == SlopeDirection.Left)
            {
                // A left slope needs the right side panel. Without it the user is shown a message
                // and nothing is built.
                if ((rightSide == null))
                {
                    MessageBox.Show("Bei einer linken Dachschräge, darf das rechte Bauteil nicht null sein");
                    return;
                }
                else
                {
                    // No left side: the section reaches the low end of the slope at X = 0, and its
                    // bottom panel ends against the sloped top instead of a side.
                    if ((leftSide == null))
                    {
                        viewOrigin = new Vector3(0, 0, 0);
                        // View size is taken at the right side's inner face, X = PositionX -
                        // Thickness.
                        viewHeight = (this.roof.GetHeightAt((rightSide.PositionX - rightSide.Thickness)));
                        viewWidth = rightSide.PositionX - rightSide.Thickness;


                        //Unterboden erstellen
                        float offset = board.Width / (float)Math.Sin(roof.Angle / 180f * Math.PI);
                        float length = (rightSide.PositionX - rightSide.Thickness - offset);
                        bottomPanel = Panel3.GetOrCreate(rightSide.Board, "Unterboden", key + "UB", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(offset, 0, 0), Panel3.ZeroOrientation);
                        // Mitres the bottom's left end to meet the sloped top; at 45° this is -45.
                        bottomPanel.LeftMitreAngle = -(90f - roof.Angle);

                        // When the right side's inner face is still left of the slope-to-flat
                        // point, a single sloped top reaches it. Otherwise the top is split into a
                        // sloped part (OB1) and a flat part (OB2).
                        if ((rightSide.PositionX - rightSide.Thickness < roof.WallWidth - roof.RightWallHeight))
                        {
                            //Oberboden rückseitig Kürzen
                            float cut = board.Width / (float)Math.Tan(roof.Angle / 180f * Math.PI);
                            Vector2 shift = new Vector2(cut * (float)Math.Cos(roof.Angle / 180f * Math.PI), cut * (float)Math.Sin(roof.Angle / 180f * Math.PI));
                            // Slope length over the horizontal run to the right side: run /
                            // cos(angle). A 1000 run at 45° gives about 1414.
                            length = ((rightSide.PositionX - rightSide.Thickness) / (float)Math.Cos(roof.Angle / 180f * Math.PI));
                            topPanel = Panel3.GetOrCreate(rightSide.Board, "Oberboden", key + "OB", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(offset - shift.X, 0, -shift.Y), new Vector3(Panel3.ZeroOrientation.X, -roof.Angle, Panel3.ZeroOrientation.Z));
                            topPanel.LeftMitreAngle = (90f - roof.Angle);
                            topPanel.RightMitreAngle = roof.Angle;
                            // The sloped top is joined to the right side and, at its low end, to
                            // the bottom panel by ConnectSlopedLid instead of dowels.
                            ConnectSlopedLid(topPanel, rightSide);
                            ConnectSlopedLid(topPanel, bottomPanel);

                            //Dübel
                            PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);

                            //Exzenter
                            if (withEccentric)
                            {
                                PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                            }
                            // The single sloped top is the only top passed to the back wall, which
                            // then gets a sloped upper edge only.
                            CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel);
                        }
                        else
                        {
                            //Oberboden rückseitig Kürzen
                            float cut = board.Width / (float)Math.Tan(roof.Angle / 180f * Math.PI);
                            Vector2 shift = new Vector2(cut * (float)Math.Cos(roof.Angle / 180f * Math.PI), cut * (float)Math.Sin(roof.Angle / 180f * Math.PI));
                            // OB1 only covers the run up to the slope-to-flat point, divided by
                            // cos(angle).
                            length = ((roof.WallWidth - roof.RightWallHeight) / (float)Math.Cos(roof.Angle / 180f * Math.PI));
                            topPanel = Panel3.GetOrCreate(rightSide.Board, "Oberboden", key + "OB1", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(offset - shift.X, 0, -shift.Y), new Vector3(Panel3.ZeroOrientation.X, -roof.Angle, Panel3.ZeroOrientation.Z));
                            topPanel.LeftMitreAngle = (90f - roof.Angle);
                            // Where the sloped and flat tops meet, both ends are mitred at half
                            // the roof angle so the two cuts together make up the full angle.
                            topPanel.RightMitreAngle = roof.Angle / 2;
                            // The flat part starts at the slope-to-flat point and runs to the
                            // right side, at Z = TotalHeight - board.Width so its top face is at
                            // TotalHeight.
                            topPanel2 = Panel3.GetOrCreate(rightSide.Board, "Oberboden", key + "OB2", (rightSide.PositionX - rightSide.Thickness - (roof.WallWidth - roof.RightWallHeight)), depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(roof.WallWidth - roof.RightWallHeight, 0, roof.TotalHeight - board.Width), Panel3.ZeroOrientation);
                            topPanel2.LeftMitreAngle = (roof.Angle / 2);
                            ConnectSlopedLid(topPanel, bottomPanel);

                            //Dübel
                            PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            // The flat top gets dowels and eccentrics on the right side; its left
                            // end meets OB1 through the mitre only.
                            PartConnector.Connect(rightSide, topPanel2, Side.Opposite, "Dübel", "#Dübel", 0, 20);

                            //Exzenter
                            if (withEccentric)
                            {
                                PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, topPanel2, Side.Standard, "Rastex15", "#Exzenter", 0, 20);
                            }
                            CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel, topPanel2 }, bottomPanel);
                        }
                        //Führungsschiene einstellen
                        if ((doorType.CurrentValue != noDoor))
                        {
                            if (this.hingeSide.CurrentValue != this.hingeRight)
                            {
                                this.hingeSide.CurrentValue = this.hingeRight;
                                this.hingeSide.ValueBox.Text = this.hingeRight;
                                this.hingeSide.Validate();
                                if ((rightSide.Board.Values.Contains(this.doubleDoorSplit)))
                                {
                                    rightSide.Board.Values.Remove(this.doubleDoorSplit);
                                }
                                if ((rightSide.Board.Values.Contains(this.leftDoorWidth)))
                                {
                                    rightSide.Board.Values.Remove(this.leftDoorWidth);
                                }
                            }
                            // Doors in this layout always run from the bottom panel. No middle
                            // floor is built here, whatever the straight-shelf setting.
                            this.CreateDoors(leftSide, rightSide, bottomPanel, topPanel);
                        }
                    }
                    else
                    {
                        // Both sides present and the left side in the sloped part: the top is
                        // sloped at least over the left end.
                        if (leftSide.PositionX < roof.WallWidth - roof.RightWallHeight)
                        {
                            viewOrigin = new Vector3(leftSide.PositionX, leftSide.PositionY, leftSide.PositionZ);
                            viewHeight = roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness);
                            viewWidth = rightSide.PositionX - rightSide.Thickness - leftSide.PositionX;
                            //Unterboden erstellen
                            bottomPanel = Panel3.GetOrCreate(rightSide.Board, "Unterboden", key + "UB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0f, 0), Panel3.ZeroOrientation);
                            // The 0.5 tolerance keeps a right side that sits exactly at the
                            // slope-to-flat point on the single-top path.
                            if ((rightSide.PositionX - rightSide.Thickness - 0.5f < roof.WallWidth - roof.RightWallHeight))
                            {
                                //Oberboden rückseitig Kürzen
                                Vector2 topStart = new Vector2(leftSide.PositionX, roof.GetHeightAt(leftSide.PositionX) - board.Width / (float)Math.Cos(roof.Angle / 180f * Math.PI));
                                // The extra board.Width · tan(angle) lengthens the top so its
                                // mitred ends still reach both sides; at 45° with a 19 board that
                                // adds 19.
                                float length = (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX) / (float)Math.Cos(roof.Angle / 180f * Math.PI) + board.Width * (float)Math.Tan(roof.Angle / 180f * Math.PI);
                                topPanel = Panel3.GetOrCreate(rightSide.Board, "Oberboden", key + "OB", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(topStart.X, 0, topStart.Y), new Vector3(Panel3.ZeroOrientation.X, -roof.Angle, Panel3.ZeroOrientation.Z));
                                // Both ends are mitred at the roof angle, opposite in sign, to sit
                                // against the two vertical sides.
                                topPanel.LeftMitreAngle = -roof.Angle;
                                topPanel.RightMitreAngle = roof.Angle;
                                ConnectSlopedLid(topPanel, leftSide);
                                ConnectSlopedLid(topPanel, rightSide);

                                //Dübel
                                PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                                //Exzenter
                                if (withEccentric)
                                {
                                    PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                    PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                }
                                CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel);
                            }
                            else
                            {
                                //Oberboden vorne Kürzen
                                Vector2 topStart = new Vector2(leftSide.PositionX, roof.GetHeightAt(leftSide.PositionX) - board.Width / (float)Math.Cos(roof.Angle / 180f * Math.PI));
                                float length = (roof.WallWidth - roof.RightWallHeight - leftSide.PositionX) / (float)Math.Cos(roof.Angle / 180f * Math.PI) + board.Width * (float)Math.Tan(roof.Angle / 180f * Math.PI);
                                topPanel = Panel3.GetOrCreate(rightSide.Board, "Oberboden", key + "OB1", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(topStart.X, 0, topStart.Y), new Vector3(Panel3.ZeroOrientation.X, -roof.Angle, Panel3.ZeroOrientation.Z));
                                topPanel.LeftMitreAngle = -roof.Angle;
                                topPanel.RightMitreAngle = roof.Angle / 2;
                                topPanel2 = Panel3.GetOrCreate(rightSide.Board, "Oberboden", key + "OB2", (rightSide.PositionX - rightSide.Thickness - (roof.WallWidth - roof.RightWallHeight)), depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(roof.WallWidth - roof.RightWallHeight, 0, roof.TotalHeight - board.Width), Panel3.ZeroOrientation);
                                topPanel2.LeftMitreAngle = (roof.Angle / 2);
                                ConnectSlopedLid(topPanel, leftSide);

                                //Dübel
                                PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                                PartConnector.Connect(rightSide, topPanel2, Side.Opposite, "Dübel", "#Dübel", 0, 20);

                                //Exzenter
                                if (withEccentric)
                                {
                                    PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                    PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                    PartConnector.Connect(rightSide, topPanel2, Side.Standard, "Rastex15", "#Exzenter", 0, 20);
                                }
                                CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel, topPanel2 }, bottomPanel);
                            }
                            // The door normally stops on the bottom panel; an upper-shelf door
                            // switches this to the middle floor below.
                            Panel3 doorBottom = bottomPanel;
                            if (straightShelf)
                            {

                                // Underside of the sloped top at the left side, the low end for a
                                // left slope. The middle floor is placed from here.
                                float slopeTop = roof.GetHeightAt(leftSide.PositionX) - topPanel.Thickness / (float)Math.Cos(roof.Angle / 180f * Math.PI);
                                // The middle floor's Z puts its top face the knee-wall height
                                // below the slope underside. For slopeTop 1500, thickness 19 and
                                // knee 400: 1500 - 19 - 400 = 1081.
                                float middleZ = slopeTop - middleBottomThickness - this.kneeWallHeight.Value;

                                // A virtual middle floor gets virtual fastener edges and is
                                // hidden, not selectable and not visible, so zones can use it as a
                                // boundary without it becoming a part.
                                if (virtualMiddle)
                                {
                                    middlePanel = Panel3.GetOrCreate(rightSide.Board, "Mittelboden", key + "MB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), middleDepth, middleBoard, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(leftSide.PositionX, 0, middleZ), Panel3.ZeroOrientation);
                                    middlePanel.IsHidden = true;
                                    middlePanel.Joint = SurfaceKind.Aluminium;
                                    middlePanel.IsSelectable = false;
                                    middlePanel.IsVisible = false;
                                }
                                else
                                {
                                    // A real middle floor gets dowels and optional eccentrics on
                                    // both sides, with offsets 0 and 0 instead of 0 and 20.
                                    middlePanel = Panel3.GetOrCreate(rightSide.Board, "Mittelboden", key + "MB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), middleDepth, middleBoard, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, middleZ), Panel3.ZeroOrientation);
                                    PartConnector.Connect(leftSide, middlePanel, Side.Standard, "Dübel", "#Dübel", 0, 0);
                                    PartConnector.Connect(rightSide, middlePanel, Side.Standard, "Dübel", "#Dübel", 0, 0);
                                    if (withEccentric) { PartConnector.Connect(leftSide, middlePanel, Side.Standard, "Rastex15", "#Exzenter", 0, 0); }
                                    if (withEccentric) { PartConnector.Connect(rightSide, middlePanel, Side.Standard, "Rastex15", "#Exzenter", 0, 0); }
                                }
                                // The upper zone is built only when it is active and the zone
                                // object exists. It is bounded by hidden helper panels: a back
                                // plane at the back-wall position, a front plane at Y = 0, and a
                                // virtual top at the slope underside.
                                if ((this.hasUpperZone && this.upperZone != null))
                                {
                                    float groove = (this.backWallType.CurrentValue == this.backWallGrooved ? 20 : 0);
                                    // Hidden back plane at Y = bottom depth minus 20 for a grooved
                                    // wall, so zone items stop in front of the groove.
                                    Panel3 virtualBack = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Rückwand", key + "vRWO", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, bottomPanel.Height - groove, 0), Panel3.FrontOrientation);
                                    virtualBack.IsHidden = true;
                                    virtualBack.IsSelectable = false;
                                    virtualBack.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    Panel3 virtualFront = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Front", key + "vFRO", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, 0, 0), Panel3.FrontOrientation);
                                    virtualFront.IsHidden = true;
                                    virtualFront.IsSelectable = false;
                                    virtualFront.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    // The virtual top uses viewWidth and the full, uninset depth,
                                    // at the same Z as slopeTop. Because the real top is sloped,
                                    // it gives the zone a flat upper limit.
                                    Panel3 virtualTop = Panel3.GetOrCreate(rightSide.Board, "Virtueller Oberboden", key + "vOBO", viewWidth, depth, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, 0, roof.GetHeightAt(leftSide.PositionX) - topPanel.Thickness / (float)Math.Cos(roof.Angle / 180f * Math.PI)), Panel3.ZeroOrientation);
                                    virtualTop.IsHidden = true;
                                    virtualTop.IsSelectable = false;
                                    virtualTop.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    // The upper zone lies between the virtual top and the middle
                                    // floor.
                                    this.upperZone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { virtualTop }, middlePanel, virtualFront, virtualBack);
                                }
                                if ((this.lowerZone != null))
                                {
                                    float groove = (this.backWallType.CurrentValue == this.backWallGrooved ? 20 : 0);
                                    Panel3 virtualBack = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Rückwand", key + "vRWU", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, bottomPanel.Height - groove, 0), Panel3.FrontOrientation);
                                    virtualBack.IsHidden = true;
                                    virtualBack.IsSelectable = false;
                                    virtualBack.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    Panel3 virtualFront = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Front", key + "vFRU", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, 0, 0), Panel3.FrontOrientation);
                                    virtualFront.IsHidden = true;
                                    virtualFront.IsSelectable = false;
                                    virtualFront.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    // The lower zone lies between the middle floor and the bottom
                                    // panel, with its own helper planes under the "U" ids.
                                    this.lowerZone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { middlePanel }, bottomPanel, virtualFront, virtualBack);
                                }
                                if ((doorType.CurrentValue == upperShelfDoor))
                                {
                                    doorBottom = middlePanel;
                                }
                            }
                            //Führungsschiene einstellen
                            if ((doorType.CurrentValue != noDoor))
                            {
                                this.CreateDoors(leftSide, rightSide, doorBottom, topPanel);
                            }
                        }
                        else
                        {
                            // Both sides in the flat part: an ordinary rectangular section with a
                            // flat top at TotalHeight - board.Width, even though the roof is
                            // sloped elsewhere. No middle floor is built in this layout.
                            viewOrigin = new Vector3(leftSide.PositionX, leftSide.PositionY, leftSide.PositionZ);
                            viewHeight = (roof.TotalHeight);
                            viewWidth = (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX);
                            //Boden erstellen
                            bottomPanel = Panel3.GetOrCreate(rightSide.Board, "Unterboden", key + "UB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, 0), Panel3.ZeroOrientation);
                            topPanel = Panel3.GetOrCreate(rightSide.Board, "Oberboden", key + "OB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, roof.TotalHeight - board.Width), Panel3.ZeroOrientation);

                            //Dübel
                            PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            // A flat top is joined to both sides with dowels on the opposite face
                            // and eccentrics on the standard face, the reverse of the bottom
                            // panel.
                            PartConnector.Connect(leftSide, topPanel, Side.Opposite, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(rightSide, topPanel, Side.Opposite, "Dübel", "#Dübel", 0, 20);

                            //Exzenter
                            if (withEccentric)
                            {
                                PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(leftSide, topPanel, Side.Standard, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, topPanel, Side.Standard, "Rastex15", "#Exzenter", 0, 20);
                            }

                            this.CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel);

                            if ((this.lowerZone != null))
                            {
                                float groove = (this.backWallType.CurrentValue == this.backWallGrooved ? 20 : 0);
                                Panel3 virtualBack = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Rückwand", key + "vRW", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, bottomPanel.Height - groove, 0), Panel3.FrontOrientation);
                                virtualBack.IsHidden = true;
                                virtualBack.IsSelectable = false;
                                virtualBack.Joint = SurfaceKind.Aluminium;   // Aluminium
                                Panel3 virtualFront = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Front", key + "vFR", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, 0, 0), Panel3.FrontOrientation);
                                virtualFront.IsHidden = true;
                                virtualFront.IsSelectable = false;
                                virtualFront.Joint = SurfaceKind.Aluminium;   // Aluminium
                                // In the flat layout the lower zone spans the whole height between
                                // top and bottom.
                                this.lowerZone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel, virtualFront, virtualBack);
                            }
                            if ((doorType.CurrentValue != noDoor))
                            {
                                // No top is passed, so CreateDoors adds no collision spaces under
                                // a sloped top.
                                this.CreateDoors(leftSide, rightSide, bottomPanel, null);
                            }
                        }
                    }
                }
            }
            else if (roof.Direction == SlopeDirection.Right)
            {
                // A right slope needs the left side panel. Without it the user is shown a message
                // and nothing is built.
                if ((leftSide == null))
                {
                    MessageBox.Show("Bei einer rechten Dachschräge, darf das linke Bauteil nicht null sein");
                    return;
                }
                else
                {
                    // No right side: the section runs into the low end at WallWidth and the bottom
                    // ends against the sloped top.
                    if ((rightSide == null))
                    {
                        viewOrigin = new Vector3(leftSide.PositionX, leftSide.PositionY, leftSide.PositionZ);
                        viewHeight = (this.roof.GetHeightAt(leftSide.PositionX));
                        viewWidth = (roof.WallWidth - leftSide.PositionX);
                        // The bottom ends one slope offset before WallWidth. With WallWidth 3000,
                        // a 19 board at 45° and the left side at 2000: 3000 - 26.9 - 2000 ≈ 973.
                        float length = roof.WallWidth - board.Width / (float)Math.Sin(roof.Angle / 180f * Math.PI) - leftSide.PositionX;
                        bottomPanel = Panel3.GetOrCreate(leftSide.Board, "Unterboden", key + "UB", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0f, 0), Panel3.ZeroOrientation);


                        bottomPanel.RightMitreAngle = -(90f - roof.Angle);

                        // The left side is already past the flat part, so a single sloped top
                        // spans from it to the low end. Otherwise a flat OB2 from the left side to
                        // RightWallHeight is added.
                        if (roof.RightWallHeight < leftSide.PositionX)
                        {

                            //Oberboden frontseitig Kürzen
                            float cut = board.Width * (float)Math.Tan(roof.Angle / 180f * Math.PI);
                            Vector2 shift = new Vector2(cut * (float)Math.Cos(roof.Angle / 180f * Math.PI), cut * (float)Math.Sin(roof.Angle / 180f * Math.PI));
                            length = ((roof.WallWidth - leftSide.PositionX) / (float)Math.Cos(roof.Angle / 180f * Math.PI));
                            topPanel = Panel3.GetOrCreate(leftSide.Board, "Oberboden", key + "OB", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX - shift.X, 0, roof.GetHeightAt(leftSide.PositionX) - board.Width * (float)Math.Cos(roof.Angle / 180f * Math.PI)), new Vector3(Panel3.ZeroOrientation.X, roof.Angle, Panel3.ZeroOrientation.Z));
                            topPanel.RightMitreAngle = (90f - roof.Angle);
                            topPanel.LeftMitreAngle = roof.Angle;
                            ConnectSlopedLid(topPanel, leftSide);
                            ConnectSlopedLid(topPanel, bottomPanel);

                            //Dübel
                            PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            //Exzenter
                            if (withEccentric)
                            {
                                PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                            }
                            CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel);
                        }
                        else
                        {
                            //Oberboden frontseitig Kürzen
                            float cut = board.Width * (float)Math.Tan(roof.Angle / 180f * Math.PI);
                            Vector2 shift = new Vector2(cut * (float)Math.Cos(roof.Angle / 180f * Math.PI), cut * (float)Math.Sin(roof.Angle / 180f * Math.PI));
                            length = ((roof.WallWidth - roof.RightWallHeight) / (float)Math.Cos(roof.Angle / 180f * Math.PI));
                            topPanel = Panel3.GetOrCreate(leftSide.Board, "Oberboden", key + "OB1", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(roof.RightWallHeight - shift.X, 0, roof.GetHeightAt(leftSide.PositionX) - board.Width * (float)Math.Cos(roof.Angle / 180f * Math.PI)), new Vector3(Panel3.ZeroOrientation.X, roof.Angle, Panel3.ZeroOrientation.Z));
                            topPanel.RightMitreAngle = (90f - roof.Angle);
                            topPanel.LeftMitreAngle = (roof.Angle / 2);
                            topPanel2 = Panel3.GetOrCreate(leftSide.Board, "Oberboden", key + "OB2", roof.RightWallHeight - leftSide.PositionX, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, roof.TotalHeight - board.Width), Panel3.ZeroOrientation);
                            topPanel2.RightMitreAngle = (roof.Angle / 2);
                            ConnectSlopedLid(topPanel, bottomPanel);
                            //Dübel
                            PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(leftSide, topPanel2, Side.Opposite, "Dübel", "#Dübel", 0, 20);

                            //Exzenter
                            if (withEccentric)
                            {
                                PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(leftSide, topPanel2, Side.Standard, "Rastex15", "#Exzenter", 0, 20);
                            }
                            CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel, topPanel2 }, bottomPanel);
                        }
                        //Führungsschiene einstellen
                        if (doorType.CurrentValue != noDoor)
                        {
                            // Without a right side the door is forced to hinge left, and the
                            // double-door controls are removed from the left side's board values.
                            if (hingeSide.CurrentValue != hingeLeft)
                            {
                                hingeSide.CurrentValue = hingeLeft;
                                hingeSide.ValueBox.Text = hingeLeft;
                                hingeSide.Validate();
                                if ((leftSide.Board.Values.Contains(doubleDoorSplit)))
                                {
                                    leftSide.Board.Values.Remove(doubleDoorSplit);
                                }
                                if ((leftSide.Board.Values.Contains(leftDoorWidth)))
                                {
                                    leftSide.Board.Values.Remove(leftDoorWidth);
                                }
                            }
                            CreateDoors(leftSide, rightSide, bottomPanel, topPanel);
                        }
                    }
                    else
                    {
                        // Both sides present and the right side's inner face past the flat part:
                        // the top is sloped at least over the right end.
                        if (rightSide.PositionX - rightSide.Thickness > roof.RightWallHeight)
                        {
                            viewOrigin = new Vector3(leftSide.PositionX, leftSide.PositionY, leftSide.PositionZ);
                            viewHeight = roof.GetHeightAt(leftSide.PositionX);
                            viewWidth = (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX);
                            //Unterboden erstellen
                            bottomPanel = Panel3.GetOrCreate(leftSide.Board, "Unterboden", key + "UB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, 0), Panel3.ZeroOrientation);
                            // With the left side at or beyond RightWallHeight (0.5 tolerance) one
                            // sloped top spans the section; otherwise it is split.
                            if ((roof.RightWallHeight - 0.5f < leftSide.PositionX))
                            {
                                //Oberboden frontseitig Kürzen
                                float cut = board.Width * (float)Math.Tan(roof.Angle / 180f * Math.PI);
                                Vector2 shift = new Vector2(cut * (float)Math.Cos(roof.Angle / 180f * Math.PI), cut * (float)Math.Sin(roof.Angle / 180f * Math.PI));
                                float length = (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX) / (float)Math.Cos(roof.Angle / 180f * Math.PI) + cut;
                                topPanel = Panel3.GetOrCreate(leftSide.Board, "Oberboden", key + "OB", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX - shift.X, 0, roof.GetHeightAt(leftSide.PositionX) - board.Width * (float)Math.Cos(roof.Angle / 180f * Math.PI)), new Vector3(Panel3.ZeroOrientation.X, roof.Angle, Panel3.ZeroOrientation.Z));
                                topPanel.LeftMitreAngle = roof.Angle;
                                topPanel.RightMitreAngle = -roof.Angle;
                                ConnectSlopedLid(topPanel, leftSide);
                                ConnectSlopedLid(topPanel, rightSide);

                                //Dübel
                                PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                                //Exzenter
                                if (withEccentric)
                                {
                                    PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                    PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                }
                                CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel);
                            }
                            else
                            {
                                //Oberboden frontseitig Kürzen
                                float cut = board.Width * (float)Math.Tan(roof.Angle / 2 / 180f * Math.PI);
                                Vector2 shift = new Vector2(cut * (float)Math.Cos(roof.Angle / 180f * Math.PI), cut * (float)Math.Sin(roof.Angle / 180f * Math.PI));
                                float length = (rightSide.PositionX - rightSide.Thickness - roof.RightWallHeight) / (float)Math.Cos(roof.Angle / 180f * Math.PI) + board.Width * (float)Math.Tan(roof.Angle / 180f * Math.PI);
                                topPanel = Panel3.GetOrCreate(leftSide.Board, "Oberboden", key + "OB1", length, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(roof.RightWallHeight - cut - shift.X, 0, roof.TotalHeight - board.Width + shift.Y), new Vector3(Panel3.ZeroOrientation.X, roof.Angle, Panel3.ZeroOrientation.Z));
                                topPanel.LeftMitreAngle = roof.Angle / 2;
                                topPanel.RightMitreAngle = -roof.Angle;
                                topPanel2 = Panel3.GetOrCreate(leftSide.Board, "Oberboden", key + "OB2", roof.RightWallHeight - leftSide.PositionX, depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, roof.TotalHeight - board.Width), Panel3.ZeroOrientation);
                                topPanel2.RightMitreAngle = roof.Angle / 2;
                                ConnectSlopedLid(topPanel, rightSide);
                                //Dübel
                                PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                                PartConnector.Connect(leftSide, topPanel2, Side.Opposite, "Dübel", "#Dübel", 0, 20);

                                //Exzenter
                                if (withEccentric)
                                {
                                    PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                    PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                    PartConnector.Connect(leftSide, topPanel2, Side.Standard, "Rastex15", "#Exzenter", 0, 20);
                                }
                                CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel, topPanel2 }, bottomPanel);
                            }
                            Panel3 doorBottom = bottomPanel;
                            if (straightShelf)
                            {

                                // For a right slope the low end is the right side's inner face, so
                                // the slope underside and the middle floor are measured there.
                                float slopeTop = roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness) - topPanel.Thickness / (float)Math.Cos(roof.Angle / 180f * Math.PI);
                                float middleZ = slopeTop - middleBottomThickness - this.kneeWallHeight.Value;
                                if (virtualMiddle)
                                {
                                    middlePanel = Panel3.GetOrCreate(rightSide.Board, "Mittelboden", key + "MB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), middleDepth, middleBoard, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(leftSide.PositionX, 0, middleZ), Panel3.ZeroOrientation);
                                    middlePanel.IsHidden = true;
                                    middlePanel.Joint = SurfaceKind.Aluminium;
                                    middlePanel.IsSelectable = false;
                                    middlePanel.IsVisible = false;
                                }
                                else
                                {
                                    middlePanel = Panel3.GetOrCreate(rightSide.Board, "Mittelboden", key + "MB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), middleDepth, middleBoard, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, middleZ), Panel3.ZeroOrientation);
                                    PartConnector.Connect(leftSide, middlePanel, Side.Standard, "Dübel", "#Dübel", 0, 0);
                                    PartConnector.Connect(rightSide, middlePanel, Side.Standard, "Dübel", "#Dübel", 0, 0);
                                    if (withEccentric) { PartConnector.Connect(leftSide, middlePanel, Side.Standard, "Rastex15", "#Exzenter", 0, 0); }
                                    if (withEccentric) { PartConnector.Connect(rightSide, middlePanel, Side.Standard, "Rastex15", "#Exzenter", 0, 0); }
                                }

                                if (this.hasUpperZone && this.upperZone != null)
                                {
                                    float groove = (this.backWallType.CurrentValue == this.backWallGrooved ? 20 : 0);
                                    Panel3 virtualBack = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Rückwand", key + "vRW", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, bottomPanel.Height - groove, 0), Panel3.FrontOrientation);
                                    virtualBack.IsHidden = true;
                                    virtualBack.IsSelectable = false;
                                    virtualBack.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    Panel3 virtualFront = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Front", key + "vFR", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, 0, 0), Panel3.FrontOrientation);
                                    virtualFront.IsHidden = true;
                                    virtualFront.IsSelectable = false;
                                    virtualFront.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    Panel3 virtualTop = Panel3.GetOrCreate(rightSide.Board, "Virtueller Oberboden", key + "vOB", viewWidth, depth, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, 0, roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness) - topPanel.Thickness / (float)Math.Cos(roof.Angle / 180f * Math.PI)), Panel3.ZeroOrientation);
                                    virtualTop.IsHidden = true;
                                    virtualTop.IsSelectable = false;
                                    virtualTop.Joint = SurfaceKind.Aluminium;  // Aluminium
                                    this.upperZone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { virtualTop }, middlePanel, virtualFront, virtualBack);
                                }

                                if ((this.lowerZone != null))
                                {
                                    float groove = (this.backWallType.CurrentValue == this.backWallGrooved ? 20 : 0);
                                    Panel3 virtualBack = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Rückwand", key + "vRW", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, bottomPanel.Height - groove, 0), Panel3.FrontOrientation);
                                    virtualBack.IsHidden = true;
                                    virtualBack.IsSelectable = false;
                                    virtualBack.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    Panel3 virtualFront = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Front", key + "vFR", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, 0, 0), Panel3.FrontOrientation);
                                    virtualFront.IsHidden = true;
                                    virtualFront.IsSelectable = false;
                                    virtualFront.Joint = SurfaceKind.Aluminium;   // Aluminium
                                    this.lowerZone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { middlePanel }, bottomPanel, virtualFront, virtualBack);
                                }

                                if ((doorType.CurrentValue == upperShelfDoor))
                                {
                                    doorBottom = middlePanel;
                                }
                            }
                            //Führungsschiene einstellen
                            if ((doorType.CurrentValue != noDoor))
                            {
                                this.CreateDoors(leftSide, rightSide, doorBottom, topPanel);
                            }
                        }
                        else
                        {
                            // Both sides in the flat part of a right slope: same rectangular build
                            // as for the left slope.
                            viewOrigin = new Vector3(leftSide.PositionX, leftSide.PositionY, leftSide.PositionZ);
                            viewHeight = (roof.TotalHeight);
                            viewWidth = (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX);
                            //Boden erstellen
                            bottomPanel = Panel3.GetOrCreate(rightSide.Board, "Unterboden", key + "UB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, 0), Panel3.ZeroOrientation);
                            topPanel = Panel3.GetOrCreate(rightSide.Board, "Oberboden", key + "OB", (rightSide.PositionX - rightSide.Thickness - leftSide.PositionX), depth - inset, board, false, frontEdge, backEdge, rawEdge, rawEdge, new Vector3(leftSide.PositionX, 0, roof.TotalHeight - board.Width), Panel3.ZeroOrientation);

                            //Dübel
                            PartConnector.Connect(leftSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(rightSide, bottomPanel, Side.Standard, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(leftSide, topPanel, Side.Opposite, "Dübel", "#Dübel", 0, 20);
                            PartConnector.Connect(rightSide, topPanel, Side.Opposite, "Dübel", "#Dübel", 0, 20);

                            //Exzenter
                            if (withEccentric)
                            {
                                PartConnector.Connect(leftSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, bottomPanel, Side.Opposite, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(leftSide, topPanel, Side.Standard, "Rastex15", "#Exzenter", 0, 20);
                                PartConnector.Connect(rightSide, topPanel, Side.Standard, "Rastex15", "#Exzenter", 0, 20);
                            }
                            this.CreateBackWall(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel);

                            if ((this.lowerZone != null))
                            {
                                float groove = (this.backWallType.CurrentValue == this.backWallGrooved ? 20 : 0);
                                Panel3 virtualBack = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Rückwand", key + "vRW", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, bottomPanel.Height - groove, 0), Panel3.FrontOrientation);
                                virtualBack.IsHidden = true;
                                virtualBack.IsSelectable = false;
                                virtualBack.Joint = SurfaceKind.Aluminium;   // Aluminium
                                Panel3 virtualFront = Panel3.GetOrCreate(rightSide.Board, "Virtuelle Front", key + "vFR", roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness), rightSide.PositionX - rightSide.Thickness - leftSide.PositionX, VirtualMaterials.VirtualPanelBottom, false, rawEdge, rawEdge, rawEdge, rawEdge, new Vector3(0, 0, 0), Panel3.FrontOrientation);
                                virtualFront.IsHidden = true;
                                virtualFront.IsSelectable = false;
                                virtualFront.Joint = SurfaceKind.Aluminium;   // Aluminium

                                this.lowerZone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel, virtualFront, virtualBack);
                            }

                            if ((doorType.CurrentValue != noDoor))
                            {
                                this.CreateDoors(leftSide, rightSide, bottomPanel, null);
                            }
                        }
                    }
                }
            }
            // Only the section whose key is selected in the configurator sets the view: target at
            // its origin with Z set to 0, extents from viewWidth, the full depth and viewHeight.
            if (this.key == ArticleConfigurator.SelectedNodeKey)
            {
                viewOrigin.Z = 0;
                ArticleConfigurator.ViewTarget = viewOrigin;
                ArticleConfigurator.ViewAngleX = viewWidth;
                ArticleConfigurator.ViewAngleY = depth;
                ArticleConfigurator.ViewAngleZ = viewHeight;
            }
            // Every mode except Obendichtend adds a fixed surcharge entry of 45 to the top panel.
            // The ContainsKey check keeps repeated builds from adding it twice, and nothing is
            // added when no top exists.
            if (this.sectionMode != SectionMode.Obendichtend)
            {
                const string surchargeKey = "Mehrpeis je schräges Fach DSSEITLICH";
                if ((topPanel != null) && !topPanel.values.ContainsKey(surchargeKey))
                    topPanel.values.Add("Mehrpeis je schräges Fach DSSEITLICH", 45);
            }
        }



        /// <summary>
        /// Places the joint hardware between a sloped top and one neighbour, which must be either a
        /// vertical side (side orientation) or a flat panel (zero orientation). The number of
        /// positions along the joint comes from a division pattern chosen by the shorter panel
        /// Height. For each position it adds a connector, its buffer, a hinge dowel with its bore
        /// on the sloped panel or the flat panel, and a socket with its buffer on the other part.
        /// The roof direction and which side the neighbour is on decide the mirroring.
        /// </summary>
        void ConnectSlopedLid(Panel3 slopedPanel, Panel3 otherPanel)
        {
            Panel3 sidePanel = null;
            Panel3 flatPanel = null;
            // Rotation decides the role of the second panel. Any other rotation shows a message
            // and leaves both roles null.
            if ((otherPanel.RotationX == Panel3.SideOrientation.X && otherPanel.RotationY == Panel3.SideOrientation.Y && otherPanel.RotationZ == Panel3.SideOrientation.Z))
            {
                sidePanel = otherPanel;
            }
            else if ((otherPanel.RotationX == Panel3.ZeroOrientation.X && otherPanel.RotationY == Panel3.ZeroOrientation.Y && otherPanel.RotationZ == Panel3.ZeroOrientation.Z))
            {
                flatPanel = otherPanel;
            }
            else
            {
                MessageBox.Show("Fehler in DSSSEITLICH.cs VerbindeSchrägenDeckel()\nDas zweite Bauteil hat eine unzulässige Rotation");
            }

            string stiftTeilung_Vertikal = "33mm:1:15mm";
            string stiftTeilung_Horizontal = "33mm:1:15mm";

            // seitenhöhe is the smallest Height of the sloped panel and its partner. These Heights
            // also span the Y ranges passed to ComputeFittingPositions below.
            float seitenhöhe = slopedPanel.Height;
            if ((sidePanel != null) && (sidePanel.Height < seitenhöhe)) { seitenhöhe = sidePanel.Height; }
            if ((flatPanel != null) && (flatPanel.Height < seitenhöhe)) { seitenhöhe = flatPanel.Height; }

            // More ":1" segments are used as seitenhöhe grows: one up to 300, then two, three,
            // four, and five from 1000. Values below 100 fall through to the final else and get
            // the five-segment pattern.
            if ((seitenhöhe >= 100) && (seitenhöhe < 145))
            {
                stiftTeilung_Vertikal = "33mm:1:15mm";
                stiftTeilung_Horizontal = "33mm:1:15mm";
            }
            else if ((seitenhöhe >= 145) && (seitenhöhe < 200))
            {
                stiftTeilung_Vertikal = "33mm:1:15mm";
                stiftTeilung_Horizontal = "33mm:1:15mm";
            }
            else if ((seitenhöhe >= 200) && (seitenhöhe < 300))
            {
                stiftTeilung_Vertikal = "30mm:1:25mm";
                stiftTeilung_Horizontal = "30mm:1:25mm";
            }
            else if ((seitenhöhe >= 300) && (seitenhöhe < 500))
            {
                stiftTeilung_Vertikal = "30mm:1:1:50mm";
                stiftTeilung_Horizontal = "50mm:1:1:30mm";
            }
            else if ((seitenhöhe >= 500) && (seitenhöhe < 800))
            {
                stiftTeilung_Vertikal = "30mm:1:1:1:50mm";
                stiftTeilung_Horizontal = "50mm:1:1:1:30mm";

            }
            else if ((seitenhöhe >= 800) && (seitenhöhe < 1000))
            {
                stiftTeilung_Vertikal = "30mm:1:1:1:1:50mm";
                stiftTeilung_Horizontal = "50mm:1:1:1:1:30mm";
            }
            else
            {
                stiftTeilung_Vertikal = "30mm:1:1:1:1:1:50mm";
                stiftTeilung_Horizontal = "50mm:1:1:1:1:1:30mm";
            }


            string rastexType = "Rastex1519";
            float xOffRastex = 15f;
            string muffenType = "Muffe33";
            float xOffMuffe = 13f;
            // Small correction that grows with the roof angle: 0.027 per degree, so 45° gives
            // 1.215. It is added or subtracted from the socket position depending on direction and
            // side.
            float oben_off = roof.Angle * 0.027f;



            string scharnierType = "Gelenkduebel";

            // Top panel thickness picks the connector variant and its buffer X offset: above 28.9
            // the "1529" type with 20, above 21.9 the "1522" type with 16.5, otherwise the default
            // "1519" with 15.
            if (slopedPanel.Thickness > 28.9f)
            {
                rastexType = "Rastex1529";
                xOffRastex = 20f;
            }
            else if (slopedPanel.Thickness > 21.9f)
            {
                rastexType = "Rastex1522";
                xOffRastex = 16.5f;
            }
            if (sidePanel != null)
            {
                //Der Boden hat eine Abschrägung an der Seite und ist über DER GANZEN Breite durchgehend
                if (slopedPanel.PositionX < sidePanel.PositionX - sidePanel.Thickness)
                {
                    List<float>[] positions = LinearDivision.ComputeFittingPositions(slopedPanel.PositionY, slopedPanel.PositionY + slopedPanel.Height, sidePanel.PositionY, sidePanel.PositionY + sidePanel.Height, stiftTeilung_Vertikal, 0, 20);
                    // Connector offset from the panel end: 44 plus half the thickness times
                    // tan(angle). With a 19 top at 45°: 44 + 9.5 = 53.5.
                    float rastexOffset = 44f + slopedPanel.Thickness / 2 * (float)Math.Tan(this.roof.Angle / 180 * Math.PI);
                    // Socket offset is half the top thickness measured vertically: 9.5 / cos 45° ≈
                    // 13.4 for a 19 top. It is then corrected by oben_off according to the roof
                    // direction.
                    float muffeOffset = slopedPanel.Thickness / 2 / (float)Math.Cos(this.roof.Angle / 180 * Math.PI);
                    if (this.roof.Direction == SlopeDirection.Left)
                    {
                        muffeOffset += oben_off;
                    }
                    else if (this.roof.Direction == SlopeDirection.Right)
                    {
                        muffeOffset -= oben_off;
                    }
                    // Only the first list returned by ComputeFittingPositions is used, as Y
                    // positions along the joint.
                    foreach (float position in positions[0])
                    {
                        float y = position;
                        // The connector sits at Width + 34 - offset, rotated 180° about Z to face
                        // the side. The hinge dowel sits 10 further out at mid-thickness, with its
                        // bore on the right face.
                        new Piece(slopedPanel, rastexType, rastexType, "silber", new Vector3(slopedPanel.Width + 34f - rastexOffset, y, 0f), new Vector3(0, 0, 180f));
                        new BufferPanel(slopedPanel, slopedPanel.Width - rastexOffset, y, xOffRastex, 15f, 1f, 0f, 0f, Side.Standard);


                        //Scharnier
                        new Piece(slopedPanel, scharnierType, scharnierType, "silber", new Vector3(slopedPanel.Width + 10f + 34f - rastexOffset, y, slopedPanel.Thickness / 2), new Vector3(0, 0, 180));
                        new PlacedComponent(slopedPanel, 0f, y, slopedPanel.Thickness / 2, 7, 25, 1, 0, BoreFace.Right, Side.Standard);

                        // Muffe
                        new Piece(sidePanel, muffenType, muffenType, "silber", new Vector3(roof.GetHeightAt((sidePanel.PositionX - sidePanel.Thickness)) - muffeOffset - sidePanel.PositionZ, y, sidePanel.Thickness), new Vector3(0, 180f, 0));
                        new BufferPanel(sidePanel, roof.GetHeightAt((sidePanel.PositionX - sidePanel.Thickness)) - muffeOffset - sidePanel.PositionZ, y, xOffMuffe, 10f, 1f, 0f, 0f, Side.Opposite);
                    }
                }
                else
                {
                    List<float>[] positions = LinearDivision.ComputeFittingPositions(slopedPanel.PositionY, slopedPanel.PositionY + slopedPanel.Height, sidePanel.PositionY, sidePanel.PositionY + sidePanel.Height, stiftTeilung_Horizontal, 0, 20);
                    float rastexOffset = 44f + slopedPanel.Thickness / 2 * (float)Math.Tan(this.roof.Angle / 180 * Math.PI);
                    float muffeOffset = slopedPanel.Thickness / 2 / (float)Math.Cos(this.roof.Angle / 180 * Math.PI);
                    if (this.roof.Direction == SlopeDirection.Left)
                    {
                        muffeOffset -= oben_off;
                    }
                    else if (this.roof.Direction == SlopeDirection.Right)
                    {
                        muffeOffset += oben_off;
                    }
                    foreach (float position in positions[0])
                    {
                        float y = position;
                        new Piece(slopedPanel, rastexType, rastexType, "silber", new Vector3(-34f + rastexOffset, y, 0f), new Vector3(0, 0, 0));
                        new BufferPanel(slopedPanel, rastexOffset, y, xOffRastex, 15f, 1f, 0f, 0f, Side.Standard);

                        new Piece(slopedPanel, scharnierType, scharnierType, "silber", new Vector3(-44f + rastexOffset, y, slopedPanel.Thickness / 2), new Vector3(0, 0, 0));
                        new PlacedComponent(slopedPanel, 0f, y, slopedPanel.Thickness / 2, 7, 25, 1, 0, BoreFace.Left, Side.Standard);

                        new Piece(sidePanel, muffenType, muffenType, "silber", new Vector3(roof.GetHeightAt(sidePanel.PositionX) - muffeOffset - sidePanel.PositionZ, y, 0), new Vector3(0, 0, 0));
                        new BufferPanel(sidePanel, roof.GetHeightAt(sidePanel.PositionX) - muffeOffset - sidePanel.PositionZ, y, xOffMuffe, 10f, 1f, 0f, 0f, Side.Standard);
                    }
                }
            }
            else
            {
                // Flat partner (bottom panel or flat top): the connector and hinge dowel go into
                // the flat panel and the socket into the sloped panel. For a left slope they are
                // measured from the flat panel's start.
                if (this.roof.Direction == SlopeDirection.Left)
                {
                    List<float>[] positions = LinearDivision.ComputeFittingPositions(slopedPanel.PositionY, slopedPanel.PositionY + slopedPanel.Height, flatPanel.PositionY, flatPanel.PositionY + flatPanel.Height, stiftTeilung_Vertikal, 0, 20);
                    // Socket X on the sloped panel: thickness / tan(angle) + half the flat
                    // thickness / sin(angle), plus oben_off. Both boards 19 at 45°: 19 + 13.4 +
                    // 1.2 ≈ 33.7.
                    float muffeX = slopedPanel.Thickness / (float)Math.Tan(this.roof.Angle / 180 * Math.PI) + flatPanel.Thickness / 2 / (float)Math.Sin(this.roof.Angle / 180 * Math.PI);
                    float rastexOffset = 44f + flatPanel.Thickness / 2 / (float)Math.Tan(this.roof.Angle / 180 * Math.PI);
                    muffeX += oben_off;
                    foreach (float position in positions[0])
                    {
                        float y = position;
                        new Piece(flatPanel, rastexType, rastexType, "silber", new Vector3(-34f + rastexOffset, y, flatPanel.Thickness), new Vector3(0, 180f, 180f));
                        new BufferPanel(flatPanel, rastexOffset, y, xOffRastex, 15f, 1f, 0f, 0f, Side.Opposite);

                        //Scharnier
                        new Piece(flatPanel, scharnierType, scharnierType, "silber", new Vector3(-44f + rastexOffset, y, slopedPanel.Thickness / 2), new Vector3(0f, 0f, 0f));
                        new PlacedComponent(flatPanel, 0f, y, flatPanel.Thickness / 2, 7, 25, 1, 0f, BoreFace.Left, Side.Opposite);


                        new Piece(slopedPanel, muffenType, muffenType, "silber", new Vector3(muffeX, y, 0), new Vector3(0, 0, 0));
                        new BufferPanel(slopedPanel, muffeX, y, xOffMuffe, 10f, 1f, 0f, 0f, Side.Standard);
                    }
                }
                else if (this.roof.Direction == SlopeDirection.Right)
                {
                    // Right slope with a flat partner: the same parts, mirrored from the flat
                    // panel's far end and the sloped panel's Width, with the horizontal pattern.
                    List<float>[] positions = LinearDivision.ComputeFittingPositions(slopedPanel.PositionY, slopedPanel.PositionY + slopedPanel.Height, flatPanel.PositionY, flatPanel.PositionY + flatPanel.Height, stiftTeilung_Horizontal, 0, 20);
                    float muffeX = slopedPanel.Thickness / (float)Math.Tan(this.roof.Angle / 180 * Math.PI) + flatPanel.Thickness / 2 / (float)Math.Sin(this.roof.Angle / 180 * Math.PI);
                    muffeX += oben_off;
                    float rastexOffset = 44f + flatPanel.Thickness / 2 / (float)Math.Tan(this.roof.Angle / 180 * Math.PI);
                    foreach (float position in positions[0])
                    {
                        float y = position;
                        new Piece(flatPanel, rastexType, rastexType, "silber", new Vector3(flatPanel.Width + 34f - rastexOffset, y, flatPanel.Thickness), new Vector3(0f, 180f, 0f));
                        new BufferPanel(flatPanel, flatPanel.Width - rastexOffset, y, xOffRastex, 15f, 1f, 0f, 0f, Side.Opposite);

                        //Scharnier
                        new Piece(flatPanel, scharnierType, scharnierType, "silber", new Vector3(10f + flatPanel.Width + 34f - rastexOffset, y, slopedPanel.Thickness / 2), new Vector3(0f, 0f, 180));
                        new PlacedComponent(flatPanel, 0f, y, slopedPanel.Thickness / 2, 7, 25, 1, 0f, BoreFace.Right, Side.Opposite);


                        new Piece(slopedPanel, muffenType, muffenType, "silber", new Vector3(slopedPanel.Width - muffeX, y, 0), new Vector3(0, 0, 0));
                        new BufferPanel(slopedPanel, slopedPanel.Width - muffeX, y, xOffMuffe, 10f, 1f, 0f, 0f, Side.Standard);
                    }
                }
            }
        }



        /// <summary>
        /// Builds the back wall as one panel whose drawn outline follows the roof. Its height and
        /// width come from the side, top and bottom insets: 9 into carcass parts, and 9 or 4.5 into
        /// sides depending on whether their material name starts with "Seite". It grooves every
        /// neighbour, marks the sloped edge for partial-height walls, and for thick walls adds
        /// either groove connectors (full height) or an explicit groove path with edge cuts. It
        /// returns early when no back wall is chosen or the side that must exist for the roof
        /// direction is missing.
        /// </summary>
        void CreateBackWall(Panel3 leftSide, Panel3 rightSide, Panel3[] topPanels, Panel3 bottomPanel)
        {
            if ((this.backWallType.CurrentValue == this.backWallNone))
            {
                return;
            }
            // Width of the back-wall board, used as its thickness: 8 stays thin, 19 counts as
            // thick.
            this.thickBackWall = (this.backWallPanel.Width > 13f);
            // Defaults are overwritten in every path that reaches the panel creation below.
            float leftInset = 4.5f;
            float rightInset = 4.5f;
            float bottomInset = 9;
            float topInset = 9;
            float leftHeight = 100;
            float rightHeight = 100;
            float wallWidth = 100;
            float slopeOffset = 100;
            Vector3 origin = new Vector3();

            if (this.roof.Direction == SlopeDirection.Left)
            {
                // The left side sits at or right of the slope-to-flat point, so the whole wall is
                // in the flat part and can be a plain rectangle.
                bool leftFullHeight = (leftSide != null && !(leftSide.PositionX < this.roof.WallWidth - this.roof.RightWallHeight));

                if ((rightSide == null))
                {
                    return;
                }
                if ((leftSide == null))
                {


                    // Without a left side the wall starts at the slope's low end. Its origin X is
                    // found from the two remaining board depths (board thickness minus inset)
                    // against the slope, and its left edge height is 0.
                    leftInset = 9;
                    // Side panels whose material starts with "Seite" take a 9 inset; any other
                    // material 4.5.
                    rightInset = (rightSide.Material.StartsWith("Seite") ? 9 : (float)4.5f);
                    bottomInset = 9;
                    topInset = 9;
                    // With a 19 carcass and 9 insets, (19 - 9) / sin 45° ≈ 14.1, plus 10 times
                    // RightSlopeRatio.
                    origin.X = (carcassBoard.Width - topInset) / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) + (carcassBoard.Width - bottomInset) * this.roof.RightSlopeRatio;
                    // The wall plane lies 20 in front of the bottom panel's rear edge, matching
                    // the 20 subtracted from zone depth for a grooved wall. Its lower edge sits 9
                    // below the bottom's top face (Z = board thickness - 9).
                    origin.Y = bottomPanel.Height - 20;
                    origin.Z = carcassBoard.Width - bottomInset;
                    wallWidth = rightSide.PositionX - rightSide.Thickness + rightInset - origin.X;
                    leftHeight = 0;

                    // With a split top the right edge reaches the flat top. slopeOffset is then
                    // the length of the flat run back from the right edge, wallWidth minus the
                    // slope's horizontal run.
                    if (topPanels.Length > 1)
                    {
                        rightHeight = this.roof.TotalHeight - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset);
                        slopeOffset = wallWidth - rightHeight / (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                    }
                    else
                    {
                        // With a single sloped top the right edge stops under the slope;
                        // slopeOffset 0 makes the sloped edge reach the right edge.
                        rightHeight = this.roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness + rightInset) - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - leftInset) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                        slopeOffset = 0;
                    }
                }
                else if (!leftFullHeight)
                {


                    leftInset = leftSide.Material.StartsWith("Seite") ? 9 : (float)4.5f;
                    rightInset = rightSide.Material.StartsWith("Seite") ? 9 : (float)4.5f;
                    bottomInset = 9;
                    topInset = 9;
                    origin.X = leftSide.PositionX - leftInset;
                    origin.Y = bottomPanel.Height - 20;
                    origin.Z = carcassBoard.Width - bottomInset;
                    wallWidth = rightSide.PositionX - rightSide.Thickness - leftSide.PositionX + rightInset + leftInset;
                    // Left edge height is the roof height at the wall's left edge, minus the
                    // bottom depth and the top depth measured vertically (divided by cos of the
                    // angle).
                    leftHeight = this.roof.GetHeightAt(leftSide.PositionX - leftInset) - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                    if (topPanels.Length > 1)
                    {
                        rightHeight = this.roof.TotalHeight - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset);
                        // Horizontal run of the slope from leftHeight up to rightHeight, using
                        // LeftSlopeRatio, taken from the width to leave the flat run.
                        slopeOffset = wallWidth - (rightHeight - leftHeight) / this.roof.LeftSlopeRatio;
                    }
                    else
                    {
                        rightHeight = this.roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness + rightInset) - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                        slopeOffset = 0;
                    }
                }
                else
                {


                    leftInset = leftSide.Material.StartsWith("Seite") ? 9 : (float)4.5f;
                    rightInset = rightSide.Material.StartsWith("Seite") ? 9 : (float)4.5f;
                    bottomInset = 9;
                    topInset = 9;
                    origin.X = leftSide.PositionX - leftInset;
                    origin.Y = bottomPanel.Height - 20;
                    origin.Z = carcassBoard.Width - bottomInset;
                    wallWidth = rightSide.PositionX - rightSide.Thickness - leftSide.PositionX + rightInset + leftInset;
                    // Full-height rectangle. With TotalHeight 2400, a 19 carcass and 9 insets:
                    // 2400 - 38 + 18 = 2380. slopeOffset = wallWidth makes the whole top edge
                    // flat.
                    leftHeight = this.roof.TotalHeight - 2 * carcassBoard.Width + topInset + bottomInset;
                    rightHeight = leftHeight;
                    slopeOffset = wallWidth;
                }
            }
            else if (roof.Direction == SlopeDirection.Right)
            {
                // Mirror of the left rule: the right side's inner face is at or left of
                // RightWallHeight, so the whole wall is in the flat part.
                bool rightFullHeight = (rightSide != null && !(rightSide.PositionX - rightSide.Thickness > roof.RightWallHeight));

                if ((leftSide == null))
                {
                    return;
                }
                if ((rightSide == null))
                {


                    leftInset = (leftSide.Material.StartsWith("Seite") ? 9 : (float)4.5f);
                    rightInset = 9;
                    bottomInset = 9;
                    topInset = 9;
                    // Without a right side the wall ends at the low end: WallWidth minus the same
                    // slope offset the left case adds to origin X. Its right edge height is 0.
                    float sideOffset = (carcassBoard.Width - topInset) / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) + (carcassBoard.Width - bottomInset) * this.roof.RightSlopeRatio;
                    origin.X = leftSide.PositionX - leftInset;
                    origin.Y = bottomPanel.Height - 20;
                    origin.Z = carcassBoard.Width - bottomInset;
                    wallWidth = this.roof.WallWidth - sideOffset - leftSide.PositionX + leftInset;
                    rightHeight = 0;

                    if (topPanels.Length > 1)
                    {
                        leftHeight = this.roof.TotalHeight - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset);
                        slopeOffset = wallWidth - leftHeight / (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                    }
                    else
                    {
                        leftHeight = this.roof.GetHeightAt(leftSide.PositionX - leftInset) - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                        slopeOffset = 0;
                    }
                }
                else if (!rightFullHeight)
                {


                    leftInset = (leftSide.Material.StartsWith("Seite") ? 9 : (float)4.5f);
                    rightInset = rightSide.Material.StartsWith("Seite") ? 9 : (float)4.5f;
                    bottomInset = 9;
                    topInset = 9;
                    origin.X = leftSide.PositionX - leftInset;
                    origin.Y = bottomPanel.Height - 20;
                    origin.Z = carcassBoard.Width - bottomInset;
                    wallWidth = rightSide.PositionX - rightSide.Thickness - leftSide.PositionX + rightInset + leftInset;
                    rightHeight = this.roof.GetHeightAt(rightSide.PositionX - rightSide.Thickness + rightInset) - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                    if (topPanels.Length > 1)
                    {
                        leftHeight = this.roof.TotalHeight - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset);
                        slopeOffset = wallWidth - (leftHeight - rightHeight) / this.roof.LeftSlopeRatio;
                    }
                    else
                    {
                        leftHeight = this.roof.GetHeightAt(leftSide.PositionX - leftInset) - (carcassBoard.Width - bottomInset) - (carcassBoard.Width - topInset) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                        slopeOffset = 0;
                    }
                }
                else
                {


                    leftInset = (leftSide.Material.StartsWith("Seite") ? 9 : 4.5f);
                    rightInset = rightSide.Material.StartsWith("Seite") ? 9 : 4.5f;
                    bottomInset = 9;
                    topInset = 9;
                    origin.X = leftSide.PositionX - leftInset;
                    origin.Y = bottomPanel.Height - 20;
                    origin.Z = carcassBoard.Width - bottomInset;
                    wallWidth = rightSide.PositionX - rightSide.Thickness - leftSide.PositionX + rightInset + leftInset;
                    leftHeight = this.roof.TotalHeight - 2 * carcassBoard.Width + topInset + bottomInset;
                    rightHeight = leftHeight;
                    slopeOffset = wallWidth;
                }
            }

            Panel3 backWall = null;
            ItemStyle rawEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
            // Groove depth is the back-wall thickness + 0.5 (8.5 for an 8 wall); thick walls use a
            // fixed 8.5 instead of their full thickness.
            float grooveDepth = this.backWallPanel.Width + 0.5f;

            if ((thickBackWall))
            {
                grooveDepth = 8.5f;
            }
            if ((this.roof.Direction == SlopeDirection.Left))
            {
                // For a left slope the panel hangs off the right side's board and is sized with
                // rightHeight, the taller edge.
                backWall = Panel3.GetOrCreate(rightSide.Board, "Rückwand", key + "RW", rightHeight, wallWidth, this.backWallPanel, false, rawEdge, rawEdge, rawEdge, rawEdge, origin, Panel3.FrontOrientation);
                bool fullHeight = leftSide != null && !(leftSide.PositionX < this.roof.WallWidth - this.roof.RightWallHeight);
                // The automatic outline is off; the five corner lines drawn instead follow the
                // roof. corner2 starts the flat run slopeOffset back from the right edge; when
                // slopeOffset is 0 it coincides with corner3.
                backWall.annotations.AutoOutline = false;
                Vector2 corner0 = new Vector2(0, 0);
                Vector2 corner1 = new Vector2(0, leftHeight);
                Vector2 corner2 = new Vector2(backWall.Height - slopeOffset, rightHeight);
                Vector2 corner3 = new Vector2(backWall.Height, rightHeight);
                Vector2 corner4 = new Vector2(backWall.Height, 0);
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner0, corner1));
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner1, corner2));
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner2, corner3));
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner3, corner4));
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner4, corner0));
                // The neighbour list is rebuilt here, listing each part that receives a groove.
                backWall.children = new List<Panel3>();
                if ((leftSide != null))
                {
                    // Each neighbour gets a Unit running from -60 to its Width + 60 at the back
                    // wall's Y, with inset + 0.5 and grooveDepth. Left side and top use
                    // Side.Standard; right side and bottom use Side.Opposite.
                    new Unit(leftSide, -60f, backWall.PositionY - leftSide.PositionY, leftSide.Width + 60, backWall.PositionY - leftSide.PositionY, leftInset + 0.5f, grooveDepth, PanelSide.Back, Side.Standard);
                    backWall.children.Add(leftSide);
                }
                if ((rightSide != null))
                {
                    new Unit(rightSide, -60f, backWall.PositionY - rightSide.PositionY, rightSide.Width + 60, backWall.PositionY - rightSide.PositionY, rightInset + 0.5f, grooveDepth, PanelSide.Back, Side.Opposite);
                    backWall.children.Add(rightSide);
                }
                if ((bottomPanel != null))
                {
                    new Unit(bottomPanel, -60f, backWall.PositionY - bottomPanel.PositionY, bottomPanel.Width + 60, backWall.PositionY - bottomPanel.PositionY, bottomInset + 0.5f, grooveDepth, PanelSide.Back, Side.Opposite);
                    backWall.children.Add(bottomPanel);
                }
                if (topPanels.Length > 0)
                {
                    if (topPanels[0] != null)
                    {
                        new Unit(topPanels[0], -60f, backWall.PositionY - topPanels[0].PositionY, topPanels[0].Width + 60, backWall.PositionY - topPanels[0].PositionY, topInset + 0.5f, grooveDepth, PanelSide.Back, Side.Standard);
                        backWall.children.Add(topPanels[0]);
                    }
                }
                if (topPanels.Length > 1)
                {
                    if (topPanels[1] != null)
                    {
                        new Unit(topPanels[1], -60f, backWall.PositionY - topPanels[1].PositionY, topPanels[1].Width + 60, backWall.PositionY - topPanels[1].PositionY, topInset + 0.5f, grooveDepth, PanelSide.Back, Side.Standard);
                        backWall.children.Add(topPanels[1]);
                    }
                }

                // A partial-height wall gets a drawn mark along its sloped edge, from corner1 to
                // corner2 with X and Y swapped, plus an anchor at mid-width.
                if (!fullHeight)
                {
                    AnchoredItem start = new AnchoredItem(corner1.Y, corner1.X);
                    Anchor end = new Anchor(corner2.Y, corner2.X);
                    ItemGroup group = new ItemGroup(backWall);
                    group.Items.Add(start);
                    group.Items.Add(end);

                    new CabinetPart(backWall, start, end, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.End, 0, -2, 4, "129", Side.Opposite, rawEdge);
                    backWall.anchor = new Vector3(12, wallWidth / 2, 2);
                }

                // Thick walls need extra groove geometry, with gaps one wider than the insets.
                if (thickBackWall)
                {
                    float leftGap = leftInset + 1;
                    float rightGap = rightInset + 1;
                    float topGap = topInset + 1;
                    float bottomGap = bottomInset + 1;
                    float px = 0;
                    float py = 0;
                    List<Vector2> outline = new List<Vector2>();
                    // Without a left side the groove path starts on the sloped edge, where py is
                    // the X at which the slope clears the bottom gap, and runs round inside the
                    // wall at the gap distances.
                    if ((leftSide == null))
                    {
                        px = bottomGap;
                        py = leftGap / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) + bottomGap * this.roof.RightSlopeRatio;
                        //beginn bei 0/0
                        outline.Add(new Vector2(px, py));
                        if (topPanels.Length > 1)
                        {
                            px = rightHeight - topGap;
                            //Stirnseite schräges Fach
                            py = wallWidth - (slopeOffset + (topGap * this.roof.RightSlopeRatio) - (topGap / (float)Math.Sin(this.roof.Angle / 180f * Math.PI)));
                            outline.Add(new Vector2(px, py));
                            px = rightHeight - topGap;
                            //Boden hinten
                            py = backWall.Height - rightGap;
                            outline.Add(new Vector2(px, py));
                        }
                        else
                        {
                            px = rightHeight - (topGap) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) - (rightGap) * this.roof.LeftSlopeRatio;
                            py = backWall.Height - rightGap;
                            outline.Add(new Vector2(px, py));
                        }
                        px = bottomGap;
                        //Boden vorne
                        py = backWall.Height - rightGap;
                        outline.Add(new Vector2(px, py));
                    }
                    else if (!fullHeight)
                    {
                        px = bottomGap;
                        py = leftGap;
                        outline.Add(new Vector2(px, py));
                        px = this.roof.GetHeightAt(origin.X + leftGap) - (carcassBoard.Width - bottomInset) - (carcassBoard.Width + 1) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                        //beginn bei 0/0
                        py = leftGap;
                        outline.Add(new Vector2(px, py));
                        if (topPanels.Length > 1)
                        {
                            px = rightHeight - topGap;
                            //Stirnseite schräges Fach
                            py = wallWidth - (slopeOffset + (topGap * this.roof.RightSlopeRatio) - (topGap / (float)Math.Sin(this.roof.Angle / 180f * Math.PI)));
                            outline.Add(new Vector2(px, py));
                            px = rightHeight - topGap;
                            //Boden hinten
                            py = backWall.Height - rightGap;
                            outline.Add(new Vector2(px, py));
                        }
                        else
                        {
                            px = rightHeight - (topGap) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) - (rightGap) * this.roof.LeftSlopeRatio;
                            py = backWall.Height - rightGap;
                            outline.Add(new Vector2(px, py));
                        }
                        px = bottomGap;
                        py = backWall.Height - rightGap;
                        outline.Add(new Vector2(px, py));
                    }
                    else
                    {

                        // A full-height thick wall is joined to all four neighbours by groove
                        // connectors; only the first top panel is used, and no outline path is
                        // built.
                        GrooveConnector.ConnectGroove(backWall, rightSide, false);
                        GrooveConnector.ConnectGroove(backWall, bottomPanel, false);
                        GrooveConnector.ConnectGroove(backWall, leftSide, false);
                        GrooveConnector.ConnectGroove(backWall, topPanels[0], false);
                    }
                    // The outline points become an item group, with the first point anchored and
                    // the path closed back to it. A closed CabinetPart is built at depth
                    // grooveDepth - 0.5 on the opposite face and hidden.
                    if (!fullHeight)
                    {
                        ItemGroup grooveGroup = new ItemGroup(backWall);
                        int index = 1;
                        foreach (Vector2 point in outline)
                        {
                            if (index == 1)
                            {
                                grooveGroup.Items.Add(new AnchoredItem(point.X, point.Y));
                            }
                            else
                            {
                                grooveGroup.Items.Add(new Anchor(point.X, point.Y));
                            }
                            if (index == outline.Count)
                            {
                                grooveGroup.Items.Add(new Anchor(outline[0].X, outline[0].Y));
                            }
                            index = index + 1;
                        }
                        CabinetPart groovePart = new CabinetPart(backWall, grooveGroup.Items[0], grooveGroup.Items[grooveGroup.Items.Count - 1], true, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.End, 0, grooveDepth - 0.5f, 5, "129", Side.Opposite);

                        groovePart.IsVisible = false;
                        if ((leftSide != null))
                        {
                            // Edge sprites go along the bottom, top and left edges, the right edge
                            // when a flat run exists, and the slope when the wall starts below
                            // full height. Each is 20 longer than its edge and cut to the
                            // thickness minus the groove depth.
                            Sprite bottomSprite = new Sprite(backWall, backWall.Width / 2, 0f, backWall.Width + 20, leftGap * 2f, 0f, 0f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                            bottomSprite.IsLocked = false;
                        }
                        if (slopeOffset > 0)
                        {
                            Sprite rightSprite = new Sprite(backWall, backWall.Width, backWall.Height / 2, backWall.Height + 20, topGap * 2f, 0f, 90f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                            rightSprite.IsLocked = false;
                        }

                        Sprite topSprite = new Sprite(backWall, backWall.Width / 2, backWall.Height, backWall.Width + 20, rightGap * 2, 0f, 0f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                        topSprite.IsLocked = false;

                        Sprite leftSprite = new Sprite(backWall, 0f, backWall.Height / 2, backWall.Height + 20, bottomGap * 2f, 0f, 90f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                        leftSprite.IsLocked = false;
                        if ((this.roof.GetHeightAt(origin.X) < this.roof.TotalHeight))
                        {
                            float dx = rightHeight - leftHeight;
                            float dy = wallWidth - slopeOffset;
                            px = leftHeight + dx / 2;
                            py = dy / 2;
                            // Slope sprite length is the edge length plus 30. For a rise of 300
                            // over a run of 400: 30 + 500 = 530. It is turned 90° minus the roof
                            // angle.
                            float length = 30 + (float)Math.Sqrt(dx * dx + dy * dy);

                            Sprite slopeSprite = new Sprite(backWall, px, py, length, topGap * 2f, 0f, 90f - this.roof.Angle, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                            slopeSprite.IsLocked = false;
                        }
                    }
                }
            }
            else
            {
                // For a right slope the panel hangs off the left side's board and is sized with
                // leftHeight. corner2 sits slopeOffset from the left edge, where the flat run ends
                // and the slope down to rightHeight begins.
                backWall = Panel3.GetOrCreate(leftSide.Board, "Rückwand", key + "RW", leftHeight, wallWidth, this.backWallPanel, false, rawEdge, rawEdge, rawEdge, rawEdge, origin, Panel3.FrontOrientation);
                bool fullHeight = rightSide != null && !(rightSide.PositionX - rightSide.Thickness > roof.RightWallHeight);
                backWall.annotations.AutoOutline = false;
                Vector2 corner0 = new Vector2(0, 0);
                Vector2 corner1 = new Vector2(0, leftHeight);
                Vector2 corner2 = new Vector2(slopeOffset, leftHeight);
                Vector2 corner3 = new Vector2(backWall.Height, rightHeight);
                Vector2 corner4 = new Vector2(backWall.Height, 0);
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner0, corner1));
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner1, corner2));
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner2, corner3));
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner3, corner4));
                backWall.annotations.Lines.Add(new DrawingPanel.Linie(backWall, corner4, corner0));
                backWall.children = new List<Panel3>();
                if ((leftSide != null))
                {
                    new Unit(leftSide, -60, backWall.PositionY - leftSide.PositionY, leftSide.Width + 60, backWall.PositionY - leftSide.PositionY, leftInset + 0.5f, grooveDepth, PanelSide.Back, Side.Standard);
                    backWall.children.Add(leftSide);
                }
                if ((rightSide != null))
                {
                    new Unit(rightSide, -60, backWall.PositionY - rightSide.PositionY, rightSide.Width + 60, backWall.PositionY - rightSide.PositionY, rightInset + 0.5f, grooveDepth, PanelSide.Back, Side.Opposite);
                    backWall.children.Add(rightSide);
                }
                if ((bottomPanel != null))
                {
                    new Unit(bottomPanel, -60, backWall.PositionY - bottomPanel.PositionY, bottomPanel.Width + 60, backWall.PositionY - bottomPanel.PositionY, bottomInset + 0.5f, grooveDepth, PanelSide.Back, Side.Opposite);
                    backWall.children.Add(bottomPanel);
                }
                if (topPanels.Length > 0)
                {
                    if (topPanels[0] != null)
                    {
                        new Unit(topPanels[0], -60, backWall.PositionY - topPanels[0].PositionY, topPanels[0].Width + 60, backWall.PositionY - topPanels[0].PositionY, topInset + 0.5f, grooveDepth, PanelSide.Back, Side.Standard);
                        backWall.children.Add(topPanels[0]);
                    }
                }
                if (topPanels.Length > 1)
                {
                    if (topPanels[1] != null)
                    {
                        new Unit(topPanels[1], -60, backWall.PositionY - topPanels[1].PositionY, topPanels[1].Width + 60, backWall.PositionY - topPanels[1].PositionY, topInset + 0.5f, grooveDepth, PanelSide.Back, Side.Standard);
                        backWall.children.Add(topPanels[1]);
                    }
                }

                if (!fullHeight)
                {
                    AnchoredItem start = new AnchoredItem(corner2.Y, corner2.X);
                    Anchor end = new Anchor(corner3.Y, corner3.X);
                    ItemGroup group = new ItemGroup(backWall);
                    group.Items.Add(start);
                    group.Items.Add(end);

                    new CabinetPart(backWall, start, end, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.End, 0, -2, 4, "129", Side.Opposite, rawEdge);
                    backWall.anchor = new Vector3(12, wallWidth / 2, 2);
                }


                if (thickBackWall)
                {
                    float leftGap = leftInset + 1;
                    float rightGap = rightInset + 1;
                    float topGap = topInset + 1;
                    float bottomGap = bottomInset + 1;
                    float px = 0;
                    float py = 0;
                    List<Vector2> outline = new List<Vector2>();
                    // Without a right side the groove path runs up the left edge and along the
                    // flat top if there is one, then down the slope to the bottom gap near the low
                    // end.
                    if ((rightSide == null))
                    {
                        px = bottomGap;
                        py = leftGap;
                        outline.Add(new Vector2(px, py));
                        if (topPanels.Length > 1)
                        {
                            //Stirnseite Tiefe

                            px = leftHeight - topGap;
                            //Stirnseite Höhe
                            py = leftGap;
                            outline.Add(new Vector2(px, py));
                            px = leftHeight - topGap;
                            //Stirnseite schräges Fach
                            py = slopeOffset + (topGap * this.roof.RightSlopeRatio) - (topGap / (float)Math.Sin(this.roof.Angle / 180f * Math.PI));
                            outline.Add(new Vector2(px, py));
                        }
                        else
                        {
                            px = leftHeight - (topGap) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) - (leftGap) * this.roof.LeftSlopeRatio;
                            py = leftGap;
                            outline.Add(new Vector2(px, py));
                        }
                        //Boden Tiefe
                        px = bottomGap;
                        py = backWall.Height - (topGap) / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) - (bottomGap) * this.roof.RightSlopeRatio;
                        outline.Add(new Vector2(px, py));
                    }
                    else if (!fullHeight)
                    {
                        //Boden Tiefe
                        px = bottomGap;
                        py = leftGap;
                        outline.Add(new Vector2(px, py));
                        if (topPanels.Length > 1)
                        {
                            //Stirnseite Tiefe
                            px = leftHeight - topGap;
                            //Stirnseite Höhe
                            py = leftGap;
                            outline.Add(new Vector2(px, py));
                            px = leftHeight - topGap;
                            //Stirnseite schräges Fach
                            py = slopeOffset + (topGap) * this.roof.RightSlopeRatio - (topGap) / (float)Math.Sin(this.roof.Angle / 180f * Math.PI);
                            outline.Add(new Vector2(px, py));
                        }
                        else
                        {
                            px = leftHeight - (leftGap) * this.roof.LeftSlopeRatio - (topGap) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                            py = leftGap;
                            outline.Add(new Vector2(px, py));
                        }
                        // In the partial case the path's lower-right corner height comes from the
                        // roof height at the wall's right end, minus the bottom depth and the
                        // carcass thickness + 1 measured vertically.
                        px = this.roof.GetHeightAt(backWall.PositionX + backWall.Height - rightGap) - (carcassBoard.Width - bottomInset) - (carcassBoard.Width + 1) / (float)Math.Cos(this.roof.Angle / 180f * Math.PI);
                        py = backWall.Height - rightGap;
                        outline.Add(new Vector2(px, py));
                        //Boden Tiefe
                        px = bottomGap;
                        py = backWall.Height - rightGap;
                        outline.Add(new Vector2(px, py));
                    }
                    else
                    {

                        GrooveConnector.ConnectGroove(backWall, rightSide, false);
                        GrooveConnector.ConnectGroove(backWall, bottomPanel, false);
                        GrooveConnector.ConnectGroove(backWall, leftSide, false);
                        GrooveConnector.ConnectGroove(backWall, topPanels[0], false);
                    }
                    if (!fullHeight)
                    {
                        ItemGroup grooveGroup = new ItemGroup(backWall);
                        int index = 1;
                        foreach (Vector2 point in outline)
                        {
                            if (index == 1)
                            {
                                grooveGroup.Items.Add(new AnchoredItem(point.X, point.Y));
                            }
                            else
                            {
                                grooveGroup.Items.Add(new Anchor(point.X, point.Y));
                            }
                            if (index == outline.Count)
                            {
                                grooveGroup.Items.Add(new Anchor(outline[0].X, outline[0].Y));
                            }
                            index = index + 1;
                        }
                        CabinetPart groovePart = new CabinetPart(backWall, grooveGroup.Items[0], grooveGroup.Items[grooveGroup.Items.Count - 1], true, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.End, 0, grooveDepth - 0.5f, 5, "129", Side.Opposite);

                        groovePart.IsVisible = false;
                        if ((rightSide != null))
                        {
                            Sprite topSprite = new Sprite(backWall, backWall.Width / 2, backWall.Height, backWall.Width + 20, rightGap * 2f, 0f, 0f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                            topSprite.IsLocked = false;
                        }
                        if (slopeOffset > 0)
                        {
                            Sprite rightSprite = new Sprite(backWall, backWall.Width, backWall.Height / 2, backWall.Height + 20, topGap * 2f, 0f, 90f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                            rightSprite.IsLocked = false;
                        }

                        Sprite bottomSprite = new Sprite(backWall, backWall.Width / 2, 0f, backWall.Width + 20, leftGap * 2f, 0f, 0f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                        bottomSprite.IsLocked = false;

                        Sprite leftSprite = new Sprite(backWall, 0f, backWall.Height / 2, backWall.Height + 20, bottomGap * 2f, 0f, 90f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                        leftSprite.IsLocked = false;
                        if ((!fullHeight))
                        {
                            // The slope sprite is centred between corner2 and corner3. For
                            // leftHeight 800, rightHeight 500 and a 400 run: centre 150 up from
                            // rightHeight and 200 along the run, length 530, turned by the roof
                            // angle + 90.
                            float dx = leftHeight - rightHeight;
                            float dy = wallWidth - slopeOffset;
                            px = rightHeight + dx / 2;
                            py = slopeOffset + dy / 2;
                            float length = 30 + (float)Math.Sqrt(dx * dx + dy * dy);

                            Sprite slopeSprite = new Sprite(backWall, px, py, length, topGap * 2f, 0f, this.roof.Angle + 90f, backWall.Thickness - grooveDepth - 0.5f, false, Side.Opposite);

                            slopeSprite.IsLocked = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the door or doors between the given sides above bottomPanel. It works out each
        /// edge's overlap, the hinge class and safe area per side, and collision spaces under a
        /// sloped top. It then computes the door outline for the roof shape, splits it for double
        /// doors, and creates the panels with hinges, handles, push-to-open fittings and open-door
        /// rooms. Finally it draws the outlines, marks the sloped edge, warns about hinge sides on
        /// the low end, and writes forced -3 overlaps back to the manual controls. At least one
        /// side must be non-null.
        /// </summary>
        void CreateDoors(Panel3 leftSide, Panel3 rightSide, Panel3 bottomPanel, Panel3 topPanel)
        {
            Vector3 origin = new Vector3();
            // Without a left side the door starts where the slope clears the carcass thickness:
            // board / sin(angle) + board · RightSlopeRatio, about 26.9 plus 19 · ratio for 19 at
            // 45°.
            origin.X = (leftSide == null ? (carcassBoard.Width / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) + carcassBoard.Width * this.roof.RightSlopeRatio) : leftSide.PositionX);
            origin.Y = 0;
            // Door origin Z is the top face of the bottom panel, or of the middle floor for an
            // upper-shelf door.
            origin.Z = bottomPanel.PositionZ + bottomPanel.Thickness;
            // Inner width runs to the right side's inner face or, without a right side, to the low
            // end at WallWidth less the same slope offset. The override below keeps the right-side
            // form whenever the left side is missing.
            float innerWidth = rightSide == null ? (this.roof.WallWidth - leftSide.PositionX - carcassBoard.Width / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) - carcassBoard.Width * this.roof.RightSlopeRatio) : (rightSide.PositionX - rightSide.Thickness - origin.X);
            if (leftSide == null)
            {
                innerWidth = rightSide.PositionX - rightSide.Thickness - origin.X;
            }

            // Doors are created on the board of the left side when present, else the right side's.
            IPlacementItem container = leftSide != null ? leftSide.Board : rightSide.Board;
            string hingeDivisionLeftText = (hingePositionMode.CurrentValue == automatic) ? "#Topfbänder" : hingeDivision.Text2;
            string hingeDivisionRightText = (hingePositionMode.CurrentValue == automatic) ? "#Topfbänder" : hingeDivisionRight.Text2;
            ReportLayout doorBoard = BoardCatalog.GetBoard(doorMaterial.CurrentValue);
            DisplayItem doorPanel = doorBoard.Sidebar;
            // The edge banding is resolved against the door board chosen in the material control.
            // Any grain other than vertical marks the door as grain-rotated.
            ItemStyle doorEdge = BoardCatalog.GetEdgeBanding(doorEdging.CurrentValue, doorPanel);
            bool grainRotated = (doorGrain.CurrentValue != grainVertical);
            this.doorOffsetY = 0;
            if ((insetDoor))
            {
                doorOffsetY = doorPanel.Width;
            }
            if ((insetDoor && hinge.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110))
            {
                doorOffsetY = doorPanel.Width + 3;
            }

            // Automatic overlaps are 16 on each edge, or 8 next to a part whose material contains
            // "Mittel". The top is always 16.
            float overlapLeftValue = 16;
            if ((leftSide != null) && (leftSide.Material.Contains("Mittel")))
            {
                overlapLeftValue = 8;
            }
            float overlapRightValue = 16;
            if ((rightSide != null) && (rightSide.Material.Contains("Mittel")))
            {
                overlapRightValue = 8;
            }

            float overlapTopValue = 16;
            float overlapBottomValue = bottomPanel.Material.Contains("Mittel") ? 8 : 16;
            // Inset doors overlap -3 on every edge, overriding the automatic values.
            if ((insetDoor))
            {
                overlapLeftValue = -3;
                overlapRightValue = -3;
                overlapTopValue = -3;
                overlapBottomValue = -3;
            }

            // Manual mode reads the hinge-side pulldown for the hinge edge (both edges for a
            // double door) and the numeric inputs for the rest. Inset doors ignore manual values.
            if ((!insetDoor && overlapMode.CurrentValue != overlapAutomatic))
            {
                if (hingeSide.CurrentValue == "links" || hingeSide.CurrentValue == "Doppeltür")
                {
                    overlapLeftValue = Convert.ToSingle(overlapLeftHingeSide.CurrentValue);
                }
                else
                {
                    overlapLeftValue = Convert.ToSingle(overlapLeft.Value);
                }
                if (hingeSide.CurrentValue == "rechts" || hingeSide.CurrentValue == "Doppeltür")
                {
                    overlapRightValue = Convert.ToSingle(overlapRightHingeSide.CurrentValue);
                }
                else
                {
                    overlapRightValue = Convert.ToSingle(overlapRight.Value);
                }
                overlapTopValue = Convert.ToSingle(overlapTop.Value);
                overlapBottomValue = Convert.ToSingle(overlapBottom.Value);
            }
            // A side or bottom that reaches in front of the door plane (PositionY below 0) forces
            // that edge to -3.
            if ((leftSide != null) && leftSide.PositionY < origin.Y)
            {
                overlapLeftValue = -3;
            }
            if ((rightSide != null) && rightSide.PositionY < origin.Y)
            {
                overlapRightValue = -3;
            }
            if (bottomPanel.PositionY < origin.Y)
            {
                overlapBottomValue = -3;
            }

            // Fixed tool lengths per hinge type and class, fed to AddOpenDoorRoom below.
            float tb_sensys_110 = 10.5f;
            float tb_sensys_110k00_off = 20f;
            float tb_sensys_110k16_off = 29.5f;
            float tb_sensys_110pto = 11.5f;
            float tb_sensys_110pto_k00_off = 21f;
            float tb_sensys_110pto_k16_off = 31f;
            float tb_sensys_165 = 3f;
            float tb_sensys_165k95_off = 12f;
            // tbKlasse_k95 is filled from the left overlap and tbKlasse_k00 from the right. They
            // stay empty when no rule matches, for example an overlap of 5 or 20.
            string tbKlasse_k95 = "";
            string tbKlasse_k00 = "";
            float tB95_safeArea = 80f;
            float tB00_safeArea = 80f;
            float toollength_k95 = 35f;     //Fräserverfahrweg
            float toollength_k00 = 35f;

            // For the 110 hinge without damping: 8-15 gives "TB110K95" (tool 20), above 15 up to
            // 19 gives "TB110K00" (10.5), and -3 gives "TB110K16" (29.5). An automatic overlap of
            // 16 therefore lands in "TB110K00".
            if ((hinge.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Intermat110_ohne_Dämpfung))
            {
                if ((overlapLeftValue >= 8) && (overlapLeftValue <= 15))
                {
                    tbKlasse_k95 = "TB110K95";
                    toollength_k95 = tb_sensys_110k00_off;
                }
                if ((overlapLeftValue > 15) && (overlapLeftValue <= 19))
                {
                    tbKlasse_k95 = "TB110K00";
                    toollength_k95 = tb_sensys_110;
                }
                if (overlapLeftValue == -3)
                {
                    tbKlasse_k95 = "TB110K16";
                    toollength_k95 = tb_sensys_110k16_off;
                }
                if ((overlapRightValue >= 8) && (overlapRightValue <= 15))
                {
                    tbKlasse_k00 = "TB110K95";
                    toollength_k00 = tb_sensys_110k00_off;
                }
                if ((overlapRightValue > 15) && (overlapRightValue <= 19))
                {
                    tbKlasse_k00 = "TB110K00";
                    toollength_k00 = tb_sensys_110;
                }
                if (overlapRightValue == -3)
                {
                    tbKlasse_k00 = "TB110K16";
                    toollength_k00 = tb_sensys_110k16_off;
                }
            }

            if ((hinge.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys110))
            {
                if ((overlapLeftValue >= 8) && (overlapLeftValue <= 15))
                {
                    tbKlasse_k95 = "TB110K95_Sensys";
                    toollength_k95 = tb_sensys_110pto_k00_off;
                }
                if ((overlapLeftValue > 15) && (overlapLeftValue <= 19))
                {
                    tbKlasse_k95 = "TB110K00_Sensys";
                    toollength_k95 = tb_sensys_110pto;
                }
                if (overlapLeftValue == -3)
                {
                    tbKlasse_k95 = "TB110K16_Sensys";
                    toollength_k95 = tb_sensys_110pto_k16_off;
                }
                if ((overlapRightValue >= 8) && (overlapRightValue <= 15))
                {
                    tbKlasse_k00 = "TB110K95_Sensys";
                    toollength_k00 = tb_sensys_110pto_k00_off;
                }
                if ((overlapRightValue > 15) && (overlapRightValue <= 19))
                {
                    tbKlasse_k00 = "TB110K00_Sensys";
                    toollength_k00 = tb_sensys_110pto;
                }
                if (overlapRightValue == -3)
                {
                    tbKlasse_k00 = "TB110K16_Sensys";
                    toollength_k00 = tb_sensys_110pto_k16_off;
                }
            }
            // The 165 hinges have no -3 rule, so an inset or forced -3 edge leaves the class empty
            // and its safe area becomes 0.
            if ((hinge.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys165))
            {
                if ((overlapLeftValue >= 8) && (overlapLeftValue <= 15))
                {
                    tbKlasse_k95 = "TB165K95";
                    toollength_k95 = tb_sensys_165k95_off;
                }
                if ((overlapLeftValue > 15) && (overlapLeftValue <= 19))
                {
                    tbKlasse_k95 = "TB165K00";
                    toollength_k95 = tb_sensys_165;
                }
                if ((overlapRightValue >= 8) && (overlapRightValue <= 15))
                {
                    tbKlasse_k00 = "TB165K95";
                    toollength_k00 = tb_sensys_165k95_off;
                }
                if ((overlapRightValue > 15) && (overlapRightValue <= 19))
                {
                    tbKlasse_k00 = "TB165K00";
                    toollength_k00 = tb_sensys_165;
                }
            }
            // Recomputed from the hinge choice, so the state left by UpdateConfiguration is
            // replaced before any door is built.
            pushToOpen = false;
            if ((hinge.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110))
            {
                pushToOpen = true;   //Push to Open
                if ((overlapLeftValue >= 8) && (overlapLeftValue <= 15))
                {
                    tbKlasse_k95 = "TB110K95_Sensys";
                    toollength_k95 = tb_sensys_110pto_k00_off;
                }
                if ((overlapLeftValue > 15) && (overlapLeftValue <= 19))
                {
                    tbKlasse_k95 = "TB110K00_Sensys";
                    toollength_k95 = tb_sensys_110pto;
                }
                if (overlapLeftValue == -3)
                {
                    tbKlasse_k95 = "TB110K16_Sensys";
                    toollength_k95 = tb_sensys_110pto_k16_off;
                }
                if ((overlapRightValue >= 8) && (overlapRightValue <= 15))
                {
                    tbKlasse_k00 = "TB110K95_Sensys";
                    toollength_k00 = tb_sensys_110pto_k00_off;
                }
                if ((overlapRightValue > 15) && (overlapRightValue <= 19))
                {
                    tbKlasse_k00 = "TB110K00_Sensys";
                    toollength_k00 = tb_sensys_110pto;
                }
                if (overlapRightValue == -3)
                {
                    tbKlasse_k00 = "TB110K16_Sensys";
                    toollength_k00 = tb_sensys_110pto_k16_off;
                }
            }
            if ((hinge.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165))
            {
                pushToOpen = true;   //Push to Open
                if ((overlapLeftValue >= 8) && (overlapLeftValue <= 15))
                {
                    tbKlasse_k95 = "TB165K95";
                    toollength_k95 = tb_sensys_165k95_off;
                }
                if ((overlapLeftValue > 15) && (overlapLeftValue <= 19))
                {
                    tbKlasse_k95 = "TB165K00";
                    toollength_k95 = tb_sensys_165;
                }
                if ((overlapRightValue >= 8) && (overlapRightValue <= 15))
                {
                    tbKlasse_k00 = "TB165K95";
                    toollength_k00 = tb_sensys_165k95_off;
                }
                if ((overlapRightValue > 15) && (overlapRightValue <= 19))
                {
                    tbKlasse_k00 = "TB165K00";
                    toollength_k00 = tb_sensys_165;
                }
            }
            // Safe area per side from the class: 50 for the K00 110 classes, 55 for K95, 60 for
            // K16 (StartsWith also covers the suffixed variants), 100 for both 165 classes, 0 when
            // empty. Anything else shows a message and keeps 80.
            if (tbKlasse_k95.StartsWith("TB110K00"))
            {
                tB95_safeArea = 50f;
            }
            else if (tbKlasse_k95.StartsWith("TB110K95"))
            {
                tB95_safeArea = 55f;
            }
            else if (tbKlasse_k95.StartsWith("TB110K16"))
            {
                tB95_safeArea = 60f;
            }
            else if ((tbKlasse_k95 == "TB165K00"))
            {
                tB95_safeArea = 100f;
            }
            else if ((tbKlasse_k95 == "TB165K95"))
            {
                tB95_safeArea = 100f;
            }
            else if ((tbKlasse_k95 == ""))
            {
                tB95_safeArea = 0f;
            }
            else
            {
                MessageBox.Show("Kann die Topfband-Sicherheitsbreite für \"" + tbKlasse_k95 + "\" nicht ermitteln");
            }
            if (tbKlasse_k00.StartsWith("TB110K00"))
            {
                tB00_safeArea = 50f;
            }
            else if (tbKlasse_k00.StartsWith("TB110K95"))
            {
                tB00_safeArea = 55f;

            }
            else if (tbKlasse_k00.StartsWith("TB110K16"))
            {
                tB00_safeArea = 60f;

            }
            else if ((tbKlasse_k00 == "TB165K00"))
            {
                tB00_safeArea = 100f;
            }
            else if ((tbKlasse_k00 == "TB165K95"))
            {
                tB00_safeArea = 100f;
            }
            else if ((tbKlasse_k00 == ""))
            {
                tB00_safeArea = 0f;
            }
            else
            {
                MessageBox.Show("Kann die Topfband-Sicherheitsbreite für \"" + tbKlasse_k00 + "\" nicht ermitteln");
            }
            // Collision spaces are only added under a sloped or split top. On the low side the box
            // width depends on the hinge safe area and is lowered by safe area · tan(angle) under
            // the slope.
            if ((topPanel != null))
            {
                if ((this.roof.Direction == SlopeDirection.Left))
                {
                    // Left slope without a left side: only the right, high end gets a box.
                    if ((leftSide == null))
                    {
                        topPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(topPanel, null, topPanel.Material, new Vector3(origin.X + innerWidth - tB00_safeArea / 2, 50, this.roof.GetHeightAt(origin.X + innerWidth) - carcassBoard.Width / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) - tB00_safeArea * (float)Math.Tan(this.roof.Angle / 180f * Math.PI) + 50), new Vector3(tB00_safeArea / 2, 50, 50)));
                    }
                    else if ((origin.X + innerWidth - 0.5f <= this.roof.WallWidth - this.roof.RightWallHeight))
                    {
                        topPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(topPanel, null, topPanel.Material, new Vector3(origin.X + 50, 50, this.roof.GetHeightAt(origin.X) - carcassBoard.Width / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) + 50), new Vector3(50, 50, 50)));
                        topPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(topPanel, null, topPanel.Material, new Vector3(origin.X + innerWidth - tB00_safeArea / 2, 50, this.roof.GetHeightAt(origin.X + innerWidth) - carcassBoard.Width / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) - tB00_safeArea * (float)Math.Tan(this.roof.Angle / 180f * Math.PI) + 50), new Vector3(tB00_safeArea / 2, 50, 50)));
                    }
                    else
                    {
                        topPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(topPanel, null, topPanel.Material, new Vector3(origin.X + 25, 50, this.roof.GetHeightAt(origin.X) - carcassBoard.Width / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) + 25), new Vector3(25, 50, 25)));
                    }
                }
                else
                {
                    if ((rightSide == null))
                    {
                        topPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(topPanel, null, topPanel.Material, new Vector3(origin.X + tB95_safeArea / 2, 50, this.roof.GetHeightAt(origin.X) - carcassBoard.Width / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) - tB95_safeArea * (float)Math.Tan(this.roof.Angle / 180f * Math.PI) + 50), new Vector3(tB95_safeArea / 2, 50, 50)));
                    }
                    else if ((origin.X + 0.5f >= this.roof.RightWallHeight))
                    {
                        topPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(topPanel, null, topPanel.Material, new Vector3(origin.X + tB95_safeArea / 2, 50, this.roof.GetHeightAt(origin.X) - carcassBoard.Width / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) - tB95_safeArea * (float)Math.Tan(this.roof.Angle / 180f * Math.PI) + 50), new Vector3(tB95_safeArea / 2, 50, 50)));
                        topPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(topPanel, null, topPanel.Material, new Vector3(origin.X + innerWidth - 50, 50, this.roof.GetHeightAt(origin.X + innerWidth) - carcassBoard.Width / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) + 50), new Vector3(50, 50, 50)));
                    }
                    else
                    {
                        topPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(topPanel, null, topPanel.Material, new Vector3(origin.X + innerWidth - 25, 50, this.roof.GetHeightAt(origin.X + innerWidth) - carcassBoard.Width / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) + 25), new Vector3(25, 50, 25)));
                    }
                }
            }
            HandleOrientation handleAlignment = this.handleOrientation.CurrentValue == this.handleOrientations[0]
                ? HandleOrientation.Vertical : HandleOrientation.Horizontal;
            bool insertMachining = this.handleMachining.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
            // A left-hinged door gets its handle on the right edge and a right-hinged one on the
            // left. Positions outside the three labels keep the Top defaults.
            GripPosition gripLeft = GripPosition.TopRight;
            switch (this.handlePosition.CurrentValue)
            {
                case "Oben":
                    gripLeft = GripPosition.TopRight;
                    break;
                case "Mitte":
                    gripLeft = GripPosition.MiddleRight;
                    break;
                case "Unten":
                    gripLeft = GripPosition.BottomRight;
                    break;
            }
            GripPosition gripRight = GripPosition.TopLeft;
            switch (this.handlePosition.CurrentValue)
            {
                case "Oben":
                    gripRight = GripPosition.TopLeft;
                    break;
                case "Mitte":
                    gripRight = GripPosition.MiddleLeft;
                    break;
                case "Unten":
                    gripRight = GripPosition.BottomLeft;
                    break;
            }
            Panel3 leftDoor = null;
            Panel3 rightDoor = null;
            List<Vector2> leftOutline = new List<Vector2>();
            List<Vector2> rightOutline = new List<Vector2>();
            Vector3 leftOrigin = new Vector3();
            Vector3 rightOrigin = new Vector3();
            // 999 placeholders are replaced in every outline branch. The p0-p4 values are kept
            // after the branches because the double-door split reuses them.
            float leftHeight = 999f;
            float leftWidth = 999f;
            float rightHeight = 999f;
            float rightWidth = 999f;
            Vector2 p0 = new Vector2();
            Vector2 p1 = new Vector2();
            Vector2 p2 = new Vector2();
            Vector2 p3 = new Vector2();
            Vector2 p4 = new Vector2();
            // Outline points are door-local: X along the width from the hinge-side origin, Y up
            // from the bottom edge. Three points form a triangle, four a rectangle or trapezoid,
            // five a pentagon with a knee where slope and flat meet.
            if ((this.roof.Direction == SlopeDirection.Left))
            {
                // Left slope, no left side: the door starts on the slope. If its far edge reaches
                // full height the outline is four points with a sloped left edge; otherwise it is
                // a triangle.
                if ((leftSide == null))
                {
                    if (this.roof.GetHeightAt(origin.X + innerWidth + overlapRightValue) == this.roof.TotalHeight)
                    {
                        // The origin moves left by the top overlap measured along the slope and by
                        // the bottom overlap times RightSlopeRatio, so the sloped edge overlaps
                        // the top by the same amount.
                        leftOrigin.X = origin.X - overlapTopValue / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) - overlapBottomValue * this.roof.RightSlopeRatio;
                        // The door sits in front of the carcass by its own thickness; doorOffsetY
                        // moves it back for inset doors.
                        leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                        leftOrigin.Z = origin.Z - overlapBottomValue;
                        // Door height comes from GetTotalClearance at the far edge, given the
                        // carcass thickness, the door origin Z and the bottom and top overlaps.
                        leftHeight = this.roof.GetTotalClearance(origin.X + innerWidth + overlapRightValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        leftWidth = overlapRightValue + innerWidth + overlapTopValue / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) + overlapBottomValue * this.roof.RightSlopeRatio;
                        p0.X = 0;
                        p0.Y = 0;
                        p1.X = leftWidth;
                        p1.Y = 0;
                        p2.X = leftWidth;
                        p2.Y = leftHeight;
                        p3.X = leftHeight / (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                        p3.Y = leftHeight;
                        leftOutline.Add(p0);
                        leftOutline.Add(p1);
                        leftOutline.Add(p2);
                        leftOutline.Add(p3);
                    }
                    else
                    {
                        leftOrigin.X = origin.X - overlapTopValue / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) - overlapBottomValue * this.roof.RightSlopeRatio;
                        leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                        leftOrigin.Z = origin.Z - overlapBottomValue;
                        leftHeight = this.roof.GetTotalClearance(origin.X + innerWidth + overlapRightValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        leftWidth = overlapRightValue + innerWidth + overlapTopValue / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) + overlapBottomValue * this.roof.RightSlopeRatio;
                        p0.X = 0;
                        p0.Y = 0;
                        p1.X = leftWidth;
                        p1.Y = p0.Y;
                        p2.X = p1.X;
                        p2.Y = leftHeight;
                        leftOutline.Add(p0);
                        leftOutline.Add(p1);
                        leftOutline.Add(p2);
                    }
                }
                else if ((this.roof.GetHeightAt(origin.X) != this.roof.TotalHeight))
                {
                    if (this.roof.GetHeightAt(origin.X + innerWidth + overlapRightValue) == this.roof.TotalHeight)
                    {
                        leftOrigin.X = origin.X - overlapLeftValue;
                        leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                        leftOrigin.Z = origin.Z - overlapBottomValue;
                        leftHeight = this.roof.GetTotalClearance(origin.X + innerWidth + overlapRightValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        leftWidth = innerWidth + overlapLeftValue + overlapRightValue;
                        p0.X = 0;
                        p0.Y = 0;
                        p1.X = leftWidth;
                        p1.Y = p0.Y;
                        p2.X = p1.X;
                        p2.Y = this.roof.GetTotalClearance(origin.X + innerWidth + overlapRightValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        float lowerClearance = this.roof.GetTotalClearance(origin.X - overlapLeftValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        // Knee X is the horizontal run the slope needs to rise from the left-edge
                        // clearance to the full height.
                        p3.X = p0.X + (leftHeight - lowerClearance) / (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                        p3.Y = leftHeight;
                        p4.X = p0.X;
                        p4.Y = lowerClearance;
                        leftOutline.Add(p0);
                        leftOutline.Add(p1);
                        leftOutline.Add(p2);
                        leftOutline.Add(p3);
                        leftOutline.Add(p4);
                    }
                    else
                    {
                        leftOrigin.X = origin.X - overlapLeftValue;
                        leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                        leftOrigin.Z = origin.Z - overlapBottomValue;
                        p0.X = 0;
                        p0.Y = 0;
                        p1.X = innerWidth + overlapLeftValue + overlapRightValue;
                        p1.Y = p0.Y;
                        p2.X = p1.X;
                        p2.Y = this.roof.GetTotalClearance(origin.X + innerWidth + overlapRightValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        p3.X = p0.X;
                        p3.Y = this.roof.GetTotalClearance(origin.X - overlapLeftValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        leftHeight = p2.Y;
                        leftWidth = p1.X;
                        leftOutline.Add(p0);
                        leftOutline.Add(p1);
                        leftOutline.Add(p2);
                        leftOutline.Add(p3);
                    }
                }
                else
                {
                    leftOrigin.X = origin.X - overlapLeftValue;
                    leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                    leftOrigin.Z = origin.Z - overlapBottomValue;
                    leftHeight = this.roof.GetTotalClearance(origin.X - overlapLeftValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                    leftWidth = innerWidth + overlapLeftValue + overlapRightValue;
                    p0.X = 0;
                    p0.Y = 0;
                    p1.X = leftWidth;
                    p1.Y = p0.Y;
                    p2.X = p1.X;
                    p2.Y = leftHeight;
                    p3.X = p0.X;
                    p3.Y = leftHeight;
                    leftOutline.Add(p0);
                    leftOutline.Add(p1);
                    leftOutline.Add(p2);
                    leftOutline.Add(p3);
                }
            }
            else
            {
                // Right slope mirrors the cases: the low end is on the right, so triangles and
                // sloped edges fall on the right of the outline.
                if ((rightSide == null))
                {
                    if (this.roof.GetHeightAt(origin.X - overlapLeftValue) == this.roof.TotalHeight)
                    {
                        leftOrigin.X = origin.X - overlapLeftValue;
                        leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                        leftOrigin.Z = origin.Z - overlapBottomValue;
                        leftHeight = this.roof.GetTotalClearance(origin.X - overlapLeftValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        // Without a right side the width runs to the low end at WallWidth,
                        // shortened by the carcass thickness minus the top and bottom overlaps.
                        leftWidth = this.roof.WallWidth - (carcassBoard.Width - overlapTopValue) / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) - (carcassBoard.Width - overlapBottomValue) * this.roof.RightSlopeRatio - leftOrigin.X;
                        p0.X = 0;
                        p0.Y = 0;
                        p1.X = leftWidth;
                        p1.Y = 0;
                        p2.X = p1.X - (leftHeight - p1.Y) / (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                        p2.Y = leftHeight;
                        p3.X = 0;
                        p3.Y = leftHeight;
                        leftOutline.Add(p0);
                        leftOutline.Add(p1);
                        leftOutline.Add(p2);
                        leftOutline.Add(p3);
                    }
                    else
                    {
                        leftOrigin.X = origin.X - overlapLeftValue;
                        leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                        leftOrigin.Z = origin.Z - overlapBottomValue;
                        p0.X = 0;
                        p0.Y = 0;
                        p1.X = this.roof.WallWidth - (carcassBoard.Width - overlapTopValue) / (float)Math.Sin(this.roof.Angle / 180f * Math.PI) - (carcassBoard.Width - overlapBottomValue) * this.roof.RightSlopeRatio - leftOrigin.X;
                        p1.Y = p0.Y;
                        p2.X = p0.X;
                        p2.Y = this.roof.GetTotalClearance(leftOrigin.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        leftHeight = p2.Y;
                        leftWidth = p1.X;
                        leftOutline.Add(p0);
                        leftOutline.Add(p1);
                        leftOutline.Add(p2);
                    }
                }
                else if ((this.roof.GetHeightAt(origin.X + innerWidth) != this.roof.TotalHeight))
                {
                    if ((this.roof.GetHeightAt(origin.X - overlapLeftValue) == this.roof.TotalHeight))
                    {
                        leftOrigin.X = origin.X - overlapLeftValue;
                        leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                        leftOrigin.Z = origin.Z - overlapBottomValue;
                        leftHeight = this.roof.GetTotalClearance(origin.X - overlapLeftValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        leftWidth = innerWidth + overlapLeftValue + overlapRightValue;
                        p0.X = 0;
                        p0.Y = 0;
                        p1.X = leftWidth;
                        p1.Y = p0.Y;
                        p2.X = p1.X;
                        p2.Y = this.roof.GetTotalClearance(origin.X + innerWidth + overlapRightValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        p3.X = p2.X - (leftHeight - p2.Y) / (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                        p3.Y = leftHeight;
                        p4.X = p0.X;
                        p4.Y = leftHeight;
                        leftOutline.Add(p0);
                        leftOutline.Add(p1);
                        leftOutline.Add(p2);
                        leftOutline.Add(p3);
                        leftOutline.Add(p4);
                    }
                    else
                    {
                        leftOrigin.X = origin.X - overlapLeftValue;
                        leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                        leftOrigin.Z = origin.Z - overlapBottomValue;
                        p0.X = 0;
                        p0.Y = 0;
                        p1.X = innerWidth + overlapLeftValue + overlapRightValue;
                        p1.Y = p0.Y;
                        p2.X = p1.X;
                        p2.Y = this.roof.GetTotalClearance(origin.X + innerWidth + overlapRightValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        p3.X = p0.X;
                        p3.Y = this.roof.GetTotalClearance(origin.X - overlapLeftValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                        // In the right-slope trapezoid leftHeight is the taller left edge (p3),
                        // not p2.
                        leftHeight = p3.Y;
                        leftWidth = p1.X;
                        leftOutline.Add(p0);
                        leftOutline.Add(p1);
                        leftOutline.Add(p2);
                        leftOutline.Add(p3);
                    }
                }
                else
                {
                    leftOrigin.X = origin.X - overlapLeftValue;
                    leftOrigin.Y = origin.Y - doorPanel.Width + doorOffsetY;
                    leftOrigin.Z = origin.Z - overlapBottomValue;
                    leftHeight = this.roof.GetTotalClearance(origin.X - overlapLeftValue, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                    leftWidth = innerWidth + overlapLeftValue + overlapRightValue;
                    p0.X = 0;
                    p0.Y = 0;
                    p1.X = leftWidth;
                    p1.Y = p0.Y;
                    p2.X = p1.X;
                    p2.Y = leftHeight;
                    p3.X = p0.X;
                    p3.Y = leftHeight;
                    leftOutline.Add(p0);
                    leftOutline.Add(p1);
                    leftOutline.Add(p2);
                    leftOutline.Add(p3);
                }
            }
            // A double door splits the single outline into two doors with a 3 gap. The split width
            // comes from the split mode, and each door's heights are recomputed from the clearance
            // at its own edges.
            if (hingeSide.CurrentValue == doubleDoor)
            {
                //Doppeltür-Variante

                float leftPart = (innerWidth - 3) / 2 + overlapLeftValue;
                float rightPart = (innerWidth - 3) / 2 + overlapRightValue;
                if (doubleDoorSplit.CurrentValue == doorsEqualWidth)
                {
                    leftPart = (innerWidth + overlapLeftValue + overlapRightValue - 3) / 2;
                    rightPart = leftPart;
                }
                if (doubleDoorSplit.CurrentValue == doorWidthFixed)
                {
                    leftPart = leftDoorWidth.Value;
                    rightPart = innerWidth + overlapLeftValue + overlapRightValue - 3 - leftPart;
                }
                // The right door starts 3 after the end of the left door.
                rightOrigin = new Vector3(leftOrigin.X + leftPart + 3, leftOrigin.Y, leftOrigin.Z);
                leftWidth = leftPart;
                rightWidth = rightPart;
                int pointCount = leftOutline.Count;
                leftOutline = new List<Vector2>();
                rightOutline = new List<Vector2>();
                if ((this.roof.Direction == SlopeDirection.Left))
                {
                    rightHeight = leftHeight;
                    leftHeight = this.roof.GetTotalClearance(leftOrigin.X + leftPart, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                    // A triangular outline cannot be split, so no door is created at all.
                    if (pointCount == 3)
                    {
                        return;
                    }
                    else if (pointCount == 4)
                    {
                        // In a trapezoid the left door keeps the low left corner and ends at the
                        // clearance at its right edge. The right door takes over the old
                        // right-edge height and gets the clearance at its own left edge.
                        if ((p2.Y != p3.Y))
                        {
                            leftOutline.Add(p0);
                            leftOutline.Add(new Vector2(leftPart, 0));
                            leftOutline.Add(new Vector2(leftPart, leftHeight));
                            leftOutline.Add(p3);

                            rightOutline.Add(new Vector2(0, 0));
                            rightOutline.Add(new Vector2(rightPart, 0));
                            rightOutline.Add(new Vector2(rightPart, rightHeight));
                            rightOutline.Add(new Vector2(0, this.roof.GetTotalClearance(rightOrigin.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                        }
                        else
                        {
                            leftOutline.Add(new Vector2(0, 0));
                            leftOutline.Add(new Vector2(leftWidth, 0));
                            leftOutline.Add(new Vector2(leftWidth, leftHeight));
                            leftOutline.Add(new Vector2(0, leftHeight));
                            rightOutline.Add(new Vector2(0, 0));
                            rightOutline.Add(new Vector2(rightWidth, 0));
                            rightOutline.Add(new Vector2(rightWidth, rightHeight));
                            rightOutline.Add(new Vector2(0, rightHeight));
                        }
                    }
                    else if (pointCount == 5)
                    {
                        // In a pentagon, when the left door ends before the knee it stays sloped.
                        // The right door gets a knee as well if the knee lies beyond the 3 gap,
                        // otherwise it becomes a rectangle at full height.
                        if ((leftPart <= p3.X))
                        {
                            leftOutline.Add(p0);
                            leftOutline.Add(new Vector2(leftPart, 0));
                            leftOutline.Add(new Vector2(leftPart, leftHeight));
                            leftOutline.Add(new Vector2(0, this.roof.GetTotalClearance(leftOrigin.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                            if (leftPart + 3 < p3.X)
                            {
                                rightOutline.Add(new Vector2(0, 0));
                                rightOutline.Add(new Vector2(rightPart, 0));
                                rightOutline.Add(new Vector2(rightPart, rightHeight));
                                rightOutline.Add(new Vector2(rightPart - (p2.X - p3.X), this.roof.GetTotalClearance(leftOrigin.X + p3.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                                rightOutline.Add(new Vector2(0, this.roof.GetTotalClearance(rightOrigin.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                            }
                            else
                            {
                                rightOutline.Add(new Vector2(0, 0));
                                rightOutline.Add(new Vector2(rightPart, 0));
                                rightOutline.Add(new Vector2(rightPart, rightHeight));
                                rightOutline.Add(new Vector2(0, rightHeight));
                            }
                        }
                        else
                        {
                            leftOutline.Add(new Vector2(0, 0));
                            leftOutline.Add(new Vector2(leftPart, 0));
                            leftOutline.Add(new Vector2(leftPart, rightHeight));
                            leftOutline.Add(new Vector2(p3.X, rightHeight));
                            leftOutline.Add(new Vector2(0, this.roof.GetTotalClearance(leftOrigin.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                            rightOutline.Add(new Vector2(0, 0));
                            rightOutline.Add(new Vector2(rightPart, 0));
                            rightOutline.Add(new Vector2(rightPart, rightHeight));
                            rightOutline.Add(new Vector2(0, rightHeight));
                        }
                    }
                }
                else
                {
                    // For a right slope the right door's height is taken at its own left edge, and
                    // its right edge follows the clearance at the far end.
                    rightHeight = this.roof.GetTotalClearance(rightOrigin.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue);
                    if (pointCount == 3)
                    {
                        return;
                    }
                    else if (pointCount == 4)
                    {
                        if ((p2.Y != p3.Y))
                        {
                            leftOutline.Add(p0);
                            leftOutline.Add(new Vector2(leftPart, 0));
                            leftOutline.Add(new Vector2(leftPart, this.roof.GetTotalClearance(leftOrigin.X + leftPart, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                            leftOutline.Add(p3);
                            rightOutline.Add(new Vector2(0, 0));
                            rightOutline.Add(new Vector2(rightPart, 0));
                            rightOutline.Add(new Vector2(rightPart, this.roof.GetTotalClearance(rightOrigin.X + rightPart, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                            rightOutline.Add(new Vector2(0, this.roof.GetTotalClearance(rightOrigin.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                        }
                        else
                        {
                            leftOutline.Add(new Vector2(0, 0));
                            leftOutline.Add(new Vector2(leftWidth, 0));
                            leftOutline.Add(new Vector2(leftWidth, leftHeight));
                            leftOutline.Add(new Vector2(0, leftHeight));
                            rightOutline.Add(new Vector2(0, 0));
                            rightOutline.Add(new Vector2(rightWidth, 0));
                            rightOutline.Add(new Vector2(rightWidth, rightHeight));
                            rightOutline.Add(new Vector2(0, rightHeight));
                        }
                    }
                    else if (pointCount == 5)
                    {
                        if ((leftPart <= p3.X))
                        {
                            leftOutline.Add(new Vector2(0, 0));
                            leftOutline.Add(new Vector2(leftPart, 0));
                            leftOutline.Add(new Vector2(leftPart, leftHeight));
                            leftOutline.Add(new Vector2(0, leftHeight));
                        }
                        else
                        {
                            leftOutline.Add(new Vector2(0, 0));
                            leftOutline.Add(new Vector2(leftPart, 0));
                            leftOutline.Add(new Vector2(leftPart, this.roof.GetTotalClearance(leftOrigin.X + leftPart, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                            leftOutline.Add(new Vector2(p3.X, leftHeight));
                            leftOutline.Add(new Vector2(0, leftHeight));
                        }
                        // For a right slope the right door only keeps a knee when the knee lies
                        // beyond the left door plus the gap.
                        if ((leftPart + 3 >= p3.X))
                        {
                            rightOutline.Add(new Vector2(0, 0));
                            rightOutline.Add(new Vector2(rightPart, 0));
                            rightOutline.Add(new Vector2(rightPart, this.roof.GetTotalClearance(rightOrigin.X + rightPart, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                            rightOutline.Add(new Vector2(0, this.roof.GetTotalClearance(rightOrigin.X, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                        }
                        else
                        {
                            rightOutline.Add(new Vector2(0, 0));
                            rightOutline.Add(new Vector2(rightPart, 0));
                            rightOutline.Add(new Vector2(rightPart, this.roof.GetTotalClearance(rightOrigin.X + rightPart, carcassBoard.Width, origin.Z, overlapBottomValue, overlapTopValue)));
                            rightOutline.Add(new Vector2(rightPart - (p2.X - p3.X), rightHeight));
                            rightOutline.Add(new Vector2(0, rightHeight));
                        }
                    }
                }
            }
            // A single left-hinged door needs the left side to hinge on. It uses the k95 class and
            // the left safe area.
            if ((leftSide != null) && hingeSide.CurrentValue == "links")
            {
                leftDoor = Panel3.GetOrCreate(container, "Tür links", key + "TL", leftHeight, leftWidth, doorPanel, grainRotated, doorEdge, doorEdge, doorEdge, doorEdge, leftOrigin, Panel3.FrontOrientation);
                float hingeX = overlapBottomValue;
                float hingeY = overlapTopValue;
                // With a right slope, when the left end plus the safe area is under the slope, the
                // hinge Y is lifted by the top overlap along the slope, the left overlap times
                // LeftSlopeRatio and the safe area times tan(angle), minus 60.
                if (this.roof.Direction == SlopeDirection.Right && this.roof.GetHeightAt(origin.X + tB95_safeArea) != this.roof.TotalHeight)
                {
                    hingeY = overlapTopValue / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) + overlapLeftValue * this.roof.LeftSlopeRatio + tB95_safeArea * (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                    hingeY -= 60;
                }
                // The note tags the hinge edge: 16 or more "[TBK0]", exactly 8 "[TBK9]", -3
                // "[TBK16]". Other values such as 10 add no tag.
                if (overlapLeftValue >= 16)
                {
                    leftDoor.Note += "[TBK0] ";
                }
                else if (overlapLeftValue == 8)
                {
                    leftDoor.Note += "[TBK9] ";
                }
                else if (overlapLeftValue == -3)
                {
                    leftDoor.Note += "[TBK16] ";
                }
                // A positive overlap hinges on the side's standard face. Zero or negative overlaps
                // use the opposite face and pass the relative-position value.
                if (overlapLeftValue > 0)
                {
                    PartConnector.Connect(leftSide, leftDoor, Side.Standard, tbKlasse_k95, hingeDivisionLeftText, hingeX, hingeY);
                }
                else
                {
                    PartConnector.Connect(leftSide, leftDoor, Side.Opposite, tbKlasse_k95, hingeDivisionLeftText, hingeX, hingeY, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                }
                // Push-to-open doors move 3 further forward than normal doors, before handles and
                // fittings are added.
                if ((pushToOpen))
                    leftDoor.PositionY -= 3;   //Push to Open-Tür
                HandleCatalog.BuildHandleLayout(handle.CurrentValue, leftDoor, gripLeft, Side.Standard, handleDistanceX.Value, handleDistanceY.Value, handleAlignment, insertMachining);
                if (pushToOpen)
                {
                    //Push to Open
                    BufferCatalog.PushToOpenÖffnungsSysteme pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                    if (pushToOpenType.CurrentValue == pushToOpenWhite)
                    {
                        pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                    }
                    else if (pushToOpenType.CurrentValue == pushToOpenAnthracite)
                    {
                        pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;
                    }
                    // The mounting position maps the label fields onto the fitting enum. An
                    // unmatched value stays "not predrilled".
                    BufferCatalog.PushToOpenPosition pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                    if (pushToOpenPosition.CurrentValue == atTop)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                    }
                    else if (pushToOpenPosition.CurrentValue == atBottom)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                    }
                    else if (pushToOpenPosition.CurrentValue == atSide)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Seite;
                    }
                    BufferCatalog.AddPushToOpenFitting(leftDoor, BufferCatalog.PushToOpenAnschlagsSeite.links, pushToOpenSysPosition, leftSide, rightSide, new Panel3[] { }, bottomPanel, pushToOpenDistance.Value, pushToOpenSysType);
                }
                // Two front-stop pieces are added when all three non-hinge edges are inset
                // (negative) and push-to-open is off.
                if (overlapRightValue < 0 && overlapTopValue < 0 && overlapBottomValue < 0 && !pushToOpen)
                {
                    //Frontanschlag spiegeln  ANDERER PFAD muss aber nicht überschrieben werden
                    new Piece(leftDoor, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                    new Piece(leftDoor, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                }
                CollisionChecker.AddOpenDoorRoom(leftDoor, CollisionChecker.AnschlagSeite.links, overlapLeftValue, toollength_k95);
            }
            // A single right-hinged door is still stored in leftDoor, so the drawing loop below
            // uses leftOutline for it. It hinges on the right side's opposite face with the right
            // safe area and the first division text.
            if ((rightSide != null) && hingeSide.CurrentValue == "rechts")
            {
                leftDoor = Panel3.GetOrCreate(container, "Tür rechts", key + "TR", leftHeight, leftWidth, doorPanel, grainRotated, doorEdge, doorEdge, doorEdge, doorEdge, leftOrigin, Panel3.FrontOrientation);
                float hingeX = overlapBottomValue;
                float hingeY = overlapTopValue;
                if ((this.roof.Direction == SlopeDirection.Left && this.roof.GetHeightAt(origin.X + innerWidth - tB00_safeArea) != this.roof.TotalHeight))
                {
                    hingeY = overlapTopValue / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) + overlapRightValue * this.roof.LeftSlopeRatio + tB00_safeArea * (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                    hingeY -= 60;
                }
                if (overlapRightValue >= 16)
                {
                    leftDoor.Note += "[TBK0] ";
                }
                else if (overlapRightValue == 8)
                {
                    leftDoor.Note += "[TBK9] ";
                }
                else if (overlapRightValue == -3)
                {
                    leftDoor.Note += "[TBK16] ";
                }
                if (overlapRightValue > 0)
                {
                    PartConnector.Connect(rightSide, leftDoor, Side.Opposite, tbKlasse_k00, hingeDivisionLeftText, hingeX, hingeY);
                }
                else
                {
                    PartConnector.Connect(rightSide, leftDoor, Side.Opposite, tbKlasse_k00, hingeDivisionLeftText, hingeX, hingeY, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                }
                if ((pushToOpen))
                {
                    //Push to Open
                    leftDoor.PositionY -= 3;
                }
                HandleCatalog.BuildHandleLayout(handle.CurrentValue, leftDoor, gripRight, Side.Standard, handleDistanceX.Value, handleDistanceY.Value, handleAlignment, insertMachining);
                if ((pushToOpen))
                {
                    //Push to Open
                    BufferCatalog.PushToOpenÖffnungsSysteme pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                    if (pushToOpenType.CurrentValue == pushToOpenWhite)
                    {
                        pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                    }
                    else if (pushToOpenType.CurrentValue == pushToOpenAnthracite)
                    {
                        pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;
                    }
                    BufferCatalog.PushToOpenPosition pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                    if (pushToOpenPosition.CurrentValue == atTop)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                    }
                    else if (pushToOpenPosition.CurrentValue == atBottom)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                    }
                    else if (pushToOpenPosition.CurrentValue == atSide)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Seite;
                    }
                    BufferCatalog.AddPushToOpenFitting(leftDoor, BufferCatalog.PushToOpenAnschlagsSeite.rechts, pushToOpenSysPosition, leftSide, rightSide, new Panel3[] { }, bottomPanel, pushToOpenDistance.Value, pushToOpenSysType);
                }
                if (overlapLeftValue < 0 && overlapTopValue < 0 && overlapBottomValue < 0 && !pushToOpen)
                {
                    //Frontanschlag spiegeln ANDERER PFAD muss aber nicht überschrieben werden
                    new Piece(leftDoor, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                    new Piece(leftDoor, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                }
                CollisionChecker.AddOpenDoorRoom(leftDoor, CollisionChecker.AnschlagSeite.rechts, overlapRightValue, toollength_k00);
            }
            // A double door needs both sides. Each door hinges on its own side with its own class,
            // and the right door uses the right-door division text.
            if (leftSide != null && rightSide != null && hingeSide.CurrentValue == "Doppeltür")
            {
                leftDoor = Panel3.GetOrCreate(container, "Tür links", key + "TL", leftHeight, leftWidth, doorPanel, grainRotated, doorEdge, doorEdge, doorEdge, doorEdge, leftOrigin, Panel3.FrontOrientation);
                rightDoor = Panel3.GetOrCreate(container, "Tür rechts", key + "TR", rightHeight, rightWidth, doorPanel, grainRotated, doorEdge, doorEdge, doorEdge, doorEdge, rightOrigin, Panel3.FrontOrientation);
                float hingeX = overlapBottomValue;
                float hingeY = overlapTopValue;
                if (this.roof.Direction == SlopeDirection.Right && this.roof.GetHeightAt(origin.X + tB95_safeArea) != this.roof.TotalHeight)
                {
                    hingeY = overlapTopValue / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) + overlapLeftValue * this.roof.LeftSlopeRatio + tB95_safeArea * (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                    hingeY -= 60;
                }
                if (overlapLeftValue > 0)
                {
                    PartConnector.Connect(leftSide, leftDoor, Side.Standard, tbKlasse_k95, hingeDivisionLeftText, hingeX, hingeY);
                }
                else
                {
                    PartConnector.Connect(leftSide, leftDoor, Side.Opposite, tbKlasse_k95, hingeDivisionLeftText, hingeX, hingeY, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                }
                if (pushToOpen)
                    leftDoor.PositionY -= 3;   //Push to Open
                // The hinge Y is recomputed for the right door using the left-slope rule and the
                // right safe area.
                hingeX = overlapBottomValue;
                hingeY = overlapTopValue;
                if ((this.roof.Direction == SlopeDirection.Left && this.roof.GetHeightAt(origin.X + innerWidth - tB00_safeArea) != this.roof.TotalHeight))
                {
                    hingeY = overlapTopValue / (float)Math.Cos(this.roof.Angle / 180f * Math.PI) + overlapRightValue * this.roof.LeftSlopeRatio + tB00_safeArea * (float)Math.Tan(this.roof.Angle / 180f * Math.PI);
                    hingeY -= 60;
                }
                if (overlapLeftValue >= 16)
                {
                    leftDoor.Note += "[TBK0] ";
                }
                else if (overlapLeftValue == 8)
                {
                    leftDoor.Note += "[TBK9] ";
                }
                else if (overlapLeftValue == -3)
                {
                    leftDoor.Note += "[TBK16] ";
                }
                if (overlapRightValue >= 16)
                {
                    rightDoor.Note += "[TBK0] ";
                }
                else if (overlapRightValue == 8)
                {
                    rightDoor.Note += "[TBK9] ";
                }
                else if (overlapRightValue == -3)
                {
                    rightDoor.Note += "[TBK16] ";
                }
                if (overlapRightValue > 0)
                {
                    PartConnector.Connect(rightSide, rightDoor, Side.Opposite, tbKlasse_k00, hingeDivisionRightText, hingeX, hingeY);
                }
                else
                {
                    PartConnector.Connect(rightSide, rightDoor, Side.Opposite, tbKlasse_k00, hingeDivisionRightText, hingeX, hingeY, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                }
                if ((pushToOpen))
                {
                    //Push to Open
                    rightDoor.PositionY -= 3;
                }
                HandleCatalog.BuildHandleLayout(handle.CurrentValue, leftDoor, gripLeft, Side.Standard, handleDistanceX.Value, handleDistanceY.Value, handleAlignment, insertMachining);
                HandleCatalog.BuildHandleLayout(handle.CurrentValue, rightDoor, gripRight, Side.Standard, handleDistanceX.Value, handleDistanceY.Value, handleAlignment, insertMachining);
                if ((pushToOpen))
                {
                    //Push to Open
                    BufferCatalog.PushToOpenÖffnungsSysteme pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                    if (pushToOpenType.CurrentValue == pushToOpenWhite)
                    {
                        pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                    }
                    else if (pushToOpenType.CurrentValue == pushToOpenAnthracite)
                    {
                        pushToOpenSysType = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;
                    }
                    BufferCatalog.PushToOpenPosition pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                    if (pushToOpenPosition.CurrentValue == atTop)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Oberboden;
                    }
                    else if (pushToOpenPosition.CurrentValue == atBottom)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Unterboden;
                    }
                    else if (pushToOpenPosition.CurrentValue == atSide)
                    {
                        pushToOpenSysPosition = BufferCatalog.PushToOpenPosition.an_Seite;
                    }
                    BufferCatalog.AddPushToOpenFitting(leftDoor, BufferCatalog.PushToOpenAnschlagsSeite.links, pushToOpenSysPosition, leftSide, rightSide, new Panel3[] { }, bottomPanel, pushToOpenDistance.Value, pushToOpenSysType);
                    BufferCatalog.AddPushToOpenFitting(rightDoor, BufferCatalog.PushToOpenAnschlagsSeite.rechts, pushToOpenSysPosition, leftSide, rightSide, new Panel3[] { }, bottomPanel, pushToOpenDistance.Value, pushToOpenSysType);
                }
                // For double doors the front stops only need negative top and bottom overlaps.
                if (overlapTopValue < 0 && overlapBottomValue < 0 && !pushToOpen)
                {
                    //Frontanschlag spiegeln  ANDERER PFAD muss aber nicht überschrieben werden
                    new Piece(leftDoor, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                    new Piece(leftDoor, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                    //Frontanschlag spiegeln ANDERER PFAD muss aber nicht überschrieben werden
                    new Piece(rightDoor, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                    new Piece(rightDoor, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
                }
                CollisionChecker.AddOpenDoorRoom(leftDoor, CollisionChecker.AnschlagSeite.links, overlapLeftValue, toollength_k95);
                CollisionChecker.AddOpenDoorRoom(rightDoor, CollisionChecker.AnschlagSeite.rechts, overlapRightValue, toollength_k00);
            }
            // Draws each door that exists (left first, then right) from its outline, adds circles
            // for buffer drillings, and marks its sloped edge.
            for (int doorIndex = 0; doorIndex < 2; doorIndex++)
            {
                List<Vector2> outline;
                Panel3 door;
                if (doorIndex == 0)
                {
                    if ((leftDoor == null))
                    {
                        continue;
                    }
                    outline = leftOutline;
                    door = leftDoor;
                }
                else
                {
                    if ((rightDoor == null))
                    {
                        continue;
                    }
                    outline = rightOutline;
                    door = rightDoor;
                }
                door.annotations.AutoOutline = false;
                for (int index = 0; index < outline.Count; index++)
                {
                    if (index != 0)
                    {
                        door.annotations.Lines.Add(new DrawingPanel.Linie(door, outline[index - 1], outline[index]));
                        door.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(outline[index].X, outline[index].Y));
                        if (index == outline.Count - 1)
                        {
                            door.annotations.Lines.Add(new DrawingPanel.Linie(door, outline[index], outline[0]));
                            door.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(outline[0].X, outline[0].Y));
                        }
                    }

                }
                // Buffer drillings of depth 10 are drawn as 10-wide circles; depth 35 as 35-wide
                // circles with a measure point at the centre. Other depths are not drawn.
                foreach (IBoardPart part in door.Drillings)
                {
                    if ((part.Orientation == Alignment.BufferPanel))
                    {
                        BufferPanel buffer = ((BufferPanel)(part));
                        if ((buffer.Depth == 10f))
                        {
                            door.annotations.Lines.Add(new DrawingPanel.Linie(door, buffer.PositionY - 5f, buffer.PositionX - 5f, 10f, 10f, 0, 360));
                        } else if ((buffer.Depth == 35f))
                        {
                            door.annotations.Lines.Add(new DrawingPanel.Linie(door, buffer.PositionY - 17.5f, buffer.PositionX - 17.5f, 35f, 35f, 0, 360));
                            door.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(buffer.PositionY, buffer.PositionX));
                        }
                    }
                }
                Vector2 markStart = new Vector2();
                Vector2 markMiddle = new Vector2();
                Vector2 markEnd = new Vector2();
                int count = outline.Count;
                bool hasMark = true;
                ItemStyle rawEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
                // The mark follows the sloped edge, with X and Y swapped for the anchors. Left
                // slope: a triangle uses the hypotenuse from point 2 to point 0 and gets raw top
                // and right mitres, a pentagon uses points 3 to 4, and rectangles (equal heights)
                // get no mark.
                if ((this.roof.Direction == SlopeDirection.Left))
                {
                    if (count == 3)
                    {
                        markStart = new Vector2(outline[2].Y, outline[2].X);
                        markMiddle = new Vector2((outline[2].Y - outline[0].Y) / 2 + outline[0].Y, (outline[2].X - outline[0].X) / 2 + outline[0].X);
                        markEnd = new Vector2(outline[0].Y, outline[0].X);
                        door.TopMitre = rawEdge;
                        door.RightMitre = rawEdge;
                    }
                    else if (count == 4)
                    {
                        if ((leftSide == null))
                        {
                            markStart = new Vector2(outline[3].Y, outline[3].X);
                            markMiddle = new Vector2((outline[3].Y - outline[0].Y) / 2f + outline[0].Y, (outline[3].X - outline[0].X) / 2f + outline[0].X);
                            markEnd = new Vector2(outline[0].Y, outline[0].X);
                        }
                        else if ((outline[2].Y == outline[3].Y))
                        {
                            hasMark = false;
                        }
                        else
                        {
                            markStart = new Vector2(outline[2].Y, outline[2].X);
                            markMiddle = new Vector2((outline[2].Y - outline[3].Y) / 2 + outline[3].Y, (outline[2].X - outline[3].X) / 2 + outline[3].X);
                            markEnd = new Vector2(outline[3].Y, outline[3].X);
                            door.RightMitre = rawEdge;
                        }
                    }
                    else if ((count == 5))
                    {
                        markStart = new Vector2(outline[3].Y, outline[3].X);
                        markMiddle = new Vector2((outline[3].Y - outline[4].Y) / 2f + outline[4].Y, (outline[3].X - outline[4].X) / 2f + outline[4].X);
                        markEnd = new Vector2(outline[4].Y, outline[4].X);
                    }
                }
                else if ((count == 3))
                {
                    markStart = new Vector2(outline[1].Y, outline[1].X);
                    markMiddle = new Vector2((outline[2].Y - outline[1].Y) / 2f + outline[1].Y, (outline[1].X - outline[2].X) / 2f + outline[2].X);
                    markEnd = new Vector2(outline[2].Y, outline[2].X);
                    door.BottomMitre = rawEdge;
                    door.RightMitre = rawEdge;
                }
                else if ((count == 4))
                {
                    if ((rightSide == null))
                    {
                        markStart = new Vector2(outline[1].Y, outline[1].X);
                        markMiddle = new Vector2((outline[1].Y - outline[2].Y) / 2f + outline[2].Y, (outline[1].X - outline[2].X) / 2f + outline[2].X);
                        markEnd = new Vector2(outline[2].Y, outline[2].X);
                    }
                    else if ((outline[2].Y == outline[3].Y))
                    {
                        hasMark = false;
                    }
                    else
                    {
                        markStart = new Vector2(outline[2].Y, outline[2].X);
                        markMiddle = new Vector2((outline[3].Y - outline[2].Y) / 2f + outline[2].Y, (outline[2].X - outline[3].X) / 2f + outline[3].X);
                        markEnd = new Vector2(outline[3].Y, outline[3].X);
                        door.RightMitre = rawEdge;
                    }
                }
                else if ((count == 5))
                {
                    markStart = new Vector2(outline[2].Y, outline[2].X);
                    markMiddle = new Vector2((outline[3].Y - outline[2].Y) / 2f + outline[2].Y, (outline[2].X - outline[3].X) / 2f + outline[3].X);
                    markEnd = new Vector2(outline[3].Y, outline[3].X);
                }
                if ((hasMark))
                {
                    AnchoredItem start = new AnchoredItem(markStart.X, markStart.Y);
                    Anchor middle = new Anchor(markMiddle.X, markMiddle.Y);
                    Anchor end = new Anchor(markEnd.X, markEnd.Y);
                    ItemGroup group = new ItemGroup(door);
                    group.Items.Add(start);
                    group.Items.Add(middle);
                    group.Items.Add(end);

                    // The mark is two lines meeting at the edge midpoint with open arrowheads
                    // there, drawn on the opposite face with the door edge style, plus an anchor
                    // at mid-width.
                    new CabinetPart(door, start, middle, false, Arrowhead.None, Arrowhead.Open, ConstraintAnchor.Start, 0, -2, 4, "130", Side.Opposite, doorEdge);
                    new CabinetPart(door, end, middle, false, Arrowhead.None, Arrowhead.Open, ConstraintAnchor.End, 0, -2, 4, "129", Side.Opposite, doorEdge);
                    door.anchor = new Vector3(12, door.Height / 2, 2);
                }
            }
            // Flags hinge sides on the low end of the slope: left-hinged or double doors starting
            // under a left slope, and right-hinged or double doors ending past RightWallHeight
            // under a right slope. A marked info segment is added to the door's board.
            bool hingeIsLeft = (hingeSide.CurrentValue == hingeLeft);
            bool hingeIsRight = (hingeSide.CurrentValue == hingeRight);
            bool doppelTuer = (hingeSide.CurrentValue == doubleDoor); //Doppeltür 
            if ((leftDoor != null))
            {
                bool warnLeft = false;
                if ((this.roof.Direction == SlopeDirection.Left))
                {
                    if ((leftDoor.PositionX < this.roof.WallWidth - this.roof.RightWallHeight))
                    {
                        if ((hingeIsLeft | doppelTuer)) //Doppeltür 
                        {
                            warnLeft = true;
                        }
                    }
                }
                if ((this.roof.Direction == SlopeDirection.Right))
                {
                    if ((leftDoor.PositionX + leftDoor.Height > this.roof.RightWallHeight))
                    {
                        if ((hingeIsRight))
                        {
                            warnLeft = true;
                        }
                    }
                }
                if ((warnLeft))
                {
                    PartInfo info = new PartInfo("Anschlagseite!", "Die Anschlagseite ist problematisch!", new Vector3(leftDoor.PositionX, leftDoor.PositionY, leftDoor.PositionZ), leftDoor.Width, leftDoor.Height, leftDoor.Thickness, leftDoor.Board.Code);
                    info.IsMarked = true;
                    leftDoor.Board.Segments.Add(info);
                }
            }
            if ((rightDoor != null))
            {
                bool warnRight = false;
                if ((this.roof.Direction == SlopeDirection.Left))
                {
                    if ((rightDoor.PositionX < this.roof.WallWidth - this.roof.RightWallHeight && hingeIsLeft))
                    {
                        warnRight = true;
                    }
                }
                if ((this.roof.Direction == SlopeDirection.Right))
                {
                    if ((rightDoor.PositionX + rightDoor.Height > this.roof.RightWallHeight))
                    {
                        if ((hingeIsRight || doppelTuer)) //Doppeltür 
                        {
                            warnRight = true;
                        }
                    }
                }
                if ((warnRight))
                {
                    PartInfo info = new PartInfo("Anschlagseite!", "Die Anschlagseite kann zu Problemen werden!", new Vector3(rightDoor.PositionX, rightDoor.PositionY, rightDoor.PositionZ), rightDoor.Width, rightDoor.Height, rightDoor.Thickness, rightDoor.Board.Code);
                    info.IsMarked = true;
                    rightDoor.Board.Segments.Add(info);
                }
            }
            // In manual mode, edges forced to -3 (inset door or a part in front) are written back
            // into whichever overlap control is visible and revalidated, so the UI shows the value
            // actually used.
            if ((overlapMode.CurrentValue == overlapManual))
            {
                if ((overlapLeftValue == -3 && this.visibleParts.Contains(this.overlapLeftHingeSide)))
                {
                    this.overlapLeftHingeSide.ValueBox.Text = "-3";
                    this.overlapLeftHingeSide.Validate();
                }
                if ((overlapLeftValue == -3 && this.visibleParts.Contains(this.overlapLeft)))
                {
                    this.overlapLeft.valueTextBox.Text = "-3";
                    this.overlapLeft.Validate();
                }
                if ((overlapRightValue == -3 && this.visibleParts.Contains(this.overlapRightHingeSide)))
                {
                    this.overlapRightHingeSide.ValueBox.Text = "-3";
                    this.overlapRightHingeSide.Validate();
                }
                if ((overlapRightValue == -3 && this.visibleParts.Contains(this.overlapRight)))
                {
                    this.overlapRight.valueTextBox.Text = "-3";
                    this.overlapRight.Validate();
                }
                if ((overlapTopValue == -3 && this.visibleParts.Contains(this.overlapTop)))
                {
                    this.overlapTop.valueTextBox.Text = "-3";
                    this.overlapTop.Validate();
                }
                if ((overlapBottomValue == -3 && this.visibleParts.Contains(this.overlapBottom)))
                {
                    this.overlapBottom.valueTextBox.Text = "-3";
                    this.overlapBottom.Validate();
                }
            }
        }
    }
}
