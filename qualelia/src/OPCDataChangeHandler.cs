using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using qualelia.IoConfiguration;

namespace qualelia
{
    /// <summary>
    /// Delegate type for handling new IO data message
    /// </summary>
    public delegate void OPCDataChangeHandler(object sender, OPCItemData[] itemData);

    /// <summary>
    /// Possible events communicated from Client to QualeliaPDAServer or back 
    /// </summary>
    [Flags]
    public enum OPCEventFlag
    {
        /// <summary>
        /// Indicates, that Shutdown event will be forwarded
        /// </summary>
        Shutdown = 0x01,
        /// <summary>
        /// Indicates, that OPCDataChange event will be forwarded
        /// </summary>
        DataChange = 0x02,
        ShutdownEvent = Shutdown,
        DataChangeEvent = DataChange,
    }

    /// <summary>
    /// Describes the direction of a browse within in OPC namespace
    /// </summary>
    public enum OPCBrowseDir
    {
        /// <summary>
        /// Browse one level up
        /// </summary>
        Up = 1,
        /// <summary>
        /// Browse one level down
        /// </summary>
        Down = 2,
        /// <summary>
        /// Jump to item, that has been specified
        /// </summary>
        To = 3
    }

    /// <summary>
    /// Describes the type of objects in OPC namespace
    /// </summary>
    public enum OPCBrowseType
    {
        /// <summary>
        /// Can have children
        /// </summary>
        Branch = 1,
        /// <summary>
        /// Cannot have children
        /// </summary>
        Leaf = 2,
        /// <summary>
        /// Neither leaf nor branch (?) 
        /// </summary>
        Flat = 3
    }
}
