/*
 * Summarises a user for general listings: id, names, email, comment, site and three account flags.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Responses.Users;

/// <summary>
/// The empty primary constructor keeps a parameterless constructor, and the three-argument
/// constructor below chains to it through this().
/// </summary>
public class UsersGeneralDetailsResponse()
{
    public UsersGeneralDetailsResponse(Guid id, string username, string email)
        : this()
    {
        Id = id;
        UserName = username;
        Email = email;
    }

    public Guid Id { get; set; }

    public string UserName { get; set; }

    public string Email { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Comment { get; set; }

    /// <summary>
    /// Enabled, LockedOut and IsLastAdmin have internal setters, so only code in this assembly can
    /// assign them.
    /// </summary>
    public bool Enabled { get; internal set; }

    public bool LockedOut { get; internal set; }

    public bool IsLastAdmin { get; internal set; }

    public string Site { get; set; }
}
