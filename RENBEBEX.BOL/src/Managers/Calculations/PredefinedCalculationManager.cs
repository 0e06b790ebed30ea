/*
 * Handles predefined calculations, reusing the shared logic in BaseCalculationManager under
 * ObjectType.CustomCalculation, so their saves and log entries use that object type. Its own
 * members are list queries that pass straight to the predefined calculation repository. It also
 * lists the available predefined calculation types from the parameter type repository.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.Calculations
{
    /// <summary>
    /// Takes the same dependencies as GeneralCalculationManager plus the predefined calculation
    /// repository, and differs in the object type it gives the base class.
    /// </summary>
    public class PredefinedCalculationManager(ICalculationRepository calculationRepository,
        IPredefinedCalculationParameterValueRepository calculationParameterRepository, ICalculationSamplePointRepository calculationSamplePointRepository,
        ICalculationSamplePointGroupRepository calculationSamplePointGroupRepository, ICalculationVariableRepository calculationVariableRepository,
        ICalculationVariableSuiteRepository calculationVariableSuiteRepository, ICalculationDataSourceRepository calculationDataSourceRepository,
        ICalculationSampleTypeRepository calculationSampleTypeRepository, IDocumentManager documentManager, IObjectLogRepository objectLogRepository,
        IUsersRepository usersRepository, IAssociatedObjectUpdateService associatedObjectUpdateService, IPredefinedCalculationRepository predefinedCalculationRepository,
        IPredefinedCalculationParameterTypeRepository predefinedCalculationParameterTypeRepository, ICalculationOrderRepository calculationOrderRepository)
            : BaseCalculationManager(calculationRepository, calculationParameterRepository, calculationSamplePointRepository,
                  calculationSamplePointGroupRepository, calculationVariableRepository, calculationVariableSuiteRepository, calculationDataSourceRepository,
                  calculationSampleTypeRepository, documentManager, objectLogRepository, usersRepository, associatedObjectUpdateService, predefinedCalculationParameterTypeRepository, calculationOrderRepository, ObjectType.CustomCalculation),
                  IPredefinedCalculationManager
    {
        private readonly IPredefinedCalculationRepository _predefinedCalculationRepository = predefinedCalculationRepository;
        // Kept here as well as being passed to the base class, because GetTypesAsync reads from it
        // directly.
        private readonly IPredefinedCalculationParameterTypeRepository _predefinedCalculationParameterTypeRepository = predefinedCalculationParameterTypeRepository;

        // Takes no inactive filter, unlike the general manager's GetActiveAsync.
        public Task<IEnumerable<CalculationListItem>> GetActiveAsync()
            => _predefinedCalculationRepository.GetActiveAsync();

        public Task<IEnumerable<CalculationListItem>> GetDeletedAsync()
            => _predefinedCalculationRepository.GetDeletedAsync();

        // The excludeInactive flag sits on the Id and name listing here, while in
        // GeneralCalculationManager it is on GetActiveAsync. It is passed through unchanged.
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(bool excludeInactive)
            => _predefinedCalculationRepository.GetAllAsync(excludeInactive);

        // Types come from the parameter type repository's GetAllAsync, not from the predefined
        // calculation repository.
        public Task<IEnumerable<PredefinedCalculationType>> GetTypesAsync()
            => _predefinedCalculationParameterTypeRepository.GetAllAsync();
    }
}
