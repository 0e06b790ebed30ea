/*
 * Links a user's Guid Id to the user name and email address; the Guid differs from the int ids
 * used by most other responses.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Responses.Users
{
    public class UserEmailResponse
    {
        public Guid Id
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }
    }
}
