/*
 * Sets up a flap front as a zone: the constructor creates, group by group, a heading and the
 * pulldowns and numeric inputs for flap movement, flap fitting, hinge side, front split and upper
 * flap height, material, grain and edging, overlay mode and sizes, hinge spacing, handle, handle
 * machining, bumper and a nested fitting zone. Every control id is the group string plus a fixed
 * suffix. Option lists are built from string fields, and each default is given by naming one of
 * those fields or an array index. Only after all controls exist does it run the value pass for the
 * given size, and then it hands the zone to ArticleTemplate.ApplySelections.
 */
using System.Collections.Generic;
using graficInterface;


namespace Core
{
    internal static partial class CabinetZones
    {
        /// <summary>
        /// Datenbasis und Konstruktion Klappe.
        /// </summary>
        private partial class Klappe : IArtikelZone
        {
            public ZoneKind ZonenTyp { get; set; }

            /// <summary>
            /// Prefix for every control id and the group the controls are registered under.
            /// </summary>
            private string Gruppe;

            //---------------------------Übersicht Klappe-------------------------------
            private SettingItem aw_ÜS_Klappe;

            //SetValue Klappen-----------------------
            private string item_Klappenbewegung_Hochfalt;
            /// <summary>
            /// Flap movement labels; the pulldown list is built from these fields in declaration
            /// order, with the first one as the default.
            /// </summary>
            private string item_Klappenbewegung_Hochklapp;
            private string item_Klappenbewegung_Hochlift;
            private string item_Klappenbewegung_Hochschwenk;
            private string item_Klappenbewegung_NurKlappeOhneBeschlag;
            private string item_Klappenbewegung_NurKlappeMitTopfbändern;
            private string[] items_Klappenbewegung;
            /// <summary>
            /// Stays null until the constructor creates it, like every control field here.
            /// </summary>
            private PulldownControl aw_PD_Klappenbewegung;

            //SetValue TopfbandPosition---------------------
            private string item_TopfbandPosition_oben;
            /// <summary>
            /// Hinge side options; the pulldown labelled 'Anschlagseite' offers them with 'Oben' as
            /// the default.
            /// </summary>
            private string item_TopfbandPosition_unten;
            private string[] items_TopfbandPosition;
            private PulldownControl aw_PD_TopfbandPosition;

            //SetValue Band Aufteilung ------------------------
            private string item_BandAufteilung_Automatisch;
            /// <summary>
            /// Hinge spacing mode, automatic or manual, next to a separate text field for the
            /// spacing itself.
            /// </summary>
            private string item_BandAufteilung_Manuell;
            private string[] items_BandAufteilung;
            private PulldownControl aw_PD_BandAufteilung;
            private PanelInputField aw_LB_BandLineareTeilung;


            //SetValue Frontaufteilung--------------
            private string item_Frontaufteilung_Gleich;
            /// <summary>
            /// Front split into equal or unequal flaps, with an input for the upper flap's height.
            /// </summary>
            private string item_Frontaufteilung_Ungleich;
            private string[] items_Frontaufteilung;
            private PulldownControl aw_PD_Frontaufteilung;
            private NumericInput aw_NB_HöheObereKlappe;

            //SetValue Hochklapp-Beschläge
            private string item_HochklappBeschlag_LiftAdvanced;
            /// <summary>
            /// Choices for the flap fitting; the first one is the default.
            /// </summary>
            private string item_HochklappBeschlag_Lift_75;
            private string item_HochklappBeschlag_Lift_90;
            private string[] items_HochklappBeschlag;
            private PulldownControl aw_PD_HochklappBeschlag;

            //--------------------------------Klappe-----------------------------------------
            private SettingItem aw_ÜS_Material;
            //SetValue Material

            private PulldownControl aw_PD_MaterialTyp;
            /// <summary>
            /// Created with no list of its own; the material-type pulldown is linked to it in the
            /// constructor.
            /// </summary>
            private PulldownControl aw_PD_Material;
            private PulldownControl aw_PD_Bekantung;

