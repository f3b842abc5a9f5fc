/*
 * Carries one or more CSignal objects as a drag payload. A single signal is wrapped in a
 * one-element array.
 */
using System.Windows.Forms;

namespace qualelia.Utility.Controls.Tree
{
	public class SignalDrag
	{
		public IoConfiguration.CSignal[] Signals;

		public SignalDrag(IoConfiguration.CSignal signal)
		{
			Signals = new IoConfiguration.CSignal[] {signal};
		}

		public SignalDrag(IoConfiguration.CSignal[] signals)
		{
			Signals = signals;
		}
	}
}
