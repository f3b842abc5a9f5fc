// Stand-in for the PerpetuumSoft.Framework.Model library: the mouse event a chart model raises.
using System.Windows.Forms;

namespace PerpetuumSoft.Framework.Model
{
	public delegate void MouseEventHandler(object sender, MouseArguments e);

	public class MouseArguments
	{
		public MouseArguments(MouseButtons button, int clicks, int delta) { Button = button; Clicks = clicks; Delta = delta; }
		public MouseButtons Button { get; private set; }
		public int Clicks { get; private set; }
		public int Delta { get; private set; }
	}
}
