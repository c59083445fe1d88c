/*
 * Builds a rectangular front (a door or a flap) from user input and can attach a handle, hinges
 * and a push-to-open fitting. The constructor creates every input control with its defaults, adds
 * a few to TemplateValues and calls Initialize. Initialize rebuilds the Values list so it holds
 * only the controls that fit the current thickness, handle and hinge choices. It also sets
 * gripPosition, which Finish later reads. Finish looks up the board and edge banding, creates the
 * front panel, places the handle and picks a hinge rule suffix from the hinge type and overlay. It
 * then connects a hidden side or bottom panel, so DisplayName only has full data after Finish has
 * run.
 */
using System;
using graficInterface;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Instances can be serialized with the runtime's serialization, which also covers the private
    /// input controls and the computed parts held in fields.
    /// </summary>
    [Serializable]
    class FrontGenerator:IPlacementItem
    {
        #region --- Eingabefelder ---

        #region Maße
        /// <summary>
        /// Header items like this one only group the controls that follow them in Values;
        /// Initialize adds them in display order.
        /// </summary>
        SettingItem dimensionsGroup;
        NumericInput heightInput;
        NumericInput widthInput;

        /// <summary>
        /// The two options are told apart by string equality with thicknessOptions[0] (19mm
        /// controls) and thicknessOptions[1] (30mm controls). Initialize and Finish both branch
        /// this way. If the current value matches neither, no material or edge controls are shown
        /// and Finish keeps the previous board and edges.
        /// </summary>
        PulldownControl thicknessBox;
        String[] thicknessOptions;

        /// <summary>
        /// Material type and material for the 19mm thickness; material19 starts with no item list
        /// and is filled through its link to materialType19 made in the constructor.
        /// </summary>
        PulldownControl materialType19;
        PulldownControl material19;

        /// <summary>
        /// Same pair for the 25–30mm thickness, linked the same way but with the 30mm board
        /// helpers.
        /// </summary>
        PulldownControl materialType30;
        PulldownControl material30;

        PulldownControl grainDirectionBox;
        String[] grainDirectionOptions;
        #endregion

        #region Kanten
        /// <summary>
        /// Push-to-open colour labels; Finish compares pushToOpenBox.CurrentValue to these exact
        /// strings, so they must stay identical to the entries of pushToOpenOptions.
        /// </summary>
        String pushToOpenLightGrey = "Pin Strong Langhub lichtgrau";
        String pushToOpenWhite = "Pin Strong Langhub weiss";
        String pushToOpenAnthracite = "Pin Strong Langhub anthrazit";

        /// <summary>
        /// Edge controls exist once per thickness. The 19mm and 30mm controls for the same side
        /// share one config path, so both read and write the same stored setting.
        /// </summary>
        SettingItem edgeGroup;
        PulldownControl edgeLeft19;
        PulldownControl edgeRight19;
        PulldownControl edgeTop19;
        PulldownControl edgeBottom19;
        PulldownControl edgeLeft30;
        PulldownControl edgeRight30;
        PulldownControl edgeTop30;
        PulldownControl edgeBottom30;
        #endregion

        #region Griffe
        SettingItem handleGroup;
		PulldownControl handleSelection;

        /// <summary>
        /// Handle positions: Initialize maps each one to a GripPosition by its first two letters
        /// (LO, LM, LU, RO, RM, RU, OM, MM, UM). Those prefixes must stay at the start and stay
        /// distinct.
        /// </summary>
        String handlePosTopLeft = "LO LinksOben";
        String handlePosMiddleLeft = "LM LinksMitte";
        String handlePosBottomLeft = "LU LinksUnten";
        String handlePosTopRight = "RO RechtsOben";
        String handlePosMiddleRight = "RM RechtsMitte";
        String handlePosBottomRight = "RU RechtsUnten";
        String handlePosTopCenter = "OM ObenMitte";
        String handlePosCenter = "MM MitteMitte";
        String handlePosBottomCenter = "UM UntenMitte";

        String[] handlePositions;
        PulldownControl handlePositionBox;
        NumericInput handleDistanceX;
        NumericInput handleDistanceY;

        /// <summary>
        /// orientationOptions[0] is read as vertical in Finish; any other value becomes horizontal.
        /// </summary>
        String orientationVertical;
        String orientationHorizontal;
        String[] orientationOptions;
        PulldownControl handleOrientationBox;

        PulldownControl handleMachiningBox;
        /// <summary>
        /// Set from handlePositionBox in Initialize and read in Finish, so Initialize must run
        /// after the position changes for the handle to move.
        /// </summary>
        GripPosition gripPosition;
        #endregion

        #region Topfband

        SettingItem hingeGroup;

        /// <summary>
        /// Finish only looks at the first letter of the chosen side (L, R, O, U) to decide where
        /// the hinge helper panel goes.
        /// </summary>
        String hingeSideLeft;
        String hingeSideRight;
        String hingeSideTop;
        String hingeSideBottom;
        String[] hingeSides;
        PulldownControl hingeSideBox;

        PulldownControl hingeBox;
        
        /// <summary>
        /// With the automatic option Finish passes "#Topfbänder" as the drilling name. With the
        /// manual option it passes the text of hingeDivisionInput instead.
        /// </summary>
        String hingePlacementAuto;
        String hingePlacementManual;
        String[] hingePlacementOptions;
        PulldownControl hingePlacementBox;

        /// <summary>
        /// Holds a linear division text such as the default "100mm:1:100mm". Initialize parses it
        /// against the current front height once manual placement is chosen.
        /// </summary>
        PanelInputField hingeDivisionInput;

        /// <summary>
        /// Overlay values in mm as text. Finish turns them into numbers with Convert.ToSingle,
        /// which uses the current culture, so "7,5" becomes 7.5 only where the comma is the decimal
        /// separator. Negative entries mean an inset door, and that changes how hinges are chosen
        /// and connected.
        /// </summary>
        String[] overlayOptions;
		PulldownControl overlayBox;

        String[] pushToOpenOptions;
        PulldownControl pushToOpenBox;

        /// <summary>
        /// C distance, shown instead of the overlay for the hole-pattern-only hinge types. Finish
        /// uses it in place of the overlay for those types.
        /// </summary>
        NumericInput cDistanceInput;
        #endregion

        #endregion Eingabefelder

        #region Berechnete Teile
        /// <summary>
        /// Computed parts, all set in Finish and read by DisplayName; before the first Finish they
        /// are null.
        /// </summary>
        ReportLayout boardLayout;
        DisplayItem board;
        ItemStyle edgeLeft;
        ItemStyle edgeRight;
        ItemStyle edgeBottom;
        ItemStyle edgeTop;
        Panel3 front;
        /// <summary>
        /// Both flags are reset at the start of their sections in each Finish, so they only
        /// describe the latest run.
        /// </summary>
        bool isPushToOpen;
        bool isHolePatternOnly;
        #endregion

        #region Eigenschaften

		public int Index{get{return index;}set{index=value;}}
		int index;
		/// <summary>
		/// Slot is increased by one at the start of each Finish; the end of Finish drops every
		/// board whose BoardNumber is below it.
		/// </summary>
		public int Slot{get{return slot;}set{slot=value;}}
		int slot;
        public string Code { get { return code; } set { code = value; } }
        string code;
        public string Label { get { return label; } set { label = value; } }
        string label;
		public int Level{get{return level;}set{level=value;}}
		int level;
		public string Description{get{return description;}set{description=value;}}
		string description;

        /// <summary>
        /// Builds a short text from the parts of the last Finish: material key, panel size, then a
        /// summary of the edge banding.
        /// </summary>
        public string DisplayName
        {
            get
            {
                String Ergebnis = "";
                try
                {
                    // board.Key throws when Finish has not run yet; the catch below then returns
                    // whatever text was built so far, here an empty string.
                    Ergebnis += "Front in " + board.Key + "\n";
                    Ergebnis += "(HBD): " + front.Width + " x " + front.Height + " x " + front.Thickness + " mm Bekantung: ";
                    // If all four edges are set to the none entry, the banding is reported as
                    // "ohne" and the count below is skipped.
                    if (edgeLeft.FontName == MaterialDefaults.NoneEntry && edgeRight.FontName == MaterialDefaults.NoneEntry && edgeBottom.FontName == MaterialDefaults.NoneEntry && edgeTop.FontName == MaterialDefaults.NoneEntry)
                    {
                        Ergebnis += "ohne\n";
                    }
                    else
                    {
                        // L counts banded long edges (left and right), Q counts banded cross edges
                        // (bottom and top), each starting from 2 and dropping one per unbanded
                        // edge. Example: left banded, right none, top and bottom banded gives "1LK
                        // 2QK".
                        int L = 2;
                        L -= (edgeLeft.FontName == MaterialDefaults.NoneEntry ? 1 : 0);
                        L -= (edgeRight.FontName == MaterialDefaults.NoneEntry ? 1 : 0);

                        int Q = 2;
                        Q -= (edgeBottom.FontName == MaterialDefaults.NoneEntry ? 1 : 0);
                        Q -= (edgeTop.FontName == MaterialDefaults.NoneEntry ? 1 : 0);

                        Ergebnis += L.ToString() + "LK " + Q.ToString() + "QK";

                        // The warning is only reached when the left edge is banded and each nested
                        // condition holds; it is added last only if the top edge differs from the
                        // board decor. Example: all four edges using board.Style.FontName gives no
                        // warning, while all four using another decor gives the warning.
                        if (!(edgeLeft.FontName == MaterialDefaults.NoneEntry))
                        {
                            if (!(edgeLeft.FontName == board.Style.FontName && edgeRight.FontName == MaterialDefaults.NoneEntry))
                            {
                                if (!(edgeRight.FontName == board.Style.FontName && edgeBottom.FontName == MaterialDefaults.NoneEntry))
                                {
                                    if (!(edgeBottom.FontName == board.Style.FontName && edgeTop.FontName == MaterialDefaults.NoneEntry))
                                    {
                                        if (!(edgeTop.FontName == board.Style.FontName))
                                        {
                                            Ergebnis += "\nDie Bekantung ist nicht \"Dekorgleich\"!";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return Ergebnis;
                }
                catch (Exception)
                {
                    // Any exception while reading the parts ends the text early instead of failing
                    // the caller.
                    return Ergebnis;
                }
            }
        }
		public  System.Collections.Generic.Dictionary<String,String> Attributes{get{return attributes;}set{attributes=value;}}
		System.Collections.Generic.Dictionary<String,String> attributes;
        public String Material { get { return material; } set { material = value; } }
        private String material;

		public float Height{get{return height;}set{height=value;}}
		float height;
		public float Width{get{return width;}set{width=value;}}
		float width;
		public float Depth{get{return depth;}set{depth=value;}}
		float depth;
		public float OffsetX{get{return offsetX;}set{offsetX=value;}}
		float offsetX;
		public float OffsetY{get{return offsetY;}set{offsetY=value;}}
		float offsetY;
		public float OffsetZ{get{return offsetZ;}set{offsetZ=value;}}
		float offsetZ;
		public float MinGap{get{return minGap;}set{minGap=value;}}
		float minGap;
		public float MaxGap{get{return maxGap;}set{maxGap=value;}}
		float maxGap;
		public float Spacing{get{return spacing;}set{spacing=value;}}
		float spacing;

        public bool IsActive { get { return isActive; } set { isActive = value; } }
        private bool isActive;

		/// <summary>
		/// Panels produced for this generator; Finish does not clear this list but removes entries
		/// whose BoardNumber is below Slot.
		/// </summary>
		public System.Collections.Generic.List<Panel3> Boards{get{return boards;}set{boards=value;}}
		System.Collections.Generic.List<Panel3> boards;
		/// <summary>
		/// Fittings, Segments and CollisionSpaces are cleared at the start of each Finish before
		/// new parts are made.
		/// </summary>
		public System.Collections.Generic.List<Piece> Fittings{get{return fittings;}set{fittings=value;}}
		System.Collections.Generic.List<Piece> fittings;
		public System.Collections.Generic.List<IValueEntry> Values{get{return values;}set{values=value;}}
		System.Collections.Generic.List<IValueEntry> values;
		public System.Collections.Generic.List<IValueEntry> TemplateValues{get{return templateValues;}set{templateValues=value;}}
		System.Collections.Generic.List<IValueEntry> templateValues;
		public System.Collections.Generic.List<PartInfo> Segments{get{return segments;}set{segments=value;}}
		System.Collections.Generic.List<PartInfo> segments;
		public System.Collections.Generic.List<CollisionChecker.KollisionsRaum> CollisionSpaces{get{return collisionSpaces;}set{collisionSpaces=value;}}
		System.Collections.Generic.List<CollisionChecker.KollisionsRaum> collisionSpaces;
		public System.Collections.Generic.List<IValidatable> Validators{get{return validators;}set{validators=value;}}
		System.Collections.Generic.List<IValidatable> validators;
		public bool HasHandle{get{return hasHandle;}set{hasHandle=value;}}
		bool hasHandle;
        public bool HasLight { get { return hasLight; } set { hasLight = value; } }
		bool hasLight;
		public bool HasDrawer{get{return hasDrawer;}set{hasDrawer=value;}}
		bool hasDrawer;

        #endregion Eigenschaften
		
		/// <summary>
		/// Sets identity and default properties, builds all input controls with their defaults, and
		/// ends with Initialize so Values is ready for display at once.
		/// </summary>
		public FrontGenerator()
		{
			// Index comes from a shared sequence and Description from a unique-name helper.
			// Description is also the name Finish passes when it creates the front panel.
			Index = UniqueNameGenerator.NextSequence;
			Slot = 0;
			// The same code also starts most config paths used by the controls below.
			Code = "BGREFRONT";
			Description = UniqueNameGenerator.MakeUniqueName("Front");
			Label = "Front rechteckig";
			Attributes = new Dictionary<string,string>();
			// Material holds a descriptive caption of the generator here, not a board material.
			Material = "Generator für Front\nmit/ohne Topfband";
			Level = 1;
			OffsetX = 0;
			OffsetY = 0;
			OffsetZ = 0;
			MinGap = 0;
			MaxGap = 0;
			Spacing = 0;
			Boards = new List<Panel3>();
			Fittings = new List<Piece>();
			Values = new List<IValueEntry>();
			TemplateValues = new List<IValueEntry>();
			Segments = new List<PartInfo>();
			CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
			Validators = new List<IValidatable>();
			HasHandle = false;
			HasLight = false;
			HasDrawer = false;
            IsActive = false;

            #region Maße
            String GruppenName = "Front";

            dimensionsGroup = new SettingItem("Maße und Material", GruppenName, true);

            // Height and width are read in Finish; the height is also passed to the hinge division
            // when manual placement is active.
            heightInput = new NumericInput("Höhe", "Höhe", "BGREFRONT\\FrontHöhe", 700, 50, 9999, GruppenName, true);
            widthInput = new NumericInput("Breite", "Breite", "BGREFRONT\\FrontBreite", 595, 50, 9999, GruppenName, true);

            thicknessOptions = new String[] { "ca. 19mm", "25 - 30mm" };
            // Default is thicknessOptions[0], so a new generator shows the 19mm material and edge
            // controls.
            thicknessBox = new PulldownControl("Dicke", "Dicke", "BGREFRONT\\FrontDicke", "", thicknessOptions, thicknessOptions[0], GruppenName, true);

            
            #region Platten
            // The Platten_Korpus_19er instance is not kept in any field; only its effect on the
            // two controls passed in stays.
            materialType19 = new PulldownControl("MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, GruppenName, true, ItemCode.ItemCode29);
            material19 = new PulldownControl("Material", "Material", "", "", null, null, GruppenName, true, ItemCode.ItemCode30);
            new BoardPulldownControls.Platten_Korpus_19er(materialType19, material19);

            materialType30 = new PulldownControl("MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, GruppenName, true);
            material30 = new PulldownControl("Material", "Material", "", "", null, null, GruppenName, true);
            new BoardPulldownControls.Platten_Korpus_30er(materialType30, material30);
            #endregion

            grainDirectionOptions = new String[] { "senkrecht", "waagerecht" };
            // Default "senkrecht" makes Finish pass Faser as false; "waagerecht" makes it true.
            grainDirectionBox = new PulldownControl("MaserRichtung", "Maserrichtung", "", "BGREFRONT", grainDirectionOptions, grainDirectionOptions[0], GruppenName, true);
            #endregion

            #region Bekantung
            edgeGroup = new SettingItem("Bekantung", GruppenName, true);

            // Each 19mm edge control is tied to materialType19 with Dekorgleich as its standard
            // value, so its item list follows the chosen material type.
            edgeLeft19 = new PulldownControl("KanteLinks", "Kante links", "BGREFRONT\\KanteLinks", "", null, null, GruppenName, true, ItemCode.ItemCode31);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType19, edgeLeft19, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeRight19 = new PulldownControl("KanteRechts", "Kante rechts", "BGREFRONT\\KanteRechts", "", null, null, GruppenName, true, ItemCode.ItemCode31);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType19, edgeRight19, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeTop19 = new PulldownControl("KanteOben", "Kante oben", "BGREFRONT\\KanteOben", "", null, null, GruppenName, true, ItemCode.ItemCode31);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType19, edgeTop19, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBottom19 = new PulldownControl("KanteUnten", "Kante unten", "BGREFRONT\\KanteUnten", "", null, null, GruppenName, true, ItemCode.ItemCode31);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType19, edgeBottom19, BoardPulldownControls.StdWert_Kante.Dekorgleich);

            // The 30mm edges are tied to materialType30 the same way and share the config paths of
            // the 19mm edges.
            edgeLeft30 = new PulldownControl("KanteLinks", "Kante links", "BGREFRONT\\KanteLinks", "", null, null, GruppenName, true);
            new BoardPulldownControls.Kanten_Korpus_30er(materialType30, edgeLeft30, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeRight30 = new PulldownControl("KanteRechts", "Kante rechts", "BGREFRONT\\KanteRechts", "", null, null, GruppenName, true);
            new BoardPulldownControls.Kanten_Korpus_30er(materialType30, edgeRight30, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeTop30 = new PulldownControl("KanteOben", "Kante oben", "BGREFRONT\\KanteOben", "", null, null, GruppenName, true);
            new BoardPulldownControls.Kanten_Korpus_30er(materialType30, edgeTop30, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBottom30 = new PulldownControl("KanteUnten", "Kante unten", "BGREFRONT\\KanteUnten", "", null, null, GruppenName, true);
            new BoardPulldownControls.Kanten_Korpus_30er(materialType30, edgeBottom30, BoardPulldownControls.StdWert_Kante.Dekorgleich);

            #endregion

            #region Griff
            handleGroup = new SettingItem("Griff", GruppenName, true);

            // Defaults to the first entry of the handle catalog. Initialize hides all handle
            // detail controls only when the value equals "kein Griff".
            handleSelection = new PulldownControl(GruppenName + "GriffAuswahl", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], GruppenName, true, ItemCode.ItemCode33);

            // The order here is the order offered in the pulldown; the default handlePosTopLeft
            // matches the GripPosition.TopLeft set next.
            handlePositions = new String[] { handlePosTopLeft, handlePosMiddleLeft, handlePosBottomLeft, handlePosTopRight, handlePosMiddleRight, handlePosBottomRight, handlePosTopCenter, handlePosCenter, handlePosBottomCenter };
            handlePositionBox = new PulldownControl(GruppenName + "GriffPosition", "Griffposition", "", "GRIFFWERTE", handlePositions, handlePosTopLeft, GruppenName, true);
            gripPosition = GripPosition.TopLeft;

            // Both distances start with the top-left paths; Initialize rewrites ConfigPath to
            // match the chosen position.
            handleDistanceX = new NumericInput(GruppenName + "GriffAbstandX", "Abstand in X", "BGREFRONT\\AbstInX_LO", 40, 10, 9999, GruppenName, true);
            handleDistanceY = new NumericInput(GruppenName + "GriffAbstandY", "Abstand in Y", "BGREFRONT\\AbstInY_LO", 40, 10, 9999, GruppenName, true);

            orientationVertical = "senkrecht";
            orientationHorizontal = "waagerecht";
            orientationOptions = new String[] { orientationVertical, orientationHorizontal };
            handleOrientationBox = new PulldownControl(GruppenName + "GriffAusrichtung", "Ausrichtung", "", "GRIFFWERTE", orientationOptions, orientationOptions[0], GruppenName, true);

            // Default is the "no" item; Finish inserts handle machining only when the value equals
            // the "yes" item.
            handleMachiningBox = new PulldownControl(GruppenName + "GriffBearbeitungEinfügen", "Griffbearbeitung einfügen", "", "ArtikelZone\\Drehtür", MaterialDefaults.Griffbearbeitung_Einfügen.itemList, MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, GruppenName, true, ItemCode.ItemCode35);
            #endregion

            #region Topfband

            hingeGroup = new SettingItem("Topfband", GruppenName, true);

            hingeSideLeft = "Links";
            hingeSideRight = "Rechts";
            hingeSideTop = "Oben";
            hingeSideBottom = "Unten";
            hingeSides = new String[] { hingeSideLeft, hingeSideRight, hingeSideTop, hingeSideBottom };
            // Default hinge side is right.
            hingeSideBox = new PulldownControl(GruppenName + "TbSeite", "Topfbandseite", "", "BGREFRONT", hingeSides, hingeSideRight, GruppenName, true);

            // Default is the "no hinge" item; while it stays selected, Initialize shows no further
            // hinge controls and Finish creates no hinge.
            hingeBox = new PulldownControl(GruppenName + "BandBeschlag", "Topfband", "ArtikelZone\\Drehtür\\Topfband", "ArtikelZone\\Drehtür", MaterialDefaults.Topfbänder.itemList_für_FrontenGenerator, MaterialDefaults.Topfbänder.item_TB_ohne, GruppenName, true);

            hingePlacementAuto = "automatisch";
            hingePlacementManual = "manuell";
            hingePlacementOptions = new String[] { hingePlacementAuto, hingePlacementManual };
            hingePlacementBox = new PulldownControl(GruppenName + "BandPositionen", "Position und Anzahl der Bänder", "BGREFRONT\\Bandposition", "BGREFRONT", hingePlacementOptions, hingePlacementAuto, GruppenName, true);

            hingeDivisionInput = new PanelInputField(GruppenName+"BandLineareTeilung","Aufteilung der Bänder","BGREFRONT\\BandLineareTeilung", "100mm:1:100mm",GruppenName, true);

            overlayOptions = new String[] { "-4", "-3", "7,5", "8", "15", "16", "17", "17,5", "18,5" };
            // Default overlay is 8, which falls in the 6.5–14.5 range and selects the K95 suffixes
            // in Finish.
            overlayBox = new PulldownControl(GruppenName + "AuschlagBandseite", "Aufschlag Bandseite", "BGREFRONT\\FrontAufschlag", "", overlayOptions, "8", GruppenName, true);

            cDistanceInput = new NumericInput(GruppenName + "TB_C_Mass", "C-Maß", "BGREFRONT\\C_Mass", 3, 2, 10, GruppenName, true);

            pushToOpenOptions = new String[] { pushToOpenLightGrey, pushToOpenWhite, pushToOpenAnthracite };
            // Default colour is light grey, which is also the device type Finish falls back to.
            pushToOpenBox = new PulldownControl(GruppenName + "P2oÖffSys_Typ", "Push to open (lose dabei)", "", "ArtikelZone\\Drehtür", pushToOpenOptions, pushToOpenLightGrey, GruppenName, true);

            #endregion Topfband

            // Only the 19mm material and edge controls plus handle machining go into
            // TemplateValues; none of the 30mm controls do.
            TemplateValues.Add(materialType19);
            TemplateValues.Add(material19);
            TemplateValues.Add(edgeLeft19);
            TemplateValues.Add(edgeRight19);
            TemplateValues.Add(edgeBottom19);
            TemplateValues.Add(edgeTop19);
			
			TemplateValues.Add(handleMachiningBox);

            Initialize();
		}

        /// <summary>
        /// Clears and refills Values so it holds just the controls that apply to the current
        /// selections, in display order. It must run again after the thickness, handle or hinge
        /// choice changes, and it also updates gripPosition and the distance config paths.
        /// </summary>
        public void Initialize()
        {
            Values.Clear();

            Values.Add(dimensionsGroup);
            Values.Add(heightInput);
            Values.Add(widthInput);
            Values.Add(thicknessBox);

            // Two separate checks rather than if/else: a value matching neither option adds no
            // material controls.
            if (thicknessBox.CurrentValue == thicknessOptions[0])
            {
                Values.Add(materialType19);
                Values.Add(material19);
            }

            if (thicknessBox.CurrentValue == thicknessOptions[1])
            {
                Values.Add(materialType30);
                Values.Add(material30);
            }

            Values.Add(grainDirectionBox);
            Values.Add(edgeGroup);

            // Edges are listed top, bottom, left, right here, unlike the left, right, bottom, top
            // order in TemplateValues.
            if (thicknessBox.CurrentValue == thicknessOptions[0])
            {
                Values.Add(edgeTop19);
                Values.Add(edgeBottom19);
                Values.Add(edgeLeft19);
                Values.Add(edgeRight19);
            }

            if (thicknessBox.CurrentValue == thicknessOptions[1])
            {
                Values.Add(edgeTop30);
                Values.Add(edgeBottom30);
                Values.Add(edgeLeft30);
                Values.Add(edgeRight30);
            }

            Values.Add(handleGroup);
            Values.Add(handleSelection);

            // When "kein Griff" is chosen, gripPosition keeps its previous value and none of the
            // handle controls are listed.
            if (handleSelection.CurrentValue != "kein Griff")
            {
                Values.Add(handlePositionBox);

                // Maps the two-letter prefix to a GripPosition; a value with none of these
                // prefixes leaves gripPosition unchanged.
                if (handlePositionBox.CurrentValue.StartsWith("LO"))
                {
                    gripPosition = GripPosition.TopLeft;
                }
                else if (handlePositionBox.CurrentValue.StartsWith("LM"))
                {
                    gripPosition = GripPosition.MiddleLeft;
                }
                else if (handlePositionBox.CurrentValue.StartsWith("LU"))
                {
                    gripPosition = GripPosition.BottomLeft;
                }
                else if (handlePositionBox.CurrentValue.StartsWith("RO"))
                {
                    gripPosition = GripPosition.TopRight;
                }
                else if (handlePositionBox.CurrentValue.StartsWith("RM"))
                {
                    gripPosition = GripPosition.MiddleRight;
                }
                else if (handlePositionBox.CurrentValue.StartsWith("RU"))
                {
                    gripPosition = GripPosition.BottomRight;
                }
                else if (handlePositionBox.CurrentValue.StartsWith("OM"))
                {
                    gripPosition = GripPosition.TopCenter;
                }
                else if (handlePositionBox.CurrentValue.StartsWith("MM"))
                {
                    gripPosition = GripPosition.Center;
                }
                else if (handlePositionBox.CurrentValue.StartsWith("UM"))
                {
                    gripPosition = GripPosition.BottomCenter;
                }

                Values.Add(handleOrientationBox);

                // The X distance is only offered for the left and right columns. The centre column
                // (OM, MM, UM) gets none, and each position points the control at its own config
                // path.
                if (gripPosition == GripPosition.TopLeft)
                {
                    Values.Add(handleDistanceX);
                    handleDistanceX.ConfigPath = "BGREFRONT\\AbstInX_LO";
                }
                else if (gripPosition == GripPosition.MiddleLeft)
                {
                    Values.Add(handleDistanceX);
                    handleDistanceX.ConfigPath = "BGREFRONT\\AbstInX_LM";
                }
                else if (gripPosition == GripPosition.BottomLeft)
                {
                    Values.Add(handleDistanceX);
                    handleDistanceX.ConfigPath = "BGREFRONT\\AbstInX_LU";
                }
                else if (gripPosition == GripPosition.TopRight)
                {
                    Values.Add(handleDistanceX);
                    handleDistanceX.ConfigPath = "BGREFRONT\\AbstInX_RO";
                }
                else if (gripPosition == GripPosition.MiddleRight)
                {
                    Values.Add(handleDistanceX);
                    handleDistanceX.ConfigPath = "BGREFRONT\\AbstInX_RM";
                }
                else if (gripPosition == GripPosition.BottomRight)
                {
                    Values.Add(handleDistanceX);
                    handleDistanceX.ConfigPath = "BGREFRONT\\AbstInX_RU";
                }

                // The Y distance is only offered for the top and bottom rows. LM and RM get none,
                // and MM gets neither distance.
                if (gripPosition == GripPosition.TopLeft)
                {
                    Values.Add(handleDistanceY);
                    handleDistanceY.ConfigPath = "BGREFRONT\\AbstInY_LO";
                }
                else if (gripPosition == GripPosition.BottomLeft)
                {
                    Values.Add(handleDistanceY);
                    handleDistanceY.ConfigPath = "BGREFRONT\\AbstInY_LU";
                }
                else if (gripPosition == GripPosition.TopRight)
                {
                    Values.Add(handleDistanceY);
                    handleDistanceY.ConfigPath = "BGREFRONT\\AbstInY_RO";
                }
                else if (gripPosition == GripPosition.BottomRight)
                {
                    Values.Add(handleDistanceY);
                    handleDistanceY.ConfigPath = "BGREFRONT\\AbstInY_RU";
                }
                else if (gripPosition == GripPosition.TopCenter)
                {
                    Values.Add(handleDistanceY);
                    handleDistanceY.ConfigPath = "BGREFRONT\\AbstInY_OM";
                }
                else if (gripPosition == GripPosition.BottomCenter)
                {
                    Values.Add(handleDistanceY);
                    handleDistanceY.ConfigPath = "BGREFRONT\\AbstInY_UM";
                }

                Values.Add(handleMachiningBox);
            }

            Values.Add(hingeGroup);
            Values.Add(hingeBox);
            // Hinge details appear only when an actual hinge type is selected.
            if (hingeBox.CurrentValue != MaterialDefaults.Topfbänder.item_TB_ohne)
            {
                Values.Add(hingeSideBox);
                Values.Add(hingePlacementBox);

                // The formatter is created once with the division text and current height, then
                // reparsed on later calls. This way a changed height or text is taken into
                // account.
                if (hingePlacementBox.CurrentValue == hingePlacementManual)
                {
                    if (hingeDivisionInput.Formatter == null)
                    {
                        hingeDivisionInput.Formatter = new LinearDivision(hingeDivisionInput.Text2, heightInput.Value,0);
                    }
                    else
                    {
                        hingeDivisionInput.Formatter.TryParseDivision(hingeDivisionInput.Text2, heightInput.Value,0);
                    }
                    Values.Add(hingeDivisionInput);
                }

                // The three hole-pattern-only types use the C distance; all other hinge types use
                // the overlay.
                if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_NurBohrung_TH || hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_NurBohrung_TB || hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_NurBohrung_T35)
                {
                    Values.Add(cDistanceInput);
                }
                else
                {
                    Values.Add(overlayBox);
                }
                // The colour choice is only offered for the two push-to-open hinge types.
                if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110 || hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165)
                {
                    Values.Add(pushToOpenBox);
                }
            }
        }
        /// <summary>
        /// Builds the parts from the current input values. Slot is raised first and the lists of
        /// fittings, segments and collision spaces are cleared. The board, edges, front, handle,
        /// hinge helper panel and push-to-open fitting follow in that order, and stale boards are
        /// pruned at the end.
        /// </summary>
        public void Finish()
        {
            Slot += 1;
            Fittings.Clear();
            Segments.Clear();
            CollisionSpaces.Clear();

            #region Kante: Typ und Maße
            // For 19mm the board comes from the layout's Sidebar, for 30mm from its Summary; each
            // edge is looked up against that board.
            if (thicknessBox.CurrentValue == thicknessOptions[0])
            {
                boardLayout = BoardCatalog.GetBoard(material19.CurrentValue);
                board = boardLayout.Sidebar;

                edgeLeft = BoardCatalog.GetEdgeBanding(edgeLeft19.CurrentValue, board);
                edgeRight = BoardCatalog.GetEdgeBanding(edgeRight19.CurrentValue, board);
                edgeBottom = BoardCatalog.GetEdgeBanding(edgeBottom19.CurrentValue, board);
                edgeTop = BoardCatalog.GetEdgeBanding(edgeTop19.CurrentValue, board);
            }

            if (thicknessBox.CurrentValue == thicknessOptions[1])
            {
                boardLayout = BoardCatalog.GetBoard(material30.CurrentValue);
                board = boardLayout.Summary;

                edgeLeft = BoardCatalog.GetEdgeBanding(edgeLeft30.CurrentValue, board);
                edgeRight = BoardCatalog.GetEdgeBanding(edgeRight30.CurrentValue, board);
                edgeBottom = BoardCatalog.GetEdgeBanding(edgeBottom30.CurrentValue, board);
                edgeTop = BoardCatalog.GetEdgeBanding(edgeTop30.CurrentValue, board);
            }
            #endregion

            float Höhe = heightInput.Value;
            float Breite = widthInput.Value;
            // Faser is false for "senkrecht" and true for any other grain value.
            bool Faser = (grainDirectionBox.CurrentValue == grainDirectionOptions[0] ? false : true);

            String BohrungsName = (hingePlacementBox.CurrentValue == hingePlacementAuto ? "#Topfbänder" : hingeDivisionInput.Text2);
            // The front is created at the origin with the front orientation. Its Thickness, Width,
            // Height and PositionZ are used below to place the hinge helper panel.
            front = Panel3.GetOrCreate(this, Description, "FRONT", Höhe, Breite, board,
                                                    Faser, edgeLeft, edgeRight, edgeBottom, edgeTop,
                                                    new Vector3(0, 0, 0), Panel3.FrontOrientation
                                                );


            #region Griff

            // The handle layout is built on every run, also when "kein Griff" is selected. Note
            // that the Y distance is passed before the X distance.
            GripPosition Griff_Template = gripPosition;
            HandleOrientation Griff_Ausrichtung = (handleOrientationBox.CurrentValue == orientationOptions[0] ? HandleOrientation.Vertical : HandleOrientation.Horizontal); // senkrecht : waagerecht
            bool Griffbearbeitung_Einfügen = (handleMachiningBox.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja ? true : false);

            HandleCatalog.BuildHandleLayout(handleSelection.CurrentValue, front, Griff_Template, Side.Standard, handleDistanceY.Value, handleDistanceX.Value, Griff_Ausrichtung, Griffbearbeitung_Einfügen);
            #endregion

            // Parsed even for hole-only hinge types, whose overlay box is hidden; that value still
            // decides ExzenterVersatz below before it is replaced by the C distance.
            float FrontAufschlag = Convert.ToSingle(overlayBox.CurrentValue);

            #region Topfband 165° bei einschlagenden Türen korrigieren
            // An empty suffix after the rule checks below means no hinge and no helper panel are
            // created.
            String Zusatz = "";
            // An inset front (negative overlay) cannot take a 165° hinge, so the user is told and
            // the selection is switched to the 110° type. The control's text and value are updated
            // too, so the checks below and later runs see the new choice.
            if (FrontAufschlag < 0 && hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys165)
            {
                System.Windows.Forms.MessageBox.Show("Bei einschlagenden Türen kann ein Topfband mit 165° Öffnungswinkel nicht verwendet werden!", "Gekko3D",
                                                        MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                hingeBox.ValueBox.Text = MaterialDefaults.Topfbänder.item_TB_Sensys110;
                hingeBox.CurrentValue = MaterialDefaults.Topfbänder.item_TB_Sensys110;
                hingeBox.Validate();
            }
            if (FrontAufschlag < 0 && hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165)
            {
                System.Windows.Forms.MessageBox.Show("Bei einschlagenden Türen kann ein Topfband mit 165° Öffnungswinkel nicht verwendet werden!", "Gekko3D",
                                                        MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                hingeBox.ValueBox.Text = MaterialDefaults.Topfbänder.item_TB_PushToOpen110;
                hingeBox.CurrentValue = MaterialDefaults.Topfbänder.item_TB_PushToOpen110;
                hingeBox.Validate();
            }
            #endregion

            #region Topfbänder: Bestimmung der Regel-Zusatzbezeichnung

            #region Intermat ohne Bandschalldämpfer
            // Suffix by overlay: 6.5 ≤ x < 14.5 gives K95 (7.5 and 8), 14.5 ≤ x ≤ 19 gives K00 (15
            // to 18.5), and -4.1 < x < -2.9 gives K16 (-3 and -4). Example: overlay 16 gives
            // "TB110K00".
            if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Intermat110_ohne_Dämpfung)
            {
                if (FrontAufschlag >= 6.5f && FrontAufschlag < 14.5f)
                {
                    Zusatz = "TB110K95";
                }
                if (FrontAufschlag >= 14.5f && FrontAufschlag <= 19.0f)
                {
                    Zusatz = "TB110K00";
                }
                if (FrontAufschlag > -4.1f && FrontAufschlag < -2.9f)
                {
                    Zusatz = "TB110K16";
                }
            }
            #endregion

            #region Sensys_110
            // Also reached after a 165° hinge was switched here above; with overlay -3 that yields
            // "TB110K16_Sensys".
            if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys110)
            {
                if (FrontAufschlag >= 6.5f && FrontAufschlag < 14.5)
                {
                    Zusatz = "TB110K95_Sensys";
                }
                if (FrontAufschlag >= 14.5f && FrontAufschlag <= 19.0f)
                {
                    Zusatz = "TB110K00_Sensys";
                }
                if (FrontAufschlag > -4.1f && FrontAufschlag < -2.9f)
                {
                    Zusatz = "TB110K16_Sensys";
                }
            }
            #endregion

            #region Sensys_165
            // Has no range for negative overlays.
            if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_Sensys165)
            {
                if (FrontAufschlag >= 6.5f && FrontAufschlag < 14.5f)
                {
                    Zusatz = "TB165K95";
                }
                if (FrontAufschlag >= 14.5f && FrontAufschlag <= 19.0f)
                {
                    Zusatz = "TB165K00";
                }
            }
            #endregion

            #region PtO_110
            // The 110° push-to-open type uses the same suffixes as Sensys 110 and also marks the
            // front for a push-to-open fitting.
            isPushToOpen = false;
            if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen110)
            {
                isPushToOpen = true;
                if (FrontAufschlag >= 6.5f && FrontAufschlag < 14.5f)
                {
                    Zusatz = "TB110K95_Sensys";
                }
                if (FrontAufschlag >= 14.5f && FrontAufschlag <= 19.0f)
                {
                    Zusatz = "TB110K00_Sensys";
                }
                if (FrontAufschlag > -4.1f && FrontAufschlag < -2.9f)
                {
                    Zusatz = "TB110K16_Sensys";
                }
            }
            #endregion

            #region PtO_165
            if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_PushToOpen165)
            {
                isPushToOpen = true;
                if (FrontAufschlag >= 6.5f && FrontAufschlag < 14.5f)
                {
                    Zusatz = "TB165K95";
                }
                if (FrontAufschlag >= 14.5f && FrontAufschlag <= 19.0f)
                {
                    Zusatz = "TB165K00";
                }
                if (FrontAufschlag > -4.1f && FrontAufschlag < -2.9f)
                {
                    Zusatz = "TB165K16";
                }
            }
            #endregion

            #region Lochbilder
            // Hole-pattern-only types get a fixed suffix whatever the overlay, and switch the
            // helper panel to a hole pattern joint.
            isHolePatternOnly = false;
            if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_NurBohrung_TH)
            {
                Zusatz = "TH";
                isHolePatternOnly = true;
            }
            if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_NurBohrung_TB)
            {
                Zusatz = "TB";
                isHolePatternOnly = true;
            }
            if (hingeBox.CurrentValue == MaterialDefaults.Topfbänder.item_TB_NurBohrung_T35)
            {
                Zusatz = "T35";
                isHolePatternOnly = true;
            }
            #endregion
            #endregion

            #region Topfband einsetzen
            if (Zusatz != "")
            {
                // The helper panel is shifted by the front thickness only for a positive overlay;
                // for inset fronts it stays at 0.
                float ExzenterVersatz = 0;
                if (FrontAufschlag > 0)
                {
                    ExzenterVersatz = front.Thickness;
                }
                // Done after ExzenterVersatz is set, so that offset still depends on the parsed
                // overlay, while positions and connect side below use the C distance.
                if (isHolePatternOnly == true)
                {
                    FrontAufschlag = cDistanceInput.Value;
                }

                if (hingeSideBox.CurrentValue.StartsWith("L"))
                {
                    // A hidden 100mm-wide side panel at x equal to the overlay carries the hinge
                    // drilling. Example: overlay 8 places it at x = 8.
                    Panel3 Seite_ = Panel3.GetOrCreate(this, "Seite", "Seite", Höhe, 100, board,
                                                        Faser, edgeLeft, edgeRight, edgeBottom, edgeTop,
                                                        new Vector3(FrontAufschlag, ExzenterVersatz, 0), Panel3.SideOrientation
                                                    );
                    Seite_.IsSelectable = false;
                    Seite_.Joint = (isHolePatternOnly == true ? SurfaceKind.HolePattern : SurfaceKind.Drilling); // LochBild : Bohrungen;

                    front.Material = "Tür Links";

                    // A positive overlay connects on the standard side; otherwise the opposite
                    // side is used with the relative position given explicitly.
                    if (FrontAufschlag > 0)
                    {
                        PartConnector.Connect(Seite_, front, Side.Standard, Zusatz, BohrungsName, 0, 0);
                    }
                    else
                    {
                        PartConnector.Connect(Seite_, front, Side.Opposite, Zusatz, BohrungsName, 0, 0, PartConnector.BauteilPositionZueinander.SeiteLinks_FrontRechts);
                    }
                }
                else if (hingeSideBox.CurrentValue.StartsWith("R"))
                {
                    // The right-hand side panel sits at front.Height + board.Width − overlay.
                    // Example: with front.Height 595, board.Width 19 and overlay 8 it sits at 606.
                    Panel3 Seite_ = Panel3.GetOrCreate(this, "Seite", "Seite", Höhe, 100, board,
                                                        Faser, edgeLeft, edgeRight, edgeBottom, edgeTop,
                                                        new Vector3(front.Height + board.Width - FrontAufschlag, ExzenterVersatz, 0), Panel3.SideOrientation
                                                    );
                    Seite_.IsSelectable = false;
                    Seite_.Joint = (isHolePatternOnly == true ? SurfaceKind.HolePattern : SurfaceKind.Drilling); // LochBild : Bohrungen;
                    front.Material = "Tür Rechts";

                    // The right side connects on the opposite side in both cases; only inset
                    // fronts pass the explicit relative position.
                    if (FrontAufschlag > 0)
                    {
                        PartConnector.Connect(Seite_, front, Side.Opposite, Zusatz, BohrungsName, 0, 0);
                    }
                    else
                    {
                        PartConnector.Connect(Seite_, front, Side.Opposite, Zusatz, BohrungsName, 0, 0, PartConnector.BauteilPositionZueinander.FrontLinks_SeiteRechts);
                    }
                }
                else if (hingeSideBox.CurrentValue.StartsWith("O"))
                {
                    // For a top flap the helper bottom panel is placed at z = front.Width −
                    // overlay, spanning the front width.
                    Panel3 Boden_ = Panel3.GetOrCreate(this, "Boden", "Boden", Breite, 100, board,
                                                        Faser, edgeLeft, edgeRight, edgeBottom, edgeTop,
                                                        new Vector3(0, ExzenterVersatz, front.Width - FrontAufschlag), Panel3.ZeroOrientation);
                    Boden_.IsSelectable = false;
                    Boden_.Joint = (isHolePatternOnly == true ? SurfaceKind.HolePattern : SurfaceKind.Drilling); // LochBild : Bohrungen;
                    front.Material = "Klappe Oben";

                    if (FrontAufschlag > 0)
                    {
                        PartConnector.Connect(Boden_, front, Side.Standard, Zusatz, BohrungsName, 0, 0);
                    }
                    else
                    {
                        PartConnector.Connect(Boden_, front, Side.Opposite, Zusatz, BohrungsName, 0, 0, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
                    }
                }
                else if (hingeSideBox.CurrentValue.StartsWith("U"))
                {
                    // For a bottom flap the helper panel is placed at z = front.PositionZ −
                    // board.Width + overlay.
                    Panel3 Boden_ = Panel3.GetOrCreate(this, "Boden", "Boden", Breite, 100, board,
                                                        Faser, edgeLeft, edgeRight, edgeBottom, edgeTop,
                                                        new Vector3(0, ExzenterVersatz, front.PositionZ - board.Width + FrontAufschlag), Panel3.ZeroOrientation);
                    Boden_.IsSelectable = false;
                    Boden_.Joint = (isHolePatternOnly == true ? SurfaceKind.HolePattern : SurfaceKind.Drilling); // LochBild : Bohrungen;
                    front.Material = "Klappe Unten";

                    if (FrontAufschlag > 0)
                    {
                        PartConnector.Connect(Boden_, front, Side.Opposite, Zusatz, BohrungsName, 0, 0);
                    }
                    else
                    {
                        PartConnector.Connect(Boden_, front, Side.Opposite, Zusatz, BohrungsName, 0, 0, PartConnector.BauteilPositionZueinander.FrontOben_BodenUnten);
                    }
                }
            }
            #endregion

            #region Push to Open
            // Defaults to the light grey device unless the white or anthracite label is selected.
            // The fitting is added with the left stop side and not pre-drilled, whatever hinge
            // side was chosen.
            if (isPushToOpen == true)
            {
                BufferCatalog.PushToOpenÖffnungsSysteme GeräteTyp = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau;
                if (pushToOpenBox.CurrentValue == pushToOpenWhite)
                {
                    GeräteTyp = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Weiss;
                }
                else if (pushToOpenBox.CurrentValue == pushToOpenAnthracite)
                {
                    GeräteTyp = BufferCatalog.PushToOpenÖffnungsSysteme.PinStrong_Anthrazit;
                }

                BufferCatalog.PushToOpenPosition LochPosition = BufferCatalog.PushToOpenPosition.nicht_vorgebohrt;
                BufferCatalog.AddPushToOpenFitting(front, BufferCatalog.PushToOpenAnschlagsSeite.links, LochPosition, null, null, null, null, 0, GeräteTyp);
            }
            #endregion

            ElementCopier.CopySectionElements(this);

            // Removes boards numbered below the current Slot; i is decreased after each removal so
            // the element that moves into position i is checked too.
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
