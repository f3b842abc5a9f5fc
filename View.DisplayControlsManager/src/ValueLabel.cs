/*
 * Shows one channel value as text in a label that fills the control, and colors that text by
 * warning and danger levels. The constructor builds the label, hooks its TextChanged, sizes the
 * control and applies a clone of the stored ValueLabel preferences. ApplyConfig copies the
 * background, border, font, alignment and static text onto the label. AdvanceTime then writes
 * either the current value or the static text. Each text change runs lbl_TextChanged, which parses
 * the shown text back into a number to pick the foreground color. Mouse click handlers are
 * attached to both the control and the label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DisplayControlsLocalization = qualelia.Client.DisplayControls.Properties.Resources;
using System.Globalization;
using System.Drawing;


namespace qualelia.Client.DisplayControls
{
    [System.ComponentModel.DisplayName("Control_ValueLabel")]
    [ControlPropertiesType(typeof(PreferencesDisplayControlValueLabel))]
    [ControlPropertiesTab(typeof(ValueLabelPropertiesTab))]

    public class ValueLabel : BaseControl
    {
        string staticText = string.Empty;
        private System.ComponentModel.IContainer components;
        private Label lbl;

        public ValueLabel()
        {
            InitializeComponent();
			// The handler is attached before ApplyConfig runs, so static text that ApplyConfig
			// writes also goes through the color logic.
			lbl.TextChanged += new EventHandler(lbl_TextChanged);
            // Sets the height to just the label plus the legend above it.
            Height = lbl.Height + Legend.Height;

            ApplyConfig(Preferences.DisplayControlValueLabel.Clone());
            ApplyLimits();
        }


		/// <summary>
		/// Picks the label color from the text just shown, parsed with the same culture AdvanceTime
		/// formats with. The levels are inclusive upper bounds: with warning 50 and danger 80, a
		/// value of 50 is normal, 60 is warning and 90 is danger. Text that does not parse, such as
		/// the dash or the static text, keeps NormalColor.
		/// </summary>
		private void lbl_TextChanged(object sender, EventArgs e)
		{
			System.Drawing.Color newColor = NormalColor;
			float val = float.NaN;
			if (this.GetValueChannel(1) == null)
			{
				newColor = Configuration.NormalColor;
			}
			else if (float.TryParse(lbl.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out val))
			{
				if (val <= this.GetWarningLevel(1))
					newColor = NormalColor;
				else if (val <= this.GetDangerLevel(1))
					newColor = WarningColor;
				else
					newColor = DangerColor;
			}
			// Skips the assignment when the color is unchanged.
			if (lbl.ForeColor != newColor)
				lbl.ForeColor = newColor;
		}

        public override void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            base.ApplyConfig(newConfig);
            // Either of these may still be null, so the whole block is skipped in that case.
            if (Configuration != null && lbl != null)
            {
                lbl.BackColor = Configuration.BackgroundColor;


                    PreferencesDisplayControlValueLabel customConfig = (PreferencesDisplayControlValueLabel)Configuration;
                    if (customConfig != null)
                    {
                        // Static text is only written here when no value channel exists; a bound
                        // label keeps its value.
                        bool noValueChannel = (this.GetValueChannel(1) == null);
                        if (noValueChannel)
                            lbl.Text = customConfig.StaticText;

                        // Kept even for a bound label, because AdvanceTime shows it whenever the
                        // value is NaN.
                        this.staticText = customConfig.StaticText;
                        lbl.BorderStyle = (customConfig.ShowInnerBorder ? BorderStyle.FixedSingle : BorderStyle.None);
                        lbl.Font = customConfig.TextFont;
                        try
                        {
                            // Parsed case-insensitively, so "middlecenter" gives MiddleCenter. An
                            // unknown or null name throws an ArgumentException, which is caught,
                            // and the previous alignment stays.
                            lbl.TextAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), customConfig.TextAlign, true);
                        }
                        catch (System.ArgumentException) { }

                        // Repaints at once so the new font, border and alignment show without
                        // waiting for the next invalidation.
                        lbl.Refresh();
                    }
                
            }

        }

        /// <summary>
        /// The label is docked to fill the control and so receives most clicks. Adding the handler
        /// to both means a subscriber sees clicks anywhere, and remove mirrors add so that
        /// unsubscribing detaches from both.
        /// </summary>
        public override event MouseEventHandler MouseClick
        {
            add
            {
                base.MouseClick += value;
                lbl.MouseClick += value;
            }
            remove
            {
                base.MouseClick -= value;
                lbl.MouseClick -= value;
            }
        }

        public override event MouseEventHandler MouseDoubleClick
        {
            add
            {
                base.MouseDoubleClick += value;
                lbl.MouseDoubleClick += value;
            }
            remove
            {
                base.MouseDoubleClick -= value;
                lbl.MouseDoubleClick -= value;
            }
        }

        public override void AdvanceTime(DateTime timeRef)
        {
            base.AdvanceTime(timeRef);
            if (lbl == null) return;
            // NaN means no value at this time, so the static text is shown. Numbers are formatted
            // with CurrentUICulture so lbl_TextChanged can parse them back.
            lbl.Text = float.IsNaN(GetValue(timeRef, 1)) ? staticText : GetValue(timeRef, 1).ToString(CultureInfo.CurrentUICulture);
            // Paints the new text right away instead of waiting for the message loop.
            lbl.Update();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        
        /// <summary>
        /// Builds the layout: the legend is 20 px high, the label fills the remaining area, and the
        /// statistics panel sits at y 44. The three SetChildIndex(…, 0) calls leave lbl at index 0,
        /// Legend at 1 and Statistics at 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl = new Label();
            this.SuspendLayout();
            this.Legend.Size = new System.Drawing.Size(168, 20);

            this.Statistics.Location = new System.Drawing.Point(0, 44);
            this.Statistics.Size = new System.Drawing.Size(168, 78);
            this.lbl.AutoEllipsis = true;
            this.lbl.BackColor = System.Drawing.SystemColors.Control;
            this.lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl.Location = new System.Drawing.Point(0, 20);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(168, 24);
            this.lbl.TabIndex = 4;
            this.lbl.Text = DisplayControlsLocalization.DashText;
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // ValueLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lbl);
            this.Name = "ValueLabel";
            this.Size = new System.Drawing.Size(168, 122);
            this.Controls.SetChildIndex(this.Statistics, 0);
            this.Controls.SetChildIndex(this.Legend, 0);
            this.Controls.SetChildIndex(this.lbl, 0);
            this.ResumeLayout(false);
        }
    }
}
