/*
 * Holds one family id, both of its names and a status byte that cannot be null.
 */
namespace RENBEBEX.DAL.SprocResults.DataSources
{
    public class GetDataSourceFamilyWithStatusResult
    {
        public int lFamilyId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public byte lStatusId { get; set; }
    }
}
