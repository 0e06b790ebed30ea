/*
 * Describes one user-defined field: a required Name, its CustomUserDefinedFieldType and Order, its
 * choices as id and text pairs, and the ids of the groups it belongs to.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;

public class CustomUserDefinedFieldResponse
{
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// The required keyword also binds derived types such as UserDefinedFieldWithValuesResponse,
    /// whose initializers must set Name too.
    /// </summary>
    public required string Name
    {
        get;
        set;
    }

    public CustomUserDefinedFieldType Type
    {
        get;
        set;
    }

    public int Order
    {
        get;
        set;
    }

    /// <summary>
    /// Both collections are get-only and start empty through [], so they are filled in place.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> Choices { get; } = [];
    public ICollection<int> Groups { get; } = [];
}
