/*
 * Edits the settings of an advanced level display control on a property tab. The constructor fills
 * the orientation and scale mode lists with TaggedString items whose Tag is a bool. LoadDatasource
 * lets the base class pick the config, either the preferences default or the given datasource, and
 * then copies its values into the controls. SaveDatasource writes them back before calling the
 * base class. The custom label collection is state shared by load, save, the division count
 * handler and the label editor dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using qualelia.Utility;

namespace qualelia.Client.DisplayControls
{
    public partial class AdvancedLevelPropertiesTab : DisplayControlPropertiesTab
    {
        public AdvancedLevelPropertiesTab()
        {
            InitializeComponent();

            TaggedString tag;
            // Horizontal is tagged false and Vertical true, so each Tag can be compared directly
            // with the config's Vertical flag.
            tag = new TaggedString(Properties.Resources.Horizontal, false);
            cboOrientation.Items.Add(tag);
            cboOrientation.SelectedItem = tag;
            tag = new TaggedString(Properties.Resources.Vertical, true);
            cboOrientation.Items.Add(tag);

            // Section colors is tagged true and single color false, matching the ScaleSections
            // flag.
            tag = new TaggedString(Properties.Resources.SectionColors, true);
            cboScaleMode.Items.Add(tag);
            cboScaleMode.SelectedItem = tag;
            tag = new TaggedString(Properties.Resources.SingleColor, false);
            cboScaleMode.Items.Add(tag);
        }

        public override string NodeName
        {
            get { return Properties.Resources.Control_AdvancedLevel; }
        }

        public override System.Drawing.Image NodeImage
        {
            get { return Properties.Resources.AdvancedLevel; }
        }

        StringCollection collLabels = new StringCollection();

        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlAdvancedLevel, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);

            // Config is read only after the base load, since that call is what sets it.
            PreferencesDisplayControlAdvancedLevel dc = Config as PreferencesDisplayControlAdvancedLevel;

            foreach (TaggedString tag in cboOrientation.Items)
            {
                if (tag.Tag is bool)
                    if ((bool)tag.Tag == dc.Vertical)
                    {
                        cboOrientation.SelectedItem = tag;
                        break;
                    }
            }

            foreach (TaggedString tag in cboScaleMode.Items)
            {
                if (tag.Tag is bool)
                    if ((bool)tag.Tag == dc.ScaleSections)
                    {
                        cboScaleMode.SelectedItem = tag;
                        break;
                    }
            }

            Dictionary<NumericUpDown, int> vals = new Dictionary<NumericUpDown, int>();
            vals.Add(nupDivisions, dc.DivisionCount);
            vals.Add(nupBarWidth, dc.BarWidth);
            vals.Add(nupBarIndent, dc.BarIndent);
            vals.Add(nupIndicatorWidth, dc.IndicatorWidth);
            vals.Add(nupTicksPerDivision, dc.TicksPerDivision);
            vals.Add(nupTicksLength, dc.TicksLength);

            foreach (NumericUpDown nup in vals.Keys)
            {
                // Clamps each stored value to the control's range rather than letting an
                // out-of-range Value throw. For example, a stored division count of 35 shows as
                // 20, the maximum of nupDivisions. Setting nupDivisions here also raises its
                // ValueChanged handler.
                nup.Value = Math.Max(Math.Min(vals[nup], nup.Maximum), nup.Minimum);
            }
            
            chkLabels.Checked = dc.UseCustomLabels;
            // Assigned after the numeric values, so any trimming triggered above acts on the
            // previous collection. This shares the config's collection instead of copying it, so
            // later trims change dc.Labels too.
            collLabels = dc.Labels;
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlAdvancedLevel dc = Config as PreferencesDisplayControlAdvancedLevel;

            dc.Vertical = (bool)((TaggedString)cboOrientation.SelectedItem).Tag;
            dc.ScaleSections = (bool)((TaggedString)cboScaleMode.SelectedItem).Tag;
            dc.DivisionCount = (int)nupDivisions.Value;
            dc.BarWidth = (int)nupBarWidth.Value;
            dc.BarIndent = (int)nupBarIndent.Value;
            dc.IndicatorWidth = (int)nupIndicatorWidth.Value;
            dc.TicksPerDivision = (int)nupTicksPerDivision.Value;
            dc.TicksLength = (int)nupTicksLength.Value;

            dc.UseCustomLabels = chkLabels.Checked;
            dc.Labels = collLabels;

            base.SaveDatasource(bApplyToPreferences);
        }

        private void nupDivisions_ValueChanged(object sender, EventArgs e)
        {
            // Drops labels from the end until there is one per division. For example, 12 labels
            // with the value set to 8 removes 4 and leaves 8.
            if (nupDivisions.Value < collLabels.Count)
                for (int i = collLabels.Count - (int)nupDivisions.Value; i > 0; i--)
                    collLabels.RemoveAt(collLabels.Count - 1);
        }

        private void btnEditLabels_Click(object sender, EventArgs e)
        {
            CustomLabelEditorForm cnf = new CustomLabelEditorForm(collLabels, (int)nupDivisions.Value);
            cnf.StartPosition = FormStartPosition.CenterParent;
            // Any result other than Cancel replaces the collection with the dialog's data.
            if (cnf.ShowDialog(this) != DialogResult.Cancel)
            {
                collLabels = cnf.Data;
            }
        }
    }
}
