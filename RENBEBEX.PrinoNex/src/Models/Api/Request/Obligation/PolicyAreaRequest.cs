/*
 * Holds a policy area's required name of at most 255 characters, an optional description of up to
 * 2000, and an unvalidated parent type string.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Obligation
{
    public class PolicyAreaRequest
    {
        [Required, MaxLength(255)]
        public string Name { get; set; }

        [MaxLength(2000)]
        public string Description { get; set; }

        public string ParentType { get; set; }
    }
}
