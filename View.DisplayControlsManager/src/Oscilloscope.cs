/*
 * A two-ray oscilloscope display control that wraps the widget library's Oscilloscope inside
 * BaseControl, next to its Statistics and Legend. The constructor registers channel 2 for the
 * second ray, sizes the control and applies the default oscilloscope preferences. On each
 * AdvanceTime, channels 1 and 2 are sampled, each ray is colored by its warning and danger levels,
 * and the rays are moved to the values truncated to integers. ApplyLimits stretches the widget
 * range to cover both channels. ApplyConfig copies the border, grid and initial ray colors from
 * preferences.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Widgets;
using qualelia.Client.DisplayControls.Properties;
using qualelia.Client.View;

namespace qualelia.Client.DisplayControls
{
	[ControlPropertiesTab(typeof(OscilloscopePropertiesTab))]
	[ControlPropertiesType(typeof(PreferencesDisplayControlOscilloscope))]
	[DisplayName("Control_Oscilloscope")]
	public class Oscilloscope : BaseControl
	{
		private PerpetuumSoft.Widgets.Oscilloscope oscilloscope1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
			this.oscilloscope1 = new PerpetuumSoft.Widgets.Oscilloscope();
			this.SuspendLayout();
			// 
			// oscilloscope1
			// 
			this.oscilloscope1.BackColor = System.Drawing.Color.Black;
			this.oscilloscope1.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
			this.oscilloscope1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.oscilloscope1.EnableSecondRay = true;
			this.oscilloscope1.ForeColor = System.Drawing.Color.Green;
			this.oscilloscope1.Location = new System.Drawing.Point(0, 71);
			this.oscilloscope1.Name = "oscilloscope1";
			this.oscilloscope1.Size = new System.Drawing.Size(359, 80);
			this.oscilloscope1.StringRegKey = "{WIDGETS_REGISTRATION_KEY}";
			this.oscilloscope1.TabIndex = 3;
			// 
			// Oscilloscope
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.oscilloscope1);
			this.Name = "Oscilloscope";
			this.Controls.SetChildIndex(this.Statistics, 0);
			this.Controls.SetChildIndex(this.Legend, 0);
			this.Controls.SetChildIndex(this.oscilloscope1, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The handler is attached to both this control and the inner widget, because the widget
		/// docks to fill the control and would otherwise take the clicks itself.
		/// </summary>
		public override event MouseEventHandler MouseClick
		{
			add
			{
				base.MouseClick += value;
				oscilloscope1.MouseClick += value;
			}
			remove
			{
				// Mirrors add, so the handler is detached from both controls.
				base.MouseClick -= value; oscilloscope1.MouseClick -= value;
			}
		}

		public override event MouseEventHandler MouseDoubleClick
		{
			add
			{
				base.MouseDoubleClick += value;
				oscilloscope1.MouseDoubleClick += value;
			}
			remove
			{
				base.MouseDoubleClick -= value; oscilloscope1.MouseDoubleClick -= value;
			}
		}

		public override void ApplyConfig(PreferencesDisplayControl newConfig)
		{
			base.ApplyConfig(newConfig);
			// Only the base configuration is applied until a configuration, the widget and the
			// parent's config all exist, because the ray colors are read from parent.config.
			if (Configuration != null && oscilloscope1 != null && parent != null && parent.config != null)
			{
				oscilloscope1.BackColor = Configuration.BackgroundColor;
				PreferencesDisplayControlOscilloscope p = Configuration as PreferencesDisplayControlOscilloscope;
				if (p != null && oscilloscope1 != null)
				{
					if (p.ShowInnerBorder)
					{
						oscilloscope1.Bevel.InnerBorder = true;
						oscilloscope1.Bevel.Style = BevelStyle.Etched;
					}
					else
					{
						oscilloscope1.Bevel.InnerBorder = false;
						oscilloscope1.Bevel.Style = BevelStyle.Flat;
					}
					oscilloscope1.GridStepX = p.GridStepX;
					oscilloscope1.GridStepY = p.GridStepY;
					// Both rays start in the axis color, and AdvanceTime later replaces that with
					// the normal, warning or danger color.
					oscilloscope1.RayColor1 = parent.config.AxisColor;
					oscilloscope1.RayColor2 = parent.config.AxisColor;
				}

			}
		}

		public override void ApplyLimits()
		{
			if (oscilloscope1 != null)
			{
				// The range covers both channels. For example, channel 1 spanning 0..100 and
				// channel 2 spanning -20..50 gives -20..100. The int casts truncate toward zero,
				// so 99.7 becomes 99.
				float minimum = Math.Min(GetMinimum(1), GetMinimum(2));
				float maximum = Math.Max(GetMaximum(1), GetMaximum(2));
				if (oscilloscope1.Minimum != (int)minimum)
					oscilloscope1.Minimum = (int)minimum;
				if (oscilloscope1.Maximum != (int)maximum)
					oscilloscope1.Maximum = (int)maximum;
			}
		}


		public Oscilloscope()
		{
			InitializeComponent();
			// Channel 2 feeds the second ray; replacing an existing entry keeps exactly one
			// ChannelData under key 2.
			ChannelData cdSecondRay = new ChannelData(2,this);
		    if (Channels.ContainsKey(2))
		        Channels[2] = cdSecondRay;
		    else
		        Channels.Add(2, cdSecondRay);
			// Starts at the widget height plus the legend height.
			Height = oscilloscope1.Height + Legend.Height;
			ApplyConfig(Preferences.DisplayControlOscilloscope.Clone() as PreferencesDisplayControlOscilloscope);
			this.PerformLayout();
		}

		public override void AdvanceTime(DateTime timeRef)
		{
			base.AdvanceTime(timeRef);
			if (oscilloscope1 == null) return;
			// NaN marks a ray that has no usable value on this tick.
			float x = float.NaN, y = float.NaN;
			if( GetValueChannel(1) != null )
			{
				float f = GetValue(timeRef, 1);
				if (!(float.IsNaN(f)))
				{
					Color color = NormalColor;
					// A value at or below the warning level is normal, one above it up to the
					// danger level is a warning, and anything higher is danger. For example, with
					// warning 70 and danger 90: 70 is normal, 85 is a warning and 91 is danger.
					if (f <= GetWarningLevel(1))
						color = NormalColor;
					else if (f <= GetDangerLevel(1))
						color = WarningColor;
					else color = DangerColor;
					// The color is assigned only when it changes.
					if (oscilloscope1.RayColor1 != color)
						oscilloscope1.RayColor1 = color;
					x = f;
				}
			}
			if( GetValueChannel(2) != null )
			{
				float f = GetValue(timeRef, 2);
				if (!(float.IsNaN(f)))
				{
					Color color = NormalColor;
					if (f <= GetWarningLevel(2))
						color = NormalColor;
					else if (f <= GetDangerLevel(2))
						color = WarningColor;
					else color = DangerColor;
					if (oscilloscope1.RayColor2 != color)
						oscilloscope1.RayColor2 = color;
					y = f;
				}
			}
			// If neither ray has a value, the rays are not moved and no repaint is requested.
			if(!float.IsNaN(x) && !float.IsNaN(y))
			{
				oscilloscope1.MoveRays((int)x,(int)y);
				oscilloscope1.Update();
			}
			else if(!float.IsNaN(x))
			{
				oscilloscope1.MoveRays((int)x);
				oscilloscope1.Update();
			}
			else if(!float.IsNaN(y))
			{
				// When only the second channel has a value, the first ray is moved to 0.
				oscilloscope1.MoveRays(0,(int)y);
				oscilloscope1.Update();
			}

		}
	}
}
