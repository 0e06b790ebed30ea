/*
 * Links a suite id to a code id and carries the suite's long and short names.
 */
namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class SampleTemplateVariableSuiteResult
    {
        public int lSuiteId { get; set; }
        public int lDetCodeId { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
    }
}
