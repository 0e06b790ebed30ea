/*
 * Holds one alias returned by the API: an id, a name, an optional importer id with that importer's
 * name, and an object name.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Aliases
{
    public class AliasResponse
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int? ImporterId { get; set; }
        public string? ImporterName { get; set; }
        public string? ObjectName { get; set; }
    }
}
