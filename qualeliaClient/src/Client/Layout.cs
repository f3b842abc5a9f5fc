/*
 * Layout stores one named screen arrangement as a cached XML string holding the main form's dock
 * manager configuration followed by its recorder control state. SaveLayout takes a snapshot of the
 * live form into that cache, ApplyLayout replays the cache into the form, and SaveToFile copies
 * the cache verbatim into a larger document. LayoutCollection owns the layouts and tracks the
 * current one and the selected index. It reads and writes a Layouts file whose Layout elements are
 * followed by a SelectedLayout element. On load, clear, add, remove and server connect it adds or
 * removes channel references in the form's data store.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Collections;
using System.IO;
using qualelia.Utility;
using qualelia.Logging;

namespace qualelia.Client
{
	public class Layout
	{
		/// <summary>
		/// Written as the Version attribute of every layout that SaveLayoutToXml produces.
		/// </summary>
		public static int CurrentVersion = 1;
		private string name;
		private Mainfrm frm;
		private int version;

		//cached xml string of recorder
		private string _cachedLayout;
		/// <summary>
		/// An empty string means no snapshot has been taken yet; SaveToFile and ApplyLayout both
		/// test for it.
		/// </summary>
		public string CachedLayout
		{ 
			get { return _cachedLayout; }
			set { _cachedLayout = value; }
		}

		public Layout(string name, Mainfrm frm)
		{
			this.name = name;
			this.CachedLayout = "";
			this.frm = frm;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

        public void SaveToFile(XmlTextWriter xmlOut)
        {
            // With no snapshot yet, one is first taken from the form's current state, so the
            // element written is never empty.
            if (CachedLayout == "")
                SaveLayout();

            // WriteRaw inserts the cached text unescaped, so the cache must already be one
            // complete Layout element.
            xmlOut.WriteRaw(CachedLayout);
        }

		public void SaveLayout()
		{
            StringBuilder sb = new StringBuilder(8192);
            System.IO.StringWriter strWriter = new System.IO.StringWriter(sb);
            XmlTextWriter xmlOut = new XmlTextWriter(strWriter);
            xmlOut.Formatting = System.Xml.Formatting.Indented;
            SaveLayoutToXml(xmlOut);
            // Close flushes the writer into sb; reading sb before this could miss buffered output.
            xmlOut.Close();

            CachedLayout = sb.ToString();
		}

		protected void SaveLayoutToXml(XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("Layout");
			xmlOut.WriteAttributeString("Name", name);
			xmlOut.WriteAttributeString("Version", XmlConvert.ToString(Layout.CurrentVersion));
			// ApplyLayout reads the dock configuration first and the recorder part second, so
			// these two calls must keep this order.
			frm.DockManager.SaveConfigToXml(xmlOut);
			frm.RecorderControl.SaveLayout(xmlOut);
			xmlOut.WriteEndElement();
		}

		public bool LoadLayout(XmlTextReader xmlIn, List<string> channelList)
		{
			// A false return tells LayoutCollection.LoadFromFile that the run of Layout elements
			// has ended.
			if (xmlIn.Name != "Layout")
				return false;
			//load Name and Version
			name = "Layout 1";
			version = 1;
			// The defaults above apply only when the element has no attributes at all.
			if (xmlIn.AttributeCount > 0)
				name = xmlIn.GetAttribute("Name");
			if (xmlIn.AttributeCount > 0)
				version = XmlConvert.ToInt32(xmlIn.GetAttribute("Version"));

            // ReadOuterXml captures the whole element with its children and moves the reader past
            // it, so the next LoadLayout call sees the following sibling.
            CachedLayout = xmlIn.ReadOuterXml();
            GetChannels(channelList);
			return true;
		}

		public void ApplyLayout()
		{
			if (CachedLayout == "" || frm == null)
				return;
			try
			{
				// Recorders are stopped before reconfiguring, and the finally block restarts the
				// timer even when loading fails.
				frm.RecorderControl.StopRecorders();

				// The string is parsed as an element fragment, and the null resolver stops
				// external entities from being fetched.
				XmlParserContext cxt = new XmlParserContext(null, null, "", XmlSpace.None, Encoding.UTF8);
				XmlTextReader xmlIn = new XmlTextReader(CachedLayout, XmlNodeType.Element, cxt);
				xmlIn.XmlResolver = null;
				xmlIn.WhitespaceHandling = WhitespaceHandling.None;
				// MoveToContent lands on Layout, and Read steps into its first child, the dock
				// configuration written first by SaveLayoutToXml.
				xmlIn.MoveToContent();
                xmlIn.Read();

				frm.DockManager.LoadConfigFromXml(xmlIn);
				xmlIn.Read();
				frm.RecorderControl.LoadLayout(xmlIn);
			}
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller sees no failure.
                qualeliaLogger.Log(Level.Exception, ex);
            }
			finally
			{
				frm.RecorderControl.StartTimer();
			}
		}

        public void GetChannels(List<string> channels)
        {
            if (CachedLayout == null || CachedLayout == String.Empty)
                return;
            System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
            xd.XmlResolver = null;
            // The cached text is parsed again in full; malformed cache text makes LoadXml throw.
            xd.LoadXml(CachedLayout);
            // The list is appended to and never cleared here, so callers can gather channels
            // across several layouts.
            View.ViewPluginManager.Instance.GetAllChannels(xd, channels);
        }


		public override string ToString()
		{
			return Name;
		}

	}

	//layoutCollection can have at least one layout...
	public class LayoutCollection
	{
		private ArrayList layouts;
		internal Mainfrm frm;
		/// <summary>
		/// The layout whose state is currently live in the form; the CurrentLayout setter saves it
		/// before switching away.
		/// </summary>
		private Layout currentLayout; //current selected layout

		/// <summary>
		/// Written to the file as SelectedLayout; -1 means none.
		/// </summary>
		private int selectedLayoutIndex;//last selected layout before the save!	


		public LayoutCollection(Mainfrm frm)
		{
			layouts = new ArrayList();
			currentLayout = null;
			this.selectedLayoutIndex = -1;
			this.frm = frm;
		}

		/// <summary>
		/// Picks the first free name of the form "layout N" from 1 upward; with "layout 1" and
		/// "layout 3" present the result is "layout 2". CurrentLayout is left unchanged.
		/// </summary>
		public Layout AddLayout()
		{
			//create new layout, add it and make it the currentlayout
			string baseName = "layout ";
			string Name;

			bool found;
			int i = 1;
			do
			{
				found = false;
				Name = baseName + i.ToString();
				foreach (Layout l in layouts)
					if (l.Name == Name)
					{
						found = true;
						break;
					}
				i++;
			}
			while (found);

			Layout newLayout = new Layout(Name, frm);
			layouts.Add(newLayout);

			if (currentLayout != null)
			{
				// When a layout is already live, the recorder's current channels gain another
				// reference in the data store.
				string[] curChannels = frm.RecorderControl.GetCurrentChannels();
				frm.dataStore.AddReferences(curChannels);
			}
			return newLayout;
		}

		public bool RemoveCurrentLayout()
		{
			//refuse to remove if only 1 layout
			if (currentLayout == null || layouts.Count == 1)
				return false;

			layouts.Remove(currentLayout);
			string[] channels = frm.RecorderControl.GetCurrentChannels();
			frm.dataStore.RemoveReferences(channels);
			// Nulling first makes the setter below skip saving the removed layout; it then applies
			// the first remaining layout.
			currentLayout = null;
			CurrentLayout = (Layout)layouts[0];
			return true;
		}

		public void SaveToFile(string fileName)
		{
			// Takes a snapshot of the live form so that unsaved changes reach the file.
			if (currentLayout != null) //last save currentlayout
				currentLayout.SaveLayout();

			XmlTextWriter xmlOut = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
			xmlOut.Formatting = System.Xml.Formatting.Indented;
			xmlOut.WriteStartDocument();
			xmlOut.WriteStartElement("Layouts");

			foreach (Layout l in layouts)
				l.SaveToFile(xmlOut);
			
			// Written after all layouts, which is where LoadFromFile looks for it.
			xmlOut.WriteElementString("SelectedLayout", this.selectedLayoutIndex.ToString());
			xmlOut.WriteEndElement();
			xmlOut.WriteEndDocument();
			xmlOut.Close();
		}

		public void Clear()
		{
			// The snapshot refreshes the current layout's channel list before every layout's
			// references are released.
			if (currentLayout != null) //last save currentlayout
				currentLayout.SaveLayout();

			List<string> channels = new List<string>();
			foreach (Layout l in layouts)
				l.GetChannels(channels);

			if (channels.Count > 0)
				frm.dataStore.RemoveReferences(channels.ToArray());

			layouts.Clear();
			currentLayout = null;
			selectedLayoutIndex = -1;
		}

		public void LoadFromFile(string fileName)
		{
			Clear();
			// An empty or missing path leaves one fresh default layout at index 0.
			if ((fileName == null) || (fileName == "") || !System.IO.File.Exists(fileName))
			{
				this.AddLayout();
				selectedLayoutIndex = 0;
				return;
			}
			System.IO.Stream strm = System.IO.File.Open(fileName,
					System.IO.FileMode.Open,
					System.IO.FileAccess.Read,
					System.IO.FileShare.Read);
			XmlTextReader xmlIn = new XmlTextReader(strm);
            xmlIn.XmlResolver = null;
            xmlIn.WhitespaceHandling = WhitespaceHandling.None;
            xmlIn.MoveToContent();
            // The root may be Layouts, in which case the reader steps to its first child, or a
            // single bare Layout element; anything else throws after Clear has already run.
            if (xmlIn.Name == "Layouts")
                xmlIn.Read();
            else if (xmlIn.Name != "Layout")
                throw new ArgumentException("Expected Layouts node");

            List<string> channels = new List<string>();
			try
			{
				// Loops until LoadLayout meets a non-Layout node such as SelectedLayout; layouts
				// read before a logged exception are kept.
				Layout newLayout = new Layout("temp", frm);
				while (newLayout.LoadLayout(xmlIn, channels))
				{
					layouts.Add(newLayout);
					newLayout = new Layout("temp", frm);
				};
			}
			catch (Exception ex)
			{
                qualeliaLogger.Log(Logging.Level.Exception, ex);
			}
			//read last layout info
			if (xmlIn.Name == "SelectedLayout")
				selectedLayoutIndex = Int32.Parse(xmlIn.ReadElementString("SelectedLayout"));
			else
				selectedLayoutIndex = 0;

			//initially, print first layout
			if(selectedLayoutIndex >= 0 && layouts.Count > selectedLayoutIndex)
				currentLayout = (Layout)layouts[selectedLayoutIndex];

			xmlIn.Close();
			strm.Close();

            // References for all loaded layouts are added in one call, after the file is closed.
            if (channels.Count > 0)
                frm.dataStore.AddReferences(channels.ToArray());
		}

		/// <summary>
		/// Applies the first layout with that name without changing currentLayout or
		/// selectedLayoutIndex.
		/// </summary>
		public void ApplyLayout(string name)
		{
			foreach (Layout l in layouts)
				if (l.Name == name)
				{
					l.ApplyLayout();
					break;
				}
		}

		/// <summary>
		/// Exposes the live ArrayList; changes made through it skip the channel reference
		/// bookkeeping.
		/// </summary>
		public ArrayList List
		{
			get { return layouts; }
		}

		public Layout CurrentLayout
		{
			get { return currentLayout; }
			set
			{
				// Ignores a null value and reselection of the same layout; otherwise it saves the
				// outgoing layout, applies the new one and records its index (-1 if it is not in
				// the list).
				if ((currentLayout == value) || (value == null))
					return;

				if (currentLayout != null)
					currentLayout.SaveLayout();

				currentLayout = value;
				currentLayout.ApplyLayout();
				selectedLayoutIndex = layouts.IndexOf(currentLayout);
			}

		}

		public Layout GetSelectedLayout()
		{
			// Clamps the index into range: 5 with 3 layouts becomes 2, and -1 becomes 0. On an
			// empty list the index becomes 0 and the indexer throws.
			selectedLayoutIndex = Math.Max(0,Math.Min(selectedLayoutIndex,layouts.Count-1));
			return (Layout)layouts[selectedLayoutIndex];
		}

		public Layout GetLayout(string name)
		{
			foreach (Layout l in layouts)
				if (l.Name == name)
					return l;

			// Returns null when no layout has that name.
			return null;
			
		}

		/// <summary>
		/// Re-adds references for every layout's channels, then reapplies the current layout to the
		/// form.
		/// </summary>
		public void OnConnectToServer()
		{
			if (currentLayout != null) //last save currentlayout
				currentLayout.SaveLayout();

			List<string> channels = new List<string>();
			foreach (Layout l in layouts)
				l.GetChannels(channels);

			if (channels.Count > 0)
				frm.dataStore.AddReferences(channels.ToArray());

			if (currentLayout != null)
				currentLayout.ApplyLayout();
		}

	}
}
