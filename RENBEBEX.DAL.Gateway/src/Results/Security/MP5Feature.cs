/*
 * A feature row: an integer feature id, a user feature flag, and optional granted and used feature
 * strings.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Security;

[SuppressMessage("ReSharper", "IdentifierTypo", Justification = "Old schema types")]
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class MP5Feature {
    public bool bUserFeature { get; set; }

    public int lFeatureID { get; set; }

    public string? sGrantedFeatures { get; set; }

    public string? sUsedFeatures { get; set; }
}
