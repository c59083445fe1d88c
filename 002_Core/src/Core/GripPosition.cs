/*
 * Has nine grip positions in a three-by-three grid, numbered row by row from TopLeft (0) to
 * BottomRight (8).
 */
namespace Core
{
	public enum GripPosition
	{
		Position0,
		Position1,
		Position2,
		Position3,
		Position4,
		Position5,
		Position6,
		Position7,
		Position8,
		TopLeft = Position0, TopCenter = Position1, Top = Position1, TopRight = Position2,
		MiddleLeft = Position3, Center = Position4, Middle = Position4, MiddleRight = Position5,
		/// <summary>
		/// Left and Right are aliases of BottomLeft and BottomRight, not of the middle row. So Left
		/// equals Position6, and Right equals Position8.
		/// </summary>
		BottomLeft = Position6, Left = Position6, BottomCenter = Position7, Bottom = Position7, BottomRight = Position8, Right = Position8
	}
}
