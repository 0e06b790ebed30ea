/*
 * Reads, creates, updates, copies and deletes stored selections in a chosen database. Most of the
 * work goes through stored procedures reached by DalManager.MP5DAL, through repositories built
 * from a database ID, and through the gateway context for user lookups. The listing methods run
 * their query at once and return ISelectionListEntry lists filtered by the user's access. Deleting
 * first asks the database what still refers to the selection, then either deletes it or builds one
 * error entry per referring category, adding user and group names from the gateway afterwards.
 * Saving a selection's members turns each integer list into a comma-separated string for the
 * matching procedure.
 */
namespace RENBEBEX.BOL
{
    using RENBEBEX.BOL.ClientData.Selections;
    using RENBEBEX.BOL.EF_Classes;
    using RENBEBEX.BOL.EF_Repositories;
    using RENBEBEX.BOL.Enums;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.BOL.JSONData;
    using RENBEBEX.BOL.List_Classes;
    using RENBEBEX.DAL;
    using RENBEBEX.DAL.Gateway;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Principal;
    using System.Text;

    public sealed class SelectionManager
    {
        /// <summary>dataabase connection for CALLER's current database</summary> 
        private MPCurrentDB mp5Db;

        /// <summary>
        /// Takes the current database ID from a fresh Settings instance, so each instance stays
        /// bound to the database that was current when it was built.
        /// </summary>
        public SelectionManager()
        {
            Interfaces.ISettings settings = new Settings();
            this.mp5Db = DalManager.MP5DAL(settings.CurrentDatabaseID);
        }

        /// <summary>
        /// Finds every user who can use the selection, whether through a direct user link, a role
        /// or a group.
        /// </summary>
        public static List<Guid?> GetAllUsersWithAccessToSelectionID(int databaseID, int selectionID)
        {
            using (GatewayEntities gateway = new EFGatewayContextBuilder().Build())
            using (MPEntities mpEntities = new MPEntities(MPDatabase.GetEntityFrameworkConnectionString(databaseID)))
            {
                // The procedure returns comma-separated user IDs, role names and group IDs in one
                // row; only its first row is read.
                var urgStrings = mpEntities.sproc_GetUsersRolesGroupsSelection(selectionID).FirstOrDefault();
                string userList = Convert.ToString(urgStrings.UserIDs);
                string roleList = Convert.ToString(urgStrings.RoleNames);
                string groupList = Convert.ToString(urgStrings.GroupIDs);

                // The gateway procedure expands the three lists into user GUIDs, so a user reached
                // by more than one route may be resolved from each list.
                return gateway.sproc_GetUserIDsFromURGStrings(userList, roleList, groupList).ToList();
            }
        }

        /// <summary>Lists ALL selections that are available to use in the currently selected database.</summary>
        /// <returns>List containing ISelectionListEntry records.</returns>
        public IEnumerable<Interfaces.ISelectionListEntry> ListAllSelectionsV2()
        {
            // IDs of zero or below are filtered out, and the rest are sorted by stored name.
            IEnumerable<Interfaces.ISelectionListEntry> ReturnList = from sel in this.mp5Db.sproc_WEB_Selection_List()
                                                                     where sel.lSelectionID > 0
                                                                     orderby sel.sSelectionStoreName
                                                                     select new SelectionEntry()
                                                                     {
                                                                         ID = sel.lSelectionID,
                                                                         Name = sel.sSelectionStoreName
                                                                     };

            // ToList runs the procedure here, so the caller gets a finished list rather than a
            // query that would run again on each enumeration.
            return ReturnList.ToList();
        }

