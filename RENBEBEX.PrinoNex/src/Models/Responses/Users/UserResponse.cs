/*
 * Describes one user account: identity, account dates, lockout, approval and online state, names,
 * site, role, package and features, plus group and database ids. LastPasswordChangedDate and
 * CreationDate are non-nullable, so unset they read as DateTime.MinValue, while the other dates
 * are nullable.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Models.Responses.Users;

public class UserResponse
{
    public Guid UserId
    {
        get;
        set;
    }

    public DateTime LastPasswordChangedDate
    {
        get;
        set;
    }

    public DateTime? LastActivityDate
    {
        get;
        set;
    }

    public DateTime? LastLoginDate
    {
        get;
        set;
    }

    public DateTime CreationDate
    {
        get;
        set;
    }

    public DateTime? LastLockoutDate
    {
        get;
        set;
    }

    public bool IsLockedOut
    {
        get;
        set;
    }

    public bool IsApproved
    {
        get;
        set;
    }

    public string Comment
    {
        get;
        set;
    }

    public bool IsOnline
    {
        get;
        set;
    }

    public string UserName
    {
        get;
        set;
    }

    public string Email
    {
        get;
        set;
    }

    public string Site
    {
        get;
        set;
    }

    public string FirstName
    {
        get;
        set;
    }

    public string LastName
    {
        get;
        set;
    }

    public bool IsLastAdmin
    {
        get;
        set;
    }

    public bool IsCurrentUser
    {
        get;
        set;
    }

    public Guid RoleId
    {
        get;
        set;
    }

    /// <summary>
    /// A plain int, unlike the StatusState enum used by other responses.
    /// </summary>
    public int Status
    {
        get;
        set;
    }

    public PackageCode Package
    {
        get;
        set;
    }

    /// <summary>
    /// The three collections are get-only and start empty, so code that builds the response adds to
    /// them rather than assigning them.
    /// </summary>
    public ICollection<int> UserGroupIds { get; } = new List<int>();

    public ICollection<FeatureCode> Features { get; } = new List<FeatureCode>();

    public ICollection<int> DatabaseIds { get; } = new List<int>();
}
