/*
 * Minimal user listing row: a Guid id and a user name, which the required modifier forces every
 * object initializer to set.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Entities.UserGroups;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema entities")]
[SuppressMessage("ReSharper", "IdentifierTypo", Justification = "Old schema entities")]
public class ListUsersResult {
    public Guid Id { get; set; }

    public required string UserName { get; set; }
}
