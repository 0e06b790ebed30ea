/*
 * Holds one source id, its name and a non-nullable status byte.
 */
namespace RENBEBEX.DAL.SprocResults.DataSources
{
    public class GetDataSourceWithStatusResult
    {
        public int lSourceId { get; set; }
        public string sName { get; set; }
        public byte lStatusId { get; set; }
    }
}
