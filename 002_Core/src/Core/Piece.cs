/*
 * Piece records one fitting placed on a panel: its name, owner, provider, position, rotation, kind
 * and, depending on the kind, length, cross-section sizes, a 2D outline or phase and palette
 * values. Every constructor takes a fresh id from a shared static counter and adds the new piece
 * to the Fittings collection of panel.Board, so creating a Piece also registers it. The
 * six-argument constructor fills every field with defaults and sets the type to Beam. The other
 * trajectory constructors chain to it and then overwrite the type and extra fields. The drawer and
 * alu-frame constructors repeat that setup themselves and keep a reference to the drawer or frame
 * they wrap.
 */
using System;
using System.Linq;
using graficInterface;

namespace Core {
    /// <summary>
    /// Ein Tragwerk besteht aus Trägern, Verbindern, Aufnahmen, Pilotenlöchern , so dass eine Struktur für User Events entseht
    /// </summary>
    [Serializable()]
    public class Piece {
        /// <summary>
        /// Static, so the flag is shared by every Piece in the process rather than held per
        /// instance.
        /// </summary>
        static public bool IsDrawingEnabled = true;
        static public bool IsSelectionEnabled = true;

        /// <summary>
        /// Counter behind NextId; the first id handed out is 0 and each read of NextId advances it
        /// by one.
        /// </summary>
        static private int nextId = 0;

        /// <summary>
        /// Only the SolidWoodDrawer constructor assigns this; pieces built by any other constructor
        /// keep the default null.
        /// </summary>
        public SolidWoodDrawer solidWoodDrawer;
        /// <summary>
        /// Only the AluFrameBase constructor assigns this; pieces built by any other constructor
        /// keep the default null.
        /// </summary>
        public AluFrameBase aluFrame;

        /* Attribute */
        private int id;
        private string name;                      // Name Tragwerk n ->  n from business logic, in tragwerk
        private string owner;                      // Name Eigentümer ->  n from business logic, in tragwerk
        private string provider;                      // Name Dienstleister ->  n from business logic, in tragwerk
        /// <summary>
        /// Position values come from the trajektorieA vector in the trajectory constructors, and
        /// are 0 for drawer and alu-frame pieces.
        /// </summary>
        private float x;                          // x Koordinate ->  n from business logic, in tragwerk
        private float y;                          // y Koordinate ->  n from business logic, in tragwerk
        private float z;                          // z Koordinate ->  n from business logic, in tragwerk
        /// <summary>
        /// Rotation values come from the trajektorieB vector; overloads without it pass a default
        /// Vector3.
        /// </summary>
        private float rotationX;                          // Vektoren der Drehung
        private float rotationY;
        private float rotationZ;

        /// <summary>
        /// Set only inside the constructors (the setter is private). It is Beam, Connector,
        /// LocalAxis, SolidWoodDrawer or AluFrame, depending on the overload used.
        /// </summary>
        private FittingType type;               // Typ des Tragwerk s (Träger, Verbinder, Local Axis, ...)
        private ExtrusionProfile profile;                // Typ der Zielansteuerung

        /* zusätzliche Felder für Träger */
        private float length;                      // Länge des Träger s
        /// <summary>
        /// Width and thickness become non-zero only through the length/width/thickness constructor;
        /// all others leave them 0.
        /// </summary>
        private float width;                      // Breite des Träger s
        private float thickness;                      // Dicke des Träger s ( originale Dicke vor Materialabtrag )

        /* zusätzliche Felder für Verbinder */
        private Vector2[] contour;


        /* Eigenschaften */

        public static int NextId {
            // Reading this property has a side effect: it returns the current counter and then
            // increments it, so every read uses up an id, even one made only for inspection.
            get { return nextId++; }
        }

        /// <summary>
        /// Holds panel.Board; the constructors add the piece to its Fittings, so Board and Fittings
        /// must be non-null at construction.
        /// </summary>
        public IPlacementItem Placement { get; set; }

        public Panel3 Panel { get; set; }

