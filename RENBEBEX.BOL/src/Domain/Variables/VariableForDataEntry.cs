using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Variables
{
    /// <summary>
    /// Variable prepared for data entry with range limits and the readings around the entry.
    /// </summary>
    public class VariableForDataEntry
    {
        /// <summary>
        /// Id of the variable 
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name of the variable 
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Variable options
        /// </summary>
        public ICollection<VariableOption> Options{ get; } = new List<VariableOption>();

        /// <summary>
        /// Type of variable (numericc text datalogger)
        /// </summary>
        public Enums.Variables.VariableType? VariableType { get; set; }

        /// <summary>
        /// Physical range bounds; either may be null when unset.
        /// </summary>
        public double? PhysicalMin { get; set; }

        public double? PhysicalMax { get; set; }

        /// <summary>
        /// Value of the last reading for the associated variable
        /// </summary>
        public double? LastReadingValue { get; set; }

        /// <summary>
        /// Text value of the last reading if the associated variable is a text type
        /// </summary>
        public string? LastReading { get; set; }

        /// <summary>
        /// recorded peek of the last reading
        /// </summary>
        public DateTime? LastReadingDate { get; set; }

        /// <summary>
        /// Value of the first reading for the associated variable
        /// </summary>
        public double? NextReadingValue { get; set; }

        /// <summary>
        /// text value of the first reading if the associated variable is a text type
        /// </summary>
        public string? NextReading { get; set; }

        /// <summary>
        /// recorded peek of the latest reading for the associated variable
        /// </summary>
        public DateTime? NextReadingDate { get; set; }

        /// <summary>
        /// Minimum expected value also known as the min expected
        /// </summary>
        public double? MinExpected { get; set; }

        /// <summary>
        /// Maximum expected value also known as the max expected
        /// </summary>
        public double? MaxExpected { get; set; }

        /// <summary>
        /// decimal places value for the variable
        /// </summary>
        public int? DecimalPlaces { get; set; }
    }
}
