/*
 * Converts a device description held in an XmlDocument into an EDS-style INI file at the given
 * path. Keyed sections such as FileInfo, DeviceInfo and the three object lists are collected in an
 * IniFile saved as path+"0". Sections whose line order matters (dynamic channels, commissioning,
 * and one section per object and sub-object) are streamed straight into path+"1". Convert runs the
 * writers, saves and closes both files, then joins "0" and "1" into the target path; because it
 * closes the stream, an instance can run Convert once.
 */
using System;
using System.Xml;
using Jalvolio.PowerMap.Device;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace Jalvolio.PowerMap.Device
{
    /// <summary>
    /// Summary description for ConvertXML2INI.
    /// </summary>
    public class ConvertXML2INI
    {
        /// <summary>
        /// If a "0" file already exists, IniFile loads it, so its entries also end up in the
        /// output; otherwise an empty one is created. The "1" file is always truncated and written
        /// as UTF-8 without a byte order mark, which is how the merge reads it back.
        /// </summary>
        public ConvertXML2INI(string filename, XmlDocument XmlDoc)
        {
            m_strFileName = filename;
            m_XmlDoc = XmlDoc;
            m_IniFile = new IniFile(m_strFileName + "0");
            m_BufferStream = new StreamWriter(m_strFileName + "1", false, new System.Text.UTF8Encoding(false));
        }
        /// <summary>
        /// helper function to convert in EDS
        /// </summary>
        public void Convert()
        {
            // Call order fixes the order of the streamed sections in the "1" file:
            // DynamicChannels, then DeviceComissioning, then the object sections. IniFile
            // sections come out in hash order.
            Trace.WriteLine("Starttime XML->INI: " + DateTime.Now.ToString());
            if (m_IniFile != null)
            {
                WriteFileInfo();
                WriteDeviceInfo();
                WriteDummyUsage();
                WriteFeatures();
                WriteDeviceCommisioning();
                WriteObjects();
            }

            //write the complete buffer with additional descriptions to the File
            m_IniFile.WriteBufferedIniFile();
            // Closing flushes the buffer, and this must happen before the merge reopens the "1"
            // file for reading.
            m_BufferStream.Close();
            MergeTemporityFiles();
            Trace.WriteLine("Endtime XML->INI: " + DateTime.Now.ToString());
        }
        /// <summary>
        /// write the FileInfo Section - The FileInfo section contains this information: 
        ///File name, File version, File revision, File creator, Creation date, Modified by, Creation Time, Modification Date, Modification Time.
        /// </summary>
        //File Info Section
        private void WriteFileInfo()
        {
            // File attributes come from the parent of the first DeviceFunction element anywhere in
            // the document; without such an element no FileInfo section is written.
            XmlNode fileInfoNode = m_XmlDoc.SelectSingleNode("//DeviceFunction");
            if (fileInfoNode != null)
                fileInfoNode = fileInfoNode.ParentNode;
            if (fileInfoNode != null)
            {
                // Each key has its own try because Attributes[name] is null for a missing
                // attribute and .Value then throws, so a missing attribute drops only its own key.
                // fileName receives the full output path given to the constructor.
                try
                {
                    m_IniFile.WriteIniValue("FileInfo", "fileName", m_strFileName);
                }
                catch  {}
                try
                {
                    m_IniFile.WriteIniValue("FileInfo", "fileVersion", fileInfoNode.Attributes["fileVersion"].Value);
                }
                catch { }
                try
                {
                    XmlAttribute attr = fileInfoNode.Attributes["fileCreator"];
                    if (attr != null)
                    {
                        m_IniFile.WriteIniValue("FileInfo", "CreatedBy", attr.Value); //see EDS standard 5.3.2
                    }
                }
                catch { }
                try
                {
                    m_IniFile.WriteIniValue("FileInfo", "CreationDate", fileInfoNode.Attributes["fileCreationDate"].Value);
                }
                catch { }
                // ModifiedBy is always this fixed text, and from here on failures are traced
                // rather than silently ignored.
                try
                {
                    m_IniFile.WriteIniValue("FileInfo", "ModifiedBy", "Modified by Tool PowerMap "); //see EDS standard 5.3.2
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
                try
                {
                    m_IniFile.WriteIniValue("FileInfo", "CreationTime", fileInfoNode.Attributes["fileCreationTime"].Value);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
                try
                {
                    m_IniFile.WriteIniValue("FileInfo", "ModificationDate", fileInfoNode.Attributes["fileModificationDate"].Value);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
                try
                {
                    m_IniFile.WriteIniValue("FileInfo", "ModificationTime", fileInfoNode.Attributes["fileModificationTime"].Value);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
            }
        }
        /// <summary>
        /// write the DeviceInfo Section - The DeviceInfo section contains this information : Vendor name, Vendor number, Product name, Product number, Order Code, Order Revision.
        /// </summary>
        //DeviceInfo Section
        private void WriteDeviceInfo()
        {
            // The two arrays are parallel: the element named at position i fills the INI key at
            // the same position, so specificationRevision becomes RevisionNumber.
            string[] txmlIdentKeys = {"vendorName","vendorID","productName","productID","orderNumber", "specificationRevision"};
            string[] txmlIniKeys = {"vendorName","vendorNumber","productName","productNumber","orderCode", "RevisionNumber"};

            XmlNode IdentityNode= m_XmlDoc.SelectSingleNode("//DeviceIdentity");
            if (IdentityNode != null)
            {
                for (int i=0; i < txmlIdentKeys.Length; i++)
                {
                    // Each element is searched in the whole document, not only under
                    // DeviceIdentity, and the InnerText of the first match is used; an element
                    // that is not found leaves its key out.
                    IdentityNode = m_XmlDoc.SelectSingleNode("//" + txmlIdentKeys[i]);
                    if (IdentityNode!=null)
                        m_IniFile.WriteIniValue("DeviceInfo", txmlIniKeys[i], IdentityNode.InnerText);
                }
            }

            //adding Baudrates
            string[] tsxmlBaudRate = {"10 kbps","20 kbps","50 kbps","125 kbps","250 kbps","500 kbps","800 kbps","1000 kbps"};
            // All eight keys are written even when there is no DeviceIdentity. A key gets "1" when
            // some supportedBaudRate element has exactly that value, so value='125 kbps' gives
            // BaudRate_125=1; otherwise it gets "0".
            string[] tsxmlIniKeys = {"BaudRate_10","BaudRate_20","BaudRate_50","BaudRate_125","BaudRate_250","BaudRate_500","BaudRate_800","BaudRate_1000"};
            XmlNode supportedBaudRate = null;
            string strBaudRateSupported="0";
            for (int i=0; i < tsxmlBaudRate.Length; i++)
            {
                string xmlPath = "//supportedBaudRate[@value='"+tsxmlBaudRate[i]+"']";
                supportedBaudRate = m_XmlDoc.SelectSingleNode(xmlPath);
                if (supportedBaudRate != null)
                    strBaudRateSupported = "1";

                m_IniFile.WriteIniValue("DeviceInfo", tsxmlIniKeys[i], strBaudRateSupported);
                strBaudRateSupported="0";
            }
        }
        /// <summary>
        /// writes the optional sub section "dummyUsage" into the eds:
        /// The DummyUsage section is optional and contains a list of Dummy-xx entries.
        /// </summary>
        private void WriteDummyUsage()
        {
            XmlNodeList dummyList = m_XmlDoc.SelectNodes("//Dummy");
            // An entry such as "Dummy0002=1" becomes key Dummy0002 with value 1 in the section
            // that IniFile names DUMMYUSAGE. Only the first two '='-separated parts count, so
            // "a=b=c" yields a=b. An entry without '=', or a Dummy element without the attribute,
            // is skipped, and a repeated key keeps the last value.
            foreach (XmlNode dummy in dummyList)
            {
                try
                {
                    string sDummy = dummy.Attributes["entry"].Value;
                    string[] saDummy = sDummy.Split('=');
                    m_IniFile.WriteIniValue("dummyUsage", saDummy[0], saDummy[1]);
                }
                catch {}
            }
        }
        /// <summary>
        /// CANopenGeneralFeatures section contains these informations: Dynamic_Channels_Supported, LSS_Supported, Granularity, NMT_Master, NMT_Flying_Master, SDO_Client, 
        /// Heartbeat_Consumer,Heartbeat_Producer,Simple_BootUp_Master, Simple_BootUp_Slave Extended_Bootup
        /// </summary>
        private void WriteFeatures()
        {
            //test, if there are any subsections like "CANopenGeneralFeatures", "CANopenMasterFeatures"
            XmlNode generalFeatures = null;
            generalFeatures = m_XmlDoc.SelectSingleNode("//CANopenGeneralFeatures");
            if (generalFeatures != null)
            {
                // The arrays are parallel: attribute i of CANopenGeneralFeatures goes into
                // DeviceInfo under key i, so bootUpSlave is stored as SimpleBootUpSlave. Each
                // missing attribute is skipped on its own.
                string[] txmlAttribs = {"DynamicChannels", "selfStartingDevice",  "SDORequestingDevice", "Granularity", "nrOfRxPDO", "nrOfTxPDO", "bootUpSlave", "layerSettingServiceSlave"};
                string[] tsIniKeys = {"DynamicChannelsSupported", "selfStartingDevice", "SDORequestingDevice", "Granularity", "nrOfRxPDO", "nrOfTxPDO", "SimpleBootUpSlave", "LSS_Supported"};

                //fill the eight values into the devinfo section
                for (int i=0; i < tsIniKeys.Length; i++)
                {
                    try
                    {
                        string xmlValue = generalFeatures.Attributes[txmlAttribs[i]].Value;
                        m_IniFile.WriteIniValue("DeviceInfo", tsIniKeys[i], xmlValue);
                    }
                    catch { }
                }
            }
            //get the optional node from xml
            generalFeatures = m_XmlDoc.SelectSingleNode("//CANopenMasterFeatures");
            if (generalFeatures != null)
            {
                try
                {
                    string strMaster = generalFeatures.Attributes["bootUpMaster"].Value;
                    m_IniFile.WriteIniValue("DeviceInfo","SimpleBootUpMaster", strMaster);
                }
                catch {}
            }
            //now write the dynamic channels entries
            XmlNodeList dynList = m_XmlDoc.SelectNodes("//DynamicChannel");
            // SelectNodes returns an empty list rather than null when nothing matches, so the
            // DynamicChannels header and NrOfSeg=0 are still written when there are no channels.
            if (dynList!=null)
            {
                WriteSection("DynamicChannels");
                WriteIniValue("NrOfSeg",dynList.Count.ToString());
            }
            //create full section with values for each segment
            int iLowIndex=1;
            foreach (XmlNode dynNode in dynList)
            {
                //get the description
                string sSegmentDescription="";
                XmlNode firstDynChild = dynNode.ChildNodes[0];
                try
                {
                    // The type is the element name of the first child of the channel's first child
                    // node; if either node is missing, Type is left out.
                    sSegmentDescription = firstDynChild.ChildNodes[0].Name;
                    sSegmentDescription = Defines.ConvertIECStringTypeToCANopenDataType(sSegmentDescription);
                    WriteIniValue("Type"+iLowIndex.ToString(),sSegmentDescription);
                }
                catch {}
                //get the access-attribute
                sSegmentDescription = dynNode.Attributes["AccessType"].Value;
                WriteIniValue("Dir"+iLowIndex.ToString(),sSegmentDescription);

                //create the range aL-yH
                sSegmentDescription = dynNode.Attributes["startIndex"].Value+"-"+dynNode.Attributes["endIndex"].Value;
                WriteIniValue("Range"+iLowIndex.ToString(),sSegmentDescription);
                //get the max instances
                sSegmentDescription = dynNode.Attributes["maxNumber"].Value;
                WriteIniValue("MaxCnt"+iLowIndex.ToString(), sSegmentDescription);
                
                //get Object number offset
                sSegmentDescription = dynNode.Attributes["addressOffset"].Value;

                WriteIniValue("PPOffset"+iLowIndex.ToString(), sSegmentDescription);
                m_BufferStream .WriteLine("");
                
                //switch to next segment
                iLowIndex++;
            }


        }
        /// <summary>
        /// Write DeviceCommissioning Section
        /// </summary>
        private void WriteDeviceCommisioning()
        {
            string xmlPath = "//deviceCommissioning";
            // One try covers every key, so the first missing attribute ends the section early; the
            // header and the keys already streamed stay in the file.
            try
            {
                XmlNode deviceCommissioningNode= m_XmlDoc.SelectSingleNode(xmlPath);
                if (deviceCommissioningNode==null) 
                    return;
                //write Section DeviceComissioning
                WriteSection("DeviceComissioning");
                //NodeID=1
                WriteIniValue("nodeID",deviceCommissioningNode.Attributes["nodeID"].Value);
                //NodeName=XLC-CAN
                WriteIniValue("nodeName",deviceCommissioningNode.Attributes["nodeName"].Value);
                //BaudRate=500
                string actualBaudRate = deviceCommissioningNode.Attributes["actualBaudRate"].Value;
                // Only the text before the first blank is kept, so "500 kbps" gives baudRate=500.
                string[] baudRateParts = actualBaudRate.Split(' ');	//ACHTUNG Separator ist Blank
                WriteIniValue("baudRate",baudRateParts[0]);
                //NetNumber=0
                WriteIniValue("netNumber",deviceCommissioningNode.Attributes["networkNumber"].Value);
                //NetName=sss
                WriteIniValue("networkName",deviceCommissioningNode.Attributes["networkName"].Value);
            }
            catch {}
        }

        /// <summary>
        /// Writes all needed sections for CANopenObjects (all Object indexes)
        /// </summary>
        private void WriteObjects()
        {
            
            // Each list has its own counter that numbers its entries from 1, and the final count
            // becomes that list's SupportedObjects value.
            int mandatoryIndexes=0;
            int manufacturerIndexes=0;
            int optionalIndexes=0;


            //ManufacturerObjects Section - all objects with index >= 0x2000
            XmlNodeList objNodeList = m_XmlDoc.SelectNodes("//CANopenObject");
            foreach (XmlNode indexNode in objNodeList)
            {
                //Attribute="0x2000"
                string strHexIndex = indexNode.Attributes["index"].Value;
                // Convert.ToInt32 on a char returns its character code, so 50 to 53 select the
                // first characters '2' to '5'. "2000" is a manufacturer object, "1018" goes on to
                // the mandatory test, and "6000" or "A000" become optional. Every object also gets
                // its own section through AddIndexSection.
                int firstDigitCode = System.Convert.ToInt32(indexNode.Attributes["index"].Value[0]);
                if (firstDigitCode >= 50 && firstDigitCode <= 53)
                {
                    //Inkrementieren der ManufacturerObjects
                    manufacturerIndexes++;	//Inkrementieren der Arrayvariablen
                    // "Objekt" der Section "ManufacturerObjects" hinzufügen
                    m_IniFile.WriteIniValue("ManufacturerObjects", manufacturerIndexes.ToString(), "0x" + indexNode.Attributes["index"].Value);
                }

                //Requierd Objects Section - all objects with index == 0x1000 || 0x1001 || 0x1018
                else if (indexNode.Attributes["index"].Value == "1000" || 
                         indexNode.Attributes["index"].Value == "1001" || 
                         indexNode.Attributes["index"].Value == "1018")
                {
                    // The index is compared as text, so only exactly "1000", "1001" or "1018"
                    // counts as mandatory. Entries get a "0x" prefix, as in 1=0x1018.
                    mandatoryIndexes++;
                    m_IniFile.WriteIniValue("MandatoryObjects", mandatoryIndexes.ToString(), "0x" + indexNode.Attributes["index"].Value);
                }
                else
                {
                    optionalIndexes++;
                    m_IniFile.WriteIniValue("OptionalObjects", optionalIndexes.ToString(), "0x" + indexNode.Attributes["index"].Value);
                }
                AddIndexSection(indexNode, "");
            }
            // The counts are added after the lists. All three sections exist even when there are
            // no objects, and then hold only SupportedObjects=0 and the ";" entry. That key with
            // an empty value comes out as the line ";=", which ParseSectionContent skips as a
            // comment if the "0" file is loaded again.
            m_IniFile.WriteIniValue("ManufacturerObjects", "SupportedObjects", manufacturerIndexes.ToString());
            m_IniFile.WriteIniValue("ManufacturerObjects", ";", "");
            m_IniFile.WriteIniValue("MandatoryObjects", "SupportedObjects", mandatoryIndexes.ToString());
            m_IniFile.WriteIniValue("MandatoryObjects", ";", "");
            m_IniFile.WriteIniValue("OptionalObjects", "SupportedObjects", optionalIndexes.ToString());
            m_IniFile.WriteIniValue("OptionalObjects", ";", "");
        }


        /// <summary>
        /// add the normal object section
        /// </summary>
        /// <param name="node"></param>
        /// <param name="strParentIndex"></param>
        private void AddIndexSection(XmlNode node, string strParentIndex)
        {
            // Streams a section for the object, then recursively one for each child node, so
            // sub-sections follow their parent depth-first. A top-level section is named by its
            // index, as in [1018]. A child appends "sub" and its own subIndex to the parent's
            // name, as in [1018sub1], and deeper levels keep appending. Every child node counts as
            // a sub-object and must carry subIndex, because that read has no try.
            string strIndex = "";
            m_BufferStream.WriteLine("");
            if (strParentIndex!="")
            {
                strIndex = strParentIndex + "sub" + node.Attributes["subIndex"].Value;
            }
            else
            {
                strIndex = node.Attributes["index"].Value;
            }
            WriteSection(strIndex);
            try
            {
                WriteIniValue("ParameterName",node.Attributes["name"].Value);
            }
            catch {}

            //get all needed configuration-values
            string[] tsCOSections = {"ObjectType","dataType",
                "LowLimit","HighLimit", // before was PevL PevH
                "AccessType","DefaultValue",
                "PDOMapping","objFlags", "actualValue"};
            
            // All entries except the last are copied under their own names when present and
            // non-empty; a missing one throws and is caught, skipping only that key. The last one,
            // actualValue, is written as ParameterValue, so actualValue="5" gives
            // ParameterValue=5.
            for (int i = 0; i < tsCOSections.Length; i++)
            {
                try
                {
                    if (i != tsCOSections.Length - 1)
                    {
                        if (!"".Equals(node.Attributes[tsCOSections[i]].Value))
                        {
                            WriteIniValue(tsCOSections[i], node.Attributes[tsCOSections[i]].Value);
                        }
                    }
                    else
                    {
                        if (node.Attributes["actualValue"] != null && !"".Equals(node.Attributes["actualValue"].Value))
                        {
                            WriteIniValue("ParameterValue", node.Attributes["actualValue"].Value);
                        }
                    }
                }
                catch {}
            }
            //here we need the uniqueID
            if (node.Attributes["uniqueID"]!=null)
            {
                // The first parameter element anywhere in the document with the same uniqueID
                // supplies more values. The buffer appends lines instead of replacing keys, so
                // these AccessType, ParameterValue, DefaultValue, LowLimit and HighLimit lines
                // come after any written from the object's own attributes in the same section.
                string xmlPath = "//parameter[@uniqueID='"+node.Attributes["uniqueID"].Value+"']";
                XmlNode refNode = m_XmlDoc.SelectSingleNode(xmlPath);

                if (refNode != null && refNode.Attributes["access"]!=null)
                {
                    string sAccessType = Defines.ConvertParamAccess2ObjectAccessType(refNode.Attributes["access"].Value);
                    WriteIniValue("AccessType", sAccessType);//access
                }

                //then write default value and parameter value
                if (refNode != null)
                foreach(XmlNode childNode in refNode.ChildNodes)
                {
                    // These value reads have no try, so an actualValue or DefaultValue child
                    // without a value attribute throws out of Convert.
                    if(childNode.Name=="actualValue")
                    {
                        WriteIniValue("ParameterValue" ,childNode.Attributes["value"].Value);
                    }
                    if(childNode.Name=="DefaultValue")
                    {
                        WriteIniValue("DefaultValue" ,childNode.Attributes["value"].Value);
                    }								
                    if (childNode.Name=="allowedValues")
                    {
                        try
                        {
                            // minValue and maxValue are the first matches among all descendants of
                            // the parameter. If only maxValue is missing, LowLimit is still
                            // written; if minValue is missing, neither is.
                            XmlNode minNode = m_XmlDoc.SelectSingleNode(xmlPath+"//minValue");
                            WriteIniValue("LowLimit",minNode.Attributes["value"].Value);//PevL
                            minNode = m_XmlDoc.SelectSingleNode(xmlPath+"//maxValue");
                            WriteIniValue("HighLimit",minNode.Attributes["value"].Value);//PevH
                        }
                        catch {}
                    }
                }
            } 
            //Attaching Subsections and calling the function recursive
            if (node.HasChildNodes)
            {
                // subNumber counts every child node, given in hex by
                // Defines.ConvertToHexadecimalString with "0x" added here. The blank line after it
                // separates the parent's keys from its first sub-section.
                WriteIniValue("subNumber","0x"+Defines.ConvertToHexadecimalString(node.ChildNodes.Count));
                m_BufferStream.WriteLine("");
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    AddIndexSection(childNode,strIndex);
                }
            }
        }

        /// <summary>
        /// Functions to handle the files
        /// </summary>
        private void WriteSection(string section)
        {
            // Keys streamed by WriteIniValue belong to the most recent header written here, so a
            // header must come before its keys.
            m_BufferStream.WriteLine("["+section+"]");
        }

        private void WriteIniValue(string key, string sValue)
        {
            // A null key or value writes nothing, while an empty value still gives a "key=" line.
            if (key !=null && sValue!=null)
            {
                m_BufferStream.WriteLine(key+"="+sValue);
            }
        }

        /// <summary>
        /// Writes the "0" file followed by the "1" file into the target path, after copying any
        /// existing target to path+".bak" and replacing an older backup. A failed backup is only
        /// traced and the merge continues. The temporary files are deleted only if writing the
        /// merged file raised no exception.
        /// </summary>
        private void MergeTemporityFiles()
        {
            //open both buffers
            StreamReader firstFile = new StreamReader(m_strFileName + "0", new System.Text.UTF8Encoding(false));
            StreamReader secondFile = new StreamReader(m_strFileName + "1", new System.Text.UTF8Encoding(false));
            //backup main file
            if (File.Exists(m_strFileName))
            {
                try
                {
                    File.Copy(m_strFileName, m_strFileName + ".bak", true);
                }
                catch (Exception e)
                {
                    Trace.WriteLine (e.Message + e.StackTrace);
                }
            }
            //write the new overloaded main file
            try
            {
                StreamWriter writer = new StreamWriter(m_strFileName, false, new System.Text.UTF8Encoding(false));
                writer.Write(firstFile.ReadToEnd());
                writer.Write(secondFile.ReadToEnd());
                writer.Close();
                firstFile.Close();
                secondFile.Close();
                //delete tempority files
                File.Delete(m_strFileName + "0");
                File.Delete(m_strFileName + "1");
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message + e.StackTrace);
            }
        }

        private XmlDocument m_XmlDoc;
        /// <summary>
        /// Keyed sections held in memory and saved to path+"0".
        /// </summary>
        private IniFile m_IniFile;
        /// <summary>
        /// Ordered sections streamed to path+"1".
        /// </summary>
        private StreamWriter m_BufferStream;
        /// <summary>
        /// The target path, which is also the base name of both temporary files and the backup.
        /// </summary>
        private string m_strFileName="";

    }
}
