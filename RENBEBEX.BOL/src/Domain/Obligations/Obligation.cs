/*
 * Holds one obligation: name and reference, issue date and optional review date, type and issuing
 * body, deletion and status fields, update audit fields, linked documents and groups, a compliance
 * status and one condition. The type and the issuing body are each stored as both an id and a
 * name, and nothing here keeps the two in step.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Obligations;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class Obligation
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public DateTime IssueDate { get; set; }
        public DateTime? ReviewDate { get; set; }

        public string Reference { get; set; }

        public int TypeId { get; set; }

        public string TypeName { get; set; }

        public int IssuingBodyId { get; set; }

        public string IssuingBodyName { get; set; }

        public string Comment { get; set; }

        public bool Deleted { get; set; }

        public int StatusId { get; set; }

        public DateTime Update { get; set; }

        public int UpdateUserId { get; set; }

        public string UpdateUsername { get; set; }

        public int? UdfGroupId { get; set; }

        /// <summary>
        /// Documents and Groups are get-only and start empty, while Condition below is a single
        /// settable reference that starts null.
        /// </summary>
        public ICollection<Document> Documents { get; } = [];
        public ICollection<ObligationGroup> Groups { get; } = [];
        public ObligationComplianceStatus ComplianceStatus { get; set; }
        public ObligationCondition Condition { get; set; }
    }
}
