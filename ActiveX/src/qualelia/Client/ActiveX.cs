/*
 * Wraps the inner Mainfrm form in a borderless child form so COM containers can host it as a
 * control and drive it through IAXProperties. Almost every interface member forwards straight to
 * frm. The constructor creates frm and docks it, the visibility and move overrides keep it aligned
 * with this form, and Dispose or OnHandleDestroyed closes it and sets frm to null. The COM
 * register and unregister functions add and remove the registry entries a container needs to find
 * and host the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using qualelia.Logging;
using System.Xml;

namespace qualelia.Client
{
	/// <summary>
	/// With ClassInterfaceType.None, COM clients see only the IAXProperties default interface and
	/// no generated class interface; the Guid becomes the CLSID key that RegisterClass and
	/// UnregisterClass edit.
	/// </summary>
	[
	ComVisible(true),
	Guid("2DA42121-9684-4b77-8710-F02250D79D5E"),
	ProgId("qualeliaLab"),
	ClassInterface(ClassInterfaceType.None),
	ComDefaultInterface(typeof(IAXProperties))
	]
	public sealed class ActiveX : System.Windows.Forms.Form, IAXProperties
	{
		#region Private Variables...
		/// <summary>
		/// Inner form owned by this control; it is non-null from the constructor until
		/// Dispose(false) or OnHandleDestroyed closes it, disposes it and sets it back to null.
		/// </summary>
		private Mainfrm frm;
		#endregion

		#region Interface methods...
		/// <summary>
		/// This member and the other forwarding members below read frm with no null check, so they
		/// expect calls only between construction and teardown.
		/// </summary>
		[ComVisible(true)]
		public bool AutoConnect
		{ 
			get { return frm.AutoConnect; }
			set { frm.AutoConnect = value; }
		}
		[ComVisible(true)]
		public void AddSignal( string var, bool newGraph, bool newYAxis )
		{
			frm.AddSignal(var,newGraph,newYAxis);
		}
		[ComVisible(true)]
		public void ConnectToServers()
		{
			frm.ConnectToServers();
		}
		[ComVisible(true)]
		public void DisconnectFromServers()
		{
			frm.DisconnectFromServers();
		}
		[ComVisible(true)]
		public bool Connected
		{
			get { return frm.Connected; }
		}
		[ComVisible(true)]
		public string ConnectionString
		{ 
			get { return frm.ConnectionString; }
			set { frm.ConnectionString = value; }
		}
		[ComVisible(true)]
		public string LayoutToLoad
		{
			get { return frm.LayoutToLoad; }
			set { frm.LayoutToLoad = value; }
		}
		[ComVisible(true)]
		public string LayoutToSave
		{
			get { return frm.LayoutToSave; }
			set { frm.LayoutToSave = value; }
		}
		[ComVisible(true)]
		public bool SaveOnExit
		{ 
			get { return frm.SaveOnExit; }
			set { frm.SaveOnExit = value; }
		}
		[ComVisible(true)]
		public bool LayoutLock
		{
			get { return frm.LayoutLock; }
			set { frm.LayoutLock = value; }
		}
		[ComVisible(true)]
		public bool ShowSignalTree
		{ 
			get { return frm.ShowSignalTree; }
			set { frm.ShowSignalTree = value; }
		}
		[ComVisible(true)]
		public bool ShowToolBar
		{ 
			get { return frm.ShowToolBar; }
			set { frm.ShowToolBar = value; }
		}
		[ComVisible(true)]
		public string DefaultMode
		{
			get { return frm.DefaultMode; }
			set { frm.DefaultMode = value; }
		}
		[ComVisible(true)]
		public bool KeepAlive
		{
			get { return frm.KeepAlive; }
			set { frm.KeepAlive = value; }
		}
		[ComVisible(true)]
		public bool InRuntimeMode
		{
			get { return frm.InRuntimeMode; }
			set { frm.InRuntimeMode = value; }
		}
		[ComVisible(true)]
		public bool Hidden
		{
			get { return frm.Hidden; }
			set { frm.Hidden = value; }
		}
		[ComVisible(true)]
		public bool TestMode
		{
			get { return frm.TestMode; }
			set { frm.TestMode = value; }
		}
		[ComVisible(true)]
		public bool ShowIconConnect
		{
			get { return frm.ShowIconConnect; }
			set { frm.ShowIconConnect = value; }
		}
		[ComVisible(true)]
		public bool ShowIconLayoutAdd
		{
			get { return frm.ShowIconLayoutAdd; }
			set { frm.ShowIconLayoutAdd = value; }
		}
		[ComVisible(true)]
		public bool ShowIconLayoutBox
		{
			get { return frm.ShowIconLayoutBox; }
			set { frm.ShowIconLayoutBox = value; }
		}
		[ComVisible(true)]
		public bool ShowIconLayoutRemove
		{
			get { return frm.ShowIconLayoutRemove; }
			set { frm.ShowIconLayoutRemove = value; }
		}
		[ComVisible(true)]
		public bool ShowIconLoad
		{
			get { return frm.ShowIconLoad; }
			set { frm.ShowIconLoad = value; }
		}
		[ComVisible(true)]
		public bool ShowIconPreferences
		{
			get { return frm.ShowIconPreferences; }
			set { frm.ShowIconPreferences = value; }
		}
		[ComVisible(true)]
		public bool ShowIconSave
		{
			get { return frm.ShowIconSave; }
			set { frm.ShowIconSave = value; }
		}
		[ComVisible(true)]
		public bool ShowIconStartLayout
		{
			get { return frm.ShowIconStartLayout; }
			set { frm.ShowIconStartLayout = value; }
		}
		[ComVisible(true)]
		public bool ShowIconStopLayout
		{
			get { return frm.ShowIconStopLayout; }
			set { frm.ShowIconStopLayout = value; }
		}
		[ComVisible(true)]
		public bool ShowIconViews
		{
			get { return frm.ShowIconViews; }
			set { frm.ShowIconViews = value; }
		}
		/// <summary>
		/// Marked invisible to COM, so only .NET callers can reach it even though it is public.
		/// </summary>
		[ComVisible(false)]
		public bool ShowWindowFrame
		{
			get { return frm.ShowWindowFrame; }
			set { frm.ShowWindowFrame = value; }
		}
		/// <summary>
		/// Explicit interface implementation that maps the COM Width to this form's own size rather
		/// than frm; frm follows because it is docked with Fill.
		/// </summary>
		[ComVisible(true)]
		int IAXProperties.Width
		{
			get { return this.Width; }
			set { this.Width = value; }
		}
		[ComVisible(true)]
		int IAXProperties.Height
		{
			get { return this.Height; }
			set { this.Height = value; }
		}
		/// <summary>
		/// Hidden from COM because its parameter is a .NET XmlTextWriter; LoadLayout below is
		/// hidden for the same reason.
		/// </summary>
		[ComVisible(false)]
		public void SaveLayout(System.Xml.XmlTextWriter xmlOut)
		{
			frm.SaveLayout(xmlOut);
		}
		[ComVisible(false)]
		public void LoadLayout(System.Xml.XmlTextReader xmlIn)
		{
			frm.LoadLayout(xmlIn);
		}
		[ComVisible(true)]
		public void GraphSetPlay(bool play)
		{
			frm.GraphSetPlay(play);
		}
		[ComVisible(true)]
		public bool GraphGetPlay()
		{
			return frm.GraphGetPlay();
		}
		[ComVisible(true)]
		public void GraphAutoScale()
		{
			frm.GraphAutoScale();
		}
		[ComVisible(true)]
		public void GraphZoomOut(bool all)
		{
			frm.GraphZoomOut(all);
		}
		[ComVisible(true)]
		public void CreateGraph(string type)
		{
			frm.CreateGraph(type);
		}
		[ComVisible(true)]
		public bool ShowGraphToolBars
		{
			get { return frm.ShowGraphToolBars; }
			set { frm.ShowGraphToolBars = value; }
		}
		[ComVisible(true)]
		public void DeleteAllEntries()
		{
			frm.DeleteAllEntries();
		}
		#endregion

		#region COM Registration Functions...
		/// <summary>
		/// Deletes the whole CLSID\{guid} key, so the subkeys RegisterClass added are removed along
		/// with the standard COM entries.
		/// </summary>
		[ComUnregisterFunction]
		private static void UnregisterClass(Type tpData)
		{
			if (tpData == null)
				return;

			// The "B" format yields the GUID in braces, which matches how CLSID key names are
			// written.
			System.Text.StringBuilder sbKey = new System.Text.StringBuilder("CLSID\\" + tpData.GUID.ToString("B"));

			Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(sbKey.ToString());
		}

		/// <summary>
		/// Called during COM registration once the standard CLSID and InprocServer32 keys exist; it
		/// opens that key and adds the Control, MiscStatus, TypeLib and Version subkeys plus a
		/// versioned InprocServer32 entry.
		/// </summary>
		[ComRegisterFunction]
		private static void RegisterClass(Type tpData)
		{
			if (tpData == null)
				return;
			
			string strBaseKey = "CLSID\\";
			System.Text.StringBuilder sbKey = new System.Text.StringBuilder(strBaseKey + tpData.GUID.ToString("B"));

			//Open registry folder created by COM automatically...
			Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sbKey.ToString(), true);

			//Create new folder called 'Control' below the new folder...
			Microsoft.Win32.RegistryKey regKeyCtrl = regKey.CreateSubKey("Control");
			// Each subkey is closed as soon as it has been written; only regKey stays open until
			// the end.
			regKeyCtrl.Close();

			//Open 'InprocServer32' folder below the ClassID folder...
			//... and set the location where the control resides in the 'CodeBase' key...
			Microsoft.Win32.RegistryKey regKeyInProcSrvr = 
				regKey.OpenSubKey("InprocServer32", true);

			// CodeBase records the assembly's file location so the control can be loaded from
			// where it sits rather than only by name.
			regKeyInProcSrvr.SetValue("CodeBase",
				System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
			regKeyInProcSrvr.Close();

			//Create new folder called 'MiscStatus' below the ClassID folder...
			//... and insert the OLE misc status value...
			Microsoft.Win32.RegistryKey regKeyMiscStatus =
				regKey.CreateSubKey("MiscStatus");

			// The value is written as the default (unnamed) value of MiscStatus, as a string
			// rather than a DWORD.
			regKeyMiscStatus.SetValue("", "131457");
			regKeyMiscStatus.Close();

			//Get the type library ID of the assembly...
			Guid GUID_Lib = System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(tpData.Assembly);

			//Folder used by container control to host the control...
			Microsoft.Win32.RegistryKey regKeyTypeLib = regKey.CreateSubKey("TypeLib");
		
			//Assign to 'Type Lib' folder which appears after you register the control...
			regKeyTypeLib.SetValue("", GUID_Lib.ToString("B"));

			regKeyTypeLib.Close();
			//Get current version of control...
			Version ver = tpData.Assembly.GetName().Version;

			//Attach a version number with the control, this is required for the container...
			Microsoft.Win32.RegistryKey regKeyVersion = 
				regKey.CreateSubKey("Version");

			// Major.Minor is formatted first, for example 0.5 gives "0.5".
			string strVersion = string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0}.{1}",
				ver.Major, ver.Minor);

			// Any major version above zero overrides that, so 2.3 is registered as "1.0"; only 0.x
			// versions keep their real numbers.
			if (ver.Major > 0)
				strVersion = "1.0";

			regKeyVersion.SetValue("", strVersion);
			regKeyVersion.Close();

			//Create folder below the original InprocServer32 where the version number is required...
			Microsoft.Win32.RegistryKey regKeyInProcSrvrVer = 
				regKey.OpenSubKey("InprocServer32", true).CreateSubKey(tpData.Assembly.GetName().Version.ToString());

			//Required to locate the dll for that specific version...
			regKeyInProcSrvrVer.SetValue("CodeBase", 
				System.Reflection.Assembly.GetExecutingAssembly().CodeBase);

			regKeyInProcSrvrVer.Close();

			// The parent key is closed last because every subkey above was opened or created
			// through it.
			regKey.Close();
		}
		#endregion

		/// <summary>
		/// TopLevel false lets the form be parented inside a container window; without it the form
		/// could not be embedded as a child.
		/// </summary>
		public ActiveX()
		{
			this.ShowInTaskbar = false;
			this.TopLevel = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ControlBox = false;
			this.Size = new System.Drawing.Size(300, 300);
			this.AllowDrop = false;
			this.Show();
			// frm is added to Controls, so later Controls-based disposal also reaches it, and it
			// is docked to Fill with its size copied explicitly so it matches before the first
			// layout pass.
			frm = new Mainfrm(true, null);
			this.Controls.Add(frm);
			frm.Dock = System.Windows.Forms.DockStyle.Fill;
			frm.Width = this.Width;
			frm.Height = this.Height;
			frm.Update();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing false is the finalizer path, where child controls are not disposed for us,
			// so frm is closed and released here by hand; on the disposing true path base.Dispose
			// disposes frm as a child control.
			if (disposing == false)
			{//COM object destroyed! if object's Destructor is called
				//close application
                if (frm != null)
                {
                    qualeliaLogger.Log(Level.Info, global::ActiveX.Properties.Resources.ActiveXControlTerminated);
                    frm.Close();
                    frm.Dispose();
                    frm = null;
                }
                // Collection runs here and again after base.Dispose, so the finalizer path
                // collects twice.
                System.GC.Collect();
            }
			base.Dispose( disposing );
            System.GC.Collect();
        }

		/// <summary>
		/// A host can destroy the window without disposing the object, so frm is torn down here as
		/// well; the null check keeps a later Dispose from closing it a second time.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			//object destroyed too
			if (frm != null)
			{
                qualeliaLogger.Log(Level.Info, global::ActiveX.Properties.Resources.ActiveXControlTerminated);
                frm.Close();
                frm.Dispose();
                frm = null;
			}
            System.GC.Collect();
            base.OnHandleDestroyed(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
            // After teardown there is nothing to synchronise, and the base handler is skipped too.
            if (frm == null)
                return;
            
			// frm is shown or hidden only when its state differs from this form's, and the base
			// call, which raises VisibleChanged, happens only in that case.
			if (this.Visible != frm.Visible)
			{
				if (this.Visible)
				{
					frm.Show();
				}
				else
				{
					frm.Hide();
				}
				base.OnVisibleChanged(e);
			}
		}
        
		/// <summary>
		/// Whatever position the container gives this form, frm is put back at the origin of its
		/// client area.
		/// </summary>
		protected override void OnMove(EventArgs e)
		{
			base.OnMove (e);
			if (frm != null)
                frm.Location = new Point(0, 0);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveX));
            this.SuspendLayout();
			// 
			// ActiveX
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "ActiveX";
            this.ResumeLayout(false);
		}
		#endregion
	}
}
