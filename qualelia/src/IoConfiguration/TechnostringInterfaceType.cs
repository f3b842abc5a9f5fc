using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

namespace qualelia.IoConfiguration
{
    /// <summary>
    /// Possible kinds of Technostringinterfaces
    /// </summary>
    public enum TechnostringInterfaceType
    {
        /// <summary>
        /// COM
        /// </summary>
        COM,
        /// <summary>
        /// TCP/IP
        /// </summary>
        TCPIP,
        /// <summary>
        /// UNC Path
        /// </summary>
        Text,
        /// <summary>
        /// Members are stored by name in XML, so renaming one breaks saved configurations.
        /// </summary>
        RM,
        /// <summary>
        /// Siemens Simadyn D interface
        /// </summary>
        Simadyn_D,
        /// <summary>
        /// Siemens TDC interface
        /// </summary>
        TDC,
        /// <summary>
        /// OPC interface
        /// </summary>
        OPC,
        /// <summary>
        /// ScramNet interface
        /// </summary>
        ScramNet,
        /// <summary>
        /// EtherNet/IP interface
        /// </summary>
        Eip,
        /// <summary>
        /// Free defined technostring
        /// </summary>
        Custom
    }
}
