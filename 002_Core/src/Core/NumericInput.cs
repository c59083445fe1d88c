/*
 * Wraps a bounded float setting together with a WinForms TextBox, keeping the value and the box
 * text in step. Validate parses the box text, clamps it to Minimum..Maximum, reports problems in a
 * message box unless the box is read-only, and stores the result. Setting Value, Minimum or
 * Maximum runs Validate, whereas SetValue and SetValues write value and text without any check.
 */
using System;
using System.Windows.Forms;

namespace Core
{
	////////////////////////////////////////////////////////////////////////////////////////////////////
	//

	public class NumericInput : IValueEntry
	{
		////////////////////////////////////////////////////////////////////////////////////////////////////
		//
		public String Title;                    // Anzeigebezeichnung
		public String ConfigPath ;
		/// <summary>
		/// Fallback used by Validate when the text cannot be parsed, provided it lies within the
		/// range.
		/// </summary>
		public float DefaultValue;              // Standardwert

		private float minimum; // minimaler Wert
		private float maximum;	// maximaler Wert
		private float currentValue;  // aktueller Wert

		/// <summary>
		/// Created by the constructor; Validate reads and rewrites its Text on every run.
		/// </summary>
		public TextBox valueTextBox;		// Value Textbox
		public Label firstLabel;		// Einheitenlabel for Value
		public Label secondLabel;		// Einheitenlabel for Max		
		public TextBox TextBox { get { return valueTextBox; } }
		/// <summary>
		/// Refresh just runs Validate and returns its result.
		/// </summary>
		public bool Refresh() { return Validate(); }

		////////////////////////////////////////////////////////////////////////////////////////////////////
		//

		private FieldKind kind;
		public FieldKind Kind { get { return kind; } set { kind = value; } }

		private String text; // Zonenbezeichnung
		public String Text { get { return text; } set { text = value; } }

