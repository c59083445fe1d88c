/*
 * Adds fitting hardware to Panel3 boards. AddCabinetHinges fits a cabinet hanger to a back panel
 * and an adjoining side. AddDoorHingeStraps places hinge straps and mounting plates across the
 * joint between a door and a neighbouring fixed panel. Both gather every failed check into one
 * message string, show it in a MessageBox and return false before any part is created. Parts are
 * made with new Piece and new BufferPanel on a target panel. Their positions come from world
 * PositionX/Y/Z values minus that panel's own position, so each describes a spot on that panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using graficInterface;

namespace Core
{
    /// <summary>
    /// Stellt die Module für das Einfügen von verschiedenen Schranktypen bereit
    /// </summary>
    public static partial class BufferCatalog
    {
        /// <summary>
        /// Fügt einen SchrankAufhänger-Schrank ein
        /// </summary>
        /// <param name="backPanel"> Die Rückwand des Schrankes </param>
        /// <param name="sidePanel"> Eine Seite des Schrankes </param>
        /// <param name="hangerType"> Der Aufhängertyp </param>
        /// <param name="hangerHeight"> Die Höhe des Aufhängers von der Standbeene aus </param>
        public static bool AddCabinetHinges(Panel3 backPanel, Panel3 sidePanel, SchrankAufhängerTyp hangerType, float hangerHeight)
        {
            // Messages are appended rather than returned at the first problem, so a back panel and
            // side that are both rotated wrong appear in one box.
            string errors = "";
            if (backPanel.RotationX != Panel3.FrontOrientation.X
                || backPanel.RotationY != Panel3.FrontOrientation.Y
                || backPanel.RotationZ != Panel3.FrontOrientation.Z)
            {
                errors += "\nDie Rückwand hat eine untypische Rotation auf!\n";
            }
            if (sidePanel.RotationX != Panel3.SideOrientation.X
                || sidePanel.RotationY != Panel3.SideOrientation.Y
                || sidePanel.RotationZ != Panel3.SideOrientation.Z)
            {
                errors += "\nDie Seite hat eine untypische Rotation auf!\n";
            }
            if (errors != "")
            {
                System.Windows.Forms.MessageBox.Show("Allgemeiner Fehler in Modul Einfügen.SchrankAufhänger\n\n" + errors);
                return false;
            }

            // The side counts as left when its PositionX is at or before the middle of the back
            // panel, whose Height runs along X. Example: a back panel at X 0 with Height 800 has
            // its middle at 400, so a side at X 19 is left and a side at X 800 is right.
            bool sideIsLeft = backPanel.PositionX + backPanel.Height / 2 < sidePanel.PositionX ? false : true;
            float hangerOffset;
            if (sideIsLeft)
            {
                // For a left side, the offset runs from the back panel's start to the side's
                // PositionX. For a right side, it runs from the side's PositionX minus Thickness
                // to the back panel's far end. Example: a back panel from 0 to 800 with sides at
                // 19 and 800, each 19 thick, gives 19 either way.
                hangerOffset = sidePanel.PositionX - backPanel.PositionX;
            }
            else
            {
                hangerOffset = backPanel.PositionX + backPanel.Height - (sidePanel.PositionX - sidePanel.Thickness);
            }
            // This is the back panel's positive-Y face. The side's buffer below is placed 5 beyond
            // it, converted into the side's own frame by subtracting sidePanel.PositionY.
            float backSurfaceY = backPanel.PositionY + backPanel.Thickness;


            #region SAH215
            if (hangerType == SchrankAufhängerTyp.SAH215)
            {
                if (sideIsLeft)
                {
                    // hangerHeight counts from the standing plane, so subtracting the panel's
                    // PositionZ turns it into a distance along that panel. The two buffers sit 110
                    // and 120 below that point, and the back-panel buffer lies 19 further in than
                    // hangerOffset.
                    new BufferPanel(backPanel, (hangerHeight - backPanel.PositionZ -110), hangerOffset + 19, -1, 15, 2, 50, 0, Side.Opposite);

                    new BufferPanel(sidePanel, (hangerHeight - sidePanel.PositionZ -120), (backSurfaceY + 5 - sidePanel.PositionY), 13, 10, 3, 32, 0, Side.Standard);

                    new Piece(backPanel, "SAH215", "SAH215LI", "silber", new Vector3(hangerHeight - backPanel.PositionZ, hangerOffset, backPanel.Thickness), 
                                                            new Vector3(0, 0, 180));		
                }
                else
                {
                    // The right-hand variant mirrors the back-panel positions across its Height,
                    // uses the RE article and passes Side.Opposite for the side's buffer. The side
                    // buffer's coordinates are the same as in the left case.
                    new BufferPanel(backPanel, (hangerHeight - backPanel.PositionZ -110), backPanel.Height - (hangerOffset + 19), -1, 15, 2, 50, 0, Side.Opposite);
                   
                    new BufferPanel(sidePanel, (hangerHeight - sidePanel.PositionZ -120), (backSurfaceY + 5 - sidePanel.PositionY), 13, 10, 3, 32, 0, Side.Opposite);
                    new Piece(backPanel, "SAH215", "SAH215RE", "silber", new Vector3(hangerHeight - backPanel.PositionZ, backPanel.Height - hangerOffset, backPanel.Thickness),
                                                            new Vector3(0, 0, 180));     
                }


                // The caps and the rail are added once per call for either hand, with default
                // position and rotation vectors.
                new Piece(backPanel, "SAH215Kappe15weiss", "", "", new Vector3(), new Vector3());
                new Piece(backPanel, "SAH215Kappe15weiss", "", "", new Vector3(), new Vector3());

                new Piece(backPanel, "SAH215Kappe15silber", "", "", new Vector3(), new Vector3());
                new Piece(backPanel, "SAH215Kappe15silber", "", "", new Vector3(), new Vector3());
                new Piece(backPanel, "AufhängeSchieneTypL", "", "", new Vector3(), new Vector3());

                return true;
            }
            #endregion

            else
            {
                // Any hanger type other than SAH215 shows this message and falls through to return
                // false without creating parts.
                System.Windows.Forms.MessageBox.Show("Fehler in Modul Einfügen.SchrankAufhänger\n\nDer SchrankAufhängerTyp kann " +
                                                        "nicht zugeordnet werden");
            }
            return false;
        }

        /// <summary>
        /// Fügt Stollenbänder in Schränke, Fronten und Scheuerleisten ein.
        /// </summary>
        /// <param name="door">Die Seite in der die Stollenbänder eingefügt werden sollen</param>
        /// <param name="fixedPanel">Eine zweite Seite, die Angrenzt und verbunden werden kann</param>
        /// <param name="side">Bestimmt die Band-Aufnahme. Von der Rückwand oder der Fronte aus.</param>
        /// <param name="hingeSides">Gibt an welche Seite die Stollenbänder enthalten soll. Links, Rechts oder beide</param>
        /// <param name="startDistance">Der Abstand des Ersten Stollenbändes zum Anfang der Frontseite</param>
        /// <param name="endDistance">Der Abstand des Ersten Stollenbändes zum Ende der Frontseite</param>
        /// <returns>false wenn nicht erfolgreich</returns>
        public static bool AddDoorHingeStraps(Panel3 door, Panel3 fixedPanel, Side side, string hingeSides, float startDistance, float endDistance, bool sensysDoor, bool sensysPanel, bool aluProfile)
        {

            //Erste Prüfungen für fehlerhafte Eingabe
            #region Prüfungen

            Panel3 leftPanel;
            Panel3 rightPanel;

            //Sortieren
            if (fixedPanel.PositionX < door.PositionX)
            {
                // Sorting by PositionX decides which panel later carries the straps and which the
                // plates. If both share an X, the door becomes leftPanel.
                leftPanel = fixedPanel;
                rightPanel = door;
            }
            else
            {
                leftPanel = door;
                rightPanel = fixedPanel;
            }

            // Index 0 of the result holds positions for the left panel and index 1 for the right.
            // Which list feeds the straps and which the plates depends on whether the door is left
            // or right.
            List<float>[] positions = LinearDivision.ComputeFittingPositions(leftPanel.PositionZ, leftPanel.PositionZ + leftPanel.Width,
                                        rightPanel.PositionZ, rightPanel.PositionZ + rightPanel.Width, hingeSides, startDistance, endDistance);
            List<float> leftPositions = positions[0];
            List<float> rightPositions = positions[1];

            // Height runs along X for front-oriented panels, so this is the clear joint between
            // the left panel's far edge and the right panel's start. Example: left at X 0 with
            // Height 500 and right at X 503 give a gap of 3.
            float gap = rightPanel.PositionX - leftPanel.PositionX - leftPanel.Height;

            float length = 0;
            float start = 0;
            float end = 0;

            // start becomes the higher of the two lower Z edges and end the lower of the two upper
            // edges, so the range covers only where both panels overlap. The equality branches
            // give the same result as their neighbours. Example: Z 100 to 1900 and Z 80 to 2000
            // give 100 to 1900, and edge distances of 100 each shrink that to 200 to 1800, a
            // length of 1600.
            if (leftPanel.PositionZ == rightPanel.PositionZ)
            {
                start = leftPanel.PositionZ;
            }
            else if (leftPanel.PositionZ > rightPanel.PositionZ)
            {
                start = leftPanel.PositionZ;
            }
            else
            {
                start = rightPanel.PositionZ;
            }


            if (leftPanel.PositionZ + leftPanel.Width == rightPanel.PositionZ + rightPanel.Width)
            {
                end = leftPanel.PositionZ + leftPanel.Width;
            }
            else if (leftPanel.PositionZ + leftPanel.Width < rightPanel.PositionZ + rightPanel.Width)
            {
                end = leftPanel.PositionZ + leftPanel.Width;
            }
            else
            {
                end = rightPanel.PositionZ + rightPanel.Width;
            }

            //Anpassen an Rand Abstände

            start += startDistance;
            end -= endDistance;

            // Computed ahead of the checks because they reject a length under 200. A negative
            // length from panels that do not overlap in Z fails the same check.
            length = end - start;



            string errors = "";

            if (door.RotationX != Panel3.FrontOrientation.X
                || door.RotationY != Panel3.FrontOrientation.Y
                || door.RotationZ != Panel3.FrontOrientation.Z)
            {
                errors += "Die Rotation der Front \"Mit Topfbändern\" ist falsch\n";
            }

            if (fixedPanel.RotationX != Panel3.FrontOrientation.X
                || fixedPanel.RotationY != Panel3.FrontOrientation.Y
                || fixedPanel.RotationZ != Panel3.FrontOrientation.Z)
            {
                errors += "Die Rotation der Front \"Mit Kreuzplatten\" ist falsch\n";
            }

            // The joint must lie between 2 and 5 inclusive, so 1.9 or 5.1 is rejected.
            if (gap < 2 || gap > 5)
            {
                errors += "Die Fuge zwischen den Fronten liegt mit " + gap + " mm ausserhalb des Bereichs\n";
            }

            if (fixedPanel.Height < 100)
            {
                errors += "Die feste Blende muss mindestens 100mm breit sein\n";
            }

            if (door.Height < 100)
            {
                errors += "Die Tür muss mindestens 100mm breit sein\n";
            }

            if (length < 200)
            {
                errors += "Die Länge auf der die Stollenbänder gesetzt werden soll ist mit " + length + " zu kurz,\n"
                            + "benötigt werden mind. 200 mm\n";
            }

            // The positive-Y faces (PositionY + Thickness) of the two panels may differ by at most
            // 0.5 in either direction.
            if ((leftPanel.PositionY + leftPanel.Thickness) - (rightPanel.PositionY + rightPanel.Thickness) < -0.5
                || (leftPanel.PositionY + leftPanel.Thickness) - (rightPanel.PositionY + rightPanel.Thickness) > 0.5)
            {
                errors += "Die feste Blende und die Tür liegen nich in einer Flucht\n";
            }


            if (errors != "")
            {
                System.Windows.Forms.MessageBox.Show("Die Stollenbänder können nicht eingefügt werden!\n\n" + errors);
                return false;
            }
            #endregion Prüfungen

            float collisionLength = 120;		//unbelastet 240mm, belastet 120mm!!!!
            float lidDepth = 50;		//Deckeltiefe
            float lidThickness = 70;		// Deckeldicke

            // The plain strap and plate articles are the default. If sensysDoor or sensysPanel is
            // set, the plate changes and the strap depends on aluProfile. With neither flag set,
            // aluProfile leaves the names unchanged and only adds the screw pieces further down.
            string strapArticle = "STB95W90";
            string plateArticle = "MP50";

            if (sensysDoor || sensysPanel)
            {
                if (!aluProfile)
                {
                    strapArticle = "STB95W90_Sensys";
                    plateArticle = "MP30_Sensys";
                }
                else
                {
                    strapArticle = "STBALU50W90_Sensys";
                    plateArticle = "MP30_Sensys";
                }
            }



            #region Platten ist Links
            // Door on the left: the straps go on the door's right edge and the plates on the fixed
            // panel to its right.
            if (leftPanel == door)
            {
                //Stollenbänder
                foreach (float strapPosition in leftPositions)
                {
                    float position = strapPosition;

                    // The standard side mounts the strap at Z 0 of the panel, turned 180° about Z.
                    // The other side mounts it at the panel's Thickness and also turns it 180°
                    // about Y. The collision space is centred at the left panel's right edge in X
                    // and half the lid depth below PositionY or above PositionY + Thickness in Y.
                    // In Z it sits at the left panel's PositionZ plus the strap position, and its
                    // extents are passed as halved lengths.
                    if (side == Side.Standard)
                    {
                        //Band R
                        Piece strap = new Piece(leftPanel, strapArticle, "STB95W90", "silber",
                            new Vector3(position, leftPanel.Height - 3, 0),
                            new Vector3(0, 0, 180));
                        leftPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, strap,
                                                "Stollenband",
                                                new Vector3(leftPanel.PositionX + leftPanel.Height, leftPanel.PositionY
                                                                - lidDepth / 2, (leftPanel.PositionZ + position)),
                                                new Vector3(collisionLength / 2, lidDepth / 2, lidThickness / 2)));
                    }
                    else
                    {
                        //Band L
                        Piece strap = new Piece(leftPanel, strapArticle, "STB95W90", "silber",
                            new Vector3(position, leftPanel.Height - 3, leftPanel.Thickness),
                            new Vector3(0, 180, 180));
                        leftPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, strap,
                                                "Stollenband",
                                                new Vector3(leftPanel.PositionX + leftPanel.Height, leftPanel.PositionY
                                                                + leftPanel.Thickness + lidDepth / 2,
                                                        (leftPanel.PositionZ + position)),
                                                new Vector3(collisionLength / 2, lidDepth / 2, lidThickness / 2)));
                    }

                    //Stolli Abschauber
                    new BufferPanel(leftPanel, position, leftPanel.Height - 20.5f, 14, 35, 1, 0, 0, side);
                    // Each strap gets three buffers: one at the strap position, 20.5 in from the
                    // door's right edge, and two 26 on either side of it along the edge, a further
                    // 5.5 in.
                    new BufferPanel(leftPanel, (position - 26), leftPanel.Height - 20.5f - 5.5f, 12, 10, 1, 0, 0, side);
                    new BufferPanel(leftPanel, (position + 26), leftPanel.Height - 20.5f - 5.5f, 12, 10, 1, 0, 0, side);



                    //TB-ALU 50x20 Einfügen
                    if (aluProfile)
                    {
                        // With aluProfile set, two screw pieces are added per strap position,
                        // whatever the other flags are.
                        new Piece(leftPanel, "TBALU_Schraube", "", "", new Vector3(),
                            new Vector3());
                        new Piece(leftPanel, "TBALU_Schraube", "", "", new Vector3(),
                            new Vector3());
                    }
                }



                //Kreuzplatte
                float plateOffset = 28 - gap - 3;


                // plateOffset shrinks as the joint grows: a gap of 3 gives 28 − 3 − 3 = 22, or
                // 38.5 − 3 − 3 = 32.5 when sensysDoor is set. sensysPanel alone does not change
                // it.
                if (sensysDoor)
                {
                    plateOffset = 38.5f - gap - 3;
                }


                foreach (float platePosition in rightPositions)
                {
                    float position = platePosition;

                    if (side == Side.Standard)
                    {
                        // The plate sits at plateOffset − 37 across the fixed panel, which is −15
                        // for a gap of 3, a negative value beyond its left edge toward the door.
                        // Its buffer sits at plateOffset, 16 before the position along the edge.
                        new Piece(fixedPanel, plateArticle, "MP50", "silber", new Vector3(position, -37 + plateOffset, 0), new Vector3(0, 0, 90));
                    }
                    else
                    {
                        new Piece(fixedPanel, plateArticle, "MP50", "silber", new Vector3(position, -37 + plateOffset, leftPanel.Thickness),
                                                            new Vector3(0, 180, -90));
                    }
                    new BufferPanel(fixedPanel, (position - 16), plateOffset, 15, 5, 2, 32, 0, side);

                }
            }
            #endregion


            #region Platten sind rechts
            else
            {

                // Door on the right: the straps take positions from the right list and sit 3 from
                // the door's left edge, with no turn about Z. The plates go on the left fixed
                // panel. In both branches the collision space is added to the left panel's Board
                // and centred at its right edge in X.
                foreach (float strapPosition in rightPositions)
                {
                    float position = strapPosition;

                    if (side == Side.Standard)
                    {
                        Piece strap = new Piece(rightPanel, strapArticle, "STB95W90", "silber",
                                                        new Vector3(position, 3, 0),
                                                        new Vector3(0, 0, 0));
                        leftPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, strap,
                                                "Stollenband",
                                                new Vector3(leftPanel.PositionX + leftPanel.Height, leftPanel.PositionY
                                                                - lidDepth / 2,
                                                        (leftPanel.PositionZ + position)),
                                                new Vector3(collisionLength / 2, lidDepth / 2, lidThickness / 2)));
                    }
                    else
                    {
                        Piece strap = new Piece(rightPanel, strapArticle, "STB95W90", "silber",
                                                new Vector3(position, 3, rightPanel.Thickness),
                                                new Vector3(0, 180, 0));
                        leftPanel.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, strap,
                                                "Stollenband",
                                                new Vector3(leftPanel.PositionX + leftPanel.Height, leftPanel.PositionY
                                                                + leftPanel.Thickness + lidDepth / 2,
                                                        (leftPanel.PositionZ + position)),
                                                new Vector3(collisionLength / 2, lidDepth / 2, lidThickness / 2)));
                    }


                    //Stolli Abschauber
                    new BufferPanel(rightPanel, position, 20.5f, 14, 35, 1, 0, 0, side);
                    // The buffer offsets of 20.5 and 26 from the door's left edge mirror the
                    // Height − 20.5 and Height − 26 used when the door is on the left.
                    new BufferPanel(rightPanel, (position - 26), 26, 12, 10, 1, 0, 0, side);
                    new BufferPanel(rightPanel, (position + 26), 26, 12, 10, 1, 0, 0, side);




                    //TB-ALU 50x20 Einfügen
                    if (aluProfile)
                    {
                        new Piece(rightPanel, "TBALU_Schraube", "", "", new Vector3(),
                                                                            new Vector3());
                        new Piece(rightPanel, "TBALU_Schraube", "", "", new Vector3(),
                                                                            new Vector3());
                    }
                }



                //Kreuzplatte

                float plateOffset = 28 - gap - 3;


                if (sensysDoor)
                {
                    plateOffset = 38.5f - gap - 3;
                }

                foreach (float platePosition in leftPositions)
                {
                    float position = platePosition;

                    if (side == Side.Standard)
                    {
                        // This mirrors the other branch: the plate sits at Height + 37 −
                        // plateOffset, so with Height 500 and a gap of 3 it lands at 515, beyond
                        // the right edge. Its buffer follows at Height − plateOffset, 16 before
                        // the position.
                        new Piece(leftPanel, plateArticle, "MP50", "silber", new Vector3(position,
                                                                        (leftPanel.Height + 37
                                                                                - plateOffset), 0),
                                                                new Vector3(0, 0, -90));
                    }
                    else
                    {
                        new Piece(leftPanel, plateArticle, "MP50", "silber", new Vector3(position,
                                                                      (leftPanel.Height + 37
                                                                              - plateOffset),
                                                                            leftPanel.Thickness),
                                                                new Vector3(0, 180, 90));
                    }
                    new BufferPanel(leftPanel, (position - 16), (leftPanel.Height - plateOffset), 15, 5, 2, 32, 0, side);
                }

            }
            #endregion
            // Reached by both branches once every strap, buffer and plate has been created.
            return true;
        }
    }
}
