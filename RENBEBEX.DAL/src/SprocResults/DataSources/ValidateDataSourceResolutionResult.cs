/*
 * Holds one source id and name, with a deleted flag, a nullable status and a nullable alias id.
 */
namespace RENBEBEX.DAL.SprocResults.DataSources
{
    public class ValidateDataSourceResolutionResult
    {
        public int lSourceId { get; set; }
        public string sName { get; set; }
        public bool bDeleted { get; set; }
        public byte? lStatusId { get; set; }
        public int? lAliasId { get; set; }
    }
}
