/*
 * Builds the geometry for three kinds of cabinet compartment zones. A free divider zone measures
 * its compartment from the six panels around it and places divider panels spaced along X, Z or Y,
 * depending on its orientation. It then either hides those dividers as virtual ones or joins them
 * to the surrounding panels with connectors. Finally it hands each sub-compartment bounded by the
 * new dividers to the nested zone stored for it, by calling the same build method recursively. An
 * empty zone only measures its compartment and updates the configurator view, and a third zone
 * type only declares its fields here. Both build methods catch any exception and record it as a
 * segment on the board of the left panel.
 */
namespace Core
{
  using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using graficInterface;
	
	internal static partial class CabinetZones {
    private partial class Freies_Bauteil : IArtikelZone {
      /// <summary>
      /// Measures the compartment enclosed by the six given panels, then places divider panels of
      /// plattenMat across it according to BauteilAusrichtung and the current linear division. Each
      /// divider comes from Panel3.GetOrCreate with an id built from Gruppe, an orientation tag
      /// (wS, wB or wR) and the divider index. BtOben holds one top panel, or two when the top is
      /// split; the first part always sets the compartment height.
      /// </summary>
      public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten) {
        try {
          Panel3 boden = null;
          Panel3 boden2 = null;
          Boolean ist2teilig = false;
          // A one-element array gives a single top; a two-element array also sets boden2 and
          // ist2teilig, which are used later for connectors and for choosing the top target in the
          // back-wall branch. With any other length boden stays null, so the height line throws
          // and the catch records the error.
          if (BtOben.Length == 1) {
            boden = BtOben[0];
          }
          if (BtOben.Length == 2) {
            boden = BtOben[0];
            boden2 = BtOben[1];
            ist2teilig = true;
          }
          // Connector offsets are read once here. Each ConnectByItem call below passes one pair of
          // them, and each branch picks the pair per target panel.
          var versatz_X_Vorne = aw_NB_KorpusverbinderVersatz_Vorne.Value;
          var versatz_X_Hinten = aw_NB_KorpusverbinderVersatz_Hinten.Value;
          var versatz_Y_Links = aw_NB_KorpusverbinderVersatz_Links.Value;
          var versatz_Y_Rechts = aw_NB_KorpusverbinderVersatz_Rechts.Value;
          var versatz_Z_Oben = aw_NB_KorpusverbinderVersatz_Oben.Value;
          var versatz_Z_Unten = aw_NB_KorpusverbinderVersatz_Unten.Value;
          var FachBereich = BtLinks.Board;
          // FachStartPunkt is the inner corner of the compartment: X is BtLinks.PositionX, Y is
          // the inner face of the front panel (its PositionY plus thickness), and Z is the top
          // face of the bottom panel.
          var FachStartPunkt = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
          // Worked example: BtUnten at Z 0 with thickness 19 and the top at Z 719 give Höhe 700.
          // BtLinks.PositionX 19 and BtRechts.PositionX 600 with thickness 19 give Breite 562.
          // These values feed the view, the bounds checks and the error segment.
          Höhe = boden.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
          Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
          Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;
          // When this zone's Gruppe is the node selected in the configurator, the view is pointed
          // at the compartment start and given its width, depth and height.
          if (Gruppe == ArticleConfigurator.SelectedNodeKey) {
            ArticleConfigurator.ViewTarget = FachStartPunkt;
            ArticleConfigurator.ViewAngleX = Breite;
            ArticleConfigurator.ViewAngleY = Tiefe;
            ArticleConfigurator.ViewAngleZ = Höhe;
          }
            // Side orientation: the dividers stand upright and are spaced along X.
            if (this.BauteilAusrichtung == Freies_Bauteil.Ausrichtung.wieSeite)  {
              // linTeilungaktiv only gates the recursion into sub-compartments at the end of this
              // branch; dividers are placed whenever the formatter exists.
              var linTeilungaktiv = aw_LT_wSeiteTeilung_X.Formatter.IsValid;
              List<Panel3> dll = new List<Panel3>();
              float curX = FachStartPunkt.X;
              float curY = FachStartPunkt.Y;
              float curZ = FachStartPunkt.Z;
              // Edge allowances enlarge each divider beyond the compartment. Height grows by the
              // bottom and top allowances and depth by the front and back ones. The position is
              // moved back by the front and bottom allowances so the extra extends past both ends.
              float vorderKantenAufmaß = aw_NB_KantenAufmaß_Vorne.Value;
              float hinterKantenAufmaß = aw_NB_KantenAufmaß_Hinten.Value;
              float oberKantenAufmaß = aw_NB_KantenAufmaß_Oben.Value;
              float untereKantenAufmaß = aw_NB_KantenAufmaß_Unten.Value;

              // maserRichtung is true only when the grain pulldown shows the in-depth item.
              var maserRichtung = aw_PD_wSeite_MaserRichtung.CurrentValue == item_wSeite_MaserRichtung_InTiefe ? true : false;
              if (aw_LT_wSeiteTeilung_X.Formatter != null) {
                for (int i = 0; i < aw_LT_wSeiteTeilung_X.Formatter.PartCount; i++) {
                  // Each spacing is the gap before the next divider, and curX also moves past the
                  // divider thickness before placing it, so a divider's PositionX is its
                  // right-hand face. Example: start 19, spacing 100, width 19 give curX 138, a
                  // panel from 119 to 138 and a free gap from 19 to 119. The next spacing is
                  // measured from 138.
                  curX += aw_LT_wSeiteTeilung_X.Formatter.Spacings[i];
                  curX += plattenMat.Width;
                  var bt =  Panel3.GetOrCreate(FachBereich, BauteilText, (Gruppe + "wS" + i.ToString()), Höhe + untereKantenAufmaß + oberKantenAufmaß, Tiefe + vorderKantenAufmaß + hinterKantenAufmaß, plattenMat, maserRichtung, KanteVorne, KanteHinten, KanteUnten, KanteOben, new Vector3(curX, curY - vorderKantenAufmaß, curZ - untereKantenAufmaß), Panel3.SideOrientation);
                  
                  dll.Add(bt);
                }
              }

              // Virtual 0mm dividers stay in the model but are hidden and not selectable. IsMarked
              // follows the transfer pulldown, and Joint follows VirtualMaterials.Initialized.
              if (this.TeilerTyp == Freies_Bauteil.Teilertyp.virtuel0mm) {
                var bearbeitungübertragen = aw_PD_BearbeitungÜbertragen.CurrentValue == item_BearbeitungÜbertragen_Ja;
                foreach (var item in dll) {
                  item.IsHidden = true;
                  item.IsMarked = bearbeitungübertragen;
                  item.IsSelectable = false;
                  item.Joint = VirtualMaterials.Initialized ? SurfaceKind.Sichtbar_MitBohrung : SurfaceKind.Sichtbar_OhneBohrung;
											// The front annotation line leaves a tenth of the
											// width free at each end: for a Width of 500 it runs
											// from 50 to 450. A second line at -Thickness is added
											// only when the panel is thicker than 1.
											item.annotations.FrontLines.Add(new DrawingPanel.Linie(item, 0, item.Width/10, 0, item.Width- item.Width/10));
                  if (item.Thickness > 1) {
                    item.annotations.FrontLines.Add(new DrawingPanel.Linie(item, -item.Thickness, item.Width/10,-item.Thickness, item.Width- item.Width/10));
                  }
                }

              }

              // Real dividers get connectors only when the material width exceeds 15.5; thinner
              // material is placed with no connectors at all.
              if (this.TeilerTyp == Freies_Bauteil.Teilertyp.Bauteil) {
                if (plattenMat.Width > 15.5f) {
                  string kvb_Oben = aw_PD_Korpusverbinder_Oben.CurrentValue;
                  string kvb_Unten = aw_PD_Korpusverbinder_Unten.CurrentValue;
                  string kvb_Hinten = aw_PD_Korpusverbinder_Hinten.CurrentValue;
                  string kvb_Vorne = aw_PD_Korpusverbinder_Vorne.CurrentValue;
                  // The lowercase copies start equal to the pulldown values and are swapped for
                  // rotated names only when rotation is requested. The uppercase set stays the
                  // unrotated reference.
                  string kvb_oben = kvb_Oben;
                  string kvb_unten = kvb_Unten;
                  string kvb_hinten = kvb_Hinten;
                  string kvb_vorne = kvb_Vorne;

                  // kvb_drehenAb is the 1-based divider count that receives the rotated connector
                  // names: -1 matches no divider, 1 the first, and dll.Count the last. Only that
                  // single divider uses the rotated set; every other divider uses the pulldown
                  // values.
                  int kvb_drehenAb = -1;

                  if (aw_PD_Korpusverbinder_Drehen.CurrentValue != item_KVB_Drehen_Nein) {
                    if (aw_PD_Korpusverbinder_Drehen.CurrentValue == item_KVB_Drehen_BeimErstenBt) {
                      kvb_drehenAb = 1;
                    }
                    else {
                      kvb_drehenAb = dll.Count;
                    }
                    // A side set to item_ohne is not rotated, and an empty result from
                    // GibGedrehtenVerbinder keeps the original name, so each lowercase variable
                    // always holds a connector name.
                    if (kvb_Oben != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Oben);
                      if (gedreht != "") {
                        kvb_oben = gedreht;
                      }
                    }
                    if (kvb_Unten != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Unten);
                      if (gedreht != "") {
                        kvb_unten = gedreht;
                      }
                    }
                    if (kvb_Hinten != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Hinten);
                      if (gedreht != "") {
                        kvb_hinten = gedreht;
                      }
                    }
                    if (kvb_Vorne != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Vorne);
                      if (gedreht != "") {
                        kvb_vorne = gedreht;
                      }
                    }
                  }
                  int zähler = 0;
                  string ak_oben = kvb_Oben;
                  string ak_unten = kvb_Unten;
                  string ak_hinten = kvb_Hinten;
                  string ak_vorne = kvb_Vorne;
                  // zähler counts every divider, including those rejected as outside, so the
                  // rotated divider is picked by its place in the list.
                  foreach (var git in dll) {
                    zähler++;
                    // A divider whose right face lies past the right edge of the compartment, or
                    // whose left face lies left of the start, is reported as a PartInfo segment
                    // and is not connected. The 0.1 tolerance lets a panel sit exactly on an edge.
                    if (git.PositionX > FachStartPunkt.X + Breite + 0.1f || (git.PositionX - git.Thickness + 0.1f) < FachStartPunkt.X) {
                      FachBereich.Segments.Add(new PartInfo("Das Bauteil liegt ausserhalb des Fachs", "Das Bauteil liegt ausserhalb des Fachs,\nändern Sie die LineareTeilung oder die Fachgröße", new Vector3(git.PositionX - git.Thickness, git.PositionY, git.PositionZ), git.Width, git.Thickness, git.Height, FachBereich.Description));
                    }
                    else {
                      // The ak_ values are reassigned for every divider, so the rotated set never
                      // carries over to the next one.
                      if (zähler == kvb_drehenAb) {
                        ak_oben = kvb_oben;
                        ak_unten = kvb_unten;
                        ak_hinten = kvb_hinten;
                        ak_vorne = kvb_vorne;
                      }
                      else {
                        ak_oben = kvb_Oben;
                        ak_unten = kvb_Unten;
                        ak_hinten = kvb_Hinten;
                        ak_vorne = kvb_Vorne;
                      }
                      // For a divider of thickness 19, mindestEntfernung is 9.5 + 7 - 0.1 = 16.4,
                      // and mindestTiefe is 59.9. A connector is set only when GetOverlap reports
                      // entfernung_ein and both its returned value and tiefe reach these
                      // thresholds.
                      var mindestEntfernung = git.Thickness / 2 + 7 - 0.1f;
                      var mindestTiefe = 60 - 0.1f;
                      bool entfernung_ein;
                      float entfernung;
                      float tiefe;
                      // Each target panel is tested on its own, so one divider can get connectors
                      // to the top part, the second top part, the bottom, the back and the front.
                      entfernung = PartConnector.GetOverlap(git, boden, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, boden, Side.Standard, ak_oben, versatz_X_Vorne, versatz_X_Hinten);
                        }
                      }
                      // boden2 is null when BtOben has a single element; the overlap test is still
                      // called with it.
                      entfernung = PartConnector.GetOverlap(git, boden2, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, boden2, Side.Standard, ak_oben, versatz_X_Vorne, versatz_X_Hinten);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtUnten, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtUnten, Side.Standard, ak_unten, versatz_X_Vorne, versatz_X_Hinten);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtHinten, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtHinten, Side.Standard, ak_hinten, versatz_Z_Unten, versatz_Z_Oben);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtVorne, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtVorne, Side.Standard, ak_vorne, versatz_Z_Unten, versatz_Z_Oben);
                        }
                      }
                    }
                  }
                }
              }

              // BtWerteIndex counts only non-zero gaps and selects the nested zone. Zone indexes
              // therefore skip zero gaps, while the dll indexes follow i.
              int BtWerteIndex = 0;
              int eventuellerFach_Index = BtWerteIndex - 1;

              if ((linTeilungaktiv) && (aw_LT_wSeiteTeilung_X.Formatter != null)) {
                // The loop runs PartCount + 1 times, once per gap including the one after the last
                // divider. With PartCount 2 the gaps are bounded by (BtLinks, dll[0]), (dll[0],
                // dll[1]) and (dll[1], BtRechts). If the middle spacing were zero, the last gap
                // would go to zone index 1.
                for (int i = 0; i <= aw_LT_wSeiteTeilung_X.Formatter.PartCount; i++) {
                  if (aktuelleLineareTeilung.Spacings[i] != 0) {
                    BtWerteIndex += 1;
                    eventuellerFach_Index = BtWerteIndex - 1;
                    if (this.FachListe_ArtikelZonen[eventuellerFach_Index] != null) {
                      var fachBtLinks = i == 0 ? BtLinks : dll[i - 1];
                      var fachBtRechts = i == aw_LT_wSeiteTeilung_X.Formatter.PartCount ? BtRechts : dll[i];
                      var fachBtUnten = BtUnten;
                      var fachBtOben = BtOben;
                      var fachBtHinten = BtHinten;
                      // The nested zone receives the same build call, so the whole tree of
                      // compartments is rebuilt from here; top, bottom, front and back stay the
                      // outer panels.
                      FachListe_ArtikelZonen[eventuellerFach_Index].KonstruktionBerechnen(fachBtLinks, fachBtRechts, fachBtOben, fachBtUnten, BtVorne, fachBtHinten);
                    }
                  }
                }
              }
            }
            else if (BauteilAusrichtung == Freies_Bauteil.Ausrichtung.wieBoden) {
              var linTeilungaktiv = aw_LT_wBodenTeilung_Z.Formatter.IsValid;
              List<Panel3> dll = new List<Panel3>();
              float curX = FachStartPunkt.X;
              float curY = FachStartPunkt.Y;
              float curZ = FachStartPunkt.Z;
              float vorderKantenAufmaß = aw_NB_KantenAufmaß_Vorne.Value;
              float hinterKantenAufmaß = aw_NB_KantenAufmaß_Hinten.Value;
              float rechteKantenAufmaß = aw_NB_KantenAufmaß_Rechts.Value;
              float linkeKantenAufmaß = aw_NB_KantenAufmaß_Links.Value;
              var maserRichtung = aw_PD_wBoden_MaserRichtung.CurrentValue == item_wBoden_MaserRichtung_InTiefe ? true : false;
              if (aw_LT_wBodenTeilung_Z.Formatter != null) {
                for (int i = 0; i < aw_LT_wBodenTeilung_Z.Formatter.PartCount; i++) {
                  // The spacing is added before placing and the thickness after, so PositionZ is
                  // the divider's bottom face. Example: start Z 19, spacings 300 then 200, width
                  // 19 put the first divider at 319 and the second at 319 + 19 + 200 = 538.
                  curZ += aw_LT_wBodenTeilung_Z.Formatter.Spacings[i];
                  // Width grows by the left and right allowances and depth by the front and back
                  // ones. The position moves left and forward by the left and front allowances.
                  var bt = Panel3.GetOrCreate(FachBereich, BauteilText, (Gruppe + "wB" + i.ToString()), Breite + linkeKantenAufmaß + rechteKantenAufmaß, Tiefe + vorderKantenAufmaß + hinterKantenAufmaß, plattenMat, maserRichtung, KanteVorne, KanteHinten, KanteLinks, KanteRechts, new Vector3(curX - linkeKantenAufmaß, curY - vorderKantenAufmaß, curZ), Panel3.ZeroOrientation);
                  dll.Add(bt);
                  curZ += plattenMat.Width;
                }
              }

              if (this.TeilerTyp == Freies_Bauteil.Teilertyp.virtuel0mm) {
                var bearbeitungübertragen = aw_PD_BearbeitungÜbertragen.CurrentValue == item_BearbeitungÜbertragen_Ja;
                foreach (var item in dll) {
                  item.IsHidden = true;
                  item.IsMarked = bearbeitungübertragen;
                  item.IsSelectable = false;
                  item.Joint = VirtualMaterials.Initialized ? SurfaceKind.Sichtbar_MitBohrung : SurfaceKind.Sichtbar_OhneBohrung;
                  // A single front-view line, inset by a tenth of the width at each end.
                  item.annotations.FrontLines.Add(new DrawingPanel.Linie(item, item.Width / 10, 0, item.Width - item.Width / 10, 0));
                }
              }

              if (this.TeilerTyp == Freies_Bauteil.Teilertyp.Bauteil) {
                if (plattenMat.Width > 15.5f) {
                  string kvb_Links = aw_PD_Korpusverbinder_Links.CurrentValue;
                  string kvb_Rechts = aw_PD_Korpusverbinder_Rechts.CurrentValue;
                  string kvb_Hinten = aw_PD_Korpusverbinder_Hinten.CurrentValue;
                  string kvb_Vorne = aw_PD_Korpusverbinder_Vorne.CurrentValue;
                  string kvb_links = kvb_Links;
                  string kvb_rechts = kvb_Rechts;
                  string kvb_hinten = kvb_Hinten;
                  string kvb_vorne = kvb_Vorne;

                  int kvb_drehenAb = -1;

                  // The rotation rule is the same as in the side branch, applied here to left,
                  // right, back and front connectors.
                  if (aw_PD_Korpusverbinder_Drehen.CurrentValue != item_KVB_Drehen_Nein) {
                    if (aw_PD_Korpusverbinder_Drehen.CurrentValue == item_KVB_Drehen_BeimErstenBt) {
                      kvb_drehenAb = 1;
                    }
                    else {
                      // dll.Count is taken after all dividers are created; with no dividers
                      // nothing matches.
                      kvb_drehenAb = dll.Count;
                    }
                    if (kvb_Rechts != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Rechts);
                      if (gedreht != "") {
                        kvb_rechts = gedreht;
                      }
                    }
                    if (kvb_Links != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Links);
                      if (gedreht != "") {
                        kvb_links = gedreht;
                      }
                    }
                    if (kvb_Hinten != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Hinten);
                      if (gedreht != "") {
                        kvb_hinten = gedreht;
                      }
                    }
                    if (kvb_Vorne != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Vorne);
                      if (gedreht != "") {
                        kvb_vorne = gedreht;
                      }
                    }
                  }
                  int zähler = 0;
                  string ak_links = kvb_Links;
                  string ak_rechts = kvb_Rechts;
                  string ak_hinten = kvb_Hinten;
                  string ak_vorne = kvb_Vorne;
                  foreach (var git in dll) {
                    zähler++;
                    // The bounds check runs along Z: the divider's bottom must not be below the
                    // compartment floor and its top must not be above FachStartPunkt.Z + Höhe,
                    // each within 0.1.
                    if (git.PositionZ + 0.1f < FachStartPunkt.Z || (git.PositionZ + git.Thickness - 0.1f) > (FachStartPunkt.Z + Höhe)) {
                      FachBereich.Segments.Add(new PartInfo("Das Bauteil liegt ausserhalb des Fachs", "Das Bauteil liegt ausserhalb des Fachs,\nändern Sie die LineareTeilung oder die Fachgröße", new Vector3(git.PositionX, git.PositionY, git.PositionZ), git.Thickness, git.Width, git.Height, FachBereich.Description));
                    }
                    else {
                      if (zähler == kvb_drehenAb) {
                        ak_links = kvb_links;
                        ak_rechts = kvb_rechts;
                        ak_hinten = kvb_hinten;
                        ak_vorne = kvb_vorne;
                      }
                      else {
                        ak_links = kvb_Links;
                        ak_rechts = kvb_Rechts;
                        ak_hinten = kvb_Hinten;
                        ak_vorne = kvb_Vorne;
                      }
                      // The thresholds match the side branch. Here the targets are the two sides,
                      // the back and the front; top and bottom panels get no connectors.
                      var mindestEntfernung = git.Thickness / 2 + 7 - 0.1f;
                      var mindestTiefe = 60 - 0.1f;
                      bool entfernung_ein;
                      float entfernung;
                      float tiefe;
                      entfernung = PartConnector.GetOverlap(git, BtLinks, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtLinks, Side.Standard, ak_links, versatz_X_Vorne, versatz_X_Hinten);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtRechts, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtRechts, Side.Standard, ak_rechts, versatz_X_Vorne, versatz_X_Hinten);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtHinten, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtHinten, Side.Standard, ak_hinten, versatz_Y_Links, versatz_Y_Rechts);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtVorne, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtVorne, Side.Standard, ak_vorne, versatz_Y_Links, versatz_Y_Rechts);
                        }
                      }
                    }
                  }
                }
              }

              int BtWerteIndex = 0;
              int eventuellerFach_Index = BtWerteIndex - 1;
              // letztesFach becomes true only at the gap after the last divider, and the loop ends
              // there, so only that gap receives the outer BtOben.
              bool letztesFach = false;

              if ((linTeilungaktiv) && (aw_LT_wBodenTeilung_Z.Formatter != null)) {
                for (int i = 0; i <= aw_LT_wBodenTeilung_Z.Formatter.PartCount; i++) {
                  if (aktuelleLineareTeilung.Spacings[i] != 0) {
                    BtWerteIndex += 1;
                    eventuellerFach_Index = BtWerteIndex - 1;
                    if (i == aw_LT_wBodenTeilung_Z.Formatter.PartCount) {
                      letztesFach = true;
                    }
                    if (this.FachListe_ArtikelZonen[eventuellerFach_Index] != null) {
                      var fachBtLinks = BtLinks;
                      var fachBtRechts = BtRechts;
                      // A gap's bottom is the divider below it, or BtUnten for the first gap. Its
                      // top is the next divider wrapped in a one-element array, or the outer
                      // BtOben array for the last gap, which keeps a split top for the top-most
                      // compartment.
                      var fachBtUnten = i == 0 ? BtUnten : dll[i - 1];
                      var fachBtOben = letztesFach ? BtOben : new Panel3[] {
                        dll[i]
                      };
                      var fachBtHinten = BtHinten;
                      FachListe_ArtikelZonen[eventuellerFach_Index].KonstruktionBerechnen(fachBtLinks, fachBtRechts, fachBtOben, fachBtUnten, BtVorne, fachBtHinten);
                    }
                  }
                }
              }
            }
            else if (BauteilAusrichtung == Freies_Bauteil.Ausrichtung.wieRückwand) {
              // Back-wall orientation: the dividers stand parallel to the front and are spaced
              // along Y from front to back.
              var linTeilungaktiv = aw_LT_wRückwandTeilung_Y.Formatter.IsValid;
              List<Panel3> dll = new List<Panel3>();
              float curX = FachStartPunkt.X;
              float curY = FachStartPunkt.Y;
              float curZ = FachStartPunkt.Z;
              float linkeKantenAufmaß = aw_NB_KantenAufmaß_Links.Value;
              float rechteKantenAufmaß = aw_NB_KantenAufmaß_Rechts.Value;
              float oberKantenAufmaß = aw_NB_KantenAufmaß_Oben.Value;
              float untereKantenAufmaß = aw_NB_KantenAufmaß_Unten.Value;
              // Here maserRichtung is true for the in-width item rather than the in-depth one.
              var maserRichtung = aw_PD_wRückwand_MaserRichtung.CurrentValue == item_wRückwand_MaserRichtung_InBreite ? true : false;
              if (aw_LT_wRückwandTeilung_Y.Formatter != null) {
                for (int i = 0; i < aw_LT_wRückwandTeilung_Y.Formatter.PartCount; i++) {
                  // Y is advanced as Z is in the floor branch, spacing before and thickness after,
                  // so PositionY is the divider's front face.
                  curY += aw_LT_wRückwandTeilung_Y.Formatter.Spacings[i];
                  // The first size is height plus the bottom and top allowances, and the second is
                  // width plus the left and right ones. The position moves left and down by the
                  // left and bottom allowances.
                  var bt = Panel3.GetOrCreate(FachBereich, BauteilText, (Gruppe + "wR" + i.ToString()), Höhe + untereKantenAufmaß + oberKantenAufmaß, Breite + linkeKantenAufmaß + rechteKantenAufmaß, plattenMat, maserRichtung, KanteLinks, KanteRechts, KanteUnten, KanteOben, new Vector3(curX - linkeKantenAufmaß, curY, curZ - untereKantenAufmaß), Panel3.FrontOrientation);
                  dll.Add(bt);
                  curY += plattenMat.Width;
                }
              }
              if (this.TeilerTyp == Freies_Bauteil.Teilertyp.virtuel0mm) {
                var bearbeitungübertragen = aw_PD_BearbeitungÜbertragen.CurrentValue == item_BearbeitungÜbertragen_Ja;
                foreach (var item in dll) {
                  item.IsHidden = true;
                  item.IsMarked = bearbeitungübertragen;
                  item.IsSelectable = false;
                  item.Joint = VirtualMaterials.Initialized ? SurfaceKind.Sichtbar_MitBohrung : SurfaceKind.Sichtbar_OhneBohrung;
                  // Two annotation lines are drawn, one in the side view and one in the top view,
                  // each inset by a tenth of the width.
                  item.annotations.SideLines.Add(new DrawingPanel.Linie(item, 0, (item.Width/10), 0, item.Width-item.Width/10));
                  item.annotations.TopLines.Add(new DrawingPanel.Linie(item, item.Width/10, 0, item.Width-item.Width/10, 0));
                }
              }

              if (this.TeilerTyp == Freies_Bauteil.Teilertyp.Bauteil) {
                if (plattenMat.Width > 15.5f) {
                  string kvb_Oben = aw_PD_Korpusverbinder_Oben.CurrentValue;
                  string kvb_Unten = aw_PD_Korpusverbinder_Unten.CurrentValue;
                  string kvb_Links = aw_PD_Korpusverbinder_Links.CurrentValue;
                  string kvb_Rechts = aw_PD_Korpusverbinder_Rechts.CurrentValue;
                  string kvb_oben = kvb_Oben;
                  string kvb_unten = kvb_Unten;
                  string kvb_links = kvb_Links;
                  string kvb_rechts = kvb_Rechts;

                  int kvb_drehenAb = -1;

                  // The rotation rule is the same again, applied to top, bottom, right and left
                  // connectors.
                  if (aw_PD_Korpusverbinder_Drehen.CurrentValue != item_KVB_Drehen_Nein) {
                    if (aw_PD_Korpusverbinder_Drehen.CurrentValue == item_KVB_Drehen_BeimErstenBt) {
                      kvb_drehenAb = 1;
                    }
                    else {
                      kvb_drehenAb = dll.Count;
                    }
                    if (kvb_Oben != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Oben);
                      if (gedreht != "") {
                        kvb_oben = gedreht;
                      }
                    }
                    if (kvb_Unten != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Unten);
                      if (gedreht != "") {
                        kvb_unten = gedreht;
                      }
                    }
                    if (kvb_Rechts != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Rechts);
                      if (gedreht != "") {
                        kvb_rechts = gedreht;
                      }
                    }
                    if (kvb_Links != MaterialDefaults.KorpusVerbinder.item_ohne) {
                      var gedreht = MaterialDefaults.KorpusVerbinder.GibGedrehtenVerbinder(kvb_Links);
                      if (gedreht != "") {
                        kvb_links = gedreht;
                      }
                    }
                  }
                  int zähler = 0;
                  string ak_oben = kvb_Oben;
                  string ak_unten = kvb_Unten;
                  string ak_links = kvb_Links;
                  string ak_rechts = kvb_Rechts;
                  foreach (var git in dll) {
                    zähler++;
                    // The bounds check runs along Y between FachStartPunkt.Y and FachStartPunkt.Y
                    // + Tiefe, with the same 0.1 tolerance.
                    if ((git.PositionY + 0.1f < FachStartPunkt.Y) || (git.PositionY + git.Thickness - 0.1f > FachStartPunkt.Y + Tiefe)) {
                      FachBereich.Segments.Add(new PartInfo("Das Bauteil liegt ausserhalb des Fachs", "Das Bauteil liegt ausserhalb des Fachs,\nändern Sie die LineareTeilung oder die Fachgröße", new Vector3(git.PositionX, git.PositionY, git.PositionZ), git.Height, git.Thickness, git.Width, FachBereich.Description));
                    }
                    else {
                      // With a split top, a divider whose PositionY lies beyond
                      // BtOben[0].PositionY + BtOben[0].Height connects to BtOben[1] instead.
                      // Example: if the first top part is at Y 0 with Height 300, a divider at Y
                      // 320 uses the second part and one at 200 uses the first.
                      var zielTeil1 = BtOben[0];
                      if ((ist2teilig) && (git.PositionY > (BtOben[0].PositionY + BtOben[0].Height))) {
                        if (BtOben[1] != null) {
                          zielTeil1 = BtOben[1];
                        }

                      }
                      if (zähler == kvb_drehenAb) {
                        ak_rechts = kvb_rechts;
                        ak_links = kvb_links;
                        ak_oben = kvb_oben;
                        ak_unten = kvb_unten;
                      }
                      else {
                        ak_rechts = kvb_Rechts;
                        ak_links = kvb_Links;
                        ak_oben = kvb_Oben;
                        ak_unten = kvb_Unten;
                      }
                      var mindestEntfernung = git.Thickness / 2 + 7 - 0.1f;
                      var mindestTiefe = 60 - 0.1f;
                      bool entfernung_ein;
                      float entfernung;
                      float tiefe;
                      entfernung = PartConnector.GetOverlap(git, zielTeil1, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          // Joints to the top and bottom use the Y offsets, and joints to the
                          // sides use the Z offsets.
                          PartConnector.ConnectByItem(git, zielTeil1, Side.Standard, ak_oben, versatz_Y_Links, versatz_Y_Rechts);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtUnten, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtUnten, Side.Standard, ak_unten, versatz_Y_Links, versatz_Y_Rechts);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtLinks, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtLinks, Side.Standard, ak_links, versatz_Z_Unten, versatz_Z_Oben);
                        }
                      }
                      entfernung = PartConnector.GetOverlap(git, BtRechts, out entfernung_ein, out tiefe);
                      if (entfernung_ein) {
                        if (tiefe >= mindestTiefe && entfernung >= mindestEntfernung) {
                          PartConnector.ConnectByItem(git, BtRechts, Side.Standard, ak_rechts, versatz_Z_Unten, versatz_Z_Oben);
                        }
                      }
                    }
                  }
                }
              }

              int BtWerteIndex = 0;
              int eventuellerFach_Index = BtWerteIndex - 1;

              // Gaps here are bounded front and back: the first by BtVorne, the last by BtHinten,
              // and the others by the dividers on either side. Sides, top and bottom pass through
              // unchanged, including a split top.
              if ((linTeilungaktiv) && (aw_LT_wRückwandTeilung_Y.Formatter != null)) {
                for (int i = 0; i <= aw_LT_wRückwandTeilung_Y.Formatter.PartCount; i++) {
                  if (aktuelleLineareTeilung.Spacings[i] != 0) {
                    BtWerteIndex += 1;
                    eventuellerFach_Index = BtWerteIndex - 1;
                    if (this.FachListe_ArtikelZonen[eventuellerFach_Index] != null) {
                      var fachBtHinten = i == aw_LT_wRückwandTeilung_Y.Formatter.PartCount ? BtHinten : dll[i];
                      var fachBtVorne = i == 0 ? BtVorne : dll[i - 1];
                      FachListe_ArtikelZonen[eventuellerFach_Index].KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, fachBtVorne, fachBtHinten);
                    }
                  }
                }
              }
            }
        }
        catch (Exception ex) {
          // Any exception becomes a PartInfo at the origin, sized by the current Höhe, Breite and
          // Tiefe. Its title holds the message and its detail holds the message plus the stack
          // trace; the method then returns normally.
          var FachBereich = BtLinks.Board;
          FachBereich.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message + "\n" + ex.StackTrace, new Vector3(0, 0, 0), Höhe, Breite, Tiefe, FachBereich.Description));
        }
      }
      /// <summary>
      /// Selects which branch of the build runs: wieSeite spaces dividers along X, wieBoden along
      /// Z, and wieRückwand along Y.
      /// </summary>
      enum Ausrichtung {
        wieSeite,
        wieBoden,
        wieRückwand
      }

      enum MatDicke {
        MatDicke08er,
        MatDicke16er,
        MatDicke19er,
        MatDicke30er,
        MatDicke40er
      }

      /// <summary>
      /// Bauteil dividers get connectors when the material is thick enough, while virtuel0mm
      /// dividers are hidden and annotated instead.
      /// </summary>
      enum Teilertyp {
        Bauteil,
        virtuel0mm
      }

    }
		/// <summary>
		/// A zone that holds no parts; it only tracks its compartment size and moves the view when
		/// selected.
		/// </summary>
		private class Leer : IArtikelZone {

      string Gruppe;

			public ZoneKind ZonenTyp {
				get;
				set;
			}
			public string Name {
				get;
				set;
			}
			public float Höhe {
				get;
				set;
			}
			public float Breite {
				get;
				set;
			}
			public float Tiefe {
				get;
				set;
			}
      public float yFachStart {
        get;
        set;
      }
			public List<IValueEntry> WerteListe {
				get;
				set;
      }
			public List<IValueEntry> VorlageWerteListe {
				get;
				set;
			}

			/// <summary>
			/// Sets Name to "Leer" and the zone type to ZoneStandard, creates both lists empty,
			/// then runs ArtikelWerteBerechnen, which stores the same size again and clears
			/// WerteListe.
			/// </summary>
			public Leer(string Gruppe, float Höhe, float Breite, float Tiefe) {
        this.Name = "Leer";
        this.Höhe = Höhe;
        this.Breite = Breite;
        this.Tiefe = Tiefe;
        this.Gruppe = Gruppe;
        this.ZonenTyp = ZoneKind.ZoneStandard;
        WerteListe = new List<IValueEntry>();
        VorlageWerteListe = new List<IValueEntry>();
        ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
      }

			/// <summary>
			/// Stores the new size and clears WerteListe; VorlageWerteListe is left untouched, so
			/// this zone exposes no values.
			/// </summary>
			public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe) {
				Höhe = FachHöhe;
				Breite = FachBreite;
				Tiefe = FachTiefe;
        WerteListe.Clear();
			}

      /// <summary>
      /// Measures the compartment the same way the divider zone does and moves the view when
      /// selected; it creates no panels. With a split top only BtOben[0] is used. With an empty
      /// array or more than two parts boden stays null, and the catch records the error.
      /// </summary>
      public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten) {
        try {
          Panel3 boden = null;
          if (BtOben.Length == 1) {
            boden = BtOben[0];
          }
          if (BtOben.Length == 2) {
            boden = BtOben[0];
          }
          var FachBereich = BtLinks.Board;
          var FachStartPunkt = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
          Höhe = boden.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
          Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
          Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;
          if (Gruppe == ArticleConfigurator.SelectedNodeKey) {
            ArticleConfigurator.ViewTarget = FachStartPunkt;
            ArticleConfigurator.ViewAngleX = Breite;
            ArticleConfigurator.ViewAngleY = Tiefe;
            ArticleConfigurator.ViewAngleZ = Höhe;
          }
        }
        catch (Exception ex) {
          var FachBereich = BtLinks.Board;
          // Unlike the divider zone, this error segment leaves the stack trace out of the detail
          // text.
          FachBereich.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, new Vector3(0, 0, 0), Höhe, Breite, Tiefe, FachBereich.Description));
        }
      }
    }
    private partial class Ober_Unterboden : IArtikelZone {
      public ZoneKind ZonenTyp {
				get;
				set;
			}
			public string Name {
				get;
				set;
			}
			public float Höhe {
				get;
				set;
			}
			public float Breite {
				get;
				set;
			}
			public float Tiefe {
				get;
				set;
			}
      public float yFachStart {
        get;
        set;
      }
			public List<IValueEntry> WerteListe {
				get;
				set;
      }
			public List<IValueEntry> VorlageWerteListe {
				get;
				set;
			}

      string Gruppe;
      ReportLayout PlaSetBoden;
			DisplayItem BodenMaterial;

			/// <summary>
			/// Five item strings for which boards to set sit beside items_BauteiSetzen and
			/// aw_PD_BauteilSetzen, and three Traverse position strings sit beside
			/// items_TraversenPosition and its pulldown.
			/// </summary>
			string item_OberUndUnterboden;
			string item_NurOberboden;
			string item_NurUnterboden;
			string item_TraversenUndUnterboden;
			string item_NurTraversen;
			string[] items_BauteiSetzen;
			PulldownControl aw_PD_BauteilSetzen;
			string item_TraverseNurVorne;
			string item_TraverseVorneUndHinten;
			string item_TraverseNurHinten;
			string[] items_TraversenPosition;
			PulldownControl aw_PD_TraversenPosition;
			NumericInput aw_NB_TraversenRücksprungVorne;
			NumericInput aw_NB_TraversenRücksprungHinten;
			string item_MatDicke_19er;
			string item_MatDicke_30er;
			string item_MatDicke_40er;
			/// <summary>
			/// Each of the three suffixes 19er, 30er and 40er has its own material type, material
			/// and four Bekantung pulldowns, matching the three item_MatDicke strings.
			/// </summary>
			string[] items_MaterialDicke;
			PulldownControl aw_PD_MaterialDicke;
			PulldownControl aw_PD_MaterialTyp_19er;
			PulldownControl aw_PD_Material_19er;
			PulldownControl aw_PD_MaterialTyp_30er;
			PulldownControl aw_PD_Material_30er;
			PulldownControl aw_PD_MaterialTyp_40er;
			PulldownControl aw_PD_Material_40er;
			SettingItem aw_ÜS_Bekantung;
			PulldownControl aw_PD_BekantungVorne_19er;
			PulldownControl aw_PD_BekantungHinten_19er;
			PulldownControl aw_PD_BekantungLinks_19er;
			PulldownControl aw_PD_BekantungRechts_19er;
			PulldownControl aw_PD_BekantungVorne_30er;
			PulldownControl aw_PD_BekantungHinten_30er;
			PulldownControl aw_PD_BekantungLinks_30er;
			PulldownControl aw_PD_BekantungRechts_30er;
			PulldownControl aw_PD_BekantungVorne_40er;
			PulldownControl aw_PD_BekantungHinten_40er;
			PulldownControl aw_PD_BekantungLinks_40er;
			PulldownControl aw_PD_BekantungRechts_40er;
			PulldownControl aw_PD_KorpusVerbinderSeitlich;
			PulldownControl aw_PD_KorpusVerbinderHinten;
			/// <summary>
			/// Oberboden and Unterboden each have a setting item followed by four Aufmaß inputs for
			/// front, back, left and right.
			/// </summary>
			SettingItem aw_ÜS_KantenVerschiebungOberboden;
			NumericInput aw_NB_AufmaßOberboden_Vorne;
			NumericInput aw_NB_AufmaßOberboden_Hinten;
			NumericInput aw_NB_AufmaßOberboden_Links;
			NumericInput aw_NB_AufmaßOberboden_Rechts;
			SettingItem aw_ÜS_KantenVerschiebungUnterboden;
			NumericInput aw_NB_AufmaßUnterboden_Vorne;
			NumericInput aw_NB_AufmaßUnterboden_Hinten;
			NumericInput aw_NB_AufmaßUnterboden_Links;
			NumericInput aw_NB_AufmaßUnterboden_Rechts;
			SettingItem aw_ÜS_Fachausstattung;
      public PulldownControl aw_PD_ArtikelZone;
      /// <summary>
      /// The nested IArtikelZone is kept next to the public aw_PD_ArtikelZone pulldown.
      /// </summary>
      IArtikelZone ArtikelZone;
    }
	}
}
