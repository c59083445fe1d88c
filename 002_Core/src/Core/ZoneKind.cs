/*
 * Has two zone kinds. Standard is an alias of ZoneStandard, value 0.
 */
using graficInterface;

namespace Core
{
	public enum ZoneKind
	{
		ZoneStandard,
		ZoneSpecial,
		Standard = ZoneStandard
	}
}
