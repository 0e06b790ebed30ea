using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Passthrough;

/// <summary>
/// Contract for creating desktop sessions. The result is nullable, so callers must handle the case
/// where no session GUID is issued for the given user and role.
/// </summary>
public interface IDesktopRepository
{
  /// <summary>
  /// Generates a GUID for the user and role passed in
  /// </summary>
  /// <param name="userId">UserID to generate session for</param>
  /// <param name="role">Role to generate session for</param>
  /// <returns>GUID for user. </returns>
  Guid? CreateDesktopUserSession(int userId, MP5Role role);
}
