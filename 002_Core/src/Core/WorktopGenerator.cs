/*
 * Collects the settings for one worktop panel and turns them into a generated board with joint
 * contours, corner bevels, cutouts, drawing lines and price entries. All controls are fields
 * created once in the constructor, so entered values persist between calls. Initialize rebuilds
 * the Values list, showing only the controls that fit the current profile, corner machining and
 * cutout choices. Finish reads the same controls and builds one Panel3 through Panel3.GetOrCreate.
 * It then adds hidden contour parts and fastener pieces for each chosen corner and cutouts that
 * pass a 50 mm margin check. Last it adds outline lines and measure points for the secondary view
 * and the cost entries, then prunes Boards against the incremented Slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Core
{
    /// <summary>
    /// Implements IPlacementItem. Initialize and Finish share state only through the control
    /// fields, so both must compare against the same option strings held in the string fields
    /// below.
    /// </summary>
    internal class WorktopGenerator : IPlacementItem
    {
        /// <summary>
        /// First entry that Initialize puts into Values on every rebuild.
        /// </summary>
        SettingItem headerWorktop;

        /// <summary>
        /// The two profile names are matched by string equality against
        /// profileSelection.CurrentValue in DisplayName, Initialize and Finish. Editing either text
        /// changes every branch that tests it.
        /// </summary>
        string profile600Name;
        string profile900Name;
        string[] profileOptions;
        /// <summary>
        /// One decor control per profile, each with its own item list. Initialize lists only the
        /// one for the chosen profile and carries the choice across when the profile changes.
        /// </summary>
        PulldownControl profileSelection;
        PulldownControl decor600Selection;
        PulldownControl decor900Selection;

        SettingItem sizeHeader;

        /// <summary>
        /// One length input and two depth inputs. Which depth input counts is decided by the
        /// profile selection each time it is read.
        /// </summary>
        NumericInput lengthInput;
        NumericInput width600Input;
        NumericInput width900Input;

        SettingItem connectionHeader;

        SettingItem leftHeader;

        /// <summary>
        /// Corner machining options shared by both sides. Index 0, the "keine" entry, is the
        /// default for each side, and every branch compares against these fields.
        /// </summary>
        string machiningNone;
        string machiningHeadJoint;
        string machiningEdgeJoint;
        string machiningBevel;
        string[] machiningOptions;
        PulldownControl leftMachiningSelection;
        NumericInput leftJointWidthInput;
        NumericInput leftBevelDistance1Input;
        NumericInput leftBevelDistance2Input;

        SettingItem rightHeader;

        PulldownControl rightMachiningSelection;
        NumericInput rightJointWidthInput;
        NumericInput rightBevelDistance1Input;
        NumericInput rightBevelDistance2Input;

        SettingItem edgingHeader;

        /// <summary>
        /// Two-entry list from MaterialDefaults used by all five edge pulldowns. Code elsewhere
        /// tests a choice only against MaterialDefaults.NoneEntry.
        /// </summary>
        string[] edgeOptions;
        PulldownControl leftHeadEdgeSelection;
        PulldownControl leftBevelEdgeSelection;
        PulldownControl rightHeadEdgeSelection;
        PulldownControl rightBevelEdgeSelection;
        PulldownControl rearEdgeSelection;

        SettingItem cutoutsHeader;

        /// <summary>
        /// String options "0" to "3". cutoutCount caches the parsed value from the last Initialize
        /// call; Finish parses the selection again on its own.
        /// </summary>
        string[] cutoutCountOptions;
        PulldownControl cutoutCountSelection;
        int cutoutCount;

        SettingItem cutout1Header;

        /// <summary>
        /// The shape fields drive the comparisons, while shapeOptions repeats the same text as
        /// literals. Both must stay identical, or no shape branch will match.
        /// </summary>
        string shapeRectangle;
        string shapeCircle;
        string[] shapeOptions;
        PulldownControl cutout1ShapeSelection;
        NumericInput cutout1LengthInput;
        NumericInput cutout1WidthInput;
        NumericInput cutout1DiameterInput;
        NumericInput cutout1CenterXInput;
        NumericInput cutout1CenterYInput;

        SettingItem cutout2Header;

        PulldownControl cutout2ShapeSelection;
        NumericInput cutout2LengthInput;
        NumericInput cutout2WidthInput;
        NumericInput cutout2DiameterInput;
        NumericInput cutout2CenterXInput;
        NumericInput cutout2CenterYInput;

        SettingItem cutout3Header;

        PulldownControl cutout3ShapeSelection;
        NumericInput cutout3LengthInput;
        NumericInput cutout3WidthInput;
        NumericInput cutout3DiameterInput;
        NumericInput cutout3CenterXInput;
        NumericInput cutout3CenterYInput;

        /// <summary>
        /// Backing fields for the IPlacementItem properties below. The constructor sets them all,
        /// and no property checks its value.
        /// </summary>
        Dictionary<string, string> attributes;
        string material;
        float height;
        float width;
        float depth;
        float offsetX;
        float offsetY;
        float offsetZ;
        float minGap;
        float maxGap;
        float spacing;
        bool isActive;
        List<Panel3> boards;
        List<Piece> fittings;
        List<IValueEntry> values;
        List<IValueEntry> templateValues;
        List<PartInfo> segments;
        List<CollisionChecker.KollisionsRaum> collisionSpaces;
        List<IValidatable> validators;
        bool hasHandle;
        bool hasLight;
        bool hasDrawer;

        /// <summary>
        /// Index comes from UniqueNameGenerator at construction. Slot starts at 0 and is raised by
        /// one at the top of each Finish call, which then uses it to prune Boards.
        /// </summary>
        public int Index { get; set; }
        public int Slot { get; set; }

        public string Code { get; set; }
        public string Label { get; set; }
        public int Level { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Builds the label from the current inputs on each read, for example "Arbeitsplatte
        /// (LTD):1000 x 600 x 39 mm" for length 1000 on the 600 profile. The thickness is the fixed
        /// literal 39, not a value read from a board.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string OberflAusw = "";
                string Tiefe;
                // Any profile text other than profile600Name, including an unexpected one, falls
                // through to the 900 depth input.
                if (profileSelection.CurrentValue != profile600Name)
                    Tiefe = width900Input.Value.ToString();
                else
                    Tiefe = width600Input.Value.ToString();

                OberflAusw = OberflAusw + "Arbeitsplatte (LTD):" + lengthInput.Value + " x " + Tiefe + " x 39 mm";
                return OberflAusw;
            }
        }

        /// <summary>
        /// Plain pass-through properties over the fields above. They do no copying or validation,
        /// so callers share the same list and dictionary instances.
        /// </summary>
        public Dictionary<String, String> Attributes { get => attributes; set => attributes = value; }

        public String Material { get => material; set => material = value; }

        public float Height { get => height; set => height = value; }
        public float Width { get => width; set => width = value; }

        public float Depth { get => depth; set => depth = value; }

        public float OffsetX { get => offsetX; set => offsetX = value; }
        public float OffsetY { get => offsetY; set => offsetY = value; }
        public float OffsetZ { get => offsetZ; set => offsetZ = value; }

        public float MinGap { get => minGap; set => minGap = value; }
        public float MaxGap { get => maxGap; set => maxGap = value; }
        public float Spacing { get => spacing; set => spacing = value; }

        public bool IsActive
        {
            get => isActive;
            set => isActive = value;
        }

        /// <summary>
        /// Finish does not clear Boards. Its closing loop removes entries whose BoardNumber is
        /// below the current Slot.
        /// </summary>
        public List<Panel3> Boards
        {
            get => boards;
            set => boards = value;
        }

        public List<Piece> Fittings
        {
            get => fittings;
            set => fittings = value;
        }

        public List<IValueEntry> Values
        {
            get => values;
            set => values = value;
        }

        public List<IValueEntry> TemplateValues
        {
            get => templateValues;
            set => templateValues = value;
        }

        public List<PartInfo> Segments
        {
            get => segments;
            set => segments = value;
        }

        public List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get => collisionSpaces;
            set => collisionSpaces = value;
        }

        public bool HasHandle
        {
            get => hasHandle;
            set => hasHandle = value;
        }

        public bool HasLight
        {
            get => hasLight;
            set => hasLight = value;
        }

        public bool HasDrawer
        {
            get => hasDrawer;
            set => hasDrawer = value;
        }

        public List<IValidatable> Validators
        {
            get => validators;
            set => validators = value;
        }

        /// <summary>
        /// Sets identity and placement defaults, creates every control with its default value, and
        /// only then calls Initialize. Initialize reads the controls' CurrentValue, so it must not
        /// run before they exist.
        /// </summary>
        public WorktopGenerator()
        {
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0;
            Code = "AP";
            // Description is made unique through UniqueNameGenerator, while Label stays the plain
            // text.
            Description = UniqueNameGenerator.MakeUniqueName("Arbeitsplatte");
            Label = "Arbeitsplatte";

            Attributes = new System.Collections.Generic.Dictionary<string, string>();

            Material = "Generator für Arbeitsplatten";

            Level = 1;

            //Initialisierung Bauteilmaße
            OffsetX = 0.0f;
            OffsetY = 0.0f;
            OffsetZ = 0.0f;
            MinGap = 0.0f;
            MaxGap = 0.0f;
            Spacing = 0.0f;

            // All collections start empty here. Values is filled by the Initialize call at the end
            // of the constructor.
            Boards = new List<Panel3>();
            Fittings = new List<Piece>();
            IsActive = false;

            Values = new List<IValueEntry>();
            TemplateValues = new List<IValueEntry>();
            Segments = new List<PartInfo>();
            CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
            Validators = new System.Collections.Generic.List<IValidatable>();
            HasHandle = true;
            HasLight = false;
            HasDrawer = false;

            // w1 is passed as the group argument to every worktop, connection and edging control,
            // and w2 to every cutout control. This splits the settings into two sets by that
            // argument.
            string w1 = "Arbeitsplatte";
            string w2 = "Ausschnitte";

            headerWorktop = new SettingItem("Arbeitsplatte", w1, true);

            profile600Name = "Duropal Quadra-Profil 600mm";
            profile900Name = "Duropal Quadra-Profil 900mm";
            profileOptions = new string[] { profile600Name, profile900Name };
            // Defaults to profileOptions[0], the 600 profile. The first Initialize therefore lists
            // decor600Selection and width600Input.
            profileSelection = new PulldownControl("ApAusführung", "Ausführung", "", "", profileOptions, profileOptions[0], w1, true);
            // Both decor lists and their default items come from MaterialDefaults, one set per
            // profile. Initialize relies on the matching items differing only by the "-AP600" and
            // "-AP900" suffixes.
            decor600Selection = new PulldownControl("Material", "Dekor", "", "", MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil600.itemList, MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil600.StdItem, w1, true);
            decor900Selection = new PulldownControl("Material", "Dekor", "", "", MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil900.itemList, MaterialDefaults.Platten_Arbeitsplatten_QuadraProfil900.StdItem, w1, true);

            sizeHeader = new SettingItem("Länge und Breite", w1, true);

            // Length excludes the 12 mm that Finish adds per head joint; the label says as much.
            // Its default is 1000.
            lengthInput = new NumericInput("Länge", "Länge (ohne Aufmaß für Eckverbindung)", "AP\\Länge", 1000.0f, 300, 4000, w1, true);
            // The numeric arguments 600/200/600 and 900/610/900 give the two depth inputs spans
            // that do not overlap, 200–600 and 610–900. Each input thus covers only its own
            // profile.
            width600Input = new NumericInput("Breite_600er", "Breite", "AP\\Breite", 600.0f, 200, 600, w1, true);
            width900Input = new NumericInput("Breite_900er", "Breite", "AP\\Breite", 900.0f, 610, 900, w1, true);

            connectionHeader = new SettingItem("Arbeitsplattenverbindung oder Eckausführung", w1, true);




            // Left and right share machiningOptions but have separate joint-width and bevel
            // inputs. Switching one side never touches the other.
            leftHeader = new SettingItem("Links", w1, true);

            machiningNone = "keine";
            machiningHeadJoint = "AP-Verbindung am Kopf";
            machiningEdgeJoint = "AP-Verbindung an Kante";
            machiningBevel = "Ecke abschrägen";
            machiningOptions = new string[] { machiningNone, machiningHeadJoint, machiningEdgeJoint, machiningBevel };
            leftMachiningSelection = new PulldownControl("Bearbeitung_Links", "Bearbeitung links", "", "AP\\BearbLi", machiningOptions, machiningOptions[0], w1, true);
            // Joint width defaults to 600. In Finish it sets where the edge-joint contour starts
            // and how fastener positions spread along it.
            leftJointWidthInput = new NumericInput("BreiteAnschlussAP_Links", "Breite der Anschluss AP", "AP\\BrAnApLi", 600, 200, 900, w1, true);
            // Both bevel distances default to 150. Finish uses them as the cut's extent along X
            // and Y from the corner.
            leftBevelDistance1Input = new NumericInput("Abst1_Eckabschrägung_Links", "Abstand 1", "AP\\EckAbst1Li", 150, 100, 500, w1, true);
            leftBevelDistance2Input = new NumericInput("Abst2_Eckabschrägung_Links", "Abstand 2", "AP\\EckAbst2Li", 150, 100, 500, w1, true);

            rightHeader = new SettingItem("Rechts", w1, true);

            rightMachiningSelection = new PulldownControl("Bearbeitung_Rechts", "Bearbeitung rechts", "", "AP\\BearbRe", machiningOptions, machiningOptions[0], w1, true);
            rightJointWidthInput = new NumericInput("BreiteAnschlussAP_Rechts", "Breite der Anschluss AP", "AP\\BrAnApRe", 600, 200, 900, w1, true);
            rightBevelDistance1Input = new NumericInput("Abst1_Eckabschrägung_Rechts", "Abstand 1", "AP\\EckAbst1Re", 150, 100, 500, w1, true);
            rightBevelDistance2Input = new NumericInput("Abst2_Eckabschrägung_Rechts", "Abstand 2", "AP\\EckAbst2Re", 150, 100, 500, w1, true);

            edgingHeader = new SettingItem("Bekantung", w1, true);

            edgeOptions = new string[] { MaterialDefaults.NoneEntry, MaterialDefaults.DecorEntry };

            // Head edges and the rear edge default to NoneEntry, while both bevel edges default to
            // DecorEntry. A fresh bevel therefore gets an edge unless the user changes it.
            leftHeadEdgeSelection = new PulldownControl("Kopfkante_Links", "Kopfkante links", "AP\\KaLi", "", edgeOptions, MaterialDefaults.NoneEntry, w1, true);
            leftBevelEdgeSelection = new PulldownControl("Schrägenkante_Links", "Kante an Schräge links", "AP\\KaLiSchräge", "", edgeOptions, MaterialDefaults.DecorEntry, w1, true);

            rightHeadEdgeSelection = new PulldownControl("Kopfkante_Rechts", "Kopfkante rechts", "AP\\KaRe", "", edgeOptions, MaterialDefaults.NoneEntry, w1, true);
            rightBevelEdgeSelection = new PulldownControl("Schrägenkante_Rechts", "Kante an Schräge rechts", "AP\\KaReSchräge", "", edgeOptions, MaterialDefaults.DecorEntry, w1, true);

            rearEdgeSelection = new PulldownControl("Kante_Hinten", "Kante hinten", "AP\\KaHi", "", edgeOptions, MaterialDefaults.NoneEntry, w1, true);

            cutoutsHeader = new SettingItem("Ausschnitte", w2, true);
            // The count is picked as text and parsed with Convert.ToInt32 in both Initialize and
            // Finish. Only these numeric strings are offered.
            cutoutCountOptions = new string[] { "0", "1", "2", "3" };
            cutoutCountSelection = new PulldownControl("Ausfräsung_Anzahl", "Anzahl Ausschnitte", "", "AP", cutoutCountOptions, cutoutCountOptions[0], w2, true);

            cutout1Header = new SettingItem("Ausschnitt 1", w2, true);
            shapeRectangle = "Rechteckig";
            shapeCircle = "Kreis";
            shapeOptions = new string[] { "Rechteckig", "Kreis" };
            cutout1ShapeSelection = new PulldownControl("Ausfräsung1_Form", "Form", "", "AP", shapeOptions, shapeOptions[0], w2, true);
            // Defaults are 50 x 50 for rectangles, 32 for the diameter and centre 100/100. In
            // Finish, a 50 x 50 cutout at 100/100 leaves 75 mm to the near edges, so it passes the
            // 50 mm margin check.
            cutout1LengthInput = new NumericInput("Ausfräsung1_Länge", "Länge", "AP\\AusLänge", 50, 30, 9999, w2, true);
            cutout1WidthInput = new NumericInput("Ausfräsung1_Breite", "Breite", "AP\\AusBreite", 50, 30, 9999, w2, true);
            cutout1DiameterInput = new NumericInput("Ausfräsung1_Durchmesser", "Durchmesser", "AP\\AusDurchmesser", 32, 30, 9999, w2, true);
            cutout1CenterXInput = new NumericInput("Ausfräsung1_MitteX", "Ausschnitt-Mitte in X", "AP\\XMitte", 100, 100, 9999, w2, true);
            cutout1CenterYInput = new NumericInput("Ausfräsung1_MitteY", "Ausschnitt-Mitte in Y", "AP\\YMitte", 100, 100, 9999, w2, true);

            // Cutouts 2 and 3 repeat cutout 1's controls and defaults under their own keys. They
            // share shapeOptions but hold separate values.
            cutout2Header = new SettingItem("Ausschnitt 2", w2, true);
            cutout2ShapeSelection = new PulldownControl("Ausfräsung2_Form", "Form", "", "AP", shapeOptions, shapeOptions[0], w2, true);
            cutout2LengthInput = new NumericInput("Ausfräsung2_Länge", "Länge", "AP\\AusLänge", 50, 30, 9999, w2, true);
            cutout2WidthInput = new NumericInput("Ausfräsung2_Breite", "Breite", "AP\\AusBreite", 50, 30, 9999, w2, true);
            cutout2DiameterInput = new NumericInput("Ausfräsung2_Durchmesser", "Durchmesser", "AP\\AusDurchmesser", 32, 30, 9999, w2, true);
            cutout2CenterXInput = new NumericInput("Ausfräsung2_MitteX", "Ausschnitt-Mitte in X", "AP\\XMitte", 100, 100, 9999, w2, true);
            cutout2CenterYInput = new NumericInput("Ausfräsung2_MitteY", "Ausschnitt-Mitte in Y", "AP\\YMitte", 100, 100, 9999, w2, true);

            cutout3Header = new SettingItem("Ausschnitt 3", w2, true);
            cutout3ShapeSelection = new PulldownControl("Ausfräsung3_Form", "Form", "", "AP", shapeOptions, shapeOptions[0], w2, true);
            cutout3LengthInput = new NumericInput("Ausfräsung3_Länge", "Länge", "AP\\AusLänge", 50, 30, 9999, w2, true);
            cutout3WidthInput = new NumericInput("Ausfräsung3_Breite", "Breite", "AP\\AusBreite", 50, 30, 9999, w2, true);
            cutout3DiameterInput = new NumericInput("Ausfräsung3_Durchmesser", "Durchmesser", "AP\\AusDurchmesser", 32, 30, 9999, w2, true);
            cutout3CenterXInput = new NumericInput("Ausfräsung3_MitteX", "Ausschnitt-Mitte in X", "AP\\XMitte", 100, 100, 9999, w2, true);
            cutout3CenterYInput = new NumericInput("Ausfräsung3_MitteY", "Ausschnitt-Mitte in Y", "AP\\YMitte", 100, 100, 9999, w2, true);

            // Fills Values for the default selections.
            Initialize();
        }


        /// <summary>
        /// Profile kind resolved in Finish. Undefiniert means the selection text matched neither
        /// profile name, and Finish then stops.
        /// </summary>
        private enum WorktopType
        {
            Undefiniert,
            QuadraProfil600,
            QuadraProfil900
        }

        /// <summary>
        /// Clears and refills Values in a fixed display order, so the list shows only controls that
        /// apply to the current selections. Hidden controls keep their values because the objects
        /// persist. TemplateValues is cleared and left empty. When the profile has changed since
        /// the last call, it also carries the decor choice over to the other profile's list.
        /// </summary>
        public void Initialize()  //parameteranpassen
        {
            // Must be read before Values.Clear. These flags record which decor control was listed
            // last time; on the first call, from the constructor, Values is empty and both are
            // false.
            bool LinkerDeckel = Values.Contains(decor600Selection);
            bool RechterDeckel = Values.Contains(decor900Selection);

            Values.Clear();
            TemplateValues.Clear();

            Values.Add(headerWorktop);

            Values.Add(profileSelection);
            // Example: the 900 profile was shown with a decor ending "-AP900" and the user
            // switches to 600. RechterDeckel is true, so the same name with "-AP600" is tried in
            // decor600Selection.
            if (profileSelection.CurrentValue == profile600Name)
            {
                Values.Add(decor600Selection);
                if (RechterDeckel)
                {
                    string deckel = decor900Selection.CurrentValue;
                    deckel = deckel.Replace("-AP900", "-AP600");
                    // When no counterpart with the swapped suffix exists, decor600Selection keeps
                    // its previous value.
                    if (decor600Selection.Options.Contains(deckel))
                    {
                        // CurrentValue, the ValueBox text and Validate are updated together so the
                        // stored value and its text box show the same name.
                        decor600Selection.CurrentValue = deckel;
                        decor600Selection.ValueBox.Text = deckel;
                        decor600Selection.Validate();
                    }
                }
            }
            // A separate if rather than else. When the profile matches neither name, no decor and
            // no depth input is listed.
            if (profileSelection.CurrentValue == profile900Name)
            {
                Values.Add(decor900Selection);
                if (LinkerDeckel)
                {
                    string deckel = decor600Selection.CurrentValue;
                    deckel = deckel.Replace("-AP600", "-AP900");
                    if (decor900Selection.Options.Contains(deckel))
                    {
                        decor900Selection.CurrentValue = deckel;
                        decor900Selection.ValueBox.Text = deckel;
                        decor900Selection.Validate();
                    }
                }
            }


            Values.Add(sizeHeader);

            Values.Add(lengthInput);
            // Only the depth input of the chosen profile is listed, matching the input DisplayName
            // and Finish read.
            if (profileSelection.CurrentValue == profile600Name)
                Values.Add(width600Input);
            if (profileSelection.CurrentValue == profile900Name)
                Values.Add(width900Input);

            Values.Add(connectionHeader);



            Values.Add(leftHeader);

            Values.Add(leftMachiningSelection);
            // Edge joint needs the joint width, and bevel needs both distances. Head joint and
            // "keine" add no extra input for this side.
            if (leftMachiningSelection.CurrentValue == machiningEdgeJoint)
                Values.Add(leftJointWidthInput);
            if (leftMachiningSelection.CurrentValue == machiningBevel)
            {
                Values.Add(leftBevelDistance1Input);
                Values.Add(leftBevelDistance2Input);
            }

            Values.Add(rightHeader);

            // The right side follows the same rules as the left, with its own inputs.
            Values.Add(rightMachiningSelection);
            if (rightMachiningSelection.CurrentValue == machiningEdgeJoint)
                Values.Add(rightJointWidthInput);
            if (rightMachiningSelection.CurrentValue == machiningBevel)
            {
                Values.Add(rightBevelDistance1Input);
                Values.Add(rightBevelDistance2Input);
            }

            Values.Add(edgingHeader);

            // The left head edge is offered only for "keine" or bevel. For either joint it is
            // hidden and forced to NoneEntry.
            if (leftMachiningSelection.CurrentValue == machiningNone || leftMachiningSelection.CurrentValue == machiningBevel)
            {
                Values.Add(leftHeadEdgeSelection);
            }
            else
            {
                leftHeadEdgeSelection.CurrentValue = MaterialDefaults.NoneEntry;
            }
            // The bevel edge appears only for a bevel, since Finish uses it only for the bevel
            // contour and its price entry.
            if (leftMachiningSelection.CurrentValue == machiningBevel)
                Values.Add(leftBevelEdgeSelection);

            // Same visibility rule for the right head edge and right bevel edge.
            if (rightMachiningSelection.CurrentValue == machiningNone || rightMachiningSelection.CurrentValue == machiningBevel)
            {
                Values.Add(rightHeadEdgeSelection);
            }
            if (rightMachiningSelection.CurrentValue == machiningBevel)
                Values.Add(rightBevelEdgeSelection);

            // The rear edge is listed for every machining choice.
            Values.Add(rearEdgeSelection);

            Values.Add(cutoutsHeader);

            Values.Add(cutoutCountSelection);

            // Parses "0" to "3". The blocks below use cumulative >= tests, so a count of 2 lists
            // cutout 1's controls followed by cutout 2's.
            cutoutCount = System.Convert.ToInt32(cutoutCountSelection.CurrentValue);

            // Each cutout block lists header, shape, centre X and Y, then length and width for a
            // rectangle or diameter for a circle.
            if (cutoutCount >= 1)
            {
                Values.Add(cutout1Header);
                Values.Add(cutout1ShapeSelection);
                Values.Add(cutout1CenterXInput);
                Values.Add(cutout1CenterYInput);
                if (cutout1ShapeSelection.CurrentValue == shapeRectangle)
                {
                    Values.Add(cutout1LengthInput);
                    Values.Add(cutout1WidthInput);
                }
                if (cutout1ShapeSelection.CurrentValue == shapeCircle)
                {
                    Values.Add(cutout1DiameterInput);
                }
            }
            if (cutoutCount >= 2)
            {
                Values.Add(cutout2Header);
                Values.Add(cutout2ShapeSelection);
                Values.Add(cutout2CenterXInput);
                Values.Add(cutout2CenterYInput);
                if (cutout2ShapeSelection.CurrentValue == shapeRectangle)
                {
                    Values.Add(cutout2LengthInput);
                    Values.Add(cutout2WidthInput);
                }
                if (cutout2ShapeSelection.CurrentValue == shapeCircle)
                {
                    Values.Add(cutout2DiameterInput);
                }
            }
            if (cutoutCount >= 3)
            {
                Values.Add(cutout3Header);
                Values.Add(cutout3ShapeSelection);
                Values.Add(cutout3CenterXInput);
                Values.Add(cutout3CenterYInput);
                if (cutout3ShapeSelection.CurrentValue == shapeRectangle)
                {
                    Values.Add(cutout3LengthInput);
                    Values.Add(cutout3WidthInput);
                }
                if (cutout3ShapeSelection.CurrentValue == shapeCircle)
                {
                    Values.Add(cutout3DiameterInput);
                }
            }

        }


        /// <summary>
        /// Builds the worktop panel from the current control values. In order: resolve profile and
        /// size; pick decor and edge styles; create the panel; add contours per corner; add cutouts
        /// passing the margin check; add view lines; add price entries; prune Boards. Slot is
        /// raised and three lists are cleared before any check, so an early return still leaves
        /// them changed.
        /// </summary>
        public void Finish()
        {
            // Raised first so the closing loop removes boards whose BoardNumber is below the new
            // value.
            Slot++;
            Fittings.Clear();
            Segments.Clear();
            CollisionSpaces.Clear();

            WorktopType aptyp = WorktopType.Undefiniert;

            // Two independent tests. aptyp stays Undefiniert only if the text matches neither
            // name, which triggers the message and return below.
            if (profileSelection.CurrentValue == profile600Name)
                aptyp = WorktopType.QuadraProfil600;

            if (profileSelection.CurrentValue == profile900Name)
                aptyp = WorktopType.QuadraProfil900;

            if (aptyp == WorktopType.Undefiniert)
            {
                System.Windows.Forms.MessageBox.Show("Der Arbeitsplattentyp kann nicht definiert werden", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // Each head joint adds 12 mm to the cut length. Example: length 1000 with head joints
            // on both sides gives Laenge 1024, and the right-hand contours below are placed from
            // that Laenge.
            float FraesungL = leftMachiningSelection.CurrentValue == machiningHeadJoint ? 12 : 0;
            float FraesungR = rightMachiningSelection.CurrentValue == machiningHeadJoint ? 12 : 0;

            float Laenge = lengthInput.Value + FraesungL + FraesungR;
            float Breite = 0;
            if (profileSelection.CurrentValue == profile600Name)
                Breite = width600Input.Value;
            if (profileSelection.CurrentValue == profile900Name)
                Breite = width900Input.Value;

            // Breite stays 0 only when no profile matched. The method then shows a message and
            // returns before any panel is made.
            if (Breite == 0)
            {
                System.Windows.Forms.MessageBox.Show("Die Arbeitsplattentiefe kann nicht definiert werden", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // The decor name comes from the control matching the profile, the same one Initialize
            // listed.
            string deckelName = "";
            if (profileSelection.CurrentValue == profile600Name)
                deckelName = decor600Selection.CurrentValue;
            if (profileSelection.CurrentValue == profile900Name)
                deckelName = decor900Selection.CurrentValue;

            // BoardCatalog.GetBoard resolves the decor name to a data object. Its Notes item is
            // the helper part whose Text feeds the edge styles and machinings below, and its Title
            // is overwritten with a fixed literal.
            ReportLayout deckelDatenobjekt = BoardCatalog.GetBoard(deckelName);

            DisplayItem deckelHelperPart = deckelDatenobjekt.Notes;
            deckelHelperPart.Title = "U15190";

            // kanteArbeitsplatte is built from the decor's Text and goes to the first edge slot of
            // the panel. kanteKeine is the style used for every joint, bevel-free contour and
            // support cut below.
            ItemStyle kanteArbeitsplatte = new ItemStyle(0, 0, "ARBEITSPLATTENKANTE", deckelHelperPart.Text, false);
            ItemStyle kanteKeine = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);

            // The left head edge follows the user's choice unless either joint is chosen on that
            // side. Then the joint face gets kanteKeine whatever the pulldown holds.
            ItemStyle kantekopf = BoardCatalog.GetEdgeBanding(leftHeadEdgeSelection.CurrentValue, deckelHelperPart);
            if (leftMachiningSelection.CurrentValue == machiningHeadJoint || leftMachiningSelection.CurrentValue == machiningEdgeJoint)
                kantekopf = kanteKeine;

            // Bevel edge styles are resolved unconditionally but used only in the bevel branches.
            ItemStyle kantekanteLi = BoardCatalog.GetEdgeBanding(leftBevelEdgeSelection.CurrentValue, deckelHelperPart);


            // kantefussL holds the right head edge, with the same joint override as the left.
            ItemStyle kantefussL = BoardCatalog.GetEdgeBanding(rightHeadEdgeSelection.CurrentValue, deckelHelperPart);
            if (rightMachiningSelection.CurrentValue == machiningHeadJoint || rightMachiningSelection.CurrentValue == machiningEdgeJoint)
                kantefussL = kanteKeine;

            ItemStyle kantekanteRe = BoardCatalog.GetEdgeBanding(rightBevelEdgeSelection.CurrentValue, deckelHelperPart);

            ItemStyle kanteHi = BoardCatalog.GetEdgeBanding(rearEdgeSelection.CurrentValue, deckelHelperPart);

            // Creates or fetches the panel for this generator with Laenge and Breite. The four
            // edge styles are passed in the order worktop edge, rear, left head, right head. From
            // here on, the code uses AP.Width as the length along X and AP.Height as the depth
            // along Y.
            Panel3 AP = Panel3.GetOrCreate(this, "Arbeitsplatte", "AP", Laenge, Breite, deckelHelperPart, false, kanteArbeitsplatte, kanteHi, kantekopf, kantefussL,
            new graficInterface.Vector3(0, 0, 0), Panel3.ZeroOrientation);

            // The anchor sits at half the length, 20 below the depth, at mid thickness.
            AP.anchor = new graficInterface.Vector3(AP.Width / 2, AP.Height - 20, AP.Thickness / 2);
            AP.IsVisible = false;
            AP.IsIncluded = false;
            AP.IsPrintable = false;
            AP.Note = "Etikett an ARBEITSPLATTENKANTE ausrichten!";

            // Two mirrored machinings run along the whole X edge at Y=0, one at Z=0 with a +3
            // vector and one at the panel thickness with −3. Both carry the decor Text.
            AP.Machinings.Add(new Panel3.Machining(new graficInterface.Vector3(0, 0, 0), new graficInterface.Vector3(AP.Width, 0, 0), new graficInterface.Vector3(0, 0, 3), new graficInterface.Vector3(0, 0, 3), 3, 0, deckelHelperPart.Text));
            AP.Machinings.Add(new Panel3.Machining(new graficInterface.Vector3(0, 0, AP.Thickness), new graficInterface.Vector3(AP.Width, 0, AP.Thickness), new graficInterface.Vector3(0, 0, -3), new graficInterface.Vector3(0, 0, -3), 3, 0, deckelHelperPart.Text));

            //----------------------------------------------------Linke Kopfausschnitt
            if (leftMachiningSelection.CurrentValue == machiningHeadJoint)
            {
                // Left head joint profile, from (12,0) through a 45° step to X=2 and on to the
                // full depth. The 12 matches the allowance added to Laenge, so the joint face lies
                // 2 mm inside the raw edge.
                AnchoredItem prax1 = new AnchoredItem(12, 0);
                Anchor prax2 = new Anchor(4.93f, 7.07f);
                Connector prax3 = new Connector(2, 14.14f, 10, SideKind.SideNone);
                Anchor prax4 = new Anchor(2, Breite - 30);
                Anchor prax5 = new Anchor(2, Breite);

                ItemGroup proAusschnitt = new ItemGroup(AP);
                proAusschnitt.Items.Add(prax1);
                proAusschnitt.Items.Add(prax2);
                proAusschnitt.Items.Add(prax3);
                proAusschnitt.Items.Add(prax4);
                proAusschnitt.Items.Add(prax5);

                // The extra part between the last two points is added only when a rear edge is
                // chosen.
                if (rearEdgeSelection.CurrentValue != MaterialDefaults.NoneEntry)
                {
                    new CabinetPart(AP, prax5, prax4, false, Arrowhead.None, Arrowhead.Open, ConstraintAnchor.Lower, 0, -2, 4, "130", Side.Standard, kanteKeine);
                }

                new CabinetPart(AP, prax1, prax5, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Upper, 0, -2, 4, "129", Side.Standard, kanteKeine);



                // Fastener count follows the joint length, here the depth. Under 350 gives one at
                // the middle; 350–609 gives two, 100 from each end; 610 and up gives three.
                // Example: depth 600 gives step (600−200)/1 = 400 and positions 100 and 500. Depth
                // 900 gives step 350 and positions 100, 450 and 800.
                float laengeAp = AP.Height;
                int Anzahl = 1;

                float abstand = laengeAp / 2;
                float ende = 0;

                float startup = abstand;

                if (laengeAp >= 350)
                {
                    abstand = 100;
                    Anzahl = 2;
                    ende = (laengeAp - 2 * abstand) / (Anzahl - 1);
                }
                if (laengeAp >= 610)
                {
                    abstand = 100;
                    Anzahl = 3;
                    ende = (laengeAp - 2 * abstand) / (Anzahl - 1);
                }

                // Reassigned because abstand changes when the length reaches 350. The first
                // assignment matters only for the single-fastener case, where ende stays 0.
                startup = abstand;

                if (Anzahl >= 1)
                {
                    for (int i = 0; i < Anzahl; i++)
                    {
                        // Each fastener gets its own group of 13 points. The point offsets are
                        // fixed and shifted by startup, so only the position along the edge
                        // varies; the contour part over them is hidden.
                        ItemGroup anschlAP = new ItemGroup(AP);

                        AnchoredItem bax1 = new AnchoredItem(-10, startup);
                        Anchor bax2 = new Anchor(65.292f, startup);
                        Connector bax3 = new Connector(69.936f, startup + 3.148f, 5.001f, SideKind.SideLeft);
                        Connector bax4 = new Connector(77.832f, startup + 8.5f, 8.5f, SideKind.SideNone);
                        Anchor bax5 = new Anchor(87.832f, startup + 8.5f);
                        Connector bax6 = new Connector(87.832f, startup - 8.5f, 8.5f, SideKind.SideRight);
                        Anchor bax7 = new Anchor(77.832f, startup - 8.5f);
                        Connector bax8 = new Connector(70.699f, startup - 4.623f, 8.501f, SideKind.SideNone);
                        Connector bax9 = new Connector(71.257f, startup + 1.526f, 5, SideKind.SideNone);
                        Anchor bax10 = new Anchor(75.108f, startup + 5.611f);
                        Connector bax11 = new Connector(77.832f, startup + 12.471f, 5, SideKind.SideLeft);
                        Anchor bax12 = new Anchor(77.832f, startup + 29.5f);
                        Anchor bax13 = new Anchor(77.832f, startup - 29.5f);

                        anschlAP.Items.Add(bax1);
                        anschlAP.Items.Add(bax2);
                        anschlAP.Items.Add(bax3);
                        anschlAP.Items.Add(bax4);
                        anschlAP.Items.Add(bax5);
                        anschlAP.Items.Add(bax6);
                        anschlAP.Items.Add(bax7);
                        anschlAP.Items.Add(bax8);
                        anschlAP.Items.Add(bax9);
                        anschlAP.Items.Add(bax10);
                        anschlAP.Items.Add(bax11);
                        anschlAP.Items.Add(bax12);
                        anschlAP.Items.Add(bax13);

                        CabinetPart fraesung = new CabinetPart(AP, bax1, bax13,                               //Fräsung
                            false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Center, 0, 18, 5, "129", Side.Standard, kanteKeine);
                        fraesung.IsVisible = false;

                        // Three unlocked Sprite items are placed at the current fastener position,
                        // with fixed sizes and orientations.
                        Sprite bschablone1 = new Sprite(AP, 82, startup, 45, 35, 17, 0, 20, false, Side.Standard);
                        Sprite bschablone2 = new Sprite(AP, 32, startup, 80, 18, 9, 0, 20, false, Side.Standard);
                        Sprite bschablone3 = new Sprite(AP, 77, startup, 75, 18, 9, 90, 20, false, Side.Standard);

                        bschablone1.IsLocked = false;
                        bschablone2.IsLocked = false;
                        bschablone3.IsLocked = false;


                        // The first Piece is positioned at X=2, the fastener position and Z=10.
                        // The other three are created at the origin.
                        Piece dowel1 = new Piece(AP, "APV150mm", "APV150mm", "silber", new graficInterface.Vector3(2, startup, 10), new graficInterface.Vector3(0, 0, 0));
                        Piece lamello1 = new Piece(AP, "Lamello20", "", "", new graficInterface.Vector3(0, 0, 0), new graficInterface.Vector3(0, 0, 0));
                        Piece lamello2 = new Piece(AP, "Lamello20", "", "", new graficInterface.Vector3(0, 0, 0), new graficInterface.Vector3(0, 0, 0));
                        Piece lamello3 = new Piece(AP, "Lamello20", "", "", new graficInterface.Vector3(0, 0, 0), new graficInterface.Vector3(0, 0, 0));

                        // Step to the next fastener position. With one fastener ende is 0, and the
                        // loop ends after one pass anyway.
                        startup += ende;
                    }
                }


                // Support cut outline, hidden, reaching 68 mm beyond the head at X=−68 and 32 mm
                // past both long edges (−32 and Breite+32).
                ItemGroup aussttzl = new ItemGroup(AP);
                AnchoredItem baxa1 = new AnchoredItem(-68, -32);
                Connector baxa2 = new Connector(14, 48, 80, SideKind.SideLeft);
                Anchor baxa3 = new Anchor(14, Breite - 48);
                Connector baxa4 = new Connector(-66, Breite + 32, 80, SideKind.SideLeft);
                aussttzl.Items.Add(baxa1);
                aussttzl.Items.Add(baxa2);
                aussttzl.Items.Add(baxa3);
                aussttzl.Items.Add(baxa4);

                CabinetPart fraesAussttzl = new CabinetPart(AP, baxa1, baxa4, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Upper, 0, 20, 10, "150", Side.Standard, kanteKeine);

                fraesAussttzl.IsVisible = false;
            }



            //-------------------------------Schraegausschnitt links
            if (leftMachiningSelection.CurrentValue == machiningEdgeJoint)
            {
                // Edge joint on the left: the joint runs along the front edge for the chosen width
                // X instead of across the head. The contour runs from (X,0) through a 45° step to
                // Y=10 and back to X=0.
                float X = leftJointWidthInput.Value;

                AnchoredItem cax1 = new AnchoredItem(X, 0);
                Anchor cax2 = new Anchor(X - 7.07f, 7.07f);
                Connector cax3 = new Connector(X - 14.14f, 10, 10, SideKind.SideLeft);
                Anchor cax4 = new Anchor(30, 10);
                Anchor cax5 = new Anchor(0, 10);

                ItemGroup schraegLinks = new ItemGroup(AP);

                schraegLinks.Items.Add(cax1);
                schraegLinks.Items.Add(cax2);
                schraegLinks.Items.Add(cax3);
                schraegLinks.Items.Add(cax4);
                schraegLinks.Items.Add(cax5);

                new CabinetPart(AP, cax1, cax5, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Upper, 0, -2, 4, "129", Side.Standard, kanteKeine);



                // Same count rule as the head joint, but measured along X. Example: X = 600 gives
                // fasteners at X = 100 and 500.
                float laengeAp = X;
                int Anzahl = 1;

                float abstand = laengeAp / 2;
                float ende = 0;

                float startup = abstand;

                if (laengeAp >= 350)
                {
                    abstand = 100;
                    Anzahl = 2;
                    ende = (laengeAp - 2 * abstand) / (Anzahl - 1);
                }
                if (laengeAp >= 610)
                {
                    abstand = 100;
                    Anzahl = 3;
                    ende = (laengeAp - 2 * abstand) / (Anzahl - 1);
                }


                startup = abstand;

                if (Anzahl >= 1)
                {
                    for (int i = 0; i < Anzahl; i++)
                    {
                        ItemGroup anschlAP = new ItemGroup(AP);


                        // Same pocket shape as the head joint but with X and Y swapped, and Y
                        // offsets 8 mm larger because the edge sits at Y=10 rather than X=2.
                        AnchoredItem bax1 = new AnchoredItem(startup, -10);
                        Anchor bax2 = new Anchor(startup, 73.292f);
                        Connector bax3 = new Connector(startup + 3.148f, 77.936f, 5.001f, SideKind.SideNone);
                        Connector bax4 = new Connector(startup + 8.5f, 85.832f, 8.5f, SideKind.SideLeft);
                        Anchor bax5 = new Anchor(startup + 8.5f, 95.832f);
                        Connector bax6 = new Connector(startup - 8.5f, 95.832f, 8.5f, SideKind.SideBoth);
                        Anchor bax7 = new Anchor(startup - 8.5f, 85.832f);
                        Connector bax8 = new Connector(startup - 4.623f, 78.699f, 8.501f, SideKind.SideLeft);
                        Connector bax9 = new Connector(startup + 1.526f, 79.257f, 5, SideKind.SideLeft);
                        Anchor bax10 = new Anchor(startup + 5.611f, 83.108f);
                        Connector bax11 = new Connector(startup + 12.471f, 85.832f, 5, SideKind.SideNone);
                        Anchor bax12 = new Anchor(startup + 29.5f, 85.832f);
                        Anchor bax13 = new Anchor(startup - 29.5f, 85.832f);

                        anschlAP.Items.Add(bax1);
                        anschlAP.Items.Add(bax2);
                        anschlAP.Items.Add(bax3);
                        anschlAP.Items.Add(bax4);
                        anschlAP.Items.Add(bax5);
                        anschlAP.Items.Add(bax6);
                        anschlAP.Items.Add(bax7);
                        anschlAP.Items.Add(bax8);
                        anschlAP.Items.Add(bax9);
                        anschlAP.Items.Add(bax10);
                        anschlAP.Items.Add(bax11);
                        anschlAP.Items.Add(bax12);
                        anschlAP.Items.Add(bax13);

                        CabinetPart fraesung = new CabinetPart(AP, bax1, bax13, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Center, 0, 18, 5, "129", Side.Standard, kanteKeine);

                        fraesung.IsVisible = false;


                        Sprite bschablone1 = new Sprite(AP, startup, 90, 45, 35, 17, 90, 20, false, Side.Standard);
                        Sprite bschablone2 = new Sprite(AP, startup, 40, 80, 18, 9, 90, 20, false, Side.Standard);
                        Sprite bschablone3 = new Sprite(AP, startup, 85, 75, 18, 9, 0, 20, false, Side.Standard);
                        bschablone1.IsLocked = false;
                        bschablone2.IsLocked = false;
                        bschablone3.IsLocked = false;

                        startup += ende;
                    }
                }


                // Support cut outline along the front edge, trimmed by 15 at the joint end and
                // reaching 58 below the edge.
                ItemGroup aussttzl = new ItemGroup(AP);
                AnchoredItem baxa1 = new AnchoredItem(-32, -58);
                Connector baxa2 = new Connector(48, 22, 80, SideKind.SideNone);
                Anchor baxa3 = new Anchor(X - 48 - 15, 22);
                Connector baxa4 = new Connector(X + 32 - 15, -58, 80, SideKind.SideNone);
                aussttzl.Items.Add(baxa1);
                aussttzl.Items.Add(baxa2);
                aussttzl.Items.Add(baxa3);
                aussttzl.Items.Add(baxa4);

                CabinetPart fraesAussttzl = new CabinetPart(AP, baxa1, baxa4, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Lower, 0, 20, 10, "150", Side.Standard, kanteKeine);

                fraesAussttzl.IsVisible = false;
            }


            //-------------------------------Schraegausschnitt links
            if (leftMachiningSelection.CurrentValue == machiningBevel)
            {
                // Bevel: a straight cut from (0,Y) to (X,0). Example: 150/150 gives the midpoint
                // (75,75), used as the end of the optional short part.
                float X = leftBevelDistance1Input.Value;
                float Y = leftBevelDistance2Input.Value;

                AnchoredItem dax1 = new AnchoredItem(0, Y);
                Anchor dax2 = new Anchor(X * 0.5f, Y * 0.5f);
                Anchor dax3 = new Anchor(X, 0);

                ItemGroup schraegLinks = new ItemGroup(AP);
                schraegLinks.Items.Add(dax1);
                schraegLinks.Items.Add(dax2);
                schraegLinks.Items.Add(dax3);

                // The short part uses the bevel edge style but is added only when the left head
                // edge is not NoneEntry. Initialize lists the head edge for bevels, so both
                // pulldowns affect this corner.
                if (leftHeadEdgeSelection.CurrentValue != MaterialDefaults.NoneEntry)
                {
                    new CabinetPart(AP, dax1, dax2, false, Arrowhead.None, Arrowhead.Open, ConstraintAnchor.Lower, 0, -2, 4, "130", Side.Standard, kantekanteLi);
                }
                new CabinetPart(AP, dax3, dax1, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Upper, 0, -2, 4, "129", Side.Standard, kantekanteLi);



            }


            //----------------------------------------------------Rechte Kopfausschnitt
            if (rightMachiningSelection.CurrentValue == machiningHeadJoint)
            {
                // Right head joint mirrors the left one against Laenge. Points run from Laenge−12
                // to X = Laenge−2, and the Upper/Lower anchors and the "129"/"130" codes are
                // swapped from the left side.
                AnchoredItem eax1 = new AnchoredItem(Laenge - 12, 0);
                Anchor eax2 = new Anchor(Laenge - 12 + 7.07f, 7.07f);
                Connector eax3 = new Connector(Laenge - 2, 14.14f, 10, SideKind.SideLeft);
                Anchor eax4 = new Anchor(Laenge - 2, Breite - 30);
                Anchor eax5 = new Anchor(Laenge - 2, Breite);

                ItemGroup proAusschnittRe = new ItemGroup(AP);
                proAusschnittRe.Items.Add(eax1);
                proAusschnittRe.Items.Add(eax2);
                proAusschnittRe.Items.Add(eax3);
                proAusschnittRe.Items.Add(eax4);
                proAusschnittRe.Items.Add(eax5);

                if (rearEdgeSelection.CurrentValue != MaterialDefaults.NoneEntry)
                {
                    new CabinetPart(AP, eax5, eax4, false, Arrowhead.None, Arrowhead.Open, ConstraintAnchor.Upper, 0, -2, 4, "129", Side.Standard, kanteKeine);
                }

                new CabinetPart(AP, eax1, eax5, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Lower, 0, -2, 4, "130", Side.Standard, kanteKeine);



                // Fastener count and positions along the depth use the same rule as the left head
                // joint.
                float laengeAp = AP.Height;
                int Anzahl = 1;

                float abstand = laengeAp / 2;
                float ende = 0;

                float startup = abstand;

                if (laengeAp >= 350)
                {
                    abstand = 100;
                    Anzahl = 2;
                    ende = (laengeAp - 2 * abstand) / (Anzahl - 1);
                }
                if (laengeAp >= 610)
                {
                    abstand = 100;
                    Anzahl = 3;
                    ende = (laengeAp - 2 * abstand) / (Anzahl - 1);
                }

                startup = abstand;

                if (Anzahl >= 1)
                {
                    for (int i = 0; i < Anzahl; i++)
                    {
                        ItemGroup anschlAP = new ItemGroup(AP);

                        // X offsets mirror the left pocket as AP.Width − 2 − offset, so the shape
                        // sits 2 mm inside the right joint face.
                        AnchoredItem bax1 = new AnchoredItem(AP.Width + 10, startup);
                        Anchor bax2 = new Anchor(AP.Width - 2 - 63.292f, startup);
                        Connector bax3 = new Connector(AP.Width - 2 - 67.936f, startup + 3.148f, 5.001f, SideKind.SideNone);
                        Connector bax4 = new Connector(AP.Width - 2 - 75.832f, startup + 8.5f, 8.5f, SideKind.SideLeft);
                        Anchor bax5 = new Anchor(AP.Width - 2 - 85.832f, startup + 8.5f);
                        Connector bax6 = new Connector(AP.Width - 2 - 85.832f, startup - 8.5f, 8.5f, SideKind.SideBoth);
                        Anchor bax7 = new Anchor(AP.Width - 2 - 75.832f, startup - 8.5f);
                        Connector bax8 = new Connector(AP.Width - 2 - 68.699f, startup - 4.623f, 8.501f, SideKind.SideLeft);
                        Connector bax9 = new Connector(AP.Width - 2 - 69.257f, startup + 1.526f, 5, SideKind.SideLeft);
                        Anchor bax10 = new Anchor(AP.Width - 2 - 73.108f, startup + 5.611f);
                        Connector bax11 = new Connector(AP.Width - 2 - 75.832f, startup + 12.471f, 5, SideKind.SideNone);
                        Anchor bax12 = new Anchor(AP.Width - 2 - 75.832f, startup + 29.5f);
                        Anchor bax13 = new Anchor(AP.Width - 2 - 75.832f, startup - 29.5f);

                        anschlAP.Items.Add(bax1);
                        anschlAP.Items.Add(bax2);
                        anschlAP.Items.Add(bax3);
                        anschlAP.Items.Add(bax4);
                        anschlAP.Items.Add(bax5);
                        anschlAP.Items.Add(bax6);
                        anschlAP.Items.Add(bax7);
                        anschlAP.Items.Add(bax8);
                        anschlAP.Items.Add(bax9);
                        anschlAP.Items.Add(bax10);
                        anschlAP.Items.Add(bax11);
                        anschlAP.Items.Add(bax12);
                        anschlAP.Items.Add(bax13);

                        CabinetPart fraesung = new CabinetPart(AP, bax1, bax13, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Center, 0, 18, 5, "130", Side.Standard, kanteKeine);

                        fraesung.IsVisible = false;



                        Sprite bschablone1 =  new Sprite(AP, AP.Width-2-80 , startup, 45, 35, 17, 0, 20, false, Side.Standard);
                        Sprite bschablone2 =  new Sprite(AP, AP.Width-2-30, startup, 80, 18, 9, 0, 20, false, Side.Standard);
                        Sprite bschablone3 =  new Sprite(AP, AP.Width-2-75, startup, 75, 18, 9, 90, 20, false, Side.Standard);

                        bschablone1.IsLocked = false;
                        bschablone2.IsLocked = false;
                        bschablone3.IsLocked = false;

                        // The first Piece sits at AP.Width − 2, mirroring X=2 on the left.
                        Piece dowel1 = new Piece(AP, "APV150mm", "APV150mm", "silber", new graficInterface.Vector3(AP.Width - 2, startup, 10), new graficInterface.Vector3(0, 0, 0));
                        Piece lamello1 = new Piece(AP, "Lamello20", "", "", new graficInterface.Vector3(0, 0, 0), new graficInterface.Vector3(0, 0, 0));
                        Piece lamello2 = new Piece(AP, "Lamello20", "", "", new graficInterface.Vector3(0, 0, 0), new graficInterface.Vector3(0, 0, 0));
                        Piece lamello3 = new Piece(AP, "Lamello20", "", "", new graficInterface.Vector3(0, 0, 0), new graficInterface.Vector3(0, 0, 0));

                        startup += ende;
                    }
                }


                // Support cut outline mirrored to the right, reaching 68 beyond the head at
                // Laenge−2+68.
                ItemGroup schraegAussttzr = new ItemGroup(AP);
                AnchoredItem baxa1 = new AnchoredItem(Laenge - 2 + 68, -32);
                Connector baxa2 = new Connector(Laenge - 2 - 12, 48, 80, SideKind.SideNone);
                Anchor baxa3 = new Anchor(Laenge - 2 - 12, Breite - 48);
                Connector baxa4 = new Connector(Laenge - 2 + 68, Breite + 32, 80, SideKind.SideNone);
                schraegAussttzr.Items.Add(baxa1);
                schraegAussttzr.Items.Add(baxa2);
                schraegAussttzr.Items.Add(baxa3);
                schraegAussttzr.Items.Add(baxa4);

                CabinetPart fraesungAussttzr = new CabinetPart(AP, baxa1, baxa4, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Lower, 0, 20, 10, "150", Side.Standard, kanteKeine);

                fraesungAussttzr.IsVisible = false;
            }


            //-------------------------------Schraegausschnitt rechts
            if (rightMachiningSelection.CurrentValue == machiningEdgeJoint)
            {
                float X = rightJointWidthInput.Value;

                // Right edge joint: the contour starts at Laenge − X and runs right to Laenge
                // along Y=10.
                AnchoredItem fax1 = new AnchoredItem(Laenge - X, 0);

                Anchor fax2 = new Anchor(Laenge - X + 7.07f, 7.07f);
                Connector fax3 = new Connector(Laenge - X + 14.14f, 10, 10, SideKind.SideNone);
                Anchor fax4 = new Anchor(Laenge - 30, 10);
                Anchor fax5 = new Anchor(Laenge, 10);

                ItemGroup schraegRechts = new ItemGroup(AP);
                schraegRechts.Items.Add(fax1);
                schraegRechts.Items.Add(fax2);
                schraegRechts.Items.Add(fax3);
                schraegRechts.Items.Add(fax4);
                schraegRechts.Items.Add(fax5);

                new CabinetPart(AP, fax1, fax5, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Lower, 0, -2, 4, "130", Side.Standard, kanteKeine);



                float laengeAp = X;
                int Anzahl = 1;

                float abstand = laengeAp / 2;
                float ende = 0;

                float startup = abstand;

                if (laengeAp >= 350)
                {
                    abstand = 100;
                    Anzahl = 2;
                    ende = (laengeAp - 2 * abstand) / (Anzahl - 1);
                }
                if (laengeAp >= 610)
                {
                    abstand = 100;
                    Anzahl = 3;
                    ende = (laengeAp - 2 * abstand) / (Anzahl - 1);
                }



                // Positions are counted back from the right end and stepped down by ende. Example:
                // AP.Width 1000 with X = 600 gives 900 and 500.
                startup = AP.Width - abstand;

                if (Anzahl >= 1)
                {
                    for (int i = 0; i < Anzahl; i++)
                    {
                        ItemGroup anschlAP = new ItemGroup(AP);

                        // Uses the same point offsets as the left edge joint; only the start
                        // positions differ.
                        AnchoredItem bax1 = new AnchoredItem(startup, -10);
                        Anchor bax2 = new Anchor(startup, 73.292f);
                        Connector bax3 = new Connector(startup + 3.148f, 77.936f, 5.001f, SideKind.SideNone);
                        Connector bax4 = new Connector(startup + 8.5f, 85.832f, 8.5f, SideKind.SideLeft);
                        Anchor bax5 = new Anchor(startup + 8.5f, 95.832f);
                        Connector bax6 = new Connector(startup - 8.5f, 95.832f, 8.5f, SideKind.SideBoth);
                        Anchor bax7 = new Anchor(startup - 8.5f, 85.832f);
                        Connector bax8 = new Connector(startup - 4.623f, 78.699f, 8.501f, SideKind.SideLeft);
                        Connector bax9 = new Connector(startup + 1.526f, 79.257f, 5, SideKind.SideLeft);
                        Anchor bax10 = new Anchor(startup + 5.611f, 83.108f);
                        Connector bax11 = new Connector(startup + 12.471f, 85.832f, 5, SideKind.SideNone);
                        Anchor bax12 = new Anchor(startup + 29.5f, 85.832f);
                        Anchor bax13 = new Anchor(startup - 29.5f, 85.832f);

                        anschlAP.Items.Add(bax1);
                        anschlAP.Items.Add(bax2);
                        anschlAP.Items.Add(bax3);
                        anschlAP.Items.Add(bax4);
                        anschlAP.Items.Add(bax5);
                        anschlAP.Items.Add(bax6);
                        anschlAP.Items.Add(bax7);
                        anschlAP.Items.Add(bax8);
                        anschlAP.Items.Add(bax9);
                        anschlAP.Items.Add(bax10);
                        anschlAP.Items.Add(bax11);
                        anschlAP.Items.Add(bax12);
                        anschlAP.Items.Add(bax13);

                        CabinetPart fraesung = new CabinetPart(AP, bax1, bax13, false, Arrowhead.Open, Arrowhead.Open, ConstraintAnchor.Center, 0, 18, 5, "130", Side.Standard, kanteKeine);
                        fraesung.IsVisible = false;

                        Sprite bschablone1 = new Sprite(AP, startup, 90, 45, 35, 17, 90, 20, false, Side.Standard);
                        Sprite bschablone2 = new Sprite(AP, startup, 40, 80, 18, 9, 90, 20, false, Side.Standard);
                        Sprite bschablone3 = new Sprite(AP, startup, 85, 75, 18, 9, 0, 20, false, Side.Standard);
                        bschablone1.IsLocked = false;
                        bschablone2.IsLocked = false;
                        bschablone3.IsLocked = false;

                        startup -= ende;
                    }
                }


                ItemGroup schraegAussttzr = new ItemGroup(AP);
                // Support cut outline between Laenge − X and Laenge + 32, shifted by 15 at the
                // joint end.
                AnchoredItem baxa1 = new AnchoredItem(Laenge - X - 32 + 15, -58);
                Connector baxa2 = new Connector(Laenge - X + 48 + 15, 22, 80, SideKind.SideNone);
                Anchor baxa3 = new Anchor(Laenge - 48, 22);
                Connector baxa4 = new Connector(Laenge + 32, -58, 80, SideKind.SideNone);
                schraegAussttzr.Items.Add(baxa1);
                schraegAussttzr.Items.Add(baxa2);
                schraegAussttzr.Items.Add(baxa3);
                schraegAussttzr.Items.Add(baxa4);

                CabinetPart fraesungAussttzr = new CabinetPart(AP, baxa1, baxa4, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Lower, 0, 20, 10, "150", Side.Standard, kanteKeine);

                fraesungAussttzr.IsVisible = false;
            }



            //-------------------------------Schraegausschnitt rechts
            if (rightMachiningSelection.CurrentValue == machiningBevel)
            {
                float X = rightBevelDistance1Input.Value;
                float Y = rightBevelDistance2Input.Value;

                // Right bevel runs from (Laenge,Y) to (Laenge−X,0). Example: Laenge 1000 with
                // 150/150 gives the midpoint (925,75).
                AnchoredItem gax1 = new AnchoredItem(Laenge, Y);
                Anchor gax2 = new Anchor(Laenge - X * 0.5f, Y * 0.5f);
                Anchor gax3 = new Anchor(Laenge - X, 0);

                ItemGroup schraegrechts2 = new ItemGroup(AP);
                schraegrechts2.Items.Add(gax1);
                schraegrechts2.Items.Add(gax2);
                schraegrechts2.Items.Add(gax3);

                // As on the left, the short part depends on the head edge choice, while its style
                // comes from the bevel edge.
                if (rightHeadEdgeSelection.CurrentValue != MaterialDefaults.NoneEntry)
                {
                    new CabinetPart(AP, gax1, gax2, false, Arrowhead.None, Arrowhead.Open, ConstraintAnchor.Upper, 0, -2, 4, "129", Side.Standard, kantekanteRe);
                }

                new CabinetPart(AP, gax3, gax1, false, Arrowhead.None, Arrowhead.None, ConstraintAnchor.Lower, 0, -2, 4, "130", Side.Standard, kantekanteRe);

            }






            //----------------------------------------------------------------------------------------------RUNDE LÖCHER



            float LochAbstandRand = 50; //min. 50mm bis zum Rand


            // Parsed again from the selection rather than taken from cutoutCount.
            int anz = System.Convert.ToInt32(cutoutCountSelection.CurrentValue);

            if (anz >= 1)
            {
                // a and b are the cutout's extents along X and Y. A circle uses its diameter for
                // both, so one margin test serves both shapes.
                float mitteX = cutout1CenterXInput.Value;
                float mitteY = cutout1CenterYInput.Value;

                float a, b;

                if (cutout1ShapeSelection.CurrentValue == shapeRectangle)     //Rechteck
                {
                    a = cutout1LengthInput.Value;
                    b = cutout1WidthInput.Value;
                }
                else    //Kreis
                {
                    a = cutout1DiameterInput.Value;
                    b = cutout1DiameterInput.Value;
                }


                //Randprüfung

                bool L1 = true;
                bool R1 = true;
                bool u1 = true;
                bool o1 = true;

                // Each test keeps at least 50 mm of board to one side. Example: Laenge 1000,
                // Breite 600, centre (100,100), 50 x 50: left 75, right 875, bottom 75, top 475
                // all pass. Centre X 60 gives 35 on the left, so L1 becomes false.
                if (mitteX - a / 2 < LochAbstandRand)
                    L1 = false;
                if (Laenge - mitteX - a / 2 < LochAbstandRand)
                    R1 = false;
                if (mitteY - b / 2 < LochAbstandRand)
                    u1 = false;
                if (Breite - mitteY - b / 2 < LochAbstandRand)
                    o1 = false;


                // Each failing side adds a PartInfo with the message to AP.Board.Segments, as a 50
                // mm strip along that side. The strip spans the full width at top or bottom, or
                // the full depth at left or right. One cutout can add up to four entries.
                if (!o1)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 1 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 1 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY + AP.Height - LochAbstandRand, AP.PositionZ), AP.Thickness, AP.Width, LochAbstandRand, AP.Board.Description));

                if (!u1)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 1 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 1 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY, AP.PositionZ), AP.Thickness, AP.Width, LochAbstandRand, AP.Board.Description));


                if (!L1)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 1 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 1 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY, AP.PositionZ), AP.Thickness, LochAbstandRand, AP.Height, AP.Board.Description));
                if (!R1)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 1 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 1 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX + AP.Width - LochAbstandRand, AP.PositionY, AP.PositionZ), AP.Thickness, LochAbstandRand, AP.Height, AP.Board.Description));


                // The cutout Sprite is created only when all four margins pass; otherwise the
                // messages above are the only output.
                if (L1 && R1 && u1 && o1 && cutout1ShapeSelection.CurrentValue == shapeRectangle)
                {
                    Sprite circle = new Sprite(AP, mitteX, mitteY, a, b, 10, 0, 41, false, Side.Standard);
                }

                if (L1 && R1 && u1 && o1 && cutout1ShapeSelection.CurrentValue == shapeCircle)
                {
                    // A circle is passed as zero extents with the radius, diameter / 2, in the
                    // slot that the rectangle fills with 10.
                    Sprite circle = new Sprite(AP, mitteX, mitteY, 0, 0, cutout1DiameterInput.Value / 2.0f, 0, 41, false, Side.Standard);
                }
            }


            // Cutout 2 repeats the margin check and Sprite creation with its own inputs and
            // messages.
            if (anz >= 2)
            {
                float mitteX = cutout2CenterXInput.Value;
                float mitteY = cutout2CenterYInput.Value;

                float a, b;

                if (cutout2ShapeSelection.CurrentValue == shapeRectangle)     //Rechteck
                {
                    a = cutout2LengthInput.Value;
                    b = cutout2WidthInput.Value;
                }
                else    //dann Kreis
                {
                    a = cutout2DiameterInput.Value;
                    b = cutout2DiameterInput.Value;
                }


                //Randprüfung

                bool L2 = true;
                bool R2 = true;
                bool u2 = true;
                bool o2 = true;

                if (mitteX - a / 2 < LochAbstandRand)
                    L2 = false;
                if (Laenge - mitteX - a / 2 < LochAbstandRand)
                    R2 = false;
                if (mitteY - b / 2 < LochAbstandRand)
                    u2 = false;
                if (Breite - mitteY - b / 2 < LochAbstandRand)
                    o2 = false;


                if (!o2)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 2 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 2 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY + AP.Height - LochAbstandRand, AP.PositionZ), AP.Thickness, AP.Width, LochAbstandRand, AP.Board.Description));

                if (!u2)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 2 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 2 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY, AP.PositionZ), AP.Thickness, AP.Width, LochAbstandRand, AP.Board.Description));


                if (!L2)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 2 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 2 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY, AP.PositionZ), AP.Thickness, LochAbstandRand, AP.Height, AP.Board.Description));
                if (!R2)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 2 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 2 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX + AP.Width - LochAbstandRand, AP.PositionY, AP.PositionZ), AP.Thickness, LochAbstandRand, AP.Height, AP.Board.Description));



                if (L2 && R2 && u2 && o2 && cutout2ShapeSelection.CurrentValue == shapeRectangle)
                {
                    Sprite circle = new Sprite(AP, mitteX, mitteY, a, b, 10, 0, 41, false, Side.Standard);
                }

                if (L2 && R2 && u2 && o2 && cutout2ShapeSelection.CurrentValue == shapeCircle)
                {
                    Sprite circle = new Sprite(AP, mitteX, mitteY, 0, 0, cutout2DiameterInput.Value / 2.0f, 0, 41, false, Side.Standard);
                }
            }

            // Cutout 3 follows the same pattern.
            if (anz >= 3)
            {
                float mitteX = cutout3CenterXInput.Value;
                float mitteY = cutout3CenterYInput.Value;

                float a, b;

                if (cutout3ShapeSelection.CurrentValue == shapeRectangle)     //Rechteck
                {
                    a = cutout3LengthInput.Value;
                    b = cutout3WidthInput.Value;
                }
                else    //dann Kreis
                {
                    a = cutout3DiameterInput.Value;
                    b = cutout3DiameterInput.Value;
                }

                //Randprüfung

                bool L3 = true;
                bool R3 = true;
                bool u3 = true;
                bool o3 = true;
                if (mitteX - a / 2 < LochAbstandRand) L3 = false;
                if (Laenge - mitteX - a / 2 < LochAbstandRand) R3 = false;
                if (mitteY - b / 2 < LochAbstandRand) u3 = false;
                if (Breite - mitteY - b / 2 < LochAbstandRand) o3 = false;


                if (!o3)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 3 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 3 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY + AP.Height - LochAbstandRand, AP.PositionZ), AP.Thickness, AP.Width, LochAbstandRand, AP.Board.Description));

                if (!u3)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 3 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 3 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY, AP.PositionZ), AP.Thickness, AP.Width, LochAbstandRand, AP.Board.Description));


                if (!L3)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 3 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 3 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX, AP.PositionY, AP.PositionZ), AP.Thickness, LochAbstandRand, AP.Height, AP.Board.Description));
                if (!R3)
                    AP.Board.Segments.Add(new PartInfo("Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 3 wird nicht ausgeführt", "Ein Rand von min. " + LochAbstandRand + " mm muss bleiben, Ausschnitt 3 wird nicht ausgeführt", new graficInterface.Vector3(AP.PositionX + AP.Width - LochAbstandRand, AP.PositionY, AP.PositionZ), AP.Thickness, LochAbstandRand, AP.Height, AP.Board.Description));



                if (L3 && R3 && u3 && o3 && cutout3ShapeSelection.CurrentValue == shapeRectangle)
                {
                    Sprite circle = new Sprite(AP, mitteX, mitteY, a, b, 10, 0, 41, false, Side.Standard);
                }

                if (L3 && R3 && u3 && o3 && cutout3ShapeSelection.CurrentValue == shapeCircle)
                {
                    Sprite circle = new Sprite(AP, mitteX, mitteY, 0, 0, cutout3DiameterInput.Value / 2.0f, 0, 41, false, Side.Standard);
                }

            }




            // Set before SecondaryLines and SecondaryPoints are filled below.
            AP.annotations.IsSecondaryEnabled = false;



            System.Collections.Generic.List<DrawingPanel.Linie> ansichtslinien = new System.Collections.Generic.List<DrawingPanel.Linie>();
            System.Collections.Generic.List<DrawingPanel.MessPunkt> Messpunkte = new System.Collections.Generic.List<DrawingPanel.MessPunkt>();

            // The outline length adds 10 per head joint to the entered length. Example: 1000 with
            // both head joints gives 1020.
            float arbeitsplattenLaenge = lengthInput.Value;
            if (leftMachiningSelection.CurrentValue == machiningHeadJoint) arbeitsplattenLaenge += 10;
            if (rightMachiningSelection.CurrentValue == machiningHeadJoint) arbeitsplattenLaenge += 10;

            float arbeitsplattenBreite = AP.Height;
            // All four corner inputs are read regardless of the selection. Each is used only in
            // its matching branch below.
            float Xabst = leftBevelDistance1Input.Value;
            float Yabst = leftBevelDistance2Input.Value;

            float Xabst2 = rightBevelDistance1Input.Value;
            float Yabst2 = rightBevelDistance2Input.Value;

            float Xabst3 = leftJointWidthInput.Value;
            float Xabst4 = rightJointWidthInput.Value;

            //Aussenrechteck
            DrawingPanel.Linie l1 = new DrawingPanel.Linie(AP, 0, 0, 0, arbeitsplattenBreite);
            DrawingPanel.Linie l2 = new DrawingPanel.Linie(AP, 0, arbeitsplattenBreite, arbeitsplattenLaenge, arbeitsplattenBreite);
            DrawingPanel.Linie l3 = new DrawingPanel.Linie(AP, arbeitsplattenLaenge, arbeitsplattenBreite, arbeitsplattenLaenge, 0);
            DrawingPanel.Linie l4 = new DrawingPanel.Linie(AP, arbeitsplattenLaenge, 0, 0, 0);

            // Head joint corner: l4 stops at X=10 and l1 starts at Y=10, and a 10 x 10 diagonal
            // joins them.
            if (leftMachiningSelection.CurrentValue == machiningHeadJoint)
            {
                l4.xEnde = 10;
                l1.yStart = 10;

                ansichtslinien.Add(new DrawingPanel.Linie(AP, 10, 0, 0, 10));
            }
            // Edge joint corner: l4 stops at the joint width. A diagonal goes from (Xabst3,0) to
            // (Xabst3−10,10), then a line runs along Y=10 to the left edge.
            if (leftMachiningSelection.CurrentValue == machiningEdgeJoint)
            {
                l4.xEnde = Xabst3;
                l1.yStart = 10;

                ansichtslinien.Add(new DrawingPanel.Linie(AP, Xabst3, 0, Xabst3 - 10, 10));
                ansichtslinien.Add(new DrawingPanel.Linie(AP, Xabst3 - 10, 10, 0, 10));
            }
            // Bevel corner. Example: 150/150 ends l4 at X=150, starts l1 at Y=150 and joins them
            // with a diagonal.
            if (leftMachiningSelection.CurrentValue == machiningBevel)
            {
                l4.xEnde = Xabst;
                l1.yStart = Yabst;

                ansichtslinien.Add(new DrawingPanel.Linie(AP, l4.xEnde, 0, 0, l1.yStart));
            }

            // The right side adjusts the start of l4 and the end of l3 in the same way, measured
            // from the outline length.
            if (rightMachiningSelection.CurrentValue == machiningHeadJoint)
            {
                l4.xStart = arbeitsplattenLaenge - 10;
                l3.yEnde = 10;

                ansichtslinien.Add(new DrawingPanel.Linie(AP, arbeitsplattenLaenge, 10, arbeitsplattenLaenge - 10, 0));
            }
            if (rightMachiningSelection.CurrentValue == machiningEdgeJoint)
            {
                l4.xStart = arbeitsplattenLaenge - Xabst4;
                l3.yEnde = 10;

                ansichtslinien.Add(new DrawingPanel.Linie(AP, arbeitsplattenLaenge, 10, arbeitsplattenLaenge - Xabst4 + 10, 10));
                ansichtslinien.Add(new DrawingPanel.Linie(AP, arbeitsplattenLaenge - Xabst4 + 10, 10, arbeitsplattenLaenge - Xabst4, 0));
            }
            if (rightMachiningSelection.CurrentValue == machiningBevel)
            {
                l4.xStart = arbeitsplattenLaenge - Xabst2;
                l3.yEnde = Yabst2;

                ansichtslinien.Add(new DrawingPanel.Linie(AP, arbeitsplattenLaenge, l3.yEnde, l4.xStart, 0));
            }



            // Cutout outlines are drawn from the inputs alone, independent of the margin check
            // above.
            if (anz >= 1)
            {
                float mitteX = cutout1CenterXInput.Value;
                float mitteY = cutout1CenterYInput.Value;

                float a, b;

                if (cutout1ShapeSelection.CurrentValue == shapeRectangle)     //Rechteck
                {
                    a = cutout1LengthInput.Value;
                    b = cutout1WidthInput.Value;
                }
                else    //dann Kreis
                {
                    a = cutout1DiameterInput.Value;
                    b = cutout1DiameterInput.Value;
                }

                // Lower-left corner of the cutout's box. Example: centre 100 with extent 50 gives
                // 75.
                float startposX = mitteX - (a / 2);
                float startposY = mitteY - (b / 2);

                if (cutout1ShapeSelection.CurrentValue == shapeRectangle)   //nur zur Sicherheit
                {
                    // A rectangle becomes four lines, each starting at a different corner, so the
                    // point loop below marks all four corners.
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY, startposX, startposY + b));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY + b, startposX + a, startposY + b));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX + a, startposY + b, startposX + a, startposY));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX + a, startposY, startposX, startposY));
                }
                else
                {
                    // A circle becomes one arc line over 0–360 plus four measure points at its
                    // left, top, right and bottom. a and b both equal the diameter here.
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY, a, b, 0, 360));

                    Messpunkte.Add(new DrawingPanel.MessPunkt(startposX, mitteY));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(mitteX, startposY + b));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(startposX + b, mitteY));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(mitteX, startposY));
                }



            }


            // Cutout 2 drawn the same way.
            if (anz >= 2)
            {
                float mitteX = cutout2CenterXInput.Value;
                float mitteY = cutout2CenterYInput.Value;

                float a, b;

                if (cutout2ShapeSelection.CurrentValue == shapeRectangle)     //Rechteck
                {
                    a = cutout2LengthInput.Value;
                    b = cutout2WidthInput.Value;
                }
                else    //dann Kreis
                {
                    a = cutout2DiameterInput.Value;
                    b = cutout2DiameterInput.Value;
                }

                float startposX = mitteX - (a / 2);
                float startposY = mitteY - (b / 2);

                if (cutout2ShapeSelection.CurrentValue == shapeRectangle)   //nur zur Sicherheit
                {
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY, startposX, startposY + b));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY + b, startposX + a, startposY + b));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX + a, startposY + b, startposX + a, startposY));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX + a, startposY, startposX, startposY));
                }
                else
                {
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY, a, b, 0, 360));

                    Messpunkte.Add(new DrawingPanel.MessPunkt(startposX, mitteY));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(mitteX, startposY + b));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(startposX + b, mitteY));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(mitteX, startposY));
                }
            }

            // Cutout 3 drawn the same way.
            if (anz >= 3)
            {
                float mitteX = cutout3CenterXInput.Value;
                float mitteY = cutout3CenterYInput.Value;

                float a, b;

                if (cutout3ShapeSelection.CurrentValue == shapeRectangle)     //Rechteck
                {
                    a = cutout3LengthInput.Value;
                    b = cutout3WidthInput.Value;
                }
                else    //dann Kreis
                {
                    a = cutout3DiameterInput.Value;
                    b = cutout3DiameterInput.Value;
                }

                float startposX = mitteX - (a / 2);
                float startposY = mitteY - (b / 2);

                if (cutout3ShapeSelection.CurrentValue == shapeRectangle)   //nur zur Sicherheit
                {
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY, startposX, startposY + b));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY + b, startposX + a, startposY + b));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX + a, startposY + b, startposX + a, startposY));
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX + a, startposY, startposX, startposY));
                }
                else
                {
                    ansichtslinien.Add(new DrawingPanel.Linie(AP, startposX, startposY, a, b, 0, 360));

                    Messpunkte.Add(new DrawingPanel.MessPunkt(startposX, mitteY));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(mitteX, startposY + b));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(startposX + b, mitteY));
                    Messpunkte.Add(new DrawingPanel.MessPunkt(mitteX, startposY));
                }
            }


            // Outline lines go last, after the corner and cutout lines.
            ansichtslinien.Add(l1);
            ansichtslinien.Add(l2);
            ansichtslinien.Add(l3);
            ansichtslinien.Add(l4);

            // All lines go to SecondaryLines. Every non-arc line contributes its start point as a
            // measure point, and arcs contribute only the four points collected above.
            AP.annotations.SecondaryLines.AddRange(ansichtslinien);
            foreach (DrawingPanel.Linie glorie in ansichtslinien)
            {
                if (glorie.IstBogen == false)
                    AP.annotations.SecondaryPoints.Add(new DrawingPanel.MessPunkt(glorie.xStart, glorie.yStart));
            }
            AP.annotations.SecondaryPoints.AddRange(Messpunkte);

            ElementCopier.CopySectionElements(this);

            // Price entries go on the panel's values. The length cut is always added; the width
            // cut only when the depth is not 600 or 900, e.g. 750 on the 900 profile.
            AP.values.Add("Zuschnitt auf Länge 4,50 EUR", 4.5f);

            if (AP.Height != 600 && AP.Height != 900)
                AP.values.Add("Zuschnitt auf Breite 4,50 EUR", 4.5f);
            // Set by any corner machining or cutout, so the setup entry at the end is added once
            // at most. Example: a left bevel with an edge plus one cutout adds 4.5, 10, 20, 10 and
            // 8.9.
            bool rüstkosten = false;
            if (leftMachiningSelection.CurrentValue == machiningHeadJoint)
            {
                AP.values.Add("AP-Verbindung am Kopf auf linker Seite 10,00 EUR", 10f);
                rüstkosten = true;
            }
            if (leftMachiningSelection.CurrentValue == machiningEdgeJoint)
            {
                AP.values.Add("AP-Verbindung an Kante auf linker Seite 10,00 EUR", 10f);
                rüstkosten = true;
            }
            if (leftMachiningSelection.CurrentValue == machiningBevel)
            {
                AP.values.Add("Ecke abschrägen auf linker Seite 10,00 EUR", 10f);
                rüstkosten = true;
                if (leftBevelEdgeSelection.CurrentValue != MaterialDefaults.NoneEntry)
                    AP.values.Add("Kante an Schräge mit Material 20,00 EUR", 20f);
            }
            if (rightMachiningSelection.CurrentValue == machiningHeadJoint)
            {
                AP.values.Add("AP-Verbindung am Kopf auf rechter Seite 10,00 EUR", 10f);
                rüstkosten = true;
            }
            if (rightMachiningSelection.CurrentValue == machiningEdgeJoint)
            {
                AP.values.Add("AP-Verbindung an Kante auf rechter Seite 10,00 EUR", 10f);
                rüstkosten = true;
            }
            if (rightMachiningSelection.CurrentValue == machiningBevel)
            {
                AP.values.Add("Ecke abschrägen auf rechter Seite 10 EUR", 10f);
                rüstkosten = true;
                if (rightBevelEdgeSelection.CurrentValue != MaterialDefaults.NoneEntry)
                    AP.values.Add("Kante an Schräge mit Material 20 EUR", 20f);
            }
            if (anz >= 1)
            {
                AP.values.Add("Ausschnitt 1 10 EUR", 10f);
                rüstkosten = true;
            }
            if (anz >= 2)
            {
                AP.values.Add("Ausschnitt 2 10 EUR", 10f);
                rüstkosten = true;
            }
            if (anz >= 3)
            {
                AP.values.Add("Ausschnitt 3 10 EUR", 10f);
                rüstkosten = true;
            }
            if (rüstkosten == true)
            {
                AP.values.Add("BAZ Rüstkosten 8,90 EUR", 8.9f);
            }



            // Removes boards whose BoardNumber is below the current Slot. After RemoveAt, i is
            // decremented so the element that shifted into that index is still checked. Example:
            // Slot 3 with numbers [2,3] removes the first and keeps the second.
            for (int i = 0; i < Boards.Count; i++)
            {
                if (Boards[i].BoardNumber < Slot)
                {
                    Boards.RemoveAt(i);
                    i--;
                }
            }
        }




    }
}
