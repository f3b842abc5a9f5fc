using System;
using System.Windows.Forms;

namespace qualelia.Client.View
{
    /// <summary>
    /// The id is a channel id string, or the id returned by AddSpecialNode.
    /// </summary>
    public delegate void ChannelNodeEventHandler(IChannelTree sender, string id);

    /// <summary>
    /// Flags, so the filters combine with bitwise OR.
    /// </summary>
    [Flags]
    public enum ChannelTreeFilter
    {
        Analog          = 0x0001,
        Digital         = 0x0002,
        Technostring    = 0x0004,
        SpecialNodes    = 0x0008,
        Invalid         = 0x0010,
        /// <summary>
        /// Set to show everything without losing the other flags, so normal filtering can resume
        /// later.
        /// </summary>
        TempDisabled    = 0x0020,   // temporarily disable normal filtering

        /// <summary>
        /// Shows analog and digital channels only; string, special, invalid and disabled nodes stay
        /// hidden.
        /// </summary>
        Default         = Analog | Digital
    }

    /// <summary>
    /// Generic interface for all panels that display a tree of channels
    /// (measurement browser, analyzer+analyzer settings, channel group settings).
    /// </summary>
    public interface IChannelTree
    {
        Control Control { get; }

        /// <summary>
        /// Allow dragging of its contents.
        /// </summary>
        bool AllowDrag { get; set; }

        ChannelTreeFilter Filter { get; set; }

        /// <summary>
        /// Single-selection view of the tree; GetSelectedChannels covers the MultiSelect case.
        /// </summary>
        string SelectedChannel { get; set; }

        event ChannelNodeEventHandler AfterSelect;

        bool MultiSelect { get; set; }

        string[] GetSelectedChannels();

        /// <summary>
        /// Takes channel ids in the same form that GetSelectedChannels returns.
        /// </summary>
        void SelectChannels(string[] channels);

        event EventHandler AfterSelectionChanged;

        /// <summary>
        /// Add a special node to the treeview.
        /// </summary>
        /// <param name="text">The text displayed in the node.</param>
        /// <param name="image">The icon for the node.</param>
        /// <returns>The id of the node.</returns>
        string AddSpecialNode(string text, System.Drawing.Image image);

        /// <summary>
        /// Hides Control.DoubleClick by name, but passes the channel id instead of EventArgs.
        /// </summary>
        event ChannelNodeEventHandler DoubleClick;
    }
}
