/*
 * Builds the selected article into the 3D model. BuildSelectedArticle creates one corpus and a
 * board for each visible part, with its surface materials, machinings, bore rows and pockets. It
 * then adds a fitting for each purchased part whose board exists. PanelBoards and PieceFittings
 * map parts to what was created, and the fitting step finds its board through PanelBoards, so
 * boards must come first. SceneHost.ActiveEntity holds the corpus that Clear destroys before both
 * maps are emptied.
 */
using System;
using System.Collections.Generic;
using Core;
using Interface;

namespace graficInterface
{
    /// <summary>
    /// Brücke zum 3D-Programm: baut die Bauteile (Panel3), Bohrungen, Fräsungen und Kaufteile (Piece)
    /// des gewählten Artikels als Korpus, Bretter und Beschläge in das Modell (Interface.Model) ein.
    /// </summary>
    public static class Scene
    {
        /// <summary> Bauteil -> Brett im 3D-Programm </summary>
        public static Dictionary<Panel3, Model.Corpus.Board> PanelBoards = new Dictionary<Panel3, Model.Corpus.Board>();
        /// <summary> Kaufteil -> Beschläge im 3D-Programm </summary>
        public static Dictionary<Piece, Model.Corpus.Board.Fitting[]> PieceFittings = new Dictionary<Piece, Model.Corpus.Board.Fitting[]>();
        /// <summary> Kollisionsräume zusätzlich darstellen (Debug) </summary>
        public static bool ShowCollisionRooms = false;

        /// <summary> Leert die 3D-Szene </summary>
        public static void Clear()
        {
            if (SceneHost.ActiveEntity != null && SceneHost.ActiveEntity.Exists)
            {
                SceneHost.ActiveEntity.Destroy();
            }
            SceneHost.ActiveEntity = null;
            // Emptying the maps here keeps a later build from attaching fittings to boards of the
            // destroyed corpus.
            PanelBoards.Clear();
            PieceFittings.Clear();
        }

