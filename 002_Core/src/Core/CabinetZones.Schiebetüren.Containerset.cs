/*
 * Builds a sliding-door compartment inside a cabinet and declares the settings of a container-set
 * zone. KonstruktionBerechnen takes the opening's clear size from six bordering panels and creates
 * one or two overlapping door panels on separate depth tracks. It then fits running, guide and
 * damping hardware, rails with grooves and collision spaces, handles and an optional lock to those
 * doors. Size and weight rules are checked and added as notes on the board. The method can also
 * hand the space behind the doors to a nested zone through a hidden virtual front panel.
 * Containerset holds only option texts, pulldown and numeric controls, and the IArtikelZone
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Core;
using graficInterface;

namespace Core
{
    internal static partial class CabinetZones
    {
        public partial class Schiebetüren : IArtikelZone
        {
            /// <summary>
            /// Builds the whole sliding-door zone inside the box bounded by the six given panels.
            /// It writes shared state as it goes: the zone's Höhe, Breite, Tiefe and
            /// yFachEinrückung, the door panels from Panel3.GetOrCreate, and the Segments and
            /// CollisionSpaces lists of the left panel's Board. Every branch reads CurrentValue or
            /// Value from the settings controls, so these must be filled before the call. Any
            /// exception inside is recorded as an error PartInfo and is not rethrown.
            /// </summary>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    // Only BtOben[0] is used, and only when the array holds one or two panels. It
                    // gives the top boundary for the height and carries the upper rails.
                    Panel3 BtObenLinks = null;

                    if (BtOben.Length == 1)
                    {
                        BtObenLinks = BtOben[0];
                    }

                    if (BtOben.Length == 2)
                    {
                        BtObenLinks = BtOben[0];
                    }

                    // All notes and collision spaces for this zone go to the board that owns the
                    // left side panel. The catch block uses the same board.
                    IPlacementItem dataSurface = BtLinks.Board;



                    // Inner corner of the opening: the X of the left panel, the inner face of the
                    // front panel in Y, and the top face of the bottom panel in Z.
                    Vector3 StPosition = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
                    // Clear height runs from the bottom panel's top face to the top panel's
                    // position. For example, top at Z 2000 and a 19 mm bottom at Z 0 give 1981.
                    Höhe = BtObenLinks.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
                    // Clear width runs from the left panel's X to the right panel's X minus its
                    // thickness. This is the span that the doors and rails cover.
                    Breite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
                    Tiefe = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;

                    Panel3 bt1 = null;
                    Panel3 bt2 = null;

                    // The door board comes from the material pulldown. Its thickness drives the
                    // door track positions, the rail lines, the depth taken by the doors and the
                    // weight check.
                    PlaSetTüren = BoardCatalog.GetBoard(aw_PD_Material.CurrentValue);
                    PlaMatTüren = PlaSetTüren.Material;

                    // One edge banding, matched to the door material, is passed for all four door
                    // edges.
                    ItemStyle PlaMatTürenBek = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung.CurrentValue, PlaMatTüren);

                    // Grain direction is horizontal only for the exact horizontal item; any other
                    // selection passes false.
                    bool isMaserung_Horizontal = aw_PD_Maserung.CurrentValue == item_Maserung_Horizontal;


                    // Setback of the front door from the inner face of the front panel, read from
                    // the numeric input; 5 mm separates the two door tracks.
                    float münThickness = (float)aw_NB_RücksprungTür.Value;
                    float abstandZwischenTüren = 5f;
                    float TürVorneRückPos = 0, TürHintenRückPos = 0;
                    // TürVorneRückPos is always bt1's Y and TürHintenRückPos is bt2's; the
                    // door-order setting decides which one is in front. With StPosition.Y 19,
                    // setback 10 and thickness 19, a leading left door puts bt1 at 29 and bt2 at
                    // 53. Otherwise bt1 is at 53 and bt2 at 29.
                    if (aw_PD_TürFolge.CurrentValue == item_TürFolge_linkeIstVorne || SchiebetürAnzahl == 1)
                    {
                        TürVorneRückPos = StPosition.Y + münThickness;
                        TürHintenRückPos = TürVorneRückPos + PlaMatTüren.Thickness + abstandZwischenTüren;
                    }
                    else
                    {
                        // With the left door behind, bt1 moves one door thickness plus the gap
                        // back. bt2 takes the front track at StPosition.Y plus the setback.
                        TürVorneRückPos = StPosition.Y + münThickness + PlaMatTüren.Thickness + abstandZwischenTüren;
                        TürHintenRückPos = TürVorneRückPos - abstandZwischenTüren - PlaMatTüren.Thickness;
                    }

                    //Insert W Position
                    float lp = 20;
                    // Each of two doors gets half the width plus half of lp, so they overlap by lp
                    // in the middle. For Breite 1000 each door is 510 wide, and bt2 starts at
                    // StPosition.X + 490.
                    float StW = (Breite + lp) / 2;
                    float WPos = StW;
                    if (SchiebetürAnzahl == 1)
                    {
                        // A single door takes its width from the door-width input. WPos keeps the
                        // half-width value, which is later used for bt2's stop line.
                        StW = (float)aw_NB_TürBreite.Value;
                    }
                    // The door panel is 8 mm shorter than the clear height and is placed 4 mm
                    // above the bottom face.
                    float HPos = Höhe - 8;

                    bool aw_PD_Dämpfung_InSchließRichtung = aw_PD_Dämpfung.CurrentValue == item_Dämpfung_InSchließrichtung;
                    bool aw_PD_Dämpfung_InBeideRichtung = aw_PD_Dämpfung.CurrentValue == item_Dämpfung_InBeideRichtungen;
                    if (SchiebetürAnzahl == 1)
                    {
                        // The panel gets HPos as its first size and the door width as its second.
                        // The checks below therefore treat a door's Height as its horizontal width
                        // and its Width as its vertical height, as their messages show.
                        bt1 = Panel3.GetOrCreate(dataSurface, "1. Schiebetuer v. links", Gruppe + "Tür1", HPos, StW,
                                        PlaMatTüren,
                                        isMaserung_Horizontal, PlaMatTürenBek, PlaMatTürenBek, PlaMatTürenBek, PlaMatTürenBek,
                                        new Vector3(StPosition.X, TürVorneRückPos, StPosition.Z + 4), Panel3.FrontOrientation);

                        // The free travel of a single door is the clear width minus the door
                        // width. It is registered as the door's open sliding room for collision
                        // checks.
                        float posw1 = Breite - (StW);
                        CollisionChecker.AddOpenSlidingRoom(bt1, posw1);
                    }
                    else
                    {
                        bt1 = Panel3.GetOrCreate(dataSurface, "1. Schiebetuer v. links", Gruppe + "Tür1", HPos, StW,
                                        PlaMatTüren,
                                        isMaserung_Horizontal, PlaMatTürenBek, PlaMatTürenBek, PlaMatTürenBek, PlaMatTürenBek,
                                        new Vector3(StPosition.X, TürVorneRückPos, StPosition.Z + 4), Panel3.FrontOrientation);
                        // bt2 is aligned to the right edge of the opening, so its left edge lies
                        // WPos before StPosition.X + Breite.
                        bt2 = Panel3.GetOrCreate(dataSurface, "2. Schiebetuer v. links", Gruppe + "Tür2", HPos, WPos,
                            PlaMatTüren,
                            isMaserung_Horizontal, PlaMatTürenBek, PlaMatTürenBek, PlaMatTürenBek, PlaMatTürenBek,
                            new Vector3(StPosition.X + Breite - WPos, TürHintenRückPos, StPosition.Z + 4), Panel3.FrontOrientation);
                        // Each door's travel is the width the other door leaves, reduced by the
                        // handle clearance. bt2 gets the negative value because it slides the
                        // other way. With Breite 1000, StW 510 and clearance 30, the values are
                        // 460 and -460.
                        float posw1 = Breite - (StW) - (float)aw_NB_GriffFreiraum.Value;
                        CollisionChecker.AddOpenSlidingRoom(bt1, posw1);
                        CollisionChecker.AddOpenSlidingRoom(bt2, posw1 * -1);
                    }


                    // Fits hardware to each existing door in turn. bt2 is null with one door, so
                    // that pass is skipped.
                    for (int iTF = 1; iTF <= 2; iTF++)
                    {
                        Panel3 t = null;
                        if (iTF == 1) t = bt1;
                        else if (iTF == 2) t = bt2;

                        if (t != null)
                        {

                            //Allgemein
                            float polleft = 40;
                            // Running parts sit 40 mm in from both ends of the door along Height.
                            // Each gets a 10 x 35 pocket and a small drilling 26 mm lower along
                            // Height; for polleft that drilling lands at 14.
                            float polright = t.Height - 40;


                            // Running parts are placed on the door face at Z = thickness, the same
                            // face the Side.Reverse machinings use.
                            new Piece(t, "SL55P_LAUFTEIL", "SL55P_LT", "schwarz", new Vector3(0, polleft, t.Thickness), new Vector3());
                            new Piece(t, "SL55P_LAUFTEIL", "SL55P_LT", "schwarz", new Vector3(0, polright, t.Thickness), new Vector3());

                            new BufferPanel(t, 13, polleft, 10, 35, 1, 0, 0, Side.Reverse);
                            new BufferPanel(t, 16, polleft - 26, 3, 3, 2, 52, 90, Side.Reverse);

                            new BufferPanel(t, 13, polright, 10, 35, 1, 0, 0, Side.Reverse);
                            new BufferPanel(t, 16, polright - 26, 3, 3, 2, 52, 90, Side.Reverse);

                            // Damping changes the far Width edge of each door. Door 1 starts with
                            // the left damper at Height 130.5, and door 2 with the right damper at
                            // Height minus 130.5. The opposite end gets a second damper when
                            // damping works both ways, otherwise a guide part and a retaining
                            // part.
                            if (aw_PD_Dämpfung_InSchließRichtung || aw_PD_Dämpfung_InBeideRichtung)
                            {
                                if (iTF == 1)
                                {
                                    new Piece(t, "SL55P_DÄMPFUNG_LINKS", "SL55P_SS", "silber", new Vector3(t.Width, 130.5f, t.Thickness), new Vector3());
                                    // The damper pocket starts 112 before the damper's position,
                                    // so 130.5 - 112 gives 18.5. The right-hand damper uses the
                                    // same offset, Height - 130.5 - 112.
                                    new BufferPanel(t, t.Width - 16, 18.5f, 12, 5, 2, 224, 90, Side.Reverse);
                                    new Sprite(t, t.Width, 130.5f, 206f, 80, 40, 90, 11, true, Side.Reverse);
                                    // Activator and retaining parts are added with zero vectors,
                                    // as parts listed on the door without a placement.
                                    new Piece(t, "SL55P_AKTIVATOR", "", "", new Vector3(), new Vector3());

                                    if (aw_PD_Dämpfung_InBeideRichtung)
                                    {
                                        new Piece(t, "SL55P_DÄMPFUNG_RECHTS", "SL55P_SS", "silber", new Vector3(t.Width, t.Height - 130.5f, t.Thickness), new Vector3());
                                        new BufferPanel(t, t.Width - 16, t.Height - 130.5f - 112, 12, 5, 2, 224, 90, Side.Reverse);
                                        new Sprite(t, t.Width, t.Height - 130.5f, 206f, 80, 40, 90, 11, true, Side.Reverse);
                                        new Piece(t, "SL55P_AKTIVATOR", "", "", new Vector3(), new Vector3());
                                    }
                                    else
                                    {
                                        // This guide part sits at Height - 40, opposite the
                                        // running part at polright, and uses the same pocket
                                        // pattern.
                                        new Piece(t, "SL55P_FÜHRUNGSTEIL", "SL55P_FT", "schwarz", new Vector3(t.Width, t.Height - 40, t.Thickness), new Vector3());
                                        new BufferPanel(t, t.Width - 13, t.Height - 40, 10, 35, 1, 0, 0, Side.Reverse);
                                        new BufferPanel(t, t.Width - 16, t.Height - 40 - 26, 3, 3, 2, 52, 90, Side.Reverse);
                                        new Piece(t, "SL55P_ZUHALTUNG", "", "", new Vector3(), new Vector3());
                                    }
                                }
                                else
                                {
                                    new Piece(t, "SL55P_DÄMPFUNG_RECHTS", "SL55P_SS", "silber", new Vector3(t.Width, t.Height - 130.5f, t.Thickness), new Vector3());
                                    new BufferPanel(t, t.Width - 16, t.Height - 130.5f - 112, 12, 5, 2, 224, 90, Side.Reverse);
                                    new Sprite(t, t.Width, t.Height - 130.5f, 206f, 80, 40, 90, 11, true, Side.Reverse);
                                    new Piece(t, "SL55P_AKTIVATOR", "", "", new Vector3(), new Vector3());

                                    if (aw_PD_Dämpfung_InBeideRichtung)
                                    {
                                        new Piece(t, "SL55P_DÄMPFUNG_LINKS", "SL55P_SS", "silber", new Vector3(t.Width, 130.5f, t.Thickness), new Vector3());
                                        new BufferPanel(t, t.Width - 16, 18.5f, 12, 5, 2, 224, 90, Side.Reverse);
                                        new Sprite(t, t.Width, 130.5f, 206f, 80, 40, 90, 11, true, Side.Reverse);
                                        new Piece(t, "SL55P_AKTIVATOR", "", "", new Vector3(), new Vector3());
                                    }
                                    else
                                    {
                                        // Door 2's guide part sits at Height 40, opposite polleft.
                                        // The drilling at 14 equals 40 - 26, as for the running
                                        // part.
                                        new Piece(t, "SL55P_FÜHRUNGSTEIL", "SL55P_FT", "schwarz", new Vector3(t.Width, 40, t.Thickness), new Vector3());
                                        new BufferPanel(t, t.Width - 13, 40, 10, 35, 1, 0, 0, Side.Reverse);
                                        new BufferPanel(t, t.Width - 16, 14, 3, 3, 2, 52, 90, Side.Reverse);
                                        new Piece(t, "SL55P_ZUHALTUNG", "", "", new Vector3(), new Vector3());
                                    }
                                }
                            }
                            else
                            {
                                // Without damping, both ends of the far edge get guide parts with
                                // the running-part pocket pattern, plus two retaining parts.
                                new Piece(t, "SL55P_FÜHRUNGSTEIL", "SL55P_FT", "schwarz", new Vector3(t.Width, 40, t.Thickness), new Vector3());
                                new BufferPanel(t, t.Width - 13, 40, 10, 35, 1, 0, 0, Side.Reverse);
                                new BufferPanel(t, t.Width - 16, 14, 3, 3, 2, 52, 90, Side.Reverse);

                                new Piece(t, "SL55P_FÜHRUNGSTEIL", "SL55P_FT", "schwarz", new Vector3(t.Width, t.Height - 40, t.Thickness), new Vector3());
                                new BufferPanel(t, t.Width - 13, t.Height - 40, 10, 35, 1, 0, 0, Side.Reverse);
                                new BufferPanel(t, t.Width - 16, t.Height - 40 - 26, 3, 3, 2, 52, 90, Side.Reverse);
                                new Piece(t, "SL55P_ZUHALTUNG", "", "", new Vector3(), new Vector3());
                                new Piece(t, "SL55P_ZUHALTUNG", "", "", new Vector3(), new Vector3());
                            }

                            // The optional alignment fitting is placed at one quarter and three
                            // quarters of Height, centred on Width. Its 1920-long pocket and
                            // 1940-long groove are each centred by subtracting half their length,
                            // 960 and 970.
                            if (aw_PD_AusrichtBeschlag.CurrentValue == item_AusrichtBeschlag_Mit)
                            {
                                new Piece(t, "AUSRICHTBESCHLAGKS", "ARBKS", "Schlagleiste_braun", new Vector3(t.Width / 2, t.Height / 4, t.Thickness), new Vector3());
                                new BufferPanel(t, t.Width / 2 - (1920 / 2), t.Height / 4, 13, 35, 2, 1920, 0, Side.Reverse);
                                new Unit(t, t.Width / 2 - (1940 / 2), (t.Height / 4) - 5.5f, t.Width / 2 + (1940 / 2), (t.Height / 4) - 5.5f, 8.5f, 11f, PanelSide.Surface, Side.Reverse);

                                new Piece(t, "AUSRICHTBESCHLAGKS", "ARBKS", "Schlagleiste_braun", new Vector3(t.Width / 2, t.Height / 4 * 3, t.Thickness), new Vector3());
                                new BufferPanel(t, t.Width / 2 - (1920 / 2), t.Height / 4 * 3, 13, 35, 2, 1920, 0, Side.Reverse);
                                new Unit(t, t.Width / 2 - (1940 / 2), (t.Height / 4 * 3) - 5.5f, t.Width / 2 + (1940 / 2), (t.Height / 4 * 3) - 5.5f, 8.5f, 11f, PanelSide.Surface, Side.Reverse);
                            }


                            // Prüfung Schiebetürabmessungen
                            if (t.Height < 400 || ((t.Height < 550) && aw_PD_Dämpfung.CurrentValue == item_Dämpfung_InBeideRichtungen))// Breite Türblatt < 400 || (Breite Türblatt < 550 && InBeideRichtungen
                            {
                                // Both lower limits test Height, which holds the horizontal door
                                // width here. The limit is 400 mm in every case and 550 mm when
                                // damping works in both directions.
                                var info = new PartInfo("Tür zu schmal", "Die Schiebetür muss mind. 400mm breit sein!\n(bei Dämpfung in Schließ und Öffnungsrichtung mind. 550mm breit!)", new Vector3(t.PositionX, t.PositionY, t.PositionZ), t.Width, t.Height, t.Thickness, dataSurface.Description);
                                dataSurface.Segments.Add(info);
                            }
                            if (t.Height > 2000)// Breite Türblatt >2000
                            {
                                var info = new PartInfo("Tür zu breit", "Die Schiebetür darf max. 2000mm breit sein!", new Vector3(t.PositionX, t.PositionY, t.PositionZ), t.Width, t.Height, t.Thickness, dataSurface.Description);
                                dataSurface.Segments.Add(info);
                            }
                            if (t.Width > 1500)// Höhe Türblatt > 1500 
                            {
                                var info = new PartInfo("Türhöhe kritisch!", "Der Schiebetürbeschlag SlideLine 55 Plus ist nur für eine Türhöhe von bis zu 1500mm ausgeschrieben!", new Vector3(t.PositionX, t.PositionY, t.PositionZ), t.Width, t.Height, t.Thickness, dataSurface.Description);
                                // Only this note is flagged with IsMarked; the other door notes
                                // are added without it.
                                info.IsMarked = true;
                                dataSurface.Segments.Add(info);
                            }
                            // Converts the mm dimensions to metres and multiplies by 650 kg/m³ to
                            // get kg. For example, 1800 x 600 x 19 gives 1.8 x 0.6 x 0.019 x 650 ≈
                            // 13.3 kg.
                            float türgewicht = t.Width / 1000 * (t.Height / 1000) * (t.Thickness / 1000) * 650; // unter der Annahme, dass 1000*1000 mit MDF Dichte 650kg/m3 -> Kg
                            // The limit is 30 kg when the rail setting text starts with "Alu" and
                            // 15 kg otherwise. The 13.3 kg example passes both, while 2000 x 800 x
                            // 19 ≈ 19.8 kg passes only with an Alu rail.
                            if (türgewicht > 30 || (türgewicht > 15 && !aw_PD_Schienen.CurrentValue.StartsWith("Alu")))// Gewicht Türblatt in Kg; Kunststoff 15kg; Aluminum 30kg
                            {
                                var info = new PartInfo("Tür zu schwer", "Die Tür ist mit " + türgewicht.ToString("0,0") + "kg zu schwer\nmax. 15kg mit Kunststoffprofil\nmax. 30kg mit Aluminiumprofil", new Vector3(t.PositionX, t.PositionY, t.PositionZ), t.Width, t.Height, t.Thickness, dataSurface.Description);
                                dataSurface.Segments.Add(info);
                            }

                        }
                    }
                    // ENDE Tür

                    // Anschlag


                    if (SchiebetürAnzahl == 2)
                    {
                        // Stops are fitted only in two-door zones and only on the front door: bt1
                        // when the left door leads, otherwise bt2.
                        if (aw_PD_TürFolge.CurrentValue == item_TürFolge_linkeIstVorne)
                        {
                            if (bt1 != null)
                            {
                                // On bt1 the stop line lies the handle clearance plus 13 along
                                // Height; a clearance of 30 puts it at 43. Its stops are turned
                                // 180° about Z.
                                float y = (float)aw_NB_GriffFreiraum.Value + 13;
                                // Doors longer than 1000 along Width get stops at one and two
                                // thirds, shorter doors a single stop at the middle. Each 25-long
                                // pocket starts 12.5 before its stop so that it is centred on it.
                                if (bt1.Width > 1000)
                                {
                                    new Piece(bt1, "SL55P_ANSCHLAG", "SL55P_TA", "schwarz", new Vector3(bt1.Width / 3, y, bt1.Thickness), new Vector3(0, 0, 180));
                                    new BufferPanel(bt1, bt1.Width / 3 - (25f / 2), y, 12, 5, 2, 25, 0, Side.Reverse);
                                    new Piece(bt1, "SL55P_ANSCHLAG", "SL55P_TA", "schwarz", new Vector3(bt1.Width / 3 * 2, y, bt1.Thickness), new Vector3(0, 0, 180));
                                    new BufferPanel(bt1, bt1.Width / 3 * 2 - (25f / 2), y, 12, 5, 2, 25, 0, Side.Reverse);
                                }
                                else
                                {
                                    new Piece(bt1, "SL55P_ANSCHLAG", "SL55P_TA", "schwarz", new Vector3(bt1.Width / 2, y, bt1.Thickness), new Vector3(0, 0, 180));
                                    new BufferPanel(bt1, bt1.Width / 2 - (25f / 2), y, 12, 5, 2, 25, 0, Side.Reverse);
                                }


                            }
                        }
                        else
                        {

                            if (bt2 != null)
                            {
                                // On bt2 the line is measured back from WPos by the same clearance
                                // plus 13, mirroring bt1, and its stops keep zero rotation.
                                float y = WPos - (float)aw_NB_GriffFreiraum.Value - 13;
                                if (bt2.Width > 1000)
                                {
                                    new Piece(bt2, "SL55P_ANSCHLAG", "SL55P_TA", "schwarz", new Vector3(bt2.Width / 3, y, bt2.Thickness), new Vector3(0, 0, 0));
                                    new BufferPanel(bt2, bt2.Width / 3 - (25f / 2), y, 12, 5, 2, 25, 0, Side.Reverse);
                                    new Piece(bt2, "SL55P_ANSCHLAG", "SL55P_TA", "schwarz", new Vector3(bt2.Width / 3 * 2, y, bt2.Thickness), new Vector3(0, 0, 0));
                                    new BufferPanel(bt2, bt2.Width / 3 * 2 - (25f / 2), y, 12, 5, 2, 25, 0, Side.Reverse);
                                }
                                else
                                {
                                    new Piece(bt2, "SL55P_ANSCHLAG", "SL55P_TA", "schwarz", new Vector3(bt2.Width / 2, y, bt2.Thickness), new Vector3(0, 0, 0));
                                    new BufferPanel(bt2, bt2.Width / 2 - (25f / 2), y, 12, 5, 2, 25, 0, Side.Reverse);
                                }
                            }
                        }
                    }

                    //Schienen

                    float BtUnten_y = TürVorneRückPos + PlaMatTüren.Thickness - 8;
                    // BtUnten_y follows bt1's track and BtOben_y follows bt2's, each 8 mm before
                    // that door's back face. With bt1 at 29 and thickness 19, BtUnten_y is 40.
                    float BtOben_y = TürHintenRückPos + PlaMatTüren.Thickness - 8;
                    float SchienenB = 7.5f;
                    // Silver aluminium stays the default when the rail setting matches none of the
                    // listed items.
                    string SchienenColor = "silber"; string SchienenTyp = "SL55P_SCHIENE_ALUSILBER";

                    if (aw_PD_Schienen.CurrentValue == item_Schiene_AluSilber)
                    {
                        SchienenColor = "silber"; SchienenTyp = "SL55P_SCHIENE_ALUSILBER";
                    }
                    else if (aw_PD_Schienen.CurrentValue == item_Schiene_KsWeiss)
                    {
                        SchienenColor = "weiss"; SchienenTyp = "SL55P_SCHIENE_KSWEISS";
                    }
                    else if (aw_PD_Schienen.CurrentValue == item_Schiene_KsGrau)
                    {
                        SchienenColor = "Schlagleiste_hellgrau"; SchienenTyp = "SL55P_SCHIENE_KSGRAU";
                    }
                    else if (aw_PD_Schienen.CurrentValue == item_Schiene_KsBraun)
                    {
                        SchienenColor = "Schlagleiste_braun"; SchienenTyp = "SL55P_SCHIENE_KSBRAUN";
                    }
                    else if (aw_PD_Schienen.CurrentValue == item_Schiene_KsBeige)
                    {
                        SchienenColor = "beige"; SchienenTyp = "SL55P_SCHIENE_KSBEIGE";
                    }
                    else if (aw_PD_Schienen.CurrentValue == item_Schiene_KsSchwarz)
                    {
                        SchienenColor = "schwarz"; SchienenTyp = "SL55P_SCHIENE_KSSCHWARZ";
                    }
                    else if (aw_PD_Schienen.CurrentValue == item_Schiene_AluDunkelBraun)
                    {
                        SchienenColor = "Schlagleiste_braun"; SchienenTyp = "SL55P_SCHIENE_ALUBRAUN";
                    }


                    // Each rail groove extends 35 mm past both sides of the opening. The rail
                    // piece itself is Breite - 1 long and starts 0.5 mm in.
                    float Schienenversatz = 35;
                    if (BtUnten != null)
                    {
                        // Coordinates are made relative to the bottom panel by subtracting its X
                        // and Y. The groove is centred on the rail line by shifting it half the
                        // 7.5 mm groove width.
                        new Unit(BtUnten, StPosition.X - BtUnten.PositionX - Schienenversatz, BtUnten_y - BtUnten.PositionY - (SchienenB / 2), StPosition.X - BtUnten.PositionX + Breite + Schienenversatz, BtUnten_y - BtUnten.PositionY - (SchienenB / 2), 6, SchienenB, PanelSide.Surface, Side.Reverse);
                        var fuss11 = new Piece(BtUnten, SchienenTyp, SchienenColor, new Vector3(StPosition.X - BtUnten.PositionX + 0.5f, BtUnten_y - BtUnten.PositionY, BtUnten.Thickness), new Vector3(), Breite - 1, SchienenProfil);
                        // The collision box is centred on the opening's width, and its X size
                        // Breite/2 - 0.5 is half the rail piece's length. It sits 2 mm above the
                        // bottom face.
                        dataSurface.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum((Panel3)null, fuss11, "Schiebetüren Laufprofil", new Vector3(StPosition.X + (Breite / 2), BtUnten.PositionY + BtUnten_y, StPosition.Z + 2),
                            new Vector3((Breite / 2) - 0.5f, 6, 2)));

                        // The second track exists only with two doors; with one door BtOben_y is
                        // not used.
                        if (SchiebetürAnzahl == 2)
                        {
                            new Unit(BtUnten, StPosition.X - BtUnten.PositionX - Schienenversatz, BtOben_y - BtUnten.PositionY - (SchienenB / 2), StPosition.X - BtUnten.PositionX + Breite + Schienenversatz, BtOben_y - BtUnten.PositionY - (SchienenB / 2), 6, SchienenB, PanelSide.Surface, Side.Reverse);
                            var fuss12 = new Piece(BtUnten, SchienenTyp, SchienenColor, new Vector3(StPosition.X - BtUnten.PositionX + 0.5f, BtOben_y - BtUnten.PositionY, BtUnten.Thickness), new Vector3(), Breite - 1, SchienenProfil);

                            dataSurface.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum((Panel3)null, fuss12, "Schiebetüren Laufprofil", new Vector3(StPosition.X + (Breite / 2), BtUnten.PositionY + BtOben_y, StPosition.Z + 2),
                            new Vector3((Breite / 2) - 0.5f, 6, 2)));
                        }
                    }
                    // The top rails mirror the bottom ones on the top panel. Their grooves are on
                    // the Standard side, the pieces sit at Z 0 turned 180° about X and Y, and the
                    // collision boxes lie 2 mm below the clear height.
                    if (BtObenLinks != null)
                    {
                        new Unit(BtObenLinks, StPosition.X - BtObenLinks.PositionX - Schienenversatz, BtUnten_y - BtObenLinks.PositionY - (SchienenB / 2), StPosition.X - BtObenLinks.PositionX + Breite + Schienenversatz, BtUnten_y - BtObenLinks.PositionY - (SchienenB / 2), 6, SchienenB, PanelSide.Surface, Side.Standard);
                        var ZarPaLeiste = new Piece(BtObenLinks, SchienenTyp, SchienenColor, new Vector3(StPosition.X - BtObenLinks.PositionX + 0.5f, BtUnten_y - BtObenLinks.PositionY, 0), new Vector3(180, 180, 0), Breite - 1, SchienenProfil);

                        dataSurface.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum((Panel3)null, ZarPaLeiste, "Schiebetüren Führungsprofil", new Vector3(StPosition.X + (Breite / 2), BtObenLinks.PositionY + BtUnten_y, StPosition.Z + Höhe - 2),
                                new Vector3((Breite / 2) - 0.5f, 6, 2)));

                        if (SchiebetürAnzahl == 2)
                        {
                            new Unit(BtObenLinks, StPosition.X - BtObenLinks.PositionX - Schienenversatz, BtOben_y - BtObenLinks.PositionY - (SchienenB / 2), StPosition.X - BtObenLinks.PositionX + Breite + Schienenversatz, BtOben_y - BtObenLinks.PositionY - (SchienenB / 2), 6, SchienenB, PanelSide.Surface, Side.Standard);
                            var ZarPaLeiste2 = new Piece(BtObenLinks, SchienenTyp, SchienenColor, new Vector3(StPosition.X - BtObenLinks.PositionX + 0.5f, BtOben_y - BtObenLinks.PositionY, 0), new Vector3(180, 180, 0), Breite - 1, SchienenProfil);

                            dataSurface.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum((Panel3)null, ZarPaLeiste2, "Schiebetüren Führungsprofil", new Vector3(StPosition.X + (Breite / 2), BtObenLinks.PositionY + BtOben_y, StPosition.Z + Höhe - 2),
                                new Vector3((Breite / 2) - 0.5f, 6, 2)));
                        }
                    }

                    //Griff
                    bool hasHandle = aw_PD_GriffTyp_PWS.CurrentValue != "kein Griff";
                    // Handles are skipped only for the exact text "kein Griff". The
                    // insert-machining flag is forwarded to the handle layout.
                    bool bearbeiterEinfüge = (aw_PD_GriffBearbeitungEinfügen.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja);
                    if (hasHandle)
                    {

                        // Middle is the default grip height. bt1 gets the left position and bt2
                        // the right one, with the same distances and vertical orientation.
                        GripPosition gripLeft = GripPosition.MiddleLeft;
                        GripPosition gripRight = GripPosition.MiddleRight;
                        if (aw_PD_GriffPosition.CurrentValue == item_GriffPos_Oben)
                        {
                            gripLeft = GripPosition.TopLeft;
                            gripRight = GripPosition.TopRight;
                        }
                        else if (aw_PD_GriffPosition.CurrentValue == item_GriffPos_Unten)
                        {
                            gripLeft = GripPosition.BottomLeft;
                            gripRight = GripPosition.BottomRight;
                        }


                        if (bt1 != null)
                        {
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, bt1, gripLeft, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, HandleOrientation.Vertical, bearbeiterEinfüge);
                        }
                        if (bt2 != null)
                        {
                            HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, bt2, gripRight, Side.Standard, aw_NB_GriffAbstandInX.Value, aw_NB_GriffAbstandInY.Value, HandleOrientation.Vertical, bearbeiterEinfüge);
                        }
                    }

                    //Schloss

                    if (bt2 != null && aw_PD_Schloss.CurrentValue == item_Schloss_Mit)
                    {

                        // A lock needs a second door. The cylinder part is always attached to bt2,
                        // and the first cylinder code is used when the setting matches none of the
                        // items.
                        string z = "INZYLINDER_Z23_18001";
                        if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18001) z = "INZYLINDER_Z23_18001";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18002) z = "INZYLINDER_Z23_18002";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18003) z = "INZYLINDER_Z23_18003";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18004) z = "INZYLINDER_Z23_18004";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18005) z = "INZYLINDER_Z23_18005";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18006) z = "INZYLINDER_Z23_18006";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18007) z = "INZYLINDER_Z23_18007";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18008) z = "INZYLINDER_Z23_18008";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18009) z = "INZYLINDER_Z23_18009";
                        else if (aw_PD_Zylinder.CurrentValue == item_ZylinderZ23_18010) z = "INZYLINDER_Z23_18010";

                        new Piece(bt2, z, "", "", new Vector3(), new Vector3());

                        // Lock height along the door's Width is the middle of HPos by default. The
                        // offset input is measured down from the top (HPos - offset) or up from
                        // the bottom.
                        float schlosshöhe = HPos / 2;
                        if (aw_PD_SchlossPosition.CurrentValue == item_SchlossPos_Oben)
                        {
                            schlosshöhe = HPos - (float)aw_NB_SchlossPosY.Value;
                        }
                        else if (aw_PD_SchlossPosition.CurrentValue == item_SchlossPos_Unten)
                        {
                            schlosshöhe = (float)aw_NB_SchlossPosY.Value;
                        }



                        // The lock hole goes on the front door, 6.5 mm beyond the overlap lp: at
                        // StW - 26.5 on bt1 or at 26.5 on bt2. With StW 510, bt1's hole lies at
                        // 483.5, just before the overlap that starts at 490.
                        if (aw_PD_TürFolge.CurrentValue == item_TürFolge_linkeIstVorne)
                        {
                            BufferPanel lockHole = new BufferPanel(bt1, schlosshöhe, StW - lp - 3.5f - 3, -1, 20, 1, 0, 0, Side.Reverse);
                            new Sprite(bt1, lockHole.PositionX, lockHole.PositionY, 0, 0, 11, 0, 23, true, Side.Reverse);
                            new Piece(bt1, "ZYLINDERDRUCKSCHLOSS", "DRUZYLSCHLOSS", "silber", new Vector3(lockHole.PositionX, lockHole.PositionY, bt1.Thickness), new Vector3());

                            // Drawing marks for the hole are two full 0 to 360 arcs of size 20 and
                            // 24 around it, a 16 mm line through it, and a measure point at its
                            // centre.
                            bt1.annotations.Lines.Add(new DrawingPanel.Linie(bt1, lockHole.PositionY - 10, lockHole.PositionX - 10, 20, 20, 0, 360));
                            bt1.annotations.Lines.Add(new DrawingPanel.Linie(bt1, lockHole.PositionY - 12, lockHole.PositionX - 12, 24, 24, 0, 360));
                            bt1.annotations.Lines.Add(new DrawingPanel.Linie(bt1, lockHole.PositionY - 8, lockHole.PositionX, lockHole.PositionY + 8, lockHole.PositionX));
                            bt1.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(lockHole.PositionY, lockHole.PositionX));
                        }
                        else
                        {
                            BufferPanel lockHole = new BufferPanel(bt2, schlosshöhe, lp + 3.5f + 3, -1, 20, 1, 0, 0, Side.Reverse);
                            new Sprite(bt2, lockHole.PositionX, lockHole.PositionY, 0, 0, 11, 0, 23, true, Side.Reverse);
                            new Piece(bt2, "ZYLINDERDRUCKSCHLOSS", "DRUZYLSCHLOSS", "silber", new Vector3(lockHole.PositionX, lockHole.PositionY, bt2.Thickness), new Vector3());

                            bt2.annotations.Lines.Add(new DrawingPanel.Linie(bt2, lockHole.PositionY - 10, lockHole.PositionX - 10, 20, 20, 0, 360));
                            bt2.annotations.Lines.Add(new DrawingPanel.Linie(bt2, lockHole.PositionY - 12, lockHole.PositionX - 12, 24, 24, 0, 360));
                            bt2.annotations.Lines.Add(new DrawingPanel.Linie(bt2, lockHole.PositionY - 8, lockHole.PositionX, lockHole.PositionY + 8, lockHole.PositionX));
                            bt2.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(lockHole.PositionY, lockHole.PositionX));

                        }







                    }


                    //ENDE Schloss


                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        // When this zone is the node selected in the configurator, the view
                        // targets the opening's corner and receives its width, depth and height.
                        ArticleConfigurator.ViewTarget = StPosition;
                        ArticleConfigurator.ViewAngleX = Breite;
                        ArticleConfigurator.ViewAngleY = Tiefe;
                        ArticleConfigurator.ViewAngleZ = Höhe;
                    }
                    // Openings wider than 4001 get a note placed at the opening's corner with its
                    // size.
                    if (Breite > 4001)
                    {
                        var info = new PartInfo("Fach zu Breit für Schiebetüren", "Das Fach für Schibebetüren darf max. 4001mm breit sein!", StPosition, Höhe, Breite, Tiefe, dataSurface.Description);
                        dataSurface.Segments.Add(info);
                    }

                    // Extra clearance between the rear door and the start of the interior behind
                    // the doors.
                    float yEindruckT = 5;


                    // yFachEinrückung is where the interior behind the doors begins: StPosition.Y
                    // plus setback plus door thickness plus 5, with two doors and the 5 mm gap
                    // counted for two-door settings. With 19, 10 and two 19 mm doors, 19 + 10 + 43
                    // + 5 = 77. The door count here comes from the AnzahlTüren pulldown.
                    yFachEinrückung = StPosition.Y;
                    yFachEinrückung += (float)aw_NB_RücksprungTür.Value;
                    yFachEinrückung += aw_PD_AnzahlTüren.CurrentValue == item_AnzahlTüren_1 ? PlaMatTüren.Thickness : 2 * PlaMatTüren.Thickness + abstandZwischenTüren;
                    yFachEinrückung += yEindruckT;

                    // When enabled and a nested zone exists, a hidden, non-selectable virtual
                    // panel is placed at yFachEinrückung. It is passed to the nested zone in place
                    // of BtVorne, so that zone measures its space from behind the doors and shares
                    // the other five boundaries.
                    if (FachausstattungHinterTürenSetzen && ArtikelZone != null)
                    {
                        Panel3 vFront = Panel3.GetOrCreate(dataSurface, "vFront", Gruppe + "vFrontSt", Höhe, Breite,
                                    VirtualMaterials.VirtualPanelBottom,
                                    false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                                    new Vector3(StPosition.X, yFachEinrückung, StPosition.Z), Panel3.FrontOrientation);

                        vFront.IsHidden = true;
                        vFront.IsSelectable = false;
                        vFront.Joint = SurfaceKind.Virtual;
                        ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, BtOben, BtUnten, vFront, BtHinten);
                    }
                }
                catch (Exception ex)
                {
                    // Recomputes the board and a corner, taking Y from the left panel, and adds
                    // one note holding the exception message. Höhe, Breite and Tiefe keep whatever
                    // values they had when the exception occurred.
                    IPlacementItem dataSurface = BtLinks.Board;
                    Vector3 StPosition = new Vector3(BtLinks.PositionX, BtLinks.PositionY, BtUnten.PositionZ + BtUnten.Thickness);
                    dataSurface.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone " + Name + "\n" + ex.Message, StPosition, Höhe, Breite, Tiefe, dataSurface.Description));
                }
            }
        }

        private partial class Containerset : IArtikelZone
        {
            /// <summary>
            /// Each option group below pairs a SettingItem header, display texts, an items array
            /// and a PulldownControl or NumericInput. Only these fields and the IArtikelZone
            /// properties are declared here.
            /// </summary>
            string Gruppe;

            SettingItem aw_ÜS_ContainerSet;
            /// <summary>
            /// The two set variants are stored as display texts: one cabinet with three drawers
            /// (150/180/300), or one cabinet with one drawer and one register.
            /// </summary>
            string ConSet_1xSchr3xLade = "1x Schrank unten(600mm) / 3x Laden (150/180/300)";
            string ConSet_1xSchr1xLade1xRegister = "1x Schrank unten(600mm) / 1x Laden 150mm / 1x Register 270mm";
            string[] items_ContainerSet;
            PulldownControl aw_PD_ContainerSet;

            /// <summary>
            /// Depth choices are plain texts, with 530 and 730 mm as options.
            /// </summary>
            string Tiefe_530mm = "530mm";
            string Tiefe_730mm = "730mm";
            string[] items_Tiefe;
            PulldownControl aw_PD_Tiefe;



            /// <summary>
            /// A single colour text and a single guide text are defined, each with its items array
            /// and pulldown.
            /// </summary>
            string Farbe_AluOptik = "silber";
            string[] items_Farbe;
            PulldownControl aw_PD_Farbe;



            string FührungVollSS = "Führung mit Vollauszug (SS)";
            string[] items_Führung;
            PulldownControl aw_PD_Führung;





            /// <summary>
            /// Lock choices are the texts for with and without a lock; the front-stop pulldown has
            /// no option texts declared here.
            /// </summary>
            string item_Schloss_Mit = "mit Schloss";
            string item_Schloss_Ohne = "ohne Schloss";
            string[] items_Schloss;
            PulldownControl aw_PD_Schloss;






            PulldownControl aw_PD_FrontAnschlag;




            SettingItem aw_ÜS_Material;
            PulldownControl aw_PD_MaterialTyp;
            PulldownControl aw_PD_Material;



            /// <summary>
            /// Grain direction texts, matching the horizontal and vertical choices used for door
            /// boards.
            /// </summary>
            string item_Maserung_Horizontal = "Horizontal";
            string item_Maserung_Vertikal = "Vertikal";
            string[] items_Maserung;
            PulldownControl aw_PD_Maserung;




            SettingItem aw_ÜS_Bekantung;
            PulldownControl aw_PD_Bekantung;




            SettingItem aw_ÜS_BlendenAufschlag;

            /// <summary>
            /// The surcharge calculation has its own option list plus four numeric inputs, one per
            /// side: left, right, top and bottom.
            /// </summary>
            string[] items_Aufschlagsberechnung;
            PulldownControl aw_PD_Aufschlagsberechnung;

            NumericInput aw_NB_AufschlagLinks;
            NumericInput aw_NB_AufschlagRechts;
            NumericInput aw_NB_AufschlagOben;
            NumericInput aw_NB_AufschlagUnten;







            SettingItem aw_ÜS_Griff;
            PulldownControl aw_PD_GriffTyp;



            /// <summary>
            /// Grip positions are described relative to the glass centre: above, middle and below.
            /// X and Y distances and the insert-machining choice come from their own controls.
            /// </summary>
            string item_GriffPos_Oben = "Über der Glasmitte";
            string item_GriffPos_Mitte = "Mittig";
            string item_GriffPos_Unten = "Unter der Glasmitte";
            string[] items_GriffPosition;
            PulldownControl aw_PD_GriffPosition;

            NumericInput aw_NB_GriffAbstandInX;
            NumericInput aw_NB_GriffAbstandInY;

            PulldownControl aw_PD_GriffBearbeitungEinfügen;


            #region IArtikelZone

            /// <summary>
            /// IArtikelZone members: zone type, name and the zone's height, width and depth, a
            /// start value for the compartment, and two lists of value entries.
            /// </summary>
            public ZoneKind ZonenTyp { get; set; }
            public string Name { get; set; }
            public float Höhe { get; set; }
            public float Breite { get; set; }
            public float Tiefe { get; set; }
            public float yFachStart { get; set; }
            public List<IValueEntry> WerteListe { get; set; }
            public List<IValueEntry> VorlageWerteListe { get; set; }



            #endregion
        }

    }
}
