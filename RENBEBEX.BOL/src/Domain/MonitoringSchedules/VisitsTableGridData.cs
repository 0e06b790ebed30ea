/*
 * Pairs a sequence of VisitListItem rows with a Last_page number.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class VisitsTableGridData
    {
        public int Last_page { get; set; }
        public IEnumerable<VisitListItem> Data { get; set; }
    }
}
