/*
 * Checks and corrects the special-material entries on the order form as each text box is
 * validated. Each numeric field's handler passes a label, a lower bound, an upper bound and a
 * default to ValidateDimensionInput. That method runs ValidateDecimalInput on the box text,
 * reports any corrections in a message box and writes the normalized number back. The designation
 * box is handled separately: the text is uppercased, sanitized and shortened.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Core
{
    public partial class OrderForm : Form
    {
        /// <summary>
        /// Returns true when anything in the text had to be changed. The text is filtered to digits
        /// and commas, parsed with a comma as the decimal separator, rounded to one decimal and
        /// clamped to min..max. For example, "12.34a" becomes "12,34", the 'a' is reported, the
        /// value parses as 12.34 and is rounded to 12.3, and the method returns true.
        /// </summary>
        private bool ValidateDecimalInput(ref string input, out float value, out string message, float min, float max, float defaultValue)
        {
            bool c = false;
            message = "";
            input = input.Replace('.', ',');
            Char[] charArray = input.ToCharArray();
            string s_changed = "";
            for (int i = 0; i < charArray.Length; i++)
            {
                if (charArray[i] == '.')
                {
                    charArray[i] = ',';
                }
                if (Char.IsDigit(charArray[i]) || charArray[i] == ',' || charArray[i] == '.')
                {
                    s_changed = s_changed + charArray[i];
                }
                else
                {
                    message = message + "- Verbotenes Zeichen \"" + charArray[i] + "\"!\n";
                }
            }
            // The filtered text differs from the input only if some character was dropped, so this
            // alone marks the input as changed.
            if (s_changed != input)
            {
                c = true;
                input = s_changed;
            }
            // An empty entry silently takes the default; it counts as a change only if parsing or
            // clamping later alters it.
            if (input == "")
            {
                input = defaultValue.ToString();
            }
            double parsed;
            // Text with several commas, such as "1,2,3", fails here and falls back to the default.
            if (!double.TryParse(input, NumberStyles.Float, new NumberFormatInfo { NumberDecimalSeparator = "," }, out parsed))
            {
                message = message + "- Ungültiger Zahlenwert!\n";
                c = true;
                parsed = defaultValue;
            }
            // Math.Round uses banker's rounding by default, so 2.25 becomes 2.2, not 2.3.
            value = (float)Math.Round(parsed, 1);
            // The lower bound is checked first, so a value is compared to max only after any raise
            // to min.
            if (value < min)
            {
                message = message + "- Darf den Wert:  " + min.ToString() + " nicht unterschreiten!\n";
                c = true;
                value = min;
            }
            if (value > max)
            {
                message = message + "- Darf den Wert:  " + max.ToString() + " nicht überschreiten!\n";
                c = true;
                value = max;
            }
            return (c);
        }


        /// <summary>
        /// Only a box whose exact type is TextBox is handled, because GetType() excludes
        /// subclasses. The text is corrected step by step, and one line is collected for each rule
        /// it broke.
        /// </summary>
        private void ValidateDesignationInput(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox _currentTextbox = (TextBox)sender;
                    string s = _currentTextbox.Text;
                    string tempMessageÄ = "";
                    // Check if empty
                    if (s.Trim() == "")
                    {
                        // A blank designation is replaced by the current text of
                        // SpecialMaterialBox before the remaining checks run on it.
                        s = SpecialMaterialBox.Text;
                        tempMessageÄ = tempMessageÄ + "- Darf nicht leer sein!\n";
                    }
                    string sGross = s.ToUpper();
                    if (s != sGross)
                    {
                        s = sGross;
                        tempMessageÄ = tempMessageÄ + "- Darf nur aus Großbuchstaben bestehen!\n";
                    }
                    // SanitizeFileName may rewrite the string through ref. A true result only adds
                    // the message line.
                    if (SanitizeFileName(ref s))
                    {
                        tempMessageÄ = tempMessageÄ + "- Enhält verbotene Zeichen!\n";
                    }
                    // The length is cut after sanitizing, so the 20-character limit applies to the
                    // final text.
                    if (s.Length > 20)
                    {
                        s = s.Substring(0, 20);
                        tempMessageÄ = tempMessageÄ + "- Darf nicht länger als 20 Zeichen sein!\n";
                    }
                    // The box is rewritten only when a rule was broken, and the message shows the
                    // old text above the new one.
                    if (tempMessageÄ != "")
                    {
                        MessageBox.Show("Falscher Eingabewert für Bezeichnung:\n\n" + tempMessageÄ + "\nAlter Wert / Neuer Wert\n" + _currentTextbox.Text + "\n" + s, "Sondermaterial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _currentTextbox.Text = s;
                    }
                }
            }
        }


        private void ValidateDimensionInput(object sender, string fieldName, float min, float max, float defaultValue)
        {
            if (sender != null)
            {
                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox _currentTextbox = (TextBox)sender;
                    string s = _currentTextbox.Text;
                    float NumMitPunkt = 0;
                    string tempMessageÄ = "";
                    // The message box appears only when ValidateDecimalInput reports a change.
                    if (ValidateDecimalInput(ref s, out NumMitPunkt, out tempMessageÄ, min, max, defaultValue))
                    {
                        MessageBox.Show("Falscher Eingabewert für " + fieldName + ":\n\n" + tempMessageÄ + "\nAlter Wert / Neuer Wert\n" + _currentTextbox.Text + "\n" + NumMitPunkt.ToString(), "Sondermaterial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The value is written back even when nothing was flagged, so the box always
                    // shows the parsed, rounded number in the current culture's format.
                    _currentTextbox.Text = NumMitPunkt.ToString();
                }
            }
        }

        private void OnPlateLengthValidating(object sender, EventArgs e)
        {
            // Each handler passes a field label, min, max and default straight through to
            // ValidateDimensionInput. The default applies only when the box is empty or
            // unparsable.
            ValidateDimensionInput(sender, "Plattenlänge", SpecialBoardMaterial.MinWidth, SpecialBoardMaterial.MaxWidth, 2800);
        }

        private void OnPlateWidthValidating(object sender, EventArgs e)
        {
            ValidateDimensionInput(sender, "Plattenbreite", SpecialBoardMaterial.MinLength, SpecialBoardMaterial.MaxLength, 2070);
        }

        private void OnEdgeThicknessValidating(object sender, EventArgs e)
        {
            ValidateDimensionInput(sender, "Kantenstärke", SpecialBoardMaterial.EdgeTolerance, SpecialBoardMaterial.ReferenceGap, 2);
        }

        private void OnPlateThickness8Validating(object sender, EventArgs e)
        {
            ValidateDimensionInput(sender, "Plattenstärke Kategorie 8mm", SpecialBoardMaterial.MinThickness08, SpecialBoardMaterial.MaxThickness08, 8);
        }

        private void OnPlateThickness16Validating(object sender, EventArgs e)
        {
            ValidateDimensionInput(sender, "Plattenstärke Kategorie 16mm", SpecialBoardMaterial.MinThickness16, SpecialBoardMaterial.MaxThickness16, 16);
        }

        private void OnPlateThickness19Validating(object sender, EventArgs e)
        {
            ValidateDimensionInput(sender, "Plattenstärke Kategorie 19mm", SpecialBoardMaterial.MinThickness19, SpecialBoardMaterial.MaxThickness19, 19);
        }

        private void OnPlateThickness30Validating(object sender, EventArgs e)
        {
            ValidateDimensionInput(sender, "Plattenstärke Kategorie 30mm", SpecialBoardMaterial.MinThickness30, SpecialBoardMaterial.MaxThickness30, 25);
        }

        private void OnPlateThickness40Validating(object sender, EventArgs e)
        {
            ValidateDimensionInput(sender, "Plattenstärke Kategorie 40mm", SpecialBoardMaterial.MinThickness40, SpecialBoardMaterial.MaxThickness40, 38);
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call. In every case,
        /// disposal then continues in the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
