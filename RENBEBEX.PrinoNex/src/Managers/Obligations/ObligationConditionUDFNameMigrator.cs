/*
 * Renames the obligation user-defined fields in each data database once, taking the new names from
 * custom language overrides. Migrate guards the work with a gateway flag. UpdateUdfNamesAsync
 * walks all databases. MigrateDatabase renames fields in one database and saves each changed field
 * through the repository built for that database id. A field takes the override display value that
 * matches its current name; the field named iConditionStatus, when no such override applies, takes
 * the per-database condition status label and has its choice texts swapped for matching overrides.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Upgrades;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.BOL.Managers.Databases;
using RENBEBEX.BOL.Managers.Translations;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using RENBEBEX.PrinoNex.Interfaces.Managers.Obligations;

namespace RENBEBEX.PrinoNex.Managers.Obligations
{
    public class ObligationConditionUDFNameMigrator : IObligationConditionUDFNameMigrator
    {
        private readonly IGatewayFlagRepository _gatewayFlagRepository;
        private readonly IDataDatabaseRepository _databaseRepository;
        private readonly ILegacyLanguageManager _languageRepository;
        private readonly Func<int, ICustomUserDefinedFieldRepository> _funcUserDefinedFieldRepository;
        private readonly DalManager _dalManager;
        private readonly IConfiguration _configuration;
        private readonly IAppSettings _appSettings;

        public ObligationConditionUDFNameMigrator(IGatewayFlagRepository gatewayFlagRepository, IDataDatabaseRepository databaseRepository, Func<int, ICustomUserDefinedFieldRepository> funcUserDefinedFieldRepository, DalManager dalManager, IConfiguration configuration, IAppSettings appSettings)
        {
            _gatewayFlagRepository = gatewayFlagRepository;
            _databaseRepository = databaseRepository;
            _funcUserDefinedFieldRepository = funcUserDefinedFieldRepository;
            _dalManager = dalManager;
            _configuration = configuration;
            _appSettings = appSettings;
            // This manager is built with a data-context factory that returns null, so it is not
            // bound to any database; MigrateDatabase builds its own per-database manager for
            // database-specific lookups.
            _languageRepository = new LegacyLanguageManager(new EFGatewayContextBuilder(configuration).Build(""), new Lazy<DataDBContext>(() => null), appSettings);
        }

        public void Migrate()
        {
            // The flag makes the migration run once. It is added only after every database has
            // been processed, so if any database throws, the flag is not written and the next call
            // starts again from the first database.
            if (!_gatewayFlagRepository.FlagExists(GatewayFlag.ResetConditionUdfNamesCustomLanguages))
            {
                UpdateUdfNamesAsync().GetAwaiter().GetResult();
                _gatewayFlagRepository.Add(GatewayFlag.ResetConditionUdfNamesCustomLanguages, 0);
            }
        }

        public void MigrateDatabase(int databaseId)
        {
            // Overrides come from the gateway-level manager and are matched below by KeyValue
            // against field names and choice values.
            var udfOverrides = _languageRepository.GetUserDefinedFieldOverrides();
            var languageRep = new LegacyLanguageManager(new EFGatewayContextBuilder(_configuration).Build(""), new Lazy<DataDBContext>(() => _dalManager.MP5DAL(databaseId)), _appSettings);
            var obligationConditionStatusLabel = languageRep.GetOverrideValues("OBC_ConditionStatus").FirstOrDefault();
            var obligationConditionStatusDefaultLabel = "";
            // The first OBC_ConditionStatus override found in this database supplies the label;
            // when there is none, the fixed text Condition Status is used.
            if (obligationConditionStatusLabel == null)
            {
                obligationConditionStatusDefaultLabel = "Condition Status";
            }
            else
            {
                obligationConditionStatusDefaultLabel = obligationConditionStatusLabel.DisplayValue;
            }
            var customUdfRep = _funcUserDefinedFieldRepository(databaseId);

            var customUdfs = customUdfRep.GetUngroupedForObjectTypeAsync(ObjectType.Obligation).GetAwaiter().GetResult();
            foreach (var field in customUdfs)
            {
                var stringKey = udfOverrides.FirstOrDefault(x => x.KeyValue == field.Name);
                // A blank or whitespace override display value is ignored, so the field keeps its
                // name and may still fall through to the condition status handling below.
                if (stringKey != null && !string.IsNullOrWhiteSpace(stringKey.DisplayValue))
                {
                    field.Name = stringKey.DisplayValue;
                    customUdfRep.UpdateAsync(field).GetAwaiter().GetResult();
                    continue;
                }
                // This is reached only when no usable override matched the name iConditionStatus;
                // the field is renamed and saved even if none of its choices change.
                if (field.Name == "iConditionStatus")
                {
                    field.Name = obligationConditionStatusDefaultLabel;
                    var choices = field.Choices.ToList();
                    // The loop reads the original collection while it edits the copy. A replaced
                    // choice is removed and re-added, so it moves to the end: choices (1,a),(2,b)
                    // with an override only for a become (2,b),(1,A). Unlike the name check, a
                    // matching override is applied here even when its display value is blank.
                    foreach (var pair in field.Choices)
                    {
                        var choiceStringKey = udfOverrides.FirstOrDefault(x => x.KeyValue == pair.Value);
                        if (choiceStringKey != null)
                        {
                            choices.Remove(pair);
                            choices.Add(new KeyValuePair<int, string>(pair.Key, choiceStringKey.DisplayValue));
                        }
                    }
                    // The existing choices are cleared so that the copy replaces them.
                    field.Choices.Clear();
                    field.Choices.AddRange(choices);
                    customUdfRep.UpdateAsync(field).GetAwaiter().GetResult();
                }
            }
        }

        private async Task UpdateUdfNamesAsync()
        {
            // Databases are processed one after another, each through the synchronous
            // MigrateDatabase.
            var databases = await _databaseRepository.GetAllAsync().ConfigureAwait(false);
            foreach (var database in databases)
                MigrateDatabase(database.Id);
        }
    }
}
