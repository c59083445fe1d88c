/*
 * A drop-down entry that keeps a list of options, a default and a current value, and shows them in
 * a WinForms ComboBox that its constructor creates. Validate reconciles the box text with the
 * options. It takes a typed option if there is one, otherwise it falls back to the current value,
 * then the default, then the first option. Every one of these paths calls NotifyDependents, so
 * linked controls rebuild through PulldownUmbauen. SetOptions swaps the list and keeps or replaces
 * the current value. The structs and the class below only hold data, and their extra properties
 * read and write the same fields.
 */
using System.Collections.Generic;
namespace Core
{
    public class PulldownControl : IValueEntry
    {
        /// <summary>
        /// Nothing sets this beyond null in the constructors, so it must be assigned from outside;
        /// null and an empty list both mean no control is notified.
        /// </summary>
        public List<IPulldownSteuerung> DependentControls;
        public string ParameterName;
        public string Category;
        public string[] Options;
        /// <summary>
        /// The WinForms fields are marked to be left out of serialization; ValueBox is created in
        /// every constructor, while TitleLabel and ActionButton start as null.
        /// </summary>
        [System.NonSerialized]
        public System.Windows.Forms.Label TitleLabel;
        [System.NonSerialized]
        public System.Windows.Forms.ComboBox ValueBox;
        [System.NonSerialized]
        public System.Windows.Forms.Button ActionButton;
        public string DefaultValue;
        public string CurrentValue;
        /// <summary>
        /// Holds the raw prefix; only the Path getter appends the separator.
        /// </summary>
        private string pathPrefix;
        private FieldKind kind;
        private string text;
        private bool isEnabled;
        private string unit;
        private bool isDefault;
        private ItemCode rule;
        // weitere Namen derselben Werte
        public string Value { get { return CurrentValue; } set { CurrentValue = value; } }
        public string[] Items { get { return Options; } set { Options = value; } }
        public System.Windows.Forms.ComboBox ComboBox { get { return ValueBox; } }
        /// <summary>
        /// Same result as Validate: true only when the box text matched an option.
        /// </summary>
        public bool Refresh() { return Validate(); }
        public FieldKind Kind
        {
            get
            {
                return kind;
            }
            set
            {
                kind = value;
            }
        }
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                isEnabled = value;
            }
        }
        public string Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }
        public bool IsDefault
        {
            get
            {
                return isDefault;
            }
            set
            {
                isDefault = value;
            }
        }
        public ItemCode Rule
        {
            get
            {
                return rule;
            }
            set
            {
                rule = value;
            }
        }
        /// <summary>
        /// A prefix "Tür" reads back as "Tür//", and "" reads back as "". A null prefix is not
        /// equal to "", so it reads back as "//".
        /// </summary>
        public string Path
        {
            get
            {
                if (!(pathPrefix == ""))
                {
                    return pathPrefix + "//";
                }
                return "";
            }
            set
            {
                pathPrefix = value;
            }
        }
        /// <summary>
        /// Passes the raw pathPrefix rather than Path, so the "//" is not doubled. Rule falls back
        /// to ItemCode.Standard and DependentControls stays null, because neither is copied.
        /// </summary>
        public PulldownControl(PulldownControl other)
            : this(other.Text, other.ParameterName, other.Category, other.pathPrefix, other.Options, other.DefaultValue, other.Unit, other.IsEnabled)
        {
            CurrentValue = other.CurrentValue;
            ValueBox.Text = CurrentValue;
        }
        /// <summary>
        /// Same as the full constructor, with Rule set to ItemCode.Standard.
        /// </summary>
        public PulldownControl(string text, string parameterName, string category, string path, string[] options, string defaultValue, string unit, bool isEnabled)
            : this(text, parameterName, category, path, options, defaultValue, unit, isEnabled, ItemCode.Standard)
        {
        }
        /// <summary>
        /// Only the box text is set here; the box's item list stays empty until SetOptions fills
        /// it.
        /// </summary>
        public PulldownControl(string text, string parameterName, string category, string path, string[] options, string defaultValue, string unit, bool isEnabled, ItemCode rule)
        {
            Kind = FieldKind.Default2;
            DependentControls = null;
            Text = text;
            ParameterName = parameterName;
            Category = category;
            Options = options;
            DefaultValue = defaultValue;
            CurrentValue = defaultValue;
            TitleLabel = null;
            ValueBox = new System.Windows.Forms.ComboBox();
            ValueBox.Text = CurrentValue;
            ActionButton = null;
            Unit = unit;
            Rule = rule;
            IsEnabled = isEnabled;
            Path = path;
            IsDefault = false;
        }
        /// <summary>
        /// Returns true only for an exact, case-sensitive match of the box text. Every false path
        /// puts a value from Options, or the default, back into CurrentValue.
        /// </summary>
        public bool Validate()
        {
            try
            {
                string enteredText = ValueBox.Text;
                int i;
                for (i = 0; i < Options.Length; i++)
                {
                    if (Options[i] == enteredText)
                    {
                        CurrentValue = Options[i];
                        if (DependentControls != null)
                        {
                            NotifyDependents();
                        }
                        return true;
                    }
                }
                int j;
                // The typed text is not an option, but the stored value still is. The box is reset
                // to it and false is returned.
                for (j = 0; j < Options.Length; j++)
                {
                    if (Options[j] == CurrentValue)
                    {
                        ValueBox.Text = CurrentValue;
                        if (DependentControls != null)
                        {
                            NotifyDependents();
                        }
                        return false;
                    }
                }
                // The stored value is also gone, for example after the list was replaced, so the
                // default is used if it is still listed.
                int k;
                for (k = 0; k < Options.Length; k++)
                {
                    if (Options[k] == DefaultValue)
                    {
                        CurrentValue = DefaultValue;
                        ValueBox.Text = CurrentValue;
                        if (DependentControls != null)
                        {
                            NotifyDependents();
                        }
                        return false;
                    }
                }
                // Last fallback. With an empty Options array, this index throws, and the catch
                // below reports the error and returns false.
                CurrentValue = Options[0];
                if (DependentControls != null)
                {
                    NotifyDependents();
                }
                return false;
            }
            catch (System.Exception ex)
            {
                // Any exception, including a null Options or ValueBox, ends up as a message box
                // with the exception text and a false result.
                System.Windows.Forms.MessageBox.Show("Fehler in Modul Pulldown.PrüfenUndSpeichern() \n" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the options and refills the box. With new options {"A","B"}, a current value
        /// "B" is kept and true is returned. With a current value "C" and a fallback of "A", the
        /// user is optionally warned, the value becomes "A" and false is returned. The fallback is
        /// not checked against the list, and dependents are not notified here.
        /// </summary>
        public bool SetOptions(string[] options, string fallbackValue, bool showMessage)
        {
            Options = options;
            ValueBox.Items.Clear();
            ValueBox.Items.AddRange(Options);
            if (System.Linq.Enumerable.Contains(Options, CurrentValue))
            {
                ValueBox.Text = CurrentValue;
                return true;
            }
            if (showMessage)
            {
                System.Windows.Forms.MessageBox.Show("Der Wert: \"" + CurrentValue + "\" ist für [" + ParameterName + "] nicht verfügbar\nDer Wert wird auf \"" + fallbackValue + "\" gesetzt.", "Wert nicht verfügbar", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            CurrentValue = fallbackValue;
            ValueBox.Text = CurrentValue;
            return false;
        }
        /// <summary>
        /// Calls PulldownUmbauen on each listed control in list order; this control's own value
        /// does not change.
        /// </summary>
        public void NotifyDependents()
        {
            if (DependentControls == null || DependentControls.Count == 0)
            {
                return;
            }
            foreach (IPulldownSteuerung control in DependentControls)
            {
                control.PulldownUmbauen();
            }
        }
    }
    /// <summary>
    /// A value type, so assignment and property reads give copies. Thickness, Stärke and Quantity
    /// all write Width, and IsGrained and IsTurned share IsVisible, so setting one alias changes
    /// the others.
    /// </summary>
    public struct DisplayItem
    {
        public float Left;
        public float Top;
        public float Width;
        public string Key;
        public string Text;
        public string Title;
        public string Subtitle;
        public bool IsVisible;
        public ItemStyle Style;
        // Width ist die Plattenstärke, Text die Textur, Key der Plattencode, IsVisible die Maserung
        public float Thickness { get { return Width; } set { Width = value; } }
        public float Stärke { get { return Width; } set { Width = value; } }
        public float Quantity { get { return Width; } set { Width = value; } }
        public float Length { get { return Left; } set { Left = value; } }
        public string TextureName { get { return Text; } set { Text = value; } }
        public string Name { get { return Key; } set { Key = value; } }
        public bool IsGrained { get { return IsVisible; } set { IsVisible = value; } }
        public bool IsTurned { get { return IsVisible; } set { IsVisible = value; } }
        public DisplayItem(float left, float top, float width, string key, string text, bool isVisible, ItemStyle style)
        {
            Left = left;
            Top = top;
            Width = width;
            Key = key;
            Text = text;
            // Title and Subtitle both start as copies of the text argument and are not tied to
            // Text afterwards.
            Title = text;
            Subtitle = text;
            IsVisible = isVisible;
            Style = style;
        }
    }
    /// <summary>
    /// A plain value type whose aliases map onto Size and FontName.
    /// </summary>
    public struct ItemStyle
    {
        public float Size;
        public float Spacing;
        public string FontName;
        public string Color;
        public bool IsBold;
        // Size ist die Kantenstärke, FontName der Kantencode, Color das Kantendekor
        public float Thickness { get { return Size; } set { Size = value; } }
        public string Label { get { return FontName; } set { FontName = value; } }
        public ItemStyle(float size, float spacing, string fontName, string color, bool isBold)
        {
            Size = size;
            Spacing = spacing;
            FontName = fontName;
            Color = color;
            IsBold = isBold;
        }
    }
    /// <summary>
    /// The slots are structs, so a property read returns a copy. To change one, build or modify a
    /// DisplayItem and assign it back whole. Sidebar is reachable as Sidebar, Platte19er, Board19
    /// and Material.
    /// </summary>
    public class ReportLayout
    {
        public string Heading;
        public string Footer;
        public DisplayItem Header;
        public DisplayItem Body;
        public DisplayItem Sidebar;
        public DisplayItem Summary;
        public DisplayItem Notes;
        // Platten 08/16/19/30/40 mm
        public DisplayItem Platte08er { get { return Header; } set { Header = value; } }
        public DisplayItem Platte16er { get { return Body; } set { Body = value; } }
        public DisplayItem Platte19er { get { return Sidebar; } set { Sidebar = value; } }
        public DisplayItem Platte30er { get { return Summary; } set { Summary = value; } }
        public DisplayItem Platte40er { get { return Notes; } set { Notes = value; } }
        public DisplayItem Board19 { get { return Sidebar; } set { Sidebar = value; } }
        public DisplayItem Material { get { return Sidebar; } set { Sidebar = value; } }
    }
}
