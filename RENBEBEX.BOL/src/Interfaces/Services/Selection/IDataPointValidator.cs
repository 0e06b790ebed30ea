/*
 * Declares parsing of text into a nullable double, extraction of a nullable tag character, and
 * checks against optional physical minimum and maximum values.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Selection;

public interface IDataPointValidator
{
    double? ParseDoubleValue(string? sText);

    bool IsGreaterThanPhysicalMaximum(double? value, double? maximumValue);

    bool IsLessThanPhysicalMinimum(double? value, double? minimumValue);

    char? ExtractTag(string? sText);
}
