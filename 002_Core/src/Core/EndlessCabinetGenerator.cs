/*
 * Holds the user inputs for a cabinet built as one continuous carcass (size, board material, edge
 * banding, per-side allowances, interior zone) and turns them into cut-list panels. The
 * constructor creates every input control and the CarcassConfigurator, then calls Initialize.
 * Initialize rebuilds the Values and TemplateValues lists, looks up the board data for the
 * selected material, and creates or refreshes the interior zone. Finish depends on the board and
 * zone that Initialize leaves behind. It raises Slot, builds two sides and hidden virtual panels,
 * lets the carcass and zone add their parts, copies section elements and then drops boards left
 * over from earlier passes.
 */
using System;
using System.Collections.Generic;

using System.Linq.Expressions;
using graficInterface;

namespace Core
{
    // KORPUSWERTE UND GENERIERUNG DER KONSTRUKTION

    class EndlessCabinetGenerator : IPlacementItem
    {
        private SettingItem cabinetGroup;
        private NumericInput cabinetHeight; // Korpushöhe extern
        private NumericInput cabinetWidth; // Korpusbreite extern
        private NumericInput cabinetDepth; // KorpusTiefe extern
        private SettingItem materialGroup;
        private PulldownControl materialType; 
        private PulldownControl material; // Material extern
        private SettingItem edgeGroup; // Kanten extern
        private PulldownControl edgeFront;
        private PulldownControl edgeBack;
        private PulldownControl edgeTop;
        private PulldownControl edgeBottom;

        // Anfang ... Korpusaufmaß für Endlosbauweise ... Anfang //

        private SettingItem leftOffsetGroup; // Gruppe Korpusaufmass Seite links
        private NumericInput leftOffsetFront;
        private NumericInput leftOffsetBack;
        private NumericInput leftOffsetTop;
        private NumericInput leftOffsetBottom;

        private SettingItem rightOffsetGroup; // Gruppe Korpusaufmass Seite rechts
        private NumericInput rightOffsetFront;
        private NumericInput rightOffsetBack;
        private NumericInput rightOffsetTop;
        private NumericInput rightOffsetBottom;
        
        // Anfang ... Korpusaufmaß für Endlosbauweise ... Ende //

        private SettingItem divisionGroup; // Gruppe Innenausstattung
        /// <summary>
        /// Interior zone for the selected zoneSelection entry. Initialize replaces it only when it
        /// is null or its Name no longer matches the selection, so an unchanged selection keeps the
        /// same zone object. When it stays null, Finish skips all zone construction.
        /// </summary>
        private IArtikelZone zone; // Zonen-Nr.1
        private PulldownControl zoneSelection;

        /// <summary>
        /// Board data looked up from BoardCatalog for the current material in Initialize. Finish
        /// uses the Sidebar entry (board) for side thickness and edge banding, so Initialize must
        /// have run before Finish.
        /// </summary>
        private ReportLayout boardLayout;
        private DisplayItem frontEdgeBoard;
        private DisplayItem board;


        // Alle KonstruktionsSets
        
        private CarcassConfigurator carcass;
         
        private int index; // Menge extern
        /// <summary>
        /// Raised by one at the start of every Finish. The pruning loop at the end of Finish treats
        /// any board whose BoardNumber is below it as stale.
        /// </summary>
        private int slot; // Preis-ID
        private string code; // Segment
        private string label; // Wert
        private int level; // KorpusMenge = Schrankanzahl
        private string description; // Beschriftung

        private Dictionary<string, string> attributes;
        private string materialName;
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
        /// <summary>
        /// Finish never clears this list, unlike Fittings and Segments. Entries are removed only by
        /// the BoardNumber check against Slot.
        /// </summary>
        private List<Panel3> boards; // Schnittliste Werkstück
        private List<Piece> fittings; // Schnittliste Werkstoff
        private List<IValueEntry> values; // WerteAusgabeListe
        private List<IValueEntry> templateValues; // VorlageWerteListe
        private List<PartInfo> segments; // Artikelliste
        private List<CollisionChecker.KollisionsRaum> collisionSpaces;
        private List<IValidatable> validators;
        private bool hasHandle;
        private bool hasLight;
        private bool hasDrawer;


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

        public String Code
        {
            get { return code; }
            set { code = value; }
        }

