/*
 * Holds a sample type's id, names, description and change date together with its visits.
 * FieldSampleType derives from it and adds a rule id.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Domain.SampleType
{
    public class SampleType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ReportName { get; set; }
        public DateTime DateChanged { get; set; }
        public IEnumerable<Visit> Visits { get; set; }
    }
}
