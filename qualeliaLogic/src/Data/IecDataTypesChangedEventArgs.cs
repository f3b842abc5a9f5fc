using System;
using System.Collections;

namespace qualelia.qualeliaLogic.Data
{
    // Summary:
    //     EventArgs for when Datatypes get modified
    [Serializable]
    public class IecDataTypesChangedEventArgs : EventArgs
    {
        // Summary:
        //     Default Constructor
        public IecDataTypesChangedEventArgs()
        {
        }

        //
        // Summary:
        //     Constructor
        //
        // Parameters:
        //   sGroupName:
        //     The name of the datatype group that has been modified
        //
        //   idicDataTypes:
        //     Dictionary of all the datatypes removed or added
        //
        //   ipOriginator:
        //     The client that has initiated the modification
        public IecDataTypesChangedEventArgs(string sGroupName, IDictionary idicDataTypes, System.Net.IPAddress ipOriginator)
        {
            // The dictionary and address are stored by reference; the default constructor leaves
            // all three null.
            this.sGroupName = sGroupName;
            this.idicDataTypes = idicDataTypes;
            this.ipOriginator = ipOriginator;
        }
        //
        // Summary:
        //     Gets the name of the datatype group associated with this event
        public string GroupName
        {
            get
            {
                // Read-only after construction; the value can only be set through the constructor.
                return this.sGroupName;
            }
        }
        //
        // Summary:
        //     Gets a dictionary containing the datatypes associated with this event
        public IDictionary DataTypes
        {
            get
            {
                return this.idicDataTypes;
            }
        }
        //
        // Summary:
        //     Gets the ip address for the client that originated this event
        public System.Net.IPAddress OriginatorIp
        {
            get
            {
                return this.ipOriginator;
            }
        }

        private string sGroupName;
        private IDictionary idicDataTypes;
        private System.Net.IPAddress ipOriginator;
    }
}
