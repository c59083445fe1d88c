namespace Core
{
	public enum SlopeDirection
	{
		Direction0,
		Direction1
	}
}
