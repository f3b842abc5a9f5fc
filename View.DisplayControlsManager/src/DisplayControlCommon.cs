/*
 * Defines the contract a display control must meet so that a DisplayControlManager can drive it,
 * plus a drag-and-drop callback and a delegate for item-drag events. A control takes a whole
 * configuration object and time updates, and keeps per-channel values, limits and warning and
 * danger thresholds. Each of these values can be set as a fixed float or as a ChannelRef. Its
 * colours and layout are also exposed through the interface.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using qualelia.Client.DisplayControls;

namespace qualelia.Client.DisplayControls
{
    

    #region Interface

    public interface IDisplayControl
    {
        /// <summary>
        /// Browsable(false) keeps this back-reference to the manager out of a property grid, as it
        /// does for the colour and layout members below.
        /// </summary>
        [Browsable(false)]
        DisplayControlManager parent
        {
            get;
            set;
        }

        void ApplyConfig(PreferencesDisplayControl newConfig);
        void AdvanceTime(DateTime timeRef);
        void SetValueChannel(uint channelNo, ChannelRef value);
        ChannelRef GetValueChannel(uint channelNo);
        
        /// <summary>
        /// Every per-channel accessor is keyed by a uint channel number, so negative channel
        /// indexes cannot be passed.
        /// </summary>
        float GetMinimum(uint channelNo);
        void SetMinimum(uint channelNo, float value);

        float GetMaximum(uint channelNo);
        void SetMaximum(uint channelNo, float value);

        ChannelRef GetMinimumChannel(uint channelNo);
        void SetMinimumChannel(uint channelNo, ChannelRef value);
        
        ChannelRef GetMaximumChannel(uint channelNo);
        void SetMaximumChannel(uint channelNo, ChannelRef value);

        [Browsable(false)]
        Color NormalColor
        {
            get;
            set;
        }

        [Browsable(false)]
        Color WarningColor
        {
            get;
            set;
        }

        [Browsable(false)]
        Color DangerColor
        {
            get;
            set;
        }

        ChannelRef GetWarningLevelChannel(uint channelNo);
        void SetWarningLevelChannel(uint channelNo, ChannelRef value);

        ChannelRef GetDangerLevelChannel(uint channelNo);
        void SetDangerLevelChannel(uint channelNo, ChannelRef value);

        float GetWarningLevel(uint channelNo);
        void SetWarningLevel(uint channelNo, float value);

        float GetDangerLevel(uint channelNo);
        void SetDangerLevel(uint channelNo, float value);

        /// <summary>
        /// Configuration is the only property here without Browsable(false), so it is the only one
        /// a property grid lists, under the "Configuration" category.
        /// </summary>
        [Description("Control's configuration")]
        [Category("Configuration")]
        PreferencesDisplayControl Configuration
        {
            get;
            set;
        }


        /// <summary>
        /// These layout members have the same names and types as those on
        /// System.Windows.Forms.Control, so a Control subclass can satisfy them through its
        /// inherited members.
        /// </summary>
        [Browsable(false)]
        Point Location
        {
            get;
            set;
        }

        [Browsable(false)]
        Size Size
        {
            get;
            set;
        }

        [Browsable(false)]
        int Height
        {
            get;
            set;
        }

        [Browsable(false)]
        int Width
        {
            get;
            set;
        }

        [Browsable(false)]
        int Left
        {
            get;
            set;
        }

        [Browsable(false)]
        int Top
        {
            get;
            set;
        }

        [Browsable(false)]
        Size MinimumSize
        {
            get;
            set;
        }

        [Browsable(false)]
        Size MaximumSize
        {
            get;
            set;
        }
    }

    #endregion

    internal delegate void ItemDragEventHandler(object sender, ItemDragEventArgs arg);

    #region drag/drop

    public interface IDragDropObject
    {
        /// <summary>
        /// Receives the object dropped over, an int position and the drop point.
        /// </summary>
        void OnDrop(object dropOver,int position,Point dropPoint);
    }
    #endregion
}
