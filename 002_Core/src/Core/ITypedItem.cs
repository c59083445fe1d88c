/*
 * Exposes a settable item kind of type DrawerCatalog.Typ.
 */
namespace Core
{
	public interface ITypedItem
	{
		DrawerCatalog.Typ ItemKind { get; set; }
	}
}
