/*
 * Carries a sample template on a visit: its id and name, its source, and the variables to record.
 */
using RENBEBEX.PrinoNex.Domain.Enums.Variables;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules
{
    public class VisitSampleTemplateRequest
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int SourceId { get; set; }

        public string SourceName { get; set; }

        /// <summary>
        /// Variables has no initializer, so it is null unless supplied.
        /// </summary>
        public ICollection<VisitVariableRequest> Variables { get; set; }
    }
}
