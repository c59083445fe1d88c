namespace Core
{
	public enum AluColor
	{
		Color0,
		Color1,
		Silver = Color0, SilverAnodized = Color0, a5501 = Color0, StainlessLook = Color1, a5502 = Color1
	}
}
