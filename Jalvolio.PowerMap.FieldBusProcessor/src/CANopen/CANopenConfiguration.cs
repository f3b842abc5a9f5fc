using System;
using System.Collections;
using System.Diagnostics;
using Jalvolio.PowerMap.Device;
using Jalvolio.PowerMap.FieldBusProcessor;
using Jalvolio.PowerMap.FieldBusProcessor.CANopen;


namespace Jalvolio.PowerMap.FieldBusProcessor.CANopen
{
    /// <summary>
    /// This class retrieves all data by reading from the imported CANopen device file
    /// and comfortably serializing it into a class.
    /// </summary>
    public class CANopenConfiguration : ICANopenConfiguration
    {
        #region Event defintions
        public event networkVariable_delegate createNetworkVariable_event;
        public event networkVariable_delegate removeNetworkVariable_event;
        public event networkVariable_delegate updateNetworkVariable_event;
        public event tPDOObject_delegate addMapPD0Object_event;
        public event tPDOObject_delegate removeMapPDoObject_event;
        public event tPDOObject_delegate removePDOObject_event;
        public event changeCobId_delegate changeCobIDValue_event;
        public event UpdateView_delegate updateView_event;
        #endregion

        //the exported device that contains all data
        CANopenDeviceData deviceSerialize = null;
        bool bIsModified = false;

        #region interface functions

        /// <summary>
        /// Loads the specified device export.
        /// </summary>
        /// <param name="filename">The exported device data.</param>
        public void LoadConfiguration(string filename)
        {
            // The previous data object is dropped before a new one is built. Its COB-ID handler
            // subscription is not removed; it stays with the discarded instance.
            if (deviceSerialize != null)
            {
                deviceSerialize = null;
            }
            // The handler is attached before loading, so COB-ID changes raised during
            // LoadConfiguration are already forwarded. The modified flag is not reset here, so an
            // unsaved state from the previous file carries over.
            deviceSerialize = new CANopenDeviceData();
            deviceSerialize.changeCobIDValue_event +=
                new changeCobId_delegate(this.OnChangeCobIdValue);
            deviceSerialize.LoadConfiguration(filename);
        }
        /// <summary>
        /// Saves the current data to a xml configuration file.
        /// </summary>
        public void SaveConfiguration()
        {
            // All methods here assume LoadConfiguration has been called first, because
            // deviceSerialize is null until then.
            deviceSerialize.SaveConfiguration();
            // The flag is cleared only after the save call returns. If the save throws, the
            // configuration stays marked as modified.
            bIsModified = false;
            Trace.WriteLine("SaveConfiguration: Modefied = " + bIsModified.ToString());
        }

        /// <summary>
        /// This does not touch the modified flag, even though it can change the device data.
        /// </summary>
        public void SyncDeviceDataWithDcfFile()
        {
            deviceSerialize.SyncDeviceDataWithDcfFile();
        }

        //Checks if a index exists
        public bool ExistIndex(string index)
        {
            return deviceSerialize.ExistIndex(index);
        }

        //checks if the CANopen device is IEC 61131-3 relevant
        public bool IsIECRelevant()
        {
            return deviceSerialize.IsIECRelevant();
        }

        public bool IsValidEDS()
        {
            return deviceSerialize.IsValidEDS();
        }

        //Checks if the configuraiton has been changed
        public bool IsModified()
        {
            return bIsModified;
        }

        //Checks if a dynamic channel exists for the start index
        public bool ExistDynamicChannel(string startIndex)
        {
            return deviceSerialize.ExistDynamicChannel(startIndex);
        }

        public ArrayList GetSortedDynamicChannelIndices()
        {
            return deviceSerialize.GetSortedDynamicChannelIndices();
        }

        public string GetDynChannelAttributeValue(string index, string xmlAttrName)
        {
            return deviceSerialize.GetDynChannelAttributeValue(index, xmlAttrName);
        }

        /// <summary>
        /// Returns the number of CANopen indices
        /// </summary>
        public int GetIndexCount()
        {
            return deviceSerialize.GetIndexCount();
        }

        /// <summary>
        /// Returns the CANopen Index for the specified intern index (runnin the GetIndexCount loop)
        /// </summary>
        /// <param name="internIdx">internINdex)</param>
        public string GetIndexValue(int internIdx)
        {
            return deviceSerialize.GetIndex(internIdx);
        }

