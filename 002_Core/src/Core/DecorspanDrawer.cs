/*
 * Holds a drawer configuration whose constructor fixes ItemKind to DrawerCatalog.Typ.DekorspanLade
 * and stores guide, side stabilization and frame colour; it carries no _LadenTyp, and every
 * property keeps a public setter.
 */
namespace Core
{
    public class DecorspanDrawer : ITypedItem
    {
        /// <summary>
        /// Values are explicit, 0 to 2; the constructor accepts any _Farbe value, including an
        /// integer cast with no named member, without checking it.
        /// </summary>
        public enum _Farbe
        {
            weiss = 0,
            schwarz = 1,
            silber=2
        }
        // #################################################################
        private DrawerCatalog.Typ itemKind;
        public DrawerCatalog.Typ ItemKind
        {
            get { return itemKind; }
            set { itemKind = value; }
        }
        // #################################################################
        private DrawerCatalog.FührungsTyp guideType;
        public DrawerCatalog.FührungsTyp GuideType
        {
            get { return guideType; }
            set { guideType = value; }
        }

        // ##################################################################
        private DrawerCatalog.SeitenStabilisierung sideStabilization;
        public DrawerCatalog.SeitenStabilisierung SideStabilization
        {
            get { return sideStabilization; }
            set { sideStabilization = value; }
        }

        // ##################################################################
        private _Farbe frameColor;
        public _Farbe FrameColor
        {
            get { return frameColor; }
            set { frameColor = value; }
        }

        /// <summary>
        /// Arguments are copied straight into the properties with no validation; ItemKind is set
        /// first and does not depend on the arguments.
        /// </summary>
        public DecorspanDrawer( DrawerCatalog.FührungsTyp FührungsTyp, DrawerCatalog.SeitenStabilisierung SeitenStabilisierung, _Farbe Farbe)
        {
            ItemKind = DrawerCatalog.Typ.DekorspanLade;
            GuideType = FührungsTyp;
            SideStabilization = SeitenStabilisierung;
            FrameColor = Farbe;
        }
    }
}
