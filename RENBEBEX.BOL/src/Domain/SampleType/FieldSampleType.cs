/*
 * Extends SampleType with a RuleId and adds nothing else.
 */
namespace RENBEBEX.BOL.Domain.SampleType
{
    public class FieldSampleType : SampleType
    {
        public int RuleId { get; set; }
    }
}
