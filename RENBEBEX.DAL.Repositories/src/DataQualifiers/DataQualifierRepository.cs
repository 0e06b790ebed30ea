/*
 * Reads and writes data qualifiers, and the qualifiers attached to a selection, through calls on
 * the Context inherited from BaseRepository. Each call is wrapped in AsyncHelper.Async so that
 * callers get a Task. Rows come back as DataQualifierResult and become domain objects through the
 * injected AutoMapper instance. Every write passes the acting user's id from
 * GetUpdateDesktopUserId. Saving a selection's qualifiers replaces them: all are removed first,
 * then each given id is added.
 */
using AutoMapper;
using System.Threading.Tasks;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Results.DataQualifiers;
using RENBEBEX.BOL.Domain.DataQualifiers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataQualifiers;

namespace RENBEBEX.DAL.Repositories.DataQualifiers;

public class DataQualifierRepository : BaseRepository, IDataQualifierRepository
{
    private readonly IMapper _mapper;

    public DataQualifierRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// Sends the same arguments as UpdateAsync, so one SaveDataQualifier call serves both, and the
    /// returned int is whatever that call yields.
    /// </summary>
    public Task<int> AddAsync(DataQualifier dataQualifier, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            return Context.SaveDataQualifier(dataQualifier.Id, dataQualifier.Name,
                                             dataQualifier.Description,
                                             userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<IEnumerable<FilteredDataQualifier>> GetAllAsync()
    {
        return AsyncHelper.Async(() =>
        {
            IEnumerable<DataQualifierResult> results = Context.GetDataQualifiers();
            return _mapper.Map<IEnumerable<FilteredDataQualifier>>(results);
        });
    }

    public Task<DataQualifier> GetAsync(int id)
    {
        return AsyncHelper.Async(() =>
        {
            // GetDataQualifier is overloaded: here the int looks it up by id, while GetByNameAsync
            // uses the string overload to look it up by name.
            DataQualifierResult result = Context.GetDataQualifier(id);
            return _mapper.Map<DataQualifier>(result);
        });
    }

    public Task<DataQualifier> GetByNameAsync(string name)
    {
        return AsyncHelper.Async(() =>
        {
            DataQualifierResult result = Context.GetDataQualifier(name);
            return _mapper.Map<DataQualifier>(result);
        });
    }
    
    public Task SaveForSelectionAsync(int selectionId, IEnumerable<int> dataQualifiers, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
                                 {
                                     // Clearing first makes this a replace, so afterwards the
                                     // selection holds just the given ids, and an empty list
                                     // leaves it with none.
                                     Context.usp_Selection_RemoveAllDataQualifiers(selectionId, userPrincipalities.GetUpdateDesktopUserId());
                                     foreach (int dataQualifier in dataQualifiers)
                                     {
                                         // Ids are added one call at a time in list order, and a
                                         // repeated id is sent once for each time it appears.
                                         Context.usp_Selection_AddDataQualifier(selectionId, dataQualifier, userPrincipalities.GetUpdateDesktopUserId());
                                     }
                                 });
    }
    
    public Task<IEnumerable<int>> GetForSelectionAsync(int selectionId)
    {
        // Returns the context's ids as they come, with no mapping.
        return AsyncHelper.Async(() => { return Context.GetDataQualifiersForSelection(selectionId); });
    }

    public Task<int> UpdateAsync(DataQualifier dataQualifier, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            return Context.SaveDataQualifier(dataQualifier.Id, dataQualifier.Name,
                                             dataQualifier.Description,
                                             userPrincipalities.GetUpdateDesktopUserId());
        });
    }
}
