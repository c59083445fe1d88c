/*
 * Builds placement items from a short text code and rebuilds an existing item as a new instance
 * that carries over its entered values. CreateCabinet maps each known code to a new instance of
 * one concrete type. MergeValues uses it to create a fresh item with the same code. It then copies
 * the original's numeric, panel-input and pulldown entries into a dictionary keyed by each entry's
 * Text. Finally it writes those values into the new item over repeated passes, calling Initialize
 * and Finish after each pass, until nothing changes or 30 passes have run.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    public static class CabinetFactory
    {
        /// <summary>
        /// The switch compares the code exactly and case-sensitively and returns a new instance on
        /// every call. A null or unrecognised code matches no case and ends in the null return
        /// below.
        /// </summary>
        public static IPlacementItem CreateCabinet(string code)
        {
            switch (code)
            {
                case (string)"REKORPUS":
                    return new RectangularCarcass();
                case (string)"AWD":
                    return new ArticleTemplate();
                case (string)"KBW":
                    return new CabinetGenerator();
                case (string)"EBW":
                    return new EndlessCabinetGenerator();
                case (string)"SBW":
                    return new SandwichCabinetGenerator();
                case (string)"XBW":
                    return new CabinetGenerator3();
                case (string)"GKTL":
                    return new CabinetBodyGenerator();
                case (string)"GKTS":
                    return new CabinetGenerator2();
                case (string)"ECKSCHRANK":
                    return new CornerCabinet();
                case (string)"SCHRAEGFRONT":
                    return new SlantedFront();
                case (string)"DSSEITLICH":
                    return new SlopedSideCabinet();
                case (string)"DSHINTEN":
                    return new SlopedBackCabinet();
                case (string)"BGPODEST":
                    return new PodestGenerator();
                case (string)"BGSAEULE":
                    return new ColumnGenerator();
                case (string)"BGUBLENDE":
                    return new UBlendeGenerator();
                case (string)"BGLBLENDE":
                    return new LShapeBlendGenerator();
                case (string)"BGSOCKELPLATTE":
                    return new PlinthPanelGenerator();
                case (string)"BGREZUSCHNITT":
                    return new CutPanelGenerator();
                case (string)"BGREFRONT":
                    return new FrontGenerator();
                case (string)"AP":
                    return new WorktopGenerator();
                case (string)"TOPLINEXL":
                    return new SlidingDoorCabinet();
            }
            return null;
        }

        /// <summary>
        /// Liefert eine Kopie der zu übergebenden Schranksignatur, jedoch ohne Szenenreferenzen etc.
        /// Es werden alle werte kopiert.
        /// Verwendung:
        /// Relaunch an einer bestehende Szene, nach einer Änderung des Korpusdesigns oder eines
        /// anderen wichtigen Paramters wird die Signatur neu erstellt und durchgelaufen.
        /// Die Rücksetzung dieser Signatur im Schrank kann Informationsverluste verursachen,
        /// vor allem bei manuellen Änderungen / Verwendung von Callbacks
        /// </summary>
        /// <param name="original">Die Originalsignatur</param>
        /// <returns></returns>
        public static IPlacementItem MergeValues(IPlacementItem original)
        {
            // If the original's code is not one CreateCabinet knows, neu is null, and the first
            // read of neu.Values below throws a NullReferenceException.
            IPlacementItem neu = CreateCabinet(original.Code);

            Dictionary<string, IValueEntry> values = new Dictionary<string, IValueEntry>();
	
            values = new Dictionary<string, IValueEntry>();
            // Snapshot step: each numeric, panel-input and pulldown entry is copied through its
            // copy constructor, and entries of any other kind are skipped. Two entries with the
            // same Text make Dictionary.Add throw an ArgumentException.
            foreach (IValueEntry item in original.Values)
            {
                if (item.Kind == FieldKind.Numeric)
                {
                    NumericInput schalter = (NumericInput)item;
                    values.Add(schalter.Text, new NumericInput(schalter));
                }
                if (item.Kind == FieldKind.PanelInput)
                {
                    PanelInputField check = (PanelInputField)item;
                    values.Add(check.Text, new PanelInputField(check));
                }
                if (item.Kind == FieldKind.Default2)
                {
                    PulldownControl numeric = (PulldownControl)item;
                    values.Add(numeric.Text, new PulldownControl(numeric));

                    if (numeric.DependentControls != null)
                    {
                        numeric.NotifyDependents();
                    }
                }
            }
            bool changes = false;
            int counta = 0;
            
            // A pass can change the new item's entries. Pulldowns notify their dependents, and
            // Initialize and Finish run afterwards. So each pass reads neu.Values again and
            // compares every entry with the snapshot. For example, if pass 1 copies a pulldown
            // value and pass 2 finds everything equal, the loop stops with counta at 2.
            do
            {
                changes = false;
                foreach (IValueEntry item in neu.Values)
                {
                    if (item.Kind == FieldKind.Numeric)
                    {
                        NumericInput aktuell = (NumericInput)item;
                        if (values.ContainsKey(aktuell.Text) == true)
                        {
                            NumericInput olditem = (NumericInput)values[aktuell.Text];

                            // Only Value decides whether to copy, but Minimum and Maximum travel
                            // with it. An entry whose value already matches keeps its own bounds.
                            if (aktuell.Value != olditem.Value)
                            {
                                aktuell.SetValues(olditem.Value, olditem.Minimum, olditem.Maximum);
                                changes = true;
                            }

                        }
                    }
                    if (item.Kind == FieldKind.PanelInput)
                    {
                        PanelInputField cHeck = (PanelInputField)item;
                        if (values.ContainsKey(cHeck.Text) == true)
                        {
                            PanelInputField olditem = (PanelInputField)values[cHeck.Text];

                            // For panel-input fields, only Text2 is compared and copied.
                            if (cHeck.Text2 != olditem.Text2)
                            {
                                cHeck.Text2 = olditem.Text2;
                                changes = true;
                            }

                        }
                    }

                    if (item.Kind == FieldKind.Default2)
                    {
                        PulldownControl cHeck = (PulldownControl)item;
                        if (values.ContainsKey(cHeck.Text) == true)
                        {
                            PulldownControl olditem = (PulldownControl)values[cHeck.Text];

                            if (cHeck.CurrentValue != olditem.CurrentValue)
                            {
                                // CurrentValue and the ValueBox text are both set so that the
                                // stored and displayed selection agree. Validate and
                                // NotifyDependents run only when dependents exist, and any fields
                                // they change are compared again in the next pass.
                                cHeck.CurrentValue = olditem.CurrentValue;
                                cHeck.ValueBox.Text = olditem.CurrentValue;
                                changes = true;

                                if (cHeck.DependentControls != null)
                                {
                                    cHeck.Validate();
                                    cHeck.NotifyDependents();
                                }
                            }

                        }
                    }
                }

                // The item is rebuilt from the values just written before the next comparison.
                // Entries that these calls reset show up as changes again.
                neu.Initialize();
                neu.Finish();

                // counta counts finished passes, and the loop always runs at least once. If every
                // pass reports a change, the loop stops when counta reaches 30 and the message box
                // appears. This also happens when the 30th pass was the first one to settle.
                counta++;

                
            } while (changes == true && counta < 30); //30 Schleifenabbruch.... so wird verhindert
                                                        //dass ggf. hängen geleibt wird
            if (counta >= 30) MessageBox.Show("Überlauf beim einlesen der ArtikelWerte");

            // One further Finish runs after the loop, so Finish is called counta + 1 times in all.
            neu.Finish();

            return neu;
        }

    }
}
