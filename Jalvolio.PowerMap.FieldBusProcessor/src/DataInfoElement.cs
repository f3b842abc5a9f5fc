/*
 * Models one node in a tree of field-bus devices, holding its identity, child nodes, data points,
 * user-defined object entries and COB-ID records. The protocol string passed to the constructor
 * decides which configuration object LoadConfiguration builds on first use ("CANopen" or "EPL")
 * and then caches. Most public operations fetch that cached object and delegate to it. Events from
 * the configuration are wired to private handlers that add, rename or remove data points and
 * record COB-ID changes. Those handlers in turn raise this element's own events, passing its
 * internal index.
 */
using System;
using System.Collections;
using System.Diagnostics;

using Jalvolio.PowerMap.Device;
using Jalvolio.PowerMap.FieldBusProcessor.CANopen;
using Jalvolio.PowerMap.FieldBusProcessor.EPL;

using Jalvolio.PowerMap.FieldBusProcessor;

namespace Jalvolio.PowerMap.FieldBusProcessor
{
	public class DataInfoElement:IFieldBusDataInfo
	{
		#region attributes
		/// <summary>
		/// Stays -1 until SetInternalIndex is called; it is the prefix of every generated data
		/// point ID and the first argument of every event raised here.
		/// </summary>
		private int nInternIndex = -1;
		private int nDeviceNodeID = -1;
		
		private int nLevel;

		private bool isOpenInEditor;
		private bool isMaster;
		/// <summary>
		/// Every raise of UpdateVisibleData_event checks this flag; when false, data point list
		/// changes happen without notification.
		/// </summary>
		private bool enableUpdateVisibleData = true;//TRUE when data at all inputoutput parameter list are updated.

		/// <summary>
		/// Joined to WorkingPath by plain string concatenation, so WorkingPath must carry its own
		/// trailing separator.
		/// </summary>
		private string configurationFile = "";
		private string workingPath = "";

		/// <summary>
		/// Compared exactly against "CANopen" and "EPL"; any other value leaves configurationData
		/// null and turns most protocol branches into no-ops.
		/// </summary>
		private string sBusProtocol = "";
		private string sName = "";
		private string sDeviceDescription = "";

		private DataInfoElementList childElements;
		
		/// <summary>
		/// Several loops cast entries to DataPointElement, so items added here are expected to be
		/// of that type.
		/// </summary>
		private ArrayList dataPointElements;
		private ArrayList alUserDefObjects;
		/// <summary>
		/// Holds COBIdInformation records, maintained only by onCanConfig_changeCobIDValue.
		/// </summary>
		private ArrayList usedCobIdList;

		private dataPointElement_delegate dataPointElement_event;
		private tPDOObjectByID_delegate onRemovePDOObjectEvent;
		private tPDOObjectByID_delegate onRemoveMappedObjectFromPDOEvent;

		/// <summary>
		/// Cache of the loaded CANopenConfiguration or EplConfiguration; null means not loaded yet.
		/// </summary>
		private object configurationData;
		#endregion

		#region events

		/// <summary>
		/// Raised with nInternIndex when a data point is added by a configuration event, renamed,
		/// or removed, and only while enableUpdateVisibleData is true.
		/// </summary>
		public event dataPointElement_delegate UpdateVisibleData_event
		{
			add
			{
				dataPointElement_event =
					(dataPointElement_delegate) Delegate.Combine(dataPointElement_event, value);
			}

			remove
			{
				dataPointElement_event =
					(dataPointElement_delegate) Delegate.Remove(dataPointElement_event, value);
			}
		}
		/// <summary>
		/// Raised by onRemovePDOObject, forwarding the PDO index and rPDO flag from the CANopen
		/// configuration together with this element's internal index.
		/// </summary>
		public event tPDOObjectByID_delegate RemovePDOObject_event
		{
			add { onRemovePDOObjectEvent = (tPDOObjectByID_delegate)Delegate.Combine(onRemovePDOObjectEvent, value); }
			remove { onRemovePDOObjectEvent = (tPDOObjectByID_delegate)Delegate.Remove(onRemovePDOObjectEvent, value); }
		}
		public event tPDOObjectByID_delegate RemoveMappedObjectFromPDO_event
		{
			add { onRemoveMappedObjectFromPDOEvent = (tPDOObjectByID_delegate)Delegate.Combine(onRemoveMappedObjectFromPDOEvent, value); }
			remove { onRemoveMappedObjectFromPDOEvent = (tPDOObjectByID_delegate)Delegate.Remove(onRemoveMappedObjectFromPDOEvent, value); }
		}

