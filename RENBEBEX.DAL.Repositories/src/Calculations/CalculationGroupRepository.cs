/*
 * Loads, saves, soft-deletes and restores calculation groups through the data context, mapping
 * result rows to CalculationGroup objects with the injected AutoMapper instance. Adding and
 * updating share one save call that differs only in the id passed. Deleting and restoring share
 * one status call that differs only in its flag. Duplicate-name checks filter a shared name lookup
 * down to keys with this entity's prefix.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationGroupRepository : BaseRepository, ICalculationGroupRepository
{
    /// <summary>
    /// The read methods map through this, so it needs maps from the context's result types to
    /// CalculationGroup.
    /// </summary>
    private readonly IMapper _mapper;

    public CalculationGroupRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    public Task<CalculationGroup> GetAsync(int calculationGroupId)
        => AsyncHelper.Async(() =>
        {
            var result = Context.GetCalculationGroup(calculationGroupId);
            return _mapper.Map<CalculationGroup>(result);
        });

    public Task<IEnumerable<CalculationGroup>> GetAllAsync()
        => AsyncHelper.Async(() =>
        {
            var results = Context.GetAllCalculationGroups();
            return _mapper.Map<IEnumerable<CalculationGroup>>(results);
        });

    public Task<IEnumerable<CalculationGroup>> GetDeletedAsync()
        => AsyncHelper.Async(() =>
        {
            var results = Context.GetDeletedCalculationGroups();
            return _mapper.Map<IEnumerable<CalculationGroup>>(results);
        });

    /// <summary>
    /// Keeps only keys starting with CALCG, in any case, and parses the rest as the id, so CALCG42
    /// gives 42. int.Parse throws if that rest is not an integer, and the result is null when no
    /// key matches.
    /// </summary>
    public Task<DuplicateEntity> GetDuplicateByNameAsync(string name)
        => AsyncHelper.Async(() => Context.sp_CheckForName(name)
            .Where(x => x.sKey.StartsWith("CALCG", StringComparison.OrdinalIgnoreCase))
            .Select(x => new DuplicateEntity
            {
                ID = int.Parse(x.sKey.Substring(5), System.Globalization.CultureInfo.InvariantCulture),
                LongName = x.sName,
                ShortName = x.sName,
                bDeleted = x.bDeleted
            })
            .FirstOrDefault()!);

    /// <summary>
    /// Uses id 0 where UpdateAsync passes the group's own Id, and returns the save call's int
    /// result. A null comment is sent as an empty string.
    /// </summary>
    public Task<int> AddAsync(CalculationGroup group, UserPrincipalities userPrincipalities)
        => AsyncHelper.Async(() => Context.SaveCalculationGroup(
                0,
                group.LongName,
                group.ShortName,
                userPrincipalities.GetUpdateDesktopUserId(),
                group.Comment ?? string.Empty,
                group.ResultSamplePointId));

    public Task UpdateAsync(CalculationGroup group, UserPrincipalities userPrincipalities)
        => AsyncHelper.Async(() => Context.SaveCalculationGroup(
                group.Id,
                group.LongName,
                group.ShortName,
                userPrincipalities.GetUpdateDesktopUserId(),
                group.Comment ?? string.Empty,
                group.ResultSamplePointId));

    public Task DeleteAsync(int calculationGroupId, UserPrincipalities userPrincipalities)
        => AsyncHelper.Async(() =>
        {
            // The flag is 1 here and 0 in RestoreAsync. Favourites are cleared only after the
            // status call returns, and restoring does not put the group back in favourites.
            Context.UpdateCalculationGroupStatus(calculationGroupId, userPrincipalities.GetUpdateDesktopUserId(), 1);
            Context.RemoveFromFavourites("CALCG", calculationGroupId);
        });

    public Task RestoreAsync(int calculationGroupId, UserPrincipalities userPrincipalities)
        => AsyncHelper.Async(() => Context.UpdateCalculationGroupStatus(calculationGroupId,
            userPrincipalities.GetUpdateDesktopUserId(), 0));
}
