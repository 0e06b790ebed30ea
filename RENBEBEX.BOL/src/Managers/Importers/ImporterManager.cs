/*
 * Manages auto-importers. It lists them, loads one, and creates, updates, deletes and restores
 * them. Each create, update, delete or restore writes an object log entry after the repository
 * call. Active or deleted importers are grouped into a fixed set of translated folders keyed by
 * base style. Scheduled-import log rows are turned into readable messages. Each message's
 * translation is used as a format template and filled with that row's string, integer or date
 * values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Importers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Importers
{
    public class ImporterManager : IImporterManager
    {
        /// <summary>
        /// Base style that marks a scheduled importer. GetAsync uses it to decide whether to load
        /// schedule details, and it is also the key of the last folder in CreateFolderStructure.
        /// </summary>
        private const string _scheduledImport = "MTYPE471";

        private readonly List<string> _excludedImporterTypes;
        private readonly IAutoImporterRepository _autoImporterRepository;
        private readonly ITranslationService _translationService;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IAutoImportLogRepository _autoImportLogRepository;

        public ImporterManager(IAutoImporterRepository autoImporterRepository, ITranslationService translationService,
            IObjectLogRepository objectLogRepository, IAutoImportLogRepository autoImportLogRepository)
        {
            // Base styles hidden from GetAllAsync. Only that method applies this list.
            _excludedImporterTypes = ["MTYPE459", "MTYPE464", "MTYPE468", "MTYPE469"];
            _autoImporterRepository = autoImporterRepository;
            _translationService = translationService;
            _objectLogRepository = objectLogRepository;
            _autoImportLogRepository = autoImportLogRepository;
        }

        public async Task<IEnumerable<ClientData.Importers.AutoImport>> GetAllAsync()
        {
            var autoImports = await _autoImporterRepository.GetAllAsync().ConfigureAwait(false);
            // Importers with Id of 0 or less, or with an excluded base style, are dropped. The
            // rest are mapped to the client shape. The Where and Select run lazily, each time the
            // result is enumerated.
            return autoImports.Where(a => a.Id > 0 && !_excludedImporterTypes.Contains(a.BaseStyle))
                .Select(a => new ClientData.Importers.AutoImport { AutoImportID = a.Id, Name = a.Name, Location = a.Location, Comment = a.Comment });
        }

        public async Task<Domain.Importers.AutoImport> GetAsync(int id)
        {
            var importer = await _autoImporterRepository.GetAsync(id).ConfigureAwait(false);
            // A null importer is returned as null. Only scheduled importers get their schedule and
            // parameters, loaded one after the other.
            if (importer?.BaseStyle == _scheduledImport)
            {
                importer.ScheduledImporter = await _autoImporterRepository.GetScheduledImporterAsync(id).ConfigureAwait(false);
                importer.ScheduledImporterParameters = await _autoImporterRepository.GetScheduledImporterParametersAsync(id).ConfigureAwait(false);
            }

            return importer;
        }

        public async Task DeleteAsync(int id, UserPrincipalities userPrincipalities)
        {
            // The log entry is written only if the delete completes without throwing. Restore
            // follows the same order.
            await _autoImporterRepository.DeleteAsync(id, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.AutoImport, id, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public async Task RestoreAsync(int id, UserPrincipalities userPrincipalities)
        {
            await _autoImporterRepository.RestoreAsync(id, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.AutoImport, id, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }

        public async Task<int> AddAsync(Domain.Importers.AutoImport autoImport, UserPrincipalities userPrincipalities, int? clonedId)
        {
            // The id returned by the repository is what gets logged and returned. clonedId is
            // passed only to the repository.
            var id = await _autoImporterRepository.AddAsync(autoImport, clonedId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.AutoImport, id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return id;
        }

        public async Task UpdateAsync(Domain.Importers.AutoImport autoImport, UserPrincipalities userPrincipalities)
        {
            await _autoImporterRepository.UpdateAsync(autoImport, userPrincipalities).ConfigureAwait(false);
            // The log entry uses autoImport.Id, so the id must be set on the object passed in.
            await _objectLogRepository.AddAsync(ObjectType.AutoImport, autoImport.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        public async Task<IEnumerable<AutoImportFolder>> GetActiveFoldersAsync()
        {
            var autoImporters = await _autoImporterRepository.GetActiveAsync().ConfigureAwait(false);
            // Active and deleted importers go through the same folder grouping.
            return CreateFolderStructure(autoImporters);
        }

        public async Task<IEnumerable<AutoImportFolder>> GetDeletedFoldersAsync()
        {
            var autoImporters = await _autoImporterRepository.GetDeletedAsync().ConfigureAwait(false);

            return CreateFolderStructure(autoImporters);
        }

        public async Task<IEnumerable<KeyValuePair<DateTime, string>>> GetScheduledImportLogAsync(int importerId)
        {
            var log = await _autoImportLogRepository.GetLogAsync(importerId).ConfigureAwait(false);

            // The message key is the enum member's name. For each message kind, a set number of
            // values fill the placeholders of the translated template. For example,
            // ScheduledImportError with StringValue "x" and StringValue2 "y" formats a "{0}: {1}"
            // template as "x: y". Members not named in the switch keep the raw translation.
            // Translation and formatting happen lazily, on every enumeration of the result.
            return log.Select(item =>
            {
                var message = _translationService.GetTranslation(item.Message.ToString());

                switch (item.Message)
                {
                    case AutoImportLogMessage.ScheduledImportAuthenticating:
                    case AutoImportLogMessage.ScheduledImportAuthenticated:
                    case AutoImportLogMessage.ScheduledImportRetrievingData:
                    case AutoImportLogMessage.ScheduledImportFileCreated:
                        // CurrentCulture decides how dates and numbers appear in these messages.
                        message = string.Format(CultureInfo.CurrentCulture, message, item.StringValue);
                        break;
                    case AutoImportLogMessage.ScheduledImportParameterLog:
                    case AutoImportLogMessage.ScheduledImportError:
                        message = string.Format(CultureInfo.CurrentCulture, message, item.StringValue, item.StringValue2);
                        break;
                    case AutoImportLogMessage.ScheduledImportFoundData:
                    case AutoImportLogMessage.ScheduledImportGenerated:
                    case AutoImportLogMessage.ScheduledImportWaiting:
                        message = string.Format(CultureInfo.CurrentCulture, message, item.IntegerValue);
                        break;
                    case AutoImportLogMessage.ScheduledImportNextCheck:
                        message = string.Format(CultureInfo.CurrentCulture, message, item.DateTimeValue);
                        break;
                    case AutoImportLogMessage.ScheduledImportCheckingData:
                        message = string.Format(CultureInfo.CurrentCulture, message, item.DateTimeValue, item.DateTimeValue2);
                        break;
                    case AutoImportLogMessage.None:
                    case AutoImportLogMessage.ScheduledImportStarted:
                    case AutoImportLogMessage.ScheduledImportFinished:
                        break;
                }
                return new KeyValuePair<DateTime, string>(item.AddedDate, message);
            });
        }

        /// <summary>
        /// Builds seven folders in a fixed order, each with a translated name. An importer whose
        /// base style matches none of them appears in no folder. A folder with no matches stays in
        /// the result, empty.
        /// </summary>
        private IEnumerable<AutoImportFolder> CreateFolderStructure(IEnumerable<Domain.Importers.AutoImport> importers)
        {
            IEnumerable<AutoImportFolder> folders = new List<AutoImportFolder>
            {
                new() { BaseStyle = "MTYPE457", Name = _translationService.GetTranslation("ImportType_MTYPE457") },
                new() { BaseStyle = "MTYPE454", Name = _translationService.GetTranslation("ImportType_MTYPE454") },
                new() { BaseStyle = "MTYPE455", Name = _translationService.GetTranslation("ImportType_MTYPE455") },
                new() { BaseStyle = "MTYPE456", Name = _translationService.GetTranslation("ImportType_MTYPE456") },
                new() { BaseStyle = "MTYPE470", Name = _translationService.GetTranslation("ImportType_MTYPE470") },
                new() { BaseStyle = "MTYPE460", Name = _translationService.GetTranslation("ImportType_MTYPE460") },
                new() { BaseStyle = _scheduledImport, Name = _translationService.GetTranslation("ImportType_ScheduledImport") }
            };
            foreach (var folder in folders)
            {
                // The importer sequence is scanned once per folder, so seven times in total.
                // Importers with Id of 0 or less are skipped, as in GetAllAsync.
                folder.AutoImports.AddRange(importers
                    .Where(i => i.Id > 0 && i.BaseStyle == folder.BaseStyle)
                    .Select(i => new KeyValuePair<int, string>(i.Id, i.Name)));
            }

            return folders;
        }
    }
}
