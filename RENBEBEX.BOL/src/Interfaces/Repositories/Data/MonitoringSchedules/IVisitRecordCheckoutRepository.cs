using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    /// <summary>
    /// Check-out and check-in of visit records against a user and a device.
    /// </summary>
    public interface IVisitRecordCheckoutRepository
    {
        /// <summary>
        /// Takes the checkout id returned by CheckoutVisitAsync, not the visit record id.
        /// </summary>
        Task<bool> CheckInVisitAsync(int checkoutId, bool isCancelled);
        /// <summary>
        /// The returned id is what CheckInVisitAsync and raw upload updates expect.
        /// </summary>
        Task<int> CheckoutVisitAsync(int visitRecordId, int userId, string deviceName);
        Task<IEnumerable<CheckedOutVisitInfo>> GetCheckedOutVisitInfoAsync(int visitRecordId);
        /// <summary>
        /// The visit record of the checkout with this id; null when there is no such checkout.
        /// </summary>
        Task<int?> GetVisitRecordIdAsync(int checkoutId);
    }
}
