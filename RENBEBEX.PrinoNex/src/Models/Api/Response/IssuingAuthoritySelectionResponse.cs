/*
 * The id and name of one selectable issuing authority.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class IssuingAuthoritySelectionResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
