/*
 * Holds one data source id and name, with deleted, status and alias fields. lStatusID and bAlias
 * are nullable.
 */
namespace RENBEBEX.DAL.SprocResults.DataSources
{
    public class CheckDataSourceNameResult
    {
        public int lSourceID { get; set; }
        public string sName { get; set; }
        public bool bDeleted { get; set; }
        public byte? lStatusID { get; set; }
        public bool? bAlias { get; set; }
    }
}
