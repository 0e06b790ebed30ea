/*
 * Turns a recalculation request into calls that mark variable data for recalculation over the
 * requested sample points and date range. RecalculateAsync runs four passes in a fixed order:
 * predefined calculations, general calculations, aggregates and translation grids, and it skips a
 * pass when its id list is empty. Each pass loads its objects, skips those whose status does not
 * qualify, works out the variable ids each one depends on and calls MarkForRecalculationAsync once
 * per variable. Marks are not deduplicated across passes, so a variable shared by two objects is
 * marked twice.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class RecalculateManager : IRecalculateManager
    {
        #region Members
        
        /// <summary>
        /// Source filter passed by every pass except general calculations, which take the source
        /// list from each variable tag instead.
        /// </summary>
        private const string _allSources = "0";

        private readonly ICalculationRepository _calculationRepository;
        private readonly IAggregateRepository _aggregateRepository;
        private readonly ITranslationGridRepository _translationGridRepository;
        private readonly IPredefinedCalculationParameterValueRepository _predefinedCalculationParameterValueRepository;
        private readonly IVariableRepository _variableRepository;
        private readonly ICalculationVariableRepository _calculationVariableRepository;

        #endregion

        #region Construction

        public RecalculateManager(ICalculationRepository calculationRepository,
            IAggregateRepository aggregateRepository,
            ITranslationGridRepository translationGridRepository, 
            IPredefinedCalculationParameterValueRepository predefinedCalculationParameterValueRepository,
            IVariableRepository variableRepository,
            ICalculationVariableRepository calculationVariableRepository)
        {
            _calculationRepository = calculationRepository;
            _aggregateRepository = aggregateRepository;
            _translationGridRepository = translationGridRepository;
            _predefinedCalculationParameterValueRepository = predefinedCalculationParameterValueRepository;
            _variableRepository = variableRepository;
            _calculationVariableRepository = calculationVariableRepository;
        }

        #endregion

        #region Overrides
        
        /// <summary>
        /// Recalculate calculations.
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        /// <param name="userPrincipalities">User principalities.</param>
        public async Task RecalculateAsync(CalculationRecalculateParameters parameters, UserPrincipalities userPrincipalities)
        {
            // Each pass is awaited before the next one starts, so marks are issued one after
            // another, and an exception in one pass stops the later passes.
            if (parameters.PredefinedCalculationIds.Any())
            {
                await RecalculatePredefinedCalculationsAsync(parameters.PredefinedCalculationIds, parameters.SamplePointIds, parameters.DateFrom, parameters.DateTo, userPrincipalities).ConfigureAwait(false);
            }

            if (parameters.GeneralCalculationIds.Any())
            {
                await RecalculateGeneralCalculationsAsync(parameters.GeneralCalculationIds, parameters.SamplePointIds, parameters.DateFrom, parameters.DateTo, userPrincipalities).ConfigureAwait(false);
            }

            if (parameters.AggregateIds.Any())
            {
                await RecalculateAggregatesAsync(parameters.AggregateIds, parameters.SamplePointIds, parameters.DateFrom, parameters.DateTo, userPrincipalities).ConfigureAwait(false);
            }

            if (parameters.TranslationIds.Any())
            {
                await RecalculateTranslationsAsync(parameters.TranslationIds, parameters.SamplePointIds, parameters.DateFrom, parameters.DateTo, userPrincipalities).ConfigureAwait(false);
            }
        }

        #endregion

        #region Util methods

        /// <summary>
        /// For each active, non-deleted predefined calculation, marks two sets of variables: those
        /// named by variable-type parameter values, and those listed for the calculation, or every
        /// variable when CustomAllVariables is set. Ids that load as null are skipped without
        /// error.
        /// </summary>
        private async Task RecalculatePredefinedCalculationsAsync(IEnumerable<int> predefinedCalculationIds, IEnumerable<int> samplePointIds, DateTime dateFrom, DateTime dateTo, UserPrincipalities userPrincipalities)
        {
            foreach (var predefinedCalculationId in predefinedCalculationIds)
            {
                var predefinedCalculation = await _calculationRepository.GetAsync(predefinedCalculationId).ConfigureAwait(false);

                // check predefined calculation status
                if (predefinedCalculation is { IsActive: true, IsDeleted: false })
                {
                    // A missing CustomCalculationTypeId is passed as 0 through GetValueOrDefault.
                    var parameterValues = await _predefinedCalculationParameterValueRepository.GetForCalculationAsync(predefinedCalculationId, predefinedCalculation.CustomCalculationTypeId.GetValueOrDefault()).ConfigureAwait(false);
                    foreach (var parameterValue in parameterValues)
                    {
                        if (parameterValue.ObjectType == Domain.Enums.Objects.ObjectType.Variable
                            && parameterValue.ValueNumeric != null)
                        {
                            // The numeric parameter value is cast to int and used as the variable
                            // id to mark.
                            await _calculationRepository.MarkForRecalculationAsync(samplePointIds, 
                                    (int)parameterValue.ValueNumeric.Value, 
                                    _allSources, 
                                    dateFrom, 
                                    dateTo, 
                                    userPrincipalities)
                                .ConfigureAwait(false);
                        }
                    }
                        
                    // now also get the variable(s) that are set-up in calculation_variables.
                    IEnumerable<int> variableIds;
                    // With CustomAllVariables set, every variable from the repository gets its own
                    // mark call, so the number of calls grows with the size of the variable table.
                    if (predefinedCalculation.CustomAllVariables)
                    {
                        var allVariables = await _variableRepository.GetAllVariablesAsync().ConfigureAwait(false);
                        variableIds = allVariables.Select(v => v.Id).ToList();
                    }
                    else
                    {
                        variableIds = await _calculationVariableRepository
                            .GetForAsync(predefinedCalculationId)
                            .ConfigureAwait(false);
                    }

                    // A variable that appears both as a parameter value and in this list is marked
                    // twice.
                    foreach (var variableId in variableIds)
                    {
                        await _calculationRepository
                            .MarkForRecalculationAsync(samplePointIds, variableId, _allSources, dateFrom, dateTo, userPrincipalities)
                            .ConfigureAwait(false);
                    }
                }
            }
        }

        /// <summary>
        /// Pulls variable references out of the EncodedText of each active, non-deleted calculation
        /// and marks each distinct one, using the tag's own source ids and, when the tag gives one,
        /// its own sample point.
        /// </summary>
        private async Task RecalculateGeneralCalculationsAsync(IEnumerable<int> generalCalculationIds, IEnumerable<int> samplePointIds, DateTime dateFrom, DateTime dateTo, UserPrincipalities userPrincipalities)
        {
            foreach (var generalCalculationId in generalCalculationIds)
            {
                var generalCalculation = await _calculationRepository.GetAsync(generalCalculationId).ConfigureAwait(false);

                // check general calculation status
                if (generalCalculation is { IsActive: true, IsDeleted: false, EncodedText: not null })
                {
                    // extract variables from encoding
                    var matchRegex = Regex.Matches(generalCalculation.EncodedText, "\\{VARIA:(.+?)\\}");
                    // The lazy pattern captures everything between 'VARIA:' and the first closing
                    // brace, so '{VARIA:15:x:2:7}' captures '15:x:2:7'.
                    if (matchRegex.Any())
                    {
                        // Duplicates are removed by the whole tag text, so one variable that
                        // appears with different source or sample point parts is still marked once
                        // for each distinct tag.
                        var distinctMatches = matchRegex.GroupBy(m => m.Value).Select(g => g.First());

                        foreach (var match in distinctMatches)
                        {
                            var variable = ParseVariableTag(match.Groups[1].Value);
                            if (variable != null)
                            {
                                var variableSamplePointIds = samplePointIds;
                                // A tag sample point of 0 or less, which includes a missing fourth
                                // part, keeps the requested sample points; a positive one replaces
                                // them with that point alone, so a tag ending in 7 marks only
                                // sample point 7.
                                if (variable.SamplePointId > 0)
                                {
                                    // override sample point
                                    variableSamplePointIds = [variable.SamplePointId];
                                }
                                
                                await _calculationRepository
                                    .MarkForRecalculationAsync(variableSamplePointIds, variable.Id, variable.SourceIds, dateFrom, dateTo, userPrincipalities)
                                    .ConfigureAwait(false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits the captured text on ':' and returns null unless the first part parses as an
        /// integer. Part three becomes the source ids string and an optional fourth part becomes
        /// the sample point, parsed with invariant culture: '15:x:2:7' gives Id 15, SourceIds '2',
        /// SamplePointId 7, and '15:x:2' gives SamplePointId 0. Fewer than three parts makes the
        /// index access throw, and a non-numeric fourth part makes int.Parse throw.
        /// </summary>
        private CalculationVariableTag? ParseVariableTag(string variable)
        {
            var parameters = variable.Split(':');
            
            if (int.TryParse(parameters[0], out var variableId))
            {
                return new CalculationVariableTag
                {
                    Id = variableId,
                    SourceIds = parameters[2],
                    SamplePointId = parameters.Length > 3 ? int.Parse(parameters[3], CultureInfo.InvariantCulture) : 0
                };
            }

            return null;
        }

        /// <summary>
        /// Marks each active, non-deleted aggregate's VariableId across all sources; a null
        /// VariableId is passed as 0.
        /// </summary>
        private async Task RecalculateAggregatesAsync(IEnumerable<int> aggregateIds, IEnumerable<int> samplePointIds, DateTime dateFrom, DateTime dateTo, UserPrincipalities userPrincipalities)
        {
            foreach (var aggregateId in aggregateIds)
            {
                var aggregate = await _aggregateRepository.GetAsync(aggregateId).ConfigureAwait(false);

                // check aggregate status
                if (aggregate is { IsActive: true, IsDeleted: false })
                {
                    await _calculationRepository.MarkForRecalculationAsync(samplePointIds, aggregate.VariableId.GetValueOrDefault(), _allSources, dateFrom, dateTo, userPrincipalities).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Grids are checked only for deletion, with no active flag, and each one marks its
        /// SourceVariableId across all sources.
        /// </summary>
        private async Task RecalculateTranslationsAsync(IEnumerable<int> translationIds, IEnumerable<int> samplePointIds, DateTime dateFrom, DateTime dateTo, UserPrincipalities userPrincipalities)
        {
            foreach (var translationId in translationIds)
            {
                var translationGrid = await _translationGridRepository.GetAsync(translationId).ConfigureAwait(false);

                // check translation grid status
                if (translationGrid is { IsDeleted: false })
                {
                    await _calculationRepository.MarkForRecalculationAsync(samplePointIds, translationGrid.SourceVariableId, _allSources, dateFrom, dateTo, userPrincipalities).ConfigureAwait(false);
                }
            }
        }

        #endregion
    }
}
