/*
 * Builds the settings list and the 3D geometry for the left, right, top and slope fillers of a
 * carcass under a Roof slope, plus its plinth, skirts and adjustable feet. The constructor creates
 * one control per setting for those five groups and ends by calling BuildPanelList, which appends
 * to the placement item's Values list only the controls that fit the current choices.
 * AddPanelGeometry then reads the same controls, the height, width and depth inputs and the Roof,
 * and emits panels through Panel3.GetOrCreate, with Piece, Unit, outline lines, machinings and
 * foot pieces attached to them. With manual foot positioning, AddPanelGeometry relies on the
 * FootPositions formatter that BuildPanelList creates, so BuildPanelList has to run with the
 * current choices first.
 */
using System;
using System.Collections.Generic;
using graficInterface;

namespace Core
{
	/// <summary>
	/// The constructor ties an instance to one placement item, its three size inputs, a base
	/// position and a Roof. The public control fields let other code reach the material pulldowns
	/// and plinth settings directly. The private controls are only read inside this class.
	/// </summary>
	internal class CarcassPanelBuilder
	{
		/// <summary>
		/// Receives every panel created in AddPanelGeometry, and its Values list is the list
		/// BuildPanelList fills.
		/// </summary>
		private IPlacementItem placementItem;

		/// <summary>
		/// Carcass size inputs. AddPanelGeometry reads their Value on each call, and BuildPanelList
		/// reads widthInput to scale the manual foot positions.
		/// </summary>
		private NumericInput heightInput;

		private NumericInput widthInput;

		private NumericInput depthInput;

		/// <summary>
		/// Used only as the position of the virtual floor panel that carries the feet when the
		/// plinth is not a board.
		/// </summary>
		private Vector3 origin;

		/// <summary>
		/// The placement item's own Values list, taken in the constructor. BuildPanelList only
		/// appends to it.
		/// </summary>
		private List<IValueEntry> values;

		/// <summary>
		/// Slope shape. Its Direction, LeftWallHeight, RightWallHeight, WallWidth, TotalHeight,
		/// RightSlopeRatio and Angle decide which fillers are built and how their ends are cut.
		/// Angle is treated as degrees and turned into radians with PI / 180 at every use.
		/// </summary>
		private Roof roof;

		/// <summary>
		/// Written by BuildPanelList. It holds plinthSkirtHeight.Value when the plinth sits between
		/// the sides and 0 for every other plinth type, including "ohne".
		/// </summary>
		public float BaseOffset;

		/// <summary>
		/// Left filler group. Every control from here up to rightHeader carries the group string
		/// "Korpus#Blende Links". BuildPanelList uses leftType and leftStop to decide which of
		/// these controls are listed.
		/// </summary>
		private SettingItem leftHeader;

		/// <summary>
		/// The exact option texts are compared with == in BuildPanelList and AddPanelGeometry.
		/// Renaming one here without changing those comparisons would hide its controls and skip
		/// its geometry.
		/// </summary>
		private string[] leftTypeOptions;

		private PulldownControl leftType;

		public PulldownControl LeftMaterialType;

		public PulldownControl LeftMaterial;

		/// <summary>
		/// Tested with Contains("Innen") and Contains("Aussen") when the edge styles are picked.
		/// "Innen + Aussen" therefore edges both long sides, and "keine" matches neither.
		/// </summary>
		private string[] leftWallEdgeOptions;

		private PulldownControl leftWallEdge;

		/// <summary>
		/// Tested with Contains for "Vorne", "Hinten", "Oben" and "Unten", so the last option edges
		/// all four sides of the visible side panel.
		/// </summary>
		private string[] leftVisibleEdgeOptions;

		private PulldownControl leftVisibleEdge;

		/// <summary>
		/// With Einschlagend the filler is placed at the front set-back depth. With Aufschlagend it
		/// is placed at minus the board's Sidebar.Width in depth and shifted sideways by the
		/// overlap.
		/// </summary>
		private string[] leftStopOptions;

		private PulldownControl leftStop;

		/// <summary>
		/// Overlap ranges from 0 to 99 with a default of 8. AddPanelGeometry reads it only when the
		/// stop is Aufschlagend and uses 0 otherwise.
		/// </summary>
		private NumericInput leftOverlap;

		private NumericInput leftWidth;

		private SettingItem leftAllowanceHeader;

		/// <summary>
		/// Allowances range from -999 to 999. The visible side panel adds front and back allowances
		/// to the depth, and both left panel types add top and bottom allowances to the length.
		/// </summary>
		private NumericInput leftAllowanceFront;

		private NumericInput leftAllowanceBack;

		private NumericInput leftAllowanceTop;

		private NumericInput leftAllowanceBottom;

		private NumericInput leftSetBackFront;

		/// <summary>
		/// Right filler group, built like the left one. Of the right type controls, only RightType
		/// is public, together with the right material pulldowns.
		/// </summary>
		private SettingItem rightHeader;

		private string[] rightTypeOptions;

		public PulldownControl RightType;

		public PulldownControl RightMaterialType;

		public PulldownControl RightMaterial;

		private string[] rightWallEdgeOptions;

		private PulldownControl rightWallEdge;

		private string[] rightVisibleEdgeOptions;

		private PulldownControl rightVisibleEdge;

		private string[] rightStopOptions;

		private PulldownControl rightStop;

		private NumericInput rightOverlap;

		private NumericInput rightWidth;

		private SettingItem rightAllowanceHeader;

		private NumericInput rightAllowanceFront;

		private NumericInput rightAllowanceBack;

		private NumericInput rightAllowanceTop;

		private NumericInput rightAllowanceBottom;

		private NumericInput rightSetBackFront;

		/// <summary>
		/// Top filler group. Its two non-empty types lead to different geometry. "Deckenanschluss"
		/// is split into strips with stop, overlap and width settings. "Deckplatte" is a flat board
		/// sized from the depth and four allowances.
		/// </summary>
		private SettingItem topHeader;

		private string[] topTypeOptions;

		public PulldownControl TopType;

		public PulldownControl TopMaterialType;

		public PulldownControl TopMaterial;

		private string[] topCeilingEdgeOptions;

		private PulldownControl topCeilingEdge;

		private string[] topCoverEdgeOptions;

		private PulldownControl topCoverEdge;

		private string[] topStopOptions;

		private PulldownControl topStop;

		private NumericInput topOverlap;

		private NumericInput topWidth;

		private SettingItem topAllowanceHeader;

		private NumericInput topAllowanceFront;

		private NumericInput topAllowanceBack;

		/// <summary>
		/// Left and right allowances replace top and bottom here. For "Deckenanschluss" the
		/// allowance on the sloped end is divided by the sine of the roof angle before use.
		/// </summary>
		private NumericInput topAllowanceLeft;

		private NumericInput topAllowanceRight;

		private NumericInput topSetBackFront;

		/// <summary>
		/// Slope filler group. Its type offers only "keine" and "Deckenanschluss". Its geometry in
		/// AddPanelGeometry is built for either roof direction, with no possible-flag check like
		/// the side and top fillers have.
		/// </summary>
		private SettingItem diagonalHeader;

		private string[] diagonalTypeOptions;

		private PulldownControl diagonalType;

		public PulldownControl DiagonalMaterialType;

		public PulldownControl DiagonalMaterial;

		private string[] diagonalCeilingEdgeOptions;

		private PulldownControl diagonalCeilingEdge;

		private string[] diagonalVisibleEdgeOptions;

		private PulldownControl diagonalVisibleEdge;

		private string[] diagonalStopOptions;

		private PulldownControl diagonalStop;

		private NumericInput diagonalOverlap;

		private NumericInput diagonalWidth;

		private SettingItem diagonalAllowanceHeader;

		private NumericInput diagonalAllowanceFront;

		private NumericInput diagonalAllowanceBack;

		private NumericInput diagonalAllowanceTop;

		private NumericInput diagonalAllowanceBottom;

		private NumericInput diagonalSetBackFront;

		private SettingItem plinthHeader;

		/// <summary>
		/// Plinth type labels are kept as fields so the option arrays, the setter below and every
		/// comparison share the same strings.
		/// </summary>
		private string plinthNone;

		private string plinthFeet;

		private string plinthBoard;

		private string plinthBetweenSides;

		private string[] plinthTypeOptions;

		public PulldownControl PlinthType;

		public PulldownControl PlinthSkirtMaterialType;

		public PulldownControl PlinthSkirtMaterial;

		/// <summary>
		/// Skirt edge labels. AddPanelGeometry tests Contains("oben") and Contains("unten"), so
		/// edgeBoth turns on both skirt edges.
		/// </summary>
		private string edgeNone;

		private string edgeTop;

		private string edgeBottom;

		private string edgeBoth;

		private string[] plinthEdgeOptions;

		private PulldownControl plinthEdge;

		private string[] plinthStopOptions;

		private PulldownControl plinthStop;

		private NumericInput plinthOverlap;

		/// <summary>
		/// Foot height labels. "ohne" ends AddPanelGeometry before any foot is placed, and each
		/// other label maps to an article name in the switch there.
		/// </summary>
		private string[] footHeightOptions;

		private PulldownControl footHeight;

		/// <summary>
		/// Selects automatic or manual foot spacing. Manual adds FootPositions to the list and
		/// makes AddPanelGeometry read its Formatter.Spacings.
		/// </summary>
		public PulldownControl PlinthFootPositioning;

		public string PositioningAuto;

		public string PositioningManual;

		public string[] PlinthFootPositioningOptions;

		/// <summary>
		/// Free text for manual foot positions, with "1:1:1" as the default. Its Formatter is
		/// created or re-parsed in BuildPanelList against the current carcass width.
		/// </summary>
		public PanelInputField FootPositions;

		/// <summary>
		/// Skirt height, from 60 to 9999 with a default of 100. It also becomes BaseOffset when the
		/// plinth sits between the sides.
		/// </summary>
		private NumericInput plinthSkirtHeight;

		/// <summary>
		/// Tested with Contains for "Vorne", "Hinten", "Links" and "Rechts" in AddPanelGeometry.
		/// "ohne Sockelblende" matches none of them, so no skirt piece comes from it.
		/// </summary>
		private string[] skirtPositionOptions;

		private PulldownControl skirtPosition;

		/// <summary>
		/// Reduced skirt choice for the between-sides plinth, which only has front and back skirts.
		/// </summary>
		private string[] skirtPositionBetweenOptions;

		private PulldownControl skirtPositionBetween;

		private SettingItem setBackHeader;

		/// <summary>
		/// Plinth set-backs range from -999 to 999; the front defaults to 5 and the back to 20.
		/// Negative values are compensated when the plinth board is sized.
		/// </summary>
		private NumericInput plinthSetBackFront;

		private NumericInput plinthSetBackBack;

		private NumericInput plinthSetBackLeft;

		private NumericInput plinthSetBackRight;

		/// <summary>
		/// Write-only switch for the between-sides plinth option. True offers all four plinth types
		/// and false drops plinthBetweenSides; both paths pass plinthNone to SetOptions. It touches
		/// only PlinthType, so it needs the constructor to have created that control, and it does
		/// not rebuild the Values list.
		/// </summary>
		public bool PlinthBetweenSidesAvailable
		{
			set
			{
				if (value)
				{
					plinthTypeOptions = new string[4] { plinthNone, plinthFeet, plinthBoard, plinthBetweenSides };
					PlinthType.SetOptions(plinthTypeOptions, plinthNone, true);
				}
				else
				{
					plinthTypeOptions = new string[3] { plinthNone, plinthFeet, plinthBoard };
					PlinthType.SetOptions(plinthTypeOptions, plinthNone, true);
				}
			}
		}

