/*
 * Declares async user storage operations. It lists AspNetUser records filtered by nullable
 * deactivated and deleted flags, transfers one user to another and deletes the first under the
 * caller's principalities, and reads a user's audit history.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;

public interface IUserRepository
{
    Task<IEnumerable<AspNetUser>> GetAllAsync(bool? deactivated, bool? deleted);

    Task TransferAndDeleteAsync(Guid userToDelete, Guid userToTransferTo, UserPrincipalities userPrincipalities);

    Task<IEnumerable<AuditHistory>> GetAuditHistoryAsync(Guid userId);
}
