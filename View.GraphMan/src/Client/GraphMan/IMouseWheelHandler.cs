/*
 * Declares a one-method callback that receives mouse wheel events; the manager's MouseWheelHandler
 * property holds such an object.
 */
using System.IO.IsolatedStorage;
using System.Xml.XPath;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using qualelia.Utility;
using qualelia.Client.View;
using qualelia.Client.Data;
using qualelia.Client.GraphMan.Interfaces;


using UtilRect = qualelia.Client.Win32.RECT;
//
using Matrix = qualelia.Utility.Matrix.Matrix;
using Point4d = qualelia.Utility.Matrix.Point4d;
using qualelia.Logging;

namespace qualelia.Client.GraphMan
{
    public interface IMouseWheelHandler
    {
        void HandleMouseWheel( MouseEventArgs e);
    }
}
