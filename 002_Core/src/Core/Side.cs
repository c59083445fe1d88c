/*
 * Has only two values, Links (0) and Rechts (1). Every other name is an alias of one of them, so
 * Top and Bottom compare equal.
 */
namespace Core
{
	public enum Side
	{
		Links,
		Rechts,
		Standard = Links, Innen = Links, oben = Links,
		Opposite = Rechts, Mirrored = Rechts, Reverse = Rechts, Front = Rechts, Bottom = Rechts, Inverted = Rechts, Top = Rechts, Inside = Rechts,
		FIX_DUEBEL = Rechts, Alternate = Rechts, Surface = Rechts, Aussen = Rechts, unten = Rechts
	}
}
