/*
 * Declares one asynchronous audit history query per kind of tracked entity. Each takes that
 * entity's id and returns AuditHistory entries, the same return type as the single GetHistoryAsync
 * on the unit, variable and variable suite history managers. Covered entities include
 * calculations, contacts, alerts, data, sources, units, variables, sample points, sites, groups,
 * suites, documents, batches, constants, aggregates, factors, schedules and obligation conditions.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories
{
    public interface IAuditHistoryRepository
    {
        Task<IEnumerable<AuditHistory>> GetCalculationHistoryAsync(int calculationId);
        Task<IEnumerable<AuditHistory>> GetContactHistoryAsync(int contactId);
        Task<IEnumerable<AuditHistory>> GetEmailAlertHistoryAsync(int emailAlertId);
        /// <summary>
        /// Data ids are long here, as are import data ids, while every other entity id in this
        /// interface is an int.
        /// </summary>
        Task<IEnumerable<AuditHistory>> GetDataHistoryAsync(long dataId);
        Task<IEnumerable<AuditHistory>> GetDataQualifierHistoryAsync(int dataQualifierId);
        Task<IEnumerable<AuditHistory>> GetDataSourceHistoryAsync(int sourceId);
        Task<IEnumerable<AuditHistory>> GetUnitHistoryAsync(int unitId);
        Task<IEnumerable<AuditHistory>> GetVariableHistoryAsync(int variableId);
        Task<IEnumerable<AuditHistory>> GetSamplePointHistoryAsync(int samplePointId);
        Task<IEnumerable<AuditHistory>> GetSiteHistoryAsync(int siteId);
        Task<IEnumerable<AuditHistory>> GetSamplePointGroupHistoryAsync(int samplePointGroupId);
        Task<IEnumerable<AuditHistory>> GetDataSourceFamilyHistoryAsync(int dataSourceFamilyId);
        Task<IEnumerable<AuditHistory>> GetVariableSuiteHistoryAsync(int variableSuiteId);
        Task<IEnumerable<AuditHistory>> GetDocumentHistoryAsync(int documentId);
        Task<IEnumerable<AuditHistory>> GetSiteGroupHistoryAsync(int siteGroupId);
        Task<IEnumerable<AuditHistory>> GetBatchHistoryAsync(int batchId);
        /// <summary>
        /// Takes a long, matching GetDataHistoryAsync rather than the int ids used elsewhere.
        /// </summary>
        Task<IEnumerable<AuditHistory>> GetImportDataHistoryAsync(long importDataId);
        Task<IEnumerable<AuditHistory>> GetCalculationGroupHistoryAsync(int calculationGroupId);
        Task<IEnumerable<AuditHistory>> GetConstantHistoryAsync(int constantId);
        Task<IEnumerable<AuditHistory>> GetAggregateHistoryAsync(int aggregateId);
        Task<IEnumerable<AuditHistory>> GetFactorHistoryAsync(int factorId);
        Task<IEnumerable<AuditHistory>> GetMonitoringScheduleHistoryAsync(int monitoringScheduleId);
        Task<IEnumerable<AuditHistory>> GetObligationConditionHistoryAsync(int obligationConditionId);
    }
}
