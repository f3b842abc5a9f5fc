/*
 * Edits a display control's colours and display flags in a WinForms properties page.
 * LoadDatasource takes either a PreferencesDisplayControl or a live BaseControl, works on a clone
 * of its configuration, and copies the values into colour buttons and check boxes. SaveDatasource
 * copies them back into that clone, assigns it to the control when one was loaded, and may also
 * store a clone into the global Preferences. A child signals page is added to Nodes in the
 * constructor and removed again when loading preferences or a control without valid channel
 * indexes. LoadDatasource must run before SaveDatasource, because config stays null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using qualelia.Client.View;
using qualelia.Utility.Controls;

using Color = System.Drawing.Color;
using SystemColors = System.Drawing.SystemColors;

namespace qualelia.Client.DisplayControls
{
    public class DisplayControlPropertiesTab : UserControl, IViewPropertiesNode, IViewPreferencesNode
    {
        /// <summary>
        /// Kept apart from nodes so it can be taken out of Nodes yet still receive Load and Save
        /// calls for a control.
        /// </summary>
        private readonly DisplayControlPropertiesSignals signalTab;

        public DisplayControlPropertiesTab()
        {
            this.InitializeComponent();

            this.nodes = new List<IViewPreferencesNode>();
            this.colorDialog1.AllowFullOpen = true;
            // ColorDialog reads each custom colour as an int in 0x00BBGGRR order, which ToRgb
            // produces; these 16 entries fill its custom colour slots.
            this.colorDialog1.CustomColors = new int[]
            {
                ToRgb(SystemColors.Control),
                ToRgb(SystemColors.ControlDark),
                ToRgb(SystemColors.ControlLight),
                ToRgb(SystemColors.Window),
                ToRgb(SystemColors.ActiveCaption),
                ToRgb(SystemColors.Highlight),
                ToRgb(SystemColors.Desktop),
                ToRgb(SystemColors.WindowText),
                ToRgb(SystemColors.Menu),
                ToRgb(SystemColors.HotTrack),
                ToRgb(SystemColors.ControlDarkDark),
                ToRgb(SystemColors.ControlLightLight),

                ToRgb(Color.Lavender),
                ToRgb(Color.Goldenrod),
                ToRgb(Color.AliceBlue), 
                ToRgb(Color.PapayaWhip)
            };

            this.signalTab = new DisplayControlPropertiesSignals();
            this.nodes.Add(this.signalTab);
        }

        private static int ToRgb(Color color)
        {
            // Packs blue high and red low and drops alpha; for example pure red (R=255, G=0, B=0)
            // gives 0x0000FF = 255, and pure blue gives 0xFF0000.
            return (color.B << 16) | (color.G << 8) | color.R;
        }

        #region Component Designer generated code

        private ButtonColorEdit clNormal;
        private ButtonColorEdit clBack;
        private GroupBox groupBox2;
        private Label label4;
        private Label label5;
        private ColorDialog colorDialog1;
        protected GroupBox GroupSpecific;
        private ButtonColorEdit clWarning;
        private Label label1;
        private ButtonColorEdit clDanger;
        private Label label6;
        private GroupBox groupBox4;
        private CheckBox chkShowLegend;
        private CheckBox chkShowStats;
        private CheckBox chkShowMinMax;
        private CheckBox chkShowInnerBorder;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DisplayControlPropertiesTab));
            this.groupBox2 = new GroupBox();
            this.clDanger = new ButtonColorEdit();
            this.colorDialog1 = new ColorDialog();
            this.label6 = new Label();
            this.clWarning = new ButtonColorEdit();
            this.label1 = new Label();
            this.clBack = new ButtonColorEdit();
            this.clNormal = new ButtonColorEdit();
            this.label5 = new Label();
            this.label4 = new Label();
            this.GroupSpecific = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.chkShowInnerBorder = new CheckBox();
            this.chkShowMinMax = new CheckBox();
            this.chkShowStats = new CheckBox();
            this.chkShowLegend = new CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.clDanger);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.clWarning);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.clBack);
            this.groupBox2.Controls.Add(this.clNormal);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.FlatStyle = FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // clDanger
            // 
            this.clDanger.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clDanger, "clDanger");
            this.clDanger.Name = "clDanger";
            this.clDanger.SelectedColor = Color.Red;
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // clWarning
            // 
            this.clWarning.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clWarning, "clWarning");
            this.clWarning.Name = "clWarning";
            this.clWarning.SelectedColor = Color.Yellow;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // clBack
            // 
            this.clBack.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clBack, "clBack");
            this.clBack.Name = "clBack";
            this.clBack.SelectedColor = Color.White;
            // 
            // clNormal
            // 
            this.clNormal.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clNormal, "clNormal");
            this.clNormal.Name = "clNormal";
            this.clNormal.SelectedColor = Color.Green;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // GroupSpecific
            // 
            resources.ApplyResources(this.GroupSpecific, "groupSpecific");
            this.GroupSpecific.FlatStyle = FlatStyle.System;
            this.GroupSpecific.Name = "groupSpecific";
            this.GroupSpecific.TabStop = false;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.chkShowInnerBorder);
            this.groupBox4.Controls.Add(this.chkShowMinMax);
            this.groupBox4.Controls.Add(this.chkShowStats);
            this.groupBox4.Controls.Add(this.chkShowLegend);
            this.groupBox4.FlatStyle = FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // chkShowInnerBorder
            // 
            resources.ApplyResources(this.chkShowInnerBorder, "chkShowInnerBorder");
            this.chkShowInnerBorder.Name = "chkShowInnerBorder";
            this.chkShowInnerBorder.UseVisualStyleBackColor = true;
            // 
            // chkShowMinMax
            // 
            resources.ApplyResources(this.chkShowMinMax, "chkShowMinMax");
            this.chkShowMinMax.Name = "chkShowMinMax";
            this.chkShowMinMax.UseVisualStyleBackColor = true;
            // 
            // chkShowStats
            // 
            resources.ApplyResources(this.chkShowStats, "chkShowStats");
            this.chkShowStats.Name = "chkShowStats";
            this.chkShowStats.UseVisualStyleBackColor = true;
            // 
            // chkShowLegend
            // 
            resources.ApplyResources(this.chkShowLegend, "chkShowLegend");
            this.chkShowLegend.Name = "chkShowLegend";
            this.chkShowLegend.UseVisualStyleBackColor = true;
            // 
            // DisplayControlPropertiesTab
            // 
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.GroupSpecific);
            this.Controls.Add(this.groupBox2);
            resources.ApplyResources(this, "$this");
            this.Name = "DisplayControlPropertiesTab";
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The setter swaps the working copy without refreshing the editors, so a later save
        /// overwrites it with the current editor values.
        /// </summary>
        public PreferencesDisplayControl Config
        {
            get { return this.config; }
            set { this.config = value; }
        }

        #region IViewPropertiesNode
        /// <summary>
        /// The cast depends on the flag: true needs a PreferencesDisplayControl and false a
        /// BaseControl, otherwise the cast throws.
        /// </summary>
        public virtual void LoadDatasource(Object datasource, bool bPreferences)
        {
            this.bPreferences = bPreferences;
            if (bPreferences)
            {
                this.config = ((PreferencesDisplayControl)datasource).Clone();
                // List.Remove does nothing when the item is absent, so loading again is harmless.
                this.nodes.Remove(this.signalTab);
            }
            else
            {
                this.ctrl = (BaseControl)datasource;
                this.config = this.ctrl.Configuration.Clone();
                // A control with no valid channels gets no signals page in Nodes, but the page is
                // still loaded below so its later save does not act on unloaded state.
                if (this.ctrl.GetValidChannelIndexes() == null ||
                    this.ctrl.GetValidChannelIndexes().Length == 0)
                {
                    this.nodes.Remove(this.signalTab);
                }
                this.signalTab.LoadDatasource(datasource, bPreferences);
            }
            this.clBack.SelectedColor = this.config.BackgroundColor;
            this.clNormal.SelectedColor = this.config.NormalColor;
            this.clWarning.SelectedColor = this.config.WarningColor;
            this.clDanger.SelectedColor = this.config.DangerColor;
            this.chkShowInnerBorder.Checked = this.config.ShowInnerBorder;
            this.chkShowLegend.Checked = this.config.ShowLegend;
            this.chkShowStats.Checked = this.config.ShowStats;
            // Minimum and maximum share one check box, which is ticked only when both are on;
            // saving writes its value to both, so a config with just one of them on comes back
            // with both off.
            this.chkShowMinMax.Checked = this.config.ShowMinimum && this.config.ShowMaximum;

            // GroupSpecific is empty here and is hidden unless a derived class has added controls
            // to it before this runs.
            if (this.GroupSpecific.Controls.Count == 0)
                this.GroupSpecific.Visible = false;
        }

        public virtual void SaveDatasource(bool bApplyToPreferences)
        {
            if (!this.bPreferences)
            {
                this.signalTab.SaveDatasource(bApplyToPreferences); //let the signalTab apply the changed selection etc... to the runtime config
            }

            this.config.BackgroundColor = this.clBack.SelectedColor;
            this.config.NormalColor = this.clNormal.SelectedColor;
            this.config.WarningColor = this.clWarning.SelectedColor;

            this.config.DangerColor = this.clDanger.SelectedColor;
            this.config.ShowInnerBorder = this.chkShowInnerBorder.Checked;
            this.config.ShowLegend = this.chkShowLegend.Checked;
            this.config.ShowStats = this.chkShowStats.Checked;
            this.config.ShowMaximum = this.chkShowMinMax.Checked;
            this.config.ShowMinimum = this.chkShowMinMax.Checked;
           
            // In preferences mode ctrl is not set by LoadDatasource and may be null, hence the
            // guard.
            if (!this.bPreferences && this.ctrl != null)
            {
                this.ctrl.Configuration = this.config;
            }

            // Global preferences are written either in preferences mode or when the caller asks to
            // make a control's settings the default.
            if (bPreferences || bApplyToPreferences)
            {
                // Custom preferences are searched first, by exact runtime type and Section; a hit
                // stores a clone and returns, so the property scan below is skipped.
                foreach (string key in Preferences.CustomPreferences.Keys)
                {
                    if (Preferences.CustomPreferences[key].GetType() == this.config.GetType() &&
                        Preferences.CustomPreferences[key].Section == this.config.Section)
                    {
                        Preferences.CustomPreferences[key] = this.config.Clone();
                        return;
                    }
                }
                // Fallback: every public property of Preferences whose type equals the config's
                // runtime type is read statically and replaced when its Section matches; if
                // nothing matches, nothing is stored.
                foreach (MemberInfo info in typeof(Preferences).GetMembers())
                {
                    if (info.MemberType == MemberTypes.Property &&
                        this.config.GetType() == typeof(Preferences).GetProperty(info.Name).PropertyType)
                    {
                        PropertyInfo property = typeof(Preferences).GetProperty(info.Name);
                        Object pref = property.GetValue(null, null);
                        if (((PreferencesDisplayControl)pref).Section == this.config.Section)
                        {
                            property.SetValue(null, this.config.Clone(), null);
                            return;
                        }
                    }
                }
            }
        }

        public virtual string NodeName
        {
            // Taken from the resources, so the node name follows the UI language.
            get { return qualelia.Client.DisplayControls.Properties.Resources.DisplayControl; }
        }

        public virtual Image NodeImage
        {
            // The cast enum value is used as an index into the shared image list.
            get { return Preferences.ImageList.Images[(int)PreferencesImages.DisplayControl]; }
        }
        #endregion

        #region member variables

        /// <summary>
        /// Working clone, filled by LoadDatasource and written back by SaveDatasource.
        /// </summary>
        private PreferencesDisplayControl config;
        private BaseControl ctrl;
        /// <summary>
        /// Mode of the last load; SaveDatasource relies on it to choose which targets to write.
        /// </summary>
        private bool bPreferences;
        private readonly List<IViewPreferencesNode> nodes;
        #endregion



        #region IViewPreferencesNode Members

        /// <summary>
        /// The page is itself the control shown for this node.
        /// </summary>
        public Control PreferencesControl
        {
            get { return this; }
        }

        /// <summary>
        /// Child pages shown under this one; it holds the signals page unless LoadDatasource
        /// removed it.
        /// </summary>
        public List<IViewPreferencesNode> Nodes
        {
            get { return this.nodes; }
        }

        #endregion
    }
}
