/*
 * Provides the in-memory INI model used by the converter: IniFile loads an existing file into
 * IniFileSection objects, lets callers read and set values, and writes everything back. Section
 * lookup is case-insensitive because IniFile upper-cases names before using IniSectionDictionary,
 * while IniStringDictionary upper-cases keys itself and keeps the last written spelling for
 * output. Both dictionaries derive from DictionaryBase, which stores entries in a Hashtable, so
 * neither keeps insertion order.
 */
using System;
using System.Collections;
using System.Text;

namespace Jalvolio.PowerMap.Device
{
	//Custom Objects for the IniFile-class
	public class IniKeyValuePair
	{
		public string Key;
		public string Value;
	}


	//// DictionaryBase Descendant for handling case insensitive string-keys
	//// Necessary for writing and reading IniFiles
	public class IniStringDictionary : System.Collections.DictionaryBase
	{
		/// <summary>
		/// Entries are stored under the upper-cased key, with a pair that keeps the caller's
		/// spelling. A set replaces both value and spelling, so writing "nodeid" after "NodeID"
		/// outputs nodeid. A missing key reads as null.
		/// </summary>
		public string this[string key]  
		{
			get  
			{
				IniKeyValuePair e = (IniKeyValuePair)Dictionary[key.ToUpper()];
				if (e == null)
					return null;
				return e.Value;
			}
			set
			{
				IniKeyValuePair e = new IniKeyValuePair();
				e.Key = key;
				e.Value = value;
				Dictionary[key.ToUpper()] = e;
			}
		}

		/// <summary>
		/// Returns a new list of keys in their original spelling, in hash order; Values walks the
		/// same order.
		/// </summary>
		public ICollection Keys
		{
			get  
			{
				ArrayList keys = new ArrayList();
				IniKeyValuePair e;
				foreach (string s in Dictionary.Keys)
				{
					e = (IniKeyValuePair)Dictionary[s];
					keys.Add(e.Key);
				}

				return keys;
			}
		}

		public ICollection Values
		{
			get  
			{
				ArrayList values = new ArrayList();
				IniKeyValuePair e;
				foreach (string s in Dictionary.Keys)
				{
					e = (IniKeyValuePair)Dictionary[s];
					values.Add(e.Value);
				}

				return values;
			}
		}

		/// <summary>
		/// Unlike the indexer, Add throws ArgumentException when the key already exists in any
		/// letter case.
		/// </summary>
		public void Add(string key, string value)
		{
			IniKeyValuePair newKVPair = new IniKeyValuePair();
			newKVPair.Key = key;
			newKVPair.Value = value;
			Dictionary.Add(key.ToUpper(), newKVPair);
		}

		public bool Contains(string key)
		{
			return Dictionary.Contains(key == null ? key : key.ToUpper());
		}

		public void Remove(string key)
		{
			Dictionary.Remove(key == null ? key : key.ToUpper());
		}

		//implementation of type-safety for DictionaryBase
		protected override void OnInsert(Object key, Object value)
		{
			// The type checks compare exact runtime types, so subclasses are rejected;
			// DictionaryBase also calls OnValidate before every insert, set and remove.
			if ( key.GetType() != typeof(System.String) )
				throw new ArgumentException("key must be of type String.","key");
			if ( value.GetType() != typeof(IniKeyValuePair))
				throw new ArgumentException("value must be of type IniKeyValuePair.","value");
		}

		protected override void OnRemove(Object key,Object value)
		{
			if ( key.GetType() != typeof(System.String) )
				throw new ArgumentException("key must be of type String.","key");
		}
    
		protected override void OnSet( Object key, Object oldValue, Object newValue )  
		{
			if (key.GetType() != typeof(System.String))
				throw new ArgumentException("key must be of type String.","key");
			if (newValue.GetType() != typeof(IniKeyValuePair))
				throw new ArgumentException("newValue must be of type IniKeyValuePair.","newValue");
		}
    
		protected override void OnValidate( Object key, Object value )  
		{
			if ( key.GetType() != typeof(System.String) )
				throw new ArgumentException("key must be of type String.","key");
			if ( value.GetType() != typeof(IniKeyValuePair) )
				throw new ArgumentException("value must be of type IniKeyValuePair.","value");
		}
        
	}

