/*
 * Declares data point checks: parsing text to an optional double, comparing optional values with
 * physical limits, and extracting an optional tag character.
 */
namespace RENBEBEX.PrinoNex.Services.Interfaces
{
    public interface IDataPointValidator
    {
        double? ParseDoubleValue(string sText);

        bool IsGreaterThanPhysicalMaximum(double? value, double? maximumValue);

        bool IsLessThanPhysicalMinimum(double? value, double? minimumValue);

        char? ExtractTag(string sText);
    }
}
