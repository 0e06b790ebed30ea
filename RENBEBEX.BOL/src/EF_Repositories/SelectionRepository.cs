using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Sources;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.DAL;
using System.Linq;
using System.Data.SqlClient;
using RENBEBEX.BOL.ClientData.ManualDataEntry;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class SelectionRepository : baseMP5DBRepository, ISelectionRepository
    {
        public SelectionRepository()
        {
        }

        public SelectionRepository(int databaseId) : base(databaseId)
        {
        }

        public SelectionRepository(ISettings settings) : base(settings.CurrentDatabaseID)
        {
        }

        private static VariableEntry FromDb(sproc_WEB_Selection_Variable_ListBySamplePointAndDate_Result db)
        {
            var variableEntry = new VariableEntry
            {
                dLastReading = db.dLastReading,
                dMaxExpected = db.dMaxExpected,
                dMinExpected = db.dMinExpected,
                dNextReading = db.dNextReading,
                dPhysicalMax = db.dPhysicalMax,
                dPhysicalMin = db.dPhysicalMin,
                dtLastReading = db.dtLastReading,
                dtNextReading = db.dtNextReading,
                iVariableTypeID = db.iVariableTypeID,
                lDecimalPlaces = db.lDecimalPlaces,
                lOrder = db.lOrder,
                lSelectionID = db.lSelectionID,
                lVariableID = db.lVariableID,
                mde_decimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                mde_thousand = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
                sDisplayVarWithUnit = db.sDisplayVarWithUnit,
                sLastReading = db.sLastReading,
                sLongName = db.sLongName,
                sNextReading = db.sNextReading,
                sShortName = db.sShortName,
                sUnit = db.sUnit,
                sVariableName = db.sVariableName,
                Unit = db.Unit,
                VariableID = db.VariableID
            };

            return variableEntry;
        }

        /// <summary>
        ///     Gets the number of stored selections that are available to a user.
        /// </summary>
        /// <param name="gatewayUserId">Gets the number of stored selections for the specfied gateway user.</param>
        /// <param name="username">
        ///     Only shows selections for a specfied user if there is a corresponding entry for the user in the WMS
        ///     system.
        /// </param>
        /// <param name="roles">Only shows selections that are associated with the specfied roles.</param>
        /// <param name="userGroups">Only shows selections that are associated with the specfied user groups.</param>
        /// <remarks>
        ///     The parameters are optional and their absence will cause the selections returned to be filtered by a lesser
        ///     degree. This will cause all available selections to be returned.
        /// </remarks>
        public int CountUsersSelections(Guid gatewayUserId, string username, string roles, string userGroups)
        {
            // The arguments 3 and false go to the stored procedure unchanged. The culture passed
            // here is CurrentCulture, while GetCulture uses CurrentUICulture.
            var row = MP5DB.usp_Selection_CountForUser(username, roles, userGroups,
                System.Threading.Thread.CurrentThread.CurrentCulture.Name, 3, gatewayUserId, false).FirstOrDefault();
            var retVal = 0;

            // With no row or a null count, the method returns 0 rather than throwing.
            if (row != null && row.SelectionCount != null)
            {
                retVal = row.SelectionCount.Value;
            }

            return retVal;
        }

        public string DateRangeText(int selectionId)
        {
            // First throws when the function returns no row.
            return MP5DB.Database.SqlQuery<string>("SELECT dbo.udf_Web_DateRangeText({0})", selectionId).First();
        }

        /// <summary>
        ///     Get the current culture for translation purposes
        /// </summary>
        private string GetCulture()
        {
            return System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
        }

        /// <summary>
        ///     Gets the selections a role has access to.
        /// </summary>
        /// <param name="roleName">The name of the role to get the selections for.</param>
        /// <returns>An IEnumerable of int representing the identity of selections the role has access to.</returns>
        public IEnumerable<int> GetSelectionsForRole(string roleName)
        {
            return MP5DB.sproc_WEB_Role_ListSelection(roleName).Select(s => s.lSelectionID);
        }

        /// <summary>
        ///     Gets the selections a user has access to.
        /// </summary>
        /// <param name="userGuid">The GUID of the user to get the selections for.</param>
        /// <returns>An IEnumerable of int representing the identity of selections the user has access to.</returns>
        public IEnumerable<int> GetSelectionIdsForUser(Guid userGuid)
        {
            return MP5DB.sproc_WEB_User_ListSelection(userGuid).Select(s => s.lSelectionID);
        }

        public List<sproc_WEB_User_ListSelection_Result> GetSelectionsForUser(Guid userGuid)
        {
            return MP5DB.sproc_WEB_User_ListSelection(userGuid).ToList();
        }

        /// <summary>
        ///     Gets the selections a report has access to.
        /// </summary>
        /// <param name="reportName">The name of the report to get the selections for.</param>
        /// <returns>An IEnumerable of int representing the identity of selections the report has access to.</returns>
        public IEnumerable<int> GetSelectionsForReport(string reportName)
        {
            // Only stored selections count here, meaning those with a non-zero lSelectionStoreID.
            // These queries stay deferred, so Except runs each time the result is enumerated.
            IEnumerable<int> selectionIds =
                MP5DB.tblSelections.Where(s => s.lSelectionStoreID != 0)
                    .Select(s => s.lSelectionID);
            // A report has access to every stored selection unless a filter row hides it with
            // bShow false. A selection that has no filter row is included.
            IEnumerable<int> excludedSelections =
                MP5DB.tblSelectionOutputFilters.Where(s => s.sReportName == reportName && s.bShow == false)
                    .Select(s => s.lSelectionID);
            return selectionIds.Except(excludedSelections);
        }

        public List<ReportList> GetAvailableReportsForSelection(int selectionId, HttpServerUtility Server)
        {
            ISettings settings = new Settings();
            var filteredResult = new List<ReportList>();
            var selection = new Selection(settings, selectionId);

            List<ReportFile> allReportFiles = selection.GetReportFiles(Server);
            List<ReportFile> ReportsNotAllowed = GetReportsNotAllowedForThisSelection(selectionId);

            // A report file is dropped when its file name exactly matches (case-sensitive Equals)
            // the name of a hidden report for this selection.
            var fileToLoad =
                allReportFiles
                    .Where(x => ReportsNotAllowed.Any(y => y.sFileName.Equals(x.sFileName)) == false)
                    .ToList();

            foreach (var thisReport in fileToLoad)
            {
                filteredResult.Add(new ReportList {Name = thisReport.sFileName, LatestFileName = thisReport.GetLatestFileName()});
            }

            return filteredResult;
        }

        public List<ReportFile> GetReportsNotAllowedForThisSelection(int selectionId)
        {
            var result =
                MP5DB.tblSelectionOutputFilters
                    .Where(r => r.bShow == false && r.lSelectionID == selectionId)
                    .Select(r => new ReportFile {bShow = r.bShow, lSelectionID = r.lSelectionID, sFileName = r.sReportName});

            return result.ToList();
        }

        /// <summary>
        ///     Gets the selections a user group has access to.
        /// </summary>
        /// <param name="userGroupGuid">The GUID of the user group to get the selections for.</param>
        /// <returns>An IEnumerable of int representing the identity of selections the user group has access to.</returns>
        public IEnumerable<int> GetSelectionsForUserGroup(Guid userGroupGuid)
        {
            return MP5DB.tblWeb_UserGroupSelection
                .Where(s => s.UserGroupGUID == userGroupGuid)
                .Select(s => s.lSelectionID);
        }

        public void SetDatabase(int databaseID)
        {
            // This replaces the context used by every query that follows on this repository.
            m_MP5DB = DalManager.MP5DAL(databaseID);
        }

        /// <summary>
        ///     Gets an IEnumerable of all selections.
        /// </summary>
        /// <returns>An IEnumerable of selections.</returns>
        public IEnumerable<ISelectionListEntry> GetSelections()
        {
            return MP5DB.tblSelections
                .Select(s => new SelectionEntry {ID = s.lSelectionID, Name = s.sSelectionStoreName, OwnerID = s.lUserID});
        }

        /// <summary>
        ///     Gets an IEnumerable of stored selections.
        /// </summary>
        /// <returns>An IEnumerable of selections.</returns>
        public IEnumerable<ISelectionListEntry> GetStoredSelections()
        {
            return MP5DB.tblSelections
                .Where(s => s.lSelectionStoreID != 0)
                .Select(s => new SelectionEntry {ID = s.lSelectionID, Name = s.sSelectionStoreName});
        }

        /// <summary>
        ///     Updates the selections groups that the role has access to.
        /// </summary>
        /// <param name="roleName">The name of the role to update.</param>
        /// <param name="selectionIds">An array of selection IDs that the role should have access to.</param>
        public void UpdateSelectionsForRole(string roleName, int[] selectionIds)
        {
            // The IDs are sent as one comma-separated string, so an empty array sends an empty
            // string.
            MP5DB.sproc_WEB_Role_Selections_Update(roleName, string.Join(",", selectionIds));
        }

        /// <summary>
        ///     Updates the selections that the user has access to.
        /// </summary>
        /// <param name="user">The UUID of the user to update.</param>
        /// <param name="selectionIds">An array of selection IDs that the user should have access to.</param>
        public void UpdateSelectionsForUser(Guid user, int[] selectionIds)
        {
            MP5DB.sproc_WEB_User_Selections_Update(user, string.Join(",", selectionIds));
        }

        /// <summary>
        /// Updates the selections that the report has access to.
        /// </summary>
        /// <param name="reportName">The name of the report to update.</param>
        /// <param name="selectionIds">An array of selection IDs that the report should have access to.</param>
        public void UpdateSelectionsForReport(string reportName, int[] selectionIds)
        {
            MP5DB.usp_OutputFilter_UpdateReportSelections(reportName, string.Join(",", selectionIds));
        }

        /// <summary>
        ///     Updates the selections a user group has access to.
        /// </summary>
        /// <param name="userGroup">The UUID of the user group to update.</param>
        /// <param name="selectionIds">An array of selection IDs that the user group should have access to.</param>
        public void UpdateSelectionsForUserGroup(Guid userGroup, int[] selectionIds)
        {
            MP5DB.sproc_WEB_UserGroup_Selections_Update(userGroup, string.Join(",", selectionIds));
        }

        /// <summary>
        ///     Gets the stored selections within a folder.
        /// </summary>
        /// <param name="folderId">The unique identifier of the folder to get the stored selections for.</param>
        /// <returns>An IEnumerable of the stored selections within a folder.</returns>
        public IEnumerable<ISelectionListEntry> GetFolderSelections(int folderId)
        {
            return from s in m_MP5DB.tblSelections
                from sf in s.tblSelectionFolders
                where s.lSelectionStoreID != 0 && sf.lSelectionFolderID == folderId
                orderby s.sSelectionStoreName
                select new SelectionEntry {ID = s.lSelectionID, Name = s.sSelectionStoreName};
        }

        /// <summary>
        ///     Gets the stored selections that are not within any folders.
        /// </summary>
        /// <returns>An IEnumerable of the stored selections that are not within any folders.</returns>
        public IEnumerable<ISelectionListEntry> GetUngroupedSelections()
        {
            return from s in m_MP5DB.tblSelections
                where s.lSelectionStoreID != 0 && !s.tblSelectionFolders.Any()
                orderby s.sSelectionStoreName
                select new SelectionEntry {ID = s.lSelectionID, Name = s.sSelectionStoreName};
        }

        /// <summary>
        ///     Gets all of the selection folders in alphabetical order and the stored selections contained in that folder in
        ///     alphabetical order.
        /// </summary>
        /// <param name="ungroupedName">The name of the folder for storing selections not in a folder.</param>
        /// <returns>A list of SelectionFolderListing that represent the folder and the folder contents in alphabetical order.</returns>
        public List<SelectionFolderListing> GetSelectionsFoldersAndContents(string ungroupedName)
        {
            // Only folders that hold at least one selection are listed, in order of folder name.
            List<SelectionFolderListing> folders =
                (from f in m_MP5DB.tblSelectionFolders
                    where f.tblSelections.Count > 0
                    orderby f.sFolder
                    select new SelectionFolderListing {ID = f.lSelectionFolderID, Name = f.sFolder}).ToList();

            foreach (SelectionFolderListing folder in folders)
            {
                // Each folder triggers its own query, so the number of round trips grows with the
                // number of folders.
                folder.Selections = GetFolderSelections(folder.ID).ToList();
            }

            List<ISelectionListEntry> ungroupedSelections = GetUngroupedSelections().ToList();

            // The ungrouped pseudo-folder is added last, with ID -1 so it cannot clash with a real
            // folder ID. It is added only when some stored selection belongs to no folder.
            if (ungroupedSelections.Any())
            {
                folders.Add(new SelectionFolderListing
                {
                    ID = -1,
                    Name = ungroupedName,
                    Selections = ungroupedSelections
                });
            }

            return folders;
        }

        /// <summary>
        ///     Gets the details of the current selection.
        /// </summary>
        /// <param name="selectionId">The unique identifier of the selection to get the details for.</param>
        /// <returns>This method returns the details of the selection from the WMS DB.</returns>
        public sproc_WEB_Selection_CurrentSelectionRow_Result GetSelection(int selectionId)
        {
            return MP5DB.sproc_WEB_Selection_CurrentSelectionRow(selectionId).FirstOrDefault();
        }

        /// <summary>
        ///     Gets the variables associated with a particular selection.
        /// </summary>
        /// <param name="p_iSelectionID">The ID of the selection to get the variable data for.</param>
        /// <returns>This method returns a list of variable records from the WMS DB.</returns>
        public List<VariableShort> GetVariables(int p_iSelectionID)
        {
            // This lookup only confirms that the selection exists. Its value is not used
            // afterwards, and a missing ID throws instead of returning an empty list.
            tblSelection vSelection =
                m_MP5DB.tblSelections.Where(x => x.lSelectionID == p_iSelectionID).FirstOrDefault();

            if (vSelection == null)
            {
                throw new Exception("Selection Not Found for ID " + p_iSelectionID);
            }

            var list =
                m_MP5DB.usp_Variable_ListSelected(p_iSelectionID, 1).Select(
                    vars => new VariableShort(vars));

            return list.ToList();
        }

        /// <summary>
        ///     Gets the sites for a selection
        /// </summary>
        /// <param name="selectionId">The ID of the selection to get the variable data for.</param>
        public List<ufnSelectedSiteList_Result> GetSelectionSites(int selectionId)
        {
            return m_MP5DB.ufnSelectedSiteList(selectionId).ToList();
        }

        /// <summary>
        ///     /// Gets the variables associated with a particular selection.
        /// </summary>
        /// <param name="p_iSelectionID">The ID of the selection to get the variable data for.</param>
        ///<param name="p_iSuiteID">The ID of the suite containing the variables to be returned.</param>
        /// <returns>This method returns a list of variable records from the WMS DB.</returns>
        public List<VariableShort> GetVariablesInSuite(int p_iSelectionID, int p_iSuiteID)
        {
            tblSelection vSelection =
                m_MP5DB.tblSelections.Where(x => x.lSelectionID == p_iSelectionID).FirstOrDefault();

            if (vSelection == null)
            {
                throw new Exception("Selection Not Found for ID " + p_iSelectionID);
            }

            // The variables are listed by suite alone, and the selection ID is used only for the
            // existence check above.
            var list =
                m_MP5DB.sp_ListVariableBySuite(p_iSuiteID).Select(
                    vars => new VariableShort(vars));

            return list.ToList();
        }

        /// <summary>
        ///     /// Gets the variables associated with a particular selection.
        /// </summary>
        /// <param name="p_iSelectionID">The ID of the selection to get the variable data for.</param>
        ///<param name="p_iSuiteID">The ID of the suite containing the variables to be returned.</param>
        /// <returns>This method returns a list of variable records from the WMS DB.</returns>
        public List<VariableShort> GetVariablesInSuiteInSelectionOrder(int p_iSelectionID, int p_iSuiteID)
        {
            var vSelection =
                m_MP5DB.tblSelections.Where(x => x.lSelectionID == p_iSelectionID).FirstOrDefault();

            if (vSelection == null)
            {
                throw new Exception("Selection Not Found for ID " + p_iSelectionID);
            }

            var list =
                m_MP5DB.sp_ListVariableBySuiteSelectionOrder(p_iSuiteID, p_iSelectionID).Select(
                    vars => new VariableShort(vars));

            return list.ToList();
        }

        /// <summary>
        ///     Gets the sample points associated with a particular selection.
        /// </summary>
        /// <param name="selectionId">The ID of the selection to get the variable data for.</param>
        /// <returns>This method returns a list of sample point records from the WMS DB.</returns>
        public List<SamplePointShort> GetSamplePoints(int selectionId)
        {
            var list =
                m_MP5DB.usp_SamplePoint_ListSelected(selectionId).Select(
                    vars => new SamplePointShort(vars));

            return list.ToList();
        }

        public List<SuiteShort> GetSuites(int p_iSelectionID)
        {
            var list =
                m_MP5DB.usp_Suite_ListSelected(p_iSelectionID, 1).Select(
                    vars => new SuiteShort(vars));

            return list.ToList();
        }


        /// <summary>
        ///     /// Gets the suites associated with a particular selection.
        /// </summary>
        /// <param name="p_iSelectionID">The ID of the selection to get the variable data for.</param>
        /// <returns>This method returns a list of suite records from the WMS DB.</returns>
        public List<VariableSuiteSuiteShort> GetSuitesLong(int p_iSelectionID)
        {
            var list =
                (from suites in m_MP5DB.tblSuites
                    join selSui in m_MP5DB.tblSelectedSuites on
                        suites.lSuiteID equals selSui.lSuiteID
                    where selSui.lSelectionID == p_iSelectionID &&
                          suites.bDeleted == 0
                    orderby suites.sLongName
                    select new VariableSuiteSuiteShort
                    {
                        lSuiteID = suites.lSuiteID,
                        sLongName = suites.sLongName,
                        bDeleted = suites.bDeleted,
                        dtUpdate = suites.dtUpdate,
                        lStatusID = suites.lStatusID,
                        sComment = suites.sComment,
                        sShortName = suites.sShortName,
                        sUDF1 = suites.sUDF1,
                        sUDF2 = suites.sUDF2,
                        sUDF3 = suites.sUDF3,
                        sUDF4 = suites.sUDF4,
                        sUDF5 = suites.sUDF5
                    });

            return list.ToList();
        }

        /// <summary>
        ///     Gets the sources associated with a particular selection.
        /// </summary>
        /// <param name="selectionId">The ID of the selection to get the variable data for.</param>
        /// <returns>This method returns a list of source records from the WMS DB.</returns>
        public List<SourceShort> GetSources(int selectionId)
        {
            var list =
                m_MP5DB.usp_Source_ListSelected(selectionId, null).Select(
                    vars => new SourceShort(vars));

            return list.ToList();
        }

        public List<SourceShort> GetSources(int selectionId, string currentCulture)
        {
            var list =
                MP5DB.sproc_WEB_Selection_List_Source(selectionId, currentCulture).Select(
                    results => new SourceShort(results));

            return list.ToList();
        }

        public List<SamplePoint> Selection_List_SamplePointInSite_WithData(int selectionId, string siteIds)
        {
            var list = MP5DB.sproc_WEB_Selection_List_SamplePointInSite_WithData(selectionId, siteIds,
                    GetCulture()).Select(s => new SamplePoint
                    {
                        lSamplePointID = s.lSamplePointID,
                        sDisplayName = s.sDisplayName
                    });
            return list.ToList();
        }

        public List<Variable> Selection_VariableBySiteWithData_List(int selectionId, string siteIds)
        {
            var list = MP5DB.sproc_WEB_Selection_VariableBySiteWithData_List(selectionId, siteIds, GetCulture()).Select(
                    s => new Variable
                    {
                        lVariableID = s.lVariableID,
                        sLongName = s.sName,
                        sUnit = s.sUnit,
                        sDisplayVarWithUnit = s.sDisplayVarWithUnit,
                    });
            return list.ToList();
        }

        public void RemoveAllSelections(Guid userGuid)
        {
            // Every access row for this user is removed, and the deletion is committed in a single
            // SaveChanges call.
            var userSelections = MP5DB.tblWeb_UserSelection.Where(s => s.WebUserID == userGuid);

            foreach (var userSelection in userSelections)
            {
                MP5DB.tblWeb_UserSelection.Remove(userSelection);
            }

            MP5DB.SaveChanges();
        }

        public List<VariableEntry> GetVariablesForManualDataEntry(int selectionId, int samplePointId, bool showAllVariables, DateTime sampleDate)
        {
            var results =
              MP5DB.sproc_WEB_Selection_Variable_ListBySamplePointAndDate(selectionId,
                  System.Threading.Thread.CurrentThread.CurrentUICulture.Name, samplePointId, sampleDate, showAllVariables)
                  .Select(FromDb);

            var list = results.ToList();

            return list;
        }

        public List<sproc_WEB_MDE_VariableOptions_List_Result> VariableOptions(int variableId)
        {
            var results = MP5DB.sproc_WEB_MDE_VariableOptions_List(variableId).Select(s => s);
            var list = results.ToList();

            return list;
        }

        public int? GetDataCount(int selectionId)
        {
            // First throws when the procedure returns no row. A null count passes through as null.
            return MP5DB.sproc_WEB_Selection_Count(selectionId).First();
        }

        public SelectionSummary GetSummaryData(int selectionId)
        {
            var summary =
                MP5DB.sproc_WEB_Selection_Summary_Fast(selectionId)
                    .Select(s => new SelectionSummary
                    {
                        SelectionStart = s.dtSelectionFrom,
                        SelectionEnd = s.dtSelectionTo,
                        FirstDataPointFull = s.dtFirstDataPoint,
                        LastDataPointFull = s.dtLastDataPoint,
                        TotalDataPoints = s.iTotalDPs,
                        ThresholdBreachCount = s.iTotalBreaches,
                        SamplePointsWithData = s.iSamplePointsData,
                        VariablesWithData = s.iVariablesWithData,
                        lDateQueryType = s.lDateTypeOption
                    });

            // First throws when the summary procedure returns no row.
            return summary.First();
        }

        public List<RENBEBEX.BOL.ClientData.Variables.Variable> GetVariablesWithData(int selectionId, int samplePointId, string cultureName)
        {
            var results = MP5DB.sproc_WEB_Selection_VariableBySPWithData_List(selectionId, samplePointId, cultureName)
                 .Select(variable => new Variable
                 {
                     lVariableID = variable.lvariableid,
                     sUnit = variable.sUnit,
                     sDisplayVarWithUnit = variable.sDisplayVarWithUnit
                 });

            return results.ToList();
        }

        public IList<DataItem> GetPagedData(int selectionId, int startRow, int maxRows, string sortExpression, string cultureName)
        {
            if (string.IsNullOrEmpty(sortExpression))
            {
                // With no sort given, rows come back by sample point name, ascending. Note that
                // "sSamplePointLongName" is not a switch case, so it also reaches the default and
                // maps to the same column.
                sortExpression = "sSamplePointLongName ASC";
            }

            // Only " DESC" switches to descending; "ASC", no suffix or any other suffix sorts
            // ascending. The check uses the raw expression before the suffixes are stripped, so
            // this line must stay ahead of the Replace calls.
            bool sortByAscending = !sortExpression.Contains(" DESC");
            // Both suffixes are removed so the bare field name can be matched in the switch below.
            // For example, "Date DESC" becomes "Date", maps to "dtDate" and then gets " DESC"
            // appended again.
            sortExpression = sortExpression.Replace(" ASC", "");
            sortExpression = sortExpression.Replace(" DESC", "");
            // Only names listed in the switch reach the stored procedure. Any other text,
            // including a raw database column name, falls back to "sSamplePointLongName", so the
            // sort expression passed on is always one of a fixed set.
            string sortColumn = MapSortExpressionToDatabaseColumn(sortExpression);

            if (!sortByAscending) sortColumn += " DESC";

            var results =
                 MP5DB.sproc_WEB_Selection_Data_Paged(selectionId, startRow, maxRows, sortColumn, cultureName).Select(
                     data => new DataItem
                     {
                         SamplePointId = data.lSamplePointID,
                         Site = data.site,
                         SamplePointLongName = data.sSamplePointLongName,
                         VariableId = data.lvariableid,
                         VariableWithUnit = data.sVariableWithUnit,
                         SourceId = data.lsourceid,
                         Date = data.dtDate,
                         Text = data.stext,
                         SampleRef = data.ssampleref,
                         DataId = data.data_id,
                         SampleComment = data.sample_comment,
                         Source = data.sSource,
                         SampleType = data.ssampletype,
                         LabRef = data.slabref
                     }
                 );

            return results.ToList();
        }

        private string MapSortExpressionToDatabaseColumn(string sortExpression)
        {
            switch (sortExpression)
            {
                case "SamplePoint":
                    return "sSamplePointLongName";
                case "VariableWithUnit":
                    return "sVariableWithUnit";
                case "Site":
                    return "Site";
                case "Source":
                    return "sSource";
                case "Date":
                    return "dtDate";
                case "Text":
                    return "sText";
                case "SampleRef":
                    return "sSampleRef";
                case "SampleComment":
                    return "sComment";
                default:
                    return "sSamplePointLongName";
            }
        }

        public IEnumerable<DataItem> GetDataToExport(int selectionId, String cultureName, String sortColumnAndOrder = "sSamplePointLongName")
        {
            // The default argument "sSamplePointLongName" is not a switch case, so it resolves
            // through the default branch to the same column.
            var dataCount = GetDataCount(selectionId);
            // A null count from the stored procedure yields an empty list, and no data query is
            // made.
            if (!dataCount.HasValue) return new List<DataItem>();
            // The row limit is one more than the reported count, so a single page holds every row.
            // For example, a count of 250 asks for 251 rows starting at row 0.
            return GetPagedData(selectionId, 0, dataCount.Value + 1, sortColumnAndOrder, cultureName);
        }

        public void UpdateDateRange(int selectionId)
        {
            MP5DB.Database.ExecuteSqlCommand("dbo.usp_Selection_UpdateDateRange {0}, NULL, 1", selectionId);
        }

        public DataTable GetSelectionDataCrossTab(int selectionId, bool ignoreTime, int startRow, int maxRows,
           string sortExpression, string culture, bool aggregateSource)
        {
            var dt = new DataTable();
            // This uses plain ADO.NET on a new connection built from the EF connection string,
            // because a cross-tab has columns that vary from call to call. Fill opens and closes
            // the connection by itself.
            using (var conn = new SqlConnection(m_MP5DB.Database.Connection.ConnectionString))
            {
                var cmd = new SqlCommand("sproc_WEB_Data_CrossTab", conn);
                cmd.Parameters.AddWithValue("@plSelectionID", selectionId);
                cmd.Parameters.AddWithValue("@bIgnoreTime", ignoreTime);
                cmd.Parameters.AddWithValue("@piStartRow", startRow);
                cmd.Parameters.AddWithValue("@piMaxRows", maxRows);
                cmd.Parameters.AddWithValue("@psSortExpression", sortExpression);
                cmd.Parameters.AddWithValue("@sCulture", culture);
                cmd.Parameters.AddWithValue("@aggregateSource", aggregateSource);
                cmd.CommandType = CommandType.StoredProcedure;
                // The timeout is raised to 60 seconds because cross-tabs over large selections can
                // run long.
                cmd.CommandTimeout = 60;
                var ds = new SqlDataAdapter();
                ds.SelectCommand = cmd;
                ds.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// This holds a report file name and the latest file for that report, for use in
        /// GetAvailableReportsForSelection.
        /// </summary>
        public struct ReportList
        {
            public string Name { get; set; }
            public string LatestFileName { get; set; }
        }
    }
}
