/*
 * Has four field kinds. Only Default2 maps to Kind3, while TextBox, Linear and Division all share
 * Kind2.
 */
namespace Core
{
	public enum FieldKind
	{
		Kind0,
		Kind1,
		Kind2,
		Kind3,
		Default = Kind0, Zone = Kind0, Standard = Kind1, Numeric = Kind1, Zahl = Kind1,
		TextBox = Kind2, ColorCode = Kind2, PanelInput = Kind2, Linear = Kind2, Division = Kind2, Default2 = Kind3
	}
}
