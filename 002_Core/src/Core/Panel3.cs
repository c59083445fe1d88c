/*
 * Holds one panel's size, material, edge and mitre data, position, rotation and per-panel lists of
 * drillings, fittings and machinings. Panels come either from the constructor, which takes a fresh
 * id from a static counter and appends the panel to the owning placement item's Boards list, or
 * from GetOrCreate, which reuses a matching entry already in that list and resets its state.
 * Setting a mitre angle also sets a hidden allowance that the edge and total-size getters add in.
 * The rotation triple is matched exactly against fixed orientations to classify the panel and
 * derive FrontSize, and Weight is computed on demand.
 */
using System;
using System.Collections.Generic;
using graficInterface;

namespace Core
{
    /// <summary>
    /// Platte
    /// </summary>
    [Serializable]
    public class Panel3
    {
        /// <summary>
        /// Shared by all instances and advanced only through NextId; being static, it is not part
        /// of an instance's serialized data.
        /// </summary>
        static int idCounter;
        #region "Gerhung"
        /// <summary>
        /// Raw edge values as set through the edge properties; the getters add the matching mitre
        /// allowance on top.
        /// </summary>
        float topEdge, bottomEdge, leftEdge, rightEdge;
        ItemStyle topMitre;
        ItemStyle bottomMitre;
        ItemStyle leftMitre;
        ItemStyle rightMitre;
        float topMitreAngle = 0;
        float topMitreAllowance = 0;
        float bottomMitreAngle = 0;
        float bottomMitreAllowance = 0;
        float leftMitreAngle = 0;
        float leftMitreAllowance = 0;
        /// <summary>
        /// Each allowance is 0 while its angle is 0 and 10 otherwise, kept in step only by the
        /// angle setters below.
        /// </summary>
        float rightMitreAngle, rightMitreAllowance;//Aufmaß
        #endregion
        #region "Sonstiges Holz"
        /// <summary>
        /// Left null by both the constructor and GetOrCreate, so readers must handle null rather
        /// than an empty list.
        /// </summary>
        public List<Core.Panel3> children;
        public List<Core.CollisionChecker.KollisionsRaum> collisionRooms;

        public Dictionary<string, float> values;

        #endregion
        #region Grafik
        /// <summary>
        /// Not written when the panel is serialized, so a deserialized panel has no anchor until
        /// one is assigned.
        /// </summary>
        [NonSerialized]
        public Vector3 anchor;
        public MeasurementLayout annotations;
        #endregion
        #region "Einzelteile"
        IPlacementItem board;
        /// <summary>
        /// unique in der Session-ID
        /// </summary>
        private int id;
        private int boardNumber;
        string material;
        string name;
        float width;
        float height;
        DisplayItem sheet;
        bool hasGrain;
        string note;
        /// <summary>
        /// Each of these getters builds a new Vector3 on every call, so changing the returned value
        /// does not change the reference orientation.
        /// </summary>
        public static Vector3 ZeroOrientation { get { return new Vector3(0, 0, 0); } }
        public static Vector3 SideOrientation { get { return new Vector3(0, -90, 0); } }
        public static Vector3 FrontOrientation { get { return new Vector3(0, -90, -90); } }
        /// <summary>
        /// The three members below are aliases that return the same values as the three
        /// orientations above.
        /// </summary>
        public static Vector3 Axis { get { return ZeroOrientation; } }
        public static Vector3 SideRotation { get { return SideOrientation; } }
        public static Vector3 BackRotation { get { return FrontOrientation; } }
        float positionX;
        float positionY;
        float positionZ;
        float rotationX, rotationY, rotationZ;
        bool isVisible;
        bool isEnabled;
        bool isActive;
        bool isLocked;
        ErrorSeverity surface;
        SurfaceKind joint;
        bool isSelectable;
        bool isFlipped;
        bool isIncluded;
        bool isPrintable;
        bool isHidden;
        bool isMarked;
        #endregion
        #region "Kleben und Verbinden"
        List<IBoardPart> drillings;
        List<ItemGroup> fittings;
        #endregion
        #region "Bearbeitungen"
        List<Machining> machinings;

        public struct Machining
        {
            public Vector3 Position_Start;
            public Vector3 Position_Ende;
            public Vector3 Rotation_Start;
            public Vector3 Rotation_Ende;
            public float Radius1;
            public float Radius2;
            public string TopSurf;
            public string BottomSurf;
            public string WallsSurf;

