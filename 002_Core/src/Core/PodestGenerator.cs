/*
 * Builds a platform from a deck board resting on two long sides and two head sides, joined by
 * connectors and fitted with nail glides. The constructor creates the inputs with their defaults
 * and bounds. It links each material type pulldown to its board and edge pulldowns, registers the
 * material, edge and connector choices as template values, and then calls Initialize. Initialize
 * fills Values with the groups and inputs in display order. Finish reads those inputs to size and
 * place the panels, connect them and add glides, then prunes Boards by comparing each BoardNumber
 * with Slot.
 */
using System;
using System.Collections.Generic;
using graficInterface;


namespace Core
{
	[Serializable()]
	class PodestGenerator : IPlacementItem
	{
		/// <summary>
		/// Groups and inputs are kept as fields so that Finish reads the same instances that
		/// Initialize puts into Values and that the user edits.
		/// </summary>
		private SettingItem G_Aussenmasse;
		private NumericInput P_Hoehe;
		private NumericInput P_Laenge;
		private NumericInput P_Breite;
		private SettingItem G_Ruecksprung;
		private NumericInput P_Rs_links;
		private NumericInput P_Rs_rechts;
		private NumericInput P_Rs_vorne;
		private NumericInput P_Rs_hinten;
		private NumericInput P_Rs_kopfseitelinks;
		private NumericInput P_Rs_kopfseiterechts;
		private SettingItem G_Material;
		private PulldownControl P_MD;
		private PulldownControl P_MD_Typ;
		/// <summary>
		/// Grain choices for the deck. Index 0 ("längs") is the default, and Finish compares the
		/// current value against it.
		/// </summary>
		private string[] DrFaItems1;
		private PulldownControl P_MD_Dr;
		private PulldownControl P_MS_Typ;
		private PulldownControl P_MS;
		private string[] DrFaItems2;
		private PulldownControl P_MS_Dr;
		private SettingItem G_Bekantung;
		private PulldownControl P_BK_De;
		private PulldownControl P_BK_KkLs;
		private PulldownControl P_BK_UkSe;
		private PulldownControl P_BK_StK;
		private SettingItem G_Beschlaege;
		private PulldownControl P_KV;
		/// <summary>
		/// Connector side choices. Index 0 ("innen") is the default, and Finish tests against it to
		/// pick which Side goes to seiteA.
		/// </summary>
		private string[] SeitenItems;
		private PulldownControl P_VS;
		private PulldownControl P_Gleiter;
		/// <summary>
		/// These board, material and edge fields are written again on every Finish from the current
		/// pulldown values, so their values between calls reflect only the last build.
		/// </summary>
		private ReportLayout plDeckel;
		private DisplayItem matDeckel;
		private ItemStyle kanteDeckel;
		private ReportLayout plSeiten;
		private DisplayItem matSeiten;
		private ItemStyle kanteKopfLaengsseiten;
		private ItemStyle kanteUnterSeiten;
		private ItemStyle kanteStoss;

		public int Index { get; set; }
		public int Slot { get; set; }
		public string Code { get; set; }
		public string Label { get; set; }
		public int Level { get; set; }
		public string Description { get; set; }

		public string DisplayName
		{
			get
			{
				// The dimensions read in length, width, height order, so the defaults give "Podest
				// (LBH): 1000 x 500 x 250 mm".
				return "Podest (LBH): " + P_Laenge.Value + " x " + P_Breite.Value + " x " + P_Hoehe.Value + " mm";
			}
		}

		public Dictionary<string, string> Attributes { get; set; }
		public string Material { get; set; }
		public float Height { get; set; }
		public float Width { get; set; }
		public float Depth { get; set; }
		public float OffsetX { get; set; }
		public float OffsetY { get; set; }
		public float OffsetZ { get; set; }
		public float MinGap { get; set; }
		public float MaxGap { get; set; }
		public float Spacing { get; set; }
		public bool IsActive { get; set; }
		public List<Panel3> Boards { get; set; }
		public List<Piece> Fittings { get; set; }
		public List<IValueEntry> Values { get; set; }
		public List<IValueEntry> TemplateValues { get; set; }
		public List<PartInfo> Segments { get; set; }
		public List<CollisionChecker.KollisionsRaum> CollisionSpaces { get; set; }
		public List<IValidatable> Validators { get; set; }
		public bool HasHandle { get; set; }
		public bool HasLight { get; set; }
		public bool HasDrawer { get; set; }


