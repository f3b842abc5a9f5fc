using Opc.Da;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Abstrakte Basisklasse für die Darstellung der einzelnen Watch-Items im OPC-Client.
	/// </summary>
	abstract class WatchItem
	{
		/// <summary>
		/// Row in the list view that shows this item; subclasses keep it in step with the column
		/// values.
		/// </summary>
		internal ListViewItem LvItem;

		protected WatchItem()
		{
		}
		/// <summary>
		/// Indexer für den Zugriff auf die einzelnen Spalten des WatchItems
		/// </summary>
		/// <param name="column">Name der Spalte</param>
		/// <returns>Inhalt der gewünschten Spalte</returns>
		internal abstract string this[string column]
		{
			// Column name selects the cell text shown in the list view.
			get;
		}

		/// <summary>
		/// Teilweise Beschreibung des Watch-Items
		/// </summary>
		internal abstract string Info
		{
			// Describes only part of the item, not its full state.
			get;
		}

		/// <summary>
		/// Setzt einen neuen Wert im ZIEL im OPC-Server. Die OnValueChanged()-Behandlungsroutine wird in der Folge evtl. durch den OPC Server aufgerufen
		/// </summary>
		/// <param name="newValue">Neuer Wert, der im letzten Pfadelement des Watch Items geschrieben wird</param>
		internal abstract void SetValue (string newValue);

		/// <summary>
		/// Ändert den Pfad zum Item.
		/// </summary>
		/// <param name="path">Neuer Pfad (ohne OPC Server-Bezeichung)</param>
		/// <returns>true, falls der Pfad geändert wurde, sonst false</returns>
		internal abstract bool AlterPath(string path);
	}
}
