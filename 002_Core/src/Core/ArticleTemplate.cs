/*
 * Holds one template of default setting values for placed articles. It builds dropdown controls
 * with group headers, lists them in a fixed order and indexes each dropdown by its ItemCode rule
 * in ValuesByKey. The static methods copy choices between the project's selected template and the
 * value lists of items, zones and planners, matching controls by rule and accepting a value only
 * if the receiving control offers it. ValuesByKey is filled only inside the constructor, so
 * lookups work only on fully built templates. Finish empties the per-pass output lists but keeps
 * all chosen values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Implements IPlacementItem so the selected template can be held as one; every static method
    /// below casts ProjectController.SelectedTemplate back to this class, so a selected template of
    /// any other IPlacementItem type makes that cast throw InvalidCastException.
    /// </summary>
    class ArticleTemplate : IPlacementItem
    {
        /// <summary>
        /// Public, static and writable. RegisterValue puts this string at index 0 of every
        /// registered dropdown's options and treats a list that already starts with it as done, so
        /// changing it between constructions makes later templates use a different first entry than
        /// earlier ones.
        /// </summary>
        public static string Separator = "- - - - - - - - - - - - - - - - -";
        #region  AWD Mitglieder
        private int index;
        /// <summary>
        /// Assigned once in the constructor from UniqueNameGenerator.NextSequence; nothing else in
        /// this class changes it.
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        private int slot;
        /// <summary>
        /// Starts at 0 and is raised by one on each Finish call, so it counts how many passes have
        /// been closed on this template.
        /// </summary>
        public int Slot
        {
            get { return slot; }
            set { slot = value; }
        }
        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string label;
        public string Label
        {
            get { return label; }
            set { label = value; }
        }
        private int level;
        /// <summary>
        /// Set to 1 in the constructor; no method in this class changes it afterwards.
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        private string description;
        /// <summary>
        /// Filled by MakeVorlageName at construction, so it reads "Vorlage" when no project is open
        /// and "Vorlage n" otherwise, with n the first number not taken by an excluded article's
        /// Description.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        private string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        private Dictionary<string, string> attributes;
        public Dictionary<string, string> Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }
        private string material;
        public string Material
        {
            get { return material; }
            set { material = value; }
        }
        #endregion

        #region  Abmessungen
        /// <summary>
        /// Height, Width and Depth are never assigned in the constructor and stay at the float
        /// default of 0; OffsetX through Spacing are set to 0 explicitly there, and nothing in this
        /// class changes any of them later.
        /// </summary>
        private float height;
        public float Height
        {
            get { return height; }
            set { height = value; }
        }
        private float width;
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        private float depth;
        public float Depth
        {
            get { return depth; }
            set { depth = value; }
        }
        private float offsetX;
        public float OffsetX
        {
            get { return offsetX; }
            set { offsetX = value; }
        }
        private float offsetY;
        public float OffsetY
        {
            get { return offsetY; }
            set { offsetY = value; }
        }
        private float offsetZ;
        public float OffsetZ
        {
            get { return offsetZ; }
            set { offsetZ = value; }
        }
        private float minGap;
        public float MinGap
        {
            get { return minGap; }
            set { minGap = value; }
        }
        private float maxGap;
        public float MaxGap
        {
            get { return maxGap; }
            set { maxGap = value; }
        }
        private float spacing;
        public float Spacing
        {
            get { return spacing; }
            set { spacing = value; }
        }
        #endregion

        #region Mitglieder
        private bool isActive;
        public bool IsActive { get { return isActive; } set { isActive = value; } }
        /// <summary>
        /// Boards, Fittings, Segments and CollisionSpaces are created empty in the constructor and
        /// all four are cleared by Finish, so nothing stored in them survives a Finish call.
        /// </summary>
        private List<Panel3> boards;
        public List<Panel3> Boards { get { return boards; } set { boards = value; } }
        private List<Piece> fittings;
        public List<Piece> Fittings { get { return fittings; } set { fittings = value; } }
        /// <summary>
        /// Public field, not a property. Maps a registered dropdown's Rule to that control and is
        /// filled only by RegisterValue during construction. The static methods read it on the
        /// selected template to find the counterpart of a control that belongs to another item,
        /// zone or planner.
        /// </summary>
        public Dictionary<ItemCode, IValueEntry> ValuesByKey;
        private List<IValueEntry> values;
        /// <summary>
        /// Rebuilt by Initialize from the group and dropdown fields, each header directly before
        /// its dropdowns. Rebuilding reuses the same objects, so selections made on a control are
        /// kept.
        /// </summary>
        public List<IValueEntry> Values { get { return values; } set { values = value; } }
        private List<IValueEntry> templateValues;
        /// <summary>
        /// Created empty here and not filled by this class; the static methods read TemplateValues
        /// of the item they receive, not of the template.
        /// </summary>
        public List<IValueEntry> TemplateValues { get { return templateValues; } set { templateValues = value; } }
        private List<PartInfo> segments;
        public List<PartInfo> Segments { get { return segments; } set { segments = value; } }
        private List<CollisionChecker.KollisionsRaum> collisionSpaces;
        public List<CollisionChecker.KollisionsRaum> CollisionSpaces { get { return collisionSpaces; } set { collisionSpaces = value; } }
        private List<IValidatable> validators;
        public List<IValidatable> Validators { get { return validators; } set { validators = value; } }
        #endregion

        #region Flag's für MouseEventSender und ArtikelWert
        private bool hasHandle;
        /// <summary>
        /// HasHandle, HasLight and HasDrawer only get their starting value of false in this class;
        /// no method here reads or sets them.
        /// </summary>
        public bool HasHandle { get { return hasHandle; } set { hasHandle = value; } }
        private bool hasLight;
        public bool HasLight { get { return hasLight; } set { hasLight = value; } }
        private bool hasDrawer;
        public bool HasDrawer { get { return hasDrawer; } set { hasDrawer = value; } }
        #endregion
        // #####################################################################################################
        // Liste der ArtikelWerte pro Gruppe
        // #####################################################################################################
        #region Gruppe MaterialStandards
        private SettingItem groupCarcassMaterial;
        /// <summary>
        /// Each group is a SettingItem header plus dropdowns. A material type dropdown is handed,
        /// together with its material dropdown and often its edge dropdowns, to a
        /// BoardPulldownControls helper in the constructor, so edges follow the type choice, not
        /// the material choice.
        /// </summary>
        private PulldownControl carcassMaterialType;
        private PulldownControl carcassMaterial;
        #endregion

        #region Gruppe Korpusbekantung
        private SettingItem groupCarcassEdging;
        private PulldownControl carcassEdgeFront;
        private PulldownControl carcassEdgeBack;
        private PulldownControl carcassEdgeTop;
        private PulldownControl carcassEdgeBottom;
        #endregion

        #region Gruppe Anbauteile
        private SettingItem groupConnectors;
        private PulldownControl carcassConnector;
        #endregion

        #region Gruppe Seitenblende links
        private SettingItem groupPanelLeft;
        private PulldownControl panelLeftMaterialType;
        private PulldownControl panelLeftMaterial;
        #endregion

        #region Gruppe Seitenblende rechts
        private SettingItem groupPanelRight;
        private PulldownControl panelRightMaterialType;
        private PulldownControl panelRightMaterial;
        #endregion

        #region Gruppe Blende oben
        private SettingItem groupPanelTop;
        private PulldownControl panelTopMaterialType;
        private PulldownControl panelTopMaterial;
        #endregion

        #region Gruppe Sockel
        private SettingItem groupPlinth;
        private PulldownControl plinthMaterialType;
        private PulldownControl plinthMaterial;
        #endregion

        #region Gruppe Rückwand
        private SettingItem groupBackPanel;
        //Gruppe Rückwand besonderer Material Filter
        private PulldownControl backPanelMaterialType;
        private PulldownControl backPanelMaterial;
        /// <summary>
        /// The back panel group owns two type and material pairs, one for 8 to 10 mm and one for
        /// about 19 mm boards, each linked by its own helper, plus backPanelType; all five sit
        /// under the one groupBackPanel header.
        /// </summary>
        private PulldownControl backPanelMaterialType19;
        private PulldownControl backPanelMaterial19;

        private PulldownControl backPanelType;
        #endregion

        #region Gruppe Fachteiler
        private SettingItem groupShelves;
        private PulldownControl shelfSupport;
        /// <summary>
        /// shelfThickness picks between the 19 mm and the 25 to 30 mm shelf settings; each
        /// thickness has its own header with type, material and front edge dropdowns, so both sets
        /// stay in Values whichever thickness is chosen.
        /// </summary>
        private PulldownControl shelfThickness;
        private SettingItem groupShelves19;
        private PulldownControl shelfMaterialType19;
        private PulldownControl shelfMaterial19;
        private PulldownControl shelfEdgeFront19;
        private SettingItem groupShelves30;
        private PulldownControl shelfMaterialType30;
        private PulldownControl shelfMaterial30;
        private PulldownControl shelfEdgeFront30;
        #endregion

        #region Gruppe Front - PWS
        private SettingItem groupFrontBoard;
        private PulldownControl frontMaterialType;
        private PulldownControl frontMaterial;
        private PulldownControl frontEdging;
        private PulldownControl frontHingeBoard;
        private PulldownControl frontBumper;
        private PulldownControl frontHandle;
        private PulldownControl frontHandleMachining;
        #endregion
        #region Gruppe Front - Alurahmen
        private SettingItem groupFrontAluFrame;
        //Gruppe Front - Alurahmen besonderer Material Filter
        private PulldownControl aluFrameProfile;
        private PulldownControl aluFrameColor;
        private PulldownControl aluFrameFilling;
        /// <summary>
        /// Two hinge dropdowns exist side by side: frontHingeBoard offers hinges for board fronts
        /// and frontHingeAlu hinges for aluminium frames, each with its own rule, so the template
        /// keeps a separate hinge default for each front kind.
        /// </summary>
        private PulldownControl frontHingeAlu;

        private PulldownControl frontHandleAlu;
        #endregion

        #region Gruppe Front - Konstruktion
        private SettingItem groupFrontConstruction;
        private PulldownControl frontStop;
        #endregion

        #region Gruppe Front - Schubkästen
        private SettingItem groupDrawers;
        private PulldownControl drawerType;
        private PulldownControl drawerRunner;
        private PulldownControl drawerDecor;
        /// <summary>
        /// The three solid wood drawer dropdowns sit in the same drawer group as the decor drawer
        /// dropdown; Initialize lists them right after drawerDecor.
        /// </summary>
        private PulldownControl solidWoodDrawerType;
        private PulldownControl solidWoodDrawerWood;
        private PulldownControl solidWoodDrawerHandleGroove;
        #endregion

        #region Gruppe Klappe
        private SettingItem groupFlap;
        private PulldownControl flapType;
        #endregion 

        #region Gruppe Baugruppen
        private SettingItem groupAssemblies;
        private PulldownControl assemblyMaterialType;
        private PulldownControl assemblyMaterial;

        /// <summary>
        /// The four assembly edge dropdowns are all linked to assemblyMaterialType, not to
        /// assemblyMaterial, through one Kanten_Korpus_19er helper each.
        /// </summary>
        private PulldownControl assemblyEdgeTop;
        private PulldownControl assemblyEdgeBottom;
        private PulldownControl assemblyEdgeSide;
        private PulldownControl assemblyEdgeJoint;

        //Korpusverbinder
        private string[] connectorOptions;
        /// <summary>
        /// Its options come from connectorOptions, a smaller set than the carcass connector list
        /// used by carcassConnector.
        /// </summary>
        private PulldownControl assemblyConnector;
        #endregion

        #region Gruppe Zuschnitte 8-10mm
        private SettingItem groupCut8;
        /// <summary>
        /// The cut groups cover five thickness bands, 8 to 10, about 16, about 19, 25 to 30 and
        /// about 40 mm; apart from the 8 to 10 mm band, which has no edge dropdowns, each has a
        /// type, a material and four edge dropdowns.
        /// </summary>
        private PulldownControl cut8MaterialType;
        private PulldownControl cut8Material;
        #endregion

        #region Gruppe Zuschnitt 16mm
        private SettingItem groupCut16;
        private PulldownControl cut16MaterialType;
        private PulldownControl cut16Material;
        private PulldownControl cut16EdgeFront;
        private PulldownControl cut16EdgeBack;
        private PulldownControl cut16EdgeLeft;
        private PulldownControl cut16EdgeRight;
        #endregion

        #region Gruppe Zuschnitt 19mm
        private SettingItem groupCut19;
        private PulldownControl cut19MaterialType;
        private PulldownControl cut19Material;
        private PulldownControl cut19EdgeFront;
        private PulldownControl cut19EdgeBack;
        private PulldownControl cut19EdgeLeft;
        private PulldownControl cut19EdgeRight;
        #endregion

        #region Gruppe Zuschnitt 30mm
        private SettingItem groupCut30;
        private PulldownControl cut30MaterialType;
        private PulldownControl cut30Material;
        private PulldownControl cut30EdgeFront;
        private PulldownControl cut30EdgeBack;
        private PulldownControl cut30EdgeLeft;
        private PulldownControl cut30EdgeRight;
        #endregion

        #region Gruppe Zuschnitt 40mm
        private SettingItem groupCut40;
        private PulldownControl cut40MaterialType;
        private PulldownControl cut40Material;
        private PulldownControl cut40EdgeFront;
        private PulldownControl cut40EdgeBack;
        private PulldownControl cut40EdgeLeft;
        private PulldownControl cut40EdgeRight;
        #endregion


        #region Konstruktion
        /// <summary>
        /// Sets fixed identity and zero geometry, creates the empty lists, builds every header and
        /// dropdown, then calls Initialize, RegisterValue for each entry, and Initialize again. The
        /// order matters: Values is empty until the first Initialize, and RegisterValue changes
        /// options and current values, so the second Initialize rebuilds the list and reruns the
        /// handle rule on the registered state.
        /// </summary>
        public ArticleTemplate()
        {
            #region Felder initialisieren
            this.Index = UniqueNameGenerator.NextSequence;
            this.Slot = 0;
            this.Code = "AWD";
            // Depends on ProjectController.CurrentProject at the moment of construction; building
            // two templates before either is added to the excluded articles can give both the same
            // number.
            this.Description = MakeVorlageName();
            this.Label = "Vorlage";
            this.Attributes = new Dictionary<string, string>();
            this.Material = "Vorlage für Artikelwerte";
            //Korpusanzahl auf 1 setzen
            this.Level = 1;
            this.OffsetX = 0f;
            this.OffsetY = 0f;
            this.OffsetZ = 0f;
            this.MinGap = 0f;
            this.MaxGap = 0f;
            this.Spacing = 0f;
            // All lists start empty here; Finish later clears Boards, Fittings, Segments and
            // CollisionSpaces again, while Values is refilled by Initialize below.
            this.Boards = new List<Panel3>();
            this.Fittings = new List<Piece>();
            this.Segments = new List<PartInfo>();
            this.IsActive = false;
            this.Values = new List<IValueEntry>();
            this.TemplateValues = new List<IValueEntry>();
            // Stays empty until the RegisterValue loop at the end of this constructor; a static
            // lookup against a template still being built finds no keys.
            this.ValuesByKey = new Dictionary<ItemCode, IValueEntry>();
            this.CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
            this.Validators = new List<IValidatable>();
            //Nur ein Flag MouseEventSender zum Bearbeiten.
            this.HasHandle = false;
            //für ArtikelWert MouseEvent
            this.HasLight = false;
            this.HasDrawer = false;
            #endregion
            #region AWD Gruppen MaterialStandards
            // SettingItem headers go into Values next to their dropdowns, but RegisterValue skips
            // them because only exact PulldownControl entries are registered.
            groupCarcassMaterial = new SettingItem("Material", "Korpus", true);
            // Every dropdown gets a distinct ItemCode as last argument; the codes do not follow
            // field order, for example shelfSupport has 28 and shelfThickness 21, and code 41 is
            // not used. Since ValuesByKey uses Add, a new dropdown needs a code no other dropdown
            // uses.
            carcassMaterialType = new PulldownControl("KorpusMaterialTyp", "MaterialTyp", "KORPUS\\KorpusMaterial", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, "Korpus", true, ItemCode.ItemCode01);
            carcassMaterial = new PulldownControl("KorpusMaterial", "Korpusmaterial", "KORPUS\\KorpusMaterial", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus", true, ItemCode.ItemCode02);
            // The helper object is not kept, so any link it sets up between the type dropdown and
            // the material dropdown has to be made inside its constructor through the two controls
            // passed in. The same pattern repeats for every material and edge helper below.
            new BoardPulldownControls.Platten_Korpus_19er(carcassMaterialType, carcassMaterial, true);
            #endregion
            #region AWD Gruppen Korpusbekantung
            groupCarcassEdging = new SettingItem("Korpusbekantung", "Korpus", true);
            // The front edge starts on MaterialDefaults.DecorEntry, while back, top and bottom
            // start on NoneEntry; all four edge helpers receive carcassMaterialType rather than
            // carcassMaterial.
            carcassEdgeFront = new PulldownControl("KorpusBekantungVorne", "Vorne", "KORPUS\\KanteVorne", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, "Korpus", true, ItemCode.ItemCode03);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, carcassEdgeFront, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);

            carcassEdgeBack = new PulldownControl("KorpusBekantungHinten", "Hinten", "KORPUS\\KanteHinten", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode04);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, carcassEdgeBack, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);

            carcassEdgeTop = new PulldownControl("KorpusBekantungOben", "Oben", "KORPUS\\KanteOben", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode05);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, carcassEdgeTop, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);

            carcassEdgeBottom = new PulldownControl("KorpusBekantungUnten", "Unten", "KORPUS\\KanteUnten", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Korpus", true, ItemCode.ItemCode06);
            new BoardPulldownControls.Kanten_Korpus_19er(carcassMaterialType, carcassEdgeBottom, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            #endregion
            #region AWD Gruppen Anbauteile
            groupConnectors = new SettingItem("Korpusverbinder", "Korpus", true);
            // Starts on the dowels-only item of the carcass connector list; this dropdown has no
            // helper call, so it is not tied to any material type.
            carcassConnector = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "KORPUS\\KVB", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_NurDuebel, "Korpus", true, ItemCode.ItemCode07);
            #endregion
            #region AWD Gruppe Seitenblende links
            groupPanelLeft = new SettingItem("Blende links", "Sockel und Blenden", true);
            // The side, top and plinth type dropdowns get null for option list and starting value,
            // unlike carcassMaterialType, which gets the 19 mm type list; each is then passed to a
            // Platten_Korpus_19er helper with its material dropdown.
            panelLeftMaterialType = new PulldownControl("MaterialTypBlendeLinks", "MaterialTyp Blende Links", "", "", null, null, "Sockel und Blenden", true, ItemCode.ItemCode08);
            panelLeftMaterial = new PulldownControl("MaterialBlendeLinks", "Material Blende links", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Sockel und Blenden", true, ItemCode.ItemCode09);
            new BoardPulldownControls.Platten_Korpus_19er(panelLeftMaterialType, panelLeftMaterial, true);
            #endregion
            #region AWD Gruppe Seitenblende rechts
            groupPanelRight = new SettingItem("Blende rechts", "Sockel und Blenden", true);
            panelRightMaterialType = new PulldownControl("MaterialTypBlendeRechts", "MaterialTyp Blende Rechts", "", "", null, null, "Sockel und Blenden", true, ItemCode.ItemCode10);
            panelRightMaterial = new PulldownControl("MaterialBlendeRechts", "Material Blende rechts", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Sockel und Blenden", true, ItemCode.ItemCode11);
            new BoardPulldownControls.Platten_Korpus_19er(panelRightMaterialType, panelRightMaterial, true);
            #endregion
            #region AWD Gruppe Blenden oben
            groupPanelTop = new SettingItem("Blende oben", "Sockel und Blenden", true);
            panelTopMaterialType = new PulldownControl("MaterialTypBlendeOben", "MaterialTyp Blende Oben", "", "", null, null, "Sockel und Blenden", true, ItemCode.ItemCode12);
            panelTopMaterial = new PulldownControl("MaterialBlendeOben", "Material Blende oben", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Sockel und Blenden", true, ItemCode.ItemCode13);
            new BoardPulldownControls.Platten_Korpus_19er(panelTopMaterialType, panelTopMaterial, true);
            #endregion
            #region AWD Gruppe Sockel
            groupPlinth = new SettingItem("Sockel", "Sockel und Blenden", true);
            plinthMaterialType = new PulldownControl("MaterialTypSockel", "MaterialTyp Sockel", "", "", null, null, "Sockel und Blenden", true, ItemCode.ItemCode14);
            plinthMaterial = new PulldownControl("MaterialSockel", "Material Sockel", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Sockel und Blenden", true, ItemCode.ItemCode15);
            new BoardPulldownControls.Platten_Korpus_19er(plinthMaterialType, plinthMaterial, true);
            #endregion
            #region AWD Gruppe Rückwand
            groupBackPanel = new SettingItem("Rückwand", "Rückwand", true);

            // Here the roles swap: the type dropdown gets the 8 mm type list and its default,
            // while the material dropdown is the one created with null list and value.
            backPanelMaterialType = new PulldownControl("RückwandMaterialTyp", "Rückwandmaterial 8-10mm", "", "", MaterialDefaults.MatTyp_Korpus08er.itemList, MaterialDefaults.MatTyp_Korpus08er.StdItem, "Rückwand", true, ItemCode.ItemCode16);
            backPanelMaterial = new PulldownControl("RückwandMaterial", "Rückwandmaterial 8-10mm", "", "", null, null, "Rückwand", true, ItemCode.ItemCode17);
            new BoardPulldownControls.Platten_Korpus_08er(backPanelMaterialType, backPanelMaterial, true);

            // The 19 mm back panel pair uses its own rules, so both thickness choices are stored
            // and looked up separately in ValuesByKey.
            backPanelMaterialType19 = new PulldownControl("RückwandMaterialTyp_19er", "Rückwandmaterial ca. 19mm", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, "Rückwand", true, ItemCode.ItemCode18);
            backPanelMaterial19 = new PulldownControl("RückwandMaterial_19er", "Rückwandmaterial ca. 19mm", "", "", null, null, "Rückwand", true, ItemCode.ItemCode19);
            new BoardPulldownControls.Platten_Korpus_19er(backPanelMaterialType19, backPanelMaterial19, true);

            // Starts on the grooved back panel type from the 8 mm type list; it has no helper call
            // and does not change with either back panel material.
            backPanelType = new PulldownControl("RückwandTyp", "Rückwandtyp", "", "KORPUS\\RW", MaterialDefaults.RückwandTyp_8er.itemList, MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingenutet, "Rückwand", true, ItemCode.ItemCode20);
            #endregion
            #region AWD Gruppe Fachteiler
            groupShelves = new SettingItem("Fachteiler", "Fachteiler", true);
            shelfSupport = new PulldownControl("FachteilerBodenträger", "Bodenträger", "", "", MaterialDefaults.Bodenträger.itemList, MaterialDefaults.Bodenträger.StdItem, "Fachteiler", true, ItemCode.ItemCode28);
            // Starts on the 19 mm item, matching the 19 mm shelf group that follows.
            shelfThickness = new PulldownControl("FachteilerBodenstärke", "Bodenstärke", "", "", MaterialDefaults.Fachteiler_Bodenstärke.itemList, MaterialDefaults.Fachteiler_Bodenstärke.item_19er, "Fachteiler", true, ItemCode.ItemCode21);

            groupShelves19 = new SettingItem("Fachteiler 19 mm stark", "Fachteiler", true);
            shelfMaterialType19 = new PulldownControl("FachteilerMaterialTyp_19er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, "Fachteiler", true, ItemCode.ItemCode22);
            shelfMaterial19 = new PulldownControl("FachteilerMaterial_19er", "Material ca. 19mm", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Fachteiler", true, ItemCode.ItemCode23);
            new BoardPulldownControls.Platten_Korpus_19er(shelfMaterialType19, shelfMaterial19, true);
            shelfEdgeFront19 = new PulldownControl("FachteilerBekantung_19erVorne", "Bekantung vorne", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, "Fachteiler", true, ItemCode.ItemCode26);
            new BoardPulldownControls.Kanten_Korpus_19er(shelfMaterialType19, shelfEdgeFront19, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            groupShelves30 = new SettingItem("Fachteiler 25 - 29 mm stark", "Fachteiler", true);
            shelfMaterialType30 = new PulldownControl("FachteilerMaterialTyp_30er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, "Fachteiler", true, ItemCode.ItemCode24);
            // The 25 to 30 mm shelf material and its front edge get null lists and values; only
            // the Platten_Korpus_30er and Kanten_Korpus_30er helpers after them receive them with
            // the 30 mm type dropdown.
            shelfMaterial30 = new PulldownControl("FachteilerMaterial_30er", "Material 25 - 30mm", "", "", null, null, "Fachteiler", true, ItemCode.ItemCode25);
            new BoardPulldownControls.Platten_Korpus_30er(shelfMaterialType30, shelfMaterial30, true);
            shelfEdgeFront30 = new PulldownControl("FachteilerBekantung_30erVorne", "Bekantung vorne", "", "", null, null, "Fachteiler", true, ItemCode.ItemCode27);
            new BoardPulldownControls.Kanten_Korpus_30er(shelfMaterialType30, shelfEdgeFront30, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            #endregion
            #region AWD Gruppe Front - PWS
            groupFrontBoard = new SettingItem("Front - Plattenwerkstoff", "Fronten", true);
            frontMaterialType = new PulldownControl("FrontMaterialTyp", "Frontmaterialgruppe", "", "", MaterialDefaults.MatTyp_Front19er.itemList, MaterialDefaults.MatTyp_Front19er.StdItem, "Fronten", true, ItemCode.ItemCode29);
            frontMaterial = new PulldownControl("FrontMaterial", "Frontmaterial", "", "", null, null, "Fronten", true, ItemCode.ItemCode30);
            new BoardPulldownControls.Platten_Front_19er(frontMaterialType, frontMaterial, true);
            // Created with null list and value, then linked to frontMaterialType through
            // Kanten_Front_19er, so the front edge follows the front material group.
            frontEdging = new PulldownControl("FrontBekantung", "Frontbekantung", "", "", null, null, "Fronten", true, ItemCode.ItemCode31);
            new BoardPulldownControls.Kanten_Front_19er(frontMaterialType, frontEdging, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            // Offers the hinge list meant for board fronts and starts on the Intermat 110 hinge
            // without damping.
            frontHingeBoard = new PulldownControl("FrontTopfband_PWS", "Topfband", "ArtikelZone\\Drehtür\\Topfband", "ArtikelZone\\Drehtür", MaterialDefaults.Topfbänder.itemList_für_PlattenWerkStoff, MaterialDefaults.Topfbänder.item_TB_Intermat110_ohne_Dämpfung, "Fronten", true, ItemCode.ItemCode36);
            frontBumper = new PulldownControl("FrontAnschlagPuffer", "Anschlagpuffer eingebohrt", "", "", MaterialDefaults.AnschlagPufferEingebohrt.itemList, MaterialDefaults.AnschlagPufferEingebohrt.item_ohne, "Fronten", true, ItemCode.ItemCode32);
            // Options and start come from HandleCatalog.HandleNames, starting on its first name,
            // so that array needs at least one entry when a template is built, or indexing it at 0
            // throws. Initialize reads this dropdown's value for the handle rule.
            frontHandle = new PulldownControl("FrontGriff", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], "Fronten", true, ItemCode.ItemCode33);
            // Starts on the "no" item; Initialize may switch it to the "yes" item through the
            // handle rule.
            frontHandleMachining = new PulldownControl("FrontGriffbearbeitungEinfügen", "Griffbearbeitung einfügen", "", "", MaterialDefaults.Griffbearbeitung_Einfügen.itemList, MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, "Fronten", true, ItemCode.ItemCode35);

            #endregion
            #region AWD Gruppe Front - Alurahmen
            groupFrontAluFrame = new SettingItem("Front - Alurahmen", "Fronten", true);
            aluFrameProfile = new PulldownControl("FrontAluRahmenProfil", "Profil", "", "ArtikelZone\\AluRahmen", MaterialDefaults.AluRahmen_Profile_Möbelfronten.itemList, MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung, "Fronten", true, ItemCode.ItemCode38);
            aluFrameColor = new PulldownControl("FrontAluRahmenFarbe", "Farbe", "", "ALURAHMEN", MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.itemList, MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert, "Fronten", true, ItemCode.ItemCode39);
            // Unlike its neighbours, the starting filling is the literal text "Klarglas ESG"
            // rather than an item from MaterialDefaults.
            aluFrameFilling = new PulldownControl("FrontAluRahmenFuellung", "Füllung", "", "ALURAHMEN", MaterialDefaults.AluRahmen_Füllungen_Möbelfronten.itemList, "Klarglas ESG", "Fronten", true, ItemCode.ItemCode40);
            frontHingeAlu = new PulldownControl("FrontTopfband_ALU", "Topfband", "ArtikelZone\\Drehtür\\Topfband", "ArtikelZone\\Drehtür", MaterialDefaults.Topfbänder.itemList_für_AluRahmen, MaterialDefaults.Topfbänder.item_TB_Sensys110, "Fronten", true, ItemCode.ItemCode37);
            // Uses HandleCatalog.ReducedHandleNames and its first entry, so aluminium fronts offer
            // a smaller handle set than board fronts; that array also needs at least one entry.
            frontHandleAlu = new PulldownControl("FrontGriff_ALU", "Griff", "", "GRIFFE", HandleCatalog.ReducedHandleNames, HandleCatalog.ReducedHandleNames[0], "Fronten", true, ItemCode.ItemCode34);
            #endregion
            #region AWD Gruppe Front - Konstruktion
            groupFrontConstruction = new SettingItem("Konstruktion", "Fronten", true);
            // The only dropdown in the construction group; it starts on the inset stop item.
            frontStop = new PulldownControl("FrontAnschlag", "Frontanschlag", "", "ArtikelZone\\Drehtür", MaterialDefaults.FrontAnschlag.itemList, MaterialDefaults.FrontAnschlag.item_Vorliegend, "Fronten", true, ItemCode.ItemCode42);
            #endregion
            #region AWD Gruppe Front - Schubkästen
            groupDrawers = new SettingItem("Schubkästen", "Fronten", true);
            // Drawer type and runner start on the Blum items of their MaterialDefaults lists; none
            // of the drawer dropdowns has a helper call.
            drawerType = new PulldownControl("FrontSchubkastentyp", "Schubkastentyp", "", "ArtikelZone\\Schubkasten", MaterialDefaults.SchubkastenTyp.itemList, MaterialDefaults.SchubkastenTyp.item_blum_antaro, "Fronten", true, ItemCode.ItemCode43);
            drawerRunner = new PulldownControl("FrontSchubkastenFührung", "Führungsschiene", "", "", MaterialDefaults.SchubkastenFührung.itemList, MaterialDefaults.SchubkastenFührung.item_blumotion, "Fronten", true, ItemCode.ItemCode44);
            drawerDecor = new PulldownControl("FrontDekorspanladeDekor", "Dekorspanlade: Ladendekor", "", "ArtikelZone\\Schubkasten", MaterialDefaults.SchubkastenDekorSpanLadenDekor.itemList, MaterialDefaults.SchubkastenDekorSpanLadenDekor.item_DekorLadeFarbe_silber, "Fronten", true, ItemCode.ItemCode45);
            solidWoodDrawerType = new PulldownControl("FrontMHL_LadenTyp", "Massivholzlade: Ladentyp", "", "ArtikelZone\\Schubkasten", MaterialDefaults.SchubkastenMHLadenTyp.itemList, MaterialDefaults.SchubkastenMHLadenTyp.item_FrontLade, "Fronten", true, ItemCode.ItemCode46);
            solidWoodDrawerWood = new PulldownControl("FrontMHL_Holzart", "Massivholzlade: Holzart", "", "ArtikelZone\\Schubkasten", MaterialDefaults.SchubkastenMHLadenHolzart.itemList, MaterialDefaults.SchubkastenMHLadenHolzart.item_Buche, "Fronten", true, ItemCode.ItemCode47);
            solidWoodDrawerHandleGroove = new PulldownControl("FrontMHL_GriffFräsung", "Massivholzlade: Griffräsung (Innenlade)", "", "ArtikelZone\\Schubkasten\\MHGriff", MaterialDefaults.SchubkastenMHLadenGriff.itemList, MaterialDefaults.SchubkastenMHLadenGriff.item_ohne, "Fronten", true, ItemCode.ItemCode48);
            #endregion
            #region AWD Gruppe Front - Klappe
            groupFlap = new SettingItem("Klappe", "Fronten", true);
            // Starts on the Lift Advanced HK item of the flap type list.
            flapType = new PulldownControl("FrontKlappenTyp", "Klappentyp", "", "ArtikelZone\\Klappe", MaterialDefaults.KlappenTyp.itemList, MaterialDefaults.KlappenTyp.item_LiftAdvancedHK, "Fronten", true, ItemCode.ItemCode49);
            #endregion
            #region AWD Gruppe Baugruppen
            groupAssemblies = new SettingItem("Baugruppen", "Baugruppen", true);
            // The assembly type dropdown starts with null list and value; it gets linked to
            // assemblyMaterial, which carries the 19 mm board list, and to all four assembly edge
            // dropdowns.
            assemblyMaterialType = new PulldownControl("BaugruppenMaterialTyp", "MaterialTyp", "", "", null, null, "Baugruppen", true, ItemCode.ItemCode50);
            assemblyMaterial = new PulldownControl("BaugruppenMaterial", "Material", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Baugruppen", true, ItemCode.ItemCode51);
            new BoardPulldownControls.Platten_Korpus_19er(assemblyMaterialType, assemblyMaterial, true);
            assemblyEdgeTop = new PulldownControl("BaugruppenBekantung_Oben", "Bekantung oben", "", "", null, null, "Baugruppen", true, ItemCode.ItemCode52);
            new BoardPulldownControls.Kanten_Korpus_19er(assemblyMaterialType, assemblyEdgeTop, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            assemblyEdgeBottom = new PulldownControl("BaugruppenBekantung_Untenn", "Bekantung unten", "", "", null, null, "Baugruppen", true, ItemCode.ItemCode53);
            new BoardPulldownControls.Kanten_Korpus_19er(assemblyMaterialType, assemblyEdgeBottom, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            assemblyEdgeSide = new PulldownControl("BaugruppenBekantung_Seitlich", "Bekantung seitlich", "", "", null, null, "Baugruppen", true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(assemblyMaterialType, assemblyEdgeSide, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            assemblyEdgeJoint = new PulldownControl("BaugruppenBekantung_Stoßkanten", "Bekantung Stoßkanten", "", "", null, null, "Baugruppen", true, ItemCode.ItemCode55);
            new BoardPulldownControls.Kanten_Korpus_19er(assemblyMaterialType, assemblyEdgeJoint, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);

            //Korpusverbinder
            connectorOptions = new string[] { MaterialDefaults.KorpusVerbinder.item_NurDuebel, MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, "ohne" };
            // connectorOptions holds three choices, the two connector items from MaterialDefaults
            // and the literal "ohne", and the dropdown starts on the first. RegisterValue later
            // gives the control a new options array with Separator in front; connectorOptions
            // itself is not changed by that.
            assemblyConnector = new PulldownControl("BaugruppenKorpusVerbinder", "Korpusverbinder", "", "", connectorOptions, connectorOptions[0], "Baugruppen", true, ItemCode.ItemCode56);
            #endregion
            #region AWD Gruppe Zuschnitt 8-10mm
            // The 8 to 10 mm cut group has only type and material dropdowns, with no edge
            // dropdowns, unlike the thicker cut groups.
            groupCut8 = new SettingItem("Zuschnitt 8 - 10mm", "Zuschnitte", true);
            cut8MaterialType = new PulldownControl("ZuschnittMaterialTyp_8er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus08er.itemList, MaterialDefaults.MatTyp_Korpus08er.StdItem, "Zuschnitte", true, ItemCode.ItemCode57);
            cut8Material = new PulldownControl("ZuschnittMaterial_8er", "Material", "", "", MaterialDefaults.Platten_DBMS_8er.itemList, MaterialDefaults.Platten_DBMS_8er.StdItem, "Zuschnitte", true, ItemCode.ItemCode58);
            new BoardPulldownControls.Platten_Korpus_08er(cut8MaterialType, cut8Material, true);
            #endregion
            #region AWD Gruppe Zuschnitt 16mm
            groupCut16 = new SettingItem("Zuschnitt ca. 16mm", "Zuschnitte", true);
            cut16MaterialType = new PulldownControl("ZuschnittMaterialTyp_16er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus16er.itemList, MaterialDefaults.MatTyp_Korpus16er.StdItem, "Zuschnitte", true, ItemCode.ItemCode59);
            cut16Material = new PulldownControl("ZuschnittMaterial_16er", "Material", "", "", MaterialDefaults.Platten_DBMS_16er.itemList, MaterialDefaults.Platten_DBMS_16er.StdItem, "Zuschnitte", true, ItemCode.ItemCode60);
            new BoardPulldownControls.Platten_Korpus_16er(cut16MaterialType, cut16Material, true);
            // The 16 mm cut edges are created with null lists and values and each is linked to
            // cut16MaterialType through its own Kanten_Korpus_16er helper.
            cut16EdgeFront = new PulldownControl("ZuschnittBekantung_16erVorne", "Kante vorne", "", "", null, null, "Zuschnitte", true, ItemCode.ItemCode61);
            new BoardPulldownControls.Kanten_Korpus_16er(cut16MaterialType, cut16EdgeFront, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut16EdgeBack = new PulldownControl("ZuschnittBekantung_16erHinten", "Kante hinten", "", "", null, null, "Zuschnitte", true, ItemCode.ItemCode62);
            new BoardPulldownControls.Kanten_Korpus_16er(cut16MaterialType, cut16EdgeBack, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut16EdgeLeft = new PulldownControl("ZuschnittBekantung_16erLinks", "Kante links", "", "", null, null, "Zuschnitte", true, ItemCode.ItemCode63);
            new BoardPulldownControls.Kanten_Korpus_16er(cut16MaterialType, cut16EdgeLeft, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut16EdgeRight = new PulldownControl("ZuschnittBekantung_16erRechts", "Kante rechts", "", "", null, null, "Zuschnitte", true, ItemCode.ItemCode64);
            new BoardPulldownControls.Kanten_Korpus_16er(cut16MaterialType, cut16EdgeRight, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            #endregion
            #region AWD Gruppe Zuschnitt 19mm
            groupCut19 = new SettingItem("Zuschnitt ca. 19mm", "Zuschnitte", true);
            cut19MaterialType = new PulldownControl("ZuschnittMaterialTyp_19er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, "Zuschnitte", true, ItemCode.ItemCode65);
            cut19Material = new PulldownControl("ZuschnittMaterial_19er", "Material", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Zuschnitte", true, ItemCode.ItemCode66);
            new BoardPulldownControls.Platten_Korpus_19er(cut19MaterialType, cut19Material, true);
            // In the 19, 30 and 40 mm cut groups the front edge starts on DecorEntry and the back,
            // left and right edges on NoneEntry, the same split as the carcass edges.
            cut19EdgeFront = new PulldownControl("ZuschnittBekantung_19erVorne", "Kante vorne", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, "Zuschnitte", true, ItemCode.ItemCode67);
            new BoardPulldownControls.Kanten_Korpus_19er(cut19MaterialType, cut19EdgeFront, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut19EdgeBack = new PulldownControl("ZuschnittBekantung_19erHinten", "Kante hinten", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode68);
            new BoardPulldownControls.Kanten_Korpus_19er(cut19MaterialType, cut19EdgeBack, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut19EdgeLeft = new PulldownControl("ZuschnittBekantung_19erLinks", "Kante links", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode69);
            new BoardPulldownControls.Kanten_Korpus_19er(cut19MaterialType, cut19EdgeLeft, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut19EdgeRight = new PulldownControl("ZuschnittBekantung_19erRechts", "Kante rechts", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode70);
            new BoardPulldownControls.Kanten_Korpus_19er(cut19MaterialType, cut19EdgeRight, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            #endregion
            #region AWD Gruppe Zuschnitt 30mm
            groupCut30 = new SettingItem("Zuschnitt 25 - 30mm", "Zuschnitte", true);
            cut30MaterialType = new PulldownControl("ZuschnittMaterialTyp_30er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, "Zuschnitte", true, ItemCode.ItemCode71);
            cut30Material = new PulldownControl("ZuschnittMaterial_30er", "Material", "", "", MaterialDefaults.Platten_DBMS_30er.itemList, MaterialDefaults.Platten_DBMS_30er.StdItem, "Zuschnitte", true, ItemCode.ItemCode72);
            new BoardPulldownControls.Platten_Korpus_30er(cut30MaterialType, cut30Material, true);
            cut30EdgeFront = new PulldownControl("ZuschnittBekantung_30erVorne", "Kante vorne", "", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.DecorEntry, "Zuschnitte", true, ItemCode.ItemCode73);
            new BoardPulldownControls.Kanten_Korpus_30er(cut30MaterialType, cut30EdgeFront, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut30EdgeBack = new PulldownControl("ZuschnittBekantung_30erHinten", "Kante hinten", "", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode74);
            new BoardPulldownControls.Kanten_Korpus_30er(cut30MaterialType, cut30EdgeBack, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut30EdgeLeft = new PulldownControl("ZuschnittBekantung_30erLinks", "Kante links", "", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode75);
            new BoardPulldownControls.Kanten_Korpus_30er(cut30MaterialType, cut30EdgeLeft, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut30EdgeRight = new PulldownControl("ZuschnittBekantung_30erRechts", "Kante rechts", "", "", MaterialDefaults.Kanten_DBMS_30er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode76);
            new BoardPulldownControls.Kanten_Korpus_30er(cut30MaterialType, cut30EdgeRight, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            #endregion
            #region AWD Gruppe Zuschnitt 40mm
            groupCut40 = new SettingItem("Zuschnitt ca. 40mm", "Zuschnitte", true);
            cut40MaterialType = new PulldownControl("ZuschnittMaterialTyp_40er", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus40er.itemList, MaterialDefaults.MatTyp_Korpus40er.StdItem, "Zuschnitte", true, ItemCode.ItemCode77);
            cut40Material = new PulldownControl("ZuschnittMaterial_40er", "Material", "", "", MaterialDefaults.Platten_DBMS_40er.itemList, MaterialDefaults.Platten_DBMS_40er.StdItem, "Zuschnitte", true, ItemCode.ItemCode78);
            new BoardPulldownControls.Platten_Korpus_40er(cut40MaterialType, cut40Material, true);

            cut40EdgeFront = new PulldownControl("ZuschnittBekantung_40erVorne", "Kante vorne", "", "", MaterialDefaults.Kanten_DBMS_40er.itemList, MaterialDefaults.DecorEntry, "Zuschnitte", true, ItemCode.ItemCode79);
            new BoardPulldownControls.Kanten_Korpus_40er(cut40MaterialType, cut40EdgeFront, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut40EdgeBack = new PulldownControl("ZuschnittBekantung_40erHinten", "Kante hinten", "", "", MaterialDefaults.Kanten_DBMS_40er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode80);
            new BoardPulldownControls.Kanten_Korpus_40er(cut40MaterialType, cut40EdgeBack, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut40EdgeLeft = new PulldownControl("ZuschnittBekantung_40erLinks", "Kante links", "", "", MaterialDefaults.Kanten_DBMS_40er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode81);
            new BoardPulldownControls.Kanten_Korpus_40er(cut40MaterialType, cut40EdgeLeft, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            cut40EdgeRight = new PulldownControl("ZuschnittBekantung_40erRechts", "Kante rechts", "", "", MaterialDefaults.Kanten_DBMS_40er.itemList, MaterialDefaults.NoneEntry, "Zuschnitte", true, ItemCode.ItemCode82);
            new BoardPulldownControls.Kanten_Korpus_40er(cut40MaterialType, cut40EdgeRight, BoardPulldownControls.StdWert_Kante.VerwendungInVorlage);
            #endregion
            //Gruppen der Artikelwerte in die Liste Artikelwerte eintragen.
            this.Initialize();
            //ArtikelWerte der Gruppen im Dictionary speichern
            foreach (IValueEntry entry in Values)
            { RegisterValue(entry); }

            //Artikelwerte anpassen
            this.Initialize();
        }
        #endregion

        #region ArtikelWertListe
        /// <summary>
        /// Clears Values and adds every header and dropdown field again in display order, each
        /// header before its dropdowns, then applies the handle rule. Because the fields hold the
        /// same objects, a repeated call keeps all selections and only rebuilds the list and reruns
        /// the rule.
        /// </summary>
        public void Initialize()
        {
            // Clearing first matters because the constructor calls this twice; without it the
            // second call would list every entry twice.
            this.Values.Clear();
            this.Values.Add(groupCarcassMaterial);
            this.Values.Add(carcassMaterialType);
            this.Values.Add(carcassMaterial);
            this.Values.Add(groupCarcassEdging);
            this.Values.Add(carcassEdgeFront);
            this.Values.Add(carcassEdgeBack);
            this.Values.Add(carcassEdgeTop);
            this.Values.Add(carcassEdgeBottom);
            this.Values.Add(groupConnectors);
            this.Values.Add(carcassConnector);
            this.Values.Add(groupPanelLeft);
            this.Values.Add(panelLeftMaterialType);
            this.Values.Add(panelLeftMaterial);
            this.Values.Add(groupPanelRight);
            this.Values.Add(panelRightMaterialType);
            this.Values.Add(panelRightMaterial);
            this.Values.Add(groupPanelTop);
            this.Values.Add(panelTopMaterialType);
            this.Values.Add(panelTopMaterial);
            this.Values.Add(groupPlinth);
            this.Values.Add(plinthMaterialType);
            this.Values.Add(plinthMaterial);
            this.Values.Add(groupBackPanel);
            this.Values.Add(backPanelMaterialType);
            this.Values.Add(backPanelMaterial);
            this.Values.Add(backPanelMaterialType19);
            this.Values.Add(backPanelMaterial19);
            this.Values.Add(backPanelType);
            this.Values.Add(groupShelves);
            this.Values.Add(shelfSupport);
            this.Values.Add(shelfThickness);
            this.Values.Add(groupShelves19);
            this.Values.Add(shelfMaterialType19);
            this.Values.Add(shelfMaterial19);
            this.Values.Add(shelfEdgeFront19);
            this.Values.Add(groupShelves30);
            this.Values.Add(shelfMaterialType30);
            this.Values.Add(shelfMaterial30);
            this.Values.Add(shelfEdgeFront30);
            this.Values.Add(groupFrontBoard);
            this.Values.Add(frontMaterialType);
            this.Values.Add(frontMaterial);
            this.Values.Add(frontEdging);
            this.Values.Add(frontHingeBoard);
            this.Values.Add(frontBumper);
            this.Values.Add(frontHandle);
            this.Values.Add(frontHandleMachining);
            //wenn beim Griff nur eine Griffbohrung angegeben ist, wird Griffbearbeitung auf ja gesetzt
            if (frontHandle.CurrentValue.Contains("Nur Griffbohrung"))
            {
                // A substring test, so any handle name containing "Nur Griffbohrung" forces
                // machining to the "yes" item; this method never sets it back to "no". If
                // registration has put Separator before the handle options, the handle shows
                // Separator at the constructor's second call, which does not contain that text, so
                // the rule does not fire there.
                frontHandleMachining.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
            }
            this.Values.Add(groupFrontAluFrame);
            this.Values.Add(aluFrameProfile);
            this.Values.Add(aluFrameColor);
            this.Values.Add(aluFrameFilling);
            this.Values.Add(frontHingeAlu);
            this.Values.Add(frontHandleAlu);
            this.Values.Add(groupFrontConstruction);
            this.Values.Add(frontStop);
            this.Values.Add(groupDrawers);
            this.Values.Add(drawerType);
            this.Values.Add(drawerRunner);
            this.Values.Add(drawerDecor);
            this.Values.Add(solidWoodDrawerType);
            this.Values.Add(solidWoodDrawerWood);
            this.Values.Add(solidWoodDrawerHandleGroove);
            this.Values.Add(groupFlap);
            this.Values.Add(flapType);
            this.Values.Add(groupAssemblies);
            this.Values.Add(assemblyMaterialType);
            this.Values.Add(assemblyMaterial);
            this.Values.Add(assemblyEdgeTop);
            this.Values.Add(assemblyEdgeBottom);
            this.Values.Add(assemblyEdgeSide);
            this.Values.Add(assemblyEdgeJoint);
            this.Values.Add(assemblyConnector);
            this.Values.Add(groupCut8);
            this.Values.Add(cut8MaterialType);
            this.Values.Add(cut8Material);
            this.Values.Add(groupCut16);
            this.Values.Add(cut16MaterialType);
            this.Values.Add(cut16Material);
            this.Values.Add(cut16EdgeFront);
            this.Values.Add(cut16EdgeBack);
            this.Values.Add(cut16EdgeLeft);
            this.Values.Add(cut16EdgeRight);
            this.Values.Add(groupCut19);
            this.Values.Add(cut19MaterialType);
            this.Values.Add(cut19Material);
            this.Values.Add(cut19EdgeFront);
            this.Values.Add(cut19EdgeBack);
            this.Values.Add(cut19EdgeLeft);
            this.Values.Add(cut19EdgeRight);
            this.Values.Add(groupCut30);
            this.Values.Add(cut30MaterialType);
            this.Values.Add(cut30Material);
            this.Values.Add(cut30EdgeFront);
            this.Values.Add(cut30EdgeBack);
            this.Values.Add(cut30EdgeLeft);
            this.Values.Add(cut30EdgeRight);
            this.Values.Add(groupCut40);
            this.Values.Add(cut40MaterialType);
            this.Values.Add(cut40Material);
            this.Values.Add(cut40EdgeFront);
            this.Values.Add(cut40EdgeBack);
            this.Values.Add(cut40EdgeLeft);
            this.Values.Add(cut40EdgeRight);
        }
        #endregion

        #region ZuschnittListe und BearbeitungsListe löschen
        /// <summary>
        /// Closes one pass: Slot counts up and the four output lists are emptied. Values,
        /// ValuesByKey and every dropdown selection are left untouched, so the template's settings
        /// carry over into the next pass.
        /// </summary>
        public void Finish()
        {
            //Iteration hochzählen
            this.Slot += 1;
            // Zuschnittliste löschen
            this.Boards.Clear();
            //Oberflächen löschen 
            this.Fittings.Clear();
            //Anbauteile löschen
            this.Segments.Clear();
            //Kollisionsraum löschen
            this.CollisionSpaces.Clear();
        }
        #endregion

        #region Methoden
        /// <summary>
        /// prüfen der in Gruppen definierten ArtikelWerte und an Dictionary übergeben
        /// </summary>
        /// <param name="entry"></param>
        private void RegisterValue(IValueEntry entry)
        {
            // Exact type test: a subclass of PulldownControl matches neither branch and is skipped
            // silently, as are SettingItem headers. Every dropdown the constructor creates is a
            // plain PulldownControl, so all of them take this branch.
            if (entry.GetType() == typeof(PulldownControl))
            {
                PulldownControl control = ((PulldownControl) entry);
                // A control whose Rule is the enum's default value is left out of ValuesByKey and
                // keeps its options unchanged, so no static method can find it by key.
                if (control.Rule == default(ItemCode))
                {
                    return;
                }
                // Puts Separator first unless it already is. Example: options {"A","B"} become
                // {Separator,"A","B"} and CurrentValue becomes Separator, so the starting value
                // given at construction is replaced; an empty list becomes {Separator}. A list
                // already starting with Separator keeps its options and current value.
                if (control.Options.Length == 0 || control.Options[0] != Separator)
                {
                    List<string> list = new List<string>();
                    list.Add(Separator);
                    list.AddRange(control.Options);
                    control.Options = list.ToArray();
                    control.CurrentValue = control.Options[0];
                }
                // Dictionary.Add throws ArgumentException on a repeated key, so two registered
                // dropdowns with the same rule stop construction.
                this.ValuesByKey.Add(control.Rule, control);
                // Runs after the options and current value are final, so dependents are told about
                // the state the template actually holds.
                if(control.DependentControls != null)//Keine abhängigen ArtikelWerte angegeben
                    control.NotifyDependents();// um abhängige ArtikelWerte einzustellen.
            }
            if (entry.GetType() == typeof(NumericInput))
            {
                // Only shows a message and does not register the entry. Every entry Initialize
                // adds is a plain SettingItem or PulldownControl, so with the shown fields this
                // branch is not reached.
                MessageBox.Show("Klasse AWD Methode ArtikelWerteAnpassen() unterstützt noch keine ArtikelWerte vom Typ NumBox");
            }
        }
        /// <summary>
        /// ArtikelWert anpassen, wenn abhängige Werte sich geändert haben
        /// </summary>
        /// <param name="item"></param>
        public static void RestoreSelections(IPlacementItem item)
        {
            // Copies template to item: for each plain PulldownControl in item.TemplateValues,
            // finds the selected template's control with the same Rule and, if the item's options
            // contain its value, copies it into CurrentValue and the ValueBox text. It does
            // nothing when no template is selected or item is null.
            if (ProjectController.SelectedTemplate != null && item != null)
            {
                ArticleTemplate template = (ArticleTemplate)ProjectController.SelectedTemplate;
                foreach (IValueEntry value in item.TemplateValues)
                {
                    if (value.GetType() == typeof(PulldownControl))
                    {
                        PulldownControl control = (PulldownControl)value;
                        ItemCode key = control.Rule;
                        if (template.ValuesByKey.ContainsKey(key))
                        {//ValuesByKey enthält artikelwerte aus definierter Gruppen
                            IValueEntry templateEntry = template.ValuesByKey[key];
                            //wenn der angegeben element ist vom Typ PulldownControl
                            if (templateEntry.GetType() == typeof(PulldownControl))
                            {
                                PulldownControl templateControl = (PulldownControl)templateEntry;
                                //wenn Wert templateControl in der abhängige Listevorhanden ist
                                if (control.Options.Contains(templateControl.CurrentValue))
                                {
                                    control.CurrentValue = templateControl.CurrentValue;
                                    control.ValueBox.Text = templateControl.CurrentValue;
                                }
                            }
                        }
                        // Dependents are notified for every plain dropdown in the list, whether or
                        // not a value was copied or the rule was found in the template.
                        if(control.DependentControls != null)//Keine abhängigen ArtikelWerte angegeben
                         control.NotifyDependents();
                    }
                }
            }
        }
        /// <summary>
        /// ArtikelWert übernehmen wenn abhängige Werte so angegeben sind
        /// </summary>
        /// <param name="item"></param>
        public static void SaveSelections(IPlacementItem item)
        {
            // Copies in the reverse direction, item to template: the template control takes the
            // item's value only if its own options contain it, and only then are the template's
            // dependents notified. The template's ValueBox text is not updated here.
            if (ProjectController.SelectedTemplate != null && item != null)
            {
                ArticleTemplate template = (ArticleTemplate)ProjectController.SelectedTemplate;
                foreach (IValueEntry value in item.TemplateValues)
                {
                    if (value.GetType() == typeof(PulldownControl))
                    {
                        PulldownControl control = (PulldownControl)value;
                        //prüfen, ob den in control angegeben items in template als abhängige Wert enthalten ist
                        //wenn ja, in template korrespondierende Wert einstellen
                        ItemCode key = control.Rule;
                        if (template.ValuesByKey.ContainsKey(key))
                        {//ValuesByKey enthält artikelwerte aus definierter Gruppen
                            IValueEntry templateEntry = template.ValuesByKey[key];
                            //wenn der angegeben element ist vom Typ PulldownControl
                            if (templateEntry.GetType() == typeof(PulldownControl))
                            {
                                PulldownControl templateControl = (PulldownControl)templateEntry;
                                //wenn Wert control in der abhängige Listevorhanden ist
                                if (templateControl.Options.Contains(control.CurrentValue))
                                {
                                    templateControl.CurrentValue = control.CurrentValue;
                                    if (templateControl.DependentControls != null)
                                        templateControl.NotifyDependents();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ArtikelWert anpassen, wenn abhängige Werte sich geändert haben
        /// </summary>
        /// <param name="zone"></param>
        public static void ApplySelections(IArtikelZone zone)
        {
            // Same steps as RestoreSelections, but reads the zone's VorlageWerteListe and sets
            // only CurrentValue, leaving the control's ValueBox text as it was.
            if (ProjectController.SelectedTemplate != null && zone != null)
            {
                ArticleTemplate template = (ArticleTemplate)ProjectController.SelectedTemplate;
                foreach (IValueEntry value in zone.VorlageWerteListe)
                {
                    if (value.GetType() == typeof(PulldownControl))
                    {
                        PulldownControl control = (PulldownControl)value;

                        ItemCode key = control.Rule;
                        if (template.ValuesByKey.ContainsKey(key))
                        {//ValuesByKey enthält artikelwerte aus definierter Gruppen
                            IValueEntry templateEntry = template.ValuesByKey[key];
                            //wenn der angegeben element ist vom Typ PulldownControl
                            if (templateEntry.GetType() == typeof(PulldownControl))
                            {
                                PulldownControl templateControl = (PulldownControl)templateEntry;
                                //wenn Wert templateControl in der abhängige Listevorhanden ist
                                if (control.Options.Contains(templateControl.CurrentValue))
                                {
                                    control.CurrentValue = templateControl.CurrentValue;
                                }
                            }
                        }
                        if(control.DependentControls != null)
                            control.NotifyDependents();
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as the IArtikelZone overload, for zones of type IArtikelZone_DSH; a change to
        /// one body has to be made in the other to keep the two alike.
        /// </summary>
        public static void ApplySelections(IArtikelZone_DSH zone)
        {
            if (ProjectController.SelectedTemplate != null && zone != null)
            {
                ArticleTemplate template = (ArticleTemplate)ProjectController.SelectedTemplate;
                foreach (IValueEntry value in zone.VorlageWerteListe)
                {
                    if (value.GetType() == typeof(PulldownControl))
                    {
                        PulldownControl control = (PulldownControl)value;

                        ItemCode key = control.Rule;
                        if (template.ValuesByKey.ContainsKey(key))
                        {//ValuesByKey enthält artikelwerte aus definierter Gruppen
                            IValueEntry templateEntry = template.ValuesByKey[key];
                            //wenn der angegeben element ist vom Typ PulldownControl
                            if (templateEntry.GetType() == typeof(PulldownControl))
                            {
                                PulldownControl templateControl = (PulldownControl)templateEntry;
                                //wenn Wert templateControl in der abhängige Listevorhanden ist
                                if (control.Options.Contains(templateControl.CurrentValue))
                                {
                                    control.CurrentValue = templateControl.CurrentValue;
                                }
                            }
                        }
                        if(control.DependentControls != null)
                            control.NotifyDependents();
                    }
                }
            }
        }
        /// <summary>
        /// ArtikelWert anpassen, wenn abhängige Werte sich geändert haben
        /// </summary>
        /// <param name="planner"></param>
        public static void ApplySelectionsToContainer(CabinetSectionPlanner planner)
        {
            // Same steps as RestoreSelections on the planner's templateParts, including the
            // ValueBox text update; it does nothing when no template is selected or planner is
            // null.
            if (ProjectController.SelectedTemplate != null && planner != null)
            {
                ArticleTemplate template = (ArticleTemplate)ProjectController.SelectedTemplate;
                foreach (IValueEntry value in planner.templateParts)
                {
                    if (value.GetType() == typeof(PulldownControl))
                    {
                        PulldownControl control = (PulldownControl)value;
                        
                        ItemCode key = control.Rule;
                        if (template.ValuesByKey.ContainsKey(key))
                        {//ValuesByKey enthält artikelwerte aus definierter Gruppen
                            IValueEntry templateEntry = template.ValuesByKey[key];
                            //wenn der angegeben element ist vom Typ PulldownControl
                            if (templateEntry.GetType() == typeof(PulldownControl))
                            {
                                PulldownControl templateControl = (PulldownControl)templateEntry;
                                //wenn Wert templateControl in der abhängige Listevorhanden ist
                                if (control.Options.Contains(templateControl.CurrentValue))
                                {
                                    control.CurrentValue = templateControl.CurrentValue;
                                    control.ValueBox.Text = templateControl.CurrentValue;
                                }
                            }
                        }
                        if(control.DependentControls != null)
                            control.NotifyDependents();
                    }
                }
            }

        }
        
        #endregion
        /// <summary>
        /// Without a project the name is plain "Vorlage". Otherwise it counts up from 1 and rescans
        /// all excluded articles for each number until none has that Description. Example: excluded
        /// "Vorlage 1" and "Vorlage 2" give "Vorlage 3"; only "Vorlage 2" gives "Vorlage 1", so
        /// gaps are reused.
        /// </summary>
        private string MakeVorlageName()
        {
            if (ProjectController.CurrentProject == null)
                return "Vorlage";
            var nr = 0;
            var notUnique = false;
            do
            {
                nr++;
                notUnique = false;
                foreach (IPlacementItem ak in ProjectController.CurrentProject.ExcludedArticles)
                {
                    // Exact, case-sensitive comparison, so a Description with other casing or
                    // extra spaces does not count as taken.
                    if (ak.Description == "Vorlage " + nr.ToString())
                    {
                        notUnique = true;
                        break;
                    }
                }
            } while (notUnique);

            return "Vorlage " + nr;
        }
        /// <summary>
        /// Prüft, ob der ArtikelWert dem Wert der Vorlage entspricht
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public static bool IsValueDefault(IValueEntry entry)
        {
            try
            {
                if (entry.Kind == FieldKind.Default2)
                {
                    PulldownControl control = (PulldownControl)entry;
                    ItemCode key = control.Rule;
                    ArticleTemplate template = (ArticleTemplate)ProjectController.SelectedTemplate;
                    // When the template control still shows Separator after registration, an entry
                    // counts as default only if it also shows Separator.
                    if (control.CurrentValue == ((PulldownControl)template.ValuesByKey[key]).CurrentValue)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
