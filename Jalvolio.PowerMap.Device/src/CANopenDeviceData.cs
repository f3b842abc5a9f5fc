using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Xml;

namespace Jalvolio.PowerMap.Device
{
	/// <summary>
	/// Class to handle the conversion between EDS, Xdd (xml) and dcf (ini) files.
	/// </summary>
	public class CANopenDeviceData
	{

		#region Ready-Processing

		public event changeCobId_delegate changeCobIDValue_event;

	#endregion

		/// <summary>
		/// Contains the structure of the xml device file
		/// </summary>
		private XmlDocument deviceXmlDoc;

		/// <summary>
		/// Contains the structure of the ini device file
		/// </summary>
		private ConvertINI2XML convertINI2XML;

		/// <summary>
		/// Contains methods to convert the xml file structure into a string for the ini device file
		/// </summary>
		private ConvertXML2INI convertXML2INI;

		/// <summary>
		/// Filename of the actual opened xml device file
		/// </summary>
		private string sFileName = "";
		private string sCurIndex = "";

		#region public methods

		/// <summary>
		/// Loads the xml device file structure by filename
		/// </summary>
		/// <param name="filename">filename of the xml file structure; another file type have to use the filename without extension</param>
		public void LoadConfiguration(string filename)
		{
			// The file name is stored before loading because the INI fallback in the catch block
			// converts from sFileName.
			deviceXmlDoc = new XmlDocument();
			sFileName = filename;

			try
			{
				// An existing "<name>.xdc" takes precedence over the given file. If neither loads
				// as XML, the file is converted as an INI device file.
				if (File.Exists(filename+ ".xdc"))
				{
					deviceXmlDoc.Load(filename+".xdc");
				}
				else
					deviceXmlDoc.Load(filename);
			}
			catch (Exception e)
			{
				ResourceManager rm = new System.Resources.ResourceManager("Jalvolio.PowerMap.Device.Stringtable", Assembly.GetExecutingAssembly());
				Trace.WriteLine(e.Message);
				deviceXmlDoc = null;
				convertINI2XML = new ConvertINI2XML(sFileName);
				deviceXmlDoc = convertINI2XML.Get();
			}
		}

		/// <summary>
		/// Saves the xml device file structure to the file.
		/// </summary>
		public void SaveConfiguration()
		{
			// Saving happens only for names that contain "$". Any other name returns without
			// writing.
			if (sFileName.IndexOf("$") == -1)
				return;
			// The .xdc is written first. The base file then has its read-only flag cleared,
			// failures there are ignored, and it is copied over any existing .bak.
			deviceXmlDoc.Save(sFileName+".xdc");
			FileInfo f = new FileInfo(sFileName);
			if (f.Exists)
			{
				try
				{
					f.Attributes &= ~FileAttributes.ReadOnly;
				}
				catch {}
				f.CopyTo(this.sFileName+".bak", true);
			}
			// The device file itself is written back as DCF from the XML structure.
			convertXML2INI = new ConvertXML2INI(sFileName, deviceXmlDoc);
			convertXML2INI.Convert();

		}

		/// <summary>
		/// Resynchronize all device data with the dcf file 
		/// as before the opend file should be saved to the dcf file type;
		/// all device data set by programm will be lost
		/// </summary>
		public void SyncDeviceDataWithDcfFile()
		{
			// Everything in memory is replaced by a fresh conversion of sFileName, so unsaved
			// XML-only changes are lost.
			deviceXmlDoc = null;
			convertINI2XML = new ConvertINI2XML(sFileName);
			deviceXmlDoc = convertINI2XML.Get();
		}

		/// <summary>
		/// Checks if the opend file is a valid eds file
		/// </summary>
		/// <returns>true if the file is a valid eds file; false if no</returns>
		public bool IsValidEDS()
		{           
			return true; 
		}   

		/// <summary>
		/// Checks whether a specific object or subobject index is existing in the currently loaded file.
		/// </summary>
		/// <param name="index">object or subobject index that to be checken; subobject in form 1234sub1</param>
		/// <returns>true if the index is existing in the currently loaded file</returns>
		public bool ExistIndex(string index)
		{
			// Split takes the characters 's', 'u' and 'b' separately, so "1234sub1" becomes
			// {"1234", "", "", "1"}. A subindex is therefore present only when there are more than
			// three parts, and it sits at position 3.
			string[] indexSplit = index.Split("sub".ToCharArray());
			string xpath = "//CANopenObject[@index='"+ indexSplit[0].ToUpper() +"']";
			if (indexSplit.Length > 3)
				xpath += "/CANopenSubObject[@subIndex='"+ indexSplit[3] +"']";

			XmlNode objectNode = deviceXmlDoc.SelectSingleNode(xpath);
			if (objectNode != null)
				return true;
			return false;
		}

		/// <summary>
		/// Checks if the network variable name is already used.
		/// </summary>
		/// <param name="nwName">Name of the network variable</param>
		/// <returns>true if the name already exists</returns>
		public bool ExistNetworkVariableWithName(string nwName)
		{
			// Only objects whose index begins with 'A' are searched, and the name must match
			// exactly.
			string xPath = "//CANopenObject[substring(@index,1,1) = 'A']/CANopenSubObject[@name='" + nwName + "']";
			XmlNode nameNode = deviceXmlDoc.SelectSingleNode(xPath);
			if (nameNode == null)
				return false;
			return true;
		}

		/// <summary>
		/// Checkes whether the device is of IEC type
		/// </summary>
		/// <returns>false: no 3.0 device</returns>
		public bool IsIECRelevant()
		{
			string xPath = "//CANopenGeneralFeatures";
			try
			{
				XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
				// A missing features element or DynamicChannels attribute throws and ends up as
				// false. Only the exact value "3" returns true.
				String value = node.Attributes["DynamicChannels"].Value;
				if (value == "3")
				{
					return true;
				}
			}
			catch
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Checks if the given index is server of a dynamic channel in the DeviceElektronicDataSheet
		/// </summary>
		/// <param name="startIndex">index to be checked</param>
		/// <returns>true if the index is existing, otherwise false</returns>
		public bool ExistDynamicChannel(string startIndex)
		{
			try
			{
				// startIndex is expected without "0x". The stored attribute carries the prefix.
				string xPath = "//DynamicChannel[@startIndex='0x"+ startIndex +"']";
				XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
				if (node != null)
				{
					return true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message+e.StackTrace);
			}
			return false;
		}

		/// <summary>
		/// Returns all start indices of the server dynamic channels in the DeviceElektronicDataSheet 
		/// in a sorted way.
		/// </summary>
		/// <returns>ArrayList in a String which contains all start indices</returns>
		public ArrayList GetSortedDynamicChannelIndices()
		{
			try
			{
				ArrayList indices = new ArrayList();
				string xPath = "//DynamicChannel";
				XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					string s = node.Attributes["startIndex"].Value;
					indices.Add(Defines.ConvertToDecimal(s));
				}
				// Sorting runs on the numeric values, not the strings, so the order follows the
				// hex value. The results go back as hex strings without a "0x" prefix, and callers
				// add that prefix before converting them again.
				indices.Sort();
				ArrayList hexIndices = new ArrayList();
				foreach(long index in indices)
				{
					hexIndices.Add(Defines.ConvertToHexadecimalString(index));
				}
				return hexIndices;
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message+e.StackTrace);
			}
			return null;
		}

		/// <summary>
		/// Returns the value of a attribute for a given start index for a server dynamic channel.
		/// </summary>
		/// <param name="startIndex">start index</param>
		/// <param name="xmlAttrName">attribute name of the attribute that should have the value</param>
		/// <returns>the value of the attribute of the node; empty if no node or attribute found</returns>
		public string GetDynChannelAttributeValue(string startIndex, string xmlAttrName)
		{
			try
			{
				string xPath = "//DynamicChannel[@startIndex='0x"+ startIndex +"']";
				XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
				if (node != null)
				{
					// A node without this attribute throws, and the catch turns that into "".
					return node.Attributes[xmlAttrName].Value;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message+e.StackTrace);
			}
			return "";
		}

		/// <summary>
		/// Number of indices
		/// </summary>
		/// <returns>Number of indices</returns>
		public int GetIndexCount()
		{
			// This counts every child element of the list, while GetIndex only indexes
			// CANopenObject elements. The positions match only while the list holds nothing else.
			string xPath = "//ApplicationLayers/CANopenObjectList/*";
			XmlNodeList objNodeList = deviceXmlDoc.SelectNodes(xPath);
			return objNodeList.Count;
		}

		/// <summary>
		/// Gets the object index represented by the value of the attribute index
		/// </summary>
		/// <param name="indexCount">Count number of the object index</param>
		/// <returns>The value of the index attribute at the position indexCount</returns>
		public string GetIndex(int indexCount)
		{
			string xPath = "//ApplicationLayers/CANopenObjectList/CANopenObject";
			XmlNodeList objNodeList = deviceXmlDoc.SelectNodes(xPath);
			if (objNodeList != null)
				return objNodeList[indexCount].Attributes["index"].Value;
			return "";
		}

		/// <summary>
		/// Returns the number of subIndices 
		/// </summary>
		/// <param name="index">Count Number of the object Index within file structure</param>
		/// <returns>Number of subindices of the object index</returns>
		public int GetSubIndexCount(int index)
		{
            
			string xPath = "//ApplicationLayers/CANopenObjectList/*";
			XmlNodeList objNodeList = deviceXmlDoc.SelectNodes(xPath);
            
			// The count includes subindex 0 when it is present.
			return objNodeList[index].ChildNodes.Count;
		}

		/// <summary>
		/// Returns the number of subIndices for the object Index
		/// </summary>
		/// <param name="index">Value of the index attribute</param>
		/// <returns>Number of subindices</returns>
		public int GetSubObjectCountByIndex(string index)
		{
			string xPath = "//CANopenObject[@index='"+ index +"']";
			try
			{
				XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
				// A missing object throws on null and returns 0.
				return objNode.ChildNodes.Count;
			}
			catch {}
			return 0;
		}
        
