/*
 * Carries only ItemKind, which the parameterless constructor sets to DrawerCatalog.Typ.NurBlende,
 * value 0.
 */
namespace Core
{
    public class FrontPanelDrawer : ITypedItem
    {
        private DrawerCatalog.Typ itemKind;
        public DrawerCatalog.Typ ItemKind
        {
            get { return itemKind; }
            set { itemKind = value; }
        }
        public FrontPanelDrawer() {
            ItemKind = DrawerCatalog.Typ.NurBlende;
        }       
    }
}
