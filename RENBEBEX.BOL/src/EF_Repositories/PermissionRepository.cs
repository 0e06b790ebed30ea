/*
 * Reads permission rows from the gateway context supplied through BaseGatewayRepository.
 */
using RENBEBEX.BOL.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Linq.Expressions;
using System.Data.Entity;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class PermissionRepository : BaseGatewayRepository, IPermissionRespository
    {
        public PermissionRepository()
            : base()
        {

        }        

        public PermissionRepository(GatewayEntities pGateway)
            : base(pGateway)
        {
            
        }

        public IEnumerable<tblPermission> GetPermissions()
        {
            // Returns the unexecuted query, so each enumeration runs against the database.
            return Gateway.tblPermissions.Select(p => p);
        }

        public tblPermission GetPermission(int id)
        {
            // Single throws unless exactly one permission has this ID.
            return Gateway.tblPermissions.Where(p => p.ID == id).Single();
        }
    }
}
