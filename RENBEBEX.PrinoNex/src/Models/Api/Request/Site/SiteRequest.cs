/*
 * Holds a full site for saving: names, optional coordinates, address fields, client, permit
 * number, up to three optional contacts, an optional group, aliases, documents and user-defined
 * values.
 */
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Requests.Aliases;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Site
{
    public class SiteRequest
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// Each coordinate is optional on its own.
        /// </summary>
        public double? LocX { get; set; }
        public double? LocY { get; set; }
        public double? LocZ { get; set; }

        public string Client { get; set; }
        public string Comment { get; set; }
        public string Address { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string Postcode { get; set; }
        public string PermitNumber { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
        /// <summary>
        /// The primary, secondary and tertiary contacts are separate nullable ids, so any of them
        /// can be left unset.
        /// </summary>
        public int? PrimaryContactId { get; set; }
        public int? SecondaryContactId { get; set; }
        public IEnumerable<AliasRequest> Aliases { get; set; }
        public int? SiteGroupId { get; set; }
        public int? TertiaryContactId { get; set; }

        public IEnumerable<int> DocumentIds { get; set; }
    }
}
