/*
 * Holds the placement and state of one item on a Panel3 board: position, size, rotation, scale,
 * depth, side, orientation, and visibility and lock flags, each kept as a plain get/set property.
 * The constructor fills these from its arguments and fixed defaults. It then adds the new instance
 * to the board's Drillings collection, so building a Sprite also registers it with that board.
 */
using System.Windows.Forms;

namespace Core
{
    public class Sprite : IBoardPart
   {
        private Alignment orientation;
        public Alignment Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        private Panel3 board;
        public Panel3 Board
        {
            get { return board; }
            set { board = value; }
        }
        private Side side;
        public Side Side
        {
            get { return side; }
            set { side = value; }
        }

        private bool isVisible;

        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }
        private bool isLocked;

        public bool IsLocked
        {
            get { return isLocked; }
            set { isLocked = value; }
        }



        /// <summary>
        /// Has an empty body, so calling it changes no state.
        /// </summary>
        public void Recalculate()
        {
        }

        /// <summary>
        /// Setters from X through Label store any value as given, with no range checks, so negative
        /// sizes or a null Label are kept unchanged.
        /// </summary>
        private float x;

        public float X
        {
            get { return x; }
            set { x = value; }
        }
        private float y;

        public float Y
        {
            get { return y; }
            set { y = value; }
        }
        private float width;

        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        private float height;

        public float Height
        {
            get { return height; }
            set { height = value; }
        }
        private float rotation;

        public float Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }
        private float scale;

        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        private float depth;

        public float Depth
        {
            get { return depth; }
            set { depth = value; }
        }
        private bool interactive;

        public bool Interactive
        {
            get { return interactive; }
            set { interactive = value; }
        }
        private string label;

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        /// <summary>
        /// Static, so one value is shared by every Sprite, and changing it affects all of them.
        /// </summary>
        public static bool ShowByDefault = true;


        //Constructor

        public Sprite(
            Panel3 board,
            float x,
            float y,
            float width,
            float height,
            float rotation,
            float scale,
            float depth,
            bool interactive,
            Side side)

        {
            //Input
            Orientation = Alignment.AlignLeft;
             Board = board;
            X = x;
            Y = y;
            Width = width;
            Height = height;
            Rotation = rotation;
            Scale = scale;
            Depth = depth;
            Interactive = interactive;
            // Label and Orientation are not taken from the arguments; each new sprite starts with
            // an empty label and left alignment.
            Label = "";
            Side = side;
            // Whatever the arguments, a new sprite starts visible and locked.
            IsVisible = true;
            IsLocked = true;
            // Registration runs last, after every field is set. A null board throws
            // NullReferenceException here, after the fields were already assigned. Each
            // constructor call adds one entry, so each new Sprite appears once.
            board.Drillings.Add(this);

        }
   }
}
