/*
 * Adds a get-only, initially empty list of int child ids to the name pair.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class EntityNamePairWithChildrenResponse : EntityNamePairResponse
{
    public ICollection<int> Children { get; } = new List<int>();
}
