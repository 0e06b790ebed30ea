/*
 * Holds a header name with its object id, deleted flag and an optional alias id.
 */
namespace RENBEBEX.BOL.Domain.Aliases;

public class ResolvedHeader
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public bool IsDeleted { get; set; }

    public int? AliasId { get; set; }
}
