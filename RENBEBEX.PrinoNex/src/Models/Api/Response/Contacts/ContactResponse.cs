/*
 * Holds a contact with its name, email and mobile text, and the users linked to it.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Contacts
{
    public class ContactResponse
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public string? Emails { get; set; }
        public string? Mobile { get; set; }
        /// <summary>
        /// The Users property has no setter and starts as an empty list, so it is never null. Add
        /// id/name pairs to it.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Users { get; } = new List<KeyValuePair<int, string>>();

    }
}
