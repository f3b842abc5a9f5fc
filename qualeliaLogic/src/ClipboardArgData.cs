using System;

namespace qualelia.qualeliaLogic
{
    // Summary:
    //     This class stores all the information necessary to be able to paste the clipboards
    //     to the program sructure
    [Serializable]
    public class ClipboardArgData
    {
        // Summary:
        //     Default Constructor
        public ClipboardArgData()
        {
        }
        //
        // Summary:
        //     Constructor
        //
        // Parameters:
        //   szAFQN:
        //     Fully qualified name of the argument
        //
        //   szADTName:
        //     Datatype Name of the Argument
        public ClipboardArgData(string szAFQN, string szADTName)
        {
            // Both values are stored as given; null is accepted.
            szArgFQN = szAFQN;
            szArgDTName = szADTName;
        }
        //
        // Summary:
        //     Gets or sets the fully qualified name of the clipboarded Argument
        public string ArgFullyQualifiedName
        {
            get
            {
                return szArgFQN;
            }
            set
            {
                szArgFQN = value;
            }
        }
        //
        // Summary:
        //     Gets or sets the datatype name of the clipboarded Argument
        public string ArgDataTypeName
        {
            get
            {
                return szArgDTName;
            }
            set
            {
                szArgDTName = value;
            }
        }

        private string szArgFQN;
        private string szArgDTName;
    }
}
