/*
 * Enumerations for axis kinds, drag and scale cursors, scientific notation, trigger mode and
 * slope, scale modes and zoom direction, used by the graph code.
 */
namespace qualelia.Client.GraphMan
{
    //Contains the enumerations of qualelia.Client.GraphMan

    public enum AxisType
    {
        Y = 0,
        Time,
        Length,
        Frequency,
        Z,
        FixedTime,
        FixedTimeScope,
        YScope
    }

    public enum qualeliaCursors{
        DragAnalog,
        DragDigital,
        DragScale,
        DragYAxis,
        Scale,
        DragTrigger
    }

    public enum ScientificMode
    {
        Auto = 0,
        Always,
        Never,
        /// <summary>
        /// Off takes Never's value, so the two are the same at run time and ToString may give
        /// either name.
        /// </summary>
        Off = Never
    }

    public enum TriggerModes
    {
        Normal = 0,
        Auto = 1,
        AutoLevel
    }

    public enum TriggerSlopeTypes
    {
        Rising = 0,
        Falling,
        Alternating,
        Either
    }

    public enum ScaleModeEnum
    {
        Manual = 0,
        Auto,
        DynamicAuto,
        DynamicAutoIncrOnly,
        User
    }

    public enum ZoomDirection
    {
        /// <summary>
        /// None is -1, so it lies outside the zero-based run that starts at Show.
        /// </summary>
        None = -1,
        Show = 0,
        Up,
        Down
    }
}
