using System.Windows.Forms;
using Shared = qualelia.Utility.Controls;

namespace qualelia.Utility.Controls
{
    public enum Orientation
    {
        Vertical,
        Horizontal,
    }
}
