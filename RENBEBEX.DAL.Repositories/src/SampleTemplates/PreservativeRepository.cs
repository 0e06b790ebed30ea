/*
 * Adds, lists, finds and renames preservatives through the data context. Listing sorts by the
 * preservative name before mapping, and lookup by name queries the tblPreservatives set directly
 * and returns an id and name pair rather than a domain object.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.SampleTemplates;

public class PreservativeRepository : BaseRepository, IPreservativeRepository
{
    private readonly IMapper _mapper;

    public PreservativeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<int> AddAsync(string preservativeName, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() => Context.AddPreservative(preservativeName.Trim(),
            userPrincipalities.GetUpdateDesktopUserId()));
    }

    public Task<IEnumerable<Preservative>> GetAllAsync()
    {
        return AsyncHelper.Async(() =>
        {
            var preservatives = Context.GetPreservatives();
            return _mapper.Map<IEnumerable<Preservative>>(preservatives.OrderBy(x => x.sPreservative));
        });
    }

    public Task<KeyValuePair<int, string>?> GetByNameAsync(string preservativeName)
    {
        return AsyncHelper.Async(() =>
        {
            KeyValuePair<int, string>? keyValuePair = null;
            // Only the argument is trimmed, so a stored name with surrounding spaces is not
            // matched; with duplicates the first row wins, and no match leaves the result null
            // rather than an empty pair.
            var cc = Context.tblPreservatives.Where(x => x.sPreservative == preservativeName.Trim()).FirstOrDefault();
            if (cc != null)
            {
                keyValuePair = new KeyValuePair<int, string>(cc.lPreservativeID, cc.sPreservative);
            }

            return keyValuePair;
        });
    }

    public Task<int> UpdateAsync(KeyValuePair<int, string> preservativeType, UserPrincipalities userPrincipalities)
    {
        // Key is the preservative id and Value the new name, trimmed before the update.
        return AsyncHelper.Async(() => Context.UpdatePreservative(preservativeType.Key!, preservativeType.Value.Trim(),
            userPrincipalities.GetUpdateDesktopUserId()));
    }
}
