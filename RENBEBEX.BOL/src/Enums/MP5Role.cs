namespace RENBEBEX.BOL.Enums
{
	public enum MP5Role
	{
		// The built in MP5 WindowsGroups/WebRoles Permissions
		ReadOnly = 1,

		Basic,

		Technician,

		Manager,

		Admin
	}
}
