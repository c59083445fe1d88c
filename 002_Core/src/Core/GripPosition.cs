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
		Position8
	}
}
