/*
 * Holds a data source's id, name and deleted flag. The status and alias id are nullable and stay
 * null when absent.
 */
namespace RENBEBEX.DAL.Results.DataSources
{
    public class ValidateDataSourceResolutionResult
    {
        public int lSourceId { get; set; }
        public string? sName { get; set; }
        public bool bDeleted { get; set; }
        public byte? lStatusId { get; set; }
        public int? lAliasId { get; set; }
    }
}
