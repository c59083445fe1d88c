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
		TopLeft = Position0, a476 = Position0, TopCenter = Position1, a477 = Position1, Top = Position1, TopRight = Position2, a478 = Position2,
		MiddleLeft = Position3, a479 = Position3, Center = Position4, Middle = Position4, a480 = Position4, MiddleRight = Position5, a481 = Position5,
		BottomLeft = Position6, Left = Position6, a482 = Position6, BottomCenter = Position7, Bottom = Position7, a483 = Position7, BottomRight = Position8, Right = Position8, a484 = Position8
	}
}
