/*
 * Defines two cabinet zones inside the CabinetZones partial class. Facheinrückung shrinks a
 * compartment by six inset values and hands the smaller space to a nested zone picked from a
 * pulldown. For every side with a nonzero inset it builds a hidden virtual panel, and the nested
 * construction uses these panels as its boundaries. Schiebetüren configures a sliding-door front:
 * its constructor creates every settings control with defaults, and ArtikelWerteBerechnen rebuilds
 * the visible settings from the current selections and, when enabled, adds a nested zone behind
 * the doors at full size. Both zones clear and refill WerteListe and VorlageWerteListe, recreate
 * the nested zone only when its selected name changes, and append the nested zone's lists after
 * their own. KonstruktionBerechnen only descends into a nested zone that ArtikelWerteBerechnen has
 * already created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Core
{
    static partial class CabinetZones
    {

        private partial class Facheinrückung : IArtikelZone
        {
            /// <summary>
            /// Stores the compartment size, rebuilds both value lists and refreshes the nested zone
            /// with the space left after the insets. The nested zone's entries end up after this
            /// zone's own in the combined list.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                // Both lists are emptied first, so each call yields only the current entries
                // instead of adding to those of a previous call.
                WerteListe.Clear();
                VorlageWerteListe.Clear();

                // The header and the six inset inputs come first; the order of the Add calls fixes
                // the order of entries in WerteListe.
                WerteListe.Add(aw_ÜS_Facheinrückung);
                WerteListe.Add(aw_NB_FachEinrückung_Vorne);
                WerteListe.Add(aw_NB_FachEinrückung_Hinten);
                WerteListe.Add(aw_NB_FachEinrückung_Links);
                WerteListe.Add(aw_NB_FachEinrückung_Rechts);
                WerteListe.Add(aw_NB_FachEinrückung_Oben);
                WerteListe.Add(aw_NB_FachEinrückung_Unten);

                // The inner size is the compartment size minus the two opposing insets on each
                // axis. For example, height 700 with top 20 and bottom 10 gives 670. Nothing
                // clamps the result, so insets larger than the size give a negative value.
                float Fhoehe = Höhe - aw_NB_FachEinrückung_Oben.Value - aw_NB_FachEinrückung_Unten.Value;
                float Fbreite = Breite - aw_NB_FachEinrückung_Links.Value - aw_NB_FachEinrückung_Rechts.Value;
                float FTiefe = Tiefe - aw_NB_FachEinrückung_Vorne.Value - aw_NB_FachEinrückung_Hinten.Value;




                // The nested-zone selector follows the insets, so the selector and the chosen
                // zone's settings are listed after them.
                WerteListe.Add(aw_ÜS_Fachausstattung);
                WerteListe.Add(aw_PD_ArtikelZone);

                // A new nested zone is built only when none exists or its Name no longer matches
                // the pulldown text; otherwise the existing instance and its settings are kept.
                if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                {

                    // CreateZone receives the inner size, not the outer compartment size. Its
                    // result is checked for null below before use.
                    ArtikelZone = CabinetZones.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit, Fhoehe, Fbreite, FTiefe);
                }

                if (ArtikelZone != null)
                {
                    // The inner size is written to the nested zone's properties and also passed to
                    // its ArtikelWerteBerechnen.
                    ArtikelZone.Höhe = Fhoehe;
                    ArtikelZone.Breite = Fbreite;
                    ArtikelZone.Tiefe = FTiefe;

                    ArtikelZone.ArtikelWerteBerechnen(Fhoehe, Fbreite, FTiefe);
                    // This runs after the nested call, so the nested lists have already been
                    // rebuilt before they are appended.
                    WerteListe.AddRange(ArtikelZone.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                }


            }


            /// <summary>
            /// Measures the compartment from the six bounding panels. If a nested zone exists, it
            /// substitutes a virtual panel for each side with a nonzero inset and calls the nested
            /// zone's KonstruktionBerechnen with the resulting set. Any exception inside is
            /// recorded as an error segment on the left panel's board instead of propagating.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    // Only the first top panel is used for the height, whether one or two are
                    // passed.
                    Panel3 BtO = null;
                    if (BtOben.Length == 1)
                    {
                        BtO = BtOben[0];
                    }
                    if (BtOben.Length == 2)
                    {
                        BtO = BtOben[0];
                    }


                    // The left panel's board owns every virtual panel created below and also
                    // receives the error segment.
                    IPlacementItem placementItem = BtLinks.Board;

                    // v3Start is the inner lower-front-left corner: the left panel's X, the front
                    // panel's Y plus its thickness and the bottom panel's Z plus its thickness.
                    graficInterface.Vector3 v3Start = new graficInterface.Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
                    // These are the clear dimensions between the panels. For example, a bottom at
                    // Z 0 with thickness 19 and a top at Z 719 give height 700. Width subtracts
                    // the right panel's thickness from its X; depth subtracts the front panel's
                    // thickness.
                    Höhe = BtO.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;

                    // Local copies of the six insets, used both for the inner size and for placing
                    // the virtual panels.
                    float vor = aw_NB_FachEinrückung_Vorne.Value;
                    float hin = aw_NB_FachEinrückung_Hinten.Value;
                    float li = aw_NB_FachEinrückung_Links.Value;
                    float re = aw_NB_FachEinrückung_Rechts.Value;
                    float ob = aw_NB_FachEinrückung_Oben.Value;
                    float un = aw_NB_FachEinrückung_Unten.Value;

                    float Fhoehe = Höhe - ob - un;
                    float Fbreite = Breite - li - re;
                    float FTiefe = Tiefe - vor - hin;

                    // When this zone's group is the node selected in the configurator, the view
                    // target becomes the inner corner and the three ViewAngle values receive
                    // width, depth and height.
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = v3Start;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = Tiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;

                    }

                    // Without a nested zone, no virtual panels are created and nothing further is
                    // built.
                    if (ArtikelZone != null)
                    {
                        Panel3 BtVvorne;
                        // A zero inset reuses the real panel as the nested zone's boundary; any
                        // other value creates a virtual one. The comparison is exact, so even a
                        // tiny inset yields a virtual panel.
                        if (vor == 0)
                        {
                            BtVvorne = BtVorne;
                        }
                        else
                        {

                            // The virtual front is inner height by inner width, in front
                            // orientation, at the inset corner: start plus the left, front and
                            // bottom insets. The key Gruppe plus "vFR" keeps it apart from the
                            // other virtual sides of this group.
                            BtVvorne = Panel3.GetOrCreate(placementItem, "Virtuelle Front", Gruppe + "vFR", Fhoehe, Fbreite, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(v3Start.X + li, v3Start.Y + vor, v3Start.Z + un), Panel3.FrontOrientation);
                            // The same four settings are applied to every virtual panel in this
                            // method: hidden, marked, not selectable and joined with
                            // SurfaceKind.Virtual.
                            BtVvorne.IsHidden = true;
                            BtVvorne.IsMarked = true;
                            BtVvorne.IsSelectable = false;
                            BtVvorne.Joint = SurfaceKind.Virtual;
                        }
                        Panel3 BtVhinten;
                        if (hin == 0)
                        {
                            BtVhinten = BtHinten;
                        }
                        else
                        {
                            // The virtual back has the same X and Z as the virtual front, shifted
                            // back by the inner depth. For example, front inset 5 and depth 550
                            // put it 555 behind v3Start in Y.
                            BtVhinten = Panel3.GetOrCreate(placementItem, "Virtuelle Rückwand", Gruppe + "vRW", Fhoehe, Fbreite, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(v3Start.X + li, v3Start.Y + vor + FTiefe, v3Start.Z + un), Panel3.FrontOrientation);
                            BtVhinten.IsHidden = true;
                            BtVhinten.IsMarked = true;
                            BtVhinten.IsSelectable = false;
                            BtVhinten.Joint = SurfaceKind.Virtual;
                        }

                        Panel3 BtVlinks;
                        if (li == 0)
                        {
                            BtVlinks = BtLinks;
                        }
                        else
                        {
                            // Side panels are inner height by inner depth in side orientation; the
                            // left one starts at the inset corner.
                            BtVlinks = Panel3.GetOrCreate(placementItem, "Virtuelle Seite links", Gruppe + "vSL", Fhoehe, FTiefe, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(v3Start.X + li, v3Start.Y + vor, v3Start.Z + un), Panel3.SideOrientation);
                            BtVlinks.IsHidden = true;
                            BtVlinks.IsMarked = true;
                            BtVlinks.IsSelectable = false;
                            BtVlinks.Joint = SurfaceKind.Virtual;
                        }

                        Panel3 BtVrechts;
                        if (re == 0)
                        {
                            BtVrechts = BtRechts;
                        }
                        else
                        {

                            // The right side is offset by the inner width from the left inset, so
                            // the two virtual sides are exactly Fbreite apart.
                            BtVrechts = Panel3.GetOrCreate(placementItem, "Virtuelle Seite rechts", Gruppe + "vSR", Fhoehe, FTiefe, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(v3Start.X + li + Fbreite, v3Start.Y + vor, v3Start.Z + un), Panel3.SideOrientation);
                            
                            BtVrechts.IsHidden = true;
                            BtVrechts.IsMarked = true;
                            BtVrechts.IsSelectable = false;
                            BtVrechts.Joint = SurfaceKind.Virtual;
                        }

                        // The top boundary stays an array to match the nested call. With a top
                        // inset it becomes a single virtual panel, even if two real top panels
                        // were given.
                        Panel3[] BtVoben;
                        if (ob == 0)
                        {
                            BtVoben = BtOben;
                        }
                        else
                        {
                            BtVoben = new Panel3[1];
                            // The virtual top is inner width by inner depth, lying flat and raised
                            // by bottom inset plus inner height. For example, bottom inset 10 and
                            // inner height 670 put it 680 above v3Start.
                            BtVoben[0] = Panel3.GetOrCreate(placementItem, "Virtueller Oberboden", Gruppe + "vOB", Fbreite, FTiefe, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(v3Start.X + li, v3Start.Y + vor, v3Start.Z + un + Fhoehe), Panel3.ZeroOrientation);
                            BtVoben[0].IsHidden = true;
                            BtVoben[0].IsMarked = true;
                            BtVoben[0].IsSelectable = false;
                            BtVoben[0].Joint = SurfaceKind.Virtual;
                        }

                        Panel3 BtVunten;
                        if (un == 0)
                        {
                            BtVunten = BtUnten;
                        }
                        else
                        {

                            // The virtual bottom lies flat at the inset corner, raised only by the
                            // bottom inset.
                            BtVunten = Panel3.GetOrCreate(placementItem, "Virtueller Unterboden", Gruppe + "vUB", Fbreite, FTiefe, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new graficInterface.Vector3(v3Start.X + li, v3Start.Y + vor, v3Start.Z + un), Panel3.ZeroOrientation);
                            BtVunten.IsHidden = true;
                            BtVunten.IsMarked = true;
                            BtVunten.IsSelectable = false;
                            BtVunten.Joint = SurfaceKind.Virtual;
                        }

                        // The nested zone builds its parts against the mix of real and virtual
                        // boundaries chosen above.
                        ArtikelZone.KonstruktionBerechnen(BtVlinks, BtVrechts, BtVoben, BtVunten, BtVvorne, BtVhinten);

                    }

                }
                catch (Exception Ex_VBKosntiToi)
                {
                    // The error path takes Y from the left panel rather than the front panel. The
                    // segment's size uses whatever Höhe, Breite and Tiefe were last assigned,
                    // which are the ArtikelWerteBerechnen values if the failure came before they
                    // were recomputed.
                    IPlacementItem placementItem = BtLinks.Board;

                    graficInterface.Vector3 v3Start = new graficInterface.Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);


                    // The zone name and exception message are used as both texts of the segment,
                    // which is added to the board instead of rethrowing.
                    placementItem.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + Ex_VBKosntiToi.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + Ex_VBKosntiToi.Message, v3Start, Höhe, Breite, Tiefe, placementItem.Description));
                }



            }




        }

        public partial class Schiebetüren : IArtikelZone
        {

            public ZoneKind ZonenTyp { get; set; }
            /// <summary>
            /// Every control key starts with Gruppe, and controls are registered under it. Only the
            /// nested-zone header and selector use Gruppe plus "#Fach_1" instead.
            /// </summary>
            private string Gruppe;
            /// <summary>
            /// Both are set in ArtikelWerteBerechnen: the board looked up from the selected
            /// material, and that board's Sidebar.
            /// </summary>
            private ReportLayout PlaSetTüren;
            private DisplayItem PlaMatTüren;


            private SettingItem aw_ÜS_Schiebetüren;
            private string item_AnzahlTüren_1; private string item_AnzahlTüren_2;
            private string[] items_AnzahlTüren;
            private PulldownControl aw_PD_AnzahlTüren;
            /// <summary>
            /// The door count as a number. It starts at 2 and is re-read from the pulldown text on
            /// every ArtikelWerteBerechnen.
            /// </summary>
            private int SchiebetürAnzahl;

            private string item_TürFolge_linkeIstVorne; private string item_TürFolge_rechteIstVorne;
            private string[] items_TürFolge;
            private PulldownControl aw_PD_TürFolge;

            private string item_Schiene_KsWeiss; private string item_Schiene_KsBraun; private string item_Schiene_KsBeige; private string item_Schiene_KsGrau; private string item_Schiene_KsSchwarz; private string item_Schiene_AluDunkelBraun; private string item_Schiene_AluSilber;
            private string[] items_Schienen;
            private PulldownControl aw_PD_Schienen;

            private NumericInput aw_NB_TürBreite;
            private NumericInput aw_NB_RücksprungTür;

            private string item_Dämpfung_InSchließrichtung; private string item_Dämpfung_InBeideRichtungen; private string item_Dämpfung_Ohne;
            private string[] items_Dämpfung;
            private PulldownControl aw_PD_Dämpfung;

            private string item_AusrichtBeschlag_Mit; private string item_AusrichtBeschlag_Ohne;
            private string[] items_AusrichtBeschlag;
            private PulldownControl aw_PD_AusrichtBeschlag;

            private SettingItem aw_ÜS_Material;
            private PulldownControl aw_PD_MaterialTyp;
            private PulldownControl aw_PD_Material;

            private string item_Maserung_Horizontal; private string item_Maserung_Vertikal;
            private string[] items_Maserung;
            private PulldownControl aw_PD_Maserung;

            private SettingItem aw_ÜS_Bekantung;
            private PulldownControl aw_PD_Bekantung;

            private SettingItem aw_ÜS_Griff;
            private NumericInput aw_NB_GriffFreiraum;
            private PulldownControl aw_PD_GriffTyp_PWS;
            private string item_GriffPos_Oben; private string item_GriffPos_Mitte; private string item_GriffPos_Unten;
            private string[] items_GriffPosition;
            private PulldownControl aw_PD_GriffPosition;
            private NumericInput aw_NB_GriffAbstandInX;
            private NumericInput aw_NB_GriffAbstandInY;
            private PulldownControl aw_PD_GriffBearbeitungEinfügen;

            private SettingItem aw_ÜS_Schloss;
            private string item_Schloss_Mit; private string item_Schloss_Ohne;
            private string[] items_Schloss;
            private PulldownControl aw_PD_Schloss;
            private string item_SchlossPos_Oben; private string item_SchlossPos_Mitte; private string item_SchlossPos_Unten;
            private string[] items_SchlossPosition;
            private PulldownControl aw_PD_SchlossPosition;
            private NumericInput aw_NB_SchlossPosY;
            private string item_ZylinderZ23_18001; private string item_ZylinderZ23_18002; private string item_ZylinderZ23_18003; private string item_ZylinderZ23_18004; private string item_ZylinderZ23_18005; private string item_ZylinderZ23_18006; private string item_ZylinderZ23_18007; private string item_ZylinderZ23_18008; private string item_ZylinderZ23_18009; private string item_ZylinderZ23_18010;
            private string[] items_Zylinder;
            private PulldownControl aw_PD_Zylinder;

            public string Name { get; set; }
            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }
            /// <summary>
            /// Read by ArtikelWerteBerechnen: when true (the constructor's setting), the
            /// nested-zone selector and the nested zone's entries are included.
            /// </summary>
            public bool FachausstattungHinterTürenSetzen;
            private SettingItem aw_ÜS_Fachausstattung;
            public PulldownControl aw_PD_ArtikelZone;
            /// <summary>
            /// The nested zone behind the doors; it is replaced only when the selected zone name
            /// changes.
            /// </summary>
            private IArtikelZone ArtikelZone;
            public float yFachStart { get; set; }
            public float yFachEinrückung;

            /// <summary>
            /// A closed outline of twelve 2D points, symmetric about X = 0, set in the constructor.
            /// </summary>
            private graficInterface.Vector2[] SchienenProfil;

            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }



            /// <summary>
            /// Creates every setting with its key, label, default selection and group, fills the
            /// lists once, and then applies template selections.
            /// </summary>
            public Schiebetüren(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                Name = "Schiebetüren"; this.Höhe = Höhe; this.Breite = Breite; this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;
                ZonenTyp = ZoneKind.ZoneStandard;


                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                // Because each key is Gruppe plus a fixed suffix, sliding-door zones in different
                // groups get distinct keys.
                aw_ÜS_Schiebetüren = new SettingItem("Schiebetüren Hettich SlideLine 55 Plus", Gruppe, true);
                item_AnzahlTüren_1 = "1"; item_AnzahlTüren_2 = "2";
                items_AnzahlTüren = new string[] { item_AnzahlTüren_1, item_AnzahlTüren_2 };
                aw_PD_AnzahlTüren = new PulldownControl(Gruppe + "SchiebetürenAnzahl", "Anzahl Schiebetüren", "", "", items_AnzahlTüren, item_AnzahlTüren_2, Gruppe, true);
                // Matches the pulldown default "2", so the field agrees with the control before
                // the first recompute.
                SchiebetürAnzahl = 2;
                item_TürFolge_linkeIstVorne = "linke Tür ist vorne"; item_TürFolge_rechteIstVorne = "rechte Tür ist vorne";
                items_TürFolge = new string[] { item_TürFolge_linkeIstVorne, item_TürFolge_rechteIstVorne };
                aw_PD_TürFolge = new PulldownControl(Gruppe + "TürFolge", "Türposition", "", "ArtikelZone\\Schiebetüren", items_TürFolge, item_TürFolge_rechteIstVorne, Gruppe, true);

                item_Schiene_KsWeiss = "Kunststoff weiß"; item_Schiene_KsBraun = "Kunststoff braun"; item_Schiene_KsBeige = "Kunststoff beige"; item_Schiene_KsGrau = "Kunststoff grau"; item_Schiene_KsSchwarz = "Kunststoff schwarz"; item_Schiene_AluDunkelBraun = "Aluminium dunkelbraun eloxiert"; item_Schiene_AluSilber = "Aluminium silber eloxiert";
                items_Schienen = new string[] { item_Schiene_KsWeiss, item_Schiene_KsBraun, item_Schiene_KsBeige, item_Schiene_KsGrau, item_Schiene_KsSchwarz, item_Schiene_AluSilber, item_Schiene_AluDunkelBraun };
                aw_PD_Schienen = new PulldownControl(Gruppe + "Schiene", "Lauf und Führungsprofil", "", "", items_Schienen, item_Schiene_AluSilber, Gruppe, true);

                aw_NB_TürBreite = new NumericInput(Gruppe + "Tür1Breite", "Türbreite", "", 600, 400, 2000, Gruppe, true);
                aw_NB_RücksprungTür = new NumericInput(Gruppe + "TürRücksprung", "Rücksprung vorderste Tür", "ArtikelZone\\Schiebetüren\\RsTür1", 5, 0, 999, Gruppe, true);

                item_Dämpfung_InSchließrichtung = "in Schließrichtung"; item_Dämpfung_InBeideRichtungen = "in Schließ- und Öffnungsrichtung"; item_Dämpfung_Ohne = "ohne Dämpfung";
                items_Dämpfung = new string[] { item_Dämpfung_Ohne, item_Dämpfung_InSchließrichtung, item_Dämpfung_InBeideRichtungen };
                aw_PD_Dämpfung = new PulldownControl(Gruppe + "Dämpfung", "Dämpfungssystem Silent System", "", "", items_Dämpfung, item_Dämpfung_Ohne, Gruppe, true);




                item_AusrichtBeschlag_Mit = "Ausrichtbeschlag einfügen"; item_AusrichtBeschlag_Ohne = "ohne Ausrichtbeschlag";
                items_AusrichtBeschlag = new string[] { item_AusrichtBeschlag_Ohne, item_AusrichtBeschlag_Mit };
                aw_PD_AusrichtBeschlag = new PulldownControl(Gruppe + "AusrichtBeschlag", "Ausrichtbeschlag", "ArtikelZone\\Schiebetüren\\Ausrichtbeschlag", "", items_AusrichtBeschlag, item_AusrichtBeschlag_Ohne, Gruppe, true);


                aw_ÜS_Material = new SettingItem("Material", Gruppe, true);
                aw_PD_MaterialTyp = new PulldownControl(Gruppe + "MaterialTyp", "MaterialTyp", "ArtikelZone\\Schiebetüren\\Material", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, Gruppe, true, ItemCode.ItemCode29);
                aw_PD_Material = new PulldownControl(Gruppe + "Material", "Material", "ArtikelZone\\Schiebetüren\\Material", "", (string[])null, (string)null, Gruppe, true, ItemCode.ItemCode30);
                // The created object is not stored; the type and material pulldowns go to its
                // constructor, and aw_PD_Material was built with a null item list.
                new BoardPulldownControls.Platten_Front_19er(aw_PD_MaterialTyp, aw_PD_Material);

                item_Maserung_Horizontal = "Horizontal"; item_Maserung_Vertikal = "Vertikal";
                items_Maserung = new string[] { item_Maserung_Horizontal, item_Maserung_Vertikal };
                aw_PD_Maserung = new PulldownControl(Gruppe + "Maserrichtung", "Maserrichtung", "", "TOPLINEXL", items_Maserung, item_Maserung_Vertikal, Gruppe, true);

                aw_ÜS_Bekantung = new SettingItem("Bekantung", Gruppe, true);
                aw_PD_Bekantung = new PulldownControl(Gruppe + "BekantungVorne", "Vorne", "ArtikelZone\\Schiebetüren\\Kante", "", (string[])null,(string) null, Gruppe, true, ItemCode.ItemCode31);
                // The edge pulldown is also built with null items and is passed to this
                // constructor together with the material-type pulldown.
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp, aw_PD_Bekantung, BoardPulldownControls.StdWert_Kante.Dekorgleich);


                aw_ÜS_Griff = new SettingItem("Griff", Gruppe, true);
                aw_NB_GriffFreiraum = new NumericInput(Gruppe + "SchiebetürenGriffFreiraum", "Freiraum für Griff", "ArtikelZone\\Schiebetüren\\Grifffreiraum", 100f, 0f, 200f, Gruppe, true);
                item_GriffPos_Oben = "Oben"; item_GriffPos_Mitte = "Mitte"; item_GriffPos_Unten = "Unten";
                items_GriffPosition = new string[] { item_GriffPos_Oben, item_GriffPos_Mitte, item_GriffPos_Unten };

                // The handle pulldown defaults to the first entry of HandleCatalog.HandleNames, so
                // that list needs at least one name.
                aw_PD_GriffTyp_PWS = new PulldownControl(Gruppe + "GriffAuswahl", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], Gruppe, true, ItemCode.ItemCode33);
                aw_PD_GriffPosition = new PulldownControl(Gruppe + "GriffPosition", "Griffposition", "", "ArtikelZone\\Drehtür", items_GriffPosition, item_GriffPos_Mitte, Gruppe, true);
                aw_NB_GriffAbstandInX = new NumericInput(Gruppe + "GriffAbstandX", "Abstand in Y", "ArtikelZone\\Drehtür\\AbstInX", 40f, 0f, 9999f, Gruppe, true);
                aw_NB_GriffAbstandInY = new NumericInput(Gruppe + "GriffAbstandY", "Abstand in X", "ArtikelZone\\Drehtür\\AbstInY", 40f, 0f, 9999f, Gruppe, true);

                aw_PD_GriffBearbeitungEinfügen = new PulldownControl(Gruppe + "GriffBearbeitungEinfügen", "Bearbeitung einfügen", "", "ArtikelZone\\Drehtür", MaterialDefaults.Griffbearbeitung_Einfügen.itemList, MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, Gruppe, true, ItemCode.ItemCode35);


                aw_ÜS_Schloss = new SettingItem("Schloss", Gruppe, true);
                item_Schloss_Mit = "mit Schloss"; item_Schloss_Ohne = "ohne Schloss";
                items_Schloss = new string[] { item_Schloss_Ohne, item_Schloss_Mit };
                aw_PD_Schloss = new PulldownControl(Gruppe + "Schloss", "Zylinderdruckschloss", "", "", items_Schloss, item_Schloss_Ohne, Gruppe, true);
                item_SchlossPos_Oben = "Oben"; item_SchlossPos_Mitte = "Mitte"; item_SchlossPos_Unten = "Unten";
                items_SchlossPosition = new string[] { item_SchlossPos_Oben, item_SchlossPos_Mitte, item_SchlossPos_Unten };
                aw_PD_SchlossPosition = new PulldownControl(Gruppe + "SchlossPosY", "Schlossposition", "", "", items_SchlossPosition, item_SchlossPos_Mitte, Gruppe, true);
                aw_NB_SchlossPosY = new NumericInput(Gruppe + "SchlossAbstandInY", "Abstand in Y", "", 100f, 40f, 9999f, Gruppe, true);
                item_ZylinderZ23_18001 = "Z23 180001"; item_ZylinderZ23_18002 = "Z23 180002"; item_ZylinderZ23_18003 = "Z23 180003"; item_ZylinderZ23_18004 = "Z23 180004"; item_ZylinderZ23_18005 = "Z23 180005"; item_ZylinderZ23_18006 = "Z23 180006"; item_ZylinderZ23_18007 = "Z23 180007"; item_ZylinderZ23_18008 = "Z23 180008"; item_ZylinderZ23_18009 = "Z23 180009"; item_ZylinderZ23_18010 = "Z23 180010";
                items_Zylinder = new string[] { item_ZylinderZ23_18001, item_ZylinderZ23_18002, item_ZylinderZ23_18003, item_ZylinderZ23_18004, item_ZylinderZ23_18005, item_ZylinderZ23_18006, item_ZylinderZ23_18007, item_ZylinderZ23_18008, item_ZylinderZ23_18009, item_ZylinderZ23_18010 };
                aw_PD_Zylinder = new PulldownControl(Gruppe + "SchlossZylinder", "Zylinderkern (Schließung)", "", "", items_Zylinder, item_ZylinderZ23_18001, Gruppe, true);


                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe+"#Fach_1", true);
                // The nested selector lists CabinetZones.Zones, defaults to the empty-zone item
                // and shares the "#Fach_1" group with its header.
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, Gruppe+"#Fach_1", true);                
                
                // With this true, the constructor's first ArtikelWerteBerechnen call already
                // includes the nested selector.
                FachausstattungHinterTürenSetzen = true;

                SchienenProfil = new graficInterface.Vector2[] {
                    new graficInterface.Vector2(1.5f, 1.5f),
                    new graficInterface.Vector2(6.25f, 1.5f),
                    new graficInterface.Vector2(6.25f, 0),
                    new graficInterface.Vector2(3.5f, 0),
                    new graficInterface.Vector2(3.5f, -5),
                    new graficInterface.Vector2(-3.5f, -5),
                    new graficInterface.Vector2(-3.5f, 0),
                    new graficInterface.Vector2(-6.25f, 0),
                    new graficInterface.Vector2(-6.25f, 1.5f),
                    new graficInterface.Vector2(-1.5f, 1.5f),
                    new graficInterface.Vector2(-1.5f, -4),
                    new graficInterface.Vector2(1.5f, -4) };

                // The lists are filled before the zone is handed to the template step.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Rebuilds both lists on every call. VorlageWerteListe gathers the material, edge and
            /// handle choices; WerteListe holds the visible settings, with groups included or left
            /// out depending on the current selections.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe)
            {
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                WerteListe.Clear();
                VorlageWerteListe.Clear();

                // These five entries also go into WerteListe below, except handle processing,
                // which is left out when "kein Griff" is selected.
                VorlageWerteListe.Add(aw_PD_MaterialTyp);
                VorlageWerteListe.Add(aw_PD_Material);

                VorlageWerteListe.Add(aw_PD_Bekantung);
                VorlageWerteListe.Add(aw_PD_GriffTyp_PWS);
                VorlageWerteListe.Add(aw_PD_GriffBearbeitungEinfügen);

                WerteListe.Add(aw_ÜS_Schiebetüren);
                WerteListe.Add(aw_PD_AnzahlTüren);
                // The pulldown text is "1" or "2"; Convert.ToInt32 would throw a FormatException
                // on non-numeric text.
                SchiebetürAnzahl = Convert.ToInt32(aw_PD_AnzahlTüren.CurrentValue);
                // Door order is listed only with two doors and the explicit door width only with
                // one; the recess input is listed in both cases.
                if (aw_PD_AnzahlTüren.CurrentValue == item_AnzahlTüren_2)
                {
                    WerteListe.Add(aw_PD_TürFolge);                    
                }
                WerteListe.Add(aw_NB_RücksprungTür);
                if (aw_PD_AnzahlTüren.CurrentValue == item_AnzahlTüren_1)
                {
                    WerteListe.Add(aw_NB_TürBreite);                    
                }

                WerteListe.Add(aw_PD_Schienen);
                WerteListe.Add(aw_PD_Dämpfung);

                WerteListe.Add(aw_PD_AusrichtBeschlag);
                // The alignment fitting is allowed only from height 2108 upward. Below that, a
                // "with" choice is reset in both the text box and the value, revalidated, and an
                // information box is shown. For example, height 2000 with the fitting selected
                // gets reverted on this call.
                if (Höhe < 2108 && aw_PD_AusrichtBeschlag.CurrentValue == item_AusrichtBeschlag_Mit)
                {
                    aw_PD_AusrichtBeschlag.ValueBox.Text = item_AusrichtBeschlag_Ohne;
                    aw_PD_AusrichtBeschlag.CurrentValue = item_AusrichtBeschlag_Ohne;
                    aw_PD_AusrichtBeschlag.Validate();
                    MessageBox.Show("Ausrichtbeschläge können erst ab einer Türhöhe von 2100mm eingesetzt werden", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                WerteListe.Add(aw_ÜS_Material);
                WerteListe.Add(aw_PD_MaterialTyp);
                WerteListe.Add(aw_PD_Material);
                WerteListe.Add(aw_PD_Maserung);

                WerteListe.Add(aw_ÜS_Bekantung);
                WerteListe.Add(aw_PD_Bekantung);

                WerteListe.Add(aw_ÜS_Griff);
                WerteListe.Add(aw_PD_GriffTyp_PWS);
                WerteListe.Add(aw_NB_GriffFreiraum);
                // Handle details appear only when a handle other than "kein Griff" is chosen. With
                // position Mitte, the X distance is not listed.
                if (aw_PD_GriffTyp_PWS.CurrentValue != "kein Griff")
                {
                    WerteListe.Add(aw_PD_GriffPosition);
                    if (aw_PD_GriffPosition.CurrentValue != item_GriffPos_Mitte)
                    {
                        WerteListe.Add(aw_NB_GriffAbstandInX);
                        // The config path follows the position: the first item (Oben) selects the
                        // from-top path, Unten the from-bottom path.
                        aw_NB_GriffAbstandInX.ConfigPath = aw_PD_GriffPosition.CurrentValue == items_GriffPosition[0] ? "ArtikelZone\\Drehtür\\AbstVonOben" : "ArtikelZone\\Drehtür\\AbstVonUnten";
                    }
                    WerteListe.Add(aw_NB_GriffAbstandInY);
                    WerteListe.Add(aw_PD_GriffBearbeitungEinfügen);
                    // Handle names containing "Nur Griffbohrung" force processing to Ja on every
                    // recompute, overriding any other choice.
                    if (aw_PD_GriffTyp_PWS.CurrentValue.Contains("Nur Griffbohrung"))
                    {
                        aw_PD_GriffBearbeitungEinfügen.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
                    }
                }

                // Lock settings are offered only with two doors. The Y distance is listed only
                // when the position is not Mitte, and the cylinder whenever a lock is chosen.
                if (aw_PD_AnzahlTüren.CurrentValue == item_AnzahlTüren_2)
                {
                    WerteListe.Add(aw_ÜS_Schloss);
                    WerteListe.Add(aw_PD_Schloss);
                    if (aw_PD_Schloss.CurrentValue == item_Schloss_Mit)
                    {
                        WerteListe.Add(aw_PD_SchlossPosition);
                        if (aw_PD_SchlossPosition.CurrentValue != item_SchlossPos_Mitte)
                        {
                            WerteListe.Add(aw_NB_SchlossPosY);
                        }
                        WerteListe.Add(aw_PD_Zylinder);
                    }
                }


                // The board is looked up from the current material text on every call, so a
                // material change takes effect here.
                PlaSetTüren = BoardCatalog.GetBoard(aw_PD_Material.CurrentValue);
                PlaMatTüren = PlaSetTüren.Sidebar;

                




                // Unlike Facheinrückung, no insets are applied: the nested zone receives the full
                // size of the door zone.
                if (FachausstattungHinterTürenSetzen)
                {
                    WerteListe.Add(aw_ÜS_Fachausstattung);
                    WerteListe.Add(aw_PD_ArtikelZone);

                    // As in Facheinrückung, the nested zone is recreated only when it is missing
                    // or the selected zone name differs from its Name.
                    if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                    {


                        ArtikelZone = CabinetZones.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit, Höhe, Breite, Tiefe);
                    }

                    if (ArtikelZone != null)
                    {
                        // Here the size reaches the nested zone only through this call; its Höhe,
                        // Breite and Tiefe are not assigned directly.
                        ArtikelZone.ArtikelWerteBerechnen(Höhe, Breite, Tiefe);

                        // This follows the nested call, so the nested zone's refreshed entries are
                        // appended after the door settings.
                        WerteListe.AddRange(ArtikelZone.WerteListe);
                        VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                    }

                }


            }



        }




    }

}
