// Stand-in for the DotNetMagic library's TabControl and TabPage: a tab strip drawn over a plain
// WinForms control, one child page visible at a time.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
    public delegate void SelectTabHandler(TabControl sender, TabPage oldPage, TabPage newPage);
    public delegate void PageDragStartHandler(TabControl sender, TabPage movePage, MouseEventArgs mea);

    public class TabPage : Panel
    {
        private Control control;
        private string title = "";
        private int imageIndex = -1;

        public TabPage() { }
        public TabPage(string title) { Title = title; }
        public TabPage(string title, Control control) : this(title) { Control = control; }

        public string Title
        {
            get { return title; }
            set { title = value ?? ""; if (Parent != null) Parent.Invalidate(); }
        }
        public override string Text { get { return Title; } set { Title = value; } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
        public bool Selected { get; set; }

        /// <summary>The page's content; setting it replaces the previous one and fills the page.</summary>
        public Control Control
        {
            get { return control; }
            set
            {
                if (control != null && control.Parent == this)
                    Controls.Remove(control);
                control = value;
                if (control != null)
                {
                    control.Dock = DockStyle.Fill;
                    Controls.Add(control);
                }
            }
        }

        /// <summary>
        /// All six colour properties are only stored. OnPaint draws every tab with system colours
        /// and the control's TextInactiveColor instead.
        /// </summary>
        public Color InactiveBackColor { get; set; }
        public Color InactiveTextBackColor { get; set; }
        public Color InactiveTextColor { get; set; }
        public Color SelectBackColor { get; set; }
        public Color SelectTextBackColor { get; set; }
        public Color SelectTextColor { get; set; }
    }

    public class TabPageCollection : CollectionBase
    {
        private readonly TabControl owner;
        internal TabPageCollection(TabControl owner) { this.owner = owner; }

        public TabPage this[int index] { get { return (TabPage)List[index]; } }
        public int Add(TabPage page) { return List.Add(page); }
        public void AddRange(TabPage[] pages) { foreach (TabPage p in pages) Add(p); }
        public void Remove(TabPage page) { List.Remove(page); }
        public bool Contains(TabPage page) { return List.Contains(page); }
        public int IndexOf(TabPage page) { return List.IndexOf(page); }

        protected override void OnInsertComplete(int index, object value) { owner.PageAdded((TabPage)value); }
        protected override void OnRemoveComplete(int index, object value) { owner.PageRemoved((TabPage)value); }
        protected override void OnClear()
        {
            foreach (TabPage p in new ArrayList(InnerList)) owner.Controls.Remove(p);
        }
        protected override void OnClearComplete() { owner.PageRemoved(null); }
    }

    public class TabControl : Control
    {
        private const int HeaderHeight = 24;
        private readonly TabPageCollection pages;
        private TabPage selected;
        private bool showTabs = true;
        private Point dragStart = Point.Empty;
        private TabPage dragPage;

        public TabControl()
        {
            pages = new TabPageCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            TextInactiveColor = SystemColors.ControlText;
        }

        public event SelectTabHandler SelectionChanged;
        public event PageDragStartHandler PageDragStart;
        /// <summary>Raised by the close entry of the page menu; TabbedGroups hooks it.</summary>
        internal event EventHandler CloseRequest;
        internal event MouseEventHandler HeaderContextMenu;

        public TabPageCollection TabPages { get { return pages; } }
        public ImageList ImageList { get; set; }
        /// <summary>
        /// Style, OfficeDockSides, ShowDropSelect, TextTips and PositionTop are only stored.
        /// Whatever they hold, this stub always draws one plain strip at the top, with no drop-down
        /// list of pages and no tooltips.
        /// </summary>
        public VisualStyle Style { get; set; }
        public bool OfficeDockSides { get; set; }
        public bool ShowDropSelect { get; set; }
        public bool TextTips { get; set; }
        public bool PositionTop { get; set; }
        public Color TextInactiveColor { get; set; }
        /// <summary>Draws a close box at the right of the tab strip that closes the selected page.</summary>
        public bool ShowClose { get; set; }

        private Rectangle CloseBox { get { return new Rectangle(Width - 20, 5, 14, 14); } }

        internal bool ShowTabs
        {
            get { return showTabs; }
            set { showTabs = value; PerformLayout(); Invalidate(); }
        }

        public TabPage SelectedTab
        {
            get { return selected; }
            set
            {
                if (value == selected || (value != null && !pages.Contains(value)))
                    return;
                TabPage old = selected;
                selected = value;
                foreach (TabPage p in pages)
                {
                    p.Selected = p == selected;
                    p.Visible = p == selected;
                }
                PerformLayout();
                Invalidate();
                if (SelectionChanged != null)
                    SelectionChanged(this, old, selected);
            }
        }

        public int SelectedIndex
        {
            get { return selected == null ? -1 : pages.IndexOf(selected); }
            set { if (value >= 0 && value < pages.Count) SelectedTab = pages[value]; }
        }

        internal void PageAdded(TabPage page)
        {
            page.Visible = false;
            Controls.Add(page);
            if (selected == null)
                SelectedTab = page;
            PerformLayout();
            Invalidate();
        }

        internal void PageRemoved(TabPage page)
        {
            if (page != null)
                Controls.Remove(page);
            if (selected != null && !pages.Contains(selected))
            {
                selected = null;
                SelectedTab = pages.Count > 0 ? pages[pages.Count - 1] : null;
            }
            Invalidate();
        }

        private Rectangle PageArea
        {
            get
            {
                int h = showTabs ? HeaderHeight : 0;
                return new Rectangle(0, h, Width, Math.Max(0, Height - h));
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            foreach (TabPage p in pages)
                p.Bounds = PageArea;
            base.OnLayout(levent);
        }

        private Rectangle[] HeaderRects()
        {
            Rectangle[] rects = new Rectangle[pages.Count];
            int x = 2;
            using (Graphics g = CreateGraphics())
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    int w = (int)g.MeasureString(pages[i].Title, Font).Width + 12;
                    if (ImageList != null && pages[i].ImageIndex >= 0)
                        w += ImageList.ImageSize.Width + 2;
                    rects[i] = new Rectangle(x, 2, w, HeaderHeight - 2);
                    x += w;
                }
            }
            return rects;
        }

        internal TabPage PageAt(Point pt)
        {
            if (!showTabs) return null;
            Rectangle[] rects = HeaderRects();
            for (int i = 0; i < rects.Length; i++)
                if (rects[i].Contains(pt))
                    return pages[i];
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            if (!showTabs)
                return;
            Rectangle[] rects = HeaderRects();
            for (int i = 0; i < rects.Length; i++)
            {
                TabPage p = pages[i];
                Rectangle r = rects[i];
                e.Graphics.FillRectangle(p == selected ? SystemBrushes.Window : SystemBrushes.Control, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                int x = r.X + 6;
                if (ImageList != null && p.ImageIndex >= 0 && p.ImageIndex < ImageList.Images.Count)
                {
                    e.Graphics.DrawImage(ImageList.Images[p.ImageIndex], x, r.Y + (r.Height - ImageList.ImageSize.Height) / 2);
                    x += ImageList.ImageSize.Width + 2;
                }
                using (Brush b = new SolidBrush(p == selected ? SystemColors.ControlText : TextInactiveColor))
                    e.Graphics.DrawString(p.Title, Font, b, x, r.Y + 4);
            }
            if (ShowClose && selected != null)
            {
                Rectangle c = CloseBox;
                e.Graphics.DrawLine(SystemPens.ControlText, c.Left + 3, c.Top + 3, c.Right - 3, c.Bottom - 3);
                e.Graphics.DrawLine(SystemPens.ControlText, c.Left + 3, c.Bottom - 3, c.Right - 3, c.Top + 3);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ShowClose && showTabs && e.Button == MouseButtons.Left && CloseBox.Contains(e.Location))
            {
                RequestClose();
                return;
            }
            TabPage p = PageAt(e.Location);
            if (p == null)
                return;
            SelectedTab = p;
            if (e.Button == MouseButtons.Left)
            {
                dragPage = p;
                dragStart = e.Location;
            }
            else if (e.Button == MouseButtons.Right && HeaderContextMenu != null)
                HeaderContextMenu(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragPage != null && e.Button == MouseButtons.Left
                && (Math.Abs(e.X - dragStart.X) > 4 || Math.Abs(e.Y - dragStart.Y) > 4))
            {
                TabPage p = dragPage;
                dragPage = null;
                if (PageDragStart != null)
                    PageDragStart(this, p, e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragPage = null;
            base.OnMouseUp(e);
        }

        internal void RequestClose()
        {
            if (CloseRequest != null)
                CloseRequest(this, EventArgs.Empty);
        }
    }
}
