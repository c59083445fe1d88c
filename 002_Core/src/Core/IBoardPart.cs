/*
 * Interface for a part that wraps one Panel3 board, with orientation, side, visibility and lock
 * flags, and a Recalculate method.
 */
using graficInterface;

namespace Core
{
	public interface IBoardPart
	{
		Alignment Orientation { get; set; }
		Panel3 Board { get; set; }
		Side Side { get; set; }
		bool IsVisible { get; set; }
		bool IsLocked { get; set; }
		void Recalculate();
	}
}