            //SetValue Masering-------------------
            private string item_MaserRichtung_Horizontal;
            /// <summary>
            /// Grain direction labels; vertical is listed first and is the default.
            /// </summary>
            private string item_MaserRichtung_Vertikal;
            private string[] items_MaserRichtung;
            private PulldownControl aw_PD_MaserRichtung;

            //--------------------------Aufschlag-------------------------
            private SettingItem aw_ÜS_Aufschlag;
            //SetValue Aufschlagsberechnung

            private string[] items_AufschlagsBerechnung;
            /// <summary>
            /// Overlay mode: the automatic option or manual.
            /// </summary>
            private PulldownControl aw_PD_AufschlagsBerechnung;

            //SetValue Klappenaufschlag------------------------
            private string[] items_AufschlagsMaßeBandseite;
            /// <summary>
            /// Overlay inputs for each side; top and bottom also exist as pulldowns with fixed
            /// sizes, under different ids but the same paths.
            /// </summary>
            private NumericInput aw_NB_AufschlagLinks;
            private NumericInput aw_NB_AufschlagRechts;
            private NumericInput aw_NB_AufschlagOben;
            private NumericInput aw_NB_AufschlagUnten;
            private PulldownControl aw_PD_AufschlagOben;
            private PulldownControl aw_PD_AufschlagUnten;
            //---------------------------Griff---------------------------------------------
            private SettingItem aw_ÜS_Griff;
            //SetValue Griffarten

            private PulldownControl aw_PD_GriffTyp_PWS;
            /// <summary>
            /// Handle position labels, handle distance and orientation; the position defaults to
            /// the last label.
            /// </summary>
            private string[] items_GriffPosition;
            private PulldownControl aw_PD_GriffPosition;
            private NumericInput aw_NB_GriffAbstandInX;
            private string[] items_GriffAusrichtung;
            private PulldownControl aw_PD_GriffAusrichtung;
            //--------------Griffbearbeitung---------------------------
            private PulldownControl aw_PD_GriffBearbeitungEinfügen;

            //---------------------------Anschlag-------------------------
            private SettingItem aw_ÜS_FrontAnschlagPuffer;
            /// <summary>
            /// Bumper choice under its own heading.
            /// </summary>
            private PulldownControl aw_PD_FrontAnschlagPuffer;


            //-----------------Fachausstattung---------
            private SettingItem aw_ÜS_Fachausstattung;
            /// <summary>
            /// Public so the chosen fitting can be read; it offers every zone kind from Zones.
            /// </summary>
            public PulldownControl aw_PD_ArtikelZone;
            /// <summary>
            /// Nested zone; the constructor does not create it.
            /// </summary>
            private IArtikelZone ArtikelZone;




            /// <summary>
            /// The constructor does not assign these, so they keep their default null or false
            /// here.
            /// </summary>
            private ReportLayout PlaSetKlappe;
            private DisplayItem Material;
            private ItemStyle Bekantung;

            private Panel3 BtKlappe1;
            private Panel3 BtKlappe2;
            private bool TopfbandOben;
            private bool TopfbandUnten;
            private bool TopfbandKeine;

            public string Name { get; set; }

            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }
            public float yFachStart { get; set; }
            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }

