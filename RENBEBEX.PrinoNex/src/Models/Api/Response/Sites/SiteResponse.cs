/*
 * Returns one site with its names, location, address, permit number and up to three contact ids,
 * plus the base fields from StandardEntityResponse. Scalar values are nullable where a site may
 * lack them. Aliases, documents and user-defined values come as collections that have no setter
 * and start empty.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Aliases;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Sites
{
    public class SiteResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string? LongName { get; set; }
        public string? ShortName { get; set; }
        /// <summary>
        /// LocX, LocY and LocZ are separate nullables, so a site can have some coordinates and not
        /// others.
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
        /// Each contact slot is an optional id, so any of the three may be empty.
        /// </summary>
        public int? PrimaryContactId { get; set; }
        public int? SecondaryContactId { get; set; }
        public int? TertiaryContactId { get; set; }
        public StatusState Status { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// Aliases and Documents are never null; fill them with Add, not by assigning a new list.
        /// </summary>
        public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();
        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
        /// <summary>
        /// IsManagedBySystem is a plain bool and reads false when unset.
        /// </summary>
        public bool IsManagedBySystem { get; set; }
    }
}
