/*
 * Declares the managed bindings for an ActiveX viewer control. The coclass and its IDispatch
 * interface send every property and method call to the control by DispId. A separate outgoing
 * interface, with one delegate type per event, carries the control's events back. Managed code
 * subscribes through the add and remove accessors, which the runtime routes to
 * _DEvviriaReaderSDKEvents_EventProvider. The provider looks up the control's connection point,
 * creates one _DEvviriaReaderSDKEvents_SinkHelper per delegate, advises it and keeps its cookie;
 * each sink forwards the control's calls to the one delegate it holds. Removing the last sink
 * unadvises it and releases the connection point, so the next add looks it up again.
 */
namespace SDK_AXLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM can see; only managed
    /// subscribers use them. The path arrives from the control as a BSTR and reaches the handler as
    /// a string.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_DocLoadEventHandler(
        [MarshalAs(UnmanagedType.BStr)] string FilePath);

    /// <summary>
    /// Same shape as the DocLoad delegate but a separate type. Delegate.Equals also compares types,
    /// so a remove accessor never matches a handler added for a different event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_DocUnLoadEventHandler(
        [MarshalAs(UnmanagedType.BStr)] string FilePath);

    /// <summary>
    /// The int is passed to handlers unchanged; nothing in this code converts it to any other type.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_BeforeDrawEventHandler(int dc);

    /// <summary>
    /// Same signature as the BeforeDraw delegate, kept as its own type so the provider stores and
    /// matches it apart.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_AfterDrawEventHandler(int dc);

    /// <summary>
    /// cancel is passed by reference, so a value the handler assigns flows back through the sink
    /// into the argument the control supplied.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_LinkClickedEventHandler(
        [MarshalAs(UnmanagedType.BStr)] string link,
        ref bool cancel);

    /// <summary>
    /// Receives the single bool the control passes with event DispId 6.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DEvviriaReaderSDKEvents_PrintSelectEventHandler(
        bool bOK);

    /// <summary>
    /// Outgoing interface that the control calls on each sink. Its DispIds 1 to 6 are matched by
    /// the add and remove pairs on _DEvviriaReaderSDKEvents_Event.
    /// </summary>
    [Guid("26FA11BE-C42B-4F35-92CF-B0543004A6FE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DEvviriaReaderSDKEvents
    {
        /// <summary>
        /// The control calls these through IDispatch by DispId, so the IDs and argument types must
        /// agree with the control; the method names matter only on the managed side.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DocLoad(
            [MarshalAs(UnmanagedType.BStr)]
            string FilePath);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DocUnLoad(
            [MarshalAs(UnmanagedType.BStr)]
            string FilePath);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void BeforeDraw(int dc);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AfterDraw(int dc);

        /// <summary>
        /// Marshalled as a by-reference bool argument, so a sink that writes cancel changes the
        /// value the control sees after the call returns.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LinkClicked(
            [MarshalAs(UnmanagedType.BStr)]
            string link,
            ref bool cancel);

        /// <summary>
        /// The last of the six events; its DispId 6 pairs with add_PrintSelect and
        /// remove_PrintSelect.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PrintSelect(bool bOK);
    }

    /// <summary>
    /// Coclass for the viewer control. Its methods are dispatched by DispId, so each ID here has to
    /// match the one on _DEvviriaReaderSDK.
    /// </summary>
    [Guid("D46A7492-4B6C-446F-8100-4812EDF406C9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SDK_AXLib._DEvviriaReaderSDKEvents\0\0")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class EvviriaReaderSDKClass : 
        _DEvviriaReaderSDK, 
        EvviriaReaderSDK, 
        _DEvviriaReaderSDKEvents_Event
    {
        /// <summary>
        /// Property gets and sets go to the control as IDispatch property calls under these
        /// DispIds, and BStr marshalling converts between .NET strings and COM BSTRs in both
        /// directions.
        /// </summary>
        [DispId(1)] public virtual extern string FilePath { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)] public virtual extern string Title { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)] public virtual extern string Author { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)] public virtual extern int PageCount { get; set; }
        [DispId(5)] public virtual extern int CurPage { get; set; }
        [DispId(6)] public virtual extern short Rotate { get; set; }
        [DispId(7)] public virtual extern int Zoomlevel { get; set; }
        /// <summary>
        /// The enum crosses COM as its underlying int, so only the numeric value reaches the
        /// control; reordering ViewerTool members changes what is sent.
        /// </summary>
        [DispId(8)] public virtual extern ViewerTool CurrentTool { get; set; }

        /// <summary>
        /// extern with MethodCodeType.Runtime means there is no managed body; the runtime forwards
        /// the call to the COM object behind this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern void SetZoomLevel(int zoom_level);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PrintFile();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern void SetRotate(short Rotate);

        /// <summary>
        /// All three values go to the control in one call, in this order.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GotoPage(int page_index, int zoom_level, short Rotate);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(13)]
        public virtual extern void ShowToolBar(short show);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowBookmark(short show);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowStatusBar(short show);

        /// <summary>
        /// Both strings are sent as BSTRs; the parameter names are kept as the control declares
        /// them.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void UnLockActiveX(
            [MarshalAs(UnmanagedType.BStr)]
            string lisence_id, 
            [MarshalAs(UnmanagedType.BStr)]
            string unlock_code);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(17)]
        public virtual extern void ShowProperties();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(18)]
        public virtual extern void ShowTitleBar(short show);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(19)]
        public virtual extern void CloseFile();

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowToolbarButton(short nIndex, short bShow);

        /// <summary>
        /// Returns the control's bool result; the three flags are passed straight through.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool FindNext(
            [MarshalAs(UnmanagedType.BStr)]
            string FindWhat,
            bool bMatchCase, 
            bool bMatchWholeWord, 
            bool bSearchDown);

        /// <summary>
        /// Both strings are marshalled as BSTRs, and the bool result comes back from the control.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool OpenFile(
            [MarshalAs(UnmanagedType.BStr)]
            string file_path, 
            [MarshalAs(UnmanagedType.BStr)]
            string password);

        /// <summary>
        /// Stream is marshalled as IUnknown, so any COM object, or a managed object through its COM
        /// callable wrapper, can be passed; its type is not checked on the managed side.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool OpenStream(
            [MarshalAs(UnmanagedType.IUnknown)]
            object Stream, 
            [MarshalAs(UnmanagedType.BStr)]
            string password);

        /// <summary>
        /// Setter half of a pair with GetPrintnum; both carry a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(24)]
        public virtual extern void SetPrintnum(short num);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern short GetPrintnum();

        /// <summary>
        /// -552 is the standard DispId that ActiveX controls use for their AboutBox method.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        /// <summary>
        /// These accessors are served by _DEvviriaReaderSDKEvents_EventProvider through the
        /// ComEventInterface attribute on _DEvviriaReaderSDKEvents_Event.
        /// </summary>
        public virtual extern void add_DocLoad(_DEvviriaReaderSDKEvents_DocLoadEventHandler handler);

        /// <summary>
        /// The provider matches each remove to an earlier add by delegate equality, not by the sink
        /// object.
        /// </summary>
        public virtual extern void remove_DocLoad(_DEvviriaReaderSDKEvents_DocLoadEventHandler handler);

        public virtual extern void add_DocUnLoad(_DEvviriaReaderSDKEvents_DocUnLoadEventHandler handler);

        public virtual extern void remove_DocUnLoad(_DEvviriaReaderSDKEvents_DocUnLoadEventHandler handler);

        public virtual extern void add_BeforeDraw(_DEvviriaReaderSDKEvents_BeforeDrawEventHandler handler);

        public virtual extern void remove_BeforeDraw(_DEvviriaReaderSDKEvents_BeforeDrawEventHandler handler);

        public virtual extern void add_AfterDraw(_DEvviriaReaderSDKEvents_AfterDrawEventHandler handler);

        public virtual extern void remove_AfterDraw(_DEvviriaReaderSDKEvents_AfterDrawEventHandler handler);

        public virtual extern void add_LinkClicked(_DEvviriaReaderSDKEvents_LinkClickedEventHandler handler);

        public virtual extern void remove_LinkClicked(_DEvviriaReaderSDKEvents_LinkClickedEventHandler handler);

        public virtual extern void add_PrintSelect(_DEvviriaReaderSDKEvents_PrintSelectEventHandler handler);

        public virtual extern void remove_PrintSelect(_DEvviriaReaderSDKEvents_PrintSelectEventHandler handler);
    }

    /// <summary>
    /// Members take the default values 0, 1 and 2 in declaration order, and CurrentTool sends those
    /// numbers to the control.
    /// </summary>
    public enum ViewerTool
    {
        HandTool,
        SelectText,
        SnapShot
    }

    /// <summary>
    /// A dispatch-only, hidden interface: calls on it go through IDispatch::Invoke, so binding
    /// relies on the DispIds listed here rather than on vtable order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [Guid("3D35C853-D07E-40C0-A52F-06C54C5F506C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DEvviriaReaderSDK
    {
        /// <summary>
        /// DispIds 1 to 8 here must match the coclass properties one for one.
        /// </summary>
        [DispId(1)] string FilePath { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)] string Title { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)] string Author { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)] int PageCount { get; set; }
        [DispId(5)] int CurPage { get; set; }
        [DispId(6)] short Rotate { get; set; }
        [DispId(7)] int Zoomlevel { get; set; }
        [DispId(8)] ViewerTool CurrentTool { get; set; }

        /// <summary>
        /// Methods use DispIds 9 to 25 and -552, each the same as its coclass counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        void SetZoomLevel(int zoom_level);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PrintFile();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetRotate(short Rotate);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GotoPage(int page_index, int zoom_level, short Rotate);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(13)]
        void ShowToolBar(short show);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowBookmark(short show);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowStatusBar(short show);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(16)]
        void UnLockActiveX(
            [MarshalAs(UnmanagedType.BStr)]
            string lisence_id, 
            [MarshalAs(UnmanagedType.BStr)]
            string unlock_code);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowProperties();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(18)]
        void ShowTitleBar(short show);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CloseFile();

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowToolbarButton(short nIndex, short bShow);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool FindNext(
            [MarshalAs(UnmanagedType.BStr)]
            string FindWhat,
            bool bMatchCase, 
            bool bMatchWholeWord, 
            bool bSearchDown);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(22)]
        bool OpenFile(
            [MarshalAs(UnmanagedType.BStr)]
            string file_path, 
            [MarshalAs(UnmanagedType.BStr)]
            string password);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(23)]
        bool OpenStream(
            [MarshalAs(UnmanagedType.IUnknown)]
            object Stream, 
            [MarshalAs(UnmanagedType.BStr)]
            string password);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(24)]
        void SetPrintnum(short num);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        short GetPrintnum();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    /// Each instance is the callback object given to IConnectionPoint.Advise, so it implements the
    /// whole outgoing interface even though the provider fills only one delegate field. Calls for
    /// the other events find a null field and do nothing. ClassInterface None means COM sees only
    /// the implemented event interface, not a class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DEvviriaReaderSDKEvents_SinkHelper :
        _DEvviriaReaderSDKEvents
    {
        /// <summary>
        /// Cookie from Advise for this sink alone; the provider passes it to Unadvise to disconnect
        /// just this sink. It is 0 until Advise returns.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Only one of the six delegate fields is set on any instance, by the add accessor that
        /// created it; each remove accessor searches only the field for its own event.
        /// </summary>
        public _DEvviriaReaderSDKEvents_DocLoadEventHandler
            m_DocLoadDelegate;

        public _DEvviriaReaderSDKEvents_DocUnLoadEventHandler
            m_DocUnLoadDelegate;

        public _DEvviriaReaderSDKEvents_BeforeDrawEventHandler
            m_BeforeDrawDelegate;

        public _DEvviriaReaderSDKEvents_AfterDrawEventHandler
            m_AfterDrawDelegate;

        public _DEvviriaReaderSDKEvents_LinkClickedEventHandler
            m_LinkClickedDelegate;

        public _DEvviriaReaderSDKEvents_PrintSelectEventHandler
            m_PrintSelectDelegate;

        /// <summary>
        /// Forwards the control's path to the stored delegate; with no DocLoad delegate the call
        /// returns without effect.
        /// </summary>
        public void 
            DocLoad(
            string filePath)
        {
            if (m_DocLoadDelegate != null)
            {
                m_DocLoadDelegate(filePath);
            }        
        }

        /// <summary>
        /// Same null test as DocLoad, so a sink added for another event ignores this call.
        /// </summary>
        public void 
            DocUnLoad(
            string filePath)
        {
            if (m_DocUnLoadDelegate != null)
            {
                m_DocUnLoadDelegate(filePath);
            }
        }

        /// <summary>
        /// The int goes to the delegate as received.
        /// </summary>
        public void 
            BeforeDraw(
            int dc)
        {
            if (m_BeforeDrawDelegate != null)
            {
                m_BeforeDrawDelegate(dc);
            }
        }

        public void 
            AfterDraw(
            int dc)
        {
            if (m_AfterDrawDelegate != null)
            {
                m_AfterDrawDelegate(dc);
            }
        }

        /// <summary>
        /// cancel is forwarded by reference, so the delegate writes straight into the control's
        /// argument; with no delegate it keeps the value the control passed.
        /// </summary>
        public void 
            LinkClicked(
            string link, 
            ref bool cancel)
        {
            if (m_LinkClickedDelegate != null)
            {
                m_LinkClickedDelegate(link, ref cancel);
            }
        }

        /// <summary>
        /// The parameter name differs from the interface's bOK; COM binds by position and DispId,
        /// so this still implements PrintSelect.
        /// </summary>
        public void 
            PrintSelect(
            bool ok)
        {
            if (m_PrintSelectDelegate != null)
            {
                m_PrintSelectDelegate(ok);
            }
        }

        /// <summary>
        /// Internal, so sinks are created only within this assembly; the explicit zero and nulls
        /// equal the defaults the runtime already gives.
        /// </summary>
        internal _DEvviriaReaderSDKEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DocLoadDelegate = null;
            m_DocUnLoadDelegate = null;
            m_BeforeDrawDelegate = null;
            m_AfterDrawDelegate = null;
            m_LinkClickedDelegate = null;
            m_PrintSelectDelegate = null;
        }
    }

    internal sealed partial class _DEvviriaReaderSDKEvents_EventProvider :
        _DEvviriaReaderSDKEvents_Event,
        IDisposable
    {
        /// <summary>
        /// Null until the first add runs Init, and null again after the last sink is removed; each
        /// add tests it to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Set once by the constructor; Init queries it every time the connection point has to be
        /// found again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sinks for all six events share this one list and one connection point. It is null before
        /// Init and after the last removal, and every remove accessor tests it first.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Looks up the connection point for the event interface IID and starts an empty sink list.
        /// It replaces the list, so it runs only while m_ConnectionPoint is null.
        /// FindConnectionPoint returns void, so a failing HRESULT from the container surfaces as an
        /// exception and neither field is assigned.
        /// </summary>
        private void Init()
        {
            IConnectionPoint a_CP = null;
            // Guid(byte[]) requires exactly 16 bytes, and this IID must be the one the control's
            // container accepts, or the lookup fails.
            Guid m_iidEventsGuid = new Guid(
                new byte[] { 
                190,  
                  17,  
                 250,  
                  38,  
                   43,  
                  196,  
                   53,  
                   79,  
                  146,  
                  207,  
                  176,  
                   84,  
                   48,  
                    4,  
                  166,  
                  254 }
            );
            // {26FA11BE-C42B-4F35-92CF-B0543004A6FE}
			
            m_ConnectionPointContainer.FindConnectionPoint(
                ref m_iidEventsGuid, out a_CP);
            // Stored only after the lookup returns, so a thrown lookup leaves the provider
            // uninitialised and the next add tries again.
            m_ConnectionPoint = a_CP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a fresh sink, even for a delegate already added. Example: adding h
        /// twice gives two sinks with cookies c1 and c2; the control then calls h twice per event,
        /// and one remove disconnects only the sink found first in the list.
        /// </summary>
        public void add_DocLoad(_DEvviriaReaderSDKEvents_DocLoadEventHandler
            handler)
        {
            // Locks on the provider itself so concurrent adds and removes cannot interleave Init,
            // Advise and changes to the shared list.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                a_EventSink = new _DEvviriaReaderSDKEvents_SinkHelper();
                int a_nCookie = 0;
                // Advise runs before the delegate is stored. If Advise throws, the sink is dropped
                // and the list is unchanged; a call from the control between Advise and the
                // assignment finds a null field and does nothing.
                m_ConnectionPoint.Advise(a_EventSink, out a_nCookie);
                a_EventSink.m_dwCookie = a_nCookie;
                a_EventSink.m_DocLoadDelegate = handler;
                m_aEventSinkHelpers.Add(a_EventSink);
            }
            finally
            {
                // Exit sits in finally so an exception from Init or Advise does not leave the lock
                // held.
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Finds the first sink whose DocLoad delegate equals handler, unadvises it by its cookie
        /// and drops it from the list. A handler that was never added, or a null handler, matches
        /// nothing and the call changes nothing.
        /// </summary>
        public void remove_DocLoad(_DEvviriaReaderSDKEvents_DocLoadEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Covers a remove before any add and a remove after the last sink has already
                // gone.
                if (m_aEventSinkHelpers == null)
                    return;

                // The count is taken before the loop; the loop breaks right after RemoveAt, so the
                // shrinking list is never indexed past its end.
                int a_nEventSinkCount = m_aEventSinkHelpers.Count;
                for (int a_nIndex = 0; 
                    a_nIndex < a_nEventSinkCount; 
                    a_nIndex++)
                {
                    _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                    a_EventSink = (_DEvviriaReaderSDKEvents_SinkHelper)
                        m_aEventSinkHelpers[a_nIndex];
                    // Sinks created for other events have a null DocLoad field and fail the first
                    // test.
                    if ((a_EventSink.m_DocLoadDelegate != null) &&
                        (a_EventSink.m_DocLoadDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(a_nIndex);
                        m_ConnectionPoint.Unadvise(
                            a_EventSink.m_dwCookie);
                        // a_nEventSinkCount is the count before removal, so 1 means the list is
                        // now empty. The connection point is then released and both fields reset,
                        // and the next add runs Init again. With two sinks, removing one keeps the
                        // connection point.
                        if (a_nEventSinkCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Released in finally so an exception from Unadvise or ReleaseComObject does not
                // leave the lock held.
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same steps as add_DocLoad, with the handler stored in the DocUnLoad field.
        /// </summary>
        public void add_DocUnLoad(_DEvviriaReaderSDKEvents_DocUnLoadEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                a_EventSink = new _DEvviriaReaderSDKEvents_SinkHelper();
                int a_nCookie = 0;
                m_ConnectionPoint.Advise(a_EventSink, out a_nCookie);
                a_EventSink.m_dwCookie = a_nCookie;
                a_EventSink.m_DocUnLoadDelegate = handler;
                m_aEventSinkHelpers.Add(a_EventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same search as remove_DocLoad, comparing only the DocUnLoad field.
        /// </summary>
        public void remove_DocUnLoad(_DEvviriaReaderSDKEvents_DocUnLoadEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int a_nEventSinkCount = m_aEventSinkHelpers.Count;
                for (int a_nIndex = 0; 
                    a_nIndex < a_nEventSinkCount; 
                    a_nIndex++)
                {
                    _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                    a_EventSink = (_DEvviriaReaderSDKEvents_SinkHelper)
                        m_aEventSinkHelpers[a_nIndex];
                    if ((a_EventSink.m_DocUnLoadDelegate != null) &&
                        (a_EventSink.m_DocUnLoadDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(a_nIndex);
                        m_ConnectionPoint.Unadvise(
                            a_EventSink.m_dwCookie);
                        // Count before removal; 1 means this was the last sink of any event type.
                        if (a_nEventSinkCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same steps as add_DocLoad, with the handler stored in the BeforeDraw field.
        /// </summary>
        public void add_BeforeDraw(_DEvviriaReaderSDKEvents_BeforeDrawEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                a_EventSink = new _DEvviriaReaderSDKEvents_SinkHelper();
                int a_nCookie = 0;
                m_ConnectionPoint.Advise(a_EventSink, out a_nCookie);
                a_EventSink.m_dwCookie = a_nCookie;
                a_EventSink.m_BeforeDrawDelegate = handler;
                m_aEventSinkHelpers.Add(a_EventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same search as remove_DocLoad, comparing only the BeforeDraw field.
        /// </summary>
        public void remove_BeforeDraw(_DEvviriaReaderSDKEvents_BeforeDrawEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int a_nEventSinkCount = m_aEventSinkHelpers.Count;
                for (int a_nIndex = 0; 
                    a_nIndex < a_nEventSinkCount; 
                    a_nIndex++)
                {
                    _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                    a_EventSink = (_DEvviriaReaderSDKEvents_SinkHelper)
                        m_aEventSinkHelpers[a_nIndex];
                    if ((a_EventSink.m_BeforeDrawDelegate != null) &&
                        (a_EventSink.m_BeforeDrawDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(a_nIndex);
                        m_ConnectionPoint.Unadvise(
                            a_EventSink.m_dwCookie);
                        if (a_nEventSinkCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same steps as add_DocLoad, with the handler stored in the AfterDraw field.
        /// </summary>
        public void add_AfterDraw(_DEvviriaReaderSDKEvents_AfterDrawEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                a_EventSink = new _DEvviriaReaderSDKEvents_SinkHelper();
                int a_nCookie = 0;
                m_ConnectionPoint.Advise(a_EventSink, out a_nCookie);
                a_EventSink.m_dwCookie = a_nCookie;
                a_EventSink.m_AfterDrawDelegate = handler;
                m_aEventSinkHelpers.Add(a_EventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same search as remove_DocLoad, comparing only the AfterDraw field.
        /// </summary>
        public void remove_AfterDraw(_DEvviriaReaderSDKEvents_AfterDrawEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int a_nEventSinkCount = m_aEventSinkHelpers.Count;
                for (int a_nIndex = 0; 
                    a_nIndex < a_nEventSinkCount; 
                    a_nIndex++)
                {
                    _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                    a_EventSink = (_DEvviriaReaderSDKEvents_SinkHelper)
                        m_aEventSinkHelpers[a_nIndex];
                    if ((a_EventSink.m_AfterDrawDelegate != null) &&
                        (a_EventSink.m_AfterDrawDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(a_nIndex);
                        m_ConnectionPoint.Unadvise(
                            a_EventSink.m_dwCookie);
                        if (a_nEventSinkCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same steps as add_DocLoad, with the handler stored in the LinkClicked field.
        /// </summary>
        public void add_LinkClicked(_DEvviriaReaderSDKEvents_LinkClickedEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                a_EventSink = new _DEvviriaReaderSDKEvents_SinkHelper();
                int a_nCookie = 0;
                m_ConnectionPoint.Advise(a_EventSink, out a_nCookie);
                a_EventSink.m_dwCookie = a_nCookie;
                a_EventSink.m_LinkClickedDelegate = handler;
                m_aEventSinkHelpers.Add(a_EventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same search as remove_DocLoad, comparing only the LinkClicked field.
        /// </summary>
        public void remove_LinkClicked(_DEvviriaReaderSDKEvents_LinkClickedEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int a_nEventSinkCount = m_aEventSinkHelpers.Count;
                for (int a_nIndex = 0; 
                    a_nIndex < a_nEventSinkCount; 
                    a_nIndex++)
                {
                    _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                    a_EventSink = (_DEvviriaReaderSDKEvents_SinkHelper)
                        m_aEventSinkHelpers[a_nIndex];
                    if ((a_EventSink.m_LinkClickedDelegate != null) &&
                        (a_EventSink.m_LinkClickedDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(a_nIndex);
                        m_ConnectionPoint.Unadvise(
                            a_EventSink.m_dwCookie);
                        // Releases the shared connection point only when the list held one sink
                        // before this removal.
                        if (a_nEventSinkCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same steps as add_DocLoad, with the handler stored in the PrintSelect field.
        /// </summary>
        public void add_PrintSelect(_DEvviriaReaderSDKEvents_PrintSelectEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                a_EventSink = new _DEvviriaReaderSDKEvents_SinkHelper();
                int a_nCookie = 0;
                m_ConnectionPoint.Advise(a_EventSink, out a_nCookie);
                a_EventSink.m_dwCookie = a_nCookie;
                a_EventSink.m_PrintSelectDelegate = handler;
                m_aEventSinkHelpers.Add(a_EventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// Same search as remove_DocLoad, comparing only the PrintSelect field.
        /// </summary>
        public void remove_PrintSelect(_DEvviriaReaderSDKEvents_PrintSelectEventHandler
            handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int a_nEventSinkCount = m_aEventSinkHelpers.Count;
                for (int a_nIndex = 0; 
                    a_nIndex < a_nEventSinkCount; 
                    a_nIndex++)
                {
                    _DEvviriaReaderSDKEvents_SinkHelper a_EventSink;
                    a_EventSink = (_DEvviriaReaderSDKEvents_SinkHelper)
                        m_aEventSinkHelpers[a_nIndex];
                    if ((a_EventSink.m_PrintSelectDelegate != null) &&
                        (a_EventSink.m_PrintSelectDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(a_nIndex);
                        m_ConnectionPoint.Unadvise(
                            a_EventSink.m_dwCookie);
                        if (a_nEventSinkCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }        
        }

        /// <summary>
        /// The runtime supplies the control object as container. The cast throws
        /// InvalidCastException if it does not implement IConnectionPointContainer, and no
        /// connection point is looked up until the first add.
        /// </summary>
        public _DEvviriaReaderSDKEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = 
                (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls Finalize on this instance through reflection, then calls GC.SuppressFinalize so
        /// the collector does not run the finalizer again later.
        /// </summary>
        public void Dispose()
        {
            // Instance and NonPublic are needed because Finalize is protected on Object; Invoke
            // dispatches virtually to this instance's override, if it has one.
            typeof(object)
                .GetMethod("Finalize",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Dual interface sharing the GUID of _DEvviriaReaderSDK. It adds the events view, so the
    /// coclass exposes both methods and events.
    /// </summary>
    [Guid("3D35C853-D07E-40C0-A52F-06C54C5F506C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface EvviriaReaderSDK : _DEvviriaReaderSDK, _DEvviriaReaderSDKEvents_Event
    {
    }

    /// <summary>
    /// Managed event view of the source interface, under the same GUID. ComEventInterface routes
    /// every add and remove call on it to _DEvviriaReaderSDKEvents_EventProvider.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DEvviriaReaderSDKEvents), typeof(_DEvviriaReaderSDKEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("26FA11BE-C42B-4F35-92CF-B0543004A6FE")]
    [ComImport]
    public interface _DEvviriaReaderSDKEvents_Event
    {
        /// <summary>
        /// Each add and remove pair carries the DispId of the event it manages, and the provider
        /// implements both under the same names and delegate types.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1)]
        void add_DocLoad(_DEvviriaReaderSDKEvents_DocLoadEventHandler handler);

        [DispId(1)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void remove_DocLoad(_DEvviriaReaderSDKEvents_DocLoadEventHandler handler);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(2)]
        void add_DocUnLoad(_DEvviriaReaderSDKEvents_DocUnLoadEventHandler handler);

        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void remove_DocUnLoad(_DEvviriaReaderSDKEvents_DocUnLoadEventHandler handler);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(3)]
        void add_BeforeDraw(_DEvviriaReaderSDKEvents_BeforeDrawEventHandler handler);

        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void remove_BeforeDraw(_DEvviriaReaderSDKEvents_BeforeDrawEventHandler handler);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(4)]
        void add_AfterDraw(_DEvviriaReaderSDKEvents_AfterDrawEventHandler handler);

        [DispId(4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void remove_AfterDraw(_DEvviriaReaderSDKEvents_AfterDrawEventHandler handler);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(5)]
        void add_LinkClicked(_DEvviriaReaderSDKEvents_LinkClickedEventHandler handler);

        [DispId(5)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void remove_LinkClicked(_DEvviriaReaderSDKEvents_LinkClickedEventHandler handler);

        /// <summary>
        /// FHidden marks these accessors as hidden in the type information; callers still reach
        /// them through the coclass.
        /// </summary>
        [DispId(6)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void add_PrintSelect(_DEvviriaReaderSDKEvents_PrintSelectEventHandler handler);

        [DispId(6)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void remove_PrintSelect(_DEvviriaReaderSDKEvents_PrintSelectEventHandler handler);
    }
}
