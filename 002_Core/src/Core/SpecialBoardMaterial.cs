/*
 * Maintains a fixed set of special board materials keyed SONDERMAT1 to SONDERMAT9. Each has a
 * width, a length and one thickness per category (8, 16, 19, 30, 40 mm), from which material codes
 * and edge size codes are derived on each read. The static constructor fills PanelRegistry.
 * Reconfigure rewrites an entry and replaces its ReportLayout in BoardCatalog, placing the five
 * categories in Header, Body, Sidebar, Summary and Notes. FindByCode and FindBySizeCode map a code
 * back to a material and category. Thickness setters replace out-of-range values with a fallback
 * and show a message box.
 */
using System; 
using System.Collections.Generic;

using System.Windows.Forms;

namespace Core{
    public class SpecialBoardMaterial
    {
        


        
        /// <summary>
        /// Keys are SpecialPanelPrefix followed by 1 to SpecialPanelCount, which gives SONDERMAT1
        /// to SONDERMAT9.
        /// </summary>
        public static readonly int SpecialPanelCount = 9;
        public static readonly string SpecialPanelPrefix = "SONDERMAT";
        static readonly string DefaultSurface = "KS-WEISS_MP";
        static List<string> materialNameCache=null;
        static List<string> materialCodeCache=null;
        /// <summary>
        /// Built once, on first read, from the three MaterialDefaults item lists in that order. The
        /// cached list itself is returned, so changes made by a caller persist in the cache.
        /// </summary>
        public static List<string> MaterialNames
        {
            get
            {
                if (materialNameCache == null)
                {
                    materialNameCache = new List<string>();
                    materialNameCache.AddRange(MaterialDefaults.Platten_DBMS_19er.itemList);
                    materialNameCache.AddRange(MaterialDefaults.Platten_SpanFuRoh_19er.itemList);
                    materialNameCache.AddRange(MaterialDefaults.Platten_MDF_19er.itemList);
                }
                return materialNameCache;
            }
        }

        /// <summary>
        /// Built once from MaterialNames. For each name, the board is looked up in BoardCatalog and
        /// its Sidebar item's Text is taken, so index i here matches index i in MaterialNames.
        /// </summary>
        public static List<string> MaterialCodes
        {
            get
            {
                if (materialCodeCache == null)
                {
                    materialCodeCache = new List<string>();
					ReportLayout layout;
                    foreach (string item in MaterialNames)
                    {
                        layout = BoardCatalog.GetBoard(item);
                        materialCodeCache.Add(layout.Sidebar.Text);
                    }
                }
                return materialCodeCache;
            }
        }

        public static readonly float MinWidth =  100.0f;
        public static readonly float MaxWidth = 5000.0f;
        public static readonly float MinLength =  100.0f;
        public static readonly float MaxLength = 3000.0f;

        public static readonly float EdgeTolerance = 0.3f;
        public static readonly float ReferenceGap = 2.0f;


        //Plattenstärken von 8 mm bis 38 mm
        public static readonly float MinThickness08 = 6.0f;
        public static readonly float MaxThickness08 = 12.0f;
        /// <summary>
        /// The ranges are inclusive and neighbouring ones share an endpoint, so 12, 18, 21 and 35
        /// are each valid in two categories.
        /// </summary>
        public static readonly float MinThickness16 = 12.0f;
        public static readonly float MaxThickness16 = 18.0f;
        public static readonly float MinThickness19 = 18.0f;
        public static readonly float MaxThickness19 = 21.0f;
        public static readonly float MinThickness30 = 21.0f;
        public static readonly float MaxThickness30 = 35.0f;
        public static readonly float MinThickness40 = 35.0f;
        public static readonly float MaxThickness40 = 50.0f;
        /// <summary>
        /// Keyed by Key. The static constructor fills it before any static member is first used.
        /// </summary>
        public static Dictionary<string, SpecialBoardMaterial> PanelRegistry = new Dictionary<string, SpecialBoardMaterial>();
        static SpecialBoardMaterial()
        {
            fillItems();
        }




        public string Key;
        public string BaseCode;
        public float Width;
        public float Length;
        float valueThickness08;
        float valueThickness16;
        float valueThickness19;
        float valueThickness30;
        float valueThickness40;
        public bool IsSpecial;
        public float Multiplier;
        string valueSurface;
        string valueFileSafeName;



