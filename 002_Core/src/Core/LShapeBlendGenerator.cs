/*
 * Generates an L-shaped blend from two panels, a long side and an end side, driven by setting
 * controls. The constructor builds the controls: outer dimensions, left end recess, side material
 * and grain, six edge bandings, and the connector with its side. It registers a subset of them as
 * template values and calls Initialize to fill Values. Finish reads the current control values and
 * resolves the board and edge styles through BoardCatalog. It then obtains both panels from
 * Panel3.GetOrCreate, joins them with PartConnector, and copies section elements. Slot serves as a
 * pass counter: each Finish raises it and then drops boards whose BoardNumber is below it.
 */
using System;
using System.Collections.Generic;
using graficInterface;
using Core;

namespace Core
{
    [Serializable]
    class LShapeBlendGenerator : IPlacementItem
    {
        private SettingItem outerDimensionsHeader;
        private NumericInput heightInput;
        private NumericInput widthInput;
        private NumericInput depthInput;
        private SettingItem recessHeader;
        private NumericInput leftEndRecessInput;


        private SettingItem materialHeader;
        private PulldownControl sideMaterialTypePulldown;
        private PulldownControl sideMaterialPulldown;
        /// <summary>
        /// Index 0, "längs", makes Finish use crossGrain false. Any other value gives true.
        /// </summary>
        private string[] grainDirections;
        private PulldownControl grainDirectionPulldown;
        private SettingItem edgingHeader;
        private PulldownControl edgeTopPulldown;
        private PulldownControl edgeBottomPulldown;
        private PulldownControl edgeLeftPulldown;
        private PulldownControl edgeRightPulldown;
        private PulldownControl edgeFrontPulldown;
        private PulldownControl edgeJointPulldown;


        private SettingItem fittingsHeader;
        private PulldownControl connectorPulldown;
        /// <summary>
        /// Index 0, "innen", makes Finish connect on Side.oben. Any other value gives Side.unten.
        /// </summary>
        private string[] connectorSides;
        private PulldownControl connectorSidePulldown;

        /// <summary>
        /// These fields are overwritten by each Finish call and hold the material and edge styles
        /// of the last pass.
        /// </summary>
        private ReportLayout boardLayout;
        private DisplayItem boardItem;
        private ItemStyle edgeTopStyle;
        private ItemStyle edgeBottomStyle;
        private ItemStyle edgeLeftStyle;
        private ItemStyle edgeRightStyle;
        private ItemStyle edgeFrontStyle;
        private ItemStyle edgeJointStyle;

        private int index;
        /// <summary>
        /// Starts at 0 in the constructor and is incremented at the start of each Finish, so the
        /// first pass runs with Slot 1.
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

        public int Index { get => index; set => index = value; }

        public int Slot { get => slot; set => slot = value; }

        public string Code { get => code; set => code = value; }

        public string Label { get => label; set => label = value; }

        public int Level { get => level; set => level = value; }

        public string Description { get => description; set => description = value; }

        /// <summary>
        /// Built on every read from the current values of the height, width and depth inputs, in
        /// that order.
        /// </summary>
        public string DisplayName { get { string text = ""; text += "Blende in L-Form (RENRATIA):" + heightInput.Value + " x " + widthInput.Value + " x " + depthInput.Value + " mm"; return text; } }

