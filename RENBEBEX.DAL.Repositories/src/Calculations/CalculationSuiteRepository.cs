/*
 * Lists, loads, saves, soft-deletes and restores calculation suites through the data context.
 * Summary lists come back as id–name pairs, while detailed and single reads are mapped to
 * CalculationSuite by the injected AutoMapper instance. One save call serves both adding and
 * updating, which differ only in the id passed. One removal call with a flag serves both deleting
 * and restoring.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationSuiteRepository : BaseRepository, ICalculationSuiteRepository
{
    private readonly IMapper _mapper;

    public CalculationSuiteRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// Pairs each suite id with its name, and a null name becomes an empty string.
    /// </summary>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        => AsyncHelper.Async(() => Context.GetCalculationSuites()
            .Select(x => new KeyValuePair<int, string>(x.lCalcSuiteID, x.sName ?? "")));

    public Task<IEnumerable<CalculationSuite>> GetAllDetailedAsync()
        => AsyncHelper.Async(() =>
        {
            var results = Context.GetCalculationSuitesDetailed();
            return _mapper.Map<IEnumerable<CalculationSuite>>(results);
        });

    /// <summary>
    /// Has the same id–name shape as GetAllAsync, but draws from deleted suites.
    /// </summary>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
        => AsyncHelper.Async(() => Context.GetDeletedCalculationSuites()
            .Select(x => new KeyValuePair<int, string>(x.lCalcSuiteID, x.sName ?? "")));

    public Task<CalculationSuite> GetAsync(int calculationSuiteId)
        => AsyncHelper.Async(() =>
        {
            var result = Context.GetCalculationSuite(calculationSuiteId);
            return _mapper.Map<CalculationSuite>(result);
        });

    /// <summary>
    /// Filters the shared name lookup to keys starting with CALCS, in any case, and parses the
    /// remaining characters as the id, so calcs7 gives 7. It yields null when no key matches, and
    /// int.Parse throws if the rest is not an integer.
    /// </summary>
    public Task<DuplicateEntity> GetDuplicateByNameAsync(string name)
        => AsyncHelper.Async(() => Context.sp_CheckForName(name)
            .Where(x => x.sKey.StartsWith("CALCS", StringComparison.OrdinalIgnoreCase))
            .Select(x => new DuplicateEntity
            {
                ID = int.Parse(x.sKey.Substring(5), System.Globalization.CultureInfo.InvariantCulture),
                LongName = x.sName,
                ShortName = x.sName,
                bDeleted = x.bDeleted
            })
            .FirstOrDefault()!);

    /// <summary>
    /// Saves with id 0 where UpdateAsync passes the suite's Id, and returns the save call's int
    /// result.
    /// </summary>
    public Task<int> AddAsync(CalculationSuite calculationSuite, UserPrincipalities userPrincipalities)
        => AsyncHelper.Async(() => Context.SaveCalculationSuite(
            0,
            calculationSuite.Name,
            userPrincipalities.GetUpdateDesktopUserId(),
            calculationSuite.Comment));

    public Task UpdateAsync(CalculationSuite calculationSuite, UserPrincipalities userPrincipalities)
        => AsyncHelper.Async(() => Context.SaveCalculationSuite(calculationSuite.Id, calculationSuite.Name,
            userPrincipalities.GetUpdateDesktopUserId(), calculationSuite.Comment));

    public Task DeleteAsync(int calculationSuiteId, UserPrincipalities userPrincipalities)
        => AsyncHelper.Async(() =>
        {
            // The flag is 1 here and 0 in RestoreAsync. Favourites are cleared only after the
            // removal call returns, and restoring does not add them back.
            Context.RemoveCalculationSuite(calculationSuiteId, userPrincipalities.GetUpdateDesktopUserId(), 1);
            Context.RemoveFromFavourites("CALCS", calculationSuiteId);
        });

    public Task RestoreAsync(int calculationSuiteId, UserPrincipalities userPrincipalities)
        => AsyncHelper.Async(() => Context.RemoveCalculationSuite(calculationSuiteId,
            userPrincipalities.GetUpdateDesktopUserId(), 0));
}
