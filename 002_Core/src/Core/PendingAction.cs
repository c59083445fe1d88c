namespace Core
{
	public enum PendingAction
	{
		Action0,
		Action1,
		Action2
	}
}
