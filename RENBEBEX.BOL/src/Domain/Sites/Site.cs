/*
 * Mutable model of a site: its names, optional X/Y/Z coordinates, address, contact details, audit
 * fields, status, and collections of user-defined values, aliases and documents.
 */
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Sites
{
    /// <summary>
    /// Represents a site which has a location for analytical purposes
    /// </summary>
    public class Site
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// Each coordinate is nullable on its own, so a site may have none, some or all of them.
        /// </summary>
        public double? LocX { get; set; }
        public double? LocY { get; set; }
        public double? LocZ { get; set; }
        public string Client { get; set; }
        /// <summary>
        /// Audit fields record who last updated the site, by id and by name, and when.
        /// </summary>
        public int UpdateUserId { get; set; }
        public DateTime UpdateDate { get; set; }
        public string UpdateUsername { get; set; }
        public string Comment { get; set; }
        public string Address { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string Postcode { get; set; }
        public string PermitNumber { get; set; }
        /// <summary>
        /// Up to three contact ids, each optional independently of the others.
        /// </summary>
        public int? PrimaryContactId { get; set; }
        public int? SecondaryContactId { get; set; }
        public int? TertiaryContactId { get; set; }
        public StatusState Status { get; set; }
        public bool IsManagedBySystem { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        /// <summary>
        /// These collections are get-only and created with each instance, so callers fill them in
        /// place rather than replace them. The 5 is only a starting capacity, not a limit.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);
        public ICollection<Alias> Aliases { get; } = new List<Alias>();
        public ICollection<Document> Documents { get; } = new List<Document>();
    }
}
