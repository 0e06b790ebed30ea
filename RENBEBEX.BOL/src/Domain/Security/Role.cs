/*
 * Role record with a Guid id, name, permission level and data id.
 */
namespace RENBEBEX.BOL.Domain.Security;

public class Role
{
    public Guid Id { get; set; }
    public string Name { get; set; }

    public int PermissionLevel { get; set; }
    public int DataId { get; set; }
}
