/*
 * Describes a sample template offered on a visit: its id and name, a data source id and name, and
 * its containers and variables.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.SampleTemplates;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class VisitSampleTemplate
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int DataSourceId { get; set; }

        public string DataSourceName { get; set; }

        /// <summary>
        /// Containers is get-only and starts empty, while Variables is settable and starts null, so
        /// check it before enumerating.
        /// </summary>
        public ICollection<SampleTemplateContainer> Containers { get; } = new List<SampleTemplateContainer>();

        public ICollection<VisitVariable> Variables { get; set; }
    }
}