        //! Identifikationsnummer für das Objekt
        public int Id {
            // The setter is public, so an id from NextId can be overwritten later and is then no
            // longer guaranteed to differ from other pieces' ids.
            get { return id; }
            set { id = value; }
        }
        public string Name {
            get { return name; }
            set { name = value; }
        }
        public string Owner {
            get { return owner; }
            set { owner = value; }
        }
        public string Provider {
            get { return provider; }
            set { provider = value; }
        }
        public float X {
            get { return x; }
            set { x = value; }
        }
        public float Y {
            get { return y; }
            set { y = value; }
        }
        public float Z {
            get { return z; }
            set { z = value; }
        }
        public float RotationX {
            get { return rotationX; }
            set { rotationX = value; }
        }
        public float RotationY {
            get { return rotationY; }
            set { rotationY = value; }
        }
        public float RotationZ {
            get { return rotationZ; }
            set { rotationZ = value; }
        }
        public FittingType Type {
            get { return type; }
            private set { type = value; }
        }
        public ExtrusionProfile Profile {
            get { return profile; }
            set { profile = value; }
        }
        public float Length {
            get { return length; }
            private set { length = value; }
        }
        public float Width {
            get { return width; }
            private set { width = value; }
        }
        public float Thickness {
            get { return thickness; }
            private set { thickness = value; }
        }
        /// <summary>
        /// Returns the stored array itself, so callers can change the points in place; pieces given
        /// the same array share those changes.
        /// </summary>
        public Vector2[] Contour {
            get { return contour; }
            private set { contour = value; }
        }

        // weitere Namen derselben Werte
        public string ArticleNumber { get { return Name; } set { Name = value; } }
        /// <summary>
        /// ArticleNumber, ArticleCode and Designation all read the single name field, so setting
        /// either ArticleNumber or ArticleCode also changes Name and the other aliases.
        /// </summary>
        public string ArticleCode { get { return Name; } set { Name = value; } }
        public string Designation { get { return Name; } }
        /// <summary>
        /// PositionX/Y/Z read and write the same fields as X/Y/Z; there is no separate storage.
        /// </summary>
        public float PositionX { get { return X; } set { X = value; } }
        public float PositionY { get { return Y; } set { Y = value; } }
        public float PositionZ { get { return Z; } set { Z = value; } }
        /// <summary>
        /// Read-only view of solidWoodDrawer; null unless the piece came from the drawer
        /// constructor.
        /// </summary>
        public SolidWoodDrawer Drawer { get { return solidWoodDrawer; } }
        /// <summary>
        /// The phase and palette values become non-zero only through the Connector constructor with
        /// phase arguments; every other path sets them to 0.
        /// </summary>
        public float PhaseShift {
            get { return phaseShift; }
            set { phaseShift = value; }
        }
        public float PhaseAmplitudeShort {
            get { return phaseAmplitudeShort; }
            set { phaseAmplitudeShort = value; }
        }
        public float PhaseAmplitudeLong {
            get { return phaseAmplitudeLong; }
            set { phaseAmplitudeLong = value; }
        }
        public float PalettePosition {
            get { return palettePosition; }
            set { palettePosition = value; }
        }

        private float phaseShift;            // Phasenverschiebung
        private float phaseAmplitudeShort;             // Phasenamplitude in der kurzen Achse auf der Palette
        private float phaseAmplitudeLong;              // Phasenamplitude in der langen Achse auf der Palette 
        private float palettePosition;                // Position auf der Palette 



        /// <summary>
        /// Predefined 2D outlines that callers can pass as the contour argument. Each field is a
        /// public static array that is not readonly, so it is shared by every piece that receives
        /// it.
        /// </summary>
        public static class Konturen {
            /// <summary>
            /// Ten points, mirror-symmetric about both axes, spanning x from -7.5 to 7.5 (15 wide)
            /// and y from -15 to 15 (30 high).
            /// </summary>
            public static Vector2[] KleiderStange30x15= new Vector2[]{
                            new Vector2(0,15),
                            new Vector2(5,13),
                            new Vector2(7.5f,7),
                            new Vector2(7.5f,-7),
                            new Vector2(5,-13),
                            new Vector2(0,-15),
                            new Vector2(-5,-13),
                            new Vector2(-7.5f,-7),
                            new Vector2(-7.5f,7),
                            new Vector2(-5,13)};

