/*
 * Result of an existence check: flags for exists, deleted and alias, and nullable id, guid, name
 * and type of the matching object.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class ObjectExistsResponse
{
    public bool Exists { get; set; }
    public bool IsDeleted { get; set; }
    public bool IsAlias { get; set; }
    public long? ExistingObjectId { get; set; }
    public Guid? ExistingGuidId { get; set; }
    public string? ExistingObjectName { get; set; }
    public ObjectType? ExistingObjectType { get; set; }
}
