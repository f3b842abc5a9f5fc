using System.IO.IsolatedStorage;
using System.Xml.XPath;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using qualelia.Utility;
using qualelia.Client.View;
using qualelia.Client.Data;
using qualelia.Client.Misc;
using qualelia.Client.GraphMan.Interfaces;

using Crownwood.Magic.Docking;
using Crownwood.Magic.Common;
using Whidbey.Win32;

using UtilRect = qualelia.Client.Win32.RECT;
//
using Matrix = qualelia.Utility.Matrix.Matrix;
using Point4d = qualelia.Utility.Matrix.Point4d;
using DevExpress.Data;
using qualelia.Client.View.Interfaces;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using qualelia.Logging;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// Assigned through IBaseManager.MouseWheelHandler to take over mouse-wheel handling.
    /// </summary>
    public interface IMouseWheelHandler
    {
        void HandleMouseWheel( MouseEventArgs e);
    }
}
