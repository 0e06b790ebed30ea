/*
 * Pairs a user's id and name with an optional contact id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Contacts
{
    public class UserForContactResponse
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int? ContactId { get; set; }
    }
}
