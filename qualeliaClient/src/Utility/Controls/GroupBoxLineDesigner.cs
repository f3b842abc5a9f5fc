using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;

namespace qualelia.Utility.Controls
{
	public class GroupBoxLineDesigner : ParentControlDesigner
	{
		/// <summary>
		/// Removing the entry here hides the property from the designer's property grid.
		/// </summary>
		protected override void PostFilterProperties(IDictionary id) 
		{
			// Exclude the FlatStyle property
			id.Remove("FlatStyle");

			base.PostFilterProperties(id);
		}

		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			DrawBorder(pe.Graphics);
			base.OnPaintAdornments (pe);
		}

		private void DrawBorder(Graphics graphics)
		{
			Control groupBox = Control;
			Color penColor;
			// The outline is drawn only at design time, so the container is visible when it has no
			// border of its own.
			Rectangle rectangle = groupBox.ClientRectangle;
			
			// Decide what color to use, to make visible under all BackColors
			if (groupBox.BackColor.GetBrightness() < 0.5) 
				penColor = ControlPaint.Light(groupBox.BackColor);
			else
				penColor = ControlPaint.Dark(groupBox.BackColor);

			// Create dotted line pen
			Pen pen = new Pen(penColor);
			pen.DashPattern = new float[]{3,1};

			// Paint outline rectangle slightly inside the client coordinates
			rectangle.Width -= 1;
			// DrawRectangle paints one pixel beyond width and height, so both are reduced to keep
			// the right and bottom edges inside.
			rectangle.Height -= 1;
			graphics.DrawRectangle(pen, rectangle);

			pen.Dispose();
		}

	}
}
