/*
 * Holds one drawer configuration: the constructor fixes ItemKind to DrawerCatalog.Typ.antaro and
 * stores the guide and _LadenTyp passed in, while public setters let any of them, the kind
 * included, be overwritten later.
 */
namespace Core
{
    public class AntaroDrawer : ITypedItem
    {
        /// <summary>
        /// Frontblende, FrontLade and ÜberLade are all 0 and InnenLade is 1, so the three aliases
        /// cannot be told apart once stored.
        /// </summary>
        public enum _LadenTyp
        {
            Frontblende = 0,
            InnenLade,
            FrontLade = Frontblende,
            ÜberLade = Frontblende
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

        // #################################################################
        private _LadenTyp ladderType;
        public _LadenTyp LadderType
        {
            get { return ladderType; }
            set { ladderType = value; }
        }

        public AntaroDrawer(DrawerCatalog.FührungsTyp FührungsTyp, _LadenTyp LadenTyp)
        {
            ItemKind = DrawerCatalog.Typ.antaro;
            LadderType = LadenTyp;
            GuideType = FührungsTyp;
        }
    }
}
