/*
 * Shows a window that lists the current project's articles in a checked list and, for the checked
 * articles, fills three read-only tables: the boards of each article, the fittings counted per
 * article, and each sheet material with the articles that use it. The constructor fills the list,
 * checks only the project's selected article, and records which scene boards are selected so their
 * rows can be highlighted. Clicks in the list and the select-all button both go through
 * AktualisiereTabellen, which maps checked positions back to project articles and hands them to
 * FillGrids. FillGrids clears and rebuilds all three tables on every call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Interface;
using static Interface.Model.Corpus;

namespace Core
{
	public class ArticlePartsForm : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabBauteile;
		private System.Windows.Forms.DataGridView dataGridViewBauteile;
		private System.Windows.Forms.TabPage tabBeschlaege;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Button btnAlleArtikelAuswaehlen;
		private System.Windows.Forms.CheckedListBox checkedListBoxArtikelListe;
		private System.Windows.Forms.DataGridView dataGridViewKaufteile;
		/// <summary>
		/// Boards whose scene entity is selected when the form is constructed; filled once in the
		/// constructor and afterwards only read by FillGrids to highlight rows, so later scene
		/// selections are not picked up.
		/// </summary>
		private List<Panel3> markierteBauteile = new List<Panel3>();
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteArtikel_kt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteBezeichnung_kt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteAnzahl_kt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteInfo_kt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteArtikel_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteBezeichnung_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteLaenge_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteBreite_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteAnzahl_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteLK1_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteLK2_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteQK1_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteQK2_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteMaterial_bt;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteMaserung_bt;
		private System.Windows.Forms.TabPage tabMaterial;
		private System.Windows.Forms.DataGridView dataGridViewMaterial;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteMaterial_pm;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpalteArtikel_pm;
		public ArticlePartsForm()
		{
			InitializeComponent();
			// Items are added in the order of the project's article list, and AktualisiereTabellen
			// relies on that order to map checked positions back to articles; each label shows
			// description and level, e.g. "Desc (3x)".
			foreach(IPlacementItem eArtikel in ProjectController.CurrentProject.Articles)
			{
				if(ProjectController.SelectedArticle == eArtikel)
				{
					checkedListBoxArtikelListe.Items.Add(eArtikel.Description + " ("+ eArtikel.Level +"x)", true);	
				}
				else
				{
					checkedListBoxArtikelListe.Items.Add(eArtikel.Description + " ("+ eArtikel.Level +"x)", false);	
				}
			}					//fülle ArtikelListe				

			// Keeps the board key of every scene pair whose entity value is marked selected.
			foreach(KeyValuePair<Panel3, Board> kvp in graficInterface.Scene.PanelBoards)
			{
				if(((Interface.Model.Entity)kvp.Value).IsSelected)
				{
					markierteBauteile.Add(kvp.Key);					
				}
			}
			// Builds the tables for the initially checked article before the form is shown.
			AktualisiereTabellen();
		}
		/// <summary>
		/// Clears all three tables first, so a null or empty list leaves them empty instead of
		/// showing the previous selection.
		/// </summary>
		public void FillGrids(List<IPlacementItem> artikelListe)		//befüllt die Tabellen Bauteile, Beschläge und Plattenmaterial
		{
			dataGridViewBauteile.Rows.Clear();
			dataGridViewKaufteile.Rows.Clear();
			dataGridViewMaterial.Rows.Clear();
			if(artikelListe == null || artikelListe.Count<1)
			{
				return;
			}
			// Maps a sheet name to the descriptions of the articles using it, gathered over all
			// given articles; boards on sheet M from articles A, A and B end as the single row M |
			// A, B.
			Dictionary<string, List<string>> assoziationMaterialArtikelNummer = new Dictionary<string, List<string>>();
			foreach(IPlacementItem eArtikel in artikelListe)
			{
				if(eArtikel !=null)
				{
					foreach(Panel3 eBauteil in eArtikel.Boards)
					{
						// Boards that are not selectable get no row and also do not count towards
						// the material table.
						if(!eBauteil.IsSelectable)
						{
							continue;
						}
						// Values land in the columns by position, in the column order set in
						// InitializeComponent; the grain text is "keine" for an ungrained sheet,
						// otherwise "in Breite" when the board has grain and "in Länge" when it
						// does not.
						dataGridViewBauteile.Rows.Add(eArtikel.Description, eBauteil.Material, eBauteil.Width.ToString("0.0"), eBauteil.Height.ToString("0.0"), eArtikel.Level.ToString(),
						eBauteil.TopMitre.Label, eBauteil.BottomMitre.Label, eBauteil.LeftMitre.Label, eBauteil.RightMitre.Label,
						eBauteil.Sheet.Name, eBauteil.Sheet.IsGrained?(eBauteil.HasGrain?"in Breite":"in Länge"):"keine");
						if(markierteBauteile.Contains(eBauteil))
						{
							// Adding rows is disabled, so there is no placeholder row and the last
							// index is the row just added.
							int kategorieIndex = dataGridViewBauteile.Rows.Count -1;
							dataGridViewBauteile.Rows[kategorieIndex].DefaultCellStyle.BackColor = Color.DarkOrange;
						}
						
						//fülle Materialübersicht
						if(assoziationMaterialArtikelNummer.ContainsKey(eBauteil.Sheet.Name))
						{
							if(!assoziationMaterialArtikelNummer[eBauteil.Sheet.Name].Contains(eArtikel.Description))
							{
								assoziationMaterialArtikelNummer[eBauteil.Sheet.Name].Add(eArtikel.Description);
							}
						}
						else
						{
							List<string> tempList = new List<string>();
							tempList.Add(eArtikel.Description);
							assoziationMaterialArtikelNummer.Add(eBauteil.Sheet.Name, tempList);
						}
					}
					// Created anew for each article, so fittings are counted per article and the
					// same fitting in two articles gives two rows.
					Dictionary<string, int> kaufteile = new Dictionary<string, int>();
					foreach(Piece eTeil in eArtikel.Fittings)
					{
						switch(eTeil.Type)
						{
							// Equal designations are counted together: three standard fittings
							// named D give one row D with count 3.
							case FittingType.Standard:
							if(kaufteile.ContainsKey(eTeil.Designation))
							{
								kaufteile[eTeil.Designation]++;
							}
							else
							{
								kaufteile.Add(eTeil.Designation, 1);
							}
							break;
							case FittingType.ByLength:
							// The length is part of the key, so one fitting in two lengths is
							// counted twice over; the slash later splits it, so D/Länge = 500
							// shows name D and info Länge = 500.
							string bezeich = eTeil.Designation+"/Länge = "+ eTeil.Length;
							if(kaufteile.ContainsKey(bezeich))
							{
								kaufteile[bezeich]++;
							}
							else
							{
								kaufteile.Add(bezeich, 1);
							}
							break;
							case FittingType.Drawer:								
							// Drawer fittings without a drawer object are not listed.
							SolidWoodDrawer lade = eTeil.Drawer;
							if(lade!=null)
							{
								// All listed drawer properties form the key, so only drawers equal
								// in every one of them share a count.
								string bezeichLBeschlag = "Massivholzlade/";
								bezeichLBeschlag += "Typ=" + lade.LadderType;
								bezeichLBeschlag += "; Holzart=" + lade.WoodSpecies;
								bezeichLBeschlag += "; Griffausfräsung=" + lade.GripMilling;
								bezeichLBeschlag += "; Zargenhöhe=" + lade.Width;
								bezeichLBeschlag += "; Ladenbreite=" + lade.Height;
								bezeichLBeschlag += "; Ladentiefe=" + lade.Depth;
								if(kaufteile.ContainsKey(bezeichLBeschlag))
								{
									kaufteile[bezeichLBeschlag]++;
								}
								else
								{
									kaufteile.Add(bezeichLBeschlag, 1);
								}
							}
							break;
							default:
							break;
						}
					}
					foreach(var bKaufteil in kaufteile)
					{
						string artikelObjekt = bKaufteil.Key;
						string info = "";
						// A key without a slash is shown whole with an empty info; with a slash
						// the text before the first slash becomes the name and the text between
						// the first and second slash the info.
						if(bKaufteil.Key.Contains('/'))
						{													
							string[] temp = bKaufteil.Key.Split('/');
							artikelObjekt = temp[0];
							info = temp[1];
						}
						// Entries with an empty name or with this one fixed designation are left
						// out of the table.
						if(artikelObjekt == "" || artikelObjekt == "TorrinorLieferpauschale")
						{
							continue;
						}
						dataGridViewKaufteile.Rows.Add(eArtikel.Description, artikelObjekt, bKaufteil.Value.ToString(), info);
					}
				}
			}
			// Each material gives one row with its article descriptions joined by comma and space.
			foreach(var eMaterial in assoziationMaterialArtikelNummer)
			{
				string artikelnummern = "";
				for(int i=0;i<eMaterial.Value.Count; i++)
				{
					if(i!=0)
					{
						artikelnummern+=", ";
					}
					artikelnummern+=eMaterial.Value[i];
				}
				dataGridViewMaterial.Rows.Add(eMaterial.Key, artikelnummern);
			}
		}
		/// <summary>
		/// The copied items only serve to know the count; every position is checked and the tables
		/// are rebuilt once afterwards.
		/// </summary>
		private void btnAlleArtikelAuswaehlen_Click(object sender, System.EventArgs e)
		{
			List<object> alleItems = new List<object>();
			foreach(object item in checkedListBoxArtikelListe.Items)
			{
				alleItems.Add(item);
			}
			for(int i=0;i<alleItems.Count;i++)
			{
				checkedListBoxArtikelListe.SetItemChecked(i, true);
			}
			AktualisiereTabellen();
		}
		/// <summary>
		/// Shows a wait cursor while the tables are rebuilt and restores the previous cursor
		/// afterwards.
		/// </summary>
		private void AktualisiereTabellen()
		{
			Cursor tempCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			List<IPlacementItem> ausgewählt =  new List<IPlacementItem>();
			int i =0;
			// A checked position is used as an index into the project's article list, which holds
			// because the list was filled in that order; positions past the end of the article
			// list are skipped.
			foreach(int index in checkedListBoxArtikelListe.CheckedIndices)
			{
				i = index;
				if(ProjectController.CurrentProject.Articles.Count>i)
				{
					ausgewählt.Add(ProjectController.CurrentProject.Articles[i]);
				}
			}
			FillGrids(ausgewählt);
			dataGridViewBauteile.AutoResizeColumns();
			dataGridViewKaufteile.AutoResizeColumns();
			dataGridViewMaterial.AutoResizeColumns();	
			this.Cursor = tempCursor;
		}
		/// <summary>
		/// Wired up in InitializeComponent; the rebuild reads whatever check state the list holds
		/// when the selection changes.
		/// </summary>
		private void checkedListBoxArtikelListe_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			AktualisiereTabellen();
		}
		/// <summary>
		/// Sizes the columns again once the form is visible.
		/// </summary>
		private void ArtikelEinzelteile_Shown(object sender, System.EventArgs e)
		{
			dataGridViewBauteile.AutoResizeColumns();
			dataGridViewKaufteile.AutoResizeColumns();
			dataGridViewMaterial.AutoResizeColumns();			
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls; the column order of each grid decides which value of the Rows.Add
		/// calls in FillGrids lands in which column, so reordering columns here shifts the table
		/// contents.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticlePartsForm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabBauteile = new System.Windows.Forms.TabPage();
			this.dataGridViewBauteile = new System.Windows.Forms.DataGridView();
			this.SpalteArtikel_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteBezeichnung_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteLaenge_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteBreite_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteAnzahl_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteLK1_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteLK2_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteQK1_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteQK2_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteMaterial_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteMaserung_bt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabBeschlaege = new System.Windows.Forms.TabPage();
			this.dataGridViewKaufteile = new System.Windows.Forms.DataGridView();
			this.SpalteArtikel_kt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteBezeichnung_kt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteAnzahl_kt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteInfo_kt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabMaterial = new System.Windows.Forms.TabPage();
			this.dataGridViewMaterial = new System.Windows.Forms.DataGridView();
			this.SpalteMaterial_pm = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpalteArtikel_pm = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.checkedListBoxArtikelListe = new System.Windows.Forms.CheckedListBox();
			this.btnAlleArtikelAuswaehlen = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabBauteile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBauteile)).BeginInit();
			this.tabBeschlaege.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewKaufteile)).BeginInit();
			this.tabMaterial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaterial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabBauteile);
			this.tabControl1.Controls.Add(this.tabBeschlaege);
			this.tabControl1.Controls.Add(this.tabMaterial);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(973, 449);
			this.tabControl1.TabIndex = 10;
			// 
			// tabBauteile
			// 
			this.tabBauteile.Controls.Add(this.dataGridViewBauteile);
			this.tabBauteile.Location = new System.Drawing.Point(4, 22);
			this.tabBauteile.Name = "tabBauteile";
			this.tabBauteile.Padding = new System.Windows.Forms.Padding(3);
			this.tabBauteile.Size = new System.Drawing.Size(965, 423);
			this.tabBauteile.TabIndex = 0;
			this.tabBauteile.Text = "Bauteile";
			this.tabBauteile.UseVisualStyleBackColor = true;
			// 
			// dataGridViewBauteile
			// 
			this.dataGridViewBauteile.AllowUserToAddRows = false;
			this.dataGridViewBauteile.AllowUserToDeleteRows = false;
			this.dataGridViewBauteile.AllowUserToOrderColumns = true;
			this.dataGridViewBauteile.AllowUserToResizeRows = false;
			this.dataGridViewBauteile.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridViewBauteile.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridViewBauteile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBauteile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SpalteArtikel_bt,
            this.SpalteBezeichnung_bt,
            this.SpalteLaenge_bt,
            this.SpalteBreite_bt,
            this.SpalteAnzahl_bt,
            this.SpalteLK1_bt,
            this.SpalteLK2_bt,
            this.SpalteQK1_bt,
            this.SpalteQK2_bt,
            this.SpalteMaterial_bt,
            this.SpalteMaserung_bt});
			this.dataGridViewBauteile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewBauteile.Location = new System.Drawing.Point(3, 3);
			this.dataGridViewBauteile.Name = "dataGridViewBauteile";
			this.dataGridViewBauteile.ReadOnly = true;
			this.dataGridViewBauteile.Size = new System.Drawing.Size(959, 417);
			this.dataGridViewBauteile.TabIndex = 0;
			// 
			// SpalteArtikel_bt
			// 
			this.SpalteArtikel_bt.HeaderText = "Artikel";
			this.SpalteArtikel_bt.Name = "SpalteArtikel_bt";
			this.SpalteArtikel_bt.ReadOnly = true;
			// 
			// SpalteBezeichnung_bt
			// 
			this.SpalteBezeichnung_bt.HeaderText = "Bezeichnung";
			this.SpalteBezeichnung_bt.Name = "SpalteBezeichnung_bt";
			this.SpalteBezeichnung_bt.ReadOnly = true;
			// 
			// SpalteLaenge_bt
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.SpalteLaenge_bt.DefaultCellStyle = dataGridViewCellStyle1;
			this.SpalteLaenge_bt.HeaderText = "Länge";
			this.SpalteLaenge_bt.Name = "SpalteLaenge_bt";
			this.SpalteLaenge_bt.ReadOnly = true;
			// 
			// SpalteBreite_bt
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.SpalteBreite_bt.DefaultCellStyle = dataGridViewCellStyle2;
			this.SpalteBreite_bt.HeaderText = "Breite";
			this.SpalteBreite_bt.Name = "SpalteBreite_bt";
			this.SpalteBreite_bt.ReadOnly = true;
			// 
			// SpalteAnzahl_bt
			// 
			this.SpalteAnzahl_bt.HeaderText = "Anzahl";
			this.SpalteAnzahl_bt.Name = "SpalteAnzahl_bt";
			this.SpalteAnzahl_bt.ReadOnly = true;
			// 
			// SpalteLK1_bt
			// 
			this.SpalteLK1_bt.HeaderText = "LK1";
			this.SpalteLK1_bt.Name = "SpalteLK1_bt";
			this.SpalteLK1_bt.ReadOnly = true;
			// 
			// SpalteLK2_bt
			// 
			this.SpalteLK2_bt.HeaderText = "LK2";
			this.SpalteLK2_bt.Name = "SpalteLK2_bt";
			this.SpalteLK2_bt.ReadOnly = true;
			// 
			// SpalteQK1_bt
			// 
			this.SpalteQK1_bt.HeaderText = "QK1";
			this.SpalteQK1_bt.Name = "SpalteQK1_bt";
			this.SpalteQK1_bt.ReadOnly = true;
			// 
			// SpalteQK2_bt
			// 
			this.SpalteQK2_bt.HeaderText = "QK2";
			this.SpalteQK2_bt.Name = "SpalteQK2_bt";
			this.SpalteQK2_bt.ReadOnly = true;
			// 
			// SpalteMaterial_bt
			// 
			this.SpalteMaterial_bt.HeaderText = "Material";
			this.SpalteMaterial_bt.Name = "SpalteMaterial_bt";
			this.SpalteMaterial_bt.ReadOnly = true;
			// 
			// SpalteMaserung_bt
			// 
			this.SpalteMaserung_bt.HeaderText = "Maserung";
			this.SpalteMaserung_bt.Name = "SpalteMaserung_bt";
			this.SpalteMaserung_bt.ReadOnly = true;
			// 
			// tabBeschlaege
			// 
			this.tabBeschlaege.Controls.Add(this.dataGridViewKaufteile);
			this.tabBeschlaege.Location = new System.Drawing.Point(4, 22);
			this.tabBeschlaege.Name = "tabBeschlaege";
			this.tabBeschlaege.Padding = new System.Windows.Forms.Padding(3);
			this.tabBeschlaege.Size = new System.Drawing.Size(965, 423);
			this.tabBeschlaege.TabIndex = 1;
			this.tabBeschlaege.Text = "Beschläge";
			this.tabBeschlaege.UseVisualStyleBackColor = true;
			// 
			// dataGridViewKaufteile
			// 
			this.dataGridViewKaufteile.AllowUserToAddRows = false;
			this.dataGridViewKaufteile.AllowUserToDeleteRows = false;
			this.dataGridViewKaufteile.AllowUserToOrderColumns = true;
			this.dataGridViewKaufteile.AllowUserToResizeRows = false;
			this.dataGridViewKaufteile.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridViewKaufteile.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridViewKaufteile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewKaufteile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SpalteArtikel_kt,
            this.SpalteBezeichnung_kt,
            this.SpalteAnzahl_kt,
            this.SpalteInfo_kt});
			this.dataGridViewKaufteile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewKaufteile.Location = new System.Drawing.Point(3, 3);
			this.dataGridViewKaufteile.Name = "dataGridViewKaufteile";
			this.dataGridViewKaufteile.ReadOnly = true;
			this.dataGridViewKaufteile.Size = new System.Drawing.Size(959, 417);
			this.dataGridViewKaufteile.TabIndex = 0;
			// 
			// SpalteArtikel_kt
			// 
			this.SpalteArtikel_kt.HeaderText = "Artikel";
			this.SpalteArtikel_kt.Name = "SpalteArtikel_kt";
			this.SpalteArtikel_kt.ReadOnly = true;
			// 
			// SpalteBezeichnung_kt
			// 
			this.SpalteBezeichnung_kt.HeaderText = "Bezeichnung";
			this.SpalteBezeichnung_kt.Name = "SpalteBezeichnung_kt";
			this.SpalteBezeichnung_kt.ReadOnly = true;
			// 
			// SpalteAnzahl_kt
			// 
			this.SpalteAnzahl_kt.HeaderText = "Anzahl";
			this.SpalteAnzahl_kt.Name = "SpalteAnzahl_kt";
			this.SpalteAnzahl_kt.ReadOnly = true;
			// 
			// SpalteInfo_kt
			// 
			this.SpalteInfo_kt.HeaderText = "Info";
			this.SpalteInfo_kt.Name = "SpalteInfo_kt";
			this.SpalteInfo_kt.ReadOnly = true;
			// 
			// tabMaterial
			// 
			this.tabMaterial.Controls.Add(this.dataGridViewMaterial);
			this.tabMaterial.Location = new System.Drawing.Point(4, 22);
			this.tabMaterial.Name = "tabMaterial";
			this.tabMaterial.Padding = new System.Windows.Forms.Padding(3);
			this.tabMaterial.Size = new System.Drawing.Size(965, 423);
			this.tabMaterial.TabIndex = 2;
			this.tabMaterial.Text = "Plattenmaterial";
			this.tabMaterial.UseVisualStyleBackColor = true;
			// 
			// dataGridViewMaterial
			// 
			this.dataGridViewMaterial.AllowUserToAddRows = false;
			this.dataGridViewMaterial.AllowUserToDeleteRows = false;
			this.dataGridViewMaterial.AllowUserToOrderColumns = true;
			this.dataGridViewMaterial.AllowUserToResizeRows = false;
			this.dataGridViewMaterial.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridViewMaterial.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridViewMaterial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewMaterial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SpalteMaterial_pm,
            this.SpalteArtikel_pm});
			this.dataGridViewMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewMaterial.Location = new System.Drawing.Point(3, 3);
			this.dataGridViewMaterial.Name = "dataGridViewMaterial";
			this.dataGridViewMaterial.ReadOnly = true;
			this.dataGridViewMaterial.Size = new System.Drawing.Size(959, 417);
			this.dataGridViewMaterial.TabIndex = 0;
			// 
			// SpalteMaterial_pm
			// 
			this.SpalteMaterial_pm.HeaderText = "Plattenmaterial";
			this.SpalteMaterial_pm.Name = "SpalteMaterial_pm";
			this.SpalteMaterial_pm.ReadOnly = true;
			// 
			// SpalteArtikel_pm
			// 
			this.SpalteArtikel_pm.HeaderText = "Artikel";
			this.SpalteArtikel_pm.Name = "SpalteArtikel_pm";
			this.SpalteArtikel_pm.ReadOnly = true;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.checkedListBoxArtikelListe);
			this.splitContainer1.Panel1.Controls.Add(this.btnAlleArtikelAuswaehlen);
			this.splitContainer1.Panel1MinSize = 205;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
			this.splitContainer1.Panel2MinSize = 500;
			this.splitContainer1.Size = new System.Drawing.Size(1184, 449);
			this.splitContainer1.SplitterDistance = 205;
			this.splitContainer1.SplitterWidth = 6;
			this.splitContainer1.TabIndex = 11;
			// 
			// checkedListBoxArtikelListe
			// 
			this.checkedListBoxArtikelListe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxArtikelListe.CheckOnClick = true;
			this.checkedListBoxArtikelListe.FormattingEnabled = true;
			this.checkedListBoxArtikelListe.Location = new System.Drawing.Point(0, 0);
			this.checkedListBoxArtikelListe.Name = "checkedListBoxArtikelListe";
			this.checkedListBoxArtikelListe.Size = new System.Drawing.Size(202, 409);
			this.checkedListBoxArtikelListe.TabIndex = 10;
			this.checkedListBoxArtikelListe.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxArtikelListe_SelectedIndexChanged);
			// 
			// btnAlleArtikelAuswaehlen
			// 
			this.btnAlleArtikelAuswaehlen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAlleArtikelAuswaehlen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAlleArtikelAuswaehlen.Location = new System.Drawing.Point(3, 422);
			this.btnAlleArtikelAuswaehlen.Name = "btnAlleArtikelAuswaehlen";
			this.btnAlleArtikelAuswaehlen.Size = new System.Drawing.Size(199, 23);
			this.btnAlleArtikelAuswaehlen.TabIndex = 9;
			this.btnAlleArtikelAuswaehlen.Text = "Alle auswählen";
			this.btnAlleArtikelAuswaehlen.UseVisualStyleBackColor = true;
			this.btnAlleArtikelAuswaehlen.Click += new System.EventHandler(this.btnAlleArtikelAuswaehlen_Click);
			// 
			// ArtikelEinzelteile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1184, 449);
			this.Controls.Add(this.splitContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ArtikelEinzelteile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Einzelteile";
			this.Shown += new System.EventHandler(this.ArtikelEinzelteile_Shown);
			this.tabControl1.ResumeLayout(false);
			this.tabBauteile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBauteile)).EndInit();
			this.tabBeschlaege.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewKaufteile)).EndInit();
			this.tabMaterial.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaterial)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
