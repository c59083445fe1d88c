using Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    public static class PartRuleChecker
    {
        public static bool ChecksEnabled = true; //nehmen die Einschränkungen für die Flächenbearbeitung in der Bewertung teil 
        public static bool StrictChecksEnabled = true; //nehmen die Einschränkungen für die Bekantung in der Bewertung teil 

        /// <summary>
        /// Appends check results to the caller's list and never clears it. The checks run in a
        /// fixed order: format, then edges, then CNC.
        /// </summary>
        public static void ValidateWorkpiece(Panel3 panel, List<ElementBinding> results)
        {
            // Nothing is added when IsSelectable is false. Otherwise each enabled check appends
            // its own entries to the caller's list, so one panel can produce several.
            if (!panel.IsSelectable) //wenn das Teil nicht in den Algorithmus aufgenommen werden sollte, dann auch nicht prüfen
            {
                return;
            }


            if (panel.IsVisible) //Teilebewertung - nehmen die Einschränkungen für die Flächenbearbeitung in der Bewertung teil 
            {
                CheckFormat(panel, results);
            }

            if (panel.IsEnabled) //Teilebewertung - nehmen die Einschränkungen für die Bekantung in der Bewertung teil 
            {
                CheckEdges(panel, results);
            }

            if (panel.IsActive) //Teilebewertung - müssen die CNC Bearbeitungen am Bauteil ausgeführt werden
            {
                CheckCnc(panel, results);
            }
        }

        private static void CheckFormat(Panel3 panel, List<ElementBinding> results)
        {
            //dieser Teil wird immer geprüft - Teilebewertung - nehmen die Einschränkungen für die Flächenbearbeitung in der Bewertung teil
            //Formatprüfung für den Besäumschnitt an den Bauteilen

            float length = panel.TotalWidth;
            float width = panel.TotalHeight;
            // With grain, the part lies turned in the saw, so length and width are swapped before
            // every comparison below, including the 3000 x 1300 limit.
            if (panel.HasGrain) //Bauteil ist gedreht eingelegt in die Säge
            {
                float oldLength = length;
                float oldWidth = width;
                length = oldWidth;
                width = oldLength;
            }

            // Both maxima leave 30 mm for the trimming cut. Example: a sheet with Length 2800 and
            // Top 2070 gives 2770 and 2040.
            var maxLength = panel.Sheet.Length - 30f; //Bauteillänge
            var maxWidth = panel.Sheet.Top - 30f; //Bauteilbreite

            // With a turned sheet, only the unrotated orientation is accepted. The normal case
            // below also tries the part rotated by 90 degrees.
            if (panel.Sheet.IsTurned) //beim Kontextmenü anklicken ist es möglich das Plattenlayout um 180° gedreht einzulegen
            {
                //1. Teil passt mit Besäumschnitt aus gedrehter Platte zugeschnitten zu werden
                if ((length <= maxLength && width <= maxWidth)) //nach oben liegen bleibt, normal eingelegt passt
                {
                    results.Add(new ElementBinding(panel, ErrorSeverity.None, Category.Cutting, ""));
                }
                //2. Bauteil passt formatmäßig nicht auf die Platte incl. Besäumschnitt 30mm
                else if (length <= 3000 && width <= 1300 || length <= 1300 && width <= 3000) //nicht möglich
                {
                    // With grain, the limits in the message are swapped to match the swapped
                    // length and width. The reported actual sizes are still panel.Width and
                    // panel.Height, not the totals compared above.
                    if (!panel.HasGrain)
                    {
                        results.Add(new ElementBinding(panel, ErrorSeverity.Error, Category.Cutting, "Das Bauteilmaß ist größer als das Plattenformat - Besäumschnitt," + "\n" + "Zuschnittlänge max: " + (panel.Sheet.Length - 30f).ToString() + " mm (ist " + panel.Width.ToString() + "mm)" + "\n" + "Zuschnittbreite max: " + (panel.Sheet.Top - 30f).ToString() + " mm (ist " + panel.Height.ToString() + " mm)"));
                    }
                    else
                    {
                        results.Add(new ElementBinding(panel, ErrorSeverity.Error, Category.Cutting, "Das Bauteilmaß ist größer als das Plattenformat - Besäumschnitt," + "\n" + "Zuschnittlänge max: " + (panel.Sheet.Top - 30f).ToString() + " mm (ist " + panel.Width.ToString() + "mm)" + "\n" + "Zuschnittbreite max: " + (panel.Sheet.Length - 30f).ToString() + " mm (ist " + panel.Height.ToString() + " mm)"));
                    }
                }
            }
            else
            {
                //1. Teil passt formatmäßig auf die Platte incl. Besäumschnitt 30mm
                if (length <= maxLength && width <= maxWidth || length <= maxWidth && width <= maxLength) //passt normal drauf
                {
                    results.Add(new ElementBinding(panel, ErrorSeverity.None, Category.Cutting, ""));
                }
                //1. Teil passt formatmäßig nicht auf die Platte incl. Besäumschnitt 30mm
                else if (length <= 3000 && width <= 1300 || length <= 1300 && width <= 3000) //nicht möglich
                {
                    results.Add(new ElementBinding(panel, ErrorSeverity.Error, Category.Cutting, "Das Bauteilmaß ist größer als das Plattenformat - Besäumschnitt," + "\n" + "Zuschnittlänge max: " + (panel.Sheet.Length - 30f).ToString() + " mm (ist " + panel.Width.ToString() + "mm)" + "\n" + "Zuschnittbreite max: " + (panel.Sheet.Top - 30f).ToString() + " mm (ist " + panel.Height.ToString() + " mm)"));
                }
            }

            //2. Teil Besäumschnitt möglich - auf jeden Fall einsägbar
            if (length <= 3000 && width <= 1300 || length <= 1300 && width <= 3000) //möglich
            {
                results.Add(new ElementBinding(panel, ErrorSeverity.None, Category.Cutting, ""));
            }
            else
            {
                results.Add(new ElementBinding(panel, ErrorSeverity.Error, Category.Cutting, "Maximales Bauteilformat von 3000 x 1300 mm überschritten"));
            }
        }

        private static void CheckEdges(Panel3 panel, List<ElementBinding> results)
        {
            //Prüfung der Mindestabmessungen für die Kanten bevor diese bekantet werden --> muss zuerst dieser erfüllt sein, dann die Folgenden
            //nehmen die Einschränkungen für die Bekantung in der Bewertung teil  Teilebewertung 
            if (panel.TopMitre.Thickness > 0) //Bekantung Kante 1
            {
                //1. prüfe minimale Bauteilbreite
                if (panel.Height < 60) //Bauteil zu schmal zum Längsbekanten
                {
                    // Example: Height 45 reports "es fehlen 15 mm". These checks use Width and
                    // Height, not the TotalWidth and TotalHeight used by the format check.
                    var narrow = new ElementBinding(panel, ErrorSeverity.Warning, Category.Edging, "Bauteil zu schmal für Längsbekantung," + "\n" + "mind. Breite 60 mm, es fehlen " + (60 - panel.Height).ToString() + " mm");
                    narrow.Mode = BoreFace.Edge1;
                    results.Add(narrow);
                }

                //2. prüfe minimale Kantenlänge
                if (panel.Width < 80) //Kantenlänge zu kurz für das ordentliche Bekanten
                {
                    var tooShort = new ElementBinding(panel, ErrorSeverity.Warning, Category.Edging, "Kante zu kurz für Bekantung," + "\n" + "mind. Länge 80 mm, es fehlen " + (80 - panel.Width).ToString() + " mm");
                    tooShort.Mode = BoreFace.Edge1;
                    results.Add(tooShort);
                }
            }

            if (panel.BottomMitre.Thickness > 0) //Bekantung Kante 2
            {
                if (panel.Height < 60) //Bauteil zu schmal zum Längsbekanten
                {
                    var narrow = new ElementBinding(panel, ErrorSeverity.Warning, Category.Edging, "Bauteil zu schmal für Längsbekantung," + "\n" + "mind. Breite 60 mm, es fehlen " + (60 - panel.Height).ToString() + " mm");
                    narrow.Mode = BoreFace.Edge2;
                    results.Add(narrow);
                }

                if (panel.Width < 80) //Kantenlänge zu kurz für das ordentliche Bekanten
                {
                    var tooShort = new ElementBinding(panel, ErrorSeverity.Warning, Category.Edging, "Kante zu kurz für Bekantung," + "\n" + "mind. Länge 80 mm, es fehlen " + (80 - panel.Width).ToString() + " mm");
                    tooShort.Mode = BoreFace.Edge2;
                    results.Add(tooShort);
                }
            }

            if (panel.LeftMitre.Thickness > 0) //Bekantung Kante 3
            {
                if (panel.Width < 60) //Bauteil zu schmal zum Längsbekanten
                {
                    var narrow = new ElementBinding(panel, ErrorSeverity.Warning, Category.Edging, "Bauteil zu schmal für Längsbekantung," + "\n" + "mind. Breite 60 mm, es fehlen " + (60 - panel.Width).ToString() + " mm");
                    narrow.Mode = BoreFace.Edge3;
                    results.Add(narrow);
                }

                if (panel.Height < 80) //Kantenlänge zu kurz für das ordentliche Bekanten
                {
                    var tooShort = new ElementBinding(panel, ErrorSeverity.Warning, Category.Edging, "Kante zu kurz für Bekantung," + "\n" + "mind. Länge 80 mm, es fehlen " + (80 - panel.Height).ToString() + " mm");
                    tooShort.Mode = BoreFace.Edge3;
                    results.Add(tooShort);
                }
            }

            if (panel.RightMitre.Thickness > 0) //Bekantung Kante 4
            {
                if (panel.Width < 60) //Bauteil zu schmal zum Längsbekanten
                {
                    var narrow = new ElementBinding(panel, ErrorSeverity.Warning, Category.Edging, "Bauteil zu schmal für Längsbekantung," + "\n" + "mind. Breite 60 mm, es fehlen " + (60 - panel.Width).ToString() + " mm");
                    narrow.Mode = BoreFace.Edge4;
                    results.Add(narrow);
                }

                if (panel.Height < 80) //Kantenlänge zu kurz für das ordentliche Bekanten
                {
                    var tooShort = new ElementBinding(panel, ErrorSeverity.Warning, Category.Edging, "Kante zu kurz für Bekantung," + "\n" + "mind. Länge 80 mm, es fehlen " + (80 - panel.Height).ToString() + " mm");
                    tooShort.Mode = BoreFace.Edge4;
                    results.Add(tooShort);
                }
            }

            //Nuteinlauf prüfung mit bekantung   Teilebewertung - die Nutanlaufwarnung wirkt sich auf die Bewertung aus
            if (panel.IsLocked && panel.IsActive) //Teil soll NICHT nur geschnitten werden, es können auch die NCBearbeitungen ausgeführt werden
            {
                var grooveEdge1 = false; //Nut durch LK1
                var grooveEdge2 = false; //Nut durch LK2
                var grooveEdge3 = false; //Nut durch QK1
                var grooveEdge4 = false; //Nut durch QK2
                bool checkEdge1, checkEdge2, checkEdge3, checkEdge4;
                // At most two edges are tested: LK2 and QK1 when Width >= Height, otherwise LK1
                // and QK1. A candidate edge is dropped when that side carries no edge band
                // (Thickness <= 0).
                if (panel.Width >= panel.Height)
                {
                    checkEdge1 = false; //sägen
                    checkEdge2 = true; //sägen
                    checkEdge3 = true; //Nutanlaufkontrolle
                    checkEdge4 = false; //Nutanlaufkontrolle

                    if (panel.BottomMitre.Thickness <= 0)
                    {
                        checkEdge2 = false;
                    }

                    if (panel.LeftMitre.Thickness <= 0)
                    {
                        checkEdge3 = false;
                    }
                }
                else
                {
                    checkEdge1 = true; //sägen
                    checkEdge2 = false; //sägen
                    checkEdge3 = true; //Nutanlaufkontrolle
                    checkEdge4 = false; //Nutanlaufkontrolle

                    if (panel.TopMitre.Thickness <= 0)
                    {
                        checkEdge1 = false;
                    }

                    if (panel.LeftMitre.Thickness <= 0)
                    {
                        checkEdge3 = false;
                    }
                }

                // A groove end counts as running through an edge band only when it lies more than
                // 10.1 beyond the panel outline. Example: with Height 600 and Range 611, 611 >
                // 610.1 sets the flag, but Range 610 does not.
                var tolerance = 10.1f;
                foreach (IBoardPart part in panel.Drillings)
                {
                    // The exact type test skips types derived from Unit, so only plain Unit
                    // entries are checked. Once a flag is set it stays set, and the loop still
                    // runs over the remaining entries.
                    if (part.GetType() == typeof(Unit))
                    {
                        Unit groove = (Unit)part;
                        if (checkEdge1 && grooveEdge1 == false) { if (groove.Range < -tolerance || groove.Cooldown < -tolerance) { grooveEdge1 = true; } }
                        // Range and Cooldown are compared along the Height axis (below 0 or above
                        // Height), and Speed and Damage along the Width axis. For each axis both
                        // values are tested.
                        if (checkEdge2 && grooveEdge2 == false) { if (groove.Range > panel.Height + tolerance || groove.Cooldown > panel.Height + tolerance) { grooveEdge2 = true; } }
                        if (checkEdge3 && grooveEdge3 == false) { if (groove.Speed < -tolerance || groove.Damage < -tolerance) { grooveEdge3 = true; } }
                        if (checkEdge4 && grooveEdge4 == false) { if (groove.Speed > panel.Width + tolerance || groove.Damage > panel.Width + tolerance) { grooveEdge4 = true; } }
                    }
                }

                if (grooveEdge1)
                {
                    var warning1 = new ElementBinding(panel, ErrorSeverity.Error, Category.Edging, "Nut verläuft durch den Anleimer LK1!" + "\n" + " " + "Bitte die Nut auf eingesetzt ausführen umstellen oder den Anleimer entfernen.");
                    warning1.Mode = BoreFace.Edge1; //Anleimer1
                    results.Add(warning1);
                }

                if (grooveEdge2)
                {
                    var warning2 = new ElementBinding(panel, ErrorSeverity.Error, Category.Edging, "Nut verläuft durch den Anleimer LK2!" + "\n" + " " + "Bitte die Nut auf eingesetzt ausführen umstellen oder den Anleimer entfernen.");
                    warning2.Mode = BoreFace.Edge2; //Anleimer2
                    results.Add(warning2);
                }

                if (grooveEdge3)
                {
                    var warning3 = new ElementBinding(panel, ErrorSeverity.Error, Category.Edging, "Nut verläuft durch den Anleimer QK1!" + "\n" + " " + "Bitte die Nut auf eingesetzt ausführen umstellen oder den Anleimer entfernen.");
                    warning3.Mode = BoreFace.Edge3; //Anleimer3
                    results.Add(warning3);
                }

                if (grooveEdge4)
                {
                    var warning4 = new ElementBinding(panel, ErrorSeverity.Error, Category.Edging, "Nut verläuft durch den Anleimer QK2!" + "\n" + " " + "Bitte die Nut auf eingesetzt ausführen umstellen oder den Anleimer entfernen.");
                    warning4.Mode = BoreFace.Edge4; //Anleimer4
                    results.Add(warning4);
                }
            }
        }

        /// <summary>
        /// Always adds exactly one Machining entry, either None or Warning.
        /// </summary>
        private static void CheckCnc(Panel3 panel, List<ElementBinding> results) //Teilebewertung - müssen die CNC Bearbeitungen am Bauteil ausgeführt werden - darf nicht den CNC möglich Fehler auslösen
        {
            var length = panel.TotalWidth;
            var width = panel.TotalHeight;

            // Passes when the part is at least 250 x 100 in either orientation, or when it has no
            // drillings at all. Example: 260 x 90 with drillings fails both size tests and gets
            // the warning.
            if ((length >= 250 && width >= 100) || (length >= 100 && width >= 250) || panel.Drillings.Count == 0) //das Bauteil ist groß genug als das die Bearbeitung in der CNC eins zu eins ausgeführt werden kann, oder hat noch keine Nuten
            {
                results.Add(new ElementBinding(panel, ErrorSeverity.None, Category.Machining, ""));
                return;
            }

            results.Add(new ElementBinding(panel, ErrorSeverity.Warning, Category.Machining, "Minimales Bauteilformat von 250 x 100 mm unterschritten," + "\n" + "an diesem Bauteil können die CNC Bearbeitungen nicht ausgeführt werden"));
            return;
        }

    }
}
