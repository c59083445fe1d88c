/*
 * Works out the clear opening of one cabinet compartment from its six surrounding boards and
 * builds a flap front into it, with fittings, hinges, buffers, a handle and a marking drawn on the
 * flap. KonstruktionBerechnen first derives the opening's inner corner and clear sizes, then
 * branches on the front type: a flap cut from board material or an aluminium-frame flap. Each
 * branch resolves the four overlaps, creates the flap through Panel3.GetOrCreate, checks the
 * opening and the estimated flap weight against the fitting's limits, and picks a spring model
 * from that weight. The flap is kept in the shared BtKlappe field, which later steps read back.
 * Limit violations are attached to the parent board as PartInfo text instead of stopping the
 * build.
 */
namespace Core
{
	using graficInterface;
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	internal static partial class CabinetZones
	{
		private partial class Klappe_Nur : IArtikelZone
		{
			/// <summary>
			/// The six parameters are the boards that enclose the compartment; BtOben may hold more
			/// than one top board. Further inputs come from the enclosing zone's fields: the aw_
			/// controls, Gruppe, Breite, Höhe and Tiefe.
			/// </summary>
			public void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten)
			{
				Panel3 topBoard = null;
				// Only a one- or two-element BtOben sets topBoard, and both cases take the first
				// element. topBoard is read further down without a null check, so callers pass one
				// or two top boards.
				switch (BtOben.Length)
				{
					case 1:
						topBoard = BtOben[0];
						break;
					case 2:
						topBoard = BtOben[0];
						break;
				}

				// The left side's parent board receives the new flap and any PartInfo warnings
				// produced below.
				IPlacementItem board = BtLinks.Board;
				// pos is the inner corner of the opening: the left side's X, the front board's Y
				// plus its thickness, and the bottom board's Z plus its thickness. All placement
				// below is measured from this point.
				Vector3 pos = new Vector3(BtLinks.PositionX, BtVorne.PositionY + BtVorne.Thickness, BtUnten.PositionZ + BtUnten.Thickness);
				// Example: a bottom board at Z 0 with thickness 19 and a top board at Z 419 give
				// clearHeight 419 - 0 - 19 = 400. A left side at X 0 and a right side at X 619
				// with thickness 19 give clearWidth 600.
				float clearHeight = topBoard.PositionZ - BtUnten.PositionZ - BtUnten.Thickness;
				float clearWidth = BtRechts.PositionX - BtRechts.Thickness - BtLinks.PositionX;
				float clearDepth = BtHinten.PositionY - BtVorne.PositionY - BtVorne.Thickness;
				// When this zone's group is the selected node, the configurator view gets pos as
				// its target and Breite, clearDepth and Höhe as its three values.
				if (Gruppe == ArticleConfigurator.SelectedNodeKey)
				{
					ArticleConfigurator.ViewTarget = pos;
					ArticleConfigurator.ViewAngleX = Breite;
					ArticleConfigurator.ViewAngleY = clearDepth;
					ArticleConfigurator.ViewAngleZ = Höhe;
				}
				// Board-material flap branch. Here the overlaps, material, flap and fittings are
				// resolved in that order, because the flap size depends on the overlaps.
				if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_PlattenWerkstoff)
				{
					// The default overlap is 8 when the neighbouring board's material name
					// contains "Mittel" and 16 otherwise. Any calculation mode other than the
					// first item replaces all four values with user input. The top value is parsed
					// from the drop-down's current value with Convert.ToSingle.
					float overlapLeft = BtLinks.Material.Contains("Mittel") ? 8 : 16;
					float overlapRight = BtRechts.Material.Contains("Mittel") ? 8 : 16;
					float overlapTop = topBoard.Material.Contains("Mittel") ? 8 : 16;
					float overlapBottom = BtUnten.Material.Contains("Mittel") ? 8 : 16;
					if (aw_PD_AufschlagsBerechnung.CurrentValue != items_AufschlagsBerechnung[0])
					{
						overlapLeft = aw_NB_AufschlagLinks.Value;
						overlapRight = aw_NB_AufschlagRechts.Value;
						overlapTop = Convert.ToSingle(aw_PD_AufschlagOben.CurrentValue);
						overlapBottom = aw_NB_AufschlagUnten.Value;
					}
					// A board whose PositionY is less than pos.Y forces that edge's overlap to -3,
					// so the flap sits inside that edge. The matching input is rewritten to "-3"
					// and validated only if it is listed in WerteListe. These checks run after the
					// user values, so they override them.
					if (BtLinks.PositionY < pos.Y)
					{
						overlapLeft = -3f;
						if (WerteListe.Contains(aw_NB_AufschlagLinks))
						{
							aw_NB_AufschlagLinks.TextBox.Text = "-3";
							aw_NB_AufschlagLinks.Validate();
						}
					}
					if (BtRechts.PositionY < pos.Y)
					{
						overlapRight = -3f;
						if (WerteListe.Contains(aw_NB_AufschlagRechts))
						{
							aw_NB_AufschlagRechts.TextBox.Text = "-3";
							aw_NB_AufschlagRechts.Validate();
						}
					}
					if (topBoard.PositionY < pos.Y)
					{
						overlapTop = -3f;
						if (WerteListe.Contains(aw_PD_AufschlagOben))
						{
							aw_PD_AufschlagOben.ValueBox.Text = "-3";
							aw_PD_AufschlagOben.Validate();
						}
					}
					if (BtUnten.PositionY < pos.Y)
					{
						overlapBottom = -3f;
						if (WerteListe.Contains(aw_NB_AufschlagUnten))
						{
							aw_NB_AufschlagUnten.TextBox.Text = "-3";
							aw_NB_AufschlagUnten.Validate();
						}
					}
					// The flap material is looked up from the selected board set. Its Sidebar item
					// is stored in the shared Klappe_Mat19er field and becomes the panel item for
					// every flap type in this branch.
					PlaSetKlappe = BoardCatalog.GetBoard(aw_PD_KlappenMaterial.CurrentValue);
					Klappe_Mat19er = PlaSetKlappe.Sidebar;
					// One edge-banding style, looked up for the chosen banding and panel item, is
					// used for all four flap edges. flip is true only when the first
					// grain-direction item is selected.
					ItemStyle material = BoardCatalog.GetEdgeBanding(aw_PD_KlappenBekantung.CurrentValue, Klappe_Mat19er);
					bool flip = aw_PD_MaserRichtung.CurrentValue == items_MaserRichtung[0];
					if (aw_PD_KlappenTyp.CurrentValue == MaterialDefaults.KlappenTyp.item_LiftAdvancedHK)
					{
						// Each flap dimension is the clear size plus the two overlaps on that
						// axis. For example, clearHeight 400 with 16 at top and bottom gives 432,
						// and clearWidth 600 with 16 on each side gives 632. The origin moves left
						// by overlapLeft and down by overlapBottom, and lies in front of pos.Y by
						// the panel item's Width.
						BtKlappe = Panel3.GetOrCreate(board, "Klappe", Gruppe + "KL1", overlapBottom + clearHeight + overlapTop, overlapLeft + clearWidth + overlapRight, Klappe_Mat19er, flip, material, material, material, material, new Vector3(pos.X - overlapLeft, pos.Y - Klappe_Mat19er.Width, pos.Z - overlapBottom), Panel3.FrontOrientation);
						// Every failed limit appends a line, so one report can list several
						// problems. None of them stops the construction below.
						string errors = "";
						if (clearHeight < 276f)
						{
							errors += "Lichte Fachhöhe zu klein!\nmind. Fachhöhe 276mm\n";
						}
						if (clearHeight > 720f)
						{
							errors += "Lichte Fachhöhe zu groß!\nmax. Fachhöhe 720mm\n";
						}
						if (clearDepth < 182f)
						{
							errors += "Lichte Fachtiefe zu klein!\nmin. Fachtiefe 182mm\n";
						}
						if (clearWidth < 300f)
						{
							errors += "Lichte Fachbreite zu klein!\nmin. Fachbreite 300mm\n";
						}
						// The weight in kg converts each millimetre size to metres and multiplies
						// the volume by 600. A 632 x 432 x 19 mm flap gives 0.632 * 0.432 * 0.019
						// * 600 ≈ 3.11 kg.
						float flapWeight = (BtKlappe.Width / 1000f) * (BtKlappe.Height / 1000f) * (BtKlappe.Thickness / 1000f) * 600f;
						// The permitted weight drops as the clear height rises, over five bands:
						// 17.9, 16.8, 16.7, 14.3 and 12.4 kg. A clear height below 276 falls in no
						// band, so it gets no weight check beyond the height message.
						if (clearHeight >= 276f && clearHeight <= 360f && flapWeight > 17.9f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 17,9kg bei Fachhöhe 276 - 360 mm\n" };
							errors = string.Concat(parts);
						}
						if (clearHeight > 360f && clearHeight <= 480f && flapWeight > 16.8f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 16,8kg bei Fachhöhe 361 - 480 mm\n" };
							errors = string.Concat(parts);
						}
						if (clearHeight > 480f && clearHeight <= 540f && flapWeight > 16.7f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 16,7kg bei Fachhöhe 481 - 540 mm\n" };
							errors = string.Concat(parts);
						}
						if (clearHeight > 540f && clearHeight <= 600f && flapWeight > 14.3f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 14,3kg bei Fachhöhe 541 - 600 mm\n" };
							errors = string.Concat(parts);
						}
						if (clearHeight > 600f && flapWeight > 12.4f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 12,4kg bei Fachhöhe 601 - 720 mm\n" };
							errors = string.Concat(parts);
						}
						// An inset top board is reported as a separate error for this fitting, on
						// top of the -3 top overlap set earlier.
						if (topBoard.PositionY < pos.Y)
						{
							errors += "Bei dem Klappenbeschlag \"Hettich Lift Advanced HK\" muss die Klappe auf den Oberboden aufschlagen \n";
						}
						// Non-empty errors become a PartInfo on the parent board, carrying the
						// opening corner and the zone's Höhe, Breite and Tiefe. The flap stays in
						// place and fittings are still added.
						if (errors != "")
						{
							board.Segments.Add(new PartInfo("Die Klappe passt nicht in das Fach\n\n" + errors, "Die Klappe passt nicht in das Fach\n\n" + errors, pos, Höhe, Breite, Tiefe, board.Description));
						}
						string sModellLiAdv = "LIFTADV_HKLI";
						string sModellReAdv = "LIFTADV_HKRE";
						string sModellAdv = "LIFTADV_HK";
						// The spring is chosen first by clear-height band and then by weight
						// thresholds. The weight ranges within each band do not overlap, so
						// exactly one assignment fires per band. The 400N default survives only
						// when clearHeight is below 276. Heights above 720 still use the last
						// table. Example: clearHeight 400 and 3.11 kg fall in the 360–480 band
						// below 3.3, which gives 150N.
						string springModel = "KLAPPENFEDER_400N";
						if (clearHeight >= 276f && clearHeight <= 360f)
						{
							if (flapWeight < 4.1)
							{
								springModel = "KLAPPENFEDER_150N";
							}
							if (flapWeight >= 4.1 && flapWeight < 6.1)
							{
								springModel = "KLAPPENFEDER_200N";
							}
							if (flapWeight >= 6.1 && flapWeight < 7.8)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 7.8 && flapWeight < 9.7)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 9.7 && flapWeight < 11.5)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 11.5 && flapWeight < 13.3)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 13.3 && flapWeight < 15.2)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 15.2)
							{
								springModel = "KLAPPENFEDER_500N";
							}
						}
						if (clearHeight > 360f && clearHeight <= 480f)
						{
							if (flapWeight < 3.3)
							{
								springModel = "KLAPPENFEDER_150N";
							}
							if (flapWeight >= 3.3 && flapWeight < 4.5)
							{
								springModel = "KLAPPENFEDER_200N";
							}
							if (flapWeight >= 4.5 && flapWeight < 5.7)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 5.7 && flapWeight < 7.1)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 7.1 && flapWeight < 8.6)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 8.6 && flapWeight < 10.2)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 10.2 && flapWeight < 11.7)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 11.7 && flapWeight < 12.9)
							{
								springModel = "KLAPPENFEDER_500N";
							}
							if (flapWeight >= 12.9 && flapWeight < 14.2)
							{
								springModel = "KLAPPENFEDER_550N";
							}
							if (flapWeight >= 14.2 && flapWeight < 15.4)
							{
								springModel = "KLAPPENFEDER_600N";
							}
							if (flapWeight >= 15.4)
							{
								springModel = "KLAPPENFEDER_650N";
							}
						}
						if (clearHeight > 480f && clearHeight <= 540f)
						{
							if (flapWeight < 3.8)
							{
								springModel = "KLAPPENFEDER_200N";
							}
							if (flapWeight >= 3.8 && flapWeight < 5.2)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 5.2 && flapWeight < 6.6)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 6.6 && flapWeight < 8.1)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 8.1 && flapWeight < 9.7)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 9.7 && flapWeight < 11.0)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 11.0 && flapWeight < 12.4)
							{
								springModel = "KLAPPENFEDER_500N";
							}
							if (flapWeight >= 12.4 && flapWeight < 13.7)
							{
								springModel = "KLAPPENFEDER_550N";
							}
							if (flapWeight >= 13.7 && flapWeight < 15.0)
							{
								springModel = "KLAPPENFEDER_600N";
							}
							if (flapWeight >= 15.0)
							{
								springModel = "KLAPPENFEDER_650N";
							}
						}
						if (clearHeight > 540f && clearHeight <= 600f)
						{
							if (flapWeight < 4.9)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 4.9 && flapWeight < 6.1)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 6.1 && flapWeight < 7.2)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 7.2 && flapWeight < 8.4)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 8.4 && flapWeight < 9.6)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 9.6 && flapWeight < 10.7)
							{
								springModel = "KLAPPENFEDER_500N";
							}
							if (flapWeight >= 10.7 && flapWeight < 12.0)
							{
								springModel = "KLAPPENFEDER_550N";
							}
							if (flapWeight >= 12.0 && flapWeight < 13.1)
							{
								springModel = "KLAPPENFEDER_600N";
							}
							if (flapWeight >= 13.1)
							{
								springModel = "KLAPPENFEDER_650N";
							}
						}
						if (clearHeight > 600f)
						{
							if (flapWeight < 4.4)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 4.4 && flapWeight < 5.4)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 5.4 && flapWeight < 6.3)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 6.3 && flapWeight < 7.3)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 7.3 && flapWeight < 8.2)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 8.2 && flapWeight < 9.1)
							{
								springModel = "KLAPPENFEDER_500N";
							}
							if (flapWeight >= 9.1 && flapWeight < 10.1)
							{
								springModel = "KLAPPENFEDER_550N";
							}
							if (flapWeight >= 10.1 && flapWeight < 11.1)
							{
								springModel = "KLAPPENFEDER_600N";
							}
							if (flapWeight >= 11.1)
							{
								springModel = "KLAPPENFEDER_650N";
							}
						}
						// The chosen spring is appended to the flap's Note. Hinge tags are
						// appended to the same Note further down.
						BtKlappe.Note = BtKlappe.Note + springModel + " verwenden";
						// Two fitting pieces sit on the flap at the top of the opening in flap
						// coordinates (overlapBottom + clearHeight), one at each inner edge
						// (overlapLeft and overlapLeft + clearWidth), both at the flap's
						// thickness. The right piece takes springModel as its first argument.
						new Piece(BtKlappe, sModellAdv, sModellLiAdv, "silber", new Vector3(overlapBottom + clearHeight, overlapLeft, BtKlappe.Thickness), new Vector3(0f, 0f, 0f));
						new Piece(BtKlappe, springModel, sModellReAdv, "silber", new Vector3(overlapBottom + clearHeight, overlapLeft + clearWidth, BtKlappe.Thickness), new Vector3(0f, 0f, 0f));
						// The hinge type follows the top overlap: above 15 up to 19, above 0 up to
						// 15, or negative. The negative (inset) case connects from the reverse
						// side with an explicit relative position. An overlapTop of exactly 0 or
						// above 19 matches no case, so no hinge and no tag is added.
						if (overlapTop > 15f && overlapTop <= 19f)
						{
							PartConnector.Connect(topBoard, BtKlappe, Side.Standard, "TB110K00", "#Topfbänder", 40f, 40f);
							BtKlappe.Note += "[TBK0] ";
						}
						else if (overlapTop > 0f && overlapTop <= 15f)
						{
							PartConnector.Connect(topBoard, BtKlappe, Side.Standard, "TB110K95", "#Topfbänder", 40f, 40f);
							BtKlappe.Note += "[TBK9] ";
						}
						else if (overlapTop < 0f)
						{
							PartConnector.Connect(topBoard, BtKlappe, Side.Reverse, "TB110K16", "#Topfbänder", 40f, 40f, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
							BtKlappe.Note += "[TBK16] ";
						}
						// Two stop pieces are added only when the left, right and bottom edges are
						// all inset, meaning all three overlaps are negative.
						if (overlapLeft < 0f && overlapRight < 0f && overlapBottom < 0f)
						{
							Piece stop = new Piece(BtKlappe, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
							stop = new Piece(BtKlappe, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
						}
						// Two buffers go on the flap's reverse side, mirrored across the opening.
						// Both sit at the same height below the opening top, 15.5 in from the left
						// and right inner edges.
						BufferPanel flapBuffer = new BufferPanel(BtKlappe, overlapBottom + clearHeight - 158f - 32f, overlapLeft + 15.5f, 12f, 10f, 2f, 32f, 0f, Side.Reverse);
						flapBuffer = new BufferPanel(BtKlappe, overlapBottom + clearHeight - 158f - 32f, overlapLeft + clearWidth - 15.5f, 12f, 10f, 2f, 32f, 0f, Side.Reverse);
						// offsetZ and offsetY express the opening top and the inner front face in
						// the side board's own coordinates by subtracting that board's position.
						// They are recomputed for the right side because its position can differ.
						// If the flap sits at pos.Z - overlapBottom, offsetZ equals pos.Z +
						// clearHeight - BtLinks.PositionZ.
						float offsetZ = BtKlappe.PositionZ + (overlapBottom + clearHeight) - BtLinks.PositionZ;
						float offsetY = pos.Y - BtLinks.PositionY;
						// There are three buffer spots per side at fixed offsets from that
						// reference. They go on the Standard side of the left board and on the
						// Reverse side of the right board.
						BufferPanel sideBuffer = new BufferPanel(BtLinks, offsetZ - 41f, offsetY + 22f, 12f, 5f, 1f, 0f, 0f, Side.Standard);
						sideBuffer = new BufferPanel(BtLinks, offsetZ - 85f, offsetY + 75f, 12f, 5f, 1f, 0f, 0f, Side.Standard);
						sideBuffer = new BufferPanel(BtLinks, offsetZ - 41f, offsetY + 118f, 12f, 5f, 1f, 0f, 0f, Side.Standard);
						offsetZ = BtKlappe.PositionZ + (overlapBottom + clearHeight) - BtRechts.PositionZ;
						offsetY = pos.Y - BtRechts.PositionY;
						sideBuffer = new BufferPanel(BtRechts, offsetZ - 41f, offsetY + 22f, 12f, 5f, 1f, 0f, 0f, Side.Reverse);
						sideBuffer = new BufferPanel(BtRechts, offsetZ - 85f, offsetY + 75f, 12f, 5f, 1f, 0f, 0f, Side.Reverse);
						sideBuffer = new BufferPanel(BtRechts, offsetZ - 41f, offsetY + 118f, 12f, 5f, 1f, 0f, 0f, Side.Reverse);
					}
					// Lift fitting: smaller limits than the branch above, namely clear height
					// 160–500, depth at least 80 and width at least 200.
					if (aw_PD_KlappenTyp.CurrentValue == MaterialDefaults.KlappenTyp.item_Lift)
					{
						BtKlappe = Panel3.GetOrCreate(board, "Klappe", Gruppe + "KL1", overlapBottom + clearHeight + overlapTop, overlapLeft + clearWidth + overlapRight, Klappe_Mat19er, flip, material, material, material, material, new Vector3(pos.X - overlapLeft, pos.Y - Klappe_Mat19er.Width, pos.Z - overlapBottom), Panel3.FrontOrientation);
						string errors = "";
						if (clearHeight < 160f)
						{
							errors += "Lichte Fachhöhe zu klein!\nmind. Fachhöhe 160mm\n";
						}
						if (clearHeight > 500f)
						{
							errors += "Lichte Fachhöhe zu groß!\nmax. Fachhöhe 500mm\n";
						}
						if (clearDepth < 80f)
						{
							errors += "Lichte Fachtiefe zu klein!\nmin. Fachtiefe 80mm\n";
						}
						if (clearWidth < 200f)
						{
							errors += "Lichte Fachbreite zu klein!\nmin. Fachbreite 200mm\n";
						}
						// The weight formula is the same as for the other fitting, but a single
						// limit applies whatever the clear height, and no spring is chosen.
						float flapWeight = (BtKlappe.Width / 1000f) * (BtKlappe.Height / 1000f) * (BtKlappe.Thickness / 1000f) * 600f;
						if (flapWeight > 4.7f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 4,6kg sind mit diesem Beschlag möglich\n" };
							errors = string.Concat(parts);
						}
						if (errors != "")
						{
							board.Segments.Add(new PartInfo("Die Klappe passt nicht in das Fach\n\n" + errors, "Die Klappe passt nicht in das Fach\n\n" + errors, pos, Höhe, Breite, Tiefe, board.Description));
						}
						// Left and right fitting pieces go on the flap at the top corners of the
						// opening; the right piece has an empty first argument. Seven screw pieces
						// with default vectors are then added to the left side board.
						Piece fitting = new Piece(BtKlappe, "LIFT_75", "LIFT75_LI", "silber", new Vector3(overlapBottom + clearHeight, overlapLeft, BtKlappe.Thickness), new Vector3(0f, 0f, 0f));
						fitting = new Piece(BtKlappe, "", "LIFT75_RE", "silber", new Vector3(overlapBottom + clearHeight, overlapLeft + clearWidth, BtKlappe.Thickness), new Vector3(0f, 0f, 0f));
						fitting = new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtLinks, "Euroschraube6x11", "", "", new Vector3(), new Vector3());
						// As in the other fitting, two stops are added only when left, right and
						// bottom are all inset.
						if (overlapLeft < 0f && overlapRight < 0f && overlapBottom < 0f)
						{
							Piece stop = new Piece(BtKlappe, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
							stop = new Piece(BtKlappe, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
						}
						// Flap buffers sit 26.5 in from each inner edge, at one shared height
						// below the opening top.
						BufferPanel flapBuffer = new BufferPanel(BtKlappe, overlapBottom + clearHeight - 33f - 64f, overlapLeft + 26.5f, 3f, 3f, 2f, 64f, 0f, Side.Reverse);
						flapBuffer = new BufferPanel(BtKlappe, overlapBottom + clearHeight - 33f - 64f, overlapLeft + clearWidth - 26.5f, 3f, 3f, 2f, 64f, 0f, Side.Reverse);
						// For the left board offsetY starts at 0. For the right board it is the Y
						// distance from the left board, not from pos.Y as with the other fitting.
						float offsetZ = BtKlappe.PositionZ + (overlapBottom + clearHeight) - BtLinks.PositionZ;
						float offsetY = 0f;
						BufferPanel sideBuffer = new BufferPanel(BtLinks, offsetZ - 120f, offsetY + 37f, 12f, 5f, 2f, 32f, 0f, Side.Standard);
						sideBuffer = new BufferPanel(BtLinks, offsetZ - 24f, offsetY + 37f, 12f, 5f, 1f, 0f, 0f, Side.Standard);
						offsetZ = BtKlappe.PositionZ + (overlapBottom + clearHeight) - BtRechts.PositionZ;
						offsetY = BtRechts.PositionY - BtLinks.PositionY;
						sideBuffer = new BufferPanel(BtRechts, offsetZ - 120f, offsetY + 37f, 12f, 5f, 2f, 32f, 0f, Side.Reverse);
						sideBuffer = new BufferPanel(BtRechts, offsetZ - 24f, offsetY + 37f, 12f, 5f, 1f, 0f, 0f, Side.Reverse);
					}
					// A flap without a fitting is only created. No limit checks, fittings or
					// buffers are added for it.
					if (aw_PD_KlappenTyp.CurrentValue == MaterialDefaults.KlappenTyp.item_KlappeOhneBeschlag)
					{
						BtKlappe = Panel3.GetOrCreate(board, "Klappe", Gruppe + "KL1", overlapBottom + clearHeight + overlapTop, overlapLeft + clearWidth + overlapRight, Klappe_Mat19er, flip, material, material, material, material, new Vector3(pos.X - overlapLeft, pos.Y - Klappe_Mat19er.Width, pos.Z - overlapBottom), Panel3.FrontOrientation);
					}
					// The handle is built only when BtKlappe is set. The grip position defaults to
					// TopCenter; the second item selects Center and the third selects
					// BottomCenter.
					if (BtKlappe != null)
					{
						GripPosition gripPosition = GripPosition.TopCenter;
						if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[1])
						{
							gripPosition = GripPosition.Center;
						}
						if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[2])
						{
							gripPosition = GripPosition.BottomCenter;
						}
						// The horizontal handle distance comes from aw_NB_GriffAbstandInX. The
						// last argument is true only when handle processing is set to "yes".
						HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_PWS.CurrentValue, BtKlappe, gripPosition, Side.Standard, Convert.ToSingle(aw_NB_GriffAbstandInX.Value), 0f, HandleOrientation.Default, aw_PD_GriffBearbeitungEinfügen.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja);
					}
					// Front buffer drilling uses the final four overlaps, including any -3 insets
					// set above.
					if (aw_PD_FrontAnschlagPuffer.CurrentValue == MaterialDefaults.AnschlagPufferEingebohrt.item_mit)
					{
						BufferCatalog.CreateBufferFront(BtKlappe, BufferCatalog.PufferFrontTyp.KlappeDinOben, overlapTop, overlapBottom, overlapLeft, overlapRight);
					}
				}
				// Aluminium-frame branch. It repeats the overlap logic, but only the
				// LiftAdvancedHK flap type creates a flap here; other flap types build nothing in
				// this branch.
				if (aw_PD_FrontTyp.CurrentValue == MaterialDefaults.FrontAusführung.item_AluRahmen)
				{
					// P20 and any unmatched selection map to Narrow. The two P50 variants map to
					// Wide and WideFlat.
					AluProfile profile = AluProfile.Narrow;
					if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P20)
					{
						profile = AluProfile.Narrow;
					}
					else if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_mitDichtung)
					{
						profile = AluProfile.Wide;
					}
					else if (aw_PD_AluRahmen_Profil.CurrentValue == MaterialDefaults.AluRahmen_Profile_Möbelfronten.Profil_P50_Steg)
					{
						profile = AluProfile.WideFlat;
					}
					// Silver is the default colour and stays when neither listed selection
					// matches.
					AluColor profileColor = AluColor.Silver;
					if (aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.SilberEloxiert)
					{
						profileColor = AluColor.Silver;
					}
					else if (aw_PD_AluRahmen_ProfilFarbe.CurrentValue == MaterialDefaults.AluRahmen_ProfilFarbe_Möbelfronten.EdelstahlOptik)
					{
						profileColor = AluColor.StainlessLook;
					}
					FüllungAluFront filling = FillingMapper.GetFilling(aw_PD_AluRahmen_Füllung.CurrentValue);
					float overlapLeft = BtLinks.Material.Contains("Mittel") ? 8 : 16;
					float overlapRight = BtRechts.Material.Contains("Mittel") ? 8 : 16;
					float overlapTop = topBoard.Material.Contains("Mittel") ? 8 : 16;
					float overlapBottom = BtUnten.Material.Contains("Mittel") ? 8 : 16;
					// Manual overlaps are capped at 25. One message box reports the change if any
					// of the four values was capped. This cap runs before the -3 inset override,
					// which can still lower a value afterwards.
					if (aw_PD_AufschlagsBerechnung.CurrentValue != items_AufschlagsBerechnung[0])
					{
						overlapLeft = aw_NB_AufschlagLinks.Value;
						overlapRight = aw_NB_AufschlagRechts.Value;
						overlapTop = Convert.ToSingle(aw_PD_AufschlagOben.CurrentValue);
						overlapBottom = aw_NB_AufschlagUnten.Value;
						bool clamped = false;
						if (overlapLeft > 25f)
						{
							clamped = true;
							overlapLeft = 25f;
						}
						if (overlapRight > 25f)
						{
							clamped = true;
							overlapRight = 25f;
						}
						if (overlapTop > 25f)
						{
							clamped = true;
							overlapTop = 25f;
						}
						if (overlapBottom > 25f)
						{
							clamped = true;
							overlapBottom = 25f;
						}
						if (clamped)
						{
							MessageBox.Show("Bei Alurahmen darf der Aufschlag nicht größer als 25mm sein!\nDer Wert wird auf 25mm zurück gesetzt!", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					if (BtLinks.PositionY < pos.Y)
					{
						overlapLeft = -3f;
						if (WerteListe.Contains(aw_NB_AufschlagLinks))
						{
							aw_NB_AufschlagLinks.TextBox.Text = "-3";
							aw_NB_AufschlagLinks.Validate();
						}
					}
					if (BtRechts.PositionY < pos.Y)
					{
						overlapRight = -3f;
						if (WerteListe.Contains(aw_NB_AufschlagRechts))
						{
							aw_NB_AufschlagRechts.TextBox.Text = "-3";
							aw_NB_AufschlagRechts.Validate();
						}
					}
					if (topBoard.PositionY < pos.Y)
					{
						overlapTop = -3f;
						if (WerteListe.Contains(aw_PD_AufschlagOben))
						{
							aw_PD_AufschlagOben.ValueBox.Text = "-3";
							aw_PD_AufschlagOben.Validate();
						}
					}
					if (BtUnten.PositionY < pos.Y)
					{
						overlapBottom = -3f;
						if (WerteListe.Contains(aw_NB_AufschlagUnten))
						{
							aw_NB_AufschlagUnten.TextBox.Text = "-3";
							aw_NB_AufschlagUnten.Validate();
						}
					}
					PlaSetKlappe = BoardCatalog.GetBoard(aw_PD_KlappenMaterial.CurrentValue);
					Klappe_Mat19er = PlaSetKlappe.Sidebar;
					ItemStyle material = BoardCatalog.GetEdgeBanding(aw_PD_KlappenBekantung.CurrentValue, Klappe_Mat19er);
					bool flip = aw_PD_MaserRichtung.CurrentValue == items_MaserRichtung[0];
					// The flap's panel item is a 3000 x 1500 display item as deep as the chosen
					// profile, with a no-edge style. Its Width provides the forward offset when
					// the flap is placed.
					ItemStyle noEdge = new ItemStyle(0f, 0f, "keine", "keine", true);
					DisplayItem gefachTeil = new DisplayItem(3000f, 1500f, AluProfileShapes.GetProfileDepth(profile), "", "", false, noEdge);
					if (aw_PD_KlappenTyp.CurrentValue == MaterialDefaults.KlappenTyp.item_LiftAdvancedHK)
					{
						// The flap is created with the same size and origin formula as the board
						// flaps. It is marked as an aluminium surface and cannot be selected.
						BtKlappe = Panel3.GetOrCreate(board, "Klappe", Gruppe + "KL1", overlapBottom + clearHeight + overlapTop, overlapLeft + clearWidth + overlapRight, gefachTeil, flip, material, material, material, material, new Vector3(pos.X - overlapLeft, pos.Y - gefachTeil.Width, pos.Z - overlapBottom), Panel3.FrontOrientation);
						BtKlappe.Joint = SurfaceKind.Aluminium;
						BtKlappe.IsSelectable = false;
						string errors = "";
						if (clearHeight < 276f)
						{
							errors += "Lichte Fachhöhe zu klein!\nmind. Fachhöhe 276mm\n";
						}
						if (clearHeight > 720f)
						{
							errors += "Lichte Fachhöhe zu groß!\nmax. Fachhöhe 720mm\n";
						}
						if (clearDepth < 182f)
						{
							errors += "Lichte Fachtiefe zu klein!\nmin. Fachtiefe 182mm\n";
						}
						if (clearWidth < 300f)
						{
							errors += "Lichte Fachbreite zu klein!\nmin. Fachbreite 300mm\n";
						}
						// The weight estimate is area times 10 plus perimeter times 0.7. Example:
						// a 0.632 x 0.432 m flap gives 0.273 * 10 = 2.73, plus (1.264 + 0.864) *
						// 0.7 = 1.49, for about 4.22 kg. The band limits and spring tables that
						// follow match the board branch.
						float dichte = 10f;
						float dichteRahmen = 0.7f;
						float flapWeight = 0f;
						flapWeight += (BtKlappe.Width / 1000f) * (BtKlappe.Height / 1000f) * dichte;
						flapWeight += (2f * (BtKlappe.Width / 1000f) + 2f * (BtKlappe.Height / 1000f)) * dichteRahmen;
						if (clearHeight >= 276f && clearHeight <= 360f && flapWeight > 17.9f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 17,9kg bei Fachhöhe 276 - 360 mm\n" };
							errors = string.Concat(parts);
						}
						if (clearHeight > 360f && clearHeight <= 480f && flapWeight > 16.8f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 16,8kg bei Fachhöhe 361 - 480 mm\n" };
							errors = string.Concat(parts);
						}
						if (clearHeight > 480f && clearHeight <= 540f && flapWeight > 16.7f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 16,7kg bei Fachhöhe 481 - 540 mm\n" };
							errors = string.Concat(parts);
						}
						if (clearHeight > 540f && clearHeight <= 600f && flapWeight > 14.3f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 14,3kg bei Fachhöhe 541 - 600 mm\n" };
							errors = string.Concat(parts);
						}
						if (clearHeight > 600f && flapWeight > 12.4f)
						{
							string[] parts = new string[] { errors, "Die Klappe ist mit ", flapWeight.ToString(), "kg zu schwer!\nmax. 12,4kg bei Fachhöhe 601 - 720 mm\n" };
							errors = string.Concat(parts);
						}
						if (topBoard.PositionY < pos.Y)
						{
							errors += "Bei dem Klappenbeschlag \"Hettich Lift Advanced HK\" muss die Klappe auf den Oberboden aufschlagen \n";
						}
						if (errors != "")
						{
							board.Segments.Add(new PartInfo("Die Klappe passt nicht in das Fach\n\n" + errors, "Die Klappe passt nicht in das Fach\n\n" + errors, pos, Höhe, Breite, Tiefe, board.Description));
						}
						string sModellLiAdv = "LIFTADV_HKLI";
						string sModellReAdv = "LIFTADV_HKRE";
						string sModellAdv = "LIFTADV_HK";
						string springModel = "KLAPPENFEDER_400N";
						if (clearHeight >= 276f && clearHeight <= 360f)
						{
							if (flapWeight < 4.1)
							{
								springModel = "KLAPPENFEDER_150N";
							}
							if (flapWeight >= 4.1 && flapWeight < 6.1)
							{
								springModel = "KLAPPENFEDER_200N";
							}
							if (flapWeight >= 6.1 && flapWeight < 7.8)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 7.8 && flapWeight < 9.7)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 9.7 && flapWeight < 11.5)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 11.5 && flapWeight < 13.3)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 13.3 && flapWeight < 15.2)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 15.2)
							{
								springModel = "KLAPPENFEDER_500N";
							}
						}
						if (clearHeight > 360f && clearHeight <= 480f)
						{
							if (flapWeight < 3.3)
							{
								springModel = "KLAPPENFEDER_150N";
							}
							if (flapWeight >= 3.3 && flapWeight < 4.5)
							{
								springModel = "KLAPPENFEDER_200N";
							}
							if (flapWeight >= 4.5 && flapWeight < 5.7)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 5.7 && flapWeight < 7.1)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 7.1 && flapWeight < 8.6)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 8.6 && flapWeight < 10.2)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 10.2 && flapWeight < 11.7)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 11.7 && flapWeight < 12.9)
							{
								springModel = "KLAPPENFEDER_500N";
							}
							if (flapWeight >= 12.9 && flapWeight < 14.2)
							{
								springModel = "KLAPPENFEDER_550N";
							}
							if (flapWeight >= 14.2 && flapWeight < 15.4)
							{
								springModel = "KLAPPENFEDER_600N";
							}
							if (flapWeight >= 15.4)
							{
								springModel = "KLAPPENFEDER_650N";
							}
						}
						if (clearHeight > 480f && clearHeight <= 540f)
						{
							if (flapWeight < 3.8)
							{
								springModel = "KLAPPENFEDER_200N";
							}
							if (flapWeight >= 3.8 && flapWeight < 5.2)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 5.2 && flapWeight < 6.6)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 6.6 && flapWeight < 8.1)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 8.1 && flapWeight < 9.7)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 9.7 && flapWeight < 11.0)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 11.0 && flapWeight < 12.4)
							{
								springModel = "KLAPPENFEDER_500N";
							}
							if (flapWeight >= 12.4 && flapWeight < 13.7)
							{
								springModel = "KLAPPENFEDER_550N";
							}
							if (flapWeight >= 13.7 && flapWeight < 15.0)
							{
								springModel = "KLAPPENFEDER_600N";
							}
							if (flapWeight >= 15.0)
							{
								springModel = "KLAPPENFEDER_650N";
							}
						}
						if (clearHeight > 540f && clearHeight <= 600f)
						{
							if (flapWeight < 4.9)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 4.9 && flapWeight < 6.1)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 6.1 && flapWeight < 7.2)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 7.2 && flapWeight < 8.4)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 8.4 && flapWeight < 9.6)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 9.6 && flapWeight < 10.7)
							{
								springModel = "KLAPPENFEDER_500N";
							}
							if (flapWeight >= 10.7 && flapWeight < 12.0)
							{
								springModel = "KLAPPENFEDER_550N";
							}
							if (flapWeight >= 12.0 && flapWeight < 13.1)
							{
								springModel = "KLAPPENFEDER_600N";
							}
							if (flapWeight >= 13.1)
							{
								springModel = "KLAPPENFEDER_650N";
							}
						}
						if (clearHeight > 600f)
						{
							if (flapWeight < 4.4)
							{
								springModel = "KLAPPENFEDER_250N";
							}
							if (flapWeight >= 4.4 && flapWeight < 5.4)
							{
								springModel = "KLAPPENFEDER_300N";
							}
							if (flapWeight >= 5.4 && flapWeight < 6.3)
							{
								springModel = "KLAPPENFEDER_350N";
							}
							if (flapWeight >= 6.3 && flapWeight < 7.3)
							{
								springModel = "KLAPPENFEDER_400N";
							}
							if (flapWeight >= 7.3 && flapWeight < 8.2)
							{
								springModel = "KLAPPENFEDER_450N";
							}
							if (flapWeight >= 8.2 && flapWeight < 9.1)
							{
								springModel = "KLAPPENFEDER_500N";
							}
							if (flapWeight >= 9.1 && flapWeight < 10.1)
							{
								springModel = "KLAPPENFEDER_550N";
							}
							if (flapWeight >= 10.1 && flapWeight < 11.1)
							{
								springModel = "KLAPPENFEDER_600N";
							}
							if (flapWeight >= 11.1)
							{
								springModel = "KLAPPENFEDER_650N";
							}
						}
						BtKlappe.Note = BtKlappe.Note + springModel + " verwenden";
						// The handle is laid out here, before the frame is built, because its
						// returned info is passed to AluFrameFlapDoor.
						GripPosition gripPosition = GripPosition.TopCenter;
						if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[1])
						{
							gripPosition = GripPosition.Center;
						}
						if (aw_PD_GriffPosition.CurrentValue == items_GriffPosition[2])
						{
							gripPosition = GripPosition.BottomCenter;
						}
						HandleCatalog.GriffInfo tueInfo = HandleCatalog.BuildHandleLayout(aw_PD_GriffTyp_ALU.CurrentValue, BtKlappe, gripPosition, Side.Standard, Convert.ToSingle(aw_NB_GriffAbstandInX.Value), 0f, HandleOrientation.Default, aw_PD_GriffBearbeitungEinfügen.CurrentValue == MaterialDefaults.Griffbearbeitung_Einfügen.item_Ja);
						// The left fitting comes first, then six screw pieces on the flap, then
						// the right piece carrying the spring model.
						Piece fitting = new Piece(BtKlappe, sModellAdv, sModellLiAdv, "silber", new Vector3(overlapBottom + clearHeight, overlapLeft, BtKlappe.Thickness), new Vector3(0f, 0f, 0f));
						fitting = new Piece(BtKlappe, "AluKlappenSchraube", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtKlappe, "AluKlappenSchraube", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtKlappe, "AluKlappenSchraube", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtKlappe, "AluKlappenSchraube", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtKlappe, "AluKlappenSchraube", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtKlappe, "AluKlappenSchraube", "", "", new Vector3(), new Vector3());
						fitting = new Piece(BtKlappe, springModel, sModellReAdv, "silber", new Vector3(overlapBottom + clearHeight, overlapLeft + clearWidth, BtKlappe.Thickness), new Vector3(0f, 0f, 0f));
						// The hinge codes differ from the board branch, but the overlap ranges are
						// the same, including no hinge for an overlap of 0 or above 19.
						if (overlapTop > 15f && overlapTop <= 19f)
						{
							PartConnector.Connect(topBoard, BtKlappe, Side.Standard, "TBALU50K00", "#Topfbänder", 40f, 40f);
							BtKlappe.Note += "[TBK0] ";
						}
						else if (overlapTop > 0f && overlapTop <= 15f)
						{
							PartConnector.Connect(topBoard, BtKlappe, Side.Standard, "TBALU50K95", "#Topfbänder", 40f, 40f);
							BtKlappe.Note += "[TBK9] ";
						}
						else if (overlapTop < 0f)
						{
							PartConnector.Connect(topBoard, BtKlappe, Side.Reverse, "TBALU50K16", "#Topfbänder", 40f, 40f, PartConnector.BauteilPositionZueinander.BodenOben_FrontUnten);
							BtKlappe.Note += "[TBK16] ";
						}
						if (overlapLeft < 0f && overlapRight < 0f && overlapBottom < 0f)
						{
							Piece stop = new Piece(BtKlappe, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
							stop = new Piece(BtKlappe, "FRONTANSCHLAG", "", "", new Vector3(), new Vector3());
						}
						// The frame object combines the flap, profile, colour, filling and handle
						// info, and is registered under Gruppe + "KLA1".
						AluFrameFlapDoor aluFrame = new AluFrameFlapDoor(BtKlappe, profile, profileColor, filling, tueInfo);
						BufferCatalog.InsertAluFrame(aluFrame, Gruppe + "KLA1");
						// Flap and side buffers use the same positions and offsets as the
						// board-material flap with this fitting.
						BufferPanel buffer = new BufferPanel(BtKlappe, overlapBottom + clearHeight - 158f - 32f, overlapLeft + 15.5f, 12f, 10f, 2f, 32f, 0f, Side.Reverse);
						buffer = new BufferPanel(BtKlappe, overlapBottom + clearHeight - 158f - 32f, overlapLeft + clearWidth - 15.5f, 12f, 10f, 2f, 32f, 0f, Side.Reverse);
						float offsetZ = BtKlappe.PositionZ + (overlapBottom + clearHeight) - BtLinks.PositionZ;
						float offsetY = pos.Y - BtLinks.PositionY;
						buffer = new BufferPanel(BtLinks, offsetZ - 41f, offsetY + 22f, 12f, 5f, 1f, 0f, 0f, Side.Standard);
						buffer = new BufferPanel(BtLinks, offsetZ - 85f, offsetY + 75f, 12f, 5f, 1f, 0f, 0f, Side.Standard);
						buffer = new BufferPanel(BtLinks, offsetZ - 41f, offsetY + 118f, 12f, 5f, 1f, 0f, 0f, Side.Standard);
						offsetZ = BtKlappe.PositionZ + (overlapBottom + clearHeight) - BtRechts.PositionZ;
						offsetY = pos.Y - BtRechts.PositionY;
						buffer = new BufferPanel(BtRechts, offsetZ - 41f, offsetY + 22f, 12f, 5f, 1f, 0f, 0f, Side.Reverse);
						buffer = new BufferPanel(BtRechts, offsetZ - 85f, offsetY + 75f, 12f, 5f, 1f, 0f, 0f, Side.Reverse);
						buffer = new BufferPanel(BtRechts, offsetZ - 41f, offsetY + 118f, 12f, 5f, 1f, 0f, 0f, Side.Reverse);
					}
				}
				// These lines are drawn for every front type, on whatever BtKlappe holds at this
				// point. If the four numbers are start and end coordinates, the two segments meet
				// at (Height / 2, 0) and end at (0, Width) and (Height, Width), forming a V across
				// the flap.
				BtKlappe.annotations.PrimaryLines.Add(new DrawingPanel.Linie(BtKlappe, 0f, BtKlappe.Width, BtKlappe.Height / 2f, 0f));
				BtKlappe.annotations.PrimaryLines.Add(new DrawingPanel.Linie(BtKlappe, BtKlappe.Height / 2f, 0f, BtKlappe.Height, BtKlappe.Width));
			}
		}
	}
}
