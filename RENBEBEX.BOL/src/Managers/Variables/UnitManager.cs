/*
 * Creates, reads and updates units and keeps their aliases and the object log in step with each
 * write. Each write stamps the unit with the desktop user id taken from the caller's
 * principalities and saves it through the unit repository. It then replaces the unit's aliases
 * through the alias manager and appends an object log entry, both keyed by the unit id. Reads fill
 * in aliases and the name of the last updating user after the repository load, and name validation
 * is delegated to the repository.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Variables
{
    public class UnitManager(
        IUnitRepository unitRepository,
        IUsersRepository usersRepository,
        IAliasManager aliasManager,
        IObjectLogRepository objectLogRepository)
        : IUnitManager
    {
        #region Fields

        private readonly IUnitRepository _unitRepository = unitRepository;
        private readonly IUsersRepository _usersRepository = usersRepository;
        private readonly IAliasManager _aliasManager = aliasManager;
        private readonly IObjectLogRepository _objectLogRepository = objectLogRepository;

        #endregion Fields

        #region Methods

        public async Task<int> AddAsync(Unit unit, UserPrincipalities userPrincipalities)
        {
            // Any id the caller set is cleared before the insert, and the id the repository
            // returns replaces it two lines down.
            unit.Id = 0;
            unit.UpdateUserId = userPrincipalities.GetDesktopUserId();
            // The returned id is written back onto the unit before the alias and log calls, which
            // both key on unit.Id; moving them above this line would store them under id 0.
            unit.Id = await _unitRepository.AddAsync(userPrincipalities, unit).ConfigureAwait(false);
            await _aliasManager.UpdateAsync(ObjectType.Unit, unit.Id, unit.Aliases, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Unit, unit.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return unit.Id;
        }

        /// <summary>
        /// Gets the Unit with all its associated children and read-only data.
        /// Used when adding a new Variable or editing an existing Unit.
        /// </summary>
        public async Task<Unit> GetAsync(int unitId)
        {
            Unit unit = await _unitRepository.GetAsync(unitId).ConfigureAwait(false);
            if (unit != null)
            {
                // Aliases are appended to whatever list the repository already put on the unit,
                // not assigned over it.
                unit.Aliases.AddRange(await _aliasManager.GetForObjectAsync(ObjectType.Unit, unit.Id).ConfigureAwait(false));
                // UpdateUserId is nullable: null or 0 skips the user lookup and leaves
                // UpdateUsername as loaded, and an id with no matching user gives an empty name.
                if (unit.UpdateUserId > 0)
                {
                    DatabaseUser user = await _usersRepository.GetByIdAsync(unit.UpdateUserId.Value).ConfigureAwait(false);
                    unit.UpdateUsername = user?.Name ?? string.Empty;
                }
            }

            return unit;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return _unitRepository.GetAllAsync();
        }

        public async Task UpdateAsync(Unit unit, UserPrincipalities userPrincipalities)
        {
            unit.UpdateUserId = userPrincipalities.GetDesktopUserId();
            await _unitRepository.UpdateAsync(userPrincipalities, unit).ConfigureAwait(false);
            await _aliasManager.UpdateAsync(ObjectType.Unit, unit.Id, unit.Aliases, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Unit, unit.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Validate the supplied name by ensuring the name is unique.
        /// </summary>
        /// <returns>Returns a non-null response if a duplicate is found, a null response means the name is not a duplicate.</returns>
        public async Task<DuplicateEntity> ValidateNameAsync(string name, int unitId)
        {
            return await _unitRepository.ValidateNameAsync(name, null, unitId).ConfigureAwait(false);
        }

        #endregion Methods
    }
}
