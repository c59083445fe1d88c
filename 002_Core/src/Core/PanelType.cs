/*
 * Has two panel types. Standard is an alias of Type0, and Type1 has no alias.
 */
namespace Core
{
	public enum PanelType
	{
		Type0,
		Type1,
		Standard = Type0
	}
}
