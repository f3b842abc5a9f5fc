/*
 * Shows one numeric value on a seven-segment LED widget hosted inside the base control, coloured
 * by warning and danger limits. ApplyConfig copies the display preferences onto the widget and
 * then rebuilds a numeric format string sized to the control width, which also happens on every
 * resize. AdvanceTime fetches the value for a time, rounds it to the configured decimals and
 * writes it as widget text. The TextChanged handler then parses that text back and recolours the
 * digits. Mouse click subscriptions go to both the control and the widget, so clicks on either
 * reach the same handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Widgets;
using System.Globalization;
using System.Text;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Het nummerieke displaytje.
    /// </summary>
    [ControlPropertiesTab(typeof(LcdMeterPropertiesTab))]
    [ControlPropertiesType(typeof(PreferencesDisplayControlDigitalMeter))]
    [DisplayName("Control_LCDMeter")]
    public class DigitalMeter : BaseControl
    {
        private DigitalLED digitalLED;
        /// <summary>
        /// Number of digits after the decimal point, taken from the preferences and used both for
        /// rounding and for sizing the format string.
        /// </summary>
        private int decimals;

        /// <summary>
        /// Event dat plaatsvindt wanneer er gedubbelklikt wordt op het DigitalMeter.
        /// Maakt PerpetuumSoft.Widgets.DigitalLED.MouseDoubleClick dubbele klikken mogelijk.
        /// </summary>
        public override event System.Windows.Forms.MouseEventHandler MouseDoubleClick
        {
            add
            {
                base.MouseDoubleClick += value;
                // The LED is docked to fill the control, so without this clicks on the digits
                // would not reach subscribers of the control's event.
                digitalLED.MouseDoubleClick += value;
            }
            remove
            {
                base.MouseDoubleClick -= value;
                digitalLED.MouseDoubleClick -= value;
            }
        }

        /// <summary>
        /// Event dat plaatsvindt wanneer er geklikt wordt op het DigitalMeter.
        /// Maakt PerpetuumSoft.Widgets.DigitalLED.MouseClick klikken mogelijk.
        /// </summary>
        public override event System.Windows.Forms.MouseEventHandler MouseClick
        {
            add
            {
                base.MouseClick += value;
                digitalLED.MouseClick += value;
            }
            remove
            {
                base.MouseClick -= value;
                digitalLED.MouseClick -= value;
            }
        }

        /// <summary>
        /// Past de object Preferences toe op deze instantie.
        /// </summary>
        /// <param name="newConfig">De te kopieren object Preferences.</param>
        public override void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            base.ApplyConfig(newConfig);

            // The cast below throws InvalidCastException if Configuration is any other preferences
            // type.
            if (Configuration != null && digitalLED != null)
            {
                digitalLED.BackColor = Configuration.BackgroundColor;

                // Cast the Preferences object.
                PreferencesDisplayControlDigitalMeter pref = (PreferencesDisplayControlDigitalMeter)Configuration;

                if (pref != null && digitalLED != null)
                {
                    digitalLED.Digits.DigitWidth = pref.DigitWidth;
                    digitalLED.Digits.DigitHeight = pref.DigitHeight;
                    digitalLED.Digits.DigitSpace = pref.DigitSpace;
                    digitalLED.Digits.SegmentSpace = pref.SegmentSpace;
                    digitalLED.Digits.SegmentThickness = pref.SegmentThickness;
                    digitalLED.Digits.ActiveColor = pref.ActiveColor;
                    digitalLED.Digits.InactiveColor = pref.InactiveColor;

                    if (pref.ShowInnerBorder)
                    {
                        this.digitalLED.Bevel.InnerBorder = true;
                        this.digitalLED.Bevel.Style = BevelStyle.Lowered;
                    }
                    else
                    {
                        this.digitalLED.Bevel.InnerBorder = false;
                        this.digitalLED.Bevel.Style = BevelStyle.None;
                    }

                    // Must be set before RecalculateDigits, which reads it to decide how many
                    // digits fit.
                    decimals = pref.Decimals;

                    RecalculateDigits();
                }
            }

            // Text colour and font follow the parent's axis settings rather than this control's
            // own preferences.
            if (parent != null && parent.config != null && digitalLED != null)
            {
                digitalLED.ForeColor = parent.config.AxisColor;
                digitalLED.Font = parent.config.AxisFont;
            }
        }

        /// <summary>
        /// Overrides the ApplyLimits method for the DigitalMeter.
        /// </summary>
        public override void ApplyLimits()
        {
            // Apply the relevant limits.
            base.ApplyLimits();            

        }

        /// <summary>
        /// Format passed to ToString in AdvanceTime; stays "G" until RecalculateDigits can fit at
        /// least two integer digits.
        /// </summary>
        private string fstring = "G";
        
        /// <summary>
        /// Een nieuwe Digitalmeter.
        /// </summary>
        public DigitalMeter()
            : base()
        {
            InitializeComponent();

            // Subscribed before ApplyConfig, whose RecalculateDigits call ends in AdvanceTime and
            // sets the text.
            this.digitalLED.TextChanged += new EventHandler(digitalLED_TextChanged);

            Height = digitalLED.Height + this.Legend.Height;

            ApplyConfig(Preferences.DisplayControlDigitalMeter.Clone());
            this.PerformLayout();
        }

        /// <summary>
        /// Parseable text is coloured by the limits. A value equal to a limit keeps the lower
        /// colour. Unparseable text, such as the dash shown before data arrives, and NaN (no data)
        /// leave the colour unchanged.
        /// </summary>
        void digitalLED_TextChanged(object sender, EventArgs e)
        {
            float value = float.NaN;
            if (float.TryParse(digitalLED.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out value) && !float.IsNaN(value))
            {
                // With warning level 50 and danger level 80: 50 stays normal, 60 turns to the
                // warning colour, 90 to the danger colour.
                if (value <= GetWarningLevel(1))
                {
                    this.digitalLED.Digits.ActiveColor = this.NormalColor;
                }
                else if (value <= GetDangerLevel(1))
                {
                    this.digitalLED.Digits.ActiveColor = this.WarningColor;
                }
                else
                {
                    this.digitalLED.Digits.ActiveColor = this.DangerColor;
                }
            }
        }

        /// <summary>
        /// Vernieuwt de weergegeven waarden.
        /// </summary>
        /// <param name="timeRef">De tijdscoordinaat van de opgevraagde waarden.</param>
        public override void AdvanceTime(DateTime timeRef)
        {
            float val = GetValue(timeRef, 1);

            base.AdvanceTime(timeRef);

            if (digitalLED == null)
                return;

            // The same culture is used for parsing in the TextChanged handler, so the separator
            // written here can be read back. With value 3.14159, decimals 2 and format
            // "000.00;-00.00" the text is "003.14". Math.Round throws ArgumentOutOfRangeException
            // for decimals below 0 or above 15.
            digitalLED.Text = Math.Round(val, decimals).ToString(fstring, CultureInfo.CurrentUICulture);
            
            // Invalidate followed by Update repaints at once instead of waiting for the message
            // loop.
            digitalLED.Invalidate();
            digitalLED.Update();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RecalculateDigits();
        }

        /// <summary>
        /// Fits the format to the width. The sums are integer divisions, so the digit count rounds
        /// down before Math.Ceiling sees it. With width 199, DigitSpace 5, DigitWidth 18,
        /// SegmentThickness 3, SegmentSpace 1 and 2 decimals, this gives (199-10-10-46)/23 = 5,
        /// which yields "00000.00;-0000.00". With 0 decimals it gives 189/23 = 8.
        /// </summary>
        private void RecalculateDigits()
        {
            StringBuilder s = new StringBuilder();

            int val = 0;
            // Digits actually shown after the point; it drops to 0 when the decimals would leave
            // fewer than two integer digits.
            int decrem = decimals;
            if (digitalLED == null)
                return;
            if (decimals > 0)
            {
                decrem = decimals;
                val = (int)Math.Ceiling( //afrondigen
                    (double)((Width - 2 * digitalLED.Digits.DigitSpace - //de rand rond de control nemen we weg
                    (digitalLED.Digits.DigitSpace + digitalLED.Digits.SegmentThickness + 2 * digitalLED.Digits.SegmentSpace) -  //de punt is eigenlijk een digit, dus weg ermee
                    (digitalLED.Digits.DigitSpace + digitalLED.Digits.DigitWidth) * decrem) /  //decim) digits voor de cijfers achter de komma
                    ((digitalLED.Digits.DigitSpace + digitalLED.Digits.DigitWidth))));
            }
            // A second try without decimals keeps as many integer digits as possible on narrow
            // controls.
            if (decimals == 0 || val < 2)  //behoud decimalen zo goede mogelijk
            {
                decrem = 0;
                val = (int)Math.Ceiling( //afrondigen
                    (double)((Width - 2 * digitalLED.Digits.DigitSpace) / //de rand rond de control nemen we weg
                    ((digitalLED.Digits.DigitSpace + digitalLED.Digits.DigitWidth))));
            }
            // If fewer than two digits fit even then, the general format is used and the text is
            // left unpadded.
            if (val < 2)
                fstring = "G";
            else
            {
                s.Append('0', val);
                if (decrem > 0)
                {
                    s.Append('.');
                    s.Append('0', decrem);
                }
                // The negative section has one integer digit less, so the minus sign takes one
                // digit slot and the width stays the same.
                s.Append(";-");
                s.Append('0', val - 1);
                if (decrem > 0)
                {
                    s.Append('.');
                    s.Append('0', decrem);
                }
                fstring = s.ToString();
            }
            AdvanceTime(LastLegendTime);//otherwise if paused, no refresh
        }

        /// <summary>
        /// The digit metrics set here (width 18, height 36, spacing 5) are defaults that
        /// ApplyConfig overwrites from the preferences.
        /// </summary>
        private void InitializeComponent()
        {
            this.digitalLED = new PerpetuumSoft.Widgets.DigitalLED();
            this.SuspendLayout();
            // 
            // digitalLED
            // 
            this.digitalLED.BackColor = System.Drawing.Color.White;
            this.digitalLED.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.None;
            this.digitalLED.Digits.ActiveColor = System.Drawing.Color.Sienna;
            this.digitalLED.Digits.AntiAlias = true;
            this.digitalLED.Digits.DigitHeight = 36;
            this.digitalLED.Digits.DigitSpace = 5;
            this.digitalLED.Digits.DigitWidth = 18;
            this.digitalLED.Digits.InactiveColor = System.Drawing.Color.Silver;
            this.digitalLED.Digits.SegmentThickness = 3;
            this.digitalLED.Dock = System.Windows.Forms.DockStyle.Fill;
            this.digitalLED.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.digitalLED.ForeColor = System.Drawing.Color.White;
            this.digitalLED.Location = new System.Drawing.Point(0, 23);
            this.digitalLED.Name = "digitalLED";
            this.digitalLED.Size = new System.Drawing.Size(199, 55);
            this.digitalLED.StringRegKey = "YOUR_REGISTRATION_KEY";
            this.digitalLED.TabIndex = 0;
            this.digitalLED.Text = Properties.Resources.DashText;
            // 
            // DigitalMeter
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.digitalLED);
            this.Name = "DigitalMeter";
            this.Size = new System.Drawing.Size(199, 156);
            this.Controls.SetChildIndex(this.digitalLED, 0);
            this.ResumeLayout(false);

        }
    }
}
