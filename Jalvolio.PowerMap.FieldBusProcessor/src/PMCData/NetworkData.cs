#region imports

using System;
using System.IO;
using System.Collections;
using System.Xml;

#endregion

namespace Jalvolio.PowerMap.PMCData
{
    /// <summary>
    /// The network file (.pmc): one XML document
    /// &lt;network name type id baudrate description sync0 sync1 sync2 pivFile&gt; with one
    /// &lt;node&gt; per device (networkVariable, userDefIndex, cobId, pdoMap and pdoCom children)
    /// and one &lt;connection&gt; per TxPDO to RxPDO link. Nodes are addressed by their internal
    /// index, or by their position where a method says "count".
    /// </summary>
    public class NetworkData
    {
        #region member variables

        private XmlDocument doc;
        private string fileName = "";
        private bool modified = false;

        #endregion

        public NetworkData()
        {
            doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("network"));
        }

        #region network

        /// <summary>Returns "" when loaded, else the error text; the data then stays empty.</summary>
        public string LoadNetwork(string file)
        {
            fileName = file;
            modified = false;
            try
            {
                XmlDocument loaded = new XmlDocument();
                loaded.Load(file);
                if (loaded.DocumentElement == null || loaded.DocumentElement.Name != "network")
                    return "no network file: " + file;
                doc = loaded;
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>Creates and writes an empty network named after the file; "" on success.</summary>
        public string NewNetwork(string file, string type)
        {
            fileName = file;
            doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("network"));
            Root.SetAttribute("name", Path.GetFileNameWithoutExtension(file));
            Root.SetAttribute("type", (type == null || type == "") ? "CANopen" : type);
            Root.SetAttribute("id", "-1");
            Root.SetAttribute("baudrate", "500");
            modified = true;
            return SaveNetwork() ? "" : "could not write " + file;
        }

        public bool SaveNetwork()
        {
            try
            {
                doc.Save(fileName);
                modified = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool IsNetworkModified()
        {
            return modified;
        }

        /// <summary>
        /// Renames the network; an existing file and its "$name$" device folder move along.
        /// Returns the new file path.
        /// </summary>
        public string SetNetworkName(string name, bool isOpenPCS)
        {
            string oldName = GetNetworkName();
            string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            string newFile = Path.Combine(dir, name + Path.GetExtension(fileName));
            if (newFile != Path.GetFullPath(fileName) && File.Exists(fileName))
            {
                File.Move(fileName, newFile);
                string oldDir = Path.Combine(dir, "$" + oldName + "$");
                if (Directory.Exists(oldDir))
                    Directory.Move(oldDir, Path.Combine(dir, "$" + name + "$"));
            }
            fileName = newFile;
            Set(Root, "name", name);
            return fileName;
        }

        public string GetNetworkName()
        {
            string name = Root.GetAttribute("name");
            return (name != "") ? name : Path.GetFileNameWithoutExtension(fileName);
        }

        public string GetNetworkType()
        {
            string type = Root.GetAttribute("type");
            return (type != "") ? type : "CANopen";
        }

        public int GetNetworkID()
        {
            return ToInt(Root.GetAttribute("id"), -1);
        }

        public void SetNetworkID(int id)
        {
            Set(Root, "id", id.ToString());
        }

        public string GetPIVFile()
        {
            return Root.GetAttribute("pivFile");
        }

        public string GetBaudrate()
        {
            string rate = Root.GetAttribute("baudrate");
            return (rate != "") ? rate : "500";
        }

        public void SetBaudrate(string rate)
        {
            Set(Root, "baudrate", rate);
        }

        public string GetNetworkDescription()
        {
            return Root.GetAttribute("description");
        }

        public void SetDescription(string description)
        {
            Set(Root, "description", description);
        }

        /// <summary>Always three entries (COB-ID, cycle period, window length), "" when unset.</summary>
        public string[] GetSynchronization()
        {
            return new string[3] { Root.GetAttribute("sync0"), Root.GetAttribute("sync1"), Root.GetAttribute("sync2") };
        }

        public void SetSynchronization(string[] sync)
        {
            for (int i = 0; i < 3; i++)
                Set(Root, "sync" + i, (sync != null && i < sync.Length) ? sync[i] : "");
        }

        public void DeleteNetwork()
        {
            if (File.Exists(fileName))
                File.Delete(fileName);
            modified = false;
        }

        #endregion

        #region nodes

        public int GetNodeCount()
        {
            return Root.SelectNodes("node").Count;
        }

        public int GetNodeIndex(int count)
        {
            return ToInt(NodeAt(count).GetAttribute("index"), -1);
        }

        public int GetNodeLevel(int count)
        {
            return ToInt(NodeAt(count).GetAttribute("level"), 1);
        }

        public string GetNodeConfigFile(int count)
        {
            return NodeAt(count).GetAttribute("configFile");
        }

        public string GetNodeNameByCount(int count)
        {
            return NodeAt(count).GetAttribute("name");
        }

        public int GetNodeNumber(int count)
        {
            return ToInt(NodeAt(count).GetAttribute("number"), -1);
        }

        public string GetNodeDescription(int count)
        {
            return NodeAt(count).GetAttribute("description");
        }

        public bool IsMaster(int count)
        {
            return NodeAt(count).GetAttribute("master") == "true";
        }

        /// <summary>
        /// Adds a device by its file name in the device folder (anything up to a '\' is cut);
        /// its name is the file name without extension.
        /// </summary>
        public void AppendNode(string configFile, int index)
        {
            configFile = configFile.Substring(configFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            XmlElement node = doc.CreateElement("node");
            node.SetAttribute("index", index.ToString());
            node.SetAttribute("number", "-1");
            node.SetAttribute("name", Path.GetFileNameWithoutExtension(configFile));
            node.SetAttribute("configFile", configFile);
            node.SetAttribute("level", "1");
            node.SetAttribute("master", "false");
            node.SetAttribute("description", "");
            Root.AppendChild(node);
            modified = true;
        }

        /// <summary>Removes the device and every connection it takes part in.</summary>
        public void DeleteNode(int index)
        {
            XmlElement node = Node(index);
            if (node == null)
                return;
            Root.RemoveChild(node);
            Remove(Root.SelectNodes("connection[@txNode='" + index + "' or @rxNode='" + index + "']"));
            modified = true;
        }

        /// <summary>The configuration file takes the new name too and keeps its extension, as the tree renames it.</summary>
        public void RenameNode(int index, string name)
        {
            Set(Node(index), "name", name);
            Set(Node(index), "configFile", name + Path.GetExtension(Node(index).GetAttribute("configFile")));
        }

        public void ChangeNodeNumber(int index, int number)
        {
            Set(Node(index), "number", number.ToString());
        }

        public void ChangeNodeDescription(int index, string description)
        {
            Set(Node(index), "description", description);
        }

        public void UpdateMasterAttribute(int index, bool master)
        {
            Set(Node(index), "master", master ? "true" : "false");
        }

        public int GetDeviceIDByInternalID(int internalID)
        {
            XmlElement node = Node(internalID);
            return (node == null) ? -1 : ToInt(node.GetAttribute("number"), -1);
        }

        public int GetInternalIDByDeviceID(int deviceID)
        {
            XmlElement node = (XmlElement)Root.SelectSingleNode("node[@number='" + deviceID + "']");
            return (node == null) ? -1 : ToInt(node.GetAttribute("index"), -1);
        }

        #endregion

        #region network variables and user defined objects

        public int GetNetworkVarCount(int id)
        {
            return Children(id, "networkVariable").Count;
        }

        public string GetNodeNWName(int id, int i)
        {
            return NetworkVar(id, i, "name");
        }

        public string GetNodeNWType(int id, int i)
        {
            return NetworkVar(id, i, "dataType");
        }

        public string GetNodeNWAdress(int id, int i)
        {
            return NetworkVar(id, i, "address");
        }

        public string GetNodeNWID(int id, int i)
        {
            return NetworkVar(id, i, "id");
        }

        public string GetNodeNWAccessType(int id, int i)
        {
            return NetworkVar(id, i, "accessType");
        }

        public string GetNodeNWArrayStartIndex(int id, int i)
        {
            return NetworkVar(id, i, "arrayStartIndex");
        }

        public bool IsNodeNWInput(int id, int i)
        {
            return NetworkVar(id, i, "isInput").ToLower() == "true";
        }

        /// <summary>
        /// values: address, name, id, data type, input flag, access type, array start index. A
        /// variable with the same address is replaced.
        /// </summary>
        public void SetNetworkVar(int id, string[] values)
        {
            XmlElement nv = Child(Node(id), "networkVariable", "address", values[0]);
            SetAll(nv, new string[] { "address", "name", "id", "dataType", "isInput", "accessType", "arrayStartIndex" }, values);
        }

        public void RemoveAllNetworkVariables(int id)
        {
            Remove(Children(id, "networkVariable"));
        }

        public int GetUserDefIndexCount(int id)
        {
            return Children(id, "userDefIndex").Count;
        }

        public string GetUserDefIndex(int i, int id)
        {
            return ((XmlElement)Children(id, "userDefIndex")[i]).GetAttribute("value");
        }

        /// <summary>Replaces the user defined object indices of a device.</summary>
        public void UpdateObjectIndizes(int id, ArrayList indices)
        {
            XmlElement node = Node(id);
            if (node == null)
                return;
            Remove(node.SelectNodes("userDefIndex"));
            foreach (object index in indices)
                ((XmlElement)node.AppendChild(doc.CreateElement("userDefIndex"))).SetAttribute("value", index.ToString());
            modified = true;
        }

        #endregion

        #region COB-IDs

        /// <summary>Each entry is {COB-ID, index such as "1800sub1", parameter name}.</summary>
        public ArrayList GetCOBIds(int id)
        {
            ArrayList list = new ArrayList();
            foreach (XmlElement c in Children(id, "cobId"))
                list.Add(new string[3] { c.GetAttribute("value"), c.GetAttribute("index"), c.GetAttribute("name") });
            return list;
        }

        public void SetCOBIds(int id, string cobId, string index, string name)
        {
            SetAll(Child(Node(id), "cobId", "index", index), new string[] { "value", "name" }, new string[] { cobId, name });
        }

        /// <summary>Number of TxPDOs (18xx/19xx) in the network that use this COB-ID.</summary>
        public int ExistTxPDOCOBIdInNetwork(string cobId)
        {
            return TxPDOCobIds(cobId).Count;
        }

        /// <summary>Internal index of the first device whose TxPDO uses this COB-ID, -1 if none.</summary>
        public int GetInternalIdFromUniqueCOBId(string cobId)
        {
            ArrayList found = TxPDOCobIds(cobId);
            return (found.Count == 0) ? -1 : ToInt(((XmlElement)((XmlNode)found[0]).ParentNode).GetAttribute("index"), -1);
        }

        #endregion

        #region PDO mapping and communication

        /// <summary>
        /// One mapped object: odIndex is the mapping object ("1A00"), odSubIndex its entry
        /// ("1A00sub1"), values {object, name, access type, data type}.
        /// </summary>
        public void SetPDOMapObject(int id, string odIndex, string odSubIndex, string[] values, bool rPDO)
        {
            XmlElement map = Child(Node(id), "pdoMap", "subIndex", odSubIndex);
            map.SetAttribute("rPDO", rPDO ? "true" : "false");
            map.SetAttribute("index", odIndex);
            SetAll(map, new string[] { "IO_odIndex", "IO_Name", "IO_Access", "IO_DataType" }, values);
        }

        public ArrayList GetPDOMapMainIndices(int id, bool rPDO)
        {
            ArrayList list = new ArrayList();
            foreach (XmlElement map in Maps(id, rPDO))
                if (!list.Contains(map.GetAttribute("index")))
                    list.Add(map.GetAttribute("index"));
            return list;
        }

        public ArrayList GetPDOMapSubIndices(int id, string mapIndex, bool rPDO)
        {
            ArrayList list = new ArrayList();
            foreach (XmlElement map in Maps(id, rPDO))
                if (map.GetAttribute("index") == mapIndex)
                    list.Add(map.GetAttribute("subIndex"));
            return list;
        }

        /// <summary>attribute: IO_odIndex, IO_Name, IO_Access or IO_DataType of a mapping entry.</summary>
        public string GetPDOMapParameter(int id, string subIndex, string attribute)
        {
            XmlElement map = (XmlElement)Node(id).SelectSingleNode("pdoMap[@subIndex='" + subIndex + "']");
            return (map == null) ? "" : map.GetAttribute(attribute);
        }

        /// <summary>parameter: COB-ID (sub1), transmission type (sub2), inhibit time (sub3), event timer (sub5).</summary>
        public void SetPDOComParameter(int id, string index, string[] parameter)
        {
            SetAll(Child(Node(id), "pdoCom", "index", index), comNames, parameter);
        }

        /// <summary>name: cobId, transmissionType, inhibitTime or eventTimer.</summary>
        public string GetPDOComParameter(int id, string index, string name)
        {
            XmlElement com = (XmlElement)Node(id).SelectSingleNode("pdoCom[@index='" + index + "']");
            return (com == null) ? "" : com.GetAttribute(name);
        }

        public string[] GetTxPDOComParameterIndices(int id)
        {
            return ComIndices(id, false);
        }

        public string[] GetRxPDOComParameterIndices(int id)
        {
            return ComIndices(id, true);
        }

        public void RemoveTxPDOComParameter(int id, string index)
        {
            Remove(Node(id).SelectNodes("pdoCom[@index='" + index + "']"));
        }

        /// <summary>
        /// Removes a PDO given by its communication or mapping index: its mapping, its
        /// communication parameters and its connections.
        /// </summary>
        public void RemoveTxPDO(int id, string index, bool rPDO)
        {
            XmlElement node = Node(id);
            if (node == null)
                return;
            Remove(node.SelectNodes("pdoMap[@index='" + index + "']"));
            Remove(node.SelectNodes("pdoCom[@index='" + index + "']"));
            string comIndex = IsMapIndex(index) ? Defines.CalculateCommIndexFromMappIndex(index) : index;
            string side = rPDO ? "rx" : "tx";
            Remove(Root.SelectNodes("connection[@" + side + "Node='" + id + "' and @" + side + "PDO='" + comIndex + "']"));
        }

        public void RemoveMappingObjectFromPDO(int id, string subIndex, bool rPDO)
        {
            Remove(Node(id).SelectNodes("pdoMap[@subIndex='" + subIndex + "']"));
        }

        public void RemoveMapping(int id)
        {
            Remove(Children(id, "pdoMap"));
        }

        #endregion

        #region PDO connections

        /// <summary>Is a TxPDO of another device linked to this device's RxPDO?</summary>
        public bool ExistConTxPDOToRxPDO(int ownID, string rPDOComIndex)
        {
            return Connection(ownID, rPDOComIndex, false) != null;
        }

        /// <summary>Is this device's TxPDO linked to an RxPDO of another device?</summary>
        public bool ExistConRxPDOToTxPDO(int ownID, string tPDOComIndex)
        {
            return Connection(ownID, tPDOComIndex, true) != null;
        }

        /// <summary>
        /// The linked device: ownPDOIsTx true means comIndex is this device's TxPDO and the
        /// receiver is returned, false the other way round. -1 when not linked.
        /// </summary>
        public int GetConInternalNodeIdByPDO(int ownID, string comIndex, bool ownPDOIsTx)
        {
            XmlElement con = Connection(ownID, comIndex, ownPDOIsTx);
            return (con == null) ? -1 : ToInt(con.GetAttribute(ownPDOIsTx ? "rxNode" : "txNode"), -1);
        }

        /// <summary>The mapping index of the linked PDO, "" when not linked.</summary>
        public string GetConPDOMapIndexByPDO(int ownID, string comIndex, bool ownPDOIsTx)
        {
            XmlElement con = Connection(ownID, comIndex, ownPDOIsTx);
            return (con == null) ? "" : Defines.CalculateMappIndexFromCommIndex(con.GetAttribute(ownPDOIsTx ? "rxPDO" : "txPDO"));
        }

        /// <summary>Links this device's RxPDO to a TxPDO of another device; an RxPDO has one sender.</summary>
        public void SetConRxPDOToTxPDOMapIndex(int ownID, string rPDOComIndex, int foreignID, string tPDOMapIndex)
        {
            SetConnection(foreignID, Defines.CalculateCommIndexFromMappIndex(tPDOMapIndex), ownID, rPDOComIndex);
        }

        /// <summary>Links this device's TxPDO to an RxPDO of another device.</summary>
        public void SetConTxPDOToRxPDOMapIndex(int ownID, string tPDOComIndex, int foreignID, string rPDOMapIndex)
        {
            SetConnection(ownID, tPDOComIndex, foreignID, Defines.CalculateCommIndexFromMappIndex(rPDOMapIndex));
        }

        public void DelConRxPDOToTxPDOMapIndex(int ownID, string rPDOComIndex, int foreignID, string tPDOMapIndex)
        {
            Remove(Root.SelectNodes("connection[@rxNode='" + ownID + "' and @rxPDO='" + rPDOComIndex
                + "' and @txNode='" + foreignID + "' and @txPDO='" + Defines.CalculateCommIndexFromMappIndex(tPDOMapIndex) + "']"));
        }

        /// <summary>
        /// The network variable a mapped object of this device is linked to: the entry at the
        /// same place in the linked PDO of the other device, whose object is one of that device's
        /// network variables. Gives {variable name, variable address}, or an empty list.
        /// </summary>
        public ArrayList GetMappedIOInformation(int ownID, string ioName)
        {
            ArrayList result = new ArrayList();
            XmlElement map = (XmlElement)Node(ownID).SelectSingleNode("pdoMap[@IO_Name='" + ioName + "']");
            if (map == null)
                return result;
            bool ownIsTx = map.GetAttribute("rPDO") != "true";
            string comIndex = Defines.CalculateCommIndexFromMappIndex(map.GetAttribute("index"));
            int foreignID = GetConInternalNodeIdByPDO(ownID, comIndex, ownIsTx);
            if (foreignID == -1)
                return result;
            string sub = map.GetAttribute("subIndex");
            string foreignSub = GetConPDOMapIndexByPDO(ownID, comIndex, ownIsTx) + sub.Substring(sub.IndexOf("sub"));
            string address = GetPDOMapParameter(foreignID, foreignSub, "IO_odIndex");
            XmlElement nv = (XmlElement)Node(foreignID).SelectSingleNode("networkVariable[@address='" + address + "']");
            if (nv != null)
            {
                result.Add(nv.GetAttribute("name"));
                result.Add(nv.GetAttribute("address"));
            }
            return result;
        }

        #endregion

        #region private helpers

        private static readonly string[] comNames = new string[] { "cobId", "transmissionType", "inhibitTime", "eventTimer" };

        private XmlElement Root
        {
            get { return doc.DocumentElement; }
        }

        private XmlElement Node(int index)
        {
            return (XmlElement)Root.SelectSingleNode("node[@index='" + index + "']");
        }

        private XmlElement NodeAt(int count)
        {
            return (XmlElement)Root.SelectNodes("node")[count];
        }

        private XmlNodeList Children(int id, string name)
        {
            return Node(id).SelectNodes(name);
        }

        private string NetworkVar(int id, int i, string attribute)
        {
            return ((XmlElement)Children(id, "networkVariable")[i]).GetAttribute(attribute);
        }

        private XmlNodeList Maps(int id, bool rPDO)
        {
            return Node(id).SelectNodes("pdoMap[@rPDO='" + (rPDO ? "true" : "false") + "']");
        }

        /// <summary>RxPDO communication objects are 14xx/15xx, TxPDO ones 18xx/19xx.</summary>
        private string[] ComIndices(int id, bool rPDO)
        {
            ArrayList list = new ArrayList();
            foreach (XmlElement com in Children(id, "pdoCom"))
            {
                string index = com.GetAttribute("index");
                if (IsRxComIndex(index) == rPDO)
                    list.Add(index);
            }
            return (string[])list.ToArray(typeof(string));
        }

        private static bool IsRxComIndex(string index)
        {
            string head = index.Replace("0x", "").ToUpper().Substring(0, 2);
            return head == "14" || head == "15";
        }

        private static bool IsMapIndex(string index)
        {
            string head = index.Replace("0x", "").ToUpper().Substring(0, 2);
            return head == "16" || head == "17" || head == "1A" || head == "1B";
        }

        private ArrayList TxPDOCobIds(string cobId)
        {
            ArrayList found = new ArrayList();
            foreach (XmlElement c in Root.SelectNodes("node/cobId"))
            {
                string index = c.GetAttribute("index");
                if (!IsRxComIndex(index) && index.Length > 1 && SameCobId(c.GetAttribute("value"), cobId))
                    found.Add(c);
            }
            return found;
        }

        private static bool SameCobId(string a, string b)
        {
            try
            {
                return Defines.ConvertToDecimal(a) == Defines.ConvertToDecimal(b);
            }
            catch
            {
                return string.Compare(a, b, true) == 0;
            }
        }

        /// <summary>The link of a PDO of this device: as sender (ownPDOIsTx) or as receiver.</summary>
        private XmlElement Connection(int ownID, string comIndex, bool ownPDOIsTx)
        {
            string side = ownPDOIsTx ? "tx" : "rx";
            return (XmlElement)Root.SelectSingleNode("connection[@" + side + "Node='" + ownID + "' and @" + side + "PDO='" + comIndex + "']");
        }

        private void SetConnection(int txNode, string txPDO, int rxNode, string rxPDO)
        {
            Remove(Root.SelectNodes("connection[@rxNode='" + rxNode + "' and @rxPDO='" + rxPDO + "']"));
            XmlElement con = (XmlElement)Root.AppendChild(doc.CreateElement("connection"));
            con.SetAttribute("txNode", txNode.ToString());
            con.SetAttribute("txPDO", txPDO);
            con.SetAttribute("rxNode", rxNode.ToString());
            con.SetAttribute("rxPDO", rxPDO);
            modified = true;
        }

        /// <summary>The child name[@key='value'] of the element; a missing one is appended with that key.</summary>
        private XmlElement Child(XmlElement element, string name, string key, string value)
        {
            XmlElement child = (XmlElement)element.SelectSingleNode(name + "[@" + key + "='" + value + "']");
            if (child == null)
            {
                child = (XmlElement)element.AppendChild(doc.CreateElement(name));
                child.SetAttribute(key, value);
            }
            return child;
        }

        /// <summary>Sets each named attribute to the value at its place, "" where there is none.</summary>
        private void SetAll(XmlElement element, string[] names, string[] values)
        {
            for (int i = 0; i < names.Length; i++)
                element.SetAttribute(names[i], (i < values.Length && values[i] != null) ? values[i] : "");
            modified = true;
        }

        private void Set(XmlElement element, string attribute, string value)
        {
            element.SetAttribute(attribute, (value == null) ? "" : value);
            modified = true;
        }

        private void Remove(XmlNodeList list)
        {
            ArrayList nodes = new ArrayList();
            foreach (XmlNode n in list)
                nodes.Add(n);
            foreach (XmlNode n in nodes)
            {
                n.ParentNode.RemoveChild(n);
                modified = true;
            }
        }

        private static int ToInt(string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, out result) ? result : defaultValue;
        }

        #endregion
    }
}
