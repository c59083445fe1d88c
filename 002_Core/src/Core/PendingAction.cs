/*
 * Has three actions. Internal and External are aliases of the first two, and Action2 has no alias.
 */
namespace Core
{
	public enum PendingAction
	{
		Action0,
		Action1,
		Action2,
		Internal = Action0, External = Action1
	}
}
