/*
 * Delegate taking two Panel3 values and a minimum mindAufschlag. It returns a bool and outputs an
 * int rwPosition and a float rwAufschlag.
 */
namespace Core
{
	public delegate bool SlotFinder(Panel3 seite, Panel3 rw, out int rwPosition, out float rwAufschlag, float mindAufschlag);
}
