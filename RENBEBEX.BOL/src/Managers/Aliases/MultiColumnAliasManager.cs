/*
 * Manages multi-column aliases and the shared list of alias column names by passing calls to two
 * repositories. Each write on an alias (add, update, delete, restore) first calls the alias
 * repository and then records an object log entry of the matching type under the same user
 * principalities. Because the log call comes second, an exception from the repository call leaves
 * no log entry. Reads are returned as the repositories give them, except GetAsync, which also
 * fills in the name of the user who last updated the alias.
 */
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;

namespace RENBEBEX.BOL.Managers.Aliases
{
	public class MultiColumnAliasManager : IMultiColumnAliasManager
	{
		private readonly IMultiColumnAliasRepository _multiColumnAliasRepository;
		private readonly IMultiColumnAliasColumnRepository _multiColumnAliasColumnRepository;
		private readonly IUsersRepository _usersRepository;
		private readonly IObjectLogRepository _objectLogRepository;

		public MultiColumnAliasManager(
			IMultiColumnAliasRepository multiColumnAliasRepository,
			IMultiColumnAliasColumnRepository multiColumnAliasColumnRepository,
			IUsersRepository usersRepository,
			IObjectLogRepository objectLogRepository)
		{
			_multiColumnAliasRepository = multiColumnAliasRepository;
			_multiColumnAliasColumnRepository = multiColumnAliasColumnRepository;
			_usersRepository = usersRepository;
			_objectLogRepository = objectLogRepository;
		}

		public Task<IEnumerable<MultiColumnAlias>> AllAsync()
		{
			return _multiColumnAliasRepository.AllAsync();
		}

		public Task<IEnumerable<string>> AllColumnsAsync()
		{
			return _multiColumnAliasColumnRepository.GetAllAsync();
		}

		public async Task<MultiColumnAlias> GetAsync(int aliasId)
		{
			MultiColumnAlias alias = await _multiColumnAliasRepository.GetAsync(aliasId).ConfigureAwait(false);
			if (alias != null)
			{
				// The user lookup runs only when an updating user id is stored; if no user is
				// found for that id, UpdateUsername becomes an empty string rather than null.
				if (alias.UpdateUserId != null)
				{
					DatabaseUser user = await _usersRepository.GetByIdAsync((int)alias.UpdateUserId).ConfigureAwait(false);
					alias.UpdateUsername = user?.Name ?? string.Empty;
				}
			}
			return alias;
		}

		public async Task<int> AddAsync(MultiColumnAlias multiColumnAlias, UserPrincipalities userPrincipalities)
		{
			int id = await _multiColumnAliasRepository.AddAsync(multiColumnAlias, userPrincipalities).ConfigureAwait(false);
			// The new id is written back onto the caller's object before logging, so the log entry
			// and the caller both see the id the repository assigned.
			multiColumnAlias.Id = id;
			await _objectLogRepository.AddAsync(ObjectType.MultiColumnAlias, multiColumnAlias.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
			return multiColumnAlias.Id;
		}

		public async Task UpdateAsync(MultiColumnAlias multiColumnAlias, UserPrincipalities userPrincipalities)
		{
			await _multiColumnAliasRepository.UpdateAsync(multiColumnAlias, userPrincipalities).ConfigureAwait(false);
			await _objectLogRepository.AddAsync(ObjectType.MultiColumnAlias, multiColumnAlias.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
		}

		public async Task DeleteAsync(int aliasId, UserPrincipalities userPrincipalities)
		{
			await _multiColumnAliasRepository.DeleteAsync(aliasId, userPrincipalities).ConfigureAwait(false);
			await _objectLogRepository.AddAsync(ObjectType.MultiColumnAlias, aliasId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
		}

		public async Task RestoreAsync(int aliasId, UserPrincipalities userPrincipalities)
		{
			await _multiColumnAliasRepository.RestoreAsync(aliasId, userPrincipalities).ConfigureAwait(false);
			await _objectLogRepository.AddAsync(ObjectType.MultiColumnAlias, aliasId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
		}

		public async Task UpdateColumnsAsync(IEnumerable<string> columns)
		{
			// Replaces the whole column list: all stored columns are removed first, then each
			// given name is added in order and passed on as is. An empty sequence leaves no
			// columns, and an exception during the loop leaves only the names added before it.
			await _multiColumnAliasColumnRepository.RemoveAllAsync().ConfigureAwait(false);

			foreach (string column in columns)
			{
				await _multiColumnAliasColumnRepository.AddAsync(column).ConfigureAwait(false);
			}
		}

		public Task<ResolvedHeader> ResolveHeaderAsync(string name)
		{
			return _multiColumnAliasColumnRepository.ResolveHeaderAsync(name);
		}

		public Task<MultiColumnAlias> GetByNameAndAutoImportAsync(string name, int? autoImportId)
		{
			return _multiColumnAliasRepository.GetByNameAndAutoImportAsync(name, autoImportId);
		}
	}
}
