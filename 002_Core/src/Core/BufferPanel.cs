/*
 * Describes one buffer drilling on a panel: a serializable record of position, thickness, depth,
 * factor, offset, rotation and side. It enrolls itself in the owning panel's Drillings collection
 * during construction, so callers such as CreateBufferFront can discard the new instance.
 */
using System;
namespace Core
{
    [Serializable]
    public class BufferPanel : IBoardPart
    {
        private Alignment orientation;
        public Alignment Orientation { get { return orientation; } set { orientation = value; } }
        private Panel3 board;
        public Panel3 Board { get { return board; } set { board = value; } }
        private Side side;
        public Side Side { get { return side; } set { side = value; } }
        /// <summary>
        /// These static flags are shared by all BufferPanel objects rather than set per panel, so
        /// changing one affects every instance.
        /// </summary>
        public static bool IsTextureSettable = true;
        /// <summary> Dübelbohrungen darstellen (beim schnellen Export aus) </summary>
        public static bool IsBuffered = true;

        private bool isVisible;
        public bool IsVisible { get { return isVisible; } set { isVisible = value; } }
        private bool isLocked;
        public bool IsLocked { get { return isLocked; } set { isLocked = value; } }

        /// <summary>
        /// Empty, so a recalculation requested through IBoardPart changes nothing on a buffer.
        /// </summary>
        public void Recalculate()
        {

        }

        private float positionX;
        public float PositionX { get { return positionX; } set { positionX = value; } }
        private float positionY;
        public float PositionY { get { return positionY; } set { positionY = value; } }
        private float thickness;
        public float Thickness { get { return thickness; } set { thickness = value; } }
        private float depth;
        public float Depth { get { return depth; } set { depth = value; } }
        private float factor;
        public float Factor { get { return factor; } set { factor = value; } }
        private float offset;
        public float Offset { get { return offset; } set { offset = value; } }
        private float rotation;
        public float Rotation { get { return rotation; } set { rotation = value; } }

        private bool isBuilt;
        public bool IsBuilt { get { return isBuilt; } set { isBuilt = value; } }

        /// <summary>
        /// Every field except IsBuilt is set before panel.Drillings.Add, and IsBuilt is false by
        /// default anyway, so the collection receives a fully populated object. A null panel throws
        /// at that Add, after Board has already been set to null. New buffers start visible and
        /// locked.
        /// </summary>
        public BufferPanel(Panel3 panel, float positionX, float positionY, float thickness, float depth, float factor,
            float offset, float rotation, Side side)
        {
            Orientation = Alignment.AlignNone;
            Board = panel;
            PositionX = positionX;
            PositionY = positionY;
            Thickness = thickness;
            Depth = depth;
            Factor = factor;
            Offset = offset;
            Rotation = rotation;
            Side = side;
            IsVisible = true;
            IsLocked = true;
            panel.Drillings.Add(this);
            IsBuilt = false;
        }
    }
}
