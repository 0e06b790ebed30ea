/*
 * Describes a unit by id and name, with its aliases, plus the members inherited from
 * StandardEntityResponse.
 */
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Variables;

public class UnitResponse : StandardEntityResponse
{
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets and sets the name
    /// </summary>
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Get-only and starts empty, so aliases are added in place and the property is never null.
    /// </summary>
    public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();
}
