/*
 * Registers itself with the board validators of the direction panel, if that panel is not null.
 * When validated, it first works out where the start panel lies relative to the direction panel.
 * It then collects the panels adjacent to them and tries a groove connection from the direction
 * panel to each unmarked one. It returns false when no neighbours are found or when the direction
 * panel is null or marked.
 */
using System.Collections.Generic;
using System;

namespace Core
{
	class ComponentAlignAction:IValidatable
	{

	
		//Properties 
		   

		private Panel3 bBTRichtung;
		private Panel3 bBTStart;
		private Boolean fall1;
		private float abstand;

		public ComponentAlignAction(Panel3 bBTRichtung,Panel3 bBTStart,Boolean fall1, float abstand)
		{
            this.bBTRichtung= bBTRichtung;
            this.bBTStart = bBTStart;
            this.fall1= fall1;
            this.abstand = abstand;

            if (bBTRichtung != null) bBTRichtung.Board.Validators.Add(this);
		}

        public bool IsValid()
        {
            // The position stays Unbekannt when the start panel's orientation is neither wieSeite
            // nor wieBoden. The 30.0 tolerance applies in both cases; only the argument slot that
            // receives bBTStart differs.
            PartConnector.BauteilPositionZueinander pos = PartConnector.BauteilPositionZueinander.Unbekannt;

            #region pos ermitteln
            if (bBTStart.Orientation == Panel3.Ausrichtung.wieSeite)
            {
                pos = PartConnector.GetRelativePosition(null, bBTStart, bBTRichtung, 30.0f);
            }
            if (bBTStart.Orientation == Panel3.Ausrichtung.wieBoden)
            {
                pos = PartConnector.GetRelativePosition(bBTStart, null, bBTRichtung, 30.0f);
            }
            #endregion
            #region StartBauteile ermitteln
            // The fields are passed by ref, so this call can replace the stored start panel,
            // direction panel and position for later validations.
            List<Panel3> l = PartFinder.FindAdjacentParts(ref bBTStart, ref bBTRichtung, ref pos, 1.0f, 1.0f);

            if (l == null || l.Count == 0) return false;
            #endregion
            //bool return
            if (bBTRichtung == null || bBTRichtung.IsMarked) return false;

            bool ret = false;

            foreach (Panel3 stBt in l)
            {
                if (stBt != null && !stBt.IsMarked)
                {
                    // Each call overwrites ret, so the method reports only the last connection
                    // attempted. If every listed panel is null or marked, it returns false.
                    ret = GrooveConnector.ConnectGroove(bBTRichtung, stBt, fall1, abstand);
                }
            }
            return ret;

        }
		
	}
}
