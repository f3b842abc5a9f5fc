/*
 * Wraps one OPC item result and its variable for a data-change event, reading value, name, quality
 * and timestamp from the item and the data type from the variable on each property access.
 */
using System;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Data des Changed-Events
	/// </summary>
	public class DataChangedEventArgs : EventArgs
	{
		private global::Opc.Da.ItemValueResult item;
		private OpcVariable variable;

		/// <summary>
		/// Neither argument is checked, so a null shows up only when a property reads it.
		/// </summary>
		internal DataChangedEventArgs(global::Opc.Da.ItemValueResult item, OpcVariable variable)
		{
			this.item = item;
			this.variable = variable;
		}

		/// <summary>neuer Wert der Variable</summary>
		public object NewValue
		{
			get { return item.Value; }
		}

		/// <summary>Item-Id/Name</summary>
		public string Id
		{
			get { return item.ItemName; }
		}

		/// <summary>Qualität des Items</summary>
		public string Quality
		{
			get { return item.Quality.ToString(); }
		}

		/// <summary>Zeitstempel</summary>
		public DateTime Timestamp
		{
			get { return item.Timestamp; }
		}

		/// <summary>Datentyp des Werts</summary>
		public string Datatype
		{
			// Comes from the variable, not from the value itself.
			get { return variable.Datatype.ToString(); }
		}

		internal OpcVariable Variable
		{
			get { return variable; }
		}
	}
}
