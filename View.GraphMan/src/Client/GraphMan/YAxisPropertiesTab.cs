/*
 * Property page for a Y axis's display mode and scale mode that edits either the application
 * preferences or a single YAxis. LoadDatasource must run before SaveDatasource because it records
 * the mode, picks the preference object (Preferences.YAxis when isGraphMan, otherwise
 * Preferences.ScopeYAxis) and fills the controls. SaveDatasource then writes the control values
 * back to the preferences, the axis, or both. In preferences mode the manual-scale option and its
 * min/max fields are hidden. The class also serves as its own preferences node, with a child list
 * that starts empty.
 */
namespace qualelia.Client.GraphMan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using qualelia.Client.View;

    internal partial class YAxisPropertiesTab : UserControl, IViewPropertiesNode, IViewPreferencesNode
    {
        #region Class Fields 
        /// <summary>
        /// Set by LoadDatasource; when true the page edits prefAxis and leaves yAxis null.
        /// </summary>
        private bool bPreferences;
        private YAxis yAxis;
        private PrefYAxis prefAxis;
        private string name;
        /// <summary>
        /// Chooses which preference set LoadDatasource binds prefAxis to.
        /// </summary>
        private bool isGraphMan = true;
        private List<IViewPreferencesNode> nodes = new List<IViewPreferencesNode>();
        #endregion

        public YAxisPropertiesTab(bool isGraphMan, string name)
        {
            InitializeComponent();
            this.isGraphMan = isGraphMan;
            this.name = name;
            // Replaces the designer's items by position. SelectedIndex is cast directly to and
            // from the DisplayMode value, so the item order must match that enum's values.
            cbDisplayMode.Items[0] = Properties.Resources.strAuto;
            cbDisplayMode.Items[1] = Properties.Resources.strAlways;
            cbDisplayMode.Items[2] = Properties.Resources.strNever;
        }

        #region IViewPropertiesNode Members

        public void LoadDatasource(object datasource, bool bPreferences)
        {
            this.bPreferences = bPreferences;
            prefAxis = isGraphMan ? Preferences.YAxis : Preferences.ScopeYAxis;
            if (bPreferences)
            {
                yAxis = null;
                cbDisplayMode.SelectedIndex = (int)prefAxis.DisplayMode;

                rbAutoscale.Checked = prefAxis.ScaleMode == ScaleModeEnum.Auto;
                // Manual scale is not offered for preferences, so its button is cleared and
                // hidden; a stored Manual mode would leave none of the buttons checked.
                rbManualscale.Checked = false;
                rbDynAutoscale.Checked = prefAxis.ScaleMode == ScaleModeEnum.DynamicAuto;
                rbDynAutoIncrOnly.Checked = prefAxis.ScaleMode == ScaleModeEnum.DynamicAutoIncrOnly;
                rbManualscale.Visible = false;
                tbMin.Visible = false;
                tbMax.Visible = false;
                lbMin.Visible = false;
                lbMax.Visible = false;
            }
            else
            {
                yAxis = datasource as YAxis;
                cbDisplayMode.SelectedIndex = (int)yAxis.DisplayMode;

                rbAutoscale.Checked = yAxis.ScaleMode == ScaleModeEnum.Auto;
                rbManualscale.Checked = yAxis.ScaleMode == ScaleModeEnum.Manual;
                rbDynAutoscale.Checked = yAxis.ScaleMode == ScaleModeEnum.DynamicAuto;
                rbDynAutoIncrOnly.Checked = yAxis.ScaleMode == ScaleModeEnum.DynamicAutoIncrOnly;
                // ManualScale X is shown as the minimum and Y as the maximum, formatted with the
                // current culture, which double.Parse in SaveDatasource also uses.
                ScaleDouble manualScale = (ScaleDouble)yAxis.ManualScale;
                tbMin.Text = manualScale.X.ToString();
                tbMax.Text = manualScale.Y.ToString();
                rbManualscale.Visible = true;
                tbMin.Visible = true;
                tbMax.Visible = true;
                lbMin.Visible = true;
                lbMax.Visible = true;
            }
        }

        public void SaveDatasource(bool bApplyToPreferences)
        {
            // Preferences are written when explicitly requested or when the page was loaded for
            // preferences; a checked manual button is stored as Auto.
            if (bApplyToPreferences || bPreferences)
            {
                prefAxis.DisplayMode = (ScientificMode)cbDisplayMode.SelectedIndex;
                if (rbAutoscale.Checked)
                    prefAxis.ScaleMode = ScaleModeEnum.Auto;
                else if (rbManualscale.Checked)
                    prefAxis.ScaleMode = ScaleModeEnum.Auto;
                else if (rbDynAutoscale.Checked)
                    prefAxis.ScaleMode = ScaleModeEnum.DynamicAuto;
                else
                    prefAxis.ScaleMode = ScaleModeEnum.DynamicAutoIncrOnly;
            }

            // The axis is updated only when one was loaded and it has a manager, so in preferences
            // mode this block is skipped.
            if (yAxis != null && yAxis.manager != null)
            {
                yAxis.DisplayMode = (ScientificMode)cbDisplayMode.SelectedIndex;
                if (rbManualscale.Checked)
                {
                    // A parse failure in either field is swallowed before EnableManualScale runs,
                    // so the axis scale stays as it was; exceptions from EnableManualScale are
                    // swallowed too.
                    try
                    {
                        double min1 = double.Parse(tbMin.Text);
                        double max1 = double.Parse(tbMax.Text);
                        yAxis.EnableManualScale(min1, max1);
                    }
                    catch (Exception) { }
                }
                else
                {
                    // Falls through to DynamicAutoIncrOnly when none of the other buttons is
                    // checked.
                    if (rbAutoscale.Checked)
                        yAxis.ScaleMode = ScaleModeEnum.Auto;
                    else if (rbDynAutoscale.Checked)
                        yAxis.ScaleMode = ScaleModeEnum.DynamicAuto;
                    else
                        yAxis.ScaleMode = ScaleModeEnum.DynamicAutoIncrOnly;
                }
            }
        }

        public string NodeName
        {
            get { return name; }
        }

        public Image NodeImage
        {
            get { return Preferences.ImageList.Images[1]; }
        }
        #endregion

        #region IViewPreferencesNode Members

        public Control PreferencesControl
        {
            get { return this; }
        }

        /// <summary>
        /// Starts empty, and nothing in this class adds children to it.
        /// </summary>
        public List<IViewPreferencesNode> Nodes
        {
            get { return nodes; }
        }
        #endregion
    }
}
