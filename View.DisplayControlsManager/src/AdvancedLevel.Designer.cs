using System;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Summary description for AdvancedLevel.
    /// </summary>
    [ControlPropertiesType ( typeof ( PreferencesDisplayControlAdvancedLevel ))]
	[ControlPropertiesTab   ( typeof ( AdvancedLevelPropertiesTab ))]
    [System.ComponentModel.DisplayName( "Control_AdvancedLevel" )]
    [Serializable]
	public class AdvancedLevel : qualelia.Client.DisplayControls.BaseControl
	{
		private System.ComponentModel.IContainer components = null;
        [NonSerialized]
        private PerpetuumSoft.Widgets.AdvancedLevel advancedLevel2; 

        public override void ApplyConfig ( PreferencesDisplayControl newConfig )
        {
            base.ApplyConfig ( newConfig );

            if ( Configuration != null )
            {
                var config = Configuration as PreferencesDisplayControlAdvancedLevel;
                if ( config != null && advancedLevel2 != null && this.parent != null && this.parent.config != null )
                {
                    this.advancedLevel2.BackColor = config.BackgroundColor;
                    this.advancedLevel2.BarIndent = config.BarIndent;
                    this.advancedLevel2.BarWidth = config.BarWidth ;
                    if ( config.ShowInnerBorder )
                    {
                        this.advancedLevel2.Bevel.InnerBorder = true;
                        this.advancedLevel2.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.ThreeDimentional;
                    }
                    else
                    {
                        this.advancedLevel2.Bevel.InnerBorder = false;
                        this.advancedLevel2.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
                    }
                    this.advancedLevel2.IndicatorWidth = config.IndicatorWidth;
                    this.advancedLevel2.TicksCount = config.DivisionCount;
                    this.advancedLevel2.TicksLenght = config.TicksLength;
                    this.advancedLevel2.TicksSubDivisionsCount = config.TicksPerDivision;
                    this.advancedLevel2.Orientation = config.Vertical ? PerpetuumSoft.Widgets.Orientation.Vertical : PerpetuumSoft.Widgets.Orientation.Horizontal;
                    this.advancedLevel2.ScaleColorMode = config.ScaleSections ? PerpetuumSoft.Widgets.ScaleColorMode.DoubleTransition : PerpetuumSoft.Widgets.ScaleColorMode.FixedColor;
                    this.advancedLevel2.ScaleColor = parent.config.AxisColor;
                    

                    if ( config.UseCustomLabels )
                    {
                        this.advancedLevel2.LabelsCount = config.Labels.Count;
                        string[] strList = new string[config.Labels.Count];
                        config.Labels.CopyTo(strList, 0);
                        this.advancedLevel2.Labels = strList;
                    }
                    else
                    {
                        this.advancedLevel2.LabelsCount = 2;
                        this.advancedLevel2.Labels = null;
                    }
                    PerformLayout();
                }
            }
            if ( parent != null && parent.config != null && advancedLevel2 != null )
                advancedLevel2.Font = parent.config.AxisFont;
        }

        public override event System.Windows.Forms.MouseEventHandler MouseClick
        {
            add
            {               
               this.advancedLevel2.MouseClick += value;
               base.MouseClick += value;
            }
            remove
            {
               this.advancedLevel2.MouseClick -= value;
               base.MouseClick -= value;
            }
        }

        public override event System.Windows.Forms.MouseEventHandler MouseDoubleClick
        {
            add
            {
               this.advancedLevel2.MouseDoubleClick += value;
               base.MouseDoubleClick += value;
            }
            remove
            {
               this.advancedLevel2.MouseDoubleClick -= value;
               base.MouseDoubleClick -= value;
            }
        }

        public override void ApplyLimits()
        {
            base.ApplyLimits();

            if ( advancedLevel2 != null )
            {
                if (advancedLevel2.Minimum != GetMinimum(1))
                {
                    advancedLevel2.Minimum = (int)GetMinimum(1);
                }

                if(advancedLevel2.Maximum != GetMaximum(1))
                {
                    advancedLevel2.Maximum = (int)GetMaximum(1);
                }

                if(advancedLevel2.WarningValue != GetWarningLevel(1))
                {
                    advancedLevel2.WarningValue = (int)GetWarningLevel(1);
                }
                if(advancedLevel2.DangerValue != GetDangerLevel(1))
                {
                    advancedLevel2.DangerValue = (int)GetDangerLevel(1);
                }
                if ( advancedLevel2.StartColor != NormalColor )
                    advancedLevel2.StartColor = NormalColor;
                if ( advancedLevel2.MiddleColor != WarningColor )
                    advancedLevel2.MiddleColor = advancedLevel2.WarningColor = WarningColor;
                if ( advancedLevel2.EndColor != DangerColor )
                    advancedLevel2.EndColor = advancedLevel2.DangerColor = DangerColor;
            }
        }

		public AdvancedLevel() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            
            Height = advancedLevel2.Height + Legend.Height;

			ApplyConfig ( Preferences.DisplayControlAdvancedLevel.Clone () );
        }
     
        public override void AdvanceTime(DateTime timeRef)
        {
            base.AdvanceTime(timeRef);
            
            lock (LockObject)
            {
                if (GetValueChannel(1) != null)
                {
                    qualelia.Client.Data.IChannelData timebase = GetValueChannel(1).Data;
                    if (timebase != null && !timebase.AvailableTimeRange.IsEmpty)
                    {
                        advancedLevel2.Value =
                            (int)Math.Round(timebase.GetValue(timebase.AvailableTimeRange.End - timebase.Timebase));
                        return;
                    }
                }

                advancedLevel2.Value = (int)GetMinimum(1);
            }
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
            this.advancedLevel2 = new PerpetuumSoft.Widgets.AdvancedLevel();
            this.SuspendLayout();
            // 
            // advancedLevel2
            // 
            this.advancedLevel2.BackColor = System.Drawing.Color.Tan;
            this.advancedLevel2.BarIndent = 12;
            this.advancedLevel2.BarWidth = 20;
            this.advancedLevel2.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
            this.advancedLevel2.DangerValue = 240;
            this.advancedLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedLevel2.Enabled = false;
            this.advancedLevel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advancedLevel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.advancedLevel2.IndicatorWidth = 25;
            this.advancedLevel2.Labels = new string[0];
            this.advancedLevel2.LabelsCount = 2;
            this.advancedLevel2.Location = new System.Drawing.Point(0, 23);
            this.advancedLevel2.Maximum = 255;
            this.advancedLevel2.Name = "advancedLevel2";
            this.advancedLevel2.Size = new System.Drawing.Size(183, 90);
            this.advancedLevel2.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
            this.advancedLevel2.TabIndex = 4;
            this.advancedLevel2.WarningColor = System.Drawing.Color.Yellow;
            this.advancedLevel2.WarningValue = 100;
            // 
            // AdvancedLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.advancedLevel2);
            this.Name = "AdvancedLevel";
            this.Size = new System.Drawing.Size(183, 191);
            this.Controls.SetChildIndex(this.advancedLevel2, 0);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
