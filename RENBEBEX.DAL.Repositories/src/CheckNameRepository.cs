/*
 * Checks whether a name is already taken for filters, obligation groups, obligations and
 * user-defined fields and groups. Each check returns a count of matching rows, except the
 * deleted-obligation check, which returns a matching id. Each query loads rows with ToListAsync
 * and compares names in memory with an invariant-culture, case-insensitive match, so a nonzero
 * count means the name is in use.
 */
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using System.Threading.Tasks;
using System;
using System.Linq;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.DAL.Repositories
{
    public class CheckNameRepository : BaseRepository, ICheckNameRepository
    {
        public CheckNameRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public async Task<int> CheckForFilterNameAsync(string name, int? filterId)
        {
            // Both sides are trimmed, so " Tax " matches "tax". The row whose lFilterId equals
            // filterId is skipped, so a filter being renamed does not clash with its own name.
            return (await Context.tblFilters.ToListAsync().ConfigureAwait(false))
                .Where(x => (x.sName.Trim().Equals(name.Trim(), StringComparison.InvariantCultureIgnoreCase)) && (x.lFilterId != filterId)).Count();
        }

        public async Task<int> CheckForObligationGroupNameAsync(string name)
        {
            // No trimming here, so a trailing space makes two names differ.
            return (await Context.tblObligationGroups.ToListAsync().ConfigureAwait(false))
                .Where(x => x.sName.Equals(name, StringComparison.InvariantCultureIgnoreCase)).Count();
        }

        public async Task<int> CheckForObligationNameAsync(string name)
        {

            return (await Context.tblObligations.Where(x => x.bDeleted == false).ToListAsync().ConfigureAwait(false))
                .Where(x => x.sObligationName.Trim().Equals(name.Trim(), StringComparison.InvariantCultureIgnoreCase)).Count();
        }

        public async Task<int> CheckForObligationRestoreNameAsync(string name)
        {
            // Searches only deleted obligations and returns the lObligationID of the first trimmed
            // match, or 0 if none matches.
            return (await Context.tblObligations.Where(x => x.bDeleted == true).ToListAsync().ConfigureAwait(false))
                .Where(x => x.sObligationName.Trim().Equals(name.Trim(), StringComparison.InvariantCultureIgnoreCase))
                .Select(x => x.lObligationID).FirstOrDefault();
        }

        public async Task<int> CheckForUDFGroupNameAsync(ObjectType objectType, string name)
        {
            // The object type filter runs in the database; only the name comparison runs in
            // memory.
            return (await Context.tblUdfGroups.Where(x => x.lObjectTypeId == (int)objectType).ToListAsync().ConfigureAwait(false))
                .Where(x => x.sName.Equals(name, StringComparison.InvariantCultureIgnoreCase)).Count();
        }

        public async Task<int> CheckForUDFNameAsync(ObjectType objectType, string name)
        {
            return (await Context.tblUdfs.Where(x => x.lObjectTypeId == (int)objectType).ToListAsync().ConfigureAwait(false))
                .Where(x => x.sUdfName.Equals(name, StringComparison.InvariantCultureIgnoreCase)).Count();
        }
    }
}
