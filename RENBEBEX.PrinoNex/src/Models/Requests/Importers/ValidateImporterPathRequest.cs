/*
 * Carries a path and CurrentImporterId; Path starts empty rather than null.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Importers
{
    public class ValidateImporterPathRequest
    {
        public int CurrentImporterId { get; set; }
        public string Path { get; set; } = string.Empty;
    }
}
