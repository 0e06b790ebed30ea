/*
 * Manages threshold level types. Lookups and name validation pass straight to the repository, and
 * an object log entry follows each create, update and delete. Deletion is guarded: the repository
 * first reports what still depends on the level type, and only an empty report lets the delete and
 * its log entry go ahead. The report entries are turned into translated, readable strings, which
 * are returned to the caller in either case.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Linq;
using System.Text;

namespace RENBEBEX.BOL.Managers.Thresholds
{
    public class ThresholdLevelTypeManager : IThresholdLevelTypeManager
    {
        private readonly IThresholdLevelTypeRepository _thresholdLevelTypeRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly ITranslationService _translationService;

        public ThresholdLevelTypeManager
        (
            IThresholdLevelTypeRepository thresholdLevelTypeRepository,
            IObjectLogRepository objectLogRepository,
            ITranslationService translationService
        )
        {
            _thresholdLevelTypeRepository = thresholdLevelTypeRepository;
            _objectLogRepository = objectLogRepository;
            _translationService = translationService;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return _thresholdLevelTypeRepository.GetAllAsync();
        }

        public Task<IEnumerable<ThresholdLevelType>> GetAllDetailedAsync()
        {
            return _thresholdLevelTypeRepository.GetAllDetailedAsync();
        }

        public Task<ThresholdLevelType> GetAsync(int thresholdLevelTypeId)
        {
            return _thresholdLevelTypeRepository.GetAsync(thresholdLevelTypeId);
        }

        public async Task<int> AddAsync(ThresholdLevelType thresholdLevelType, UserPrincipalities userPrincipalities)
        {
            // Id is set to 0 before AddAsync so a caller-supplied id is not passed on; the id the
            // repository returns is what gets logged and returned, and it is not written back onto
            // thresholdLevelType.
            thresholdLevelType.Id = 0;
            int thresholdLevelTypeId = await _thresholdLevelTypeRepository.AddAsync(thresholdLevelType).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.ThresholdLevelType, thresholdLevelTypeId, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return thresholdLevelTypeId;
        }

        public async Task UpdateAsync(ThresholdLevelType thresholdLevelType, bool renameExistingLevels, UserPrincipalities userPrincipalities)
        {
            // renameExistingLevels and userPrincipalities are only passed through to the
            // repository; the change log entry follows once the update has finished.
            await _thresholdLevelTypeRepository.UpdateAsync(thresholdLevelType, renameExistingLevels, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.ThresholdLevelType, thresholdLevelType.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        public async Task<IEnumerable<string>> DeleteAsync(int thresholdLevelTypeId, UserPrincipalities userPrincipalities)
        {
            // Each DeleteCheckError names an object still linked to this level type. Nothing is
            // deleted unless this sequence is empty, so a caller can read an empty returned
            // sequence as a completed delete.
            IEnumerable<DeleteCheckError> results = await _thresholdLevelTypeRepository.CheckDeleteAsync(thresholdLevelTypeId).ConfigureAwait(false);

            if (!results.Any())
            {
                await _thresholdLevelTypeRepository.DeleteAsync(thresholdLevelTypeId).ConfigureAwait(false);
                await _objectLogRepository.AddAsync(ObjectType.ThresholdLevelType, thresholdLevelTypeId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
            }

            // Select is lazy, so ConvertToResponse and its translation lookups run when the caller
            // enumerates the result, not inside this method.
            return results.Select(x => ConvertToResponse(x));
        }

        public Task<DuplicateEntity> ValidateNameAsync(string name, int thresholdLevelTypeId)
        {
            return _thresholdLevelTypeRepository.ValidateNameAsync(name, thresholdLevelTypeId);
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int thresholdLevelTypeId)
        {
            return _thresholdLevelTypeRepository.GetAssociationsAsync(thresholdLevelTypeId);
        }

        public Task<IEnumerable<ThresholdLevelTypeVariable>> GetForCalculationsAsync()
        {
            return _thresholdLevelTypeRepository.GetForCalculationsAsync();
        }

        #region Private
        /// <summary>
        /// Builds one message per blocking object: lPriority 0 picks the ThresholdRule translation
        /// and any other value the ThresholdLevel one, and the object name follows after a dash.
        /// For lPriority 0 and sObjectName North, the result is the ThresholdRule translation
        /// followed by " - North".
        /// </summary>
        private string ConvertToResponse(DeleteCheckError result)
        {
            StringBuilder responseString = new StringBuilder();
            if (result.lPriority == 0)
            {
                responseString.Append(_translationService.GetTranslation("ThresholdRule"));
            }
            else
            {
                responseString.Append(_translationService.GetTranslation("ThresholdLevel"));
            }
            responseString.Append(" - " + result.sObjectName);

            return responseString.ToString();
        }
        #endregion

    }
}
