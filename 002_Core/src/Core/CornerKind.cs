/*
 * Has four corner kinds, Corner0 to Corner3, with values 0 to 3 and no aliases.
 */
namespace Core
{
	public enum CornerKind
	{
		Corner0,
		Corner1,
		Corner2,
		Corner3
	}
}
