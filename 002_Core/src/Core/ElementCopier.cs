/*
 * For each board of an item that is both hidden and marked, copies its BufferPanel and Unit parts
 * onto the boards PartFinder reports as vertical drill targets. Standard-side parts and all other
 * parts are handled in two separate passes, each with its own target lookup. Part positions are
 * shifted from the source board's frame into each target's frame, using X and Y for wieBoden
 * targets and Z and Y for wieSeite targets. Before any copying, every validator of the item is run
 * once and the list is emptied.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;

namespace Core
{
    public static class ElementCopier
    {
        // Methode ---------------------------------------------------------------------------------
        public static void CopySectionElements(IPlacementItem item)
        {
            // Each IsValid result is discarded and the list is then cleared; a null or empty list
            // is skipped.
            if (item.Validators != null && item.Validators.Count > 0)
            {
                foreach (IValidatable aus in item.Validators)
                {
                    aus.IsValid();
                }
                item.Validators.Clear();
            }

            // Boards that are null, not hidden or not marked are left untouched.
            foreach (Panel3 oWand in item.Boards)
            {
                if (oWand != null && oWand.IsHidden && oWand.IsMarked)
                {
                    List<IBoardPart> seiten = new List<IBoardPart>();
                    List<IBoardPart> oberflschicht = new List<IBoardPart>();
                    foreach (IBoardPart teil in oWand.Drillings)
                    {
                        // Exact type checks, so subclasses of BufferPanel or Unit are not
                        // collected; Standard-side parts go to one list and every other side to
                        // the second.
                        if (teil.GetType() == typeof(BufferPanel) || teil.GetType() == typeof(Unit))
                        {
                            if (teil.Side == Side.Standard) { seiten.Add(teil); } else { oberflschicht.Add(teil); }
                        }
                    }
                    if (seiten.Count > 0)
                    {
                        // A null result is treated as having no targets.
                        List<Panel3> unterteilteWände = PartFinder.FindVerticalDrillTargets(oWand, Side.Standard);
                        if (unterteilteWände == null) { unterteilteWände = new List<Panel3>(); }

                        foreach (Panel3 uWand in unterteilteWände)
                        {
                            if (uWand != null)
                            {
                                // Bestimmen wie sich die Object Bewegt
                                float lx; float ly;
                                // lx and ly turn a position local to the source board into one
                                // local to the target. Example: source X 100 and target X 40 give
                                // lx 60, so a part at local X 10, absolute 110, lands at local X
                                // 70. Any other orientation returns from the whole method, so no
                                // further targets or boards are processed.
                                if (uWand.Orientation == Panel3.Ausrichtung.wieBoden)
                                {
                                    lx = oWand.PositionX - uWand.PositionX;
                                    ly = oWand.PositionY - uWand.PositionY;
                                }
                                else if (uWand.Orientation == Panel3.Ausrichtung.wieSeite)
                                {
                                    lx = oWand.PositionZ - uWand.PositionZ;
                                    ly = oWand.PositionY - uWand.PositionY;
                                }
                                else { return; }
                                // Each collected part is recreated on the current target by
                                // passing the target as the first constructor argument; the source
                                // board's parts are not removed.
                                foreach (IBoardPart child in seiten)
                                {
                                    if (child.GetType() == typeof(BufferPanel))
                                    {
                                        BufferPanel o = (BufferPanel)child;
                                        if (uWand.Orientation == Panel3.Ausrichtung.wieBoden)
                                        {
                                            // A buffer panel is copied only if its absolute point
                                            // lies strictly inside the target's Width by Height
                                            // rectangle; a point exactly on an edge is not copied.
                                            if (oWand.PositionX + o.PositionX > uWand.PositionX && oWand.PositionX + o.PositionX < uWand.PositionX + uWand.Width && oWand.PositionY + o.PositionY > uWand.PositionY && oWand.PositionY + o.PositionY < uWand.PositionY + uWand.Height)
                                            { new BufferPanel(uWand, o.PositionX + lx, o.PositionY + ly, o.Thickness, o.Depth, o.Factor, o.Offset, o.Rotation, o.Side); }
                                        }
                                        else if (uWand.Orientation == Panel3.Ausrichtung.wieSeite)
                                        {
                                            // For side-oriented targets the part's X is measured
                                            // against the target's Z range.
                                            if (oWand.PositionZ + o.PositionX > uWand.PositionZ && oWand.PositionZ + o.PositionX < uWand.PositionZ + uWand.Width && oWand.PositionY + o.PositionY > uWand.PositionY && oWand.PositionY + o.PositionY < uWand.PositionY + uWand.Height)
                                            { new BufferPanel(uWand, o.PositionX + lx, o.PositionY + ly, o.Thickness, o.Depth, o.Factor, o.Offset, o.Rotation, o.Side); }
                                        }
                                    }
                                    else if (child.GetType() == typeof(Unit))
                                    {
                                        Unit o = (Unit)child;
                                        // Units are copied to every target without a bounds test;
                                        // the first and third values are shifted by lx, the second
                                        // and fourth by ly, and the rest are passed on unchanged.
                                        new Unit(uWand, o.Speed + lx, o.Range + ly, o.Damage + lx, o.Cooldown + ly, o.MaxHealth, o.Armor, o.Profile, o.Side); 
                                    }
                                }
                            }
                        }
                    }
                    // The same copy for non-Standard parts, but targets are looked up with
                    // Side.Surface.
                    if (oberflschicht.Count > 0)
                    {
                        List<Panel3> unterteilteWände = PartFinder.FindVerticalDrillTargets(oWand, Side.Surface);
                        // With no targets this pass ends and the loop moves on to the next board.
                        if (unterteilteWände == null || unterteilteWände.Count == 0) { continue; }
                        foreach (Panel3 uWand in unterteilteWände)
                        {
                            if (uWand != null)
                            {
                                // Bestimmen wie sich die Object Bewegt
                                float lx; float ly;
                                if (uWand.Orientation == Panel3.Ausrichtung.wieBoden)
                                {
                                    lx = oWand.PositionX - uWand.PositionX;
                                    ly = oWand.PositionY - uWand.PositionY;
                                }
                                else if (uWand.Orientation == Panel3.Ausrichtung.wieSeite)
                                {
                                    lx = oWand.PositionZ - uWand.PositionZ;
                                    ly = oWand.PositionY - uWand.PositionY;
                                }
                                else { return; }
                                foreach (IBoardPart child in oberflschicht)
                                {
                                    if (child.GetType() == typeof(BufferPanel))
                                    {
                                        BufferPanel o = (BufferPanel)child;
                                        if (uWand.Orientation == Panel3.Ausrichtung.wieBoden)
                                        {
                                            // The same strict inside test as in the Standard pass,
                                            // against the surface targets.
                                            if (oWand.PositionX + o.PositionX > uWand.PositionX && oWand.PositionX + o.PositionX < uWand.PositionX + uWand.Width && oWand.PositionY + o.PositionY > uWand.PositionY && oWand.PositionY + o.PositionY < uWand.PositionY + uWand.Height)
                                            { new BufferPanel(uWand, o.PositionX + lx, o.PositionY + ly, o.Thickness, o.Depth, o.Factor, o.Offset, o.Rotation, o.Side); }
                                        }
                                        else if (uWand.Orientation == Panel3.Ausrichtung.wieSeite)
                                        {
                                            if (oWand.PositionZ + o.PositionX > uWand.PositionZ && oWand.PositionZ + o.PositionX < uWand.PositionZ + uWand.Width && oWand.PositionY + o.PositionY > uWand.PositionY && oWand.PositionY + o.PositionY < uWand.PositionY + uWand.Height)
                                            { new BufferPanel(uWand, o.PositionX + lx, o.PositionY + ly, o.Thickness, o.Depth, o.Factor, o.Offset, o.Rotation, o.Side); }
                                        }
                                    }
                                    else if (child.GetType() == typeof(Unit))
                                    {
                                        Unit o = (Unit)child;
                                        new Unit(uWand, o.Speed + lx, o.Range + ly, o.Damage + lx, o.Cooldown + ly, o.MaxHealth, o.Armor, o.Profile, o.Side); 
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
