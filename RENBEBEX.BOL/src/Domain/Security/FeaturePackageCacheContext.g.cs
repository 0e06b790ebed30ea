namespace RENBEBEX.BOL.Domain.Security
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::RENBEBEX.BOL.Domain.Security.FeaturePackageCache))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::RENBEBEX.BOL.Domain.Security.UserFeatureAccess))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.ICollection<global::RENBEBEX.BOL.Domain.Security.Package>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.ICollection<global::RENBEBEX.BOL.Domain.Security.Feature>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.ICollection<global::RENBEBEX.BOL.Domain.Enums.Security.PackageCode>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.ICollection<global::RENBEBEX.BOL.Domain.Security.FeatureAccess>))]
    public partial class FeaturePackageCacheContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
