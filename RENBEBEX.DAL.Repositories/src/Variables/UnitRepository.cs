/*
 * Reads and writes units through stored calls on the lazily created DataDBContext, each public
 * method running its synchronous call on a task from AsyncHelper.Async and mapping the rows with
 * the injected AutoMapper instance. Lookups pass the current UI culture name, read inside the
 * task, so names come back in that culture.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;

namespace RENBEBEX.DAL.Repositories.Variables;

public class UnitRepository : BaseRepository, IUnitRepository
{
    private readonly IMapper _mapper;
    
    #region ..Initialization..
    /// <summary>  Initializes a new instance of the UnitRepository class.  </summary>
    /// <param name="lazyContext">  Context for the lazy.  </param>
    /// <param name="mapper">Mapper</param>
    public UnitRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }
    #endregion

    #region Public functions
    public Task<int> AddAsync(UserPrincipalities userPrincipalities, Unit unit)
     => AsyncHelper.Async(() => Context.SaveUnit(unit.Id, unit.Name, userPrincipalities.GetUpdateDesktopUserId()));

    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        => AsyncHelper.Async(() =>
        {
            var userResults = Context.GetUnits(CurrentCultureName);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(userResults);
        });

    public Task<Unit> GetAsync(int unitId)
        => AsyncHelper.Async(() =>
        {
            var unitResult = Context.GetUnit(unitId, CurrentCultureName);
            return _mapper.Map<Unit>(unitResult);
        });

    /// <summary>
    /// Issues the same SaveUnit call as AddAsync; its int result is not exposed through the Task
    /// return type.
    /// </summary>
    public Task UpdateAsync(UserPrincipalities userPrincipalities, Unit unit)
     => AsyncHelper.Async(() => Context.SaveUnit(unit.Id, unit.Name, userPrincipalities.GetUpdateDesktopUserId()));

    public Task<DuplicateEntity> ValidateNameAsync(string name, int? autoImportId, int unitId)
        => AsyncHelper.Async(() =>
        {
            // Rows belonging to unitId itself are skipped, so renaming unit 7 to the name it
            // already holds finds no other row and maps the default null.
            var dupName = Context.CheckUnitName(name, autoImportId).FirstOrDefault(x => x.lUnitId != unitId);

            return _mapper.Map<DuplicateEntity>(dupName);
        });

    #endregion
}
