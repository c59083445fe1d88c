/*
 * Builds the full set of input controls for a cabinet zone that holds only a hinged door, and
 * declares the state those controls feed. The constructor first stores the zone's height, width,
 * depth and group and creates two empty value lists. It then creates headings, pulldowns and
 * number boxes for the door front, stop side, cup hinges, overlay, material, edging, handle,
 * push-to-open and stop buffers, each keyed by the group name plus a fixed suffix. A lock planner
 * is handed the zone's own value list. Only after every control exists does it run
 * ArtikelWerteBerechnen with the three dimensions and then pass the finished instance to
 * ArticleTemplate.ApplySelections.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
   static partial class CabinetZones
    {
        partial class Drehtür : IArtikelZone
        {
        
            /// <summary>
            /// Parameters are stored as given, with no range check, so zero or negative dimensions
            /// reach ArtikelWerteBerechnen unchanged. Gruppe is the prefix of every control key
            /// below. For example, group "Z1" yields the keys "Z1FrontTyp", "Z1Fuge" and
            /// "Z1DrehtürMaterial", so zones built with different groups get distinct keys.
            /// </summary>
            public Drehtür(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                // Fixed display name: every instance gets the same text, whatever its dimensions
                // or group.
                this.Name = "Nur Drehtür";

                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;

                this.Gruppe = Gruppe;

                this.ZonenTyp = ZoneKind.ZoneStandard;
                // Each instance gets its own fresh lists, so zones do not share them. WerteListe
                // must be assigned before the lock planner is created further down, because the
                // planner is passed this list.
                this.WerteListe = new List<IValueEntry>();
                this.VorlageWerteListe = new List<IValueEntry>();

                // PlaSetTür gets a new ReportLayout per instance, while Tür_Mat19er is left at the
                // default value of its type.
                this.PlaSetTür = new ReportLayout();
                this.Tür_Mat19er = default(DisplayItem);

                // Headings take only a caption, the group and a flag. Unlike the keys of pulldowns
                // and number boxes, the caption is not prefixed with the group.
                this.aw_ÜS_Drehtür = new SettingItem("Drehtür", this.Gruppe, true);


                // The front type defaults to
                // MaterialDefaults.FrontAusführung.item_PlattenWerkstoff. This agrees with the
                // field initializers, which start IstFrontIn_PlattenWerkstoff as true and
                // IstFrontIn_AluRahmen as false.
                this.aw_PD_FrontTyp = new PulldownControl(this.Gruppe + "FrontTyp",
                    "FrontTyp",
                    "",
                    "",
                   MaterialDefaults.FrontAusführung.itemList,
                   MaterialDefaults.FrontAusführung.item_PlattenWerkstoff,
                    this.Gruppe,
                    true);


                // The three aluminium frame pulldowns share one pattern: a group-prefixed key, a
                // caption, a list from MaterialDefaults, a default and a distinct ItemCode (38, 39
                // and 40). The profile defaults to Profil_P50_mitDichtung.
                this.aw_PD_AluRahmen_Profil = new PulldownControl(
                    this.Gruppe + "AluRahmen_Profil",
                    "Profil",
                    "",
                    "ArtikelZone\\AluRahmen",
                    MaterialDefaults.AluRahmen_Profile_Möbelfronten.itemList,
                    MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung,
                    this.Gruppe,
                    true,
                    ItemCode.ItemCode38);

                // The profile colour defaults to SilberEloxiert from the same defaults class that
                // supplies its list.
                this.aw_PD_AluRahmen_ProfilFarbe = new PulldownControl(
                   this.Gruppe + "AluRahmen_ProfilFarbe",
                   "Profilfarbe",
                   "",
                   "ALURAHMEN",
                   MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.itemList,
                   MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert,
                   this.Gruppe,
                   true,
                   ItemCode.ItemCode39);

                // The fill default is the literal "Klarglas ESG" rather than a MaterialDefaults
                // member. Renaming that entry in AluRahmen_Füllungen_Möbelfronten.itemList
                // therefore does not update this default.
                this.aw_PD_AluRahmen_Füllung = new PulldownControl(
                   this.Gruppe + "AluRahmen_Fuellung",
                   "Füllung",
                   "",
                   "ALURAHMEN",
                   MaterialDefaults.AluRahmen_Füllungen_Möbelfronten.itemList,
                   "Klarglas ESG",
                   this.Gruppe,
                   true,
                   ItemCode.ItemCode40);



                #region   Tür Anschlag

                // The stop pulldown defaults to MaterialDefaults.FrontAnschlag.item_Vorliegend and
                // carries ItemCode42.
                this.aw_PD_Türanschlag = new PulldownControl(this.Gruppe + "Türanschlag",
                    "Türanschlag",
                    "",
                    "ArtikelZone\\Drehtür",
                     MaterialDefaults.FrontAnschlag.itemList,
                     MaterialDefaults.FrontAnschlag.item_Vorliegend,
                     this.Gruppe,
                     true,
                    ItemCode.ItemCode42);


                // These seven stop-side texts are shown to the user as they are. Both arrays below
                // are built from these same fields, so editing one text changes it in both lists.
                this.item_AnschlagSeite_Links = "links";
                this.item_AnschlagSeite_Rechts = "rechts";
                this.item_AnschlagSeite_Doppeltür = "Doppeltür";

                this.item_AnschlagSeite_LinksMitFesterBlende = "links mit fester Blende";
                this.item_AnschlagSeite_RechtsMitFesterBlende = "rechts mit fester Blende";
                this.item_AnschlagSeite_DoppeltürLinksMitFesterBlende = "Doppeltür links mit fester Blende";
                this.item_AnschlagSeite_DoppeltürRechtsMitFesterBlende = "Doppeltür rechts mit fester Blende";

                // The board-material list holds all seven options in this order. The aluminium
                // list below holds only the first five, leaving out the two
                // double-door-with-fixed-panel variants.
                this.items_AnschlagSeite_PWS = new string[]{this.item_AnschlagSeite_Links, 
                                                       this.item_AnschlagSeite_Rechts, 
                                                       this.item_AnschlagSeite_Doppeltür,
                                                       this.item_AnschlagSeite_LinksMitFesterBlende,
                                                       this.item_AnschlagSeite_RechtsMitFesterBlende,
                                                       this.item_AnschlagSeite_DoppeltürLinksMitFesterBlende, 
                                                       this.item_AnschlagSeite_DoppeltürRechtsMitFesterBlende};

                // Same order as the board-material list up to its fifth entry, so index positions
                // 0 to 4 mean the same option in both arrays.
                items_AnschlagSeite_Alu = new string[] { this.item_AnschlagSeite_Links, 
                                                        this.item_AnschlagSeite_Rechts,
                                                        this.item_AnschlagSeite_Doppeltür,
                                                        this.item_AnschlagSeite_LinksMitFesterBlende,
                                                        this.item_AnschlagSeite_RechtsMitFesterBlende 
                };                                                      

                // The stop-side pulldown is built with the seven-entry list and defaults to its
                // element 0, "links".
                this.aw_PD_AnschlagSeite = new PulldownControl(this.Gruppe + "DrehtürAnschlagSeite",
                    "Anschlagseite",
                    "",
                    "ArtikelZone\\Drehtür",
                    this.items_AnschlagSeite_PWS,
                   this.items_AnschlagSeite_PWS[0],
                    this.Gruppe,
                    true);

                // Fixed-panel width defaults to 150 and accepts 100 to 9999. TürMitFesterBlende is
                // not assigned in the constructor, so it starts false whatever stop side is
                // chosen.
                this.aw_NB_BreiteFesteBlende = new NumericInput(this.Gruppe + "BreiteFesteBlende",
                   "Breite der festen Blende",
                   "",
                   150.0f,
                   100.0f,
                   9999.0f,
                   this.Gruppe,
                   true);

                // The three double-door split modes. The pulldown below names
                // item_DoppelTürTeilung_Fachmitte directly as its default, so reordering the array
                // does not change the default.
                this.item_DoppelTürTeilung_Fachmitte = "Türen zur Fachmitte geteilt";
                this.item_DoppelTürTeilung_GleichBreit = "Türen sind gleichbreit";
                this.item_DoppelTürTeilung_Festlegen = "Türbreite festlegen";

                this.items_DoppelTürTeilung = new string[] { this.item_DoppelTürTeilung_Fachmitte, 
                                                         this.item_DoppelTürTeilung_GleichBreit,
                                                         this.item_DoppelTürTeilung_Festlegen 
                };

                this.aw_PD_DoppelTürTeilung = new PulldownControl(this.Gruppe + "DoppelTürTeilung",
                   "Türbreiten", 
                   "",
                   "",
                  this.items_DoppelTürTeilung,
                  this.item_DoppelTürTeilung_Fachmitte,
                   this.Gruppe,
                   true);

                // Left door width: the default of 100 is also the minimum, and the maximum is
                // 9999.
                this.aw_NB_DoppelTürBreiteLinks = new NumericInput(this.Gruppe + "DoppelTürBreiteLinks",
                     "Breite der linken Tür",
                     "",
                     100.0f,
                     100.0f,
                     9999.0f,
                     this.Gruppe,
                     true);

                // Joint widths are the strings "3" and "4", not numbers, so any arithmetic on the
                // selected joint has to parse the text first. The pulldown defaults to the "3"
                // entry.
                this.item_Fuge_3mm = "3";
                this.item_Fuge_4mm = "4";

                this.items_Fuge = new string[2] { item_Fuge_3mm, item_Fuge_4mm };

                this.aw_PD_Fuge = new PulldownControl(this.Gruppe + "Fuge",
                     "Fuge zwischen den Türen",
                     "ArtikelZone\\Drehtür\\Fuge1",
                     "",
                     items_Fuge,
                     item_Fuge_3mm,
                     this.Gruppe,
                     true);
                #endregion

                #region   Tür Topfband


                // Heading that opens the cup-hinge block; the hinge, position and distribution
                // controls follow it.
                this.aw_ÜS_Topfband = new SettingItem("Topfband",
                    this.Gruppe,
                    true);


                // Board-material and aluminium fronts get separate hinge pulldowns. Both have the
                // caption "Topfband" and the default item_TB_Sensys110, but their lists, keys
                // ("BandBeschlag" versus "BandBeschlagALU") and ItemCodes (36 versus 37) differ,
                // so the two choices are stored under separate keys.
                this.aw_PD_BandBeschlag_PWS = new PulldownControl(this.Gruppe + "BandBeschlag",
                    "Topfband",
                    "ArtikelZone\\Drehtür\\Topfband",
                    "ArtikelZone\\Drehtür",
                    MaterialDefaults.Topfbänder.itemList_für_PlattenWerkStoff_mitObjektband,
                    MaterialDefaults.Topfbänder.item_TB_Sensys110,
                    this.Gruppe,
                    true,
                    ItemCode.ItemCode36);


                this.aw_PD_BandBeschlag_ALU = new PulldownControl(this.Gruppe + "BandBeschlagALU",
                    "Topfband",
                    "ArtikelZone\\Drehtür\\Topfband",
                    "ArtikelZone\\Drehtür",
                    MaterialDefaults.Topfbänder.itemList_für_AluRahmen,
                    MaterialDefaults.Topfbänder.item_TB_Sensys110,
                    this.Gruppe,
                    true,
                    ItemCode.ItemCode37);

                // "automatisch" comes first in items_BandPosition. The pulldown names the field
                // itself as its default, so the default does not depend on array order.
                this.item_BandPosition_Automatisch = "automatisch";
                this.item_BandPosition_Manuell = "manuell";
                
                this.items_BandPosition = new string[] { this.item_BandPosition_Automatisch, this.item_BandPosition_Manuell };

                this.aw_PD_BandPosition = new PulldownControl(this.Gruppe + "BandPositionen",
                    "Position und Anzahl der Bänder",
                    "",
                   "",
                   this.items_BandPosition,
                    item_BandPosition_Automatisch,
                    this.Gruppe,
                    true);

                // Free-text field whose default text is "100mm:1:100mm". The constructor passes it
                // on as it stands, without parsing it.
                this.aw_LB_BandLineareTeilung = new PanelInputField(this.Gruppe + "BandLineareTeilung",
                "Aufteilung der Bänder",
                "",
                "100mm:1:100mm",
                this.Gruppe,
                true);

                #endregion


                #region   Tür Anschlag    vorgebohrt


                // Drilled-in stop buffer pulldown, defaulting to
                // MaterialDefaults.AnschlagPufferEingebohrt.item_ohne with ItemCode32.
                this.aw_PD_FrontAnschlagPuffer = new PulldownControl(this.Gruppe + "FrontAnschlagPuffer"
                    , "Anschlagpuffer eingebohrt"
                    , ""
                    , ""
                    , MaterialDefaults.AnschlagPufferEingebohrt.itemList
                    , MaterialDefaults.AnschlagPufferEingebohrt.item_ohne
                    , this.Gruppe
                    , true
                    , ItemCode.ItemCode32
                    );

                #endregion



                #region   Tür Aufschlag   


                // Heading that opens the overlay block: the calculation mode, then the side
                // pulldowns and the four numeric overlays.
                this.aw_ÜS_Aufschlag = new SettingItem("Türaufschlag",
                    this.Gruppe,
                    true);


                // The automatic mode is listed first in the array, and the pulldown takes
                // items_AufschlagsBerechnung[0] as its default. Here, unlike the hinge position
                // pulldown, swapping the array order would swap the default to "manuell".
                this.item_AufschlagsBerechnung_Manuell = "manuell";
                this.item_AufschlagsBerechnung_Automatisch = "automatisch 8/16/3mm";

                items_AufschlagsBerechnung = new string[] { this.item_AufschlagsBerechnung_Automatisch, this.item_AufschlagsBerechnung_Manuell };

                this.aw_PD_AufschlagsBerechnung = new PulldownControl(this.Gruppe + "TürAufschlagsBerechnung",
                  "Türaufschlagsberechnung",
                  "ArtikelZone\\Drehtür\\Aufschlag",
                  "",
                  items_AufschlagsBerechnung,
                  items_AufschlagsBerechnung[0],
                  this.Gruppe,
                  true);


                // Overlay choices are held as text with decimal commas, such as "17,5", so reading
                // them as numbers needs a comma-decimal culture. The lists have 4, 9 and 3
                // entries, and negative values such as "-3" are part of them.
                items_AufschlagsMaßeBandseite_TB_Alu = new string[] { "8", "16", "17,5", "-3" };
                items_AufschlagsMaßeBandseite_TB_PWS = new string[] { "-4", "-3", "7,5", "8", "15", "16", "17", "17,5", "18,5" };
                items_AufschlagsMaßeBandseite_OB_PWS = new string[] { "6,5", "16", "-3" };


                //Auschlag links und rechts als Auswahl

                this.aw_PD_AufschlagLinks = new PulldownControl(this.Gruppe + "TuerAuschlagLinksBandseite",
                    "Aufschlag links",
                    "ArtikelZone\\Drehtür\\AufschlagLinks",
                    "",
                    this.items_AufschlagsMaßeBandseite_TB_PWS,
                    "8",
                    this.Gruppe,
                    true);

                // The right pulldown mirrors the left one: the same nine-entry list and the
                // default "8". "8" is an entry of that list and of the aluminium list, but not of
                // items_AufschlagsMaßeBandseite_OB_PWS.
                this.aw_PD_AufschlagRechts = new PulldownControl(this.Gruppe + "TuerAuschlagRechtsBandseite",
                    "Aufschlag rechts",
                    "ArtikelZone\\Drehtür\\AufschlagRechts",
                    "",
                    this.items_AufschlagsMaßeBandseite_TB_PWS,
                    "8",
                    this.Gruppe,
                    true);

            

                //Auschlag links und rechts als numerische Eingabe

                this.aw_NB_AufschlagLinks = new NumericInput(this.Gruppe + "TürAufschlagLinks",
                        "Aufschlag links", "ArtikelZone\\Drehtür\\AufschlagLinks", 8.0f, -999.0f, 999.0f, this.Gruppe, true);

                // The numeric left and right overlays reuse the path strings of the matching
                // pulldowns, but their keys differ ("TürAufschlagLinks" versus
                // "TuerAuschlagLinksBandseite"), so pulldown and number box store separate values.
                // All four numeric overlays default to 8 and accept -999 to 999, which covers the
                // negative list values.
                this.aw_NB_AufschlagRechts = new NumericInput(this.Gruppe + "TürAufschlagRechts",
                        "Aufschlag rechts", "ArtikelZone\\Drehtür\\AufschlagRechts", 8.0f, -999.0f, 999.0f, this.Gruppe, true);

                // Top and bottom overlays exist only as number boxes; they have no pulldown
                // counterpart.
                this.aw_NB_AufschlagOben = new NumericInput(this.Gruppe + "TürAufschlagOben",
                        "Aufschlag oben", "ArtikelZone\\Drehtür\\AufschlagOben", 8.0f, -999.0f, 999.0f, this.Gruppe, true);

                this.aw_NB_AufschlagUnten = new NumericInput(this.Gruppe + "TürAufschlagUnten",
                        "Aufschlag unten", "ArtikelZone\\Drehtür\\AufschlagUnten", 8.0f, -999.0f, 999.0f, this.Gruppe, true);

                #endregion


                #region   Tür Front

                // The material type defaults to MaterialDefaults.MatTyp_Front19er.StdItem. The
                // material pulldown after it is created with a null list and a null default.
                this.aw_PD_MaterialTyp = new PulldownControl(this.Gruppe + "DrehtürMaterialTyp",
                  "MaterialTyp", 
                  "",
                  "",
                 MaterialDefaults.MatTyp_Front19er.itemList,
                 MaterialDefaults.MatTyp_Front19er.StdItem,
                  this.Gruppe,
                  true,
                  ItemCode.ItemCode29 );

                this.aw_PD_Material = new PulldownControl(this.Gruppe + "DrehtürMaterial",
                    "Material",
                    "ArtikelZone\\Drehtür\\Material",
                    "",
                    null,
                    null,
                    this.Gruppe,
                    true,
                    ItemCode.ItemCode30);

                // The created object is not stored. The call receives the type pulldown first and
                // the material pulldown second, so both must already exist. It comes right after
                // the material pulldown, which has no items of its own at creation.
                new BoardPulldownControls.Platten_Front_19er(aw_PD_MaterialTyp, aw_PD_Material);

                // Grain direction defaults to Vertikal. This field and
                // item_GriffAusrichtung_Vertikal are separate fields that hold the same text.
                this.item_MaserungVertikal = "Vertikal";
                this.item_MaserungHorizontal = "Horizontal";

                this.items_MaserRichtung = new string[] { this.item_MaserungVertikal, this.item_MaserungHorizontal };


                this.aw_PD_MaserRichtung = new PulldownControl(this.Gruppe + "MaserRichtung",
                    "Maserrichtung (kein Furnierbild)",
                    "",
                    "",
                    this.items_MaserRichtung,
                    this.item_MaserungVertikal,
                    this.Gruppe,
                    true);


                // Edging defaults to MaterialDefaults.DecorEntry, with its list taken from
                // Kanten_DBMS_19er and ItemCode31.
                this.aw_PD_Bekantung = new PulldownControl(this.Gruppe + "DrehtürBekantung",
                    "Bekantung",
                    "",
                    "",
                   MaterialDefaults.Kanten_DBMS_19er.itemList,
                    MaterialDefaults.DecorEntry,
                    this.Gruppe,
                    true,
                    ItemCode.ItemCode31);

                // Same pattern as the board call above: the type pulldown is passed again, now
                // with the edging pulldown and StdWert_Kante.Dekorgleich, and the created object
                // is discarded.
                new BoardPulldownControls.Kanten_Front_19er(aw_PD_MaterialTyp, aw_PD_Bekantung, BoardPulldownControls.StdWert_Kante.Dekorgleich);

                #endregion


                #region   Griff

                // Heading that opens the handle block.
                this.aw_ÜS_Griff = new SettingItem("Griff",
                    this.Gruppe,
                     true
                    );

                // Board-material fronts draw from the full HandleCatalog.HandleNames, while
                // aluminium fronts draw from ReducedHandleNames. Each defaults to element 0, so an
                // empty list or array there makes this constructor throw.
                this.aw_PD_GriffTyp_PWS = new PulldownControl(this.Gruppe + "GriffAuswahl",
                       "Griff",
                       "",
                       "GRIFFE",
                       HandleCatalog.HandleNames,
                       HandleCatalog.HandleNames[0],
                       this.Gruppe,
                       true,
                       ItemCode.ItemCode33);


                this.aw_PD_GriffTyp_ALU = new PulldownControl(this.Gruppe + "GriffAuswahl_ALU",
                       "Griff",
                       "",
                       "GRIFFE",
                       HandleCatalog.ReducedHandleNames,
                       HandleCatalog.ReducedHandleNames[0],
                       this.Gruppe,
                       true,
                       ItemCode.ItemCode34);


                // Handle position choices, defaulting to element 0, "Oben".
                this.items_GriffPosition = new string[] { "Oben", "Mitte", "Unten" };

                this.aw_PD_GriffPosition = new PulldownControl(this.Gruppe + "GriffPosition",
                    "Griffposition",
                    "",
                    "ArtikelZone\\Drehtür",
                    this.items_GriffPosition,
                    this.items_GriffPosition[0],
                    this.Gruppe,
                    true);

                // Both handle distance inputs default to 40 and accept 0 to 9999. Their keys end
                // in "GriffAbstandX" and "GriffAbstandY".
                this.aw_NB_GriffAbstandInX = new NumericInput(this.Gruppe + "GriffAbstandX",
                      "Abstand in Y",
                      "ArtikelZone\\Drehtür\\AbstInX",
                     40.0f,
                     0.0f,
                     9999.0f,
                     this.Gruppe,
                     true);


                this.aw_NB_GriffAbstandInY = new NumericInput(this.Gruppe + "GriffAbstandY",
                       "Abstand in X",
                       "ArtikelZone\\Drehtür\\AbstInY",
                       40.0f,
                       0.0f,
                       9999.0f,
                       this.Gruppe,
                       true);

                this.item_GriffAusrichtung_Vertikal = "Vertikal";
                this.item_GriffAusrichtung_Horizontal = "Horizontal";

                this.items_GriffAusrichtung = new string[] { this.item_GriffAusrichtung_Vertikal, this.item_GriffAusrichtung_Horizontal };

                // Handle orientation defaults to element 0, "Vertikal".
                this.aw_PD_GriffAusrichtung = new PulldownControl(this.Gruppe + "GriffAusrichtung",
                    "Ausrichtung",
                    "",
                    "ArtikelZone\\Drehtür",
                    this.items_GriffAusrichtung,
                    this.items_GriffAusrichtung[0],
                    this.Gruppe,
                    true);

                // The insert-machining pulldown defaults to
                // MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein and carries ItemCode35.
                this.aw_PD_GriffBearbeitungEinfügen = new PulldownControl(this.Gruppe + "GriffBearbeitungEinfügen",
                   "Bearbeitung einfügen",
                   "",
                  "ArtikelZone\\Drehtür",

                  MaterialDefaults.Griffbearbeitung_Einfügen.itemList,
                  MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein,
                   this.Gruppe,
                   true,
                   ItemCode.ItemCode35
                   );

                #endregion


                #region   Push to Open Öffnungssystem

                // Heading that opens the push-to-open block.
                this.aw_ÜS_P2oÖs = new SettingItem("Push to Open Öffnungssystem", this.Gruppe, true);


                // These arrays read the item_P2oÖs_* fields. Those fields get their values from
                // field initializers, which run before the constructor body, so the strings are
                // already set here.
                this.items_P2oÖs_Typ = new string[] {
                    this.item_P2oÖs_Typ_PinStrong_Lichtgrau,
                    this.item_P2oÖs_Typ_PinStrong_weiss,
                    this.item_P2oÖs_Typ_PinStrong_anthrazit};

                this.aw_PD_P2oÖs_Typ = new PulldownControl(this.Gruppe + "P2oÖffSys_Typ",
                    "Öffnungssystem",
                    "",
                    "ArtikelZone\\Drehtür",
                    this.items_P2oÖs_Typ,
                    this.items_P2oÖs_Typ[0],
                    this.Gruppe,
                    true);


                // The array order (loose, top board, bottom board, side) differs from the order
                // the fields are declared in. The pulldown defaults to element 0, "nicht
                // vorgebohrt". PushToOpen and PushToOpenIstVorgebohrt both start false.
                this.items_P2oÖs_Position = new string[] {
                    this.item_P2oÖs_Position_lose,
                    this.item_P2oÖs_Position_AnOberboden,
                    this.item_P2oÖs_Position_AnUnterboden,
                    this.item_P2oÖs_Position_AnSeite};

                this.aw_PD_P2oÖs_Position = new PulldownControl(this.Gruppe + "P2oÖffSys_Position",
                    "Position",
                    "",
                    "",
                    this.items_P2oÖs_Position,
                    this.items_P2oÖs_Position[0],
                    this.Gruppe,
                    true);


                // Distance from the door's bottom edge defaults to 100 and accepts 30 to 9999.
                this.aw_NB_P2oÖs_AbstVonUkTür = new NumericInput(this.Gruppe + "P2oÖffSys_AbstVonUkTür",
                       "Abstand von Unterkante Tür", 
                       "",
                      100.0f,
                      30.0f,
                      9999.0f,
                      this.Gruppe, 
                      true);                

                #endregion


                // The lock planner gets the group, the zone's current WerteListe and the Drehtüren
                // mode. It therefore has to come after WerteListe is assigned.
                this.Schloss = new LockPlanner(this.Gruppe, this.WerteListe, LockPlanner.Einsatzbereich.Drehtüren );

                // The buffer heading is created after the lock planner and before the buffer
                // pulldown that follows it.
                this.aw_ÜS_FrontAnschlagPuffer = new SettingItem("Anschlagpuffer",
                    this.Gruppe,
                    true);

                this.aw_PD_FrontAnschlagPuffer = new PulldownControl(this.Gruppe + "FrontAnschlagPuffer"
                    , "Anschlagpuffer eingebohrt"
                    , ""
                    , ""
                    , MaterialDefaults.AnschlagPufferEingebohrt.itemList
                    , MaterialDefaults.AnschlagPufferEingebohrt.item_ohne
                    , this.Gruppe
                    , true
                    , ItemCode.ItemCode32
                    );

                // Runs only after every control field has been assigned, so none of them is still
                // null when it is called. The arguments are the constructor parameters, which
                // equal the stored properties at this point.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);

                // Final step: the fully built zone, including its lock planner and computed
                // values, is handed over.
                ArticleTemplate.ApplySelections(this);
            }


            /// <summary>
            /// Report layout, created new for each instance in the constructor.
            /// </summary>
            private ReportLayout PlaSetTür;

             #region Global
            /// <summary>
            /// Assigned in the constructor before any control is built, because every key and group
            /// argument reads it.
            /// </summary>
            private string Gruppe;

            /// <summary>
            /// Set to ZoneStandard by the constructor; the public setter allows later change.
            /// </summary>
            public ZoneKind ZonenTyp
            {
                get;
                set;
            }
            /// <summary>
            /// Set to "Nur Drehtür" by the constructor.
            /// </summary>
            public string Name
            {
                get;
                set;
            }
            public float Höhe
            {
                get;
                set;
            }
            public float Breite
            {
                get;
                set;
            }
            public float Tiefe
            {
                get;
                set;
            }
            /// <summary>
            /// Not assigned in the constructor, so it stays 0 until set from outside.
            /// </summary>
            public float yFachStart
            {
                get;
                set;
            }
            /// <summary>
            /// Replacing this list after construction does not change the list reference already
            /// passed to Schloss.
            /// </summary>
            public List<IValueEntry> WerteListe
            {
                get;
                set;
            }
            /// <summary>
            /// Starts empty; the constructor adds nothing to it.
            /// </summary>
            public List<IValueEntry> VorlageWerteListe
            {
                get;
                set;
            }
             #endregion



            #region   Drehtür


            /// <summary>
            /// Headings are kept in SettingItem fields, and each heading groups the controls
            /// created after it in the constructor.
            /// </summary>
            private SettingItem aw_ÜS_Drehtür;

            private PulldownControl aw_PD_FrontTyp;
            private DisplayItem Tür_Mat19er;

            private SettingItem aw_ÜS_Topfband;

            private PulldownControl aw_PD_BandBeschlag_PWS;
            private PulldownControl aw_PD_BandBeschlag_ALU;

            private string item_BandPosition_Automatisch;
            private string item_BandPosition_Manuell;            
            private string[] items_BandPosition;

            private PulldownControl aw_PD_BandPosition;
            private PanelInputField aw_LB_BandLineareTeilung;

            private SettingItem aw_ÜS_Aufschlag;

            private string item_AufschlagsBerechnung_Manuell;
            private string item_AufschlagsBerechnung_Automatisch;

            private string[] items_AufschlagsBerechnung;
            private PulldownControl aw_PD_AufschlagsBerechnung;

            /// <summary>
            /// Overlay option lists as strings, split by hinge family (cup hinge for board material
            /// or aluminium, and OB for board material).
            /// </summary>
            private string[] items_AufschlagsMaßeBandseite_TB_PWS;
            private string[] items_AufschlagsMaßeBandseite_TB_Alu;
            private string[] items_AufschlagsMaßeBandseite_OB_PWS;

            private PulldownControl aw_PD_AufschlagLinks;
            private PulldownControl aw_PD_AufschlagRechts;
            
            private NumericInput aw_NB_AufschlagLinks;
            private NumericInput aw_NB_AufschlagRechts;
            private NumericInput aw_NB_AufschlagOben;
            private NumericInput aw_NB_AufschlagUnten;

            private PulldownControl aw_PD_AluRahmen_Profil;
            private PulldownControl aw_PD_AluRahmen_ProfilFarbe;
            private PulldownControl aw_PD_AluRahmen_Füllung;


            private PulldownControl aw_PD_MaterialTyp;
            private PulldownControl aw_PD_Material;

            private string item_MaserungVertikal;
            private string item_MaserungHorizontal;

            private string[] items_MaserRichtung;

            private PulldownControl aw_PD_MaserRichtung;

            private PulldownControl aw_PD_Bekantung;

            private PulldownControl aw_PD_Türanschlag;
            private NumericInput aw_NB_BreiteFesteBlende;

            private string item_AnschlagSeite_Links;
            private string item_AnschlagSeite_Rechts;
            private string item_AnschlagSeite_Doppeltür;
            private string item_AnschlagSeite_LinksMitFesterBlende;
            private string item_AnschlagSeite_RechtsMitFesterBlende;
            private string item_AnschlagSeite_DoppeltürLinksMitFesterBlende;
            private string item_AnschlagSeite_DoppeltürRechtsMitFesterBlende;

            /// <summary>
            /// Never set in the constructor, so it keeps the bool default of false.
            /// </summary>
            private bool TürMitFesterBlende;

            /// <summary>
            /// Parallel stop-side lists: seven options for board material, five for aluminium
            /// frames.
            /// </summary>
            private string[] items_AnschlagSeite_PWS;
            private string[] items_AnschlagSeite_Alu;

            private PulldownControl aw_PD_AnschlagSeite;

            private string item_DoppelTürTeilung_Fachmitte;
            private string item_DoppelTürTeilung_GleichBreit;
            private string item_DoppelTürTeilung_Festlegen;

            private string[] items_DoppelTürTeilung;
            private PulldownControl aw_PD_DoppelTürTeilung;
            private NumericInput aw_NB_DoppelTürBreiteLinks;

            private string item_Fuge_3mm;
            private string item_Fuge_4mm;

            private string[] items_Fuge;
            private PulldownControl aw_PD_Fuge;

            private SettingItem aw_ÜS_Griff;

            private PulldownControl aw_PD_GriffTyp_PWS;
            private PulldownControl aw_PD_GriffTyp_ALU;

            private string[] items_GriffPosition;
            private PulldownControl aw_PD_GriffPosition;

            private NumericInput aw_NB_GriffAbstandInX;
            private NumericInput aw_NB_GriffAbstandInY;

            private string item_GriffAusrichtung_Vertikal;
            private string item_GriffAusrichtung_Horizontal;
            private string[] items_GriffAusrichtung;

            private PulldownControl aw_PD_GriffAusrichtung;
            private PulldownControl aw_PD_GriffBearbeitungEinfügen;

            /// <summary>
            /// Public field, assigned near the end of the constructor with the zone's group and
            /// value list.
            /// </summary>
            public LockPlanner Schloss;

            /// <summary>
            /// Public and starting at 0; the constructor does not change it.
            /// </summary>
            public float TürEinrückMass = 0.0f;

            private SettingItem aw_ÜS_P2oÖs;                 //ÜberSchrift           Push to Open Öffnungssystem
            private string[] items_P2oÖs_Typ;
            private PulldownControl aw_PD_P2oÖs_Typ;               //PullDown              Typ
            private string[] items_P2oÖs_Position;
            private PulldownControl aw_PD_P2oÖs_Position;          //PullDown              Position
            private NumericInput aw_NB_P2oÖs_AbstVonUkTür;     //NumberBox             Abstand von Unterkante Tür

            /// <summary>
            /// These initializers run before the constructor body, which is why the push-to-open
            /// arrays in the constructor can read them.
            /// </summary>
            private string item_P2oÖs_Typ_PinStrong_Lichtgrau = "Pin Strong Langhub lichtgrau";
            private string item_P2oÖs_Typ_PinStrong_weiss = "Pin Strong Langhub weiss";
            private string item_P2oÖs_Typ_PinStrong_anthrazit = "Pin Strong Langhub anthrazit";
            private string item_P2oÖs_Position_lose = "nicht vorgebohrt";
            private string item_P2oÖs_Position_AnSeite = "an Seite";
            private string item_P2oÖs_Position_AnOberboden = "an Oberboden";
            private string item_P2oÖs_Position_AnUnterboden = "an Unterboden";

            private SettingItem aw_ÜS_FrontAnschlagPuffer;
            private PulldownControl aw_PD_FrontAnschlagPuffer;


            /// <summary>
            /// Front and opening flags come only from these initializers: a board-material,
            /// non-inset front with no push-to-open and istObjektband false. The constructor
            /// changes none of them.
            /// </summary>
            private bool IstFrontIn_PlattenWerkstoff = true;
            private bool IstFrontIn_AluRahmen = false;
            private bool TürIstEinliegend = false;
            private bool PushToOpen = false;
            private bool PushToOpenIstVorgebohrt = false;
            private bool istObjektband = false;
            #endregion

        }














    }
}
