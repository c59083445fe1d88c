/*
 * Builds a free-standing column of four panels from settings the user can edit. The constructor
 * creates the setting controls and their groups, links material and edge pulldowns to the
 * material-type pulldown, and calls Initialize to fill Values in display order. Finish reads the
 * current control values, looks up board and edge data, gets or creates the front, back and two
 * head panels, connects them, places gliders along each panel and then removes panels left from
 * earlier runs. Slot acts as a run counter shared by Finish and that cleanup step. The nested
 * NagelGleiter class maps glider names to the parts it inserts.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Generator für Säulen
    /// </summary>
    [Serializable]
    class ColumnGenerator : IPlacementItem
    {
        /// <summary>Außenmaße</summary>
        SettingItem outerDimensions;
        /// <summary>Zwingend:<br />Höhe[mm], min. 50, max. 9999, Standardwert 1500</summary>
        NumericInput heightInput;
        /// <summary>Breite[mm], min. 50, max. 9999, Standardwert 400</summary>
        NumericInput widthInput;
        /// <summary>
        /// Tiefe[mm], min. 50, max. 9999, default 400 as set in the constructor; Finish uses it for
        /// the span of the head panels.
        /// </summary>
        NumericInput depthInput;

        /// <summary>Rücksprünge</summary>
        SettingItem recesses;
        /// <summary>Linke Kopfseiten, Zwingend:<br />Tiefe[mm], min. 0, max. 9999, Standardwert 2</summary>
        NumericInput recessLeft;
        /// <summary>Rechte Kopfseiten, Zwingend:<br />Tiefe[mm], min. 0, max. 9999, Standardwert 2</summary>
        NumericInput recessRight;

        /// <summary>Material</summary>
        SettingItem materialGroup;
        /// <summary>Materialstärke Seiten, Zwingend<br />Standardwert: 19mm Platte</summary>
        PulldownControl materialTypeSides;
        /// <summary>Material Seiten, Zwingend</summary>
        PulldownControl materialSides;
        /// <summary>
        /// The first entry is the default and the reference value in Finish: any other selection
        /// sets ProdhaptExtern to true for all four panels.
        /// </summary>
        string[] grainDirections = new String[] { "längs", "quer" };
        /// <summary>Maserrichtung Seiten</summary>
        PulldownControl grainSides;

        /// <summary>Bekantung</summary>
        SettingItem edgingGroup;
        /// <summary>Bekantung Oben, Zwingend:<br />Kantentyp, Standardwert: Keine Kante</summary>
        PulldownControl edgeTopSelect;
        /// <summary>Bekantung Unten, Zwingend:<br />Kantentyp, Standardwert: Keine Kante</summary>
        PulldownControl edgeBottomSelect;
        /// <summary>Bekantung Links, Zwingend:<br />Kantentyp, Standardwert: dekorgleich</summary>
        PulldownControl edgeLeftSelect;
        /// <summary>Bekantung Rechts, Zwingend:<br />Kantentyp, Standardwert: dekorgleich</summary>
        PulldownControl edgeRightSelect;
        /// <summary>Bekantung Stoßkanten, Zwingend:<br />Kantentyp, Standardwert: Keine Kante</summary>
        PulldownControl edgeJointSelect;

        /// <summary>Beschlagstypen</summary>
        SettingItem fittingsGroup;
        /// <summary>Verbindertyp, Zwingend:<br />Standardwert: Dübel</summary>
        PulldownControl connectorType;
        /// <summary>
        /// The first entry gives the left head panels side 0 and the right ones side 1; the second
        /// entry swaps them.
        /// </summary>
        string[] connectorSides = new String[] { "innen", "aussen" };
        /// <summary>Verbinderseite, Zwingend:<br />Standardwert: innen</summary>
        PulldownControl connectorSide;
        /// <summary>Gleiter</summary>
        PulldownControl glider;

        /// <summary>
        /// This field and the ones below hold only the lookups of the last Finish call and are
        /// overwritten on each call; before the first Finish they are null.
        /// </summary>
        ReportLayout boardData;
        DisplayItem board;
        ItemStyle edgeTop;
        ItemStyle edgeBottom;
        ItemStyle edgeLeft;
        ItemStyle edgeRight;
        ItemStyle edgeJoint;

        #region Getter, Setter für Alle Attribute
        /// <summary>
        /// Set once in the constructor from UniqueNameGenerator.NextSequence.
        /// </summary>
        public int Index
        {
            get { return index; }
            set { this.index = value; }
        }
        int index;

        /// <summary>
        /// Run counter: Finish increments it first, and its cleanup loop then keeps only panels
        /// whose BoardNumber is not below the new value.
        /// </summary>
        public int Slot
        {
            get { return slot; }
            set { this.slot = value; }
        }
        int slot;

        public string Code
        {
            get { return code; }
            set { this.code = value; }
        }
        string code;

        public string Label
        {
            get { return label; }
            set { this.label = value; }
        }
        string label;

        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        int level;

        /// <summary>Dieser Text gibt den Namen wieder mit dem die Generatorinhalt beschrieben wird.</summary>
        public string Description
        {
            get { return description; }
            set { this.description = value; }
        }
        string description;

        /// <summary>Dieser Text gibt einen Überblick über die Abmessungen der Säule</summary>
        public string DisplayName
        {
            // Reads the three inputs live in the order height, width, depth, so with the defaults
            // it shows 1500 x 400 x 400 mm.
            get
            {
                string ausgabe = "";
                ausgabe += "Säule (HBT): " + heightInput.Value + " x " + widthInput.Value + " x " + depthInput.Value + " mm";
                return ausgabe;
            }
        }

        /// <summary>Datenspeicher</summary>
        public Dictionary<string, string> Attributes
        {
            get { return attributes; }
            set { this.attributes = value; }
        }
        Dictionary<string, string> attributes;

        public string Material
        {
            get { return material; }
            set { this.material = value; }
        }
        string material;

        /// <summary>
        /// Height, Width and Depth are not set by the constructor or by Finish here; the column's
        /// size comes from heightInput, widthInput and depthInput.
        /// </summary>
        public float Height
        {
            get { return height; }
            set { this.height = value; }
        }
        float height;

        public float Width
        {
            get { return width; }
            set { this.width = value; }
        }
        float width;

        public float Depth
        {
            get { return depth; }
            set { this.depth = value; }
        }
        float depth;

        public float OffsetX
        {
            get { return offsetX; }
            set { this.offsetX = value; }
        }
        float offsetX;

        public float OffsetY
        {
            get { return offsetY; }
            set { this.offsetY = value; }
        }
        float offsetY;

        public float OffsetZ
        {
            get { return offsetZ; }
            set { this.offsetZ = value; }
        }
        float offsetZ;

        /// <summary>
        /// MinGap, MaxGap and Spacing are only set to 0 by the constructor in this class.
        /// </summary>
        public float MinGap
        {
            get { return minGap; }
            set { this.minGap = value; }
        }
        float minGap;

        public float MaxGap
        {
            get { return maxGap; }
            set { this.maxGap = value; }
        }
        float maxGap;

        public float Spacing
        {
            get { return spacing; }
            set { this.spacing = value; }
        }
        float spacing;

        /// <summary>
        /// Starts as false in the constructor and is not changed by this class.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set { this.isActive = value; }
        }
        bool isActive;

        /// <summary>Bauteilliste </summary>
        public List<Panel3> Boards { get { return boards; } set { boards = value; } }
        /// <summary>
        /// Finish does not add to this list directly; it only removes entries whose BoardNumber
        /// lags behind Slot.
        /// </summary>
        List<Panel3> boards;
        /// <summary>Verbindungsmittelliste </summary>
        public List<Piece> Fittings { get { return fittings; } set { fittings = value; } }
        List<Piece> fittings;

        /// <summary>Hier befinden sich die Attribute die der Schränker direkt bearbeiten kann.</summary>
        public List<IValueEntry> Values { get { return values; } set { values = value; } }
        /// <summary>
        /// Rebuilt from scratch by Initialize; its order is the order in which the settings are
        /// listed.
        /// </summary>
        List<IValueEntry> values;

        public List<IValueEntry> TemplateValues { get { return templateValues; } set { this.templateValues = value; } }
        /// <summary>
        /// Filled once in the constructor with eight pulldowns: material type, material, the five
        /// edge selections and the connector type.
        /// </summary>
        List<IValueEntry> templateValues;

        public List<PartInfo> Segments { get { return segments; } set { segments = value; } }
        List<PartInfo> segments;

        /// <summary>Kollisionsräume</summary>
        public List<CollisionChecker.KollisionsRaum> CollisionSpaces { get { return collisionSpaces; } set { collisionSpaces = value; } }
        List<CollisionChecker.KollisionsRaum> collisionSpaces;

        public List<IValidatable> Validators { get { return validators; } set { validators = value; } }
        List<IValidatable> validators;

        public bool HasHandle { get { return hasHandle; } set { hasHandle = value; } }
        bool hasHandle;

        public bool HasLight { get { return hasLight; } set { hasLight = value; } }
        bool hasLight;
        public bool HasDrawer { get { return hasDrawer; } set { hasDrawer = value; } }
        bool hasDrawer;
        #endregion

        /// <summary>
        /// Initialisiert alle internen Variablen.
        /// </summary>
        public ColumnGenerator()
        {
            #region Projektstrukturdaten erzeugen
            // Must run before the setting controls below are built, because Initialize and Finish
            // rely on the list properties set here.
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0;
            Code = "BGSAEULE";
            Description = UniqueNameGenerator.MakeUniqueName("Säule");
            Label = "Säule";
            Attributes = new Dictionary<String, string>();
            Material = "Generator für Säulen";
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
            #endregion

            #region Variablen zum erstellen initialisieren
            String bez = "Säule";

            // Außenmaße
            outerDimensions = new SettingItem("Außenmaße", bez, true);
            // Arguments after the path are default, minimum and maximum, matching the field
            // summaries: 1500, 50 and 9999 for height.
            heightInput = new NumericInput("PodestHöhe", "Höhe (ohne Gleiter)", "BGSAEULE\\Höhe", 1500, 50, 9999, bez, true);
            widthInput = new NumericInput("PodestLänge", "Breite", "BGSAEULE\\Breite", 400, 50, 9999, bez, true);
            depthInput = new NumericInput("PodestBreite", "Tiefe", "BGSAEULE\\Tiefe", 400, 50, 9999, bez, true);
            // Rücksprünge Kopfseite
            recesses = new SettingItem("Rücksprünge", bez, true);
            // Recesses allow 0 as minimum, so a head panel can sit flush with the end of the long
            // sides.
            recessLeft = new NumericInput("RücksprungKopfseitenLinks", "Linke Kopfseiten", "BGSAEULE\\RsKsLi", 2, 0, 9999, bez, true);
            recessRight = new NumericInput("RücksprungKopfseitenRechts", "Rechte Kopfseiten", "BGSAEULE\\RsKsRe", 2, 0, 9999, bez, true);
            // Material
            materialGroup = new SettingItem("Material", bez, true);
            materialTypeSides = new PulldownControl("MaterialSeitenTyp", "MaterialTyp Seiten", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, bez, true, ItemCode.ItemCode50);
            materialSides = new PulldownControl("MaterialSeiten", "Material Seiten", "", "", (string[])null, (string)null, bez, true, ItemCode.ItemCode51);
            // The returned object is not kept. It receives both pulldowns, and materialSides
            // itself was created with no item list and no default.
            new BoardPulldownControls.Platten_Korpus_19er(materialTypeSides, materialSides);
            grainSides = new PulldownControl("MaserrichtungSeiten", "Maserrichtung Seiten", "", "", grainDirections, grainDirections[0], bez, true);
            grainSides.Path = "BGSAEULE\\Maser";
            // Bekantung
            edgingGroup = new SettingItem("Bekantung", bez, true);
            edgeTopSelect = new PulldownControl("BekantungVonOben", "Von Oben", "BGSAEULE\\KanteVonOben", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, bez, true, ItemCode.ItemCode52);
            // Each edge pulldown gets its own link object tied to materialTypeSides, with the
            // default edge passed as the enum value. Top, bottom and joint edges use KeineKante;
            // left and right use Dekorgleich.
            new BoardPulldownControls.Kanten_Korpus_19er(materialTypeSides, edgeTopSelect, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeBottomSelect = new PulldownControl("BekantungVonUnten", "Von Unten", "BGSAEULE\\KanteVonUnten", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, bez, true, ItemCode.ItemCode53);
            new BoardPulldownControls.Kanten_Korpus_19er(materialTypeSides, edgeBottomSelect, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeLeftSelect = new PulldownControl("BekantungVonLinks", "Von Links", "BGSAEULE\\KanteVonLinks", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, bez, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(materialTypeSides, edgeLeftSelect, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeRightSelect = new PulldownControl("BekantungVonRechts", "Von Rechts", "BGSAEULE\\KanteVonRechts", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, bez, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(materialTypeSides, edgeRightSelect, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeJointSelect = new PulldownControl("BekantungStoßKanten", "Stoßkanten", "BGSAEULE\\StoßKante", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, bez, true, ItemCode.ItemCode55);
            new BoardPulldownControls.Kanten_Korpus_19er(materialTypeSides, edgeJointSelect, BoardPulldownControls.StdWert_Kante.KeineKante);
            // Beschläge
            fittingsGroup = new SettingItem("Beschläge", bez, true);
            connectorType = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_NurDuebel, bez, true, ItemCode.ItemCode56);
            connectorSide = new PulldownControl("VerbinderSeite", "Verbinderseite", "BGSAEULE\\VerbinderSeite", "", connectorSides, connectorSides[0], bez, true);
            // The default is the first list entry, "ohne", for which GleiterEinfügen creates no
            // part.
            glider = new PulldownControl("Gleiter", "Nagelgleiter (max. 800mm Abstand)", "", "", ColumnGenerator.NagelGleiter.items_Gleiter, ColumnGenerator.NagelGleiter.items_Gleiter[0], bez, true);

            // Hier werden die Zugriffslisten aufgerufen
            Initialize();

            // Hier werden die Standards an die DLG Seiten übergeben
            TemplateValues.Add(materialTypeSides);
            // grainSides, connectorSide, glider and the numeric inputs are not passed on as
            // template values.
            TemplateValues.Add(materialSides);
            TemplateValues.Add(edgeTopSelect);
            TemplateValues.Add(edgeBottomSelect);
            TemplateValues.Add(edgeLeftSelect);
            TemplateValues.Add(edgeRightSelect);
            TemplateValues.Add(edgeJointSelect);
            TemplateValues.Add(connectorType);
            #endregion
        }

        /// <summary>
        /// Hier werden die Attribute, die für den Benutzer bearbeitbar sind, gefüllt und sortiert.
        /// </summary>
        public void Initialize()
        {
            // Clearing first lets Initialize be called again without duplicating entries. Each
            // group header is added directly before its own inputs.
            Values.Clear();
            Values.Add(outerDimensions);
            Values.Add(heightInput);
            Values.Add(widthInput);
            Values.Add(depthInput);
            Values.Add(recesses);
            Values.Add(recessLeft);
            Values.Add(recessRight);
            Values.Add(materialGroup);
            Values.Add(materialTypeSides);
            Values.Add(materialSides);
            Values.Add(grainSides);
            Values.Add(edgingGroup);
            Values.Add(edgeTopSelect);
            Values.Add(edgeBottomSelect);
            Values.Add(edgeLeftSelect);
            Values.Add(edgeRightSelect);
            Values.Add(edgeJointSelect);
            Values.Add(fittingsGroup);
            Values.Add(connectorType);
            Values.Add(connectorSide);
            Values.Add(glider);
        }

        /// <summary>
        /// Generiert die Bauteile und vergibt die Produktdaten.
        /// </summary>
        public void Finish()
        {
            // The increment must come before the panels are created, so that the cleanup at the
            // end can tell this run's panels from older ones.
            Slot++;
            // Stückliste der Metziere und Verbinder leeren
            Fittings.Clear();
            // Collision spaces and segments are rebuilt on every call; Boards is not cleared here
            // but pruned at the end.
            Segments.Clear();
            CollisionSpaces.Clear();

            // Sichtbare Abmessungen
            float Länge = heightInput.Value;
            // Länge holds the height input, Höhe the width input and Breite the depth input. The
            // panel calls below pass Länge as the first panel size and Höhe or the reduced depth
            // as the second.
            float Höhe = widthInput.Value;
            float Breite = depthInput.Value;
            // Rücksprünge
            float RsKsLi = recessLeft.Value;
            // The recesses shift only the head panels along the width; the long sides are not
            // changed by them.
            float RsKsRe = recessRight.Value;

            //##### Rastex-Verbinder
            ItemStyle Verbinder_Rastex = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);
            //##### Datenbankzugriff für die Zeichnungsstärke und Plattenparameter
            boardData = BoardCatalog.GetBoard(materialSides.CurrentValue);
            // board.Width is used below as the material thickness offset: it places the back panel
            // and shortens the head panels by two thicknesses.
            board = boardData.Sidebar;
            //##### Kantenmaterialparameter
            edgeTop = BoardCatalog.GetEdgeBanding(edgeTopSelect.CurrentValue, board);
            edgeBottom = BoardCatalog.GetEdgeBanding(edgeBottomSelect.CurrentValue, board);
            edgeLeft = BoardCatalog.GetEdgeBanding(edgeLeftSelect.CurrentValue, board);
            edgeRight = BoardCatalog.GetEdgeBanding(edgeRightSelect.CurrentValue, board);
            edgeJoint = BoardCatalog.GetEdgeBanding(edgeJointSelect.CurrentValue, board);

            // Bauteile generieren
            Boolean ProdhaptExtern = grainSides.CurrentValue != grainDirections[0] ? true : false;
            // Front panel at the origin; the back panel is offset by depth minus board.Width. With
            // depth 400 and a board Width of 19, the back sits at y = 381.
            Panel3 Seite_Vorn = Panel3.GetOrCreate(this, "Längsseite", "SV", Länge, Höhe, board, ProdhaptExtern, edgeLeft, edgeRight, edgeBottom, edgeTop, new graficInterface.Vector3(0, 0, 0), Panel3.FrontOrientation);
            Panel3 Seite_Hinten = Panel3.GetOrCreate(this, "Längsseite", "SH", Länge, Höhe, board, ProdhaptExtern, edgeLeft, edgeRight, edgeBottom, edgeTop, new graficInterface.Vector3(0, Breite - board.Width, 0), Panel3.FrontOrientation);
            // Head panels fit between the long sides: 400 - 2*19 = 362 wide. They take the joint
            // edge on both vertical edges. The left one sits at x = recess + thickness (2 + 19 =
            // 21), the right one at x = width - recess (400 - 2 = 398).
            Panel3 Kopfseite_Links = Panel3.GetOrCreate(this, "Kopfseite", "SL", Länge, Breite - 2 * board.Width, board, ProdhaptExtern, edgeJoint, edgeJoint, edgeBottom, edgeTop, new graficInterface.Vector3(RsKsLi + board.Width, board.Width, 0), Panel3.SideOrientation);
            Panel3 Kopfseite_Rechts = Panel3.GetOrCreate(this, "Kopfseite", "SR", Länge, Breite - 2 * board.Width, board, ProdhaptExtern, edgeJoint, edgeJoint, edgeBottom, edgeTop, new graficInterface.Vector3(Höhe - RsKsRe, board.Width, 0), Panel3.SideOrientation);

            // The two sides are always opposite: "innen" gives left 0 and right 1, "aussen" gives
            // left 1 and right 0.
            Side ProdhaptLinks = (Side)(connectorSide.CurrentValue == connectorSides[0] ? 0 : 1);
            Side ProdhaptRechts = (Side)(connectorSide.CurrentValue == connectorSides[0] ? 1 : 0);
            // Each head panel is joined to both long sides with the selected connector type, which
            // gives four connections in total.
            PartConnector.ConnectByItem(Seite_Vorn, Kopfseite_Links, ProdhaptLinks, connectorType.CurrentValue, 0, 0);
            PartConnector.ConnectByItem(Seite_Vorn, Kopfseite_Rechts, ProdhaptRechts, connectorType.CurrentValue, 0, 0);
            PartConnector.ConnectByItem(Seite_Hinten, Kopfseite_Links, ProdhaptLinks, connectorType.CurrentValue, 0, 0);
            PartConnector.ConnectByItem(Seite_Hinten, Kopfseite_Rechts, ProdhaptRechts, connectorType.CurrentValue, 0, 0);

            // Nagelgleiter in den Ecken
            Panel3[] NagelGleiterBauteile = new Panel3[] { Kopfseite_Links, Kopfseite_Rechts, Seite_Vorn, Seite_Hinten };
            // Gliders start 20 mm from each panel end and are spaced so that no gap exceeds the
            // 800 mm step used in the count.
            int AbstandVonDenKanten = 20;
            int MaxVerbindeerabstand = 800;
            for (int x = 0; x < NagelGleiterBauteile.Length; x++)
            {
                // Uses the panel's Height property as the length along which gliders are spread.
                float BauteilLaenge = NagelGleiterBauteile[x].Height;
                // The count is 2 plus the whole number of 800 mm steps. For 1500 mm, 2 + 1.875
                // truncates to 3, so the divisor below is at least 1 for non-negative lengths.
                int AnzahlVerbinder = (int)(2 + BauteilLaenge / MaxVerbindeerabstand);
                // For 1500 mm the spacing is (1500 - 40) / 2 = 730, which places gliders at y =
                // 20, 750 and 1480.
                float AbstandDerVerbinder = (BauteilLaenge - 2 * AbstandVonDenKanten) / (AnzahlVerbinder - 1);
                float y = AbstandVonDenKanten;
                for (int i = 0; i < AnzahlVerbinder; i++)
                {
                    // Each glider sits at x = 0, at the running y, and at half the panel
                    // thickness, rotated 90 degrees about the second axis.
                    NagelGleiter.GleiterEinfügen(glider.CurrentValue, NagelGleiterBauteile[x], new graficInterface.Vector3(0, y, NagelGleiterBauteile[x].Thickness / 2), new graficInterface.Vector3(0, 90, 0));
                    y += AbstandDerVerbinder;
                }
            }

            ElementCopier.CopySectionElements(this);

            // Bauteile, die zwischenzeitlich auf nicht angezeigt gestellt worden sind löschen.
            for (int i = 0; i < Boards.Count; i++)
            {
                // Panels whose BoardNumber is below the current Slot are removed. The index is
                // stepped back after RemoveAt so that the element shifted into position i is not
                // skipped.
                if (Boards[i].BoardNumber < Slot)
                {
                    Boards.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>Statische Klasse<br/>Enthält die Gleitertypen und setzt die Gleiter ein</summary>
        static public class NagelGleiter
        {
            /// <summary>Produktname Gleiter ohne</summary>
            public static string GleiterTyp_ohne;
            /// <summary>Produktname 5mm Kunstoff weiß</summary>
            public static string GleiterTyp_5mm_Kunstoff_weiß;
            /// <summary>Produktname 4mm Stahl vernickelt</summary>
            public static string GleiterTyp_4mm_Stahl_vernickelt;
            /// <summary>Produktname 8mm Filzgleiter natur</summary>
            public static string GleiterTyp_8mm_Filzgleiter_natur;
            /// <summary>Produktname 8mm Filzgleiter braun</summary>
            public static string GleiterTyp_8mm_Filzgleiter_braun;
            /// <summary>Listet mögliche Gleiter auf</summary>
            public static String[] items_Gleiter;

            /// <summary>
            /// Fills the names before items_Gleiter is built from them; the list order puts "ohne"
            /// first, which the glider pulldown uses as its default.
            /// </summary>
            static NagelGleiter()
            {
                NagelGleiter.GleiterTyp_ohne = "ohne";
                NagelGleiter.GleiterTyp_5mm_Kunstoff_weiß = "5mm Kunstoff weiß";
                NagelGleiter.GleiterTyp_4mm_Stahl_vernickelt = "4mm Stahl vernickelt";
                NagelGleiter.GleiterTyp_8mm_Filzgleiter_natur = "8mm Filzgleiter natur";
                NagelGleiter.GleiterTyp_8mm_Filzgleiter_braun = "8mm Filzgleiter braun";
                items_Gleiter = new String[] { GleiterTyp_ohne, GleiterTyp_5mm_Kunstoff_weiß, GleiterTyp_4mm_Stahl_vernickelt, GleiterTyp_8mm_Filzgleiter_natur, GleiterTyp_8mm_Filzgleiter_braun };
            }

            /// <summary>
            /// Setzt das Gleiter-Bauteil ein
            /// </summary>
            /// <param name="GleiterTyp">Produktname des Gleiters</param>
            /// <param name="Bauteil">Das Bauteil, dessen Metzierung für den Einsatz verwendet werden soll</param>
            /// <param name="Position">Einsatzposition</param>
            /// <param name="Rotation">Einsatzrotation</param>
            static public void GleiterEinfügen(String GleiterTyp, Panel3 Bauteil, graficInterface.Vector3 Position, graficInterface.Vector3 Rotation)
            {
                // The checks are independent ifs on exact string equality. "ohne" and any unlisted
                // name create nothing. Each match creates one Piece bound to the given panel, and
                // the result is not stored here.
                if (GleiterTyp == GleiterTyp_5mm_Kunstoff_weiß) new Piece(Bauteil, "GLEITERKSW18", "GLEITERKSW18", "weiss", Position, Rotation);
                if (GleiterTyp == GleiterTyp_4mm_Stahl_vernickelt) new Piece(Bauteil, "GLEITERM18", "GLEITERM18", "silber", Position, Rotation);
                if (GleiterTyp == GleiterTyp_8mm_Filzgleiter_natur) new Piece(Bauteil, "GLEITERFB17", "GLEITERFB17", "beige", Position, Rotation);
                if (GleiterTyp == GleiterTyp_8mm_Filzgleiter_braun) new Piece(Bauteil, "GLEITERFW17", "GLEITERFW17", "rehbraun", Position, Rotation);
            }
        }
    }
}
