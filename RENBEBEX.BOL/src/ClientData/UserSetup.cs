/*
 * Both fields start as new instances, so a freshly created UserSetup holds no null navigation list
 * or user details.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData
{
    public class UserSetup
    {
        public List<NavigationLink> NavigationLinks = new List<NavigationLink>();
        public UserDetails UserDetails = new UserDetails();       
    }
}
