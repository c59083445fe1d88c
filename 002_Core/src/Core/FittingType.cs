namespace Core
{
	public enum FittingType
	{
		Fitting0,
		Fitting1,
		Fitting2,
		Fitting3,
		Fitting4
	}
}
