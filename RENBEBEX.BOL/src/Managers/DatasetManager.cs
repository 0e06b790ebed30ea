using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Managers
{
	// BZ434

	public class DatasetManager : IDatasetManager
	{
		#region Fields

		private readonly ISettings _settings = new Settings();

		#endregion

		#region Methods

		/// <summary>
		/// Returns all selection/folder combinations, non-Premium users only get built-in items
		/// It is possible the selection folder may have no selections, if so it will be removed by caller
		/// </summary>
		/// <param name="currentUsername"></param>
		/// <param name="ungroupedFolderName"></param>
		/// <returns></returns>
		public IEnumerable<SelectionFolder> GetSelectionFoldersAndSelections(string currentUsername, string ungroupedFolderName)
		{
			var gw = new GatewayUserRepository();
			var userID = gw.GetUserID(currentUsername);

			var rx = new MP5UsersRepository(_settings.CurrentDatabaseID);
			// The user ID comes from the gateway repository, while the selections are read from
			// the current database; both name and ID are passed on.
			var result = rx.GetSelectionsFoldersAndContents(userID, currentUsername, ungroupedFolderName)
				.OrderBy(fol => fol.Name)
				.Select(fol => new SelectionFolder
				{
					ID = fol.ID,
					sName = fol.Name,
					Items = fol.Selections.Select(x => new Selection { ID = x.ID, sName = x.Name })
				}).ToList();
			// A single folder holding no selections means there is nothing to show, so an empty
			// list is returned instead of one empty folder.
			if (result.Count() == 1 && result.ElementAt(0).Items.Count() == 0) result.Clear();

			return result;
		}

		/// <summary>
		/// Reports items in ungrouped folder, which is selections using the currently set filters
		/// </summary>
		/// <param name="currentUsername"></param>
		/// <returns></returns>
		public IEnumerable<Selection> GetUngroupedItems(string currentUsername)
		{
			return GetDatasets(folderID: null, currentUsername: currentUsername);
		}

		/// <summary>
		/// Returns the selections under selection folder
		/// </summary>
		/// <param name="folderID"></param>
		/// <returns></returns>
		public IEnumerable<SelectionFolder> GetFolder(int folderID, string currentUsername)
		{
			var rx = new MP5UsersRepository(_settings.CurrentDatabaseID);
			// Filtering by ID after sorting still yields at most the folders matching folderID, so
			// an unknown ID gives an empty list, not an error.
			var result = rx.GetSelectionFolders(currentUsername, eAccessType.AnyAccess)
				.OrderBy(fol => fol.Name)
				.Where(fol => folderID == fol.ID)
				.Select(fol => new SelectionFolder
				{
					ID = fol.ID,
					sName = fol.Name,
					Items = GetDatasets(fol.ID, currentUsername)
				}).ToList();

			return result;
		}

		/// <summary>
		/// Returns the selections for selection folder ID
		/// </summary>
		/// <param name="folderID">Selection Folder ID</param>
		/// <returns></returns>
		public IEnumerable<Selection> GetDatasets(int? folderID, string currentUsername)
		{
			var rx = new MP5UsersRepository(_settings.CurrentDatabaseID);
			// A null folderID asks for selections outside any folder; the result is deferred, so
			// the query runs when enumerated.
			return rx.GetSelections(currentUsername, eAccessType.AnyAccess, folderID)
				.OrderBy(ds => ds.Name)
				.Select(ds =>
					new Selection
					{
						ID = ds.ID,
						sName = ds.Name
					});
		}

		public bool CreateFolder(string name)
		{
			using (var rx = DalManager.MP5DAL(_settings))
			{
				var folders = rx.tblSelectionFolders;
				var folder = new tblSelectionFolder { sFolder = name };
				folders.Add(folder);
				// Changes are saved before the context is disposed; a failed save throws, so true
				// is returned only after a successful save.
				rx.SaveChanges();
			}
			return true;
		}

		#endregion
	}
}
