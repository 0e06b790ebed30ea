/*
 * Describes a variable suite by its names, comment, status and sample type, with the ids of its
 * member variables and its user-defined values, plus StandardEntityResponse members.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Variables;

public class VariableSuiteResponse : StandardEntityResponse
{
    public int Id
    {
        get;
        set;
    }

    public string LongName
    {
        get;
        set;
    }

    public string ShortName
    {
        get;
        set;
    }

    public string Comment
    {
        get;
        set;
    }

    /// <summary>
    /// Gets and sets the status of this variable suite
    /// </summary>
    public StatusState Status
    {
        get;
        set;
    }

    /// <summary>
    /// Not nullable, so a suite without a sample type reports 0.
    /// </summary>
    public int SampleTypeId
    {
        get;
        set;
    }

    /// <summary>
    /// Both collections are get-only and start empty; UserDefinedValues, as an IEnumerable, exposes
    /// no Add.
    /// </summary>
    public ICollection<int> VariableIds { get; } = [];
    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
}
