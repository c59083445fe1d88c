namespace Core
{
	public enum ConstraintAnchor
	{
		Anchor0,
		Anchor1,
		Anchor2
	}
}
