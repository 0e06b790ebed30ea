/*
 * Loads, creates, updates, deletes and restores calculation suites, together with five linked id
 * lists: general calculations, predefined calculations, aggregates, translations and calculation
 * groups. Each id list lives in its own association repository, separate from the suite record.
 * Reads fetch the suite and then fill each id list with one call per association repository.
 * Writes save the suite record first, because the association calls need its id, then hand each id
 * list to the shared association update service, and finish with an object log entry. Every step
 * is awaited in turn, so an exception stops the remaining steps.
 */
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.Calculations;

public class CalculationSuiteManager : ICalculationSuiteManager
{
    /// <summary>
    /// Store for the suite record itself; the five association repositories below each return one
    /// id list for a given suite id.
    /// </summary>
    private ICalculationSuiteRepository _calculationSuiteRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly ICalculationSuiteGeneralCalculationRepository _calculationSuiteGeneralCalculationRepository;
    private readonly ICalculationSuitePredefinedCalculationRepository _calculationSuitePredefinedCalculationRepository;
    private readonly ICalculationSuiteAggregateRepository _calculationSuiteAggregateRepository;
    private readonly ICalculationSuiteTranslationRepository _calculationSuiteTranslationRepository;
    private readonly ICalculationSuiteCalculationGroupRepository _calculationSuiteCalculationGroupRepository;

    public CalculationSuiteManager(ICalculationSuiteRepository calculationSuiteRepository,
        IObjectLogRepository objectLogRepository,
        IAssociatedObjectUpdateService associatedObjectUpdateService,
        ICalculationSuiteGeneralCalculationRepository calculationSuiteGeneralCalculationRepository,
        ICalculationSuitePredefinedCalculationRepository calculationSuitePredefinedCalculationRepository,
        ICalculationSuiteAggregateRepository calculationSuiteAggregateRepository,
        ICalculationSuiteTranslationRepository calculationSuiteTranslationRepository,
        ICalculationSuiteCalculationGroupRepository calculationSuiteCalculationGroupRepository)
    {
        _calculationSuiteRepository = calculationSuiteRepository;
        _objectLogRepository = objectLogRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _calculationSuiteGeneralCalculationRepository = calculationSuiteGeneralCalculationRepository;
        _calculationSuitePredefinedCalculationRepository =
            calculationSuitePredefinedCalculationRepository;
        _calculationSuiteAggregateRepository = calculationSuiteAggregateRepository;
        _calculationSuiteTranslationRepository = calculationSuiteTranslationRepository;
        _calculationSuiteCalculationGroupRepository = calculationSuiteCalculationGroupRepository;
    }

    /// <summary>
    /// Returns every suite with its five id lists filled. The lists are filled one suite at a time
    /// with five awaited calls each, so N suites cost 5N + 1 repository calls; for example, 3
    /// suites make 16 calls.
    /// </summary>
    public async Task<IEnumerable<CalculationSuite>> GetAllDetailedAsync()
    {
        var suites = await _calculationSuiteRepository.GetAllDetailedAsync()
            .ConfigureAwait(false);

        foreach (var suite in suites)
        {
            // AddRange appends to whatever the suite's list already holds rather than replacing
            // it.
            suite.GeneralCalculationIds.AddRange(
                await _calculationSuiteGeneralCalculationRepository.GetForAsync(suite.Id)
                    .ConfigureAwait(false));
            suite.PredefinedCalculationIds.AddRange(
                await _calculationSuitePredefinedCalculationRepository.GetForAsync(suite.Id)
                    .ConfigureAwait(false));
            suite.AggregateIds.AddRange(
                await _calculationSuiteAggregateRepository.GetForAsync(suite.Id)
                    .ConfigureAwait(false));
            suite.TranslationIds.AddRange(
                await _calculationSuiteTranslationRepository.GetForAsync(suite.Id)
                    .ConfigureAwait(false));
            suite.CalculationGroupIds.AddRange(
                await _calculationSuiteCalculationGroupRepository.GetForAsync(suite.Id)
                    .ConfigureAwait(false));
        }

        return suites;
    }

