/*
 * Shows the value of data series 1 as a rolling odometer, recolouring the digits by warning and
 * danger levels. Mouse click handlers are attached to both the control and the inner odometer
 * widget. ApplyConfig copies odometer preferences (decimal colours, font, inner bevel) and the
 * general axis colour onto the widget. AdvanceTime reads the value at a time reference, scales it
 * by ten and pushes it to the widget, whose ValueChanged handler then picks the digit colour. A
 * string converter offers a fixed list of three scroll style names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Widgets;

namespace qualelia.Client.DisplayControls
{
    [ControlPropertiesTab(typeof(OdometerPropertiesTab))]
    [ControlPropertiesType(typeof(PreferencesDisplayControlOdometer))]
    [System.ComponentModel.DisplayName("Control_Odometer")]
    public class Odometer : BaseControl
    {
        /// <summary>
        /// Subscribing on both the base control and the docked widget lets a handler fire wherever
        /// the click lands; remove must mirror add or the widget keeps the handler.
        /// </summary>
        public override event MouseEventHandler MouseClick
        {
            add
            {
                base.MouseClick += value;
                odometer1.MouseClick += value;
            }
            remove
            {
                base.MouseClick -= value;
                odometer1.MouseClick -= value;
            }
        }

        public override event MouseEventHandler MouseDoubleClick
        {
            add
            {
                base.MouseDoubleClick += value;
                odometer1.MouseDoubleClick += value;
            }
            remove
            {
                base.MouseDoubleClick -= value;
                odometer1.MouseDoubleClick -= value;
            }
        }

        public override void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            base.ApplyConfig (newConfig);

            PreferencesDisplayControlOdometer odoConfig = Configuration as PreferencesDisplayControlOdometer;
            if (odoConfig != null && odometer1 != null)
            {
                odometer1.FirstDigitBackColor = odoConfig.DecimalBackColor;				
                odometer1.FirstDigitForeColor = odoConfig.DecimalForeColor;
                odometer1.Font = odoConfig.DigitFont;

                // Inner border and lowered bevel are switched together, and turning the border off
                // also resets the style to None, the designer default.
                if (odoConfig.ShowInnerBorder)
                {
                    odometer1.Bevel.InnerBorder = true;
                    odometer1.Bevel.Style = BevelStyle.Lowered;
                }
                else
                {
                    odometer1.Bevel.InnerBorder = false;
                    odometer1.Bevel.Style = BevelStyle.None;
                }
            }

            // apply settings from General config
            if (parent != null && parent.config != null && odometer1 != null)
            {
                // The general axis colour replaces the foreground only until the value next
                // changes, when ValueChanged sets a level colour.
                odometer1.ForeColor = parent.config.AxisColor;
            }
        }

        public override void ApplyLimits()
        {
            base.ApplyLimits();

            // check limits
            if (GetMinimum(1) < 0)  SetMinimum(1, 0);
            // After the minimum is raised to at least 0, a maximum below it becomes minimum plus
            // one: minimum 3 and maximum 2 give maximum 4.
            if (GetMaximum(1) < GetMinimum(1) ) SetMaximum(1, GetMinimum(1) + 1);

        }

        public Odometer()
        {
            InitializeComponent();
            
            odometer1.ValueChanged += new EventHandler(odometer1_ValueChanged);

            // Legend 20 plus widget 31 gives 51, so the statistics area placed at y 51 starts just
            // below the initial height.
            Height = odometer1.Height + this.Legend.Height;

            // A clone of the default preferences is applied rather than the shared object itself.
            ApplyConfig(Preferences.DisplayControlOdometer.Clone());

            PerformLayout();
        }

        private void odometer1_ValueChanged(object sender, EventArgs e)
        {
            Color newColor = NormalColor;
			float val = odometer1.Value;
            
            // The widget holds ten times the data value, so dividing by ten compares in data
            // units: 57 becomes 5.7, and with warning 5 and danger 8 this picks WarningColor; a
            // value equal to a level stays in the lower band.
            if (val/10.0f <= this.GetWarningLevel(1))
                newColor = NormalColor;
            else if (val/10.0f <= this.GetDangerLevel(1))
                newColor = WarningColor;
            else
                newColor = DangerColor;
			
            if (odometer1.ForeColor != newColor)
            {
                odometer1.ForeColor = newColor;
            }
        }


        public override void AdvanceTime(System.DateTime timeRef)
        {
            float axisValue = Single.NaN;
            base.AdvanceTime (timeRef);

            //get value
            axisValue = GetValue(timeRef, 1);

            // valid value
            if ( (!Single.IsNaN(axisValue))  && ((axisValue*10) >= 0))
            {
            	// Scaling by ten keeps one decimal place: 12.34 becomes 123.4. NaN or negative
            	// readings take the else branch, and Update repaints the widget immediately.
            	odometer1.Value = Math.Abs(axisValue*10);
				odometer1.Update();
            }
			else
			{
            	// The fallback shows the minimum, also scaled by ten; ApplyLimits keeps that
            	// minimum at 0 or above.
            	odometer1.Value = Math.Abs(GetMinimum(1)*10);
			}
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only when disposing is true.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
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
            this.odometer1 = new PerpetuumSoft.Widgets.Odometer();
            this.SuspendLayout();
            // 
            // Legend
            // 
            Legend.Size = new System.Drawing.Size(136
                , 20);
            // 
            // Statistics
            // 
            Statistics.Location = new System.Drawing.Point(0
                , 51);
            Statistics.Size = new System.Drawing.Size(136
                , 78);
            // 
            // odometer1
            // 
            this.odometer1.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.None;
            this.odometer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.odometer1.Font = new System.Drawing.Font("Arial Black"
                , 14.25F
                , System.Drawing.FontStyle.Regular
                , System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.odometer1.Location = new System.Drawing.Point(0
                , 20);
            this.odometer1.Name = "odometer1";
            this.odometer1.ShowGradient = true;
            this.odometer1.Size = new System.Drawing.Size(136
                , 31);
            this.odometer1.StringRegKey = "{REGISTRATION-KEY-PLACEHOLDER}";
            this.odometer1.TabIndex = 3;
            // 
            // Odometer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F
                , 13F);
            this.Controls.Add(this.odometer1);
            this.Name = "Odometer";
            this.Size = new System.Drawing.Size(136
                , 129);
            this.Controls.SetChildIndex(this.Statistics
                , 0);
            this.Controls.SetChildIndex(this.Legend
                , 0);
            this.Controls.SetChildIndex(this.odometer1
                , 0);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// ApplyConfig checks this for null because it exists only after InitializeComponent has
        /// run.
        /// </summary>
        private PerpetuumSoft.Widgets.Odometer odometer1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
	
	/// <summary>
	/// GetStandardValuesExclusive returning true limits the property to the three listed names, so
	/// the property grid shows them as a drop-down list.
	/// </summary>
	public class CustomScrollStyleConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)  { return true; }
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new string[] { "RightToLeft", "LeftToRight", "Reverse" });
        }
    }
}
