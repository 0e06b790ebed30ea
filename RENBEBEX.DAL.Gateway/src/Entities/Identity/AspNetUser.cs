/*
 * Extends the ASP.NET Core Identity user, keyed by Guid, with name, audit dates, a deactivation
 * flag and navigation collections for dashboards, email rules, home page favourites, database
 * access and user group membership. IsOnline is worked out from LastActivityDate and a shared
 * 20-minute timeout rather than stored.
 */
using RENBEBEX.DAL.Gateway.Entities;
using Microsoft.AspNetCore.Identity;
using System;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Gateway.Entities.Identity
{
    public class AspNetUser : IdentityUser<Guid>
    {
        public AspNetUser()
        {
            // CreateDate is stamped with the local time and offset when the object is built, so a
            // new user has a creation date even if the caller never sets one. The collections
            // start empty so links can be added at once.
            this.CreateDate = DateTimeOffset.Now;
            this.tblDashboards = new HashSet<tblDashboard>();
            this.tblDashboardUsers = new HashSet<tblDashboardUser>();
            this.tblEmailRules = new HashSet<tblEmailRule>();
            this.tblUserHomepageFavourites = new HashSet<tblUserHomepageFavourite>();
            this.tblUserDatabaseAccess = new HashSet<tblUserDatabaseAccess>();
            this.tblUserGroupUsers = new HashSet<tblUserGroupUser>();
        }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public Guid? UniqueLoginGUID { get; set; }
        public DateTimeOffset? LastActivityDate { get; set; }
        public DateTimeOffset? CreateDate { get; set; }
        public DateTimeOffset? LastLoginDate { get; set; }
        public DateTimeOffset? LastPasswordChangedDate { get; set; }
        public string Comment { get; set; }
        public bool IsOnline
        {
            get
            {
                // This uses lifted arithmetic: a null LastActivityDate makes the sum null and the
                // comparison false, so that user counts as offline. Example: last activity at
                // 10:00 UTC gives true until 10:20 UTC.
                return LastActivityDate + _onlineFlagTimeout >= DateTimeOffset.UtcNow;
            }
        }
        public bool Deactivated { get; set; }
        public virtual ICollection<tblDashboard> tblDashboards { get; set; }
        public virtual ICollection<tblDashboardUser> tblDashboardUsers { get; set; }
        /// <summary>
        /// Navigation Property - Email Rules FK to Contacts table
        /// </summary>
        public virtual ICollection<tblEmailRule> tblEmailRules { get; set; }
        public virtual ICollection<tblUserHomepageFavourite> tblUserHomepageFavourites { get; set; }
        /// <summary>
        /// Navigation Property - Sub Site Selection
        /// </summary>
        public virtual ICollection<tblUserDatabaseAccess> tblUserDatabaseAccess { get; set; }
        /// <summary>
        /// Navigation property - User groups
        /// </summary>
        public virtual ICollection<tblUserGroupUser> tblUserGroupUsers { get; set; }

        /// <summary>
        /// Static, so it is shared by all users: changing it moves the online window for every
        /// IsOnline check.
        /// </summary>
        private static TimeSpan _onlineFlagTimeout = new TimeSpan(0, 20, 0);
    }
}
