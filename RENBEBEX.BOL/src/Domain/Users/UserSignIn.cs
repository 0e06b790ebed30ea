/*
 * Records one sign-in's id together with its date.
 */
namespace RENBEBEX.BOL.Domain.Users
{
    public class UserSignIn
    {
        public int Id { get; set; }
        public DateTime SignInDate { get; set; }
    }
}