        /// <summary>
        /// Returns only a minimal Selection with ID and name, and only when the selection is a
        /// stored one; null covers both a missing row and a selection whose store ID is zero.
        /// </summary>
        public static RENBEBEX.BOL.ClientData.Selections.Selection GetStoredSelectionDetails(Settings settings, int plSelectionID)
        {
             RENBEBEX.BOL.EF_Repositories.SelectionRepository selectionRepo = new RENBEBEX.BOL.EF_Repositories.SelectionRepository(settings);
             RENBEBEX.DAL.sproc_WEB_Selection_CurrentSelectionRow_Result selection = selectionRepo.GetSelection(plSelectionID);

             // UpdateSelectionFlags sets lSelectionStoreID to zero for personal selections and to
             // the selection's own ID otherwise, so this test sorts out personal selections.
             if (selection != null && selection.lSelectionStoreID != 0) //behaviour in tblselection if then set to rbSelectionPredefined
            {
                return new RENBEBEX.BOL.ClientData.Selections.Selection
                {
                    ID = selection.lSelectionID,
                    sName = selection.sSelectionStoreName
                };
            }

            return null;
        }

        /// <summary>
        /// Looks up by the principal's identity name, which is the gateway username, and returns
        /// selections the user can reach with any access type.
        /// </summary>
        public static List<Interfaces.ISelectionListEntry> ListUserSelectionsV2(Interfaces.ISettings settings, IPrincipal pUser)
        {
            RENBEBEX.BOL.EF_Repositories.MP5UsersRepository repo = new RENBEBEX.BOL.EF_Repositories.MP5UsersRepository(settings.CurrentDatabaseID);

            return repo.GetSelections(pUser.Identity.Name, RENBEBEX.BOL.EF_Classes.eAccessType.AnyAccess).ToList();
        }

        /// <summary>
        /// Passes the MP5 user ID from settings as well as the identity name; the final 0 is handed
        /// to the repository unchanged.
        /// </summary>
        public static List<Interfaces.ISelectionListEntry> ListUserSelectionsInObligation(Settings settings, IPrincipal pUser)
        {
            RENBEBEX.BOL.EF_Repositories.MP5UsersRepository repo = new RENBEBEX.BOL.EF_Repositories.MP5UsersRepository(settings.CurrentDatabaseID);

            return repo.GetSelectionsForObligations(pUser.Identity.Name, settings.MP5UserID, RENBEBEX.BOL.EF_Classes.eAccessType.AnyAccess, 0).ToList();
        }

        /// <summary>Lists selections that the given user has the specified access to.</summary>
        /// <param name="settings">Current User Settings</param>
        /// <param name="gatewayUsername">Use's unique identifier i.e. this needs the gateway username not the user's id</param>
        /// <returns>List containing ISelectionListEntry records.</returns>
        public static List<Interfaces.ISelectionListEntry> ListUserSelectionsIgnoringFolders(Interfaces.ISettings settings, String gatewayUsername)
        {
            // Only resolves the database ID from the settings and hands off to the overload that
            // takes an int.
            return ListUserSelectionsIgnoringFolders(settings.CurrentDatabaseID, gatewayUsername);
        }

        public static List<Interfaces.ISelectionListEntry> ListUserSelectionsIgnoringFolders(int databaseId, string username)
        {
            RENBEBEX.BOL.EF_Repositories.MP5UsersRepository repo = new RENBEBEX.BOL.EF_Repositories.MP5UsersRepository(databaseId);

            return repo.GetSelections(username, RENBEBEX.BOL.EF_Classes.eAccessType.AnyAccess).ToList();
        }

        /// <summary>
        /// Returns the access entries that the named user has for a single selection, with any
        /// access type accepted.
        /// </summary>
        public static List<ISelectionListEntry> UserSelectionIgnoringFolders(int databaseId, int selectionId, string username)
        {
            RENBEBEX.BOL.EF_Repositories.MP5UsersRepository repo = new RENBEBEX.BOL.EF_Repositories.MP5UsersRepository(databaseId);

            return repo.GetSelectionAccess(username, selectionId, eAccessType.AnyAccess).ToList();
        }

