/*
 * Reads the thresholds for one visit and source as of the given visit date, localised by culture.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordThresholdRepository
    {
        Task<IEnumerable<VisitThreshold>> GetVisitThresholdsAsync(int visitId, DateTime visitDate, int sourceId, string culture);
    }
}
