/*
 * Hidden WinForms window that receives the online server's notification messages and drives
 * polling for the parent LogicServer. A timer starting at 500 ms requests variable values while
 * connected. readBlock counts pending address-book reloads: a configuration change raises it, each
 * finished variable-table upload lowers it, and while it is above zero, polling and history-query
 * results are suppressed. When it returns to zero, the parent is told that the I/O configuration
 * changed.
 */
using System;

namespace qualelia.Client
{
    class LogicMsgWindow : System.Windows.Forms.Form
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static private extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Notification codes are offsets above WM_USER, the start of the application-defined
        /// message range.
        /// </summary>
        const int WM_USER = 0x0400;
        const int PADT_ONLINE_SERVER_NOTIFY_NEW_STATUS_DATA = WM_USER + 0x00000046;
        const int PADT_ONLINE_SERVER_NOTIFY_TASK_DONE = WM_USER + 0x00000047;
        const int PADT_ONLINE_SERVER_NOTIFY_CRD_CHANGE = WM_USER + 0x00000048;
        const int PADT_ONLINE_SERVER_NOTIFY_BREAKPOINT_REACHED = WM_USER + 0x00000049;
        const int PADT_ONLINE_SERVER_NOTIFY_CONNECTION_INTERRUPTED = WM_USER + 0x0000004a;
        const int PADT_ONLINE_SERVER_NOTIFY_HIST_QUERY_FINISHED = WM_USER + 0x0000004b;
        const int PADT_ONLINE_SERVER_NOTIFY_VARTAB_UPLOAD_FINISHED = WM_USER + 0x0000004c;
        const int NOTIFICATION_READING = 3001;
        const int NOTIFICATION_SEND_HANDLE = 3000;
        LogicServer parent;
        internal System.Windows.Forms.Timer tmr;
        /// <summary>
        /// Reloads requested but not yet finished; never left below zero.
        /// </summary>
        internal int readBlock;

        public int UpdateTime
        {
            set
            {
                // Values under 500 ms are ignored, so polling never runs faster than the starting
                // interval; an unchanged value leaves the timer alone.
                if (value != tmr.Interval && value >= 500)
                    tmr.Interval = value;
            }
        }

        public LogicMsgWindow(LogicServer parent)
        {
            this.parent = parent;

            this.Hide();

            // With EnableNotifyMessage set, WinForms calls OnNotifyMessage for each message the
            // window receives, which is how server notifications arrive here.
            this.SetStyle(System.Windows.Forms.ControlStyles.EnableNotifyMessage, true);
            ShowInTaskbar = false;
            tmr = new System.Windows.Forms.Timer();
            tmr.Interval = 500;

            tmr.Tick += new EventHandler(tmr_Tick);
            tmr.Enabled = true;
            
            // Give the window a unique name
            this.Name = "ViewerMsgHandler";

            // Give the window a title
            this.Text = this.Name;
        }

        void tmr_Tick(object sender, EventArgs e)
        {
            if (parent.Connected && readBlock == 0)
            {
                // The timer is off during the request so no tick is raised while it runs; the
                // request is skipped entirely while reloads are pending.
                tmr.Enabled = false;
                parent.RequestVariablesFromServer();
                tmr.Enabled = true;
            }
        }

        // Listen for Windows messages 
        protected override void OnNotifyMessage(System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case PADT_ONLINE_SERVER_NOTIFY_CRD_CHANGE:

                    // Example: two changes in a row raise this to 2, so the first upload-finished
                    // message only lowers it to 1 and the reconfiguration waits for the second.
                    readBlock += 1;
                    parent.RequestAddressBook();
                    break;
                case PADT_ONLINE_SERVER_NOTIFY_CONNECTION_INTERRUPTED:
                    
                    // The interruption is reported through the parent's COM error path.
                    parent.HandleCOMError(parent.msgParentForm, new System.Runtime.InteropServices.COMException("Connection to RuntimeSystem interrupted!"));
                    break;
                case PADT_ONLINE_SERVER_NOTIFY_HIST_QUERY_FINISHED:

                    // Query results arriving during a reload are dropped.
                    if (readBlock > 0) return;
                    lock (parent.queue)
                    {
                        // The query id from LParam is enqueued under a lock on the queue object,
                        // serialized with any other code locking it.
                        parent.queue.Enqueue(m.LParam.ToInt32());
                    }
                    break;
                case PADT_ONLINE_SERVER_NOTIFY_VARTAB_UPLOAD_FINISHED:
                    // Connection to server was broken
                    // Connection to server was established => download new address book
                    if (parent.Connected == false)
                        return;
                    // A disconnected state returns earlier, leaving the count unchanged.
                    readBlock -= 1;
                    if (readBlock < 0) readBlock = 0;
                    if (readBlock > 0) return;
                    // Only the last pending upload triggers the reconfiguration.
                    parent.OnIoConfigChanged();


                    break;
                case PADT_ONLINE_SERVER_NOTIFY_NEW_STATUS_DATA:
                // Handled as no-ops; unlike unknown messages, they are not passed to the base.
                case PADT_ONLINE_SERVER_NOTIFY_TASK_DONE:
                    break;
                default:
                    base.OnNotifyMessage(m);
                    break;
            }
        }
    }
}
