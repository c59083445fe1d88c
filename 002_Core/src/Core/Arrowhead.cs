namespace Core
{
	public enum Arrowhead
	{
		Arrow0,
		Arrow1,
		Arrow2
	}
}
