/*
 * Holds a single visit record id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class VisitRecordIdResult
    {
        public int lVisitRecordId { get; set; }
    }
}
