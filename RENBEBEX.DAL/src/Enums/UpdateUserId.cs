namespace RENBEBEX.DAL.Enums;

/// <summary>
/// Common values of Update User ID.
/// </summary>
public enum UpdateUserId
{
    /// <summary>
    /// Zero is also what an unset int update user column holds.
    /// </summary>
    None = 0
}
