namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// Indices into GdiResources.cursors, in the order of qualeliaCursors.
    /// </summary>
    public enum CursorIndex
    {
        AnalogChannel = qualeliaCursors.DragAnalog,
        DigitalChannel = qualeliaCursors.DragDigital,
        DragChannels = qualeliaCursors.DragScale,
        Axis = qualeliaCursors.DragYAxis,
        TriggerPointer = qualeliaCursors.DragTrigger
    }

    /// <summary>
    /// Indices into GdiResources.arrows.
    /// </summary>
    public enum ArrowIndex
    {
        ArrowUp = 0,
        ArrowDown
    }
}

namespace qualelia
{
    /// <summary>
    /// Cursors of the trend legend's drag operations, indices into GdiResources.cursors.
    /// </summary>
    public enum ManagerCursor
    {
        MoveSensor = qualelia.Client.GraphMan.qualeliaCursors.DragAnalog,
        MoveLine = qualelia.Client.GraphMan.qualeliaCursors.DragDigital,
        MoveAxis = qualelia.Client.GraphMan.qualeliaCursors.DragYAxis
    }
}
