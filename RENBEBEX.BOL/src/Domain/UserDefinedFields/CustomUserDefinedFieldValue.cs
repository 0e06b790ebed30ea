/*
 * Stores one field's value for one object in a text, choice, number or date slot.
 */
namespace RENBEBEX.BOL.Domain.UserDefinedFields
{
    public class CustomUserDefinedFieldValue
    {
        public int UdfId { get; set; }
        public int ObjectId { get; set; }
        public string? TextValue { get; set; }
        public int? UdfChoice { get; set; }
        public double? NumberValue { get; set; }
        public DateTime? DateValue { get; set; }

        /// <summary>
        /// An empty string counts as empty, but a number of 0 or any date counts as set.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(TextValue) && !UdfChoice.HasValue && !NumberValue.HasValue && !DateValue.HasValue;
    }
}
