/*
 * Pairs a day count with an end date; both are non-nullable.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
  public  class VisitRecordMonitoringWindow
    {
        public int NumberOfDays { get; set; }

        public DateTime EndDate { get; set; }
    }
}
