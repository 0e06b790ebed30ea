/*
 * Reads the last modified date for a whole object type or for one object; the date is nullable.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IObjectRepository
    {
        Task<DateTime?> GetLastModifiedDateAsync(ObjectType objectType);
        Task<DateTime?> GetLastModifiedDateAsync(ObjectType objectType, int objectId);
    }
}
