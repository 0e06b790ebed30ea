using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;

namespace RENBEBEX.BOL.Managers
{
    public class UserManager : IUserManager
    {
        private readonly ILegacyGatewayUserRepository _gatewayUserRepository;
                
        public UserManager(ILegacyGatewayUserRepository gatewayUserRepository)
        {
            _gatewayUserRepository = gatewayUserRepository;
        }

        /// <summary>
        /// Returns a list of all users in aspnet system and is nt a system user
        /// </summary>
        /// <returns>A list of all users in aspnet system and is no a system user</returns>
        public IEnumerable<MembershipUser> GetMembershipUsers()
        {
            List<MembershipUser> retVal = new List<MembershipUser>();
            // Accounts whose names start with an underscore are system accounts and are left out.
            IList<DAL.Gateway.aspnet_Users> usersNotStartingWithUnderbar = _gatewayUserRepository.GetAll().Where(a => !a.UserName.StartsWith("_")).ToList();
            foreach (MembershipUser membershipUser in System.Web.Security.Membership.GetAllUsers())
                if (usersNotStartingWithUnderbar.FirstOrDefault(m => m.UserId == (Guid)membershipUser.ProviderUserKey) != null)
                  retVal.Add(membershipUser);
            return retVal;
        }
    }
}
