/*
 * Adds loading from a data source and saving back, optionally into preferences.
 */
namespace qualelia.Client.GraphMan
{
    using qualelia.Client.View;
    using System.Windows.Forms;

	internal interface IViewPropertiesNode : IViewPreferencesNode
	{
		void LoadDatasource(object datasource, bool bPreferences);
		void SaveDatasource(bool bApplyToPreferences);
	}
}
