/*
 * Bundles a gateway user with a password and its confirmation, a role, a site and user groups.
 */
namespace RENBEBEX.BOL.Domain.Users
{
    public class UserDetails
    {
        public GatewayUser User { get; set; }
        public string? Password { get; set; }
        public string? PasswordConfirmation { get; set; }
        /// <summary>
        /// True when both values are null or are equal under an ordinal, case-sensitive string
        /// comparison.
        /// </summary>
        public bool PasswordsMatch => Password == PasswordConfirmation;
        public Guid Role { get; set; }
        public string? Site { get; set; }
        public ICollection<KeyValuePair<int, string>> UserGroups { get; } = new List<KeyValuePair<int, string>>();
    }
}