		/// <summary>
		/// Gets the subIndex of the object index represented by the value of the attribute subIndex
		/// </summary>
		/// <param name="indexValue">Value of the subIndex attribute</param>
		/// <returns>Value of the subIndex attribute</returns>
		public string GetSubIndex(string indexValue, int subIdx)
		{
			string xPath = "//ApplicationLayers/CANopenObjectList/CANopenObject[@index='" + indexValue + "']/CANopenSubObject";
			try
			{
				XmlNodeList subObjNodeList = deviceXmlDoc.SelectNodes(xPath);
				// A position past the end gives "" rather than an exception.
				if (subIdx < subObjNodeList.Count)
					return subObjNodeList[subIdx].Attributes["subIndex"].Value;
			}
			catch{}
			return "";
		}

		/// <summary>
		/// Gets the value of an attribute of a specific (sub)object
		/// </summary>
		/// <param name="objIndex">object index</param>
		/// <param name="subIndex">subIndex</param>
		/// <param name="attributeName">attribute name</param>
		/// <returns>attribute value if exists; otherwise empty</returns>
		public string GetSubObjectAttributeValue(string objIndex, string subIndex, string attributeName)
		{
			string value = "";
			// A missing node or attribute ends in the catch block and returns "".
			string xPath = "//CANopenObject[@index='" + objIndex + "']//CANopenSubObject[@subIndex='" + subIndex + "']";
			try
			{
				XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
				value = objNode.Attributes[attributeName].Value;
			}
			catch{}
			return value;
		}

		/// <summary>
		/// Gets the number of attributes for an object index
		/// </summary>
		/// <param name="index">the index value (only searching in index attribute)</param>
		/// <param name="isSubIndex">true if the index is an subIndex; otherwise false</param>
		/// <returns>number of attributes; if exists parameter attributes, the number added count of the parameter attributes</returns>
		public int GetAttributeCount(string index, bool isSubIndex)
		{
			int parameterCount = 0;
			string xPath = "";
			if (!isSubIndex)
			{
				xPath = "//*[@index='"+ index +"']";
				// The object index is remembered so that a following call with isSubIndex true
				// knows which object the subindex belongs to. The object call must therefore come
				// first.
				sCurIndex = index;
			}
			else
				xPath = "//*/CANopenObject[@index='"+ sCurIndex +"']/*[@subIndex='"+ index +"']";

			XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
            
			if (objNode != null)
				parameterCount = objNode.Attributes.Count;

			try
			{
				// A node that has been converted to a parameter adds the parameter element's
				// attribute count. If objNode is null, this throws, is caught, and 0 is returned.
				if (objNode.Attributes["uniqueID"] != null)
				{
					string xParamPath = "//parameter[@uniqueID='"+ objNode.Attributes["uniqueID"].Value +"']";
					parameterCount += deviceXmlDoc.SelectSingleNode(xParamPath).Attributes.Count;
				}
			}
			catch {}
			return parameterCount;
		}

		/// <summary>
		/// Gets the attribute of the subIndex represented by the value of the attribute subIndex
		/// </summary>
		/// <param name="indexValue">Value of the subIndex attribute or value of the index attribute</param>
		/// <param name="countNumber">Attribute count number</param>
		/// <param name="isSubIndex">Is the attribute an attribute of the subIndex</param>
		/// <returns>Value of the subIndex attribute</returns>
		public string[] GetAttribute(string indexValue, int countNumber, bool isSubIndex)
		{
			string xPath = "";
			string[] param = new string[3];

			XmlNode nodeInfo = null; 			
			if (!isSubIndex)
			{
				// This shares sCurIndex with GetAttributeCount, so an object-level call must
				// precede any subindex-level call.
				sCurIndex = indexValue;
				xPath = "//*[@index='"+ indexValue +"']";
			}
			else
				xPath = "//*/CANopenObject[@index='"+ sCurIndex +"']/*[@subIndex='"+ indexValue +"']";

			nodeInfo = deviceXmlDoc.SelectSingleNode(xPath);
			// Positions below the node's own attribute count read the node. Higher positions fall
			// through to the parameter element, matching the total reported by GetAttributeCount.
			if (nodeInfo != null && countNumber < nodeInfo.Attributes.Count)
			{
				param[0] = nodeInfo.Attributes[countNumber].Name;
				param[1] = nodeInfo.Attributes[countNumber].Value;
				param[2] = "";
				if (param[0] == "name")
				{
					if (nodeInfo.Attributes["uniqueID"] != null)
					{
						// The denotation description is returned as a third value only when it
						// differs from the name.
						string[] aDenotation = this.GetParameterDenotation(nodeInfo.Attributes["uniqueID"].Value);
						if (aDenotation[2] != param[1])
							param[2] = aDenotation[2];
					}
				}
			}
			else 
			{
				try
				{
					//look in ParameterNode
					string xPathParam = String.Format("//parameter[@uniqueID='"+ nodeInfo.Attributes["uniqueID"].Value +"']");
					// Positions past the node's attributes run backwards through the parameter's
					// attributes. Example: 4 node attributes and 3 parameter attributes give
					// objCount 7, so countNumber 4 reads parameter attribute 2, 5 reads 1 and 6
					// reads 0.
					int objCount = (deviceXmlDoc.SelectSingleNode(xPathParam).Attributes.Count + nodeInfo.Attributes.Count);
                    
					string attrName = deviceXmlDoc.SelectSingleNode(xPathParam).Attributes[(objCount - countNumber - 1)].Name;
					param[0] = attrName;
					param[1] = deviceXmlDoc.SelectSingleNode(xPathParam).Attributes[(objCount - countNumber - 1)].Value;
					param[2] = "";

					// The parameter stores "access" in parameter form, so it is renamed and
					// converted back to the object AccessType form for callers.
					if(attrName.ToLower() == "access".ToLower())
					{
						param[0] = "AccessType";
						param[1] = Defines.ConvertParamAccess2ObjectAccessType(param[1]);
					}
				}
				catch {}
			}
			return param;
		}

