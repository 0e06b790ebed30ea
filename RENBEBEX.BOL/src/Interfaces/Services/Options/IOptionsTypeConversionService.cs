/*
 * Declares conversions between option strings and bool, double, int and string values. FromBool
 * can format as yes/no. The numeric and string readers fall back to zero or an empty string unless
 * a default is given.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Options;

public interface IOptionsTypeConversionService
{
    string FromBool(bool value, bool isYesNo = false);

    string FromDouble(double value);

    string FromInt(int value);

    bool ToBool(string optionString);

    double ToDouble(string optionString, double defaultValue = 0);

    int ToInt(string optionString, int defaultValue = 0);

    string ToString(string value, string defaultValue = "");
}