		#endregion
		#region properties

		/// <summary>
		/// Returns the internal list itself, so changes made by callers affect this element.
		/// </summary>
		public ArrayList CobIdList
		{
			get { return usedCobIdList; }
		}
		public bool IsOpenInEditor
		{
			get { return isOpenInEditor;}
			set { isOpenInEditor = value;}
		}
		public string WorkingPath
		{
			get { return workingPath; }
			set { workingPath = value; }
		}
		public bool EnableUpdateVisibleData
		{
			get { return enableUpdateVisibleData; }
			set { enableUpdateVisibleData = value; }
		}
		#endregion

		#region public member functions

		/// <summary>
		/// The protocol is fixed here; the class offers no way to change it later. All collections
		/// are created up front so the methods below can use them without null checks.
		/// </summary>
		public DataInfoElement(string busProocol)
		{
			sBusProtocol = busProocol;
			childElements = new DataInfoElementList();
			dataPointElements = new ArrayList();
			alUserDefObjects = new ArrayList();
			usedCobIdList = new ArrayList();
		}
		
		/// <summary>
		/// Builds the configuration only on the first call and returns the cached object
		/// afterwards, or null for an unknown protocol. Handlers are subscribed before the file is
		/// read; CANopen gets six handlers, EPL only the data point creation handler.
		/// </summary>
		public object LoadConfiguration()
		{
			// is configuration data loadt
			if(configurationData == null)
			{
				//CANopen Configuratio laden
				if (sBusProtocol.Equals("CANopen") && this.configurationData == null)
				{
					CANopenConfiguration canConfig = new CANopenConfiguration();
					canConfig.createNetworkVariable_event += new networkVariable_delegate(onNewDataPoint);
					canConfig.removeNetworkVariable_event += new networkVariable_delegate(onRemoveDataPoint);
					canConfig.updateNetworkVariable_event += new networkVariable_delegate(onUpdateDataPoint);
					canConfig.removePDOObject_event += new tPDOObject_delegate(onRemovePDOObject);
					canConfig.changeCobIDValue_event += new changeCobId_delegate(onCanConfig_changeCobIDValue);
					canConfig.removeMapPDoObject_event += new tPDOObject_delegate(onRemoveMappedObjectFromPDO);
					// The path is read at first load, so SetConfigurationFile and WorkingPath must
					// be set before; later changes take effect only after ReloadConfiguration.
					canConfig.LoadConfiguration(WorkingPath + configurationFile);
					
					this.configurationData = canConfig;
				}

				// PowerLB Konfiguration laden
				if (sBusProtocol.Equals("EPL"))
				{
					EplConfiguration eplConfiguration = new EplConfiguration();
					eplConfiguration.createNetworkVaraiable_event += new networkVariable_delegate(onNewDataPoint);
					eplConfiguration.LoadConfiguration(WorkingPath + configurationFile);

					this.configurationData = eplConfiguration;
				}
				
			}
			
			return configurationData;
		}
		
		/// <summary>
		/// Only drops the cache; the next LoadConfiguration reads the file again into a new object
		/// with fresh subscriptions.
		/// </summary>
		public void ReloadConfiguration()
		{
			this.configurationData = null;
		}

		/// <summary>
		/// CANopen writes only when modified, and first resets the file name to the current
		/// WorkingPath-based path. EPL saves without a modification check.
		/// </summary>
		public void SaveConfiguration()
		{
			if (sBusProtocol == "CANopen")
			{
				Trace.WriteLine("DataInfoElement:SaveConfiguration (device: "+configurationFile+")");
				CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
				if(canConfig.IsModified())
				{
					canConfig.SetNewFileName(WorkingPath + configurationFile);
					canConfig.SaveConfiguration();
				}
				return;
			}

			if (sBusProtocol == "EPL")
			{
				EplConfiguration eplConfig = LoadConfiguration() as EplConfiguration;
				eplConfig.SaveConfiguration();
			}
		}
		public bool IsMaster()
		{
			return isMaster;
		}

