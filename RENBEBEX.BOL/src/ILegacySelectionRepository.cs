/*
 * Declares legacy selection data access. SelectionSummary carries the date span and counts for one
 * selection. ILegacySelectionRepository lists selections and reads a single selection's sites,
 * sample points, variables, suites and data sources, and it also builds that selection's summary.
 * The repository exposes its DataDBContext and declares Dispose, so whoever holds an instance
 * should call Dispose when finished.
 */
using RENBEBEX.BOL.ClientData.DataSources;
using RENBEBEX.BOL.ClientData.ManualDataEntry;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL
{
    /// <summary>
    /// A struct, so a summary that is never filled still has all of its counts at 0 and its dates
    /// at DateTime.MinValue.
    /// </summary>
    public struct SelectionSummary
    {
        public DateTime SelectionStart;
        public DateTime SelectionEnd;
        public int lDateQueryType;
        public string FirstDataPoint;
        public string LastDataPoint;

        /// <summary>
        /// These are typed counterparts of the fields above; only the first and last data point
        /// values are nullable.
        /// </summary>
        public DateTime SelectionStartFull;
        public DateTime SelectionEndFull;
        public DateTime? FirstDataPointFull;
        public DateTime? LastDataPointFull;

        /// <summary>
        /// These are counts over the selection's data, covering points, threshold breaches, and the
        /// sample points and variables that have data.
        /// </summary>
        public int TotalDataPoints;
        public int ThresholdBreachCount;
        public int SamplePointsWithData;
        public int VariablesWithData;
    }
}

namespace RENBEBEX.BOL.Interfaces
{
    public interface ILegacySelectionRepository
    {
        IEnumerable<ISelectionListEntry> GetSelections();

        IEnumerable<ISelectionListEntry> GetStoredSelections();

        sproc_WEB_Selection_CurrentSelectionRow_Result GetSelection(int selectionId);
        List<VariableShort> GetVariables(int p_iSelectionID);
        List<ufnSelectedSiteList_Result> GetSelectionSites(int selectionId);
        List<VariableShort> GetVariablesInSuiteInSelectionOrder(int p_iSelectionID, int p_iSuiteID);
        List<SamplePointShort> GetSamplePoints(int selectionId);
        List<SuiteShort> GetSuites(int p_iSelectionID);
        List<BOL.ClientData.Variables.VariableSuiteSuiteShort> GetSuitesLong(int p_iSelectionID);
        List<DataSourceShort> GetDataSources(int selectionId);

        /// <summary>
        /// This is the only read here that takes the user's principalities, a sample point and a
        /// sample date beside the selection.
        /// </summary>
        List<VariableEntry> GetVariablesForManualDataEntry(UserPrincipalities userPrincipalities, int selectionId, int samplePointId, bool showAllVariables, DateTime sampleDate);

        SelectionSummary GetSummaryData(int selectionId);

        DataDBContext MP5DB { get; }

        void Dispose();
    }
}
