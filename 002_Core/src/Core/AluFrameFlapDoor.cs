using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using graficInterface;

namespace Core
{
	public class AluFrameFlapDoor : AluFrameBase
	{
        public enum _KlappenTyp
        {
            HochstellKlappe,
            HochschwenkKlappe,
            HochliftKlappe,
        }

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
	
        /// <summary>
        /// Liefert das 1. Array für das Bohrbild
        /// </summary>
		public float[] BottomHolePositions
		{
			get
			{
                // sammelt die Y-Werte aller Bohrungen mit einer Tiefe von 35
				List<float> e = new List<float>();

				// Values keep the enumeration order of Drillings and are neither sorted nor
				// deduplicated. Without a matching hole the array is empty. Panel must not be
				// null.
				foreach(IBoardPart o in  this.Panel.Drillings)
				{
				    if(o.GetType() == typeof(BufferPanel))
					{
						BufferPanel k = (BufferPanel)o;
						if(k.Depth == 35)
						{	
							e.Add(k.PositionY);
						}
					}
				}
								
				return e.ToArray();
			}
		}

        /// <summary>
        /// Liefert die erste Höhe für das Bohrbild
        /// </summary>
		public float LowerHoleOffset
		{
			get
			{	
				// Bei einer Befestigungsart kollidiert das Schild mit der Oberseite des Türchens. Daher ist dieser wert in diesem Fall anders
				if(Mode == AluProfile.Narrow) return 0;

				// For the other profiles, only the first depth-35 BufferPanel in enumeration order
				// counts. Later ones never change the result.
				foreach(IBoardPart o in  this.Panel.Drillings)
				{
				    if(o.GetType() == typeof(BufferPanel))
					{
						BufferPanel k = (BufferPanel)o;
						if(k.Depth == 35)
						{	
							// Example: Panel.Width 400 and hole X 350 give 400 - 17.5 - 350 =
							// 32.5. The value goes negative when the hole lies within 17.5 of the
							// width.
							return this.Panel.Width - 17.5f - k.PositionX;
						}
					}
				}
                // Without a depth-35 hole this returns 0, the same value as for Narrow, and shows
                // no warning.
                return 0f;
            }
		}

        /// <summary>
        /// Liefert A1 für die Y-Position der Widerlager.
        /// </summary>
		public float FrontBottomHoleDistance
		{
			get
			{
                // A1 ist von LF zu LF verschieden.
                // Zur Ermittlung des Wertes wird nach der Bohrung unten ganz links gesucht. Der Wert dieser Bohrungen entspricht dem gesuchten Wert A1
                
				float lowest = this.Panel.Height;
				// Only holes with Y below Panel.Height can qualify. On equal Y the first one
				// enumerated wins, and a hole at X = 0 counts as missing and raises the warning.
				float distance = 0;
				
				foreach(IBoardPart o in  this.Panel.Drillings)
				{
				   	// The exact type comparison skips subclasses of BufferPanel.
				   	if(o.GetType() == typeof(BufferPanel))
					{
						BufferPanel k = (BufferPanel)o;
						if(k.Depth == 10 && k.Offset == 32 && k.Rotation == 0 && k.PositionY < lowest)
						{
							lowest =  k.PositionY;
							distance = k.PositionX;
						}
					}
				}
                    
                if(distance == 0)
                {
                	MessageBox.Show("Fehler in AluRahmen.cs\nKann folgenden Wert nicht ermitteln\n(A1) Abstand von Unterkante Klappe bis Mitte unteres Loch der Frontbefestigung", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return distance;
            }
		}

        /// <summary>
        /// Liefert A2 für die X-Position des linken Widerlagers.
        /// </summary>
		public float FrontLeftEdgeDistance
		{
			get
			{
				// A2 ist die X-Position der linken Widerlager.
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
                    
                // With no qualifying hole, Panel.Height is returned after the warning.
                if(lowest == this.Panel.Height)
                {
                	MessageBox.Show("Fehler in AluRahmen.cs\nKann folgenden Wert nicht ermitteln\n(A2) Abstand von linker Klappenkante bis mitte Bohrung linker Frontbefestigung", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return lowest;
            }
		}

        /// <summary>
        /// Liefert A3 für die X-Position des rechten Widerlagers.
        /// </summary>
		public float FrontRightEdgeDistance
		{
			get
			{
                // A3 ist die X-Position der rechten Widerlager.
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
                    MessageBox.Show("Fehler in AluRahmen.cs\nKann folgenden Wert nicht ermitteln\n(A3) Abstand von rechter Klappenkante bis mitte Bohrung rechter Kante Frontbefestigung", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Example: Panel.Height 600 and a highest hole at Y 570 give 30. With no hole,
                // Panel.Height itself is returned.
                return this.Panel.Height - highest;
            }
		}

        /// <summary>
        /// Erzeugt einen Alurahmen
        /// </summary>
		public AluFrameFlapDoor(Panel3 panel, AluProfile profile, AluColor color, FüllungAluFront filling, HandleCatalog.GriffInfo handleInfo)
		{
			Panel = panel;
			// panel must not be null, because the next line dereferences it. FrameWidth,
			// FrameHeight and Outline keep 0, 0 and null until set.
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
