/*
 * Hosts one display control in a small always-on-top tool window that DisplayControlManager lists
 * in ControlsExternal, and removes itself from that list when the window closes. The first child
 * control, if it implements IDisplayControl, receives channels dropped onto the window.
 * Double-clicking the window or a BaseControl child switches between a framed, resizable tool
 * window and a borderless one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
	public class TopmostControl : Form
	{
        private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Pixels painted in SystemColors.Control become see-through, so only the hosted control's
        /// own drawing shows, and the window stays off the taskbar and above other windows.
        /// </summary>
        private void InitializeComponent()
        {
		  this.SuspendLayout();
		  this.AllowDrop = true;
		  this.ClientSize = new System.Drawing.Size(196, 179);
		  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		  this.Name = "TopMostControl";
		  this.ShowIcon = false;
		  this.ShowInTaskbar = false;
		  this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		  this.TopMost = true;
		  this.TransparencyKey = System.Drawing.SystemColors.Control;
		  this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TopMostControl_DoubleClick);
		  this.DragDrop += new System.Windows.Forms.DragEventHandler(this.TopMostControl_DragDrop);
		  this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.TopMostControl_ControlRemoved);
		  this.DragOver += new System.Windows.Forms.DragEventHandler(this.TopMostControl_DragOver);
		  this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.TopMostControl_ControlAdded);
		  this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TopMostControl_FormClosing);
		  this.ResumeLayout(false);

        }

        public TopmostControl(DisplayControlManager mgr)
		{
			InitializeComponent();
            this.BringToFront();
			this.mgr  = mgr;
		}

        /// <summary>
        /// Keeps the manager's list of external windows current; when mgr is null nothing is
        /// removed.
        /// </summary>
        private void TopMostControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mgr != null)
            {
                mgr.ControlsExternal.Remove(this);
            }
        }

        /// <summary>
        /// Only the first child is checked, and Effect stays unset otherwise, so the drop is
        /// refused when there is no IDisplayControl child or the data format is unsupported.
        /// </summary>
        private void TopMostControl_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Control c = null;
            if (Controls != null && Controls.Count > 0)
            {
                c = Controls[0];
            }
            if (  c != null  && c is IDisplayControl  && GraphManDragObject.IsDragObjectSupported(e.Data) )
                e.Effect = System.Windows.Forms.DragDropEffects.All;
        }

        private void TopMostControl_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Control c = null;
            if (Controls != null && Controls.Count > 0)
            {
                c = Controls[0];
            }
            if (c != null && c is IDisplayControl)
            {
                IDisplayControl control = (IDisplayControl)c;
                // Ctrl is tested before Shift, so Ctrl+Shift binds the minimum channel; only the
                // first dragged id is used, and it always goes into slot 1.
                if (e.Data.GetDataPresent("qualelia.Client.View.ChannelDragObject"))
                {
                    qualelia.Client.View.ChannelDragObject co = (qualelia.Client.View.ChannelDragObject)e.Data.GetData("qualelia.Client.View.ChannelDragObject");
                    // Ctrl key is pressed
                    if ((e.KeyState & 0x08) == 8)
                    {
                        control.SetMinimumChannel(1, new ChannelRef(co.Ids[0]));
                    }
                        // Shift key is pressed
                    else if ((e.KeyState & 0x04) == 4)
                    {
                        control.SetMaximumChannel(1, new ChannelRef(co.Ids[0]));
                    }
                    else
                    {
                        control.SetValueChannel(1, new ChannelRef(co.Ids[0]));
                    }
                }
            }

        }

        private void TopMostControl_DoubleClick(object sender, MouseEventArgs e)
        {
            ControlBox = !ControlBox;
            FormBorderStyle = ControlBox ? FormBorderStyle.SizableToolWindow : FormBorderStyle.None;
        }

        /// <summary>
        /// Forwarding the child's double-clicks lets the frame be toggled even when the child
        /// covers the whole client area; ControlRemoved detaches the same handler.
        /// </summary>
        private void TopMostControl_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is BaseControl)
            {
                ((BaseControl)e.Control).MouseDoubleClick += new MouseEventHandler(TopMostControl_DoubleClick);
            }
        }

        private void TopMostControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is BaseControl)
            {
                ((BaseControl)e.Control).MouseDoubleClick -= new MouseEventHandler(TopMostControl_DoubleClick);
            }
        }


        private DisplayControlManager mgr;
	}
}
