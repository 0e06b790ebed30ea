/*
 * Flat data holder for the details of one visit record: schedule and visit names, planned, next,
 * minimum and maximum dates, completion, sample-reference options, and culture and number-format
 * settings. Most values are nullable, so an unset field stays null rather than zero.
 */
using System;

namespace RENBEBEX.BOL.ClientData.MonitoringSchedules
{
    public class VisitRecordDetails
    {
        public string ScheduleName { get; set; }
        public string VisitName { get; set; }
        public long? MonitoringScheduleID { get; set; }
        public string Comment { get; set; }
        public DateTime? dtPlanned { get; set; }
        public double? dPercentageComplete { get; set; }
        public DateTime? dtNextDate { get; set; }
        public DateTime? dtMinDate { get; set; }
        public DateTime? dtMaxDate { get; set; }
        public bool? bSampleReference { get; set; }
        public long? lAutomaticSampleRefs { get; set; }
        public bool? bExpectedAllSampleTypes { get; set; }
        public string sCulture { get; set; }
        public string sLang { get; set; }
        public string sDecimal { get; set; }
        public string sThousand { get; set; }
        public bool bTreatCommasAsDecimals { get; set; }
    }
}
