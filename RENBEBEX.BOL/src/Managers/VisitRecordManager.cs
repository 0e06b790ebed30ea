using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading;
using RENBEBEX.BOL.ClientData.MonitoringSchedules;
using RENBEBEX.BOL.ClientData.Variables;

namespace RENBEBEX.BOL.Managers
{
    /// <summary>
    /// Wraps the visit record stored procedures for one database; every call runs against the
    /// context chosen in the constructor.
    /// </summary>
    public sealed class VisitRecordManager : IVisitRecordManager
    {
        private readonly MPCurrentDB _mp5Db;
 
        /// <summary>
        /// Uses the database currently selected in settings, so the target can change between
        /// instances created at different times.
        /// </summary>
        public VisitRecordManager()
        {
            ISettings settings = new Settings();
            _mp5Db = DalManager.MP5DAL(settings.CurrentDatabaseID);
        }
 
        public VisitRecordManager(int databaseId)
        {
            _mp5Db = DalManager.MP5DAL(databaseId);
        }

        /// <summary>
        /// Get a list of current visits depending if the user have permission for their month or daily check visits
        /// </summary>
        /// <param name="bDailyCheck">false for monthly, true for daily</param>
        /// <param name="mp5UserId">mp5 user id </param>
        /// <returns>list of current visual record depending on the user permission</returns>
        public List<VisitRecordListing> GetCurrentVisitsList(bool bDailyCheck, int mp5UserId)
        {
            // The UI culture name is passed so the procedure can return names in the user's
            // language.
            string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            var visits = _mp5Db.usp_VisitRecord_ListCurrentVisits(bDailyCheck, culture, mp5UserId)
                .Select(vr =>
                    new VisitRecordListing(
                        sName: Convert.ToString(vr.sName),
                        lVisitRecordID: Convert.ToInt64(vr.lVisitRecordID),
                        dtPlanned: Convert.ToDateTime(vr.dtPlanned),
                        dPercentageComplete: Convert.ToDouble(vr.dPercentageComplete),
                        checkedOut: Convert.ToBoolean(vr.Checkedout),
                        sourceID: Convert.ToInt64(vr.SourceID)

                ));
            // ToList forces the procedure to run now, before the context can be disposed or
            // reused.
            return visits.ToList();
        }
        /// <summary>
        /// Get list of Visit record details from sp  that populat two grids in the mobile environmenent
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule id to use</param>
        /// <param name="isDailyCheck">False for monthly, true for daily monitoring schedules that consist of visits</param>
        /// <param name="mp5UserId">Entering user Id</param>
        /// <returns>list of visit records objects</returns>
        public List<VisitRecordListing> GetVisitRecordList(int monitoringScheduleId, bool isDailyCheck, int mp5UserId)
        {
            string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            var visits = _mp5Db.usp_VisitRecord_ListOutstandingVisitsByMonitoringSchedule_LimitedColumns(monitoringScheduleId, isDailyCheck, culture, mp5UserId)
                .Select(vr =>
                    new VisitRecordListing(
                        sName: Convert.ToString(vr.sName),
                        lVisitRecordID: Convert.ToInt64(vr.lVisitRecordID),
                        dtPlanned: Convert.ToDateTime(vr.dtPlanned),
                        dPercentageComplete: Convert.ToDouble(vr.dPercentageComplete),
                        checkedOut: Convert.ToBoolean(vr.Checkedout),
                        sourceID: Convert.ToInt64(vr.SourceID)

                ));
            return visits.ToList();
        }
        /// <summary>
        /// This method get a list of monitoring schedules depending if the user have permissino for month, daily and all visits
        /// </summary>
        /// <param name="isDailyCheck">false for monthly, true for daily</param>
        /// <param name="mp5UserId">mp5 user id </param>
        /// <returns>List of monitoring schedules</returns>
        public List<MonitoringScheduleListing> GetPendingMonitoringSchedules(bool isDailyCheck, int mp5UserId)
        {
            string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            var ms = _mp5Db.usp_VisitRecord_ListOutstandingMonitoringSchedules(isDailyCheck, culture, mp5UserId)
                .Select(sm =>
                    new MonitoringScheduleListing(
                        sName: Convert.ToString(sm.sName),
                        lMonitoringScheduleID: Convert.ToInt64(sm.lMonitoringScheduleID)
                    ));
            return ms.ToList();
        }
       
        /// <summary>
        /// This function get variable options from visit record id then create a list of variable options, variable options will display  across grid view to allow user 
        /// to provide values
        /// </summary>
        /// <param name="visitRecordId">visit record id the user selected earlier</param>
        public List<VariableOption> GetVariableOptions(int visitRecordId, int mp5UserId, int sourceId)
        {
            // Culture goes last here, unlike the other procedures, so argument order must follow
            // this procedure's signature.
            string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            var options = _mp5Db.usp_VisitRecord_ListVariableOptions(visitRecordId, mp5UserId, sourceId, culture)
                .Select(vr => new VariableOption()
                {
                    lVariableID = vr.lVariableID,
                    sDisplayValue = vr.DisplayName,
                    sOptionValue = vr.sOptionText
                });
            return options.ToList();
        }

