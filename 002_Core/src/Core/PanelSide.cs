namespace Core
{
	public enum PanelSide
	{
		Side0,
		Side1
	}
}
