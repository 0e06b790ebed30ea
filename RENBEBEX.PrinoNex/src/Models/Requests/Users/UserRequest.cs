/*
 * Carries a full user record: general details, role, package, object access and the assigned
 * groups, features and databases. UserId is nullable, so a request without an id can be told apart
 * from one that gives an id. The three collections are get-only and start empty, so they are never
 * null and are filled by adding items.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Models.Requests.Security;

namespace RENBEBEX.PrinoNex.Models.Requests.Users
{
    public class UserRequest
    {
        public Guid? UserId { get; set; }

        public string Comment { get; set; }

        public string UserName { get; set; }

        public string Email { get; set; }

        public string Site { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
        
        public string Password { get; set; }

        public string PasswordConfirmation { get; set; }

        public Guid RoleId { get; set; }

        public PackageCode Package { get; set; }

        public ObjectAccessRequest ObjectAccess { get; set; }

        public ICollection<int> UserGroupIds { get; } = new List<int>();

        public ICollection<FeatureCode> Features { get; } = new List<FeatureCode>();

        public ICollection<int> DatabaseIds { get; } = new List<int>();
    }
}