    /// <summary>
    /// Fills the same five lists as GetAllDetailedAsync for one suite; a missing suite yields null
    /// and makes no association calls.
    /// </summary>
    public async Task<CalculationSuite?> GetAsync(int calculationSuiteId)
    {
        var calculationSuite = await _calculationSuiteRepository.GetAsync(calculationSuiteId)
            .ConfigureAwait(false);

        if (calculationSuite != null)
        {
            calculationSuite.GeneralCalculationIds.AddRange(
                await _calculationSuiteGeneralCalculationRepository
                    .GetForAsync(calculationSuiteId)
                    .ConfigureAwait(false));
            calculationSuite.PredefinedCalculationIds.AddRange(
                await _calculationSuitePredefinedCalculationRepository
                    .GetForAsync(calculationSuiteId)
                    .ConfigureAwait(false));
            calculationSuite.AggregateIds.AddRange(
                await _calculationSuiteAggregateRepository.GetForAsync(calculationSuiteId)
                    .ConfigureAwait(false));
            calculationSuite.CalculationGroupIds.AddRange(
                await _calculationSuiteCalculationGroupRepository.GetForAsync(calculationSuiteId)
                    .ConfigureAwait(false));
            calculationSuite.TranslationIds.AddRange(
                await _calculationSuiteTranslationRepository.GetForAsync(calculationSuiteId)
                    .ConfigureAwait(false));
        }

        return calculationSuite;
    }

    /// <summary>
    /// The id returned by the repository is written back onto the passed object, overwriting any
    /// value it held, so the association calls and the log entry use it; the same id is returned.
    /// </summary>
    public async Task<int> AddAsync(CalculationSuite calculationSuite,
        Domain.Users.UserPrincipalities userPrincipalities)
    {
        calculationSuite.Id = await _calculationSuiteRepository.AddAsync(calculationSuite, userPrincipalities)
            .ConfigureAwait(false);

        // Each association update receives the repository to write to, the new suite id and the
        // matching id list from the passed object.
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuiteGeneralCalculationRepository,
                calculationSuite.Id,
                calculationSuite.GeneralCalculationIds)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuitePredefinedCalculationRepository,
                calculationSuite.Id,
                calculationSuite.PredefinedCalculationIds)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuiteAggregateRepository,
                calculationSuite.Id,
                calculationSuite.AggregateIds)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuiteCalculationGroupRepository,
                calculationSuite.Id,
                calculationSuite.CalculationGroupIds)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuiteTranslationRepository,
                calculationSuite.Id,
                calculationSuite.TranslationIds)
            .ConfigureAwait(false);
        // The CreatedManually entry is written only after the suite and all five association
        // updates finish; a failure in any earlier step leaves no log entry.
        await _objectLogRepository.AddAsync(
                ObjectType.CalculationSuite,
                calculationSuite.Id,
                LogEntryType.CreatedManually,
                userPrincipalities)
            .ConfigureAwait(false);

        return calculationSuite.Id;
    }

    /// <summary>
    /// Unlike AddAsync, relies on calculationSuite.Id already naming a stored suite, and hands the
    /// five id lists to the association update service in the same order.
    /// </summary>
    public async Task UpdateAsync(CalculationSuite calculationSuite,
        Domain.Users.UserPrincipalities userPrincipalities)
    {
        await _calculationSuiteRepository.UpdateAsync(calculationSuite, userPrincipalities)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuiteGeneralCalculationRepository,
                calculationSuite.Id,
                calculationSuite.GeneralCalculationIds)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuitePredefinedCalculationRepository,
                calculationSuite.Id,
                calculationSuite.PredefinedCalculationIds)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuiteAggregateRepository,
                calculationSuite.Id,
                calculationSuite.AggregateIds)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuiteCalculationGroupRepository,
                calculationSuite.Id,
                calculationSuite.CalculationGroupIds)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(
                _calculationSuiteTranslationRepository,
                calculationSuite.Id,
                calculationSuite.TranslationIds)
            .ConfigureAwait(false);
        await _objectLogRepository.AddAsync(
                ObjectType.CalculationSuite,
                calculationSuite.Id,
                LogEntryType.Changed,
                userPrincipalities)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// No existence check is made here, so the Deleted entry is written whenever the repository
    /// call returns without throwing.
    /// </summary>
    public async Task DeleteAsync(int calculationSuiteId,
        Domain.Users.UserPrincipalities userPrincipalities)
    {
        await _calculationSuiteRepository.DeleteAsync(calculationSuiteId, userPrincipalities)
            .ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.CalculationSuite, calculationSuiteId,
               LogEntryType.Deleted, userPrincipalities)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Same shape as DeleteAsync, with a Restored log entry after the repository call.
    /// </summary>
    public async Task RestoreAsync(int calculationSuiteId,
        Domain.Users.UserPrincipalities userPrincipalities)
    {
        await _calculationSuiteRepository.RestoreAsync(calculationSuiteId, userPrincipalities)
            .ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.CalculationSuite, calculationSuiteId,
               LogEntryType.Restored, userPrincipalities)
            .ConfigureAwait(false);
    }
}