	//// DictionaryBase Descendant for handling Section-Dictionaries in a IniFile-Class

	public class IniSectionDictionary : System.Collections.DictionaryBase
	{

		/// <summary>
		/// Keys are used exactly as given, so lookup is case-sensitive; IniFile upper-cases section
		/// names before every call. A missing section reads as null.
		/// </summary>
		public IniFileSection this[string key] 
		{
			get  
			{
				return (IniFileSection) Dictionary[key];
			}
			set 
			{
				Dictionary[key] = value;
			}
		}

		public ICollection Keys
		{
			get  
			{
				return Dictionary.Keys;
			}
		}

		public ICollection Values 
		{
			get 
			{
				return Dictionary.Values;
			}
		}

		public void Add(string key,  IniFileSection value)
		{
			Dictionary.Add(key, value);
		}

		public bool Contains(string key)
		{
			return Dictionary.Contains(key);
		}

		public void Remove(string key)
		{
			Dictionary.Remove(key);
		}
	

		//implementation of type-safety for DictionaryBase
		protected override void OnInsert(Object key, Object value)
		{
			if ( key.GetType() != typeof(System.String) )
				throw new ArgumentException("key must be of type String.","key");
			if ( value.GetType() != typeof(IniFileSection) )
				throw new ArgumentException("value must be of type IniFileSection.","value");
		}

		protected override void OnRemove(Object key,Object value)
		{
			if ( key.GetType() != typeof(System.String) )
				throw new ArgumentException("key must be of type String.","key");
			if ( value.GetType() != typeof(IniFileSection) )
				throw new ArgumentException("value must be of type IniFileSection.","value");

		}
    
		protected override void OnSet( Object key, Object oldValue, Object newValue )  
		{
			if ( key.GetType() != typeof(System.String) )
				throw new ArgumentException("key must be of type String.","key");
			if ( newValue.GetType() != typeof(IniFileSection) )
				throw new ArgumentException("newValue must be of type IniFileSection.","newValue");
		}
    
		protected override void OnValidate( Object key, Object value )  
		{
			if ( key.GetType() != typeof(System.String) )
				throw new ArgumentException("key must be of type String.","key");
			if ( value.GetType() != typeof(IniFileSection) )
				throw new ArgumentException("value must be of type IniFileSection.","value");
		}
	}


	/// <summary>
	/// Description of IniFileSection.
	/// </summary>
	public class IniFileSection
	{
		private string m_sSectionName;
		private IniStringDictionary m_SectionContentDictionary=new IniStringDictionary();

		public IniFileSection(string SectionName)
		{
			m_sSectionName = SectionName;
		}
		
		public string getSectionName()
		{
			return m_sSectionName;
		}

