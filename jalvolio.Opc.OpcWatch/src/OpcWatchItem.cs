/*
 * Holds the display state of one watched OPC variable and turns it into cell texts for the watch
 * list. The adapter creates it around a subscribed variable, pushes change notifications into it
 * with Update and clears the pushed texts with Invalidate. ReInitialize points it at a new
 * variable when the path changes. Writes and path changes go back through the owning adapter,
 * whose Error event receives their failures.
 */
using System;
using System.Reflection;
using System.Resources;

namespace jalvolio.Opc.OpcWatch
{
	internal class OpcWatchItem : WatchItem
	{
		#region Private Vars

		/// <summary>List of multilanguage Strings.</summary>
		private ResourceManager			m_StringTable	= new ResourceManager("jalvolio.Opc.OpcWatch.stringTable", Assembly.GetExecutingAssembly());
		private OpcDataAdapter			owner;
		private OpcVariable				variable;
		// displayed data
		private string					tag;
		private string					cachedValue;
		private string					quality;
		private string					timeStamp;
		private string					datatype;

		#endregion

		#region Constructor

		internal OpcWatchItem(OpcDataAdapter owner, OpcVariable variable)
		{
			this.owner	= owner;
			this.ReInitialize(variable);
		}

		/// <summary>
		/// Resets the pushed texts for the new variable; datatype keeps its old text until the next
		/// Update.
		/// </summary>
		internal void ReInitialize(OpcVariable variable)
		{
			this.variable	= variable;
			this.tag		= this.ExtractTag(variable.Id);
			this.cachedValue		= null;
			this.quality	= String.Empty;
			this.timeStamp	= String.Empty;
		}

		#endregion
		
		#region WatchItem Members

		/// <summary>
		/// Matches the column by the same localized header texts the adapter's Columns returns; an
		/// unknown header gives null, which UpdateRow skips.
		/// </summary>
		internal override string this[string column]
		{
			get
			{
				if (column.Equals( m_StringTable.GetString("TXT_TAG")))
					return this.tag;
			
				else if (column.Equals(m_StringTable.GetString("TXT_PATH")))
					return this.variable.Path;

				else if (column.Equals(m_StringTable.GetString("TXT_VALUE")))
				{
					// Without a cached value, the text is read live from the server; any failure,
					// including a null value, shows as an empty cell.
					if (this.cachedValue == null)
					{
						try
						{
							return this.variable.Value.ToString();
						}
						catch(Exception)
						{
							return String.Empty;
						}
					}	
					else
						return this.cachedValue;
				}
				else if (column.Equals(m_StringTable.GetString("TXT_DATATYPE")))
					return this.datatype;

				else if (column.Equals(m_StringTable.GetString("TXT_QUALITY")))
					return this.quality;
			
				else if (column.Equals(m_StringTable.GetString("TXT_TIMESTAMP")))
					return this.timeStamp;
				
				else		
					return null;	
			}
		}

		internal OpcVariable Variable
		{
			get{return this.variable;}
		}

		internal override string Info
		{
			get
			{
				string info = "ID: {0}" + Environment.NewLine + "Path: {1}";
				info		= String.Format( info, this.variable.Id, this.variable.Path);

				return info;
			}
		}

		/// <summary>
		/// Writes the string as typed; failures are reported, not thrown.
		/// </summary>
		internal override void SetValue(string newValue)
		{
			try
			{
				this.variable.Value = newValue;
			}
			catch(Exception ex)
			{			
				this.owner.FireError(ex.Message);
			}
		}

		/// <summary>
		/// Returns false after reporting the error, so the control can cancel a label edit.
		/// </summary>
		internal override bool AlterPath(string path)
		{
			try
			{
				this.owner.AlterPath(this, path);
				return true;
			}
			catch(Exception ex)
			{
				this.owner.FireError(ex.Message);
				return false;
			}
		}
		#endregion
		
		internal void Update(DataChangedEventArgs e)
		{
			this.cachedValue		= e.NewValue.ToString();
			this.quality	= e.Quality.ToString();
			// Long time plus zero-padded milliseconds, e.g. a time shown as 14:03:05 with 7 ms
			// gives "14:03:05.007".
			this.timeStamp	= e.Timestamp.ToLongTimeString() + "." + e.Timestamp.Millisecond.ToString("000");
			this.datatype	= e.Datatype.ToString();
		}

		internal void Invalidate()
		{
			this.cachedValue		= null;
			this.quality	= String.Empty;
			this.timeStamp	= String.Empty;
		}

		private string ExtractTag(string id)
		{
			// Takes the text after the last '/' or '.', e.g. "Device1.Group/Temp" gives "Temp"; an
			// id containing neither is used whole, and one ending in a delimiter gives an empty
			// tag.
			int index = id.LastIndexOfAny(OpcDataAdapter.TAG_DELIMITERS.ToCharArray(), id.Length - 1);
			if (index != -1)
				return id.Substring(index + 1, id.Length - (index +1));
			else
				return id;
		}
	}
}
