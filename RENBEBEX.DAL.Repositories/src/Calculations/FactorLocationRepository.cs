/*
 * Handles two things for a factor: the set of locations it applies to, and its dated values per
 * object. Location methods only pass ids to the data context. Value rows are read through the
 * injected mapper and written field by field.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class FactorLocationRepository : BaseRepository, IFactorLocationRepository
{
    private readonly IMapper _mapper;

    public FactorLocationRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<int>> GetForAsync(int factorId)
        => AsyncHelper.Async(() => Context.GetLocationsForFactor(factorId).Select(x => x.lObjectId));

    public Task AddAsync(int factorId, int locationId)
        => AsyncHelper.Async(() => Context.AddLocationForFactor(factorId, locationId));

    public Task RemoveAsync(int factorId, int locationId)
        => AsyncHelper.Async(() => Context.RemoveLocationForFactor(factorId, locationId));

    /// <summary>
    /// Clears every location of the factor in one call, instead of one RemoveAsync per location.
    /// </summary>
    public Task RemoveAllLocationsAsync(int factorId)
        => AsyncHelper.Async(() => Context.RemoveAllFactorLocations(factorId));

    /// <summary>
    /// includePlaceholders is passed straight to the data context, and the rows are then mapped to
    /// FactorValueRow.
    /// </summary>
    public Task<IEnumerable<FactorValueRow>> GetValuesAsync(int factorId, bool includePlaceholders)
        => AsyncHelper.Async(() =>
        {
            var results = Context.GetFactorValues(factorId, includePlaceholders);
            return _mapper.Map<IEnumerable<FactorValueRow>>(results);
        });

    /// <summary>
    /// AddValueAsync and UpdateValueAsync make the same save call with factor, object, date and
    /// factor value, so they differ only in name.
    /// </summary>
    public Task AddValueAsync(int factorId, FactorValueRow newItem)
        => AsyncHelper.Async(() => Context.SaveFactorValue(factorId, newItem.ObjectId, newItem.Date, newItem.Factor));

    public Task UpdateValueAsync(int factorId, FactorValueRow updatedItem)
        => AsyncHelper.Async(() => Context.SaveFactorValue(factorId, updatedItem.ObjectId,
            updatedItem.Date, updatedItem.Factor));

    /// <summary>
    /// Identifies the value by factor, object and date, and the row's Factor value is not sent.
    /// </summary>
    public Task RemoveValueAsync(int factorId, FactorValueRow removeItem)
        => AsyncHelper.Async(() => Context.RemoveFactorValue(factorId, removeItem.ObjectId, removeItem.Date));
}
