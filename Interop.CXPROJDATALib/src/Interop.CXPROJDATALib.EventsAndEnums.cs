/*
 * Forwards COM connection-point events from a native project-data library to .NET events, and
 * declares the enums that library's calls use. For each of three dispatch event interfaces, a sink
 * class implements the interface and passes each incoming call to a delegate field if one is set.
 * An event provider wraps a connection point container. Its add accessors find the connection
 * point on first use, advise a new sink holding just the added handler, and record that sink in a
 * list. The remove accessors unadvise the first sink whose delegate equals the handler, and they
 * release the connection point once the list empties, so a later add runs Init again. Add and
 * remove both lock on the provider, which serializes changes to the shared sink list and
 * connection point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.CXPROJDATALib
{
    #pragma warning disable 108

    /// <summary>
    /// Dispatch event interface: the COM source calls its sinks through IDispatch using the DispId
    /// values, so those numbers, not the method order or names, must agree with the source's
    /// definition.
    /// </summary>
    [ComImport, Guid("BFC21D70-370B-11d4-B23C-0090275D4AE3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DNodeListCtrlEvents
    {
        /// <summary>
        /// The InternalCall/Runtime MethodImpl marks the method as supplied by the runtime's COM
        /// interop rather than by IL, the usual form for members of a ComImport interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ItemDblClicked([MarshalAs(UnmanagedType.Interface), In] Node __MIDL_0015);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void SelectionChanged([MarshalAs(UnmanagedType.Interface), In] Node __MIDL_0016);

        /// <summary>
        /// Receives the node, a COLUMNKINDTYPE column value and two BSTR texts, which are marshaled
        /// to and from System.String.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void SetTextForNode([MarshalAs(UnmanagedType.Interface), In] Node pIRNode, [ComAliasName("Interop.CXPROJDATALib.COLUMNKINDTYPE"), In]
                            COLUMNKINDTYPE col, [MarshalAs(UnmanagedType.BStr), In] string bstrPredefText, [MarshalAs(UnmanagedType.BStr), Out] string bstrColText);
    }

    /// <summary>
    /// FNonExtensible declares that this dispatch interface does not gain members at run time; it
    /// carries a single event method.
    /// </summary>
    [ComImport, Guid("775DB085-0486-11d4-B20E-0090275D4AE3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface DPDBChangeEvent
    {
        /// <summary>
        /// Hands over an IDispatch object and an integer event id; nothing here interprets the id,
        /// and the sink passes both values to the handler unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Fire([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL_0012, [In] int nEventID_p);
    }

    [ComImport, Guid("D03FD231-2507-11D4-B227-0090275D4AE3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface DNodeTreeCtrlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ItemDblClicked([MarshalAs(UnmanagedType.Interface), In] Node __MIDL_0013);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void SelectionChanged([MarshalAs(UnmanagedType.Interface), In] Node __MIDL_0014);
    }

    /// <summary>
    /// Each delegate type mirrors one event-interface method parameter for parameter, so a sink can
    /// pass its arguments through as received; ComVisible(false) keeps the delegates out of COM
    /// type export.
    /// </summary>
    [ComVisible(false)]
    public delegate void DNodeListCtrlEvents_ItemDblClickedEventHandler([MarshalAs(UnmanagedType.Interface), In]
                                                                        Node __MIDL_0015);

    [ComVisible(false)]
    public delegate void DNodeListCtrlEvents_SelectionChangedEventHandler([MarshalAs(UnmanagedType.Interface), In]
                                                                          Node __MIDL_0016);

    [ComVisible(false)]
    public delegate void DNodeListCtrlEvents_SetTextForNodeEventHandler([MarshalAs(UnmanagedType.Interface), In]
                                                                        Node pIRNode, [ComAliasName("Interop.CXPROJDATALib.COLUMNKINDTYPE"), In]
                                                                        COLUMNKINDTYPE col,
                                                                        [MarshalAs(UnmanagedType.BStr), In]
                                                                        string bstrPredefText,
                                                                        [MarshalAs(UnmanagedType.BStr), Out]
                                                                        string bstrColText);

    [ComVisible(false)]
    public delegate void DPDBChangeEvent_FireEventHandler([MarshalAs(UnmanagedType.IDispatch), In]
                                                          object __MIDL_0012, [In] int nEventID_p);

    [ComVisible(false)]
    public delegate void DNodeTreeCtrlEvents_ItemDblClickedEventHandler([MarshalAs(UnmanagedType.Interface), In]
                                                                        Node __MIDL_0013);

    [ComVisible(false)]
    public delegate void DNodeTreeCtrlEvents_SelectionChangedEventHandler([MarshalAs(UnmanagedType.Interface), In]
                                                                          Node __MIDL_0014);

    /// <summary>
    /// ClassInterfaceType.None makes COM see only DNodeListCtrlEvents on this class. The provider
    /// advises one instance per subscribed handler and sets only one of its three delegate fields.
    /// A connection point calls every advised sink for every event, so the null checks make a sink
    /// added for SelectionChanged ignore ItemDblClicked and SetTextForNode calls.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DNodeListCtrlEvents_SinkHelper : DNodeListCtrlEvents
    {
        public DNodeListCtrlEvents_SetTextForNodeEventHandler m_SetTextForNodeDelegate;
        public DNodeListCtrlEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;
        public DNodeListCtrlEvents_ItemDblClickedEventHandler m_ItemDblClickedDelegate;
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs this value to disconnect this particular sink,
        /// and it stays 0 until the provider stores it.
        /// </summary>
        public int m_dwCookie;
        public void SetTextForNode(Node pIRNode, COLUMNKINDTYPE col, string bstrPredefText, string bstrColText)
        {
            // The field is null when this sink was advised for a different event of the interface;
            // the check turns such calls into no-ops instead of a NullReferenceException.
            if (this.m_SetTextForNodeDelegate != null)
            {
                this.m_SetTextForNodeDelegate(pIRNode, col, bstrPredefText, bstrColText);
            }
        }

        public void SelectionChanged(Node __MIDL_0016)
        {
            if (this.m_SelectionChangedDelegate != null)
            {
                this.m_SelectionChangedDelegate(__MIDL_0016);
            }
        }

        public void ItemDblClicked(Node __MIDL_0015)
        {
            if (this.m_ItemDblClickedDelegate != null)
            {
                this.m_ItemDblClickedDelegate(__MIDL_0015);
            }
        }

        /// <summary>
        /// The constructor is internal, so only this assembly creates sinks. All fields start
        /// cleared, and the provider's add accessors fill in the cookie and one delegate after
        /// Advise succeeds.
        /// </summary>
        internal DNodeListCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SetTextForNodeDelegate = null;
            this.m_SelectionChangedDelegate = null;
            this.m_ItemDblClickedDelegate = null;
        }
    }

    /// <summary>
    /// Sink for DPDBChangeEvent, with the same cookie-and-delegate layout as the list-control sink;
    /// COM sees only the event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DPDBChangeEvent_SinkHelper : DPDBChangeEvent
    {
        /// <summary>
        /// The interface has only Fire, so every sink advised on this connection point passes every
        /// Fire call to its handler.
        /// </summary>
        public DPDBChangeEvent_FireEventHandler m_FireDelegate;
        public int m_dwCookie;
        public void Fire(object __MIDL_0012, int nEventID_p)
        {
            if (this.m_FireDelegate != null)
            {
                this.m_FireDelegate(__MIDL_0012, nEventID_p);
            }
        }

        /// <summary>
        /// The provider sets the cookie and delegate right after Advise; until then a Fire call on
        /// this sink does nothing.
        /// </summary>
        internal DPDBChangeEvent_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FireDelegate = null;
        }
    }

    /// <summary>
    /// Sink for the tree-control events. Like the list-control sink, the provider sets only one
    /// delegate field, so each instance reacts to just one of the two methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DNodeTreeCtrlEvents_SinkHelper : DNodeTreeCtrlEvents
    {
        public DNodeTreeCtrlEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;
        public DNodeTreeCtrlEvents_ItemDblClickedEventHandler m_ItemDblClickedDelegate;
        public int m_dwCookie;
        public void SelectionChanged(Node __MIDL_0014)
        {
            if (this.m_SelectionChangedDelegate != null)
            {
                this.m_SelectionChangedDelegate(__MIDL_0014);
            }
        }

        public void ItemDblClicked(Node __MIDL_0013)
        {
            if (this.m_ItemDblClickedDelegate != null)
            {
                this.m_ItemDblClickedDelegate(__MIDL_0013);
            }
        }

        /// <summary>
        /// The fields start cleared; the provider's add accessor later assigns the cookie and
        /// exactly one of the two delegates.
        /// </summary>
        internal DNodeTreeCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SelectionChangedDelegate = null;
            this.m_ItemDblClickedDelegate = null;
        }
    }

    /// <summary>
    /// Plain sequential values 0 to 7, not bit flags; this is the type of the col argument that
    /// SetTextForNode receives.
    /// </summary>
    public enum COLUMNKINDTYPE : int
    {
        kCKT_NodeName = 0,

        kCKT_TypeString = 1,

        kCKT_Comment = 2,

        kCKT_Address = 3,

        kCKT_InitValue = 4,

        kCKT_FuncType = 5,

        kCKT_User1 = 6,

        kCKT_User2 = 7,

    }

    /// <summary>
    /// Bit flags in two groups: kind bits 0x1 through 0x100 and scope bits 0x1000 through 0x8000.
    /// For example, a public user source is kDataSrcUser | kDataSrcPublic = 0x2002. Masking it with
    /// kDataSrcAnyKind gives 0x2, and masking it with kDataSrcAnyScope gives 0x2000.
    /// </summary>
    public enum DATASRCATTRIBTYPE : int
    {
        /// <summary>
        /// 0x1ff is the OR of all nine kind bits, 0x1 through 0x100.
        /// </summary>
        kDataSrcAnyKind = 0x1ff,

        kDataSrcKindUnknown = 0x1,

        kDataSrcUser = 0x2,

        kDataSrcManufacturer = 0x4,

        kDataSrcLDWrapper = 0x8,

        kDataSrcLibrary = 0x10,

        kDataSrcResGlobal = 0x20,

        kDataSrcDirResGlobal = 0x40,

        kDataSrcCFCFBDStandardFuns = 0x80,

        kDataSrcXMLGlobal = 0x100,

        /// <summary>
        /// 0xf000 is the OR of the four scope bits 0x1000, 0x2000, 0x4000 and 0x8000.
        /// </summary>
        kDataSrcAnyScope = 0xf000,

        kDataSrcScopeUnknown = 0x1000,

        kDataSrcPublic = 0x2000,

        kDataSrcProtected = 0x4000,

        kDataSrcPrivate = 0x8000,

        /// <summary>
        /// 0xf1ff equals kDataSrcAnyScope | kDataSrcAnyKind, which matches any kind in any scope.
        /// </summary>
        kDataSrcAnyDataSrc = 0xf1ff,

        /// <summary>
        /// 0x1000 | 0x1 = 0x1001, which sets the unknown bit in both the scope group and the kind
        /// group.
        /// </summary>
        kDataSrcUnknown = kDataSrcScopeUnknown | kDataSrcKindUnknown,
    }

    /// <summary>
    /// Bit flags for declaration attributes. kAttrNoAttr is 0, so test a single attribute with
    /// (value &amp; flag) != 0 rather than by comparing whole values.
    /// </summary>
    public enum DECLATTRTYPE : int
    {
        kAttrNoAttr = 0,

        kAttrRetain = 0x1,

        kAttrConstant = 0x2,

        kAttrOpc = 0x4,

        /// <summary>
        /// 0x4 | 0x1 = 0x5.
        /// </summary>
        kAttrRetainOpc = kAttrOpc | kAttrRetain,

        /// <summary>
        /// 0x4 | 0x2 = 0x6.
        /// </summary>
        kAttrConstantOpc = kAttrOpc | kAttrConstant,

        kAttrFEdge = 0x10,

        kAttrREdge = 0x20,

    }

    /// <summary>
    /// One bit per declaration kind, 0x1 through 0x80; kDeclTypeAny, 0xff, is the OR of all eight.
    /// </summary>
    public enum DECLTYPETYPE : int
    {
        kDeclTypeAny = 0xff,

        kDeclTypeSimpleVar = 0x1,

        kDeclTypeStruct = 0x2,

        kDeclTypeEnum = 0x4,

        kDeclTypeArray = 0x8,

        kDeclTypeSubRange = 0x10,

        /// <summary>
        /// 0x1|0x2|0x4|0x8|0x10 = 0x1f. It covers the five variable-type bits and leaves out
        /// comment (0x20), enum member (0x40) and unknown (0x80).
        /// </summary>
        kDeclTypeAnyVarType = kDeclTypeSimpleVar | kDeclTypeStruct | kDeclTypeEnum | kDeclTypeArray | kDeclTypeSubRange,

        kDeclTypeComment = 0x20,

        kDeclTypeEnumMember = 0x40,

        kDeclTypeUnknown = 0x80,

    }

    /// <summary>
    /// Sequential choices 0 to 3, not flags, so combining them with | gives no meaningful value.
    /// </summary>
    public enum EnumDefaultInsertOrder : int
    {
        kDIO_DEFAULT = 0,

        kDIO_FIRST = 1,

        kDIO_LAST = 2,

        kDIO_SORT = 3,

    }


    internal sealed partial class DNodeListCtrlEvents_EventProvider : DNodeListCtrlEvents_Event, IDisposable
    {
        /// <summary>
        /// Each subscribed handler becomes its own COM advisory. Every event of this provider
        /// shares one connection point and one sink list, and each sink carries only the delegate
        /// for the event it was added through.
        /// </summary>
        public event DNodeListCtrlEvents_SetTextForNodeEventHandler SetTextForNode
        {
            add
            {
                // Locking on the provider serializes every add and remove on it, so the lazy Init,
                // the Advise call and the list updates cannot interleave between threads.
                lock (this)
                {
                    // m_ConnectionPoint is null on the first subscription and again after the last
                    // handler is removed; Init then finds the connection point again and starts a
                    // new empty list.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // Adding a new sink for every handler means the same delegate added twice gets
                    // two sinks and two cookies, and it runs twice per event until it has been
                    // removed twice.
                    DNodeListCtrlEvents_SinkHelper _SinkHelper = new DNodeListCtrlEvents_SinkHelper();
                    int _Cookie = 0;
                    // If Advise throws, the sink is never added to the list, so the only lasting
                    // effect of the call is the Init done above.
                    this.m_ConnectionPoint.Advise(_SinkHelper, out _Cookie);
                    _SinkHelper.m_dwCookie = _Cookie;
                    // The delegate is assigned after Advise, so an event arriving in between finds
                    // a null field and the sink's null check drops it.
                    _SinkHelper.m_SetTextForNodeDelegate = value;
                    m_aEventSinkHelpers.Add(_SinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // A null list means nothing is subscribed since the last release, so count is
                    // 0, the loop is skipped, and removing an unknown handler does nothing.
                    int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                    int index = 0;
                    DNodeListCtrlEvents_SinkHelper _SinkHelper;
                    if (index < count)
                    {
                        while (true)
                        {
                            _SinkHelper = (DNodeListCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Delegate.Equals compares the target and method, so a new delegate
                            // for the same method on the same instance still matches; the loop
                            // stops at the first match, so only one sink is removed.
                            if ((_SinkHelper.m_SetTextForNodeDelegate != null) &&
                                (_SinkHelper.m_SetTextForNodeDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                // count is the size before RemoveAt, so a value of 1 or less means
                                // the list just became empty. For example, with two handlers the
                                // first remove sees count 2 and keeps the connection point. The
                                // second sees count 1, releases it and nulls both fields.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            // When no sink matches, the loop ends after checking all count entries
                            // and the list and connection point stay unchanged.
                            index = (index + 1);
                            if (index >= count)
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove scheme as SetTextForNode, but matching on
        /// m_SelectionChangedDelegate; the loop skips sinks added for other events because this
        /// field is null in them.
        /// </summary>
        public event DNodeListCtrlEvents_SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    DNodeListCtrlEvents_SinkHelper _SinkHelper = new DNodeListCtrlEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SinkHelper, out _Cookie);
                    _SinkHelper.m_dwCookie = _Cookie;
                    _SinkHelper.m_SelectionChangedDelegate = value;
                    m_aEventSinkHelpers.Add(_SinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                    int index = 0;
                    DNodeListCtrlEvents_SinkHelper _SinkHelper;
                    if (index < count)
                    {
                        while (true)
                        {
                            _SinkHelper = (DNodeListCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if ((_SinkHelper.m_SelectionChangedDelegate != null) &&
                                (_SinkHelper.m_SelectionChangedDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if (index >= count)
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme again, keyed on m_ItemDblClickedDelegate; all three events share the list
        /// and the cookie-based Unadvise.
        /// </summary>
        public event DNodeListCtrlEvents_ItemDblClickedEventHandler ItemDblClicked
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    DNodeListCtrlEvents_SinkHelper _SinkHelper = new DNodeListCtrlEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SinkHelper, out _Cookie);
                    _SinkHelper.m_dwCookie = _Cookie;
                    _SinkHelper.m_ItemDblClickedDelegate = value;
                    m_aEventSinkHelpers.Add(_SinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                    int index = 0;
                    DNodeListCtrlEvents_SinkHelper _SinkHelper;
                    if (index < count)
                    {
                        while (true)
                        {
                            _SinkHelper = (DNodeListCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if ((_SinkHelper.m_ItemDblClickedDelegate != null) &&
                                (_SinkHelper.m_ItemDblClickedDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if (index >= count)
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point each time the
        /// provider goes from no handlers to one.
        /// </summary>
        UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, in subscription order. It is null before the first add and
        /// after the last remove, and it is always set or cleared together with m_ConnectionPoint.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The GUID built here has the same value as the Guid attribute on DNodeListCtrlEvents, so
        /// the container returns the connection point for that interface. If FindConnectionPoint
        /// throws, neither field is assigned.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint _ConnectionPoint = null;
            Guid _uuid = new Guid(0xBFC21D70, 0x370B, 0x11D4, 0xB2, 0x3C, 0x00, 0x90, 0x27,
                                  0x5D, 0x4A, 0xE3);
            m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out _ConnectionPoint);
            this.m_ConnectionPoint = _ConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        // Constructor
        public DNodeListCtrlEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if container does not implement the connection
            // point container interface. No connection is made here; that waits until the first
            // handler is added.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Cleanup goes through ReleaseSinks, then GC.SuppressFinalize tells the runtime to skip
        /// finalization of this object.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseSinks();
            GC.SuppressFinalize(this);
        }

    }

    internal sealed partial class DPDBChangeEvent_EventProvider : DPDBChangeEvent_Event, IDisposable
    {
        /// <summary>
        /// Single-event provider following the same scheme: each handler gets its own advised sink,
        /// and removing the last one releases the connection point.
        /// </summary>
        public event DPDBChangeEvent_FireEventHandler Fire
        {
            add
            {
                lock (this)
                {
                    // The first add, or the first add after everything was removed, runs Init and
                    // builds a new sink list.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // A separate sink and cookie per handler, so duplicate subscriptions each
                    // receive every Fire.
                    DPDBChangeEvent_SinkHelper _SinkHelper = new DPDBChangeEvent_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SinkHelper, out _Cookie);
                    _SinkHelper.m_dwCookie = _Cookie;
                    _SinkHelper.m_FireDelegate = value;
                    m_aEventSinkHelpers.Add(_SinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                    int index = 0;
                    DPDBChangeEvent_SinkHelper _SinkHelper;
                    if (index < count)
                    {
                        while (true)
                        {
                            _SinkHelper = (DPDBChangeEvent_SinkHelper)m_aEventSinkHelpers[index];
                            // The match uses delegate equality on target and method; only the
                            // first equal sink is unadvised.
                            if ((_SinkHelper.m_FireDelegate != null) &&
                                (_SinkHelper.m_FireDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                // count is the size before RemoveAt. For example, removing the
                                // only handler sees count 1, releases the connection point and
                                // resets the provider to its unsubscribed state.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if (index >= count)
                                break;
                        }
                    }
                }
            }
        }

        UCOMIConnectionPointContainer m_ConnectionPointContainer;
        System.Collections.ArrayList m_aEventSinkHelpers;
        UCOMIConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            UCOMIConnectionPoint _ConnectionPoint = null;
            // This value equals the Guid attribute on DPDBChangeEvent, so this call selects that
            // interface's connection point on the container.
            Guid _uuid = new Guid(0x775DB085, 0x0486, 0x11D4, 0xB2, 0x0E, 0x00, 0x90, 0x27,
                                  0x5D, 0x4A, 0xE3);
            m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out _ConnectionPoint);
            this.m_ConnectionPoint = _ConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        // Constructor
        public DPDBChangeEvent_EventProvider(object container)
        {
            // The cast fails at construction if container lacks the connection point container
            // interface; advising waits for the first add.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls ReleaseSinks and then suppresses finalization, the same as the other providers.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseSinks();
            GC.SuppressFinalize(this);
        }

    }

    internal sealed partial class DNodeTreeCtrlEvents_EventProvider : DNodeTreeCtrlEvents_Event, IDisposable
    {
        /// <summary>
        /// Same subscription scheme as the list-control provider; the two tree events share one
        /// connection point and one sink list.
        /// </summary>
        public event DNodeTreeCtrlEvents_SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                lock (this)
                {
                    // Runs Init when no connection point is held, whether on first use or after
                    // the last remove released it.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    DNodeTreeCtrlEvents_SinkHelper _SinkHelper = new DNodeTreeCtrlEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SinkHelper, out _Cookie);
                    _SinkHelper.m_dwCookie = _Cookie;
                    _SinkHelper.m_SelectionChangedDelegate = value;
                    m_aEventSinkHelpers.Add(_SinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                    int index = 0;
                    DNodeTreeCtrlEvents_SinkHelper _SinkHelper;
                    if (index < count)
                    {
                        while (true)
                        {
                            _SinkHelper = (DNodeTreeCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Only sinks added through SelectionChanged have this field set, so
                            // ItemDblClicked sinks in the same list never match here.
                            if ((_SinkHelper.m_SelectionChangedDelegate != null) &&
                                (_SinkHelper.m_SelectionChangedDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                // Because count was taken before RemoveAt, a value of 1 means this
                                // was the last sink of either event; after release the next add
                                // runs Init again.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if (index >= count)
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors SelectionChanged but stores and compares m_ItemDblClickedDelegate.
        /// </summary>
        public event DNodeTreeCtrlEvents_ItemDblClickedEventHandler ItemDblClicked
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    DNodeTreeCtrlEvents_SinkHelper _SinkHelper = new DNodeTreeCtrlEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SinkHelper, out _Cookie);
                    _SinkHelper.m_dwCookie = _Cookie;
                    _SinkHelper.m_ItemDblClickedDelegate = value;
                    m_aEventSinkHelpers.Add(_SinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                    int index = 0;
                    DNodeTreeCtrlEvents_SinkHelper _SinkHelper;
                    if (index < count)
                    {
                        while (true)
                        {
                            _SinkHelper = (DNodeTreeCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Only the first sink whose double-click delegate equals the handler
                            // is removed; the other sinks stay advised.
                            if ((_SinkHelper.m_ItemDblClickedDelegate != null) &&
                                (_SinkHelper.m_ItemDblClickedDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if (index >= count)
                                break;
                        }
                    }
                }
            }
        }

        UCOMIConnectionPointContainer m_ConnectionPointContainer;
        System.Collections.ArrayList m_aEventSinkHelpers;
        UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The GUID matches the Guid attribute on DNodeTreeCtrlEvents, so the container returns
        /// that interface's connection point.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint _ConnectionPoint = null;
            Guid _uuid = new Guid(0xD03FD231, 0x2507, 0x11D4, 0xB2, 0x27, 0x00, 0x90, 0x27,
                                  0x5D, 0x4A, 0xE3);
            m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out _ConnectionPoint);
            this.m_ConnectionPoint = _ConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        // Constructor
        public DNodeTreeCtrlEvents_EventProvider(object container)
        {
            // Keeps only the container; no COM connection exists until a handler is added.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Cleanup goes through ReleaseSinks, after which finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseSinks();
            GC.SuppressFinalize(this);
        }

    }
}
