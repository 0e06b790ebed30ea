/*
 * Flat record describing one visit as a laboratory job: visit and schedule ids, name, optional
 * actual date, site, project number, sample matrix, and fast-track, hazardous and future flags.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class LaboratoryJob
    {
        public int VisitRecordId { get; set; }

        public int MonitoringScheduleId { get; set; }

        public string Name { get; set; }

        public DateTime? ActualDate { get; set; }

        public string SiteName { get; set; }

        public string ProjectNumber { get; set; }

        public bool IsFastTrack { get; set; }

        public bool IsHazardous { get; set; }

        public string SampleMatrix { get; set; }

        public bool IsFuture { get; set; }
    }
}
