/*
 * Holds a single value, Option0, equal to 0.
 */
namespace Core
{
	public enum OptionKind
	{
		Option0
	}
}