        public Dictionary<string, string> Attributes { get => attributes; set => attributes = value; }
        public string Material { get => material; set => material = value; }
        public float Height { get => height; set => height = value; }
        public float Width { get => width; set => width = value; }
        public float Depth { get => depth; set => depth = value; }
        public float OffsetX { get => offsetX; set => offsetX = value; }
        public float OffsetY { get => offsetY; set => offsetY = value; }
        public float OffsetZ { get => offsetZ; set => offsetZ = value; }
        public float MinGap { get => minGap; set => minGap = value; }
        public float MaxGap { get => maxGap; set => maxGap = value; }
        public float Spacing { get => spacing; set => spacing = value; }
        public bool IsActive { get => isActive; set => isActive = value; }
        public List<Panel3> Boards { get => boards; set => boards = value; }
        public List<Piece> Fittings { get => fittings; set => fittings = value; }
        public List<IValueEntry> Values { get => values; set => values = value; }
        public List<IValueEntry> TemplateValues { get => templateValues; set => templateValues = value; }
        public List<PartInfo> Segments { get => segments; set => segments = value; }
        public List<CollisionChecker.KollisionsRaum> CollisionSpaces { get => collisionSpaces; set => collisionSpaces = value; }
        public List<IValidatable> Validators { get => validators; set => validators = value; }
        public bool HasHandle { get => hasHandle; set => hasHandle = value; }
        public bool HasLight { get => hasLight; set => hasLight = value; }
        public bool HasDrawer { get => hasDrawer; set => hasDrawer = value; }

