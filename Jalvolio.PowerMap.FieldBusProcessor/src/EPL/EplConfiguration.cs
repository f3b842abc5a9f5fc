using System;
using System.Collections;
using Jalvolio.PowerMap.Device;

namespace Jalvolio.PowerMap.FieldBusProcessor.EPL
{
	/// <summary>
	/// Zusammenfassung für EplConfiguration.
	/// </summary>
	public class EplConfiguration : IEplConfiguration
	{
		public event networkVariable_delegate createNetworkVaraiable_event;

		/// <summary>
		/// Stays null until LoadConfiguration runs, so every member that delegates to it throws
		/// NullReferenceException before a file has been loaded.
		/// </summary>
		private EplDeviceData deviceSerialize;
		/// <summary>
		/// Each editing call combines its own result into this flag. A call that returns false
		/// therefore leaves the flag set if an earlier edit succeeded, until a save clears it.
		/// </summary>
		private bool bIsModified;

		/// <summary>
		/// Konstruktor der Klasse
		/// </summary>
		public EplConfiguration()
		{
		}
		
		/// <summary>
		/// Setter: Setzt die NodeId
		/// </summary>
		public int DeviceNodeID
		{
			// The value returned by SetNodeID is combined into the modified flag.
			set
			{bIsModified |= this.deviceSerialize.SetNodeID(value);}
		}

		///<summary>
		///ruft die Lade-Methode des EDS Dateiparsers auf.
		///</summary>
		///<param name="filename">Pfad und Name der einzulesender Datei</param>
		public void LoadConfiguration(string filename)
		{
			// Each load builds a fresh data object and drops the previous one along with any
			// unsaved edits. The modified flag is not reset here.
			deviceSerialize = new EplDeviceData();
			this.deviceSerialize.LoadConfiguration(filename);
		}

		///<summary>
		///ruft die Speicher-Methode des EDS Dateiparsers auf.
		///</summary>
		public void SaveConfiguration()
		{
			this.deviceSerialize.SaveConfiguration();
			// The flag is cleared only after the save call returns. If the save throws, the flag
			// stays set.
			bIsModified=false;
		}

		/// <summary>
		/// Funktion ist der entsprechende Index vorhanden?
		/// </summary>
		/// <param name="index"></param> der zu prüfende Index
		/// <returns>True = vorhanden, False = nicht vorhanden</returns>
		public bool ExistIndex(string index) 
		{
			return this.deviceSerialize.ExistIndex(index);
		}

		public bool IsValidEDS()
		{
			return true;
		}

		public bool IsIECRelevant()
		{
			return this.deviceSerialize.IsIECRelevant();
		}

		/// <summary>
		/// Ist die entsprechende Klasse verändert worden?
		/// </summary>
		/// <returns></returns>
		public bool IsModified()
		{
			return bIsModified;
		}

		/// <summary>
		/// Anzahl der Indices im EDS ermitteln
		/// </summary>
		/// <returns></returns>
		/// <returns>Anzahl der gefundenen Indices</returns>
		public int GetIndexCount()
		{
			return this.deviceSerialize.GetIndexCount();
		}

		/// <summary>
		/// gibt den Index des internen Zählers zurück
		/// </summary>
		/// <param name="internIdx"></param>der interne Zähler
		/// <returns></returns>da entsprechende Index
		public string GetIndexValue(int internIdx)
		{
			return this.deviceSerialize.GetIndex(internIdx);
		}

		/// <summary>
		/// Anzahl der subObjects ermittel
		///</summary>
		/// <param name="index"></param>
		///<returns>count Anzahl gefundener subObjects</returns>
		public int GetSubObjectCount(int index)
		{
			return this.deviceSerialize.GetSubIndexCount(index);
		}

		/// <summary>
		/// Anzahl der subObjects ermittel
		///</summary>
		/// <param name="index"></param>
		///<returns>count Anzahl gefundener subObjects</returns>
		public int GetSubObjectCount(string index)
		{
			return this.deviceSerialize.GetSubObjectCountByIndex(index);
		}

