/*
 * Holds a user's first name, surname and email as settable strings.
 */
namespace RENBEBEX.PrinoNex.Models.Profile
{
    public class PersonalDetailsViewModel
    {
        public string Firstname { get; set; }

        public string Surname { get; set; }

        public string Email { get; set; }
    }
}
