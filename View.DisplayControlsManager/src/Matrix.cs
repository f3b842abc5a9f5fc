/*
 * Shows one value as text in a matrix display widget and colours it by comparing it with warning
 * and danger levels. The constructor builds the layout, hooks the widget's TextChanged handler,
 * applies the default matrix preferences and writes NaN as the first text. After that, AdvanceTime
 * writes each new value into the widget's Text. The handler parses that text back and picks the
 * colour, so formatting and parsing must use the same culture. ApplyConfig copies the scroll, font
 * and bevel settings onto the widget and writes its current text back.
 */
using PerpetuumSoft.Widgets;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;


namespace qualelia.Client.DisplayControls
{
    [DisplayName("Control_Matrix")]
    [ControlPropertiesType(typeof(PreferencesDisplayControlMatrix))]
    [ControlPropertiesTab(typeof(MatrixPropertiesTab))]
    public class Matrix : BaseControl
    {
        private System.ComponentModel.IContainer components;
        private PerpetuumSoft.Widgets.Matrix matrix1;

        /// <summary>
        /// Disposes the component container only when called from Dispose() and the container
        /// exists, then lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.matrix1 = new PerpetuumSoft.Widgets.Matrix();
            this.SuspendLayout();
            // 
            // Legend
            // 
            this.Legend.Size = new System.Drawing.Size(253, 20);
            // 
            // Statistics
            // 
            this.Statistics.Location = new System.Drawing.Point(0, 120);
            this.Statistics.Size = new System.Drawing.Size(253, 78);
            // 
            // matrix1
            // 
            this.matrix1.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
            this.matrix1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.matrix1.Location = new System.Drawing.Point(0, 20);
            this.matrix1.Name = "matrix1";
            this.matrix1.Size = new System.Drawing.Size(253, 100);
            this.matrix1.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
            this.matrix1.TabIndex = 3;
            // 
            // Matrix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.matrix1);
            this.Name = "Matrix";
            this.Size = new System.Drawing.Size(253, 198);
            this.Controls.SetChildIndex(this.Statistics, 0);
            this.Controls.SetChildIndex(this.Legend, 0);
            this.Controls.SetChildIndex(this.matrix1, 0);
            this.ResumeLayout(false);
        }

        #endregion

        public Matrix()
        {
            InitializeComponent();

            this.matrix1.TextChanged += new EventHandler(this.matrix1_TextChanged);
            // With the designer sizes this is 100 + 20 = 120. That is less than the designer's
            // 198, which also held the 78-pixel statistics area.
            this.Height = matrix1.Height + Legend.Height;

            ApplyConfig(Preferences.DisplayControlMatrix.Clone());

            PerformLayout();

            // NaN is formatted with the UI culture. The handler rejects NaN, so the colour stays
            // as it is until a real value arrives.
            matrix1.Text = float.NaN.ToString(CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// A value equal to a level falls into the lower band. With a warning level of 50 and a
        /// danger level of 80: 40 and 50 give NormalColor, 65 gives WarningColor and 90 gives
        /// DangerColor. Text that fails to parse, or parses to NaN, leaves the colour unchanged.
        /// </summary>
        private void matrix1_TextChanged(object sender, EventArgs e)
        {
            float v = float.NaN;
            if (float.TryParse(this.matrix1.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out v) && !float.IsNaN(v))
            {
                if (v <= GetWarningLevel(1U))
                    this.matrix1.ForeColor = NormalColor;
                else if (v <= GetDangerLevel(1U))
                    this.matrix1.ForeColor = WarningColor;
                else
                    this.matrix1.ForeColor = DangerColor;
            }
        }
        
        /// <summary>
        /// Each handler is added to both this control and the inner widget. The widget fills the
        /// client area, so clicks on it still reach subscribers. The sender is whichever control
        /// raised the event. Removal mirrors this so no handler stays on one side.
        /// </summary>
        public override event System.Windows.Forms.MouseEventHandler MouseClick
        {
            add
            {
                base.MouseClick += value;
                this.matrix1.MouseClick += value;
            }

            remove
            {
                base.MouseClick -= value;
                this.matrix1.MouseClick -= value;
            }
        }

        public override event MouseEventHandler MouseDoubleClick
        {
            add
            {
                base.MouseDoubleClick += value;
                this.matrix1.MouseDoubleClick += value;
            }

            remove
            {
                base.MouseDoubleClick -= value;
                this.matrix1.MouseDoubleClick -= value;
            }
        }

        /// <summary>
        /// Runs the base first, then reads Configuration. The widget is updated only while both
        /// Configuration and the widget are non-null.
        /// </summary>
        public override void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            base.ApplyConfig(newConfig);
            if (Configuration != null && matrix1 != null)
            {
                this.matrix1.BackColor = Configuration.BackgroundColor;
                PreferencesDisplayControlMatrix dispControl = Configuration as PreferencesDisplayControlMatrix;
                if (dispControl != null && matrix1 != null)
                {
                    this.matrix1.ScrollText = dispControl.ScrollText;
                    this.matrix1.ScrollInterval = dispControl.ScrollInterval;
                    this.matrix1.Font = dispControl.DigitFont;
                    
                    // The scroll style is stored as a string and compared with the enum names. Any
                    // other value, including null or empty, falls back to OscillatingScroll.
                    if (TextScrollStyle.RightToLeft.ToString() == dispControl.ScrollStyle)
                        this.matrix1.ScrollStyle = TextScrollStyle.RightToLeft;
                    else if (TextScrollStyle.LeftToRight.ToString() == dispControl.ScrollStyle)
                        this.matrix1.ScrollStyle = TextScrollStyle.LeftToRight;
                    else
                        this.matrix1.ScrollStyle = TextScrollStyle.OscillatingScroll;

                    // An inner border goes with a raised bevel. Without it the bevel returns to
                    // the flat style set in the designer.
                    if (dispControl.ShowInnerBorder)
                    {
                        this.matrix1.Bevel.InnerBorder = true;
                        this.matrix1.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Raised;
                    }
                    else
                    {
                        this.matrix1.Bevel.InnerBorder = false;
                        this.matrix1.Bevel.Style = PerpetuumSoft.Widgets.BevelStyle.Flat;
                    }

                    this.matrix1.Text = this.matrix1.Text;
                }
            }
        }

        public override void ApplyLimits()
        {
            base.ApplyLimits();
        }

        /// <summary>
        /// The value is read before base.AdvanceTime runs. It is written with the UI culture so the
        /// TextChanged handler can parse it back, for example "3,5" in a comma-decimal culture.
        /// Update then repaints the widget at once instead of waiting for the next paint cycle.
        /// </summary>
        public override void AdvanceTime(DateTime timeRef)
        {
            float value = GetValue(timeRef, 1U);
            base.AdvanceTime(timeRef);
            this.matrix1.Text = value.ToString(CultureInfo.CurrentUICulture);
            this.matrix1.Update();
        }
    }
}
