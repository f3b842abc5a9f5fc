/*
 * Tree control of signals that lets the user drag out one signal at a time as a channel drag
 * object, and tells the main form's recorder control when a drag starts and when it stops.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using qualelia;
using qualelia.Client;
using qualelia.IoConfiguration;
using qualelia.Utility.Controls.Tree;
using qualelia.Client.View;

namespace qualelia.Client
{
    public class ClientSignalTree : CSignalTreeEx
    {
        Mainfrm frm;

        public ClientSignalTree(Mainfrm frm)
        {
            this.frm = frm;
            this.AllowDrop = true;
            MultiSelect = false;
        }

        // CSignalTree Drag & Drop Handling : ANffang
        protected override Object CreateDragObject(CSignal[] signals)
        {
            // Returns null for zero or several signals, so only a single signal can be dragged.
            // Logic signals are identified by their SignalName and all others by their Id text.
            if (signals.Length > 1 || signals.Length == 0)
                return null;

            return new ChannelDragObject(signals[0] is CSignalLogic ? ((CSignalLogic)signals[0]).SignalName : signals[0].Id.ToString());
        }

        protected override void BeforeDrag()
        {
            // A null frm is tolerated, so the tree also works without a main form. StopDrag in
            // AfterDrag is the counterpart of this StartDrag.
            if (frm != null)
                frm.RecorderControl.StartDrag();
        }

        protected override void AfterDrag(DragDropEffects effects, object dragObject)
        {
            if (frm != null)
                frm.RecorderControl.StopDrag();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClientSignalTree));
            this.SuspendLayout();
            // 
            // ClientSignalTree
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.Enabled = (bool)resources.GetObject("$this.Enabled");
            this.Font = (System.Drawing.Font)resources.GetObject("$this.Font");
            this.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("$this.ImeMode");
            this.Location = (System.Drawing.Point)resources.GetObject("$this.Location");
            this.Name = "ClientSignalTree";
            this.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("$this.RightToLeft");
            this.Size = (System.Drawing.Size)resources.GetObject("$this.Size");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