		/// <summary>
		/// Any exception from loading or checking is swallowed and reported as not modified, as is
		/// every other protocol.
		/// </summary>
		public bool IsConfigurationModified()
		{
			// nur fr EPL und CAN
			try
			{
				if (sBusProtocol.Equals("CANopen"))
				{
					CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
					return canConfig.IsModified();
				}

				if (sBusProtocol.Equals("EPL"))
				{
					EplConfiguration eplConfig = LoadConfiguration() as EplConfiguration;
					return eplConfig.IsModified();
				}
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Uses the same routine as the configuration's COB-ID change event, so both paths update
		/// one list.
		/// </summary>
		public void ChangePDOcobID(string cobPDO, string index, string parameterName)
		{
			onCanConfig_changeCobIDValue(cobPDO, index, parameterName);
		}
		
		public string GetDeviceDescription()
		{
			return sDeviceDescription;
		}
		
		public int GetDeviceNodeID()
		{
			return nDeviceNodeID;
		}
		
		public string GetConfigurationName()
		{
			return sName;
		}
		
		public string GetConfigurationFile()
		{
			return WorkingPath + configurationFile;
		}
		
		public int GetDataPointCount()
		{
			return dataPointElements.Count;
		}

		/// <summary>
		/// Matches the internal ID string, not a list position. IDs come from GetFreeDataPointId,
		/// so the first point of element 3 is found with 3100.
		/// </summary>
		public IFieldBusDataPoint GetDataPointAt(int countIdx)
		{
			if(dataPointElements.Count == 0)
				return null;

			foreach(DataPointElement currentElem in dataPointElements)
			{
				if(currentElem.GetInternalID().Equals(countIdx.ToString()))
				{
					return currentElem;
				}
			}

			return null;
		}

		/// <summary>
		/// Positional lookup; an empty list gives null, but an index outside a non-empty list
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public IFieldBusDataPoint GetDataPointAtCount(int nCount)
		{
			if(dataPointElements.Count == 0)
				return null;
			return (IFieldBusDataPoint)dataPointElements[nCount];
		}

		public int GetDataInfoCount()
		{
			int count = 0;

			if(childElements != null)
				count =  childElements.Count;

			return count;
		}

		/// <summary>
		/// Linear search of the children by internal index; the first match wins.
		/// </summary>
		public IFieldBusDataInfo GetFieldBusDataInfoAt(int internIdx)
		{
			int nIdx = childElements.Count;
			
			for(int i=0; i<nIdx; i++)
			{
				if(childElements[i].GetInternalIndex() == internIdx)
				{
					return childElements[i];
				}
			}

			return null;
		}
		
		/// <summary>
		/// Positional; null only when there are no children, otherwise an out-of-range index
		/// throws.
		/// </summary>
		public IFieldBusDataInfo GetDataInfoAtByCountIdx(int countIndex)
		{
			if(childElements.Count == 0)
				return null;
			return childElements[countIndex];
		}
		
		public int GetInternalIndex()
		{
			return nInternIndex;
		}
		
		public int GetLevel()
		{
			return nLevel;
		}
		
		public ArrayList GetUserDefObjects()
		{
			return alUserDefObjects;
		}

		/// <summary>
		/// Exact string comparison; returns the first data point whose address matches.
		/// </summary>
		public IFieldBusDataPoint GetDataPointByAdress(string adressIndex)
		{
			foreach(IFieldBusDataPoint dataPoint in dataPointElements)
			{
				if(dataPoint.GetAddress().Equals(adressIndex))
				{
					return dataPoint;
				}
			}

			return null;
		}
		
		/// <summary>
		/// Exact, case-sensitive name comparison.
		/// </summary>
		public bool ExistNetworkVariableWithName(string nwName)
		{
			foreach(IFieldBusDataPoint dataPoint in dataPointElements)
			{
				if(dataPoint.GetName().Equals(nwName))
				{
					return true;
				}
			}

			return false;
		}

		public void SyncDeviceDataWithDcfFile()
		{
			if (sBusProtocol.Equals("CANopen"))
			{
				CANopenConfiguration canConfig=LoadConfiguration() as CANopenConfiguration;
				canConfig.SyncDeviceDataWithDcfFile();
			}
		}

		public string GetOrderCode()
		{
			if (sBusProtocol.Equals("CANopen"))
			{
				CANopenConfiguration canConfig=LoadConfiguration() as CANopenConfiguration;
				return canConfig.GetOrderCode();
			}
			else
				return "";
		}

		/// <summary>
		/// CANopen sets the node name and a file name without WorkingPath, then reads the modified
		/// flag; SaveConfiguration later resets the name with WorkingPath. EPL reads its flag
		/// before renaming. sName changes in every case.
		/// </summary>
		public void SetConfigurationName(string name)
		{
			bool isModified = false;
			switch (sBusProtocol)
			{
				case "CANopen":
					CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
					canConfig.SetNodeName(name);
					canConfig.SetNewFileName(configurationFile);
					isModified |= canConfig.IsModified();
					break;
				case "EPL":
					EplConfiguration eplConfig = LoadConfiguration() as EplConfiguration;
					isModified |= eplConfig.IsModified();
					eplConfig.SetNodeName(name);
					break;
				default: break;
			}
			
			if(isModified)
				SaveConfiguration();

			sName = name;
		}

		public void SetConfigurationFile(string filename)
		{
			configurationFile = filename;
		}

		public void setMaster(bool master)
		{
			isMaster = master;
		}
		
		public void SetLevel(int level)
		{
			nLevel = level;
		}
		
		public void SetInternalIndex(int internalID)
		{
			nInternIndex = internalID;
		}
		
		public void InsertUserDefObjects(string index)
		{
			alUserDefObjects.Add(index);
		}
		
		public void RemoveUserDefObject(string userIndex)
		{
			alUserDefObjects.Remove(userIndex);
		}
		
		public void SetDeviceDescription(string description)
		{
			sDeviceDescription = description;
		}

		/// <summary>
		/// The configuration is touched only if already loaded. For CANopen and EPL the caller's
		/// bDoSave is replaced by "was unmodified before the change". For example, an unmodified
		/// configuration is saved right after the new node ID is set. nDeviceNodeID is stored in
		/// every case.
		/// </summary>
		public void SetDeviceNodeID(int nodeID, bool bDoSave)
		{
			if(configurationData != null)
			{
				switch (sBusProtocol)
				{
						
					case "CANopen":
						CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
						bDoSave = !canConfig.IsModified();
						canConfig.SetNodeID(nodeID);
						break;
						
					case "EPL":
						IEplConfiguration eplConfig = LoadConfiguration() as IEplConfiguration;
						bDoSave = !eplConfig.IsModified();
						eplConfig.DeviceNodeID = nodeID;
						break;
						
					default:
						break;
				}

				if(bDoSave)
					SaveConfiguration();
			}

			nDeviceNodeID = nodeID;
		}

		public void SetSynchronistion(string sWindowLength, string sCyclePeriode, string sSyncManager)
		{
			bool bDoSave = true;
			
			// Makes sure the cache exists before the switch; the call below returns the same
			// object.
			LoadConfiguration();
			switch (sBusProtocol)
			{					
				case "CANopen":
					CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
					canConfig.SetSynchronisationObject(sWindowLength, sCyclePeriode, sSyncManager);
					//Sicherheitsabfrage
					bDoSave = !canConfig.IsModified();
					break;
					
				case "EPL":
					break;
						
				default:
					break;
			}

			if(bDoSave)
				SaveConfiguration();
		}

		/// <summary>
		/// Follows the same load and save steps as SetSynchronistion.
		/// </summary>
		public void RemoveSynchronistion()
		{
			bool bDoSave = true;
			LoadConfiguration();
			switch (sBusProtocol)
			{					
				case "CANopen":
					CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
					canConfig.RemoveSynchronisationObject();
					//Sicherheitsabfrage
					bDoSave = !canConfig.IsModified();
					break;
					
				case "EPL":
					break;
						
				default:
					break;
			}
			if(bDoSave)
				SaveConfiguration();
		}

		/// <summary>
		/// CANopen only. With removeFromOD, the local list is cleared only if the configuration
		/// reports success. Without it, only the local list is emptied and replaced, and the object
		/// dictionary is left untouched.
		/// </summary>
		public void ClearAllNWVars(bool removeFromOD)
		{
			if (sBusProtocol.Equals("CANopen"))
			{
				CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
		
				if(removeFromOD)
				{
					if(canConfig.ClearAllNWVars() == true)
						dataPointElements.Clear();
				}
				else
				{
					dataPointElements.Clear();
					dataPointElements = null;
					dataPointElements = new ArrayList();
				}
					
			}
		}



		/// <summary>
		/// Gives the point a fresh internal ID and registers it with bInitialize true, so no
		/// visible-data event is raised. If its address already exists, the existing entry is
		/// updated instead and this object is not stored.
		/// </summary>
		public void SetDataPointElement(IFieldBusDataPoint dataPoint, bool bWriteODEntry)
		{
			if(dataPoint == null)
			{
				return;
			}

			dataPoint.SetInternalID(GetFreeDataPointId());
			RegisterDataPoint(dataPoint,true);
		}

		public void RemoveDataPointElement(IFieldBusDataPoint dataPoint)
		{
			if(dataPoint == null)
				return;

			UnRegisterDataPointAt(dataPoint);
		}

		public void AddAllDataPointToObjectDictionary()
		{
			for (int i = 0; i < dataPointElements.Count; i++)
			{
				IFieldBusDataPoint dataPoint = (IFieldBusDataPoint)dataPointElements[i];
				if (sBusProtocol.Equals("CANopen"))
				{
					CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
					// Split takes the characters s, u and b as separators, not the substring. For
					// example, "0x2000sub1" becomes ["0x2000","","","1"], so adr[0] is the index
					// and the last element is the sub-index.
					string[] adr = dataPoint.GetAddress().Split("sub".ToCharArray());

					// The array head entry is created once per index, before any sub-entry is
					// appended to it.
					if(canConfig.ExistIndex(adr[0]) == false)
					{
						string[] mainSubElement = new string[]{adr[0],"NetVarArray","",dataPoint.GetDataType(),"0x8",dataPoint.GetAccessType(),"","","",""};
						canConfig.AppendCANopenObject(mainSubElement);
					}
					string[] subElem = new string[]{adr[0],adr[adr.Length-1],dataPoint.GetName(),"",dataPoint.GetDataType(),"0x7",dataPoint.GetAccessType(),"0x1",""};
					canConfig.AppendCANopenSubObject(subElem);
				}
			}
		}

		#endregion

		#region private member functions

		/// <summary>
		/// Builds a data point from the CANopen attributes at the given address, marks it as input
		/// for access types "ro" and "rwr", and registers it so the visible-data event fires.
		/// </summary>
		private void onNewDataPoint(string index)
		{
			CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;

			DataPointElement newDataPoint = new DataPointElement();
			newDataPoint.SetAdress(index);

			newDataPoint.SetName(canConfig.GetAttributeValue(index, "name"));
			newDataPoint.SetLevel("2");
			newDataPoint.SetInternalID(GetFreeDataPointId());

			string accessType = canConfig.GetAttributeValue(index, "AccessType");
			if(accessType == "ro" || accessType == "rwr")
				newDataPoint.IsInput = true;

			
			newDataPoint.SetAccessType(accessType);

			string[] address = newDataPoint.GetAddress().Split("sub".ToCharArray());
			newDataPoint.SetNWArrayStartIndex(canConfig.GetDynChannelStartIndex(address[0]));

			string dataType = canConfig.GetAttributeValue(index, "dataType");
			newDataPoint.SetDatatype(dataType);

			RegisterDataPoint(newDataPoint, false);
		}

		/// <summary>
		/// Removes only the first match. The break is required because removing from an ArrayList
		/// during foreach makes the next MoveNext throw InvalidOperationException.
		/// </summary>
		private void onRemoveDataPoint(string subIndex)
		{
			foreach(DataPointElement dataPoint in dataPointElements)
			{
				if(dataPoint.GetAddress().Equals(subIndex))
				{
					UnRegisterDataPointAt(dataPoint);
					break;
				}
			}
		}

		/// <summary>
		/// Only the name is refreshed from the configuration; the event fires for the first address
		/// match only.
		/// </summary>
		private void onUpdateDataPoint(string index)
		{
			foreach(DataPointElement dataPoint in dataPointElements)
			{
				if(dataPoint.GetAddress().Equals(index))
				{
					// Mappingparameter auslesen
					CANopenConfiguration canConfig = LoadConfiguration() as CANopenConfiguration;
					dataPoint.SetName(canConfig.GetAttributeValue(index, "name"));

					if(dataPointElement_event != null && enableUpdateVisibleData)
						dataPointElement_event(this.nInternIndex);

					break;
				}
			}
		}

		private void onRemovePDOObject(string index, bool rPDO)
		{
			if (onRemovePDOObjectEvent != null)
				onRemovePDOObjectEvent(this.GetInternalIndex(), index, rPDO);
		}
		
		private void onRemoveMappedObjectFromPDO(string index, bool rPDO)
		{
			if (onRemoveMappedObjectFromPDOEvent != null)
				onRemoveMappedObjectFromPDOEvent(this.GetInternalIndex(), index, rPDO);
		}
		
		/// <summary>
		/// Updates every record whose Index equals the given index, since the loop does not stop at
		/// a match. A new record owned by this element is added only when none matched.
		/// </summary>
		private void onCanConfig_changeCobIDValue(string cobId, string index, string parameterName)
		{
			bool bFound = false;

			for(int i=0; i<usedCobIdList.Count;i++)
			{
				COBIdInformation cobInfo = (COBIdInformation)usedCobIdList[i];
				if (index.Equals(cobInfo.Index))
				{
					if(!cobId.Equals(cobInfo.CobID))
						cobInfo.CobID = cobId;
					if(!parameterName.Equals(cobInfo.ParameterName))
						cobInfo.ParameterName = parameterName;

					bFound = true;
				}
			}

			if(!bFound)
			{
				COBIdInformation newCobinfo = new COBIdInformation(cobId, index, this);
				newCobinfo.ParameterName = parameterName;
				usedCobIdList.Add(newCobinfo);
			}
		}

		/// <summary>
		/// An ID is the internal index followed by 100 plus a counter, as strings. With index 3 and
		/// IDs ["3101","3100"]: the first pass matches 3100, and the counter becomes 1. The second
		/// pass matches 3101 and moves to 3102. The third pass finds no match and returns "3102".
		/// An empty list returns "3100".
		/// </summary>
		private string GetFreeDataPointId()
		{
			int iStartID = 100;
			int iCounterId = 0; // folgarten as only 16bit are avalaible, we use only 1000 ids
			string id = this.GetInternalIndex().ToString() + Convert.ToString(iStartID+iCounterId);
			
			while(iCounterId < 1000)
			{
				bool bFound = false;
				foreach(DataPointElement dataPoint in dataPointElements)
				{
					id = this.GetInternalIndex().ToString() + Convert.ToString(iStartID+iCounterId);
					if(id.Equals(dataPoint.GetInternalID()))
					{
						bFound = true;
						iCounterId++;
					}
				}

				if(bFound == false)
				{
					return id;
				}
			}

			// Reached only after 1000 collisions; returns an ID beyond the range without checking
			// it.
			return this.GetInternalIndex().ToString() + Convert.ToString(iStartID+iCounterId+1);
		}
		#endregion
		#region public utililty functions
		
		/// <summary>
		/// Contains skips an element that is already registered, so repeated calls add it once.
		/// </summary>
		public void RegisterChildElement(DataInfoElement elem)
		{
			if(!childElements.Contains(elem))
			{					
				childElements.Add(elem);
			}
		}
		
		/// <summary>
		/// Removes only the first occurrence that is the same reference.
		/// </summary>
		public void UnRegisterChildElement(DataInfoElement elem)
		{
			int nIdx = childElements.Count;
			for(int i=0; i<nIdx; i++)
			{
				if(elem == childElements[i])
				{
					childElements.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// An existing entry with the same address takes over name, data type and access type;
		/// every such entry is updated, nothing is inserted, and no event is raised. New points
		/// raise the event only when bInitialize is false.
		/// </summary>
		public void RegisterDataPoint(IFieldBusDataPoint elem, bool bInitialize)
		{
			//Check whether network variable name is existing or not
			bool bInsert = true;
			if(dataPointElements.Count == 0)
				bInsert = true;
			else
			{
				foreach(DataPointElement dataPoint in dataPointElements)
				{
					if(dataPoint.GetAddress().Equals(elem.GetAddress()))
					{
						//update exist network variable
						dataPoint.SetName(elem.GetName());
						dataPoint.SetAdress(elem.GetAddress());
						dataPoint.SetDatatype(elem.GetDataType());
						dataPoint.SetAccessType(elem.GetAccessType());
						
						bInsert = false;
					}
				}
			}
			
			if(bInsert)
			{
				dataPointElements.Add(elem);
			
				// eventaber nur wenn nicht am Schirm
				if(dataPointElement_event!= null && !bInitialize && enableUpdateVisibleData)
					dataPointElement_event(this.nInternIndex);
			}
		}

		
		/// <summary>
		/// ArrayList.Remove does nothing if the point is absent, but the event is still raised in
		/// that case.
		/// </summary>
		public void UnRegisterDataPointAt(IFieldBusDataPoint dataPoint)
		{
			dataPointElements.Remove(dataPoint);

			if(dataPointElement_event!= null && enableUpdateVisibleData)
				dataPointElement_event(this.nInternIndex);
		}

		#endregion
	}
}
