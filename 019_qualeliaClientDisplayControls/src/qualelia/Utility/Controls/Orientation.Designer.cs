using System.Windows.Forms;
using Shared = qualelia.Utility.Controls;
using Win32 = qualelia.Utility.Controls.Native;

namespace qualelia.Utility.Controls
{
    public enum Orientation
    {
        Vertical,
        Horizontal,
    }
}
