/*
 * Holds an issuing authority's id, name and status, with a nullable Deleted flag and a nullable
 * updating user id, and has no logic.
 */
using RENBEBEX.BOL.Domain.Enums.System;

namespace RENBEBEX.BOL.Domain.Obligation
{
    public class ObligationIssuingAuthority
    {
        #region Properties

        public int Id { get; set; }
        public string Name { get; set; }
        public bool? Deleted { get; set; }
        public StatusState Status { get; set; }
        public int? UpdateUserId { get; set; }

        #endregion
    }
}
