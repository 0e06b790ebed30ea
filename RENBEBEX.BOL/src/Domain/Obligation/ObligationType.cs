/*
 * Holds an obligation type's id, name and status with a nullable Deleted flag. Its UpdateUserId is
 * non-nullable and reads 0 when unset.
 */
using RENBEBEX.BOL.Domain.Enums.System;

namespace RENBEBEX.BOL.Domain.Obligation
{
    public class ObligationType
    {
        #region Properties

        public int Id { get; set; }
        public string Name { get; set; }
        public bool? Deleted { get; set; }
        public StatusState Status { get; set; }
        public int UpdateUserId { get; set; }

        #endregion
    }
}
