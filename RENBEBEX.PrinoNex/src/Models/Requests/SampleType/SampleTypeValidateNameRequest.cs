/*
 * Pairs a nullable Name with a SampleTypeId.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.SampleType
{
    public class SampleTypeValidateNameRequest
    {
        public string? Name { get; set; }

        public int SampleTypeId { get; set; }
    }
}
