using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using qualelia.Client.Data;

namespace qualelia.Client.View
{
    public interface IView : IDisposable
    {
        /// <summary>
        /// Get the content control.
        /// </summary>
        Control MainControl { get; }

        /// <summary>
        /// Get the type of this view.
        /// </summary>
        string ViewType { get; }

        /// <summary>
        /// Gets or sets the name of the view instance.
        /// </summary>
        string ViewName { get; set; }

        /// <summary>
        /// Gets or sets whether this view should be locked.
        /// A view is locked when the measurement monitor is running.
        /// </summary>
        bool Locked { get; set; }

        /// <summary>
        /// Gets or sets whether this view should be hidden
        /// A view is hidden when its MainControl should not be visible
        /// </summary>
        bool Hidden { get; set; }

        /// <summary>
        /// Gets or sets whether this view should receive realtime notifications.
        /// </summary>
        bool Realtime { get; set; }

        /// <summary>
        /// Gets the update interval (set by AdvanceTime).
        /// </summary>
        TimeSpan UpdateTime { get; }

        /// <summary>
        /// Notification that a certain time has passed.
        /// For archive measurements, this notification is sent with constant intervals (e.g. 40 ms).
        /// For realtime measurements, this notification is the only indication for a view to update its data.
        /// </summary>
        /// <param name="timeRef">The countTime for which an update is required.</param>
        void AdvanceTime(DateTime timeRef);

        /// <summary>
        /// Lets the host signal a drag so views can suspend work until HandleEndDrag.
        /// </summary>
        void HandleBeginDrag();

        void HandleEndDrag();

        /// <summary>
        /// Raised by the view itself; the host listens to coordinate drags across panels.
        /// </summary>
        event EventHandler BeginDrag;

        event EventHandler EndDrag;

        /// <summary>
        /// Called after a size or visibility change so the view can arrange its child controls.
        /// </summary>
        void DoLayout();

        /// <summary>
        /// Must write what LoadFromXml reads, in the same order, so saved layouts load back.
        /// </summary>
        void SaveToXml(XmlTextWriter xmlOut);
        void LoadFromXml(XmlTextReader xmlIn);
        void AddChannel(string id);
        /// <summary>
        /// Adds this view's channel ids to the caller's list rather than replacing it.
        /// </summary>
        void GetChannels(List<string> channels);
    }

    /// <summary>
    /// Extended view; the host can test for this type to use the extra members.
    /// </summary>
    public interface IView2 : IView
    {
        bool CanClose { get; }
        /// <summary>
        /// Menu text maps to handler; sorted keys fix the order in which entries appear.
        /// </summary>
        SortedDictionary<string, EventHandler> ContextMenuEntries { get; }
    }
}
