/*
 * Builds a cabinet carcass's optional cover panels and plinth, in two stages that share one set of
 * controls. The first stage is the setting list. The constructor creates every pulldown and
 * numeric input once, then calls UpdateParts. UpdateParts appends to the item's value list only
 * the entries that fit the current selections. The second stage is geometry. BuildGeometry reads
 * the dimension inputs and the control values, looks up boards through BoardCatalog, and creates
 * Panel3 parts, Piece fittings and buffer strips for the left, right and top panels, the plinth
 * panels, base plates and feet. UpdateParts stores the slant flag and the plinth height that
 * BuildGeometry and outside callers later read.
 */
namespace Core
{
    using graficInterface;
    using System;
    using System.CodeDom;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Each setting has one control field, whether or not it is currently listed. Hiding a setting
    /// only means UpdateParts leaves it out of values, so a hidden control keeps its last value and
    /// reappears with it.
    /// </summary>
    internal class CarcassBuilder
    {
        /// <summary>
        /// The item that owns the settings list and receives the created panels. BuildGeometry also
        /// checks its exact runtime type before adding a corner top.
        /// </summary>
        private IPlacementItem placementItem;
        private NumericInput heightInput;
        private NumericInput lengthInput;
        private NumericInput widthInput;
        private NumericInput rightDepthInput;
        private NumericInput leftDepthInput;
        /// <summary>
        /// Used only as the position of the virtual underfloor panel that carries the feet when
        /// there is no base plate.
        /// </summary>
        private Vector3 origin;
        /// <summary>
        /// Holds what item.Values returned. UpdateParts only ever adds to it and never removes
        /// anything from it.
        /// </summary>
        private List<IValueEntry> values;
        /// <summary>
        /// Set by UpdateParts. It is the plinth panel height when the plinth type is between the
        /// sides, and 0 for every other type, including none.
        /// </summary>
        public float plinthHeight;
        private SettingItem leftHeader;
        private string[] leftTypeOptions;
        private PulldownControl leftPanelType;
        public PulldownControl leftMaterialType;
        public PulldownControl leftMaterial;
        private string[] leftWallEdgeOptions;
        private PulldownControl leftWallEdging;
        private string[] leftVisibleEdgeOptions;
        private PulldownControl leftVisibleEdging;
        private string[] leftStopOptions;
        private PulldownControl leftStop;
        private NumericInput leftOverlap;
        private NumericInput leftPanelWidth;
        private SettingItem leftAllowanceHeader;
        private NumericInput leftAllowanceFront;
        private NumericInput leftAllowanceBack;
        private NumericInput leftAllowanceTop;
        private NumericInput leftAllowanceBottom;
        private NumericInput leftSetbackFront;
        private SettingItem rightHeader;
        private string[] rightTypeOptions;
        public PulldownControl rightPanelType;
        public PulldownControl rightMaterialType;
        public PulldownControl rightMaterial;
        private string[] rightWallEdgeOptions;
        private PulldownControl rightWallEdging;
        private string[] rightVisibleEdgeOptions;
        private PulldownControl rightVisibleEdging;
        private string[] rightStopOptions;
        private PulldownControl rightStop;
        private NumericInput rightOverlap;
        private NumericInput rightPanelWidth;
        private SettingItem rightAllowanceHeader;
        private NumericInput rightAllowanceFront;
        private NumericInput rightAllowanceBack;
        private NumericInput rightAllowanceTop;
        private NumericInput rightAllowanceBottom;
        private NumericInput rightSetbackFront;
        private SettingItem topHeader;
        private string[] topTypeOptions;
        public PulldownControl topPanelType;
        /// <summary>
        /// These three labels make up the top-form pulldown list. BuildGeometry compares topForm's
        /// value against them to choose the corner top shape, so they must stay identical to the
        /// list entries.
        /// </summary>
        private string formDowelled;
        private string formInset;
        private string formRound;
        private string[] topFormOptions;
        private PulldownControl topForm;
        /// <summary>
        /// The two grain labels. The crosswise label decides topGrainCrosswise in BuildGeometry.
        /// </summary>
        private string grainLengthwise;
        private string grainCrosswise;
        private string[] grainOptions;
        private PulldownControl topGrain;
        /// <summary>
        /// Cached from the grain pulldown each time BuildGeometry builds a Deckplatte on a
        /// CornerCabinet, and then passed to AddCornerTop.
        /// </summary>
        private bool topGrainCrosswise;
        public PulldownControl topMaterialType;
        public PulldownControl topMaterial;
        private string[] topCeilingEdgeOptions;
        private PulldownControl topCeilingEdging;
        private string[] topBoardEdgeOptions;
        private PulldownControl topBoardEdging;
        private string[] topStopOptions;
        private PulldownControl topStop;
        private NumericInput topOverlap;
        private NumericInput topPanelWidth;
        private SettingItem topAllowanceHeader;
        private NumericInput topAllowanceFront;
        private NumericInput topAllowanceBack;
        private NumericInput topAllowanceLeft;
        private NumericInput topAllowanceRight;
        private NumericInput topSetbackFront;
        private SettingItem plinthHeader;
        /// <summary>
        /// Plinth type labels, compared by equality throughout UpdateParts and BuildGeometry.
        /// optionNone also acts as the reset value whenever the type list is replaced.
        /// </summary>
        private string optionNone;
        private string optionFeet;
        private string optionBoard;
        private string optionBetweenSides;
        private string[] plinthTypeOptions;
        public PulldownControl plinthType;
        public PulldownControl plinthPanelMaterialType;
        public PulldownControl plinthPanelMaterial;
        /// <summary>
        /// Plinth edge labels. BuildGeometry tests the chosen value with Contains("oben") and
        /// Contains("unten"), so edgeBottomAndTop switches on both edges.
        /// </summary>
        private string edgeNone;
        private string edgeTop;
        private string edgeBottom;
        private string edgeBottomAndTop;
        private string[] plinthEdgeOptions;
        private PulldownControl plinthEdging;
        private string[] plinthStopOptions;
        private PulldownControl plinthStop;
        private NumericInput plinthOverlap;
        private string[] footOptions;
        private PulldownControl plinthFoot;
        private NumericInput plinthPanelHeight;
        private string[] plinthPositionOptions;
        private PulldownControl plinthPosition;
        private string[] plinthBetweenPositionOptions;
        private PulldownControl plinthBetweenPosition;
        private SettingItem plinthSetbackHeader;
        private NumericInput plinthSetbackFront;
        private NumericInput plinthSetbackBack;
        private NumericInput plinthSetbackLeft;
        private NumericInput plinthSetbackRight;
        /// <summary>
        /// Defaults to true, so the constructor's first UpdateParts call builds the list for a
        /// slanted cabinet. Later UpdateParts calls overwrite it, and BuildGeometry uses whatever
        /// the last call stored.
        /// </summary>
        private bool isSlanted = true;

        /// <summary>
        /// Write-only switch that decides whether the plinth type list offers the between-sides
        /// option. Both branches reset the selection to optionNone. values is not rebuilt here, so
        /// the list stays as it is until UpdateParts runs again.
        /// </summary>
        public bool PlinthBetweenSidesEnabled
        {
            set
            {
                if (value)
                {
                    this.plinthTypeOptions = new string[] { this.optionNone, this.optionFeet, this.optionBoard, this.optionBetweenSides };
                    this.plinthType.SetOptions(this.plinthTypeOptions, this.optionNone, true);
                }
                else
                {
                    this.plinthTypeOptions = new string[] { this.optionNone, this.optionFeet, this.optionBoard };
                    this.plinthType.SetOptions(this.plinthTypeOptions, this.optionNone, true);
                }
            }
        }

