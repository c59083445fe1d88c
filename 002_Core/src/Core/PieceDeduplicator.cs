/*
 * Pairs fittings with the base article number that sit back to back on the same 19-thick side
 * panel, and folds each pair into one fitting with the suffixed article number. Callers fill
 * Pieces and then call Run. Run processes every queued item and then empties the queue, so an item
 * is handled once per Run.
 */
using System;
using System.Collections.Generic;

namespace Core
{
	public static class PieceDeduplicator
	{
		/// <summary>
		/// Queue of items to process; the static constructor creates it and MergeTwins clears it.
		/// </summary>
		public static List<IPlacementItem> Pieces;

		static PieceDeduplicator()
		{
			PieceDeduplicator.Pieces = new List<IPlacementItem>();
		}

		public static void Run()
		{
			PieceDeduplicator.MergeTwins();
		}

		private static void MergeTwins()
		{
			foreach (IPlacementItem current in PieceDeduplicator.Pieces)
			{
				Dictionary<Panel3, List<Piece>> dictionary = new Dictionary<Panel3, List<Piece>>();
				foreach (Piece current2 in current.Fittings)
				{
					// Only fittings on side-rotated panels exactly 19 thick are grouped, keyed by
					// panel reference.
					if (current2.Panel != null && current2.Panel.Thickness == 19f && current2.Panel.RotationX == Panel3.SideRotation.X && current2.Panel.RotationY == Panel3.SideRotation.Y && current2.Panel.RotationZ == Panel3.SideRotation.Z && current2.ArticleNumber == "OBSelPro2000A65")
					{
						if (!dictionary.ContainsKey(current2.Panel))
						{
							dictionary.Add(current2.Panel, new List<Piece>());
						}
						dictionary[current2.Panel].Add(current2);
					}
				}
				foreach (KeyValuePair<Panel3, List<Piece>> current3 in dictionary)
				{
					List<Piece> list = current3.Value;
					while (list.Count > 1)
					{
						Piece first = list[0];
						list.Remove(first);
						int i = 0;
						while (i < list.Count)
						{
							// Same X and Y with Z values that add up to the panel thickness means
							// opposite faces, e.g. Z 0 and Z 19.
							if (list[i].PositionX == first.PositionX && list[i].PositionY == first.PositionY && list[i].PositionZ + first.PositionZ == 19f)
							{
								Piece kept = null;
								// The fitting at Z 0 survives: if first is there, its partner
								// leaves Fittings; otherwise first is removed and the partner is
								// kept.
								if (first.PositionZ == 0f)
								{
									kept = first;
									current.Fittings.Remove(list[i]);
								}
								else
								{
									kept = list[i];
									current.Fittings.Remove(first);
								}
								kept.ArticleNumber = "OBSelPro2000A65_Zwilling";
							}
							i++;
						}
					}
				}
			}
			PieceDeduplicator.Pieces.Clear();
		}
	}
}
