/*
 * Inserts two kinds of panel geometry: a 2D hole row and a 3D aluminium frame with its filling.
 * InsertAluFrame first checks the profile, colour and outline, and stops with false on any unknown
 * value. It then builds, per profile, the rectangles in which handle drillings are rejected and
 * tests the panel's drillings against them. It adds PartInfo warnings to the board for bad
 * drillings and for sizes out of range. Finally it creates four rotated profile pieces, draws the
 * inset lines on the panel's annotations and gets or creates the filling panel, which takes the
 * frame as a child. Only InsertHoleRow catches exceptions; both methods report problems through
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using graficInterface;

namespace Core
{
    public static partial class BufferCatalog
    {

        /// <summary>
        /// 2D-Methode zum Einfügen der Lochreihe
        /// </summary>

        public static bool InsertHoleRow(PanelPlacement placement)
        {
            // Any exception from the constructors below is turned into a message box that includes
            // the stack trace, and the method returns false instead of throwing.
            try
            {
                // A panel that is both hidden and marked gets a DrillRowAction instead of the two
                // BufferPanel entries. The object is not kept, so its effect must come from its
                // constructor.
                if (placement.Panel.IsHidden && placement.Panel.IsMarked)
                {
                    new DrillRowAction(placement);
                    return true;
                }

                // A hidden panel that is not marked skips both branches and still returns true,
                // without adding anything.
                float einfach_Lochabstand;
                float doppelt_Lochabstand;
                if (!placement.Panel.IsHidden)
                {
                    // Example: Breadth 300, OffsetX 20 and Panel.PositionY 50 give 300 + 20 - 50 =
                    // 270.
                    einfach_Lochabstand = placement.Breadth + placement.OffsetX - placement.Panel.PositionY;
                    // Uses a different formula from the first distance: Thickness 100, OffsetY 10
                    // and PositionY 40 give 100 - 10 - 40 = 50.
                    doppelt_Lochabstand = placement.Thickness - placement.OffsetY - placement.Panel.PositionY;

                    // Both entries share every argument except the second distance. Neither object
                    // is stored, so the constructors have to attach themselves to placement.Panel.
                    new BufferPanel(placement.Panel, placement.Length, einfach_Lochabstand, 10, 5, placement.OffsetZ, placement.Layer, 0,placement.Orientation);
                    new BufferPanel(placement.Panel, placement.Length, doppelt_Lochabstand, 10, 5, placement.OffsetZ, placement.Layer, 0, placement.Orientation);
                }

                return true;
            }
            catch (Exception ex)
            {
                // The caption names the method as it appears to users. The message shows the
                // exception text and the stack trace.
                System.Windows.Forms.MessageBox.Show("Fehler im Bereich Einfügen.Lochreihe()\n" + ex.Message + "\n" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 3D-Methode zum Einfügen des AluRahmens mit AluTürFüllung
        /// </summary>        
        public static bool InsertAluFrame(AluFrameBase aluFrame,string fillingId)
        {
            // Taken from the same panel as frame and ne below; all three names refer to
            // aluFrame.Panel.
            IPlacementItem board = aluFrame.Panel.Board;

            string farbe = "";
            // This piece is created before the profile, colour and outline checks below, so it
            // already exists when any of them returns false.
            new Piece(aluFrame.Panel,aluFrame);
            Panel3 ne = aluFrame.Panel;
            // Sets the frame's width and height for each known profile. Narrow and Wide share the
            // same width, and Wide and WideFlat share the same height. Any other mode stops the
            // insert.
            switch (aluFrame.Mode)
            {
                case AluProfile.Narrow:
                    aluFrame.FrameWidth = 20.6f;
                    aluFrame.FrameHeight = 19;
                    break;
                case AluProfile.Wide:
                    aluFrame.FrameWidth = 20.6f;
                    aluFrame.FrameHeight = 50;
                    break;
                case AluProfile.WideFlat:
                    aluFrame.FrameWidth = 20.2f;
                    aluFrame.FrameHeight = 50;
                    break;
                default:
                    System.Windows.Forms.MessageBox.Show("Das Profil \"" + aluFrame.Mode + "\" ist nicht bekannt, kann AluRahmen nicht einfügen", "Gekko3D",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }
            // Maps the hardware colour to the material name that is passed to the four profile
            // pieces later. Any other colour stops the insert with false.
            switch (aluFrame.Hardware)
            {
                case AluColor.Silver:
                    farbe = "silber"; break;
                case AluColor.StainlessLook:
                    farbe = "Edelstahl_Optik"; break;
                default:
                    System.Windows.Forms.MessageBox.Show("Das Farbe \"" + aluFrame.Hardware + "\" ist für AluRahmen nicht bekannt, kann AluRahmen nicht einfügen", "Gekko3D",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }

            // The outline for the mode is passed to every profile piece below. A null result is
            // treated like an unknown profile.
            aluFrame.Outline = Core.AluProfileShapes.GetOutline(aluFrame.Mode);
            if (aluFrame.Outline == null)
            {
                MessageBox.Show("Das Profil \"" + aluFrame.Mode + "\" ist nicht bekannt, kann AluRahmen nicht einfügen", "Gekko3D",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            #region Zuschnitt
            Panel3 frame = aluFrame.Panel;
            // Collects the areas in which a handle drilling is not allowed. Their X axis runs
            // along frame.Height and their Y axis along frame.Width, which matches the later
            // comparison of PositionY with X.
            List<Rectangle> verbotenBereiche = new List<Rectangle>();
            // Stays an empty rectangle for single glazing. The check that uses it is guarded by
            // the same flag, so the empty value is never tested.
            Rectangle fuellungBohrspiel = new Rectangle();
            // One warning object with empty code and name. Later hits overwrite its texts, and it
            // is added to the board only if a code was set.
            PartInfo fehler = new PartInfo("", "", new Vector3(frame.PositionX, frame.PositionY, frame.PositionZ), frame.Width, frame.Height, frame.Thickness, frame.Board.Description);


            bool einfacheVerglasung = false;
            // Checks the enum name as text. For example, Satinato_ESG contains "ESG" and counts as
            // single glazing, while Satinato_Float does not.
            if (aluFrame.AluFilling.ToString().Contains("ESG") || aluFrame.AluFilling.ToString().Contains("Acryl"))
            {
                einfacheVerglasung = true;
            }

            switch (aluFrame.Mode)
            {
                case AluProfile.Narrow:
                    {

                        // The three cases differ only in the constants. Wide and WideFlat use the
                        // same values, so both produce the same rectangles.
                        int breit_1, breit_2, p1, p1_breit, p2, p3, p4, p5,profil_breit;
                        breit_1 = (int)frame.Width;
                        breit_2 = (int)frame.Height;
                        p1 = 0;

                        // Worked example for Narrow with Width 400 and Height 600 (breit_1 400,
                        // breit_2 600): the outer strips are (0,0,5,400), (595,0,5,400),
                        // (5,0,590,5) and (5,395,590,5).
                        profil_breit = 5;
                        p1_breit = 11;
                        p2 = 30;
                        p3 = 30;
                        p4 = 10;
                        p5 = 20;



                        verbotenBereiche.Add(new Rectangle(p1, p1, profil_breit, breit_1));
                        verbotenBereiche.Add(new Rectangle(breit_2 - profil_breit, p1, profil_breit, breit_1));

                        verbotenBereiche.Add(new Rectangle(profil_breit, p1, breit_2 - 2 * profil_breit, profil_breit));
                        verbotenBereiche.Add(new Rectangle(profil_breit, breit_1 - profil_breit, breit_2 - 2 * profil_breit, profil_breit));


                        // The second ring sits between p1_breit and p2. In the same example these
                        // are (11,11,19,378), (570,11,19,378), (30,11,540,19) and (30,370,540,19).
                        verbotenBereiche.Add(new Rectangle(p1_breit, p1_breit, p2 - p1_breit, breit_1 - 2 * p1_breit));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p2, p1_breit, p2 - p1_breit, breit_1 - 2 * p1_breit));

                        verbotenBereiche.Add(new Rectangle(p2, p1_breit, breit_2 - 2 * p2, p2 - p1_breit));
                        verbotenBereiche.Add(new Rectangle(p2, breit_1 - p2, breit_2 - 2 * p2, p2 - p1_breit));

                        // Adds two squares of side p5, centred near each corner and mirrored
                        // across the diagonal. In the Narrow example the first two are
                        // (20,0,20,20) and (0,20,20,20), and the right-hand ones are placed from
                        // breit_2.
                        verbotenBereiche.Add(new Rectangle(p3 - p5 / 2, p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p4 - p5 / 2, p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p4 - p5 / 2, breit_1 - p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p3 - p5 / 2, breit_1 - p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p3 - p5 / 2, breit_1 - p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p4 - p5 / 2, breit_1 - p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p4 - p5 / 2, p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p3 - p5 / 2, p4 - p5 / 2, p5, p5));

                        // For glazing other than ESG or Acryl, the inner field inside p2 is marked
                        // as well; in the Narrow example it is (30,30,540,340).
                        if (!einfacheVerglasung)
                        {
                            fuellungBohrspiel = new Rectangle(p2, p2, breit_2 - 2 * p2, breit_1 - 2 * p2);
                        }

                        break;
                    }

                case AluProfile.Wide:
                    {

                        int breit_1, breit_2, p1, p1_breit, p2, p3, p4, p5,profil_breit;
                        breit_1 = (int)frame.Width;
                        breit_2 = (int)frame.Height;
                        p1 = 0;

                        // Example with Width 800 and Height 1000: the second ring starts at 42,
                        // the inner field becomes (65,65,870,670), and the first corner square
                        // lands at (35,15,20,20).
                        profil_breit = 15;
                        p1_breit = 42;
                        p2 = 65;
                        p3 = 45;
                        p4 = 25;
                        p5 = 20;

                        verbotenBereiche.Add(new Rectangle(p1, p1, profil_breit, breit_1));
                        verbotenBereiche.Add(new Rectangle(breit_2 - profil_breit, p1, profil_breit, breit_1));

                        verbotenBereiche.Add(new Rectangle(profil_breit, p1, breit_2 - 2 * profil_breit, profil_breit));
                        verbotenBereiche.Add(new Rectangle(profil_breit, breit_1 - profil_breit, breit_2 - 2 * profil_breit, profil_breit));


                        verbotenBereiche.Add(new Rectangle(p1_breit, p1_breit, p2 - p1_breit, breit_1 - 2 * p1_breit));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p2, p1_breit, p2 - p1_breit, breit_1 - 2 * p1_breit));

                        verbotenBereiche.Add(new Rectangle(p2, p1_breit, breit_2 - 2 * p2, p2 - p1_breit));
                        verbotenBereiche.Add(new Rectangle(p2, breit_1 - p2, breit_2 - 2 * p2, p2 - p1_breit));

                        verbotenBereiche.Add(new Rectangle(p3 - p5 / 2, p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p4 - p5 / 2, p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p4 - p5 / 2, breit_1 - p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p3 - p5 / 2, breit_1 - p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p3 - p5 / 2, breit_1 - p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p4 - p5 / 2, breit_1 - p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p4 - p5 / 2, p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p3 - p5 / 2, p4 - p5 / 2, p5, p5));

                        if (!einfacheVerglasung)
                        {
                            fuellungBohrspiel = new Rectangle(p2, p2, breit_2 - 2 * p2, breit_1 - 2 * p2);
                        }

                        break;
                    }

                case AluProfile.WideFlat:
                    {

                        int breit_1, breit_2, p1, p1_breit, p2, p3, p4, p5,profil_breit;
                        breit_1 = (int)frame.Width;
                        breit_2 = (int)frame.Height;
                        p1 = 0;

                        profil_breit = 15;
                        p1_breit = 42;
                        p2 = 65;
                        p3 = 45;
                        p4 = 25;
                        p5 = 20;


                        verbotenBereiche.Add(new Rectangle(p1, p1, profil_breit, breit_1));
                        verbotenBereiche.Add(new Rectangle(breit_2 - profil_breit, p1, profil_breit, breit_1));

                        verbotenBereiche.Add(new Rectangle(profil_breit, p1, breit_2 - 2 * profil_breit, profil_breit));
                        verbotenBereiche.Add(new Rectangle(profil_breit, breit_1 - profil_breit, breit_2 - 2 * profil_breit, profil_breit));


                        verbotenBereiche.Add(new Rectangle(p1_breit, p1_breit, p2 - p1_breit, breit_1 - 2 * p1_breit));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p2, p1_breit, p2 - p1_breit, breit_1 - 2 * p1_breit));

                        verbotenBereiche.Add(new Rectangle(p2, p1_breit, breit_2 - 2 * p2, p2 - p1_breit));
                        verbotenBereiche.Add(new Rectangle(p2, breit_1 - p2, breit_2 - 2 * p2, p2 - p1_breit));

                        verbotenBereiche.Add(new Rectangle(p3 - p5 / 2, p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p4 - p5 / 2, p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p4 - p5 / 2, breit_1 - p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(p3 - p5 / 2, breit_1 - p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p3 - p5 / 2, breit_1 - p4 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p4 - p5 / 2, breit_1 - p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p4 - p5 / 2, p3 - p5 / 2, p5, p5));
                        verbotenBereiche.Add(new Rectangle(breit_2 - p3 - p5 / 2, p4 - p5 / 2, p5, p5));


                        if (!einfacheVerglasung)
                        {
                            fuellungBohrspiel = new Rectangle(p2, p2, breit_2 - 2 * p2, breit_1 - 2 * p2);
                        }
                        break;
                    }

                // Shows a message and leaves both areas empty, so no drilling is rejected for such
                // a mode.
                default:
                    MessageBox.Show("Aluprofil nicht bekannt");
                    break;
            }



            // Only drillings whose runtime type is exactly BufferPanel are checked. Subclasses
            // fail the GetType comparison.
            foreach (var bohrung in frame.Drillings)
            {

                if (bohrung.GetType() == typeof(BufferPanel))
                {
                    var konstr = (BufferPanel)(object)bohrung;

                    // Only entries whose Depth is exactly 5 count as handle drillings here; other
                    // depths are never tested.
                    if (konstr.Depth == 5)
                    {
                        foreach (var rect in verbotenBereiche)
                        {
                            // The bounds are inclusive on both sides, so a drilling that lies
                            // exactly on a rectangle edge is rejected. Several hits just overwrite
                            // the same texts.
                            if (konstr.PositionY >= rect.X && konstr.PositionY <= rect.X + rect.Width && konstr.PositionX >= rect.Y && konstr.PositionX <= rect.Y + rect.Height)
                            {
                                fehler.Code = "Griffbohrung an dieser Profilstelle nicht möglich";
                                fehler.Name = "Die Griffbohrung kann an dieser Profilstelle nicht ausgeführt werden, bitte den Griff versetzen";
                            }
                        }


                        // Runs after the loop over the rectangles, so a hit in the inner field
                        // replaces an earlier profile warning with the glass-only message.
                        if (!einfacheVerglasung && konstr.PositionY >= fuellungBohrspiel.X && konstr.PositionY <= fuellungBohrspiel.X + fuellungBohrspiel.Width && konstr.PositionX >= fuellungBohrspiel.Y && konstr.PositionX <= fuellungBohrspiel.Y + fuellungBohrspiel.Height)
                        {
                            fehler.Code = "Griffbohrung nur in Floatglas-Füllung nicht möglich";
                            fehler.Name = "Eine Griffbohrung nur im Glas, ist nur bei Füllungen aus ESG oder Acryl möglich";
                        }
                    }

                }

            }
            // At most one drilling warning is added per call, however many drillings failed.
            if (fehler.Code != "")
            {
                frame.Board.Segments.Add(fehler);
            }

            // Sorts the two sides so the limits work in either orientation: the longer side is
            // checked against 2500 and the shorter against 600.
            var zwei = frame.Height > frame.Width ? frame.Height : frame.Width;
            var zwei1 = frame.Height > frame.Width ? frame.Width : frame.Height;
            // Example: 2000 x 700 fails because the short side 700 exceeds 600. A 3000 x 100 frame
            // gets both this warning and the one below.
            if (zwei > 2500 || zwei1 > 600)
            {
                board.Segments.Add(new PartInfo("Alurahmen zu groß", "Der Alurahmen hat das maximale Maß von 2500 x 600 mm überschritten", new Vector3(ne.PositionX, ne.PositionY, ne.PositionZ), ne.Width, ne.Height, ne.Thickness, ne.Board.Description));
            }
            // The lower limit of 120 applies to both sides, so either side under 120 adds the
            // warning.
            if (zwei < 120 || zwei1 < 120)
            {
                board.Segments.Add(new PartInfo("Alurahmen zu klein", "Der Alurahmen hat das minimale Maß von 120 x 120 mm unterschritten", new Vector3(ne.PositionX, ne.PositionY, ne.PositionZ), ne.Width, ne.Height, ne.Thickness, ne.Board.Description));
            }
            #endregion

            #region Aludrehteile wo nötig
            // Places one piece at each corner, rotated by 0, 180, 270 and 90. The pieces at the 0
            // and 180 corners span Width, and the other two span Height. All four use the colour
            // from the hardware switch and the same -45 and 45 values.
            new Piece(ne, "", farbe, new Vector3(0, 0, 0), new Vector3(0, 0, 0), ne.Width, aluFrame.Outline, 0, -45, 0, 45);
            new Piece(ne, "", farbe, new Vector3(ne.Width, ne.Height, 0), new Vector3(180, 0, 0), ne.Width, aluFrame.Outline, 0, -45, 0, 45);
            new Piece(ne, "", farbe, new Vector3(ne.Width, 0, 0), new Vector3(270, 0, 0), ne.Height, aluFrame.Outline, 0, -45, 0, 45);
            new Piece(ne, "", farbe, new Vector3(0, ne.Height, 0), new Vector3(90, 0, 0), ne.Height, aluFrame.Outline, 0, -45, 0, 45);
            #endregion

            #region AluRahmen

            // Offsets at which inset rectangles are drawn: one for Narrow and two for the other
            // profiles. An unknown mode would leave the list empty, and then no lines are drawn.
            List<float> schweissstellen = new List<float>();
            switch (aluFrame.Mode)
            {
                case AluProfile.Narrow:
                    schweissstellen.Add(19);
                    break;
                case AluProfile.Wide:
                    schweissstellen.Add(50);
                    schweissstellen.Add(8);
                    break;
                case AluProfile.WideFlat:
                    schweissstellen.Add(50);
                    schweissstellen.Add(2);
                    break;
            }

            // The first coordinate runs from 0 to ne.Height and the second from 0 to ne.Width. For
            // offset s, the four lines run through (s,s), (Height-s,s), (Height-s,Width-s) and
            // (s,Width-s).
            for (int i = 0; i < schweissstellen.Count; i++)
            {
                float schweissstelle = schweissstellen[i];

                ne.annotations.Lines.Add(new DrawingPanel.Linie(ne, schweissstelle, schweissstelle, ne.Height - schweissstelle, schweissstelle));
                ne.annotations.Lines.Add(new DrawingPanel.Linie(ne, ne.Height - schweissstelle, schweissstelle, ne.Height - schweissstelle, ne.Width - schweissstelle));
                ne.annotations.Lines.Add(new DrawingPanel.Linie(ne, ne.Height - schweissstelle, ne.Width - schweissstelle, schweissstelle, ne.Width - schweissstelle));
                ne.annotations.Lines.Add(new DrawingPanel.Linie(ne, schweissstelle, ne.Width - schweissstelle, schweissstelle, schweissstelle));
                // Only the first offset gets corner diagonals. For Wide, the diagonals run from
                // the panel corners to the rectangle inset by 50, and the rectangle inset by 8 has
                // none. The order of the list entries therefore matters.
                if (i == 0)
                {
                    ne.annotations.Lines.Add(new DrawingPanel.Linie(ne, 0, 0, schweissstelle, schweissstelle));
                    ne.annotations.Lines.Add(new DrawingPanel.Linie(ne, ne.Height, 0, ne.Height - schweissstelle, schweissstelle));
                    ne.annotations.Lines.Add(new DrawingPanel.Linie(ne, ne.Height, ne.Width, ne.Height - schweissstelle, ne.Width - schweissstelle));
                    ne.annotations.Lines.Add(new DrawingPanel.Linie(ne, 0, ne.Width, schweissstelle, ne.Width - schweissstelle));
                }

            }


            #endregion

            #region AluTürFüllung

            // "glas" stays as the group for any filling without its own case. Both Satinato values
            // share one group.
            string gruppe = "glas";
            switch (aluFrame.AluFilling)
            {
                case FüllungAluFront.Satinato_Float:
                    gruppe = "SATINATO";
                    break;
                case FüllungAluFront.Satinato_ESG:
                    gruppe = "SATINATO";
                    break;
                case FüllungAluFront.Spiegel:
                    gruppe = "SPIEGEL";
                    break;
                case FüllungAluFront.Lacobel_RAL9010_SoftWhite:
                    gruppe = "LACOBEL_RAL9010";
                    break;
                case FüllungAluFront.Lacobel_RAL9005_BlackClassic:
                    gruppe = "LACOBEL_RAL9005";
                    break;
                case FüllungAluFront.Lacobel_RAL9006_MetalGrey:
                    gruppe = "LACOBEL_RAL9006";
                    break;
                case FüllungAluFront.Lacobel_RAL7035_ClassicGrey:
                    gruppe = "LACOBEL_RAL7035";
                    break;
                case FüllungAluFront.Lacobel_RAL3004_DarkRed:
                    gruppe = "LACOBEL_RAL3004";
                    break;
                case FüllungAluFront.Lacobel_REF5001_BluePatrol:
                    gruppe = "LACOBEL_REF5001";
                    break;
                case FüllungAluFront.Lacobel_REF1604_PastelGreen:
                    gruppe = "LACOBEL_REF1604";
                    break;
                case FüllungAluFront.Lacobel_RAL2001_ClassicOrange:
                    gruppe = "LACOBEL_RAL2001";
                    break;
                case FüllungAluFront.Lacobel_REF1603_BluePastel:
                    gruppe = "LACOBEL_REF1603";
                    break;
                case FüllungAluFront.Lacobel_REF1164_LuminousGreen:
                    gruppe = "LACOBEL_REF1164";
                    break;
                case FüllungAluFront.Lacobel_REF1586_LuminousRed:
                    gruppe = "LACOBEL_REF1586";
                    break;
                case FüllungAluFront.Lacobel_RAL1015_BeigeLight:
                    gruppe = "LACOBEL_RAL1015";
                    break;
                case FüllungAluFront.Lacobel_REF1014_BeigeClassic:
                    gruppe = "LACOBEL_REF1014";
                    break;
                case FüllungAluFront.Lacobel_REF1236_BrownLight:
                    gruppe = "LACOBEL_REF1236";
                    break;
                case FüllungAluFront.Lacobel_REF7013_BrownNatural:
                    gruppe = "LACOBEL_REF7013";
                    break;
                case FüllungAluFront.Lacobel_REF7016_AnthraciteAut:
                    gruppe = "LACOBEL_REF7016";
                    break;
                case FüllungAluFront.Lacobel_REF8017_BrownDark:
                    gruppe = "LACOBEL_REF8017";
                    break;
                case FüllungAluFront.LacobelOptiWhite_REF0627_Taube:
                    gruppe = "LACOBEL_REF0627";
                    break;
                case FüllungAluFront.LacobelOptiWhite_RAL1013_PearlWhite:
                    gruppe = "LACOBEL_RAL1013";
                    break;
                case FüllungAluFront.LacobelOptiWhite_REF7000_BlueShadow:
                    gruppe = "LACOBEL_REF7000";
                    break;
                case FüllungAluFront.LacobelOptiWhite_REF1023_YellowRich:
                    gruppe = "LACOBEL_REF1023";
                    break;
                case FüllungAluFront.LacobelOptiWhite_RAL9003_Optiwhite:
                    gruppe = "LACOBEL_RAL9003";
                    break;
                default:
                    break;
            }
            // The same style object is used both as the display item's style and for all four
            // edges of the filling.
            var zargenmaterial = new ItemStyle(2, 23, "", gruppe, true);
            var platteFuellung = new DisplayItem(3000, 1500, 4, "", gruppe, false, zargenmaterial);

            // Example: a 400 x 600 frame gives a 395 x 595 filling shifted by 2.5 in X and Z,
            // which leaves an equal margin on each side. The Y shift is 0 for WideFlat and 2 for
            // the other profiles.
            var fuellung = Panel3.GetOrCreate(frame.Board, "AluTürFüllung", fillingId, frame.Width-5, frame.Height-5, platteFuellung, false,
                zargenmaterial, zargenmaterial, zargenmaterial, zargenmaterial, new Vector3(frame.PositionX + 2.5f, frame.PositionY + (((aluFrame.Mode == AluProfile.WideFlat) ? 0 : 2)), frame.PositionZ + 2.5f), Panel3.FrontOrientation);

            // The filling cannot be selected and is marked as inserted, and the frame panel is
            // added to its child list.
            fuellung.IsSelectable = false;
            fuellung.Joint = SurfaceKind.Inserted;
            // Creates the child list only when it is missing, so children that are already in it
            // are kept.
            if (fuellung.children == null)
            {
                fuellung.children = new List<Panel3>();
            }
            fuellung.children.Add(frame);

            #endregion


            // Warnings about drillings or size do not change the result. Only the three checks
            // near the top return false.
            return true;

        }



    }
}
