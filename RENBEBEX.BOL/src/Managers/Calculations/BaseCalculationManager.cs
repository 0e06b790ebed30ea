/*
 * Holds the shared load, add, update, delete and restore logic for one kind of calculation, which
 * a subclass fixes through the repositories and ObjectType it passes in. A calculation is stored
 * as a main row plus link sets: parameter values, documents, sample point groups, sample points
 * and calculation groups, variables, variable suites, data sources and sample types, each kept by
 * its own repository. GetAsync loads the main row and appends each link set to the lists on the
 * returned object. AddAsync and UpdateAsync write the main row, keep the calculation-order entry
 * in step with IsActive, rewrite the link sets and then write an object log entry. Sample points
 * and calculation groups share one repository: in memory calculation groups are negative ids, and
 * they are written as absolute ids with a flag.
 */
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System;
using RENBEBEX.BOL.Domain.Documents;
using ICalculationRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations.ICalculationRepository;
using IUsersRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Users.IUsersRepository;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public abstract class BaseCalculationManager
    {
        private readonly ICalculationRepository _calculationRepository;
        private readonly IPredefinedCalculationParameterValueRepository _calculationParameterRepository;
        private readonly ICalculationSamplePointRepository _calculationSamplePointRepository;
        private readonly ICalculationSamplePointGroupRepository _calculationSamplePointGroupRepository;
        private readonly ICalculationVariableRepository _calculationVariableRepository;
        private readonly ICalculationVariableSuiteRepository _calculationVariableSuiteRepository;
        private readonly ICalculationDataSourceRepository _calculationDataSourceRepository;
        private readonly ICalculationSampleTypeRepository _calculationSampleTypeRepository;
        private readonly IDocumentManager _documentManager;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IPredefinedCalculationParameterTypeRepository _predefinedCalculationParameterTypeRepository;
        private readonly ICalculationOrderRepository _calculationOrderRepository;
        /// <summary>
        /// Tags document associations and object log entries, so one base class can serve several
        /// calculation kinds.
        /// </summary>
        private readonly ObjectType _objectType;

        protected BaseCalculationManager(ICalculationRepository calculationRepository,
                                        IPredefinedCalculationParameterValueRepository calculationParameterRepository,
                                        ICalculationSamplePointRepository calculationSamplePointRepository,
                                        ICalculationSamplePointGroupRepository calculationSamplePointGroupRepository,
                                        ICalculationVariableRepository calculationVariableRepository,
                                        ICalculationVariableSuiteRepository calculationVariableSuiteRepository,
                                        ICalculationDataSourceRepository calculationDataSourceRepository,
                                        ICalculationSampleTypeRepository calculationSampleTypeRepository,
                                        IDocumentManager documentManager,
                                        IObjectLogRepository objectLogRepository,
                                        IUsersRepository usersRepository,
                                        IAssociatedObjectUpdateService associatedObjectUpdateService,
                                        IPredefinedCalculationParameterTypeRepository predefinedCalculationParameterTypeRepository,
                                        ICalculationOrderRepository calculationOrderRepository,
                                        ObjectType objectType)
        {
            _calculationRepository = calculationRepository;
            _calculationParameterRepository = calculationParameterRepository;
            _calculationSamplePointRepository = calculationSamplePointRepository;
            _calculationSamplePointGroupRepository = calculationSamplePointGroupRepository;
            _calculationVariableRepository = calculationVariableRepository;
            _calculationVariableSuiteRepository = calculationVariableSuiteRepository;
            _calculationDataSourceRepository = calculationDataSourceRepository;
            _calculationSampleTypeRepository = calculationSampleTypeRepository;
            _documentManager = documentManager;
            _objectLogRepository = objectLogRepository;
            _usersRepository = usersRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _predefinedCalculationParameterTypeRepository = predefinedCalculationParameterTypeRepository;
            _calculationOrderRepository = calculationOrderRepository;
            _objectType = objectType;
        }

        public async Task<Calculation> GetAsync(int calculationId)
        {
            // A missing calculation is returned as null without loading any link sets.
            var calculation = await _calculationRepository.GetAsync(calculationId).ConfigureAwait(false);

            if (calculation != null)
            {
                // Results are appended to the calculation's existing lists, so those lists must
                // already exist and anything already in them is kept.
                var parameters = calculation.ParameterValues;
                // A calculation without a custom type is looked up with type id 0.
                parameters.AddRange(await _calculationParameterRepository.GetForCalculationAsync(calculation.Id, calculation.CustomCalculationTypeId ?? 0).ConfigureAwait(false));

                var documents = await _documentManager.GetByIdAndTypeAsync(calculationId, _objectType).ConfigureAwait(false);
                calculation.Documents.AddRange(documents);

                var groupList = calculation.SamplePointGroupIds;
                groupList.AddRange(await _calculationSamplePointGroupRepository.GetForAsync(calculation.Id).ConfigureAwait(false));

                // Null when no type matches, in which case HideCalcGroups is treated as false.
                var predefinedCalculationType = await GetPredefinedCalculationTypeAsync(calculation.CustomCalculationTypeId ?? 0).ConfigureAwait(false);

                var values = await _calculationSamplePointRepository.GetForCalculationAsync(calculation.Id, calculation.CalcType, predefinedCalculationType?.HideCalcGroups ?? false).ConfigureAwait(false);
                // Keys are split by sign, e.g. keys {4, -7, 0} put 4 into SamplePointIds and -7
                // into CalculationGroupIds, while 0 goes into neither list.
                calculation.SamplePointIds.AddRange(values.Where(x => x.Key > 0).Select(x => x.Key).ToList());
                calculation.CalculationGroupIds.AddRange(values.Where(x => x.Key < 0).Select(x => x.Key).ToList());

                var variableList = calculation.VariableIds;
                variableList.AddRange(await _calculationVariableRepository.GetForAsync(calculation.Id).ConfigureAwait(false));

                var suiteList = calculation.VariableSuiteIds;
                suiteList.AddRange(await _calculationVariableSuiteRepository.GetForAsync(calculation.Id).ConfigureAwait(false));

                var dataSourceList = calculation.DataSourceIds;
                dataSourceList.AddRange(await _calculationDataSourceRepository.GetForAsync(calculation.Id).ConfigureAwait(false));

                var sampleTypeList = calculation.SampleTypeIds;
                sampleTypeList.AddRange(await _calculationSampleTypeRepository.GetForAsync(calculation.Id).ConfigureAwait(false));

                // The name is left blank when no user is found for UpdateUserId.
                var user = await _usersRepository.GetByIdAsync(calculation.UpdateUserId).ConfigureAwait(false);
                calculation.UpdateUsername = user?.Name ?? string.Empty;

            }

            return calculation;
        }

        public async Task<int> AddAsync(Calculation calculation, UserPrincipalities userPrincipalities)
        {
            // The new id is stored on the object before any link set is written, because every
            // later call keys on calculation.Id.
            calculation.Id = await _calculationRepository.AddAsync(calculation, userPrincipalities).ConfigureAwait(false);

            // Active calculations get an order entry and inactive ones have any entry removed;
            // unlike UpdateAsync, this path adds without first checking ExistsAsync.
            if (calculation.IsActive)
            {
                await _calculationOrderRepository.AddAsync(calculation.Id, calculation.CalcType).ConfigureAwait(false);
            }
            else
            {
                await _calculationOrderRepository.DeleteAsync(calculation.Id, calculation.CalcType).ConfigureAwait(false);
            }

            // Only the document ids are passed on; the query is evaluated when the document
            // manager enumerates it.
            var documentIds = calculation.Documents.Select(document => document.Id);
            await _documentManager.AddAssociatedDocumentsAsync(documentIds, calculation.Id, _objectType).ConfigureAwait(false);
            // Parameter values and sample points are rewritten by the helpers below; the remaining
            // link sets are passed to the associated-object service with their repository.
            await UpdateParametersAsync(calculation).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationSamplePointGroupRepository, calculation.Id, calculation.SamplePointGroupIds).ConfigureAwait(false);


            await UpdateSamplePointsAndCalculationGroupsAsync(calculation).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(_calculationVariableRepository, calculation.Id, calculation.VariableIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationVariableSuiteRepository, calculation.Id, calculation.VariableSuiteIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationDataSourceRepository, calculation.Id, calculation.DataSourceIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationSampleTypeRepository, calculation.Id, calculation.SampleTypeIds).ConfigureAwait(false);
            // The creation entry is written only after every link set has been saved.
            await _objectLogRepository.AddAsync(_objectType, calculation.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return calculation.Id;
        }

        public async Task DeleteAsync(int calculationId, UserPrincipalities userPrincipalities)
        {
            // Loaded first so a missing id writes neither a delete nor a log entry.
            var calculation = await _calculationRepository.GetAsync(calculationId).ConfigureAwait(false);

            if (calculation != null)
            {
                await _calculationRepository.DeleteAsync(calculation.Id, userPrincipalities).ConfigureAwait(false);
                await _objectLogRepository.AddAsync(_objectType, calculation.Id, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
            }
        }

        public async Task RestoreAsync(int calculationId, UserPrincipalities userPrincipalities)
        {
            // A missing id does nothing and logs nothing.
            var calculation = await _calculationRepository.GetAsync(calculationId).ConfigureAwait(false);

            if (calculation != null)
            {
                await _calculationRepository.RestoreAsync(calculation.Id, userPrincipalities).ConfigureAwait(false);
                await _objectLogRepository.AddAsync(_objectType, calculation.Id, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
            }
        }

        public async Task UpdateAsync(Calculation calculation, UserPrincipalities userPrincipalities)
        {
            // The main row is saved before any link set or order entry is touched.
            await _calculationRepository.UpdateAsync(calculation, userPrincipalities).ConfigureAwait(false);

            if (calculation.IsActive)
            {
                // Adding only when no entry exists keeps repeated updates of an active calculation
                // from creating a second order entry.
                if (!(await _calculationOrderRepository.ExistsAsync(calculation.Id, calculation.CalcType).ConfigureAwait(false)))
                {
                    await _calculationOrderRepository.AddAsync(calculation.Id, calculation.CalcType).ConfigureAwait(false);
                }
            }
            else
            {
                await _calculationOrderRepository.DeleteAsync(calculation.Id, calculation.CalcType).ConfigureAwait(false);
            }

            var documentIds = calculation.Documents.Select(document => document.Id);
            // Documents go through the update call here, while AddAsync uses the add call.
            await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, calculation.Id, _objectType).ConfigureAwait(false);

            await UpdateParametersAsync(calculation).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationSamplePointGroupRepository, calculation.Id, calculation.SamplePointGroupIds).ConfigureAwait(false);

            await UpdateSamplePointsAndCalculationGroupsAsync(calculation).ConfigureAwait(false);

            await _associatedObjectUpdateService.UpdateAsync(_calculationVariableRepository, calculation.Id, calculation.VariableIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationVariableSuiteRepository, calculation.Id, calculation.VariableSuiteIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationDataSourceRepository, calculation.Id, calculation.DataSourceIds).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(_calculationSampleTypeRepository, calculation.Id, calculation.SampleTypeIds).ConfigureAwait(false);
            // Logged as Changed once all link sets are rewritten.
            await _objectLogRepository.AddAsync(_objectType, calculation.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Passes the name straight to the repository and returns its DuplicateEntity result.
        /// </summary>
        public Task<DuplicateEntity> GetByNameAsync(string name)
        {
            return _calculationRepository.GetDuplicateByNameAsync(name);
        }

        /// <summary>
        /// Loads every type and filters in memory, returning null when no Id matches, e.g. id 0
        /// unless some type has Id 0.
        /// </summary>
        private async Task<PredefinedCalculationType> GetPredefinedCalculationTypeAsync(int predefinedCalculationTypeId)
        {
            var predefinedCalculationTypes = await _predefinedCalculationParameterTypeRepository.GetAllAsync().ConfigureAwait(false);
            return predefinedCalculationTypes.FirstOrDefault(x => x.Id == predefinedCalculationTypeId);
        }

        private async Task UpdateParametersAsync(Calculation calculation)
        {
            // Clear down all the links, else we'll get duplicate entries...
            await _calculationParameterRepository.RemoveAllAsync(calculation.Id).ConfigureAwait(false);

            // Each value is added one at a time after the clear, so an empty ParameterValues list
            // leaves the calculation with no parameters.
            foreach (var param in calculation.ParameterValues)
            {
                await _calculationParameterRepository.AddAsync(calculation.Id, param).ConfigureAwait(false);
            }
        }

        private async Task UpdateSamplePointsAndCalculationGroupsAsync(Calculation calculation)
        {
            // Clear down all the links, else we'll get duplicate entries...
            await _calculationSamplePointRepository.RemoveAllAsync(calculation.Id, calculation.CalcType).ConfigureAwait(false);

            foreach (var samplePoint in calculation.SamplePointIds)
            {
                // The false flag marks the id as a sample point.
                await _calculationSamplePointRepository.AddAsync(calculation.Id, calculation.CalcType, false, samplePoint).ConfigureAwait(false);
            }

            foreach (var calcGroup in calculation.CalculationGroupIds)
            {
                // Math.Abs stores a group id such as -7 as 7, and the true flag keeps it marked as
                // a calculation group.
                await _calculationSamplePointRepository.AddAsync(calculation.Id, calculation.CalcType, true, Math.Abs(calcGroup)).ConfigureAwait(false);
            }
        }
    }
}
