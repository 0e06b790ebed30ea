/*
 * Id and name of a database linked to a user group.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.UserGroups
{
    public class UserGroupDatabaseResult
    {
        public int DatabaseId { get; set; }
        public string Name { get; set; }
    }
}
