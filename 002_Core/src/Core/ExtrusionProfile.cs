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
		Default = Profile0, a356 = Profile0, a357 = Profile1, a358 = Profile2, a359 = Profile3, a360 = Profile4, a361 = Profile5, a362 = Profile6, a363 = Profile7, a364 = Profile8
	}
}
