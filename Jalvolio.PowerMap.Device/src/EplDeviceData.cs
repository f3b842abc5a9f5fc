/*
 * Reads and edits an XML device description through one XmlDocument, covering the CANopen object
 * list under ApplicationLayers/CANopenObjectList, ProfileBody, PowerlinkGeneralFeatures and
 * deviceCommissioning. Every query builds an XPath string from the caller's index text, and edits
 * change the in-memory document in place. LoadConfiguration must run first, and SaveConfiguration
 * writes everything back after making a backup. An object's values sit either as attributes on
 * CANopenObject/CANopenSubObject or, once SetDescription has given it a uniqueID, in a linked
 * parameter element. GetAttributeValue, GetAttributeCount and GetAttribute read both layouts.
 * Sub-objects are addressed either by an index plus a sub-index or by one string of the form index
 * + "sub" + subIndex, such as "2000sub1".
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Xml;
using System.IO;


namespace Jalvolio.PowerMap.Device
{
   public class EplDeviceData
   {
      public EplDeviceData()
      {
      } 
      /// <summary>
      /// Null until LoadConfiguration runs. Methods without a try block then throw a
      /// NullReferenceException, and those with one return their empty default.
      /// </summary>
      XmlDocument deviceXmlDoc;
      /// <summary>
      /// Path that SaveConfiguration backs up and overwrites. It can carry the extra ".xdc" suffix
      /// chosen in LoadConfiguration.
      /// </summary>
      private string sFileName = "";
      /// <summary>
      /// Object index remembered by the last GetAttributeCount or GetAttribute call made with
      /// isSubIndex false. Sub-index calls to either method use it as the parent, so the index call
      /// must come first.
      /// </summary>
      private string sCurIndex = "";

      public void LoadConfiguration(string filename)
      {
         // Each call starts from a fresh document, so edits to the previous document that were not
         // saved are lost.
         deviceXmlDoc = new XmlDocument();
         sFileName = filename;
         try
         {	// HACK for publish ApPart file
            // A file with the extra ".xdc" suffix takes precedence over the plain name, and a
            // later save writes to the file that was read.
            if (File.Exists(filename + ".xdc"))
            {
               sFileName = filename + ".xdc";
               deviceXmlDoc.Load(sFileName);
            }
            else
            {
               // A missing or malformed file is swallowed below. The document then stays empty, so
               // later queries find no nodes while sFileName still points at the file.
               deviceXmlDoc.Load(filename);
            }
       }
         catch(Exception )
         {
            
         }         
      }

      public void SaveConfiguration()
      {
         // The current file is copied to name.bak, replacing any older backup, before the new
         // content is written, so the previous saved state survives one save.
         FileInfo fi = new FileInfo(sFileName);
         // Nothing here is caught: if the file at sFileName does not exist, CopyTo throws and the
         // document is not saved.
         fi.CopyTo(sFileName + ".bak", true);
         SetModifiedValues();
         deviceXmlDoc.Save(sFileName);		 
      }

      public bool ExistIndex(string index)
      {
         // The index must match the stored attribute text exactly, including letter case and
         // leading zeros. For example, "1A00" does not find an object stored as "1a00".
         string strPath = "//CANopenObject[@index='"+index+"']";
         XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
         if (node!=null)
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// checks if the xdd file is a IEC61850 device profile
      /// </summary>
      /// <returns></returns>
      public bool IsIECRelevant()
      {
         string strPath = "//PowerlinkGeneralFeatures";
         try
         {
            XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
            // A missing PowerlinkGeneralFeatures element or DynamicChannels attribute throws and
            // is caught as false. Only the exact text "3" counts, so "03" yields false.
            string isIec = node.Attributes["DynamicChannels"].Value;
            if(isIec.Equals("3"))
            {
               return true;
            }
         }catch
         {
            return false;
         }
         return false;
      }

      public int GetIndexCount()
      {
         // Counts every element child of the list. GetIndex selects only CANopenObject elements,
         // so its positions 0..count-1 line up with this count only when the list holds nothing
         // else.
         string strPath = "//ApplicationLayers/CANopenObjectList/*";
         XmlNodeList nodes = deviceXmlDoc.SelectNodes(strPath);
         return nodes.Count;
      }
      
      public string GetIndex(int indexCount)
      {
         string strPath = "//ApplicationLayers/CANopenObjectList/CANopenObject";
         XmlNodeList nodes = deviceXmlDoc.SelectNodes(strPath);
         if (nodes != null)
         {
            // The position is not checked, so an out-of-range value surfaces as an exception to
            // the caller.
            return  nodes[indexCount].Attributes["index"].Value;            
         }
         return "";
      }
      ///<summary>
      ///Read the number of subIndex
      ///</summary>
      ///<param name="index">index at which we want to know the number of subIndex</param>
      ///<returns>The number of subIndex</returns>
      public int GetSubIndexCount(int index)
      {
         string strPath = "//ApplicationLayers/CANopenObjectList/*";
         XmlNodeList nodes = deviceXmlDoc.SelectNodes(strPath);
         // The position is into the object list, and ChildNodes counts every child node of that
         // object, sub-index 0 included.
         return nodes[index].ChildNodes.Count;
      }

      public int GetSubObjectCountByIndex(string index)
      {
         string strPath = "//CANopenObject[@index='"+index+"']";
         try
         {
            XmlNode n = deviceXmlDoc.SelectSingleNode(strPath);
            // Same count as GetSubIndexCount but looked up by index text. A missing object makes n
            // null, and the exception is turned into 0.
            return n.ChildNodes.Count;
         }
         catch
         { }
         return 0;
      }
      ///<summary>
      ///Read the subIndex of a given index
      ///</summary>
      ///<param name="indexValue">index at which we want the subIndex</param>
      ///<param name="subIdx">position of the subIndex</param>
      ///<returns>Return the subIndex requested</returns>
      public string GetSubIndex(string indexValue, int subIdx)
      {
         string strPath = "//ApplicationLayers/CANopenObjectList/CANopenObject[@index='" + indexValue + "']/CANopenSubObject";
         try
         {
            XmlNodeList nodes = deviceXmlDoc.SelectNodes(strPath);
            // Positional: subIdx 0 is the first CANopenSubObject in document order. An index with
            // no matching object, or a position past the end, returns "".
            if(subIdx < nodes.Count)
               return nodes[subIdx].Attributes["subIndex"].Value;
         }
         catch
         {
         }
         return "";
      }
      /// <summary>
      /// Returns the value as string at attribute level
      /// Used to get the mapping objects settings
      /// </summary>
      /// <param name="objIndex">Index of the SubObject</param>
      /// <param name="subIndex">subindex of the SubObject</param>
      /// <param name="attributeName">Name of the attribute</param>
      /// <returns>The attribute value</returns>
      public string GetSubObjectAttributeValue(string objIndex,string subIndex, string attributeName)
      {
         string retval = "";
         // The descendant axis finds the sub-object at any depth. Only attributes on the
         // sub-object itself are read, so values that CreateParameterNode moved into a parameter
         // element are not seen here and come back as "".
         string strPath = "//CANopenObject[@index='" + objIndex + "']//CANopenSubObject[@subIndex='" + subIndex + "']";
         try
         {
            XmlNode n = deviceXmlDoc.SelectSingleNode(strPath);
            retval = n.Attributes[attributeName].Value;
         }
         catch
         { }
         return retval;
      }

         
      ///<summary>
      ///Read the number of attribute(name,actualValue,...) + the one in the uniquID 
      ///</summary>
      ///<param name="index">index or subIndex</param>
      ///<param name="isSubIndex">Is it a subIndex ?</param>
      public int GetAttributeCount(string index,bool isSubIndex)
      {
         // Result is the object's own attribute count plus the attribute count of the parameter
         // its uniqueID points to. GetAttribute is then called with positions 0..count-1.
         int count = 0;
         string strPath="";         

         XmlNode node;

         // Is it a subIndex or an index ?
         if (!isSubIndex)
         {
            // Matches any element carrying this index attribute, not only CANopenObject.
            strPath = "//*[@index='"+index+"']";
            sCurIndex = index;
         }
         else
         {
            // The sub-object path uses sCurIndex as the parent, so it finds the wrong object or
            // nothing if no index call came before.
            strPath = "//*/CANopenObject[@index='" +
                      sCurIndex+"']/*[@subIndex='"+ 
                      index + "']";
         }
         // Get the node according to the path
         node = deviceXmlDoc.SelectSingleNode(strPath);
         if (node != null)
         {
            count = node.Attributes.Count;
         }
         // Is there an uniquID
         try
         {
            // When node is null this line throws and the catch leaves count at 0. When the
            // parameter is missing, the count stays at the object's own attributes.
            if (node.Attributes["uniqueID"]!=null) 
            {
               // Count his attribute
               string path = "//parameter[@uniqueID='" + node.Attributes["uniqueID"].Value + "']";
               count += (deviceXmlDoc.SelectSingleNode(path)).Attributes.Count;
            }
         }
         catch
         {
         }
         return count;
      }

      ///<summary>
      ///Read the attribute (name,actualValue,...) + the one in the uniquID
      ///</summary>
      ///<param name="indexValue">index or subIndex</param>
      ///<param name="countNumber">count the number of the attribute we want to read</param>
      ///<param name="isSubIndex">Is it a subIndex ?</param>
      ///<returns>Return the attribute data[0] = what kind of attribute(name, uniqueID, ...) data[1] = his value ex : name of device</returns>
      public string[] GetAttribute(string indexValue,int countNumber,bool isSubIndex)
      {
         string strPath = "";
         // Slot 0 is the attribute name, slot 1 its value, and slot 2 an extra description. All
         // three stay null when nothing could be read.
         string[] data = new string[3];
         XmlNode node = null;

         // Is it an subIndex or an index ?
         if (!isSubIndex)
         {
            sCurIndex = indexValue;
            strPath = "//*[@index='" + indexValue + "']";
         }
         else
         {
            strPath = "//*/CANopenObject[@index='" +
                            sCurIndex + "']/*[@subIndex='" + indexValue + "']";
         }
         // Get the node according to the path
         node = deviceXmlDoc.SelectSingleNode(strPath);

         // Positions below the object's own attribute count read the object; higher positions fall
         // to the parameter branch below.
         if (node != null && countNumber < node.Attributes.Count)
         {
            // Get the attribute
            data[0] = node.Attributes[countNumber].Name;
            data[1] = node.Attributes[countNumber].Value;
            data[2] = "";
            // For the name attribute of an object with a uniqueID, slot 2 gets the denotation's
            // description, but only when that text differs from the name itself.
            if ((data[0] == "name") && node.Attributes["uniqueID"] != null)
            {
               string[] name = GetParameterDenotation(node.Attributes["uniqueID"].Value);
               if(name[2] != data[1])
               {
                  data[2] = name[2];
               }
            }
            
         }
         else
         {
            // Gettting the attribute of the uniqueID
            try
            {
               // Parameter attributes are served in reverse order. Example: the object has 4
               // attributes and the parameter has 2 (uniqueID, access), so count is 6. Position 4
               // reads parameter attribute 6-4-1=1 (access, reported as AccessType), and position
               // 5 reads attribute 0 (uniqueID). A position of 6 or more gives a negative index,
               // which throws and leaves data null.
               string path = "//parameter[@uniqueID='" + node.Attributes["uniqueID"].Value + "']";
               int count = (deviceXmlDoc.SelectSingleNode(path)).Attributes.Count + node.Attributes.Count;
               string attributeName = (deviceXmlDoc.SelectSingleNode(path)).Attributes[count - countNumber - 1].Name;
               data[0] = attributeName;
               data[1] = (deviceXmlDoc.SelectSingleNode(path)).Attributes[count - countNumber - 1].Value;
               data[2] = "";
               // Base on the epd documentation
               // ParameterAccess should only be read or write.
               // To be homogenous with the Device data, they should be "AccessType"
                  // AccessType should have this value :
                  // ro = read only
                  // wo = write only
                  // ???? const
                  // rw = read and write
                  // rwr = read and write with read mapping support
                  // rww = read and write with write mapping support
               if(attributeName.ToLower() == ("access".ToLower()))
               {
                  data[0] = "AccessType";
                  data[1] = Defines.ConvertParamAccess2ObjectAccessType(data[1]);
               }
          
            }
            catch
            {
            }
         }
         return data;
      }

      
		
	
      ///<summary>
      ///Read the value of a given attribute
      ///</summary>
      ///<param name="index">index at which we want to retreive informations</param>
      ///<param name="xmlAttrName">attribute for which we want the value</param>
      ///<returns>The value of the attribute requested</returns>
      public string GetAttributeValue(string index, string xmlAttrName)
      {
         try
         {
            // "ParameterValue" and "ParameterName" are accepted as aliases for the XML attributes
            // actualValue and name.
            if (xmlAttrName.Equals("ParameterValue"))
            {
               xmlAttrName = "actualValue";
            }
            if (xmlAttrName.Equals("ParameterName"))
            {
               xmlAttrName = "name";
            }
            // Splits on each of the characters 's', 'u' and 'b', not on the word. For example,
            // "2000sub1" gives ["2000","","","1"], so element 0 is the index and the last element
            // is the sub-index.
            string[] indextemp = index.Split("sub".ToCharArray()); 
            // The lookup text is upper-cased, so "200a" finds an object stored as "200A" but not
            // one stored in lower case.
            string path = "//CANopenObject[@index='" + index.ToUpper() + "']";
            if (-1 != index.IndexOf("sub"))
            {
               path = "//CANopenObject[@index='" + indextemp[0].ToUpper() + "']//CANopenSubObject[@subIndex='" + indextemp[indextemp.Length - 1].ToUpper() + "']";
            }

            XmlNode node = deviceXmlDoc.SelectSingleNode(path);
            // Objects without a uniqueID hold values directly as attributes; with a uniqueID the
            // values live in the linked parameter element, and other names such as name and
            // dataType are still read from the object.
            if (node.Attributes["uniqueID"] == null)
            {
               return node.Attributes[xmlAttrName].Value;
            }
            else
            {
               string uniqueID = node.Attributes["uniqueID"].Value;
               if (xmlAttrName.Equals("AccessType"))
               {
                  // CreateParameterNode moves AccessType to the parameter's access attribute.
                  XmlNode paramNode = deviceXmlDoc.SelectSingleNode("//parameter[@uniqueID='" + uniqueID + "']");
                  if (node.Attributes["AccessType"] == null && paramNode != null && paramNode.Attributes["access"] != null)
                     return Defines.ConvertParamAccess2ObjectAccessType(paramNode.Attributes["access"].Value);
                  // Reached when the object still has its own AccessType or the parameter has no
                  // access attribute. This second path is built without upper-casing.
                  // GetParameterAccessType yields "read" when the object has no AccessType.
                  path = "//CANopenObject[@index='" + indextemp[0] + "']";
                  if (-1 != index.IndexOf("sub"))
                  {
                     path = path + "/*[@subIndex='" + indextemp[indextemp.Length-1] + "']";
                  }
                  node = deviceXmlDoc.SelectSingleNode(path);
                  return Defines.ConvertParamAccess2ObjectAccessType(GetParameterAccessType(node));
               }
               else if (xmlAttrName.Equals("actualValue"))
               {
                  // Reads the value of the parameter's actualValue child. If that child is
                  // missing, slot 1 is null, so the result is null rather than "".
                  return (GetParameterActualValue(uniqueID))[1];
               }
               else if (xmlAttrName.Equals("DefaultValue"))
               {
                  return (GetParameterDefaultValue(uniqueID))[1];
               }
               else if (xmlAttrName.Equals("LowLimit"))
               {
                  string[] rangeValues = GetParameterRangeValues(uniqueID);
                  // Slot 1 of the range array is the minValue; a missing Range makes the call
                  // throw, and the outer catch returns "".
                  return rangeValues[1];
               }
               else if (xmlAttrName.Equals("HighLimit"))
               {
                  string[] rangeValues = GetParameterRangeValues(uniqueID);
                  // Position 4 of the range array is the maxValue and position 1 the minValue;
                  // position 0 is only the "LowLimit" label text.
                  return rangeValues[4];

               }
               else if (node.Attributes[xmlAttrName] != null)
               {
                  // Attributes that were not moved, such as name or dataType, are read from the
                  // object even when it has a uniqueID.
                  return node.Attributes[xmlAttrName].Value;
               }
               else
               {
                  
                  return "";
               }

            }
            


         }
         catch
         { }
         // Any missing node or attribute along the way ends here with "".
         return "";
      }

      public string[] GetParameterActualValue(string uniqueID)
      {
         // Returns [label, value, description]. The label is set before the value is read, so a
         // parameter without an actualValue child yields {"actualValue", null, null}.
         string[] valueArray = new string[3];
         string path = "//parameter[@uniqueID='" + uniqueID + "']/actualValue";
         try
         {
            XmlNode node = deviceXmlDoc.SelectSingleNode(path);
            valueArray[0] = "actualValue";
            valueArray[1] = node.Attributes["value"].Value;
            valueArray[2] = GetElementDescription(node);
         }
         catch
         { }
         return valueArray;
       }

      public string[] GetParameterDenotation(string strUniqueID)
      {
         string[] valueArray = new string[3];
         string path = "//parameter[@uniqueID='" + strUniqueID + "']/denotation";
         try
         {
            XmlNode node = deviceXmlDoc.SelectSingleNode(path);
            valueArray[0] = "denotation";
            // A denotation element has no value attribute, so slot 1 is always "". Slot 2 is null
            // when the denotation is missing, because GetElementDescription then throws.
            valueArray[1] = "";
            valueArray[2] = GetElementDescription(node);
         }
         catch
         { }
         return valueArray;
      }

      public string[] GetParameterDefaultValue(string strUniqueID)
      {
         string[] valueArray = new string[3];
         string path = "//parameter[@uniqueID='" + strUniqueID + "']/DefaultValue";
         try
         {
            XmlNode node = deviceXmlDoc.SelectSingleNode(path);
            valueArray[0] = "DefaultValue";
            valueArray[1] = node.Attributes["value"].Value;
            valueArray[2] = GetElementDescription(node);
         }
         catch
         { }
         return valueArray;
      }

      public string[] GetParameterRangeValues(string strUniqueID)
      {
         string[] valueArray = new string[6];
         // The wildcard step matches the allowedValues wrapper that CreateParameterNode writes, or
         // any other element directly under the parameter that holds a Range.
         string path = "//parameter[@uniqueID='" + strUniqueID + "']/*/Range";
         try
         {
            XmlNode node = deviceXmlDoc.SelectSingleNode(path+"/minValue");
            valueArray[0] = "LowLimit";
            valueArray[1] = node.Attributes["value"].Value;
            valueArray[2] = GetElementDescription(node);
            // Slots fill in order, so a Range with a minValue but no maxValue returns the first
            // four slots with slots 4 and 5 null.
            node = deviceXmlDoc.SelectSingleNode(path+"/maxValue");
            valueArray[3] = "HighLimit";
            valueArray[4] = node.Attributes["value"].Value;
            valueArray[5] = GetElementDescription(node);
         }
         catch
         { }
         return valueArray;
      }

		/// <summary>
		/// Returns the Description of a parameter value. We have to search for the
		/// Subelement containing the Description because the g_labels can be
		/// at different positions.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
      private string GetElementDescription(XmlNode node)
      {
         // Only the first g_labels child is used, and its first child's text is returned whatever
         // that child's name or lang is. A null node throws here, so callers depend on their own
         // catch.
         for (int i = 0; i < node.ChildNodes.Count; i++)
         {
            if (node.ChildNodes[i].Name == "g_labels")
            {
               XmlNode subNode = node.ChildNodes[i];
               return subNode.ChildNodes[0].InnerText;
            }
         }
         return "";
      }

      ///<summary>
      ///Return the number of attribute in the ProfileBody
      ///</summary>
      public int GetFileAttributeCount()
      {
         string strPath = "//ProfileBody";
         XmlNodeList nodes = deviceXmlDoc.SelectNodes(strPath);
         if (nodes != null)
         {
            // When the document has several ProfileBody elements, the last one in document order
            // is used. The same applies to the two methods below.
            return nodes[nodes.Count-1].Attributes.Count;            
         }
         return 0;
      }

      ///<summary>
      ///Returns the name of the attribute in ProfileBody
      ///</summary>
      ///<param name="index">position of the attribute</param>
      public string GetFileAttributeName(int index)
      {
         string strPath = "//ProfileBody";
         XmlNodeList nodes = deviceXmlDoc.SelectNodes(strPath);
         if (nodes != null)
         {
            return nodes[nodes.Count-1].Attributes[index].Name;            
         }
         return "";
      }

      ///<summary>
      ///Returns the value of the attribute in ProfileBody
      ///</summary>
      ///<param name="index">position of the attribute</param>
      public string GetFileAttributeValue(int index)
      {
         string strPath = "//ProfileBody";
         XmlNodeList nodes = deviceXmlDoc.SelectNodes(strPath);
         if (nodes != null)
         {
            return nodes[nodes.Count-1].Attributes[index].Value;            
         }
         return "";
      }

      public int GetGeneralFeaturesCount()
      {
         string strPath = "//PowerlinkGeneralFeatures";
         // Only the first PowerlinkGeneralFeatures element is read, and attributes are addressed
         // by position, matching GetGeneralFeaturesName/Value.
         XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
         if (node != null)
         {
            return node.Attributes.Count;            
         }
         return 0;
      }

      public string GetGeneralFeaturesName(int index)
      {
         string strPath = "//PowerlinkGeneralFeatures";
         XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
         if (node != null)
         {
            return node.Attributes[index].Name;            
         }
         return "";
      }

      public string GetGeneralFeaturesValue(int index)
      {
         string strPath = "//PowerlinkGeneralFeatures";
         XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
         if (node != null)
         {
            return node.Attributes[index].Value;            
         }
         return "";
      }

      public string GetDescription(string sUniqueID)
      {
         try
         {
            // Only a Description element directly under the parameter's own g_labels is read, not
            // descriptions attached to the parameter's value children.
            string path = "//parameter[@uniqueID='" + sUniqueID + "']/g_labels/Description";
            XmlNode node = deviceXmlDoc.SelectSingleNode(path);
            return node.InnerText;
         }
         catch
         {
         }
         return "";
      }
      
      public int GetNetworkVarCount()
      {
         try
         {
            // XPath substring is 1-based and case-sensitive, so only objects whose index text
            // starts with a lower-case 'a' are counted.
            string strPath = "//CANopenObject[substring(@index,1,1) = 'a']";
            XmlNodeList objNodes = deviceXmlDoc.SelectNodes(strPath);
            int subObjCount = 0;
            for (int i = 0; i < objNodes.Count; i++)
            {
               subObjCount += objNodes[i].ChildNodes.Count;
               // Sub-index 0 is left out of the count only when it is the first child. Example: an
               // object with children 0, 1, 2 and 3 adds 3. An object with no children throws, and
               // the whole count becomes 0.
               if("0" == objNodes[i].ChildNodes[0].Attributes["subIndex"].Value)
               {
                  subObjCount--;
               }
            }

            return subObjCount;
         }
         catch
         {
            return 0;
         }
      }

      public ArrayList GetNetworkVars()
      {
         try
         {
            // Entries have the form index + "sub" + subIndex, such as "a000sub2", which is the
            // address format GetAttributeValue splits.
            ArrayList netVars = new ArrayList();

            string strPath = "//CANopenObject[substring(@index,1,1) = 'a']";
            XmlNodeList objNodes = deviceXmlDoc.SelectNodes(strPath);
            int subObjCount = 0;
            for (int i = 0; i < objNodes.Count; i++)
            {
               subObjCount += objNodes[i].ChildNodes.Count;
               if("0" == objNodes[i].ChildNodes[0].Attributes["subIndex"].Value)
               {
                  subObjCount--;
               }
            }
            int subCount = 0;
            for (int i = 0; i < objNodes.Count; i++)
            {
               for (int j = 0; j < objNodes[i].ChildNodes.Count; j++)
               {
                  // Sub-index 0 is skipped wherever it appears among the children.
                  if ("0" != objNodes[i].ChildNodes[j].Attributes["subIndex"].Value)
                  {
                     if (objNodes[i].ChildNodes[j] != null && subObjCount >= subCount)
                     {
                        netVars.Add(objNodes[i].Attributes["index"].Value + "sub" + objNodes[i].ChildNodes[j].Attributes["subIndex"].Value);
                     }
                  }
               }
            }
            return netVars;
         }
         catch
         {
            // Any failure returns null rather than a partial list, so callers must handle null.
            return null;
         }
      }

		
      //!<summary>
      //! GetSubObjectIndecesWithoutSub0(string mainIndexHex)
      //!   generates a list as strings of all index/sub-index combinations.
      //! <param name="mainIndexHex">
      //! The index in hex format (0x1800 -> "1800")
      //! </param>
      //!</summary>
      public ArrayList GetSubObjectIndecesWithoutSub0(string mainIndexHex)
      {
         try
         {
            ArrayList al = new ArrayList();
            // Every element child must carry a subIndex attribute; one without it throws, and the
            // method returns null.
            string strPath = "//CANopenObject[@index='"+mainIndexHex+"']/*";
            XmlNodeList subObjList = deviceXmlDoc.SelectNodes(strPath);
            foreach(XmlNode n in subObjList)
            {
               //here we have all the subobjects
               string tempIndexStr = mainIndexHex+"sub";
               tempIndexStr +=n.Attributes["subIndex"].Value;
               // Example: "1800" with sub-objects 0, 1 and 2 yields ["1800sub1","1800sub2"].
               if(!("0".Equals(n.Attributes["subIndex"].Value)))
               {
                  al.Add(tempIndexStr);
               }
                  
            }
            return al;
         }
         catch
         {
            return null;
         }
      }

      public ArrayList GetTxPDOMappingObjectIndices()
      {
         // Dieses Profilobjekt mappt die Daten in das zyklischen IO Frame.  
         // Die zu übertragenden Nutzdaten dieses und des nachfolgenden 
         // Profilobjektes 0x1A01 werden aus dieser Objektliste zusammengesetzt.
         // Jedes der Subobjekte enthält die Adresse des bei der Übertragung zu
         // verwendenden Profilobjektes. Damit können Variablen aus 
         // verschiedenen CANopen Applikationsobjekten in die PDO-Nachricht 
         // gemapt werden.
         // (Subobjekt 0 enthält diese Adresse für die erste Variable...) 
         try
         {
            string strPath = "//CANopenObject";
            ArrayList defineChars = new ArrayList();
            // The prefix match is case-sensitive, so an index stored as "1a00" is not returned.
            // Results list all "1A" indices before all "1B" indices.
            defineChars.Add("1A");
            defineChars.Add("1B");
            
            return GetIndexListWithDefines2FirstChar(defineChars,strPath);
         }
         catch
         {
            return null;
         }
      }
      
      public ArrayList GetTxPDOCommunicationObjectIndices()
      {
         // Die Profil-Objekte 0x18xx enthalten die Kommunikationsparameter.
         // (Identifier, Übertragungsart, etc.) 
         try
         {
            string strPath = "//CANopenObject";
            ArrayList defineChars = new ArrayList();
            // Same prefix search as the other PDO lookups. Indices starting with "18" come first,
            // followed by those starting with "19".
            defineChars.Add("18");
            defineChars.Add("19");
            
            return GetIndexListWithDefines2FirstChar(defineChars,strPath);
         }
         catch
         {
            return null;
         }
      }
      
      public ArrayList GetRxPDOMappingObjectIndices()
      {
//       Dieses Profilobjekt mappt die PDO-Nachricht auf die Anwendungsvariablen. 
//       Die übertragenen Nutzdaten dieses und des nachfolgenden Profilobjektes 
//       0x17xx werden in diesem Profilobjekt eingetragen.
//       Jedes der Subobjekte enthält die Adresse des bei der Übertragung zu
//       verwendenden Profilobjektes. Über das Sendeprofil können Variablen aus 
//       verschiedenen EPL Anwendungsobjektent von einem Netzteilnehmer an andere 
//       Netzteilnehmer verteilt werden.
         try
         {
            string strPath = "//CANopenObject";
            ArrayList defineChars = new ArrayList();
            // Indices starting with "16" come first, then those starting with "17".
            defineChars.Add("16");
            defineChars.Add("17");
            
            return GetIndexListWithDefines2FirstChar(defineChars,strPath);
         }
         catch
         {
            return null;
         }
      }
      
      public ArrayList GetRxPDOCommunicationObjectIndices()
      {
         // Die Profil-Objekte 0x14xx enthalten die Kommunikationsparameter.
         // (Identifier, Übertragungsart, etc.) 
         try
         {
            string strPath = "//CANopenObject";
            ArrayList defineChars = new ArrayList();
            // Indices starting with "14" come first, then those starting with "15".
            defineChars.Add("14");
            defineChars.Add("15");
            
            return GetIndexListWithDefines2FirstChar(defineChars,strPath);
         }
         catch
         {
            return null;
         }
      }
      
      public bool AppendCANopenObject(string[] values)
      {
         // values is positional against these names. An empty string leaves that attribute out.
         // For example, {"2000","Speed","","0x0006"} writes index, name and dataType.
         string[] attrNames = {"index", "name", "DefaultValue", "dataType", "ObjectType", "AccessType", "LowLimit", "HighLimit","objFlags", "PDOMapping"};
         try
         {
            XmlAttribute attr=null;
              // create node CANopenObject
            XmlNode newNode = deviceXmlDoc.CreateElement("CANopenObject");  
            // More than 10 values throws here, before anything is appended, so false is returned
            // and the document is unchanged.
            for(int i=0;i<values.Length;i++)
            {
               if (values[i] != "")
               {
                  attr = deviceXmlDoc.CreateAttribute(attrNames[i]);
                  attr.Value = values[i];
                  newNode.Attributes.Append(attr);
               }
            }
            
            // append this node to the node CANopenObjectList
            XmlNode mainNode = deviceXmlDoc.SelectSingleNode("//CANopenObjectList");
            // Appended to the first CANopenObjectList without checking whether the index already
            // exists.
            mainNode.AppendChild(newNode);
            string val = mainNode.Attributes["OptionalObjects"].Value;
            // OptionalObjects is parsed as a 16-bit number. If it is missing or not numeric, the
            // exception comes after the append, so false is returned while the object stays in the
            // document.
            Int32 count = Convert.ToInt16(val)+1;
            //sets the OptionalObjects attribute to the new value
            mainNode.Attributes["OptionalObjects"].Value = count.ToString();
         }
         catch
         {
            return false;
         }
         return true;
      }
      
      public bool RemoveObject(string strIndex)
      {
         try
         {
            // remove specific node in function of the index
            string strPath = "//CANopenObject[@index='" + strIndex + "']";
            // The object must be a direct child of the first CANopenObjectList. Otherwise
            // RemoveChild throws and false is returned with the counter unchanged.
            XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
            XmlNode mainNode = deviceXmlDoc.SelectSingleNode("//CANopenObjectList");
            mainNode.RemoveChild(node);

            //decrement the OptionalObjects field
            //sets the OptionalObjects attribute to the new value
            string val = mainNode.Attributes["OptionalObjects"].Value;
            // Mirrors the increment in AppendCANopenObject under the same parsing rule.
            Int32 count = Convert.ToInt16(val)-1;
            mainNode.Attributes["OptionalObjects"].Value = count.ToString();
         }
         catch
         {
            return false;
         }
         return true;
      }
      
      public bool RemoveSubObject(string objIndex, string subIndex)
      {
         try
         {
            // get parent node
            string strPath = "//CANopenObject[@index='" + objIndex + "']";
            // Both lookups match the exact text of index and subIndex. A missing sub-object makes
            // RemoveChild throw, and false is returned.
            XmlNode parentNode = deviceXmlDoc.SelectSingleNode(strPath);
            strPath = "//CANopenObject[@index='" + objIndex + "']//CANopenSubObject[@subIndex='" + subIndex + "']";
            XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
            //removes the child CANopenSubObject
            parentNode.RemoveChild(node);
            //update subNumber attribute of index
            XmlNodeList subObjLst = parentNode.ChildNodes;
            Int32 maxSubIndex = 0;
            for(int i = 0; i<subObjLst.Count;i++)
            {
               XmlNode cobj = subObjLst[i];
               // Takes the first attribute of each child as its sub-index in decimal. This matches
               // the nodes written by AppendCANopenSubObject and CheckSubIndex0, where subIndex
               // comes first. Text such as "0x1" throws after the removal has already happened.
               Int32 idx = Convert.ToInt32(cobj.Attributes[0].Value);
               if(idx > maxSubIndex)
               {
                  maxSubIndex = idx; 
               }
            }
            // subNumber becomes the highest remaining sub-index. For example, after removing 2
            // from 0, 1, 2 and 3 it is 3.
            parentNode.Attributes["subNumber"].Value = maxSubIndex.ToString();
            // Only sub-index 0 left means no real entries remain, so it is removed too. subNumber
            // was already set to 0 from it above.
            if(parentNode.ChildNodes.Count == 1)
            {
               //remove sub-entry - zero if no entry is left
               parentNode.RemoveChild(parentNode.FirstChild);
            }
            else
            {
               strPath = "//CANopenObject[@index='" + objIndex + "']//CANopenSubObject[@subIndex='" + "0" + "']";
               XmlNode zeroSubIdx = deviceXmlDoc.SelectSingleNode(strPath);
               // Sub-index 0 gets the number of remaining entries other than itself. For example,
               // children 0, 1 and 3 give a count of 3, and 2 is passed for conversion.
               zeroSubIdx.Attributes["actualValue"].Value = "0x"+
                  Defines.ConvertToHexadecimalString(
                  parentNode.ChildNodes.Count-1);
            }
         }
         catch
         {
            return false;
         }
         return true;
      }      
      public bool AppendCANopenSubObject(string[] values)
      {
         // values[0] names the parent object and is not written. Slots 1..7 map to these names,
         // and empty strings are written too, unlike in AppendCANopenObject.
         string[] attrNames = {"index", "subIndex", "name", "DefaultValue", "dataType", "ObjectType", "AccessType","PDOMapping"};
         string strPath = "//CANopenObject[@index='" + values[0] + "']";
         XmlNode parentNode = deviceXmlDoc.SelectSingleNode(strPath);

         bool dirty = false;

         if (parentNode != null)
         {
            XmlAttribute attr=null;
            // create node CANopenSubObject
            XmlNode newNode = deviceXmlDoc.CreateElement("CANopenSubObject");  
            // There is no try block in this method, so more than 8 values throws to the caller.
            for(int i=1;i<values.Length;i++)
            {
               attr = deviceXmlDoc.CreateAttribute(attrNames[i]);
               attr.Value = values[i];
               newNode.Attributes.Append(attr);
            }

            //check if the subIndex has already been defined
            XmlNode existing = deviceXmlDoc.SelectSingleNode(
               strPath + "/CANopenSubObject[@subIndex='" + values[1] + "']");
            // A duplicate sub-index is not replaced; the new node is dropped and no change is
            // reported.
            if (null == existing)
            {
               // Runs before the new node is appended. Example: with children 0 and 1 present,
               // sub-index 0 gets a count of 2, which matches the two entries after the append. An
               // object with no children gets a new sub-index 0 with actualValue "0x1".
               dirty |= CheckSubIndex0(parentNode, values[0]);
               // append this node to the node Index
               parentNode.AppendChild(newNode);
               //increment subNumber field
               if(null == parentNode.Attributes["subNumber"])
               {
                  attr = deviceXmlDoc.CreateAttribute("subNumber");
                  // Takes the first attribute of the second child. When the parent was empty
                  // before this call, its children are now the new sub-index 0 and the new node,
                  // so this is the new node's subIndex.
                  attr.Value = (parentNode.ChildNodes[1]).Attributes[0].Value;
                  parentNode.Attributes.Append(attr);
               }
               else
               {
                  XmlNodeList subObjLst = parentNode.ChildNodes;
                  Int32 maxSubIndex = 0;
                  for(int i = 0; i<subObjLst.Count;i++)
                  {
                     XmlNode cobj = subObjLst[i];
                     // The same decimal parse of each child's first attribute as in
                     // RemoveSubObject.
                     Int32 idx = Convert.ToInt32(cobj.Attributes[0].Value);
                     if(idx > maxSubIndex)
                     {
                        maxSubIndex = idx; 
                     }
                  }
                  parentNode.Attributes["subNumber"].Value = maxSubIndex.ToString();
               }
               dirty = true;
            }
         }
         // True only when a sub-object was appended; a missing parent or an existing sub-index
         // returns false.
         return dirty;
      }

      public bool EditCANOpenObject(string index, string subIndex, string newName, string newValue)
      {
         try
         {
            string path = "";
            // A null subIndex edits the object itself, and the path then matches any element whose
            // index attribute equals the text.
            if (subIndex != null)
            {
               path = "//ApplicationLayers/CANopenObjectList/CANopenObject[@index='" + index + "']/CANopenSubObject[@subIndex='" + subIndex + "']";
            }
            else
            {
               path = "//*[@index='" + index + "']";
            }

            XmlNode node = deviceXmlDoc.SelectSingleNode(path);
            if (newName != null)
            {
               // The name attribute must already exist. If it does not, GetNamedItem gives null,
               // the exception returns false, and the value below is not written either.
               node.Attributes.GetNamedItem("name").Value = newName;
            }
            if (newValue != null)
            {
               // Only the attribute on the object or sub-object is written; a linked parameter's
               // actualValue child is not touched.
               XmlAttribute actualNode = node.Attributes["actualValue"];
               if (actualNode == null)
               {
                  // create it
                  actualNode = deviceXmlDoc.CreateAttribute("actualValue");
                  node.Attributes.Append(actualNode);
               }
               actualNode.Value = newValue;
            }
         }
         catch
         {
            return false;
         }
         return true;
      }

      public bool SetDescription(string index, string subIndex, string sParam, string sDescription)
      {
         try
         {
            bool bNewProcess = false;
            string path = "//CANopenObject[@index='" + index + "']";

            // An empty subIndex targets the object itself.
            if (subIndex != "")
            {
               path = path + "/*[@subIndex='" + subIndex + "']";
            }
            XmlNode node = deviceXmlDoc.SelectSingleNode(path);
            XmlNode oAp = deviceXmlDoc.SelectSingleNode("//ApplicationProcess");
            // A new ApplicationProcess is built detached with a parameterList child, and it is
            // attached only after the parameter has been added.
            if (oAp == null)
            {
               // Create new Node
               oAp = deviceXmlDoc.CreateElement("ApplicationProcess");
               // Append new parameter list.
               oAp.AppendChild(deviceXmlDoc.CreateElement("parameterList"));
               bNewProcess = true;
            }
            // New parameters are appended to the first child of ApplicationProcess, which must be
            // the parameter list. CreateParameterNode also moves DefaultValue, AccessType and the
            // limits off the object.
            if (node.Attributes["uniqueID"] == null)
            {
               //create Parameter Node
               oAp.ChildNodes[0].AppendChild(CreateParameterNode(node, sDescription,sParam));
            }
            else
            {
               XmlAttribute atribut = node.Attributes["uniqueID"];
               // sParam picks where the description goes: "" for the parameter itself; "name" for
               // its denotation; "LowLimit" or "HighLimit" for the range ends; "actualValue" or
               // "DefaultValue" for those children.
               UpdateParameterNode(atribut.Value.ToString(), sDescription, sParam);
            }
            if (bNewProcess)
            {
               // The new ApplicationProcess becomes a sibling of the first DeviceFunction element,
               // so a document without one makes this throw and return false.
               XmlNode functionNode = deviceXmlDoc.SelectSingleNode("//DeviceFunction").ParentNode;
               functionNode.AppendChild(oAp);
            }

         }
         catch
         {
            return false;
         }
         return true;
      }

      public bool SetDeviceCommisioning (int nodeID, string nodeName, int networkNumber, string sNetworkName, bool isManager)
      {
         string strPath = "//deviceCommissioning";
         XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
         try
         {
            // The existing node must already carry all five attributes. A missing one throws
            // partway through, so attributes set before it keep their new values and false is
            // returned.
            if (node != null)
            {
               node.Attributes["nodeID"].Value  = nodeID.ToString();
               node.Attributes["nodeName"].Value = nodeName;
               node.Attributes["networkNumber"].Value = networkNumber.ToString();
               node.Attributes["networkName"].Value = sNetworkName;
               // bool.ToString writes "True" or "False".
               node.Attributes["CANopenManager"].Value = isManager.ToString();
            }
            else
            {
               // create node commissioning
               XmlAttribute  att=null;
               node = deviceXmlDoc.CreateElement("deviceCommissioning");
               att = deviceXmlDoc.CreateAttribute("nodeID");
               att.Value = nodeID.ToString();
               node.Attributes.Append(att);
               att = deviceXmlDoc.CreateAttribute("nodeName");
               att.Value = nodeName;
               node.Attributes.Append(att);
               att = deviceXmlDoc.CreateAttribute("networkNumber");
               att.Value = networkNumber.ToString();
               node.Attributes.Append(att);
               att = deviceXmlDoc.CreateAttribute("networkName");
               att.Value = sNetworkName;
               node.Attributes.Append(att);
               att = deviceXmlDoc.CreateAttribute("CANopenManager");
               att.Value = isManager.ToString();
               node.Attributes.Append(att);
               // The new element goes under the first NetworkManagement element; if there is none,
               // this throws and false is returned.
               deviceXmlDoc.SelectSingleNode("//NetworkManagement").AppendChild(node);
            }
         }
         catch
         {
            return false;
         }
         return true;
      }

      public bool SetNodeID(int nodeID)
      {
         string strPath = "//deviceCommissioning";
         // Unlike SetDeviceCommisioning, this does not create the element, so a document without
         // deviceCommissioning or without a nodeID attribute returns false.
         XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
        
         try
         {
            node.Attributes["nodeID"].Value  = nodeID.ToString();
         }
         catch
         {
           return false;
         }
         return true;
      }

      public bool SetNodeName(string sNodeName)
      {
         string strPath = "//deviceCommissioning";
         // Same rule as SetNodeID: only an existing nodeName attribute is updated.
         XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
        
         try
         {
            node.Attributes["nodeName"].Value = sNodeName;
         }
         catch
         {
           return false;
         }
         return true;
      }


      /// <summary>
      /// Builds a parameter element from an object or sub-object and links the two by a shared
      /// uniqueID. DefaultValue, AccessType and both limits are moved off the object, while
      /// actualValue is copied and kept on it. The caller must append the result under the
      /// parameter list.
      /// </summary>
      private XmlNode CreateParameterNode(XmlNode objectNode, string sDescription, string sParam)
      {
         XmlAttribute atribut = null;
         //create the parameter
         XmlNode newNode = deviceXmlDoc.CreateElement("parameter");

         // An empty sParam puts the description on the parameter itself instead of on one of its
         // value children.
         if (sParam == "")
         {
            SetGLabelDescription(newNode, sDescription, "us_en");
         }

         //addUniqueID
         atribut = deviceXmlDoc.CreateAttribute("uniqueID");
         try
         {
            // Objects carry an index attribute, so "2000" gets "ID2000". A sub-object has no
            // index, so this throws and the parent index is used with the sub-index appended:
            // sub-object 3 of "2000" gets "ID20003".
            atribut.Value = "ID" + objectNode.Attributes["index"].Value;
         }
         catch
         {
            atribut.Value = "ID" + objectNode.ParentNode.Attributes["index"].Value + objectNode.Attributes["subIndex"].Value;
         }
         objectNode.Attributes.Append(atribut);
         // The object keeps the original attribute and the parameter gets a copy, so both carry
         // the same ID.
         newNode.Attributes.Append((XmlAttribute)atribut.Clone());
         //addActualValue
         XmlElement oChild = null;
         // actualValue is copied into the parameter but left on the object.
         if (objectNode.Attributes["actualValue"] != null)
         {
            oChild = deviceXmlDoc.CreateElement("actualValue");
            atribut = deviceXmlDoc.CreateAttribute("value");
            atribut.Value = objectNode.Attributes["actualValue"].Value;
            oChild.Attributes.Append(atribut);
            if (sParam == "actualValue")
            {
               SetGLabelDescription(oChild, sDescription, "us_en");
            }
            newNode.AppendChild(oChild);
         }
         //addDefaultValue
         if (objectNode.Attributes["DefaultValue"] != null)
         {
            oChild = deviceXmlDoc.CreateElement("DefaultValue");
            atribut = deviceXmlDoc.CreateAttribute("value");
            atribut.Value = objectNode.Attributes["DefaultValue"].Value;
            oChild.Attributes.Append(atribut);
            if (sParam == "DefaultValue")
            {
               SetGLabelDescription(oChild, sDescription, "us_en");
            }
            newNode.AppendChild(oChild);
            objectNode.Attributes.Remove(objectNode.Attributes["DefaultValue"]);
         }
         //addAccessType
         if (objectNode.Attributes["AccessType"] != null)
         {
            atribut = deviceXmlDoc.CreateAttribute("access");
            // The conversion reads the object's AccessType, so it must run before that attribute
            // is removed on the next line.
            atribut.Value = GetParameterAccessType(objectNode);
            newNode.Attributes.Append(atribut);
            objectNode.Attributes.Remove(objectNode.Attributes["AccessType"]);
         }
         //addDenotation
         if (objectNode.Attributes["name"] != null)
         {
            // The denotation is written empty with no value attribute; it only serves as a place
            // for a description.
            XmlNode oDNode = deviceXmlDoc.CreateElement("denotation");
            if (sParam == "name")
            {
               SetGLabelDescription(oDNode, sDescription, "us_en");
            }
            newNode.AppendChild(oDNode);
         }
         //addAllowedValues
         if ((objectNode.Attributes["LowLimit"] != null)
            && (objectNode.Attributes["HighLimit"] != null))
         {
            XmlNode oAVNode = deviceXmlDoc.CreateElement("allowedValues");

            XmlNode oRange = deviceXmlDoc.CreateElement("Range");
            oRange.AppendChild(deviceXmlDoc.CreateElement("minValue"));
            atribut = deviceXmlDoc.CreateAttribute("value");
            atribut.Value = objectNode.Attributes["LowLimit"].Value;
            if (sParam == "LowLimit")
            {
               SetGLabelDescription(oRange.ChildNodes[0], sDescription, "us_en");
            }
            oRange.ChildNodes[0].Attributes.Append(atribut);
            oRange.AppendChild(deviceXmlDoc.CreateElement("maxValue"));
            atribut = deviceXmlDoc.CreateAttribute("value");
            atribut.Value = objectNode.Attributes["HighLimit"].Value;
            if (sParam == "HighLimit")
            {
               SetGLabelDescription(oRange.ChildNodes[1], sDescription, "us_en");
            }
            oRange.ChildNodes[1].Attributes.Append(atribut);
            oAVNode.AppendChild(oRange);
            objectNode.Attributes.Remove(objectNode.Attributes["LowLimit"]);
            objectNode.Attributes.Remove(objectNode.Attributes["HighLimit"]);
            newNode.AppendChild(oAVNode);
         }
         return (newNode);
      }

      private void UpdateParameterNode(string sUniqueID, string sDescription, string sParam)
      {
         string strPath = "//parameter[@uniqueID='"+sUniqueID+"']";
         XmlNode parameterNode = deviceXmlDoc.SelectSingleNode(strPath);
         if (sParam == "")
         {
            SetGLabelDescription(parameterNode, sDescription, "us_en");
         }
         else
         {
            // By default the child element named after sParam is used, which covers actualValue
            // and DefaultValue. name and the limits are mapped to other elements below.
            XmlNode subNode = deviceXmlDoc.SelectSingleNode(strPath + "/" + sParam);
            if (sParam == "name")
            {
               subNode = deviceXmlDoc.SelectSingleNode(strPath + "/denotation");
            }
            else if (sParam == "LowLimit")
            {
               subNode = deviceXmlDoc.SelectSingleNode(strPath + "/*/minValue");
            }
            else if (sParam == "HighLimit")
            {
               subNode = deviceXmlDoc.SelectSingleNode(strPath + "/*/maxValue");
            }
            // If the chosen child does not exist, subNode is null and this call throws, so
            // SetDescription returns false.
            SetGLabelDescription(subNode, sDescription, "us_en");
         }
      }

      private void SetGLabelDescription(XmlNode parent, string description, string language)
      {

         XmlNode gLabelNode = null;
         // Find a g_labelnode in the first child elements.
         foreach (XmlNode tempNode in parent.ChildNodes)
         {
            if (tempNode.Name == "g_labels")
            {
               tempNode.ChildNodes[0].InnerText = description;
               gLabelNode = tempNode;
               break;
            }
         }
         // Create a new g_labels/Description node with all attributes.
         if (gLabelNode == null)
         {
            // A new label is a g_labels element holding one Description with the given lang and
            // text.
            gLabelNode = deviceXmlDoc.CreateElement("g_labels");
            gLabelNode.AppendChild(deviceXmlDoc.CreateElement("Description"));
            XmlAttribute attribut = deviceXmlDoc.CreateAttribute("lang");
            attribut.Value = language;
            gLabelNode.ChildNodes[0].Attributes.Append(attribut);
            gLabelNode.ChildNodes[0].InnerText = description;
            parent.AppendChild(gLabelNode);
         }
      }

      private string GetParameterAccessType(XmlNode node)
      {
         // The documented values must match with the export from the engineering.
         try
         {
            // Maps object access codes to parameter access words. An unknown code passes through
            // unchanged, and a missing AccessType attribute throws and gives "read".
            switch (node.Attributes["AccessType"].Value)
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
         catch
         {
            return "read";
         }
      }

      private bool CheckSubIndex0(XmlNode parentNode, string index)
      {
         bool dirty = false;
         // Looks only for a CANopenSubObject with subIndex exactly "0" directly under the object.
         string strPath = "//CANopenObject[@index='" + index + "']/CANopenSubObject[@subIndex='0']";
         XmlNode node = deviceXmlDoc.SelectSingleNode(strPath);
         if (node == null)
         {
            // create node CANopenSubObject
            XmlAttribute attr = null;
            XmlNode newNode = deviceXmlDoc.CreateElement("CANopenSubObject");
            attr = deviceXmlDoc.CreateAttribute("subIndex");
            attr.Value = "0";
            newNode.Attributes.Append(attr);
            attr = deviceXmlDoc.CreateAttribute("name");
            attr.Value = "number of entries";
            newNode.Attributes.Append(attr);
            attr = deviceXmlDoc.CreateAttribute("DefaultValue");
            attr.Value = "0x0";
            newNode.Attributes.Append(attr);
            attr = deviceXmlDoc.CreateAttribute("actualValue");
            // A new sub-index 0 counts the one sub-object the caller is about to append, so it
            // starts at "0x1".
            attr.Value = "0x1";
            newNode.Attributes.Append(attr);
            attr = deviceXmlDoc.CreateAttribute("ObjectType");
            attr.Value = "0x07";
            newNode.Attributes.Append(attr);
            attr = deviceXmlDoc.CreateAttribute("dataType");
            attr.Value = "0x05";
            newNode.Attributes.Append(attr);
            attr = deviceXmlDoc.CreateAttribute("AccessType");
            attr.Value = "ro";
            newNode.Attributes.Append(attr);
            attr = deviceXmlDoc.CreateAttribute("PDOMapping");
            attr.Value = "0x0";
            newNode.Attributes.Append(attr);
            dirty = true;
            parentNode.AppendChild(newNode);
         }
         else
         {
            // update the values
            node.Attributes["actualValue"].Value = "0x" +
               Defines.ConvertToHexadecimalString(parentNode.ChildNodes.Count);
         }
         // True only when a sub-index 0 was created; an update alone does not count as a change
         // here.
         return dirty;
      }
      private void SetModifiedValues()
      {
      }
      private ArrayList GetIndexListWithDefines2FirstChar(ArrayList defineChars, string mainPartPath)
      {
         ArrayList oResult = new ArrayList();
         foreach (string defChar in defineChars)
         {
            // Example: prefix "1A" with "//CANopenObject" gives
            // "//CANopenObject[substring(@index,1,2) = '1A']". Results are grouped by prefix in
            // list order, each group in document order.
            string path = mainPartPath + "[substring(@index,1,2) = '" + defChar + "']";
            XmlNodeList nodeList = deviceXmlDoc.SelectNodes(path);
            foreach (XmlNode node in nodeList)
            {
               oResult.Add(node.Attributes["index"].Value);
            }
         }

         return oResult;
      }

   }
}