		/// <summary>
		/// các subobject indexek visszadása
		/// </summary>
		/// <param name="indexValue">index ami len lekérdezheti az eredményt</param>
		/// <param name="subIdx">sorszáma ennek az obehjektumnak</param>
		/// <returns></returns>
		public string GetSubIndexValue(string indexValue, int subIdx)
		{
			return this.deviceSerialize.GetSubIndex(indexValue, subIdx);
		}



		/// <summary>
		/// attributes of a subobject
		/// </summary>
		/// <param name="objIndex">the index of the main object</param>
		/// <param name="subIndex">who the sub attributes shall be fetched </param>
		/// <param name="attributeName">which attribut shall be take from the object</param>
		/// <returns></returns>
		public string GetSubObjectAttributeValue(string objIndex, string subIndex, string attributeName)
		{
			return this.deviceSerialize.GetSubObjectAttributeValue(objIndex, subIndex, attributeName);
		}

		/// <summary>
		/// attributs által megadott érték visszaadása
		/// </summary>
		/// <param name="index">visszaadja a megadott indexsű object-hez tartozó attributet</param>
		/// <param name="isSubIndex"></param>
		/// <returns>subObject object</returns>
		public int GetAttribCount(string index, bool isSubIndex)
		{
			return this.deviceSerialize.GetAttributeCount(index, isSubIndex);
		}

		/// <summary>
		/// attributs által megadott érték visszaadása
		/// </summary>
		/// <param name="index">visszaadja a megadott indexsű object-hez tartozó attributet</param>
		/// <param name="countNumber">hanyadik attributet adjuk vissza a megadott indexból </param>
		/// <param name="isSubIndex"></param>
		/// <returns>subObject object</returns>
		public string[] GetAttribute(string index, int countNumber, bool isSubIndex)
		{
			return this.deviceSerialize.GetAttribute(index, countNumber, isSubIndex);
		}

		/// <param name="uniqueID">unique ID des Parameters</param>
		/// <returns>[0] = value; [0] = FORMAT String</returns>
		public string[] GetParameterActualValue(string uniqueID)
		{
			return this.deviceSerialize.GetParameterActualValue(uniqueID);
		}

		/// <param name="strUniqueID">unique ID des Parameters</param>
		/// <returns>[0] = value; [0] = FORMAT String</returns>
		public string[] GetParameterDenotation(string strUniqueID)
		{
			return this.deviceSerialize.GetParameterDenotation(strUniqueID);
		}


		/// <param name="strUniqueID">unique ID des Parameters</param>
		/// <returns>[0] = value; [0] = FORMAT String</returns>
		public string[] GetParameterDefaultValue(string strUniqueID)
		{
			return this.deviceSerialize.GetParameterDefaultValue(strUniqueID);
		}

		/// <param name="strUniqueID">unique ID des Parameters</param>
		/// <returns>[0] = value; [0] = FORMAT String</returns>
		public string[] GetParameterRangeValues(string strUniqueID)
		{
			return this.deviceSerialize.GetParameterRangeValues(strUniqueID);
		}

		/// <summary>
		/// Gibt die Anzahl der Attribute-Objekte des File-Section aus EDS-File zurück.
		/// </summary>
		/// <returns>Anzahl</returns>
		public int GetFileAttributeCount()
		{
			return this.deviceSerialize.GetFileAttributeCount();
		}

		/// <summary>
		/// returns the name of a File Attribut
		/// </summary>
		/// <param name="index">index des attributes</param>
		/// <returns>name des attributes</returns>
		public string GetFileAttributeName(int index)
		{
			return this.deviceSerialize.GetFileAttributeName(index);
		}
		
		/// <summary>
		/// returns the value of a File Attribut
		/// </summary>
		/// <param name="index">index des attributes</param>
		/// <returns>wert des attributes</returns>
		public string GetFileAttributeValue(int index)
		{
			return this.deviceSerialize.GetFileAttributeValue(index);
		}
		
		/// <summary>
		/// Gibt die Anzahl der Generel-Features-Objekte des File-Section aus EDS-File zurück.
		/// </summary>
		/// <returns>Anzahl</returns>
		public int GetGeneralFeaturesCount()
		{
			return this.deviceSerialize.GetGeneralFeaturesCount();
		}
		
