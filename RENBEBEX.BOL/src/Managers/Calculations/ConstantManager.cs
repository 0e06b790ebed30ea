/*
 * Reads and writes calculation constants through the constant repository, adding the updating
 * user's name to single reads and writing an object log entry after each add or update. Both
 * writes call the repository first and log second, so each log entry refers to the id the
 * repository has just assigned or kept.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class ConstantManager : IConstantManager
    {
        private readonly IConstantRepository _constantRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly IObjectLogRepository _objectLogRepository;

        public ConstantManager(IConstantRepository constantRepository, 
            IUsersRepository usersRepository, 
            IObjectLogRepository objectLogRepository)
        {
            _constantRepository = constantRepository;
            _usersRepository = usersRepository;
            _objectLogRepository = objectLogRepository;
        }

        public async Task<IEnumerable<Constant>> GetAllAsync()
        {
            return await _constantRepository.GetAllAsync();
        }

        /// <summary>
        /// Fills UpdateUsername only when the constant records an updating user; if that user does
        /// not load, the name becomes an empty string, and without an UpdateUserId the field is
        /// left untouched.
        /// </summary>
        public async Task<Constant?> GetAsync(int constantId)
        {
            var constant = await _constantRepository.GetAsync(constantId).ConfigureAwait(false);

            if (constant != null)
            {
                if (constant.UpdateUserId.HasValue)
                {
                    var updateUser = await _usersRepository.GetByIdAsync(constant.UpdateUserId.GetValueOrDefault()).ConfigureAwait(false);
                    constant.UpdateUsername = updateUser?.Name ?? string.Empty;
                }
            }

            return constant;
        }

        public async Task<Constant?> GetByNameAsync(string name)
        {
            return await _constantRepository.GetByNameAsync(name);
        }

        /// <summary>
        /// The id returned by the repository is written back onto the passed constant before
        /// logging, so the log entry and the caller both see the new id; if the repository call
        /// throws, no log entry is written.
        /// </summary>
        public async Task<int> AddAsync(Constant constant, UserPrincipalities userPrincipalities)
        {
            constant.Id = await _constantRepository.AddAsync(constant, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Constant, constant.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return constant.Id;
        }

        /// <summary>
        /// Logs a Changed entry against constant.Id after the update, so the id must already be set
        /// on the constant, as no lookup is done here.
        /// </summary>
        public async Task UpdateAsync(Constant constant, UserPrincipalities userPrincipalities)
        {
            await _constantRepository.UpdateAsync(constant, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Constant, constant.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }
    }
}
