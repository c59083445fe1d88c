/*
 * Collects the settings for a cabinet's left, right and top filler panels and its plinth, and
 * turns them into panels and hardware pieces. The constructor builds one control per setting and
 * keeps the list that parent.Values returns as shared state. It fills that list through
 * UpdateParameterList, which appends only the controls that fit the current selections and also
 * writes a few dependent values back. BuildCarcassParts later reads the same controls together
 * with the height, width and two depth inputs, derives a slant angle from the depth difference,
 * and creates panels with Panel3.GetOrCreate, attaching Unit and Piece objects to them. Both
 * methods compare selections against the same literal option strings, so changing an option text
 * affects both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Core
{
	#region Blenden
	/// <summary>
	/// Holds every control for the filler panels and plinth of one placement item. The controls are
	/// created once in the constructor and reused, so their current values carry over between list
	/// rebuilds and part builds.
	/// </summary>
	internal class CabinetConfigurator
	{
		/// <summary>
		/// Supplies the value list in the constructor and is passed to every Panel3.GetOrCreate
		/// call, so all generated panels are created under it.
		/// </summary>
		private IPlacementItem parent;
		/// <summary>
		/// The four dimension inputs are only stored here; BuildCarcassParts reads their Value each
		/// time it runs, so later edits to them are picked up.
		/// </summary>
		private NumericInput heightInput;
		private NumericInput widthInput;
		private NumericInput depthLeftInput;
		private NumericInput depthRightInput;
		/// <summary>
		/// Used only as the position of the virtual bottom panel that carries the leveling-foot
		/// pieces.
		/// </summary>
		private graficInterface.Vector3 origin;
		/// <summary>
		/// Refers to the list object returned by parent.Values, so every Add in UpdateParameterList
		/// changes what the parent holds.
		/// </summary>
		private List<IValueEntry> parameters;
		/// <summary>
		/// Written only by UpdateParameterList: it takes the plinth panel height for the 'zwischen
		/// den Seiten' type and 0 for every other type, including 'ohne'.
		/// </summary>
		public float PlinthHeight;

		private SettingItem leftHeader;
		/// <summary>
		/// The selected texts are compared as literal strings in UpdateParameterList and
		/// BuildCarcassParts, so renaming an option requires changing those comparisons too.
		/// </summary>
		private string[] leftTypeOptions;
		private PulldownControl leftType;
		public PulldownControl LeftMaterialType;
		public PulldownControl LeftMaterial;
		private string[] leftEdgeWallOptions;
		/// <summary>
		/// Shares the control name 'BlendeLinksBekantung' with leftEdgeVisible; UpdateParameterList
		/// lists at most one of the two, chosen by leftType.
		/// </summary>
		private PulldownControl leftEdgeWall;
		private string[] leftEdgeVisibleOptions;
		private PulldownControl leftEdgeVisible;
		/// <summary>
		/// Holds a single option, 'Einschlagend', which is also the default selection.
		/// </summary>
		private string[] leftStopOptions;
		private PulldownControl leftStop;
		private NumericInput leftOverlay;
		private NumericInput leftWidth;
		private SettingItem leftAllowanceHeader;
		private NumericInput leftAllowanceFront;
		private NumericInput leftAllowanceBack;
		private NumericInput leftAllowanceTop;
		private NumericInput leftAllowanceBottom;
		private NumericInput leftSetbackFront;

		/// <summary>
		/// The right group mirrors the left one field for field; only the control names, category
		/// paths and item codes differ.
		/// </summary>
		private SettingItem rightHeader;
		private string[] rightTypeOptions;
		public PulldownControl RightType;
		public PulldownControl RightMaterialType;
		public PulldownControl RightMaterial;
		private string[] rightEdgeWallOptions;
		private PulldownControl rightEdgeWall;
		private string[] rightEdgeVisibleOptions;
		private PulldownControl rightEdgeVisible;
		private string[] rightStopOptions;
		private PulldownControl rightStop;
		private NumericInput rightOverlay;
		private NumericInput rightWidth;
		private SettingItem rightAllowanceHeader;
		private NumericInput rightAllowanceFront;
		private NumericInput rightAllowanceBack;
		private NumericInput rightAllowanceTop;
		private NumericInput rightAllowanceBottom;
		private NumericInput rightSetbackFront;

		/// <summary>
		/// The top group offers 'keine' and 'Deckenanschluss' as types; the cover-plate controls
		/// (topEdgeCover and the front and back allowances) are listed or used only when TopType
		/// holds 'Deckplatte'.
		/// </summary>
		private SettingItem topHeader;
		private string[] topTypeOptions;
		public PulldownControl TopType;
		public PulldownControl TopMaterialType;
		public PulldownControl TopMaterial;
		private string[] topEdgeCeilingOptions;
		private PulldownControl topEdgeCeiling;
		private string[] topEdgeCoverOptions;
		private PulldownControl topEdgeCover;
		private string[] topStopOptions;
		private PulldownControl topStop;
		private NumericInput topOverlay;
		private NumericInput topWidth;
		private SettingItem topAllowanceHeader;
		private NumericInput topAllowanceFront;
		private NumericInput topAllowanceBack;
		private NumericInput topAllowanceLeft;
		private NumericInput topAllowanceRight;
		private NumericInput topSetbackFront;

		private SettingItem plinthHeader;
		/// <summary>
		/// Kept as fields because PlinthType is compared against them in both methods and
		/// PlinthShowsBetweenSides rebuilds the option list from them.
		/// </summary>
		private string plinthNone;
		private string plinthFeet;
		private string plinthPlate;
		private string plinthBetweenSides;
		private string[] plinthTypeOptions;
		public PulldownControl PlinthType;
		public PulldownControl PlinthMaterialType;
		public PulldownControl PlinthMaterial;
		/// <summary>
		/// BuildCarcassParts tests the selected edge text with Contains("oben") and
		/// Contains("unten"), so 'unten + oben' bands both edges and 'keine' bands neither.
		/// </summary>
		private string plinthEdgeNone;
		private string plinthEdgeTop;
		private string plinthEdgeBottom;
		private string plinthEdgeBottomTop;
		private string[] plinthEdgeOptions;
		private PulldownControl plinthEdge;
		private string[] plinthStopOptions;
		private PulldownControl plinthStop;
		private NumericInput plinthOverlay;
		/// <summary>
		/// Each range text maps to a foot code in the switch at the end of BuildCarcassParts; an
		/// option without a matching case there ends up with an empty foot code.
		/// </summary>
		private string[] levelingFootOptions;
		private PulldownControl levelingFoot;
		private NumericInput plinthPanelHeight;
		private string[] plinthPositionOptions;
		/// <summary>
		/// plinthPosition serves the feet and plate types, and plinthPositionBetween serves
		/// 'zwischen den Seiten'. Both carry the control name 'SockelBlendenPosition', and
		/// UpdateParameterList lists only one of them for a given type.
		/// </summary>
		private PulldownControl plinthPosition;
		private string[] plinthPositionBetweenOptions;
		private PulldownControl plinthPositionBetween;
		private SettingItem plinthSetbackHeader;
		private NumericInput plinthSetbackFront;
		private NumericInput plinthSetbackBack;
		private NumericInput plinthSetbackLeft;
		private NumericInput plinthSetbackRight;

		/// <summary>
		/// Write-only switch that rebuilds the plinth type options with or without 'zwischen den
		/// Seiten'. Both branches include 'Sockelplatte', which the constructor's initial list does
		/// not. Either way, SetOptions is called with plinthNone, so setting the property also
		/// resets the selection to 'ohne'.
		/// </summary>
		public bool PlinthShowsBetweenSides
		{
			set
			{
				if (value == true)
				{
					plinthTypeOptions = new string[] { plinthNone, plinthFeet, plinthPlate, plinthBetweenSides };
					PlinthType.SetOptions(plinthTypeOptions, plinthNone, true);
				}
				else
				{
					plinthTypeOptions = new string[] { plinthNone, plinthFeet, plinthPlate };
					PlinthType.SetOptions(plinthTypeOptions, plinthNone, true);
				}
			}
		}

		/// <summary>
		/// Only stores references and builds controls; no panels are created here. Every control
		/// must exist before the final UpdateParameterList call, because that method reads all of
		/// their current values.
		/// </summary>
		public CabinetConfigurator(IPlacementItem parent, NumericInput heightInput, NumericInput widthInput, NumericInput depthLeftInput, NumericInput depthRightInput, graficInterface.Vector3 origin)
		{
			this.parent = parent;
			this.heightInput = heightInput;
			this.widthInput = widthInput;
			this.depthLeftInput = depthLeftInput;
			this.depthRightInput = depthRightInput;
			this.origin = origin;

			// Entries added later go into this same list object, so the parent sees them without
			// any further call.
			parameters = parent.Values;



			PlinthHeight = 0;




			leftHeader = new SettingItem("Blende links", "Korpus#Blende Links", true);
			leftTypeOptions = new string[] { "keine", "Wandanschluss", "Sichtseite" };
			// The default is 'keine', so a new configurator lists only the header and the type
			// selector for the left filler.
			leftType = new PulldownControl("BlendeLinksTyp", "Blendenausführung", "", "KORPUS" + @"\" + "BlendeLinks", leftTypeOptions, leftTypeOptions[0], "Korpus#Blende Links", true);
			// Its options are null here; the Platten_Korpus_19er object created two lines below
			// receives this control together with the material control.
			LeftMaterialType = new PulldownControl("BlendeLinksMaterialTyp", "MaterialTyp Blende links", "", "", null, null, "Korpus#Blende Links", true, ItemCode.ItemCode08);
			LeftMaterial = new PulldownControl("BlendeLinksMaterial", "Material Blende links", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "MatBlendeWA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Links", true, ItemCode.ItemCode09);
			// The instance is not stored, so whatever it does happens inside its constructor,
			// which receives the two pulldowns.
			new BoardPulldownControls.Platten_Korpus_19er(LeftMaterialType, LeftMaterial);
			leftEdgeWallOptions = new string[] { "Innen", "Innen + Aussen", "keine" };
			// The wall and visible-side edge controls sit under different category paths
			// (MatBlendeWA and MatBlendeSS), matching the category that UpdateParameterList
			// assigns to LeftMaterial for each type.
			leftEdgeWall = new PulldownControl("BlendeLinksBekantung", "Bekantung", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "MatBlendeWA", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "Bekantung", leftEdgeWallOptions, leftEdgeWallOptions[0], "Korpus#Blende Links", true);
			leftEdgeVisibleOptions = new string[] { "Vorne", "Vorne + Hinten", "Vorne + Hinten + Oben + Unten" };
			leftEdgeVisible = new PulldownControl("BlendeLinksBekantung", "Bekantung", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "MatBlendeSS", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "Bekantung", leftEdgeVisibleOptions, leftEdgeVisibleOptions[0], "Korpus#Blende Links", true);
			leftStopOptions = new string[] { "Einschlagend" };
			leftStop = new PulldownControl("BlendeLinksAnschlag", "Anschlag", "", "KORPUS" + @"\" + "BlendeLinks", leftStopOptions, leftStopOptions[0], "Korpus#Blende Links", true);
			leftOverlay = new NumericInput("BlendeLinksAufschlag", "Aufschlag", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "BlendeWaAufschlag", 8, 0, 99, "Korpus#Blende Links", true);
			leftWidth = new NumericInput("BlendeLinksBreite", "Breite der Blende", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "BlendeWaBreite", 100, 60, 9999, "Korpus#Blende Links", true);

			// The items that follow this heading depend on the type: UpdateParameterList lists the
			// front setback for a wall connection and the front and back allowances for a visible
			// side.
			leftAllowanceHeader = new SettingItem("Aufmaße und Rücksprünge", "Korpus#Blende Links", true);
			leftAllowanceFront = new NumericInput("BlendeLinksAufmassVorne", "Aufmass Vorne", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "BlendeAufmVorne", 20, -999, 999, "Korpus#Blende Links", true);
			leftAllowanceBack = new NumericInput("BlendeLinksAufmassHinten", "Aufmass Hinten", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "BlendeAufmHinten", 0, -999, 999, "Korpus#Blende Links", true);
			leftAllowanceTop = new NumericInput("BlendeLinksAufmassOben", "Aufmass Oben", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "BlendeAufmOben", 0, -999, 999, "Korpus#Blende Links", true);
			leftAllowanceBottom = new NumericInput("BlendeLinksAufmassUnten", "Aufmass Unten", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "BlendeAufmUnten", 0, -999, 999, "Korpus#Blende Links", true);
			leftSetbackFront = new NumericInput("BlendeLinksRücksprungVorne", "Rücksprung vorne", "KORPUS" + @"\" + "BlendeLinks" + @"\" + "BlendeWaRsVorne", 20, -999, 999, "Korpus#Blende Links", true);




			rightHeader = new SettingItem("Blende Rechts", "Korpus#Blende Rechts", true);
			rightTypeOptions = new string[] { "keine", "Wandanschluss", "Sichtseite" };
			RightType = new PulldownControl("BlendeRechtsTyp", "Blendenausführung", "", "KORPUS" + @"\" + "BlendeRechts", rightTypeOptions, rightTypeOptions[0], "Korpus#Blende Rechts", true);
			RightMaterialType = new PulldownControl("BlendeRechtsMaterialTyp", "MaterialTyp Blende rechts", "", "", null, null, "Korpus#Blende Rechts", true, ItemCode.ItemCode10);
			RightMaterial = new PulldownControl("BlendeRechtsMaterial", "Material Blende Rechts", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "MatBlendeWA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Rechts", true, ItemCode.ItemCode11);
			new BoardPulldownControls.Platten_Korpus_19er(RightMaterialType, RightMaterial);
			rightEdgeWallOptions = new string[] { "Innen", "Innen + Aussen", "keine" };
			rightEdgeWall = new PulldownControl("BlendeRechtsBekantung", "Bekantung", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "MatBlendeWA", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "Bekantung", rightEdgeWallOptions, rightEdgeWallOptions[0], "Korpus#Blende Rechts", true);
			rightEdgeVisibleOptions = new string[] { "Vorne", "Vorne + Hinten", "Vorne + Hinten + Oben + Unten" };
			rightEdgeVisible = new PulldownControl("BlendeRechtsBekantung", "Bekantung", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "MatBlendeSS", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "Bekantung", rightEdgeVisibleOptions, rightEdgeVisibleOptions[0], "Korpus#Blende Rechts", true);
			rightStopOptions = new string[] { "Einschlagend" };
			rightStop = new PulldownControl("BlendeRechtsAnschlag", "Anschlag", "", "KORPUS" + @"\" + "BlendeRechts", rightStopOptions, rightStopOptions[0], "Korpus#Blende Rechts", true);
			rightOverlay = new NumericInput("BlendeRechtsAufschlag", "Aufschlag", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "BlendeWaAufschlag", 8, 0, 99, "Korpus#Blende Rechts", true);
			rightWidth = new NumericInput("BlendeRechtsBreite", "Breite der Blende", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "BlendeWaBreite", 100, 60, 9999, "Korpus#Blende Rechts", true);

			rightAllowanceHeader = new SettingItem("Aufmaße und Rücksprünge", "Korpus#Blende Rechts", true);
			rightAllowanceFront = new NumericInput("BlendeRechtsAufmassVorne", "Aufmass Vorne", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "BlendeAufmVorne", 20, -999, 999, "Korpus#Blende Rechts", true);
			rightAllowanceBack = new NumericInput("BlendeRechtsAufmassHinten", "Aufmass Hinten", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "BlendeAufmHinten", 0, -999, 999, "Korpus#Blende Rechts", true);
			rightAllowanceTop = new NumericInput("BlendeRechtsAufmassOben", "Aufmass Oben", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "BlendeAufmOben", 0, -999, 999, "Korpus#Blende Rechts", true);
			rightAllowanceBottom = new NumericInput("BlendeRechtsAufmassUnten", "Aufmass Unten", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "BlendeAufmUnten", 0, -999, 999, "Korpus#Blende Rechts", true);
			rightSetbackFront = new NumericInput("BlendeRechtsRücksprungVorne", "Rücksprung vorne", "KORPUS" + @"\" + "BlendeRechts" + @"\" + "BlendeWaRsVorne", 20, -999, 999, "Korpus#Blende Rechts", true);

			topHeader = new SettingItem("Blende Oben", "Korpus#Blende Oben", true);
			topTypeOptions = new string[] { "keine", "Deckenanschluss" };
			TopType = new PulldownControl("BlendeObenTyp", "Blendenausführung", "", "KORPUS" + @"\" + "BlendeOben", topTypeOptions, topTypeOptions[0], "Korpus#Blende Oben", true);
			TopMaterialType = new PulldownControl("BlendeObenMaterialTyp", "MaterialTyp Blende oben", "", "", null, null, "Korpus#Blende Oben", true, ItemCode.ItemCode12);
			TopMaterial = new PulldownControl("BlendeObenMaterial", "Material Blende Oben", "KORPUS" + @"\" + "BlendeOben" + @"\" + "MatBlendeDA", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Blende Oben", true, ItemCode.ItemCode13);
			new BoardPulldownControls.Platten_Korpus_19er(TopMaterialType, TopMaterial);
			topEdgeCeilingOptions = new string[] { "Innen", "Innen + Aussen", "keine" };
			topEdgeCeiling = new PulldownControl("BlendeObenBekantung", "Bekantung", "", "KORPUS" + @"\" + "BlendeOben" + @"\" + "Bekantung", topEdgeCeilingOptions, topEdgeCeilingOptions[0], "Korpus#Blende Oben", true);
			topEdgeCoverOptions = new string[] { "Vorne", "Vorne + Hinten", "Vorne + Links + Rechts", "Vorne + Links + Rechts + Hinten" };
			topEdgeCover = new PulldownControl("BlendeObenBekantung", "Bekantung", "", "KORPUS" + @"\" + "BlendeOben" + @"\" + "Bekantung", topEdgeCoverOptions, topEdgeCoverOptions[0], "Korpus#Blende Oben", true);
			topStopOptions = new string[] { "Einschlagend" };
			topStop = new PulldownControl("BlendeObenAnschlag", "Anschlag", "", "KORPUS" + @"\" + "BlendeOben", topStopOptions, topStopOptions[0], "Korpus#Blende Oben", true);
			topOverlay = new NumericInput("BlendeObenAufschlag", "Aufschlag", "KORPUS" + @"\" + "BlendeOben" + @"\" + "BlendeDaAufschlag", 8, 0, 99, "Korpus#Blende Oben", true);
			topWidth = new NumericInput("BlendeObenBreite", "Breite der Blende", "KORPUS" + @"\" + "BlendeOben" + @"\" + "BlendeDaBreite", 100, 60, 9999, "Korpus#Blende Oben", true);

			// Groups the left and right allowances, which are listed for any top type other than
			// 'keine'. The front and back allowances under it apply only to 'Deckplatte'.
			topAllowanceHeader = new SettingItem("Aufmasse Deckplatte", "Korpus#Blende Oben", true);
			topAllowanceFront = new NumericInput("BlendeObenAufmassVorne", "Aufmass Vorne", "KORPUS" + @"\" + "BlendeOben" + @"\" + "BlendeAufmVorne", 20, -999, 999, "Korpus#Blende Oben", true);
			topAllowanceBack = new NumericInput("BlendeObenAufmassHinten", "Aufmass Hinten", "KORPUS" + @"\" + "BlendeOben" + @"\" + "BlendeAufmHinten", 0, -999, 999, "Korpus#Blende Oben", true);
			topAllowanceLeft = new NumericInput("BlendeObenAufmassLinks", "Aufmass Links", "KORPUS" + @"\" + "BlendeOben" + @"\" + "BlendeAufmLinks", 0, -999, 999, "Korpus#Blende Oben", true);
			topAllowanceRight = new NumericInput("BlendeObenAufmassRechts", "Aufmass Rechts", "KORPUS" + @"\" + "BlendeOben" + @"\" + "BlendeAufmRechts", 0, -999, 999, "Korpus#Blende Oben", true);
			topSetbackFront = new NumericInput("BlendeObenRücksprungVorne", "Rücksprung Vorne", "KORPUS" + @"\" + "BlendeOben" + @"\" + "BlendeDaRsVorne", 20, -999, 999, "Korpus#Blende Oben", true);




			#region Sockel
			plinthHeader = new SettingItem("Sockel", "Korpus#Sockel", true);
			plinthNone = "ohne";
			plinthFeet = "Stellfüße";
			plinthPlate = "Sockelplatte";
			plinthBetweenSides = "zwischen den Seiten";
			// The initial list has no 'Sockelplatte' entry; PlinthShowsBetweenSides replaces this
			// array and the control's options later.
			plinthTypeOptions = new string[] { plinthNone, plinthFeet, plinthBetweenSides };
			PlinthType = new PulldownControl("SockelTyp", "Sockelausführung", "", "KORPUS" + @"\" + "Sockel", plinthTypeOptions, plinthTypeOptions[0], "Korpus#Sockel", true);
			PlinthMaterialType = new PulldownControl("SockelBlendenMaterialTyp", "MaterialTyp Sockelblende", "", "", null, null, "Korpus#Sockel", true, ItemCode.ItemCode14);
			PlinthMaterial = new PulldownControl("SockelBlendenMaterial", "Material Sockelblende", "KORPUS" + @"\" + "Sockel" + @"\" + "MatBlende", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, "Korpus#Sockel", true, ItemCode.ItemCode15);
			new BoardPulldownControls.Platten_Korpus_19er(PlinthMaterialType, PlinthMaterial);
			plinthEdgeNone = "keine";
			plinthEdgeBottom = "unten";
			plinthEdgeTop = "oben";
			plinthEdgeBottomTop = "unten + oben";
			plinthEdgeOptions = new string[] { plinthEdgeNone, plinthEdgeBottom, plinthEdgeTop, plinthEdgeBottomTop };
			// Index 1 is 'unten', so plinth panels get a lower edge band by default.
			plinthEdge = new PulldownControl("SockelBekantung", "Bekantung", "", "KORPUS" + @"\" + "Sockel" + @"\" + "Bekantung", plinthEdgeOptions, plinthEdgeOptions[1], "Korpus#Sockel", true);


			plinthStopOptions = new string[] { "Einschlagend" };
			plinthStop = new PulldownControl("SockelAnschlag", "Anschlag", "", "KORPUS" + @"\" + "Sockel", plinthStopOptions, plinthStopOptions[0], "Korpus#Sockel", true);
			plinthOverlay = new NumericInput("SockelAufschlag", "Aufschlag", "KORPUS" + @"\" + "Sockel" + @"\" + "Aufschlag", 8, 0, 99, "Korpus#Sockel", true);


			levelingFootOptions = new string[] { "ohne", "50 - 60 mm", "62 - 86 mm", "74 - 110 mm", "89 - 125 mm", "99 - 135 mm", "119 - 155 mm", "139 - 175 mm", "100 - 160 mm", "169 - 205 mm" };
			// Index 4 is '89 - 125 mm', which the switch in BuildCarcassParts maps to 'SVF100'.
			levelingFoot = new PulldownControl("SockelStellfuß", "Sockelverstellfuß", "", "", levelingFootOptions, levelingFootOptions[4], "Korpus#Sockel", true);
			// Its value becomes the height of every plinth panel built in BuildCarcassParts and is
			// copied into PlinthHeight for the 'zwischen den Seiten' type.
			plinthPanelHeight = new NumericInput("SockelBlendenHöhe", "Blendenhöhe", "KORPUS" + @"\" + "Sockel" + @"\" + "BlendenBreite", 100, 60, 9999, "Korpus#Sockel", true);
			plinthPositionOptions = new string[] { "Vorne", "Vorne + Links", "Vorne + Links + Rechts", "Vorne + Links + Hinten", "Vorne + Links + Hinten + Rechts", "Vorne + Rechts", "Vorne + Rechts + Hinten", "Vorne + Hinten", "Hinten", "ohne Sockelblende" };
			plinthPosition = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", "KORPUS" + @"\" + "Sockel" + @"\" + "Blenden", plinthPositionOptions, plinthPositionOptions[0], "Korpus#Sockel", true);
			plinthPositionBetweenOptions = new string[] { "keine", "Vorne", "Vorne + Hinten" };
			// The default is index 1, 'Vorne', so the between-sides plinth gets a front panel
			// unless changed.
			plinthPositionBetween = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", "KORPUS" + @"\" + "Sockel" + @"\" + "Blenden", plinthPositionBetweenOptions, plinthPositionBetweenOptions[1], "Korpus#Sockel", true);

			plinthSetbackHeader = new SettingItem("Blendenrücksprünge", "Korpus#Sockel", true);
			plinthSetbackFront = new NumericInput("SockelRücksprungVorne", "Rücksprung vorne", "KORPUS" + @"\" + "Sockel" + @"\" + "RsVorne", 20, -999, 999, "Korpus#Sockel", true);
			plinthSetbackBack = new NumericInput("SockelRücksprungHinten", "Rücksprung hinten", "KORPUS" + @"\" + "Sockel" + @"\" + "RsHinten", 20, -999, 999, "Korpus#Sockel", true);
			plinthSetbackLeft = new NumericInput("SockelRücksprungLinks", "Rücksprung links", "KORPUS" + @"\" + "Sockel" + @"\" + "RsLinks", 20, -999, 999, "Korpus#Sockel", true);
			plinthSetbackRight = new NumericInput("SockelRücksprungRechts", "Rücksprung rechts", "KORPUS" + @"\" + "Sockel" + @"\" + "RsRechts", 20, -999, 999, "Korpus#Sockel", true);
			#endregion

			// Must run last, because it reads CurrentValue of every control created above.
			UpdateParameterList();
		}

		/// <summary>
		/// Appends a header and a type selector for each of the four groups in display order, then
		/// only the controls that apply to the current selections. It also writes values back: it
		/// sets the left and right material categories, forces plinthStop to 'Einschlagend' unless
		/// the plinth position is 'Vorne', zeroes the front plinth setback for an overlaid front
		/// panel, and sets PlinthHeight. It only adds entries and removes none.
		/// </summary>
		public void UpdateParameterList()
		{
			parameters.Add(leftHeader);
			parameters.Add(leftType);
			// For 'keine', only the header and the type are listed, and the rest of the left group
			// stays hidden.
			if (leftType.CurrentValue != "keine") //Blende links
				{
				parameters.Add(LeftMaterialType);//MaterialTyp Blende links 
				parameters.Add(LeftMaterial);//Material Blende links 
				if (leftType.CurrentValue == "Wandanschluss")
				{
					parameters.Add(leftEdgeWall);
					// The category follows the type, so the material choice is stored under the
					// wall-connection path here and under the visible-side path in the next
					// branch.
					LeftMaterial.Category = "KORPUS" + @"\" + "BlendeLinks" + @"\" + "MatBlendeWA";
				}
				if (leftType.CurrentValue == "Sichtseite")
				{
					parameters.Add(leftEdgeVisible);
					LeftMaterial.Category = "KORPUS" + @"\" + "BlendeLinks" + @"\" + "MatBlendeSS";
				}
				// The stop selector applies only to a wall connection. The overlay input
				// additionally needs the stop to read 'Aufschlagend'.
				if (leftType.CurrentValue == "Wandanschluss")
					parameters.Add(leftStop);
				if (leftStop.CurrentValue == "Aufschlagend" && leftType.CurrentValue == "Wandanschluss")
					parameters.Add(leftOverlay);
				if (leftType.CurrentValue == "Wandanschluss")
					parameters.Add(leftWidth);
				parameters.Add(leftAllowanceHeader);
				// An inset wall filler shows the front setback, and a visible side shows the front
				// and back allowances. The top and bottom allowances follow for both types.
				if (leftType.CurrentValue == "Wandanschluss" && leftStop.CurrentValue == "Einschlagend")
					parameters.Add(leftSetbackFront);
				if (leftType.CurrentValue == "Sichtseite")
				{
					parameters.Add(leftAllowanceFront);
					parameters.Add(leftAllowanceBack);
				}
				parameters.Add(leftAllowanceTop);
				parameters.Add(leftAllowanceBottom);
			}
			parameters.Add(rightHeader);
			parameters.Add(RightType);
			// Same rules as the left group, applied to the right controls and the right material
			// category.
			if (RightType.CurrentValue != "keine") //Blende rechts
				{
				parameters.Add(RightMaterialType);//MaterialTyp Blende rechts 
				parameters.Add(RightMaterial);//Material Blende rechts 
				if (RightType.CurrentValue == "Wandanschluss")
				{
					parameters.Add(rightEdgeWall);
					RightMaterial.Category = "KORPUS" + @"\" + "BlendeRechts" + @"\" + "MatBlendeWA";
				}
				if (RightType.CurrentValue == "Sichtseite")
				{
					parameters.Add(rightEdgeVisible);
					RightMaterial.Category = "KORPUS" + @"\" + "BlendeRechts" + @"\" + "MatBlendeSS";
				}
				if (RightType.CurrentValue == "Wandanschluss")
					parameters.Add(rightStop);
				if (rightStop.CurrentValue == "Aufschlagend" && RightType.CurrentValue == "Wandanschluss")
					parameters.Add(rightOverlay);
				if (RightType.CurrentValue == "Wandanschluss")
					parameters.Add(rightWidth);
				parameters.Add(rightAllowanceHeader);
				if (RightType.CurrentValue == "Wandanschluss" && rightStop.CurrentValue == "Einschlagend")
					parameters.Add(rightSetbackFront);
				if (RightType.CurrentValue == "Sichtseite")
				{
					parameters.Add(rightAllowanceFront);
					parameters.Add(rightAllowanceBack);
				}
				parameters.Add(rightAllowanceTop);
				parameters.Add(rightAllowanceBottom);
			}

			parameters.Add(topHeader);
			parameters.Add(TopType);
			// A ceiling connection lists the edge, stop, width and setback, plus the overlay when
			// the stop reads 'Aufschlagend'. A cover plate lists the cover edge and the front and
			// back allowances. The left and right allowances follow for any type other than
			// 'keine'.
			if (TopType.CurrentValue != "keine") //Blende oben
				{
				parameters.Add(TopMaterialType);//MaterialTyp Blende oben 
				parameters.Add(TopMaterial);//Material Blende oben 
				if (TopType.CurrentValue == "Deckenanschluss")
					parameters.Add(topEdgeCeiling);//Bekantung
				if (TopType.CurrentValue == "Deckplatte")
					parameters.Add(topEdgeCover);//Bekantung
				if (TopType.CurrentValue == "Deckenanschluss")
					parameters.Add(topStop);
				if (topStop.CurrentValue == "Aufschlagend" && TopType.CurrentValue == "Deckenanschluss")
					parameters.Add(topOverlay);
				if (TopType.CurrentValue == "Deckenanschluss")
					parameters.Add(topWidth);
				parameters.Add(topAllowanceHeader);
				if (TopType.CurrentValue == "Deckenanschluss" && topStop.CurrentValue == "Einschlagend")
					parameters.Add(topSetbackFront);
				if (TopType.CurrentValue == "Deckplatte")
				{
					parameters.Add(topAllowanceFront);
					parameters.Add(topAllowanceBack);
				}
				parameters.Add(topAllowanceLeft);
				parameters.Add(topAllowanceRight);
			}

			#region Sockel

			parameters.Add(plinthHeader);
			parameters.Add(PlinthType);
			if (PlinthType.CurrentValue != plinthNone)
			{
				// Runs before any position control is listed, so any position other than 'Vorne',
				// including 'ohne Sockelblende', makes the stop inset even though its selector
				// stays hidden. BuildCarcassParts then reads the adjusted value.
				if (plinthPosition.CurrentValue != "Vorne")
					plinthStop.CurrentValue = "Einschlagend";
				// Feet and plate share the same list; the two differ only in BuildCarcassParts,
				// where a plate gets no adapter piece.
				if (PlinthType.CurrentValue == plinthFeet || PlinthType.CurrentValue == plinthPlate)
				{
					parameters.Add(plinthPosition);
					parameters.Add(levelingFoot);//Position vor Stellfuß
					// 'ohne Sockelblende' hides the panel height, material and edge, but the
					// setbacks are still listed below.
					if (plinthPosition.CurrentValue != "ohne Sockelblende")
					{
						parameters.Add(plinthPanelHeight);
						parameters.Add(PlinthMaterialType);//MaterialTyp Sockelblende 
						parameters.Add(PlinthMaterial);//Material Sockelblende 
						parameters.Add(plinthEdge);
						if (plinthPosition.CurrentValue == "Vorne")
						{
							parameters.Add(plinthStop);
							// An overlaid front panel replaces the front setback: the value is
							// forced to 0 here and the input is hidden a few lines below.
							if (plinthStop.CurrentValue == "Aufschlagend")
							{
								parameters.Add(plinthOverlay);
								plinthSetbackFront.Value = 0;
							}
						}
					}
					parameters.Add(plinthSetbackHeader);
					// Combined with the reset at the top of this block, the front setback is
					// hidden only when the position is 'Vorne' and the stop is 'Aufschlagend'.
					if (plinthStop.CurrentValue != "Aufschlagend")
						parameters.Add(plinthSetbackFront);
					parameters.Add(plinthSetbackBack);
					parameters.Add(plinthSetbackLeft);
					parameters.Add(plinthSetbackRight);
				}
				// Lists a fixed set with only the front and back setbacks; BuildCarcassParts
				// places these panels between the carcass sides and reads no left or right setback
				// for this type.
				if (PlinthType.CurrentValue == plinthBetweenSides)
				{
					parameters.Add(plinthPositionBetween);//Position Sockelblenden 
					parameters.Add(levelingFoot);
					parameters.Add(plinthPanelHeight);
					parameters.Add(PlinthMaterialType);//MaterialTyp Sockelblende 
					parameters.Add(PlinthMaterial);//Material Sockelblende 
					parameters.Add(plinthEdge);
					parameters.Add(plinthSetbackHeader);
					parameters.Add(plinthSetbackFront);
					parameters.Add(plinthSetbackBack);
					// Example: with the default panel height of 100, PlinthHeight becomes 100.
					PlinthHeight = plinthPanelHeight.Value;
				}
				else
				{
					// Feet and plate types land here and report a plinth height of 0.
					PlinthHeight = 0;
				}
			}
			else
			{
				PlinthHeight = 0;
			}
			#endregion
		}

		/// <summary>
		/// Creates or updates the filler, top and plinth panels and the leveling-foot hardware from
		/// the current control values. carcassBoard supplies the Width used for the inner width and
		/// the slant offsets. Each section is guarded by the same type strings that
		/// UpdateParameterList checks. Units and Pieces are attached by constructing them with the
		/// panel as their first argument; their results are never kept.
		/// </summary>
		public void BuildCarcassParts(DisplayItem carcassBoard)
		{
			#region Maße
			float height = heightInput.Value;
			float width = widthInput.Value;
			float depthLeft = depthLeftInput.Value;
			float depthRight = depthRightInput.Value;
			// Equal depths give false, so the straight cabinet always takes the else branches of
			// the slant calculations.
			bool leftIsShorter = depthLeft < depthRight;


			// innerWidth is the clear width between the two carcass sides, and angle is the slant
			// of the front in degrees. Example: width 600, carcass Width 19 and depths 560 and 500
			// give innerWidth 562, depthDiff 60 and angle = atan(60/562) ≈ 6.09°. Equal depths
			// give 0°, so cos is 1, tan is 0, and the slant terms below vanish.
			float innerWidth = width - 2 * carcassBoard.Width;
			float depthDiff = depthLeft > depthRight ? (depthLeft - depthRight) : (depthRight - depthLeft);
			float angle = (float)(180.0 * Math.Atan(depthDiff / innerWidth) / Math.PI);


			// The boards are looked up for every group regardless of its type; only the sections
			// that actually run use them.
			ReportLayout leftBoard = BoardCatalog.GetBoard(LeftMaterial.CurrentValue);
			Panel3 leftPanel = null;
			float leftSetback = leftSetbackFront.Value;

			ReportLayout rightBoard = BoardCatalog.GetBoard(RightMaterial.CurrentValue);
			Panel3 rightPanel = null;
			float rightSetback = rightSetbackFront.Value;


			ReportLayout topBoard = BoardCatalog.GetBoard(TopMaterial.CurrentValue);
			Panel3 topPanel = null;
			float topSetback = topSetbackFront.Value;
			float topLeftAllowance = topAllowanceLeft.Value;
			float topRightAllowance = topAllowanceRight.Value;



			float plinthHeightValue = plinthPanelHeight.Value;

			ReportLayout plinthBoard = BoardCatalog.GetBoard(PlinthMaterial.CurrentValue);
			float setbackFront = plinthSetbackFront.Value;
			float setbackBack = plinthSetbackBack.Value;
			float setbackLeft = plinthSetbackLeft.Value;
			float setbackRight = plinthSetbackRight.Value;

			// Shared style for every edge without banding. Each edge choice below is either the
			// board's Sidebar.Style or this style.
			ItemStyle noEdge = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);
			#endregion


			#region Blende links und rechts
			if (leftType.CurrentValue == "Wandanschluss")
			{
				// Moves the left filler back when the left side is shallower. With 500 left and
				// 560 right this gives 60; otherwise it is 0.
				float depthOffset = depthLeft < depthRight ? depthRight - depthLeft : 0;
				// Contains makes 'Innen + Aussen' enable both edges and 'keine' enable neither.
				ItemStyle edgeInside = leftEdgeWall.CurrentValue.Contains("Innen") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle edgeOutside = leftEdgeWall.CurrentValue.Contains("Aussen") ? leftBoard.Sidebar.Style : noEdge;

				float allowanceBottom = leftAllowanceBottom.Value;
				float allowanceTop = leftAllowanceTop.Value;
				float panelLength = height + allowanceBottom + allowanceTop;
				float panelWidth = leftWidth.Value;

				// Long panels are split into equal pieces no longer than the board's Sidebar.Left
				// minus 30. Example: if Sidebar.Left is 2800, the limit is 2770, so a 2400 panel
				// stays one piece and a 3000 panel becomes 2 pieces of 1500. count is an integer
				// value held in a float, so the loop runs exactly count times.
				float maxLength = leftBoard.Sidebar.Left - 30;
				float count = (int)System.Math.Ceiling(panelLength / maxLength);
				// The first piece starts below the carcass bottom by the bottom allowance, and
				// each piece is stacked above the previous one.
				float position = -(allowanceBottom);
				float pieceLength = (panelLength / count);

				if (leftStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						// The panel sits left of the carcass at x = -panelWidth and is set back by
						// the front setback plus depthOffset. Edges are passed in the order
						// outside, inside; the right filler passes them the other way round.
						leftPanel = Panel3.GetOrCreate(parent, "Blende links", "BlLi " + index.ToString(), pieceLength, panelWidth, leftBoard.Sidebar, false, edgeOutside, edgeInside, noEdge, noEdge, (new graficInterface.Vector3((-panelWidth), (leftSetback + depthOffset), position)), Panel3.FrontOrientation);
						leftPanel.IsActive = false;
						// The rebate lies 19 in from the far edge (panelWidth - 19) and runs from
						// -60 to the panel's Width + 60. The strip piece is placed at that edge at
						// the board's Sidebar.Width height with no rotation.
						new Unit(leftPanel, -(60), panelWidth - 19, leftPanel.Width + 60, panelWidth - 19, 10, 5, PanelSide.Left, Side.Inside);
						new Piece(leftPanel, "Falzleiste 60x19mm", "MDF_ROH", new graficInterface.Vector3(0, panelWidth, leftBoard.Sidebar.Width), new graficInterface.Vector3(0, 0, 0), pieceLength, Piece.Konturen.FalzLeiste60x19);
						// The note is 'A:' followed by the overlay (0 for inset) and '-K:'
						// followed by J or N, depending on whether the inside edge style has a
						// Size above 0.
						leftPanel.Note = "A:0-K:" + (edgeInside.Size > 0 ? "J" : "N");
						position = position + pieceLength;
					}
				}
				if (leftStop.CurrentValue == "Aufschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						// The overlaid variant shifts the panel right by the overlay and places it
						// in front by the board's Sidebar.Width instead of using the setback. The
						// rebate and the strip move inward by the same overlay, and the note
						// records the overlay value.
						float overlay = leftOverlay.Value;
						leftPanel = Panel3.GetOrCreate(parent, "Blende links", "BlLi" + index.ToString(), pieceLength, panelWidth, leftBoard.Sidebar, false, edgeOutside, edgeInside, noEdge, noEdge, (new graficInterface.Vector3((-panelWidth + overlay), (-leftBoard.Sidebar.Width + depthOffset), position)), Panel3.FrontOrientation);
						leftPanel.IsActive = false;
						new Unit(leftPanel, -(60), panelWidth - 19 - overlay, leftPanel.Width + 60, panelWidth - 19 - overlay, 10, 5, PanelSide.Left, Side.Inside);
						new Piece(leftPanel, "Falzleiste 60x19mm", "MDF_ROH", new graficInterface.Vector3(0, panelWidth - overlay, leftBoard.Sidebar.Width), new graficInterface.Vector3(0, 0, 0), pieceLength, Piece.Konturen.FalzLeiste60x19);
						leftPanel.Note = "A:" + overlay.ToString() + "-K:" + (edgeInside.Size > 0 ? "J" : "N");
						position = position + pieceLength;
					}
				}
			}

			if (leftType.CurrentValue == "Sichtseite")
			{
				// A visible side uses the same depth offset as the wall filler, but its width
				// comes from the cabinet depth instead of a width input.
				float depthOffset = depthLeft < depthRight ? depthRight - depthLeft : 0;
				ItemStyle edgeFront = leftEdgeVisible.CurrentValue.Contains("Vorne") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle edgeBack = leftEdgeVisible.CurrentValue.Contains("Hinten") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle edgeTop = leftEdgeVisible.CurrentValue.Contains("Oben") ? leftBoard.Sidebar.Style : noEdge;
				ItemStyle edgeBottom = leftEdgeVisible.CurrentValue.Contains("Unten") ? leftBoard.Sidebar.Style : noEdge;

				float allowanceFront = leftAllowanceFront.Value;
				float allowanceBack = leftAllowanceBack.Value;
				float allowanceBottom = leftAllowanceBottom.Value;
				float allowanceTop = leftAllowanceTop.Value;
				float panelLength = height + allowanceBottom + allowanceTop;
				// Example: depth 560 with a front allowance of 20 and a back allowance of 0 gives
				// a 580-wide panel.
				float panelWidth = depthLeft + allowanceFront + allowanceBack;

				float maxLength = leftBoard.Sidebar.Left - 30;
				float count = (int)System.Math.Ceiling(panelLength / maxLength);
				float position = -(allowanceBottom);
				float pieceLength = (panelLength / count);

				for (int index = 0; index < count; index++)
				{
					// Placed flush at x = 0 and pulled forward by the front allowance, in side
					// orientation. Visible sides get no rebate, no strip, no note and no IsActive
					// change.
					leftPanel = Panel3.GetOrCreate(parent, "Sichtseite links", "SSL" + index.ToString(), pieceLength, panelWidth, leftBoard.Sidebar, false, edgeFront, edgeBack, edgeBottom, edgeTop, new graficInterface.Vector3(0, (-allowanceFront + depthOffset), position), Panel3.SideOrientation);
					position = position + pieceLength;
				}
			}

			if (RightType.CurrentValue == "Wandanschluss")
			{
				// Mirror of the left rule: the right filler moves back when the right side is the
				// shallower one.
				float depthOffset = depthRight < depthLeft ? depthLeft - depthRight : 0;
				ItemStyle edgeInside = rightEdgeWall.CurrentValue.Contains("Innen") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle edgeOutside = rightEdgeWall.CurrentValue.Contains("Aussen") ? rightBoard.Sidebar.Style : noEdge;

				float allowanceBottom = rightAllowanceBottom.Value;
				float allowanceTop = rightAllowanceTop.Value;
				float panelLength = height + allowanceBottom + allowanceTop;
				float panelWidth = rightWidth.Value;

				float maxLength = rightBoard.Sidebar.Left - 30;
				float count = (int)System.Math.Ceiling(panelLength / maxLength);
				float position = -(allowanceBottom);
				float pieceLength = (panelLength / count);

				if (rightStop.CurrentValue == "Einschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						// The panel starts at x = width. Its rebate lies 19 from the near edge,
						// and the strip is rotated 180° about z and placed at x = pieceLength, so
						// it lands on the edge facing the carcass.
						rightPanel = Panel3.GetOrCreate(parent, "Blende rechts", "BlRe" + index.ToString(), pieceLength, panelWidth, rightBoard.Sidebar, false, edgeInside, edgeOutside, noEdge, noEdge, new graficInterface.Vector3(width, (rightSetback + depthOffset), position), Panel3.FrontOrientation);
						rightPanel.IsActive = false;
						new Unit(rightPanel, -(60), (19), rightPanel.Width + 60, (19), 10, 5, PanelSide.Right, Side.Inside);
						new Piece(rightPanel, "Falzleiste 60x19mm", "MDF_ROH", new graficInterface.Vector3(pieceLength, 0, rightBoard.Sidebar.Width), new graficInterface.Vector3(0, 0, 180), pieceLength, Piece.Konturen.FalzLeiste60x19);
						rightPanel.Note = "A:0-K:" + (edgeInside.Size > 0 ? "J" : "N");
						position = position + pieceLength;
					}
				}
				if (rightStop.CurrentValue == "Aufschlagend")
				{
					for (int index = 0; index < count; index++)
					{
						float overlay = rightOverlay.Value;
						// The overlay moves the panel left into the carcass width (x = width -
						// overlay), and the rebate and strip shift by the same amount.
						rightPanel = Panel3.GetOrCreate(parent, "Blende rechts", "BlRe" + index.ToString(), pieceLength, panelWidth, rightBoard.Sidebar, false, edgeInside, edgeOutside, noEdge, noEdge, new graficInterface.Vector3((width - overlay), (-rightBoard.Sidebar.Width + depthOffset), position), Panel3.FrontOrientation);
						rightPanel.IsActive = false;
						new Unit(rightPanel, -(60), (19) + overlay, rightPanel.Width + 60, 19 + overlay, 10, 5, PanelSide.Right, Side.Inside);
						new Piece(rightPanel, "Falzleiste 60x19mm", "MDF_ROH", new graficInterface.Vector3(pieceLength, overlay, rightBoard.Sidebar.Width), new graficInterface.Vector3(0, 0, 180), pieceLength, Piece.Konturen.FalzLeiste60x19);
						rightPanel.Note = "A:" + overlay.ToString() + "-K:" + (edgeInside.Size > 0 ? "J" : "N");
						position = position + pieceLength;
					}
				}
			}

			if (RightType.CurrentValue == "Sichtseite")
			{
				float depthOffset = depthRight < depthLeft ? depthLeft - depthRight : 0;
				ItemStyle edgeFront = rightEdgeVisible.CurrentValue.Contains("Vorne") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle edgeBack = rightEdgeVisible.CurrentValue.Contains("Hinten") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle edgeTop = rightEdgeVisible.CurrentValue.Contains("Oben") ? rightBoard.Sidebar.Style : noEdge;
				ItemStyle edgeBottom = rightEdgeVisible.CurrentValue.Contains("Unten") ? rightBoard.Sidebar.Style : noEdge;

				float allowanceFront = rightAllowanceFront.Value;
				float allowanceBack = rightAllowanceBack.Value;
				float allowanceBottom = rightAllowanceBottom.Value;
				float allowanceTop = rightAllowanceTop.Value;
				float panelLength = height + allowanceBottom + allowanceTop;
				float panelWidth = depthRight + allowanceFront + allowanceBack;

				float maxLength = rightBoard.Sidebar.Left - 30;
				float count = (int)System.Math.Ceiling(panelLength / maxLength);
				float position = -(allowanceBottom);
				float pieceLength = (panelLength / count);

				for (int index = 0; index < count; index++)
				{
					// Placed outside the right carcass side at x = width plus the board's
					// Sidebar.Width.
					rightPanel = Panel3.GetOrCreate(parent, "Sichtseite rechts", "SSR" + index.ToString(), pieceLength, panelWidth, rightBoard.Sidebar, false, edgeFront, edgeBack, edgeBottom, edgeTop, new graficInterface.Vector3(width + rightBoard.Sidebar.Width, -allowanceFront + depthOffset, position), Panel3.SideOrientation);
					position = position + pieceLength;
				}
			}
			#endregion

			#region Blende oben
			// The ceiling filler follows the slanted front, so its start point and rotation are
			// derived from angle.
			if (TopType.CurrentValue == "Deckenanschluss")
			{
				float rotation;
				float posX;
				float posY;

				if (leftIsShorter)
				{
					// Example with left 500, right 560, carcass Width 19, setback 20 and left
					// allowance 0: rotation = 270 - 6.09 = 263.91, and posY = 60 + 19·0.1068 +
					// 20/0.9944 ≈ 82.1. The left allowance moves the start outward along the front
					// by its cosine in x and its sine in y.
					rotation = 90 - angle + 180;//Drehwinkel Blende oben
					posY = depthRight - depthLeft;
					posY = posY + carcassBoard.Width * (float)System.Math.Tan(angle * System.Math.PI / 180);
					posY = posY + topSetback / (float)System.Math.Cos(angle * System.Math.PI / 180);
					posY = posY + topLeftAllowance * (float)System.Math.Sin(angle * System.Math.PI / 180);
					posX = -topLeftAllowance * (float)System.Math.Cos(angle * System.Math.PI / 180);
				}

				else
				{
					// With equal depths, rotation is -90, posY equals the setback and posX equals
					// minus the left allowance; for example, a setback of 20 and an allowance of 0
					// give (0, 20).
					rotation = -(90 - angle);//Drehwinkel Blende oben
					posY = -carcassBoard.Width * (float)System.Math.Tan(angle * System.Math.PI / 180);
					posY = posY + topSetback / (float)System.Math.Cos(angle * System.Math.PI / 180);
					posY = posY + (-topLeftAllowance * (float)System.Math.Sin(angle * System.Math.PI / 180));
					posX = -topLeftAllowance * (float)System.Math.Cos(angle * System.Math.PI / 180);
				}

				ItemStyle edgeInside = topEdgeCeiling.CurrentValue.Contains("Innen") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle edgeOutside = topEdgeCeiling.CurrentValue.Contains("Aussen") ? topBoard.Sidebar.Style : noEdge;


				// The front length is the width stretched by the slant plus both allowances.
				// Example: 600/cos(6.09°) ≈ 603.4 before allowances.
				float panelLength = width / (float)System.Math.Cos(angle * System.Math.PI / 180) + topLeftAllowance + topRightAllowance;
				float panelWidth = topWidth.Value;

				// Only an inset stop creates a top filler here; any other stop value leaves the
				// top without a panel.
				if (topStop.CurrentValue == "Einschlagend")
				{
					// Arguments pass panelWidth before panelLength, the reverse of the side
					// fillers, and the orientation (0, -90, rotation) turns the panel along the
					// slanted front at the carcass top (z = height).
					topPanel = Panel3.GetOrCreate(parent, "Blende oben", "BlOb", panelWidth, panelLength, topBoard.Sidebar, true, noEdge, noEdge, edgeInside, edgeOutside, new graficInterface.Vector3(posX, posY, height), new graficInterface.Vector3(0, -90, rotation));
					new Unit(topPanel, (19), -(60), (19), topPanel.Height + 60, 10, 5, PanelSide.Left, Side.Inside);
					topPanel.Note = "A:0-K:" + (edgeInside.Size > 0 ? "J" : "N");
					topPanel.IsActive = false;
					new Piece(topPanel, "Falzleiste 60x19mm", "MDF_ROH", new graficInterface.Vector3(0, 0, topBoard.Sidebar.Width), new graficInterface.Vector3(0, 0, 90), panelLength, Piece.Konturen.FalzLeiste60x19);
				}
			}


			// The cover plate is split along the cabinet width rather than the height. Its depth
			// comes from depthLeft and the allowances, and the pieces advance in x starting at
			// minus the left allowance.
			if (TopType.CurrentValue == "Deckplatte")
			{
				ItemStyle edgeFront = topEdgeCover.CurrentValue.Contains("Vorne") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle edgeBack = topEdgeCover.CurrentValue.Contains("Hinten") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle edgeLeft = topEdgeCover.CurrentValue.Contains("Links") ? topBoard.Sidebar.Style : noEdge;
				ItemStyle edgeRight = topEdgeCover.CurrentValue.Contains("Rechts") ? topBoard.Sidebar.Style : noEdge;


				float allowanceFront = topAllowanceFront.Value;
				float allowanceBack = topAllowanceBack.Value;
				float allowanceLeft = topAllowanceLeft.Value;
				float allowanceRight = topAllowanceRight.Value;
				float panelLength = width + allowanceLeft + allowanceRight;
				float panelWidth = depthLeft + allowanceFront + allowanceBack;

				float maxLength = topBoard.Sidebar.Left - 30;
				float count = (int)System.Math.Ceiling(panelLength / maxLength);
				float position = -(allowanceLeft);
				float pieceLength = (panelLength / count);

				for (int index = 0; index < count; index++)
				{
					topPanel = Panel3.GetOrCreate(parent, "Deckplatte", "DP" + index.ToString(), pieceLength, panelWidth, topBoard.Sidebar, false, edgeFront, edgeBack, edgeLeft, edgeRight, new graficInterface.Vector3(position, -allowanceFront, height), Panel3.ZeroOrientation);
					position = position + pieceLength;
				}
			}
			#endregion





			#region Sockel

			// These styles are computed once and used by both the feet/plate and the between-sides
			// plinth panels.
			ItemStyle plinthEdgeUpper = plinthEdge.CurrentValue.Contains("oben") ? plinthBoard.Sidebar.Style : noEdge;
			ItemStyle plinthEdgeLower = plinthEdge.CurrentValue.Contains("unten") ? plinthBoard.Sidebar.Style : noEdge;




			#region Stellfüße + Sockelplatte


			// The front plinth panel follows the slanted front like the ceiling filler, but the
			// left setback moves its start inward: +cos in x and, when the left is shallower, -sin
			// in y. The ceiling filler's allowance moves the start the other way.
			if (PlinthType.CurrentValue == plinthFeet || PlinthType.CurrentValue == plinthPlate)
			{
				float rotation;
				float posY;
				float posX;
				if (leftIsShorter)
				{
					rotation = (90 - angle + 180);//Drehwinkel Blende Vorne
					posY = depthRight - depthLeft;
					posY = posY + carcassBoard.Width * (float)System.Math.Tan(angle * System.Math.PI / 180);
					posY = posY + setbackFront / (float)System.Math.Cos(angle * System.Math.PI / 180);
					posY = posY + (-setbackLeft * (float)System.Math.Sin(angle * System.Math.PI / 180));
					posX = setbackLeft * (float)System.Math.Cos(angle * System.Math.PI / 180);
				}
				else
				{
					rotation = -(90 - angle);//Drehwinkel Blende Vorne
					posY = -carcassBoard.Width * (float)System.Math.Tan(angle * System.Math.PI / 180);
					posY = posY + setbackFront / (float)System.Math.Cos(angle * System.Math.PI / 180);
					posY = posY + setbackLeft * (float)System.Math.Sin(angle * System.Math.PI / 180);
					posX = setbackLeft * (float)System.Math.Cos(angle * System.Math.PI / 180);
				}

				// Example: 603.4 stretched length minus left and right setbacks of 20 each gives
				// about 563.4.
				float panelLength = (width / (float)System.Math.Cos(angle * System.Math.PI / 180)) - setbackLeft - setbackRight;

				// Only the front panel is built in this method. Every position containing 'Vorne'
				// qualifies, while 'Hinten' and 'ohne Sockelblende' create no panel here.
				if (plinthPosition.CurrentValue.Contains("Vorne"))
				{
					// Once UpdateParameterList has run, every position other than 'Vorne' already
					// holds 'Einschlagend', so an overlaid stop can only suppress the panel for
					// the plain 'Vorne' position.
					if (plinthStop.CurrentValue == "Einschlagend")//Blende Vorne(wenn einschlagend und mit Stellfüßen)
					{
						// z = -plinthHeightValue hangs the panel below the carcass bottom, with
						// its top edge at z = 0.
						Panel3 plinthPanel = Panel3.GetOrCreate(parent, "Sockelblende vorne", "SbVo", plinthHeightValue, panelLength, plinthBoard.Sidebar, true, noEdge, noEdge, plinthEdgeLower, plinthEdgeUpper, new graficInterface.Vector3(posX, posY, -(plinthHeightValue)), new graficInterface.Vector3(0, -90, rotation));
					}
				}//Blende Vorne
			}
			#endregion

			#region zwischen den Seiten
			// Between the sides the front panel starts at the inner face of a carcass side instead
			// of at a setback.
			if (PlinthType.CurrentValue == plinthBetweenSides)
			{
				float rotation;
				float posY;
				float posX;//Blende Vorne X-Verschiebung
				if (leftIsShorter)
				{
					rotation = 90 - angle + 180;//Drehwinkel Blende Vorne
					posY = depthRight - depthLeft;
					// Example with the 6.09° slant, carcass Width 19 and a setback of 20: posY ≈
					// 60 + 19·0.1062·0.1068 + 20.11 ≈ 80.3, and posX = 19 - 19·0.1062 ≈ 16.98.
					posY = posY + carcassBoard.Width * (float)System.Math.Sin(angle * System.Math.PI / 180) * (float)System.Math.Tan(angle * System.Math.PI / 180);
					posY = posY + setbackFront / (float)System.Math.Cos(angle * System.Math.PI / 180);
					posX = carcassBoard.Width - carcassBoard.Width * (float)System.Math.Sin(angle * System.Math.PI / 180);
				}
				else
				{
					rotation = -(90 - angle);//Drehwinkel Blende Vorne
					// Straight or right-shallow case: the panel starts at x = carcass Width, set
					// back by setbackFront stretched by the slant.
					posY = (setbackFront / (float)System.Math.Cos(angle * System.Math.PI / 180));
					posX = carcassBoard.Width;
				}
				// Example: 562/cos(6.09°) ≈ 565.2, plus 19·tan(6.09°) ≈ 2.0, gives about 567.2. At
				// 0° the length equals the inner width of 562.
				float frontLength = (width - 2 * carcassBoard.Width) / (float)System.Math.Cos(angle * System.Math.PI / 180);
				frontLength = frontLength + carcassBoard.Width * (float)System.Math.Tan(angle * System.Math.PI / 180);
				// The back panel is not slanted, so its length is simply the inner width.
				float backLength = width - 2 * carcassBoard.Width;

				if (plinthPositionBetween.CurrentValue.Contains("Vorne"))
				{
					Panel3 plinthPanel = Panel3.GetOrCreate(parent, "Sockelblende vorne", "SbVo", plinthHeightValue, frontLength, plinthBoard.Sidebar, true, noEdge, noEdge, plinthEdgeLower, plinthEdgeUpper, new graficInterface.Vector3(posX, posY, -(plinthHeightValue)), new graficInterface.Vector3(0, -90, rotation));
					// Both ends are mitred by the slant angle with opposite signs, and the signs
					// swap with the slant direction; at 0° both mitres are 0.
					plinthPanel.TopMitreAngle = (leftIsShorter) ? angle : -angle;
					plinthPanel.BottomMitreAngle = (leftIsShorter) ? -angle : angle;

					// Adds an annotation line on the panel from (0, 0) to (width minus carcass
					// Width, 0).
					plinthPanel.annotations.Lines.Add(new DrawingPanel.Linie(plinthPanel, 0, 0, (width - carcassBoard.Width), 0));
				}//Blende Vorne

				//Blende Hinten
				if (plinthPositionBetween.CurrentValue.Contains("Hinten"))
				{
					// The back panel starts at x = carcass Width, at the greater depth minus the
					// back setback minus the plinth board's Sidebar.Width. Example: depth 560,
					// setback 20 and a Sidebar.Width of 19 give y = 521. The returned panel is not
					// kept.
					Panel3.GetOrCreate(parent, "Sockelblende hinten", "SbHi", plinthHeightValue, backLength, plinthBoard.Sidebar, true, noEdge, noEdge, plinthEdgeLower, plinthEdgeUpper, new graficInterface.Vector3(carcassBoard.Width, ((Math.Max(depthLeft, depthRight) - setbackBack) - plinthBoard.Sidebar.Width), -(plinthHeightValue)), Panel3.FrontOrientation);
				}//Blende Hinten
			}
			#endregion


			#region Verstellfüsse + Sockelblende
			// Feet are placed for every plinth type except 'ohne', including 'zwischen den
			// Seiten', as long as a foot range is selected.
			if ((levelingFoot.CurrentValue != "ohne") && (PlinthType.CurrentValue != plinthNone))
			{
				string footCode = "SVF100";
				// A plate gets an empty adapter code, while feet and between-sides types use
				// 'SVFAP'. Every path through the switch below assigns footCode, so its initial
				// value never reaches the pieces.
				string adapterCode = (PlinthType.CurrentValue == plinthPlate) ? "" : "SVFAP";
				string clipCode = "SVFCS";
				// The case labels must match levelingFootOptions character for character; any
				// unmatched text falls to default and yields an empty code.
				switch (levelingFoot.CurrentValue)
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

				// Example: a front setback of 20 gives (20 + 19)/cos = 39 at 0° and about 39.2 at
				// 6.09°.
				float frontOffset = (setbackFront + 19) / (float)System.Math.Cos(angle * System.Math.PI / 180);
				float maxDepth = depthLeft > depthRight ? depthLeft : depthRight;
				// Example: depth 560 with a back setback of 20 gives 560 - 20 - 19 - 40 = 481.
				float backY = maxDepth - setbackBack - 19 - 40;
				float frontLeftY; float frontRightY;
				// The foot on the shallower side gets the depth difference added, while the other
				// front foot gets 40 plus 80 times the slant tangent. At 0° both are 40 +
				// frontOffset, so 79 with the example setback.
				if (leftIsShorter)
				{
					frontLeftY = depthRight - depthLeft + 40 + frontOffset;
					frontRightY = 40 + 80 * (float)System.Math.Tan(angle * System.Math.PI / 180) + frontOffset;
				}
				else
				{
					frontLeftY = 40 + 80 * (float)System.Math.Tan(angle * System.Math.PI / 180) + frontOffset;
					frontRightY = depthLeft - depthRight + 40 + frontOffset;
				}

				// Rebuilt on every call as the carrier for the foot pieces. It uses a DisplayItem
				// of 3000 × 3000 × 19 created here rather than a catalog board, is placed at
				// origin, and is made unselectable with a virtual joint.
				Panel3 virtualBottom = Panel3.GetOrCreate(parent, "UnterbodenVirtuell", "vUB", width, depthLeft, new DisplayItem(3000, 3000, 19, "", "", false, noEdge), false, noEdge, noEdge, noEdge, noEdge, origin, Panel3.ZeroOrientation);
				virtualBottom.IsSelectable = false;
				virtualBottom.Joint = SurfaceKind.Virtual;
				// Each of the four foot positions gets three pieces: adapter, foot and clip. The
				// front pair sits 60 in from each side at frontLeftY and frontRightY. For a plate
				// the adapter piece is still constructed, but with an empty code.
				new Piece(virtualBottom, adapterCode, adapterCode, "schwarz", new graficInterface.Vector3(60, frontLeftY, 0), new graficInterface.Vector3(0, 0, 0));
				new Piece(virtualBottom, footCode, footCode, "schwarz", new graficInterface.Vector3(60, frontLeftY, 0), new graficInterface.Vector3(0, 0, 0));
				new Piece(virtualBottom, clipCode, clipCode, "schwarz", new graficInterface.Vector3(60, frontLeftY, 0), new graficInterface.Vector3(0, 0, 0));
				new Piece(virtualBottom, adapterCode, adapterCode, "schwarz", new graficInterface.Vector3(width - 60, frontRightY, 0), new graficInterface.Vector3(0, 0, 0));
				new Piece(virtualBottom, footCode, footCode, "schwarz", new graficInterface.Vector3(width - 60, frontRightY, 0), new graficInterface.Vector3(0, 0, 0));
				new Piece(virtualBottom, clipCode, clipCode, "schwarz", new graficInterface.Vector3(width - 60, frontRightY, 0), new graficInterface.Vector3(0, 0, 0));

				// The back pair sits at backY, 60 in from each side, and is rotated 180° about z
				// so the hardware faces the other way.
				new Piece(virtualBottom, adapterCode, adapterCode, "schwarz", new graficInterface.Vector3(60, backY, 0), new graficInterface.Vector3(0, 0, 180));
				new Piece(virtualBottom, footCode, footCode, "schwarz", new graficInterface.Vector3(60, backY, 0), new graficInterface.Vector3(0, 0, 180));
				new Piece(virtualBottom, clipCode, clipCode, "schwarz", new graficInterface.Vector3(60, backY, 0), new graficInterface.Vector3(0, 0, 180));
				new Piece(virtualBottom, adapterCode, adapterCode, "schwarz", new graficInterface.Vector3(width - 60, backY, 0), new graficInterface.Vector3(0, 0, 180));
				new Piece(virtualBottom, footCode, footCode, "schwarz", new graficInterface.Vector3(width - 60, backY, 0), new graficInterface.Vector3(0, 0, 180));
				new Piece(virtualBottom, clipCode, clipCode, "schwarz", new graficInterface.Vector3(width - 60, backY, 0), new graficInterface.Vector3(0, 0, 180));
			}
			#endregion

			#endregion

		}
	}
	#endregion
}
