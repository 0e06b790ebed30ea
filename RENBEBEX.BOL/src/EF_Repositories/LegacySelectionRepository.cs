/*
 * Reads saved selections and the sites, sample points, suites, variables, data sources and summary
 * figures tied to one selection from the database context MP5DB, which the base repository
 * provides. Each public method sends one query or stored-procedure call through MP5DB and maps the
 * returned rows to list or domain types. The methods share no state other than that context and
 * can be called in any order. Several of them look up a selection by its ID, and the two variable
 * lookups first check that the selection row exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using RENBEBEX.BOL.ClientData.DataSources;
using RENBEBEX.BOL.ClientData.ManualDataEntry;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories;

public class LegacySelectionRepository : baseMP5DBRepository, ILegacySelectionRepository
{
    /// <summary>
    /// Copies one stored-procedure row into a VariableEntry. The decimal and group separators come
    /// from the thread's CurrentCulture at the moment of mapping, not from the row. Both sUnit and
    /// Unit take the row's Unit value.
    /// </summary>
    private static VariableEntry FromDb(
        sproc_WEB_Selection_Variable_ListBySamplePointAndDate_Result db) =>
        new()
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
            mde_decimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
            mde_thousand = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
            sDisplayVarWithUnit = db.sDisplayVarWithUnit,
            sLastReading = db.sLastReading,
            sLongName = db.sLongName,
            sNextReading = db.sNextReading,
            sShortName = db.sShortName,
            sUnit = db.Unit,
            sVariableName = db.sVariableName,
            Unit = db.Unit,
            VariableID = db.VariableID
        };

    /// <summary>
    /// Returns the IDs of permanent selections, minus those the output filters mark as hidden for
    /// the given report. Except works as a set operation, so repeated IDs come back once. The query
    /// is deferred and runs only when the caller enumerates the result.
    /// </summary>
    public IEnumerable<int> GetSelectionsForReport(string reportName)
    {
        var currentSelections = MP5DB.tblSelections
            .Where(s => s.bPermanentSelection)
            .Select(s => s.lSelectionID);

        var unusedSelections = MP5DB.tblSelectionOutputFilters
            .Where(s => s.sReportName == reportName && !s.bShow)
            .Select(s => s.lSelectionID);

        return currentSelections.Except(unusedSelections);
    }

    /// <summary>
    /// Lists every selection, permanent or not, with its owner. The query is deferred and is not
    /// materialised here.
    /// </summary>
    public IEnumerable<ISelectionListEntry> GetSelections() =>
        MP5DB.tblSelections.Select(s => new SelectionEntry
        {
            ID = s.lSelectionID,
            Name = s.sSelectionStoreName,
            OwnerID = s.lUserID
        });

    /// <summary>
    /// Lists only permanent selections. Unlike GetSelections, OwnerID is not set.
    /// </summary>
    public IEnumerable<ISelectionListEntry> GetStoredSelections() =>
        MP5DB.tblSelections
            .Where(s => s.bPermanentSelection)
            .Select(s => new SelectionEntry
            {
                ID = s.lSelectionID,
                Name = s.sSelectionStoreName
            });

    /// <summary>
    /// Returns the first row from the procedure, or the default value when it returns no rows.
    /// </summary>
    public sproc_WEB_Selection_CurrentSelectionRow_Result GetSelection(int selectionId) =>
        MP5DB.sproc_WEB_Selection_CurrentSelectionRow(selectionId).FirstOrDefault();

    /// <summary>
    /// Throws when no selection row has this ID, so a missing selection fails loudly instead of
    /// returning an empty list.
    /// </summary>
    public List<VariableShort> GetVariables(int p_iSelectionID)
    {
        if (MP5DB.tblSelections.Where(x => x.lSelectionID == p_iSelectionID).FirstOrDefault() == null)
        {
            throw new Exception("Selection Not Found for ID " + p_iSelectionID.ToString(CultureInfo.InvariantCulture));
        }

        return MP5DB.usp_Variable_ListSelected(p_iSelectionID, 1)
            .Select(vars => new VariableShort(vars)).ToList();
    }

    /// <summary>
    /// Materialises the selected-site function rows for the selection, with no existence check.
    /// </summary>
    public List<ufnSelectedSiteList_Result> GetSelectionSites(int selectionId) =>
        MP5DB.ufnSelectedSiteList(selectionId).ToList();

    /// <summary>
    /// Runs the same existence check as GetVariables, then lists the variables of one suite in the
    /// selection's ordering.
    /// </summary>
    public List<VariableShort> GetVariablesInSuiteInSelectionOrder(int p_iSelectionID, int p_iSuiteID)
    {
        if (MP5DB.tblSelections.Where(x => x.lSelectionID == p_iSelectionID).FirstOrDefault() == null)
        {
            string err;
            err = p_iSelectionID.ToString(CultureInfo.InvariantCulture);
            throw new Exception("Selection Not Found for ID " + err);
        }

        return MP5DB.sp_ListVariableBySuiteSelectionOrder(p_iSuiteID, p_iSelectionID).Select(vars =>
            new VariableShort(vars)).ToList();
    }

    public List<SamplePointShort> GetSamplePoints(int selectionId) =>
        MP5DB.usp_SamplePoint_ListSelected(selectionId).Select(vars => new SamplePointShort(vars)).ToList();

    /// <summary>
    /// Wraps each suite row in a SuiteShort and returns them as a list.
    /// </summary>
    public List<SuiteShort> GetSuites(int p_iSelectionID) =>
        MP5DB.GetVariableSuitesForSelection(p_iSelectionID, 1)
            .Select(vars => new SuiteShort(vars))
            .ToList();

    /// <summary>
    /// Joins the suites to the selection's suite links, keeps only suites not flagged as deleted
    /// and sorts them by long name. Because of that filter, the mapped bDeleted is 0 for every
    /// returned row.
    /// </summary>
    public List<VariableSuiteSuiteShort> GetSuitesLong(int p_iSelectionID) =>
        MP5DB.tblSuites.Join(MP5DB.tblSelectedSuites, suites => suites.lSuiteID, selSui => selSui.lSuiteID,
                (suites, selSui) => new { suites, selSui })
            .Where(h => h.selSui.lSelectionID == p_iSelectionID && h.suites.bDeleted == false)
            .OrderBy(h => h.suites.sLongName).Select(h => new VariableSuiteSuiteShort
            {
                lSuiteID = h.suites.lSuiteID,
                sLongName = h.suites.sLongName,
                bDeleted = h.suites.bDeleted == true ? 1 : 0,
                dtUpdate = h.suites.dtUpdate,
                lStatusID = h.suites.lStatusID,
                sComment = h.suites.sComment,
                sShortName = h.suites.sShortName,
                sUDF1 = h.suites.sUDF1,
                sUDF2 = h.suites.sUDF2,
                sUDF3 = h.suites.sUDF3,
                sUDF4 = h.suites.sUDF4,
                sUDF5 = h.suites.sUDF5
            })
            .ToList();

    /// <summary>
    /// Passes null as the second argument and wraps each returned row in a DataSourceShort.
    /// </summary>
    public List<DataSourceShort> GetDataSources(int selectionId) =>
        MP5DB.DataSourceListSelected(selectionId, null)
            .Select(dataSource => new DataSourceShort(dataSource))
            .ToList();

    /// <summary>
    /// Sends the procedure the UI culture name, the user's ID, the user's role name for this
    /// database, the group IDs and the desktop user ID, then maps each row with FromDb. The
    /// separators therefore follow CurrentCulture, while the culture name sent to the procedure is
    /// CurrentUICulture.
    /// </summary>
    public List<VariableEntry> GetVariablesForManualDataEntry(UserPrincipalities userPrincipalities,
        int selectionId,
        int samplePointId,
        bool showAllVariables,
        DateTime sampleDate) =>
        MP5DB
            .sproc_WEB_Selection_Variable_ListBySamplePointAndDate(selectionId,
                Thread.CurrentThread.CurrentUICulture.Name,
                samplePointId, sampleDate, showAllVariables, userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(MP5DB.DatabaseId).RoleName,
                userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId()).Select(FromDb)
            .ToList();

    /// <summary>
    /// Maps the summary procedure's row to a SelectionSummary. First throws
    /// InvalidOperationException if the procedure returns no rows, and any rows after the first are
    /// ignored.
    /// </summary>
    public SelectionSummary GetSummaryData(int selectionId) =>
        MP5DB
            .sproc_WEB_Selection_Summary_Fast(selectionId).Select(s => new SelectionSummary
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
            }).First();
}
