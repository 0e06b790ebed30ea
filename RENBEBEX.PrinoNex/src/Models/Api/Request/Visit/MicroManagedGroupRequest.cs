using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    /// <summary>
    /// One micro-managed group of sample point data inside a visit. Date is nullable, so a group
    /// can have no date.
    /// </summary>
    public class MicroManagedGroupRequest
    {
        /// <summary>
        /// Gets the visit data.
        /// </summary>
        public IEnumerable<VisitSamplePointRequest> VisitData { get; set; }
        /// <summary>
        /// Gets the assigned.
        /// </summary>
        public bool Assigned { get; set; }
        /// <summary>
        /// Gets the Date.
        /// </summary>
        public DateTime? Date { get; set; }
    }
}