		/// <summary>
		/// Returns the value of a attribute of an index/subIndex
		/// </summary>
		/// <param name="index">index or subindex as string in form 1234sub1</param>
		/// <param name="xmlAttrName">attribute name</param>
		/// <returns>attribute value as string</returns>
		public string GetAttributeValue(string index, string xmlAttrName)
		{
			string xPath = "";

			try
			{
				if (xmlAttrName.Equals("ParameterValue"))
					xmlAttrName = "actualValue";
				if (xmlAttrName.Equals("ParameterName"))
					xmlAttrName = "name";

				// As in ExistIndex, "1234sub1" splits into four parts and the subindex is the last
				// one. A plain index gives a single part.
				string[] allIndex = index.Split("sub".ToCharArray());

				xPath = "//CANopenObject[@index='"+ index.ToUpper() +"']";
				// The test uses the whole "sub" token, not the split result, to decide whether
				// this is a subobject lookup.
				if (-1 != index.IndexOf("sub"))
					xPath = "//CANopenObject[@index='"+ allIndex[0].ToUpper() +"']//CANopenSubObject[@subIndex='"+ allIndex[allIndex.Length-1].ToUpper() +"']";
				XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
				
				// Without a uniqueID, every attribute lives on the object node itself. With one,
				// value, default, limits and access were moved into a parameter element by
				// CreateParameterNode, so they have to be read from there.
				if (objNode.Attributes["uniqueID"] == null)
					return objNode.Attributes[xmlAttrName].Value;

				string uniqueID = objNode.Attributes["uniqueID"].Value;


				if (xmlAttrName.Equals("AccessType"))
				{
					//get the access type
					xPath = "//parameter[@uniqueID='" + uniqueID + "']";
					objNode = deviceXmlDoc.SelectSingleNode(xPath);
					XmlAttribute accessAttr = objNode.Attributes["access"];
					return Defines.ConvertParamAccess2ObjectAccessType(accessAttr != null ? accessAttr.Value : "read");
				}
				else if (xmlAttrName.Equals("actualValue"))
					return this.GetParameterActualValue(uniqueID)[1];
				else if (xmlAttrName.Equals("DefaultValue"))
					return this.GetParameterDefaultValue(uniqueID)[1];
				else if (xmlAttrName.Equals("LowLimit"))
				{
					string[] aLimits = this.GetParameterRangeValues(uniqueID);
					return aLimits[1];
				}
				else if (xmlAttrName.Equals("HighLimit"))
				{
					string[] aLimits = this.GetParameterRangeValues(uniqueID);
					// GetParameterRangeValues returns name, value and description for the minimum
					// at 0 to 2 and for the maximum at 3 to 5, so 1 and 4 are used here.
					return aLimits[4];
				}
				else if (objNode.Attributes[xmlAttrName] != null)
					return objNode.Attributes[xmlAttrName].Value;
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// Sets the value of an attribute.
		/// </summary>
		/// <param name="index">index or subindex as string in form 1234sub1</param>
		/// <param name="xmlAttrName">attribute name</param>
		/// <param name="value">value of the attribute</param>
		/// <returns>true if value set successfull</returns>
		public bool SetAttributeValue(string index, string xmlAttrName, string value)
		{
			XmlNode node = null;

			try
			{
				if (xmlAttrName.Equals("ParameterValue"))
					xmlAttrName = "actualValue";
				if (xmlAttrName.Equals("ParameterName"))
					xmlAttrName = "name";

				string[] allIndex = index.Split("sub".ToCharArray());

				string xPath = "//CANopenObject[@index='"+ index.ToUpper() +"']";
				if (-1 != index.IndexOf("sub"))
					xPath = "//CANopenObject[@index='"+ allIndex[0].ToUpper() +"']//CANopenSubObject[@subIndex='"+ allIndex[allIndex.Length-1].ToUpper() +"']";
				node = deviceXmlDoc.SelectSingleNode(xPath);
				
				// This mirrors GetAttributeValue: an object without a uniqueID is written in
				// place, and one with a uniqueID has its values in the parameter element.
				if (node.Attributes["uniqueID"] == null)
				{
					node.Attributes[xmlAttrName].Value = value;
					return true;
				}

				string uniqueID = node.Attributes["uniqueID"].Value;


				if (xmlAttrName.Equals("AccessType"))
				{
					//get the access type
					node = deviceXmlDoc.SelectSingleNode("//parameter[@uniqueID='" + uniqueID + "']");
					XmlNode accessNode = deviceXmlDoc.CreateElement("CANopenObject");
					XmlAttribute accessAttr = deviceXmlDoc.CreateAttribute("AccessType");
					accessAttr.Value = value;
					accessNode.Attributes.Append(accessAttr);
					if (node.Attributes["access"] == null)
						node.Attributes.Append(deviceXmlDoc.CreateAttribute("access"));
					node.Attributes["access"].Value = this.GetParameterAccessType(accessNode);
					return true;
				}

				xPath = "//parameter[@uniqueID='" + uniqueID + "']/";
				if (xmlAttrName.Equals("actualValue"))
				{
					node = deviceXmlDoc.SelectSingleNode(xPath+"actualValue");
					node.Attributes["value"].Value = value;
					return true;
				}
				else if (xmlAttrName.Equals("DefaultValue"))
				{
					node = deviceXmlDoc.SelectSingleNode(xPath+"DefaultValue");
					node.Attributes["value"].Value = value;
					return true;
				}
				else if (xmlAttrName.Equals("LowLimit"))
				{
					// Limits sit one level below the parameter, inside allowedValues/Range as
					// built by CreateParameterNode.
					xPath = "//parameter[@uniqueID='" + uniqueID + "']/*/Range";
					node = deviceXmlDoc.SelectSingleNode(xPath+"/minValue");
					node.Attributes["value"].Value = value;
					return true;
				}
				else if (xmlAttrName.Equals("HighLimit"))
				{
					xPath = "//parameter[@uniqueID='" + uniqueID + "']/*/Range";
					node = deviceXmlDoc.SelectSingleNode(xPath+"/maxValue");
					node.Attributes["value"].Value = value;
					return true;
				}
			}
			catch
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Gets the actual value of the parameter
		/// </summary>
		/// <param name="uniqueID">The unique id of the parameter</param>
		/// <returns>string[0] = name, string[1] = value</returns>
		public string[] GetParameterActualValue(string uniqueID)
		{
			// Only entries 0 to 2 are filled: the fixed name, the value, and the g_labels
			// description. On failure the entries that were not reached stay null.
			string[] param = new string[3];
			string xPath = "//parameter[@uniqueID='" + uniqueID + "']/actualValue";
			try
			{
				XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
				param[0] = "actualValue";
				param[1] = node.Attributes["value"].Value;
				param[2] = this.GetElementDescription(node);
			}
			catch
			{}
			return param;
		}

		/// <summary>
		/// Gets the denotation of the parameter
		/// </summary>
		/// <param name="strUniqueID">Parameter unique id</param>
		/// <returns>string[0] = name, string[1] = value</returns>
		public string[] GetParameterDenotation(string strUniqueID)
		{
			string[] param = new string[3];
			string xPath = "//parameter[@uniqueID='" + strUniqueID + "']/denotation";
			try
			{
				XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
				param[0] = "denotation";
				// A denotation has no value. Only its description in entry 2 carries content.
				param[1] = "";
				param[2] = this.GetElementDescription(node);
			}
			catch
			{}
			return param;
		}

		/// <summary>
		/// Gets the default value of the parameter
		/// </summary>
		/// <param name="strUniqueID">Parameter unique id</param>
		/// <returns>string[0] = name, string[1] = value</returns>
		public string[] GetParameterDefaultValue(string strUniqueID)
		{
			string[] param = new string[3];
			string xPath = "//parameter[@uniqueID='" + strUniqueID + "']/DefaultValue";
			try
			{
				XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
				param[0] = "DefaultValue";
				param[1] = node.Attributes["value"].Value;
				param[2] = this.GetElementDescription(node);
			}
			catch
			{}
			return param;
		}

		/// <summary>
		/// Gets the minimum and maximum value range values of the parameter
		/// </summary>
		/// <param name="strUniqueID">Parameter unique id</param>
		/// <returns>string[0] = LowLimit (name), string[1] = minValue (value), string[2 ]= description,
		///			 string[3] = HighLimit (name), string[4] = maxValue (value), string[5] = description</returns>
		public string[] GetParameterRangeValues(string strUniqueID)
		{
			string[] param = new string[6];
			string xPath = "//parameter[@uniqueID='" + strUniqueID + "']/*/Range";
			try
			{
				XmlNode node = deviceXmlDoc.SelectSingleNode(xPath+"/minValue");
				param[0] = "LowLimit";
				param[1] = node.Attributes["value"].Value;
				param[2] = this.GetElementDescription(node);
				node = deviceXmlDoc.SelectSingleNode(xPath+"/maxValue");
				param[3] = "HighLimit";
				param[4] = node.Attributes["value"].Value;
				param[5] = this.GetElementDescription(node);
			}
			catch
			{}
			return param;
		}

		/// <summary>
		/// Gets the description of an parameter for a given language
		/// </summary>
		/// <param name="node">Xml-parameter node</param>
		/// <returns>Description for the parameter node and the language</returns>
		private string GetElementDescription(XmlNode node)
		{
			// Only the first child of the first g_labels element is read, whatever its language.
			for (int i=0; i<node.ChildNodes.Count; i++)
			{
				if (node.ChildNodes[i].Name == "g_labels")
				{
					XmlNode labelsNode = node.ChildNodes[i];
					return labelsNode.ChildNodes[0].InnerText;
				}
			}
			return "";
		}
        
		/// <summary>
		/// Returns number of file attributes
		/// </summary>
		/// <returns>number of file attributes</returns>
		public int GetFileAttributeCount()
		{
			string xPath = "//ProfileBody";
			XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
			if(nodeList!=null)
				return nodeList[nodeList.Count - 1].Attributes.Count;
			return 0;
		}

		/// <summary>
		/// Returns the name of a fileheader attribute for a given index
		/// </summary>
		/// <param name="index">index of the file attribute</param>
		/// <returns>the name of the file attribute</returns>
		public string GetFileAttributeName(int index)
		{
			string xPath = "//ProfileBody";
			XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
			if(nodeList!=null)
				return nodeList[nodeList.Count - 1].Attributes[index].Name;
			return "";
		}

		/// <summary>
		/// Returns the value of a fileheader attribute for a given index
		/// </summary>
		/// <param name="index">index of the file attribute</param>
		/// <returns>the value of the file attribute</returns>
		public string GetFileAttributeValue(int index)
		{
			string xPath = "//ProfileBody";
			XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
			if(nodeList!=null)
				return nodeList[nodeList.Count - 1].Attributes[index].Value;
			return "";		
		}

		/// <summary>
		/// Returns the number of all generel values which are represented by the 
		/// xml element CANopenGeneralFeatures e.g.
		/// <CANopenGeneralFeatures groupMessaging="false" granularity="1" dynamicChannelsSupported="false" NMTBootupSlave="false"
		///		simpleBootUpMaster="false" LSSSupported="true" CiA447Support="true" nrOfTxPDO="5" nrOfRxPDO="3" iec17044Support="false"
		///		dummyUsage="255:10001" segmentedSDOSupported="false"/>
		/// </summary>
		/// <returns>Number of CANopenGeneralFeatures attributes of xml deviceFile</returns>
		public int GetGeneralFeaturesCount()
		{
			string xPath = "//CANopenGeneralFeatures";
			XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
			if(node!=null)
				return node.Attributes.Count;
			return 0;
		}

		/// <summary>
		/// Returns the name of a CANopenGeneralFeatures attribute for a given index
		/// </summary>
		/// <param name="index">index of the CANopenGeneralFeatures attribute</param>
		/// <returns>the name of the CANopenGeneralFeatures attribute</returns>
		public string GetGeneralFeaturesName(int index)
		{
			string xPath = "//CANopenGeneralFeatures";
			XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
			if(node!=null)
				return node.Attributes[index].Name;
			return "";
		}

		/// <summary>
		/// Returns the value of a CANopenGeneralFeatures attribute for a given index
		/// </summary>
		/// <param name="index">index of the CANopenGeneralFeatures attribute</param>
		/// <returns>the value of CANopenGeneralFeatures attribute</returns>
		public string GetGeneralFeaturesValue(int index)
		{
			string xPath = "//CANopenGeneralFeatures";
			XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
			if(node!=null)
				return node.Attributes[index].Value;
			return "";
		}

		/// <summary>
		/// Returns the description string of an TPDO or RPDO
		/// </summary>
		/// <param name="sUniqueID">unique ID of the description</param>
		/// <returns>description of the tpdo or rpdo</returns>
		public string GetDescription(string sUniqueID)
		{
			try
			{
			string xPath="//parameter[@uniqueID='" + sUniqueID + "']/g_labels/Description";
			XmlNode node = deviceXmlDoc.SelectSingleNode(xPath);
			return node.InnerText;
			}
			catch{}
			return "";
		}

		/// <summary>
		/// Returns the existing count of the network variables represented by the value of CANopenObject index attribute.
		/// that has a range between 0xA000 and 0xBFFF +subIndex
		/// </summary>
		/// <returns>count of the network variables</returns>
		public int GetNetworkVarCount()
		{
			try
			{
			string xPath = "//CANopenObject[substring(@index,1,1) = 'A']";
			XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
			int subIndexCount = 0;
			for(int j=0; j<nodeList.Count; j++)
			{
				subIndexCount += nodeList[j].ChildNodes.Count;
				// Subindex 0 is not counted as a variable when it is the first child. An object
				// without children throws, and the count becomes 0.
				if ("0" == nodeList[j].ChildNodes[0].Attributes["subIndex"].Value)
					subIndexCount--;
			}
			return subIndexCount;
			}
			catch{return 0;}
		}

		/// <summary>
		/// Returns all existing network variables represented by the values of CANopenObject index attributes.
		/// that have a range between 0xA000 and 0xBFFF + subIndex
		/// </summary>
		/// <returns>string array containing the network variable values</returns>
		public string[] GetNetworkVars()
		{
			try
			{
				string xPath = "//CANopenObject[substring(@index,1,1) = 'A']";
				XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
				int subIndexCount = 0;
				int j;
				for(j=0; j<nodeList.Count; j++)
				{
					subIndexCount += nodeList[j].ChildNodes.Count;
					if ("0" == nodeList[j].ChildNodes[0].Attributes["subIndex"].Value)
						subIndexCount--;
				}
				// The array is sized with the same rule as GetNetworkVarCount. Entries have the
				// form "A000sub1".
				string[] sNetworkVar = new string[subIndexCount];
				int i = 0;
				for(j=0; j<nodeList.Count; j++)
				{
					for (int k=0; k<nodeList[j].ChildNodes.Count; k++)
					{
						//subindex 0 is activation parameter
						if ("0" != nodeList[j].ChildNodes[k].Attributes["subIndex"].Value && nodeList[j].ChildNodes[k] != null && subIndexCount >= i)
							sNetworkVar[i++] = nodeList[j].Attributes["index"].Value + "sub"
								+ nodeList[j].ChildNodes[k].Attributes["subIndex"].Value;
					}
				}
				return sNetworkVar;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		///  Retrieves all existing Tx PDO Mapping index within the CANopen device data 
		///  that have a range between 0x1A00 and 0x1AFF + 0x1B00 and 0x1BFF.
		/// </summary>
		/// <returns>List of Tx PDO Mapping index values as string</returns>
		public ArrayList GetTxPDOMappingIndexList()
		{
			try
			{
				ArrayList txList = new ArrayList();
				// The index is matched on its first two characters, so object indices are expected
				// as four upper-case hex digits.
				string xPath = "//CANopenObject[substring(@index,1,2) = '1A']";
				XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					txList.Add(node.Attributes["index"].Value);
				}
				xPath = "//CANopenObject[substring(@index,1,2) = '1B']";
				nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					txList.Add(node.Attributes["index"].Value);
				}
				return txList;
			}
			catch
			{}
			return null;
		}
        
		/// <summary>
		/// Retrieves all existing Tx PDO COM index within the CANopen device data 
		/// that have a range between 0x1800 and 0x18FF + 0x1900 and 0x19FF.
		/// </summary>
		/// <returns>List of Tx PDO COM index values as string</returns>
		public string[] GetTxPDOComIndexList()
		{
			try
			{
				ArrayList txList = new ArrayList();
				string xPath = "//CANopenObject[substring(@index,1,2) = '18']";
				XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					txList.Add(node.Attributes["index"].Value);
				}
				xPath = "//CANopenObject[substring(@index,1,2) = '19']";
				nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					txList.Add(node.Attributes["index"].Value);
				}
				// Copying to string[] keeps the return type typed. The element order is the 18xx
				// objects, then the 19xx objects.
				txList.GetType();
				string[] txPDOComIndex = new string[txList.Count];
				for (int i=0;i<txList.Count;i++)
				{
					txPDOComIndex[i]=(string)txList[i];
				}
				return txPDOComIndex;
			}
			catch
			{}
			return null;
		}

		/// <summary>
		/// Retrieves all existing subIndex of a hexIndex within the CANopen device data
		/// </summary>
		/// <param name="hexIndex">Index value as string</param>
		/// <returns>Array with all existing subIndex values as string list</returns>
		public string[] GetSubIndexList(string hexIndex)
		{
			try
			{
				ArrayList list = new ArrayList();
				string xPath = "//CANopenObject[@index='" + hexIndex + "']/*";
				XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					string subObjectKey = hexIndex+"sub";
					subObjectKey+=node.Attributes["subIndex"].Value;
					// Subindex 0 is left out of the result.
					if(!"0".Equals(node.Attributes["subIndex"].Value))
					{
						list.Add(subObjectKey);
					}
				}
				string[] arr = new string[list.Count];
				for (int i=0;i<list.Count;i++)
				{
					arr[i]=(string)list[i];
				}
				return arr;
			}
			catch
			{}
			return null;
		}

