/*
 * Backs one editable value: captions and metadata, a WinForms TextBox holding the current value
 * text, and an optional LinearDivision formatter. Setting Text2 writes the value into the box and
 * then calls Validate. Validate passes the box text to the formatter and writes the formatter's
 * Division back into both the box and the stored value. Without a formatter, Validate returns
 * false and leaves the text untouched.
 */
using System; 
using System.Windows.Forms;

namespace Core
{
    public class PanelInputField:IValueEntry
    {

       


        public string           Title;            
        public string           Unit2;
        public string           InitialValue;          
        private string          valueText;

        public TextBox InputBox;

        public Label CaptionLabel;
        public Button ActionButton;

        public LinearDivision Formatter;
        /// <summary>
        /// PD and Calculator are other names for Formatter. Division and Vorgabemaß are other names
        /// for Text2, so writing them also runs Validate.
        /// </summary>
        public LinearDivision PD { get { return Formatter; } set { Formatter = value; } }
        public LinearDivision Calculator { get { return Formatter; } set { Formatter = value; } }
        public string Division { get { return Text2; } set { Text2 = value; } }
        public string Vorgabemaß { get { return Text2; } set { Text2 = value; } }

        
        private FieldKind valueKind;
        private string valueCategory;
        private bool valueIsEnabled;
        private bool valueIsVisible;
        private string valueUnit;
        private bool valueIsDefault;

        public FieldKind Kind
        {
            get
            {
                return valueKind;
            }
            set
            {
                valueKind = value;
            }
        }
        /// <summary>
        /// Text holds the category passed as kategorie, not the value; the value lives in Text2.
        /// </summary>
        public string Text
        {
            get
            {
                return valueCategory;
            }
            set
            {
                valueCategory = value;
            }
        }
        public bool IsEnabled
        {
            get
            {
                return valueIsEnabled;
            }
            set
            {
                valueIsEnabled = value;
            }
        }
        public bool IsVisible
        {
            get
            {
                return valueIsVisible;
            }
            set
            {
                valueIsVisible = value;
            }
        }
        public string Unit
        {
            get
            {
                return valueUnit;
            }
            set
            {
                valueUnit = value;
            }
        }
        public bool IsDefault
        {
            get
            {
                return valueIsDefault;
            }
            set
            {
                valueIsDefault = value;
            }
        }
        public string Text2
        {
            get
            {
                return valueText;
            }
            set
            {
                this.valueText = value;
                InputBox.Text = valueText.ToString();
                // Validate can replace both the box text and valueText with the formatter's
                // Division. Reading Text2 afterwards may therefore return something other than
                // what was assigned.
                Validate();
            }
        }

        /// <summary>
        /// Goes through the six-argument constructor, so Kind, IsVisible, IsDefault, CaptionLabel,
        /// ActionButton and IsEnabled2 take that constructor's defaults instead of the source's
        /// values. The current value is then copied, and a new LinearDivision is built from the
        /// source's Division, TotalLength and KerfWidth, so the copy gets a separate formatter
        /// object.
        /// </summary>
        public PanelInputField(PanelInputField source)
            : this(source.Text,
                    source.Title,
                    source.Unit2,
                    source.InitialValue, 
                    source.Unit,
                    source.IsEnabled)
        {
            valueText = source.Text2;
            InputBox.Text = source.Text2;
            if (source.Formatter != null)
                Formatter = new LinearDivision(source.Formatter.Division, source.Formatter.TotalLength, source.Formatter.KerfWidth);

            // Runs after the formatter is set. If the source had none, it returns false and the
            // copied text stays.
            Validate();
        }
        /// <summary>
        /// Uses unit "Artikel" and marks the field as enabled.
        /// </summary>
        public PanelInputField(string kategorie, string bez, string intern_Wert, string default_Wert):this(kategorie, bez, intern_Wert, default_Wert, "Artikel", true)
        {
        }

        public bool IsEnabled2 = true;

        public PanelInputField(string kategorie, string bez, string intern_Wert, string default_Wert, string le_me,bool angehängt)
        {
            this.Kind = FieldKind.TextBox;
            this.Text = kategorie;
            this.Title = bez;
            this.Unit2 = intern_Wert;
            this.InitialValue = default_Wert;
            this.valueText = default_Wert;
            // The box must exist before anything writes InputBox.Text. valueText is assigned
            // directly rather than through Text2, so Validate does not run while Formatter is
            // still null.
            this.InputBox = new TextBox();
            this.InputBox.Text = Text2;

            this.CaptionLabel = null;
            this.ActionButton = null;
            this.Unit = le_me;
            this.IsEnabled = angehängt;
            this.IsVisible = false;
            this.IsDefault = false;


            this.Formatter = null;
            IsEnabled2 = true;
        }

        /// <summary>
        /// prüft die möglichen Größendaten, returns true wenn valide, returns false wenn false
        /// setzt den Wert aber auf den "ersten" validen Wert
        /// </summary>
        public bool Validate()
        {
            try
            {
                // The result of ApplyDivision is returned, but the box and value are overwritten
                // with Division whatever that result is.
                bool ret = Formatter.ApplyDivision(InputBox.Text);
                InputBox.Text = Formatter.Division;
                valueText = Formatter.Division;
                return ret;
            }
            catch (Exception)
            {
                // A null Formatter throws here and is reported as false.
                return false;
            }
            
        }
    }
}
