/*
 * Renames user-defined fields on obligation conditions in every data database, once, guarded by a
 * gateway flag so it runs only until that flag is written. Display-name overrides are read once
 * from the gateway. Each database's ungrouped obligation-condition fields are then renamed to
 * their override. The condition-status field instead gets that database's own override name plus
 * translated choice labels. Repository calls are awaited synchronously throughout, so Migrate
 * blocks until every database is done.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.DAL.Gateway;
using Microsoft.Extensions.Configuration;
using RENBEBEX.BOL.Managers.Databases;

namespace RENBEBEX.PrinoNex.Managers
{
    public class ObligationConditionUDFNameMigrator
    {
        private readonly IGatewayFlagRepository _gatewayFlagRepository;
        private readonly ILanguageRepository _languageRepository;
        private readonly IDataDatabaseRepository _databaseRepository;
        private readonly Func<int, IUserDefinedFieldRepository> _funcUserDefinedFieldRepository;
        private readonly DalManager _dalManager;
        private readonly IConfiguration _configuration;

        public ObligationConditionUDFNameMigrator(IGatewayFlagRepository gatewayFlagRepository, IDataDatabaseRepository databaseRepository, Func<int, IUserDefinedFieldRepository> funcUserDefinedFieldRepository, DalManager dalManager, IConfiguration configuration)
        {
            _gatewayFlagRepository = gatewayFlagRepository;
            _databaseRepository = databaseRepository;
            _funcUserDefinedFieldRepository = funcUserDefinedFieldRepository;
            _dalManager = dalManager;
            _configuration = configuration;
            // This repository's data context resolves to null, so it can serve only gateway
            // lookups such as the field overrides.
            _languageRepository = new LanguageRepository(new EFGatewayContextBuilder(_configuration).Build(), new Lazy<DAL.DataDBContext>(() => null));
        }

        public void Migrate()
        {
            // The flag is added only after the whole update returns, so an exception part-way
            // through leaves it unset and the next call to Migrate runs the update again.
            if (!_gatewayFlagRepository.FlagExists(GatewayFlag.ObligationConditionConditionStatus))
            {
                UpdateUdfNamesAsync().GetAwaiter().GetResult(); 
                _gatewayFlagRepository.Add(GatewayFlag.ObligationConditionConditionStatus, 0);
            }
        }

        private async Task UpdateUdfNamesAsync()
        {
            var udfNames = _languageRepository.GetUserDefinedFieldOverrides(); //better performance to pull them from the gateway once.
            var databases = await _databaseRepository.GetAllAsync().ConfigureAwait(false);
            foreach (var database in databases)
            {
                // A fresh repository is built for each database. Its lazy data context opens that
                // database's connection only when an override lookup needs it.
                var dataLanguageRepository = new LanguageRepository(new EFGatewayContextBuilder(_configuration).Build(), new Lazy<DAL.DataDBContext>(() =>
                {
                    return _dalManager.MP5DAL(database.Id);
                }));
                // Example: with no override for OBC_ConditionStatus the field is named Condition
                // Status; with an override whose display value is Status, the field becomes
                // Status.
                var conditionStatus = dataLanguageRepository.GetOverrideValues("OBC_ConditionStatus").FirstOrDefault();
                string conditionStatusName = ""; //if someone had renamed everything including the choices. others can't rename the choices.
                if (conditionStatus == null)
                {
                    conditionStatusName = "Condition Status";
                }
                else
                {
                    conditionStatusName = conditionStatus.DisplayValue;
                }
                var udfRepository = _funcUserDefinedFieldRepository(database.Id);

                var udfs = udfRepository.GetUngroupedUDFsByObjectTypeAsync(ObjectType.ObligationCondition)
                    .GetAwaiter().GetResult();

                foreach (var field in udfs)
                {
                    //check if the display value exists in the languages table otherwise keep the same name.
                    var udfName = udfNames.FirstOrDefault(x => x.KeyValue == field.Name);
                    // An override match takes precedence. A condition-status field whose name has
                    // its own override is therefore renamed by this branch, and its choices are
                    // left alone.
                    if (udfName != null && !String.IsNullOrWhiteSpace(udfName.DisplayValue))
                    {
                        field.Name = udfName.DisplayValue;
                        udfRepository.UpdateUserDefinedFieldAsync(field).GetAwaiter().GetResult();
                    }
                    else if(field.Name == "iConditionStatus")
                    {
                        field.Name = conditionStatusName;

                        // Choices are enumerated from the field while edits go to a copy, which
                        // keeps the loop from modifying the collection it walks.
                        var newFieldChoices = field.Choices.ToList();
                        //if a client had translated the backend validation choices we should replace it and use this instead.
                        foreach(var pair in field.Choices)
                        {
                            var item = udfNames.FirstOrDefault(x => x.KeyValue == pair.Value);
                            if (item != null)
                            {
                                // A translated choice keeps its key but moves to the end of the
                                // list. Choices (1,A),(2,B) with an override only for A become
                                // (2,B),(1,A'); with an override only for B they stay in order as
                                // (1,A),(2,B').
                                newFieldChoices.Remove(pair);
                                newFieldChoices.Add(new System.Collections.Generic.KeyValuePair<int, string>(pair.Key, item.DisplayValue));
                            }
                        }
                        field.Choices = newFieldChoices;
                        udfRepository.UpdateUserDefinedFieldAsync(field).GetAwaiter().GetResult();
                    }
                }

            }
        }
    }
}
