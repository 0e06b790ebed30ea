/*
 * Declares the asynchronous contract for visit records: delete and restore, lookups by record or
 * visit id, filtered and deleted listings, check-out details, monitoring windows, server report
 * lists, partial and full updates, file saving, rechecks and alert resends. Most writes take the
 * caller's UserPrincipalities. The filtered listings combine a schedule id, a
 * VisitRecordDateFilterOption, a from and to date, and a data source id.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules
{
    public interface IVisitRecordManager
    {
        Task DeleteAsync(int visitRecordId, UserPrincipalities userPrincipalities);

        Task<bool> CancelVisitAsync(int checkoutId);

		/// <summary>
		/// ExistsAsync returns an int for a schedule and a planned date. CheckAndCreateAsync takes
		/// the same pair plus the caller and also returns an int.
		/// </summary>
		Task<int> ExistsAsync(int monitoringScheduleId, DateTime plannedDate);

        Task<int> CheckAndCreateAsync(UserPrincipalities userPrincipalities, int monitoringScheduleId, DateTime plannedDate);

		Task<Visit> CreateAndLoadAsync(UserPrincipalities userPrincipalities, int monitoringScheduleId, DateTime visitDate);

        Task<VisitRecord> GetAsync(int visitRecordId);

        /// <summary>
        /// GetAllAsync and GetDeletedAsync take identical filter parameters, so one filter set can
        /// drive both the live and the deleted listing.
        /// </summary>
        Task<IEnumerable<FilteredVisitRecord>> GetAllAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime fromDate, DateTime toDate, int dataSourceId, UserPrincipalities userPrincipalities);
		
        Task<IEnumerable<CheckedOutVisitInfo>> GetCheckedOutVisitInfoAsync(int visitId);

        Task<IEnumerable<CurrentVisit>> GetPendingAsync(UserPrincipalities userPrincipalities, int folderId);

		Task<VisitRecordMonitoringWindow> GetMonitoringWindowAsync(int visitRecordId);

		/// <summary>
		/// Both server report listings take no arguments and return string-to-string pairs.
		/// </summary>
		Task<IEnumerable<KeyValuePair<string, string>>> GetServerReportsWithReportNameAsync();
		
        Task<IEnumerable<KeyValuePair<string, string>>> GetServerReportsWithDisplayNameAsync();

		Task<Visit> GetVisitByIdAsync(int visitId);

        Task<IEnumerable<CurrentVisit>> GetHistoricAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);

        Task<int> PartialUpdateAsync(UserPrincipalities userPrincipalities, PartialVisitRecord partialVisitRecord);

        /// <summary>
        /// The file content arrives as a string, together with its name, a sample id and a last
        /// modified time.
        /// </summary>
        Task SaveVisitFileAsync(string fileName, string fileData, int sampleId, DateTime lastModified, UserPrincipalities userPrincipalities);

        Task<int> UpdateAsync(VisitRecord visit, UserPrincipalities userPrincipalities);

        Task PerformRecheckAsync(UserPrincipalities userPrincipalities, int visitId);
		
		Task<IEnumerable<FilteredVisitRecord>> GetDeletedAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime fromDate, DateTime toDate, int dataSourceId, UserPrincipalities userPrincipalities);

		Task RestoreAsync(int visitRecordId, UserPrincipalities userPrincipalities);

		/// <summary>
		/// The alert kind is the AlertType from the MonitoringSchedules enums namespace, written
		/// fully qualified here.
		/// </summary>
		Task ResendAlertAsync(int visitRecordId, BOL.Domain.Enums.MonitoringSchedules.AlertType alertType);
	}
}
