/*
 * Projects the boards and segments of an IPlacementItem onto a WinForms panel in one of three
 * views, and lets the user zoom with a dragged rectangle and measure between corner points.
 * BuildDrawing first turns the boards into world-unit lines, segment areas and measure points for
 * the current view. It then fits them to the panel and shifts them, so OnPaint only scales and
 * flips y. A left drag reruns BuildDrawing with isZooming set, which keeps the lists and
 * recomputes scale and offset; a right click refits. The view setters and MeasureMode only change
 * state, so BuildDrawing must follow them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Core
{
    public class DrawingPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Wires the mouse handlers but projects nothing, so the panel stays empty until
        /// BuildDrawing is called. mehrfachScan becomes Show2DVisual, which BuildDrawing reads to
        /// decide whether to run the CollisionChecker.
        /// </summary>
        public DrawingPanel(IPlacementItem aRaumKonfig, bool mehrfachScan)
        {
            Document = aRaumKonfig;
            BackColor = System.Drawing.Color.White;
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            MouseEnter += new System.EventHandler(OnPanelMouseEnter);
            MouseLeave += new System.EventHandler(OnPanelMouseLeave);
            MouseClick += new System.Windows.Forms.MouseEventHandler(OnPanelMouseClick);
            MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPanelMouseDown);
            MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPanelMouseUp);
            MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPanelMouseMove);


            // Double buffering matters here because a drag repaints the whole drawing plus the
            // selection rectangle on every mouse move.
            DoubleBuffered = true;
            lines = new List<Linie>();
            // Going through the property instead of the field also sets awaitingFirstPoint, so a
            // new panel starts out waiting for the first of two measurement clicks.
            MeasureMode = false;
            Show2DVisual = mehrfachScan;
            ShowAreaLabels = true;


            // Chooses the starting projection from the document's two flags. The three conditions
            // cover every combination exactly once. Example: HasHandle true and HasLight false
            // gives Oben, and both true give Rechts.
            if (!aRaumKonfig.HasHandle)
                currentView = ZeichnungsAnsichten.Vorne;
            if (aRaumKonfig.HasHandle && !aRaumKonfig.HasLight)
                currentView = ZeichnungsAnsichten.Oben;
            if (aRaumKonfig.HasHandle && aRaumKonfig.HasLight)
                currentView = ZeichnungsAnsichten.Rechts;
        }


        /// <summary>
        /// Source of the Boards and Segments lists. BuildDrawing calls Finish on it before reading
        /// them, and the error icon's visibility follows its Segments count.
        /// </summary>
        public IPlacementItem Document;
        /// <summary>
        /// What these hold depends on the last BuildDrawing. After a fit they are pixel margins,
        /// already baked into the shifted lists as offset / scale, and they are only added again
        /// for the last-article rectangle. After a zoom they are list coordinates of the
        /// selection's lower-left corner, which OnPaint subtracts before scaling.
        /// </summary>
        private float offsetX = 50;
        private float offsetY = 50;
        /// <summary>
        /// Pixels per world unit. A fit takes the smaller of the two axis ratios so everything
        /// fits; a zoom replaces it with panel size over selection size.
        /// </summary>
        private float scale = 1;

        /// <summary>
        /// Panel pixel coordinates, with y pointing down, of the mouse-down point and the current
        /// pointer. They are only updated while not zoomed, and the zoom step in BuildDrawing sorts
        /// them into ascending order.
        /// </summary>
        private int dragStartX, dragStartY, dragEndX, dragEndY;

        /// <summary>
        /// Set while the left button moves over an unzoomed panel. While it is set, OnPaint draws
        /// the selection rectangle and creates no measurement markers. Mouse up and mouse leave
        /// clear it.
        /// </summary>
        private bool isDragging;

        /// <summary>
        /// isZooming is true only during the BuildDrawing call made from OnPanelMouseUp, including
        /// its synchronous Refresh, so OnPaint can recognise a zoom repaint. isZoomed is set by
        /// OnPaint's zoom branch and cleared by its normal branch, and while it is set it blocks
        /// new selections.
        /// </summary>
        private bool isZooming, isZoomed;

        /// <summary>
        /// Geometry of the current view, built by BuildDrawing. After a fit each list is replaced
        /// by a copy shifted by offset / scale.
        /// </summary>
        private List<Linie> lines;
        private List<Bereich> areas;
        /// <summary>
        /// Every PictureBox that OnPaint adds to Controls, meaning the logo and the measurement
        /// markers, kept so the next stale paint can remove and dispose them. The error icon is
        /// tracked separately.
        /// </summary>
        private List<System.Windows.Forms.PictureBox> overlayBoxes;
        // die Bildchen (Logo, Messpunkte) passen zur aktuellen Zeichnung: nur nach einer neuen Zeichnung werden sie neu gesetzt,
        // denn jedes Controls.Add zeichnet das Panel neu (unter Mono sonst eine Endlosschleife)
        private bool overlayBoxesValid;
        /// <summary>
        /// Created lazily by the first normal paint and reused afterwards; later paints only change
        /// its visibility.
        /// </summary>
        private System.Windows.Forms.PictureBox errorIcon;

        private List<MessPunkt> measurePoints;

        /// <summary>
        /// Bounding box of all stored line coordinates. It is reset to 0 before each projection, so
        /// it always contains the origin. extentX and extentY are its width and height, used by the
        /// fit.
        /// </summary>
        private float minX, minY, maxX, maxY, extentX, extentY;

        /// <summary>
        /// Switching it off also throws away a half-chosen first point. Switching it on creates no
        /// markers by itself, because OnPaint only adds them when the overlays are stale. That
        /// happens after BuildDrawing or a short selection, so callers follow the setter with
        /// BuildDrawing.
        /// </summary>
        public bool MeasureMode
        {
            get { return measureMode; }
            set
            {
                if (!value)
                    awaitingFirstPoint = true;
                measureMode = value;
            }
        }

        private bool measureMode = false;

        /// <summary>
        /// Read only by BuildDrawing, which runs the Visual2D CollisionChecker when it is set; a
        /// change takes effect at the next rebuild.
        /// </summary>
        public bool Show2DVisual
        {
            get { return show2DVisual; }
            set { show2DVisual = value; }
        }

        private bool show2DVisual;

        /// <summary>
        /// Read only by OnPaint's normal branch to decide whether segment areas are filled and
        /// labelled; the zoom branch draws areas regardless.
        /// </summary>
        public bool ShowAreaLabels
        {
            get { return showAreaLabels; }
            set { showAreaLabels = value; }
        }

        private bool showAreaLabels;


        /// <summary>
        /// Two-click state: true while the next marker click chooses the first point, false once
        /// firstMeasurePoint holds it.
        /// </summary>
        private bool awaitingFirstPoint = true;
        private MessPunkt firstMeasurePoint;
        /// <summary>
        /// Marker that received the first left click since the panel was created; it is only
        /// assigned while null.
        /// </summary>
        private System.Windows.Forms.PictureBox firstMeasureBox;


        /// <summary>
        /// One drawable element in world units. It is either a straight segment from
        /// (xStart,yStart) to (xEnde,yEnde), or, when IstBogen is set, an arc whose bounding box
        /// has its lower-left corner at (xStart,yStart) and whose width and height are stored in
        /// xEnde and yEnde. Code that moves a Linie must therefore shift only the start of an arc.
        /// Bauteil is the board that produced it.
        /// </summary>
        public struct Linie
        {
            /// <summary>
            /// The shorter straight-line overloads delegate down to the full one with the Standart
            /// pen and zero angles.
            /// </summary>
            public Linie(Panel3 bauteil, graficInterface.Vector2 xyStart, graficInterface.Vector2 xyEnde) : this(bauteil, xyStart.X, xyStart.Y, xyEnde.X, xyEnde.Y) { }
            public Linie(Panel3 bauteil, float xStart, float yStart, float xEnde, float yEnde) : this(bauteil, xStart, yStart, xEnde, yEnde, ZeichenStift.Standart) { }
            public Linie(Panel3 bauteil, float xStart, float yStart, float xEnde, float yEnde, DrawingPanel.ZeichenStift stift)
            {
                this.xStart = xStart;
                this.yStart = yStart;

                this.xEnde = xEnde;
                this.yEnde = yEnde;

                this.StartWinkel = 0;
                this.EndWinkel = 0;

                this.IstBogen = false;
                this.Stift = stift;

                this.Bauteil = bauteil;
            }

            /// <summary>
            /// Arc overloads: Breite and Höhe land in xEnde and yEnde. The two angles are passed to
            /// Graphics.DrawArc as start and sweep angle in degrees, so 0 and 360 give a full
            /// ellipse.
            /// </summary>
            public Linie(Panel3 bauteil, float xStart, float yStart, float Breite, float Höhe, float StartWinkel, float EndWinkel) : this(bauteil, xStart, yStart, Breite, Höhe, StartWinkel, EndWinkel, ZeichenStift.Standart) { }
            public Linie(Panel3 bauteil, float xStart, float yStart, float Breite, float Höhe, float StartWinkel, float EndWinkel, DrawingPanel.ZeichenStift stift)
            {
                this.xStart = xStart;
                this.yStart = yStart;

                this.xEnde = Breite;
                this.yEnde = Höhe;

                this.StartWinkel = StartWinkel;
                this.EndWinkel = EndWinkel;

                this.IstBogen = true;
                this.Stift = stift;

                this.Bauteil = bauteil;
            }


            public float xStart;
            public float yStart;

            public float xEnde;
            public float yEnde;

            public float StartWinkel;
            public float EndWinkel;

            public bool IstBogen;
            public DrawingPanel.ZeichenStift Stift;

            public Panel3 Bauteil;
        }
        /// <summary>
        /// A point in the coordinates of the lists. Markers carry a copy in their Tag, and two of
        /// them are subtracted to produce a measured distance.
        /// </summary>
        public struct MessPunkt
        {
            public MessPunkt(graficInterface.Vector2 xyPunkt) : this(xyPunkt.X, xyPunkt.Y) { }
            public MessPunkt(float xPos, float yPos)
            {
                this.xPos = xPos;
                this.yPos = yPos;
            }

            public float xPos;
            public float yPos;
        }
        /// <summary>
        /// Rectangle for one segment. (xStart,yStart) is the lower-left corner with y up, and
        /// xBreite/yHöhe is its size. KurzText is painted inside it, LangText is listed by the
        /// error icon, and GelbAnzeigen chooses the second fill brush.
        /// </summary>
        public struct Bereich
        {
            public Bereich(float xStart, float yStart, float xBreite, float yHöhe, string KurzText, string LangText, bool GelbAnzeigen)
            {
                this.xStart = xStart;
                this.yStart = yStart;

                this.xBreite = xBreite;
                this.yHöhe = yHöhe;

                this.KurzText = KurzText;
                this.LangText = LangText;

                this.GelbAnzeigen = GelbAnzeigen;
            }

            public float xStart;
            public float yStart;

            public float xBreite;
            public float yHöhe;

            public string KurzText;
            public string LangText;

            public bool GelbAnzeigen;
        }

        /// <summary>
        /// In OnPaint, Standart selects the default one-pixel pen and RotDick the 2 px red pen.
        /// </summary>
        public enum ZeichenStift { Standart, RotDick }
        /// <summary>
        /// Projection axes: Vorne draws world X horizontally and Z vertically, Oben uses X and Y,
        /// and Rechts uses Y and Z.
        /// </summary>
        private enum ZeichnungsAnsichten { Vorne, Oben, Rechts }

        private ZeichnungsAnsichten currentView;

        /// <summary>
        /// Concatenates the LangText of every area from the last build, each wrapped in newlines;
        /// an empty result means there are none. Areas only exist for segments that have a
        /// Position. The icon is visible whenever Segments is non-empty, so it can still report no
        /// errors when every Position is null.
        /// </summary>
        private void ErrorIcon_Click(object sender, EventArgs e)
        {
            string text = "";
            foreach (Bereich bereich in this.areas)
            {
                text = text + "\n" + bereich.LangText + "\n";
            }
            if (text != "")
            {
                MessageBox.Show(text, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MessageBox.Show("Keine Fehler vorhanden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// A right click undoes a zoom: it puts the panel back at the parent's origin and size and
        /// rebuilds, and the resulting normal repaint clears isZoomed. Without a zoom, a right
        /// click does nothing.
        /// </summary>
        private void OnPanelMouseClick(object sender, MouseEventArgs mea /* Mouse Argumente*/)
        {
            if (mea.Button == MouseButtons.Right)
            {
                if (isZoomed)
                {
                    this.Location = new System.Drawing.Point(0, 0);
                    this.Width = this.Parent.Width;
                    this.Height = this.Parent.Height;
                    BuildDrawing();
                }
            }
        }

        /// <summary>
        /// Ends a selection. isZoomed is set before the width check, and isDragging is cleared, so
        /// the next paint stops drawing the rectangle and may create markers again.
        /// </summary>
        private void OnPanelMouseUp(System.Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!isZoomed)
                {
                    isZoomed = true;
                    this.isDragging = false;
                    int left = ((dragStartX < dragEndX) ? dragStartX : dragEndX);
                    int right = ((dragStartX > dragEndX) ? dragStartX : dragEndX);
                    // Selections under 5 px wide, including a plain click where start and end are
                    // the same, only repaint. That repaint runs the normal branch, which resets
                    // isZoomed to false. Only the width is checked, so a wide but flat selection
                    // still zooms: its zero height makes scaleY infinite, and BuildDrawing uses
                    // scaleX.
                    if (right - left < 5)
                    {


                        this.overlayBoxesValid = false;
                        this.Invalidate();
                        return;
                    }
                    // With isZooming set, BuildDrawing keeps the lists, only recomputes scale and
                    // offsets, and paints through the zoom branch inside its Refresh. The flag is
                    // cleared afterwards, so later paints take the normal branch.
                    this.isZooming = true;
                    BuildDrawing();
                    this.isZooming = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Starts a selection as a zero-size rectangle at the press point. It is ignored while
        /// zoomed, so the corners of the current zoom are kept.
        /// </summary>
        private void OnPanelMouseDown(System.Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!isZoomed)
                {
                    dragStartX = e.X;
                    dragStartY = e.Y;
                    dragEndX = e.X;
                    dragEndY = e.Y;
                }
            }
        }

        /// <summary>
        /// While the left button is held, the selection end follows the pointer. Marking the
        /// overlays stale makes each repaint dispose the markers, and because isDragging is now
        /// set, none are created again until the button is released.
        /// </summary>
        private void OnPanelMouseMove(System.Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!isZoomed)
                {
                    dragEndX = e.X;
                    dragEndY = e.Y;
                    isDragging = true;
                    this.overlayBoxesValid = false;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Focuses the panel when the pointer enters it; leaving hands focus back to the parent.
        /// </summary>
        private void OnPanelMouseEnter(System.Object sender, EventArgs e)
        {
            if (!this.Focused)
            {
                this.Focus();
            }
        }


        /// <summary>
        /// Leaving stops the rectangle from being drawn and allows markers on the next stale paint;
        /// the recorded corners are not reset.
        /// </summary>
        private void OnPanelMouseLeave(System.Object sender, EventArgs e)
        {
            isDragging = false;
            if (this.Focused)
            {
                this.Parent.Focus();
            }
        }

        /// <summary>
        /// The three view setters only change currentView. BuildDrawing must follow for the lines,
        /// areas and markers to switch projection.
        /// </summary>
        public void SetFrontView()
        {
            this.currentView = ZeichnungsAnsichten.Vorne;
        }

        public void SetTopView()
        {
            this.currentView = ZeichnungsAnsichten.Oben;
        }

        public void SetRightView()
        {
            this.currentView = ZeichnungsAnsichten.Rechts;
        }


        /// <summary>
        /// Rebuilds or rezooms the drawing and then paints it synchronously. Unless isZooming is
        /// set, it projects the boards and segments of Document for currentView into the three
        /// lists, takes their bounds, fits them to the panel and shifts the lists so that pixel
        /// equals coordinate times scale. With isZooming set, it keeps the lists and turns the
        /// selection rectangle into a new scale and offset.
        /// </summary>
        public void BuildDrawing()
        {
            // Finish runs on every call, including a zoom that reuses the old lists.
            this.Document.Finish();
            // The panel only grows here, to at least its parent's size; only the right-click
            // handler sets it back to exactly that size.
            if (this.Width < this.Parent.Width)
            {
                this.Width = this.Parent.Width;
            }
            if (this.Height < this.Parent.Height)
            {
                this.Height = this.Parent.Height;
            }
            // Outside a zoom the previous overlay boxes are taken off the panel before rebuilding;
            // the stale paint that follows removes them again and disposes them.
            if (!isZoomed)
            {
                if (overlayBoxes != null)
                {
                    foreach (System.Windows.Forms.PictureBox box in overlayBoxes)
                    {
                        this.Controls.Remove(box);
                    }
                }
                else
                {
                    overlayBoxes = new List<PictureBox>();
                }
            }


            float cornerX;
            float cornerY;
            float stepX;
            float stepY;

            // Projection stage. It is skipped during a zoom, so the lists, already shifted for the
            // last fit, are zoomed as they are.
            if (!isZooming)
            {
                if (lines != null)
                {
                    lines.Clear();
                }
                else
                {
                    lines = new List<Linie>();
                }
                if (areas != null)
                {
                    areas.Clear();
                }
                else
                {
                    areas = new List<Bereich>();
                }
                if (measurePoints != null)
                {
                    measurePoints.Clear();
                }
                else
                {
                    measurePoints = new List<MessPunkt>();
                }

                // The CollisionChecker instance is not stored: only what its constructor does with
                // Document counts, and it runs before any board is read.
                if (Show2DVisual)
                {
                    {
                        new CollisionChecker(Document, CollisionChecker.TestModus.Visual2D);
                    }
                }
                // Bounds start at 0, not at the first line, so the fitted drawing always includes
                // the world origin. Example: lines spanning x 200 to 800 give minX 0 and maxX 800,
                // so extentX is 800, not 600.
                minX = 0;
                minY = 0;
                maxX = 0;
                maxY = 0;
                // Each board contributes in up to three ways for the current view. First come its
                // annotation lines and points, offset by the board position. Then, if it is not
                // hidden, its joint is neither Virtual nor HolePattern, and the view is enabled in
                // its annotations, it adds an outline chosen by comparing its rotation with the
                // known rotations. In the front view, back-rotated boards can also add diagonals
                // and drill circles.
                foreach (Panel3 board in this.Document.Boards)
                {
                    if (this.currentView == ZeichnungsAnsichten.Vorne)
                    {
                        if (board.annotations.PrimaryLines.Count != 0)
                        {
                            // Annotation geometry is relative to the board. For arcs only the
                            // start corner is offset, because xEnde and yEnde hold the size, not a
                            // second point.
                            foreach (Linie frontLine in board.annotations.PrimaryLines)
                            {
                                if (!frontLine.IstBogen)
                                {
                                    this.lines.Add(new Linie(board, board.PositionX + frontLine.xStart, board.PositionZ + frontLine.yStart, board.PositionX + frontLine.xEnde, board.PositionZ + frontLine.yEnde, frontLine.Stift));
                                    continue;
                                }
                                this.lines.Add(new Linie(board, board.PositionX + frontLine.xStart, board.PositionZ + frontLine.yStart, frontLine.xEnde, frontLine.yEnde, frontLine.StartWinkel, frontLine.EndWinkel, frontLine.Stift));
                            }
                        }
                        if (board.annotations.PrimaryPoints.Count != 0)
                        {
                            foreach (MessPunkt frontPoint in board.annotations.PrimaryPoints)
                            {
                                this.measurePoints.Add(new MessPunkt(board.PositionX + frontPoint.xPos, board.PositionZ + frontPoint.yPos));
                            }
                        }
                        if (!board.IsHidden && board.Joint != SurfaceKind.Virtual && board.Joint != SurfaceKind.HolePattern && board.annotations.IsPrimaryEnabled)
                        {
                            // SideRotation in the front view: the board shows its edge, with
                            // Thickness going left from PositionX and Width going up along Z. A
                            // mitre of angle a shortens one face by Thickness × tan(a): positive
                            // angles cut the face at PositionX, negative ones the face at
                            // PositionX − Thickness. Example: Thickness 19 and LeftMitreAngle 45
                            // give leftCutPos 19, so the face at PositionX starts 19 above
                            // PositionZ while the other face starts at PositionZ.
                            if (board.RotationX == Panel3.SideRotation.X && board.RotationY == Panel3.SideRotation.Y && board.RotationZ == Panel3.SideRotation.Z)
                            {
                                // Each end has one cut per sign, Thickness × tan(|angle|) for the
                                // matching sign and 0 otherwise, so at most one of each pair is
                                // non-zero.
                                float rightCutNeg = ((board.RightMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.RightMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float rightCutPos = ((board.RightMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.RightMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                float leftCutNeg = ((board.LeftMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.LeftMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float leftCutPos = ((board.LeftMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.LeftMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                // The four lines walk the quadrilateral corner to corner, closing
                                // at the start, and the same four corners become measure points.
                                this.lines.Add(new Linie(board, board.PositionX - board.Thickness, board.PositionZ + leftCutNeg, board.PositionX, board.PositionZ + leftCutPos));
                                this.lines.Add(new Linie(board, board.PositionX, board.PositionZ + leftCutPos, board.PositionX, board.PositionZ + board.Width - rightCutPos));
                                this.lines.Add(new Linie(board, board.PositionX, board.PositionZ + board.Width - rightCutPos, board.PositionX - board.Thickness, board.PositionZ + board.Width - rightCutNeg));
                                this.lines.Add(new Linie(board, board.PositionX - board.Thickness, board.PositionZ + board.Width - rightCutNeg, board.PositionX - board.Thickness, board.PositionZ + leftCutNeg));
                                this.measurePoints.Add(new MessPunkt(board.PositionX - board.Thickness, board.PositionZ + leftCutNeg));
                                this.measurePoints.Add(new MessPunkt(board.PositionX, board.PositionZ + leftCutPos));
                                this.measurePoints.Add(new MessPunkt(board.PositionX, board.PositionZ + board.Width - rightCutPos));
                                this.measurePoints.Add(new MessPunkt(board.PositionX - board.Thickness, board.PositionZ + board.Width - rightCutNeg));
                            }
                            else if (board.RotationX == Panel3.Axis.X && board.RotationY == Panel3.Axis.Y && board.RotationZ == Panel3.Axis.Z)
                            {
                                // Axis rotation: the board lies flat, with Width along X from
                                // PositionX and Thickness upward along Z. Positive mitres shorten
                                // the face at PositionZ, negative ones the face at PositionZ +
                                // Thickness.
                                float leftCutNeg = ((board.LeftMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.LeftMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float rightCutNeg = ((board.RightMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.RightMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float leftCutPos = ((board.LeftMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.LeftMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                float rightCutPos = ((board.RightMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.RightMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                this.lines.Add(new Linie(board, board.PositionX + leftCutPos, board.PositionZ, board.PositionX + board.Width - rightCutPos, board.PositionZ));
                                this.lines.Add(new Linie(board, board.PositionX + board.Width - rightCutPos, board.PositionZ, board.PositionX + board.Width - rightCutNeg, board.PositionZ + board.Thickness));
                                this.lines.Add(new Linie(board, board.PositionX + board.Width - rightCutNeg, board.PositionZ + board.Thickness, board.PositionX + leftCutNeg, board.PositionZ + board.Thickness));
                                this.lines.Add(new Linie(board, board.PositionX + leftCutNeg, board.PositionZ + board.Thickness, board.PositionX + leftCutPos, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + leftCutPos, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + board.Width - rightCutPos, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + board.Width - rightCutNeg, board.PositionZ + board.Thickness));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + leftCutNeg, board.PositionZ + board.Thickness));
                            }
                            else if (board.RotationX == Panel3.Axis.X && board.RotationZ == Panel3.Axis.Z)
                            {
                                // Rotated about Y only: the outline is walked as a polygon from
                                // the board position, turning with the rotation angle. A negative
                                // RotationY gets 360 added once, so −30 becomes 330.
                                float angle = board.RotationY;
                                if (angle < 0.0)
                                {
                                    angle += 360;
                                }
                                float leftCutNeg = 0;
                                if (board.LeftMitreAngle < 0.0)
                                {
                                    leftCutNeg = (float)(board.Thickness * Math.Tan((double)(-board.LeftMitreAngle) * 3.1415926535897931 / 180.0));
                                }
                                float rightCutNeg = 0;
                                if (board.RightMitreAngle < 0.0)
                                {
                                    rightCutNeg = (float)(board.Thickness * Math.Tan((double)(-board.RightMitreAngle) * 3.1415926535897931 / 180.0));
                                }
                                float leftCutPos = 0;
                                if (board.LeftMitreAngle > 0.0)
                                {
                                    leftCutPos = (float)(board.Thickness * Math.Tan((double)board.LeftMitreAngle * 3.1415926535897931 / 180.0));
                                }
                                float rightCutPos = 0;
                                if (board.RightMitreAngle > 0.0)
                                {
                                    rightCutPos = (float)(board.Thickness * Math.Tan((double)board.RightMitreAngle * 3.1415926535897931 / 180.0));
                                }
                                // outerLength is the face shortened by positive mitres and
                                // innerLength the opposite face shortened by negative ones.
                                // leftEdge and rightEdge are the slanted end lengths, Thickness /
                                // cos(mitre); cos is even, so both sign branches give the same
                                // value. Example: Thickness 19 with a 45° mitre gives an end about
                                // 26.9 long.
                                float outerLength = board.Width - leftCutPos - rightCutPos;
                                float innerLength = board.Width - leftCutNeg - rightCutNeg;
                                float leftEdge = board.Thickness;
                                if (board.LeftMitreAngle > 0.0)
                                {
                                    leftEdge = (float)(board.Thickness / Math.Cos((double)board.LeftMitreAngle * 3.1415926535897931 / 180.0));
                                }
                                if (board.LeftMitreAngle < 0.0)
                                {
                                    leftEdge = (float)((double)board.Thickness / Math.Cos((double)(-board.LeftMitreAngle) * 3.1415926535897931 / 180.0));
                                }
                                float rightEdge = board.Thickness;
                                if (board.RightMitreAngle > 0.0)
                                {
                                    rightEdge = (float)(board.Thickness / Math.Cos((double)board.RightMitreAngle * 3.1415926535897931 / 180.0));
                                }
                                if (board.RightMitreAngle < 0.0)
                                {
                                    rightEdge = (float)((double)board.Thickness / Math.Cos((double)(-board.RightMitreAngle) * 3.1415926535897931 / 180.0));
                                }

                                cornerX = 0;
                                cornerY = 0;
                                stepX = 0;
                                stepY = 0;
                                // The walk starts at the board position, moved along the board
                                // direction by leftCutPos when there is a positive left mitre.
                                // Each step subtracts its sine part from y, so a larger angle
                                // turns the sides clockwise on screen, where y points up.
                                cornerX = board.PositionX;
                                cornerY = board.PositionZ;
                                if (leftCutPos > 0.0)
                                {
                                    cornerX += (float)((double)leftCutPos * Math.Cos((double)angle * 3.1415926535897931 / 180.0));
                                    cornerY += -(float)((double)leftCutPos * Math.Sin((double)angle * 3.1415926535897931 / 180.0));
                                }
                                // The sides go in this order: outer face along angle, right end
                                // along angle − 90 + RightMitreAngle, inner face along angle −
                                // 180, and left end along angle − 270 − LeftMitreAngle. Each
                                // side's start corner becomes a measure point. Example with angle
                                // 0, Width 600, Thickness 19 and no mitres: (X,Z) to (X+600,Z) to
                                // (X+600,Z+19) to (X,Z+19) and back to (X,Z), the same outline as
                                // the Axis case.
                                stepX = (float)((double)outerLength * Math.Cos((double)angle * 3.1415926535897931 / 180.0));
                                stepY = (float)((double)outerLength * Math.Sin((double)angle * 3.1415926535897931 / 180.0));
                                this.lines.Add(new Linie(board, cornerX, cornerY, cornerX + stepX, cornerY + -stepY));
                                this.measurePoints.Add(new MessPunkt(cornerX, cornerY));
                                cornerX += stepX;
                                cornerY += -stepY;
                                stepX = (float)((double)rightEdge * Math.Cos((angle - 90f + board.RightMitreAngle) * 3.1415926535897931 / 180.0));
                                stepY = (float)((double)rightEdge * Math.Sin((angle - 90f + board.RightMitreAngle) * 3.1415926535897931 / 180.0));
                                this.lines.Add(new Linie(board, cornerX, cornerY, cornerX + stepX, cornerY + -stepY));
                                this.measurePoints.Add(new MessPunkt(cornerX, cornerY));
                                cornerX += stepX;
                                cornerY += -stepY;
                                stepX = (float)((double)innerLength * Math.Cos((double)(angle - 180f) * 3.1415926535897931 / 180.0));
                                stepY = (float)((double)innerLength * Math.Sin((double)(angle - 180f) * 3.1415926535897931 / 180.0));
                                this.lines.Add(new Linie(board, cornerX, cornerY, cornerX + stepX, cornerY + -stepY));
                                this.measurePoints.Add(new MessPunkt(cornerX, cornerY));
                                cornerX += stepX;
                                cornerY += -stepY;
                                stepX = (float)((double)leftEdge * Math.Cos((angle - 270f - board.LeftMitreAngle) * 3.1415926535897931 / 180.0));
                                stepY = (float)((double)leftEdge * Math.Sin((angle - 270f - board.LeftMitreAngle) * 3.1415926535897931 / 180.0));
                                // The fourth side closes the polygon, so the corner is not
                                // advanced after it.
                                this.lines.Add(new Linie(board, cornerX, cornerY, cornerX + stepX, cornerY + -stepY));
                                this.measurePoints.Add(new MessPunkt(cornerX, cornerY));
                            }
                            else if (board.RotationX == Panel3.BackRotation.X && board.RotationY == Panel3.BackRotation.Y && board.RotationZ == Panel3.BackRotation.Z)
                            {
                                // BackRotation in the front view: an upright rectangle with Height
                                // along X and Width along Z, without mitres.
                                this.lines.Add(new Linie(board, board.PositionX, board.PositionZ, board.PositionX + board.Height, board.PositionZ));
                                this.lines.Add(new Linie(board, board.PositionX + board.Height, board.PositionZ, board.PositionX + board.Height, board.PositionZ + board.Width));
                                this.lines.Add(new Linie(board, board.PositionX + board.Height, board.PositionZ + board.Width, board.PositionX, board.PositionZ + board.Width));
                                this.lines.Add(new Linie(board, board.PositionX, board.PositionZ + board.Width, board.PositionX, board.PositionZ));
                                // Material is compared in upper case. For TÜR, LINKS adds two
                                // lines from the corners at PositionX to the middle of the
                                // opposite side, and RECHTS adds the mirrored pair; a text
                                // containing both gets both. KLAPPE does the same vertically with
                                // OBEN and UNTEN. TÜR is tested first, and only these two kinds
                                // get drill circles.
                                if (board.Material.ToUpper().Contains("TÜR"))
                                {
                                    if (board.Material.ToUpper().Contains("LINKS"))
                                    {
                                        this.lines.Add(new Linie(board, board.PositionX, board.PositionZ, board.PositionX + board.Height, board.PositionZ + board.Width / 2f));
                                        this.lines.Add(new Linie(board, board.PositionX, board.PositionZ + board.Width, board.PositionX + board.Height, board.PositionZ + board.Width / 2f));
                                    }
                                    if (board.Material.ToUpper().Contains("RECHTS"))
                                    {
                                        this.lines.Add(new Linie(board, board.PositionX + board.Height, board.PositionZ, board.PositionX, board.PositionZ + board.Width / 2f));
                                        this.lines.Add(new Linie(board, board.PositionX + board.Height, board.PositionZ + board.Width, board.PositionX, board.PositionZ + board.Width / 2f));
                                    }
                                    this.AddDrillings(board);
                                }
                                else if (board.Material.ToUpper().Contains("KLAPPE"))
                                {
                                    if (board.Material.ToUpper().Contains("OBEN"))
                                    {
                                        this.lines.Add(new Linie(board, board.PositionX, board.PositionZ + board.Width, board.PositionX + board.Height / 2f, board.PositionZ));
                                        this.lines.Add(new Linie(board, board.PositionX + board.Height, board.PositionZ + board.Width, board.PositionX + board.Height / 2f, board.PositionZ));
                                    }
                                    if (board.Material.ToUpper().Contains("UNTEN"))
                                    {
                                        this.lines.Add(new Linie(board, board.PositionX, board.PositionZ, board.PositionX + board.Height / 2f, board.PositionZ + board.Width));
                                        this.lines.Add(new Linie(board, board.PositionX + board.Height, board.PositionZ, board.PositionX + board.Height / 2f, board.PositionZ + board.Width));
                                    }
                                    this.AddDrillings(board);
                                }
                                // Every back-rotated board gets its four corners as measure
                                // points, whatever its material.
                                this.measurePoints.Add(new MessPunkt(board.PositionX, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + board.Height, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + board.Height, board.PositionZ + board.Width));
                                this.measurePoints.Add(new MessPunkt(board.PositionX, board.PositionZ + board.Width));
                            }
                        }
                    }
                    // Top view: the same scheme with world Y as the vertical axis, and top and
                    // bottom mitres in place of left and right for side and back boards.
                    if (this.currentView == ZeichnungsAnsichten.Oben)
                    {
                        if (board.annotations.SecondaryLines.Count != 0)
                        {
                            foreach (Linie topLine in board.annotations.SecondaryLines)
                            {
                                if (!topLine.IstBogen)
                                {
                                    this.lines.Add(new Linie(board, board.PositionX + topLine.xStart, board.PositionY + topLine.yStart, board.PositionX + topLine.xEnde, board.PositionY + topLine.yEnde, topLine.Stift));
                                    continue;
                                }
                                this.lines.Add(new Linie(board, board.PositionX + topLine.xStart, board.PositionY + topLine.yStart, topLine.xEnde, topLine.yEnde, topLine.StartWinkel, topLine.EndWinkel, topLine.Stift));
                            }
                        }
                        if (board.annotations.SecondaryPoints.Count != 0)
                        {
                            foreach (MessPunkt topPoint in board.annotations.SecondaryPoints)
                            {
                                this.measurePoints.Add(new MessPunkt(board.PositionX + topPoint.xPos, board.PositionY + topPoint.yPos));
                            }
                        }
                        if (!board.IsHidden && board.Joint != SurfaceKind.Virtual && board.Joint != SurfaceKind.HolePattern && board.annotations.IsSecondaryEnabled)
                        {
                            // SideRotation from above: Thickness going left from PositionX and
                            // Height along Y. Positive top/bottom mitres shorten the face at
                            // PositionX, negative ones the face at PositionX − Thickness.
                            if (board.RotationX == Panel3.SideRotation.X && board.RotationY == Panel3.SideRotation.Y && board.RotationZ == Panel3.SideRotation.Z)
                            {
                                float bottomCutNeg = ((board.BottomMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.BottomMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float bottomCutPos = ((board.BottomMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.BottomMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                float topCutNeg = ((board.TopMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.TopMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float topCutPos = ((board.TopMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.TopMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                this.lines.Add(new Linie(board, board.PositionX - board.Thickness, board.PositionY + topCutNeg, board.PositionX, board.PositionY + topCutPos));
                                this.lines.Add(new Linie(board, board.PositionX, board.PositionY + topCutPos, board.PositionX, board.PositionY + board.Height - bottomCutPos));
                                this.lines.Add(new Linie(board, board.PositionX, board.PositionY + board.Height - bottomCutPos, board.PositionX - board.Thickness, board.PositionY + board.Height - bottomCutNeg));
                                this.lines.Add(new Linie(board, board.PositionX - board.Thickness, board.PositionY + board.Height - bottomCutNeg, board.PositionX - board.Thickness, board.PositionY + topCutNeg));
                                this.measurePoints.Add(new MessPunkt(board.PositionX - board.Thickness, board.PositionY + topCutNeg));
                                this.measurePoints.Add(new MessPunkt(board.PositionX, board.PositionY + topCutPos));
                                this.measurePoints.Add(new MessPunkt(board.PositionX, board.PositionY + board.Height - bottomCutPos));
                                this.measurePoints.Add(new MessPunkt(board.PositionX - board.Thickness, board.PositionY + board.Height - bottomCutNeg));
                            }
                            else if (board.RotationX == Panel3.Axis.X && board.RotationY == Panel3.Axis.Y && board.RotationZ == Panel3.Axis.Z)
                            {
                                // Axis rotation from above: a plain Width by Height rectangle
                                // without mitres.
                                this.lines.Add(new Linie(board, board.PositionX, board.PositionY, board.PositionX + board.Width, board.PositionY));
                                this.lines.Add(new Linie(board, board.PositionX + board.Width, board.PositionY, board.PositionX + board.Width, board.PositionY + board.Height));
                                this.lines.Add(new Linie(board, board.PositionX + board.Width, board.PositionY + board.Height, board.PositionX, board.PositionY + board.Height));
                                this.lines.Add(new Linie(board, board.PositionX, board.PositionY + board.Height, board.PositionX, board.PositionY));
                                this.measurePoints.Add(new MessPunkt(board.PositionX, board.PositionY));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + board.Width, board.PositionY));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + board.Width, board.PositionY + board.Height));
                                this.measurePoints.Add(new MessPunkt(board.PositionX, board.PositionY + board.Height));
                            }
                            else if (board.RotationX == Panel3.BackRotation.X && board.RotationY == Panel3.BackRotation.Y && board.RotationZ == Panel3.BackRotation.Z)
                            {
                                // BackRotation from above: Height along X and Thickness along Y.
                                // Positive mitres cut the face at PositionY, negative ones the
                                // face at PositionY + Thickness.
                                float topCutNeg = ((board.TopMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.TopMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float bottomCutNeg = ((board.BottomMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.BottomMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float topCutPos = ((board.TopMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.TopMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                float bottomCutPos = ((board.BottomMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.BottomMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                this.lines.Add(new Linie(board, board.PositionX + topCutPos, board.PositionY, board.PositionX + board.Height - bottomCutPos, board.PositionY));
                                this.lines.Add(new Linie(board, board.PositionX + board.Height - bottomCutPos, board.PositionY, board.PositionX + board.Height - bottomCutNeg, board.PositionY + board.Thickness));
                                this.lines.Add(new Linie(board, board.PositionX + board.Height - bottomCutNeg, board.PositionY + board.Thickness, board.PositionX + topCutNeg, board.PositionY + board.Thickness));
                                this.lines.Add(new Linie(board, board.PositionX + topCutNeg, board.PositionY + board.Thickness, board.PositionX + topCutPos, board.PositionY));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + topCutPos, board.PositionY));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + board.Height - bottomCutPos, board.PositionY));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + board.Height - bottomCutNeg, board.PositionY + board.Thickness));
                                this.measurePoints.Add(new MessPunkt(board.PositionX + topCutNeg, board.PositionY + board.Thickness));
                            }
                            else if (board.RotationX == Panel3.BackRotation.X && board.RotationY == Panel3.BackRotation.Y && board.RotationZ != Panel3.SideRotation.Z)
                            {
                                // Reached only for boards whose X and Y rotation match
                                // BackRotation but whose Z rotation matches neither
                                // BackRotation.Z, handled above, nor SideRotation.Z. The outline
                                // is walked like the Y-rotated front case, using Height,
                                // top/bottom mitres and angle = 270 − RotationZ. Example:
                                // RotationZ 30 gives 240, and RotationZ 300 gives −30, which
                                // becomes 330.
                                float angle = -board.RotationZ + 270f;
                                if (angle < 0f)
                                {
                                    angle += 360f;
                                }
                                float topCutNeg = 0f;
                                if (board.TopMitreAngle < 0.0)
                                {
                                    topCutNeg = (float)(board.Thickness * Math.Tan((double)(-board.TopMitreAngle) * 3.1415926535897931 / 180.0));
                                }
                                float bottomCutNeg = 0f;
                                if (board.BottomMitreAngle < 0.0)
                                {
                                    bottomCutNeg = (float)(board.Thickness * Math.Tan((double)(-board.BottomMitreAngle) * 3.1415926535897931 / 180.0));
                                }
                                float topCutPos = 0f;
                                if (board.TopMitreAngle > 0.0)
                                {
                                    topCutPos = (float)(board.Thickness * Math.Tan((double)board.TopMitreAngle * 3.1415926535897931 / 180.0));
                                }
                                float bottomCutPos = 0f;
                                if (board.BottomMitreAngle > 0.0)
                                {
                                    bottomCutPos = (float)(board.Thickness * Math.Tan((double)board.BottomMitreAngle * 3.1415926535897931 / 180.0));
                                }
                                float outerLength = board.Height - topCutPos - bottomCutPos;
                                float innerLength = board.Height - topCutNeg - bottomCutNeg;
                                float topEdge = board.Thickness;
                                if (board.TopMitreAngle > 0.0)
                                {
                                    topEdge = (float)(board.Thickness / Math.Cos((double)board.TopMitreAngle * 3.1415926535897931 / 180.0));
                                }
                                if (board.TopMitreAngle < 0.0)
                                {
                                    topEdge = (float)((double)board.Thickness / Math.Cos((double)(-board.TopMitreAngle) * 3.1415926535897931 / 180.0));
                                }
                                float bottomEdge = board.Thickness;
                                if (board.BottomMitreAngle > 0.0)
                                {
                                    bottomEdge = (float)(board.Thickness / Math.Cos((double)board.BottomMitreAngle * 3.1415926535897931 / 180.0));
                                }
                                if (board.BottomMitreAngle < 0.0)
                                {
                                    bottomEdge = (float)((double)board.Thickness / Math.Cos((double)(-board.BottomMitreAngle) * 3.1415926535897931 / 180.0));
                                }
                                cornerX = 0;
                                cornerY = 0;
                                stepX = 0;
                                stepY = 0;
                                cornerX = board.PositionX;
                                cornerY = board.PositionY;
                                if (topCutPos > 0.0)
                                {
                                    cornerX += (float)((double)topCutPos * Math.Cos((double)angle * 3.1415926535897931 / 180.0));
                                    cornerY += -(float)((double)topCutPos * Math.Sin((double)angle * 3.1415926535897931 / 180.0));
                                }
                                stepX = (float)((double)outerLength * Math.Cos((double)angle * 3.1415926535897931 / 180.0));
                                stepY = (float)((double)outerLength * Math.Sin((double)angle * 3.1415926535897931 / 180.0));
                                this.lines.Add(new Linie(board, cornerX, cornerY, cornerX + stepX, cornerY + -stepY));
                                this.measurePoints.Add(new MessPunkt(cornerX, cornerY));
                                cornerX += stepX;
                                cornerY += -stepY;
                                stepX = (float)((double)bottomEdge * Math.Cos((double)(angle - 90f + board.BottomMitreAngle) * 3.1415926535897931 / 180.0));
                                stepY = (float)((double)bottomEdge * Math.Sin((double)(angle - 90f + board.BottomMitreAngle) * 3.1415926535897931 / 180.0));
                                this.lines.Add(new Linie(board, cornerX, cornerY, cornerX + stepX, cornerY + -stepY));
                                this.measurePoints.Add(new MessPunkt(cornerX, cornerY));
                                cornerX += stepX;
                                cornerY += -stepY;
                                stepX = (float)((double)innerLength * Math.Cos((double)(angle - 180f) * 3.1415926535897931 / 180.0));
                                stepY = (float)((double)innerLength * Math.Sin((double)(angle - 180f) * 3.1415926535897931 / 180.0));
                                this.lines.Add(new Linie(board, cornerX, cornerY, cornerX + stepX, cornerY + -stepY));
                                this.measurePoints.Add(new MessPunkt(cornerX, cornerY));
                                cornerX += stepX;
                                cornerY += -stepY;
                                stepX = (float)((double)topEdge * Math.Cos((double)(angle - 270f - board.TopMitreAngle) * 3.1415926535897931 / 180.0));
                                stepY = (float)((double)topEdge * Math.Sin((double)(angle - 270f - board.TopMitreAngle) * 3.1415926535897931 / 180.0));
                                this.lines.Add(new Linie(board, cornerX, cornerY, cornerX + stepX, cornerY + -stepY));
                                this.measurePoints.Add(new MessPunkt(cornerX, cornerY));
                            }
                        }
                    }
                    // Right view: world Y horizontal and Z vertical. Its three rotation tests are
                    // separate ifs rather than an else-if chain.
                    if (this.currentView == ZeichnungsAnsichten.Rechts)
                    {
                        if (board.annotations.TertiaryLines.Count != 0)
                        {
                            foreach (Linie rightLine in board.annotations.TertiaryLines)
                            {
                                if (!rightLine.IstBogen)
                                {
                                    this.lines.Add(new Linie(board, board.PositionY + rightLine.xStart, board.PositionZ + rightLine.yStart, board.PositionY + rightLine.xEnde, board.PositionZ + rightLine.yEnde, rightLine.Stift));
                                    continue;
                                }
                                this.lines.Add(new Linie(board, board.PositionY + rightLine.xStart, board.PositionZ + rightLine.yStart, rightLine.xEnde, rightLine.yEnde, rightLine.StartWinkel, rightLine.EndWinkel, rightLine.Stift));
                            }
                        }
                        if (board.annotations.TertiaryPoints.Count != 0)
                        {
                            foreach (MessPunkt rightPoint in board.annotations.TertiaryPoints)
                            {
                                this.measurePoints.Add(new MessPunkt(board.PositionY + rightPoint.xPos, board.PositionZ + rightPoint.yPos));
                            }
                        }
                        if (!board.IsHidden && board.Joint != SurfaceKind.Virtual && board.Joint != SurfaceKind.HolePattern && board.annotations.IsTertiaryEnabled)
                        {
                            // SideRotation from the right: a plain Height by Width rectangle in Y
                            // and Z.
                            if (board.RotationX == Panel3.SideRotation.X && board.RotationY == Panel3.SideRotation.Y && board.RotationZ == Panel3.SideRotation.Z)
                            {
                                this.lines.Add(new Linie(board, board.PositionY, board.PositionZ, board.PositionY + board.Height, board.PositionZ));
                                this.lines.Add(new Linie(board, board.PositionY + board.Height, board.PositionZ, board.PositionY + board.Height, board.PositionZ + board.Width));
                                this.lines.Add(new Linie(board, board.PositionY + board.Height, board.PositionZ + board.Width, board.PositionY, board.PositionZ + board.Width));
                                this.lines.Add(new Linie(board, board.PositionY, board.PositionZ + board.Width, board.PositionY, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionY, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionY + board.Height, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionY + board.Height, board.PositionZ + board.Width));
                                this.measurePoints.Add(new MessPunkt(board.PositionY, board.PositionZ + board.Width));
                            }
                            // Axis rotation from the right: Height along Y and Thickness along Z.
                            // Positive top/bottom mitres shorten the face at PositionZ, negative
                            // ones the face at PositionZ + Thickness.
                            if (board.RotationX == Panel3.Axis.X && board.RotationY == Panel3.Axis.Y && board.RotationZ == Panel3.Axis.Z)
                            {
                                float topCutNeg = ((board.TopMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.TopMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float bottomCutNeg = ((board.BottomMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.BottomMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float topCutPos = ((board.TopMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.TopMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                float bottomCutPos = ((board.BottomMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.BottomMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                this.lines.Add(new Linie(board, board.PositionY + topCutPos, board.PositionZ, board.PositionY + board.Height - bottomCutPos, board.PositionZ));
                                this.lines.Add(new Linie(board, board.PositionY + board.Height - bottomCutPos, board.PositionZ, board.PositionY + board.Height - bottomCutNeg, board.PositionZ + board.Thickness));
                                this.lines.Add(new Linie(board, board.PositionY + board.Height - bottomCutNeg, board.PositionZ + board.Thickness, board.PositionY + topCutNeg, board.PositionZ + board.Thickness));
                                this.lines.Add(new Linie(board, board.PositionY + topCutNeg, board.PositionZ + board.Thickness, board.PositionY + topCutPos, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionY + topCutPos, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionY + board.Height - bottomCutPos, board.PositionZ));
                                this.measurePoints.Add(new MessPunkt(board.PositionY + board.Height - bottomCutNeg, board.PositionZ + board.Thickness));
                                this.measurePoints.Add(new MessPunkt(board.PositionY + topCutNeg, board.PositionZ + board.Thickness));
                            }
                            // BackRotation from the right: Thickness along Y and Width along Z.
                            // Here positive left/right mitres shorten the face at PositionY, and
                            // negative ones the face at PositionY + Thickness.
                            if (board.RotationX == Panel3.BackRotation.X && board.RotationY == Panel3.BackRotation.Y && board.RotationZ == Panel3.BackRotation.Z)
                            {
                                float rightCutNeg = ((board.RightMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.RightMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float rightCutPos = ((board.RightMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.RightMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                float leftCutNeg = ((board.LeftMitreAngle < 0) ? ((float)((double)board.Thickness * Math.Tan((double)(-(double)board.LeftMitreAngle) * 3.1415926535897931 / 180.0))) : 0);
                                float leftCutPos = ((board.LeftMitreAngle > 0) ? ((float)((double)board.Thickness * Math.Tan((double)board.LeftMitreAngle * 3.1415926535897931 / 180.0))) : 0);
                                this.lines.Add(new Linie(board, board.PositionY, board.PositionZ + leftCutPos, board.PositionY + board.Thickness, board.PositionZ + leftCutNeg));
                                this.lines.Add(new Linie(board, board.PositionY + board.Thickness, board.PositionZ + leftCutNeg, board.PositionY + board.Thickness, board.PositionZ + board.Width - rightCutNeg));
                                this.lines.Add(new Linie(board, board.PositionY + board.Thickness, board.PositionZ - rightCutNeg + board.Width, board.PositionY, board.PositionZ + board.Width - rightCutPos));
                                this.lines.Add(new Linie(board, board.PositionY, board.PositionZ + board.Width - rightCutPos, board.PositionY, board.PositionZ + leftCutPos));
                                this.measurePoints.Add(new MessPunkt(board.PositionY, board.PositionZ + leftCutPos));
                                this.measurePoints.Add(new MessPunkt(board.PositionY + board.Thickness, board.PositionZ + leftCutNeg));
                                this.measurePoints.Add(new MessPunkt(board.PositionY + board.Thickness, board.PositionZ + board.Width - rightCutNeg));
                                this.measurePoints.Add(new MessPunkt(board.PositionY, board.PositionZ + board.Width - rightCutPos));
                            }
                        }
                    }
                }
                // Areas are numbered in Segments order, counting only segments with a Position,
                // and that number prefixes both texts. Example: with three segments where the
                // second has no Position, the labels are (1) and (2). Rectangle sizes are Height ×
                // Width in front, Height × Depth from above and Depth × Width from the right.
                int areaNumber = 1;
                foreach (PartInfo segment in this.Document.Segments)
                {
                    if (segment.Position == null)
                    {
                        continue;
                    }
                    if (this.currentView == ZeichnungsAnsichten.Vorne)
                    {
                        this.areas.Add(new Bereich(segment.Position.X, segment.Position.Z, segment.Height, segment.Width, "(" + areaNumber.ToString() + ") " + segment.Code, "(" + areaNumber.ToString() + ") " + segment.Name, segment.IsMarked));
                    }
                    if (this.currentView == ZeichnungsAnsichten.Oben)
                    {
                        this.areas.Add(new Bereich(segment.Position.X, segment.Position.Y, segment.Height, segment.Depth, "(" + areaNumber.ToString() + ") " + segment.Code, "(" + areaNumber.ToString() + ") " + segment.Name, segment.IsMarked));
                    }
                    if (this.currentView == ZeichnungsAnsichten.Rechts)
                    {
                        this.areas.Add(new Bereich(segment.Position.Y, segment.Position.Z, segment.Depth, segment.Width, "(" + areaNumber.ToString() + ") " + segment.Code, "(" + areaNumber.ToString() + ") " + segment.Name, segment.IsMarked));
                    }
                    areaNumber++;
                }
                // Bounds come from the four stored coordinate fields of every line, arcs included;
                // areas and measure points are not considered.
                foreach (Linie boundsLine in this.lines)
                {
                    if (boundsLine.xStart < this.minX)
                    {
                        this.minX = boundsLine.xStart;
                    }
                    if (boundsLine.xEnde < this.minX)
                    {
                        this.minX = boundsLine.xEnde;
                    }
                    if (boundsLine.yStart < this.minY)
                    {
                        this.minY = boundsLine.yStart;
                    }
                    if (boundsLine.yEnde < this.minY)
                    {
                        this.minY = boundsLine.yEnde;
                    }
                    if (boundsLine.xStart > this.maxX)
                    {
                        this.maxX = boundsLine.xStart;
                    }
                    if (boundsLine.xEnde > this.maxX)
                    {
                        this.maxX = boundsLine.xEnde;
                    }
                    if (boundsLine.yStart > this.maxY)
                    {
                        this.maxY = boundsLine.yStart;
                    }
                    if (boundsLine.yEnde > this.maxY)
                    {
                        this.maxY = boundsLine.yEnde;
                    }
                }
            }
            // Zoom stage. The corners are sorted first so the selection's width and height are
            // non-negative whichever way the mouse was dragged.
            if (this.isZooming)
            {
                if (this.dragStartX > this.dragEndX)
                {
                    int temp = this.dragStartX;
                    this.dragStartX = this.dragEndX;
                    this.dragEndX = temp;
                }
                if (this.dragStartY > this.dragEndY)
                {
                    int temp = this.dragStartY;
                    this.dragStartY = this.dragEndY;
                    this.dragEndY = temp;
                }

                // selBottom is the selection's lower edge measured upward from the panel bottom,
                // matching OnPaint's flipped y. Dividing by the current scale turns pixels into
                // list coordinates, so the offsets become the selection's lower-left corner, which
                // the zoom branch subtracts before scaling.
                float selWidth = (float)(this.dragEndX - this.dragStartX);
                float selHeight = (float)(this.dragEndY - this.dragStartY);
                float selLeft = (float)this.dragStartX;
                float selBottom = (float)this.Height - (float)this.dragStartY - selHeight;
                this.offsetX = selLeft / this.scale;
                this.offsetY = selBottom / this.scale;
                // The new scale is panel size over selection size in list units, and the smaller
                // ratio keeps the whole selection visible. Example: at scale 0.5, a 200 × 100 px
                // selection on an 800 × 600 panel covers 400 × 200 units. That gives ratios 2 and
                // 3, so scale becomes 2.
                float scaleX = (float)this.Width / (selWidth / this.scale);
                float scaleY = (float)this.Height / (selHeight / this.scale);
                if (scaleX < scaleY)
                {
                    this.scale = scaleX;
                }
                else
                {
                    this.scale = scaleY;
                }
            }
            else
            {
                // Fit stage: a 50 px margin on each side, 100 px per axis. The tighter axis sets
                // the scale and the other axis is centred. Example: an 800 × 600 panel with
                // extents 1400 × 700 gives 700/1400 = 0.5 and 500/700 ≈ 0.71. So scale is 0.5,
                // offsetX is 50 and offsetY is (600 − 350) / 2 = 125.
                this.extentX = this.maxX - this.minX;
                this.extentY = this.maxY - this.minY;
                float fitScaleX = ((float)this.Width - 100f) / this.extentX;
                float fitScaleY = ((float)this.Height - 100f) / this.extentY;
                if (fitScaleX < fitScaleY)
                {
                    this.scale = fitScaleX;
                    this.offsetX = 50f;
                    this.offsetY = ((float)this.Height - this.extentY * this.scale) / 2f;
                }
                else
                {
                    this.scale = fitScaleY;
                    this.offsetX = ((float)this.Width - this.extentX * this.scale) / 2f;
                    this.offsetY = 50f;
                }
                // Negative bounds push the offset further in, so the lowest coordinate lands on
                // the margin. Example: minX −100 at scale 0.5 adds 50 px.
                if (this.minX < 0f)
                {
                    this.offsetX -= this.minX * this.scale;
                }
                if (this.minY < 0f)
                {
                    this.offsetY -= this.minY * this.scale;
                }
                // Every coordinate is increased by offset / scale, so coordinate × scale in
                // OnPaint equals original × scale + offset. Arcs move only their start corner,
                // because their other two values are sizes.
                List<Linie> shiftedLines = new List<Linie>();
                foreach (Linie line in this.lines)
                {
                    if (!line.IstBogen)
                    {
                        shiftedLines.Add(new Linie(line.Bauteil, line.xStart + this.offsetX / this.scale, line.yStart + this.offsetY / this.scale, line.xEnde + this.offsetX / this.scale, line.yEnde + this.offsetY / this.scale, line.Stift));
                    }
                    else
                    {
                        shiftedLines.Add(new Linie(line.Bauteil, line.xStart + this.offsetX / this.scale, line.yStart + this.offsetY / this.scale, line.xEnde, line.yEnde, line.StartWinkel, line.EndWinkel, line.Stift));
                    }
                }
                // The field now refers to a new list. A reference taken earlier through GetLines
                // is cleared and refilled with unshifted coordinates by the next rebuild, before
                // the field is replaced again.
                this.lines = shiftedLines;

                List<Bereich> shiftedAreas = new List<Bereich>();
                foreach (Bereich bereich in this.areas)
                {
                    shiftedAreas.Add(new Bereich(bereich.xStart + this.offsetX / this.scale, bereich.yStart + this.offsetY / this.scale, bereich.xBreite, bereich.yHöhe, bereich.KurzText, bereich.LangText, bereich.GelbAnzeigen));
                }
                this.areas = shiftedAreas;

                List<MessPunkt> shiftedPoints = new List<MessPunkt>();
                foreach (MessPunkt point in this.measurePoints)
                {
                    shiftedPoints.Add(new MessPunkt(point.xPos + this.offsetX / this.scale, point.yPos + this.offsetY / this.scale));
                }
                this.measurePoints = shiftedPoints;
            }
            // Marks the overlays stale so the paint replaces logo and markers for the new
            // geometry. Refresh paints synchronously, which is why isZooming is still set during a
            // zoom repaint.
            this.overlayBoxesValid = false;
            this.Refresh();
        }
        /// <summary>
        /// Returns the live list from the last build, after the fit shift, not a copy.
        /// </summary>
        public List<Linie> GetLines()
        {
            return this.lines;
        }

        /// <summary>
        /// Draws the lists through one of two mappings. During a zoom, screen x = (x − offsetX) ×
        /// scale; otherwise it is x × scale, because the offset is already in the lists. y is
        /// flipped as Height minus the scaled value in both. A stale paint also recreates the logo
        /// and, in measure mode, one marker per measure point. While dragging, the selection
        /// rectangle is drawn last.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pea /* Zeichenansicht */)
        {
            base.OnPaint(pea);
            // The flag is read and set before any Controls.Add below; that order is what keeps the
            // nested repaints those adds cause from rebuilding the overlays again.
            bool overlayBoxesNeu = !this.overlayBoxesValid;
            this.overlayBoxesValid = true;
            // Old markers and the logo are removed and disposed only on a stale paint; on other
            // paints the existing controls stay where they are.
            if (this.overlayBoxes != null && overlayBoxesNeu)
            {
                foreach (System.Windows.Forms.PictureBox box in this.overlayBoxes)
                {
                    this.Controls.Remove(box);
                    box.Dispose();
                }
                this.overlayBoxes.Clear();
            }
            else if (this.overlayBoxes == null)
            {
                this.overlayBoxes = new List<PictureBox>();
            }
            if (overlayBoxesNeu)
            {
                // Logo box, 60 × 60 at x 0 and 67 px above the bottom edge; its position follows
                // the panel height only on stale paints.
                PictureBox pictureBox = new System.Windows.Forms.PictureBox();
                pictureBox.Size = new System.Drawing.Size(60, 60);
                pictureBox.Location = new System.Drawing.Point(0, this.Height - 67);
                pictureBox.BackgroundImage = Core.Properties.Resources2.XykIcon;
                pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                pictureBox.BackColor = System.Drawing.Color.Transparent;
                this.Controls.Add(pictureBox);
                this.overlayBoxes.Add(pictureBox);
            }

            // Pens, brushes and the font are created per paint and disposed at the end of the
            // method.
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.MidnightBlue);
            System.Drawing.Pen markPen = new System.Drawing.Pen(System.Drawing.Color.Red);
            markPen.Width = 2f;
            System.Drawing.SolidBrush areaBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(2029977600));
            System.Drawing.SolidBrush markedAreaBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(2030042880));
            System.Drawing.SolidBrush lastArticleBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(2019989964));
            System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.RoyalBlue);
            System.Drawing.Font font = new System.Drawing.Font("Arial", 10f);
            // Zoom branch, taken only during the Refresh inside a zooming BuildDrawing.
            if (this.isZooming)
            {
                System.Drawing.Pen currentPen = pen;
                foreach (DrawingPanel.Linie line in this.lines)
                {
                    switch (line.Stift)
                    {
                        case DrawingPanel.ZeichenStift.Standart:
                            currentPen = pen;
                            break;
                        case DrawingPanel.ZeichenStift.RotDick:
                            currentPen = markPen;
                            break;
                    }
                    if (!line.IstBogen)
                    {
                        pea.Graphics.DrawLine(currentPen, (line.xStart - this.offsetX) * this.scale, (float)this.Height - (line.yStart - this.offsetY) * this.scale, (line.xEnde - this.offsetX) * this.scale, (float)this.Height - (line.yEnde - this.offsetY) * this.scale);
                    }
                    else
                    {
                        // DrawArc needs the top-left corner of the bounding box, so the arc's
                        // stored lower-left corner is flipped and then raised by its scaled
                        // height. The stored angles become start and sweep.
                        float arcWidth = (float)(line.xEnde);
                        float arcHeight = (float)(line.yEnde);
                        pea.Graphics.DrawArc(currentPen, (line.xStart - this.offsetX) * this.scale, (float)this.Height - (line.yStart - this.offsetY) * this.scale - arcHeight * this.scale, arcWidth * this.scale, arcHeight * this.scale, line.StartWinkel, line.EndWinkel);
                    }
                }
                // In the zoom branch, areas are always filled and labelled horizontally,
                // regardless of ShowAreaLabels and the area's shape.
                foreach (DrawingPanel.Bereich bereich in this.areas)
                {
                    float left = (bereich.xStart - this.offsetX) * this.scale;
                    float bottom = (float)this.Height - (bereich.yStart - this.offsetY) * this.scale;
                    float width = bereich.xBreite * this.scale;
                    float height = bereich.yHöhe * this.scale;
                    if (bereich.GelbAnzeigen)
                    {
                        pea.Graphics.FillRectangle(markedAreaBrush, left, bottom - height, width, height);
                    }
                    else
                    {
                        pea.Graphics.FillRectangle(areaBrush, left, bottom - height, width, height);
                    }
                    System.Drawing.RectangleF textRect = new System.Drawing.RectangleF(left, bottom - height, width, height);
                    System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                    format.Alignment = System.Drawing.StringAlignment.Center;
                    format.LineAlignment = System.Drawing.StringAlignment.Center;
                    pea.Graphics.DrawString(bereich.KurzText, font, textBrush, textRect, format);
                }
                // Zoomed markers are 8 × 8 and centred on their point. The Tag holds the point in
                // list coordinates, and MeasureBox_Click subtracts two of these, so any offset
                // cancels out of a measured distance.
                if (this.MeasureMode && overlayBoxesNeu)
                {
                    foreach (DrawingPanel.MessPunkt point in this.measurePoints)
                    {
                        int boxX = System.Convert.ToInt32((point.xPos - this.offsetX) * this.scale);
                        int boxY = System.Convert.ToInt32((float)this.Height - (point.yPos - this.offsetY) * this.scale);
                        DrawingPanel.MessPunkt pointCopy = new DrawingPanel.MessPunkt(point.xPos, point.yPos);
                        System.Windows.Forms.PictureBox pointBox = new System.Windows.Forms.PictureBox();
                        pointBox.Location = new System.Drawing.Point(boxX - 4, boxY - 4);
                        pointBox.Size = new System.Drawing.Size(8, 8);
                        pointBox.Click += new System.EventHandler(this.MeasureBox_Click);
                        pointBox.BackColor = System.Drawing.Color.Red;
                        pointBox.Cursor = System.Windows.Forms.Cursors.Cross;
                        pointBox.MouseEnter += new System.EventHandler(this.MeasureBox_MouseEnter);
                        pointBox.MouseLeave += new System.EventHandler(this.MeasureBox_MouseLeave);
                        pointBox.Tag = pointCopy;
                        this.Controls.Add(pointBox);
                        this.overlayBoxes.Add(pointBox);
                    }
                }
                // Marks the panel as zoomed, which blocks new selections until a right click, or
                // the next normal repaint, clears it.
                this.isZoomed = true;
            }
            else
            {
                // The ArticleConfigurator.LastPosition rectangle is drawn first, beneath the
                // lines. Its world coordinates are not part of the shifted lists, so the fit
                // offset is added here in pixels.
                if (this.currentView == ZeichnungsAnsichten.Vorne && ArticleConfigurator.LastPosition != null)
                {
                    float left = ArticleConfigurator.LastPosition.X * this.scale + this.offsetX;
                    float bottom = (float)this.Height - ArticleConfigurator.LastPosition.Z * this.scale - this.offsetY;
                    float width = (float)(ArticleConfigurator.LastWidth * scale);
                    float height = (float)(ArticleConfigurator.LastHeight * scale);
                    pea.Graphics.FillRectangle(lastArticleBrush, left, bottom - height, width, height);
                }
                if (this.currentView == ZeichnungsAnsichten.Oben && ArticleConfigurator.LastPosition != null)
                {
                    float left = ArticleConfigurator.LastPosition.X * this.scale + this.offsetX;
                    float bottom = (float)this.Height - ArticleConfigurator.LastPosition.Y * this.scale - this.offsetY;
                    float width = (float)(ArticleConfigurator.LastWidth * this.scale);
                    float height = (float)(ArticleConfigurator.LastDepth * this.scale);
                    pea.Graphics.FillRectangle(lastArticleBrush, left, bottom - height, width, height);
                }
                if (this.currentView == ZeichnungsAnsichten.Rechts && ArticleConfigurator.LastPosition != null)
                {
                    float left = ArticleConfigurator.LastPosition.Y * this.scale + this.offsetX;
                    float bottom = (float)this.Height - ArticleConfigurator.LastPosition.Z * this.scale - this.offsetY;
                    float width = (float)(ArticleConfigurator.LastDepth * scale);
                    float height = (float)(ArticleConfigurator.LastHeight * scale);
                    pea.Graphics.FillRectangle(lastArticleBrush, left, bottom - height, width, height);
                }
                System.Drawing.Pen currentPen = pen;
                foreach (DrawingPanel.Linie line in this.lines)
                {
                    switch (line.Stift)
                    {
                        case DrawingPanel.ZeichenStift.Standart:
                            currentPen = pen;
                            break;
                        case DrawingPanel.ZeichenStift.RotDick:
                            currentPen = markPen;
                            break;
                    }
                    if (!line.IstBogen)
                    {
                        // The lists already contain the fit offset, so this only scales and flips
                        // y; a stored y of 0 maps to the bottom edge.
                        pea.Graphics.DrawLine(currentPen, line.xStart * this.scale, (float)this.Height - line.yStart * this.scale, line.xEnde * this.scale, (float)this.Height - line.yEnde * this.scale);
                    }
                    else
                    {
                        float arcWidth = (float)(line.xEnde);
                        float arcHeight = (float)(line.yEnde);
                        pea.Graphics.DrawArc(currentPen, line.xStart * this.scale, (float)this.Height - line.yStart * this.scale - arcHeight * this.scale, arcWidth * this.scale, arcHeight * this.scale, line.StartWinkel, line.EndWinkel);
                    }
                }
                // Areas at least as wide as they are tall get centred horizontal text. Taller ones
                // get vertical text centred on their midpoint, drawn through a Graphics from
                // CreateGraphics that is disposed right afterwards.
                if (this.ShowAreaLabels)
                {
                    foreach (DrawingPanel.Bereich bereich in this.areas)
                    {
                        float left = bereich.xStart * this.scale;
                        float bottom = (float)this.Height - bereich.yStart * this.scale;
                        float width = bereich.xBreite * this.scale;
                        float height = bereich.yHöhe * this.scale;
                        if (bereich.GelbAnzeigen)
                        {
                            pea.Graphics.FillRectangle(markedAreaBrush, left, bottom - height, width, height);
                        }
                        else
                        {
                            pea.Graphics.FillRectangle(areaBrush, left, bottom - height, width, height);
                        }
                        if (width >= height)
                        {
                            System.Drawing.RectangleF textRect = new System.Drawing.RectangleF(left, bottom - height, width, height);
                            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                            format.Alignment = System.Drawing.StringAlignment.Center;
                            format.LineAlignment = System.Drawing.StringAlignment.Center;
                            pea.Graphics.DrawString(bereich.KurzText, font, textBrush, textRect, format);
                        }
                        else
                        {
                            System.Drawing.Graphics graphics = this.CreateGraphics();
                            System.Drawing.StringFormat verticalFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DirectionVertical);
                            verticalFormat.Alignment = System.Drawing.StringAlignment.Center;
                            verticalFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                            graphics.DrawString(bereich.KurzText, font, textBrush, left + width / 2f, bottom - height / 2f, verticalFormat);
                            graphics.Dispose();
                        }
                    }
                }
                // The error icon is created once and kept out of overlayBoxes, so stale paints
                // never remove it. It is visible exactly when Document has at least one segment.
                if (this.errorIcon == null)
                {
                    this.errorIcon = new System.Windows.Forms.PictureBox();
                    this.errorIcon.BackColor = System.Drawing.Color.Transparent;
                    this.errorIcon.BackgroundImage = Core.Properties.Resources2.ArticleErrorIcon;
                    this.errorIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                    this.errorIcon.Location = new System.Drawing.Point(7, 7);
                    this.errorIcon.Size = new System.Drawing.Size(70, 80);
                    this.errorIcon.Cursor = System.Windows.Forms.Cursors.Help;
                    this.errorIcon.Click += new System.EventHandler(this.ErrorIcon_Click);
                    this.Controls.Add(this.errorIcon);
                }
                if (this.Document.Segments.Count != 0)
                {
                    this.errorIcon.Visible = true;
                }
                else
                {
                    this.errorIcon.Visible = false;
                }
                // Normal markers are 4 × 4, placed with their top-left one pixel left of and above
                // the point. They are skipped while dragging. A short selection's repaint, with
                // isDragging cleared and the overlays stale, recreates them; a real zoom creates
                // the zoomed markers instead.
                if (this.MeasureMode && !this.isDragging && overlayBoxesNeu)
                {
                    foreach (DrawingPanel.MessPunkt point in this.measurePoints)
                    {
                        int boxX = System.Convert.ToInt32(point.xPos * this.scale);
                        int boxY = System.Convert.ToInt32((float)this.Height - point.yPos * this.scale);
                        DrawingPanel.MessPunkt pointCopy = new DrawingPanel.MessPunkt(point.xPos, point.yPos);
                        System.Windows.Forms.PictureBox pointBox = new System.Windows.Forms.PictureBox();
                        pointBox.Location = new System.Drawing.Point(boxX - 1, boxY - 1);
                        pointBox.Size = new System.Drawing.Size(4, 4);
                        pointBox.Click += new System.EventHandler(this.MeasureBox_Click);
                        pointBox.BackColor = System.Drawing.Color.Red;
                        pointBox.Cursor = System.Windows.Forms.Cursors.Cross;
                        pointBox.MouseEnter += new System.EventHandler(this.MeasureBox_MouseEnter);
                        pointBox.MouseLeave += new System.EventHandler(this.MeasureBox_MouseLeave);
                        pointBox.Tag = pointCopy;
                        this.Controls.Add(pointBox);
                        this.overlayBoxes.Add(pointBox);
                    }
                }
                // Every normal paint clears isZoomed, including a repaint that follows a zoom.
                this.isZoomed = false;
            }
            // The selection rectangle is drawn last, on top of everything else, from the corners
            // sorted into left/right and top/bottom in panel pixels.
            if (this.isDragging)
            {
                int left = (this.dragStartX < this.dragEndX) ? this.dragStartX : this.dragEndX;
                int right = (this.dragStartX > this.dragEndX) ? this.dragStartX : this.dragEndX;
                int top = (this.dragStartY < this.dragEndY) ? this.dragStartY : this.dragEndY;
                int bottom = (this.dragStartY > this.dragEndY) ? this.dragStartY : this.dragEndY;
                pea.Graphics.DrawRectangle(pen, left, top, right - left, bottom - top);
            }
            pen.Dispose();
            markPen.Dispose();
            areaBrush.Dispose();
            markedAreaBrush.Dispose();
            textBrush.Dispose();
            font.Dispose();
            lastArticleBrush.Dispose();
        }

        /// <summary>
        /// Adds full-circle arcs for the board's drillings whose Orientation is AlignNone. Each
        /// such part is cast to BufferPanel, and the cast throws for any other type. The part's
        /// PositionY runs along world X and its PositionX along Z. Depths 10, 35 and 8 give a
        /// circle of that diameter centred on the part, and other depths draw nothing. Only depth
        /// 35 also adds the centre as a measure point. Example: depth 35 at part position (100, 40)
        /// on a board at (0, 0) gives lower-left corner (22.5, 82.5).
        /// </summary>
        private void AddDrillings(Panel3 Bauteil)
        {
            foreach (IBoardPart parameter in Bauteil.Drillings)
            {
                if (parameter.Orientation == Alignment.AlignNone)
                {
                    BufferPanel bufferPanel = (BufferPanel)parameter;
                    if (bufferPanel.Depth == 10)
                    {
                        this.lines.Add(new Linie(Bauteil, Bauteil.PositionX + bufferPanel.PositionY - 5, Bauteil.PositionZ + bufferPanel.PositionX - 5, 10, 10, 0, 360));
                    }
                    else if (bufferPanel.Depth == 35)
                    {
                        this.lines.Add(new Linie(Bauteil, Bauteil.PositionX + bufferPanel.PositionY - 17.5f, Bauteil.PositionZ + bufferPanel.PositionX - 17.5f, 35, 35, 0, 360));
                        this.measurePoints.Add(new MessPunkt(Bauteil.PositionX + bufferPanel.PositionY, Bauteil.PositionZ + bufferPanel.PositionX));
                    }
                    else if (bufferPanel.Depth == 8)
                    {
                        this.lines.Add(new Linie(Bauteil, Bauteil.PositionX + bufferPanel.PositionY - 4, Bauteil.PositionZ + bufferPanel.PositionX - 4, 8, 8, 0, 360));
                    }
                }
            }
        }

        /// <summary>
        /// Hover feedback for markers: blue while the pointer is over one, and red again when it
        /// leaves.
        /// </summary>
        private void MeasureBox_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pictureBox = (System.Windows.Forms.PictureBox)sender;
            pictureBox.BackColor = System.Drawing.Color.Blue;
        }

        private void MeasureBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = (System.Windows.Forms.PictureBox)sender;
            pictureBox.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Two-click distance measurement between markers. The exact type test keeps only clicks
        /// whose event args are MouseEventArgs, and only the left button counts.
        /// </summary>
        private void MeasureBox_Click(object sender, EventArgs e)
        {
            if (e.GetType() == typeof(MouseEventArgs))
            {
                MouseEventArgs mouseEventArgs = (MouseEventArgs)e;
                if (mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    PictureBox pictureBox = (System.Windows.Forms.PictureBox)sender;
                    if (this.firstMeasureBox == null)
                    {
                        this.firstMeasureBox = pictureBox;
                    }
                    DrawingPanel.MessPunkt messPunkt = (DrawingPanel.MessPunkt)pictureBox.Tag;
                    // The first click only stores its point. Setting red undoes the blue hover
                    // colour, so the chosen marker looks like the others.
                    if (this.awaitingFirstPoint)
                    {
                        this.firstMeasurePoint = messPunkt;
                        this.awaitingFirstPoint = false;
                        pictureBox.BackColor = System.Drawing.Color.Red;
                        return;
                    }
                    // Absolute axis distances are computed in double, then the straight distance.
                    // The diagonal line is added only when both deltas are non-zero, since
                    // otherwise the distance equals one of them. Example: (0,0) and (30,40) give X
                    // 30.0, Y 40.0 and a diagonal of 50.0, while (0,0) and (30,0) show only X 30.0
                    // and Y 0.0.
                    double deltaX = ((this.firstMeasurePoint.xPos < messPunkt.xPos) ? ((double)messPunkt.xPos - (double)this.firstMeasurePoint.xPos) : ((double)this.firstMeasurePoint.xPos - (double)messPunkt.xPos));
                    double deltaY = ((this.firstMeasurePoint.yPos < messPunkt.yPos) ? ((double)messPunkt.yPos - (double)this.firstMeasurePoint.yPos) : ((double)this.firstMeasurePoint.yPos - (double)messPunkt.yPos));
                    double distance = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                    string text = ((distance != deltaX && distance != deltaY) ? ("\n------------------\nX/Y Länge: " + distance.ToString("0.0")) : "");
                    // Measure mode ends after every measurement, and the rebuild runs before the
                    // message box, so the markers are already gone while the result is shown. The
                    // next measurement needs MeasureMode set again, followed by a rebuild.
                    this.MeasureMode = false;
                    this.awaitingFirstPoint = true;
                    this.BuildDrawing();
                    MessageBox.Show(string.Concat(new string[] { "X : ", deltaX.ToString("0.0"), "\nY : ", deltaY.ToString("0.0"), text }), "Abstand", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
