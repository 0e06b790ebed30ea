/*
 * Describes a group by id, required name and optional description, with id lists for its users,
 * roles and databases and separate full entity collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Entities.Roles;
using RENBEBEX.DAL.Gateway.Entities.Users;

namespace RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;

public class UserGroup
{
    public List<Guid> users = new List<Guid>();
    public List<Guid> roles = new List<Guid>();
    public List<int> databases = new List<int>();

    /// <summary>
    /// The full entity collections have no initializer and stay null until assigned, while the id
    /// lists above start empty.
    /// </summary>
    public IEnumerable<tblDatabase> fullDatabases;
    public ICollection<AspNetRole> fullRoles;
    public IEnumerable<AspNetUser> fullUsers;

    public virtual int ID { get; set; }

    /// <summary>
    /// DataAnnotations validation rejects a null or empty Name.
    /// </summary>
    [Required()]
    public virtual string Name { get; set; }
    public virtual string? Description { get; set; }
    public Guid UniqueIdentifier { get; set; }
}
