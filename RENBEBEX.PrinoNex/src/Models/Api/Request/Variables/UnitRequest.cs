/*
 * Carries a unit's id and name together with its alias list.
 */
using RENBEBEX.PrinoNex.Models.Api.Request.Aliases;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Variables;

public class UnitRequest
{
    public int Id { get; set; }
    public string Name { get; set; }
    public IEnumerable<AliasRequest> Aliases { get; set; }
}
