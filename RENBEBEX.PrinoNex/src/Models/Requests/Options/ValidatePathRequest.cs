/*
 * Carries a path; unlike ValidateImporterPathRequest it has no default, so it may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class ValidatePathRequest
    {
        public string Path { get; set; }
    }
}
