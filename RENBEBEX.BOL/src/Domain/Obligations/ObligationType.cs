/*
 * Lookup entry for an obligation type; unlike the similar lookups, its UpdateUserId is not
 * nullable.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class ObligationType
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool? Deleted { get; set; }

        public StatusState Status { get; set; }

        public int UpdateUserId { get; set; }
    }
}
