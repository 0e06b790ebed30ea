/*
 * Role with a Guid id, optional database id, name and permission level.
 */
namespace RENBEBEX.BOL.Domain.Security;

public class UserRole
{
    #region properties

    public Guid Id { get; set; }
    public int? DatabaseId { get; set; }
    public string? RoleName { get; set; }
    public int PermissionLevel { get; set; }
    #endregion
}
