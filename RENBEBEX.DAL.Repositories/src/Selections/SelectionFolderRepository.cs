/*
 * Stores and reads selection folders through the shared data context. A folder is a name plus a
 * set of selection id/name pairs. AddAsync saves the folder and then links each selection to it.
 * UpdateAsync renames the folder and then brings its stored links into line with the folder's
 * Selections. The two read methods turn flat folder/selection rows into folder objects by grouping
 * them. DeleteAsync also removes the folder's favourites entry, which uses the same "SELFL" key
 * prefix that ByNameAsync parses ids from.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

namespace RENBEBEX.DAL.Repositories.Selections;

public class SelectionFolderRepository : BaseRepository, ISelectionFolderRepository
{
    public SelectionFolderRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }

    public Task AddAsync(SelectionFolder folder, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Save is called with id 0, and its return value becomes folder.Id. The selection
            // links below read folder.Id.Value, so this call must come first.
            folder.Id = Context.usp_SelectionFolder_Save(0, folder.Name);

            // Only the keys of Selections (the selection ids) are stored. Each link records the
            // updating desktop user. An empty Selections saves just the folder.
            foreach (var i in folder.Selections)
                Context.usp_SelectionFolder_AddSelection(folder.Id.Value, i.Key, userPrincipalities.GetUpdateDesktopUserId());
        });

    }

    public Task AddSelectionAsync(int folderId, int selectionId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.usp_SelectionFolder_AddSelection(folderId, selectionId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task RemoveSelectionAsync(int folderId, int selectionId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.usp_SelectionFolder_RemoveSelection(folderId, selectionId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task UpdateAsync(SelectionFolder folder, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // folder.Id must already be set, because .Value throws InvalidOperationException on a
            // null id.
            Context.usp_SelectionFolder_Save(folder.Id.Value, folder.Name);
            // The current links are materialized once, so both diff loops below compare against
            // the same snapshot while they issue further calls.
            var selections = Context.usp_SelectionFolder_ListSelections(folder.Id.Value).ToList();

            // Links stored but absent from the folder are removed, and the next loop adds the
            // reverse. For example, stored {1,2} and folder {2,3} removes 1 and adds 3, and 2 is
            // left untouched.
            foreach (var i in selections.Where(x => !folder.Selections.Any(y => y.Key == x.lSelectionId)))
                Context.usp_SelectionFolder_RemoveSelection(folder.Id.Value, i.lSelectionId, userPrincipalities.GetUpdateDesktopUserId());

            foreach (var i in folder.Selections.Where(x => !selections.Any(y => y.lSelectionId == x.Key)))
                Context.usp_SelectionFolder_AddSelection(folder.Id.Value, i.Key, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task DeleteAsync(int selectionFolderId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.usp_SelectionFolder_Delete(selectionFolderId);
            // The folder delete comes first, then its favourites entry keyed by "SELFL" and the
            // folder id is removed.
            Context.RemoveFromFavourites("SELFL", selectionFolderId);
        });
    }

    public Task<IEnumerable<SelectionFolder>> GetAllAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async<IEnumerable<SelectionFolder>>(() =>
        {
            var dbResults = Context.usp_SelectionFolder_GlobalFoldersWithSelections();
            var folders = new List<SelectionFolder>();

            // The grouping key includes the two privacy flags computed per row. If one folder's
            // rows differ in lUserId, for example 0 on one row and 7 on another, that folder
            // yields two SelectionFolder entries.
            foreach (var group in dbResults.GroupBy(x =>
                         new { x.lSelectionFolderID, x.sFolder, ArePrivateSelections = x.lUserId > 0, AreMyPrivateSelections = x.lUserId == userPrincipalities.GetDesktopUserId() }))
            {
                var folder = new SelectionFolder
                {
                    Id = group.Key.lSelectionFolderID,
                    Name = group.Key.sFolder,
                    ArePrivateSelections = group.Key.ArePrivateSelections,
                    AreMyPrivateSelections = group.Key.AreMyPrivateSelections
                };

                foreach (var groupItem in group)
                {
                    // Here lSelectionID is a plain int, so every row adds one selection to its
                    // folder.
                    folder.Selections.Add(new KeyValuePair<int, string>(groupItem.lSelectionID, groupItem.sSelectionStoreName));
                }
                folders.Add(folder);
            }

            return folders;
        });
    }

    public Task<IEnumerable<SelectionFolder>> GetForUserAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async<IEnumerable<SelectionFolder>>(() =>
        {
            // Filtering is done by the query, using the user id, the role name for this context's
            // database, the group ids and the desktop user id.
            var dbResults = Context.GetSelectionsAndFoldersListForUsers(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
            var folders = new List<SelectionFolder>();

            foreach (var group in dbResults.GroupBy(x =>
                         new { x.lSelectionFolderID, x.sFolder, ArePrivateSelections = x.lUserId > 0, AreMyPrivateSelections = x.lUserId == userPrincipalities.GetDesktopUserId() }))
            {
                var folder = new SelectionFolder
                {
                    Id = group.Key.lSelectionFolderID,
                    Name = group.Key.sFolder,
                    ArePrivateSelections = group.Key.ArePrivateSelections,
                    AreMyPrivateSelections = group.Key.AreMyPrivateSelections
                };

                foreach (var groupItem in group)
                {
                    // Rows can carry a null selection id. Such rows still produce their folder,
                    // but they add nothing, so a folder with no selections comes back with an
                    // empty Selections.
                    if (groupItem.lSelectionID.HasValue)
                    {
                        folder.Selections.Add(new KeyValuePair<int, string>(groupItem.lSelectionID.Value, groupItem.sSelectionStoreName));
                    }
                }

                folders.Add(folder);
            }

            return folders;
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> UnselectedSelectionsAsync(int selectionFolderId)
    {
        return AsyncHelper.Async<IEnumerable<KeyValuePair<int, string>>>(() =>
        {
            var unselected = Context.usp_SelectionFolder_ListUnselectedSelections(selectionFolderId, 0);
            var selections = new List<KeyValuePair<int, string>>();

            // Each row becomes a selection id/name pair, and the full list is built before it is
            // returned.
            foreach (var item in unselected)
            {
                selections.Add(new KeyValuePair<int, string>(item.lSelectionId, item.sSelectionStoreName));
            }

            return selections;
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> ByNameAsync(string name)
    {
        return AsyncHelper.Async(() =>
        {
            // Only keys starting with "SELFL" (case-insensitive) are kept, and the text after
            // those five characters is parsed as an invariant integer, so "SELFL42" gives 42.
            // int.Parse throws FormatException if that text is not a number. Where/Select are not
            // materialized, so they run when the caller enumerates the result.
            return Context.sp_CheckForName(name).Where(x => x.sKey.StartsWith("SELFL", StringComparison.OrdinalIgnoreCase)).Select(x => new KeyValuePair<int, string>(int.Parse(x.sKey[5..], CultureInfo.InvariantCulture), x.sName));
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> ForSelectionAsync(int selectionId)
    {
        return AsyncHelper.Async(() =>
        {
            // The projection to folder id/name pairs is deferred until the caller enumerates it.
            return Context.GetFoldersForSelection(selectionId).Select(x => new KeyValuePair<int, string>(x.lSelectionFolderID, x.sFolder));
        });
    }
}
