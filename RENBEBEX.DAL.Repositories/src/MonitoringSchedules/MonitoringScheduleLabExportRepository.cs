/*
 * Fetches the measures for a lab export of one monitoring schedule at one sample point. The
 * context query takes both IDs, and AutoMapper turns its rows into LaboratoryMeasure objects
 * inside the Task from AsyncHelper.Async. Unlike the other schedule repositories, it only reads
 * and passes no user or culture.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class MonitoringScheduleLabExportRepository : BaseRepository, IMonitoringScheduleLabExportRepository
{
    private readonly IMapper _mapper;

    public MonitoringScheduleLabExportRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<LaboratoryMeasure>> GetLaboratoryMeasuresAsync(int monitoringScheduleId, int samplePointId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetMonitoringScheduleMeasuresForLabExport(monitoringScheduleId, samplePointId);

            return _mapper.Map<IEnumerable<LaboratoryMeasure>>(results);
        });
    }
}
