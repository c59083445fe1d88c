/*
 * BuildConnectorSet compares a connector name against a fixed chain of string literals and, for
 * the first match, fills a new list with Item_StkKaufteil, Item_VertiBohr and Item_HoriBohr
 * entries. Their positions, diameters and depths are either literals or derived from the two
 * panels' Thickness values. Each entry carries a ConnectorType tag set by its own constructor and
 * a BtAssignment chosen by the branch, both exposed through IVerbinderSet so a consumer can
 * inspect an entry before casting it to its concrete class. Four branches (Dübel, Rastex15,
 * Schraublöcher, VB35_KVB) check thickness limits and may add nothing, and Dübel and Rastex15 also
 * read the static Piece.IsSelectionEnabled flag. An unmatched name yields an empty list, while an
 * exception caught inside the try shows its message in a MessageBox and yields null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Core
{
    /// <summary>
    /// Holds no state between calls: its only method is static, and the nested enums, interface and
    /// item classes only describe the data that method returns.
    /// </summary>
    class ConnectorCatalog
    {

        /// <summary>
        /// Returns a new list on every call, so a caller may change it without affecting later
        /// calls. Matching uses string ==, an ordinal, case-sensitive comparison, so a name
        /// differing only in case or trailing spaces matches no branch, as does null, and the
        /// result is an empty list. Each filled branch returns at once, so no two blocks ever
        /// contribute to the same result.
        /// </summary>
        public static List<IVerbinderSet> BuildConnectorSet(Panel3 firstPanel, Panel3 secondPanel, string connectorName)
        {
            // Both thicknesses are read before the try block, so an exception raised while reading
            // them, for example from a null panel, reaches the caller instead of the MessageBox
            // handler below. The copies are shared by every thickness-dependent branch.
            float firstThickness = firstPanel.Thickness;
            float secondThickness = secondPanel.Thickness;
            // Anything thrown between here and the final return is caught below and becomes a null
            // result rather than an exception.
            try
            {
                // Shared by all branches. A branch that adds nothing, or a name that matches no
                // branch, leaves it empty and it is still returned.
                List<IVerbinderSet> items = new List<IVerbinderSet>();

                // Item_StkKaufteil takes, in order: BtAssignment, PosX, PosY, PosZ, RotX, RotY,
                // RotZ, KatalogWert, Zeichnung, Textur and optionally an ExtrusionProfile.
                // Item_VertiBohr and Item_HoriBohr take BtAssignment, PosX, PosY, PosZ,
                // Durchmesser, Tiefe. Sekura6 therefore yields one Item_StkKaufteil at the origin
                // and one EinschlBt vertical bore at PosX 12 with diameter 5 and depth 13.
                if (connectorName == "Sekura6")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "Sekura6", "Sekura6", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 12, 0, 0, 5, 13));
                    return items;
                }
                // This is the only branch whose whole result is a single Item_StkKaufteil with no
                // bores. It passes ExtrusionProfile.Duplo directly, without consulting
                // Piece.IsSelectionEnabled.
                if (connectorName == "Duplo")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "Duplo", "", "silber", ExtrusionProfile.Duplo));
                    return items;
                }
                // VB35 adds two Item_StkKaufteil entries at the origin and one EinschlBt bore with
                // diameter 20 and depth 15 at PosX 9.5. VB35_KVB below repeats these three entries
                // and adds a DurchgBt bore.
                if (connectorName == "VB35")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "VB35", "VB35", "silber"));
                    // Unlike the first entry, this one has an empty Zeichnung, so only KatalogWert
                    // identifies it.
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "VB35_Dübel", "", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 9.5f, 0, 0, 20, 15));
                    return items;
                }
                // Dübel picks its layout from secondThickness: 18 or above gives the long layout,
                // strictly between 15.5 and 18 gives the short layout, and 15.5 or below adds
                // nothing. That last case has no return of its own, so control runs through the
                // remaining comparisons, none of which can match, and the empty list is returned
                // at the end.
                if (connectorName == "Dübel")
                {
                    // Both profiles start as the dowel shapes. Piece.IsSelectionEnabled is read on
                    // every call, so changing the flag affects only later calls.
                    ExtrusionProfile dowelProfile = ExtrusionProfile.Dowel, shortDowelProfile = ExtrusionProfile.ShortDowel;
                    if (!Piece.IsSelectionEnabled)
                    {
                        dowelProfile = ExtrusionProfile.Default;
                        shortDowelProfile = ExtrusionProfile.Default;
                    }
                    // Long layout, worked for firstThickness 19 and secondThickness 19. The
                    // Item_StkKaufteil and the horizontal bore sit at PosZ 9.5 (half of 19), and
                    // the horizontal bore has diameter 8 and depth 17. The DurchgBt vertical bore
                    // has diameter 8 at the same PosZ, with the depth chosen below.
                    if (secondThickness >= 18)
                    {
                        items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, firstThickness / 2, 0, 0, 0, "Duebel8x30", "", "silber", dowelProfile));
                        items.Add(new Item_HoriBohr(BtAssignment.EinschlBt, 0, 0, firstThickness / 2, 8, 17));
                        // Depth starts at 15 and changes only for two secondThickness ranges.
                        // Examples: 18 gives 15, 19 gives 15.002, 25 gives 15.003, and 30 gives 15
                        // again.
                        float depth = 15;
                        // The thousandths are the only difference between these results, so
                        // rounding Tiefe anywhere downstream would make them identical.
                        if (secondThickness >= 18.5f && secondThickness <= 19.5f) depth = 15.002f;
                        else if (secondThickness >= 24.5f && secondThickness <= 28.5f) depth = 15.003f;
                        items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, firstThickness / 2, 8, depth));
                        return items;
                    }
                    else if (secondThickness < 18 && secondThickness > 15.5f)
                    {
                        // Short layout for 15.5 < secondThickness < 18: the Item_StkKaufteil moves
                        // to PosX 3 and takes the short profile, the horizontal bore deepens to
                        // 20, and the DurchgBt bore shortens to 12. With firstThickness 16, all
                        // three sit at PosZ 8.
                        items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 3, 0, firstThickness / 2, 0, 0, 0, "Duebel8x30", "", "silber", shortDowelProfile));
                        items.Add(new Item_HoriBohr(BtAssignment.EinschlBt, 0, 0, firstThickness / 2, 8, 20));
                        items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, firstThickness / 2, 8, 12));
                        return items;
                    }
                }
                // The TB110K00 layout: two Item_StkKaufteil entries at the origin, two diameter-5
                // EinschlBt bores at PosX 37 and PosY ±16, and, on DurchgBt, a diameter-35 bore
                // plus two diameter-10 bores at PosY ±26. Several later branches copy this layout.
                if (connectorName == "TB110K00")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB110K00", "TB110K00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    // The PosZ values of the DurchgBt bores are the only geometric difference from
                    // TB110K95: here they are -5 and -10.5, there -14.5 and -20, each 9.5 lower.
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -5, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -10.5f, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -10.5f, 10, 13));
                    return items;
                }
                // Same entries as TB110K00 apart from KatalogWert, Zeichnung and the DurchgBt PosZ
                // values, which are 9.5 lower.
                if (connectorName == "TB110K95")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB110K95", "TB110K95", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -14.5f, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -20, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -20, 10, 13));
                    return items;
                }
                // Compared with TB110K00, this layout swaps sides. The two diameter-5 bores go to
                // DurchgBt at PosZ -37 with PosY ±16, while the diameter-35 and diameter-10 bores
                // move to EinschlBt at PosX 20.5 and 26. The second Item_StkKaufteil has an empty
                // Zeichnung and Textur.
                if (connectorName == "TB110K16")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB110K16", "TB110K16", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP30_Sensys", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    // On this side the offset is carried by PosX rather than PosZ, which stays 0
                    // for all three EinschlBt bores.
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 20.5f, 0, 0, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, -26, 0, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, 26, 0, 10, 13));
                    return items;
                }
                // The TB110 _Sensys variants repeat their base branch except for KatalogWert and a
                // depth of 14 instead of 13 on the diameter-35 bore. Zeichnung still names the
                // base drawing.
                if (connectorName == "TB110K00_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB110K00_Sensys", "TB110K00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    // Depth 14 here, against 13 in TB110K00, is the only bore difference between
                    // the two branches.
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -5, 35, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -10.5f, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -10.5f, 10, 13));
                    return items;
                }
                // Matches TB110K95 except for KatalogWert and the depth of 14 on the diameter-35
                // bore.
                if (connectorName == "TB110K95_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB110K95_Sensys", "TB110K95", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -14.5f, 35, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -20, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -20, 10, 13));
                    return items;
                }
                // Matches TB110K16 except for KatalogWert and the depth of 14 on the EinschlBt
                // diameter-35 bore.
                if (connectorName == "TB110K16_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB110K16_Sensys", "TB110K16", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP30_Sensys", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 20.5f, 0, 0, 35, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, -26, 0, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, 26, 0, 10, 13));
                    return items;
                }
                // The K00 and K95 PushToOpen variants shift the first Item_StkKaufteil to PosX -3
                // and use MP00 rather than MP00_Sensys as the second entry's KatalogWert. Their
                // bores, depth 13 included, equal those of the base branch.
                if (connectorName == "TB110K00_PushToOpen")
                {
                    // This -3 is the only nonzero PosX given to an Item_StkKaufteil with a literal
                    // in the whole method.
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, -3, 0, 0, 0, 0, 0, "TB110K00_PushToOpen", "TB110K00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00", "MP00", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -5, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -10.5f, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -10.5f, 10, 13));
                    return items;
                }
                if (connectorName == "TB110K95_PushToOpen")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, -3, 0, 0, 0, 0, 0, "TB110K95_PushToOpen", "TB110K95", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00", "MP00", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -14.5f, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -20, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -20, 10, 13));
                    return items;
                }
                // Unlike the other two PushToOpen branches, this one keeps PosX 0 and MP30_Sensys,
                // so it differs from TB110K16 only in KatalogWert.
                if (connectorName == "TB110K16_PushToOpen")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB110K16_PushToOpen", "TB110K16", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP30_Sensys", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 20.5f, 0, 0, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, -26, 0, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, 26, 0, 10, 13));
                    return items;
                }
                // TH, TB and T35 add bores only, all on DurchgBt, with no Item_StkKaufteil. They
                // share a diameter-35 bore at PosZ -17.5 with depth 14 and differ in the side
                // bores: TH has diameter 10 at PosY ±26 and depth 12, TB has diameter 8 at PosY
                // ±22.5 and depth 14, and T35 has none.
                if (connectorName == "TH")
                {
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -17.5f, 35, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -23, 10, 12));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -23, 10, 12));
                    return items;
                }
                if (connectorName == "TB")
                {
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -17.5f, 35, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -22.5f, -27, 8, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 22.5f, -27, 8, 14));
                    return items;
                }
                if (connectorName == "T35")
                {
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -17.5f, 35, 14));
                    return items;
                }
                // TB165K00 and TB165K95 copy the TB110K00 and TB110K95 bores and parts exactly.
                // Only KatalogWert and Zeichnung of the first entry change.
                if (connectorName == "TB165K00")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB165K00", "TB165K00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -5, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -10.5f, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -10.5f, 10, 13));
                    return items;
                }
                if (connectorName == "TB165K95")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TB165K95", "TB165K95", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -14.5f, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -20, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -20, 10, 13));
                    return items;
                }
                // The OBSelPro2000 branches put an OBSelPro2000TOPF entry first, with an empty
                // Zeichnung and Textur. Instead of the diameter-10 pair, they use side bores of
                // diameter 3 and depth 3 at PosY ±22.5.
                if (connectorName == "OBSelPro2000A16")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "OBSelPro2000TOPF", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "OBSelPro2000A16", "OBSelPro2000A16", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    // A16 places the diameter-35 bore at PosZ 3.5 and the side bores at -6. A65
                    // below uses -6 and -15.5, again 9.5 lower.
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, 3.5f, 35, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -22.5f, -6, 3, 3));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 22.5f, -6, 3, 3));
                    return items;
                }
                if (connectorName == "OBSelPro2000A65")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "OBSelPro2000TOPF", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "OBSelPro2000A65", "OBSelPro2000A65", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -6, 35, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -22.5f, -15.5f, 3, 3));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 22.5f, -15.5f, 3, 3));
                    return items;
                }
                // F03_Einliegend follows the K16 arrangement: diameter-5 bores on DurchgBt at PosZ
                // -37, and the diameter-35 and diameter-3 bores on EinschlBt, here at PosX 12.5
                // and 22.
                if (connectorName == "OBSelPro2000F03_Einliegend")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "OBSelPro2000TOPF", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "OBSelPro2000F03_Einliegend", "OBSelPro2000F03_Einliegend", "silber"));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 12.5f, 0, 0, 35, 14));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 22, -22.5f, 0, 3, 3));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 22, 22.5f, 0, 3, 3));
                    return items;
                }
                // The TBALU20 branches add two TBALU_Schraube entries after the first two
                // Item_StkKaufteil entries. They have no diameter-10 side bores, so each produces
                // seven entries instead of nine.
                if (connectorName == "TBALU20K00_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU20K00_Sensys", "TBALU20K00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    // Each TBALU_Schraube is a separate object, so the list holds two distinct but
                    // equal entries, not one entry counted twice.
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -5, 35, 13));
                    return items;
                }
                // Same as TBALU20K00_Sensys except for the names and the diameter-35 bore at PosZ
                // -14.5.
                if (connectorName == "TBALU20K95_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU20K95_Sensys", "TBALU20K95", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -14.5f, 35, 13));
                    return items;
                }
                // K16 side arrangement without the diameter-10 pair: two DurchgBt bores at PosZ
                // -37 and one EinschlBt diameter-35 bore at PosX 20.5.
                if (connectorName == "TBALU20K16_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU20K16_Sensys", "TBALU20K16", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP30_Sensys", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 20.5f, 0, 0, 35, 13));
                    return items;
                }
                // The TBALU50 branches keep the full TB110 bore set, and their Zeichnung names the
                // TB110 drawings while KatalogWert carries the TBALU50 name. Like TBALU20, they
                // add two TBALU_Schraube entries, for nine entries in all.
                if (connectorName == "TBALU50K00")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K00", "TB110K00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -5, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -10.5f, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -10.5f, 10, 13));
                    return items;
                }
                if (connectorName == "TBALU50K95")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K95", "TB110K95", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -14.5f, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -20, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -20, 10, 13));
                    return items;
                }
                // Same bores as TB110K16, with the two extra TBALU_Schraube entries.
                if (connectorName == "TBALU50K16")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K16", "TB110K16", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP30_Sensys", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 20.5f, 0, 0, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, -26, 0, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, 26, 0, 10, 13));
                    return items;
                }
                // The TBALU50 _Sensys variants keep depth 13 on the diameter-35 bore, unlike the
                // TB110 _Sensys variants, so they differ from the plain TBALU50 branches only in
                // KatalogWert.
                if (connectorName == "TBALU50K00_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K00_Sensys", "TB110K00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -5, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -10.5f, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -10.5f, 10, 13));
                    return items;
                }
                if (connectorName == "TBALU50K95_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K95_Sensys", "TB110K95", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00_Sensys", "MP00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -14.5f, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -20, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -20, 10, 13));
                    return items;
                }
                if (connectorName == "TBALU50K16_Sensys")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K16_Sensys", "TB110K16", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP30_Sensys", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 20.5f, 0, 0, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, -26, 0, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, 26, 0, 10, 13));
                    return items;
                }
                // The TBALU50 PushToOpen variants keep PosX 0 on the first entry, unlike
                // TB110K00_PushToOpen's -3. K00 and K95 switch the second part to MP00, while K16
                // keeps MP30_Sensys.
                if (connectorName == "TBALU50K00_PushToOpen")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K00_PushToOpen", "TB110K00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00", "MP00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -5, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -10.5f, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -10.5f, 10, 13));
                    return items;
                }
                if (connectorName == "TBALU50K95_PushToOpen")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K95_PushToOpen", "TB110K95", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP00", "MP00", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, -14.5f, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -26, -20, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 26, -20, 10, 13));
                    return items;
                }
                if (connectorName == "TBALU50K16_PushToOpen")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU50K16_PushToOpen", "TB110K16", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "MP30_Sensys", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "TBALU_Schraube", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 20.5f, 0, 0, 35, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, -26, 0, 10, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 26, 26, 0, 10, 13));
                    return items;
                }
                // Rastex15 starts from the 18-to-21 settings and then overwrites them with exactly
                // one band of firstThickness: below 18, [18, 21), [21, 28) or 28 and up. Only
                // housingName, housingProfile, housingDepth, pilotDepth and boltPosZ differ
                // between bands. housingDiameter 15, housingPosX 34, boltName, boltDiameter 8,
                // pilotDiameter 5 and boltDepth 30 are the same in all four.
                if (connectorName == "Rastex15")
                {
                    string housingName = "Rastex1519";
                    ExtrusionProfile housingProfile = ExtrusionProfile.Rastex1519;
                    float housingDiameter = 15, housingDepth = 15, housingPosX = 34;
                    string boltName = "Twister";
                    ExtrusionProfile boltProfile = ExtrusionProfile.Twister;
                    float boltDiameter = 8, pilotDiameter = 5, boltDepth = 30, pilotDepth = 13, boltPosZ = 9.5f;
                    // Example for firstThickness 16: Rastex1516, housingDepth 13, pilotDepth 12,
                    // boltPosZ 8. Entries are still added only when both thicknesses exceed 15.5,
                    // so a firstThickness of 15 selects this band but produces an empty list.
                    if (firstThickness < 18)
                    {
                        housingName = "Rastex1516";
                        housingProfile = ExtrusionProfile.Rastex1516;
                        housingDiameter = 15; housingDepth = 13; housingPosX = 34;
                        boltName = "Twister"; boltDiameter = 8; pilotDiameter = 5; boltDepth = 30;
                        pilotDepth = 12; boltPosZ = 8;
                    }
                    if (firstThickness >= 18 && firstThickness < 21)
                    {
                        housingName = "Rastex1519";
                        housingProfile = ExtrusionProfile.Rastex1519;
                        housingDiameter = 15; housingDepth = 15; housingPosX = 34;
                        boltName = "Twister"; boltDiameter = 8; pilotDiameter = 5; boltDepth = 30;
                        // pilotDepth becomes 13.001 only when secondThickness lies in [18.5,
                        // 19.5]. With both thicknesses at 19, the result is Rastex1519,
                        // housingDepth 15, pilotDepth 13.001 and boltPosZ 9.5, while
                        // secondThickness 22 keeps pilotDepth 13.
                        pilotDepth = (secondThickness >= 18.5f && secondThickness <= 19.5f) ? 13.001f : 13; boltPosZ = 9.5f;
                    }
                    // Example: firstThickness 25 gives Rastex1522, housingDepth 16.5 and boltPosZ
                    // 11.
                    if (firstThickness >= 21 && firstThickness < 28)
                    {
                        housingName = "Rastex1522";
                        housingProfile = ExtrusionProfile.Rastex1522;
                        housingDiameter = 15; housingDepth = 16.5f; housingPosX = 34;
                        boltName = "Twister"; boltDiameter = 8; pilotDiameter = 5; boltDepth = 30;
                        pilotDepth = 13; boltPosZ = 11;
                    }
                    // Example: firstThickness 30 gives Rastex1529, housingDepth 20 and boltPosZ
                    // 14.5.
                    if (firstThickness >= 28)
                    {
                        housingName = "Rastex1529";
                        housingProfile = ExtrusionProfile.Rastex1529;
                        housingDiameter = 15; housingDepth = 20; housingPosX = 34;
                        boltName = "Twister"; boltDiameter = 8; pilotDiameter = 5; boltDepth = 30;
                        pilotDepth = 13; boltPosZ = 14.5f;
                    }
                    // Runs after the band selection, so it overrides whichever profile the band
                    // chose. Names and dimensions are unaffected.
                    if (!Piece.IsSelectionEnabled)
                    {
                        housingProfile = ExtrusionProfile.Default;
                        boltProfile = ExtrusionProfile.Default;
                    }
                    // Five entries are added in this order: the housing part, its EinschlBt
                    // vertical bore at PosX 34, the bolt part, a horizontal bore and a DurchgBt
                    // pilot bore. The last three all sit at PosZ boltPosZ.
                    if (firstThickness > 15.5f && secondThickness > 15.5f)
                    {
                        items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, housingName, "", "silber", housingProfile));
                        items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, housingPosX, 0, 0, housingDiameter, housingDepth));
                        items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, boltPosZ, 0, 0, 0, boltName, "", "silber", boltProfile));
                        items.Add(new Item_HoriBohr(BtAssignment.EinschlBt, 0, 0, boltPosZ, boltDiameter, boltDepth));
                        items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, boltPosZ, pilotDiameter, pilotDepth));
                    }
                    // Returns here even when the thickness guard failed, giving an empty list.
                    return items;
                }
                // Adds an Item_StkKaufteil with an empty KatalogWert, the given Zeichnung and
                // Textur, at PosX -secondThickness and PosZ firstThickness / 2, plus a diameter-5
                // DurchgBt bore at the same PosZ whose Tiefe is passed as -1. For thicknesses 19
                // and 16, the part sits at PosX -16 and PosZ 9.5.
                if (connectorName == "Schraublöcher")
                {
                    // This block has no return of its own. Whether or not the guard passes,
                    // control falls through the remaining name comparisons, none of which match,
                    // to the return at the end.
                    if (firstThickness > 15.5f && secondThickness > 15.5f)
                    {
                        items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, -secondThickness, 0, firstThickness / 2, 0, 0, 0, "", ("Schraublochmarkierung"), "transparent_rot_kante"));
                        items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, firstThickness / 2, 5, -1));
                    }
                }
                // VB35_KVB requires secondThickness above 15.5 and firstThickness strictly above
                // 18, so a firstThickness of exactly 18 yields an empty list through the final
                // return.
                if (connectorName == "VB35_KVB")
                {
                    if (secondThickness > 15.5f && firstThickness > 18)
                    {
                        items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "VB35", "VB35", "silber"));
                        items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "VB35_Dübel", "", "silber"));
                        items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 9.5f, 0, 0, 20, 15));
                        // This extra DurchgBt bore separates the result from plain VB35. Its PosZ
                        // of 9.5 is a literal and does not follow firstThickness.
                        items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 0, 9.5f, 5, 10));
                        return items;
                    }
                }
                // RV7D adds three separate Euroschraube6x11 entries and two diameter-5 EinschlBt
                // bores at PosX 37 and PosY ±16, with no diameter-35 bore.
                if (connectorName == "RV7D")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "RV7D", "RV7D", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "Euroschraube6x11", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "Euroschraube6x11", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "Euroschraube6x11", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, -16f, 0, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.EinschlBt, 37, 16, 0, 5, 13));
                    return items;
                }
                // RV7D_2 keeps KatalogWert RV7D but uses drawing RV7D_2, and it moves the two
                // diameter-5 bores to DurchgBt at PosZ -37, the positions the K16 layouts use.
                if (connectorName == "RV7D_2")
                {
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "RV7D", "RV7D_2", "silber"));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "Euroschraube6x11", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "Euroschraube6x11", "", ""));
                    items.Add(new Item_StkKaufteil(BtAssignment.EinschlBt, 0, 0, 0, 0, 0, 0, "Euroschraube6x11", "", ""));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, -16, -37, 5, 13));
                    items.Add(new Item_VertiBohr(BtAssignment.DurchgBt, 0, 16, -37, 5, 13));
                    return items;
                }
                // Reached when no branch returned: unknown or null names, thickness-guarded
                // branches that added nothing, and Schraublöcher, whose list is returned only from
                // here.
                return items;
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the stack trace and exception type are
                // discarded.
                MessageBox.Show(ex.Message);
                // Callers must tell null (an exception occurred) apart from an empty list (no
                // match, or a thickness guard added nothing).
                return null;
            }
        }

        /// <summary>
        /// Tags each entry with its concrete class. The item constructors set it, so a consumer can
        /// switch on Typ and cast an IVerbinderSet to Item_StkKaufteil, Item_HoriBohr or
        /// Item_VertiBohr.
        /// </summary>
        public enum ConnectorType
        {
            StkKaufteil,
            HoriBohr,
            VertiBohr,
            /// <summary>
            /// An alias with the same underlying value as StkKaufteil, so comparisons treat both
            /// names alike, and Enum.ToString on that value may return either name.
            /// </summary>
            Stkkaufteil = StkKaufteil
        }
        public enum BtAssignment
        {
            EinschlBt,
            DurchgBt,
            /// <summary>
            /// Bt1 shares EinschlBt's underlying value, so code testing for either sees exactly the
            /// same entries. Every entry built above uses EinschlBt or DurchgBt.
            /// </summary>
            Bt1 = EinschlBt
        }
        /// <summary>
        /// Only the type tag and the BtAssignment are shared. Positions, sizes and names are
        /// reachable only after casting to the class indicated by Typ.
        /// </summary>
        public interface IVerbinderSet
        {
            ConnectorType Typ { get; set; }
            BtAssignment BtZuordnung { get; set; }
        }

        /// <summary>
        /// Stores a placement (position and rotation), the catalog value, the drawing name, a
        /// texture name and an ExtrusionProfile. Every call in BuildConnectorSet passes zero for
        /// all three rotation values.
        /// </summary>
        public class Item_StkKaufteil : IVerbinderSet
        {
            public ConnectorType Typ { get; set; }
            public BtAssignment BtZuordnung { get; set; }
            public float PosX;
            public float PosY;
            public float PosZ;
            public float RotX;
            public float RotY;
            public float RotZ;
            public string KatalogWert;
            public string Zeichnung;
            /// <summary>
            /// Holds ExtrusionProfile.Default unless the eleven-argument constructor supplied
            /// another profile.
            /// </summary>
            public ExtrusionProfile ExtrusionsZeichnung;
            public string Textur;

            /// <summary>
            /// Sets Typ itself so a newly built entry always carries the matching tag. Typ stays
            /// publicly settable afterwards, like every field here.
            /// </summary>
            public Item_StkKaufteil(BtAssignment BtZuordnung, float PosX, float PosY, float PosZ, float RotX, float RotY, float RotZ, string KatalogWert, string Zeichnung, string Textur)
            {
                Typ = ConnectorType.StkKaufteil;
                this.BtZuordnung = BtZuordnung;
                this.PosX = PosX;
                this.PosY = PosY;
                this.PosZ = PosZ;
                this.RotX = RotX;
                this.RotY = RotY;
                this.RotZ = RotZ;
                this.KatalogWert = KatalogWert;
                this.Zeichnung = Zeichnung;
                this.Textur = Textur;
                this.ExtrusionsZeichnung = ExtrusionProfile.Default;
            }
            /// <summary>
            /// Chains to the ten-argument constructor first, which writes ExtrusionProfile.Default,
            /// and only then stores the given profile, so the argument always wins.
            /// </summary>
            public Item_StkKaufteil(BtAssignment BtZuordnung, float PosX, float PosY, float PosZ, float RotX, float RotY, float RotZ, string KatalogWert, string Zeichnung, string Textur, ExtrusionProfile extrusionsZeichnung) : this(BtZuordnung, PosX, PosY, PosZ, RotX, RotY, RotZ, KatalogWert, Zeichnung, Textur) { this.ExtrusionsZeichnung = extrusionsZeichnung; }
        }
        /// <summary>
        /// Describes a bore by position, Durchmesser and Tiefe. Tiefe is stored exactly as given,
        /// including the -1 from Schraublöcher and the fractional depths such as 15.002 and 13.001.
        /// </summary>
        public class Item_VertiBohr : IVerbinderSet
        {
            public ConnectorType Typ { get; set; }
            public BtAssignment BtZuordnung { get; set; }
            public float PosX;
            public float PosY;
            public float PosZ;
            public float Durchmesser;
            public float Tiefe;

            /// <summary>
            /// Tags the entry VertiBohr and copies each argument unchanged. No value is checked, so
            /// negative positions and depths pass through.
            /// </summary>
            public Item_VertiBohr(BtAssignment BtZuordnung, float PosX, float PosY, float PosZ, float Durchmesser, float Tiefe)
            {
                Typ = ConnectorType.VertiBohr;
                this.BtZuordnung = BtZuordnung;
                this.PosX = PosX;
                this.PosY = PosY;
                this.PosZ = PosZ;
                this.Durchmesser = Durchmesser;
                this.Tiefe = Tiefe;
            }
        }
        /// <summary>
        /// Same fields as Item_VertiBohr but tagged HoriBohr. Only the Dübel and Rastex15 branches
        /// create it, once per result, always at PosX 0 and PosY 0, with PosZ taken from
        /// firstThickness / 2 or boltPosZ.
        /// </summary>
        public class Item_HoriBohr : IVerbinderSet
        {
            public ConnectorType Typ { get; set; }
            public BtAssignment BtZuordnung { get; set; }
            public float PosX;
            public float PosY;
            public float PosZ;
            public float Durchmesser;
            public float Tiefe;

            /// <summary>
            /// Copies the arguments unchanged, like Item_VertiBohr. Only Typ distinguishes the two
            /// kinds of entry.
            /// </summary>
            public Item_HoriBohr(BtAssignment BtZuordnung, float PosX, float PosY, float PosZ, float Durchmesser, float Tiefe)
            {
                Typ = ConnectorType.HoriBohr;
                this.BtZuordnung = BtZuordnung;
                this.PosX = PosX;
                this.PosY = PosY;
                this.PosZ = PosZ;
                this.Durchmesser = Durchmesser;
                this.Tiefe = Tiefe;
            }
        }

    }
}
