/*
 * Extends the Entity Framework context so its database commands may run up to an hour before
 * timing out.
 */
using System.Data.Entity.Infrastructure;

namespace RENBEBEX.DAL.Gateway
{
    public class GatewayDB : GatewayEntities
    {
        public GatewayDB(string connectionString)
            : base(connectionString)
        {
            ((IObjectContextAdapter)this).ObjectContext.CommandTimeout = 3600; // 1 hour
        }
    }
}