            /// <summary>
            /// The single Textur argument is copied into all three surface fields; they can only
            /// differ if set afterwards.
            /// </summary>
            public Machining(Vector3 Position_Start, Vector3 Position_Ende, Vector3 Rotation_Start, Vector3 Rotation_Ende, float Radius1, float Radius2, string Textur)
            {
                this.Position_Start = Position_Start;
                this.Position_Ende = Position_Ende;
                this.Rotation_Start = Rotation_Start;
                this.Rotation_Ende = Rotation_Ende;
                this.Radius1 = Radius1;
                this.Radius2 = Radius2;
                this.TopSurf = Textur;
                this.BottomSurf = Textur;
                this.WallsSurf = Textur;
            }
        }
        #endregion

        /// <summary>
        /// Post-increment returns the current counter before advancing it, so the first panel gets
        /// 0, the next 1, and so on.
        /// </summary>
        public static int NextId { get { return idCounter++; } }

        /// <summary>
        /// Compares with exact float equality, so a rotation of (0, -90, 0) yields wieSeite while
        /// (0, -89.999, 0) falls through to unbekannt; the zero check runs first, then side, then
        /// front.
        /// </summary>
        public static Ausrichtung DetermineOrientation(Core.Panel3 panel)
        {
            if (panel.RotationX == Core.Panel3.ZeroOrientation.X && panel.RotationY == Core.Panel3.ZeroOrientation.Y && panel.RotationZ == Core.Panel3.ZeroOrientation.Z)
                return Ausrichtung.wieBoden;
            if (panel.RotationX == Core.Panel3.SideOrientation.X && panel.RotationY == Core.Panel3.SideOrientation.Y && panel.RotationZ == Core.Panel3.SideOrientation.Z)
                return Ausrichtung.wieSeite;
            if (panel.RotationX == Core.Panel3.FrontOrientation.X && panel.RotationY == Core.Panel3.FrontOrientation.Y && panel.RotationZ == Core.Panel3.FrontOrientation.Z)
                return Ausrichtung.wieFront;
            return Ausrichtung.unbekannt;
        }

        public IPlacementItem Board { get { return board; } set { board = value; } }
        public int Id { get { return id; } set { id = value; } }
        public int BoardNumber { get { return boardNumber; } set { boardNumber = value; } }
        public string Material { get { return material; } set { material = value; } }
        /// <summary>
        /// Returns the same field as Material and has no setter.
        /// </summary>
        public string Matnr { get { return material; } }
        public string Name { get { return name; } set { name = value; } }
        public float Width { get { return width; } set { width = value; } }
        public float Height { get { return height; } set { height = value; } }
        /// <summary>
        /// Thickness is taken from the sheet's Width, so Sheet must be set before Thickness, Weight
        /// or FrontSize is read.
        /// </summary>
        public float Thickness { get { return Sheet.Width; } }
        /// <summary>
        /// Example: Width 500 with left and right edges of 2 and a non-zero left mitre angle gives
        /// LeftEdge 12 and TotalWidth 516.
        /// </summary>
        public float TotalWidth { get { return Width + LeftEdge + RightEdge; } }
        public float TotalHeight { get { return Height + TopEdge + BottomEdge; } }
        public float TopEdge { get { return topEdge + topMitreAllowance; } set { topEdge = value; } }
        public float BottomEdge { get { return bottomEdge + bottomMitreAllowance; } set { bottomEdge = value; } }
        public float LeftEdge { get { return leftEdge + leftMitreAllowance; } set { leftEdge = value; } }
        public float RightEdge { get { return rightEdge + rightMitreAllowance; } set { rightEdge = value; } }
        public DisplayItem Sheet { get { return sheet; } set { sheet = value; } }
        public bool HasGrain { get { return hasGrain; } set { hasGrain = value; } }

        /// <summary>
        /// A zero angle returns the stored style unchanged; a non-zero angle ignores it and builds
        /// a new style whose text is the angle, e.g. 45 gives "45 Grad Gerhung" and -30 gives
        /// "Negativ 30 Grad".
        /// </summary>
        private static ItemStyle MitreStyle(float angle, ItemStyle style)
        {
            if (angle == 0f)
                return style;
            if (angle > 0f)
                return new ItemStyle(0f, 0f, angle.ToString() + " Grad Gerhung", "keine", false);
            return new ItemStyle(0f, 0f, "Negativ " + Math.Abs(angle).ToString() + " Grad", "keine", false);
        }

        /// <summary>
        /// Because the getter goes through MitreStyle, a style assigned here is only returned while
        /// the matching angle is 0.
        /// </summary>
        public ItemStyle TopMitre { get { return MitreStyle(TopMitreAngle, topMitre); } set { topMitre = value; } }
        public ItemStyle BottomMitre { get { return MitreStyle(BottomMitreAngle, bottomMitre); } set { bottomMitre = value; } }
        public ItemStyle LeftMitre { get { return MitreStyle(LeftMitreAngle, leftMitre); } set { leftMitre = value; } }
        public ItemStyle RightMitre { get { return MitreStyle(RightMitreAngle, rightMitre); } set { rightMitre = value; } }