        public LShapeBlendGenerator()
        {
            // Every new instance takes the next sequence number.
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0;
            Code = "BGLBLENDE";
            // MakeUniqueName is given "L-Blende" as the base for Description, while Label keeps
            // the plain text.
            Description = UniqueNameGenerator.MakeUniqueName("L-Blende");
            Label = "L-Blende";
            Attributes = new Dictionary<string, string>();
            Material = "Generator für L-Blenden";
            Level = 1;
            OffsetX = 0F;
            OffsetY = 0F;
            OffsetZ = 0F;
            MinGap = 0F;
            MaxGap = 0F;
            Spacing = 0F;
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


            string Grp = "L-Blende";

            outerDimensionsHeader = new SettingItem("Außenmaße", Grp, true);
            heightInput = new NumericInput("PodestHöhe", "Höhe (ohne Gleiter)", "BGLBLENDE\\Höhe", 1500, 100, 9999, Grp, true);
            widthInput = new NumericInput("PodestLänge", "Breite", "BGLBLENDE\\Breite", 400, 50, 9999, Grp, true);
            depthInput = new NumericInput("PodestBreite", "Tiefe", "BGLBLENDE\\Tiefe", 400, 69, 9999, Grp, true);
            recessHeader = new SettingItem("Rücksprünge", Grp, true);
            leftEndRecessInput = new NumericInput("RücksprungKopfseitenLinks", "Linke Kopfseiten", "BGLBLENDE\\RsKsLi", 2, 0, 9999, Grp, true);
            materialHeader = new SettingItem("Material", Grp, true);
            sideMaterialTypePulldown = new PulldownControl("MaterialSeitenTyp", "MaterialTyp Seiten", "", "", null, null, Grp, true, ItemCode.ItemCode50);
            sideMaterialPulldown = new PulldownControl("MaterialSeiten", "Material Seiten", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, Grp, true, ItemCode.ItemCode51);
            // The instance is not stored. It is created only for what its constructor does with
            // the material type pulldown and the side material pulldown.
            new BoardPulldownControls.Platten_Korpus_19er(sideMaterialTypePulldown, sideMaterialPulldown);
            grainDirections = new string[2] { "längs", "quer" };
            grainDirectionPulldown = new PulldownControl("MaserrichtungSeiten", "Maserrichtung Seiten", "", "BGLBLENDE\\Maser", grainDirections, grainDirections[0], Grp, true);
            edgingHeader = new SettingItem("Bekantung", Grp, true);
            edgeTopPulldown = new PulldownControl("BekantungVonOben", "Von Oben", "BGLBLENDE\\KanteVonOben", "", null, null, Grp, true, ItemCode.ItemCode52);
            // Each edge pulldown is paired with the material type pulldown in the same way. The
            // top, bottom and joint edges default to KeineKante, and the left, right and front
            // edges default to Dekorgleich.
            new BoardPulldownControls.Kanten_Korpus_19er(sideMaterialTypePulldown, edgeTopPulldown, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeBottomPulldown = new PulldownControl("BekantungVonUnten", "Von Unten", "BGLBLENDE\\KanteVonUnten", "", null, null, Grp, true, ItemCode.ItemCode53);
            new BoardPulldownControls.Kanten_Korpus_19er(sideMaterialTypePulldown, edgeBottomPulldown, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeLeftPulldown = new PulldownControl("BekantungVonLinks", "Von Links", "BGLBLENDE\\KanteVonLinks", "", null, null, Grp, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(sideMaterialTypePulldown, edgeLeftPulldown, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeRightPulldown = new PulldownControl("BekantungVonRechts", "Von Rechts", "BGLBLENDE\\KanteVonRechts", "", null, null, Grp, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(sideMaterialTypePulldown, edgeRightPulldown, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeFrontPulldown = new PulldownControl("BekantungVonVorne", "Von Vorne", "BGLBLENDE\\KanteVonVorne", "", null, null, Grp, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(sideMaterialTypePulldown, edgeFrontPulldown, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeJointPulldown = new PulldownControl("BekantungStoßKanten", "Stoßkanten", "BGLBLENDE\\StoßKanten", "", null, null, Grp, true, ItemCode.ItemCode55);
            new BoardPulldownControls.Kanten_Korpus_19er(sideMaterialTypePulldown, edgeJointPulldown, BoardPulldownControls.StdWert_Kante.KeineKante);
            fittingsHeader = new SettingItem("Beschläge", Grp, true);
            connectorPulldown = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_NurDuebel, Grp, true, ItemCode.ItemCode56);

            // The connector side pulldown starts at connectorSides[0], "innen".
            connectorSides = new string[] { "innen", "aussen" }; connectorSidePulldown = new PulldownControl("VerbinderSeite", "Verbinderseite", "BGLBLENDE\\VerbinderSeite", "BGLBLENDE\\VerbinderSeite", connectorSides, connectorSides[0], Grp, true);

            // Initialize must run after every control above exists, because it adds them all to
            // Values.
            Initialize();

            // Nine controls go into TemplateValues: material type, side material, the six edge
            // pulldowns and the connector. Dimensions, recess, grain direction and connector side
            // are left out.
            TemplateValues.Add(sideMaterialTypePulldown);
            TemplateValues.Add(sideMaterialPulldown);

            TemplateValues.Add(edgeTopPulldown);
            TemplateValues.Add(edgeBottomPulldown);
            TemplateValues.Add(edgeLeftPulldown);
            TemplateValues.Add(edgeRightPulldown);
            TemplateValues.Add(edgeFrontPulldown);
            TemplateValues.Add(edgeJointPulldown);

            TemplateValues.Add(connectorPulldown);
        }
        /// <summary>
        /// Values is cleared first, so repeated calls from the constructor and from the template
        /// assignment do not duplicate entries. The add order here is the order Values holds.
        /// </summary>
        public void Initialize()
        {
            Values.Clear();
            Values.Add(outerDimensionsHeader);
            Values.Add(heightInput);
            Values.Add(widthInput);
            Values.Add(depthInput);
            Values.Add(recessHeader);
            Values.Add(leftEndRecessInput);
            Values.Add(materialHeader);
            Values.Add(sideMaterialTypePulldown);
            Values.Add(sideMaterialPulldown);
            Values.Add(grainDirectionPulldown);
            Values.Add(edgingHeader);
            Values.Add(edgeTopPulldown);
            Values.Add(edgeBottomPulldown);
            Values.Add(edgeLeftPulldown);
            Values.Add(edgeRightPulldown);
            Values.Add(edgeFrontPulldown);
            Values.Add(edgeJointPulldown);
            Values.Add(fittingsHeader);
            Values.Add(connectorPulldown);
            Values.Add(connectorSidePulldown);
        }
        public void Finish()
        {
            // Slot is raised before anything is built, so the removal loop at the end compares
            // boards against this pass's number.
            Slot += 1;
            // Fittings, segments and collision spaces are rebuilt from scratch on each pass.
            // Boards is not cleared here, and old entries are removed at the end instead.
            Fittings.Clear();
            Segments.Clear();
            CollisionSpaces.Clear();

            // Wert holen
            float panelHeight = heightInput.Value;
            float panelWidth = widthInput.Value;
            float panelDepth = depthInput.Value;
            float leftRecess = leftEndRecessInput.Value;

            // Her Material

            boardLayout =  BoardCatalog.GetBoard(sideMaterialPulldown.CurrentValue);
            // The Sidebar item of the chosen board is used for both panels. Its Width serves as
            // the panel thickness in the offsets below.
            boardItem = boardLayout.Sidebar;
            edgeTopStyle = BoardCatalog.GetEdgeBanding(edgeTopPulldown.CurrentValue, boardItem);
            edgeBottomStyle = BoardCatalog.GetEdgeBanding(edgeBottomPulldown.CurrentValue, boardItem);
            edgeLeftStyle = BoardCatalog.GetEdgeBanding(edgeLeftPulldown.CurrentValue, boardItem);
            edgeRightStyle = BoardCatalog.GetEdgeBanding(edgeRightPulldown.CurrentValue, boardItem);
            edgeFrontStyle = BoardCatalog.GetEdgeBanding(edgeFrontPulldown.CurrentValue, boardItem);
            edgeJointStyle = BoardCatalog.GetEdgeBanding(edgeJointPulldown.CurrentValue, boardItem);

            // Only the first grain direction keeps crossGrain false.
            bool crossGrain = (grainDirectionPulldown.CurrentValue == grainDirections[0]) ? false : true;

            // The long side is panelHeight by panelWidth, with left, right, bottom and top edges.
            // It is placed at y = panelDepth - board width. For example, a depth of 400 and a
            // board Width of 19 put it at y = 381.
            Panel3 longSide = Panel3.GetOrCreate(this, "Längsseite", "SH", panelHeight, panelWidth, boardItem, crossGrain, edgeLeftStyle, edgeRightStyle, edgeBottomStyle, edgeTopStyle, new Vector3(0.0f, panelDepth - boardItem.Width, 0.0f), Panel3.FrontOrientation);
            // The end side is shortened by one board width, so it ends at the long side's face.
            // With the numbers above it is 381 long, with the front edge and joint edge on its
            // ends. It sits at x = leftRecess + board width; for example, a recess of 2 gives x =
            // 21.
            Panel3 endSide = Panel3.GetOrCreate(this, "Kopfseite", "SL", panelHeight, panelDepth - 1.0f*boardItem.Width, boardItem, crossGrain, edgeFrontStyle, edgeJointStyle, edgeBottomStyle, edgeTopStyle, new Vector3(leftRecess + boardItem.Width, 0.0f, 0.0f), Panel3.SideOrientation);
            // The first connector side maps to Side.oben and any other value to Side.unten.
            Side connectorSide = (connectorSidePulldown.CurrentValue == connectorSides[0]) ? Side.oben : Side.unten;
            // The two panels are joined with the chosen connector, with both trailing offsets at
            // 0.
            PartConnector.ConnectByItem(longSide, endSide, connectorSide, connectorPulldown.CurrentValue, 0.0f, 0.0f);

            // Runs after both panels and their connection exist.
            ElementCopier.CopySectionElements(this);

            // Platten löschen, wenn nicht in letztem durchgang erneuert
            for (int i = 0; i < Boards.Count; i++)
            {
                // After RemoveAt the next board shifts into index i, so i is decremented to check
                // that slot again. For example, removing index 1 of 3 boards moves the old index 2
                // to 1.
                if (Boards[i].BoardNumber < Slot)
                {
                    Boards.RemoveAt(i);
                    i--;
                }
            }
        }
    }


}
