namespace RENBEBEX.PrinoNex.AppCode
{
    using System;
    using System.Linq;
    using System.Web;

    using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
    using RENBEBEX.BOL.Static_Classes;
    using RENBEBEX.PrinoNex.Extensions;

    public sealed class MPGatewayListings
    {
        /// <summary>
        /// To decide if the client needs new data based on the required object and it's last modified date
        /// </summary>
        private static bool NewDataRequired(string lang, GatewayListType eType, int plObjectId = 0)
        {
            DateTime dtLastPageUpdate; 
            dtLastPageUpdate = new DateTime();
            DateTime dtLastObjectUpdate = DateTime.Now;

            // always need for certain periodic changes
            if (plObjectId == 0)
            {
                return true;
            }

            // try to get last page update (etag)
            if (DateTime.TryParse(HttpContext.Current.Request.Headers["If-Modified-Since"], out dtLastPageUpdate))
            {
                try
                {
                    // get lastest update from data
                    dtLastObjectUpdate = DatabaseListings.GetLastModifiedDateForGateway(eType, lang, plObjectId).Value;
                }
                catch
                {
                    // A failed lookup counts as modified now, which forces fresh data.
                    dtLastObjectUpdate = DateTime.Now;
                }
            }

            // check to see if new data needed
            if (dtLastPageUpdate.AddSeconds(1) > dtLastObjectUpdate)
            {
                HttpContext.Current.Response.StatusCode = 304;
                HttpContext.Current.Response.StatusDescription = "Not Modified";
                // Response.End aborts the rest of the request. The return value is only reached
                // when that abort is suppressed.
                HttpContext.Current.Response.End();
                return false;
            }

            // continue and save current time.
            HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.Private);
            HttpContext.Current.Response.Cache.SetLastModified(dtLastObjectUpdate);
            HttpContext.Current.Response.Cache.SetExpires(DateTime.Now);
            HttpContext.Current.Response.AddHeader("If-Modified-Since", dtLastObjectUpdate.ToString("r"));
            return true;
        }

        public static System.Collections.Generic.List<BOL.ClientData.Databases.DatabaseListing> Databases(string lang)
        {
            if (!NewDataRequired(lang, GatewayListType.ListDatabases))
            {
                return new System.Collections.Generic.List<BOL.ClientData.Databases.DatabaseListing>();
            }

            return DatabaseListings.ListDatabases();
        }

        public static System.Collections.Generic.List<BOL.List_Classes.Role> Roles(string lang)
        {
            if (!NewDataRequired(lang, GatewayListType.ListRoles))
            {
                return new System.Collections.Generic.List<BOL.List_Classes.Role>();
            }

            // BL-224 - Using new role service. Moved from BOL. 
            // Role types maybe should be changed in future but this keeps existing stuff working as before

            using (var rp = new BOL.EF_Repositories.RoleRepository())
            {
                var roles = rp.GetAllRoles();

                var service = new Services.RoleService();

                var filtered = service.FilterAndTranslateRoles(roles);

                return filtered.ToList();
            }
        }

        public static System.Collections.Generic.List<UserGroup> UserGroups(string lang)
        {
            if (!NewDataRequired(lang, GatewayListType.ListUserGroups))
            {
                return new System.Collections.Generic.List<UserGroup>();
            }

            return DatabaseListings.ListUserGroups();
        }

        public static System.Collections.Generic.List<User> Users(string lang)
        {
            if (NewDataRequired(lang, GatewayListType.ListUsers))
            {
                // Vulnerability Pen Test Checkmarx - CxSAST_v.8.3.0 - Reflected XSS Mitigation
                var userManager = BOL.Services.ServiceLocator.Current.Create<BOL.Interfaces.Managers.Users.IMembershipUserManager>();
                var users = userManager.GetAllUsersExcludingDesktopOnlyUsers();
                var result = new System.Collections.Generic.List<User>();

                var roleRepository = BOL.Services.ServiceLocator.Current.Create<BOL.Interfaces.IRoleRepository>();
                foreach (System.Web.Security.MembershipUser user in users)
                {
                    //get roles per user and remove if admin (We don't get users with admin rights when we display users)
                    var role = roleRepository.GetRolesForUser(user.GetUserId());
                    // Users holding the admin role are left out of this listing.
                    if (!role.Any(x => x.LoweredRoleName == "admin"))
                    {
                        result.Add(new User()
                        {
                            id = new System.Guid(user.ProviderUserKey.ToString()),
                            UserId = new System.Guid(user.ProviderUserKey.ToString()),
                            Email = user.Email,
                            IsActive = user.IsApproved,
                            LastActivityDate = user.LastActivityDate,
                            name = user.UserName
                        });
                    }
                }

                return result;
            }

            return new System.Collections.Generic.List<User>();
        }

        /// <summary>
        /// Returns all users, should include the system users that only the desktop needs, such as passthrough. //BL-2986
        /// </summary>
        /// <param name="lang">The current language code.</param>
        /// <returns></returns>
        public static System.Collections.Generic.List<User> UsersIncludingDesktop(string lang)
        {
            if (NewDataRequired(lang, GatewayListType.ListUsers))
            {
                return DatabaseListings.ListUsers();
            }

            return new System.Collections.Generic.List<User>();
        }

        public static UserGroup UserGroup(string lang, int lUserGroupID)
        {
            // A group id of 0 returns an empty group without touching the cache headers.
            if (lUserGroupID == 0 || !NewDataRequired(lang, GatewayListType.GetUserGroupDetail))
            {
                return new UserGroup();
            }

            return DatabaseListings.GetUserGroupDetail(lUserGroupID);
        }
    }
}
