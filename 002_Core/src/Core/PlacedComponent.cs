/*
 * Stores the size, offsets, layer, scale, face and side of one part placed on a panel, and
 * registers the part on that panel when it is created. The constructor fills every field, sets
 * orientation to AlignTop and marks the part visible and locked. It then adds the part to the
 * panel's Drillings collection, so constructing an instance has that side effect. ShowBounds is
 * one static flag shared by all instances.
 */
using System;
using System.Windows.Forms;

namespace Core
{
    [Serializable]
    public class PlacedComponent : IBoardPart
    {
        /// <summary>
        /// The class is Serializable, so these fields, not the properties, make up its serialized
        /// state; renaming or retyping a field changes that format.
        /// </summary>
        private Alignment orientation;

        private Panel3 board;
        private Side side;
        private bool isVisible;
        private bool isLocked;
        private float width;
        private float height;
        private float depth;
        private float offsetX;
        private float offsetY;
        private int layer;
        private float scale;
        private BoreFace placement;

        public Alignment Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public Panel3 Board
        {
            get { return board; }
            set { board = value; }
        }

        public Side Side
        {
            get { return side; }
            set { side = value; }
        }

        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        public bool IsLocked
        {
            get { return isLocked; }
            set { isLocked = value; }
        }

        public void Recalculate()
        {
        }

        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        public float Height
        {
            get { return height; }
            set { height = value; }
        }

        public float Depth
        {
            get { return depth; }
            set { depth = value; }
        }

        public float OffsetX
        {
            get { return offsetX; }
            set { offsetX = value; }
        }

        public float OffsetY
        {
            get { return offsetY; }
            set { offsetY = value; }
        }

        public int Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public BoreFace Placement
        {
            get { return placement; }
            set { placement = value; }
        }

        public PlacedComponent(Panel3 targetBoard, float newWidth, float newHeight, float newDepth, float newOffsetX, float newOffsetY, int newLayer,
            float newScale, BoreFace newPlacement,
            Side newSide)
        {
            Orientation = Alignment.AlignTop;
            Board = targetBoard;
            Width = newWidth;
            Height = newHeight;
            Depth = newDepth;
            OffsetY = newOffsetY;
            OffsetX = newOffsetX;
            Layer = newLayer;
            Scale = newScale;
            Placement = newPlacement;
            Side = newSide;
            IsVisible = true;
            IsLocked = true;

            // Registration comes last, so the panel only receives a fully initialized part.
            // targetBoard must not be null, and each construction adds a new entry.
            targetBoard.Drillings.Add(this);
        }

        /// <summary>
        /// Because this flag is static, it is not part of any instance's serialized state, and
        /// changing it affects every part at once.
        /// </summary>
        public static bool ShowBounds = true;
    }
}
