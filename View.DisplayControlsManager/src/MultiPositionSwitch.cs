/*
 * Turns a numeric channel reading into the position of a rotary multi-position switch widget.
 * ApplyConfig copies appearance settings to the widget and rebuilds the list of cases, keeping
 * only those whose thresholds rise in order. AdvanceTime reads channel 1 and picks the first kept
 * case whose threshold is at least the reading. Depending on casesValueMode, that threshold is
 * compared either with the raw value or with the reading's fraction of the channel's range.
 */
using System;
using System.Collections.Generic;

namespace qualelia.Client.DisplayControls
{
	/// <summary>
	/// Summary description for MultiPositionSwitch.
	/// </summary>
	[ControlPropertiesType ( typeof ( PreferencesDisplayControlMultiPositionSwitch ))]
	[ControlPropertiesTab   ( typeof ( MultiPositionSwitchPropertiesTab ))]
	[System.ComponentModel.DisplayName( "Control_MultiPositionSwitch" )]
    public class MultiPositionSwitch : qualelia.Client.DisplayControls.BaseControl
	{
		private System.ComponentModel.IContainer components = null;
        private PerpetuumSoft.Widgets.MultiPositionSwitch ctrlSwitch; 

        private int casesValueMode = 1; //if 0, compare values, if 1 compare percentage
        /// <summary>
        /// Rebuilt on every ApplyConfig. AdvanceTime walks it in its enumeration order and uses the
        /// index of the first match as the switch position.
        /// </summary>
        private Dictionary<string,float> currentCaseData = new Dictionary<string,float>(); //stores the current cases and their values to compare with

		public MultiPositionSwitch() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// The control's height is the switch widget's height plus the legend above it.
			Height = ctrlSwitch.Height + Legend.Height;

			ApplyConfig ( Preferences.DisplayControlMultiPositionSwitch.Clone () );
			PerformLayout();
		}

        #region Control specific code
        /// <summary>
        /// Handlers are attached to both the inner widget and the base control, so clicks on the
        /// widget area reach subscribers too.
        /// </summary>
        public override event System.Windows.Forms.MouseEventHandler MouseClick
        {
            add
            {               
                this.ctrlSwitch.MouseClick += value;
                base.MouseClick += value;
            }
            remove
            {
                this.ctrlSwitch.MouseClick -= value;
                base.MouseClick -= value;
            }
        }

        public override event System.Windows.Forms.MouseEventHandler MouseDoubleClick
        {
            add
            {
                this.ctrlSwitch.MouseDoubleClick += value;
                base.MouseDoubleClick += value;
            }
            remove
            {
                this.ctrlSwitch.MouseDoubleClick -= value;
                base.MouseDoubleClick -= value;
            }
        }

        public override void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            base.ApplyConfig(newConfig);

            if (Configuration != null)
            {
                PreferencesDisplayControlMultiPositionSwitch config = Configuration as PreferencesDisplayControlMultiPositionSwitch;
                if (config != null && this.ctrlSwitch != null)
                {
                    this.ctrlSwitch.BackColor = config.BackgroundColor;
                    if (config.ShowInnerBorder)
                    {
                        this.ctrlSwitch.Bevel.InnerBorder = true;
                        this.ctrlSwitch.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.ThreeDimentional;
                    }
                    else
                    {
                        this.ctrlSwitch.Bevel.InnerBorder = false;
                        this.ctrlSwitch.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
                    }

                    this.ctrlSwitch.PointerRadius = config.PointerRadius;
                    this.ctrlSwitch.DialRadius = config.DialRadius;
                    this.ctrlSwitch.TotalAngle = config.TotalAngle;
                    this.ctrlSwitch.DialColor = config.DialColor;
                    this.ctrlSwitch.PointerColor = config.PointerColor;
                    this.casesValueMode = config.CasesValueMode;
                    // Starts from an empty set each time so cases from an earlier configuration do
                    // not linger.
                    currentCaseData = new Dictionary<string, float>();
                    List<string> orderedKeys = new List<string>();

                    //keep only cases whose values are ascending
                    float maxValue = float.MinValue;
                    // A case is kept only if its value is above every value kept so far, and NaN
                    // values are dropped. For example, A=5, B=3, C=8 keeps A and C and skips B.
                    foreach (string key in config.Cases.Keys)
                    {
                        if (!float.IsNaN((float)config.Cases[key]))
                        {
                            if ((float)config.Cases[key] > maxValue)
                            {
                                currentCaseData.Add(key, (float)config.Cases[key]);
                                orderedKeys.Add(key);
                                maxValue = (float)config.Cases[key];
                            }
                        }
                    }

                    this.ctrlSwitch.Minimum = 0;
                    // The switch runs from 0 to the last kept case's index, so with no cases
                    // Maximum becomes -1.
                    this.ctrlSwitch.Maximum = currentCaseData.Count - 1;
                    this.ctrlSwitch.Cases = orderedKeys.ToArray();

                    PerformLayout();
                }
            }

