namespace Core
{
	public enum HandleOrientation
	{
		Orientation0,
		Orientation1
	}
}
