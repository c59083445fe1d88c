/*
 * Converts the display name of a frame filling into its FüllungAluFront value through an exact
 * string switch. Names that do not match any case show an error box and yield
 * FüllungAluFront.ohne.
 */
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Stateless and static, so it can be called from anywhere without setup.
    /// </summary>
    public static class FillingMapper
    {
        /// <summary>
        /// Liefert einen FüllungAluFront, die zu einem string passen.
        /// Bis auf den CLSQLGrivie sollten hier alle Strings anzutreffen sein.
        /// </summary>
        public static FüllungAluFront GetFilling(string name)
        {
            // Matching is ordinal and case-sensitive, so a different case or extra spaces fall
            // through to default. A null name also reaches default, where the message shows empty
            // quotes.
            switch (name)
            {
                // Each glass type comes as a Float and an ESG variant, which map to separate
                // members.
                case "Klarglas Float":
                    return FüllungAluFront.KlarGlas_Float;
                case "Klarglas ESG":
                    return FüllungAluFront.KlarGlas_ESG;

                case "Satinato Float":
                    return FüllungAluFront.Satinato_Float;
                case "Statinato ESG":
                    return FüllungAluFront.Satinato_ESG;

                case "Masterpoint Float":
                    return FüllungAluFront.MasterPoint_Float;
                case "Masterpoint ESG":
                    return FüllungAluFront.MasterPoint_ESG;

                case "Mastercarre Float":
                    return FüllungAluFront.MasterCarre_Float;
                case "Mastercarre ESG":
                    return FüllungAluFront.MasterCarre_ESG;


                // "Spiegel" is the only glass name without a Float or ESG variant.
                case "Spiegel":
                    return FüllungAluFront.Spiegel;

                // The name must contain both the colour name and its code exactly as written; the
                // enum member puts the code before the colour name.
                case "Lacobel Soft White RAL 9010":
                    return FüllungAluFront.Lacobel_RAL9010_SoftWhite;
                case "Lacobel Black Classic RAL 9005":
                    return FüllungAluFront.Lacobel_RAL9005_BlackClassic;
                case "Lacobel Metal Grey RAL 9006":
                    return FüllungAluFront.Lacobel_RAL9006_MetalGrey;
                case "Lacobel Classic Grey RAL 7035":
                    return FüllungAluFront.Lacobel_RAL7035_ClassicGrey;
                case "Lacobel Dark Red RAL 3004":
                    return FüllungAluFront.Lacobel_RAL3004_DarkRed;
                case "Lacobel Blue Petrol REF 5001":
                    return FüllungAluFront.Lacobel_REF5001_BluePatrol;
                case "Lacobel Pastel Green REF 1604":
                    return FüllungAluFront.Lacobel_REF1604_PastelGreen;
                case "Lacobel Classic Orange RAL 2001":
                    return FüllungAluFront.Lacobel_RAL2001_ClassicOrange;
                case "Lacobel Blue Pastel REF 1603":
                    return FüllungAluFront.Lacobel_REF1603_BluePastel;
                case "Lacobel Luminous Green REF 1164":
                    return FüllungAluFront.Lacobel_REF1164_LuminousGreen;
                case "Lacobel Luminous Red REF 1586":
                    return FüllungAluFront.Lacobel_REF1586_LuminousRed;
                case "Lacobel Beige Light RAL 1015":
                    return FüllungAluFront.Lacobel_RAL1015_BeigeLight;
                case "Lacobel Beige Classic REF 1014":
                    return FüllungAluFront.Lacobel_REF1014_BeigeClassic;
                case "Lacobel Brown Light REF 1236":
                    return FüllungAluFront.Lacobel_REF1236_BrownLight;
                case "Lacobel Brown Natural REF 7013":
                    return FüllungAluFront.Lacobel_REF7013_BrownNatural;
                case "Lacobel Anthracite Aut. REF 7016":
                    return FüllungAluFront.Lacobel_REF7016_AnthraciteAut;
                case "Lacobel Brown Dark REF 8017":
                    return FüllungAluFront.Lacobel_REF8017_BrownDark;

                // Names ending in "(Weißglasbasis)" map to LacobelOptiWhite members rather than
                // the plain Lacobel ones.
                case "Lacobel Taube Metal REF 0627 (Weißglasbasis)":
                    return FüllungAluFront.LacobelOptiWhite_REF0627_Taube;
                case "Lacobel Pearl white RAL 1013 (Weißglasbasis)":
                    return FüllungAluFront.LacobelOptiWhite_RAL1013_PearlWhite;
                case "Lacobel Blue Shadow REF 7000 (Weißglasbasis)":
                    return FüllungAluFront.LacobelOptiWhite_REF7000_BlueShadow;
                case "Lacobel Yellow Rich REF 1023 (Weißglasbasis)":
                    return FüllungAluFront.LacobelOptiWhite_REF1023_YellowRich;
                case "Lacobel Optiwhite RAL 9003 (Weißglasbasis)":
                    return FüllungAluFront.LacobelOptiWhite_RAL9003_Optiwhite;


                // The box is modal and blocks until closed. Because the fallback is ohne, callers
                // cannot tell an unknown name from "no filling" by the return value alone.
                default:
                    MessageBox.Show("Die Füllung \"" + name + "\" für den Alurahmen ist nicht bekannt", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return FüllungAluFront.ohne;
            }
        }
    }
}
