/*
 * Stores a pending connection between two panels and adds it to the first panel's board
 * validators. When validated, it orders the pair so that the marked panel becomes partA. It then
 * looks up panels adjacent to partA, using a gap chosen by the prefix of the first connector name.
 * Each unmarked panel found is connected to partB with the stored side, connectors, origin and
 * relative position. Any exception is shown in a message box and yields false.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace Core
{
	public class ConnectTwoComponentsAction:IValidatable
	{
		//Properties 
		private Panel3 partA;
		private Panel3 partB;
		private Side verbindung; //Verbindung
		private string anschluss1; //Anschluss1
		private string anschluss2; //Anschluss2
		private float orgX; //orgX
		private float orgY; //orgY
        private PartConnector.BauteilPositionZueinander position;

		public ConnectTwoComponentsAction(Panel3 first,Panel3 second,Side side,string connector1,string connector2,float originX,float originY):this(first, second, side, connector1, connector2, originX, originY, PartConnector.BauteilPositionZueinander.Unbekannt)
		{ }

		/// <summary>
		/// The four-argument overloads chain here, with position Unbekannt.
		/// </summary>
		public ConnectTwoComponentsAction(Panel3 first,Panel3 second,Side side,string connector1,string connector2,float originX,float originY,PartConnector.BauteilPositionZueinander relativePosition)
		{
            // Only first's mark decides the order. If first is marked, partA = first and partB =
            // second; otherwise partA = second and partB = first. The two fields therefore always
            // hold different arguments.
            this.partA = first.IsMarked? first : second;
            this.partB = !first.IsMarked ? first : second;

            this.verbindung=side;
            this.anschluss1=connector1;
            this.anschluss2=connector2;
            this.orgX=originX;
            this.orgY=originY;
            this.position = relativePosition;

            if (first != null) first.Board.Validators.Add(this);
		}
		public bool IsValid()
		{
			try
			{
                if (partA == null || partB == null) return false;
                // Hidden panels take part only while marked. A pair that is marked on both sides
                // is rejected.
                if (partA.IsHidden && !partA.IsMarked) return false;
                if (partB.IsHidden && !partB.IsMarked) return false;
                if (partA.IsMarked && partB.IsMarked) return false;

				float abstandZuSeiteObenOderUnten=1f;
				float abstandZuSeite = 79.9f;

                // TB and OB prefixes keep a gap of 1. Dü, Ra and VB35_KVB raise it to 17. Any
                // other prefix also keeps 1, and the side gap is always 79.9.
                if (anschluss1.StartsWith("TB") || anschluss1.StartsWith("OB"))
                { abstandZuSeiteObenOderUnten = 1f; }
                else if (anschluss1.StartsWith("Dü") || anschluss1.StartsWith("Ra") || anschluss1.StartsWith("VB35_KVB"))
                { abstandZuSeiteObenOderUnten = 17f; }
                List<Panel3> boerg = PartFinder.FindAdjacentParts(ref partA, ref partB, ref position, abstandZuSeiteObenOderUnten, abstandZuSeite);

                if (boerg == null || boerg.Count == 0) return false;

                // Checked again because FindAdjacentParts receives the panels by ref and can
                // replace them.
                if (partA == null || partB == null) return false;

                if (partB.IsMarked) return false;
                bool ret = false;

                foreach (Panel3 b in boerg)
                {
                    // ret is overwritten on each pass, so only the last connection's result is
                    // returned.
                    if (!b.IsMarked)
                        ret = PartConnector.Connect(b, partB, this.verbindung, this.anschluss1, this.anschluss2, this.orgX, this.orgY, position);
                }

                return ret;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Fehler in NaKoBe_VerbindeZweiBauteile.AktionAusführen()\n" + ex.Message + "\n" + ex.StackTrace);
                return false;
			}
		}

        /// <summary>
        /// The interval is open on both ends. For example, with value 10, target 10.5 and tolerance
        /// 0.5, the test 10 &gt; 10 fails, so the result is false.
        /// </summary>
        private static bool IsInTolerance(float value, float target, float tolerance)
        {
            if (value > target - tolerance && value < target + tolerance)
                return true;
            else
                return false;
        }
	}
}
