/*
 * An obligation's id and name.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;
public class ObligationSelectionListResponse
{
    public int Id { get; set; }
    public string? Name { get; set; }

}
