/*
 * Links variable ids to a visit record, and reads the variable validation rules for a visit.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordVariableRepository
    {
        Task<IEnumerable<int>> GetForAsync(int visitId);
        /// <summary>
        /// Both the visit record id and the date are nullable, and culture is passed as a string.
        /// </summary>
        Task<IEnumerable<VariableValidation>> GetVisitVariableValidationAsync(int? visitRecordId, DateTime? dtDate, string culture);
        Task AddAsync(int visitRecordId, int variableId);
        Task RemoveAsync(int visitRecordId, int variableId);
    }
}
