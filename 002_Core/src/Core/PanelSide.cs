/*
 * Has two sides. Left, Front and Inside are Side0, while Right, Back, Outside and Surface are
 * Side1.
 */
namespace Core
{
	public enum PanelSide
	{
		Side0,
		Side1,
		Left = Side0, Front = Side0, Inside = Side0, Right = Side1, Back = Side1, Outside = Side1, Surface = Side1
	}
}
