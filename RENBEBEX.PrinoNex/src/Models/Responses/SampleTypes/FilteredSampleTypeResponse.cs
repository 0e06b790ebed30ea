/*
 * Gives a sample type's id, name, description and SpecialRuleId as a list entry; unlike
 * SampleTypeResponse, SpecialRuleId is not nullable and there are no aliases or inherited entity
 * members.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.PrinoNex.Models.Responses.SampleTypes;

public class FilteredSampleTypeResponse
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

    public int SpecialRuleId
    {
        get;
        set;
    }
}
