/*
 * Describes a user with two Guid ids, name, role, email, package, active and field flags, and an
 * optional last activity time.
 */
using System;

namespace RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;

// user display object for the users page
public class User
{
    // aspnetusers:userid
    public Guid Id { get; set; }
    public string Name { get; set; }

    // asp_userdata:userid
    public Guid UserId { get; set; }
    public Nullable<DateTimeOffset> LastActivityDate { get; set; }
    public string Role { get; set; }
    public string Email { get; set; }
    public bool IsActive { get; set; }
    public string Package { get; set; }
    public bool HasField { get; set; }
}
