/*
 * Single-column result that holds the id of a user group.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.Dashboards
{
    public class GetUserGroupOwnerResult
    {
        public int lUserGroupId { get; set; }
    }
}
