/*
 * Membership provider that passes credential checks and user lookups straight to the SQL-backed
 * base class and returns its results unchanged.
 */
using System.Web.Security;

namespace RENBEBEX.PrinoNex
{
    public class MP5MembershipProvider : SqlMembershipProvider
    {
        public override bool ValidateUser(string username, string password)
        {
            var userValidated = false;

            userValidated = base.ValidateUser(username, password);
            
            return userValidated;
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            //we return base at the moment. 
            return base.GetUser(providerUserKey, userIsOnline);
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            //we return base at the moment. 
            return base.GetUser(username, userIsOnline);
        }
    }
}
