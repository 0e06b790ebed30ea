/*
 * One obligation: name, reference, type and issuing body ids, a non-nullable issue date and an
 * optional review date, link ids, group ids, a comment, and an optional user-defined field group
 * id.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Obligation
{
    public class ObligationRequest
    {
        public int ObligationId { get; set; }
        public string Name { get; set; }
        public string Reference { get; set; }
        public int TypeId { get; set; }
        public int IssuingBodyId { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime? ReviewDate { get; set; }
        public IEnumerable<int> Links { get; set; }
        public ICollection<int> Groups { get; set; }
        public string Comment { get; set; }
        public int? UdfGroupId { get; set; }
    }
}
