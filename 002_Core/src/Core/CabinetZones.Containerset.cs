/*
 * Builds a cabinet-compartment zone that fills the opening with a drawer container set. The
 * constructor creates every selection control and then calls ArtikelWerteBerechnen, which rebuilds
 * WerteListe so that it holds only the controls relevant to the current choices.
 * KonstruktionBerechnen derives the inner opening from the six bounding panels and rejects sizes
 * outside the set's limits. It then splits the height into 64 mm units per drawer front, creates
 * the fronts, and adds set parts, locking rod, screws, clip and handle drillings. Any exception
 * there is turned into an error message on the left panel's board.
 */
using graficInterface;
using System;
using System.Collections.Generic;

namespace Core
{
    static partial class CabinetZones
    {
        //Fach-Ausstattung-Container HettichSystema2000
        private partial class Containerset : IArtikelZone
        {
            /// <summary>
            /// Ersteller der Artikelzone
            /// </summary>
            /// <param name="Gruppe">Gruppe in der die Ausstattungen angelegt werden</param>
            public Containerset(string Gruppe, float Höhe, float Breite, float Tiefe)
            {
                // Name is also embedded in the error text built by the catch block of
                // KonstruktionBerechnen. Höhe, Breite and Tiefe set here are provisional:
                // KonstruktionBerechnen overwrites them with the inner dimensions measured from
                // the panels.
                Name = "Containerset";
                this.Höhe = Höhe;
                this.Breite = Breite;
                this.Tiefe = Tiefe;
                this.Gruppe = Gruppe;           

                // Both lists must exist before ArtikelWerteBerechnen runs at the end of the
                // constructor, because that method clears and refills them instead of creating
                // them.
                ZonenTyp = ZoneKind.Standard;
                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();
                aw_ÜS_ContainerSet = new SettingItem("Containerset Hettich Systema Top 2000", Gruppe, true);
                // Front-stop selection. When it equals item_Einliegend, KonstruktionBerechnen
                // moves the inner corner back by the shelf thickness and forces all four overlays
                // to -3.
                aw_PD_FrontAnschlag = new PulldownControl(Gruppe + "FrontAnschlag", "Frontanschlag", "", "ArtikelZone\\Schubkasten", MaterialDefaults.FrontAnschlag.itemList, MaterialDefaults.FrontAnschlag.item_Vorliegend, Gruppe, true, ItemCode.ItemCode42);

                //Order und Ausprägung der Parameter in der folgenden Liste muss der inf_a_SM_Generator(void get_set()) entsprechen!!!
                ConSet_1xSchr3xLade = "1xSchreibmittel 3xLade";
                ConSet_1xSchr1xLade1xRegister = "1xSchreibmittel 1xLade 1xHängeregister";
                // KonstruktionBerechnen compares the selection against these two fields by
                // equality. Any value other than ConSet_1xSchr3xLade is therefore built as the
                // variant with a hanging register.
                items_ContainerSet = new string[] { ConSet_1xSchr3xLade, ConSet_1xSchr1xLade1xRegister };
                
                // Defaults to the writing-tray plus three-drawer set, which also gets the wider
                // height limits of 445 to 733 mm.
                aw_PD_ContainerSet = new PulldownControl(Gruppe + "ContainerSet", "Containerset", "", "ArtikelZone\\Container", items_ContainerSet, ConSet_1xSchr3xLade, Gruppe, true);

                //Order und Ausprägung der Parameter in der folgenden Liste muss der Tiefe(void Tiefe_Click) entsprechen!!!
                Tiefe_530mm = "530 mm";
                Tiefe_730mm = "730 mm";
                // Only Tiefe_730mm is tested later. It raises the minimum depth to 730 and selects
                // the 730 part codes; every other value is treated as 530.
                items_Tiefe = new string[] { Tiefe_530mm, Tiefe_730mm };
                
                aw_PD_Tiefe = new PulldownControl(Gruppe + "ConSetTiefe", "Set-Tiefe", "", "", items_Tiefe, Tiefe_530mm, Gruppe, true);

                //Order und Ausprägung der Parameter in der folgenden Liste muss der Farbe(void Farbe_Click) entsprechen!!!
                Farbe_AluOptik = "Aluminium Optik";
                // Single entry, so the colour pulldown offers one fixed choice that is also its
                // default.
                items_Farbe = new string[] { Farbe_AluOptik };
                
                aw_PD_Farbe = new PulldownControl(Gruppe + "ConSetFarbe", "Set-Farbe", "", "", items_Farbe, Farbe_AluOptik, Gruppe, true);

                //Order und Ausprägung der Parameter in der folgenden Liste muss void Rail_Click entsprechen!!!
                FührungVollSS = "Vollauszug mit Silent System";
                // Single entry, so the runner pulldown offers one fixed choice that is also its
                // default.
                items_Führung = new string[] { FührungVollSS };
                
                aw_PD_Führung = new PulldownControl(Gruppe + "ConSetFührung", "Ladenführung", "", "", items_Führung, FührungVollSS, Gruppe, true);

                //Order und Ausprägung der Parameter in der folgenden Liste muss void Lock_Click entsprechen!!!
                item_Schloss_Mit = "mit Schloss";
                item_Schloss_Ohne = "ohne Schloss";
                // The list order is "ohne" then "mit", but the default passed below is "mit
                // Schloss". Only an exact match with item_Schloss_Mit enables the lock drilling,
                // the CONSCHL part and the 32 mm lift check.
                items_Schloss = new string[] { item_Schloss_Ohne, item_Schloss_Mit };
                
                aw_PD_Schloss = new PulldownControl(Gruppe + "Schloss", "Schloss", "", "", items_Schloss, item_Schloss_Mit, Gruppe, true);

                //Materialzuordnung-----------------------------------------------
                aw_ÜS_Material = new SettingItem("Material", Gruppe, true);
                // Material type and material are paired. aw_PD_Material starts with null items and
                // a null value, and the object created after it receives both pulldowns without
                // being stored in a field.
                aw_PD_MaterialTyp = new PulldownControl(Gruppe + "MaterialTyp", "Gruppe", "ArtikelZone\\Schubkasten\\MaterialBlende", "",
                    MaterialDefaults.MatTyp_Front19er.itemList, MaterialDefaults.MatTyp_Front19er.StdItem, Gruppe, true, ItemCode.ItemCode29);
                aw_PD_Material = new PulldownControl(Gruppe + "Material", "Material", "ArtikelZone\\Schubkasten\\MaterialBlende", "", null, null, Gruppe, true, ItemCode.ItemCode30);
                 new BoardPulldownControls.Platten_Front_19er(aw_PD_MaterialTyp, aw_PD_Material);

                //Maserung----------------------------------------------
                item_Maserung_Horizontal = "Horizontal";
                item_Maserung_Vertikal = "Vertikal";
                items_Maserung = new string[] { item_Maserung_Horizontal, item_Maserung_Vertikal };
                
                aw_PD_Maserung = new PulldownControl(Gruppe + "Maserrichtung", "Maserrichtung", "", "ArtikelZone\\Schubkasten\\Maserung", items_Maserung, item_Maserung_Vertikal, Gruppe, true);
                
                //Bekantungszuordnung----------------------------------------------
                aw_ÜS_Bekantung = new SettingItem("Bekantung", Gruppe, true);
                // Edging starts without items, like aw_PD_Material, and is handed together with
                // the material-type pulldown to an object that is not kept. Dekorgleich is passed
                // as its standard value.
                aw_PD_Bekantung = new PulldownControl(Gruppe + "BekantungBlenden", "Bekantung", "", "", null, null, Gruppe, true, ItemCode.ItemCode31);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MaterialTyp, aw_PD_Bekantung, BoardPulldownControls.StdWert_Kante.Dekorgleich);

