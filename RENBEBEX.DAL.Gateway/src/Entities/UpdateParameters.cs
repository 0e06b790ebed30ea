/*
 * Carries the id of the user performing an update.
 */
namespace RENBEBEX.DAL.Gateway.Entities;

public class UpdateParameters
{
    public Guid UserId { get; set; }
}
