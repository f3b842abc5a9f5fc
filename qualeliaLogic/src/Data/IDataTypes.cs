/*
 * Contract for global data types exchanged as IDictionary maps: the groups, the types of one group
 * name, a save that returns a string array, and a change event.
 */
using System.Collections;
namespace qualelia.qualeliaLogic.Data
{
    public delegate void IecDataTypesChangedEventHandler(object oSender, IecDataTypesChangedEventArgs e);

    public interface IDataTypes
    {
        IDictionary GetDataTypeGroups();
        IDictionary LoadDataTypes(string sGroupName);
        
        string[] SaveDataTypes(IDictionary idicDataTypes);

        event IecDataTypesChangedEventHandler IecDataTypesChanged;
    }
}
