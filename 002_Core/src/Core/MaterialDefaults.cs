/*
 * Defines the fixed selection lists that the program offers for board material, edge material,
 * glass fills, fittings and cabinet options. Each list is a nested static class: its static
 * constructor fills public string fields and an itemList array once, on first access. Board lists
 * filter BoardCatalog.GetBoards() by an exact Footer text and a nonzero width field picked per
 * thickness group, then append that group's special-material list. Edge lists begin with the
 * shared entries held by MaterialDefaults and then append a board list. Because each list is built
 * when something first reads it, the dependencies decide the build order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Core
{
    /// <summary>
    /// The outer constructor sets only the four shared edge entries. Each nested class has its own
    /// static constructor, which the runtime runs once before that class is first used. Touching
    /// one list therefore builds only that list and the lists it reads, not the whole file.
    /// </summary>
    public static class MaterialDefaults
    {
        /// <summary>
        /// This is index 0 of every Kanten_* itemList in this class, including the work-top edge
        /// lists. For Kanten_DBMS_8er, Kanten_SpanFuRoh_8er, Kanten_SpanSmLack_8er and
        /// Kanten_MDF_8er it is the only entry.
        /// </summary>
        public static string NoneEntry;
        /// <summary>
        /// This is index 1 of every edge list except the four 8er lists that hold only NoneEntry.
        /// In the MDF edge lists the two primer entries follow it before any board keys.
        /// </summary>
        public static string DecorEntry;
        /// <summary>
        /// Appears only in Kanten_MDF_16er, _19er, _30er and _40er, always at index 2.
        /// </summary>
        public static string PrimerFoilEntry;
        /// <summary>
        /// Index 3 of the same four MDF edge lists, so in those lists the catalog keys start at
        /// index 4.
        /// </summary>
        public static string PrimerEdgeEntry;
        /// <summary>
        /// Nested lists copy these references when their own static constructors run. Assigning a
        /// new value to one of these public fields afterwards affects only lists built later;
        /// arrays already built keep the old text.
        /// </summary>
        static MaterialDefaults()
        {
            NoneEntry = "keine";
            DecorEntry = "Dekorgleich";
            PrimerFoilEntry = "Grundierfolie";
            PrimerEdgeEntry = "2MM-ABS-Grundierkante";
        }

        #region Platten- und Kantenmaterial Listen

        #region MatTyp-Listen -

        /// <summary>
        /// Front variant of the 19 mm material types. Its five strings have the same text as those
        /// of MatTyp_Korpus19er, so a value taken from either class compares equal with == to the
        /// matching field of the other.
        /// </summary>
        public static class MatTyp_Front19er
        {
            /// <summary>
            /// Holds four of the five declared types, in this order: decor, raw veneer, MDF,
            /// special material. The lacquered veneer type exists only as its own field, so code
            /// that reads itemList does not see it.
            /// </summary>
            public static string[] itemList;
            public static string item_DekorSpanPlatte19er;
            public static string item_FurniertSpanPlatteRoh19er;
            public static string item_FurniertSpanPlatteSmLack19er;
            public static string item_MDF19er;
            public static string item_Sondermaterial19er;
            /// <summary>
            /// Holds the same reference as item_DekorSpanPlatte19er, which sits at index 0 of
            /// itemList.
            /// </summary>
            public static string StdItem;
            /// <summary>
            /// The fields are assigned first because the array initialiser reads them at that
            /// moment. Building itemList before the assignments would store nulls in the array.
            /// </summary>
            static MatTyp_Front19er()
            {
                item_DekorSpanPlatte19er = "Pfleiderer Dekorspanplatte 19 mm";
                item_FurniertSpanPlatteRoh19er = "Furnierte Spanplatte roh 19 mm";
                item_FurniertSpanPlatteSmLack19er = "Furnierte Spanplatte sm lackiert 19 mm";
                item_MDF19er = "MDF 19 mm";
                item_Sondermaterial19er = "Sondermaterial Kategorie 19mm";
                StdItem = item_DekorSpanPlatte19er;
                itemList = new string[] {
                    item_DekorSpanPlatte19er,
                    item_FurniertSpanPlatteRoh19er,
                    item_MDF19er,
                    item_Sondermaterial19er
                };
            }
        }

        /// <summary>
        /// Material-type texts for the 8er group. Each Platten_*_8er and Kanten_*_8er class copies
        /// one of these fields into its MaterialTyp. That read makes the runtime run this class's
        /// static constructor before theirs finishes.
        /// </summary>
        public static class MatTyp_Korpus08er
        {
            public static string[] itemList;
            public static string item_DekorSpanPlatte08er;
            public static string item_FurniertSpanPlatteRoh08er;
            public static string item_FurniertSpanPlatteSmLack08er;
            public static string item_MDF08er;
            public static string item_Sondermaterial08er;
            public static string StdItem;
            /// <summary>
            /// The five fields are set before itemList for the same reason as in the front list.
            /// StdItem points at the decor entry at index 0.
            /// </summary>
            static MatTyp_Korpus08er()
            {
                item_DekorSpanPlatte08er = "Pfleiderer Dekorspanplatte 8-10 mm";
                item_FurniertSpanPlatteRoh08er = "Furnierte Spanplatte roh 9 mm";
                item_FurniertSpanPlatteSmLack08er = "Furnierte Spanplatte sm lackiert 9 mm";
                item_MDF08er = "MDF 8 mm";
                item_Sondermaterial08er = "Sondermaterial Kategorie 8mm";
                StdItem = item_DekorSpanPlatte08er;
                itemList = new string[] {
                    item_DekorSpanPlatte08er,
                    item_FurniertSpanPlatteRoh08er,
                    item_MDF08er,
                    item_Sondermaterial08er
                };
            }
        }

        /// <summary>
        /// Material-type texts for the 16er group, read by the Platten_*_16er and Kanten_*_16er
        /// classes through their MaterialTyp fields.
        /// </summary>
        public static class MatTyp_Korpus16er
        {
            public static string[] itemList;
            public static string item_DekorSpanPlatte16er;
            public static string item_FurniertSpanPlatteRoh16er;
            public static string item_FurniertSpanPlatteSmLack16er;
            public static string item_MDF16er;
            public static string item_Sondermaterial16er;
            public static string StdItem;
            /// <summary>
            /// Same layout as the other MatTyp classes: five texts, and an itemList of four that
            /// leaves out the lacquered type, with the decor type at index 0 as StdItem.
            /// </summary>
            static MatTyp_Korpus16er()
            {
                item_DekorSpanPlatte16er = "Pfleiderer Dekorspanplatte 16 mm";
                item_FurniertSpanPlatteRoh16er = "Furnierte Spanplatte roh 16 mm";
                item_FurniertSpanPlatteSmLack16er = "Furnierte Spanplatte sm lackiert 16 mm";
                item_MDF16er = "MDF 16 mm";
                item_Sondermaterial16er = "Sondermaterial Kategorie 16mm";
                StdItem = item_DekorSpanPlatte16er;
                itemList = new string[] {
                    item_DekorSpanPlatte16er,
                    item_FurniertSpanPlatteRoh16er,
                    item_MDF16er,
                    item_Sondermaterial16er
                };
            }
        }

        /// <summary>
        /// Material-type texts for the 19er body group, read by the Platten_*_19er and
        /// Kanten_*_19er classes. The texts equal those of MatTyp_Front19er.
        /// </summary>
        public static class MatTyp_Korpus19er
        {
            public static string[] itemList;
            public static string item_DekorSpanPlatte19er;
            public static string item_FurniertSpanPlatteRoh19er;
            public static string item_FurniertSpanPlatteSmLack19er;
            public static string item_MDF19er;
            public static string item_Sondermaterial19er;
            public static string StdItem;
            static MatTyp_Korpus19er()
            {
                item_DekorSpanPlatte19er = "Pfleiderer Dekorspanplatte 19 mm";
                item_FurniertSpanPlatteRoh19er = "Furnierte Spanplatte roh 19 mm";
                item_FurniertSpanPlatteSmLack19er = "Furnierte Spanplatte sm lackiert 19 mm";
                item_MDF19er = "MDF 19 mm";
                item_Sondermaterial19er = "Sondermaterial Kategorie 19mm";
                StdItem = item_DekorSpanPlatte19er;
                itemList = new string[] {
                    item_DekorSpanPlatte19er,
                    item_FurniertSpanPlatteRoh19er,
                    item_MDF19er,
                    item_Sondermaterial19er
                };
            }
        }

        /// <summary>
        /// Texts for the group named 30er; the texts themselves carry the stated thicknesses of
        /// 25-28, 29 and 25 mm.
        /// </summary>
        public static class MatTyp_Korpus30er
        {
            public static string[] itemList;
            public static string item_DekorSpanPlatte30er;
            public static string item_FurniertSpanPlatteRoh30er;
            public static string item_FurniertSpanPlatteSmLack30er;
            public static string item_MDF30er;
            public static string item_Sondermaterial30er;
            public static string StdItem;
            static MatTyp_Korpus30er()
            {
                item_DekorSpanPlatte30er = "Pfleiderer Dekorspanplatte 25-28 mm";
                item_FurniertSpanPlatteRoh30er = "Furnierte Spanplatte roh 29 mm";
                item_FurniertSpanPlatteSmLack30er = "Furnierte Spanplatte sm lackiert 29 mm";
                item_MDF30er = "MDF 25 mm"; // nur 25mm als MDF-Platte (und nicht 28 mm)
                item_Sondermaterial30er = "Sondermaterial Kategorie 30mm";
                StdItem = item_DekorSpanPlatte30er;
                itemList = new string[] {
                    item_DekorSpanPlatte30er,
                    item_FurniertSpanPlatteRoh30er,
                    item_MDF30er,
                    item_Sondermaterial30er
                };
            }
        }

        /// <summary>
        /// Texts for the group named 40er; the texts carry 38 and 39 mm. Its fields feed the
        /// Platten_*_40er and Kanten_*_40er classes.
        /// </summary>
        public static class MatTyp_Korpus40er
        {
            public static string[] itemList;
            public static string item_DekorSpanPlatte40er;
            public static string item_FurniertSpanPlatteRoh40er;
            public static string item_FurniertSpanPlatteSmLack40er;
            public static string item_MDF40er;
            public static string item_Sondermaterial40er;
            public static string StdItem;
            static MatTyp_Korpus40er()
            {
                item_DekorSpanPlatte40er = "Pfleiderer Dekorspanplatte 38 mm";
                item_FurniertSpanPlatteRoh40er = "Furnierte Spanplatte roh 39 mm";
                item_FurniertSpanPlatteSmLack40er = "Furnierte Spanplatte sm lackiert 39 mm";
                item_MDF40er = "MDF 38 mm";
                item_Sondermaterial40er = "Sondermaterial Kategorie 40mm";
                StdItem = item_DekorSpanPlatte40er;
                itemList = new string[] {
                    item_DekorSpanPlatte40er,
                    item_FurniertSpanPlatteRoh40er,
                    item_MDF40er,
                    item_Sondermaterial40er
                };
            }
        }

        #endregion MatTyp-Listen -

        #region PlattenMaterial_8er -

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 8-10 mm] </summary>
        public static class Platten_DBMS_8er
        {
            /// <summary>
            /// Copies the matching MatTyp_Korpus08er text, which ties this board list to one
            /// material type. Reading it forces MatTyp_Korpus08er to initialise first.
            /// </summary>
            public static string MaterialTyp;
            public static string[] itemList;
            /// <summary>
            /// A catalog key used as the default choice. The constructor neither adds it nor checks
            /// for it, so whether it appears in itemList depends only on what GetBoards returns.
            /// </summary>
            public static string StdItem;
            static Platten_DBMS_8er()
            {
                MaterialTyp = MatTyp_Korpus08er.item_DekorSpanPlatte08er;
                StdItem = "KS-WEISS-MP";
                // A temporary list so that the filtered catalog keys and the appended
                // special-material keys can be joined before they are turned into an array.
                List<string> itemListTemp = new List<string>();
                // Walks the whole catalog once for each list. An exception from GetBoards, or a
                // null Value or Header, escapes the static constructor; the runtime then reports a
                // TypeInitializationException, and the class stays unusable for the rest of the
                // process.
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Keeps a key only when Footer equals "DecoBoard" (an ordinal, case-sensitive
                    // comparison) and Header.Width is nonzero. All 8er board lists test Header;
                    // the 16er, 19er, 30er and 40er lists test Body, Sidebar, Summary and Notes
                    // instead.
                    if (item.Value.Footer == "DecoBoard" && item.Value.Header.Width!=0)
                    { itemListTemp.Add(item.Key); }
                }
                // Reading Platten_Sondermaterial_08er.itemList makes the runtime build that list
                // first, so the special keys always come after the decor keys here. Example:
                // catalog keys A and B pass this filter and S passes the special filter, which
                // gives [A, B, S].
                itemListTemp.AddRange(Platten_Sondermaterial_08er.itemList);
                // ToArray freezes the result. The constructor runs only once per process, so
                // catalog changes made after this point do not reach this list.
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte roh 9 mm] </summary>
        public static class Platten_SpanFuRoh_8er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanFuRoh_8er()
            {
                // Uses the raw veneer type of the 8er group; the rest of the class follows the
                // same pattern as the decor list, with a different Footer.
                MaterialTyp = MatTyp_Korpus08er.item_FurniertSpanPlatteRoh08er;
                // Default key for raw veneer. It is a literal, and the same literal is used in
                // every group, so it does not have to be among this group's filtered keys.
                StdItem = "FU-EICHE-EURO-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Footer must equal "Span furniert roh" exactly. A catalog entry with
                    // different casing or a trailing space is skipped.
                    if (item.Value.Footer == "Span furniert roh" && item.Value.Header.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                // Gets the same special-material tail as every other 8er board list, so each
                // special key of this group appears at the end of all of them.
                itemListTemp.AddRange(Platten_Sondermaterial_08er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 9 mm] </summary>
        public static class Platten_SpanSmLack_8er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanSmLack_8er()
            {
                // Points at the lacquered 8er type. That type is reachable through its field even
                // though MatTyp_Korpus08er.itemList leaves it out.
                MaterialTyp = MatTyp_Korpus08er.item_FurniertSpanPlatteSmLack08er;
                StdItem = "FU-EICHE-EURO-SM-LACK";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Matches Footer "Span furniert seidenmatt lackiert"; the kept keys stay in
                    // the order in which GetBoards enumerates them.
                    if (item.Value.Footer == "Span furniert seidenmatt lackiert" && item.Value.Header.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_08er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [MDF 8 mm] </summary>
        public static class Platten_MDF_8er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_MDF_8er()
            {
                // Links the MDF board list to the 8 mm MDF type text.
                MaterialTyp = MatTyp_Korpus08er.item_MDF08er;
                StdItem = "MDF-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Keeps MDF boards with a nonzero Header.Width. The 16er to 40er MDF edge
                    // lists do not append their MDF board lists, only the special-material list.
                    if (item.Value.Footer == "MDF" && item.Value.Header.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_08er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Sondermaterial Kategorie 8mm] </summary>
        public static class Platten_Sondermaterial_08er
        {
            /// <summary>
            /// The base list of the 8er group. It reads only the catalog and no other list, so it
            /// can be built without a cycle. Every other 8er board list, and
            /// Kanten_Sondermaterial_8er, appends it.
            /// </summary>
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_Sondermaterial_08er()
            {
                MaterialTyp = MatTyp_Korpus08er.item_Sondermaterial08er;
                // The default special-material key, the same literal in every group.
                StdItem = "SONDERMAT1";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Special boards need Footer "Sondermaterial" and a nonzero Header.Width, the
                    // same width field as the other 8er filters.
                    if (item.Value.Footer == "Sondermaterial" && item.Value.Header.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                // No tail is appended, so this list holds catalog keys only. If no board matches
                // it is an empty array, and the other 8er board lists then hold only their own
                // matches.
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion PlattenMaterial_8er -

        #region KantenMaterial_8er -

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 8-10 mm] </summary>
        public static class Kanten_DBMS_8er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            /// <summary>
            /// The 8er decor edge list is a one-element array holding only NoneEntry; no DecorEntry
            /// and no board keys are offered here.
            /// </summary>
            static Kanten_DBMS_8er()
            {
                MaterialTyp = MatTyp_Korpus08er.item_DekorSpanPlatte08er;
                // Auswahlliste für Kantenmaterial
                itemList = new List<string>() {
                MaterialDefaults.NoneEntry        //kantenfarbeKeine
                }.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte roh 9 mm] </summary>
        public static class Kanten_SpanFuRoh_8er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            /// <summary>
            /// Same single NoneEntry content as Kanten_DBMS_8er, but a separate array instance.
            /// </summary>
            static Kanten_SpanFuRoh_8er()
            {
                MaterialTyp = MatTyp_Korpus08er.item_FurniertSpanPlatteRoh08er;
                // Auswahlliste für Kantenmaterial
                itemList = new List<string>() {
                MaterialDefaults.NoneEntry        //kantenfarbeKeine
                }.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 9 mm] </summary>
        public static class Kanten_SpanSmLack_8er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            /// <summary>
            /// The lacquered 8er edge list also offers only NoneEntry.
            /// </summary>
            static Kanten_SpanSmLack_8er()
            {
                MaterialTyp = MatTyp_Korpus08er.item_FurniertSpanPlatteSmLack08er;
                // Auswahlliste für Kantenmaterial
                itemList = new List<string>() {
                MaterialDefaults.NoneEntry        //kantenfarbeKeine
                }.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [MDF 8 mm] </summary>
        public static class Kanten_MDF_8er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            /// <summary>
            /// The MDF 8er edge list offers only NoneEntry, without the primer entries that the
            /// thicker MDF edge lists add.
            /// </summary>
            static Kanten_MDF_8er()
            {
                MaterialTyp = MatTyp_Korpus08er.item_MDF08er;
                // Auswahlliste für Kantenmaterial
                itemList = new List<string>() {
                MaterialDefaults.NoneEntry        //kantenfarbeKeine
                }.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Sondermaterial Kategorie 8mm] </summary>
        public static class Kanten_Sondermaterial_8er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            /// <summary>
            /// The only 8er edge list with more than one entry.
            /// </summary>
            static Kanten_Sondermaterial_8er()
            {
                MaterialTyp = MatTyp_Korpus08er.item_Sondermaterial08er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                // NoneEntry and DecorEntry are added before any board key, which keeps them at
                // indexes 0 and 1 as in the other multi-entry edge lists.
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Reading Platten_Sondermaterial_08er.itemList builds that list if nothing has
                // built it yet. Example: special keys S1 and S2 give [keine, Dekorgleich, S1, S2];
                // with no special boards the result is just the two shared entries.
                itemListTemp.AddRange(Platten_Sondermaterial_08er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion KantenMaterial_8er -

        #region PlattenMaterial_16er -

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 16 mm] </summary>
        public static class Platten_DBMS_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_DBMS_16er()
            {
                // From here on the 16er lists copy their MaterialTyp from MatTyp_Korpus16er.
                MaterialTyp = MatTyp_Korpus16er.item_DekorSpanPlatte16er;
                StdItem = "KS-WEISS-MP";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // 16er filters test Body.Width instead of Header.Width. The groups filter
                    // independently, so a board with several nonzero width fields is listed in
                    // several groups.
                    if (item.Value.Footer == "DecoBoard" && item.Value.Body.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                // Triggers Platten_Sondermaterial_16er and appends its keys after the decor keys.
                itemListTemp.AddRange(Platten_Sondermaterial_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte roh 16 mm] </summary>
        public static class Platten_SpanFuRoh_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanFuRoh_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_FurniertSpanPlatteRoh16er;
                StdItem = "FU-EICHE-EURO-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Raw veneer boards of the 16er group: Footer "Span furniert roh" and a
                    // nonzero Body.Width.
                    if (item.Value.Footer == "Span furniert roh" && item.Value.Body.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 16 mm] </summary>
        public static class Platten_SpanSmLack_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanSmLack_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_FurniertSpanPlatteSmLack16er;
                StdItem = "FU-EICHE-EURO-SM-LACK";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Lacquered veneer boards of the 16er group, kept only when Body.Width is
                    // nonzero.
                    if (item.Value.Footer == "Span furniert seidenmatt lackiert" && item.Value.Body.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [MDF 16 mm] </summary>
        public static class Platten_MDF_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_MDF_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_MDF16er;
                StdItem = "MDF-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // MDF boards of the 16er group. This list is read by no edge list in this
                    // class.
                    if (item.Value.Footer == "MDF" && item.Value.Body.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Sondermaterial Kategorie 16mm] </summary>
        public static class Platten_Sondermaterial_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            /// <summary>
            /// The base list of the 16er group; it reads only the catalog.
            /// </summary>
            static Platten_Sondermaterial_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_Sondermaterial16er;
                StdItem = "SONDERMAT1";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Requires Footer "Sondermaterial" and a nonzero Body.Width. A catalog entry
                    // has one Footer, so its key can land either here or in a family list of this
                    // group, but not in both.
                    if (item.Value.Footer == "Sondermaterial" && item.Value.Body.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                // Every other 16er board list and the 16er special and MDF edge lists end with
                // these keys.
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion PlattenMaterial_16er -

        #region KantenMaterial_16er -

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 16 mm] </summary>
        public static class Kanten_DBMS_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            /// <summary>
            /// The first edge list that adds board keys after the two shared entries.
            /// </summary>
            static Kanten_DBMS_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_DekorSpanPlatte16er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Appends the full decor board list, which already ends with the special keys,
                // giving NoneEntry, DecorEntry, decor keys, special keys. Example: decor A, B and
                // special S give [keine, Dekorgleich, A, B, S]. Building this triggers
                // Platten_DBMS_16er, which in turn triggers Platten_Sondermaterial_16er.
                itemListTemp.AddRange(Platten_DBMS_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte roh 16 mm] </summary>
        public static class Kanten_SpanFuRoh_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_SpanFuRoh_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_FurniertSpanPlatteRoh16er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // The raw veneer edge list reuses the raw veneer board list, so every board
                // offered for the panel is also offered as an edge, after the two shared entries.
                itemListTemp.AddRange(Platten_SpanFuRoh_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 16 mm] </summary>
        public static class Kanten_SpanSmLack_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_SpanSmLack_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_FurniertSpanPlatteSmLack16er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Same pattern for lacquered veneer: the two shared entries, then the lacquered
                // board keys, then the special keys.
                itemListTemp.AddRange(Platten_SpanSmLack_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [MDF 16 mm] </summary>
        public static class Kanten_MDF_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_MDF_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_MDF16er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich
                // Primer foil and the primer edge are added only in the MDF edge lists, right
                // after the two shared entries.
                itemListTemp.Add(MaterialDefaults.PrimerFoilEntry);      //kantenfarbeGrundierFolie
                itemListTemp.Add(MaterialDefaults.PrimerEdgeEntry);      //kantenfarbeABS2mmGrundierHolzart
                // Unlike the decor and veneer edge lists, this one appends only the
                // special-material keys and not Platten_MDF_16er, so MDF board keys are not edge
                // choices. Example: special S gives [keine, Dekorgleich, Grundierfolie,
                // 2MM-ABS-Grundierkante, S].
                itemListTemp.AddRange(Platten_Sondermaterial_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Sondermaterial Kategorie 16mm] </summary>
        public static class Kanten_Sondermaterial_16er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_Sondermaterial_16er()
            {
                MaterialTyp = MatTyp_Korpus16er.item_Sondermaterial16er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Special edges are the two shared entries followed by the 16er special board
                // keys.
                itemListTemp.AddRange(Platten_Sondermaterial_16er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion KantenMaterial_16er -

        #region PlattenMaterial_19er -

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 19 mm] </summary>
        public static class Platten_DBMS_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            /// <summary>
            /// The 19er board lists copy their MaterialTyp from MatTyp_Korpus19er, not from
            /// MatTyp_Front19er, although the texts are equal.
            /// </summary>
            static Platten_DBMS_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                StdItem = "KS-WEISS-MP";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // The 19er filters test Sidebar.Width; otherwise the rules match the 16er
                    // decor list.
                    if (item.Value.Footer == "DecoBoard" && item.Value.Sidebar.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte roh 19 mm] </summary>
        public static class Platten_SpanFuRoh_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanFuRoh_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_FurniertSpanPlatteRoh19er;
                StdItem = "FU-EICHE-EURO-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    if (item.Value.Footer == "Span furniert roh" && item.Value.Sidebar.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                // Appends the 19er special keys after the raw veneer keys, which builds
                // Platten_Sondermaterial_19er first.
                itemListTemp.AddRange(Platten_Sondermaterial_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 19 mm] </summary>
        public static class Platten_SpanSmLack_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanSmLack_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_FurniertSpanPlatteSmLack19er;
                StdItem = "FU-EICHE-EURO-SM-LACK";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    if (item.Value.Footer == "Span furniert seidenmatt lackiert" && item.Value.Sidebar.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [MDF 19 mm] </summary>
        public static class Platten_MDF_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_MDF_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_MDF19er;
                StdItem = "MDF-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // MDF boards of the 19er group, read through Sidebar.Width.
                    if (item.Value.Footer == "MDF" && item.Value.Sidebar.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Sondermaterial Kategorie 19mm] </summary>
        public static class Platten_Sondermaterial_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_Sondermaterial_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_Sondermaterial19er;
                StdItem = "SONDERMAT1";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // The base list of the 19er group: Footer "Sondermaterial" with a nonzero
                    // Sidebar.Width, and no tail appended.
                    if (item.Value.Footer == "Sondermaterial" && item.Value.Sidebar.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion PlattenMaterial_19er -

        #region KantenMaterial_19er -

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 19 mm] </summary>
        public static class Kanten_DBMS_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_DBMS_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_DekorSpanPlatte19er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Decor edge choices for 19er: the two shared entries, then the decor keys, then
                // the special keys inherited from Platten_DBMS_19er.
                itemListTemp.AddRange(Platten_DBMS_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte roh 19 mm] </summary>
        public static class Kanten_SpanFuRoh_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_SpanFuRoh_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_FurniertSpanPlatteRoh19er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Raw veneer edge choices mirror the raw veneer board list, shifted by two
                // positions.
                itemListTemp.AddRange(Platten_SpanFuRoh_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 19 mm] </summary>
        public static class Kanten_SpanSmLack_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_SpanSmLack_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_FurniertSpanPlatteSmLack19er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                itemListTemp.AddRange(Platten_SpanSmLack_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [MDF 19 mm] </summary>
        public static class Kanten_MDF_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_MDF_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_MDF19er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich
                itemListTemp.Add(MaterialDefaults.PrimerFoilEntry);      //kantenfarbeGrundierFolie
                itemListTemp.Add(MaterialDefaults.PrimerEdgeEntry);      //kantenfarbeABS2mmGrundierHolzart
                // As with 16er, the MDF edge list for 19er takes only the special keys after the
                // four fixed entries, so the first catalog key sits at index 4.
                itemListTemp.AddRange(Platten_Sondermaterial_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Sondermaterial Kategorie 19mm] </summary>
        public static class Kanten_Sondermaterial_19er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_Sondermaterial_19er()
            {
                MaterialTyp = MatTyp_Korpus19er.item_Sondermaterial19er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Special edge choices for 19er: the two shared entries, then the 19er special
                // board keys.
                itemListTemp.AddRange(Platten_Sondermaterial_19er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion KantenMaterial_19er -

        #region PlattenMaterial_30er -

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 25-28 mm] </summary>
        public static class Platten_DBMS_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_DBMS_30er()
            {
                // The 30er lists take their MaterialTyp from MatTyp_Korpus30er, whose texts name
                // 25-29 mm boards.
                MaterialTyp = MatTyp_Korpus30er.item_DekorSpanPlatte30er;
                StdItem = "KS-WEISS-MP";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // The 30er filters test Summary.Width.
                    if (item.Value.Footer == "DecoBoard" && item.Value.Summary.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_30er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte roh 29 mm] </summary>
        public static class Platten_SpanFuRoh_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanFuRoh_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_FurniertSpanPlatteRoh30er;
                StdItem = "FU-EICHE-EURO-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    if (item.Value.Footer == "Span furniert roh" && item.Value.Summary.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                // Appends the 30er special keys; the raw veneer keys stay first, in catalog order.
                itemListTemp.AddRange(Platten_Sondermaterial_30er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 29 mm] </summary>
        public static class Platten_SpanSmLack_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanSmLack_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_FurniertSpanPlatteSmLack30er;
                StdItem = "FU-EICHE-EURO-SM-LACK";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    if (item.Value.Footer == "Span furniert seidenmatt lackiert" && item.Value.Summary.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_30er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [MDF 25 mm] </summary>
        public static class Platten_MDF_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_MDF_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_MDF30er;
                StdItem = "MDF-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // MDF boards of the 30er group; MaterialTyp here is the 25 mm MDF text.
                    if (item.Value.Footer == "MDF" && item.Value.Summary.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_30er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Sondermaterial Kategorie 30mm] </summary>
        public static class Platten_Sondermaterial_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_Sondermaterial_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_Sondermaterial30er;
                StdItem = "SONDERMAT1";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // The base list of the 30er group, built from the catalog alone with
                    // Summary.Width as the width test.
                    if (item.Value.Footer == "Sondermaterial" && item.Value.Summary.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion PlattenMaterial_30er -

        #region KantenMaterial_30er -

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 25-28 mm] </summary>
        public static class Kanten_DBMS_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_DBMS_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_DekorSpanPlatte30er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Decor edge list for 30er: the two shared entries, then the full 30er decor board
                // list, including its special tail.
                itemListTemp.AddRange(Platten_DBMS_30er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte roh 29 mm] </summary>
        public static class Kanten_SpanFuRoh_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_SpanFuRoh_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_FurniertSpanPlatteRoh30er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                itemListTemp.AddRange(Platten_SpanFuRoh_30er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 29 mm] </summary>
        public static class Kanten_SpanSmLack_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_SpanSmLack_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_FurniertSpanPlatteSmLack30er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                itemListTemp.AddRange(Platten_SpanSmLack_30er.itemList);
                // Lacquered veneer edge list for 30er, built from Platten_SpanSmLack_30er in the
                // same way.
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [MDF 25 mm] </summary>
        public static class Kanten_MDF_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_MDF_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_MDF30er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich
                itemListTemp.Add(MaterialDefaults.PrimerFoilEntry);      //kantenfarbeGrundierFolie
                itemListTemp.Add(MaterialDefaults.PrimerEdgeEntry);      //kantenfarbeABS2mmGrundierHolzart
                // The 30er MDF edge list again appends only the special keys after the four fixed
                // entries.
                itemListTemp.AddRange(Platten_Sondermaterial_30er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Sondermaterial Kategorie 30mm] </summary>
        public static class Kanten_Sondermaterial_30er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_Sondermaterial_30er()
            {
                MaterialTyp = MatTyp_Korpus30er.item_Sondermaterial30er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Special edge choices for 30er: the two shared entries, then the 30er special
                // board keys.
                itemListTemp.AddRange(Platten_Sondermaterial_30er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion KantenMaterial_30er -

        #region PlattenMaterial_40er -

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 38 mm] </summary>
        public static class Platten_DBMS_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_DBMS_40er()
            {
                // The 40er lists take their MaterialTyp from MatTyp_Korpus40er.
                MaterialTyp = MatTyp_Korpus40er.item_DekorSpanPlatte40er;
                StdItem = "KS-WEISS-MP";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // The 40er filters test Notes.Width, the same field that the work-top lists
                    // further down use.
                    if (item.Value.Footer == "DecoBoard" && item.Value.Notes.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte roh 39 mm] </summary>
        public static class Platten_SpanFuRoh_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanFuRoh_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_FurniertSpanPlatteRoh40er;
                StdItem = "FU-EICHE-EURO-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    if (item.Value.Footer == "Span furniert roh" && item.Value.Notes.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                // Raw veneer 40er keys, followed by the 40er special keys.
                itemListTemp.AddRange(Platten_Sondermaterial_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 39 mm] </summary>
        public static class Platten_SpanSmLack_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_SpanSmLack_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_FurniertSpanPlatteSmLack40er;
                StdItem = "FU-EICHE-EURO-SM-LACK";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    if (item.Value.Footer == "Span furniert seidenmatt lackiert" && item.Value.Notes.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [MDF 38 mm] </summary>
        public static class Platten_MDF_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_MDF_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_MDF40er;
                StdItem = "MDF-ROH";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // MDF boards of the 40er group, kept only when Notes.Width is nonzero.
                    if (item.Value.Footer == "MDF" && item.Value.Notes.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemListTemp.AddRange(Platten_Sondermaterial_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Plattenmaterial für die Positon in der Iso-Bemaßung gemäß dem MaterialTyp [Sondermaterial Kategorie 40mm] </summary>
        public static class Platten_Sondermaterial_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            public static string StdItem;
            static Platten_Sondermaterial_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_Sondermaterial40er;
                StdItem = "SONDERMAT1";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // The base list of the 40er group; an empty result leaves every 40er board
                    // list without a special tail.
                    if (item.Value.Footer == "Sondermaterial" && item.Value.Notes.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion PlattenMaterial_40er -

        #region KantenMaterial_40er -

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Pfleiderer Dekorspanplatte 38 mm] </summary>
        public static class Kanten_DBMS_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_DBMS_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_DekorSpanPlatte40er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Decor edge list for 40er: [keine, Dekorgleich] followed by the whole of
                // Platten_DBMS_40er.itemList.
                itemListTemp.AddRange(Platten_DBMS_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte roh 39 mm] </summary>
        public static class Kanten_SpanFuRoh_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_SpanFuRoh_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_FurniertSpanPlatteRoh40er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                itemListTemp.AddRange(Platten_SpanFuRoh_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Furnierte Spanplatte sm lackiert 39 mm] </summary>
        public static class Kanten_SpanSmLack_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_SpanSmLack_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_FurniertSpanPlatteSmLack40er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                itemListTemp.AddRange(Platten_SpanSmLack_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [MDF 38 mm] </summary>
        public static class Kanten_MDF_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_MDF_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_MDF40er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich
                itemListTemp.Add(MaterialDefaults.PrimerFoilEntry);      //kantenfarbeGrundierFolie
                itemListTemp.Add(MaterialDefaults.PrimerEdgeEntry);      //kantenfarbeABS2mmGrundierHolzart
                // The four fixed entries, then the 40er special keys; Platten_MDF_40er is not read
                // here.
                itemListTemp.AddRange(Platten_Sondermaterial_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Kantenmaterial gemäß dem MaterialTyp [Sondermaterial Kategorie 40mm] </summary>
        public static class Kanten_Sondermaterial_40er
        {
            public static string MaterialTyp;
            public static string[] itemList;
            static Kanten_Sondermaterial_40er()
            {
                MaterialTyp = MatTyp_Korpus40er.item_Sondermaterial40er;
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Special edge choices for 40er: the two shared entries, then the 40er special
                // board keys.
                itemListTemp.AddRange(Platten_Sondermaterial_40er.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion KantenMaterial_40er -

        #region Positionen, aber nur mit Plattenmaterial, hier aber komplett anders ohne Kantenmaterial nur für Sonderzeile

        /// <summary> beinhaltet die Auswahl an Arbeitsplatten-Plattenmaterial für die Positon in der Sonderzeile: QuadraProfil 600 mm </summary>
        public static class Platten_Arbeitsplatten_QuadraProfil600
        {
            /// <summary>
            /// The work-top list has no MaterialTyp and no special-material tail, unlike the
            /// thickness-group board lists.
            /// </summary>
            public static string[] itemList;
            public static string StdItem;
            static Platten_Arbeitsplatten_QuadraProfil600()
            {
                // Default key for this work top. The literal contains ß, and == compares
                // ordinally, so a catalog key spelled with "ss" would not count as equal.
                StdItem = "U11026SD-KRISTALLWEIß-AP600";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Work-top boards are chosen by Footer "APQuadraProf600" and a nonzero
                    // Notes.Width.
                    if (item.Value.Footer == "APQuadraProf600" && item.Value.Notes.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                // Holds only the matching catalog keys, in enumeration order; it is an empty array
                // when none match.
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Arbeitsplatten-Kantenmaterial für die Positon in der Sonderzeile: QuadraProfil 600 mm </summary>
        public static class Kanten_Arbeitsplatten_QuadraProfil600
        {
            public static string[] itemList;
            static Kanten_Arbeitsplatten_QuadraProfil600()
            {
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Edge choices for this work top are the two shared entries followed by the
                // work-top board keys, which builds the 600 board list first.
                itemListTemp.AddRange(Platten_Arbeitsplatten_QuadraProfil600.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Arbeitsplatten-Plattenmaterial für die Positon in der Sonderzeile: QuadraProfil 900 mm </summary>
        public static class Platten_Arbeitsplatten_QuadraProfil900
        {
            public static string[] itemList;
            public static string StdItem;
            static Platten_Arbeitsplatten_QuadraProfil900()
            {
                // Default key for the 900 variant. This class differs from the 600 list only in
                // this literal and in the Footer text.
                StdItem = "U11026SD-KRISTALLWEIß-AP900";
                List<string> itemListTemp = new List<string>();
                foreach (KeyValuePair<string, ReportLayout> item in BoardCatalog.GetBoards())
                {
                    // Requires Footer "APQuadraProf900" and a nonzero Notes.Width.
                    if (item.Value.Footer == "APQuadraProf900" && item.Value.Notes.Width != 0)
                    { itemListTemp.Add(item.Key); }
                }
                itemList = itemListTemp.ToArray();
            }
        }

        /// <summary> beinhaltet die Auswahl an Arbeitsplatten-Kantenmaterial für die Positon in der Sonderzeile: QuadraProfil 900 mm </summary>
        public static class Kanten_Arbeitsplatten_QuadraProfil900
        {
            public static string[] itemList;
            static Kanten_Arbeitsplatten_QuadraProfil900()
            {
                // Auswahlliste für Kantenmaterial
                List<string> itemListTemp = new List<string>();
                itemListTemp.Add(MaterialDefaults.NoneEntry);      //kantenfarbeKeine
                itemListTemp.Add(MaterialDefaults.DecorEntry);      //kantenfarbeDekoGleich/K30110
                // Builds Platten_Arbeitsplatten_QuadraProfil900 if needed and appends its keys
                // after NoneEntry and DecorEntry.
                itemListTemp.AddRange(Platten_Arbeitsplatten_QuadraProfil900.itemList);
                itemList = itemListTemp.ToArray();
            }
        }

        #endregion Positionen, aber nur mit Plattenmaterial, hier aber komplett anders ohne Kantenmaterial nur für Sonderzeile

        #region AluRahmen für Möbelfronten: Profile, Profilfarbe, Füllungen

        /// <summary>
        /// Profile choices for aluminium-frame fronts. Each field keeps its text, and itemList
        /// gives the three in a fixed order.
        /// </summary>
        public static class AluRahmen_Profile_Möbelfronten
        {
            public static string[] itemList;
            public static string Profil_P20;
            public static string Profil_P50_mitDichtung;
            public static string Profil_P50_Steg;

            static AluRahmen_Profile_Möbelfronten()
            {
                Profil_P20 = "Profil P20";
                Profil_P50_mitDichtung = "Profil P50 mit Feuchtigkeitsdichtung";
                Profil_P50_Steg = "Profil P50 Steg";

                // The three profile texts in declaration order.
                itemList = new string[] {
                    Profil_P20,
                    Profil_P50_mitDichtung,
                    Profil_P50_Steg
                };
            }
        }

        /// <summary>
        /// Two profile colours. itemList is built after both fields are set, so neither entry is
        /// null.
        /// </summary>
        public static class AluRahmen_ProfilFarbe_Möbelfronten
        {
            public static string[] itemList;
            public static string SilberEloxiert;
            public static string EdelstahlOptik;

            static AluRahmen_ProfilFarbe_Möbelfronten()
            {
                SilberEloxiert = "silber-eloxiert";
                EdelstahlOptik = "Edelstahloptik";

                itemList = new string[] {
                    SilberEloxiert,
                    EdelstahlOptik
                };
            }
        }

        /// <summary>
        /// Unlike most classes here, the glass fills are const fields. Their values are compiled
        /// into any code that references them, so a changed text takes effect only where that code
        /// is rebuilt. itemList still needs a static constructor because an array cannot be const.
        /// </summary>
        public static class AluRahmen_Füllungen_Möbelfronten
        {
            public const string Klarglas_Float = "Klarglas Float";
            public const string Klarglas_ESG = "Klarglas ESG";
            public const string Satinato_Float = "Satinato Float";
            public const string Satinato_ESG = "Statinato ESG";
            public const string Masterpoint_Float = "Masterpoint Float";
            public const string Masterpoint_ESG = "Masterpoint ESG";
            public const string Mastercarre_Float = "Mastercarre Float";
            public const string Mastercarre_ESG = "Mastercarre ESG";
            public const string Spiegel = "Spiegel";
            public const string Lacobel_RAL9010 = "Lacobel Soft White RAL 9010";
            public const string Lacobel_RAL9005 = "Lacobel Black Classic RAL 9005";
            public const string Lacobel_RAL9006 = "Lacobel Metal Grey RAL 9006";
            public const string Lacobel_RAL7035 = "Lacobel Classic Grey RAL 7035";
            public const string Lacobel_RAL3004 = "Lacobel Dark Red RAL 3004";
            public const string Lacobel_REF5001 = "Lacobel Blue Petrol REF 5001";
            public const string Lacobel_REF1604 = "Lacobel Pastel Green REF 1604";
            public const string Lacobel_RAL2001 = "Lacobel Classic Orange RAL 2001";
            public const string Lacobel_REF1603 = "Lacobel Blue Pastel REF 1603";
            public const string Lacobel_REF1164 = "Lacobel Luminous Green REF 1164";
            public const string Lacobel_REF1586 = "Lacobel Luminous Red REF 1586";
            public const string Lacobel_RAL1015 = "Lacobel Beige Light RAL 1015";
            public const string Lacobel_REF1014 = "Lacobel Beige Classic REF 1014";
            public const string Lacobel_REF1236 = "Lacobel Brown Light REF 1236";
            public const string Lacobel_REF7013 = "Lacobel Brown Natural REF 7013";
            public const string Lacobel_REF7016 = "Lacobel Anthracite Aut. REF 7016";
            public const string Lacobel_REF8017 = "Lacobel Brown Dark REF 8017";
            public const string Lacobel_REF0627_Weißglas = "Lacobel Taube Metal REF 0627 (Weißglasbasis)";
            public const string Lacobel_RAL1013_Weißglas = "Lacobel Pearl white RAL 1013 (Weißglasbasis)";
            public const string Lacobel_REF7000_Weißglas = "Lacobel Blue Shadow REF 7000 (Weißglasbasis)";
            public const string Lacobel_REF1023_Weißglas = "Lacobel Yellow Rich REF 1023 (Weißglasbasis)";
            public const string Lacobel_RAL9003_Weißglas = "Lacobel Optiwhite RAL 9003 (Weißglasbasis)";

            public static string[] itemList;

            static AluRahmen_Füllungen_Möbelfronten()
            {
                // Lists all 31 constants in declaration order: the nine from Klarglas_Float to
                // Spiegel first, then the 17 coloured glass entries, then the 5 on a white-glass
                // base. Switching to the constants does not change their order.
                itemList = new string[] {
                    Klarglas_Float,
                    Klarglas_ESG,
                    Satinato_Float,
                    Satinato_ESG,
                    Masterpoint_Float,
                    Masterpoint_ESG,
                    Mastercarre_Float,
                    Mastercarre_ESG,
                    Spiegel,
                    Lacobel_RAL9010,
                    Lacobel_RAL9005,
                    Lacobel_RAL9006,
                    Lacobel_RAL7035,
                    Lacobel_RAL3004,
                    Lacobel_REF5001,
                    Lacobel_REF1604,
                    Lacobel_RAL2001,
                    Lacobel_REF1603,
                    Lacobel_REF1164,
                    Lacobel_REF1586,
                    Lacobel_RAL1015,
                    Lacobel_REF1014,
                    Lacobel_REF1236,
                    Lacobel_REF7013,
                    Lacobel_REF7016,
                    Lacobel_REF8017,
                    Lacobel_REF0627_Weißglas,
                    Lacobel_RAL1013_Weißglas,
                    Lacobel_REF7000_Weißglas,
                    Lacobel_REF1023_Weißglas,
                    Lacobel_RAL9003_Weißglas
                };
            }
        }
        #endregion AluRahmen für Möbelfronten: Profile, Profilfarbe, Füllungen

        #region Schubkasten-Zubehör -

        // Auswahllisten für die Einstellungen der Schubkasten

        public static class SchubkastenTyp
        {
            /// <summary>
            /// The //0 to //4 markers in the constructor give the positions, so code that stores an
            /// index instead of the text depends on this order.
            /// </summary>
            public static string[] itemList;
            public static string item_blum_antaro;
            public static string item_blum_Legrabox;
            public static string item_DekorSpanLade;
            public static string item_MassivHolzLade;
            public static string item_NurBlende;

            /// <summary>
            /// Sets the five drawer-type texts and then builds itemList from them, so the array
            /// holds no nulls.
            /// </summary>
            static SchubkastenTyp()
            {
                item_blum_antaro = "TANDEMBOX antaro";
                item_blum_Legrabox = "LEGRABOX";
                item_DekorSpanLade = "Dekorspanlade";
                item_MassivHolzLade = "Massivholzlade gezinkt";
                item_NurBlende = "Nur Blende";

                itemList = new string[] {
                    item_blum_antaro, //0
                    item_blum_Legrabox, //1
                    item_DekorSpanLade, //2
                    item_MassivHolzLade, //3
                    item_NurBlende//4
                };
            }
        }

        /// <summary>
        /// Two drawer-runner options, at index 0 and 1.
        /// </summary>
        public static class SchubkastenFührung
        {
            public static string[] itemList;
            public static string item_blumotion;
            public static string item_TipOn;

            static SchubkastenFührung()
            {
                item_blumotion = "Mit Dämpfung BLUMOTION";
                item_TipOn = "Grifflos TIP-ON";

                itemList = new string[] {
                    item_blumotion, //0
                    item_TipOn //1
                };
            }
        }

        /// <summary>
        /// Three decor colours for the chipboard drawer, in the order white, silver, black.
        /// </summary>
        public static class SchubkastenDekorSpanLadenDekor
        {
            public static string[] itemList;
            public static string item_DekorLadeFarbe_weiss;
            public static string item_DekorLadeFarbe_silber;
            public static string item_DekorLadeFarbe_schwarz;

            static SchubkastenDekorSpanLadenDekor()
            {
                item_DekorLadeFarbe_weiss = "weiss miniperl";
                item_DekorLadeFarbe_silber = "silber miniperl";
                item_DekorLadeFarbe_schwarz = "schwarz miniperl";

                itemList = new string[] {
                    item_DekorLadeFarbe_weiss, //0
                    item_DekorLadeFarbe_silber, //1
                    item_DekorLadeFarbe_schwarz //2
                };
            }
        }

        /// <summary>
        /// Holds the same two texts as SchubkastenMHLadenTyp, so equal strings cannot show which of
        /// the two lists a stored value came from.
        /// </summary>
        public static class SchubkastenblumAntaroLadenTyp
        {
            public static string[] itemList;
            public static string item_FrontLade;
            public static string item_InnenLade;

            static SchubkastenblumAntaroLadenTyp()
            {
                item_FrontLade = "Frontlade";
                item_InnenLade = "Innenlade";

                itemList = new string[] {
                    item_FrontLade, //0
                    item_InnenLade //1
                };
            }
        }

        /// <summary>
        /// Front and inner drawer choices for the solid-wood drawer, laid out like the list above.
        /// </summary>
        public static class SchubkastenMHLadenTyp
        {
            public static string[] itemList;
            public static string item_FrontLade;
            public static string item_InnenLade;

            static SchubkastenMHLadenTyp()
            {
                item_FrontLade = "Frontlade";
                item_InnenLade = "Innenlade";

                itemList = new string[] {
                    item_FrontLade, //0
                    item_InnenLade //1
                };
            }
        }

        /// <summary>
        /// Four wood species for the solid-wood drawer, at indexes 0 to 3.
        /// </summary>
        public static class SchubkastenMHLadenHolzart
        {
            public static string[] itemList;
            public static string item_Buche;
            public static string item_Eiche;
            public static string item_Ahorn;
            public static string item_Nuss;

            static SchubkastenMHLadenHolzart()
            {
                item_Buche = "Buche";
                item_Eiche = "Eiche";
                item_Ahorn = "Ahorn";
                item_Nuss = "Ami-Nuss (max. 10% Splintanteil)";

                itemList = new string[] {
                    item_Buche, //0
                    item_Eiche, //1
                    item_Ahorn, //2
                    item_Nuss //3
                };
            }
        }

        /// <summary>
        /// Handle options. Index 0 is the text "ohne", which KorpusVerbinder and
        /// AnschlagPufferEingebohrt also use.
        /// </summary>
        public static class SchubkastenMHLadenGriff
        {
            public static string[] itemList;
            public static string item_ohne;
            public static string item_C;
            public static string item_EnglZug;

            static SchubkastenMHLadenGriff()
            {
                item_ohne = "ohne";
                item_C = "C";
                item_EnglZug = "E-Zug";

                itemList = new string[] {
                    item_ohne, //0
                    item_C, //1
                    item_EnglZug //2
                };
            }
        }

        /// <summary>
        /// Two front-stop options: overlay first, inset second.
        /// </summary>
        public static class FrontAnschlag
        {
            public static string[] itemList;
            public static string item_Vorliegend;
            public static string item_Einliegend;

            static FrontAnschlag()
            {
                item_Vorliegend = "Vorliegend";
                item_Einliegend = "Einliegend";

                itemList = new string[] {
                    item_Vorliegend, //0
                    item_Einliegend //1
                };
            }
        }

        /// <summary>
        /// Two front constructions: board material at index 0, aluminium frame at index 1.
        /// </summary>
        public static class FrontAusführung
        {
            public static string[] itemList;
            public static string item_PlattenWerkstoff;
            public static string item_AluRahmen;

            static FrontAusführung()
            {
                item_PlattenWerkstoff = "Plattenwerkstoff";
                item_AluRahmen = "Alurahmen";

                itemList = new string[] {
                    item_PlattenWerkstoff, //0
                    item_AluRahmen //1
                };
            }
        }

        /// <summary>
        /// Three flap options. The first is a flap without a fitting; the other two are lift
        /// fittings.
        /// </summary>
        public static class KlappenTyp
        {
            public static string[] itemList;
            public static string item_KlappeOhneBeschlag;
            public static string item_LiftAdvancedHK;
            public static string item_Lift;

            static KlappenTyp()
            {
                item_KlappeOhneBeschlag = "Nur Klappe, ohne Klappenbeschlag";
                item_LiftAdvancedHK = "Hettich Lift Advanced HK";
                item_Lift = "Hettich Lift 75°";

                itemList = new string[] {
                    item_KlappeOhneBeschlag,
                    item_LiftAdvancedHK,
                    item_Lift
                };
            }
        }

        #endregion Schubkasten-Zubehör -

        #region Topfbänder

        /// <summary>
        /// Hinge texts shared by four lists that choose different subsets and orders. The same text
        /// can sit at different indexes depending on the list, so a stored index is valid only for
        /// the list it came from.
        /// </summary>
        public static class Topfbänder
        {
            // für FrontenGenerator
            public static string[] itemList_für_FrontenGenerator;

            // für Plattenwerkstoff
            public static string[] itemList_für_PlattenWerkStoff;
            /// <summary>
            /// The same five entries as itemList_für_PlattenWerkStoff, in the same order, plus the
            /// object hinge at index 5, so indexes 0 to 4 agree between the two lists.
            /// </summary>
            public static string[] itemList_für_PlattenWerkStoff_mitObjektband;

            // für AluRahmen
            public static string[] itemList_für_AluRahmen;

            /// <summary>
            /// The undamped 110° hinge; it is in both board-material lists and the generator list,
            /// but not in the aluminium-frame list.
            /// </summary>
            public static string item_TB_Intermat110_ohne_Dämpfung;
            public static string item_TB_Sensys165;
            public static string item_TB_PushToOpen110;
            public static string item_TB_PushToOpen165;
            public static string item_TB_Sensys110;
            public static string item_TB_Objektband_SelektaPro2000;
            /// <summary>
            /// "Ohne" starts only itemList_für_FrontenGenerator.
            /// </summary>
            public static string item_TB_ohne;
            /// <summary>
            /// The three drilling-only entries appear only in the generator list, at its end.
            /// </summary>
            public static string item_TB_NurBohrung_TH;
            public static string item_TB_NurBohrung_TB;
            public static string item_TB_NurBohrung_T35;

            /// <summary>
            /// All ten texts are assigned before any array is built, so none of the four lists
            /// holds a null.
            /// </summary>
            static Topfbänder()
            {
                item_TB_Sensys110 = "Mit Dämpfung Sensys 110°";
                item_TB_Sensys165 = "Mit Dämpfung Sensys Null-Einsprung 165°";
                item_TB_Intermat110_ohne_Dämpfung = "Ohne Dämpfung Intermat 110°";
                item_TB_PushToOpen110 = "Grifflos Push to open 110°";
                item_TB_PushToOpen165 = "Grifflos Push to open 165°";
                item_TB_Objektband_SelektaPro2000 = "Objektband Selekta Pro 2000 mit Zuhaltung";
                item_TB_ohne = "Ohne";
                item_TB_NurBohrung_TH = "TH nur Bohrung";
                item_TB_NurBohrung_TB = "TB nur Bohrung";
                item_TB_NurBohrung_T35 = "T35 nur Bohrung";

                // Five choices for board-material fronts: the two damped hinges, the undamped one,
                // then the two push-to-open hinges.
                itemList_für_PlattenWerkStoff = new string[] {
                    item_TB_Sensys110,
                    item_TB_Sensys165,
                    item_TB_Intermat110_ohne_Dämpfung,
                    item_TB_PushToOpen110,
                    item_TB_PushToOpen165
                };

                itemList_für_PlattenWerkStoff_mitObjektband = new string[] {
                    item_TB_Sensys110,
                    item_TB_Sensys165,
                    item_TB_Intermat110_ohne_Dämpfung,
                    item_TB_PushToOpen110,
                    item_TB_PushToOpen165,
                    item_TB_Objektband_SelektaPro2000
                };

                // Only two choices for aluminium frames: the damped 110° hinge and push-to-open
                // 110°.
                itemList_für_AluRahmen = new string[] {
                    item_TB_Sensys110,
                    item_TB_PushToOpen110
                };

                // Nine entries. The leading "Ohne" shifts the five shared hinges to indexes 1 to
                // 5, and the three drilling-only entries follow. The object hinge is not included.
                itemList_für_FrontenGenerator = new string[] {
                    item_TB_ohne,
                    item_TB_Sensys110,
                    item_TB_Sensys165,
                    item_TB_Intermat110_ohne_Dämpfung,
                    item_TB_PushToOpen110,
                    item_TB_PushToOpen165,
                    item_TB_NurBohrung_TH,
                    item_TB_NurBohrung_TB,
                    item_TB_NurBohrung_T35
                };
            }
        }

        #endregion Topfbänder

        #region Korpusverbinder -

        /// <summary>
        /// Cabinet connector choices, with and without rotated variants, plus the mapping between a
        /// connector and its rotated form.
        /// </summary>
        public static class KorpusVerbinder
        {
            /// <summary>
            /// Five plain connectors and no rotated variant; GibGedrehtenVerbinder checks a
            /// stripped name against this list.
            /// </summary>
            public static string[] itemList;
            /// <summary>
            /// Seven entries: each rotated variant follows its base, and "ohne" comes last.
            /// </summary>
            public static string[] itemList_mitGedreht;

            public static string item_NurDuebel;
            public static string item_DuebelUndRastex15;
            public static string item_DuebelUndRastex15_gedreht;
            public static string item_DuebelUndSchrauben;
            public static string item_VB35;
            public static string item_VB35_gedreht;
            public static string item_ohne;

            /// <summary>
            /// The same reference as item_NurDuebel, which is index 0 of both lists.
            /// </summary>
            public static string StdItem;

            static KorpusVerbinder()
            {
                item_NurDuebel = "nur Dübel";
                item_DuebelUndRastex15 = "Dübel und Rastex15";
                item_DuebelUndRastex15_gedreht = "Dübel und Rastex15_gedreht";
                item_DuebelUndSchrauben = "Dübel und 5mm Schraublöcher";
                item_VB35 = "VB35";
                item_VB35_gedreht = "VB35_gedreht";
                item_ohne = "ohne";

                StdItem = item_NurDuebel;

                itemList = new string[] {
                    item_NurDuebel,
                    item_DuebelUndRastex15,
                    item_DuebelUndSchrauben,
                    item_VB35,
                    item_ohne
                };
                itemList_mitGedreht = new string[] {
                    item_NurDuebel,
                    item_DuebelUndRastex15,
                    item_DuebelUndRastex15_gedreht,
                    item_DuebelUndSchrauben,
                    item_VB35,
                    item_VB35_gedreht,
                    item_ohne
                };
            }

            /// <summary>
            /// Returns the counterpart of a connector name: a rotated name maps to its base, a base
            /// name maps to its rotated name. The empty string means there is no counterpart. A
            /// null argument throws NullReferenceException at the EndsWith call.
            /// </summary>
            public static string GibGedrehtenVerbinder(string verbinderName)
            {
                string gedreht;

                // A name with the suffix is treated as rotated even when it is not in any list.
                // Example: "_gedreht" alone strips to "", which is not in itemList, so the result
                // is "".
                if (verbinderName.EndsWith("_gedreht") == true)
                {
                    // gedreht -->fd
                    gedreht = verbinderName.Substring(0, verbinderName.Length - "_gedreht".Length);

                    // The stripped name has to be in the five-entry itemList. Example:
                    // "VB35_gedreht" strips to "VB35", which is found, so "VB35" is returned.
                    foreach (string s in KorpusVerbinder.itemList)
                    {
                        if (s == gedreht) return gedreht;
                    }

                    // Reached when the stripped base is not a known connector.
                    return "";
                }
                else
                {
                    // fd -->gedreht
                    gedreht = verbinderName += "_gedreht";

                    // The += only changes the local parameter copy, not the caller's variable. The
                    // name with the suffix added is then looked up in itemList_mitGedreht.
                    // Example: "VB35" becomes "VB35_gedreht" and is returned; "nur Dübel" becomes
                    // "nur Dübel_gedreht", is not found, and gives "".
                    foreach (string s in KorpusVerbinder.itemList_mitGedreht)
                    {
                        if (s == gedreht) return gedreht;
                    }

                    // Covers every base without a rotated variant ("nur Dübel", "Dübel und 5mm
                    // Schraublöcher", "ohne") and any unknown name, including "".
                    return "";
                }
            }
        }

        #endregion Korpusverbinder -

        #region Bodenträgerschienen für 30er Kuchenstücke -

        /// <summary> Bodenträgerschienen 30er Kuchenstücke </summary>
        public static class Bodenträger
        {
            /// <summary>
            /// Three shelf-support rail choices.
            /// </summary>
            public static string[] itemList;
            public static string StdItem;

            /// <summary>
            /// StdItem is a separate literal equal in text to index 0, so comparing it with == to
            /// the first entry is true.
            /// </summary>
            static Bodenträger()
            {
                StdItem = "Duplo";
                itemList = new string[]{
                    "Duplo",
                    "Sekura6",
                    "VB35"
                };
            }
        }

        #endregion Bodenträgerschienen für 30er Kuchenstücke -

        #region Griffbearbeitung wird in einer separaten Zeile unterhalb der Front angelegt -

        /// <summary>
        /// A yes/no choice with "Nein" as the default, at index 1.
        /// </summary>
        public static class Griffbearbeitung_Einfügen
        {
            public static string[] itemList;
            public static string item_Ja;
            public static string item_Nein;
            public static string StdItem;

            static Griffbearbeitung_Einfügen()
            {
                item_Ja = "Ja";
                item_Nein = "Nein";

                // StdItem takes the reference of item_Nein before the array is built; that
                // position is index 1, not the first entry.
                StdItem = item_Nein;

                itemList = new string[] {
                    item_Ja,
                    item_Nein
                };
            }
        }

        #endregion Griffbearbeitung wird in einer separaten Zeile unterhalb der Front angelegt -

        #region Fachteiler_Bodenstärke -

        /// <summary>
        /// Two divider-thickness texts, given as an approximate 19 mm and a 25 - 30 mm range.
        /// </summary>
        public static class Fachteiler_Bodenstärke
        {
            public static string[] itemList;
            public static string item_19er;
            public static string item_30er;

            static Fachteiler_Bodenstärke()
            {
                item_19er = "ca. 19mm";
                item_30er = "25 - 30mm";

                itemList = new string[] {
                    item_19er,
                    item_30er
                };
            }
        }

        #endregion Fachteiler_Bodenstärke -

        #region Auswahllisten für Rückwandtyp in Abhängigkeit von der Plattenstärke

        /// <summary>
        /// Back-panel types for the 8er group, six entries; the 19er list reuses four of these
        /// texts.
        /// </summary>
        public static class RückwandTyp_8er
        {
            public static string[] itemList;
            public static string item_RwTyp_OhneRückwand;
            public static string item_RwTyp_Eingenutet;
            public static string item_RwTyp_EingenutetMitSchrankaufhänger;
            public static string item_RwTyp_StumpfAufschlagendOderEingenutet;
            public static string item_RwTyp_Eingefälzt;
            public static string item_RwTyp_StumpfAufschlagendOderEingefälzt;

            static RückwandTyp_8er()
            {
                item_RwTyp_OhneRückwand = "ohne Rückwand";
                item_RwTyp_Eingenutet = "eingenutet";
                item_RwTyp_EingenutetMitSchrankaufhänger = "eingenutet mit Schrankaufhänger";
                item_RwTyp_StumpfAufschlagendOderEingenutet = "Stumpf aufschlagend oder eingenutet";
                item_RwTyp_Eingefälzt = "eingefälzt";
                item_RwTyp_StumpfAufschlagendOderEingefälzt = "Stumpf aufschlagend oder eingefälzt";

                // Order: none, grooved, grooved with cabinet hanger, butt-fitted or grooved,
                // rebated, butt-fitted or rebated.
                itemList = new string[] {
                    item_RwTyp_OhneRückwand,
                    item_RwTyp_Eingenutet,
                    item_RwTyp_EingenutetMitSchrankaufhänger,
                    item_RwTyp_StumpfAufschlagendOderEingenutet,
                    item_RwTyp_Eingefälzt,
                    item_RwTyp_StumpfAufschlagendOderEingefälzt
                };
            }
        }

        /// <summary>
        /// Back-panel types for 19 mm boards. The rebated options of the 8er list are left out, and
        /// one option of its own is added.
        /// </summary>
        public static class RückwandTyp_19er
        {
            public static string[] itemList;
            public static string item_RwTyp_OhneRückwand;
            public static string item_RwTyp_Eingenutet;
            public static string item_RwTyp_EingenutetMitSchrankaufhänger;
            public static string item_RwTyp_StumpfAufschlagendOderEingenutet;
            public static string item_RwTyp_StumpfEinschlagendOderAufschlagend;

            static RückwandTyp_19er()
            {
                // Reading RückwandTyp_8er forces its static constructor to run first, so these
                // four fields get the same references as the 8er fields.
                item_RwTyp_OhneRückwand = MaterialDefaults.RückwandTyp_8er.item_RwTyp_OhneRückwand;
                item_RwTyp_Eingenutet = MaterialDefaults.RückwandTyp_8er.item_RwTyp_Eingenutet;
                item_RwTyp_EingenutetMitSchrankaufhänger = MaterialDefaults.RückwandTyp_8er.item_RwTyp_EingenutetMitSchrankaufhänger;
                item_RwTyp_StumpfAufschlagendOderEingenutet = MaterialDefaults.RückwandTyp_8er.item_RwTyp_StumpfAufschlagendOderEingenutet;
                // The only back-panel text defined in the 19er class; it is not in the 8er list.
                item_RwTyp_StumpfEinschlagendOderAufschlagend = "Stumpf ein- oder aufschlagend";

                // Five entries. The first four have the same positions as in the 8er list, so
                // indexes 0 to 3 mean the same option in both lists.
                itemList = new string[] {
                    item_RwTyp_OhneRückwand,
                    item_RwTyp_Eingenutet,
                    item_RwTyp_EingenutetMitSchrankaufhänger,
                    item_RwTyp_StumpfAufschlagendOderEingenutet,
                    item_RwTyp_StumpfEinschlagendOderAufschlagend
                };
            }
        }

        #endregion Auswahllisten für Rückwandtyp in Abhängigkeit von der Plattenstärke

        #region Puffer 8x2mm Austritt im Rückwandbereich

        /// <summary>
        /// The on/off choice for the drilled-in bumper, default-free.
        /// </summary>
        public static class AnschlagPufferEingebohrt
        {
            public static string[] itemList;
            public static string item_ohne;
            public static string item_mit;

            static AnschlagPufferEingebohrt()
            {
                item_ohne = "ohne";
                // The "with" entry holds the bumper description; "ohne" at index 0 means no
                // bumper.
                item_mit = "8x2mm transparent";

                itemList = new string[] {
                    item_ohne,
                    item_mit
                };
            }
        }

        #endregion Puffer 8x2mm Austritt im Rückwandbereich

        #endregion Platten- und Kantenmaterial Listen
    }
}
