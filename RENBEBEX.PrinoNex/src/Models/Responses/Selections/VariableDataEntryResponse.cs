/*
 * Describes a variable for data entry: its type, physical and expected ranges, last and next
 * readings, decimal places and a list of string options.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class VariableDataEntryResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public BOL.Domain.Enums.Variables.VariableType? VariableType { get; set; }
        public double? PhysicalMin { get; set; }
        public double? PhysicalMax { get; set; }
        /// <summary>
        /// Each reading is a nullable number, nullable text and nullable date kept separately, so a
        /// reading may have text but no number.
        /// </summary>
        public double? LastReadingValue { get; set; }
        public string? LastReading { get; set; }
        public DateTime? LastReadingDate { get; set; }
        public double? NextReadingValue { get; set; }
        public string? NextReading { get; set; }
        public DateTime? NextReadingDate { get; set; }
        public double? MinExpected { get; set; }
        public double? MaxExpected { get; set; }
        public int? DecimalPlaces { get; set; }
        /// <summary>
        /// Getter-only and starts empty, so it is never null.
        /// </summary>
        public ICollection<string> Options { get; } = new List<string>();
    }
}
