using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Globalization;

namespace RENBEBEX.BOL.Services.Options
{
    /// <summary>
    /// Converts tblOptions values in the forms the older OptionsRepository wrote and read: booleans as
    /// "True"/"False", or "Yes"/"No" where isYesNo is set; numbers in the invariant culture.
    /// </summary>
    public class OptionsTypeConversionService : IOptionsTypeConversionService
    {
        public string FromBool(bool value, bool isYesNo = false)
        {
            if (isYesNo)
            {
                return value == false ? "No" : "Yes";
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public string FromDouble(double value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public string FromInt(int value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Either stored form counts as true ("True" or "Yes", in any case); a missing value is false.
        /// </summary>
        public bool ToBool(string optionString)
        {
            var value = optionString?.ToUpperInvariant();
            return value == "TRUE" || value == "YES";
        }

        public double ToDouble(string optionString, double defaultValue = 0)
        {
            return double.TryParse(optionString, NumberStyles.Float, CultureInfo.InvariantCulture, out var parsed) ? parsed : defaultValue;
        }

        public int ToInt(string optionString, int defaultValue = 0)
        {
            return int.TryParse(optionString, NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsed) ? parsed : defaultValue;
        }

        public string ToString(string value, string defaultValue = "")
        {
            return value ?? defaultValue;
        }
    }
}
