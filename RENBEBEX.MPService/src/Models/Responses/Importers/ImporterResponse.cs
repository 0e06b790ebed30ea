/*
 * Describes an importer: its name, location, file count, last run result, owning database and an
 * optional message.
 */
using RENBEBEX.MPService.Domain.Enums.Processes;

namespace RENBEBEX.MPService.Models.Responses.Importers
{
    public class ImporterResponse
    {
        public int Id { get; set; }
        public required string Name { get; set; }
        public required string Location { get; set; }
        public string? Message { get; set; }
        public Guid DatabaseId { get; set; }
        public int FileCount { get; set; }
        public RunResult LastRunResult { get; set; }
    }
}