        /// <summary>
        /// Returns the number of sub indices of a specified CANopen object.
        /// </summary>
        /// <param name="index">The cob object.</param>
        /// <returns>The number of sub indices.</returns>
        public int GetSubObjectCount(int index)
        {
            return deviceSerialize.GetSubIndexCount(index);
        }

        /// <summary>
        /// Returns the number of sub indices of a CANopen object
        /// </summary>
        public int GetSubObjectCount(string index)
        {
            return deviceSerialize.GetSubObjectCountByIndex(index);
        }

        /// <summary>
        /// Gets the value of a subindex of an index.
        /// </summary>
        /// <param name="indexValue">The index to check the sub index.</param>
        /// <param name="subIdx">Sub idex</param>
        public string GetSubIndexValue(string indexValue, int subIdx)
        {
            return deviceSerialize.GetSubIndex(indexValue, subIdx);
        }

        public string GetSubObjectAttributeValue(string objIndex, string subIndex, string attributeName)
        {
            return deviceSerialize.GetSubObjectAttributeValue(objIndex, subIndex, attributeName);
        }

        /// <summary>
        /// Gets the number of attributes for an index.
        /// </summary>
        /// <param name="index">The index to search for.</param>
        /// <param name="isSubIndex">Indicates if we have a sub index or not.</param>
        public int GetAttribCount(string index, bool isSubIndex)
        {
            return deviceSerialize.GetAttributeCount(index, isSubIndex);
        }

        public string[] GetAttribute(string index, int countNumber, bool isSubIndex)
        {
            return deviceSerialize.GetAttribute(index, countNumber, isSubIndex);
        }

        /// <summary>
        /// Gets a parameter/attribute string information from the data model.
        /// </summary>
        /// <param name="uniqueID">The parameter ID.</param>
        public string[] GetParameterActualValue(string uniqueID)
        {
            return deviceSerialize.GetParameterActualValue(uniqueID);
        }

        /// <summary>
        /// Gets the parameter denotation.
        /// </summary>
        /// <param name="strUniqueID">The parameter ID.</param>
        public string[] GetParameterDenotation(string strUniqueID)
        {
            return deviceSerialize.GetParameterDenotation(strUniqueID);
        }

        public string[] GetParameterDefaultValue(string strUniqueID)
        {
            return deviceSerialize.GetParameterDefaultValue(strUniqueID);
        }

        public string[] GetParameterRangeValues(string strUniqueID)
        {
            return deviceSerialize.GetParameterRangeValues(strUniqueID);
        }

        /// <summary>
        /// Gets the number of attributes from the file section
        /// </summary>
        public int GetFileAttributeCount()
        {
            return deviceSerialize.GetFileAttributeCount();
        }

        /// <summary>
        /// Gets the attribute name for a given element index.
        /// </summary>
        /// <param name="index">0..FileAttributeCount-1</param>
        public string GetFileAttributeName(int index)
        {
            return deviceSerialize.GetFileAttributeName(index);
        }

        /// <summary>
        /// Gets the attibute value for a given element index
        /// </summary>
        /// <param name="index">0..FileAttributeCount-1</param>
        public string GetFileAttributeValue(int index)
        {
            return deviceSerialize.GetFileAttributeValue(index);
        }

        /// <summary>
        /// Gets the amount of general features min/max indications.
        /// </summary>
        public int GetGeneralFeaturesCount()
        {
            return deviceSerialize.GetGeneralFeaturesCount(); 
        }

