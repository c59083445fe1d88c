namespace Core
{
	public enum SectionMode
	{
		Mode0,
		Mode1,
		Mode2,
		Mode3,
		Mode4
	}
}
