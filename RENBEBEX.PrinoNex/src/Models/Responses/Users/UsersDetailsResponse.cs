/*
 * Splits a user's details into three parts, general data, state flags, and roles with packages,
 * each held in its own response type.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Users
{
    public class UsersDetailsResponse
    {
        // user details
        public UsersGeneralDetailsResponse General { get; set; }

        // security details
        public UsersStateDetailsResponse State { get; set; }

        // roles and packages
        public UsersRolesAndPackagesResponse RolesAndPackages { get; set; }
    }
}
