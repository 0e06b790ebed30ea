/*
 * Wraps one required id. The non-generic form fixes the id type to int.
 */
namespace RENBEBEX.DAL.Gateway.Results.Objects;

public class IdResult<TId> {
    public required TId Id { get; set; }
}

public class IdResult : IdResult<int> { }
