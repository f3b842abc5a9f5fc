using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;

namespace qualelia.Utility.Controls.Grid
{
    // Summary:
    //     Represents a combo box editor's repository item.
    [UserRepositoryItem("RegisterColorComboEdit")]
    internal class RepositoryItemColorComboEdit : RepositoryItemComboBox
    {
        /// <summary>
        /// Registration runs before first use of either the item or the editor, so the
        /// "ColorComboEdit" name is always known to the editor registry.
        /// </summary>
        static RepositoryItemColorComboEdit()
        {
            RegisterColorComboEdit();
        }

        public static void RegisterColorComboEdit()
        {
            // register custom editor
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("ColorComboEdit",
                typeof(ColorComboEdit), typeof(RepositoryItemColorComboEdit),
                typeof(ComboBoxViewInfo), new ColorComboEditPainter(), false));
        }

        /// <summary>
        /// Default palette. The combo items are only filled when Colors is assigned, so this array
        /// alone gives an empty list.
        /// </summary>
        protected Color[] colors = new Color[] { Color.Blue, Color.Red, Color.Green, Color.Yellow, Color.Orange, Color.Magenta, Color.Black, Color.White,
            Color.Gray, Color.Cyan, Color.Brown, Color.DarkBlue, Color.DarkRed, Color.DarkGreen, Color.DarkGray, Color.DarkTurquoise};

        public RepositoryItemColorComboEdit()
        {
            // Assigned through base because the overrides below force these values anyway.
            base.ImmediatePopup = true;
            base.TextEditStyle = TextEditStyles.HideTextEditor;
            ReadOnly = false;
        }

        // Summary:
        //     Gets the name of the editor associated with the repository item.
        //
        // Returns:
        //     A System.String value which specifies the editor name.
        public override string EditorTypeName { get { return "ColorComboEdit"; } }

        // Summary:
        //     Copies the settings of a specified repository item into this repository
        //     item.
        //
        // Parameters:
        //   item:
        //     A DevExpress.XtraEditors.Repository.RepositoryItem object whose settings
        //     should be copied into this repository item.
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemColorComboEdit source = item as RepositoryItemColorComboEdit;
            if (source != null)
            {
                // The colour array is shared by reference, not copied, so changing an element
                // affects both items.
                this.Colors = source.Colors;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public Color[] Colors
        {
            get { return colors; }
            set
            {
                // Each combo item stores only its palette index; the edit value is an int index
                // into Colors, not a Color.
                colors = value;
                BeginUpdate();
                Items.Clear();
                for (int i = 0; i < colors.Length; i++)
                {
                    Items.Add(new ComboBoxItem(i));
                }
                EndUpdate();
            }
        }

        protected override void RaiseDropDownCustomDrawItem(ListBoxDrawItemEventArgs e)
        {
            // Indexes outside the palette are left for the default drawing.
            if(e.Index < 0 || e.Index >= Colors.Length)
                return;

            if(e.State == System.Windows.Forms.DrawItemState.None)
               e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Window, e.Bounds);
            else
               e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);

            Rectangle r = e.Bounds;
            // Leaves a 6 pixel horizontal and 3 pixel vertical margin, so the highlight stays
            // visible around the swatch.
            r.Inflate(-6, -3);
            
            Color color = Colors[e.Index];
            using (Brush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, r);
                e.Graphics.DrawRectangle(Pens.Black, r);
            }

            e.Graphics.DrawRectangle(Pens.Black, r);
            e.Handled = true;
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether an edit's popup window should be
        //     shown immediately or when clicking an associated button.
        //
        // Returns:
        //     true, if the popup window should be shown immediately; otherwise false.
        public override bool ImmediatePopup
        {
            get { return base.ImmediatePopup;  }
            // Any assigned value is ignored; the popup always opens immediately.
            set { base.ImmediatePopup = true; }
        }

        //
        // Summary:
        //     Gets or sets a value that specifies how the editor's textual representation
        //     is edited.
        //
        // Returns:
        //     A System.TextEditStyles enumeration value which defines the style-in-place
        //     editing mode. It is always DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor
        public override TextEditStyles TextEditStyle
        {
            get
            {
                return base.TextEditStyle;
            }
            set
            {
                // Any assigned value is ignored so that only the colour swatch is shown.
                base.TextEditStyle = TextEditStyles.HideTextEditor;
            }
        }
    }

    internal class ColorComboEdit : ComboBoxEdit
    {
        static ColorComboEdit()
        {
            RepositoryItemColorComboEdit.RegisterColorComboEdit();
        }

        public ColorComboEdit()
        { }

        public override string EditorTypeName { get { return "ColorComboEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemColorComboEdit Properties { get { return base.Properties as RepositoryItemColorComboEdit; } }
    }

    internal class ColorComboEditPainter : ButtonEditPainter
    {
        /// <summary>
        /// Draws the selected colour in place of text. A non-int edit value falls back to index 0,
        /// the first colour.
        /// </summary>
        protected override void DrawText(ControlGraphicsInfoArgs info)
        {
            TextEditViewInfo vi = info.ViewInfo as TextEditViewInfo;
            Rectangle contentRect = vi.ContentRect;
            contentRect.Inflate(-3, -3);

            int index = 0;
            if (vi.EditValue is int)
                index = (int)vi.EditValue;

            RepositoryItemColorComboEdit item = vi.Item as RepositoryItemColorComboEdit;

            // Out-of-range indexes draw nothing, which leaves the box empty.
            if (index >= 0 && index < item.Colors.Length)
            {
                Color color = item.Colors[index];
                using (Brush brush = new SolidBrush(color))
                {
                    info.Graphics.FillRectangle(brush, contentRect);
                }
            }
        }
    }
}
