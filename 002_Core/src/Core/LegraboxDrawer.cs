/*
 * Holds a drawer configuration that adds a frame colour and side stabilization to the guide and
 * _LadenTyp; the constructor fixes ItemKind to DrawerCatalog.Typ.LEGRABOX and copies the four
 * arguments unchecked into public, freely settable properties.
 */
namespace Core
{
    public class LegraboxDrawer : ITypedItem
    {
        /// <summary>
        /// Declared separately from AntaroDrawer._LadenTyp and SolidWoodDrawer._LadenTyp, so the
        /// same-looking values are distinct types and need a cast to move between classes;
        /// FrontLade and ÜberLade alias Frontblende (0).
        /// </summary>
        public enum _LadenTyp
        {
            Frontblende = 0,
            InnenLade,
            FrontLade = Frontblende,
            ÜberLade = Frontblende
        }
        /// <summary>
        /// seidenweiß is 0 and oriongrau takes 1 implicitly.
        /// </summary>
        public enum _ZargenFarbe
        {
            seidenweiß = 0,
            oriongrau
        }
        // #################################################################
        private DrawerCatalog.Typ itemKind;
        public DrawerCatalog.Typ ItemKind
        {
            get { return itemKind; }
            set { itemKind = value; }
        }
        // #################################################################
        private _ZargenFarbe frameColor;
        public _ZargenFarbe FrameColor
        {
            get { return frameColor; }
            set { frameColor = value; }
        }
        // ##################################################################
        private DrawerCatalog.FührungsTyp guideType;
        public DrawerCatalog.FührungsTyp GuideType
        {
            get { return guideType; }
            set { guideType = value; }
        }

        // ##################################################################

        private _LadenTyp ladderType;
        public _LadenTyp LadderType
        {
            get { return ladderType; }
            set { ladderType = value; }
        }

        // ##################################################################
        private DrawerCatalog.SeitenStabilisierung sideStabilization;
        public DrawerCatalog.SeitenStabilisierung SideStabilization
        {
            get { return sideStabilization; }
            set { sideStabilization = value; }
        }

        /// <summary>
        /// Parameter order (guide, _LadenTyp, colour, stabilization) differs from the assignment
        /// order, which does not matter since each setter only stores its value.
        /// </summary>
        public LegraboxDrawer(DrawerCatalog.FührungsTyp FührungsTyp, _LadenTyp LadenTyp, _ZargenFarbe ZargenFarbe, DrawerCatalog.SeitenStabilisierung SeitenStabilisierung)
        {
            ItemKind = DrawerCatalog.Typ.LEGRABOX;
            LadderType = LadenTyp;
            GuideType = FührungsTyp;
            FrameColor = ZargenFarbe;
            SideStabilization = SeitenStabilisierung;
        }
    }
}