		/// <summary>
		/// Keeps every line that is not a ';' comment and that contains '='. It splits at the first
		/// '=' and trims blanks around it, so "Range1 = A000-A3FF" gives key Range1 and value
		/// A000-A3FF. Later duplicates overwrite earlier ones, and lines without '=' are dropped.
		/// Returns false only if reading throws.
		/// </summary>
		public bool ParseSectionContent(string SectionContent)
		{
            						
			try
			{
				System.IO.StringReader stm_reader=new System.IO.StringReader(SectionContent);
				while (stm_reader.Peek()>=0)
				{
					string content=stm_reader.ReadLine();
					if (!content.StartsWith(";"))
					{
						string[] keyvalue = content.Split(new char[] { '=' }, 2);
						if (keyvalue.Length == 2)
						{
							if (keyvalue[0].EndsWith(" "))
								keyvalue[0]=keyvalue[0].TrimEnd();
							if (keyvalue[1].StartsWith(" "))
								keyvalue[1]=keyvalue[1].TrimStart();

							m_SectionContentDictionary[keyvalue[0]]=keyvalue[1];
						}
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		public string GetValue(string Key)
		{
			return m_SectionContentDictionary[Key.ToUpper()];
		}

		public void WriteValue(string key, string value)
		{
			m_SectionContentDictionary[key]=value;
		}

		public void WriteSection2Stream(System.IO.StreamWriter stm)
		{
			string sectionName = getSectionName();
			// Each section starts with a blank line and uses CRLF line endings. The header uses
			// the stored name: upper case for sections created by IniFile.WriteIniValue, and the
			// file's own spelling for sections loaded by the constructor.
			stm.Write( "\r\n[" + sectionName + "]\r\n"); 
			foreach(string key in m_SectionContentDictionary.Keys)
			{
				stm.Write(key + "=" + m_SectionContentDictionary[key]+"\r\n" );
			}

		}

	}
		
	public class IniFile
	{

		private IniFileSection CurrentSection;
		private IniSectionDictionary SectionDict=new IniSectionDictionary();
		private string filename="";

		/// <summary>
		/// A missing file is created empty and nothing is loaded. Otherwise each "[name]" line
		/// opens a section whose content runs until the next line starting with '['. Lines before
		/// the first header are skipped. A line that starts with '[' but does not end with ']' is
		/// also skipped, along with the lines after it up to the next header. Sections are keyed in
		/// upper case, so a name that repeats in any letter case makes SectionDict.Add throw.
		/// </summary>
		public IniFile(string FilePath)
		{
			filename = FilePath;
			if( !System.IO.File.Exists(FilePath) ) 
			{
				//till now no errors seems to be detected, so we create the filename
				System.IO.FileStream fsFile;
				fsFile=System.IO.File.Create(FilePath);
				fsFile.Close();
				return;
			}

			System.IO.StreamReader reader = new System.IO.StreamReader(FilePath);

			//Schleife, die das vorzeitige Ende vermeidet
			while( reader.Peek() >= 0 )
			{
				string sNextLine = reader.ReadLine();
				if ( sNextLine.StartsWith("[") && sNextLine.EndsWith("]") )
				{
					sNextLine = sNextLine.Substring(1,(sNextLine.Length -2));
					CurrentSection = new IniFileSection(sNextLine);
					string sNextSectionContent="";
					while ((reader.Peek()!='[')&&(reader.Peek()>=0) )
					{
						sNextSectionContent+=reader.ReadLine()+"\n";
					}
					CurrentSection.ParseSectionContent(sNextSectionContent);
                					
					SectionDict.Add(sNextLine.ToUpper(), CurrentSection);
				}
			}
			reader.Close();			

		}
		
		public string GetIniValue(string section, string key)
		{
			IniFileSection aSection = SectionDict[section.ToUpper()];
			if (aSection==null )
				return null;
			else
				return aSection.GetValue(key);
		}
		
		/// <summary>
		/// Creates the section on first use and names it in upper case. The key keeps its spelling
		/// and replaces any value stored under the same key in any letter case. Always returns
		/// true.
		/// </summary>
		public bool WriteIniValue(string section, string key, string  value )
		{
			IniFileSection aSection;		
			section=section.ToUpper();
			if (!SectionDict.Contains(section.ToUpper()) )
			{
				aSection = new IniFileSection(section);
				SectionDict[section.ToUpper()]=aSection;
			}
			else
			{
				aSection = SectionDict[section.ToUpper()];
			}
			aSection.WriteValue(key,value);
			return true;
			
		}

		/// <summary>
		/// Returns false only for an empty path; otherwise sections are written in the hash order
		/// of SectionDict.
		/// </summary>
		public bool WriteBufferedIniFile()
		{
			if (filename=="")
				return false;

			// Overwrites the file as UTF-8 without a byte order mark, matching how it is read.
			System.IO.StreamWriter writer = new System.IO.StreamWriter(filename, false, new System.Text.UTF8Encoding(false) );
			foreach (IniFileSection anyIniSection in SectionDict.Values)
			{
				anyIniSection.WriteSection2Stream(writer);
			}
			writer.Close();
			return true;
		}

		public bool isSectionAvailable(string Section) 
		{
			if (SectionDict[Section.ToUpper()]==null)
				return false;
			else
				return true;
		}

	}
}
