/*
 * Shows a legend of up to three rows (value, minimum, maximum) for the channel that
 * ctrl.Configuration.ChannelIndexLegend selects on a BaseControl. The owner sets ctrl and then
 * calls UpdateLegend with a reference time. That call shows or hides the minimum and maximum rows
 * from the configuration, fills each row's text through GetLegendText, marks rows that are not
 * valid with an error image and resizes the legend to fit the visible rows. Dropping a channel on
 * a row assigns it to that row's role. The text labels use their own paint handler to draw an
 * ellipsized text with the error image at the right edge.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Globalization;
using qualelia.Client.Data;
using qualelia.Client.View;
using qualelia.Utility;

namespace qualelia.Client.DisplayControls
{
	/// <summary>
	/// Defines the properties of a legend in a digital display control
	/// </summary>
	public partial class DisplayControlLegend : UserControl
	{
        /// <summary>
        /// The display control whose configuration and channels this legend shows; it is set from
        /// outside this class. While it or its Configuration is null, UpdateLegend returns at once
        /// and drops are ignored.
        /// </summary>
        internal BaseControl ctrl;
        /// <summary>
        /// One tooltip per text label, filled on hover with the label's current text so names cut
        /// short by the ellipsis can be read in full.
        /// </summary>
        private ToolTip tpSignal;
        private ToolTip tpMaximum;
        private ToolTip tpMinimum;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public DisplayControlLegend()
        {
            InitializeComponent();

            // Avoids flicker, because the label texts are rewritten on every legend update.
            this.DoubleBuffered = true;

            //tooltip for signals, showing complete names of signals which are cut short
            tpSignal = new ToolTip();
            tpMaximum = new ToolTip();
            tpMinimum = new ToolTip();
		}
		#endregion

		#region Public Methods

        /// <summary>
        /// Gets the text to be shown for a legend line
        /// </summary>
        /// <param name="sig"></param>
        /// <param name="timeRef"></param>
        /// <param name="valid"></param>
        /// <returns></returns>
        private string GetLegendText(string sig, DateTime timeRef, out bool valid)
        {
            // valueString stays "?" for the Value row; for the Minimum and Maximum rows it is
            // replaced by the configured limit.
            ChannelRef chRef = null;
            string valueString = "?";
            if (ctrl != null && ctrl.Configuration != null)
            {
                uint chIndex = ctrl.Configuration.ChannelIndexLegend;
                // Only these three exact strings select a channel; any other string leaves chRef
                // null, so the caller gets "?" or "? (?)".
                switch (sig)
                {
                    case "Value":
                        chRef = ctrl.GetValueChannel(chIndex);
                        break;
                    case "Maximum":
                        chRef = ctrl.GetMaximumChannel(chIndex);
                        {
                            // The limit is formatted even when no channel is assigned, so the
                            // fallback below can still show it, for example "? (100)".
                            float maxVal = ctrl.GetMaximum(chIndex);
                            valueString = maxVal.ToString(CultureInfo.CurrentUICulture);
                        }
                        break;
                    case "Minimum":
                        chRef = ctrl.GetMinimumChannel(chIndex);
                        {
                            float minVal = ctrl.GetMinimum(chIndex);
                            valueString = minVal.ToString(CultureInfo.CurrentUICulture);
                        }
                        break;
                }
            }

            // no channel ref
            if (chRef == null)
            {
                // With no channel, valid is false, and UpdateLegend then shows the error image on
                // that row.
                valid = false;
                if (ctrl != null && ctrl.parent != null && ctrl.parent.config != null && ctrl.parent.config.ShowValuesInLegend)
                    return("? (" + valueString + ")");
                else
                    return("?");
            }

            IChannelData cd = chRef.Data;

            string legendString = chRef.LegendString;
            if (ctrl != null && ctrl.parent != null && ctrl.parent.config != null && ctrl.parent.config.ShowValuesInLegend)
            {
                // The sample time is timeRef.Ticks minus the channel Timebase and must lie inside
                // AvailableTimeRange, bounds included. For example, with 1000 ticks and a Timebase
                // of 200 the lookup is at 800: a range of 500 to 900 gives "Name (value)", while a
                // range of 850 to 900 falls through to the else branch.
                if (cd != null && !cd.AvailableTimeRange.IsEmpty && cd.AvailableTimeRange.Begin <= timeRef.Ticks - cd.Timebase &&
                    cd.AvailableTimeRange.End >= timeRef.Ticks - cd.Timebase)
                {
                    valid = chRef.Valid;
                    return legendString + " (" + cd.GetValue(timeRef.Ticks - cd.Timebase).ToString(CultureInfo.CurrentUICulture) + ")";
                }
                else
                {
                    // no channel
                    valid = false;
                    // This fallback pairs the legend string with valueString: "?" for the Value
                    // row and the configured limit for the Minimum and Maximum rows.
                    if (ctrl != null && ctrl.parent != null && ctrl.parent.config != null && ctrl.parent.config.ShowValuesInLegend)
                        return (legendString + " (" + valueString + ")");
                    else
                        return("?");
                }
            }
            else
            {
                // With values hidden, validity comes from the channel reference alone and no data
                // lookup is made.
                valid = chRef.Valid;
                return legendString;
            }
        }

        /// <summary>
        /// Updates all channel widgets in the control legend for the specified reference time
        /// </summary>
        /// <param name="timeRef">The reference time</param>
		public void UpdateLegend(DateTime timeRef)
		{
            if (ctrl == null || ctrl.Configuration == null)
                return;

            bool valid;
            // The height starts with the value row, which is always shown, and adds each visible
            // optional row. With three 20-pixel rows this gives 60; with the value row alone it
            // gives 20.
            int controlheight = pnlValueSignal.Size.Height;

            pnlMinimumSignal.Visible = ctrl.Configuration.ShowMinimum;
            if (ctrl.Configuration.ShowMinimum)
            {
                lblMinimumSignalText.Text = GetLegendText("Minimum", timeRef, out valid);
                lblMinimumSignalText.Image = (valid ? null : global::qualelia.Client.DisplayControls.Properties.Resources.error);
                // Repaints the minimum row at once instead of waiting for the next paint cycle.
                pnlMinimumSignal.Update();
                controlheight += pnlMinimumSignal.Size.Height;
            }

            pnlMaximumSignal.Visible = ctrl.Configuration.ShowMaximum;
            if (ctrl.Configuration.ShowMaximum)
            {
                lblMaximumSignalText.Text = GetLegendText("Maximum", timeRef, out valid);
                lblMaximumSignalText.Image = (valid ? null : global::qualelia.Client.DisplayControls.Properties.Resources.error);
                controlheight += pnlMaximumSignal.Size.Height;
            }

            // The height is set before the visibility check below, so the legend resizes even
            // while hidden.
            this.Height = controlheight;

            // this is the most expensive call, so only do it when the control is visible
            if (Visible) {
                // While the legend is hidden, the value row keeps its previous text until an
                // update runs while it is visible.
                lblValueSignalText.Text = GetLegendText("Value", timeRef, out valid);
                lblValueSignalText.Image = (valid ? null : global::qualelia.Client.DisplayControls.Properties.Resources.error);
            }
		}
		#endregion

        #region Private Methods

        /// <summary>
        /// Copies the legend's font to the three text labels each time it changes, so they follow
        /// the font set on the legend.
        /// </summary>
        private void DisplayControlLegendSimple_FontChanged(object sender, EventArgs e)
        {
            lblValueSignalText.Font = this.Font;
            lblMinimumSignalText.Font = this.Font;
            lblMaximumSignalText.Font = this.Font;
        }

        /// <summary>
        /// Runs on hover over any part of the legend and refreshes all three tooltips from the
        /// current label texts, so they match the most recent update.
        /// </summary>
        private void legendText_MouseHover(object sender, EventArgs e)
        {
            if (tpSignal != null)
                tpSignal.SetToolTip(lblValueSignalText, lblValueSignalText.Text);

            //for signals which are added to this display control also via the context menu
            //(DragDrop is not used)
            if (tpMinimum != null)
                tpMinimum.SetToolTip(lblMinimumSignalText, lblMinimumSignalText.Text);

            if (tpMaximum != null)
                tpMaximum.SetToolTip(lblMaximumSignalText, lblMaximumSignalText.Text);
        }

        /// <summary>
        /// A drop is offered only for supported drag data and only while the cursor, converted from
        /// screen to client coordinates, is over one of the three row panels.
        /// </summary>
        private void DisplayControlLegend_DragOver(object sender, DragEventArgs e)
        {
            if (GraphManDragObject.IsDragObjectSupported(e.Data))
            {
				if (pnlValueSignal.Bounds.Contains(this.PointToClient(new System.Drawing.Point(e.X, e.Y)))
                    || pnlMinimumSignal.Bounds.Contains(this.PointToClient(new System.Drawing.Point(e.X, e.Y)))
                    || pnlMaximumSignal.Bounds.Contains(this.PointToClient(new System.Drawing.Point(e.X, e.Y))))
                        e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Only the first id in the drag object is used. The row under the cursor picks which
        /// setter receives the new channel reference, and a drop outside every row does nothing.
        /// </summary>
        private void DisplayControlLegend_DragDrop(object sender, DragEventArgs e)
        {
            ChannelDragObject dragObject = (ChannelDragObject)e.Data.GetData(typeof(ChannelDragObject));
            if (dragObject == null || ctrl == null || ctrl.Configuration == null)
                return;
            if (pnlValueSignal.Bounds.Contains(this.PointToClient(new System.Drawing.Point(e.X, e.Y))))
            {
                ctrl.SetValueChannel(ctrl.Configuration.ChannelIndexLegend, new ChannelRef(dragObject.Ids[0]));
            }
            else if (pnlMinimumSignal.Bounds.Contains(this.PointToClient(new System.Drawing.Point(e.X, e.Y))))
            {
                ctrl.SetMinimumChannel(ctrl.Configuration.ChannelIndexLegend, new ChannelRef(dragObject.Ids[0]));
            }
            else if (pnlMaximumSignal.Bounds.Contains(this.PointToClient(new System.Drawing.Point(e.X, e.Y))))
            {
                ctrl.SetMaximumChannel(ctrl.Configuration.ChannelIndexLegend, new ChannelRef(dragObject.Ids[0]));
            }
        }

        private void channelLabel_Paint(object sender, PaintEventArgs e)
        {
            Label theLabel = sender as Label;
            if (theLabel == null)
                return;
            // Replaces the default label drawing: the clip area is filled with the label's back
            // color first, then the text and image are drawn by hand.
            using (Brush backgroundBrush = new SolidBrush(theLabel.BackColor)) {
                e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);
            }
            string displayString = theLabel.Text + " ";
            // The image is drawn only when the label is wider than the image, and the text area
            // then loses the image width. For example, a label 196 wide with a 16×16 image gives
            // 180 pixels for text, and the image is drawn at x 180, y 2 in a 20-pixel-high label.
            bool doImage = theLabel.Image != null && theLabel.ClientRectangle.Width > theLabel.Image.Width;
            Size textRegion = theLabel.ClientRectangle.Size;
            if (doImage)
                textRegion.Width -= theLabel.Image.Width;
            TextRenderer.DrawText(e.Graphics, displayString, theLabel.Font, new Rectangle(new Point(0, 0), textRegion), theLabel.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (doImage) {
                ImageAttributes imAttr = new ImageAttributes();
                // Magenta pixels of the image are keyed out and drawn as transparent.
                imAttr.SetColorKey(Color.Magenta, Color.Magenta);
                Rectangle imgRectangle = new Rectangle(theLabel.ClientRectangle.Right - theLabel.Image.Width, theLabel.ClientRectangle.Height / 2 - theLabel.Image.Height / 2, theLabel.Image.Width, theLabel.Image.Height);
                e.Graphics.DrawImage(theLabel.Image, imgRectangle, 0, 0, theLabel.Image.Width, theLabel.Image.Height, GraphicsUnit.Pixel, imAttr);
            }
        }

        #endregion

        #region Public events

        /// <summary>
        /// Occurs when a display control is clicked.
        /// </summary>
        public new event MouseEventHandler MouseClick
        {
            // The handler is attached to the legend and to all six labels, so a click anywhere on
            // the legend reaches it.
            add
            {
                base.MouseClick += value;
                lblValueSignalIcon.MouseClick += value;
                lblValueSignalText.MouseClick += value;
                lblMinimumSignalIcon.MouseClick += value;
                lblMinimumSignalText.MouseClick += value;
                lblMaximumSignalIcon.MouseClick += value;
                lblMaximumSignalText.MouseClick += value;
            }
            // Removal mirrors add, so the handler is detached from every control it was attached
            // to.
            remove
            {
                base.MouseClick -= value;
                lblValueSignalIcon.MouseClick -= value;
                lblValueSignalText.MouseClick -= value;
                lblMinimumSignalIcon.MouseClick -= value;
                lblMinimumSignalText.MouseClick -= value;
                lblMaximumSignalIcon.MouseClick -= value;
                lblMaximumSignalText.MouseClick -= value;
            }
        }

        /// <summary>
        /// Occurs when a display control is double clicked.
        /// </summary>
        public new event MouseEventHandler MouseDoubleClick
        {
            // As with MouseClick, double clicks on any label or on the legend itself reach the
            // handler.
            add
            {
                base.MouseDoubleClick += value;
                lblValueSignalIcon.MouseDoubleClick += value;
                lblValueSignalText.MouseDoubleClick += value;
                lblMinimumSignalIcon.MouseDoubleClick += value;
                lblMinimumSignalText.MouseDoubleClick += value;
                lblMaximumSignalIcon.MouseDoubleClick += value;
                lblMaximumSignalText.MouseDoubleClick += value;
            }
            // Detaches the handler from the legend and all six labels, mirroring add.
            remove
            {
                base.MouseDoubleClick -= value;
                lblValueSignalIcon.MouseDoubleClick -= value;
                lblValueSignalText.MouseDoubleClick -= value;
                lblMinimumSignalIcon.MouseDoubleClick -= value;
                lblMinimumSignalText.MouseDoubleClick -= value;
                lblMaximumSignalIcon.MouseDoubleClick -= value;
                lblMaximumSignalText.MouseDoubleClick -= value;
            }
        }
		#endregion
    }
}