            /// <summary>
            /// Control creation must finish before the value pass at the end, and the template step
            /// comes last of all.
            /// </summary>
            public Klappe(string Gruppe,
                          float Höhe,
                          float Breite,
                          float Tiefe)
            {

                ZonenTyp = ZoneKind.ZoneStandard;
                // Einstellungen für gemeinsame BB-Verwaltung, kann pro Kindklasse hier definiert werden:
                Name = "Klappe";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                // Liste der Artikelwerte und Vorlagewerte leeren
                WerteListe = new List<IValueEntry>();
                // Both lists are created before the value pass, which fills them.
                VorlageWerteListe = new List<IValueEntry>();

                // The parameter Gruppe, not this field, is used for the ids below; both hold the
                // same text.
                this.Gruppe = Gruppe;

                //--------------------------------Klappenübersicht-----------------------------------------
                aw_ÜS_Klappe = new SettingItem("Klappe", Gruppe, true);

                //SetValue Klappen-----------------------
                item_Klappenbewegung_Hochfalt = "Hochfalt-Beschlag";
                item_Klappenbewegung_Hochklapp = "Hochklapp-Beschlag";
                item_Klappenbewegung_Hochlift = "Hochlift-Beschlag";
                item_Klappenbewegung_Hochschwenk = "Hochschwenk-Beschlag";
                item_Klappenbewegung_NurKlappeOhneBeschlag = "Nur Klappe ohne Beschlag";
                item_Klappenbewegung_NurKlappeMitTopfbändern = "Nur Klappe mit Topfbändern";

                // Order here is the order shown in the pulldown.
                items_Klappenbewegung = new string[]
                {
                        item_Klappenbewegung_Hochfalt,
                        item_Klappenbewegung_Hochklapp,
                        item_Klappenbewegung_Hochlift,
                        item_Klappenbewegung_Hochschwenk,
                        item_Klappenbewegung_NurKlappeOhneBeschlag,
                        item_Klappenbewegung_NurKlappeMitTopfbändern
                };

                // The default movement is the first option.
                aw_PD_Klappenbewegung = new PulldownControl(Gruppe + "KlappenBewegung", "Klappenbewegung", "", @"ArtikelZone\Klappe\Bewegung", items_Klappenbewegung, item_Klappenbewegung_Hochfalt, Gruppe, true);

                //SetValue Beschlag --------------

                item_HochklappBeschlag_LiftAdvanced = "Lift Advanced HK";
                item_HochklappBeschlag_Lift_75 = "Lift 75 Grad";
                item_HochklappBeschlag_Lift_90 = "Lift 90 Grad";

                // Three fitting choices; the first one is preselected.
                items_HochklappBeschlag = new string[]
                {
                            item_HochklappBeschlag_LiftAdvanced,
                            item_HochklappBeschlag_Lift_75,
                            item_HochklappBeschlag_Lift_90,
                };

                // Uses the path without the Bewegung sub-folder that the movement and hinge side
                // pulldowns use.
                aw_PD_HochklappBeschlag = new PulldownControl(Gruppe + "HochklappBeschlag", "Beschlag", "", @"ArtikelZone\Klappe", items_HochklappBeschlag, item_HochklappBeschlag_LiftAdvanced, Gruppe, true);


                //SetValue TopfbandPosition---------------------
                item_TopfbandPosition_oben = "Oben";
                item_TopfbandPosition_unten = "Unten";

                items_TopfbandPosition = new string[]
                {
                    item_TopfbandPosition_oben,
                    item_TopfbandPosition_unten
                };

                // Hinge side defaults to 'Oben'.
                aw_PD_TopfbandPosition = new PulldownControl(Gruppe + "TopfbandPosition", "Anschlagseite", "", @"ArtikelZone\Klappe\Bewegung", items_TopfbandPosition, item_TopfbandPosition_oben, Gruppe, true);


                //SetValue Frontaufteilung--------------
                item_Frontaufteilung_Gleich = "gleich hohe Klappen";
                item_Frontaufteilung_Ungleich = "ungleich hohe Klappen";

                items_Frontaufteilung = new string[]
                {
                    item_Frontaufteilung_Gleich,
                    item_Frontaufteilung_Ungleich
                };
                // Equal heights are the default.
                aw_PD_Frontaufteilung = new PulldownControl(Gruppe + "FrontAufteilung", "Fronthöhen", "", @"ArtikelZone\Klappe", items_Frontaufteilung, item_Frontaufteilung_Gleich, Gruppe, true);
                // Upper flap height starts at 350 with range 0 to 999.
                aw_NB_HöheObereKlappe = new NumericInput(Gruppe + "HöheObereKlappe", "Höhe der oberen Klappe", @"ArtikelZone\Klappe\HöheKlappeOben", 350, 0, 999, Gruppe, true);






                //--------------------------------Material-----------------------------------------
                aw_ÜS_Material = new SettingItem("Material", Gruppe, true);

                //SetValue Material-------------------

                aw_PD_MaterialTyp = new PulldownControl(Gruppe + "KlappenMaterialTyp", "Gruppe", "", "", MaterialDefaults.MatTyp_Front19er.itemList, MaterialDefaults.MatTyp_Front19er.StdItem, Gruppe, true, ItemCode.ItemCode29);

                // Created with a null list and a null default; the object on the next line
                // receives both the type and material pulldowns.
                aw_PD_Material = new PulldownControl(Gruppe + "KlappenMaterial", "Material", @"ArtikelZone\Klappe\Material", "", null, null, Gruppe, true, ItemCode.ItemCode30);
                // Not stored in a field; this class reaches it only through the two pulldowns
                // passed in.
                new BoardPulldownControls.Platten_Front_19er(aw_PD_MaterialTyp, aw_PD_Material);

                //SetValue Maserung----------------------

                item_MaserRichtung_Vertikal = "Vertikal";
                item_MaserRichtung_Horizontal = "Horizontal";

                items_MaserRichtung = new string[]
                {
                    item_MaserRichtung_Vertikal,
                    item_MaserRichtung_Horizontal
                };

                // Vertical grain is preselected.
                aw_PD_MaserRichtung = new PulldownControl(Gruppe + "KlappenMaserRichtung", "Maserrichtung", "", @"Artikelzone\Klappe\Maserung", items_MaserRichtung, item_MaserRichtung_Vertikal, Gruppe, true);

                //SetValue Kante-----------------------
                aw_PD_Bekantung = new PulldownControl(Gruppe + "KlappenBekantung", "Bekantung", "", "", MaterialDefaults.Kanten_DBMS_19er.itemList, MaterialDefaults.DecorEntry, Gruppe, true, ItemCode.ItemCode31);
                // The edging list is tied to the same material-type pulldown as the material, with
                // decor-matching as the standard choice.
                new BoardPulldownControls.Kanten_Front_19er(aw_PD_MaterialTyp, aw_PD_Bekantung, BoardPulldownControls.StdWert_Kante.Dekorgleich);





                //--------------------------------Aufschlagsberechnung-----------------------------------------
                aw_ÜS_Aufschlag = new SettingItem("Klappenaufschlag", Gruppe, true);

                //SetValue Aufschlagsberechnung

                items_AufschlagsBerechnung = new string[] { "automatisch 8/16/3mm", "manuell" };
                // Index 0 preselects the automatic mode.
                aw_PD_AufschlagsBerechnung = new PulldownControl(Gruppe + "KlappenAufschlagsBerechnung", "Berechnung", @"ArtikelZone\Klappe\Aufschlag", "", items_AufschlagsBerechnung, items_AufschlagsBerechnung[0], Gruppe, true);


                //SetValue Klappenaufschlag-----------------------

                items_AufschlagsMaßeBandseite = new string[]
                {
                    "-4","-3", "7,5", "8", "15", "16" ,"17" ,"17,5", "18,5"
                };

                //SetValue Band Aufteilung ------------------------
                item_BandAufteilung_Automatisch = "automatisch";
                item_BandAufteilung_Manuell = "manuell";

                items_BandAufteilung = new string[]
                {
                    item_BandAufteilung_Automatisch,
                    item_BandAufteilung_Manuell
                };

                // Automatic hinge spacing is the default; the text field below starts with the
                // literal '100mm:1:100mm'.
                aw_PD_BandAufteilung = new PulldownControl(Gruppe + "BandPositionen", "Position und Anzahl der Bänder", "", "", items_BandAufteilung, item_BandAufteilung_Automatisch, Gruppe, true);
                //nutzwert (lineare Teilung)
                aw_LB_BandLineareTeilung = new PanelInputField(Gruppe + "BandLineareTeilung", "Aufteilung der Bänder", "", "100mm:1:100mm", Gruppe, true);




                //Nutzwert
                aw_NB_AufschlagLinks = new NumericInput(Gruppe + "KlappenAufschlagLinks", "Aufschlag links", @"ArtikelZone\Klappe\AufschlagLinks", 8, -999, 999, Gruppe, true);
                // All four side inputs start at 8 and accept -999 to 999, so negative overlays are
                // allowed.
                aw_NB_AufschlagRechts = new NumericInput(Gruppe + "KlappenAufschlagRechts", "Aufschlag rechts", @"ArtikelZone\Klappe\AufschlagRechts", 8, -999, 999, Gruppe, true);
                aw_NB_AufschlagOben = new NumericInput(Gruppe + "KlappenAufschlagObenNB", "Aufschlag oben", @"ArtikelZone\Klappe\AufschlagOben", 8, -999, 999, Gruppe, true);
                aw_NB_AufschlagUnten = new NumericInput(Gruppe + "KlappenAufschlagUntenNB", "Aufschlag unten", @"ArtikelZone\Klappe\AufschlagUnten", 8, -999, 999, Gruppe, true);

                //SetValWert
                aw_PD_AufschlagOben = new PulldownControl(Gruppe + "KlappenAufschlagObenPD", "Aufschlag oben", @"ArtikelZone\Klappe\AufschlagOben", "", items_AufschlagsMaßeBandseite, items_AufschlagsMaßeBandseite[3], Gruppe, true);
                // Top and bottom pulldowns preselect index 3 of the size list, the entry "8",
                // which matches the numeric default of 8; the entries are text with comma decimals
                // such as "7,5".
                aw_PD_AufschlagUnten = new PulldownControl(Gruppe + "KlappenAufschlagUntenPD", "Aufschlag unten", @"ArtikelZone\Klappe\AufschlagUnten", "", items_AufschlagsMaßeBandseite, items_AufschlagsMaßeBandseite[3], Gruppe, true);






                //--------------------------------Griff-----------------------------------------
                aw_ÜS_Griff = new SettingItem("Griff", Gruppe, true);



                //SetValue Griffart---------------------------

                aw_PD_GriffTyp_PWS = new PulldownControl(Gruppe + "GriffAuswahl", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], Gruppe, true, ItemCode.ItemCode33);

