/*
 * Lists, loads, saves and imports e-quote records by delegating to the data context, with
 * AutoMapper turning context results into list items or full EQuote objects. Every save and import
 * passes the user id from GetUpdateDesktopUserId.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.SampleTemplates;

public class EQuoteRepository : BaseRepository, IEQuoteRepository
{
    private readonly IMapper _mapper;

    public EQuoteRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<EQuoteListItem>> GetAllAsync()
    {
        return AsyncHelper.Async(() =>
        {
            var eQuotes = Context.GetEQuotes();
            return _mapper.Map<IEnumerable<EQuoteListItem>>(eQuotes);
        });
    }

    public Task<EQuote> GetAsync(int id)
    {
        return AsyncHelper.Async(() =>
        {
            var eQuote = Context.GetEQuote(id);
            return _mapper.Map<EQuote>(eQuote);
        });
    }

    public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, EQuote eQuote)
    {
        // ImportStatus is cast to its underlying int for the context call.
        return AsyncHelper.Async(() => Context.SaveEQuote(eQuote.Id, userPrincipalities.GetUpdateDesktopUserId(),
            eQuote.FileId, (int)eQuote.ImportStatus, eQuote.DataSourceId));
    }

    public Task<int> AddAsync(UserPrincipalities userPrincipalities, int fileId)
    {
        // Reuses SaveEQuote with id 0, a fixed status value of 1 and no data source, where
        // UpdateAsync passes the record's own id, status and source.
        return AsyncHelper.Async(() => Context.SaveEQuote(0, userPrincipalities.GetUpdateDesktopUserId(), fileId, 1, null));
    }

    public Task<string> RecheckAsync(UserPrincipalities userPrincipalities, int id)
    {
        // Differs from ImportAsync only in passing true as the last ImportEQuote argument; both
        // return the string that call produces.
        return AsyncHelper.Async(() => Context.ImportEQuote(userPrincipalities.GetUpdateDesktopUserId(), id, true));
    }

    public Task<string> ImportAsync(UserPrincipalities userPrincipalities, int id)
    {
        return AsyncHelper.Async(() => Context.ImportEQuote(userPrincipalities.GetUpdateDesktopUserId(), id, false));
    }
}