        /// <summary> Baut den gewählten Artikel in die 3D-Szene </summary>
        public static void BuildSelectedArticle()
        {
            IPlacementItem artikel = ProjectController.SelectedArticle;
            if (artikel == null || !Model.Instance.IsCreated())
            {
                return;
            }
            // The previous build is not removed here: without Clear first, the old corpus stays in
            // the model, ActiveEntity just moves to the new one, and old map entries remain.
            Model.Corpus korpus = new Model.Corpus(Model.Instance, artikel.Description, null, null);
            SceneHost.ActiveEntity = korpus;
            foreach (Panel3 bauteil in artikel.Boards)
            {
                // Hidden parts get no board and no map entry, so their fittings are skipped below.
                if (bauteil.IsHidden)
                {
                    continue;
                }
                Model.Corpus.Board brett = new Model.Corpus.Board(korpus, bauteil.Width, bauteil.Height, bauteil.Thickness, bauteil.Material,
                    new Vector3(bauteil.PositionX, bauteil.PositionY, bauteil.PositionZ), Bogenmaß(bauteil.RotationX, bauteil.RotationY, bauteil.RotationZ));
                // Top and bottom take the sheet text, with '_' appended for grain (A1 becomes
                // A1_). The edges take the mitre colours, the top mitre going to the back surface
                // and the bottom mitre to the front.
                brett.TopSurf.Mtrl = bauteil.HasGrain ? bauteil.Sheet.Text + "_" : bauteil.Sheet.Text;
                brett.BottomSurf.Mtrl = brett.TopSurf.Mtrl;
                brett.BackSurf.Mtrl = bauteil.TopMitre.Color;
                brett.FrontSurf.Mtrl = bauteil.BottomMitre.Color;
                brett.LeftSurf.Mtrl = bauteil.LeftMitre.Color;
                brett.RightSurf.Mtrl = bauteil.RightMitre.Color;
                PanelBoards[bauteil] = brett;

                foreach (Panel3.Machining fräsung in bauteil.Machinings)
                {
                    Model.Corpus.Board.Machining m = new Model.Corpus.Board.Machining(brett, fräsung.Position_Start, fräsung.Position_Ende, fräsung.Rotation_Start, fräsung.Rotation_Ende, fräsung.Radius1, fräsung.Radius2);
                    m.TopSurf.Mtrl = fräsung.TopSurf;
                    m.WallsSurf.Mtrl = fräsung.WallsSurf;
                    m.BottomSurf.Mtrl = fräsung.BottomSurf;
                }
                foreach (IBoardPart teil in bauteil.Drillings)
                {
                    // The standard side starts at z = 0 and points to +z; the other side starts at
                    // the board's thickness and points to -z, e.g. z = 19 and -1 on a 19 mm board.
                    float seite = teil.Side == Side.Standard ? 0 : bauteil.Thickness;
                    float richtung = teil.Side == Side.Standard ? 1 : -1;
                    BufferPanel bohrreihe = teil as BufferPanel;
                    if (bohrreihe != null && BufferPanel.IsBuffered)
                    {
                        // Reihe von Factor Bohrungen im Abstand Offset, Rotation 0: entlang X, 90: entlang Y
                        double winkel = bohrreihe.Rotation * Math.PI / 180.0;
                        // At least one bore is made, and Factor is truncated (2.7 gives 2). Factor
                        // 3, Offset 32 and Rotation 90 give (X, Y), (X, Y+32), (X, Y+64), apart
                        // from rounding of cos 90°.
                        for (int i = 0; i < Math.Max(1, (int)bohrreihe.Factor); i++)
                        {
                            Vector3 pos = new Vector3(bohrreihe.PositionX + i * bohrreihe.Offset * (float)Math.Cos(winkel), bohrreihe.PositionY + i * bohrreihe.Offset * (float)Math.Sin(winkel), seite);
                            new Model.Corpus.Board.Bore(brett, pos, new Vector3(0, 0, richtung * Math.Abs(bohrreihe.Thickness)), bohrreihe.Depth / 2);
                        }
                    }
                    PlacedComponent tasche = teil as PlacedComponent;
                    // The pocket depth carries the side's sign, so pockets from the other side get
                    // a negative depth.
                    if (tasche != null && PlacedComponent.ShowBounds)
                    {
                        brett.CreatePocket(new Vector3(tasche.OffsetX, tasche.OffsetY, seite), Vector3.ZERO, tasche.Width, tasche.Height, richtung * tasche.Depth, 0);
                    }
                }
            }
            // With drawing of pieces off, the boards stay built but no fitting is added and
            // PieceFittings is left as it was.
            if (!Piece.IsDrawingEnabled)
            {
                return;
            }
            foreach (Piece kaufteil in artikel.Fittings)
            {
                // Only boards in PanelBoards count, i.e. those built for visible parts since the
                // last Clear.
                if (kaufteil.Panel == null || !PanelBoards.ContainsKey(kaufteil.Panel))
                {
                    continue;
                }
                Model.Corpus.Board brett = PanelBoards[kaufteil.Panel];
                Vector3 pos = new Vector3(kaufteil.X, kaufteil.Y, kaufteil.Z);
                Vector3 rot = Bogenmaß(kaufteil.RotationX, kaufteil.RotationY, kaufteil.RotationZ);
                Model.Corpus.Board.Fitting beschlag;
                // A contour becomes a profile named after the piece; without one, the piece's Name
                // is passed for both string arguments.
                if (kaufteil.Contour != null)
                {
                    // Profil entlang der lokalen Z-Achse über die Länge extrudiert
                    beschlag = new Model.Corpus.Board.Fitting(brett, kaufteil.Contour, Vector3.ZERO, Vector3.ZERO, new Vector3(0, 0, kaufteil.Length), Vector3.ZERO, pos, rot);
                    beschlag.Name = kaufteil.Name;
                }
                else
                {
                    beschlag = new Model.Corpus.Board.Fitting(brett, kaufteil.Name, kaufteil.Name, pos, rot);
                }
                beschlag.Surf.Mtrl = kaufteil.Provider;
                PieceFittings[kaufteil] = new Model.Corpus.Board.Fitting[] { beschlag };
            }
        }

        /// <summary> Kamera auf den Artikel ausrichten (nicht während eines Exports) </summary>
        public static void FocusView()
        {
            if (ProjectController.CurrentViewMode != PendingAction.External && Model.Instance.IsCreated())
            {
                Model.Instance.SetDefaultView(Model.DefaultViewType.ISO1);
            }
        }

        /// <summary>
        /// Converts degrees to radians per axis, e.g. (90, 0, 180) becomes about (1.5708, 0,
        /// 3.1416).
        /// </summary>
        private static Vector3 Bogenmaß(float x, float y, float z)
        {
            return new Vector3((float)(x * Math.PI / 180.0), (float)(y * Math.PI / 180.0), (float)(z * Math.PI / 180.0));
        }
    }

    /// <summary> Der im 3D-Programm angezeigte Korpus (für den Szenen-Export) </summary>
    public static class SceneHost
    {
        public static Model.Entity ActiveEntity;
    }
}
