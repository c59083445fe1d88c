/*
 * Detects overlapping furniture parts by turning each item's visible panels, its recognized hinge
 * and eccentric-connector fittings, and its prebuilt collision spaces into axis-aligned boxes (a
 * center plus half-extents), then testing every pair. The constructor runs Init once per item.
 * Init fills Rooms, pops rooms off a working copy so each unordered pair is compared once with the
 * tolerance-aware Overlaps, and records each hit in one room's KollidiertMitRaum list. It also
 * tests the extra "opened" boxes that the static AddOpen…Room methods must attach to a panel's
 * collisionRooms before construction. TestModus then selects the output: recolored scene
 * materials, counted name pairs in message boxes, or PartInfo segments on the item. The static
 * ResolveCollisions methods are a separate path that compares panels directly, without tolerance,
 * and append segments to the first panel's board.
 */
using Core;
using graficInterface;
using static Interface.Model.Corpus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Core {
	/// <summary>
	/// Bauteilkollisions- und Topfbandkontrolle
	/// </summary>
	public class CollisionChecker {
		#region Globale Variablen
		//-- Votgaben zur Kollisionserkennung
		TestModus modus; //Gibt an wie die Ergebnisse der Kollisionsprüfung angezeigt werden sollen

		/// <summary>
		/// Still and Visual2D append a detailed PartInfo segment per hit to the item. Fenster and
		/// Visual3D build the counted pair list instead. Only Visual3D recolors the scene and
		/// reports every result, including a clean one. Fenster shows a box only under the
		/// condition checked at the end of Init.
		/// </summary>
		public enum TestModus {
			Still = 0,
			Fenster = 1,
			Visual3D = 2,
			Visual2D = 3
		}

		/// <summary>
		/// rot is the default set by KollisionsRaum.Init. gelb is set only for a shelf-versus-hinge
		/// hit; in the Still/Visual2D output a gelb partner marks the segment via IsMarked.
		/// </summary>
		public enum KollisionsFarbe {
			rot = 0,
			gelb = 1
		}

		/// <summary>
		/// Chooses which end of the panel's X extent AddOpenDoorRoom places its box on; any other
		/// value adds nothing.
		/// </summary>
		public enum AnschlagSeite {
			links = 0,
			rechts = 1
		}
		
		/// <summary>
		/// Overlaps counts an axis only when the center distance plus this value is still below the
		/// sum of half-extents. Boxes that touch, or overlap by less than 0.1, are not a hit. For
		/// example, a distance of 10 with half-extents 5 and 5.05 gives 10.1 &lt; 10.05, which is
		/// false.
		/// </summary>
		public float Tolerance = 0.1f; //Abstand zwischen den zu testenden Flächen damit es noch nicht als Kollision gewertet wird.
		#endregion

		#region Kollisionsraum
		/// <summary>
		/// An axis-aligned box with an optional owning panel or fitting; both owners may be null
		/// for free spaces taken from an item's CollisionSpaces. Step 3 uses the owner to choose
		/// what to recolor.
		/// </summary>
		public class KollisionsRaum {
			public Panel3 Bauteil; //Bauteil falls es sich um eines handelt
			public Piece Kaufteil; //Kaufteil falls es sich um eines handelt
			public string AnzeigeName; //Der anzuzeigende Name des Kollisionsraums
			public KollisionsFarbe Farbe; //Falls der Kollisionsraum verdeckt wird, kann er gelb markiert werden
			public Vector3 Center = null; //Mittelpunkt des Raumes
			public Vector3 Clearance = null; //KollisionsAbstand - Abstand von einer Seite bis zum Mittelpunkt
			/// <summary>
			/// Stays null until the first hit. Each pair found in the pairwise search is stored
			/// only on the room that sat later in Rooms, pointing to the earlier one.
			/// </summary>
			public List<CollisionChecker.KollisionsRaum> KollidiertMitRaum = null; //Kollidiert dieser Raum mit einem anderen Raum?

			/// <summary>
			/// Copies the owners, the name and the Center/Clearance references, so both rooms share
			/// the same vector objects. Farbe and KollidiertMitRaum are not copied; Init resets
			/// them to rot and null.
			/// </summary>
			public KollisionsRaum(CollisionChecker.KollisionsRaum kollisionsRaum) {
				Init(kollisionsRaum.Bauteil, kollisionsRaum.Kaufteil, kollisionsRaum.AnzeigeName, kollisionsRaum.Center, kollisionsRaum.Clearance);
			}

			public KollisionsRaum(Panel3 Bauteil, Piece Kaufteil, string AnzeigeName, Vector3 xyzMittelPunkt, Vector3 xyzKollisionsAbstand) {
				Init(Bauteil, Kaufteil, AnzeigeName, xyzMittelPunkt, xyzKollisionsAbstand);
			}

			/// <summary>
			/// The display name takes the highest-priority source available: a passed name other
			/// than "" first, then the fitting's Name, then the panel's Material, otherwise "". A
			/// null passed name is not equal to "", so it overwrites the others with null.
			/// </summary>
			private void Init(Panel3 Bauteil, Piece Kaufteil, string AnzeigeName, Vector3 xyzMittelPunkt, Vector3 xyzKollisionsAbstand) {
				this.Bauteil = Bauteil;
				this.Kaufteil = Kaufteil;
				this.AnzeigeName = "";
				if (Bauteil != null) this.AnzeigeName = Bauteil.Material;
				if (Kaufteil != null) this.AnzeigeName = Kaufteil.Name;
				if (AnzeigeName != "") this.AnzeigeName = AnzeigeName;
				this.Center = xyzMittelPunkt;
				this.Clearance = xyzKollisionsAbstand;
				this.KollidiertMitRaum = null;
				this.Farbe = KollisionsFarbe.rot;
			}
		}

		/// <summary>
		/// Filled anew for each item in Init and cleared at the end of that item's pass, so it is
		/// empty once the constructor returns.
		/// </summary>
		public List<KollisionsRaum> Rooms; //Liste aller Kollisionsräume
		#endregion
		
		#region Konstruktoren
		/// <summary>
		/// Wraps the single item in a list so both constructors share the same per-item Init loop.
		/// </summary>
		public CollisionChecker(IPlacementItem furnitur, TestModus testModus) {
			List<IPlacementItem> Furnitur = new List<IPlacementItem>();
			Furnitur.Add(furnitur);
			modus = testModus;
			Init(Furnitur);
		}
		public CollisionChecker(List<IPlacementItem> Furnitur, TestModus testModus) {
			modus = testModus;
			Init(Furnitur);
		}
		#endregion

		#region Kollissionsraum
		/// <summary>
		/// Runs three guarded steps per item: build the rooms, search for collisions, then report.
		/// Each step has its own catch, so a failure in one step shows an error box and the next
		/// step still runs with whatever was built so far.
		/// </summary>
		private void Init(List<IPlacementItem> Furnitur) {
			Rooms = new List<KollisionsRaum>();
			// Maps a pair text "A <(x)> B" to how often it occurred for the current item. It is
			// cleared at the end of each item.
			Dictionary<string, int> FehlerListe = new Dictionary<string, int>();
			// Declared once for all items, so after any item clears it, it stays false for the
			// remaining items. It gates the Fenster message box.
			bool BerechneKollisionsraum = true;

			//Schritt 1: Kollisionsräume erstellen
			foreach (IPlacementItem f in Furnitur) {
				// An exception here, for example a fitting whose name matches a switch case but
				// whose Panel is null, stops building rooms for this item. The rooms added so far
				// are still searched.
				try {
					foreach (Panel3 b in f.Boards) {
						#region Bauteile hinzufügen
						// Hidden panels and hole patterns never get a room. Virtual panels get one
						// only when they carry extra clearance rooms, so those rooms can be
						// checked in step 2. Panels whose rotation matches none of the three
						// orientations below are skipped silently.
						if (b.IsHidden == false && (b.Joint != SurfaceKind.Virtual || b.collisionRooms != null) && b.Joint != SurfaceKind.HolePattern) {
							//Das Bauteil "b" befindet sich direkt auf der X-Achse:
							if (b.RotationX == Panel3.ZeroOrientation.X && b.RotationY == Panel3.ZeroOrientation.Y && b.RotationZ == Panel3.ZeroOrientation.Z) {
								// In zero orientation the position is the minimum corner, with
								// width along X, height along Y and thickness along Z. A
								// 600×720×19 panel at the origin gives center (300,360,9.5) and
								// half-extents (300,360,9.5).
								this.Rooms.Add(new KollisionsRaum(b, null, "", new Vector3(b.PositionX + b.Width / 2, b.PositionY + b.Height / 2, b.PositionZ + b.Thickness / 2), new Vector3(b.Width / 2, b.Height / 2, +b.Thickness / 2)));
							}
							//Das Bauteil "b" befindet sich direkt auf der Z-Achse:
							else if (b.RotationX == Panel3.SideOrientation.X && b.RotationY == Panel3.SideOrientation.Y && b.RotationZ == Panel3.SideOrientation.Z) {
								// In side orientation the thickness grows toward −X from PositionX
								// and the width runs along Z. With PositionX 19 and thickness 19,
								// the box spans X 0..19 with center 9.5.
								this.Rooms.Add(new KollisionsRaum(b, null, "", new Vector3(b.PositionX - b.Thickness / 2, b.PositionY + b.Height / 2, b.PositionZ + b.Width / 2), new Vector3(b.Thickness / 2, b.Height / 2, +b.Width / 2)));
							}
							//Das Bauteil "b" befindet sich direkt auf der Y-Achse:
							else if (b.RotationX == Panel3.FrontOrientation.X && b.RotationY == Panel3.FrontOrientation.Y && b.RotationZ == Panel3.FrontOrientation.Z) {
								// In front orientation the height runs along X, the thickness
								// along Y and the width along Z, all growing from the position.
								this.Rooms.Add(new KollisionsRaum(b, null, "", new Vector3(b.PositionX + b.Height / 2, b.PositionY + b.Thickness / 2, b.PositionZ + b.Width / 2), new Vector3(b.Height / 2, b.Thickness / 2, +b.Width / 2)));
							}
						}
						#endregion
					}

					// Fachboden is the panel the fitting sits on. Fitting coordinates are local to
					// it: k.X and k.Y give the spot on the face, and k.Z tells which face (0
					// versus any other value).
					foreach (Piece k in f.Fittings) {
						//-- Topfbänder --
						Vector3 kollisionsraum = null;
						Panel3 Fachboden = k.Panel;
						kollisionsraum = null;
						// Chooses a box size from the exact fitting name. Only the first component
						// differs between groups; names not listed leave the size null, so no
						// hinge room is made.
						switch (k.Name) {
							case "TB110K00":
							case "TB110K00_Sensys":
							case "TB110K00_PushToOpen":
							case "TBALU20K00_Sensys":
							case "TBALU50K00_Sensys":
							case "TBALU50K00_PushToOpen":
								kollisionsraum = new Vector3(30, 90, 70);
								break;

							case "TB110K95":
							case "TB110K95_Sensys":
							case "TB110K95_PushToOpen":
							case "TBALU20K95_Sensys":
							case "TBALU50K95_Sensys":
							case "TBALU50K95_PushToOpen":
								kollisionsraum = new Vector3(40, 90, 70);
								break;

							case "TB110K16":
							case "TB110K16_Sensys":
							case "TB110K16_PushToOpen":
							case "TBALU20K16_Sensys":
							case "TBALU50K16_Sensys":
							case "TBALU50K16_PushToOpen":
								kollisionsraum = new Vector3(50, 90, 70);
								break;

							case "TB165K00":
							case "TB165K95":
								kollisionsraum = new Vector3(90, 90, 70);
								break;						

							case "OBSelPro2000A16":
							case "OBSelPro2000A65":
							case "OBSelPro2000A65_Zwilling":
								kollisionsraum = new Vector3(20, 90, 70);
								break;

							case "OBSelPro2000F03_Einliegend":
								kollisionsraum = new Vector3(35, 90, 70);
								break;
						}
						
						//Das Kaufteil "k" befindet sich direkt auf der X-Achse:
						if (kollisionsraum != null && Fachboden.RotationX == Panel3.SideOrientation.X && Fachboden.RotationY == Panel3.SideOrientation.Y && Fachboden.RotationZ == Panel3.SideOrientation.Z) {
							//Von der "Vorzeichenrückseitenansicht"
							if (k.Z == 0) {
								// On a side-oriented panel with k.Z 0, the box starts at PositionX
								// and grows toward +X; otherwise it sits beyond the panel's
								// thickness toward −X. For a size of (30,90,70) with PositionX 19,
								// k.Z 0 gives X 19..49. The fitting's k.X becomes the Z center.
								this.Rooms.Add(new KollisionsRaum(null, k, "Topfband", new Vector3(Fachboden.PositionX + kollisionsraum.X / 2, Fachboden.PositionY + k.Y + kollisionsraum.Y / 2, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
							} //Von der "Vorzeichenvorderansicht"
							else {
								this.Rooms.Add(new KollisionsRaum(null, k, "Topfband", new Vector3(Fachboden.PositionX - Fachboden.Thickness - kollisionsraum.X / 2, Fachboden.PositionY + k.Y + kollisionsraum.Y / 2, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
							}
						}
						//Das Kaufteil "k" befindet sich direkt auf der Z-Achse:
						if (kollisionsraum != null && Fachboden.RotationX == Panel3.FrontOrientation.X && Fachboden.RotationY == Panel3.FrontOrientation.Y && Fachboden.RotationZ == Panel3.FrontOrientation.Z && k.Z == Fachboden.Thickness) {
							if (k.RotationZ == 90) {
								this.Rooms.Add(new KollisionsRaum(null, k, "Topfband", new Vector3(Fachboden.PositionX + k.Y + kollisionsraum.X / 2, Fachboden.PositionY + Fachboden.Thickness + kollisionsraum.Y / 2, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
							}
							if (k.RotationZ == -90) {
								this.Rooms.Add(new KollisionsRaum(null, k, "Topfband", new Vector3(Fachboden.PositionX + k.Y - kollisionsraum.X / 2, Fachboden.PositionY + Fachboden.Thickness + kollisionsraum.Y / 2, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
							}
						}
						//Das Kaufteil "k" befindet sich direkt auf der Y-Achse:
						if (kollisionsraum != null && Fachboden.RotationX == Panel3.ZeroOrientation.X && Fachboden.RotationY == Panel3.ZeroOrientation.Y && Fachboden.RotationZ == Panel3.ZeroOrientation.Z) {
							if (k.Z == 0) {
								this.Rooms.Add(new KollisionsRaum(null, k, "Topfband", new Vector3(Fachboden.PositionX + k.X, Fachboden.PositionY + k.Y + kollisionsraum.Y / 2, Fachboden.PositionZ - k.Z - kollisionsraum.X / 2), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
							} else {
								this.Rooms.Add(new KollisionsRaum(null, k, "Topfband", new Vector3(Fachboden.PositionX + k.X, Fachboden.PositionY + k.Y + kollisionsraum.Y / 2, Fachboden.PositionZ + Fachboden.Thickness + kollisionsraum.X / 2), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
							}
						}
						
						//-- Exzenterverbinder --
						float schlüssellochYVersatz = 0;
						// Reset so a hinge size found above cannot flow into the connector
						// branches below and add a second, wrongly sized room.
						kollisionsraum = null;
						switch (k.Name) {
							case "Rastex1516":
							case "Rastex1519":
							case "Rastex1522":
							case "Rastex1529":
								// A thin 17×17 box, 2 deep, shifted 34 from the fitting point.
								// VB35 uses 20×20×2 shifted 10.
								kollisionsraum = new Vector3(17, 17, 2);
								schlüssellochYVersatz = 34;
								break;

							case "VB35":
								kollisionsraum = new Vector3(20, 20, 2);
								schlüssellochYVersatz = 10;
								break;
						}
						
						//Das Kaufteil "k" befindet sich direkt auf der X-Achse:
						if (kollisionsraum != null && Fachboden.RotationX == Panel3.ZeroOrientation.X && Fachboden.RotationY == Panel3.ZeroOrientation.Y && Fachboden.RotationZ == Panel3.ZeroOrientation.Z) {
							if (k.Z == 0) { //Von der "Vorzeichenrückseitenansicht"
								if (k.RotationZ == 0) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.X + schlüssellochYVersatz, Fachboden.PositionY + k.Y, Fachboden.PositionZ - kollisionsraum.Z / 2), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
								}
								if (k.RotationZ == -90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.X, Fachboden.PositionY + k.Y - schlüssellochYVersatz, Fachboden.PositionZ - kollisionsraum.Z / 2), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
								}
								if (k.RotationZ == 90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.X, Fachboden.PositionY + k.Y + schlüssellochYVersatz, Fachboden.PositionZ - kollisionsraum.Z / 2), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
								}
								if (k.RotationZ == 180) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.X - schlüssellochYVersatz, Fachboden.PositionY + k.Y, Fachboden.PositionZ - kollisionsraum.Z / 2), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
								}
							} else { //Von der "Vorzeichenvorderansicht"
								if (k.RotationZ == 0) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.X + schlüssellochYVersatz, Fachboden.PositionY + k.Y, Fachboden.PositionZ + Fachboden.Thickness + kollisionsraum.Z / 2), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
								}
								if (k.RotationZ == -90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.X, Fachboden.PositionY + k.Y - schlüssellochYVersatz, Fachboden.PositionZ + Fachboden.Thickness + kollisionsraum.Z / 2), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
								}
								if (k.RotationZ == 90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.X, Fachboden.PositionY + k.Y + schlüssellochYVersatz, Fachboden.PositionZ + Fachboden.Thickness + kollisionsraum.Z / 2), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
								}
								if (k.RotationZ == 180) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.X - schlüssellochYVersatz, Fachboden.PositionY + k.Y, Fachboden.PositionZ + Fachboden.Thickness + kollisionsraum.Z / 2), new Vector3(kollisionsraum.X / 2, kollisionsraum.Y / 2, kollisionsraum.Z / 2)));
								}
							}
						}
						//Das Kaufteil "k" befindet sich direkt auf der Z-Achse:
						if (kollisionsraum != null && Fachboden.RotationX == Panel3.SideOrientation.X && Fachboden.RotationY == Panel3.SideOrientation.Y && Fachboden.RotationZ == Panel3.SideOrientation.Z) {
							if (k.Z == 0) { //Von der "Vorzeichenrückseitenansicht"
								if (k.RotationZ == 0) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + kollisionsraum.Z / 2, Fachboden.PositionY + k.Y, Fachboden.PositionZ + k.X + schlüssellochYVersatz), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == -90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + kollisionsraum.Z / 2, Fachboden.PositionY + k.Y - schlüssellochYVersatz, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == 90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + kollisionsraum.Z / 2, Fachboden.PositionY + k.Y + schlüssellochYVersatz, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == 180) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + kollisionsraum.Z / 2, Fachboden.PositionY + k.Y, Fachboden.PositionZ + k.X - schlüssellochYVersatz), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
								}
							} else { //Von der "Vorzeichenvorderansicht"
								if (k.RotationZ == 0) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX - Fachboden.Thickness - kollisionsraum.Z / 2, Fachboden.PositionY + k.Y, Fachboden.PositionZ + k.X + schlüssellochYVersatz), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == -90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX - Fachboden.Thickness - kollisionsraum.Z / 2, Fachboden.PositionY + k.Y - schlüssellochYVersatz, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == 90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX - Fachboden.Thickness - kollisionsraum.Z / 2, Fachboden.PositionY + k.Y + schlüssellochYVersatz, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == 180) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX - Fachboden.Thickness - kollisionsraum.Z / 2, Fachboden.PositionY + k.Y, Fachboden.PositionZ + k.X - schlüssellochYVersatz), new Vector3(kollisionsraum.Z / 2, kollisionsraum.Y / 2, kollisionsraum.X / 2)));
								}
							}
						}
						//Das Kaufteil "k" befindet sich direkt auf der Y-Achse:
						if (kollisionsraum != null && Fachboden.RotationX == Panel3.FrontOrientation.X && Fachboden.RotationY == Panel3.FrontOrientation.Y && Fachboden.RotationZ == Panel3.FrontOrientation.Z) {
							if (k.Z == 0) { //Von der "Vorzeichenrückseitenansicht"
								if (k.RotationZ == 0) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.Y, Fachboden.PositionY - kollisionsraum.Z / 2, Fachboden.PositionZ + k.X + schlüssellochYVersatz), new Vector3(kollisionsraum.Y / 2, kollisionsraum.Z / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == -90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.Y - schlüssellochYVersatz, Fachboden.PositionY - kollisionsraum.Z / 2, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.Y / 2, kollisionsraum.Z / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == 90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.Y + schlüssellochYVersatz, Fachboden.PositionY - kollisionsraum.Z / 2, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.Y / 2, kollisionsraum.Z / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == 180) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.Y, Fachboden.PositionY - kollisionsraum.Z / 2, Fachboden.PositionZ + k.X - schlüssellochYVersatz), new Vector3(kollisionsraum.Y / 2, kollisionsraum.Z / 2, kollisionsraum.X / 2)));
								}
							} else { //Von der "Vorzeichenvorderansicht"
								if (k.RotationZ == 0) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.Y, Fachboden.PositionY + Fachboden.Thickness + kollisionsraum.Z / 2, Fachboden.PositionZ + k.X + schlüssellochYVersatz), new Vector3(kollisionsraum.Y / 2, kollisionsraum.Z / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == -90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.Y - schlüssellochYVersatz, Fachboden.PositionY + Fachboden.Thickness + kollisionsraum.Z / 2, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.Y / 2, kollisionsraum.Z / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == 90) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.Y + schlüssellochYVersatz, Fachboden.PositionY + Fachboden.Thickness + kollisionsraum.Z / 2, Fachboden.PositionZ + k.X), new Vector3(kollisionsraum.Y / 2, kollisionsraum.Z / 2, kollisionsraum.X / 2)));
								}
								if (k.RotationZ == 180) {
									this.Rooms.Add(new KollisionsRaum(null, k, "Exzenterverbinder", new Vector3(Fachboden.PositionX + k.Y, Fachboden.PositionY + Fachboden.Thickness + kollisionsraum.Z / 2, Fachboden.PositionZ + k.X - schlüssellochYVersatz), new Vector3(kollisionsraum.Y / 2, kollisionsraum.Z / 2, kollisionsraum.X / 2)));
								}
							}
						}
					}

					//-- Möbelteile --
					this.Rooms.AddRange(f.CollisionSpaces);
					
				} catch (Exception ex) {
					// Shows the step-1 error and continues with the partial room list.
					MessageBox.Show("Es ist ein Fehler beim testen auf Kollisionen aufgetreten\nFehler in [1] - Kollisionsräume erstellen\n\n" + ex.Message, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
				// A working copy that is consumed by popping, so Rooms itself stays intact for
				// step 3. Popping the last room and comparing it with the rest tests each
				// unordered pair once: four rooms give 3+2+1 = 6 tests.
				List<KollisionsRaum> KollRaeume = new List<KollisionsRaum>(Rooms.Count);
				KollRaeume.AddRange(Rooms);
				try {
					while (KollRaeume.Count > 0){
						KollisionsRaum Raum = KollRaeume[KollRaeume.Count - 1];
						KollRaeume.Remove(Raum);

						// Fresh for every popped room and set inside the block below, so that
						// block runs at most once per room.
						bool SelberSchouClearance = false;
						foreach (KollisionsRaum Raum2 in KollRaeume) {
							//Gibt es eine Kollision?
							if (Overlaps(Raum, Raum2)) {
								// A geometric overlap counts unless one of the panel-pair
								// exemptions below clears it.
								bool KollisionBestätigt = true;
								if (Raum.Bauteil != null && Raum2.Bauteil != null) {
									Panel3 B1 = Raum.Bauteil;
									Panel3 B2 = Raum2.Bauteil;
									// A panel listed among the other panel's children is meant to
									// overlap it, so the pair is not recorded.
									if (B1.children != null && B1.children.Contains(B2)) KollisionBestätigt = false;
									else if (B2.children != null && B2.children.Contains(B1)) KollisionBestätigt = false;

									//SKIP Blende oben mit Blende unten
									if (KollisionBestätigt && B1.Material.Contains("Sockelblende") && B2.Material.Contains("Sockelblende")) {
										// Two panels whose Material both contain "Sockelblende"
										// may overlap each other.
										KollisionBestätigt = false;
									}
									//SKIP Blende oben mit Blende unten
									if (KollisionBestätigt && B1.Material.Contains("Deckenblende") && B2.Material.Contains("Deckenblende")) {
										// The same exemption applies to two panels whose Material
										// both contain "Deckenblende".
										KollisionBestätigt = false;
									}

									// Identical rooms named "Objektband-Rolle_…" that share the Y
									// and Z centers are compared by the text after the first
									// underscore. This check can only clear a hit, never restore
									// one.
									if (Raum.Center.Z == Raum2.Center.Z && Raum.Center.Y == Raum2.Center.Y && Raum.AnzeigeName.StartsWith("Objektband-Rolle_") && Raum2.AnzeigeName.StartsWith("Objektband-Rolle_") && Raum.AnzeigeName == Raum2.AnzeigeName) {
										string[] name = Raum.AnzeigeName.Split(new char[] { '_' });
										// Convert.ToSingle throws on non-numeric text. That would
										// end step 2 for this item through the catch below. A
										// value of 19 exempts the pair and registers the board
										// once in PieceDeduplicator.Pieces.
										if (name.Length > 1 && Convert.ToSingle(name[1]) == 19) {
											KollisionBestätigt = false;
											if (!PieceDeduplicator.Pieces.Contains(B1.Board)) PieceDeduplicator.Pieces.Add(B1.Board);
										}
									}
								}
								// && binds tighter than ||, so this matches any panel/fitting pair
								// in either order.
								if (Raum.Bauteil != null && Raum2.Kaufteil != null || Raum.Kaufteil != null && Raum2.Bauteil != null) {
									//Mögliche Überschneidung am Topfband: Zusätzliche Abfrage auf Kollision
									KollisionsRaum B = (Raum.Bauteil != null ? Raum : Raum2);
									KollisionsRaum K = (Raum.Kaufteil != null ? Raum : Raum2);
									// A shelf-versus-hinge overlap is still recorded but turned
									// yellow on both rooms. Farbe stays on the room objects, so it
									// also colors their other hits. Any other panel/fitting
									// overlap clears the flag that allows the Fenster message box.
									if (B.AnzeigeName.Contains("Einlegeboden") && K.AnzeigeName == "Topfband") {
										B.Farbe = KollisionsFarbe.gelb;
										K.Farbe = KollisionsFarbe.gelb;
									} else {
										BerechneKollisionsraum = false; //Blockiert den Balken bei Topfband-Fehler
									}
								}
								// Only the popped room stores the link, so each pair appears once
								// in the reporting loops.
								if (KollisionBestätigt) {
									if (Raum.KollidiertMitRaum == null) Raum.KollidiertMitRaum = new List<KollisionsRaum>();
									Raum.KollidiertMitRaum.Add(Raum2);
								}
							}
						}
						// Opened-state boxes attached to the panel are tested against every room
						// of the item, including rooms already popped, except the panel's own
						// room.
						if (Raum.Bauteil != null && Raum.Bauteil.collisionRooms != null && !SelberSchouClearance) {
							//Es sind Zusatzfunktionen vorhanden.
							//Das Bauteil selber wird auf die normale Kollisionsrechnung und die Auffahrklappenkollision ausgewertet.
							SelberSchouClearance = true;
							bool KollisionBestätigt = false;
							KollisionsRaum BauteilMitZusatzraum = Raum;
							foreach (KollisionsRaum ClearanceRaum in BauteilMitZusatzraum.Bauteil.collisionRooms) {
								// A fresh full copy for each clearance room, since it is consumed
								// by popping from the end.
								List<KollisionsRaum> AlleRaeume = new List<KollisionsRaum>(Rooms.Count);
								AlleRaeume.AddRange(Rooms);
								if (AlleRaeume.Contains(BauteilMitZusatzraum)) AlleRaeume.Remove(BauteilMitZusatzraum);
								while (AlleRaeume.Count > 0) {
									KollisionsRaum RaumAusAlleRaeume = AlleRaeume[AlleRaeume.Count - 1];//Raum2
									// A hit is withdrawn when the other room's panel has its own
									// clearance rooms and this box misses any one of them. The
									// loop stops at the first miss.
									if (Overlaps(ClearanceRaum, RaumAusAlleRaeume)) {
										KollisionBestätigt = true;
										if (RaumAusAlleRaeume.Bauteil != null && RaumAusAlleRaeume.Bauteil.collisionRooms != null) {
											//Es sind Zusatzfunktionen vorhanden.
											foreach (KollisionsRaum ClearanceRaum2 in RaumAusAlleRaeume.Bauteil.collisionRooms) {
												if (!Overlaps(ClearanceRaum2, ClearanceRaum)) {
													KollisionBestätigt = false;
													break;
												}
											}
										}
										if (KollisionBestätigt) {
											if (RaumAusAlleRaeume.KollidiertMitRaum == null) RaumAusAlleRaeume.KollidiertMitRaum = new List<KollisionsRaum>();
											// The hit is stored on the other room and points to
											// the clearance box, which is not itself in Rooms.
											RaumAusAlleRaeume.KollidiertMitRaum.Add(ClearanceRaum);
										}
									}

									// Removes the room just examined, which is the last element,
									// so the while loop shrinks by one each pass.
									AlleRaeume.Remove(RaumAusAlleRaeume);
								}
							}							
						}
					}
				} catch (Exception ex) {
					// Shows the step-2 error. Hits recorded before the exception are still
					// reported.
					MessageBox.Show("Es ist ein Fehler beim testen auf Kollisionen aufgetreten\nFehler in [2] - Kollisionen suchen\n\n" + ex.Message, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				//Schritt 3: Kollision in 3D Darstellen
				try {
					//Status der 3D-Ansicht überschreiben
					if (modus == TestModus.Visual3D) {
						// Collects every panel and fitting involved in a hit with its color.
						// ContainsKey keeps the first color seen. Owner-less rooms go to
						// xKollRaum, which only decides whether the marking below runs.
						Dictionary<Panel3, KollisionsFarbe> xPanel3 = new Dictionary<Panel3, KollisionsFarbe>();
						Dictionary<Piece, KollisionsFarbe> xPiece = new Dictionary<Piece, KollisionsFarbe>();
						List<KollisionsRaum> xKollRaum = new List<KollisionsRaum>();
						foreach (KollisionsRaum Raum in Rooms) {						
							if (Raum.KollidiertMitRaum != null) {
								if (Raum.Bauteil != null) {
									if (!xPanel3.ContainsKey(Raum.Bauteil)) xPanel3.Add(Raum.Bauteil, Raum.Farbe);
									foreach (KollisionsRaum Raum2 in Raum.KollidiertMitRaum) {
										if (Raum2.Bauteil != null) {
											if (!xPanel3.ContainsKey(Raum2.Bauteil)) xPanel3.Add(Raum2.Bauteil, Raum2.Farbe); ;
										} else if (Raum2.Kaufteil != null) {
											if (!xPiece.ContainsKey(Raum2.Kaufteil)) xPiece.Add(Raum2.Kaufteil, Raum2.Farbe); ;
										} else {
											xKollRaum.Add(Raum2);
										}
									}
								} else if (Raum.Kaufteil != null) {
									if (!xPiece.ContainsKey(Raum.Kaufteil)) xPiece.Add(Raum.Kaufteil, Raum.Farbe); ;
									foreach (KollisionsRaum Raum2 in Raum.KollidiertMitRaum) {
										if (Raum2.Bauteil != null) {
											if (!xPanel3.ContainsKey(Raum2.Bauteil)) xPanel3.Add(Raum2.Bauteil, Raum2.Farbe); ;
										} else if (Raum2.Kaufteil != null) {
											if (!xPiece.ContainsKey(Raum2.Kaufteil)) xPiece.Add(Raum2.Kaufteil, Raum2.Farbe); ;
										} else {
											xKollRaum.Add(Raum2);
										}
									}
								} else {
									xKollRaum.Add(Raum);
									foreach (KollisionsRaum Raum2 in Raum.KollidiertMitRaum) {
										if (Raum2.Bauteil != null) {
											if (!xPanel3.ContainsKey(Raum2.Bauteil)) xPanel3.Add(Raum2.Bauteil, Raum2.Farbe); ;
										} else if (Raum2.Kaufteil != null) {
											if (!xPiece.ContainsKey(Raum2.Kaufteil)) xPiece.Add(Raum2.Kaufteil, Raum2.Farbe); ;
										} else {
											xKollRaum.Add(Raum2);
										}
									}
								}
							}
						}

						// When nothing collided, the scene materials are left as they are, so
						// earlier markings are not reset.
						if (xPanel3.Count > 0 || xPiece.Count > 0 || xKollRaum.Count > 0) {
							#region Bauteile markieren
							// Walks the selected article's boards, not the checked item's.
							// Colliding panels get red or yellow materials; all others are set
							// back to plain transparent.
							foreach (Panel3 BT in ProjectController.SelectedArticle.Boards) {
								if (xPanel3.ContainsKey(BT)) {//Bauteil markieren
									if (graficInterface.Scene.PanelBoards.ContainsKey(BT)) {
										// Faces take the "transparent_…" material and the four
										// edges the "…_kante" variant.
										Interface.Model.Corpus.Board Panel = graficInterface.Scene.PanelBoards[BT];
										if (Panel != null) {
											if (xPanel3[BT] == KollisionsFarbe.rot) {
												Panel.TopSurf.Mtrl = "transparent_rot";
												Panel.BottomSurf.Mtrl = "transparent_rot";
												Panel.FrontSurf.Mtrl = "transparent_rot_kante";
												Panel.BackSurf.Mtrl = "transparent_rot_kante";
												Panel.LeftSurf.Mtrl = "transparent_rot_kante";
												Panel.RightSurf.Mtrl = "transparent_rot_kante";
											} else if (xPanel3[BT] == KollisionsFarbe.gelb) {
												Panel.TopSurf.Mtrl = "transparent_gelb";
												Panel.BottomSurf.Mtrl = "transparent_gelb";
												Panel.FrontSurf.Mtrl = "transparent_gelb_kante";
												Panel.BackSurf.Mtrl = "transparent_gelb_kante";
												Panel.LeftSurf.Mtrl = "transparent_gelb_kante";
												Panel.RightSurf.Mtrl = "transparent_gelb_kante";
											}
										}
									}
								} else {//Bauteil entmarkieren
									if (graficInterface.Scene.PanelBoards.ContainsKey(BT)) {
										Interface.Model.Corpus.Board Panel = graficInterface.Scene.PanelBoards[BT];
										if (Panel != null) {
											Panel.TopSurf.Mtrl = "transparent";
											Panel.BottomSurf.Mtrl = "transparent";
											Panel.FrontSurf.Mtrl = "transparent_kante";
											Panel.BackSurf.Mtrl = "transparent_kante";
											Panel.LeftSurf.Mtrl = "transparent_kante";
											Panel.RightSurf.Mtrl = "transparent_kante";
										}
									}
								}
							}
							#endregion
							#region Möbelteile markieren
							// A fitting can map to several scene parts, and each one is recolored
							// the same way.
							foreach (Piece MT in ProjectController.SelectedArticle.Fittings) {
								if (xPiece.ContainsKey(MT)) {//Möbelteil markieren
									if (graficInterface.Scene.PieceFittings.ContainsKey(MT)) {
										for (int i = 0; i < graficInterface.Scene.PieceFittings[MT].Length; i++) {
											Interface.Model.Corpus.Board.Fitting Panel = graficInterface.Scene.PieceFittings[MT][i];
											if (Panel != null) {
												if (xPiece[MT] == KollisionsFarbe.rot) {
													Panel.Surf.Mtrl = "transparent_rot_kante";
												} else if (xPiece[MT] == KollisionsFarbe.gelb) {
													Panel.Surf.Mtrl = "transparent_gelb_kante";
												}
											}
										}
									}
								} else {//Möbelteil entmarkieren
									if (graficInterface.Scene.PieceFittings.ContainsKey(MT)) {
										for (int i = 0; i < graficInterface.Scene.PieceFittings[MT].Length; i++) {
											Interface.Model.Corpus.Board.Fitting Panel = graficInterface.Scene.PieceFittings[MT][i];
											if (Panel != null) {
												Panel.Surf.Mtrl = "transparent";
											}
										}
									}
								}
							}
							#endregion
						}
					}
				
					//Kollisionstexte vorbereiten
					if (modus == TestModus.Fenster || modus == TestModus.Visual3D) {
						//Kompakte Fehlertexte für das Texteingabefenster etc.
						string krt = "";
						// The pair text puts the room that stored the hit first. Repeated pairs
						// raise the count that later appears as, for example, "<(2x)>".
						foreach (KollisionsRaum Raum in Rooms) {
							if (Raum.KollidiertMitRaum != null) {
								foreach (KollisionsRaum Raum2 in Raum.KollidiertMitRaum) {
									krt = Raum.AnzeigeName + " <(x)> " + Raum2.AnzeigeName;
									if (!FehlerListe.ContainsKey(krt)) {
										FehlerListe.Add(krt, 1);
									} else {
										FehlerListe[krt]++;
									}
								}
							}
						}
					}

					// One detailed segment per recorded hit, each describing the partner room's
					// box.
					if (modus == TestModus.Still || modus == TestModus.Visual2D) {
						//Ausführliche Fehlertexte 
						string krt = "";
						string msg = "";

						foreach (KollisionsRaum Raum in Rooms) {
							if (Raum.KollidiertMitRaum != null) {
								foreach (KollisionsRaum Raum2 in Raum.KollidiertMitRaum) {
									krt = Raum.AnzeigeName + " <(x)> " + Raum2.AnzeigeName;
									msg = "Es wurde eine Kollision erkannt,\nDas Objekt: [" + Raum.AnzeigeName + "] kollidiert mit [" + Raum2.AnzeigeName + "]";
									// Passes the partner's minimum corner (Center − Clearance) and
									// full sizes in the order Z, X, Y. Center (300,360,9.5) with
									// clearance (300,360,9.5) gives corner (0,0,0) and sizes 19,
									// 600, 720.
									PartInfo F = new PartInfo(krt, msg, new Vector3(Raum2.Center.X - Raum2.Clearance.X, Raum2.Center.Y - Raum2.Clearance.Y, Raum2.Center.Z - Raum2.Clearance.Z), Raum2.Clearance.Z * 2, Raum2.Clearance.X * 2, Raum2.Clearance.Y * 2, f.Description);
									// A yellow partner marks the segment instead of leaving it
									// active.
									if (Raum2.Farbe == KollisionsFarbe.gelb) F.IsMarked = true;		//Wenn die Kollision gelb sein soll, dann Ignorieren
									f.Segments.Add(F);
								}
							}
						}
					}
					
					//Fehlermeldung als Fenster anzeigen
					if (modus == TestModus.Fenster || modus == TestModus.Visual3D) {
						// Lists each distinct pair once, with its "<(x)>" replaced by the
						// occurrence count.
						string msgInFenster = "Kollision zwischen folgenden Objekten erkannt:\n\n";
						foreach (var v in FehlerListe) {
							msgInFenster += "- " + v.Key.Replace("<(x)>", "<(" + v.Value.ToString() + "x)>") + "\n";
						}
						// The "no collision" notice appears only in Visual3D and only when a
						// single item was checked.
						if (modus == TestModus.Visual3D && FehlerListe.Count == 0 && Furnitur.Count == 1) {
							MessageBox.Show("[ " + f.Description + " ]\n\nKeine Kollision gefunden!" , "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						if (modus == TestModus.Visual3D && FehlerListe.Count > 0) {
							MessageBox.Show("[ " + f.Description + " ] - " + msgInFenster, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						// Fenster reports only if some panel/fitting overlap other than
						// shelf-versus-hinge was seen, on this item or an earlier one.
						if (modus == TestModus.Fenster && FehlerListe.Count > 0 && BerechneKollisionsraum == false) {
							MessageBox.Show("[ " + f.Description + " ] - " + msgInFenster, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				} catch (Exception ex) {
					// Shows the step-3 error.
					MessageBox.Show("Es ist ein Fehler beim testen auf Kollisionen aufgetreten\nFehler in [3] - Kollisionen darstellen\n\n" + ex.Message, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// The debug copy is added before Rooms is cleared. AddRange copies the references,
				// so clearing does not empty it, and a later check of the same item picks these
				// rooms up again through CollisionSpaces.
				if (graficInterface.Scene.ShowCollisionRooms) {//Kollisionsräume im Debug ergänzen
					f.CollisionSpaces.AddRange(Rooms);
				}
				Rooms.Clear();
				FehlerListe.Clear();
			}//Ende aller Furniture
		}
		#endregion

		#region Kollisionskontrolle
		/// <summary>
		/// A separating-axis test for two axis-aligned boxes. The if/else on each axis only takes
		/// the absolute center distance. All three axes must overlap by more than Tolerance. A null
		/// Center or Clearance throws.
		/// </summary>
		public bool Overlaps(KollisionsRaum raum1, KollisionsRaum raum2) {
			Vector3 raum1P = raum1.Center;
			Vector3 raum1A = raum1.Clearance;

			Vector3 raum2P = raum2.Center;
			Vector3 raum2A = raum2.Clearance;

			bool bKollisionX = false, bKollisionY = false, bKollisionZ = false;

			//X: von Links / von Rechts
			if (raum1P.X > raum2P.X) {
				if ((raum1P.X - raum2P.X) + Tolerance < (raum1A.X + raum2A.X)) bKollisionX = true;
			} else {
				if ((raum2P.X - raum1P.X) + Tolerance < (raum1A.X + raum2A.X)) bKollisionX = true;
			}

			//Y: von Oben / von Unten
			if (raum1P.Y > raum2P.Y) {
				if ((raum1P.Y - raum2P.Y) + Tolerance < (raum1A.Y + raum2A.Y)) bKollisionY = true;
			} else {
				if ((raum2P.Y - raum1P.Y) + Tolerance < (raum1A.Y + raum2A.Y)) bKollisionY = true;
			}

			//Z: von Vorne / von Hinten
			if (raum1P.Z > raum2P.Z) {
				if ((raum1P.Z - raum2P.Z) + Tolerance < (raum1A.Z + raum2A.Z)) bKollisionZ = true;
			} else {
				if ((raum2P.Z - raum1P.Z) + Tolerance < (raum1A.Z + raum2A.Z)) bKollisionZ = true;
			}

			// Overlap on only one or two axes means the boxes are apart.
			if (bKollisionX && bKollisionY && bKollisionZ) return true; return false;
		}
		#endregion
				
		#region Anschlag berechnen

		/// <summary>
		/// Fügt einen ClearenceRaum an die Position des Seitenbodens
		/// </summary>
		/// <param name="Schubkasten">Seitenboden für den Anschlag</param>
		/// <param name="Vorzeichen1">gibt das Vorzeichen an, -> Maske Seitenboden = +Z (Hardcoded)</param>
		/// <param name="Beschlagteil1">gibt die Größe des Beschlaggehäuses</param>
		public static void AddOpenDoorRoom(Panel3 Schubkasten, AnschlagSeite Anschlag, float Vorzeichen1, float Beschlagteil1) {
			// Only front-oriented panels get a box; null or other orientations are ignored. Each
			// call appends another box without checking for one already present.
			if (Schubkasten == null) return;
			if (Schubkasten.RotationX != Panel3.FrontOrientation.X || Schubkasten.RotationY != Panel3.FrontOrientation.Y || Schubkasten.RotationZ != Panel3.FrontOrientation.Z) return;
			//Anschlag Schublade

			if (Anschlag == AnschlagSeite.links) {
				if (Schubkasten.collisionRooms == null) Schubkasten.collisionRooms = new List<KollisionsRaum>();
				// A box the panel's size, hanging below PositionY over height Height. With
				// PositionX 0, Thickness 19, Vorzeichen1 0 and Beschlagteil1 20, the left box
				// spans X 1..20 (center 10.5).
				Schubkasten.collisionRooms.Add(new KollisionsRaum(
					Schubkasten,
					null,
					Schubkasten.Material + " (geöffnet)",
					new Vector3(Schubkasten.PositionX + Vorzeichen1 + Beschlagteil1 - Schubkasten.Thickness / 2, Schubkasten.PositionY - Schubkasten.Height / 2, Schubkasten.PositionZ + Schubkasten.Width / 2),
					new Vector3(Schubkasten.Thickness / 2, Schubkasten.Height / 2, Schubkasten.Width / 2)
				));
				return;
			}

			if (Anschlag == AnschlagSeite.rechts) {
				if (Schubkasten.collisionRooms == null) Schubkasten.collisionRooms = new List<KollisionsRaum>();
				// Mirrors the left case from the far X end, PositionX + Height. With Height 500
				// and the same values, the box spans X 480..499 (center 489.5).
				Schubkasten.collisionRooms.Add(new KollisionsRaum(
					Schubkasten,
					null,
					Schubkasten.Material + " (geöffnet)",
					new Vector3(Schubkasten.PositionX + Schubkasten.Height - Vorzeichen1 - Beschlagteil1 + Schubkasten.Thickness / 2, Schubkasten.PositionY - Schubkasten.Height / 2, Schubkasten.PositionZ + Schubkasten.Width / 2),
					new Vector3(Schubkasten.Thickness / 2, Schubkasten.Height / 2, Schubkasten.Width / 2)
				));
				return;
			}
		}
		/// <summary>
		/// Like the door variant, this acts only on front-oriented panels and appends each time.
		/// These boxes take effect only if added before a CollisionChecker is built.
		/// </summary>
		public static void AddOpenDrawerRoom(Panel3 Schubkasten, float Beschlagteil1) {
			if (Schubkasten == null) return;
			if (Schubkasten.RotationX != Panel3.FrontOrientation.X || Schubkasten.RotationY != Panel3.FrontOrientation.Y || Schubkasten.RotationZ != Panel3.FrontOrientation.Z) return;
			//Anschlag Schublade
			if (Schubkasten.collisionRooms == null) Schubkasten.collisionRooms = new List<KollisionsRaum>();
			// The sign is dropped, so −400 and 400 both give a box 400 deep.
			Beschlagteil1 = Math.Abs(Beschlagteil1);
			// Covers the panel's X and Z span and extends below PositionY by the depth. A depth of
			// 400 gives center Y at PositionY − 200, spanning PositionY − 400..PositionY.
			Schubkasten.collisionRooms.Add(new KollisionsRaum(
				Schubkasten, 
				null,
				"Schublade (geöffnet)",
				new Vector3(Schubkasten.PositionX + Schubkasten.Height / 2, Schubkasten.PositionY - Beschlagteil1 / 2, Schubkasten.PositionZ + Schubkasten.Width / 2),
				new Vector3(Schubkasten.Height / 2, Beschlagteil1 / 2, Schubkasten.Width / 2)
			));
			return;
		}

		/// <summary>
		/// Acts on front-oriented panels only and appends a box the same size as the panel, moved
		/// along X.
		/// </summary>
		public static void AddOpenSlidingRoom(Panel3 Schubkasten, float Beschlagteil1) {
			if (Schubkasten == null) return;
			if (Schubkasten.RotationX != Panel3.FrontOrientation.X || Schubkasten.RotationY != Panel3.FrontOrientation.Y || Schubkasten.RotationZ != Panel3.FrontOrientation.Z) return;
			//Anschlag Auffahrklappe
			if (Schubkasten.collisionRooms == null) Schubkasten.collisionRooms = new List<KollisionsRaum>();
			// The shift is not made absolute: 300 moves the box to PositionX + 300..PositionX +
			// Height + 300, and a negative value moves it toward −X.
			Schubkasten.collisionRooms.Add(new KollisionsRaum(
				Schubkasten,
				null,
				Schubkasten.Material + " (geöffnet)",
				new Vector3(Schubkasten.PositionX + Schubkasten.Height / 2 + Beschlagteil1, Schubkasten.PositionY + Schubkasten.Thickness / 2, Schubkasten.PositionZ + Schubkasten.Width / 2),
				new Vector3(Schubkasten.Height / 2, Schubkasten.Thickness / 2, Schubkasten.Width / 2)
			));
			return;
		}
		#endregion

		#region Bauteilrotationskontrolle
		/// <summary>
		/// Vergleicht ein Bauteil mit mehreren Bauteilen auf Kollision
		/// </summary>
		/// <param name="B1">Bauteil 1</param>
		/// <param name="B2">Bauteile 2</param>
		public static bool ResolveCollisions(Panel3 B1, Panel3[] B2, bool KollWert) {
			// Checks B1 against each panel in turn. Every hit appends one segment to B1's board,
			// and the method returns true if any hit occurred.
			bool Collision = false;
			foreach (Panel3 BT2 in B2) {
				if (Kollisionskontrolle(B1, BT2)) {
					Kollision(B1, BT2);
					Collision = true;
				}
			}

			return Collision;
		}

		/// <summary>
		/// Hidden panels are excluded before any geometry is computed.
		/// </summary>
		public static bool ResolveCollisions(Panel3 B1, Panel3 B2, bool KollWert) {
			if (B1.IsHidden || B2.IsHidden) return false;

			bool Collision = false;
			if (Kollisionskontrolle(B1, B2)) {
				Kollision(B1, B2);
				Collision = true;
			}
			return Collision;
		}

		/// <summary>
		/// Uses the same box geometry as step 1 but without Tolerance. Touching panels, whose
		/// center distance equals the half-extent sum (for example 19 &lt; 9.5 + 9.5), do not
		/// collide, while any positive overlap does. A panel never collides with itself. An unknown
		/// rotation shows an error box and returns false.
		/// </summary>
		private static bool Kollisionskontrolle(Panel3 BT1, Panel3 BT2) {
			if (BT1 == BT2) return false;
			if (BT1.IsHidden || BT2.IsHidden) return false;

			Vector3 Raum1Punkt, Raum2Punkt, Raum1MM, Raum2MM;

			//-------------------------------------------------------------------------------------
			Vector3 Rot1 = new Vector3(BT1.RotationX, BT1.RotationY, BT1.RotationZ);
			if (Rot1.X == Panel3.ZeroOrientation.X && Rot1.Y == Panel3.ZeroOrientation.Y && Rot1.Z == Panel3.ZeroOrientation.Z) {
				Raum1Punkt = new Vector3(BT1.PositionX + BT1.Width / 2, BT1.PositionY + BT1.Height / 2, BT1.PositionZ + BT1.Thickness / 2);
				Raum1MM = new Vector3(BT1.Width / 2, BT1.Height / 2, BT1.Thickness / 2);
			}
			else if (Rot1.X == Panel3.SideOrientation.X && Rot1.Y == Panel3.SideOrientation.Y && Rot1.Z == Panel3.SideOrientation.Z) {
				Raum1Punkt = new Vector3(BT1.PositionX - BT1.Thickness / 2, BT1.PositionY + BT1.Height / 2, BT1.PositionZ + BT1.Width / 2);
				Raum1MM = new Vector3(BT1.Thickness / 2, BT1.Height / 2, BT1.Width / 2);
			}
			else if (Rot1.X == Panel3.FrontOrientation.X && Rot1.Y == Panel3.FrontOrientation.Y && Rot1.Z == Panel3.FrontOrientation.Z) {
				Raum1Punkt = new Vector3(BT1.PositionX + BT1.Height / 2, BT1.PositionY + BT1.Thickness / 2, BT1.PositionZ + BT1.Width / 2);
				Raum1MM = new Vector3(BT1.Height / 2, BT1.Thickness / 2, BT1.Width / 2);
			} else {
				MessageBox.Show("Bauteilrotation von " + BT1.Material + " ist unbekannt \n[Bauteilrotationskontrolle.cs]", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			//-------------------------------------------------------------------------------------
			Vector3 Rot2 = new Vector3(BT2.RotationX, BT2.RotationY, BT2.RotationZ);
			if (Rot2.X == Panel3.ZeroOrientation.X && Rot2.Y == Panel3.ZeroOrientation.Y && Rot2.Z == Panel3.ZeroOrientation.Z) {
				Raum2Punkt = new Vector3(BT2.PositionX + BT2.Width / 2, BT2.PositionY + BT2.Height / 2, BT2.PositionZ + BT2.Thickness / 2);
				Raum2MM = new Vector3(BT2.Width / 2, BT2.Height / 2, BT2.Thickness / 2);
			}
			else if (Rot2.X == Panel3.SideOrientation.X && Rot2.Y == Panel3.SideOrientation.Y && Rot2.Z == Panel3.SideOrientation.Z) {
				Raum2Punkt = new Vector3(BT2.PositionX - BT2.Thickness / 2, BT2.PositionY + BT2.Height / 2, BT2.PositionZ + BT2.Width / 2);
				Raum2MM = new Vector3(BT2.Thickness / 2, BT2.Height / 2, BT2.Width / 2);
			}
			else if (Rot2.X == Panel3.FrontOrientation.X && Rot2.Y == Panel3.FrontOrientation.Y && Rot2.Z == Panel3.FrontOrientation.Z) {
				Raum2Punkt = new Vector3(BT2.PositionX + BT2.Height / 2, BT2.PositionY + BT2.Thickness / 2, BT2.PositionZ + BT2.Width / 2);
				Raum2MM = new Vector3(BT2.Height / 2, BT2.Thickness / 2, BT2.Width / 2);
			} else {
				MessageBox.Show("Bauteilrotation von " + BT2.Material + " ist unbekannt \n[Bauteilrotationskontrolle.cs]", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			//Werte prüfen
			bool bKollisionX = false, bKollisionY = false, bKollisionZ = false;

			//X: von Links / von Rechts
			if (Raum1Punkt.X > Raum2Punkt.X) { if ((Raum1Punkt.X - Raum2Punkt.X) < (Raum1MM.X + Raum2MM.X)) bKollisionX = true; }
			else { if ((Raum2Punkt.X - Raum1Punkt.X) < (Raum1MM.X + Raum2MM.X)) bKollisionX = true; }

			//Y: von Oben / von Unten
			if (Raum1Punkt.Y > Raum2Punkt.Y) { if ((Raum1Punkt.Y - Raum2Punkt.Y) < (Raum1MM.Y + Raum2MM.Y)) bKollisionY = true; }
			else { if ((Raum2Punkt.Y - Raum1Punkt.Y) < (Raum1MM.Y + Raum2MM.Y)) bKollisionY = true; }

			//Z: von Vorne / von Hinten
			if (Raum1Punkt.Z > Raum2Punkt.Z) { if ((Raum1Punkt.Z - Raum2Punkt.Z) < (Raum1MM.Z + Raum2MM.Z)) bKollisionZ = true; }
			else { if ((Raum2Punkt.Z - Raum1Punkt.Z) < (Raum1MM.Z + Raum2MM.Z)) bKollisionZ = true; }

			if (bKollisionX && bKollisionY && bKollisionZ) return true; else return false;
		}
		
		/// <summary>
		/// Only reached after Kollisionskontrolle returned true, which requires both panels to have
		/// a known rotation, so the final return branch does not occur through the callers shown.
		/// The method derives the minimum corner and full sizes for the segment.
		/// </summary>
		private static void Kollision(Panel3 B1, Panel3 B2) {
			Vector3 Rot1 = new Vector3(B1.RotationX, B1.RotationY, B1.RotationZ);
			Vector3 Raum1Punkt, Raum1MM;

			if (Rot1.X == Panel3.ZeroOrientation.X && Rot1.Y == Panel3.ZeroOrientation.Y && Rot1.Z == Panel3.ZeroOrientation.Z) {
				Raum1Punkt = new Vector3(B1.PositionX, B1.PositionY, B1.PositionZ);
				Raum1MM = new Vector3(B1.Width, B1.Height, B1.Thickness);
			}
			else if (Rot1.X == Panel3.SideOrientation.X && Rot1.Y == Panel3.SideOrientation.Y && Rot1.Z == Panel3.SideOrientation.Z) {
				// Side-oriented panels grow toward −X, so the corner sits one thickness below
				// PositionX.
				Raum1Punkt = new Vector3(B1.PositionX - B1.Thickness, B1.PositionY, B1.PositionZ);
				Raum1MM = new Vector3(B1.Thickness, B1.Height, B1.Width);
			}
			else if (Rot1.X == Panel3.FrontOrientation.X && Rot1.Y == Panel3.FrontOrientation.Y && Rot1.Z == Panel3.FrontOrientation.Z) {
				Raum1Punkt = new Vector3(B1.PositionX, B1.PositionY, B1.PositionZ);
				Raum1MM = new Vector3(B1.Height, B1.Thickness, B1.Width);
			} else {
				return; //Auf diese Funktion wird nicht reagiert, Rotationsfehler wird anderweitig gemeldet.
			}

			// Sizes are passed in the order Z, X, Y, matching the segments created in Init, and
			// the segment is added to B1's board only.
			B1.Board.Segments.Add(new PartInfo("Bauteil kollidiert mit " + B2.Material, ("Das Bauteil \"" + B1.Material + "\" kollidiert mit dem Bauteil \"" + B2.Material + "\""), Raum1Punkt, Raum1MM.Z, Raum1MM.X, Raum1MM.Y, B1.Board.Description));
		}
		#endregion
	}
}
