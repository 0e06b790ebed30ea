/*
 * Pairs a special rule id with its nullable text.
 */
namespace RENBEBEX.DAL.Results.SampleTypes
{
    public class SampleTypeSpecialRuleResult
    {
        public int lSampleTypeSpecialRuleId { get; set; }
        public string? sSampleTypeSpecialRule { get; set; }
    }
}
