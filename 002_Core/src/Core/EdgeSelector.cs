/*
 * Builds a combo box and label for picking an edge for one plate thickness, and pre-selects the
 * entry that a static lookup table pairs with the edge's name. The constructor does all the work
 * in order: it fills the combo box from one of the MaterialDefaults item lists chosen by
 * thickness, then looks the name up in ArticleCodeMap and selects the mapped entry if the loaded
 * list holds it. Neither control is added to a parent here, and only the combo box gets a
 * location.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    public class EdgeSelector
    {
        /// <summary>
        /// Maps an edge name, as passed to the constructor, to the exact item text to pre-select in
        /// the combo box. Lookup uses the default case-sensitive comparer, so a key must match
        /// character for character, including umlauts and ß. The table is static and shared by
        /// every instance, and a mapped value that is missing from the chosen item list leaves
        /// nothing selected.
        /// </summary>
        public static Dictionary<string, string> ArticleCodeMap = new Dictionary<string, string>()
        {
            { "PF-F8582-WEIßALUMINIUM-MP", "F70004MP-WEIßALUMINIUM" },
            { "PF-U506-BS_ANTHRAZIT_METALLIC-HG","F70014HG-ANTHRAZIT_METALLIC"},
            { "PF-U506-ANTHRAZIT_METALLIC-MP","F70014MP-ANTHRAZIT_METALLIC"},
            { "PF-U508-GRAU_METALLIC-HG","F70015HG-GRAU_METALLIC"},
            { "PF-U508-GRAU_METALLIC-MP","F70015MP-GRAU_METALLIC"},
            { "PF-F8110-ALU_GESCHLIFFEN-VV","F76023VV-ALU_GESCHLIFFEN"},
            { "PF-ALU-1-EDELSTAHLFARBIG-HG","M80000HG-EDELSTAHLFARBIG_GLZD"},
            { "PF-ALU-2-NICKELFARBIG-HG","M80001HG-NICKELFARBIG_GLZD"},
            { "PF-R4221-EICHE_PIEMONT_MOKKA-MO","R20020MO-EICHE_PIEMONT_MOKKA"},
            { "PF-R4223-LINDBERG_EICHE-ML","R20021ML-LINDBERG_EICHE"},
            { "PF-R4262-PALE_LANCELOT_OAK-RU","R20027RU-PALE_LANCELOT_OAK"},
            { "PF-R4264-GREY_LANCELOT_OAK-RU","R20029RU-GREY_LANCELOT_OAK"},
            { "PF-R4272-EICHE_DUNKEL-RU","R20033RU-EICHE_DUNKEL"},
            { "PF-R4284-CHALET_OAK_NATURE-MO","R20038MO-CHALET_OAK_NATURE"},
            { "PF-R4371-MOUNTAIN_OAK_DUNKEL-MO","R20065MO-MOUNTAIN_OAK_DUNKEL"},
            { "PF-R5195-PIPPY_OAK-MO", "R20087MO-PIPPY_OAK"},
            { "PF-F06_159-EICHE_MILANO_GESTREIFT-MO", "R20095MO-EICHE_MILANO"},
            { "PF-R5311-BUCHE_NATUR-MO","R24010MO-BUCHE_NATUR"},
            { "PF-F37_009-BUCHE_GEDÄMPFT-VV","R24034VV-BUCHE_GEDÄMPFT"},
            { "PF-R5184-KÖNIGSAHORN-VV","R27001VV-KÖNIGSAHORN"},
            { "PF-R5479-BERGAHORN-VV","R27024VV-BERGAHORN"},
            { "PF-R4889-BELLA_NOCE_SCHOKO-VV","R30019VV-BELLA_NOCE_SCHOKO"},
            { "PF-R4896-NOCE_MILANO-RU","R30021RU-NOCE_MILANO"},
            { "PF-R4601-ERLE_GOLDROT-VV","R36000VV-ERLE_GOLDROT"},
            { "PF-R5622-ULME_BARON-ML","R37001ML-ULME_BARON"},
            { "PF-R5643-ULME_BARON_TRÜFFEL-ML","R37003ML-ULME_BARON_TRÜFFEL"},
            { "PF-F30_010-ULME_OVID_ZIMT-RU","R37010RU-ULME_OVID_ZIMT"},
            { "PF-R5028-AKAZIE-RU","R38002RU-AKAZIE"},
            { "PF-R5681-KIRSCHE_HAVANNA-VV","R42006VV-KIRSCHE_HAVANNA"},
            { "PF-F35_005-KIRSCHE_BLUMIG_GEPLANKT-VV","R42009MO-KIRSCHE_BLUMIG_GEPLANKT"},
            { "PF-R5613-SANGA_WENGE_NATUR-RU","R50004RU-SANGHA_WENGE_NATUR"},
            { "PF-R5673-MAKASSAR-VV","R50009VV-MAKASSAR"},
            { "PF-R5693-ZEBRANO-VV","R50016VV-ZEBRANO"},
            { "PF-F21_005-OLIVE_ESPANA_HELL-HG","R50030HG-OLIVE_ESPANA_HELL"},
            { "PF-F21_005-BS_OLIVE_ESPANA_HELL-ML","R50030ML-OLIVE_ESPANA_HELL"},
            { "PF-F32_005-POMPEJI_WOOD_DARK-RU","R50040RU-POMPEJI_WOOD_DARK"},
            { "PF-R4524-PINIE_NAVARRA-RU","R55001RU-PINIE_NAVARRA"},
            { "PF-R4531-PONDEROSA_PINE-RU","R55004RU-PONDEROSA_PINE"},
            { "PF-F41_005-PINIE_RIVA_SCHWARZ-RU","R55020RU-PINIE_RIVA_SCHWARZ"},
            { "PF-SE_1-WEIß-HG","U11001HG-WEIß"},
            { "PF-U1026-KRISTALLWEIß-VV","U11026VV-KRISTALLWEIß"},
            { "PF-U1027-ICY_WHITE-VV","U11027VV-ICY_WHITE"},
            { "PF-SR209-EDELWEIß-HG","U11209HG-EDELWEIß"},
            { "PF-SR209-EDELWEIß-VV","U11209VV-EDELWEIß"},
            { "PF-U1010-WEIßGRAU-MP","U11500MP-WEIßGRAU"},
            { "PF-U1303-ELFENBEINWEIß-VV","U11506VV-ELFENBEINWEIß"},
            { "PF-U1306-MAGNOLIA-VV","U11509VV-MAGNOLIA"},
            { "PF-U197-ELFENBEIN-HG","U11523HG-ELFENBEIN"},
            { "PF-U197-ELFENBEIN-MP","U11523MP-ELFENBEIN"},
            { "PF-U007-GRAPHIT_SCHWARZ-HG","U12007HG-GRAPHIT_SCHWARZ"},
            { "PF-U007-GRAPHIT_SCHWARZ-LI","U12007LI-GRAPHIT_SCHWARZ"},
            { "PF-U007-GRAPHIT_SCHWARZ-MP","U12007MP-GRAPHIT_SCHWARZ"},
            { "PF-U010-PLATINGRAU-MP","U12010MP-PLATINGRAU"},
            { "PF-U018-BASALTGRAU-MP","U12018MP-BASALTGRAU"},
            { "PF-U092-ZONDA_GREY-MP","U12092MP-ZONDA_GREY"},
            { "PF-U1115-PLATINGRAU-MP","U12115MP-PLATINGRAU"},
            { "PF-U1188-LICHTGRAU-MP","U12188MP-LICHTGRAU"},
            { "PF-U1211-LAVA-MP","U12211MP-LAVA"},
            { "PF-U231-SCHIEFERGRAU-MP","U12231MP-SCHIEFERGRAU"},
            { "PF-U1257-GRAPHITGRAU-MP","U12257MP-GRAPHITGRAU"},
            { "PF-U1290-ANTHRAZIT-MP","U12290MP-ANTHRAZIT"},
            { "PF-U194-ZINKGELB-MP","U15194MP-ZINKGELB"},
            { "PF-U1579-DOTTERGELB-MP","U15579MP-DOTTERGELB"},
            { "PF-U1191-CONGO-VV","U16002VV-CONGO"},
            { "PF-U1343-SANDGREIGE-VV","U16003VV-SANDGREIGE"},
            { "PF-U1667-ORANGE-MP","U16010MP-ORANGE"},
            { "PF-U179-CUBA_LIBRE-VV","U16179VV-CUBA_LIBRE"},
            { "PF-U182-DUNKELBRAUN-MP","U16182MP-DUNKELBRAUN"},
            { "PF-U1691-RUBINROT-VV-19","U17008VV-RUBINROT"},
            { "PF-U1715-HIMMELBLAU-MP","U18001MP-HIMMELBLAU"},
            { "PF-U1739-KRISTALLBLAU-MP","U18003MP-KRISTALLBLAU"},
            { "PF-U1747-DUNKELBLAU-MP-19","U18004MP-DUNKELBLAU"},
            { "PF-U059-ENZIANBLAU-MP","U18059MP-ENZIANBLAU"},
            { "PF-U068-HIMMELBLAU-MP","U18068MP-HIMMELBLAU"},
            { "PF-U074-ATLANTIK-MP","U18074MP-ATLANTIK"},
            { "PF-SPAN_140-FRONTWEIß-LI","W10140LI-FRONTWEIß"},
            { "PF-SPAN_140-FRONTWEIß-MP","W10140MP-FRONTWEIß"},
            { "PF-SPAN_140-FRONTWEIß-SM","W10140SM-FRONTWEIß"},
            { "PF-W410-WEIß-DECKEND-MP","W10410MP-WEIß_DECKEND"}
        };
        /// <summary>
        /// Used as the combo box's Name, the label's Text and the key looked up in ArticleCodeMap.
        /// </summary>
        public string EdgeName;
        public string Comment;
        /// <summary>
        /// Chooses which item list fills the combo box; only 16, 19, 25 and 38 load any items.
        /// </summary>
        public int Thickness;
        public ComboBox EdgeList;
        public Label NameLabel;

        public EdgeSelector(string name, int a_dicke)
        {
            EdgeName = name;
            Comment = "";
            Thickness = a_dicke;
            // Tag points back to this selector, so an event handler that only has the combo box
            // can reach EdgeName, Comment and Thickness.
            EdgeList = new ComboBox()
            {
                FormattingEnabled = true,
                Location = new System.Drawing.Point(0, 0),
                Name = EdgeName,
                Size = new System.Drawing.Size(300, 21),
                Tag = this
            };
            // 25 loads the 30er list and 38 loads the 40er list. Any other thickness, such as 18,
            // adds no items, so the box stays empty and the lookup below cannot find anything to
            // select.
            if (Thickness == 16)
            {
                EdgeList.Items.AddRange(MaterialDefaults.Kanten_DBMS_16er.itemList);
            }
            else if (Thickness == 19)
            {
                EdgeList.Items.AddRange(MaterialDefaults.Kanten_DBMS_19er.itemList);
            }
            else if (Thickness == 25)
            {
                EdgeList.Items.AddRange(MaterialDefaults.Kanten_DBMS_30er.itemList);
            }
            else if (Thickness == 38)
            {
                EdgeList.Items.AddRange(MaterialDefaults.Kanten_DBMS_40er.itemList);
            }

            // Example: the name PF-U197-ELFENBEIN-MP maps to U11523MP-ELFENBEIN. IndexOf returns
            // that entry's position if an equal item was loaded, or -1 if not, and -1 clears the
            // selection rather than throwing.
            if (ArticleCodeMap.ContainsKey(EdgeName))
            {
                EdgeList.SelectedIndex = EdgeList.Items.IndexOf(ArticleCodeMap[EdgeName]);
            }
            else
            {
                // -1 leaves the box with no selection for names the table does not know.
                EdgeList.SelectedIndex = -1;
            }
            // The label is named lbl_ plus EdgeName, so its Name differs from the combo box's.
            // Because AutoSize is on, the label resizes to fit its text instead of keeping the
            // given 132 by 13 size.
            NameLabel = new Label()
            {
                AutoSize = true,
                Name =  "lbl_" + EdgeName,
                Size = new System.Drawing.Size(132, 13),
                Text = EdgeName
            };
        }
    }
}
