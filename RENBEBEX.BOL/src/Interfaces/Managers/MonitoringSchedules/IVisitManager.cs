/*
 * Declares async field-visit operations: current visits and pending schedules for a username, and
 * checkout details for a visit. It also covers cancelling by checkout id with a bool result,
 * loading or creating a visit for a schedule and date, and saving string file data against a
 * sample id.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules
{
    public interface IVisitManager
    {
        Task<IEnumerable<CurrentVisit>> GetCurrentVisitsAsync(string username);

        Task<IEnumerable<CheckedOutVisitInfo>> GetCheckedOutVisitInfoAsync(int visitId);

        Task<bool> CancelVisitAsync(int checkoutId);

        Task<Visit> GetVisitByIdAsync(int visitId);

        Task<Visit> CreateAndLoadAsync(int monitoringScheduleId, System.DateTime visitDate);

        Task<IEnumerable<KeyValuePair<int, string>>> GetPendingMonitoringSchedulesAsync(string username);

        Task<IEnumerable<CurrentVisit>> GetVisitListAsync(int monitoringScheduleId, string username);

        Task SaveVisitFileAsync(string fileName, string fileData, int sampleId, string username);
    }
}
