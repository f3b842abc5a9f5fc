/*
 * Wraps a COM ActiveX viewer control as a Windows Forms control by deriving from AxHost, so forms
 * can host it, set its properties, call its methods and handle its events as ordinary .NET events.
 * Every property and method on AxEvviriaReaderSDK forwards to the COM interface held in ocx, which
 * AttachInterfaces fills in once AxHost has created the object; until then each member throws
 * InvalidActiveXStateException. Events flow the other way. CreateSink registers an
 * AxEvviriaReaderSDKEventMulticaster with the control's connection point, and the control calls
 * the multicaster's methods. Each of those wraps its arguments in an event-data object and hands
 * it to a RaiseOn method on the parent, which invokes the matching delegate field.
 */
namespace AxSDK_AXLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using SDK_AXLib;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultEvent makes the designer wire DocLoad when the control is double-clicked, and
    /// DesignTimeVisible lets the control appear at design time. The class id repeats the one the
    /// constructor passes to AxHost.
    /// </summary>
    [DefaultEvent("DocLoad"), DesignTimeVisible(true), AxHost.ClsidAttribute("{d46a7492-4b6c-446f-8100-4812edf406c9}")]
    public class AxEvviriaReaderSDK : AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control, and null until AttachInterfaces succeeds.
        /// Every property and method below checks it first. It stays null if GetOcx or the cast
        /// fails, because that exception is swallowed.
        /// </summary>
        private _DEvviriaReaderSDK ocx;
        /// <summary>
        /// Receives the control's outgoing event calls. It is created in CreateSink and holds a
        /// back reference to this wrapper.
        /// </summary>
        private AxEvviriaReaderSDKEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection between the control's event source and the multicaster, made in CreateSink.
        /// DetachSink disconnects through it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegates for the six public events. Each is null while no handler is attached,
        /// and the RaiseOn methods test for that before invoking.
        /// </summary>
        private _DEvviriaReaderSDKEvents_DocLoadEventHandler _DEvviriaReaderSDKEvents_DocLoadEvent;
        private _DEvviriaReaderSDKEvents_DocUnLoadEventHandler _DEvviriaReaderSDKEvents_DocUnLoadEvent;
        private _DEvviriaReaderSDKEvents_BeforeDrawEventHandler _DEvviriaReaderSDKEvents_BeforeDrawEvent;
        private _DEvviriaReaderSDKEvents_AfterDrawEventHandler _DEvviriaReaderSDKEvents_AfterDrawEvent;
        private _DEvviriaReaderSDKEvents_LinkClickedEventHandler _DEvviriaReaderSDKEvents_LinkClickedEvent;
        private _DEvviriaReaderSDKEvents_PrintSelectEventHandler _DEvviriaReaderSDKEvents_PrintSelectEvent;

        /// <summary>
        /// Hands the class id to AxHost, which uses it to create the COM object this wrapper
        /// drives.
        /// </summary>
        public AxEvviriaReaderSDK() : base("d46a7492-4b6c-446f-8100-4812edf406c9")
        {
            // Routes AxHost's about-box request to AboutBox below, so that request also forwards
            // to the control and throws if ocx is not yet set.
            this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Hidden keeps the designer from serializing this value into the form's generated code, so
        /// it is only read or set at run time once the control exists. DispId 1 is the property's
        /// COM dispatch id.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FilePath
        {
            get
            {
                // A null ocx means the COM object is not attached. The exception names the member
                // and whether it was a get or a set, and every member in this class follows the
                // same pattern.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FilePath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FilePath;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FilePath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FilePath = value;
            }
        }

        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Title
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Title;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Title = value;
            }
        }


        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Author
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Author", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Author;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Author", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Author = value;
            }
        }


        /// <summary>
        /// PageCount has a setter as well as a getter. Both pass straight through, so any range
        /// checking is left to the control.
        /// </summary>
        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PageCount
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PageCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PageCount;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PageCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PageCount = value;
            }
        }

        /// <summary>
        /// CurPage can be both read and set through the wrapper. The value is forwarded with no
        /// bounds check here.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CurPage
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurPage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurPage;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurPage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurPage = value;
            }
        }

        /// <summary>
        /// Rotate is a short, matching the rotate argument taken by SetRotate and GotoPage.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Rotate
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Rotate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Rotate;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Rotate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Rotate = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(7)]
        public virtual int Zoomlevel
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Zoomlevel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Zoomlevel;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Zoomlevel", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Zoomlevel = value;
            }
        }

        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ViewerTool CurrentTool
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTool", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentTool;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTool", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentTool = value;
            }
        }

        /// <summary>
        /// The public events only store handlers in the private delegate fields and subscribe
        /// nothing on the COM side. The sink made in CreateSink already receives every event, and
        /// the RaiseOn methods decide whether anyone is listening.
        /// </summary>
        public event _DEvviriaReaderSDKEvents_DocLoadEventHandler DocLoad
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the combined delegate is rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DEvviriaReaderSDKEvents_DocLoadEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DEvviriaReaderSDKEvents_DocLoadEvent -= value;
            }
        }

        public event _DEvviriaReaderSDKEvents_DocUnLoadEventHandler DocUnLoad
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DEvviriaReaderSDKEvents_DocUnLoadEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DEvviriaReaderSDKEvents_DocUnLoadEvent -= value;
            }
        }

        public event _DEvviriaReaderSDKEvents_BeforeDrawEventHandler BeforeDraw
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DEvviriaReaderSDKEvents_BeforeDrawEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DEvviriaReaderSDKEvents_BeforeDrawEvent -= value;
            }
        }

        public event _DEvviriaReaderSDKEvents_AfterDrawEventHandler AfterDraw
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DEvviriaReaderSDKEvents_AfterDrawEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DEvviriaReaderSDKEvents_AfterDrawEvent -= value;
            }
        }

        public event _DEvviriaReaderSDKEvents_LinkClickedEventHandler LinkClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DEvviriaReaderSDKEvents_LinkClickedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DEvviriaReaderSDKEvents_LinkClickedEvent -= value;
            }
        }

        public event _DEvviriaReaderSDKEvents_PrintSelectEventHandler PrintSelect
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DEvviriaReaderSDKEvents_PrintSelectEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DEvviriaReaderSDKEvents_PrintSelectEvent -= value;
            }
        }

        /// <summary>
        /// The zoom value is passed on as given. The wrapper adds only the null check.
        /// </summary>
        public virtual void SetZoomLevel(int zoom_level)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetZoomLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetZoomLevel(zoom_level);
        }

        public virtual void PrintFile()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintFile();
        }

        public virtual void SetRotate(short rotate)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetRotate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRotate(rotate);
        }

        /// <summary>
        /// Sends page index, zoom and rotation to the control in a single call, in that order.
        /// </summary>
        public virtual void GotoPage(int page_index, int zoom_level, short rotate)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GotoPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GotoPage(page_index, zoom_level, rotate);
        }

        /// <summary>
        /// The show flag is a short rather than a bool, as in the other Show methods, so callers
        /// pass a number and the control interprets it.
        /// </summary>
        public virtual void ShowToolBar(short show)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowToolBar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowToolBar(show);
        }

        public virtual void ShowBookmark(short show)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowBookmark(show);
        }

        public virtual void ShowStatusBar(short show)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowStatusBar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowStatusBar(show);
        }

        /// <summary>
        /// Forwards both strings to the control unchanged. Nothing is returned to the caller.
        /// </summary>
        public virtual void UnLockActiveX(string lisence_id, string unlock_code)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("UnLockActiveX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UnLockActiveX(lisence_id, unlock_code);
        }

        public virtual void ShowProperties()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowProperties", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowProperties();
        }

        public virtual void ShowTitleBar(short show)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowTitleBar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowTitleBar(show);
        }

        public virtual void CloseFile()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CloseFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseFile();
        }

        /// <summary>
        /// Index and show flag are both shorts and are forwarded in that order.
        /// </summary>
        public virtual void ShowToolbarButton(short nIndex, short bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowToolbarButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowToolbarButton(nIndex, bShow);
        }

        /// <summary>
        /// Returns the control's bool result directly. The three flags are forwarded in their
        /// parameter order: case matching, whole-word matching, then search direction.
        /// </summary>
        public virtual bool FindNext(string findWhat, bool bMatchCase, bool bMatchWholeWord, bool bSearchDown)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FindNext", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.FindNext(findWhat, bMatchCase, bMatchWholeWord, bSearchDown);
        }

        /// <summary>
        /// Returns the bool the control reports for the open request, with path and password
        /// forwarded as given.
        /// </summary>
        public virtual bool OpenFile(string file_path, string password)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenFile(file_path, password);
        }

        /// <summary>
        /// The stream argument is a plain object and gets no conversion in this wrapper before it
        /// reaches the control.
        /// </summary>
        public virtual bool OpenStream(object stream, string password)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenStream", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenStream(stream, password);
        }

        /// <summary>
        /// SetPrintnum and GetPrintnum form a pair that forwards a short to the control and reads
        /// it back.
        /// </summary>
        public virtual void SetPrintnum(short num)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPrintnum", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPrintnum(num);
        }

        public virtual short GetPrintnum()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPrintnum", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPrintnum();
        }

        /// <summary>
        /// Reached both by direct calls and through the delegate registered in the constructor.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// AxHost calls this to hook up the control's events. It needs ocx already set by
        /// AttachInterfaces, because the connection point is looked up on that object.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster is created before the cookie because it is the sink object the
                // control will call.
                this.eventMulticaster = new AxEvviriaReaderSDKEventMulticaster(this);
                // Advises the multicaster on the control's _DEvviriaReaderSDKEvents source
                // interface. If this throws, the exception is swallowed, cookie stays null and no
                // public event is raised, while properties and methods still forward normally.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DEvviriaReaderSDKEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this during teardown to stop event delivery into the multicaster.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Any exception from Disconnect is swallowed so teardown continues. This includes
                // the NullReferenceException when CreateSink never set cookie.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. The cast to the typed interface is what
        /// makes every wrapper member usable.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If GetOcx or the cast throws, the exception is dropped and ocx remains null.
                // Later member calls then raise InvalidActiveXStateException.
                this.ocx = (_DEvviriaReaderSDK)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster with the wrapper as sender. It does nothing when no handler is
        /// attached.
        /// </summary>
        internal void RaiseOnDocLoad(object sender, _DEvviriaReaderSDKEvents_DocLoadEvent e)
        {
            if (this._DEvviriaReaderSDKEvents_DocLoadEvent != null)
            {
                this._DEvviriaReaderSDKEvents_DocLoadEvent(sender, e);
            }
        }

        internal void RaiseOnDocUnLoad(object sender, _DEvviriaReaderSDKEvents_DocUnLoadEvent e)
        {
            if (this._DEvviriaReaderSDKEvents_DocUnLoadEvent != null)
            {
                this._DEvviriaReaderSDKEvents_DocUnLoadEvent(sender, e);
            }
        }

        internal void RaiseOnBeforeDraw(object sender, _DEvviriaReaderSDKEvents_BeforeDrawEvent e)
        {
            if (this._DEvviriaReaderSDKEvents_BeforeDrawEvent != null)
            {
                this._DEvviriaReaderSDKEvents_BeforeDrawEvent(sender, e);
            }
        }

        internal void RaiseOnAfterDraw(object sender, _DEvviriaReaderSDKEvents_AfterDrawEvent e)
        {
            if (this._DEvviriaReaderSDKEvents_AfterDrawEvent != null)
            {
                this._DEvviriaReaderSDKEvents_AfterDrawEvent(sender, e);
            }
        }

        internal void RaiseOnLinkClicked(object sender, _DEvviriaReaderSDKEvents_LinkClickedEvent e)
        {
            if (this._DEvviriaReaderSDKEvents_LinkClickedEvent != null)
            {
                this._DEvviriaReaderSDKEvents_LinkClickedEvent(sender, e);
            }
        }

        internal void RaiseOnPrintSelect(object sender, _DEvviriaReaderSDKEvents_PrintSelectEvent e)
        {
            if (this._DEvviriaReaderSDKEvents_PrintSelectEvent != null)
            {
                this._DEvviriaReaderSDKEvents_PrintSelectEvent(sender, e);
            }
        }
    }

    /// <summary>
    /// Event data for DocLoad, carrying the path string the control reports. Handlers read the
    /// public field directly.
    /// </summary>
    public class _DEvviriaReaderSDKEvents_DocLoadEvent
    {
        public string filePath;

        public _DEvviriaReaderSDKEvents_DocLoadEvent(string filePath)
        {
            this.filePath = filePath;
        }
    }

    public class _DEvviriaReaderSDKEvents_DocUnLoadEvent
    {
        public string filePath;

        public _DEvviriaReaderSDKEvents_DocUnLoadEvent(string filePath)
        {
            this.filePath = filePath;
        }
    }


    /// <summary>
    /// Stores the int the control passes to BeforeDraw unchanged for handlers. The AfterDraw class
    /// below has the same shape.
    /// </summary>
    public class _DEvviriaReaderSDKEvents_BeforeDrawEvent
    {
        public int dc;

        public _DEvviriaReaderSDKEvents_BeforeDrawEvent(int dc)
        {
            this.dc = dc;
        }
    }

    public class _DEvviriaReaderSDKEvents_AfterDrawEvent
    {
        public int dc;

        public _DEvviriaReaderSDKEvents_AfterDrawEvent(int dc)
        {
            this.dc = dc;
        }
    }

    /// <summary>
    /// Unlike the other event data, cancel is read back after the handlers run. A handler's
    /// assignment therefore reaches the control through the ref parameter of the multicaster's
    /// LinkClicked.
    /// </summary>
    public class _DEvviriaReaderSDKEvents_LinkClickedEvent
    {
        public string link;

        public bool cancel;

        public _DEvviriaReaderSDKEvents_LinkClickedEvent(string link, bool cancel)
        {
            this.link = link;
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// bOK only goes out to handlers. The multicaster does not read it back, so any change a
    /// handler makes stays on the managed side.
    /// </summary>
    public class _DEvviriaReaderSDKEvents_PrintSelectEvent
    {
        public bool bOK;

        public _DEvviriaReaderSDKEvents_PrintSelectEvent(bool bOK)
        {
            this.bOK = bOK;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None generates no class interface. COM therefore sees this object only
    /// through the _DEvviriaReaderSDKEvents interface it implements, which is what the connection
    /// point calls.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxEvviriaReaderSDKEventMulticaster : _DEvviriaReaderSDKEvents
    {
        /// <summary>
        /// Wrapper whose RaiseOn methods receive every event, set once in the constructor.
        /// </summary>
        private AxEvviriaReaderSDK parent;

        public AxEvviriaReaderSDKEventMulticaster(AxEvviriaReaderSDK parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each sink method builds a fresh event-data object per call and passes the parent as
        /// sender. Subscribers therefore see the form's control, not this sink.
        /// </summary>
        public virtual void DocLoad(string filePath)
        {
            _DEvviriaReaderSDKEvents_DocLoadEvent e = new _DEvviriaReaderSDKEvents_DocLoadEvent(filePath);
            this.parent.RaiseOnDocLoad(this.parent, e);
        }


        public virtual void DocUnLoad(string filePath)
        {
            _DEvviriaReaderSDKEvents_DocUnLoadEvent e = new _DEvviriaReaderSDKEvents_DocUnLoadEvent(filePath);
            this.parent.RaiseOnDocUnLoad(this.parent, e);
        }

        public virtual void BeforeDraw(int dc)
        {
            _DEvviriaReaderSDKEvents_BeforeDrawEvent e = new _DEvviriaReaderSDKEvents_BeforeDrawEvent(dc);
            this.parent.RaiseOnBeforeDraw(this.parent, e);
        }

        public virtual void AfterDraw(int dc)
        {
            _DEvviriaReaderSDKEvents_AfterDrawEvent e = new _DEvviriaReaderSDKEvents_AfterDrawEvent(dc);
            this.parent.RaiseOnAfterDraw(this.parent, e);
        }

        /// <summary>
        /// cancel arrives by reference from the control and is copied into the event data before
        /// the handlers run.
        /// </summary>
        public virtual void LinkClicked(string link, ref bool cancel)
        {
            _DEvviriaReaderSDKEvents_LinkClickedEvent e = new _DEvviriaReaderSDKEvents_LinkClickedEvent(link, cancel);
            this.parent.RaiseOnLinkClicked(this.parent, e);
            // Writes the handlers' final value back to the control. For example, the control
            // passes false, one handler sets e.cancel to true, and the control receives true. With
            // several handlers sharing one object, the last assignment wins.
            cancel = e.cancel;
        }

        public virtual void PrintSelect(bool bOK)
        {
            _DEvviriaReaderSDKEvents_PrintSelectEvent e = new _DEvviriaReaderSDKEvents_PrintSelectEvent(bOK);
            this.parent.RaiseOnPrintSelect(this.parent, e);
        }
    }

    /// <summary>
    /// Delegate types for the six public events. Each takes the wrapper as sender and the matching
    /// event-data class as e.
    /// </summary>
    public delegate void _DEvviriaReaderSDKEvents_AfterDrawEventHandler(object sender, _DEvviriaReaderSDKEvents_AfterDrawEvent e);

    public delegate void _DEvviriaReaderSDKEvents_BeforeDrawEventHandler(object sender, _DEvviriaReaderSDKEvents_BeforeDrawEvent e);

    public delegate void _DEvviriaReaderSDKEvents_DocLoadEventHandler(object sender, _DEvviriaReaderSDKEvents_DocLoadEvent e);

    public delegate void _DEvviriaReaderSDKEvents_DocUnLoadEventHandler(object sender, _DEvviriaReaderSDKEvents_DocUnLoadEvent e);

    public delegate void _DEvviriaReaderSDKEvents_LinkClickedEventHandler(object sender, _DEvviriaReaderSDKEvents_LinkClickedEvent e);

    public delegate void _DEvviriaReaderSDKEvents_PrintSelectEventHandler(object sender, _DEvviriaReaderSDKEvents_PrintSelectEvent e);

}
