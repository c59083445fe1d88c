using System.Collections.Generic;
using System.Windows.Forms;

namespace Core {
	internal static partial class CabinetZones {
		private partial class Rückwand: IArtikelZone {
      /// <summary>
      /// Builds every control of the back-panel zone. Each key is prefixed with Gruppe, so several
      /// cabinets can hold separate values. The constructor then runs ArtikelWerteBerechnen once,
      /// so WerteListe and VorlageWerteListe are already filled when
      /// ArticleTemplate.ApplySelections receives this zone.
      /// </summary>
      public Rückwand(string Gruppe, float Höhe, float Breite, float Tiefe) {
        this.Name="Rückwand";
        this.Höhe=Höhe; this.Breite=Breite; this.Tiefe=Tiefe; this.Gruppe=Gruppe;
        // ZonenTyp and both lists are set before any control exists, because ArtikelWerteBerechnen
        // at the end clears and refills the lists.
        ZonenTyp=ZoneKind.ZoneStandard; WerteListe=new List<IValueEntry>(); VorlageWerteListe=new List<IValueEntry>();
        item_RwStärke_8er="8 - 10 mm"; item_RwStärke_19er="ca. 19 mm";
        // Both thickness labels are kept in fields, because ArtikelWerteBerechnen compares the
        // pulldown's current value against them to choose the 8-10 mm or the ca. 19 mm path.
        items_RückwandStärke=new string[] {item_RwStärke_8er, item_RwStärke_19er};
        // The start value is items_RückwandStärke[0], so a new zone begins on the 8-10 mm path.
        aw_PD_RückwandStärke=new PulldownControl(Gruppe+("RückwandStärke"), "Rückwandstärke", ("KORPUS\\RW\\RwDicke"), "", items_RückwandStärke, items_RückwandStärke[0], Gruppe, true);
        aw_ÜS_Rückwand=new SettingItem("Rückwand", Gruppe, true);
          aw_PD_RückwandMaterialTyp_10er=new PulldownControl(Gruppe+("RückwandMaterialTyp"), "Materialtyp", "", "", (string[]) null, null, Gruppe, true, ItemCode.ItemCode16);
          aw_PD_RückwandMaterial_10er=new PulldownControl(Gruppe+("RückwandMaterial"), "Rückwandmaterial 8-10mm", ("KORPUS\\RW\\RwMat"), "", (string[]) null, null, Gruppe, true, ItemCode.ItemCode17);
          // The Platten_Korpus_08er instance is not stored; only the work its constructor does
          // with the two pulldowns it is given has any effect here.
          new BoardPulldownControls.Platten_Korpus_08er(aw_PD_RückwandMaterialTyp_10er,aw_PD_RückwandMaterial_10er);
          aw_PD_RückwandMaterialTyp_19er=new PulldownControl(Gruppe+("RückwandMaterialTyp19er"), "Materialtyp", "", "", (string[]) null, null, Gruppe, true, ItemCode.ItemCode18);
          aw_PD_RückwandMaterial_19er=new PulldownControl(Gruppe+("RückwandMaterial"), "Rückwandmaterial ca. 19mm", ("KORPUS\\RW\\RwMat"), "", (string[]) null, null, Gruppe, true, ItemCode.ItemCode19);
          // This is the same pattern as the 8-10 mm pair, but for the ca. 19 mm material type and
          // material pulldowns.
          new BoardPulldownControls.Platten_Korpus_19er(aw_PD_RückwandMaterialTyp_19er,aw_PD_RückwandMaterial_19er);
        aw_ÜS_RückwandBekantung=new SettingItem("Bekantung der Rückwand", Gruppe, true);
          aw_PD_RückwandBekantungLinks=new PulldownControl(Gruppe+("RückwandbekantungLinks"), "Bekantung links", ("KORPUS\\RW\\RwBekantung"), "", (string[]) null, null, Gruppe, true);
          aw_PD_RückwandBekantungRechts=new PulldownControl(Gruppe+("RückwandbekantungRechts"), "Bekantung rechts", ("KORPUS\\RW\\RwBekantung"), "", (string[]) null, null, Gruppe, true);
          aw_PD_RückwandBekantungOben=new PulldownControl(Gruppe+("RückwandbekantungOben"), "Bekantung oben", ("KORPUS\\RW\\RwBekantung"), "", (string[]) null, null, Gruppe, true);
          aw_PD_RückwandBekantungUnten=new PulldownControl(Gruppe+("RückwandbekantungUnten"), "Bekantung unten", ("KORPUS\\RW\\RwBekantung"), "", (string[]) null, null, Gruppe, true);
          // All four edge pulldowns are tied to the 19 mm material type pulldown and start with
          // StdWert_Kante.KeineKante. ArtikelWerteBerechnen only lists them for a 19 mm panel that
          // is fitted flush.
          new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_RückwandMaterialTyp_19er, aw_PD_RückwandBekantungLinks,   BoardPulldownControls.StdWert_Kante.KeineKante);
          new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_RückwandMaterialTyp_19er, aw_PD_RückwandBekantungRechts,  BoardPulldownControls.StdWert_Kante.KeineKante);
          new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_RückwandMaterialTyp_19er, aw_PD_RückwandBekantungOben,    BoardPulldownControls.StdWert_Kante.KeineKante);
          new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_RückwandMaterialTyp_19er, aw_PD_RückwandBekantungUnten,   BoardPulldownControls.StdWert_Kante.KeineKante);
        items_MaserRichtung=new string[] {"Horizontal", "Vertikal"};
        // The grain direction starts at items_MaserRichtung[1], so it is Vertikal, not Horizontal.
        aw_PD_MaserRichtung=new PulldownControl(Gruppe+("MaserRichtungRw"), "Maserrichtung", "", ("KORPUS\\RW"), items_MaserRichtung, items_MaserRichtung[1], Gruppe, true);
        // These start options belong to the 8-10 mm list. ArtikelWerteBerechnen swaps in the 19 mm
        // list through SetOptions when the thickness changes.
        aw_PD_RückwandTyp=new PulldownControl(Gruppe+("RückwandTyp"), "Rückwand", "", ("KORPUS\\RW"), MaterialDefaults.RückwandTyp_8er.itemList, MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingenutet, Gruppe, true, ItemCode.ItemCode20);
          item_NutAusf_Durchgehend="durchgehend"; item_NutAusf_Eingesetzt="eingesetzt";
          items_NutAusführung=new string[] { item_NutAusf_Durchgehend, item_NutAusf_Eingesetzt};
        // The groove pulldown and the rebate pulldown each have their own item fields, even though
        // the texts are equal. ArtikelWerteBerechnen shows only one of the two, depending on the
        // back-panel type.
        aw_PD_RückwandNutAusführung=new PulldownControl(Gruppe+("RückwandNutAusführung"), "Nutausführung", "", ("KORPUS\\RW"), items_NutAusführung, item_NutAusf_Durchgehend, Gruppe, true);
          item_FalzAusf_Durchgehend="durchgehend"; item_FalzAusf_Eingesetzt="eingesetzt";
          items_FalzAusführung=new string[] { item_FalzAusf_Durchgehend, item_FalzAusf_Eingesetzt};
        aw_PD_RückwandFalzAusführung=new PulldownControl(Gruppe+("RückwandFalzAusführung"), "Falzausführung", "", ("KORPUS\\RW\\Falz"), items_FalzAusführung, item_FalzAusf_Durchgehend, Gruppe, true);
        // The groove recess starts at 20 and cannot go below 20. ArtikelWerteBerechnen may raise
        // it further when the type with a cabinet hanger is chosen.
        aw_NB_RückwandRücksprungNUT=new NumericInput(Gruppe+("RückwandRücksprung"), "Rücksprung Rückwand", ("KORPUS\\RW\\Rücksprung"), 20f, 20f, 9999f, Gruppe, true);
        // The rebate recess starts at 10 and is held in a narrow 8 to 12 range.
        aw_NB_RückwandRücksprungFALZ=new NumericInput(Gruppe+("RückwandRücksprungFALZ"), "Rücksprung Rückwand", ("KORPUS\\RW\\RücksprungFalz"), 10f, 8f, 12f, Gruppe, true);
        aw_NB_MsMbRücksprung=new NumericInput(Gruppe+("MsMbRücksprung"), "Rücksprung Mittelseiten/Mittelböden", ("KORPUS\\RW\\RsMbMs"), 0f, 0f, 9999f, Gruppe, true);
        aw_NB_RückwandEinrückung=new NumericInput(Gruppe+("RückwandEinrückung"), "Einrückung Rückwand", ("KORPUS\\RW\\RwRuecksprung"), 22f, 0f, 9999f, Gruppe, true);

        aw_ÜS_RückwandAufmaße=new SettingItem("Rückwand- Aufmaße", Gruppe, true);
          // The four allowances start at 0 and accept negative values down to -9999, so the panel
          // can be made smaller as well as larger on each side.
          aw_NB_RückwandAufmaß_Links=new NumericInput(Gruppe+("RückwandAufmaßLinks"), "Aufmaß Links", ("KORPUS\\RW\\RwAufmas_Li"), 0f, -9999f, 9999f, Gruppe, true);
          aw_NB_RückwandAufmaß_Rechts=new NumericInput(Gruppe+("RückwandAufmaßRechts"), "Aufmaß Rechts", ("KORPUS\\RW\\RwAufmas_Re"), 0f, -9999f, 9999f, Gruppe, true);
          aw_NB_RückwandAufmaß_Oben=new NumericInput(Gruppe+("RückwandAufmaßOben"), "Aufmaß Oben", ("KORPUS\\RW\\RwAufmas_Ob"), 0f, -9999f, 9999f, Gruppe, true);
          aw_NB_RückwandAufmaß_Unten=new NumericInput(Gruppe+("RückwandAufmaßUnten"), "Aufmaß Unten", ("KORPUS\\RW\\RwAufmas_Un"), 0f, -9999f, 9999f, Gruppe, true);
        aw_ÜS_RückwandVerbinder=new SettingItem("Verbinder für Rückwand (möglich ab 15mm Auflage)", Gruppe, true);
        aw_PD_RwKorpusVerbinder=new PulldownControl(Gruppe+("RwKorpusVerbinder"), "Korpusverbinder", "", ("KORPUS\\KVB"), MaterialDefaults.KorpusVerbinder.itemList_mitGedreht, MaterialDefaults.KorpusVerbinder.item_NurDuebel, Gruppe, true);
        // The Fachausstattung heading and pulldown are grouped under Gruppe plus "#Fach_1", not
        // under plain Gruppe. The pulldown key itself still uses plain Gruppe.
        aw_ÜS_Fachausstattung=new SettingItem("Fachausstattung", Gruppe+("#Fach_1"), true);
        // The pulldown starts on ArtikelZone_Leer. Its current value names the nested zone that
        // ArtikelWerteBerechnen creates or reuses.
        aw_PD_ArtikelZone=new PulldownControl(Gruppe+("ArtikelZone"), "Fachausstattung", "", ("ArtikelZone"), CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, Gruppe+("#Fach_1"), true);
        this.ArtikelWerteBerechnen(Höhe, Breite, Tiefe);
        ArticleTemplate.ApplySelections(this);
      }
      
      /// <summary>Fragt den Artikeltyp ab und füllt die WerteListe mit <see cref="IValueEntry"/></summary>
      public void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe) {
        // Both lists are rebuilt from scratch on every call, so the order of the Add calls below
        // is the order in which the entries appear.
        this.Höhe=FachHöhe; this.Breite=FachBreite; this.Tiefe=FachTiefe;
        WerteListe.Clear();
        VorlageWerteListe.Clear();
        // VorlageWerteListe always receives both material pairs and the groove recess, whatever is
        // selected. WerteListe receives only the entries that are relevant now.
        VorlageWerteListe.Add(this.aw_PD_RückwandMaterialTyp_10er);
        VorlageWerteListe.Add(this.aw_PD_RückwandMaterial_10er);
        VorlageWerteListe.Add(this.aw_PD_RückwandMaterialTyp_19er);
        VorlageWerteListe.Add(this.aw_PD_RückwandMaterial_19er);
        VorlageWerteListe.Add(this.aw_NB_RückwandRücksprungNUT);
        // The thickness decides three things: which material value is looked up in BoardCatalog,
        // whether panelMaterial comes from the board's Header or its Sidebar, and which type list
        // is offered. The type pulldown is reset to the matching list with its Eingenutet item as
        // default.
        if(this.aw_PD_RückwandStärke.CurrentValue==this.item_RwStärke_8er) {
          PlaSetRw=BoardCatalog.GetBoard(this.aw_PD_RückwandMaterial_10er.CurrentValue); panelMaterial=PlaSetRw.Header;
          this.aw_PD_RückwandTyp.SetOptions(MaterialDefaults.RückwandTyp_8er.itemList, MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingenutet, true);
        } else {
          PlaSetRw=BoardCatalog.GetBoard(this.aw_PD_RückwandMaterial_19er.CurrentValue); panelMaterial=PlaSetRw.Sidebar;
          this.aw_PD_RückwandTyp.SetOptions(MaterialDefaults.RückwandTyp_19er.itemList, MaterialDefaults.RückwandTyp_19er.item_RwTyp_Eingenutet, true);
        }
        WerteListe.Add(this.aw_ÜS_Rückwand); WerteListe.Add(this.aw_PD_RückwandStärke); 
        WerteListe.Add(this.aw_PD_RückwandTyp);
        // The "no back panel" type and the 19 mm flush type show neither groove nor rebate
        // execution. Both rebated types show the rebate execution. Every other type shows the
        // groove execution.
        if(this.aw_PD_RückwandTyp.CurrentValue!=MaterialDefaults.RückwandTyp_8er.item_RwTyp_OhneRückwand && this.aw_PD_RückwandTyp.CurrentValue!=MaterialDefaults.RückwandTyp_19er.item_RwTyp_StumpfEinschlagendOderAufschlagend) {
          if(this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingefälzt || this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_StumpfAufschlagendOderEingefälzt) {
            WerteListe.Add(this.aw_PD_RückwandFalzAusführung);
          } else {
            WerteListe.Add(this.aw_PD_RückwandNutAusführung);
          }
        }
        // The minimum recess is 16 plus the panel width, rounded by adding 0.5 and cutting to int.
        // For example, a width of 8 gives 24.5, which becomes 24, and a width of 8.6 gives 25.1,
        // which becomes 25. A smaller groove recess is raised with a message. This runs before the
        // groove block below reads the value, so RückwandRücksprung gets the corrected number.
        if(this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_EingenutetMitSchrankaufhänger && aw_NB_RückwandRücksprungNUT.Value<(int)(16f+panelMaterial.Width+0.5)) {
          MessageBox.Show("Der Schrankaufhänger benötigt min. 16mm Luft hinter der Rückwand,\nDer Rücksprung wird auf "+(int)(16f+panelMaterial.Width+0.5)+" gesetzt");
          aw_NB_RückwandRücksprungNUT.Value=(int)(16f+panelMaterial.Width+0.5);
        }
        // The material and grain pulldowns are listed only when a panel exists, using the pair
        // that matches the chosen thickness.
        if(this.aw_PD_RückwandTyp.CurrentValue!=MaterialDefaults.RückwandTyp_8er.item_RwTyp_OhneRückwand) {
          if(this.aw_PD_RückwandStärke.CurrentValue==this.item_RwStärke_8er) {
            WerteListe.Add(this.aw_PD_RückwandMaterialTyp_10er);
            WerteListe.Add(this.aw_PD_RückwandMaterial_10er);
          } else {
            WerteListe.Add(this.aw_PD_RückwandMaterialTyp_19er);
            WerteListe.Add(this.aw_PD_RückwandMaterial_19er);
          }
          WerteListe.Add(this.aw_PD_MaserRichtung);
        }

        // Each type that follows chooses its own source for RückwandRücksprung. Without a panel,
        // the recess of the middle sides and middle shelves is used. If no block matches, the
        // field keeps the value from the previous call.
        if(this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_OhneRückwand) {
          WerteListe.Add(this.aw_NB_MsMbRücksprung);
          RückwandRücksprung=this.aw_NB_MsMbRücksprung.Value;
        }
        // For the 19 mm flush type, the indent input supplies the recess instead of a groove
        // value.
        if(this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_19er.item_RwTyp_StumpfEinschlagendOderAufschlagend) {
          WerteListe.Add(this.aw_NB_RückwandEinrückung);
          RückwandRücksprung=this.aw_NB_RückwandEinrückung.Value;
        }
        // Both grooved types, with and without the cabinet hanger, read the groove recess.
        if(this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingenutet || this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_EingenutetMitSchrankaufhänger) {
          WerteListe.Add(this.aw_NB_RückwandRücksprungNUT);
          RückwandRücksprung=this.aw_NB_RückwandRücksprungNUT.Value;
        }
        if(this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingefälzt) {
          WerteListe.Add(this.aw_NB_RückwandRücksprungFALZ);
          RückwandRücksprung=this.aw_NB_RückwandRücksprungFALZ.Value;
        }
        // The two surface-mounted types add no input and force the recess to 0.
        if(this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_StumpfAufschlagendOderEingenutet || this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_8er.item_RwTyp_StumpfAufschlagendOderEingefälzt) {
          RückwandRücksprung=0f;
        }

        // Edges, allowances and connectors are listed only when both conditions hold: the
        // thickness is ca. 19 mm and the type is flush.
        if(this.aw_PD_RückwandStärke.CurrentValue==this.item_RwStärke_19er && this.aw_PD_RückwandTyp.CurrentValue==MaterialDefaults.RückwandTyp_19er.item_RwTyp_StumpfEinschlagendOderAufschlagend) {
          WerteListe.Add(this.aw_ÜS_RückwandBekantung);
            WerteListe.Add(this.aw_PD_RückwandBekantungLinks);
            WerteListe.Add(this.aw_PD_RückwandBekantungRechts);
            WerteListe.Add(this.aw_PD_RückwandBekantungOben);
            WerteListe.Add(this.aw_PD_RückwandBekantungUnten);
          WerteListe.Add(this.aw_ÜS_RückwandAufmaße);
            WerteListe.Add(this.aw_NB_RückwandAufmaß_Links);
            WerteListe.Add(this.aw_NB_RückwandAufmaß_Rechts);
            WerteListe.Add(this.aw_NB_RückwandAufmaß_Oben);
            WerteListe.Add(this.aw_NB_RückwandAufmaß_Unten);
          WerteListe.Add(this.aw_ÜS_RückwandVerbinder);
            WerteListe.Add(this.aw_PD_RwKorpusVerbinder);
        }
        // The shelf-fittings section always comes after every back-panel entry.
        WerteListe.Add(this.aw_ÜS_Fachausstattung);
        WerteListe.Add(this.aw_PD_ArtikelZone);

        // A nested zone is created only when there is none yet or when its name differs from the
        // current selection. An unchanged selection keeps the existing zone and its settings.
        if(this.ArtikelZone==null || ArtikelZone.Name!=aw_PD_ArtikelZone.CurrentValue) {
          this.ArtikelZone=CabinetZones.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit, Höhe, Breite, Tiefe); }
        // The nested zone gets this zone's dimensions and recalculates itself. Its entries are
        // then appended, so they follow the shelf-fittings pulldown in both lists.
        if(this.ArtikelZone!=null) {
          this.ArtikelZone.Höhe=Höhe; this.ArtikelZone.Breite=Breite; this.ArtikelZone.Tiefe=Tiefe;
          this.ArtikelZone.ArtikelWerteBerechnen(Höhe, Breite, Tiefe); this.WerteListe.AddRange(this.ArtikelZone.WerteListe); this.VorlageWerteListe.AddRange(this.ArtikelZone.VorlageWerteListe);
        }
      }
    }
  }
}
