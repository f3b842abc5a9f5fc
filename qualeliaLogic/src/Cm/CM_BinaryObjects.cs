using System;

using qualelia.qualeliaLogic.IEC.Collections;

namespace qualelia.qualeliaLogic.Cm
{
	/// <summary>
	/// Base class for all database objects.
	/// </summary>
	[Serializable]
	public abstract class LogicDbObject
	{		
		private string sDescription;
		/// <summary>
		/// Description of the data base object.
		/// </summary>
		public string Description
		{
			get { return sDescription; }
			set { sDescription = value; }
		}
		
		/// <summary>
		/// Left unset, the DateTime fields hold DateTime.MinValue rather than null, so an unset
		/// date cannot be told apart from that value.
		/// </summary>
		private DateTime sDateCreated;
		/// <summary>
		/// Creation date/time for the object.
		/// </summary>
		public DateTime DateCreated
		{
			get { return sDateCreated; }
			set { sDateCreated = value; }
		}

		private string sWsIdCreated;
		/// <summary>
		/// Identification of the creation workstation.
		/// </summary>
		public string WsIdCreated
		{
			get { return sWsIdCreated; }
			set { sWsIdCreated = value; }
		}

		private DateTime sDateModified;
		/// <summary>
		/// Last modified date/time for the object.
		/// </summary>
		public DateTime DateModified
		{
			get { return sDateModified; }
			set { sDateModified = value; }
		}

		private string sWsIdModified;
		/// <summary>
		/// Identification of the last modified workstation.
		/// </summary>
		public string WsIdModified
		{
			get { return sWsIdModified; }
			set { sWsIdModified = value; }
		}
		
		/// <summary>
		/// Starts at -1 so an object that has not yet been assigned a server identifier can be told
		/// apart from a stored one.
		/// </summary>
		private int iId = -1;
		/// <summary>
		/// Server wide unique identification.
		/// </summary>
		public int Id
		{
			get { return iId; }
			set { iId = value; }
		}

		private DateTime sDateLocked;
		/// <summary>
		/// Locked on date/time of the object.
		/// </summary>
		public DateTime DateLocked
		{
			get { return sDateLocked; }
			set { sDateLocked = value; }
		}

		private string sWsIdLocked;
		/// <summary>
		/// Identification of the last locked workstation.
		/// </summary>
		public string WsIdLocked
		{
			get { return sWsIdLocked; }
			set { sWsIdLocked = value; }
		}

		/// <summary>
		/// Holds the array reference as given, without copying, so a caller that changes the array
		/// also changes this object's row version.
		/// </summary>
		private byte[] sRowVer;
		/// <summary>
		/// Row version identifier of the last server modification of the object.
		/// </summary>
		public byte[] RowVer
		{
			get { return sRowVer; }
			set { sRowVer = value; }
		}
	}
	
	/// <summary>
	/// Object that represents a project in the database.
	/// </summary>
	[Serializable]
	public class CmProject : LogicDbObject
	{
		
		private string sProjName;
		/// <summary>
		/// The name of the project.
		/// </summary>
		public string Name
		{
			get { return sProjName; }
			set { sProjName = value; }
		}

		private IecDataTypeCollection dtcDataTypes;
		/// <summary>
		/// Holds a copy of all data types used by the project including the predefined structures.
		/// </summary>
		public IecDataTypeCollection IecDataTypeCollection
		{
			get { return dtcDataTypes; }
			set { dtcDataTypes = value; }
		}


		/// <summary>
		/// constructor
		/// </summary>
		public CmProject() : base()
		{
			// Creates an empty collection so a new project never starts with a null data type
			// collection; the setter can still replace it with null.
			dtcDataTypes = new IecDataTypeCollection();
		}
		
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="sName">Name of the project in the database.</param>
		public CmProject(string sName) : this()
		{
			// Chains to the parameterless constructor first so the data type collection exists
			// before the name is stored.
			sProjName = sName;
		}

	}
}
