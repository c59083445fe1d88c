namespace Core
{
	public enum Arrowhead
	{
		Arrow0,
		Arrow1,
		Arrow2,
		None = Arrow0, a5060 = Arrow0, Filled = Arrow1, Open = Arrow2, a5062 = Arrow2
	}
}
