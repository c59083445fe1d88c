/*
 * Gathers the enums shared by the drawer classes: Typ tags which kind an object is, each drawer
 * constructor assigns one fixed member of it, and the class itself holds no state.
 */
namespace Core
{
    public class DrawerCatalog
    {
        public DrawerCatalog()
        {

        }
        // ##################################################################
        public enum FührungsTyp
        {
            BLUMOTION = 0,
            TIPON_ohneSync = 1,
            TIPON_mitSync = 2,
            /// <summary>
            /// BLUM is an alias of BLUMOTION, so both are the value 0 and compare equal.
            /// </summary>
            BLUM = BLUMOTION
        }
        // ##################################################################
        public enum SeitenStabilisierung
        {
            mit = 0,
            ohne = 1,
            Ja = mit
        }
        // ##################################################################
        public enum Typ
        {
            NurBlende = 0,
            antaro = 1,
            LEGRABOX = 2,
            DekorspanLade = 3,
            MassivholzLade = 4
        }

    }
}
