/*
 * How a translation grid matches numbers: exact text, interpolation, range or cubic spline.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calculations;

public enum TranslationGridNumericMatchingOption
{
    ExactText,
    NumericInterpolation,
    NumericRange,
    CubicSpline
}