		/// <summary>
		/// Stores the size inputs, position, Roof and the item's Values list, then creates every
		/// control with its label, path, default, range and group, and finally fills the list.
		/// Defaults are taken from the option arrays: index 0 for types and stops, index 2
		/// ("keine") for wall and ceiling edges, index 1 ("unten") for the plinth edge and index 4
		/// for the foot height.
		/// </summary>
		public CarcassPanelBuilder(IPlacementItem item, NumericInput height, NumericInput width, NumericInput depth, Vector3 position, Roof roofShape)
		{
			placementItem = item;
			heightInput = height;
			widthInput = width;
			depthInput = depth;
			origin = position;
			// The list object itself is kept, so everything BuildPanelList appends shows up in
			// item.Values.
			values = item.Values;
			// BaseOffset starts at 0 and is set again by BuildPanelList at the end of the
			// constructor.
			BaseOffset = 0f;
			roof = roofShape;
			leftHeader = new SettingItem("Blende links", "Korpus#Blende Links", true);
			leftTypeOptions = new string[3] { "keine", "Wandanschluss", "Sichtseite" };
			leftType = new PulldownControl("BlendeLinksTyp", "Blendenausführung", "", "KORPUS\\BlendeLinks", leftTypeOptions, leftTypeOptions[0], "Korpus#Blende Links", true);
			// Created with null options and a null default, so its choices are not set by this
			// line.
			LeftMaterialType = new PulldownControl("BlendeLinksMaterialTyp", "MaterialTyp Blende links", "", "", (string[])null, (string)null, "Korpus#Blende Links", true, ItemCode.ItemCode08);
			LeftMaterial = new PulldownControl("BlendeLinksMaterial", "Material Blende links", "KORPUS\\BlendeLinks\\MatBlendeWA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Links", true, ItemCode.ItemCode09);
			// The object is constructed with the type and material pulldowns and is not stored
			// here.
			new BoardPulldownControls.Platten_Korpus_19er(LeftMaterialType, LeftMaterial);
			leftWallEdgeOptions = new string[3] { "Innen", "Innen + Aussen", "keine" };
			// Both edge controls share the id "BlendeLinksBekantung". BuildPanelList adds only the
			// one that matches the chosen type, so the list never holds both.
			leftWallEdge = new PulldownControl("BlendeLinksBekantung", "Bekantung", "KORPUS\\BlendeLinks\\MatBlendeWA", "KORPUS\\BlendeLinks\\Bekantung", leftWallEdgeOptions, leftWallEdgeOptions[2], "Korpus#Blende Links", true);
			leftVisibleEdgeOptions = new string[3] { "Vorne", "Vorne + Hinten", "Vorne + Hinten + Oben + Unten" };
			leftVisibleEdge = new PulldownControl("BlendeLinksBekantung", "Bekantung", "KORPUS\\BlendeLinks\\MatBlendeSS", "KORPUS\\BlendeLinks\\Bekantung", leftVisibleEdgeOptions, leftVisibleEdgeOptions[0], "Korpus#Blende Links", true);
			leftStopOptions = new string[2] { "Einschlagend", "Aufschlagend" };
			leftStop = new PulldownControl("BlendeLinksAnschlag", "Anschlag", "", "KORPUS\\BlendeLinks", leftStopOptions, leftStopOptions[0], "Korpus#Blende Links", true);
			// Overlap defaults to 8 within 0 to 99. Width defaults to 100 within 60 to 9999, and
			// that width is the fillerWidth used for every cut and offset of this filler.
			leftOverlap = new NumericInput("BlendeLinksAufschlag", "Aufschlag", "KORPUS\\BlendeLinks\\BlendeWaAufschlag", 8f, 0f, 99f, "Korpus#Blende Links", true);
			leftWidth = new NumericInput("BlendeLinksBreite", "Breite der Blende", "KORPUS\\BlendeLinks\\BlendeWaBreite", 100f, 60f, 9999f, "Korpus#Blende Links", true);
			leftAllowanceHeader = new SettingItem("Aufmaße und Rücksprünge (wird bei \"Schrägen\" automatisch umgerechnet!)", "Korpus#Blende Links", true);
			leftAllowanceFront = new NumericInput("BlendeLinksAufmassVorne", "Aufmass Vorne", "KORPUS\\BlendeLinks\\BlendeAufmVorne", 20f, -999f, 999f, "Korpus#Blende Links", true);
			leftAllowanceBack = new NumericInput("BlendeLinksAufmassHinten", "Aufmass Hinten", "KORPUS\\BlendeLinks\\BlendeAufmHinten", 0f, -999f, 999f, "Korpus#Blende Links", true);
			leftAllowanceTop = new NumericInput("BlendeLinksAufmassOben", "Aufmass Oben", "KORPUS\\BlendeLinks\\BlendeAufmOben", 0f, -999f, 999f, "Korpus#Blende Links", true);
			leftAllowanceBottom = new NumericInput("BlendeLinksAufmassUnten", "Aufmass Unten", "KORPUS\\BlendeLinks\\BlendeAufmUnten", 0f, -999f, 999f, "Korpus#Blende Links", true);
			leftSetBackFront = new NumericInput("BlendeLinksRücksprungVorne", "Rücksprung vorne", "KORPUS\\BlendeLinks\\BlendeWaRsVorne", 0f, -999f, 999f, "Korpus#Blende Links", true);
			// The right group mirrors the left one, with "Rechts" ids and paths and item codes 10
			// and 11.
			rightHeader = new SettingItem("Blende Rechts", "Korpus#Blende Rechts", true);
			rightTypeOptions = new string[3] { "keine", "Wandanschluss", "Sichtseite" };
			RightType = new PulldownControl("BlendeRechtsTyp", "Blendenausführung", "", "KORPUS\\BlendeRechts", rightTypeOptions, rightTypeOptions[0], "Korpus#Blende Rechts", true);
			RightMaterialType = new PulldownControl("BlendeRechtsMaterialTyp", "MaterialTyp Blende rechts", "", "", (string[])null, (string)null, "Korpus#Blende Rechts", true, ItemCode.ItemCode10);
			RightMaterial = new PulldownControl("BlendeRechtsMaterial", "Material Blende Rechts", "KORPUS\\BlendeRechts\\MatBlendeWA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Rechts", true, ItemCode.ItemCode11);
			new BoardPulldownControls.Platten_Korpus_19er(RightMaterialType, RightMaterial);
			rightWallEdgeOptions = new string[3] { "Innen", "Innen + Aussen", "keine" };
			rightWallEdge = new PulldownControl("BlendeRechtsBekantung", "Bekantung", "KORPUS\\BlendeRechts\\MatBlendeWA", "KORPUS\\BlendeRechts\\Bekantung", rightWallEdgeOptions, rightWallEdgeOptions[2], "Korpus#Blende Rechts", true);
			rightVisibleEdgeOptions = new string[3] { "Vorne", "Vorne + Hinten", "Vorne + Hinten + Oben + Unten" };
			rightVisibleEdge = new PulldownControl("BlendeRechtsBekantung", "Bekantung", "KORPUS\\BlendeRechts\\MatBlendeSS", "KORPUS\\BlendeRechts\\Bekantung", rightVisibleEdgeOptions, rightVisibleEdgeOptions[0], "Korpus#Blende Rechts", true);
			rightStopOptions = new string[2] { "Einschlagend", "Aufschlagend" };
			rightStop = new PulldownControl("BlendeRechtsAnschlag", "Anschlag", "", "KORPUS\\BlendeRechts", rightStopOptions, rightStopOptions[0], "Korpus#Blende Rechts", true);
			rightOverlap = new NumericInput("BlendeRechtsAufschlag", "Aufschlag", "KORPUS\\BlendeRechts\\BlendeWaAufschlag", 8f, 0f, 99f, "Korpus#Blende Rechts", true);
			rightWidth = new NumericInput("BlendeRechtsBreite", "Breite der Blende", "KORPUS\\BlendeRechts\\BlendeWaBreite", 100f, 60f, 9999f, "Korpus#Blende Rechts", true);
			rightAllowanceHeader = new SettingItem("Aufmaße und Rücksprünge (wird bei \"Schrägen\" automatisch umgerechnet!)", "Korpus#Blende Rechts", true);
			rightAllowanceFront = new NumericInput("BlendeRechtsAufmassVorne", "Aufmass Vorne", "KORPUS\\BlendeRechts\\BlendeAufmVorne", 20f, -999f, 999f, "Korpus#Blende Rechts", true);
			rightAllowanceBack = new NumericInput("BlendeRechtsAufmassHinten", "Aufmass Hinten", "KORPUS\\BlendeRechts\\BlendeAufmHinten", 0f, -999f, 999f, "Korpus#Blende Rechts", true);
			rightAllowanceTop = new NumericInput("BlendeRechtsAufmassOben", "Aufmass Oben", "KORPUS\\BlendeRechts\\BlendeAufmOben", 0f, -999f, 999f, "Korpus#Blende Rechts", true);
			rightAllowanceBottom = new NumericInput("BlendeRechtsAufmassUnten", "Aufmass Unten", "KORPUS\\BlendeRechts\\BlendeAufmUnten", 0f, -999f, 999f, "Korpus#Blende Rechts", true);
			rightSetBackFront = new NumericInput("BlendeRechtsRücksprungVorne", "Rücksprung vorne", "KORPUS\\BlendeRechts\\BlendeWaRsVorne", 0f, -999f, 999f, "Korpus#Blende Rechts", true);
			topHeader = new SettingItem("Blende Oben", "Korpus#Blende Oben", true);
			// The top uses "Deckenanschluss" and "Deckplatte" in place of the side types, and its
			// edge controls differ to match.
			topTypeOptions = new string[3] { "keine", "Deckenanschluss", "Deckplatte" };
			TopType = new PulldownControl("BlendeObenTyp", "Blendenausführung", "", "KORPUS\\BlendeOben", topTypeOptions, topTypeOptions[0], "Korpus#Blende Oben", true);
			TopMaterialType = new PulldownControl("BlendeObenMaterialTyp", "MaterialTyp Blende oben", "", "", (string[])null, (string)null, "Korpus#Blende Oben", true, ItemCode.ItemCode12);
			TopMaterial = new PulldownControl("BlendeObenMaterial", "Material Blende Oben", "KORPUS\\BlendeOben\\MatBlendeDA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Oben", true, ItemCode.ItemCode13);
			new BoardPulldownControls.Platten_Korpus_19er(TopMaterialType, TopMaterial);
			topCeilingEdgeOptions = new string[3] { "Innen", "Innen + Aussen", "keine" };
			// The ceiling and cover edge controls share the id "BlendeObenBekantung", and only the
			// one that fits TopType is added to the list.
			topCeilingEdge = new PulldownControl("BlendeObenBekantung", "Bekantung", "", "KORPUS\\BlendeOben\\Bekantung", topCeilingEdgeOptions, topCeilingEdgeOptions[2], "Korpus#Blende Oben", true);
			// Tested by Contains for "Vorne", "Hinten", "Links" and "Rechts" when the edges of the
			// cover board are picked.
			topCoverEdgeOptions = new string[4] { "Vorne", "Vorne + Hinten", "Vorne + Links + Rechts", "Vorne + Links + Rechts + Hinten" };
			topCoverEdge = new PulldownControl("BlendeObenBekantung", "Bekantung", "", "KORPUS\\BlendeOben\\Bekantung", topCoverEdgeOptions, topCoverEdgeOptions[0], "Korpus#Blende Oben", true);
			topStopOptions = new string[2] { "Einschlagend", "Aufschlagend" };
			topStop = new PulldownControl("BlendeObenAnschlag", "Anschlag", "", "KORPUS\\BlendeOben", topStopOptions, topStopOptions[0], "Korpus#Blende Oben", true);
			topOverlap = new NumericInput("BlendeObenAufschlag", "Aufschlag", "KORPUS\\BlendeOben\\BlendeDaAufschlag", 8f, 0f, 99f, "Korpus#Blende Oben", true);
			topWidth = new NumericInput("BlendeObenBreite", "Breite der Blende", "KORPUS\\BlendeOben\\BlendeDaBreite", 100f, 60f, 9999f, "Korpus#Blende Oben", true);
			topAllowanceHeader = new SettingItem("Aufmasse Deckplatte (wird bei \"Schrägen\" automatisch umgerechnet!)", "Korpus#Blende Oben", true);
			topAllowanceFront = new NumericInput("BlendeObenAufmassVorne", "Aufmass Vorne", "KORPUS\\BlendeOben\\BlendeAufmVorne", 20f, -999f, 999f, "Korpus#Blende Oben", true);
			topAllowanceBack = new NumericInput("BlendeObenAufmassHinten", "Aufmass Hinten", "KORPUS\\BlendeOben\\BlendeAufmHinten", 0f, -999f, 999f, "Korpus#Blende Oben", true);
			topAllowanceLeft = new NumericInput("BlendeObenAufmassLinks", "Aufmass Links", "KORPUS\\BlendeOben\\BlendeAufmLinks", 0f, -999f, 999f, "Korpus#Blende Oben", true);
			topAllowanceRight = new NumericInput("BlendeObenAufmassRechts", "Aufmass Rechts", "KORPUS\\BlendeOben\\BlendeAufmRechts", 0f, -999f, 999f, "Korpus#Blende Oben", true);
			topSetBackFront = new NumericInput("BlendeObenRücksprungVorne", "Rücksprung Vorne", "KORPUS\\BlendeOben\\BlendeDaRsVorne", 0f, -999f, 999f, "Korpus#Blende Oben", true);
			diagonalHeader = new SettingItem("Blende Schräge", "Korpus#Blende Schräge", true);
			diagonalTypeOptions = new string[2] { "keine", "Deckenanschluss" };
			diagonalType = new PulldownControl("BlendeSchrägeTyp", "Blendenausführung", "", "KORPUS\\BlendeSchräge", diagonalTypeOptions, diagonalTypeOptions[0], "Korpus#Blende Schräge", true);
			// Uses the same item codes, 12 and 13, as the top material pulldowns.
			DiagonalMaterialType = new PulldownControl("BlendeSchrägeMaterialTyp", "MaterialTyp Blende Schräge", "", "", (string[])null, (string)null, "Korpus#Blende Schräge", true, ItemCode.ItemCode12);
			DiagonalMaterial = new PulldownControl("BlendeSchrägeMaterial", "Material Blende Schräge", "KORPUS\\BlendeSchräge\\MatBlendeWA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Schräge", true, ItemCode.ItemCode13);
			new BoardPulldownControls.Platten_Korpus_19er(DiagonalMaterialType, DiagonalMaterial);
			diagonalCeilingEdgeOptions = new string[3] { "Innen", "Innen + Aussen", "keine" };
			diagonalCeilingEdge = new PulldownControl("BlendeSchrägeBekantung", "Bekantung", "KORPUS\\BlendeSchräge\\MatBlendeWA", "KORPUS\\BlendeSchräge\\Bekantung", diagonalCeilingEdgeOptions, diagonalCeilingEdgeOptions[2], "Korpus#Blende Schräge", true);
			diagonalVisibleEdgeOptions = new string[3] { "Vorne", "Vorne + Hinten", "Vorne + Hinten + Oben + Unten" };
			diagonalVisibleEdge = new PulldownControl("BlendeSchrägeBekantung", "Bekantung", "KORPUS\\BlendeSchräge\\MatBlendeSS", "KORPUS\\BlendeSchräge\\Bekantung", diagonalVisibleEdgeOptions, diagonalVisibleEdgeOptions[0], "Korpus#Blende Schräge", true);
			diagonalStopOptions = new string[2] { "Einschlagend", "Aufschlagend" };
			diagonalStop = new PulldownControl("BlendeSchrägeAnschlag", "Anschlag", "", "KORPUS\\BlendeSchräge", diagonalStopOptions, diagonalStopOptions[0], "Korpus#Blende Schräge", true);
			diagonalOverlap = new NumericInput("BlendeSchrägeAufschlag", "Aufschlag", "KORPUS\\BlendeSchräge\\BlendeWaAufschlag", 8f, 0f, 99f, "Korpus#Blende Schräge", true);
			diagonalWidth = new NumericInput("BlendeSchrägeBreite", "Breite der Blende", "KORPUS\\BlendeSchräge\\BlendeWaBreite", 100f, 60f, 9999f, "Korpus#Blende Schräge", true);
			diagonalAllowanceHeader = new SettingItem("Aufmaße und Rücksprünge (wird bei \"Schrägen\" automatisch umgerechnet!)", "Korpus#Blende Schräge", true);
			diagonalAllowanceFront = new NumericInput("BlendeSchrägeAufmassVorne", "Aufmass Vorne", "KORPUS\\BlendeSchräge\\BlendeAufmVorne", 20f, -999f, 999f, "Korpus#Blende Schräge", true);
			diagonalAllowanceBack = new NumericInput("BlendeSchrägeAufmassHinten", "Aufmass Hinten", "KORPUS\\BlendeSchräge\\BlendeAufmHinten", 0f, -999f, 999f, "Korpus#Blende Schräge", true);
			diagonalAllowanceTop = new NumericInput("BlendeSchrägeAufmassOben", "Aufmass Oben", "KORPUS\\BlendeSchräge\\BlendeAufmOben", 0f, -999f, 999f, "Korpus#Blende Schräge", true);
			diagonalAllowanceBottom = new NumericInput("BlendeSchrägeAufmassUnten", "Aufmass Unten", "KORPUS\\BlendeSchräge\\BlendeAufmUnten", 0f, -999f, 999f, "Korpus#Blende Schräge", true);
			diagonalSetBackFront = new NumericInput("BlendeSchrägeRücksprungVorne", "Rücksprung vorne", "KORPUS\\BlendeSchräge\\BlendeWaRsVorne", 0f, -999f, 999f, "Korpus#Blende Schräge", true);
			plinthHeader = new SettingItem("Sockel", "Korpus#Sockel", true);
			// The labels are assigned before the option array, so the array and the later
			// comparisons hold the same strings.
			plinthNone = "ohne";
			plinthFeet = "Stellfüße";
			plinthBoard = "Sockelplatte";
			plinthBetweenSides = "zwischen den Seiten";
			// All four plinth types are offered until PlinthBetweenSidesAvailable is set to false.
			plinthTypeOptions = new string[4] { plinthNone, plinthFeet, plinthBoard, plinthBetweenSides };
			PlinthType = new PulldownControl("SockelTyp", "Sockelausführung", "", "KORPUS\\Sockel", plinthTypeOptions, plinthTypeOptions[0], "Korpus#Sockel", true);
			PlinthSkirtMaterialType = new PulldownControl("SockelBlendenMaterialTyp", "MaterialTyp Sockelblende", "", "", (string[])null, (string)null, "Korpus#Sockel", true, ItemCode.ItemCode14);
			PlinthSkirtMaterial = new PulldownControl("SockelBlendenMaterial", "Material Sockelblende", "KORPUS\\Sockel\\MatBlende", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Sockel", true, ItemCode.ItemCode15);
			new BoardPulldownControls.Platten_Korpus_19er(PlinthSkirtMaterialType, PlinthSkirtMaterial);
			edgeNone = "keine";
			edgeBottom = "unten";
			edgeTop = "oben";
			edgeBoth = "unten + oben";
			// Defaults to index 1, edgeBottom.
			plinthEdgeOptions = new string[4] { edgeNone, edgeBottom, edgeTop, edgeBoth };
			plinthEdge = new PulldownControl("SockelBekantung", "Bekantung", "", "KORPUS\\Sockel\\Bekantung", plinthEdgeOptions, plinthEdgeOptions[1], "Korpus#Sockel", true);
			plinthStopOptions = new string[2] { "Einschlagend", "Aufschlagend" };
			plinthStop = new PulldownControl("SockelAnschlag", "Anschlag", "", "KORPUS\\Sockel", plinthStopOptions, plinthStopOptions[0], "Korpus#Sockel", true);
			plinthOverlap = new NumericInput("SockelAufschlag", "Aufschlag", "KORPUS\\Sockel\\Aufschlag", 8f, 0f, 99f, "Korpus#Sockel", true);
			// Index 4, "89 - 125 mm", is the default foot height and maps to "SVF100" in
			// AddPanelGeometry.
			footHeightOptions = new string[10] { "ohne", "50 - 60 mm", "62 - 86 mm", "74 - 110 mm", "89 - 125 mm", "99 - 135 mm", "119 - 155 mm", "139 - 175 mm", "100 - 160 mm", "169 - 205 mm" };
			footHeight = new PulldownControl("SockelStellfuß", "Sockelverstellfuß", "", "", footHeightOptions, footHeightOptions[4], "Korpus#Sockel", true);
			footHeight = new PulldownControl("SockelStellfuß", "Sockelverstellfuß", "KORPUS\\Sockel\\FussHoehe", "", footHeightOptions, footHeightOptions[4], "Korpus#Sockel", true);
			PositioningAuto = "automatisch";
			PositioningManual = "manuell";
			PlinthFootPositioningOptions = new string[2] { PositioningAuto, PositioningManual };
			PlinthFootPositioning = new PulldownControl("StellfussPositionierung", "Positionierung der Stellfüße", "", "KORPUS\\Sockel\\FussPos", PlinthFootPositioningOptions, PositioningAuto, "Korpus#Sockel", true);
			FootPositions = new PanelInputField("LtStellfuesse", "Positionen der Stellfüße", "KORPUS\\Sockel\\LtFuss", "1:1:1", "Korpus#Sockel", true);
			plinthSkirtHeight = new NumericInput("SockelBlendenHöhe", "Blendenhöhe", "KORPUS\\Sockel\\BlendenBreite", 100f, 60f, 9999f, "Korpus#Sockel", true);
			skirtPositionOptions = new string[10] { "Vorne", "Vorne + Links", "Vorne + Links + Rechts", "Vorne + Links + Hinten", "Vorne + Links + Hinten + Rechts", "Vorne + Rechts", "Vorne + Rechts + Hinten", "Vorne + Hinten", "Hinten", "ohne Sockelblende" };
			skirtPosition = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", "KORPUS\\Sockel\\Blenden", skirtPositionOptions, skirtPositionOptions[0], "Korpus#Sockel", true);
			skirtPositionBetweenOptions = new string[3] { "keine", "Vorne", "Vorne + Hinten" };
			// Shares its id and path with skirtPosition. BuildPanelList adds skirtPosition for the
			// feet and board types and this control only for the between-sides type.
			skirtPositionBetween = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", "KORPUS\\Sockel\\Blenden", skirtPositionBetweenOptions, skirtPositionBetweenOptions[1], "Korpus#Sockel", true);
			setBackHeader = new SettingItem("Blendenrücksprünge (wird bei \"Schrägen\" automatisch umgerechnet!)", "Korpus#Sockel", true);
			plinthSetBackFront = new NumericInput("SockelRücksprungVorne", "Rücksprung vorne", "KORPUS\\Sockel\\RsVorne", 5f, -999f, 999f, "Korpus#Sockel", true);
			plinthSetBackBack = new NumericInput("SockelRücksprungHinten", "Rücksprung hinten", "KORPUS\\Sockel\\RsHinten", 20f, -999f, 999f, "Korpus#Sockel", true);
			plinthSetBackLeft = new NumericInput("SockelRücksprungLinks", "Rücksprung links", "KORPUS\\Sockel\\RsLinks", 0f, -999f, 999f, "Korpus#Sockel", true);
			plinthSetBackRight = new NumericInput("SockelRücksprungRechts", "Rücksprung rechts", "KORPUS\\Sockel\\RsRechts", 0f, -999f, 999f, "Korpus#Sockel", true);
			// This call must stay last, because it reads CurrentValue from the controls created
			// above and appends them to the item's list.
			BuildPanelList();
		}

		/// <summary>
		/// For each group in turn (left, right, top, slope, plinth) it appends the header and the
		/// type control, then the controls that apply to the current choices, in display order.
		/// Along the way it sets the material categories, may force the plinth stop and the front
		/// set-back, prepares the manual foot formatter and sets BaseOffset. It does not clear
		/// values, so every call appends to whatever the list already holds.
		/// </summary>
		public void BuildPanelList()
		{
			values.Add(leftHeader); values.Add(leftType);
			// Everything after the header and type is skipped for "keine". For example,
			// Wandanschluss with Aufschlagend lists header, type, material type, material, wall
			// edge, stop, overlap, width, allowance header and the top and bottom allowances: 11
			// entries.
			if (leftType.CurrentValue != "keine")
			{
				values.Add(LeftMaterialType);
				values.Add(LeftMaterial);
				// The material's category path follows the type: the MatBlendeWA path for a wall
				// connection and the MatBlendeSS path for a visible side.
				if (leftType.CurrentValue == "Wandanschluss")
				{
					values.Add(leftWallEdge);
					LeftMaterial.Category = @"KORPUS\BlendeLinks\MatBlendeWA";
				}
				if (leftType.CurrentValue == "Sichtseite")
				{
					values.Add(leftVisibleEdge);
					LeftMaterial.Category = @"KORPUS\BlendeLinks\MatBlendeSS";
				}
				// Stop, overlap and width apply only to the wall-connection filler, and the
				// overlap only when the stop is Aufschlagend.
				if (leftType.CurrentValue == "Wandanschluss") { values.Add(leftStop); }
				if (leftStop.CurrentValue == "Aufschlagend" && leftType.CurrentValue == "Wandanschluss") { values.Add(leftOverlap); }
				if (leftType.CurrentValue == "Wandanschluss") { values.Add(leftWidth); }

				values.Add(leftAllowanceHeader);
				// The front set-back is listed only for a wall-connection filler with stop
				// Einschlagend. That is the only case in which AddPanelGeometry places the panel
				// at that depth.
				if (leftType.CurrentValue == "Wandanschluss" && leftStop.CurrentValue == "Einschlagend") { values.Add(leftSetBackFront); }
				if (leftType.CurrentValue == "Sichtseite")
				{
					// Front and back allowances belong to the visible side panel, which adds them
					// to the carcass depth.
					values.Add(leftAllowanceFront); values.Add(leftAllowanceBack);
				}
				values.Add(leftAllowanceTop); values.Add(leftAllowanceBottom);
			}
			values.Add(rightHeader);
			values.Add(RightType);
			// The right group follows the same selection rules as the left one.
			if (RightType.CurrentValue != "keine")
			{
				values.Add(RightMaterialType);
				values.Add(RightMaterial);
				if (RightType.CurrentValue == "Wandanschluss")
				{
					values.Add(rightWallEdge);
					RightMaterial.Category = @"KORPUS\BlendeRechts\MatBlendeWA";
				}
				if (RightType.CurrentValue == "Sichtseite")
				{
					values.Add(rightVisibleEdge);
					RightMaterial.Category = @"KORPUS\BlendeRechts\MatBlendeSS";
				}
				if (RightType.CurrentValue == "Wandanschluss") { values.Add(rightStop); }
				if (rightStop.CurrentValue == "Aufschlagend" && RightType.CurrentValue == "Wandanschluss") { values.Add(rightOverlap); }
				if (RightType.CurrentValue == "Wandanschluss") { values.Add(rightWidth); }

				values.Add(rightAllowanceHeader);
				if (RightType.CurrentValue == "Wandanschluss" && rightStop.CurrentValue == "Einschlagend") { values.Add(rightSetBackFront); }
				if (RightType.CurrentValue == "Sichtseite")
				{
					values.Add(rightAllowanceFront); values.Add(rightAllowanceBack);
				}
				values.Add(rightAllowanceTop); values.Add(rightAllowanceBottom);
			}
			values.Add(topHeader);
			values.Add(TopType);
			// "Deckenanschluss" lists the ceiling edge, the stop, the overlap (Aufschlagend only),
			// the width and the front set-back (Einschlagend only). "Deckplatte" lists the cover
			// edge and the front and back allowances. Both types list the left and right
			// allowances.
			if (TopType.CurrentValue != "keine")
			{
				values.Add(TopMaterialType);
				values.Add(TopMaterial);
				if (TopType.CurrentValue == "Deckenanschluss") { values.Add(topCeilingEdge); }
				if (TopType.CurrentValue == "Deckplatte") { values.Add(topCoverEdge); }
				if (TopType.CurrentValue == "Deckenanschluss") { values.Add(topStop); }
				if (topStop.CurrentValue == "Aufschlagend" && TopType.CurrentValue == "Deckenanschluss") { values.Add(topOverlap); }
				if (TopType.CurrentValue == "Deckenanschluss") { values.Add(topWidth); }

				values.Add(topAllowanceHeader);
				if (TopType.CurrentValue == "Deckenanschluss" && topStop.CurrentValue == "Einschlagend") { values.Add(topSetBackFront); }
				if (TopType.CurrentValue == "Deckplatte")
				{
					values.Add(topAllowanceFront); values.Add(topAllowanceBack);
				}
				values.Add(topAllowanceLeft); values.Add(topAllowanceRight);
			}
			values.Add(diagonalHeader);
			values.Add(diagonalType);
			// Follows the left filler's pattern, with "Deckenanschluss" in place of
			// "Wandanschluss".
			if (diagonalType.CurrentValue != "keine")
			{
				values.Add(DiagonalMaterialType);
				values.Add(DiagonalMaterial);
				if (diagonalType.CurrentValue == "Deckenanschluss")
				{
					values.Add(diagonalCeilingEdge);
					DiagonalMaterial.Category = @"KORPUS\BlendeSchräge\MatBlendeWA";
				}
				if (diagonalType.CurrentValue == "Sichtseite")
				{
					values.Add(diagonalVisibleEdge);
					DiagonalMaterial.Category = @"KORPUS\BlendeSchräge\MatBlendeSS";
				}
				if (diagonalType.CurrentValue == "Deckenanschluss") { values.Add(diagonalStop); }
				if (diagonalStop.CurrentValue == "Aufschlagend" && diagonalType.CurrentValue == "Deckenanschluss") { values.Add(diagonalOverlap); }
				if (diagonalType.CurrentValue == "Deckenanschluss") { values.Add(diagonalWidth); }

				values.Add(diagonalAllowanceHeader);
				if (diagonalType.CurrentValue == "Deckenanschluss" && diagonalStop.CurrentValue == "Einschlagend") { values.Add(diagonalSetBackFront); }
				if (diagonalType.CurrentValue == "Sichtseite")
				{
					values.Add(diagonalAllowanceFront); values.Add(diagonalAllowanceBack);
				}
				values.Add(diagonalAllowanceTop); values.Add(diagonalAllowanceBottom);
			}
			values.Add(plinthHeader);
			values.Add(PlinthType);
			// For "ohne" nothing below the type is listed, and BaseOffset drops to 0 in the else
			// branch.
			if (PlinthType.CurrentValue != plinthNone)
			{
				// Any skirt choice other than a front-only skirt forces the stop to Einschlagend,
				// so an overlapping stop stays possible only for a single front skirt. This runs
				// before the stop is read further down and in AddPanelGeometry.
				if (skirtPosition.CurrentValue != "Vorne") { plinthStop.CurrentValue = "Einschlagend"; }
				// The feet and board types share one control set; the between-sides type gets its
				// own set below.
				if (PlinthType.CurrentValue == plinthFeet || PlinthType.CurrentValue == plinthBoard)
				{
					values.Add(skirtPosition);
					values.Add(footHeight);
					values.Add(PlinthFootPositioning);
					// Manual positioning adds the text field and makes sure its Formatter exists
					// and matches the current width, because AddPanelGeometry reads
					// Formatter.Spacings without creating it.
					if (PlinthFootPositioning.CurrentValue == PositioningManual)
					{
						values.Add(FootPositions);
						// On first use a LinearDivision is created from the text, the carcass
						// width and 0. Later calls re-parse the existing formatter with the same
						// arguments.
						if (FootPositions.Formatter == null) { FootPositions.Formatter = new LinearDivision(FootPositions.Text2, widthInput.Value, 0f); }
						else { FootPositions.Formatter.TryParseDivision(FootPositions.Text2, widthInput.Value, 0f); }
					}
					// Skirt height, material, edge and stop are listed only when some skirt is
					// chosen.
					if (skirtPosition.CurrentValue != "ohne Sockelblende")
					{
						values.Add(plinthSkirtHeight);
						values.Add(PlinthSkirtMaterialType);
						values.Add(PlinthSkirtMaterial);
						values.Add(plinthEdge);
						if (skirtPosition.CurrentValue == "Vorne")
						{
							values.Add(plinthStop);
							// When the front skirt overlaps, the front set-back is forced to 0
							// and, because of the check below, is not listed.
							if (plinthStop.CurrentValue == "Aufschlagend")
							{
								values.Add(plinthOverlap);
								plinthSetBackFront.Value = 0f;
							}
						}
					}
					values.Add(setBackHeader);
					// The front set-back is hidden whenever the stop is Aufschlagend. The back,
					// left and right set-backs are always listed for the feet and board types.
					if (plinthStop.CurrentValue != "Aufschlagend")
					{
						values.Add(plinthSetBackFront);
					}
					values.Add(plinthSetBackBack);
					values.Add(plinthSetBackLeft);
					values.Add(plinthSetBackRight);
				}
				// Between the sides only the front and back set-backs are listed, and BaseOffset
				// takes the skirt height. For the feet and board types it is 0.
				if (PlinthType.CurrentValue == plinthBetweenSides)
				{
					values.Add(skirtPositionBetween);
					values.Add(footHeight);
					values.Add(plinthSkirtHeight);
					values.Add(PlinthSkirtMaterialType);
					values.Add(PlinthSkirtMaterial);
					values.Add(plinthEdge);
					values.Add(setBackHeader);
					values.Add(plinthSetBackFront);
					values.Add(plinthSetBackBack);
					BaseOffset = plinthSkirtHeight.Value;
				}
				else { BaseOffset = 0f; }
			}
			else { BaseOffset = 0f; }
		}

		/// <summary>
		/// Creates all filler, cover, slope filler, skirt, plinth-board and foot geometry for the
		/// current choices. sideBoard is read only for its Width in the between-sides plinth. Each
		/// long part is split into count = ceil(length / limit) equal pieces, where the limit is
		/// the board's Sidebar.Left less 30, 40 or 50 depending on the part. The method returns
		/// early when there are no feet or no plinth, and the plinth-board case returns after
		/// attaching its own feet.
		/// </summary>
		public void AddPanelGeometry(DisplayItem sideBoard)
		{
			// leftPossible and rightPossible are cleared when the roof slopes toward that side and
			// roof.LeftWallHeight is 0. topPossible is cleared when roof.RightWallHeight is 0.
			// These flags gate the side and top fillers and change the end cuts of the slope
			// filler and of the skirts.
			bool leftPossible = true;
			if (roof.Direction == SlopeDirection.Left && roof.LeftWallHeight == 0f)
			{
				leftPossible = false;
			}
			bool rightPossible = true;
			if (roof.Direction == SlopeDirection.Right && roof.LeftWallHeight == 0f)
			{
				rightPossible = false;
			}
			bool topPossible = true;
			if (roof.RightWallHeight == 0f)
			{
				topPossible = false;
			}
			// The sizes are read once here, so every part built in one call uses the same values.
			float height = heightInput.Value;
			float width = widthInput.Value;
			float depth = depthInput.Value;
			// Each material's board record is looked up once. Its Sidebar supplies the Width used
			// as a depth offset, the Left used for the split limit and the Style used for edges.
			ReportLayout leftBoard = BoardCatalog.GetBoard(LeftMaterial.CurrentValue);
			Panel3 leftPanel = null;
			float leftSetBack = leftSetBackFront.Value;
			ReportLayout rightBoard = BoardCatalog.GetBoard(RightMaterial.CurrentValue);
			Panel3 rightPanel = null;
			float rightSetBack = rightSetBackFront.Value;
			ReportLayout topBoard = BoardCatalog.GetBoard(TopMaterial.CurrentValue);
			Panel3 topPanel = null;
			float topSetBack = topSetBackFront.Value;
			ReportLayout diagonalBoard = BoardCatalog.GetBoard(DiagonalMaterial.CurrentValue);
			Panel3 diagonalPanel = null;
			float diagonalSetBack = diagonalSetBackFront.Value;
			float skirtHeight = plinthSkirtHeight.Value;
			ReportLayout skirtBoard = BoardCatalog.GetBoard(PlinthSkirtMaterial.CurrentValue);
			Panel3 frontSkirt = null;
			Panel3 backSkirt = null;
			Panel3 leftSkirt = null;
			Panel3 rightSkirt = null;
			Panel3 plinthPanel = null;
			List<Panel3> plinthPanels = new List<Panel3>();
			// Board record for the plinth board pieces, built here rather than looked up. Its Left
			// bounds the piece length and its Width sets how far below 0 the pieces sit.
			DisplayItem plinthBoardItem = new DisplayItem(2800f, 2070f, 25f, "REST-25", "SPAN_ROH", false, new ItemStyle(0f, 0f, "keine", "keine", true));
			float setBackFront = plinthSetBackFront.Value;
			float setBackBack = plinthSetBackBack.Value;
			float setBackLeft = plinthSetBackLeft.Value;
			float setBackRight = plinthSetBackRight.Value;
			// Read once so both foot placement paths agree on the positioning mode.
			bool manualFeet = PlinthFootPositioning.CurrentValue == PositioningManual;
			// Shared no-edge style for every unedged side, and the colour source for every
			// machining below.
			ItemStyle noEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true);
			// Left wall-connection filler. It is skipped when the roof leaves no left wall.
			if (leftPossible && leftType.CurrentValue == "Wandanschluss")
			{
				// The inner and outer edges each take the board's edge style when the pulldown
				// text names them, and fall back to noEdge otherwise.
				ItemStyle innerEdge = ((leftWallEdge.CurrentValue.Contains("Innen")) ? leftBoard.Sidebar.Style : noEdge);
				ItemStyle outerEdge = ((leftWallEdge.CurrentValue.Contains("Aussen")) ? leftBoard.Sidebar.Style : noEdge);
				bool shaped = false;
				// The last piece is cut along the slope when the roof slopes to the left or when
				// there is no top part (RightWallHeight is 0).
				if (roof.Direction == SlopeDirection.Left || roof.RightWallHeight == 0f)
				{
					shaped = true;
				}
				float bottomAllowance = leftAllowanceBottom.Value;
				float topAllowance = leftAllowanceTop.Value;
				float overlap = ((leftStop.CurrentValue == "Aufschlagend") ? leftOverlap.Value : 0f);
				float fillerWidth = leftWidth.Value;
				// The unshaped length is the carcass height plus both allowances; for example 2000
				// + 20 + 10 = 2030.
				float length = height + bottomAllowance + topAllowance;
				if (shaped)
				{
					// On a left slope the length is the wall height plus the bottom allowance plus
					// the top allowance stretched by 1/cos. For example, LeftWallHeight 1800, top
					// allowance 10 and 60° give 1800 + 0 + 10 / 0.5 = 1820. Otherwise it is the
					// roof height at the overlap position plus the rise across the filler width
					// (fillerWidth·tan) plus the stretched top allowance.
					length = ((roof.Direction == SlopeDirection.Left) ? (roof.LeftWallHeight + bottomAllowance + topAllowance / (float)Math.Cos(roof.Angle * Math.PI / 180.0)) : (roof.GetHeightAt(overlap) + bottomAllowance + fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0) + topAllowance / (float)Math.Cos(roof.Angle * Math.PI / 180.0)));
					if (roof.Direction == SlopeDirection.Left && leftStop.CurrentValue == "Aufschlagend")
					{
						// An overlapping filler reaches overlap further out, where the slope adds
						// overlap·tan more length.
						length += overlap * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
					}
				}
				// Split example: a Left of 2800 gives a limit of 2770, so a length of 3000 needs
				// count 2 and each piece is 1500 long. A length of 0 gives count 0, and no piece
				// is made.
				float maxLength = leftBoard.Sidebar.Left - 30f;
				float count = (float)Math.Ceiling(length / maxLength);
				// Pieces are stacked upward from minus the bottom allowance, and each position is
				// advanced by pieceLength.
				float position = -bottomAllowance;
				float pieceLength = length / count;
				if (leftStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						// Each piece gets its own id, "BlLi" plus the index. With Einschlagend it
						// sits at x = -fillerWidth and y = the front set-back.
						leftPanel = Panel3.GetOrCreate(placementItem, "Blende links", "BlLi" + index, pieceLength, fillerWidth, leftBoard.Sidebar, false, outerEdge, innerEdge, noEdge, noEdge, new Vector3(-fillerWidth, leftSetBack, position), Panel3.FrontOrientation);
						leftPanel.IsActive = false;
						// A Unit at y = fillerWidth - 19 and a 60x19 strip piece at y =
						// fillerWidth are attached along the full piece length.
						new Unit(leftPanel, -60f, fillerWidth - 19f, leftPanel.Width + 60f, fillerWidth - 19f, 10f, 5f, PanelSide.Left, Side.Front);
						new Piece(leftPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, fillerWidth, leftBoard.Sidebar.Width), new Vector3(0f, 0f, 0f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						// The note records overlap 0 and then J or N depending on whether the
						// inner edge has a size above 0, for example "A:0-K:J".
						leftPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						position += pieceLength;
						// Only the top piece of a shaped filler gets the slanted outline.
						if (index + 1 == count && shaped)
						{
							Vector2 corner0 = new Vector2(0f, 0f);
							Vector2 corner1 = new Vector2(fillerWidth, 0f);
							// One top corner is lowered by fillerWidth·tan: the corner at x = 0 on
							// a left slope, otherwise the one at x = fillerWidth. For example, a
							// width of 100 at 30° lowers it by about 57.7.
							Vector2 corner2 = ((roof.Direction == SlopeDirection.Left) ? new Vector2(fillerWidth, pieceLength) : new Vector2(fillerWidth, pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0)));
							Vector2 corner3 = ((roof.Direction == SlopeDirection.Left) ? new Vector2(0f, pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0)) : new Vector2(0f, pieceLength));
							// The automatic outline is switched off, the four edges are drawn by
							// hand, and the two top corners are added as measure points.
							leftPanel.annotations.AutoOutline = false;
							leftPanel.annotations.Lines.Add(new DrawingPanel.Linie(leftPanel, corner0, corner1));
							leftPanel.annotations.Lines.Add(new DrawingPanel.Linie(leftPanel, corner1, corner2));
							leftPanel.annotations.Lines.Add(new DrawingPanel.Linie(leftPanel, corner2, corner3));
							leftPanel.annotations.Lines.Add(new DrawingPanel.Linie(leftPanel, corner3, corner0));
							leftPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner2));
							leftPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
							// The machining runs from corner2 to corner3 with each point's Y and X
							// swapped. Any exception from the anchor or the machining is caught
							// and ignored, so the outline and the width change still apply.
							try
							{
								leftPanel.anchor = new Vector3(9f, 9f, 9f);
								leftPanel.Machinings.Add(new Panel3.Machining(new Vector3(corner2.Y, corner2.X, -1f), new Vector3(corner3.Y, corner3.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
							}
							catch (Exception)
							{
							}
							// Width grows by 10 after the cut is recorded.
							leftPanel.Width += 10f;
						}
					}
				}
				// In the overlapping variant, x is shifted by +overlap, y is set to minus the
				// board's Sidebar.Width, and the Unit, the strip and the note all use the overlap.
				if (leftStop.CurrentValue == "Aufschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						leftPanel = Panel3.GetOrCreate(placementItem, "Blende links", "BlLi" + index, pieceLength, fillerWidth, leftBoard.Sidebar, false, outerEdge, innerEdge, noEdge, noEdge, new Vector3(-fillerWidth + overlap, 0f - leftBoard.Sidebar.Width, position), Panel3.FrontOrientation);
						leftPanel.IsActive = false;
						new Unit(leftPanel, -60f, fillerWidth - 19f - overlap, leftPanel.Width + 60f, fillerWidth - 19f - overlap, 10f, 5f, PanelSide.Left, Side.Front);
						new Piece(leftPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, fillerWidth - overlap, leftBoard.Sidebar.Width), new Vector3(0f, 0f, 0f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						// The note carries the overlap value, for example "A:8-K:N" for an overlap
						// of 8 and no inner edge.
						leftPanel.Note = "A:" + overlap + "-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						position += pieceLength;
						if (index + 1 == count && shaped)
						{
							Vector2 corner0 = new Vector2(0f, 0f);
							Vector2 corner1 = new Vector2(fillerWidth, 0f);
							Vector2 corner2 = ((roof.Direction == SlopeDirection.Left) ? new Vector2(fillerWidth, pieceLength) : new Vector2(fillerWidth, pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0)));
							Vector2 corner3 = ((roof.Direction == SlopeDirection.Left) ? new Vector2(0f, pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0)) : new Vector2(0f, pieceLength));
							leftPanel.annotations.AutoOutline = false;
							leftPanel.annotations.Lines.Add(new DrawingPanel.Linie(leftPanel, corner0, corner1));
							leftPanel.annotations.Lines.Add(new DrawingPanel.Linie(leftPanel, corner1, corner2));
							leftPanel.annotations.Lines.Add(new DrawingPanel.Linie(leftPanel, corner2, corner3));
							leftPanel.annotations.Lines.Add(new DrawingPanel.Linie(leftPanel, corner3, corner0));
							leftPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner2));
							leftPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
							try
							{
								leftPanel.anchor = new Vector3(9f, 9f, 9f);
								leftPanel.Machinings.Add(new Panel3.Machining(new Vector3(corner2.Y, corner2.X, -1f), new Vector3(corner3.Y, corner3.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
							}
							catch (Exception)
							{
							}
							leftPanel.Width += 10f;
						}
					}
				}
			}
			// The visible left side is a side-oriented board covering the depth plus the front and
			// back allowances.
			if (leftPossible && leftType.CurrentValue == "Sichtseite")
			{
				ItemStyle frontEdge = ((leftVisibleEdge.CurrentValue.Contains("Vorne")) ? leftBoard.Sidebar.Style : noEdge);
				ItemStyle backEdge = ((leftVisibleEdge.CurrentValue.Contains("Hinten")) ? leftBoard.Sidebar.Style : noEdge);
				ItemStyle topEdge = ((leftVisibleEdge.CurrentValue.Contains("Oben")) ? leftBoard.Sidebar.Style : noEdge);
				ItemStyle bottomEdge = ((leftVisibleEdge.CurrentValue.Contains("Unten")) ? leftBoard.Sidebar.Style : noEdge);
				float frontAllowance = leftAllowanceFront.Value;
				float backAllowance = leftAllowanceBack.Value;
				float bottomAllowance = leftAllowanceBottom.Value;
				float topAllowance = leftAllowanceTop.Value;
				// On a left slope the wall height plus the allowances is used, without the 1/cos
				// stretch of the wall-connection filler.
				float length = height + bottomAllowance + topAllowance;
				if (roof.Direction == SlopeDirection.Left)
				{
					length = roof.LeftWallHeight + bottomAllowance + topAllowance;
				}
				// For example, a depth of 560 with allowances of 20 and 0 gives 580.
				float size = depth + frontAllowance + backAllowance;
				float maxLength = leftBoard.Sidebar.Left - 30f;
				float count = (float)Math.Ceiling(length / maxLength);
				float position = -bottomAllowance;
				float pieceLength = length / count;
				for (int index = 0; index < count; index++)
				{
					// Placed at y = minus the front allowance so that allowance projects forward.
					// The edges are passed in the order front, back, bottom, top.
					leftPanel = Panel3.GetOrCreate(placementItem, "Sichtseite links", "BlLi" + index, pieceLength, size, leftBoard.Sidebar, false, frontEdge, backEdge, bottomEdge, topEdge, new Vector3(0f, 0f - frontAllowance, position), Panel3.SideOrientation);
					position += pieceLength;
				}
			}
			// Right wall-connection filler, mirrored from the left one.
			if (rightPossible && RightType.CurrentValue == "Wandanschluss")
			{
				ItemStyle innerEdge = ((rightWallEdge.CurrentValue.Contains("Innen")) ? rightBoard.Sidebar.Style : noEdge);
				ItemStyle outerEdge = ((rightWallEdge.CurrentValue.Contains("Aussen")) ? rightBoard.Sidebar.Style : noEdge);
				bool shaped = false;
				// Shaped when the roof slopes right or when there is no top part.
				if (roof.Direction == SlopeDirection.Right || roof.RightWallHeight == 0f)
				{
					shaped = true;
				}
				float bottomAllowance = rightAllowanceBottom.Value;
				float topAllowance = rightAllowanceTop.Value;
				float overlap = ((rightStop.CurrentValue == "Aufschlagend") ? rightOverlap.Value : 0f);
				float fillerWidth = rightWidth.Value;
				float length = height + bottomAllowance + topAllowance;
				if (shaped)
				{
					// On a right slope this branch reads roof.LeftWallHeight. Otherwise it uses
					// the roof height at WallWidth minus the overlap, then adds the same tan and
					// 1/cos terms as the left filler.
					length = ((roof.Direction == SlopeDirection.Right) ? (roof.LeftWallHeight + bottomAllowance + topAllowance / (float)Math.Cos(roof.Angle * Math.PI / 180.0)) : (roof.GetHeightAt(roof.WallWidth - overlap) + bottomAllowance + fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0) + topAllowance / (float)Math.Cos(roof.Angle * Math.PI / 180.0)));
					if (roof.Direction == SlopeDirection.Right && rightStop.CurrentValue == "Aufschlagend")
					{
						length += overlap * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
					}
				}
				float maxLength = rightBoard.Sidebar.Left - 30f;
				float count = (float)Math.Ceiling(length / maxLength);
				float position = -bottomAllowance;
				float pieceLength = length / count;
				if (rightStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						// Placed at x = the carcass width. Inner and outer edges are passed in the
						// reverse order of the left filler, and the strip piece starts at x =
						// pieceLength and is rotated 180°.
						rightPanel = Panel3.GetOrCreate(placementItem, "Blende rechts", "BlRe" + index, pieceLength, fillerWidth, rightBoard.Sidebar, false, innerEdge, outerEdge, noEdge, noEdge, new Vector3(width, rightSetBack, position), Panel3.FrontOrientation);
						rightPanel.IsActive = false;
						new Unit(rightPanel, -60f, 19f, rightPanel.Width + 60f, 19f, 10f, 5f, PanelSide.Right, Side.Front);
						new Piece(rightPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(pieceLength, 0f, rightBoard.Sidebar.Width), new Vector3(0f, 0f, 180f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						rightPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						position += pieceLength;
						// The slanted outline uses the same corner choice as the left filler,
						// keyed on a left slope.
						if (index + 1 == count && shaped)
						{
							Vector2 corner0 = new Vector2(0f, 0f);
							Vector2 corner1 = new Vector2(fillerWidth, 0f);
							Vector2 corner2 = ((roof.Direction == SlopeDirection.Left) ? new Vector2(fillerWidth, pieceLength) : new Vector2(fillerWidth, pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0)));
							Vector2 corner3 = ((roof.Direction == SlopeDirection.Left) ? new Vector2(0f, pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0)) : new Vector2(0f, pieceLength));
							rightPanel.annotations.AutoOutline = false;
							rightPanel.annotations.Lines.Add(new DrawingPanel.Linie(rightPanel, corner0, corner1));
							rightPanel.annotations.Lines.Add(new DrawingPanel.Linie(rightPanel, corner1, corner2));
							rightPanel.annotations.Lines.Add(new DrawingPanel.Linie(rightPanel, corner2, corner3));
							rightPanel.annotations.Lines.Add(new DrawingPanel.Linie(rightPanel, corner3, corner0));
							rightPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner2));
							rightPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
							try
							{
								rightPanel.anchor = new Vector3(9f, 9f, 9f);
								rightPanel.Machinings.Add(new Panel3.Machining(new Vector3(corner2.Y, corner2.X, -1f), new Vector3(corner3.Y, corner3.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
							}
							catch (Exception)
							{
							}
							rightPanel.Width += 10f;
						}
					}
				}
				if (rightStop.CurrentValue == "Aufschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						// The overlap shifts the piece to x = width - overlap, and the Unit and
						// the strip move by +overlap.
						rightPanel = Panel3.GetOrCreate(placementItem, "Blende rechts", "BlRe" + index, pieceLength, fillerWidth, rightBoard.Sidebar, false, innerEdge, outerEdge, noEdge, noEdge, new Vector3(width - overlap, 0f - rightBoard.Sidebar.Width, position), Panel3.FrontOrientation);
						rightPanel.IsActive = false;
						new Unit(rightPanel, -60f, 19f + overlap, rightPanel.Width + 60f, 19f + overlap, 10f, 5f, PanelSide.Right, Side.Front);
						new Piece(rightPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(pieceLength, overlap, rightBoard.Sidebar.Width), new Vector3(0f, 0f, 180f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						rightPanel.Note = "A:" + overlap + "-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						position += pieceLength;
						if (index + 1 == count && shaped)
						{
							Vector2 corner0 = new Vector2(0f, 0f);
							Vector2 corner1 = new Vector2(fillerWidth, 0f);
							Vector2 corner2 = ((roof.Direction == SlopeDirection.Left) ? new Vector2(fillerWidth, pieceLength) : new Vector2(fillerWidth, pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0)));
							Vector2 corner3 = ((roof.Direction == SlopeDirection.Left) ? new Vector2(0f, pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0)) : new Vector2(0f, pieceLength));
							rightPanel.annotations.AutoOutline = false;
							rightPanel.annotations.Lines.Add(new DrawingPanel.Linie(rightPanel, corner0, corner1));
							rightPanel.annotations.Lines.Add(new DrawingPanel.Linie(rightPanel, corner1, corner2));
							rightPanel.annotations.Lines.Add(new DrawingPanel.Linie(rightPanel, corner2, corner3));
							rightPanel.annotations.Lines.Add(new DrawingPanel.Linie(rightPanel, corner3, corner0));
							rightPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner2));
							rightPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
							try
							{
								rightPanel.anchor = new Vector3(9f, 9f, 9f);
								rightPanel.Machinings.Add(new Panel3.Machining(new Vector3(corner2.Y, corner2.X, -1f), new Vector3(corner3.Y, corner3.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
							}
							catch (Exception)
							{
							}
							rightPanel.Width += 10f;
						}
					}
				}
			}
			// The visible right side is split the same way as the left, with ids "SSR" plus the
			// index.
			if (rightPossible && RightType.CurrentValue == "Sichtseite")
			{
				ItemStyle frontEdge = ((rightVisibleEdge.CurrentValue.Contains("Vorne")) ? rightBoard.Sidebar.Style : noEdge);
				ItemStyle backEdge = ((rightVisibleEdge.CurrentValue.Contains("Hinten")) ? rightBoard.Sidebar.Style : noEdge);
				ItemStyle topEdge = ((rightVisibleEdge.CurrentValue.Contains("Oben")) ? rightBoard.Sidebar.Style : noEdge);
				ItemStyle bottomEdge = ((rightVisibleEdge.CurrentValue.Contains("Unten")) ? rightBoard.Sidebar.Style : noEdge);
				float frontAllowance = rightAllowanceFront.Value;
				float backAllowance = rightAllowanceBack.Value;
				float bottomAllowance = rightAllowanceBottom.Value;
				float topAllowance = rightAllowanceTop.Value;
				float length = height + bottomAllowance + topAllowance;
				if (roof.Direction == SlopeDirection.Right)
				{
					length = roof.LeftWallHeight + bottomAllowance + topAllowance;
				}
				float size = depth + frontAllowance + backAllowance;
				float maxLength = rightBoard.Sidebar.Left - 30f;
				float count = (float)Math.Ceiling(length / maxLength);
				float position = -bottomAllowance;
				float pieceLength = length / count;
				for (int index = 0; index < count; index++)
				{
					// Placed at x = width plus the board's Sidebar.Width.
					rightPanel = Panel3.GetOrCreate(placementItem, "Sichtseite rechts", "SSR" + index, pieceLength, size, rightBoard.Sidebar, false, frontEdge, backEdge, bottomEdge, topEdge, new Vector3(width + rightBoard.Sidebar.Width, 0f - frontAllowance, position), Panel3.SideOrientation);
					position += pieceLength;
				}
			}
			// Top ceiling filler, built only when the roof has a top part.
			if (topPossible && TopType.CurrentValue == "Deckenanschluss")
			{
				ItemStyle innerEdge = ((topCeilingEdge.CurrentValue.Contains("Innen")) ? topBoard.Sidebar.Style : noEdge);
				ItemStyle outerEdge = ((topCeilingEdge.CurrentValue.Contains("Aussen")) ? topBoard.Sidebar.Style : noEdge);
				// Exactly one of these two flags is set, and every direction other than Left
				// counts as right.
				bool slopeLeft = false;
				bool slopeRight = false;
				if (roof.Direction == SlopeDirection.Left)
				{
					slopeLeft = true;
				}
				else
				{
					slopeRight = true;
				}
				float leftAllowance = topAllowanceLeft.Value;
				if (slopeLeft)
				{
					// The allowance on the sloped end is divided by sin(angle); for example, 10 at
					// 30° becomes 20.
					leftAllowance /= (float)Math.Sin(roof.Angle * Math.PI / 180.0);
				}
				float rightAllowance = topAllowanceRight.Value;
				if (slopeRight)
				{
					rightAllowance /= (float)Math.Sin(roof.Angle * Math.PI / 180.0);
				}
				// On a left slope the flat top starts at WallWidth - RightWallHeight, so the run
				// begins there less the allowance.
				float start = 0f - leftAllowance;
				if (roof.Direction == SlopeDirection.Left)
				{
					start = roof.WallWidth - roof.RightWallHeight - leftAllowance;
				}
				float overlap = ((topStop.CurrentValue == "Aufschlagend") ? topOverlap.Value : 0f);
				float fillerWidth = topWidth.Value;
				// The length is RightWallHeight plus both allowances; for example 900 + 20 + 0 =
				// 920.
				float length = roof.RightWallHeight + leftAllowance + rightAllowance;
				if (topStop.CurrentValue == "Aufschlagend")
				{
					// An overlap adds overlap·RightSlopeRatio to the length. On a left slope that
					// extra sits at the start, so start moves back by the same amount.
					float slopeExtra = overlap * roof.RightSlopeRatio;
					length += slopeExtra;
					if (roof.Direction == SlopeDirection.Left)
					{
						start -= slopeExtra;
					}
				}
				// The top filler uses a margin of 40 instead of 30 for its split limit.
				float maxLength = topBoard.Sidebar.Left - 40f;
				float count = (float)Math.Ceiling(length / maxLength);
				if (topStop.CurrentValue == "Einschlagend")
				{
					float position = start;
					float pieceLength = length / count;
					for (int index = 0; index < count; index++)
					{
						// Sizes are passed in the order fillerWidth, pieceLength with the flag
						// true, and innerEdge and outerEdge go on the long sides. The piece sits
						// at the carcass height and the front set-back.
						topPanel = Panel3.GetOrCreate(placementItem, "Blende oben", "BlOb" + index, fillerWidth, pieceLength, topBoard.Sidebar, true, noEdge, noEdge, innerEdge, outerEdge, new Vector3(position, topSetBack, height), Panel3.FrontOrientation);
						new Unit(topPanel, 19f, -60f, 19f, topPanel.Height + 60f, 10f, 5f, PanelSide.Left, Side.Front);
						topPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						topPanel.IsActive = false;
						new Piece(topPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, 0f, topBoard.Sidebar.Width), new Vector3(0f, 0f, 90f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						position += pieceLength;
						// Only the first piece can get the left slant and only the last piece the
						// right slant. A single piece gets at most one slant, because only one
						// flag is set.
						if (index == 0)
						{
							if (slopeLeft)
							{
								Vector2 corner0 = new Vector2(0f, 0f);
								Vector2 corner1 = new Vector2(pieceLength, 0f);
								Vector2 corner2 = new Vector2(pieceLength, fillerWidth);
								// The left slant starts fillerWidth / tan(angle) in from the
								// corner; for example, 100 at 45° gives 100.
								Vector2 corner3 = new Vector2(fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
								topPanel.annotations.AutoOutline = false;
								topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner0, corner1));
								topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner1, corner2));
								topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner2, corner3));
								topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner3, corner0));
								topPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
								topPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
								try
								{
									// The anchor is placed at pieceLength - 9 for this left-end
									// cut, and TopEdge gets 10 after the cut.
									topPanel.anchor = new Vector3(9f, pieceLength - 9f, 9f);
									topPanel.Machinings.Add(new Panel3.Machining(new Vector3(corner3.Y, corner3.X, -1f), new Vector3(corner0.Y, corner0.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								topPanel.TopEdge = 10f;
							}
						}
						if (index + 1 == count && slopeRight)
						{
							Vector2 corner0 = new Vector2(0f, 0f);
							Vector2 corner1 = new Vector2(pieceLength, 0f);
							// The right slant corner is pulled back from pieceLength by
							// fillerWidth / tan(angle), and BottomEdge gets 10 after the cut.
							Vector2 corner2 = new Vector2(pieceLength - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
							Vector2 corner3 = new Vector2(0f, fillerWidth);
							topPanel.annotations.AutoOutline = false;
							topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner0, corner1));
							topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner1, corner2));
							topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner2, corner3));
							topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner3, corner0));
							topPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
							topPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
							try
							{
								topPanel.anchor = new Vector3(9f, 9f, 9f);
								topPanel.Machinings.Add(new Panel3.Machining(new Vector3(corner1.Y, corner1.X, -1f), new Vector3(corner2.Y, corner2.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
							}
							catch (Exception)
							{
							}
							topPanel.BottomEdge = 10f;
						}
					}
				}
				if (topStop.CurrentValue == "Aufschlagend")
				{
					float position = start;
					float pieceLength = length / count;
					for (int index = 0; index < count; index++)
					{
						// In the overlapping variant, y is minus the board's Sidebar.Width, z is
						// lowered by the overlap, and the Unit and the strip move by the overlap.
						topPanel = Panel3.GetOrCreate(placementItem, "Blende oben", "BlOb" + index, fillerWidth, pieceLength, topBoard.Sidebar, true, noEdge, noEdge, innerEdge, outerEdge, new Vector3(position, 0f - topBoard.Sidebar.Width, height - overlap), Panel3.FrontOrientation);
						new Unit(topPanel, 19f + overlap, -60f, 19f + overlap, topPanel.Height + 60f, 10f, 5f, PanelSide.Left, Side.Front);
						topPanel.Note = "A:" + overlap + "-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						topPanel.IsActive = false;
						new Piece(topPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(overlap, 0f, topBoard.Sidebar.Width), new Vector3(0f, 0f, 90f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						position += pieceLength;
						if (index == 0)
						{
							if (slopeLeft)
							{
								Vector2 corner0 = new Vector2(0f, 0f);
								Vector2 corner1 = new Vector2(pieceLength, 0f);
								Vector2 corner2 = new Vector2(pieceLength, fillerWidth);
								Vector2 corner3 = new Vector2(fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
								topPanel.annotations.AutoOutline = false;
								topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner0, corner1));
								topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner1, corner2));
								topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner2, corner3));
								topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner3, corner0));
								topPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
								topPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
								try
								{
									topPanel.anchor = new Vector3(9f, pieceLength - 9f, 9f);
									topPanel.Machinings.Add(new Panel3.Machining(new Vector3(corner3.Y, corner3.X, -1f), new Vector3(corner0.Y, corner0.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								topPanel.TopEdge = 10f;
							}
						}
						if (index + 1 == count && slopeRight)
						{
							Vector2 corner0 = new Vector2(0f, 0f);
							Vector2 corner1 = new Vector2(pieceLength, 0f);
							Vector2 corner2 = new Vector2(pieceLength - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
							Vector2 corner3 = new Vector2(0f, fillerWidth);
							topPanel.annotations.AutoOutline = false;
							topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner0, corner1));
							topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner1, corner2));
							topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner2, corner3));
							topPanel.annotations.Lines.Add(new DrawingPanel.Linie(topPanel, corner3, corner0));
							topPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
							topPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
							try
							{
								topPanel.anchor = new Vector3(9f, 9f, 9f);
								topPanel.Machinings.Add(new Panel3.Machining(new Vector3(corner1.Y, corner1.X, -1f), new Vector3(corner2.Y, corner2.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
							}
							catch (Exception)
							{
							}
							topPanel.BottomEdge = 10f;
						}
					}
				}
			}
			// Cover board over the top, split along its length.
			if (topPossible && TopType.CurrentValue == "Deckplatte")
			{
				ItemStyle frontEdge = ((topCoverEdge.CurrentValue.Contains("Vorne")) ? topBoard.Sidebar.Style : noEdge);
				ItemStyle backEdge = ((topCoverEdge.CurrentValue.Contains("Hinten")) ? topBoard.Sidebar.Style : noEdge);
				ItemStyle leftEdge = ((topCoverEdge.CurrentValue.Contains("Links")) ? topBoard.Sidebar.Style : noEdge);
				ItemStyle rightEdge = ((topCoverEdge.CurrentValue.Contains("Rechts")) ? topBoard.Sidebar.Style : noEdge);
				float frontAllowance = topAllowanceFront.Value;
				float backAllowance = topAllowanceBack.Value;
				float leftAllowance = topAllowanceLeft.Value;
				float rightAllowance = topAllowanceRight.Value;
				// The allowances are used as entered, without the sine division used for the
				// ceiling filler. For example, RightWallHeight 900 with allowances of 10 and 10
				// gives 920.
				float length = roof.RightWallHeight + leftAllowance + rightAllowance;
				float size = depth + frontAllowance + backAllowance;
				float maxLength = topBoard.Sidebar.Left - 30f;
				float count = (float)Math.Ceiling(length / maxLength);
				// Same start rule as the ceiling filler: -leftAllowance, or WallWidth -
				// RightWallHeight - leftAllowance on a left slope.
				float position = -leftAllowance;
				if (roof.Direction == SlopeDirection.Left)
				{
					position = roof.WallWidth - roof.RightWallHeight - leftAllowance;
				}
				float pieceLength = length / count;
				for (int index = 0; index < count; index++)
				{
					// A flat board (ZeroOrientation) at the carcass height, projecting forward by
					// the front allowance, with ids "DP" plus the index.
					topPanel = Panel3.GetOrCreate(placementItem, "Deckplatte", "DP" + index, pieceLength, size, topBoard.Sidebar, false, frontEdge, backEdge, leftEdge, rightEdge, new Vector3(position, 0f - frontAllowance, height), Panel3.ZeroOrientation);
					position += pieceLength;
				}
			}
			// Slope filler along the roof incline.
			if (diagonalType.CurrentValue == "Deckenanschluss")
			{
				ItemStyle innerEdge = ((diagonalCeilingEdge.CurrentValue.Contains("Innen")) ? diagonalBoard.Sidebar.Style : noEdge);
				ItemStyle outerEdge = ((diagonalCeilingEdge.CurrentValue.Contains("Aussen")) ? diagonalBoard.Sidebar.Style : noEdge);
				// The bottom allowance is stretched by 1/cos, or by 1/sin when the sloped side has
				// no wall; for example, 10 at 30° gives about 11.55 or 20.
				float bottomAllowance = diagonalAllowanceBottom.Value / (float)Math.Cos(roof.Angle * Math.PI / 180.0);
				if ((roof.Direction == SlopeDirection.Left && !leftPossible) || (roof.Direction == SlopeDirection.Right && !rightPossible))
				{
					bottomAllowance = diagonalAllowanceBottom.Value / (float)Math.Sin(roof.Angle * Math.PI / 180.0);
				}
				// The top allowance uses 1/sin when there is a top part and 1/cos when there is
				// none.
				float topAllowance = diagonalAllowanceTop.Value / (float)Math.Sin(roof.Angle * Math.PI / 180.0);
				if (!topPossible)
				{
					topAllowance = diagonalAllowanceTop.Value / (float)Math.Cos(roof.Angle * Math.PI / 180.0);
				}
				float overlap = ((diagonalStop.CurrentValue == "Aufschlagend") ? diagonalOverlap.Value : 0f);
				float fillerWidth = diagonalWidth.Value;
				// The base length is the span WallWidth - RightWallHeight divided by cos, plus
				// both allowances. For example, 2000 - 800 = 1200 at 30° gives about 1385.6 before
				// the allowances.
				float length = (roof.WallWidth - roof.RightWallHeight) / (float)Math.Cos(roof.Angle * Math.PI / 180.0) + bottomAllowance + topAllowance;
				Vector2 start = new Vector2();
				if (roof.Direction == SlopeDirection.Left)
				{
					// Start point on a left slope, in x and height. The last two Y terms add up to
					// fillerWidth·cos, since 1/cos − sin·tan = cos. So start.Y = LeftWallHeight −
					// bottomAllowance·sin + fillerWidth·cos.
					start.X = -bottomAllowance * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
					start.X -= fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
					start.Y = -bottomAllowance * (float)Math.Sin(roof.Angle * Math.PI / 180.0) + roof.LeftWallHeight;
					start.Y += fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0);
					start.Y -= fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0) * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
					// An overlapping filler moves its start and length. With a left wall, start
					// drops by overlap/cos and the length grows by overlap·tan; without one, start
					// moves in x by overlap/sin and the length shrinks by overlap/tan. The top end
					// adds overlap/tan when there is a top part and removes overlap·tan when there
					// is none.
					if (diagonalStop.CurrentValue == "Aufschlagend")
					{
						if (leftPossible)
						{
							start.Y -= overlap / (float)Math.Cos(roof.Angle * Math.PI / 180.0);
							length += overlap * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
						}
						else
						{
							start.X += overlap / (float)Math.Sin(roof.Angle * Math.PI / 180.0);
							length -= overlap / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
						}
						if (topPossible)
						{
							length += overlap / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
						}
						else
						{
							length -= overlap * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
						}
					}
				}
				else
				{
					// On a right slope the run starts at its higher end: x from RightWallHeight
					// and height from TotalHeight, each moved by fillerWidth and the top allowance
					// along the angle.
					start.X = roof.RightWallHeight;
					start.X += fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
					start.X -= topAllowance * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
					start.Y = roof.TotalHeight;
					start.Y += fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
					start.Y += topAllowance * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
					// Overlap on a right slope: the wall end adds overlap·tan, or removes
					// overlap/tan when there is no right wall. With a top part, start.X moves back
					// by overlap/sin and overlap/tan is added; without one, start.Y drops by
					// overlap/cos and overlap·tan is removed.
					if (diagonalStop.CurrentValue == "Aufschlagend")
					{
						if (rightPossible)
						{
							length += overlap * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
						}
						else
						{
							length -= overlap / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
						}
						if (topPossible)
						{
							start.X -= overlap / (float)Math.Sin(roof.Angle * Math.PI / 180.0);
							length += overlap / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
						}
						else
						{
							start.Y -= overlap / (float)Math.Cos(roof.Angle * Math.PI / 180.0);
							length -= overlap * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
						}
					}
				}
				// The rotation about the second axis is −Angle on a left slope and +Angle on a
				// right one; the first axis stays at 270.
				float rotation = -roof.Angle;
				if (roof.Direction == SlopeDirection.Right)
				{
					rotation = roof.Angle;
				}
				// Missing walls extend the run on a left slope. No top part adds fillerWidth·tan.
				// No left wall moves the start back along the slope by fillerWidth/tan and adds
				// that much to the length.
				if (roof.Direction == SlopeDirection.Left)
				{
					if (!topPossible)
					{
						length += fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
					}
					if (!leftPossible)
					{
						start.X -= fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0) * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
						start.Y -= fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0) * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
						length += fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
					}
				}
				else
				{
					// On a right slope, no top part moves the start along the slope by
					// fillerWidth·tan and lengthens the run by the same; no right wall adds
					// fillerWidth/tan.
					if (!topPossible)
					{
						start.X -= fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0) * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
						start.Y += fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0) * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
						length += fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
					}
					if (!rightPossible)
					{
						length += fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
					}
				}
				// The slope filler's margin is 50. For example, a Left of 2800 gives 2750, and a
				// run of 3000 becomes 2 pieces of 1500.
				float maxLength = diagonalBoard.Sidebar.Left - 50f;
				float count = (float)Math.Ceiling(length / maxLength);
				float pieceLength = length / count;
				if (diagonalStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						// Einschlagend pieces sit at the front set-back depth. start is advanced
						// inside the loop, so each piece begins where the previous one ended along
						// the slope.
						diagonalPanel = Panel3.GetOrCreate(placementItem, "Blende Schräge", "BlSchr" + index, pieceLength, fillerWidth, diagonalBoard.Sidebar, false, outerEdge, innerEdge, noEdge, noEdge, new Vector3(start.X, diagonalSetBack, start.Y), new Vector3(270f, rotation, 0f));
						diagonalPanel.IsActive = false;
						new Unit(diagonalPanel, -60f, fillerWidth - 19f, diagonalPanel.Width + 60f, fillerWidth - 19f, 10f, 5f, PanelSide.Left, Side.Front);
						new Piece(diagonalPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, fillerWidth, diagonalBoard.Sidebar.Width), new Vector3(0f, 0f, 0f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						diagonalPanel.Note = "A:0-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						if (roof.Direction == SlopeDirection.Left)
						{
							// On every piece after the first, a line across the width at its start
							// marks the joint.
							if (count > 1f && index != 0)
							{
								Vector2 jointStart = new Vector2(0f, 0f);
								Vector2 jointEnd = new Vector2(fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, jointStart, jointEnd));
							}
							// On a left slope each piece moves start up the incline, by
							// pieceLength·cos in x and pieceLength·sin in height.
							start.X += pieceLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
							start.Y += pieceLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
							// The first piece gets a hand-drawn outline, four measure points and a
							// start cut.
							if (index == 0)
							{
								Vector2 corner0;
								Vector2 corner1;
								Vector2 corner2;
								Vector2 corner3;
								// The four corner cases cover whether a top part and a left wall
								// exist. A missing wall puts corner0 at fillerWidth/sin on the
								// base line and corner3 at the origin; a missing top makes the far
								// end vertical.
								if (topPossible && leftPossible)
								{
									corner0 = new Vector2(fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner1 = new Vector2(corner0.X + length * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y + length * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X - fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner1.Y);
									corner3 = new Vector2(corner0.X, corner0.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
								}
								else if (!topPossible && leftPossible)
								{
									corner0 = new Vector2(fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									float edgeLength = length - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y + edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X, corner1.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner3 = new Vector2(corner0.X, corner0.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
								}
								else if (topPossible && !leftPossible)
								{
									corner0 = new Vector2(fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), 0f);
									float edgeLength = length - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y + edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X - fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner1.Y);
									corner3 = new Vector2(0f, 0f);
								}
								else
								{
									corner0 = new Vector2(fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), 0f);
									float edgeLength = length - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0) - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y + edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X, corner1.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner3 = new Vector2(0f, 0f);
								}
								diagonalPanel.annotations.AutoOutline = false;
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner0, corner1));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner1, corner2));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner2, corner3));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner3, corner0));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner1));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner2));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
								try
								{
									Vector2 cutStart;
									Vector2 cutEnd;
									// With a left wall the start cut runs from (fillerWidth·tan,
									// 0) to (0, fillerWidth); without one it runs from (0, 0) to
									// (fillerWidth/tan, fillerWidth). Failures are ignored, and
									// RightEdge gets 10 afterwards.
									if (leftPossible)
									{
										cutStart = new Vector2(fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0), 0f);
										cutEnd = new Vector2(0f, fillerWidth);
									}
									else
									{
										cutStart = new Vector2(0f, 0f);
										cutEnd = new Vector2(fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
									}
									diagonalPanel.anchor = new Vector3(pieceLength / 2f, 9f, 9f);
									diagonalPanel.Machinings.Add(new Panel3.Machining(new Vector3(cutStart.X, cutStart.Y, -1f), new Vector3(cutEnd.X, cutEnd.Y, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								diagonalPanel.RightEdge = 10f;
							}
							// The last piece gets the end cut, using 1/tan with a top part and tan
							// without, and LeftEdge gets 10 afterwards. When there is a single
							// piece, both the start block and the end block act on the same panel.
							if (index + 1 == count)
							{
								try
								{
									Vector2 cutStart;
									Vector2 cutEnd;
									if (topPossible)
									{
										cutStart = new Vector2(pieceLength, fillerWidth);
										cutEnd = new Vector2(pieceLength - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), 0f);
									}
									else
									{
										cutStart = new Vector2(pieceLength, 0f);
										cutEnd = new Vector2(pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
									}
									diagonalPanel.anchor = new Vector3(pieceLength / 2f, 9f, 9f);
									diagonalPanel.Machinings.Add(new Panel3.Machining(new Vector3(cutStart.X, cutStart.Y, -1f), new Vector3(cutEnd.X, cutEnd.Y, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								diagonalPanel.LeftEdge = 10f;
							}
						}
						else
						{
							// On a right slope the joint line is mirrored in x.
							if (count > 1f && index != 0)
							{
								Vector2 jointStart = new Vector2(0f, 0f);
								Vector2 jointEnd = new Vector2(-fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, jointStart, jointEnd));
							}
							// Right-slope pieces run downward: x grows by pieceLength·cos and the
							// height drops by pieceLength·sin.
							start.X += pieceLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
							start.Y -= pieceLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
							if (index == 0)
							{
								Vector2 corner0;
								Vector2 corner1;
								Vector2 corner2;
								Vector2 corner3;
								// The first piece here is at the higher end, so its outline and
								// start cut depend on topPossible, while the end cut depends on
								// rightPossible.
								if (topPossible && rightPossible)
								{
									corner0 = new Vector2(-fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner1 = new Vector2(corner0.X + length * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y - length * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X, corner1.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner3 = new Vector2(corner0.X + fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner0.Y);
								}
								else if (!topPossible && rightPossible)
								{
									corner0 = new Vector2(0f, -fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									float edgeLength = length - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y - edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X, corner1.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner3 = new Vector2(0f, 0f);
								}
								else if (topPossible && !rightPossible)
								{
									corner0 = new Vector2(-fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									float edgeLength = length - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y - edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X + fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner1.Y);
									corner3 = new Vector2(corner0.X + fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner0.Y);
								}
								else
								{
									corner0 = new Vector2(0f, -fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									float edgeLength = length - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0) - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y - edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X + fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner1.Y);
									corner3 = new Vector2(0f, 0f);
								}
								diagonalPanel.annotations.AutoOutline = false;
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner0, corner1));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner1, corner2));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner2, corner3));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner3, corner0));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner1));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner2));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
								try
								{
									Vector2 cutStart;
									Vector2 cutEnd;
									if (topPossible)
									{
										cutStart = new Vector2(fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), 0f);
										cutEnd = new Vector2(0f, fillerWidth);
									}
									else
									{
										cutStart = new Vector2(0f, 0f);
										cutEnd = new Vector2(fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
									}
									diagonalPanel.anchor = new Vector3(pieceLength / 2f, 9f, 9f);
									diagonalPanel.Machinings.Add(new Panel3.Machining(new Vector3(cutStart.X, cutStart.Y, -1f), new Vector3(cutEnd.X, cutEnd.Y, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								diagonalPanel.RightEdge = 10f;
							}
							if (index + 1 == count)
							{
								try
								{
									Vector2 cutStart;
									Vector2 cutEnd;
									if (rightPossible)
									{
										cutStart = new Vector2(pieceLength, fillerWidth);
										cutEnd = new Vector2(pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0), 0f);
									}
									else
									{
										cutStart = new Vector2(pieceLength, 0f);
										cutEnd = new Vector2(pieceLength - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
									}
									diagonalPanel.anchor = new Vector3(pieceLength / 2f, 9f, 9f);
									diagonalPanel.Machinings.Add(new Panel3.Machining(new Vector3(cutStart.X, cutStart.Y, -1f), new Vector3(cutEnd.X, cutEnd.Y, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								diagonalPanel.LeftEdge = 10f;
							}
						}
					}
				}
				// The overlapping slope filler uses the same run, joint and outline logic. Its
				// depth is minus the board's Sidebar.Width, and its Unit and strip move by the
				// overlap.
				if (diagonalStop.CurrentValue == "Aufschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						// start was not advanced by the Einschlagend loop, because only one of the
						// two stop branches runs.
						diagonalPanel = Panel3.GetOrCreate(placementItem, "Blende Schräge", "BlSchr" + index, pieceLength, fillerWidth, diagonalBoard.Sidebar, false, outerEdge, innerEdge, noEdge, noEdge, new Vector3(start.X, 0f - diagonalBoard.Sidebar.Width, start.Y), new Vector3(270f, rotation, 0f));
						diagonalPanel.IsActive = false;
						new Unit(diagonalPanel, -60f, fillerWidth - 19f - overlap, diagonalPanel.Width + 60f, fillerWidth - 19f - overlap, 10f, 5f, PanelSide.Left, Side.Front);
						new Piece(diagonalPanel, "Falzleiste 60x19mm", "MDF_ROH", new Vector3(0f, fillerWidth - overlap, diagonalBoard.Sidebar.Width), new Vector3(0f, 0f, 0f), pieceLength, Piece.Konturen.FalzLeiste60x19);
						diagonalPanel.Note = "A:" + overlap + "-K:" + ((innerEdge.Size > 0f) ? "J" : "N");
						if (roof.Direction == SlopeDirection.Left)
						{
							if (count > 1f && index != 0)
							{
								Vector2 jointStart = new Vector2(0f, 0f);
								Vector2 jointEnd = new Vector2(fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, jointStart, jointEnd));
							}
							start.X += pieceLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
							start.Y += pieceLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
							if (index == 0)
							{
								Vector2 corner0;
								Vector2 corner1;
								Vector2 corner2;
								Vector2 corner3;
								if (topPossible && leftPossible)
								{
									corner0 = new Vector2(fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner1 = new Vector2(corner0.X + length * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y + length * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X - fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner1.Y);
									corner3 = new Vector2(corner0.X, corner0.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
								}
								else if (!topPossible && leftPossible)
								{
									corner0 = new Vector2(fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									float edgeLength = length - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y + edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X, corner1.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner3 = new Vector2(corner0.X, corner0.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
								}
								else if (topPossible && !leftPossible)
								{
									corner0 = new Vector2(fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), 0f);
									float edgeLength = length - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y + edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X - fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner1.Y);
									corner3 = new Vector2(0f, 0f);
								}
								else
								{
									corner0 = new Vector2(fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), 0f);
									float edgeLength = length - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0) - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y + edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X, corner1.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner3 = new Vector2(0f, 0f);
								}
								diagonalPanel.annotations.AutoOutline = false;
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner0, corner1));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner1, corner2));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner2, corner3));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner3, corner0));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner1));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner2));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
								try
								{
									Vector2 cutStart;
									Vector2 cutEnd;
									if (leftPossible)
									{
										cutStart = new Vector2(fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0), 0f);
										cutEnd = new Vector2(0f, fillerWidth);
									}
									else
									{
										cutStart = new Vector2(0f, 0f);
										cutEnd = new Vector2(fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
									}
									diagonalPanel.anchor = new Vector3(pieceLength / 2f, 9f, 9f);
									diagonalPanel.Machinings.Add(new Panel3.Machining(new Vector3(cutStart.X, cutStart.Y, -1f), new Vector3(cutEnd.X, cutEnd.Y, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								diagonalPanel.RightEdge = 10f;
							}
							if (index + 1 == count)
							{
								try
								{
									Vector2 cutStart;
									Vector2 cutEnd;
									if (topPossible)
									{
										cutStart = new Vector2(pieceLength, fillerWidth);
										cutEnd = new Vector2(pieceLength - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), 0f);
									}
									else
									{
										cutStart = new Vector2(pieceLength, 0f);
										cutEnd = new Vector2(pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
									}
									diagonalPanel.anchor = new Vector3(pieceLength / 2f, 9f, 9f);
									diagonalPanel.Machinings.Add(new Panel3.Machining(new Vector3(cutStart.X, cutStart.Y, -1f), new Vector3(cutEnd.X, cutEnd.Y, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								diagonalPanel.LeftEdge = 10f;
							}
						}
						else
						{
							if (count > 1f && index != 0)
							{
								Vector2 jointStart = new Vector2(0f, 0f);
								Vector2 jointEnd = new Vector2(-fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, jointStart, jointEnd));
							}
							start.X += pieceLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0);
							start.Y -= pieceLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0);
							if (index == 0)
							{
								Vector2 corner0;
								Vector2 corner1;
								Vector2 corner2;
								Vector2 corner3;
								if (topPossible && rightPossible)
								{
									corner0 = new Vector2(-fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner1 = new Vector2(corner0.X + length * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y - length * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X, corner1.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner3 = new Vector2(corner0.X + fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner0.Y);
								}
								else if (!topPossible && rightPossible)
								{
									corner0 = new Vector2(0f, -fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									float edgeLength = length - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y - edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X, corner1.Y + fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									corner3 = new Vector2(0f, 0f);
								}
								else if (topPossible && !rightPossible)
								{
									corner0 = new Vector2(-fillerWidth * (float)Math.Sin(roof.Angle * Math.PI / 180.0), -fillerWidth * (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									float edgeLength = length - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y - edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X + fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner1.Y);
									corner3 = new Vector2(corner0.X + fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner0.Y);
								}
								else
								{
									corner0 = new Vector2(0f, -fillerWidth / (float)Math.Cos(roof.Angle * Math.PI / 180.0));
									float edgeLength = length - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0) - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0);
									corner1 = new Vector2(corner0.X + edgeLength * (float)Math.Cos(roof.Angle * Math.PI / 180.0), corner0.Y - edgeLength * (float)Math.Sin(roof.Angle * Math.PI / 180.0));
									corner2 = new Vector2(corner1.X + fillerWidth / (float)Math.Sin(roof.Angle * Math.PI / 180.0), corner1.Y);
									corner3 = new Vector2(0f, 0f);
								}
								diagonalPanel.annotations.AutoOutline = false;
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner0, corner1));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner1, corner2));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner2, corner3));
								diagonalPanel.annotations.Lines.Add(new DrawingPanel.Linie(diagonalPanel, corner3, corner0));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner1));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner2));
								diagonalPanel.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
								try
								{
									Vector2 cutStart;
									Vector2 cutEnd;
									if (topPossible)
									{
										cutStart = new Vector2(fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), 0f);
										cutEnd = new Vector2(0f, fillerWidth);
									}
									else
									{
										cutStart = new Vector2(0f, 0f);
										cutEnd = new Vector2(fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
									}
									diagonalPanel.anchor = new Vector3(pieceLength / 2f, 9f, 9f);
									diagonalPanel.Machinings.Add(new Panel3.Machining(new Vector3(cutStart.X, cutStart.Y, -1f), new Vector3(cutEnd.X, cutEnd.Y, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								diagonalPanel.RightEdge = 10f;
							}
							if (index + 1 == count)
							{
								try
								{
									Vector2 cutStart;
									Vector2 cutEnd;
									if (rightPossible)
									{
										cutStart = new Vector2(pieceLength, fillerWidth);
										cutEnd = new Vector2(pieceLength - fillerWidth * (float)Math.Tan(roof.Angle * Math.PI / 180.0), 0f);
									}
									else
									{
										cutStart = new Vector2(pieceLength, 0f);
										cutEnd = new Vector2(pieceLength - fillerWidth / (float)Math.Tan(roof.Angle * Math.PI / 180.0), fillerWidth);
									}
									diagonalPanel.anchor = new Vector3(pieceLength / 2f, 9f, 9f);
									diagonalPanel.Machinings.Add(new Panel3.Machining(new Vector3(cutStart.X, cutStart.Y, -1f), new Vector3(cutEnd.X, cutEnd.Y, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
								}
								catch (Exception)
								{
								}
								diagonalPanel.LeftEdge = 10f;
							}
						}
					}
				}
			}
			// The skirt edge styles come from the plinth edge text.
			ItemStyle skirtTopEdge = ((plinthEdge.CurrentValue.Contains("oben")) ? skirtBoard.Sidebar.Style : noEdge);
			ItemStyle skirtBottomEdge = ((plinthEdge.CurrentValue.Contains("unten")) ? skirtBoard.Sidebar.Style : noEdge);
			// A front skirt counts only when it is inset (Einschlagend). An overlapping front
			// skirt is not counted for mitres or for sizing the plinth board.
			int frontCount = ((skirtPosition.CurrentValue.Contains("Vorne") && plinthStop.CurrentValue == "Einschlagend") ? 1 : 0);
			int backCount = (skirtPosition.CurrentValue.Contains("Hinten") ? 1 : 0);
			int leftCount = (skirtPosition.CurrentValue.Contains("Links") ? 1 : 0);
			int rightCount = (skirtPosition.CurrentValue.Contains("Rechts") ? 1 : 0);
			// The feet and board types share the skirt layout, and the board type adds plinth
			// boards after it.
			if (PlinthType.CurrentValue == plinthFeet || PlinthType.CurrentValue == plinthBoard)
			{
				bool slopedLeft = false;
				bool slopedRight = false;
				// A side counts as sloped when the roof slopes toward it, that side has no wall
				// and it has no side skirt.
				if (roof.Direction == SlopeDirection.Left && !leftPossible && leftCount == 0)
				{
					slopedLeft = true;
				}
				if (roof.Direction == SlopeDirection.Right && !rightPossible && rightCount == 0)
				{
					slopedRight = true;
				}
				// The set-back on a sloped side is divided by sin(angle); for example, 10 at 30°
				// becomes 20.
				if (slopedLeft)
				{
					setBackLeft /= (float)Math.Sin(roof.Angle * Math.PI / 180.0);
				}
				if (slopedRight)
				{
					setBackRight /= (float)Math.Sin(roof.Angle * Math.PI / 180.0);
				}
				// The skirt run is the width less both set-backs. A sloped end adds
				// skirtHeight/tan, and on the left the start moves back by the same amount; for
				// example, a height of 100 at 45° adds 100.
				float skirtLength = width - setBackLeft - setBackRight;
				float skirtX = setBackLeft;
				if (slopedLeft)
				{
					skirtLength += skirtHeight / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
					skirtX -= skirtHeight / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
				}
				if (slopedRight)
				{
					skirtLength += skirtHeight / (float)Math.Tan(roof.Angle * Math.PI / 180.0);
				}
				// The split limit is the board's Left less 40, less another 10 for each side
				// skirt.
				float maxSkirtLength = skirtBoard.Sidebar.Left - 40f - leftCount * 10f - rightCount * 10f;
				float skirtCount = (float)Math.Ceiling(skirtLength / maxSkirtLength);
				float skirtPieceLength = skirtLength / skirtCount;
				if (skirtPosition.CurrentValue.Contains("Vorne") && plinthStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < skirtCount; index++)
					{
						// Inset front skirts get ids "SoBlVo" plus the index and sit at the front
						// set-back, below 0 by the skirt height.
						frontSkirt = Panel3.GetOrCreate(placementItem, "Sockelblende vorne", "SoBlVo" + index, skirtHeight, skirtPieceLength, skirtBoard.Sidebar, true, noEdge, noEdge, skirtBottomEdge, skirtTopEdge, new Vector3(skirtX, setBackFront, -skirtHeight), Panel3.FrontOrientation);
						if (index == 0)
						{
							// The first piece is mitred at -45° at its start if a left skirt
							// exists, and the last piece at its end if a right skirt exists.
							frontSkirt.TopMitreAngle = ((leftCount == 1) ? (-45) : 0);
						}
						if (index + 1 == skirtCount)
						{
							frontSkirt.BottomMitreAngle = ((rightCount == 1) ? (-45) : 0);
						}
						skirtX += skirtPieceLength;
						// On a sloped left end the first piece gets a slant with corner3 at
						// skirtHeight/tan, and TopEdge gets 10 after the cut.
						if (slopedLeft && index == 0)
						{
							Vector2 corner0 = new Vector2(0f, 0f);
							Vector2 corner1 = new Vector2(skirtPieceLength, 0f);
							Vector2 corner2 = new Vector2(skirtPieceLength, skirtHeight);
							Vector2 corner3 = new Vector2(skirtHeight / (float)Math.Tan(roof.Angle * Math.PI / 180.0), skirtHeight);
							frontSkirt.annotations.AutoOutline = false;
							frontSkirt.annotations.Lines.Add(new DrawingPanel.Linie(frontSkirt, corner0, corner1));
							frontSkirt.annotations.Lines.Add(new DrawingPanel.Linie(frontSkirt, corner1, corner2));
							frontSkirt.annotations.Lines.Add(new DrawingPanel.Linie(frontSkirt, corner2, corner3));
							frontSkirt.annotations.Lines.Add(new DrawingPanel.Linie(frontSkirt, corner3, corner0));
							frontSkirt.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
							frontSkirt.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
							try
							{
								frontSkirt.anchor = new Vector3(9f, skirtPieceLength - 9f, 9f);
								frontSkirt.Machinings.Add(new Panel3.Machining(new Vector3(corner3.Y, corner3.X, -1f), new Vector3(corner0.Y, corner0.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
							}
							catch (Exception)
							{
							}
							frontSkirt.TopEdge = 10f;
						}
						// On a sloped right end the last piece gets the mirrored slant, and
						// BottomEdge gets 10.
						if (slopedRight && index + 1 == skirtCount)
						{
							Vector2 corner0 = new Vector2(0f, 0f);
							Vector2 corner1 = new Vector2(skirtPieceLength, 0f);
							Vector2 corner2 = new Vector2(skirtPieceLength - skirtHeight / (float)Math.Tan(roof.Angle * Math.PI / 180.0), skirtHeight);
							Vector2 corner3 = new Vector2(0f, skirtHeight);
							frontSkirt.annotations.AutoOutline = false;
							frontSkirt.annotations.Lines.Add(new DrawingPanel.Linie(frontSkirt, corner0, corner1));
							frontSkirt.annotations.Lines.Add(new DrawingPanel.Linie(frontSkirt, corner1, corner2));
							frontSkirt.annotations.Lines.Add(new DrawingPanel.Linie(frontSkirt, corner2, corner3));
							frontSkirt.annotations.Lines.Add(new DrawingPanel.Linie(frontSkirt, corner3, corner0));
							frontSkirt.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner3));
							frontSkirt.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(corner0));
							try
							{
								frontSkirt.anchor = new Vector3(9f, skirtPieceLength - 9f, 9f);
								frontSkirt.Machinings.Add(new Panel3.Machining(new Vector3(corner1.Y, corner1.X, -1f), new Vector3(corner2.Y, corner2.X, -1f), new Vector3(0f, 0f, 21f), new Vector3(0f, 0f, 21f), 0.1f, 0.1f, noEdge.Color));
							}
							catch (Exception)
							{
							}
							frontSkirt.BottomEdge = 10f;
						}
					}
				}
				// Overlapping front skirts get ids "SoBlBo" plus the index. They sit at minus the
				// board's Sidebar.Width in depth, raised by the overlap, with no mitres or slanted
				// ends.
				if (skirtPosition.CurrentValue.Contains("Vorne") && plinthStop.CurrentValue == "Aufschlagend")
				{
					float overlap = plinthOverlap.Value;
					for (int index = 0; index < skirtCount; index++)
					{
						frontSkirt = Panel3.GetOrCreate(placementItem, "Sockelblende vorne", "SoBlBo" + index, skirtHeight, skirtPieceLength, skirtBoard.Sidebar, true, noEdge, noEdge, skirtBottomEdge, skirtTopEdge, new Vector3(skirtX, 0f - skirtBoard.Sidebar.Width, -skirtHeight + overlap), Panel3.FrontOrientation);
						skirtX += skirtPieceLength;
					}
				}
				// Back skirts restart at setBackLeft and use the same piece count and length as
				// the front ones. They are mitred at +45° where side skirts meet them.
				if (backCount == 1)
				{
					skirtX = setBackLeft;
					for (int index = 0; index < skirtCount; index++)
					{
						backSkirt = Panel3.GetOrCreate(placementItem, "Sockelblende hinten", "SoBlHi" + index, skirtHeight, skirtPieceLength, skirtBoard.Sidebar, true, noEdge, noEdge, skirtBottomEdge, skirtTopEdge, new Vector3(skirtX, depth - setBackBack - skirtBoard.Sidebar.Width, -skirtHeight), Panel3.FrontOrientation);
						if (index == 0)
						{
							backSkirt.TopMitreAngle = ((leftCount == 1) ? 45 : 0);
						}
						if (index + 1 == skirtCount)
						{
							backSkirt.BottomMitreAngle = ((rightCount == 1) ? 45 : 0);
						}
						skirtX += skirtPieceLength;
					}
				}
				// Side skirts are single pieces spanning the depth less the front and back
				// set-backs. They are mitred at 45° (left) or -45° (right) at each end that meets
				// an inset front skirt or a back skirt.
				if (leftCount == 1)
				{
					leftSkirt = Panel3.GetOrCreate(placementItem, "Sockelblende links", "SoBlLi", skirtHeight, depth - setBackFront - setBackBack, skirtBoard.Sidebar, true, noEdge, noEdge, skirtBottomEdge, skirtTopEdge, new Vector3(setBackLeft + skirtBoard.Sidebar.Width, setBackFront, -skirtHeight), Panel3.SideOrientation);
					leftSkirt.TopMitreAngle = ((frontCount == 1) ? 45 : 0);
					leftSkirt.BottomMitreAngle = ((backCount == 1) ? 45 : 0);
				}
				if (rightCount == 1)
				{
					rightSkirt = Panel3.GetOrCreate(placementItem, "Sockelblende rechts", "SoBlRe", skirtHeight, depth - setBackFront - setBackBack, skirtBoard.Sidebar, true, noEdge, noEdge, skirtBottomEdge, skirtTopEdge, new Vector3(width - setBackRight, setBackFront, -skirtHeight), Panel3.SideOrientation);
					rightSkirt.TopMitreAngle = ((frontCount == 1) ? (-45) : 0);
					rightSkirt.BottomMitreAngle = ((backCount == 1) ? (-45) : 0);
				}
				// The plinth board fills the area left inside the skirts and set-backs.
				if (PlinthType.CurrentValue == plinthBoard)
				{
					// For example, width 1000 with both side skirts, a board Width of 19 and
					// set-backs of 0 gives 1000 − 19 − 19 = 962.
					float boardWidth = width - leftCount * skirtBoard.Sidebar.Width - rightCount * skirtBoard.Sidebar.Width - setBackLeft - setBackRight;
					float boardDepth = depth - frontCount * skirtBoard.Sidebar.Width - backCount * skirtBoard.Sidebar.Width - setBackFront - setBackBack;
					float frontGap = 0f;
					float backGap = 0f;
					float leftGap = 0f;
					float rightGap = 0f;
					// When some skirt exists, a negative set-back on a side without a skirt feeds
					// a gap that shrinks the board and moves it inward. For example, setBackFront
					// −20 with no front skirt adds 20 to the depth through the set-back and takes
					// it off again through frontGap, and the y offset setBackFront + frontGap
					// becomes 0.
					if (skirtPosition.CurrentValue != "ohne Sockelblende")
					{
						if (frontCount == 0 && setBackFront < 0f)
						{
							frontGap -= setBackFront;
						}
						if (backCount == 0 && setBackBack < 0f)
						{
							backGap -= setBackBack;
						}
						if (leftCount == 0 && setBackLeft < 0f)
						{
							leftGap -= setBackLeft;
						}
						if (rightCount == 0 && setBackRight < 0f)
						{
							rightGap -= setBackRight;
						}
						boardWidth -= leftGap;
						boardWidth -= rightGap;
						boardDepth -= frontGap;
						boardDepth -= backGap;
					}
					// skirtCount is reused here as the board count.
					float maxBoardLength = plinthBoardItem.Left - 30f;
					skirtCount = (float)Math.Ceiling(boardWidth / maxBoardLength);
					skirtX = setBackLeft + leftCount * skirtBoard.Sidebar.Width + leftGap;
					float boardPieceLength = boardWidth / skirtCount;
					for (int index = 0; index < skirtCount; index++)
					{
						// Each board piece is kept in plinthPanels so feet can be attached to it
						// later.
						plinthPanel = Panel3.GetOrCreate(placementItem, "Sockelplatte", "SP" + index, boardPieceLength, boardDepth, plinthBoardItem, false, noEdge, noEdge, noEdge, noEdge, new Vector3(skirtX, setBackFront + frontCount * skirtBoard.Sidebar.Width + frontGap, 0f - plinthBoardItem.Width), Panel3.ZeroOrientation);
						plinthPanels.Add(plinthPanel);
						skirtX += boardPieceLength;
					}
				}
			}
			// Between-sides plinth: the skirts span the space between the side boards.
			if (PlinthType.CurrentValue == plinthBetweenSides)
			{
				// For example, width 800 with a sideBoard Width of 19 gives a run of 762, starting
				// at x = 19.
				float betweenLength = width - 2f * sideBoard.Width;
				float maxBetweenLength = skirtBoard.Sidebar.Left - 30f;
				float betweenCount = (float)Math.Ceiling(betweenLength / maxBetweenLength);
				float betweenX = sideBoard.Width;
				float betweenPieceLength = betweenLength / betweenCount;
				for (int index = 0; index < betweenCount; index++)
				{
					if (skirtPositionBetween.CurrentValue.Contains("Vorne"))
					{
						frontSkirt = Panel3.GetOrCreate(placementItem, "Sockelblende vorne", "SoBlVo" + index, skirtHeight, betweenPieceLength, skirtBoard.Sidebar, true, noEdge, noEdge, skirtBottomEdge, skirtTopEdge, new Vector3(betweenX, setBackFront, -skirtHeight), Panel3.FrontOrientation);
					}
					if (skirtPositionBetween.CurrentValue.Contains("Hinten"))
					{
						backSkirt = Panel3.GetOrCreate(placementItem, "Sockelblende hinten", "SoBlHi" + index, skirtHeight, betweenPieceLength, skirtBoard.Sidebar, true, noEdge, noEdge, skirtBottomEdge, skirtTopEdge, new Vector3(betweenX, depth - setBackBack - skirtBoard.Sidebar.Width, -skirtHeight), Panel3.FrontOrientation);
					}
					betweenX += betweenPieceLength;
				}
			}
			// Nothing more is built when there is no plinth or no foot height.
			if (footHeight.CurrentValue == "ohne" || PlinthType.CurrentValue == plinthNone)
			{
				return;
			}
			string footArticle = "SVF100";
			// The base plate is empty for the board type. The floor path below runs only for the
			// other types, so there it holds "SVFAP".
			string basePlateArticle = ((PlinthType.CurrentValue == plinthBoard) ? "" : "SVFAP");
			string capArticle = "SVFCS";
			string selectedFootHeight = footHeight.CurrentValue;
			// Maps each foot height label to an article name; an unknown label gives an empty
			// article.
			switch (selectedFootHeight)
			{
				case "ohne":
					footArticle = "";
					break;
				case "50 - 60 mm":
					footArticle = "SVF50";
					break;
				case "62 - 86 mm":
					footArticle = "SVF70";
					break;
				case "74 - 110 mm":
					footArticle = "SVF80";
					break;
				case "89 - 125 mm":
					footArticle = "SVF100";
					break;
				case "99 - 135 mm":
					footArticle = "SVF110";
					break;
				case "119 - 155 mm":
					footArticle = "SVF130";
					break;
				case "139 - 175 mm":
					footArticle = "SVF140";
					break;
				case "100 - 160 mm":
					footArticle = "SVF150";
					break;
				case "169 - 205 mm":
					footArticle = "SVF180";
					break;
				default:
					footArticle = "";
					break;
			}
			// Board plinth: foot positions are collected across all boards first and then attached
			// board by board.
			if (PlinthType.CurrentValue == plinthBoard)
			{
				List<float> footXs = new List<float>();
				foreach (Panel3 board in plinthPanels)
				{
					// Manual mode places one foot 40 in from each board end. A cumulative spacing
					// is kept when it is at least 120 from both ends and at least 80 past the last
					// kept one, which starts at 0 for each board.
					if (manualFeet)
					{
						footXs.Add(board.PositionX + 40f);
						float sum = 0f;
						float lastAdded = 0f;
						foreach (float spacing in FootPositions.Formatter.Spacings)
						{
							sum += spacing;
							if (!(sum < board.PositionX + 120f) && !(sum > board.PositionX + board.Width - 120f) && !(sum - lastAdded < 80f))
							{
								footXs.Add(sum);
								lastAdded = sum;
							}
						}
						footXs.Add(board.PositionX + board.Width - 40f);
					}
					else
					{
						// Automatic mode uses 2 feet plus one per full 900 of board width, spread
						// evenly from 40 to width − 40. For example, a width of 2000 gives 4 feet
						// at 40, 680, 1320 and 1960 from the board start.
						int footCount = 2 + (int)board.Width / 900;
						float footStep = (board.Width - 80f) / (float)(footCount - 1);
						for (int j = 0; j < footCount; j++)
						{
							if (j == 0)
							{
								footXs.Add(board.PositionX + 40f);
							}
							else if (j < footCount - 1)
							{
								footXs.Add(board.PositionX + 40f + (float)j * footStep);
							}
							else
							{
								footXs.Add(board.PositionX + board.Width - 40f);
							}
						}
					}
				}
				// Every collected position inside a board's range gets a foot and a cap at two
				// depths, so a position on a shared board edge is used by both boards.
				foreach (Panel3 board in plinthPanels)
				{
					foreach (float footX in footXs)
					{
						if (!(footX < board.PositionX) && !(footX > board.PositionX + board.Width))
						{
							float localX = footX - board.PositionX;
							new Piece(board, footArticle, footArticle, "schwarz", new Vector3(localX, 40f, board.Thickness), new Vector3());
							new Piece(board, capArticle, capArticle, "schwarz", new Vector3(localX, 40f, board.Thickness), new Vector3());
							// The back row sits at Height − 60, moved 20 further back when a back
							// skirt exists; for example, Height 500 with a back skirt gives 460.
							new Piece(board, footArticle, footArticle, "schwarz", new Vector3(localX, board.Height - 60f + (float)backCount * 20f, board.Thickness), new Vector3());
							new Piece(board, capArticle, capArticle, "schwarz", new Vector3(localX, board.Height - 60f + (float)backCount * 20f, board.Thickness), new Vector3());
							// Each foot also gets a BufferPanel at its position on the board.
							new BufferPanel(board, localX, 40f, -1f, 35f, 1f, localX, 0f, Side.Front);
							new BufferPanel(board, localX, board.Height - 60f + (float)backCount * 20f, -1f, 35f, 1f, localX, 0f, Side.Front);
						}
					}
				}
				return;
			}
			// Floor feet: 2 plus one per full 900 of the width between the set-backs; for example,
			// 1200 gives 3.
			int floorFootCount = 2 + (int)(width - setBackLeft - setBackRight) / 900;
			// The first and last feet sit 40 inside the side skirts and set-backs, clamped to 40
			// and width − 40. For example, width 1200 without skirts gives 40 and 1160 with a step
			// of 560, so feet at 40, 600 and 1160.
			float firstFoot = (float)leftCount * skirtBoard.Sidebar.Width + setBackLeft + 40f;
			if (firstFoot < 40f)
			{
				firstFoot = 40f;
			}
			float lastFoot = width - setBackRight - (float)rightCount * skirtBoard.Sidebar.Width - 40f;
			if (lastFoot > width - 40f)
			{
				lastFoot = width - 40f;
			}
			float floorFootStep = (lastFoot - firstFoot) / (float)(floorFootCount - 1);
			float nextFoot = firstFoot;
			List<float> floorFootXs = new List<float>();
			// Manual mode keeps the first and last feet and adds each cumulative spacing that lies
			// at least 80 away from both of them.
			if (manualFeet)
			{
				floorFootCount = 2;
				floorFootStep = lastFoot - firstFoot;
				floorFootXs.Add(firstFoot);
				float sum = 0f;
				foreach (float spacing in FootPositions.Formatter.Spacings)
				{
					sum += spacing;
					if (!(sum < firstFoot + 80f) || !(sum > firstFoot - 80f))
					{
						if (!(sum < lastFoot + 80f) || !(sum > lastFoot - 80f))
						{
							floorFootXs.Add(sum);
						}
					}
				}
				floorFootXs.Add(lastFoot);
			}
			else
			{
				// Automatic mode adds the first foot, the evenly stepped middle feet and then the
				// last foot, and the loop stops after adding the last one.
				for (int j = 0; j < floorFootCount; j++)
				{
					if (j == 0)
					{
						floorFootXs.Add(firstFoot);
						nextFoot += floorFootStep;
					}
					else if (j == floorFootCount - 1)
					{
						floorFootXs.Add(lastFoot);
						break;
					}
					else
					{
						floorFootXs.Add(nextFoot);
						nextFoot += floorFootStep;
					}
				}
			}
			// The feet go on a virtual floor panel at origin that spans the width and depth. It is
			// marked not selectable, with joint kind Virtual.
			Panel3 floorPanel = Panel3.GetOrCreate(placementItem, "UnterbodenVirtuell", "vUB", width, depth, new DisplayItem(3000f, 3000f, 19f, "", "", false, noEdge), false, noEdge, noEdge, noEdge, noEdge, origin, Panel3.ZeroOrientation);
			floorPanel.IsSelectable = false;
			floorPanel.Joint = SurfaceKind.Virtual;
			foreach (float footX in floorFootXs)
			{
				// The front and back rows are inset by 40 plus the set-back, plus the board's
				// Sidebar.Width when a front or back skirt piece was created. frontSkirt is set
				// for inset, overlapping or between-sides front skirts. The back row is rotated
				// 180°.
				frontCount = ((frontSkirt == null) ? 0 : 1);
				new Piece(floorPanel, basePlateArticle, basePlateArticle, "schwarz", new Vector3(footX, 40f + setBackFront + (float)frontCount * skirtBoard.Sidebar.Width, 0f), new Vector3());
				new Piece(floorPanel, footArticle, footArticle, "schwarz", new Vector3(footX, 40f + setBackFront + (float)frontCount * skirtBoard.Sidebar.Width, 0f), new Vector3());
				new Piece(floorPanel, capArticle, capArticle, "schwarz", new Vector3(footX, 40f + setBackFront + (float)frontCount * skirtBoard.Sidebar.Width, 0f), new Vector3());
				backCount = ((backSkirt == null) ? 0 : 1);
				new Piece(floorPanel, basePlateArticle, basePlateArticle, "schwarz", new Vector3(footX, depth - 40f - setBackBack - (float)backCount * skirtBoard.Sidebar.Width, 0f), new Vector3(0f, 0f, 180f));
				new Piece(floorPanel, footArticle, footArticle, "schwarz", new Vector3(footX, depth - 40f - setBackBack - (float)backCount * skirtBoard.Sidebar.Width, 0f), new Vector3(0f, 0f, 180f));
				new Piece(floorPanel, capArticle, capArticle, "schwarz", new Vector3(footX, depth - 40f - setBackBack - (float)backCount * skirtBoard.Sidebar.Width, 0f), new Vector3(0f, 0f, 180f));
			}
		}

	}
}
