/*
 * Creates the interior zones of a cabinet with a sloped top and builds each one into that
 * cabinet's 3D model. CreateZone turns a zone name into a zone object that stores its compartment
 * sizes. ArtikelWerteBerechnen rebuilds the zone's settings list (WerteListe) and its template
 * list (VorlageWerteListe). KonstruktionBerechnen measures the real compartment from the seven
 * surrounding panels, using the static geometry helpers and the slope line. It then places panels,
 * drillings and connectors in the SlopedBackCabinet. Mittelseiten and Mittelböden split their
 * compartment and create one child zone per part through CreateZone, while the door and recess
 * zones wrap a single child. ArtikelWerteBerechnen must run before KonstruktionBerechnen (every
 * constructor calls it), because the build reads the divisions, child lists and materials prepared
 * there, and any exception during a build becomes a PartInfo marker on the cabinet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using graficInterface; //für Vector3

using Core;

namespace Core
{
    /// <summary>
    /// Beschreibt die Winkeleinstellungen des Fachs, was der Benutzer dafür machen muss
    /// </summary>
    internal static class ZoneFactory
    {
        //##############################################################################################################
        //### Global
        #region StaticmethodenUndWerte

        /// <summary>
        /// Aufzählung der möglichen Artikelzonen, die in ein Fach auf diesem Tree gelegt werden können
        /// </summary>
        public static class ZonenItem
        {
            /// <summary>
            /// Each value is also written as a literal case label in CreateZone and becomes the
            /// Name of the zone created for it. The container zones compare that Name with their
            /// pulldown's CurrentValue to decide whether to replace a child. If a value here is
            /// changed without changing the matching case label, CreateZone returns null for that
            /// entry.
            /// </summary>
            public static string ArtikelZone_Leer = "Leer";
            public static string ArtikelZone_Einlegeböden = "Einlegeböden";
            public static string ArtikelZone_Mittelseiten = "Mittelseiten";
            public static string ArtikelZone_Mittelböden = "Mittelböden";
            public static string ArtikelZone_Schiebetüren = "Schiebetüren";
            public static string ArtikelZone_Drehtür = "Drehtür";
            public static string ArtikelZone_Facheinrückung = "Facheinrückung";
            public static string ArtikelZone_gerade_Fachausstattung = "gerade Fachausstattung";
        }

        /// <summary>
        /// Liste mit allen Zonen Namen
        /// </summary>
        public static string[] ZoneNames = new string[] { ZonenItem.ArtikelZone_Leer,
                                                           ZonenItem.ArtikelZone_Einlegeböden,
                                                           ZonenItem.ArtikelZone_Mittelseiten,
                                                           ZonenItem.ArtikelZone_Mittelböden,
                                                           ZonenItem.ArtikelZone_Drehtür,
                                                           ZonenItem.ArtikelZone_Schiebetüren,
                                                           ZonenItem.ArtikelZone_Facheinrückung,
                                                           ZonenItem.ArtikelZone_gerade_Fachausstattung,
                                                         };

        /// <summary>
        /// Erzeugt bei der angegebenen Gruppe eine Artikelzone
        /// </summary>
        /// <param name="ArtikelZonenName">Name der Artikelzone</param>
        /// <param name="Gruppe">für die Aufteilungen Auswahlgruppe</param>
        public static IArtikelZone_DSH CreateZone(String ArtikelZonenName, String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
        {
            // Every branch passes the same six arguments to a constructor that stores them and at
            // once runs ArtikelWerteBerechnen, so the returned zone already has its settings lists
            // filled. A name with no matching label, including null, falls to the default branch
            // and yields null. A new zone type therefore needs a ZonenItem value, an entry in
            // ZoneNames and a case label here.
            switch (ArtikelZonenName)
            {
                case "Leer": return new Leer(Gruppe, FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                case "Einlegeböden": return new Einlegeböden(Gruppe, FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                case "Mittelseiten": return new Mittelseiten(Gruppe, FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                case "Mittelböden": return new Mittelböden(Gruppe, FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                // ZoneNames lists Drehtür before Schiebetüren, the opposite of the ZonenItem
                // order; that order only affects how the choices appear in the pulldowns, because
                // this switch matches by text.
                case "Drehtür": return new Drehtür(Gruppe, FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                case "Schiebetüren": return new Schiebetüren(Gruppe, FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                case "Facheinrückung": return new Facheinrückung(Gruppe, FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                case "gerade Fachausstattung": return new gerade_Fachausstattung(Gruppe, FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                // Callers that receive null here either skip the child (most container zones test
                // for null) or keep only the heading and pulldown in their settings.
                default: return null;
            }
        }

        /// <summary>
        /// Berechnet aus den Eckwerten die Berechneten Fachmaße
        /// </summary>
        /// <param name="MbMaterialStärke">Materialstärke Mittelboden</param>
        /// <param name="FachHöheVorne">Höhe vorne vom Schrank</param>
        /// <param name="FachHöheHinten">Höhe hinten vom Schrank</param>
        /// <param name="FachBreite">Schrankbreite</param>
        /// <param name="FachTiefeOben">Die Schranktiefe oben</param>
        /// <param name="FachTiefeUnten">Die Schranktiefe unten</param>
        /// <param name="Winkel">Neigungswinkel der Schräge in Grad</param>
        /// <returns>Die berechneten Fachmaße</returns>
        public static FachMaße_DSH CalculateShelfDimensions(float MbMaterialStärke, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten, float Winkel)
        {
            // Both angles are in degrees and are halved. With Winkel = 60, SchrägeWinkel is 30 and
            // VertikalWinkel is |60 − 90| / 2 = 15. Their tangents scale the material thickness in
            // the reductions below.
            float SchrägeWinkel = Winkel / 2;
            float VertikalWinkel = Math.Abs(Winkel - 90) / 2;

            // Front height and width lose one material thickness at each end. With thickness 19, a
            // front height of 2000 becomes 1962 and a width of 800 becomes 762.
            float FachHöheVorneNeu = FachHöheVorne - (2 * MbMaterialStärke);
            // Rear height loses one thickness plus thickness · tan(VertikalWinkel). With 19 and
            // 15° that is 19 + 5.09, so a rear height of 1000 becomes about 975.91.
            float FachHöheHintenNeu = FachHöheHinten - MbMaterialStärke - MbMaterialStärke * (float)Math.Tan(Math.Abs(VertikalWinkel) * Math.PI / 180);
            float FachBreiteNeu = FachBreite - (2 * MbMaterialStärke);
            // Upper depth loses thickness · tan(SchrägeWinkel): 19 · tan 30° ≈ 10.97, so 300
            // becomes about 289.03. Lower depth loses a flat thickness, so 600 becomes 581.
            float FachTiefeObenNeu = FachTiefeOben - MbMaterialStärke * (float)Math.Tan(SchrägeWinkel * Math.PI / 180);
            float FachTiefeUntenNeu = FachTiefeUnten - MbMaterialStärke;

            //Schräge auf global umschreiben

            float zStartSchrägeGlobal = MbMaterialStärke + FachHöheHintenNeu;
            // The slope positions are in cabinet coordinates. With the example numbers, zStart is
            // 19 + 975.91 = 994.91, zEnde is 2000 − 19 = 1981, yStart is 289.03 and yEnde is 581.
            float zEndeSchrägeGlobal = FachHöheVorne - MbMaterialStärke;
            float yStartSchrägeGlobal = FachTiefeObenNeu;
            float yEndeSchrägeGlobal = FachTiefeUntenNeu;


            // Winkel is stored as given, not halved. GetDepthAtHeight and GetHeightAtDepth later
            // combine this full angle with the front height and the upper and lower depth of the
            // FachMaße_DSH they read.
            return new FachMaße_DSH(FachHöheVorneNeu, FachHöheHintenNeu, FachBreiteNeu, FachTiefeObenNeu, FachTiefeUntenNeu,
                                    zStartSchrägeGlobal, zEndeSchrägeGlobal, yStartSchrägeGlobal, yEndeSchrägeGlobal, Winkel);
        }

        /// <summary>
        /// Berechnet die Fachmaße aus den umgebenden Bauteilen
        /// </summary>
        /// <param name="Basis">Fachmaße des Schranks</param>
        /// <param name="BtLinks">linker Boden</param>
        /// <param name="BtRechts">rechter Boden</param>
        /// <param name="BtObenGrade">gerader Deckel</param>
        /// <param name="BtObenSchräg">schräger Deckel</param>
        /// <param name="BtUnten">unterer Boden</param>
        /// <param name="BtVorne">vorderes Querbrett</param>
        /// <param name="BtHinten">hinteres Querbrett</param>
        /// <returns>Die berechneten Fachmaße</returns>
        public static FachMaße_DSH CalculateShelfMeasures(FachMaße_DSH Basis, Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
        {
            // The seven panels are checked in turn. The first null one shows a modal Windows Forms
            // message box and returns default(FachMaße_DSH), which has every field at 0. Callers
            // then get a zero-sized compartment instead of an exception, and the rebuild waits
            // until the user closes the box.
            if (BtLinks == null)
            {
                MessageBox.Show("Das linke Bauteil darf nicht null sein", "Fehler in FachMaße_DSH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return default(FachMaße_DSH);
            }
            if (BtRechts == null)
            {
                MessageBox.Show("Das rechte Bauteil darf nicht null sein", "Fehler in FachMaße_DSH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return default(FachMaße_DSH);
            }
            if (BtObenGrade == null)
            {
                MessageBox.Show("Der gerade Deckel darf nicht null sein", "Fehler in FachMaße_DSH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return default(FachMaße_DSH);
            }
            if (BtObenSchräg == null)
            {
                MessageBox.Show("Der schräge Deckel darf nicht null sein", "Fehler in FachMaße_DSH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return default(FachMaße_DSH);
            }
            if (BtUnten == null)
            {
                MessageBox.Show("Das untere Bauteil darf nicht null sein", "Fehler in FachMaße_DSH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return default(FachMaße_DSH);
            }
            if (BtVorne == null)
            {
                MessageBox.Show("Das vordere Bauteil darf nicht null sein", "Fehler in FachMaße_DSH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return default(FachMaße_DSH);
            }
            if (BtHinten == null)
            {
                MessageBox.Show("Das hintere Bauteil darf nicht null sein", "Fehler in FachMaße_DSH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return default(FachMaße_DSH);
            }

            // The cabinet is taken from the sloped lid's Board by a direct cast, which throws
            // InvalidCastException for any other board type. The KonstruktionBerechnen methods
            // below catch that. The slope angle is the absolute X rotation of the same lid, so −60
            // and 60 both give 60.
            SlopedBackCabinet prod = (SlopedBackCabinet)BtObenSchräg.Board;
            float Winkel = Math.Abs(BtObenSchräg.RotationX);

            // zUnten is the top face of the lower panel and zOben is the Z position of the
            // straight lid. yVorne is the front panel's Y plus its thickness. TiefeUnten is the
            // slope depth at the compartment floor, already clamped by GetDepthAtHeight to the
            // range 0 … cabinet lower depth.
            float zUnten = BtUnten.PositionZ + BtUnten.Thickness;
            float zOben = BtObenGrade.PositionZ;
            float yVorne = BtVorne.PositionY + BtVorne.Thickness;
            float TiefeUnten = GetDepthAtHeight(zUnten, prod);

            // Front height is taken at the front panel's depth and rear height at the floor depth.
            // Both are capped at zOben − zUnten inside GetHeightAtDepth. The check below keeps the
            // rear height at 0 or more.
            float FachHöheVorne = GetHeightAtDepth(yVorne, zUnten, zOben, prod);
            float FachHöheHinten = GetHeightAtDepth(TiefeUnten, zUnten, zOben, prod);
            if (FachHöheHinten < 0)
            {
                FachHöheHinten = 0;
            }
            // Width runs from the left panel's PositionX to the right panel's PositionX minus its
            // thickness. A side panel is therefore treated as filling [PositionX − Thickness,
            // PositionX], the same way Mittelseiten places its sides. Example: left at 19, right
            // at 819 and 19 thick give 781.
            float FachBreite = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
            // Upper depth is the slope depth at lid height minus the front offset, floored at 0
            // when the front lies behind the slope there. The lower depth below uses the floor
            // depth and has no floor, so it goes negative if yVorne exceeds TiefeUnten.
            float FachTiefeOben = GetDepthAtHeight(zOben, prod) - yVorne;
            if (FachTiefeOben < 0)
            {
                FachTiefeOben = 0;
            }
            float FachTiefeUnten = TiefeUnten - yVorne;

            // The four slope positions are copied unchanged from Basis, so every compartment,
            // however small, carries the cabinet-wide slope. Only the five sizes and the angle are
            // recomputed here.
            return new FachMaße_DSH(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten,
                                    Basis.zStartSchrägeGlobal, Basis.zEndeSchrägeGlobal, Basis.yStartSchrägeGlobal, Basis.yEndeSchrägeGlobal, Winkel);
        }

        /// <summary>
        /// Liefert die Fachtiefe auf der angegebenen Höhe
        /// </summary>
        /// <param name="Höhe">z Position</param>
        /// <param name="prod">Schrank mit Schräge</param>
        public static float GetDepthAtHeight(float Höhe, SlopedBackCabinet prod)
        {
            // Only cabinet-wide data is read here: the stored geometry, and the cabinet material's
            // Width used as thickness. The result is a depth in the same Y frame as the panels,
            // and callers turn it into a compartment depth by subtracting their own front Y.
            FachMaße_DSH maße = prod.shelfGeometry;
            float Materialstärke = prod.materialInfo.Width;
            float Winkel = maße.Winkel;
            // The slope is treated as the line z = SchrägeHöhe − y · tan(Winkel). SchrägeHöhe is
            // its height at depth 0: thickness plus stored front height plus upper depth ·
            // tan(Winkel).
            float SchrägeHöhe = Materialstärke + maße.FachHöheVorne + maße.FachTiefeOben * (float)Math.Tan(Winkel * Math.PI / 180);
            // Example with thickness 19, front height 1962, upper depth 289.03 and 45° (tan = 1):
            // SchrägeHöhe is 2270.03. At height 2000 the depth is 270.03. At 1000 it is 1270.03,
            // which is cut to the lower depth (say 581). At 2300 it is −29.97, which is raised to
            // 0.
            float Tiefe = (SchrägeHöhe - Höhe) / (float)Math.Tan(Winkel * Math.PI / 180);
            float Ergebnis = Tiefe;
            // The result is clamped to 0 … FachTiefeUnten. Heights below the slope end therefore
            // report the full lower depth, and heights above the slope report 0.
            if (Tiefe > maße.FachTiefeUnten)
            {
                Ergebnis = maße.FachTiefeUnten;
            }
            if (Ergebnis < 0)
            {
                Ergebnis = 0;
            }
            return Ergebnis;
        }

        /// <summary>
        /// Liefert die Fachhöhe an der angegebenen Tiefe
        /// </summary>
        /// <param name="Tiefe">y Position</param>
        /// <param name="zUnten">Unterkante des Fachs</param>
        /// <param name="zOben">Oberkante des Fachs</param>
        /// <param name="prod">Schrank mit Schräge</param>
        private static float GetHeightAtDepth(float Tiefe, float zUnten, float zOben, SlopedBackCabinet prod)
        {
            // The method is private, but the nested zone classes can call it; Facheinrückung uses
            // it with an absolute Y to size its virtual front. It reads the same cabinet data as
            // GetDepthAtHeight, so both describe one slope line.
            FachMaße_DSH maße = prod.shelfGeometry;
            float Materialstärke = prod.materialInfo.Width;
            float Winkel = maße.Winkel;
            float SchrägeHöhe = Materialstärke + maße.FachHöheVorne + maße.FachTiefeOben * (float)Math.Tan(Winkel * Math.PI / 180);
            // SchrägeTiefe is the depth at which the slope line reaches z = 0. (SchrägeTiefe −
            // Tiefe) · tan(Winkel) therefore equals SchrägeHöhe − Tiefe · tan(Winkel), the slope
            // height at the given depth.
            float SchrägeTiefe = SchrägeHöhe / (float)Math.Tan(Winkel * Math.PI / 180);
            float Höhe = (SchrägeTiefe - Tiefe) * (float)Math.Tan(Winkel * Math.PI / 180);
            // The slope height becomes a compartment height above zUnten, capped at zOben − zUnten
            // and floored at 0. With the numbers above, zUnten 19 and zOben 1981: depth 100 gives
            // 2170.03, which is over the lid, so the result is 1962. Depth 400 gives 1870.03 − 19
            // = 1851.03.
            float Ergebnis = Höhe - zUnten;
            if (zOben < Höhe)
            {
                Ergebnis = zOben - zUnten;
            }
            if (Ergebnis < 0)
            {
                Ergebnis = 0;
            }
            return Ergebnis;
        }

        /// <summary>
        /// Die berechneten Fachmaße
        /// </summary>
        public struct FachMaße_DSH
        {
            /// <summary>
            /// These are the five sizes of one compartment: front and rear height, width, and depth
            /// at the top and at the bottom. CalculateShelfDimensions fills them reduced by the
            /// material thickness, and CalculateShelfMeasures fills them from the surrounding
            /// panels.
            /// </summary>
            public float FachHöheVorne;
            public float FachHöheHinten;
            public float FachBreite;
            public float FachTiefeOben;
            public float FachTiefeUnten;
            /// <summary>
            /// These are the start and end of the slope in cabinet coordinates plus the full angle
            /// in degrees. CalculateShelfMeasures copies the four positions from its Basis
            /// argument. Mittelseiten and Mittelböden compare panel heights with
            /// zStartSchrägeGlobal to find panels that reach the slope.
            /// </summary>
            public float zStartSchrägeGlobal;
            public float zEndeSchrägeGlobal;
            public float yStartSchrägeGlobal;
            public float yEndeSchrägeGlobal;
            public float Winkel;

            /// <summary>
            /// Plain field-by-field copy. All ten parameters are float, so the argument order at
            /// each call must match the declaration exactly; a swap would not be caught by the
            /// compiler.
            /// </summary>
            public FachMaße_DSH(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten, float zStartSchrägeGlobal, float zEndeSchrägeGlobal, float yStartSchrägeGlobal, float yEndeSchrägeGlobal, float Winkel)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;
                this.zStartSchrägeGlobal = zStartSchrägeGlobal;
                this.zEndeSchrägeGlobal = zEndeSchrägeGlobal;
                this.yStartSchrägeGlobal = yStartSchrägeGlobal;
                this.yEndeSchrägeGlobal = yEndeSchrägeGlobal;
                this.Winkel = Winkel;
            }
        }

        #endregion
        //##############################################################################################################

        //##############################################################################################################
        //### Innere Artikelzonenklassen
        #region InnereArtikelzonen

        /// <summary>
        /// Liefert ein leeres Fach
        /// </summary>
        private class Leer : IArtikelZone_DSH
        {
            /// <summary>
            /// Set once from ZonenItem in the constructor. A parent compares it with its pulldown's
            /// CurrentValue and creates a new zone when they differ, which drops this instance and
            /// its settings.
            /// </summary>
            public String Name { get; set; }
            /// <summary>
            /// Compared with ArticleConfigurator.SelectedNodeKey during the build. Only when they
            /// match does this zone set the view target and view values.
            /// </summary>
            private String Gruppe; //Auswahlgruppe für die Aufteilung

            //Vom Benutzer angegebene Werten
            public float FachHöheVorne { get; set; }
            public float FachHöheHinten { get; set; }
            public float FachBreite { get; set; }
            public float FachTiefeOben { get; set; }
            public float FachTiefeUnten { get; set; }
            public float yFachStart { get; set; }

            //Vom Artikel errechnete Werte
            #region Berechnete ArtikelWerte

            /// <summary>
            /// Liste mit allen eindeutigen Werten
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// MusterKopie der WerteListe
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion

            //Methoden
            #region Beschreibung Methoden
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public Leer(String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                // The constructor stores the sizes and creates both lists before calling
                // ArtikelWerteBerechnen, which starts by clearing them and would fail on null
                // lists. ArticleTemplate.ApplySelections is called only after both lists hold
                // their first contents.
                Name = ZonenItem.ArtikelZone_Leer;
                this.Gruppe = Gruppe;

                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegebenwerden können
            /// </summary>
            /// <param name="FachHöheVorne">Höhe vorne vom Fach</param>
            public void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                // An empty compartment offers no settings. Both lists stay empty after every call,
                // so a parent that appends this zone's lists adds nothing for it beyond its own
                // heading and pulldown.
                WerteListe.Clear();
                VorlageWerteListe.Clear();
            }

            /// <summary>
            /// Erstellt auf der Konstruktionsoberfläche das Modell
            /// </summary>
            /// <param name="BtLinks">linker Boden</param>
            /// <param name="BtRechts">rechter Boden</param>
            /// <param name="BtObenGrade">gerader Deckel</param>
            /// <param name="BtObenSchräg">schräger Deckel</param>
            /// <param name="BtUnten">unterer Boden</param>
            /// <param name="BtVorne">vorderes Querbrett</param>
            /// <param name="BtHinten">hinteres Querbrett</param>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    // Only a SlopedBackCabinet is handled. For any other board, or none, the
                    // method returns before anything in the model or in the stored sizes changes.
                    if ((BtLinks.Board == null) || (BtLinks.Board.GetType() != typeof(SlopedBackCabinet)))
                    {
                        return;
                    }
                    SlopedBackCabinet prod = (SlopedBackCabinet)BtLinks.Board;
                    // Reference corner of the compartment: the left panel's X, the front panel's Y
                    // minus its thickness, and the top face of the lower panel. The other zones
                    // use the same corner for their view target and placements.
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, (BtVorne.PositionY - BtVorne.Thickness), (BtUnten.PositionZ + BtUnten.Thickness));

                    // The sizes are recomputed from the actual neighbour panels on every build and
                    // written back. After a build, the properties describe the built compartment
                    // rather than the values given at construction.
                    FachMaße_DSH FachMaße = ZoneFactory.CalculateShelfMeasures(prod.shelfGeometry, BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);

                    FachHöheVorne = FachMaße.FachHöheVorne;
                    FachHöheHinten = FachMaße.FachHöheHinten;
                    FachBreite = FachMaße.FachBreite;
                    FachTiefeOben = FachMaße.FachTiefeOben;
                    FachTiefeUnten = FachMaße.FachTiefeUnten;


                    #region Fachmaße für die Modverwaltung

                    // Only the zone whose group is selected sets the view target and the three
                    // view values: width, lower depth and front height. Every other zone leaves
                    // them unchanged.
                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = MittelPunktVorneInnen;
                        ArticleConfigurator.ViewAngleX = FachBreite;
                        ArticleConfigurator.ViewAngleY = FachTiefeUnten;
                        ArticleConfigurator.ViewAngleZ = FachHöheVorne;
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception in the build becomes a PartInfo entry in the board's Segments
                    // with the zone name and the exception message. It is placed at the left
                    // panel's X and Y and at the floor height, and sized by the last stored
                    // compartment sizes. The error is shown in the model and the exception does
                    // not reach the caller.
                    IPlacementItem prod = BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, BtLinks.PositionY, (BtUnten.PositionZ + BtUnten.Thickness));
                    prod.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, MittelPunktVorneInnen, FachHöheVorne, FachBreite, FachTiefeUnten, prod.Description));
                }

            }


            #endregion
        }

        /// <summary>
        /// Liefert Einlegeböden mit Fachteilern
        /// </summary>
        private class Einlegeböden : IArtikelZone_DSH
        {
            public String Name { get; set; }
            private String Gruppe; //Auswahlgruppe für die Aufteilung

            //Vom Benutzer angegebene Werten
            public float FachHöheVorne { get; set; }
            public float FachHöheHinten { get; set; }
            public float FachBreite { get; set; }
            public float FachTiefeOben { get; set; }
            public float FachTiefeUnten { get; set; }
            public float yFachStart { get; set; }

            //Vom Artikel errechnete Werte
            #region Berechnete ArtikelWerte

            /// <summary>
            /// Liste mit allen eindeutigen Werten
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// MusterKopie der WerteListe
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion


            /// <summary>
            /// Board set, material and front edge of the shelves. They are refreshed from the
            /// thickness and material pulldowns in ArtikelWerteBerechnen and again for every shelf
            /// in KonstruktionBerechnen, so they follow the latest choice.
            /// </summary>
            private ReportLayout PlaSetFachteiler;
            private DisplayItem PlaMatFachteiler;
            private ItemStyle KanteFachteiler;

            //Element für Löcher und Boden des Fachteilers
            private SettingItem aw_ÜS_Fachteiler;
            /// <summary>
            /// The division text (default "1:1") becomes a LinearDivision over the front height,
            /// minus shelf thickness. Its PartCount and Spacings decide how many shelves are placed
            /// and at which heights.
            /// </summary>
            private PanelInputField aw_LB_LtFachteiler;
            /// <summary>
            /// Only odd hole counts are offered. KonstruktionBerechnen moves the start of a group
            /// down by (count − 1) / 2 rasters, and for odd counts this integer division is exact.
            /// </summary>
            private string[] items_AnzBohrungen;
            private PulldownControl aw_PD_AnzBohrungen;

            /// <summary>
            /// The raster choices are 16 and then multiples of 32 up to 384. The selected text is
            /// parsed with Convert.ToInt32 when the model is built.
            /// </summary>
            private string[] items_RasterBohrungen;
            private PulldownControl aw_PD_RasterBohrungen;

            /// <summary>
            /// There are two parallel material sets. Which one is read depends on aw_PD_BodenDicke,
            /// and only that set is listed in WerteListe, while VorlageWerteListe always receives
            /// both.
            /// </summary>
            private PulldownControl aw_PD_MaterialTyp_19er;
            private PulldownControl aw_PD_Material_19er;
            private PulldownControl aw_PD_Bekantung_19er;
            private PulldownControl aw_PD_MaterialTyp_30er;
            private PulldownControl aw_PD_Material_30er;
            private PulldownControl aw_PD_Bekantung_30er;

            private PulldownControl aw_PD_BodenDicke;
            /// <summary>
            /// Setback of every shelf from the compartment front, 0 to 150, default 5. It moves
            /// each shelf back and shortens it by the same amount, and it pushes the front hole row
            /// back once it exceeds 30.
            /// </summary>
            public NumericInput aw_NB_RücksprungVorne;
            private PulldownControl aw_PD_Bodenträger;

            /// <summary>
            /// Index 0 of items_StangeUnterBoden means no rod. ArtikelWerteBerechnen tests against
            /// index 0 and KonstruktionBerechnen against index 1; with exactly two entries the two
            /// tests agree.
            /// </summary>
            private String item_EbOhneKleiderStange; 
            private String item_EbMitKleiderStange;
            private string[] items_StangeUnterBoden;
            private PulldownControl aw_PD_StangeUnterBoden;

            /// <summary>
            /// Indices 0, 1 and 2 pick half the compartment depth, half the shelf depth, or the
            /// value of aw_NB_AbstandStangeVonVkBoden. The numeric field is listed only for index
            /// 2.
            /// </summary>
            private string[] items_PositionDerStange;
            private PulldownControl aw_PD_PositionDerStange;
            private NumericInput aw_NB_AbstandStangeVonVkBoden;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public Einlegeböden(String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                // All controls are created once here and kept for the zone's lifetime.
                // ArtikelWerteBerechnen only decides which of them are listed, so a control that
                // is hidden and shown again keeps its value.
                Name = ZonenItem.ArtikelZone_Einlegeböden;
                this.Gruppe = Gruppe;

                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                #region W_Elemente anlegen
                #region String Fachteiler

                aw_ÜS_Fachteiler = new SettingItem("Einlegeböden auf Gruppenbohrung (in der Schräge immer nur 1 Loch)", Gruppe, true);

                aw_LB_LtFachteiler = new PanelInputField(Gruppe+"LtFachteiler", "Teilung der Einlegeböden", 
                                                              @"ArtikelZone\Fachteiler\EbTeilung", "1:1", 
                                                              Gruppe, true);

                // The pulldown defaults to "3" holes. Its text is parsed with Convert.ToInt32 in
                // KonstruktionBerechnen.
                items_AnzBohrungen = new string[5] { "1", "3", "5", "7", "9" };
                aw_PD_AnzBohrungen = new PulldownControl(Gruppe + "AnzBohrungen", "Anzahl Bohrungen je EB", 
                                                                   @"ArtikelZone\Fachteiler\AnzBohrungen", "", 
                                                                   items_AnzBohrungen, "3", Gruppe, true);

                // The raster pulldown defaults to "64". It gives the hole spacing used for
                // full-depth shelves; shelves that meet the slope get no raster.
                items_RasterBohrungen = new string[13] { "16", "32", "64", "96", "128", "160", "192", "224", "256", "288", "320", "352", "384" };
                aw_PD_RasterBohrungen = new PulldownControl(Gruppe + "RasterBohrungen", "Raster der Bohrungen",
                                                                   @"ArtikelZone\Fachteiler\RasterBohrungen", "",
                                                                   items_RasterBohrungen, "64", Gruppe, true);

                #region Bodenstärke und Material

                // The thickness choice selects between the 19 mm and the 30 mm board set in both
                // ArtikelWerteBerechnen and KonstruktionBerechnen, by exact comparison with the
                // MaterialDefaults items.
                aw_PD_BodenDicke = new PulldownControl(Gruppe + "FachteilerBodenDicke1", "Bodendicke",
                                                   @"ArtikelZone\Fachteiler\Bodendicke", "", MaterialDefaults.Fachteiler_Bodenstärke.itemList,
                                                   MaterialDefaults.Fachteiler_Bodenstärke.item_19er, Gruppe, true,
                                                   ItemCode.ItemCode21);

                aw_PD_MaterialTyp_19er = new PulldownControl(Gruppe + "FachteilerMaterialTyp1_19er", "Materialtyp",
                                          "", "", MaterialDefaults.MatTyp_Korpus19er.itemList,
                                          MaterialDefaults.MatTyp_Korpus19er.StdItem, Gruppe, true,
                                          ItemCode.ItemCode22);

                aw_PD_Material_19er = new PulldownControl(Gruppe + "FachteilerMaterial1_19er", "Material",
                                          @"ArtikelZone\Fachteiler\Material", "", null, null, Gruppe, true,
                                          ItemCode.ItemCode23);

                // PlaKor19er ties the material type pulldown to the material pulldown, and
                // KaKor19er below ties the type to the edge pulldown with a same-as-decor default.
                // Both 19 mm pulldowns are created with null item list and default and are handed
                // to these objects. The local references are not stored.
                BoardPulldownControls.Platten_Korpus_19er PlaKor19er = new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MaterialTyp_19er, aw_PD_Material_19er);

                aw_PD_Bekantung_19er = new PulldownControl(Gruppe + "FachteilerBekantung1_19er", "Bekantung",
                                           "", "", null, null, Gruppe, true, 
                                           ItemCode.ItemCode26);

                BoardPulldownControls.Kanten_Korpus_19er KaKor19er = new BoardPulldownControls.Kanten_Korpus_19er(
                                                                                aw_PD_MaterialTyp_19er, aw_PD_Bekantung_19er, BoardPulldownControls.StdWert_Kante.Dekorgleich);


                aw_PD_MaterialTyp_30er = new PulldownControl(Gruppe + "FachteilerMaterial1Typ_30er", "Materialtyp",
                                          @"ArtikelZone\Fachteiler\Material", "", MaterialDefaults.MatTyp_Korpus30er.itemList,
                                          MaterialDefaults.MatTyp_Korpus30er.StdItem, Gruppe, true,
                                          ItemCode.ItemCode24);

                aw_PD_Material_30er = new PulldownControl(Gruppe + "FachteilerMaterial1_30er", "Material",
                                          @"ArtikelZone\Fachteiler\Material", "", 
                                          MaterialDefaults.Platten_DBMS_30er.itemList,
                                          MaterialDefaults.Platten_DBMS_30er.StdItem, 
                                          Gruppe, true,
                                          ItemCode.ItemCode25);

                // Unlike the 19 mm set, the 30 mm material and edge pulldowns get their item lists
                // and defaults from MaterialDefaults directly before being tied to the type
                // pulldown.
                BoardPulldownControls.Platten_Korpus_30er PlaKor30er = new BoardPulldownControls.Platten_Korpus_30er(
                                                                                aw_PD_MaterialTyp_30er, aw_PD_Material_30er);

                aw_PD_Bekantung_30er = new PulldownControl(Gruppe + "FachteilerBekantung1_30er", "Bekantung",
                                           "", "",
                                           MaterialDefaults.Kanten_DBMS_30er.itemList,
                                           MaterialDefaults.DecorEntry, Gruppe, true,
                                           ItemCode.ItemCode27);

                BoardPulldownControls.Kanten_Korpus_30er KaKor30er = new BoardPulldownControls.Kanten_Korpus_30er(
                                                                                aw_PD_MaterialTyp_30er, aw_PD_Bekantung_30er, BoardPulldownControls.StdWert_Kante.Dekorgleich);
                #endregion


                // The setback range is 0 to 150, default 5. The value is used as a float in
                // positions and shelf depth and in the hole-row offsets.
                aw_NB_RücksprungVorne = new NumericInput(Gruppe + "FachteilerRücksprungVorne123", 
                                                                    "Rücksprung vorne (alle Fachteiler)",
                                                                    @"ArtikelZone\Fachteiler\RsVorne",
                                                                    5f, 0, 150, Gruppe, true);

                // The chosen support name is compared with three literal names to pick a height
                // offset for the holes. It is also passed to PartConnector.Connect for each shelf
                // and each side.
                aw_PD_Bodenträger = new PulldownControl(Gruppe + "FachteilerBodenträger1", "Bodenträger",
                                           "", @"ArtikelZone\Fachteiler\Bodenträger",
                                           MaterialDefaults.Bodenträger.itemList,
                                           MaterialDefaults.Bodenträger.StdItem, Gruppe, true,
                                           ItemCode.ItemCode28);

                #region Kleiderstange unter dem Boden
                item_EbOhneKleiderStange = "ohne"; 
                item_EbMitKleiderStange = "Schrankrohr Oval vernickelt matt";
                items_StangeUnterBoden = new string[2] { item_EbOhneKleiderStange, item_EbMitKleiderStange };

                aw_PD_StangeUnterBoden = new PulldownControl(Gruppe + "FachteilerStangeUnterBoden1",
                                                                    "Kleiderstange unter Boden", "",
                                                                    "", items_StangeUnterBoden, items_StangeUnterBoden[0], Gruppe, true);

                // These option texts are compared by index, not by text, in both methods, so their
                // order matters more than their wording.
                items_PositionDerStange = new string[3] { "Halbe Fachtiefe", "Halbe Bodentiefe", "Nach Angabe" };
                aw_PD_PositionDerStange = new PulldownControl(Gruppe + "FachteilerPositionDerStange1",
                                                                        "Position der Stange", "",
                                                                        @"ArtikelZone\Fachteiler",
                                                                        items_PositionDerStange, items_PositionDerStange[0], Gruppe, true);

                // The rod distance from the shelf front edge ranges from 10 to 999, default 150.
                // It is used only for the third position option.
                aw_NB_AbstandStangeVonVkBoden = new NumericInput(Gruppe + "FachteilerAbstStangeVonVkBoden1", "Abstand Stange von v.K. Boden",
                                                                    @"ArtikelZone\Fachteiler\Nach Angabe",
                                                                    150, 10, 999, Gruppe, true);

                #endregion
                #endregion
                #endregion

                ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegebenwerden können
            /// </summary>
            /// <param name="FachHöheVorne">Höhe vorne vom Fach</param>
            public void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                // Both lists are rebuilt on every call, so the order of the Add calls below is the
                // order in which the settings are listed.
                WerteListe.Clear();
                VorlageWerteListe.Clear();

                #region VorlageWerteListe fürs speichern der Vorlage
                // The template list always holds thickness, support and both complete material
                // sets, whatever thickness is currently chosen.
                VorlageWerteListe.Add(aw_PD_BodenDicke);
                VorlageWerteListe.Add(aw_PD_Bodenträger);

                VorlageWerteListe.Add(aw_PD_MaterialTyp_19er);
                VorlageWerteListe.Add(aw_PD_Material_19er);
                VorlageWerteListe.Add(aw_PD_Bekantung_19er);

                VorlageWerteListe.Add(aw_PD_MaterialTyp_30er);
                VorlageWerteListe.Add(aw_PD_Material_30er);
                VorlageWerteListe.Add(aw_PD_Bekantung_30er);
                #endregion

                WerteListe.Add(aw_ÜS_Fachteiler);

                #region Einlegeboden
                // The 30 mm option reads the Summary material of the 30 mm board; any other value
                // reads the Sidebar material of the 19 mm board. Only the material Width is needed
                // here, as the shelf thickness taken out of the division.
                if (aw_PD_BodenDicke.CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_30er)
                {
                    PlaSetFachteiler = BoardCatalog.GetBoard(aw_PD_Material_30er.CurrentValue);
                    PlaMatFachteiler = PlaSetFachteiler.Summary;
                    KanteFachteiler = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_30er.CurrentValue, PlaMatFachteiler);
                }
                else
                {
                    PlaSetFachteiler = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);
                    PlaMatFachteiler = PlaSetFachteiler.Sidebar;
                    KanteFachteiler = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_19er.CurrentValue, PlaMatFachteiler);
                }
                float MbMaterialStärke = PlaMatFachteiler.Width;
                #endregion

                WerteListe.Add(aw_LB_LtFachteiler);
                // The division is created on the first call and reparsed with TryParseDivision on
                // later calls. The same object survives changes of text, front height or
                // thickness, and KonstruktionBerechnen reads its Spacings and PartCount.
                if (aw_LB_LtFachteiler.Formatter == null)
                {
                    aw_LB_LtFachteiler.Formatter = new LinearDivision(aw_LB_LtFachteiler.Text2, FachHöheVorne, MbMaterialStärke);
                }
                else
                {
                    aw_LB_LtFachteiler.Formatter.TryParseDivision(aw_LB_LtFachteiler.Text2, FachHöheVorne, MbMaterialStärke);
                }

                WerteListe.Add(aw_PD_AnzBohrungen);

                WerteListe.Add(aw_PD_RasterBohrungen);


                WerteListe.Add(aw_PD_BodenDicke);
                // The material controls listed follow the thickness choice: the 19 mm option lists
                // the 19 mm set, and any other value lists the 30 mm set.
                if (aw_PD_BodenDicke.CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_19er)
                {
                    WerteListe.Add(aw_PD_MaterialTyp_19er);
                    WerteListe.Add(aw_PD_Material_19er);
                    WerteListe.Add(aw_PD_Bekantung_19er);
                }
                else
                {
                    WerteListe.Add(aw_PD_MaterialTyp_30er);
                    WerteListe.Add(aw_PD_Material_30er);
                    WerteListe.Add(aw_PD_Bekantung_30er);
                }

                #region Vorne/Hinten Bearbeitungen

                WerteListe.Add(aw_NB_RücksprungVorne);
                WerteListe.Add(aw_PD_Bodenträger);
                
                WerteListe.Add(aw_PD_StangeUnterBoden);
                // Position and distance are listed only when a rod is chosen, and the distance
                // only for the third position option. Controls that are not listed keep their last
                // value.
                if (aw_PD_StangeUnterBoden.CurrentValue != items_StangeUnterBoden[0])
                {
                    WerteListe.Add(aw_PD_PositionDerStange);
                    if (aw_PD_PositionDerStange.CurrentValue == items_PositionDerStange[2])
                    {
                        WerteListe.Add(aw_NB_AbstandStangeVonVkBoden);
                    }
                }
                #endregion
            }
                
            /// <summary>
            /// Erstellt auf der Konstruktionsoberfläche das Modell
            /// </summary>
            /// <param name="BtLinks">linker Boden</param>
            /// <param name="BtRechts">rechter Boden</param>
            /// <param name="BtObenGrade">gerader Deckel</param>
            /// <param name="BtObenSchräg">schräger Deckel</param>
            /// <param name="BtUnten">unterer Boden</param>
            /// <param name="BtVorne">vorderes Querbrett</param>
            /// <param name="BtHinten">hinteres Querbrett</param>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    if ((BtLinks.Board == null) || (BtLinks.Board.GetType() != typeof(SlopedBackCabinet)))
                    {
                        return;
                    }
                    SlopedBackCabinet prod = (SlopedBackCabinet)BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, (BtVorne.PositionY - BtVorne.Thickness), (BtUnten.PositionZ + BtUnten.Thickness));
                    // The front hole row is kept at least this far behind the shelf front edge.
                    // The shelf front lies at the setback, and the row lies at RsEnde_tmp from the
                    // compartment front.
                    float ZiehlLöcherAbstand = 15;

                    FachMaße_DSH FachMaße = ZoneFactory.CalculateShelfMeasures(prod.shelfGeometry, BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);

                    FachHöheVorne = FachMaße.FachHöheVorne;
                    FachHöheHinten = FachMaße.FachHöheHinten;
                    FachBreite = FachMaße.FachBreite;
                    FachTiefeOben = FachMaße.FachTiefeOben;
                    FachTiefeUnten = FachMaße.FachTiefeUnten;


                    #region Fachmaße für die Modverwaltung

                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = MittelPunktVorneInnen;
                        ArticleConfigurator.ViewAngleX = FachBreite;
                        ArticleConfigurator.ViewAngleY = FachTiefeUnten;
                        ArticleConfigurator.ViewAngleZ = FachHöheVorne;
                    }
                    #endregion

                    // The front hole row sits 45 behind the compartment front unless the setback
                    // exceeds 30; then it moves to setback + 15. Example: setback 5 keeps 45, and
                    // setback 40 gives 55.
                    float RsEnde_tmp = 45;
                    if (RsEnde_tmp - ZiehlLöcherAbstand < aw_NB_RücksprungVorne.Value)
                    {
                        RsEnde_tmp = aw_NB_RücksprungVorne.Value + ZiehlLöcherAbstand;
                    }

                    // RsEndeTmp is how far the rear hole row sits in front of the usable depth, 45
                    // by default. When lower depth minus setback is 200 or less, the front row
                    // moves to setback + 20 and the rear row to 25, or to 15 when that remainder
                    // is 100 or less. Example: depth 180, setback 5 gives front 25, rear 25; depth
                    // 90 gives rear 15.
                    float RsEndeTmp = 45;
                    if ((FachTiefeUnten - aw_NB_RücksprungVorne.Value) <= 200)
                    {
                        RsEnde_tmp = aw_NB_RücksprungVorne.Value + (ZiehlLöcherAbstand + 5);
                        RsEndeTmp = 25;
                        if ((FachTiefeUnten - aw_NB_RücksprungVorne.Value) <= 100)
                            RsEndeTmp = 15;
                    }

                    // This is a support-specific height offset that is subtracted from each hole
                    // height: 2.5 for Duplo, 8 for Sekura6, −9.5 for VB35 and 0 for any other
                    // name. The comparisons are exact string matches.
                    float bodenversatz = 0;
                    if (aw_PD_Bodenträger.CurrentValue == "Duplo")
                    {
                        bodenversatz = 2.5f;
                    }
                    if (aw_PD_Bodenträger.CurrentValue == "Sekura6")
                    {
                        bodenversatz = 8;
                    }
                    if (aw_PD_Bodenträger.CurrentValue == "VB35")
                    {
                        bodenversatz = -9.5f;
                    }

                    #region Einlegeboden
                    float MbMaterialStärke = 0;
                    if (aw_PD_BodenDicke.CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_30er)
                    {
                        PlaSetFachteiler = BoardCatalog.GetBoard(aw_PD_Material_30er.CurrentValue);
                        PlaMatFachteiler = PlaSetFachteiler.Summary;
                        KanteFachteiler = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_30er.CurrentValue, PlaMatFachteiler);
                    }
                    else
                    {
                        PlaSetFachteiler = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);
                        PlaMatFachteiler = PlaSetFachteiler.Sidebar;
                        KanteFachteiler = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_19er.CurrentValue, PlaMatFachteiler);
                    }
                    MbMaterialStärke = PlaMatFachteiler.Width;


                    // FachteilerX collects the bottom height of every shelf above the compartment
                    // floor; its int key is always 0 here. x_pos moves up the compartment by one
                    // spacing and then one shelf thickness per divider.
                    int WievieleFachteiler = 0;
                    List<KeyValuePair<int, float>> FachteilerX = new List<KeyValuePair<int, float>>(); //Status, x
                    float x_pos = 0;
                    // Count and raster come from the pulldown texts. The _tmp copies keep the
                    // chosen values because the loop overwrites anzLöcher and rasterLöcher for
                    // shelves that meet the slope.
                    int anzLöcher = Convert.ToInt32(aw_PD_AnzBohrungen.CurrentValue);
                    int anzLöcher_tmp = anzLöcher;
                    int rasterLöcher = Convert.ToInt32(aw_PD_RasterBohrungen.CurrentValue);
                    int rasterLöcher_tmp = rasterLöcher;
                    float BO_vonVorneTiefeOben = 0;
                    float BO_vonHintenTiefeUnten = FachTiefeUnten;

                    // With a null division, no holes and no shelves are created. The loop places
                    // one shelf per divider, PartCount in all; the last spacing is the free space
                    // above the top shelf, as in Mittelseiten and Mittelböden.
                    if (aw_LB_LtFachteiler.Formatter != null)
                    {
                        for (int i = 0; i < aw_LB_LtFachteiler.Formatter.PartCount; i++)
                        {
                            #region Fachteiler berechnen
                            // Example with spacings 600 and 600 and 19 mm shelves: the first shelf
                            // bottom is recorded at 600, and x_pos then stands at 619, its top
                            // face.
                            x_pos += aw_LB_LtFachteiler.Formatter.Spacings[i];
                            BO_vonVorneTiefeOben += aw_LB_LtFachteiler.Formatter.Spacings[i];
                            FachteilerX.Add(new KeyValuePair<int, float>(0, x_pos));
                            WievieleFachteiler++;

                            x_pos += MbMaterialStärke;
                            // This is the usable depth at the top face of the shelf, measured from
                            // the compartment front. The hole height is then reset to shelf bottom
                            // minus support offset: 619 − 2.5 − 19 = 597.5 for Duplo with the
                            // numbers above.
                            BO_vonHintenTiefeUnten = ZoneFactory.GetDepthAtHeight(MittelPunktVorneInnen.Z + x_pos, prod) - MittelPunktVorneInnen.Y;
                            BO_vonVorneTiefeOben = x_pos - bodenversatz - MbMaterialStärke;

                            // If the depth at this shelf is more than 1 short of the full lower
                            // depth, the slope cuts the compartment there and a single hole with
                            // no raster is drilled. Otherwise the chosen count and raster are
                            // used.
                            if (BO_vonHintenTiefeUnten + 1 < FachTiefeUnten)
                            {
                                anzLöcher = 1;
                                rasterLöcher = 0;
                            }
                            else
                            {
                                anzLöcher = anzLöcher_tmp;
                                rasterLöcher = rasterLöcher_tmp;
                                if (anzLöcher_tmp > 1)
                                {
                                    // The group start is lowered by (count − 1) / 2 rasters so
                                    // that the group spreads around the computed height. Example:
                                    // 3 holes on 64 start 64 lower, and 5 holes on 32 also start
                                    // 64 lower.
                                    BO_vonVorneTiefeOben -= ((anzLöcher_tmp - 1) / 2) * rasterLöcher_tmp;// berechnet Ziel Löcher von vorne
                                }
                            }

                            // Four hole groups per shelf: front and rear rows on the left panel
                            // from Side.Standard, and on the right panel from Side.Opposite.
                            // Heights and depths are turned into each panel's local frame by
                            // subtracting its PositionZ and PositionY. The rear row sits RsEndeTmp
                            // in front of the usable depth at this shelf.
                            new BufferPanel(BtLinks, MittelPunktVorneInnen.Z - BtLinks.PositionZ + BO_vonVorneTiefeOben, MittelPunktVorneInnen.Y - BtLinks.PositionY + RsEnde_tmp, 15, 5, anzLöcher, rasterLöcher, 0, Side.Standard);
                            new BufferPanel(BtLinks, MittelPunktVorneInnen.Z - BtLinks.PositionZ + BO_vonVorneTiefeOben, MittelPunktVorneInnen.Y - BtLinks.PositionY + BO_vonHintenTiefeUnten - RsEndeTmp, 15, 5, anzLöcher, rasterLöcher, 0, Side.Standard);
                            new BufferPanel(BtRechts, MittelPunktVorneInnen.Z - BtRechts.PositionZ + BO_vonVorneTiefeOben, MittelPunktVorneInnen.Y - BtRechts.PositionY + RsEnde_tmp, 15, 5, anzLöcher, rasterLöcher, 0, Side.Opposite);
                            new BufferPanel(BtRechts, MittelPunktVorneInnen.Z - BtRechts.PositionZ + BO_vonVorneTiefeOben, MittelPunktVorneInnen.Y - BtRechts.PositionY + BO_vonHintenTiefeUnten - RsEndeTmp, 15, 5, anzLöcher, rasterLöcher, 0, Side.Opposite);

                            #endregion
                        }
                    }
                    #endregion

                    #region Fachteiler berechnen und zeichnen
                    // temp numbers the shelves from 1 and forms the key Gruppe + "EB" + n. Keys
                    // stay stable while the number and order of shelves stay the same.
                    int temp = 0;
                    foreach (KeyValuePair<int, float> k in FachteilerX)
                    {
                        temp++;

                        #region Boden erstellen, in der Konstruktion ergänzen und im WerteSpeicher ablegen
                        // This style has no edge and is used for the rear, left and right edges.
                        // Only the front edge gets the chosen banding from KanteFachteiler.
                        ItemStyle bekT = new ItemStyle(0, 0, "keine", "keine", true);

                        // The material is looked up again for each shelf from the current
                        // thickness and material choice, the same way as in ArtikelWerteBerechnen.
                        if (aw_PD_BodenDicke.CurrentValue == MaterialDefaults.Fachteiler_Bodenstärke.item_30er)
                        {
                            PlaSetFachteiler = BoardCatalog.GetBoard(aw_PD_Material_30er.CurrentValue);
                            PlaMatFachteiler = PlaSetFachteiler.Summary;
                            KanteFachteiler = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_30er.CurrentValue, PlaMatFachteiler);
                        }
                        else
                        {
                            PlaSetFachteiler = BoardCatalog.GetBoard(aw_PD_Material_19er.CurrentValue);
                            PlaMatFachteiler = PlaSetFachteiler.Sidebar;
                            KanteFachteiler = BoardCatalog.GetEdgeBanding(aw_PD_Bekantung_19er.CurrentValue, PlaMatFachteiler);
                        }
                        List<Panel3> Fachteiler = new List<Panel3>();

                        // Shelf depth is the slope depth at the shelf's top face, from the
                        // compartment front, minus the setback, because the shelf starts that far
                        // behind the front. Example: depth 581 and setback 5 give 576.
                        float bodenY = ZoneFactory.GetDepthAtHeight(MittelPunktVorneInnen.Z + k.Value + PlaMatFachteiler.Width, prod);
                        bodenY = bodenY - MittelPunktVorneInnen.Y - aw_NB_RücksprungVorne.Value;
                        // Width is FachBreite − 1 and the shelf starts 0.5 right of the left
                        // panel, leaving 0.5 on each side. A 781 wide compartment gets a 780 shelf
                        // from 0.5 to 780.5.
                        Panel3 Boden1 = Panel3.GetOrCreate(prod, "Einlegeboden", Gruppe + "EB" + temp.ToString(), FachBreite - 1, bodenY,
                                                    PlaMatFachteiler, false, KanteFachteiler, bekT, bekT, bekT,
                                                    new Vector3(MittelPunktVorneInnen.X + 0.5f,
                                                                MittelPunktVorneInnen.Y + aw_NB_RücksprungVorne.Value,
                                                                MittelPunktVorneInnen.Z + k.Value),
                                                                Panel3.ZeroOrientation);
                        Fachteiler.Add(Boden1);
                        // Spacing text for PartConnector.Connect: the front row measured from the
                        // shelf front (RsEnde_tmp − setback), a literal 1, and the rear distance.
                        // Example: 45 − 5 and 45 give "40mm:1:45mm".
                        String RS_vonVorneTiefeOben = (RsEnde_tmp - aw_NB_RücksprungVorne.Value).ToString();
                        String RS_vonHintenTiefeUnten = RsEndeTmp.ToString();
                        String Größe = RS_vonVorneTiefeOben + "mm:1:" + RS_vonHintenTiefeUnten +"mm";

                        // Both sides are connected with the chosen support name and the same
                        // spacing text, once for the left panel and once for the right.
                        PartConnector.Connect(BtLinks, Boden1, Side.Standard, aw_PD_Bodenträger.CurrentValue, Größe);
                        PartConnector.Connect(BtRechts, Boden1, Side.Standard, aw_PD_Bodenträger.CurrentValue, Größe);


                        #region StangedurchFachteiler
                        // The rod and its fittings are added under each shelf only when the second
                        // rod option is chosen.
                        if (aw_PD_StangeUnterBoden.CurrentValue == items_StangeUnterBoden[1])
                        {
                            float abstandVonVorne = 0;
                            if (aw_PD_PositionDerStange.CurrentValue == items_PositionDerStange[0])
                            {
                                // Half the slope depth at the shelf bottom, from the compartment
                                // front, minus the setback gives a distance from the shelf front
                                // edge. Example: depth 581 and setback 5 give 285.5.
                                abstandVonVorne = (ZoneFactory.GetDepthAtHeight(MittelPunktVorneInnen.Z + k.Value, prod) - MittelPunktVorneInnen.Y) / 2 - Convert.ToSingle(aw_NB_RücksprungVorne.Value);
                            }
                            if (aw_PD_PositionDerStange.CurrentValue == items_PositionDerStange[1])
                            {
                                // Boden1.Height holds the shelf depth passed as bodenY above, so
                                // this is half the shelf depth.
                                abstandVonVorne = Boden1.Height / 2;
                            }
                            if (aw_PD_PositionDerStange.CurrentValue == items_PositionDerStange[2])
                            {
                                abstandVonVorne = aw_NB_AbstandStangeVonVkBoden.Value;
                            }

                            // The rod runs between the holders with 6.5 free at each end, length
                            // Width − 13. It sits at −46 below the shelf, the middle of the −31 …
                            // −61 band used by the drawings below.
                            new Piece(Boden1, "Schrankrohr", "silber", new Vector3(6.5f, abstandVonVorne, -46f), new Vector3(), Boden1.Width - 13, Piece.Konturen.KleiderStange30x15);

                            #region 2D Halter
                            new Piece(Boden1, "SL786DD", "SL786DD", "silber", new Vector3(0, abstandVonVorne, 0), new Vector3(0, 0, 0));
                            new Piece(Boden1, "SL786DD", "SL786DD", "silber", new Vector3(Boden1.Width, abstandVonVorne, 0), new Vector3(0, 0, 180));

                            // Holder holes are two thirds of the shelf thickness deep, about 12.67
                            // for 19. Two holes sit 10.5 in from each end (raster Width − 21) and
                            // are drilled from both faces.
                            float arch = (Boden1.Thickness / 3) * 2;
                            new BufferPanel(Boden1, 10.5f, abstandVonVorne, arch, 6, 2, Boden1.Width - 21, 0, Side.Standard);
                            new BufferPanel(Boden1, 10.5f, abstandVonVorne, arch, 6, 2, Boden1.Width - 21, 0, Side.Opposite);

                            // A middle support is added for every full 800 of width when the shelf
                            // is wider than 800, evenly spaced. Width 1700 gives 2 supports at
                            // 566.67 and 1133.33; exactly 800 gets none. The cast applies to Width
                            // before the integer division.
                            int MslAbstand = 800;
                            int anz = 0;
                            float abstMslTmp = 0;
                            if (Boden1.Width > MslAbstand)
                            {
                                anz = (int)Boden1.Width / MslAbstand;
                                abstMslTmp = Boden1.Width / (anz + 1);
                            }
                            for (int i = 0; i < anz; i++)
                            {
                                new Piece(Boden1, "MSL786DD", "MSL786DD", "silber", new Vector3((i + 1) * abstMslTmp, abstandVonVorne, 0), new Vector3(0, 0, 0));
                                new BufferPanel(Boden1, (i + 1) * abstMslTmp, abstandVonVorne, arch, 6, 1, 0, 0, Side.Standard);
                                new BufferPanel(Boden1, (i + 1) * abstMslTmp, abstandVonVorne, arch, 6, 1, 0, 0, Side.Opposite);
                            }

                            // For shelves thicker than 20, two screw pieces are added plus one per
                            // middle support, all at the origin.
                            if (Boden1.Thickness > 20)
                            {
                                new Piece(Boden1, "M6x35 Panhead", "", "", new Vector3(), new Vector3());
                                new Piece(Boden1, "M6x35 Panhead", "", "", new Vector3(), new Vector3());

                                for (int i = 0; i < anz; i++)
                                {
                                    new Piece(Boden1, "M6x35 Panhead", "", "", new Vector3(), new Vector3());
                                }
                            }
                            #endregion

                            // Section view: lines at −31 and −61 from 3.5 to FachBreite − 3.5,
                            // closed by end lines at both x positions. Two more lines are drawn at
                            // −36 and −56.
                            Boden1.annotations.SectionLines.Add(new DrawingPanel.Linie(Boden1, 3.5f, -31, FachBreite - 3.5f, -31));
                            Boden1.annotations.SectionLines.Add(new DrawingPanel.Linie(Boden1, 3.5f, -36, FachBreite - 3.5f, -36));
                            Boden1.annotations.SectionLines.Add(new DrawingPanel.Linie(Boden1, FachBreite - 3.5f, -31, FachBreite - 3.5f, -61));
                            Boden1.annotations.SectionLines.Add(new DrawingPanel.Linie(Boden1, FachBreite - 3.5f, -56, 3.5f, -56));
                            Boden1.annotations.SectionLines.Add(new DrawingPanel.Linie(Boden1, FachBreite - 3.5f, -61, 3.5f, -61));
                            Boden1.annotations.SectionLines.Add(new DrawingPanel.Linie(Boden1, 3.5f, -61, 3.5f, -31));


                            Boden1.annotations.SectionPoints.Add(new DrawingPanel.MessPunkt(FachBreite / 2, -31));
                            Boden1.annotations.SectionPoints.Add(new DrawingPanel.MessPunkt(FachBreite / 2, -61));

                            // Front view: two straight sides at abstandVonVorne ± 7.5 from −38.5
                            // to −53.5, a 15 high band around −46. Two entries with the longer
                            // Linie constructor are placed at the top and bottom of that band.
                            Boden1.annotations.FrontLines.Add(new DrawingPanel.Linie(Boden1, abstandVonVorne - 7.5f, -46, 15, 15, 180, 180));
                            Boden1.annotations.FrontLines.Add(new DrawingPanel.Linie(Boden1, abstandVonVorne - 7.5f, -38.5f, abstandVonVorne - 7.5f, -53.5f));
                            Boden1.annotations.FrontLines.Add(new DrawingPanel.Linie(Boden1, abstandVonVorne + 7.5f, -38.5f, abstandVonVorne + 7.5f, -53.5f));
                            Boden1.annotations.FrontLines.Add(new DrawingPanel.Linie(Boden1, abstandVonVorne - 7.5f, -61, 15, 15, 0, 180));


                            Boden1.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(abstandVonVorne, -31));
                            Boden1.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(abstandVonVorne, -61));

                            // Top view: three lines across the width at the rod centre and at ±
                            // 7.5, closed by end lines at 3.5 and FachBreite − 3.5, with one
                            // measuring point at the centre.
                            Boden1.annotations.TopLines.Add(new DrawingPanel.Linie(Boden1, 3.5f, abstandVonVorne + 7.5f, FachBreite - 3.5f, abstandVonVorne + 7.5f));
                            Boden1.annotations.TopLines.Add(new DrawingPanel.Linie(Boden1, 3.5f, abstandVonVorne, FachBreite - 3.5f, abstandVonVorne));
                            Boden1.annotations.TopLines.Add(new DrawingPanel.Linie(Boden1, 3.5f, abstandVonVorne - 7.5f, FachBreite - 3.5f, abstandVonVorne - 7.5f));
                            Boden1.annotations.TopLines.Add(new DrawingPanel.Linie(Boden1, 3.5f, abstandVonVorne + 7.5f, 3.5f, abstandVonVorne - 7.5f));
                            Boden1.annotations.TopLines.Add(new DrawingPanel.Linie(Boden1, FachBreite - 3.5f, abstandVonVorne + 7.5f, FachBreite - 3.5f, abstandVonVorne - 7.5f));

                            Boden1.annotations.TopPoints.Add(new DrawingPanel.MessPunkt(FachBreite / 2, abstandVonVorne));
                        }
                        #endregion

                        #endregion
                    }
                    #endregion
                }


                catch (Exception ex)
                {
                    // Same error path as in the other zones. A failure in any shelf ends the build
                    // of this zone at that point, so shelves and holes created before it stay in
                    // the model.
                    IPlacementItem prod = BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, BtLinks.PositionY, (BtUnten.PositionZ + BtUnten.Thickness));
                    prod.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, MittelPunktVorneInnen, FachHöheVorne, FachBreite, FachTiefeUnten, prod.Description));
                }

            }
        }

        /// <summary>
        /// Liefert Mittelseiten mit Fächern
        /// </summary>
        private class Mittelseiten : IArtikelZone_DSH
        {
            public String Name { get; set; }
            private String Gruppe; //Auswahlgruppe für die Aufteilung

            //Vom Benutzer angegebene Werten
            public float FachHöheVorne { get; set; }
            public float FachHöheHinten { get; set; }
            public float FachBreite { get; set; }
            public float FachTiefeOben { get; set; }
            public float FachTiefeUnten { get; set; }
            public float yFachStart { get; set; }

            //Vom Artikel errechnete Werte
            #region Berechnete ArtikelWerte

            /// <summary>
            /// Liste mit allen eindeutigen Werten
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// MusterKopie der WerteListe
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion

            //Element für die Mittelseiten
            private ReportLayout PlaSetMs;
            /// <summary>
            /// Set in ArtikelWerteBerechnen from the 19 mm material pulldown and used by
            /// KonstruktionBerechnen without another lookup. The build therefore relies on
            /// ArtikelWerteBerechnen having run after the last material change.
            /// </summary>
            private DisplayItem MsMaterial;

            private SettingItem aw_ÜS_FachAufteilung;

            /// <summary>
            /// Type, material and front edge are created with null item lists and defaults and are
            /// tied together through the BoardPulldownControls objects in the constructor.
            /// </summary>
            private PulldownControl aw_PD_MittelseitenMaterialTyp_19er;
            private PulldownControl aw_PD_MittelseitenMaterial_19er;

            private PulldownControl aw_PD_BekantungVorne_19er;

            private PulldownControl aw_PD_KorpusVerbinder_19er;

            /// <summary>
            /// The division runs over the compartment width, with the side thickness taken out.
            /// PartCount sides are placed, and PartCount + 1 compartments get a child zone.
            /// </summary>
            private PanelInputField aw_LB_LtMittelseiten;

            //Elemente der Mittelseiten

            private List<IArtikelZone_DSH> FachListe_ArtikelZonen;
            /// <summary>
            /// The three lists run in parallel, indexed by compartment from the left: heading, zone
            /// pulldown and child zone. They only grow. When the division later has fewer parts,
            /// the extra entries are kept and skipped, and they come back with their old choices if
            /// the count grows again.
            /// </summary>
            private List<SettingItem> FachListe_Überschriften; //für senkrechte Teilung
            private List<PulldownControl> FachListe_Pulldowns; //Innenausstattug für die Fächer

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public Mittelseiten(String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                // As in every zone, the controls are created before ArtikelWerteBerechnen, which
                // lists them and fills the child lists, and ArticleTemplate.ApplySelections runs
                // last.
                Name = ZonenItem.ArtikelZone_Mittelseiten;
                this.Gruppe = Gruppe;

                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                #region W_Elemente anlegen


                aw_ÜS_FachAufteilung = new SettingItem("Mittelseiten",Gruppe,true);

                // The division text defaults to "1:1" and is parsed over the width in
                // ArtikelWerteBerechnen.
                aw_LB_LtMittelseiten = new PanelInputField(Gruppe + "LtMittelSeiten", "Teilung der Mittelseiten",
                                                              @"KORPUS\Aufteilung\MS1", "1:1",
                                                              Gruppe, true);

                aw_PD_MittelseitenMaterialTyp_19er = new PulldownControl(Gruppe + "MittelseitenMaterialTyp", 
                                            "Materialtyp", "", "", null, null,
                                            Gruppe, true, ItemCode.ItemCode01);

                aw_PD_MittelseitenMaterial_19er = new PulldownControl(Gruppe + "MittelseitenMaterial", "Material",
                                          @"KORPUS\KorpusMaterial", "", null, null,
                                          Gruppe, true, 
                                          ItemCode.ItemCode02);

                // The linking objects are not stored; only the pulldowns are kept as fields.
                new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MittelseitenMaterialTyp_19er, aw_PD_MittelseitenMaterial_19er);

                aw_PD_BekantungVorne_19er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne",
                                                                  "Bekantung vorne",
                                                                   "", "", null, null,
                                                                   Gruppe, true, 
                                                                   ItemCode.ItemCode03);

                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelseitenMaterialTyp_19er, aw_PD_BekantungVorne_19er,
                                                           BoardPulldownControls.StdWert_Kante.Dekorgleich);
                #region Korpusverbinder Mittelboden

                // The connector choice defaults to
                // MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15. It is used for the
                // bottom and top connections of every side.
                aw_PD_KorpusVerbinder_19er = new PulldownControl(Gruppe+"KorpusVerbinderMittelseiten", "Korpusverbinder Mittelseiten",
                                          "", @"KORPUS\KVB", MaterialDefaults.KorpusVerbinder.itemList,
                                          MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true,
                                          ItemCode.ItemCode07);


                #endregion


                // The child lists start empty; the first ArtikelWerteBerechnen call fills them for
                // every compartment of the current division.
                FachListe_ArtikelZonen = new List<IArtikelZone_DSH>();
                FachListe_Überschriften = new List<SettingItem>();
                FachListe_Pulldowns = new List<PulldownControl>();

                #endregion

                ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                ArticleTemplate.ApplySelections(this);

            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegebenwerden können
            /// </summary>
            /// <param name="FachHöheVorne">Höhe vorne vom Fach</param>
            public void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe.Clear();
                VorlageWerteListe.Clear();

                #region VorlageWerteListe fürs speichern der Vorlage
                VorlageWerteListe.Add(aw_PD_MittelseitenMaterialTyp_19er);
                VorlageWerteListe.Add(aw_PD_MittelseitenMaterial_19er);
                VorlageWerteListe.Add(aw_PD_BekantungVorne_19er);
                VorlageWerteListe.Add(aw_PD_KorpusVerbinder_19er);
                #endregion

                #region Fa1Zonendaten
                // The side thickness is the Width of the board's Sidebar material. The same
                // material is used for the sides when the model is built.
                PlaSetMs = BoardCatalog.GetBoard(aw_PD_MittelseitenMaterial_19er.CurrentValue);
                MsMaterial = PlaSetMs.Sidebar;
                float MbMaterialStärke = MsMaterial.Width;
                #endregion


                WerteListe.Add(aw_ÜS_FachAufteilung);

                WerteListe.Add(aw_LB_LtMittelseiten);
                // The division is created on the first call and reparsed afterwards, as in the
                // other dividing zones, so it keeps its identity across changes.
                if (aw_LB_LtMittelseiten.Formatter == null)
                {
                    aw_LB_LtMittelseiten.Formatter = new LinearDivision(aw_LB_LtMittelseiten.Text2, FachBreite, MbMaterialStärke);
                }
                else
                {
                    aw_LB_LtMittelseiten.Formatter.TryParseDivision(aw_LB_LtMittelseiten.Text2, FachBreite, MbMaterialStärke);
                }

                WerteListe.Add(aw_PD_MittelseitenMaterialTyp_19er);
                WerteListe.Add(aw_PD_MittelseitenMaterial_19er);

                WerteListe.Add(aw_PD_BekantungVorne_19er);

                WerteListe.Add(aw_PD_KorpusVerbinder_19er);


                // Children are handled only for a valid division. The loop runs up to PartCount
                // inclusive, one compartment per spacing; for example PartCount 2 gives
                // compartments 0, 1 and 2.
                if (aw_LB_LtMittelseiten.Formatter.IsValid == true)
                {
                    for (int i = 0; i <= aw_LB_LtMittelseiten.Formatter.PartCount; i++)
                    {
                        // A known compartment keeps its heading and pulldown. Its child is
                        // replaced only when there is none or when the pulldown text differs from
                        // the child's Name, so settings inside an unchanged child are kept.
                        if (FachListe_ArtikelZonen.Count > i)
                        {
                            WerteListe.Add(FachListe_Überschriften[i]);
                            WerteListe.Add(FachListe_Pulldowns[i]);

                            // Each child gets its own spacing as width, together with the full
                            // heights and depths of this zone.
                            if (FachListe_ArtikelZonen[i] == null || FachListe_ArtikelZonen[i].Name != FachListe_Pulldowns[i].CurrentValue)
                            {
                                FachListe_ArtikelZonen[i] = ZoneFactory.CreateZone(FachListe_Pulldowns[i].CurrentValue, FachListe_Pulldowns[i].Unit,
                                                                                                            FachHöheVorne, FachHöheHinten, aw_LB_LtMittelseiten.Formatter.Spacings[i], FachTiefeOben, FachTiefeUnten);
                            }
                            // A null child, which comes from pulldown text that CreateZone does
                            // not know, adds nothing beyond its heading and pulldown.
                            if (FachListe_ArtikelZonen[i] != null)
                            {
                                FachListe_ArtikelZonen[i].ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, aw_LB_LtMittelseiten.Formatter.Spacings[i], FachTiefeOben, FachTiefeUnten);

                                WerteListe.AddRange(FachListe_ArtikelZonen[i].WerteListe);
                                VorlageWerteListe.AddRange(FachListe_ArtikelZonen[i].VorlageWerteListe);
                            }
                        }
                        else
                        {
                            // A new compartment gets a heading "n. Fach von links" and a pulldown
                            // defaulting to Leer, both in the subgroup Gruppe + "#Fach_n". The
                            // pulldown's Unit is passed on as the child's group, from which the
                            // child builds its own control keys.
                            FachListe_Überschriften.Add(new SettingItem((i + 1).ToString() + ". Fach von links", Gruppe + "#Fach_" + (i + 1).ToString(), true));
                            FachListe_Pulldowns.Add(new PulldownControl(Gruppe + "ArtikelZoneF" + (i + 1).ToString(), "Fachausstattung", "",
                                                                                  "ArtikelZone"
                                                                                  , ZoneNames, ZonenItem.ArtikelZone_Leer, Gruppe + "#Fach_" + (i + 1).ToString(), true));
                            WerteListe.Add(FachListe_Überschriften[i]);
                            WerteListe.Add(FachListe_Pulldowns[i]);

                            // The new child is created and its values computed right away, so its
                            // settings appear directly after its pulldown in WerteListe.
                            FachListe_ArtikelZonen.Add(ZoneFactory.CreateZone(FachListe_Pulldowns[i].CurrentValue, FachListe_Pulldowns[i].Unit,
                                                                                                            FachHöheVorne, FachHöheHinten, aw_LB_LtMittelseiten.Formatter.Spacings[i], FachTiefeOben, FachTiefeUnten));
                            FachListe_ArtikelZonen[i].ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, aw_LB_LtMittelseiten.Formatter.Spacings[i], FachTiefeOben, FachTiefeUnten);

                            WerteListe.AddRange(FachListe_ArtikelZonen[i].WerteListe);
                            VorlageWerteListe.AddRange(FachListe_ArtikelZonen[i].VorlageWerteListe);
                        }
                    }
                }
            }


            /// <summary>
            /// Erstellt auf der Konstruktionsoberfläche das Modell
            /// </summary>
            /// <param name="BtLinks">linker Boden</param>
            /// <param name="BtRechts">rechter Boden</param>
            /// <param name="BtObenGrade">gerader Deckel</param>
            /// <param name="BtObenSchräg">schräger Deckel</param>
            /// <param name="BtUnten">unterer Boden</param>
            /// <param name="BtVorne">vorderes Querbrett</param>
            /// <param name="BtHinten">hinteres Querbrett</param>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    if ((BtLinks.Board == null) || (BtLinks.Board.GetType() != typeof(SlopedBackCabinet)))
                    {
                        return;
                    }
                    SlopedBackCabinet prod = (SlopedBackCabinet)BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, (BtVorne.PositionY - BtVorne.Thickness), (BtUnten.PositionZ + BtUnten.Thickness));

                    FachMaße_DSH FachMaße = ZoneFactory.CalculateShelfMeasures(prod.shelfGeometry, BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);

                    FachHöheVorne = FachMaße.FachHöheVorne;
                    FachHöheHinten = FachMaße.FachHöheHinten;
                    FachBreite = FachMaße.FachBreite;
                    FachTiefeOben = FachMaße.FachTiefeOben;
                    FachTiefeUnten = FachMaße.FachTiefeUnten;

                    // This uses the same angle scheme as CalculateShelfDimensions: the full lid
                    // rotation, its half, and half of its difference from 90°. A 60° lid gives 30°
                    // and 15°.
                    float MittelseitenAbschnittNeigungswinkel = Math.Abs(BtObenSchräg.RotationX);
                    float SchrägeBlechwinkel = MittelseitenAbschnittNeigungswinkel / 2;
                    float vertikalwinkel_Blech = Math.Abs(MittelseitenAbschnittNeigungswinkel - 90)/2;

                    #region Fachmaße für die Modverwaltung

                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = MittelPunktVorneInnen;
                        ArticleConfigurator.ViewAngleX = FachBreite;
                        ArticleConfigurator.ViewAngleY = FachTiefeUnten;
                        ArticleConfigurator.ViewAngleZ = FachHöheVorne;
                    }
                    #endregion

                    List<Panel3> FachListe = new List<Panel3>();

                    #region Konstruktionsmerker
                    // x, y and z start at the compartment corner, and only x moves. The four
                    // distance values are 0, so each side spans exactly the front height and lower
                    // depth and starts at the corner.
                    float x = MittelPunktVorneInnen.X;
                    float y = MittelPunktVorneInnen.Y;
                    float z = MittelPunktVorneInnen.Z;
                    float YabstandVorne = 0;
                    float YabstandHinten = 0;
                    float ZabstandOben = 0;
                    float ZabstandUnten = 0;
                    // Rear, top and bottom edges get a plain raw style. Only the front gets the
                    // chosen banding, looked up against MsMaterial as set by the last
                    // ArtikelWerteBerechnen.
                    ItemStyle kk = new ItemStyle(0,0, "keine", "SPAN_ROH", true);
                    ItemStyle BekantungVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_19er.CurrentValue, MsMaterial);
                    ItemStyle BekantungHinten = kk;
                    ItemStyle BekantungOben = kk;
                    ItemStyle BekantungUnten = kk;
                    #endregion

                    if (aw_LB_LtMittelseiten.Formatter != null)
                    {
                        float TiefeOben = FachTiefeOben;
                        float TiefeUnten = FachTiefeUnten;
                        float HöheVorne = FachHöheVorne;
                        float HöheHinten = FachHöheHinten;
                        // One side is placed per divider. x moves by the spacing, then by the
                        // thickness, and the side is placed at the new x, so it fills the
                        // thickness just left of x, matching the width rule of
                        // CalculateShelfMeasures. Example: left panel at 19, spacing 381 and 19 mm
                        // give a side at 419 covering 400 to 419.
                        for (int i = 0; i < aw_LB_LtMittelseiten.Formatter.PartCount; i++)
                        {//alle Mittelseiten berechnen

                            x += aw_LB_LtMittelseiten.Formatter.Spacings[i];

                            x += MsMaterial.Width;

                            // Each side is front height high and lower depth deep in side
                            // orientation, keyed "MS" plus its index from 0.
                            Panel3 MS = Panel3.GetOrCreate(prod, (i + 1).ToString() + ". Mittelseite v.l.", "MS" + i.ToString(),
                                                                    HöheVorne + ZabstandUnten + ZabstandOben,
                                                                    TiefeUnten + YabstandVorne + YabstandHinten, MsMaterial, false,
                                                                    BekantungVorne, BekantungHinten, BekantungUnten, BekantungOben,
                                                                    new Vector3(x, y - YabstandVorne, z - ZabstandUnten),
                                                                    Panel3.SideOrientation);
                            FachListe.Add(MS);

                            #region Schräge an der Mittelseite
                            // Tiefenmaß pairs the side's Width with the upper depth, and Höhenmaß
                            // pairs the rear height with the side's Height. Both go into one
                            // ItemGroup on the side, which CabinetPart receives together with the
                            // raw edge style.
                            AnchoredItem Tiefenmaß = new AnchoredItem(MS.Width, TiefeOben);
                            Anchor Höhenmaß = new Anchor(HöheHinten, MS.Height);
                            ItemGroup Maßgruppe = new ItemGroup(MS);
                            Maßgruppe.Items.Add(Tiefenmaß);
                            Maßgruppe.Items.Add(Höhenmaß);
                            new CabinetPart(MS, Tiefenmaß, Höhenmaß, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Center, 0f, -2f, 4, "129", Side.Opposite, kk);
                            MS.anchor = new Vector3(5, 5, 5);
                            #endregion

                            #region Korpusverbinder
                            // Bottom connectors get an extra offset of 20 when the lower depth is
                            // under 200, and 0 otherwise.
                            PartConnector.ConnectByItem(BtUnten, MS, Side.Standard, aw_PD_KorpusVerbinder_19er.CurrentValue, 0, TiefeUnten < 200 ? 20 : 0);
                            // Top connectors are added only when the upper depth exceeds 40. They
                            // are offset by thickness · tan(half angle), so 19 · tan 30° ≈ 10.97
                            // for a 60° lid.
                            if (FachTiefeOben > 40)
                            {
                                PartConnector.ConnectByItem(BtObenGrade, MS, Side.Standard, aw_PD_KorpusVerbinder_19er.CurrentValue, 0, MsMaterial.Width * (float)Math.Tan(SchrägeBlechwinkel * Math.PI / 180));
                            }
                            #endregion

                            // The side's outline is switched off. Its bottom view gets a single
                            // line along the side's width at 0, with a measuring point at each
                            // end.
                            MS.annotations.ShowOutline = false;
                            MS.annotations.FrontLines.Add(new DrawingPanel.Linie(MS, 0, 0, 0, MS.Width));//bodenansicht
                            MS.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(0, 0));
                            MS.annotations.FrontPoints.Add(new DrawingPanel.MessPunkt(0, MS.Width));
                        }
                    }

                    #region Bohrungen im schrägen Deckel
                    // This drilling pass runs after all sides exist, so it covers every side
                    // created above.
                    foreach (Panel3 MS in FachListe)
                    {
                        float SchrägeLänge = 0;
                        float zStart = 0;
                        float zEnde = 0;
                        // For these sides the code treats PositionZ + Width as the top edge. A
                        // side whose top lies above the slope start gets holes in the sloped lid
                        // along the part of its height above zStartSchrägeGlobal.
                        if (MS.PositionZ + MS.Width > prod.shelfGeometry.zStartSchrägeGlobal)
                        {
                            if (MS.PositionZ > prod.shelfGeometry.zStartSchrägeGlobal)
                            {
                                zStart = MS.PositionZ;
                            }
                            else
                            {
                                zStart = prod.shelfGeometry.zStartSchrägeGlobal;
                            }
                            zEnde = MS.PositionZ + MS.Width;
                            // The height span divided by sin(angle) gives the length along the
                            // lid: 300 high at 30° gives 600.
                            SchrägeLänge = (zEnde - zStart) / (float)Math.Sin(MittelseitenAbschnittNeigungswinkel * Math.PI / 180);
                            // Spans shorter than 50 along the lid get no holes.
                            if (!(SchrägeLänge < 50))
                            {
                                int AnzahlBohrungen = 1;
                                float AbstandVomEnde = SchrägeLänge / 2;
                                float Raster = 0;
                                // Up to 200: one hole in the middle. Over 200 up to 400: two
                                // holes, 40 from each end. Over 400 up to 600: three holes, 60
                                // from the ends. Above 600: one hole per full 200, 70 from the
                                // ends, so 1000 gives 5.
                                if (SchrägeLänge > 200 && SchrägeLänge <= 400)
                                {
                                    AnzahlBohrungen = 2;
                                    AbstandVomEnde = 40;
                                }
                                else if (SchrägeLänge > 400 && SchrägeLänge <= 600)
                                {
                                    AnzahlBohrungen = 3;
                                    AbstandVomEnde = 60;
                                }
                                else if (SchrägeLänge > 600)
                                {
                                    AnzahlBohrungen = (int)SchrägeLänge / 200;
                                    AbstandVomEnde = 70;
                                }
                                // The raster spreads the remaining length evenly. 600 gives 3
                                // holes with raster (600 − 120) / 2 = 240, and 1000 gives 5 holes
                                // with raster (1000 − 140) / 4 = 215. A single hole keeps raster
                                // 0.
                                if (AnzahlBohrungen != 1)
                                {
                                    Raster = (SchrägeLänge - 2 * AbstandVomEnde) / (AnzahlBohrungen - 1);
                                }
                                // The position along the lid starts with the cabinet material
                                // Width times tan of the half vertical angle. It then adds the
                                // slope length skipped when the side starts above the slope start,
                                // and then the end distance.
                                float yPos = prod.materialInfo.Width * (float)Math.Tan(vertikalwinkel_Blech * Math.PI / 180);
                                if (zStart > prod.shelfGeometry.zStartSchrägeGlobal)
                                {
                                    yPos += (zStart - prod.shelfGeometry.zStartSchrägeGlobal) / (float)Math.Sin(MittelseitenAbschnittNeigungswinkel * Math.PI / 180);
                                }
                                yPos += AbstandVomEnde;
                                // The hole X is the side's centre, PositionX − Thickness / 2, in
                                // the lid's own frame.
                                float xPos = MS.PositionX - MS.Thickness / 2 - BtObenSchräg.PositionX;
                                // The position is measured from the lid's other end with Height −
                                // yPos and then moved by the group span, (count − 1) · Raster.
                                yPos = BtObenSchräg.Height - yPos - (AnzahlBohrungen - 1) * Raster;
                                // Drill depth is 15, or lid thickness minus 4 for lids thinner
                                // than 19, so a 16 mm lid gets 12.
                                float Bohrtiefe = 15;
                                if (BtObenSchräg.Thickness < 19)
                                {
                                    Bohrtiefe = BtObenSchräg.Thickness - 4;
                                }
                                new BufferPanel(BtObenSchräg, xPos, yPos, Bohrtiefe, 3, AnzahlBohrungen, Raster, 90, Side.Standard);
                            }
                        }
                    }
                    #endregion

                    #region Fächer zwischen den Mittelseiten
                    // This indexes FachListe_ArtikelZonen up to PartCount, so
                    // ArtikelWerteBerechnen must have run with the current division. A shorter
                    // list throws here, and the catch below reports it.
                    if (aw_LB_LtMittelseiten.Formatter.IsValid)
                    {
                        for (int i = 0; i <= aw_LB_LtMittelseiten.Formatter.PartCount; i++)
                        {
                            if (FachListe_ArtikelZonen[i] != null)
                            {
                                // Each compartment is framed by its neighbours: compartment 0 by
                                // the outer left panel, the last by the outer right one, and the
                                // others by the sides created above. Lid, bottom, front and back
                                // are shared.
                                Panel3 btL = i == 0 ? BtLinks : FachListe[i - 1];
                                Panel3 btR = i == aw_LB_LtMittelseiten.Formatter.PartCount ? BtRechts : FachListe[i];

                                FachListe_ArtikelZonen[i].KonstruktionBerechnen(btL, btR, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);
                            }
                        }
                    }
                    #endregion

                    foreach (Panel3 bt in FachListe)
                    {
                        // Every side created by this zone is tagged with the entry "Schräge
                        // Mittelseite" and the value 10.
                        bt.values.Add("Schräge Mittelseite", 10);
                    }
                }


                catch (Exception ex)
                {
                    // If the failure comes before the sides are placed, no sides exist. If it
                    // comes later, sides, holes and children built so far stay in the model.
                    IPlacementItem prod = BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, BtLinks.PositionY, (BtUnten.PositionZ + BtUnten.Thickness));
                    prod.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, MittelPunktVorneInnen, FachHöheVorne, FachBreite, FachTiefeUnten, prod.Description));
                }

            }
        }

        /// <summary>
        /// Liefert Schiebetüren
        /// </summary>
        private class Schiebetüren : IArtikelZone_DSH
        {
            public String Name { get; set; }
            private String Gruppe; //Auswahlgruppe für die Aufteilung

            //Vom Benutzer angegebene Werten
            public float FachHöheVorne { get; set; }
            public float FachHöheHinten { get; set; }
            public float FachBreite { get; set; }
            public float FachTiefeOben { get; set; }
            public float FachTiefeUnten { get; set; }
            public float yFachStart { get; set; }

            //Vom Artikel errechnete Werte
            #region Berechnete ArtikelWerte

            /// <summary>
            /// Liste mit allen eindeutigen Werten
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// MusterKopie der WerteListe
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion

            //Überschrift für die Schiebetüren
            private SettingItem aw_ÜS_FachAufteilung;
            //Klasse für die Schiebetüren
            private CabinetZones.Schiebetüren SchiebetürAZ;
            //Zweite Überschrift für die Fachausstattung
            private SettingItem aw_ÜS_Fachausstattung;
            //Pulldown für die Fachausstattung
            public PulldownControl aw_PD_ArtikelZone;
            //Artikelzone, die an der Innenseite der Schiebetüren hinzugefügt wird.
            private IArtikelZone_DSH ArtikelZone;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public Schiebetüren(String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                // The sliding-door part is a straight CabinetZones zone sized only by front
                // height, width and upper depth. The interior behind the doors is a separate child
                // chosen from ZoneNames.
                Name = ZonenItem.ArtikelZone_Schiebetüren;
                this.Gruppe = Gruppe;

                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                aw_ÜS_FachAufteilung = new SettingItem("Schiebetüren", Gruppe, true);
                // SchiebetürAZ is created with three sizes only; rear height and lower depth never
                // reach it.
                SchiebetürAZ = new CabinetZones.Schiebetüren(Gruppe, FachHöheVorne, FachBreite, FachTiefeOben);
                SchiebetürAZ.FachausstattungHinterTürenSetzen = false;//über diese Artikelzone wird die Fachausstattung der Türen gesteuert
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);//für die Berechnung des unteren Bereichs
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "",
                                                                                  "ArtikelZone", 
                                                                                  ZoneNames, ZonenItem.ArtikelZone_Leer,
                                                                                  Gruppe + "#Fach_1", true);

                ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegebenwerden können
            /// </summary>
            /// <param name="FachHöheVorne">Höhe vorne vom Fach</param>
            public void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe.Clear();
                VorlageWerteListe.Clear();

                //Artikelzone an der Seite der Schiebetüren
                SchiebetürAZ.ArtikelWerteBerechnen(FachHöheVorne, FachBreite, FachTiefeOben);
                // The door settings come first in both lists, followed by the heading and pulldown
                // for the interior and then the interior child's own settings.
                VorlageWerteListe.AddRange(SchiebetürAZ.VorlageWerteListe);
                WerteListe.AddRange(SchiebetürAZ.WerteListe);

                // The heading and pulldown use the subgroup Gruppe + "#Fach_1", and the pulldown's
                // Unit becomes the child's group.
                WerteListe.Add(aw_ÜS_Fachausstattung);
                WerteListe.Add(aw_PD_ArtikelZone);
                // The child is replaced only when missing or when its Name differs from the chosen
                // text; otherwise it is kept and just recomputed with the new sizes.
                if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                {
                    ArtikelZone = ZoneFactory.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit,
                                                                                                FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                }
                // An unknown choice leaves ArtikelZone null, and nothing further is listed.
                if (ArtikelZone != null)
                {
                    ArtikelZone.ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                    WerteListe.AddRange(ArtikelZone.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                }
            }

            /// <summary>
            /// Erstellt auf der Konstruktionsoberfläche das Modell
            /// </summary>
            /// <param name="BtLinks">linker Boden</param>
            /// <param name="BtRechts">rechter Boden</param>
            /// <param name="BtObenGrade">gerader Deckel</param>
            /// <param name="BtObenSchräg">schräger Deckel</param>
            /// <param name="BtUnten">unterer Boden</param>
            /// <param name="BtVorne">vorderes Querbrett</param>
            /// <param name="BtHinten">hinteres Querbrett</param>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    if ((BtLinks.Board == null) || (BtLinks.Board.GetType() != typeof(SlopedBackCabinet)))
                    {
                        return;
                    }
                    SlopedBackCabinet prod = (SlopedBackCabinet)BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, (BtVorne.PositionY - BtVorne.Thickness), (BtUnten.PositionZ + BtUnten.Thickness));

                    FachMaße_DSH FachMaße = ZoneFactory.CalculateShelfMeasures(prod.shelfGeometry, BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);

                    FachHöheVorne = FachMaße.FachHöheVorne;
                    FachHöheHinten = FachMaße.FachHöheHinten;
                    FachBreite = FachMaße.FachBreite;
                    FachTiefeOben = FachMaße.FachTiefeOben;
                    FachTiefeUnten = FachMaße.FachTiefeUnten;

                    #region Fachmaße für die Modverwaltung

                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = MittelPunktVorneInnen;
                        ArticleConfigurator.ViewAngleX = FachBreite;
                        ArticleConfigurator.ViewAngleY = FachTiefeUnten;
                        ArticleConfigurator.ViewAngleZ = FachHöheVorne;
                    }
                    #endregion

                    // The door part receives only the straight lid, wrapped in a one-element
                    // array, plus bottom, front and back. The sloped lid is not passed to it.
                    SchiebetürAZ.KonstruktionBerechnen(BtLinks, BtRechts, new Panel3[] { BtObenGrade }, BtUnten, BtVorne, BtHinten);

                    // Without an interior child, no virtual front is created.
                    if (ArtikelZone != null)
                    {
                        // The interior is built behind the doors. A front panel of front height ×
                        // width is placed at the door zone's yFachEinrückung and handed to the
                        // child as its front, so the child's reference corner and depths start
                        // there. The key Gruppe + "vFront" belongs to this zone.
                        Panel3 virtFront = Panel3.GetOrCreate(prod, "vFront", Gruppe + "vFront", FachHöheVorne, FachBreite, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(MittelPunktVorneInnen.X, SchiebetürAZ.yFachEinrückung, MittelPunktVorneInnen.Z), Panel3.FrontOrientation);
                        // The virtual front is hidden, cannot be selected and gets the Highlight
                        // joint kind.
                        virtFront.IsHidden = true; virtFront.IsSelectable = false; virtFront.Joint = SurfaceKind.Highlight;
                        ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, virtFront, BtHinten);                        
                    }

                }
                catch (Exception ex)
                {
                    IPlacementItem prod = BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, BtLinks.PositionY, (BtUnten.PositionZ + BtUnten.Thickness));
                    prod.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, MittelPunktVorneInnen, FachHöheVorne, FachBreite, FachTiefeUnten, prod.Description));
                }

            }

        }

        /// <summary>
        /// Liefert eine Drehtür
        /// </summary>
        private class Drehtür : IArtikelZone_DSH
        {
            public String Name { get; set; }
            private String Gruppe; //Auswahlgruppe für die Aufteilung

            //Vom Benutzer angegebene Werten
            public float FachHöheVorne { get; set; }
            public float FachHöheHinten { get; set; }
            public float FachBreite { get; set; }
            public float FachTiefeOben { get; set; }
            public float FachTiefeUnten { get; set; }
            public float yFachStart { get; set; }

            //Vom Artikel errechnete Werte
            #region Berechnete ArtikelWerte

            /// <summary>
            /// Liste mit allen eindeutigen Werten
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// MusterKopie der WerteListe
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion

            //Überschrift für die Drehtür
            private SettingItem aw_ÜS_FachAufteilung;
            //Klasse für die Drehtür
            private CabinetZones.Drehtür_MitFachausstattung DrehtürAZ;
            //Zweite Überschrift für die Fachausstattung
            private SettingItem aw_ÜS_Fachausstattung;
            //Pulldown für die Fachausstattung
            public PulldownControl aw_PD_ArtikelZone;
            //Artikelzone, die an der Innenseite der Drehtür hinzugefügt wird.
            private IArtikelZone_DSH ArtikelZone;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public Drehtür(String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                // Same structure as Schiebetüren, but the door part is a
                // CabinetZones.Drehtür_MitFachausstattung, and the interior child again comes from
                // this file's zones.
                Name = ZonenItem.ArtikelZone_Drehtür;
                this.Gruppe = Gruppe;

                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                aw_ÜS_FachAufteilung = new SettingItem("Drehtür", Gruppe, true);
                // Only front height, width and upper depth reach the door part. Its interior
                // switch is turned off, so the interior is controlled here.
                DrehtürAZ = new CabinetZones.Drehtür_MitFachausstattung(Gruppe, FachHöheVorne, FachBreite, FachTiefeOben);
                DrehtürAZ.FachausstattungHinterTürenSetzen = false;//über diese Artikelzone wird die Fachausstattung der Türen gesteuert
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);//für die Berechnung des unteren Bereichs
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "",
                                                                                  "ArtikelZone", 
                                                                                  ZoneNames, ZonenItem.ArtikelZone_Leer,
                                                                                  Gruppe + "#Fach_1", true);

                ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegebenwerden können
            /// </summary>
            /// <param name="FachHöheVorne">Höhe vorne vom Fach</param>
            public void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe.Clear();
                VorlageWerteListe.Clear();

                //Artikelzone an der Seite der Drehtür
                DrehtürAZ.ArtikelWerteBerechnen(FachHöheVorne, FachBreite, FachTiefeOben);
                // The door settings come first, then the interior heading, the pulldown and the
                // child's settings, in both lists.
                VorlageWerteListe.AddRange(DrehtürAZ.VorlageWerteListe);
                WerteListe.AddRange(DrehtürAZ.WerteListe);

                WerteListe.Add(aw_ÜS_Fachausstattung);
                WerteListe.Add(aw_PD_ArtikelZone);
                // The child is replaced only when missing or when renamed by the pulldown, so its
                // settings survive size changes.
                if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                {
                    ArtikelZone = ZoneFactory.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit,
                                                                                                FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                }
                if (ArtikelZone != null)
                {
                    ArtikelZone.ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                    WerteListe.AddRange(ArtikelZone.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                }
            }

            /// <summary>
            /// Erstellt auf der Konstruktionsoberfläche das Modell
            /// </summary>
            /// <param name="BtLinks">linker Boden</param>
            /// <param name="BtRechts">rechter Boden</param>
            /// <param name="BtObenGrade">gerader Deckel</param>
            /// <param name="BtObenSchräg">schräger Deckel</param>
            /// <param name="BtUnten">unterer Boden</param>
            /// <param name="BtVorne">vorderes Querbrett</param>
            /// <param name="BtHinten">hinteres Querbrett</param>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    if ((BtLinks.Board == null) || (BtLinks.Board.GetType() != typeof(SlopedBackCabinet)))
                    {
                        return;
                    }
                    SlopedBackCabinet prod = (SlopedBackCabinet)BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, (BtVorne.PositionY - BtVorne.Thickness), (BtUnten.PositionZ + BtUnten.Thickness));

                    FachMaße_DSH FachMaße = ZoneFactory.CalculateShelfMeasures(prod.shelfGeometry, BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);

                    FachHöheVorne = FachMaße.FachHöheVorne;
                    FachHöheHinten = FachMaße.FachHöheHinten;
                    FachBreite = FachMaße.FachBreite;
                    FachTiefeOben = FachMaße.FachTiefeOben;
                    FachTiefeUnten = FachMaße.FachTiefeUnten;

                    #region Fachmaße für die Modverwaltung

                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = MittelPunktVorneInnen;
                        ArticleConfigurator.ViewAngleX = FachBreite;
                        ArticleConfigurator.ViewAngleY = FachTiefeUnten;
                        ArticleConfigurator.ViewAngleZ = FachHöheVorne;
                    }
                    #endregion

                    // The hinged door receives the straight lid as a one-element array together
                    // with bottom, front and back panels.
                    DrehtürAZ.KonstruktionBerechnen(BtLinks, BtRechts, new Panel3[] { BtObenGrade }, BtUnten, BtVorne, BtHinten);

                    if (ArtikelZone != null)
                    {
                        // As with the sliding doors, the interior child gets a hidden virtual
                        // front at the door zone's yFachEinrückung, keyed Gruppe + "vFront", as
                        // its front panel.
                        Panel3 virtFront = Panel3.GetOrCreate(prod, "vFront", Gruppe + "vFront", FachHöheVorne, FachBreite, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(MittelPunktVorneInnen.X, DrehtürAZ.yFachEinrückung, MittelPunktVorneInnen.Z), Panel3.FrontOrientation);
                        virtFront.IsHidden = true; virtFront.IsSelectable = false; virtFront.Joint = SurfaceKind.Highlight;
                        ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, virtFront, BtHinten);
                    }

                }
                catch (Exception ex)
                {
                    IPlacementItem prod = BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, BtLinks.PositionY, (BtUnten.PositionZ + BtUnten.Thickness));
                    prod.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, MittelPunktVorneInnen, FachHöheVorne, FachBreite, FachTiefeUnten, prod.Description));
                }

            }

        }

        /// <summary>
        /// Liefert Mittelböden
        /// </summary>
        private class Mittelböden : IArtikelZone_DSH
        {
            public String Name { get; set; }
            private String Gruppe; //Auswahlgruppe für die Aufteilung

            //Vom Benutzer angegebene Werten
            public float FachHöheVorne { get; set; }
            public float FachHöheHinten { get; set; }
            public float FachBreite { get; set; }
            public float FachTiefeOben { get; set; }
            public float FachTiefeUnten { get; set; }
            public float yFachStart { get; set; }

            //Vom Artikel errechnete Werte
            #region Berechnete ArtikelWerte

            /// <summary>
            /// Liste mit allen eindeutigen Werten
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// MusterKopie der WerteListe
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion

            //Element für die Mittelböden
            private ReportLayout PlaSetMb;
            /// <summary>
            /// MbMaterial is set from the thickness choice in ArtikelWerteBerechnen.
            /// KonstruktionBerechnen sets it again and replaces it with a virtual material for
            /// virtual dividers.
            /// </summary>
            private DisplayItem MbMaterial;
            /// <summary>
            /// Raw edge style, created fresh on each build and used as the default for all four
            /// edges.
            /// </summary>
            private ItemStyle kk;

            private SettingItem aw_ÜS_FachAufteilung;

            /// <summary>
            /// There are three divider kinds: a real board, and two hidden dividers counted as 19
            /// or 0 thick. Only a real board lists material settings and gets connectors.
            /// </summary>
            private string item_MbTyp_MittelBoden;
            private string item_MbTyp_Virtuell_19er;
            private string item_MbTyp_Virtuell_0er;
            private string[] items_MbTyp;
            private PulldownControl aw_PD_MbTyp;            
            
            /// <summary>
            /// The three thickness labels pick the 19, 30 or 40 mm board set. They are compared by
            /// exact text in both methods.
            /// </summary>
            private string item_MatDicke_19er;
            private string item_MatDicke_30er;
            private string item_MatDicke_40er;
            private string[] items_MaterialDicke;
            private PulldownControl aw_PD_MaterialDicke;
                       
            /// <summary>
            /// Each thickness has its own six pulldowns: type, material and four edges. Only the
            /// set matching the thickness choice is listed.
            /// </summary>
            private PulldownControl aw_PD_MittelbödenMaterialTyp_19er;
            private PulldownControl aw_PD_MittelbödenMaterial_19er;
            private PulldownControl aw_PD_BekantungVorne_19er;
            private PulldownControl aw_PD_BekantungHinten_19er;
            private PulldownControl aw_PD_BekantungLinks_19er;
            private PulldownControl aw_PD_BekantungRechts_19er;
            

            private PulldownControl aw_PD_MittelbödenMaterialTyp_30er;
            private PulldownControl aw_PD_MittelbödenMaterial_30er;
            private PulldownControl aw_PD_BekantungVorne_30er;
            private PulldownControl aw_PD_BekantungHinten_30er;
            private PulldownControl aw_PD_BekantungLinks_30er;
            private PulldownControl aw_PD_BekantungRechts_30er;
            

            private PulldownControl aw_PD_MittelbödenMaterialTyp_40er;
            private PulldownControl aw_PD_MittelbödenMaterial_40er;
            private PulldownControl aw_PD_BekantungVorne_40er;
            private PulldownControl aw_PD_BekantungHinten_40er;
            private PulldownControl aw_PD_BekantungLinks_40er;
            private PulldownControl aw_PD_BekantungRechts_40er;


            private PulldownControl aw_PD_KorpusVerbinder;

            /// <summary>
            /// The division runs over the front height and places PartCount boards from the bottom
            /// up, giving PartCount + 1 stacked compartments.
            /// </summary>
            private PanelInputField aw_LB_LtMittelböden;

            //Elemente fürs Einlegegfach

            private List<IArtikelZone_DSH> FachListe_ArtikelZonen;
            private List<SettingItem> FachListe_Überschriften; //für senkrechte Teilung
            /// <summary>
            /// The lists run in parallel, indexed by compartment from the bottom. As in
            /// Mittelseiten, they only grow and keep entries beyond the current division.
            /// </summary>
            private List<PulldownControl> FachListe_Pulldowns; //Innenausstattug für die Fächer

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public Mittelböden(String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                Name = ZonenItem.ArtikelZone_Mittelböden;
                this.Gruppe = Gruppe;

                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                #region W_Elemente anlegen


                aw_ÜS_FachAufteilung = new SettingItem("Mittelböden", Gruppe, true);

                aw_LB_LtMittelböden = new PanelInputField(Gruppe + "LtMittelBöden", "Teilung der Mittelböden",
                                                              @"KORPUS\Aufteilung\MB1", "1:1",
                                                              Gruppe, true);
                #region Mittelbodentyp

                // Default is a real board. The two virtual kinds are compared by exact text in
                // both methods.
                item_MbTyp_MittelBoden = "Mittelboden";
                item_MbTyp_Virtuell_19er = "Virtueller Teiler 19mm";
                item_MbTyp_Virtuell_0er = "Virtueller Teiler 0mm";
                items_MbTyp = new string[3] { item_MbTyp_MittelBoden, item_MbTyp_Virtuell_19er, item_MbTyp_Virtuell_0er };
                aw_PD_MbTyp = new PulldownControl(Gruppe + "MittelbodenTyp", "Mittelbodentyp",
                                                            "", "",
                                                            items_MbTyp, item_MbTyp_MittelBoden, Gruppe, true);
                #endregion
                #region Materialstärke

                // The labels are only compared with the pulldown value. The board Width used for
                // thickness still comes from the selected material.
                item_MatDicke_19er = "ca. 19mm";
                item_MatDicke_30er = "25 - 30mm";
                item_MatDicke_40er = "ca. 38mm";
                items_MaterialDicke = new string[3] { item_MatDicke_19er, item_MatDicke_30er, item_MatDicke_40er};
                aw_PD_MaterialDicke = new PulldownControl(Gruppe + "MaterialStärke", "MaterialStärke",
                                                            @"BGREZUSCHNITT\Dicke", "",
                                                            items_MaterialDicke, items_MaterialDicke[0], Gruppe, true);

                #endregion
                // The 19 mm type and material pulldowns carry item codes. The 30 and 40 mm sets
                // below are created without them.
                aw_PD_MittelbödenMaterialTyp_19er = new PulldownControl(Gruppe+"MittelbödenMaterialTyp", "MittelbödenmaterialTyp",
                                          "", "", MaterialDefaults.MatTyp_Korpus19er.itemList,
                                          MaterialDefaults.MatTyp_Korpus19er.StdItem, Gruppe, true,
                                          ItemCode.ItemCode01);

                aw_PD_MittelbödenMaterial_19er = new PulldownControl(Gruppe + "MittelbödenMaterial", "Mittelbödenmaterial",
                                          @"KORPUS\KorpusMaterial", "", null, null,
                                          Gruppe, true, ItemCode.ItemCode02);

                new BoardPulldownControls.Platten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_MittelbödenMaterial_19er);

                // The front edge defaults to the decor entry, and rear, left and right edges to
                // the none entry. Each edge pulldown is tied to the type pulldown of its set.
                aw_PD_BekantungVorne_19er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne", 
                                                                          "Bekantung vorne",
                                                                          "", "", MaterialDefaults.Kanten_DBMS_19er.itemList,
                                                                          MaterialDefaults.DecorEntry, 
                                                                          Gruppe, true,
                                                                          ItemCode.ItemCode03);

                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_BekantungVorne_19er,
                                                            BoardPulldownControls.StdWert_Kante.Dekorgleich);

                aw_PD_BekantungHinten_19er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten", "Bekantung hinten",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_19er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_BekantungHinten_19er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungLinks_19er = new PulldownControl(Gruppe + "MittelbodenBekantungLinks", "Bekantung links",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_19er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_BekantungLinks_19er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungRechts_19er = new PulldownControl(Gruppe + "MittelbodenBekantungRechts", "Bekantung rechts",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_19er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_19er(aw_PD_MittelbödenMaterialTyp_19er, aw_PD_BekantungRechts_19er, BoardPulldownControls.StdWert_Kante.KeineKante);

                // The 30 mm and 40 mm sets repeat the 19 mm pattern with their own item lists from
                // MaterialDefaults and keys ending in _30er or _40er.
                aw_PD_MittelbödenMaterialTyp_30er = new PulldownControl(Gruppe + "MittelbödenMaterialTyp_30er", "MittelbödenmaterialTyp",
                                          "", "", MaterialDefaults.MatTyp_Korpus30er.itemList,
                                          MaterialDefaults.MatTyp_Korpus30er.StdItem, Gruppe, true);

                aw_PD_MittelbödenMaterial_30er = new PulldownControl(Gruppe + "MittelbödenMaterial_30er", "Mittelbödenmaterial",
                                                                               @"KORPUS\KorpusMaterial", "", null, null,
                                                                               Gruppe, true);

                new BoardPulldownControls.Platten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_MittelbödenMaterial_30er);

                aw_PD_BekantungVorne_30er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne_30er", "Bekantung vorne",
                                                                          "", "", MaterialDefaults.Kanten_DBMS_30er.itemList,
                                                                          MaterialDefaults.DecorEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_BekantungVorne_30er,
                                                            BoardPulldownControls.StdWert_Kante.Dekorgleich);

                aw_PD_BekantungHinten_30er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten_30er", "Bekantung hinten",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_30er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_BekantungHinten_30er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungLinks_30er = new PulldownControl(Gruppe + "MittelbodenBekantungLinks_30er", "Bekantung links",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_30er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_BekantungLinks_30er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungRechts_30er = new PulldownControl(Gruppe + "MittelbodenBekantungRechts_30er", "Bekantung rechts",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_30er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_30er(aw_PD_MittelbödenMaterialTyp_30er, aw_PD_BekantungRechts_30er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_MittelbödenMaterialTyp_40er = new PulldownControl(Gruppe + "MittelbödenMaterialTyp_40er", "MittelbödenmaterialTyp",
                                          "", "", MaterialDefaults.MatTyp_Korpus40er.itemList,
                                          MaterialDefaults.MatTyp_Korpus40er.StdItem, Gruppe, true);

                aw_PD_MittelbödenMaterial_40er = new PulldownControl(Gruppe + "MittelbödenMaterial_40er", "Mittelbödenmaterial",
                                                                               @"KORPUS\KorpusMaterial", "", null, null,
                                                                               Gruppe, true);

                new BoardPulldownControls.Platten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_MittelbödenMaterial_40er);

                aw_PD_BekantungVorne_40er = new PulldownControl(Gruppe + "MittelseitenBekantungVorne_40er", "Bekantung vorne",
                                                                          "", "", MaterialDefaults.Kanten_DBMS_40er.itemList,
                                                                          MaterialDefaults.DecorEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_BekantungVorne_40er,
                                                            BoardPulldownControls.StdWert_Kante.Dekorgleich);

                aw_PD_BekantungHinten_40er = new PulldownControl(Gruppe + "MittelseitenBekantungHinten_40er", "Bekantung hinten",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_40er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_BekantungHinten_40er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungLinks_40er = new PulldownControl(Gruppe + "MittelbodenBekantungLinks_40er", "Bekantung links",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_40er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_BekantungLinks_40er, BoardPulldownControls.StdWert_Kante.KeineKante);

                aw_PD_BekantungRechts_40er = new PulldownControl(Gruppe + "MittelbodenBekantungRechts_40er", "Bekantung rechts",
                                                                 "", "", MaterialDefaults.Kanten_DBMS_40er.itemList,
                                                                 MaterialDefaults.NoneEntry, Gruppe, true);
                new BoardPulldownControls.Kanten_Korpus_40er(aw_PD_MittelbödenMaterialTyp_40er, aw_PD_BekantungRechts_40er, BoardPulldownControls.StdWert_Kante.KeineKante);
                
                #region Korpusverbinder Mittelboden               

                // A single connector choice serves all thicknesses. It is used only for real
                // boards whose position check passes.
                aw_PD_KorpusVerbinder = new PulldownControl(Gruppe + "KorpusVerbinderMittelböden", "Korpusverbinder Mittelböden",
                                          "", @"KORPUS\KVB", MaterialDefaults.KorpusVerbinder.itemList,
                                          MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15, Gruppe, true,
                                          ItemCode.ItemCode07);


                #endregion


                
                #region senkrechte Mittelböden

                FachListe_ArtikelZonen = new List<IArtikelZone_DSH>();
                FachListe_Überschriften = new List<SettingItem>();
                FachListe_Pulldowns = new List<PulldownControl>();

                #endregion
                #endregion

                // As in the other zones, the first ArtikelWerteBerechnen call builds the division
                // and the per-compartment children before ApplySelections runs.
                ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegebenwerden können
            /// </summary>
            /// <param name="FachHöheVorne">Höhe vorne vom Fach</param>
            public void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe.Clear();
                VorlageWerteListe.Clear();

                #region VorlageWerteListe fürs speichern der Vorlage
                // The template list holds only the 19 mm set and the connector, followed by the
                // children's template entries added below.
                VorlageWerteListe.Add(aw_PD_MittelbödenMaterialTyp_19er);
                VorlageWerteListe.Add(aw_PD_MittelbödenMaterial_19er);
                VorlageWerteListe.Add(aw_PD_BekantungVorne_19er);
                VorlageWerteListe.Add(aw_PD_KorpusVerbinder);
                #endregion

                #region Fa1Zonendaten
                // 19 mm reads the Sidebar material, 30 mm the Summary material and 40 mm the Notes
                // material. If the text matches none of the three, MbMaterial keeps its value from
                // the previous call.
                if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                {
                    PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_19er.CurrentValue);
                    MbMaterial = PlaSetMb.Sidebar;
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                {
                    PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_30er.CurrentValue);
                    MbMaterial = PlaSetMb.Summary;
                }
                else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                {
                    PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_40er.CurrentValue);
                    MbMaterial = PlaSetMb.Notes;
                }
                float MbMaterialStärke = MbMaterial.Width;
                // For the division, virtual dividers count as 19 or 0 whatever board is chosen, so
                // a 0 mm divider takes no height from the compartments.
                if (aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_19er)
	            {
                    MbMaterialStärke = 19;
	            }
                if (aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er)
                {
                    MbMaterialStärke = 0;
                }
                #endregion


                WerteListe.Add(aw_ÜS_FachAufteilung);

                WerteListe.Add(aw_LB_LtMittelböden);
                // The division is created once and reparsed afterwards, over the front height with
                // the thickness chosen above.
                if (aw_LB_LtMittelböden.Formatter == null)
                {
                    aw_LB_LtMittelböden.Formatter = new LinearDivision(aw_LB_LtMittelböden.Text2, FachHöheVorne, MbMaterialStärke);
                }
                else
                {
                    aw_LB_LtMittelböden.Formatter.TryParseDivision(aw_LB_LtMittelböden.Text2, FachHöheVorne, MbMaterialStärke);
                }
                WerteListe.Add(aw_PD_MbTyp);


                // Thickness, material, edges and connector are listed only for a real board.
                // Virtual dividers show just the division and the type.
                if (aw_PD_MbTyp.CurrentValue == item_MbTyp_MittelBoden)
	            {
                    WerteListe.Add(aw_PD_MaterialDicke);

                    #region Materialstärke
                    if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                    {
                        WerteListe.Add(aw_PD_MittelbödenMaterialTyp_19er);
                        WerteListe.Add(aw_PD_MittelbödenMaterial_19er);
                        WerteListe.Add(aw_PD_BekantungVorne_19er);
                        WerteListe.Add(aw_PD_BekantungHinten_19er);
                        WerteListe.Add(aw_PD_BekantungLinks_19er);
                        WerteListe.Add(aw_PD_BekantungRechts_19er);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                    {
                        WerteListe.Add(aw_PD_MittelbödenMaterialTyp_30er);
                        WerteListe.Add(aw_PD_MittelbödenMaterial_30er);
                        WerteListe.Add(aw_PD_BekantungVorne_30er);
                        WerteListe.Add(aw_PD_BekantungHinten_30er);
                        WerteListe.Add(aw_PD_BekantungLinks_30er);
                        WerteListe.Add(aw_PD_BekantungRechts_30er);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                    {
                        WerteListe.Add(aw_PD_MittelbödenMaterialTyp_40er);
                        WerteListe.Add(aw_PD_MittelbödenMaterial_40er);
                        WerteListe.Add(aw_PD_BekantungVorne_40er);
                        WerteListe.Add(aw_PD_BekantungHinten_40er);
                        WerteListe.Add(aw_PD_BekantungLinks_40er);
                        WerteListe.Add(aw_PD_BekantungRechts_40er);
                    }
                    #endregion

                    WerteListe.Add(aw_PD_KorpusVerbinder);
                }


                #region Rest nach unten

                // Rear heights per compartment are worked out bottom-up. Each compartment gets the
                // smaller of its spacing and what is left of the rear height, never below 0.
                // Example: rear height 900, spacings 600, 600 and 500, board width 19 give 600,
                // then 281, then 0.
                float restNachOben = FachHöheHinten;
                float rest = 0;
                List<float> restliste = new List<float>();
                if (aw_LB_LtMittelböden.Formatter.IsValid == true)
                {
                    for (int i = 0; i <= aw_LB_LtMittelböden.Formatter.PartCount; i++)
                    {
                        if (restNachOben < 0)
                        {
                            restNachOben = 0;
                        }
                        // A compartment that fits wholly under the remaining rear height keeps its
                        // full spacing as rear height.
                        if (restNachOben > aw_LB_LtMittelböden.Formatter.Spacings[i])//noch nicht ganz zu ende
                        {
                            rest = aw_LB_LtMittelböden.Formatter.Spacings[i];
                        }
                        else
                        {
                            rest = restNachOben;
                        }

                        restliste.Add(rest);

                        // After each compartment the spacing plus the board material's Width are
                        // taken off. This uses the board's Width, not MbMaterialStärke, so virtual
                        // dividers subtract it too.
                        restNachOben -= aw_LB_LtMittelböden.Formatter.Spacings[i] + MbMaterial.Width;

                        // An existing child is replaced only when missing or renamed. Children are
                        // created with the spacing as front height and the rest as rear height,
                        // with full width and depths.
                        if (FachListe_ArtikelZonen.Count > i)
                        {
                            if (FachListe_ArtikelZonen[i] == null || FachListe_ArtikelZonen[i].Name != FachListe_Pulldowns[i].CurrentValue)
                            {
                                FachListe_ArtikelZonen[i] = ZoneFactory.CreateZone(FachListe_Pulldowns[i].CurrentValue, FachListe_Pulldowns[i].Unit,
                                                                                                               aw_LB_LtMittelböden.Formatter.Spacings[i], rest, FachBreite, FachTiefeOben, FachTiefeUnten);
                            }
                        }
                        else//mach fach "1"
                        {
                            // A new compartment gets a heading "n. Fach von unten" and a pulldown
                            // defaulting to Leer in the subgroup Gruppe + "#Fach_n". Its child is
                            // created from that pulldown.
                            FachListe_Überschriften.Add(new SettingItem((i + 1).ToString() + ". Fach von unten", Gruppe + "#Fach_" + (i + 1).ToString(), true));
                            FachListe_Pulldowns.Add(new PulldownControl(Gruppe + "ArtikelZoneF" + (i + 1).ToString(), "Fachausstattung", "",
                                                                                               "ArtikelZone", 
                                                                                               ZoneNames, ZonenItem.ArtikelZone_Leer,
                                                                                               Gruppe + "#Fach_" + (i+1).ToString(), true));

                            FachListe_ArtikelZonen.Add(ZoneFactory.CreateZone(FachListe_Pulldowns[i].CurrentValue, FachListe_Pulldowns[i].Unit,
                                                                                                               aw_LB_LtMittelböden.Formatter.Spacings[i], rest, FachBreite, FachTiefeOben, FachTiefeUnten));
                        }
                    }
                }

                #endregion
                
                #region senkrechte Mittelböden

                // Settings are appended from the top compartment down, so the highest compartment
                // is listed first. The loop also stops when either list is shorter than needed, as
                // when the division is invalid and restliste stays empty.
                for (int i = aw_LB_LtMittelböden.Formatter.PartCount; i >= 0 && FachListe_ArtikelZonen.Count > i && restliste.Count > i; i--)
                {
                    rest = restliste[i];
                    WerteListe.Add(FachListe_Überschriften[i]);
                    WerteListe.Add(FachListe_Pulldowns[i]);

                    // Each child is recomputed with its own spacing as front height and its rest
                    // as rear height.
                    FachListe_ArtikelZonen[i].ArtikelWerteBerechnen(aw_LB_LtMittelböden.Formatter.Spacings[i], rest, FachBreite, FachTiefeOben, FachTiefeUnten);
                    WerteListe.AddRange(FachListe_ArtikelZonen[i].WerteListe);
                    VorlageWerteListe.AddRange(FachListe_ArtikelZonen[i].VorlageWerteListe);
                }

                #endregion

            }

            /// <summary>
            /// Erstellt auf der Konstruktionsoberfläche das Modell
            /// </summary>
            /// <param name="BtLinks">linker Boden</param>
            /// <param name="BtRechts">rechter Boden</param>
            /// <param name="BtObenGrade">gerader Deckel</param>
            /// <param name="BtObenSchräg">schräger Deckel</param>
            /// <param name="BtUnten">unterer Boden</param>
            /// <param name="BtVorne">vorderes Querbrett</param>
            /// <param name="BtHinten">hinteres Querbrett</param>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    if ((BtLinks.Board == null) || (BtLinks.Board.GetType() != typeof(SlopedBackCabinet)))
                    {
                        return;
                    }
                    SlopedBackCabinet prod = (SlopedBackCabinet)BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, (BtVorne.PositionY - BtVorne.Thickness), (BtUnten.PositionZ + BtUnten.Thickness));

                    FachMaße_DSH FachMaße = ZoneFactory.CalculateShelfMeasures(prod.shelfGeometry, BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);

                    FachHöheVorne = FachMaße.FachHöheVorne;
                    FachHöheHinten = FachMaße.FachHöheHinten;
                    FachBreite = FachMaße.FachBreite;
                    FachTiefeOben = FachMaße.FachTiefeOben;//ist die Höhe hinten, die vom Schrankboden ( +Materialstärke) zusätzlich bis zum Boden runterreicht
                    FachTiefeUnten = FachMaße.FachTiefeUnten;

                    // The division's validity is read once. It decides both the warning and
                    // whether the children are built.
                    bool abschnittSchräge = aw_LB_LtMittelböden.Formatter.IsValid;
                    // Offset passed to every board connection; it stays 0 here.
                    float KorpusVerbinderVersatz = 0;

                    // kk is recreated on every build and serves as the edge for every side the
                    // thickness branches below do not set.
                    kk = new ItemStyle(0, 0,"keine", "SPAN_ROH", true);
                    ItemStyle BekantungVorne = kk;
                    ItemStyle BekantungHinten = kk;
                    ItemStyle BekantungLinks = kk;
                    ItemStyle BekantungRechts = kk;

                    #region Artikelzonendaten holen
                    // Material and edges are looked up again from the thickness choice, so the
                    // build uses the current pulldown values even if ArtikelWerteBerechnen has not
                    // run since.
                    if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_19er)
                    {
                        PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_19er.CurrentValue);
                        MbMaterial = PlaSetMb.Sidebar;
                        BekantungVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_19er.CurrentValue, MbMaterial);
                        BekantungHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_19er.CurrentValue, MbMaterial);
                        BekantungLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_19er.CurrentValue, MbMaterial);
                        BekantungRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_19er.CurrentValue, MbMaterial);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_30er)
                    {
                        PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_30er.CurrentValue);
                        MbMaterial = PlaSetMb.Summary;
                        BekantungVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_30er.CurrentValue, MbMaterial);
                        BekantungHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_30er.CurrentValue, MbMaterial);
                        BekantungLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_30er.CurrentValue, MbMaterial);
                        BekantungRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_30er.CurrentValue, MbMaterial);
                    }
                    else if (aw_PD_MaterialDicke.CurrentValue == item_MatDicke_40er)
                    {
                        PlaSetMb = BoardCatalog.GetBoard(aw_PD_MittelbödenMaterial_40er.CurrentValue);
                        MbMaterial = PlaSetMb.Notes;
                        BekantungVorne = BoardCatalog.GetEdgeBanding(aw_PD_BekantungVorne_40er.CurrentValue, MbMaterial);
                        BekantungHinten = BoardCatalog.GetEdgeBanding(aw_PD_BekantungHinten_40er.CurrentValue, MbMaterial);
                        BekantungLinks = BoardCatalog.GetEdgeBanding(aw_PD_BekantungLinks_40er.CurrentValue, MbMaterial);
                        BekantungRechts = BoardCatalog.GetEdgeBanding(aw_PD_BekantungRechts_40er.CurrentValue, MbMaterial);
                    }
                    #endregion

                    List<Panel3> FachListe = new List<Panel3>();

                    #region Fachmaße für die Modverwaltung

                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = MittelPunktVorneInnen;
                        ArticleConfigurator.ViewAngleX = FachBreite;
                        ArticleConfigurator.ViewAngleY = FachTiefeUnten;
                        ArticleConfigurator.ViewAngleZ = FachHöheVorne;
                    }
                    #endregion

                    #region Konstruktionsmerker
                    // The four distance values are 0, so boards span exactly the compartment width
                    // and start at the front corner. The collision checks below take effect only
                    // for a positive distance.
                    float x = MittelPunktVorneInnen.X;
                    float y = MittelPunktVorneInnen.Y;
                    float z = MittelPunktVorneInnen.Z;
                    float XabstandLinks = 0;
                    float XabstandRechts = 0;
                    float YabstandVorne = 0;
                    float YabstandHinten = 0;
                    ItemStyle bKanteVorne = BekantungVorne;
                    ItemStyle bKanteHinten = BekantungHinten;
                    ItemStyle bKanteLinks = BekantungLinks;
                    ItemStyle bKanteRechts = BekantungRechts;
                    #endregion  

                    // Virtual dividers replace the material with a virtual one and both the front
                    // and rear edge with the virtual fastener style.
                    if (aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_19er || aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er)
                    {
                        MbMaterial = aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er ? VirtualMaterials.VirtualPanelBottom : VirtualMaterials.VirtualPanel19;
                        bKanteVorne = VirtualMaterials.VirtualFastener;
                        bKanteHinten = VirtualMaterials.VirtualFastener;
                    }

                    if (aw_LB_LtMittelböden.Formatter != null)
                    {//alle Mittelböden berechnen
                        for (int i = 0; i < aw_LB_LtMittelböden.Formatter.PartCount; i++)
                        {
                            // z moves up by the spacing, the board is placed there, and z then
                            // moves past its thickness.
                            z += aw_LB_LtMittelböden.Formatter.Spacings[i];

                            //neue Boden
                            float ZKanteVorne = ZoneFactory.GetDepthAtHeight(z + MbMaterial.Width, prod);
                            // Board depth is the slope depth at the board's top face, measured
                            // from the compartment front. Example: floor at 19, spacing 600 and 19
                            // mm put the top face at 638; with the GetDepthAtHeight numbers that
                            // gives 1632, which is clamped to the lower depth 581.
                            ZKanteVorne -= y;
                            ZKanteVorne += YabstandVorne + YabstandHinten;

                            // Board keys combine the group with "MB" and the index from 0, so each
                            // zone's boards keep their own keys.
                            Panel3 MB = Panel3.GetOrCreate(prod, (i + 1).ToString() + ". Mittelboden v.u.", Gruppe + "MB" + i.ToString(),
                                                                FachBreite + XabstandLinks + XabstandRechts,
                                                                ZKanteVorne, MbMaterial, false,
                                                                bKanteVorne, bKanteHinten, bKanteLinks, bKanteRechts,
                                                                new Vector3(x - XabstandLinks, y - YabstandVorne, z),
                                                                Panel3.ZeroOrientation);
                            FachListe.Add(MB);
                            z += MbMaterial.Width;

                            // Once the board's top lies above zStartSchrägeGlobal, BottomMitre is
                            // set to the material style; lower boards keep their default.
                            if (z > FachMaße.zStartSchrägeGlobal)
                            {
                                MB.BottomMitre = MbMaterial.Style;
                            }

                            #region Kollisionen mit den umgebenden Bauteilen
                            // Each check runs only when the matching distance is positive and the
                            // board is visible.
                            if (XabstandLinks > 0 && !MB.IsHidden)
                            {
                                CollisionChecker.ResolveCollisions(MB, BtLinks, true);
                            }
                            if (XabstandRechts > 0 && !MB.IsHidden)
                            {
                                CollisionChecker.ResolveCollisions(MB, BtRechts, true);
                            }
                            if (YabstandVorne > 0 && !MB.IsHidden)
                            {
                                CollisionChecker.ResolveCollisions(MB, BtVorne, true);
                            }
                            if (YabstandHinten > 0 && !MB.IsHidden)
                            {
                                CollisionChecker.ResolveCollisions(MB, BtHinten, true);
                            }
                            #endregion
                        }
                    }

                    // Virtual boards are hidden and cannot be selected. Their material becomes the
                    // top or 19 mm virtual panel, and their joint kind depends on
                    // VirtualMaterials.Initialized.
                    if (aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_19er || aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er)
                    {
                        foreach (Panel3 bt in FachListe)
                        {
                            bt.IsHidden = true;
                            bt.Sheet = aw_PD_MbTyp.CurrentValue == item_MbTyp_Virtuell_0er ? VirtualMaterials.VirtualPanelTop : VirtualMaterials.VirtualPanel19;
                            bt.IsSelectable = false;
                            bt.Joint = VirtualMaterials.Initialized ? SurfaceKind.Inverted : SurfaceKind.Outside;
                            // The drawing marks each virtual board with a line over the middle 80
                            // % of its width, 80 to 720 on an 800 board. A second line at its
                            // thickness is drawn only when it is thicker than 1, so a 0 mm divider
                            // gets one line.
                            bt.annotations.SectionLines.Add(new DrawingPanel.Linie(bt, bt.Width / 10, 0, bt.Width - bt.Width / 10, 0));
                            if (bt.Thickness > 1)
                            {
                                bt.annotations.SectionLines.Add(new DrawingPanel.Linie(bt, bt.Width / 10, bt.Thickness, bt.Width - bt.Width / 10, bt.Thickness));
                            }
                        }
                    }
                    // Real boards are checked against the compartment before they are connected:
                    // any board reaching below the floor or above floor + front height gets a
                    // warning in Segments instead of connectors.
                    if (aw_PD_MbTyp.CurrentValue == item_MbTyp_MittelBoden)
	                {
                        foreach (Panel3 bt in FachListe)
                        {
                            // Kontrolle auf Pflausbaukompatiblität
                            if (bt.PositionZ < MittelPunktVorneInnen.Z  ||
                                bt.PositionZ + bt.Thickness > MittelPunktVorneInnen.Z + FachHöheVorne)
                            {
                                prod.Segments.Add(new PartInfo("Der Mittelboden liegt ausserhalb seines Fachs",
                                                                    "Der Mittelboden liegt ausserhalb seines Fachs,\n" +
                                                                    "ändern Sie die LineareTeilung oder die Fachgröße",
                                                                    new Vector3(bt.PositionX, bt.PositionY, bt.PositionZ),
                                                                    bt.Thickness,
                                                                    bt.Width,
                                                                    bt.Height,
                                                                    prod.Description));
                            }
                            else
                            {
                                // Connectors are added only to visible side panels, with the
                                // chosen connector and offset 0.
                                if (!BtLinks.IsHidden)
                                {
                                    PartConnector.ConnectByItem(BtLinks,
                                                       bt,
                                                       Side.Standard,
                                                       aw_PD_KorpusVerbinder.CurrentValue,
                                                       0,
                                                       KorpusVerbinderVersatz);
                                }
                                if (!BtRechts.IsHidden)
                                {
                                    PartConnector.ConnectByItem(BtRechts,
                                                       bt,
                                                       Side.Standard,
                                                       aw_PD_KorpusVerbinder.CurrentValue,
                                                       0,
                                                       KorpusVerbinderVersatz);
                                }
                            }
                        }
	                }
	                
                    // An invalid division adds a warning over the whole compartment. The boards
                    // placed above remain, but no child compartments are built.
                    if (!abschnittSchräge)
                    {
                        prod.Segments.Add(new PartInfo("Die lineare Teilung passt nicht ins Fach",
                                                              "Die lineare Teilung passt nicht ins Fach,\n" +
                                                              "ändern Sie die LineareTeilung oder die Fachgröße",
                                                              new Vector3(MittelPunktVorneInnen.X, MittelPunktVorneInnen.Y, MittelPunktVorneInnen.Z),
                                                              FachHöheVorne, FachBreite, FachTiefeUnten,
                                                              prod.Description));
                    }


                    #region Restbearbeitungen
                    if (abschnittSchräge)
                    {                        
                        for (int i = 0; i <= aw_LB_LtMittelböden.Formatter.PartCount; i++)
                        {
                            if (FachListe_ArtikelZonen[i] != null)
                            {
                                Panel3 btL = BtLinks;
                                Panel3 btR = BtRechts;

                                // The compartments are stacked: compartment 0 sits on the lower
                                // panel, each next one on the board below it, and the top one ends
                                // at the straight lid. All share the outer sides, the sloped lid,
                                // front and back.
                                Panel3 btU = i == 0 ? BtUnten : FachListe[i - 1];
                                Panel3 btO = i == aw_LB_LtMittelböden.Formatter.PartCount ? BtObenGrade : FachListe[i];

                                FachListe_ArtikelZonen[i].KonstruktionBerechnen(btL, btR, btO, BtObenSchräg, btU, BtVorne, BtHinten);
                            }
                        }
                    }
                    #endregion
                }


                catch (Exception ex)
                {
                    IPlacementItem prod = BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, BtLinks.PositionY, (BtUnten.PositionZ + BtUnten.Thickness));
                    prod.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, MittelPunktVorneInnen, FachHöheVorne, FachBreite, FachTiefeUnten, prod.Description));
                }

            }
        }

        /// <summary>
        /// Liefert Fächer, die eingerückt werden
        /// </summary>
        private class Facheinrückung : IArtikelZone_DSH
        {
            public String Name { get; set; }
            private String Gruppe; //Auswahlgruppe für die Aufteilung

            //Vom Benutzer angegebene Werten
            public float FachHöheVorne { get; set; }
            public float FachHöheHinten { get; set; }
            public float FachBreite { get; set; }
            public float FachTiefeOben { get; set; }
            public float FachTiefeUnten { get; set; }
            public float yFachStart { get; set; }

            //Vom Artikel errechnete Werte
            #region Berechnete ArtikelWerte

            /// <summary>
            /// Liste mit allen eindeutigen Werten
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// MusterKopie der WerteListe
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion

            //Element 
            private SettingItem aw_ÜS_Facheinrückung;
            
            /// <summary>
            /// Setback of the child's front from the compartment front, 0 to 999, default 0.
            /// </summary>
            public NumericInput aw_NB_FachEinrückung_Vorne;

            //zweite Überschrift für die Fachausstattungs
            private SettingItem aw_ÜS_Fachausstattung;
            //Pulldow für die Fachausstattung
            public PulldownControl aw_PD_ArtikelZone;
            //Artikelzone, die hier ins Fach kommt.
            private IArtikelZone_DSH ArtikelZone;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public Facheinrückung(String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                // This zone has no panels of its own. It moves the front reference back for a
                // single child chosen from ZoneNames.
                Name = ZonenItem.ArtikelZone_Facheinrückung;
                this.Gruppe = Gruppe;

                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                #region W_Elemente anlegen
                //W_Elemente anlegen               
                aw_ÜS_Facheinrückung = new SettingItem("Facheinrückung", Gruppe, true);
                // The setback is read as a float in KonstruktionBerechnen and added to the front
                // Y.
                aw_NB_FachEinrückung_Vorne = new NumericInput(Gruppe + "FacheinrückungVorne", "Vorne",
                                                                     @"ArtikelZone\Facheinrückung\FERUnten",
                                                                     0, 0, 999, Gruppe, true);
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung", Gruppe + "#Fach_1", true);//für die Berechnung des unteren Bereichs
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "",
                                                                                  "ArtikelZone", 
                                                                                  ZoneNames, ZonenItem.ArtikelZone_Leer,
                                                                                  Gruppe + "#Fach_1", true);
                #endregion

                ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegebenwerden können
            /// </summary>
            /// <param name="FachHöheVorne">Höhe vorne vom Fach</param>
            public void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe.Clear();
                VorlageWerteListe.Clear();

                WerteListe.Add(aw_ÜS_Facheinrückung);
                WerteListe.Add(aw_NB_FachEinrückung_Vorne);

                WerteListe.Add(aw_ÜS_Fachausstattung);
                WerteListe.Add(aw_PD_ArtikelZone);
                // The child keeps the full compartment sizes here. The setback affects only the
                // build, through the virtual front.
                if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                {
                    ArtikelZone = ZoneFactory.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit,
                                                                                                FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                }
                if (ArtikelZone != null)
                {
                    ArtikelZone.ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                    WerteListe.AddRange(ArtikelZone.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                }
            }

            /// <summary>
            /// Erstellt auf der Konstruktionsoberfläche das Modell
            /// </summary>
            /// <param name="BtLinks">linker Boden</param>
            /// <param name="BtRechts">rechter Boden</param>
            /// <param name="BtObenGrade">gerader Deckel</param>
            /// <param name="BtObenSchräg">schräger Deckel</param>
            /// <param name="BtUnten">unterer Boden</param>
            /// <param name="BtVorne">vorderes Querbrett</param>
            /// <param name="BtHinten">hinteres Querbrett</param>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    if ((BtLinks.Board == null) || (BtLinks.Board.GetType() != typeof(SlopedBackCabinet)))
                    {
                        return;
                    }
                    SlopedBackCabinet prod = (SlopedBackCabinet)BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, (BtVorne.PositionY - BtVorne.Thickness), (BtUnten.PositionZ + BtUnten.Thickness));

                    FachMaße_DSH FachMaße = ZoneFactory.CalculateShelfMeasures(prod.shelfGeometry, BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);

                    FachHöheVorne = FachMaße.FachHöheVorne;
                    FachHöheHinten = FachMaße.FachHöheHinten;
                    FachBreite = FachMaße.FachBreite;
                    FachTiefeOben = FachMaße.FachTiefeOben;//ist die Höhe hinten, die vom Schrankboden ( +Materialstärke) zusätzlich bis zum Boden runterreicht
                    FachTiefeUnten = FachMaße.FachTiefeUnten;

                    // The child's front moves back by the setback. Its height there comes from
                    // GetHeightAtDepth between the floor top and the straight lid, using the
                    // absolute Y of the moved front.
                    float einrueckungvorne = aw_NB_FachEinrückung_Vorne.Value;
                    float artHöheVorne = ZoneFactory.GetHeightAtDepth(MittelPunktVorneInnen.Y + einrueckungvorne, BtUnten.PositionZ + BtUnten.Thickness, BtObenGrade.PositionZ, prod);

                    #region Fachmaße für die Modverwaltung

                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = MittelPunktVorneInnen;
                        ArticleConfigurator.ViewAngleX = FachBreite;
                        ArticleConfigurator.ViewAngleY = FachTiefeUnten;
                        ArticleConfigurator.ViewAngleZ = FachHöheVorne;
                    }
                    #endregion

                    if (ArtikelZone != null)
                    {
                        Panel3 virtFront = null;
                        // With no setback the real front panel is passed on unchanged, and no
                        // virtual panel is created.
                        if (einrueckungvorne == 0)
                        {
                            virtFront = BtVorne;
                        }
                        else
                        {
                            // A hidden front of the sloped height × width is placed setback behind
                            // the corner, keyed Gruppe + "vFR". The child then measures its depths
                            // and heights from there.
                            virtFront = Panel3.GetOrCreate(prod, "Virtuelle Front", Gruppe + "vFR", artHöheVorne, FachBreite, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(MittelPunktVorneInnen.X, MittelPunktVorneInnen.Y + einrueckungvorne, MittelPunktVorneInnen.Z), Panel3.FrontOrientation);
                            virtFront.IsHidden = true; virtFront.IsSelectable = false; virtFront.Joint = SurfaceKind.Highlight;
                        }
                        // The child gets the same sides, lids, bottom and back, so only its front
                        // reference changes.
                        ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, virtFront, BtHinten);
                    }

                }
                catch (Exception ex)
                {
                    IPlacementItem prod = BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, BtLinks.PositionY, (BtUnten.PositionZ + BtUnten.Thickness));
                    prod.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, MittelPunktVorneInnen, FachHöheVorne, FachBreite, FachTiefeUnten, prod.Description));
                }

            }

        }

        /// <summary>
        /// Liefert Fach, dessen Stirnseite verschoben ist
        /// <remarks>
        /// So kann im Arbeitsfenster ein gerade Fach auch verschoben werden
        /// </remarks>
        /// </summary>
        private class gerade_Fachausstattung : IArtikelZone_DSH
        {
            public String Name { get; set; }
            private String Gruppe; //Auswahlgruppe für die Aufteilung

            //Vom Benutzer angegebene Werten
            public float FachHöheVorne { get; set; }
            public float FachHöheHinten { get; set; }
            public float FachBreite { get; set; }
            public float FachTiefeOben { get; set; }
            public float FachTiefeUnten { get; set; }
            public float yFachStart { get; set; }

            //Vom Artikel errechnete Werte
            #region Berechnete ArtikelWerte

            /// <summary>
            /// Liste mit allen eindeutigen Werten
            /// </summary>
            public List<IValueEntry> WerteListe { get; set; }
            /// <summary>
            /// MusterKopie der WerteListe
            /// </summary>
            public List<IValueEntry> VorlageWerteListe { get; set; }
            #endregion

            //Element 
            private SettingItem aw_ÜS_Fachausstattung;

            /// <summary>
            /// The two options choose the box the straight child fills. The first takes lower depth
            /// and rear height, the full depth under the slope. The second takes upper depth and
            /// front height, the full height in front of the slope.
            /// </summary>
            private string item_FachTiefeUnten;
            private string item_FachTiefeOben;
            private string[] items_FachTiefe;
            private PulldownControl aw_PD_FachTiefe;

            //Pulldow für die Fachausstattung
            public PulldownControl aw_PD_ArtikelZone;
            //Artikelzone, die hier ins Fach kommt.
            private IArtikelZone ArtikelZone;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Gruppe">für die StringPulldowns</param>
            public gerade_Fachausstattung(String Gruppe, float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                // The child here is an IArtikelZone from CabinetZones, sized by one height, width
                // and depth, so this zone turns the sloped compartment into a straight box.
                Name = ZonenItem.ArtikelZone_gerade_Fachausstattung;
                this.Gruppe = Gruppe;

                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe = new List<IValueEntry>();
                VorlageWerteListe = new List<IValueEntry>();

                #region W_Elemente anlegen
                aw_ÜS_Fachausstattung = new SettingItem("Fachausstattung (gerades Fach)", Gruppe + "#Fach_1", true);//für die Boxfarbe im unteren Bereich

                item_FachTiefeUnten = "Fachtiefe unten und Fachhöhe hinten";
                item_FachTiefeOben = "Fachtiefe oben und Fachhöhe vorne";
                items_FachTiefe = new string[2] { item_FachTiefeUnten, item_FachTiefeOben };
                // The default option is lower depth with rear height.
                aw_PD_FachTiefe = new PulldownControl(Gruppe + "FachGröße", "Fachgröße", "",
                                                                "DSHINTEN", items_FachTiefe, item_FachTiefeUnten,
                                                                Gruppe, true);

                // Child choices come from CabinetZones.Zones, not from ZoneNames, so this zone
                // always nests one of the straight zones.
                aw_PD_ArtikelZone = new PulldownControl(Gruppe + "ArtikelZone", "Fachausstattung", "",
                                                                 "ArtikelZone",
                                                                 CabinetZones.Zones                                                                                  
                                                                 , CabinetZones.ZonenItem.ArtikelZone_Leer,
                                                                 Gruppe + "#Fach_1", true);
	            #endregion
                ArtikelWerteBerechnen(FachHöheVorne, FachHöheHinten, FachBreite, FachTiefeOben, FachTiefeUnten);
                ArticleTemplate.ApplySelections(this);
            }

            /// <summary>
            /// Berechnet für die ArtikelZone alle Werte, die vom Benutzer angegebenwerden können
            /// </summary>
            /// <param name="FachHöheVorne">Höhe vorne vom Fach</param>
            public void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten)
            {
                this.FachHöheVorne = FachHöheVorne;
                this.FachHöheHinten = FachHöheHinten;
                this.FachBreite = FachBreite;
                this.FachTiefeOben = FachTiefeOben;
                this.FachTiefeUnten = FachTiefeUnten;

                WerteListe.Clear();
                VorlageWerteListe.Clear();

                WerteListe.Add(aw_ÜS_Fachausstattung);

                WerteListe.Add(aw_PD_FachTiefe);
                // Example with the earlier numbers: the default gives height 975.91 and depth 581,
                // and the other option gives height 1962 and depth 289.03.
                float FachTiefeTMP = 0;
                float FachHöhehohenTMP = 0;
                    FachTiefeTMP = FachTiefeUnten; FachHöhehohenTMP = FachHöheHinten;
                
                if (aw_PD_FachTiefe.CurrentValue == item_FachTiefeOben)
                {
                    FachTiefeTMP = FachTiefeOben; FachHöhehohenTMP = FachHöheVorne;
                }




                WerteListe.Add(aw_PD_ArtikelZone);
                // The child is replaced only when missing or renamed. It is always created and
                // recomputed with the chosen height, width and depth.
                if (ArtikelZone == null || ArtikelZone.Name != aw_PD_ArtikelZone.CurrentValue)
                {
                    ArtikelZone = CabinetZones.CreateZone(aw_PD_ArtikelZone.CurrentValue, aw_PD_ArtikelZone.Unit,
                                                                                                FachHöhehohenTMP, FachBreite, FachTiefeTMP);
                }
                if (ArtikelZone != null)
                {
                
                    ArtikelZone.ArtikelWerteBerechnen(FachHöhehohenTMP, FachBreite, FachTiefeTMP);
                    WerteListe.AddRange(ArtikelZone.WerteListe);
                    VorlageWerteListe.AddRange(ArtikelZone.VorlageWerteListe);
                }
            }

            /// <summary>
            /// Erstellt auf der Konstruktionsoberfläche das Modell
            /// </summary>
            /// <param name="BtLinks">linker Boden</param>
            /// <param name="BtRechts">rechter Boden</param>
            /// <param name="BtObenGrade">gerader Deckel</param>
            /// <param name="BtObenSchräg">schräger Deckel</param>
            /// <param name="BtUnten">unterer Boden</param>
            /// <param name="BtVorne">vorderes Querbrett</param>
            /// <param name="BtHinten">hinteres Querbrett</param>
            public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
            {
                try
                {
                    if ((BtLinks.Board == null) || (BtLinks.Board.GetType() != typeof(SlopedBackCabinet)))
                    {
                        return;
                    }
                    SlopedBackCabinet prod = (SlopedBackCabinet)BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, (BtVorne.PositionY - BtVorne.Thickness), (BtUnten.PositionZ + BtUnten.Thickness));

                    FachMaße_DSH FachMaße = ZoneFactory.CalculateShelfMeasures(prod.shelfGeometry, BtLinks, BtRechts, BtObenGrade, BtObenSchräg, BtUnten, BtVorne, BtHinten);

                    FachHöheVorne = FachMaße.FachHöheVorne;
                    FachHöheHinten = FachMaße.FachHöheHinten;
                    FachBreite = FachMaße.FachBreite;
                    FachTiefeOben = FachMaße.FachTiefeOben;//ist die Höhe hinten, die vom Schrankboden ( +Materialstärke) zusätzlich bis zum Boden runterreicht
                    FachTiefeUnten = FachMaße.FachTiefeUnten;

                    #region Fachmaße für die Modverwaltung

                    if (Gruppe == ArticleConfigurator.SelectedNodeKey)
                    {
                        ArticleConfigurator.ViewTarget = MittelPunktVorneInnen;
                        ArticleConfigurator.ViewAngleX = FachBreite;
                        ArticleConfigurator.ViewAngleY = FachTiefeUnten;
                        ArticleConfigurator.ViewAngleZ = FachHöheVorne;
                    }
                    #endregion

                    // The straight lid is used as the top when the upper option is chosen or both
                    // heights are equal. Otherwise a hidden top of width × lower depth is placed
                    // at floor + rear height, so the child ends below the slope.
                    Panel3 virtBtObenBt3DL = null;
                    if ((aw_PD_FachTiefe.CurrentValue == item_FachTiefeOben) || 
                        (FachHöheHinten == FachHöheVorne))
                    {
                        virtBtObenBt3DL = BtObenGrade;
                    }
                    else
                    {
                        virtBtObenBt3DL = Panel3.GetOrCreate(prod, "vBtO", Gruppe + "vBtO", FachBreite, FachTiefeUnten, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(MittelPunktVorneInnen.X, MittelPunktVorneInnen.Y, MittelPunktVorneInnen.Z + FachHöheHinten), Panel3.ZeroOrientation);

                        virtBtObenBt3DL.IsHidden = true; virtBtObenBt3DL.IsSelectable = false; virtBtObenBt3DL.Joint = SurfaceKind.Highlight;
                    }
                    Panel3 virtBtUntenBt3DL = null;
                    // For the lower option the real back panel stays the rear limit. For the upper
                    // option a hidden back of width × front height is placed at front + upper
                    // depth, so the child ends in front of the slope.
                    if (aw_PD_FachTiefe.CurrentValue == item_FachTiefeUnten)
                    {
                        virtBtUntenBt3DL = BtHinten;
                    }
                    else
                    {
                        virtBtUntenBt3DL = Panel3.GetOrCreate(prod, "vBtH", Gruppe+ "vBtH", FachBreite, FachHöheVorne, VirtualMaterials.VirtualPanelBottom, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, new Vector3(MittelPunktVorneInnen.X, MittelPunktVorneInnen.Y + FachTiefeOben, MittelPunktVorneInnen.Z), Panel3.FrontOrientation);
                        virtBtUntenBt3DL.IsHidden = true; virtBtUntenBt3DL.IsSelectable = false; virtBtUntenBt3DL.Joint = SurfaceKind.Highlight;
                    }
                    


                    // The child gets the top as a one-element array and is built only when the
                    // front height is above 0. A compartment whose floor is at or above the lid
                    // therefore stays empty.
                    if (ArtikelZone != null && FachHöheVorne > 0)
                    {                         
                        ArtikelZone.KonstruktionBerechnen(BtLinks, BtRechts, new Panel3[] { virtBtObenBt3DL }, BtUnten, BtVorne, virtBtUntenBt3DL);                        
                    }

                }
                catch (Exception ex)
                {
                    IPlacementItem prod = BtLinks.Board;
                    Vector3 MittelPunktVorneInnen = new Vector3(BtLinks.PositionX, BtLinks.PositionY, (BtUnten.PositionZ + BtUnten.Thickness));
                    prod.Segments.Add(new PartInfo("Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, "Fehler beim aufbauen der ArtikelZone_DSH " + this.Name + "\n" + ex.Message, MittelPunktVorneInnen, FachHöheVorne, FachBreite, FachTiefeUnten, prod.Description));
                }

            }

        }

        #endregion

        //##############################################################################################################
    }
}
