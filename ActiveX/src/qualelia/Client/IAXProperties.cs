/*
 * Declares the dual COM interface that a container uses to reach the control, covering both
 * late-bound IDispatch calls and early-bound vtable calls. The fixed Guid identifies the interface
 * to COM clients. Because a dual interface lays out its vtable in declaration order, reordering,
 * inserting or removing members changes the slots that compiled clients call.
 */
using System;
using System.Runtime.InteropServices;

namespace qualelia.Client
{
	/// <summary>
	/// The scripting surface a COM container sees on the ActiveX control: ActiveX's ComVisible
	/// members plus the control's size.
	/// </summary>
	[
	ComVisible(true),
	Guid("6E0C5F0A-2B7D-4C41-9B55-3F4A9D1C8E27"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IAXProperties
	{
		bool AutoConnect { get; set; }
		void AddSignal(string var, bool newGraph, bool newYAxis);
		void ConnectToServers();
		void DisconnectFromServers();
		bool Connected { get; }
		string ConnectionString { get; set; }
		string LayoutToLoad { get; set; }
		string LayoutToSave { get; set; }
		bool SaveOnExit { get; set; }
		bool LayoutLock { get; set; }
		bool ShowSignalTree { get; set; }
		bool ShowToolBar { get; set; }
		string DefaultMode { get; set; }
		bool KeepAlive { get; set; }
		bool InRuntimeMode { get; set; }
		bool Hidden { get; set; }
		bool TestMode { get; set; }
		bool ShowIconConnect { get; set; }
		bool ShowIconLayoutAdd { get; set; }
		bool ShowIconLayoutBox { get; set; }
		bool ShowIconLayoutRemove { get; set; }
		bool ShowIconLoad { get; set; }
		bool ShowIconPreferences { get; set; }
		bool ShowIconSave { get; set; }
		bool ShowIconStartLayout { get; set; }
		bool ShowIconStopLayout { get; set; }
		bool ShowIconViews { get; set; }
		/// <summary>
		/// Width and Height sit on the interface so that script containers can size the control
		/// without going through the Control type.
		/// </summary>
		int Width { get; set; }
		int Height { get; set; }
		void GraphSetPlay(bool play);
		bool GraphGetPlay();
		void GraphAutoScale();
		void GraphZoomOut(bool all);
		void CreateGraph(string type);
		bool ShowGraphToolBars { get; set; }
		void DeleteAllEntries();
	}
}

// Imported by ViewPluginManager.cs; holds no types.
namespace IAXProperties
{
}
