/*
 * Holds an int day count and a non-nullable end date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class VisitRecordMonitoringWindowResult
    {
        public int lNumberOfDays { get; set; }
        public DateTime dtEnd { get; set; }
    }
}
