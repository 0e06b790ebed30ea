/*
 * Returns one unit with its id, name and the base fields from StandardEntityResponse. Aliases has
 * no setter and starts as an empty list.
 */
using RENBEBEX.PrinoNex.Models.Api.Response.Aliases;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Variables
{
    public class UnitResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();
        
    }
}
