/*
 * Lists the alignment choices. BufferPanel is an alias of AlignNone, so both have the value 0.
 */
namespace Core
{
	public enum Alignment
	{
		AlignNone,
		AlignTop,
		AlignBottom,
		AlignLeft,
		AlignRight,
		BufferPanel = AlignNone
	}
}