		/// <summary>
		/// returns the name of a the genral Feature attribute
		/// </summary>
		/// <param name="index">index des attributes</param>
		/// <returns>name des attributes</returns>
		public string GetGeneralFeatureName(int index)
		{
			return this.deviceSerialize.GetGeneralFeaturesName(index);
		}
		
		/// <summary>
		/// returns the value of a the genral Feature attribute
		/// </summary>
		/// <param name="index">index des attributes</param>
		/// <returns>wert des attributes</returns>
		public string GetGeneralFeatureValue(int index)
		{
			return this.deviceSerialize.GetGeneralFeaturesValue(index);
		}
		
		/// <summary>
		/// Getter: Liefert den Namen des Selbstbeschreibungsdokumentes.
		/// </summary>
		/// <returns>der Name des Parameters</returns>
		public string GetName()
		{
			return "DLL Test";
		}

		/// <summary>
		/// Liefert die Beschreibung des Parameters uniqueID,wenn uniqueID nicht gefunden wird so wird ein String.Empty geliefert.
		/// </summary>
		/// <param name="sUniqueID">uniqueID des Parameters</param>
		/// <returns>Beschreibung des Parameters</returns>
		public string GetDescription(string sUniqueID)
		{
			return this.deviceSerialize.GetDescription(sUniqueID);
		}

		/// <summary>
		/// Wieviel Network Variablen gibt es
		/// </summary>
		/// <returns>Anzahl der Netzwerkvariablen</returns>
		public int GetNetworkVarCount()
		{
			return this.deviceSerialize.GetNetworkVarCount();;
		}

		/// <summary>
		/// Liefert alle NetworkVariablen
		/// </summary>
		/// <returns>Liste mit allen Netzwerkvariablen</returns>
		public System.Collections.ArrayList GetNetworkVars()
		{
			return this.deviceSerialize.GetNetworkVars();
		}

		/// <summary>
		/// Get all subobject indices array list of a main object (e.g. "1A00", "1600", ...) without subindex 0.
		/// </summary>
		/// <param name="mainIndexHex">Main index</param>
		/// <returns>Array list of subobject indices</returns>
		public System.Collections.ArrayList GetSubObjectIndecesWithoutSub0(string mainIndexHex)
		{
            return this.deviceSerialize.GetSubObjectIndecesWithoutSub0(mainIndexHex);
		}

		/// <summary>
		/// Control if this attribute has exist and returns his value
		/// </summary>
		/// <param name="index">of the parameter</param>
		/// <param name="xmlAttrName">name of the attribute</param>
		/// <returns>value of the attribute</returns>
		public string GetAttributeValue(string index, string xmlAttrName)
		{
			return this.deviceSerialize.GetAttributeValue(index, xmlAttrName);
		}

		/// <summary>
		/// Getter: Reurns all TxPDOMapping Objects
		/// </summary>
		/// <returns></returns>
		public System.Collections.ArrayList GetTxPDOMappingObjectIndices()
		{
			return this.deviceSerialize.GetTxPDOMappingObjectIndices();
		}

		/// <summary>
		/// Getter: Reurns all TxPDOCommunication Objects
		/// </summary>
		/// <returns></returns>
		public System.Collections.ArrayList GetTxPDOCommunicationObjectIndices()
		{
			return this.deviceSerialize.GetTxPDOCommunicationObjectIndices();
		}

		/// <summary>
		/// Getter: Reurns all RxPDOMapping Objects
		/// </summary>
		/// <returns></returns>
		public System.Collections.ArrayList GetRxPDOMappingObjectIndices()
		{
			return this.deviceSerialize.GetRxPDOMappingObjectIndices();
		}

