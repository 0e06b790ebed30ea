/*
 * Saves a user group with its databases, roles and users, each linked as an id and name pair, plus
 * its object access settings, and Guid may be null.
 */
using RENBEBEX.PrinoNex.Models.Requests.Security;

namespace RENBEBEX.PrinoNex.Models.Requests.Users;

public class UserGroupSaveRequest
{
	public int Id { get; set; }
	public Guid? Guid { get; set; }
	public string Name { get; set; } = string.Empty;
	public ICollection<KeyValuePair<int, string>> Databases { get; } = new List<KeyValuePair<int, string>>();
	public ICollection<KeyValuePair<Guid, string>> Roles { get; } = new List<KeyValuePair<Guid, string>>();
	public ICollection<KeyValuePair<Guid, string>> Users { get; } = new List<KeyValuePair<Guid, string>>();
	public ObjectAccessRequest? ObjectAccess { get; set; }
}
