/*
 * Holds one named setting as plain fields behind IValueEntry properties: a unit, an enabled flag,
 * a kind, text and a default marker. It also has a public caption, an optional display label and a
 * visibility flag, and nothing here checks or reacts to the values.
 */
using System.Windows.Forms;

namespace Core
{
    public class SettingItem : IValueEntry
    {
        public string caption;
        public Label displayLabel = null;
        public bool isVisible = true;
        private FieldKind kind = FieldKind.Default;
        private string text = "";
        private bool isEnabled = false;
        private string unit;
        private bool isDefault = false;

        public FieldKind Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }
            set
            {
                this.isEnabled = value;
            }
        }

        public string Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
            }
        }

        public bool IsDefault
        {
            get
            {
                return this.isDefault;
            }
            set
            {
                this.isDefault = value;
            }
        }

        /// <summary>
        /// Maps pName to caption, pArt to Unit and pDruck to IsEnabled; Kind, Text and IsDefault
        /// keep their field defaults.
        /// </summary>
        public SettingItem(string pName, string pArt, bool pDruck)
        {
            this.caption = pName;
            this.Unit = pArt;
            this.IsEnabled = pDruck;
        }

        /// <summary>
        /// Accepts every value unconditionally, so callers going through IValueEntry never get a
        /// rejection from this type.
        /// </summary>
        public bool Validate()
        {
            return true;
        }
    }
}
