/*
 * Declares how selection folders and their datasets are listed for a user, with a name given for
 * the folder of ungrouped selections, plus folder creation.
 */
using RENBEBEX.BOL.ClientData.Selections;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces {
    public interface IDatasetManager {
        IEnumerable<SelectionFolder> GetSelectionFoldersAndSelections(string currentUsername, string ungroupedFolderName);
        IEnumerable<Selection> GetUngroupedItems(string currentUsername);
        IEnumerable<SelectionFolder> GetFolder(int folderID, string currentUsername);
        /// <summary>
        /// Here folderID is nullable, unlike in GetFolder.
        /// </summary>
        IEnumerable<Selection> GetDatasets(int? folderID, string currentUsername);
        bool CreateFolder(string name);
    }
}
