namespace Core
{
	public enum FieldKind
	{
		Kind0,
		Kind1,
		Kind2,
		Kind3
	}
}
