/*
 * A slim sample-point record holding only the identifier, the site short and long names and the
 * point short and long names, all as nullable strings apart from the integer identifier.
 */
namespace RENBEBEX.DAL
{
    public class sp_ListSamplePointFastForSearch_Result
    {
        public int lSamplePointID { get; set; }
        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }
        public string sShortName { get; set; }
        public string sLongName { get; set; }
    }
}
