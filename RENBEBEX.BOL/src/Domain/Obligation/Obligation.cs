/*
 * Holds one obligation with its links, groups and a single nested ObligationCondition, as plain
 * settable properties with no logic. Links and Groups are ICollection, so holders can add to them.
 * Condition is one object rather than a list, so an obligation here carries at most one condition.
 */
using System;
using System.Collections;
using RENBEBEX.BOL.Enums;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Contacts;

namespace RENBEBEX.BOL.Domain.Obligation
{
    public class Obligation
    {
        #region Properties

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
        public ICollection<Document> Links { get; set; }
        public ICollection<ObligationGroup> Groups { get; set; }
        public bool Deleted { get; set; }
        public int StatusId { get; set; }
        public int LastUserUpdatedId { get; set; }
        /// <summary>
        /// User defined field groups reference
        /// </summary>
        public int? UdfGroupId { get; set; }
        public ObligationComplianceStatus ComplianceStatus { get; set; }
        /// <summary>
        /// Condition may stay null, since nothing here creates it.
        /// </summary>
        public ObligationCondition Condition { get; set; }

        #endregion
    }
}
