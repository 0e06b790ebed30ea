/*
 * A plain mutable pair that holds an integer identifier and one text value, which may be null.
 */
namespace RENBEBEX.DAL
{
    public class sp_ListContactFast_Result
    {
        public int lContactID { get; set; }
        public string sContact { get; set; }
    }
}
