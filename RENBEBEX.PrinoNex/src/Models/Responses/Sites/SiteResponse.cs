/*
 * Describes a site as a full entity. It holds names, one coordinate triple, postal address parts,
 * a permit number, up to three optional contacts, contact details, status and a system-managed
 * flag, plus user-defined values, aliases and documents.
 */
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.PrinoNex.Models.Responses.Sites
{
    public class SiteResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string? LongName { get; set; }

        public string? ShortName { get; set; }

        /// <summary>
        /// A site has a single coordinate triple, unlike a sample point's main and secondary pairs;
        /// each axis is nullable on its own.
        /// </summary>
        public double? LocX { get; set; }

        public double? LocY { get; set; }

        public double? LocZ { get; set; }

        public string? Client { get; set; }

        public string? Comment { get; set; }

        public string? Address { get; set; }

        public string? Town { get; set; }

        public string? County { get; set; }

        public string? Country { get; set; }

        public string? Postcode { get; set; }

        public string? PermitNumber { get; set; }

        /// <summary>
        /// Three separate contact slots, each nullable, so any of them can be set without the
        /// others.
        /// </summary>
        public int? PrimaryContactId { get; set; }

        public int? SecondaryContactId { get; set; }

        public int? TertiaryContactId { get; set; }

        public StatusState Status { get; set; }

        public bool IsManagedBySystem { get; set; }

        public string? Email { get; set; }

        public string? Phone { get; set; }

        public string? Mobile { get; set; }

        /// <summary>
        /// Get-only collections that start empty, so an empty list, never null, means none.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = [];

        public ICollection<AliasResponse> Aliases { get; } = [];

        public ICollection<DocumentResponse> Documents { get; } = [];
    }
}
