/*
 * Handles general calculations, with the shared create, read and update logic in
 * BaseCalculationManager under ObjectType.Calculation. The list queries pass straight through to
 * the calculation repository. ValidateCalculationAsync checks a formula by screening its text and
 * then running it as a SQL SELECT through the repository. The outcome comes back in a
 * ValidateCalculationResult.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System.Text.RegularExpressions;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class GeneralCalculationManager(ICalculationRepository calculationRepository,
        IPredefinedCalculationParameterValueRepository calculationParameterRepository, ICalculationSamplePointRepository calculationSamplePointRepository,
        ICalculationSamplePointGroupRepository calculationSamplePointGroupRepository, ICalculationVariableRepository calculationVariableRepository,
        ICalculationVariableSuiteRepository calculationVariableSuiteRepository, ICalculationDataSourceRepository calculationDataSourceRepository,
        ICalculationSampleTypeRepository calculationSampleTypeRepository, IDocumentManager documentManager, IObjectLogRepository objectLogRepository, IUsersRepository usersRepository, IAssociatedObjectUpdateService associatedObjectUpdateService,
        IPredefinedCalculationParameterTypeRepository predefinedCalculationParameterTypeRepository, ICalculationOrderRepository calculationOrderRepository)
            : BaseCalculationManager(calculationRepository, calculationParameterRepository, calculationSamplePointRepository,
                  calculationSamplePointGroupRepository, calculationVariableRepository, calculationVariableSuiteRepository, calculationDataSourceRepository,
                  calculationSampleTypeRepository, documentManager, objectLogRepository, usersRepository, associatedObjectUpdateService, predefinedCalculationParameterTypeRepository, calculationOrderRepository, ObjectType.Calculation),
                  IGeneralCalculationManager
    {
        /// <summary>
        /// Separate reference to the calculation repository, used by the list queries and by
        /// RunAsync in validation.
        /// </summary>
        private readonly ICalculationRepository _calculationRepository = calculationRepository;

        /// <summary>
        /// excludeInactive is passed through unchanged, and filtering is left to the repository.
        /// </summary>
        public Task<IEnumerable<CalculationListItem>> GetActiveAsync(bool excludeInactive)
            => _calculationRepository.GetActiveAsync(excludeInactive);

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
            => _calculationRepository.GetAllAsync();

        public Task<IEnumerable<CalculationListItem>> GetDeletedAsync()
            => _calculationRepository.GetDeletedAsync();

        public async Task<ValidateCalculationResult> ValidateCalculationAsync(string calculation)
        {
            var result = new ValidateCalculationResult();

            // check if calculation is empty
            result.Missing = calculation.Trim().Length == 0;
            // A missing formula skips both the screen and the query, and IsValid and Value keep
            // their defaults.
            if (!result.Missing)
            {
                //check if formula has suspicious code
                if (Regex.IsMatch(calculation.ToUpperInvariant(), "(;|DROP|SELECT|--|INSERT|ALTER|UPDATE)"))
                {
                    result.IsValid = false;
                }else
                {
                    // For example "2+3" becomes "SELECT 2+3 as Result", so the repository returns
                    // one value named Result.
                    var sql = "SELECT " + calculation + " as Result";
                    // This check is case-sensitive, unlike the screen above. When it matches, the
                    // plain SELECT built above is discarded.
                    if (calculation.Contains("IF"))
                    {
                        //its if statement
                        sql = calculation
                            .Replace("THEN", " BEGIN SELECT ")
                            .Replace("ELSE", " as Result END ELSE BEGIN SELECT ");
                        sql += " as Result END";
                    }

                    // Both IsValid and Value come only from the repository's run of the built SQL.
                    var dbResult = await _calculationRepository.RunAsync(sql).ConfigureAwait(false);
                    result.IsValid = dbResult.IsValid;
                    result.Value = dbResult.Value;
                }
            }

            return result;
        }
    }
}
