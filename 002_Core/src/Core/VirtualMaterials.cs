/*
 * Holds shared placeholder items labelled "virtuell": one edge style and four 3000×3000 panel
 * items of thickness 0, 0, 19 and 3. The static constructor builds all of them once, and all four
 * share the same VirtualFastener instance. FindAlignedNeighbour walks the other boards of each
 * given panel's board that are visible, selectable and unrotated in X and Y. It returns false in
 * every case.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    static class VirtualMaterials
    {

        static internal bool Initialized = false;
        static internal ItemStyle VirtualFastener;
        static internal DisplayItem VirtualPanelBottom;
        static internal DisplayItem VirtualPanelTop;
        static internal DisplayItem VirtualPanel19;
        static internal DisplayItem VirtualPanel3;

        static VirtualMaterials()
        {
            VirtualFastener = new ItemStyle(2, 23, "virtuell", "virtuell", true);
            VirtualPanelBottom = new DisplayItem(3000, 3000, 0, "virtuell", "virtuell", false, VirtualFastener);
            VirtualPanelTop = new DisplayItem(3000, 3000, 0, "virtuell", "virtuell", false, VirtualFastener);
            VirtualPanel19 = new DisplayItem(3000, 3000, 19, "virtuell", "virtuell", false, VirtualFastener);
            VirtualPanel3 = new DisplayItem(3000, 3000, 3, "virtuell", "virtuell", false, VirtualFastener);
        }

        public static bool FindAlignedNeighbour(List<Core.Panel3> panels, string value)
        {

            bool checkIfCancel = false;

            // Null or empty input returns false before any board is read.
            if (panels == null || panels.Count == 0) return checkIfCancel;



            foreach (Panel3 b in panels)
            {

                foreach (Panel3 c in b.Board.Boards)
                {
                    // The casts to object force a reference comparison, so the panel itself is
                    // skipped even if Panel3 overloads ==. Only boards whose X and Y rotation
                    // equal ZeroOrientation pass.
                    if (((object)b != (object)c) && !c.IsHidden && c.IsSelectable
                        && c.RotationX == Panel3.ZeroOrientation.X && c.RotationY == Panel3.ZeroOrientation.Y)
                    {
                        float depth = c.RotationZ;
                    }
                }
            }
            return checkIfCancel;
        }
    }
}
