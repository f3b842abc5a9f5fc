using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Interop.CXPROJDATALib;
using Xunit;

namespace Interop.Tests
{
	// A managed event source in place of the COM server: one connection point that keeps the
	// advised sinks by cookie and calls them when the test raises an event.
	class EventSource : UCOMIConnectionPointContainer, UCOMIConnectionPoint
	{
		public Guid AskedFor;
		public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
		int nextCookie = 1;

		public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) { AskedFor = riid; ppCP = this; }
		public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
		public void GetConnectionInterface(out Guid pIID) { pIID = AskedFor; }
		public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { ppCPC = this; }
		public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = nextCookie++; Sinks.Add(pdwCookie, pUnkSink); }
		public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); }
		public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotImplementedException(); }

		public void RaiseFire(object data, int id)
		{
			foreach (object sink in new List<object>(Sinks.Values))
				((DPDBChangeEvent)sink).Fire(data, id);
		}
	}

	public class EventProviderTests
	{
		[Fact]
		public void ChangeEventReachesSubscribersUntilRemovedOrDisposed()
		{
			var source = new EventSource();
			var attr = (ComEventInterfaceAttribute)typeof(DPDBChangeEvent_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
			var events = (DPDBChangeEvent_Event)Activator.CreateInstance(attr.EventProvider, source);

			var first = new List<int>();
			var second = new List<int>();
			object payload = new object();
			object seen = null;
			DPDBChangeEvent_FireEventHandler h1 = (o, id) => { seen = o; first.Add(id); };
			DPDBChangeEvent_FireEventHandler h2 = (o, id) => second.Add(id);
			events.Fire += h1;
			events.Fire += h2;
			Assert.Equal(typeof(DPDBChangeEvent).GUID, source.AskedFor);

			source.RaiseFire(payload, 7);
			Assert.Same(payload, seen);
			Assert.Equal(new[] { 7 }, first);
			Assert.Equal(new[] { 7 }, second);

			// Removing a handler unadvises its own sink only. (Removing the last one releases the
			// connection point as a COM object, which a managed source is not.)
			events.Fire -= h1;
			source.RaiseFire(payload, 8);
			Assert.Equal(new[] { 7 }, first);
			Assert.Equal(new[] { 7, 8 }, second);

			// Dispose unadvises every sink still connected.
			((IDisposable)events).Dispose();
			Assert.Empty(source.Sinks);
		}

		[Fact]
		public void RemovingAHandlerThatIsNotAddedIsIgnored()
		{
			var source = new EventSource();
			var attr = (ComEventInterfaceAttribute)typeof(DPDBChangeEvent_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
			var events = (DPDBChangeEvent_Event)Activator.CreateInstance(attr.EventProvider, source);
			DPDBChangeEvent_FireEventHandler h = (o, id) => { };

			events.Fire -= h;
			Assert.Empty(source.Sinks);
		}
	}
}
