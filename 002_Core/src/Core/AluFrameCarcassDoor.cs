/*
 * Wraps a Panel3 with an aluminium profile, colour, filling and handle info, and derives frame
 * mounting distances from the panel's drillings. Each distance getter scans Panel.Drillings for
 * entries whose type is exactly BufferPanel with depth 10 and a given offset, and keeps the
 * smallest or largest coordinate it finds. When nothing matches, most of these getters show a
 * warning box and still return a value. TopClearance calls FrontBottomHoleDistance, so it rescans
 * the drillings and can raise that getter's warning. The distance getters use Panel without a null
 * check, so a panel must be set before they are read.
 */
using System;
using System.Windows.Forms;
using graficInterface;

namespace Core
{	
	public class AluFrameCarcassDoor : AluFrameBase
	{
		Panel3 panel;
		public Panel3 Panel { get { return panel; }set { panel = value; } }

        AluProfile mode;
		public AluProfile Mode { get { return mode; }set { mode = value; } }

		float frameWidth;
		public float FrameWidth { get { return frameWidth; }set { frameWidth = value; } }

		float frameHeight;
		public float FrameHeight { get { return frameHeight; }set { frameHeight = value; } }

		Vector2[] outline;
		public Vector2[] Outline { get { return outline; }set { outline = value; } }

		AluColor hardware;
		public AluColor Hardware { get { return hardware; }set { hardware = value; } }

		FüllungAluFront aluFilling;
		public FüllungAluFront AluFilling { get { return aluFilling; }set { aluFilling = value; } }

		/// <summary>
		/// Falls back to 0 when no panel is set, unlike the distance getters further down.
		/// </summary>
		public float PanelWidth
		{
			get
			{
				if (Panel != null) return Panel.Width;
				return 0;
			}
		}

		public float PanelHeight
		{
            get
			{
				if (Panel != null) return Panel.Height;
				return 0;
			}
		}

        graficInterface.Vector3 position;
        public graficInterface.Vector3 Position { get { return position; }set { position = value; } }

		graficInterface.Vector3 origin;
		public graficInterface.Vector3 Origin { get { return origin; }set { origin = value; } }

		HandleCatalog.GriffInfo handleInfo;
		public HandleCatalog.GriffInfo HandleInfo { get { return handleInfo; }set { handleInfo = value; } }
										

		// GETTER



