/*
 * Turns one imported article value at a time into material data for conversion, using the same
 * instance across calls. A call whose variable describes the material type, or contains
 * ApAusführung, sets Dimension and Group from the value text and returns false. A later call whose
 * variable names the material or an edge sets Kind and Value and returns true. Dimension and Group
 * are only ever overwritten, never reset, so a thickness and group found earlier stay with the
 * value recorded later.
 */
using System;

namespace Core
{
    /// <summary>
    /// Speichert Infos zu umzustellenden Materialien ab
    /// </summary>
    public class MaterialSpecification
    {
        public string Value;

        public MaterialTypes.MaterialKind Kind;
        public MaterialTypes.MaterialThickness Dimension;
        public MaterialTypes.MatGruppe Group;

        /// <summary>
        /// All fields start undefined or empty. If a caller passes them to AddMaterial before any
        /// successful parse, that call shows its undefined-field warnings.
        /// </summary>
        public MaterialSpecification()
        {
            Kind = MaterialTypes.MaterialKind.undef;
            Dimension = MaterialTypes.MaterialThickness.undef;
            Group = MaterialTypes.MatGruppe.undef;
            Value = "";
        }

        /// <summary>
        /// Braucht nur Material Kanten und Platte mit Stärke
        /// </summary>
        public bool ParseArticleValue(XmlProjectImporter.XmlArtikelWerte articleValue)
        {
            // This article and variable pair forces D10 first. The thickness parse below can
            // overwrite it in the same call only if the type condition also holds.
            if (articleValue.ArtikelName == "GKTS" && articleValue.Variable == "RückwandMaterial")
            {
                Dimension = MaterialTypes.MaterialThickness.D10;
            }
            // Because && binds tighter than ||, this block runs in two cases: the value starts
            // with one of the four prefixes and the variable contains both "Material" and "Typ",
            // or the variable contains "ApAusführung", whatever the value's prefix.
            if ((articleValue.AktWert.StartsWith("Pfleiderer")
                 || articleValue.AktWert.StartsWith("Sondermaterial")
                 || articleValue.AktWert.StartsWith("Furnierte")
                 || articleValue.AktWert.StartsWith("MDF"))
                && (articleValue.Variable.Contains("Material")
                 && articleValue.Variable.Contains("Typ"))
                 || articleValue.Variable.Contains("ApAusführung"))
            {

                // The checks run in order and the first substring hit wins, so "19" is tested
                // before "9", and "600mm" and "900mm" before the single digits. Example: a value
                // containing "19" gives D20, one containing only "8" gives D10, and a value
                // matching none of them keeps the previous Dimension.
                if (articleValue.AktWert.Contains("19"))
                    Dimension = MaterialTypes.MaterialThickness.D20;
                else if (articleValue.AktWert.Contains("16"))
                    Dimension = MaterialTypes.MaterialThickness.D15;
                else if (articleValue.AktWert.Contains("25")
                    || articleValue.AktWert.Contains("29")
                    || articleValue.AktWert.Contains("30"))
                    Dimension = MaterialTypes.MaterialThickness.D30;
                else if (articleValue.AktWert.Contains("38")
                    || articleValue.AktWert.Contains("39")
                    || articleValue.AktWert.Contains("40"))
                    Dimension = MaterialTypes.MaterialThickness.D40;
                else if (articleValue.AktWert.Contains("600mm"))
                    Dimension = MaterialTypes.MaterialThickness.DAP600;
                else if (articleValue.AktWert.Contains("900mm"))
                    Dimension = MaterialTypes.MaterialThickness.DAP900;
                else if (articleValue.AktWert.Contains("8")
                    || articleValue.AktWert.Contains("9")
                    || articleValue.AktWert.Contains("10"))
                    Dimension = MaterialTypes.MaterialThickness.D10;


                // The first prefix sets its group in a separate if, and the chain after it cannot
                // override that because the prefixes exclude each other. The last two branches
                // need a prefix outside the four, so they are reached only through the
                // ApAusführung condition.
                if (articleValue.AktWert.StartsWith("Pfleiderer"))
                    Group = MaterialTypes.MatGruppe.Pfleiderer;
                if (articleValue.AktWert.StartsWith("Sondermaterial"))
                    Group = MaterialTypes.MatGruppe.Sondermaterial;
                else if (articleValue.AktWert.StartsWith("Furnierte"))
                    Group = MaterialTypes.MatGruppe.SpanFurniertRoh;
                else if (articleValue.AktWert.StartsWith("MDF"))
                    Group = MaterialTypes.MatGruppe.MDF;
                else if (articleValue.AktWert.StartsWith("Duropal") && articleValue.AktWert.Contains("600"))
                    Group = MaterialTypes.MatGruppe.AP600;
                else if (articleValue.AktWert.StartsWith("Duropal") && articleValue.AktWert.Contains("900"))
                    Group = MaterialTypes.MatGruppe.AP900;
            }
            else
            {
                // A plain material variable (not a type, Stärke or Dicke variable) becomes a
                // board, unless the value names AP600 or AP900; those values are left for the
                // third test below.
                if (articleValue.Variable.Contains("Material")
                     && !articleValue.Variable.Contains("Typ")
                     && !articleValue.Variable.Contains("Stärke")
                     && !articleValue.Variable.Contains("Dicke")
                   && !articleValue.AktWert.Contains("AP600")
                   && !articleValue.AktWert.Contains("AP900")
                    )
                {
                    Kind = MaterialTypes.MaterialKind.Platte;
                    Value = articleValue.AktWert;
                    return true;
                }
                // Matching "ekantung" as a substring accepts the word whatever its first letter.
                // Values naming a placement, "keine" or "Dekorgleich" fail the inner test and fall
                // through to the later checks.
                if (articleValue.Variable.Contains("ekantung") || articleValue.Variable.StartsWith("Kante"))
                {
                    if (!articleValue.AktWert.Contains("Dekorgleich")
                        && !articleValue.AktWert.Contains("keine")
                        && !articleValue.AktWert.Contains("oben")
                        && !articleValue.AktWert.Contains("unten")
                        && !articleValue.AktWert.Contains("Innen")
                        && !articleValue.AktWert.Contains("Aussen")
                        && !articleValue.AktWert.Contains("Vorne")
                        && !articleValue.AktWert.Contains("Umlaufend")
                        )
                    {
                        Kind = MaterialTypes.MaterialKind.Kante;
                        Value = articleValue.AktWert;
                        return true;
                    }
                }
                if (articleValue.Variable.Contains("Material")
                     && !articleValue.Variable.Contains("Typ")
                     && !articleValue.Variable.Contains("Stärke")
                     && !articleValue.Variable.Contains("Dicke")
                    )
                {
                    // Only AP600 or AP900 values that the first test skipped reach this point, and
                    // they become Arbeitsplatte.
                    if (articleValue.AktWert.Contains("AP600")
                        || articleValue.AktWert.Contains("AP900"))
                    {
                        Kind = MaterialTypes.MaterialKind.Arbeitsplatte;
                        Value = articleValue.AktWert;
                        return true;
                    }
                }
            }
            // Returned for type and thickness entries and for anything unmatched. Kind and Value
            // keep whatever they held before.
            return false;
        }


    }
}