                //Blendenaufschlag----------------------------------------------
                aw_ÜS_BlendenAufschlag = new SettingItem("Blendenaufschlag und Fuge", Gruppe, true);

                //Order und Ausprägung der Parameter in der folgenden Liste muss der Blendenaufschlagsberechnung entsprechen!!!
                items_Aufschlagsberechnung = new string[] { "automatisch 8/16/3mm", "manuell" };
                // Index 0 means automatic: 8 mm or 16 mm per side, depending on the panel
                // material. Index 1 means manual. ArtikelWerteBerechnen shows the four numeric
                // inputs only for index 1, while KonstruktionBerechnen treats anything other than
                // index 0 as manual.
                aw_PD_Aufschlagsberechnung = new PulldownControl(Gruppe + "SkAufschlagsBerechnung", "Blendenaufschlagsberechnung", "ArtikelZone\\Schubkasten\\Aufschlag", "", items_Aufschlagsberechnung, items_Aufschlagsberechnung[0], Gruppe, true);

                // All four overlays default to 8 within -999..999. KonstruktionBerechnen may
                // rewrite their text to -3 when a bounding panel sits in front of the inner
                // corner, so a manual entry can be replaced.
                aw_NB_AufschlagLinks = new NumericInput(Gruppe + "SkAufschlagLinks", "Aufschlag links", "ArtikelZone\\Schubkasten\\AufschlagLinks", 8, -999, 999, Gruppe, true);
                aw_NB_AufschlagRechts = new NumericInput(Gruppe + "SkAufschlagRechts", "Aufschlag rechts", "ArtikelZone\\Schubkasten\\AufschlagRechts", 8, -999, 999, Gruppe, true);
                aw_NB_AufschlagOben = new NumericInput(Gruppe + "SkAufschlagOben", "Aufschlag oben", "ArtikelZone\\Schubkasten\\AufschlagOben", 8, -999, 999, Gruppe, true);
                aw_NB_AufschlagUnten = new NumericInput(Gruppe + "SkAufschlagUnten", "Aufschlag unten", "ArtikelZone\\Schubkasten\\AufschlagUnten", 8, -999, 999, Gruppe, true);
                
                // Griff------------------------------------------
                aw_ÜS_Griff = new SettingItem("Griff", Gruppe, true);

                //Order und Ausprägung der Parameter in der folgenden Liste muss der Griffposition entsprechen!!!
                item_GriffPos_Oben = "Oben";
                item_GriffPos_Mitte = "Mitte";
                item_GriffPos_Unten = "Unten";
                // Index order matters: [0] selects the "AbstVonOben" config path and
                // GripPosition.Top, [1] selects Middle, and [2] selects Bottom in
                // KonstruktionBerechnen.
                items_GriffPosition = new string[] { item_GriffPos_Oben, item_GriffPos_Mitte, item_GriffPos_Unten };
                
                // Defaults to the first catalog handle, so HandleCatalog.HandleNames needs at
                // least one entry or construction throws.
                aw_PD_GriffTyp = new PulldownControl(Gruppe + "GriffAuswahl", "Griff", "", "GRIFFE", HandleCatalog.HandleNames, HandleCatalog.HandleNames[0], Gruppe, true, ItemCode.ItemCode33);
                aw_PD_GriffPosition = new PulldownControl(Gruppe + "GriffPosition", "Griffposition", "", "ArtikelZone\\Drehtür", items_GriffPosition, item_GriffPos_Mitte, Gruppe, true);
                // aw_NB_GriffAbstandInX is the value passed to BuildHandleLayout. It is only
                // listed for Oben or Unten positions, where its ConfigPath is switched.
                // aw_NB_GriffAbstandInY is listed whenever a handle is chosen.
                aw_NB_GriffAbstandInX = new NumericInput(Gruppe + "GriffAbstandX", "Abstand in Y", "ArtikelZone\\Drehtür\\AbstInX", 40, 0, 9999, Gruppe, true);
                aw_NB_GriffAbstandInY = new NumericInput(Gruppe + "GriffAbstandY", "Abstand in X", "ArtikelZone\\Drehtür\\AbstInY", 40, 0, 9999, Gruppe, true);
                aw_PD_GriffBearbeitungEinfügen = new PulldownControl(Gruppe + "GriffBearbeitungEinfügen", "Bearbeitung einfügen", "", "ArtikelZone\\Drehtür",
                    MaterialDefaults.Griffbearbeitung_Einfügen.itemList, MaterialDefaults.Griffbearbeitung_Einfügen.item_Nein, Gruppe, true, ItemCode.ItemCode35);

                // Filling the visible lists before ArticleTemplate.ApplySelections(this) gives
                // that call a complete control set for this instance.
                ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
                
