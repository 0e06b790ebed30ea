/*
 * Holds a group's id, site id and long and short names; the names are null until set.
 */
namespace RENBEBEX.DAL.Results.SamplePointGroups;

public class usp_Lists_GroupsForUser_Result
{
    public int lGroupID { get; set; }
    public int lSiteID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
}
