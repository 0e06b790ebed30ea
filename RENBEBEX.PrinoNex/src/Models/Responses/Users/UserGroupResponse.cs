/*
 * Describes a user group by int Id and Guid, with its databases keyed by int and its roles and
 * users keyed by Guid, all as id and name pairs.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Users;

public class UserGroupResponse
{
    public int Id
    {
        get;
        set;
    }

    public Guid Guid
    {
        get;
        set;
    }

    /// <summary>
    /// Defaults to an empty string, not null, when the group is built without a name.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    public ICollection<KeyValuePair<int, string>> Databases { get; } = new List<KeyValuePair<int, string>>();

    public ICollection<KeyValuePair<Guid, string>> Roles { get; } = new List<KeyValuePair<Guid, string>>();

    public ICollection<KeyValuePair<Guid, string>> Users { get; } = new List<KeyValuePair<Guid, string>>();
}