                ArticleTemplate.ApplySelections(this);
            }

            #region ArtikelWerteBerechnen
            /// <summary>
            /// Stores the given dimensions and rebuilds both lists from the current selections. It
            /// must be called again after a selection changes, because visibility of the overlay
            /// inputs and handle controls depends on CurrentValue at call time.
            /// </summary>
            public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe) //ArtikelWerteBerechnen, Procedure Artikelwerte_Berechnen
            {
                Höhe = FachHöhe;
                Breite = FachBreite;
                Tiefe = FachTiefe;

                // Clearing first keeps repeated calls (constructor, later refreshes) from adding
                // the same controls twice.
                WerteListe.Clear();
                VorlageWerteListe.Clear();

                //Vorlagewertenliste
                VorlageWerteListe.Add(aw_PD_MaterialTyp);
                VorlageWerteListe.Add(aw_PD_Material);
                VorlageWerteListe.Add(aw_PD_Bekantung);
                VorlageWerteListe.Add(aw_PD_GriffTyp);
                VorlageWerteListe.Add(aw_PD_GriffBearbeitungEinfügen);

                WerteListe.Add(aw_ÜS_ContainerSet);
                WerteListe.Add(aw_PD_FrontAnschlag);
                WerteListe.Add(aw_PD_ContainerSet);
                WerteListe.Add(aw_PD_Tiefe);
                WerteListe.Add(aw_PD_Farbe);
                WerteListe.Add(aw_PD_Führung);
                WerteListe.Add(aw_PD_Schloss);
                WerteListe.Add(aw_ÜS_Material);
                WerteListe.Add(aw_PD_MaterialTyp);
                WerteListe.Add(aw_PD_Material);
                WerteListe.Add(aw_PD_Maserung);
                WerteListe.Add(aw_ÜS_Bekantung);
                WerteListe.Add(aw_PD_Bekantung);
                WerteListe.Add(aw_ÜS_BlendenAufschlag);
                WerteListe.Add(aw_PD_Aufschlagsberechnung);
                // The four overlay inputs appear only for "manuell" (index 1); the automatic mode
                // computes its overlays from the panel materials.
                if (aw_PD_Aufschlagsberechnung.CurrentValue == items_Aufschlagsberechnung[1]) //manuell
                {
                    WerteListe.Add(aw_NB_AufschlagLinks);
                    WerteListe.Add(aw_NB_AufschlagRechts);
                    WerteListe.Add(aw_NB_AufschlagOben);
                    WerteListe.Add(aw_NB_AufschlagUnten);
                }
                WerteListe.Add(aw_ÜS_Griff);
                WerteListe.Add(aw_PD_GriffTyp);
                // The literal "kein Griff" hides position, both distances and machining; any other
                // handle name shows them.
                if (aw_PD_GriffTyp.CurrentValue != "kein Griff")
                {
                    WerteListe.Add(aw_PD_GriffPosition);
                    // Middle needs no edge distance. For Oben the X distance reads "AbstVonOben";
                    // for Unten it reads "AbstVonUnten".
                    if (aw_PD_GriffPosition.CurrentValue != item_GriffPos_Mitte)
                    {
                        WerteListe.Add(aw_NB_GriffAbstandInX);
                        aw_NB_GriffAbstandInX.ConfigPath = aw_PD_GriffPosition.CurrentValue == items_GriffPosition[0] ? "ArtikelZone\\Drehtür\\AbstVonOben" : "ArtikelZone\\Drehtür\\AbstVonUnten";
                    }
                    WerteListe.Add(aw_NB_GriffAbstandInY);
                    WerteListe.Add(aw_PD_GriffBearbeitungEinfügen);
                    // This is a side effect, not just list building: handle names containing "Nur
                    // Griffbohrung" force machining to item_Ja on every call, overriding a user's
                    // "Nein".
                    if (aw_PD_GriffTyp.CurrentValue.Contains("Nur Griffbohrung"))
                    {
                        aw_PD_GriffBearbeitungEinfügen.CurrentValue = MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja;
                    }
                }        
            }
            #endregion

            #region KonstruktionBerechnen
            /// <summary>
            /// Builds the set inside the box formed by the six panels. Only the first entry of
            /// BtOben is used; an empty array leaves BtOben1 null, so the height calculation throws
            /// and the catch reports it. A failed size check adds a PartInfo to BtLinks.Board and
            /// returns before any front or part is created.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    //--------------------------------------------------------------------------------------------------\
                    //Man benötigt nur die Innenmaße des Korpus (Innenseite Deckboden bis Innenseite Bodenboden)        /
                    //--------------------------------------------------------------------------------------------------/

                    //---------------------------------
                    //BODENTEILE ZUORDNEN (BT_OBEN,...)/
                    //---------------------------------
                    //Hinweis: BT_OBEN ist ein Array auf bis zu 3 Triangeln
                    Panel3 BtOben1 = null;
                    // Whether BtOben has one entry or several, the first element becomes BtOben1;
                    // any further entries are ignored.
                    if (BtOben.Length == 1) { BtOben1 = BtOben[0]; }
                    if (BtOben.Length >= 2)
                    {
                        BtOben1 = BtOben[0];
                    }

                    //-----------------------------------
                    //AUSSTATTUNGEN ZUORDNEN (MATERIAL,..)
                    //-----------------------------------
                    ReportLayout MATERIAL = BoardCatalog.GetBoard(aw_PD_Material.CurrentValue); //Function MATERIAL_ID_GENERIEREN sucht die Materialdicke des aktiven MATERIALS in der Datenbank
                    // MaterialDicke.Width is used as the board thickness throughout: front
                    // thickness, front offset in Y, and the Einliegend offset.
                    DisplayItem MaterialDicke = MATERIAL.Sidebar;

