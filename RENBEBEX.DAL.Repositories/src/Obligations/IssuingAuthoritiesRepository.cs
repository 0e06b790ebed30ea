using AutoMapper;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class IssuingAuthoritiesRepository : BaseRepository, IIssuingAuthorityRepository
    {
        private readonly IMapper _mapper;

        public IssuingAuthoritiesRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Reads the table directly and returns only rows not flagged deleted, ordered by name,
        /// unlike GetAsync, which goes through the status call.
        /// </summary>
        public async Task<List<ObligationIssuingAuthority>> GetObligationIssuingAuthoritiesAsync()
        {
            var entities = await Context.tblIssuingAuthority
                .Where(x => x.bDeleted == false)
                .OrderBy(x => x.sIssuingAuthorityName)
                .ToListAsync()
                .ConfigureAwait(false);
            return _mapper.Map<List<ObligationIssuingAuthority>>(entities);
        }

        /// <summary>
        /// Status 0 selects the active authorities, matching the value RestoreAsync writes.
        /// </summary>
        public Task<IEnumerable<ObligationIssuingAuthority>> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetObligationIssuingAuthoritiesWithStatus((int)StatusState.Active);
                return _mapper.Map<IEnumerable<ObligationIssuingAuthority>>(results);
            });
        }

        /// <summary>
        /// Status 1 selects the deleted authorities, matching the value DeleteAsync writes.
        /// </summary>
        public Task<IEnumerable<ObligationIssuingAuthority>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetObligationIssuingAuthoritiesWithStatus((int)StatusState.Deleted);
                return _mapper.Map<IEnumerable<ObligationIssuingAuthority>>(results);
            });
        }

        /// <summary>
        /// Update exiting authority in the database based on given parameters
        /// </summary>
        /// <param name="issuingAuthority">The authority to update</param>
        /// <param name="userPrincipalities">The current user</param>
        /// <returns>Id of the saved IssuingAuthority</returns>
        public Task<int> UpdateAsync(ObligationIssuingAuthority issuingAuthority, UserPrincipalities userPrincipalities)
        {
            // The Id of the given authority chooses which row is saved, so an Id of 0 here takes
            // the same path as AddAsync.
            return AsyncHelper.Async(() =>
            {
                // The user id comes from the current user and is passed to the save call as the
                // acting user.
                var desktopProHeaderUserId = userPrincipalities.GetUpdateDesktopUserId();
                return Context.SaveObligationIssuingAuthority(issuingAuthority.Id, issuingAuthority.Name, desktopProHeaderUserId);
            });
        }

        /// <summary>
        /// Create a new authority in the database based on given parameters
        /// </summary>
        /// <param name="issuingAuthority">New issuing authority</param>
        /// <param name="userPrincipalities">The current user</param>
        /// <returns>Id of created IssuingAuthority</returns>
        public Task<int> AddAsync(ObligationIssuingAuthority issuingAuthority, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var desktopProHeaderUserId = userPrincipalities.GetUpdateDesktopUserId();
                // Passing 0 as the id is what makes the save create a row instead of updating one;
                // any Id already on the object is ignored.
                return Context.SaveObligationIssuingAuthority(0, issuingAuthority.Name, desktopProHeaderUserId);
            });
        }

        /// <summary>
        /// Checks if the issuing is in use
        /// </summary>
        /// <param name="issuingId">The issuing authority id</param>
        /// <returns>True, if the issuing authority is in use</returns>
        public Task<bool> IsLinkedAsync(int issuingId)
        {
            // Any obligation returned for this authority counts as a link. The results are
            // enumerated only until the first item is found.
            return AsyncHelper.Async(()
                => Context.GetObligationsByIssuingAuthority(issuingId).Any());
        }

        /// <summary>
        /// Marks a issuing authority as deleted
        /// </summary>
        /// <param name="authorityId">The issuing authority id</param>
        /// <param name="userPrincipalities">The current user</param>
        public Task DeleteAsync(int authorityId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var desktopProHeaderUserId = userPrincipalities.GetUpdateDesktopUserId();
                // Delete is a status change to 1, not a row removal, so RestoreAsync can bring the
                // authority back with status 0.
                Context.UpdateObligationIssuingAuthorityStatus(authorityId, desktopProHeaderUserId, (int)StatusState.Deleted);
            });
        }

        /// <summary>
        /// Restore issuing authority
        /// </summary>
        /// <param name="authorityId">The issuing authority id</param>
        /// <param name="userPrincipalities">The current user</param>
        public Task RestoreAsync(int authorityId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var desktopProHeaderUserId = userPrincipalities.GetUpdateDesktopUserId();
                Context.UpdateObligationIssuingAuthorityStatus(authorityId, desktopProHeaderUserId, (int)StatusState.Active);
            });
        }

        /// <summary>
        /// Gets a issuing authority from the database using a given name.
        /// Null is returned if a IssuingAuthority is not found for the given name.
        /// </summary>
        /// <param name="name">name of the issuing authority to be returned</param>
        /// <returns>Returns a single issuing authority, or null if not found</returns>
        public Task<ObligationIssuingAuthority> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // The result may be null when no authority has this name, and the mapped value is
                // then returned as the method result.
                var entity = Context.GetObligationIssuingAuthorityByName(name);
                var ret = _mapper.Map<ObligationIssuingAuthority>(entity);
                return ret;
            });
        }
    }
}
