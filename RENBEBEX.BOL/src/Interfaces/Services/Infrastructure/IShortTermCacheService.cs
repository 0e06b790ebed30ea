/*
 * Holds short-lived state: nullable current and temporary selection ids, and nullable user role
 * lists keyed by user Guid.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Services.Infrastructure;

public interface IShortTermCacheService
{
    int? CurrentSelectionId { get; set; }

    int? TemporarySelectionId { get; set; }

    IDictionary<Guid, IEnumerable<UserRole>?> UserRoles { get; }
}
