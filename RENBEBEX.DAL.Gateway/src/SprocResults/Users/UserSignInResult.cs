/*
 * Id of a recorded sign-in, held as a long, together with its time.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Users
{
    public class UserSignInResult
    {
        public long lUserSignInId { get; set; }
        public DateTime dtSignIn { get; set; }
    }
}
