/*
 * A sample type's id, name, description, and optional special-rule and sample point ids, layered
 * on StandardEntityResponse.
 */
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Aliases;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.SampleTypes
{
    public class SampleTypeResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? SpecialRuleId { get; set; }
        public int? SamplePointId { get; set; }
        /// <summary>
        /// Get-only and initialised empty, so Aliases is never null and callers add to it rather
        /// than assign a new list.
        /// </summary>
        public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();
    }
}