        public String Label
        {
            get { return label; }
            set { label = value; }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Built from the live size inputs rather than the Height/Width/Depth fields. With the
        /// default inputs it reads "Schrank in Endlosbauweise" followed by "(HBT): 2000 x 3000 x
        /// 600 mm" on a second line.
        /// </summary>
        public String DisplayName
        {
            get
            {
                string beschreibung = "";

                beschreibung += "Schrank in Endlosbauweise";

                beschreibung += "\n(HBT): " + cabinetHeight.Value + " x " + cabinetWidth.Value + " x " + cabinetDepth.Value + " mm";

                return beschreibung;
            }
        }

        public Dictionary<string, string> Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public String Material
        {
            get { return materialName; }
            set { materialName = value; }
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

        public List<Panel3> Boards // Schnittliste Werkstück
        {
            get { return boards; }
            set { boards = value; }
        }

        public List<Piece> Fittings // Schnittliste Werkstoff
        {
            get { return fittings; }
            set { fittings = value; }
        }

        public List<IValueEntry> Values // WerteAusgabeListe
        {
            get { return values; }
            set { values = value; }
        }

        public List<IValueEntry> TemplateValues // VorlageWerteListe
        {
            get { return templateValues; }
            set { templateValues = value; }
        }

        public List<PartInfo> Segments // Artikelliste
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
        /// Everything Initialize reads must exist before the call at the end. That includes the
        /// size, material and edge controls, the allowance inputs, zoneSelection and carcass, whose
        /// trim material controls go into TemplateValues.
        /// </summary>
        public EndlessCabinetGenerator()
        {
            // Each new generator takes the next sequence number from UniqueNameGenerator.
            // Description likewise gets a unique name built from "Korpus".
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0; // PreisID
            Code = "EBW"; // Segment
            Description = UniqueNameGenerator.MakeUniqueName("Korpus"); // Beschriftung
            Label = "Endlosbauweise"; // Wert
            Attributes = new Dictionary<string, string>();
            Material = "Generator für Endlosbauweise";
            Level = 1; // KorpusMenge (ist Schrank-Menge)
            OffsetX = 0f; // Umrisse
            OffsetY = 0f;
            OffsetZ = 0f;
            MinGap = 0f; // Konturen
            MaxGap = 0f;
            Spacing = 0f;
            Boards = new List<Panel3>(); // Zuschnittliste
            Fittings = new List<Piece>(); // MaterialListe
            IsActive = false;
            Values = new List<IValueEntry>(); // Wertelisten-Korpus
            TemplateValues = new List<IValueEntry>();
            Segments = new List<PartInfo>(); // ArtikelListe
            CollisionSpaces = new List<CollisionChecker.KollisionsRaum>(); // KollisionsRaumListe
            Validators = new List<IValidatable>();
            HasHandle = false;
            HasLight = false;
            HasDrawer = false;

            cabinetGroup = new SettingItem("Korpus", "Korpus", true);
            cabinetHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "KORPUS\\KorpusH", 2000, 100, 9999, "Korpus", true);
            cabinetWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS\\KorpusB", 3000, 100, 9999, "Korpus", true);
            cabinetDepth = new NumericInput("KorpusTiefe", "Korpustiefe (ohne aufschlagende Fronten)", "KORPUS\\KorpusT", 600, 100, 9999, "Korpus", true);
            materialGroup = new SettingItem("Korpusmaterial", "Korpus", true);
            materialType = new PulldownControl("KorpusMaterialTyp", "KorpusmaterialTyp", "", "", null, null, "Korpus", true, ItemCode.ItemCode01);
            material = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus", true, ItemCode.ItemCode02);
            // The BoardPulldownControls instance receives both the type and the material pulldown,
            // but it is not stored in any field. The same pattern repeats for each edge pulldown
            // below.
            new BoardPulldownControls.Platten_Korpus_19er(materialType, material);
            edgeGroup = new SettingItem("Korpusbekantung", "Korpus", true);
            // Only the front edge defaults to DecorEntry. Back, top and bottom start at NoneEntry.
            edgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "",
                                MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, "Korpus", true, ItemCode.ItemCode03);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType, edgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "",
                                MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType, edgeBack, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "",
                                MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode05);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType, edgeTop, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "",
                                MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode06);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType, edgeBottom, BoardPulldownControls.StdWert_Kante.Dekorgleich);

            // Anfang ... Korpusaufmaß für Endlosbauweise ... Anfang //

            leftOffsetGroup = new SettingItem("Kantenverschiebung linke Seite", "Korpus", true);
            // Both allowance groups are hidden and all eight inputs start at 0 within a 0 to 999
            // range. Until they are changed, the sides in Finish match the carcass depth and
            // height plus plinth exactly.
            leftOffsetGroup.isVisible = false;
            leftOffsetFront = new NumericInput("AufmaßSeiteLinksVorne", "Vorne", "KORPUS\\Aufmass\\KSA_LV", 0, 0, 999, "Korpus", true);
            leftOffsetBack = new NumericInput("AufmaßSeiteLinksHinten", "Hinten", "KORPUS\\Aufmass\\KSA_LH", 0, 0, 999, "Korpus", true);
            leftOffsetTop = new NumericInput("AufmaßSeiteLinksOben", "Oben", "KORPUS\\Aufmass\\KSA_LO", 0, 0, 999, "Korpus", true);
            leftOffsetBottom = new NumericInput("AufmaßSeiteLinksUnten", "Unten", "KORPUS\\Aufmass\\KSA_LU", 0, 0, 999, "Korpus", true);

            rightOffsetGroup = new SettingItem("Kantenverschiebung rechte Seite", "Korpus", true);
            rightOffsetGroup.isVisible = false;
            rightOffsetFront = new NumericInput("AufmaßSeiteRechtsVorne", "Vorne", "KORPUS\\Aufmass\\KSA_RV", 0, 0, 999, "Korpus", true);
            rightOffsetBack = new NumericInput("AufmaßSeiteRechtsHinten", "Hinten", "KORPUS\\Aufmass\\KSA_RH", 0, 0, 999, "Korpus", true);
            rightOffsetTop = new NumericInput("AufmaßSeiteRechtsOben", "Oben", "KORPUS\\Aufmass\\KSA_RO", 0, 0, 999, "Korpus", true);
            rightOffsetBottom = new NumericInput("AufmaßSeiteRechtsUnten", "Unten", "KORPUS\\Aufmass\\KSA_RU", 0, 0, 999, "Korpus", true);

            // Anfang ... Korpusaufmaß für Endlosbauweise ... Ende //

            divisionGroup = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);

            zoneSelection = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);

            // All eight allowance inputs are flagged IsDefault right after creation.
            leftOffsetFront.IsDefault = true;
            leftOffsetBack.IsDefault = true;
            leftOffsetTop.IsDefault = true;
            leftOffsetBottom.IsDefault = true;

            rightOffsetFront.IsDefault = true;
            rightOffsetBack.IsDefault = true;
            rightOffsetTop.IsDefault = true;
            rightOffsetBottom.IsDefault = true;

            // Receives the three size input controls themselves together with a zero origin
            // vector.
            carcass = new CarcassConfigurator(this, cabinetHeight, cabinetWidth, cabinetDepth, new Vector3(0, 0, 0));

            Initialize();
        }

        /// <summary>
        /// Can be called again after construction. The lists are cleared first, so repeated calls
        /// rebuild them without duplicating entries. The order of the Values.Add calls is the order
        /// of the entries in Values, and zone values are always appended last.
        /// </summary>
        public void Initialize()
        {
            Values.Clear();
            TemplateValues.Clear();

            TemplateValues.Add(materialType);
            TemplateValues.Add(material);
            TemplateValues.Add(edgeFront);
            TemplateValues.Add(edgeBack);
            TemplateValues.Add(edgeTop);
            TemplateValues.Add(edgeBottom);

            TemplateValues.Add(carcass.LeftTrimMaterialType);
            TemplateValues.Add(carcass.LeftTrimMaterial);
            TemplateValues.Add(carcass.RightTrimMaterialType);
            TemplateValues.Add(carcass.RightTrimMaterial);
            TemplateValues.Add(carcass.TopTrimMaterialType);
            TemplateValues.Add(carcass.TopTrimMaterial);
            TemplateValues.Add(carcass.PlinthTrimMaterialType);
            TemplateValues.Add(carcass.PlinthTrimMaterial);

            Values.Add(cabinetGroup);
            Values.Add(cabinetHeight);
            Values.Add(cabinetWidth);
            Values.Add(cabinetDepth);
            Values.Add(materialGroup);
            Values.Add(materialType);
            Values.Add(material);
            Values.Add(edgeGroup);
            Values.Add(edgeFront);
            Values.Add(edgeBack);
            Values.Add(edgeTop);
            Values.Add(edgeBottom);
            Values.Add(leftOffsetGroup);
            Values.Add(leftOffsetFront);
            Values.Add(leftOffsetBack);
            Values.Add(leftOffsetTop);
            Values.Add(leftOffsetBottom);
            Values.Add(rightOffsetGroup);
            Values.Add(rightOffsetFront);
            Values.Add(rightOffsetBack);
            Values.Add(rightOffsetTop);
            Values.Add(rightOffsetBottom);
            
            // The board is looked up by the material pulldown's current value. A material change
            // therefore takes effect in board, and in Finish, only after Initialize runs again.
            boardLayout = BoardCatalog.GetBoard(material.CurrentValue);  // Plattendaten des Korpusmaterials beschaffen
            frontEdgeBoard = boardLayout.Header;
            board = boardLayout.Sidebar;

            // Carcass options are rebuilt before divisionGroup and the zone entries are added to
            // Values.
            carcass.RebuildOptions();

            Values.Add(divisionGroup);

            // These names are used as they stand. breite carries the height input and hoehe the
            // inner width. With the default width 3000 and a board Width of 19, hoehe = 3000 - 2 *
            // 19 = 2962, the room between the two sides.
            float breite = cabinetHeight.Value;
            float hoehe = cabinetWidth.Value - 2 * board.Width; // Korpusbreite abzüglich beider Seiten
            float tiefe = cabinetDepth.Value;

            Values.Add(zoneSelection);

            // A zone is created for a new or changed selection only. Otherwise the existing zone
            // object, and whatever its own inputs hold, is reused.
            if (zone == null || zone.Name != zoneSelection.CurrentValue) {
                zone = CabinetZones.CreateZone(zoneSelection.CurrentValue, zoneSelection.Unit, breite, hoehe, tiefe);
            }
            // The existing or new zone is recalculated with the current sizes every time. Its
            // value and template lists are then appended to this generator's lists.
            if (zone != null) {
                zone.ArtikelWerteBerechnen(breite, hoehe, tiefe);
                Values.AddRange(zone.WerteListe);
                TemplateValues.AddRange(zone.VorlageWerteListe);
            }
        }

        /// <summary>
        /// Must follow Initialize, because it reads board and zone as Initialize left them. Each
        /// call stamps a new Slot, rebuilds the parts, and at the end removes boards whose
        /// BoardNumber is below the new Slot.
        /// </summary>
        public void Finish()
        {
            // Raising Slot first is what lets the final loop tell boards from this pass apart from
            // older ones.
            Slot += 1;
            Fittings.Clear();
            
            Segments.Clear();
            CollisionSpaces.Clear();
            
            float breite = cabinetHeight.Value;
            // Here hoehe is the full width input, not the inner width used in Initialize. For
            // example, the default is 3000 rather than 3000 - 2 * board.Width.
            float hoehe = cabinetWidth.Value;
            float tiefe = cabinetDepth.Value;

            ItemStyle rawEdge = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);

            // Each edge banding comes from the matching edge pulldown combined with the carcass
            // board. Both sides share the same four bandings.
            ItemStyle frontEdge = BoardCatalog.GetEdgeBanding(this.edgeFront.CurrentValue, this.board);
            ItemStyle backEdge = BoardCatalog.GetEdgeBanding(this.edgeBack.CurrentValue, this.board);
            ItemStyle topEdge = BoardCatalog.GetEdgeBanding(this.edgeTop.CurrentValue, this.board);
            ItemStyle bottomEdge = BoardCatalog.GetEdgeBanding(this.edgeBottom.CurrentValue, this.board);

            // Length = height + plinth height + bottom and top allowances. Width = depth + front
            // and back allowances. For example, 2000 + PlinthHeight + 0 + 0 by 600 + 0 + 0 with
            // defaults. The origin moves forward by the front allowance and down by plinth plus
            // bottom allowance, so extra material projects outward.
            Panel3 leftSide = Panel3.GetOrCreate(
                    this,
                    "Seite links",      // name
                    "SL",           // code

                    breite + carcass.PlinthHeight + leftOffsetBottom.Value + leftOffsetTop.Value, // Länge des Seitenteils links: Korpushöhe + Sockelhöhe + Aufmaß unten + Aufmaß oben
                    tiefe + leftOffsetFront.Value + leftOffsetBack.Value, // Breite des Seitenteils links: Tiefe + Aufmaß vorne + Aufmaß hinten
                    board,
                    false,
                    frontEdge,
                    backEdge,
                    bottomEdge,
                    topEdge,
                    new Vector3(board.Width, -leftOffsetFront.Value, -carcass.PlinthHeight - leftOffsetBottom.Value),
                    Panel3.SideOrientation
                );

            // Same sizing as the left side using the right allowances. It is placed at X = hoehe,
            // the full width, while the left side sits at X = board.Width.
            Panel3 rightSide = Panel3.GetOrCreate(
                 this,
                 "Seite rechts",     // name
                 "SR",           // code

                 breite + carcass.PlinthHeight + rightOffsetBottom.Value + rightOffsetTop.Value, // Länge des Seitenteils rechts: Korpushöhe + Sockelhöhe + Aufmaß unten + Aufmaß oben
                 tiefe + rightOffsetFront.Value + rightOffsetBack.Value, // Breite des Seitenteils rechts: Tiefe + Aufmaß vorne + Aufmaß hinten
                 board,
                 false,
                 frontEdge,
                 backEdge,
                 bottomEdge,
                 topEdge,
                 new Vector3(hoehe, -rightOffsetFront.Value, -carcass.PlinthHeight - rightOffsetBottom.Value),
                 Panel3.SideOrientation
             );

            DisplayItem virtualBoard = new DisplayItem(3000, 3000, 0, "", "", false, new ItemStyle(0, 23, "", "", true));

            // Spans the room between the sides. For example, 3000 - 2 * 19 = 2962 long by 600
            // deep, starting at X = board.Width and raised to Z = breite, the cabinet height
            // input.
            Panel3 topPanel = Panel3.GetOrCreate(
                this,
                "Oberboden",     // name
                "vOB",           // code

                hoehe - 2 * board.Width, // Länge des Oberbodens: Korpusbreite zwischen den Seiten
                tiefe, // Breite des Oberbodens: Tiefe
                virtualBoard, // Dicke
                false,
                virtualBoard.Style,
                virtualBoard.Style,
                virtualBoard.Style,
                virtualBoard.Style,
                new Vector3(board.Width, 0, breite),
                Panel3.ZeroOrientation
                );
            // Top and bottom are marked non-selectable, hidden and of Virtual joint kind. They
            // exist as reference surfaces that are passed to the zone below.
            topPanel.IsSelectable = false;
            topPanel.IsHidden = true;
            topPanel.Joint = SurfaceKind.Virtual;

            // Same span and depth as the top panel, but placed at Z = 0.
            Panel3 bottomPanel = Panel3.GetOrCreate(
                this,
                "Unterboden",       // name
                "vUB",           // code

                hoehe - 2 * board.Width, // Länge des Unterbodens: Korpusbreite zwischen den Seiten
                tiefe, // Breite des Unterbodens: Tiefe
                virtualBoard, // Dicke
                false,
                virtualBoard.Style,
                virtualBoard.Style,
                virtualBoard.Style,
                virtualBoard.Style,
                new Vector3(board.Width, 0, 0),
                Panel3.ZeroOrientation
                );
            bottomPanel.IsSelectable = false;
            bottomPanel.IsHidden = true;
            bottomPanel.Joint = SurfaceKind.Virtual;

            // Runs after the sides and virtual floors exist and before the zone builds its parts.
            carcass.BuildPanels(board); // Fügt rückwand ein

            // Anfang ... Artikelzone Korpus ... Anfang //
            if (this.zone != null) {
                // The virtual back and front both measure breite by hoehe. The back sits at Y =
                // tiefe, the rear plane, and the front at Y = 0. Like the floors, both are hidden,
                // non-selectable and Virtual.
                Panel3 virtualBack = Panel3.GetOrCreate(
                   this, "Virtuelle Rückwand", "vRW",
                   breite, hoehe, VirtualMaterials.VirtualPanelBottom,
                   false,
                   VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                   new Vector3(0, tiefe, 0), Panel3.FrontOrientation);
                   virtualBack.IsSelectable = false;
                   virtualBack.Joint = SurfaceKind.Virtual;
                   virtualBack.IsHidden = true;
                   Panel3 virtualFront = Panel3.GetOrCreate(
                   this, "Virtuelle Front", "vFR",
                   breite, hoehe, VirtualMaterials.VirtualPanelBottom,
                   false,
                   VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                   new Vector3(0, 0, 0), Panel3.FrontOrientation);
                   virtualFront.IsSelectable = false;
                   virtualFront.Joint = SurfaceKind.Virtual;
                   virtualFront.IsHidden = true;
                   // The zone gets both sides, the top as a one-element array, the bottom and the
                   // two virtual faces as its enclosing surfaces.
                   this.zone.KonstruktionBerechnen(
                   leftSide,
                   rightSide,
                   new[] { topPanel },
                   bottomPanel,
                   virtualFront,
                   virtualBack);

            }
            // Anfang ... Artikelzone Korpus ... Ende //

            // Anfang ... Schnittlisten ... Anfang //
            ElementCopier.CopySectionElements(this);
            // Anfang ... Schnittlisten ... Ende //

            for (int i = 0; i < Boards.Count; ++i)  // Zuschnitte früherer Mengen entfernen
            {
                // Any board still carrying a BoardNumber below the Slot raised at the start of
                // Finish is removed. After each RemoveAt, i is stepped back so the element that
                // shifts into that position is still checked.
                if (Boards[i].BoardNumber < Slot)
                {
                    Boards.RemoveAt(i);
                    --i;
                }
            }
        }
    }
}
