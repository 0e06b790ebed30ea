/*
 * Carries a unit's ID and name together with its aliases as AliasRequest items.
 */
using RENBEBEX.PrinoNex.Models.Requests.Aliases;

namespace RENBEBEX.PrinoNex.Models.Requests.Variables;

public class UnitRequest
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public IEnumerable<AliasRequest>? Aliases { get; set; }
}
