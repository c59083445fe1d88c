namespace Core
{
	public enum PendingAction
	{
		Action0,
		Action1,
		Action2,
		a4179 = Action0, External = Action1
	}
}
