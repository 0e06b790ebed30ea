using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway.Enums;

/// <summary>
/// Enum designed to be used when a value for UpdateUserId is needed, but add/update
/// operations are not being done by a user.
/// </summary>
public enum UpdateUserId {
    /// <summary>
    /// No user exists for this record's creation/update
    /// </summary>
    None = 0,
}
