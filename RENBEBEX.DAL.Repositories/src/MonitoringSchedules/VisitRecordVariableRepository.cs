/*
 * Lists, adds and removes the variable IDs linked to a visit record and fetches variable
 * validation rows, all through DataDBContext calls wrapped in AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordVariableRepository : BaseRepository, IVisitRecordVariableRepository
{
    private readonly IMapper _mapper;

    public VisitRecordVariableRepository(
        Lazy<DataDBContext> lazyContext,
        IMapper mapper
        ) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<int>> GetForAsync(int visitId)
    {
        return AsyncHelper.Async(() =>
        {
            var variables = Context.GetVisitRecordVariables(visitId);
            // Only lVariableId is kept, and the projection is deferred until the caller enumerates
            // the result.
            return variables.Select(x => x.lVariableId).AsEnumerable();
        });
    }

    public Task<IEnumerable<VariableValidation>> GetVisitVariableValidationAsync(int? visitRecordId, DateTime? dtDate, string culture)
    {
        return AsyncHelper.Async(() =>
        {
            // The context call takes the culture before the date, unlike this method's parameter
            // order. ToList reads all rows before mapping, and a null ID or date is passed on as
            // null.
            var result = Context.usp_VisitRecord_Variables_Validation(visitRecordId, culture, dtDate).ToList();
            return _mapper.Map<IEnumerable<VariableValidation>>(result);
        });
    }

    public Task AddAsync(int visitRecordId, int variableId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddVisitRecordVariable(visitRecordId, variableId);
        });
    }

    public Task RemoveAsync(int visitRecordId, int variableId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveVisitRecordVariable(visitRecordId, variableId);
        });
    }
}
