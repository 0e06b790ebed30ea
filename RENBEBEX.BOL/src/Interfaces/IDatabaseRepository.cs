/*
 * Declares gateway database access: fetch by ID, query all, and remove a database from the
 * gateway; implementations must be disposed.
 */
using System;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Interfaces {
    public interface IDatabaseRepository : IDisposable, IGatewayRepository {
        tblDatabase GetDatabase(int id);
        void DeleteMP5DatabaseFromGateway(int databaseId);
        System.Linq.IQueryable<tblDatabase> GetAll();
    }
}
