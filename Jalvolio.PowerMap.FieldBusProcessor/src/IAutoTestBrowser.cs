namespace Jalvolio.PowerMap.FieldBusProcessor
{
	/// <summary>
	/// Network operations that act on the active network once SetActiveNetwork has been called.
	/// </summary>
	public interface IAutoTestBrowser
	{
		/// <summary>
		/// set the temp   active network afterwards you can call all functions related to this network
		/// </summary>
		/// <param name="internalNetworkID">intern id of the network</param>
		void SetActiveNetwork(int internalNetworkID);

		void RenameNode(string oldDeviceName, string newLabel);			

        int GetNetworkCountIDByName(string networkName);

		void DeleteNode(int internalID, bool isDevice);		
	}
}
