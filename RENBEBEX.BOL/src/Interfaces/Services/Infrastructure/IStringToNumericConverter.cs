/*
 * Declares parsing of a string into a nullable double, given a variable type and culture.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Enums.Variables;

namespace RENBEBEX.BOL.Interfaces.Services.Infrastructure;

public interface IStringToNumericConverter
{
    double? ConvertToDouble(VariableType variableType, string value, CultureInfo culture);
}
