/*
 * Collects catalog material values that need converting and looks up which existing catalog code
 * should replace each one. AddMaterial filters each incoming value in a fixed order: name
 * exclusions, undefined-enum checks, the edge rule and a BoardCatalog check. Values that pass go
 * into the shared static Entries dictionary, and repeats are merged by key. ResolveCatalogCode
 * asks the private FindReplacement table for a target by exact value and thickness, then keeps the
 * target only if BoardCatalog lists it with a nonzero quantity in the section for that thickness.
 * Entries lasts until ClearAll, so a run is expected to clear, add, then read HasEntries or
 * Entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Every member is static, so all callers in the process share one set of entries, and nothing
    /// here locks around Entries.
    /// </summary>
    public static class MaterialConversionManager
    {
        /// <summary>
        /// Keyed by the raw catalog value with the default string comparer, so keys are
        /// case-sensitive and each value has at most one entry. AddMaterial merges repeats itself,
        /// because Dictionary.Add would throw on a key that is already present.
        /// </summary>
        public static Dictionary<String, MaterialConversion> Entries = new Dictionary<string, MaterialConversion>();

        /// <summary>
        /// Call before collecting a new set of materials; otherwise entries from the previous run
        /// remain and later calls merge into them instead of starting fresh.
        /// </summary>
        public static void ClearAll()
        {
            Entries.Clear();
        }

        /// <summary>
        /// wurde MaterialUmstellungsEintrag gefunden
        /// </summary>
        public static bool HasEntries
        {
            // Becomes true as soon as one value has passed every filter in AddMaterial and been
            // stored, and false again only after ClearAll.
            get { return Entries.Count > 0; }
        }

        /// <summary>
        /// Stores one material value for conversion, or drops it silently or after a warning box.
        /// The checks run in a fixed order: fixed exclusions, undefined kind, undefined group,
        /// undefined thickness, the edge-with-D10 rule, the catalog check, then merge or insert.
        /// kind is used only for validation and is not passed into the stored entry.
        /// </summary>
        public static void AddMaterial(string catalogValue, MaterialTypes.MaterialKind kind, MaterialTypes.MatGruppe group, MaterialTypes.MaterialThickness dimension)
        {
            // These two exact, case-sensitive matches and the "- - -" prefix drop the value
            // without any message. A null catalogValue passes both equality tests and then throws
            // at StartsWith.
            if (catalogValue == "Grundierfolie") return;
            if (catalogValue == "2MM-ABS-Grundierkante") return;
            if (catalogValue.StartsWith("- - -")) return;
            // Each undefined enum shows a modal warning that blocks the calling thread until it is
            // dismissed, then drops the value. Only the first undefined field is reported, in the
            // order kind, group, thickness, so a value with all three undefined produces one box
            // about the kind.
            if (kind == MaterialTypes.MaterialKind.undef)
            {
                // The message lists all four inputs so the failing combination can be seen. For
                // example, a kind of undef with group and dimension set shows the real group and
                // dimension alongside it.
                String s = "Fehler im MaterialUmstellungsManager.Add()\n"
                    + "MaterialArt ist undefiniert!\n"
                    + "----------------------------\n"
                    + "MatKatalogWert: " + catalogValue + "\n"
                    + "MatArt: " + kind + "\n"
                    + "MatGruppe: " + group + "\n"
                    + "MatDim: " + dimension;

                MessageBox.Show(s, "Fehler", MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                return;
            }
            // Reached only when kind is defined, so this box shows a valid kind with an undefined
            // group.
            if (group == MaterialTypes.MatGruppe.undef)
            {
                String s = "Fehler im MaterialUmstellungsManager.Add()\n"
                    + "MaterialGruppe ist undefiniert!\n"
                    + "----------------------------\n"
                    + "MatKatalogWert: " + catalogValue + "\n"
                    + "MatArt: " + kind + "\n"
                    + "MatGruppe: " + group + "\n"
                    + "MatDim: " + dimension;
                MessageBox.Show(s, "Fehler", MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                return;
            }
            // Reached only when kind and group are both defined.
            if (dimension == MaterialTypes.MaterialThickness.undef)
            {
                String s = "Fehler im MaterialUmstellungsManager.Add()\n"
                    + "MaterialDim (Stärke) ist undefiniert!\n"
                    + "----------------------------\n"
                    + "MatKatalogWert: " + catalogValue + "\n"
                    + "MatArt: " + kind + "\n"
                    + "MatGruppe: " + group + "\n"
                    + "MatDim: " + dimension;
                MessageBox.Show(s, "Fehler", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            // Bekantungs-Dimension 10 mm gibt es nicht!
            if (kind == MaterialTypes.MaterialKind.Kante && dimension == MaterialTypes.MaterialThickness.D10)
            {
                // Only edge values are rejected at D10. A board (Platte) at D10 passes this check
                // and continues to the catalog test.
                String s = "Fehler im MaterialUmstellungsManager.Add()\n"
                    + "Für die MaterialStärkengruppe 10 mm kann gibt es keine Bekantung!\n"
                    + "-----------------------------------------------------------------\n"
                    + "MatKatalogWert: " + catalogValue + "\n"
                    + "MatArt: " + kind + "\n"
                    + "MatGruppe: " + group + "\n"
                    + "MatDim: " + dimension;

                MessageBox.Show(s, "Fehler", MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                return;
            }

            // wenn hier was überflüssiges ist, wird es nicht in die Liste aufgenommen
            // Automatik, in welcher Materialstärken die Farben existieren!!
            if (BoardCatalog.GetBoards().ContainsKey(catalogValue))
            {
                // When the value is already a catalog board, the ReportLayout section for the
                // given thickness decides: D10 reads Header, D15 Body, D20 Sidebar, D30 Summary,
                // and D40, DAP600 and DAP900 share Notes. A nonzero Quantity means the value
                // already exists in that thickness, so it is not stored. Example: a board with
                // Sidebar.Quantity 3 asked for D20 returns here, while the same board asked for
                // D15 with Body.Quantity 0 goes on to be stored.
                ReportLayout neu = BoardCatalog.GetBoards()[catalogValue];
                if (dimension == MaterialTypes.MaterialThickness.D10 && neu.Header.Quantity != 0) return;
                if (dimension == MaterialTypes.MaterialThickness.D15 && neu.Body.Quantity != 0) return;
                if (dimension == MaterialTypes.MaterialThickness.D20 && neu.Sidebar.Quantity != 0) return;
                if (dimension == MaterialTypes.MaterialThickness.D30 && neu.Summary.Quantity != 0) return;
                // A thickness other than these seven never returns inside this block, so such a
                // value is stored even when the board is in the catalog.
                if (dimension == MaterialTypes.MaterialThickness.D40
                    || dimension == MaterialTypes.MaterialThickness.DAP600
                    || dimension == MaterialTypes.MaterialThickness.DAP900)
                    if (neu.Notes.Quantity != 0) return;
            }

            // This point is reached by values missing from BoardCatalog and by values whose
            // matching section has quantity zero.
            if (Entries.ContainsKey(catalogValue))
            {
                // A repeated catalog value keeps its first entry and only passes the new thickness
                // to SetDimension. The group given on later calls is ignored, so one entry can be
                // reached from several thicknesses but keeps its first group.
                MaterialConversion ent = Entries[catalogValue];
                ent.SetDimension(dimension);
                return;
            }
            // On first sight, a new entry is created from the value, thickness and group, with
            // catalogValue as both the key and the entry's value.
            Entries.Add(catalogValue, new MaterialConversion(catalogValue, dimension, group));
        }


        /// <summary>
        /// BLM2
        /// Es wird geprüft, ob
        /// - das AW im KatalgoManager vertreten ist
        ///   wenn nicht, -> ab
        /// - eine existierende D dabei ist
        ///   wenn nicht, das AW ist unnötig, weil es eine einheitliche Farbe ist, oder
        ///   wird wohl nicht verwendet.
        /// - wenn überhaupt eine neue Farbe auf eine andere Farber überschrieben
        ///   werden muss
        /// </summary>
        public static String ResolveCatalogCode(string catalogValue, MaterialTypes.MaterialThickness dimension)
        {
            // An empty string from FindReplacement means the table has no replacement for this
            // value and thickness; it is passed straight back to the caller.
            String s = FindReplacement(catalogValue, dimension);
            if (s == "")
                return "";

            // The replacement must itself be a catalog board. A target missing from BoardCatalog
            // falls to the final return and yields "".
            if (BoardCatalog.GetBoards().ContainsKey(s))
            {
                // Uses the same thickness-to-section mapping as AddMaterial, but with the opposite
                // meaning: here a nonzero quantity confirms the target exists in that thickness
                // and is returned. Example: "U12188MP-LICHTGRAU" with D40 maps to
                // "U12188SD-LICHTGRAU", which is returned only if that board's Notes.Quantity is
                // nonzero. If the mapping changes, both methods must change together.
                ReportLayout neu = BoardCatalog.GetBoards()[s];
                if (dimension == MaterialTypes.MaterialThickness.D10 && neu.Header.Quantity != 0) return s;
                if (dimension == MaterialTypes.MaterialThickness.D15 && neu.Body.Quantity != 0) return s;
                if (dimension == MaterialTypes.MaterialThickness.D20 && neu.Sidebar.Quantity != 0) return s;
                if (dimension == MaterialTypes.MaterialThickness.D30 && neu.Summary.Quantity != 0) return s;
                if (dimension == MaterialTypes.MaterialThickness.D40
                    || dimension == MaterialTypes.MaterialThickness.DAP600
                    || dimension == MaterialTypes.MaterialThickness.DAP900)
                    if (neu.Notes.Quantity != 0) return s;
                // immer noch nicht gefunden?
                return "";
            }
            // Every failure returns "": no table entry, target not in the catalog, or zero
            // quantity in the section. Callers therefore cannot tell these cases apart.
            return "";
        }
 
        /// <summary>
        /// BLM2-Funktion
        /// 
        /// für die angegebe MaterialWerte wird ermittelt, welcher neue (vorhandene) Ersatz
        /// dafür besteht. Dabei wird die etwaig angegeben Materialstärke auch berücksichtigt
        /// </summary>
        private static string FindReplacement(String catalogValue, MaterialTypes.MaterialThickness dimension)
        {
            // Looks up the full catalog value by exact, case-sensitive match; an unknown value,
            // including the empty string, falls to the outer default and returns "". Each case
            // then switches on thickness, and any thickness not listed there also returns "", so a
            // value can convert in one thickness and not in another. Returned codes are not
            // checked here; ResolveCatalogCode checks them against the catalog.
            switch (catalogValue)
            {
                case "MDF-MEL-WEISS-GLATT":
                    // D10 through D40 all map to the same target, while DAP600, DAP900 or undef
                    // reach the inner default and return "".
                    switch (dimension)
                    {
                        case MaterialTypes.MaterialThickness.D10:
                        case MaterialTypes.MaterialThickness.D15:
                        case MaterialTypes.MaterialThickness.D20:
                        case MaterialTypes.MaterialThickness.D30:
                        case MaterialTypes.MaterialThickness.D40:
                            return "MDF-MEL-GLATT-LACKIERFÄHIG";
                        default:
                            return "";
                    }

            // Single-thickness cases like this convert only at D20; the same value asked for D30
            // returns "".
            case "F70000HG-KUPFER_METALLIC":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "F70000SD-KUPFER_METALLIC";
                    default:
                        return "";
                }
            case "F70002HG-CAVA_BEIGE":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "F70002SD-CAVA_BEIGE";
                    default:
                        return "";
                }
            // The target here has a different number from the source, so targets are not derived
            // from the source text; only the table decides.
            case "F70004MP-WEIßALUMINIUM":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "F70015SD-GRAU_METALLIC";
                    default:
                        return "";
                }
            // Covers D10 to D30 but not D40, so D40 returns "" even though neighbouring cases
            // include it.
            case "F70014MP-ANTHRAZIT_METALLIC":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D15:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                        return "F70014SD-ANTHRAZIT_METALLIC";
                    default:
                        return "";
                }
            // Three different sources end at "F70015SD-GRAU_METALLIC": this case at D20, the MP
            // variant at D10 to D30, and F70004MP at D10 and D20.
            case "F70015HG-GRAU_METALLIC":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "F70015SD-GRAU_METALLIC";
                    default:
                        return "";
                }
            case "F70015MP-GRAU_METALLIC":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D15:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                        return "F70015SD-GRAU_METALLIC";
                    default:
                        return "";
                }
            // Values ending in -AP600 convert only for DAP600, and their -AP900 twins only for
            // DAP900. Asking for a board thickness such as D20 returns "".
            case "F76016CT-FLASH_BLACK-AP600":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.DAP600: return "F76016VO-FLASH_BLACK-AP600";
                    default:
                        return "";
                }
            case "F76016CT-FLASH_BLACK-AP900":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.DAP900: return "F76016VO-FLASH_BLACK-AP900";
                    default:
                        return "";
                }
            // Maps to a code with another number and name, and keeps the source's HG suffix.
            case "M80001HG-NICKELFARBIG_GLZD":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "M80000HG-EDELSTAHLFARBIG_GLZD";
                    default:
                        return "";
                }
            case "R20021ML-LINDBERG_EICHE":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R20021NW-LINDBERG_EICHE";
                    default:
                        return "";
                }
            case "R20033RU-EICHE_DUNKEL":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R20033NW-EICHE-DUNKEL";
                    default:
                        return "";
                }
            case "R20095MO-EICHE_MILANO":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D15:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                        return "R20095NW-EICHE_MILANO";
                    default:
                        return "";
                }
            // Here the suffix changes from NW to ML, the reverse of direction in R20021ML to
            // R20021NW, so the suffix pattern cannot be assumed either way.
            case "R24053NW-BUCHE_TALINN":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R24053ML-BUCHE_TALINN";
                    default:
                        return "";
                }
            case "R30011MO-MADISON_WALNUT":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R30011NW-MADISON_WALNUT";
                    default:
                        return "";
                }
            case "R30013MO-ALTAMIRA_WALNUT_DUNKEL":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R30013NW-ALTAMIRA_WALNUT_DUNKEL";
                    default:
                        return "";
                }
            case "R30021RU-NOCE_MILANO":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R30021NW-NOCE_MILANO";
                    default:
                        return "";
                }
            case "R35003VV-MASUREN_BIRCH_SAND":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R35003ML-MASUREN_BIRCH_SAND";
                    default:
                        return "";
                }
            case "R42006VV-KIRSCHE_HAVANNA":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R42006ML-KIRSCHE_HAVANNA";
                    default:
                        return "";
                }
            case "R48005RU-GLAMOUR_WOOD_HELL":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R48005NW-GLAMOUR_WOOD_HELL";
                    default:
                        return "";
                }
            case "R48010VV-ATRIUM_GRAU":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R48010SD-ATRIUM_GRAU";
                    default:
                        return "";
                }
            case "R50083MO-SILBERWENGE":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R50083NW-SILBERWENGE";
                    default:
                        return "";
                }
            case "R50084RU-GOLDEN_TEAK":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "R50084NW-GOLDEN_TEAK";
                    default:
                        return "";
                }
            // Same AP600/AP900 pairing as the FLASH_BLACK cases: each source matches exactly one
            // DAP thickness.
            case "S61011CT-IPANEMA_WEIß-AP600":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.DAP600: return "S61011VO-IPANEMA_WEIß-AP600";
                    default:
                        return "";
                }
            case "S61011CT-IPANEMA_WEIß-AP900":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.DAP900: return "S61011VO-IPANEMA_WEIß-AP900";
                    default:
                        return "";
                }
            // Converts only at D10, unlike most single-thickness cases, which use D20.
            case "U11209VV-EDELWEIß":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D10: return "U11209SD-EDELWEIß";
                    default:
                        return "";
                }
            case "U11506VV-ELFENBEINWEIß":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U11506SD-ELFENBEINWEIß";
                    default:
                        return "";
                }
            // Two sources share this target: this case and "U11506VV-ELFENBEINWEIß" both yield
            // "U11506SD-ELFENBEINWEIß" at D20, but only this case also covers D10 and D30.
            case "U11509VV-MAGNOLIA":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                        return "U11506SD-ELFENBEINWEIß";
                    default:
                        return "";
                }
            // Sources with the same number but different suffixes map to different targets, so the
            // suffix in the key must match exactly.
            case "U12007HG-GRAPHIT_SCHWARZ":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U12000HG-VULKANSCHWARZ";
                    default:
                        return "";
                }
            case "U12007LI-GRAPHIT_SCHWARZ":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U12000LI-VULKANSCHWARZ";
                    default:
                        return "";
                }
            // Example trace: "U12007MP-GRAPHIT_SCHWARZ" with D15 returns "U12000SD-VULKANSCHWARZ",
            // while with DAP600 it reaches the inner default and returns "".
            case "U12007MP-GRAPHIT_SCHWARZ":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D15:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                    case MaterialTypes.MaterialThickness.D40:
                        return "U12000SD-VULKANSCHWARZ";
                    default:
                        return "";
                }
            case "U12018MP-BASALTGRAU":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D15:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                        return "U12018SD-BASALTGRAU";
                    default:
                        return "";
                }
            case "U12092MP-ZONDA_GREY":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U12092SD-ZONDA_GREY";
                    default:
                        return "";
                }
            case "U12115MP-PLATINGRAU":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U12115SD-PLATINGRAU";
                    default:
                        return "";
                }
            // Covers D10 and D20 only; D15 and D30 return "".
            case "U12168VV-KASCHMIRGRAU":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "U12168SD-KASCHMIRGRAU";
                    default:
                        return "";
                }
            // The ML variant converts only at D20. The MP variant below reaches the same target at
            // D10 through D40.
            case "U12188ML-LICHTGRAU":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U12188SD-LICHTGRAU";
                    default:
                        return "";
                }
            case "U12188MP-LICHTGRAU":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D15:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                    case MaterialTypes.MaterialThickness.D40:
                        return "U12188SD-LICHTGRAU";
                    default:
                        return "";
                }
            // The AP variants of this colour go to AP-suffixed targets, not to the plain
            // "U12188SD-LICHTGRAU" used for board thicknesses.
            case "U12188XM-LICHTGRAU-AP600":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.DAP600: return "U12188SD-LICHTGRAU-AP600";
                    default:
                        return "";
                }
            case "U12188XM-LICHTGRAU-AP900":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.DAP900: return "U12188SD-LICHTGRAU-AP900";
                    default:
                        return "";
                }
            case "U12211MP-LAVA":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "U12211SD-LAVA";
                    default:
                        return "";
                }
            case "U12257MP-GRAPHITGRAU":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U12257SD-GRAPHITGRAU";
                    default:
                        return "";
                }
            case "U12290MP-ANTHRAZIT":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U12290SD-ANTHRAZIT";
                    default:
                        return "";
                }
            case "U15190VV-CUVO":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U15190SD-CUVO";
                    default:
                        return "";
                }
            case "U15194MP-ZINKGELB":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U15194SD-ZINKGELB";
                    default:
                        return "";
                }
            case "U15579MP-DOTTERGELB":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "U15579SD-DOTTERGELB";
                    default:
                        return "";
                }
            // One of the few cases covering all four thicknesses from D10 to D30; D40 is excluded.
            case "U16002VV-CONGO":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D15:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                        return "U16002SD-CONGO";
                    default:
                        return "";
                }
            // Skips D15: D10, D20 and D30 convert, D15 returns "".
            case "U16003VV-SANDGREIGE":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                        return "U16003SD-SANDGREIGE";
                    default:
                        return "";
                }
            case "U16010MP-ORANGE":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U16010SD-ORANGE";
                    default:
                        return "";
                }
            case "U16051MP-SIENAROT":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U16051SD-SIENAROT";
                    default:
                        return "";
                }
            case "U17005MP-KARMINROT":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "U17005SD-KARMINROT";
                    default:
                        return "";
                }
            case "U17008VV-RUBINROT":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "U17008SD-RUBINROT";
                    default:
                        return "";
                }
            case "U17501VV-ROSE":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U17501SD-ROSE";
                    default:
                        return "";
                }
            case "U17505VV-PFLAUME":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U17505SD-PFLAUME";
                    default:
                        return "";
                }
            case "U18003MP-KRISTALLBLAU":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U18003SD-KRISTALLBLAU";
                    default:
                        return "";
                }
            case "U18004MP-DUNKELBLAU":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "U18004SD-DUNKELBLAU";
                    default:
                        return "";
                }
            case "U18006VV-SKAGERRAK":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U18006SD-SKAGERRAK";
                    default:
                        return "";
                }
            case "U18059MP-ENZIANBLAU":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U18059SD-ENZIANBLAU";
                    default:
                        return "";
                }
            // Unlike its neighbours, the target keeps the MP suffix of the source.
            case "U18068MP-HIMMELBLAU":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "U18001MP-HIMMELBLAU";
                    default:
                        return "";
                }
            case "U18074MP-ATLANTIK":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U18074SD-ATLANTIK";
                    default:
                        return "";
                }
            case "U19008VV-LABRADOR":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U19008SD-LABRADOR";
                    default:
                        return "";
                }

            case "U19500VV-CARAMBOLA":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U19500SD-CARAMBOLA";
                    default:
                        return "";
                }
            case "U19515VV-TAIGA":
                switch (dimension)
                {
                    case MaterialTypes.MaterialThickness.D20: return "U19515SD-TAIGA";
                    default:
                        return "";
                }
            // The target has a different prefix letter from the source; only the table decides
            // this.
            case "W10140HG-FRONTWEIß":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                        return "U11001HG-WEIß";
                    default:
                        return "";
                }
            // The two W10410 variants differ in both coverage and target: the MP form covers D10
            // to D40, and the SM form below covers only D10 and D20.
            case "W10410MP-WEIß_DECKEND":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D15:
                    case MaterialTypes.MaterialThickness.D20:
                    case MaterialTypes.MaterialThickness.D30:
                    case MaterialTypes.MaterialThickness.D40:
                        return "W10140MP-FRONTWEIß";
                    default:
                        return "";
                }
            case "W10410SM-WEIß_DECKEND":
                switch (dimension)
                {

                    case MaterialTypes.MaterialThickness.D10:
                    case MaterialTypes.MaterialThickness.D20:
                        return "W10140SM-FRONTWEIß";
                    default:
                        return "";
                }
            // Reached for any catalog value not listed above, including the empty string.
            default:
                return "";
        }
    }
}
}
