/*
 * Groups a user's general details, state flags, and roles and packages into three parts.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Users
{
    public class UsersDetailsResponse
    {
        public UsersGeneralDetailsResponse General { get; set; }
        public UsersStateDetailsResponse State { get; set; }
        public UsersRolesAndPackagesResponse RolesAndPackages { get; set; }
    }
}
