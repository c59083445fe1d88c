namespace Core
{
	public enum HandleOrientation
	{
		Orientation0,
		Orientation1,
		Default,
		Vertical = Orientation0, a485 = Orientation0, Horizontal = Orientation1, a486 = Orientation1, a487 = Default
	}
}
