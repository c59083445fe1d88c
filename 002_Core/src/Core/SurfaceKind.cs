namespace Core
{
	public enum SurfaceKind
	{
		Surface0,
		Surface1,
		Surface2,
		Surface3
	}
}
