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
		Profile8
	}
}
