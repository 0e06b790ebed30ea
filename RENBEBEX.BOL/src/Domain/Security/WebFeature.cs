/*
 * Feature package usage with granted and used data text; ToString shows package and total.
 */
namespace RENBEBEX.BOL.Domain.Security;

public class WebFeature
{
    #region properties

    public int FeaturePackage { get; set; }
    public int Total { get; set; }
    public string? GrantedData { get; set; }
    public string? UsedData { get; set; }

    #endregion

    /// <summary>
    /// Formats with invariant culture, so package 3 and total 10 give "3:10".
    /// </summary>
    public override string ToString()
    {
        return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}", FeaturePackage, Total);
    }
}
