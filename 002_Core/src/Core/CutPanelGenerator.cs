/*
 * Builds a rectangular cut panel (Zuschnitt) from user settings, with optional 5 mm hole rows. The
 * constructor creates every input control once: dimensions, thickness, a material pair and four
 * edge pulldowns per thickness class, grain direction and hole-row settings. Initialize then fills
 * Values with only the controls that apply to the current thickness and hole-row type. Finish
 * reads those selections, looks up the board and edge styles in BoardCatalog, and creates the
 * Panel3. It then adds hole-row BufferPanels or a warning PartInfo, and prunes boards left over
 * from earlier runs. DisplayName reads the board, edge styles and panel that the last Finish
 * stored.
 */
namespace Core
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    /// <summary>
    /// Implements IPlacementItem. Because it is marked Serializable, every field not excluded is
    /// part of its serialized state. That includes the control objects and the panel from the last
    /// Finish.
    /// </summary>
    [Serializable()] class CutPanelGenerator : IPlacementItem
    {
        #region privateFelder
        /// <summary>
        /// Header entry that Initialize always places first in Values, ahead of length, width and
        /// thickness.
        /// </summary>
        private SettingItem dimensionsGroup;              //Maße und Material
        private NumericInput lengthInput;                 //Länge:
        private NumericInput widthInput;                  //Breite:

        private PulldownControl thicknessBox;             //Dicke
        /// <summary>
        /// Finish and Initialize choose a branch by position in this array, not by the text. Index
        /// 0 selects the 08 controls, 1 the 16 controls, 2 the 19, 3 the 30 and 4 the 40.
        /// Reordering the entries changes which material and edge set each thickness uses.
        /// </summary>
        private string[] thicknessOptions;

        //Material Zusatz                      //wenn  08er bzw  16er bzw  19er bzw  30er bzw 40er
        private PulldownControl materialType08;           //MaterialTyp
        /// <summary>
        /// There is one type/material pair per thickness class. Only the pair matching the current
        /// thickness is added to Values by Initialize and read by Finish. The other pairs keep
        /// their selections in the background.
        /// </summary>
        private PulldownControl material08;               //Material

        private PulldownControl materialType16;           //MaterialTyp
        private PulldownControl material16;               //Material

        private PulldownControl materialType19;           //MaterialTyp
        private PulldownControl material19;               //Material

        private PulldownControl materialType30;           //MaterialTyp
        private PulldownControl material30;               //Material

        private PulldownControl materialType40;           //MaterialTyp
        private PulldownControl material40;               //Material
        private PulldownControl grainDirectionBox;        //MaserRichtung

        /// <summary>
        /// Only index 0 ("längs") gives grainCrosswise false in Finish. Any other current value,
        /// including one not in this array, gives true.
        /// </summary>
        private string[] grainDirectionOptions;
        /// <summary>
        /// Header entry Initialize adds between the grain direction and the edge pulldowns.
        /// </summary>
        private SettingItem edgeGroup;                    //Bekantung
        /// <summary>
        /// There are four edge pulldowns per thickness class, and each is tied to that class's
        /// material type control in the constructor. Finish reads only the set of the current
        /// thickness. It turns each selection into an ItemStyle through
        /// BoardCatalog.GetEdgeBanding.
        /// </summary>
        private PulldownControl edgeFront08;              //KanteVorne            wenn  08er
        private PulldownControl edgeBack08;               //KanteHinten
        private PulldownControl edgeLeft08;               //KanteLinks
        private PulldownControl edgeRight08;              //KanteRechts

        private PulldownControl edgeFront16;              //KanteVorne            wenn  16er
        private PulldownControl edgeBack16;               //KanteHinten
        private PulldownControl edgeLeft16;               //KanteLinks
        private PulldownControl edgeRight16;              //KanteRechts

        private PulldownControl edgeFront19;              //KanteVorne            wenn  19er
        private PulldownControl edgeBack19;               //KanteHinten
        private PulldownControl edgeLeft19;               //KanteLinks
        private PulldownControl edgeRight19;              //KanteRechts

        private PulldownControl edgeFront30;              //KanteVorne            wenn  30er
        private PulldownControl edgeBack30;               //KanteHinten
        private PulldownControl edgeLeft30;               //KanteLinks
        private PulldownControl edgeRight30;              //KanteRechts

        private PulldownControl edgeFront40;              //KanteVorne            wenn  40er
        private PulldownControl edgeBack40;               //KanteHinten
        private PulldownControl edgeLeft40;               //KanteLinks
        private PulldownControl edgeRight40;              //KanteRechts

        private SettingItem holeRowGroup;                 //5 mm Lochreihe

        /// <summary>
        /// Index 0 means no hole row. Index 1 drills on Side.Top, index 2 on Side.Standard, and
        /// index 3 on both. Finish and Initialize compare against these entries, so their order
        /// carries the meaning.
        /// </summary>
        private string[] holeRowTypes;
        private PulldownControl holeRowTypeBox;           //Lochreihe
        /// <summary>
        /// The left distance is where the rows start. The right distance acts as a minimum, because
        /// Finish floors the hole count and any remainder of the span is left on the right.
        /// </summary>
        private NumericInput holeRowDistanceRight;        //LR_AbstandRechts
        private NumericInput holeRowDistanceLeft;         //LR_AbstandLinks
        private NumericInput holeRowDistanceFront;        //LR_AbstandVorne
        private NumericInput holeRowDistanceBack;         //LR_AbstandHinten
        private PulldownControl rasterBox;                //LR_Raster
        /// <summary>
        /// Finish maps positions 0 to 3 to a pitch of 32, 64, 96 and 128 mm. The text itself is
        /// never parsed, so changing a label does not change the pitch.
        /// </summary>
        private string[] rasterOptions;

        /// <summary>
        /// Set by Finish from BoardCatalog.GetBoard for the material of the current thickness. Each
        /// thickness class takes a different member of this record as the board.
        /// </summary>
        private ReportLayout materialRecord;              //Materialdatensatz;
        /// <summary>
        /// Set by Finish. It is passed to every edge lookup and to Panel3.GetOrCreate. DisplayName
        /// reads its Key and Style.FontName.
        /// </summary>
        private DisplayItem board;                        //Platte
        /// <summary>
        /// Set by Finish. DisplayName treats an edge whose FontName equals
        /// MaterialDefaults.NoneEntry as unbanded.
        /// </summary>
        private ItemStyle edgeFront;                      //Bekantung vorne
        private ItemStyle edgeBack;                       //Bekantung hinten
        private ItemStyle edgeLeft;                       //Bekantung links
        private ItemStyle edgeRight;                      //Bekantung rechts

        #endregion

        #region Eigenschaften Zuschnitt
        /// <summary>
        /// Holds the panel returned by the last Finish and stays null until Finish has run. The
        /// hole-row BufferPanels and the short-row warning are attached through it.
        /// </summary>
        private Panel3 cutPanel;                      //der erzeugte Zuschnitt


        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }
        /// <summary>
        /// Assigned from UniqueNameGenerator.NextSequence in the constructor.
        /// </summary>
        int index;    //Ausführungsreihenfolge

        public int Slot
        {
            get
            {
                return slot;
            }
            set
            {
                slot = value;
            }
        }
        /// <summary>
        /// Finish increments this at its start. It then drops every entry of boards whose
        /// BoardNumber is lower than the new value.
        /// </summary>
        int slot;   //VersionsNummer
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        string code; //Bezeichnung

        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }
        string label;

        public int Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }
        /// <summary>
        /// The constructor sets this to 1.
        /// </summary>
        int level;//GruppenNummer

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        string description;

        /// <summary>
        /// Builds a text summary from the state the last Finish stored. Any exception is swallowed
        /// and the text built so far is returned.
        /// </summary>
        public string DisplayName
        {
            get
            {
                // This stays the result if the first line throws. Before Finish, board and
                // cutPanel are null, so reading board.Key fails and an empty string is returned.
                string text = "";
                try
                {
                    text += "Zuschnitt in " + board.Key + "\n";
                    // Prints length, width and thickness in that order, taken from the panel's
                    // Width, Height and Thickness. The "Bekantung: " label is followed by either
                    // "ohne" or the edge counts.
                    text += "(LBD): " + cutPanel.Width + " x " + cutPanel.Height + " x " + cutPanel.Thickness + " mm Bekantung: ";
                    // When all four edges are NoneEntry, only "ohne" is written. The edge-count
                    // and decor checks are skipped.
                    if (edgeFront.FontName == MaterialDefaults.NoneEntry &&
                         edgeBack.FontName == MaterialDefaults.NoneEntry &&
                         edgeLeft.FontName == MaterialDefaults.NoneEntry &&
                         edgeRight.FontName == MaterialDefaults.NoneEntry)
                    {
                        text += "ohne\n";
                    }
                    else
                    {
                        // Long edges (LK) are front and back, and cross edges (QK) are left and
                        // right. Each starts at 2 and loses 1 per unbanded edge. For example, with
                        // front and left banded and back and right NoneEntry, the result is "1LK
                        // 1QK".
                        int longEdges = 2;
                        longEdges -= edgeFront.FontName == MaterialDefaults.NoneEntry ? 1 : 0;
                        longEdges -= edgeBack.FontName == MaterialDefaults.NoneEntry ? 1 : 0;
                        int crossEdges = 2;
                        crossEdges -= edgeLeft.FontName == MaterialDefaults.NoneEntry ? 1 : 0;
                        crossEdges -= edgeRight.FontName == MaterialDefaults.NoneEntry ? 1 : 0;
                        text += longEdges + "LK " + crossEdges + "QK";
                        // The decor warning can only be reached when the front edge is banded.
                        // Each nested level is entered only if that edge's font differs from the
                        // board's or the next edge is banded. So an edge matching the board font
                        // followed by a NoneEntry edge ends the chain without a warning. For
                        // example, front matching the board with the other three unbanded adds
                        // nothing.
                        if (!(edgeFront.FontName == MaterialDefaults.NoneEntry))
                        {
                            if (!(edgeFront.FontName == board.Style.FontName) ||
                                 !(edgeBack.FontName == MaterialDefaults.NoneEntry))
                            {
                                if (!(edgeBack.FontName == board.Style.FontName) ||
                                     !(edgeLeft.FontName == MaterialDefaults.NoneEntry))
                                {
                                    if (!(edgeLeft.FontName == board.Style.FontName) ||
                                         !(edgeRight.FontName == MaterialDefaults.NoneEntry))
                                    {
                                        // The innermost test adds the warning only if the right
                                        // edge's font differs from the board's font.
                                        if (!(edgeRight.FontName == board.Style.FontName))
                                        {
                                            text += "\nDie Bekantung ist nicht \"Dekorgleich\"!";
                                        }
                                    }
                                }
                            }
                        }

                    }

                    // This note follows the current selection only. It is appended even when
                    // Finish skipped drilling because the row was shorter than the raster.
                    if (holeRowTypeBox.CurrentValue != holeRowTypes[0]) text += "\nincl. Lochreihe";
                }
                catch (Exception) { }
                return text;
            }
        }
        public Dictionary<string, string> Attributes
        {
            get
            {
                return attributes;
            }
            set
            {
                attributes = value;
            }
        }
        Dictionary<string, string> attributes;

        public string Material
        {
            get
            {
                return material;
            }
            set
            {
                material = value;
            }
        }
        /// <summary>
        /// The constructor fills this with a fixed two-line text.
        /// </summary>
        string material; //Hilfetext

        public float Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        float height; //Höhe

        public float Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        float width; //Breite

        public float Depth
        {
            get
            {
                return depth;
            }
            set
            {
                depth = value;
            }
        }
        float depth; //Tiefe

        public float OffsetX
        {
            get
            {
                return offsetX;
            }
            set
            {
                offsetX = value;
            }
        }
        float offsetX;

        public float OffsetY
        {
            get
            {
                return offsetY;
            }
            set
            {
                offsetY = value;
            }
        }
        float offsetY;

        public float OffsetZ
        {
            get
            {
                return offsetZ;
            }
            set
            {
                offsetZ = value;
            }
        }
        float offsetZ;

        public float MinGap
        {
            get
            {
                return minGap;
            }
            set
            {
                minGap = value;
            }
        }
        float minGap;
        public float MaxGap
        {
            get
            {
                return maxGap;
            }
            set
            {
                maxGap = value;
            }
        }
        float maxGap;
        public float Spacing
        {
            get
            {
                return spacing;
            }
            set
            {
                spacing = value;
            }
        }
        float spacing;

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                isActive = value;
            }
        }
        /// <summary>
        /// The constructor starts this as false, and nothing in this class changes it.
        /// </summary>
        bool isActive;
        #endregion

        #region privateListen
        /// <summary>
        /// Finish never clears this list. Instead it removes the entries whose BoardNumber is below
        /// Slot after the panel has been created and ElementCopier has run.
        /// </summary>
        private List<Panel3> boards;


        /// <summary>
        /// Finish clears this at its start, so it never holds pieces from an earlier run.
        /// </summary>
        private List<Piece> fittings;
        private List<IValueEntry> values;
        /// <summary>
        /// Filled once in the constructor and never cleared here. Unlike Values, it does not depend
        /// on the current thickness or hole-row type.
        /// </summary>
        private List<IValueEntry> templateValues;


        #region Kollisionslisten
        /// <summary>
        /// Finish clears this and collisionSpaces at its start. The short hole-row warning goes
        /// into cutPanel.Board.Segments, not into this list.
        /// </summary>
        private List<PartInfo> segments;
        private List<CollisionChecker.KollisionsRaum> collisionSpaces;
        private List<IValidatable> validators;
        #endregion
        #endregion

        public List<Panel3> Boards
        {
            get
            {
                return boards;
            }
            set
            {
                boards = value;
            }
        }

        public List<Piece> Fittings
        {
            get
            {
                return fittings;
            }
            set
            {
                fittings = value;
            }
        }

        public List<IValueEntry> Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }

        public List<IValueEntry> TemplateValues
        {
            get
            {
                return templateValues;
            }
            set
            {
                templateValues = value;
            }
        }

        public List<PartInfo> Segments
        {
            get
            {
                return segments;
            }
            set
            {
                segments = value;
            }
        }

        public List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get
            {
                return collisionSpaces;
            }
            set
            {
                collisionSpaces = value;
            }
        }

        public List<IValidatable> Validators
        {
            get
            {
                return validators;
            }
            set
            {
                validators = value;
            }
        }


        #region attributeHandles
        public bool HasHandle
        {
            get
            {
                return hasHandle;
            }
            set
            {
                hasHandle = value;
            }
        }
        /// <summary>
        /// The constructor sets hasHandle to true and the light and drawer flags to false.
        /// </summary>
        bool hasHandle;

        public bool HasLight
        {
            get
            {
                return hasLight;
            }
            set
            {
                hasLight = value;
            }
        }
        bool hasLight;

        public bool HasDrawer
        {
            get
            {
                return hasDrawer;
            }
            set
            {
                hasDrawer = value;
            }
        }
        bool hasDrawer;

        #endregion


        /// <summary>
        /// Sets the identity fields, builds every control for all five thickness classes, and fills
        /// templateValues. It ends with Initialize so that Values is ready straight after
        /// construction.
        /// </summary>
        public CutPanelGenerator()
        {
            // Each instance takes the next number from the shared sequence. Two generators
            // therefore do not share an Index through this path.
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0;
            Code = "BGREZUSCHNITT";
            // The unique name later becomes the panel name passed to Panel3.GetOrCreate in Finish.
            Description = UniqueNameGenerator.MakeUniqueName("Zuschnitt");
            Label = ("Zuschnitt rechteckig");
            Attributes = new Dictionary<string, string>();
            Material = "Generator für Zuschnitte\nmit/ohne Lochreihe";

            Level = 1;              //Gruppe 1

            OffsetX = 0.0f;
            OffsetY = 0.0f;
            OffsetZ = 0.0f;
            MinGap = 0.0f;
            MaxGap = 0.0f;
            Spacing = 0.0f;

            // All lists start empty. Finish and Initialize rely on them being non-null, because
            // they call Clear and Add without checks.
            boards = new List<Panel3>();
            fittings = new List<Piece>();
            values = new List<IValueEntry>();
            templateValues = new List<IValueEntry>();
            segments = new List<PartInfo>();
            collisionSpaces = new List<CollisionChecker.KollisionsRaum>();
            validators = new List<IValidatable>();

            hasHandle = true;
            hasLight = false;
            hasDrawer = false;

            isActive = false;

            #region Eigenschaften
            string category = "Zuschnitt";
            dimensionsGroup = new SettingItem(
                "Maße und Material", category, true
                );

            // Finish reads Value from both inputs as floats. The length also drives the hole
            // count, and the width positions the back hole row.
            lengthInput = new NumericInput("Länge", "Länge", "BGREZUSCHNITT\\Länge", 1500, 50, 9999, category, true);
            widthInput = new NumericInput("Breite", "Breite", "BGREZUSCHNITT\\Breite", 500, 50, 9999, category, true);

            // The third entry is passed as the initial selection, so the 19 material pair and edge
            // set are the ones shown first.
            thicknessOptions = new string[] { "ca. 8mm", "ca. 16mm", "ca. 19mm", "25 - 30mm", "ca. 38mm" };
            thicknessBox = new PulldownControl(
                "Dicke", "Dicke", "BGREZUSCHNITT\\Dicke", "",
                thicknessOptions, thicknessOptions[2],
                category, true);

            // The material control is created with a null item list and a null selection. It is
            // then handed, together with its type control, to a BoardPulldownControls object that
            // is not stored.
            materialType08 = new PulldownControl("MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus08er.itemList, MaterialDefaults.MatTyp_Korpus08er.StdItem, category, true, ItemCode.ItemCode57);
            material08 = new PulldownControl("Material", "Material", "", "", (string[])null, (string)null, category, true, ItemCode.ItemCode58);

            // The object is built for its effect on the two controls it receives. Its reference is
            // dropped immediately, as is done for every material and edge binding below.
            new BoardPulldownControls.Platten_Korpus_08er(materialType08, material08);

            materialType16 = new PulldownControl("MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus16er.itemList, MaterialDefaults.MatTyp_Korpus16er.StdItem, category, true, ItemCode.ItemCode59);
            material16 = new PulldownControl("Material", "Material", "", "", (string[])null, (string)null, category, true, ItemCode.ItemCode60);

            new BoardPulldownControls.Platten_Korpus_16er(materialType16, material16);

            materialType19 = new PulldownControl("MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, category, true, ItemCode.ItemCode65);
            material19 = new PulldownControl("Material", "Material", "", "", (string[])null, (string)null, category, true, ItemCode.ItemCode66);

            new BoardPulldownControls.Platten_Korpus_19er(materialType19, material19);

            materialType30 = new PulldownControl("MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus30er.itemList, MaterialDefaults.MatTyp_Korpus30er.StdItem, category, true, ItemCode.ItemCode71);
            material30 = new PulldownControl("Material", "Material", "", "", (string[])null, (string)null, category, true, ItemCode.ItemCode72);

            new BoardPulldownControls.Platten_Korpus_30er(materialType30, material30);

            materialType40 = new PulldownControl("MaterialTyp", "MaterialTyp", "", "", MaterialDefaults.MatTyp_Korpus40er.itemList, MaterialDefaults.MatTyp_Korpus40er.StdItem, category, true, ItemCode.ItemCode77);
            material40 = new PulldownControl("Material", "Material", "", "", (string[])null, (string)null, category, true, ItemCode.ItemCode78);

            new BoardPulldownControls.Platten_Korpus_40er(materialType40, material40);

            // The first entry is the initial selection, so a new generator starts with
            // grainCrosswise false.
            grainDirectionOptions = new string[] { "längs", "quer" };

            grainDirectionBox = new PulldownControl(
                "MaserRichtung", "Maserrichtung", "", "BGREZUSCHNITT",
                grainDirectionOptions, grainDirectionOptions[0],
                category, true);
            #region 08er Kante
            edgeGroup = new SettingItem(
                "Bekantung", category, true
                );

            // Each edge pulldown starts with a null list. It is bound to the material type control
            // of its class with KeineKante as the value passed to the binding.
            edgeFront08 = new PulldownControl("KanteVorne", "Kante vorne", "BGREZUSCHNITT\\KanteVorne", "", (string[])null, (string)null, category, true, ItemCode.ItemCode00);
            new BoardPulldownControls.Kanten_Korpus_8er(materialType08, edgeFront08, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeBack08 = new PulldownControl("KanteHinten", "Kante hinten", "BGREZUSCHNITT\\KanteHinten", "", (string[])null, (string)null, category, true, ItemCode.ItemCode00);
            new BoardPulldownControls.Kanten_Korpus_8er(materialType08, edgeBack08, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeLeft08 = new PulldownControl("KanteLinks", "Kante links", "BGREZUSCHNITT\\KanteLinks", "", (string[])null, (string)null, category, true, ItemCode.ItemCode00);
            new BoardPulldownControls.Kanten_Korpus_8er(materialType08, edgeLeft08, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeRight08 = new PulldownControl("KanteRechts", "Kante rechts", "BGREZUSCHNITT\\KanteRechts", "", (string[])null, (string)null, category, true, ItemCode.ItemCode00);
            new BoardPulldownControls.Kanten_Korpus_8er(materialType08, edgeRight08, BoardPulldownControls.StdWert_Kante.KeineKante);
            #endregion
            #region 16er Kante
            edgeFront16 = new PulldownControl("KanteVorne", "Kante vorne", "BGREZUSCHNITT\\KanteVorne", "", (string[])null, (string)null, category, true, ItemCode.ItemCode61);
            new BoardPulldownControls.Kanten_Korpus_16er(materialType16, edgeFront16, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeBack16 = new PulldownControl("KanteHinten", "Kante hinten", "BGREZUSCHNITT\\KanteHinten", "", (string[])null, (string)null, category, true, ItemCode.ItemCode62);
            new BoardPulldownControls.Kanten_Korpus_16er(materialType16, edgeBack16, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeLeft16 = new PulldownControl("KanteLinks", "Kante links", "BGREZUSCHNITT\\KanteLinks", "", (string[])null, (string)null, category, true, ItemCode.ItemCode63);
            new BoardPulldownControls.Kanten_Korpus_16er(materialType16, edgeLeft16, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeRight16 = new PulldownControl("KanteRechts", "Kante rechts", "BGREZUSCHNITT\\KanteRechts", "", (string[])null, (string)null, category, true, ItemCode.ItemCode64);
            new BoardPulldownControls.Kanten_Korpus_16er(materialType16, edgeRight16, BoardPulldownControls.StdWert_Kante.KeineKante);
            #endregion
            #region 19er Kante
            edgeFront19 = new PulldownControl("KanteVorne", "Kante vorne", "BGREZUSCHNITT\\KanteVorne", "", (string[])null, (string)null, category, true, ItemCode.ItemCode67);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType19, edgeFront19, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeBack19 = new PulldownControl("KanteHinten", "Kante hinten", "BGREZUSCHNITT\\KanteHinten", "", (string[])null, (string)null, category, true, ItemCode.ItemCode68);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType19, edgeBack19, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeLeft19 = new PulldownControl("KanteLinks", "Kante links", "BGREZUSCHNITT\\KanteLinks", "", (string[])null, (string)null, category, true, ItemCode.ItemCode69);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType19, edgeLeft19, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeRight19 = new PulldownControl("KanteRechts", "Kante rechts", "BGREZUSCHNITT\\KanteRechts", "", (string[])null, (string)null, category, true, ItemCode.ItemCode70);
            new BoardPulldownControls.Kanten_Korpus_19er(materialType19, edgeRight19, BoardPulldownControls.StdWert_Kante.KeineKante);
            #endregion
            #region 30er Kante
            edgeFront30 = new PulldownControl("KanteVorne", "Kante vorne", "BGREZUSCHNITT\\KanteVorne", "", (string[])null, (string)null, category, true, ItemCode.ItemCode73);
            new BoardPulldownControls.Kanten_Korpus_30er(materialType30, edgeFront30, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeBack30 = new PulldownControl("KanteHinten", "Kante hinten", "BGREZUSCHNITT\\KanteHinten", "", (string[])null, (string)null, category, true, ItemCode.ItemCode74);
            new BoardPulldownControls.Kanten_Korpus_30er(materialType30, edgeBack30, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeLeft30 = new PulldownControl("KanteLinks", "Kante links", "BGREZUSCHNITT\\KanteLinks", "", (string[])null, (string)null, category, true, ItemCode.ItemCode75);
            new BoardPulldownControls.Kanten_Korpus_30er(materialType30, edgeLeft30, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeRight30 = new PulldownControl("KanteRechts", "Kante rechts", "BGREZUSCHNITT\\KanteRechts", "", (string[])null, (string)null, category, true, ItemCode.ItemCode76);
            new BoardPulldownControls.Kanten_Korpus_30er(materialType30, edgeRight30, BoardPulldownControls.StdWert_Kante.KeineKante);
            #endregion
            #region 40er Kante
            edgeFront40 = new PulldownControl("KanteVorne", "Kante vorne", "BGREZUSCHNITT\\KanteVorne", "", (string[])null, (string)null, category, true, ItemCode.ItemCode79);
            new BoardPulldownControls.Kanten_Korpus_40er(materialType40, edgeFront40, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeBack40 = new PulldownControl("KanteHinten", "Kante hinten", "BGREZUSCHNITT\\KanteHinten", "", (string[])null, (string)null, category, true, ItemCode.ItemCode80);
            new BoardPulldownControls.Kanten_Korpus_40er(materialType40, edgeBack40, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeLeft40 = new PulldownControl("KanteLinks", "Kante links", "BGREZUSCHNITT\\KanteLinks", "", (string[])null, (string)null, category, true, ItemCode.ItemCode81);
            new BoardPulldownControls.Kanten_Korpus_40er(materialType40, edgeLeft40, BoardPulldownControls.StdWert_Kante.KeineKante);

            edgeRight40 = new PulldownControl("KanteRechts", "Kante rechts", "BGREZUSCHNITT\\KanteRechts", "", (string[])null, (string)null, category, true, ItemCode.ItemCode82);
            new BoardPulldownControls.Kanten_Korpus_40er(materialType40, edgeRight40, BoardPulldownControls.StdWert_Kante.KeineKante);
            #endregion

            holeRowGroup = new SettingItem(
                "5 mm Lochreihe", category, true
                );

            // The first entry is the initial selection. A new generator therefore shows no
            // distance or raster inputs until the type is changed and Initialize runs again.
            holeRowTypes = new string[] { "ohne Lochreihe", "von oben", "von unten", "von beiden Seiten" };

            holeRowTypeBox = new PulldownControl(
                "LochreihenTyp", "Lochreihentyp", "", "BGREZUSCHNITT",
                holeRowTypes, holeRowTypes[0],
                category, true);


            // The left and right values are subtracted from the length in Finish. The front value
            // and the width minus the back value give the two row positions across the panel.
            holeRowDistanceLeft = new NumericInput("LR_AbstandLinks", "Abstand von links", "BGREZUSCHNITT\\LrAbstLi", 100, 10, 9999, category, true);
            holeRowDistanceRight = new NumericInput("LR_AbstandRechts", "Abstand von rechts (mind.)", "BGREZUSCHNITT\\LrAbstRe", 100, 10, 9999, category, true);

            holeRowDistanceFront = new NumericInput("LR_AbstandVorne", "Abstand von vorne", "BGREZUSCHNITT\\LrAbstVo", 37, 10, 9999, category, true);
            holeRowDistanceBack = new NumericInput("LR_AbstandHinten", "Abstand von hinten", "BGREZUSCHNITT\\LrAbstHi", 60, 10, 9999, category, true);

            // The first entry is the initial selection, matching the 32 mm fallback in Finish.
            rasterOptions = new string[] { "32 mm", "64 mm", "96 mm", "128 mm" };

            rasterBox = new PulldownControl(
                "LR_Raster", "Raster", "BGREZUSCHNITT\\LrRaster", "",
                rasterOptions, rasterOptions[0],
                category, true);


            #endregion


            //----------------------------------------------------------
            templateValues.Add(materialType08);          //MatTyp
            // Material type/material pairs for all five classes go into templateValues, followed
            // by the grain direction. The edge controls follow below.
            templateValues.Add(material08);              //Mat
            templateValues.Add(materialType16);          //MatTyp
            templateValues.Add(material16);              //Mat

            templateValues.Add(materialType19);          //MatTyp
            templateValues.Add(material19);              //Mat

            templateValues.Add(materialType30);          //MatTyp
            templateValues.Add(material30);              //Mat

            templateValues.Add(materialType40);          //MatTyp
            templateValues.Add(material40);              //Mat
            templateValues.Add(grainDirectionBox);       //MaserRichtung


            // Edge pulldowns for the 16, 19, 30 and 40 classes, each group in front, back, left,
            // right order.
            templateValues.Add(edgeFront16);          //LK 16er
            templateValues.Add(edgeBack16);           //LK 16er
            templateValues.Add(edgeLeft16);           //QK 16er
            templateValues.Add(edgeRight16);          //QK 16er

            templateValues.Add(edgeFront19);          //LK 19er
            templateValues.Add(edgeBack19);           //LK 19er
            templateValues.Add(edgeLeft19);           //QK 19er
            templateValues.Add(edgeRight19);          //QK 19er

            templateValues.Add(edgeFront30);          //LK 30er
            templateValues.Add(edgeBack30);           //LK 30er
            templateValues.Add(edgeLeft30);           //QK 30er
            templateValues.Add(edgeRight30);          //QK 30er

            templateValues.Add(edgeFront40);          //LK 40er
            templateValues.Add(edgeBack40);           //LK 40er
            templateValues.Add(edgeLeft40);           //QK 40er
            templateValues.Add(edgeRight40);          //QK 40er
            // Called last, because it reads thicknessBox and holeRowTypeBox, which must exist by
            // this point.
            Initialize();


        }


        /// <summary>
        /// Rebuilds Values from scratch for the current thickness and hole-row type. The list
        /// reflects the selections only as of the latest call. A changed thickness or hole-row type
        /// shows different controls only after this runs again.
        /// </summary>
        public void Initialize()
        {
            // Clearing first lets repeated calls avoid adding the same controls twice.
            values.Clear();
            values.Add(dimensionsGroup);          //Material

            values.Add(lengthInput);          //Länge
            values.Add(widthInput);           //Breite

            values.Add(thicknessBox);          //Dicke


            // These are separate ifs rather than else-if. Since the option texts differ, at most
            // one matches. A current value outside thicknessOptions adds no material pair at all.
            if (thicknessBox.CurrentValue == thicknessOptions[0])
            {                          //08er

                values.Add(materialType08);          //MatTyp
                values.Add(material08);              //Mat
            }
            if (thicknessBox.CurrentValue == thicknessOptions[1])
            {                          //16er

                values.Add(materialType16);          //MatTyp
                values.Add(material16);              //Mat
            }
            if (thicknessBox.CurrentValue == thicknessOptions[2])
            {                          //19er

                values.Add(materialType19);          //MatTyp
                values.Add(material19);              //Mat
            }
            if (thicknessBox.CurrentValue == thicknessOptions[3])
            {                          //30er

                values.Add(materialType30);          //MatTyp
                values.Add(material30);              //Mat

            }
            if (thicknessBox.CurrentValue == thicknessOptions[4])
            {                          //40er

                values.Add(materialType40);          //MatTyp
                values.Add(material40);              //Mat
            }

            // Grain direction is always shown, whichever thickness is selected.
            values.Add(grainDirectionBox);          //Maserrichtung


            values.Add(edgeGroup);          //Bekantung

            // Edge pulldowns are added only for the thickness classes tested here, each as front,
            // back, left, right.
            if (thicknessBox.CurrentValue == thicknessOptions[1])
            {
                values.Add(edgeFront16);
                values.Add(edgeBack16);
                values.Add(edgeLeft16);
                values.Add(edgeRight16);
            }
            if (thicknessBox.CurrentValue == thicknessOptions[2])
            {
                values.Add(edgeFront19);
                values.Add(edgeBack19);
                values.Add(edgeLeft19);
                values.Add(edgeRight19);
            }
            if (thicknessBox.CurrentValue == thicknessOptions[3])
            {
                values.Add(edgeFront30);
                values.Add(edgeBack30);
                values.Add(edgeLeft30);
                values.Add(edgeRight30);
            }
            if (thicknessBox.CurrentValue == thicknessOptions[4])
            {
                values.Add(edgeFront40);
                values.Add(edgeBack40);
                values.Add(edgeLeft40);
                values.Add(edgeRight40);
            }

            // The hole-row header and the type selector are always shown.
            values.Add(holeRowGroup);          //5 mm Lochreihe

            values.Add(holeRowTypeBox);          //Lochreihe
            // Distances and raster appear only when a hole row is selected. Finish reads them in
            // every case, but it uses them only when a row is selected.
            if (holeRowTypeBox.CurrentValue != holeRowTypes[0])
            {
                values.Add(holeRowDistanceLeft);             //Abstand links
                values.Add(holeRowDistanceRight);            //Abstand rechts
                values.Add(holeRowDistanceFront);            //Abstand vorne
                values.Add(holeRowDistanceBack);             //Abstand hinten
                values.Add(rasterBox);                       //Raster

            }
        }




        /// <summary>
        /// Regenerates the panel from the current selections. It bumps Slot, resolves the material
        /// and edges, creates or fetches the Panel3, adds the hole rows or a warning, copies
        /// section elements, and prunes boards from earlier slots. DisplayName depends on the
        /// fields this method sets.
        /// </summary>
        public void Finish()
        {
            // The new Slot value is the threshold used by the pruning loop at the end of this
            // method.
            Slot = Slot + 1;
            // Fittings, segments and collision spaces are emptied before anything new is
            // generated, so they hold results of this run only.
            fittings.Clear();          //alle Pakete löschen
            segments.Clear();
            collisionSpaces.Clear();

            #region Allgemein
            //MaterialDateinsätze holen
            if (thicknessBox.CurrentValue == thicknessOptions[0])
            {
                // Each thickness branch repeats the same steps: look up the material record, pick
                // the board member for that class, then resolve the four edges against that board.
                // If the thickness matches no option, materialRecord, board and the edge styles
                // keep the values of the previous run, or stay null on the first run.
                materialRecord = BoardCatalog.GetBoard(material08.CurrentValue);

                // The 08 class takes Header. The 16, 19, 30 and 40 classes take Body, Sidebar,
                // Summary and Notes.
                board = materialRecord.Header;
                // Each edge selection is resolved together with the chosen board.
                edgeFront = BoardCatalog.GetEdgeBanding(edgeFront08.CurrentValue, board);
                edgeBack = BoardCatalog.GetEdgeBanding(edgeBack08.CurrentValue, board);
                edgeLeft = BoardCatalog.GetEdgeBanding(edgeLeft08.CurrentValue, board);
                edgeRight = BoardCatalog.GetEdgeBanding(edgeRight08.CurrentValue, board);
            }
            if (thicknessBox.CurrentValue == thicknessOptions[1])
            {
                materialRecord = BoardCatalog.GetBoard(material16.CurrentValue);

                board = materialRecord.Body;
                edgeFront = BoardCatalog.GetEdgeBanding(edgeFront16.CurrentValue, board);
                edgeBack = BoardCatalog.GetEdgeBanding(edgeBack16.CurrentValue, board);
                edgeLeft = BoardCatalog.GetEdgeBanding(edgeLeft16.CurrentValue, board);
                edgeRight = BoardCatalog.GetEdgeBanding(edgeRight16.CurrentValue, board);
            }
            if (thicknessBox.CurrentValue == thicknessOptions[2])
            {
                materialRecord = BoardCatalog.GetBoard(material19.CurrentValue);

                board = materialRecord.Sidebar;
                edgeFront = BoardCatalog.GetEdgeBanding(edgeFront19.CurrentValue, board);
                edgeBack = BoardCatalog.GetEdgeBanding(edgeBack19.CurrentValue, board);
                edgeLeft = BoardCatalog.GetEdgeBanding(edgeLeft19.CurrentValue, board);
                edgeRight = BoardCatalog.GetEdgeBanding(edgeRight19.CurrentValue, board);
            }
            if (thicknessBox.CurrentValue == thicknessOptions[3])
            {
                materialRecord = BoardCatalog.GetBoard(material30.CurrentValue);

                board = materialRecord.Summary;
                edgeFront = BoardCatalog.GetEdgeBanding(edgeFront30.CurrentValue, board);
                edgeBack = BoardCatalog.GetEdgeBanding(edgeBack30.CurrentValue, board);
                edgeLeft = BoardCatalog.GetEdgeBanding(edgeLeft30.CurrentValue, board);
                edgeRight = BoardCatalog.GetEdgeBanding(edgeRight30.CurrentValue, board);

            }
            if (thicknessBox.CurrentValue == thicknessOptions[4])
            {
                materialRecord = BoardCatalog.GetBoard(material40.CurrentValue);

                board = materialRecord.Notes;
                edgeFront = BoardCatalog.GetEdgeBanding(edgeFront40.CurrentValue, board);
                edgeBack = BoardCatalog.GetEdgeBanding(edgeBack40.CurrentValue, board);
                edgeLeft = BoardCatalog.GetEdgeBanding(edgeLeft40.CurrentValue, board);
                edgeRight = BoardCatalog.GetEdgeBanding(edgeRight40.CurrentValue, board);
            }



            // The length runs along the hole rows and the width across them. Both are passed to
            // GetOrCreate in that order.
            float length = lengthInput.Value;
            float width = widthInput.Value;
            // Only "längs" yields false, and every other value yields true.
            bool grainCrosswise = (grainDirectionBox.CurrentValue == grainDirectionOptions[0]) ? false : true;    //Maserrichtung

            // The panel is placed at the origin with the zero orientation. It takes the board and
            // the four edge styles just resolved, plus this generator and its Description.
            cutPanel = Panel3.GetOrCreate(
                       this,
                       Description, "ZU",
                       length, width,
                       board, grainCrosswise,
                       edgeFront, edgeBack, edgeLeft, edgeRight,
                       new graficInterface.Vector3(0f, 0f, 0f), Panel3.ZeroOrientation);

            #endregion
            #region LochReihen - Blöcke
            // All four distances are read even when no hole row is selected. They only take effect
            // inside the drilling branch.
            float distanceLeft = holeRowDistanceLeft.Value;               //Abstand links
            float distanceRight = holeRowDistanceRight.Value;             //Abstand rechts
            float distanceFront = holeRowDistanceFront.Value;             //Abstand vorne
            float distanceBack = holeRowDistanceBack.Value;               //Abstand hinten



            // The default of 32 applies if the raster selection matches none of the options. The
            // four ifs below overwrite it for a known entry.
            float raster = 32.0f;              //Standard
            if (rasterBox.CurrentValue == rasterOptions[0]) raster = 32.0f;              //32
            if (rasterBox.CurrentValue == rasterOptions[1]) raster = 64.0f;              //64
            if (rasterBox.CurrentValue == rasterOptions[2]) raster = 96.0f;              //96
            if (rasterBox.CurrentValue == rasterOptions[3]) raster = 128.0f;             //128

            //determinieren des integer-Anteils < max-machbarer-Lochreihe:
            int holeCount = (int)((length - distanceLeft - distanceRight) / raster + 1f);

            // holeRowLength is the span the hole count above was computed from. The count is the
            // number of whole pitches plus one, truncated. For example, length 1500 with left 100,
            // right 100 and raster 32 gives 1300/32 + 1 = 41.625, so 41 holes. They cover 40 × 32
            // = 1280 mm and leave 20 mm extra on the right.
            float holeRowLength = length - distanceLeft - distanceRight;
            // Drilling needs a span of at least one pitch and a selected row type. For example,
            // length 250 with distances 100 and 100 leaves 50: that is drilled at raster 32 (2
            // holes) but not at raster 64.
            if (holeRowLength >= raster && holeRowTypeBox.CurrentValue != holeRowTypes[0])            //[0] = "ohne Lochreihe";
            {
                // "von oben" and "von beiden Seiten" both create the Side.Top rows.
                if (holeRowTypeBox.CurrentValue == holeRowTypes[1] || holeRowTypeBox.CurrentValue == holeRowTypes[3]) //[3] = "von beiden Seiten";
                {
                    // Two rows are started at the left distance: one at the front distance and one
                    // at the width minus the back distance. With width 500 and back distance 60,
                    // the second row sits at 440. Each BufferPanel receives cutPanel as its first
                    // argument, and no reference is kept here.
                    new BufferPanel(cutPanel, distanceLeft, distanceFront, 15f, 5f, holeCount, raster, 0.0f, Side.Top);
                    new BufferPanel(cutPanel, distanceLeft, width - distanceBack, 15f, 5f, holeCount, raster, 0.0f, Side.Top);
                }

                // "von unten" and "von beiden Seiten" both create the same two rows on
                // Side.Standard. The both-sides case therefore produces four BufferPanels.
                if (holeRowTypeBox.CurrentValue == holeRowTypes[2] || holeRowTypeBox.CurrentValue == holeRowTypes[3])
                {
                    new BufferPanel(cutPanel, distanceLeft, distanceFront, 15f, 5f, holeCount, raster, 0.0f, Side.Standard);
                    new BufferPanel(cutPanel, distanceLeft, width - distanceBack, 15f, 5f, holeCount, raster, 0.0f, Side.Standard);
                }
            }
            else if (holeRowTypeBox.CurrentValue != holeRowTypes[0])    //[0] = "ohne Lochreihe";
            {
                // This is reached when a row type is selected but the span is shorter than one
                // pitch, including a negative span when the distances exceed the length. Instead
                // of drilling, a PartInfo carrying the message is added to the board's Segments,
                // at the panel's position and with its thickness, width and height.
                cutPanel.Board.Segments.Add(new PartInfo(
                   "Die Länge der Lochreihe ist kleiner als das Lochreihen-Raster, die Lochreihe wird nicht gebohrt",
                   "Die Länge der Lochreihe ist kleiner als das Lochreihen-Raster,\n" +
                   "die Lochreihe wird nicht gebohrt.\n" +
                   "Bitte eingaben überprüfen",
                   new graficInterface.Vector3(cutPanel.PositionX, cutPanel.PositionY, cutPanel.PositionZ), cutPanel.Thickness, cutPanel.Width, cutPanel.Height,
                   cutPanel.Board.Description));

            }
            #endregion




            // Called after the panel and hole rows exist and before the pruning, so whatever it
            // adds to boards is subject to the Slot check below.
            ElementCopier.CopySectionElements(this);

            // The index steps back after each removal because RemoveAt shifts the later entries
            // down. Without that, the element that moves into position i would be skipped.
            for (int i = 0; i < boards.Count; i++)
            {
                // Keeps only boards whose BoardNumber is at least the Slot set at the start of
                // this call. Boards numbered for earlier runs are dropped.
                if (boards[i].BoardNumber < Slot) { boards.RemoveAt(i); i--; }
            }

        }

    }
}
