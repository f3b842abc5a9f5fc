// Stand-in for the DevExpress.XtraEditors library: in-place editor descriptions (repository
// items) for grid columns: a button editor that raises ButtonClick, a check box and a spin edit; a
// combo box editor whose list and text a registered painter and repository item may draw.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Plus, Minus, OK, Delete, Undo }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum StyleIndeterminate { Inactive, Checked, Unchecked, Grayed }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Combo, "", -1, true, true, false, HorzAlignment.Center, null) { }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
		{
			Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageAlignment = imageAlignment; Image = image;
		}
		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
		public bool IsLeft { get; set; }
		public HorzAlignment ImageAlignment { get; set; }
		public Image Image { get; set; }
	}

	public class EditorButtonCollection : List<EditorButton>
	{
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; private set; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ComboBoxItem
	{
		public ComboBoxItem(object value) { Value = value; }
		public object Value { get; set; }
		public override string ToString() { return Value == null ? "" : Value.ToString(); }
	}

	public class ComboBoxItemCollection : List<ComboBoxItem>
	{
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings of an in-place editor; a grid column shows its cells with them.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public bool ReadOnly { get; set; }
		public virtual string EditorTypeName { get { return ""; } }
		/// <summary>
		/// Copies only Name, AutoHeight and ReadOnly in this stub; the DevExpress Assign also
		/// copies the item's other settings, such as its appearance and look and feel.
		/// </summary>
		public virtual void Assign(RepositoryItem item)
		{
			Name = item.Name;
			AutoHeight = item.AutoHeight;
			ReadOnly = item.ReadOnly;
		}
		public void BeginInit() { }
		public void EndInit() { }
		/// <summary>
		/// BeginUpdate and EndUpdate do nothing in this stub; in DevExpress they hold back change
		/// notifications until the matching EndUpdate.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
	}

	public class RepositoryItemButtonEdit : RepositoryItem
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public virtual TextEditStyles TextEditStyle { get; set; }
		public event ButtonPressedEventHandler ButtonClick;

		/// <summary>Raises ButtonClick for an editor and its first visible button.</summary>
		public void RaiseButtonClick(ButtonEdit editor)
		{
			// This stub always reports the first visible button, or a new Combo button when none
			// is visible; DevExpress reports the button that was actually pressed.
			if (ButtonClick != null)
				ButtonClick(editor, new ButtonPressedEventArgs(Buttons.Find(b => b.Visible) ?? new EditorButton()));
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		public string Caption { get; set; }
		public StyleIndeterminate NullStyle { get; set; }
	}

	public class MaskProperties
	{
		public string EditMask { get; set; }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public MaskProperties Mask { get; } = new MaskProperties();
	}

	public class RepositoryItemCollection : List<RepositoryItem>
	{
	}

	/// <summary>Settings of a combo box: its items and how its drop-down list opens.</summary>
	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public virtual bool ImmediatePopup { get; set; }
		public override string EditorTypeName { get { return "ComboBoxEdit"; } }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemComboBox source = item as RepositoryItemComboBox;
			if (source != null)
			{
				Items.Clear();
				Items.AddRange(source.Items);
				ImmediatePopup = source.ImmediatePopup;
				TextEditStyle = source.TextEditStyle;
			}
		}

		/// <summary>Lets a derived item draw a list entry; it sets Handled when it did.</summary>
		protected virtual void RaiseDropDownCustomDrawItem(ListBoxDrawItemEventArgs e) { }

		internal void DrawItem(ListBoxDrawItemEventArgs e) { RaiseDropDownCustomDrawItem(e); }
	}
}

namespace DevExpress.XtraEditors
{
	public class ListBoxDrawItemEventArgs : EventArgs
	{
		public ListBoxDrawItemEventArgs(Graphics graphics, Rectangle bounds, int index, DrawItemState state)
		{
			Graphics = graphics; Bounds = bounds; Index = index; State = state;
		}
		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public int Index { get; private set; }
		public DrawItemState State { get; private set; }
		public bool Handled { get; set; }
	}

	/// <summary>
	/// Combo box editor: its settings and painter come from the editor registered under its
	/// EditorTypeName; a click opens the item list, which the settings may draw.
	/// </summary>
	public class ComboBoxEdit : Control
	{
		readonly Registrator.EditorClassInfo info;
		object editValue;