            if (parent != null && parent.config != null && this.ctrlSwitch != null)
                    ctrlSwitch.Font = parent.config.AxisFont;
        }

        /// <summary>
        /// Nothing is pushed to the widget here, because its range comes from the case count set in
        /// ApplyConfig.
        /// </summary>
        public override void ApplyLimits()
        {
            base.ApplyLimits();
            
        }

        public override void AdvanceTime(DateTime timeRef)
        {
            base.AdvanceTime(timeRef);
            if (ctrlSwitch == null)
                return;
            
            float value = GetValue(timeRef, 1);
            // A missing reading parks the switch at position 0.
            if (float.IsNaN(value))
            {
                ctrlSwitch.Value = 0;
                return;
            }
            
            bool caseSet = false;
            //switch on value or percentage
            int count = 0;
            // Used only in mode 1. In mode 0 the raw value is compared instead.
            float calcValue = float.MinValue;
            // The formula reduces to (value - min) / (max - min), a fraction of the range. With
            // min 0, max 200 and value 50, it gives 100 - 75 = 25, and 25 / 100 = 0.25, so case
            // thresholds in this mode are fractions rather than percentages.
            if(casesValueMode == 1) //comparison based on percentaged
            {
                //first calc percentage from lower limit
                calcValue = (100 - ((GetMaximum(1) - value) / (GetMaximum(1) - GetMinimum(1)) * 100)) / 100;
            }

            // Thresholds are inclusive. With mode 0, cases 10, 20 and 30, and value 15, the second
            // case matches, so Value becomes 1.
            foreach( string key in currentCaseData.Keys)
            {
                if (casesValueMode == 0 && value <= currentCaseData[key])
                {
                    caseSet = true;
                    ctrlSwitch.Value = count;
                    break;
                }
                else if(casesValueMode == 1 && calcValue <= currentCaseData[key])
                {
                    caseSet = true;
                    ctrlSwitch.Value = count;
                    break;
                }
                count++;
            }

            // Readings above every threshold, and modes other than 0 or 1, also fall back to
            // position 0.
            if(!caseSet)
                ctrlSwitch.Value = 0;

            // Update makes the widget repaint now instead of waiting for the next paint cycle.
            this.ctrlSwitch.Update();
        }
        #endregion 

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
            this.ctrlSwitch = new PerpetuumSoft.Widgets.MultiPositionSwitch();
            this.SuspendLayout();
            // 
            // Legend
            // 
            this.Legend.Size = new System.Drawing.Size(173, 20);
            // 
            // Statistics
            // 
            this.Statistics.Location = new System.Drawing.Point(0, 145);
            this.Statistics.Size = new System.Drawing.Size(173, 78);
            // 
            // ctrlSwitch
            // 
            this.ctrlSwitch.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlSwitch.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
            this.ctrlSwitch.Cases = new string[0];
            this.ctrlSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSwitch.Enabled = false;
            this.ctrlSwitch.Location = new System.Drawing.Point(0, 20);
            this.ctrlSwitch.Name = "ctrlSwitch";
            this.ctrlSwitch.Size = new System.Drawing.Size(173, 125);
            this.ctrlSwitch.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
            this.ctrlSwitch.TabIndex = 3;
            this.ctrlSwitch.TotalAngle = 300;
            // 
            // MultiPositionSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ctrlSwitch);
            this.Name = "MultiPositionSwitch";
            this.Size = new System.Drawing.Size(173, 223);
            this.Controls.SetChildIndex(this.Statistics, 0);
            this.Controls.SetChildIndex(this.Legend, 0);
            this.Controls.SetChildIndex(this.ctrlSwitch, 0);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
