/*
 * Has three severities. None, Warning and Error are aliases of Severity0 to Severity2, so they
 * rise numerically from 0 to 2.
 */
namespace Core
{
	public enum ErrorSeverity
	{
		Severity0,
		Severity1,
		Severity2,
		None = Severity0, Warning = Severity1, Error = Severity2
	}
}
