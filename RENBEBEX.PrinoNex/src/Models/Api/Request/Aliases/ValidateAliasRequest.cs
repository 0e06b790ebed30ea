/*
 * Alias name to validate, optionally tied to an importer id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Aliases
{
    public class ValidateAliasRequest
    {
        public string Name { get; set; }
        public int? ImporterId { get; set; }
    }
}
