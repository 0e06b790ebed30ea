/*
 * Search text plus an optional object type id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class SearchModel
    {
        public string query { get; set; }
        public int? objectTypeId { get; set; }
    }
}
