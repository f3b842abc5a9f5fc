// Stand-in for the JalveVex grid's collection base (JalveVex.Collections): a list that reports
// changes and can hold them back between SuspendEvents and ResumeEvents.
using System;
using System.Collections;

namespace JalveVex.Collections
{
	public abstract class EventCollection : CollectionBase
	{
		private int suspended;
		private bool pending;

		public event EventHandler Changed;

		public void SuspendEvents() { suspended++; }

		public void ResumeEvents()
		{
			if (suspended > 0 && --suspended == 0 && pending)
			{
				pending = false;
				OnChanged();
			}
		}

		protected internal virtual void OnChanged()
		{
			if (suspended > 0)
			{
				pending = true;
				return;
			}
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		protected override void OnSetComplete(int index, object oldValue, object newValue) { OnChanged(); }
		protected override void OnClearComplete() { OnChanged(); }
	}
}