                //SetValWert Griffposition
                items_GriffPosition = new string[]
                {
                    "Oben", "Mitte", "Unten"
                };

                // Index 2 preselects "Unten".
                aw_PD_GriffPosition = new PulldownControl(Gruppe + "GriffPosition", "Griffposition", "", @"ArtikelZone\Klappe", items_GriffPosition, items_GriffPosition[2], Gruppe, true);


                // Starts at 40 with range 10 to 9999.
                aw_NB_GriffAbstandInX = new NumericInput(Gruppe + "GriffAbstandX", "Abstand in Y", @"ArtikelZone\Klappe\AbstVonUnten", 40, 10, 9999, Gruppe, true);

                //SetValWert Griffausrichtung
                items_GriffAusrichtung = new string[]
                {
                    "Horizontal"
                };
                // Only one orientation is offered, so the default is the only choice.
                aw_PD_GriffAusrichtung = new PulldownControl(Gruppe + "GriffAusrichtung", "Ausrichtung", "", @"ArtikelZone\Klappe", items_GriffAusrichtung, items_GriffAusrichtung[0], Gruppe, true);



                //__________________Griffbearbeitung ___________________________________
                aw_PD_GriffBearbeitungEinfügen = new PulldownControl(Gruppe + "GriffBearbeitungEinfügen", "Bearbeitung einfügen", "", @"ArtikelZone\Klappe", MaterialDefaults.Griffbearbeitung_Einfügen.itemList, MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, Gruppe, true, ItemCode.ItemCode35);




                //--------------------------------Anschlag-----------------------------------------
                aw_ÜS_FrontAnschlagPuffer = new SettingItem("Anschlagpuffer", Gruppe, true);
                // Defaults to the option without a bumper.
                aw_PD_FrontAnschlagPuffer = new PulldownControl(Gruppe + "FrontAnschlagPuffer", "Puffer", "", "", MaterialDefaults.AnschlagPufferEingebohrt.itemList, MaterialDefaults.AnschlagPufferEingebohrt.item_ohne, Gruppe, true, ItemCode.ItemCode32);








                //--------------------------------Fachausstattung------------------------------------
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);


                // fremdes Item anrufen, deswegen ohne \.
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_1", true);



                //Höhe und Breite wird an alle Artikel übergeben und ausgewertet.             
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);


                // Runs after the value pass above, so the template's selections are applied to a
                // zone whose controls all exist and whose value pass has already run.
                ArticleTemplate.ApplySelections(this);


            }


        }
    }
}
