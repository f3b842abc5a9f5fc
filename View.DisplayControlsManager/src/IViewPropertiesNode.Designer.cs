using System.Windows.Forms;
using System.Xml.XPath;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using PerpetuumSoft.Instrumentation;
using AxSDK_AXLib;
using Microsoft.Win32;
using Greatis.FormDesigner;

namespace qualelia.Client.DisplayControls
{
    #region Properties Extender
    internal interface IViewPropertiesNode : qualelia.Client.View.IViewPreferencesNode
    {
        void LoadDatasource(object datasource, bool bPreferences);
        void SaveDatasource(bool bApplyToPreferences);
    }
    #endregion
}
