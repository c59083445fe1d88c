namespace Core
{
	public enum AluProfile
	{
		Profile0,
		Profile1,
		Profile2
	}
}
