/*
 * Has two values: Abholung is 0 and Spedition is 1.
 */
namespace Core
{
	public enum Lieferbedingung
	{
		Abholung,
		Spedition
	}
}
