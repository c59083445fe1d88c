/*
 * Has four side kinds, none, left, right and both, with values 0 to 3.
 */
namespace Core
{
	public enum SideKind
	{
		SideNone,
		SideLeft,
		SideRight,
		SideBoth
	}
}
