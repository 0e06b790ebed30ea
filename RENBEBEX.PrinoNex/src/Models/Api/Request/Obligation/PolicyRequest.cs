/*
 * Holds a policy's name, required and limited to 255 characters, and an optional description
 * limited to 2000.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Obligation
{
    public class PolicyRequest
    {
        [Required, StringLength(255)]
        public string Name { get; set; }

        [StringLength(2000)]
        public string Description { get; set; }
    }
}
