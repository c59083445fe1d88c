/*
 * Builds a U-shaped panel assembly from user settings: two long sides and one head side standing
 * between them. The constructor creates setting controls for outer size, left head-side recess,
 * material, grain, edge banding and connectors. Initialize then lists them in Values, and a subset
 * is added to TemplateValues. Finish later reads the current control values, looks up the board
 * and its edge bandings, and creates or reuses the three panels. It then joins each long side to
 * the head side and drops boards left over from earlier passes. Slot is the counter that links
 * each Finish pass to that cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using graficInterface;

namespace Core
{
	/// <summary>
	/// For the runtime serializer to handle an instance, every field type, including the controls
	/// and lists, must itself be serializable, or serialization throws.
	/// </summary>
	[Serializable()]
	class UBlendeGenerator : IPlacementItem
	{
		//Außenmaße
		private SettingItem grpAussenmasse;
		private NumericInput podestHoehe;//PodestHöhe
		/// <summary>
		/// Despite the names, podestLaenge is labelled Breite and becomes the length of both long
		/// sides in Finish, while podestBreite is labelled Tiefe and sets how far apart they stand.
		/// </summary>
		private NumericInput podestLaenge;//PodestLänge
		private NumericInput podestBreite;//PodestBreite

		//Rücksprünge
		private SettingItem grpRuecksprunge;
        /// <summary>
        /// Finish adds this value to the board width to get the x position of the head side.
        /// </summary>
        private NumericInput ruecksprungKopfseitenLinks;//RücksprungKopfseitenLinks

        //Material
        private SettingItem grpMaterial;
        private PulldownControl materialSeitenTyp;
        private PulldownControl materialSeiten;
        /// <summary>
        /// Finish treats the first entry as lengthwise grain and any other selection as crosswise.
        /// </summary>
        private string[] maserrichtungen;
        private PulldownControl maserrichtungSeiten;
        
        //Bekantung
        private SettingItem grpBekantung;

        private PulldownControl bekantungVonOben;//BekantungVonOben
        private PulldownControl bekantungVonUnten;//BekantungVonUnten
        private PulldownControl bekantungVonLinks;//BekantungVonLinks
        private PulldownControl bekantungVonRechts;//BekantungVonRechts
        private PulldownControl bekantungStossKanten;//BekantungStoßKanten
        
        //Beschläge
        private SettingItem grpBeschlaege;
        private PulldownControl korpusVerbinder;
        /// <summary>
        /// Finish maps verbinderSeiten[0] to Side.Innen and every other choice to Side.Aussen.
        /// </summary>
        private string[] verbinderSeiten;
		private PulldownControl verbinderSeite;
		/// <summary>
		/// platte and plattenItem are set by Finish from the current material selection and kept
		/// until the next Finish call.
		/// </summary>
		private ReportLayout platte;
        private DisplayItem plattenItem;

        /// <summary>
        /// One banding per edge role, also set in Finish; kanteStoss goes on the two edges of the
        /// head side that sit next to the long sides.
        /// </summary>
        private ItemStyle kanteOben;
        private ItemStyle kanteUnten;
        private ItemStyle kanteLinks;
        private ItemStyle kanteRechts;
        private ItemStyle kanteStoss;

        int index;
		public int Index { get { return index; } set { index = value; } }
        /// <summary>
        /// Finish raises Slot by one on each call, then discards boards whose BoardNumber is below
        /// the new value.
        /// </summary>
        int slot;
		public int Slot { get { return slot; } set { slot = value; } }
        string code;
		public string Code { get { return code; } set { code = value; } }
        string label;
		public string Label { get { return label; } set { label = value; } }
        int level;
		public int Level { get { return level; } set { level = value; } }

        string description;
        public string Description { get { return description; } set { description = value; } }
		
		/// <summary>
		/// Built fresh from the three size inputs on every read; with 1500, 400 and 400 it reads
		/// "U-Blende (HBT): 1500 x 400 x 400 mm".
		/// </summary>
		public string DisplayName
		{
			get 
			{ 
				string lcErg = ""; 
				lcErg += "U-Blende (HBT): " + podestHoehe.Value + " x " + podestLaenge.Value + " x " + podestBreite.Value + " mm";
				return lcErg; 
			}
		} 

		private System.Collections.Generic.Dictionary<string, string> attributes;
		public System.Collections.Generic.Dictionary<string, string> Attributes { get{return attributes;} set{attributes = value;} } 
		private string material;
		public string Material { get{return material;} set{material = value;} } 
		private float height;
		public float Height { get{return height;} set{height = value;} } 
		private float width;
		public float Width { get{return width;} set{width = value;} } 
		private float depth;
		public float Depth { get{return depth;} set{depth = value;} } 
		private float offsetX;
		public float OffsetX { get{return offsetX;} set{offsetX = value;} } 
		private float offsetY;
		public float OffsetY { get{return offsetY;} set{offsetY = value;} } 
		private float offsetZ;
		public float OffsetZ { get{return offsetZ;} set{offsetZ = value;} } 
		private float minGap;
		public float MinGap { get{return minGap;} set{minGap = value;} } 
		private float maxGap;
		public float MaxGap { get{return maxGap;} set{maxGap = value;} } 
		private float spacing;
		public float Spacing { get{return spacing;} set{spacing = value;} } 
		private bool isActive;
		public bool IsActive { get{return isActive;} set{isActive = value;} } 

		private System.Collections.Generic.List<Panel3> boards;
		public System.Collections.Generic.List<Panel3> Boards { get{return boards;} set{boards = value;} } 
        
        private System.Collections.Generic.List<Piece> fittings;
		public System.Collections.Generic.List<Piece> Fittings { get{return fittings;} set{fittings = value;} } 
        
        private System.Collections.Generic.List<IValueEntry> values;
		public System.Collections.Generic.List<IValueEntry> Values { get{return values;} set{values = value;} } 
        
        private System.Collections.Generic.List<IValueEntry> templateValues;
		public System.Collections.Generic.List<IValueEntry> TemplateValues { get{return templateValues;} set{templateValues = value;} } 
        
        private System.Collections.Generic.List<PartInfo> segments;
		public System.Collections.Generic.List<PartInfo> Segments { get{return segments;} set{segments = value;} } 
        
        private System.Collections.Generic.List<CollisionChecker.KollisionsRaum> collisionSpaces;
		public System.Collections.Generic.List<CollisionChecker.KollisionsRaum> CollisionSpaces { get{return collisionSpaces;} set{collisionSpaces = value;} } 
        
        private System.Collections.Generic.List<IValidatable> validators;
		public System.Collections.Generic.List<IValidatable> Validators { get{return validators;} set{validators = value;} } 

		private bool hasHandle;
		public bool HasHandle { get{return hasHandle;} set{hasHandle = value;} } 
		private bool hasLight;
		public bool HasLight { get{return hasLight;} set{hasLight = value;} } 
		private bool hasDrawer;
		public bool HasDrawer { get{return hasDrawer;} set{hasDrawer = value;} } 

        

		/// <summary>
		/// Every input must exist before Initialize runs, because Initialize copies the field
		/// references into Values; calling it earlier would store nulls.
		/// </summary>
		public UBlendeGenerator()
		{
			// Index takes the next number from UniqueNameGenerator.NextSequence, and Description
			// gets a name from the same class based on "U-Blende".
			this.Index = UniqueNameGenerator.NextSequence;
			this.Slot = 0;

			this.Code = "BGUBLENDE";
			this.Description = UniqueNameGenerator.MakeUniqueName("U-Blende");
			this.Label = "U-Blende";

			this.Attributes = new Dictionary<string, string>();
			this.Material = "Generator für U-Blenden";
			this.Level = 1;

			this.OffsetX = 0;
			this.OffsetY = 0;
			this.OffsetZ = 0;
			this.MinGap = 0;
			this.MaxGap = 0;
			this.Spacing = 0;


			this.Boards = new List<Panel3>();
			this.Fittings = new List<Piece>();
			this.Values = new List<IValueEntry>();
			this.TemplateValues = new List<IValueEntry>();
			this.Segments = new List<PartInfo>();
			this.CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
			this.Validators = new List<IValidatable>();

			this.HasHandle = false;
			this.HasLight = false;
			this.HasDrawer = false;
			this.IsActive = false;

			
			// Passed to every setting so that all of them share one group name.
			const string lcGruppe = "U-Blende";

			//Außenmaße
			this.grpAussenmasse = new SettingItem("Außenmaße", lcGruppe, true);
			this.podestHoehe = new NumericInput("PodestHöhe", "Höhe (ohne Gleiter)", "BGUBLENDE\\Höhe", 1500, 50, 9999, lcGruppe, true);
			this.podestLaenge = new NumericInput("PodestLänge", "Breite", "BGUBLENDE\\Breite", 400, 50, 9999, lcGruppe, true);
			this.podestBreite = new NumericInput("PodestBreite", "Tiefe", "BGUBLENDE\\Tiefe", 400, 50, 9999, lcGruppe, true);

			//Rücksprünge
			this.grpRuecksprunge = new SettingItem("Rücksprünge", lcGruppe, true);
            this.ruecksprungKopfseitenLinks = new NumericInput("RücksprungKopfseitenLinks", "Linke Kopfseiten", "BGUBLENDE\\RsKsLi", 2, 0, 9999, lcGruppe, true);

            //Material
            this.grpMaterial = new SettingItem("Material", lcGruppe, true);
			this.materialSeitenTyp = new PulldownControl("MaterialSeitenTyp", "MaterialTyp Seiten", "", "", MaterialDefaults.MatTyp_Korpus19er.itemList, MaterialDefaults.MatTyp_Korpus19er.StdItem, lcGruppe, true, ItemCode.ItemCode50);
            this.materialSeiten = new PulldownControl("MaterialSeiten", "Material Seiten", "", "", null, null, lcGruppe, true, ItemCode.ItemCode51);
			// The instance is not stored, so only what its constructor does with materialSeitenTyp
			// and materialSeiten has any effect; materialSeiten itself starts with no item list
			// and no selection.
			new BoardPulldownControls.Platten_Korpus_19er(this.materialSeitenTyp, this.materialSeiten);
            this.maserrichtungen = new string[] { "längs", "quer" };
            this.maserrichtungSeiten = new PulldownControl("MaserrichtungSeiten", "Maserrichtung Seiten", "", "BGUBLENDE\\Maser", this.maserrichtungen, this.maserrichtungen[0], lcGruppe, true);
            
            //Bekantung
            this.grpBekantung = new SettingItem("Bekantung", lcGruppe, true);
            this.bekantungVonOben = new PulldownControl("BekantungVonOben", "Von Oben", "BGUBLENDE\\KanteVonOben", "", null, null, lcGruppe, true, ItemCode.ItemCode52);
            // As with the board pulldown, each edge helper is discarded after construction; top,
            // bottom and joint edges start at KeineKante, left and right at Dekorgleich.
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialSeitenTyp, this.bekantungVonOben, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.bekantungVonUnten = new PulldownControl("BekantungVonUnten", "Von Unten", "BGUBLENDE\\KanteVonUnten", "", null, null, lcGruppe, true, ItemCode.ItemCode53);
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialSeitenTyp, this.bekantungVonUnten, BoardPulldownControls.StdWert_Kante.KeineKante);
            this.bekantungVonLinks = new PulldownControl("BekantungVonLinks", "Von Links", "BGUBLENDE\\KanteVonLinks", "", null, null, lcGruppe, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialSeitenTyp, this.bekantungVonLinks, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            this.bekantungVonRechts = new PulldownControl("BekantungVonRechts", "Von Rechts", "BGUBLENDE\\KanteVonRechts", "", null, null, lcGruppe, true, ItemCode.ItemCode54);
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialSeitenTyp, this.bekantungVonRechts, BoardPulldownControls.StdWert_Kante.Dekorgleich);
            this.bekantungStossKanten = new PulldownControl("BekantungStoßKanten", "Stoßkanten", "BGUBLENDE\\StoßKanten", "", null, null, lcGruppe, true, ItemCode.ItemCode55);
            new BoardPulldownControls.Kanten_Korpus_19er(this.materialSeitenTyp, this.bekantungStossKanten, BoardPulldownControls.StdWert_Kante.KeineKante);

            //Beschläge
            this.grpBeschlaege = new SettingItem("Beschläge", lcGruppe, true);
            this.korpusVerbinder = new PulldownControl("KorpusVerbinder", "Korpusverbinder", "", "", MaterialDefaults.KorpusVerbinder.itemList, MaterialDefaults.KorpusVerbinder.item_NurDuebel, lcGruppe, true, ItemCode.ItemCode56);
            this.verbinderSeiten = new string[] { "innen", "aussen" };
            this.verbinderSeite = new PulldownControl("VerbinderSeite", "Verbinderseite", "BGUBLENDE\\VerbinderSeite", "BGUBLENDE\\VerbinderSeite", this.verbinderSeiten, this.verbinderSeiten[0], lcGruppe, true);

			Initialize();


            // TemplateValues gets only the material, edge and connector pulldowns; size, recess,
            // grain and connector side are left out.
            TemplateValues.Add(materialSeitenTyp);
            TemplateValues.Add(materialSeiten);
            TemplateValues.Add(bekantungVonOben);
            TemplateValues.Add(bekantungVonUnten);
            TemplateValues.Add(bekantungVonLinks);
            TemplateValues.Add(bekantungVonRechts);
            TemplateValues.Add(bekantungStossKanten);
			TemplateValues.Add(korpusVerbinder);

		}


		/// <summary>
		/// Werteliste aufbereiten
		/// </summary>
		public void Initialize()
		{
			// Clearing first keeps repeated calls from duplicating entries; each group header is
			// added directly before the inputs of its group.
			Values.Clear();

			Values.Add(grpAussenmasse);
			Values.Add(podestHoehe);
			Values.Add(podestLaenge);
			Values.Add(podestBreite);
			Values.Add(grpRuecksprunge);
            Values.Add(ruecksprungKopfseitenLinks);

            Values.Add(grpMaterial);
            Values.Add(materialSeitenTyp);
            Values.Add(materialSeiten);
            Values.Add(maserrichtungSeiten);

            Values.Add(grpBekantung);
            Values.Add(bekantungVonOben);
            Values.Add(bekantungVonUnten);
            Values.Add(bekantungVonLinks);
            Values.Add(bekantungVonRechts);
            Values.Add(bekantungStossKanten);

            Values.Add(grpBeschlaege);
            Values.Add(korpusVerbinder);
			Values.Add(verbinderSeite);
		}

		public void Finish()
		{
			// Slot is raised before any panel is made, so the cleanup at the end compares boards
			// against this pass's number.
			this.Slot += 1;
			// Fittings, segments and collision spaces are rebuilt from scratch, while Boards is
			// not cleared here and is only filtered at the end.
			Fittings.Clear();
			Segments.Clear();
			CollisionSpaces.Clear();

			bool lcKorpuInnenDuebelMitte = korpusVerbinder.CurrentValue.Contains("Dübel");
            bool lcKorpuInnenVerbinderMitte = korpusVerbinder.CurrentValue.Contains("Rastex15");
            
			// Height, length of the long sides and distance between them, in the units of the
			// inputs.
			float lcHöhe = podestHoehe.Value;
			float lcBreite = podestLaenge.Value;
			float lcTiefe = podestBreite.Value;

            float lcSiteRu = ruecksprungKopfseitenLinks.Value;

            //Material Seiten
            ItemStyle lcMatSeiteStd = new ItemStyle(0, 0, "keine", "SPAN_ROH", true);
            // The board is looked up by the selected material name; its Sidebar item supplies the
            // panel material and, through Width, the offsets used for placement below.
            platte = BoardCatalog.GetBoard(this.materialSeiten.CurrentValue);
            plattenItem = platte.Sidebar;


            // Each banding is looked up from its pulldown selection together with plattenItem.
            kanteOben = BoardCatalog.GetEdgeBanding(this.bekantungVonOben.CurrentValue, plattenItem);
            kanteUnten = BoardCatalog.GetEdgeBanding(this.bekantungVonUnten.CurrentValue, plattenItem);

            kanteLinks = BoardCatalog.GetEdgeBanding(this.bekantungVonLinks.CurrentValue, plattenItem);
            kanteRechts = BoardCatalog.GetEdgeBanding(this.bekantungVonRechts.CurrentValue, plattenItem);

            kanteStoss = BoardCatalog.GetEdgeBanding(this.bekantungStossKanten.CurrentValue, plattenItem);



            // True for any selection other than maserrichtungen[0], so the same grain flag goes to
            // all three panels.
            bool lcHolzseitenRichtungQuer = (this.maserrichtungSeiten.CurrentValue == this.maserrichtungen[0] ? false : true);

            // LS1 sits at the origin with height lcHöhe and length lcBreite; the bandings are
            // passed in the order left, right, bottom, top.
            Panel3 lcKorpusLS1 = Panel3.GetOrCreate(this, "Längsseite", "LS1", lcHöhe, lcBreite, plattenItem, lcHolzseitenRichtungQuer, kanteLinks, kanteRechts, kanteUnten, kanteOben,
                        new Vector3(0, 0, 0), Panel3.FrontOrientation);

            // LS2 is shifted along y by lcTiefe minus plattenItem.Width; with lcTiefe 400 and a
            // Width of 18 it starts at y 382.
            Panel3 lcKorpusLS2 = Panel3.GetOrCreate(this, "Längsseite", "LS2", lcHöhe, lcBreite, plattenItem, lcHolzseitenRichtungQuer, kanteLinks, kanteRechts, kanteUnten, kanteOben,
                        new Vector3(0, lcTiefe - plattenItem.Width, 0), Panel3.FrontOrientation);

            // QS fills the gap between the long sides: with lcTiefe 400 and Width 18 it is 364
            // long, placed at y 18 and, with a recess of 2, at x 20. Its side edges take
            // kanteStoss instead of the left and right bandings.
            Panel3 lcKorpusQS = Panel3.GetOrCreate(this, "Kopfseite", "QS", lcHöhe, lcTiefe - 2 * plattenItem.Width, plattenItem, lcHolzseitenRichtungQuer, kanteStoss, kanteStoss, kanteUnten, kanteOben, 
				new Vector3(lcSiteRu + plattenItem.Width, plattenItem.Width, 0), Panel3.SideOrientation);

            // Any choice other than the first entry counts as outside.
            Side lcVerbinderSeite = (this.verbinderSeite.CurrentValue == this.verbinderSeiten[0] ? Side.Innen : Side.Aussen);

            // Both long sides are joined to the same QS, using the same connector name and the
            // same side.
            PartConnector.ConnectByItem(lcKorpusLS1, lcKorpusQS, lcVerbinderSeite, korpusVerbinder.CurrentValue, 0, 0);
            PartConnector.ConnectByItem(lcKorpusLS2, lcKorpusQS, lcVerbinderSeite, korpusVerbinder.CurrentValue, 0, 0);

			// Runs after all panels and connections exist and before the Boards cleanup.
			ElementCopier.CopySectionElements(this);

			// Removes boards whose BoardNumber is below the Slot set at the start. The i-- offsets
			// the shift after RemoveAt so that no entry is skipped. With Slot 4 and BoardNumbers
			// 3, 4, 2, the first and third are removed and only the 4 remains.
			for (int i = 0; i < Boards.Count; i++)
			{
				if (Boards[i].BoardNumber < Slot)
				{
					Boards.RemoveAt(i);
					i--;
				}
			}
		}



	}




}
