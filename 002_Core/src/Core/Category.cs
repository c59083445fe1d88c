namespace Core
{
	public enum Category
	{
		Category0,
		Category1,
		Category2
	}
}
