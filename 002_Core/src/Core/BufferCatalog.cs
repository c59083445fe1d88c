/*
 * Holds catalog record types and option enums, and places "Anschlagpuffer" bumper fittings on a
 * front panel. CreateBufferFront takes a panel, its front type and four edge values, and derives
 * inset margins from the edge values. For each recognised front type it then creates two Piece
 * objects and one or two BufferPanel drillings, and each BufferPanel registers itself on the
 * panel. The two private structs are flat records of catalog values and drawing names, and each is
 * keyed by its own type enum.
 */
namespace Core
{
    public static partial class BufferCatalog
    {
        /// <summary>
        /// Flat record of catalog values (KatalogWert_*), drawing names (Zeichnung_*), two float
        /// dimensions and a texture name for one TADEMBOX_plus_Typ variant. The constructor copies
        /// each argument into the field of the same name, so arguments must follow the parameter
        /// order exactly: most are strings, and a swapped pair would still compile.
        /// </summary>
        private struct TANDEMBOX_plus
        {
            public TANDEMBOX_plus(BufferCatalog.TADEMBOX_plus_Typ Typ, string KatalogWert_Führung, string KatalogWert_Zarge,
                float NennLänge, string Zeichnung_FührungUndZargeLinks, string Zeichnung_FührungUndZargeRechts,
                string KatalogWert_Rückwandhalter, string Zeichnung_RückwandhalterLinks, string Zeichnung_RückwandhalterRechts,
                float Höhe_Rückwand, string KatalogWert_FrontBefestigung, string KatalogWert_Längsreling, string Zeichnung_LängsReling, string TexturTandembox)
            {
                this.Typ = Typ;
                this.KatalogWert_Führung = KatalogWert_Führung;
                this.KatalogWert_Zarge = KatalogWert_Zarge;
                this.NennLänge = NennLänge;
                this.Zeichnung_FührungUndZargeLinks = Zeichnung_FührungUndZargeLinks;
                this.Zeichnung_FührungUndZargeRechts = Zeichnung_FührungUndZargeRechts;
                this.KatalogWert_Rückwandhalter = KatalogWert_Rückwandhalter;
                this.Zeichnung_RückwandhalterLinks = Zeichnung_RückwandhalterLinks;
                this.Zeichnung_RückwandhalterRechts = Zeichnung_RückwandhalterRechts;
                this.Höhe_Rückwand = Höhe_Rückwand;
                this.KatalogWert_FrontBefestigung = KatalogWert_FrontBefestigung;
                this.KatalogWert_Längsreling = KatalogWert_Längsreling;
                this.Zeichnung_LängsReling = Zeichnung_LängsReling;
                this.TexturTandembox = TexturTandembox;
            }
            public TADEMBOX_plus_Typ Typ;
            public string KatalogWert_Führung;
            public string KatalogWert_Zarge;
            public float NennLänge;
            public string Zeichnung_FührungUndZargeLinks;
            public string Zeichnung_FührungUndZargeRechts;
            public string KatalogWert_Rückwandhalter;
            public string Zeichnung_RückwandhalterLinks;
            public string Zeichnung_RückwandhalterRechts;
            public float Höhe_Rückwand;
            public string KatalogWert_FrontBefestigung;
            public string KatalogWert_Längsreling;
            public string Zeichnung_LängsReling;
            public string TexturTandembox;
        }
        /// <summary>
        /// Same layout and constructor as TANDEMBOX_plus, but keyed by TADEMBOX_antaro_Typ, so
        /// records of the two kinds cannot be mixed even though their fields match.
        /// </summary>
        private struct TANDEMBOX_antaro
        {
            public TANDEMBOX_antaro(BufferCatalog.TADEMBOX_antaro_Typ Typ, string KatalogWert_Führung, string KatalogWert_Zarge,
                float NennLänge, string Zeichnung_FührungUndZargeLinks, string Zeichnung_FührungUndZargeRechts,
                string KatalogWert_Rückwandhalter, string Zeichnung_RückwandhalterLinks, string Zeichnung_RückwandhalterRechts,
                float Höhe_Rückwand, string KatalogWert_FrontBefestigung, string KatalogWert_Längsreling, string Zeichnung_LängsReling, string TexturTandembox)
            {
                this.Typ = Typ;
                this.KatalogWert_Führung = KatalogWert_Führung;
                this.KatalogWert_Zarge = KatalogWert_Zarge;
                this.NennLänge = NennLänge;
                this.Zeichnung_FührungUndZargeLinks = Zeichnung_FührungUndZargeLinks;
                this.Zeichnung_FührungUndZargeRechts = Zeichnung_FührungUndZargeRechts;
                this.KatalogWert_Rückwandhalter = KatalogWert_Rückwandhalter;
                this.Zeichnung_RückwandhalterLinks = Zeichnung_RückwandhalterLinks;
                this.Zeichnung_RückwandhalterRechts = Zeichnung_RückwandhalterRechts;
                this.Höhe_Rückwand = Höhe_Rückwand;
                this.KatalogWert_FrontBefestigung = KatalogWert_FrontBefestigung;
                this.KatalogWert_Längsreling = KatalogWert_Längsreling;
                this.Zeichnung_LängsReling = Zeichnung_LängsReling;
                this.TexturTandembox = TexturTandembox;
            }
            public TADEMBOX_antaro_Typ Typ;
            public string KatalogWert_Führung;
            public string KatalogWert_Zarge;
            public float NennLänge;
            public string Zeichnung_FührungUndZargeLinks;
            public string Zeichnung_FührungUndZargeRechts;
            public string KatalogWert_Rückwandhalter;
            public string Zeichnung_RückwandhalterLinks;
            public string Zeichnung_RückwandhalterRechts;
            public float Höhe_Rückwand;
            public string KatalogWert_FrontBefestigung;
            public string KatalogWert_Längsreling;
            public string Zeichnung_LängsReling;
            public string TexturTandembox;
        }
        /// <summary>
        /// Undefiniert is the first member and so has value 0, which is what
        /// default(LEGRABOX_Zarge) and any unset field hold.
        /// </summary>
        public enum LEGRABOX_Zarge
        {
            Undefiniert,
            Zarge_N,
            Zarge_M,
            Zarge_K,
            Zarge_C,
            Zarge_F
        }
        public enum SchrankAufhängerTyp
        {
            SAH215
        }
        /// <summary>
        /// Has no undefined member: the zero value is TürDinLinks, so an unset PufferFrontTyp is
        /// handled by CreateBufferFront as TürDinLinks. Any value outside the five members makes
        /// CreateBufferFront return false.
        /// </summary>
        public enum PufferFrontTyp
        {
            TürDinLinks,
            TürDinRechts,
            SkBlende,
            KlappeDinOben,
            KlappeDinUnten
        }
        public enum PushToOpenÖffnungsSysteme
        {
            PinStrong_Lichtgrau,
            PinStrong_Weiss,
            PinStrong_Anthrazit
        }
        public enum PushToOpenPosition
        {
            nicht_vorgebohrt,
            an_Oberboden,
            an_Unterboden,
            an_Seite
        }
        public enum PushToOpenAnschlagsSeite
        {
            links,
            rechts
        }
        /// <summary>
        /// Undefiniert is 0 here as well. The numbering differs from TADEMBOX_antaro_Typ:
        /// Frontauszug_Reling_C is 5 here and 4 there, so converting between the two enums by
        /// number picks a different member.
        /// </summary>
        public enum TADEMBOX_plus_Typ
        {
            Undefiniert,
            Schubkasten_N,
            Schubkasten_M,
            Schubkasten_K,
            Frontauszug_Reling_B,
            Frontauszug_Reling_C,
            Frontauszug_DoppelReling_D
        }
        public enum TADEMBOX_antaro_Typ
        {
            Undefiniert,
            Schubkasten_N,
            Schubkasten_M,
            Schubkasten_K,
            Frontauszug_Reling_C,
            Frontauszug_Reling_D,
            Frontauszug_Reling_D_KZarge
        }
        /// <summary>
        /// Returns true and creates fittings when frontType is one of the five PufferFrontTyp
        /// members. Otherwise it returns false and creates nothing. The edge values serve two
        /// purposes: they set the inset positions, and for doors they decide whether each of the
        /// two buffers is created.
        /// </summary>
        public static bool CreateBufferFront(Panel3 panel, PufferFrontTyp frontType, float top, float left, float right, float bottom)
        {
            // b is the name given to every Piece. c (5) is passed as BufferPanel depth and d (6)
            // as its thickness, and e places every buffer on the front side.
            string b = "Anschlagpuffer";
            float c = 5;
            float d = c + 1;
            Side e = Side.Front;
            // Each margin starts at 9 and is replaced by edge − 9 only when the edge exceeds 19,
            // so a replaced margin is always above 10. For example, top 30 gives oben 21, while
            // top 15 keeps 9.
            float oben = 9;
            float links = 9;
            float rechts = 9;
            float unten = 9;
            // Door types adjust all four margins. The other branches skip some edges, and the
            // default 9 left in those margins is not read by their placement below.
            if (frontType == PufferFrontTyp.TürDinLinks || frontType == PufferFrontTyp.TürDinRechts)
            {
                if (top > 19)
                    oben = top - 9;
                if (left > 19)
                    links = left - 9;
                if (right > 19)
                    rechts = right - 9;
                if (bottom > 19)
                    unten = bottom - 9;
            }
            else if (frontType == PufferFrontTyp.SkBlende)
            {
                // SkBlende ignores left and puts its buffer at half the panel width: Width 600
                // gives links 300.
                links = panel.Width / 2;
                if (right > 19)
                    rechts = right - 9;
                if (bottom > 19)
                    unten = bottom - 9;
            }
            else if (frontType == PufferFrontTyp.KlappeDinOben)
            {
                // top is not read for this type; oben stays 9, and the KlappeDinOben placement
                // does not use it.
                if (left > 19)
                    links = left - 9;
                if (right > 19)
                    rechts = right - 9;
                if (bottom > 19)
                    unten = bottom - 9;
            }
            else if (frontType == PufferFrontTyp.KlappeDinUnten)
            {
                // left is not read for this type, because its placement uses oben instead of
                // links.
                if (top > 19)
                    oben = top - 9;
                if (right > 19)
                    rechts = right - 9;
                if (bottom > 19)
                    unten = bottom - 9;
            }
            // Both door types always create two Piece objects. Each BufferPanel, however, is
            // created only when one of its two relevant edges exceeds 5. That threshold is lower
            // than the 19 used above, so an edge of 10 yields a buffer at the default margin 9.
            if (frontType == PufferFrontTyp.TürDinLinks)
            {
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
                // The second coordinate is measured back from the height. For example, Height 700
                // and bottom 40 give unten 31 and a position of 669.
                if (left > 5 || bottom > 5)
                    new BufferPanel(panel, links, panel.Height - unten, d, c, 1.0F, 0F, 0F, e);
                // The second buffer sits at Width − oben and shares the same second coordinate.
                if (top > 5 || bottom > 5)
                    new BufferPanel(panel, panel.Width - oben, panel.Height - unten, d, c, 1.0F, 0F, 0F, e);
                return true;
            }
            if (frontType == PufferFrontTyp.TürDinRechts)
            {
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());

                // For TürDinRechts the second coordinate is rechts itself, not measured from the
                // far edge, and right replaces bottom in both creation conditions.
                if (left > 5 || right > 5)
                    new BufferPanel(panel, links, rechts, d, c, 1.0F, 0F, 0F, e);
                if (top > 5 || right > 5)
                    new BufferPanel(panel, panel.Width - oben, rechts, d, c, 1.0F, 0F, 0F, e);
                return true;
            }
            if (frontType == PufferFrontTyp.SkBlende)
            {
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());

                // Only one buffer is placed, and it is always created: factor 2, rotation 90,
                // offset Height − rechts − unten. For example, Height 500, right 30 and bottom 0
                // give 500 − 21 − 9 = 470.
                new BufferPanel(panel, links, rechts, d, c, 2.0F, panel.Height - rechts - unten, 90.0F, e);
                return true;
            }
            if (frontType == PufferFrontTyp.KlappeDinOben)
            {
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
                // Same call as SkBlende, but here links comes from left instead of half the width.
                new BufferPanel(panel, links, rechts, d, c, 2.0F, panel.Height - rechts - unten, 90.0F, e);
                return true;
            }
            if (frontType == PufferFrontTyp.KlappeDinUnten)
            {
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
                new Piece(panel, b, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
                // Like KlappeDinOben, except the first coordinate is measured back from the width
                // as Width − oben.
                new BufferPanel(panel, panel.Width - oben, rechts, d, c, 2.0F, panel.Height - rechts - unten, 90.0F, e);
                return true;
            }

            // Reached only for a value outside the five enum members, and nothing has been created
            // by then.
            return false;
        }
    }
}
