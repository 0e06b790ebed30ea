/*
 * Reads audit trails for individual records by calling one database-context method per record
 * kind, each keyed by that record's id. Every public method follows the same path: the context
 * method runs inside a delegate passed to AsyncHelper.Async, its rows are usually copied into a
 * list, and the shared AutoMapper instance turns them into AuditHistory domain objects. A few of
 * the methods also pass the inherited CurrentCultureName, so their results may differ by the
 * caller's culture. The methods share no state apart from the inherited context and the mapper, so
 * they can be called in any order.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;

namespace RENBEBEX.DAL.Repositories.AuditHistories;

/// <summary>
/// Implements IAuditHistoryRepository. The context and culture name come from BaseRepository rather
/// than from this class.
/// </summary>
public class AuditHistoryRepository : BaseRepository, IAuditHistoryRepository
{
    /// <summary>
    /// Set once in the constructor and used by every method to convert context rows into
    /// AuditHistory objects.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// The context is passed on as a Lazy wrapper, and the base class gets its value through the
    /// inherited Context property.
    /// </summary>
    public AuditHistoryRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// Returns the history for an aggregate. The id and the current culture name are both passed to
    /// the context call.
    /// </summary>
    public async Task<IEnumerable<AuditHistory>> GetAggregateHistoryAsync(int aggregateId)
    {
        return await AsyncHelper.Async(() =>
        {
            // ToList enumerates the context result inside the delegate. This means the database
            // read happens within the wrapped work, not later when the mapper or the caller walks
            // the sequence.
            var hist = Context.GetAuditHistoryAggregate(aggregateId, CurrentCultureName).ToList();
            // AutoMapper needs a configured map from the context's row type to AuditHistory,
            // otherwise this call fails at run time.
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    /// <summary>
    /// Same pattern as the aggregate lookup, and this method also passes the culture name.
    /// </summary>
    public async Task<IEnumerable<AuditHistory>> GetCalculationHistoryAsync(int calculationId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryCalculation(calculationId, CurrentCultureName).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetCalculationGroupHistoryAsync(int calculationGroupId)
    {
        return await AsyncHelper.Async(() =>
        {
            // Unlike the calculation lookup, this call takes only the group id and no culture
            // name.
            var hist = Context.GetAuditHistoryCalculationGroup(calculationGroupId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetConstantHistoryAsync(int constantId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryConstant(constantId, CurrentCultureName).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetContactHistoryAsync(int contactId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryContact(contactId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    /// <summary>
    /// The id is a long here, matching the context method's parameter, while most of the other
    /// lookups take an int.
    /// </summary>
    public async Task<IEnumerable<AuditHistory>> GetDataHistoryAsync(long dataId)
    {
        return await AsyncHelper.Async(() =>
        {
            // There is no ToList on this result. The sequence returned by the context is handed
            // straight to the mapper, which enumerates it while mapping.
            var hist = Context.GetAuditHistoryData(dataId);
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetDataQualifierHistoryAsync(int dataQualifierId)
    {
        return await AsyncHelper.Async(() =>
        {
            // As with the data lookup, there is no ToList here, so the mapper enumerates the
            // context result directly.
            var hist = Context.GetAuditHistoryDataQualifier(dataQualifierId);
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetDataSourceHistoryAsync(int sourceId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryDataSource(sourceId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetDataSourceFamilyHistoryAsync(int dataSourceFamilyId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryDataSourceFamily(dataSourceFamilyId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetDocumentHistoryAsync(int documentId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryDocument(documentId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetMonitoringScheduleHistoryAsync(int monitoringScheduleId)
    {
        return await AsyncHelper.Async(() =>
        {
            // The context method is named GetMonitoringScheduleAuditHistory rather than following
            // the GetAuditHistory prefix, but it is called the same way and its result is mapped
            // the same way.
            var hist = Context.GetMonitoringScheduleAuditHistory(monitoringScheduleId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetEmailAlertHistoryAsync(int emailAlertId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryEmailAlert(emailAlertId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetFactorHistoryAsync(int factorId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryFactor(factorId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetObligationConditionHistoryAsync(int obligationConditionId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryObligationCondition(obligationConditionId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetSamplePointHistoryAsync(int samplePointId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistorySamplePoint(samplePointId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetSamplePointGroupHistoryAsync(int samplePointGroupId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistorySamplePointGroup(samplePointGroupId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetSiteHistoryAsync(int siteId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistorySite(siteId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetSiteGroupHistoryAsync(int siteGroupId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistorySiteGroup(siteGroupId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetUnitHistoryAsync(int unitId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryUnit(unitId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetVariableHistoryAsync(int variableId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryVariable(variableId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetVariableSuiteHistoryAsync(int variableSuiteId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryVariableSuite(variableSuiteId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    public async Task<IEnumerable<AuditHistory>> GetBatchHistoryAsync(int batchId)
    {
        return await AsyncHelper.Async(() =>
        {
            var hist = Context.GetAuditHistoryBatch(batchId).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }

    /// <summary>
    /// Takes a long id, like the data lookup, and is one of the four methods that pass the culture
    /// name.
    /// </summary>
    public async Task<IEnumerable<AuditHistory>> GetImportDataHistoryAsync(long importDataId)
    {
        return await AsyncHelper.Async(() =>
        {
            // The culture name is passed along with the id, and the result is copied to a list
            // before mapping.
            var hist = Context.GetAuditHistoryImportData(importDataId, CurrentCultureName).ToList();
            return _mapper.Map<IEnumerable<AuditHistory>>(hist);
        });
    }
}
