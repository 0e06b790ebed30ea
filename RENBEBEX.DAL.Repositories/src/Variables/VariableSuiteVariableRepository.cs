/*
 * Manages which variables belong to a variable suite. It returns the ids of a suite's variables
 * and adds or removes one variable, each through a single DataDBContext call wrapped in
 * AsyncHelper.Async. The changing calls pass the acting user from GetUpdateDesktopUserId and
 * forward the updateSelectionsEtc flag unchanged.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.DAL.Results.Variables;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Variables;

public class VariableSuiteVariableRepository : BaseRepository, IVariableSuiteVariableRepository
{
    #region Fields
    private readonly IMapper _mapper;
    #endregion

    #region Constructors
    public VariableSuiteVariableRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) => _mapper = mapper;
    #endregion

    #region Interface IVariableSuiteVariableRepository Methods
    public Task<IEnumerable<int>> GetVariablesBySuiteIdAsync(int variableSuiteId) =>
        AsyncHelper.Async(() => 
        {
            IEnumerable<LoadVariableResult> result = Context.GetVariablesBySuite(variableSuiteId);
            // Only variable ids are returned, and the deferred Select projects the rows when the
            // caller enumerates them.
            return result.Select(x => x.lVariableID);
        });
       
    /// <summary>
    /// The variable and suite ids are passed in that order, and updateSelectionsEtc goes to the
    /// context call as given.
    /// </summary>
    public Task AddVariableToSuiteAsync(int variableId, int variableSuiteId, bool updateSelectionsEtc, UserPrincipalities userPrincipalities) =>
        AsyncHelper.Async(() => Context.AddVariableToSuite(variableId, variableSuiteId, updateSelectionsEtc, userPrincipalities.GetUpdateDesktopUserId()));

    /// <summary>
    /// Mirrors AddVariableToSuiteAsync with the same argument order and flag.
    /// </summary>
    public Task RemoveVariableFromSuiteAsync(int variableId, int variableSuiteId, bool updateSelectionsEtc, UserPrincipalities userPrincipalities) =>
        AsyncHelper.Async(() => Context.RemoveVariableFromSuite(variableId, variableSuiteId, updateSelectionsEtc, userPrincipalities.GetUpdateDesktopUserId()));
    #endregion
}
