/*
 * Declares an empty public class with no fields, constructors or methods.
 */
namespace Core
{
	public class DrawingBase
	{
	}
}
