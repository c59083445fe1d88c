/*
 * Builds a parametric cabinet with top and bottom boards (sandwich construction) from user inputs,
 * and turns those inputs into a list of 3D panels. The constructor creates the input controls with
 * their defaults and limits, wires them to a CarcassConfigurator, and then calls Initialize.
 * Initialize rebuilds the Values and TemplateValues lists from scratch and looks up the current
 * board surface. It also creates or reuses the zone model for the chosen interior layout. Finish
 * relies on the surface that Initialize stored, places real and hidden boards, and passes the
 * panels to the zone model. PanelPlacement is a plain holder of one panel's placement data.
 */
using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Implements IPlacementItem. Its UI controls live in private fields, and the collections
    /// exposed through the properties are rebuilt by Initialize and Finish.
    /// </summary>
    internal class SandwichCabinetGenerator : IPlacementItem
    {
        #region Variable
        // Korpus------------------------------------------------------------------------------------------------------
        private SettingItem korpusHeader;    // Kopf

        /// <summary>
        /// The three size inputs are also handed to the CarcassConfigurator, so it reads the same
        /// live values.
        /// </summary>
        private NumericInput korpusHeight;    // Korpushöhe
        private NumericInput korpusWidth;    // Korpusbreite
        private NumericInput korpusDepth;    // Korpustiefe

        private SettingItem korpusMaterialHeader;    // Kopf
        private PulldownControl korpusMaterialType;    // Art der Platte
        private PulldownControl korpusMaterial;    // welche Platte?

        private SettingItem edgeHeader;    // Kopf
        private PulldownControl edgeFront;    // Vorderkante  (Schrankfront/Oberseite)
        private PulldownControl edgeBack;    // Hinterkante  (Rückseite/Oberseite)
        private PulldownControl edgeLeft;    // Linksseitige Stirnseite
        private PulldownControl edgeRight;    // Rechtsseitige Stirnseite

        private SettingItem topOffsetHeader;    // Kopf
        /// <summary>
        /// Extra width added to the top board on each side. The header is hidden, but the values
        /// still change the top board's size and position in Finish.
        /// </summary>
        private NumericInput topOffsetFront;    // Vorne
        private NumericInput topOffsetBack;    // Hinten
        private NumericInput topOffsetLeft;    // Links
        private NumericInput topOffsetRight;    // Rechts

        private SettingItem bottomOffsetHeader;    // Kopf
        /// <summary>
        /// Same meaning as the top offsets, applied to the bottom board.
        /// </summary>
        private NumericInput bottomOffsetFront;    // Vorne
        private NumericInput bottomOffsetBack;    // Hinten
        private NumericInput bottomOffsetLeft;    // Links
        private NumericInput bottomOffsetRight;    // Rechts

        // Korpusaufteilung
        private SettingItem zoneHeader;        // Kopf
        /// <summary>
        /// Kept between calls to Initialize and rebuilt only when the selected zone name changes,
        /// so a zone keeps its own state while dimensions change.
        /// </summary>
        private IArtikelZone zoneModel;  // ArtikelZonen-Zwischenmodell übergebenes Modell

        private PulldownControl zoneSelection;        // Artikelzone
        // Korpus------------------------------------------------------------------------------------------------------

        // Allgemein---------------------------------------------------------------------------------------------------
        private ReportLayout currentBoard;        // Aktuell gewählte Platte

        /// <summary>
        /// Both surfaces are set in Initialize from the selected board. Finish reads
        /// currentBoardSurface for edge banding, board thickness and board material, so Initialize
        /// must have run first.
        /// </summary>
        private DisplayItem currentHeaderSurface;        // Aktuell gewählte Oberflächenmaterialien
        private DisplayItem currentBoardSurface;        // Aktuell gewählte Oberflächenmaterialien

        private CarcassConfigurator carcassConfigurator;      // Klasse für Berechnung der Bodendaten
        // Allgemein---------------------------------------------------------------------------------------------------

        // Ermittlung------------------------------------------------------------------------------------------------------
        private int index;
        /// <summary>
        /// Pass counter raised by Finish. Boards whose BoardNumber stays below it after a pass are
        /// removed.
        /// </summary>
        private int slot;
        private string code;
        private string label;
        private int level;
        private string description;
        private System.Collections.Generic.Dictionary<string, string> attributes;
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
        private System.Collections.Generic.List<Panel3> boards;
        private System.Collections.Generic.List<Piece> fittings;
        private System.Collections.Generic.List<IValueEntry> values;
        private System.Collections.Generic.List<IValueEntry> templateValues;
        private System.Collections.Generic.List<PartInfo> segments;
        private System.Collections.Generic.List<CollisionChecker.KollisionsRaum> collisionSpaces;
        private System.Collections.Generic.List<IValidatable> validators;
        private bool hasHandle;
        private bool hasLight;
        private bool hasDrawer;

        public int Index { get { return index; } set { index = value; } }
        public int Slot { get { return slot; } set { slot = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Label { get { return label; } set { label = value; } }
        public int Level { get { return level; } set { level = value; } }
        public string Description { get { return description; } set { description = value; } }
        /// <summary>
        /// Builds a two-line label from the live inputs, for example "Schrank in Sandwichbauweise"
        /// followed by "(HBT): 2000 x 800 x 500 mm" with the default sizes, in the order height,
        /// width, depth.
        /// </summary>
        public string DisplayName { get { string s=""; s += "Schrank in Sandwichbauweise"; s += "\n(HBT): " + korpusHeight.Value + " x " + korpusWidth.Value + " x " + korpusDepth.Value + " mm"; return s; } }
        public System.Collections.Generic.Dictionary<string, string> Attributes { get { return attributes; } set { attributes = value; } }
        public string Material { get { return materialName; } set { materialName = value; } }
        public float Height { get { return height; } set { height = value; } }
        public float Width { get { return width; } set { width = value; } }
        public float Depth { get { return depth; } set { depth = value; } }
        public float OffsetX { get { return offsetX; } set { offsetX = value; } }
        public float OffsetY { get { return offsetY; } set { offsetY = value; } }
        public float OffsetZ { get { return offsetZ; } set { offsetZ = value; } }
        public float MinGap { get { return minGap; } set { minGap = value; } }
        public float MaxGap { get { return maxGap; } set { maxGap = value; } }
        public float Spacing { get { return spacing; } set { spacing = value; } }
        public bool IsActive { get { return isActive; } set { isActive = value; } }
        public System.Collections.Generic.List<Panel3> Boards { get { return boards; } set { boards = value; } }
        public System.Collections.Generic.List<Piece> Fittings { get { return fittings; } set { fittings = value; } }
        public System.Collections.Generic.List<IValueEntry> Values { get { return values; } set { values = value; } }
        public System.Collections.Generic.List<IValueEntry> TemplateValues { get { return templateValues; } set { templateValues = value; } }
        public System.Collections.Generic.List<PartInfo> Segments { get { return segments; } set { segments = value; } }
        public System.Collections.Generic.List<CollisionChecker.KollisionsRaum> CollisionSpaces { get { return collisionSpaces; } set { collisionSpaces = value; } }
        public System.Collections.Generic.List<IValidatable> Validators { get { return validators; } set { validators = value; } }
        public bool HasHandle { get { return hasHandle; } set { hasHandle = value; } }
        public bool HasLight { get { return hasLight; } set { hasLight = value; } }
        public bool HasDrawer { get { return hasDrawer; } set { hasDrawer = value; } }
        #endregion
        #region Initialisierung
        /// <summary>
        /// Sets the identity fields and empty collections first, then creates the controls. The
        /// CarcassConfigurator and Initialize come last because they read controls created earlier
        /// in this constructor.
        /// </summary>
        public SandwichCabinetGenerator()
        {
            // Ermittlung------------------------------------------------------------------------------------------------------
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0;
            Code = "SBW";
            Description = UniqueNameGenerator.MakeUniqueName("Korpus");
            Label = "Sandwichbauweise";
            Attributes = new System.Collections.Generic.Dictionary<string, string>();
            Material = "Generator für Sandwichbauweise";
            Level = 1;
            OffsetX = 0;
            OffsetY = 0;
            OffsetZ = 0;
            MinGap = 0;
            MaxGap = 0;
            Spacing = 0;
            Boards = new System.Collections.Generic.List<Panel3>();
            Fittings = new System.Collections.Generic.List<Piece>();
            IsActive = false;
            Values = new System.Collections.Generic.List<IValueEntry>();
            TemplateValues = new System.Collections.Generic.List<IValueEntry>();
            Segments = new System.Collections.Generic.List<PartInfo>();
            CollisionSpaces = new System.Collections.Generic.List<CollisionChecker.KollisionsRaum>();
            Validators = new System.Collections.Generic.List<IValidatable>();
            HasHandle = false;
            HasLight = false;
            HasDrawer = false;

            // Korpus------------------------------------------------------------------------------------------------------
            korpusHeader = new SettingItem("Korpus", "Korpus", true);
            // Numeric inputs take a name, a label, a key path, a default, a minimum and a maximum.
            // The carcass defaults to 2000 x 800 x 500 mm, and each dimension is limited to
            // 100..9999.
            korpusHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "KORPUS\\KorpusH", 2000, 100, 9999, "Korpus", true);
            korpusWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS\\KorpusB", 800, 100, 9999, "Korpus", true);
            korpusDepth = new NumericInput("KorpusTiefe", "Korpustiefe (ohne aufschlagende Fronten)", "KORPUS\\KorpusT", 500, 100, 9999, "Korpus", true);

            korpusMaterialHeader = new SettingItem("Korpusmaterial", "Korpus", true);
            // The material type pulldown starts from the 19er carcass type list and its standard
            // item. The material pulldown below starts with no items and no default.
            korpusMaterialType = new PulldownControl("KorpusMaterialTyp", "Korpusmaterial", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, "Korpus", true, ItemCode.ItemCode01);
            korpusMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", null, null, "Korpus", true, ItemCode.ItemCode02);
            // The helper is created from the type pulldown and the material pulldown and is not
            // kept in a field. The same pattern is used for each edge pulldown below.
            new BoardPulldownControls.Platten_Korpus_19er(korpusMaterialType, korpusMaterial);

            edgeHeader = new SettingItem("Korpusbekantung", "Korpus", true);
            edgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "", null, null, "Korpus", true, ItemCode.ItemCode03);
            // The front edge defaults to Dekorgleich, while the back, left and right edges default
            // to KeineKante.
            new BoardPulldownControls.Kanten_Korpus_19er(korpusMaterialType, edgeFront, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            edgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "", null, null, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(korpusMaterialType, edgeBack, BoardPulldownControls.StdWert_Kante.KeineKante);
            // The left and right edge pulldowns have no key path and no ItemCode, unlike front and
            // back.
            edgeLeft = new PulldownControl("KorpusBekantungLinks", "Links", "", "", null, null, "Korpus", true);
            new BoardPulldownControls.Kanten_Korpus_19er(korpusMaterialType, edgeLeft, BoardPulldownControls.StdWert_Kante.KeineKante);
            edgeRight = new PulldownControl("KorpusBekantungRechts", "Rechts", "", "", null, null, "Korpus", true);
            new BoardPulldownControls.Kanten_Korpus_19er(korpusMaterialType, edgeRight, BoardPulldownControls.StdWert_Kante.KeineKante);

            topOffsetHeader = new SettingItem("Kantenverschiebung Oberboden", "Korpus", true);
            // Both offset headers are hidden, but their fields stay in Values and keep working in
            // Finish.
            topOffsetHeader.isVisible = false;
            // The front offsets have no key path, while back, left and right have one. All offsets
            // default to 0 and are limited to 0..999.
            topOffsetFront = new NumericInput("AufmaßOberbodenVorne", "Vorne", "", 0, 0, 999, "Korpus", true);
            topOffsetBack = new NumericInput("AufmaßOberbodenHinten", "Hinten", "KORPUS\\Aufmass\\OBD_AH", 0, 0, 999, "Korpus", true);
            topOffsetLeft = new NumericInput("AufmaßOberbodenLinks", "Links", "KORPUS\\Aufmass\\OBD_AL", 0, 0, 999, "Korpus", true);
            topOffsetRight = new NumericInput("AufmaßOberbodenRechts", "Rechts", "KORPUS\\Aufmass\\OBD_AR", 0, 0, 999, "Korpus", true);

            bottomOffsetHeader = new SettingItem("Kantenverschiebung Unterboden", "Korpus", true);
            bottomOffsetHeader.isVisible = false;
            bottomOffsetFront = new NumericInput("AufmaßUnterbodenVorne", "Vorne", "", 0, 0, 999, "Korpus", true);
            bottomOffsetBack = new NumericInput("AufmaßUnterbodenHinten", "Hinten", "KORPUS\\Aufmass\\UBD_AH", 0, 0, 999, "Korpus", true);
            bottomOffsetLeft = new NumericInput("AufmaßUnterbodenLinks", "Links", "KORPUS\\Aufmass\\UBD_AL", 0, 0, 999, "Korpus", true);
            bottomOffsetRight = new NumericInput("AufmaßUnterbodenRechts", "Rechts", "KORPUS\\Aufmass\\UBD_AR", 0, 0, 999, "Korpus", true);

            // Korpusaufteilung
            zoneHeader = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);
            // The zone pulldown starts at the empty zone item, so no zone values are added until
            // the user picks another layout.
            zoneSelection = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);

            topOffsetFront.IsDefault = true; topOffsetBack.IsDefault = true; topOffsetLeft.IsDefault = true; topOffsetRight.IsDefault = true;
            bottomOffsetFront.IsDefault = true; bottomOffsetBack.IsDefault = true; bottomOffsetLeft.IsDefault = true; bottomOffsetRight.IsDefault = true;

            // The configurator reads the same height, width and depth controls and is placed at
            // the origin. Its plinth side is switched off before Initialize asks it to rebuild
            // options.
            carcassConfigurator = new CarcassConfigurator(this, korpusHeight, korpusWidth, korpusDepth, new graficInterface.Vector3(0, 0, 0));
            carcassConfigurator.PlinthSideEnabled = false;
            Initialize();
        }
        #endregion

        #region Methoden
        #region Datensammlung
        /// <summary>
        /// Meant to be called again after any input change. Both lists are cleared and refilled, so
        /// the order of the Add calls below is the order of the controls in the lists.
        /// </summary>
        public void Initialize()
        {
            Values.Clear();
            TemplateValues.Clear();
            // The template list holds the material and edge selections plus the configurator's
            // trim material controls. The zone model's template values are appended at the end.
            TemplateValues.Add(korpusMaterialType); TemplateValues.Add(korpusMaterial); TemplateValues.Add(edgeFront); TemplateValues.Add(edgeBack); TemplateValues.Add(edgeLeft); TemplateValues.Add(edgeRight);
            TemplateValues.Add(carcassConfigurator.LeftTrimMaterialType);
            TemplateValues.Add(carcassConfigurator.LeftTrimMaterial);
            TemplateValues.Add(carcassConfigurator.RightTrimMaterialType);
            TemplateValues.Add(carcassConfigurator.RightTrimMaterial);
            TemplateValues.Add(carcassConfigurator.TopTrimMaterialType);
            TemplateValues.Add(carcassConfigurator.TopTrimMaterial);
            TemplateValues.Add(carcassConfigurator.PlinthTrimMaterialType);
            TemplateValues.Add(carcassConfigurator.PlinthTrimMaterial);

            Values.Add(korpusHeader); Values.Add(korpusHeight); Values.Add(korpusWidth); Values.Add(korpusDepth); Values.Add(korpusMaterialHeader);
            Values.Add(korpusMaterialType); Values.Add(korpusMaterial); Values.Add(edgeHeader); Values.Add(edgeFront); Values.Add(edgeBack);
            Values.Add(edgeLeft); Values.Add(edgeRight); Values.Add(topOffsetHeader); Values.Add(topOffsetFront); Values.Add(topOffsetBack);
            Values.Add(topOffsetLeft); Values.Add(topOffsetRight); Values.Add(bottomOffsetHeader); Values.Add(bottomOffsetFront); Values.Add(bottomOffsetBack);
            Values.Add(bottomOffsetLeft); Values.Add(bottomOffsetRight);

            // Berechnung derzeitiger Platteneigenschaften
            currentBoard = BoardCatalog.GetBoard(korpusMaterial.CurrentValue);
            currentHeaderSurface = currentBoard.Header;
            currentBoardSurface = currentBoard.Sidebar;
            // Runs after the board lookup, once the new board data is in place.
            carcassConfigurator.RebuildOptions();

            Values.Add(zoneHeader);

            // The zone's usable height leaves out the top and bottom boards. With a surface Width
            // of 19, a height of 2000 gives 2000 - 2*19 = 1962. Width and depth are passed through
            // unchanged.
            float _Korpushöhebasis = korpusHeight.Value - 2 * currentBoardSurface.Width;

            float _Korpusbreitebasis = korpusWidth.Value;
            float _Korpustiefebasis = korpusDepth.Value;

            // The zone header and the selector are added before the zone's own values, so zone
            // values always follow them in Values.
            Values.Add(zoneSelection);

            // Wenn Zonenobjektwechsel, dann neu instanzieren
            if ((zoneModel == null) || (zoneModel.Name != zoneSelection.CurrentValue))
            {
                // CreateZone is called only when there is no model yet or the selected name
                // differs from the current model's Name. Otherwise the existing model is kept and
                // only recalculated below.
                zoneModel = CabinetZones.CreateZone(zoneSelection.CurrentValue, zoneSelection.Unit, _Korpushöhebasis, _Korpusbreitebasis,
                                                                _Korpustiefebasis);
            }

            // CreateZone may return null, in which case no zone values or templates are appended.
            if (zoneModel != null)
            {
                // Recalculates even a reused model, so it always sees the current inner dimensions
                // before its value lists are read.
                zoneModel.ArtikelWerteBerechnen(_Korpushöhebasis, _Korpusbreitebasis, _Korpustiefebasis);
                Values.AddRange(zoneModel.WerteListe);
                TemplateValues.AddRange(zoneModel.VorlageWerteListe);
            }

            return;
        }
        #endregion

        #region Modellgenerator
        /// <summary>
        /// Regenerates geometry for one pass. Boards is not cleared; panels come from
        /// Panel3.GetOrCreate, and after the pass any board whose BoardNumber is below the new Slot
        /// is removed.
        /// </summary>
        public void Finish()
        {
            // Incremented before any panel is created, so this pass's boards can be told apart
            // from earlier ones by BoardNumber.
            Slot++;
            Fittings.Clear();
            Segments.Clear();
            CollisionSpaces.Clear();
            // Unlike in Initialize, the full outer height is used here, because the boards are
            // placed inside the outer box.
            float _Korpushöhebasis = korpusHeight.Value;
            float _Korpusbreitebasis = korpusWidth.Value;
            float _Korpustiefebasis = korpusDepth.Value;
            // A neutral style for edges, used for the hidden front and back panels.
            ItemStyle leermatwert = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);

            // Each edge's banding is resolved against currentBoardSurface, so a material change
            // only takes effect after Initialize has refreshed that surface.
            ItemStyle _Bekantung_Vorne = BoardCatalog.GetEdgeBanding(edgeFront.CurrentValue, currentBoardSurface);
            ItemStyle _Bekantung_Hinten = BoardCatalog.GetEdgeBanding(edgeBack.CurrentValue, currentBoardSurface);
            ItemStyle _Bekantung_Links = BoardCatalog.GetEdgeBanding(edgeLeft.CurrentValue, currentBoardSurface);
            ItemStyle _Bekantung_Rechts = BoardCatalog.GetEdgeBanding(edgeRight.CurrentValue, currentBoardSurface);

            // 1 - virtuelle Seitenwand Links
            Panel3 virtualLeft = Panel3.GetOrCreate(this, "Virtuelle Seite links", "vSL", _Korpushöhebasis,
                            _Korpustiefebasis, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(0, 0, 0), Panel3.SideOrientation);
            // The hidden side panels bound the zone at x = 0 and x = width. They have no visible
            // material role and no joint.
            virtualLeft.IsSelectable = false; virtualLeft.Joint = SurfaceKind.None; virtualLeft.IsHidden = true;

            // 1 - virtuelle Seitenwand Rechts
            Panel3 virtualRight = Panel3.GetOrCreate(this, "Virtuelle Seite rechts", "vSR", _Korpushöhebasis,
                            _Korpustiefebasis, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(_Korpusbreitebasis, 0, 0), Panel3.SideOrientation);
            virtualRight.IsSelectable = false; virtualRight.Joint = SurfaceKind.None; virtualRight.IsHidden = true;

            // The top board grows by its offsets and is shifted back by the left and front
            // offsets, so the extra overhangs the carcass. For example, width 800 with left and
            // right offsets of 5 gives an 810 board starting at x = -5. Its z position puts its
            // upper face at the carcass height: 2000 - 19 = 1981 with a 19 thick surface.
            Panel3 Spm_Oberbd = Panel3.GetOrCreate(this, "Oberboden", "OB", _Korpusbreitebasis + topOffsetLeft.Value + topOffsetRight.Value, _Korpustiefebasis +
                topOffsetFront.Value + topOffsetBack.Value, currentBoardSurface, false, _Bekantung_Vorne, _Bekantung_Hinten, _Bekantung_Links, _Bekantung_Rechts,
                new graficInterface.Vector3(-topOffsetLeft.Value, -topOffsetFront.Value, _Korpushöhebasis - currentBoardSurface.Width), Panel3.ZeroOrientation);

            // Same sizing rule as the top board, using the bottom offsets and lying at z = 0.
            Panel3 Spm_Unterbd = Panel3.GetOrCreate(this, "Unterboden", "UB", _Korpusbreitebasis + bottomOffsetLeft.Value + bottomOffsetRight.Value,
                _Korpustiefebasis + bottomOffsetFront.Value + bottomOffsetBack.Value, currentBoardSurface, false, _Bekantung_Vorne, _Bekantung_Hinten, _Bekantung_Links,
                _Bekantung_Rechts, new graficInterface.Vector3(-bottomOffsetLeft.Value, -bottomOffsetFront.Value, 0), Panel3.ZeroOrientation);

            // Called after the top and bottom boards exist and with the same surface they use.
            carcassConfigurator.BuildPanels(currentBoardSurface);

            // Virtuelle Front und Rückwand sind doch sinnvoll

            if (zoneModel != null)
            {

                // The hidden back panel lies at y = depth and the hidden front at y = 0, both with
                // front orientation and sized height by width.
                Panel3 virtualBack = Panel3.GetOrCreate(this, "Virtuelle Rückwand", "vRW", _Korpushöhebasis, _Korpusbreitebasis, VirtualMaterials.VirtualPanelBottom, false,
                    leermatwert, leermatwert, leermatwert, leermatwert, new graficInterface.Vector3(0, _Korpustiefebasis, 0), Panel3.FrontOrientation);
                virtualBack.IsHidden = true; virtualBack.IsSelectable = false; virtualBack.Joint = SurfaceKind.None;

                Panel3 virtualFront = Panel3.GetOrCreate(this, "Virtuelle Front", "vFR", _Korpushöhebasis, _Korpusbreitebasis, VirtualMaterials.VirtualPanelBottom, false,
                    leermatwert, leermatwert, leermatwert, leermatwert, new graficInterface.Vector3(0, 0, 0), Panel3.FrontOrientation);
                virtualFront.IsHidden = true; virtualFront.IsSelectable = false; virtualFront.Joint = SurfaceKind.None;
                // The zone model gets the four hidden bounds plus the real top and bottom boards.
                // The top board is wrapped in a one-element array.
                zoneModel.KonstruktionBerechnen(virtualLeft, virtualRight, new Panel3[] { Spm_Oberbd }, Spm_Unterbd, virtualFront, virtualBack);
            }

            // Runs after all panels of this pass have been requested and before the old boards are
            // removed.
            ElementCopier.CopySectionElements(this);

            // Removes boards left from earlier passes. The index is decremented after RemoveAt so
            // the element that moves into slot i is checked too.
            for (int i = 0; i < Boards.Count; i++)
            {
                if (Boards[i].BoardNumber < Slot)
                {
                    Boards.RemoveAt(i); i--;
                }
            }

            return;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// A passive container. Its constructor copies every argument into the public field of the same
    /// name, with no checks or derived values.
    /// </summary>
    public class PanelPlacement
    {
        public Panel3 Panel;
        public Side Orientation;
        public Fixing Fixing;
        public graficInterface.Vector3 Position;
        public graficInterface.Vector3 Rotation;
        public float Length;
        public float Breadth;
        public float Thickness;
        public float OffsetX;
        public float OffsetY;
        public float OffsetZ;
        public int Layer;
        public PanelPlacement(Panel3 panel, Side orientation, Fixing fixing, graficInterface.Vector3 position, graficInterface.Vector3 rotation, float length, float breadth, float thickness, float offsetX, float offsetY, float offsetZ, int layer)
        {
            this.Panel = panel; this.Orientation = orientation; this.Fixing = fixing;
            this.Position = position; this.Rotation = rotation;
            this.Length = length; this.Breadth = breadth; this.Thickness = thickness;
            this.OffsetX = offsetX; this.OffsetY = offsetY; this.OffsetZ = offsetZ;
            this.Layer = layer;
        }
    }
}
