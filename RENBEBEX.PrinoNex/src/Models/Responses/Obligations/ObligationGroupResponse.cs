/*
 * A named group with a get-only, initially empty list of obligation id and name pairs.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;
public class ObligationGroupResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public ICollection<KeyValuePair<int, string>> Obligations { get; } = [];
}
