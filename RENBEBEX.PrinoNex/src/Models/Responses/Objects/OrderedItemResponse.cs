/*
 * An id paired with its ordering position.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class OrderedItemResponse
{
    public int Id { get; set; }
    public int Ordering { get; set; }
}
