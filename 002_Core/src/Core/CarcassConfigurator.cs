/*
 * Turns a carcass's trim and plinth choices into two things: an ordered list of the controls that
 * apply, and the matching 3D panels and fittings. The constructor creates every control, then
 * calls RebuildOptions. RebuildOptions appends only the controls that fit the current choices to
 * the placement item's Values list. On the way it may ask the user to resolve a too-narrow
 * head-edge trim and it sets PlinthHeight. BuildPanels later reads the same controls plus the
 * height, width and depth inputs and creates panels through Panel3.GetOrCreate. Both methods test
 * choices by comparing CurrentValue against literal strings, so labels and tests must be kept in
 * step.
 */
namespace Core
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Vector3 = graficInterface.Vector3;
	
	/// <summary>
	/// Each control lives in a field so that RebuildOptions and BuildPanels read the same objects.
	/// The many public fields can also be read or set from outside this class.
	/// </summary>
	internal class CarcassConfigurator
	{
        /// <summary>
        /// Threshold used in RebuildOptions for the left, right and top trim widths and for
        /// PlinthTrimHeight. Below this value a head-edge choice of "Ja" triggers the
        /// resize-or-remove dialog.
        /// </summary>
        private float minHeadEdgeWidth;
        private string yesOption;
        private string noOption;
        /// <summary>
        /// A panel whose compared dimension exceeds this limit is charged the two-person head-edge
        /// surcharge instead of the one-person one.
        /// </summary>
        private float twoPersonLengthLimit;
        /// <summary>
        /// Each surcharge is added as twice the rate, once per head edge: 2 × 2.5 = 5 for one
        /// person, 2 × 5 = 10 for two.
        /// </summary>
        private float onePersonExtraCost;
        private float twoPersonExtraCost;

        /// <summary>
        /// Owner passed to every Panel3.GetOrCreate call, and the source of the Values list
        /// captured in the constructor.
        /// </summary>
        private IPlacementItem placementItem;
        /// <summary>
        /// The three size inputs are read when BuildPanels runs, not when the constructor runs.
        /// widthInput is also read in RebuildOptions to parse manual leveler spacings.
        /// </summary>
        private NumericInput heightInput;
        private NumericInput widthInput;
        private NumericInput depthInput;
        /// <summary>
        /// Used only as the position of the virtual underfloor panel that carries the legs in
        /// BuildPanels.
        /// </summary>
        private Vector3 origin;
        /// <summary>
        /// Set by RebuildOptions. It equals PlinthTrimHeight.Value only for the between-sides
        /// plinth type; otherwise it is 0.
        /// </summary>
        public float PlinthHeight;
        /// <summary>
        /// Same list object as placementItem.Values. RebuildOptions appends to it and removes
        /// nothing, so the order of the Add calls is the order of the entries.
        /// </summary>
        private List<IValueEntry> values;
        public SettingItem LeftTrimGroup;
        /// <summary>
        /// RebuildOptions and BuildPanels compare against the literals "keine", "Wandanschluss" and
        /// "Sichtseite", not against these fields. Renaming a label here without changing those
        /// literals would stop the matching branches from running.
        /// </summary>
        public string LeftTrimNone;
        public string LeftTrimWall;
        public string LeftTrimVisible;
        public string[] LeftTrimChoices;
        public PulldownControl LeftTrimType;
        public PulldownControl LeftTrimMaterialType;
        public PulldownControl LeftTrimMaterial;
        public string[] LeftLongEdgeChoices;
        public PulldownControl LeftLongEdge;
        public string[] LeftHeadEdgeChoices;
        public PulldownControl LeftHeadEdge;
        public string[] LeftEdgeChoices;
        public PulldownControl LeftEdgeSide;
        public string[] LeftStopChoices;
        public PulldownControl LeftStop;
        public NumericInput LeftOverlap;
        public NumericInput LeftWidth;
        public SettingItem LeftOffsetGroup;
        public NumericInput LeftOffsetFront;
        public NumericInput LeftOffsetBack;
        public NumericInput LeftOffsetTop;
        public NumericInput LeftOffsetBottom;
        public NumericInput LeftRecessFront;
        public SettingItem RightTrimGroup;
        public string RightTrimNone;
        public string RightTrimWall;
        public string RightTrimVisible;
        public string[] RightTrimChoices;
        public PulldownControl RightTrimType;
        public PulldownControl RightTrimMaterialType;
        public PulldownControl RightTrimMaterial;
        public string[] RightLongEdgeChoices;
        public PulldownControl RightLongEdge;
        public string[] RightHeadEdgeChoices;
        public PulldownControl RightHeadEdge;
        public string[] RightEdgeChoices;
        public PulldownControl RightEdgeSide;
        public string[] RightStopChoices;
        public PulldownControl RightStop;
        public NumericInput RightOverlap;
        public NumericInput RightWidth;
        public SettingItem RightOffsetGroup;
        public NumericInput RightOffsetFront;
        public NumericInput RightOffsetBack;
        public NumericInput RightOffsetTop;
        public NumericInput RightOffsetBottom;
        public NumericInput RightRecessFront;
        public SettingItem TopTrimGroup;
        /// <summary>
        /// As with the side trims, the checks elsewhere use the literals "keine", "Deckenanschluss"
        /// and "Deckplatte", not these fields.
        /// </summary>
        public string TopTrimNone;
        public string TopTrimCeiling;
        public string TopTrimCover;
        public string[] TopTrimChoices;
        public PulldownControl TopTrimType;
        public string[] TopTrimPositionChoices;
        public PulldownControl TopTrimPosition;
        public PulldownControl TopTrimMaterialType;
        public PulldownControl TopTrimMaterial;
        public string[] TopLongEdgeChoices;
        public PulldownControl TopLongEdge;
        public string[] TopHeadEdgeChoices;
        public PulldownControl TopHeadEdge;
        public string[] TopEdgeChoices;
        public PulldownControl TopEdge;
        public string[] TopStopChoices;
        public PulldownControl TopStop;
        public NumericInput TopOverlap;
        public NumericInput TopWidth;
        public SettingItem TopOffsetGroup;
        public NumericInput TopOffsetFront;
        public NumericInput TopOffsetBack;
        public NumericInput TopOffsetLeft;
        public NumericInput TopOffsetRight;
        public NumericInput TopRecessFront;
        public NumericInput TopRecessBack;
        public NumericInput TopRecessLeft;
        public NumericInput TopRecessRight;
        public SettingItem PlinthGroup;
        /// <summary>
        /// Unlike the trim labels, these plinth type labels are compared by field in RebuildOptions
        /// and BuildPanels, so changing a value here keeps the tests consistent.
        /// </summary>
        public string PlinthNone;
        public string PlinthLegs;
        public string PlinthBoard;
        public string PlinthBetweenSides;
        public string[] PlinthChoices;
        /// <summary>
        /// Write-only switch for the plinth type list: true offers all four plinth types, false
        /// drops the between-sides type. Either way the choices array is replaced and the pulldown
        /// gets new options.
        /// </summary>
        public bool PlinthSideEnabled
		{
            set
			{
				if (value)
				{
					this.PlinthChoices = new string[]
					{
						this.PlinthNone,
						this.PlinthLegs,
						this.PlinthBoard,
						this.PlinthBetweenSides
					};
					// PlinthNone is passed as the default for the new option set, so turning the
					// switch either way resets to that label.
					this.PlinthType.SetOptions(this.PlinthChoices, this.PlinthNone, true);
					return;
				}
				// Three-entry list without PlinthBetweenSides. A prior between-sides selection is
				// not kept, because PlinthNone is passed again below.
				this.PlinthChoices = new string[]
				{
					this.PlinthNone,
					this.PlinthLegs,
					this.PlinthBoard
				};
				this.PlinthType.SetOptions(this.PlinthChoices, this.PlinthNone, true);
            }
        }

        public PulldownControl PlinthType;
        public PulldownControl PlinthTrimMaterialType;
        public PulldownControl PlinthTrimMaterial;
        public string PlinthEdgeNone;
        public string PlinthEdgeTop;
        public string PlinthEdgeBottom;
        public string PlinthEdgeBoth;
        public string[] PlinthEdgeChoices;
        public PulldownControl PlinthEdge;
        public string[] PlinthHeadEdgeChoices;
        public PulldownControl PlinthHeadEdge;
        public string PlinthStopStrike;
        public string PlinthStopOverlap;
        public string[] PlinthStopChoices;
        public PulldownControl PlinthStop;
        public NumericInput PlinthOverlap;
        public string[] LevelerChoices;
        public PulldownControl LevelerType;
        public PulldownControl LevelerPositioning;
        /// <summary>
        /// Selection is tested by comparing LevelerPositioning.CurrentValue with ManualPositioning,
        /// both in RebuildOptions and in BuildPanels.
        /// </summary>
        public string AutoPositioning;
        public string ManualPositioning;
        public string[] PositioningChoices;
        /// <summary>
        /// Its Formatter is created or re-parsed in RebuildOptions only while manual positioning is
        /// listed. BuildPanels reads Formatter.Spacings under manual positioning, so RebuildOptions
        /// must have run with manual selected before panels are built.
        /// </summary>
        public PanelInputField LevelerPositions;
        public NumericInput PlinthTrimHeight;
        public string[] PlinthTrimPositionChoices;
        public PulldownControl PlinthTrimPosition;
        public string[] PlinthTrimAltChoices;
        public PulldownControl PlinthTrimAltPosition;
        public SettingItem PlinthRecessGroup;
        public NumericInput PlinthRecessFront;
        public NumericInput PlinthRecessBack;
        public NumericInput PlinthRecessLeft;
        public NumericInput PlinthRecessRight;

        /// <summary>
        /// Stores the inputs and the constants, then builds every control up front whether or not
        /// it will be shown. Each control starts at its default, so the final RebuildOptions call
        /// lists only the headers and type pulldowns until the user picks a trim or plinth type.
        /// </summary>
        public CarcassConfigurator(IPlacementItem placementItem, NumericInput heightInput, NumericInput widthInput, NumericInput depthInput, Vector3 origin)
		{
			// Fixed thresholds and rates, set here rather than at declaration.
			this.minHeadEdgeWidth = 100f;
			// The head-edge pulldowns use yesOption and noOption as their choices, and
			// RebuildOptions compares head edges against the literal "Ja".
			this.yesOption = "Ja";
			this.noOption = "Nein";
			this.twoPersonLengthLimit = 2000f;
			this.onePersonExtraCost = 2.5f;
			this.twoPersonExtraCost = 5f;
			this.placementItem = placementItem;
			this.heightInput = heightInput;
			this.widthInput = widthInput;
			this.depthInput = depthInput;
			this.origin = origin;
			// Captures the list reference once; later appends in RebuildOptions go straight into
			// the placement item's list.
			this.values = placementItem.Values;
			this.PlinthHeight = 0f;
			// Section header for the left trim; RebuildOptions appends it before the left type
			// pulldown.
			this.LeftTrimGroup = new SettingItem("Blende links", "Korpus#Blende Links", true);
			this.LeftTrimNone = "keine";
			this.LeftTrimWall = "Wandanschluss";
			this.LeftTrimVisible = "Sichtseite";
			this.LeftTrimChoices = new string[]
			{
				this.LeftTrimNone,
				this.LeftTrimWall,
				this.LeftTrimVisible
			};
			// Defaults to index 0 ("keine"), so on the first RebuildOptions the left section lists
			// only its header and this pulldown.
			this.LeftTrimType = new PulldownControl("BlendeLinksTyp", "Blendenausführung", "", "KORPUS\\BlendeLinks", this.LeftTrimChoices, this.LeftTrimChoices[0], "Korpus#Blende Links", true);
			this.LeftTrimMaterialType = new PulldownControl("BlendeLinksMaterialTyp", "MaterialTyp Blende links", "", "", null, null, "Korpus#Blende Links", true, ItemCode.ItemCode08);
			// The material pulldown starts with the list and standard item of
			// MaterialDefaults.Platten_DBMS_19er. Its Category is rewritten by RebuildOptions
			// depending on the trim type.
			this.LeftTrimMaterial = new PulldownControl("BlendeLinksMaterial", "Material Blende links", "KORPUS\\BlendeLinks\\MatBlendeWA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Links", true, ItemCode.ItemCode09);
			// The constructed object is not stored; only its construction with the material-type
			// and material controls takes effect here. The same pattern recurs for the right, top
			// and plinth trims.
			new BoardPulldownControls.Platten_Korpus_19er(this.LeftTrimMaterialType, this.LeftTrimMaterial);
			// BuildPanels reads this choice with Contains("Innen") and Contains("Aussen"), so
			// "Innen + Aussen" turns on both long edges and "keine" turns on neither.
			this.LeftLongEdgeChoices = new string[]
			{
				"Innen",
				"Innen + Aussen",
				"keine"
			};
			this.LeftLongEdge = new PulldownControl("BlendeLinksBekantung", "Bekantung Längskanten", "KORPUS\\BlendeLinks\\MatBlendeWA", "KORPUS\\BlendeLinks\\Bekantung", this.LeftLongEdgeChoices, this.LeftLongEdgeChoices[0], "Korpus#Blende Links", true);
			this.LeftHeadEdgeChoices = new string[]
			{
				this.noOption,
				this.yesOption
			};
			// Starts at "Nein", so no head edges and no surcharge until the user changes it.
			this.LeftHeadEdge = new PulldownControl("BlendeLinksKopfkanten", "Bekantung Kopf + Stoßkanten", "KORPUS\\BlendeLinks\\MatBlendeWA", "KORPUS\\BlendeLinks\\Bekantung\\Kopfkanten", this.LeftHeadEdgeChoices, this.noOption, "Korpus#Blende Links", true);
			// BuildPanels tests for "Vorne", "Hinten", "Oben" and "Unten" by substring. The third
			// entry edges all four sides; the first edges only the front.
			this.LeftEdgeChoices = new string[]
			{
				"Vorne",
				"Vorne + Hinten",
				"Vorne + Hinten + Oben + Unten"
			};
			this.LeftEdgeSide = new PulldownControl("BlendeLinksBekantung", "Bekantung", "KORPUS\\BlendeLinks\\MatBlendeSS", "KORPUS\\BlendeLinks\\Bekantung", this.LeftEdgeChoices, this.LeftEdgeChoices[0], "Korpus#Blende Links", true);
			this.LeftStopChoices = new string[]
			{
				"Einschlagend",
				"Aufschlagend"
			};
			// The "Einschlagend" default selects the recess-front placement in BuildPanels.
			// "Aufschlagend" selects the overlap placement instead.
			this.LeftStop = new PulldownControl("BlendeLinksAnschlag", "Anschlag", "", "KORPUS\\BlendeLinks", this.LeftStopChoices, this.LeftStopChoices[0], "Korpus#Blende Links", true);
			// Overlap is limited to 0–99 with a default of 8. BuildPanels shifts the trim and its
			// fittings by this amount and writes it into the panel note.
			this.LeftOverlap = new NumericInput("BlendeLinksAufschlag", "Aufschlag", "KORPUS\\BlendeLinks\\BlendeWaAufschlag", 8f, 0f, 99f, "Korpus#Blende Links", true);
			// Allowed range starts at 60, below minHeadEdgeWidth (100). A width in 60–99 combined
			// with head edges is what triggers the dialog in RebuildOptions.
			this.LeftWidth = new NumericInput("BlendeLinksBreite", "Breite der Blende", "KORPUS\\BlendeLinks\\BlendeWaBreite", 100f, 60f, 9999f, "Korpus#Blende Links", true);
			this.LeftOffsetGroup = new SettingItem("Aufmaße und Rücksprünge", "Korpus#Blende Links", true);
			// Front and back offsets apply only to the visible-side trim. Bottom and top offsets
			// lengthen both trim types: trim length is height + bottom + top.
			this.LeftOffsetFront = new NumericInput("BlendeLinksAufmassVorne", "Aufmass Vorne", "KORPUS\\BlendeLinks\\BlendeAufmVorne", 20f, -9999f, 9999f, "Korpus#Blende Links", true);
			this.LeftOffsetBack = new NumericInput("BlendeLinksAufmassHinten", "Aufmass Hinten", "KORPUS\\BlendeLinks\\BlendeAufmHinten", 0f, -9999f, 9999f, "Korpus#Blende Links", true);
			this.LeftOffsetTop = new NumericInput("BlendeLinksAufmassOben", "Aufmass Oben", "KORPUS\\BlendeLinks\\BlendeAufmOben", 0f, -9999f, 9999f, "Korpus#Blende Links", true);
			this.LeftOffsetBottom = new NumericInput("BlendeLinksAufmassUnten", "Aufmass Unten", "KORPUS\\BlendeLinks\\BlendeAufmUnten", 0f, -9999f, 9999f, "Korpus#Blende Links", true);
			// Used as the trim's depth offset only in the "Einschlagend" placement. RebuildOptions
			// lists it only for that stop.
			this.LeftRecessFront = new NumericInput("BlendeLinksRücksprungVorne", "Rücksprung vorne", "KORPUS\\BlendeLinks\\BlendeWaRsVorne", 22f, -9999f, 9999f, "Korpus#Blende Links", true);
			// The right-side controls mirror the left-side ones with their own keys and item
			// codes. Mirroring of geometry happens in BuildPanels, not here.
			this.RightTrimGroup = new SettingItem("Blende Rechts", "Korpus#Blende Rechts", true);
			this.RightTrimNone = "keine";
			this.RightTrimWall = "Wandanschluss";
			this.RightTrimVisible = "Sichtseite";
			this.RightTrimChoices = new string[]
			{
				this.RightTrimNone,
				this.RightTrimWall,
				this.RightTrimVisible
			};
			this.RightTrimType = new PulldownControl("BlendeRechtsTyp", "Blendenausführung", "", "KORPUS\\BlendeRechts", this.RightTrimChoices, this.RightTrimChoices[0], "Korpus#Blende Rechts", true);
			this.RightTrimMaterialType = new PulldownControl("BlendeRechtsMaterialTyp", "MaterialTyp Blende rechts", "", "", null, null, "Korpus#Blende Rechts", true, ItemCode.ItemCode10);
			this.RightTrimMaterial = new PulldownControl("BlendeRechtsMaterial", "Material Blende Rechts", "KORPUS\\BlendeRechts\\MatBlendeWA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Rechts", true, ItemCode.ItemCode11);
			new BoardPulldownControls.Platten_Korpus_19er(this.RightTrimMaterialType, this.RightTrimMaterial);
			this.RightLongEdgeChoices = new string[]
			{
				"Innen",
				"Innen + Aussen",
				"keine"
			};
			this.RightLongEdge = new PulldownControl("BlendeRechtsBekantung", "Bekantung Längskanten", "KORPUS\\BlendeRechts\\MatBlendeWA", "KORPUS\\BlendeRechts\\Bekantung", this.RightLongEdgeChoices, this.RightLongEdgeChoices[0], "Korpus#Blende Rechts", true);
			this.RightHeadEdgeChoices = new string[]
			{
				this.noOption,
				this.yesOption
			};
			this.RightHeadEdge = new PulldownControl("BlendeRechtsKopfkanten", "Bekantung Kopf + Stoßkanten", "KORPUS\\BlendeRechts\\MatBlendeWA", "KORPUS\\BlendeRechts\\Bekantung\\Kopfkanten", this.RightHeadEdgeChoices, this.noOption, "Korpus#Blende Rechts", true);
			this.RightEdgeChoices = new string[]
			{
				"Vorne",
				"Vorne + Hinten",
				"Vorne + Hinten + Oben + Unten"
			};
			this.RightEdgeSide = new PulldownControl("BlendeRechtsBekantung", "Bekantung", "KORPUS\\BlendeRechts\\MatBlendeSS", "KORPUS\\BlendeRechts\\Bekantung", this.RightEdgeChoices, this.RightEdgeChoices[0], "Korpus#Blende Rechts", true);
			this.RightStopChoices = new string[]
			{
				"Einschlagend",
				"Aufschlagend"
			};
			this.RightStop = new PulldownControl("BlendeRechtsAnschlag", "Anschlag", "", "KORPUS\\BlendeRechts", this.RightStopChoices, this.RightStopChoices[0], "Korpus#Blende Rechts", true);
			this.RightOverlap = new NumericInput("BlendeRechtsAufschlag", "Aufschlag", "KORPUS\\BlendeRechts\\BlendeWaAufschlag", 8f, 0f, 99f, "Korpus#Blende Rechts", true);
			this.RightWidth = new NumericInput("BlendeRechtsBreite", "Breite der Blende", "KORPUS\\BlendeRechts\\BlendeWaBreite", 100f, 60f, 9999f, "Korpus#Blende Rechts", true);
			this.RightOffsetGroup = new SettingItem("Aufmaße und Rücksprünge", "Korpus#Blende Rechts", true);
			this.RightOffsetFront = new NumericInput("BlendeRechtsAufmassVorne", "Aufmass Vorne", "KORPUS\\BlendeRechts\\BlendeAufmVorne", 20f, -9999f, 9999f, "Korpus#Blende Rechts", true);
			this.RightOffsetBack = new NumericInput("BlendeRechtsAufmassHinten", "Aufmass Hinten", "KORPUS\\BlendeRechts\\BlendeAufmHinten", 0f, -9999f, 9999f, "Korpus#Blende Rechts", true);
			this.RightOffsetTop = new NumericInput("BlendeRechtsAufmassOben", "Aufmass Oben", "KORPUS\\BlendeRechts\\BlendeAufmOben", 0f, -9999f, 9999f, "Korpus#Blende Rechts", true);
			this.RightOffsetBottom = new NumericInput("BlendeRechtsAufmassUnten", "Aufmass Unten", "KORPUS\\BlendeRechts\\BlendeAufmUnten", 0f, -9999f, 9999f, "Korpus#Blende Rechts", true);
			this.RightRecessFront = new NumericInput("BlendeRechtsRücksprungVorne", "Rücksprung vorne", "KORPUS\\BlendeRechts\\BlendeWaRsVorne", 22f, -9999f, 9999f, "Korpus#Blende Rechts", true);
			// Top trim section. Its three types are "keine", a ceiling trim ("Deckenanschluss")
			// and a cover plate ("Deckplatte").
			this.TopTrimGroup = new SettingItem("Blende Oben", "Korpus#Blende Oben", true);
			this.TopTrimNone = "keine";
			this.TopTrimCeiling = "Deckenanschluss";
			this.TopTrimCover = "Deckplatte";
			this.TopTrimChoices = new string[]
			{
				this.TopTrimNone,
				this.TopTrimCeiling,
				this.TopTrimCover
			};
			this.TopTrimType = new PulldownControl("BlendeObenTyp", "Blendenausführung", "", "KORPUS\\BlendeOben", this.TopTrimChoices, this.TopTrimChoices[0], "Korpus#Blende Oben", true);
			// BuildPanels reads this with Contains for "Vorne", "Hinten", "Links" and "Rechts".
			// For example "Vorne + Links + Rechts" builds a front run plus both side panels.
			this.TopTrimPositionChoices = new string[]
			{
				"Vorne",
				"Vorne + Links",
				"Vorne + Links + Rechts",
				"Vorne + Links + Hinten",
				"Vorne + Links + Hinten + Rechts",
				"Vorne + Rechts",
				"Vorne + Rechts + Hinten",
				"Vorne + Hinten",
				"Hinten"
			};
			// Listed by RebuildOptions only for the ceiling trim. Any value other than exactly
			// "Vorne" forces the top stop back to "Einschlagend".
			this.TopTrimPosition = new PulldownControl("BlendeObenPosition", "Position Deckenanschluss", "KORPUS\\BlendeOben\\MatBlendeDA", "KORPUS\\Sockel\\Blenden", this.TopTrimPositionChoices, this.TopTrimPositionChoices[0], "Korpus#Blende Oben", true);
			this.TopTrimMaterialType = new PulldownControl("BlendeObenMaterialTyp", "MaterialTyp Blende oben", "KORPUS\\BlendeOben\\MatBlendeDA", "", null, null, "Korpus#Blende Oben", true, ItemCode.ItemCode12);
			this.TopTrimMaterial = new PulldownControl("BlendeObenMaterial", "Material Blende Oben", "KORPUS\\BlendeOben\\MatBlendeDA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Oben", true, ItemCode.ItemCode13);
			new BoardPulldownControls.Platten_Korpus_19er(this.TopTrimMaterialType, this.TopTrimMaterial);
			this.TopLongEdgeChoices = new string[]
			{
				"Innen",
				"Innen + Aussen",
				"keine"
			};
			this.TopLongEdge = new PulldownControl("BlendeObenBekantung", "Bekantung Längskanten", "", "KORPUS\\BlendeOben\\Bekantung", this.TopLongEdgeChoices, this.TopLongEdgeChoices[0], "Korpus#Blende Oben", true);
			this.TopHeadEdgeChoices = new string[]
			{
				this.noOption,
				this.yesOption
			};
			this.TopHeadEdge = new PulldownControl("BlendeObenKopfkanten", "Bekantung Kopf + Stoßkanten", "", "KORPUS\\BlendeOben\\Bekantung\\Kopfkanten", this.TopHeadEdgeChoices, this.noOption, "Korpus#Blende Oben", true);
			// Edge choices for the cover plate, read by substring in BuildPanels. The last entry
			// edges all four sides.
			this.TopEdgeChoices = new string[]
			{
				"Vorne",
				"Vorne + Hinten",
				"Vorne + Links + Rechts",
				"Vorne + Links + Rechts + Hinten"
			};
			this.TopEdge = new PulldownControl("BlendeObenBekantung", "Bekantung", "", "KORPUS\\BlendeOben\\Bekantung", this.TopEdgeChoices, this.TopEdgeChoices[0], "Korpus#Blende Oben", true);
			this.TopStopChoices = new string[]
			{
				"Einschlagend",
				"Aufschlagend"
			};
			this.TopStop = new PulldownControl("BlendeObenAnschlag", "Anschlag", "", "KORPUS\\BlendeOben", this.TopStopChoices, this.TopStopChoices[0], "Korpus#Blende Oben", true);
			this.TopOverlap = new NumericInput("BlendeObenAufschlag", "Aufschlag", "KORPUS\\BlendeOben\\BlendeDaAufschlag", 8f, 0f, 99f, "Korpus#Blende Oben", true);
			this.TopWidth = new NumericInput("BlendeObenBreite", "Breite der Blende", "KORPUS\\BlendeOben\\BlendeDaBreite", 100f, 60f, 9999f, "Korpus#Blende Oben", true);
			// The caption set here is rewritten by RebuildOptions whenever the top type is chosen:
			// one caption for the plate, another for the ceiling trim.
			this.TopOffsetGroup = new SettingItem("Aufmaße Deckplatte", "Korpus#Blende Oben", true);
			this.TopOffsetFront = new NumericInput("BlendeObenAufmassVorne", "Aufmass Vorne", "KORPUS\\BlendeOben\\BlendeAufmVorne", 5f, -9999f, 9999f, "Korpus#Blende Oben", true);
			this.TopOffsetBack = new NumericInput("BlendeObenAufmassHinten", "Aufmass Hinten", "KORPUS\\BlendeOben\\BlendeAufmHinten", 0f, -9999f, 9999f, "Korpus#Blende Oben", true);
			// Left and right default to 100, so a cover plate on a 1200 carcass is 1400 wide and
			// starts at x = −100.
			this.TopOffsetLeft = new NumericInput("BlendeObenAufmassLinks", "Aufmass Links", "KORPUS\\BlendeOben\\BlendeAufmLinks", 100f, -9999f, 9999f, "Korpus#Blende Oben", true);
			this.TopOffsetRight = new NumericInput("BlendeObenAufmassRechts", "Aufmass Rechts", "KORPUS\\BlendeOben\\BlendeAufmRechts", 100f, -9999f, 9999f, "Korpus#Blende Oben", true);
			// The four recesses shrink the ceiling-trim run. Length is width − left − right and
			// depth is depth − front − back.
			this.TopRecessFront = new NumericInput("BlendeObenRücksprungVorne", "Rücksprung Vorne", "KORPUS\\BlendeOben\\BlendeDaRs", 22f, -9999f, 9999f, "Korpus#Blende Oben", true);
			this.TopRecessBack = new NumericInput("BlendeObenRücksprungHinten", "Rücksprung Hinten", "KORPUS\\BlendeOben\\BlendeDaRs", 0f, -9999f, 9999f, "Korpus#Blende Oben", true);
			this.TopRecessLeft = new NumericInput("BlendeObenRücksprungLinks", "Rücksprung Links", "KORPUS\\BlendeOben\\BlendeDaRs", 0f, -9999f, 9999f, "Korpus#Blende Oben", true);
			this.TopRecessRight = new NumericInput("BlendeObenRücksprungRechts", "Rücksprung Rechts", "KORPUS\\BlendeOben\\BlendeDaRs", 0f, -9999f, 9999f, "Korpus#Blende Oben", true);
			// Plinth section. A plinth type of PlinthNone lists nothing beyond the header and
			// type, and leaves PlinthHeight at 0.
			this.PlinthGroup = new SettingItem("Sockel", "Korpus#Sockel", true);
			this.PlinthNone = "ohne";
			this.PlinthLegs = "Stellfüße";
			this.PlinthBoard = "Sockelplatte";
			this.PlinthBetweenSides = "zwischen den Seiten";
			// The initial list includes the between-sides type; PlinthSideEnabled can replace this
			// list later.
			this.PlinthChoices = new string[]
			{
				this.PlinthNone,
				this.PlinthLegs,
				this.PlinthBoard,
				this.PlinthBetweenSides
			};
			this.PlinthType = new PulldownControl("SockelTyp", "Sockelausführung", "", "KORPUS\\Sockel", this.PlinthChoices, this.PlinthChoices[0], "Korpus#Sockel", true);
			this.PlinthTrimMaterialType = new PulldownControl("SockelBlendenMaterialTyp", "MaterialTyp Sockelblende", "", "", null, null, "Korpus#Sockel", true, ItemCode.ItemCode14);
			this.PlinthTrimMaterial = new PulldownControl("SockelBlendenMaterial", "Material Sockelblende", "KORPUS\\Sockel\\MatBlende", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Sockel", true, ItemCode.ItemCode15);
			new BoardPulldownControls.Platten_Korpus_19er(this.PlinthTrimMaterialType, this.PlinthTrimMaterial);
			this.PlinthEdgeNone = "keine";
			this.PlinthEdgeBottom = "unten";
			this.PlinthEdgeTop = "oben";
			this.PlinthEdgeBoth = "unten + oben";
			// "unten + oben" contains both words, so BuildPanels edges both long sides of the
			// plinth trim.
			this.PlinthEdgeChoices = new string[]
			{
				this.PlinthEdgeNone,
				this.PlinthEdgeBottom,
				this.PlinthEdgeTop,
				this.PlinthEdgeBoth
			};
			// Defaults to index 1 ("unten"), so plinth trims start with a bottom edge only.
			this.PlinthEdge = new PulldownControl("SockelBekantung", "Bekantung Längskanten", "", "KORPUS\\Sockel\\Bekantung", this.PlinthEdgeChoices, this.PlinthEdgeChoices[1], "Korpus#Sockel", true);
			this.PlinthHeadEdgeChoices = new string[]
			{
				this.noOption,
				this.yesOption
			};
			this.PlinthHeadEdge = new PulldownControl("SockelKopfkanten", "Bekantung Kopf + Stoßkanten", "", "KORPUS\\Sockel\\Bekantung\\Kopfkanten", this.PlinthHeadEdgeChoices, this.noOption, "Korpus#Sockel", true);
			this.PlinthStopStrike = "Einschlagend";
			this.PlinthStopOverlap = "Aufschlagend";
			this.PlinthStopChoices = new string[]
			{
				this.PlinthStopStrike,
				this.PlinthStopOverlap
			};
			this.PlinthStop = new PulldownControl("SockelAnschlag", "Anschlag", "", "KORPUS\\Sockel", this.PlinthStopChoices, this.PlinthStopChoices[0], "Korpus#Sockel", true);
			this.PlinthOverlap = new NumericInput("SockelAufschlag", "Aufschlag", "KORPUS\\Sockel\\Aufschlag", 8f, 0f, 99f, "Korpus#Sockel", true);
			// Each range label is mapped to a fitting code in BuildPanels. A label outside that
			// mapping gives an empty code.
			this.LevelerChoices = new string[]
			{
				"ohne",
				"50 - 60 mm",
				"62 - 86 mm",
				"74 - 110 mm",
				"89 - 125 mm",
				"99 - 135 mm",
				"119 - 155 mm",
				"139 - 175 mm",
				"100 - 160 mm",
				"169 - 205 mm"
			};
			// Defaults to index 4, "89 - 125 mm".
			this.LevelerType = new PulldownControl("SockelStellfuß", "Sockelverstellfuß", "KORPUS\\Sockel\\FussHoehe", "", this.LevelerChoices, this.LevelerChoices[4], "Korpus#Sockel", true);
			this.AutoPositioning = "automatisch";
			this.ManualPositioning = "manuell";
			this.PositioningChoices = new string[]
			{
				this.AutoPositioning,
				this.ManualPositioning
			};
			this.LevelerPositioning = new PulldownControl("StellfussPositionierung", "Positionierung der Stellfüße", "", "KORPUS\\Sockel\\FussPos", this.PositioningChoices, this.AutoPositioning, "Korpus#Sockel", true);
			// Starts with the text "1:1:1"; RebuildOptions turns this field's Text2 into a
			// LinearDivision over the carcass width.
			this.LevelerPositions = new PanelInputField("LtStellfuesse", "Positionen der Stellfüße", "KORPUS\\Sockel\\LtFuss", "1:1:1", "Korpus#Sockel", true);
			this.PlinthTrimHeight = new NumericInput("SockelBlendenHöhe", "Blendenhöhe", "KORPUS\\Sockel\\BlendenBreite", 100f, 60f, 9999f, "Korpus#Sockel", true);
			// "ohne Sockelblende" contains none of Vorne, Hinten, Links or Rechts. Choosing it
			// therefore yields no plinth trim panels, though legs or a board may still be built.
			this.PlinthTrimPositionChoices = new string[]
			{
				"Vorne",
				"Vorne + Links",
				"Vorne + Links + Rechts",
				"Vorne + Links + Hinten",
				"Vorne + Links + Hinten + Rechts",
				"Vorne + Rechts",
				"Vorne + Rechts + Hinten",
				"Vorne + Hinten",
				"Hinten",
				"ohne Sockelblende"
			};
			this.PlinthTrimPosition = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", "KORPUS\\Sockel\\Blenden", this.PlinthTrimPositionChoices, this.PlinthTrimPositionChoices[0], "Korpus#Sockel", true);
			// Reduced front/back choice used only by the between-sides plinth type. It defaults to
			// index 1, "Vorne".
			this.PlinthTrimAltChoices = new string[]
			{
				"keine",
				"Vorne",
				"Vorne + Hinten"
			};
			this.PlinthTrimAltPosition = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", "KORPUS\\Sockel\\Blenden", this.PlinthTrimAltChoices, this.PlinthTrimAltChoices[1], "Korpus#Sockel", true);
			this.PlinthRecessGroup = new SettingItem("Blendenrücksprünge", "Korpus#Sockel", true);
			// Left and right default to −100. For the plinth board this is offset again by the
			// extra-width logic in BuildPanels, so the board stays flush with the carcass.
			this.PlinthRecessFront = new NumericInput("SockelRücksprungVorne", "Rücksprung vorne", "KORPUS\\Sockel\\RsVorne", 25f, -9999f, 9999f, "Korpus#Sockel", true);
			this.PlinthRecessBack = new NumericInput("SockelRücksprungHinten", "Rücksprung hinten", "KORPUS\\Sockel\\RsHinten", 0f, -9999f, 9999f, "Korpus#Sockel", true);
			this.PlinthRecessLeft = new NumericInput("SockelRücksprungLinks", "Rücksprung links", "KORPUS\\Sockel\\RsLinks", -100f, -9999f, 9999f, "Korpus#Sockel", true);
			this.PlinthRecessRight = new NumericInput("SockelRücksprungRechts", "Rücksprung rechts", "KORPUS\\Sockel\\RsRechts", -100f, -9999f, 9999f, "Korpus#Sockel", true);
			// Must run last, because it reads the CurrentValue and Value of controls created
			// above.
			this.RebuildOptions();
		}

        /// <summary>
        /// Appends to values the controls that apply to the current choices, section by section:
        /// left, right, top, plinth. It also enforces cross-field rules. A head edge on a trim
        /// below 100 mm prompts the user. Non-front top and plinth trims are forced to
        /// "Einschlagend". Manual leveler spacings are re-parsed, and PlinthHeight is set. Nothing
        /// is cleared first, so the list ends up holding whatever it held before plus these
        /// entries.
        /// </summary>
        public void RebuildOptions()
		{
			// Header and type are added even when the type is "keine", so the user can always pick
			// a trim type.
			this.values.Add(this.LeftTrimGroup);
			this.values.Add(this.LeftTrimType);
			// Every remaining left control depends on a trim being chosen. Material type and
			// material are shared by both trim kinds.
			if (this.LeftTrimType.CurrentValue != "keine")
			{
				this.values.Add(this.LeftTrimMaterialType);
				this.values.Add(this.LeftTrimMaterial);
				if (this.LeftTrimType.CurrentValue == "Wandanschluss")
				{
					this.values.Add(this.LeftLongEdge);
					// The material's Category differs by trim kind: the wall-joint path here, the
					// visible-side path in the block below.
					this.LeftTrimMaterial.Category = "KORPUS\\BlendeLinks\\MatBlendeWA";
					this.values.Add(this.LeftHeadEdge);
					// Example: width 80 and head edge "Ja" brings up the dialog; width 100 does
					// not, because the test is strictly less than 100.
					if (this.LeftWidth.Value < this.minHeadEdgeWidth && this.LeftHeadEdge.CurrentValue == "Ja")
					{
						// Modal Yes/No box. Yes widens the trim to minHeadEdgeWidth; No drops the
						// head edges. Either way the conflict is gone before the method goes on.
						if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Für eine Kopfbekantung muss die Blende mind. " + this.minHeadEdgeWidth.ToString() + " mm breit sein!\nSoll die Blendenbreite auf 100 mm angepasst werden?\nWenn Sie auf [Nein] klicken werden die Kopfkanten entfernt!", "Blendenbreite anpassen?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk))
						{
							// Value, the text box and Validate are all updated, so the stored
							// number and what the control shows stay in agreement.
							this.LeftWidth.Value = this.minHeadEdgeWidth;
							this.LeftWidth.valueTextBox.Text = this.minHeadEdgeWidth.ToString();
							this.LeftWidth.Validate();
						}
						else
						{
							// Resets both CurrentValue and the visible text to "Nein", then
							// validates the pulldown.
							this.LeftHeadEdge.CurrentValue = this.noOption;
							this.LeftHeadEdge.ValueBox.Text = this.noOption;
							this.LeftHeadEdge.Validate();
						}
					}
				}
				// Visible-side trims use the combined edge pulldown instead of long and head
				// edges.
				if (this.LeftTrimType.CurrentValue == "Sichtseite")
				{
					this.values.Add(this.LeftEdgeSide);
					this.LeftTrimMaterial.Category = "KORPUS\\BlendeLinks\\MatBlendeSS";
				}
				if (this.LeftTrimType.CurrentValue == "Wandanschluss")
				{
					this.values.Add(this.LeftStop);
				}
				// The overlap input appears only for the wall-joint kind with an "Aufschlagend"
				// stop.
				if (this.LeftStop.CurrentValue == "Aufschlagend" && this.LeftTrimType.CurrentValue == "Wandanschluss")
				{
					this.values.Add(this.LeftOverlap);
				}
				if (this.LeftTrimType.CurrentValue == "Wandanschluss")
				{
					this.values.Add(this.LeftWidth);
				}
				// The offsets header is listed for both trim kinds. The inputs listed after it
				// depend on kind and stop.
				this.values.Add(this.LeftOffsetGroup);
				// The recess is shown only for the "Einschlagend" stop, the only placement in
				// BuildPanels that reads it.
				if (this.LeftTrimType.CurrentValue == "Wandanschluss" && this.LeftStop.CurrentValue == "Einschlagend")
				{
					this.values.Add(this.LeftRecessFront);
				}
				// Front and back offsets feed the visible-side trim depth (depth + front + back)
				// and are listed only for that kind.
				if (this.LeftTrimType.CurrentValue == "Sichtseite")
				{
					this.values.Add(this.LeftOffsetFront);
					this.values.Add(this.LeftOffsetBack);
				}
				// Top and bottom offsets apply to both kinds because both lengthen the trim.
				this.values.Add(this.LeftOffsetTop);
				this.values.Add(this.LeftOffsetBottom);
			}
			// Right section, with the same rules and order as the left one, applied to the
			// right-side controls.
			this.values.Add(this.RightTrimGroup);
			this.values.Add(this.RightTrimType);
			if (this.RightTrimType.CurrentValue != "keine")
			{
				this.values.Add(this.RightTrimMaterialType);
				this.values.Add(this.RightTrimMaterial);
				if (this.RightTrimType.CurrentValue == "Wandanschluss")
				{
					this.values.Add(this.RightLongEdge);
					this.RightTrimMaterial.Category = "KORPUS\\BlendeRechts\\MatBlendeWA";
					this.values.Add(this.RightHeadEdge);
					// Same head-edge rule as the left side, checked against RightWidth.
					if (this.RightWidth.Value < this.minHeadEdgeWidth && this.RightHeadEdge.CurrentValue == "Ja")
					{
						if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Für eine Kopfbekantung muss die Blende mind. " + this.minHeadEdgeWidth.ToString() + " mm breit sein!\nSoll die Blendenbreite auf 100 mm angepasst werden?\nWenn Sie auf [Nein] klicken werden die Kopfkanten entfernt!", "Blendenbreite anpassen?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk))
						{
							this.RightWidth.Value = this.minHeadEdgeWidth;
							this.RightWidth.valueTextBox.Text = this.minHeadEdgeWidth.ToString();
							this.RightWidth.Validate();
						}
						else
						{
							this.RightHeadEdge.CurrentValue = this.noOption;
							this.RightHeadEdge.ValueBox.Text = this.noOption;
							this.RightHeadEdge.Validate();
						}
					}
				}
				if (this.RightTrimType.CurrentValue == "Sichtseite")
				{
					this.values.Add(this.RightEdgeSide);
					this.RightTrimMaterial.Category = "KORPUS\\BlendeRechts\\MatBlendeSS";
				}
				if (this.RightTrimType.CurrentValue == "Wandanschluss")
				{
					this.values.Add(this.RightStop);
				}
				if (this.RightStop.CurrentValue == "Aufschlagend" && this.RightTrimType.CurrentValue == "Wandanschluss")
				{
					this.values.Add(this.RightOverlap);
				}
				if (this.RightTrimType.CurrentValue == "Wandanschluss")
				{
					this.values.Add(this.RightWidth);
				}
				this.values.Add(this.RightOffsetGroup);
				if (this.RightTrimType.CurrentValue == "Wandanschluss" && this.RightStop.CurrentValue == "Einschlagend")
				{
					this.values.Add(this.RightRecessFront);
				}
				if (this.RightTrimType.CurrentValue == "Sichtseite")
				{
					this.values.Add(this.RightOffsetFront);
					this.values.Add(this.RightOffsetBack);
				}
				this.values.Add(this.RightOffsetTop);
				this.values.Add(this.RightOffsetBottom);
			}
			// Top section. The plate and the ceiling trim list different edge and offset controls
			// and reuse one group header with different captions.
			this.values.Add(this.TopTrimGroup);
			this.values.Add(this.TopTrimType);
			if (this.TopTrimType.CurrentValue != "keine")
			{
				// Position is listed first and only for the ceiling trim. The cover plate always
				// spans the whole top.
				if (this.TopTrimType.CurrentValue == "Deckenanschluss")
				{
					this.values.Add(this.TopTrimPosition);
				}
				this.values.Add(this.TopTrimMaterialType);
				this.values.Add(this.TopTrimMaterial);
				// Cover plate: the edge pulldown, then four offsets that enlarge the plate beyond
				// the carcass.
				if (this.TopTrimType.CurrentValue == "Deckplatte")
				{
					this.TopOffsetGroup.caption = "Aufmaße Deckplatte";
					this.values.Add(this.TopEdge);
					this.values.Add(this.TopOffsetGroup);
					this.values.Add(this.TopOffsetFront);
					this.values.Add(this.TopOffsetBack);
					this.values.Add(this.TopOffsetLeft);
					this.values.Add(this.TopOffsetRight);
				}
				else if (this.TopTrimType.CurrentValue == "Deckenanschluss")
				{
					// Ceiling trim: long and head edges, stop, optional overlap, width and
					// recesses.
					this.TopOffsetGroup.caption = "Rücksprünge Deckenanschluss";
					this.values.Add(this.TopLongEdge);
					this.values.Add(this.TopHeadEdge);
					// Same head-edge rule, checked against TopWidth.
					if (this.TopWidth.Value < this.minHeadEdgeWidth && this.TopHeadEdge.CurrentValue == "Ja")
					{
						if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Für eine Kopfbekantung muss die Blende mind. " + this.minHeadEdgeWidth.ToString() + " mm breit sein!\nSoll die Blendenbreite auf 100 mm angepasst werden?\nWenn Sie auf [Nein] klicken werden die Kopfkanten entfernt!", "Blendenbreite anpassen?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk))
						{
							this.TopWidth.Value = this.minHeadEdgeWidth;
							this.TopWidth.valueTextBox.Text = this.minHeadEdgeWidth.ToString();
							this.TopWidth.Validate();
						}
						else
						{
							this.TopHeadEdge.CurrentValue = this.noOption;
							this.TopHeadEdge.ValueBox.Text = this.noOption;
							this.TopHeadEdge.Validate();
						}
					}
					this.values.Add(this.TopStop);
					// Any position other than exactly "Vorne" forces the stop text to
					// "Einschlagend". This runs before the overlap check below reads
					// TopStop.CurrentValue, because BuildPanels builds only a front run in the
					// "Aufschlagend" case.
					if (this.TopTrimPosition.CurrentValue != "Vorne")
					{
						this.TopStop.ValueBox.Text = "Einschlagend";
						this.TopStop.Validate();
					}
					if (this.TopStop.CurrentValue == "Aufschlagend")
					{
						this.values.Add(this.TopOverlap);
					}
					this.values.Add(this.TopWidth);
					this.values.Add(this.TopOffsetGroup);
					// The front recess is listed only for "Einschlagend". The back, left and right
					// recesses are listed for both stops.
					if (this.TopStop.CurrentValue == "Einschlagend")
					{
						this.values.Add(this.TopRecessFront);
					}
					this.values.Add(this.TopRecessBack);
					this.values.Add(this.TopRecessLeft);
					this.values.Add(this.TopRecessRight);
				}
			}
			// Plinth section; PlinthHeight is set on every path through the rest of the method.
			this.values.Add(this.PlinthGroup);
			this.values.Add(this.PlinthType);
			// Compared by field, unlike the trim sections, which compare against literals.
			if (this.PlinthType.CurrentValue != this.PlinthNone)
			{
				// Forces the plinth stop for any trim position but exactly "Vorne", before the
				// stop is listed or tested below. This also applies to between-sides plinths,
				// which do not use this pulldown.
				if (this.PlinthTrimPosition.CurrentValue != "Vorne")
				{
					this.PlinthStop.CurrentValue = "Einschlagend";
				}
				// Legs and the plinth board share one set of controls: trim position, leveler type
				// and positioning.
				if (this.PlinthType.CurrentValue == this.PlinthLegs || this.PlinthType.CurrentValue == this.PlinthBoard)
				{
					this.values.Add(this.PlinthTrimPosition);
					this.values.Add(this.LevelerType);
					this.values.Add(this.LevelerPositioning);
					// Manual positioning adds the spacing field and makes sure its Formatter is
					// current for the present carcass width.
					if (this.LevelerPositioning.CurrentValue == this.ManualPositioning)
					{
						this.values.Add(this.LevelerPositions);
						// The first time, a LinearDivision is built from Text2 over
						// widthInput.Value. Later calls re-parse in place, so a width change is
						// picked up on the next rebuild.
						if (this.LevelerPositions.Formatter == null)
						{
							this.LevelerPositions.Formatter = new LinearDivision(this.LevelerPositions.Text2, this.widthInput.Value, 0f);
						}
						else
						{
							this.LevelerPositions.Formatter.TryParseDivision(this.LevelerPositions.Text2, this.widthInput.Value, 0f);
						}
					}
					// With "ohne Sockelblende" the trim height, material, edges and stop are not
					// listed, because no trim panels will be built.
					if (this.PlinthTrimPosition.CurrentValue != "ohne Sockelblende")
					{
						this.values.Add(this.PlinthTrimHeight);
						this.values.Add(this.PlinthTrimMaterialType);
						this.values.Add(this.PlinthTrimMaterial);
						this.values.Add(this.PlinthEdge);
						this.values.Add(this.PlinthHeadEdge);
						// Same head-edge rule, applied to the plinth trim height rather than a
						// width.
						if (this.PlinthTrimHeight.Value < this.minHeadEdgeWidth && this.PlinthHeadEdge.CurrentValue == "Ja")
						{
							if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Für eine Kopfbekantung muss die Blende mind. " + this.minHeadEdgeWidth.ToString() + " mm breit sein!\nSoll die Blendenbreite auf 100 mm angepasst werden?\nWenn Sie auf [Nein] klicken werden die Kopfkanten entfernt!", "Blendenbreite anpassen?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk))
							{
								this.PlinthTrimHeight.Value = this.minHeadEdgeWidth;
								this.PlinthTrimHeight.valueTextBox.Text = this.minHeadEdgeWidth.ToString();
								this.PlinthTrimHeight.Validate();
							}
							else
							{
								this.PlinthHeadEdge.CurrentValue = this.noOption;
								this.PlinthHeadEdge.ValueBox.Text = this.noOption;
								this.PlinthHeadEdge.Validate();
							}
						}
						// The stop is listed only for a pure front trim, mirroring the
						// force-to-"Einschlagend" rule above.
						if (this.PlinthTrimPosition.CurrentValue == "Vorne")
						{
							this.values.Add(this.PlinthStop);
							if (this.PlinthStop.CurrentValue == "Aufschlagend")
							{
								this.values.Add(this.PlinthOverlap);
								// An overlapping front trim sits in front of the carcass, so the
								// front recess is set to 0. Its input is also hidden by the check
								// just below.
								this.PlinthRecessFront.Value = 0f;
							}
						}
					}
					this.values.Add(this.PlinthRecessGroup);
					// Hidden when the stop is "Aufschlagend", because the recess was just zeroed
					// for that case.
					if (this.PlinthStop.CurrentValue != "Aufschlagend")
					{
						this.values.Add(this.PlinthRecessFront);
					}
					this.values.Add(this.PlinthRecessBack);
					this.values.Add(this.PlinthRecessLeft);
					this.values.Add(this.PlinthRecessRight);
				}
				// Between-sides plinth: the reduced position pulldown, a leveler type, the trim
				// controls and only the front and back recesses.
				if (this.PlinthType.CurrentValue == this.PlinthBetweenSides)
				{
					this.values.Add(this.PlinthTrimAltPosition);
					this.values.Add(this.LevelerType);
					this.values.Add(this.PlinthTrimHeight);
					this.values.Add(this.PlinthTrimMaterialType);
					this.values.Add(this.PlinthTrimMaterial);
					this.values.Add(this.PlinthEdge);
					this.values.Add(this.PlinthRecessGroup);
					this.values.Add(this.PlinthRecessFront);
					this.values.Add(this.PlinthRecessBack);
					// Only this plinth type reports a non-zero PlinthHeight. Example: trim height
					// 100 gives PlinthHeight 100.
					this.PlinthHeight = this.PlinthTrimHeight.Value;
					return;
				}
				// Legs and board plinths report 0 here.
				this.PlinthHeight = 0f;
				return;
			}
			else
			{
				this.PlinthHeight = 0f;
			}
		}

		/// <summary>
		/// Reads the current control values and creates trim, cover-plate and plinth panels, then
		/// the leveler fittings. Each run is split into equal pieces no longer than the board's
		/// Sidebar.Left minus 30. sideBoard supplies only its Width, used for the between-sides
		/// plinth. The order matters: plinth plates and the front and back plinth panels from
		/// earlier steps are used when placing legs.
		/// </summary>
		public void BuildPanels(DisplayItem sideBoard)
		{
			// The carcass size is read once here, so all panels in this call share the same
			// dimensions.
			float height = this.heightInput.Value;
			float width = this.widthInput.Value;
			float depth = this.depthInput.Value;
			// Boards are looked up for all four materials whether or not that trim is built.
			ReportLayout leftBoard = BoardCatalog.GetBoard(this.LeftTrimMaterial.CurrentValue);
			Panel3 leftPanel = null;
			float leftRecessFront = this.LeftRecessFront.Value;
			ReportLayout rightBoard = BoardCatalog.GetBoard(this.RightTrimMaterial.CurrentValue);
			Panel3 rightPanel = null;
			float rightRecessFront = this.RightRecessFront.Value;
			ReportLayout topBoard = BoardCatalog.GetBoard(this.TopTrimMaterial.CurrentValue);
			Panel3 topFrontPanel = null;
			Panel3 topBackPanel = null;
			Panel3 topLeftPanel = null;
			Panel3 topRightPanel = null;
			float topRecessFront = this.TopRecessFront.Value;
			float topRecessBack = this.TopRecessBack.Value;
			float topRecessLeft = this.TopRecessLeft.Value;
			float topRecessRight = this.TopRecessRight.Value;
			float plinthTrimHeight = this.PlinthTrimHeight.Value;
			ReportLayout plinthTrimBoard = BoardCatalog.GetBoard(this.PlinthTrimMaterial.CurrentValue);
			Panel3 plinthFrontPanel = null;
			Panel3 plinthBackPanel = null;
			Panel3 plinthLeftPanel = null;
			Panel3 plinthRightPanel = null;
			Panel3 plinthPlate = null;
			List<Panel3> plinthPlates = new List<Panel3>();
			// Fixed board used for the plinth plates. Its Left minus 30 caps the plate piece
			// length and its Width sets the plates' z position.
			DisplayItem plinthPlateItem = new DisplayItem(2800f, 2070f, 25f, "REST-25", "SPAN_ROH", false, new ItemStyle(0f, 0f, "keine", "keine", true));
			float recessFront = this.PlinthRecessFront.Value;
			float recessBack = this.PlinthRecessBack.Value;
			float recessLeft = this.PlinthRecessLeft.Value;
			float recessRight = this.PlinthRecessRight.Value;
			// Read once. The manual branches further down also rely on LevelerPositions.Formatter
			// set up by RebuildOptions.
			bool manualPositioning = this.LevelerPositioning.CurrentValue == this.ManualPositioning;
			ItemStyle noEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
			// Wall-joint left trim: vertical pieces at x = −trimWidth. Each piece carries a Unit
			// and a 60x19 rebate strip, a note, and a surcharge when head-edged.
			if (this.LeftTrimType.CurrentValue == "Wandanschluss")
			{
				// Long-edge and head-edge choices are read by substring. A side not chosen gets
				// noEdge.
				ItemStyle innerEdge = this.LeftLongEdge.CurrentValue.Contains("Innen") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle outerEdge = this.LeftLongEdge.CurrentValue.Contains("Aussen") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle headEdge = this.LeftHeadEdge.CurrentValue.Contains("Ja") ? leftBoard.Sidebar.Style : noEdge;
				float offsetBottom = this.LeftOffsetBottom.Value;
				float offsetTop = this.LeftOffsetTop.Value;
				// Example: height 2400 with bottom offset 20 and top offset 10 gives a 2430 trim,
				// starting at z = −20.
				float trimLength = height + offsetBottom + offsetTop;
				float trimWidth = this.LeftWidth.Value;
				// Example: Sidebar.Left 2800 caps pieces at 2770. A 3000 trim gives
				// ceil(3000/2770) = 2 pieces of 1500, at z = 0 and 1500 when the bottom offset is
				// 0. A trim length of 0 or less gives no pieces.
				float maxPieceLength = leftBoard.Sidebar.Left - 30f;
				float pieceCount = (float)System.Math.Ceiling((double)(trimLength / maxPieceLength));
				float position = -offsetBottom;
				float pieceLength = trimLength / pieceCount;
				// "Einschlagend" sets the trim back by the front recess on y. "Aufschlagend",
				// below, sets it in front of the carcass by the board width and moves it inward by
				// the overlap.
				if (this.LeftStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < (int)pieceCount; index++)
					{
						// Keys run BlLi0, BlLi1, … per piece. For the left trim the outer edge is
						// passed before the inner one; the right trim passes them the other way
						// round.
						leftPanel = Panel3.GetOrCreate(this.placementItem, "Blende links", "BlLi" + index.ToString(), pieceLength, trimWidth, leftBoard.Sidebar, false, outerEdge, innerEdge, headEdge, headEdge, new Vector3(-trimWidth, leftRecessFront, position), Panel3.FrontOrientation);
						leftPanel.IsActive = false;
						new Unit(leftPanel, -60f, trimWidth - 19f, leftPanel.Width + 60f, trimWidth - 19f, 10f, 5f, PanelSide.Front, Side.Mirrored);
						new Piece(leftPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, trimWidth, leftBoard.Sidebar.Width), new Vector3(0f, 0f, 0f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						// The note records overlap and inner edge. Example: "A:0-K:J" for no
						// overlap and an edged inner side, "N" when the inner edge has no size.
						leftPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						position += pieceLength;
						// Surcharge only when a head edge is set. A panel Width over 2000 gives
						// 10, otherwise 5.
						if (headEdge.FontName != noEdge.FontName)
						{
							if ((double)leftPanel.Width > (double)this.twoPersonLengthLimit)
							{
								leftPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								leftPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
				// Overlap variant: the panel x, the Unit line and the strip position all move by
				// the overlap.
				if (this.LeftStop.CurrentValue == "Aufschlagend")
				{
					for (int index = 0; index < (int)pieceCount; index++)
					{
						float overlap = this.LeftOverlap.Value;
						// Example: trim width 100 and overlap 8 put the panel at x = −92.
						leftPanel = Panel3.GetOrCreate(this.placementItem, "Blende links", "BlLi" + index.ToString(), pieceLength, trimWidth, leftBoard.Sidebar, false, outerEdge, innerEdge, headEdge, headEdge, new Vector3(-trimWidth + overlap, -leftBoard.Sidebar.Width, position), Panel3.FrontOrientation);
						leftPanel.IsActive = false;
						new Unit(leftPanel, -60f, trimWidth - 19f - overlap, leftPanel.Width + 60f, trimWidth - 19f - overlap, 10f, 5f, PanelSide.Front, Side.Mirrored);
						new Piece(leftPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, trimWidth - overlap, leftBoard.Sidebar.Width), new Vector3(0f, 0f, 0f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						leftPanel.Note = string.Concat(new string[]
						{
							"A:",
							overlap.ToString(),
							"-K:",
							(innerEdge.Size > 0f) ? "J" : "N"
						});
						position += pieceLength;
						if (headEdge.FontName != noEdge.FontName)
						{
							if ((double)leftPanel.Width > (double)this.twoPersonLengthLimit)
							{
								leftPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								leftPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
			}
			// Visible-side left trim: one or more side-oriented panels covering the carcass depth
			// plus front and back offsets, with no fittings.
			if (this.LeftTrimType.CurrentValue == "Sichtseite")
			{
				ItemStyle frontEdge = this.LeftEdgeSide.CurrentValue.Contains("Vorne") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle backEdge = this.LeftEdgeSide.CurrentValue.Contains("Hinten") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle topEdge = this.LeftEdgeSide.CurrentValue.Contains("Oben") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle bottomEdge = this.LeftEdgeSide.CurrentValue.Contains("Unten") ? leftBoard.Sidebar.Style : noEdge;
				float offsetFront = this.LeftOffsetFront.Value;
				float offsetBack = this.LeftOffsetBack.Value;
				float offsetBottom = this.LeftOffsetBottom.Value;
				float offsetTop = this.LeftOffsetTop.Value;
				float trimLength = height + offsetBottom + offsetTop;
				// Example: depth 560 with front offset 20 and back offset 0 gives 580, placed at y
				// = −20.
				float trimDepth = depth + offsetFront + offsetBack;
				float maxPieceLength = leftBoard.Sidebar.Left - 30f;
				float pieceCount = (float)System.Math.Ceiling((double)(trimLength / maxPieceLength));
				float position = -offsetBottom;
				float pieceLength = trimLength / pieceCount;
				for (int index = 0; index < (int)pieceCount; index++)
				{
					leftPanel = Panel3.GetOrCreate(this.placementItem, "Sichtseite links", "SSL" + index.ToString(), pieceLength, trimDepth, leftBoard.Sidebar, false, frontEdge, backEdge, bottomEdge, topEdge, new Vector3(0f, -offsetFront, position), Panel3.SideOrientation);
					position += pieceLength;
				}
			}
			// Right wall-joint trim, built like the left but at x = width. Its Unit is on the back
			// face and its strip is rotated 180° about z.
			if (this.RightTrimType.CurrentValue == "Wandanschluss")
			{
				ItemStyle innerEdge = this.RightLongEdge.CurrentValue.Contains("Innen") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle outerEdge = this.RightLongEdge.CurrentValue.Contains("Aussen") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle headEdge = this.RightHeadEdge.CurrentValue.Contains("Ja") ? rightBoard.Sidebar.Style : noEdge;
				float offsetBottom = this.RightOffsetBottom.Value;
				float offsetTop = this.RightOffsetTop.Value;
				float trimLength = height + offsetBottom + offsetTop;
				float trimWidth = this.RightWidth.Value;
				float maxPieceLength = rightBoard.Sidebar.Left - 30f;
				float pieceCount = (float)System.Math.Ceiling((double)(trimLength / maxPieceLength));
				float position = -offsetBottom;
				float pieceLength = trimLength / pieceCount;
				if (this.RightStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < (int)pieceCount; index++)
					{
						// Inner and outer edges are passed in the opposite order to the left trim,
						// so each side keeps its inner edge facing the carcass.
						rightPanel = Panel3.GetOrCreate(this.placementItem, "Blende rechts", "BlRe" + index.ToString(), pieceLength, trimWidth, rightBoard.Sidebar, false, innerEdge, outerEdge, headEdge, headEdge, new Vector3(width, rightRecessFront, position), Panel3.FrontOrientation);
						rightPanel.IsActive = false;
						new Unit(rightPanel, -60f, 19f, rightPanel.Width + 60f, 19f, 10f, 5f, PanelSide.Back, Side.Mirrored);
						new Piece(rightPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(pieceLength, 0f, rightBoard.Sidebar.Width), new Vector3(0f, 0f, 180f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						rightPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						position += pieceLength;
						if (headEdge.FontName != noEdge.FontName)
						{
							if ((double)rightPanel.Width > (double)this.twoPersonLengthLimit)
							{
								rightPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								rightPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
				if (this.RightStop.CurrentValue == "Aufschlagend")
				{
					for (int index = 0; index < (int)pieceCount; index++)
					{
						float overlap = this.RightOverlap.Value;
						// Overlap moves the right trim inward to width − overlap. Example: width
						// 1200 and overlap 8 give x = 1192.
						rightPanel = Panel3.GetOrCreate(this.placementItem, "Blende rechts", "BlRe" + index.ToString(), pieceLength, trimWidth, rightBoard.Sidebar, false, innerEdge, outerEdge, headEdge, headEdge, new Vector3(width - overlap, -rightBoard.Sidebar.Width, position), Panel3.FrontOrientation);
						rightPanel.IsActive = false;
						new Unit(rightPanel, -60f, 19f + overlap, rightPanel.Width + 60f, 19f + overlap, 10f, 5f, PanelSide.Back, Side.Mirrored);
						new Piece(rightPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(pieceLength, overlap, rightBoard.Sidebar.Width), new Vector3(0f, 0f, 180f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						rightPanel.Note = string.Concat(new string[]
						{
							"A:",
							overlap.ToString(),
							"-K:",
							(innerEdge.Size > 0f) ? "J" : "N"
						});
						position += pieceLength;
						if (headEdge.FontName != noEdge.FontName)
						{
							if ((double)rightPanel.Width > (double)this.twoPersonLengthLimit)
							{
								rightPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								rightPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
			}
			// Visible-side right trim; its x is width plus the board width.
			if (this.RightTrimType.CurrentValue == "Sichtseite")
			{
				ItemStyle frontEdge = this.RightEdgeSide.CurrentValue.Contains("Vorne") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle backEdge = this.RightEdgeSide.CurrentValue.Contains("Hinten") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle topEdge = this.RightEdgeSide.CurrentValue.Contains("Oben") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle bottomEdge = this.RightEdgeSide.CurrentValue.Contains("Unten") ? rightBoard.Sidebar.Style : noEdge;
				float offsetFront = this.RightOffsetFront.Value;
				float offsetBack = this.RightOffsetBack.Value;
				float offsetBottom = this.RightOffsetBottom.Value;
				float offsetTop = this.RightOffsetTop.Value;
				float trimLength = height + offsetBottom + offsetTop;
				float trimDepth = depth + offsetFront + offsetBack;
				float maxPieceLength = rightBoard.Sidebar.Left - 30f;
				float pieceCount = (float)System.Math.Ceiling((double)(trimLength / maxPieceLength));
				float position = -offsetBottom;
				float pieceLength = trimLength / pieceCount;
				for (int index = 0; index < (int)pieceCount; index++)
				{
					rightPanel = Panel3.GetOrCreate(this.placementItem, "Sichtseite rechts", "SSR" + index.ToString(), pieceLength, trimDepth, rightBoard.Sidebar, false, frontEdge, backEdge, bottomEdge, topEdge, new Vector3(width + rightBoard.Sidebar.Width, -offsetFront, position), Panel3.SideOrientation);
					position += pieceLength;
				}
			}
			// Ceiling trim. Vertical runs along the front and/or back, plus single side panels
			// left and right, chosen by the position words.
			if (this.TopTrimType.CurrentValue == "Deckenanschluss")
			{
				ItemStyle innerEdge = this.TopLongEdge.CurrentValue.Contains("Innen") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle outerEdge = this.TopLongEdge.CurrentValue.Contains("Aussen") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle headEdge = this.TopHeadEdge.CurrentValue.Contains("Ja") ? topBoard.Sidebar.Style : noEdge;
				// Flags are 1 or 0, so they can scale lengths directly in the arithmetic below.
				int atFront = this.TopTrimPosition.CurrentValue.Contains("Vorne") ? 1 : 0;
				int atBack = this.TopTrimPosition.CurrentValue.Contains("Hinten") ? 1 : 0;
				int atLeft = this.TopTrimPosition.CurrentValue.Contains("Links") ? 1 : 0;
				int atRight = this.TopTrimPosition.CurrentValue.Contains("Rechts") ? 1 : 0;
				// Example: width 1200 with zero recesses gives a 1200 run, starting at x =
				// topRecessLeft.
				float trimLength = width - topRecessLeft - topRecessRight;
				float trimDepth = depth - topRecessFront - topRecessBack;
				float trimWidth = this.TopWidth.Value;
				// Each side panel present lowers the cap by 10. Example: Sidebar.Left 2800 with
				// both sides gives 2800 − 30 − 20 = 2750.
				float maxPieceLength = topBoard.Sidebar.Left - 30f - (float)atLeft * 10f - (float)atRight * 10f;
				float pieceCount = (float)System.Math.Ceiling((double)(trimLength / maxPieceLength));
				// The "Einschlagend" stop builds every run chosen by position. The "Aufschlagend"
				// branch further down builds only the front run.
				if (this.TopStop.CurrentValue == "Einschlagend")
				{
					float position = topRecessLeft;
					float pieceLength = trimLength / pieceCount;
					float stripLength = 0f;
					float stripOffset = 0f;
					if (atFront == 1)
					{
						for (int index = 0; index < (int)pieceCount; index++)
						{
							// Keys BlObVo0, BlObVo1, …, placed at z = height and set back by the
							// front recess.
							topFrontPanel = Panel3.GetOrCreate(this.placementItem, "Deckenblende oben", "BlObVo" + index.ToString(), trimWidth, pieceLength, topBoard.Sidebar, true, headEdge, headEdge, innerEdge, outerEdge, new Vector3(position, topRecessFront, height), Panel3.FrontOrientation);
							new Unit(topFrontPanel, 19f, -60f, 19f, topFrontPanel.Height + 60f, 10f, 5f, PanelSide.Front, Side.Mirrored);
							topFrontPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
							topFrontPanel.IsActive = false;
							stripLength = pieceLength;
							stripOffset = 0f;
							// Only the first piece gets the left mitre and only the last gets the
							// right one. The strip loses 69 at each mitred end and starts 69 in on
							// the left. Example: one 1000 piece with both mitres gives an 862
							// strip at offset 69.
							if (atLeft == 1 && index == 0)
							{
								topFrontPanel.TopMitreAngle = -45f;
								stripLength -= 69f;
								stripOffset += 69f;
							}
							if (atRight == 1 && index + 1 == (int)pieceCount)
							{
								topFrontPanel.BottomMitreAngle = -45f;
								stripLength -= 69f;
							}
							new Piece(topFrontPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, stripOffset, topBoard.Sidebar.Width), new Vector3(0f, 0f, 90f), stripLength, Piece.Konturen.FalzLeiste60x19);
							position += pieceLength;
							if (headEdge.FontName != noEdge.FontName)
							{
								if ((double)topFrontPanel.Height > (double)this.twoPersonLengthLimit)
								{
									topFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
								}
								else
								{
									topFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
								}
							}
						}
					}
					// The back run reuses pieceCount and pieceLength from the front and restarts
					// at topRecessLeft. Its y is depth − back recess − board width.
					if (atBack == 1)
					{
						position = topRecessLeft;
						for (int index = 0; index < (int)pieceCount; index++)
						{
							topBackPanel = Panel3.GetOrCreate(this.placementItem, "Deckenblende hinten", "BlObHi" + index.ToString(), trimWidth, pieceLength, topBoard.Sidebar, true, headEdge, headEdge, innerEdge, outerEdge, new Vector3(position, depth - topRecessBack - topBoard.Sidebar.Width, height), Panel3.FrontOrientation);
							new Unit(topBackPanel, 19f, -60f, 19f, topBackPanel.Height + 60f, 10f, 5f, PanelSide.Front, Side.Standard);
							topBackPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
							topBackPanel.IsActive = false;
							stripLength = pieceLength;
							// The back strip is rotated 180° about y, so its offset is counted
							// from the far end. A right mitre therefore pulls the offset back by
							// 69.
							stripOffset = stripLength;
							if (atLeft == 1 && index == 0)
							{
								topBackPanel.TopMitreAngle = 45f;
								stripLength -= 69f;
							}
							if (atRight == 1 && index + 1 == (int)pieceCount)
							{
								topBackPanel.BottomMitreAngle = 45f;
								stripLength -= 69f;
								stripOffset -= 69f;
							}
							new Piece(topBackPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, stripOffset, 0f), new Vector3(0f, 180f, 90f), stripLength, Piece.Konturen.FalzLeiste60x19);
							position += pieceLength;
							if (headEdge.FontName != noEdge.FontName)
							{
								if ((double)topBackPanel.Height > (double)this.twoPersonLengthLimit)
								{
									topBackPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
								}
								else
								{
									topBackPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
								}
							}
						}
					}
					// The single left side panel, placed one board width in from the left recess.
					// Mitres and a 19 strip shortening apply at each end that meets a front or
					// back run.
					if (atLeft == 1)
					{
						position = topRecessLeft + topBoard.Sidebar.Width;
						topLeftPanel = Panel3.GetOrCreate(this.placementItem, "Deckenblende links", "BlObLi", trimWidth, trimDepth, topBoard.Sidebar, true, headEdge, headEdge, innerEdge, outerEdge, new Vector3(position, topRecessFront, height), Panel3.SideOrientation);
						new Unit(topLeftPanel, 19f, -60f, 19f, topLeftPanel.Height + 60f, 10f, 5f, PanelSide.Front, Side.Standard);
						topLeftPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						topLeftPanel.IsActive = false;
						// Example: trimDepth 560 with front and back runs gives a 522 strip at
						// offset 541.
						stripLength = trimDepth;
						stripOffset = stripLength;
						if (atFront == 1)
						{
							topLeftPanel.TopMitreAngle = 45f;
							stripLength -= 19f;
						}
						if (atBack == 1)
						{
							topLeftPanel.BottomMitreAngle = 45f;
							stripLength -= 19f;
							stripOffset -= 19f;
						}
						new Piece(topLeftPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, stripOffset, 0f), new Vector3(0f, 180f, 90f), stripLength, Piece.Konturen.FalzLeiste60x19);
						if (headEdge.FontName != noEdge.FontName)
						{
							if ((double)topLeftPanel.Height > (double)this.twoPersonLengthLimit)
							{
								topLeftPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								topLeftPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
					// The right side panel at width − right recess, mirroring the left. Its strip
					// starts 19 in when a front run is present.
					if (atRight == 1)
					{
						position = width - topRecessRight;
						topRightPanel = Panel3.GetOrCreate(this.placementItem, "Deckenblende rechts", "BlObRe", trimWidth, trimDepth, topBoard.Sidebar, true, headEdge, headEdge, innerEdge, outerEdge, new Vector3(position, topRecessFront, height), Panel3.SideOrientation);
						new Unit(topRightPanel, 19f, -60f, 19f, topRightPanel.Height + 60f, 10f, 5f, PanelSide.Front, Side.Mirrored);
						topRightPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						topRightPanel.IsActive = false;
						stripLength = trimDepth;
						stripOffset = 0f;
						if (atFront == 1)
						{
							topRightPanel.TopMitreAngle = -45f;
							stripLength -= 19f;
							stripOffset += 19f;
						}
						if (atBack == 1)
						{
							topRightPanel.BottomMitreAngle = -45f;
							stripLength -= 19f;
						}
						new Piece(topRightPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, stripOffset, topRightPanel.Thickness), new Vector3(0f, 0f, 90f), stripLength, Piece.Konturen.FalzLeiste60x19);
						if (headEdge.FontName != noEdge.FontName)
						{
							if ((double)topRightPanel.Height > (double)this.twoPersonLengthLimit)
							{
								topRightPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								topRightPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
				// Overlap stop: only front pieces, BlOb0, BlOb1, …, set in front by the board
				// width and lowered by the overlap. RebuildOptions permits this stop only for the
				// "Vorne" position.
				if (this.TopStop.CurrentValue == "Aufschlagend")
				{
					float position = topRecessLeft;
					float pieceLength = trimLength / pieceCount;
					for (int index = 0; index < (int)pieceCount; index++)
					{
						float overlap = this.TopOverlap.Value;
						// Example: height 2400 and overlap 8 put the pieces at z = 2392.
						topFrontPanel = Panel3.GetOrCreate(this.placementItem, "Blende oben", "BlOb" + index.ToString(), trimWidth, pieceLength, topBoard.Sidebar, true, headEdge, headEdge, innerEdge, outerEdge, new Vector3(position, -topBoard.Sidebar.Width, height - overlap), Panel3.FrontOrientation);
						new Unit(topFrontPanel, 19f + overlap, -60f, 19f + overlap, topFrontPanel.Height + 60f, 10f, 5f, PanelSide.Front, Side.Mirrored);
						topFrontPanel.Note = string.Concat(new string[]
						{
							"A:",
							overlap.ToString(),
							"-K:",
							(innerEdge.Size > 0f) ? "J" : "N"
						});
						topFrontPanel.IsActive = false;
						new Piece(topFrontPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(overlap, 0f, topBoard.Sidebar.Width), new Vector3(0f, 0f, 90f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						position += pieceLength;
						if (headEdge.FontName != noEdge.FontName)
						{
							if ((double)topFrontPanel.Height > (double)this.twoPersonLengthLimit)
							{
								topFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								topFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
			}
			// Cover plate: one or more flat pieces at z = height, widened by the left and right
			// offsets and deepened by front and back.
			if (this.TopTrimType.CurrentValue == "Deckplatte")
			{
				ItemStyle frontEdge = this.TopEdge.CurrentValue.Contains("Vorne") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle backEdge = this.TopEdge.CurrentValue.Contains("Hinten") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle leftEdge = this.TopEdge.CurrentValue.Contains("Links") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle rightEdge = this.TopEdge.CurrentValue.Contains("Rechts") ? topBoard.Sidebar.Style : noEdge;
				float offsetFront = this.TopOffsetFront.Value;
				float offsetBack = this.TopOffsetBack.Value;
				float offsetLeft = this.TopOffsetLeft.Value;
				float offsetRight = this.TopOffsetRight.Value;
				// Example: width 1200 and offsets of 100 each give 1400, split by the board cap
				// and starting at x = −100.
				float plateWidth = width + offsetLeft + offsetRight;
				float plateDepth = depth + offsetFront + offsetBack;
				float maxPieceLength = topBoard.Sidebar.Left - 30f;
				float pieceCount = (float)System.Math.Ceiling((double)(plateWidth / maxPieceLength));
				float position = -offsetLeft;
				float pieceLength = plateWidth / pieceCount;
				for (int index = 0; index < (int)pieceCount; index++)
				{
					Panel3.GetOrCreate(this.placementItem, "Deckplatte", "DP" + index.ToString(), pieceLength, plateDepth, topBoard.Sidebar, false, frontEdge, backEdge, leftEdge, rightEdge, new Vector3(position, -offsetFront, height), Panel3.ZeroOrientation);
					position += pieceLength;
				}
			}
			// Plinth edge styles and position flags are worked out before the type is checked, so
			// the legs/board and between-sides branches share them.
			ItemStyle plinthTopEdge = this.PlinthEdge.CurrentValue.Contains("oben") ? plinthTrimBoard.Sidebar.Style : noEdge;
			ItemStyle plinthBottomEdge = this.PlinthEdge.CurrentValue.Contains("unten") ? plinthTrimBoard.Sidebar.Style : noEdge;
			ItemStyle plinthHeadEdge = this.PlinthHeadEdge.CurrentValue.Contains("Ja") ? plinthTrimBoard.Sidebar.Style : noEdge;
			// hasFront counts only an "Einschlagend" front trim, the only front trim placed behind
			// the carcass face. It shapes the side mitres and the board depth. It is reassigned
			// later for the legs.
			int hasFront = (this.PlinthTrimPosition.CurrentValue.Contains("Vorne") && this.PlinthStop.CurrentValue == "Einschlagend") ? 1 : 0;
			int hasBack = this.PlinthTrimPosition.CurrentValue.Contains("Hinten") ? 1 : 0;
			int hasLeft = this.PlinthTrimPosition.CurrentValue.Contains("Links") ? 1 : 0;
			int hasRight = this.PlinthTrimPosition.CurrentValue.Contains("Rechts") ? 1 : 0;
			// Legs and board plinths: front, back, left and right trims by position, plus plates
			// for the board type.
			if (this.PlinthType.CurrentValue == this.PlinthLegs || this.PlinthType.CurrentValue == this.PlinthBoard)
			{
				// Example: width 1200 with the default recesses of −100 left and right gives 1400,
				// starting at x = −100.
				float trimLength = width - recessLeft - recessRight;
				float maxPieceLength = plinthTrimBoard.Sidebar.Left - 30f - (float)hasLeft * 10f - (float)hasRight * 10f;
				float pieceCount = (float)System.Math.Ceiling((double)(trimLength / maxPieceLength));
				float position = recessLeft;
				float pieceLength = trimLength / pieceCount;
				// The front trim is set back by the front recess and hangs below z = 0 by the trim
				// height.
				if (this.PlinthTrimPosition.CurrentValue.Contains("Vorne") && this.PlinthStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < (int)pieceCount; index++)
					{
						plinthFrontPanel = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne", "SoBlVo" + index.ToString(), plinthTrimHeight, pieceLength, plinthTrimBoard.Sidebar, true, plinthHeadEdge, plinthHeadEdge, plinthBottomEdge, plinthTopEdge, new Vector3(position, recessFront, -plinthTrimHeight), Panel3.FrontOrientation);
						// The first piece is mitred only if a left trim meets it, and the last
						// only if a right trim does; other ends get 0.
						if (index == 0)
						{
							plinthFrontPanel.TopMitreAngle = ((hasLeft == 1) ? -45f : 0f);
						}
						if (index + 1 == (int)pieceCount)
						{
							plinthFrontPanel.BottomMitreAngle = ((hasRight == 1) ? -45f : 0f);
						}
						position += pieceLength;
						if (plinthHeadEdge.FontName != noEdge.FontName)
						{
							if ((double)plinthFrontPanel.Height > (double)this.twoPersonLengthLimit)
							{
								plinthFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								plinthFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
				// The overlapping front trim sits in front by the board width and is raised by the
				// overlap. No mitres are set in this case.
				if (this.PlinthTrimPosition.CurrentValue.Contains("Vorne") && this.PlinthStop.CurrentValue == "Aufschlagend")
				{
					float overlap = this.PlinthOverlap.Value;
					for (int index = 0; index < (int)pieceCount; index++)
					{
						plinthFrontPanel = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne", "SoBlVo" + index.ToString(), plinthTrimHeight, pieceLength, plinthTrimBoard.Sidebar, true, plinthHeadEdge, plinthHeadEdge, plinthBottomEdge, plinthTopEdge, new Vector3(position, -plinthTrimBoard.Sidebar.Width, -plinthTrimHeight + overlap), Panel3.FrontOrientation);
						position += pieceLength;
						if (plinthHeadEdge.FontName != noEdge.FontName)
						{
							if ((double)plinthFrontPanel.Height > (double)this.twoPersonLengthLimit)
							{
								plinthFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								plinthFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
				// The back run reuses the front's piece count and length and restarts at the left
				// recess. Its mitres are +45 where the front's are −45.
				if (hasBack == 1)
				{
					position = recessLeft;
					for (int index = 0; index < (int)pieceCount; index++)
					{
						plinthBackPanel = Panel3.GetOrCreate(this.placementItem, "Sockelblende hinten", "SoBlHi" + index.ToString(), plinthTrimHeight, pieceLength, plinthTrimBoard.Sidebar, true, plinthHeadEdge, plinthHeadEdge, plinthBottomEdge, plinthTopEdge, new Vector3(position, depth - recessBack - plinthTrimBoard.Sidebar.Width, -plinthTrimHeight), Panel3.FrontOrientation);
						if (index == 0)
						{
							plinthBackPanel.TopMitreAngle = ((hasLeft == 1) ? 45f : 0f);
						}
						if (index + 1 == (int)pieceCount)
						{
							plinthBackPanel.BottomMitreAngle = ((hasRight == 1) ? 45f : 0f);
						}
						position += pieceLength;
						if (plinthHeadEdge.FontName != noEdge.FontName)
						{
							if ((double)plinthBackPanel.Height > (double)this.twoPersonLengthLimit)
							{
								plinthBackPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								plinthBackPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
				}
				// The left plinth trim spans the depth between the front and back recesses. It is
				// mitred toward front and back only where those trims exist as "Einschlagend"
				// (front) or at all (back).
				if (hasLeft == 1)
				{
					plinthLeftPanel = Panel3.GetOrCreate(this.placementItem, "Sockelblende links", "SoBlLi", plinthTrimHeight, depth - recessFront - recessBack, plinthTrimBoard.Sidebar, true, plinthHeadEdge, plinthHeadEdge, plinthBottomEdge, plinthTopEdge, new Vector3(recessLeft + plinthTrimBoard.Sidebar.Width, recessFront, -plinthTrimHeight), Panel3.SideOrientation);
					plinthLeftPanel.TopMitreAngle = ((hasFront == 1) ? 45f : 0f);
					plinthLeftPanel.BottomMitreAngle = ((hasBack == 1) ? 45f : 0f);
					if (plinthHeadEdge.FontName != noEdge.FontName)
					{
						if ((double)plinthLeftPanel.Height > (double)this.twoPersonLengthLimit)
						{
							plinthLeftPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
						}
						else
						{
							plinthLeftPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
						}
					}
				}
				if (hasRight == 1)
				{
					// The right trim mirrors the left at width − right recess, with negative mitre
					// angles.
					plinthRightPanel = Panel3.GetOrCreate(this.placementItem, "Sockelblende rechts", "SoBlRe", plinthTrimHeight, depth - recessFront - recessBack, plinthTrimBoard.Sidebar, true, plinthHeadEdge, plinthHeadEdge, plinthBottomEdge, plinthTopEdge, new Vector3(width - recessRight, recessFront, -plinthTrimHeight), Panel3.SideOrientation);
					plinthRightPanel.TopMitreAngle = ((hasFront == 1) ? -45f : 0f);
					plinthRightPanel.BottomMitreAngle = ((hasBack == 1) ? -45f : 0f);
					if (plinthHeadEdge.FontName != noEdge.FontName)
					{
						if ((double)plinthRightPanel.Height > (double)this.twoPersonLengthLimit)
						{
							plinthRightPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
						}
						else
						{
							plinthRightPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
						}
					}
				}
				// Plinth board: plates filling the space inside the trims. Their width and depth
				// are reduced by each present trim's board width and by the recesses.
				if (this.PlinthType.CurrentValue == this.PlinthBoard)
				{
					// Negative recesses widen this value. The extra terms below take that back on
					// sides without a trim.
					float plateWidth = width - (float)hasLeft * plinthTrimBoard.Sidebar.Width - (float)hasRight * plinthTrimBoard.Sidebar.Width - recessLeft - recessRight;
					float plateDepth = depth - (float)hasFront * plinthTrimBoard.Sidebar.Width - (float)hasBack * plinthTrimBoard.Sidebar.Width - recessFront - recessBack;
					float extraFront = 0f;
					float extraBack = 0f;
					float extraLeft = 0f;
					float extraRight = 0f;
					// On a side with no trim, a negative recess would push the plate outward, so
					// the plate is pulled back by that amount. Example: width 1200, no side trims,
					// recesses −100 each: 1400 − 200 = 1200, starting at x = −100 + 100 = 0. With
					// "ohne Sockelblende" this correction is skipped.
					if (this.PlinthTrimPosition.CurrentValue != "ohne Sockelblende")
					{
						if (hasFront == 0 && recessFront < 0f)
						{
							extraFront -= recessFront;
						}
						if (hasBack == 0 && recessBack < 0f)
						{
							extraBack -= recessBack;
						}
						if (hasLeft == 0 && recessLeft < 0f)
						{
							extraLeft -= recessLeft;
						}
						if (hasRight == 0 && recessRight < 0f)
						{
							extraRight -= recessRight;
						}
						plateWidth -= extraLeft;
						plateWidth -= extraRight;
						plateDepth -= extraFront;
						plateDepth -= extraBack;
					}
					float maxPlateLength = plinthPlateItem.Left - 30f;
					// pieceCount is recomputed from the plate board's cap and overwrites the trim
					// value. The trim loops above have already used theirs.
					pieceCount = (float)System.Math.Ceiling((double)(plateWidth / maxPlateLength));
					position = recessLeft + (float)hasLeft * plinthTrimBoard.Sidebar.Width + extraLeft;
					float plateLength = plateWidth / pieceCount;
					for (int index = 0; index < (int)pieceCount; index++)
					{
						// Keys SP0, SP1, …. Each plate is collected so the leveler step can attach
						// feet to it.
						plinthPlate = Panel3.GetOrCreate(this.placementItem, "Sockelplatte", "SP" + index.ToString(), plateLength, plateDepth, plinthPlateItem, false, noEdge, noEdge, noEdge, noEdge, new Vector3(position, recessFront + (float)hasFront * plinthTrimBoard.Sidebar.Width + extraFront, -plinthPlateItem.Width), Panel3.ZeroOrientation);
						plinthPlates.Add(plinthPlate);
						position += plateLength;
					}
				}
			}
			// Between-sides plinth: the trim fits between the two carcass sides. Example: width
			// 1200 and side width 19 give 1162, starting at x = 19. Front and back runs share one
			// loop.
			if (this.PlinthType.CurrentValue == this.PlinthBetweenSides)
			{
				float trimLength = width - 2f * sideBoard.Width;
				float maxPieceLength = (plinthTrimBoard.Sidebar.Left - 30f);
				float pieceCount = (float)System.Math.Ceiling((double)(trimLength / maxPieceLength));
				float position = sideBoard.Width;
				float pieceLength = trimLength / pieceCount;
				for (int index = 0; index < (int)pieceCount; index++)
				{
					if (this.PlinthTrimAltPosition.CurrentValue.Contains("Vorne"))
					{
						plinthFrontPanel = Panel3.GetOrCreate(this.placementItem, "Sockelblende vorne", "SoBlVo" + index.ToString(), plinthTrimHeight, pieceLength, plinthTrimBoard.Sidebar, true, plinthHeadEdge, plinthHeadEdge, plinthBottomEdge, plinthTopEdge, new Vector3(position, recessFront, -plinthTrimHeight), Panel3.FrontOrientation);
						if (plinthHeadEdge.FontName != noEdge.FontName)
						{
							if ((double)plinthFrontPanel.Height > (double)this.twoPersonLengthLimit)
							{
								plinthFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								plinthFrontPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
					if (this.PlinthTrimAltPosition.CurrentValue.Contains("Hinten"))
					{
						plinthBackPanel = Panel3.GetOrCreate(this.placementItem, "Sockelblende hinten", "SoBlHi" + index.ToString(), plinthTrimHeight, pieceLength, plinthTrimBoard.Sidebar, true, plinthHeadEdge, plinthHeadEdge, plinthBottomEdge, plinthTopEdge, new Vector3(position, depth - recessBack - plinthTrimBoard.Sidebar.Width, -plinthTrimHeight), Panel3.FrontOrientation);
						if (plinthHeadEdge.FontName != noEdge.FontName)
						{
							if ((double)plinthBackPanel.Height > (double)this.twoPersonLengthLimit)
							{
								plinthBackPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 2 Mann", 2f * this.twoPersonExtraCost);
							}
							else
							{
								plinthBackPanel.values.Add("Extrakosten für 2x Kopfbekantung mit 1 Mann", 2f * this.onePersonExtraCost);
							}
						}
					}
					position += pieceLength;
				}
			}
			// Leveler fittings are built for every plinth type except none, as long as a leveler
			// size is chosen. The board type puts feet on the plates; the other types put them on
			// a virtual underfloor.
			if (this.LevelerType.CurrentValue != "ohne" && this.PlinthType.CurrentValue != this.PlinthNone)
			{
				string footCode = "SVF100";
				// The board type uses no mounting plate code. The other types use "SVFAP".
				string plateCode = (this.PlinthType.CurrentValue == this.PlinthBoard) ? "" : "SVFAP";
				string capCode = "SVFCS";
				// Maps the range label to a foot code. The 100 default is overwritten by every
				// branch, and an unlisted label gives "".
				string levelerType = this.LevelerType.CurrentValue;
				if (levelerType == "ohne")
				{
					footCode = "";
				}
				else if (levelerType == "50 - 60 mm")
				{
					footCode = "SVF50";
				}
				else if (levelerType == "62 - 86 mm")
				{
					footCode = "SVF70";
				}
				else if (levelerType == "74 - 110 mm")
				{
					footCode = "SVF80";
				}
				else if (levelerType == "89 - 125 mm")
				{
					footCode = "SVF100";
				}
				else if (levelerType == "99 - 135 mm")
				{
					footCode = "SVF110";
				}
				else if (levelerType == "119 - 155 mm")
				{
					footCode = "SVF130";
				}
				else if (levelerType == "139 - 175 mm")
				{
					footCode = "SVF140";
				}
				else if (levelerType == "100 - 160 mm")
				{
					footCode = "SVF150";
				}
				else if (levelerType == "169 - 205 mm")
				{
					footCode = "SVF180";
				}
				else
				{
					footCode = "";
				}
				// First gathers foot x positions from every plate into one list. Then it adds
				// fittings to each plate whose span contains a position.
				if (this.PlinthType.CurrentValue == this.PlinthBoard)
				{
					List<float> footPositions = new List<float>();
					foreach (Panel3 plate in plinthPlates)
					{
						// Manual: a foot 40 in from each plate end, plus running sums of the
						// spacings. A sum is kept when it lies at least 120 inside the plate and
						// at least 80 past the last kept sum. lastPosition restarts at 0 for each
						// plate.
						if (manualPositioning)
						{
							footPositions.Add(plate.PositionX + 40f);
							float sum = 0f;
							float lastPosition = 0f;
							foreach (float spacing in this.LevelerPositions.Formatter.Spacings)
							{
								sum += spacing;
								if (sum >= plate.PositionX + 120f && sum <= plate.PositionX + plate.Width - 120f && sum - lastPosition >= 80f)
								{
									footPositions.Add(sum);
									lastPosition = sum;
								}
							}
							footPositions.Add(plate.PositionX + plate.Width - 40f);
						}
						else
						{
							// Automatic: 2 feet plus one per whole 900 of plate width, spread from
							// 40 to width − 40. Example: width 2000 gives 4 feet 640 apart, at 40,
							// 680, 1320 and 1960 from the plate start.
							int footCount = 2 + (int)((double)plate.Width / 900.0);
							float footSpacing = (plate.Width - 80f) / (float)(footCount - 1);
							for (int index = 0; index < footCount; index++)
							{
								if (index == 0)
								{
									footPositions.Add(plate.PositionX + 40f);
								}
								else if (index < footCount - 1)
								{
									footPositions.Add(plate.PositionX + 40f + (float)index * footSpacing);
								}
								else
								{
									footPositions.Add(plate.PositionX + plate.Width - 40f);
								}
							}
						}
					}
					// Positions are matched against each plate's span, ends included. A position
					// on a shared boundary would be fitted to both plates.
					foreach (Panel3 plate in plinthPlates)
					{
						foreach (float footPosition in footPositions)
						{
							if (footPosition >= plate.PositionX && footPosition <= plate.PositionX + plate.Width)
							{
								float localX = footPosition - plate.PositionX;
								new Piece(plate, footCode, footCode, "schwarz", new Vector3(localX, 40f, plate.Thickness), new Vector3());
								new Piece(plate, capCode, capCode, "schwarz", new Vector3(localX, 40f, plate.Thickness), new Vector3());
								// The back foot sits 60 in from the plate's far edge, or 40 when a
								// back trim exists. Example: plate height 500 gives 440 or 460.
								new Piece(plate, footCode, footCode, "schwarz", new Vector3(localX, plate.Height - 60f + (float)hasBack * 20f, plate.Thickness), new Vector3());
								new Piece(plate, capCode, capCode, "schwarz", new Vector3(localX, plate.Height - 60f + (float)hasBack * 20f, plate.Thickness), new Vector3());
								// A BufferPanel is added at each front and back foot position on
								// the plate.
								new BufferPanel(plate, localX, 40f, -1f, 35f, 1f, localX, 0f, Side.Mirrored);
								new BufferPanel(plate, localX, plate.Height - 60f + (float)hasBack * 20f, -1f, 35f, 1f, localX, 0f, Side.Mirrored);
							}
						}
					}
				}
				else
				{
					// Legs and between-sides: foot pairs on a virtual underfloor. Example: width
					// 1200 with recesses −100 each gives 2 + (int)(1400/900) = 3 legs.
					int legCount = 2 + (int)((double)(width - recessLeft - recessRight) / 900.0);
					float firstLeg = (float)hasLeft * plinthTrimBoard.Sidebar.Width + recessLeft + 40f;
					// Clamped so the first leg is never nearer than 40 to x = 0. Example: left
					// recess −100 without a left trim gives −60, clamped to 40.
					if ((double)firstLeg < 40.0)
					{
						firstLeg = 40f;
					}
					// The last leg is clamped to width − 40. Example: width 1200 and right recess
					// −100 give 1260, clamped to 1160, so three legs sit at 40, 600 and 1160.
					float lastLeg = width - recessRight - (float)hasRight * plinthTrimBoard.Sidebar.Width - 40f;
					if ((double)lastLeg > (double)(width - 40f))
					{
						lastLeg = width - 40f;
					}
					float legSpacing = (lastLeg - firstLeg) / (float)(legCount - 1);
					float legPosition = firstLeg;
					List<float> legPositions = new List<float>();
					// Manual: first and last legs are kept. A running sum of spacings is added
					// when it lies at least 80 away from both of them, on either side.
					if (manualPositioning)
					{
						legPositions.Add(firstLeg);
						float sum = 0f;
						foreach (float spacing in this.LevelerPositions.Formatter.Spacings)
						{
							sum += spacing;
							if (sum >= firstLeg + 80f || sum <= firstLeg - 80f)
							{
								if (sum >= lastLeg + 80f || sum <= lastLeg - 80f)
								{
									legPositions.Add(sum);
								}
							}
						}
						legPositions.Add(lastLeg);
					}
					else
					{
						// Evenly spaced legs from firstLeg to lastLeg. The final index adds
						// lastLeg exactly instead of the accumulated sum.
						for (int index = 0; index < legCount; index++)
						{
							if (index == 0)
							{
								legPositions.Add(firstLeg);
								legPosition += legSpacing;
							}
							else
							{
								if (index == legCount - 1)
								{
									legPositions.Add(lastLeg);
									break;
								}
								legPositions.Add(legPosition);
								legPosition += legSpacing;
							}
						}
					}
					// A selectable-off virtual panel at origin, the carcass width by depth, to
					// which the leg fittings are attached.
					Panel3 underfloor = Panel3.GetOrCreate(this.placementItem, "UnterbodenVirtuell", "vUB", width, depth, new DisplayItem(3000f, 3000f, 19f, "", "", false, noEdge), false, noEdge, noEdge, noEdge, noEdge, this.origin, Panel3.ZeroOrientation);
					underfloor.IsSelectable = false;
					underfloor.Joint = SurfaceKind.Virtual;
					foreach (float legX in legPositions)
					{
						// Here the flag reflects whether any front trim panel was created, overlap
						// variant included. Legs move back by the board width when one exists, on
						// top of the 40 inset and the front recess.
						hasFront = (plinthFrontPanel == null) ? 0 : 1;
						new Piece(underfloor, plateCode, plateCode, "schwarz", new Vector3(legX, 40f + recessFront + (float)hasFront * plinthTrimBoard.Sidebar.Width, 0f), new Vector3());
						new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(legX, 40f + recessFront + (float)hasFront * plinthTrimBoard.Sidebar.Width, 0f), new Vector3());
						new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(legX, 40f + recessFront + (float)hasFront * plinthTrimBoard.Sidebar.Width, 0f), new Vector3());
						hasBack = (plinthBackPanel == null) ? 0 : 1;
						// The back pair mirrors the front: 40 in from depth minus the back recess
						// and any back trim, rotated 180° about z.
						new Piece(underfloor, plateCode, plateCode, "schwarz", new Vector3(legX, depth - 40f - recessBack - (float)hasBack * plinthTrimBoard.Sidebar.Width, 0f), new Vector3(0f, 0f, 180f));
						new Piece(underfloor, footCode, footCode, "schwarz", new Vector3(legX, depth - 40f - recessBack - (float)hasBack * plinthTrimBoard.Sidebar.Width, 0f), new Vector3(0f, 0f, 180f));
						new Piece(underfloor, capCode, capCode, "schwarz", new Vector3(legX, depth - 40f - recessBack - (float)hasBack * plinthTrimBoard.Sidebar.Width, 0f), new Vector3(0f, 0f, 180f));
					}
				}
			}
		}
	}
}
