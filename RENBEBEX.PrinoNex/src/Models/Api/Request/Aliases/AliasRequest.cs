/*
 * Alias with an id and a name, plus an optional importer referenced by both id and name.
 */
using RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Aliases
{
    public class AliasRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? ImporterId { get; set; }
        public string ImporterName { get; set; }
 

    }
}
