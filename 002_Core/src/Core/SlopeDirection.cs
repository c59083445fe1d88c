/*
 * Has two directions. Left is Direction0, while Right and Back both equal Direction1.
 */
namespace Core
{
	public enum SlopeDirection
	{
		Direction0,
		Direction1,
		Left = Direction0, Right = Direction1, Back = Direction1
	}
}