        /// <summary>
        /// Gets the attribute name.
        /// </summary>
        /// <param name="index">The internal index.</param>
        public string GetGeneralFeatureName(int index)
        {
            return deviceSerialize.GetGeneralFeaturesName(index);
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        /// <param name="index">The internal index.</param>
        public string GetGeneralFeatureValue(int index)
        {
            return deviceSerialize.GetGeneralFeaturesValue(index);
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns>The name.</returns>
        public string GetName()
        {
            // A fixed string is returned; it does not depend on the loaded device.
            return "DLL Test";
        }

        /// <summary>
        /// Gets a parameter description.
        /// </summary>
        /// <param name="sUniqueID">The unique identifier.</param>
        public string GetDescription(string sUniqueID)
        {
            return deviceSerialize.GetDescription(sUniqueID);
        }

        /// <summary>
        /// Gets the number of network vars.
        /// </summary>
        public int GetNetworkVarCount()
        {
            return deviceSerialize.GetNetworkVarCount();
        }

        /// <summary>
        /// Gets the network vars.
        /// </summary>
        public string[] GetNetworkVars()
        {
            return deviceSerialize.GetNetworkVars();
        }

        public string GetAttributeValue(string index, string xmlAttrName)
        {
            return deviceSerialize.GetAttributeValue(index, xmlAttrName);
        }

        public string[] GetSubIndexList(string hexIndex)
        {
            return deviceSerialize.GetSubIndexList(hexIndex);
        }

        public ArrayList GetTxPDOMappingIndexList()
        {
            return deviceSerialize.GetTxPDOMappingIndexList();
        }

        public string[] GetTxPDOComIndexList()
        {
            return deviceSerialize.GetTxPDOComIndexList();
        }

        public int GetMaxTxPDO()
        {
            return deviceSerialize.GetMaxTxPDO();
        }

        public int GetMaxRxPDO()
        {
            return deviceSerialize.GetMaxRxPDO();
        }

        public ArrayList GetRxPDOComIndexList()
        {
            return deviceSerialize.GetRxPDOComIndexList();
        }

        public ArrayList GetRxPDOMappingIndexList()
        {
            return deviceSerialize.GetRxPDOMappingIndexList();
        }

        public string[] GetSuppDummyEntries()
        {
            return deviceSerialize.GetSuppDummyEntries();
        }

        public string GetDynChannelStartIndex(string mainIndex)
        {
            return deviceSerialize.GetDynChannelStartIndex(mainIndex);
        }

        /// <summary>
        /// Gets the bautrate information.
        /// </summary>
        public ArrayList GetSupportedBautrate()
        {
            return deviceSerialize.GetSupportedBautrate();
        }

        public string GetNodeID()
        {
            return deviceSerialize.GetNodeID();
        }

        public string GetOrderCode()
        {
            return deviceSerialize.GetOrderCode();
        }

        #region Edit Methods

        public void AppendCANopenObject(string[] values)
        {
            // values[0] is used as the view key, so the array must hold the main index in its
            // first entry.
            bool ret = deviceSerialize.AppendCANopenObject(values);
            if (ret)
            {
                if (updateView_event != null)
                {
                    updateView_event(values[0]);
                }
            }
            // Like every edit method here, this ORs its result into the flag, so a failed edit
            // never clears an earlier modification.
            bIsModified |= ret;
        }

        //Deletes a object in the data set
        public void RemoveObject(string strIndex)
        {
            bool bRet = deviceSerialize.RemoveObject(strIndex);
            if (bRet)
                if (removePDOObject_event != null)
                {
                    // Only the first two characters of the index are tested, so this assumes the
                    // index is a four-digit hex string with no "0x" prefix; a string shorter than
                    // two characters throws here. The check is skipped when no handler is attached
                    // to the PDO removal event.
                    string pdoType = strIndex.Substring(0, 2).ToUpper();
                    //Objects were deleted, update the object lists
                    //Tpdo
                    if (pdoType.Equals("1A") || pdoType.Equals("1B") || pdoType.Equals("18") || pdoType.Equals("19"))
                    {
                        // The second argument tells subscribers the direction: false marks a
                        // transmit PDO object, true a receive PDO object. Communication ranges
                        // 18/19 and mapping ranges 1A/1B are both reported as transmit.
                        removePDOObject_event(strIndex, false);
                    }
                    //Rpdo
                    if (pdoType.Equals("16") || pdoType.Equals("17") || pdoType.Equals("14") || pdoType.Equals("15"))
                    {
                        removePDOObject_event(strIndex, true);
                    }
                }
            if (bRet)
            {
                if (updateView_event != null)
                {
                    updateView_event(strIndex);
                }
            }
            bIsModified |= bRet;
        }

        //Deletes a sub object
        public void RemoveSubObject(string objIndex, string subIndex)
        {
            bool bRet = deviceSerialize.RemoveSubObject(objIndex, subIndex);
            if (bRet)
                if (removeNetworkVariable_event != null)
                {
                    if (IsIECRelevant())
                    {
                        // Only objects whose index starts with "a" (either case) get a network
                        // variable, and only for devices that report IEC 61131-3 relevance. The
                        // variable key is built as index + "sub" + subindex, so every create,
                        // remove and update call must build it the same way.
                        string firstEntry = objIndex.Substring(0, 1).ToLower();
                        if (firstEntry.CompareTo("a") == 0)
                            removeNetworkVariable_event(objIndex + "sub" + subIndex);
                    }
                }
            if (bRet)
            {
                if (removeMapPDoObject_event != null)
                {
                    // Unlike RemoveObject, only the mapping ranges (1A/1B and 16/17) raise a
                    // mapping event here. Removing a subindex of a communication object changes no
                    // mapping list.
                    string pdoType = objIndex.Substring(0, 2).ToUpper();
                    //Objects were deleted, update the Mapping object lists
                    //Tpdo Mapping
                    if (pdoType.Equals("1A") || pdoType.Equals("1B"))
                    {
                        String subIdx = objIndex + "sub" + subIndex;
                        removeMapPDoObject_event(subIdx, false);
                    }
                    //Rpdo Mapping
                    if (pdoType.Equals("16") || pdoType.Equals("17"))
                    {
                        String subIdx = objIndex + "sub" + subIndex;
                        removeMapPDoObject_event(subIdx, true);
                    }
                }
            }
            // Each notification is gated on the same success flag, so a failed removal raises no
            // event and leaves the modified flag as it was.
            if (bRet)
            {
                if (updateView_event != null)
                {
                    updateView_event(objIndex);
                }
            }
            bIsModified |= bRet;
        }

        //the values array has always 12 entries where: 
        //strValues[12] = {0;1;2;3;4;5;6;7;8;9;10;11};
        // 0 - mainIndex
        // 1 - subindex
        // 2 - name
        // 3 - datatype
        // 4 - accesstype
        // 5 - defaultvalue
        // 6 - pdomapping
        // 7 - objFlags
        // 8 - description
        // 9 - valueMin
        //10 - valueMax
        //11 - singleValue
        /// <summary>
        /// Appends a sub object to the CANopen data with the given data.
        /// </summary>
        /// <param name="strValues">Array of possible CANopen size containing all data.</param>
        /// <returns>True, if successfull or false if an error occured</returns>
        public bool AppendCANopenSubObject(string[] strValues)
        {
            bool bRet = deviceSerialize.AppendCANopenSubObject(strValues);
            if (bRet)
                if (createNetworkVariable_event != null)
                {
                    if (IsIECRelevant())
                    {
                        // strValues[0] must be non-empty, and strValues[1] is read below, so the
                        // array needs at least two entries. An empty main index throws before any
                        // event is raised, even though the sub object has already been appended.
                        string firstEntry = strValues[0].Substring(0, 1).ToLower();
                        if (firstEntry.CompareTo("a") == 0)
                            createNetworkVariable_event(strValues[0] + "sub" + strValues[1]);
                    }
                }
            if (bRet)
                if (addMapPD0Object_event != null)
                {
                    // The mapping key passed to subscribers matches the one used in
                    // RemoveSubObject, so a later removal can find the entry that was added here.
                    string pdoType = strValues[0].Substring(0, 2).ToUpper();
                    //Objects were added, update the Mapping object lists
                    //Tpdo Mapping
                    if (pdoType.Equals("1A") || pdoType.Equals("1B"))
                    {
                        String subIdx = strValues[0] + "sub" + strValues[1];
                        addMapPD0Object_event(subIdx, false);
                    }
                    //Rpdo Mapping
                    if (pdoType.Equals("16") || pdoType.Equals("17"))
                    {
                        String subIdx = strValues[0] + "sub" + strValues[1];
                        addMapPD0Object_event(subIdx, true);
                    }
                }
            if (bRet)
            {
                if (updateView_event != null)
                {
                    // The view is refreshed with the sub object key, while AppendCANopenObject
                    // refreshes with the bare main index.
                    updateView_event(strValues[0] + "sub" + strValues[1]);
                }
            }
            // The compound OR keeps an earlier unsaved change marked even when this append fails.
            // Only SaveConfiguration clears the flag.
            bIsModified |= bRet;
            return bRet;
        }

        public void EditCANOpenObject(string index, string subIndex, string newName, string newValue)
        {
            bool bRet = deviceSerialize.EditCANOpenObject(index, subIndex, newName, newValue);
            // The flag is set before notifying, so handlers that query IsModified already see the
            // change.
            bIsModified |= bRet;
            string uniqueIndex = index;

            // An empty subIndex means the edit targets the main object itself, and the key then
            // stays the bare index. A null subIndex throws here.
            if (!subIndex.Equals(""))
                uniqueIndex += "sub" + subIndex;

            if (bRet)
                if (updateNetworkVariable_event != null)
                {
                    if (IsIECRelevant())
                    {
                        string firstEntry = uniqueIndex.Substring(0, 1).ToLower();
                        if (firstEntry.CompareTo("a") == 0)
                            updateNetworkVariable_event(uniqueIndex);
                            
                    }
                }

            if (bRet)
            {
                if (updateView_event != null)
                {
                    updateView_event(uniqueIndex);
                }
            }
        }

        public void EditCANOpenObjectSubIndex(string index, string subIndex, string newName, string newSubIndex)
        {
            // This notifies the view on every call, even when the rename failed. The key uses the
            // old subIndex, not newSubIndex.
            bIsModified |= deviceSerialize.EditCANOpenObjectSubIndex(index, subIndex, newName, newSubIndex);
            if (updateView_event != null)
            {
                updateView_event(index + "sub" + subIndex);
            }
        }

        public void SetDescription(string index, string subIndex, string parameter, string description)
        {
            bIsModified |= deviceSerialize.SetDescription(index, subIndex, parameter, description);
            // The view is told to refresh the main index, even when the description belongs to a
            // subindex and even when nothing changed.
            if (updateView_event != null)
            {
                updateView_event(index);
            }
        }

        /// <summary>
        /// Commissioning and node settings only set the modified flag and raise no view event.
        /// </summary>
        public void SetDeviceCommisioning(int nodeID, string nodeName, string sBaudRate, int networkNumber, string sNetworkName, bool isManager)
        {
            bIsModified |= deviceSerialize.SetDeviceCommisioning(nodeID, nodeName, sBaudRate, networkNumber, sNetworkName, isManager);
        }

        public void SetNodeID(int nodeID)
        {
            bIsModified |= deviceSerialize.SetNodeID(nodeID);
        }

        public void SetNewFileName(string fileName)
        {
            // Changing the file name does not count as a modification.
            deviceSerialize.SetNewFileName(fileName);
        }

        public void SetNodeName(string sNodeName)
        {
            bIsModified |= deviceSerialize.SetNodeName(sNodeName);
        }

        public void SetSynchronisationObject(string sWindowLength, string sCyclePeriode, string sSyncManager)
        {
            bIsModified |= deviceSerialize.SetSynchronisationObject(sWindowLength, sCyclePeriode, sSyncManager);
        }

        public void RemoveSynchronisationObject()
        {
            bIsModified |= deviceSerialize.RemoveSynchronisationObject();
        }

        /// <summary>
        /// Clearing network variables raises no removeNetworkVariable_event for the individual
        /// variables.
        /// </summary>
        public bool ClearAllNWVars()
        {
            bool bRet = deviceSerialize.ClearAllNWVars();
            bIsModified |= bRet;
            return bRet;
        }

        public bool SetAttributeValue(string index, string xmlAttrName, string value)
        {
            bool bRet = deviceSerialize.SetAttributeValue(index, xmlAttrName, value);
            if (bRet)
            {
                if (updateView_event != null)
                {
                    updateView_event(index);
                }
            }
            bIsModified |= bRet;
            return bRet;
        }

        #endregion

        #endregion

        /// <summary>
        /// This forwards COB-ID changes from the current data object to this class's subscribers
        /// unchanged. It does not mark the configuration as modified.
        /// </summary>
        private void OnChangeCobIdValue(string cobId, string index, string parameterName)
        {
            if (changeCobIDValue_event != null)
            {
                changeCobIDValue_event(cobId, index, parameterName);
            }
        }

    }
}
