/*
 * Shows channel 1 on a sliding gauge widget and recolours its foreground by alarm level. The
 * constructor builds the widget, hooks its ValueChanged event, sizes the control, then applies the
 * default configuration and the limits. ApplyConfig copies border, gradient and axis colours,
 * ApplyLimits copies the channel's range, and AdvanceTime pushes each new rounded reading. The
 * ValueChanged handler then picks the normal, warning or danger colour for the new value.
 */
using System;

namespace qualelia.Client.DisplayControls
{
	/// <summary>
	/// Summary description for SlidingGauge.
	/// </summary>
    [ControlPropertiesType(typeof(PreferencesDisplayControlSlidingGauge)),
     ControlPropertiesTab(typeof(SlidingGaugePropertiesTab)),
     System.ComponentModel.DisplayName("Control_SlidingGauge")]

	public class SlidingGauge : qualelia.Client.DisplayControls.BaseControl
	{
		private System.ComponentModel.IContainer components = null;
        private PerpetuumSoft.Widgets.SlidingGauge slidingGauge2; 

		public SlidingGauge() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Subscribed before ApplyLimits and the first AdvanceTime, so any value change from
            // then on recolours the pointer text.
            slidingGauge2.ValueChanged += new System.EventHandler(slidingGauge2_ValueChanged);

			Height = slidingGauge2.Height + Legend.Height;

			ApplyConfig ( Preferences.DisplayControlSlidingGauge.Clone () );
            ApplyLimits();
		}

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.slidingGauge2 = new PerpetuumSoft.Widgets.SlidingGauge();
            this.SuspendLayout();
            // 
            // Legend
            // 
            this.Legend.Size = new System.Drawing.Size(172, 60);
            // 
            // Statistics
            // 
            this.Statistics.Location = new System.Drawing.Point(0, 129);
            this.Statistics.Size = new System.Drawing.Size(172, 78);
            // 
            // slidingGauge2
            // 
            this.slidingGauge2.BackColor = System.Drawing.SystemColors.Control;
            this.slidingGauge2.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
            this.slidingGauge2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slidingGauge2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.slidingGauge2.Location = new System.Drawing.Point(0, 60);
            this.slidingGauge2.Minimum = -100;
            this.slidingGauge2.Name = "slidingGauge2";
            this.slidingGauge2.ShowGradient = true;
            this.slidingGauge2.Size = new System.Drawing.Size(172, 69);
            this.slidingGauge2.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
            this.slidingGauge2.TabIndex = 4;
            // 
            // SlidingGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.slidingGauge2);
            this.Name = "SlidingGauge";
            this.Size = new System.Drawing.Size(172, 207);
            this.Controls.SetChildIndex(this.Statistics, 0);
            this.Controls.SetChildIndex(this.Legend, 0);
            this.Controls.SetChildIndex(this.slidingGauge2, 0);
            this.ResumeLayout(false);

        }
		#endregion

        public override event System.Windows.Forms.MouseEventHandler MouseClick
        {
            add
            {
                this.slidingGauge2.MouseClick += value;
                base.MouseClick += value;
            }
            remove
            {
                this.slidingGauge2.MouseClick -= value;
                base.MouseClick -= value;
            }
        }

        public override event System.Windows.Forms.MouseEventHandler MouseDoubleClick
        {
            add
            {
                this.slidingGauge2.MouseDoubleClick += value;
                base.MouseDoubleClick += value;
            }
            remove
            {
                this.slidingGauge2.MouseDoubleClick -= value;
                base.MouseDoubleClick -= value;
            }
        }

        public override void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            base.ApplyConfig(newConfig);

            // PointerColor reads the parent's axis colour, so these settings wait until a parent
            // configuration exists.
            if (Configuration != null && slidingGauge2 != null && parent != null && parent.config != null)
            {
                this.slidingGauge2.BackColor = Configuration.BackgroundColor;
                // This cast throws if Configuration is some other preferences type.
                PreferencesDisplayControlSlidingGauge config = (PreferencesDisplayControlSlidingGauge)Configuration;
                if (config != null && this.slidingGauge2 != null)
                {
                    this.slidingGauge2.ShowGradient = config.ShowGradient;
                    this.slidingGauge2.PointerColor = this.parent.config.AxisColor;
                    if (config.ShowInnerBorder)
                    {
                        this.slidingGauge2.Bevel.InnerBorder = true;
                        this.slidingGauge2.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.ThreeDimentional;
                    }
                    else
                    {
                        this.slidingGauge2.Bevel.InnerBorder = false;
                        this.slidingGauge2.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
                    }
                }
            }
            // Font and foreground follow the parent's axis settings even without a control
            // configuration. ForeColor is later replaced by the alarm colour in the ValueChanged
            // handler.
            if (parent != null && parent.config != null && slidingGauge2 != null)
            {
                this.slidingGauge2.ForeColor = this.parent.config.AxisColor;
                this.slidingGauge2.Font = this.parent.config.AxisFont;
            }
        }

        public override void ApplyLimits()
        {
            base.ApplyLimits();

            if (this.slidingGauge2 != null)
            {
                // Each limit is set only when it differs. The int cast truncates toward zero, so
                // 99.9 becomes 99.
                if (slidingGauge2.Minimum != GetMinimum(1))
                {
                    slidingGauge2.Minimum = (int)GetMinimum(1);
                }

                if (slidingGauge2.Maximum != GetMaximum(1))
                {
                    slidingGauge2.Maximum = (int)GetMaximum(1);
                }
            }
        }

        private void slidingGauge2_ValueChanged(object sender, System.EventArgs e)
        {
            System.Drawing.Color col = NormalColor;

            float val = (float)slidingGauge2.Value;
            // Both thresholds are inclusive. With warning 100 and danger 200, a value of 100 stays
            // normal, 150 is a warning and 201 is danger.
            if (val <= GetWarningLevel(1))
            {
                col = NormalColor;
            }
            else if (val <= GetDangerLevel(1))
            {
                col = WarningColor;
            }
            else
            {
                col = DangerColor;
            }

            // The property is assigned only when the colour actually changes.
            if (slidingGauge2.ForeColor != col)
                slidingGauge2.ForeColor = col;
        }

        public override void AdvanceTime(System.DateTime timeRef)
        {
            float Value = float.NaN;

            base.AdvanceTime(timeRef);

            Value = GetValue(timeRef, 1);
            if (!float.IsNaN(Value))
            {
                // The decimal overload of Math.Round rounds halves to even, so 2.5 shows as 2 and
                // 3.5 shows as 4.
                this.slidingGauge2.Value = (int)Math.Round((decimal)Value);
                this.slidingGauge2.Update();
            }
            else
            {
                // A missing reading drops the gauge to the channel minimum and does not force a
                // repaint.
                this.slidingGauge2.Value = (int)GetMinimum(1);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Redraws the gauge at its new size.
            if (slidingGauge2 != null)
                slidingGauge2.Refresh();
        }
    }
}
