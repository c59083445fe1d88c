/*
 * Has nine profile values, 0 to 8, each with one alias, such as Dowel for Profile1. The four
 * Rastex aliases are Profile4 through Profile7.
 */
namespace Core
{
	public enum ExtrusionProfile
	{
		Profile0,
		Profile1,
		Profile2,
		Profile3,
		Profile4,
		Profile5,
		Profile6,
		Profile7,
		Profile8,
		Default = Profile0, Dowel = Profile1, ShortDowel = Profile2, Twister = Profile3, Rastex1516 = Profile4, Rastex1519 = Profile5, Rastex1522 = Profile6, Rastex1529 = Profile7, Duplo = Profile8
	}
}
