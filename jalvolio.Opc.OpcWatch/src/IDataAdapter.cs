/*
 * Defines the contract between the watch control and a source of watched values. The control reads
 * the column headers, hands over a control for synchronization, and asks for watches to be added,
 * removed or re-rated. The source answers through the four events rather than through return
 * values, and reports failures as error messages.
 */
using System;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// A data source for the watch control.
	/// </summary>
	internal interface IDataAdapter : IDisposable
	{
		string[] Columns
		{
			get;
		}

		Control SyncControl
		{
			get;
			set;
		}

		void AddWatch(string path);

		void RemoveWatch(WatchItem watch);

		void ChangeUpdateRate(WatchItem watch, int newUpdateRate);

		int GetUpdateRate(WatchItem watch);

		event WatchAddedDelegate WatchAdded;

		event WatchRemovedDelegate WatchRemoved;

		event WatchChangedDelegate WatchChanged;

		event ErrorDelegate Error;
	}

	internal delegate void WatchAddedDelegate(WatchItem watch);

	internal delegate void WatchChangedDelegate(WatchItem watch);

	internal delegate void WatchRemovedDelegate(WatchItem watch);

	internal delegate void ErrorDelegate(string message);
}
