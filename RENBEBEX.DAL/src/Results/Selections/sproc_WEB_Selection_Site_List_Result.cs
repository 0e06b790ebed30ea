/*
 * Pairs a site id with its required long name.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class sproc_WEB_Selection_Site_List_Result
{
    public int lSiteID { get; set; }

    public string sLongName { get; set; } = null!;
}
