/*
 * Names the kinds of gateway list; the explicit values keep each member's number fixed if members
 * are reordered.
 */
namespace RENBEBEX.BOL.Static_Classes
{
	public enum GatewayListType
	{
		Databases = 1,
		Users = 2,
		UserMembership = 3,
		UserGroups = 4,
		Roles = 5,
		UserGroupDetail = 6
	}
}
