/*
 * Builds a new collection holding a filtered copy of all membership users. Only approved accounts
 * whose names do not start with an underscore are kept.
 */
using System.Web.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;

namespace RENBEBEX.PrinoNex.Managers.Users
{
    public class AllActiveUserManager : IAllActiveUserManager
    {
        public MembershipUserCollection GetActiveUsers()
        {
            var allUsers = Membership.GetAllUsers();
            var activeUsers = new MembershipUserCollection();

            foreach (MembershipUser user in allUsers)
            {
                // A leading underscore excludes a name even when the account is approved, so
                // "_superuser" is never listed.
                if (!user.UserName.StartsWith("_") && user.IsApproved)
                {
                    activeUsers.Add(user);
                }
            }

            return activeUsers;
        }
    }
}
