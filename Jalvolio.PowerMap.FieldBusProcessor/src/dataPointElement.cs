namespace Jalvolio.PowerMap.FieldBusProcessor
{
	/// <summary>
	/// Summary description for DataPointElement.
	/// </summary>
	public class DataPointElement : IFieldBusDataPoint
	{
		/// <summary>
		/// Set to true only by callers that treat the point as an input, for example when the
		/// device reports access "ro" or "rwr"; it stays false otherwise.
		/// </summary>
		private bool isInput = false;
		
		private string name = "";
		
		/// <summary>
		/// Holds the object dictionary key the point was read from, such as an index with "sub" and
		/// a subindex appended.
		/// </summary>
		private string adress = "";

		// the internal index consist of the data info unique internal index and a internal generated special counter
		private string internalIndex = "";
		
		private string level = "";
			
		private string dataType = "";

		private string accessType = "";

		/// <summary>
		/// Stays empty unless SetNWArrayStartIndex is called; it is still written to the database
		/// as the seventh field.
		/// </summary>
		private string correspondingStartIndexNWArray = "";


		#region constructor
		public DataPointElement()
		{
		  
		}
		#endregion

		public bool IsInput
		{
			get
			{
				return isInput;
			}
			set
			{
				isInput = value;
			}
		}
			
		public string GetDataType()
		{
			return dataType;
		}	

		public  string GetName()
		{
			return name;
		}

		public string GetInternalID()
		{
			return internalIndex;	 
		}

		public string GetLevel()
		{
			return level;
		}
			
		public string GetAddress()
		{
			return adress;
		}
		
		public string GetNWArrayStartIndex()
		{
			return correspondingStartIndexNWArray;
		}	
		
		public  string GetAccessType()
		{
			return accessType;
		}

		/// <summary>
		/// Set the parameter name
		/// </summary>
		/// <param name="sName"></param>
		public void SetName(string sName )
		{
			name = sName;
		}
	
		/// <summary>
		/// Set the address within the configuration file
		/// </summary>
		public void SetAdress( string adr)
		{
			// Only emits a debug trace when a non-empty address other than "invalidIndex" is
			// overwritten by a different one; the assignment below happens in every case.
			if (adr != adress)
				if(adress != "")
					if(adress !="invalidIndex")
						System.Diagnostics.Debug.WriteLine("He," + adress);
			adress = adr;

		}

		public void SetInternalID(string id)
		{
			internalIndex = id;
		}

		public void SetLevel(string level)
		{
			this.level = level;
		}

		public void SetDatatype(string sFieldbusDataType)
		{
			dataType = sFieldbusDataType;		
		}	

		public void SetAccessType( string aT)
		{
			accessType = aT;
		}
			
		public void SetNWArrayStartIndex(string startIndex)
		{
			correspondingStartIndexNWArray = startIndex;
		}

	}
}
