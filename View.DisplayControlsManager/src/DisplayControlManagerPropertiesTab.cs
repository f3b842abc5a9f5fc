/*
 * Binds a display-manager settings object to a page of checkboxes, an update-interval spinner,
 * three colour buttons and two font editors, and copies the edited values back. LoadDatasource
 * decides which object to edit and keeps it in config and bPreferences. SaveDatasource relies on
 * both, so it must run after LoadDatasource. The constructor builds the font editors after
 * InitializeComponent and gives the shared colour dialog its swatches. The node reports its name,
 * its icon and itself as its hosted control, and its child list starts empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using qualelia.Client.View;
using qualelia.Utility.Controls;
using qualelia.Client.DisplayControls.Properties;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Settings page for a PreferencesDisplayManager. It edits either the global preferences object
    /// or the config of one DisplayControlManager, chosen in LoadDatasource.
    /// </summary>
    public class DisplayControlManagerPropertiesTab : UserControl, IViewPropertiesNode, qualelia.Client.View.IViewPreferencesNode
    {
        private CheckBox ckShowToolbar;
        private CheckBox ckShowValuesInLegend;
        private qualelia.Utility.Controls.ButtonColorEdit clAxis;
        private qualelia.Utility.Controls.ButtonColorEdit clBack;
        private qualelia.Utility.Controls.GenericValueEditor edFontAxis;
        private qualelia.Utility.Controls.GenericValueEditor edFontLegend;
        private Label lblFontAxis;
        private Label lblFontLegend;
        private NumericUpDown spTimerInterval;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label4;
        private Label label5;
        private ColorDialog colorDialog1;
        private GroupBox groupBox3;
        private Label label7;
        private Label label8;
        private Label label11;
        private Label label12;
        private ButtonColorEdit clLegendBack;
        private Label label1;

        /// <summary>
        /// Set by LoadDatasource and null until then. It references the edited object itself, so
        /// every SaveDatasource write lands there directly.
        /// </summary>
        private PreferencesDisplayManager config = null;
        /// <summary>
        /// Remembers whether config is the global preferences object. SaveDatasource checks it so
        /// that the global defaults are overwritten only from a single view's settings.
        /// </summary>
        private bool bPreferences = false;

        public DisplayControlManagerPropertiesTab()
        {
            // Must run first: the editor setup below reads lblFontAxis and lblFontLegend and adds
            // to groupBox3, and all of these are still null before this call.
            InitializeComponent();

            // Created empty and not filled here, so Nodes gives the tree no child pages unless a
            // caller adds to the list.
            nodes = new List<IViewPreferencesNode>();

            // Each font editor takes the size and position of its bordered placeholder label in
            // groupBox3, so moving the label in the designer moves the editor.
            edFontAxis = new qualelia.Utility.Controls.GenericValueEditor();
            // SaveDatasource casts Value back to Font, so each editor must be set to edit that
            // type.
            edFontAxis.EditedType = typeof(Font);
            edFontAxis.Size = lblFontAxis.Size;
            edFontAxis.Location = lblFontAxis.Location;
            groupBox3.Controls.Add(edFontAxis);
            // The placeholder label stays in groupBox3. A control added with Controls.Add goes to
            // the back of the z-order, so without this the label would cover the editor.
            edFontAxis.BringToFront();

            edFontLegend = new qualelia.Utility.Controls.GenericValueEditor();
            edFontLegend.EditedType = typeof(Font);
            edFontLegend.Size = lblFontLegend.Size;
            edFontLegend.Location = lblFontLegend.Location;
            groupBox3.Controls.Add(edFontLegend);
            edFontLegend.BringToFront();

            // Together with FullOpen set in InitializeComponent, this makes the custom-colour part
            // of the dialog usable, which is where the swatches below appear.
            colorDialog1.AllowFullOpen = true;
            // These swatches fill the ColorDialog that all three colour buttons share.
            colorDialog1.CustomColors = new int[] {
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

        }
        /// <summary>
        /// Called only to build the CustomColors array in the constructor.
        /// </summary>
        private static int ToRgb(Color color)
        {
            // CustomColors expects 0x00BBGGRR, not Color.ToArgb order, and alpha is dropped. For
            // example, pure red (R=255) becomes 0x0000FF.
            return (color.B << 16) | (color.G << 8) | (color.R);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayControlManagerPropertiesTab));
            groupBox1 = new System.Windows.Forms.GroupBox();
            spTimerInterval = new System.Windows.Forms.NumericUpDown();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            ckShowValuesInLegend = new System.Windows.Forms.CheckBox();
            ckShowToolbar = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            clLegendBack = new qualelia.Utility.Controls.ButtonColorEdit();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            label1 = new System.Windows.Forms.Label();
            clBack = new qualelia.Utility.Controls.ButtonColorEdit();
            clAxis = new qualelia.Utility.Controls.ButtonColorEdit();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            lblFontLegend = new System.Windows.Forms.Label();
            lblFontAxis = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();

            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(spTimerInterval)).BeginInit();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(this.spTimerInterval);
            groupBox1.Controls.Add(this.label11);
            groupBox1.Controls.Add(this.label12);
            groupBox1.Controls.Add(this.ckShowValuesInLegend);
            groupBox1.Controls.Add(this.ckShowToolbar);
            groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // spTimerInterval
            // 
            resources.ApplyResources(spTimerInterval, "spTimerInterval");
            this.spTimerInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spTimerInterval.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.spTimerInterval.Name = "spTimerInterval";
            this.spTimerInterval.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            this.label12.Name = "label12";
            // 
            // ckShowValuesInLegend
            // 
            resources.ApplyResources(ckShowValuesInLegend, "ckShowValuesInLegend");
            this.ckShowValuesInLegend.Name = "ckShowValuesInLegend";
            // 
            // ckShowToolbar
            // 
            resources.ApplyResources(ckShowToolbar, "ckShowToolbar");
            this.ckShowToolbar.Name = "ckShowToolbar";
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(this.clLegendBack);
            groupBox2.Controls.Add(this.label1);
            groupBox2.Controls.Add(this.clBack);
            groupBox2.Controls.Add(this.clAxis);
            groupBox2.Controls.Add(this.label5);
            groupBox2.Controls.Add(this.label4);
            groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // clLegendBack
            // 
            this.clLegendBack.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clLegendBack, "clLegendBack");
            this.clLegendBack.Name = "clLegendBack";
            this.clLegendBack.SelectedColor = System.Drawing.Color.White;
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            this.label1.Name = "label1";
            // 
            // clBack
            // 
            this.clBack.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clBack, "clBack");
            this.clBack.Name = "clBack";
            this.clBack.SelectedColor = System.Drawing.Color.White;
            // 
            // clAxis
            // 
            this.clAxis.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clAxis, "clAxis");
            this.clAxis.Name = "clAxis";
            this.clAxis.SelectedColor = System.Drawing.Color.White;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupBox3
            // 
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Controls.Add(this.lblFontLegend);
            groupBox3.Controls.Add(this.lblFontAxis);
            groupBox3.Controls.Add(this.label8);
            groupBox3.Controls.Add(this.label7);
            groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // lblFontLegend
            // 
            resources.ApplyResources(lblFontLegend, "lblFontLegend");
            this.lblFontLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontLegend.Name = "lblFontLegend";
            // 
            // lblFontAxis
            // 
            resources.ApplyResources(lblFontAxis, "lblFontAxis");
            this.lblFontAxis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontAxis.Name = "lblFontAxis";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            this.label7.Name = "label7";
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            resources.ApplyResources(this, "$this");
            this.Name = "DisplayControlManagerPropertiesTab";
            
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(spTimerInterval)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region IViewPropertiesNode Members
        /// <summary>
        /// The cast matches the flag. A true flag with a DisplayControlManager throws
        /// InvalidCastException. Either way, config is the live object, not a copy.
        /// </summary>
        public void LoadDatasource(object datasource, bool bPreferences)
        {
            // Kept for SaveDatasource, which reads this field instead of receiving the flag again.
            this.bPreferences = bPreferences;
            if(bPreferences)
            {
                config = (PreferencesDisplayManager)datasource;
            }
            else
            {
                DisplayControlManager dcm = (DisplayControlManager)datasource;
                config = dcm.config;
            }
            
            // Every control is filled from config here, so the designer defaults (white colours,
            // 50 ms) show only until this runs.
            ckShowToolbar.Checked = config.ShowToolbar;
            ckShowValuesInLegend.Checked = config.ShowValuesInLegend;
            // Raises the designer minimum of 25 before Value is assigned. A stored UpdateTime
            // outside 50 to 10000 ms makes NumericUpDown throw ArgumentOutOfRangeException.
            spTimerInterval.Minimum = 50;
            // The cast truncates, so a 62.9 ms interval shows as 62.
            spTimerInterval.Value = (int)config.UpdateTime.TotalMilliseconds;

            clBack.SelectedColor = config.BackgroundColor;
            clAxis.SelectedColor = config.AxisColor;
            clLegendBack.SelectedColor = config.LegendBackgroundColor;
            edFontAxis.Value = config.AxisFont;
            edFontLegend.Value = config.LegendFont;
        }

        /// <summary>
        /// Writes straight into the object given to LoadDatasource. If LoadDatasource was never
        /// called, config is null and this throws.
        /// </summary>
        public void SaveDatasource(bool bApplyToPreferences)
        {
            // Every value that LoadDatasource loaded is written back, even if the user left it
            // alone, so a loaded 62.9 ms interval is saved back as 62 ms.
            config.ShowToolbar = ckShowToolbar.Checked;
            config.ShowValuesInLegend = ckShowValuesInLegend.Checked;
            // The interval is stored as whole milliseconds within the spinner's range.
            config.UpdateTime = TimeSpan.FromMilliseconds(Convert.ToInt32(spTimerInterval.Value));

            config.LegendBackgroundColor = clLegendBack.SelectedColor;
            config.BackgroundColor = clBack.SelectedColor;
            config.AxisColor = clAxis.SelectedColor;
            config.AxisFont = (Font)edFontAxis.Value;
            config.LegendFont = (Font)edFontLegend.Value;

            // Only when editing a single view's config and asked to, its settings become the
            // global default. Cloning keeps the view's object and the preferences object separate,
            // so later edits to one don't change the other.
            if(!bPreferences)
                if(bApplyToPreferences)
                    Preferences.DisplayManager = config.Clone() as PreferencesDisplayManager;
        }

        /// <summary>
        /// Tree label for this page, read from the assembly's resources rather than fixed in code.
        /// </summary>
        public string NodeName
        {
            get
            {
                return Resources.DisplayControlManager;
            }
        }

        public Image NodeImage
        {
            get
            {
                // Fixed index into the shared image list, so reordering that list changes this
                // icon.
                return Preferences.ImageList.Images[4];
            }
        }

        /// <summary>
        /// The page hosts itself, so no separate control is created for the preferences view.
        /// </summary>
        public Control PreferencesControl
        {
            get
            {
                return this;
            }
        }
        #endregion

        
        #region IViewPreferencesNode Members
        /// <summary>
        /// Backing list for Nodes. The same instance is returned each time, so entries a caller
        /// adds remain.
        /// </summary>
        List<IViewPreferencesNode> nodes;
        public List<IViewPreferencesNode> Nodes
        {
            get
            {
                return nodes;
            }
        }

        #endregion
    }
}
