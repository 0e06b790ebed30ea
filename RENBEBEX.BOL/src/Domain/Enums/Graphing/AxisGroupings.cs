/*
 * Graph axis groupings as fixed upper-case string codes rather than enum values.
 */
namespace RENBEBEX.BOL.Domain.Enums.Graphing;

public static class AxisGroupings
{
    public const string SamplePoints = "SAMPLEPOINT";
    public const string Sources = "SOURCE";
    public const string Sites = "SITE";
    public const string Variables = "VARIABLE";
}
