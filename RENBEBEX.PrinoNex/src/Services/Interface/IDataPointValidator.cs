
/*
 * Declares parsing a data point's text into a nullable number and a nullable tag character, and
 * checking values against physical limits.
 */
namespace RENBEBEX.PrinoNex.Services.Interface {
    public interface IDataPointValidator {
        double? ParseDoubleValue(string sText);
        bool IsGreaterThanPhysicalMaximum(double? value, double? maximumValue);
        bool IsLessThanPhysicalMinimum(double? value, double? minimumValue);
        char? ExtractTag(string sText);
    }
}
