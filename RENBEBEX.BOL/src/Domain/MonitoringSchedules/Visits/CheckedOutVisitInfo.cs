/*
 * Records one checkout of a visit by a user: checkout, visit and user ids, checkout date, optional
 * check-in date, a Cancelled flag, a comment, a device and a username.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class CheckedOutVisitInfo
    {
        public int CheckoutId { get; set; }
        public int VisitId { get; set; }
        public int UserId { get; set; }
        public DateTime CheckoutDate { get; set; }
        /// <summary>
        /// A null CheckinDate means no check-in time is stored.
        /// </summary>
        public DateTime? CheckinDate { get; set; }
        public bool Cancelled { get; set; }
        public string Comment { get; set; }
        public string Device { get; set; }
        public string Username { get; set; }
    }
}
