// Stand-in for the Greatis.FormDesigner library: the toolbox service of the designer host and the
// ToolboxControl that lists its items; double click or drag an item onto the surface to create it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Greatis.FormDesigner
{
	internal class ToolboxService : IToolboxService
	{
		readonly List<KeyValuePair<string, ToolboxItem>> items = new List<KeyValuePair<string, ToolboxItem>>();
		ToolboxItem selected;
		public event EventHandler Changed;

		public CategoryNameCollection CategoryNames { get { return new CategoryNameCollection(items.Select(i => i.Key).Distinct().ToArray()); } }
		public string SelectedCategory { get; set; }
		public void AddToolboxItem(ToolboxItem toolboxItem) { AddToolboxItem(toolboxItem, SelectedCategory ?? ""); }
		public void AddToolboxItem(ToolboxItem toolboxItem, string category)
		{
			items.Add(new KeyValuePair<string, ToolboxItem>(category, toolboxItem));
			Refresh();
		}
		/// <summary>
		/// The host argument is ignored in this and every other host overload, so a linked item is
		/// listed like any other item and shows for every host.
		/// </summary>
		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) { AddToolboxItem(toolboxItem); }
		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) { AddToolboxItem(toolboxItem, category); }
		public void RemoveToolboxItem(ToolboxItem toolboxItem) { items.RemoveAll(i => i.Value == toolboxItem); Refresh(); }
		public void RemoveToolboxItem(ToolboxItem toolboxItem, string category) { items.RemoveAll(i => i.Value == toolboxItem && i.Key == category); Refresh(); }
		public ToolboxItemCollection GetToolboxItems() { return new ToolboxItemCollection(items.Select(i => i.Value).ToArray()); }
		public ToolboxItemCollection GetToolboxItems(string category) { return new ToolboxItemCollection(items.Where(i => i.Key == category).Select(i => i.Value).ToArray()); }
		public ToolboxItemCollection GetToolboxItems(IDesignerHost host) { return GetToolboxItems(); }
		public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host) { return GetToolboxItems(category); }
		public ToolboxItem GetSelectedToolboxItem() { return selected; }
		public ToolboxItem GetSelectedToolboxItem(IDesignerHost host) { return selected; }
		public void SetSelectedToolboxItem(ToolboxItem toolboxItem) { selected = toolboxItem; }
		public void SelectedToolboxItemUsed() { selected = null; }
		public bool IsToolboxItem(object serializedObject) { return serializedObject is ToolboxItem; }
		public bool IsToolboxItem(object serializedObject, IDesignerHost host) { return IsToolboxItem(serializedObject); }
		public bool IsSupported(object serializedObject, IDesignerHost host) { return IsToolboxItem(serializedObject); }
		public bool IsSupported(object serializedObject, ICollection filterAttributes) { return IsToolboxItem(serializedObject); }
		public object SerializeToolboxItem(ToolboxItem toolboxItem) { return new DataObject(typeof(ToolboxItem).FullName, toolboxItem); }
		public ToolboxItem DeserializeToolboxItem(object serializedObject)
		{
			IDataObject data = serializedObject as IDataObject;
			return data != null ? data.GetData(typeof(ToolboxItem).FullName) as ToolboxItem : serializedObject as ToolboxItem;
		}
		public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host) { return DeserializeToolboxItem(serializedObject); }
		/// <summary>
		/// Creator callbacks are dropped, so data in a custom format never becomes a toolbox item,
		/// whereas IToolboxService registers the callback for that format.
		/// </summary>
		public void AddCreator(ToolboxItemCreatorCallback creator, string format) { }
		public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { }
		public void RemoveCreator(string format) { }
		public void RemoveCreator(string format, IDesignerHost host) { }
		/// <summary>
		/// This always gives false, meaning no toolbox cursor was set, whereas the interface
		/// returns true when it shows the cursor of the selected item.
		/// </summary>
		public bool SetCursor() { return false; }
		public void Refresh() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class ToolboxControl : UserControl
	{
		readonly ListBox list = new ListBox();
		Designer designer;
		Point downAt;

		public ToolboxControl()
		{
			list.Dock = DockStyle.Fill;
			list.DrawMode = DrawMode.OwnerDrawFixed;
			list.ItemHeight = 20;
			list.DrawItem += DrawItem;
			list.SelectedIndexChanged += delegate { if (Service != null) Service.SetSelectedToolboxItem(SelectedItem); };
			list.DoubleClick += delegate { if (designer != null && SelectedItem != null) designer.CreateFromToolbox(SelectedItem, null); };
			list.MouseDown += delegate(object s, MouseEventArgs e) { downAt = e.Location; };
			list.MouseMove += delegate(object s, MouseEventArgs e)
			{
				// dragging an item onto the design surface creates it where it is dropped
				if (e.Button == MouseButtons.Left && SelectedItem != null && Service != null &&
					(Math.Abs(e.X - downAt.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - downAt.Y) > SystemInformation.DragSize.Height))
					list.DoDragDrop(Service.SerializeToolboxItem(SelectedItem), DragDropEffects.Copy);
			};
			Controls.Add(list);
		}

		ToolboxService Service { get { return designer == null ? null : (ToolboxService)designer.DesignerHost.GetService(typeof(IToolboxService)); } }

		public Designer Designer
		{
			get { return designer; }
			set
			{
				if (Service != null)
					Service.Changed -= Fill;
				designer = value;
				if (Service != null)
					Service.Changed += Fill;
				Fill(this, EventArgs.Empty);
			}
		}

		public string SelectedCategory
		{
			get { return Service == null ? null : Service.SelectedCategory; }
			set { if (Service != null) { Service.SelectedCategory = value; Fill(this, EventArgs.Empty); } }
		}

		public ToolboxItem SelectedItem
		{
			get { return list.SelectedItem as ToolboxItem; }
			set { list.SelectedItem = value; }
		}

		void Fill(object sender, EventArgs e)
		{
			list.Items.Clear();
			if (Service == null)
				return;
			ToolboxItemCollection items = Service.SelectedCategory == null ? Service.GetToolboxItems() : Service.GetToolboxItems(Service.SelectedCategory);
			foreach (ToolboxItem item in items)
				list.Items.Add(item);
		}

		void DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0)
				return;
			ToolboxItem item = (ToolboxItem)list.Items[e.Index];
			if (item.Bitmap != null)
				e.Graphics.DrawImage(item.Bitmap, e.Bounds.Left + 2, e.Bounds.Top + 2, 16, 16);
			TextRenderer.DrawText(e.Graphics, item.DisplayName, e.Font, new Point(e.Bounds.Left + 22, e.Bounds.Top + 3), e.ForeColor);
		}
	}
}