        /// <summary>
        /// Saves the caller's current working selection, taken from a new Settings instance and not
        /// from dbid, as a new stored selection named pSelection.L with the given comment.
        /// </summary>
        public static int? CreateNewSelection(int dbid, RENBEBEX.BOL.JSONData.Selection pSelection)
        {
            RENBEBEX.DAL.MPCurrentDB mpDatabase = DalManager.MP5DAL(dbid);
            RENBEBEX.BOL.Settings settings = new Settings();

            // FirstOrDefault on the procedure's nullable-int results gives null when it returns no
            // row; otherwise it gives the first value, which is returned as the new selection's
            // ID.
            return mpDatabase.sproc_WEB_Selection_SaveFromCurrent(settings.MP5UserCurrentSelection, pSelection.L, pSelection.comment).FirstOrDefault();
        }

        /// <summary>
        /// Maps the type names that usp_Selection_CheckDelete returns to delete-option categories.
        /// The names must match the procedure's sType text exactly, and DeleteSelection reads entry
        /// 9 ("Web User Dataset") by position, so reordering the list changes that check.
        /// </summary>
        private static List<DeleteFailedReasons> selectionDeleteChoices = new List<DeleteFailedReasons>
        {
            new DeleteFailedReasons { ObjectName = "Contact Group", TypeID = eDeleteSelectionOptions.ContactGroup },
            new DeleteFailedReasons { ObjectName = "Contact",       TypeID = eDeleteSelectionOptions.Contact},
            new DeleteFailedReasons { ObjectName = "Custom Form",   TypeID = eDeleteSelectionOptions.CustomForm },
            new DeleteFailedReasons { ObjectName = "Dashboard",     TypeID = eDeleteSelectionOptions.Dashboard },
            new DeleteFailedReasons { ObjectName = "Data Type",     TypeID = eDeleteSelectionOptions.DataType },
            new DeleteFailedReasons { ObjectName = "Email Alert",   TypeID = eDeleteSelectionOptions.EmailAlert },
            new DeleteFailedReasons { ObjectName = "Obligation Condition", TypeID = eDeleteSelectionOptions.ObligationCondition },
            new DeleteFailedReasons { ObjectName = "Scheduled Task",       TypeID = eDeleteSelectionOptions.ScheduledTask },
            new DeleteFailedReasons { ObjectName = "Web Role Dataset",          TypeID = eDeleteSelectionOptions.WebRoleDataset },
            new DeleteFailedReasons { ObjectName = "Web User Dataset",          TypeID = eDeleteSelectionOptions.WebUserDataset },
            new DeleteFailedReasons { ObjectName = "Web User Group Dataset",    TypeID = eDeleteSelectionOptions.WebUserGroupDataset },
            new DeleteFailedReasons { ObjectName = "Caribou Survey Form",       TypeID = eDeleteSelectionOptions.CaribouSurveyForm }
        };

        /// <summary>
        /// Deletes the stored selection, only if it is not in use.
        /// </summary>
        /// <param name="dbid">Identifier of the database.</param>
        /// <param name="selectionid">Identifier of the selection.</param>
        public static List<SelectionDeleteError> DeleteSelection(int dbid, int selectionid)
        {
            // Stays empty on a successful delete, so an empty list tells the caller the selection
            // was removed.
            List<SelectionDeleteError> finalResult = new List<SelectionDeleteError>();

            using (MPCurrentDB mp5DB = DalManager.MP5DAL(dbid))
            {
                // Each row names one object that still refers to the selection, with its type,
                // name, object ID and priority.
                List<usp_Selection_CheckDelete_Result> pResult = mp5DB.usp_Selection_CheckDelete(selectionid).ToList();

                int count = pResult.Count;

                // The second test compares with selectionDeleteChoices[9].ObjectName, which is
                // "Web User Dataset". For example, a single Web User Dataset row still allows the
                // delete, while that row plus a Dashboard row gives count 2 and goes to the error
                // path.
                if (count == 0 ||
                   (count == 1 && pResult[0].sType == selectionDeleteChoices[9].ObjectName))
                {
                    //can always delete if there are no results, or if the only result is the user's own dataset link

                    //unlike other places, the user who WANTS to delete a selection owns that selection
                    //  so we don't need to check their right, they already have it)
                    if (count == 1)
                    {
                        // Here lObjectID is taken as the key of the tblWeb_UserSelection link row.
                        // The link is removed and saved before the selection itself is deleted.
                        tblWeb_UserSelection userSelectionRecord = mp5DB.tblWeb_UserSelection.Find(pResult[0].lObjectID);
                        mp5DB.tblWeb_UserSelection.Remove(userSelectionRecord);
                        mp5DB.SaveChanges();
                    }

                    // Runs only on the allowed path, after any blocking link has been removed.
                    mp5DB.sp_DeleteSelection(selectionid);
                    return finalResult;
                }

                // Nothing is deleted on this path; the rows are regrouped into one error per
                // category.
                finalResult = BuildErrorResponse(pResult, selectionid, dbid);

                // The dataset categories get no names while the response is built, so they are
                // filled in afterwards from the gateway, using the same open database connection.
                if (finalResult.Any(x => (x.Category == eDeleteSelectionOptions.WebUserDataset) || (x.Category == eDeleteSelectionOptions.WebUserGroupDataset)))
                {
                    PopulateMissingErrorDetails(selectionid, finalResult, mp5DB);
                }
            }

            return finalResult;
        }

