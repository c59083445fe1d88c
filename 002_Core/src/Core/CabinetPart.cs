/*
 * Holds the data for one part that belongs to a Panel3 board: its edges, sides, finish, width,
 * depth, quantity, label, side and an optional style. The constructor adds the part to its board's
 * Drillings collection as soon as it is created. Apart from that, the properties are plain get/set
 * wrappers around their fields.
 */
namespace Core
{
    public class CabinetPart : IBoardPart
    {
        private Alignment orientation;
        private Panel3 board;
        public Side Side
        {
            get { return side; }
            set { side = value; }
        }
        private Side side;

        /// <summary>
        /// This starts as false, but both constructors set IsVisible to true, so a new part is
        /// visible until someone changes it.
        /// </summary>
        private bool isVisible = false;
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
        public void Recalculate()
        {
        }

        private bool isFreeStanding = false;
        public bool IsFreeStanding
        {
            get { return isFreeStanding; }
            set { isFreeStanding = value; }
        }

        private string label;
        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        private int quantity;
        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        private float width;
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        private float depth;
        public float Depth
        {
            get { return depth; }
            set { depth = value; }
        }

        ItemStyle size;
        public ItemStyle Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// This is true exactly when Size.Size is non-zero, and it reads Size without a null check.
        /// A part whose Size property was later set to null throws when HasSize is read.
        /// </summary>
        public bool HasSize
        {
            get
            {
                return (this.Size.Size != 0) ? true : false;
            }

        }

        /// <summary>
        /// This shorter constructor forwards every argument and supplies an ItemStyle built with
        /// zero numbers and the text "keine" for both labels.
        /// </summary>
        public CabinetPart(Panel3 board, IDoorSize frontEdge, IDoorSize backEdge, bool isFreeStanding,
            Arrowhead leftSide, Arrowhead rightSide, ConstraintAnchor finish,
            float width, float depth, int quantity, string label,
            Side side)
            : this(board, frontEdge, backEdge, isFreeStanding, leftSide, rightSide, finish, width,
            depth, quantity, label, side, new ItemStyle(0, 0, "keine", "keine", true))
        {

        }


        /// <summary>
        /// Every part built here gets the same orientation, visibility and lock state no matter
        /// which arguments are passed. Callers change these through the setters afterwards.
        /// </summary>
        public CabinetPart(Panel3 board, IDoorSize frontEdge, IDoorSize backEdge, bool isFreeStanding,
            Arrowhead leftSide, Arrowhead rightSide, ConstraintAnchor finish,
                float width, float depth, int quantity, string label,
                Side side, ItemStyle size)
        {
            this.Orientation = Alignment.AlignRight;
            this.Board = board;
            this.FrontEdge = frontEdge;
            this.BackEdge = backEdge;
            this.IsFreeStanding = isFreeStanding;
            this.LeftSide = leftSide;
            this.RightSide = rightSide;
            this.Finish = finish;
            this.Width = width;
            this.Depth = depth;
            this.Quantity = quantity;
            this.Label = label;
            this.Side = side;
            this.Size = size;
            this.IsVisible = true;
            this.IsLocked = true;
            // Registration happens last, after every property is set, so the board receives a
            // fully filled part. A null board throws a NullReferenceException here. Each
            // construction adds one entry, so building two parts for the same board adds two.
            board.Drillings.Add(this);
        }


        #region Zeug für LegacyLoader
        public static bool DefaultVisible = true; //legacyLoader
        #endregion

        /// <summary>
        /// The constructor sets this to AlignRight. The setter stores any later value as given,
        /// without any check.
        /// </summary>
        public Alignment Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                this.orientation = value;
            }
        }

        /// <summary>
        /// The board is only read by the constructor's registration. Assigning another board later
        /// does not move the part from the first board's Drillings into the new one.
        /// </summary>
        public Panel3 Board
        {
            get
            {
                return board;
            }
            set
            {
                this.board = value;
            }
        }



        private IDoorSize frontEdge;
        public IDoorSize FrontEdge
        {
            get
            {
                return frontEdge;
            }
            set
            {
                this.frontEdge = value;
            }
        }

        private IDoorSize backEdge;
        public IDoorSize BackEdge
        {
            get
            {
                return backEdge;
            }
            set
            {
                this.backEdge = value;
            }
        }



        private Arrowhead leftSide;
        public Arrowhead LeftSide
        {
            get
            {
                return leftSide;
            }
            set
            {
                this.leftSide = value;
            }
        }

        private Arrowhead rightSide;
        public Arrowhead RightSide
        {
            get
            {
                return rightSide;
            }
            set
            {
                this.rightSide = value;
            }
        }
        private ConstraintAnchor finish;
        public ConstraintAnchor Finish
        {
            get
            {
                return finish;
            }
            set
            {
                this.finish = value;
            }
        }

    }
}
