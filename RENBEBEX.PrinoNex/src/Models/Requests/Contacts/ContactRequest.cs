/*
 * Carries one contact's details and linked user ids as a data contract; each DataMember gives its
 * field the same name as the property, so a serializer that reads these attributes uses those
 * names. All text fields are nullable, and Id defaults to 0 when absent.
 */
using System.Runtime.Serialization;

namespace RENBEBEX.PrinoNex.Models.Requests.Contacts
{
    [DataContract]
    public class ContactRequest
    {
        [DataMember(Name = "Id")]
        public int Id { get; set; }

        [DataMember(Name = "Name")]
        public string? Name { get; set; }

        [DataMember(Name = "Street")]
        public string? Street { get; set; }

        [DataMember(Name = "Town")]
        public string? Town { get; set; }

        [DataMember(Name = "County")]
        public string? County { get; set; }

        [DataMember(Name = "Country")]
        public string? Country { get; set; }

        [DataMember(Name = "PostCode")]
        public string? PostCode { get; set; }
        
        [DataMember(Name = "Emails")]
        public string? Emails { get; set; }
        
        [DataMember(Name = "Phone")]
        public string? Phone { get; set; }

        [DataMember(Name = "Mobile")]
        public string? Mobile { get; set; }

        [DataMember(Name = "Comments")]
        public string? Comments { get; set; }

        /// <summary>
        /// Users may be null, which differs from an empty list of ids.
        /// </summary>
        [DataMember(Name = "Users")]
        public IEnumerable<int>? Users { get; set; }
    }
}
