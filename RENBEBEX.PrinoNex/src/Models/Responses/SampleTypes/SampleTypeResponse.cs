/*
 * Describes a sample type with optional special-rule and sample-point ids and its aliases, plus
 * the members inherited from StandardEntityResponse.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SampleTypes;

public class SampleTypeResponse : StandardEntityResponse
{
    public int Id
    {
        get;
        set;
    }

    public string Name
    {
        get;
        set;
    }

    public string Description
    {
        get;
        set;
    }

    public int? SpecialRuleId
    {
        get;
        set;
    }

    public int? SamplePointId
    {
        get;
        set;
    }

    /// <summary>
    /// Get-only, and the [] collection expression creates an empty List for the ICollection target,
    /// so aliases are added in place and the property is never null.
    /// </summary>
    public ICollection<AliasResponse> Aliases { get; } = [];
}
