/*
 * Checks a CANopen network configuration and reports every finding as a formatted error or warning
 * in the network's error message list, using texts from the assembly's resource string table.
 * CheckSyntax is the full run: it resets the message counters, checks the selected node's own PDO
 * COB-IDs and mappings when a node id was given, looks for TxPDO or RxPDO COB-IDs shared between
 * different devices, checks each device's baud rate and ends with a summary message. ValidateRxPDO
 * and ValidateTxPDO check one PDO link between this node and a partner node, and both go through
 * ValidateRxPDOMapping. That method compares the mapping-entry counts of the two PDOs and then the
 * bit length of each mapped object. All checks read the same network object and node id, which are
 * fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Resources;
using System.Reflection;
namespace Jalvolio.PowerMap.FieldBusProcessor.CANopen
{
    /// <summary>
    /// This class validate the full network devicetopology for CANopnen network.
    /// </summary>
   public  class CANopenSyntaxcheck
    {
        /// <summary>
        /// Source of device data, COB-ID lists and baud rate, and also the sink for every message
        /// this class produces.
        /// </summary>
        private IFieldBus network;
        /// <summary>
        /// Resolves message keys such as ERR_COBID_ALREADY_IN_NETWORK to format strings whose
        /// placeholders are filled by string.Format.
        /// </summary>
        private ResourceManager stringTable;
        /// <summary>
        /// Internal id of the node under check. The value -1 means no node is selected, and
        /// CheckSyntax then skips the per-device checks.
        /// </summary>
        private int internalNodeId = -1;
        public CANopenSyntaxcheck(IFieldBus network_i, int  internalNodeID)
        {
            this.network = network_i;
            internalNodeId = internalNodeID;
            // The resource base name must match the embedded string table in this assembly, or
            // every GetString call below fails to find its key.
            stringTable = new ResourceManager("Jalvolio.PowerMap.FieldBusProcessor.Stringtable", Assembly.GetExecutingAssembly());
        }
        /// <summary>
        /// This function validate the configuration of the Node Device.
        /// </summary>
         public void CheckSyntax()
         {
             string sMeassage = "";
             // Counters are reset first so the summary at the end counts only messages from this
             // run.
             network.GetErrorMessageList().ResetAllMessageCounter();           
             // With no selected node (-1), only the network-wide checks run.
             if (this.internalNodeId != -1)
             {
                 IFieldBusDataInfo data = network.GetFieldBusDataInfoAt(this.internalNodeId);
                 ValidateDeviceCOBIds(data);
             }
             // Every used COB-ID in the network is compared with every other one, which gives a
             // quadratic pass over the list.
             ArrayList cobIdList = network.GetAllUsedCobIds(); 
             foreach(COBIdInformation cobid in cobIdList)
             {
                 if(IsCOBIdActive(cobid.CobID))
                 {
                     string nameFirstRef = cobid.DataInfoElement.GetConfigurationName();
                    
                     foreach(COBIdInformation compCobId in cobIdList)
                     {
                         // Entries are only compared when they belong to different devices, as
                         // shown by a different internal index. Duplicates inside one device are
                         // reported by ValidateDeviceCOBIds instead.
                         int indexFistRef = cobid.DataInfoElement.GetInternalIndex();
                         int indexSecondRef = compCobId.DataInfoElement.GetInternalIndex();
                         if(indexFistRef != indexSecondRef)
                         {
                             // COB-IDs are compared as text, so the same number written in two
                             // different ways is not matched here.
                             if(compCobId.CobID.Equals(cobid.CobID))
                             {
                                 // A clash counts only when both entries are TxPDO communication
                                 // parameters or both are RxPDO ones. A TxPDO and an RxPDO sharing
                                 // a COB-ID is the normal producer/consumer link. Because the
                                 // loops run over ordered pairs, each clash is reached from both
                                 // of its entries.
                                 if (IsIndexATxPDOcomParameter(compCobId.Index) && IsIndexATxPDOcomParameter(cobid.Index) 
                                     || IsIndexARxPDOcomParameter(compCobId.Index) && IsIndexARxPDOcomParameter(cobid.Index))
                                 {
                                     string nameSecRef = compCobId.DataInfoElement.GetConfigurationName();
                                     sMeassage = string.Format(stringTable.GetString("ERR_COBID_ALREADY_IN_NETWORK"), nameFirstRef
                                         , cobid.CobID, nameSecRef);
                                     network.GetErrorMessageList().AddErrorMessage(sMeassage);
                                 }
                             }
                         }
                     }
                 }
             }
             //Check Baudrate for all nodes.
             CheckBaudrateByAllNodes();
             
             // The summary reads the counts before it is added, so it does not count itself. It is
             // added as a warning.
             sMeassage = string.Format(stringTable.GetString("COUNT_MESSAGES"),
                 network.GetErrorMessageList().ErrorMessageCount, network.GetErrorMessageList().WarningMessageCount);
             network.GetErrorMessageList().AddWarningMessage(sMeassage);
         }
         /// <summary>
         /// Validates the mapping of an RxPDO of this node against the referenced TxPDO.
         /// </summary>
         /// <param name="rPDOMappingIndex">Index of the RxPDO</param>
         /// <param name="rxPDOcobID">COB-ID of the RxPDO</param>
         /// <returns>false if the mapping is invalid or the validation failed</returns>
         public bool ValidateRxPDO(string rPDOMappingIndex, string rxPDOcobID)
         {
             // Any exception from the lookups or the mapping check, for example a missing partner
             // node, is turned into false without a message.
             try
             {
                 IFieldBusDataInfo rPDOdata = network.GetFieldBusDataInfoAt(internalNodeId);
                 // The false argument is passed unchanged to GetConInternalNodeIdByPDO, which
                 // gives the internal id of the node connected to this RxPDO. That node's data is
                 // then used as the TxPDO side.
                 int internalIDrefExtNode = network.GetConInternalNodeIdByPDO(internalNodeId, rPDOMappingIndex, false);
                 IFieldBusDataInfo tPDOdata = network.GetFieldBusDataInfoAt(internalIDrefExtNode);
                 return ValidateRxPDOMapping(rPDOMappingIndex, rxPDOcobID, rPDOdata, tPDOdata);
             }
             catch
             {
                 return false;
             }
         }
         /// <summary>
         /// Validates a TxPDO of this node against the node that receives it.
         /// </summary>
         /// <param name="tPDOMappingIndex">TPDO Index with the hex format [1]</param>
         /// <param name="internalIDExtNode">Internal id of the receiving node</param>
         /// <returns>false if the mapping is invalid or the validation failed</returns>
         public bool ValidateTxPDO(string tPDOMappingIndex , int internalIDExtNode)
         {
            // Any exception is swallowed and reported only as false.
            try
            {
                IFieldBusDataInfo tPDOdata = network.GetFieldBusDataInfoAt(internalNodeId);
                ICANopenConfiguration txPDOConfig = (ICANopenConfiguration)tPDOdata.LoadConfiguration();
                IFieldBusDataInfo rxPDOdata = network.GetFieldBusDataInfoAt(internalIDExtNode);
                // The COB-ID is read from subindex 1 of the given communication index, using the
                // actual value only with no fallback to the default.
                string tPDOCobID =txPDOConfig.GetAttributeValue(tPDOMappingIndex + "sub1", "actualValue");
                // The roles are swapped here: this node's TxPDO takes the first ("rPDO") slot and
                // the receiving node takes the second. In ValidateRxPDOMapping, the receiving
                // node's COB-ID list is then searched for the matching entry.
                return ValidateRxPDOMapping(tPDOMappingIndex, tPDOCobID , tPDOdata, rxPDOdata);
            }
            catch
            {
                return false;
            }
         }
         #region Local functions for for Validate the Device.
         /// <summary>
         /// Runs the TxPDO and RxPDO checks of one device, then checks each active COB-ID in the
         /// device's list for reserved values and for duplicates inside the device.
         /// </summary>
         private void ValidateDeviceCOBIds(IFieldBusDataInfo data)
         {
             CheckTxPDOCobIds(data);
             CheckRxPDO(data);
             string str_message;
             foreach(COBIdInformation cobid in data.CobIdList)
             {
                 if(IsCOBIdActive(cobid.CobID))
                 {
                     //Check for equals ref.
                     string sCompobjName = cobid.DataInfoElement.GetConfigurationName();
                     // A reserved COB-ID is reported once for each entry, as out of range.
                     if (Defines.IsCOBIdReserved(cobid.CobID))
                     {
                         str_message = string.Format(stringTable.GetString("ERR_INVALID_COBID_RANGE"),
                             sCompobjName, cobid.CobID, cobid.Index);
                         network.GetErrorMessageList().AddErrorMessage(str_message);
                     }
                     // The inner loop runs only over entries before the current one and stops at
                     // the current entry by reference. Each duplicate is therefore reported
                     // against earlier entries only. For example, three entries A, B and C with
                     // one COB-ID give three messages: B against A, then C against A and C against
                     // B.
                     foreach(COBIdInformation comp_cobid in data.CobIdList)
                     {
                         if (cobid == comp_cobid)
                         {
                             break;
                         }
                         if (comp_cobid.CobID.Equals(cobid.CobID))
                         {
                             cobid.DataInfoElement.GetConfigurationName();
                             str_message = string.Format(stringTable.GetString("ERR_COBID_ALREADY_IN_DEVICE"),
                                 sCompobjName, cobid.CobID, comp_cobid.Index);
                             network.GetErrorMessageList().AddErrorMessage(str_message);
                         }
                     }
                 }
             }
         }
         /// <summary>
         /// For each TxPDO communication index, reads the COB-ID from subindex 1, preferring the
         /// actual value and using the default when the actual value is empty. An active COB-ID
         /// gets a range check. An inactive one is checked for leftover mapped objects.
         /// </summary>
         private void CheckTxPDOCobIds(IFieldBusDataInfo data)
         {
             ICANopenConfiguration deviceConf = (ICANopenConfiguration)data.LoadConfiguration();
             string[] strPDOCommIndexList = deviceConf.GetTxPDOComIndexList();
             string sConfName = data.GetConfigurationName();
             foreach(string sCommIndex in strPDOCommIndexList)
             {
                 string pdoCobID = deviceConf.GetAttributeValue(sCommIndex + "sub1", "actualValue");
                 if (pdoCobID.Equals(""))
                 {
                     pdoCobID = deviceConf.GetAttributeValue(sCommIndex + "sub1", "DefaultValue");
                 }
                 if(IsCOBIdActive(pdoCobID))
                 {
                     //Check that the value in valid range.
                     ValidCOBIdRange(pdoCobID, sCommIndex, sConfName);
                 }
                 else
                 {
                     InactivePDOwithMappedObjects(sCommIndex, sConfName, pdoCobID, deviceConf);
                 }
             }
         }
         /// <summary>
         /// For each RxPDO communication index, it reads the COB-ID (actual value, else default).
         /// It then asks the network how many TxPDOs use that COB-ID and reacts to the count before
         /// running the range check.
         /// </summary>
         private void CheckRxPDO(IFieldBusDataInfo rPDOdata)
         {
             ICANopenConfiguration rPDOconf = (ICANopenConfiguration)rPDOdata.LoadConfiguration();
             string strErr;
             string sObjName = rPDOdata.GetConfigurationName();
             ArrayList rxPDOCommList = rPDOconf.GetRxPDOComIndexList();
             foreach (string index in rxPDOCommList)
             {
                 string rxPDOCobID = rPDOconf.GetAttributeValue(index + "sub1", "actualValue");
                 if (rxPDOCobID.Equals(""))
                 {
                     rxPDOCobID = rPDOconf.GetAttributeValue(index + "sub1", "DefaultValue");
                 }
                 if (IsCOBIdActive(rxPDOCobID))
                 {
                     // The result is treated as a count of TxPDOs carrying this COB-ID: 0 gives a
                     // warning and 1 gives a mapping check. Above 1 gives an error. A negative
                     // value falls into default and adds no message.
                     int iRet = network.ExistTxPDOCOBIdInNetwork(rxPDOCobID);
                     // Check the reference. 
                     switch (iRet)
                     {
                         case 0: //No reference.
                             strErr = string.Format(stringTable.GetString("WAR_RXPDO_NO_REFERENCE"), sObjName, rxPDOCobID);
                             network.GetErrorMessageList().AddWarningMessage(strErr);
                             break;
                         case 1: //Unique reference.
                             // With exactly one producer, the RxPDO mapping is checked against
                             // that producer's TxPDO. The boolean result is not used here, because
                             // ValidateRxPDOMapping logs its own errors.
                             IFieldBusDataInfo tPDOdata = network.GetDataInfoElementToUniqueCOBId(rxPDOCobID);
                             ValidateRxPDOMapping(index, rxPDOCobID, rPDOdata, tPDOdata);
                             ArrayList PDOIndexRef = new ArrayList();
                             foreach(COBIdInformation cobId in rPDOdata.CobIdList)
                             {
                                 if(cobId.CobID.Equals(rxPDOCobID))
                                 {
                                     PDOIndexRef.Add(cobId.Index);
                                 }
                             }
                             // This warning is raised while handling each RxPDO index that shares
                             // the COB-ID. Two such RxPDOs therefore give the warning twice.
                             if (PDOIndexRef.Count > 1)
                             {
                                 string nameLists = "";
                                 foreach (string al_str in PDOIndexRef)
                                 {
                                     nameLists = nameLists + al_str + ",";
                                 }
                                 // Removes the trailing comma left by the loop. For example, two
                                 // indices X and Y build "X,Y," and end as "X,Y". The count check
                                 // above guarantees the string is not empty.
                                 nameLists = nameLists.Remove(nameLists.Length - 1, 1);
                                 strErr = string.Format(stringTable.GetString("WAR_MULTIBLE_RXPDO_COBID"), sObjName, rxPDOCobID, nameLists);
                                 network.GetErrorMessageList().AddWarningMessage(strErr);
                             }
                             break;
                         default: //Multi reference.
                             if (iRet > 1)
                             {
                                 strErr = string.Format(stringTable.GetString("ERR_MULTIBLE_RXPDO_COBID_TXPDO"),
                                     sObjName, rxPDOCobID, index);
                                 network.GetErrorMessageList().AddErrorMessage(strErr);
                             }
                             break;
                     }
                     //Check that the value in valid range.
                     ValidCOBIdRange(rxPDOCobID, index, sObjName);
                 }
                 else
                 {
                     InactivePDOwithMappedObjects(index, sObjName, rxPDOCobID, rPDOconf);
                 }
             }
         }
         /// <summary>
         /// Compares the network baud rate as text with each device's list of supported rates. It
         /// adds one error for each device that lists no exact match, including a device whose list
         /// is empty.
         /// </summary>
         private void CheckBaudrateByAllNodes()
         {
             string baudrate = this.network.GetBaudrate();
             for (int i = 0; i < this.network.GetDataInfoCount(); i++)
             {
                    IFieldBusDataInfo dataInfo = this.network.GetDataInfoAtByCountIdx(i);
                    ICANopenConfiguration device = (ICANopenConfiguration)dataInfo.LoadConfiguration();
                    ArrayList sUpBaudrate = device.GetSupportedBautrate();
                    bool bExist = false;
                    foreach (string sBaud in sUpBaudrate)
                    {
                        if (sBaud.Equals(baudrate))
                        {
                            bExist = true;
                        }
                    }
                    if (!bExist)
                    {
                        //ERR Baudrate not supported
                        string deviceName = dataInfo.GetConfigurationName();
                        string error = string.Format(stringTable.GetString("ERR_BAUDRATE_NOT_SUPPORTED"), deviceName, baudrate);
                        network.GetErrorMessageList().AddErrorMessage(error);
                    }
             }
         }
         /// <summary>
         /// In CANopen, bit 31 of a PDO COB-ID entry marks the PDO as not valid. Any value at or
         /// above 2^31 (2147483648) is therefore treated as inactive. For example, 0x181 (385) is
         /// active and 0x80000181 is inactive.
         /// </summary>
         private bool IsCOBIdActive(string sCOBid)
         {
             long bit_31_high = (long)Math.Pow(2, 31);
             long cobId = Defines.ConvertToDecimal(sCOBid); 
             if(cobId >= bit_31_high)
             {
                 return false;
             }
             return true;
         }
         /// <summary>
         /// Adds an error and returns false when the converted value is negative or above 2^31. The
         /// callers use only the logged message, not the result.
         /// </summary>
         private bool ValidCOBIdRange(string sCobId, string pdoIndex,string deviceName)
         {
             long bit_31_high = (long)Math.Pow(2, 31); 
             long val = Defines.ConvertToDecimal(sCobId);
             if (val < 0  || val > bit_31_high)
             {
                 string sMessage = string.Format(stringTable.GetString("ERR_INVALID_COBID_RANGE"),
                     deviceName, sCobId, pdoIndex);
                 network.GetErrorMessageList().AddErrorMessage(sMessage);
                 return false;
             }
             return true;
         }
         /// <summary>
         /// Warns about an inactive PDO whose mapping object still holds a non-zero entry, and
         /// stops at the first one found. It returns true if it warned and false if every entry is
         /// zero or the list is empty.
         /// </summary>
         private bool InactivePDOwithMappedObjects(string pdoIndex, string deviceName, string sCobId,ICANopenConfiguration device)
         {
             // The mapping object index is derived from the communication index by Defines.
             string mapIndex = Defines.CalculateMappIndexFromCommIndex(pdoIndex);
             string[] subObjList = device.GetSubIndexList(mapIndex);
             string objectVal ="";
             foreach(string subIndexVal in subObjList)
             {
                 // Unlike the other readers in this class, this one gives the default value
                 // precedence and uses the actual value only when the default is empty.
                 objectVal = device.GetAttributeValue(mapIndex + "subIndex" + subIndexVal, "DefaultValue");
                 if(objectVal.Equals(""))
                 {
                     objectVal = device.GetAttributeValue(mapIndex + "subIndex" + subIndexVal, "actualValue");
                 }
                 // Takes the text after the last 'x' so a value like "0x60000108" is read as the
                 // hex digits "60000108". A value with no 'x' is used as it stands.
                 string[] mapEntryParts = objectVal.Split('x');
                 long mapEntry = Defines.ConvertToDecimal(mapEntryParts[mapEntryParts.Length -1]);
                 if(0 != mapEntry)
                 {
                     string sErr = string.Format(stringTable.GetString("WAR_INACTIVE_PDO_WITH_OBJECTS")
                         , deviceName, sCobId, pdoIndex);
                     network.GetErrorMessageList().AddWarningMessage(sErr);
                     return true;
                 }
             }
             return false;
         }
         /// <summary>
         /// Finds the partner entry with the same COB-ID in tPDOdata and splits its index into
         /// communication index and subindex. It then requires both mapping objects to have the
         /// same subNumber and, position by position, the same mapped bit lengths. The first
         /// mismatch adds one error and returns false.
         /// </summary>
         private bool ValidateRxPDOMapping(string rPDOindex, string rxPDOcobID, IFieldBusDataInfo rPDOdata, IFieldBusDataInfo tPDOdata)
         {
             string sRefCommIndex = "";
             string sErr;
                 string sRefSubIndex = "";
                 string objName = rPDOdata.GetConfigurationName();
                 string rpdoMapIndex = Defines.CalculateMappIndexFromCommIndex(rPDOindex);
                 ICANopenConfiguration rPDOconf = (ICANopenConfiguration)rPDOdata.LoadConfiguration();
                 ICANopenConfiguration tPDOconf = (ICANopenConfiguration)tPDOdata.LoadConfiguration();
                 // The first matching entry wins. If none matches, sRefCommIndex stays empty and
                 // is passed on as such.
                 foreach (COBIdInformation cobidInfo in tPDOdata.CobIdList)
                 {
                     if (cobidInfo.CobID.Equals(rxPDOcobID))
                     {
                         Defines.GetSubIndexFromODIndex(cobidInfo.Index, ref sRefCommIndex, ref sRefSubIndex);
                         break;
                     }
                 }
                 // Exceptions from the lookups or conversions below are only traced and give
                 // false, with no message in the error list.
                 try
                 {
                     #region Validate the maximum mapped Objects.
                     string sMapPDOrefCommunicationIndex = Defines.CalculateMappIndexFromCommIndex(sRefCommIndex);
                     string sMaxRxPDOmapObjects = rPDOconf.GetAttributeValue(rpdoMapIndex, "subNumber");
                     long maxRxPDOmapObj = Defines.ConvertToDecimal(sMaxRxPDOmapObjects);
                     string sMaxTxPDOmapobj = tPDOconf.GetAttributeValue(sMapPDOrefCommunicationIndex, "subNumber");
                     long maxTxPDOmapobj = Defines.ConvertToDecimal(sMaxTxPDOmapobj);
                     // The subNumber attribute of each mapping object is compared as a converted
                     // number. Equal counts are required before the entries are compared one by
                     // one.
                     if (maxRxPDOmapObj == maxTxPDOmapobj)
                     {
                         string[] subList = rPDOconf.GetSubIndexList(rpdoMapIndex);
                         string[] ref_subList = tPDOconf.GetSubIndexList(sMapPDOrefCommunicationIndex);
                         // The loop is bounded by the RxPDO side's subindex list and indexes the
                         // reference list at the same position. A shorter reference list throws,
                         // and the catch turns that into false.
                         for (int i = 0; i < subList.Length; i++)
                         {
                             int rpdoObjectsLength = GetObjectsBitLengthFromMappedObject(subList[i], rPDOconf);
                             int tpdoObjectsLength = GetObjectsBitLengthFromMappedObject(ref_subList[i], tPDOconf);
                             if (rpdoObjectsLength != tpdoObjectsLength)
                             {
                                 // The reported position is 1-based, so a mismatch at i = 0 is
                                 // reported as object 1.
                                 sErr = string.Format(stringTable.GetString("ERR_INVALID_RPDO_MAPPING_OBJECT"),
                                     objName, rPDOindex, i + 1);
                                 network.GetErrorMessageList().AddErrorMessage(sErr);
                                 return false;
                             }
                         }
                     }
                     else
                     {
                         sErr = string.Format(stringTable.GetString("ERR_INVALID_RPDO_MAPPING"), objName, rPDOindex
                             , sRefCommIndex);
                         network.GetErrorMessageList().AddErrorMessage(sErr);
                         return false;
                     }
                     #endregion
                 }
                 catch (Exception ex)
                 {
                     Trace.WriteLine(ex.Message + ex.StackTrace);
                     return false;
                 }
                 return true;

         }
         /// <summary>
         /// Returns the bit length stored in the last two hex digits of a mapping entry, or 0 when
         /// the entry is zero. Two unused entries therefore compare as equal.
         /// </summary>
         private int GetObjectsBitLengthFromMappedObject(string sObjIndex, ICANopenConfiguration device)
         {
             string mappedObject = device.GetAttributeValue(sObjIndex, "actualValue");
             if (mappedObject.Equals(""))
             {
                 mappedObject = device.GetAttributeValue(sObjIndex, "DefaultValue");
             }
             // The entry is read as actual value first, then default. The text after the last 'x'
             // must have at least 8 characters, or Substring throws to the caller.
             string[] mapEntryParts = mappedObject.Split('x');
             long mapEntry = Defines.ConvertToDecimal(mapEntryParts[mapEntryParts.Length -1]);
             if (0 != mapEntry)
             {
                 string hexValue = mapEntryParts[mapEntryParts.Length -1];
                 string subIndex = hexValue.Substring(4, 2);
                 if (subIndex.StartsWith("0"))
                 {
                     subIndex = hexValue.Substring(5, 1);
                 }
                 // Convert.ToInt32 parses the two characters as a decimal number. For example,
                 // "60000108" gives "08", which becomes 8.
                 string bitLength = hexValue.Substring(6, 2);
                 return Convert.ToInt32(bitLength);
             }
             return 0;
         }
         /// <summary>
         /// A CANopen TxPDO communication parameter lies in 0x1800–0x19FF, so this checks only the
         /// first two characters. An index shorter than two characters throws.
         /// </summary>
         private bool IsIndexATxPDOcomParameter(string index)
         {
             string strIndex = (index.Substring(0, 2)).ToUpper();
             if (strIndex.Equals("18") || strIndex.Equals("19"))
             {
                 return true;
             }
             return false;
         }
         /// <summary>
         /// The RxPDO communication parameters lie in 0x1400–0x15FF, which is matched by the
         /// leading "14" or "15".
         /// </summary>
         private bool IsIndexARxPDOcomParameter(string index)
         {
             string strIndex = (index.Substring(0, 2)).ToUpper();
             if (strIndex.Equals("14") || strIndex.Equals("15"))
             {
                 return true;
             }
             return false;
         }
         #endregion
    }
}
