/*
 * Carries one row of a visit record listing: planned, revised, actual, lab-received and completion
 * dates, status code and text, percentage complete and a cell back colour value. Every column is
 * nullable, including the record ID and TotalRows.
 */
using System;

namespace RENBEBEX.DAL.SprocResults
{
    public class usp_VisitRecord_ListByDateRange_Result
    {
        public bool? bAdhoc { get; set; }

        public int? lVisitRecordID { get; set; }

        public string sName { get; set; }

        public DateTime? dtRevisedPlannedDate { get; set; }

        public DateTime? dtPlanned { get; set; }

        public DateTime? dtActual { get; set; }

        public DateTime? dtLabReceived { get; set; }

        public DateTime? dtComplete { get; set; }

        public int? lStatus { get; set; }

        public double? dPercentageComplete { get; set; }

        public int? lCellBackColor { get; set; }

        public string sStatus { get; set; }

        public int? lMonitoringScheduleID { get; set; }

        public long? TotalRows { get; set; }
    }
}
