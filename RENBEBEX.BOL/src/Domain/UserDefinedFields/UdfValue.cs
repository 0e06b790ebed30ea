/*
 * Holds one user-defined field's value for one object, in text, choice, number and date slots.
 */
using System;

namespace RENBEBEX.BOL.Domain.UserDefinedFields
{
    public class UdfValue
    {
        public int UdfId { get; set; }

        public int ObjectId { get; set; }

        public string TextValue { get; set; }

        public int? UdfChoice { get; set; }

        public double? NumberValue { get; set; }

        public DateTime? DateValue { get; set; }

        /// <summary>
        /// True only when the text is null or empty and the choice, number and date are all null. A
        /// number of 0 still counts as a value.
        /// </summary>
        public bool IsEmpty =>
            string.IsNullOrEmpty(TextValue) && !UdfChoice.HasValue && !NumberValue.HasValue && !DateValue.HasValue;
    }
}
