/*
 * Provides a header strip control for one graph, hosted inside that graph's manager, holding a
 * close button and two painted grip lines. OnLayout places the button and lines according to the
 * manager's layout direction, and OnPaint draws the lines, in black when the graph is selected.
 * Clicking close removes the graph and lays the manager out again, unless the manager is locked. A
 * left press selects the graph, and moving more than 5 pixels while held starts a drag-and-drop
 * move that carries a GraphManDragObject.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace qualelia.Client.GraphMan
{
    class Gripper : UserControl
    {
        public Interfaces.IBaseGraph graph = null;
        private Button closeButton;
        /// <summary>
        /// Thickness in pixels of each grip line; it also sets the gap between the two horizontal
        /// lines.
        /// </summary>
        private const int lineWidth = 3;
        private Rectangle rectLine1;
        private Rectangle rectLine2;

        /// <summary>
        /// Drag state: OnMouseDown sets it, and OnMouseUp or the end of a drag clears it.
        /// </summary>
        protected bool bMouseDown = false;
        protected Point mouseDownPoint = new Point(0, 0);

        public Gripper(Interfaces.IBaseGraph graph)
        {
            this.graph = graph;

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.closeButton = new Button();
            this.closeButton.ImageList = GdiResources.close;
            this.closeButton.ImageIndex = 0;
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            // The button is square and two pixels smaller than the header, so a header size of 20
            // gives an 18x18 button.
            int i = this.graph.manager.headerSize;
            closeButton.Size = new Size(i - 2, i - 2);
            closeButton.Click += new EventHandler(closeButton_Click);

            // This cast requires the manager to be a Control, which becomes this gripper's parent.
            this.Parent = (Control)graph.manager;

            this.Controls.Add(this.closeButton);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching from the parent here removes the gripper from the manager's control
                // collection before base disposal.
                this.Parent = null;
                graph = null;
            }
            base.Dispose(disposing);
        }
        public bool Selected
        {
            get
            {
                return graph.Selected;
            }
        }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (this.graph.manager.isLayoutHorizontal)
            {// vertical lines
                closeButton.Location = new Point(1,1);
                rectLine1 = new Rectangle(closeButton.Left + closeButton.Width / 2 - 1 - lineWidth,
                    closeButton.Bottom + 4,
                    lineWidth,
                    this.Height - closeButton.Bottom - 6);
                rectLine2 = new Rectangle(rectLine1.Right + 2,
                    rectLine1.Top,
                    lineWidth,
                    rectLine1.Height);
            }
            else
            {//horizontal lines
                // In vertical layout the button sits top-right and the lines run leftward from
                // x=2, stopping 4 pixels short of it.
                closeButton.Location = new Point(this.Width - 1 - closeButton.Width, 1);
                rectLine1 = new Rectangle(2,
                    closeButton.Top + closeButton.Height / 2 - 1 - lineWidth,
                    closeButton.Left - 6,
                    lineWidth);
                rectLine2 = new Rectangle(rectLine1.Left,
                    rectLine1.Bottom + lineWidth,
                    rectLine1.Width,
                    lineWidth);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            GdiResources gdi = this.graph.gdi;
            // Because UserPaint is set, the clip area must be cleared with the background brush on
            // every paint.
            e.Graphics.FillRectangle(gdi.brushBackground, e.ClipRectangle);
            Color col = System.Drawing.SystemColors.ControlDarkDark;
            if (Selected)
            {
                col = Color.Black;
            }

            Draw3dRect(e.Graphics, rectLine1.X, rectLine1.Y, rectLine1.Width, rectLine1.Height, SystemColors.ControlLightLight, col);
            Draw3dRect(e.Graphics, rectLine2.X, rectLine2.Y, rectLine2.Width, rectLine2.Height, SystemColors.ControlLightLight, col);
            base.OnPaint(e);
        }
        /// <summary>
        /// Draws only a one-pixel outline and leaves the inside unfilled: the top and left edges
        /// use the first colour, the right and bottom edges the second.
        /// </summary>
        private void Draw3dRect(Graphics g, int x, int y, int width, int height,
            Color clrTopLeft, Color clrBottomRight)
        {
                Brush tlb = new SolidBrush(clrTopLeft);
                Brush brb = new SolidBrush(clrBottomRight);

                g.FillRectangle(tlb, x, y, width-1, 1);
                g.FillRectangle(tlb, x, y, 1, height - 1);
                g.FillRectangle(brb, x + width - 1, y, 1, height);
                g.FillRectangle(brb, x, y + height - 1, width, 1);
        }
        private void closeButton_Click(object sender, EventArgs e)
        {
            Interfaces.IBaseManager graphMan = this.graph.manager;
            // A locked manager ignores the close click completely.
            if (graphMan.Locked)
            {
                return;
            }
            // Real-time updates are paused while the graph is removed and the manager is laid out,
            // then resumed.
            graphMan.SuspendRealTime();
            graphMan.RemoveGraph(graph, true);
            graphMan.DoLayout();
            graphMan.ResumeRealTime();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        { 
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            
            bMouseDown = true;
            mouseDownPoint = new Point(e.X, e.Y);
            graph.manager.SelectGraph(graph);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!this.graph.manager.Locked && bMouseDown)
            {
                int diffX = Math.Abs(e.X - mouseDownPoint.X);
                int diffY = Math.Abs(e.Y - mouseDownPoint.Y);
                // A drag begins only after the pointer moves more than 5 pixels on either axis
                // from the press point.
                if (diffX > 5 || diffY > 5)
                {
                    Interfaces.IBaseManager manager = graph.manager;
                    manager.OnBeginDrag();
                    graph.ShowFrame = true;
                    GraphManDragObject data = new GraphManDragObject(graph);
                    // DoDragDrop blocks until the drop completes, so the drag state is reset and
                    // OnEndDrag runs only afterwards.
                    this.DoDragDrop(data, DragDropEffects.Move);
                    bMouseDown = false;
                    manager.OnEndDrag();
                    // The source manager is laid out here only when the drop ended in a different
                    // manager.
                    if (manager != data.CurrentGraphManager)
                    {
                        manager.DoLayout();
                    }
                }
            }
            else
            {
                // When the manager is locked or no press is held, the cursor is reset to the
                // arrow.
                this.Cursor = Cursors.Arrow;
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bMouseDown = false;
        }

    }
}
