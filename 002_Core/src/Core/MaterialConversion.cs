/*
 * Holds, for one named material group, a yes/no flag and a material code string for each of seven
 * thicknesses. The constructor clears every flag and code and then flags the thickness it was
 * given. SetDimension, SetCode and GetCode each map a thickness enum value to its own field with
 * the same switch layout. Flags and codes are independent, so calling SetCode does not flag that
 * thickness. Any enum value outside the seven cases shows an error dialog instead of throwing.
 */
using System;
using System.Windows.Forms;

namespace Core
{
    public class MaterialConversion
    {
        public string MaterialName;// Bezeichner für die Gruppe von Materialien
        public MaterialTypes.MatGruppe Group;// Art für die Gruppe von Materialien (eine Enum)
        // Bools um andere Zusammenhänge als nur Strings abzufragen
        private string code10;
        private string code15;
        private string code20;
        private string code30;
        private string code40;
        private string codeAp600;
        private string codeAp900;

        /// <summary>
        /// These flags start false in the constructor and can only become true through
        /// SetDimension. Nothing here sets one back to false, so a thickness stays flagged once it
        /// has been added.
        /// </summary>
        private bool hasDim10;
        private bool hasDim15;
        private bool hasDim20;
        private bool hasDim30;
        private bool hasDim40;
        private bool hasDimAp600;
        private bool hasDimAp900;

        /// <summary>
        /// Each Dim property can be read from outside but has a private setter. Outside code can
        /// only change a flag by calling SetDimension.
        /// </summary>
        public bool Dim10
        {
            get { return hasDim10; }
            private set { hasDim10 = value; }
        }
        public bool Dim15
        {
            get { return hasDim15; }
            private set { hasDim15 = value; }
        }
        public bool Dim20
        {
            get { return hasDim20; }
            private set { hasDim20 = value; }
        }
        public bool Dim30
        {
            get { return hasDim30; }
            private set { hasDim30 = value; }
        }
        public bool Dim40
        {
            get { return hasDim40; }
            private set { hasDim40 = value; }
        }
        public bool DimAp600
        {
            get { return hasDimAp600; }
            private set { hasDimAp600 = value; }
        }
        public bool DimAp900
        {
            get { return hasDimAp900; }
            private set { hasDimAp900 = value; }
        }

        // Konstruktor
        // übergibt der erstellenden Funktion einen Bezeichner bzw. eine Beschreibung für die Materialumstellung, die Dimension und die Materialart (enums) der Umstellungsgruppe
        public MaterialConversion(string name, MaterialTypes.MaterialThickness dimension, MaterialTypes.MatGruppe group)
        {
            // The name is stored first because GetCode puts it into its error text.
            MaterialName = name;

            Dim10 = false;
            Dim15 = false;
            Dim20 = false;
            Dim30 = false;
            Dim40 = false;
            DimAp600 = false;
            DimAp900 = false;

            code10 = "";
            code15 = "";
            code20 = "";
            code30 = "";
            code40 = "";
            codeAp600 = "";
            codeAp900 = "";

            // The reset comes first, so a new object has exactly one flag true. If the thickness
            // matches no case, no flag is true and the error dialog has already been shown during
            // construction.
            SetDimension(dimension);

            Group = group;
        }

        // die Function setzt das Bool einer Dimension auf True
        public void SetDimension(MaterialTypes.MaterialThickness dimension)
        {
            // Flags add up over several calls. For example, an object built with D10 and then
            // given SetDimension(D30) reports both Dim10 and Dim30 as true.
            switch (dimension)
            {
                case MaterialTypes.MaterialThickness.D10:
                    Dim10 = true;
                    break;
                case MaterialTypes.MaterialThickness.D15:
                    Dim15 = true;
                    break;
                case MaterialTypes.MaterialThickness.D20:
                    Dim20 = true;
                    break;
                case MaterialTypes.MaterialThickness.D30:
                    Dim30 = true;
                    break;
                case MaterialTypes.MaterialThickness.D40:
                    Dim40 = true;
                    break;
                case MaterialTypes.MaterialThickness.DAP600:
                    DimAp600 = true;
                    break;
                case MaterialTypes.MaterialThickness.DAP900:
                    DimAp900 = true;
                    break;
                // This is reached for a thickness value not covered above, such as an integer cast
                // to the enum. MessageBox.Show blocks until the dialog is closed, and no flag
                // changes.
                default:
                    MessageBox.Show("Fehler beim ermitteln unbekannter Materialien, die enum MaterialUmstellung." + dimension.ToString() + " ist hier nicht bekannt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }
        }
        // die Function gibt für die übergebene Dimension das zugehörige Material als string zurück
        public string GetCode(MaterialTypes.MaterialThickness dimension)
        {
            // The stored code is returned whether or not that thickness is flagged. A thickness
            // that was never given a code returns the empty string from the constructor.
            switch (dimension)
            {
                case MaterialTypes.MaterialThickness.D10:
                    return code10;
                case MaterialTypes.MaterialThickness.D15:
                    return code15;
                case MaterialTypes.MaterialThickness.D20:
                    return code20;
                case MaterialTypes.MaterialThickness.D30:
                    return code30;
                case MaterialTypes.MaterialThickness.D40:
                    return code40;
                case MaterialTypes.MaterialThickness.DAP600:
                    return codeAp600;
                case MaterialTypes.MaterialThickness.DAP900:
                    return codeAp900;
                default:
                    // For an unknown thickness the caller gets "SONDERMAT9" after the dialog
                    // closes, not an empty string or an exception.
                    MessageBox.Show("Fehler beim ermitteln unbekannter Materialien, die enum MaterialUmstellung." + dimension.ToString() + " ist hier nicht bekannt, der alternative Wert für " + MaterialName + " wird auf SONDERMAT9 gesetzt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return "SONDERMAT9";
            }
        }
        // die Function setzt für die übergebene Dimension den übergebenen Material-String
        public void SetCode(MaterialTypes.MaterialThickness dimension, string code)
        {
            // The new code replaces any earlier one for that thickness, and a null argument is
            // stored as given. The matching Dim flag is not changed.
            switch (dimension)
            {
                case MaterialTypes.MaterialThickness.D10:
                    code10 = code;
                    break;
                case MaterialTypes.MaterialThickness.D15:
                    code15 = code;
                    break;
                case MaterialTypes.MaterialThickness.D20:
                    code20 = code;
                    break;
                case MaterialTypes.MaterialThickness.D30:
                    code30 = code;
                    break;
                case MaterialTypes.MaterialThickness.D40:
                    code40 = code;
                    break;
                case MaterialTypes.MaterialThickness.DAP600:
                    codeAp600 = code;
                    break;
                case MaterialTypes.MaterialThickness.DAP900:
                    codeAp900 = code;
                    break;
                // For an unknown thickness the passed code is dropped and every stored code stays
                // as it was.
                default:
                    MessageBox.Show("Fehler beim ermitteln unbekannter Materialien, die enum MaterialUmstellung." + dimension.ToString() + " ist hier nicht bekannt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }
        }
    }
}
