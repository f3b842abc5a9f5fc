// New shared control: edits one value of any type through the type's own
// UITypeEditor (for example the font dialog for Font) and shows it as text with an optional
// preview. Used by the property tabs of the GraphMan and DisplayControls plugins.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace qualelia.Utility.Controls
{
    /// <summary>
    /// Shows a value of EditedType and opens the type's editor from the button at its right.
    /// </summary>
    public class GenericValueEditor : UserControl, IServiceProvider, IWindowsFormsEditorService, ITypeDescriptorContext
    {
        private Type editedType;
        private object value;
        private UITypeEditor editor;
        private TypeConverter converter;
        private Button button;
        /// <summary>
        /// Set only while DropDownControl runs. CloseDropDown closes it to end that method's wait
        /// loop.
        /// </summary>
        private ToolStripDropDown dropDown;
        private bool showPreviewOnly;
        /// <summary>
        /// Cached together with the editor when EditedType is set. It is true only when an editor
        /// exists and can paint a preview, and OnPaint checks it before calling editor.PaintValue.
        /// </summary>
        public bool paintValueSupported;

        public GenericValueEditor()
        {
            // ResizeRedraw repaints the whole control on resize, since the text area depends on
            // the width.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;
            button = new Button();
            button.Text = "...";
            button.Dock = DockStyle.Right;
            button.Width = 22;
            button.Click += new EventHandler(OnButtonClick);
            Controls.Add(button);
        }

        public Type EditedType
        {
            get { return editedType; }
            set
            {
                editedType = value;
                // The editor and converter are looked up once per type change. Value is not reset,
                // so it can still hold a value of the previous type.
                editor = value == null ? null : (UITypeEditor)TypeDescriptor.GetEditor(value, typeof(UITypeEditor));
                converter = value == null ? null : TypeDescriptor.GetConverter(value);
                paintValueSupported = editor != null && editor.GetPaintValueSupported();
                Invalidate();
            }
        }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Invalidate();
            }
        }

        public UITypeEditor Editor
        {
            get { return editor; }
        }

        /// <summary>
        /// Only the preview is drawn, without the text.
        /// </summary>
        public bool ShowPreviewOnly
        {
            get { return showPreviewOnly; }
            set { showPreviewOnly = value; Invalidate(); }
        }

        public object[] GetStandardValues()
        {
            // Passes this control as the context, so converters see it as Instance with no
            // PropertyDescriptor. Returns an empty array rather than null when there are no
            // standard values.
            if (converter == null || !converter.GetStandardValuesSupported(this))
                return new object[0];
            TypeConverter.StandardValuesCollection values = converter.GetStandardValues(this);
            object[] result = new object[values.Count];
            values.CopyTo(result, 0);
            return result;
        }

        public string GetValueAsText(object val)
        {
            if (val == null)
                return String.Empty;
            // Null shows as empty text. With a converter the text follows the current culture;
            // otherwise ToString is used.
            return converter != null ? converter.ConvertToString(this, System.Globalization.CultureInfo.CurrentCulture, val) : val.ToString();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            if (editor == null)
                return;
            // Blocks until the editor finishes, with this control acting as both context and
            // service provider. A null result keeps the old value, so the button cannot clear
            // Value.
            object newValue = editor.EditValue(this, this, value);
            if (newValue != null)
                Value = newValue;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The text area is the width left of the button, less 4 pixels. For example, Width 122
            // with the 22-pixel button gives 96, and after a 20-pixel swatch the text starts at x
            // 26 with width 72.
            Rectangle text = new Rectangle(2, 0, Width - button.Width - 4, Height);
            if (paintValueSupported && value != null)
            {
                Rectangle r = showPreviewOnly ? new Rectangle(2, 2, text.Width - 2, Height - 5) : new Rectangle(2, 2, 20, Height - 5);
                editor.PaintValue(value, e.Graphics, r);
                e.Graphics.DrawRectangle(SystemPens.WindowText, r);
                text.X += 24;
                text.Width -= 24;
            }
            // With preview-only set and a paintable value, only the swatch is drawn, stretched
            // across the text area. If the editor can't paint, the text is drawn whatever
            // ShowPreviewOnly says.
            if (!showPreviewOnly || !paintValueSupported)
                TextRenderer.DrawText(e.Graphics, GetValueAsText(value), Font, text, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        #region editor services

        object IServiceProvider.GetService(Type serviceType)
        {
            // Only IWindowsFormsEditorService is offered; an editor asking for any other service
            // gets null.
            if (serviceType == typeof(IWindowsFormsEditorService))
                return this;
            return null;
        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog)
        {
            return dialog.ShowDialog(this);
        }

        /// <summary>
        /// Shows the control below the editor and returns when CloseDropDown is called or the
        /// drop-down closes.
        /// </summary>
        void IWindowsFormsEditorService.DropDownControl(Control control)
        {
            dropDown = new ToolStripDropDown();
            ToolStripControlHost host = new ToolStripControlHost(control);
            host.Margin = Padding.Empty;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
            dropDown.Show(this, 0, Height);
            // Pumps messages with Application.DoEvents until the drop-down is hidden, so the
            // editor's EditValue call waits here while the hosted control still receives input.
            while (dropDown.Visible)
                Application.DoEvents();
            // The items are cleared before Dispose so that disposing the drop-down does not also
            // dispose the hosted control passed in by the editor.
            dropDown.Items.Clear();
            dropDown.Dispose();
            dropDown = null;
        }

        void IWindowsFormsEditorService.CloseDropDown()
        {
            // Does nothing when no drop-down is open. Closing hides the drop-down, which ends the
            // loop in DropDownControl.
            if (dropDown != null)
                dropDown.Close();
        }

        /// <summary>
        /// A minimal descriptor context: it has no container or property descriptor, and
        /// OnComponentChanging always lets a change go ahead.
        /// </summary>
        IContainer ITypeDescriptorContext.Container { get { return null; } }
        object ITypeDescriptorContext.Instance { get { return this; } }
        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor { get { return null; } }
        bool ITypeDescriptorContext.OnComponentChanging() { return true; }
        void ITypeDescriptorContext.OnComponentChanged() { }

        #endregion
    }
}
