/*
 * Central store for visit records. It creates them either from a VisitRecord or from a schedule
 * and a date, and reads them singly or by date range, schedule or selection. It also returns
 * pending, historic, predicted and deleted lists. Records change through update, delete, restore,
 * planned-date moves, progress and sample-date updates. Most calls take a UserPrincipalities for
 * the acting user, but reads keyed only by id do not.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordRepository
    {
        Task<int> AddAsync(VisitRecord visitRecord, UserPrincipalities userPrincipalities);
        Task DeleteAsync(int visitRecordId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Builds a visit from a schedule id and a date rather than from a populated VisitRecord.
        /// Like AddAsync, it returns an int.
        /// </summary>
        Task<int> CreateVisitOnAsync(UserPrincipalities userPrincipalities, int monitoringScheduleId, DateTime visitDate);
        /// <summary>
        /// Takes a schedule and a start date but no UserPrincipalities, unlike DeleteAsync.
        /// </summary>
        Task DeleteFutureVisitsAsync(int monitoringScheduleId, DateTime fromDate);
        Task<bool> ExistsForMonitoringScheduleAsync(int monitoringScheduleId);
        Task<IEnumerable<Visit>> GetAllAsync(DateTime fromDate, DateTime toDate, UserPrincipalities userPrincipalities);
        Task<IEnumerable<FilteredVisitRecord>> GetAllAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime startDate, DateTime endDate, UserPrincipalities userPrincipalities);
        /// <summary>
        /// The two overloads differ only by sourceId. GetDeletedAsync takes the same parameters as
        /// this longer overload.
        /// </summary>
        Task<IEnumerable<FilteredVisitRecord>> GetAllAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime startDate, DateTime endDate, int sourceId, UserPrincipalities userPrincipalities);
        Task<IEnumerable<Visit>> GetAllMonitoringScheduleVisitsBySelectionIdAsync(int selectionId, DateTime fromDate, DateTime toDate, UserPrincipalities userPrincipalities);
        Task<VisitRecord> GetAsync(int visitRecordId);
        Task<IEnumerable<CurrentVisit>> GetPendingAsync(UserPrincipalities userPrincipalities, int folderId);
        /// <summary>
        /// Returns a plain int rather than a nullable, so the signature does not express the result
        /// when no record matches.
        /// </summary>
        Task<int> GetExistingVisitRecordIdAsync(int monitoringScheduleId, DateTime plannedDate);
        Task<VisitRecordMonitoringWindow> GetMonitoringWindowAsync(int visitRecordId);
        Task<IEnumerable<PredictedVisitRecord>> GetPredictedAsync(int monitoringScheduleId, DateTime fromDate, DateTime toDate);
        /// <summary>
        /// Takes the same inputs as GetPredictedAsync plus an int mode.
        /// </summary>
        Task<IEnumerable<PredictedVisitRecord>> GetPredictedByModeAsync(int monitoringScheduleId, DateTime fromDate, DateTime toDate, int mode);
        /// <summary>
        /// The longer overload adds culture, language, and decimal and thousand separator strings.
        /// The short overload below takes only the visit id.
        /// </summary>
        Task<Visit> GetVisitDetailsAsync(int visitId, string culture, string lang, string decimalValue, string thousand);
        Task<Visit> GetVisitDetailsAsync(int visitId);
        Task<IEnumerable<CurrentVisit>> GetHistoricAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Takes both the old and the new date for the schedule's planned visit, so the visit being
        /// moved is named by its current date.
        /// </summary>
        Task MovePlannedDateAsync(UserPrincipalities userPrincipalities, int monitoringScheduleId, DateTime newDate, DateTime oldDate);
        Task<int> UpdateAsync(VisitRecord visitRecord, UserPrincipalities userPrincipalities);
        Task PopulateDataVisitRecordAsync(int visitRecordId);
        /// <summary>
        /// The percentage is a double, and this signature fixes no range for it.
        /// </summary>
        Task UpdatePercentageCompleteAsync(UserPrincipalities userPrincipalities, int visitRecordId, double percentageToComplete);
        Task<IEnumerable<FilteredVisitRecord>> GetDeletedAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime startDate, DateTime endDate, int sourceId, UserPrincipalities userPrincipalities);
        Task RestoreAsync(int visitRecordId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Resends a single alert type for a visit and passes no UserPrincipalities.
        /// </summary>
        Task ResendAlertAsync(int visitRecordId, AlertType alertType);
        Task UpdateSampleTakenDateAsync(int visitRecordId, int samplePointId, DateTime sampleTakenDate);
    }
}
