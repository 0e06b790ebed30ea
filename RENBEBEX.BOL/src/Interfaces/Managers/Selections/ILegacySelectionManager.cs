/*
 * Deletes one selection in a database on behalf of a desktop user, returning a collection of
 * SelectionDeleteError entries.
 */
using RENBEBEX.BOL.ClientData.Selections;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections
{
	public interface ILegacySelectionManager
	{
		ICollection<SelectionDeleteError> DeleteSelection(int dbid, int selectionid, int desktopUserId);
	}
}