        /// <summary>
        /// Out-of-range values such as 5 or 13 store 8 and show a message naming Key and BaseCode.
        /// The constructor and Reconfigure set those two first so the message can name them. The
        /// fallbacks of the other categories are 16, 19, 25 and 38, each inside its own range.
        /// </summary>
        public float Thickness08
        {
            get
            {
                return valueThickness08;
            }
            set
            {
                if (value >= MinThickness08 && value <= MaxThickness08)
                {
                    valueThickness08 = value;
                }
                else
                {
                    valueThickness08 = 8.0f;
                    MessageBox.Show("Unzulässige Plattenstärke " + value.ToString() + " in der Kategorie 8mm\nDie zulässige Plattenstärke liegt bei:\n" + MinThickness08.ToString() + "mm bis " + MaxThickness08.ToString() + "mm\n\nSetze die Plattenstärke auf 8mm", this.Key + " | " + this.BaseCode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// A thickness below 10 gets a leading zero: BaseCode K with 8 gives K-08, and with 12
        /// gives K-12. Replace turns a culture decimal comma into a point across the whole string,
        /// so 8.5 under a comma culture yields K-08.5.
        /// </summary>
        public string Code08
        {
            get
            {
                    if (this.Thickness08 < 10)
                        return (this.BaseCode + "-0" + this.Thickness08.ToString()).Replace(',', '.');
                    else
                        return (this.BaseCode + "-" + this.Thickness08.ToString()).Replace(',', '.');
            }
        }
        public float Thickness16
        {
            get
            {
                return valueThickness16;
            }
            set
            {
                if (value >= MinThickness16 && value <= MaxThickness16)
                {
                    valueThickness16 = value;
                }
                else
                {
                    valueThickness16 = 16.0f;
                    MessageBox.Show("Unzulässige Plattenstärke in der Kategorie 16mm\nDie zulässige Plattenstärke liegt bei:\n" + MinThickness16.ToString() + "mm bis " + MaxThickness16.ToString() + "mm\n\nSetze die Plattenstärke auf 16mm", this.Key + " | " + this.BaseCode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        public string Code16
        {
            get
            {
                return (this.BaseCode + "-" + this.Thickness16.ToString()).Replace(',', '.');
            }
        }

	    /// <summary>
	    /// Both branches return 16, so the 16 mm edge height does not vary with thickness.
	    /// </summary>
	    int EdgeHeight16
        {
            get
            {
                if (Thickness16 <= 20)
                    return 16;
                else
                    return 16;
            }
        }
	
        /// <summary>
        /// Built from Multiplier, the edge height and BaseCode. Multiplier 2 with BaseCode K gives
        /// 2x16-K. Multiplier is a float, so a fractional value is written with the current
        /// culture's separator.
        /// </summary>
        public string SizeCode16
        {
            get
            {
                return Multiplier + "x" + EdgeHeight16.ToString()+"-"+this.BaseCode;
            }
        }

        public float Thickness19
        {
            get
            {
                return valueThickness19;
            }
            set
            {
                if (value >= MinThickness19 && value <= MaxThickness19)
                {
                    valueThickness19 = value;
                }
                else
                {
                    valueThickness19 = 19.0f;
                    MessageBox.Show("Unzulässige Plattenstärke in der Kategorie 19mm\nDie zulässige Plattenstärke liegt bei:\n" + MinThickness19.ToString() + "mm bis " + MaxThickness19.ToString() + "mm\n\nSetze die Plattenstärke auf 19mm", this.Key + " | " + this.BaseCode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Unlike Code08, Code16, Code30 and Code40, only the thickness text has commas replaced
        /// here, not BaseCode.
        /// </summary>
        public string Code19
        {
            get
            {
                return this.BaseCode + "-" + this.Thickness19.ToString().Replace(',', '.');
            }
        }

	/// <summary>
	/// Thickness 20 or less gives 23, and above 20 gives 33. For example, 19 gives 2x23-K, while 21
	/// gives 2x33-K.
	/// </summary>
	int EdgeHeight19
        {
            get
            {
                if (Thickness19 <= 20)
                    return 23;
                else
                    return 33;
            }
        }

        public string SizeCode19
        {
            get
            {
                return Multiplier + "x" + EdgeHeight19.ToString()+"-"+this.BaseCode;
            }
        }

        public float Thickness30
        {
            get
            {
                return valueThickness30;
            }
            set
            {
                if (value >= MinThickness30 && value <= MaxThickness30)
                {
                    valueThickness30 = value;
                }
                else
                {
                    valueThickness30 = 25.0f;
                    MessageBox.Show("Unzulässige Plattenstärke in der Kategorie 30mm\nDie zulässige Plattenstärke liegt bei:\n" + MinThickness30.ToString() + "mm bis " + MaxThickness30.ToString() + "mm\n\nSetze die Plattenstärke auf 25mm", this.Key + " | " + this.BaseCode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        public string Code30
        {
            get
            {
                return (this.BaseCode + "-" + this.Thickness30.ToString()).Replace(',', '.');
            }
        }


        public string SizeCode30
        {
            get
            {
                return Multiplier + "x" + EdgeHeight30.ToString()+"-"+this.BaseCode;

            }
        }
	
        /// <summary>
        /// Thickness 29 or less gives 33, and above that gives 43. The default 25 gives 33.
        /// </summary>
        int EdgeHeight30
        {
            get
            {
                if (Thickness30 <= 29)
                    return 33;
                else
                    return 43;
            }
        }
        public string SizeCode40
        {
            get
            {
                return Multiplier + "x" + EdgeHeight40.ToString()+"-"+this.BaseCode;
            }
        }
	
        public float Thickness40
        {
            get
            {
                return valueThickness40;
            }
            set
            {
                if (value >= MinThickness40 && value <= MaxThickness40)
                {
                    valueThickness40 = value;
                }
                else
                {
                    valueThickness40 = 38.0f;
                    MessageBox.Show("Unzulässige Plattenstärke in der Kategorie 40mm\nDie zulässige Plattenstärke liegt bei:\n" + MinThickness40.ToString() + "mm bis " + MaxThickness40.ToString() + "mm\n\nSetze die Plattenstärke auf 38mm", this.Key + " | " + this.BaseCode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        public string Code40
        {
            get
            {
                return (this.BaseCode + "-" + this.Thickness40.ToString()).Replace(',', '.');
            }
        }

        /// <summary>
        /// Thickness 40 or less gives 43, and above that gives 55. For example, 38 gives 43 and 45
        /// gives 55.
        /// </summary>
        int EdgeHeight40
        {
            get
            {
                if (Thickness40 <= 40)
                    return 43;
                else
                    return 55;
            }
        }

        /// <summary>
        /// An empty string is stored as "keine"; any other value, null included, is stored as
        /// given.
        /// </summary>
        public string Surface
        {
            get
            {
                return valueSurface;
            }
            set
            {
                if (value != "")

                    this.valueSurface = value;
                else
                {
                    this.valueSurface = "keine";

                }
            }
        }
        /// <summary>
        /// Replaces &lt;, &gt; and / with underscores, so A/B&lt;1&gt; becomes A_B_1_.
        /// </summary>
        public string FileSafeName
        {
            get
            {
                return valueFileSafeName;
            }
            set
            {
                string temp = value;
                temp = temp.Replace('<', '_');
                temp = temp.Replace('>', '_');
                temp = temp.Replace('/', '_');
                this.valueFileSafeName = temp;
            }
        }



        /// <summary>
        /// undef is what both Find methods report when nothing matches.
        /// </summary>
        public enum PlattenStärkenKategorie
        { 
            Mm08,Mm16,Mm19,Mm30,Mm40,undef
        }
        

        /// <summary>
        /// Codes are recomputed from the current thicknesses, so only the present thickness
        /// matches. Categories are checked in order 08, 16, 19, 30, 40 per material. With BaseCode
        /// K, Thickness16 = 18 and Thickness19 = 18, both give K-18, and Mm16 wins because it is
        /// checked first. Across materials, the first match follows Dictionary enumeration order.
        /// </summary>
        public static SpecialBoardMaterial FindByCode(string code, out  PlattenStärkenKategorie category) 
        {
            foreach (SpecialBoardMaterial tm in Core.SpecialBoardMaterial.PanelRegistry.Values)
            {
                if (tm.Code08 == code)
                {
                    category = PlattenStärkenKategorie.Mm08;
                    return tm;
                }
                if (tm.Code16 == code)
                {
                    category = PlattenStärkenKategorie.Mm16;
                    return tm;
                }
                if (tm.Code19 == code)
                {
                    category = PlattenStärkenKategorie.Mm19;
                    return tm;
                }
                if (tm.Code30 == code)
                {
                    category = PlattenStärkenKategorie.Mm30;
                    return tm;
                }
                if (tm.Code40 == code)
                {
                    category = PlattenStärkenKategorie.Mm40;
                    return tm;
                }
            }
            category = PlattenStärkenKategorie.undef;
            return null;
        }
        /// <summary>
        /// There is no 08 size code. With the defaults (multiplier 2, thicknesses 16, 19, 25 and
        /// 38), the codes are 2x16-K, 2x23-K, 2x33-K and 2x43-K. Raising Thickness19 to 21 makes
        /// SizeCode19 2x33-K, the same as SizeCode30, and Mm19 is returned because it is checked
        /// first.
        /// </summary>
        public static SpecialBoardMaterial FindBySizeCode (string sizeCode, out PlattenStärkenKategorie pst )
        { 
            foreach (SpecialBoardMaterial tm in Core.SpecialBoardMaterial.PanelRegistry.Values)
            {
                if (tm.SizeCode16 == sizeCode)
                {
                    pst = PlattenStärkenKategorie.Mm16;
                    return tm;
                }
                if (tm.SizeCode19 == sizeCode)
                {
                    pst = PlattenStärkenKategorie.Mm19;
                    return tm;
                }
                if (tm.SizeCode30 == sizeCode)
                {
                    pst = PlattenStärkenKategorie.Mm30;
                    return tm;
                }
                if (tm.SizeCode40 == sizeCode)
                {
                    pst = PlattenStärkenKategorie.Mm40;
                    return tm;
                }
            }
            pst = PlattenStärkenKategorie.undef;
            return null;
        }

        /// <summary>
        /// Adds a default layout for each of the nine keys. The codes are written literally as -08,
        /// -16, -19, -25 and -38, which matches Code08 to Code40 at the default thicknesses. The
        /// Body edge style is 2x23, whereas Reconfigure gives Body SizeCode16, 2x16. Dictionary.Add
        /// throws if any of these keys is already present.
        /// </summary>
        public static void PopulateMaterials(Dictionary<string, ReportLayout> materials)
        {
            for (int i = 0; i < SpecialPanelCount; i++)
            {
                string mType= SpecialPanelPrefix + (i + 1).ToString();
                ReportLayout mat = new ReportLayout();
                mat.Heading = mType;
                mat.Footer = "Sondermaterial";
                mat.Header = new DisplayItem(2800f, 2070f, 8f, mType+"-08", DefaultSurface, false, new ItemStyle(0, 0, "keine", "keine", true));
                mat.Body = new DisplayItem(2800, 2070, 16, mType+"-16", DefaultSurface, false, new ItemStyle(2, 23, "2x23-"+mType,DefaultSurface, true));
                mat.Sidebar = new DisplayItem(2800, 2070, 19, mType + "-19", DefaultSurface, false, new ItemStyle(2, 23, "2x23-" + mType, DefaultSurface, true));
                mat.Summary = new DisplayItem(2800, 2070, 25, mType + "-25", DefaultSurface, false, new ItemStyle(2, 33, "2x33-" + mType, DefaultSurface, true));
                mat.Notes = new DisplayItem(2800, 2070, 38, mType + "-38", DefaultSurface, false, new ItemStyle(2, 43, "2x43-" + mType, DefaultSurface, true));

                materials.Add(mType, mat);
            }
        }
     

        /// <summary>
        /// Returns early when entries already exist, so each key is added only once. Every entry
        /// gets 2800×2070, thicknesses 8/16/19/25/38, multiplier 2 and DefaultSurface. The
        /// constructor used here does not touch BoardCatalog.
        /// </summary>
        static void fillItems()
        {
            if (PanelRegistry.Count > 0)
                return;
            for (int i = 0; i < SpecialPanelCount; i++)
            {
                string mType = SpecialPanelPrefix + (i + 1).ToString();
                PanelRegistry.Add(mType, new SpecialBoardMaterial(mType, mType, 2800, 2070, 8, 16, 19, 25, 38, true, 2, DefaultSurface));
            }

        }

        /// <summary>
        /// Resets every registered material to the fillItems defaults, using its Key as both key
        /// and base code and clearing FileSafeName. Reconfigure also rebuilds each material's
        /// catalog layout.
        /// </summary>
        public static void RefreshAllPanels()
        {
            foreach (SpecialBoardMaterial mat in PanelRegistry.Values)
            {
                var mType = mat.Key;
                mat.Reconfigure(mType, mType, 2800, 2070, 8, 16, 19, 25, 38, true, 2,DefaultSurface,"");
            }
        }

        /// <summary>
        /// Writes all fields through the property setters, so thicknesses are range-checked and an
        /// empty surface becomes "keine". FileSafeName starts empty.
        /// </summary>
        public SpecialBoardMaterial(string key, string baseCode, float width, float length, float thickness08, float thickness16, float thickness19, float thickness30, float thickness40, bool isSpecial, float multiplier,string surface)
        {
            this.Key = key;
            this.BaseCode = baseCode;
            this.Width = width;
            this.Length = length;
            this.Thickness08 = thickness08;
            this.Thickness16 = thickness16;
            this.Thickness19 = thickness19;
            this.Thickness30 = thickness30;
            this.Thickness40 = thickness40;
            this.IsSpecial = isSpecial;
            this.Multiplier = multiplier;
            this.Surface = surface;
            this.FileSafeName = "";
        }

        /// <summary>
        /// Applies the same assignments as the constructor, plus FileSafeName. It then removes any
        /// catalog board under key before adding a newly built layout, because Dictionary.Add
        /// throws on an existing key.
        /// </summary>
        public void Reconfigure(string key, string baseCode, float width, float length, float thickness08, float thickness16, float thickness19, float thickness30, float thickness40, bool isSpecial, float multiplier, string surface, string fileSafeName)
        {
            this.Key = key;
            this.BaseCode = baseCode;
            this.Width = width;
            this.Length = length;
            this.Thickness08 = thickness08;
            this.Thickness16 = thickness16;
            this.Thickness19 = thickness19;
            this.Thickness30 = thickness30;
            this.Thickness40 = thickness40;
            this.IsSpecial = isSpecial;
            this.Multiplier = multiplier;
            this.Surface = surface;
            this.FileSafeName = fileSafeName;
            if (BoardCatalog.GetBoards().ContainsKey(key))
                BoardCatalog.GetBoards().Remove(key);
            // The layout is built from the property values after the setters have run. A rejected
            // thickness therefore appears as its fallback: 50 in the 30 category becomes 25, with
            // code K-25.
            ReportLayout layout = new ReportLayout();
            layout.Heading = key;
            layout.Footer = "Sondermaterial";

            
            // Header gets an edge style with zero count and height and "keine" texts. The other
            // slots get Multiplier and their category's edge height and size code, with the 30
            // category in Summary and the 40 category in Notes.
            layout.Header = new DisplayItem(Width, Length, Thickness08, Code08, Surface, IsSpecial, new ItemStyle(0, 0, "keine", "keine",true));
            layout.Body = new DisplayItem(Width, Length, Thickness16, Code16, Surface,IsSpecial, new ItemStyle(this.Multiplier,this.EdgeHeight16,this.SizeCode16,this.Surface,true));
            layout.Sidebar = new DisplayItem(Width, Length, Thickness19, Code19, Surface, IsSpecial, new ItemStyle(this.Multiplier, this.EdgeHeight19, this.SizeCode19, this.Surface, true));
            layout.Summary = new DisplayItem(Width, Length, Thickness30, Code30, Surface, IsSpecial, new ItemStyle(this.Multiplier, this.EdgeHeight30, this.SizeCode30, this.Surface, true));
            layout.Notes = new DisplayItem(Width, Length, Thickness40, Code40, Surface, IsSpecial, new ItemStyle(this.Multiplier, this.EdgeHeight40, this.SizeCode40, this.Surface, true));

            BoardCatalog.GetBoards().Add(key, layout);

        }
    }
}
