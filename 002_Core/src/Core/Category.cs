/*
 * Has three categories. Cutting, Edging and Machining are aliases of Category0 to Category2,
 * values 0 to 2.
 */
namespace Core
{
	public enum Category
	{
		Category0,
		Category1,
		Category2,
		Cutting = Category0, Edging = Category1, Machining = Category2
	}
}
