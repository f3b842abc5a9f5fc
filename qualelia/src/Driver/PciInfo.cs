using System;

namespace qualelia.Driver
{
    /// <summary>
    /// Information about an acquisition card, handed out by IDiagnoseProvider.GetPciInfo.
    /// </summary>
    [Serializable]
    public class PciInfo
    {
    }
}
