/*
 * Has three anchors. Left, Start and Upper share Anchor1, and Right, End and Lower share Anchor2.
 */
namespace Core
{
	public enum ConstraintAnchor
	{
		Anchor0,
		Anchor1,
		Anchor2,
		Center = Anchor0, Left = Anchor1, Start = Anchor1, Upper = Anchor1, Right = Anchor2, End = Anchor2, Lower = Anchor2
	}
}
