/*
 * Has three arrowhead styles. None, Filled and Open are aliases of Arrow0, Arrow1 and Arrow2.
 */
namespace Core
{
	public enum Arrowhead
	{
		Arrow0,
		Arrow1,
		Arrow2,
		None = Arrow0, Filled = Arrow1, Open = Arrow2
	}
}
