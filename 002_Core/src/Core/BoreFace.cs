/*
 * Has four face values, each with several aliases. For example, Edge3, Left and inDieLangeSeite
 * are all Face2, value 2.
 */
namespace Core
{
	public enum BoreFace
	{
		Face0,
		Face1,
		Face2,
		Face3,
		Edge1 = Face0, None = Face0, inDieBretterflaeche = Face0, Edge2 = Face1, inDieSchmaleSeite = Face1,
		Edge3 = Face2, Left = Face2, inDieLangeSeite = Face2, Edge4 = Face3, Right = Face3, inDieStirnseitigeSeite = Face3
	}
}
