/*
 * Carries a user's general details as eight strings with no defaults; Password and
 * PasswordConfirmation sit side by side, and nothing here compares them.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Users
{
    public class UsersGeneralDetailsRequest
    {
        public string UserName { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        public string PasswordConfirmation { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
        
        public string Comment { get; set; }

        public string Site { get; set; }
    }
}
