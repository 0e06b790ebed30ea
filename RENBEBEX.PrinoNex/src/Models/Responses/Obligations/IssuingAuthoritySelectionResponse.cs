/*
 * An issuing authority's id and name.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;
public class IssuingAuthoritySelectionResponse
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
