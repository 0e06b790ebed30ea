/*
 * Returns one variable with its names, limits, unit, decimal places, comment, CAS number, colour,
 * type and status, plus the base fields from StandardEntityResponse. It also holds its options,
 * aliases, documents, user-defined values and the ids of the suites it belongs to.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Aliases;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Variables
{
    public class VariableResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string? ShortName { get; set; }
        public string? LongName { get; set; }
        public double? LessThanMultiplier { get; set; }
        /// <summary>
        /// PhysicalMin and PhysicalMax are separate nullables, and nothing in this type checks that
        /// the minimum is below the maximum.
        /// </summary>
        public double? PhysicalMin { get; set; }
        public double? PhysicalMax { get; set; }
        /// <summary>
        /// UnitId always has a value and reads 0 when unset, while the Unit text is nullable.
        /// </summary>
        public int UnitId { get; set; }
        public string? Unit { get; set; }
        public int? DecimalPlaces { get; set; }
        public string? Comment { get; set; }
        public string? CASNumber { get; set; }
        public bool IsKey { get; set; }
        public string? Colour { get; set; }
        public int VariableTypeId { get; set; }
        public StatusState Status { get; set; }
        /// <summary>
        /// Options and UserDefinedValues are exposed as IEnumerable with no setter, while the other
        /// collections are ICollection. All of them start empty and are never null.
        /// </summary>
        public IEnumerable<string> Options { get; } = new List<string>();
        public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();
        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
        public ICollection<int> SuiteIds { get; } = new List<int>();
    }
}
