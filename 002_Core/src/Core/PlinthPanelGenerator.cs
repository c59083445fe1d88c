/*
 * Plinth generator for a carcass. It exposes editable settings and, on Finish, turns them into
 * skirting boards, base plates, adjustable-foot pieces and drillings. The constructor creates
 * every input control with its default and range, then calls Initialize. Initialize rebuilds
 * Values so that only the inputs relevant to the current plinth type, skirting position and stop
 * mode are listed. Finish reads the same controls, increments Slot, builds panels through
 * Panel3.GetOrCreate, adds feet and BufferPanel drillings to base plates, calls
 * ElementCopier.CopySectionElements, and then prunes Boards entries whose BoardNumber is below
 * Slot.
 */
using graficInterface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;



namespace Core
{
    [Serializable]
    internal class PlinthPanelGenerator : IPlacementItem
    {
        /// <summary>
        /// These controls are shared by Initialize, which picks the ones to show, and Finish, which
        /// reads their values. The string arrays hold the choice lists and are compared by index
        /// throughout, so reordering them changes behaviour.
        /// </summary>
        private SettingItem headerKorpus;
        private NumericInput inputKorpusBreite;
        private NumericInput inputKorpusTiefe;
        private SettingItem headerSockel;
        private string[] sockelTypen;
        private PulldownControl pdSockelTyp;
        private PulldownControl pdBlendenMaterialTyp;
        private PulldownControl pdBlendenMaterial;
        private string[] bekantungen;
        private PulldownControl pdBekantung;
        private string[] anschlaege;
        private PulldownControl pdAnschlag;
        private NumericInput inputAufschlag;
        private string[] stellfuesse;
        private PulldownControl pdStellfuss;
        private NumericInput inputBlendenHoehe;
        private string[] blendenPositionen;
        private PulldownControl pdBlendenPosition;
        private string[] blendenPositionenZwischen;
        private PulldownControl pdBlendenPositionZwischen;
        private SettingItem headerRuecksprung;
        private NumericInput inputRsVorne;
        private NumericInput inputRsHinten;
        private NumericInput inputRsLinks;
        private NumericInput inputRsRechts;
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        private int _index;
        /// <summary>
        /// Incremented at the start of each Finish. The pruning loop at the end of Finish compares
        /// each board's BoardNumber against this value.
        /// </summary>
        public int Slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        private int _slot;
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _code;
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private string _label;
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _level;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _description;

