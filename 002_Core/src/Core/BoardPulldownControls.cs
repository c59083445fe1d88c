using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Core
{
    //Artikel-Modul Bogen Korpus-Platten
    internal static class BoardPulldownControls
    {
        /*Pulldowns für die Korpus-Platten (SteuernPulldown + gesteuertes Pulldown)
         * der AktWert des SteuernPulldown muss den key der Item-Liste des gesteuertesPulldown bilden (z.B. SpanFuRoh_19)
         * es muss ein StandardWert gesetzt werden z.B. für das MDF: MDF_19weiß bzw. "keine" für die Korpus Materialtyp*/
        public class Platten_Korpus_08er : IPulldownSteuerung
        {
            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;
            /*die Items des SteuernPulldowns*/
            public static string[] ItemListe_SteuerPulldown;
            /*der StdWert des SteuernPulldowns*/
            public static string StdItem_SteuerPulldown;

            /*für jedes Item des SteuerPulldown
             *  enthält den key der Item_Liste des gesteuerten Pulldown und das StdWert des gesteuerten Pulldown
             *  */
            private static Dictionary<string, KeyValuePair<string[], string>> ItemListenListe;
            
            /// <summary>
            /// Runs once, before the first instance is created or a static member is used.
            /// Dictionary.Add throws on a duplicate key, so the Separator and the four MaterialTyp
            /// values must all differ. Otherwise type initialization fails and every later use of
            /// this class throws a TypeInitializationException.
            /// </summary>
            static Platten_Korpus_08er()
            {
                /*Befüllen der Admin-Daten*/
                //Korpus 8mm
                ItemListe_SteuerPulldown = MaterialDefaults.MatTyp_Korpus08er.itemList;
                // Both constructors read these two public static fields. The static constructor
                // assigns them before any instance exists.
                StdItem_SteuerPulldown = MaterialDefaults.MatTyp_Korpus08er.StdItem;

                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, KeyValuePair<string[], string>>();
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                ItemListenListe.Add(ArticleTemplate.Separator, new KeyValuePair<string[], string>(new string[] { ArticleTemplate.Separator }, ArticleTemplate.Separator));
                // Every item in ItemListe_SteuerPulldown needs a matching key here. A steering
                // item without an entry ends in the error message box in PulldownUmbauen.
                ItemListenListe.Add(MaterialDefaults.Platten_DBMS_8er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_DBMS_8er.itemList, MaterialDefaults.Platten_DBMS_8er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_SpanFuRoh_8er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_SpanFuRoh_8er.itemList, MaterialDefaults.Platten_SpanFuRoh_8er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_MDF_8er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_MDF_8er.itemList, MaterialDefaults.Platten_MDF_8er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_Sondermaterial_08er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_Sondermaterial_08er.itemList, MaterialDefaults.Platten_Sondermaterial_08er.StdItem));
            }

            /// <summary>
            /// Article use. The steering pulldown starts on its standard item, and the controlled
            /// pulldown is filled from the matching entry before the constructor returns.
            /// </summary>
            public Platten_Korpus_08er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown)
            {   //für die Nutung im Artikel
                this.VerwendungInVorlage = false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                // The steering options are set first so that CurrentValue is defined when
                // PulldownUmbauen reads it at the end. This call happens before the instance is
                // added to DependentControls, so it cannot reach this instance through that list.
                this.SteuerPulldown.SetOptions(Platten_Korpus_08er.ItemListe_SteuerPulldown, Platten_Korpus_08er.StdItem_SteuerPulldown, false);
                // A fresh control can have no list yet. The list created here is the one that
                // every controller attached to the same steering pulldown appends to.
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                // Each construction appends another entry, and nothing in this class removes one.
                // Two controllers built on the same steering pulldown are both registered.
                this.SteuerPulldown.DependentControls.Add(this);
                // Must be assigned before PulldownUmbauen runs, because that method calls
                // SetOptions on the controlled pulldown.
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }


            /// <summary>
            /// Template variant. With VerwendungInVorlage true, the steering pulldown starts on the
            /// Separator instead of the standard material type. With false it behaves like the
            /// two-argument constructor.
            /// </summary>
            public Platten_Korpus_08er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, bool VerwendungInVorlage)
            {   //für die Nutzung in einer ArtikelVorlage
                this.VerwendungInVorlage = VerwendungInVorlage;
                /*gerade wenn dieses Modul in einer Artikelvorlage verwendet wird, muss das "keine" manuell hineingeschrieben werden
                für die ArtikelMaske wird "keine" von der Item-Liste direkt abgefragt, da dieses immer hineingeschrieben wird,
                wenn es in der Item-Liste des Pulldowns vorkommt.
                Dann kann die Materialstärke nicht definiert werden!*/
                //das SteuerPulldown und das gesteuerte Pulldown
                this.SteuerPulldown = SteuerPulldown;
                // When the Separator is preselected, the first PulldownUmbauen call looks up the
                // Separator entry added in the static constructor.
                if (this.VerwendungInVorlage == true)
                    this.SteuerPulldown.SetOptions(Platten_Korpus_08er.ItemListe_SteuerPulldown, ArticleTemplate.Separator, false);
                else
                    this.SteuerPulldown.SetOptions(Platten_Korpus_08er.ItemListe_SteuerPulldown, Platten_Korpus_08er.StdItem_SteuerPulldown, false);
                // Registration happens after SetOptions here as well, so the initial steering
                // options cannot reach this instance through DependentControls.
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                // Assigned before the initial PulldownUmbauen call, which needs the controlled
                // pulldown.
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }

            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                // Returns without touching the controlled pulldown when the steering value equals
                // KeyDerAktItemListe. This method only reads that key; it is written by the
                // constructor and through the public setter, so whatever a caller stores there
                // decides whether the next call rebuilds.
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                // Keys are compared with the default string comparer, so the steering value must
                // match the Separator or a MaterialTyp exactly, including case. A null
                // CurrentValue would make ContainsKey throw an ArgumentNullException rather than
                // reach the message box. For any other unknown value an error box is shown and the
                // controlled pulldown keeps its previous options.
                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    // RückgabeWert.Key is the item list for the controlled pulldown and
                    // RückgabeWert.Value is its default item, as paired in the static constructor.
                    KeyValuePair<string[], string> RückgabeWert = ItemListenListe[this.SteuerPulldown.CurrentValue];

                    // In a template the controlled pulldown gets the Separator in front of the
                    // material items and preselected. The template's value therefore stays open
                    // instead of defaulting to the material's standard item.
                    if (VerwendungInVorlage == true)
                    {
                        // A new list is built, so the itemList array held in the static dictionary
                        // is not altered for other instances. Example: material items {A, B}
                        // become {Separator, A, B} with the Separator selected.
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(RückgabeWert.Key);

                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(RückgabeWert.Key, RückgabeWert.Value, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same structure as Platten_Korpus_08er, built on the 16 mm material lists.
        /// </summary>
        public class Platten_Korpus_16er : IPulldownSteuerung
        {
            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;
            /*die Items des SteuernPulldowns*/
            public static string[] ItemListe_SteuerPulldown;
            /*der StdWert des SteuernPulldowns*/
            public static string StdItem_SteuerPulldown;

            /*für jedes Item des SteuerPulldown
             *  enthält den key der Item_Liste des gesteuerten Pulldown und das StdWert des gesteuerten Pulldown
             *  */
            private static Dictionary<string, KeyValuePair<string[], string>> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 16 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Platten_Korpus_16er()
            {
                /*Befüllen der Admin-Daten*/
                //Korpus 16mm
                ItemListe_SteuerPulldown = MaterialDefaults.MatTyp_Korpus16er.itemList;
                StdItem_SteuerPulldown = MaterialDefaults.MatTyp_Korpus16er.StdItem;

                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, KeyValuePair<string[], string>>();
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                ItemListenListe.Add(ArticleTemplate.Separator, new KeyValuePair<string[], string>(new string[] { ArticleTemplate.Separator }, ArticleTemplate.Separator));
                ItemListenListe.Add(MaterialDefaults.Platten_DBMS_16er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_DBMS_16er.itemList, MaterialDefaults.Platten_DBMS_16er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_SpanFuRoh_16er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_SpanFuRoh_16er.itemList, MaterialDefaults.Platten_SpanFuRoh_16er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_MDF_16er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_MDF_16er.itemList, MaterialDefaults.Platten_MDF_16er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_Sondermaterial_16er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_Sondermaterial_16er.itemList, MaterialDefaults.Platten_Sondermaterial_16er.StdItem));
            }

            /// <summary>
            /// Article use. Steering options are set first, then this instance is registered, then
            /// the controlled pulldown is assigned before the first rebuild needs it.
            /// </summary>
            public Platten_Korpus_16er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown)
            {   //für die Nutung im Artikel
                this.VerwendungInVorlage = false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                this.SteuerPulldown.SetOptions(Platten_Korpus_16er.ItemListe_SteuerPulldown, Platten_Korpus_16er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }


            /// <summary>
            /// Template variant. With VerwendungInVorlage true, the steering pulldown starts on the
            /// Separator.
            /// </summary>
            public Platten_Korpus_16er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, bool VerwendungInVorlage)
            {   //für die Nutzung in einer ArtikelVorlage
                this.VerwendungInVorlage = VerwendungInVorlage;
                /*gerade wenn dieses Modul in einer Artikelvorlage verwendet wird, muss das "keine" manuell hineingeschrieben werden
                für die ArtikelMaske wird "keine" von der Item-Liste direkt abgefragt, da dieses immer hineingeschrieben wird,
                wenn es in der Item-Liste des Pulldowns vorkommt.
                Dann kann die Materialstärke nicht definiert werden!*/
                //das SteuerPulldown und das gesteuerte Pulldown
                this.SteuerPulldown = SteuerPulldown;
                if (this.VerwendungInVorlage == true)
                    this.SteuerPulldown.SetOptions(Platten_Korpus_16er.ItemListe_SteuerPulldown, ArticleTemplate.Separator, false);
                else
                    this.SteuerPulldown.SetOptions(Platten_Korpus_16er.ItemListe_SteuerPulldown, Platten_Korpus_16er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }

            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                // Skips the rebuild when the steering value equals KeyDerAktItemListe. An unknown
                // non-null value shows the error box, and a null value makes ContainsKey throw.
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    KeyValuePair<string[], string> RückgabeWert = ItemListenListe[this.SteuerPulldown.CurrentValue];

                    // In a template the material items get the Separator in front, built as a new
                    // list so the static array stays unchanged. The Separator is preselected.
                    if (VerwendungInVorlage == true)
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(RückgabeWert.Key);

                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(RückgabeWert.Key, RückgabeWert.Value, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same structure as Platten_Korpus_08er, built on the 19 mm material lists.
        /// </summary>
        public class Platten_Korpus_19er : IPulldownSteuerung
        {
            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;
            /*die Items des SteuernPulldowns*/
            public static string[] ItemListe_SteuerPulldown;
            /*der StdWert des SteuernPulldowns*/
            public static string StdItem_SteuerPulldown;

            /*für jedes Item des SteuerPulldown
             *  enthält den key der Item_Liste des gesteuerten Pulldown und das StdWert des gesteuerten Pulldown
             *  */
            private static Dictionary<string, KeyValuePair<string[], string>> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 19 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Platten_Korpus_19er()
            {
                /*Befüllen der Admin-Daten*/
                //Korpus 19mm
                ItemListe_SteuerPulldown = MaterialDefaults.MatTyp_Korpus19er.itemList;
                StdItem_SteuerPulldown = MaterialDefaults.MatTyp_Korpus19er.StdItem;

                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, KeyValuePair<string[], string>>();
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                ItemListenListe.Add(ArticleTemplate.Separator, new KeyValuePair<string[], string>(new string[] { ArticleTemplate.Separator }, ArticleTemplate.Separator));
                ItemListenListe.Add(MaterialDefaults.Platten_DBMS_19er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_SpanFuRoh_19er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_SpanFuRoh_19er.itemList, MaterialDefaults.Platten_SpanFuRoh_19er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_MDF_19er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_MDF_19er.itemList, MaterialDefaults.Platten_MDF_19er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_Sondermaterial_19er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_Sondermaterial_19er.itemList, MaterialDefaults.Platten_Sondermaterial_19er.StdItem));
            }

            /// <summary>
            /// Article use. Steering options are set first, then this instance is registered, then
            /// the controlled pulldown is assigned before the first rebuild needs it.
            /// </summary>
            public Platten_Korpus_19er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown)
            {   //für die Nutung im Artikel
                this.VerwendungInVorlage = false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                this.SteuerPulldown.SetOptions(Platten_Korpus_19er.ItemListe_SteuerPulldown, Platten_Korpus_19er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }


            /// <summary>
            /// Template variant. With VerwendungInVorlage true, the steering pulldown starts on the
            /// Separator.
            /// </summary>
            public Platten_Korpus_19er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, bool VerwendungInVorlage)
            {   //für die Nutzung in einer ArtikelVorlage
                this.VerwendungInVorlage = VerwendungInVorlage;
                /*gerade wenn dieses Modul in einer Artikelvorlage verwendet wird, muss das "keine" manuell hineingeschrieben werden
                für die ArtikelMaske wird "keine" von der Item-Liste direkt abgefragt, da dieses immer hineingeschrieben wird,
                wenn es in der Item-Liste des Pulldowns vorkommt.
                Dann kann die Materialstärke nicht definiert werden!*/
                //das SteuerPulldown und das gesteuerte Pulldown
                this.SteuerPulldown = SteuerPulldown;
                if (this.VerwendungInVorlage == true)
                    this.SteuerPulldown.SetOptions(Platten_Korpus_19er.ItemListe_SteuerPulldown, ArticleTemplate.Separator, false);
                else
                    this.SteuerPulldown.SetOptions(Platten_Korpus_19er.ItemListe_SteuerPulldown, Platten_Korpus_19er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }

            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                // Skips the rebuild when the steering value equals KeyDerAktItemListe. An unknown
                // non-null value shows the error box, and a null value makes ContainsKey throw.
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    KeyValuePair<string[], string> RückgabeWert = ItemListenListe[this.SteuerPulldown.CurrentValue];

                    // In a template the material items get the Separator in front, built as a new
                    // list so the static array stays unchanged. The Separator is preselected.
                    if (VerwendungInVorlage == true)
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(RückgabeWert.Key);

                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(RückgabeWert.Key, RückgabeWert.Value, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same structure as Platten_Korpus_08er, built on the 30 mm material lists.
        /// </summary>
        public class Platten_Korpus_30er : IPulldownSteuerung
        {
            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;
            /*die Items des SteuernPulldowns*/
            public static string[] ItemListe_SteuerPulldown;
            /*der StdWert des SteuernPulldowns*/
            public static string StdItem_SteuerPulldown;

            /*für jedes Item des SteuerPulldown
             *  enthält den key der Item_Liste des gesteuerten Pulldown und das StdWert des gesteuerten Pulldown
             *  */
            private static Dictionary<string, KeyValuePair<string[], string>> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 30 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Platten_Korpus_30er()
            {
                /*Befüllen der Admin-Daten*/
                //Korpus 30mm
                ItemListe_SteuerPulldown = MaterialDefaults.MatTyp_Korpus30er.itemList;
                StdItem_SteuerPulldown = MaterialDefaults.MatTyp_Korpus30er.StdItem;

                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, KeyValuePair<string[], string>>();
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                ItemListenListe.Add(ArticleTemplate.Separator, new KeyValuePair<string[], string>(new string[] { ArticleTemplate.Separator }, ArticleTemplate.Separator));
                ItemListenListe.Add(MaterialDefaults.Platten_DBMS_30er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_DBMS_30er.itemList, MaterialDefaults.Platten_DBMS_30er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_SpanFuRoh_30er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_SpanFuRoh_30er.itemList, MaterialDefaults.Platten_SpanFuRoh_30er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_MDF_30er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_MDF_30er.itemList, MaterialDefaults.Platten_MDF_30er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_Sondermaterial_30er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_Sondermaterial_30er.itemList, MaterialDefaults.Platten_Sondermaterial_30er.StdItem));
            }

            /// <summary>
            /// Article use. Steering options are set first, then this instance is registered, then
            /// the controlled pulldown is assigned before the first rebuild needs it.
            /// </summary>
            public Platten_Korpus_30er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown)
            {   //für die Nutung im Artikel
                this.VerwendungInVorlage = false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                this.SteuerPulldown.SetOptions(Platten_Korpus_30er.ItemListe_SteuerPulldown, Platten_Korpus_30er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }


            /// <summary>
            /// Template variant. With VerwendungInVorlage true, the steering pulldown starts on the
            /// Separator.
            /// </summary>
            public Platten_Korpus_30er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, bool VerwendungInVorlage)
            {   //für die Nutzung in einer ArtikelVorlage
                this.VerwendungInVorlage = VerwendungInVorlage;
                /*gerade wenn dieses Modul in einer Artikelvorlage verwendet wird, muss das "keine" manuell hineingeschrieben werden
                für die ArtikelMaske wird "keine" von der Item-Liste direkt abgefragt, da dieses immer hineingeschrieben wird,
                wenn es in der Item-Liste des Pulldowns vorkommt.
                Dann kann die Materialstärke nicht definiert werden!*/
                //das SteuerPulldown und das gesteuerte Pulldown
                this.SteuerPulldown = SteuerPulldown;
                if (this.VerwendungInVorlage == true)
                    this.SteuerPulldown.SetOptions(Platten_Korpus_30er.ItemListe_SteuerPulldown, ArticleTemplate.Separator, false);
                else
                    this.SteuerPulldown.SetOptions(Platten_Korpus_30er.ItemListe_SteuerPulldown, Platten_Korpus_30er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }

            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                // Skips the rebuild when the steering value equals KeyDerAktItemListe. An unknown
                // non-null value shows the error box, and a null value makes ContainsKey throw.
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    KeyValuePair<string[], string> RückgabeWert = ItemListenListe[this.SteuerPulldown.CurrentValue];

                    // In a template the material items get the Separator in front, built as a new
                    // list so the static array stays unchanged. The Separator is preselected.
                    if (VerwendungInVorlage == true)
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(RückgabeWert.Key);

                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(RückgabeWert.Key, RückgabeWert.Value, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same structure as Platten_Korpus_08er, built on the 40 mm material lists.
        /// </summary>
        public class Platten_Korpus_40er : IPulldownSteuerung
        {
            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;
            /*die Items des SteuernPulldowns*/
            public static string[] ItemListe_SteuerPulldown;
            /*der StdWert des SteuernPulldowns*/
            public static string StdItem_SteuerPulldown;

            /*für jedes Item des SteuerPulldown
             *  enthält den key der Item_Liste des gesteuerten Pulldown und das StdWert des gesteuerten Pulldown
             *  */
            private static Dictionary<string, KeyValuePair<string[], string>> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 40 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Platten_Korpus_40er()
            {
                /*Befüllen der Admin-Daten*/
                //Korpus 40mm
                ItemListe_SteuerPulldown = MaterialDefaults.MatTyp_Korpus40er.itemList;
                StdItem_SteuerPulldown = MaterialDefaults.MatTyp_Korpus40er.StdItem;

                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, KeyValuePair<string[], string>>();
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                ItemListenListe.Add(ArticleTemplate.Separator, new KeyValuePair<string[], string>(new string[] { ArticleTemplate.Separator }, ArticleTemplate.Separator));
                ItemListenListe.Add(MaterialDefaults.Platten_DBMS_40er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_DBMS_40er.itemList, MaterialDefaults.Platten_DBMS_40er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_SpanFuRoh_40er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_SpanFuRoh_40er.itemList, MaterialDefaults.Platten_SpanFuRoh_40er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_MDF_40er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_MDF_40er.itemList, MaterialDefaults.Platten_MDF_40er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_Sondermaterial_40er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_Sondermaterial_40er.itemList, MaterialDefaults.Platten_Sondermaterial_40er.StdItem));
            }

            /// <summary>
            /// Article use. Steering options are set first, then this instance is registered, then
            /// the controlled pulldown is assigned before the first rebuild needs it.
            /// </summary>
            public Platten_Korpus_40er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown)
            {   //für die Nutung im Artikel
                this.VerwendungInVorlage = false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                this.SteuerPulldown.SetOptions(Platten_Korpus_40er.ItemListe_SteuerPulldown, Platten_Korpus_40er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }


            /// <summary>
            /// Template variant. With VerwendungInVorlage true, the steering pulldown starts on the
            /// Separator.
            /// </summary>
            public Platten_Korpus_40er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, bool VerwendungInVorlage)
            {   //für die Nutzung in einer ArtikelVorlage
                this.VerwendungInVorlage = VerwendungInVorlage;
                /*gerade wenn dieses Modul in einer Artikelvorlage verwendet wird, muss das "keine" manuell hineingeschrieben werden
                für die ArtikelMaske wird "keine" von der Item-Liste direkt abgefragt, da dieses immer hineingeschrieben wird,
                wenn es in der Item-Liste des Pulldowns vorkommt.
                Dann kann die Materialstärke nicht definiert werden!*/
                //das SteuerPulldown und das gesteuerte Pulldown
                this.SteuerPulldown = SteuerPulldown;
                if (this.VerwendungInVorlage == true)
                    this.SteuerPulldown.SetOptions(Platten_Korpus_40er.ItemListe_SteuerPulldown, ArticleTemplate.Separator, false);
                else
                    this.SteuerPulldown.SetOptions(Platten_Korpus_40er.ItemListe_SteuerPulldown, Platten_Korpus_40er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }

            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                // Skips the rebuild when the steering value equals KeyDerAktItemListe. An unknown
                // non-null value shows the error box, and a null value makes ContainsKey throw.
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    KeyValuePair<string[], string> RückgabeWert = ItemListenListe[this.SteuerPulldown.CurrentValue];

                    // In a template the material items get the Separator in front, built as a new
                    // list so the static array stays unchanged. The Separator is preselected.
                    if (VerwendungInVorlage == true)
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(RückgabeWert.Key);

                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(RückgabeWert.Key, RückgabeWert.Value, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Front boards. Only the steering list comes from MatTyp_Front19er; the controlled lists
        /// are the same 19 mm board lists that Platten_Korpus_19er uses.
        /// </summary>
        public class Platten_Front_19er : IPulldownSteuerung
        {
            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;

            /*die Items des SteuernPulldowns*/
            public static string[] ItemListe_SteuerPulldown;
            /*der StdWert des SteuernPulldowns*/
            public static string StdItem_SteuerPulldown;

            /*für jedes Item des SteuerPulldown
             *  enthält den key der Item_Liste des gesteuerten Pulldown und das StdWert des gesteuerten Pulldown
             *  */
            private static Dictionary<string, KeyValuePair<string[], string>> ItemListenListe;
            
            /// <summary>
            /// Every item of MatTyp_Front19er needs a key here. The keys are the 19 mm MaterialTyp
            /// values, so a front-only material type would end in the error message box.
            /// </summary>
            static Platten_Front_19er()
            {
                /*Befüllen der Admin-Daten*/
                //Front 19mm
                ItemListe_SteuerPulldown = MaterialDefaults.MatTyp_Front19er.itemList;
                StdItem_SteuerPulldown = MaterialDefaults.MatTyp_Front19er.StdItem;

                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, KeyValuePair<string[], string>>();
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                ItemListenListe.Add(ArticleTemplate.Separator, new KeyValuePair<string[], string>(new string[] { ArticleTemplate.Separator }, ArticleTemplate.Separator));
                // The same arrays as in Platten_Korpus_19er are referenced here, so both classes
                // offer identical controlled lists for a given material type.
                ItemListenListe.Add(MaterialDefaults.Platten_DBMS_19er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_DBMS_19er.itemList, MaterialDefaults.Platten_DBMS_19er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_SpanFuRoh_19er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_SpanFuRoh_19er.itemList, MaterialDefaults.Platten_SpanFuRoh_19er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_MDF_19er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_MDF_19er.itemList, MaterialDefaults.Platten_MDF_19er.StdItem));
                ItemListenListe.Add(MaterialDefaults.Platten_Sondermaterial_19er.MaterialTyp, new KeyValuePair<string[], string>(MaterialDefaults.Platten_Sondermaterial_19er.itemList, MaterialDefaults.Platten_Sondermaterial_19er.StdItem));
            }

            /// <summary>
            /// Article use. Steering options are set first, then this instance is registered, then
            /// the controlled pulldown is assigned before the first rebuild needs it.
            /// </summary>
            public Platten_Front_19er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown)
            {   //für die Nutung im Artikel
                this.VerwendungInVorlage = false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                this.SteuerPulldown.SetOptions(Platten_Front_19er.ItemListe_SteuerPulldown, Platten_Front_19er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }


            /// <summary>
            /// Template variant. With VerwendungInVorlage true, the steering pulldown starts on the
            /// Separator.
            /// </summary>
            public Platten_Front_19er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, bool VerwendungInVorlage)
            {   //für die Nutzung in einer ArtikelVorlage
                this.VerwendungInVorlage = VerwendungInVorlage;
                /*gerade wenn dieses Modul in einer Artikelvorlage verwendet wird, muss das "keine" manuell hineingeschrieben werden
                für die ArtikelMaske wird "keine" von der Item-Liste direkt abgefragt, da dieses immer hineingeschrieben wird,
                wenn es in der Item-Liste des Pulldowns vorkommt.
                Dann kann die Materialstärke nicht definiert werden!*/
                //das SteuerPulldown und das gesteuerte Pulldown
                this.SteuerPulldown = SteuerPulldown;
                if (this.VerwendungInVorlage == true)
                    this.SteuerPulldown.SetOptions(Platten_Front_19er.ItemListe_SteuerPulldown, ArticleTemplate.Separator, false);
                else
                    this.SteuerPulldown.SetOptions(Platten_Front_19er.ItemListe_SteuerPulldown, Platten_Front_19er.StdItem_SteuerPulldown, false);
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }

            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                // Skips the rebuild when the steering value equals KeyDerAktItemListe. An unknown
                // non-null value shows the error box, and a null value makes ContainsKey throw.
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    KeyValuePair<string[], string> RückgabeWert = ItemListenListe[this.SteuerPulldown.CurrentValue];

                    // In a template the material items get the Separator in front, built as a new
                    // list so the static array stays unchanged. The Separator is preselected.
                    if (VerwendungInVorlage == true)
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(RückgabeWert.Key);

                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(RückgabeWert.Key, RückgabeWert.Value, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*Pulldowns für die Korpus-Kanten
         * 
         * Da bei den Kanten das Sondermaterial in der Item-Liste des SteuerPulldown vorhanden sein kann,
         * gibt es keine statischen ItemListen, der ItemListen. Sondern diese müssen beim initialisieren der Steuerung
         * irgendwie in die jeweiligen Steuerungen gesteckt werden.*/
        public class Kanten_Korpus_8er : IPulldownSteuerung
        {
            //definiert (wird in der Initialisierungsfunktion gesetzt) das BSP für die gesteuerten_StdWerte der Items im SteuerPulldown
            public StdWert_Kante StdItem_GesteuertesPulldown;


            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;

            /*wird jedes mal abgerufen, wenn das Pulldown umgebaut wird
             der Standard_Wert des gesteuerten Pulldowns */
            private string _StdWert
            {
                // Evaluated on every rebuild. Changing the public field
                // StdItem_GesteuertesPulldown after construction therefore changes the default
                // used by the next rebuild.
                get
                {
                    // KeineKante maps to NoneEntry and Dekorgleich maps to DecorEntry.
                    // VerwendungInVorlage, and any member added to the enum later, falls through
                    // to the Separator.
                    if (StdItem_GesteuertesPulldown == StdWert_Kante.KeineKante) { return MaterialDefaults.NoneEntry; }
                    else if (StdItem_GesteuertesPulldown == StdWert_Kante.Dekorgleich) { return MaterialDefaults.DecorEntry; }
                    else { return ArticleTemplate.Separator; } //hier muss ArticleTemplate.Separator aufgerufen werden und nicht die globale Variable, da die sich in der Vorlage ändern kann
                }
            }

            /// <summary>
            /// Unlike the board classes, the values here are only item lists. The default item
            /// comes from _StdWert, not from MaterialDefaults.
            /// </summary>
            private static Dictionary<string, string[]> ItemListenListe;
            
            /// <summary>
            /// The same rule as for the boards applies: Dictionary.Add throws on a duplicate key,
            /// so the Separator and the four MaterialTyp values must all differ or type
            /// initialization fails.
            /// </summary>
            static Kanten_Korpus_8er()
            {
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, string[]>();
                // The Separator entry holds only the Separator. This lets a steering pulldown that
                // stands on the Separator still pass the lookup in PulldownUmbauen.
                ItemListenListe.Add(ArticleTemplate.Separator, new string[] { ArticleTemplate.Separator });
                // The keys must match the items of the steering pulldown exactly, because that
                // pulldown's list is filled outside this class.
                ItemListenListe.Add(MaterialDefaults.Kanten_DBMS_8er.MaterialTyp, MaterialDefaults.Kanten_DBMS_8er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_SpanFuRoh_8er.MaterialTyp, MaterialDefaults.Kanten_SpanFuRoh_8er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_MDF_8er.MaterialTyp, MaterialDefaults.Kanten_MDF_8er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_Sondermaterial_8er.MaterialTyp, MaterialDefaults.Kanten_Sondermaterial_8er.itemList);
            }

            /// <summary>
            /// This constructor never calls SetOptions on the steering pulldown. Its items and
            /// current value must already be in place before construction, otherwise the first
            /// rebuild ends in the error message box. Template use is signalled through StdWert,
            /// not through a separate flag.
            /// </summary>
            public Kanten_Korpus_8er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, StdWert_Kante StdWert)
            {   //für die Nutung im Artikel

                //vereinbart das ArtikelStdItem des gesteuerten Pulldown
                this.StdItem_GesteuertesPulldown = StdWert;
                //ist diese Admin-Bogen in einer Artikel-Vorlage, dann für den gesteuerte Pulldown: "keine" als Definition werden die Item-Listen hinzugefügt werden
                this.VerwendungInVorlage = (StdWert == StdWert_Kante.VerwendungInVorlage) ? true : false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                // The list is created on first registration and is then shared with every other
                // controller on the same steering pulldown.
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                // Each construction appends another entry. Two controllers on the same steering
                // pulldown are both registered.
                this.SteuerPulldown.DependentControls.Add(this);
                // Assigned before PulldownUmbauen, which calls SetOptions on the controlled
                // pulldown.
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }
                


            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                // Skips the rebuild when the steering value equals KeyDerAktItemListe. This method
                // only reads that key.
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                // Lookup is exact and case-sensitive. A null CurrentValue makes ContainsKey throw,
                // and any other unknown value shows the error box and leaves the controlled
                // pulldown unchanged.
                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    
                    // The Separator entry already consists of the Separator alone, so for that
                    // value the prepend is skipped. The else branch then uses {Separator} with
                    // _StdWert, which in a template is the Separator as well.
                    if (VerwendungInVorlage == true && this.SteuerPulldown.CurrentValue != ArticleTemplate.Separator) //notwendig wenn "keine" nur aus der Itemliste deer Vorlage kommt
                    {
                        // A new list is built, so the shared itemList array from MaterialDefaults
                        // stays unchanged. Example: edge items {A, B} become {Separator, A, B}.
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(ItemListenListe[this.SteuerPulldown.CurrentValue]);
                        // In a template the Separator is preselected regardless of
                        // StdItem_GesteuertesPulldown, since that field holds VerwendungInVorlage
                        // there.
                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(ItemListenListe[this.SteuerPulldown.CurrentValue], _StdWert, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same structure as Kanten_Korpus_8er, built on the 16 mm edge lists.
        /// </summary>
        public class Kanten_Korpus_16er : IPulldownSteuerung
        {
            //definiert (wird in der Initialisierungsfunktion gesetzt) das BSP für die gesteuerten_StdWerte der Items im SteuerPulldown
            public StdWert_Kante StdItem_GesteuertesPulldown;


            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;

            /*wird jedes mal abgerufen, wenn das Pulldown umgebaut wird
             der Standard_Wert des gesteuerten Pulldowns */
            private string _StdWert
            {
                get
                {
                    // KeineKante maps to NoneEntry and Dekorgleich maps to DecorEntry; every other
                    // value falls through to the Separator.
                    if (StdItem_GesteuertesPulldown == StdWert_Kante.KeineKante) { return MaterialDefaults.NoneEntry; }
                    else if (StdItem_GesteuertesPulldown == StdWert_Kante.Dekorgleich) { return MaterialDefaults.DecorEntry; }
                    else { return ArticleTemplate.Separator; } //hier muss ArticleTemplate.Separator aufgerufen werden und nicht die globale Variable, da die sich in der Vorlage ändern kann
                }
            }

            private static Dictionary<string, string[]> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 16 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Kanten_Korpus_16er()
            {
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, string[]>();
                ItemListenListe.Add(ArticleTemplate.Separator, new string[] { ArticleTemplate.Separator });
                ItemListenListe.Add(MaterialDefaults.Kanten_DBMS_16er.MaterialTyp, MaterialDefaults.Kanten_DBMS_16er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_SpanFuRoh_16er.MaterialTyp, MaterialDefaults.Kanten_SpanFuRoh_16er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_MDF_16er.MaterialTyp, MaterialDefaults.Kanten_MDF_16er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_Sondermaterial_16er.MaterialTyp, MaterialDefaults.Kanten_Sondermaterial_16er.itemList);
            }

            /// <summary>
            /// The steering pulldown's options must already be set before construction, because
            /// this constructor only registers this instance and triggers the first rebuild.
            /// </summary>
            public Kanten_Korpus_16er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, StdWert_Kante StdWert)
            {   //für die Nutung im Artikel

                //vereinbart das ArtikelStdItem des gesteuerten Pulldown
                this.StdItem_GesteuertesPulldown = StdWert;
                //ist diese Admin-Bogen in einer Artikel-Vorlage, dann für den gesteuerte Pulldown: "keine" als Definition werden die Item-Listen hinzugefügt werden
                this.VerwendungInVorlage = (StdWert == StdWert_Kante.VerwendungInVorlage) ? true : false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }
                


            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    
                    // For the Separator value the prepend is skipped, so the list stays
                    // {Separator} and the default comes from _StdWert.
                    if (VerwendungInVorlage == true && this.SteuerPulldown.CurrentValue != ArticleTemplate.Separator) //notwendig wenn "keine" nur aus der Itemliste deer Vorlage kommt
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(ItemListenListe[this.SteuerPulldown.CurrentValue]);
                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(ItemListenListe[this.SteuerPulldown.CurrentValue], _StdWert, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same structure as Kanten_Korpus_8er, built on the 19 mm edge lists.
        /// </summary>
        public class Kanten_Korpus_19er : IPulldownSteuerung
        {
            //definiert (wird in der Initialisierungsfunktion gesetzt) das BSP für die gesteuerten_StdWerte der Items im SteuerPulldown
            public StdWert_Kante StdItem_GesteuertesPulldown;


            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;

            /*wird jedes mal abgerufen, wenn das Pulldown umgebaut wird
             der Standard_Wert des gesteuerten Pulldowns */
            private string _StdWert
            {
                get
                {
                    // KeineKante maps to NoneEntry and Dekorgleich maps to DecorEntry; every other
                    // value falls through to the Separator.
                    if (StdItem_GesteuertesPulldown == StdWert_Kante.KeineKante) { return MaterialDefaults.NoneEntry; }
                    else if (StdItem_GesteuertesPulldown == StdWert_Kante.Dekorgleich) { return MaterialDefaults.DecorEntry; }
                    else { return ArticleTemplate.Separator; } //hier muss ArticleTemplate.Separator aufgerufen werden und nicht die globale Variable, da die sich in der Vorlage ändern kann
                }
            }

            private static Dictionary<string, string[]> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 19 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Kanten_Korpus_19er()
            {
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, string[]>();
                ItemListenListe.Add(ArticleTemplate.Separator, new string[] { ArticleTemplate.Separator });
                ItemListenListe.Add(MaterialDefaults.Kanten_DBMS_19er.MaterialTyp, MaterialDefaults.Kanten_DBMS_19er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_SpanFuRoh_19er.MaterialTyp, MaterialDefaults.Kanten_SpanFuRoh_19er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_MDF_19er.MaterialTyp, MaterialDefaults.Kanten_MDF_19er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_Sondermaterial_19er.MaterialTyp, MaterialDefaults.Kanten_Sondermaterial_19er.itemList);
            }

            /// <summary>
            /// The steering pulldown's options must already be set before construction, because
            /// this constructor only registers this instance and triggers the first rebuild.
            /// </summary>
            public Kanten_Korpus_19er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, StdWert_Kante StdWert)
            {   //für die Nutung im Artikel

                //vereinbart das ArtikelStdItem des gesteuerten Pulldown
                this.StdItem_GesteuertesPulldown = StdWert;
                //ist diese Admin-Bogen in einer Artikel-Vorlage, dann für den gesteuerte Pulldown: "keine" als Definition werden die Item-Listen hinzugefügt werden
                this.VerwendungInVorlage = (StdWert == StdWert_Kante.VerwendungInVorlage) ? true : false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }
                


            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    
                    // For the Separator value the prepend is skipped, so the list stays
                    // {Separator} and the default comes from _StdWert.
                    if (VerwendungInVorlage == true && this.SteuerPulldown.CurrentValue != ArticleTemplate.Separator) //notwendig wenn "keine" nur aus der Itemliste deer Vorlage kommt
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(ItemListenListe[this.SteuerPulldown.CurrentValue]);
                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(ItemListenListe[this.SteuerPulldown.CurrentValue], _StdWert, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same structure as Kanten_Korpus_8er, built on the 30 mm edge lists.
        /// </summary>
        public class Kanten_Korpus_30er : IPulldownSteuerung
        {
            //definiert (wird in der Initialisierungsfunktion gesetzt) das BSP für die gesteuerten_StdWerte der Items im SteuerPulldown
            public StdWert_Kante StdItem_GesteuertesPulldown;


            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;

            /*wird jedes mal abgerufen, wenn das Pulldown umgebaut wird
             der Standard_Wert des gesteuerten Pulldowns */
            private string _StdWert
            {
                get
                {
                    // KeineKante maps to NoneEntry and Dekorgleich maps to DecorEntry; every other
                    // value falls through to the Separator.
                    if (StdItem_GesteuertesPulldown == StdWert_Kante.KeineKante) { return MaterialDefaults.NoneEntry; }
                    else if (StdItem_GesteuertesPulldown == StdWert_Kante.Dekorgleich) { return MaterialDefaults.DecorEntry; }
                    else { return ArticleTemplate.Separator; } //hier muss ArticleTemplate.Separator aufgerufen werden und nicht die globale Variable, da die sich in der Vorlage ändern kann
                }
            }

            private static Dictionary<string, string[]> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 30 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Kanten_Korpus_30er()
            {
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, string[]>();
                ItemListenListe.Add(ArticleTemplate.Separator, new string[] { ArticleTemplate.Separator });
                ItemListenListe.Add(MaterialDefaults.Kanten_DBMS_30er.MaterialTyp, MaterialDefaults.Kanten_DBMS_30er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_SpanFuRoh_30er.MaterialTyp, MaterialDefaults.Kanten_SpanFuRoh_30er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_MDF_30er.MaterialTyp, MaterialDefaults.Kanten_MDF_30er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_Sondermaterial_30er.MaterialTyp, MaterialDefaults.Kanten_Sondermaterial_30er.itemList);
            }

            /// <summary>
            /// The steering pulldown's options must already be set before construction, because
            /// this constructor only registers this instance and triggers the first rebuild.
            /// </summary>
            public Kanten_Korpus_30er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, StdWert_Kante StdWert)
            {   //für die Nutung im Artikel

                //vereinbart das ArtikelStdItem des gesteuerten Pulldown
                this.StdItem_GesteuertesPulldown = StdWert;
                //ist diese Admin-Bogen in einer Artikel-Vorlage, dann für den gesteuerte Pulldown: "keine" als Definition werden die Item-Listen hinzugefügt werden
                this.VerwendungInVorlage = (StdWert == StdWert_Kante.VerwendungInVorlage) ? true : false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }
                


            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    
                    // For the Separator value the prepend is skipped, so the list stays
                    // {Separator} and the default comes from _StdWert.
                    if (VerwendungInVorlage == true && this.SteuerPulldown.CurrentValue != ArticleTemplate.Separator) //notwendig wenn "keine" nur aus der Itemliste deer Vorlage kommt
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(ItemListenListe[this.SteuerPulldown.CurrentValue]);
                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(ItemListenListe[this.SteuerPulldown.CurrentValue], _StdWert, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same structure as Kanten_Korpus_8er, built on the 40 mm edge lists.
        /// </summary>
        public class Kanten_Korpus_40er : IPulldownSteuerung
        {
            //definiert (wird in der Initialisierungsfunktion gesetzt) das BSP für die gesteuerten_StdWerte der Items im SteuerPulldown
            public StdWert_Kante StdItem_GesteuertesPulldown;


            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;

            /*wird jedes mal abgerufen, wenn das Pulldown umgebaut wird
             der Standard_Wert des gesteuerten Pulldowns */
            private string _StdWert
            {
                get
                {
                    // KeineKante maps to NoneEntry and Dekorgleich maps to DecorEntry; every other
                    // value falls through to the Separator.
                    if (StdItem_GesteuertesPulldown == StdWert_Kante.KeineKante) { return MaterialDefaults.NoneEntry; }
                    else if (StdItem_GesteuertesPulldown == StdWert_Kante.Dekorgleich) { return MaterialDefaults.DecorEntry; }
                    else { return ArticleTemplate.Separator; } //hier muss ArticleTemplate.Separator aufgerufen werden und nicht die globale Variable, da die sich in der Vorlage ändern kann
                }
            }

            private static Dictionary<string, string[]> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 40 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Kanten_Korpus_40er()
            {
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, string[]>();
                ItemListenListe.Add(ArticleTemplate.Separator, new string[] { ArticleTemplate.Separator });
                ItemListenListe.Add(MaterialDefaults.Kanten_DBMS_40er.MaterialTyp, MaterialDefaults.Kanten_DBMS_40er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_SpanFuRoh_40er.MaterialTyp, MaterialDefaults.Kanten_SpanFuRoh_40er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_MDF_40er.MaterialTyp, MaterialDefaults.Kanten_MDF_40er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_Sondermaterial_40er.MaterialTyp, MaterialDefaults.Kanten_Sondermaterial_40er.itemList);
            }

            /// <summary>
            /// The steering pulldown's options must already be set before construction, because
            /// this constructor only registers this instance and triggers the first rebuild.
            /// </summary>
            public Kanten_Korpus_40er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, StdWert_Kante StdWert)
            {   //für die Nutung im Artikel

                //vereinbart das ArtikelStdItem des gesteuerten Pulldown
                this.StdItem_GesteuertesPulldown = StdWert;
                //ist diese Admin-Bogen in einer Artikel-Vorlage, dann für den gesteuerte Pulldown: "keine" als Definition werden die Item-Listen hinzugefügt werden
                this.VerwendungInVorlage = (StdWert == StdWert_Kante.VerwendungInVorlage) ? true : false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }
                


            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    
                    // For the Separator value the prepend is skipped, so the list stays
                    // {Separator} and the default comes from _StdWert.
                    if (VerwendungInVorlage == true && this.SteuerPulldown.CurrentValue != ArticleTemplate.Separator) //notwendig wenn "keine" nur aus der Itemliste deer Vorlage kommt
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(ItemListenListe[this.SteuerPulldown.CurrentValue]);
                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(ItemListenListe[this.SteuerPulldown.CurrentValue], _StdWert, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Front edges. The dictionary is filled from the same 19 mm edge lists as
        /// Kanten_Korpus_19er, so both classes offer identical controlled lists.
        /// </summary>
        public class Kanten_Front_19er : IPulldownSteuerung
        {
            //definiert (wird in der Initialisierungsfunktion gesetzt) das BSP für die gesteuerten_StdWerte der Items im SteuerPulldown
            public StdWert_Kante StdItem_GesteuertesPulldown;


            //ist diese Admin-Bogen in einer Artikel-Vorlage, dann "keine" als Definition werden die Item-Listen hinzugefügt werden
            private bool VerwendungInVorlage;

            /*wird jedes mal abgerufen, wenn das Pulldown umgebaut wird
             der Standard_Wert des gesteuerten Pulldowns */
            private string _StdWert
            {
                get
                {
                    // KeineKante maps to NoneEntry and Dekorgleich maps to DecorEntry; every other
                    // value falls through to the Separator.
                    if (StdItem_GesteuertesPulldown == StdWert_Kante.KeineKante) { return MaterialDefaults.NoneEntry; }
                    else if (StdItem_GesteuertesPulldown == StdWert_Kante.Dekorgleich) { return MaterialDefaults.DecorEntry; }
                    else { return ArticleTemplate.Separator; } //hier muss ArticleTemplate.Separator aufgerufen werden und nicht die globale Variable, da die sich in der Vorlage ändern kann
                }
            }

            private static Dictionary<string, string[]> ItemListenListe;
            
            /// <summary>
            /// The Separator and the four 19 mm MaterialTyp values must differ, or Dictionary.Add
            /// throws and the class fails to initialize.
            /// </summary>
            static Kanten_Front_19er()
            {
                //wenn im Steuern_Pulldown "keine" ausgewählt ist, wird das Pulldown der Slots auch auf "keine" gesetzt.
                //Begüllen der ItemListenListe
                ItemListenListe = new Dictionary<string, string[]>();
                ItemListenListe.Add(ArticleTemplate.Separator, new string[] { ArticleTemplate.Separator });
                ItemListenListe.Add(MaterialDefaults.Kanten_DBMS_19er.MaterialTyp, MaterialDefaults.Kanten_DBMS_19er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_SpanFuRoh_19er.MaterialTyp, MaterialDefaults.Kanten_SpanFuRoh_19er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_MDF_19er.MaterialTyp, MaterialDefaults.Kanten_MDF_19er.itemList);
                ItemListenListe.Add(MaterialDefaults.Kanten_Sondermaterial_19er.MaterialTyp, MaterialDefaults.Kanten_Sondermaterial_19er.itemList);
            }

            /// <summary>
            /// The steering pulldown's options must already be set before construction, because
            /// this constructor only registers this instance and triggers the first rebuild.
            /// </summary>
            public Kanten_Front_19er(PulldownControl SteuerPulldown, PulldownControl GesteuertesPulldown, StdWert_Kante StdWert)
            {   //für die Nutung im Artikel

                //vereinbart das ArtikelStdItem des gesteuerten Pulldown
                this.StdItem_GesteuertesPulldown = StdWert;
                //ist diese Admin-Bogen in einer Artikel-Vorlage, dann für den gesteuerte Pulldown: "keine" als Definition werden die Item-Listen hinzugefügt werden
                this.VerwendungInVorlage = (StdWert == StdWert_Kante.VerwendungInVorlage) ? true : false;
                //das SteuerPulldown und das gesteuerte Pulldowns
                this.SteuerPulldown = SteuerPulldown;
                if (this.SteuerPulldown.DependentControls == null) this.SteuerPulldown.DependentControls = new List<IPulldownSteuerung>(); //notwendig
                this.SteuerPulldown.DependentControls.Add(this);
                this.GesteuertesPulldown = GesteuertesPulldown;
                //die Key der AktItemliste wird mit "" initialisiert, damit die erste Ansteuerung durchgeführt wird
                KeyDerAktItemListe = "";
                //und damit das Pulldown einma auf den Init_Wert gesetzt
                this.PulldownUmbauen();
            }
                


            //Implementierung des Interfaces
            //welches Pulldown steuert diese Funktion
            public PulldownControl SteuerPulldown { get; set; }
            //welches Pulldown wird gesteuert
            public PulldownControl GesteuertesPulldown { get; set; }

            /*ist der ID des letzte ItemListe des gesteuerten Pulldowns*/
            public string KeyDerAktItemListe { get; set; }

            //das gesteuertes Pulldown wird umgebaut
            public void PulldownUmbauen()
            {
                if (this.SteuerPulldown.CurrentValue == this.KeyDerAktItemListe) return;

                if (ItemListenListe.ContainsKey(this.SteuerPulldown.CurrentValue))
                {
                    
                    // For the Separator value the prepend is skipped, so the list stays
                    // {Separator} and the default comes from _StdWert.
                    if (VerwendungInVorlage == true && this.SteuerPulldown.CurrentValue != ArticleTemplate.Separator) //notwendig wenn "keine" nur aus der Itemliste deer Vorlage kommt
                    {
                        List<string> List_ItemListe = new List<string>();
                        List_ItemListe.Add(ArticleTemplate.Separator);
                        List_ItemListe.AddRange(ItemListenListe[this.SteuerPulldown.CurrentValue]);
                        GesteuertesPulldown.SetOptions(List_ItemListe.ToArray(), ArticleTemplate.Separator, false);
                    }
                    else
                        GesteuertesPulldown.SetOptions(ItemListenListe[this.SteuerPulldown.CurrentValue], _StdWert, false);
                }
                else
                    System.Windows.Forms.MessageBox.Show("der AktWert \"" + SteuerPulldown.CurrentValue + "\" des SteuerPulldowns ist nicht in der ItemListenListe vorhanden\nDas GesteuertePulldown kann nicht umgebaut werden", "Gekko3D - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*die möglichen StdWerte im gesteuerten Pulldown
         * 
         * KeineKante = wenn das Steuerende Pulldown ausgewählt ist, dann wird eine "keine" in das gesteuerte Kanten Pulldown eingetragen
         * Dekorgleich = wenn das Steuerende Pulldown ausgewählt ist, dann wird eine die gleiche Dekor wie die Platte ausgewhält
         * VerwendungInVorlage = wenn das Steuerende Pulldown ausgewählt ist, dann wird "keine" eingetragen und die ArtikelKennung für die Vorlage hinzugefügt, damit die Info-Bar "keine" anzeigt und die Vorlage das "keine" durch den gewünschen Wert ersetzten kann.
         */
        public enum StdWert_Kante
        {
            /// <summary>
            /// This is the first member and therefore the default value of the enum. An unset field
            /// of this type behaves as KeineKante in _StdWert.
            /// </summary>
            KeineKante,
            Dekorgleich,
            /// <summary>
            /// The constructors of the edge classes compare only against this member to switch on
            /// template mode. In _StdWert it falls through to the Separator.
            /// </summary>
            VerwendungInVorlage
        }
    }
}