		/// <summary>
		/// Gets the maximum number of TxPDO, represented by the attribute nrOfTxPDO of the 
		/// general features element as stored in eds file.
		/// </summary>
		/// <returns>nrOfTxPDO value</returns>
		public int GetMaxTxPDO()
		{
			try
			{
				string xPath = "//CANopenGeneralFeatures";
				XmlNode featuresNode = deviceXmlDoc.SelectSingleNode(xPath);
				string nrOfTxPDO = featuresNode.Attributes["nrOfTxPDO"].Value;
				return Convert.ToInt32(nrOfTxPDO);
			}
			catch 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the maximum number of RxPDO, represented by the attribute nrOfRxPDO of the 
		/// general features element as stored in eds file.
		/// </summary>
		/// <returns>nrOfRxPDO value</returns>
		public int GetMaxRxPDO()
		{
			try
			{
				string xPath = "//CANopenGeneralFeatures";
				XmlNode featuresNode = deviceXmlDoc.SelectSingleNode(xPath);
				string nrOfRxPDO = featuresNode.Attributes["nrOfRxPDO"].Value;
				return Convert.ToInt32(nrOfRxPDO);
			}
			catch 
			{
				return 0;
			}
		}

		/// <summary>
		/// Retrieves all existing Rx PDO COM index within the CANopen device data
		/// that have a range between 0x14xxh and 0x16xxh.
		/// </summary>
		/// <returns>List of Rx PDO COM index values as string</returns>
		public ArrayList GetRxPDOComIndexList()
		{
			try
			{
				ArrayList rxList = new ArrayList();
				string xPath = "//CANopenObject[substring(@index,1,2) = '14']";
				XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					rxList.Add(node.Attributes["index"].Value);
				}
				xPath = "//CANopenObject[substring(@index,1,2) = '15']";
				nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					rxList.Add(node.Attributes["index"].Value);
				}
				return rxList;
			}
			catch
			{}
			return null;
		}

		/// <summary>
		/// Retrieves all existing Rx PDO Mapping index within the CANopen device data 
		/// that have a range between 0x1600 and 0x16xxh or 0x1701 and 0x17xxh.
		/// </summary>
		/// <returns>List of Rx PDO Mapping index values as string</returns>
		public ArrayList GetRxPDOMappingIndexList()
		{
			try
			{
				ArrayList rxList = new ArrayList();
				string xPath = "//CANopenObject[substring(@index,1,2) = '16']";
				XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					rxList.Add(node.Attributes["index"].Value);
				}
				xPath = "//CANopenObject[substring(@index,1,2) = '17']";
				nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					rxList.Add(node.Attributes["index"].Value);
				}
				return rxList;
			}
			catch
			{}
			return null;
		}

		/// <summary>
		/// Returns the existing entries represented by the dummyUsage element which
		/// has the value of Dummy element entry attribute that supported by the device.
		/// </summary>
		/// <returns>list of the dummy Sdo entries</returns>
		public string[] GetSuppDummyEntries()
		{
			ArrayList dummyEntries = new ArrayList();
			// Only entries whose text after '=' is exactly "1" are returned.
			string xPath = "//ApplicationLayers/dummyUsage/Dummy[substring-after(@entry,'=') = '1']";
			XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
			foreach(XmlNode node in nodeList)
			{
				dummyEntries.Add(node.Attributes["entry"].Value);
			}
			string[] dummyEntriesArray = new string[dummyEntries.Count];
			for (int i=0; i<dummyEntries.Count; i++)
			{
				dummyEntriesArray[i] = (string)dummyEntries[i];
			}
			return dummyEntriesArray;
		}

		/// <summary>
		/// Returns the value of the startIndex attribute of the DynChannel element which
		/// has the mainIndex value in his range between the startIndex attribute value and 
		/// the offset value which is the sum of startIndex and the attribute value lastIndex.
		/// </summary>
		/// <param name="mainIndex">Hex index value as string without starting 0x</param>
		/// <returns>Hex value of startIndex attribute without starting 0x</returns>
		public string GetDynChannelStartIndex(string mainIndex)
		{
			try
			{
				string startIndex="";
				long lngIndex = Defines.ConvertToDecimal("0x" + mainIndex);
				ArrayList channelStarts = GetSortedDynamicChannelIndices();
				// Intervals are built from consecutive sorted starts, so a channel runs from its
				// start up to just below the next start. Example: starts A000 and A100 with
				// mainIndex A080 give A000. An index outside every interval, including one below
				// the first start, falls through to the last start. With A000 and A100, A200
				// yields A100. An empty list throws here, and the method returns "".
				for (int i=0; i<channelStarts.Count-1; i++)
				{
					long iChannelStart = Defines.ConvertToDecimal("0x"+(string)channelStarts[i]);
					long iNextChannelStart = Defines.ConvertToDecimal("0x"+(string)channelStarts[i+1]);
					if (iChannelStart <= lngIndex && iNextChannelStart>lngIndex) 
					{
						startIndex = (string)channelStarts[i];
					}
				}
				if (startIndex.Equals(""))
				{
					// Reached only when no interval matched, so the last channel is treated as
					// open-ended.
					startIndex=(string)channelStarts[channelStarts.Count-1];
				}
				return startIndex;
			}
			catch
			{}
			return "";
		}

		/// <summary>
		/// Retrieves all existing value of the attribute value for the element supported bautrate that
		/// is a child element of the element physicalLayer.
		/// </summary>
		/// <returns>List with all bautrate values as string</returns>
		public ArrayList GetSupportedBautrate()
		{
			try
			{
				ArrayList baudRates = new ArrayList();
				string xPath = "//supportedBaudRate";
				XmlNodeList nodeList = deviceXmlDoc.SelectNodes(xPath);
				foreach(XmlNode node in nodeList)
				{
					string bautVal = node.Attributes["value"].Value;
					// Only the first space-separated token of each baud rate value is kept.
					string[] baudParts = bautVal.Split(' ');
					baudRates.Add(baudParts[0]);
				}
				return baudRates;
			}
			catch
			{}
			return null;
		}

		/// <summary>
		/// Returns the value of the attribute nodeID of the element deviceCommissioning
		/// </summary>
		/// <returns>actual nodeID value as string</returns>
		public string GetNodeID()
		{
			string xPath = "//deviceCommissioning";
			XmlNode commissioningNode = deviceXmlDoc.SelectSingleNode(xPath);
			try
			{
				return commissioningNode.Attributes["nodeID"].Value;
			}
			catch
			{}
			return "";
		}

		/// <summary>
		/// Returns the value of the element orderNumber
		/// </summary>
		/// <returns>order code value as string</returns>
		public string GetOrderCode()
		{
			string xPath = "//orderNumber";
			XmlNode orderNumberNode = deviceXmlDoc.SelectSingleNode(xPath);
			try
			{
				return orderNumberNode.InnerText;
			}
			catch{}
			return "";
		}
		#endregion

		#region public methods replacement for device properties editor


		/// <summary>
		/// Appends an CANopenObject after the last existing one
		/// </summary>
		/// <param name="values">array of attribute values; the first is the index value
		///						the others are referd to their element for example DefaultValue</param>
		/// <returns>Successful appended the node -> true</returns>
		public bool AppendCANopenObject(string[] values)
		{
			try
			{
				// Index values are stored in upper case so that the upper-cased lookups elsewhere
				// find them.
				values[0] = values[0].ToUpper();
				// Values are positional: values[i] becomes the attribute attributes[i]. More than
				// 11 values throws before the node is attached, and false is returned.
				string[] attributes = new string[] {"index", "name", "DefaultValue", "dataType", "ObjectType",
													   "AccessType", "LowLimit", "HighLimit", "objFlags",
														"PDOMapping", "actualValue"};
				XmlAttribute att = null;
				XmlNode objNode = deviceXmlDoc.CreateElement("CANopenObject");
				for (int i=0;i<values.Length;i++)
				{
					// Empty values create no attribute, so optional fields simply stay absent.
					if (values[i] != "")			// only create attributes with set value
					{
						att = deviceXmlDoc.CreateAttribute(attributes[i]);
						att.Value = values[i];
						objNode.Attributes.Append(att);
					}					
				}
				XmlNode objList = deviceXmlDoc.SelectSingleNode("//CANopenObjectList");
				objList.AppendChild(objNode);
				// OptionalObjects is kept in step with each append. It is parsed as Int16, so a
				// non-numeric value makes the method return false after the node has already been
				// appended.
				string sOptObj = objList.Attributes["OptionalObjects"].Value;
				int iCountOptObj = Convert.ToInt16(sOptObj) + 1;
				objList.Attributes["OptionalObjects"].Value = iCountOptObj.ToString();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes the CANopenObject that has the index strIndex
		/// </summary>
		/// <param name="strIndex">index value e.g. 1600</param>
		/// <returns>Successful removed the CANopenObject-> true</returns>
		public bool RemoveObject(string strIndex)
		{
			try
			{
				string objXPath = "//CANopenObject[@index='" + strIndex + "']";
				XmlNode objNode = deviceXmlDoc.SelectSingleNode(objXPath);
				XmlNode objList = deviceXmlDoc.SelectSingleNode("//CANopenObjectList");
				// The counter is decremented only after a successful removal. Any failure leaves
				// it unchanged and returns false.
				objList.RemoveChild(objNode);
				string sOptObj = objList.Attributes["OptionalObjects"].Value;
				int iCountOptObj = Convert.ToInt16(sOptObj) - 1;
				objList.Attributes["OptionalObjects"].Value = iCountOptObj.ToString();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes the subobject sub idx from the main object objIdx
		/// </summary>
		/// <param name="objIndex">object idx in form HHHH</param>
		/// <param name="subIndex">sub idx in form H</param>
		/// <returns>true of the sub idx object could be remove successfully; false if not</returns>
		public bool RemoveSubObject(string objIndex, string subIndex)
		{
			try
			{
				string objXPath = "//CANopenObject[@index='" + objIndex + "']";
				XmlNode objNode = deviceXmlDoc.SelectSingleNode(objXPath);
				objXPath = "//CANopenObject[@index='" + objIndex + "']//CANopenSubObject[@subIndex='" + subIndex + "']";
				XmlNode objSubNode = deviceXmlDoc.SelectSingleNode(objXPath);
				objNode.RemoveChild(objSubNode);
				// When only one child is left, it is dropped as well. PDO mapping objects (1A, 1B,
				// 16, 17) keep it even then.
				if (objNode.ChildNodes.Count == 1)
				{
					string sIndex = objIndex.Substring(0,2).ToUpper();
					if (!sIndex.Equals("1A") && 
						!sIndex.Equals("1B") && 
						!sIndex.Equals("16") &&
						!sIndex.Equals("17"))
						objNode.RemoveChild(objNode.FirstChild);
				}
				else
				{
					objXPath = "//CANopenObject[@index='" + objIndex + "']//CANopenSubObject[@subIndex='0']";
					objSubNode = deviceXmlDoc.SelectSingleNode(objXPath);
					XmlNodeList nodeList = objNode.ChildNodes;
					long nSubIndex = 0; 
					// Subindex values are parsed as hex, and the largest becomes the new entry
					// count in subindex 0. Note that it is written as a decimal string without a
					// prefix.
					for (int j=0,c=nodeList.Count; j<c; j++)
					{
						XmlNode subIndexNode = nodeList[j];
						if (subIndexNode.Attributes["subIndex"] != null)
						{
							long nCurSubIndex = Defines.ConvertToDecimal("0x"+subIndexNode.Attributes["subIndex"].Value);
							if (nCurSubIndex > nSubIndex)
								nSubIndex = nCurSubIndex;
						}
					}
					objSubNode.Attributes["actualValue"].Value = nSubIndex.ToString();
				}
				// subNumber holds the child count in hex, for example 3 children give "0x3". An
				// object without children loses the attribute entirely.
				if (objNode.ChildNodes.Count > 0)
					objNode.Attributes["subNumber"].Value = "0x"+Defines.ConvertToHexadecimalString(objNode.ChildNodes.Count);
				else
					objNode.Attributes.RemoveNamedItem("subNumber");
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends an CANopenObject after the last existing CANopenObject within all sub-objects
		/// </summary>
		/// <param name="values">array of attribute values; the first is the subIndex value,
		///						the all others are referd to their attitudes for example DefaultValue</param>
		/// <returns>Successful appended the node -> true</returns>
		public bool AppendCANopenSubObject(string[] values)
		{
			// Positions follow this array: values[0] is the object index, [1] the subIndex and [6]
			// the AccessType. Attributes are copied from position 1 on, so the index is not stored
			// on the subobject.
			string[] attributes = new string[] {"index","subIndex", "name", "DefaultValue", "dataType", "ObjectType", 
												   "AccessType", "PDOMapping", "actualValue"};
			string xPath = "//CANopenObject[@index='"+ values[0] +"']";
			XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
			bool wasChanged = false;
			// This runs before the append, so a missing subindex 0 is created first, with the new
			// subIndex as its actualValue.
			if (objNode != null)
				wasChanged |= this.CheckSubIndex0(objNode, values[0], values[6], values[1]);
			
			if (objNode != null)
			{
				XmlAttribute att = null;
				XmlNode subObjNode = deviceXmlDoc.CreateElement("CANopenSubObject");
				for (int i=1;i<values.Length;i++)
				{
					att = deviceXmlDoc.CreateAttribute(attributes[i]);
					att.Value = values[i];
					subObjNode.Attributes.Append(att);
				}
				XmlNode subIndexNode = deviceXmlDoc.SelectSingleNode(xPath + "/CANopenSubObject[@subIndex='"+ values[1] +"']");
				// A subIndex that already exists is not appended again. The result can still be
				// true if subindex 0 was just created.
				if (subIndexNode == null)
				{					
					objNode.AppendChild(subObjNode);
					if (objNode.Attributes["subNumber"] == null)
					{
						att = deviceXmlDoc.CreateAttribute("subNumber");
						// A first entry means subindex 0 plus the new one, so the count is 2.
						att.Value = "2"; // actual + number of entries = 2
						objNode.Attributes.Append(att);
					}
					else
					{
						objNode.Attributes["subNumber"].Value = "0x"+Defines.ConvertToHexadecimalString(objNode.ChildNodes.Count);
						// This re-runs after the append so that subindex 0 reflects the new
						// highest subindex.
						this.CheckSubIndex0(objNode, values[0], values[6], values[1]);
					}
					wasChanged = true;
				}				
			}
			return wasChanged;
		}

		/// <summary>
		/// Changes the values of the name and/or the actual value of an object.
		/// </summary>
		/// <param name="index">Main index value</param>
		/// <param name="subIndex">Sub index value</param>
		/// <param name="newName">New name value</param>
		/// <param name="newValue">New actual value</param>
		/// <returns>Successful appended the node -> true</returns>
		public bool EditCANOpenObject(string index, string subIndex, string newName, string newValue)
		{
			try
			{
				string xPath;
				if (subIndex != "")
					xPath = "//ApplicationLayers/CANopenObjectList/CANopenObject[@index='" + index + "']/CANopenSubObject[@subIndex='" + subIndex + "']";
				else
					xPath = "//CANopenObject[@index='" + index + "']";
				XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
                
				if (newName!=null)
					objNode.Attributes.GetNamedItem("name").Value = newName;
				if (newValue!=null)
				{
					XmlAttribute av = objNode.Attributes["actualValue"];
					if (av == null)
					{
						av = deviceXmlDoc.CreateAttribute("actualValue");
						objNode.Attributes.Append(av);
					}
					av.Value = newValue;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Changes the values of the name and/or the actual value of a subIndex.
		/// </summary>
		/// <param name="index">Main index value</param>
		/// <param name="subIndex">Sub index value</param>
		/// <param name="newName">New name value</param>
		/// <param name="newSubIndex">New subIndex value</param>
		/// <returns>Successful appended the node -> true</returns>
		public bool EditCANOpenObjectSubIndex(string index, string subIndex, string newName, string newSubIndex)
		{
			try
			{
				string xPath;
				if (subIndex != "")
					xPath = "//ApplicationLayers/CANopenObjectList/CANopenObject[@index='" + index + "']/CANopenSubObject[@subIndex='" + subIndex + "']";
				else
					xPath = "//CANopenObject[@index='" + index + "']";
				XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
                
				if (newName!=null)
					objNode.Attributes.GetNamedItem("name").Value = newName;
				if (newSubIndex!=null)
				{
					objNode.Attributes["subIndex"].Value = newSubIndex;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the description for an 'normal' parameter.
		/// </summary>
		/// <param name="index">main index (e.g. "1000")</param>
		/// <param name="subIndex">subindex if any (e.g ""), in form "_xx"</param>
		/// <param name="sParam">Parameter to set e.g. name, actualValue, DefaultValue; if language parameter do not set this</param>
		/// <param name="sDescription">description of the parameter at language us_en</param>
		/// <returns>true if the updating was successful; otherwise false</returns>
		public bool SetDescription(string index, string subIndex, string sParam, string sDescription)
		{
			try
			{
				bool wasNew = false;
				// subIndex is appended to the path only when it is non-empty.
				string objectXPath = "//CANopenObject[@index='"+ index +"']";
				if (subIndex != "")
					objectXPath += "/*[@subIndex='"+ subIndex +"']";
				XmlNode objectNode = deviceXmlDoc.SelectSingleNode(objectXPath);
				XmlNode descrNode = deviceXmlDoc.SelectSingleNode("//ApplicationProcess");
				// A new ApplicationProcess with an empty parameterList is built detached, and it
				// is attached to the parent of DeviceFunction only after the parameter has been
				// added.
				if (descrNode == null)
				{
					descrNode = deviceXmlDoc.CreateElement("ApplicationProcess");
					descrNode.AppendChild(deviceXmlDoc.CreateElement("parameterList"));
					wasNew = true;
				}                
				// The first description for an object converts it to parameter form, which moves
				// its value attributes into the parameter element. Later calls only update that
				// parameter.
				if (objectNode.Attributes["uniqueID"] == null)
					descrNode.ChildNodes[0].AppendChild(this.CreateParameterNode(objectNode, sDescription, sParam));
				else
				{
					XmlAttribute attr = objectNode.Attributes["uniqueID"];
					this.UpdateParameterNode(attr.Value.ToString(), sDescription, sParam);
				}
				//can move this only if CANopenGeneralFeatures is present in each card
				if (wasNew)
				{
					XmlNode defSysNode = deviceXmlDoc.SelectSingleNode("//DeviceFunction").ParentNode;
					defSysNode.AppendChild(descrNode);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the device commisioning information represented by the element deviceCommissioning.
		/// </summary>
		/// <param name="nodeID">Node id</param>
		/// <param name="nodeName">Name for the node</param>
		/// <param name="sBaudRate">Actual baud rate setting</param>
		/// <param name="networkNumber">Network for the node</param>
		/// <param name="sNetworkName">Network name</param>
		/// <param name="isManager">The znode is a manager node; true or false</param>
		/// <returns>true if the values are changed or are new; false if the update was not successful</returns>
		public bool SetDeviceCommisioning(int nodeID, string nodeName, string sBaudRate, int networkNumber,
			string sNetworkName, bool isManager)
		{
			// Values are compared as strings before they are written, so only real changes set the
			// result. Booleans are stored as "True" or "False".
			string xPath = "//deviceCommissioning";
			XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
			bool wasChanged = false;
			try
			{
				if (objNode != null)
				{
					//nodeId
					if (!(objNode.Attributes["nodeID"].Value.Equals(nodeID.ToString())))
					{
						objNode.Attributes["nodeID"].Value = nodeID.ToString();
						wasChanged = true;
					}
					//node name
					if (!objNode.Attributes["nodeName"].Value.Equals(nodeName))
					{
						objNode.Attributes["nodeName"].Value = nodeName;
						wasChanged = true;
					}
					//baud rate
					if (!objNode.Attributes["actualBaudRate"].Value.Equals(sBaudRate))
					{
						objNode.Attributes["actualBaudRate"].Value = sBaudRate;
						wasChanged = true;
					}
					//network id
					if (!objNode.Attributes["networkNumber"].Value.Equals(networkNumber.ToString()))
					{
						objNode.Attributes["networkNumber"].Value = networkNumber.ToString();
						wasChanged = true;
					}
					//network name
					if (!objNode.Attributes["networkName"].Value.Equals(sNetworkName))
					{
						objNode.Attributes["networkName"].Value = sNetworkName;
						wasChanged = true;
					}
					//is CANopen manager
					if (!objNode.Attributes["CANopenManager"].Value.Equals(isManager.ToString()))
					{
						objNode.Attributes["CANopenManager"].Value = isManager.ToString();
						wasChanged = true;
					}					

				}
				else
				{
					XmlAttribute attr = null;
					//no deviceCommisioning element is available; add this element
					objNode = deviceXmlDoc.CreateElement("deviceCommissioning");
					//nodeId
					attr = deviceXmlDoc.CreateAttribute("nodeID");
					attr.Value = nodeID.ToString();
					objNode.Attributes.Append(attr);
					//nodename
					attr = deviceXmlDoc.CreateAttribute("nodeName");
					attr.Value = nodeName;
					objNode.Attributes.Append(attr);
					//baudrate
					attr = deviceXmlDoc.CreateAttribute("actualBaudRate");
					attr.Value = sBaudRate;
					objNode.Attributes.Append(attr);
					//netwrok number
					attr = deviceXmlDoc.CreateAttribute("networkNumber");
					attr.Value = networkNumber.ToString();
					objNode.Attributes.Append(attr);
					//network name
					attr = deviceXmlDoc.CreateAttribute("networkName");
					attr.Value = sNetworkName;
					objNode.Attributes.Append(attr);
					//is CANopen manger
					attr = deviceXmlDoc.CreateAttribute("CANopenManager");
					attr.Value = isManager.ToString();
					objNode.Attributes.Append(attr);

					// A new commissioning element goes under NetworkManagement. If that element is
					// missing, this throws and false is returned.
					XmlNode objParent = deviceXmlDoc.SelectSingleNode("//NetworkManagement");
					objParent.AppendChild(objNode);

					wasChanged = true;
				}
				// COB-IDs that depend on the node ID are recalculated on every call, even when
				// nothing else changed.
				wasChanged |= this.AdaptObjectsWithNODEID(nodeID);
			}
			catch
			{
				return false;
			}
			return wasChanged;
		}

		/// <summary>
		/// Sets the node id of the device
		/// </summary>
		/// <param name="nodeID">New node id</param>
		/// <returns>Successful appended the node -> true</returns>
		public bool SetNodeID(int nodeID)
		{
			string xPath = "//deviceCommissioning";
			XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
			try
			{
				// The new node ID is written before the COB-ID recalculation, and then the file is
				// saved. Saving only happens for names containing "$".
				objNode.Attributes["nodeID"].Value = nodeID.ToString();
				this.AdaptObjectsWithNODEID(nodeID);
				this.SaveConfiguration();
			}
			catch
			{
				return false;
			}
			return true;
		}
        
		/// <summary>
		/// Sets the node name given in the attribute of the deviceCommissioning element
		/// </summary>
		/// <param name="sNodeName">New node name</param>
		/// <returns>Successful appended the node -> true</returns>
		public bool SetNodeName(string sNodeName)
		{
			string xPath = "//deviceCommissioning";
			XmlNode objNode = deviceXmlDoc.SelectSingleNode(xPath);
			try
			{
				string sActuallyName = objNode.Attributes["nodeName"].Value;
				// An unchanged name returns false, so the result reports a change rather than
				// success.
				if (sNodeName.Equals(sActuallyName))
					return false;
				else
					objNode.Attributes["nodeName"].Value = sNodeName;
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the synchronisation object values
		/// </summary>
		/// <param name="sWindowLength">may be an empty string</param>
		/// <param name="sCyclePeriode">may be an empty string</param>
		/// <param name="sSyncManager">if this is set [COB-ID should always available]; else set it empty</param>
		/// <returns>true if the settings are seccessfull</returns>
		public bool SetSynchronisationObject(string sWindowLength, string sCyclePeriode, string sSyncManager)
		{
			try
			{
				// The index is compared unquoted, so XPath converts the attribute to a number.
				// This matches only indices made of decimal digits, such as 1005 to 1007.
				string objXPath = "//CANopenObject[@index=";
				// The parameters map as follows: 1005 takes the sync manager value, 1006 the cycle
				// period and 1007 the window length.
				XmlNode objNode = deviceXmlDoc.SelectSingleNode(objXPath + "1005]");
				if (objNode == null)
					this.AddSyncObject("1005", sSyncManager);
				else
					this.UpdateSyncObject(objNode, sSyncManager);
				objNode = deviceXmlDoc.SelectSingleNode(objXPath + "1006]");
				if (objNode == null)
					this.AddSyncObject("1006", sCyclePeriode);
				else
					this.UpdateSyncObject(objNode, sCyclePeriode);
				objNode = deviceXmlDoc.SelectSingleNode(objXPath + "1007]");
				if (objNode == null)
					this.AddSyncObject("1007", sWindowLength);
				else
					this.UpdateSyncObject(objNode, sWindowLength);                
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes the objects COB-ID Sync, Sync window length and Sync CycleTime from file
		/// </summary>
		/// <returns>true if the objects are removed</returns>
		public bool RemoveSynchronisationObject()
		{
			// Each removal ignores a missing object, so the result is always true.
			this.RemoveObject("1005");
			this.RemoveObject("1006");
			this.RemoveObject("1007");			
			return true;
		}

		/// <summary>
		/// Removes all network variables within eds file
		/// </summary>
		/// <returns>true if the removing was successful</returns>
		public bool ClearAllNWVars()
		{
			try
			{
				XmlNode objList = deviceXmlDoc.SelectSingleNode("//CANopenObjectList");

				// Only objects whose index begins with 'A' are removed, and the OptionalObjects
				// counter is left as it is.
				string objXPath = "//CANopenObject[substring(@index,1,1) = 'A']";
				XmlNodeList nwVarNodes = deviceXmlDoc.SelectNodes(objXPath);
				foreach (XmlNode nwNode in nwVarNodes)
				{
					objList.RemoveChild(nwNode);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the current filename
		/// </summary>
		/// <param name="fileName">new filename</param>
		public void SetNewFileName(string fileName)
		{
			this.sFileName = fileName;
		}
		#endregion

		#region private methods

		/// <summary>
		/// Creates a new parameter node that is refered to the object node.
		/// </summary>
		/// <param name="objectNode">Node from which the related values are copied</param>
		/// <param name="sDescription">Description for the parameter</param>
		/// <param name="sParam">Additional attribute name for filling the description; if empty use only name attribute</param>
		/// <returns>the new created parameter node</returns>
		private XmlNode CreateParameterNode(XmlNode objectNode, string sDescription, string sParam)
		{
			// After this runs, DefaultValue, AccessType and the limits are gone from the object
			// node and live only in the parameter. actualValue and name stay on the object, and
			// readers with a uniqueID switch to the parameter path.
			XmlAttribute att = null;
			//create an parameter node
			XmlNode paramNode = deviceXmlDoc.CreateElement("parameter");		
			if (sParam == "")
				this.SetGLabelDescription(paramNode, sDescription, "us_en");

			//set the unique id in both nodes
			att = deviceXmlDoc.CreateAttribute("uniqueID");
			try
			{
				// A subobject has no index attribute, so this throws and the ID is built from the
				// parent index plus subIndex. Example: object 1800 gives "ID1800", and subindex 1
				// of it gives "ID18001".
				att.Value = "ID" + objectNode.Attributes["index"].Value;
			}
			catch //subobject
			{
				att.Value = "ID" + objectNode.ParentNode.Attributes["index"].Value + objectNode.Attributes["subIndex"].Value;
			}
			objectNode.Attributes.Append(att);
			// The same ID is kept on both nodes because it links them.
			paramNode.Attributes.Append((XmlAttribute)att.Clone());

			XmlElement parameterNode = null;
			if(objectNode.Attributes["actualValue"]!=null)
			{
				parameterNode = deviceXmlDoc.CreateElement("actualValue");
				att = deviceXmlDoc.CreateAttribute("value");
				att.Value = objectNode.Attributes["actualValue"].Value;
				parameterNode.Attributes.Append(att);
				if (sParam == "actualValue")
					this.SetGLabelDescription(parameterNode, sDescription, "us_en");
				paramNode.AppendChild(parameterNode);
			}
			if(objectNode.Attributes["DefaultValue"]!=null)
			{
				parameterNode = deviceXmlDoc.CreateElement("DefaultValue");
				att = deviceXmlDoc.CreateAttribute("value");
				att.Value = objectNode.Attributes["DefaultValue"].Value;
				parameterNode.Attributes.Append(att);
				if (sParam == "DefaultValue")
					this.SetGLabelDescription(parameterNode, sDescription, "us_en");
				paramNode.AppendChild(parameterNode);
				//delete the old property node, because param nodes should always use one property for value
				objectNode.Attributes.Remove(objectNode.Attributes["DefaultValue"]);
			}
			if(objectNode.Attributes["AccessType"]!=null)
			{
				att = deviceXmlDoc.CreateAttribute("access");
				att.Value = this.GetParameterAccessType(objectNode);
				paramNode.Attributes.Append(att);
				objectNode.Attributes.Remove(objectNode.Attributes["AccessType"]);
			}
			if(objectNode.Attributes["name"]!=null)
			{
				XmlElement denominationNode = deviceXmlDoc.CreateElement("denotation");
				if (sParam == "name")
					this.SetGLabelDescription(denominationNode, sDescription, "us_en");
				paramNode.AppendChild(denominationNode);
			}
			// The limits move only as a pair. If only one of them is present, both stay on the
			// object.
			if(objectNode.Attributes["LowLimit"]!=null && objectNode.Attributes["HighLimit"]!=null)
			{
				XmlNode allowedValuesNode = deviceXmlDoc.CreateElement("allowedValues");
				XmlNode rangeNode = deviceXmlDoc.CreateElement("Range");
				rangeNode.AppendChild(deviceXmlDoc.CreateElement("minValue"));
				att = deviceXmlDoc.CreateAttribute("value");
				att.Value = objectNode.Attributes["LowLimit"].Value;
				if (sParam == "LowLimit")
					this.SetGLabelDescription(rangeNode.ChildNodes[0], sDescription, "us_en");
				rangeNode.ChildNodes[0].Attributes.Append(att);
				rangeNode.AppendChild(deviceXmlDoc.CreateElement("maxValue"));
				att = deviceXmlDoc.CreateAttribute("value");
				att.Value = objectNode.Attributes["HighLimit"].Value;
				if (sParam == "HighLimit")
					this.SetGLabelDescription(rangeNode.ChildNodes[1], sDescription, "us_en");
				rangeNode.ChildNodes[1].Attributes.Append(att);
				allowedValuesNode.AppendChild(rangeNode);
				objectNode.Attributes.Remove(objectNode.Attributes["LowLimit"]);//set both as new value
				objectNode.Attributes.Remove(objectNode.Attributes["HighLimit"]);//set both as new value
				paramNode.AppendChild(allowedValuesNode);
			}
			return paramNode;
		}

		/// <summary>
		/// Updates the Description value of the given parameter node (based on the UniqueID)
		/// </summary>
		/// <param name="sParam">Parameter to which the description should be set; else empty use only name</param>
		private void UpdateParameterNode(string sUniqueID, string sDescription, string sParam)
		{
			string xPath = "//parameter[@uniqueID='"+ sUniqueID +"']";	
			XmlNode paramNode = deviceXmlDoc.SelectSingleNode(xPath);
			// An empty sParam puts the description directly on the parameter element.
			if (sParam == "")
				this.SetGLabelDescription(paramNode, sDescription, "us_en");
			else
			{
				XmlNode subNode = deviceXmlDoc.SelectSingleNode(xPath + "/"+ sParam);
				// Attribute names that differ from element names are mapped: name to denotation,
				// and the limits to the minValue and maxValue elements under Range.
				if (sParam == "name")
					subNode = deviceXmlDoc.SelectSingleNode(xPath + "/denotation");
				else if (sParam == "LowLimit")
					subNode = deviceXmlDoc.SelectSingleNode(xPath + "/*/minValue");
				else if (sParam == "HighLimit")
					subNode = deviceXmlDoc.SelectSingleNode(xPath + "/*/maxValue");
				this.SetGLabelDescription(subNode, sDescription, "us_en");
			}
		}

		/// <summary>
		/// Sets the description value within the g_labels element based on the parent node
		/// </summary>
		/// <param name="parent">Element that should have the childnodes g_labels -> Description</param>
		/// <param name="description">Description value</param>
		/// <param name="language">Language of the description value e.g. us_en</param>
		private void SetGLabelDescription(XmlNode parent, string description, string language)
		{
			XmlNode gLabelNode = null;
			foreach (XmlNode node in parent.ChildNodes)
			{
				if (node.Name == "g_labels")
				{
					// An existing g_labels has the text of its first child replaced, and the
					// language argument is not applied. Only a new g_labels gets the lang
					// attribute.
					node.ChildNodes[0].InnerText = description;
					gLabelNode = node;
					break;
				}
			}
			if (gLabelNode == null)
			{
				gLabelNode = deviceXmlDoc.CreateElement("g_labels");
				gLabelNode.AppendChild(deviceXmlDoc.CreateElement("Description"));
				XmlAttribute attr = deviceXmlDoc.CreateAttribute("lang");
				attr.Value = language;
				gLabelNode.ChildNodes[0].Attributes.Append(attr);
				gLabelNode.ChildNodes[0].InnerText = description;
				parent.AppendChild(gLabelNode);
			}
		}

		/// <summary>
		/// Converts the value of the attribute AccessType to a value that is needed for parameter access.
		/// </summary>
		/// <param name="node">Node that have the value of attribute AccessType</param>
		/// <returns>converted value; default value is "read"</returns>
		private string GetParameterAccessType(XmlNode node)
		{
			try
			{
				// Object access codes are mapped to parameter access. Every rw variant becomes
				// readWrite, unknown codes pass through unchanged, and a missing attribute gives
				// "read".
				switch(node.Attributes["AccessType"].Value)
				{
					case "ro": 
						return "read";
					case "wo":
						return "Write";
					case "rw":
					case "rwr":
					case "rww":
						return "readWrite";
					case "const":
						return "noAccess";
					default:
						return node.Attributes["AccessType"].Value;
				}
			}
			catch {}
			return "read";
		}

		/// <summary>
		/// Checks if subIndex = 0 already exists and updates the actual value with the given subindex if the inserted subIndex is greater than the existing one
		/// </summary>
		/// <param name="parentNode">parent node over which the child iteration should be done (should be a CANopenObject)</param>
		/// <param name="index">index of the object to be searched. This is the right object because xml-parentNode should be an index node</param>
		/// <param name="accessType">if subindex 0 not exists this value should be used to make it consistent</param>
		/// <param name="insertedSubIndex">inserted subIndex if greater than existing subindex0-actualvalue should be changed</param>
		/// <returns>true if the the actual value should be changed</returns>
		private bool CheckSubIndex0(XmlNode parentNode, string index, string accessType, string insertedSubIndex)
		{
			bool wasChange = false;
			string xPath = "//CANopenObject[@index='" + index + "']/CANopenSubObject[@subIndex='0']";
			XmlNode subIndexNode = deviceXmlDoc.SelectSingleNode(xPath);
			if (subIndexNode == null)
			{
				XmlAttribute attr = null;
				XmlNode subObjNode = deviceXmlDoc.CreateElement("CANopenSubObject");
				attr = deviceXmlDoc.CreateAttribute("subIndex");
				attr.Value = "0";
				subObjNode.Attributes.Append(attr);
				attr = deviceXmlDoc.CreateAttribute("name");
				attr.Value = "number of entries";
				subObjNode.Attributes.Append(attr);
				attr = deviceXmlDoc.CreateAttribute("DefaultValue");
				attr.Value = "0x0";
				subObjNode.Attributes.Append(attr);
				attr = deviceXmlDoc.CreateAttribute("actualValue");
				attr.Value = insertedSubIndex;
				subObjNode.Attributes.Append(attr);
				attr = deviceXmlDoc.CreateAttribute("ObjectType");
				attr.Value = "0x07";
				subObjNode.Attributes.Append(attr);
				attr = deviceXmlDoc.CreateAttribute("dataType");
				attr.Value = "0x05";
				subObjNode.Attributes.Append(attr);
				attr = deviceXmlDoc.CreateAttribute("AccessType");
				attr.Value = accessType;
				subObjNode.Attributes.Append(attr);
				attr = deviceXmlDoc.CreateAttribute("PDOMapping");
				attr.Value = "0x0";
				subObjNode.Attributes.Append(attr);
				wasChange = true;
				parentNode.AppendChild(subObjNode);
			}
			else if (subIndexNode.Attributes["actualValue"] != null)
			{
				long maxSubIndex = 0;
				long subIndex;
				foreach(XmlNode node in parentNode.ChildNodes)
				{
					// Every child is assumed to have a subIndex attribute in hex. For children 0,
					// 1 and 0A the maximum is 10, stored as "0x" plus the hex string.
					subIndex = Defines.ConvertToDecimal("0x" + node.Attributes["subIndex"].Value);
					if (subIndex > maxSubIndex)
						maxSubIndex = subIndex;
				}
				subIndexNode.Attributes["actualValue"].Value = "0x"+Defines.ConvertToHexadecimalString(maxSubIndex);
			}
			return wasChange;
		}

		/// <summary>
		/// Appends a CANopenObject for the sync object
		/// </summary>
		/// <param name="sIndex">Object index</param>
		/// <param name="paramValue">Parameter value, that is [COB-ID Sync]: actual value; [Sync cycletime and Sync window length]: parameter value</param>
		private void AddSyncObject(string sIndex, string paramValue)
		{
			// This layout follows AppendCANopenObject: paramValue becomes DefaultValue, access is
			// rw, the limits and objFlags are left out, and PDOMapping is 0x0. With 10 values,
			// actualValue is not set.
			string[] values = new string[10] {sIndex, "COB-ID Sync message", paramValue, "0x0007", "0x0007",
											"rw", "", "", "", "0x0" };
			if (sIndex.Equals("1007"))
				values[1] = "Snyc. Window Legth";
			if (sIndex.Equals("1006"))
				values[1] = "Sync. Cycle periode";
			this.AppendCANopenObject(values);
		}

		/// <summary>
		/// Updates the parameter attribute in the repesented node of type CANopenObject
		/// </summary>
		/// <param name="node">CANopenObject node</param>
		/// <param name="paramValue">Parameter value</param>
		private void UpdateSyncObject(XmlNode node, string paramValue)
		{
			// "-1" means a reset to the object's DefaultValue, or 0x0 when there is none.
			if ("-1".Equals(paramValue))
			{
				paramValue = "0x0";
				if (node.Attributes["DefaultValue"] != null)
					paramValue = node.Attributes["DefaultValue"].Value;
			}
			if (node.Attributes["ParameterValue"] != null)
			{
				node.Attributes["actualValue"].Value = paramValue;
			}
			else
			{
				XmlAttribute attr = deviceXmlDoc.CreateAttribute("actualValue");
				attr.Value = paramValue;
				node.Attributes.Append(attr);
			}
		}

		/// <summary>
		/// Adapts all DefaultValue attributes that contains the string NODEID, which normally is the value of the subIndex 0 for COB-ID's of TPDO's or RPDO's.
		/// </summary>
		/// <param name="nodeID">Inserted value of the node number</param>
		/// <returns>true if something was changed; else false</returns>
		private bool AdaptObjectsWithNODEID(int nodeID)
		{
			bool wasChanged = false;
			// translate upper-cases the DefaultValue, so any spelling of NODEID matches. Only
			// subobjects are searched.
			string xPath = "//CANopenSubObject[contains(translate(@DefaultValue, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ'), 'NODEID')]";
			XmlNodeList subIndexNodes = deviceXmlDoc.SelectNodes(xPath);
			if (subIndexNodes != null)
				wasChanged |= this.CalculateNodeIDValue(nodeID, subIndexNodes);
			return wasChanged;
		}

		/// <summary>
		/// Adapts all DefaultValue attributes that contains the string NODEID, which normally is the value of the subIndex 0 for COB-ID's of TPDO's or RPDO's.
		/// </summary>
		/// <param name="nodeID">Inserted value of the node number</param>
		/// <returns>true if something was changed; else false</returns>
		private bool AdaptObjectsWithNODEID_old(int nodeID)
		{
			try
			{
				bool wasChanged = false;
				string xPath = "//CANopenObject[contains(translate(@DefaultValue, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ'), 'NODEID')]";
				XmlNodeList objNodes = deviceXmlDoc.SelectNodes(xPath);
				if (objNodes != null)
					wasChanged |= this.CalculateNodeIDValue(nodeID, objNodes);
                
				xPath = "//CANopenSubObject[contains(translate(@DefaultValue, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ'), 'NODEID')]";
				XmlNodeList subIndexNodes = deviceXmlDoc.SelectNodes(xPath);
				if (subIndexNodes != null)
					wasChanged |= this.CalculateNodeIDValue(nodeID, subIndexNodes);

				xPath = "//CANopenObject[contains(translate(@actualValue, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ'), 'NODEID')]";
				objNodes = deviceXmlDoc.SelectNodes(xPath);
				if (objNodes != null)
					wasChanged |= this.CalculateNodeIDValue(nodeID, objNodes);
                
				xPath = "//CANopenSubObject[contains(translate(@actualValue, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ'), 'NODEID')]";
				subIndexNodes = deviceXmlDoc.SelectNodes(xPath);
				if (subIndexNodes != null)
					wasChanged |= this.CalculateNodeIDValue(nodeID, subIndexNodes);

				return wasChanged;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Calculates the node id specific value represented by NODEID within the DefaultValue parameter of the given XMLNodes
		/// </summary>
		/// <param name="nodeID">Inserted nodeID for calculation</param>
		/// <param name="nodes">XMLNode list for calculation</param>
		/// <returns>true if actual values are changed; else false is returned</returns>
		private bool CalculateNodeIDValue(int nodeID, XmlNodeList nodes)
		{
			bool wasChanged = false;
			foreach(XmlNode node in nodes)
			{
				bool nodeChanged = false;
				string index = "";
				// A subobject is reported as "<index>sub<subIndex>", for example "1800sub1". An
				// object is reported by its index alone.
				if(node.Attributes["subIndex"] != null)
				{
					index = node.ParentNode.Attributes["index"].Value;
					index += "sub"+node.Attributes["subIndex"].Value;
				}
				else
					index = node.Attributes["index"].Value;
				// Example: a DefaultValue of "NODEID+0x200" with node 0x1A gives 0x21A.
				string defaultValueHex = node.Attributes["DefaultValue"].Value;
				//value converted back from XML has patterns like NODEID+0x200 - represents the node id specific offset 
				//enter a value of nodeID in order to get the absolute value in decimal				
				long decValue = Defines.EvaluateFormula(defaultValueHex,nodeID);
				//make a hex string
				string newActualValue = "0x"+Defines.ConvertToHexadecimalString(decValue);
				if (node.Attributes["actualValue"] == null)
				{
					XmlAttribute attr = null;
					//no actualValue attribute is available; add attribute with node specific value
					attr = deviceXmlDoc.CreateAttribute("actualValue");
					attr.Value = newActualValue;
					node.Attributes.Append(attr);
					wasChanged = nodeChanged = true;
				}
				else
				{
					string actualValue = node.Attributes["actualValue"].Value;					
					string sUpperActualValue = node.Attributes["actualValue"].Value.ToUpper();
					//if the actualValue attribute of the node might be specific, change it
					if (-1 != sUpperActualValue.IndexOf("NODEID", 0))
					{
						node.Attributes["actualValue"].Value = newActualValue;
						wasChanged = nodeChanged = true;
					}
					//if already COB-ID is an COB-ID should not be changed except node ID offset has changed; Check this here

					//only allow further processing if COB-ID is already in use
					if (!Defines.IsCOBIdActive(sUpperActualValue))
						continue;

					string sIndx = index.Substring(0,2).ToUpper();
					//only allow further processing if the new COB-ID would be active
					//eg. must not change COB-ID from 0x80000200 to 0x8000021A
					if (!Defines.IsCOBIdActive(newActualValue))
						continue;
                    
					// actualValue is parsed as hex here. A value that cannot be parsed throws out
					// of the method.
					int iInsActCOBID = Convert.ToInt32(actualValue,16);
					//ddd converts by default from decimal number to hex value
					//and set n-bit prefix value; for example 200 %d (with 8 bit prefix) gets 0xC8 %x (with 8 bit prefix)
					//next code must be compatible with this way (e.g. using %AND 0x0); may be better to detect COBID_OFFSET within XDC differently?
					if (sIndx.Equals("18"))
					{
						// TPDO communication objects keep their COB-ID when its low byte is
						// between 1 and 127. Example: 0x240 has low byte 0x40 and is kept, while
						// 0x1C8 has low byte 0xC8 and is recomputed.
						if((iInsActCOBID % 256 > 0) && (iInsActCOBID % 256 < 128))
							continue;
						node.Attributes["actualValue"].Value = newActualValue;
						wasChanged = nodeChanged = true;
					}
					if (sIndx.Equals("14"))
					{
						// RPDO communication objects keep their COB-ID when its low byte is above
						// 128, as a TPDO COB-ID taken over from another node has. Example: 0x185 is
						// kept, while 0x205 is recomputed.
						if((iInsActCOBID % 256 > 128) && (iInsActCOBID % 256 <= 255))
							continue;
						node.Attributes["actualValue"].Value = newActualValue;
						wasChanged = nodeChanged = true;
					}                    
				}
                string paramName = "";
                XmlNode nameNode = (node.Attributes["subIndex"] != null) ? node.ParentNode : node;
                if (nameNode.Attributes["name"] != null)
                    paramName = nameNode.Attributes["name"].Value;
				// The event is raised only for a node whose value was set in this pass.
				if (nodeChanged && (this.changeCobIDValue_event != null))
				{
					this.changeCobIDValue_event(newActualValue, index, paramName);
				}
			}
			return wasChanged;
		}
		#endregion
	}
}