        /// <summary>
        /// Both arguments may be null and are passed through unchanged; the procedure decides what
        /// null means.
        /// </summary>
        public List<VariableValidation> GetVisitVariableValidation(int? visitRecordId, DateTime? dtDate) 
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;           
            // Each result row is handed whole to the VariableValidation constructor, so column
            // changes in the procedure affect that class.
            var validations = _mp5Db.usp_VisitRecord_Variables_Validation(visitRecordId, culture, dtDate).Select(vr => new VariableValidation(vr));

            return validations.ToList();
        }
        /// <summary>
        /// Update visit sample id
        /// </summary>
        /// <param name="visitRecordId"></param>
        /// <param name="samplePointId"></param>
        /// <param name="sampleStatusId"></param>
        /// <param name="comment"></param>
        /// <param name="sampleTypeId"></param>
        /// <param name="psSampleRef"></param>
        public void UpdateSampleStatus(int visitRecordId, int samplePointId, int sampleStatusId, string comment
            , int? sampleTypeId, string psSampleRef)
        {
            // All six values go straight to the procedure; a null sampleTypeId or psSampleRef is
            // passed through, not replaced.
            _mp5Db.usp_VisitRecord_UpdateSampleStatus(visitRecordId, samplePointId, sampleStatusId, comment, sampleTypeId, psSampleRef);
        }
        /// <summary>
        /// Get a visit record detail from the visit record id and fill in as list
        /// </summary>
        /// <param name="visitRecordId">visit record id used to  build visit record model</param>
        public VisitRecordDetails GetVisitRecordDetails(int visitRecordId, string psCulture = null, string psLang = null, string psDecimal = null, string psThousand = null)
        {
             // Each formatting argument left null falls back to the current thread's cultures, so
             // a caller can override just one, for example only the decimal separator.
             if (psCulture == null)
             {
                psCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
             }

            if (psLang == null)
            {
                // This takes the display name of CurrentCulture, not a culture code, and
                // CurrentCulture may differ from the UI culture used above.
                psLang = System.Globalization.CultureInfo.CurrentCulture.DisplayName;
            }

            if ( psDecimal == null)
            {
                psDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }

            if ( psThousand == null)
            {
                psThousand = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            }
            var visit = _mp5Db.usp_VisitRecord_Details(visitRecordId, psCulture, psLang, psDecimal, psThousand)
                .Select(row => row)
                .First();

            var visitRecord = new VisitRecordDetails()
            {
                bExpectedAllSampleTypes = visit.bExpectAllSampleTypes,
                bSampleReference = visit.bSampleReference,
                Comment = Convert.ToString(visit.sComment)
            };
            // If reading the percentage throws, it is recorded as 0, so a complete-looking 0 may
            // hide a read failure.
            try
            {
                visitRecord.dPercentageComplete = visit.dPercentageComplete;
            }
            catch (Exception)
            {
                visitRecord.dPercentageComplete = (double?)0;
            }
            visitRecord.dtNextDate = visit.dtNextDate;
            visitRecord.dtPlanned = visit.dtPlanned;
            visitRecord.dtMinDate = visit.dtMinDate;
            visitRecord.dtMaxDate = visit.dtMaxDate;
            // Nullable values are kept null rather than defaulting to 0, so callers can tell a
            // missing value from zero.
            visitRecord.lAutomaticSampleRefs = visit.lAutomaticSampleRefs == null
                ? (long?)null
                : (long)(visit.lAutomaticSampleRefs);
            visitRecord.MonitoringScheduleID = visit.lMonitoringScheduleID == null
                ? (long?)null
                : (long)(visit.lMonitoringScheduleID);
            visitRecord.ScheduleName = Convert.ToString(visit.ScheduleName);
            visitRecord.VisitName = Convert.ToString(visit.VisitName);
            visitRecord.sCulture = Convert.ToString(visit.sInputCulture);
            visitRecord.sLang = Convert.ToString(visit.sInputLang);
            visitRecord.sDecimal = Convert.ToString(visit.sInputDecimal);
            // The thousand separator is read from sThousand, while the other three input settings
            // come from sInput columns.
            visitRecord.sThousand = Convert.ToString(visit.sThousand);
            // A null flag is treated as false, so commas are not read as decimal separators unless
            // the flag is set.
            visitRecord.bTreatCommasAsDecimals = visit.bTreatCommasAsDecimals ?? false;

            return visitRecord;

        }

        /// <summary>
        /// Static and bypasses the Entity Framework context: it opens its own connection from the
        /// current settings, so it always targets the current database even when the instance was
        /// built for another id.
        /// </summary>
        public static DataSet GetVisitRecord(int visitRecordId, int sourceId, int mp5UserId, string culture = null)
        {
            Settings iSettings = new Settings();
            if (culture == null)
            {
                culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            }
            SqlConnection sqlConn = new SqlConnection(iSettings.CurrentConnectionString);
            var cmd = new SqlCommand("usp_VisitRecord_ExportOfflineEntryV3", sqlConn);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter("plVisitRecordID", visitRecordId));
            cmd.Parameters.Add(new SqlParameter("plMP5UserID", mp5UserId));
            cmd.Parameters.Add(new SqlParameter("plSourceID", sourceId));
            cmd.Parameters.Add(new SqlParameter("sCulture", culture));
            var adapter = new SqlDataAdapter(cmd);
            var result = new DataSet();
            // Fill opens and closes the connection itself; the DataSet holds one table per result
            // set returned by the export procedure.
            adapter.Fill(result);
            return result;
        }

    }
}
