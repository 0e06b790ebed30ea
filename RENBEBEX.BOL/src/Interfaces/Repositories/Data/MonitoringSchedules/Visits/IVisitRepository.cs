/*
 * Declares the data contract for monitoring schedule visits. Reads cover visit details, data,
 * thresholds, validations, sources, sites and linked objects, and listings cover current, pending
 * and paged visits. Writes cover checking visits out and in, sample status, sample points, files
 * and sample types. Most members return Tasks, but UpdatePercentageComplete and UpdateSampleStatus
 * are synchronous and return nothing. CreateVisitOn and UpdateVisitWithSampleTypes return Tasks
 * without the Async suffix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules.Visits
{
	public interface IVisitRepository
	{
		void UpdatePercentageComplete(int visitRecordId, double percentageComplete);

		Task<IEnumerable<KeyValuePair<int, string>>> GetSourcesForFieldAsync(int visitId);

		Task<IEnumerable<KeyValuePair<int, string>>> GetSourcesAsync(int visitId);

		/// <summary>
		/// Both the visit record id and the date are nullable, so a caller may pass either one or
		/// neither.
		/// </summary>
		Task<IEnumerable<VariableValidation>> GetVisitVariableValidationAsync(int? visitRecordId, DateTime? dtDate, string culture);

		/// <summary>
		/// This overload also takes culture, language and decimal and thousand separator strings;
		/// the one below takes only the visit id.
		/// </summary>
		Task<Visit> GetVisitDetailsAsync(int visitId, string culture, string lang, string decimalValue, string thousand);

		Task<Visit> GetVisitDetailsAsync(int visitId);

		Task<IEnumerable<Int32>> GetSiteIdsAsync(int visitId);

		/// <summary>
		/// Returns an untyped DataTable rather than domain objects, so callers read its columns by
		/// name.
		/// </summary>
		Task<DataTable> GetVisitDataAsync(int visitId, int userId, int sourceId, string culture);

		Task<IEnumerable<VisitThreshold>> GetVisitThresholdsAsync(int visitId, DateTime visitDate, int sourceId, string culture);

		/// <summary>
		/// Returns an int, and CheckInVisitAsync takes an int checkoutId.
		/// </summary>
		Task<int> CheckoutVisitAsync(int visitRecordId, int userId, string deviceName);

		Task<IEnumerable<CurrentVisit>> GetCurrentVisitsAsync(string culture, int mp5UserId);

		Task<IEnumerable<LinkedObject>> GetVisitLinkedObjectsAsync(int visitId, string culture);

		Task<IEnumerable<CheckedOutVisitInfo>> GetCheckedOutVisitInfoAsync(int visitRecordId);

		void UpdateSampleStatus(int visitRecordId, int samplePointId, int sampleStatusId, string comment, int? sampleTypeId, string psSampleRef);

		/// <summary>
		/// Paging is given by page and size, together with a date range and a source.
		/// </summary>
		Task<PagedResult<VisitListItem>> GetPaginatedVisitsAsync(int monitoringScheduleId, int page, int size, DateTime startDate, DateTime endDate, int sourceId);

		/// <summary>
		/// isCancelled is passed on every check-in, with no default.
		/// </summary>
		Task<bool> CheckInVisitAsync(int checkoutId, bool isCancelled);

		Task<bool> PopulateVisitRecordDataAsync(int id);

		Task<IEnumerable<Visit>> GetAllMonitoringScheduleVisitsBySelectionIdAsync(int selectionId, DateTime fromDate, DateTime toDate);

		Task<IEnumerable<Visit>> GetAllAsync(DateTime fromDate, DateTime toDate);
		
		Task<IEnumerable<KeyValuePair<int, string>>> GetPendingMonitoringSchedulesAsync(string culture, int userId);

		Task<IEnumerable<CurrentVisit>> GetVisitListAsync(int monitoringScheduleId, string culture, int userId);

		Task SaveVisitFileAsync(string fileName, byte[] fileData, int sampleId, int userId);
		Task<int> CreateVisitOn(int monitoringScheduleId, DateTime visitDate);
		/// <summary>
		/// plannedDate, contactId and assignedDate are nullable, while sampleTypeId and order must
		/// always be supplied.
		/// </summary>
		Task SaveVisitSamplePointAsync(int id, int samplePointId, int sampleStatus, int sampleTaken, string comment, string sampleReference, DateTime? plannedDate, int? contactId, DateTime? assignedDate, string containerCode, int sampleTypeId, int order);
		Task UpdateVisitQaQcAsync(int visitId, int sampleTypeId);
		Task UpdateVisitWithSampleTypes(int id, int sampleTypeId);
	}
}
