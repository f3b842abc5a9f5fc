/*
 * Converts an INI-style EDS device description into an XML document with two ISO15745Profile
 * entries, one for the device and one for the communication network, and saves it beside the
 * source file. The constructor does all the work. Convert opens the INI file and builds a skeleton
 * of elements, then a fixed series of fill steps finds their targets in that skeleton by XPath and
 * adds elements and attributes from INI sections. The shared state is the document, the IniFile
 * reader and the isValidEDS flag, which object and dynamic-channel parsing clear when entries are
 * missing or malformed. Later steps look up nodes that earlier ones create, so the call order in
 * Convert matters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace Jalvolio.PowerMap.Device
{
   public class ConvertINI2XML
   {
      #region Fields
      /// <summary>
      /// Built by CreateXmlTemplate, filled by the later steps, saved by the constructor and handed
      /// out unchanged by Get.
      /// </summary>
      XmlDocument xmlDoc;
      /// <summary>
      /// Reader over the source file; every value placed in the XML comes through its GetIniValue
      /// or isSectionAvailable.
      /// </summary>
      IniFile iniFile;
      /// <summary>
      /// Serves both as the INI path to read and as the stem of the output path.
      /// </summary>
      string sFileName = "";
      /// <summary>
      /// Starts true and is only ever set to false, by CreateObject, FillCommunicationBody and
      /// CreateDynamicChannels; nothing sets it back.
      /// </summary>
      bool isValidEDS = true;
      #endregion

      #region Constructor
      /// <summary>
      /// Conversion and saving happen here, so an exception from parsing or from Save leaves the
      /// caller without an instance.
      /// </summary>
      public ConvertINI2XML(String filename)
      {
         sFileName = filename;
         Trace.WriteLine("Starttime INI->XML: " + DateTime.Now.ToString());
         Convert();
         // The suffix is appended to the full name, so "device.eds" is written as
         // "device.eds.xdc".
         xmlDoc.Save(sFileName + ".xdc");
         Trace.WriteLine("Endtime INI->XML: " + DateTime.Now.ToString());
      }
      /// <summary>
      /// Returns the document built by the constructor.
      /// </summary>
      public XmlDocument Get()
      {
         return xmlDoc;
      }

      /// <summary>
      /// False once any object, sub-object or dynamic channel could not be read completely.
      /// </summary>
      public bool IsValidEDS()
      { 
         return isValidEDS;
      }
      #endregion

      #region Methods

      /// <summary>
      /// The order is required: CreateXmlTemplate makes the ProfileBody, CANopenObjectList,
      /// baudRate and DeviceFunction nodes the fill steps look up. FillCommunicationBody creates
      /// the NetworkManagement node that ConvertDeviceCommissioning appends to. It also creates the
      /// CANopenGeneralFeatures node and the object list that AnalyseMaxPDONumbers reads.
      /// </summary>
      void Convert()
      {
         iniFile = new IniFile(sFileName);
         CreateXmlTemplate();
         AddFileInfoMembers();
         FillProfileBody();
         FillCommunicationBody();
         ConvertDeviceCommissioning();
         AnalyseMaxPDONumbers();
      }
      /// <summary>
      /// Builds both profiles from one header: fields common to both are filled first, then the
      /// header is cloned and only the identification and class fields differ.
      /// </summary>
      void CreateXmlTemplate()
      {
         xmlDoc = new XmlDocument();
         if (xmlDoc != null)
         {
            XmlNode parentNode = xmlDoc.CreateElement("ISO15745ProfileContainer");
            XmlNode deviceProfile = xmlDoc.CreateElement("ISO15745Profile");

            // Header child positions used below are fixed by this append order: 0 identification,
            // 1 revision, 2 name, 3 source, 4 class ID, 5 reference.
            deviceProfile.AppendChild(xmlDoc.CreateElement("ProfileHeader"));
            deviceProfile.ChildNodes[0].AppendChild(xmlDoc.CreateElement("ProfileIdentification"));
            deviceProfile.ChildNodes[0].AppendChild(xmlDoc.CreateElement("ProfileRevision"));
            deviceProfile.ChildNodes[0].AppendChild(xmlDoc.CreateElement("ProfileName"));
            deviceProfile.ChildNodes[0].AppendChild(xmlDoc.CreateElement("ProfileSource"));
            deviceProfile.ChildNodes[0].AppendChild(xmlDoc.CreateElement("ProfileClassID"));
            deviceProfile.ChildNodes[0].AppendChild(xmlDoc.CreateElement("ISO15745Reference"));
            // With six header children, last is 6, so last-1 addresses ISO15745Reference, which
            // receives the three sub-elements.
            int last = deviceProfile.ChildNodes[0].ChildNodes.Count;
            deviceProfile.ChildNodes[0].ChildNodes[last-1].AppendChild(xmlDoc.CreateElement("ISO15745Part"));
            deviceProfile.ChildNodes[0].ChildNodes[last-1].AppendChild(xmlDoc.CreateElement("ISO15745Edition"));
            deviceProfile.ChildNodes[0].ChildNodes[last-1].AppendChild(xmlDoc.CreateElement("ProfileTechnology"));
            // Revision and name are set before the clone at the next step, so both profiles carry
            // the same values.
            deviceProfile.ChildNodes[0].ChildNodes[1].InnerText = iniFile.GetIniValue("DeviceInfo", "RevisionNumber");

            deviceProfile.ChildNodes[0].ChildNodes[2].InnerText = iniFile.GetIniValue("FileInfo", "Description");

            // der erste Kindknoten kann kopiert werden; hier müssen die Werte der copys jedoch
            // angepasst werden
            XmlNode communicationProfile = deviceProfile.Clone();
            // Clone copies the whole subtree, so the communication profile has its own header; the
            // values written after it apply to one profile only.
            deviceProfile.ChildNodes[0].ChildNodes[0].InnerText = "CAN device profile";
            deviceProfile.ChildNodes[0].ChildNodes[4].InnerText = "Device";

            communicationProfile.ChildNodes[0].ChildNodes[0].InnerText = "CAN comm net profile";
            communicationProfile.ChildNodes[0].ChildNodes[4].InnerText = "CommunicationNetwork";

            // Bodies are attached after cloning, so each profile gets a different body and the
            // device body is not copied into the communication profile.
            deviceProfile.AppendChild(CreateDeviceBodyTemplate(xmlDoc.CreateElement("ProfileBody")));
            communicationProfile.AppendChild(CreateCommunicationBodyTemplate(xmlDoc.CreateElement("ProfileBody")));

            parentNode.AppendChild(deviceProfile);
            parentNode.AppendChild(communicationProfile);

            // The xmlns:xsi declaration is added as an ordinary attribute on the root element.
            XmlAttribute attr = xmlDoc.CreateAttribute("xmlns:xsi");
            attr.Value = "http://www.w3.org/2001/XMLSchema-instance";
            parentNode.Attributes.Append(attr);

            xmlDoc.AppendChild(parentNode);

            // The declaration has to sit before the root element, so it is inserted there rather
            // than appended.
            XmlDeclaration declNode = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
            xmlDoc.InsertBefore(declNode, parentNode);
         }
      }

      /// <summary>
      /// Erstellt die Teilstruktur des Profilbodies 
      /// für den Bereich Communication des XML-Schemas
      /// </summary>
      /// <param name="bodyNode">Body-Node für den wir das Grundgerüst erstellen wollen</param>
      /// <returns></returns>
      XmlNode CreateCommunicationBodyTemplate(XmlNode bodyNode)
      {
         // Later steps find these nodes with "//CANopenObjectList", "//ApplicationLayers" and
         // "//baudRate"; each occurs only once in the document, so the first match is the one
         // built here.
         bodyNode.AppendChild(xmlDoc.CreateElement("ApplicationLayers"));
         bodyNode.ChildNodes[0].AppendChild(xmlDoc.CreateElement("CANopenObjectList"));

         //ab hier kommen die Transport Layer
         bodyNode.AppendChild(xmlDoc.CreateElement("TransportLayers"));


         //Hier wird die baudRate gesetzt
         bodyNode.ChildNodes[1].AppendChild(xmlDoc.CreateElement("PhysicalLayer"));
         // baudRate stays empty here; FillCommunicationBody adds its DefaultValue attribute and
         // supportedBaudRate children.
         bodyNode.ChildNodes[1].ChildNodes[0].AppendChild(xmlDoc.CreateElement("baudRate"));
         
         return bodyNode;
      }

      /// <summary>
      /// Erstellt die Teilstruktur des Profilbodies 
      /// für den Bereich Device des XML-Schemas
      /// </summary>
      /// <param name="bodyNode">Body-Node für den wir das Grundgerüst erstellen wollen</param>
      /// <returns></returns>
      XmlNode CreateDeviceBodyTemplate(XmlNode bodyNode)
      {
         XmlAttribute attr = null;
         // Builds DeviceFunction/capabilities/characteristicsList/characteristic, with a name and
         // a content child that each hold a g_labels/label element with lang "us_en".
         XmlNode generatedBodyNode = xmlDoc.CreateElement("capabilities");
         generatedBodyNode.AppendChild(xmlDoc.CreateElement("characteristicsList"));
         generatedBodyNode.ChildNodes[0].AppendChild(xmlDoc.CreateElement("characteristic"));
         XmlNode cNameNode = xmlDoc.CreateElement("characteristicName");
         XmlNode cContentNode = xmlDoc.CreateElement("characteristicContent");
         XmlNode labelsNode = xmlDoc.CreateElement("g_labels");
         labelsNode.AppendChild(xmlDoc.CreateElement("label"));
         attr = xmlDoc.CreateAttribute("lang");

         attr.Value = "us_en";
         labelsNode.ChildNodes[0].Attributes.Append(attr);
         cNameNode.AppendChild(labelsNode);
         // A node can have only one parent, so the content part gets a clone; appending labelsNode
         // again would move it out of the name part.
         cContentNode.AppendChild(labelsNode.Clone());

         generatedBodyNode.ChildNodes[0].ChildNodes[0].AppendChild(cNameNode);
         generatedBodyNode.ChildNodes[0].ChildNodes[0].AppendChild(cContentNode);
         bodyNode.AppendChild(xmlDoc.CreateElement("DeviceFunction"));
         bodyNode.ChildNodes[0].AppendChild(generatedBodyNode);
         return bodyNode;
      }

      /// <summary>
      /// Vorhandene Fileinfo Nodes innerhalb der .ini-Datei auslesen und im XML-File
      /// an den  entsprechenden Stellen abspeichern
      /// </summary>
      void AddFileInfoMembers()
      {
         // Matches both the device and the communication ProfileBody, so each gets the same file
         // attributes.
         string xPath = "//ProfileBody";
         XmlNodeList bodyNodes = xmlDoc.SelectNodes(xPath);
         foreach (XmlNode bodyNode in bodyNodes)
         {
            try
            {
               // CreateAttributeWithINIValue returns null for an empty INI value. The first four
               // attributes rely on try/catch to skip a failed append, and the next three test for
               // null instead; in both cases an empty value leaves the attribute out.
               bodyNode.Attributes.Append(
                  CreateAttributeWithINIValue("FileInfo", "fileName", "fileName"));
            }
            catch { }
            try
            {
               bodyNode.Attributes.Append(
                  CreateAttributeWithINIValue("FileInfo", "fileVersion", "fileVersion"));
            }
            catch { }
            try{
               bodyNode.Attributes.Append(
                  CreateAttributeWithINIValue("FileInfo", "CreatedBy", "fileCreator"));
             }
             catch { }
            try
            {
               bodyNode.Attributes.Append(
                  CreateAttributeWithINIValue("FileInfo", "CreationDate", "fileCreationDate"));
            }
            catch { }

             XmlAttribute attr=CreateAttributeWithINIValue("FileInfo", "CreationTime", "fileCreationTime");
             if (attr != null)
             {
                bodyNode.Attributes.Append(attr);
             }

             attr = CreateAttributeWithINIValue("FileInfo", "ModificationDate", "fileModificationDate");
             if (attr != null)
             {
                bodyNode.Attributes.Append(attr);
             }

             attr = CreateAttributeWithINIValue("FileInfo", "ModificationTime", "fileModificationTime"); 
             if (attr != null)
             {
                bodyNode.Attributes.Append(attr);
             }


             //This has to be added always
             attr = xmlDoc.CreateAttribute("fileModifiedBy");
             // Added with a fixed text, whatever the INI file contains.
             attr.Value = "PowerMap by Jalvolio Software GmbH";
             bodyNode.Attributes.Append(attr);
             if (attr != null)
             {
                bodyNode.Attributes.Append(attr);
             }
         }
      }

      void FillProfileBody()
      { 
         //Für das Device finden sich alle wichtigen Informationen im Profile Body folgenden Teils
         XmlNode devIdentity=null;
         // The parent of DeviceFunction is the device ProfileBody, which is where DeviceIdentity
         // is appended.
         XmlNode selectNode = xmlDoc.SelectSingleNode("//DeviceFunction").ParentNode;

         String sVendorName=iniFile.GetIniValue("DeviceInfo", "vendorName");

         // An empty vendorName ends the step without any DeviceIdentity; the other vendor fields
         // are then not read at all.
         if (sVendorName != "")
         {
            devIdentity = xmlDoc.CreateElement("DeviceIdentity");
            XmlNode venNode = xmlDoc.CreateElement("vendorName");
            venNode.InnerText = sVendorName;
            devIdentity.AppendChild(venNode);
         }
         else
         { 
            //Wir können den Nichteditierbaren Teil aus EDS nicht füllen somit wird das Ausgeben beendet.
            return;
         }

         // Each call maps an INI key in DeviceInfo to an XML element name, such as vendorNumber to
         // vendorID, and adds it only when the value is non-empty.
         AddVendorElement(devIdentity, "vendorNumber", "vendorID");
         AddVendorElement(devIdentity, "productName", "productName");
         AddVendorElement(devIdentity, "productNumber", "productID");
         AddVendorElement(devIdentity, "orderCode", "orderNumber");
         AddVendorElement(devIdentity, "RevisionNumber", "specificationRevision");

         selectNode.AppendChild(devIdentity);
      }
      
      void FillCommunicationBody()
      { 
          //- Application Layer
          //- Feature List
          //- CANopen Object List
          // - dynamische Kanäle
          // - DummyObjects

          //- Transportlayer
          //- Physical Layer

          string xPath = "//CANopenObjectList";
          XmlAttribute attr = null;

          XmlNode selectNode = xmlDoc.SelectSingleNode(xPath);

          //Erstelle hier nun die Liste der Mandatory Objects
          XmlNode elementNode = null;

          Int16 iMaxCount = 0;

          // The count is parsed as a 16-bit decimal; text that is not a number, or a value above
          // 32767, throws out of the constructor. The count is also stored as an attribute on
          // CANopenObjectList.
          iMaxCount = System.Convert.ToInt16(iniFile.GetIniValue("MandatoryObjects", "SupportedObjects"));
          attr = xmlDoc.CreateAttribute("MandatoryObjects");
          attr.Value = iMaxCount.ToString();
          selectNode.Attributes.Append(attr);
          for (int i = 0; i < iMaxCount; i++)
          {
             attr = null;
             elementNode = xmlDoc.CreateElement("CANopenObject");
             // Objects are numbered from 1 in the INI list ("1=0x1000", "2=0x1001", ...). The
             // element is appended even when CreateObject reports a failure, so the XML can hold
             // an object without a name while isValidEDS goes false.
             if (!CreateObject(elementNode, "MandatoryObjects", i + 1, false))
             {
                isValidEDS = false;
             }
             selectNode.AppendChild(elementNode);
             elementNode = null;
          }

          //Erstelle hier nun die Liste der Optional Objects
          iMaxCount = System.Convert.ToInt16(iniFile.GetIniValue("OptionalObjects", "SupportedObjects"));
          // Same pattern as the mandatory list: count attribute, then one CANopenObject per
          // numbered entry.
          attr = xmlDoc.CreateAttribute("OptionalObjects");
          attr.Value = iMaxCount.ToString();
          selectNode.Attributes.Append(attr);
          for (int i = 0; i < iMaxCount; i++)
          {
             attr = null;
             elementNode = xmlDoc.CreateElement("CANopenObject");
             if (!CreateObject(elementNode, "OptionalObjects", i + 1, false))
             {
                isValidEDS = false;
             }
             selectNode.AppendChild(elementNode);
             elementNode = null;
          }

          //Erstelle hier nun die Liste der Manufacture Objects
          iMaxCount = System.Convert.ToInt16(iniFile.GetIniValue("ManufacturerObjects", "SupportedObjects"));
          // Third and last object list, built the same way from the ManufacturerObjects section.
          attr = xmlDoc.CreateAttribute("ManufacturerObjects");
          attr.Value = iMaxCount.ToString();
          selectNode.Attributes.Append(attr);
          for (int i = 0; i < iMaxCount; i++)
          {
             attr = null;
             elementNode = xmlDoc.CreateElement("CANopenObject");
             if (!CreateObject(elementNode, "ManufacturerObjects", i + 1, false))
             {
                isValidEDS = false;
             }
             selectNode.AppendChild(elementNode);
             elementNode = null;
          }

          //Hier werden nun noch die Netzwerkfunktionen erstellt
          string[] generalFeaturesXMLKeys, generalFeaturesINIKeys;
          XmlNode genFeatNode = null;
          int iMaxAttributesCount = 0;

          string DynCnlsSupported = iniFile.GetIniValue("DeviceInfo", "DynamicChannelsSupported");
          string Granularity = iniFile.GetIniValue("DeviceInfo", "Granularity");
          // Network management is written only when both DynamicChannelsSupported and Granularity
          // have values; otherwise no NetworkManagement node exists and the commissioning and PDO
          // steps find nothing.
          if (DynCnlsSupported != "" && Granularity != "")
          {
             //Erstelle General Features für das Gerät
             genFeatNode = xmlDoc.CreateElement("NetworkManagement");
             genFeatNode.AppendChild(xmlDoc.CreateElement("CANopenGeneralFeatures"));

             // The two arrays are paired by position, so XML name i gets INI key i, such as
             // bootUpSlave from SimpleBootUpSlave; 8 is their length.
             generalFeaturesXMLKeys = new string[] { "DynamicChannels", "selfStartingDevice", "SDORequestingDevice", "Granularity", 
              "nrOfRxPDO", "nrOfTxPDO", "bootUpSlave", "layerSettingServiceSlave" };
             generalFeaturesINIKeys = new string[] { "DynamicChannelsSupported","selfStartingDevice", "SDORequestingDevice",
                 "Granularity","nrOfRxPDO","nrOfTxPDO","SimpleBootUpSlave","LSS_Supported"};
             iMaxAttributesCount = 8;

             for (int i = 0; i < iMaxAttributesCount; i++)
             {
                try
                {
                   attr = xmlDoc.CreateAttribute(generalFeaturesXMLKeys[i]);
                   // GetIniValue is used directly, not CreateAttributeWithINIValue, so empty INI
                   // values still produce an attribute with an empty value; AnalyseMaxPDONumbers
                   // depends on finding an empty nrOfTxPDO.
                   attr.Value = iniFile.GetIniValue("DeviceInfo", generalFeaturesINIKeys[i]);
                   // The last child at this point is CANopenGeneralFeatures.
                   genFeatNode.ChildNodes[genFeatNode.ChildNodes.Count - 1].Attributes.Append(attr);
                }
                catch
                { }
             }


             // Any non-empty value other than "0", for example "1", builds the DynamicChannels
             // list.
             if (DynCnlsSupported != "0")
             {
                CreateDynamicChannels();
             }

             // NetworkManagement becomes a child of the communication ProfileBody, after
             // TransportLayers. Nodes added to genFeatNode later still appear, because the same
             // node is held.
             XmlNode appNode = xmlDoc.SelectSingleNode("//ApplicationLayers");
             appNode.ParentNode.AppendChild(genFeatNode);

             //Erstelle Master Features
             DynCnlsSupported = iniFile.GetIniValue("DeviceInfo", "SimpleBootUpMaster");
             if (genFeatNode != null && DynCnlsSupported != "")
             {
                genFeatNode.AppendChild(xmlDoc.CreateElement("CANopenMasterFeatures"));
                attr = xmlDoc.CreateAttribute("bootUpMaster");
                attr.Value = DynCnlsSupported;
                genFeatNode.ChildNodes[genFeatNode.ChildNodes.Count - 1].Attributes.Append(attr);
             }
          }

          //Hier werden noch die Dummy Objekte erstellt
          string DummyName = "Dummy0001";

          // Dummy entries are only looked for when Dummy0001 has a value; if it is empty,
          // Dummy0002 to Dummy0007 are ignored.
          DynCnlsSupported = iniFile.GetIniValue("dummyUsage", DummyName);
          elementNode = xmlDoc.CreateElement("dummyUsage");

          if (DynCnlsSupported != "")
          {
             //Wir haben gültige Dummy Einträge gefunden erstelle das Element im XMLSchema
             //Es gibt max 7 Dummy Einträge
             for (int i = 1; i < 8; i++)
             {
                DummyName = "Dummy000" + i.ToString();
                // Keys run from Dummy0001 to Dummy0007. Empty ones return null and are skipped, so
                // only present entries get a Dummy element.
                attr = CreateAttributeWithINIValue("dummyUsage", DummyName, "entry");
                if (attr != null)
                {
                   elementNode.AppendChild(xmlDoc.CreateElement("Dummy"));
                   // Key and value are joined into one attribute, so "Dummy0002=1" in the INI file
                   // gives entry="Dummy0002=1".
                   attr.Value = DummyName + "=" + attr.Value;

                   elementNode.LastChild.Attributes.Append(attr);
                }

             }
             XmlNode appNode = xmlDoc.SelectSingleNode("//ApplicationLayers");
             // dummyUsage goes into ApplicationLayers after CANopenObjectList and any
             // DynamicChannels.
             appNode.AppendChild(elementNode);

          }

          //Noch die BaudRate der Transportlayer setzen 
          XmlNode transportnode = xmlDoc.SelectSingleNode("//baudRate");

          string[] xmlBRCostants = 
               new string[] { "10 kbps", "20 kbps", "50 kbps", "125 kbps", 
                  "250 kbps", "500 kbps", "800 kbps", "1000 kbps"};
          string[] iniBRCostants = 
               new string[] { "BaudRate_10", "BaudRate_20", "BaudRate_50", "BaudRate_125", 
                  "BaudRate_250", "BaudRate_500", "BaudRate_800", "BaudRate_1000"};
          // The default is fixed at 250 kbps whenever BaudRate_250 has any non-empty value,
          // including "0"; the INI text only decides whether the attribute appears.
          attr = CreateAttributeWithINIValue("DeviceInfo", "BaudRate_250", "DefaultValue");
          if (attr != null)
          {
             attr.Value = "250 kbps";
             transportnode.Attributes.Append(attr);
          }
          // The two arrays are paired by index. For example, BaudRate_125=1 and BaudRate_500=0
          // give one supportedBaudRate child with value "125 kbps".
          for (int i = 0; i < iniBRCostants.Length; i++)
          {
             attr = CreateAttributeWithINIValue("DeviceInfo", iniBRCostants[i], "value");
             if (attr != null && attr.Value != "0")
             {
                transportnode.AppendChild(xmlDoc.CreateElement("supportedBaudRate"));
                attr.Value = xmlBRCostants[i];
                transportnode.ChildNodes[transportnode.ChildNodes.Count - 1].Attributes.Append(attr);
             }
          }
      }

      /// <summary>
      /// Hier wird ein Object Node im XML Dokument erstellt 
      /// </summary>
      /// <param name="objectNode">Gibt den Node an der erstellt werden soll</param>
      /// <param name="IniSection">Gibt die INI Section an welche auszulesen ist. z.B. OptionalObjects</param>
      /// <param name="objectCount">Gibt an welches Objekt im Device Section aktuell ausgelesen wird also => [IniSection] 1</param>
      private bool CreateObject(XmlNode objectNode, string IniSection, int objectCount, bool bSubObject)
      {
         XmlAttribute attr=null;
         string sSectionKey="";
         
         // Sub-objects take their section name from the parent section plus "sub" and the
         // hexadecimal text of the sub-index; top-level objects look it up from the numbered list
         // entry instead.
         if(bSubObject)
         {
            string sHex =  Defines.ConvertToHexadecimalString(objectCount);
            sSectionKey =IniSection + "sub" + sHex;
            attr = xmlDoc.CreateAttribute("subIndex");
            attr.Value = Defines.ConvertToHexadecimalString(objectCount);
            objectNode.Attributes.Append(attr);
         }
         else
         {
            // An entry such as "1=0x1002" yields "0x1002"; everything after the first 'x' is kept.
            sSectionKey = iniFile.GetIniValue(IniSection, objectCount.ToString());

            //die Section, die interessiert steht im INI-File im Format
            //1=0x1002
            //wir benötigen jedoch nur die Zahlenwerte nach dem x => [0x1002]
            int x = sSectionKey.IndexOf('x');
            // With no 'x', IndexOf gives -1 and the whole string is kept. The index attribute is
            // upper-cased ("0x1a00" gives "1A00"), while the section lookups below use the text as
            // written ("1a00").
            sSectionKey = sSectionKey.Substring(x + 1, sSectionKey.Length - (x + 1));
            attr = xmlDoc.CreateAttribute("index");
            attr.Value = sSectionKey.ToUpper();
            objectNode.Attributes.Append(attr);
         }



         //Attribute werden aus der ini ausgelesen
         attr = CreateAttributeWithINIValue(sSectionKey, "ParameterName", "name");
         // Only a top-level object without ParameterName counts as a failure; a sub-object without
         // a name is still built, just without a name attribute.
         if (attr == null && bSubObject==false)
         {
            return false;
         }
         else
         { 
            if(attr != null)
            {
               objectNode.Attributes.Append(attr);
            }
         }
         attr = CreateAttributeWithINIValue(sSectionKey, "ObjectType", "ObjectType");
         if (attr != null)
         {
            objectNode.Attributes.Append(attr);
         }

          // folgende Attribute werden generell ausgelesen bzw. vorbogen
          string[] childCommonAttributes = new string[] { 
                  "dataType", "LowLimit", "HighLimit", "DefaultValue", 
                  "AccessType", "PDOMapping", "objFlags", "ParameterValue"};

         // Every key except the last keeps its INI name as the attribute name; the last,
         // ParameterValue, is stored as actualValue.
         for (int x = 0; x < childCommonAttributes.Length; x++)
         {
             if (x != childCommonAttributes.Length-1)
             {
                 attr = CreateAttributeWithINIValue(sSectionKey, childCommonAttributes[x], childCommonAttributes[x]);
             }
             else
             {
                 attr = CreateAttributeWithINIValue(sSectionKey, childCommonAttributes[x], "actualValue");
             }

             if (attr != null)
             {
                 objectNode.Attributes.Append(attr);
             }

         }
         // Writable objects get an actualValue even without ParameterValue. AccessType has already
         // been lower-cased, so "RW" with DefaultValue=5 gives accessType "rw" and actualValue
         // "5". With no default, an empty actualValue is created directly, because
         // CreateAttributeWithINIValue never returns an empty one.
         if (objectNode.Attributes["AccessType"] != null && objectNode.Attributes["actualValue"] == null)
         {
             String sType = objectNode.Attributes["AccessType"].Value;
             if (sType.Equals("rw") || sType.Equals("rww") || sType.Equals("wo"))
             {
                 attr = this.CreateAttributeWithINIValue(sSectionKey, "DefaultValue", "actualValue");
                 if (attr == null)
                 {
                     attr = xmlDoc.CreateAttribute("actualValue");
                     attr.Value = "";
                 }
                 if (attr != null)
                 {
                     objectNode.Attributes.Append(attr);
                 }
             } 

         }

         // Was ist wenn wir ein Object mit mehreren Subelementen haben.
         // In diesem Fall müssen wir in einer Schleife durch alle Kindknoten gehen
         // und diese im XML-Baum anlegen.
         if (bSubObject == false)
         {
            // Only top-level objects expand sub-objects; the recursive call passes true, so
            // nesting stops at one level.
            attr = CreateAttributeWithINIValue(sSectionKey, "subNumber", "subNumber");
            if (attr != null)
            {
               attr.Value = Defines.ConvertToDecimal(attr.Value).ToString();
               Int16 subCount = System.Convert.ToInt16(attr.Value);

               //Here, we have a fast check, if the first subnumber is a record or a array
               //the defaultvalue has to be the number of subindices
               string DefaultValue = iniFile.GetIniValue(sSectionKey + "sub0", "ParameterValue");

               if (DefaultValue == null || DefaultValue =="")
               {
                   DefaultValue = iniFile.GetIniValue(sSectionKey + "sub0", "DefaultValue");
               }
               if (DefaultValue != null)
               {
                  int iOne = System.Convert.ToInt32(Defines.ConvertToDecimal(DefaultValue));

               }

               XmlNode subObjectNode = null;

                       
                       // The bound grows inside the loop. With subNumber 3 and sections sub0, sub2
                       // and sub3 present, i=1 is missing, so subCount becomes 4 and i runs on to
                       // 3, building three sub-objects.
                       for (int i = 0; i < subCount; i++)
                       {
                          string sSubHexId = Defines.ConvertToHexadecimalString(i);
                          // Each missing sub-section extends the scan by one index, so sparse
                          // sub-indices further up are still found.
                          if (!iniFile.isSectionAvailable(sSectionKey + "sub" + sSubHexId))
                          {
                             //Was ist wenn der Vendor ein Objekt hat welches als Array ausgelesen werden kann
                             //aber einpaar Level nicht mehr beschrieben hat.
                             //Z.B: 
                             // 7=0x1000
                             // Um sicher zu gehen definieren wir diesbezüglich wie viele der Subsections inzwischen 7 geworden sind
                             //
                             //[0x_1000]
                             //1=0
                             //2=0
                             //3=0
                             //4=0
                             //5=0
                             //6=0
                             //7=DWORD
                             //8=DWORD
                             //9=0
                             
                             if (subCount < 256)
                             {
                                 subCount++;
                                 continue;
                             }
                             else
                             {
                                 // Once the bound has grown to 256, a further gap ends the scan
                                 // and marks the file invalid; the sub-objects built so far are
                                 // kept.
                                 isValidEDS = false;
                                 break;
                             }
                          }
                          else
                          {
                             iniFile.GetIniValue(sSectionKey + "sub" + sSubHexId, "ParameterName");
                          }

                          subObjectNode = xmlDoc.CreateElement("CANopenSubObject");
                          // The result is only used for the flag; sub-object calls return true, so
                          // this branch does not fire for them.
                          if (!CreateObject(subObjectNode, sSectionKey, i, true))
                          {
                             isValidEDS = false;
                          }
                          if (subObjectNode != null)
                          {
                            objectNode.AppendChild(subObjectNode);
                          }
                       }
               // The count of appended CANopenSubObject children replaces the INI value, and the
               // attribute is added after all the others.
               attr.Value = objectNode.ChildNodes.Count.ToString();
               objectNode.Attributes.Append(attr);

            }
         }
         return true;
      }
      /// <summary>
      /// Builds one DynamicChannel element per segment, reading the keys Dir, Range, MaxCnt,
      /// PPOffset and Type with the segment number appended, for example Range2.
      /// </summary>
      void CreateDynamicChannels()
      {
         XmlAttribute attr = null;
         XmlNode appNode = xmlDoc.SelectSingleNode("//ApplicationLayers");
         // The DynamicChannels container is attached before the loop, so it exists even when
         // NrOfSeg is 0 or the first segment fails.
         XmlNode dynNode = appNode.AppendChild(xmlDoc.CreateElement("DynamicChannels"));

         // Parsed outside the try block, so a non-numeric NrOfSeg throws out of the whole
         // conversion instead of just marking the file invalid.
         int iMaxSegments = System.Convert.ToInt32(iniFile.GetIniValue("DynamicChannels", "NrOfSeg"));
         for (int i = 1; i <= iMaxSegments; i++)
         {
            try
            {
               XmlNode elementNode = xmlDoc.CreateElement("DynamicChannel");
               attr = xmlDoc.CreateAttribute("AccessType");
               attr.Value = iniFile.GetIniValue("DynamicChannels", "Dir" + i.ToString());
               elementNode.Attributes.Append(attr);
               string range = iniFile.GetIniValue("DynamicChannels", "Range" + i.ToString());
               // "0xA000-0xA0FF" gives startIndex "0xA000" and endIndex "0xA0FF". A range without
               // '-' has no second part, and the index access throws into the catch below.
               string[]indexRange = range.Split('-');
               attr = xmlDoc.CreateAttribute("startIndex");
               attr.Value = indexRange[0];
               elementNode.Attributes.Append(attr);
               attr = xmlDoc.CreateAttribute("endIndex");
               attr.Value = indexRange[1];
               elementNode.Attributes.Append(attr);
               attr = xmlDoc.CreateAttribute("maxNumber");
               attr.Value = iniFile.GetIniValue("DynamicChannels", "MaxCnt" + i.ToString());
               elementNode.Attributes.Append(attr);
               attr = xmlDoc.CreateAttribute("addressOffset");
               attr.Value = iniFile.GetIniValue("DynamicChannels", "PPOffset" + i.ToString());
               elementNode.Attributes.Append(attr);

               string sCanOpenType = iniFile.GetIniValue("DynamicChannels", "Type" + i.ToString());
               elementNode.AppendChild(this.GenerateGSimpleNodeByCANopenType(sCanOpenType));

               //<g_simple>
               //   <UNSIGNED8 />
               //</g_simple>
               dynNode.AppendChild(elementNode);
            }
            catch
            {
               // The first failing segment marks the file invalid and stops the loop; later
               // segments are not read.
               isValidEDS = false;
               break;
            }
         }
      }

      /// <summary>
      /// Wraps one element, named after the data type converted by
      /// Defines.ConvertCANopenDataTypeToIECStringType, in g_simple. The type name becomes the
      /// element name, so it must be a valid XML name.
      /// </summary>
      XmlNode GenerateGSimpleNodeByCANopenType(string sType)
      {
         XmlNode result = null;
         result = xmlDoc.CreateElement("g_simple");
         string sIECType = Defines.ConvertCANopenDataTypeToIECStringType(sType);
         result.AppendChild(xmlDoc.CreateElement(sIECType));
         return result;
      }

      /// <summary>
      /// Every element added here gets readOnly="true". The vendorName element from FillProfileBody
      /// is built separately and has no such attribute.
      /// </summary>
      void AddVendorElement(XmlNode parent, String IniKey, String XmlKey)
      {
          XmlNode elementNode = null;
          XmlAttribute attr = null;
         // The attribute is created before the value is checked but is only attached when the INI
         // value is non-empty.
         attr = xmlDoc.CreateAttribute("readOnly");
         attr.Value = "true";
         string sIniValue = iniFile.GetIniValue("DeviceInfo", IniKey);
         if (sIniValue != "")
         {
            elementNode = xmlDoc.CreateElement(XmlKey);
            elementNode.InnerText = sIniValue;
            elementNode.Attributes.Append(attr);
            parent.AppendChild(elementNode);
         }
      }

      /// <summary>
      /// Erstellt XmlAttribute im XML-Dokument
      /// </summary>
      /// <param name="IniSection">Verweist auf den Abschnitt in der EDS/INI-Datei</param>
      /// <param name="IniKey">Verweist auf die Spalte in der EDS/INI-Datei</param>
      /// <param name="XmlKey">Verweist auf den Name des XAttributs welches erstellt werden soll</param>
      /// <returns>liefert XAMLAttribut bzw. null wenn IniValue leer</returns>
      XmlAttribute CreateAttributeWithINIValue(string IniSection, string IniKey, string XmlKey)
      {

         // The attribute is created in any case and discarded by returning null when its value is
         // empty. Callers test for null or catch the failed append to leave the attribute out.
         XmlAttribute attr = xmlDoc.CreateAttribute(XmlKey);
         string sValue = iniFile.GetIniValue(IniSection, IniKey);
         // AccessType is lower-cased here, so later comparisons with "rw", "rww" and "wo" match
         // whatever case the INI file uses; a null AccessType becomes an empty value.
         if (IniKey.CompareTo("AccessType") == 0)
         {
            if (sValue != null)
            {
               attr.Value = sValue.ToLower();
            }
            else
            {
               attr.Value = "";
            }
         }
         else
         {
            attr.Value = sValue;
         }

         if (attr.Value != "")
         {
            return attr;
         }
         return null;
      }

      /// <summary>
      /// Fills nrOfRxPDO and nrOfTxPDO from object 1004 when the INI file left nrOfTxPDO empty. Any
      /// missing node or attribute along the way raises an exception that the outer catch swallows,
      /// leaving the document as it was.
      /// </summary>
      private void AnalyseMaxPDONumbers()
      {
         try
         {
            String sXPath = "//CANopenGeneralFeatures";
            // This node exists only if FillCommunicationBody wrote network management, and its
            // feature attributes may be empty but are present.
            XmlNode node = xmlDoc.SelectSingleNode(sXPath);

            //Hat der Anbieter die Anzahl der PDOs angegeben?
            if ("".Equals(node.Attributes["nrOfTxPDO"].Value))
            {
               //Nein deshalb haben wir den DefaultValue des Objektes 0x1004 zu benutzen
               sXPath = "//CANopenObject[@index='1004']/CANopenSubObject[@subIndex='0']";
               // Relies on the attribute forms CreateObject wrote: the upper-cased index and the
               // sub-index text.
               XmlNode defaultNode = xmlDoc.SelectSingleNode(sXPath);
               String sDefault = defaultNode.Attributes["DefaultValue"].Value;
               //Schneide die letzten 4 Zeichen ab um an den Integer wert heran zu kommen
               String tmp = sDefault.Substring(sDefault.Length - 4);
               // For a DefaultValue of "0x00020003", the last four characters "0003" give 3.
               int numberOfLastPDO = (int)Defines.ConvertToDecimal(tmp);

               //Schneide den letzte Teil ab und parse den rest heraus
               tmp = sDefault;
               // Splitting "0x00020003" at 'x' leaves "00020003"; dropping its last four
               // characters gives "0002", so 2.
               String[] mySplit = tmp.Split('x');
               tmp = mySplit[1].Substring(0, mySplit[1].Length - 4);
               int numberOfNextPdo = (int)Defines.ConvertToDecimal(tmp);

               // The low four characters fill nrOfRxPDO and the remaining high characters fill
               // nrOfTxPDO, so the example gives Rx 3 and Tx 2.
               node.Attributes["nrOfRxPDO"].Value = numberOfLastPDO.ToString();
               node.Attributes["nrOfTxPDO"].Value = numberOfNextPdo.ToString();
            }

         }
         catch { 
         }
      }

      /// <summary>
      /// Collects six commissioning values from the INI section DeviceComissioning into one
      /// deviceCommissioning element. Empty values are kept as empty attributes, because
      /// GetIniValue is used directly.
      /// </summary>
      void ConvertDeviceCommissioning()
      { 
         try
         {
            XmlAttribute attr = null;
            //Erstelle den DeviceCommissioning Node
            XmlNode elementNode = xmlDoc.CreateElement("deviceCommissioning");

            attr = xmlDoc.CreateAttribute("nodeID");
            attr.Value = iniFile.GetIniValue("DeviceComissioning", "NodeID");
            elementNode.Attributes.Append(attr);

            attr = xmlDoc.CreateAttribute("nodeName");
            attr.Value = iniFile.GetIniValue("DeviceComissioning", "nodeName");
            elementNode.Attributes.Append(attr);

            attr = xmlDoc.CreateAttribute("actualBaudRate");
            attr.Value = iniFile.GetIniValue("DeviceComissioning", "baudRate");
            elementNode.Attributes.Append(attr);

            attr = xmlDoc.CreateAttribute("networkNumber");
            attr.Value = iniFile.GetIniValue("DeviceComissioning", "netNumber");
            elementNode.Attributes.Append(attr);

            attr = xmlDoc.CreateAttribute("networkName");
            attr.Value = iniFile.GetIniValue("DeviceComissioning", "networkName");
            elementNode.Attributes.Append(attr);

            attr = xmlDoc.CreateAttribute("CANopenManager");
            attr.Value = iniFile.GetIniValue("DeviceComissioning", "CANopenManager");
            elementNode.Attributes.Append(attr);

            // NetworkManagement exists only when FillCommunicationBody built it. Otherwise the
            // lookup yields null, the exception is caught and no commissioning data is written.
            xmlDoc.SelectSingleNode("//NetworkManagement").AppendChild(elementNode);
         }
         catch
         {
         }
      }
      #endregion
   }

   /// <summary>
   /// Signature taking an index, a COB-ID and a parameter name as strings; nothing in this class
   /// raises or handles it.
   /// </summary>
   public delegate void changeCobId_delegate (string index, string CobId, string parameterName);
}
