using System.Xml.Serialization;
using System.Windows.Forms;

namespace qualelia.IoConfiguration
{
    /// <summary>
    /// Selects what a custom technostring element holds: plain text, a signal or another
    /// technostring.
    /// </summary>
    public enum CustomTechnoType 
    {
        /// <summary>
        /// Enter plain text
        /// </summary>
        Text,
        /// <summary>
        /// Enter an qualelia-Signal
        /// </summary>
        Signal,
        /// <summary>
        /// Enter a Technostring
        /// </summary>
        Techno
    }

    /// <summary>
    /// Controls how a sign is shown for positive values.
    /// </summary>
    public enum CustomTechnoPlusSign
    {
        ShowSpace,
        ShowPlus,
        DoNotShow
    }
}