		/// <summary>
		/// Getter: Reurns all RxPDOCommunication Objects
		/// </summary>
		/// <returns></returns>
		public System.Collections.ArrayList GetRxPDOCommunicationObjectIndices()
		{
			return this.deviceSerialize.GetRxPDOCommunicationObjectIndices();
		}
		
	
		/// <summary>
		/// Add more attributes to the attribute list of spec. Objekt
		/// </summary>
		/// <param name="values">name values to append</param>
		public void AppendObject(string[] values)
		{
			// The result of the append is combined into the modified state.
			bIsModified |= this.deviceSerialize.AppendCANopenObject(values);
		}


		/// <summary>
		/// Loeschen eines Objektes und aller SubObjekte
		/// </summary>
		/// <param name="strIndex">index des zu loeschenden Objektes</param>
		public void RemoveObject(string strIndex)
		{
			bIsModified |= this.deviceSerialize.RemoveObject(strIndex);
		}

		/// <summary>
		/// Loeschen des obj. Wertes sowie das Aendern der SubObj. NumberOfEntries und alle SubObj. Groesser dieser
		/// </summary>
		/// <param name="objIndex"></param>
		/// <param name="subIndex"></param>
		public void RemoveSubObject(string objIndex, string subIndex)
		{	
			bIsModified |= this.deviceSerialize.RemoveSubObject(objIndex, subIndex);
		}


		/// <summary>
		/// add a Object 
		/// </summary>
		/// <param name="strValues"></param>
		public bool AppendSubObject(string[] strValues)
		{
			// strValues[0] is the object index and strValues[1] the subindex. Both are used below
			// when the event is raised.
			bool result = this.deviceSerialize.AppendCANopenSubObject(strValues);
            
			// The event fires only when the append succeeded and a handler is attached. When no
			// handler is attached, strValues is not inspected beyond the data call.
			if(result && this.createNetworkVaraiable_event != null)
			{
				// strValues[0] must be non-empty here, or Substring throws. The lowercase
				// comparison matches both "a" and "A".
				string indexExist = strValues[0].Substring(0,1).ToLower();
				if((indexExist.CompareTo("a")) == 0)
				{
					// The variable name joins the index, "sub" and the subindex. For example,
					// "A000" and "1" give "A000sub1".
					this.createNetworkVaraiable_event(strValues[0] + "sub" + strValues[1]);
				}
			}

			this.bIsModified |= result;
			return result;
		}


		/// <param name="index"></param>
		/// <param name="subIndex"></param>
		/// <param name="newName"></param>
		/// <param name="newValue"></param>
		public void EditObject(string index, string subIndex, string newName, string newValue)
		{
			// The flag is set when this edit reports success and otherwise keeps its value.
			this.bIsModified |= this.deviceSerialize.EditCANOpenObject(index, subIndex, newName, newValue);
		
		}

		/// <summary>
		/// Set the description of an index, subindex or parameter
		/// </summary>
		/// <param name="index"></param>
		/// <param name="subIndex"></param>
		/// <param name="parameter"></param>
		/// <param name="description"></param>
		public void SetDescription(string index, string subIndex, string parameter, string description)
		{
			this.bIsModified |= this.deviceSerialize.SetDescription(index, subIndex, parameter, description);
		}

		/// <summary>
		/// createst for a new device the atributes Vendor and Network Name
		/// </summary>
		/// <param name="nodeID">value of the FixedNodeID</param>
		/// <param name="nodeName">name of the device</param>
		/// <param name="networkNumber">segmentid</param>
		/// <param name="sNetworkName">name of the segment</param>
		/// <param name="isManager"></param>
		public void SetDeviceCommisioning(int nodeID, string nodeName, int networkNumber , string sNetworkName, bool isManager)
		{
			// Node id, node name, network number, network name and manager flag are all passed on
			// in a single call, and its result is combined into the modified flag.
			bIsModified |= this.deviceSerialize.SetDeviceCommisioning(nodeID, nodeName, networkNumber, sNetworkName, isManager);
		}

		/// <summary>
		/// Set the Name of a device (e.g. "MN1", "FRB01", "FRB02", ... )
		/// </summary>
		/// <param name="sNodeName"></param>
		public void SetNodeName(string sNodeName)
		{
			this.bIsModified |= this.deviceSerialize.SetNodeName(sNodeName);
		}
	}
}
