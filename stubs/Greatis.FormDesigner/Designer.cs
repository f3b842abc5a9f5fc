// Stand-in for the Greatis.FormDesigner library: the Designer component that turns a panel into a
// design surface (select, move on the grid, align, same size, delete, drop from the toolbox or in a
// registered clipboard format).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Greatis.FormDesigner
{
	public class Designer : Component
	{
		readonly DesignerHost host;
		readonly Dictionary<string, CreateComponentsCallback> dropHandlers = new Dictionary<string, CreateComponentsCallback>();
		Control designedForm;
		bool active;
		readonly MouseFilter mouseFilter;
		readonly List<Control> dropForwarded = new List<Control>();
		Point dragStart;
		bool dragging;

		public Designer()
		{
			host = new DesignerHost(this);
			mouseFilter = new MouseFilter(this);
			GridSize = new Size(8, 8);
		}

		public IDesignerHost DesignerHost { get { return host; } }
		public object DesignedComponents { get; set; }
		public Treasury FormTreasury { get; set; }
		public Size GridSize { get; set; }
		public string LogFile { get; set; }
		public bool ShowGrid { get; set; }
		public bool ObjectBoundSmartTagAutoShow { get; set; }
		public event KeyEventHandler KeyDown;

		public Control DesignedForm
		{
			get { return designedForm; }
			set
			{
				if (designedForm == value)
					return;
				bool wasActive = Active;
				Active = false;
				designedForm = value;
				Active = wasActive && value != null;
			}
		}

		public bool Active
		{
			get { return active; }
			set
			{
				if (active == value || (value && designedForm == null))
					return;
				active = value;
				if (active)
				{
					designedForm.AllowDrop = true;
					designedForm.Paint += PaintSurface;
					designedForm.DragOver += SurfaceDragOver;
					designedForm.DragDrop += SurfaceDragDrop;
					designedForm.MouseDown += ControlMouseDown;
					Application.AddMessageFilter(mouseFilter);
					foreach (Control c in designedForm.Controls)
						host.Add(c, c.Name);
				}
				else
				{
					host.SetSelectedComponents(null);
					foreach (IComponent c in host.Components)
						host.Remove(c);
					designedForm.Paint -= PaintSurface;
					designedForm.DragOver -= SurfaceDragOver;
					designedForm.DragDrop -= SurfaceDragDrop;
					designedForm.MouseDown -= ControlMouseDown;
					Application.RemoveMessageFilter(mouseFilter);
				}
				designedForm.Invalidate();
			}
		}

		public void RegisterDragAndDropHandler(string format, CreateComponentsCallback callback)
		{
			dropHandlers[format] = callback;
		}

		public void DeleteSelected()
		{
			IComponent[] sel = host.GetSelectedComponents().OfType<IComponent>().Where(c => c != designedForm).ToArray();
			if (sel.Length == 0)
				return;
			using (DesignerTransaction t = host.CreateTransaction("Delete"))
			{
				foreach (IComponent c in sel)
					host.DestroyComponent(c);
				t.Commit();
			}
		}

		public void Align(AlignType type)
		{
			Control primary = host.PrimarySelection as Control;
			if (primary == null)
				return;
			Change(c =>
			{
				switch (type)
				{
					case AlignType.Left: c.Left = primary.Left; break;
					case AlignType.Center: c.Left = primary.Left + (primary.Width - c.Width) / 2; break;
					case AlignType.Right: c.Left = primary.Right - c.Width; break;
					case AlignType.Top: c.Top = primary.Top; break;
					case AlignType.Middle: c.Top = primary.Top + (primary.Height - c.Height) / 2; break;
					case AlignType.Bottom: c.Top = primary.Bottom - c.Height; break;
				}
			});
		}

		public void MakeSameSize(ResizeType type)
		{
			Control primary = host.PrimarySelection as Control;
			if (primary == null)
				return;
			Change(c =>
			{
				if (type != ResizeType.Height) c.Width = primary.Width;
				if (type != ResizeType.Width) c.Height = primary.Height;
			});
		}

		void Change(Action<Control> change)
		{
			using (DesignerTransaction t = host.CreateTransaction())
			{
				foreach (Control c in host.GetSelectedComponents().OfType<Control>())
					change(c);
				t.Commit();
			}
			designedForm.Invalidate();
		}

		internal void CreateFromToolbox(ToolboxItem item, Point? location)
		{
			if (!active)
				return;
			using (DesignerTransaction t = host.CreateTransaction("Create"))
			{
				Type type = item.GetType(host);
				Control c = host.CreateComponent(type) as Control;
				if (c != null)
				{
					c.Location = Snap(location ?? new Point(GridSize.Width, GridSize.Height));
					c.BringToFront();
					host.SetSelectedComponents(new object[] { c });
				}
				t.Commit();
			}
		}

		#region surface events
		/// <summary>
		/// Takes the mouse messages of the designed controls and of all controls inside them, so
		/// that in design mode a click selects, moves or opens the designer menu and never reaches
		/// the control's own handlers.
		/// </summary>
		class MouseFilter : IMessageFilter
		{
			const int WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_RBUTTONDBLCLK = 0x206;
			readonly Designer designer;
			public MouseFilter(Designer designer) { this.designer = designer; }

			public bool PreFilterMessage(ref Message m)
			{
				Control c = m.Msg >= WM_MOUSEMOVE && m.Msg <= WM_RBUTTONDBLCLK ? Control.FromHandle(m.HWnd) : null;
				if (c == null || designer.Designed(c) == null)
					return false;
				MouseEventArgs e = new MouseEventArgs(Control.MouseButtons, 1, 0, 0, 0);
				if (m.Msg == WM_MOUSEMOVE)
					designer.ControlMouseMove(c, e);
				else if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN)
					designer.ControlMouseDown(c, new MouseEventArgs(m.Msg == WM_LBUTTONDOWN ? MouseButtons.Left : MouseButtons.Right, 1, 0, 0, 0));
				else if (m.Msg == WM_LBUTTONDOWN + 1 || m.Msg == WM_RBUTTONDOWN + 1)
					designer.ControlMouseUp(c, new MouseEventArgs(m.Msg == WM_LBUTTONDOWN + 1 ? MouseButtons.Left : MouseButtons.Right, 1, 0, 0, 0));
				return true;
			}
		}

		/// <summary>
		/// Hooks the keys of a designed control and of all controls inside it. Mono hands a drop
		/// only to the control under the pointer and only when that control allows drops (Windows
		/// passes it up to the nearest parent that does), so designed controls outside any drop
		/// target of their own take drops and pass them to the surface.
		/// </summary>
		internal void Attach(Control c)
		{
			Attach(c, true);
		}

		void Attach(Control c, bool forwardDrop)
		{
			c.KeyDown += ControlKeyDown;
			forwardDrop = forwardDrop && !c.AllowDrop;
			if (forwardDrop)
			{
				c.AllowDrop = true;
				c.DragOver += SurfaceDragOver;
				c.DragDrop += SurfaceDragDrop;
				dropForwarded.Add(c);
			}
			foreach (Control child in c.Controls)
				Attach(child, forwardDrop);
		}

		internal void Detach(Control c)
		{
			c.KeyDown -= ControlKeyDown;
			if (dropForwarded.Remove(c))
			{
				c.AllowDrop = false;
				c.DragOver -= SurfaceDragOver;
				c.DragDrop -= SurfaceDragDrop;
			}
			foreach (Control child in c.Controls)
				Detach(child);
		}

		Control Designed(object sender)
		{
			for (Control c = sender as Control; c != null; c = c.Parent)
				if (c.Parent == designedForm)
					return c;
			return null;
		}

		void ControlMouseDown(object sender, MouseEventArgs e)
		{
			Control c = Designed(sender);
			if (c == null)
			{
				host.SetSelectedComponents(null);
				designedForm.Focus();
				return;
			}
			c.Focus();
			if ((Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0)
				host.SetSelectedComponents(new object[] { c }, SelectionTypes.Toggle);
			else if (!host.GetComponentSelected(c))
				host.SetSelectedComponents(new object[] { c });
			dragStart = Control.MousePosition;
			dragging = e.Button == MouseButtons.Left;
		}

		void ControlMouseMove(object sender, MouseEventArgs e)
		{
			if (!dragging || e.Button != MouseButtons.Left)
				return;
			Point p = Control.MousePosition;
			Size delta = new Size(p.X - dragStart.X, p.Y - dragStart.Y);
			if (Math.Abs(delta.Width) < GridSize.Width && Math.Abs(delta.Height) < GridSize.Height)
				return;
			delta = new Size(delta.Width / GridSize.Width * GridSize.Width, delta.Height / GridSize.Height * GridSize.Height);
			foreach (Control c in host.GetSelectedComponents().OfType<Control>())
				c.Location += delta;
			dragStart += delta;
			designedForm.Invalidate();
		}

		void ControlMouseUp(object sender, MouseEventArgs e)
		{
			if (dragging)
				host.CreateTransaction("Move").Commit();
			dragging = false;
			if (e.Button == MouseButtons.Right && Designed(sender) != null)
				host.ShowContextMenu(MenuCommands.SelectionMenu, Control.MousePosition.X, Control.MousePosition.Y);
		}

		void ControlKeyDown(object sender, KeyEventArgs e)
		{
			if (KeyDown != null)
				KeyDown(this, e);
		}

		void SurfaceDragOver(object sender, DragEventArgs e)
		{
			e.Effect = e.Data.GetDataPresent(typeof(ToolboxItem).FullName) || dropHandlers.Keys.Any(f => e.Data.GetDataPresent(f))
				? DragDropEffects.Copy : DragDropEffects.None;
		}

		void SurfaceDragDrop(object sender, DragEventArgs e)
		{
			ToolboxItem item = e.Data.GetData(typeof(ToolboxItem).FullName) as ToolboxItem;
			if (item != null)
			{
				CreateFromToolbox(item, designedForm.PointToClient(new Point(e.X, e.Y)));
				return;
			}
			foreach (KeyValuePair<string, CreateComponentsCallback> h in dropHandlers)
				if (e.Data.GetDataPresent(h.Key))
				{
					h.Value(h.Key, e.Data, host);
					return;
				}
		}

		Point Snap(Point p)
		{
			return new Point(p.X / GridSize.Width * GridSize.Width, p.Y / GridSize.Height * GridSize.Height);
		}

		void PaintSurface(object sender, PaintEventArgs e)
		{
			if (ShowGrid)
				for (int x = 0; x < designedForm.Width; x += GridSize.Width)
					for (int y = 0; y < designedForm.Height; y += GridSize.Height)
						e.Graphics.FillRectangle(SystemBrushes.ControlDark, x, y, 1, 1);
			foreach (Control c in host.GetSelectedComponents().OfType<Control>())
			{
				Rectangle r = c.Bounds;
				r.Inflate(2, 2);
				e.Graphics.DrawRectangle(c == host.PrimarySelection ? Pens.Black : Pens.Gray, r);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Active = false;
			base.Dispose(disposing);
		}
	}
}
