/*
 * Wraps an existing Panel3 door board together with the aluminium-frame settings passed to its
 * constructor: profile, colour, filling, stop side and handle. It also derives stop data from the
 * board's drillings. The constructor copies the board's coordinates into Position, fixes Origin to
 * Panel3.FrontOrientation and attaches one Piece to the board. StopPositions and StopOffset both
 * scan Panel.Drillings for BufferPanel entries whose Depth is 35. StopOffset also depends on Mode
 * and StopSide, so both must be set before it is read.
 */
using Core;
using System.Collections.Generic;
using System.Linq;
using graficInterface;
using System.Windows.Forms;
using Rd = System.Drawing;

namespace Core
{
    public class DoorFrontPanel : AluFrameBase
    {
        /// <summary>
        /// Side on which the stop is mounted. StopOffset measures from the low Y edge for links and
        /// from the panel height for rechts.
        /// </summary>
        public enum _AnschlagSeite //Montageseite
        {
            links,
            rechts,
        }

        private Panel3 _einzelTuer = null;
        public Panel3 Panel
        {
            get { return _einzelTuer; }
            set { _einzelTuer = value; }
        }


        private AluProfile _typ;
        public AluProfile Mode
        {
            get { return _typ; }
            set { _typ = value; }
        }


        /// <summary>
        /// The value is kept in _anzBolzen. The property passes it through with no validation.
        /// </summary>
        public float FrameWidth
        {
            get
            {
                return _anzBolzen;
            }
            set
            {
                _anzBolzen = value;
            }
        }

        private float _anzBolzen;


        private float _profilSpiegelHöhe = 0;
        public float FrameHeight
        {
            get
            {
                return _profilSpiegelHöhe;
            }
            set
            {
                _profilSpiegelHöhe = value;
            }
        }

        private Vector2[] _bohrungenPositionen;
        public Vector2[] Outline
        {
            get
            {
                return _bohrungenPositionen;
            }
            set
            {
                _bohrungenPositionen = value;
            }
        }

        private AluColor _bänder;
        public AluColor Hardware
        {
            get
            {
                return _bänder;
            }
            set
            {
                _bänder = value;
            }
        }

        private FüllungAluFront _füllungen = FüllungAluFront.ohne;
        public FüllungAluFront AluFilling
        {
            get
            {
                return _füllungen;
            }
            set
            {
                _füllungen = value;
            }
        }

        /// <summary>
        /// Returns 0 instead of reading a missing Panel. StopPositions and StopOffset have no such
        /// check and need Panel to be assigned.
        /// </summary>
        public float PanelWidth
        {
            get
            {
                if (Panel != null)
                    return Panel.Width;
                else
                    return 0;
            }
        }
        public float PanelHeight
        {
            get
            {
                if (Panel != null)
                    return Panel.Height;
                else
                    return 0;
            }
        }
  


        private Vector3 _tuerPosition;
        public Vector3 Position
        {
            get { return _tuerPosition; }
            set { _tuerPosition = value; }
        }

        private Vector3 _tuerRotation;
        public Vector3 Origin
        {
            get { return _tuerRotation; }
            set { _tuerRotation = value; }
        }



        private HandleCatalog.GriffInfo _aGriff;
        public HandleCatalog.GriffInfo HandleInfo
        {
            get { return _aGriff; }
            set { _aGriff = value; }
        }


        /// <summary>
        /// Collects the X position of each drilling whose runtime type is exactly BufferPanel and
        /// whose Depth equals 35, in Drillings order. Subclasses fail the GetType comparison. The
        /// result is an empty array when nothing matches.
        /// </summary>
        public float[] StopPositions
        {
            get 
            {
                List<float> a = new List<float>();
                foreach (var item in Panel.Drillings)
                    if (item.GetType() == typeof(BufferPanel))
                    {
                        BufferPanel b = (BufferPanel)item;
                        if (b.Depth == 35) //35 ist die Bohrung zur Befestigung des Türanschlags
                            a.Add(b.PositionX);
                    }
                return a.ToArray();
            }
        }
        /// <summary>
        /// Uses only the first matching depth-35 BufferPanel. The Standard profile yields 0, and so
        /// does a board without such a drilling. Example: with PositionY 50, links gives 50 - 17.5
        /// = 32.5. With Height 400, rechts gives 400 - 17.5 - 50 = 332.5.
        /// </summary>
        public float StopOffset
        {
            get
            {
                if (Mode == AluProfile.Standard) return 0;
                foreach (var item in Panel.Drillings)
                    if (item.GetType() == typeof(BufferPanel))
                    {
                        BufferPanel b = (BufferPanel)item;
                        if (b.Depth == 35)
                        {
                            if (StopSide == _AnschlagSeite.links)
                                return b.PositionY - 17.5f;
                            else if (StopSide == _AnschlagSeite.rechts)
                                return Panel.Height - 17.5f - b.PositionY;
                        }
                    }
                return 0;
            }
        }

        private _AnschlagSeite _anschlagSeite;
        public _AnschlagSeite StopSide
        {
            get { return _anschlagSeite; }
            set { _anschlagSeite = value; }
        }



        public DoorFrontPanel(Panel3 panel, AluProfile profile, AluColor color, FüllungAluFront filling, _AnschlagSeite stopSide, HandleCatalog.GriffInfo handleInfo)
        {
            Panel = panel;
            // Position is built from the board's coordinates at this moment and is never re-read,
            // so later changes to the board's position do not show here.
            Position = new Vector3(panel.PositionX, panel.PositionY, panel.PositionZ);
            Origin = Panel3.FrontOrientation;
            Mode = profile;
            Hardware = color;
            AluFilling = filling;
            StopSide = stopSide;
            HandleInfo = handleInfo;

            // The new Piece is given the door board and is not kept in a field. It has an empty
            // colour and default position and rotation vectors.
            new Piece(panel, "DoraluxLieferpauschale", "",
                    "", new Vector3(), new Vector3());
        }

    }
}
