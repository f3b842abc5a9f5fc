/*
 * Shows a drop-down list of channels for choosing the trigger channel. Each selection change,
 * including the default first item picked when the list is filled, is passed to
 * ChannelSelectEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// Picks the trigger channel out of the available channels (a drop-down list).
    /// </summary>
    public class ChannelInformation : UserControl
    {
        public delegate void ChannelSelected(object channel);
        public event ChannelSelected ChannelSelectEvent;

        private ComboBox cboChannel;
        private List<object> availableChannels;

        public ChannelInformation()
        {
            cboChannel = new ComboBox();
            cboChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            cboChannel.Dock = DockStyle.Top;
            cboChannel.SelectedIndexChanged += new EventHandler(cboChannel_SelectedIndexChanged);
            this.Controls.Add(cboChannel);
            // The control is exactly one drop-down row tall.
            this.Height = cboChannel.Height;
        }

        public List<object> AvailableChannels
        {
            get { return availableChannels; }
            set
            {
                availableChannels = value;
                cboChannel.Items.Clear();
                if (value == null)
                    return;
                // The items come from an array copy, so later changes to the list do not reach the
                // drop-down.
                cboChannel.Items.AddRange(value.ToArray());
                if (cboChannel.Items.Count > 0)
                    cboChannel.SelectedIndex = 0;
            }
        }

        public object SelectedChannel
        {
            get { return cboChannel.SelectedItem; }
            set
            {
                // A channel that is not yet listed is appended so it can be selected; null clears
                // the selection.
                if (value != null && !cboChannel.Items.Contains(value))
                    cboChannel.Items.Add(value);
                cboChannel.SelectedItem = value;
            }
        }

        private void cboChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChannelSelectEvent != null)
                ChannelSelectEvent(cboChannel.SelectedItem);
        }
    }
}
