/*
 * A short list entry for a variable suite: its id and its long and short names.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Variables
{
    public class VariableSuiteListItemResponse
    {
        public int Id { get; set; }
        public string? LongName { get; set; }
        public string? ShortName { get; set; }
    }
}
