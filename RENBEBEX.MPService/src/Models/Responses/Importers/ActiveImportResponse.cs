/*
 * Describes an import in progress: importer, database, file name and optional start time.
 */
namespace RENBEBEX.MPService.Models.Responses.Importers
{
    public class ActiveImportResponse
    {
        public int ImporterId { get; set; }
        public Guid DatabaseId { get; set; }
        public required string FileName { get; set; }
        public DateTime? StartOfRun { get; set; }
    }
}
