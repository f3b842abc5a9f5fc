/*
 * Declares the interfaces of a COM type library that other code refers to, plus finalizers for
 * three connection-point event providers. The three coclass interfaces carry ComImport and
 * CoClass, so constructing one with new creates its class object. Each provider's finalizer calls
 * the shared Release helper with its connection point, its list of sink helpers and a converter.
 * The converter pulls the advise cookie out of that provider's own sink helper type.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop.CXPROJDATALib
{
    // Interfaces of the type library that the other three files name but do not declare.
    // The coclass interfaces carry the Guid of their default interface and point at their coclass.

    public interface IRNode
    {
    }

    /// <summary>
    /// Node adds no members to IRNode here.
    /// </summary>
    public interface Node : IRNode
    {
    }

    /// <summary>
    /// With ComImport and CoClass, "new NodeCol()" in C# creates a NodeColClass instance and
    /// returns it typed as this interface.
    /// </summary>
    [ComImport, Guid("000702B9-1501-11D4-B21C-0090275D4AE3"), CoClass(typeof(NodeColClass))]
    public interface NodeCol : IRNodeCol
    {
    }

    [ComImport, Guid("45934B80-0A3E-11D4-B212-0090275D4AE3"), CoClass(typeof(NodesClass))]
    public interface Nodes : IRNodes
    {
    }

    [ComImport, Guid("562BDAAA-094A-11D4-B211-0090275D4AE3"), CoClass(typeof(NodeTreeSnapshotClass))]
    public interface NodeTreeSnapshot : IRNodeTreeSnapshot
    {
    }

    public interface IRProject
    {
    }

    public interface Project : IRProject
    {
    }

    public interface IRFileDataSrc
    {
        string Name { get; }
        Node RootNode { get; }
        Project Project { get; set; }
        DATASRCATTRIBTYPE Attributes { get; set; }
        int Modified { get; set; }
        string FilePath { get; }
        string Section { get; set; }
    }

    /// <summary>
    /// ComEventInterface ties these .NET events to the COM source interface. Adding or removing a
    /// handler goes through the named event provider.
    /// </summary>
    [ComEventInterface(typeof(DNodeListCtrlEvents), typeof(DNodeListCtrlEvents_EventProvider)), ComVisible(false)]
    public interface DNodeListCtrlEvents_Event
    {
        event DNodeListCtrlEvents_SetTextForNodeEventHandler SetTextForNode;
        event DNodeListCtrlEvents_SelectionChangedEventHandler SelectionChanged;
        event DNodeListCtrlEvents_ItemDblClickedEventHandler ItemDblClicked;
    }

    [ComEventInterface(typeof(DPDBChangeEvent), typeof(DPDBChangeEvent_EventProvider)), ComVisible(false)]
    public interface DPDBChangeEvent_Event
    {
        event DPDBChangeEvent_FireEventHandler Fire;
    }

    [ComEventInterface(typeof(DNodeTreeCtrlEvents), typeof(DNodeTreeCtrlEvents_EventProvider)), ComVisible(false)]
    public interface DNodeTreeCtrlEvents_Event
    {
        event DNodeTreeCtrlEvents_SelectionChangedEventHandler SelectionChanged;
        event DNodeTreeCtrlEvents_ItemDblClickedEventHandler ItemDblClicked;
    }

    // The providers' finalizers: every sink still advised is unadvised and the connection point
    // released. Dispose runs the same and suppresses the finalizer.
    internal static class EventProviderSinks
    {
        /// <summary>
        /// A null connection point means nothing was ever advised, so there is nothing to do.
        /// Otherwise every sink helper's cookie is unadvised in list order and then the
        /// runtime-callable wrapper is released. Any exception is swallowed so that a finalizer
        /// never throws, and an exception in Unadvise also skips the remaining sinks and the
        /// release.
        /// </summary>
        internal static void Release(UCOMIConnectionPoint connectionPoint, System.Collections.ArrayList sinkHelpers, Converter<object, int> cookie)
        {
            try
            {
                if (connectionPoint == null)
                    return;
                foreach (object _SinkHelper in sinkHelpers)
                    connectionPoint.Unadvise(cookie(_SinkHelper));
                Marshal.ReleaseComObject(connectionPoint);
            }
            catch (Exception)
            {
            }
        }
    }

    internal sealed partial class DNodeListCtrlEvents_EventProvider
    {
        /// <summary>
        /// Runs on the finalizer thread when the provider is collected without being disposed.
        /// </summary>
        ~DNodeListCtrlEvents_EventProvider()
        {
            ReleaseSinks();
        }

        private void ReleaseSinks()
        {
            // Locks the provider itself while walking the sink list, so code that locks the same
            // object cannot change the list mid-walk. The cast in the lambda expects every entry
            // to be this provider's sink helper type.
            lock (this)
                EventProviderSinks.Release(this.m_ConnectionPoint, m_aEventSinkHelpers, s => ((DNodeListCtrlEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class DPDBChangeEvent_EventProvider
    {
        ~DPDBChangeEvent_EventProvider()
        {
            ReleaseSinks();
        }

        private void ReleaseSinks()
        {
            lock (this)
                EventProviderSinks.Release(this.m_ConnectionPoint, m_aEventSinkHelpers, s => ((DPDBChangeEvent_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class DNodeTreeCtrlEvents_EventProvider
    {
        ~DNodeTreeCtrlEvents_EventProvider()
        {
            ReleaseSinks();
        }

        private void ReleaseSinks()
        {
            lock (this)
                EventProviderSinks.Release(this.m_ConnectionPoint, m_aEventSinkHelpers, s => ((DNodeTreeCtrlEvents_SinkHelper)s).m_dwCookie);
        }
    }
}
