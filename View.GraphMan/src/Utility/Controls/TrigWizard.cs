using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace qualelia.Utility.Controls
{
    /// <summary>
    /// Provides a UI type editor for the propertygrid
    /// </summary>
    internal class StandardValuesUIEditor : UITypeEditor
    {
        /// <summary>
        /// Drop-down editor that lists the editor's standard values. The list box and the editor
        /// service are created once and reused on every later edit.
        /// </summary>
        private GenericValueEditor editor;
        private StandardValuesListBox listbox;
        private IWindowsFormsEditorService edSvc;
        public StandardValuesUIEditor(GenericValueEditor editor)
        {
            this.editor = editor;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The service is taken from the first provider only. Later calls reuse it even if a
            // different provider is passed.
            if (edSvc == null)
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc != null)
            {
                // The handler is attached only when the list box is created, so it is never added
                // twice.
                if (listbox == null)
                {
                    listbox = new StandardValuesListBox(editor);
                    listbox.SelectedIndexChanged += new EventHandler(OnListBoxChanged);
                }

                object[] values = editor.GetStandardValues();

                listbox.Items.Clear();

                // now determine the maximum item set width, and add each value to the list only once
                int maxwidth = 0;

                Font font = listbox.Font;
                using (Graphics gfx = listbox.CreateGraphics())
                {
                    foreach (object val in values)
                    {
                        // Values that are already in the list are skipped, so duplicates in the
                        // standard values appear once.
                        if (!listbox.Items.Contains(val))
                        {
                            string strVal = editor.GetValueAsText(val);
                            // In preview-only mode the text is not drawn, so its width is not
                            // measured. The width then comes from the editor bounds, plus 24 if
                            // painting is supported.
                            if (!this.editor.ShowPreviewOnly)
                                maxwidth = (int)Math.Max(maxwidth, gfx.MeasureString(strVal, font).Width);

                            listbox.Items.Add(val);
                        }
                    }
                }

                // adjust maxwidth for the color box and spacing (if the paint method is supported)
                if (this.editor.paintValueSupported)
                    maxwidth += 24; // margin for list entries, and a bit extra for visual spacing 

                // get the bounds of the editor
                Rectangle rect = editor.Bounds;

                // set the listbox selection before setting its bounds, so it
                // scrolls to the correct place, if necessary.
                listbox.SelectedItem = value;

                // adjust the width of the listbox to match the maximum size of the items
                // the height is at least the height of the font + 2, to allow 1 pixel spacing above 
                // and below each element. The maximum height is capped at 200 pixels, after
                // which point it will have a scrollbar
                listbox.Height = Math.Max(font.Height + 2, Math.Min(200, listbox.PreferredHeight));
                // The list box is never narrower than the editor itself.
                listbox.Width = Math.Max(maxwidth, rect.Width);

                // This blocks until CloseDropDown is called, which OnListBoxChanged does as soon
                // as the selection changes.
                edSvc.DropDownControl(listbox);

                // If nothing is selected when the drop-down closes, for example because the
                // current value is not in the list, the original value is kept.
                if (listbox.SelectedItem != null)
                {
                    return listbox.SelectedItem;
                }

                return value;
            }
            return value;
        }
        private void OnListBoxChanged(object sender, EventArgs e)
        {
            this.edSvc.CloseDropDown();
        }
    }

    /// <summary>
    /// Owner-drawn list box. It draws an optional value preview and the value text.
    /// OwnerDrawVariable makes OnMeasureItem run for every item.
    /// </summary>
    internal class StandardValuesListBox : ListBox
    {
        private GenericValueEditor editor;

        public StandardValuesListBox(GenericValueEditor control)
        {
            this.editor = control;
            BorderStyle = BorderStyle.None;
            // Without this, the list box would round its height to whole rows and ignore the exact
            // height the editor sets.
            IntegralHeight = false;
            DrawMode = DrawMode.OwnerDrawVariable;
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();

            // An empty list raises a draw call with index -1. Only the background is drawn then.
            if (e.Index < 0 || e.Index >= Items.Count)
                return;

            object item = Items[e.Index];
            Rectangle bounds = e.Bounds;

            // draw the custom paint portion, if any
            if (editor.paintValueSupported)
            {
                Pen pen = new Pen(ForeColor);
                try
                {
                    Rectangle r = e.Bounds;
                    // The outline is drawn on the bottom edge of r, so one pixel is taken off to
                    // keep it inside the row.
                    r.Height -= 1;

                    if (editor.ShowPreviewOnly)
                    {
                        r.X += 2;
                        // The preview fills the row apart from 2 pixels on the left and 3 on the
                        // right.
                        r.Width -= 5;
                    }
                    else
                    {
                        // The swatch spans X+2 to X+22, so the text starts 22 pixels in. On a
                        // 150-pixel row, the text gets 128 pixels.
                        r.Width = 20;
                        r.X += 2;
                        bounds.X += 22;
                        bounds.Width -= 22;
                    }
                    editor.Editor.PaintValue(item, e.Graphics, r);
                    e.Graphics.DrawRectangle(pen, r);
                }
                finally
                {
                    pen.Dispose();
                }
            }

            // Text is always drawn when painting is unsupported. It is left out only in
            // preview-only mode with painting.
            if (!editor.ShowPreviewOnly || !editor.paintValueSupported)
            {
                Brush brush = new SolidBrush(e.ForeColor);
                StringFormat format = new StringFormat();
                try
                {
                    e.Graphics.DrawString(editor.GetValueAsText(item), this.Font, brush, bounds, format);
                }
                finally
                {
                    brush.Dispose();
                    format.Dispose();
                }
            }
        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // add a pixel for space between entries
            e.ItemHeight += 1;
        }

    }

}
