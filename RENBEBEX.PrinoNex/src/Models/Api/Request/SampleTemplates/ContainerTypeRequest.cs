/*
 * Holds a container type's name, label and volume. Each is required, limited to 225 characters by
 * model validation, and starts as an empty string.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates
{
    public class ContainerTypeRequest
    {
        public int Id { get; set; }
        [Required, StringLength(225)]
        public string Name { get; set; } = string.Empty;
        [Required, StringLength(225)]
        public string Label { get; set; } = string.Empty;
        /// <summary>
        /// Volume is text, not a number.
        /// </summary>
        [Required, StringLength(225)]
        public string Volume { get; set; } = string.Empty;
    }
}