                    // The edging found here is applied to all four edges of every front created
                    // below.
                    ItemStyle KANTE_INNEN = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung.CurrentValue, MaterialDicke); //Die KantenDicke = "0.4mm + MaterialDicke" wird gesucht

                    bool MaserungHorizontal = (aw_PD_Maserung.CurrentValue == item_Maserung_Horizontal);

                    // The left panel's board collects all validation messages and is the owner
                    // passed to Panel3.GetOrCreate for the fronts.
                    IPlacementItem mMeldung = BtLinks.Board;

                    //3Dposition von der Ecke (left,front,bottom)
                    Vector3 p5G_KORPUS_INNENMASS = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);

                    //Innenmaß berechnen
                    Höhe = BtOben1.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    // The right panel's thickness is subtracted but the left one's is not, so
                    // BtRechts.PositionX is its outer face and BtLinks.PositionX the inner one.
                    // For example, left X 0, right X 411 and thickness 19 give 392.
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;

                    //Vorlagendateien(KorpusDB24mm) haben auf der Vorderseite 3mm Bodenaufkantung (sollten aber 3mm eingezogene Aufkantung sein)
                    if (aw_PD_FrontAnschlag.CurrentValue == MaterialDefaults.FrontAnschlag.item_Einliegend)
                    {
                        // Inset fronts sit inside the opening, so the usable box moves back by
                        // thickness plus 0.5. For a 19 mm board, Y grows by 19.5 and Tiefe shrinks
                        // by 19.5.
                        float DickeFachboden = MaterialDicke.Width + 0.5f;
                        p5G_KORPUS_INNENMASS.Y += DickeFachboden; //Offset +DickeDesFachbodens
                        Tiefe -= DickeFachboden; //Offset -DickeDesFachbodens
                    }

                    // Allowed inner heights are 445..733 mm for the three-drawer set and 509..669
                    // mm for the register variant. Width must lie in 391.9..392.5 mm; depth needs
                    // at least 530 or 730 mm.
                    float minH = 445, maxH = 733;
                    if (aw_PD_ContainerSet.CurrentValue == ConSet_1xSchr1xLade1xRegister)
                    {
                        minH = 509; maxH = 669;

                    }

                    float minB = 391.9f, maxB = 392.5f;

                    float minT = 530;
                    if (aw_PD_Tiefe.CurrentValue == Tiefe_730mm)
                    {
                        minT = 730;
                    }

                    // The view is aimed at the inner corner before validation, so a selected zone
                    // gets focus even when it is rejected below. Width, depth and height go into
                    // ViewAngleX, Y and Z respectively.
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = p5G_KORPUS_INNENMASS;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = Tiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;
                    }

                    // Checks run in order width, height, depth, and only the first failure is
                    // reported, because each branch returns.
                    if (Breite < minB || Breite > maxB)
                    {
                        PartInfo ers = new PartInfo("Fachbreite nicht 392mm", "Das Fach muss 392mm breit sein!", p5G_KORPUS_INNENMASS, Höhe, Breite, Tiefe, mMeldung.Description);
                        mMeldung.Segments.Add(ers);
                        return;
                    }
                    if (Höhe < minH || Höhe > maxH)
                    {
                        PartInfo ers = new PartInfo("Fachhöhe!", "Das Fach muss zwischen " + minH.ToString() + " mm und " + maxH.ToString() + " mm hoch sein!", p5G_KORPUS_INNENMASS, Höhe, Breite, Tiefe, mMeldung.Description);
                        mMeldung.Segments.Add(ers);
                        return;

                    }
                    if (Tiefe < minT)
                    {
                        PartInfo ers = new PartInfo("Fachtiefe!", "Das Fach muss mind. " + minT.ToString() + " mm tief sein!", p5G_KORPUS_INNENMASS, Höhe, Breite, Tiefe, mMeldung.Description);
                        mMeldung.Segments.Add(ers);
                        return;
                    }


                    // Automatic overlay per side: 8 mm when that panel's material name contains
                    // "Mittel", otherwise 16 mm.
                    float AufschlagLinks = BtLinks.Material.Contains("Mittel") ? 8 : 16;
                    float AufschlagRechts = BtRechts.Material.Contains("Mittel") ? 8 : 16;
                    float AufschlagOben = BtOben1.Material.Contains("Mittel") ? 8 : 16;
                    float AufschlagUnten = BtUnten.Material.Contains("Mittel") ? 8 : 16;

                    // Any selection other than index 0 counts as manual, and the four numeric
                    // inputs replace the automatic values.
                    if (aw_PD_Aufschlagsberechnung.CurrentValue != items_Aufschlagsberechnung[0]) //Auswahl ist manuell
                    {
                        AufschlagLinks = Convert.ToSingle(aw_NB_AufschlagLinks.Value);
                        AufschlagRechts = Convert.ToSingle(aw_NB_AufschlagRechts.Value);
                        AufschlagOben = Convert.ToSingle(aw_NB_AufschlagOben.Value);
                        AufschlagUnten = Convert.ToSingle(aw_NB_AufschlagUnten.Value);
                    }
                    //Wenn Frontseitig Bodenaufkanten einbezogen ist, darf die Blende max. 3mm Kleiner als die Bodenhöhe sein
                    if (aw_PD_FrontAnschlag.CurrentValue == MaterialDefaults.FrontAnschlag.item_Einliegend)
                    {
                        // Inset fronts override both automatic and manual overlays with -3, so
                        // each front stays 3 mm inside the opening on every side.
                        AufschlagLinks = -3;
                        AufschlagRechts = -3;
                        AufschlagOben = -3;
                        AufschlagUnten = -3;
                    }
                    // A panel whose Y lies in front of the inner corner limits that side to -3.
                    // The numeric input's text is rewritten and validated, so the stored value
                    // changes even in automatic mode.
                    if (BtLinks.PositionY < p5G_KORPUS_INNENMASS.Y)
                    {
                        AufschlagLinks = -3;
                        aw_NB_AufschlagLinks.valueTextBox.Text = "-3";
                        aw_NB_AufschlagLinks.Validate();
                    }
                    if (BtRechts.PositionY < p5G_KORPUS_INNENMASS.Y)
                    {
                        AufschlagRechts = -3;
                        aw_NB_AufschlagRechts.valueTextBox.Text = "-3";
                        aw_NB_AufschlagRechts.Validate();
                    }
                    if (BtOben1.PositionY < p5G_KORPUS_INNENMASS.Y)
                    {
                        AufschlagOben = -3;
                        aw_NB_AufschlagOben.valueTextBox.Text = "-3";
                        aw_NB_AufschlagOben.Validate();
                    }
                    if (BtUnten.PositionY < p5G_KORPUS_INNENMASS.Y)
                    {
                        AufschlagUnten = -3;
                        aw_NB_AufschlagUnten.valueTextBox.Text = "-3";
                        aw_NB_AufschlagUnten.Validate();
                    }

                    // Height is split into 64 mm units. For Höhe 605: 608 % 32 = 0, so Rest is 0
                    // and NoLade0 is 1, and LadenRest = (608-64-0)/64 = 8.5. Rest stays below 32,
                    // so NoLade0 is in [1, 1.5).
                    float Rest = (Höhe + 3) % 32;//Der Rest bildet die 1. Lade 
                    float NoLade0 = 1 + Rest / 64; //Wenn die Schraubbänder einer Lade 32mm auseinander sind ist 1, wenn 64 dann 2 (Schraubenbandübereinander/2, mit residualer 1)                           
                    float LadenRest = (Höhe + 3 - 64 - Rest) / 64;
                    float LadenRest2 = LadenRest;//Merker für später

                    //----------------------------------------------------------------------------------------------
                    //NoLade0:  Für die erste Lade an der Geräteoberkante (die Zykluserste Lade deswegen zuerst)    /
                    //LadenRest/LadenRest2:  Für die anderen Laden abzüglich der 1. Lade und des Reststück (0..0,5) /
                    //zuvor wurden die Schraubenabstände von Zeichnungsmaß auf Loch-Aufbohrung mittels 78(142)      /
                    //umgerechnet und zur besseren "Peilung" einfach addiert.                                       /
                    //----------------------------------------------------------------------------------------------
                    int i;
                    // MultiFront holds each front's height in 64 mm units, index 0 at the bottom.
                    // The last entry, NoLade0, is the top front.
                    List<float> MultiFront = new List<float>();//Ladenhöhen
                    if (aw_PD_ContainerSet.CurrentValue == ConSet_1xSchr3xLade)
                    {
                        // The three lower fronts start at 2 units each, and 6 units are taken from
                        // LadenRest. The remainder is then shared out in half units round-robin.
                        // For 605, 2.5 remains and the result is [3, 3, 2.5, 1], totalling 9.5
                        // units = 608/64.
                        MultiFront.Add(2); MultiFront.Add(2); MultiFront.Add(2);

                        LadenRest -= 6;
                        MultiFront.Add(NoLade0);

                        while (LadenRest >= 0.5f) //Alle Laden im 5mm Zyklus bis zum Reststück berechnen
                        {
                            for (i = 0; i < 3; i++)
                            {
                                MultiFront[i] += 0.5f;
                                LadenRest -= 0.5f;
                                // The break only ends the for loop. The enclosing while then stops
                                // as well, because its condition is the same test.
                                if (LadenRest < 0.5f) { break; }
                            }
                        }
                    }
                    else //1 Schreibmittellade, 1 Lade, 1 Hängeregister
                    {
                        // The bottom front starts at 5 units and the middle at 2, and 7 units are
                        // deducted. Half units go to the middle front until it reaches 3.5, then
                        // to the bottom one. For 605, 1.5 remains, giving [5, 3.5, 1].
                        MultiFront.Add(5); MultiFront.Add(2); //2.Ladenhöhe als Platzhalter auf 2, damit bei Range funktioniert

                        LadenRest -= 7;
                        MultiFront.Add(NoLade0);

                        while (LadenRest >= 0.5f)
                        {
                            if (MultiFront[1] < 3.5f) //2.Lade - 2.Lade kleiner etwas 3.5, demnach kommen die 0.5 unter Lade 2
                            {
                                MultiFront[1] += 0.5f;
                            }
                            else
                            {
                                MultiFront[0] += 0.5f;
                            }

                            LadenRest -= 0.5f;
                        }
                    }


                    //-------------------------
                    //KLIPS-POSITION FESTLEGEN /
                    //-------------------------
                    List<KeyValuePair<float, float>> Klips = new List<KeyValuePair<float, float>>();
                    // Each Klips entry is (bottom offset above the inner floor, front height in
                    // mm). Each next offset is the previous offset plus height plus a 3 mm gap.
                    float RestDouble = -AufschlagUnten;
                    float RestSingel = 0;

                    for (i = 0; i < MultiFront.Count; i++)
                    {
                        if (i == 0)
                        {
                            // The bottom front loses 6 mm and gains the lower overlay, and it
                            // starts at -AufschlagUnten. With [3, 3, 2.5, 1] and 16 mm overlays,
                            // the pairs are (-16, 202), (189, 189), (381, 157), (541, 80). The top
                            // edge is 621 = 605 + 16.
                            RestSingel = MultiFront[i] * 64;
                            RestSingel += -6;//Einschub (Korrekturversuch)
                            RestSingel += AufschlagUnten;
                            RestDouble = -AufschlagUnten;
                            Klips.Add(new KeyValuePair<float, float>(RestDouble, RestSingel));
                            RestDouble = RestDouble + RestSingel + 3;//Wert zur Berechnung des nachfolgenden REST1
                        }
                        else if (i > 0 && i < MultiFront.Count - 1)
                        {
                            // Middle fronts are their unit height minus 3 mm for the gap.
                            RestSingel = MultiFront[i] * 64;
                            RestSingel += -3;
                            Klips.Add(new KeyValuePair<float, float>(RestDouble, RestSingel));
                            RestDouble = RestDouble + RestSingel + 3;
                        }
                        else if (i == MultiFront.Count - 1)
                        {
                            // The top front gains the upper overlay instead of losing a gap.
                            // MultiFront always has at least three entries, so the first, middle
                            // and last branches are distinct.
                            RestSingel = MultiFront[i] * 64;
                            RestSingel += AufschlagOben;
                            Klips.Add(new KeyValuePair<float, float>(RestDouble, RestSingel));
                            break;
                        }
                    }

                    //---------------------------
                    //AUSBLENDLADEN ZUSCHNEIDEN /
                    //---------------------------
                    List<Panel3> AusblendLade = new List<Panel3>();
                    for (i = 0; i < Klips.Count; i++)
                    {
                        RestDouble = Klips[i].Key;
                        RestDouble += p5G_KORPUS_INNENMASS.Z;//Ladenhöhe soll nicht gleich der Höhe der Artikelzone bleiben (passt nicht in die Geräteöffnung)
                        RestSingel = Klips[i].Value;

                        // One front per Klips entry, keyed "Bl" plus the index. Its width is the
                        // inner width plus both overlays. It is shifted left by AufschlagLinks and
                        // forward by the board thickness, and its Z is the inner floor plus the
                        // Klips offset.
                        Panel3 BtAusblendlade1 = Panel3.GetOrCreate(mMeldung, (i + 1).ToString() + " Sk.-Blende von unten", "Bl" + i.ToString(), RestSingel, Breite + AufschlagLinks + AufschlagRechts, MaterialDicke, MaserungHorizontal, KANTE_INNEN, KANTE_INNEN, KANTE_INNEN, KANTE_INNEN, new Vector3(p5G_KORPUS_INNENMASS.X - AufschlagLinks, p5G_KORPUS_INNENMASS.Y - MaterialDicke.Width, RestDouble), Panel3.FrontOrientation);
                        AusblendLade.Add(BtAusblendlade1);

                        //Wenn Ladenhöhe unter 100 mm wird diese auf 100 mm aufgeschnitten und eine Holzleiste eingesetzt
                        if (BtAusblendlade1.Width < 100)
                        {
                            float DiffHöhe = 100 - BtAusblendlade1.Width;
                            BtAusblendlade1.LeftEdge += DiffHöhe;
                            ItemStyle h = new ItemStyle(0, 0, "keine", BtAusblendlade1.RightMitre.Color, true);
                            BtAusblendlade1.LeftMitre = h;
                            BtAusblendlade1.Note = BtAusblendlade1.Note + "n.BHX 1x" + BtAusblendlade1.Width.ToString() + "mm + 1LK";
                            BtAusblendlade1.IsEnabled = false;
                            BtAusblendlade1.IsActive = false;
                            BtAusblendlade1.values.Add("Oberste Containerblende n.BHX auf Breite + 1LK", 8);
                        }
                    }

                    //----------------------
                    //SET-KANTENSCHUTZ-LADE/
                    //----------------------
                    float ConLadeLaenge = 530;
                    if (aw_PD_Tiefe.CurrentValue == Tiefe_730mm)
                    {
                        ConLadeLaenge = 730;
                    }

                    // One of four set part codes is attached to the left panel, chosen by set type
                    // and length.
                    if (aw_PD_ContainerSet.CurrentValue == ConSet_1xSchr3xLade)
                    {
                        if (ConLadeLaenge == 530)
                        {
                            new Piece(BtLinks, "CONSET_3L1SM_ALU_530V_SS"); //ein 530 Set gebohrt
                        }
                        else
                        {
                            new Piece(BtLinks, "CONSET_3L1SM_ALU_730V_SS");//ein 730 Set gebohrt
                        }
                    }
                    else
                    {
                        if (ConLadeLaenge == 530)
                        {
                            new Piece(BtLinks, "CONSET_1L1LR1SM_ALU_530V_SS");
                        }
                        else
                        {
                            new Piece(BtLinks, "CONSET_1L1LR1SM_ALU_730V_SS");
                        }
                    }

                    //----------------------
                    //VERRIEGELSTANGENLÄNGE/
                    //----------------------
                    // 32er Rest berechnen
                    LadenRest2 = (float)Math.Round(LadenRest2, 1);
                    // The rod depends only on height in 64 mm units, rounded to one decimal. For
                    // 605: 9.45 rounds to 9.5, which selects VERRIEGELSTANGE_9_1. Up to 7.0 adds
                    // no rod, exactly 10 selects _10_1, and anything above 10 selects _105_1.
                    LadenRest2 = (float)Math.Round(Höhe / 64, 1);
                    if (LadenRest2 <= 7)
                    {
                        //bis 48 mm Laden ok
                    }
                    else if (LadenRest2 > 7 & LadenRest2 <= 7.5)
                    {
                        new Piece(BtLinks, "VERRIEGELSTANGE_75_1");
                    }
                    else if (LadenRest2 > 7.5 & LadenRest2 < 9)
                    {
                        new Piece(BtLinks, "VERRIEGELSTANGE_8_1");
                    }
                    else if (LadenRest2 >= 9 & LadenRest2 < 10)
                    {
                        new Piece(BtLinks, "VERRIEGELSTANGE_9_1");
                    }
                    else if (LadenRest2 == 10)
                    {
                        new Piece(BtLinks, "VERRIEGELSTANGE_10_1");
                    }
                    else
                    {
                        new Piece(BtLinks, "VERRIEGELSTANGE_105_1");
                    }

                    //-------------
                    //EURO-9508-09
                    //-------------
                    for (int i1 = 0; i1 < 18; i1++)
                    {
                        new Piece(BtLinks, "Euroschraube6x11");
                        new Piece(BtRechts, "Euroschraube6x11");
                    }
                    for (int i2 = 0; i2 < 14; i2++)
                    {
                        new Piece(BtVorne, "BlendBefestSchraube6x14");
                    }
                    // The reference is the top front's offset plus 23, relative to the inner
                    // floor. It is set whenever there is more than one front, which the front
                    // split always produces.
                    float letzteKlipsPos = 0;
                    if (Klips != null && Klips.Count > 1)
                    {
                        letzteKlipsPos = Klips[Klips.Count - 1].Key + 23;
                    }
                    float diff1 = 0;

                    for (int i3 = 0; i3 < Klips.Count; i3++)
                    {
                        if (i3 == 0)//Weil klips[0]-23 die 1. Bohrung sein würde, somit liegt die Bohrung in der erste Lade "bei Kabelzupfer" zu tief und der 2.Dübel unter der 1.
                        {
                            // For the bottom front the base is 3 mm below the inner floor rather
                            // than its Klips offset of -AufschlagUnten.
                            RestDouble = p5G_KORPUS_INNENMASS.Z - 3;//Normalerweise ist der Offset 0
                        }
                        else
                        {
                            RestDouble = p5G_KORPUS_INNENMASS.Z + Klips[i3].Key;
                        }
                        //Normalerweise wird der Z-Offset des Artikels dazuaddiert :  RestDouble = p5G_KORPUS_INNENMASS.Z + Ref KLIPS[i3].Key
                        Panel3 BtAusblendlade1 = AusblendLade[i3];
                        // Every front except the top one gets side clips, rod drillings, a CONLADE
                        // part, and possibly register parts. The top front gets the branch below
                        // with its own drilling pattern and the CONSCHR part.
                        if (i3 != Klips.Count - 1)//Verriegelungsstange setzen, wenn die letzte Lade nicht auf die Existenz einer Verriegelungsstange abgleicht
                        {
                            diff1 = letzteKlipsPos - RestDouble;
                            // Exact float equality, so only a distance of exactly 548 with a lock
                            // lifts the base by 32 mm. The front panel was already placed, so only
                            // the drillings and parts that follow use the raised value.
                            if (diff1 == 548 && aw_PD_Schloss.CurrentValue == item_Schloss_Mit)
                            {
                                RestDouble = RestDouble + 32;
                                PartInfo meld = new PartInfo("Lade angehoben!", "Werden Verriegelungsstangen zusammengeklipst kann an dieser Klipsstelle die Lade nicht an die Verriegelungsstange anbinden, daher wird die unterste Lade um 32 mm angehoben!",
                                    new Vector3(BtLinks.PositionX, p5G_KORPUS_INNENMASS.Y, RestDouble), 100, Breite, Tiefe, BtLinks.Board.Description);
                                BtLinks.Board.Segments.Add(meld);

                            }

                            //Klipse, an die solche die Verriegelungsstange gehängt wird
                            new BufferPanel(BtLinks, RestDouble + 25 - BtLinks.PositionZ, p5G_KORPUS_INNENMASS.Y + 13 - BtLinks.PositionY, 15, 5, 3, 32, 0, Side.Standard);
                            new BufferPanel(BtLinks, RestDouble + 25 - BtLinks.PositionZ, p5G_KORPUS_INNENMASS.Y + 13 + 352 - BtLinks.PositionY, 15, 5, 2, 64, 0, Side.Standard);
                            new BufferPanel(BtRechts, RestDouble + 25 - BtRechts.PositionZ, p5G_KORPUS_INNENMASS.Y + 13 - BtRechts.PositionY, 15, 5, 3, 32, 0, Side.Opposite);
                            new BufferPanel(BtRechts, RestDouble + 25 - BtRechts.PositionZ, p5G_KORPUS_INNENMASS.Y + 13 + 352 - BtRechts.PositionY, 15, 5, 2, 64, 0, Side.Opposite);
                            //Bohrungen zur Verriegelungsstange in der Blende 
                            {
                                // Front drillings are offset by AufschlagLinks, so they stay
                                // aligned with the inner left face whatever the overlay. Their Z
                                // is relative to the front's own position.
                                new BufferPanel(BtAusblendlade1, RestDouble + 52 - BtAusblendlade1.PositionZ, AufschlagLinks + 122, 3, 3, 3, 74, 90, Side.Opposite);
                                new BufferPanel(BtAusblendlade1, RestDouble + 52 - BtAusblendlade1.PositionZ - 10.5f, AufschlagLinks + 50, 15, 5, 2, 292, 90, Side.Opposite);
                                new BufferPanel(BtAusblendlade1, RestDouble + 52 - BtAusblendlade1.PositionZ + 21.5f, AufschlagLinks + 50, 15, 5, 2, 292, 90, Side.Opposite);
                            }

                            //Gummilager
                            new Piece(BtLinks, "", "CONLADE" + ConLadeLaenge, "silber", new Vector3(RestDouble - BtLinks.PositionZ, p5G_KORPUS_INNENMASS.Y - BtLinks.PositionY, 0));

                            //Registerauszug
                            if (Klips[i3].Value > 256)
                            {
                                new BufferPanel(BtAusblendlade1, RestDouble + 145.4f - BtAusblendlade1.PositionZ, AufschlagLinks + 20, 3, 3, 2, 32, 0, Side.Opposite);
                                new BufferPanel(BtAusblendlade1, RestDouble + 145.4f - BtAusblendlade1.PositionZ, AufschlagLinks + 20 + 352, 3, 3, 2, 32, 0, Side.Opposite);
                                new Piece(BtLinks, "", "CONREG" + ConLadeLaenge, "silber", new Vector3(RestDouble - BtLinks.PositionZ, p5G_KORPUS_INNENMASS.Y - BtLinks.PositionY, 0));
                            }
                        }
                        else //letzte Lade
                        {
                            bool SperrstangeVorhanden = aw_PD_Schloss.CurrentValue == item_Schloss_Mit;

                            new BufferPanel(BtLinks, RestDouble + 25 - BtLinks.PositionZ, p5G_KORPUS_INNENMASS.Y + 13 - BtLinks.PositionY, 15, 5, 2, 64, 90, Side.Standard);
                            new BufferPanel(BtLinks, RestDouble + 25 - BtLinks.PositionZ, p5G_KORPUS_INNENMASS.Y + 13 + 64 + 288 - BtLinks.PositionY, 15, 5, 1, 0, 0, Side.Standard);
                            new BufferPanel(BtRechts, RestDouble + 25 - BtRechts.PositionZ, p5G_KORPUS_INNENMASS.Y + 13 - BtRechts.PositionY, 15, 5, 2, 64, 90, Side.Opposite);
                            new BufferPanel(BtRechts, RestDouble + 25 - BtRechts.PositionZ, p5G_KORPUS_INNENMASS.Y + 13 + 64 + 288 - BtRechts.PositionY, 15, 5, 1, 0, 0, Side.Opposite);

                            new BufferPanel(BtAusblendlade1, RestDouble + 43.4f - BtAusblendlade1.PositionZ, AufschlagLinks + 36, 13, 8, 2, 320, 90, Side.Opposite);
                            new BufferPanel(BtAusblendlade1, RestDouble + 43.4f - BtAusblendlade1.PositionZ, AufschlagLinks + 100, 13, 8, 2, 192, 90, Side.Opposite);
                            new BufferPanel(BtAusblendlade1, RestDouble + 27.3f - BtAusblendlade1.PositionZ, AufschlagLinks + 180, 3, 3, 2, 32, 90, Side.Opposite);
                            new BufferPanel(BtAusblendlade1, RestDouble + 41 - BtAusblendlade1.PositionZ, AufschlagLinks + 121, 3, 3, 2, 150, 90, Side.Opposite);
                            new BufferPanel(BtAusblendlade1, RestDouble + 41 - BtAusblendlade1.PositionZ, AufschlagLinks + 246, 3, 3, 1, 0, 90, Side.Opposite);
                            new BufferPanel(BtAusblendlade1, RestDouble + 42.5f - BtAusblendlade1.PositionZ, AufschlagLinks + 54, 3, 3, 2, 284, 90, Side.Opposite);


                            if (SperrstangeVorhanden)
                            {
                                // With a lock, the lock drilling sits 17 mm inside the inner right
                                // face: AufschlagLinks + Breite - 17 from the front's left edge.
                                new BufferPanel(BtAusblendlade1, RestDouble + 23 - BtAusblendlade1.PositionZ, AufschlagLinks + Breite - 17, -1, 20, 1, 0, 0, Side.Opposite);
                            }

                            new Piece(BtLinks, "", "CONSCHR", "silber", new Vector3(RestDouble - BtLinks.PositionZ, p5G_KORPUS_INNENMASS.Y - BtLinks.PositionY, 0));
                            if (SperrstangeVorhanden)
                            {
                                new Piece(BtLinks, "", "CONSCHL", "silber", new Vector3(RestDouble - BtLinks.PositionZ, p5G_KORPUS_INNENMASS.Y - BtLinks.PositionY, 0));
                            }

                        }
                    }
                    //----------
                    //GRIFFBOHR
                    //----------
                    for (int i4 = 0; i4 < AusblendLade.Count; i4++)
                    {
                        //Griffposition Ablageort im Array "GriffArt"
                        GripPosition GriffPosArt = GripPosition.Top;
                        // The position maps by index: [1] is Middle, [2] is Bottom, and anything
                        // else stays Top.
                        if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[1])
                        {
                            GriffPosArt = GripPosition.Middle;
                        }
                        if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[2])
                        {
                            GriffPosArt = GripPosition.Bottom;
                        }
                        // The top front always gets a middle handle, whatever position was
                        // selected.
                        if (i4 == AusblendLade.Count - 1)//Die letzte Kasette in "Horizontal" ausrichten
                        {
                            GriffPosArt = GripPosition.Middle;
                        }
                        // The X distance value is passed even when its input is hidden for middle
                        // positions. Machining is enabled only when the pulldown equals item_Ja.
                        HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp.CurrentValue, AusblendLade[i4], GriffPosArt, Side.Standard, Convert.ToSingle(aw_NB_GriffAbstandInX.Value), 0, HandleOrientation.Default, aw_PD_GriffBearbeitungEinfügen.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja);
                    }
                    //------------------------------------------------------------------------------------------
                    //VORHANDENES SCHLOSS-BOHRUNGSPOSITION ABRUFEN 
                    //für die Prüfung, ob die neue ArtikelZone eine potenzielle Bedrohung für das Geräteschloss ist, 
                    //oder davon beeinflusst werden kann
                    //------------------------------------------------------------------------------------------
                    if (AusblendLade.Count > 0)
                    {
                        // The top front's drillings are split by Depth: those with depth 5 go to
                        // Klips2Aussen, all others to Klips2Inn. Only objects whose exact type is
                        // BufferPanel are considered, so subclasses are skipped.
                        List<BufferPanel> Klips2Aussen = new List<BufferPanel>();
                        //Klips, wo die Geräteverriegelungsstange eingehängt wird
                        List<BufferPanel> Klips2Inn = new List<BufferPanel>();
                        //Klips an der Verriegelungsstange
                        Panel3 LadeBT = AusblendLade[AusblendLade.Count - 1];
                        foreach (IBoardPart Bohrung in LadeBT.Drillings)
                        {
                            if (Bohrung.GetType() == typeof(BufferPanel))
                            {
                                BufferPanel B = (BufferPanel)Bohrung;
                                if (B.Depth == 5) //Ist die Bohrung ein "flacher" Dübel an der Verriegelungsstange
                                {
                                    Klips2Aussen.Add(B);
                                }
                                else //Ist die Bohrung ein "stehender" Dübel am CM
                                {
                                    Klips2Inn.Add(B);
                                }
                            }
                        }
                        //--------------------------------------------------------------------------------------
                        //Veräusserungsanzeige, wenn der Kabelzupfer die Geräteverriegelungsstange beinflusst /
                        //--------------------------------------------------------------------------------------
                        bool Bohrungsschneidung = false;
                        foreach (BufferPanel g in Klips2Aussen)
                        {
                            foreach (BufferPanel ff in Klips2Inn)
                            {
                                // Two drillings clash when both their X and Y lie strictly within
                                // 10 mm of each other.
                                if (g.PositionX < ff.PositionX + 10 && g.PositionX > ff.PositionX - 10 && g.PositionY < ff.PositionY + 10 && g.PositionY > ff.PositionY - 10)
                                {
                                    Bohrungsschneidung = true;
                                    // This break leaves only the inner loop. The outer loop keeps
                                    // running, but the flag is already set, so the result does not
                                    // change.
                                    break;
                                }
                            }
                        }
                        // On any clash, a message is added to the top front's board and every
                        // depth-5 drilling collected from that front is removed from its
                        // Drillings.
                        if (Bohrungsschneidung)
                        {
                            PartInfo Veraeusserung = new PartInfo("Griffbohrung <(x)> Schreibmittelauszug", "Die Griffbohrung überschneidet sich mit der Dübelbohrung des Schreibmittelauszugs, die Griffbohrung wird nicht ausgeführt!", new Vector3(LadeBT.PositionX, LadeBT.PositionY, LadeBT.PositionZ),
                                LadeBT.Width, LadeBT.Height, LadeBT.Thickness, LadeBT.Board.Description);
                            LadeBT.Board.Segments.Add(Veraeusserung);
                            foreach (BufferPanel Kl in Klips2Aussen)
                            {
                                LadeBT.Drillings.Remove(Kl);
                            }


                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Any exception in the build lands here. The message carries the zone Name and
                    // exception text at the origin, with whatever dimensions had been computed
                    // before the failure.
                    IPlacementItem mL = BtLinks.Board;
                    mL.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + Ex.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + Ex.Message, new Vector3(0, 0, 0), Höhe, Breite, Tiefe, mL.Description));
                }

            }
            #endregion
        }
    }
}
