namespace Core
{
	public enum AluColor
	{
		Color0,
		Color1
	}
}
