// Stand-in for the PerpetuumSoft.Instrumentation library: the control that shows an instrument.
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
	public class InstrumentViewer : Control
	{
		public InstrumentViewer()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = Color.White;
		}

		protected virtual Instrument ShownInstrument { get { return null; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ShownInstrument != null)
				ShownInstrument.Draw(e.Graphics, ClientRectangle, null);
		}
	}
}
