/*
 * Wraps a single user Guid, which reads Guid.Empty when not set.
 */
namespace RENBEBEX.DAL.Gateway.Results.Security;

public class GetUserIdResult {
    public Guid UserId { get; set; }
}
