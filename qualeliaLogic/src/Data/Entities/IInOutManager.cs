/*
 * Contract for listing, adding and renaming input and output entries by name, data type and
 * IOEntryType, with a name clash check for each kind.
 */
using System.Collections;
using qualelia.qualeliaLogic;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public interface IInOutManager
	{
		ArrayList GetIOEntries();
			
		bool SaveIOEntry(string szName, string szDataType, IOEntryType ioEntType);
			
		bool EditIOEntry(string szName, string szNewName, string szDataType, IOEntryType ioEntType);
		
		bool IONameAlreadyExists(string szIOName, IOEntryType ioType);
	}
}
