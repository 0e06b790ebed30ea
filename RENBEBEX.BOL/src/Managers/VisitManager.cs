/*
 * Passes visit requests on to the visit repository, first turning a username into a user id. It
 * also reads the current thread's UI culture name for the repository's culture-dependent queries.
 * Visit details come back with their name and status passed through the translation service.
 * Uploaded files arrive as base64 text that is decoded before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using IVisitRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules.Visits.IVisitRepository;

namespace RENBEBEX.BOL.Managers
{
    public sealed class VisitManager : IVisitManager
    {
        private readonly IVisitRepository _visitRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly ITranslationService _translationService;
        
        public VisitManager(IVisitRepository visitRepository, IUsersRepository usersRepository, ITranslationService translationService)
        {
            _translationService = translationService;
            _visitRepository = visitRepository;
            _usersRepository = usersRepository;
        }

        public async Task<IEnumerable<CurrentVisit>> GetCurrentVisitsAsync(string username)
        {
            // Here the user comes from GetOrCreateUserAsync, whereas GetVisitListAsync and
            // SaveVisitFileAsync call GetUserByNameAsync instead.
            var user = await _usersRepository.GetOrCreateUserAsync(username).ConfigureAwait(false);
            // The culture name, in the form en-GB, is passed to the repository together with the
            // user id.
            var culture = Thread.CurrentThread.CurrentUICulture.Name;
            return await _visitRepository.GetCurrentVisitsAsync(culture, user.Id).ConfigureAwait(false);
        }

        public async Task<IEnumerable<CheckedOutVisitInfo>> GetCheckedOutVisitInfoAsync(int visitId)
        {
            var checkedOutVisitList = await _visitRepository.GetCheckedOutVisitInfoAsync(visitId).ConfigureAwait(false);

            return checkedOutVisitList;
        }

        public async Task<Visit> GetVisitByIdAsync(int visitId)
        {
            // Non-alphanumeric characters are stripped from the status before translation, so a
            // status of In Progress is looked up as InProgress. The visit name is looked up
            // unchanged.
            var rgx = new Regex("[^a-zA-Z0-9]");
            var visit = await _visitRepository.GetVisitDetailsAsync(visitId).ConfigureAwait(false);
            visit.Name = _translationService.GetTranslation(visit.Name);
            visit.StatusName = _translationService.GetTranslation(rgx.Replace(visit.StatusName, ""));
            
            return visit;
        }

        /// <summary>
        /// The new visit is reloaded through GetVisitByIdAsync so the caller receives the
        /// translated name and status.
        /// </summary>
        public async Task<Visit> CreateAndLoadAsync(int monitoringScheduleId, DateTime visitDate)
        {
            var visitId = await _visitRepository.CreateVisitOn(monitoringScheduleId, visitDate).ConfigureAwait(false);
            return await GetVisitByIdAsync(visitId).ConfigureAwait(false);
        }

        /// <summary>
        /// Cancelling is carried out as a check-in of the checkout with isCancelled set.
        /// </summary>
        public async Task<bool> CancelVisitAsync(int checkoutId)
        {
            return await _visitRepository.CheckInVisitAsync(checkoutId, isCancelled:true).ConfigureAwait(false);
        }

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetPendingMonitoringSchedulesAsync(string username)
        {
            var user = await _usersRepository.GetOrCreateUserAsync(username).ConfigureAwait(false);
            var culture = Thread.CurrentThread.CurrentUICulture.Name;
            var monitoringSchedules = await _visitRepository.GetPendingMonitoringSchedulesAsync(culture, user.Id).ConfigureAwait(false);
            // Materialized so the caller receives a list rather than the repository's sequence.
            return monitoringSchedules.ToList();
        }

        public async Task<IEnumerable<CurrentVisit>> GetVisitListAsync(int monitoringScheduleId, string username)
        {
            var culture = Thread.CurrentThread.CurrentUICulture.Name;
            var user = await _usersRepository.GetUserByNameAsync(username).ConfigureAwait(false);
            var visitList = await _visitRepository.GetVisitListAsync(monitoringScheduleId, culture, user.Id).ConfigureAwait(false);

            return visitList;
        }

        public async Task SaveVisitFileAsync(string fileName, string fileData, int sampleId, string username)
        {
            var user = await _usersRepository.GetUserByNameAsync(username).ConfigureAwait(false);
            // fileData carries base64 file content, and the decoded bytes are passed on despite
            // the variable name. Malformed base64 makes Convert.FromBase64String throw a
            // FormatException before the repository is called, though the user lookup has already
            // run.
            var fileNameDecoded = Convert.FromBase64String(fileData);
            await _visitRepository.SaveVisitFileAsync(fileName, fileNameDecoded, sampleId, user.Id).ConfigureAwait(false);
        }
    }
}
