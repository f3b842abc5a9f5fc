/*
 * Copies an EPL device's configuration into the network database: network variables, transmit and
 * receive PDO mappings, PDO communication parameters, COB-IDs and commissioning data.
 * AnalyseEplConfigFile handles a newly added device, rejects an invalid description, registers the
 * node and then runs UpdateEplConfigFile, which can also be called on its own after edits. Both
 * public methods store the element and its loaded configuration in fields that the two private
 * passes read, so those passes only work once one of the public methods has set them.
 */
using System;
using System.Collections;
using System.IO;
using Jalvolio.PowerMap.FieldBusProcessor;

namespace Jalvolio.PowerMap.FieldBusProcessor.EPL
{
	/// <summary>
	/// Derives from FieldBusNetwork, yet routes its database and network calls through the separate
	/// network instance given to the constructor.
	/// </summary>
	public class EplFieldBus: FieldBusNetwork
	{
		FieldBusNetwork network;
		IFieldBusDataInfo currentDataInfoElement;
		IEplConfiguration eplConfig;

		public EplFieldBus(FieldBusNetwork network_i)
		{
			network = network_i;
		}


		#region confile changes after changes in the editor or initializing a configuration
		/// <summary>
		/// When the configuration is not a valid EDS, returns false without registering a node and
		/// removes the last entry of the network's element list, so the element for this file must
		/// be the one appended last. On success the node is named by the file name without its
		/// directory and placed at nIndex. It is then renumbered to the device node ID and filled
		/// with initCall true, after which the configuration and the network are saved in that
		/// order.
		/// </summary>
		public bool AnalyseEplConfigFile(string fileName, int nIndex, DataInfoElement dataElement)
		{
			currentDataInfoElement = dataElement;

			// LoadConfiguration must return an IEplConfiguration; otherwise the as-cast yields
			// null and the next call throws.
			eplConfig = currentDataInfoElement.LoadConfiguration() as IEplConfiguration;
			if(eplConfig.IsValidEDS()==false)
			{
				network.DataInfoElementList.RemoveAt(network.DataInfoElementList.Count - 1);
				return false;
			}

			FileInfo fileInfo = new FileInfo(dataElement.GetConfigurationFile());
			network.PMCDatabase.AppendNode(fileInfo.Name, nIndex);
			network.PMCDatabase.ChangeNodeNumber(nIndex, dataElement.GetDeviceNodeID());

			UpdateEplConfigFile(dataElement, true);
			dataElement.SaveConfiguration();
			network.PMCDatabase.SaveNetwork();
			return true;
		}



		/// <summary>
		/// Rebuilds the element's database entries from its configuration. Network variables are
		/// handled only when the device is IEC relevant, and that device becomes master when none
		/// exists yet. Old variables, transmit mappings and communication parameters are removed
		/// before the new ones are written.
		/// </summary>
		public void UpdateEplConfigFile(DataInfoElement elem, bool initCall)
		{


			currentDataInfoElement  = elem;
			eplConfig = currentDataInfoElement.LoadConfiguration() as IEplConfiguration;
            if (eplConfig.IsIECRelevant() == true)
            {
                if (network.ExistAMaster() == false)
                    network.ChangeMaster(elem.GetInternalIndex(), -1, true);

                network.RemoveAllNetworkVariables(elem.GetInternalIndex());

                int nvCount = eplConfig.GetNetworkVarCount();
                ArrayList networkVars = eplConfig.GetNetworkVars();

                for (int n = 0; n < nvCount; n++)
                {
                    DataPointElement dataPoint = new DataPointElement();

                    dataPoint.SetAdress((string)networkVars[n]);
                    dataPoint.SetName(eplConfig.GetAttributeValue((string)networkVars[n], "name"));
                    dataPoint.SetLevel("2");

                    // Internal IDs are the element's internal index followed by 100 + n as text;
                    // for example, element 3 with n = 0 gives "3100".
                    int idSuffix = 100 + n;
                    dataPoint.SetInternalID(elem.GetInternalIndex().ToString() + idSuffix.ToString());
                    String accessType = eplConfig.GetAttributeValue((string)networkVars[n], "AccessType");
                    // Only the access types "ro" and "rwr" mark the variable as input; any other
                    // value leaves IsInput at false.
                    if (accessType == "ro" || accessType == "rwr")
                        dataPoint.IsInput = true;
                    dataPoint.SetDatatype(eplConfig.GetAttributeValue((string)networkVars[n], "dataType"));
                    dataPoint.SetAccessType(eplConfig.GetAttributeValue((string)networkVars[n], "AccessType"));

                    string[] adress = dataPoint.GetAddress().Split("sub".ToCharArray());
                    elem.RegisterDataPoint(dataPoint, initCall);

                    // The seven values keep a fixed order: address, name, internal ID, data type,
                    // the input flag as "True" or "False", access type and array start index.
                    string[] values = new string[7] { dataPoint.GetAddress(), dataPoint.GetName(), dataPoint.GetInternalID(), dataPoint.GetDataType(), dataPoint.IsInput.ToString(), dataPoint.GetAccessType(), dataPoint.GetNWArrayStartIndex() };
                    network.PMCDatabase.SetNetworkVar(elem.GetInternalIndex(), values);
                }
            }

			//delete old mapped-Data
			network.RemoveAllMapTxPDO(elem.GetInternalIndex());
			network.RemoveAllComParameter(elem.GetInternalIndex());
			
			// The transmit passes run before the receive passes. The COB-ID loop below runs after
			// both, and the communication pass calls ChangePDOcobID on the current element.
			SetMappingObjectToDataBase(false);
			SetPDOCommunicationToDataBase(false);

			SetMappingObjectToDataBase(true);
			SetPDOCommunicationToDataBase(true);

            foreach (COBIdInformation cOBIdInformation in elem.CobIdList)			
				network.PMCDatabase.SetCOBIds(currentDataInfoElement.GetInternalIndex(), cOBIdInformation.CobID, cOBIdInformation.Index, cOBIdInformation.ParameterName);							

			eplConfig.SetDeviceCommisioning(
				currentDataInfoElement.GetDeviceNodeID(), 
				currentDataInfoElement.GetConfigurationName(),
				network.GetNetworkID(),
				network.GetNetworkName(),
				currentDataInfoElement.IsMaster() );
		}

