namespace Core
{
	public enum BoreFace
	{
		Face0,
		Face1,
		Face2,
		Face3
	}
}