		// Erzeugungsmethoden
		//############################################################################
		//############################################################################
		//############################################################################


		public PodestGenerator()
		{
			// Index takes the next sequence number, and Description gets a unique name built from
			// "Podest", so two generators do not share either.
			Index             = UniqueNameGenerator.NextSequence;
			Slot              = 0;
			Code              = "BGPODEST";
			Description       = UniqueNameGenerator.MakeUniqueName("Podest");
			Label             = "Podest";
			Attributes        = new Dictionary<string, string>();
			Material          = "Generator für Podeste";
			Level             = 1;
			OffsetX           = 0f;
			OffsetY           = 0f;
			OffsetZ           = 0f;
			MinGap            = 0f;
			MaxGap            = 0f;
			Spacing           = 0f;
			Boards            = new List<Panel3>();
			Fittings          = new List<Piece>();
			Values            = new List<IValueEntry>();
			TemplateValues    = new List<IValueEntry>();
			Segments          = new List<PartInfo>();
			CollisionSpaces   = new List<CollisionChecker.KollisionsRaum>();
			Validators        = new List<IValidatable>();
			HasHandle         = false;
			HasLight          = false;
			HasDrawer         = false;
			IsActive          = false;

			// Every group and control is created with this group name.
			string GetPodest = "Podest";

			G_Aussenmasse   = new SettingItem("Außenmaße", GetPodest, true);
			// Each NumericInput gets a default followed by its bounds, here 250 with 120 and 9999.
			// The label states that the height excludes the glides.
			P_Hoehe         = new NumericInput("PodestHöhe", "Höhe (ohne Gleiter)", "BGPODEST\\höhe", 250f, 120f, 9999f, GetPodest, true);
			P_Laenge        = new NumericInput("PodestLänge", "Länge", "BGPODEST\\länge", 1000f, 250f, 9999f, GetPodest, true);
			P_Breite        = new NumericInput("PodestBreite", "Breite", "BGPODEST\\breite", 500f, 250f, 9999f, GetPodest, true);
			G_Ruecksprung   = new SettingItem("Rücksprünge", GetPodest, true);
			P_Rs_links      = new NumericInput("RücksprungLinks", "Links", "BGPODEST\\RsLinks", 2f, 0f, 9999f, GetPodest, true);
			P_Rs_rechts     = new NumericInput("RücksprungRechts", "Rechts", "BGPODEST\\RsRechts", 2f, 0f, 9999f, GetPodest, true);
            // All six setbacks default to 2 and allow 0, so sides can sit flush with the deck
            // edge.
            P_Rs_vorne      = new NumericInput("RücksprungVorne", "Vorne", "BGPODEST\\RsLinks", 2f, 0f, 9999f, GetPodest, true);
            P_Rs_hinten     = new NumericInput("RücksprungHinten", "Hinten", "BGPODEST\\RsRechts", 2f, 0f, 9999f, GetPodest, true);
            P_Rs_kopfseitelinks     = new NumericInput("RücksprungKopfseiteLinks", "Linke Kopfseite", "BGPODEST\\RsKopfSeiten", 2f, 0f, 9999f, GetPodest, true);
            P_Rs_kopfseiterechts    = new NumericInput("RücksprungKopfseiteRechts", "Rechte Kopfseite", "BGPODEST\\RsKopfSeiten2", 2f, 0f, 9999f, GetPodest, true);

            // Material
            G_Material      = new SettingItem("Material", GetPodest, true);
            // The type pulldown starts with no items and no default. The Platten_Korpus_19er
            // object built two lines down receives it together with the board pulldown, and that
            // object is not stored.
            P_MD_Typ        = new PulldownControl("MaterialDeckelTyp", "MaterialTyp Deckel", "", "", (string[])null, (string)null, GetPodest, true, ItemCode.ItemCode50);
            P_MD            = new PulldownControl("MaterialDeckel", "Material Deckel", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, GetPodest, true, ItemCode.ItemCode51);
            new BoardPulldownControls.Platten_Korpus_19er(P_MD_Typ, P_MD);

            DrFaItems1 = new string[] { "längs", "quer" };
			P_MD_Dr         = new PulldownControl("MaserrichtungDeckel", "Maserrichtung Deckel", "", "", DrFaItems1, DrFaItems1[0], GetPodest, true);
            // Path is set after construction because this constructor call passes an empty path.
            P_MD_Dr.Path = @"BGPODEST\Deckel";

            P_MS_Typ        = new PulldownControl("MaterialSeitenTyp", "MaterialTyp Seiten", "", "", (string[])null, (string)null, GetPodest, true, ItemCode.ItemCode50);
            P_MS            = new PulldownControl("MaterialSeiten", "Material Seiten", "", "", MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem, GetPodest, true, ItemCode.ItemCode51);
            new BoardPulldownControls.Platten_Korpus_19er(P_MS_Typ, P_MS);

            DrFaItems2 = new string[] { "längs", "quer" };
			P_MS_Dr         = new PulldownControl("MaserrichtungSeiten", "Maserrichtung Seiten", "", "", DrFaItems2, DrFaItems2[0], GetPodest, true);
            P_MS_Dr.Path = @"BGPODEST\Seiten";


            // Bekantung
            G_Bekantung     = new SettingItem("Bekantung", GetPodest, true);
            // Each edge pulldown starts empty and is handed to Kanten_Korpus_19er with a type
            // pulldown and a default. The deck edge follows the deck type, and the other three
            // follow the side type. Deck and head/long edges default to Dekorgleich, while bottom
            // and joint edges default to KeineKante.
            P_BK_De         = new PulldownControl("BekantungDeckel", "Deckel", @"BGPODEST\BkDeckel", "", (string[])null, (string)null, GetPodest, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(P_MD_Typ, P_BK_De, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            P_BK_KkLs       = new PulldownControl("BekantungKofkantenLängsseiten", "Kopfkanten Längsseiten", @"BGPODEST\BkKkLs", "", (string[])null, (string)null, GetPodest, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(P_MS_Typ, P_BK_KkLs, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            P_BK_UkSe       = new PulldownControl("BekantungUnterkantenSeiten", "Unterkanten Seiten", @"BGPODEST\BkUkSe", "", (string[])null, (string)null, GetPodest, true, ItemCode.ItemCode53);
            new BoardPulldownControls.Kanten_Korpus_19er(P_MS_Typ, P_BK_UkSe, BoardPulldownControls.StdWert_Kante.KeineKante);
            P_BK_StK        = new PulldownControl("BekantungStoßKanten", "Stoßkanten", @"BGPODEST\BkStk", "", (string[])null, (string)null, GetPodest, true, ItemCode.ItemCode55);
            new BoardPulldownControls.Kanten_Korpus_19er(P_MS_Typ, P_BK_StK, BoardPulldownControls.StdWert_Kante.KeineKante);

			// Beschläge
			G_Beschlaege    = new SettingItem("Beschläge", GetPodest, true);

			// The connector defaults to item_NurDuebel from the KorpusVerbinder list.
			P_KV            = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_NurDuebel, GetPodest, true, ItemCode.ItemCode56);
			SeitenItems = new string[] { "innen", "aussen" };
			P_VS            = new PulldownControl("VerbinderSeite", "Verbinderseite", "BGSAEULE\\VerbinderSeite", "", SeitenItems, SeitenItems[0], GetPodest, true);
            // The default is items_Gleiter[0], which is "ohne", so a fresh platform gets no glide
            // pieces until another type is chosen.
            P_Gleiter = new PulldownControl("Gleiter", "Nagelgleiter (max. 800mm Abstand)", "", "", NagelGleiter.items_Gleiter, NagelGleiter.items_Gleiter[0], GetPodest, true);

            // Material
            TemplateValues.Add(P_MD_Typ);
            TemplateValues.Add(P_MD);
            TemplateValues.Add(P_MS_Typ);
            TemplateValues.Add(P_MS);

            // Bekantung
            TemplateValues.Add(P_BK_De);
            TemplateValues.Add(P_BK_KkLs);
            TemplateValues.Add(P_BK_UkSe);
            TemplateValues.Add(P_BK_StK);

            // Beschläge
            TemplateValues.Add(P_KV);

			// Called last, once every control referenced in Values exists.
			Initialize();
		}



		// ***********************************************************************
		// * Parameterliste spezifizieren

		public void Initialize()
		{
			// Values is cleared first so that calling Initialize again rebuilds the list instead
			// of appending duplicates.
			Values.Clear();

			// The add order sets the display order, so length, width and height are listed in that
			// sequence, each under its preceding group header.
			Values.Add(G_Aussenmasse);
			Values.Add(P_Laenge);
			Values.Add(P_Breite);
            Values.Add(P_Hoehe);

			Values.Add(G_Ruecksprung);
			Values.Add(P_Rs_links);
			Values.Add(P_Rs_rechts);
            Values.Add(P_Rs_vorne);
            Values.Add(P_Rs_hinten);
            Values.Add(P_Rs_kopfseitelinks);
            Values.Add(P_Rs_kopfseiterechts);

			Values.Add(G_Material);
			Values.Add(P_MD_Typ);
			Values.Add(P_MD);
			Values.Add(P_MD_Dr);

			Values.Add(P_MS_Typ);
            Values.Add(P_MS);
			Values.Add(P_MS_Dr);

			Values.Add(G_Bekantung);
		    Values.Add(P_BK_De);
			Values.Add(P_BK_KkLs);
			Values.Add(P_BK_UkSe);
			Values.Add(P_BK_StK);

			Values.Add(G_Beschlaege);
			Values.Add(P_KV);
			Values.Add(P_VS);
			Values.Add(P_Gleiter);
		}

		public void Finish()
		{
			// Slot goes up once per build. The loop at the end of Finish compares board numbers
			// against this new value.
			Slot += 1;
			// Fittings, segments and collision spaces are emptied here, but Boards is not, and it
			// is only pruned at the end.
			Fittings.Clear();
			Segments.Clear();
			CollisionSpaces.Clear();

			float hoehe        = P_Hoehe.Value;
			float laenge       = P_Laenge.Value;
			float breite       = P_Breite.Value;
			float rsLinks      = P_Rs_links.Value;
			float rsRechts     = P_Rs_rechts.Value;
			float rsVorne      = P_Rs_vorne.Value;
			float rsHinten     = P_Rs_hinten.Value;
			float rsKopfLinks  = P_Rs_kopfseitelinks.Value;
			float rsKopfRechts = P_Rs_kopfseiterechts.Value;

			// Each board is looked up from the chosen material, and each edge banding from its
			// pulldown value together with the matching panel's material.
			plDeckel              = BoardCatalog.GetBoard(P_MD.CurrentValue);
			matDeckel             = plDeckel.Sidebar;
			kanteDeckel           = BoardCatalog.GetEdgeBanding(P_BK_De.CurrentValue, matDeckel);
			plSeiten              = BoardCatalog.GetBoard(P_MS.CurrentValue);
			matSeiten             = plSeiten.Sidebar;
			kanteKopfLaengsseiten = BoardCatalog.GetEdgeBanding(P_BK_KkLs.CurrentValue, matSeiten);
			kanteUnterSeiten      = BoardCatalog.GetEdgeBanding(P_BK_UkSe.CurrentValue, matSeiten);
			kanteStoss            = BoardCatalog.GetEdgeBanding(P_BK_StK.CurrentValue, matSeiten);

			// maserDeckel is true when the deck grain is "quer", while maserSeiten is true when
			// the side grain is "längs". The two flags use opposite comparisons.
			bool maserDeckel = P_MD_Dr.CurrentValue != DrFaItems1[0];
			bool maserSeiten = P_MS_Dr.CurrentValue == DrFaItems2[0];

			float seitenHoehe = 0f;

			// The deck sits with its top at the full height, at z = hoehe - matDeckel.Width. For
			// example, 250 and a 19 mm board give z = 231.
			Panel3 deckel = Panel3.GetOrCreate(this, "Deckel", "DE", laenge, breite, matDeckel, maserDeckel, kanteDeckel, kanteDeckel, kanteDeckel, kanteDeckel, new Vector3(0f, 0f, hoehe - matDeckel.Width), Panel3.ZeroOrientation);
			// The sides fill the space under the deck, so with a 19 mm deck the default height
			// yields seitenHoehe = 250 - 19 = 231.
			seitenHoehe = hoehe - deckel.Thickness;
			// The long sides span the length minus the left and right setbacks: 1000 - 2 - 2 = 996
			// with the defaults. The front side is set in by rsVorne, and the back side is placed
			// so its outer face is rsHinten from the rear: 500 - 2 - 19 = 479 for 19 mm material.
			Panel3 seiteVorne = Panel3.GetOrCreate(this, "Längsseite", "SV", seitenHoehe, laenge - rsLinks - rsRechts, matSeiten, maserSeiten, kanteKopfLaengsseiten, kanteKopfLaengsseiten, kanteUnterSeiten, kanteStoss, new Vector3(rsLinks, rsVorne, 0f), Panel3.FrontOrientation);
			Panel3 seiteHinten = Panel3.GetOrCreate(this, "Längsseite", "SH", seitenHoehe, laenge - rsLinks - rsRechts, matSeiten, maserSeiten, kanteKopfLaengsseiten, kanteKopfLaengsseiten, kanteUnterSeiten, kanteStoss, new Vector3(rsLinks, breite - rsHinten - matSeiten.Width, 0f), Panel3.FrontOrientation);
			// The head sides fit between the long sides: 500 - 2 - 2 - 2·19 = 458 for 19 mm
			// material. The left one starts at x = rsLinks + rsKopfLinks + thickness = 23, and the
			// right one at laenge - rsRechts - rsKopfRechts = 996.
			Panel3 kopfLinks = Panel3.GetOrCreate(this, "Kopfseite", "SL", seitenHoehe, breite - rsVorne - rsHinten - 2f * matSeiten.Width, matSeiten, maserSeiten, kanteStoss, kanteStoss, kanteUnterSeiten, kanteStoss, new Vector3(rsLinks + rsKopfLinks + matSeiten.Width, rsVorne + matSeiten.Width, 0f), Panel3.SideOrientation);
			Panel3 kopfRechts = Panel3.GetOrCreate(this, "Kopfseite", "SR", seitenHoehe, breite - rsVorne - rsHinten - 2f * matSeiten.Width, matSeiten, maserSeiten, kanteStoss, kanteStoss, kanteUnterSeiten, kanteStoss, new Vector3(laenge - rsRechts - rsKopfRechts, rsVorne + matSeiten.Width, 0f), Panel3.SideOrientation);

			// seiteA and seiteB are always opposite. "innen" gives seiteA = Innen and seiteB =
			// Aussen, and any other value swaps them.
			Side seiteA = P_VS.CurrentValue == SeitenItems[0] ? Side.Innen : Side.Aussen;
			Side seiteB = P_VS.CurrentValue == SeitenItems[0] ? Side.Aussen : Side.Innen;

			// Eight joints are made, all with the same connector: the deck to each of the four
			// sides, then each long side to each head side.
			PartConnector.ConnectByItem(deckel, kopfLinks, seiteA, P_KV.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(deckel, kopfRechts, seiteB, P_KV.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(deckel, seiteVorne, seiteB, P_KV.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(deckel, seiteHinten, seiteA, P_KV.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(seiteVorne, kopfLinks, seiteA, P_KV.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(seiteVorne, kopfRechts, seiteB, P_KV.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(seiteHinten, kopfLinks, seiteA, P_KV.CurrentValue, 0f, 0f);
			PartConnector.ConnectByItem(seiteHinten, kopfRechts, seiteB, P_KV.CurrentValue, 0f, 0f);

			// Nagelgleiter
			Panel3[] gleiterSeiten = new Panel3[] { kopfLinks, kopfRechts, seiteVorne, seiteHinten };
			// Glides start 20 from each end of a side and are spaced so that the gap between
			// neighbours stays under 800.
			int randAbstand = 20;
			int maxAbstand = 800;
			for (int i = 0; i < gleiterSeiten.Length; i++)
			{
				float seitenLaenge = gleiterSeiten[i].Height;
				// The cast binds before the division, so this is integer division. A Height of 996
				// gives 2 + 1 = 3 glides, and 458 gives 2 + 0 = 2.
				int anzahl = 2 + (int)seitenLaenge / maxAbstand;
				// The span between the end margins is shared equally. For 996 with 3 glides, (996
				// - 40) / 2 = 478, giving positions 20, 498 and 976. The last glide always lands
				// at Height - 20.
				float abstand = (seitenLaenge - 2 * randAbstand) / (anzahl - 1);
				float position = randAbstand;
				for (int j = 0; j < anzahl; j++)
				{
					// Each glide is placed at half the panel thickness and rotated 90° about the
					// second axis. The loop runs even for "ohne", which adds nothing.
					NagelGleiter.GleiterEinfügen(P_Gleiter.CurrentValue, gleiterSeiten[i], new Vector3(0f, position, gleiterSeiten[i].Thickness / 2f), new Vector3(0f, 90f, 0f));
					position += abstand;
				}
			}

			// Called only after all panels, joints and glides of this build exist.
			ElementCopier.CopySectionElements(this);

			// Any board whose BoardNumber is below the Slot raised at the start of this call is
			// removed from Boards.
			for (int i = 0; i < Boards.Count; i++)
			{
				if (Boards[i].BoardNumber < Slot)
				{
					Boards.RemoveAt(i);
					// Stepping i back after RemoveAt keeps the element that shifted into position
					// i from being skipped.
					i--;
				}
			}
		}


		// Helfer:
		//############################################################################
		//############################################################################
		//############################################################################



		public static class NagelGleiter
		{
			/// <summary>
			/// These strings are both the pulldown items and the keys that GleiterEinfügen compares
			/// against, so renaming one changes both.
			/// </summary>
			public static string GleiterTyp_ohne="ohne";
			public static string GleiterTyp_5mm_Kunstoff_weiß="5mm Kunstoff weiß";
			public static string GleiterTyp_4mm_Stahl_vernickelt="4mm Stahl vernickelt";
			public static string GleiterTyp_8mm_Filzgleiter_natur="8mm Filzgleiter natur";
			public static string GleiterTyp_8mm_Filzgleiter_braun="8mm Filzgleiter braun";

            /// <summary>
            /// The order sets the pulldown order, and index 0 ("ohne") is the default used by
            /// P_Gleiter.
            /// </summary>
            public static string[] items_Gleiter = {GleiterTyp_ohne, GleiterTyp_5mm_Kunstoff_weiß, GleiterTyp_4mm_Stahl_vernickelt, GleiterTyp_8mm_Filzgleiter_natur, GleiterTyp_8mm_Filzgleiter_braun};
            
            public static void GleiterEinfügen(string GleiterTyp, Panel3 Bauteil, Vector3 Position, Vector3 Rotation)
			{
				// Each branch creates one Piece on the given panel with its own article code and
				// colour, and the created object is not kept here. "ohne" or any unlisted string
				// matches no branch and adds nothing.
				if (GleiterTyp == GleiterTyp_5mm_Kunstoff_weiß)
				{
                    new Piece(Bauteil, "GLEITERKSW18", "GLEITERKSW18", "weiss", Position, Rotation);
				}
				if (GleiterTyp == GleiterTyp_4mm_Stahl_vernickelt)
				{
                    new Piece(Bauteil, "GLEITERM18", "GLEITERM18", "silber", Position, Rotation);
				}
				if (GleiterTyp == GleiterTyp_8mm_Filzgleiter_natur)
				{
                    new Piece(Bauteil, "GLEITERFB17", "GLEITERFB17", "beige", Position, Rotation);
				}
				if (GleiterTyp == GleiterTyp_8mm_Filzgleiter_braun)
				{
                    new Piece(Bauteil, "GLEITERFW17", "GLEITERFW17", "rehbraun", Position, Rotation);
				}
			}
		}
	}
}
