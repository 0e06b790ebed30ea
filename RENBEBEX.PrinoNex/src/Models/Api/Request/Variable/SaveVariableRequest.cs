/*
 * Carries every field for saving a variable. These run from its names, limits, unit, type and
 * status to its options, aliases, linked document and suite ids, and user-defined values.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Request.Aliases;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Variable
{
    public class SaveVariableRequest
    {
        public int Id { get; set; }
        public string ShortName { get; set; }
        public string LongName { get; set; }
        /// <summary>
        /// Nullable numbers stay null when the caller sends no value, so an absent limit can be
        /// told apart from a zero.
        /// </summary>
        public double? LessThanMultiplier { get; set; }
        public double? PhysicalMin { get; set; }
        public double? PhysicalMax { get; set; }
        public StatusState Status { get; set; }
        public int UnitId { get; set; }
        public int? DecimalPlaces { get; set; }
        public string Comment { get; set; }
        public string CASNumber { get; set; }
        public bool IsKey { get; set; }
        public int VariableTypeId { get; set; }
        public IEnumerable<string> Options { get; set; }
        public string Colour { get; set; }
        public IEnumerable<AliasRequest> Aliases { get; set; }
        public IEnumerable<int> DocumentIds { get; set; }
        public IEnumerable<int> SuiteIds { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
        public bool UpdateSelections { get; set; }
    }
}
