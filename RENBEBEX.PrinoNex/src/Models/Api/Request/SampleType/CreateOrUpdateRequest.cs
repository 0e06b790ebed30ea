/*
 * Carries an original name and a new name for a sample type.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.SampleType
{
    public class CreateOrUpdateRequest
    {
        public string OriginalName { get; set; }
        public string NewName { get; set; }
    }
}
