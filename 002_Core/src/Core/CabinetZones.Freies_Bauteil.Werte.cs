/*
 * Rebuilds this zone's ordered list of setting controls (WerteListe) and its template list
 * (VorlageWerteListe), and resolves the panel material and edge bandings from the current pulldown
 * selections. It reads the thickness, orientation and divider-type pulldowns first, because every
 * later step branches on those three choices. It then sizes a linear division along the axis that
 * matches the orientation. When that division is valid, it creates or reuses one sub-zone per
 * nonzero spacing, recomputes each sub-zone for its own slice and appends that sub-zone's controls
 * after this zone's own, so nested zones appear as one flat list. The compartment lists, pulldowns
 * and division objects persist between calls, so later calls reuse earlier selections.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    internal static partial class CabinetZones
    {
	    private partial class Freies_Bauteil: IArtikelZone
	    {

		    /// <summary>
		    /// Both lists are rebuilt from scratch on every call. The three dimensions are stored
		    /// in fields first because the division setup and every sub-zone computation below read
		    /// the fields, not the parameters.
		    /// </summary>
		    public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
		    {

			    Höhe = FachHöhe;
			    Breite = FachBreite;
			    Tiefe = FachTiefe;


			    // Clearing first keeps repeated calls from piling up duplicate entries, since
			    // sub-zone entries are appended to both lists at the end.
			    WerteListe.Clear();
			    VorlageWerteListe.Clear();

			    // The template list always receives the 19er material and edge controls and the
			    // four corner-connector pulldowns, whatever thickness is selected. Sub-zone
			    // templates are appended after these at the end of the method.
			    VorlageWerteListe.Add(aw_PD_MaterialTyp_19er);
			    VorlageWerteListe.Add(aw_PD_Material_19er);
			    VorlageWerteListe.Add(aw_PD_KanteVorne_19er);
			    VorlageWerteListe.Add(aw_PD_KanteHinten_19er);
				VorlageWerteListe.Add(aw_PD_KanteOben_19er);
				VorlageWerteListe.Add(aw_PD_KanteUnten_19er);
				VorlageWerteListe.Add(aw_PD_Korpusverbinder_Oben);
				VorlageWerteListe.Add(aw_PD_Korpusverbinder_Unten);
				VorlageWerteListe.Add(aw_PD_Korpusverbinder_Links);
				VorlageWerteListe.Add(aw_PD_Korpusverbinder_Rechts);



				// Any value matching none of the four listed items, including an unset one, falls
				// through to the 40er thickness.
				if (aw_PD_MaterialDicke.CurrentValue == item_MateriaDicke_19er) MaterialDicke = MatDicke.MatDicke19er;
			    else if (aw_PD_MaterialDicke.CurrentValue == item_MateriaDicke_30er) MaterialDicke = MatDicke.MatDicke30er;
			    else if (aw_PD_MaterialDicke.CurrentValue == item_MateriaDicke_08er) MaterialDicke = MatDicke.MatDicke08er;
			    else if (aw_PD_MaterialDicke.CurrentValue == item_MateriaDicke_16er) MaterialDicke = MatDicke.MatDicke16er;
			    else MaterialDicke = MatDicke.MatDicke40er;

			    // Any value other than the Seite and Boden items is treated as wieRückwand, so
			    // BauteilAusrichtung always holds one of the three cases the switches below
			    // handle.
			    if (aw_PD_FreiesBauteilAusrichtung.CurrentValue == item_AusrichtungWieSeite) BauteilAusrichtung = Ausrichtung.wieSeite;
			    else if (aw_PD_FreiesBauteilAusrichtung.CurrentValue == item_AusrichtungWieBoden) BauteilAusrichtung = Ausrichtung.wieBoden;
			    else BauteilAusrichtung = Ausrichtung.wieRückwand;

			    // Only the exact Bauteil item yields a real panel. Every other value, including an
			    // unset one, gives the virtual divider.
			    if (aw_PD_TeilerTyp.CurrentValue == item_TeilerTyp_Bauteil) TeilerTyp = Teilertyp.Bauteil;
			    else TeilerTyp = Teilertyp.virtuel0mm;


			    // A virtual divider gets placeholder materials for the panel and all six edges.
			    // plattenSet is not assigned here and keeps whatever an earlier call left in it.
			    if (TeilerTyp == Teilertyp.virtuel0mm)
			    {
				    plattenMat = VirtualMaterials.VirtualPanelBottom;
				    KanteVorne = VirtualMaterials.VirtualFastener;
				    KanteHinten = VirtualMaterials.VirtualFastener;
				    KanteOben = VirtualMaterials.VirtualFastener;
				    KanteUnten = VirtualMaterials.VirtualFastener;
				    KanteLinks = VirtualMaterials.VirtualFastener;
				    KanteRechts = VirtualMaterials.VirtualFastener;
			    }
			    else
			    {
				    // Each thickness has its own material and edge pulldowns, so switching
				    // thickness reads a different set of controls, and each set keeps its own
				    // selection. The panel is resolved before its edges because every edge lookup
				    // is passed plattenMat.
				    if ((int)MaterialDicke == (int)MatDicke.MatDicke08er)
				    {
					    plattenSet = BoardCatalog.GetBoard(aw_PD_Material_08er.CurrentValue);
					    plattenMat = plattenSet.Platte08er;
					    KanteVorne = BoardCatalog.GetEdgeBanding(aw_PD_KanteVorne_08er.CurrentValue, plattenMat);
					    KanteHinten = BoardCatalog.GetEdgeBanding(aw_PD_KanteHinten_08er.CurrentValue, plattenMat);
					    KanteOben = BoardCatalog.GetEdgeBanding(aw_PD_KanteOben_08er.CurrentValue, plattenMat);
					    KanteUnten = BoardCatalog.GetEdgeBanding(aw_PD_KanteUnten_08er.CurrentValue, plattenMat);
					    KanteLinks = BoardCatalog.GetEdgeBanding(aw_PD_KanteLinks_08er.CurrentValue, plattenMat);
					    KanteRechts = BoardCatalog.GetEdgeBanding(aw_PD_KanteRechts_08er.CurrentValue, plattenMat);
				    }
				    else if (MaterialDicke == MatDicke.MatDicke16er)
				    {
					    plattenSet = BoardCatalog.GetBoard(aw_PD_Material_16er.CurrentValue);
					    plattenMat = plattenSet.Platte16er;
					    KanteVorne = BoardCatalog.GetEdgeBanding(aw_PD_KanteVorne_16er.CurrentValue, plattenMat);
					    KanteHinten = BoardCatalog.GetEdgeBanding(aw_PD_KanteHinten_16er.CurrentValue, plattenMat);
					    KanteOben = BoardCatalog.GetEdgeBanding(aw_PD_KanteOben_16er.CurrentValue, plattenMat);
					    KanteUnten = BoardCatalog.GetEdgeBanding(aw_PD_KanteUnten_16er.CurrentValue, plattenMat);
					    KanteLinks = BoardCatalog.GetEdgeBanding(aw_PD_KanteLinks_16er.CurrentValue, plattenMat);
					    KanteRechts = BoardCatalog.GetEdgeBanding(aw_PD_KanteRechts_16er.CurrentValue, plattenMat);
				    }
				    else if (MaterialDicke == MatDicke.MatDicke19er)
				    {
					    plattenSet = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);
					    plattenMat = plattenSet.Platte19er;
					    KanteVorne = BoardCatalog.GetEdgeBanding(aw_PD_KanteVorne_19er.CurrentValue, plattenMat);
					    KanteHinten = BoardCatalog.GetEdgeBanding(aw_PD_KanteHinten_19er.CurrentValue, plattenMat);
					    KanteOben = BoardCatalog.GetEdgeBanding(aw_PD_KanteOben_19er.CurrentValue, plattenMat);
					    KanteUnten = BoardCatalog.GetEdgeBanding(aw_PD_KanteUnten_19er.CurrentValue, plattenMat);
					    KanteLinks = BoardCatalog.GetEdgeBanding(aw_PD_KanteLinks_19er.CurrentValue, plattenMat);
					    KanteRechts = BoardCatalog.GetEdgeBanding(aw_PD_KanteRechts_19er.CurrentValue, plattenMat);
				    }
				    else if (MaterialDicke == MatDicke.MatDicke30er)
				    {
					    plattenSet = BoardCatalog.GetBoard(aw_PD_Material_30er.CurrentValue);
					    plattenMat = plattenSet.Platte30er;
					    KanteVorne = BoardCatalog.GetEdgeBanding(aw_PD_KanteVorne_30er.CurrentValue, plattenMat);
					    KanteHinten = BoardCatalog.GetEdgeBanding(aw_PD_KanteHinten_30er.CurrentValue, plattenMat);
					    KanteOben = BoardCatalog.GetEdgeBanding(aw_PD_KanteOben_30er.CurrentValue, plattenMat);
					    KanteUnten = BoardCatalog.GetEdgeBanding(aw_PD_KanteUnten_30er.CurrentValue, plattenMat);
					    KanteLinks = BoardCatalog.GetEdgeBanding(aw_PD_KanteLinks_30er.CurrentValue, plattenMat);
					    KanteRechts = BoardCatalog.GetEdgeBanding(aw_PD_KanteRechts_30er.CurrentValue, plattenMat);
				    }
				    else if (MaterialDicke == MatDicke.MatDicke40er)
				    {
					    plattenSet = BoardCatalog.GetBoard(aw_PD_Material_40er.CurrentValue);
					    plattenMat = plattenSet.Platte40er;
					    KanteVorne = BoardCatalog.GetEdgeBanding(aw_PD_KanteVorne_40er.CurrentValue, plattenMat);
					    KanteHinten = BoardCatalog.GetEdgeBanding(aw_PD_KanteHinten_40er.CurrentValue, plattenMat);
					    KanteOben = BoardCatalog.GetEdgeBanding(aw_PD_KanteOben_40er.CurrentValue, plattenMat);
					    KanteUnten = BoardCatalog.GetEdgeBanding(aw_PD_KanteUnten_40er.CurrentValue, plattenMat);
					    KanteLinks = BoardCatalog.GetEdgeBanding(aw_PD_KanteLinks_40er.CurrentValue, plattenMat);
					    KanteRechts = BoardCatalog.GetEdgeBanding(aw_PD_KanteRechts_40er.CurrentValue, plattenMat);
				    }

			    }

			    // The orientation and divider-type pulldowns always come first in the visible
			    // list.
			    WerteListe.Add(aw_PD_FreiesBauteilAusrichtung); //Beim Anlegen unterscheiden, ob man eine inhaltslose Teilung möchte oder eine virtuelle mit Bearbeitung. Danach können die nachfolgenden Pulldowns von untergeordnetem Interesse sein.
			    WerteListe.Add(aw_PD_TeilerTyp);
			    // The BearbeitungÜbertragen pulldown is offered only for the virtual divider.
			    if (TeilerTyp == Teilertyp.virtuel0mm) WerteListe.Add(aw_PD_BearbeitungÜbertragen);


			    //Dann wird die primäre Teilung ausgewählt:
			    switch (BauteilAusrichtung)
			    {
				    // Seite divides along the width (X), so the division receives Breite as its
				    // length.
				    case Ausrichtung.wieSeite:
					    WerteListe.Add(aw_LT_wSeiteTeilung_X);
					    // The division object is created once. Later calls re-parse the same
					    // object with the current preset, length and panel thickness, so a changed
					    // width or material updates it in place instead of replacing it.
					    if (aw_LT_wSeiteTeilung_X.PD == null) aw_LT_wSeiteTeilung_X.PD = new LinearDivision(aw_LT_wSeiteTeilung_X.Vorgabemaß, Breite, plattenMat.Stärke);
					    else aw_LT_wSeiteTeilung_X.PD.TryParseDivision(aw_LT_wSeiteTeilung_X.Vorgabemaß, Breite, plattenMat.Stärke);
					    // aktuelleLineareTeilung points at the division for the active
					    // orientation. The compartment loops at the end read only this reference.
					    aktuelleLineareTeilung = aw_LT_wSeiteTeilung_X.PD;
					    break;
				    // Boden divides along the height (Z), using Höhe as the length.
				    case Ausrichtung.wieBoden:
					    WerteListe.Add(aw_LT_wBodenTeilung_Z);
					    if (aw_LT_wBodenTeilung_Z.PD == null) aw_LT_wBodenTeilung_Z.PD = new LinearDivision(aw_LT_wBodenTeilung_Z.Vorgabemaß, Höhe, plattenMat.Stärke);
					    else aw_LT_wBodenTeilung_Z.PD.TryParseDivision(aw_LT_wBodenTeilung_Z.Vorgabemaß, Höhe, plattenMat.Stärke);
					    aktuelleLineareTeilung = aw_LT_wBodenTeilung_Z.PD;
					    break;
				    // Rückwand divides along the depth (Y), using Tiefe as the length.
				    case Ausrichtung.wieRückwand:
					    WerteListe.Add(aw_LT_wRückwandTeilung_Y);
					    if (aw_LT_wRückwandTeilung_Y.PD == null) aw_LT_wRückwandTeilung_Y.PD = new LinearDivision(aw_LT_wRückwandTeilung_Y.Vorgabemaß, Tiefe, plattenMat.Stärke);
					    else aw_LT_wRückwandTeilung_Y.PD.TryParseDivision(aw_LT_wRückwandTeilung_Y.Vorgabemaß, Tiefe, plattenMat.Stärke);
					    aktuelleLineareTeilung = aw_LT_wRückwandTeilung_Y.PD;
					    break;
			    }


			    // The two text pulldowns and BauteilText are updated only for a real panel. For
			    // the virtual divider, BauteilText keeps its previous value.
			    if (TeilerTyp == Teilertyp.Bauteil)
			    {
				    switch (BauteilAusrichtung)
				    {
					    case Ausrichtung.wieSeite:
						    WerteListe.Add(aw_PD_wSeiteBauteilText1);
						    WerteListe.Add(aw_PD_wSeiteBauteilText2);
						    // The two selections are joined with one space, so "A" and "B" give "A
						    // B".
						    BauteilText = aw_PD_wSeiteBauteilText1.CurrentValue + " " + aw_PD_wSeiteBauteilText2.CurrentValue;
						    break;
					    case Ausrichtung.wieBoden:
						    WerteListe.Add(aw_PD_wBodenBauteilText1);
						    WerteListe.Add(aw_PD_wBodenBauteilText2);
						    BauteilText = aw_PD_wBodenBauteilText1.CurrentValue + " " + aw_PD_wBodenBauteilText2.CurrentValue;
						    break;
					    case Ausrichtung.wieRückwand:
						    WerteListe.Add(aw_PD_wRückwandBauteilText1);
						    WerteListe.Add(aw_PD_wRückwandBauteilText2);
						    BauteilText = aw_PD_wRückwandBauteilText1.CurrentValue + " " + aw_PD_wRückwandBauteilText2.CurrentValue;
						    break;
				    }
			    }


			    //Die möglichen Platten-Pulldowns werden mit Inhalt gefüllt:
			    WerteListe.Add(aw_ÜS_Material); //...welche Zeigt das Parameter Element Material an.
			    WerteListe.Add(aw_PD_MaterialDicke); //...das zweite Parameter Element besteht aus zwei Pulldowns, welche nun ausgewählt werden.
			    // This shows the type and material pair for the chosen thickness. These are the
			    // same pulldowns whose values selected plattenSet above.
			    switch (MaterialDicke)
			    {
				    case MatDicke.MatDicke08er:
					    WerteListe.Add(aw_PD_MaterialTyp_08er);
					    WerteListe.Add(aw_PD_Material_08er);
					    break;
				    case MatDicke.MatDicke16er:
					    WerteListe.Add(aw_PD_MaterialTyp_16er);
					    WerteListe.Add(aw_PD_Material_16er);
					    break;
				    case MatDicke.MatDicke19er:
					    WerteListe.Add(aw_PD_MaterialTyp_19er);
					    WerteListe.Add(aw_PD_Material_19er);
					    break;
				    case MatDicke.MatDicke30er:
					    WerteListe.Add(aw_PD_MaterialTyp_30er);
					    WerteListe.Add(aw_PD_Material_30er);
					    break;
				    case MatDicke.MatDicke40er:
					    WerteListe.Add(aw_PD_MaterialTyp_40er);
					    WerteListe.Add(aw_PD_Material_40er);
					    break;
			    }
			    // The grain-direction pulldown is a separate control for each orientation.
			    switch (BauteilAusrichtung)
			    {
				    case Ausrichtung.wieSeite:
					    WerteListe.Add(aw_PD_wSeite_MaserRichtung);
					    break;
				    case Ausrichtung.wieBoden:
					    WerteListe.Add(aw_PD_wBoden_MaserRichtung);
					    break;
				    case Ausrichtung.wieRückwand:
					    WerteListe.Add(aw_PD_wRückwand_MaserRichtung);
					    break;
			    }


			    WerteListe.Add(aw_ÜS_Kanten); //...zeigt das Parameter Element Material an.
			    //Danach werden die restlichen Pulldowns, nun abhängig von der MaterialDicke und der Bauteil-Ausrichtung angezeigt.
			    switch (MaterialDicke)
			    {
				    case MatDicke.MatDicke08er:
					    switch (BauteilAusrichtung)
					    {
						    case Ausrichtung.wieSeite:
							    WerteListe.Add(aw_PD_KanteVorne_08er);
							    WerteListe.Add(aw_PD_KanteHinten_08er);
							    WerteListe.Add(aw_PD_KanteOben_08er);
							    WerteListe.Add(aw_PD_KanteUnten_08er);
							    break;
						    case Ausrichtung.wieBoden:
							    WerteListe.Add(aw_PD_KanteVorne_08er);
							    WerteListe.Add(aw_PD_KanteHinten_08er);
							    WerteListe.Add(aw_PD_KanteLinks_08er);
							    WerteListe.Add(aw_PD_KanteRechts_08er);
							    break;
						    case Ausrichtung.wieRückwand:
							    WerteListe.Add(aw_PD_KanteOben_08er);
							    WerteListe.Add(aw_PD_KanteUnten_08er);
							    WerteListe.Add(aw_PD_KanteLinks_08er);
							    WerteListe.Add(aw_PD_KanteRechts_08er);
							    break;
					    }
					    break;
				    case MatDicke.MatDicke16er:
					    switch (BauteilAusrichtung)
					    {
						    case Ausrichtung.wieSeite:
							    WerteListe.Add(aw_PD_KanteVorne_16er);
							    WerteListe.Add(aw_PD_KanteHinten_16er);
							    WerteListe.Add(aw_PD_KanteOben_16er);
							    WerteListe.Add(aw_PD_KanteUnten_16er);
							    break;
						    case Ausrichtung.wieBoden:
							    WerteListe.Add(aw_PD_KanteVorne_16er);
							    WerteListe.Add(aw_PD_KanteHinten_16er);
							    WerteListe.Add(aw_PD_KanteLinks_16er);
							    WerteListe.Add(aw_PD_KanteRechts_16er);
							    break;
						    case Ausrichtung.wieRückwand:
							    WerteListe.Add(aw_PD_KanteOben_16er);
							    WerteListe.Add(aw_PD_KanteUnten_16er);
							    WerteListe.Add(aw_PD_KanteLinks_16er);
							    WerteListe.Add(aw_PD_KanteRechts_16er);
							    break;
					    }
					    break;
				    case MatDicke.MatDicke19er:
					    switch (BauteilAusrichtung)
					    {
						    case Ausrichtung.wieSeite:
							    WerteListe.Add(aw_PD_KanteVorne_19er);
							    WerteListe.Add(aw_PD_KanteHinten_19er);
							    WerteListe.Add(aw_PD_KanteOben_19er);
							    WerteListe.Add(aw_PD_KanteUnten_19er);
							    break;
						    case Ausrichtung.wieBoden:
							    WerteListe.Add(aw_PD_KanteVorne_19er);
							    WerteListe.Add(aw_PD_KanteHinten_19er);
							    WerteListe.Add(aw_PD_KanteLinks_19er);
							    WerteListe.Add(aw_PD_KanteRechts_19er);
							    break;
						    case Ausrichtung.wieRückwand:
							    WerteListe.Add(aw_PD_KanteOben_19er);
							    WerteListe.Add(aw_PD_KanteUnten_19er);
							    WerteListe.Add(aw_PD_KanteLinks_19er);
							    WerteListe.Add(aw_PD_KanteRechts_19er);
							    break;
					    }
					    break;
				    case MatDicke.MatDicke30er:
					    switch (BauteilAusrichtung)
					    {
						    case Ausrichtung.wieSeite:
							    WerteListe.Add(aw_PD_KanteVorne_30er);
							    WerteListe.Add(aw_PD_KanteHinten_30er);
							    WerteListe.Add(aw_PD_KanteOben_30er);
							    WerteListe.Add(aw_PD_KanteUnten_30er);
							    break;
						    case Ausrichtung.wieBoden:
							    WerteListe.Add(aw_PD_KanteVorne_30er);
							    WerteListe.Add(aw_PD_KanteHinten_30er);
							    WerteListe.Add(aw_PD_KanteLinks_30er);
							    WerteListe.Add(aw_PD_KanteRechts_30er);
							    break;
						    case Ausrichtung.wieRückwand:
							    WerteListe.Add(aw_PD_KanteOben_30er);
							    WerteListe.Add(aw_PD_KanteUnten_30er);
							    WerteListe.Add(aw_PD_KanteLinks_30er);
							    WerteListe.Add(aw_PD_KanteRechts_30er);
							    break;
					    }
					    break;
				    case MatDicke.MatDicke40er:
					    switch (BauteilAusrichtung)
					    {
						    case Ausrichtung.wieSeite:
							    WerteListe.Add(aw_PD_KanteVorne_40er);
							    WerteListe.Add(aw_PD_KanteHinten_40er);
							    WerteListe.Add(aw_PD_KanteOben_40er);
							    WerteListe.Add(aw_PD_KanteUnten_40er);
							    break;
						    case Ausrichtung.wieBoden:
							    WerteListe.Add(aw_PD_KanteVorne_40er);
							    WerteListe.Add(aw_PD_KanteHinten_40er);
							    WerteListe.Add(aw_PD_KanteLinks_40er);
							    WerteListe.Add(aw_PD_KanteRechts_40er);
							    break;
						    case Ausrichtung.wieRückwand:
							    WerteListe.Add(aw_PD_KanteOben_40er);
							    WerteListe.Add(aw_PD_KanteUnten_40er);
							    WerteListe.Add(aw_PD_KanteLinks_40er);
							    WerteListe.Add(aw_PD_KanteRechts_40er);
							    break;
					    }
					    break;
			    }


			    //Die Korpusverbinder:
			    WerteListe.Add(aw_ÜS_Korpusverbinder);
			    // For example, a board with Stärke 8 skips the connector pulldowns entirely, and
			    // one with Stärke 16 shows them. The virtual panel passes or fails by its own
			    // Stärke.
			    if (plattenMat.Stärke > 15.5f) //Bei einer dünnere Rückwand (z.Bsp. 8mm) würden sie die Tiefe zu stark beeinflussen, also lässt man sie gleich weg.
			    {
				    switch (BauteilAusrichtung)
				    {
					    case Ausrichtung.wieSeite:
						    WerteListe.Add(aw_PD_Korpusverbinder_Oben);
						    WerteListe.Add(aw_PD_Korpusverbinder_Unten);
						    WerteListe.Add(aw_PD_Korpusverbinder_Vorne);
						    WerteListe.Add(aw_PD_Korpusverbinder_Hinten);
						    break;

					    case Ausrichtung.wieBoden:
						    WerteListe.Add(aw_PD_Korpusverbinder_Links);
						    WerteListe.Add(aw_PD_Korpusverbinder_Rechts);
						    WerteListe.Add(aw_PD_Korpusverbinder_Vorne);
						    WerteListe.Add(aw_PD_Korpusverbinder_Hinten);
						    break;

					    case Ausrichtung.wieRückwand:
						    WerteListe.Add(aw_PD_Korpusverbinder_Oben);
						    WerteListe.Add(aw_PD_Korpusverbinder_Unten);
						    WerteListe.Add(aw_PD_Korpusverbinder_Links);
						    WerteListe.Add(aw_PD_Korpusverbinder_Rechts);
						    break;
				    }
				    // The rotate option is listed only when the connector pulldowns themselves are
				    // shown.
				    WerteListe.Add(aw_PD_Korpusverbinder_Drehen);
			    }

			    //Korpbusverbindersversatz:
			    WerteListe.Add(aw_ÜS_KorpusverbinderVersatz); //Parameter-Überschrift.
			    // The offset fields are always listed, even when the thickness check above hides
			    // the connectors. They use the same four sides per orientation as the connectors.
			    switch (BauteilAusrichtung)
			    {
				    case Ausrichtung.wieSeite:
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Vorne);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Hinten);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Oben);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Unten);
					    break;
				    case Ausrichtung.wieBoden:
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Vorne);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Hinten);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Links);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Rechts);
					    break;
				    case Ausrichtung.wieRückwand:
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Oben);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Unten);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Links);
					    WerteListe.Add(aw_NB_KorpusverbinderVersatz_Rechts);
					    break;
			    }

			    //Kantenverschiebung:
			    WerteListe.Add(aw_ÜS_Kantenverschiebung);
			    // The edge allowance fields follow the same side sets as the connector offsets.
			    switch (BauteilAusrichtung)
			    {
				    case Ausrichtung.wieSeite:
					    WerteListe.Add(aw_NB_KantenAufmaß_Oben);
					    WerteListe.Add(aw_NB_KantenAufmaß_Unten);
					    WerteListe.Add(aw_NB_KantenAufmaß_Vorne);
					    WerteListe.Add(aw_NB_KantenAufmaß_Hinten);
					    break;
				    case Ausrichtung.wieBoden:
					    WerteListe.Add(aw_NB_KantenAufmaß_Links);
					    WerteListe.Add(aw_NB_KantenAufmaß_Rechts);
					    WerteListe.Add(aw_NB_KantenAufmaß_Vorne);
					    WerteListe.Add(aw_NB_KantenAufmaß_Hinten);
					    break;
				    case Ausrichtung.wieRückwand:
					    WerteListe.Add(aw_NB_KantenAufmaß_Oben);
					    WerteListe.Add(aw_NB_KantenAufmaß_Unten);
					    WerteListe.Add(aw_NB_KantenAufmaß_Links);
					    WerteListe.Add(aw_NB_KantenAufmaß_Rechts);
					    break;
			    }



			    //Zuletzt werden die Pulldowns für die widerum zu teilenden Fachausstattungen hinzugefügt:
			    //Diese gibt es nur, wenn diese Abteilung durch eine gültige Teilung weiter unterteilt wird.
			    int FachZähler = 0;
			    // FachZähler counts only nonzero spacings, and FachIndex is the zero-based
			    // position of the current compartment in the three compartment lists.
			    int FachIndex = -1;
			    // The suffix is used only when a heading is first created below. Headings created
			    // on earlier calls keep the text they were built with.
			    switch (BauteilAusrichtung)
			    {
				    case Ausrichtung.wieSeite:
					    FachBezeichnungSuffix = ". Fach von links";
					    break;
				    case Ausrichtung.wieBoden:
					    FachBezeichnungSuffix = ". Fach von unten";
					    break;
				    case Ausrichtung.wieRückwand:
					    FachBezeichnungSuffix = ". Fach von vorne";
					    break;
			    }
			    // If the division is invalid, no compartment controls are added, and existing
			    // compartment entries are left untouched for later calls.
			    if (aktuelleLineareTeilung.IsValid)
			    {
				    // The loop runs PartCount + 1 times over Spacings.
				    for (int i = 0; i <= aktuelleLineareTeilung.PartCount; i++) //Das freie Bauteil erstellt für jede Teilung ein eigenes Fach (auch virtuelle Teilungen).
				    {
					    // Zero spacings are skipped, so compartment numbers stay consecutive. For
					    // example, Spacings {400, 0, 350} give compartment 1 at index 0 and
					    // compartment 2 at index 1.
					    if (aktuelleLineareTeilung.Spacings[i] != 0)
					    {
						    FachZähler += 1;
						    FachIndex = FachZähler - 1;
						    // An existing entry at this position is reused. The three compartment
						    // lists only ever grow, so a division with fewer parts leaves the
						    // extra entries in place.
						    if (FachListe_ArtikelZonen.Count >= FachZähler)
						    {
							    if (FachListe_ArtikelZonen[FachIndex] == null || FachListe_ArtikelZonen[FachIndex].Name != FachListe_Pulldowns[FachIndex].CurrentValue) //Änderung durch den Anwender, oder durch den Einfluß des alten bereits einmal gesetzten Parameters.
							    {
								    // The replacement zone is sized from Spacings[FachIndex]. Its
								    // working size is set again by the ArtikelWerteBerechnen call
								    // in the loops below.
								    FachListe_ArtikelZonen[FachIndex] = CabinetZones.CreateZone(FachListe_Pulldowns[FachIndex].CurrentValue, FachListe_Pulldowns[FachIndex].Unit, Höhe, aktuelleLineareTeilung.Spacings[FachIndex], Tiefe);
							    }
						    }
						    else
						    {
							    // With Seite and FachZähler 2, the heading reads "2. Fach von
							    // links" and its group key is Gruppe + "#Fach_2". The new pulldown
							    // is named Gruppe + "ArtikelZoneF2" and starts on the empty zone.
							    var Fach_Überschrift = new SettingItem(FachZähler + FachBezeichnungSuffix, Gruppe + "#Fach_" + FachZähler, true);
							    var PD_Fach = new PulldownControl(Gruppe + "ArtikelZoneF" + FachZähler, "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_" + FachZähler, true);
							    FachListe_Überschriften.Add(Fach_Überschrift);
							    FachListe_Pulldowns.Add(PD_Fach);
							    // The new zone is built from the pulldown's starting value, so the
							    // three lists stay aligned index for index.
							    FachListe_ArtikelZonen.Add(CabinetZones.CreateZone(PD_Fach.CurrentValue, PD_Fach.Unit, Höhe, aktuelleLineareTeilung.Spacings[i], Tiefe));
						    }
					    }
				    }
				    // Each shown compartment contributes its heading, its pulldown, then its
				    // zone's own controls. The zone is recomputed before its lists are read
				    // because that call rebuilds them.
				    switch (BauteilAusrichtung)
				    {
					    case Ausrichtung.wieSeite:
						    // Compartments are listed left to right, indexing the compartment
						    // lists by their position in PositiveSpacings.
						    for (int i = 0; i <= aktuelleLineareTeilung.PositiveSpacings.Length - 1; i++)
						    {
							    WerteListe.Add(FachListe_Überschriften[i]);
							    WerteListe.Add(FachListe_Pulldowns[i]);
							    // Here the spacing becomes the compartment's width, and height and
							    // depth are passed through unchanged.
							    FachListe_ArtikelZonen[i].ArtikelWerteBerechnen(Höhe, aktuelleLineareTeilung.PositiveSpacings[i], Tiefe);
							    WerteListe.AddRange(FachListe_ArtikelZonen[i].WerteListe);
							    // The sub-zone's template entries follow this zone's fixed
							    // template entries.
							    VorlageWerteListe.AddRange(FachListe_ArtikelZonen[i].VorlageWerteListe); //UnterWinden muss dieser Vorlage-Artikel beim Kopieren mitspielen.
						    }
						    break;
					    case Ausrichtung.wieBoden:
						    for (int i = aktuelleLineareTeilung.PositiveSpacings.Length - 1; i >= 0; i += -1) //Wichtig: Von unten nach oben, denn dann erscheint das Hauptfach zuerst im "NacheinanderWerte".
						    {
							    // Counting downward, the loop stops at the first index that has no
							    // zone. If the highest index has none, no compartments are listed
							    // at all.
							    if (FachListe_ArtikelZonen.Count > i) //Leere Spalte abhandeln.
							    {
								    WerteListe.Add(FachListe_Überschriften[i]);
								    WerteListe.Add(FachListe_Pulldowns[i]);
								    // Here the spacing becomes the compartment's height.
								    FachListe_ArtikelZonen[i].ArtikelWerteBerechnen(aktuelleLineareTeilung.PositiveSpacings[i], Breite, Tiefe);
								    WerteListe.AddRange(FachListe_ArtikelZonen[i].WerteListe);
								    VorlageWerteListe.AddRange(FachListe_ArtikelZonen[i].VorlageWerteListe); //UnterWinden muss dieser Vorlage-Artikel beim Kopieren mitspielen.
							    }
							    else break;
						    }
						    break;
					    case Ausrichtung.wieRückwand:
						    // Compartments are listed front to back in PositiveSpacings order.
						    for (int i = 0; i <= aktuelleLineareTeilung.PositiveSpacings.Length - 1; i++)
						    {
							    WerteListe.Add(FachListe_Überschriften[i]);
							    WerteListe.Add(FachListe_Pulldowns[i]);
							    // Here the spacing becomes the compartment's depth, and height and
							    // width are passed through unchanged.
							    FachListe_ArtikelZonen[i].ArtikelWerteBerechnen(Höhe, Breite, aktuelleLineareTeilung.PositiveSpacings[i]);
							    WerteListe.AddRange(FachListe_ArtikelZonen[i].WerteListe);
							    VorlageWerteListe.AddRange(FachListe_ArtikelZonen[i].VorlageWerteListe); //UnterWinden muss dieser Vorlage-Artikel beim Kopieren mitspielen.
						    }
						    break;
				    }
			    }
		    }
	    }
    }
}
