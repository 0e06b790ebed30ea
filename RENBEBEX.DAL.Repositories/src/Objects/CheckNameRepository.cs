/*
 * Counts or finds name clashes for filters, obligations, user-defined fields and user-defined
 * field groups. Each method narrows rows in the database where it can, loads them into memory, and
 * then compares names there, ignoring case under the invariant culture.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Objects
{
    public class CheckNameRepository : BaseRepository, ICheckNameRepository
    {
        public CheckNameRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public async Task<int> CheckForFilterNameAsync(string name, int? filterId)
        {
            // Loads every filter and matches in memory. Both names are trimmed, so a null name
            // throws. Passing the filter's own id drops its row, so saving a filter again under
            // its unchanged name returns 0.
            var result = await Context.tblFilters.ToListAsync().ConfigureAwait(false);

            return result.Where(x => x.sName.Trim().Equals(name.Trim(), StringComparison.InvariantCultureIgnoreCase) && x.lFilterId != filterId).Count();
        }

        public async Task<int> CheckForObligationNameAsync(string name)
        {
            var results = await Context.tblObligations.Where(x => x.bDeleted == false).ToListAsync().ConfigureAwait(false);

            // Filter name in memory
            return results.Where(x => x.sObligationName.Trim().Equals(name.Trim(), StringComparison.InvariantCultureIgnoreCase)).Count();
        }

        public async Task<int> CheckForObligationRestoreNameAsync(string name)
        {
            var results = await Context.tblObligations.Where(x => x.bDeleted == true).ToListAsync().ConfigureAwait(false);

            // Returns the id of the first deleted obligation whose trimmed name matches, or 0 when
            // none does.
            return results.Where(x => x.sObligationName.Trim().Equals(name.Trim(), StringComparison.InvariantCultureIgnoreCase)).Select(x => x.lObligationID).FirstOrDefault();
        }

        public async Task<int> CheckForUDFGroupNameAsync(ObjectType objectType, string name)
        {
            var result = await Context.tblUdfGroups.Where(x => x.lObjectTypeId == (int)objectType).ToListAsync().ConfigureAwait(false);
            // Unlike the filter and obligation checks, names are not trimmed here, so "Depth " and
            // "depth" do not clash.
            return result.Where(x => x.sName.Equals(name, StringComparison.InvariantCultureIgnoreCase)).Count();
        }

        public async Task<int> CheckForUDFNameAsync(ObjectType objectType, string name)
        {
            var result = await Context.tblUdfs.Where(x => x.lObjectTypeId == (int)objectType).ToListAsync().ConfigureAwait(false);
            return result.Where(x => x.sUdfName.Equals(name, StringComparison.InvariantCultureIgnoreCase)).Count();
        }
    }
}
