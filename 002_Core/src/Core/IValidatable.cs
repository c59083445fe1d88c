/*
 * Single-method interface that reports whether the implementer is valid.
 */
namespace Core
{
	public interface IValidatable
	{
		bool IsValid();
	}
}
