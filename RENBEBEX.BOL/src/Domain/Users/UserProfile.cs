/*
 * Editable profile fields. First name, surname and email must be set when the object is created,
 * and Email carries an EmailAddress data-annotation attribute.
 */
using System.ComponentModel.DataAnnotations;
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Enums.Users;

namespace RENBEBEX.BOL.Domain.Users
{
    public class UserProfile
    {
        public string? UserName { get; set; }
        public required string FirstName { get; set; }
        public required string Surname { get; set; }
        [EmailAddress]
        public required string Email { get; set; }
        public HomePage HomePage { get; set; }
        public GroupSaveBehaviourType GroupSaveBehaviour { get; set; }
    }
}
