/*
 * Holds a door mode plus a settable leaf width and leaf height.
 */
namespace Core
{
	public interface IDoorSize
	{
		DoorMode Mode { get; set; }
		float LeafWidth { get; set; }
		float LeafHeight { get; set; }
	}
}
