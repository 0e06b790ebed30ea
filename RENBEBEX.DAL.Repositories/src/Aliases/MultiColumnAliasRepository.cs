/*
 * Reads and writes multi-column aliases, which bind a name to a sample point, variable, data
 * source, sample type, data qualifier and auto-import. Each method runs a single Context call
 * inside AsyncHelper.Async and maps results with AutoMapper. Adding and updating share
 * SaveMultiColumnAlias, with id 0 for an add and the alias's Id for an update. Delete and restore
 * are a pair of calls keyed by alias id, and both record the acting user.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Aliases
{
    public class MultiColumnAliasRepository(Lazy<DataDBContext> context, IMapper mapper) : BaseRepository(context), IMultiColumnAliasRepository
    {
        private readonly IMapper _mapper = mapper;

        public Task<IEnumerable<MultiColumnAlias>> AllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var data = Context.GetMultiColumnAliases();
                return _mapper.Map<IEnumerable<MultiColumnAlias>>(data);
            });
        }

        public Task<MultiColumnAlias> GetAsync(int aliasId)
        {
            return AsyncHelper.Async(() =>
            {
                var data = Context.GetMultiColumnAlias(aliasId);
                return _mapper.Map<MultiColumnAlias>(data);
            });
        }

        public Task<int> AddAsync(MultiColumnAlias multiColumnAlias, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Id 0 marks this as an add, and the int that SaveMultiColumnAlias returns is
                // handed back to the caller.
                return Context.SaveMultiColumnAlias(0, multiColumnAlias.Name, multiColumnAlias.SamplePointId, multiColumnAlias.VariableId, multiColumnAlias.DataSourceId, multiColumnAlias.SampleTypeId, multiColumnAlias.DataQualifierId, multiColumnAlias.AutoImportId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task UpdateAsync(MultiColumnAlias multiColumnAlias, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The lambda returns the save result, but the method's return type is plain Task,
                // so callers cannot read that value.
                return Context.SaveMultiColumnAlias(multiColumnAlias.Id, multiColumnAlias.Name, multiColumnAlias.SamplePointId, multiColumnAlias.VariableId, multiColumnAlias.DataSourceId, multiColumnAlias.SampleTypeId, multiColumnAlias.DataQualifierId, multiColumnAlias.AutoImportId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task DeleteAsync(int aliasId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveMultiColumnAlias(aliasId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task RestoreAsync(int aliasId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RestoreMultiColumnAlias(aliasId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<MultiColumnAlias> GetByNameAndAutoImportAsync(string name, int? autoImportId)
        {
            return AsyncHelper.Async(() =>
            {
                // A null autoImportId is passed through as null, so the lookup is by name with no
                // auto-import given.
                var result = Context.GetMultiColumnAliasByNameAndAutoImport(name, autoImportId);
                return _mapper.Map<MultiColumnAlias>(result);
            });
        }
    }
}
