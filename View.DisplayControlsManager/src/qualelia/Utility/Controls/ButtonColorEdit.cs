/*
 * A button painted as a color swatch that opens an assigned ColorDialog when clicked. The dialog
 * starts at the current color, and the chosen color is kept only on OK. ColorDialog must be set
 * before the first click, because OnClick uses it directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace qualelia.Utility.Controls
{
    public class ButtonColorEdit : Button
    {
        ColorDialog clDialog;

        public ButtonColorEdit()
        {
            selectedColor = Color.White;
            // The swatch is sized from ClientSize, so it must repaint when the button is resized.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                selectedColor = value;
                this.Invalidate();
            }
        }
        
        public ColorDialog ColorDialog
        {
            get { return clDialog; }
            set { clDialog = value; }
        }

        Color selectedColor;

        protected override void OnClick(System.EventArgs e)
        {
            clDialog.Color = selectedColor;
            // On Cancel, selectedColor is left as it was. The Click event is raised in both cases
            // after the dialog closes.
            if (clDialog.ShowDialog(this) == DialogResult.OK)
            {
                selectedColor = clDialog.Color;
                Invalidate();
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The outline is inset by 3 px and the fill by 4 px, one pixel smaller. On a 75×23
            // client, the border spans x 3–71 and the fill spans x 4–70, so the fill sits inside
            // the border.
            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(3, 3, ClientSize.Width - 7, ClientSize.Height - 7));
            Rectangle r2 = new Rectangle(4, 4, ClientSize.Width - 8, ClientSize.Height - 8);
            using (Brush b = new SolidBrush(selectedColor))
                e.Graphics.FillRectangle(b, r2);
        }
    } 
}
