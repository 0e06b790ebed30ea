/*
 * Name must be set when the object is created; the auto import id is optional.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Aliases
{
    public class ValidateMultiColumnAliasRequest
    {
        public required string Name { get; set; }
 
        public int? AutoImportId { get; set; }
    }
}
