/*
 * Has three profile values. Narrow, Standard and P20 are all Profile0, so they compare equal.
 */
namespace Core
{
	public enum AluProfile
	{
		Profile0,
		Profile1,
		Profile2,
		Narrow = Profile0, Standard = Profile0, P20 = Profile0, Wide = Profile1, P50_WithSeal = Profile1, WideFlat = Profile2, P50_Web = Profile2
	}
}