        /// <summary>
        /// Built from the live control values. Width and depth subtract the setbacks, e.g. carcass
        /// width 800 with links 20 and rechts 10 gives 770. Index 0 of stellfuesse (ohne) turns the
        /// feet line into a no-feet note.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string a = "";
                a += "Sockelplatte (BTH): " + (inputKorpusBreite.Value - inputRsLinks.Value - inputRsRechts.Value)
                    + " x " + (inputKorpusTiefe.Value - inputRsVorne.Value - inputRsHinten.Value)
                    + " x " + inputBlendenHoehe.Value + " mm";
                a += "\nBlenden: " + pdBlendenPosition.CurrentValue;
                a += pdStellfuss.CurrentValue == stellfuesse[0] ? "\nohne Stellfüße" : "\nStellfüße: " + pdStellfuss.CurrentValue;
                return a;
            }
        }

        public Dictionary<string, string> Attributes
        {
            get { return _attributes; }
            set { _attributes = value; }
        }

        private Dictionary<string, string> _attributes;
        public string Material
        {
            get { return _material; }
            set { _material = value; }
        }

        private string _material;
        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        private float _height;
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private float _width;
        public float Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }

        private float _depth;
        public float OffsetX
        {
            get { return _offsetX; }
            set { _offsetX = value; }
        }

        private float _offsetX;
        public float OffsetY
        {
            get { return _offsetY; }
            set { _offsetY = value; }
        }

        private float _offsetY;
        public float OffsetZ
        {
            get { return _offsetZ; }
            set { _offsetZ = value; }
        }

        private float _offsetZ;
        public float MinGap
        {
            get { return _minGap; }
            set { _minGap = value; }
        }

        private float _minGap;
        public float MaxGap
        {
            get { return _maxGap; }
            set { _maxGap = value; }
        }

        private float _maxGap;
        public float Spacing
        {
            get { return _spacing; }
            set { _spacing = value; }
        }

        private float _spacing;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        private bool _isActive;
        public List<Panel3> Boards
        {
            get { return _boards; }
            set { _boards = value; }
        }

        private List<Panel3> _boards;
        public List<Piece> Fittings
        {
            get { return _fittings; }
            set { _fittings = value; }
        }

        private List<Piece> _fittings;
        public List<IValueEntry> Values
        {
            get { return _values; }
            set { _values = value; }
        }

        private List<IValueEntry> _values;
        public List<IValueEntry> TemplateValues
        {
            get { return _templateValues; }
            set { _templateValues = value; }
        }

        private List<IValueEntry> _templateValues;
        public List<PartInfo> Segments
        {
            get { return _segments; }
            set { _segments = value; }
        }

        private List<PartInfo> _segments;
        public List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get { return _collisionSpaces; }
            set { _collisionSpaces = value; }
        }

        private List<CollisionChecker.KollisionsRaum> _collisionSpaces;
        public List<IValidatable> Validators
        {
            get { return _validators; }
            set { _validators = value; }
        }

        private List<IValidatable> _validators;
        public bool HasHandle
        {
            get { return _hasHandle; }
            set { _hasHandle = value; }
        }

        private bool _hasHandle;
        public bool HasLight
        {
            get { return _hasLight; }
            set { _hasLight = value; }
        }

        private bool _hasLight;
        public bool HasDrawer
        {
            get { return _hasDrawer; }
            set { _hasDrawer = value; }
        }

        private bool _hasDrawer;






        /// <summary>
        /// Sets fixed identifiers, creates empty collections, clears all flags and then builds the
        /// controls with their defaults. Initialize has to run last because it reads the pulldown
        /// values created here.
        /// </summary>
        public PlinthPanelGenerator()
        {
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0;
            Code = "BGSOCKELPLATTE";
            Description = UniqueNameGenerator.MakeUniqueName("Sockelplatte");
            Label = "Sockelplatte";
            Attributes = new Dictionary<string, string>();
            Material = "Generator für Sockelplatten";
            Level = 1;
            OffsetX = 0f;
            OffsetY = 0f;
            OffsetZ = 0f;
            MinGap = 0f;
            MaxGap = 0f;
            Spacing = 0f;
            Boards = new List<Panel3>();
            Fittings = new List<Piece>();
            Values = new List<IValueEntry>();
            TemplateValues = new List<IValueEntry>();
            Segments = new List<PartInfo>();
            CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
            Validators = new List<IValidatable>();
            HasHandle = false;
            HasLight = false;
            HasDrawer = false;
            IsActive = false;
            headerKorpus = new SettingItem("Korpusmaße", "Sockelplatte", true);
            inputKorpusBreite = new NumericInput("KorpusBreite", "Korpusbreite", "BGSOCKELPLATTE\\KorpusBreite", 800f, 100f, 9999f, "Sockelplatte", true);
            inputKorpusTiefe = new NumericInput("KorpusTiefe", "Korpustiefe", "BGSOCKELPLATTE\\KorpusTiefe", 500f, 100f, 9999f, "Sockelplatte", true);
            headerSockel = new SettingItem("Sockel", "Sockelplatte", true);
            sockelTypen = new string[]
            {
                "ohne",
                "Stellfüße",
                "Sockelplatte",
                "zwischen den Seiten"
            };
            // The default is sockelTypen[2], the base-plate type, which is the only type for which
            // Finish creates base plates and feet.
            pdSockelTyp = new PulldownControl("SockelTyp", "Sockelausführung", "", "", sockelTypen, sockelTypen[2], "Sockelplatte", false);
            pdBlendenMaterialTyp = new PulldownControl("SockelBlendenMaterialTyp", "MaterialTyp Sockelblende", "",
                "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem,
                "Sockelplatte", true, ItemCode.ItemCode14);
            pdBlendenMaterial = new PulldownControl("SockelBlendenMaterial", "Material Sockelblende",
                "KORPUS\\Sockel\\MatBlende", "", null, null, "Sockelplatte", true, ItemCode.ItemCode15);
            // Constructed with the material-type and material pulldowns together and not stored.
            // pdBlendenMaterial is created above with null lists and gets no items anywhere else
            // in this file.
            new BoardPulldownControls.Platten_Korpus_19er(pdBlendenMaterialTyp, pdBlendenMaterial);
            bekantungen = new string[4]
            {
                "keine",
                "unten",
                "oben",
                "unten + oben"
            };
            pdBekantung = new PulldownControl("SockelBekantung", "Bekantung", "", "KORPUS\\Sockel\\Bekantung", bekantungen, bekantungen[1], "Sockelplatte", true);
            anschlaege = new string[]
            {
                "Einschlagend",
                "Aufschlagend"
            };
            pdAnschlag = new PulldownControl("SockelAnschlag", "Anschlag", "", "KORPUS\\Sockel", anschlaege, anschlaege[0], "Sockelplatte", true);
            inputAufschlag = new NumericInput("SockelAufschlag", "Aufschlag", "KORPUS\\Sockel\\Aufschlag", 8f, 0f, 99f, "Sockelplatte", true);
            stellfuesse = new string[]
            {
                "ohne",
                "50 - 60 mm",
                "62 - 86 mm",
                "74 - 110 mm",
                "89 - 125 mm",
                "99 - 135 mm",
                "119 - 155 mm",
                "139 - 175 mm",
                "100 - 160 mm",
                "169 - 205 mm"
            };
            // The default is stellfuesse[4]. These labels must match the case strings in the
            // switch in Finish exactly, or the foot code ends up empty.
            pdStellfuss = new PulldownControl("SockelStellfuß", "Sockelverstellfuß", "", "", stellfuesse, stellfuesse[4], "Sockelplatte", true);
            inputBlendenHoehe = new NumericInput("SockelBlendenHöhe", "Blendenhöhe", "KORPUS\\Sockel\\BlendenBreite", 100f, 60f, 9999f, "Sockelplatte", true);
            blendenPositionen = new string[]
            {
                "Vorne",
                "Vorne + Links",
                "Vorne + Links + Rechts",
                "Vorne + Links + Hinten",
                "Vorne + Links + Hinten + Rechts",
                "Vorne + Rechts",
                "Vorne + Rechts + Hinten",
                "Vorne + Hinten",
                "Hinten",
                "ohne Sockelblende"
            };
            pdBlendenPosition = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", "KORPUS\\Sockel\\Blenden", blendenPositionen, blendenPositionen[0], "Sockelplatte", true);
            blendenPositionenZwischen = new string[]
            {
               "keine",
                "Vorne",
                "Vorne + Hinten"
            };
            // The in-between type has its own shorter list, defaulting to Vorne. Finish still
            // derives its front, back, left and right flags only from pdBlendenPosition.
            pdBlendenPositionZwischen = new PulldownControl("SockelBlendenPosition", "Position Sockelblenden", "", "KORPUS\\Sockel\\Blenden", blendenPositionenZwischen, blendenPositionenZwischen[1], "Sockelplatte", true);
            headerRuecksprung = new SettingItem("Blendenrücksprünge", "Sockelplatte", true);
            // Setbacks may be negative, down to -999. When Finish sizes base plates, a negative
            // setback on a side without a skirting board is cancelled out.
            inputRsVorne = new NumericInput("SockelRücksprungVorne", "Rücksprung vorne", "BGSOCKELPLATTE\\SockelRsVorne", 0f, -999f, 999f, "Sockelplatte", true);
            inputRsHinten = new NumericInput("SockelRücksprungHinten", "Rücksprung hinten", "BGSOCKELPLATTE\\SockelRsHinten", 0f, -999f, 999f, "Sockelplatte", true);
            inputRsLinks = new NumericInput("SockelRücksprungLinks", "Rücksprung links", "BGSOCKELPLATTE\\SockelRsLinks", 0f, -999f, 999f, "Sockelplatte", true);
            inputRsRechts = new NumericInput("SockelRücksprungRechts", "Rücksprung rechts", "BGSOCKELPLATTE\\SockelRsRechts", 0f, -999f, 999f, "Sockelplatte", true);
            Initialize();
        }

        /// <summary>
        /// Rebuilds Values from scratch on each call, so it can be rerun after any choice changes.
        /// TemplateValues gets the two material pulldowns whatever the type. With sockel type ohne,
        /// only the carcass inputs, the plinth header and the type pulldown are listed.
        /// </summary>
        public void Initialize()
        {
            Values.Clear();
            TemplateValues.Clear();
            TemplateValues.Add(pdBlendenMaterialTyp);
            TemplateValues.Add(pdBlendenMaterial);
            Values.Add(headerKorpus);
            Values.Add(inputKorpusBreite);
            Values.Add(inputKorpusTiefe);
            Values.Add(headerSockel);
            Values.Add(pdSockelTyp);

            if (pdSockelTyp.CurrentValue != sockelTypen[0])
            {
                // Any position other than plain Vorne forces the stop back to Einschlagend. So
                // Aufschlagend cannot persist for a combined position, and that choice decides
                // which front loop Finish runs.
                if (pdBlendenPosition.CurrentValue != blendenPositionen[0]) pdAnschlag.CurrentValue = anschlaege[0]; //prüfen, ob einschlagend (bei Blendenausführungen, in der der Anschlag keine Rolle spielt)
                if (pdSockelTyp.CurrentValue == sockelTypen[1] || pdSockelTyp.CurrentValue == sockelTypen[2])
                {
                    Values.Add(pdBlendenPosition);
                    Values.Add(pdStellfuss);
                    if (pdBlendenPosition.CurrentValue != blendenPositionen[9]) //ohne Sockelblende
                    {
                        Values.Add(inputBlendenHoehe);
                        Values.Add(pdBlendenMaterialTyp);
                        Values.Add(pdBlendenMaterial);
                        Values.Add(pdBekantung);
                        // The stop choice is offered only for plain Vorne, which matches the reset
                        // above.
                        if (pdBlendenPosition.CurrentValue == blendenPositionen[0])
                        {
                            Values.Add(pdAnschlag);
                            // For Aufschlagend, the front setback is zeroed and then hidden below.
                            // In Finish, the Y position of the overlapping front board does not
                            // use raVo.
                            if (pdAnschlag.CurrentValue == anschlaege[1])
                            {
                                Values.Add(inputAufschlag);


                                inputRsVorne.Value = 0;
                            }
                        }
                    }
                    Values.Add(headerRuecksprung);
                    if (pdAnschlag.CurrentValue != anschlaege[1])
                    {
                        Values.Add(inputRsVorne);
                    }
                    Values.Add(inputRsHinten);
                    Values.Add(inputRsLinks);
                    Values.Add(inputRsRechts);
                }
                // The in-between type lists no left or right setbacks and no stop. Finish builds
                // boards only for the Stellfüße and Sockelplatte types, and places feet only on
                // base plates.
                if (pdSockelTyp.CurrentValue == sockelTypen[3])
                {
                    Values.Add(pdBlendenPositionZwischen);
                    Values.Add(pdStellfuss);
                    Values.Add(inputBlendenHoehe);
                    Values.Add(pdBlendenMaterialTyp);
                    Values.Add(pdBlendenMaterial);
                    Values.Add(pdBekantung);
                    Values.Add(headerRuecksprung);
                    Values.Add(inputRsVorne);
                    Values.Add(inputRsHinten);
                }
            }
        }

        /// <summary>
        /// Each run clears Fittings, Segments and CollisionSpaces and fetches or creates boards
        /// through Panel3.GetOrCreate, keyed by this generator and a short id. It then drops stale
        /// Boards entries. The ids include the loop index (SoBlVo0, SoBlHi1, SP0 and so on), so the
        /// number of pieces can change between runs.
        /// </summary>
        public void Finish()
        {
            Slot++;
            Fittings.Clear();
            Segments.Clear();
            CollisionSpaces.Clear();

            //Breite Blende
            float blendenHoehe = Convert.ToSingle(inputBlendenHoehe.Value);
            // board.Sidebar provides the skirting board's edge style. Its Width serves as the
            // board thickness in every offset below, and its Left sets the length limit.
            ReportLayout board = BoardCatalog.GetBoard(pdBlendenMaterial.CurrentValue);

            Panel3 einzelBlendeVorne = null;
            Panel3 einzelBlendeHinten = null;
            Panel3 einzelBlendeLinks = null;
            Panel3 einzelBlendeRechts = null;
            Panel3 einzelLeiste = null;

            List<Panel3> sockelplatten = new List<Panel3>();

            // A fixed blank for the base plates. Its Left gives the plate length limit and its
            // Width the drop below the carcass.
            DisplayItem restBoard = new DisplayItem(2800f, 2070f, 25f, "REST-25", "SPAN_ROH", false, new ItemStyle(0f, 0f, "keine", "keine", true));

            float raVo = Convert.ToSingle(inputRsVorne.Value); //rücksprung vorne
            float raHi = Convert.ToSingle(inputRsHinten.Value);
            float raLi = Convert.ToSingle(inputRsLinks.Value);
            float raRe = Convert.ToSingle(inputRsRechts.Value);
            ItemStyle emptyEdge = new ItemStyle(0f, 0f, "keine", "SPAN_ROH", true); //Leermaterialkante
            float korpusBreite = Convert.ToSingle(inputKorpusBreite.Value); //Breite Korpus
            float korpusTiefe = Convert.ToSingle(inputKorpusTiefe.Value); //Tiefe Korpus

            // Contains lets the combined choice "unten + oben" set both edges. oben matches
            // indices 2 and 3, and unten matches indices 1 and 3.
            ItemStyle topEdge = pdBekantung.CurrentValue.Contains(bekantungen[2]) ? board.Sidebar.Style : emptyEdge;
            ItemStyle bottomEdge = pdBekantung.CurrentValue.Contains(bekantungen[1]) ? board.Sidebar.Style : emptyEdge;
            // front counts only an inset front board. Every position except Hinten and ohne
            // Sockelblende contains Vorne. These 0/1 flags are multiplied by the board thickness
            // below to move the base plate past each skirting board.
            int front = pdBlendenPosition.CurrentValue.Contains(blendenPositionen[0]) && pdAnschlag.CurrentValue == anschlaege[0] ? 1 : 0; //vorne und einschlagend
            int back = pdBlendenPosition.CurrentValue.Contains("Hinten") ? 1 : 0;
            int left = pdBlendenPosition.CurrentValue.Contains("Links") ? 1 : 0;
            int right = pdBlendenPosition.CurrentValue.Contains("Rechts") ? 1 : 0;


            if (pdSockelTyp.CurrentValue == sockelTypen[1] || pdSockelTyp.CurrentValue == sockelTypen[2])
            {
                // The run is split into y equal pieces so that none exceeds the usable length,
                // which is Left minus 30 and minus 10 per side board. Example: x 3000 with Left
                // 2800 and side boards at both ends gives a limit of 2750, y = ceil(3000 / 2750) =
                // 2, and two pieces of 1500.
                float x = korpusBreite - raLi - raRe; //Breite des Bodens
                float blendenBreite = board.Sidebar.Left - 30 - (left * 10) - (right * 10); //Breite der Blenden ohne Rand
                float y = (float)Math.Ceiling(x / blendenBreite);
                float posX = raLi;
                float blendenLaenge = x / y;

                if (pdBlendenPosition.CurrentValue.Contains(blendenPositionen[0]) && pdAnschlag.CurrentValue == anschlaege[0])// wenn Blenden vorne - einschlagend
                {

                    for (int i = 0; i < y; i++)//y aus genannten oben
                    {
                        einzelBlendeVorne = Panel3.GetOrCreate(this, "Sockelblende vorne", "SoBlVo" + i.ToString(), blendenHoehe, blendenLaenge,
                            board.Sidebar, true, emptyEdge, emptyEdge, bottomEdge, topEdge, new Vector3(posX, raVo, -blendenHoehe), Panel3.FrontOrientation);
                        // Mitres go only on the outer ends: the first piece meets the left board
                        // and the last meets the right. With a single piece, both mitres land on
                        // the same board.
                        if (i == 0) einzelBlendeVorne.TopMitreAngle = left == 1 ? -45 : 0;
                        if (i + 1 == y) einzelBlendeVorne.BottomMitreAngle = right == 1 ? -45 : 0;
                        posX += blendenLaenge;
                    }
                }

                if (pdBlendenPosition.CurrentValue.Contains(blendenPositionen[0]) && pdAnschlag.CurrentValue == anschlaege[1])// wenn Blenden vorne - aufschlagend
                {
                    // The overlapping front sits in front of the carcass at Y = -thickness and is
                    // raised by the overlap. For example, height 100 and overlap 8 give Z -92. It
                    // gets no mitres. posX still holds raLi here, because the stop value lets only
                    // one of the two front loops run.
                    float aufschlag = inputAufschlag.Value;
                    for (int i = 0; i < y; i++)
                    {
                        einzelBlendeVorne = Panel3.GetOrCreate(this, "Sockelblende vorne", "SoBlHi" + i.ToString(), blendenHoehe, blendenLaenge,
                            board.Sidebar, true, emptyEdge, emptyEdge, bottomEdge, topEdge, new Vector3(posX, -board.Sidebar.Width, -blendenHoehe + aufschlag), Panel3.FrontOrientation);
                        posX += blendenLaenge;
                    }
                }
                if (back == 1)
                {
                    // posX is reset because a front loop may have advanced it. The back run uses
                    // the same piece count and length as the front, with mitres of the opposite
                    // sign.
                    posX = raLi;
                    for (int i = 0; i < y; i++)
                    {
                        einzelBlendeHinten = Panel3.GetOrCreate(this, "Sockelblende hinten", "SoBlHi" + i.ToString(), blendenHoehe, blendenLaenge,
                            board.Sidebar, true, emptyEdge, emptyEdge, bottomEdge, topEdge, new Vector3(posX, korpusTiefe - raHi - board.Sidebar.Width, -blendenHoehe), Panel3.FrontOrientation);
                        if (i == 0) einzelBlendeHinten.TopMitreAngle = left == 1 ? 45 : 0;
                        if (i + 1 == y) einzelBlendeHinten.BottomMitreAngle = right == 1 ? 45 : 0;
                        posX += blendenLaenge;
                    }
                }
                if (left == 1)
                {
                    // Side boards span the depth between the front and back setbacks. The left one
                    // is offset inward by one thickness. Each mitre depends on whether a front or
                    // back board exists.
                    einzelBlendeLinks = Panel3.GetOrCreate(this, "Sockelblende links", "SoBlLi", blendenHoehe, korpusTiefe - raVo - raHi, board.Sidebar, true,
                        emptyEdge, emptyEdge, bottomEdge, topEdge, new Vector3(raLi + board.Sidebar.Width, raVo, -blendenHoehe), Panel3.SideOrientation);
                    einzelBlendeLinks.TopMitreAngle = front == 1 ? 45 : 0;
                    einzelBlendeLinks.BottomMitreAngle = back == 1 ? 45 : 0;
                }
                if (right == 1)
                {
                    einzelBlendeRechts = Panel3.GetOrCreate(this, "Sockelblende rechts", "SoBlRe", blendenHoehe, korpusTiefe - raVo - raHi, board.Sidebar, true,
                        emptyEdge, emptyEdge, bottomEdge, topEdge, new Vector3(korpusBreite - raRe, raVo, -blendenHoehe), Panel3.SideOrientation);
                    einzelBlendeRechts.TopMitreAngle = front == 1 ? -45 : 0;
                    einzelBlendeRechts.BottomMitreAngle = back == 1 ? -45 : 0;
                }

                if (pdSockelTyp.CurrentValue == sockelTypen[2])
                {
                    // Free area between the skirting boards: each side board present removes one
                    // thickness from the carcass size, and the setbacks are removed as well.
                    float x3 = korpusBreite - left * board.Sidebar.Width - right * board.Sidebar.Width - raLi - raRe; //Länge der freien Fläche
                    float b3 = korpusTiefe - front * board.Sidebar.Width - back * board.Sidebar.Width - raVo - raHi;

                    float c3 = 0;
                    float d3 = 0;
                    float e3 = 0;
                    float f3 = 0;

                    if (pdBlendenPosition.CurrentValue != blendenPositionen[9])
                    {
                        // Without a skirting board on that side, a negative setback would push the
                        // plate past the carcass edge, so c3 to f3 cancel it. Example: raVo -20
                        // with front 0 gives b3 = depth + 20 - 20 and a start Y of -20 + 20 = 0.
                        // With ohne Sockelblende this correction is skipped.
                        if (front == 0 && raVo < 0)
                            c3 -= raVo;

                        if (back == 0 && raHi < 0)
                            d3 -= raHi;

                        if (left == 0 && raLi < 0)
                            e3 -= raLi;

                        if (right == 0 && raRe < 0)
                            f3 -= raRe;

                        x3 -= e3;
                        x3 -= f3;
                        b3 -= c3;
                        b3 -= d3;
                    }

                    // Plates are split the same way as the skirting boards, using the blank's Left
                    // minus 30. Each plate starts just past the left board and any left
                    // correction, sits below the carcass by the blank's Width, and is stored in
                    // sockelplatten for the feet step.
                    float plattenBreite = restBoard.Left - 30;
                    y = (float)Math.Ceiling(x3 / plattenBreite);
                    posX = raLi + left * board.Sidebar.Width + e3;
                    float plattenLaenge = x3 / y;
                    for (int i = 0; i < y; i++)
                    {
                        einzelLeiste = Panel3.GetOrCreate(this, pdSockelTyp.CurrentValue, "SP" + i.ToString(), plattenLaenge, b3, restBoard,
                            false, emptyEdge, emptyEdge, emptyEdge, emptyEdge, new Vector3(posX, raVo + (front * board.Sidebar.Width) + c3, -restBoard.Width), Panel3.ZeroOrientation);
                        sockelplatten.Add(einzelLeiste);
                        
                        posX = posX + plattenLaenge;
                    }
                }
            }

            //Stellfüße

            if (pdStellfuss.CurrentValue != stellfuesse[0] && pdSockelTyp.CurrentValue != sockelTypen[0]) //wenn Stellfüße + Sockel existieren
            {
                // s starts as SVF100, but every label in stellfuesse has its own case, so the
                // switch sets the final code. The ohne and default cases leave s empty. s2 is a
                // single code placed beside every foot.
                string s = "SVF100";
                string s2 = "SVFCS";
                switch (pdStellfuss.CurrentValue)
                {
                    case "ohne":
                        s = "";
                        break;
                    case "50 - 60 mm":
                        s = "SVF50";
                        break;
                    case "62 - 86 mm":
                        s = "SVF70";
                        break;
                    case "74 - 110 mm":
                        s = "SVF80";
                        break;
                    case "89 - 125 mm":
                        s = "SVF100";
                        break;
                    case "99 - 135 mm":
                        s = "SVF110";
                        break;
                    case "119 - 155 mm":
                        s = "SVF130";
                        break;
                    case "139 - 175 mm":
                        s = "SVF140";
                        break;
                    case "100 - 160 mm":
                        s = "SVF150";
                        break;
                    case "169 - 205 mm":
                        s = "SVF180";
                        break;
                    default:
                        s = "";
                        break;
                }

                // Only base plates get feet. The Stellfüße type builds no plates, so for that type
                // the list stays empty.
                if (pdSockelTyp.CurrentValue == sockelTypen[2])  //wenn Stellfüße + Sockel existieren + Sockelplatten
                {
                    int howMuchSVF;
                    float svfAt;
                    float svfat2;
                    int ifor;
                    float bohrTiefe;

                    foreach (Panel3 item in sockelplatten)
                    {
                        einzelLeiste = item;
                        // The cast applies to Width before the integer division. Example: width
                        // 1900 gives 2 + 1900 / 900 = 4 feet and a spacing of (1900 - 80) / 3,
                        // about 606.7. The X positions are then 40, 646.7, 1253.3 and 1860, so the
                        // end feet sit 40 in from each end.
                        howMuchSVF = 2 + (int)einzelLeiste.Width / 900;
                        svfAt = (einzelLeiste.Width - 80) / (howMuchSVF - 1);
                        svfat2 = 40;

                        for (ifor = 0; ifor < howMuchSVF; ifor++)
                        {
                            new Piece(einzelLeiste, s, s, "schwarz", new Vector3(svfat2, 40, einzelLeiste.Thickness), new Vector3());
                            new Piece(einzelLeiste, s2, s2, "schwarz", new Vector3(svfat2, 40, einzelLeiste.Thickness), new Vector3());
                            // Each X gets a pair of pieces near the front at Y 40 and another pair
                            // near the rear at Height - 60. The rear pair moves 20 further back
                            // when a back board exists.
                            new Piece(einzelLeiste, s, s, "schwarz", new Vector3(svfat2, einzelLeiste.Height - 60 + back * 20, einzelLeiste.Thickness), new Vector3());
                            new Piece(einzelLeiste, s2, s2, "schwarz", new Vector3(svfat2, einzelLeiste.Height - 60 + back * 20, einzelLeiste.Thickness), new Vector3());
                            svfat2 += svfAt;
                        }

                        // bohrTiefe 35 is the same number DoorFrontPanel compares
                        // BufferPanel.Depth with. The four drilling rows start at the same 40 and
                        // rear Y as the feet, use the same count and spacing, and are repeated for
                        // both Side values.
                        bohrTiefe = 35;
                        new BufferPanel(einzelLeiste, 40, 40, 14, bohrTiefe, howMuchSVF, svfAt, 0, Side.Standard);
                        new BufferPanel(einzelLeiste, 40, einzelLeiste.Height - 60 + back * 20, 14, bohrTiefe, howMuchSVF, svfAt, 0, Side.Standard);

                        new BufferPanel(einzelLeiste, 40, 40, 14, bohrTiefe, howMuchSVF, svfAt, 0, Side.Opposite);
                        new BufferPanel(einzelLeiste, 40, einzelLeiste.Height - 60 + back * 20, 14, bohrTiefe, howMuchSVF, svfAt, 0, Side.Opposite);
                    }
                }
            }
     


            //Fertigteile Erstellen
            ElementCopier.CopySectionElements(this);

            //Alle Bauteile entfernen, die nicht mehr zugewiesen sind
            for (int i = 0; i < Boards.Count; i++)
                if (Boards[i].BoardNumber < Slot)
                {
                    // Stepping i back keeps the scan on the entry that moved into the removed
                    // position. Boards whose BoardNumber is below the Slot set at the start of
                    // this run are removed.
                    Boards.RemoveAt(i);
                    i--;
                }
        }

    }
}
