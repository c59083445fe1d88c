/*
 * Holds the most detailed drawer configuration: three float dimensions plus guide, side
 * stabilization, _LadenTyp, wood, surface, bottom and grip milling. The constructor fixes ItemKind
 * to DrawerCatalog.Typ.MassivholzLade and copies its ten arguments into public properties without
 * any check, so ranges and consistency are left to callers.
 */
namespace Core
{
    public class SolidWoodDrawer : ITypedItem
    {
        /// <summary>
        /// Another separate copy of _LadenTyp; InnenLade is 1 and the other three names are all 0.
        /// </summary>
        public enum _LadenTyp
        {
            Frontblende = 0,
            InnenLade,
            FrontLade = Frontblende,
            ÜberLade = Frontblende
        }

        /// <summary>
        /// Buche is 0, then Ahorn 1, Eiche 2 and Nuss 3, numbered implicitly.
        /// </summary>
        public enum _HolzArt
        {
            Buche = 0,
            Ahorn,
            Eiche,
            Nuss
        }

        /// <summary>
        /// Has a single member, so every named Surface is lackiert (0).
        /// </summary>
        public enum _Oberfläche
        {
            lackiert = 0,
        }

        /// <summary>
        /// The sole member Sperrholz_6mm gets value 0 implicitly, so Bottom has only one named
        /// value.
        /// </summary>
        public enum _Boden
        {
            Sperrholz_6mm
        }
        /// <summary>
        /// ohne is 0, C 1 and EnglZug 2, and keine aliases ohne, so keine and ohne are the same
        /// stored value.
        /// </summary>
        public enum _GriffFräsung
        {
            ohne,
            C,
            EnglZug,
            keine = ohne
        }
        // #################################################################
        private float width;
        /// <summary>
        /// Width, Height and Depth store any float as given, including zero, negatives or NaN; no
        /// unit is fixed here.
        /// </summary>
        public float Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        // #################################################################
        private float height;
        public float Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        // #################################################################
        private float depth;
        public float Depth
        {
            get
            {
                return depth;
            }
            set
            {
                depth = value;
            }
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
        private _LadenTyp ladderType;
        public _LadenTyp LadderType
        {
            get { return ladderType; }
            set { ladderType = value; }
        }
        // ##################################################################
        private _HolzArt woodSpecies;
        public _HolzArt WoodSpecies
        {
            get { return woodSpecies; }
            set { woodSpecies = value; }
        }
        // ##################################################################
        private _Oberfläche surface;
        public _Oberfläche Surface
        {
            get { return surface; }
            set { surface = value; }
        }
        // ##################################################################
        private _Boden bottom;
        public _Boden Bottom
        {
            get { return bottom; }
            set { bottom = value; }
        }
        
        // ##################################################################
        private _GriffFräsung gripMilling;
        public _GriffFräsung GripMilling
        {
            get { return gripMilling; }
            set { gripMilling = value; }
        }
       
        /// <summary>
        /// Parameter order differs from the other drawer constructors, with _LadenTyp before the
        /// guide here; enum arguments cast from integers with no named member are stored unchanged.
        /// </summary>
        public SolidWoodDrawer(float Breite, float Höhe, float Tiefe, _LadenTyp LadenTyp, DrawerCatalog.FührungsTyp FührungsTyp, DrawerCatalog.SeitenStabilisierung SeitenStabilisierung, _HolzArt HolzArt, _Oberfläche Oberfläche, _Boden Boden,  _GriffFräsung GriffFräsung)
        {
            // ItemKind is set before the other properties, but no setter reads another property,
            // so the order of these assignments is not significant.
            ItemKind = DrawerCatalog.Typ.MassivholzLade;
            Width = Breite;
            Height = Höhe;
            Depth = Tiefe;
            LadderType = LadenTyp;
            GuideType = FührungsTyp;
            SideStabilization = SeitenStabilisierung;
            WoodSpecies = HolzArt;
            Surface = Oberfläche;
            Bottom = Boden;
            GripMilling = GriffFräsung;
        }

    }
}
