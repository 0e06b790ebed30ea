/*
 * Reads selection data from the MP5DB context through table queries, stored procedures and table
 * functions, and reshapes the rows into client-side and domain types. Each method takes a
 * selection ID, or a report name, and every method except GetSelectionsForReport materialises its
 * result before returning. GetVariables and GetVariablesInSuiteInSelectionOrder first check that
 * the selection row exists and throw if it does not. GetSummaryData throws when no row comes back,
 * while the other methods return null or the source's rows. FromDb is the row mapper used by the
 * manual data entry query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.ClientData.DataSources;
using RENBEBEX.BOL.ClientData.ManualDataEntry;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.DAL.Entities.Selections;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Variables;
using mp5Data = RENBEBEX.DAL.Results;

namespace RENBEBEX.DAL.Repositories.Selections
{
    public class LegacySelectionRepository : baseMP5DBRepository, ILegacySelectionRepository
    {
        /// <summary>
        /// Copies the procedure row field by field. Both sUnit and Unit take db.Unit. The decimal
        /// and group separators come from the thread's CurrentCulture at mapping time, so a de-DE
        /// thread yields "," and ".".
        /// </summary>
        static VariableEntry FromDb(SelectionVariableBySamplePointAndDateResult db)
        {
            return new VariableEntry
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
        }

        /// <summary>
        /// Both queries stay composed, so nothing runs until the caller enumerates the result.
        /// Selections with no filter row for this report stay in, and Except also drops duplicate
        /// IDs. For example, permanent selections 1, 2 and 3, with a bShow = false row for 2, give
        /// 1 and 3.
        /// </summary>
        public IEnumerable<int> GetSelectionsForReport(string reportName)
        {
            var returnedSelections = MP5DB.tblSelections
                .Where(s => s.bPermanentSelection)
                .Select(s => s.lSelectionID);
            var deletedSelections = MP5DB.tblSelectionOutputFilters
                .Where(s => s.sReportName == reportName && s.bShow == false)
                .Select(s => s.lSelectionID);
            return returnedSelections.Except(deletedSelections);
        }

        public sproc_WEB_Selection_CurrentSelectionRow_Result GetSelection(int selectionId)
        {
            // FirstOrDefault returns null when the procedure yields no row for this ID.
            return MP5DB.sproc_WEB_Selection_CurrentSelectionRow(selectionId).FirstOrDefault();
        }

        public List<VariableShort> GetVariables(int p_iSelectionID)
        {
            // The table lookup guards the procedure call, so an unknown ID fails fast with a plain
            // Exception. The ID is formatted with the invariant culture, so the digits in the
            // message do not vary by culture.
            if (
                MP5DB.tblSelections
                    .Where(x => x.lSelectionID == p_iSelectionID)
                    .FirstOrDefault() == null
            )
            {
                throw new Exception("Selection Not Found for ID " + p_iSelectionID.ToString(CultureInfo.InvariantCulture));
            }

            // Each procedure row is wrapped through the VariableShort constructor in the order the
            // procedure returns. ToList runs the call immediately.
            return MP5DB.usp_Variable_ListSelected(p_iSelectionID, 1)
            .Select(vars =>
            {
                VariableShort variableShort = new VariableShort(vars);

                return variableShort;
            }).ToList();
        }

        public List<ufnSelectedSiteList_Result> GetSelectionSites(int selectionId)
        {
            return MP5DB.ufnSelectedSiteList(selectionId).ToList();
        }

        public List<VariableShort> GetVariablesInSuiteInSelectionOrder(int p_iSelectionID, int p_iSuiteID)
        {
            // Uses the same existence guard as GetVariables, so an unknown selection throws before
            // the suite procedure runs.
            if (
                MP5DB.tblSelections
                    .Where(x => x.lSelectionID == p_iSelectionID)
                    .FirstOrDefault() == null
            )
            {
                string sel = p_iSelectionID.ToString(CultureInfo.InvariantCulture);
                throw new Exception("Selection Not Found for ID " + sel);
            }

            // The procedure takes the suite ID first and the selection ID second, which is the
            // reverse of this method's parameter order.
            return MP5DB.sp_ListVariableBySuiteSelectionOrder(p_iSuiteID, p_iSelectionID)
            .Select(vars =>
            {
                VariableShort variableShort = new VariableShort(vars);

                return variableShort;
            }).ToList();
        }

        public List<SamplePointShort> GetSamplePoints(int selectionId)
        {
            // This method has no existence check, so an unknown selection ID returns whatever rows
            // the procedure yields, possibly none.
            return MP5DB.usp_SamplePoint_ListSelected(selectionId).Select(vars =>
            {
                SamplePointShort samplePointShort = new SamplePointShort(vars);
                return samplePointShort;
            }).ToList();
        }

        public List<SuiteShort> GetSuites(int p_iSelectionID)
        {
            return MP5DB.GetVariableSuitesForSelection(p_iSelectionID, 1).Select(vars =>
            {
                SuiteShort suiteShort = new SuiteShort(vars);
                return suiteShort;
            }).ToList();
        }

        public List<VariableSuiteSuiteShort> GetSuitesLong(int p_iSelectionID)
        {
            // Inner-joins suites to the selection's chosen suites, drops deleted suites and sorts
            // by long name. Because of that filter, bDeleted is always mapped as 0 here.
            var suitesList = (from suites in MP5DB.tblSuites
                join selSui in MP5DB.tblSelectedSuites on suites.lSuiteID equals selSui.lSuiteID
                where selSui.lSelectionID == p_iSelectionID && suites.bDeleted == false
                orderby suites.sLongName
                select new VariableSuiteSuiteShort
                {
                    lSuiteID = suites.lSuiteID,
                    sLongName = suites.sLongName,
                    bDeleted = suites.bDeleted ? 1 : 0,
                    dtUpdate = suites.dtUpdate,
                    lStatusID = suites.lStatusID,
                    sComment = suites.sComment,
                    sShortName = suites.sShortName,
                    sUDF1 = suites.sUDF1,
                    sUDF2 = suites.sUDF2,
                    sUDF3 = suites.sUDF3,
                    sUDF4 = suites.sUDF4,
                    sUDF5 = suites.sUDF5
                }).ToList();
            return suitesList;
        }

        public List<DataSourceShort> GetDataSources(int selectionId)
        {
            // Passes null as the second procedure argument and wraps each returned row in
            // DataSourceShort.
            return MP5DB.DataSourceListSelected(selectionId, null).Select(dataSource =>
            {
                DataSourceShort dsShort = new DataSourceShort(dataSource);
                return dsShort;
            }).ToList();
        }

        public List<VariableEntry> GetVariablesForManualDataEntry(UserPrincipalities userPrincipalities, int selectionId, int samplePointId, bool showAllVariables, DateTime sampleDate)
        {
            // The procedure receives the UI culture name, for example "en-GB", together with the
            // user's ID, role name for this database, group IDs and desktop user ID. FromDb's
            // separators come from CurrentCulture instead, and the two cultures can differ.
            return MP5DB.GetSelectionVariableListBySamplePointAndDate(
                selectionId,
                System.Threading.Thread.CurrentThread.CurrentUICulture.Name,
                samplePointId,
                sampleDate,
                showAllVariables,
                userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(MP5DB.DatabaseId).RoleName,
                userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId()
            ).Select(FromDb).ToList();
        }

        public LegacySelectionSummary GetSummaryData(int selectionId)
        {
            // Only the first summary row is used, and First throws InvalidOperationException when
            // the procedure returns none. The mapping renames procedure columns, for example
            // iTotalBreaches becomes ThresholdBreachCount.
            return MP5DB.sproc_WEB_Selection_Summary_Fast(selectionId).Select(s => new LegacySelectionSummary
            {
                SelectionStart = s.dtSelectionFrom,
                SelectionEnd = s.dtSelectionTo,
                FirstDataPointFull = s.dtFirstDataPoint,
                LastDataPointFull = s.dtLastDataPoint,
                TotalDataPoints = s.iTotalDPs,
                ThresholdBreachCount = s.iTotalBreaches,
                SamplePointsWithData = s.iSamplePointsData,
                VariablesWithData = s.iVariablesWithData,
                lDateQueryType = s.lDateTypeOption,
                UpdateUserId = s.lUpdateUserId,
                UpdatedDate = s.dtUpdate,
                UpdateUsername = s.sUpdateUsername
            }).First();
        }
    }
}
