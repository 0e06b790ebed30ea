/*
 * Read-only contract for permission records as tblPermission entities, listing all of them or
 * fetching one by int ID. It is disposable and also an IGatewayRepository.
 */
using RENBEBEX.DAL.Gateway;
using RENBEBEX.BOL.Interfaces;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IPermissionRespository : IDisposable, IGatewayRepository
    {
        IEnumerable<tblPermission> GetPermissions();
        tblPermission GetPermission(int id);
    }
}
