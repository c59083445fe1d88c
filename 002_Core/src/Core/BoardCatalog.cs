/*
 * Builds a catalog of board materials once per process and answers lookups against it, keyed by a
 * heading string. The static constructor creates one ReportLayout per material and fills up to
 * five DisplayItem slots: Header, Body, Sidebar, Summary and Notes. It adds each layout under its
 * Heading, then passes the finished dictionary to SpecialBoardMaterial.PopulateMaterials.
 * GetBoard, GetEdgeBanding and ParseThickness all read that one shared dictionary, and each shows
 * a MessageBox and falls back to the KS-WEISS-MP entry when a key is missing. GetEdgeBanding and
 * ParseThickness choose a slot by comparing a number against fixed bands, so every lookup depends
 * on which slots the chosen entry has filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    
    /// <summary>
    /// Static, so there is exactly one catalog for the whole AppDomain. Every member reads the same
    /// boards field, and no second, independent catalog can be created.
    /// </summary>
    public static class BoardCatalog
    {
        #region Variable Declaration
        /// <summary>
        /// Maps each ReportLayout.Heading to its layout. It uses the default string comparer, so
        /// keys are ordinal and case-sensitive: a heading spelled with ß and one spelled with SS
        /// are different keys. Callers must therefore reproduce umlauts and ß exactly. Only the
        /// static constructor fills it, but GetBoards hands out this same instance, so any entry a
        /// caller adds or removes changes what every later lookup sees.
        /// </summary>
        private static Dictionary<string , ReportLayout> boards;
        #endregion

        #region Constructure
        /// <summary>
        /// The runtime runs this once, before the first use of any member, so the catalog is
        /// complete by the time the lookup methods run, unless an exception stops the filling
        /// part-way. Entries are added strictly in source order, and nothing later re-sorts or
        /// re-validates them.
        /// </summary>
        static BoardCatalog()
        {
            // Any exception while filling jumps to the catch at the end, including the
            // ArgumentException that Dictionary.Add throws for a Heading that is already present.
            // Every entry after the failing one, and the PopulateMaterials call, are then skipped.
            // The type still initialises and keeps working with the partly filled dictionary.
            try
            {
                // Created before any Add, so the field is never null after initialisation, even if
                // the first Add were to fail.
                boards = new Dictionary<string , ReportLayout>();

                #region Weiñ lackierfñhig
                // ---------------------------------------------------------
                ReportLayout board = new ReportLayout();
                // KS-WEISS-MP is the fallback key for GetBoard, GetEdgeBanding and ParseThickness.
                // Because it is added first, it is present whenever the dictionary exists at all.
                // It must keep all five slots filled, because the fallback in GetEdgeBanding picks
                // Header, Body, Sidebar, Summary or Notes purely from the item's width.
                board.Heading = "KS-WEISS-MP";
                // Footer groups entries. This file uses DecoBoard, APQuadraProf600,
                // APQuadraProf900, Span furniert roh and MDF, and never reads the value back
                // itself.
                board.Footer = "DecoBoard";
                // Its Header passes 8 as third argument and an ItemStyle of two zeros with keine
                // twice. This is the only Header in the list whose fourth style argument is keine;
                // the later Header slots use SPAN_ROH.
                board.Header = new DisplayItem(2800 , 2070 , 8 , "KS-WEISS-MP-08" , "KS-WEISS_MP" , false , new ItemStyle(0f , 0f , "keine" , "keine" , true));
                // Each slot's third argument lies inside the GetEdgeBanding width band that
                // selects that slot: 16 is in [14, 17.5), which maps to Body. The style code
                // U566PE-23X2 repeats the style's leading floats 2f and 23f in its suffix.
                board.Body = new DisplayItem(2800 , 2070 , 16 , "KS-WEISS-MP-16" , "KS-WEISS_MP" , false , new ItemStyle(2f , 23f , "U566PE-23X2" , "KS-WEISS_MP" , true));
                // 19 lies in [17.5, 21), the Sidebar band of GetEdgeBanding, and also in
                // ParseThickness's open band (17.5, 21.5).
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "KS-WEISS-MP-19" , "KS-WEISS_MP" , false , new ItemStyle(2f , 23f , "U566PE-23X2" , "KS-WEISS_MP" , true));
                // 25 lies in [21, 37), so widths in that range use this Summary slot, whose style
                // moves up to 33f.
                board.Summary = new DisplayItem(2800 , 2070 , 25 , "KS-WEISS-MP-25" , "KS-WEISS_MP" , false , new ItemStyle(2f , 33f , "U566PE-33X2" , "KS-WEISS_MP" , true));
                // 38 is at least 37 for GetEdgeBanding and above 34.5 for ParseThickness, so both
                // methods resolve thick boards to this Notes slot.
                board.Notes = new DisplayItem(2800 , 2070 , 38 , "KS-WEISS-MP-38" , "KS-WEISS_MP" , false , new ItemStyle(2f , 45f , "U566PE-43X2" , "KS-WEISS_MP" , true));
                // The key is taken from Heading rather than written out again, so the key and the
                // stored heading cannot differ. If a heading below repeats this one, Add throws
                // and the rest of the catalog is not built.
                boards.Add(board.Heading , board);
                #endregion
                #region Info

                // One local is reassigned for every entry. The previous object is already held by
                // the dictionary, so overwriting the local does not touch it.
                board = new ReportLayout();
                // F70000SD-KUPFER_METALLIC sets only Sidebar.
                // ParseThickness("F70000SD-KUPFER_METALLIC-19") splits into the code
                // F70000SD-KUPFER_METALLIC and 19. That value lies between 17.5 and 21.5, so it
                // returns Sidebar.Width, the one slot assigned here.
                board.Heading = "F70000SD-KUPFER_METALLIC";
                board.Footer = "DecoBoard";
                // The first two arguments are 2800 and 2100 here, against 2800 and 2070 for
                // KS-WEISS-MP. Nothing in this file reads them back.
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F70000SD-KUPFER_METALLIC-19" , "F70000" , false , new ItemStyle(2f , 23f , "F70000SD-23X2" , "F70000" , true));
                // A lookup of any other slot for this key reads a slot never assigned here, for
                // example GetEdgeBanding with width 25, which asks for Summary. If that slot holds
                // no object, the Style access throws and GetEdgeBanding's catch falls back to
                // KS-WEISS-MP.
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F70002SD-CAVA_BEIGE is a single-Sidebar entry. Its item code
                // F70002SD-CAVA_BEIGE-19 is the heading plus the -19 suffix that ParseThickness
                // strips off again to find the key.
                board.Heading = "F70002SD-CAVA_BEIGE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F70002SD-CAVA_BEIGE-19" , "F70002" , false , new ItemStyle(2f , 23f , "F70002SD-23X2" , "F70002" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F70008SD-TOFFEE: GetEdgeBanding("F70008SD-TOFFEE", item) with item.Width 19
                // passes the three special-name checks and reaches the dictionary branch. There 19
                // is not below 14 or 17.5 but is below 21, so the method returns this Sidebar's
                // style.
                board.Heading = "F70008SD-TOFFEE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F70008SD-TOFFEE-19" , "F70008" , false , new ItemStyle(2f , 23f , "F70008SD-23X2" , "F70008" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F70014HG-ANTHRAZIT_METALLIC stores F70014HG as its fifth argument, while the SD
                // variant below stores F70014. They are separate keys and share no objects.
                board.Heading = "F70014HG-ANTHRAZIT_METALLIC";
                board.Footer = "DecoBoard";
                // This style uses first float 1f and a 23X1 code, where most single-slot entries
                // above use 2f with 23X2.
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F70014HG-ANTHRAZIT_METALLIC-19" , "F70014HG" , false , new ItemStyle(1f , 23f , "F70014HG-23X1" , "F70014HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F70014SD-ANTHRAZIT_METALLIC fills Header through Summary and leaves Notes
                // unassigned. GetEdgeBanding widths of 37 or more, and ParseThickness values above
                // 34.5, therefore ask this entry for a slot it never set.
                board.Heading = "F70014SD-ANTHRAZIT_METALLIC";
                board.Footer = "DecoBoard";
                // The Header uses the zero style with SPAN_ROH as fourth argument. GetEdgeBanding
                // returns it for this key whenever item.Width is below 14.
                board.Header = new DisplayItem(2800 , 2100 , 10 , "F70014SD-ANTHRAZIT_METALLIC-10" , "F70014" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                // Body and Sidebar are built from the same style arguments (F70014SD-23X2), so
                // every width from 14 up to but not including 21 yields equal-valued styles. They
                // are still two separate objects.
                board.Body = new DisplayItem(2800 , 2100 , 16 , "F70014SD-ANTHRAZIT_METALLIC-16" , "F70014" , false , new ItemStyle(2f , 23f , "F70014SD-23X2" , "F70014" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F70014SD-ANTHRAZIT_METALLIC-19" , "F70014" , false , new ItemStyle(2f , 23f , "F70014SD-23X2" , "F70014" , true));
                // Summary moves to 33f and the 33X2 code, and serves widths in [21, 37).
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "F70014SD-ANTHRAZIT_METALLIC-25" , "F70014" , false , new ItemStyle(2f , 33f , "F70014SD-33X2" , "F70014" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F70015SD-GRAU_METALLIC repeats the four-slot layout of the F70014SD entry with
                // its own codes. Notes is again left unset, so
                // ParseThickness("F70015SD-GRAU_METALLIC-25") returns Summary.Width, but a -38
                // suffix would ask for Notes.
                board.Heading = "F70015SD-GRAU_METALLIC";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "F70015SD-GRAU_METALLIC-10" , "F70015" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "F70015SD-GRAU_METALLIC-16" , "F70015" , false , new ItemStyle(2f , 23f , "F70015SD-23X2" , "F70015" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F70015SD-GRAU_METALLIC-19" , "F70015" , false , new ItemStyle(2f , 23f , "F70015SD-23X2" , "F70015" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "F70015SD-GRAU_METALLIC-25" , "F70015" , false , new ItemStyle(2f , 33f , "F70015SD-33X2" , "F70015" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F73050ML-TEXWOOD_SCHWARZ passes true as the sixth DisplayItem argument, where
                // the F700xx entries above pass false. The value is only stored; this file never
                // reads it.
                board.Heading = "F73050ML-TEXWOOD_SCHWARZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F73050ML-TEXWOOD_SCHWARZ-19" , "F73050" , true , new ItemStyle(1f , 23f , "F73050ML-23X1" , "F73050" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76001ML-LOFTEC is a plain Sidebar entry. The SD entries for the same decor
                // number that follow are distinct keys with AP suffixes and only a Notes slot.
                board.Heading = "F76001ML-LOFTEC";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76001ML-LOFTEC-19" , "F76001" , true , new ItemStyle(1f , 23f , "F76001ML-23X1" , "F76001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76001SD-LOFTEC-AP600 is the first AP entry: only Notes is set, the first two
                // arguments are 5300 and 630, and the Footer is APQuadraProf600.
                // ParseThickness("F76001SD-LOFTEC-AP600-39") joins F76001SD, LOFTEC and AP600 back
                // into the key, reads 39, which is above 34.5, and returns Notes.Width.
                board.Heading = "F76001SD-LOFTEC-AP600";
                board.Footer = "APQuadraProf600";
                // The third argument 39 is at least 37, so only GetEdgeBanding widths of 37 or
                // more reach this assigned slot. Smaller widths for this key ask for slots the
                // entry leaves unset.
                board.Notes = new DisplayItem(5300 , 630 , 39 , "F76001SD-LOFTEC-AP600-39" , "F76001" , true , new ItemStyle(2f , 43f , "F76001SD-43X2" , "F76001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // The AP900 twin differs only in the second argument 930, the APQuadraProf900
                // Footer and the -AP900 key. Both twins carry the style code F76001SD-43X2.
                board.Heading = "F76001SD-LOFTEC-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "F76001SD-LOFTEC-AP900-39" , "F76001" , true , new ItemStyle(2f , 43f , "F76001SD-43X2" , "F76001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76006CR-STAHL-GEGLÜHT passes a fractional 19.4f, which still lies in
                // GetEdgeBanding's [17.5, 21) band for Sidebar.
                board.Heading = "F76006CR-STAHL-GEGLÜHT";
                board.Footer = "DecoBoard";
                // The item code ends in 19,4 with a comma. ParseThickness parses that last part
                // with Convert.ToSingle under the current culture. Where the decimal separator is
                // a comma, it yields 19.4 and selects Sidebar; under other cultures the comma is
                // not read as a decimal point, and the result can fall in another band.
                board.Sidebar = new DisplayItem(2800 , 2100 , 19.4f , "F76006CR-STAHL-GEGLÜHT-19,4" , "F76006" , true , new ItemStyle(2f , 23f , "F76006CR-23X2" , "F76006" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76016VO-FLASH_BLACK-AP600 follows the AP600 pattern: 5300 and 630, Notes only,
                // style code F76016VO-43X2. There is no plain F76016VO key, so
                // GetBoard("F76016VO-FLASH_BLACK") falls back to KS-WEISS-MP.
                board.Heading = "F76016VO-FLASH_BLACK-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "F76016VO-FLASH_BLACK-AP600-39" , "F76016" , true , new ItemStyle(2f , 43f , "F76016VO-43X2" , "F76016" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin of the entry above, with 930 in place of 630. The key and Footer end
                // in 900, which keeps the two headings distinct.
                board.Heading = "F76016VO-FLASH_BLACK-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "F76016VO-FLASH_BLACK-AP900-39" , "F76016" , true , new ItemStyle(2f , 43f , "F76016VO-43X2" , "F76016" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76023VV-ALU_GESCHLIFFEN: a single Sidebar slot. For this key GetEdgeBanding
                // avoids unset slots only when item.Width is in [17.5, 21).
                board.Heading = "F76023VV-ALU_GESCHLIFFEN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76023VV-ALU_GESCHLIFFEN-19" , "F76023" , true , new ItemStyle(2f , 23f , "F76023VV-23X2" , "F76023" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76026CR-CERAMICO-ROST also uses 19.4f with a -19,4 item code, so the culture
                // rule of ParseThickness applies to it as well.
                board.Heading = "F76026CR-CERAMICO-ROST";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19.4f , "F76026CR-CERAMICO-ROST-19,4" , "F76026" , false , new ItemStyle(2f , 23f , "F76026CR-23X2" , "F76026" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // The plain F76026CR-CERAMICO-ROST key and its two AP keys can coexist only
                // because of the -AP600/-AP900 suffix. Dropping the suffix from either AP heading
                // would make Add throw on the duplicate and stop the catalog at that point.
                board.Heading = "F76026CR-CERAMICO-ROST-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "F76026CR-CERAMICO-ROST-AP600-39" , "F76026" , true , new ItemStyle(2f , 43f , "F76026CR-43X2" , "F76026" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 variant with second argument 930. It shares the F76026CR-43X2 style
                // arguments with the AP600 entry.
                board.Heading = "F76026CR-CERAMICO-ROST-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "F76026CR-CERAMICO-ROST-AP900-39" , "F76026" , true , new ItemStyle(2f , 43f , "F76026CR-43X2" , "F76026" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76028FG-RABAC exists only as AP600 and AP900 Notes entries; there is no plain
                // F76028FG-RABAC key. GetBoard on that bare name shows the message and returns
                // KS-WEISS-MP.
                board.Heading = "F76028FG-RABAC-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "F76028FG-RABAC-AP600-39" , "F76028" , true , new ItemStyle(2f , 43f , "F76028FG-43X2" , "F76028" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // ParseThickness("F76028FG-RABAC-AP900-39") rebuilds the key F76028FG-RABAC-AP900,
                // finds this entry and returns its Notes.Width.
                board.Heading = "F76028FG-RABAC-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "F76028FG-RABAC-AP900-39" , "F76028" , true , new ItemStyle(2f , 43f , "F76028FG-43X2" , "F76028" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76044ML-BELLATO-GRAU uses the 1f first float and 23X1 code, like most ML
                // entries in this list.
                board.Heading = "F76044ML-BELLATO-GRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76044ML-BELLATO-GRAU-19" , "F76044" , true , new ItemStyle(1f , 23f , "F76044ML-23X1" , "F76044" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76044SD-BELLATO-GRAU-AP600 sits beside the ML DecoBoard key above. ML versus SD
                // plus the suffix keeps all three F76044 headings distinct.
                board.Heading = "F76044SD-BELLATO-GRAU-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "F76044SD-BELLATO-GRAU-AP600-39" , "F76044" , true , new ItemStyle(2f , 43f , "F76044SD-43X2" , "F76044" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin: 930 second argument, same F76044SD-43X2 style.
                board.Heading = "F76044SD-BELLATO-GRAU-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "F76044SD-BELLATO-GRAU-AP900-39" , "F76044" , true , new ItemStyle(2f , 43f , "F76044SD-43X2" , "F76044" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76083SX-OXYD: a single Sidebar slot with true as sixth argument.
                board.Heading = "F76083SX-OXYD";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76083SX-OXYD-19" , "F76083" , true , new ItemStyle(2f , 23f , "F76083SX-23X2" , "F76083" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76084SX-BUFFALO passes false as sixth argument, while its neighbour F76083SX
                // passes true. Each value is stored as given.
                board.Heading = "F76084SX-BUFFALO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76084SX-BUFFALO-19" , "F76084" , false , new ItemStyle(2f , 23f , "F76084SX-23X2" , "F76084" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76100CR-SIERRA-GOLD is another 19.4f entry whose item code ends in -19,4, so
                // ParseThickness depends on the current culture for it.
                board.Heading = "F76100CR-SIERRA-GOLD";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19.4f , "F76100CR-SIERRA-GOLD-19,4" , "F76100" , false , new ItemStyle(2f , 23f , "F76100CR-23X2" , "F76100" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76112SM-INOX-GRAU: Sidebar only. ParseThickness("F76112SM-INOX-GRAU-19")
                // rejoins the three leading parts into this key.
                board.Heading = "F76112SM-INOX-GRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76112SM-INOX-GRAU-19" , "F76112" , true , new ItemStyle(2f , 23f , "F76112SM-23X2" , "F76112" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76113SD-METEX-SILBER: Sidebar only, style F76113SD-23X2.
                board.Heading = "F76113SD-METEX-SILBER";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76113SD-METEX-SILBER-19" , "F76113" , true , new ItemStyle(2f , 23f , "F76113SD-23X2" , "F76113" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76141SM-ALUX-SCHWARZ: Sidebar only. GetEdgeBanding with width 16 for this key
                // would read Body, which this entry does not assign.
                board.Heading = "F76141SM-ALUX-SCHWARZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76141SM-ALUX-SCHWARZ-19" , "F76141" , true , new ItemStyle(2f , 23f , "F76141SM-23X2" , "F76141" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76146ML-TERRAZZO-BRONZE pairs the 1f/23X1 style with false as sixth argument.
                board.Heading = "F76146ML-TERRAZZO-BRONZE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F76146ML-TERRAZZO-BRONZE-19" , "F76146" , false , new ItemStyle(1f , 23f , "F76146ML-23X1" , "F76146" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F76149CR-KEX passes 19.4f and uses the -19,4 item code form.
                board.Heading = "F76149CR-KEX";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19.4f , "F76149CR-KEX-19,4" , "F76149" , true , new ItemStyle(2f , 23f , "F76149CR-23X2" , "F76149" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F79016ML-CAROLINE: Sidebar only, with a 1f/23X1 style.
                board.Heading = "F79016ML-CAROLINE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F79016ML-CAROLINE-19" , "F79016" , true , new ItemStyle(1f , 23f , "F79016ML-23X1" , "F79016" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F79932HG-WINDOW keeps HG in its fifth argument, as the other HG entries do.
                board.Heading = "F79932HG-WINDOW";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "F79932HG-WINDOW-19" , "F79932HG" , true , new ItemStyle(1f , 23f , "F79932HG-23X1" , "F79932HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // F79934CR-FERRO-SCHWARZ passes 19.4f, but its item code ends in -19.
                // ParseThickness on that code reads 19, which also lands in the Sidebar band.
                board.Heading = "F79934CR-FERRO-SCHWARZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19.4f , "F79934CR-FERRO-SCHWARZ-19" , "F79934" , true , new ItemStyle(2f , 23f , "F79934CR-23X2" , "F79934" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // FU-BUCHE-GEDÄMPFT-ROH opens the Span furniert roh group, using 2800 and 2070. It
                // sets Header at 9, Sidebar at 19 and Summary at 29, and leaves Body and Notes
                // unset. 29 lies in [21, 37), the Summary band.
                board.Heading = "FU-BUCHE-GEDÄMPFT-ROH";
                board.Footer = "Span furniert roh";
                // The Header item code ends in -09. ParseThickness converts "09" to 9, which is
                // below 13.5, so it returns Header.Width.
                board.Header = new DisplayItem(2800 , 2070 , 9 , "FU-BUCHE-GEDÄMPFT-ROH-09" , "FUBUCHEGED_ROH" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                // ParseThickness("FU-BUCHE-GEDÄMPFT-ROH-19") rejoins FU, BUCHE, GEDÄMPFT and ROH
                // with hyphens, so headings containing several hyphens survive the split intact.
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "FU-BUCHE-GEDÄMPFT-ROH-19" , "FUBUCHEGED_ROH" , true , new ItemStyle(2f , 23f , "FU-BUCHE-GED-ROH-24X2" , "FUBUCHEGED_ROH" , true));
                board.Summary = new DisplayItem(2800 , 2070 , 29 , "FU-BUCHE-GEDÄMPFT-ROH-29" , "FUBUCHEGED_ROH" , true , new ItemStyle(2f , 33f , "FU-BUCHE-GED-ROH-33X2" , "FUBUCHEGED_ROH" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // FU-EICHE-EURO-ROH is the only Span furniert roh entry with all five slots: 9,
                // 16, 19, 29 and 39.
                board.Heading = "FU-EICHE-EURO-ROH";
                board.Footer = "Span furniert roh";
                board.Header = new DisplayItem(2800 , 2070 , 9 , "FU-EICHE-EURO-ROH-09" , "FUEICHE_ROH" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2070 , 16 , "FU-EICHE-EURO-ROH-16" , "FUEICHE_ROH" , true , new ItemStyle(2f , 23f , "FU-EICHE-EURO-ROH-24X2" , "FUEICHE_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "FU-EICHE-EURO-ROH-19" , "FUEICHE_ROH" , true , new ItemStyle(2f , 23f , "FU-EICHE-EURO-ROH-24X2" , "FUEICHE_ROH" , true));
                board.Summary = new DisplayItem(2800 , 2070 , 29 , "FU-EICHE-EURO-ROH-29" , "FUEICHE_ROH" , true , new ItemStyle(2f , 33f , "FU-EICHE-EURO-ROH-33X2" , "FUEICHE_ROH" , true));
                // Notes at 39 serves both GetEdgeBanding widths of 37 and up and ParseThickness
                // suffixes above 34.5.
                board.Notes = new DisplayItem(2800 , 2070 , 39 , "FU-EICHE-EURO-ROH-39" , "FUEICHE_ROH" , true , new ItemStyle(2f , 43f , "FU-EICHE-EURO-ROH-43X2" , "FUEICHE_ROH" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // FU-HARD-MAPLE-ROH assigns only Header and Sidebar. ParseThickness with a -29
                // suffix would read a Summary this entry never sets.
                board.Heading = "FU-HARD-MAPLE-ROH";
                board.Footer = "Span furniert roh";
                board.Header = new DisplayItem(2800 , 2070 , 9 , "FU-HARD-MAPLE-ROH-09" , "FUAHORN_ROH" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "FU-HARD-MAPLE-ROH-19" , "FUAHORN_ROH" , true , new ItemStyle(2f , 23f , "FU-HARD-MAPLE-ROH-24X2" , "FUAHORN_ROH" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // FU-KIRSCHE-AMI-ROH sets Header, Sidebar and Summary, the same three slots as the
                // BUCHE entry.
                board.Heading = "FU-KIRSCHE-AMI-ROH";
                board.Footer = "Span furniert roh";
                board.Header = new DisplayItem(2800 , 2070 , 9 , "FU-KIRSCHE-AMI-ROH-09" , "FUKIRSCHEAMI_ROH" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "FU-KIRSCHE-AMI-ROH-19" , "FUKIRSCHEAMI_ROH" , true , new ItemStyle(2f , 23f , "FU-KIRSCHE-AMI-ROH-24X2" , "FUKIRSCHEAMI_ROH" , true));
                board.Summary = new DisplayItem(2800 , 2070 , 29 , "FU-KIRSCHE-AMI-ROH-29" , "FUKIRSCHEAMI_ROH" , true , new ItemStyle(2f , 33f , "FU-KIRSCHE-AMI-ROH-33X2" , "FUKIRSCHEAMI_ROH" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // FU-NUSS-AMI-ROH repeats the three-slot form of the KIRSCHE entry with its own
                // FUNUSSAMI_ROH codes.
                board.Heading = "FU-NUSS-AMI-ROH";
                board.Footer = "Span furniert roh";
                board.Header = new DisplayItem(2800 , 2070 , 9 , "FU-NUSS-AMI-ROH-09" , "FUNUSSAMI_ROH" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "FU-NUSS-AMI-ROH-19" , "FUNUSSAMI_ROH" , true , new ItemStyle(2f , 23f , "FU-NUSS-AMI-ROH-24X2" , "FUNUSSAMI_ROH" , true));
                board.Summary = new DisplayItem(2800 , 2070 , 29 , "FU-NUSS-AMI-ROH-29" , "FUNUSSAMI_ROH" , true , new ItemStyle(2f , 33f , "FU-NUSS-AMI-ROH-33X2" , "FUNUSSAMI_ROH" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // FU-WENGE-ROH has only a Sidebar, the one entry of this group without a Header.
                board.Heading = "FU-WENGE-ROH";
                board.Footer = "Span furniert roh";
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "FU-WENGE-ROH-19" , "FUWENGE_ROH" , true , new ItemStyle(2f , 23f , "FU-WENGE-ROH-24X2" , "FUWENGE_ROH" , true));
                boards.Add(board.Heading , board);


                // ---------------------------------------------------------
                board = new ReportLayout();
                // M80000HG-EDELSTAHLFARBIG_GLZD: Sidebar only, with a 1f/23X1 style and HG kept in
                // the fifth argument.
                board.Heading = "M80000HG-EDELSTAHLFARBIG_GLZD";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "M80000HG-EDELSTAHLFARBIG_GLZD-19" , "M80000HG" , true , new ItemStyle(1f , 23f , "M80000HG-23X1" , "M80000HG" , true));
                boards.Add(board.Heading , board);


                // ---------------------------------------------------------
                board = new ReportLayout();
                // GetEdgeBanding's primer-edge branch reads MDF-GRUNDIERFOLIE by name and picks
                // one of its five slots by width without checking whether it is set. All five
                // slots must therefore stay filled, and the heading must stay spelled exactly like
                // this.
                board.Heading = "MDF-GRUNDIERFOLIE";
                board.Footer = "MDF";
                // Its Header holds the zero keine style, so the primer-edge branch returns that
                // zero style for any width below 14.
                board.Header = new DisplayItem(2800 , 2070 , 8 , "MDF-GRUNDIERFOLIE-08" , "KS-WEISS_MP" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                // Body through Notes use GRUNDIERKANTE-ABS codes with second floats 23f, 23f, 33f
                // and 43f. For example, width 25 in the primer-edge branch returns the Summary
                // style built with 33f.
                board.Body = new DisplayItem(2800 , 2070 , 16 , "MDF-GRUNDIERFOLIE-16" , "KS-WEISS_MP" , false , new ItemStyle(2f , 23f , "GRUNDIERKANTE-ABS-23X2" , "KS-WEISS_MP" , true));
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "MDF-GRUNDIERFOLIE-19" , "KS-WEISS_MP" , false , new ItemStyle(2f , 23f , "GRUNDIERKANTE-ABS-23X2" , "KS-WEISS_MP" , true));
                board.Summary = new DisplayItem(2800 , 2070 , 25 , "MDF-GRUNDIERFOLIE-25" , "KS-WEISS_MP" , false , new ItemStyle(2f , 33f , "GRUNDIERKANTE-ABS-33X2" , "KS-WEISS_MP" , true));
                // Notes completes the five slots the primer-edge branch needs; widths of 37 and up
                // return this 43f style.
                board.Notes = new DisplayItem(2800 , 2070 , 38 , "MDF-GRUNDIERFOLIE-38" , "KS-WEISS_MP" , false , new ItemStyle(2f , 43f , "GRUNDIERKANTE-ABS-43X2" , "KS-WEISS_MP" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // MDF-MEL-GLATT-LACKIERFÄHIG carries the same slot styles as MDF-GRUNDIERFOLIE,
                // but GetEdgeBanding never reads it by name. It is reached only through the
                // general lookup by key.
                board.Heading = "MDF-MEL-GLATT-LACKIERFÄHIG";
                board.Footer = "MDF";
                board.Header = new DisplayItem(2800 , 2070 , 8 , "MDF-MEL-GLATT-LACKIERFÄHIG-08" , "KS-WEISS_MP" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2070 , 16 , "MDF-MEL-GLATT-LACKIERFÄHIG-16" , "KS-WEISS_MP" , false , new ItemStyle(2f , 23f , "GRUNDIERKANTE-ABS-23X2" , "KS-WEISS_MP" , true));
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "MDF-MEL-GLATT-LACKIERFÄHIG-19" , "KS-WEISS_MP" , false , new ItemStyle(2f , 23f , "GRUNDIERKANTE-ABS-23X2" , "KS-WEISS_MP" , true));
                board.Summary = new DisplayItem(2800 , 2070 , 25 , "MDF-MEL-GLATT-LACKIERFÄHIG-25" , "KS-WEISS_MP" , false , new ItemStyle(2f , 33f , "GRUNDIERKANTE-ABS-33X2" , "KS-WEISS_MP" , true));
                board.Notes = new DisplayItem(2800 , 2070 , 38 , "MDF-MEL-GLATT-LACKIERFÄHIG-38" , "KS-WEISS_MP" , false , new ItemStyle(2f , 43f , "GRUNDIERKANTE-ABS-43X2" , "KS-WEISS_MP" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // GetEdgeBanding's primer-foil branch reads MDF-ROH by name. Like
                // MDF-GRUNDIERFOLIE, this entry needs all five slots and its heading spelled
                // exactly as written.
                board.Heading = "MDF-ROH";
                board.Footer = "MDF";
                board.Header = new DisplayItem(2800 , 2070 , 8 , "MDF-ROH-08" , "MDF_ROH" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                // These styles use 0.3f as first float, with GRUNDIERFOLIE codes ending in X0,3.
                // For example, the primer-foil branch with width 19 returns this Sidebar style
                // built from 0.3f and 23f.
                board.Body = new DisplayItem(2800 , 2070 , 16 , "MDF-ROH-16" , "MDF_ROH" , false , new ItemStyle(0.3f , 23f , "GRUNDIERFOLIE-23X0,3" , "KS-WEISS_MP" , true));
                board.Sidebar = new DisplayItem(2800 , 2070 , 19 , "MDF-ROH-19" , "MDF_ROH" , false , new ItemStyle(0.3f , 23f , "GRUNDIERFOLIE-23X0,3" , "KS-WEISS_MP" , true));
                board.Summary = new DisplayItem(2800 , 2070 , 25 , "MDF-ROH-25" , "MDF_ROH" , false , new ItemStyle(0.3f , 33f , "GRUNDIERFOLIE-33X0,3" , "KS-WEISS_MP" , true));
                // Notes uses 0.3f with 43f and serves primer-foil widths of 37 and more.
                board.Notes = new DisplayItem(2800 , 2070 , 38 , "MDF-ROH-38" , "MDF_ROH" , false , new ItemStyle(0.3f , 43f , "GRUNDIERFOLIE-43X0,3" , "KS-WEISS_MP" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20006RU-SONOMA-EICHE starts the R decors. Most of them are single Sidebar
                // entries using 2800 and 2100, and all pass true as sixth argument.
                board.Heading = "R20006RU-SONOMA-EICHE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20006RU-SONOMA-EICHE-19" , "R20006" , true , new ItemStyle(2f , 23f , "R20006RU-23X2" , "R20006" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20021NW-LINDBERG_EICHE: Sidebar only, style R20021NW-23X2.
                board.Heading = "R20021NW-LINDBERG_EICHE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20021NW-LINDBERG_EICHE-19" , "R20021" , true , new ItemStyle(2f , 23f , "R20021NW-23X2" , "R20021" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20027RT-PALE_LANCELOT_OAK-AP600 uses RT with an AP suffix. The RU entry for the
                // same decor number below is a separate DecoBoard key.
                board.Heading = "R20027RT-PALE_LANCELOT_OAK-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "R20027RT-PALE_LANCELOT_OAK-AP600-39" , "R20027" , true , new ItemStyle(2f , 43f , "R20027RT-43X2" , "R20027" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930. ParseThickness("R20027RT-PALE_LANCELOT_OAK-AP900-39")
                // rebuilds this key from three parts and reads 39.
                board.Heading = "R20027RT-PALE_LANCELOT_OAK-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "R20027RT-PALE_LANCELOT_OAK-AP900-39" , "R20027" , true , new ItemStyle(2f , 43f , "R20027RT-43X2" , "R20027" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20027RU-PALE_LANCELOT_OAK is the plain DecoBoard form without a suffix, holding
                // only a Sidebar.
                board.Heading = "R20027RU-PALE_LANCELOT_OAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20027RU-PALE_LANCELOT_OAK-19" , "R20027" , true , new ItemStyle(2f , 23f , "R20027RU-23X2" , "R20027" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20031RU-SONOMA_EICHE_TRÜFFEL sets Header at 10, Sidebar and Summary, but no
                // Body. GetEdgeBanding widths in [14, 17.5) for this key therefore read an unset
                // slot.
                board.Heading = "R20031RU-SONOMA_EICHE_TRÜFFEL";
                board.Footer = "DecoBoard";
                // The Header value 10 stays below both 13.5 (ParseThickness) and 14
                // (GetEdgeBanding), so both methods choose Header for it.
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R20031RU-SONOMA_EICHE_TRÜFFEL-10" , "R20031" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20031RU-SONOMA_EICHE_TRÜFFEL-19" , "R20031" , true , new ItemStyle(2f , 23f , "R20031RU-23X2" , "R20031" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R20031RU-SONOMA_EICHE_TRÜFFEL-25" , "R20031" , true , new ItemStyle(2f , 33f , "R20031RU-33X2" , "R20031" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20033NW-EICHE-DUNKEL: Sidebar only. GetBoard must receive the hyphenated
                // spelling exactly as written here.
                board.Heading = "R20033NW-EICHE-DUNKEL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20033NW-EICHE-DUNKEL-19" , "R20033" , true , new ItemStyle(2f , 23f , "R20033NW-23X2" , "R20033" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20038MO-CHALET_OAK_NATURE: Sidebar only with a 2f/23X2 style.
                board.Heading = "R20038MO-CHALET_OAK_NATURE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20038MO-CHALET_OAK_NATURE-19" , "R20038" , true , new ItemStyle(2f , 23f , "R20038MO-23X2" , "R20038" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20039RT-SONOMA_EICHE_GRAU-AP600: Notes only, using 5300 and 630, like the other
                // AP600 entries.
                board.Heading = "R20039RT-SONOMA_EICHE_GRAU-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "R20039RT-SONOMA_EICHE_GRAU-AP600-39" , "R20039" , true , new ItemStyle(2f , 43f , "R20039RT-43X2" , "R20039" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin; it differs from AP600 only in 930, the Footer and the key suffix.
                board.Heading = "R20039RT-SONOMA_EICHE_GRAU-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "R20039RT-SONOMA_EICHE_GRAU-AP900-39" , "R20039" , true , new ItemStyle(2f , 43f , "R20039RT-43X2" , "R20039" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20039RU-SONOMA_EICHE_GRAU sets Header, Sidebar and Summary.
                // ParseThickness("R20039RU-SONOMA_EICHE_GRAU-25") gives 25, above 21.5 and below
                // 34.5, and returns Summary.Width.
                board.Heading = "R20039RU-SONOMA_EICHE_GRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R20039RU-SONOMA_EICHE_GRAU-10" , "R20039" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20039RU-SONOMA_EICHE_GRAU-19" , "R20039" , true , new ItemStyle(2f , 23f , "R20039RU-23X2" , "R20039" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R20039RU-SONOMA_EICHE_GRAU-25" , "R20039" , true , new ItemStyle(2f , 33f , "R20039RU-33X2" , "R20039" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20064MO-MOUNTAIN_OAK_GRAU: Sidebar only.
                board.Heading = "R20064MO-MOUNTAIN_OAK_GRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20064MO-MOUNTAIN_OAK_GRAU-19" , "R20064" , true , new ItemStyle(2f , 23f , "R20064MO-23X2" , "R20064" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20065MO-MOUNTAIN_OAK_DUNKEL adds a Summary to its Sidebar but sets no Header,
                // so widths under 14 for this key read an unset slot.
                board.Heading = "R20065MO-MOUNTAIN_OAK_DUNKEL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20065MO-MOUNTAIN_OAK_DUNKEL-19" , "R20065" , true , new ItemStyle(2f , 23f , "R20065MO-23X2" , "R20065" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R20065MO-MOUNTAIN_OAK_DUNKEL-25" , "R20065" , true , new ItemStyle(2f , 33f , "R20065MO-33X2" , "R20065" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20095NW-EICHE_MILANO fills four slots, Header through Summary. Body and Sidebar
                // share the R20095NW-23X2 arguments.
                board.Heading = "R20095NW-EICHE_MILANO";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R20095NW-EICHE_MILANO-10" , "R20095" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "R20095NW-EICHE_MILANO-16" , "R20095" , true , new ItemStyle(2f , 23f , "R20095NW-23X2" , "R20095" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20095NW-EICHE_MILANO-19" , "R20095" , true , new ItemStyle(2f , 23f , "R20095NW-23X2" , "R20095" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R20095NW-EICHE_MILANO-25" , "R20095" , true , new ItemStyle(2f , 33f , "R20095NW-33X2" , "R20095" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20100NW-EICHE-STYLE-ZIMT: Sidebar only. ParseThickness joins R20100NW, EICHE,
                // STYLE and ZIMT before parsing the final part.
                board.Heading = "R20100NW-EICHE-STYLE-ZIMT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20100NW-EICHE-STYLE-ZIMT-19" , "R20100" , true , new ItemStyle(2f , 23f , "R20100NW-23X2" , "R20100" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20119ML-AMERICAN_OAK uses the 1f/23X1 style common to the ML entries.
                board.Heading = "R20119ML-AMERICAN_OAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20119ML-AMERICAN_OAK-19" , "R20119" , true , new ItemStyle(1f , 23f , "R20119ML-23X1" , "R20119" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20128RT-SONOMA_EICHE_HELL-AP600: Notes only. The RU entry of the same decor
                // below carries three slots.
                board.Heading = "R20128RT-SONOMA_EICHE_HELL-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "R20128RT-SONOMA_EICHE_HELL-AP600-39" , "R20128" , true , new ItemStyle(2f , 43f , "R20128RT-43X2" , "R20128" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with second argument 930.
                board.Heading = "R20128RT-SONOMA_EICHE_HELL-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "R20128RT-SONOMA_EICHE_HELL-AP900-39" , "R20128" , true , new ItemStyle(2f , 43f , "R20128RT-43X2" , "R20128" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20128RU-SONOMA_EICHE_HELL sets Header, Sidebar and Summary. GetEdgeBanding with
                // width 10 returns its zero SPAN_ROH Header style.
                board.Heading = "R20128RU-SONOMA_EICHE_HELL";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R20128RU-SONOMA_EICHE_HELL-10" , "R20128" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20128RU-SONOMA_EICHE_HELL-19" , "R20128" , true , new ItemStyle(2f , 23f , "R20128RU-23X2" , "R20128" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R20128RU-SONOMA_EICHE_HELL-25" , "R20128" , true , new ItemStyle(2f , 33f , "R20128RU-33X2" , "R20128" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20147ML-NELSON_OAK: Sidebar only with a 1f/23X1 style.
                board.Heading = "R20147ML-NELSON_OAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20147ML-NELSON_OAK-19" , "R20147" , true , new ItemStyle(1f , 23f , "R20147ML-23X1" , "R20147" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20231FG-EICHE-TORINO-AP600: Notes only. There is no plain R20231FG key, so the
                // bare name falls back to KS-WEISS-MP.
                board.Heading = "R20231FG-EICHE-TORINO-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "R20231FG-EICHE-TORINO-AP600-39" , "R20231" , true , new ItemStyle(2f , 43f , "R20231FG-43X2" , "R20231" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "R20231FG-EICHE-TORINO-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "R20231FG-EICHE-TORINO-AP900-39" , "R20231" , true , new ItemStyle(2f , 43f , "R20231FG-43X2" , "R20231" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20234NW-SPRINGFIELD-OAK: Sidebar only.
                board.Heading = "R20234NW-SPRINGFIELD-OAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20234NW-SPRINGFIELD-OAK-19" , "R20234" , true , new ItemStyle(2f , 23f , "R20234NW-23X2" , "R20234" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20256NW-EICHE-LORENZO: Sidebar only, style R20256NW-23X2.
                board.Heading = "R20256NW-EICHE-LORENZO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20256NW-EICHE-LORENZO-19" , "R20256" , true , new ItemStyle(2f , 23f , "R20256NW-23X2" , "R20256" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20284NW-WILTON-OAK-WEISS spells WEISS with SS. A caller writing WEIß gets the
                // KS-WEISS-MP fallback instead, because keys compare ordinally.
                board.Heading = "R20284NW-WILTON-OAK-WEISS";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20284NW-WILTON-OAK-WEISS-19" , "R20284" , true , new ItemStyle(2f , 23f , "R20284NW-23X2" , "R20284" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20285NW-WILTON-OAK-SCHILF: Sidebar only, next to the WEISS variant above.
                board.Heading = "R20285NW-WILTON-OAK-SCHILF";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20285NW-WILTON-OAK-SCHILF-19" , "R20285" , true , new ItemStyle(2f , 23f , "R20285NW-23X2" , "R20285" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20286NW-ITALIAN-OAK: Sidebar only.
                board.Heading = "R20286NW-ITALIAN-OAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20286NW-ITALIAN-OAK-19" , "R20286" , true , new ItemStyle(2f , 23f , "R20286NW-23X2" , "R20286" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20288NW-INDIAN-OAK-ROT: Sidebar only, with the 2f/23X2 style.
                board.Heading = "R20288NW-INDIAN-OAK-ROT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20288NW-INDIAN-OAK-ROT-19" , "R20288" , true , new ItemStyle(2f , 23f , "R20288NW-23X2" , "R20288" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20315NW-ARTISAN-OAK: Sidebar only.
                board.Heading = "R20315NW-ARTISAN-OAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20315NW-ARTISAN-OAK-19" , "R20315" , true , new ItemStyle(2f , 23f , "R20315NW-23X2" , "R20315" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20320NW-SILBEREICHE: Sidebar only.
                board.Heading = "R20320NW-SILBEREICHE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20320NW-SILBEREICHE-19" , "R20320" , true , new ItemStyle(2f , 23f , "R20320NW-23X2" , "R20320" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20347FG-SALOON-AP600: Notes only, with no plain R20347FG key.
                board.Heading = "R20347FG-SALOON-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "R20347FG-SALOON-AP600-39" , "R20347" , true , new ItemStyle(2f , 43f , "R20347FG-43X2" , "R20347" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930; ParseThickness on its -39 item code returns Notes.Width.
                board.Heading = "R20347FG-SALOON-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "R20347FG-SALOON-AP900-39" , "R20347" , true , new ItemStyle(2f , 43f , "R20347FG-43X2" , "R20347" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20348NY-EICHE-GEÖLT-AP600 contains Ö, which the key comparison matches only
                // character for character.
                board.Heading = "R20348NY-EICHE-GEÖLT-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "R20348NY-EICHE-GEÖLT-AP600-39" , "R20348" , true , new ItemStyle(2f , 43f , "R20348NY-43X2" , "R20348" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin of the GEÖLT entry.
                board.Heading = "R20348NY-EICHE-GEÖLT-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "R20348NY-EICHE-GEÖLT-AP900-39" , "R20348" , true , new ItemStyle(2f , 43f , "R20348NY-43X2" , "R20348" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20350NW-GIANT-OAK: Sidebar only.
                board.Heading = "R20350NW-GIANT-OAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20350NW-GIANT-OAK-19" , "R20350" , true , new ItemStyle(2f , 23f , "R20350NW-23X2" , "R20350" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20351NW-FLAMED-WOOD is the DecoBoard form with NW; the AP entries below use NY.
                board.Heading = "R20351NW-FLAMED-WOOD";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R20351NW-FLAMED-WOOD-19" , "R20351" , true , new ItemStyle(2f , 23f , "R20351NW-23X2" , "R20351" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R20351NY-FLAMED-WOOD-AP600: Notes only. NW versus NY, as well as the suffix,
                // separates it from the entry above.
                board.Heading = "R20351NY-FLAMED-WOOD-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "R20351NY-FLAMED-WOOD-AP600-39" , "R20351" , true , new ItemStyle(2f , 43f , "R20351NY-43X2" , "R20351" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "R20351NY-FLAMED-WOOD-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "R20351NY-FLAMED-WOOD-AP900-39" , "R20351" , true , new ItemStyle(2f , 43f , "R20351NY-43X2" , "R20351" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R24006VV-ALTMÜHLBUCHE: Sidebar only, with Ü in its key.
                board.Heading = "R24006VV-ALTMÜHLBUCHE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R24006VV-ALTMÜHLBUCHE-19" , "R24006" , true , new ItemStyle(2f , 23f , "R24006VV-23X2" , "R24006" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R24029ML-FJORD_BUCHE_HELL: Sidebar only with a 1f/23X1 style.
                board.Heading = "R24029ML-FJORD_BUCHE_HELL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R24029ML-FJORD_BUCHE_HELL-19" , "R24029" , true , new ItemStyle(1f , 23f , "R24029ML-23X1" , "R24029" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R24034VV-BUCHE_GEDÄMPFT fills Header through Summary. GetEdgeBanding width 16
                // returns its Body style, built from the same R24034VV-23X2 arguments as Sidebar.
                board.Heading = "R24034VV-BUCHE_GEDÄMPFT";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R24034VV-BUCHE_GEDÄMPFT-10" , "R24034" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "R24034VV-BUCHE_GEDÄMPFT-16" , "R24034" , true , new ItemStyle(2f , 23f , "R24034VV-23X2" , "R24034" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R24034VV-BUCHE_GEDÄMPFT-19" , "R24034" , true , new ItemStyle(2f , 23f , "R24034VV-23X2" , "R24034" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R24034VV-BUCHE_GEDÄMPFT-25" , "R24034" , true , new ItemStyle(2f , 33f , "R24034VV-33X2" , "R24034" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R24035VV-BUCHE-BLUME sets Header, Sidebar and Summary without Body.
                board.Heading = "R24035VV-BUCHE-BLUME";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R24035VV-BUCHE-BLUME-10" , "R24035" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R24035VV-BUCHE-BLUME-19" , "R24035" , true , new ItemStyle(2f , 23f , "R24035VV-23X2" , "R24035" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R24035VV-BUCHE-BLUME-25" , "R24035" , true , new ItemStyle(2f , 33f , "R24035VV-33X2" , "R24035" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R24053ML-BUCHE_TALINN uses 2f and a style code ending in NW-23X2, unlike the
                // 1f/23X1 style of most ML entries.
                board.Heading = "R24053ML-BUCHE_TALINN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R24053ML-BUCHE_TALINN-19" , "R24053" , true , new ItemStyle(2f , 23f , "R24053NW-23X2" , "R24053" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // The AP600 and AP900 entries of R27001VV come before the plain
                // R27001VV-KÖNIGSAHORN entry. Order does not affect lookups; only unique headings
                // matter.
                board.Heading = "R27001VV-KÖNIGSAHORN-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "R27001VV-KÖNIGSAHORN-AP600-39" , "R27001" , true , new ItemStyle(2f , 43f , "R27001VV-43X2" , "R27001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "R27001VV-KÖNIGSAHORN-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "R27001VV-KÖNIGSAHORN-AP900-39" , "R27001" , true , new ItemStyle(2f , 43f , "R27001VV-43X2" , "R27001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R27001VV-KÖNIGSAHORN fills Header through Summary and leaves Notes to the
                // separate AP keys.
                board.Heading = "R27001VV-KÖNIGSAHORN";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R27001VV-KÖNIGSAHORN-10" , "R27001" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "R27001VV-KÖNIGSAHORN-16" , "R27001" , true , new ItemStyle(2f , 23f , "R27001VV-23X2" , "R27001" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R27001VV-KÖNIGSAHORN-19" , "R27001" , true , new ItemStyle(2f , 23f , "R27001VV-23X2" , "R27001" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R27001VV-KÖNIGSAHORN-25" , "R27001" , true , new ItemStyle(2f , 33f , "R27001VV-33X2" , "R27001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R27017VV-AHORN_AFTER_EIGHT: Sidebar only.
                board.Heading = "R27017VV-AHORN_AFTER_EIGHT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R27017VV-AHORN_AFTER_EIGHT-19" , "R27017" , true , new ItemStyle(2f , 23f , "R27017VV-23X2" , "R27017" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R27021VV-AHORN-HELL: Sidebar only.
                board.Heading = "R27021VV-AHORN-HELL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R27021VV-AHORN-HELL-19" , "R27021" , true , new ItemStyle(2f , 23f , "R27021VV-23X2" , "R27021" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R27024VV-BERGAHORN: Sidebar only.
                board.Heading = "R27024VV-BERGAHORN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R27024VV-BERGAHORN-19" , "R27024" , true , new ItemStyle(2f , 23f , "R27024VV-23X2" , "R27024" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R27030VV-SCHWARZWALD-AHORN: Sidebar only.
                board.Heading = "R27030VV-SCHWARZWALD-AHORN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R27030VV-SCHWARZWALD-AHORN-19" , "R27030" , true , new ItemStyle(2f , 23f , "R27030VV-23X2" , "R27030" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R27043ML-AHORN_KIRUNA: Sidebar only, 1f/23X1.
                board.Heading = "R27043ML-AHORN_KIRUNA";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R27043ML-AHORN_KIRUNA-19" , "R27043" , true , new ItemStyle(1f , 23f , "R27043ML-23X1" , "R27043" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R27044ML-SPITZAHORN: Sidebar only, 1f/23X1.
                board.Heading = "R27044ML-SPITZAHORN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R27044ML-SPITZAHORN-19" , "R27044" , true , new ItemStyle(1f , 23f , "R27044ML-23X1" , "R27044" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R30001NW-NUSSBAUM-STANDARD: Sidebar only.
                board.Heading = "R30001NW-NUSSBAUM-STANDARD";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R30001NW-NUSSBAUM-STANDARD-19" , "R30001" , true , new ItemStyle(2f , 23f , "R30001NW-23X2" , "R30001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R30011NW-MADISON_WALNUT: Sidebar only.
                board.Heading = "R30011NW-MADISON_WALNUT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R30011NW-MADISON_WALNUT-19" , "R30011" , true , new ItemStyle(2f , 23f , "R30011NW-23X2" , "R30011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R30013NW-ALTAMIRA_WALNUT_DUNKEL: Sidebar only.
                board.Heading = "R30013NW-ALTAMIRA_WALNUT_DUNKEL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R30013NW-ALTAMIRA_WALNUT_DUNKEL-19" , "R30013" , true , new ItemStyle(2f , 23f , "R30013NW-23X2" , "R30013" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R30019VV-BELLA_NOCE_SCHOKO: Sidebar only.
                board.Heading = "R30019VV-BELLA_NOCE_SCHOKO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R30019VV-BELLA_NOCE_SCHOKO-19" , "R30019" , true , new ItemStyle(2f , 23f , "R30019VV-23X2" , "R30019" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R30021NW-NOCE_MILANO: Sidebar only.
                board.Heading = "R30021NW-NOCE_MILANO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R30021NW-NOCE_MILANO-19" , "R30021" , true , new ItemStyle(2f , 23f , "R30021NW-23X2" , "R30021" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R30135NW-OKAPI-WALNUT: Sidebar only.
                board.Heading = "R30135NW-OKAPI-WALNUT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R30135NW-OKAPI-WALNUT-19" , "R30135" , true , new ItemStyle(2f , 23f , "R30135NW-23X2" , "R30135" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R34019NW-ESCHE-GEMESSERT: Sidebar only. The NATUR variant below is a separate
                // key whose heading extends this one.
                board.Heading = "R34019NW-ESCHE-GEMESSERT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R34019NW-ESCHE-GEMESSERT-19" , "R34019" , true , new ItemStyle(2f , 23f , "R34019NW-23X2" , "R34019" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R34023NW-PORTLAND-ASH-HELL: Sidebar only.
                board.Heading = "R34023NW-PORTLAND-ASH-HELL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R34023NW-PORTLAND-ASH-HELL-19" , "R34023" , true , new ItemStyle(2f , 23f , "R34023NW-23X2" , "R34023" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R34024NW-PORTLAND-ASH-DUNKEL: Sidebar only.
                board.Heading = "R34024NW-PORTLAND-ASH-DUNKEL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R34024NW-PORTLAND-ASH-DUNKEL-19" , "R34024" , true , new ItemStyle(2f , 23f , "R34024NW-23X2" , "R34024" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R34027NW-ESCHE-GEMESSERT-NATUR: ParseThickness on its -19 item code rejoins four
                // parts, so the key is not confused with R34019NW-ESCHE-GEMESSERT.
                board.Heading = "R34027NW-ESCHE-GEMESSERT-NATUR";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R34027NW-ESCHE-GEMESSERT-NATUR-19" , "R34027" , true , new ItemStyle(2f , 23f , "R34027NW-23X2" , "R34027" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R34032NW-PORTLAND-ASH-SCHWARZ: Sidebar only.
                board.Heading = "R34032NW-PORTLAND-ASH-SCHWARZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R34032NW-PORTLAND-ASH-SCHWARZ-19" , "R34032" , true , new ItemStyle(2f , 23f , "R34032NW-23X2" , "R34032" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R34033NW-BERG-ESCHE: Sidebar only.
                board.Heading = "R34033NW-BERG-ESCHE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R34033NW-BERG-ESCHE-19" , "R34033" , true , new ItemStyle(2f , 23f , "R34033NW-23X2" , "R34033" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R35003ML-MASUREN_BIRCH_SAND: Sidebar only, 1f/23X1.
                board.Heading = "R35003ML-MASUREN_BIRCH_SAND";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R35003ML-MASUREN_BIRCH_SAND-19" , "R35003" , true , new ItemStyle(1f , 23f , "R35003ML-23X1" , "R35003" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R37001ML-ULME_BARON: Sidebar only, 1f/23X1.
                board.Heading = "R37001ML-ULME_BARON";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R37001ML-ULME_BARON-19" , "R37001" , true , new ItemStyle(1f , 23f , "R37001ML-23X1" , "R37001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R37003ML-ULME_BARON_TRÜFFEL: Sidebar only, 1f/23X1.
                board.Heading = "R37003ML-ULME_BARON_TRÜFFEL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R37003ML-ULME_BARON_TRÜFFEL-19" , "R37003" , true , new ItemStyle(1f , 23f , "R37003ML-23X1" , "R37003" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R37010RU-ULME_OVID_ZIMT: Sidebar only, 2f/23X2.
                board.Heading = "R37010RU-ULME_OVID_ZIMT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R37010RU-ULME_OVID_ZIMT-19" , "R37010" , true , new ItemStyle(2f , 23f , "R37010RU-23X2" , "R37010" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R37016NW-RÜSTER-SALISBURY-NATUR: Sidebar only, with Ü in the key.
                board.Heading = "R37016NW-RÜSTER-SALISBURY-NATUR";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R37016NW-RÜSTER-SALISBURY-NATUR-19" , "R37016" , true , new ItemStyle(2f , 23f , "R37016NW-23X2" , "R37016" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R37017NW-RÜSTER-SALISBURY-GRAU: Sidebar only.
                board.Heading = "R37017NW-RÜSTER-SALISBURY-GRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R37017NW-RÜSTER-SALISBURY-GRAU-19" , "R37017" , true , new ItemStyle(2f , 23f , "R37017NW-23X2" , "R37017" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R38000NW-MARONE: Sidebar only.
                board.Heading = "R38000NW-MARONE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R38000NW-MARONE-19" , "R38000" , true , new ItemStyle(2f , 23f , "R38000NW-23X2" , "R38000" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R38002RU-AKAZIE: Sidebar only.
                board.Heading = "R38002RU-AKAZIE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R38002RU-AKAZIE-19" , "R38002" , true , new ItemStyle(2f , 23f , "R38002RU-23X2" , "R38002" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R41008ML-WILDBIRNE-AHORNFARBIG: Sidebar only, 1f/23X1.
                board.Heading = "R41008ML-WILDBIRNE-AHORNFARBIG";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R41008ML-WILDBIRNE-AHORNFARBIG-19" , "R41008" , true , new ItemStyle(1f , 23f , "R41008ML-23X1" , "R41008" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R42006ML-KIRSCHE_HAVANNA: Sidebar only, 1f/23X1.
                board.Heading = "R42006ML-KIRSCHE_HAVANNA";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R42006ML-KIRSCHE_HAVANNA-19" , "R42006" , true , new ItemStyle(1f , 23f , "R42006ML-23X1" , "R42006" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R42009MO-KIRSCHE_BLUMIG_GEPLANKT sets Header, Sidebar and Summary; Body and
                // Notes stay unset.
                board.Heading = "R42009MO-KIRSCHE_BLUMIG_GEPLANKT";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R42009MO-KIRSCHE_BLUMIG_GEPLANKT-10" , "R42009" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R42009MO-KIRSCHE_BLUMIG_GEPLANKT-19" , "R42009" , true , new ItemStyle(2f , 23f , "R42009MO-23X2" , "R42009" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R42009MO-KIRSCHE_BLUMIG_GEPLANKT-25" , "R42009" , true , new ItemStyle(2f , 33f , "R42009MO-33X2" , "R42009" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R48005NW-GLAMOUR_WOOD_HELL: Sidebar only.
                board.Heading = "R48005NW-GLAMOUR_WOOD_HELL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R48005NW-GLAMOUR_WOOD_HELL-19" , "R48005" , true , new ItemStyle(2f , 23f , "R48005NW-23X2" , "R48005" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R48010SD-ATRIUM_GRAU: Sidebar only.
                board.Heading = "R48010SD-ATRIUM_GRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R48010SD-ATRIUM_GRAU-19" , "R48010" , true , new ItemStyle(2f , 23f , "R48010SD-23X2" , "R48010" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R48036SD-FLINTWOOD: Sidebar only.
                board.Heading = "R48036SD-FLINTWOOD";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R48036SD-FLINTWOOD-19" , "R48036" , true , new ItemStyle(2f , 23f , "R48036SD-23X2" , "R48036" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R48038SM-PLATANE: Sidebar only.
                board.Heading = "R48038SM-PLATANE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R48038SM-PLATANE-19" , "R48038" , true , new ItemStyle(2f , 23f , "R48038SM-23X2" , "R48038" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R48042NW-LOMUMBA: Sidebar only.
                board.Heading = "R48042NW-LOMUMBA";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R48042NW-LOMUMBA-19" , "R48042" , true , new ItemStyle(2f , 23f , "R48042NW-23X2" , "R48042" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R50004RU-SANGHA_WENGE_NATUR sets Header and Sidebar only. ParseThickness with a
                // -10 suffix returns Header.Width; with -25 it reaches an unset Summary.
                board.Heading = "R50004RU-SANGHA_WENGE_NATUR";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R50004RU-SANGHA_WENGE_NATUR-10" , "R50004" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R50004RU-SANGHA_WENGE_NATUR-19" , "R50004" , true , new ItemStyle(2f , 23f , "R50004RU-23X2" , "R50004" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R50030ML-OLIVE_ESPANA_HELL: Sidebar only, 1f/23X1.
                board.Heading = "R50030ML-OLIVE_ESPANA_HELL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R50030ML-OLIVE_ESPANA_HELL-19" , "R50030" , true , new ItemStyle(1f , 23f , "R50030ML-23X1" , "R50030" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R50031ML-OLIVE_ESPANA_DUNKEL: Sidebar only, 1f/23X1.
                board.Heading = "R50031ML-OLIVE_ESPANA_DUNKEL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R50031ML-OLIVE_ESPANA_DUNKEL-19" , "R50031" , true , new ItemStyle(1f , 23f , "R50031ML-23X1" , "R50031" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R50077SM-MACASSAR-SULAWESI-BRAUN: Sidebar only.
                board.Heading = "R50077SM-MACASSAR-SULAWESI-BRAUN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R50077SM-MACASSAR-SULAWESI-BRAUN-19" , "R50077" , true , new ItemStyle(2f , 23f , "R50077SM-23X2" , "R50077" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R50083NW-SILBERWENGE: Sidebar only.
                board.Heading = "R50083NW-SILBERWENGE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R50083NW-SILBERWENGE-19" , "R50083" , true , new ItemStyle(2f , 23f , "R50083NW-23X2" , "R50083" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R50084NW-GOLDEN_TEAK: Sidebar only.
                board.Heading = "R50084NW-GOLDEN_TEAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R50084NW-GOLDEN_TEAK-19" , "R50084" , true , new ItemStyle(2f , 23f , "R50084NW-23X2" , "R50084" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R50094NW-NORDIC-TEAK: Sidebar only.
                board.Heading = "R50094NW-NORDIC-TEAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R50094NW-NORDIC-TEAK-19" , "R50094" , true , new ItemStyle(2f , 23f , "R50094NW-23X2" , "R50094" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R50095NW-LAOS-TEAK: Sidebar only.
                board.Heading = "R50095NW-LAOS-TEAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R50095NW-LAOS-TEAK-19" , "R50095" , true , new ItemStyle(2f , 23f , "R50095NW-23X2" , "R50095" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55001RU-PINIE_NAVARRA: Sidebar only.
                board.Heading = "R55001RU-PINIE_NAVARRA";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55001RU-PINIE_NAVARRA-19" , "R55001" , true , new ItemStyle(2f , 23f , "R55001RU-23X2" , "R55001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55004RU-PONDEROSA_PINE sets Header, Sidebar and Summary.
                board.Heading = "R55004RU-PONDEROSA_PINE";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "R55004RU-PONDEROSA_PINE-10" , "R55004" , true , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55004RU-PONDEROSA_PINE-19" , "R55004" , true , new ItemStyle(2f , 23f , "R55004RU-23X2" , "R55004" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "R55004RU-PONDEROSA_PINE-25" , "R55004" , true , new ItemStyle(2f , 33f , "R55004RU-33X2" , "R55004" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55006RU-PINIE_FANO_WEIß spells WEIß with ß. A caller writing WEISS gets the
                // KS-WEISS-MP fallback, since the comparison is ordinal.
                board.Heading = "R55006RU-PINIE_FANO_WEIß";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55006RU-PINIE_FANO_WEIß-19" , "R55006" , true , new ItemStyle(2f , 23f , "R55006RU-23X2" , "R55006" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55007RU-PINIE_FANO_NATUR: Sidebar only.
                board.Heading = "R55007RU-PINIE_FANO_NATUR";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55007RU-PINIE_FANO_NATUR-19" , "R55007" , true , new ItemStyle(2f , 23f , "R55007RU-23X2" , "R55007" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55008RU-FICHTE_ALPIN_NATUR: Sidebar only.
                board.Heading = "R55008RU-FICHTE_ALPIN_NATUR";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55008RU-FICHTE_ALPIN_NATUR-19" , "R55008" , true , new ItemStyle(2f , 23f , "R55008RU-23X2" , "R55008" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55011RU-ANDERSON_PINE_WEIß: Sidebar only, another ß key.
                board.Heading = "R55011RU-ANDERSON_PINE_WEIß";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55011RU-ANDERSON_PINE_WEIß-19" , "R55011" , true , new ItemStyle(2f , 23f , "R55011RU-23X2" , "R55011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55025NW-PINIE-BALTICO-WEISS uses SS. The catalog mixes both spellings, so
                // callers must match each key as written.
                board.Heading = "R55025NW-PINIE-BALTICO-WEISS";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55025NW-PINIE-BALTICO-WEISS-19" , "R55025" , true , new ItemStyle(2f , 23f , "R55025NW-23X2" , "R55025" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55057RU-JACOBSON_PINE_BLAU: Sidebar only.
                board.Heading = "R55057RU-JACOBSON_PINE_BLAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55057RU-JACOBSON_PINE_BLAU-19" , "R55057" , true , new ItemStyle(2f , 23f , "R55057RU-23X2" , "R55057" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55072ML-WILLOW-WEISS: Sidebar only, 1f/23X1.
                board.Heading = "R55072ML-WILLOW-WEISS";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55072ML-WILLOW-WEISS-19" , "R55072" , true , new ItemStyle(1f , 23f , "R55072ML-23X1" , "R55072" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // R55073ML-SAND-PINE: the last R entry, Sidebar only, 1f/23X1.
                board.Heading = "R55073ML-SAND-PINE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "R55073ML-SAND-PINE-19" , "R55073" , true , new ItemStyle(1f , 23f , "R55073ML-23X1" , "R55073" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S60011FG-SMOOTH-CONCRETE-AP600 starts the S decors with an AP pair: Notes only,
                // 5300 and 630.
                board.Heading = "S60011FG-SMOOTH-CONCRETE-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "S60011FG-SMOOTH-CONCRETE-AP600-39" , "S60011" , true , new ItemStyle(2f , 43f , "S60011FG-43X2" , "S60011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "S60011FG-SMOOTH-CONCRETE-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "S60011FG-SMOOTH-CONCRETE-AP900-39" , "S60011" , true , new ItemStyle(2f , 43f , "S60011FG-43X2" , "S60011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S60036SX-CLASSIC-BETON: Sidebar only, sixth argument true.
                board.Heading = "S60036SX-CLASSIC-BETON";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "S60036SX-CLASSIC-BETON-19" , "S60036" , true , new ItemStyle(2f , 23f , "S60036SX-23X2" , "S60036" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S61011VO-IPANEMA_WEIß-AP600: Notes only, with ß before the suffix.
                // ParseThickness("S61011VO-IPANEMA_WEIß-AP600-39") rebuilds exactly this key.
                board.Heading = "S61011VO-IPANEMA_WEIß-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "S61011VO-IPANEMA_WEIß-AP600-39" , "S61011" , true , new ItemStyle(2f , 43f , "S61011VO-43X2" , "S61011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "S61011VO-IPANEMA_WEIß-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "S61011VO-IPANEMA_WEIß-AP900-39" , "S61011" , true , new ItemStyle(2f , 43f , "S61011VO-43X2" , "S61011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S62032SM-OBELISK-GRAU: Sidebar only.
                board.Heading = "S62032SM-OBELISK-GRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "S62032SM-OBELISK-GRAU-19" , "S62032" , true , new ItemStyle(2f , 23f , "S62032SM-23X2" , "S62032" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S63028SD-NERO-PORTORO-AP600: Notes only.
                board.Heading = "S63028SD-NERO-PORTORO-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "S63028SD-NERO-PORTORO-AP600-39" , "S63028" , true , new ItemStyle(2f , 43f , "S63028SD-43X2" , "S63028" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "S63028SD-NERO-PORTORO-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "S63028SD-NERO-PORTORO-AP900-39" , "S63028" , true , new ItemStyle(2f , 43f , "S63028SD-43X2" , "S63028" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S63044SM-CAVIAR-BLACK: Sidebar only.
                board.Heading = "S63044SM-CAVIAR-BLACK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "S63044SM-CAVIAR-BLACK-19" , "S63044" , true , new ItemStyle(2f , 23f , "S63044SM-23X2" , "S63044" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S63045SM-INDIA-WHITE: Sidebar only.
                board.Heading = "S63045SM-INDIA-WHITE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "S63045SM-INDIA-WHITE-19" , "S63045" , true , new ItemStyle(2f , 23f , "S63045SM-23X2" , "S63045" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S64011FG-DEEP-SLATE-AP600: Notes only.
                board.Heading = "S64011FG-DEEP-SLATE-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "S64011FG-DEEP-SLATE-AP600-39" , "S64011" , true , new ItemStyle(2f , 43f , "S64011FG-43X2" , "S64011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "S64011FG-DEEP-SLATE-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "S64011FG-DEEP-SLATE-AP900-39" , "S64011" , true , new ItemStyle(2f , 43f , "S64011FG-43X2" , "S64011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S68013SD-SPECKSTEIN-SCHWARZ-AP600: Notes only.
                board.Heading = "S68013SD-SPECKSTEIN-SCHWARZ-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "S68013SD-SPECKSTEIN-SCHWARZ-AP600-39" , "S68013" , true , new ItemStyle(2f , 43f , "S68013SD-43X2" , "S68013" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "S68013SD-SPECKSTEIN-SCHWARZ-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "S68013SD-SPECKSTEIN-SCHWARZ-AP900-39" , "S68013" , true , new ItemStyle(2f , 43f , "S68013SD-43X2" , "S68013" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S68025SM-KINGS-MARBLE-GREEN passes false as sixth argument, unlike the S entries
                // before it.
                board.Heading = "S68025SM-KINGS-MARBLE-GREEN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "S68025SM-KINGS-MARBLE-GREEN-19" , "S68025" , false , new ItemStyle(2f , 23f , "S68025SM-23X2" , "S68025" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S68029SD-TERRAZZO-NERO also passes false.
                board.Heading = "S68029SD-TERRAZZO-NERO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "S68029SD-TERRAZZO-NERO-19" , "S68029" , false , new ItemStyle(2f , 23f , "S68029SD-23X2" , "S68029" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // S68048FG-ABRUZZO-COLORE-AP600: Notes only, sixth argument true.
                board.Heading = "S68048FG-ABRUZZO-COLORE-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "S68048FG-ABRUZZO-COLORE-AP600-39" , "S68048" , true , new ItemStyle(2f , 43f , "S68048FG-43X2" , "S68048" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "S68048FG-ABRUZZO-COLORE-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "S68048FG-ABRUZZO-COLORE-AP900-39" , "S68048" , true , new ItemStyle(2f , 43f , "S68048FG-43X2" , "S68048" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11001HG-WEIß starts the U decors, most of which pass false as sixth argument.
                // It sets Header, Sidebar and Summary.
                board.Heading = "U11001HG-WEIß";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11001HG-WEIß-10" , "U11001HG" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11001HG-WEIß-19" , "U11001HG" , false , new ItemStyle(1f , 23f , "U11001HG-23X1" , "U11001HG" , true));
                // 1.0f and 1f are the same float; the Summary style pairs it with 33f.
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U11001HG-WEIß-25" , "U11001HG" , false , new ItemStyle(1.0f , 33f , "U11001HG-33X1" , "U11001HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11026SD-KRISTALLWEIß: Sidebar only, sixth argument false.
                board.Heading = "U11026SD-KRISTALLWEIß";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11026SD-KRISTALLWEIß-19" , "U11026" , false , new ItemStyle(2f , 23f , "U11026SD-23X2" , "U11026" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // The AP entries of U11026SD pass true as sixth argument, while the plain U11026SD
                // entry above passes false. Each value is stored per entry.
                board.Heading = "U11026SD-KRISTALLWEIß-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "U11026SD-KRISTALLWEIß-AP600-39" , "U11026" , true , new ItemStyle(2f , 43f , "U11026SD-43X2" , "U11026" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "U11026SD-KRISTALLWEIß-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "U11026SD-KRISTALLWEIß-AP900-39" , "U11026" , true , new ItemStyle(2f , 43f , "U11026SD-43X2" , "U11026" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11026VV-KRISTALLWEIß fills Header through Summary; Notes is unset.
                board.Heading = "U11026VV-KRISTALLWEIß";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11026VV-KRISTALLWEIß-10" , "U11026" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U11026VV-KRISTALLWEIß-16" , "U11026" , false , new ItemStyle(2f , 23f , "U11026VV-23X2" , "U11026" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11026VV-KRISTALLWEIß-19" , "U11026" , false , new ItemStyle(2f , 23f , "U11026VV-23X2" , "U11026" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U11026VV-KRISTALLWEIß-25" , "U11026" , false , new ItemStyle(2f , 33f , "U11026VV-33X2" , "U11026" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11027SD-ICY_WHITE: Sidebar only.
                board.Heading = "U11027SD-ICY_WHITE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11027SD-ICY_WHITE-19" , "U11027" , false , new ItemStyle(2f , 23f , "U11027SD-23X2" , "U11027" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11027VV-ICY_WHITE sets Header, Sidebar and Summary.
                board.Heading = "U11027VV-ICY_WHITE";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11027VV-ICY_WHITE-10" , "U11027" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11027VV-ICY_WHITE-19" , "U11027" , false , new ItemStyle(2f , 23f , "U11027VV-23X2" , "U11027" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U11027VV-ICY_WHITE-25" , "U11027" , false , new ItemStyle(2f , 33f , "U11027VV-33X2" , "U11027" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11102HG-KREIDE: Sidebar only, 1f/23X1, with HG kept in the fifth argument.
                board.Heading = "U11102HG-KREIDE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11102HG-KREIDE-19" , "U11102HG" , false , new ItemStyle(1f , 23f , "U11102HG-23X1" , "U11102HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11102SD-KREIDE: Sidebar only, 2f/23X2.
                board.Heading = "U11102SD-KREIDE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11102SD-KREIDE-19" , "U11102" , false , new ItemStyle(2f , 23f , "U11102SD-23X2" , "U11102" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11102VV-KREIDE has all five slots with Notes at 38, so every GetEdgeBanding
                // width finds an assigned slot for this key.
                board.Heading = "U11102VV-KREIDE";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11102VV-KREIDE-10" , "U11102" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U11102VV-KREIDE-16" , "U11102" , false , new ItemStyle(2f , 23f , "U11102VV-23X2" , "U11102" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11102VV-KREIDE-19" , "U11102" , false , new ItemStyle(2f , 23f , "U11102VV-23X2" , "U11102" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U11102VV-KREIDE-25" , "U11102" , false , new ItemStyle(2f , 33f , "U11102VV-33X2" , "U11102" , true));
                board.Notes = new DisplayItem(2800 , 2100 , 38 , "U11102VV-KREIDE-38" , "U11102" , false , new ItemStyle(2f , 43f , "U11102VV-43X2" , "U11102" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11209HG-EDELWEIß: Sidebar only, 1f/23X1.
                board.Heading = "U11209HG-EDELWEIß";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11209HG-EDELWEIß-19" , "U11209HG" , false , new ItemStyle(1f , 23f , "U11209HG-23X1" , "U11209HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11209ML-EDELWEIß: Sidebar only, 1f/23X1.
                board.Heading = "U11209ML-EDELWEIß";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11209ML-EDELWEIß-19" , "U11209" , false , new ItemStyle(1f , 23f , "U11209ML-23X1" , "U11209" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11209SD-EDELWEIß sets Header and Sidebar.
                board.Heading = "U11209SD-EDELWEIß";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11209SD-EDELWEIß-10" , "U11209" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11209SD-EDELWEIß-19" , "U11209" , false , new ItemStyle(2f , 23f , "U11209SD-23X2" , "U11209" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11209VV-EDELWEIß sets Body, Sidebar and Summary but no Header. Widths under 14,
                // or ParseThickness suffixes below 13.5, therefore read an unset slot for this
                // key.
                board.Heading = "U11209VV-EDELWEIß";
                board.Footer = "DecoBoard";
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U11209VV-EDELWEIß-16" , "U11209" , false , new ItemStyle(2f , 23f , "U11209VV-23X2" , "U11209" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11209VV-EDELWEIß-19" , "U11209" , false , new ItemStyle(2f , 23f , "U11209VV-23X2" , "U11209" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U11209VV-EDELWEIß-25" , "U11209" , false , new ItemStyle(2f , 33f , "U11209VV-33X2" , "U11209" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11500MP-WEIßGRAU sets Header and Sidebar.
                board.Heading = "U11500MP-WEIßGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11500MP-WEIßGRAU-10" , "U11500" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11500MP-WEIßGRAU-19" , "U11500" , false , new ItemStyle(2f , 23f , "U11500MP-23X2" , "U11500" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11506SD-ELFENBEINWEIß: Sidebar only.
                board.Heading = "U11506SD-ELFENBEINWEIß";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11506SD-ELFENBEINWEIß-19" , "U11506" , false , new ItemStyle(2f , 23f , "U11506SD-23X2" , "U11506" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11509SD-MAGNOLIA sets Header, Sidebar and Summary.
                board.Heading = "U11509SD-MAGNOLIA";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11509SD-MAGNOLIA-10" , "U11509" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11509SD-MAGNOLIA-19" , "U11509" , false , new ItemStyle(2f , 23f , "U11509SD-23X2" , "U11509" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U11509SD-MAGNOLIA-25" , "U11509" , false , new ItemStyle(2f , 33f , "U11509SD-33X2" , "U11509" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11523HG-ELFENBEIN sets Header and a 1f/23X1 Sidebar.
                board.Heading = "U11523HG-ELFENBEIN";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11523HG-ELFENBEIN-10" , "U11523HG" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11523HG-ELFENBEIN-19" , "U11523HG" , false , new ItemStyle(1f , 23f , "U11523HG-23X1" , "U11523HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U11523MP-ELFENBEIN fills Header through Summary.
                board.Heading = "U11523MP-ELFENBEIN";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U11523MP-ELFENBEIN-10" , "U11523" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U11523MP-ELFENBEIN-16" , "U11523" , false , new ItemStyle(2f , 23f , "U11523MP-23X2" , "U11523" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U11523MP-ELFENBEIN-19" , "U11523" , false , new ItemStyle(2f , 23f , "U11523MP-23X2" , "U11523" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U11523MP-ELFENBEIN-25" , "U11523" , false , new ItemStyle(2f , 33f , "U11523MP-33X2" , "U11523" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12000HG-VULKANSCHWARZ: Sidebar only, 1f/23X1.
                board.Heading = "U12000HG-VULKANSCHWARZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12000HG-VULKANSCHWARZ-19" , "U12000HG" , false , new ItemStyle(1f , 23f , "U12000HG-23X1" , "U12000HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12000LI-VULKANSCHWARZ and U12000NW below pass true, unlike the other U12000
                // variants.
                board.Heading = "U12000LI-VULKANSCHWARZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12000LI-VULKANSCHWARZ-19" , "U12000LI" , true , new ItemStyle(2f , 23f , "U12000LI-23X2" , "U12000LI" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12000NW-VULKANSCHWARZ: Sidebar only, fifth argument U12000NW.
                board.Heading = "U12000NW-VULKANSCHWARZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12000NW-VULKANSCHWARZ-19" , "U12000NW" , true , new ItemStyle(2f , 23f , "U12000NW-23X2" , "U12000NW" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12000SD-VULKANSCHWARZ has all five slots.
                // ParseThickness("U12000SD-VULKANSCHWARZ-38") reads 38, above 34.5, and returns
                // Notes.Width.
                board.Heading = "U12000SD-VULKANSCHWARZ";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12000SD-VULKANSCHWARZ-10" , "U12000" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U12000SD-VULKANSCHWARZ-16" , "U12000" , false , new ItemStyle(2f , 23f , "U12000SD-23X2" , "U12000" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12000SD-VULKANSCHWARZ-19" , "U12000" , false , new ItemStyle(2f , 23f , "U12000SD-23X2" , "U12000" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U12000SD-VULKANSCHWARZ-25" , "U12000" , false , new ItemStyle(2f , 33f , "U12000SD-33X2" , "U12000" , true));
                board.Notes = new DisplayItem(2800 , 2100 , 38 , "U12000SD-VULKANSCHWARZ-38" , "U12000" , false , new ItemStyle(2f , 43f , "U12000SD-43X2" , "U12000" , true));
                boards.Add(board.Heading , board);
                // -----------------------------------------------------

                board = new ReportLayout();
                // U12000VV-VULKANSCHWARZ: Sidebar only.
                board.Heading = "U12000VV-VULKANSCHWARZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12000VV-VULKANSCHWARZ-19" , "U12000" , false , new ItemStyle(2f , 23f , "U12000VV-23X2" , "U12000" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12010MP-PLATINGRAU fills Header through Summary.
                board.Heading = "U12010MP-PLATINGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12010MP-PLATINGRAU-10" , "U12010" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U12010MP-PLATINGRAU-16" , "U12010" , false , new ItemStyle(2f , 23f , "U12010MP-23X2" , "U12010" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12010MP-PLATINGRAU-19" , "U12010" , false , new ItemStyle(2f , 23f , "U12010MP-23X2" , "U12010" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U12010MP-PLATINGRAU-25" , "U12010" , false , new ItemStyle(2f , 33f , "U12010MP-33X2" , "U12010" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12018SD-BASALTGRAU fills Header through Summary.
                board.Heading = "U12018SD-BASALTGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12018SD-BASALTGRAU-10" , "U12018" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U12018SD-BASALTGRAU-16" , "U12018" , false , new ItemStyle(2f , 23f , "U12018SD-23X2" , "U12018" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12018SD-BASALTGRAU-19" , "U12018" , false , new ItemStyle(2f , 23f , "U12018SD-23X2" , "U12018" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U12018SD-BASALTGRAU-25" , "U12018" , false , new ItemStyle(2f , 33f , "U12018SD-33X2" , "U12018" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12044SD-DELPHINGRAU: Sidebar only.
                board.Heading = "U12044SD-DELPHINGRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12044SD-DELPHINGRAU-19" , "U12044" , false , new ItemStyle(2f , 23f , "U12044SD-23X2" , "U12044" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12044XM-DELPHINGRAU-AP600 uses a 1f/43X1 style, where the other AP entries use
                // 2f/43X2.
                board.Heading = "U12044XM-DELPHINGRAU-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "U12044XM-DELPHINGRAU-AP600-39" , "U12044" , true , new ItemStyle(1f , 43f , "U12044XM-43X1" , "U12044" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930, same 1f/43X1 style.
                board.Heading = "U12044XM-DELPHINGRAU-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "U12044XM-DELPHINGRAU-AP900-39" , "U12044" , true , new ItemStyle(1f , 43f , "U12044XM-43X1" , "U12044" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12091SD-SHARKY-GRAU: Sidebar only.
                board.Heading = "U12091SD-SHARKY-GRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12091SD-SHARKY-GRAU-19" , "U12091" , false , new ItemStyle(2f , 23f , "U12091SD-23X2" , "U12091" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12092SD-ZONDA_GREY: Sidebar only.
                board.Heading = "U12092SD-ZONDA_GREY";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12092SD-ZONDA_GREY-19" , "U12092" , false , new ItemStyle(2f , 23f , "U12092SD-23X2" , "U12092" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12115SD-PLATINGRAU: Sidebar only. It is a different key from the U12010MP
                // PLATINGRAU entry above.
                board.Heading = "U12115SD-PLATINGRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12115SD-PLATINGRAU-19" , "U12115" , false , new ItemStyle(2f , 23f , "U12115SD-23X2" , "U12115" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12168SD-KASCHMIRGRAU sets Header and Sidebar.
                board.Heading = "U12168SD-KASCHMIRGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12168SD-KASCHMIRGRAU-10" , "U12168" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12168SD-KASCHMIRGRAU-19" , "U12168" , false , new ItemStyle(2f , 23f , "U12168SD-23X2" , "U12168" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12188HG-LICHTGRAU: Sidebar only, 1f/23X1.
                board.Heading = "U12188HG-LICHTGRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12188HG-LICHTGRAU-19" , "U12188HG" , false , new ItemStyle(1f , 23f , "U12188HG-23X1" , "U12188HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12188SD-LICHTGRAU has all five slots and is followed by separate AP600 and
                // AP900 keys for the same decor.
                board.Heading = "U12188SD-LICHTGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12188SD-LICHTGRAU-10" , "U12188" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U12188SD-LICHTGRAU-16" , "U12188" , false , new ItemStyle(2f , 23f , "U12188SD-23X2" , "U12188" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12188SD-LICHTGRAU-19" , "U12188" , false , new ItemStyle(2f , 23f , "U12188SD-23X2" , "U12188" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U12188SD-LICHTGRAU-25" , "U12188" , false , new ItemStyle(2f , 33f , "U12188SD-33X2" , "U12188" , true));
                board.Notes = new DisplayItem(2800 , 2100 , 38 , "U12188SD-LICHTGRAU-38" , "U12188" , false , new ItemStyle(2f , 43f , "U12188SD-43X2" , "U12188" , true));
                boards.Add(board.Heading , board);
                // -----------------------------------------------------

                board = new ReportLayout();
                // U12188SD-LICHTGRAU-AP600: Notes only, 5300 and 630. The suffix keeps it apart
                // from the five-slot key above.
                board.Heading = "U12188SD-LICHTGRAU-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "U12188SD-LICHTGRAU-AP600-39" , "U12188" , true , new ItemStyle(2f , 43f , "U12188SD-43X2" , "U12188" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "U12188SD-LICHTGRAU-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "U12188SD-LICHTGRAU-AP900-39" , "U12188" , true , new ItemStyle(2f , 43f , "U12188SD-43X2" , "U12188" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12188SM-LICHTGRAU: Sidebar only.
                board.Heading = "U12188SM-LICHTGRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12188SM-LICHTGRAU-19" , "U12188" , false , new ItemStyle(2f , 23f , "U12188SM-23X2" , "U12188" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12190MP-FLANELL sets Header, Sidebar and Summary.
                board.Heading = "U12190MP-FLANELL";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12190MP-FLANELL-10" , "U12190" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12190MP-FLANELL-19" , "U12190" , false , new ItemStyle(2f , 23f , "U12190MP-23X2" , "U12190" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U12190MP-FLANELL-25" , "U12190" , false , new ItemStyle(2f , 33f , "U12190MP-33X2" , "U12190" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12204SD-MANHATTEN: Sidebar only. GetBoard needs the key spelled exactly as
                // here.
                board.Heading = "U12204SD-MANHATTEN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12204SD-MANHATTEN-19" , "U12204" , false , new ItemStyle(2f , 23f , "U12204SD-23X2" , "U12204" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12211SD-LAVA sets Header and Sidebar.
                board.Heading = "U12211SD-LAVA";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12211SD-LAVA-10" , "U12211" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12211SD-LAVA-19" , "U12211" , false , new ItemStyle(2f , 23f , "U12211SD-23X2" , "U12211" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12215VV-ANTHRAZIT: Sidebar only.
                board.Heading = "U12215VV-ANTHRAZIT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12215VV-ANTHRAZIT-19" , "U12215" , false , new ItemStyle(2f , 23f , "U12215VV-23X2" , "U12215" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12231MP-SCHIEFERGRAU fills Header through Summary.
                board.Heading = "U12231MP-SCHIEFERGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12231MP-SCHIEFERGRAU-10" , "U12231" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U12231MP-SCHIEFERGRAU-16" , "U12231" , false , new ItemStyle(2f , 23f , "U12231MP-23X2" , "U12231" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12231MP-SCHIEFERGRAU-19" , "U12231" , false , new ItemStyle(2f , 23f , "U12231MP-23X2" , "U12231" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U12231MP-SCHIEFERGRAU-25" , "U12231" , false , new ItemStyle(2f , 33f , "U12231MP-33X2" , "U12231" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12231SD-SCHIEFERGRAU: Sidebar only.
                board.Heading = "U12231SD-SCHIEFERGRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12231SD-SCHIEFERGRAU-19" , "U12231" , false , new ItemStyle(2f , 23f , "U12231SD-23X2" , "U12231" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12257SD-GRAPHITGRAU sets Header and Sidebar.
                board.Heading = "U12257SD-GRAPHITGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12257SD-GRAPHITGRAU-10" , "U12257" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12257SD-GRAPHITGRAU-19" , "U12257" , false , new ItemStyle(2f , 23f , "U12257SD-23X2" , "U12257" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12290HG-ANTHRAZIT: Sidebar only, 1f/23X1.
                board.Heading = "U12290HG-ANTHRAZIT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12290HG-ANTHRAZIT-19" , "U12290HG" , false , new ItemStyle(1f , 23f , "U12290HG-23X1" , "U12290HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12290MP-ANTHRAZIT-AP600: Notes only. There is no plain U12290MP key.
                board.Heading = "U12290MP-ANTHRAZIT-AP600";
                board.Footer = "APQuadraProf600";
                board.Notes = new DisplayItem(5300 , 630 , 39 , "U12290MP-ANTHRAZIT-AP600-39" , "U12290" , true , new ItemStyle(2f , 43f , "U12290MP-43X2" , "U12290" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // AP900 twin with 930.
                board.Heading = "U12290MP-ANTHRAZIT-AP900";
                board.Footer = "APQuadraProf900";
                board.Notes = new DisplayItem(5300 , 930 , 39 , "U12290MP-ANTHRAZIT-AP900-39" , "U12290" , true , new ItemStyle(2f , 43f , "U12290MP-43X2" , "U12290" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U12290SD-ANTHRAZIT sets Header and Sidebar.
                board.Heading = "U12290SD-ANTHRAZIT";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U12290SD-ANTHRAZIT-10" , "U12290" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U12290SD-ANTHRAZIT-19" , "U12290" , false , new ItemStyle(2f , 23f , "U12290SD-23X2" , "U12290" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U15133MP-KIESELGRAU sets Header and Sidebar.
                board.Heading = "U15133MP-KIESELGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U15133MP-KIESELGRAU-10" , "U15133" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U15133MP-KIESELGRAU-19" , "U15133" , false , new ItemStyle(2f , 23f , "U15133MP-23X2" , "U15133" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U15190SD-CUVO: Sidebar only.
                board.Heading = "U15190SD-CUVO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U15190SD-CUVO-19" , "U15190" , false , new ItemStyle(2f , 23f , "U15190SD-23X2" , "U15190" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U15193SD-CUANDO: Sidebar only.
                board.Heading = "U15193SD-CUANDO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U15193SD-CUANDO-19" , "U15193" , false , new ItemStyle(2f , 23f , "U15193SD-23X2" , "U15193" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U15194SD-ZINKGELB: Sidebar only.
                board.Heading = "U15194SD-ZINKGELB";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U15194SD-ZINKGELB-19" , "U15194" , false , new ItemStyle(2f , 23f , "U15194SD-23X2" , "U15194" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U15230SD-VANILLE-HELL: Sidebar only.
                board.Heading = "U15230SD-VANILLE-HELL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U15230SD-VANILLE-HELL-19" , "U15230" , false , new ItemStyle(2f , 23f , "U15230SD-23X2" , "U15230" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U15246SD-MANGO: Sidebar only.
                board.Heading = "U15246SD-MANGO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U15246SD-MANGO-19" , "U15246" , false , new ItemStyle(2f , 23f , "U15246SD-23X2" , "U15246" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U15579SD-DOTTERGELB sets Header and Sidebar.
                board.Heading = "U15579SD-DOTTERGELB";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U15579SD-DOTTERGELB-10" , "U15579" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U15579SD-DOTTERGELB-19" , "U15579" , false , new ItemStyle(2f , 23f , "U15579SD-23X2" , "U15579" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U16000SD-TRÜFFELGRAU: Sidebar only.
                board.Heading = "U16000SD-TRÜFFELGRAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U16000SD-TRÜFFELGRAU-19" , "U16000" , false , new ItemStyle(2f , 23f , "U16000SD-23X2" , "U16000" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U16002SD-CONGO fills Header through Summary.
                board.Heading = "U16002SD-CONGO";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U16002SD-CONGO-10" , "U16002" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "U16002SD-CONGO-16" , "U16002" , false , new ItemStyle(2f , 23f , "U16002SD-23X2" , "U16002" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U16002SD-CONGO-19" , "U16002" , false , new ItemStyle(2f , 23f , "U16002SD-23X2" , "U16002" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U16002SD-CONGO-25" , "U16002" , false , new ItemStyle(2f , 33f , "U16002SD-33X2" , "U16002" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U16003SD-SANDGREIGE sets Header, Sidebar and Summary.
                board.Heading = "U16003SD-SANDGREIGE";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U16003SD-SANDGREIGE-10" , "U16003" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U16003SD-SANDGREIGE-19" , "U16003" , false , new ItemStyle(2f , 23f , "U16003SD-23X2" , "U16003" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "U16003SD-SANDGREIGE-25" , "U16003" , false , new ItemStyle(2f , 33f , "U16003SD-33X2" , "U16003" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U16010SD-ORANGE: Sidebar only.
                board.Heading = "U16010SD-ORANGE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U16010SD-ORANGE-19" , "U16010" , false , new ItemStyle(2f , 23f , "U16010SD-23X2" , "U16010" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U16051SD-SIENAROT: Sidebar only.
                board.Heading = "U16051SD-SIENAROT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U16051SD-SIENAROT-19" , "U16051" , false , new ItemStyle(2f , 23f , "U16051SD-23X2" , "U16051" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U16058SD-BE_ROOTED: Sidebar only.
                board.Heading = "U16058SD-BE_ROOTED";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U16058SD-BE_ROOTED-19" , "U16058" , false , new ItemStyle(2f , 23f , "U16058SD-23X2" , "U16058" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U16130MP-SANDGRAU sets Header and Sidebar.
                board.Heading = "U16130MP-SANDGRAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U16130MP-SANDGRAU-10" , "U16130" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U16130MP-SANDGRAU-19" , "U16130" , false , new ItemStyle(2f , 23f , "U16130MP-23X2" , "U16130" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U16179VV-CUBA_LIBRE sets Header and Sidebar.
                board.Heading = "U16179VV-CUBA_LIBRE";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U16179VV-CUBA_LIBRE-10" , "U16179" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U16179VV-CUBA_LIBRE-19" , "U16179" , false , new ItemStyle(2f , 23f , "U16179VV-23X2" , "U16179" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17005HG-KARMINROT: Sidebar only, 1f/23X1.
                board.Heading = "U17005HG-KARMINROT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17005HG-KARMINROT-19" , "U17005HG" , false , new ItemStyle(1f , 23f , "U17005HG-23X1" , "U17005HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17005SD-KARMINROT sets Header and Sidebar.
                board.Heading = "U17005SD-KARMINROT";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U17005SD-KARMINROT-10" , "U17005" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17005SD-KARMINROT-19" , "U17005" , false , new ItemStyle(2f , 23f , "U17005SD-23X2" , "U17005" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17008HG-RUBINROT: Sidebar only, 1f/23X1.
                board.Heading = "U17008HG-RUBINROT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17008HG-RUBINROT-19" , "U17008HG" , false , new ItemStyle(1f , 23f , "U17008HG-23X1" , "U17008HG" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17008SD-RUBINROT sets Header and Sidebar.
                board.Heading = "U17008SD-RUBINROT";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U17008SD-RUBINROT-10" , "U17008" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17008SD-RUBINROT-19" , "U17008" , false , new ItemStyle(2f , 23f , "U17008SD-23X2" , "U17008" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17012SD-COCO: Sidebar only.
                board.Heading = "U17012SD-COCO";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17012SD-COCO-19" , "U17012" , false , new ItemStyle(2f , 23f , "U17012SD-23X2" , "U17012" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17013VV-MIMOSE: Sidebar only.
                board.Heading = "U17013VV-MIMOSE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17013VV-MIMOSE-19" , "U17013" , false , new ItemStyle(2f , 23f , "U17013VV-23X2" , "U17013" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17014VV-HORTENSIE: Sidebar only.
                board.Heading = "U17014VV-HORTENSIE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17014VV-HORTENSIE-19" , "U17014" , false , new ItemStyle(2f , 23f , "U17014VV-23X2" , "U17014" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17019VV-CRANBERRY: Sidebar only.
                board.Heading = "U17019VV-CRANBERRY";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17019VV-CRANBERRY-19" , "U17019" , false , new ItemStyle(2f , 23f , "U17019VV-23X2" , "U17019" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17035SD-LOTUS: Sidebar only.
                board.Heading = "U17035SD-LOTUS";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17035SD-LOTUS-19" , "U17035" , false , new ItemStyle(2f , 23f , "U17035SD-23X2" , "U17035" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17054SD-BURGUND: Sidebar only.
                board.Heading = "U17054SD-BURGUND";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17054SD-BURGUND-19" , "U17054" , false , new ItemStyle(2f , 23f , "U17054SD-23X2" , "U17054" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17500SD-ROYALBLAU: Sidebar only.
                board.Heading = "U17500SD-ROYALBLAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17500SD-ROYALBLAU-19" , "U17500" , false , new ItemStyle(2f , 23f , "U17500SD-23X2" , "U17500" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17501SD-ROSE: Sidebar only.
                board.Heading = "U17501SD-ROSE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17501SD-ROSE-19" , "U17501" , false , new ItemStyle(2f , 23f , "U17501SD-23X2" , "U17501" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17503VV-LILA: Sidebar only.
                board.Heading = "U17503VV-LILA";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17503VV-LILA-19" , "U17503" , false , new ItemStyle(2f , 23f , "U17503VV-23X2" , "U17503" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U17505SD-PFLAUME: Sidebar only.
                board.Heading = "U17505SD-PFLAUME";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U17505SD-PFLAUME-19" , "U17505" , false , new ItemStyle(2f , 23f , "U17505SD-23X2" , "U17505" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18001MP-HIMMELBLAU sets Header and Sidebar.
                board.Heading = "U18001MP-HIMMELBLAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U18001MP-HIMMELBLAU-10" , "U18001" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18001MP-HIMMELBLAU-19" , "U18001" , false , new ItemStyle(2f , 23f , "U18001MP-23X2" , "U18001" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18002SD-WASSERBLAU: Sidebar only.
                board.Heading = "U18002SD-WASSERBLAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18002SD-WASSERBLAU-19" , "U18002" , false , new ItemStyle(2f , 23f , "U18002SD-23X2" , "U18002" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18003SD-KRISTALLBLAU: Sidebar only.
                board.Heading = "U18003SD-KRISTALLBLAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18003SD-KRISTALLBLAU-19" , "U18003" , false , new ItemStyle(2f , 23f , "U18003SD-23X2" , "U18003" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18004SD-DUNKELBLAU sets Header and Sidebar.
                board.Heading = "U18004SD-DUNKELBLAU";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "U18004SD-DUNKELBLAU-10" , "U18004" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18004SD-DUNKELBLAU-19" , "U18004" , false , new ItemStyle(2f , 23f , "U18004SD-23X2" , "U18004" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18006SD-SKAGERRAK: Sidebar only.
                board.Heading = "U18006SD-SKAGERRAK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18006SD-SKAGERRAK-19" , "U18006" , false , new ItemStyle(2f , 23f , "U18006SD-23X2" , "U18006" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18010SD-CIRRUS: Sidebar only.
                board.Heading = "U18010SD-CIRRUS";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18010SD-CIRRUS-19" , "U18010" , false , new ItemStyle(2f , 23f , "U18010SD-23X2" , "U18010" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18012SD-BALTIC: Sidebar only.
                board.Heading = "U18012SD-BALTIC";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18012SD-BALTIC-19" , "U18012" , false , new ItemStyle(2f , 23f , "U18012SD-23X2" , "U18012" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18017VV-IKARUS: Sidebar only.
                board.Heading = "U18017VV-IKARUS";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18017VV-IKARUS-19" , "U18017" , false , new ItemStyle(2f , 23f , "U18017VV-23X2" , "U18017" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18028SD-SCHWARZBLAU: Sidebar only.
                board.Heading = "U18028SD-SCHWARZBLAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18028SD-SCHWARZBLAU-19" , "U18028" , false , new ItemStyle(2f , 23f , "U18028SD-23X2" , "U18028" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18029SD-HORIZONT: Sidebar only.
                board.Heading = "U18029SD-HORIZONT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18029SD-HORIZONT-19" , "U18029" , false , new ItemStyle(2f , 23f , "U18029SD-23X2" , "U18029" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18031SD-MÖWE: Sidebar only, with Ö in the key.
                board.Heading = "U18031SD-MÖWE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18031SD-MÖWE-19" , "U18031" , false , new ItemStyle(2f , 23f , "U18031SD-23X2" , "U18031" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18059SD-ENZIANBLAU: Sidebar only.
                board.Heading = "U18059SD-ENZIANBLAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18059SD-ENZIANBLAU-19" , "U18059" , false , new ItemStyle(2f , 23f , "U18059SD-23X2" , "U18059" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18067SD-PASTELLBLAU: Sidebar only.
                board.Heading = "U18067SD-PASTELLBLAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18067SD-PASTELLBLAU-19" , "U18067" , false , new ItemStyle(2f , 23f , "U18067SD-23X2" , "U18067" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18074SD-ATLANTIK: Sidebar only.
                board.Heading = "U18074SD-ATLANTIK";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18074SD-ATLANTIK-19" , "U18074" , false , new ItemStyle(2f , 23f , "U18074SD-23X2" , "U18074" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18148MP-EISBLAU: Sidebar only, with no Header, unlike the other MP entries of
                // this group.
                board.Heading = "U18148MP-EISBLAU";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18148MP-EISBLAU-19" , "U18148" , false , new ItemStyle(2f , 23f , "U18148MP-23X2" , "U18148" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18501SD-FJORD: Sidebar only.
                board.Heading = "U18501SD-FJORD";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18501SD-FJORD-19" , "U18501" , false , new ItemStyle(2f , 23f , "U18501SD-23X2" , "U18501" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18502SD-BRISTOL: Sidebar only.
                board.Heading = "U18502SD-BRISTOL";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18502SD-BRISTOL-19" , "U18502" , false , new ItemStyle(2f , 23f , "U18502SD-23X2" , "U18502" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18503SD-TRINITY: Sidebar only.
                board.Heading = "U18503SD-TRINITY";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18503SD-TRINITY-19" , "U18503" , false , new ItemStyle(2f , 23f , "U18503SD-23X2" , "U18503" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18505SD-LAGUNE: Sidebar only.
                board.Heading = "U18505SD-LAGUNE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18505SD-LAGUNE-19" , "U18505" , false , new ItemStyle(2f , 23f , "U18505SD-23X2" , "U18505" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U18576SD-OZEAN: Sidebar only.
                board.Heading = "U18576SD-OZEAN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U18576SD-OZEAN-19" , "U18576" , false , new ItemStyle(2f , 23f , "U18576SD-23X2" , "U18576" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19003VV-CADIZ: Sidebar only.
                board.Heading = "U19003VV-CADIZ";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19003VV-CADIZ-19" , "U19003" , false , new ItemStyle(2f , 23f , "U19003VV-23X2" , "U19003" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19005VV-JADE: Sidebar only.
                board.Heading = "U19005VV-JADE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19005VV-JADE-19" , "U19005" , false , new ItemStyle(2f , 23f , "U19005VV-23X2" , "U19005" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19006VV-MINT: Sidebar only.
                board.Heading = "U19006VV-MINT";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19006VV-MINT-19" , "U19006" , false , new ItemStyle(2f , 23f , "U19006VV-23X2" , "U19006" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19008SD-LABRADOR: Sidebar only.
                board.Heading = "U19008SD-LABRADOR";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19008SD-LABRADOR-19" , "U19008" , false , new ItemStyle(2f , 23f , "U19008SD-23X2" , "U19008" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19011SD-SCHWARZGRÜN: Sidebar only, with Ü in the key.
                board.Heading = "U19011SD-SCHWARZGRÜN";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19011SD-SCHWARZGRÜN-19" , "U19011" , false , new ItemStyle(2f , 23f , "U19011SD-23X2" , "U19011" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19014SD-SALBEI: Sidebar only.
                board.Heading = "U19014SD-SALBEI";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19014SD-SALBEI-19" , "U19014" , false , new ItemStyle(2f , 23f , "U19014SD-23X2" , "U19014" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19500SD-CARAMBOLA: Sidebar only.
                board.Heading = "U19500SD-CARAMBOLA";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19500SD-CARAMBOLA-19" , "U19500" , false , new ItemStyle(2f , 23f , "U19500SD-23X2" , "U19500" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19502VV-LIMETTE: Sidebar only.
                board.Heading = "U19502VV-LIMETTE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19502VV-LIMETTE-19" , "U19502" , false , new ItemStyle(2f , 23f , "U19502VV-23X2" , "U19502" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19506SD-LILIE: Sidebar only.
                board.Heading = "U19506SD-LILIE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19506SD-LILIE-19" , "U19506" , false , new ItemStyle(2f , 23f , "U19506SD-23X2" , "U19506" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19508VV-CHARTREUSE: Sidebar only.
                board.Heading = "U19508VV-CHARTREUSE";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19508VV-CHARTREUSE-19" , "U19508" , false , new ItemStyle(2f , 23f , "U19508VV-23X2" , "U19508" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // U19515SD-TAIGA: the last U entry, Sidebar only.
                board.Heading = "U19515SD-TAIGA";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "U19515SD-TAIGA-19" , "U19515" , false , new ItemStyle(2f , 23f , "U19515SD-23X2" , "U19515" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // W10140LI-FRONTWEIß: Sidebar only, with true as sixth argument, where the other W
                // entries pass false.
                board.Heading = "W10140LI-FRONTWEIß";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "W10140LI-FRONTWEIß-19" , "W10140LI" , true , new ItemStyle(2f , 23f , "W10140LI-23X2" , "W10140LI" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // W10100SD-INTERIORWEISS stores W10140 as the DisplayItem's fifth argument and
                // KS-WEISS_MP as each style's fourth argument, using 1f/23X1 and 1f/33X1 codes.
                // Its heading carries W10100 and WEISS with SS.
                board.Heading = "W10100SD-INTERIORWEISS";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "W10100SD-INTERIORWEISS-10" , "W10140" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "W10100SD-INTERIORWEISS-16" , "W10140" , false , new ItemStyle(1f , 23f , "W10100SD-23X1" , "KS-WEISS_MP" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "W10100SD-INTERIORWEISS-19" , "W10140" , false , new ItemStyle(1f , 23f , "W10100SD-23X1" , "KS-WEISS_MP" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "W10100SD-INTERIORWEISS-25" , "W10140" , false , new ItemStyle(1f , 33f , "W10100SD-33X1" , "KS-WEISS_MP" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // W10140MP-FRONTWEIß has all five slots, Notes at 38.
                board.Heading = "W10140MP-FRONTWEIß";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "W10140MP-FRONTWEIß-10" , "W10140" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "W10140MP-FRONTWEIß-16" , "W10140" , false , new ItemStyle(2f , 23f , "W10140MP-23X2" , "W10140" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "W10140MP-FRONTWEIß-19" , "W10140" , false , new ItemStyle(2f , 23f , "W10140MP-23X2" , "W10140" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "W10140MP-FRONTWEIß-25" , "W10140" , false , new ItemStyle(2f , 33f , "W10140MP-33X2" , "W10140" , true));
                board.Notes = new DisplayItem(2800 , 2100 , 38 , "W10140MP-FRONTWEIß-38" , "W10140" , false , new ItemStyle(2f , 43f , "W10140MP-43X2" , "W10140" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // W10140SD-FRONTWEIß: Sidebar only.
                board.Heading = "W10140SD-FRONTWEIß";
                board.Footer = "DecoBoard";
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "W10140SD-FRONTWEIß-19" , "W10140" , false , new ItemStyle(2f , 23f , "W10140SD-23X2" , "W10140" , true));
                boards.Add(board.Heading , board);

                // ---------------------------------------------------------
                board = new ReportLayout();
                // W10140SM-FRONTWEIß has all five slots and is the last fixed entry before the
                // special materials are added.
                board.Heading = "W10140SM-FRONTWEIß";
                board.Footer = "DecoBoard";
                board.Header = new DisplayItem(2800 , 2100 , 10 , "W10140SM-FRONTWEIß-10" , "W10140" , false , new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true));
                board.Body = new DisplayItem(2800 , 2100 , 16 , "W10140SM-FRONTWEIß-16" , "W10140" , false , new ItemStyle(2f , 23f , "W10140SM-23X2" , "W10140" , true));
                board.Sidebar = new DisplayItem(2800 , 2100 , 19 , "W10140SM-FRONTWEIß-19" , "W10140" , false , new ItemStyle(2f , 23f , "W10140SM-23X2" , "W10140" , true));
                board.Summary = new DisplayItem(2800 , 2100 , 25 , "W10140SM-FRONTWEIß-25" , "W10140" , false , new ItemStyle(2f , 33f , "W10140SM-33X2" , "W10140" , true));
                board.Notes = new DisplayItem(2800 , 2100 , 38 , "W10140SM-FRONTWEIß-38" , "W10140" , false , new ItemStyle(2f , 43f , "W10140SM-43X2" , "W10140" , true));
                // After this Add the dictionary goes to SpecialBoardMaterial.PopulateMaterials.
                // That call is inside the try, so it runs only if every Add above succeeded, and
                // any exception from it reaches the same catch.
                boards.Add(board.Heading , board);
                //-------------------------------------------------------------
                SpecialBoardMaterial.PopulateMaterials(boards);
                #endregion


            }
            catch (Exception ex)
            {
                // Shows the exception text in a MessageBox and swallows it, so the static
                // constructor itself never fails, and callers keep the entries added before the
                // error. Because this runs during type initialisation, the box appears on
                // whichever thread first touched BoardCatalog.
                MessageBox.Show(string.Format("Fehler beim füllen der PlattenLager.Liste\n{0}" , ex.Message));
            }
        }
        #endregion

        #region Function Declaration
        /// <summary>
        /// One-argument overload; it always reports an unknown code in a MessageBox before falling
        /// back.
        /// </summary>
        public static ReportLayout GetBoard(string code) { return GetBoard(code , true); }
        /// <summary>
        /// Returns the entry stored under code, or the KS-WEISS-MP entry when code is not a key.
        /// Example: GetBoard("U12000SD-VULKANSCHWARZ") returns that five-slot entry.
        /// GetBoard("U12000SD-VULKANSCHWARZ-19") is not a key, so it reports the code when
        /// showMessage is true and returns KS-WEISS-MP. ParseThickness relies on this fallback.
        /// </summary>
        public static ReportLayout GetBoard(string code , bool showMessage)
        {
            // This new object is replaced on both paths below and is never returned.
            ReportLayout board = new ReportLayout();

            // The indexer throws KeyNotFoundException for a missing key and ArgumentNullException
            // for a null code. Both land in the catch, so a null code also falls back.
            try
            {
                board = boards[code];
                return board;
            }
            catch (Exception)
            {
                // With showMessage false the fallback is silent, and the returned KS-WEISS-MP
                // entry looks like any other hit. Only GetBoards().ContainsKey(code) tells the two
                // cases apart.
                if (showMessage)
                    MessageBox.Show(string.Format("Der Katalogwert {0} ist nicht bekannt\nTausche {0} gegen KS-WEISS-MP aus" , code));

                // KS-WEISS-MP is the first entry added, so this lookup succeeds whenever the
                // dictionary was created. If the key were ever removed through GetBoards, this
                // lookup would throw out of the method, since it sits outside the try.
                board = boards["KS-WEISS-MP"];
                return board;
            }
        }

        /// <summary>
        /// Returns the ItemStyle for item's edges under materialName. Three MaterialDefaults names
        /// are handled first; any other name is treated as a catalog key. For a key, item.Width
        /// picks the slot: below 14 Header, [14, 17.5) Body, [17.5, 21) Sidebar, [21, 37) Summary,
        /// 37 and up Notes. The result is that slot's Style.
        /// </summary>
        public static ItemStyle GetEdgeBanding(string materialName , DisplayItem item)
        {
            // Covers a missing key, an unassigned slot on the chosen entry, and a null item in
            // branches that read it. Each case is reported and then answered by the KS-WEISS-MP
            // bands after the catch.
            try
            {
                // The none choice builds a new zero SPAN_ROH style on every call without touching
                // item, so it works even when item is null. Its name is checked first, so a
                // catalog heading equal to it would never be looked up here.
                if (materialName == MaterialDefaults.NoneEntry)
                    return new ItemStyle(0f , 0f , "keine" , "SPAN_ROH" , true);

                // The decor choice returns the item's own Style and ignores the catalog. A null
                // item here throws inside the try and falls to the fallback.
                if (materialName == MaterialDefaults.DecorEntry)
                    return item.Style;
                else if (materialName == MaterialDefaults.PrimerEdgeEntry)
                {
                    // The primer-edge choice always reads MDF-GRUNDIERFOLIE. Example: item.Width
                    // 16 is not below 14 but is below 17.5, so it returns that entry's Body style,
                    // built from 2f and 23f. The >= checks repeat what the preceding else already
                    // guarantees; only the upper bounds decide.
                    if (item.Width < 14)
                        return boards["MDF-GRUNDIERFOLIE"].Header.Style;
                    else if (item.Width >= 14 && item.Width < 17.5)
                        return boards["MDF-GRUNDIERFOLIE"].Body.Style;
                    else if (item.Width >= 17.5 && item.Width < 21)
                        return boards["MDF-GRUNDIERFOLIE"].Sidebar.Style;
                    else if (item.Width >= 21 && item.Width < 37)
                        return boards["MDF-GRUNDIERFOLIE"].Summary.Style;
                    else
                        return boards["MDF-GRUNDIERFOLIE"].Notes.Style;
                }
                else if (materialName == MaterialDefaults.PrimerFoilEntry)
                {
                    // The primer-foil choice reads MDF-ROH with the same bands. Width 38 fails
                    // every upper bound and returns the Notes style built from 0.3f and 43f, while
                    // widths under 14 return its zero Header style.
                    if (item.Width < 14)
                        return boards["MDF-ROH"].Header.Style;
                    else if (item.Width >= 14 && item.Width < 17.5)
                        return boards["MDF-ROH"].Body.Style;
                    else if (item.Width >= 17.5 && item.Width < 21)
                        return boards["MDF-ROH"].Sidebar.Style;
                    else if (item.Width >= 21 && item.Width < 37)
                        return boards["MDF-ROH"].Summary.Style;
                    else
                        return boards["MDF-ROH"].Notes.Style;
                }
                else
                {
                    // General case: materialName must be a catalog key. Example:
                    // GetEdgeBanding("U12188SD-LICHTGRAU", item) with item.Width 25 returns that
                    // entry's Summary style. "U12188SD-LICHTGRAU-AP600" with the same width asks
                    // for a Summary that entry never assigns.
                    if (item.Width < 14)
                        return boards[materialName].Header.Style;
                    else if (item.Width >= 14 && item.Width < 17.5)
                        return boards[materialName].Body.Style;
                    else if (item.Width >= 17.5 && item.Width < 21)
                        return boards[materialName].Sidebar.Style;
                    else if (item.Width >= 21 && item.Width < 37)
                        return boards[materialName].Summary.Style;
                    else
                        return boards[materialName].Notes.Style;
                }
            }
            catch (Exception)
            {
                // Unlike GetBoard, this always shows the message; there is no silent variant.
                MessageBox.Show(string.Format("Der Katalogwert {0} ist nicht bekannt\nTausche {0} gegen KS-WEISS-MP aus" , materialName));
            }

            // The fallback applies the same bands to KS-WEISS-MP, whose five slots are all set.
            // For example, width 19 returns its Sidebar style built from U566PE-23X2. It reads
            // item.Width outside the try, so a null item that caused the exception above now
            // throws out of the method.
            if (item.Width < 14)
                return boards["KS-WEISS-MP"].Header.Style;
            else if (item.Width >= 14 && item.Width < 17.5)
                return boards["KS-WEISS-MP"].Body.Style;
            else if (item.Width >= 17.5 && item.Width < 21)
                return boards["KS-WEISS-MP"].Sidebar.Style;
            else if (item.Width >= 21 && item.Width < 37)
                return boards["KS-WEISS-MP"].Summary.Style;
            else
                return boards["KS-WEISS-MP"].Notes.Style;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. Entries added or removed through it are seen by
        /// GetBoard, GetEdgeBanding and ParseThickness, including the KS-WEISS-MP fallback.
        /// </summary>
        public static Dictionary<string , ReportLayout> GetBoards() { return boards; }

        /// <summary>
        /// Takes a code of the form heading-number, looks up the heading with GetBoard, and returns
        /// the Width of the slot whose band contains the number. The bands are: below 13.5 Header,
        /// (13.5, 17.5) Body, (17.5, 21.5) Sidebar, (21.5, 34.5) Summary, above 34.5 Notes. They
        /// differ from GetEdgeBanding's 14, 17.5, 21 and 37.
        /// </summary>
        public static float ParseThickness(string boardCode)
        {
            // Splitting at every hyphen still works for multi-hyphen headings, because every part
            // except the last is joined back. Example: "R20027RT-PALE_LANCELOT_OAK-AP600-39" gives
            // four parts; the loop rebuilds R20027RT-PALE_LANCELOT_OAK-AP600 and parses 39. A null
            // boardCode throws here.
            string[] values = boardCode.Split(new char[] { '-' });
            // _code collects the heading and staerke holds the parsed last part. Split always
            // returns at least one part, so the loop always runs and always assigns staerke.
            string _code = "";
            float staerke = 0f;

            for (int iii = 0; iii < values.Length; iii++)
            {
                // Each part goes through all three checks below, so with a single part the same
                // string is used for both the heading and the number.
                string part = values[iii];

                // The first part starts the heading without a leading hyphen.
                if (iii == 0)
                    _code += part;

                // Middle parts get back the hyphen the split removed; the last part is never
                // appended.
                if (iii > 0 && iii < values.Length - 1)
                    _code += string.Format("-{0}" , part);

                // The last part is parsed with Convert.ToSingle under the current culture. A
                // non-numeric last part, or an empty boardCode, throws a FormatException that this
                // method does not catch. With a single part such as "19", GetBoard("19") then
                // falls back to KS-WEISS-MP.
                if (iii == values.Length - 1)
                    staerke = Convert.ToSingle(part);
            }

            // An unknown heading shows GetBoard's message and continues with KS-WEISS-MP, so the
            // method still returns a width.
            ReportLayout _pl = GetBoard(_code);

            // All bounds are strict, so 13.5, 17.5, 21.5 and 34.5 themselves fall through to the
            // else. Example: "FU-EICHE-EURO-ROH-29" gives 29, which is above 21.5 and below 34.5,
            // so it returns Summary.Width. If the chosen slot was never assigned on that entry,
            // reading Width can throw, and nothing here catches it.
            if (staerke < 13.5)
                return _pl.Header.Width;
            else if (staerke < 17.5 && staerke > 13.5)
                return _pl.Body.Width;
            else if (staerke < 21.5 && staerke > 17.5)
                return _pl.Sidebar.Width;
            else if (staerke < 34.5 && staerke > 21.5)
                return _pl.Summary.Width;
            else if (staerke > 34.5)
                return _pl.Notes.Width;
            else
            {
                // Reached for a value equal to one of the four bounds, or one for which every
                // comparison is false. It reports the original code and the parsed value.
                MessageBox.Show(string.Format("Fehler: Die Plattenstärke konnte nicht ermittelt werden\nModul: PlattenKantenMaterial\nPlattenCode: {0}\nDicke: {1}" , boardCode , staerke));
                // Returns the fixed value 19 instead of a slot width.
                return 19;
            }
        }
        #endregion
    }
}
