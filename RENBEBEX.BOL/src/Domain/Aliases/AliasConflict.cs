/*
 * Describes an object an alias clashes with: its id, name and type, an optional alias id and the
 * IsAlias flag.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Aliases;

public class AliasConflict
{
    public int? AliasId { get; set; }

    public string ObjectName { get; set; } = string.Empty;

    public ObjectType ObjectType { get; set; }
    
    public int ObjectId { get; set; }

    public bool IsAlias { get; set; }
}
