/*
 * A variable suite with long and short names and the int ids of its variables.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class VariableSuiteDetailedResponse
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public IEnumerable<int> Variables { get; set; }
    }
}
