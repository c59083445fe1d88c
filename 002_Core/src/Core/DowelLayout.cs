/*
 * Turns an edge length into a row of holes (how many, the distance of the first from the start,
 * and the step between them) and then constructs one BufferPanel on the panel for that row. The
 * length bands fix the count and the end offset. The remaining length is split evenly into count −
 * 1 gaps, so the last hole sits the same offset from the far end. The x coordinate is either x +
 * 9.5 or x + counterPanel.Thickness − 9.5, chosen by flipped and counterSide, and side is passed
 * through unchanged.
 */
using System;
using Interface;
using graficInterface;

namespace Core
{
    public static class DowelLayout
    {
        /// <summary>
        /// Only Standard or Reverse for both side and counterSide lead to a BufferPanel; any other
        /// combination returns without effect. The row starts at y + offset and is handed to
        /// BufferPanel together with count and spacing.
        /// </summary>
        public static void PlaceDowels(Panel3 panel, Side side, float x, float y, bool flipped, Panel3 counterPanel, BoreFace face, Side counterSide, float length)
        {
            // A NaN length fails every comparison below and leaves all three values at zero.
            int count = 0;
            float offset = 0f;
            float spacing = 0f;
            // A short edge gets one hole centred on it: length 40 gives offset 20 and spacing 0.
            if (length < 60f)
            {
                count = 1;
                offset = length / 2f;
                spacing = 0f;
            }
            else if (length >= 60f && length < 100f)
            {
                count = 2;
                offset = 15f;
                spacing = length - 30f;
            }
            else if (length >= 100f && length < 150f)
            {
                count = 2;
                offset = 25f;
                spacing = length - 50f;
            }
            else if (length >= 150f && length < 200f)
            {
                // Example: length 180 gives three holes at 25, 90 and 155, since spacing is (180 −
                // 50) / 2 = 65.
                count = 3;
                offset = 25f;
                spacing = (length - 50f) / 2f;
            }
            else if (length >= 200f && length < 300f)
            {
                count = 3;
                offset = 30f;
                spacing = (length - 60f) / 2f;
            }
            else if (length >= 300f && length < 450f)
            {
                count = 3;
                offset = 35f;
                spacing = (length - 70f) / 2f;
            }
            else if (length >= 450f && length < 600f)
            {
                // Example: length 500 gives spacing (500 − 70) / 3 ≈ 143.3, which puts holes at
                // 35, 178.3, 321.7 and 465.
                count = 4;
                offset = 35f;
                spacing = (length - 70f) / 3f;
            }
            else if (length >= 600f && length < 800f)
            {
                count = 4;
                offset = 35f;
                spacing = (length - 70f) / 3f;
            }
            else if (length >= 800f && length < 1001f)
            {
                count = 6;
                offset = 35f;
                spacing = (length - 70f) / 5f;
            }
            else if (length >= 1001f)
            {
                // Math.Round rounds halves to even: length 1195 gives 1125 / 150 = 7.5 → 8 holes,
                // and 1045 gives 975 / 150 = 6.5 → 6. From 1001 on the quotient is at least 6.2,
                // so count is never 1 and the divisor below stays positive.
                count = (int)Math.Round((length - 70f) / 150f);
                offset = 35f;
                spacing = (length - 70f) / (float)(count - 1);
            }
            // The x choice is the same for both sides. It is x + 9.5 when flipped meets
            // counterSide Standard or unflipped meets Reverse, and otherwise x +
            // counterPanel.Thickness − 9.5: with thickness 25 that is x + 15.5.
            if (side == Side.Standard)
            {
                if (flipped)
                {
                    if (counterSide == Side.Standard)
                    {
                        new BufferPanel(panel, x + 9.5f, y + offset, 15f, 8f, count, spacing, 90f, Side.Standard);
                    }
                    if (counterSide == Side.Reverse)
                    {
                        new BufferPanel(panel, x + counterPanel.Thickness - 9.5f, y + offset, 15f, 8f, count, spacing, 90f, Side.Standard);
                    }
                }
                else
                {
                    if (counterSide == Side.Standard)
                    {
                        new BufferPanel(panel, x + counterPanel.Thickness - 9.5f, y + offset, 15f, 8f, count, spacing, 90f, Side.Standard);
                    }
                    if (counterSide == Side.Reverse)
                    {
                        new BufferPanel(panel, x + 9.5f, y + offset, 15f, 8f, count, spacing, 90f, Side.Standard);
                    }
                }
            }
            // Repeats the Standard block with Side.Reverse passed on; side can match only one of
            // the two blocks.
            if (side == Side.Reverse)
            {
                if (flipped)
                {
                    if (counterSide == Side.Standard)
                    {
                        new BufferPanel(panel, x + 9.5f, y + offset, 15f, 8f, count, spacing, 90f, Side.Reverse);
                    }
                    if (counterSide == Side.Reverse)
                    {
                        new BufferPanel(panel, x + counterPanel.Thickness - 9.5f, y + offset, 15f, 8f, count, spacing, 90f, Side.Reverse);
                    }
                }
                else
                {
                    if (counterSide == Side.Standard)
                    {
                        new BufferPanel(panel, x + counterPanel.Thickness - 9.5f, y + offset, 15f, 8f, count, spacing, 90f, Side.Reverse);
                    }
                    if (counterSide == Side.Reverse)
                    {
                        new BufferPanel(panel, x + 9.5f, y + offset, 15f, 8f, count, spacing, 90f, Side.Reverse);
                    }
                }
            }
        }
    }
}
