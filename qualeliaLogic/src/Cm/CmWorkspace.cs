/*
 * Serializable workspace record that pairs a name with a project collection; the named constructor
 * chains to the parameterless one, so both start with an empty collection.
 */
using System;

namespace qualelia.qualeliaLogic.Cm {
	/// <summary>
	/// Represents one Logic Workspace
	/// </summary>
	[Serializable()]	
	public class CmWorkspace : LogicDbObject {
		private string sName;
		private Cm.Collections.CmProjectCollection pcProjects;

		public CmWorkspace() {
			pcProjects = new Cm.Collections.CmProjectCollection();
		}

		public CmWorkspace(string sName) : this() {
			this.Name = sName;
		}

		public string Name {
			get { return sName;  }
			set { sName = value; }
		}

		public Cm.Collections.CmProjectCollection Projects {
			get { return pcProjects; }
			set { pcProjects = value; }
		}
	}
}
