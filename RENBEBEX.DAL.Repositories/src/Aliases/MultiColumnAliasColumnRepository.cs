/*
 * Keeps the list of column names used by multi-column aliases and resolves a header name to a
 * mapped ResolvedHeader. Each method runs a single Context call inside AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Aliases
{
    public class MultiColumnAliasColumnRepository(Lazy<DataDBContext> context, IMapper mapper) : BaseRepository(context), IMultiColumnAliasColumnRepository
    {
        private readonly IMapper _mapper = mapper;

        public Task AddAsync(string columnName)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SaveMultiColumnAliasColumn(columnName);
            });
        }

        public Task<IEnumerable<string>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Select is not materialised here, so the projection to sColumn runs when the
                // caller enumerates the result, after the task has completed.
                return Context.GetAliasColumns().Select(x => x.sColumn);
            });
        }

        public Task RemoveAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveAllMultiColumnAliasColumns();
            });
        }

        public Task<ResolvedHeader> ResolveHeaderAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                var data = Context.ResolveHeader(name);
                return _mapper.Map<ResolvedHeader>(data);
            });
        }
    }
}
