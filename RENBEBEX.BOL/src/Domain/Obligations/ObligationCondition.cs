/*
 * Holds one condition of an obligation: its settings, several id lists of linked threshold rules,
 * monitoring schedules, completeness checkers, scheduled tasks and action plans, and its
 * documents. Equality and hashing use Id alone, so two instances with the same Id count as one in
 * comparisons, dictionary keys and hash sets.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class ObligationCondition
    {
        public int Id { get; set; }

        public int ObligationId { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }

        public StatusState Status { get; set; }

        public int? TypeId { get; set; }

        public int? ConditionStatus { get; set; }

        public int? ResponsibleContact { get; set; }

        public int? SelectionId { get; set; }

        public int? DashboardId { get; set; }

        public ICollection<int> ThresholdRuleIds { get; } = [];

        public ICollection<int> MonitoringScheduleIds { get; } = [];

        public ICollection<int> CompletenessCheckerIds { get; } = [];

        public ICollection<int> ScheduledTaskIds { get; } = [];

        public ICollection<int> ActionPlanIds { get; } = [];

        public ICollection<Document> Documents { get; } = [];

        public int UpdateUserId { get; set; }

        public DateTime? UpdateDate { get; set; }

        public string UpdateUsername { get; set; }

        public int? UdfGroupId { get; set; }

        public bool IsSignificant { get; set; }

        public bool? IsCompliant { get; set; }

        public int? Order { get; set; }

        /// <summary>
        /// Any ObligationCondition, including a subclass, with the same Id is equal whatever its
        /// other fields hold. Two new conditions whose Id was never set both hold 0, so they
        /// compare equal and a HashSet keeps only one of them.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is not ObligationCondition castObj)
            {
                return false;
            }
            return this.Id == castObj.Id;
        }

        /// <summary>
        /// Returns Id itself, matching Equals. Changing Id while the object sits in a hash set or
        /// serves as a dictionary key leaves it in the wrong bucket, so set Id before adding it.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id;
        }
    }
}
