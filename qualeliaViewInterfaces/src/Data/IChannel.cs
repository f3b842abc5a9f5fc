/*
 * Describes a channel's read-only metadata: id string, name, unit, digital flag, icon index,
 * timebase, two comments and a data type, with ChannelDataType listing named type codes.
 */
using System;

namespace qualelia.Client.Data
{
    public enum ChannelDataType
    {
        Float = 0,
        Bool = 1,
        String = 2,
        LogicDataTypesOffset = 1000
    }

    public interface IChannel
    {
        string IdString { get; }
        string Name { get; }
        string Unit { get; }
        bool Digital { get; }
        int ImageIndex { get; }

        /// <summary>
        /// The timebase.
        /// </summary>
        int Timebase { get; }

        string Comment1 { get; }
        string Comment2 { get; }
        /// <summary>
        /// DataType is a plain int, not ChannelDataType, so the type system does not limit it to
        /// the enum's values.
        /// </summary>
        int DataType { get; }
    }
}
