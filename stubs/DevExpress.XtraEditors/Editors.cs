// Stand-in for the DevExpress.XtraEditors library: in-place editor descriptions (repository
// items) for grid columns: a button editor that raises ButtonClick, a check box and a spin edit.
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
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings of an in-place editor; a grid column shows its cells with them.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RepositoryItemButtonEdit : RepositoryItem
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get; set; }
		public event ButtonPressedEventHandler ButtonClick;

		/// <summary>Raises ButtonClick for an editor and its first visible button.</summary>
		public void RaiseButtonClick(ButtonEdit editor)
		{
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
