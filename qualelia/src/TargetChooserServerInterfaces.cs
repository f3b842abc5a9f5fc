using System.Windows.Forms;
using qualelia.Utility.Help;
using System.Security.Cryptography;

namespace qualelia
{
    #region SERVERINTERFACES

    #region COMMON INTERFACES




    #endregion COMMON INTERFACES




    #endregion SERVERINTERFACES
}
