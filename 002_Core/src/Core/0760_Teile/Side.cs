namespace Core
{
	public enum Side
	{
		Links,
		Rechts
	}
}
