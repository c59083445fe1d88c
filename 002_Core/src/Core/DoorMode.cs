/*
 * Has three door modes, none, single and double, with values 0, 1 and 2.
 */
namespace Core
{
	public enum DoorMode
	{
		ModeNone,
		ModeSingle,
		ModeDouble
	}
}
