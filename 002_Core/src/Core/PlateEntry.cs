/*
 * Splits an old plate key into decor and thickness, then builds a drop-down list of replacement
 * boards and a label showing the key. The list is filled by thickness, or by worktop width when no
 * thickness matches. When the decor is known, its mapped article is preselected. The list's Tag
 * points back to this entry, so a handler that receives the ComboBox can reach the entry.
 */
using System;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Ein Plattendekor einer alten Projektdatei (Schlüssel "Dekor-Stärke"), dem ein neues Dekor zugewiesen wird.
    /// Gegenstück zu EdgeSelector für die Kanten.
    /// </summary>
    public class PlateEntry
    {
        public string PlateName;
        public string Material;
        public int Thickness;
        public ComboBox PlateList;
        public Label NameLabel;

        public PlateEntry(string name) : this(name, 0)
        {
        }

        public PlateEntry(string name, int a_breite)
        {
            PlateName = name;
            Material = "";
            // Splitting at the last hyphen keeps hyphens inside the decor name, so "A-B-19" gives
            // decor "A-B" and thickness 19. A key with no hyphen, or with the hyphen at index 0,
            // gets thickness 0. A non-numeric suffix makes Convert.ToInt32 throw.
            int trenner = name.LastIndexOf('-');
            string dekor = trenner > 0 ? name.Substring(0, trenner) : name;
            Thickness = trenner > 0 ? Convert.ToInt32(name.Substring(trenner + 1)) : 0;
            PlateList = new ComboBox()
            {
                FormattingEnabled = true,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Location = new System.Drawing.Point(0, 0),
                Name = PlateName,
                Size = new System.Drawing.Size(300, 21),
                Tag = this
            };
            // The key's thickness does not match the list names: 10 selects the 8er list, 25 the
            // 30er list and 38 the 40er list. Width is checked only when no thickness matches, and
            // with neither the list stays empty.
            if (Thickness == 10)
            {
                PlateList.Items.AddRange(MaterialDefaults.Platten_DBMS_8er.itemList);
            }
            else if (Thickness == 16)
            {
                PlateList.Items.AddRange(MaterialDefaults.Platten_DBMS_16er.itemList);
            }
            else if (Thickness == 19)
            {
                PlateList.Items.AddRange(MaterialDefaults.Platten_DBMS_19er.itemList);
            }
            else if (Thickness == 25)
            {
                PlateList.Items.AddRange(MaterialDefaults.Platten_DBMS_30er.itemList);
            }
            else if (Thickness == 38)
            {
                PlateList.Items.AddRange(MaterialDefaults.Platten_DBMS_40er.itemList);
            }
            else if (a_breite == 600)
            {
                PlateList.Items.AddRange(MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil600.itemList);
            }
            else if (a_breite == 900)
            {
                PlateList.Items.AddRange(MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil900.itemList);
            }

            // If the mapped article is not among the items, IndexOf returns -1 and the list is
            // left with no selection.
            if (EdgeSelector.ArticleCodeMap.ContainsKey(dekor))
            {
                PlateList.SelectedIndex = PlateList.Items.IndexOf(EdgeSelector.ArticleCodeMap[dekor]);
            }
            NameLabel = new Label()
            {
                AutoSize = true,
                Name = "lbl_" + PlateName,
                Size = new System.Drawing.Size(132, 13),
                Text = PlateName
            };
        }
    }
}