        /// <summary>
        /// Fills Details for the web user and web user group dataset errors with readable user
        /// names and group names, which are looked up in the gateway.
        /// </summary>
        private static void PopulateMissingErrorDetails(int selectionid, List<SelectionDeleteError> finalResult, MPCurrentDB mp5DB)
        {
            using (var repository = new GatewayUserRepository())
            {
                StringBuilder builder = new StringBuilder();

                // Each row carries comma-separated user and group GUID strings; when there are
                // several rows, the names from a later row replace those from an earlier one.
                foreach (var dataset in mp5DB.sproc_GetUsersRolesGroupsSelection(selectionid))
                {
                    Guid currentId = Guid.Empty;

                    if (!String.IsNullOrEmpty(dataset.UserIDs))
                    {
                        builder.Clear();

                        // Tokens that do not parse as a GUID are skipped, and so are GUIDs with no
                        // matching gateway user, so only names that resolve are listed.
                        foreach (string id in dataset.UserIDs.Split(','))
                        {
                            if (Guid.TryParse(id, out currentId))
                            {
                                aspnet_Users user = repository.GetUser(currentId);

                                if (user != null)
                                {
                                    builder.AppendFormat(", {0}", user.UserName);
                                }
                            }
                        }

                        // Each name is added with a leading ", ", so the first two characters are
                        // cut off. For example, ", ann, bob" becomes "ann, bob". A length of 2 or
                        // less means no name was found, and Details is left unchanged.
                        if (builder.Length > 2)
                        {
                            builder.Remove(0, 2);
                            // This takes the first error of the matching category;
                            // BuildErrorResponse creates at most one error per category.
                            SelectionDeleteError error = finalResult.First((x) => x.Category == eDeleteSelectionOptions.WebUserDataset);

                            error.Details = builder.ToString();
                        }
                    }

                    if (!String.IsNullOrEmpty(dataset.GroupIDs))
                    {
                        builder.Clear();

                        // Works like the user branch above, but resolves group GUIDs to group
                        // names.
                        foreach (string id in dataset.GroupIDs.Split(','))
                        {
                            if (Guid.TryParse(id, out currentId))
                            {
                                tblUserGroup group = repository.GetUserGroup(currentId);

                                if (group != null)
                                {
                                    builder.AppendFormat(", {0}", group.Name);
                                }
                            }
                        }

                        if (builder.Length > 2)
                        {
                            builder.Remove(0, 2);
                            SelectionDeleteError error = finalResult.First((x) => x.Category == eDeleteSelectionOptions.WebUserGroupDataset);

                            error.Details = builder.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reformats the database response into the structure required by the front end.
        /// </summary>
        private static List<SelectionDeleteError> BuildErrorResponse(List<usp_Selection_CheckDelete_Result> result, int selectionId, int databaseId)
        {
            // Rows are ordered by lPriority and then grouped by sType. GroupBy keeps the order in
            // which each key first appears, so categories come out by their lowest priority.
            List<SelectionDeleteError> finalResult = new List<SelectionDeleteError>();
            SelectionDeleteError currentCategory;
            StringBuilder builder = new StringBuilder();

            foreach (var errorsByCategory in result.OrderBy((x) => x.lPriority).GroupBy((x) => x.sType))
            {
                currentCategory = new SelectionDeleteError();

                // Types that are not in selectionDeleteChoices give null, and they are left out of
                // the response completely.
                DeleteFailedReasons typeDetails = selectionDeleteChoices.FirstOrDefault((x) => x.ObjectName == errorsByCategory.Key);

                if (typeDetails != null)
                {
                    currentCategory.Category = typeDetails.TypeID;

                    // The one builder is reused for every category, so it is cleared before each
                    // category's names are added.
                    builder.Clear();

                    foreach (var error in errorsByCategory)
                    {
                        AppendErrorDetails(builder, currentCategory, error, selectionId, databaseId);
                    }

                    // Cuts off the leading ", " that the first name brought in; for example, rows
                    // named A and B give ", A, B", which becomes "A, B".
                    if (builder.Length > 2)
                    {
                        builder.Remove(0, 2);
                    }

                    // Dataset categories add no names here, so their Details are empty until
                    // PopulateMissingErrorDetails fills them in.
                    currentCategory.Details = builder.ToString();

                    finalResult.Add(currentCategory);
                }
            }

            return finalResult;
        }

        /// <summary>
        /// Adds one row's contribution to the category's comma-joined details, based on the
        /// category already set on errorDetails.
        /// </summary>
        private static void AppendErrorDetails(StringBuilder detailsBuilder, SelectionDeleteError errorDetails, usp_Selection_CheckDelete_Result error, int selectionId, int databaseId)
        {
            switch (errorDetails.Category)
            {
                // For these categories the procedure's own object name is used as it is.
                case eDeleteSelectionOptions.CaribouSurveyForm:
                case eDeleteSelectionOptions.ContactGroup:
                case eDeleteSelectionOptions.Contact:
                case eDeleteSelectionOptions.CustomForm:
                case eDeleteSelectionOptions.DataType:
                case eDeleteSelectionOptions.EmailAlert:
                case eDeleteSelectionOptions.ObligationCondition:
                case eDeleteSelectionOptions.ScheduledTask:
                case eDeleteSelectionOptions.WebRoleDataset:
                    detailsBuilder.AppendFormat(", {0}", error.sObjectName);
                    break;
                case eDeleteSelectionOptions.Dashboard:
                    // When the procedure gives no name for a dashboard, the dashboard widgets that
                    // point at this selection are listed from the MP5 database and their
                    // dashboards are looked up in the gateway for this database. Widgets whose
                    // dashboard is not found are skipped.
                    if (String.IsNullOrEmpty(error.sObjectName))
                    {
                        var mp5DashboardRepo = new MP5DashboardRepository();
                        var gtwDashboardRepo = new GatewayDashboardRepository();

                        foreach (tblDataWidget dashboardLink in mp5DashboardRepo.GetForSelection(selectionId))
                        {
                            tblDashboard gtwDashboard = gtwDashboardRepo.GetDashboard(databaseId, dashboardLink.lWidgetID);

                            if (gtwDashboard != null)
                            {
                                detailsBuilder.AppendFormat(", {0}", gtwDashboard.sName);
                            }
                        }
                    }
                    else
                    {
                        detailsBuilder.AppendFormat(", {0}", error.sObjectName);
                    }
                    break;
                case eDeleteSelectionOptions.WebUserDataset:
                // These are left empty on purpose; DeleteSelection fills them in after the whole
                // response has been built.
                case eDeleteSelectionOptions.WebUserGroupDataset:
                    //we'll populate the details at a later date
                    break;
                default:
                    // Each of the twelve categories in selectionDeleteChoices has a case above, so
                    // only a category set from somewhere else would reach this line.
                    throw new NotImplementedException(errorDetails.Category.ToString());
            }
        }

        /// <summary>
        /// Copies the editor's flags, name, owner and date settings onto an existing tblSelections
        /// row and saves it. Nothing is changed when no row has the ID, although SaveChanges still
        /// runs.
        /// </summary>
        public static void UpdateSelectionFlags(int dbid, int lSelectionId, RENBEBEX.BOL.JSONData.Selection pSelection, int siteId, bool? bUpdateName = false, bool updateUserId = false, bool isPersonalSelection = false)
        {
            var entities = DalManager.MP5DAL(dbid);

            var selection = entities.tblSelections.Where(s => s.lSelectionID == lSelectionId).FirstOrDefault();

            if (selection != null)
            {
                selection.dtUpdate = DateTime.Now;

                // bUpdateName is nullable, so only an explicit true renames the selection and
                // replaces its comment; false and null both leave them as they are.
                if (bUpdateName == true)
                {
                    selection.sSelectionStoreName = pSelection.L;
                    selection.sComment = pSelection.comment;
                }

                if (updateUserId)
                {
                    var settings = new Settings();
                    // The owner is set to the MP5 user from a new Settings instance, not to a
                    // value passed in.
                    selection.lUserID = settings.MP5UserID;
                }

                // A personal selection gets store ID zero, and any other selection points at its
                // own ID; GetStoredSelectionDetails uses this to tell stored selections from
                // personal ones.
                selection.lSelectionStoreID = isPersonalSelection ? 0 : selection.lSelectionID;

                selection.lBaseSelectionID = pSelection.baseID != null ? (int?)pSelection.baseID : null;

                // Each restriction flag is stored as a short, with true written as -1 and false as
                // 0.
                selection.fRestrictDaterange = Convert.ToInt16(pSelection.fDates ? -1 : 0);
                selection.fRestrictSites = Convert.ToInt16(pSelection.fSites ? -1 : 0);
                selection.fRestrictSamplepoints = Convert.ToInt16(pSelection.fSamplePoints ? -1 : 0);
                selection.fRestrictVariables = Convert.ToInt16(pSelection.fVariables ? -1 : 0);
                selection.fRestrictSources = Convert.ToInt16(pSelection.fSources ? -1 : 0);
                selection.fRestrictSampleTypes = Convert.ToInt16(pSelection.fSampleTypes ? -1 : 0);
                selection.lSiteID = siteId;

                // The date type decides which set of columns is written; the other set is cleared
                // or reset to fixed bounds.
                selection.lDateTypeOption = pSelection.datetype;
                if (pSelection.datetype == 2)
                {
                    // "Last Update" selected. For the old date range controls, only lastupdate and lastupdateto values are used for query.
                    // Also need to clear oldstyle columns else the update sproc will reset the date range to old style last update values.
                    selection.dtStart = new DateTime(1800, 1, 1);
                    selection.dtEnd = new DateTime(3000, 12, 31);
                    if (pSelection.dtStart != null)
                    {
                        // DateTime.Parse reads the string with the current culture, and a value it
                        // cannot parse throws before SaveChanges runs.
                        selection.dtLastUpdateFrom = DateTime.Parse(pSelection.dtStart);
                    }
                    if (pSelection.dtEnd != null)
                    {
                        selection.dtLastUpdateBefore = DateTime.Parse(pSelection.dtEnd);
                    }
                    // Multiple, option and units go to the last-update columns in this branch, and
                    // to the plain date columns in the else branch.
                    selection.lLastUpdateDateMultiple = pSelection.datemultiple;
                    selection.lLastUpdateDateOption = pSelection.dateoption;
                    selection.lLastUpdateDateUnitsID = pSelection.dateunits;
                }

                else
                {
                    // Clears the last-update bounds so that they do not still apply when a plain
                    // date range is used.
                    selection.dtLastUpdateBefore = null;
                    selection.dtLastUpdateFrom = null;
                    // When fDates is true, the start and end are reset to the same fixed bounds
                    // used by the last-update branch, and any dates the client sent are ignored.
                    if (pSelection.fDates)
                    {
                        selection.dtStart = new DateTime(1800, 1, 1);
                        selection.dtEnd = new DateTime(3000, 12, 31);
                    }
                    else
                    {
                        // A null date string leaves the stored start or end as it was, rather than
                        // clearing it.
                        if (pSelection.dtStart != null)
                        {
                            selection.dtStart = DateTime.Parse(pSelection.dtStart);
                        }
                        if (pSelection.dtEnd != null)
                        {
                            selection.dtEnd = DateTime.Parse(pSelection.dtEnd);
                        }
                    }
                    selection.lDateMultiple = pSelection.datemultiple;
                    selection.lDateOption = pSelection.dateoption;
                    selection.lDateUnitsID = pSelection.dateunits;
                    
                }

            }

            // The context from MP5DAL is not disposed here; the tracked changes are written in one
            // SaveChanges call.
            entities.SaveChanges();
        }

        public static void CopySelection(int dbid, int plSelectionSourceID, int plSelectionTargetID, bool bPopulateTables)
        {
            // Copying a selection onto itself is skipped, and no procedure is called.
            if (plSelectionSourceID != plSelectionTargetID)
            {
                DalManager.MP5DAL(dbid).sproc_WEB_Selection_Copy(plSelectionSourceID, plSelectionTargetID, bPopulateTables);
            }
        }

        public static void SaveVariables(int dbid, int plSelectionID, List<int> aVariables, bool pbClearExisting)
        {
            // Joins the IDs into one comma-separated argument, so [3, 7, 12] becomes "3,7,12" and
            // an empty list becomes an empty string. pbClearExisting is passed to the procedure
            // unchanged.
            string variables = string.Join<int>(",", aVariables);
            DalManager.MP5DAL(dbid).sp_SelectionAddVariables(plSelectionID, variables, pbClearExisting);
        }

        public static void SaveSamplePoints(int dbid, int plSelectionID, List<int> aSamplePoints, bool pbClearExisting)
        {
            string variables = string.Join<int>(",", aSamplePoints);
            DalManager.MP5DAL(dbid).sp_SelectionAddSamplePoints(plSelectionID, variables, pbClearExisting);
        }

        public static void SaveSites(int dbid, int plSelectionID, List<int> aSites, bool pbClearExisting)
        {
            string variables = string.Join<int>(",", aSites);
            // Unlike the variables and sample points procedures, the sites, suites and groups
            // procedures take an extra argument, which is always given as false.
            DalManager.MP5DAL(dbid).sp_SelectionAddSites(plSelectionID, variables, false, pbClearExisting);
        }

        public static void SaveSuites(int dbid, int plSelectionID, List<int> aSuites, bool pbClearExisting)
        {
            string variables = string.Join<int>(",", aSuites);
            DalManager.MP5DAL(dbid).sp_SelectionAddSuites(plSelectionID, variables, false, pbClearExisting);
        }

        public static void SaveGroups(int dbid, int plSelectionID, List<int> aGroups, bool pbClearExisting)
        {
            string variables = string.Join<int>(",", aGroups);
            DalManager.MP5DAL(dbid).sp_SelectionAddGroups(plSelectionID, variables, false, pbClearExisting);
        }

        public static void SaveSources(int dbid, int plSelectionID, List<int> aSources, bool pbClearExisting)
        {
            string variables = string.Join<int>(",", aSources);
            DalManager.MP5DAL(dbid).sp_SelectionAddSources(plSelectionID, variables, pbClearExisting);
        }

        public static void SaveSampleTypes(int dbid, int plSelectionID, List<int> aSampleTypes, bool pbClearExisting)
        {
            string variables = string.Join<int>(",", aSampleTypes);
            // Sample types go through the usp_Selection_AddSampleTypes procedure, but the
            // comma-joining is the same as in the other save methods.
            DalManager.MP5DAL(dbid).usp_Selection_AddSampleTypes(plSelectionID, variables, pbClearExisting);
        }

    }

}
