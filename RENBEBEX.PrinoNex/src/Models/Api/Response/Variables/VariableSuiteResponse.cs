/*
 * Returns a variable suite with its names, comment, status, sample type and the base fields from
 * StandardEntityResponse, plus its variable ids and user-defined values.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Variables
{
    public class VariableSuiteResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string? LongName { get; set; }
        public string? ShortName { get; set; }
        public string? Comment { get; set; }
        public StatusState Status { get; set; }
        /// <summary>
        /// SampleTypeId always has a value and reads 0 when unset.
        /// </summary>
        public int SampleTypeId { get; set; }
        /// <summary>
        /// Both collections have no setter and start empty, so they are never null.
        /// </summary>
        public ICollection<int> VariableIds { get; } = new List<int>();
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
    }
}
