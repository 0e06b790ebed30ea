/*
 * Describes a measured variable: names, unit, CAS number, type, physical limits, decimal places,
 * colour, status and flags, with its options, aliases, suite ids, documents and user-defined
 * values. The unit appears both as UnitId and as a Unit name string.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Variables
{
    public class Variable
    {
        public int Id { get; set; }

        public string? ShortName { get; set; }

        public string? LongName { get; set; }

        /// <summary>
        /// Plain strings, unlike the VariableOption objects used for data entry.
        /// </summary>
        public ICollection<string> Options { get; } = new List<string>();

        public ICollection<Alias> Aliases { get; } = new List<Alias>();

        public int UpdateUserId { get; set; }

        public string? UpdateUsername { get; set; }

        public DateTime? Updated { get; set; }

        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);

        public double? LessThanMultiplier { get; set; }

        public ICollection<int> SuiteIds { get; } = new List<int>();

        /// <summary>
        /// Both bounds are nullable; nothing here checks that min is below max.
        /// </summary>
        public double? PhysicalMin { get; set; }
        public double? PhysicalMax { get; set; }

        public int? UnitId { get; set; }

        public ICollection<Document> Documents { get; } = new List<Document>();

        public int? DecimalPlaces { get; set; }

        public string? Comment { get; set; }

        /// <summary>
        /// An int, not a bool, so its values are not limited to two here.
        /// </summary>
        public int Deleted { get; set; }

        public int UserPermissions { get; set; }

        public int? Order { get; set; }

        public bool Preset { get; set; }

        public string? CASNumber { get; set; }

        public int VariableTypeId { get; set; }

        /// <summary>
        /// Text unit name beside the numeric UnitId; nothing here keeps the two matched.
        /// </summary>
        public string? Unit { get; set; }

        public string? LongNameUnit { get; set; }

        public int? NumberDataPoints { get; set; }

        public string? Colour { get; set; }

		/// <summary>
		/// Gets or sets the status of the variable
		/// </summary>
		public StatusState Status { get; set; }

		public bool IsKey { get; set; }

        /// <summary>
        /// Field instruction for the variable
        /// </summary>
        public string? FieldInstruction { get; set; }
    }
}
