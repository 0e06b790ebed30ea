/*
 * Reads numeric data values that may carry a leading < or > marker, and checks values against
 * optional physical bounds. A missing value or a missing bound never counts as out of range.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Services.Interfaces;

namespace RENBEBEX.PrinoNex.Services
{
    public class DataPointValidator : IDataPointValidator, RENBEBEX.BOL.Interfaces.Services.Selection.IDataPointValidator
    {
        /// <summary>
        /// Trying to parse the value, will attempt to trim the first character as it may be a '<' or '>' sign.
        /// </summary>
        public double? ParseDoubleValue(string sText)
        {
            if (sText == null)
            {
                return null;
            }

            var tag = ExtractTag(sText);
            var sValue = sText;

            // The marker is dropped from the trimmed text, so " <5.2" parses as 5.2. A lone "<" is
            // too short and stays as it is, so parsing fails and null is returned.
            if (tag is not null && sText.Length > 1)
            {
                sValue = sText.Trim().Substring(1);
            }

            var converted = double.TryParse(sValue, out var value);
            return converted ? value : null;
        }

        /// <summary>
        /// Requires non-null input because it trims the text; ParseDoubleValue checks for null
        /// before calling it.
        /// </summary>
        public char? ExtractTag(string sText)
        {
            char? result = null;

            if (sText.Trim().Length > 0)
            {
                if (sText.Trim().First() == '<' || sText.Trim().First() == '>')
                {
                    result = sText.Trim()[0];
                }
            }

            return result;
        }

        public bool IsGreaterThanPhysicalMaximum(double? value, double? maximumValue)
        {
            if (value == null || maximumValue == null) return false;

            return value > maximumValue;
        }

        public bool IsLessThanPhysicalMinimum(double? value, double? minimumValue)
        {
            if (value == null || minimumValue == null) return false;

            return value < minimumValue;
        }
    }
}
