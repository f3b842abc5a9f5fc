/*
 * Edits a time axis's span in seconds and whether it is fixed or scrolling, either for a live axis
 * or for the saved defaults. LoadDatasource must run before SaveDatasource, because it records the
 * mode, picks the defaults object and fills the text box and check box. SaveDatasource reads both
 * controls back, writes the defaults when asked, and applies span and mode to a live axis. The
 * Validating handler keeps the span box holding a positive number before focus can leave it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using qualelia.Client.View;
using System.Windows.Forms;
using System.Globalization;


namespace qualelia.Client.GraphMan
{
    internal class XAxisPropertiesTab : System.Windows.Forms.UserControl, IViewPropertiesNode, IViewPreferencesNode
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTimeRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox ckFixed;
        private System.ComponentModel.IContainer components;

        private List<IViewPreferencesNode> nodes = new List<IViewPreferencesNode>();

        /// <summary>
        /// Set by LoadDatasource. When true, SaveDatasource writes the defaults whatever its
        /// argument is.
        /// </summary>
        bool bPreferences;
        /// <summary>
        /// The live axis being edited. It is null in preferences mode, and SaveDatasource replaces
        /// it when it applies the scrolling mode.
        /// </summary>
        private TimeAxis xAxis;
        private PrefTimeAxis prefAxis;
        /// <summary>
        /// The constructor always overwrites this initial value.
        /// </summary>
        bool isGraphMan = true;

        public XAxisPropertiesTab(bool isGraphMan)
        {
            InitializeComponent();
            this.isGraphMan = isGraphMan;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XAxisPropertiesTab));
            this.label1 = new System.Windows.Forms.Label();
            this.tbTimeRange = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ckFixed = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "";
            this.label1.AccessibleName = "";
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTimeRange
            // 
            this.tbTimeRange.AccessibleDescription = "";
            this.tbTimeRange.AccessibleName = "";
            resources.ApplyResources(this.tbTimeRange, "tbTimeRange");
            this.tbTimeRange.Name = "tbTimeRange";
            this.tbTimeRange.TabIndex = 1;
            this.tbTimeRange.Validating += new System.ComponentModel.CancelEventHandler(this.tbTimeRange_Validating);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "";
            this.label2.AccessibleName = "";
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // ckFixed
            // 
            this.ckFixed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckFixed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.ckFixed, "ckFixed");
            this.ckFixed.Name = "ckFixed";
            this.ckFixed.TabIndex = 3;
            // 
            // XAxisPropertiesTab
            // 
            this.AccessibleDescription = "";
            this.AccessibleName = "";
            this.Controls.Add(this.ckFixed);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbTimeRange);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Name = "XAxisPropertiesTab";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region IViewPropertiesNode implementation
        /// <summary>
        /// When bPreferences is true, datasource is not read at all.
        /// </summary>
        public void LoadDatasource(object datasource, bool bPreferences)
        {
            this.bPreferences = bPreferences;
            // The isGraphMan flag chooses which set of saved defaults this page edits.
            prefAxis = (isGraphMan ) ? Preferences.TimeAxis : Preferences.ScopeTimeAxis;

            if(bPreferences)
            {
                // "G3" keeps three significant digits, so 12.345 shows as "12.3" and 1500 shows as
                // "1.5E+03". The parse in SaveDatasource reads both forms back.
                tbTimeRange.Text = prefAxis.Seconds.ToString("G3");
                // The box is checked for a fixed axis, which is the inverse of Scrolling.
                ckFixed.Checked = prefAxis.Scrolling == false;
                xAxis = null;
            }
            else
            {
                xAxis = datasource as TimeAxis;
                // The span comes from the unzoomed scale, so a current zoom is not shown in the
                // box.
                tbTimeRange.Text = ((ScaleTime)xAxis.Unzoomed).RequestedSpan.TotalSeconds.ToString("G3");
                ckFixed.Checked = xAxis is FixedTimeAxis;
                // Hiding the check box leaves its Checked value in place, so SaveDatasource still
                // uses it to pick the mode.
                if (datasource is FixedTimeAxisScope) ckFixed.Visible = false;
            }
        }
    
        public void SaveDatasource(bool bApplyToPreferences)
        {
            // Clamps the entered span to 0.001 through 86400 seconds, so "0.0001" saves as 0.001
            // and "100000" as 86400.
            double secs = Math.Max(0.001, Math.Min(86400, double.Parse(tbTimeRange.Text)));
            // A checked box means a fixed axis, so scrolling is its inverse.
            bool scrolling = !ckFixed.Checked;

            // bApplyToPreferences lets a save from a live axis also update the saved defaults.
            if(bPreferences || bApplyToPreferences)
            {
                prefAxis.Seconds = secs;
                prefAxis.Scrolling = scrolling;
            }
            // xAxis is null on the preferences page, so only the saved defaults change there.
            if(xAxis != null && xAxis.manager != null)
            {
                // Real-time updates are suspended while span and mode change and resumed only
                // after both are applied.
                xAxis.manager.SuspendRealTime();
                xAxis.SetTimeRange(TimeSpan.FromSeconds(secs));
                // The returned axis replaces xAxis, so later saves act on the axis now in use.
                xAxis = TimeAxis.SetScrollingMode(xAxis, scrolling);
                xAxis.manager.ResumeRealTime();
            }
        }
        public string NodeName
        {
            get{return qualelia.Client.GraphMan.Properties.Resources.Recorder_XAxis;}
        }
    
        public Image NodeImage
        {
            // Uses the image at index 2 of the shared preferences image list.
            get{return Preferences.ImageList.Images[2];}
        }
    
        public System.Windows.Forms.Control PreferencesControl
        {
            get{return this;}
        }
        #endregion

        #region IViewPreferencesNode implementation
        public List<IViewPreferencesNode> Nodes
        {
            // Returns the list held in nodes. Nothing in this class adds to it.
            get{return nodes;}
        }
        #endregion

        #region event handlers
        private void tbTimeRange_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double sec;
            // The current culture is used, so the decimal separator follows the user's settings.
            bool success = double.TryParse(tbTimeRange.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out sec);
            if (success)
                success = (sec > 0);
            if (!success)
            {
                this.errorProvider1.SetError(tbTimeRange, qualelia.Client.GraphMan.Properties.Resources.TimeRangePositiveNumber);
                // Cancelling keeps focus in the box until the text parses and is greater than
                // zero.
                e.Cancel = true;
            }
            else
                this.errorProvider1.SetError(tbTimeRange, "");

        }
        #endregion
    }
}