        /// <summary>
        /// Keeps the dimension inputs by reference and reads them only inside BuildGeometry, so
        /// geometry always uses their values at build time. Until PlinthBetweenSidesEnabled is set,
        /// the plinth type list holds none, feet and between-sides. The method ends by filling
        /// values once through UpdateParts.
        /// </summary>
        public CarcassBuilder(IPlacementItem item, NumericInput heightInput, NumericInput lengthInput, NumericInput widthInput, NumericInput rightDepthInput, NumericInput leftDepthInput, Vector3 origin)
        {
            this.placementItem = item;
            this.heightInput = heightInput;
            this.lengthInput = lengthInput;
            this.widthInput = widthInput;
            this.rightDepthInput = rightDepthInput;
            this.leftDepthInput = leftDepthInput;
            this.origin = origin;
            this.values = item.Values;
            this.plinthHeight = 0f;
            this.leftHeader = new SettingItem("Blende links", "Korpus#Blende Links", true);
            this.leftTypeOptions = new string[] { "keine", "Wandanschluss", "Sichtseite" };
            // Left-side type pulldown. Its three labels drive every left-side branch in
            // UpdateParts and BuildGeometry: "keine" hides the side, "Wandanschluss" gives a
            // wall-connection strip and "Sichtseite" gives a full-depth visible panel.
            this.leftPanelType = new PulldownControl("BlendeLinksTyp", "Blendenausführung", "", "KORPUS\\BlendeLinks", this.leftTypeOptions, this.leftTypeOptions[0], "Korpus#Blende Links", true);
            this.leftMaterialType = new PulldownControl("BlendeLinksMaterialTyp", "MaterialTyp Blende links", "", "", null, null, "Korpus#Blende Links", true, ItemCode.ItemCode08);
            // Starts in the MatBlendeWA category. UpdateParts moves it to MatBlendeSS when the
            // Sichtseite type is chosen and back again for Wandanschluss.
            this.leftMaterial = new PulldownControl("BlendeLinksMaterial", "Material Blende links", @"KORPUS\BlendeLinks\MatBlendeWA", "", Core.MaterialDefaults.Platten_DBMS_19er.itemList, Core.MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Links", true, ItemCode.ItemCode09);
            // Receives the material-type and material pulldowns as a pair. The instance is not
            // stored, and the same pattern repeats for the right, top and plinth materials.
            new BoardPulldownControls.Platten_Korpus_19er(this.leftMaterialType, this.leftMaterial);
            this.leftWallEdgeOptions = new string[] { "Innen", "Innen + Aussen", "keine" };
            this.leftWallEdging = new PulldownControl("BlendeLinksBekantung", "Bekantung", @"KORPUS\BlendeLinks\MatBlendeWA", @"KORPUS\BlendeLinks\Bekantung", this.leftWallEdgeOptions, this.leftWallEdgeOptions[0], "Korpus#Blende Links", true);
            this.leftVisibleEdgeOptions = new string[] { "Vorne", "Vorne + Hinten", "Vorne + Hinten + Oben + Unten" };
            // Uses the same key as leftWallEdging but a different option list. UpdateParts adds at
            // most one of the two for a given left type, so they are never listed together.
            this.leftVisibleEdging = new PulldownControl("BlendeLinksBekantung", "Bekantung", @"KORPUS\BlendeLinks\MatBlendeSS", @"KORPUS\BlendeLinks\Bekantung", this.leftVisibleEdgeOptions, this.leftVisibleEdgeOptions[0], "Korpus#Blende Links", true);
            this.leftStopOptions = new string[] { "Einschlagend", "Aufschlagend" };
            this.leftStop = new PulldownControl("BlendeLinksAnschlag", "Anschlag", "", "KORPUS\\BlendeLinks", this.leftStopOptions, this.leftStopOptions[0], "Korpus#Blende Links", true);
            // Overlap defaults to 8 within 0 to 99. Only the Aufschlagend branch of BuildGeometry
            // uses it, where it shifts the strip and is written into its note.
            this.leftOverlap = new NumericInput("BlendeLinksAufschlag", "Aufschlag", @"KORPUS\BlendeLinks\BlendeWaAufschlag", 8f, 0f, 99f, "Korpus#Blende Links", true);
            // Strip width defaults to 100 with a minimum of 60. In BuildGeometry it becomes the
            // panel's second dimension and moves the strip's position and fittings.
            this.leftPanelWidth = new NumericInput("BlendeLinksBreite", "Breite der Blende", @"KORPUS\BlendeLinks\BlendeWaBreite", 100f, 60f, 9999f, "Korpus#Blende Links", true);
            this.leftAllowanceHeader = new SettingItem("Aufmaße und Rücksprünge", "Korpus#Blende Links", true);
            this.leftAllowanceFront = new NumericInput("BlendeLinksAufmassVorne", "Aufmass Vorne", @"KORPUS\BlendeLinks\BlendeAufmVorne", 20f, -999f, 999f, "Korpus#Blende Links", true);
            this.leftAllowanceBack = new NumericInput("BlendeLinksAufmassHinten", "Aufmass Hinten", @"KORPUS\BlendeLinks\BlendeAufmHinten", 0f, -999f, 999f, "Korpus#Blende Links", true);
            this.leftAllowanceTop = new NumericInput("BlendeLinksAufmassOben", "Aufmass Oben", @"KORPUS\BlendeLinks\BlendeAufmOben", 0f, -999f, 999f, "Korpus#Blende Links", true);
            this.leftAllowanceBottom = new NumericInput("BlendeLinksAufmassUnten", "Aufmass Unten", @"KORPUS\BlendeLinks\BlendeAufmUnten", 0f, -999f, 999f, "Korpus#Blende Links", true);
            // Front setback for the wall strip, default 20. BuildGeometry subtracts it from
            // leftDepth to place an Einschlagend strip.
            this.leftSetbackFront = new NumericInput("BlendeLinksRücksprungVorne", "Rücksprung vorne", @"KORPUS\BlendeLinks\BlendeWaRsVorne", 20f, -999f, 999f, "Korpus#Blende Links", true);
            this.rightHeader = new SettingItem("Blende Rechts", "Korpus#Blende Rechts", true);
            this.rightTypeOptions = new string[] { "keine", "Wandanschluss", "Sichtseite" };
            this.rightPanelType = new PulldownControl("BlendeRechtsTyp", "Blendenausführung", "", @"KORPUS\BlendeRechts", this.rightTypeOptions, this.rightTypeOptions[0], "Korpus#Blende Rechts", true);
            this.rightMaterialType = new PulldownControl("BlendeRechtsMaterialTyp", "MaterialTyp Blende rechts", "", "", null, null, "Korpus#Blende Rechts", true, ItemCode.ItemCode10);
            this.rightMaterial = new PulldownControl("BlendeRechtsMaterial", "Material Blende Rechts", @"KORPUS\BlendeRechts\MatBlendeWA", "", Core.MaterialDefaults.Platten_DBMS_19er.itemList, Core.MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Rechts", true, ItemCode.ItemCode11);
            new BoardPulldownControls.Platten_Korpus_19er(this.rightMaterialType, this.rightMaterial);
            this.rightWallEdgeOptions = new string[] { "Innen", "Innen + Aussen", "keine" };
            this.rightWallEdging = new PulldownControl("BlendeRechtsBekantung", "Bekantung", @"KORPUS\BlendeRechts\MatBlendeWA", @"KORPUS\BlendeRechts\Bekantung", this.rightWallEdgeOptions, this.rightWallEdgeOptions[0], "Korpus#Blende Rechts", true);
            this.rightVisibleEdgeOptions = new string[] { "Vorne", "Vorne + Hinten", "Vorne + Hinten + Oben + Unten" };
            this.rightVisibleEdging = new PulldownControl("BlendeRechtsBekantung", "Bekantung", @"KORPUS\BlendeRechts\MatBlendeSS", @"KORPUS\BlendeRechts\Bekantung", this.rightVisibleEdgeOptions, this.rightVisibleEdgeOptions[0], "Korpus#Blende Rechts", true);
            this.rightStopOptions = new string[] { "Einschlagend", "Aufschlagend" };
            this.rightStop = new PulldownControl("BlendeRechtsAnschlag", "Anschlag", "", @"KORPUS\BlendeRechts", this.rightStopOptions, this.rightStopOptions[0], "Korpus#Blende Rechts", true);
            this.rightOverlap = new NumericInput("BlendeRechtsAufschlag", "Aufschlag", @"KORPUS\BlendeRechts\BlendeWaAufschlag", 8f, 0f, 99f, "Korpus#Blende Rechts", true);
            this.rightPanelWidth = new NumericInput("BlendeRechtsBreite", "Breite der Blende", @"KORPUS\BlendeRechts\BlendeWaBreite", 100f, 60f, 9999f, "Korpus#Blende Rechts", true);
            this.rightAllowanceHeader = new SettingItem("Aufmaße und Rücksprünge", "Korpus#Blende Rechts", true);
            this.rightAllowanceFront = new NumericInput("BlendeRechtsAufmassVorne", "Aufmass Vorne", @"KORPUS\BlendeRechts\BlendeAufmVorne", 20f, -999f, 999f, "Korpus#Blende Rechts", true);
            this.rightAllowanceBack = new NumericInput("BlendeRechtsAufmassHinten", "Aufmass Hinten", @"KORPUS\BlendeRechts\BlendeAufmHinten", 0f, -999f, 999f, "Korpus#Blende Rechts", true);
            this.rightAllowanceTop = new NumericInput("BlendeRechtsAufmassOben", "Aufmass Oben", @"KORPUS\BlendeRechts\BlendeAufmOben", 0f, -999f, 999f, "Korpus#Blende Rechts", true);
            this.rightAllowanceBottom = new NumericInput("BlendeRechtsAufmassUnten", "Aufmass Unten", @"KORPUS\BlendeRechts\BlendeAufmUnten", 0f, -999f, 999f, "Korpus#Blende Rechts", true);
            this.rightSetbackFront = new NumericInput("BlendeRechtsRücksprungVorne", "Rücksprung vorne", @"KORPUS\BlendeRechts\BlendeWaRsVorne", 20f, -999f, 999f, "Korpus#Blende Rechts", true);
            this.topHeader = new SettingItem("Blende Oben", "Korpus#Blende Oben", true);
            this.topTypeOptions = new string[] { "keine", "Deckplatte" };
            this.topPanelType = new PulldownControl("BlendeObenTyp", "Blendenausführung", "", @"KORPUS\BlendeOben", this.topTypeOptions, this.topTypeOptions[0], "Korpus#Blende Oben", true);
            this.formDowelled = "Zweiteilig stumpf gedübelt";
            this.formInset = "Zweiteilig eingesetzt";
            this.formRound = "Einteilig rund";
            this.topFormOptions = new string[] { this.formDowelled, this.formInset, this.formRound };
            // Top-form choice, listed only when the cabinet is not slanted. BuildGeometry ignores
            // it whenever isSlanted is true.
            this.topForm = new PulldownControl("AusführungDeckplatte", "Ausführung Deckplatte", "", "ECKSCHRANK", this.topFormOptions, this.formDowelled, "Korpus#Blende Oben", true);
            this.grainLengthwise = "Längs";
            this.grainCrosswise = "Quer";
            this.grainOptions = new string[] { this.grainLengthwise, this.grainCrosswise };
            this.topGrain = new PulldownControl("MaserrichtungDeckplatte", "Maserrichtung Deckplatte", "", "ECKSCHRANK", this.grainOptions, this.grainLengthwise, "Korpus#Blende Oben", true);
            this.topMaterialType = new PulldownControl("BlendeObenMaterialTyp", "MaterialTyp Blende oben", "", "", null, null, "Korpus#Blende Oben", true, ItemCode.ItemCode12);
            this.topMaterial = new PulldownControl("BlendeObenMaterial", "Material Blende Oben", @"KORPUS\BlendeOben\MatBlendeDA", "", Core.MaterialDefaults.Platten_DBMS_19er.itemList, Core.MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Oben", true, ItemCode.ItemCode13);
            new BoardPulldownControls.Platten_Korpus_19er(this.topMaterialType, this.topMaterial);
            this.topCeilingEdgeOptions = new string[] { "Innen", "Innen + Aussen", "keine" };
            this.topCeilingEdging = new PulldownControl("BlendeObenBekantung", "Bekantung", "", @"KORPUS\BlendeOben\Bekantung", this.topCeilingEdgeOptions, this.topCeilingEdgeOptions[0], "Korpus#Blende Oben", true);
            this.topBoardEdgeOptions = new string[] { "Vorne", "Vorne + Hinten", "Vorne + Links + Rechts", "Vorne + Links + Rechts + Hinten" };
            // The default is index 3, which is all four edges, so a new Deckplatte starts edged
            // front, left, right and back.
            this.topBoardEdging = new PulldownControl("BlendeObenBekantung", "Bekantung", "", @"KORPUS\BlendeOben\Bekantung", this.topBoardEdgeOptions, this.topBoardEdgeOptions[3], "Korpus#Blende Oben", true);
            this.topStopOptions = new string[] { "Einschlagend", "Aufschlagend" };
            this.topStop = new PulldownControl("BlendeObenAnschlag", "Anschlag", "", @"KORPUS\BlendeOben", this.topStopOptions, this.topStopOptions[0], "Korpus#Blende Oben", true);
            this.topOverlap = new NumericInput("BlendeObenAufschlag", "Aufschlag", @"KORPUS\BlendeOben\BlendeDaAufschlag", 8f, 0f, 99f, "Korpus#Blende Oben", true);
            this.topPanelWidth = new NumericInput("BlendeObenBreite", "Breite der Blende", @"KORPUS\BlendeOben\BlendeDaBreite", 100f, 60f, 9999f, "Korpus#Blende Oben", true);
            this.topAllowanceHeader = new SettingItem("Aufmasse Deckplatte", "Korpus#Blende Oben", true);
            this.topAllowanceFront = new NumericInput("BlendeObenAufmassVorne", "Aufmass Vorne", @"KORPUS\BlendeOben\BlendeAufmVorne", 20f, -999f, 999f, "Korpus#Blende Oben", true);
            this.topAllowanceBack = new NumericInput("BlendeObenAufmassHinten", "Aufmass Hinten", @"KORPUS\BlendeOben\BlendeAufmHinten", 0f, -999f, 999f, "Korpus#Blende Oben", true);
            this.topAllowanceLeft = new NumericInput("BlendeObenAufmassLinks", "Aufmass Links", @"KORPUS\BlendeOben\BlendeAufmLinks", 0f, -999f, 999f, "Korpus#Blende Oben", true);
            this.topAllowanceRight = new NumericInput("BlendeObenAufmassRechts", "Aufmass Rechts", @"KORPUS\BlendeOben\BlendeAufmRechts", 0f, -999f, 999f, "Korpus#Blende Oben", true);
            this.topSetbackFront = new NumericInput("BlendeObenRücksprungVorne", "Rücksprung Vorne", @"KORPUS\BlendeOben\BlendeDaRsVorne", 20f, -999f, 999f, "Korpus#Blende Oben", true);
            this.plinthHeader = new SettingItem("Sockel", "Korpus#Sockel", true);
            this.optionNone = "ohne";
            this.optionFeet = "Stellfüße";
            this.optionBoard = "Sockelplatte";
            this.optionBetweenSides = "zwischen den Seiten";
            this.plinthTypeOptions = new string[] { this.optionNone, this.optionFeet, this.optionBetweenSides };
            this.plinthType = new PulldownControl("SockelTyp", "Sockelausführung", "", "KORPUS\\Sockel", this.plinthTypeOptions, this.plinthTypeOptions[0], "Korpus#Sockel", true);
            this.plinthPanelMaterialType = new PulldownControl("SockelBlendenMaterialTyp", "MaterialTyp Sockelblende", "", "", null, null, "Korpus#Sockel", true, ItemCode.ItemCode14);
            this.plinthPanelMaterial = new PulldownControl("SockelBlendenMaterial", "Material Sockelblende", @"KORPUS\Sockel\MatBlende", "", Core.MaterialDefaults.Platten_DBMS_19er.itemList, Core.MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Sockel", true, ItemCode.ItemCode15);
            new BoardPulldownControls.Platten_Korpus_19er(this.plinthPanelMaterialType, this.plinthPanelMaterial);
            this.edgeNone = "keine";
            this.edgeBottom = "unten";
            this.edgeTop = "oben";
            this.edgeBottomAndTop = "unten + oben";
            this.plinthEdgeOptions = new string[] { this.edgeNone, this.edgeBottom, this.edgeTop, this.edgeBottomAndTop };
            this.plinthEdging = new PulldownControl("SockelBekantung", "Bekantung", "", @"KORPUS\Sockel\Bekantung", this.plinthEdgeOptions, this.plinthEdgeOptions[1], "Korpus#Sockel", true);
            // Only one stop option exists for the plinth. UpdateParts also forces this value
            // whenever the plinth position is not plain "Vorne".
            this.plinthStopOptions = new string[] { "Einschlagend" };
            this.plinthStop = new PulldownControl("SockelAnschlag", "Anschlag", "", "KORPUS\\Sockel", this.plinthStopOptions, this.plinthStopOptions[0], "Korpus#Sockel", true);
            this.plinthOverlap = new NumericInput("SockelAufschlag", "Aufschlag", @"KORPUS\Sockel\Aufschlag", 8f, 0f, 99f, "Korpus#Sockel", true);
            // Each label must match a case in BuildGeometry's foot switch to get an article code.
            // The default is index 4, "89 - 125 mm".
            this.footOptions = new string[] { "ohne", "50 - 60 mm", "62 - 86 mm", "74 - 110 mm", "89 - 125 mm", "99 - 135 mm", "119 - 155 mm", "139 - 175 mm", "100 - 160 mm", "169 - 205 mm" };
            this.plinthFoot = new PulldownControl("SockelStellfuß", "Sockelverstellfuß", "", "", this.footOptions, this.footOptions[4], "Korpus#Sockel", true);
            this.plinthPanelHeight = new NumericInput("SockelBlendenHöhe", "Blendenhöhe", @"KORPUS\Sockel\BlendenBreite", 100f, 60f, 9999f, "Korpus#Sockel", true);
            // BuildGeometry derives the four side flags with Contains on "Vorne", "Hinten",
            // "Links" and "Rechts", so a combined label such as "Vorne + Links + Hinten + Rechts"
            // sets all four. "ohne Sockelblende" sets none of them and also hides the plinth panel
            // settings.
            this.plinthPositionOptions = new string[] { "Vorne", "Vorne + Links", "Vorne + Links + Rechts", "Vorne + Links + Hinten", "Vorne + Links + Hinten + Rechts", "Vorne + Rechts", "Vorne + Rechts + Hinten", "Vorne + Hinten", "Hinten", "ohne Sockelblende" };
            this.plinthPosition = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", @"ECKSCHRANK\Sockel", this.plinthPositionOptions, this.plinthPositionOptions[0], "Korpus#Sockel", true);
            this.plinthBetweenPositionOptions = new string[] { "keine", "Vorne", "Vorne + Hinten" };
            // Position list for the between-sides plinth, which uses the same key as
            // plinthPosition. Only one of the two is added to values for a given plinth type.
            // Defaults to "Vorne".
            this.plinthBetweenPosition = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", @"ECKSCHRANK\Sockel", this.plinthBetweenPositionOptions, this.plinthBetweenPositionOptions[1], "Korpus#Sockel", true);
            this.plinthSetbackHeader = new SettingItem("Blendenrücksprünge", "Korpus#Sockel", true);
            // The four plinth setbacks default to 20 within -999 to 999. Negative values push the
            // panel past the carcass edge, and BuildGeometry's base-plate code treats that case
            // separately.
            this.plinthSetbackFront = new NumericInput("SockelRücksprungVorne", "Rücksprung vorne", @"ECKSCHRANK\Sockel\RsVorne", 20f, -999f, 999f, "Korpus#Sockel", true);
            this.plinthSetbackBack = new NumericInput("SockelRücksprungHinten", "Rücksprung hinten", @"ECKSCHRANK\Sockel\RsHinten", 20f, -999f, 999f, "Korpus#Sockel", true);
            this.plinthSetbackLeft = new NumericInput("SockelRücksprungLinks", "Rücksprung links", @"ECKSCHRANK\Sockel\RsLinks", 20f, -999f, 999f, "Korpus#Sockel", true);
            this.plinthSetbackRight = new NumericInput("SockelRücksprungRechts", "Rücksprung rechts", @"ECKSCHRANK\Sockel\RsRechts", 20f, -999f, 999f, "Korpus#Sockel", true);
            this.UpdateParts(this.isSlanted);
        }

        /// <summary>
        /// Appends the visible settings in display order: left panel, right panel, top panel, then
        /// plinth. Each group always shows its header and type pulldown, and the rest depends on
        /// the type chosen. Nothing is cleared first, so values must be emptied before a repeated
        /// call if duplicates are unwanted. The method also records the slant flag and recomputes
        /// plinthHeight.
        /// </summary>
        public void UpdateParts(bool slanted)
        {
            this.isSlanted = slanted;
            this.values.Add(this.leftHeader);
            this.values.Add(this.leftPanelType);
            // With "keine" only the header and type pulldown are listed. Every other left control
            // stays hidden but keeps its value.
            if (this.leftPanelType.CurrentValue != "keine")
            {
                this.values.Add(this.leftMaterialType);
                this.values.Add(this.leftMaterial);
                // The material control's category follows the panel type, so its category ends up
                // matching whichever left type was listed last.
                if (this.leftPanelType.CurrentValue == "Wandanschluss")
                {
                    this.values.Add(this.leftWallEdging);
                    this.leftMaterial.Category = @"KORPUS\BlendeLinks\MatBlendeWA";
                }
                if (this.leftPanelType.CurrentValue == "Sichtseite")
                {
                    this.values.Add(this.leftVisibleEdging);
                    this.leftMaterial.Category = @"KORPUS\BlendeLinks\MatBlendeSS";
                }
                if (this.leftPanelType.CurrentValue == "Wandanschluss")
                {
                    this.values.Add(this.leftStop);
                }
                // Overlap only matters for a wall strip that overlaps (Aufschlagend). An inset
                // strip uses the front setback instead, as the check further down shows.
                if ((this.leftStop.CurrentValue == "Aufschlagend") && (this.leftPanelType.CurrentValue == "Wandanschluss"))
                {
                    this.values.Add(this.leftOverlap);
                }
                if (this.leftPanelType.CurrentValue == "Wandanschluss")
                {
                    this.values.Add(this.leftPanelWidth);
                }
                // The allowance header appears for both panel types. Under it, a wall strip gets a
                // front setback only when inset, and a visible side gets front and back
                // allowances, which BuildGeometry adds to the panel depth.
                this.values.Add(this.leftAllowanceHeader);
                if ((this.leftPanelType.CurrentValue == "Wandanschluss") && (this.leftStop.CurrentValue == "Einschlagend"))
                {
                    this.values.Add(this.leftSetbackFront);
                }
                if (this.leftPanelType.CurrentValue == "Sichtseite")
                {
                    this.values.Add(this.leftAllowanceFront);
                    this.values.Add(this.leftAllowanceBack);
                }
                // Top and bottom allowances apply to both panel types because BuildGeometry adds
                // them to the panel height in each case.
                this.values.Add(this.leftAllowanceTop);
                this.values.Add(this.leftAllowanceBottom);
            }
            // Mirrors the left-side logic exactly with the right-side controls, including
            // switching the material category between the WA and SS paths.
            this.values.Add(this.rightHeader);
            this.values.Add(this.rightPanelType);
            if (this.rightPanelType.CurrentValue != "keine")
            {
                this.values.Add(this.rightMaterialType);
                this.values.Add(this.rightMaterial);
                if (this.rightPanelType.CurrentValue == "Wandanschluss")
                {
                    this.values.Add(this.rightWallEdging);
                    this.rightMaterial.Category = @"KORPUS\BlendeRechts\MatBlendeWA";
                }
                if (this.rightPanelType.CurrentValue == "Sichtseite")
                {
                    this.values.Add(this.rightVisibleEdging);
                    this.rightMaterial.Category = @"KORPUS\BlendeRechts\MatBlendeSS";
                }
                if (this.rightPanelType.CurrentValue == "Wandanschluss")
                {
                    this.values.Add(this.rightStop);
                }
                if ((this.rightStop.CurrentValue == "Aufschlagend") && (this.rightPanelType.CurrentValue == "Wandanschluss"))
                {
                    this.values.Add(this.rightOverlap);
                }
                if (this.rightPanelType.CurrentValue == "Wandanschluss")
                {
                    this.values.Add(this.rightPanelWidth);
                }
                this.values.Add(this.rightAllowanceHeader);
                if ((this.rightPanelType.CurrentValue == "Wandanschluss") && (this.rightStop.CurrentValue == "Einschlagend"))
                {
                    this.values.Add(this.rightSetbackFront);
                }
                if (this.rightPanelType.CurrentValue == "Sichtseite")
                {
                    this.values.Add(this.rightAllowanceFront);
                    this.values.Add(this.rightAllowanceBack);
                }
                this.values.Add(this.rightAllowanceTop);
                this.values.Add(this.rightAllowanceBottom);
            }
            // The top type list offers "keine" or "Deckplatte". Choosing Deckplatte shows the
            // material, the grain, the board edging and all four allowances.
            this.values.Add(this.topHeader);
            this.values.Add(this.topPanelType);
            if (this.topPanelType.CurrentValue != "keine")
            {
                this.values.Add(this.topMaterialType);
                this.values.Add(this.topMaterial);
                if (this.topPanelType.CurrentValue == "Deckenanschluss")
                {
                    this.values.Add(this.topCeilingEdging);
                }
                if (this.topPanelType.CurrentValue == "Deckplatte")
                {
                    // The form choice is hidden for slanted cabinets because BuildGeometry then
                    // always uses the slanted shape, whatever topForm holds.
                    if (!slanted)
                    {
                        this.values.Add(this.topForm);
                    }
                    this.values.Add(this.topGrain);
                    this.values.Add(this.topBoardEdging);
                }
                if (this.topPanelType.CurrentValue == "Deckenanschluss")
                {
                    this.values.Add(this.topStop);
                }
                if ((this.topStop.CurrentValue == "Aufschlagend") && (this.topPanelType.CurrentValue == "Deckenanschluss"))
                {
                    this.values.Add(this.topOverlap);
                }
                if (this.topPanelType.CurrentValue == "Deckenanschluss")
                {
                    this.values.Add(this.topPanelWidth);
                }
                this.values.Add(this.topAllowanceHeader);
                if ((this.topPanelType.CurrentValue == "Deckenanschluss") && (this.topStop.CurrentValue == "Einschlagend"))
                {
                    this.values.Add(this.topSetbackFront);
                }
                if (this.topPanelType.CurrentValue == "Deckplatte")
                {
                    this.values.Add(this.topAllowanceFront);
                    this.values.Add(this.topAllowanceBack);
                }
                this.values.Add(this.topAllowanceLeft);
                this.values.Add(this.topAllowanceRight);
            }
            this.values.Add(this.plinthHeader);
            this.values.Add(this.plinthType);
            // Every plinth setting beyond the type pulldown depends on a type other than
            // optionNone. In that case plinthHeight ends at 0, as the final else branch shows.
            if (this.plinthType.CurrentValue != this.optionNone)
            {
                // The stop pulldown is only listed for the plain "Vorne" position. Forcing
                // Einschlagend otherwise keeps an earlier Aufschlagend choice from lingering
                // unseen and hiding the front setback.
                if (this.plinthPosition.CurrentValue != "Vorne")
                {
                    this.plinthStop.CurrentValue = "Einschlagend";
                }
                // Feet and base plate share one layout. The position list, the foot choice and,
                // unless "ohne Sockelblende" is chosen, the panel height, material, edging and
                // (for "Vorne") the stop.
                if ((this.plinthType.CurrentValue == this.optionFeet) || (this.plinthType.CurrentValue == this.optionBoard))
                {
                    this.values.Add(this.plinthPosition);
                    this.values.Add(this.plinthFoot);
                    if (this.plinthPosition.CurrentValue != "ohne Sockelblende")
                    {
                        this.values.Add(this.plinthPanelHeight);
                        this.values.Add(this.plinthPanelMaterialType);
                        this.values.Add(this.plinthPanelMaterial);
                        this.values.Add(this.plinthEdging);
                        if (this.plinthPosition.CurrentValue == "Vorne")
                        {
                            this.values.Add(this.plinthStop);
                            // An overlapping front plinth has no front setback. The value is
                            // zeroed here as well as hidden below, so BuildGeometry reads 0 for
                            // it.
                            if (this.plinthStop.CurrentValue == "Aufschlagend")
                            {
                                this.values.Add(this.plinthOverlap);
                                this.plinthSetbackFront.Value = 0f;
                            }
                        }
                    }
                    // The setback header and the back, left and right setbacks are listed even
                    // when no plinth panels are chosen. BuildGeometry still uses them to size the
                    // base plate and to place the feet.
                    this.values.Add(this.plinthSetbackHeader);
                    if (this.plinthStop.CurrentValue != "Aufschlagend")
                    {
                        this.values.Add(this.plinthSetbackFront);
                    }
                    this.values.Add(this.plinthSetbackBack);
                    this.values.Add(this.plinthSetbackLeft);
                    this.values.Add(this.plinthSetbackRight);
                }
                // The between-sides plinth has its own position list and only front and back
                // setbacks. BuildGeometry replaces the side setbacks with the side board's
                // thickness.
                if (this.plinthType.CurrentValue == this.optionBetweenSides)
                {
                    this.values.Add(this.plinthBetweenPosition);
                    this.values.Add(this.plinthFoot);
                    this.values.Add(this.plinthPanelHeight);
                    this.values.Add(this.plinthPanelMaterialType);
                    this.values.Add(this.plinthPanelMaterial);
                    this.values.Add(this.plinthEdging);
                    this.values.Add(this.plinthSetbackHeader);
                    this.values.Add(this.plinthSetbackFront);
                    this.values.Add(this.plinthSetbackBack);
                    // Only this plinth type reports a height through the public plinthHeight
                    // field. For example, a panel height of 100 gives plinthHeight 100, while feet
                    // or a base plate leave it at 0.
                    this.plinthHeight = this.plinthPanelHeight.Value;
                }
                else
                {
                    this.plinthHeight = 0f;
                }
            }
            else
            {
                this.plinthHeight = 0f;
            }
        }

        /// <summary>
        /// Creates every part for the current selections in this fixed order: the left panel, the
        /// right panel, the Deckplatte corner top, the plinth panels and base plates, and finally
        /// the feet. Height runs along z, and plinth parts sit below z = 0. sideBoard is used only
        /// for the between-sides plinth, where its Width stands in for the side setbacks.
        /// </summary>
        public void BuildGeometry(DisplayItem sideBoard)
        {
            // Dimensions are read once here. Later changes to the inputs need another call to take
            // effect.
            float height = this.heightInput.Value;
            float length = this.lengthInput.Value;
            float width = this.widthInput.Value;
            float rightDepth = this.rightDepthInput.Value;
            float leftDepth = this.leftDepthInput.Value;
            // A board is looked up for each of the four material pulldowns, whether or not that
            // part is built. Its Sidebar supplies the thickness (Width), the length bound (Left)
            // and the edge style.
            ReportLayout leftBoard = BoardCatalog.GetBoard(this.leftMaterial.CurrentValue);
            Panel3 leftPanel = null;
            float leftSetback = this.leftSetbackFront.Value;
            ReportLayout rightBoard = BoardCatalog.GetBoard(this.rightMaterial.CurrentValue);
            Panel3 rightPanel = null;
            float rightSetback = this.rightSetbackFront.Value;
            ReportLayout topBoard = BoardCatalog.GetBoard(this.topMaterial.CurrentValue);
            Panel3 topPanel = null;
            float topSetback = this.topSetbackFront.Value;
            float panelHeight = this.plinthPanelHeight.Value;
            ReportLayout plinthBoard = BoardCatalog.GetBoard(this.plinthPanelMaterial.CurrentValue);
            Panel3 frontPlinth = null;
            Panel3 frontRightPlinth = null;
            Panel3 backLeftPlinth = null;
            Panel3 backRightPlinth = null;
            Panel3 leftPlinth = null;
            Panel3 rightPlinth = null;
            Panel3 basePanel = null;
            List<Panel3> basePanels = new List<Panel3>();
            // A locally built board used only for base plates. Its Left limits the plate segment
            // length, and its Width sets how far below zero the plates sit.
            DisplayItem restBoard = new DisplayItem(2800f, 2070f, 25f, "REST-25", "SPAN_ROH", false, new ItemStyle(0f, 0f, "keine", "keine", true));
            float setbackFront = this.plinthSetbackFront.Value;
            float setbackBack = this.plinthSetbackBack.Value;
            float setbackLeft = this.plinthSetbackLeft.Value;
            float setbackRight = this.plinthSetbackRight.Value;
            // Stands in for an edge that is not selected. Everywhere below, each edge is either
            // the board's Sidebar.Style or noEdge.
            ItemStyle noEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
            if (this.leftPanelType.CurrentValue == "Wandanschluss")
            {
                // Because the tests use Contains, "Innen + Aussen" edges both faces, "Innen" edges
                // only the inner face and "keine" edges neither.
                ItemStyle innerEdge = this.leftWallEdging.CurrentValue.Contains("Innen") ? leftBoard.Sidebar.Style : noEdge;
                ItemStyle outerEdge = this.leftWallEdging.CurrentValue.Contains("Aussen") ? leftBoard.Sidebar.Style : noEdge;
                float allowanceBottom = this.leftAllowanceBottom.Value;
                float allowanceTop = this.leftAllowanceTop.Value;
                float totalHeight = height + allowanceBottom + allowanceTop;
                float panelWidth = this.leftPanelWidth.Value;
                // Tall strips are split into equal pieces no longer than Left minus 30. For
                // example, with Left 2800 and a total height of 2600 the count is 1. A total of
                // 3000 gives a count of 2 with segments of 1500, stacked upward from
                // -allowanceBottom. A total of 0 gives a count of 0, and no strip is made.
                float maxLength = leftBoard.Sidebar.Left - 30f;
                float count = (float) Math.Ceiling((double) (totalHeight / maxLength));
                float offset = -allowanceBottom;
                float segment = totalHeight / count;
                if (this.leftStop.CurrentValue == "Einschlagend")
                {
                    for (int index = 0; index < count; index++)
                    {
                        // An inset strip sits at x = leftDepth minus the front setback and y =
                        // -panelWidth, so it lies fully outside the carcass along y. Each
                        // segment's key carries its index (BlLi0, BlLi1, ...).
                        leftPanel = Panel3.GetOrCreate(this.placementItem, "Blende links", "BlLi" + index.ToString(), segment, panelWidth, leftBoard.Sidebar, false, outerEdge, innerEdge, noEdge, noEdge, new Vector3(leftDepth - leftSetback, -panelWidth, offset), Panel3.SideOrientation);
                        leftPanel.IsActive = false;
                        // Adds a Unit spanning from 60 before the panel to 60 past its Width at
                        // offset panelWidth - 19, plus a 60x19 strip piece of the segment's length
                        // at the board-thickness height.
                        new Unit(leftPanel, -60f, (panelWidth - 19f), leftPanel.Width + 60f, (panelWidth - 19f), 10f, 5f, PanelSide.Front, Side.Opposite);
                        new Piece(leftPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, panelWidth, leftBoard.Sidebar.Width), new Vector3(), segment, Piece.Konturen.FalzLeiste60x19, 0f, 0f, 0f, 0f);
                        // The note records the overlap and whether the inner face is edged. For
                        // example, "A:0-K:J" means no overlap with an edged inner face, and an
                        // overlapping strip with overlap 8 and no inner edge gives "A:8-K:N".
                        leftPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
                        offset += segment;
                    }
                }
                if (this.leftStop.CurrentValue == "Aufschlagend")
                {
                    for (int index = 0; index < count; index++)
                    {
                        float overlap = this.leftOverlap.Value;
                        // An overlapping strip is moved forward to leftDepth plus the board
                        // thickness and shifted inward by the overlap. The Unit and strip piece
                        // offsets move by the same overlap so they stay aligned with the panel.
                        leftPanel = Panel3.GetOrCreate(this.placementItem, "Blende links", "BlLi" + index.ToString(), segment, panelWidth, leftBoard.Sidebar, false, outerEdge, innerEdge, noEdge, noEdge, new Vector3(leftDepth + leftBoard.Sidebar.Width, -panelWidth + overlap, offset), Panel3.SideOrientation);
                        leftPanel.IsActive = false;
                        new Unit(leftPanel, -60f, ((panelWidth - 19f) - overlap), leftPanel.Width + 60f, ((panelWidth - 19f) - overlap), 10f, 5f, PanelSide.Front, Side.Opposite);
                        new Piece(leftPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, panelWidth - overlap, leftBoard.Sidebar.Width), new Vector3(), segment, Piece.Konturen.FalzLeiste60x19, 0f, 0f, 0f, 0f);
                        leftPanel.Note = "A:" + overlap.ToString() + "-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
                        offset += segment;
                    }
                }
            }
            if (this.leftPanelType.CurrentValue == "Sichtseite")
            {
                // A visible side can be edged on any combination of its four sides. The strings
                // are checked one by one, so the longest option edges all four.
                ItemStyle frontEdge = this.leftVisibleEdging.CurrentValue.Contains("Vorne") ? leftBoard.Sidebar.Style : noEdge;
                ItemStyle backEdge = this.leftVisibleEdging.CurrentValue.Contains("Hinten") ? leftBoard.Sidebar.Style : noEdge;
                ItemStyle upperEdge = this.leftVisibleEdging.CurrentValue.Contains("Oben") ? leftBoard.Sidebar.Style : noEdge;
                ItemStyle lowerEdge = this.leftVisibleEdging.CurrentValue.Contains("Unten") ? leftBoard.Sidebar.Style : noEdge;
                float allowanceFront = this.leftAllowanceFront.Value;
                float allowanceBack = this.leftAllowanceBack.Value;
                float allowanceBottom = this.leftAllowanceBottom.Value;
                float allowanceTop = this.leftAllowanceTop.Value;
                float totalHeight = height + allowanceBottom + allowanceTop;
                // The visible side spans the whole depth plus both allowances. For example,
                // leftDepth 600 with a front allowance of 20 and a back allowance of 0 gives 620.
                float panelDepth = leftDepth + allowanceFront + allowanceBack;
                float maxLength = leftBoard.Sidebar.Left - 30f;
                float count = (float) Math.Ceiling((double) (totalHeight / maxLength));
                float offset = -allowanceBottom;
                float segment = totalHeight / count;
                for (int index = 0; index < count; index++)
                {
                    // Placed at x = -allowanceBack, so the back allowance extends behind the
                    // origin, and at y = -thickness, just outside the carcass. Unlike the wall
                    // strip, no Unit or strip piece is added.
                    leftPanel = Panel3.GetOrCreate(this.placementItem, "Sichtseite links", "BlLi" + index.ToString(), segment, panelDepth, leftBoard.Sidebar, false, backEdge, frontEdge, lowerEdge, upperEdge, new Vector3(-allowanceBack, -leftBoard.Sidebar.Width, offset), Panel3.FrontOrientation);
                    offset += segment;
                }
            }
            // Mirrors the left wall strip at the right end. It sits at x = width, and along y it
            // starts at length - rightDepth plus the setback, using FrontOrientation where the
            // left strip uses SideOrientation.
            if (this.rightPanelType.CurrentValue == "Wandanschluss")
            {
                ItemStyle innerEdge = this.rightWallEdging.CurrentValue.Contains("Innen") ? rightBoard.Sidebar.Style : noEdge;
                ItemStyle outerEdge = this.rightWallEdging.CurrentValue.Contains("Aussen") ? rightBoard.Sidebar.Style : noEdge;
                float allowanceBottom = this.rightAllowanceBottom.Value;
                float allowanceTop = this.rightAllowanceTop.Value;
                float totalHeight = height + allowanceBottom + allowanceTop;
                float panelWidth = this.rightPanelWidth.Value;
                float maxLength = rightBoard.Sidebar.Left - 30f;
                float count = (float) Math.Ceiling((double) (totalHeight / maxLength));
                float offset = -allowanceBottom;
                float segment = totalHeight / count;
                if (this.rightStop.CurrentValue == "Einschlagend")
                {
                    for (int index = 0; index < count; index++)
                    {
                        rightPanel = Panel3.GetOrCreate(this.placementItem, "Blende rechts", "BlRe" + index.ToString(), segment, panelWidth, rightBoard.Sidebar, false, innerEdge, outerEdge, noEdge, noEdge, new Vector3(width, length - rightDepth + rightSetback, offset), Panel3.FrontOrientation);
                        rightPanel.IsActive = false;
                        new Unit(rightPanel, -60f, 19f, rightPanel.Width + 60f, 19f, 10f, 5f, PanelSide.Back, Side.Opposite);
                        // The strip piece is rotated 180 degrees and starts at x = segment, so it
                        // runs back along the segment, the mirror image of the left piece.
                        new Piece(rightPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(segment, 0f, rightBoard.Sidebar.Width), new Vector3(0f, 0f, 180f), segment, Piece.Konturen.FalzLeiste60x19, 0f, 0f, 0f, 0f);
                        rightPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
                        offset += segment;
                    }
                }
                if (this.rightStop.CurrentValue == "Aufschlagend")
                {
                    for (int index = 0; index < count; index++)
                    {
                        float overlap = this.rightOverlap.Value;
                        // When overlapping, the strip moves inward by the overlap in x and outward
                        // by one board thickness in y. The Unit offset grows from 19 to 19 +
                        // overlap.
                        rightPanel = Panel3.GetOrCreate(this.placementItem, "Blende rechts", "BlRe" + index.ToString(), segment, panelWidth, rightBoard.Sidebar, false, innerEdge, outerEdge, noEdge, noEdge, new Vector3(width - overlap, (length - rightDepth) - rightBoard.Sidebar.Width, offset), Panel3.FrontOrientation);
                        rightPanel.IsActive = false;
                        new Unit(rightPanel, -60f, 19f + overlap, rightPanel.Width + 60f, 19f + overlap, 10f, 5f, PanelSide.Back, Side.Opposite);
                        new Piece(rightPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(segment, overlap, rightBoard.Sidebar.Width), new Vector3(0f, 0f, 180f), segment, Piece.Konturen.FalzLeiste60x19, 0f, 0f, 0f, 0f);
                        rightPanel.Note = "A:" + overlap.ToString() + "-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
                        offset += segment;
                    }
                }
            }
            // The right visible side passes its front and back edges in the opposite order to the
            // left one, to match SideOrientation. It is placed just beyond width, starting at
            // length - rightDepth - allowanceFront.
            if (this.rightPanelType.CurrentValue == "Sichtseite")
            {
                ItemStyle frontEdge = this.rightVisibleEdging.CurrentValue.Contains("Vorne") ? rightBoard.Sidebar.Style : noEdge;
                ItemStyle backEdge = this.rightVisibleEdging.CurrentValue.Contains("Hinten") ? rightBoard.Sidebar.Style : noEdge;
                ItemStyle upperEdge = this.rightVisibleEdging.CurrentValue.Contains("Oben") ? rightBoard.Sidebar.Style : noEdge;
                ItemStyle lowerEdge = this.rightVisibleEdging.CurrentValue.Contains("Unten") ? rightBoard.Sidebar.Style : noEdge;
                float allowanceFront = this.rightAllowanceFront.Value;
                float allowanceBack = this.rightAllowanceBack.Value;
                float allowanceBottom = this.rightAllowanceBottom.Value;
                float allowanceTop = this.rightAllowanceTop.Value;
                float totalHeight = height + allowanceBottom + allowanceTop;
                float panelDepth = rightDepth + allowanceFront + allowanceBack;
                float maxLength = rightBoard.Sidebar.Left - 30f;
                float count = (float) Math.Ceiling((double) (totalHeight / maxLength));
                float offset = -allowanceBottom;
                float segment = totalHeight / count;
                for (int index = 0; index < count; index++)
                {
                    rightPanel = Panel3.GetOrCreate(this.placementItem, "Sichtseite rechts", "BlRe" + index.ToString(), segment, panelDepth, rightBoard.Sidebar, false, frontEdge, backEdge, lowerEdge, upperEdge, new Vector3(width + rightBoard.Sidebar.Width, length - rightDepth - allowanceFront, offset), Panel3.SideOrientation);
                    offset += segment;
                }
            }
            if (this.topPanelType.CurrentValue == "Deckenanschluss")
            {
                ItemStyle innerEdge = this.topCeilingEdging.CurrentValue.Contains("Innen") ? topBoard.Sidebar.Style : noEdge;
                ItemStyle outerEdge = this.topCeilingEdging.CurrentValue.Contains("Aussen") ? topBoard.Sidebar.Style : noEdge;
                float allowanceLeft = this.topAllowanceLeft.Value;
                float allowanceRight = this.topAllowanceRight.Value;
                float totalLength = length + allowanceLeft + allowanceRight;
                float panelWidth = this.topPanelWidth.Value;
                float maxLength = topBoard.Sidebar.Left - 30f;
                float count = (float) Math.Ceiling((double) (totalLength / maxLength));
                if (this.topStop.CurrentValue == "Einschlagend")
                {
                    float offset = -allowanceLeft;
                    float segment = totalLength / count;
                    for (int index = 0; index < count; index++)
                    {
                        topPanel = Panel3.GetOrCreate(this.placementItem, "Blende oben", "BlOb" + index.ToString(), panelWidth, segment, topBoard.Sidebar, true, noEdge, noEdge, innerEdge, outerEdge, new Vector3(offset, topSetback, height), Panel3.FrontOrientation);
                        new Unit(topPanel, 19f, -60f, 19f, topPanel.Height + 60f, 10f, 5f, PanelSide.Front, Side.Opposite);
                        topPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
                        topPanel.IsActive = false;
                        new Piece(topPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, 0f, topBoard.Sidebar.Width), new Vector3(0f, 0f, 90f), segment, Piece.Konturen.FalzLeiste60x19, 0f, 0f, 0f, 0f);
                        offset += segment;
                    }
                }
                if (this.topStop.CurrentValue == "Aufschlagend")
                {
                    float offset = -allowanceLeft;
                    float segment = totalLength / count;
                    for (int index = 0; index < count; index++)
                    {
                        float overlap = this.topOverlap.Value;
                        topPanel = Panel3.GetOrCreate(this.placementItem, "Blende oben", "BlOb" + index.ToString(), panelWidth, segment, topBoard.Sidebar, true, noEdge, noEdge, innerEdge, outerEdge, new Vector3(offset, -topBoard.Sidebar.Width, height - overlap), Panel3.FrontOrientation);
                        new Unit(topPanel, 19f + overlap, -60f, 19f + overlap, topPanel.Height + 60f, 10f, 5f, PanelSide.Front, Side.Opposite);
                        topPanel.Note = "A:" + overlap.ToString() + "-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
                        topPanel.IsActive = false;
                        new Piece(topPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(overlap, 0f, topBoard.Sidebar.Width), new Vector3(0f, 0f, 90f), segment, Piece.Konturen.FalzLeiste60x19, 0f, 0f, 0f, 0f);
                        offset += segment;
                    }
                }
            }
            // A Deckplatte is built only when the placement item's runtime type is exactly
            // CornerCabinet; derived types fail the GetType test. For any other item this branch
            // creates nothing.
            if (this.topPanelType.CurrentValue == "Deckplatte")
            {
                ItemStyle frontEdge = this.topBoardEdging.CurrentValue.Contains("Vorne") ? topBoard.Sidebar.Style : noEdge;
                ItemStyle backEdge = this.topBoardEdging.CurrentValue.Contains("Hinten") ? topBoard.Sidebar.Style : noEdge;
                ItemStyle leftEdge = this.topBoardEdging.CurrentValue.Contains("Links") ? topBoard.Sidebar.Style : noEdge;
                ItemStyle rightEdge = this.topBoardEdging.CurrentValue.Contains("Rechts") ? topBoard.Sidebar.Style : noEdge;
                float allowanceFront = this.topAllowanceFront.Value;
                float allowanceBack = this.topAllowanceBack.Value;
                float allowanceLeft = this.topAllowanceLeft.Value;
                float allowanceRight = this.topAllowanceRight.Value;
                if (this.placementItem.GetType() == typeof(CornerCabinet))
                {
                    // Starts from the slanted shape, which also stays in place if topForm matches
                    // none of the three labels. A non-slanted cabinet maps dowelled, inset and
                    // round to the three L-shaped variants.
                    CornerCabinet.Eckboden_Form schräg = CornerCabinet.Eckboden_Form.Schräg;
                    if (this.isSlanted)
                    {
                        schräg = CornerCabinet.Eckboden_Form.Schräg;
                    }
                    else if (this.topForm.CurrentValue == this.formDowelled)
                    {
                        schräg = CornerCabinet.Eckboden_Form.LForm_EckigGedübelt;
                    }
                    else if (this.topForm.CurrentValue == this.formInset)
                    {
                        schräg = CornerCabinet.Eckboden_Form.LForm_EckigGenutet;
                    }
                    else if (this.topForm.CurrentValue == this.formRound)
                    {
                        schräg = CornerCabinet.Eckboden_Form.LForm_RundAusgefräst;
                    }
                    this.topGrainCrosswise = this.topGrain.CurrentValue == this.grainCrosswise;
                    CornerCabinet cornerCabinet = (CornerCabinet) this.placementItem;
                    // The top is placed at carcass height, moved back and left by the back and
                    // left allowances. Its outer length and width and its two leg depths are each
                    // enlarged by the allowances given in the call.
                    cornerCabinet.AddCornerTop("Deckplatte", "DP", schräg, new Vector3(-allowanceBack, -allowanceLeft, height), length + allowanceLeft + allowanceBack, width + allowanceRight + allowanceBack, rightDepth + allowanceFront + allowanceBack, leftDepth + allowanceFront + allowanceBack, topBoard.Sidebar, this.topGrainCrosswise, frontEdge, backEdge, leftEdge, rightEdge);
                }
            }
            int hasFront;
            // Plinth edges are chosen once here and shared by every plinth panel below, both front
            // and back and in both plinth layouts.
            ItemStyle plinthTopEdge = this.plinthEdging.CurrentValue.Contains("oben") ? plinthBoard.Sidebar.Style : noEdge;
            ItemStyle plinthBottomEdge = this.plinthEdging.CurrentValue.Contains("unten") ? plinthBoard.Sidebar.Style : noEdge;
            // The flags are ints (0 or 1) so they can be multiplied into lengths, positions and
            // mitre angles. A front panel is only built when it is inset, which matches
            // UpdateParts forcing Einschlagend for every position except "Vorne".
            if (this.plinthPosition.CurrentValue.Contains("Vorne") && (this.plinthStop.CurrentValue == "Einschlagend"))
            {
                hasFront = 1;
            }
            else
            {
                hasFront = 0;
            }
            int hasBack = this.plinthPosition.CurrentValue.Contains("Hinten") ? 1 : 0;
            int hasLeft = this.plinthPosition.CurrentValue.Contains("Links") ? 1 : 0;
            int hasRight = this.plinthPosition.CurrentValue.Contains("Rechts") ? 1 : 0;
            // The L-shaped plinth outline, with the back on X and the length on Y. For example,
            // length 1000, width 1000, both depths 600 and all setbacks 20 give back (20,980),
            // left-back (20,20), right-back (980,980), left-front (580,20), right-front (980,420)
            // and inner (580,420).
            Vector2 backCorner = new Vector2(setbackBack, length - setbackBack);
            Vector2 leftBackCorner = new Vector2(backCorner.X, setbackLeft);
            Vector2 rightBackCorner = new Vector2(width - setbackRight, backCorner.Y);
            Vector2 leftFrontCorner = new Vector2(leftDepth - setbackFront, leftBackCorner.Y);
            Vector2 rightFrontCorner = new Vector2(rightBackCorner.X, (length - rightDepth) + setbackFront);
            Vector2 innerCorner = new Vector2(leftFrontCorner.X, rightFrontCorner.Y);
            if ((this.plinthType.CurrentValue == this.optionFeet) || (this.plinthType.CurrentValue == this.optionBoard))
            {
                float runLength = (length - setbackLeft) - setbackRight;
                float maxSegment = ((plinthBoard.Sidebar.Left - 30f) - (hasLeft * 10)) - (hasRight * 10);
                float segmentCount = (float) Math.Ceiling((double) (runLength / maxSegment));
                float position = setbackLeft;
                // For the slanted front, the offsets from left-front to the inner corner and on to
                // right-front give the cut angle and length. In the example above both offsets are
                // 400, so the angle is 45 degrees and the length is 400 / cos 45 ≈ 565.7.
                float frontDx = rightFrontCorner.X - innerCorner.X;
                float frontDy = innerCorner.Y - leftFrontCorner.Y;
                float frontAngle = (float) (180.0 * (Math.Atan((double) (frontDx / frontDy)) / 3.1415926535897931));
                float frontLength = frontDy / ((float) Math.Cos((double) (((frontAngle * 3.1415926535897931) / 180.0))));
                if (hasFront == 1)
                {
                    if (this.isSlanted)
                    {
                        // A single diagonal panel runs from left-front to right-front. It is
                        // rotated about z by minus the front angle.
                        frontPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne", "SoVo", panelHeight, frontLength, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(leftFrontCorner.X, leftFrontCorner.Y, -panelHeight), new Vector3(Panel3.FrontOrientation.X, Panel3.FrontOrientation.Y, -frontAngle));
                        // Each end is mitred to half the angle it meets, and only when a side
                        // panel exists there. At 45 degrees both ends get -22.5; at 30 degrees the
                        // top end gets -30 and the bottom end -15.
                        frontPlinth.TopMitreAngle = hasLeft * -((90f - frontAngle) / 2f);
                        frontPlinth.BottomMitreAngle = hasRight * -(frontAngle / 2f);
                    }
                    else
                    {
                        // A square front is two panels. The left part runs along Y to the inner
                        // corner. The right part starts one board thickness before the inner
                        // corner, so it covers the left part's end, and runs to right-front. Only
                        // their outer ends are mitred, and only when a side panel meets them.
                        frontPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne li.", "SoVoLi", panelHeight, innerCorner.Y - leftFrontCorner.Y, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(leftFrontCorner.X, leftFrontCorner.Y, -panelHeight), Panel3.SideOrientation);
                        frontPlinth.TopMitreAngle = hasLeft * -45;
                        frontRightPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne re.", "SoVoRe", panelHeight, (rightFrontCorner.X - innerCorner.X) + plinthBoard.Sidebar.Width, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(innerCorner.X - plinthBoard.Sidebar.Width, innerCorner.Y, -panelHeight), Panel3.FrontOrientation);
                        frontRightPlinth.BottomMitreAngle = hasRight * -45;
                    }
                }
                if (hasBack == 1)
                {
                    // The two back panels meet at the back corner with fixed 45-degree mitres.
                    // Each is moved inward by one board thickness so its outer face lies on the
                    // setback line. The far ends get 45 degrees only when a left or right panel
                    // exists.
                    backLeftPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende hinten li.", "SoHiLi", panelHeight, backCorner.Y - leftBackCorner.Y, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(leftBackCorner.X + plinthBoard.Sidebar.Width, leftBackCorner.Y, -panelHeight), Panel3.SideOrientation);
                    backLeftPlinth.BottomMitreAngle = 45f;
                    backLeftPlinth.TopMitreAngle = hasLeft * 45;
                    backRightPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende hinten re.", "SoHoRe", panelHeight, rightBackCorner.X - backCorner.X, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(backCorner.X, backCorner.Y - plinthBoard.Sidebar.Width, -panelHeight), Panel3.FrontOrientation);
                    backRightPlinth.TopMitreAngle = 45f;
                    backRightPlinth.BottomMitreAngle = hasRight * 45;
                }
                if (hasLeft == 1)
                {
                    // The left side panel runs in X from the back line to the front line, with a
                    // length of leftFrontCorner.X - leftBackCorner.X (560 in the example above).
                    // Its ends are mitred only toward the back or front panels that exist.
                    leftPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende links", "SoBlLi", panelHeight, leftFrontCorner.X - leftBackCorner.X, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(leftBackCorner.X, leftBackCorner.Y, -panelHeight), Panel3.FrontOrientation);
                    leftPlinth.TopMitreAngle = hasBack * -45;
                    leftPlinth.BottomMitreAngle = hasFront * -45;
                    // Against a slanted front, the bottom mitre must match the front panel's top
                    // mitre, -(90 - angle) / 2, instead of -45.
                    if (this.isSlanted && (hasFront == 1))
                    {
                        leftPlinth.BottomMitreAngle = hasFront * -((90f - frontAngle) / 2f);
                    }
                }
                if (hasRight == 1)
                {
                    rightPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende rechts", "SoBlRe", panelHeight, rightBackCorner.Y - rightFrontCorner.Y, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(rightFrontCorner.X, rightFrontCorner.Y, -panelHeight), Panel3.SideOrientation);
                    rightPlinth.BottomMitreAngle = hasBack * -45;
                    rightPlinth.TopMitreAngle = hasFront * -45;
                    // The right side panel's top mitre likewise matches the slanted front's bottom
                    // mitre, -(angle / 2).
                    if (this.isSlanted && (hasFront == 1))
                    {
                        rightPlinth.TopMitreAngle = hasFront * -(frontAngle / 2f);
                    }
                }
                // The base plate fills the space inside the plinth panels. Its length is reduced
                // by one board thickness per left or right panel and by both side setbacks. For
                // example, 1000 - 19 - 19 - 20 - 20 = 922. Its depth is built the same way from
                // rightDepth.
                if (this.plinthType.CurrentValue == this.optionBoard)
                {
                    float boardLength = (((length - (hasLeft * plinthBoard.Sidebar.Width)) - (hasRight * plinthBoard.Sidebar.Width)) - setbackLeft) - setbackRight;
                    float boardDepth = (((rightDepth - (hasFront * plinthBoard.Sidebar.Width)) - (hasBack * plinthBoard.Sidebar.Width)) - setbackFront) - setbackBack;
                    float extraFront = 0f;
                    float extraBack = 0f;
                    float extraLeft = 0f;
                    float extraRight = 0f;
                    // Cancels negative setbacks on open sides so the plate does not grow past the
                    // carcass. For example, with no left panel and setbackLeft -10, the length
                    // first gains 10 and then loses extraLeft = 10. The start moves to -10 + 10 =
                    // 0. With "ohne Sockelblende" this step is skipped, so negative setbacks do
                    // enlarge the plate.
                    if (this.plinthPosition.CurrentValue != "ohne Sockelblende")
                    {
                        if ((hasFront == 0) && (setbackFront < 0f))
                        {
                            extraFront -= setbackFront;
                        }
                        if ((hasBack == 0) && (setbackBack < 0f))
                        {
                            extraBack -= setbackBack;
                        }
                        if ((hasLeft == 0) && (setbackLeft < 0f))
                        {
                            extraLeft -= setbackLeft;
                        }
                        if ((hasRight == 0) && (setbackRight < 0f))
                        {
                            extraRight -= setbackRight;
                        }
                        boardLength -= extraLeft;
                        boardLength -= extraRight;
                        boardDepth -= extraFront;
                        boardDepth -= extraBack;
                    }
                    // Long plates are split into equal pieces no longer than restBoard.Left minus
                    // 30. They are laid end to end from the left start, and each piece is
                    // collected for the feet step.
                    float maxPlateLength = restBoard.Left - 30f;
                    segmentCount = (float) Math.Ceiling((double) (boardLength / maxPlateLength));
                    position = (setbackLeft + (hasLeft * plinthBoard.Sidebar.Width)) + extraLeft;
                    float plateLength = boardLength / segmentCount;
                    for (int plateIndex = 0; plateIndex < segmentCount; plateIndex++)
                    {
                        // Each plate is placed in front of any front panel and hangs one restBoard
                        // thickness below zero. Keys run SP0, SP1 and so on.
                        basePanel = Panel3.GetOrCreate(this.placementItem, "Sockelplatte", "SP" + plateIndex.ToString(), plateLength, boardDepth, restBoard, false, noEdge, noEdge, noEdge, noEdge, new Vector3(position, (setbackFront + (hasFront * plinthBoard.Sidebar.Width)) + extraFront, -restBoard.Width), Panel3.ZeroOrientation);
                        basePanels.Add(basePanel);
                        position += plateLength;
                    }
                }
            }
            // Between the sides, the outline is rebuilt with the side board's thickness in place
            // of the left and right setbacks. The back and front setbacks stay as entered.
            if (this.plinthType.CurrentValue == this.optionBetweenSides)
            {
                backCorner = new Vector2(setbackBack, length - setbackBack);
                leftBackCorner = new Vector2(backCorner.X, sideBoard.Width);
                rightBackCorner = new Vector2(width - sideBoard.Width, backCorner.Y);
                leftFrontCorner = new Vector2(leftDepth - setbackFront, leftBackCorner.Y);
                rightFrontCorner = new Vector2(rightBackCorner.X, (length - rightDepth) + setbackFront);
                innerCorner = new Vector2(leftFrontCorner.X, rightFrontCorner.Y);
                // Overwriting the side setbacks and zeroing hasLeft and hasRight changes the foot
                // positions computed later, which then sit one side-board thickness in from each
                // end.
                setbackLeft = sideBoard.Width;
                setbackRight = sideBoard.Width;
                hasLeft = 0;
                hasRight = 0;
                float dx = rightFrontCorner.X - innerCorner.X;
                float dy = innerCorner.Y - leftFrontCorner.Y;
                // The ratio here is dy/dx, where the other layout uses dx/dy, and the diagonal is
                // dx / cos(angle). With dx = dy = 400 this also gives 45 degrees and about 565.7.
                float angle = (float) (180.0 * (Math.Atan((double) (dy / dx)) / 3.1415926535897931));
                float diagonal = dx / ((float) Math.Cos((double) (((angle * 3.1415926535897931) / 180.0))));
                float sideLength = length - (2f * sideBoard.Width);
                // The count comes from the length between the sides. For example, 1000 - 2 × 19 =
                // 962, which against a limit of 2770 gives 1. Each pass builds the selected panels
                // with the pass index appended to their keys.
                float panelCount = (float) Math.Ceiling((double) (sideLength / (plinthBoard.Sidebar.Left - 30f)));
                for (int panelIndex = 0; panelIndex < panelCount; panelIndex++)
                {
                    if (this.plinthBetweenPosition.CurrentValue.Contains("Vorne"))
                    {
                        if (this.isSlanted)
                        {
                            frontPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne", "SoBlVo" + panelIndex.ToString(), panelHeight, diagonal, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(leftFrontCorner.X, leftFrontCorner.Y, -panelHeight), new Vector3(Panel3.FrontOrientation.X, Panel3.FrontOrientation.Y, -angle));
                        }
                        else
                        {
                            frontPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne li.", "SoBlVoLi" + panelIndex.ToString(), panelHeight, innerCorner.Y - leftFrontCorner.Y, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(leftFrontCorner.X, leftFrontCorner.Y, -panelHeight), Panel3.SideOrientation);
                            frontRightPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne re.", "SoBlVoRe" + panelIndex.ToString(), panelHeight, (rightFrontCorner.X - innerCorner.X) + plinthBoard.Sidebar.Width, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(innerCorner.X - plinthBoard.Sidebar.Width, innerCorner.Y, -panelHeight), Panel3.FrontOrientation);
                        }
                    }
                    // Only the corner mitres of the back pair are set here, 45 degrees at the
                    // shared back corner. No side panels exist in this layout.
                    if (this.plinthBetweenPosition.CurrentValue.Contains("Hinten"))
                    {
                        backLeftPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende hinten li.", "SoBlHiLi" + panelIndex.ToString(), panelHeight, backCorner.Y - leftBackCorner.Y, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(leftBackCorner.X + plinthBoard.Sidebar.Width, leftBackCorner.Y, -panelHeight), Panel3.SideOrientation);
                        backLeftPlinth.BottomMitreAngle = 45f;
                        backRightPlinth = Panel3.GetOrCreate(this.placementItem, "Sockelblende hinten re.", "SoBlHiRe" + panelIndex.ToString(), panelHeight, rightBackCorner.X - backCorner.X, plinthBoard.Sidebar, true, noEdge, noEdge, plinthBottomEdge, plinthTopEdge, new Vector3(backCorner.X, backCorner.Y - plinthBoard.Sidebar.Width, -panelHeight), Panel3.FrontOrientation);
                        backRightPlinth.TopMitreAngle = 45f;
                    }
                }
            }
            // Feet are only placed when both a plinth type and a foot size are chosen. The default
            // code is overwritten by the switch below, and an unmatched label gives an empty code.
            if ((this.plinthFoot.CurrentValue != "ohne") && (this.plinthType.CurrentValue != this.optionNone))
            {
                string footCode = "SVF100";
                // A base plate carries its feet directly and gets no adapter code. The other
                // layouts use the adapter code on the virtual underfloor.
                string adapterCode = (this.plinthType.CurrentValue == this.optionBoard) ? "" : "SVFAP";
                string capCode = "SVFCS";
                switch (this.plinthFoot.CurrentValue)
                {
                    case "ohne":
                        footCode = "";
                        break;

                    case "50 - 60 mm":
                        footCode = "SVF50";
                        break;

                    case "62 - 86 mm":
                        footCode = "SVF70";
                        break;

                    case "74 - 110 mm":
                        footCode = "SVF80";
                        break;

                    case "89 - 125 mm":
                        footCode = "SVF100";
                        break;

                    case "99 - 135 mm":
                        footCode = "SVF110";
                        break;

                    case "119 - 155 mm":
                        footCode = "SVF130";
                        break;

                    case "139 - 175 mm":
                        footCode = "SVF140";
                        break;

                    case "100 - 160 mm":
                        footCode = "SVF150";
                        break;

                    case "169 - 205 mm":
                        footCode = "SVF180";
                        break;

                    default:
                        footCode = "";
                        break;
                }
                // Feet go onto each base plate created above in two rows, one 40 in from the near
                // edge and one 60 in from the far edge. Each foot gets a matching cap piece at the
                // same spot.
                if (this.plinthType.CurrentValue == this.optionBoard)
                {
                    foreach (Panel3 plate in basePanels)
                    {
                        basePanel = plate;
                        // One extra foot per full 900 of plate width, spread evenly between 40 and
                        // Width - 40. For example, a width of 1500 gives 3 feet, spaced 710 apart
                        // at 40, 750 and 1460. A width of 800 gives 2 feet, at 40 and 760.
                        int footCount = 2 + (((int) basePanel.Width) / 900);
                        float footSpacing = (basePanel.Width - 80f) / ((float) (footCount - 1));
                        float footX = 40f;
                        for (int footIndex = 0; footIndex < footCount; footIndex++)
                        {
                            new Piece(basePanel, footCode, footCode, "schwarz", new Vector3(footX, 40f, basePanel.Thickness), new Vector3());
                            new Piece(basePanel, capCode, capCode, "schwarz", new Vector3(footX, 40f, basePanel.Thickness), new Vector3());
                            new Piece(basePanel, footCode, footCode, "schwarz", new Vector3(footX, basePanel.Height - 60f, basePanel.Thickness), new Vector3());
                            new Piece(basePanel, capCode, capCode, "schwarz", new Vector3(footX, basePanel.Height - 60f, basePanel.Thickness), new Vector3());
                            footX += footSpacing;
                        }
                        // Four buffer strips per plate, one for each row on each of the two sides,
                        // using the same start, count and spacing as the feet.
                        new BufferPanel(basePanel, 40f, 40f, 14f, 35f, footCount, footSpacing, 0f, Side.Standard);
                        new BufferPanel(basePanel, 40f, basePanel.Height - 60f, 14f, 35f, footCount, footSpacing, 0f, Side.Standard);
                        new BufferPanel(basePanel, 40f, 40f, 14f, 35f, footCount, footSpacing, 0f, Side.Opposite);
                        new BufferPanel(basePanel, 40f, basePanel.Height - 60f, 14f, 35f, footCount, footSpacing, 0f, Side.Opposite);
                    }
                }
                else
                {
                    // Without a base plate, the feet need a host. A virtual, non-selectable panel
                    // the size of the carcass is placed at origin and collects the adapter, foot
                    // and cap pieces.
                    Panel3 underfloor = Panel3.GetOrCreate(this.placementItem, "UnterbodenVirtuell", "vUB", width, length, new DisplayItem(3000f, 3000f, 19f, "", "", false, noEdge), false, noEdge, noEdge, noEdge, noEdge, this.origin, Panel3.ZeroOrientation);
                    underfloor.IsSelectable = false;
                    underfloor.Joint = SurfaceKind.Virtual;
                    Vector2 footPosition = new Vector2();
                    float plinthThickness = plinthBoard.Sidebar.Width;
                    // The corner feet sit 40 inside the plinth line, and one extra board thickness
                    // further in when a panel exists on that side. For example, setbackBack 20
                    // with a back panel of thickness 19 gives X = 79, and for length 1000 the
                    // first foot's Y is 1000 - 20 - 19 - 40 = 921.
                    footPosition.X = ((setbackBack + (hasBack * plinthThickness)) + 40f);
                    footPosition.Y = ((length - setbackBack) - (hasBack * plinthThickness)) - 40f;
                    new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 180f));
                    new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 180f));
                    new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 180f));
                    footPosition.X = ((setbackBack + (hasBack * plinthThickness)) + 40f);
                    footPosition.Y = ((setbackLeft + (hasLeft * plinthThickness)) + 40f);
                    new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    // The front-left, right-end and inner-corner feet follow the L outline. They
                    // are rotated 0, 90 or 180 degrees to match the edge they sit against.
                    footPosition.X = ((leftDepth - setbackFront) - (hasFront * plinthThickness)) - 40f;
                    footPosition.Y = ((setbackLeft + (hasLeft * plinthThickness)) + 40f);
                    new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    footPosition.X = (width - setbackRight) - (hasRight * plinthThickness) - 40f;
                    footPosition.Y = ((length - setbackBack) - (hasBack * plinthThickness)) - 40f;
                    new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    footPosition.X = (width - setbackRight) - (hasRight * plinthThickness) - 40f;
                    footPosition.Y = (((length - rightDepth) + setbackFront) + (hasFront * plinthThickness)) + 40f;
                    new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    footPosition.X = ((leftDepth - setbackFront) - (hasFront * plinthThickness)) - 40f;
                    footPosition.Y = (((length - rightDepth) + setbackFront) + (hasFront * plinthThickness)) - 40f;
                    new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 90f));
                    footPosition.X = ((leftDepth - setbackFront) - (hasFront * plinthThickness)) + 40f;
                    footPosition.Y = (((length - rightDepth) + setbackFront) + (hasFront * plinthThickness)) + 40f;
                    new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 0f));
                    // An extra foot is added at mid-width along the back line when the width
                    // exceeds 1000. Another is added at mid-length near the back edge when the
                    // length exceeds 1000.
                    float minSpan = 1000f;
                    if (width > minSpan)
                    {
                        footPosition.X = width / 2f;
                        footPosition.Y = ((length - setbackBack) - (hasBack * plinthThickness)) - 40f;
                        new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 180f));
                        new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 180f));
                        new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 180f));
                    }
                    if (length > minSpan)
                    {
                        footPosition.X = ((setbackBack + (hasBack * plinthThickness)) + 40f);
                        footPosition.Y = length / 2f;
                        new Piece(underfloor, adapterCode, adapterCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 270f));
                        new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 270f));
                        new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(footPosition.X, footPosition.Y, 0f), new Vector3(0f, 0f, 270f));
                    }
                    // Only the pieces whose article code equals the foot code get a drawing mark.
                    // The adapter and cap pieces at the same spot are skipped.
                    foreach (Piece piece in underfloor.Board.Fittings)
                    {
                        if (piece.ArticleCode == footCode)
                        {
                            // The mark is a full 0 to 360 sweep inside an 80 by 80 box centred on
                            // the foot.
                            underfloor.annotations.Lines.Add(new DrawingPanel.Linie(underfloor, piece.X - 40f, piece.Y - 40f, 80f, 80f, 0f, 360f));
                        }
                    }
                }
            }
        }
    }
}
