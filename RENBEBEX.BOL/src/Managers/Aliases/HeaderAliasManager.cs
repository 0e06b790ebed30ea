/*
 * Passes header alias requests straight to the alias repository and returns its id-to-text pairs
 * unchanged; the only state it holds is that repository.
 */
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Aliases
{
    public class HeaderAliasManager : IHeaderAliasManager
    {
        private readonly IAliasRepository _aliasRepository;

        public HeaderAliasManager(IAliasRepository aliasRepository)
        {
            _aliasRepository = aliasRepository;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetHeadersAsync()
        {
            return _aliasRepository.GetHeadersAsync();
        }
    }
}
