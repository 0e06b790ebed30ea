/*
 * Carries a lab reference to check; LabRef is required in every object initializer.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.LabReferences
{
    public class LabReferenceCheckRequest
    {
        public required string LabRef { get; set; }
    }
}
