/*
 * Declares user-scoped selection access: permission checks, search, listing selections and
 * folders, and recording a user's current web selection. Most lookups take the user name and an
 * eAccessType, and several take an optional folder ID that defaults to null.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.DAL;
using RENBEBEX.BOL.ClientData.Search;

namespace RENBEBEX.BOL.Interfaces {
    public interface IMP5UsersRespository : IDisposable, IMP5DatabaseRepository {
        /// <summary>
        /// Takes a user name and an MP5 user ID along with the access type, a selection ID and an
        /// int permission.
        /// </summary>
        bool DoesUserHavePermission(
            String sUserName,
            Int32 lMP5UserID,
            eAccessType pAccess,
            Int32 lSelectionID,
            int permission);

        List<SearchResult> FindMatches(String search, string username, eAccessType accessType, int? folderId = null);
        IEnumerable<ISelectionListEntry> GetSelections(String sUserName, eAccessType pAccess, int? folderID = null);
        IEnumerable<ISelectionListEntry> GetSelectionsForObligations(String sUserName, Int32 lMP5UserID, eAccessType pAccess, int? folderID = null);

        IEnumerable<ISelectionFolderListing> GetSelectionFolders(string sUserName, eAccessType pAccess);

        /// <summary>
        /// Returns concrete SelectionFolderListing items and needs the display name for the
        /// ungrouped selections.
        /// </summary>
        List<SelectionFolderListing> GetSelectionsFoldersAndContents(string sUserName, string pUngroupedName);
        IEnumerable<ISelectionListEntry> GetFolderSelections(
            String sUserName, Guid gatewayUserID, eAccessType pAccess, Int32 folderID);

        void UpdateCurrentWebSelectionForUser(Int32 userID, Int32 selectionID);
    }
}
