/*
 * Stores and reads email alert definitions. Lists come back as id/name pairs produced by
 * AutoMapper, while a single alert or a lookup by name comes back as an EmailAlert. Most
 * operations run a DataDBContext routine inside AsyncHelper.Async. The deleted list and the name
 * lookup instead query the EmailAlerts set through EF Core. Delete and restore only change the
 * alert's status and record the acting desktop user taken from UserPrincipalities.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Emails
{
    public class EmailAlertRepository : BaseRepository, IEmailAlertRepository
    {
        private readonly IMapper _mapper;

        public EmailAlertRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var alerts = Context.GetEmailAlerts();
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(alerts);
            });
        }

        /// <summary>
        /// Keeps rows flagged IsDeleted and orders them by Name, then maps each one to an id/name
        /// pair. ConfigureAwait(false) lets the continuation run without the caller's
        /// synchronization context.
        /// </summary>
        public async Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
        {
            var alerts = await Context.EmailAlerts
                .Where(x => x.IsDeleted == true)
                .OrderBy(x => x.Name)
                .ToListAsync()
                .ConfigureAwait(false);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(alerts);
        }

        public Task<EmailAlert> GetAsync(int alertId)
        {
            return AsyncHelper.Async(() =>
            {
                var emailAlert = Context.GetEmailAlert(alertId);
                return _mapper.Map<EmailAlert>(emailAlert);
            });
        }

        /// <summary>
        /// Passes every editable field of alert to SaveEmailAlert, together with the desktop user
        /// id from userPrincipalities, and returns the int that SaveEmailAlert gives back.
        /// </summary>
        public Task<int> UpdateAsync(EmailAlert alert, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveEmailAlert(alert.Id,
                                              alert.Name,
                                              userPrincipalities.GetUpdateDesktopUserId(),
                                              alert.Comment,
                                              alert.EmailAddressInFiles,
                                              alert.SiteSpecificEmails,
                                              alert.SecondarySiteSpecificEmails,
                                              alert.TertiarySiteSpecificEmails,
                                              alert.SelectionId,
                                              alert.Report,
                                              alert.ReportExportFormat,
                                              alert.PreReportActions,
                                              alert.ExportLocation,
                                              alert.ForAllAutoImporters);
            });
        }

        /// <summary>
        /// Adding goes through the same SaveEmailAlert call as updating. The alert's Id is passed
        /// unchanged, so any split between insert and update rests with SaveEmailAlert.
        /// </summary>
        public Task<int> AddAsync(EmailAlert alert, UserPrincipalities userPrincipalities)
        {
            return UpdateAsync(alert, userPrincipalities);
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int emailAlertId)
        {
            return AsyncHelper.Async(() =>
            {
                var associations = Context.GetEmailAlertAssociations(emailAlertId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(associations);
            });
        }

        public async Task<EmailAlert> GetByNameAsync(string name)
        {
            // Surrounding whitespace is trimmed before the comparison, so ' Daily ' matches an
            // alert stored as 'Daily'. A null name throws here because Trim is called on it.
            name = name.Trim();

            // FirstOrDefaultAsync yields null when no alert has exactly that name, and that null
            // is then passed to the mapper.
            var emailAlert = await Context.EmailAlerts
                .Where(x => x.Name == name)
                .FirstOrDefaultAsync()
                .ConfigureAwait(false);

            return _mapper.Map<EmailAlert>(emailAlert);
        }

        public Task DeleteAsync(int id, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // This is a soft delete. The status is set to Deleted instead of the row being
                // removed, and the alert is then taken out of favourites under the "ALERT" object
                // type.
                Context.UpdateEmailAlertStatus(id, userPrincipalities.GetUpdateDesktopUserId(), (byte)StatusState.Deleted);
                Context.RemoveFromFavourites("ALERT", id);
            });
        }

        public Task RestoreAsync(int id, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the status goes back to Active; favourite entries that DeleteAsync removed
                // are not put back.
                Context.UpdateEmailAlertStatus(id, userPrincipalities.GetUpdateDesktopUserId(), (byte)StatusState.Active);
            });
        }
    }
}
