/*
 * Declares a DrawingBase subclass with only an empty parameterless constructor.
 */
namespace Core
{
	public class DrawingExtension : DrawingBase
	{
		public DrawingExtension()
		{
		}
	}
}
