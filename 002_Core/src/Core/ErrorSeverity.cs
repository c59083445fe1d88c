namespace Core
{
	public enum ErrorSeverity
	{
		Severity0,
		Severity1,
		Severity2
	}
}
