/*
 * A Name to validate, paired with an integer Id.
 */
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Mapping
{
    public class NameValidationRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
