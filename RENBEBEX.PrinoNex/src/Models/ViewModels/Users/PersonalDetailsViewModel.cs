/*
 * Holds a user's first name, surname and email, with no validation attributes applied.
 */
using RENBEBEX.BOL.Domain.Users;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Users
{
    public class PersonalDetailsViewModel
    {
        public string Firstname { get; set; }

        public string Surname { get; set; }

        public string Email { get; set; }
     
    }
}
