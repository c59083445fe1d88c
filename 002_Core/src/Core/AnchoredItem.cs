/*
 * Holds a door leaf's width and height as an IDoorSize, plus a DoorMode that the constructor
 * starts at ModeNone; all three stay freely settable afterwards.
 */
namespace Core
{
	public class AnchoredItem : IDoorSize
	{
		private DoorMode mode;
		private float leafWidth;
		private float leafHeight;
		
		public DoorMode Mode {
			get { return mode; }
			set { mode = value; }
		}
		
		public float LeafWidth {
			get { return leafWidth; }
			set { leafWidth = value; }
		}
		
		public float LeafHeight {
			get { return leafHeight; }
			set { leafHeight = value; }
		}
		
		public AnchoredItem(float width, float height)
		{
			Mode = DoorMode.ModeNone;
			LeafWidth = width;
			LeafHeight = height;
		}
	}
}
