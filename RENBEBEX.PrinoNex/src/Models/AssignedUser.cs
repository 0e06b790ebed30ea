/*
 * A user's id and name, as listed in a user group's assigned and unassigned users.
 */
using System;

using BOL.ClientData.WebsiteUsersAndLogins;

namespace RENBEBEX.PrinoNex.Models
{
    public class AssignedUser
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
    }
}