		public ComboBoxEdit()
		{
			info = Registrator.EditorRegistrationInfo.Default.Editors.Find(i => i.Name == EditorTypeName);
			Properties = info != null ? (RepositoryItemComboBox)Activator.CreateInstance(info.RepositoryType) : new RepositoryItemComboBox();
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		public virtual string EditorTypeName { get { return "ComboBoxEdit"; } }
		public RepositoryItemComboBox Properties { get; private set; }
		public object EditValue { get { return editValue; } set { editValue = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ViewInfo.ComboBoxViewInfo vi = new ViewInfo.ComboBoxViewInfo { ContentRect = ClientRectangle, EditValue = editValue, Item = Properties };
			(info != null && info.Painter is Drawing.ButtonEditPainter ? (Drawing.ButtonEditPainter)info.Painter : new Drawing.ButtonEditPainter()).Paint(new Drawing.ControlGraphicsInfoArgs(e.Graphics, vi));
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (Properties.ReadOnly)
				return;
			ListBox list = new ListBox { DrawMode = DrawMode.OwnerDrawFixed, Width = Width, Height = Math.Min(8, Properties.Items.Count + 1) * ItemHeight };
			list.Items.AddRange(Properties.Items.ToArray());
			list.DrawItem += delegate(object s, DrawItemEventArgs d)
			{
				ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(d.Graphics, d.Bounds, d.Index, d.State);
				Properties.DrawItem(args);
				if (!args.Handled && d.Index >= 0)
				{
					d.DrawBackground();
					TextRenderer.DrawText(d.Graphics, list.Items[d.Index].ToString(), d.Font, d.Bounds, d.ForeColor, TextFormatFlags.Left);
				}
			};
			ToolStripDropDown drop = new ToolStripDropDown { AutoClose = true };
			list.Click += delegate { if (list.SelectedItem != null) EditValue = ((ComboBoxItem)list.SelectedItem).Value; drop.Close(); };
			drop.Items.Add(new ToolStripControlHost(list));
			drop.Show(this, new Point(0, Height));
		}

		int ItemHeight { get { return Font.Height + 2; } }
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	public class TextEditViewInfo
	{
		public Rectangle ContentRect { get; set; }
		public object EditValue { get; set; }
		public RepositoryItem Item { get; set; }
	}

	public class ComboBoxViewInfo : TextEditViewInfo
	{
	}
}

namespace DevExpress.XtraEditors.Drawing
{
	public class ControlGraphicsInfoArgs
	{
		public ControlGraphicsInfoArgs(Graphics graphics, object viewInfo) { Graphics = graphics; ViewInfo = viewInfo; }
		public Graphics Graphics { get; private set; }
		public object ViewInfo { get; private set; }
	}

	/// <summary>Draws an editor: its border and its text.</summary>
	public class ButtonEditPainter
	{
		/// <summary>
		/// Draws no editor buttons in this stub, only the window background, the text and a sunken
		/// border; the DevExpress painter also draws the editor's buttons.
		/// </summary>
		internal void Paint(ControlGraphicsInfoArgs info)
		{
			ViewInfo.TextEditViewInfo vi = (ViewInfo.TextEditViewInfo)info.ViewInfo;
			info.Graphics.FillRectangle(SystemBrushes.Window, vi.ContentRect);
			DrawText(info);
			ControlPaint.DrawBorder3D(info.Graphics, vi.ContentRect, Border3DStyle.Sunken);
		}

		protected virtual void DrawText(ControlGraphicsInfoArgs info)
		{
			ViewInfo.TextEditViewInfo vi = (ViewInfo.TextEditViewInfo)info.ViewInfo;
			TextRenderer.DrawText(info.Graphics, vi.EditValue == null ? "" : vi.EditValue.ToString(), SystemFonts.DefaultFont, vi.ContentRect, SystemColors.WindowText, TextFormatFlags.VerticalCenter);
		}
	}
}

namespace DevExpress.XtraEditors.Registrator
{
	/// <summary>An editor type with its settings type, view info type and painter.</summary>
	public class EditorClassInfo
	{
		public EditorClassInfo(string name, Type editorType, Type repositoryType, Type viewInfoType, object painter, bool designTimeVisible)
		{
			Name = name; EditorType = editorType; RepositoryType = repositoryType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible;
		}
		public string Name { get; private set; }
		public Type EditorType { get; private set; }
		public Type RepositoryType { get; private set; }
		public Type ViewInfoType { get; private set; }
		public object Painter { get; private set; }
		public bool DesignTimeVisible { get; private set; }
	}

	public class EditorRegistrationInfo
	{
		public static readonly EditorRegistrationInfo Default = new EditorRegistrationInfo();
		/// <summary>
		/// The list starts empty in this stub, so the combo box lookup finds only editors a program
		/// adds itself; the DevExpress registry already holds the built-in editors.
		/// </summary>
		public List<EditorClassInfo> Editors { get; } = new List<EditorClassInfo>();
	}

	/// <summary>Names the static method that registers a user editor.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class UserRepositoryItemAttribute : Attribute
	{
		public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
		public string RegisterMethodName { get; private set; }
	}
}

namespace DevExpress.XtraEditors
{
	/// <summary>Editor with buttons; the grid hands one with the cell value to ButtonClick handlers.</summary>
	public class ButtonEdit : TextBox
	{
		public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
		public ButtonEdit(RepositoryItemButtonEdit properties) { Properties = properties; }
		public RepositoryItemButtonEdit Properties { get; private set; }
		object editValue;
		public object EditValue
		{
			get { return editValue; }
			set { editValue = value; Text = value == null ? "" : value.ToString(); }
		}
	}
}
