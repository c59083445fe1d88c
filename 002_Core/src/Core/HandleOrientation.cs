/*
 * Vertical is 0 and Horizontal is 1. Default comes after Orientation1, so it is 2.
 */
namespace Core
{
	public enum HandleOrientation
	{
		Orientation0,
		Orientation1,
		Default,
		Vertical = Orientation0, Horizontal = Orientation1
	}
}