            /// <summary>
            /// Six points spanning x from -19 to 0 (19 wide) and y from -10 to 50 (60 high).
            /// </summary>
            public static Vector2[] FalzLeiste60x19 = new graficInterface.Vector2[]    
                    {  new graficInterface.Vector2( -14 , 0),
                       new graficInterface.Vector2( -14 , -10),
                       new graficInterface.Vector2( -19 , -10),
                       new graficInterface.Vector2( -19 , 50),
                       new graficInterface.Vector2( 0 , 50),
                       new graficInterface.Vector2( 0 , 0),             };

            /// <summary>
            /// Eight points spanning x from 0 to 23 and y from 0 to 97.
            /// </summary>
            public static Vector2[] AntaroInnenSkVoderstück = new graficInterface.Vector2[]    
                    {  new graficInterface.Vector2( 0 , 0),
                       new graficInterface.Vector2( 23 , 0),
                       new graficInterface.Vector2( 23 , 7),
                       new graficInterface.Vector2( 2 , 7),
                       new graficInterface.Vector2( 2 , 90),
                       new graficInterface.Vector2( 15 , 90),
                       new graficInterface.Vector2( 15 , 97),
                       new graficInterface.Vector2( 0 , 97),             };
        }

        /// <summary>
        /// Base constructor that every other trajectory overload chains to. It takes the id first,
        /// then registers the piece in panel.Board.Fittings before any other field is set, so the
        /// collection holds the piece while its values are still defaults. A null panel or Board
        /// throws here.
        /// </summary>
        public Piece(Panel3 panel, string tragwerkName, string eigentuemer, string dienstleister, Vector3 trajektorieA, Vector3 trajektorieB) {
            Id = NextId;
            Placement = panel.Board;
            Placement.Fittings.Add(this);

            Panel = panel;

            Name = tragwerkName;
            Owner = eigentuemer;
            Provider = dienstleister;
            X = trajektorieA.X;
            Y = trajektorieA.Y;
            Z = trajektorieA.Z;
            RotationX = trajektorieB.X;
            RotationY = trajektorieB.Y;
            RotationZ = trajektorieB.Z;
            Type = FittingType.Beam;
            Length = 0;
            Width = 0;
            Thickness = 0;
            Contour = null;
            PhaseShift = 0;
            PhaseAmplitudeShort = 0;
            PhaseAmplitudeLong = 0;
            PalettePosition = 0;
            Profile = ExtrusionProfile.Default;
        }
        /// <summary>
        /// Kaufteil ohne Lage auf dem Bauteil
        /// </summary>
        public Piece(Panel3 panel, string tragwerkName) : this(panel, tragwerkName, "", "", new Vector3(), new Vector3()) {
        }
        /// <summary>
        /// Kaufteil ohne Drehung
        /// </summary>
        public Piece(Panel3 panel, string tragwerkName, string eigentuemer, string dienstleister, Vector3 trajektorieA) : this(panel, tragwerkName, eigentuemer, dienstleister, trajektorieA, new Vector3()) {
        }
        /// <summary>
        /// Basic Trägerklasse
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="tragwerkName"></param>
        /// <param name="eigentuemer"></param>
        /// <param name="dienstleister"></param>
        /// <param name="trajektorieA"></param>
        /// <param name="trajektorieB"></param>
        /// <param name="profile"></param>
        public Piece(Panel3 panel, string tragwerkName, string eigentuemer, string dienstleister, Vector3 trajektorieA, Vector3 trajektorieB, ExtrusionProfile profile) : this(panel, tragwerkName, eigentuemer, dienstleister, trajektorieA, trajektorieB) {
            // Runs after the chained constructor has set Profile to Default, so the passed profile
            // replaces it; Type stays Beam.
            Profile = profile;
        }
        /// <summary>
        /// Spezielle Trägerklasse 
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="tragwerkName"></param>
        /// <param name="dienstleister"></param>
        /// <param name="trajektorieA"></param>
        /// <param name="trajektorieB"></param>
        /// <param name="length"></param>
        /// <param name="contour"></param>
        /// <param name="phaseShift"></param>
        /// <param name="phaseAmplitudeShort"></param>
        /// <param name="phaseAmplitudeLong"></param>
        /// <param name="palettePosition"></param>
        public Piece(Panel3 panel, string tragwerkName, string dienstleister, Vector3 trajektorieA, Vector3 trajektorieB, float length, Vector2[] contour, float phaseShift, float phaseAmplitudeShort, float phaseAmplitudeLong, float palettePosition)
            : this(panel, tragwerkName, "", dienstleister, trajektorieA, trajektorieB) {
            // The chained constructor has already set Type to Beam; this overwrites it with
            // Connector. Owner stays "" because this overload passes an empty owner.
            Type = FittingType.Connector;
            Length = length;
            Contour = contour;
            PhaseShift = phaseShift;
            PhaseAmplitudeShort = phaseAmplitudeShort;
            PhaseAmplitudeLong = phaseAmplitudeLong;
            PalettePosition = palettePosition;
            Profile = ExtrusionProfile.Default;
        }
        /// <summary>
        /// Spezielle Trägerklasse ohne Phasen
        /// </summary>
        public Piece(Panel3 panel, string tragwerkName, string dienstleister, Vector3 trajektorieA, Vector3 trajektorieB, float length, Vector2[] contour)
            : this(panel, tragwerkName, dienstleister, trajektorieA, trajektorieB, length, contour, 0, 0, 0, 0) {
        }
        /// <summary>
        /// Special Classes
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="tragwerkName"></param>
        /// <param name="eigentuemer"></param>
        /// <param name="dienstleister"></param>
        /// <param name="trajektorieA"></param>
        /// <param name="trajektorieB"></param>
        /// <param name="length"></param>
        /// <param name="width"></param>
        /// <param name="thickness"></param>
        public Piece(Panel3 panel, string tragwerkName, string eigentuemer, string dienstleister, Vector3 trajektorieA, Vector3 trajektorieB, float length, float width, float thickness)
            : this(panel, tragwerkName, eigentuemer, dienstleister, trajektorieA, trajektorieB) {
            // Overwrites the Beam type set by the chained constructor. This is the only overload
            // that sets Width and Thickness.
            Type = FittingType.LocalAxis;
            Length = length;
            Width = width;
            Thickness = thickness;
            Profile = ExtrusionProfile.Default;
        }
        /// <summary>
        /// Spezielle Klasse ohne Trajektorie für eine Massivholzschublade
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="drawer"></param>
        public Piece(Panel3 panel, SolidWoodDrawer drawer) {
            // Does not chain to the base constructor, so it repeats the id assignment and Fittings
            // registration; Panel is set before Placement here, unlike in the base constructor.
            Id = NextId;
            Panel = panel;
            Placement = panel.Board;
            Placement.Fittings.Add(this);

            Name = "";
            Type = FittingType.SolidWoodDrawer;
            // The drawer reference is stored as given and later returned unchanged by the Drawer
            // property.
            solidWoodDrawer = drawer;
            Owner = "";
            Provider = "";
            X = 0;
            Y = 0;
            Z = 0;
            RotationX = 0;
            RotationY = 0;
            RotationZ = 0;
            Length = 0;
            Width = 0;
            Thickness = 0;
            Contour = null;
            PhaseShift = 0;
            PhaseAmplitudeShort = 0;
            PhaseAmplitudeLong = 0;
            PalettePosition = 0;
            Profile = ExtrusionProfile.Default;
        }
        /// <summary>
        /// Constructor Spezielle Klasse - ohne Trajektorie - für einen Alu-Rahmen
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="frame"></param>
        public Piece(Panel3 panel, AluFrameBase frame) {
            // Same setup as the drawer constructor, but with type AluFrame and the frame stored in
            // aluFrame.
            Id = NextId;
            Panel = panel;
            Placement = panel.Board;
            Placement.Fittings.Add(this);

            Name = "";
            Type = FittingType.AluFrame;
            // The frame reference is stored as given; position, rotation and sizes all stay 0
            // because this overload takes no trajectory.
            aluFrame = frame;
            Owner = "";
            Provider = "";
            X = 0;
            Y = 0;
            Z = 0;
            RotationX = 0;
            RotationY = 0;
            RotationZ = 0;
            Length = 0;
            Width = 0;
            Thickness = 0;
            Contour = null;
            PhaseShift = 0;
            PhaseAmplitudeShort = 0;
            PhaseAmplitudeLong = 0;
            PalettePosition = 0;
            Profile = ExtrusionProfile.Default;
        }

    }
}
