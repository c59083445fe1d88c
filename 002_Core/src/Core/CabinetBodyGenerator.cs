/*
 * Builds a cabinet carcass with lying cross rails and keeps both its editable settings and the
 * panels generated from them. The constructor creates the input controls with their values,
 * creates a CarcassConfigurator over the height, width and depth inputs, and then calls
 * Initialize. Initialize rebuilds the visible and template value lists, looks up the board for the
 * selected material, and creates or updates the zone chosen for the cabinet interior. Finish reads
 * those inputs and the board from the last Initialize, rebuilds the sides, rails, bottom,
 * configurator panels and their connectors, and hands the result to the zone. It then drops every
 * board whose BoardNumber is below the new Slot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Holds two kinds of state: input controls, which Initialize publishes through Values and
    /// TemplateValues, and output lists, which Finish refills on each run.
    /// </summary>
    class CabinetBodyGenerator : IPlacementItem
    {
        /// <summary>
        /// SettingItem fields act as section headers in Values. The NumericInput and
        /// PulldownControl fields after each header are the inputs listed under it.
        /// </summary>
        private SettingItem headerCarcass;
        private NumericInput carcassHeight;
        private NumericInput carcassWidth;
        private NumericInput carcassDepth;
        private SettingItem headerMaterial;
        private PulldownControl boardMaterialType;
        private PulldownControl boardMaterial;
        private SettingItem headerEdging;
        private PulldownControl edgeFront;
        private PulldownControl edgeBack;
        private PulldownControl edgeTop;
        private PulldownControl edgeBottom;
        private SettingItem headerConnector;
        private PulldownControl connector;
        private SettingItem headerLeftOffsets;
        private NumericInput leftFrontOffset;
        private NumericInput leftBackOffset;
        private NumericInput leftTopOffset;
        private NumericInput leftBottomOffset;
        private SettingItem headerRightOffsets;
        private NumericInput rightFrontOffset;
        private NumericInput rightBackOffset;
        private NumericInput rightTopOffset;
        private NumericInput rightBottomOffset;
        private SettingItem headerSetbacks;
        private NumericInput setbackRailFront;
        private NumericInput setbackRailBack;
        private NumericInput setbackBottomFront;
        private NumericInput setbackBottomBack;
        private SettingItem headerLayout;
        /// <summary>
        /// Zone for the cabinet interior. Initialize replaces it only when it is null or its Name
        /// differs from the current zoneSelection value, so a zone whose name is unchanged keeps
        /// its object.
        /// </summary>
        private IArtikelZone zone;
        private PulldownControl zoneSelection;
        /// <summary>
        /// Set in every Initialize call from the catalog entry of the current board material.
        /// </summary>
        private ReportLayout boardLayout;
        private DisplayItem headerBoard;
        /// <summary>
        /// Sidebar display item of the board layout. Its Width is subtracted as a panel thickness
        /// throughout Initialize and Finish. It stays null until Initialize has run once, which the
        /// constructor ensures.
        /// </summary>
        private DisplayItem carcassBoard;
        /// <summary>
        /// Built in the constructor from the three dimension inputs and owned by this generator.
        /// Initialize reads its trim pulldowns and calls RebuildOptions; Finish reads PlinthHeight
        /// and calls BuildPanels.
        /// </summary>
        private CarcassConfigurator configurator;
        private Int32 index;
        /// <summary>
        /// Incremented at the start of each Finish. The cleanup loop at the end of Finish compares
        /// board numbers against it.
        /// </summary>
        private Int32 slot;
        private String code;
        private String label;
        private Int32 level;
        private String description;
        private Dictionary<String, String> attributes;
        private String material;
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

        public Int32 Index //Anzahl der Layer des Baugruppenprojekts
        {
            get { return index; }
            set { index = value; }
        }
        public Int32 Slot //Anzahl der bisherigen Änderungen
        {
            get { return slot; }
            set { slot = value; }
        }
        public String Code //Technische Grundkonstruktion
        {
            get { return code; }
            set { code = value; }
        }
        public String Label //Beschreibung der technischen Grundkonstruktion (nur für Anzeigezwecke)
        {
            get { return label; }
            set { label = value; }
        }
        public Int32 Level //Typnummer des Korpus
        {
            get { return level; }
            set { level = value; }
        }
        public String Description  //Name des Korpus
        {
            get { return description; }
            set { description = value; }
        }
        //beschreibung des Korpus
        public String DisplayName
        {
            // Reads the three NumericInput values on every call, not the Height, Width and Depth
            // fields. For inputs of 760, 600 and 550 the second line reads "(HBT): 760 x 600 x 550
            // mm".
            get
            {
                String c = "";
                c = c + "Korpus mit liegenden Traversen";
                c = c + "\n(HBT): " + carcassHeight.Value + " x " + carcassWidth.Value + " x " + carcassDepth.Value + " mm";
                return c;
            }
        }
        public Dictionary<String, String> Attributes  //Informationen, die in der Materialliste angezeigt werden sollen
        {
            get { return attributes; }
            set { attributes = value; }
        }
        public String Material  //Beschreibungstext
        {
            get { return material; }
            set { material = value; }
        }
        /// <summary>
        /// Plain stored values. The shown code does not link them to the carcass dimension inputs.
        /// </summary>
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
        public bool IsActive  //komplette Konstruktionselemente sind sichtbar oder nicht?
        {
            get { return isActive; }
            set { isActive = value; }
        }
        public List<Panel3> Boards  //Alle von der Generatorfunktion erstellten KonstruktionsElemente
        {
            get { return boards; }
            set { boards = value; }
        }
        public List<Piece> Fittings  //Alle von der Generatorfunktion erstellten CADZeichnungsElemente
        {
            get { return fittings; }
            set { fittings = value; }
        }
        public List<IValueEntry> Values  //Alle von der Generatorfunktion zurück gelieferten Werte (liste der sichtbaren Werte für den User)
        {
            get { return values; }
            set { values = value; }
        }
        public List<IValueEntry> TemplateValues  //Alle von der Generatorfunktion zurück gelieferten Vorlage Werte (liste der systemweit zentralen änderbaren Vorlagen)
        {
            get { return templateValues; }
            set { templateValues = value; }
        }
        public List<PartInfo> Segments
        {
            get { return segments; }
            set { segments = value; }
        }
        public List<CollisionChecker.KollisionsRaum> CollisionSpaces //Kollisionsraeume (individuell)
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
        /// The order matters here. The inputs must exist before CarcassConfigurator receives them,
        /// and Initialize reads configurator properties, so the configurator has to be created
        /// before Initialize runs.
        /// </summary>
        public CabinetBodyGenerator() //Default-Konstruktor
        {
            //Änderungsdetection / Stand
            Index = UniqueNameGenerator.NextSequence; //entspricht der hochgezählten Layeranzahl der Baugruppenformularklasse
            Slot = 0;
            
            ////bg basisinformationen

            Code = "GKTL"; //Korpuskuerzel
            // The base text "Korpus" is handed to UniqueNameGenerator, which returns the stored
            // description.
            Description = UniqueNameGenerator.MakeUniqueName(("Korpus"));
            Label = "Traverse liegend"; //entspricht der Beschreibung der konkreten technischen Ausführung
            Attributes = new Dictionary<string, string>();
            Material = "Generator für Korpen\nmit liegenden Traversen";

            Level = 1; //typnummer Korpus


            ////informationen aus der Bg heraus
            OffsetX = 0;
            OffsetY = 0;
            OffsetZ = 0;
            MinGap = 0;
            MaxGap = 0;
            Spacing = 0;
            // Every output and value list starts empty but non-null. Initialize and Finish call
            // Clear on them and never reassign them.
            Boards = new List<Panel3>();
            Fittings = new List<Piece>();
            IsActive = false; //Konstruktionselemente gezeichnet anzeigen
            //aufgerufene Funktion liefert Liste von Einzelwerten zurück - die die Bg für ihre Einstellung braucht
            Values = new List<IValueEntry>(); //Werteliste, welche dem User angezeigt werden soll
            TemplateValues = new List<IValueEntry>(); //Werteliste, welche den Nutzern als globale Vorlagewerte angezeigt werden soll

    
            Segments = new List<PartInfo>();
            CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
            Validators = new List<IValidatable>();
            HasHandle = false;
            HasLight = false;
            HasDrawer = false;


            //Baugruppe Popupanzeigeelemente
            headerCarcass = new SettingItem("Korpus", "Korpus", true);
            // Each dimension input carries a template path, such as KORPUS\KorpusH, alongside its
            // numeric arguments.
            carcassHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "KORPUS\\KorpusH", 760, 100, 9999, "Korpus", true);
            carcassWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS\\KorpusB", 600, 100, 9999, "Korpus", true);
            carcassDepth = new NumericInput("KorpusTiefe", "Korpustiefe (ohne aufschlagende Fronten)", "KORPUS\\KorpusT", 550, 200, 9999, "Korpus", true);
            headerMaterial = new SettingItem("Korpusmaterial", "Korpus", true);
            // The material type pulldown takes its item list and standard item from
            // MaterialDefaults. The material pulldown below starts with null lists.
            boardMaterialType = new PulldownControl("KorpusMaterialTyp", "KorpusmaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, "Korpus", true, ItemCode.ItemCode01);
            boardMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode02);
            // The Platten_Korpus_19er object is created only for what its constructor does with
            // the type and material pulldowns. No reference to it is kept.
            new BoardPulldownControls.Platten_Korpus_19er(boardMaterialType, boardMaterial);
            headerEdging = new SettingItem("Korpusbekantung", "Korpus", true);
            edgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "", null, null, "Korpus", true, ItemCode.ItemCode03);
            // Each edge pulldown gets its own Kanten_Korpus_19er helper bound to the material type
            // pulldown. The front edge uses the standard value Dekorgleich, and back, top and
            // bottom use KeineKante.
            new BoardPulldownControls.Kanten_Korpus_19er(boardMaterialType, edgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "", null, null, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(boardMaterialType, edgeBack, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "", null, null, "Korpus", true, ItemCode.ItemCode05);
            new BoardPulldownControls.Kanten_Korpus_19er(boardMaterialType, edgeTop, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "", null, null, "Korpus", true, ItemCode.ItemCode06);
            new BoardPulldownControls.Kanten_Korpus_19er(boardMaterialType, edgeBottom, BoardPulldownControls.StdWert_Kante.KeineKante);

            headerConnector = new SettingItem("Korpusverbinder", "Korpus", true);
            // Uses the dowel-and-Rastex connector item as its standard item. Finish passes its
            // CurrentValue to every PartConnector call.
            connector = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "Korpus", true, ItemCode.ItemCode07);

            headerLeftOffsets = new SettingItem("Kantenverschiebung linke Seite", "Korpus", true);
            // Only the header is hidden. The four left offset inputs are still added to Values by
            // Initialize, and the same holds for the right offsets and setbacks below.
            headerLeftOffsets.isVisible = false;
            leftFrontOffset = new NumericInput("AufmaßSeiteLinksVorne", "Vorne", "KORPUS\\Aufmass\\KSA_LV", 0, 0, 999, "Korpus", true);
            leftBackOffset = new NumericInput("AufmaßSeiteLinksHinten", "Hinten", "KORPUS\\Aufmass\\KSA_LH", 0, 0, 999, "Korpus", true);
            leftTopOffset = new NumericInput("AufmaßSeiteLinksOben", "Oben", "KORPUS\\Aufmass\\KSA_LO", 0, 0, 999, "Korpus", true);
            leftBottomOffset = new NumericInput("AufmaßSeiteLinksUnten", "Unten", "KORPUS\\Aufmass\\KSA_LU", 0, 0, 999, "Korpus", true);

            headerRightOffsets = new SettingItem("Kantenverschiebung rechte Seite", "Korpus", true);
            headerRightOffsets.isVisible = false;
            rightFrontOffset = new NumericInput("AufmaßSeiteRechtsVorne", "Vorne", "KORPUS\\Aufmass\\KSA_RV", 0, 0, 999, "Korpus", true);
            rightBackOffset = new NumericInput("AufmaßSeiteRechtsHinten", "Hinten", "KORPUS\\Aufmass\\KSA_RH", 0, 0, 999, "Korpus", true);
            rightTopOffset = new NumericInput("AufmaßSeiteRechtsOben", "Oben", "KORPUS\\Aufmass\\KSA_RO", 0, 0, 999, "Korpus", true);
            rightBottomOffset = new NumericInput("AufmaßSeiteRechtsUnten", "Unten", "KORPUS\\Aufmass\\KSA_RU", 0, 0, 999, "Korpus", true);

            headerSetbacks = new SettingItem("Rücksprünge Traversen und Unterboden", "Korpus", true);
            headerSetbacks.isVisible = false;
            // The setbacks use the GKTL path prefix and not KORPUS. Unlike the side offsets, they
            // are not marked IsDefault.
            setbackRailFront = new NumericInput("RsTraverseVorne", "Traverse Vorne", "GKTL\\RsTrVo", 0, -5, 999, "Korpus", true);
            setbackRailBack = new NumericInput("RsTraverseHinten", "Traverse Hinten", "GKTL\\RsTrHi", 0, -5, 999, "Korpus", true);
            setbackBottomFront = new NumericInput("RsUnterbodenVorne", "Unterboden Vorne", "GKTL\\RsUbVo", 0, -9999, 9999, "Korpus", true);
            setbackBottomBack = new NumericInput("RsUnterbodenHinten", "Unterboden Hinten", "GKTL\\RsUbHi", 0, -9999, 9999, "Korpus", true);
        
            headerLayout = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
            zoneSelection = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);

            //Defaultwerte festlegen
            leftFrontOffset.IsDefault = true;
            leftBackOffset.IsDefault = true;
            leftTopOffset.IsDefault = true;
            leftBottomOffset.IsDefault = true;
            rightFrontOffset.IsDefault = true;
            rightBackOffset.IsDefault = true;
            rightTopOffset.IsDefault = true;
            rightBottomOffset.IsDefault = true;
           
            //ein Artikelcontainer, in dem ein Artikelexportcontainer hinterlegt ist
            configurator = new CarcassConfigurator(this, carcassHeight, carcassWidth, carcassDepth, new graficInterface.Vector3(0, 0, 0));
            //start der erstmaligen Generatorfunktionsausführung
            Initialize();
        }


        //Erstmaliges bzw. wiederholtes Aufrufen der Generatorfunktion
        public void Initialize()
        {
            //loeschen der vorherigen listeninhalte
            //da neue erstellt werden müssen
            Values.Clear();
            TemplateValues.Clear();


            //Liste der Listenoberflächen, die benutzer begrenzt sichtbar seinen wollen
            TemplateValues.Add(boardMaterialType); //Materialtyp
            TemplateValues.Add(boardMaterial); //Material
          
            TemplateValues.Add(edgeFront); //Kante vorne
            TemplateValues.Add(edgeBack); //Kante hinten
            TemplateValues.Add(edgeTop);
            TemplateValues.Add(edgeBottom);

            TemplateValues.Add(connector); //Korpusverbindertyp liste

            // These eight trim pulldowns are read from the configurator before RebuildOptions is
            // called further down. In any Initialize call they are the configurator's objects as
            // they are at this point.
            TemplateValues.Add(configurator.LeftTrimMaterialType);
            TemplateValues.Add(configurator.LeftTrimMaterial);
            TemplateValues.Add(configurator.RightTrimMaterialType);
            TemplateValues.Add(configurator.RightTrimMaterial);
            TemplateValues.Add(configurator.TopTrimMaterialType);
            TemplateValues.Add(configurator.TopTrimMaterial);
            TemplateValues.Add(configurator.PlinthTrimMaterialType);
            TemplateValues.Add(configurator.PlinthTrimMaterial);
           


            //Liste der Generatoreinstellungen die angezeigt werden
            Values.Add(headerCarcass); //Anzeige: Korpus

            Values.Add(carcassHeight); //Höhe
            Values.Add(carcassWidth); //Breite
            Values.Add(carcassDepth); //Tiefe

            Values.Add(headerMaterial); //Anzeige Korpusmaterial
            Values.Add(boardMaterialType); //Material Typ
            Values.Add(boardMaterial); //Material Platte
       
            Values.Add(headerEdging); //Anzeige Korpusbekantung
            Values.Add(edgeFront); //Kante vorne
            Values.Add(edgeBack); //Kante hinten
            Values.Add(edgeTop); //Kante oben
            Values.Add(edgeBottom); //Kante unten

            Values.Add(headerConnector); //Anzeige Korpusverbinder

            Values.Add(connector); //Korpusverbindertyp

            Values.Add(headerLeftOffsets); //Anzeige Kantenverschiebung linke Seite
            Values.Add(leftFrontOffset); //links Vorne
            Values.Add(leftBackOffset); //links Hinten
            Values.Add(leftTopOffset); //links Oben
            Values.Add(leftBottomOffset); //links Unten

            Values.Add(headerRightOffsets); //Anzeige Kantenverschiebung rechte Seite
            Values.Add(rightFrontOffset); //rechts Vorne
            Values.Add(rightBackOffset); //rechts Hinten
            Values.Add(rightTopOffset); //rechts Oben
            Values.Add(rightBottomOffset); //rechts Unten

            Values.Add(headerSetbacks); //Anzeige Rücksprünge Traverse vorne/hinten und Unterboden vorne/hinten
            Values.Add(setbackRailFront); //Rücksprungtiefe Traverse vorne
            Values.Add(setbackRailBack); //Rücksprungtiefe Traverse hinten
            Values.Add(setbackBottomFront); //Rücksprungtiefe Unterboden vorne
            Values.Add(setbackBottomBack); //Rücksprungtiefe Unterboden hinten


            //Plattenwerte des Korpusmaterials
            boardLayout = BoardCatalog.GetBoard(boardMaterial.CurrentValue);
            headerBoard = boardLayout.Header;
            carcassBoard = boardLayout.Sidebar;
            configurator.RebuildOptions();

            // This header is added before the zone values, so the zone selection and zone settings
            // appear under it.
            Values.Add(headerLayout); //Anzeige Korpusaufteilung


            //Berechnung der Innen-Maße - Materialstärkenabzug
            float innenHoehe = carcassHeight.Value - 2 * carcassBoard.Width;
            float innenBreite = carcassWidth.Value - 2 * carcassBoard.Width;
            float tiefe = carcassDepth.Value;
            //Zusatzinformationen auflisten
            Values.Add(zoneSelection);
            //Objektbindung
            if (zone == null || zone.Name != zoneSelection.CurrentValue)
            {
                zone = CabinetZones.CreateZone(zoneSelection.CurrentValue, zoneSelection.Unit, innenHoehe, innenBreite, tiefe);
            }
            // Checked again because CreateZone's result is used as returned. Without a zone, no
            // zone values are appended.
            if (zone != null)
            {
                // Runs on every Initialize, including the one that just created the zone, so its
                // lists reflect the current inner sizes before they are appended.
                zone.ArtikelWerteBerechnen(innenHoehe, innenBreite, tiefe);
                Values.AddRange(zone.WerteListe);
                TemplateValues.AddRange(zone.VorlageWerteListe);
            }
        }

        /// <summary>
        /// Needs carcassBoard and zone from a prior Initialize. Slot is incremented first so the
        /// cleanup at the end compares against this run's number.
        /// </summary>
        public void Finish()
        {
            //wenn Änderungen berechnet werden, muss Variable der Generatorfunktion hochgezählt werden
            Slot++;

            //loeschen der vorherigen listeninhalte
            //da neue erstellt werden müssen
            Boards.Clear();
            Fittings.Clear();
            Segments.Clear();
            CollisionSpaces.Clear();

            // Unlike Initialize, these hold the full carcass height, width and depth with no
            // thickness deducted: innenLaenge is the height, innenBreite the width and innenHoehe
            // the depth.
            float innenLaenge = carcassHeight.Value;
            float innenBreite = carcassWidth.Value;
            float innenHoehe = carcassDepth.Value;

            float traverseVo = setbackRailFront.Value;
            float traverseHiRs = setbackRailBack.Value;
            float unterboVo = setbackBottomFront.Value;
            float unterboHi = setbackBottomBack.Value;

            // Blank edge style used wherever a panel edge gets no banding: the rail and bottom
            // side edges and all edges of the virtual panels.
            ItemStyle leererOrder = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);

            // One edge style per pulldown, resolved against the current board. The side calls pass
            // them as front, back, bottom, top, so the bottom style comes before the top style.
            ItemStyle nutKorpusVerb = BoardCatalog.GetEdgeBanding(edgeFront.CurrentValue, carcassBoard);
            ItemStyle colKorpusVerb = BoardCatalog.GetEdgeBanding(edgeBack.CurrentValue, carcassBoard);
            ItemStyle rowKorpusVerb = BoardCatalog.GetEdgeBanding(edgeTop.CurrentValue, carcassBoard);
            ItemStyle nurRowKorpusVerb = BoardCatalog.GetEdgeBanding(edgeBottom.CurrentValue, carcassBoard);


            //Erstellen der Ausgabeobjekte
            Panel3 seitensl = Panel3.GetOrCreate(this, "Seite links", "SL", innenLaenge + configurator.PlinthHeight + leftBottomOffset.Value + leftTopOffset.Value, innenHoehe + leftFrontOffset.Value + leftBackOffset.Value, carcassBoard, false, nutKorpusVerb, colKorpusVerb, nurRowKorpusVerb, rowKorpusVerb, new graficInterface.Vector3(carcassBoard.Width, -leftFrontOffset.Value, -configurator.PlinthHeight - leftBottomOffset.Value), Panel3.SideOrientation);
            // Mirrors the left side with the right offsets, placed at x equal to the full carcass
            // width.
            Panel3 seitensr = Panel3.GetOrCreate(this, "Seite rechts", "SR", innenLaenge + configurator.PlinthHeight + rightBottomOffset.Value + rightTopOffset.Value, innenHoehe + rightFrontOffset.Value + rightBackOffset.Value, carcassBoard, false, nutKorpusVerb, colKorpusVerb, nurRowKorpusVerb, rowKorpusVerb, new graficInterface.Vector3(innenBreite, -rightFrontOffset.Value, -configurator.PlinthHeight - rightBottomOffset.Value), Panel3.SideOrientation);
            // The rails span the width minus two thicknesses at a fixed depth of 100 and sit one
            // thickness below the top. The front rail is moved in by its setback along y.
            Panel3 traverseVor = Panel3.GetOrCreate(this, "TraverseVorne", "TrVo", innenBreite - 2 * carcassBoard.Width, 100, carcassBoard, false, nutKorpusVerb, colKorpusVerb, leererOrder, leererOrder, new graficInterface.Vector3(carcassBoard.Width, traverseVo, innenLaenge - carcassBoard.Width), Panel3.ZeroOrientation);
            // Placed at depth − 100 − back setback. With depth 550 and setback 0 the rail starts
            // at y 450, so its far edge meets the back at 550.
            Panel3 traverseHi = Panel3.GetOrCreate(this, "TraverseHinten", "TrHi", innenBreite - 2 * carcassBoard.Width, 100, carcassBoard, false, nutKorpusVerb, colKorpusVerb, leererOrder, leererOrder, new graficInterface.Vector3(carcassBoard.Width, innenHoehe - 100 - traverseHiRs, innenLaenge - carcassBoard.Width), Panel3.ZeroOrientation);            
            // Depth is the carcass depth minus both bottom setbacks, starting at the front
            // setback. With depth 550 and setbacks 10 and 20 it is 520 deep at y 10.
            Panel3 unterboden = Panel3.GetOrCreate(this, "Unterboden", "UB", innenBreite - 2 * carcassBoard.Width, innenHoehe - unterboVo - unterboHi, carcassBoard, false, nutKorpusVerb, colKorpusVerb, leererOrder, leererOrder, new graficInterface.Vector3(carcassBoard.Width, unterboVo, 0), Panel3.ZeroOrientation);
        
            // Runs after the carcass panels, with the same board.
            configurator.BuildPanels(carcassBoard);                               

            //aufteilung und dübel
            PartConnector.ConnectByItem(seitensl, unterboden, Side.FIX_DUEBEL, connector.CurrentValue, 0, 20);
            PartConnector.ConnectByItem(seitensr, unterboden, Side.FIX_DUEBEL, connector.CurrentValue, 0, 20);
            PartConnector.ConnectByItem(seitensl, traverseVor, Side.Standard, connector.CurrentValue, 0, 0);
            PartConnector.ConnectByItem(seitensr, traverseVor, Side.Standard, connector.CurrentValue, 0, 0);
            PartConnector.ConnectByItem(seitensl, traverseHi, Side.Standard, connector.CurrentValue, 0, 20);
            PartConnector.ConnectByItem(seitensr, traverseHi, Side.Standard, connector.CurrentValue, 0, 20);

            //Kollisionselement für Regalteile (virtuelle Rückwand, Frontblende)
            if (zone != null)
            {
                // The virtual back spans the carcass height by width at y equal to the full depth.
                // The virtual front uses the same size at the origin. Both use a virtual material
                // and are not selectable.
                Panel3 vRueckwand = Panel3.GetOrCreate(this, "Virtuelle Rückwand", "vRW", innenLaenge, innenBreite, VirtualMaterials.VirtualPanelBottom, false, leererOrder, leererOrder, leererOrder, leererOrder, new graficInterface.Vector3(0, innenHoehe, 0), Panel3.FrontOrientation);
                vRueckwand.IsSelectable = false;
                vRueckwand.Joint = SurfaceKind.GRUP_SOLL;

                Panel3 vFront = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR", innenLaenge, innenBreite, VirtualMaterials.VirtualPanelBottom, false, leererOrder, leererOrder, leererOrder, leererOrder, new graficInterface.Vector3(0, 0, 0), Panel3.FrontOrientation);
                vFront.IsSelectable = false;
                vFront.Joint = SurfaceKind.GRUP_SOLL;


                //alle Kollisionsrelevanten Ausgabeobjekte dem Artikel zur Verfügung stellen
                zone.KonstruktionBerechnen(seitensl, seitensr, new Panel3[] { traverseVor, traverseHi }, unterboden, vFront, vRueckwand);

      
            }


            //kollisionscontainer
            ElementCopier.CopySectionElements(this);
        
            //automatische Listenreinigung: Elemente aus älteren Änderungsständen entfernen
            for (int i = 0; i < Boards.Count; i++)
            {
                if (Boards[i].BoardNumber < Slot)
                {                    
                    Boards.RemoveAt(i);
                    i--; //tritt dieser Fall auf ist in der Mainliste ein Element aufgerückt - deshalb gleiche Indexposition erneut prüfen
                }
            }
        }
    }
}