		private bool isEnabled; 
		public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; } }

		private bool isLocked; 
		public bool IsLocked { get { return isLocked; } set { isLocked = value; } }

		private String unit;
		public String Unit { get { return unit; } set { unit = value; } }

		private bool isDefault;
		public bool IsDefault
		{
			get { return isDefault; }
			set { isDefault = value; }
		}

		public float Minimum // minimaler Wert
		{
			get { return minimum; }
			// Changing a bound revalidates the current text at once, so narrowing the range can
			// clamp the value and show a message.
			set { minimum = value; Validate(); }
		}

		public float Maximum
		{
			get { return maximum; }
			set { maximum = value; Validate(); }
		}


		public float Value
		{
			get { return currentValue; }
			// The text is written before Validate runs, so an out-of-range value is clamped:
			// setting 50 with minimum 100 leaves 100.
			set { currentValue = value; valueTextBox.Text = currentValue.ToString(); Validate(); }
		}



		// Copie Konstruktor
		public NumericInput(NumericInput CsE)
			: this(CsE.Text, CsE.Title, CsE.ConfigPath, CsE.DefaultValue, CsE.Minimum, CsE.Maximum, CsE.Unit, CsE.IsEnabled)
		{
			// The chained constructor starts the copy at the source's default, and these lines
			// then take over its current value. Kind, IsLocked and IsDefault are not copied and
			// keep their constructor values.
			currentValue = CsE.Value;
			valueTextBox.Text = CsE.Value.ToString();
		}

		// vom Standard abgeleiteter Konstruktor, EinstellungsBasisInZone wird auf true gesetzt
		public NumericInput(String Zonenbezeichnung, String NachornBezeichnung, String HMLKey, float FormwertStd, float Minimum, float Maximum)
			: this(Zonenbezeichnung, NachornBezeichnung, HMLKey, FormwertStd, Minimum, Maximum, "Artikel", true)
		{ }

		// vom Standard abgeleiteter Konstruktor
		public NumericInput(String Zonenbezeichnung, String NachornBezeichnung, String HMLKey, float FormwertStd, float Minimum, float Maximum, String ArtikelOderGruppe, bool EinstellungsBasisInZone)
		{
			Kind = FieldKind.Standard;         // Standard Einstellung
			Text = Zonenbezeichnung;       // Bezeichnung der Zonenvariable:
			this.Title = NachornBezeichnung;
			this.ConfigPath = HMLKey ;
			this.DefaultValue = FormwertStd;
			this.currentValue = FormwertStd;			// aktueller Wert
			this.minimum = Minimum;	// minimaler Wert
			this.maximum = Maximum;	// maximaler Wert

			valueTextBox = new TextBox();
			// Value returns currentValue, set just above, so the box starts with the default.
			valueTextBox.Text = Value.ToString();
			
			firstLabel = null;
			secondLabel = null;

			Unit = ArtikelOderGruppe;
			IsEnabled = EinstellungsBasisInZone;

			IsLocked = false;
			IsDefault = false;
		}



		////////////////////////////////////////////////////////////////////////////////////////////////////
		//
		public bool Validate()
		{
			// prüft den Wert der valueTextBox und speichert ihn als Value ab.
			// "true" wenn alles in Ordnung ist, "false" wenn Werte geändert wurden
            float TempWert;
			try
			{
				// Leading or trailing 'm' characters are stripped and a point becomes a comma
				// before parsing with the current culture, so "12.5mm" turns into "12,5"; empty
				// text falls back to the current value.
				valueTextBox.Text = valueTextBox.Text.Trim('m');
				valueTextBox.Text = valueTextBox.Text.Replace('.', ',');
				if (valueTextBox.Text == "")
				{
					valueTextBox.Text = Value.ToString();
				}

				TempWert = Convert.ToSingle(valueTextBox.Text);
                // Input outside the range is replaced by the nearer bound and the method returns
                // false, e.g. 50 with minimum 100 stores 100.
                if (TempWert < Minimum)
				{
					if (!valueTextBox.ReadOnly)
					{
						MessageBox.Show(Unit + ": " + Title + "\n" + "Bitte geben Sie einen Wert von mindestens " + Minimum.ToString() + " ein", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					valueTextBox.Text = Minimum.ToString();
					currentValue = Minimum;
					return false;
				}
				if (TempWert > Maximum)
				{
					if (!valueTextBox.ReadOnly)
					{
						MessageBox.Show(Unit + ": " + Title + "\n" + "Bitte geben Sie einen Wert von maximal " + Maximum.ToString() + " ein", "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					valueTextBox.Text = Maximum.ToString();
					currentValue = Maximum;
					return false;
				}

			}
			catch (Exception)
			{
				// Text that cannot be parsed resets the value to DefaultValue if that lies within
				// range, otherwise to Minimum, and the method returns false.
				if (!valueTextBox.ReadOnly)
				{
					valueTextBox.Text = Value.ToString();
					MessageBox.Show(Unit + ": " + Title + "\n" + "Bitt nur Zahlen eingeben z.B. " + DefaultValue.ToString(), "BeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				if (DefaultValue >= Minimum && DefaultValue <= Maximum)
				{
					currentValue = DefaultValue;
				}
				else
				{
					currentValue = Minimum;
				}
				valueTextBox.Text = currentValue.ToString();
				return false;
			}
			// Only a parsed value within range reaches this point; it is stored and written back,
			// which normalises the text, and true is returned.
			currentValue = TempWert;
			valueTextBox.Text = TempWert.ToString();
			return true;
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////
		//

        public void SetValues(float stdWert, float minWert, float maxWert)
		{
            // No Validate call here: bounds and value are taken as given, even if the value lies
            // outside them.
            minimum = minWert;
			currentValue = stdWert;
			valueTextBox.Text = stdWert.ToString();
			maximum = maxWert;
		}


		////////////////////////////////////////////////////////////////////////////////////////////////////
		//

		public void SetValue(float wert)
		{
			// Like SetValues, this bypasses Validate, so there is no clamping and no message.
			currentValue = wert;
			valueTextBox.Text = wert.ToString();
		}
	}
}
