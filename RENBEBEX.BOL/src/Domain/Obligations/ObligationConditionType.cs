/*
 * Lookup entry for a condition type: id, name, optional deleted flag, status, and optional update
 * user and business area ids.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class ObligationConditionType
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool? Deleted { get; set; }

        public StatusState Status { get; set; }

        public int? UpdateUserId { get; set; }

        public int? BusinessAreaId { get; set; }
    }
}
