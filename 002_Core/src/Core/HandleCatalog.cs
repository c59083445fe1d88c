using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using graficInterface;

namespace Core
{
    /// <summary>
    /// Griffkatalog: Auswahllisten der Griffe und das Setzen eines Griffs (Kaufteil + Griffbohrungen) auf eine Front.
    /// Die Griffe stehen in Data\Griffe.xml (Name, Artikel, Farbe, Anzahl der Bohrungen, Bohrabstand, Alu = auch für Alurahmen-Fronten).
    /// </summary>
    public static class HandleCatalog
    {
        public const string KeinGriff = "kein Griff";

        /// <summary> Durchmesser der Griffbohrung, andere Programmteile erkennen Griffbohrungen daran (BufferPanel.Depth == 5) </summary>
        public const float BohrungsDurchmesser = 5f;

        public static string[] HandleNames;
        public static string[] ReducedHandleNames;

        private static Dictionary<string, Griff> griffe = new Dictionary<string, Griff>();

        private class Griff
        {
            public string Artikel;
            public string Farbe;
            public int Bohrungen;
            public float Bohrabstand;
        }

        /// <summary> Lage eines gesetzten Griffs auf der Front (Koordinaten der Front, erste Bohrung) </summary>
        public class GriffInfo
        {
            public string Name;
            public GripPosition Position;
            public HandleOrientation Orientation;
            public float PositionX;
            public float PositionY;
            public float Bohrabstand;
        }

        static HandleCatalog()
        {
            List<string> namen = new List<string>() { KeinGriff };
            List<string> aluNamen = new List<string>() { KeinGriff };
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + "\\Data\\Griffe.xml");
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Griff"))
            {
                string name = e.GetAttribute("Name");
                griffe[name] = new Griff()
                {
                    Artikel = e.GetAttribute("Artikel"),
                    Farbe = e.GetAttribute("Farbe"),
                    Bohrungen = Convert.ToInt32(e.GetAttribute("Bohrungen")),
                    Bohrabstand = Convert.ToSingle(e.GetAttribute("Bohrabstand"), System.Globalization.CultureInfo.InvariantCulture)
                };
                namen.Add(name);
                if (e.GetAttribute("Alu") == "True")
                {
                    aluNamen.Add(name);
                }
            }
            HandleNames = namen.ToArray();
            ReducedHandleNames = aluNamen.ToArray();
        }

        /// <summary>
        /// Setzt den Griff auf die Front. Die Front liegt in FrontOrientation: X der Front ist die Höhe (0 = unten), Y die Breite (0 = links).
        /// </summary>
        /// <param name="abstandVertikal">Abstand von der oberen (Oben..) bzw. unteren (Unten..) Kante, in der Mitte ohne Bedeutung</param>
        /// <param name="abstandHorizontal">Abstand von der linken (..Links) bzw. rechten (..Rechts) Kante, mittig ohne Bedeutung</param>
        /// <param name="bohrungEinfügen">Griffbohrungen in die Front einfügen</param>
        public static GriffInfo BuildHandleLayout(string name, Panel3 front, GripPosition position, Side side, float abstandVertikal, float abstandHorizontal, HandleOrientation orientation, bool bohrungEinfügen)
        {
            if (name == null || !griffe.ContainsKey(name))
            {
                return null;
            }
            Griff griff = griffe[name];
            int zeile = (int)position / 3;
            int spalte = (int)position % 3;
            float x = zeile == 0 ? front.Width - abstandVertikal : (zeile == 1 ? front.Width / 2 : abstandVertikal);
            float y = spalte == 0 ? abstandHorizontal : (spalte == 1 ? front.Height / 2 : front.Height - abstandHorizontal);
            bool vertikal = orientation == HandleOrientation.Vertical;
            float versatz = griff.Bohrabstand * (griff.Bohrungen - 1) / 2;
            float ersteX = vertikal ? x - versatz : x;
            float ersteY = vertikal ? y : y - versatz;
            float drehung = vertikal ? 0f : 90f;

            if (griff.Artikel != "")
            {
                new Piece(front, name, griff.Artikel, griff.Farbe, new Vector3(x, y, 0), new Vector3(0, 0, drehung));
            }
            if (bohrungEinfügen)
            {
                new BufferPanel(front, ersteX, ersteY, front.Thickness, BohrungsDurchmesser, griff.Bohrungen, griff.Bohrabstand, drehung, side);
            }
            return new GriffInfo() { Name = name, Position = position, Orientation = orientation, PositionX = ersteX, PositionY = ersteY, Bohrabstand = griff.Bohrabstand };
        }
    }
}
