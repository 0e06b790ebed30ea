/*
 * Holds one condition of an obligation, linked back by ObligationId. Equality is defined by Id
 * alone, so two instances with the same Id count as the same condition in sets, dictionaries and
 * Contains checks, whatever their other fields hold.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.System;

namespace RENBEBEX.BOL.Domain.Obligation
{
    public class ObligationCondition
    {
        #region Properties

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
        public int LastUserUpdatedId { get; set; }
        public ICollection<Document> Links { get; set; }
        /// <summary>
        /// User defined field groups reference
        /// </summary>
        public int? UdfGroupId { get; set; }
        public bool IsSignificant { get; set; }
        public bool? IsCompliant { get; set; }

        #endregion

        #region Equals Override

        /// <summary>
        /// Checks equivalency between two objects
        /// </summary>
        /// <param name="obj">Object to evaluate</param>
        /// <returns>True if equal</returns>
        public override bool Equals(object obj)
        {
            // Any object that is not an ObligationCondition, including null, compares unequal,
            // while two conditions that both still have Id 0 compare equal.
            return obj is ObligationCondition condition && Id == condition.Id;
        }

        public override int GetHashCode()
        {
            // Returning Id keeps the hash consistent with Equals, since equal Ids give equal
            // hashes. Changing Id while an instance is a set member or dictionary key leaves it
            // filed under the old hash.
            return Id;
        }

        #endregion
    }
}
