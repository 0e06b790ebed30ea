/*
 * Pairs a Principality value and object id with a sequence of database-level access details.
 */
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Domain.Security;

public class ObjectAccess
{
    public Principality Principality { get; set; }
    public string PrincipalityObjectId { get; set; }

    public IEnumerable<DatabaseObjectAccess> DatabaseDetails { get; set; }
}
