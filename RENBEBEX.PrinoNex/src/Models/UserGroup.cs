/*
 * Model for editing a user group: it extends the shared UserGroup with assigned and unassigned
 * users, roles and databases, and takes its validation from UserGroupMD through MetadataType.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using BOL.ClientData.WebsiteUsersAndLogins;
using BOL.Attributes;
using RENBEBEX.DAL;

namespace RENBEBEX.PrinoNex.Models
{
    public class AssignedRole
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
    }

    public class AssignedDatabase
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// MetadataType applies UserGroupMD's attributes to the inherited Name and Description, so the
    /// base class needs no web validation attributes of its own.
    /// </summary>
    [MetadataType(typeof(UserGroupMD))]
    public class UserGroup : BOL.ClientData.WebsiteUsersAndLogins.UserGroup
    {
        public IEnumerable<AssignedUser> AssignedUsers { get; set; }
        public IEnumerable<AssignedUser> UnAssignedUsers { get; set; }
        public IEnumerable<AssignedRole> AssignedRoles { get; set; }
        public IEnumerable<AssignedRole> UnAssignedRoles { get; set; }
        public IEnumerable<AssignedDatabase> AssignedDatabases { get; set; }
        public IEnumerable<AssignedDatabase> UnAssignedDatabases { get; set; }

    }

    public class UserGroupMD
    {
        /// <summary>
        /// Name is required, with the error message taken from the NameRequired entry of the String
        /// resources.
        /// </summary>
        [Required(ErrorMessageResourceName = "NameRequired", ErrorMessageResourceType = typeof(App_GlobalResources.String))]
        public object Name { get; set; }

        /// <summary>
        /// Asks editors to show Description as multi-line text.
        /// </summary>
        [DataType(DataType.MultilineText)]
        public object Description { get; set; }
    }
}
