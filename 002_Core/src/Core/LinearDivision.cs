/*
 * Turns a division string such as "100mm:1:3" into spacings along a length: parts marked "mm" are
 * fixed millimetres, and the other parts are weights that share what is left. Each ":" stands for
 * one divider, and each divider takes up KerfWidth. The constructor first sets a two-halves
 * fallback and then parses. Each successful parse replaces that fallback, and a failed parse
 * restores it and shows a message box. The static helpers work without an instance: one places
 * fittings for the 0° and 180° orientations from a named preset or a ratio string, and the other
 * rewrites loose user input into the colon-and-mm form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Core
{
    public class LinearDivision
    {
        private enum MassTyp { Absolut, Relativ };

        #region **************** Variablen ****************    

        #region globale Variablen

        /// <summary>
        /// The fallback fields hold the last division that parsed successfully. The catch branch of
        /// TryParseDivision restores them, so a bad string never leaves the spacings empty.
        /// </summary>
        private string defaultDivision;  //Teiler Default
        private int defaultCount;      //Count Default
        public float[] FallbackSpacings; //Liste der Default Abstände

        private string division;  //Teiler
        private int partCount;      //Count der Teiler
        private float[] spacings; //Liste der Abstände
        /// <summary>
        /// Filled only on a successful parse. Zero spacings, from "0mm" parts or zero weights, are
        /// left out here.
        /// </summary>
        private float[] positiveSpacings; //Liste der Abstände ohne 0mm Abstände -> für Algo2

        private float totalLength;
        /// <summary>
        /// The width each divider takes up. It is subtracted once per separator before the weights
        /// are scaled.
        /// </summary>
        private float kerfWidth;

        #endregion

        #region Properties

        /// <summary>
        /// Count, Items and Fits read PartCount, Spacings and IsValid, and Calculate forwards to
        /// TryParseDivision.
        /// </summary>
        public int Count { get { return PartCount; } }
        public float[] Items { get { return Spacings; } }
        public bool Fits { get { return IsValid; } }
        public bool a14 { get { return IsValid; } }
        public bool Calculate(string text, float length, float width) { return TryParseDivision(text, length, width); }

        public string Division
        {
            get { return division; }
            private set { division = value; }
        }

        public int PartCount
        {
            get { return partCount; }
            private set { partCount = value; }
        }

        public float[] Spacings
        {
            get { return spacings; }
            private set { spacings = value; }
        }

        public float[] PositiveSpacings
        {
            get { return positiveSpacings; }
            private set { positiveSpacings = value; }
        }

        /// <summary>
        /// True only when no spacing is negative and the spacings plus one kerf per divider come
        /// within 0.1 mm of TotalLength. For example, "1:1" with length 1000 and width 19 gives
        /// 490.5 + 490.5 + 19 = 1000, which is valid. Fixed parts that together exceed the
        /// remaining length make the factor negative, and that fails here.
        /// </summary>
        public bool IsValid
        {
            get
            {
                float sum = 0;

                foreach (float value in Spacings)
                {
                    float current = (float)value;
                    if (current < 0)
                    {
                        return false;
                    }
                    else { sum = sum + current; }
                }

                if ((sum + (PartCount * KerfWidth)) < (TotalLength + 0.1f) && (sum + (PartCount * KerfWidth)) > (TotalLength - 0.1f))
                { return true; }

                return false;
            }
        }

        public float TotalLength
        {
            get { return totalLength; }
            private set { totalLength = value; }
        }

        public float KerfWidth
        {
            get { return kerfWidth; }
            private set { kerfWidth = value; }
        }
        #endregion

        #endregion

        #region **************** Public  ****************    

        #region Teilungs Berechnung

        /// <summary>
        /// The fallback is set up before parsing so that a failing first parse still has spacings
        /// to fall back on. For length 1000 and width 19 the fallback is { 490.5, 490.5 }.
        /// </summary>
        public LinearDivision(string divisionText, float length, float width) //length - Teiler Überlänge, width - Bauteilbreite
        {
            TotalLength = length;
            KerfWidth = width;

            #region Default
            //definition des default fall um hinterher zu prüfen was von der Folgeroutine gesetzt wurde
            defaultDivision = "1:1";
            defaultCount = 1;
            float half = (length - width) / 2;
            FallbackSpacings = new float[2] { half, half };
            #endregion

            TryParseDivision(divisionText, length, width);
        }

        public bool ApplyDivision(string newDivision)
        {
            //eine neue Berechnung ausführen mit der bestehenden Überlänge und Bauteilbreite
            //SpaceBreite wir wieder Verwendet
            return TryParseDivision(newDivision, TotalLength, KerfWidth);
        }

        /// <summary>
        /// Returns false and shows a message when the text cannot be parsed. On success, Division,
        /// Spacings, PositiveSpacings and the fallback are all replaced.
        /// </summary>
        public bool TryParseDivision(string text, float length, float width)
        {
            List<float> distances = new List<float>();

            try
            {
                // These are stored before parsing, so they keep the new values even when the parse
                // then fails.
                TotalLength = length;
                KerfWidth = width;

                #region Anzahl und Teiler extrahieren
                // Convert.ToSingle parses with the current culture, so the dots are turned into
                // commas to suit a culture whose decimal separator is a comma.
                text = text.Replace('.', ','); //erstmal Punkt in Komma wandeln
                text = text.Replace(';', ':');

                string[] parts = text.Split(':');
                // The number of dividers is the number of separators, so "1:1" gives one divider
                // and two spacings.
                PartCount = parts.Length - 1; //Teiler.Count;

                // Text without a separator is sent to the catch branch, which applies the
                // fallback.
                if (PartCount == 0) { throw new Exception(); }

                float absoluteSum = 0;
                float relativeSum = 0;
                float value = 0;

                string part = "";

                for (int index = 0; index < parts.Length; index++)
                {
                    if (parts[index].Contains("mm"))
                    {
                        // Trim('m') strips the unit from both ends, so "100mm" becomes "100"
                        // before it is parsed.
                        part = parts[index].Trim('m');
                        absoluteSum = absoluteSum + Convert.ToSingle(part);
                    }
                    else
                    {
                        part = parts[index];
                        relativeSum = relativeSum + Convert.ToSingle(part);
                    }
                }

                // Worked example: "100mm:1:3" with length 1000 and width 19 gives PartCount 2,
                // absoluteSum 100 and relativeSum 4, so factor = (1000 - 38 - 100) / 4 = 215.5. If
                // every part is in mm, relativeSum is 0 and the float division yields infinity or
                // NaN, but factor is then never used.
                float factor = (length - (PartCount * width) - absoluteSum) / relativeSum;
                #endregion

                #region Abstände berechnen
                // Parts are kept in input order, so a spacing's index matches the position of its
                // part in the string.
                for (int index = 0; index < parts.Length; index++)
                {
                    if (parts[index].Contains("mm"))
                    {
                        part = parts[index].Trim('m');
                        part = part.Replace('.', ',');
                        value = Convert.ToSingle(part);
                    }
                    else
                    {
                        part = parts[index].Replace('.', ',');
                        value = Convert.ToSingle(part) * factor;
                    }
                    distances.Add(value);
                }
                #endregion
            }
            catch (Exception)
            {
                // The previous successful result is put back. PositiveSpacings is left unchanged.
                Division = defaultDivision;
                PartCount = defaultCount;
                Spacings = FallbackSpacings;
                MessageBox.Show("Fehler in der linearen Teilung!" + "\n\n" + "\"" + text + "\"" + "\n\n" + "kann nicht ausgewertet werden." + "\n" + "und wird durch" + "\n\n" + "\"" + defaultDivision + "\"" + "\n\nersetzt.", "Elvaza3D", MessageBoxButtons.OK, MessageBoxIcon.Error);

                BuildSummary();

                return false;
            }


            #region Ergebnis übernehmen
            // Division stores the rewritten text, with commas and colons, rather than the caller's
            // raw string.
            Division = text;
            Spacings = distances.ToArray();
            #endregion

            #region Abstände ohne 0mm Abstände
            List<float> positive = new List<float>();
            foreach (float spacing in Spacings)
            {
                var current = (float)spacing;
                if (current > 0)
                {
                    positive.Add(current);
                }
            }
            PositiveSpacings = positive.ToArray();
            #endregion

            #region Default übernehmen
            // The new result becomes the fallback for the next failed parse. FallbackSpacings
            // refers to the same array as Spacings.
            defaultDivision = Division;
            defaultCount = PartCount;
            FallbackSpacings = Spacings;
            #endregion

            BuildSummary();

            return true;
        }
        #endregion

        /// <summary>
        /// Lists each spacing in millimetres, followed by the length, the division and the divider
        /// count. If IsValid is false, it returns only an error text.
        /// </summary>
        public string BuildSummary()
        {
            if (IsValid)
            {
                var text = "";
                text = text + "Abstände:" + "\n";
                var number = 1;
                foreach (float spacing in Spacings)
                {
                    var current = (float)spacing;
                    text = text + "[" + number + "]" + " " + current + " mm" + "\n";
                    number = number + 1;
                }

                text = text + "\n";
                text = text + "zu teilende Länge: " + TotalLength + " mm" + "\n";
                text = text + "Teilung: " + Division + "\n";
                text = text + "Anzahl Teiler: " + PartCount + " Stk." + "\n";
                return text;
            }
            else
            {
                var error = "Die Lineare Teilung ist Fehlerhaft!" + "\n" + "Bitte passen Sie die Teilung oder die Fachgröße an.";
                return error;
            }
        }

        #endregion

        #region **************** Statische Funktionen  ****************   

        /// <summary>
        /// Returns two lists: element 0 holds the positions for the 0° orientation and element 1
        /// those for 180°. Both lists are always present and may be empty.
        /// </summary>
        public static List<float>[] ComputeFittingPositions(float front0, float back0, float front180, float back180, string division, float startOffset, float endOffset)
        {
            List<float> positions0 = new List<float>();
            List<float> positions180 = new List<float>();

            float start = 0;
            float end = 0;
            float length = 0;

            //Auswertung der entgültiogen vorderen und hinteren Anschlagsposition bei 0° und 180°
            start = front0 > front180 ? front0 : front180;
            // The usable range is where both orientations overlap, running from the later front
            // stop to the earlier back stop.
            end = back0 < back180 ? back0 : back180;

            //Nutlänge
            length = end - start - startOffset - endOffset;

            //Ausrechnung des Versatzes
            float offset0;
            // The orientation whose front stop lies further forward is shifted so that both start
            // at the common start. For example, front0 = 10 and front180 = 25 give offset0 = 15
            // and offset180 = 0.
            if (front0 < front180) { offset0 = front180 - front0; } else { offset0 = 0; }
            float offset180;
            if (front180 < front0) { offset180 = front0 - front180; } else { offset180 = 0; }

            // Each preset picks an edge distance, a count and an even pitch from the length band.
            if (division.Contains('#'))
            {
                float edgeDistance = 0;
                float pitch = 0;
                int count = 0;

                switch (division)
                {
                    case "#Topfbänder":
                        // Example: at length 1000 the third band applies, with edge 100, count 3
                        // and pitch (1000 - 200) / 2 = 400, so the positions are 100, 500 and 900
                        // before offsets.
                        if (length < 401) { edgeDistance = 70; pitch = length - 140; count = 2; };
                        if (length >= 401 && length < 901) { edgeDistance = 100; count = 2; pitch = length - 200; };
                        if (length >= 901 && length < 1601) { edgeDistance = 100; count = 3; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        if (length >= 1601 && length < 2001) { edgeDistance = 100; count = 4; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        if (length >= 2001 && length < 2401) { edgeDistance = 100; count = 5; pitch = (length - (2 * edgeDistance)) / (count - 1); ; };
                        if (length >= 2401) { edgeDistance = 100; count = 6; pitch = (length - (2 * edgeDistance)) / (count - 1); ; };
                        break;
                    case "#Dübel":
                        if (length < 120) { edgeDistance = 15; count = 2; pitch = length - (2 * edgeDistance); }
                        if (length >= 120 && length < 145) { edgeDistance = 24; count = 2; pitch = length - (2 * edgeDistance); }
                        if (length >= 145 && length < 200) { edgeDistance = 24; count = 3; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        if (length >= 200 && length < 350) { edgeDistance = 40; count = 3; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        if (length >= 350 && length < 620) { edgeDistance = 40; count = 4; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        if (length >= 620 && length < 1000) { edgeDistance = 40; count = 6; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        // The cast applies to length before the integer division. At length 1250
                        // this gives count 6 and pitch (1250 - 80) / 5 = 234.
                        if (length >= 1000) { edgeDistance = 40; count = (int)length / 200; pitch = (length - (2 * edgeDistance)) / (count - 1); ; };
                        break;
                    case "#Exzenter":
                        if (length < 145) { edgeDistance = length / 2; count = 1; pitch = 0; }
                        if (length >= 145 && length < 200) { edgeDistance = 40; count = 2; pitch = (length - (2 * edgeDistance)) / (count - 1); }
                        if (length >= 200 && length < 510) { edgeDistance = 70; count = 2; pitch = (length - (2 * edgeDistance)) / (count - 1); }
                        if (length >= 510 && length < 860) { edgeDistance = 70; count = 3; pitch = (length - (2 * edgeDistance)) / (count - 1); }
                        if (length >= 860 && length < 1000) { edgeDistance = 70; count = 4; pitch = (length - (2 * edgeDistance)) / (count - 1); }
                        // Here the count is one less than length / 200. At length 1200 this gives
                        // count 5 and pitch (1200 - 140) / 4 = 265.
                        if (length >= 1000) { edgeDistance = 70; count = (int)length / 200; count = count - 1; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        break;
                    case "#SkDübel":
                        // These bands leave 10 mm at the start and 15 or 20 mm at the end. At
                        // length 300, for example, count 4 and pitch 90 give 10, 100, 190 and 280.
                        if (length < 100) { edgeDistance = 10; count = 2; pitch = length - edgeDistance - 15; }
                        if (length >= 100 && length < 150) { edgeDistance = 10; count = 3; pitch = (length - edgeDistance - 15) / (count - 1); };
                        if (length >= 150 && length < 190) { edgeDistance = 10; count = 3; pitch = (length - edgeDistance - 20) / (count - 1); };
                        if (length >= 190 && length < 500) { edgeDistance = 10; count = 4; pitch = (length - edgeDistance - 20) / (count - 1); };
                        if (length >= 500) { edgeDistance = 10; count = 6; pitch = (length - edgeDistance - 20) / (count - 1); };
                        break;
                    case "#SkExzenter":
                        // With one fitting and pitch 0, only edgeDistance matters, which here is
                        // the midpoint of the length.
                        if (length < 100) { edgeDistance = length / 2; count = 1; pitch = 0; }
                        if (length >= 100 && length < 130) { edgeDistance = length / 2 - 15; count = 1; pitch = 0; }
                        if (length >= 130 && length < 300) { edgeDistance = 30; count = 2; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        if (length >= 300 && length < 500) { edgeDistance = 60; count = 2; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        if (length >= 500) { edgeDistance = 40; count = 3; pitch = (length - (2 * edgeDistance)) / (count - 1); };
                        break;
                    default:
                        // For an unknown preset count stays 0, so this branch adds no positions.
                        MessageBox.Show("Die Lineare Teilung" + " '" + division + "'" + " gibt es nicht");
                        break;
                }

                //Ausführung der Verdeckung
                if (count > 0)
                {
                    for (int index = 0; index < count; index++)
                    {
                        positions0.Add(startOffset + offset0 + edgeDistance + index * pitch);
                        positions180.Add(startOffset + offset180 + edgeDistance + index * pitch);
                    }
                }
            }

            // This check is separate from the '#' check, so a string containing both characters
            // runs both branches. Unlike the instance parser, no kerf is subtracted and dots are
            // not replaced here.
            if (division.Contains(':'))
            {
                var parts = division.Split(':');
                try
                {
                    float absoluteSum = 0;
                    float relativeSum = 0;


                    // Every part is parsed in this summing loop, so a bad part throws before any
                    // position is added.
                    for (int index = 0; index < parts.Length; index++)
                    {
                        if (parts[index].Contains("mm"))
                        {
                            absoluteSum = absoluteSum + Convert.ToSingle(parts[index].Trim('m'));
                        }
                        else
                        {
                            relativeSum = relativeSum + Convert.ToSingle(parts[index]);
                        }
                    }

                    float factor = (length - absoluteSum) / relativeSum;



                    float position = 0;
                    // The positions are running sums of every part except the last, so the last
                    // part only fills the rest. For "1:1" at length 600, factor is 300 and there
                    // is one position at 300.
                    for (int index = 0; index < parts.Length - 1; index++)
                    {
                        if (parts[index].Contains("mm"))
                        {
                            position = position + Convert.ToSingle(parts[index].Trim('m'));
                        }
                        else
                        {
                            position = position + Convert.ToSingle(parts[index]) * factor;
                        }
                        positions0.Add(startOffset + offset0 + position);
                        positions180.Add(startOffset + offset180 + position);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fehler in Linearer Teilung, kann" + " '" + division + "'" + " nicht auswerten" + "\n" + "Exception Message:" + ex.Message);
                }
            }

            return new List<float>[] { positions0, positions180 };
        }

        /// <summary>
        /// Spaces become separators and only digits, commas and m/M are kept, so any other
        /// character is dropped without starting a new part. A bare number above 9 is treated as
        /// millimetres, while 9 or less stays a weight. For example, "2 150 1" becomes "2:150mm:1".
        /// </summary>
        public static string NormalizeDivision(string input)
        {
            var original = input;
            try
            {
                // TrimEnd and TrimStart with an empty array trim whitespace.
                input = input.TrimEnd(new char[0]);
                input = input.TrimStart(new char[0]);

                input = input.Replace(' ', ':');
                char[] chars = input.ToCharArray();
                bool hasMillimetres = false;
                string part = "";
                string result = "";
                for (int index = 0; index < chars.Length; index++)
                {
                    char current = (char)chars[index];
                    if (current == 'm' || current == 'M') //Prüfung auf "mm" Angabe
                    {
                        hasMillimetres = true;
                    }

                    if (current == '.')
                    {
                        current = ',';
                    }
                    if (char.IsDigit(current) || current == ',' || current == 'm' || current == 'M')
                    {
                        part = part + current;
                    }
                    // A part ends at a separator or at the last character. Two separators in a row
                    // leave an empty part, which makes Convert.ToSingle throw, so the original
                    // text is returned.
                    if (current == ':' || index + 1 == chars.Length)
                    {
                        if (!hasMillimetres)
                        {
                            if (Convert.ToSingle(part) > 9)
                            {
                                part = part + "mm";
                            }
                        }
                        if (result == "")
                        {
                            result = part;
                        }
                        else
                        {
                            result = result + ":" + part;
                        }
                        hasMillimetres = false;
                        part = "";
                    }
                }
                input = result;

                if (input == "0:0") // wenn der Teiler null ist und so verwendet wird, kommt es zu Fehlern.
                {
                    input = "1:1";
                }

                return input;
            }
            catch (Exception)
            {
                // On any parse error the input is returned unchanged.
                return original;
            }
        }
        #endregion
    }
}
