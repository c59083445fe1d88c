/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Windows.Forms;
using Core;

namespace Core
{
	public class DrawingItem
	{
		public DrawingItem()
		{
		}
}
}