        public float TopMitreAngle
        {
            get { return topMitreAngle; }
            // Setting the angle also sets the allowance, so TopEdge and TotalHeight grow by 10 as
            // soon as any non-zero angle is set, and lose it again when the angle goes back to 0.
            set { topMitreAngle = value; topMitreAllowance = value == 0f ? 0f : 10f; }
        }
        public float BottomMitreAngle
        {
            get { return bottomMitreAngle; }
            set { bottomMitreAngle = value; bottomMitreAllowance = value == 0f ? 0f : 10f; }
        }
        public float LeftMitreAngle
        {
            get { return leftMitreAngle; }
            set { leftMitreAngle = value; leftMitreAllowance = value == 0f ? 0f : 10f; }
        }
        public float RightMitreAngle
        {
            get { return rightMitreAngle; }
            set { rightMitreAngle = value; rightMitreAllowance = value == 0f ? 0f : 10f; }
        }

        public string Note { get { return note; } set { note = value; } }
        public float PositionX { get { return positionX; } set { positionX = value; } }
        public float PositionY { get { return positionY; } set { positionY = value; } }
        public float PositionZ { get { return positionZ; } set { positionZ = value; } }
        public float RotationX { get { return rotationX; } set { rotationX = value; } }
        public float RotationY { get { return rotationY; } set { rotationY = value; } }
        public float RotationZ { get { return rotationZ; } set { rotationZ = value; } }
        public bool IsVisible { get { return isVisible; } set { isVisible = value; } }
        public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; } }
        public bool IsActive { get { return isActive; } set { isActive = value; } }
        public bool IsLocked { get { return isLocked; } set { isLocked = value; } }
        public ErrorSeverity Surface { get { return surface; } set { surface = value; } }
        public SurfaceKind Joint { get { return joint; } set { joint = value; } }
        public bool IsSelectable { get { return isSelectable; } set { isSelectable = value; } }
        public bool IsFlipped { get { return isFlipped; } set { isFlipped = value; } }
        public bool IsIncluded { get { return isIncluded; } set { isIncluded = value; } }
        public bool IsPrintable { get { return isPrintable; } set { isPrintable = value; } }
        public bool IsHidden { get { return isHidden; } set { isHidden = value; } }
        public bool IsMarked { get { return isMarked; } set { isMarked = value; } }

        public float Weight
        {
            get
            {
                // Each dimension is divided by 1000 before multiplying; e.g. 600 x 400 x 19 gives
                // 0.6 * 0.4 * 0.019 = 0.00456.
                float volume = Width / 1000f * (Height / 1000f) * (Thickness / 1000f);
                // Contains is an ordinal, case-sensitive match, so any material string holding
                // "MDF" uses 788 (0.00456 gives about 3.59) and every other material uses 656
                // (about 2.99).
                if (Material.Contains("MDF"))
                    return volume * 788f;
                return volume * 656f;
            }
        }

        public List<IBoardPart> Drillings { get { return drillings; } set { drillings = value; } }
        public List<ItemGroup> Fittings { get { return fittings; } set { fittings = value; } }
        public List<Machining> Machinings { get { return machinings; } set { machinings = value; } }

        public Vector2 FrontSize
        {
            get
            {
                Vector2 size = new Vector2();
                // For a panel in exact side orientation the sheet thickness is subtracted from X;
                // e.g. PositionX 500 and thickness 19 give 481, while every other rotation uses
                // PositionX as it is.
                if (RotationX == SideOrientation.X && RotationY == SideOrientation.Y && RotationZ == SideOrientation.Z)
                    size.X = PositionX - Thickness;
                else
                    size.X = PositionX;
                // Y always comes from PositionZ; PositionY is not used here.
                size.Y = PositionZ;
                return size;
            }
        }

        /// <summary>
        /// The board argument is dereferenced at once, so it must not be null; the new panel takes
        /// its BoardNumber from board.Slot and is appended to board.Boards.
        /// </summary>
        public Panel3(IPlacementItem board, string material, string name, float width, float height, DisplayItem sheet, bool hasGrain, ItemStyle topMitre, ItemStyle bottomMitre, ItemStyle leftMitre, ItemStyle rightMitre, Vector3 position, Vector3 rotation)
        {
            Id = NextId;
            BoardNumber = board.Slot;
            Board = board;
            board.Boards.Add(this);
            Material = material;
            Width = width;
            Height = height;
            Sheet = sheet;
            HasGrain = hasGrain;
            // The styles are stored before the angles are zeroed; with all angles at 0 the style
            // getters return these stored styles and all allowances start at 0.
            TopMitre = topMitre;
            BottomMitre = bottomMitre;
            LeftMitre = leftMitre;
            RightMitre = rightMitre;
            TopMitreAngle = 0f;
            BottomMitreAngle = 0f;
            LeftMitreAngle = 0f;
            RightMitreAngle = 0f;
            Note = "";
            PositionX = position.X;
            PositionY = position.Y;
            PositionZ = position.Z;
            RotationX = rotation.X;
            RotationY = rotation.Y;
            RotationZ = rotation.Z;
            // Drillings, fittings, machinings and values start as empty collections, unlike
            // children and collisionRooms, which start null.
            Drillings = new List<IBoardPart>();
            Fittings = new List<ItemGroup>();
            IsVisible = true;
            IsEnabled = true;
            IsActive = true;
            IsLocked = false;
            Surface = ErrorSeverity.None;
            anchor = null;
            Name = name;
            Joint = SurfaceKind.Standard;
            IsSelectable = true;
            IsFlipped = false;
            IsIncluded = true;
            IsPrintable = true;
            Machinings = new List<Machining>();
            values = new Dictionary<string, float>();
            annotations = new MeasurementLayout();
            children = null;
            collisionRooms = null;
            IsHidden = false;
            IsMarked = false;
        }

        /// <summary>
        /// Looks for the first panel in board.Boards whose Name equals name and whose BoardNumber
        /// is below board.Slot; if none matches, a new panel is built, which also adds it to the
        /// list.
        /// </summary>
        public static Panel3 GetOrCreate(IPlacementItem board, string material, string name, float width, float height, DisplayItem sheet, bool hasGrain, ItemStyle topMitre, ItemStyle bottomMitre, ItemStyle leftMitre, ItemStyle rightMitre, Vector3 position, Vector3 rotation)
        {
            Panel3 panel = null;
            foreach (Panel3 existing in board.Boards)
            {
                // A panel already updated for the current slot has BoardNumber equal to
                // board.Slot, so it no longer matches and a second call with the same name creates
                // a new panel.
                if (existing.Name == name && existing.BoardNumber < board.Slot)
                {
                    panel = existing;
                    break;
                }
            }
            if (panel == null)
                return new Panel3(board, material, name, width, height, sheet, hasGrain, topMitre, bottomMitre, leftMitre, rightMitre, position, rotation);

            // A reused panel keeps its Id, Name and Board reference and is not added to
            // board.Boards again; everything else is reset below.
            panel.Drillings.Clear();
            panel.BoardNumber = board.Slot;
            panel.Material = material;
            panel.Width = width;
            panel.Height = height;
            panel.Sheet = sheet;
            panel.HasGrain = hasGrain;
            panel.TopMitre = topMitre;
            panel.BottomMitre = bottomMitre;
            panel.LeftMitre = leftMitre;
            panel.RightMitre = rightMitre;
            panel.PositionX = position.X;
            panel.PositionY = position.Y;
            panel.PositionZ = position.Z;
            panel.RotationX = rotation.X;
            panel.RotationY = rotation.Y;
            panel.RotationZ = rotation.Z;
            panel.TopMitreAngle = 0f;
            panel.BottomMitreAngle = 0f;
            panel.LeftMitreAngle = 0f;
            panel.RightMitreAngle = 0f;
            panel.Note = "";
            // Fittings gets a new list while Drillings, Machinings and values are cleared in
            // place, so code still holding the old fittings list no longer sees the panel's
            // current fittings.
            panel.Fittings = new List<ItemGroup>();
            panel.IsVisible = true;
            panel.IsEnabled = true;
            panel.IsActive = true;
            panel.IsLocked = false;
            panel.Surface = ErrorSeverity.None;
            panel.anchor = null;
            panel.IsHidden = false;
            panel.IsMarked = false;
            panel.Joint = SurfaceKind.Standard;
            panel.IsSelectable = true;
            panel.IsFlipped = false;
            panel.IsIncluded = true;
            panel.IsPrintable = true;
            panel.Machinings.Clear();
            panel.values.Clear();
            panel.annotations = new MeasurementLayout();
            panel.children = null;
            panel.collisionRooms = null;
            return panel;
        }

        /// <summary>
        /// Recomputed on every read from the current rotation values.
        /// </summary>
        public Ausrichtung Orientation { get { return DetermineOrientation(this); } }


        public enum Ausrichtung
        {
            unbekannt, wieBoden, wieSeite, wieFront
        }
    }
}
