/*
 * Wraps a single integer id.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class IdResponse
{
    public int Id { get; set; }
}
