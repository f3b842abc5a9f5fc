/*
 * Keeps running statistics for one channel of a control and shows them on a dashboard gauge. Each
 * UpdateData call takes the statistic channel from the control's configuration and resets min, max
 * and average when that channel changes. It then reads the samples from the last read time up to
 * the reference time. Minimum and maximum widen over every read since the reset, while the average
 * covers at most the 10000 latest non-NaN samples. UpdateDisplay then writes these values to a
 * scale and a slider found by name in the chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using qualelia.Client.Data;

namespace qualelia.Client.DisplayControls
{
    public class DisplayStatsControl : UserControl
    {
        /// <summary>
        /// Forwards subscriptions to the base control's MouseClick, so handlers attached here
        /// behave exactly as on the base event.
        /// </summary>
        public event MouseEventHandler MouseClick
        {
            add
            {
                base.MouseClick += value;
            }
            remove
            {
                base.MouseClick -= value;
            }
        }


        /// <summary>
        /// Supplies the configuration and channel; while it is null, UpdateData clears the channel
        /// and the display is left unchanged.
        /// </summary>
        internal BaseControl ctrl;

        /// <summary>
        /// Start of the next read window in ticks; it begins at construction time and then advances
        /// to each window's end, and a channel change does not reset it.
        /// </summary>
        private long lastTime = DateTime.Now.Ticks;
        /// <summary>
        /// NaN means no value yet, so the first read always replaces it.
        /// </summary>
        private float min = float.NaN;
        private float max = float.NaN;
        private float avg = float.NaN;
        private Object lockobj = new Object();

        /// <summary>
        /// Sliding window of samples for the average, trimmed to 10000 entries.
        /// </summary>
        private List<float> average_data = new List<float>(10000);

        private Scale scale;
        private Slider sliderAvg;

        private ChannelRef channel;

        public DisplayStatsControl()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            // UpdateDisplay skips either gauge part if the lookup yields null.
            scale = (Scale)this.dashboardViewer1.Chart.Instrument.GetByName("Scale1");
            sliderAvg = (Slider)this.dashboardViewer1.Chart.Instrument.GetByName("SliderAvg");
        }

        public void UpdateData(DateTime timeRef)
        {
            // Statistics reset only when the new channel is non-null.
            if (ctrl != null && ctrl.Configuration != null && ctrl.GetValueChannel(ctrl.Configuration.ChannelIndexStatistic) != channel)
            {
                channel = ctrl.GetValueChannel(ctrl.Configuration.ChannelIndexStatistic);

                if (channel != null)
                {
                    min = float.NaN;
                    max = float.NaN;
                    avg = float.NaN;
                    average_data = new List<float>(10000);
                }
            }
            else if (ctrl == null || ctrl.Configuration == null)
            {
                channel = null;
            }

            if (channel != null)
            {
                IChannelData data = channel.Data;

                if (data != null)
                {
                    lock (lockobj)
                    {
                        // Stops one timebase short of both limits; with End 1000, Timebase 10 and
                        // timeRef at 900 ticks, endTime is min(990, 890) = 890.
                        long endTime = Math.Min(data.AvailableTimeRange.End - data.Timebase, timeRef.Ticks - data.Timebase);
                        TimeRange timeRange = new TimeRange(lastTime, endTime);

                        // Read takes the range by reference, and GetMinMax gets the range as Read
                        // leaves it.
                        IChannelDataIterator iter = data.Read(ref timeRange);

                        // X holds the window's minimum and Y its maximum.
                        PointF mm = channel.GetMinMax(timeRange, false);
                        lastTime = endTime;

                        if (float.IsNaN(min) || mm.X < min)
                        {
                            min = mm.X;
                        }

                        if (float.IsNaN(max) || mm.Y > max)
                        {
                            max = mm.Y;
                        }

                        if (iter != null)
                        {
                            // The first Next moves onto the first sample before IsEob is checked.
                            iter.Next();
                            while (!iter.IsEob())
                            {
                                if (average_data.Count >= 10000)
                                {
                                    // At 10000 entries this keeps the newest 9999, so the next add
                                    // brings the count back to 10000.
                                    average_data.RemoveRange(0, average_data.Count - 9999);
                                }
                                if (!float.IsNaN(iter.CurrentValue))
                                {
                                    average_data.Add(iter.CurrentValue);
                                }
                                iter.Next();
                            }
                        }

                        IEnumerator<float> enu = average_data.GetEnumerator();
                        float sum = 0;
                        while (enu.MoveNext())
                        {
                            sum += enu.Current;
                        }
                        // An empty window gives 0 / 0, which is NaN.
                        avg = sum / average_data.Count;
                    }
                }
            }

            // Runs even when no data was read, so the gauge shows the last values.
            UpdateDisplay();
        }


        private void UpdateDisplay()
        {
            if (channel == null)
            {
                return;
            }

            if (scale != null)
            {
                scale.Minimum = min;
                scale.Maximum = max;
            }

            if (sliderAvg != null)
            {
                sliderAvg.Value = avg;
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayStatsControl));
            this.dashboardViewer1 = new PerpetuumSoft.Charts.Windows.Forms.DashboardViewer();
            this.SuspendLayout();
            // 
            // dashboardViewer1
            // 
            this.dashboardViewer1.ChartStream = resources.GetString("dashboardViewer1.ChartStream");
            this.dashboardViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer1.Location = new System.Drawing.Point(0, 0);
            this.dashboardViewer1.Name = "dashboardViewer1";
            this.dashboardViewer1.Size = new System.Drawing.Size(317, 110);
            this.dashboardViewer1.StringRegKey = "{LICENSE-KEY-PLACEHOLDER}";
            this.dashboardViewer1.TabIndex = 0;
            this.dashboardViewer1.ToolBarVisible = false;
            // 
            // DisplayStatsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.dashboardViewer1);
            this.Name = "DisplayStatsControl";
            this.Size = new System.Drawing.Size(317, 110);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Hosts the chart that holds Scale1 and SliderAvg; InitializeComponent creates it, so the
        /// constructor looks them up only after that call.
        /// </summary>
        private PerpetuumSoft.Charts.Windows.Forms.DashboardViewer dashboardViewer1;
        #endregion
    }
}
