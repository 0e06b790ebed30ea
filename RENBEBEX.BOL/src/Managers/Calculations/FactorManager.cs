/*
 * Manages factors: the factor record, its list of location ids, and a grid of factor values for
 * each location object and day. Record writes go through the factor repository and location ids
 * through the association update service. Each create, change, delete and restore adds a
 * FactorGrid object log entry. The grid is read as flat value rows grouped into one row per object
 * with one cell per day. It is written back by flattening it into value rows and passing the saved
 * and new rows to the association update service with add, update and remove callbacks.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Calculations;

public class FactorManager : IFactorManager
{
    private readonly IFactorRepository _factorRepository;
    private readonly IUsersRepository _usersRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly IFactorLocationRepository _factorLocationRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly ITranslationService _translationService;

    public FactorManager(
        IFactorRepository factorRepository,
        IUsersRepository usersRepository,
        IObjectLogRepository objectLogRepository,
        IFactorLocationRepository factorLocationRepository,
        IAssociatedObjectUpdateService associatedObjectUpdateService,
        ITranslationService translationService)
    {
        _factorRepository = factorRepository;
        _usersRepository = usersRepository;
        _objectLogRepository = objectLogRepository;
        _factorLocationRepository = factorLocationRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _translationService = translationService;
    }

    /// <summary>
    /// Gets factor with given id.
    /// </summary>
    /// <param name="factorId">Id of factor to get.</param>
    /// <returns>Factor with given id or null if it doesn't exist.</returns>
    public async Task<Factor?> GetAsync(int factorId)
    {
        var factor = await _factorRepository.GetAsync(factorId).ConfigureAwait(false);

        if (factor != null)
        {
            factor.LocationIds.AddRange(await _factorLocationRepository.GetForAsync(factorId)
                .ConfigureAwait(false));

            // UpdateUsername is set only when UpdateUserId has a value, and becomes empty when no
            // user with that id is found; otherwise it keeps what the repository returned.
            if (factor.UpdateUserId.HasValue)
            {
                var updateUser = await _usersRepository.GetByIdAsync(factor.UpdateUserId.Value)
                    .ConfigureAwait(false);

                factor.UpdateUsername = updateUser?.Name ?? string.Empty;
            }
        }

        return factor;
    }

    /// <summary>
    /// Adds new factor.
    /// </summary>
    /// <param name="factor">New factor.</param>
    /// <param name="userPrincipalities">User principalities.</param>
    /// <returns>Id of created factor.</returns>
    public async Task<int> AddAsync(Factor factor, UserPrincipalities userPrincipalities)
    {
        // The id is written back onto the passed factor before the location ids are stored, since
        // the association call needs it.
        factor.Id = await _factorRepository.AddAsync(factor, userPrincipalities).ConfigureAwait(false);

        await _associatedObjectUpdateService.UpdateAsync(_factorLocationRepository, factor.Id,
                factor.LocationIds)
            .ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.FactorGrid, factor.Id,
                LogEntryType.CreatedManually, userPrincipalities)
            .ConfigureAwait(false);

        return factor.Id;
    }

    /// <summary>
    /// Updates existent factor.
    /// </summary>
    /// <param name="factor">Factor to update.</param>
    /// <param name="userPrincipalities">User principalities.</param>
    public async Task UpdateAsync(Factor factor, UserPrincipalities userPrincipalities)
    {
        // The stored factor must be read before the update below; afterwards its ObjectType would
        // already equal the new one, and a change could no longer be detected.
        var existingFactor = await _factorRepository.GetAsync(factor.Id).ConfigureAwait(false);

        // When the object type changes, every stored location is removed first, so the location
        // ids handed over next start from an empty set; a missing factor skips this step.
        if ((existingFactor != null) && (existingFactor.ObjectType != factor.ObjectType))
        {
            await _factorLocationRepository.RemoveAllLocationsAsync(factor.Id).ConfigureAwait(false);
        }

        await _factorRepository.UpdateAsync(factor, userPrincipalities).ConfigureAwait(false);

        await _associatedObjectUpdateService.UpdateAsync(_factorLocationRepository, factor.Id,
                factor.LocationIds)
            .ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.FactorGrid, factor.Id, LogEntryType.Changed,
                userPrincipalities)
            .ConfigureAwait(false);
    }

    public async Task DeleteAsync(int factorId, UserPrincipalities userPrincipalities)
    {
        // An unknown id is ignored: no delete call is made and no log entry is written.
        var factor = await _factorRepository.GetAsync(factorId).ConfigureAwait(false);

        if (factor != null)
        {
            await _factorRepository.DeleteAsync(factor.Id, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.FactorGrid, factor.Id,
                    LogEntryType.Deleted, userPrincipalities)
                .ConfigureAwait(false);
        }
    }

    /// <summary>
    /// As in DeleteAsync, nothing happens for an unknown id.
    /// </summary>
    public async Task RestoreAsync(int factorId, UserPrincipalities userPrincipalities)
    {
        var factor = await _factorRepository.GetAsync(factorId).ConfigureAwait(false);

        if (factor != null)
        {
            await _factorRepository.RestoreAsync(factor.Id, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.FactorGrid, factor.Id,
                    LogEntryType.Restored, userPrincipalities)
                .ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Gets factor grid with given id.
    /// </summary>
    /// <param name="factorId">Id of factor to get.</param>
    /// <returns>Factor grid with given id or null if it doesn't exist.</returns>
    public async Task<FactorGrid?> GetGridAsync(int factorId)
    {
        var factor = await _factorRepository.GetAsync(factorId).ConfigureAwait(false);

        if (factor != null)
        {
            var rows = await _factorLocationRepository.GetValuesAsync(factorId, true)
                .ConfigureAwait(false);
            var result = new FactorGrid
            {
                Id = factorId
            };

            // A Database factor with no stored values gets one placeholder row with ObjectId 0 and
            // a translated name, but no cells or dates. Any other factor with no values yields a
            // grid with no rows.
            if (!rows.Any() && (factor.ObjectType == LocationObjectType.Database))
            {
                result.Rows.Add(new FactorGridRow
                {
                    ObjectId = 0,
                    Name = _translationService.GetTranslation("AllSites")
                });
            }
            else
            {
                foreach (var row in rows)
                {
                    // At most one grid row per ObjectId exists, because a row is added only when
                    // none is found, so SingleOrDefault never sees duplicates. The lookup is
                    // linear, so grouping cost grows with value rows times objects.
                    var resultRow = result.Rows.SingleOrDefault(x => x.ObjectId == row.ObjectId);

                    if (resultRow == null)
                    {
                        resultRow = new FactorGridRow
                        {
                            ObjectId = row.ObjectId,
                            Name = row.Name
                        };
                        result.Rows.Add(resultRow);
                    }

                    // A value row dated in year 1900 still creates the object's grid row but adds
                    // no cell or date. For example, rows (object 7, year 1900), (object 7, day D,
                    // 1.5) and (object 8, day D, 2) give two grid rows with one cell each and the
                    // single date D.
                    if (row.Date.Year != 1900)
                    {
                        resultRow.Cells.Add(new KeyValuePair<DateTime, FactorGridCell>(row.Date,
                            new FactorGridCell
                            {
                                CellValue = row.Factor,
                                Error = CellValueError.None
                            }));

                        // Dates keep first-seen order and are not sorted; cells are not
                        // deduplicated, so two value rows for one object and day give two cells.
                        if (!result.Dates.Any(x => x == row.Date))
                        {
                            result.Dates.Add(row.Date);
                        }
                    }
                }
            }

            return result;
        }

        return null;
    }

    /// <summary>
    /// Flattens the grid into one value row per cell; Name is not set on these rows.
    /// </summary>
    public async Task UpdateGridAsync(FactorGrid grid)
    {
        var savedRows = await _factorLocationRepository.GetValuesAsync(grid.Id, false)
            .ConfigureAwait(false);
        var rows = new List<FactorValueRow>();

        foreach (var row in grid.Rows)
        {
            foreach (var cell in row.Cells)
            {
                rows.Add(new FactorValueRow
                {
                    Date = cell.Key,
                    Factor = cell.Value.CellValue,
                    ObjectId = row.ObjectId
                });
            }
        }

        // The key is the day formatted as yyyyMMdd in the invariant culture followed by the object
        // id, so time of day is ignored and the text is the same under any culture; for object 12
        // it is the eight digits of the day followed by "12". Each callback adds, updates or
        // removes one value for this factor through the location repository.
        await _associatedObjectUpdateService.UpdateAsync(item =>
                    item.Date.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + item.ObjectId.ToString(System.Globalization.CultureInfo.InvariantCulture),
                savedRows, rows,
                newItem => AddValueAsync(grid.Id, newItem),
                (updatedItem, existingItem) => UpdateValueAsync(grid.Id, updatedItem, existingItem),
                existingItem => RemoveValueAsync(grid.Id, existingItem)).ConfigureAwait(false);
    }

    private Task AddValueAsync(int factorId, FactorValueRow newItem)
    {
        return _factorLocationRepository.AddValueAsync(factorId, newItem);
    }

    private Task UpdateValueAsync(int factorId, FactorValueRow updatedItem, FactorValueRow existingItem)
    {
        // An unchanged factor value skips the repository call.
        if (existingItem.Factor == updatedItem.Factor)
        {
            return Task.CompletedTask;
        }

        return _factorLocationRepository.UpdateValueAsync(factorId, updatedItem);
    }

    private Task RemoveValueAsync(int factorId, FactorValueRow removeItem)
    {
        return _factorLocationRepository.RemoveValueAsync(factorId, removeItem);
    }
}