		/// <summary>
		/// Liefert Abstand A1
		/// </summary>
		/// <remarks>
		///  A1 ist von LF zu LF verschieden.
        /// Zur Ermittlung des Wertes wird nach der Bohrung unten ganz links gesucht. Der Wert dieser Bohrungen entspricht dem gesuchten Wert A1
		/// </remarks>
		public float FrontBottomHoleDistance
		{
			get
			{
				// Starting at Panel.Height means only holes below that value count. The matching
				// hole with the smallest PositionY wins, and its PositionX is returned; e.g. holes
				// at (Y 50, X 37) and (Y 20, X 37.5) give 37.5.
				float lowest = this.Panel.Height;
				float distance = 0;
				
				foreach(IBoardPart o in  this.Panel.Drillings)
				{
				   	// An exact type comparison, so instances of classes derived from BufferPanel
				   	// are skipped.
				   	if(o.GetType() == typeof(BufferPanel))
					{
						BufferPanel k = (BufferPanel)o;
						// A strict less-than, so on equal PositionY the first hole in enumeration
						// order is kept.
						if(k.Depth == 10 && k.Offset == 32 && k.Rotation == 0 && k.PositionY < lowest)
						{
							lowest =  k.PositionY;
							distance = k.PositionX;
						}
					}
				}
                    
                // 0 marks "not found", so a matching hole with PositionX 0 also triggers the
                // warning.
                if(distance == 0)
                {
                	MessageBox.Show("Fehler in AluRahmen.cs\nKann folgenden Wert nicht ermitteln\n(A1) Abstand von Unterkante Sk-Blende bis Mitte unteres Loch der Frontbefestigung", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // After the modal box is closed, 0 is still returned to the caller.
                return distance;
            }
		}

		/// <summary>
		/// Liefert Abstand A2 
		/// </summary>
		/// <remarks>
		/// A2 ist die X-Position der linken Widerlager.
		/// </remarks>
		public float FrontLeftEdgeDistance
		{
			get
			{
				// Uses the same filter as FrontBottomHoleDistance but returns the smallest
				// PositionY itself; with no match the result stays Panel.Height.
				Single lowest = this.Panel.Height;
				
				foreach(IBoardPart o in  this.Panel.Drillings)
				{
				   	if(o.GetType() == typeof(BufferPanel))
					{
						BufferPanel k = (BufferPanel)o;
						if(k.Depth == 10 && k.Offset == 32 && k.Rotation == 0 && k.PositionY < lowest)
						{
							lowest =  k.PositionY;
						}
					}
				}
                    
                if(lowest == Panel.Height)
                {
                	MessageBox.Show("Fehler in AluRahmen.cs\nKann folgenden Wert nicht ermitteln\n(A2) Abstand von linker Kante Sk-Front bis mitte Bohrung linker Frontbefestigung", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return lowest;
            }
		}

		/// <summary>
		/// Liefert Abstand A3 
		/// </summary>
		/// <remarks>
		/// A3 ist die X-Position der rechten Widerlager.
		/// </remarks>
		public float FrontRightEdgeDistance
		{
			get
			{
                // Keeps the largest PositionY among matching holes; the result is its distance
                // from Panel.Height, e.g. height 596 and highest hole at 560 give 36.
                Single highest = 0;

				foreach (IBoardPart o in this.Panel.Drillings)
				{
					if (o.GetType() == typeof(BufferPanel))
					{
						BufferPanel k = (BufferPanel)o;
						if (k.Depth == 10 && k.Offset == 32 && k.Rotation == 0 && k.PositionY > highest)
						{
							highest = k.PositionY;
						}
					}
				}

                if (highest == 0)
                {
                    MessageBox.Show("Fehler in AluRahmen.cs\nKann folgenden Wert nicht ermitteln\n(A3) Abstand von rechter Kante Sk-Front bis mitte Bohrung rechter Frontbefestigung", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return this.Panel.Height - highest;
            
			}
		}

        /// <summary>
        /// Liefert die Höhe des 1. Loches
        /// </summary>
        public float TopClearance
        {
            get
            {
                // -1 as the start lets a hole at X 0 count. This filter needs Offset 0 and ignores
                // Rotation. With no match it returns 0 without a warning.
                float highest = -1;

                foreach (IBoardPart o in this.Panel.Drillings)
				{
					if (o.GetType() == typeof(BufferPanel))
					{
						BufferPanel k = (BufferPanel)o;
						if (k.Depth == 10 && k.Offset == 0 && k.PositionX > highest)
						{
							highest = k.PositionX;
						}
					}
				}

                if (highest == -1)
                {
                    return 0;
                }

                // Example: highest X 500 and FrontBottomHoleDistance 37 give 500 - 32 - 37 = 431.
                return highest - 32 - FrontBottomHoleDistance;
            }
        }


        /// <summary>
		/// Erzeugt einen Alurahmen
		/// </summary>
        public AluFrameCarcassDoor(
            Panel3 panel,
            AluProfile profile,
            AluColor color,
            FüllungAluFront filling,
            HandleCatalog.GriffInfo handleInfo
            )
			{
			// FrameWidth, FrameHeight and Outline are not set here and keep their defaults (0, 0,
			// null).
			Panel = panel;
			// Reads the panel parameter directly, so a null panel throws a NullReferenceException
			// here.
			Position = new Vector3(panel.PositionX, panel.PositionY, panel.PositionZ);
			Origin = Panel3.FrontOrientation;
            Mode = profile;
            Hardware = color;
            AluFilling = filling;
            HandleInfo = handleInfo;

			Piece x = new Piece(panel, "DoraluxLieferpauschale", "", "",  new Vector3(), new Vector3());
        }
	}
}
