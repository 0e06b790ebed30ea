/*
 * Serializable package record identified by a PackageCode, extending the shared feature-package
 * base.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using System.Globalization;

namespace RENBEBEX.BOL.Domain.Security;

[Serializable]
public class Package : BaseFeaturePackage
{
    public PackageCode Type { get; set; }

    /// <summary>
    /// Numeric package code, a colon, then Granted, formatted with the invariant culture.
    /// </summary>
    public string GrantedString => string.Format(CultureInfo.InvariantCulture, "{0}:{1}", (int)Type, Granted);
}
