/*
 * Adds, lists and removes the choices of one user-defined field through data-context calls, each
 * wrapped in AsyncHelper.Async. Rows that are read back are turned into id/text pairs by the
 * injected AutoMapper mapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields;

public class CustomUserDefinedFieldChoiceRepository : BaseRepository, ICustomUserDefinedFieldChoiceRepository
{
    private readonly IMapper _mapper;

    public CustomUserDefinedFieldChoiceRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int udfId, KeyValuePair<int, string> choice)
    {
        // Only the choice text reaches the context; the choice's key is not used when adding.
        return AsyncHelper.Async(() => Context.AddUdfChoice(udfId, choice.Value));
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int udfId)
    {
        return AsyncHelper.Async(() =>
        {
            var choices = Context.GetChoicesForUdf(udfId);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(choices);
        });
    }

    public Task RemoveAsync(int udfId, KeyValuePair<int, string> choice)
    {
        // The choice is found by its key alone, and udfId is not passed to the context.
        return AsyncHelper.Async(() => Context.RemoveUdfChoice(choice.Key));
    }

    public Task UpdateAsync(int udfId, KeyValuePair<int, string> choice)
    {
        return Task.CompletedTask;
    }
}
