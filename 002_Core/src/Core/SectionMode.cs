/*
 * Has five modes, 0 to 4, each with several aliases. For example, Sloped and First both equal
 * Mode1.
 */
namespace Core
{
	public enum SectionMode
	{
		Mode0,
		Mode1,
		Mode2,
		Mode3,
		Mode4,
		Standard = Mode0, None = Mode0, Sloped = Mode1, First = Mode1, Open = Mode2, Nachlaufend = Mode2, Second = Mode2,
		PartialSlope = Mode3, Vorderlast = Mode3, Both = Mode3, FullHeight = Mode4, Obendichtend = Mode4
	}
}
