namespace Core
{
	public enum Fixing
	{
		Fixing0,
		Fixing1
	}
}
