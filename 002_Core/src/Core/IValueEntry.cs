/*
 * Input value with a kind, text, unit, enabled and default flags, and its own Validate check.
 */
using graficInterface;

namespace Core
{
	public interface IValueEntry
	{
		FieldKind Kind { get; set; }
		string Text { get; set; }
		bool IsEnabled { get; set; }
		string Unit { get; set; }
		bool IsDefault { get; set; }
		bool Validate();
	}
}
