/*
 * Validator that registers with the board of a placed panel. When checked, it searches that
 * board's panels for a visible Panel3.Ausrichtung.wieSeite panel aligned with the placement; on a
 * match it clamps the placement range to that panel, creates two BufferPanel objects on it and
 * returns true. IsValid returns false when there is no panel, no match, or an exception, which is
 * shown in a message box.
 */
using System;
using Core;

namespace Core
{
    internal class DrillRowAction : IValidatable
    {
        /// <summary>
        /// Registration only happens when the placement already has a panel; otherwise this action
        /// is not added to any Validators list.
        /// </summary>
        public DrillRowAction(PanelPlacement placement)
        {
            this.placement = placement;
            if (placement.Panel != null)
            {
                placement.Panel.Board.Validators.Add(this);
            }
        }
        public bool IsValid()
        {
            try
            {
                Panel3 panel = this.placement.Panel;
                if (panel != null)
                {
                    foreach (Panel3 other in this.placement.Panel.Board.Boards)
                    {
                        // For Left fixing the x compared is the candidate's PositionX, otherwise
                        // PositionX minus its Thickness; it must lie within 0.6 of the panel's
                        // PositionX. The Z and Y tests require centers closer than half the panel
                        // size plus half the placement's rotation extent, which means the two
                        // spans overlap.
                        float positionX = (this.placement.Fixing == Fixing.Left)
                            ? other.PositionX
                            : (other.PositionX - other.Thickness);
                        if (!other.IsHidden && other.Orientation == Panel3.Ausrichtung.wieSeite &&
                            IsWithin(positionX, panel.PositionX, 0.6f) &&
                            IsWithin(other.PositionZ + other.Width / 2f,
                                this.placement.Position.Z + this.placement.Rotation.Z / 2f,
                                other.Width / 2f + this.placement.Rotation.Z / 2f) &&
                            IsWithin(other.PositionY + other.Height / 2f,
                                this.placement.Position.Y + this.placement.Rotation.Y / 2f,
                                other.Height / 2f + this.placement.Rotation.Y / 2f))
                        {
                            float num = panel.PositionZ - other.PositionZ;
                            // Breadth is raised to at least the candidate's PositionY, and
                            // Thickness is lowered to at most PositionY plus Height. For example,
                            // Breadth 30 on a panel starting at 50 becomes 50.
                            if (this.placement.Breadth < other.PositionY)
                            {
                                this.placement.Breadth = other.PositionY;
                            }
                            if (this.placement.Thickness > other.PositionY + other.Height)
                            {
                                this.placement.Thickness = other.PositionY + other.Height;
                            }
                            // Both buffer extents are measured from the candidate's PositionY;
                            // OffsetX is added to the start and OffsetY subtracted from the end.
                            // Only the first matching panel is used.
                            float num2 = this.placement.Breadth + this.placement.OffsetX - other.PositionY;
                            float num3 = this.placement.Thickness - this.placement.OffsetY - other.PositionY;
                            new BufferPanel(other, this.placement.Length + num, num2, 10f, 5f, this.placement.OffsetZ,
                                this.placement.Layer, 0f, this.placement.Orientation);
                            new BufferPanel(other, this.placement.Length + num, num3, 10f, 5f, this.placement.OffsetZ,
                                this.placement.Layer, 0f, this.placement.Orientation);
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fehler in NaKoBe_LochreiheEinfügen.AktionAusführen()\n" +
                                                      ex.Message + "\n" + ex.StackTrace);
            }
            return false;
        }
        /// <summary>
        /// The comparison is strict, so a value exactly tolerance away counts as outside.
        /// </summary>
        private static bool IsWithin(float value, float center, float tolerance)
        {
            return value > center - tolerance && value < center + tolerance;
        }
        private PanelPlacement placement;
    }
}
