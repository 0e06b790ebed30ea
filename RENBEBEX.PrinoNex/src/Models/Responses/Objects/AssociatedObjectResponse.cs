/*
 * A linked object's id, name, type and description, with a flag for whether it can be accessed.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class AssociatedObjectResponse
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public ObjectType Type { get; set; }
    public string? Description { get; set; }

    public bool CanBeAccessed { get; set; }
}