		/// <summary>
		/// Walks every mapping object of the chosen direction. For each sub-entry whose value is
		/// not zero, it looks up the mapped object's name, access type and data type and stores
		/// them with SetPDOMapObject.
		/// </summary>
		private void SetMappingObjectToDataBase(bool isRxPDOMappingObjects)
		{
			ArrayList mapObjectIndices  = eplConfig.GetTxPDOMappingObjectIndices();
			if(isRxPDOMappingObjects == true)
			{
				mapObjectIndices.Clear();
				mapObjectIndices = eplConfig.GetRxPDOMappingObjectIndices();
			}

			if(mapObjectIndices != null)
			{
				for(int m = 0; m < mapObjectIndices.Count; m ++)
				{									
					// Subindex 0 doesn't need to take over into the database
					ArrayList mapEntries = eplConfig.GetSubObjectIndecesWithoutSub0(mapObjectIndices[m].ToString());
					foreach(String entry in mapEntries)
					{
						string entryValue = eplConfig.GetAttributeValue(entry, "actualValue");
						if(entryValue.Equals(""))
							entryValue = eplConfig.GetAttributeValue(entry, "DefaultValue");

						// Only the text after the last 'x' is parsed, so "0x60000108" becomes
						// "60000108"; a value without any 'x' is used whole.
						string[] objectMap = entryValue.Split('x');
						long mapEntry = Defines.ConvertToDecimal(objectMap[objectMap.Length-1]);
						if(mapEntry != 0)
						{
							string mapEntryStr = objectMap[objectMap.Length-1];							
							// Characters 0 to 3 give the index and characters 4 to 5 the
							// sub-index, with one leading zero dropped. "60000108" yields
							// "6000sub1", and a sub-index of "00" yields the plain key "6000". The
							// value needs at least six characters, or Substring throws.
							string subIndex = mapEntryStr.Substring(4,2);							
							if(subIndex.StartsWith("0"))
								subIndex = mapEntryStr.Substring(5,1);

							string mainIndex = mapEntryStr.Substring(0,4);
							if (subIndex.Equals("0") == false)
								mainIndex = mainIndex + "sub" + subIndex;

							string name			   = eplConfig.GetAttributeValue(mainIndex, "name");
							string accessType	   = eplConfig.GetAttributeValue(mainIndex, "AccessType");
							string dataType		   = eplConfig.GetAttributeValue(mainIndex, "dataType");

							string[] values = new string[4] {mainIndex, name, accessType, dataType};
							network.SetPDOMapObject(currentDataInfoElement.GetInternalIndex(), mapObjectIndices[m].ToString(), entry, values, isRxPDOMappingObjects);
						}
					}
				}
			}	
		}
			
			
		/// <summary>
		/// For each communication object of the chosen direction, reads sub-indices 1, 2, 3 and 5,
		/// falling back to DefaultValue when actualValue is empty, and passes the four values to
		/// SetPDOComParameter. The sub-index 1 value is also passed to ChangePDOcobID with its key,
		/// the object index followed by "sub1".
		/// </summary>
		private void SetPDOCommunicationToDataBase(bool isRxPDOMappingObjects)
		{
			ArrayList commObjectIndices = eplConfig.GetTxPDOCommunicationObjectIndices();
			if(isRxPDOMappingObjects == true)
			{
				commObjectIndices.Clear();
				commObjectIndices = eplConfig.GetRxPDOCommunicationObjectIndices();
			}

			if(commObjectIndices != null)
			{
                // A single array is refilled on each iteration, and the same instance is passed to
                // SetPDOComParameter every time.
                string[] parameter = new string[4];
				for(int c = 0; c < commObjectIndices.Count; c++)
				{
					String mainIndex = commObjectIndices[c] + "sub";

					//cobId		
					parameter[0] = eplConfig.GetAttributeValue(mainIndex + "1", "actualValue");
					if(parameter[0].Equals(""))
						parameter[0] = eplConfig.GetAttributeValue(mainIndex + "1", "DefaultValue");
					String parameterName = eplConfig.GetAttributeValue((string)commObjectIndices[c], "ParameterName");

					currentDataInfoElement.ChangePDOcobID(parameter[0],mainIndex + "1", parameterName);
					
					//transmissiontype	
					parameter[1] = eplConfig.GetAttributeValue(mainIndex + "2", "actualValue");
					if(parameter[1].Equals(""))
						parameter[1] = eplConfig.GetAttributeValue(mainIndex + "2", "DefaultValue");

					//event timer
					parameter[2] = eplConfig.GetAttributeValue(mainIndex + "3", "actualValue");
					if(parameter[2].Equals(""))
						parameter[2] = eplConfig.GetAttributeValue(mainIndex + "3", "DefaultValue");
					
					//InhibitTimer
					parameter[3] = eplConfig.GetAttributeValue(mainIndex + "5", "actualValue");
					if(parameter[3].Equals(""))
						parameter[3] = eplConfig.GetAttributeValue(mainIndex + "5", "DefaultValue");			

					network.SetPDOComParameter(currentDataInfoElement.GetInternalIndex(), (string)commObjectIndices[c], parameter);
				}
			}
		}

		#endregion
	}
}
