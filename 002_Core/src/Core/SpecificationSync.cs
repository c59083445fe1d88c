/*
 * Copies an interior zone and its settings from one tree node of a placement item to another.
 * CollectNodeItems walks the source node and its children, copying each numeric, division and
 * pulldown entry whose Unit is a node name with the source node's name stripped as a prefix, and
 * records the zone chosen at the source node. PasteEquipment switches the target node's zone
 * pulldown to that zone, then repeatedly writes the copies back under the target node's name until
 * a pass changes nothing. All state is static, so a paste uses whatever the last collect stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Core
{
    public static class SpecificationSync
    {
        /// <summary>
        /// The known zone names merge CabinetZones.Zones with ZoneFactory.ZoneNames, skipping
        /// duplicates. A pulldown counts as a zone selector only if its value is in this list.
        /// </summary>
        static SpecificationSync()
        {
            zoneNames = new System.Collections.Generic.List<string>();
            zoneNames.AddRange(CabinetZones.Zones);
            foreach (string text in ZoneFactory.ZoneNames)
            {
                if (!zoneNames.Contains(text))
                {
                    zoneNames.Add(text);
                }
            }
            sourcePrefix = "";
            copiedEntries = new System.Collections.Generic.List<IValueEntry>();
            targetPrefix = "";
        }
        /// <summary>
        /// The copy buffer and copied zone are reset first, so each call replaces the previous
        /// copy; the method always returns true.
        /// </summary>
        public static bool CollectNodeItems(IPlacementItem item, System.Windows.Forms.TreeNode node)
        {
            copiedEntries.Clear();
            copiedZone = "";
            sourcePrefix = node.Name;
            CollectEntries(item, node);
            return true;
        }
        /// <summary>
        /// The first step finds the Default2 pulldown whose Unit equals the target node's name and
        /// whose value is a known zone. It sets that pulldown to the copied zone and re-initialises
        /// the item, so the new zone's entries exist before any values are applied.
        /// </summary>
        public static bool PasteEquipment(IPlacementItem item, System.Windows.Forms.TreeNode node)
        {
            targetPrefix = node.Name;
            replacedZone = "";
            foreach (IValueEntry entry in item.Values)
            {
                if (entry.Kind == FieldKind.Default2)
                {
                    PulldownControl pulldown = (PulldownControl)entry;
                    if (pulldown.Unit == targetPrefix && zoneNames.Contains(pulldown.CurrentValue))
                    {
                        replacedZone = pulldown.CurrentValue;
                        pulldown.CurrentValue = copiedZone;
                        pulldown.ValueBox.Text = copiedZone;
                        pulldown.Validate();
                        item.Initialize();
                        break;
                    }
                }
            }
            // When the target node has no zone selector, the user is told and the method returns
            // without applying anything.
            if (replacedZone == "")
            {
                System.Windows.Forms.MessageBox.Show("Die Fachausstattung kann an dieser Stelle nicht eingefügt werden", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            bool flag = false;
            int num = 0;
            // The selected template is cleared while values are applied, and it is restored on
            // both exits.
            IPlacementItem selectedTemplate = ProjectController.SelectedTemplate;
            ProjectController.SelectedTemplate = null;
            // Each pass is followed by Initialize, since changed values can add or alter entries.
            // The loop ends when ApplyEntries reports a pass with no change and no unmatched
            // entry; after 100 passes it stops with an error and returns false.
            do
            {
                flag = ApplyEntries(item);
                item.Initialize();
                num++;
                if (num > 99)
                {
                    System.Windows.Forms.MessageBox.Show("Fehler beim einfügen der Fachausstattung\nDie ArtikelWerteListe ist Rekursiv,\nder Vorgang wird abgebrochen");
                    ProjectController.SelectedTemplate = selectedTemplate;
                    return false;
                }
            }
            while (!flag);
            ProjectController.SelectedTemplate = selectedTemplate;
            return true;
        }
        /// <summary>
        /// Only entries whose Unit equals this node's name are taken; each child node is then
        /// visited the same way.
        /// </summary>
        private static void CollectEntries(IPlacementItem item, System.Windows.Forms.TreeNode node)
        {
            string text = node.Name;
            foreach (IValueEntry entry in item.Values)
            {
                if (entry.Kind == FieldKind.Numeric)
                {
                    NumericInput numeric = (NumericInput)entry;
                    if (numeric.Unit == text)
                    {
                        string entryText;
                        // Stripping sourcePrefix from Text and Unit makes the copy relative to the
                        // source node. For example, with node name "P" a Text of "P_H" is stored
                        // as "_H"; text without the prefix is kept whole.
                        if (numeric.Text.StartsWith(sourcePrefix))
                        {
                            entryText = numeric.Text.Substring(sourcePrefix.Length);
                        }
                        else
                        {
                            entryText = numeric.Text;
                        }
                        string entryUnit;
                        if (numeric.Unit.StartsWith(sourcePrefix))
                        {
                            entryUnit = numeric.Unit.Substring(sourcePrefix.Length);
                        }
                        else
                        {
                            entryUnit = numeric.Unit;
                        }
                        // The copy keeps caption, path, default and limits, and SetValues then
                        // gives it the original's current value.
                        NumericInput copy = new NumericInput(entryText, numeric.Title, numeric.ConfigPath,
                            numeric.DefaultValue, numeric.Minimum, numeric.Maximum, entryUnit, numeric.IsEnabled);
                        copy.SetValues(numeric.Value, numeric.Minimum, numeric.Maximum);
                        copiedEntries.Add(copy);
                    }
                }
                if (entry.Kind == FieldKind.Division)
                {
                    PanelInputField field = (PanelInputField)entry;
                    if (field.Unit == text)
                    {
                        string entryText;
                        if (field.Text.StartsWith(sourcePrefix))
                        {
                            entryText = field.Text.Substring(sourcePrefix.Length);
                        }
                        else
                        {
                            entryText = field.Text;
                        }
                        string entryUnit;
                        if (field.Unit.StartsWith(sourcePrefix))
                        {
                            entryUnit = field.Unit.Substring(sourcePrefix.Length);
                        }
                        else
                        {
                            entryUnit = field.Unit;
                        }
                        // The division copy keeps the original's Unit2 and Text2. It gets a new
                        // LinearDivision built from the original formatter's Division, TotalLength
                        // and KerfWidth.
                        PanelInputField copy = new PanelInputField(entryText, field.Title, field.Unit2,
                            field.InitialValue, entryUnit, field.IsEnabled);
                        copy.Formatter = new LinearDivision(field.Formatter.Division, field.Formatter.TotalLength, field.Formatter.KerfWidth);
                        copy.Text2 = field.Text2;
                        copiedEntries.Add(copy);
                    }
                }
                if (entry.Kind == FieldKind.Default2)
                {
                    PulldownControl pulldown = (PulldownControl)entry;
                    if (pulldown.Unit == text)
                    {
                        // The zone selector at the source node itself is not copied; only its
                        // value is kept in copiedZone. Pulldowns in child nodes are copied like
                        // any other entry, including zone selectors.
                        if (pulldown.Unit == sourcePrefix && zoneNames.Contains(pulldown.CurrentValue))
                        {
                            copiedZone = pulldown.CurrentValue;
                        }
                        else
                        {
                            string entryText;
                            if (pulldown.Text.StartsWith(sourcePrefix))
                            {
                                entryText = pulldown.Text.Substring(sourcePrefix.Length);
                            }
                            else
                            {
                                entryText = pulldown.Text;
                            }
                            string entryUnit;
                            if (pulldown.Unit.StartsWith(sourcePrefix))
                            {
                                entryUnit = pulldown.Unit.Substring(sourcePrefix.Length);
                            }
                            else
                            {
                                entryUnit = pulldown.Unit;
                            }
                            PulldownControl copy = new PulldownControl(entryText, pulldown.ParameterName, pulldown.Category, pulldown.Path,
                                pulldown.Options, pulldown.DefaultValue, entryUnit, pulldown.IsEnabled, pulldown.Rule);
                            // Both the value box and CurrentValue take the original's value before
                            // Validate runs.
                            copy.ValueBox.Text = pulldown.CurrentValue;
                            copy.CurrentValue = pulldown.CurrentValue;
                            copy.Validate();
                            copiedEntries.Add(copy);
                        }
                    }
                }
            }
            if (node.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode treeNode in node.Nodes)
                {
                    CollectEntries(item, treeNode);
                }
            }
        }
        /// <summary>
        /// Each copy is matched to the first item entry of the same kind whose Text equals
        /// targetPrefix plus the copy's Text. result turns false when any value had to change or
        /// any copy found no match, and flag records whether anything matched at all.
        /// </summary>
        private static bool ApplyEntries(IPlacementItem item)
        {
            bool result = true;
            bool flag = false;
            bool flag2 = false;
            string lastText = "";
            foreach (IValueEntry entry in copiedEntries)
            {
                flag2 = false;
                lastText = entry.Text;
                if (entry.Kind == FieldKind.Default2)
                {
                    PulldownControl source = (PulldownControl)entry;
                    foreach (IValueEntry target in item.Values)
                    {
                        if (target.Kind == FieldKind.Default2)
                        {
                            PulldownControl pulldown = (PulldownControl)target;
                            if (pulldown.Text == (targetPrefix + source.Text))
                            {
                                flag2 = true;
                                if (pulldown.CurrentValue != source.CurrentValue)
                                {
                                    result = false;
                                    pulldown.ValueBox.Text = source.CurrentValue;
                                    pulldown.CurrentValue = source.CurrentValue;
                                    target.Validate();
                                }
                                flag = true;
                                break;
                            }
                        }
                    }
                }
                if (entry.Kind == FieldKind.Division)
                {
                    PanelInputField source = (PanelInputField)entry;
                    foreach (IValueEntry target in item.Values)
                    {
                        if (target.Kind == FieldKind.Division)
                        {
                            PanelInputField field = (PanelInputField)target;
                            if (field.Text == (targetPrefix + source.Text))
                            {
                                flag2 = true;
                                if (field.Text2 != source.Text2)
                                {
                                    result = false;
                                    field.Text2 = source.Text2;
                                }
                                flag = true;
                                break;
                            }
                        }
                    }
                }
                if (entry.Kind == FieldKind.Numeric)
                {
                    NumericInput source = (NumericInput)entry;
                    foreach (IValueEntry target in item.Values)
                    {
                        if (target.Kind == FieldKind.Numeric)
                        {
                            NumericInput numeric = (NumericInput)target;
                            if (numeric.Text == (targetPrefix + source.Text))
                            {
                                flag2 = true;
                                if (numeric.Value != source.Value)
                                {
                                    result = false;
                                    numeric.SetValues(source.Value, source.Minimum, source.Maximum);
                                }
                                // Limits are synced even when the value already matches, and this
                                // alone does not mark the pass as changed.
                                if (numeric.Minimum != source.Minimum || numeric.Maximum != source.Maximum)
                                {
                                    numeric.SetValues(source.Value, source.Minimum, source.Maximum);
                                }
                                flag = true;
                                break;
                            }
                        }
                    }
                }
                // An unmatched copy keeps the pass unsettled, so PasteEquipment repeats until the
                // entry appears or the pass limit is reached.
                if (!flag2)
                {
                    result = false;
                }
            }
            if (result && !flag && copiedEntries.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show("Die Variable: " + lastText + " konnte der ArtikelWerteListe nicht zugeordnet werden", "Gekko3D", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return result;
        }
        /// <summary>
        /// Shared between CollectNodeItems and PasteEquipment: the prefixes hold the source and
        /// target node names, copiedEntries the stripped copies, copiedZone the source node's zone,
        /// and replacedZone the value overwritten at the target.
        /// </summary>
        private static System.Collections.Generic.List<string> zoneNames;
        private static string sourcePrefix;
        private static string copiedZone;
        private static System.Collections.Generic.List<IValueEntry> copiedEntries;
        private static string targetPrefix;
        private static string replacedZone;
    }
}
