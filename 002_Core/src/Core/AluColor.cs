/*
 * Has two colour values. Silver and SilverAnodized both equal Color0, and StainlessLook equals
 * Color1.
 */
namespace Core
{
	public enum AluColor
	{
		Color0,
		Color1,
		Silver = Color0, SilverAnodized = Color0, StainlessLook = Color1
	}
}
