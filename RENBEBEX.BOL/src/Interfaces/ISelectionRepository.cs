using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using RENBEBEX.BOL.ClientData.Data;
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using RENBEBEX.BOL.ClientData.ManualDataEntry;
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.ClientData.Sources;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;

namespace RENBEBEX.BOL.Interfaces {
    public interface ISelectionRepository {
        /// <summary>
        /// Roles and user groups are passed as single strings.
        /// </summary>
        int CountUsersSelections(
            Guid gatewayUserId,
            string username,
            string roles,
            string userGroups);

        string DateRangeText(int selectionId);
        IEnumerable<int> GetSelectionsForRole(string roleName);
        IEnumerable<int> GetSelectionIdsForUser(Guid userGuid);

        List<sproc_WEB_User_ListSelection_Result> GetSelectionsForUser(Guid userGuid);
        IEnumerable<int> GetSelectionsForReport(string reportName);

        /// <summary>
        /// Takes HttpServerUtility, so this needs an ASP.NET server context.
        /// </summary>
        List<SelectionRepository.ReportList> GetAvailableReportsForSelection(int selectionId, HttpServerUtility Server);

        List<ReportFile> GetReportsNotAllowedForThisSelection(int selectionId);

        IEnumerable<int> GetSelectionsForUserGroup(Guid userGroupGuid);

        /// <summary>
        /// Picks the database that the calls after it use.
        /// </summary>
        void SetDatabase(int databaseID);

        IEnumerable<ISelectionListEntry> GetSelections();

        IEnumerable<ISelectionListEntry> GetStoredSelections();

        /// <summary>
        /// Replaces the selections tied to a role with the given ids.
        /// </summary>
        void UpdateSelectionsForRole(string roleName, int[] selectionIds);

        void UpdateSelectionsForUser(Guid user, int[] selectionIds);

        void UpdateSelectionsForReport(string reportName, int[] selectionIds);

        void UpdateSelectionsForUserGroup(Guid userGroup, int[] selectionIds);

        IEnumerable<ISelectionListEntry> GetFolderSelections(int folderId);

        IEnumerable<ISelectionListEntry> GetUngroupedSelections();
        List<SelectionFolderListing> GetSelectionsFoldersAndContents(string ungroupedName);

        /// <summary>
        /// Exposes the Entity Framework context itself.
        /// </summary>
        MPEntities MP5DB { get; }

        /// <summary>
        /// Dispose is declared here directly, since the interface does not extend IDisposable.
        /// </summary>
        void Dispose();

        sproc_WEB_Selection_CurrentSelectionRow_Result GetSelection(int selectionId);

        /// <summary>Gets selection variable list</summary>
        List<VariableShort> GetVariables(int p_iSelectionID);

        /// <summary>Gets site list from selection id</summary>
        List<ufnSelectedSiteList_Result> GetSelectionSites(int selectionId);

        /// <summary>Gets variable list in suite from selection id and suite id</summary>
        List<VariableShort> GetVariablesInSuite(int p_iSelectionID,
            int p_iSuiteID);

        /// <summary>Gets variable list in suite from selection id and suite id in the order which they appear in the selection</summary>
        List<VariableShort> GetVariablesInSuiteInSelectionOrder(int p_iSelectionID,
            int p_iSuiteID);

        /// <summary>Gets sample point list from selection id</summary>
        List<SamplePointShort> GetSamplePoints(int selectionId);

        /// <summary>Gets suite list from selection id</summary>
        List<SuiteShort> GetSuites(int p_iSelectionID);

        /// <summary>Gets long suite list from selection id</summary>
        List<VariableSuiteSuiteShort> GetSuitesLong(int p_iSelectionID);

        /// <summary>Gets source list from selection id</summary>
        List<SourceShort> GetSources(int selectionId);

        /// <summary>Gets source list from selection id and current culture</summary>
        List<SourceShort> GetSources(int selectionId, string currentCulture);

        /// <summary>Gets sample point list with data where sampling points in selection by site(s) and (all) variable(s) selection</summary>
        List<SamplePoint> Selection_List_SamplePointInSite_WithData(int selectionId, string siteIds);

        /// <summary>Gets variable list with data where variables in selection by site(s) and (all) sample point(s) selection</summary>
        List<Variable> Selection_VariableBySiteWithData_List(int selectionId, string siteIds);

        /// <summary>
        /// Removes every selection from the given user.
        /// </summary>
        void RemoveAllSelections(Guid userGuid);

        /// <summary>Gets list of sample points and variables for manual data entry filtered by selection and (optionally) sample point</summary>
        List<VariableEntry> GetVariablesForManualDataEntry(int selectionId, int samplePointId, bool showAllVariables, DateTime sampleDate);

        /// <summary>Gets list of predefined options for manual data entry for a given variable</summary>
        List<sproc_WEB_MDE_VariableOptions_List_Result> VariableOptions(int variableId);

        /// <summary>
        /// Null when there is no count.
        /// </summary>
        int? GetDataCount(int selectionId);

        SelectionSummary GetSummaryData(int selectionId);

        List<Variable> GetVariablesWithData(int selectionId, int samplePointId, string cultureName);

        /// <summary>
        /// Paged read; startRow and maxRows set the window and sortExpression the order.
        /// </summary>
        IList<DataItem> GetPagedData(int selectionId, int startRow, int maxRows,
            string sortExpression, string cultureName);

        /// <summary>
        /// Sorted by sample point long name unless another sort is given.
        /// </summary>
        IEnumerable<DataItem> GetDataToExport(int selectionId, string cultureName,
            string sortColumnAndOrder = "sSamplePointLongName");

        /// <summary>
        /// Updates the stored date range of the selection.
        /// </summary>
        void UpdateDateRange(int selectionId);

        /// <summary>
        /// Returns a DataTable cross tab; ignoreTime and aggregateSource change how rows are
        /// grouped.
        /// </summary>
        DataTable GetSelectionDataCrossTab(int selectionId, bool ignoreTime,
            int startRow, int maxRows, string sortExpression, string culture,
            bool aggregateSource);
    }
}
