/*
 * Holds only a condition type name, which model validation requires and caps at 255 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Obligation
{
    public class ObligationConditionTypeRequest
    {
        [Required,StringLength(255)]
        public string Name { get; set; }
    }
}
