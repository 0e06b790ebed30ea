/*
 * Manages the links between an email alert and its auto importers. Reads return plain importer ids
 * rather than mapped domain objects, and each method wraps one DataDBContext call in
 * AsyncHelper.Async.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Emails
{
    public class EmailAlertImporterRepository : BaseRepository, IEmailAlertImporterRepository
    {
        public EmailAlertImporterRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<IEnumerable<int>> GetForAsync(int emailAlertId)
        {
            return AsyncHelper.Async(() =>
            {
                // Each row is projected to its lAutoImportId, so the result is a sequence of ints
                // and no mapper is needed.
                return from e in Context.GetEmailAlertImporters(emailAlertId)
                       select e.lAutoImportId;
            });
        }

        public Task RemoveAsync(int emailAlertId, int importerId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveEmailAlertImporter(emailAlertId, importerId);
            });
        }

        public Task AddAsync(int emailAlertId, int importerId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddEmailAlertImporter(emailAlertId, importerId);
            });
        }
    }
}
