/*
 * Has two fixings: Left is Fixing0 (0) and Right is Fixing1 (1).
 */
namespace Core
{
	public enum Fixing
	{
		Fixing0,
		Fixing1,
		Left = Fixing0, Right = Fixing1
	}
}
