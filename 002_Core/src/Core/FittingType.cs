/*
 * Has five fitting types. Beam and Standard share Fitting0, SolidWoodDrawer and Drawer share
 * Fitting3, and AluFrame is Fitting4.
 */
namespace Core
{
	public enum FittingType
	{
		Fitting0,
		Fitting1,
		Fitting2,
		Fitting3,
		Fitting4,
		Beam = Fitting0, Standard = Fitting0, Connector = Fitting1, ByLength = Fitting1, LocalAxis = Fitting2, SolidWoodDrawer = Fitting3, Drawer = Fitting3, AluFrame = Fitting4
	}
}
